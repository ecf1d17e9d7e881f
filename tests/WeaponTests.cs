using System;
using System.IO;
using System.Reflection;
using Xunit;

public unsafe class WeaponTests
{
    static object Call(string name, params object[] args) => typeof(Module).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);

    [Fact]
    public void Probe()
    {
        MYUD3D* d3d = (MYUD3D*)Module.calloc(1, (uint)sizeof(MYUD3D));
        Module.fpl((UD3D*)d3d);
        Assert.Equal(1, Module.D3DInit(d3d, null));
        UDSOUND* sound = Module.fsx((UDSOUND*)Module.calloc(1, (uint)sizeof(UDSOUND)));
        Module.DirectSoundCreate8(null, (IDirectSound8**)sound, null);
        typeof(Module).GetField("sound", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Pointer.Box(sound, typeof(UDSOUND*)));
        typeof(Module).GetField("ud3d", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Pointer.Box(d3d, typeof(MYUD3D*)));
        E_WEPONS* w = (E_WEPONS*)Pointer.Unbox(Call("EnemyWepons", Pointer.Box(d3d, typeof(MYUD3D*))));
        Assert.NotEqual(0, *(int*)w);
        Console.Error.WriteLine("probe ok " + *(int*)((byte*)w + 68));
    }
}
