// Stand-in for DirectInput 8 (not the real host): one line of standard input per frame names the keys held in that
// frame by their DirectInput names without DIK_ (`Z RIGHT`); an empty line holds none.
using System;
using System.Collections.Generic;

public unsafe struct IDirectInput8
{
    public int CreateDevice(_GUID* guid, IDirectInputDevice8** device, IUnknown* outer)
    {
        *device = Module.HostObject<IDirectInputDevice8>();
        return 0;
    }
}

public unsafe struct IDirectInputDevice8
{
    public int Unacquire() => 0;

    public uint Release()
    {
        fixed (IDirectInputDevice8* self = &this)
            Module.free(self);
        return 0;
    }

    // The keyboard state, indexed by DIK code: 0x80 for each key held in this frame.
    public int GetDeviceState(uint size, void* data)
    {
        byte* keys = (byte*)data;
        for (uint i = 0; i < size; i++)
            keys[i] = 0;
        foreach (string name in Module.HeldKeys())
            if (Module.dikCodes.TryGetValue(name, out int code))
                keys[code] = 0x80;
        return 0;
    }
}

internal unsafe partial class Module
{
    internal static readonly Dictionary<string, int> dikCodes = new Dictionary<string, int>
    {
        ["ESCAPE"] = 0x01, ["1"] = 0x02, ["2"] = 0x03, ["3"] = 0x04, ["4"] = 0x05, ["5"] = 0x06, ["6"] = 0x07,
        ["7"] = 0x08, ["8"] = 0x09, ["9"] = 0x0A, ["0"] = 0x0B, ["Q"] = 0x10, ["W"] = 0x11, ["E"] = 0x12, ["R"] = 0x13,
        ["T"] = 0x14, ["Y"] = 0x15, ["U"] = 0x16, ["I"] = 0x17, ["O"] = 0x18, ["P"] = 0x19, ["RETURN"] = 0x1C,
        ["LCONTROL"] = 0x1D, ["A"] = 0x1E, ["S"] = 0x1F, ["D"] = 0x20, ["F"] = 0x21, ["G"] = 0x22, ["H"] = 0x23,
        ["J"] = 0x24, ["K"] = 0x25, ["L"] = 0x26, ["LSHIFT"] = 0x2A, ["Z"] = 0x2C, ["X"] = 0x2D, ["C"] = 0x2E,
        ["V"] = 0x2F, ["B"] = 0x30, ["N"] = 0x31, ["M"] = 0x32, ["SPACE"] = 0x39, ["UP"] = 0xC8, ["LEFT"] = 0xCB,
        ["RIGHT"] = 0xCD, ["DOWN"] = 0xD0,
    };
    static string[] heldKeys = new string[0];
    internal static int heldKeysFrame = -1;
    static bool inputEnded;

    // The names on this frame's line of standard input; the next line is read after Present ends the frame.
    internal static string[] HeldKeys()
    {
        if (heldKeysFrame != presentedFrames)
        {
            heldKeysFrame = presentedFrames;
            string line = Console.ReadLine();
            inputEnded = line == null;
            heldKeys = (line ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }
        return heldKeys;
    }

    public static int DirectInput8Create(HINSTANCE__* instance, uint version, _GUID* interfaceId, void** output, IUnknown* outer)
    {
        *output = HostObject<IDirectInput8>();
        return 0;
    }
}
