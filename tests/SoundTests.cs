using System;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;

// What Main builds before its loop, and a stage as Stage1Run builds it on its first frame; the
// scene statics that Stage1Run and its builders read are set the way Main sets them.
internal static unsafe class Rig
{
    public static MYUD3D* D3d;
    public static MYUDINPUT* Input;
    public static UDSOUND* Sound;
    public static UDSHOW* Show;
    public static GLOBALPARAM* Param;

    // The statics are pointers, which reflection sets only through a stsfld of its own.
    static void Set(string name, void* value)
    {
        DynamicMethod set = new DynamicMethod("Set", null, new[] { typeof(IntPtr) }, typeof(Module), true);
        ILGenerator il = set.GetILGenerator();
        il.Emit(OpCodes.Ldarg_0);
        il.Emit(OpCodes.Stsfld, typeof(Module).GetField(name, BindingFlags.NonPublic | BindingFlags.Static));
        il.Emit(OpCodes.Ret);
        ((Action<IntPtr>)set.CreateDelegate(typeof(Action<IntPtr>)))((IntPtr)value);
    }

    static Rig()
    {
        D3d = (MYUD3D*)Module.calloc(1, (uint)sizeof(MYUD3D));
        Set("ud3d", D3d);
        Module.fpl((UD3D*)D3d);
        Module.D3DInit(D3d, null);
        Module.RenderStateInitialize(D3d);
        Input = (MYUDINPUT*)Module.calloc(1, (uint)sizeof(MYUDINPUT));
        Module.DirectInput8Create(null, 0x800, null, (void**)((byte*)Input + 8), null);
        (*(IDirectInput8**)((byte*)Input + 8))->CreateDevice(null, (IDirectInputDevice8**)((byte*)Input + 12), null);
        Sound = Module.fsx((UDSOUND*)Module.calloc(1, (uint)sizeof(UDSOUND)));
        Module.DirectSoundCreate8(null, (IDirectSound8**)Sound, null);
        Show = Module.frh((UDSHOW*)Module.calloc(1, (uint)sizeof(UDSHOW)));
        Param = Module.gmy((GLOBALPARAM*)Module.calloc(1, (uint)sizeof(GLOBALPARAM)));
    }

    // A new stage 1 after its first frame, the weapons of the given choice word (gnc) chosen.
    public static STAGE1* Stage1(ushort chosen = 0)
    {
        typeof(Module).GetMethod("SceneRelease", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        Set("ud3d", D3d);
        Set("input", Input);
        Set("sound", Sound);
        Set("sounds", null);
        Module.gna(Param);
        *(ushort*)Param = chosen;
        STAGE1* stage = (STAGE1*)Module.calloc(1, (uint)sizeof(STAGE1));
        Module.Stage1Run(stage, D3d, Input, Sound, Show, Param);
        Draws();
        return stage;
    }

    // The draw calls since the last look.
    public static int Draws()
    {
        IDirect3DDevice9* device = *(IDirect3DDevice9**)((byte*)D3d + 64);
        int draws = device->draws;
        device->draws = 0;
        return draws;
    }

    // Whether the sound buffer whose handle an object keeps at offset is playing.
    public static bool Playing(void* self, int offset)
    {
        return Module.fsl(*(USOUNDBUFFER**)((byte*)self + offset)) != 0;
    }
}

public unsafe class SoundTests
{
    [Fact]
    public void Probe()
    {
        STAGE1* s = Rig.Stage1(1 << 7);
        MYWEPONS* w = (MYWEPONS*)((byte*)s + 0x14a0c);
        Assert.True(w->mNeutraline != null);
        Assert.False(Rig.Playing(w, 8));
        Module.fsb(*(USOUNDBUFFER**)((byte*)w + 8), 0, 0);
        Assert.True(Rig.Playing(w, 8));
        var f = typeof(Module).GetField("soundCount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        var g = typeof(Module).GetField("sounds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        Console.Error.WriteLine("count " + f.GetValue(null) + " sounds " + g.GetValue(null));
        USOUNDBUFFER* arr = (USOUNDBUFFER*)System.Reflection.Pointer.Unbox(g.GetValue(null));
        for (int i = 0; i < (int)f.GetValue(null); i++) Console.Error.Write(" " + *(int*)(arr + i));
        Console.Error.WriteLine();
        s = Rig.Stage1(1 << 7);
    }
}
