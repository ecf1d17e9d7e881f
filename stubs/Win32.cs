// Stand-in for the Win32 host (window, message pump, dialog controls, mouse buttons, cursor, files) and the C-runtime
// types. It is not the real Win32: the program runs on Linux under a 32-bit Mono.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

public struct HHOOK__ { }
public struct HINSTANCE__ { }
public struct HICON__ { }
public struct HMENU__ { }
public struct HMMIO__ { }
public struct HRSRC__ { }
public unsafe struct IUnknown
{
    public uint Release()
    {
        fixed (IUnknown* self = &this)
            Module.free(self);
        return 0;
    }
}
public struct _GUID { }
public struct tagPOINT { }
public struct tagRECT { }
public struct tagPALETTEENTRY { }
public struct _SECURITY_ATTRIBUTES { }
public struct _OVERLAPPED { }
public struct _LARGE_INTEGER { }
public struct _MMCKINFO { }
public struct _MMIOINFO { }
public struct _OSVERSIONINFOA { }
public struct tWAVEFORMATEX { }
public struct _iobuf { }

// A window or a dialog control: its window procedure, and the control state IsWindowEnabled and SendMessageA read.
// Window procedures are kept as void* (this Mono fails to load a struct with a function pointer field); each is a
// delegate*<HWND__*, uint, uint, int, int>, e.g. `wc.lpfnWndProc = (delegate*<HWND__*, uint, uint, int, int>)&WndProc;`.
[StructLayout(LayoutKind.Sequential)]
public unsafe struct HWND__
{
    public void* proc;
    public int disabled, check, curSel;
}

[StructLayout(LayoutKind.Explicit, Size = 28)]
public unsafe struct tagMSG
{
    [FieldOffset(0)] public HWND__* hwnd;
    [FieldOffset(4)] public uint message;
    [FieldOffset(8)] public uint wParam;
    [FieldOffset(12)] public int lParam;
}

[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct tagWNDCLASSEXA
{
    [FieldOffset(8)] public void* lpfnWndProc;
}

internal unsafe partial class Module
{
    static void* windowProc;
    internal static bool quitPosted;
    static int quitCode;
    static readonly Dictionary<long, IntPtr> dialogItems = new Dictionary<long, IntPtr>();

    // A zeroed host object from the C runtime, like the real ones.
    internal static T* HostObject<T>() where T : unmanaged
    {
        return (T*)calloc(1, (uint)sizeof(T));
    }

    public static HINSTANCE__* GetModuleHandleA(sbyte* moduleName) => (HINSTANCE__*)0x400000; // the usual base of a 32-bit program

    public static ushort RegisterClassExA(tagWNDCLASSEXA* windowClass)
    {
        windowProc = windowClass->lpfnWndProc;
        return 1;
    }

    public static HWND__* CreateWindowExA(uint exStyle, sbyte* className, sbyte* windowName, uint style, int x, int y, int width, int height, HWND__* parent, HMENU__* menu, HINSTANCE__* instance, void* param)
    {
        HWND__* window = HostObject<HWND__>();
        window->proc = windowProc;
        return window;
    }

    public static int ShowWindow(HWND__* window, int command) => 0;

    // Sends WM_DESTROY to the window procedure, then frees the window.
    public static int DestroyWindow(HWND__* window)
    {
        ((delegate*<HWND__*, uint, uint, int, int>)window->proc)(window, 2, 0, 0);
        free(window);
        return 1;
    }

    public static int UpdateWindow(HWND__* window) => 1;

    // The only message is WM_QUIT, after PostQuitMessage or once standard input (one line of keys per frame) has ended.
    public static int PeekMessageA(tagMSG* message, HWND__* window, uint filterMin, uint filterMax, uint removeMessage)
    {
        HeldKeys();
        if (!quitPosted && !inputEnded)
            return 0;
        message->hwnd = null;
        message->message = 0x12;
        message->wParam = (uint)quitCode;
        message->lParam = 0;
        return 1;
    }

    public static int TranslateMessage(tagMSG* message) => 0;

    public static int DispatchMessageA(tagMSG* message)
    {
        HWND__* window = message->hwnd;
        return window != null ? ((delegate*<HWND__*, uint, uint, int, int>)window->proc)(window, message->message, message->wParam, message->lParam) : 0;
    }

    public static int DefWindowProcA(HWND__* window, uint message, uint wParam, int lParam) => 0;

    public static void PostQuitMessage(int exitCode)
    {
        quitPosted = true;
        quitCode = exitCode;
    }

    public static HWND__* GetDlgItem(HWND__* dialog, int id)
    {
        long key = (long)(int)dialog << 32 | (uint)id;
        if (!dialogItems.TryGetValue(key, out IntPtr item))
            dialogItems[key] = item = (IntPtr)HostObject<HWND__>();
        return (HWND__*)item;
    }

    public static int IsWindowEnabled(HWND__* window) => window->disabled == 0 ? 1 : 0;

    // Button check state (BM_GETCHECK 240, BM_SETCHECK 241) and combo box selection (CB_GETCURSEL 327, CB_SETCURSEL 334).
    public static int SendMessageA(HWND__* window, uint message, uint wParam, int lParam)
    {
        switch (message)
        {
            case 240: return window->check;
            case 241: window->check = (int)wParam; return 0;
            case 327: return window->curSel;
            case 334: window->curSel = (int)wParam; return (int)wParam;
        }
        return 0;
    }

    public static int CallNextHookEx(HHOOK__* hook, int code, uint wParam, int lParam) => 0;

    // Mouse buttons 1 and 2 are held when this frame's line of standard input names LBUTTON or RBUTTON.
    public static short GetAsyncKeyState(int virtualKey)
    {
        string name = virtualKey == 1 ? "LBUTTON" : virtualKey == 2 ? "RBUTTON" : null;
        return Array.IndexOf(HeldKeys(), name) >= 0 ? unchecked((short)0x8000) : (short)0;
    }

    public static int SetCursorPos(int x, int y) => 1;

    // No wave file is opened (the wave loaders read no file), so there is nothing to close.
    public static uint mmioClose(HMMIO__* mmio, uint flags) => 0;

    public static int PathFileExistsA(sbyte* path) => File.Exists(new string(path)) || Directory.Exists(new string(path)) ? 1 : 0;

    public static int DeleteFileA(sbyte* fileName)
    {
        string path = new string(fileName);
        if (!File.Exists(path))
            return 0;
        File.Delete(path);
        return 1;
    }
}
