using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;

public unsafe class StartTests
{
    // Standard input for the program: at the start of each frame it is asked for that frame's keys
    // and is told how many frames are done, so a test can look at the running game then.
    class Keys : TextReader
    {
        readonly Func<int, string> frame;
        int done;

        public Keys(Func<int, string> frame) => this.frame = frame;

        public override string ReadLine() => frame(done++);
    }

    static FieldInfo Field(string name) => typeof(Module).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);

    // This Mono's reflection reads and writes pointer fields wrongly: small methods do it.
    internal static void* Get(string name)
    {
        DynamicMethod method = new DynamicMethod("", typeof(IntPtr), null, typeof(Module), true);
        ILGenerator il = method.GetILGenerator();
        il.Emit(OpCodes.Ldsfld, Field(name));
        il.Emit(OpCodes.Ret);
        return (void*)(IntPtr)method.Invoke(null, null);
    }

    static void Clear(string name)
    {
        DynamicMethod method = new DynamicMethod("", null, null, typeof(Module), true);
        ILGenerator il = method.GetILGenerator();
        il.Emit(OpCodes.Ldc_I4_0);
        il.Emit(OpCodes.Stsfld, Field(name));
        il.Emit(OpCodes.Ret);
        method.Invoke(null, null);
    }

    internal static int Scene
    {
        get => (int)Field("scene").GetValue(null);
        set => Field("scene").SetValue(null, value);
    }

    // Runs Main from a fresh state (releasing what other tests left, clearing what a run leaves) and
    // returns the draw count of each frame it printed.
    internal static int[] Run(Func<int, string> frame)
    {
        typeof(Module).GetMethod("SceneRelease", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        Clear("sounds");
        Field("scene").SetValue(null, 0);
        Field("inputEnded").SetValue(null, false);
        Field("quitPosted").SetValue(null, false);
        Field("heldKeysFrame").SetValue(null, -1);
        TextReader oldIn = Console.In;
        TextWriter oldOut = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetIn(new Keys(frame));
        Console.SetOut(output);
        try
        {
            Assert.Equal(0, Module.Main());
        }
        finally
        {
            Console.SetIn(oldIn);
            Console.SetOut(oldOut);
        }
        return output.ToString().Split('\n').Where(line => line.StartsWith("frame ")).Select(line => int.Parse(line.Split(' ')[2])).ToArray();
    }

    // The keys of the frames that take the game from the team logo through the title and the weapon
    // choice into the first stage (Z moves on, once per press), then `then`.
    internal static Func<int, string> Play(Func<int, string> then) => n => n < 5 ? (n % 2 == 0 ? "Z" : "") : then(n - 5);

    [Fact]
    public void RunsFramesUntilTheInputEndsAndReleasesAll()
    {
        int[] draws = Run(Play(n => n < 3 ? "" : null));
        Assert.Equal(8, draws.Length);
        Assert.True(Get("teamLogo") == null && Get("stage1") == null && (int)Field("soundCount").GetValue(null) == 0);
    }

    // WM_DESTROY posts the quit message: the loop ends though keys still come.
    [Fact]
    public void ClosingTheWindowEndsTheLoop()
    {
        int result = -1;
        int[] draws = Run(n =>
        {
            if (n == 2)
                result = Module.WndProc(null, 2, 0, 0);
            return n < 10 ? "" : null;
        });
        Assert.Equal(2, draws.Length);
        Assert.Equal(0, result);
    }
}
