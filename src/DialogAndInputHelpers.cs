using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;


internal unsafe partial class Module
{
    public static HHOOK__* hHook;
    public static HWND__* hGraphics;

    /// <summary>
    /// Maps to the multibyte function, so _n counts bytes, not characters. A double-byte character
    /// can take two of them.
    /// </summary>
    public static sbyte* _tcsncat(sbyte* _s1, sbyte* _s2, uint _n)
    {
        return (sbyte*)_mbsnbcat((byte*)_s1, (byte*)_s2, _n);
    }

    /// <summary>
    /// _n is a byte count here too.
    /// </summary>
    public static sbyte* _tcsncpy(sbyte* _s1, sbyte* _s2, uint _n)
    {
        return (sbyte*)_mbsnbcpy((byte*)_s1, (byte*)_s2, _n);
    }

    /// <summary>
    /// Compares as multibyte strings, so double-byte characters are kept whole in the ordering.
    /// </summary>
    public static int _tcscmp(sbyte* _s1, sbyte* _s2)
    {
        return _mbscmp((byte*)_s1, (byte*)_s2);
    }

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int strcmp(sbyte* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void* LocalFree(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static uint FormatMessageA(uint p0, void* p1, uint p2, uint p3, sbyte* p4, uint p5, sbyte** p6);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int WritePrivateProfileStringA(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int GetWindowTextA(HWND__* p0, sbyte* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static HINSTANCE__* ShellExecuteA(HWND__* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int SetWindowTextA(HWND__* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int EnableWindow(HWND__* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static HWND__* GetFocus();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int SetDlgItemTextA(HWND__* p0, int p1, sbyte* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int KillTimer(HWND__* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int GetWindowLongA(HWND__* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int PostMessageA(HWND__* p0, uint p1, uint p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int MoveWindow(HWND__* p0, int p1, int p2, int p3, int p4, int p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int MapWindowPoints(HWND__* p0, HWND__* p1, tagPOINT* p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int GetClientRect(HWND__* p0, tagRECT* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int EndDialog(HWND__* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void InitCommonControls();

    /// <summary>
    /// Copies the raw 16-bit pattern, with no float conversion.
    /// </summary>
    public static D3DXFLOAT16* Float16Assign(D3DXFLOAT16* @this, D3DXFLOAT16* source)
    {
        *(ushort*)@this = *(ushort*)source;
        return @this;
    }

    /// <summary>
    /// Returns the pointer without touching any field, so the memory keeps whatever it held before.
    /// </summary>
    public static ERROR_LOG* ErrorLogCreate(ERROR_LOG* @this)
    {
        return @this;
    }

    public static void ErrorLogDestroy(ERROR_LOG* @this)
    {
        return;
    }

    /// <summary>
    /// A nonzero int at offset 12 counts as having a device.
    /// </summary>
    public static int HasDevice(UDINPUT* @this)
    {
        int local0;
        if (*(int*)((nint)@this + 12) != 0) {
            local0 = 1;
        }
        else {
            local0 = 0;
        }
        return local0;
    }

    /// <summary>
    /// Returns the 1-based position of the first matching character, or 0 when it is absent or
    /// lpStr1 is empty. Example: "a=b" with '=' gives 2, so 0 can stand for "not found".
    /// </summary>
    public static int InStr(sbyte* lpStr1, sbyte lpStr2)
    {
        uint local0;
        uint local1 = strlen(lpStr1);
        for (local0 = 0; local0 < local1; local0 = local0 + 1) {
            if (*(sbyte*)((nint)lpStr1 + (int)local0) == lpStr2) {
                return (int)(local0 + 1);
            }
        }

        return 0;
    }

    /// <summary>
    /// Copies lpStr1 from the 1-based position start to its end into lpStr2, then null-terminates
    /// it. Example: "abcdef" with start 3 gives "cdef". A start of 0 wraps to uint.MaxValue, and a
    /// start past the end also gives an empty string. lpStr2 needs room for strlen - start + 2
    /// bytes.
    /// </summary>
    public static void Mid(sbyte* lpStr1, int start, sbyte* lpStr2)
    {
        uint local0;
        uint local1;
        uint local2 = strlen(lpStr1);
        local1 = (uint)(start - 1);
        for (local0 = 0; local1 < local2; local1 = local1 + 1, local0 = local0 + 1)
            *(sbyte*)((nint)lpStr2 + (int)local0) = *(sbyte*)((nint)lpStr1 + (int)local1);
        *(sbyte*)((nint)lpStr2 + (int)local0) = 0;
    }

    /// <summary>
    /// Message 327 is CB_GETCURSEL, read from the combo box 1003 on hGraphics rather than on hDlg.
    /// This is true only for selection index 2, 4 or 5 with check box 1001 on hDlg checked. No
    /// selection gives CB_ERR (-1), which gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool CheckColorBitDepthAlphaFormat(HWND__* hDlg)
    {
        int local0 = 0;
        local0 = SendMessageA(GetDlgItem(hGraphics, 1003), 327, 0, 0);
        switch (local0) {
            case 2:
            case 4:
            case 5:
                if (SendMessageA(GetDlgItem(hDlg, 1001), 240, 0, 0) != 0) {
                    return true;
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// Returns 0 at the first enabled control that fails its test, and 1 only if every enabled
    /// control passes. Disabled controls are ignored whatever their check state.
    /// </summary>
    public static int CheckAllShaderKey(HWND__* hDlg)
    {
        int local0;
        // Message 240 is BM_GETCHECK; a result of 0 means the box is unchecked.
        if (IsWindowEnabled(GetDlgItem(hDlg, 1012)) != 0 && SendMessageA(GetDlgItem(hDlg, 1012), 240, 0, 0) == 0) {
            local0 = 0;
        }
        else {
            if (IsWindowEnabled(GetDlgItem(hDlg, 1018)) != 0 && SendMessageA(GetDlgItem(hDlg, 1018), 240, 0, 0) == 0) {
                local0 = 0;
            }
            else {
                if (IsWindowEnabled(GetDlgItem(hDlg, 1019)) != 0 && SendMessageA(GetDlgItem(hDlg, 1019), 240, 0, 0) == 0) {
                    local0 = 0;
                }
                else {
                    if (IsWindowEnabled(GetDlgItem(hDlg, 1020)) != 0 && SendMessageA(GetDlgItem(hDlg, 1020), 240, 0, 0) == 0) {
                        local0 = 0;
                    }
                    else {
                        if (IsWindowEnabled(GetDlgItem(hDlg, 1021)) != 0 && SendMessageA(GetDlgItem(hDlg, 1021), 240, 0, 0) == 0) {
                            local0 = 0;
                        }
                        else {
                            if (IsWindowEnabled(GetDlgItem(hDlg, 1022)) != 0 && SendMessageA(GetDlgItem(hDlg, 1022), 240, 0, 0) == 0) {
                                local0 = 0;
                            }
                            else {
                                if (IsWindowEnabled(GetDlgItem(hDlg, 1023)) != 0 && SendMessageA(GetDlgItem(hDlg, 1023), 240, 0, 0) == 0) {
                                    local0 = 0;
                                }
                                else {
                                    if (IsWindowEnabled(GetDlgItem(hDlg, 1024)) != 0 && SendMessageA(GetDlgItem(hDlg, 1024), 240, 0, 0) == 0) {
                                        local0 = 0;
                                    }
                                    else {
                                        // Control 1033 is a combo box, not a check box. Its
                                        // enabled state is read from hDlg, but its selection is
                                        // read from hGraphics. It fails only when the color format
                                        // test also holds and its selection is not index 2.
                                        if (IsWindowEnabled(GetDlgItem(hDlg, 1033)) != 0 && CheckColorBitDepthAlphaFormat(hDlg) && SendMessageA(GetDlgItem(hGraphics, 1033), 327, 0, 0) != 2) {
                                            local0 = 0;
                                        }
                                        else {
                                            if (IsWindowEnabled(GetDlgItem(hDlg, 103)) != 0 && SendMessageA(GetDlgItem(hDlg, 103), 240, 0, 0) == 0) {
                                                local0 = 0;
                                            }
                                            else {
                                                if (IsWindowEnabled(GetDlgItem(hDlg, 1025)) != 0 && SendMessageA(GetDlgItem(hDlg, 1025), 240, 0, 0) == 0) {
                                                    local0 = 0;
                                                }
                                                else {
                                                    if (IsWindowEnabled(GetDlgItem(hDlg, 104)) != 0 && SendMessageA(GetDlgItem(hDlg, 104), 240, 0, 0) == 0) {
                                                        local0 = 0;
                                                    }
                                                    else {
                                                        local0 = 1;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        return local0;
    }

    /// <summary>
    /// Negative codes must go on to CallNextHookEx, but only while hHook is set. Every other call
    /// returns 1 without calling the next hook, so later hooks never see it. With hHook null, even
    /// negative codes return 1.
    /// </summary>
    public static int HookProc(int nCode, uint wp, int lp)
    {
        int local0;
        if (hHook != null && nCode < 0) {
            local0 = CallNextHookEx(hHook, nCode, wp, lp);
        }
        else {
            local0 = 1;
        }
        return local0;
    }

    /// <summary>
    /// Message 241 is BM_SETCHECK, and wParam 0 is BST_UNCHECKED. This ID list is not the one
    /// CheckAllShaderKey tests. 1026 to 1031 are cleared here, while 1012, 1018, 1019 and 1023 are
    /// left as they are.
    /// </summary>
    public static void ControlButtonAllUnCheck(HWND__* hDlg)
    {
        SendMessageA(GetDlgItem(hDlg, 1020), 241, 0, 0);
        SendMessageA(GetDlgItem(hDlg, 1021), 241, 0, 0);
        SendMessageA(GetDlgItem(hDlg, 1022), 241, 0, 0);
        SendMessageA(GetDlgItem(hDlg, 1024), 241, 0, 0);
        SendMessageA(GetDlgItem(hDlg, 1025), 241, 0, 0);
        SendMessageA(GetDlgItem(hDlg, 1026), 241, 0, 0);
        SendMessageA(GetDlgItem(hDlg, 1027), 241, 0, 0);
        SendMessageA(GetDlgItem(hDlg, 1028), 241, 0, 0);
        SendMessageA(GetDlgItem(hDlg, 1030), 241, 0, 0);
        SendMessageA(GetDlgItem(hDlg, 1031), 241, 0, 0);
    }

    /// <summary>
    /// No field is initialized here either; the components keep the prior contents.
    /// </summary>
    public static D3DXVECTOR3* Vector3Create(D3DXVECTOR3* @this)
    {
        return @this;
    }

    public static void InputDestroy(UDINPUT* @this)
    {
        return;
    }

    /// <summary>
    /// Zeroes both 270-byte state buffers. They sit back to back: 16 + 270 = 286 and 286 + 270 =
    /// 556. The clear therefore ends exactly where the key table used by IsNoKeyDown begins, and
    /// leaves that table intact.
    /// </summary>
    public static void ClearKeyBuffers(UDINPUT* @this)
    {
        memset((void*)((nint)@this + 16), 0, 270);
        memset((void*)((nint)@this + 286), 0, 270);
    }

    /// <summary>
    /// Returns 1 as soon as adp gives a value above zero for a code from 1 to 269 that is not in
    /// the skip list. Code 0 is never tested. A null list or a count of zero skips nothing.
    /// </summary>
    public static int IsAnyKeyDown(UDINPUT* @this, int pKeyMode, ushort* pNoCheckKey, ushort pNoCheckKeyCount)
    {
        ushort local0;
        for (local0 = 1; local0 < 270; local0 = (ushort)(local0 + 1)) {
            bool skip = false;
            if (pNoCheckKey != null && pNoCheckKeyCount != 0) {
                ushort local1;
                // Linear scan of the skip list for every code, so the cost is 269 times
                // pNoCheckKeyCount comparisons.
                for (local1 = 0; local1 < pNoCheckKeyCount; local1 = (ushort)(local1 + 1)) {
                    if (local0 == *(ushort*)((nint)pNoCheckKey + (int)local1 * 2)) {
                        skip = true;
                        break;
                    }
                }
            }
            if (!skip && IsKeyDown(@this, local0, pKeyMode) > 0) {
                return 1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Returns 1 only when none of codes 1 to 269 reads as pressed. Code 0 is never checked. Each
    /// code is first looked up in the ushort table at offset 556, and that entry is used as a byte
    /// index into the state buffer at offset 16. Table entries must therefore stay below 270 to
    /// land inside that buffer.
    /// </summary>
    public static int IsNoKeyDown(UDINPUT* @this)
    {
        ushort local0;
        // The loop breaks at the first pressed key, so local0 reaches 270 only when every code was
        // tested and found up.
        for (local0 = 1; local0 < 270; local0 = (ushort)(local0 + 1))
            if ((*(byte*)((nint)@this + 16 + (*(ushort*)((nint)@this + 556 + (int)local0 * 2))) & 128) != 0)
                break;
        int local1;
        if ((int)local0 == 270) {
            local1 = 1;
        }
        else {
            local1 = 0;
        }
        return local1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsRightButtonDown(UDINPUT* @this)
    {
        int local0;
        // Button 2 is VK_RBUTTON. Bit 0x8000 of GetAsyncKeyState is set while the button is down
        // at the moment of the call, whatever the message queue holds.
        if ((GetAsyncKeyState(2) & 32768) != 0) {
            local0 = 1;
        }
        else {
            local0 = 0;
        }
        return local0 != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsLeftButtonDown(UDINPUT* @this)
    {
        int local0;
        // Button 1 is VK_LBUTTON, tested the same way. The UDINPUT argument is not read.
        if ((GetAsyncKeyState(1) & 32768) != 0) {
            local0 = 1;
        }
        else {
            local0 = 0;
        }
        return local0 != 0;
    }

    /// <summary>
    /// Reads x as a float at offset 0 and y as a float at offset 4, and truncates each toward zero:
    /// 12.7 gives 12 and -0.5 gives 0. SetCursorPos takes screen coordinates and returns nonzero on
    /// success.
    /// </summary>
    public static int SetCursorPosition(UDINPUT* @this, D3DXVECTOR2* pCursorPos)
    {
        return SetCursorPos((int)(*(float*)pCursorPos), (int)(*(float*)((nint)pCursorPos + 4)));
    }
}
