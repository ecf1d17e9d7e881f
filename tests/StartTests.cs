using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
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

    // Standard output: takes the `frame N: D draws` lines and passes the rest on (the test runner
    // writes its reports meanwhile).
    class Frames : TextWriter
    {
        readonly TextWriter rest;
        public readonly List<int> draws = new List<int>();

        public Frames(TextWriter rest) => this.rest = rest;

        public override Encoding Encoding => rest.Encoding;

        public override void Write(char value) => rest.Write(value);

        public override void Write(string value) => rest.Write(value);

        public override void WriteLine(string value)
        {
            if (value.StartsWith("frame "))
                draws.Add(int.Parse(value.Split(' ')[2]));
            else
                rest.WriteLine(value);
        }
    }

    // Runs Main from a fresh state (releasing what other tests left, clearing what a run leaves) and
    // returns the draw count of each frame it printed.
    internal static int[] Run(Func<int, string> frame)
    {
        Module.SceneRelease();
        Module.scene = 0;
        Module.quitPosted = false;
        Module.heldKeysFrame = -1;
        TextReader oldIn = Console.In;
        TextWriter oldOut = Console.Out;
        Frames output = new Frames(oldOut);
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
        return output.draws.ToArray();
    }

    // The keys of the frames that take the game from the team logo through the title and the weapon
    // choice into the first stage (Z moves on, once per press), then `then`.
    internal static Func<int, string> Play(Func<int, string> then) => n => n < 5 ? (n % 2 == 0 ? "Z" : "") : then(n - 5);

    [Fact]
    public void RunsFramesUntilTheInputEndsAndReleasesAll()
    {
        int[] draws = Run(Play(n => n < 3 ? "" : null));
        Assert.Equal(8, draws.Length);
        Assert.True(Module.teamLogo == null && Module.stage1 == null && Module.soundCount == 0);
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
