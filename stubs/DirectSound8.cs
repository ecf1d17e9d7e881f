// Stand-in for DirectSound 8 (not the real host): sound buffers keep their playing, looping and position state
// and report it through GetStatus; no sound is made.
using System.Runtime.InteropServices;

public unsafe struct IDirectSound8
{
    public int CreateSoundBuffer(void* description, IDirectSoundBuffer8** buffer, IUnknown* outer)
    {
        *buffer = Module.HostObject<IDirectSoundBuffer8>();
        return 0;
    }
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct IDirectSoundBuffer8
{
    public int playing, looping;
    public uint position;

    // DSBPLAY_LOOPING = 1.
    public int Play(uint reserved, uint priority, uint flags)
    {
        playing = 1;
        looping = (int)(flags & 1);
        return 0;
    }

    public int Stop()
    {
        playing = 0;
        return 0;
    }

    public uint Release()
    {
        fixed (IDirectSoundBuffer8* self = &this)
            Module.free(self);
        return 0;
    }

    public int SetCurrentPosition(uint newPosition)
    {
        position = newPosition;
        return 0;
    }

    // DSBSTATUS_PLAYING = 1, DSBSTATUS_LOOPING = 4.
    public int GetStatus(uint* status)
    {
        *status = playing != 0 ? 1u | (looping != 0 ? 4u : 0u) : 0u;
        return 0;
    }
}

internal unsafe partial class Module
{
    public static int DirectSoundCreate8(_GUID* device, IDirectSound8** directSound, IUnknown* outer)
    {
        *directSound = HostObject<IDirectSound8>();
        return 0;
    }
}
