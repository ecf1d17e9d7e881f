// The input keeps its DirectInput object at +8 and the keyboard at +12; +16 holds this frame's key
// states, +286 the previous frame's (270 bytes each: the 256 keyboard codes, then the pad buttons),
// and the table at +556 maps each key code to its byte in them.
internal unsafe partial class Module
{
    public static unsafe void UDInput_Destruct(UDINPUT* self)
    {
        if (*(int*)((nint)self + 12) != 0)
        {
            (*(IDirectInputDevice8**)((nint)self + 12))->Unacquire();
            (*(IDirectInputDevice8**)((nint)self + 12))->Release();
            *(int*)((nint)self + 12) = 0;
        }
        SafeRelease((IUnknown**)((nint)self + 8));
    }

    /// <summary>
    /// Mode 0 reports a key pressed in this frame and up in the frame before, so a held key counts
    /// once; any other mode reports it while it is held.
    /// </summary>
    public static unsafe int IsKeyDown(UDINPUT* self, ushort p_key, int p_mode)
    {
        ushort index = *(ushort*)((nint)self + 556 + p_key * 2);
        int pressed = *(byte*)((nint)self + 16 + index) & 0x80;
        if (p_mode == 0 && (*(byte*)((nint)self + 286 + index) & 0x80) != 0)
            pressed = 0;
        return pressed;
    }

    /// <summary>
    /// Moves on one frame: this frame's states become the previous ones and the keyboard is read
    /// again, so a press seen before the call no longer counts as new after it.
    /// </summary>
    public static unsafe void UpdateKeyBuffers(UDINPUT* self)
    {
        memcpy((void*)((nint)self + 286), (void*)((nint)self + 16), 270u);
        (*(IDirectInputDevice8**)((nint)self + 12))->GetDeviceState(256u, (void*)((nint)self + 16));
    }
}
