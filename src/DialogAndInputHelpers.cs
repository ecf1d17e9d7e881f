/*
 * Collects the small helpers a settings dialog and an input layer share: byte-counting CRT string
 * wrappers, 1-based character search and substring copy, direct native Win32 declarations,
 * check-box and combo-box checks, and keyboard and mouse queries. The dialog checks read controls
 * through GetDlgItem and SendMessageA, and CheckAllShaderKey calls CheckColorBitDepthAlphaFormat
 * for one of its tests. Both read combo boxes on the dialog held in the shared field hGraphics, so
 * that field must hold that dialog before they run. The input helpers treat a UDINPUT as raw
 * memory: ClearKeyBuffers zeroes two 270-byte regions, and IsNoKeyDown reads the first region
 * through a code table stored right after them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;


internal unsafe partial class Module
{
    /// <summary>
    /// Used by HookProc to pass calls along the hook chain; while it is null, HookProc returns 1
    /// for every call.
    /// </summary>
    public static HHOOK__* hHook;
    /// <summary>
    /// Dialog whose combo boxes 1003 and 1033 are read by CheckColorBitDepthAlphaFormat and
    /// CheckAllShaderKey, apart from the hDlg they are given.
    /// </summary>
    public static HWND__* hGraphics;

    /// <summary>
    /// Maps to _mbsnbcat, so _n counts bytes, not characters, which matters when a multibyte
    /// character would be split.
    /// </summary>
    public static sbyte* _tcsncat(sbyte* _s1, sbyte* _s2, uint _n)
    {
        return (sbyte*)_mbsnbcat((byte*)_s1, (byte*)_s2, _n);
    }

    /// <summary>
    /// Maps to _mbsnbcpy, so _n is a byte count; a lead byte at the limit can leave a partial
    /// character.
    /// </summary>
    public static sbyte* _tcsncpy(sbyte* _s1, sbyte* _s2, uint _n)
    {
        return (sbyte*)_mbsnbcpy((byte*)_s1, (byte*)_s2, _n);
    }

    /// <summary>
    /// Maps to _mbscmp, which compares by multibyte character rather than by single byte.
    /// </summary>
    public static int _tcscmp(sbyte* _s1, sbyte* _s2)
    {
        return _mbscmp((byte*)_s1, (byte*)_s2);
    }

    /// <summary>
    /// Unmanaged with PreserveSig makes each of these declarations call the native function
    /// directly and return its value unchanged, so failures show up only as the documented return
    /// codes, not as exceptions.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int strcmp(sbyte* string1, sbyte* string2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void* LocalFree(void* hMem);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static uint FormatMessageA(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, sbyte* lpBuffer, uint nSize, sbyte** Arguments);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int WritePrivateProfileStringA(sbyte* lpAppName, sbyte* lpKeyName, sbyte* lpString, sbyte* lpFileName);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int GetWindowTextA(HWND__* hWnd, sbyte* lpString, int nMaxCount);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static HINSTANCE__* ShellExecuteA(HWND__* hwnd, sbyte* lpOperation, sbyte* lpFile, sbyte* lpParameters, sbyte* lpDirectory, int nShowCmd);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int SetWindowTextA(HWND__* hWnd, sbyte* lpString);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int EnableWindow(HWND__* hWnd, int bEnable);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static HWND__* GetFocus();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int SetDlgItemTextA(HWND__* hDlg, int nIDDlgItem, sbyte* lpString);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int KillTimer(HWND__* hWnd, uint uIDEvent);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int GetWindowLongA(HWND__* hWnd, int nIndex);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int PostMessageA(HWND__* hWnd, uint Msg, uint wParam, int lParam);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int MoveWindow(HWND__* hWnd, int X, int Y, int nWidth, int nHeight, int bRepaint);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int MapWindowPoints(HWND__* hWndFrom, HWND__* hWndTo, tagPOINT* lpPoints, uint cPoints);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int GetClientRect(HWND__* hWnd, tagRECT* lpRect);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static int EndDialog(HWND__* hDlg, int nResult);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public extern static void InitCommonControls();

    /// <summary>
    /// Copies the raw 16-bit pattern as is, with no float conversion, and returns the target so
    /// calls can chain.
    /// </summary>
    public static D3DXFLOAT16* Float16Assign(D3DXFLOAT16* @this, D3DXFLOAT16* source)
    {
        *(ushort*)@this = *(ushort*)source;
        return @this;
    }

    /// <summary>
    /// Returns the pointer unchanged and sets no fields, so the block holds whatever its memory
    /// held before.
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
    /// Returns 1 when the int at byte offset 12 is nonzero and 0 otherwise.
    /// </summary>
    public static int HasDevice(UDINPUT* @this)
    {
        int result;
        if (*(int*)((nint)@this + 12) != 0) {
            result = 1;
        }
        else {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Returns the 1-based position of the first match, or 0 when there is none, so 0 can mean "not
    /// found". Example: "abc" and 'b' give 2.
    /// </summary>
    public static int InStr(sbyte* lpStr1, sbyte lpStr2)
    {
        uint i;
        uint length = strlen(lpStr1);
        for (i = 0; i < length; i = i + 1) {
            if (*(sbyte*)((nint)lpStr1 + (int)i) == lpStr2) {
                return (int)(i + 1);
            }
        }

        return 0;
    }

    /// <summary>
    /// Copies from the 1-based start to the end and always writes a terminator, so lpStr2 needs
    /// length - start + 2 bytes. Example: "hello" from 3 gives "llo". A start past the end, or 0,
    /// which wraps to a huge unsigned index, yields an empty string.
    /// </summary>
    public static void Mid(sbyte* lpStr1, int start, sbyte* lpStr2)
    {
        uint to;
        uint from;
        uint length = strlen(lpStr1);
        from = (uint)(start - 1);
        for (to = 0; from < length; from = from + 1, to = to + 1)
            *(sbyte*)((nint)lpStr2 + (int)to) = *(sbyte*)((nint)lpStr1 + (int)from);
        *(sbyte*)((nint)lpStr2 + (int)to) = 0;
    }

    /// <summary>
    /// True only when combo 1003 on hGraphics has index 2, 4 or 5 selected (CB_GETCURSEL, 327) and
    /// check box 1001 on hDlg reports checked (BM_GETCHECK, 240). Any other index, or no selection
    /// (-1), gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool CheckColorBitDepthAlphaFormat(HWND__* hDlg)
    {
        int selection = 0;
        selection = SendMessageA(GetDlgItem(hGraphics, 1003), 327, 0, 0);
        switch (selection) {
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
    /// Returns 1 only when every enabled control in the chain passes; a disabled control is
    /// skipped, not failed. Most tests fail on an unchecked box (BM_GETCHECK returns 0). The first
    /// failure returns 0, and the later controls are not queried.
    /// </summary>
    public static int CheckAllShaderKey(HWND__* hDlg)
    {
        int result;
        if (IsWindowEnabled(GetDlgItem(hDlg, 1012)) != 0 && SendMessageA(GetDlgItem(hDlg, 1012), 240, 0, 0) == 0) {
            result = 0;
        }
        else {
            if (IsWindowEnabled(GetDlgItem(hDlg, 1018)) != 0 && SendMessageA(GetDlgItem(hDlg, 1018), 240, 0, 0) == 0) {
                result = 0;
            }
            else {
                if (IsWindowEnabled(GetDlgItem(hDlg, 1019)) != 0 && SendMessageA(GetDlgItem(hDlg, 1019), 240, 0, 0) == 0) {
                    result = 0;
                }
                else {
                    if (IsWindowEnabled(GetDlgItem(hDlg, 1020)) != 0 && SendMessageA(GetDlgItem(hDlg, 1020), 240, 0, 0) == 0) {
                        result = 0;
                    }
                    else {
                        if (IsWindowEnabled(GetDlgItem(hDlg, 1021)) != 0 && SendMessageA(GetDlgItem(hDlg, 1021), 240, 0, 0) == 0) {
                            result = 0;
                        }
                        else {
                            if (IsWindowEnabled(GetDlgItem(hDlg, 1022)) != 0 && SendMessageA(GetDlgItem(hDlg, 1022), 240, 0, 0) == 0) {
                                result = 0;
                            }
                            else {
                                if (IsWindowEnabled(GetDlgItem(hDlg, 1023)) != 0 && SendMessageA(GetDlgItem(hDlg, 1023), 240, 0, 0) == 0) {
                                    result = 0;
                                }
                                else {
                                    if (IsWindowEnabled(GetDlgItem(hDlg, 1024)) != 0 && SendMessageA(GetDlgItem(hDlg, 1024), 240, 0, 0) == 0) {
                                        result = 0;
                                    }
                                    else {
                                        // Fails when control 1033 is enabled,
                                        // CheckColorBitDepthAlphaFormat is true and combo 1033 on
                                        // hGraphics does not have index 2 selected. When that
                                        // helper is false, this test passes whatever the combo
                                        // holds.
                                        if (IsWindowEnabled(GetDlgItem(hDlg, 1033)) != 0 && CheckColorBitDepthAlphaFormat(hDlg) && SendMessageA(GetDlgItem(hGraphics, 1033), 327, 0, 0) != 2) {
                                            result = 0;
                                        }
                                        else {
                                            if (IsWindowEnabled(GetDlgItem(hDlg, 103)) != 0 && SendMessageA(GetDlgItem(hDlg, 103), 240, 0, 0) == 0) {
                                                result = 0;
                                            }
                                            else {
                                                if (IsWindowEnabled(GetDlgItem(hDlg, 1025)) != 0 && SendMessageA(GetDlgItem(hDlg, 1025), 240, 0, 0) == 0) {
                                                    result = 0;
                                                }
                                                else {
                                                    if (IsWindowEnabled(GetDlgItem(hDlg, 104)) != 0 && SendMessageA(GetDlgItem(hDlg, 104), 240, 0, 0) == 0) {
                                                        result = 0;
                                                    }
                                                    else {
                                                        result = 1;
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

        return result;
    }

    /// <summary>
    /// When hHook is set and nCode is negative, the call goes on to CallNextHookEx and its result
    /// is returned. Any nonnegative code, or a null hHook, returns 1 without calling the next hook.
    /// </summary>
    public static int HookProc(int nCode, uint wp, int lp)
    {
        int result;
        if (hHook != null && nCode < 0) {
            result = CallNextHookEx(hHook, nCode, wp, lp);
        }
        else {
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Sends BM_SETCHECK (241) with wParam 0 to clear each of these ten controls; ids not listed
    /// keep their state.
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
    /// Returns the pointer without setting any component.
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
    /// The two 270-byte regions sit back to back at offsets 16 and 286, so bytes 16 to 555 are
    /// zeroed. The ushort table at offset 556, which IsNoKeyDown reads, is left intact.
    /// </summary>
    public static void ClearKeyBuffers(UDINPUT* @this)
    {
        memset((void*)((nint)@this + 16), 0, 270);
        memset((void*)((nint)@this + 286), 0, 270);
    }

    /// <summary>
    /// Returns 1 as soon as IsKeyDown gives a value above zero for a code from 1 to 269 that is not
    /// in the skip list. Code 0 is never tested. A null list or a count of zero skips nothing.
    /// </summary>
    public static int IsAnyKeyDown(UDINPUT* @this, int pKeyMode, ushort* pNoCheckKey, ushort pNoCheckKeyCount)
    {
        ushort code;
        for (code = 1; code < 270; code = (ushort)(code + 1)) {
            bool skip = false;
            if (pNoCheckKey != null && pNoCheckKeyCount != 0) {
                ushort i;
                for (i = 0; i < pNoCheckKeyCount; i = (ushort)(i + 1)) {
                    if (code == *(ushort*)((nint)pNoCheckKey + (int)i * 2)) {
                        skip = true;
                        break;
                    }
                }
            }
            // pKeyMode goes to IsKeyDown unchanged. The skip list is scanned again for each code,
            // so the cost grows with 269 times its count.
            if (!skip && IsKeyDown(@this, code, pKeyMode) > 0) {
                return 1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Returns 1 only when none of codes 1 to 269 is down. Each code is looked up in the ushort
    /// table at offset 556 to get a byte index into the region at offset 16, and that byte counts
    /// as down when bit 128 is set. Code 0 is not checked.
    /// </summary>
    public static int IsNoKeyDown(UDINPUT* @this)
    {
        ushort code;
        // The loop breaks at the first pressed key, so code reaches 270 only when every code was
        // tested and found up.
        for (code = 1; code < 270; code = (ushort)(code + 1))
            if ((*(byte*)((nint)@this + 16 + (*(ushort*)((nint)@this + 556 + (int)code * 2))) & 128) != 0)
                break;
        int result;
        // Any earlier exit from the loop means a pressed key was found.
        if ((int)code == 270) {
            result = 1;
        }
        else {
            result = 0;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsRightButtonDown(UDINPUT* @this)
    {
        int down;
        // GetAsyncKeyState(2) reads the right mouse button; the high bit, 32768, is set while it
        // is physically down. The UDINPUT argument is not read.
        if ((GetAsyncKeyState(2) & 32768) != 0) {
            down = 1;
        }
        else {
            down = 0;
        }
        return down != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsLeftButtonDown(UDINPUT* @this)
    {
        int down;
        // Same test for the left button (key 1); the UDINPUT is not read.
        if ((GetAsyncKeyState(1) & 32768) != 0) {
            down = 1;
        }
        else {
            down = 0;
        }
        return down != 0;
    }

    /// <summary>
    /// Reads x as the float at offset 0 and y at offset 4, and truncates each toward zero: (10.9,
    /// -0.5) becomes (10, 0). Returns SetCursorPos's result, which is nonzero on success.
    /// </summary>
    public static int SetCursorPosition(UDINPUT* @this, D3DXVECTOR2* pCursorPos)
    {
        return SetCursorPos((int)(*(float*)pCursorPos), (int)(*(float*)((nint)pCursorPos + 4)));
    }
}
