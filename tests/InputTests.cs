/*
 * Tests the keyboard and mouse reader, the graphics-settings dialog checks, the keyboard hook and
 * the C-string helpers. Keyboard builds a zeroed input block with its DirectInput objects and key
 * table. Frames drives that block: it points Console.In at the test's lines, one line of key names
 * per frame, and for each line calls Present and then UpdateKeyBuffers before handing the block to
 * the test's callback. The dialog tests share the global Module.hGraphics window. The hook test
 * changes the global Module.hHook and puts it back afterwards.
 */
using System;
using System.IO;
using Xunit;

// Keyboard and mouse input (Input.cs, EngineObjects.cs, DialogAndInputHelpers.cs), the
// graphics-settings dialog checks, the keyboard hook and the string helpers.
public unsafe class InputTests
{
    /// <summary>
    /// Key codes the tests ask about. The query functions look each code up in the key table at
    /// +556, which Keyboard fills so that every code maps to itself;
    /// AnyKeySkipsTheListedKeysAndReadsThroughTheKeyTable rewrites X's entry to show that the
    /// lookup goes through the table.
    /// </summary>
    const ushort Z = 0x2C, X = 0x2D;

    // The keyboard as Start makes it: DirectInput at +8, its device at +12, cleared buffers, the key table at +556.
    static UDINPUT* Keyboard()
    {
        // The block is sized as MYUDINPUT but handled as UDINPUT. calloc zeroes it, so every field
        // the setup below leaves alone starts at 0.
        byte* input = (byte*)Module.calloc(1, (uint)sizeof(MYUDINPUT));
        // The interface pointer lands at +8 and the device made from it at +12. HasDevice and
        // UDInput_Destruct later read and clear these fields.
        Module.DirectInput8Create(null, 0x800, null, (void**)(input + 8), null);
        (*(IDirectInput8**)(input + 8))->CreateDevice(null, (IDirectInputDevice8**)(input + 12), null);
        Module.UDInput_ClearKeyBuffers((UDINPUT*)input);
        // 270 entries, each holding its own index, so a key code reads its own slot.
        for (ushort i = 0; i < 270; i++)
            *(ushort*)(input + 556 + i * 2) = i;
        return (UDINPUT*)input;
    }

    // Runs each frame's line of keys through UpdateKeyBuffers: Present ends the frame before it, so
    // the next line is read.
    delegate void Frame(UDINPUT* input);

    /// <summary>
    /// Returns the block so that a test can check it after the last frame, as the release test
    /// does.
    /// </summary>
    static UDINPUT* Frames(string[] lines, Frame each)
    {
        // Both console streams are saved because the lines are fed through Console.In and output
        // is discarded; the finally block restores them even when an assertion inside the callback
        // throws.
        TextReader stdin = Console.In;
        TextWriter stdout = Console.Out;
        IDirect3DDevice9* device;
        // The device exists only so that Present can be called once per frame.
        Module.Direct3DCreate9(32)->CreateDevice(0, 1, null, 0x40, null, &device);
        UDINPUT* input = Keyboard();
        // The trailing newline gives the last frame a whole line to read; an empty string stands
        // for a frame with no key down.
        Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
        Console.SetOut(new StringWriter());
        try
        {
            foreach (string line in lines)
            {
                device->Present(null, null, null, null);
                Module.UpdateKeyBuffers(input);
                each(input);
            }
        }
        finally
        {
            Console.SetIn(stdin);
            Console.SetOut(stdout);
        }
        return input;
    }

    // Job: a key counts as new in its first frame only and as held while it stays down; the mouse buttons too.
    [Fact]
    public void KeysCountNewOnceAndHeldWhileDown()
    {
        // Trace over "Z", "Z LBUTTON", "": Z is new (mode 0) only in frame 1 but held (mode 1) in
        // frames 1 and 2, so both modes return 0x80 in frame 1 and only mode 1 does in frame 2.
        // The left button is down only in frame 2, and only the empty frame 3 reports no key down.
        int frame = 0;
        Frames(new[] { "Z", "Z LBUTTON", "" }, input =>
        {
            frame++;
            Assert.Equal(frame == 1 ? 0x80 : 0, Module.IsKeyDown(input, Z, 0));
            Assert.Equal(frame < 3 ? 0x80 : 0, Module.IsKeyDown(input, Z, 1));
            Assert.Equal(frame == 2, Module.UDInput_IsLeftButtonDown(input));
            Assert.False(Module.UDInput_IsRightButtonDown(input));
            Assert.Equal(frame < 3 ? 0 : 1, Module.UDInput_IsNoKeyDown(input));
        });
        // Proves that the callback ran once for each of the three lines.
        Assert.Equal(3, frame);
    }

    [Fact]
    public void AnyKeySkipsTheListedKeysAndReadsThroughTheKeyTable()
    {
        Frames(new[] { "Z RBUTTON" }, input =>
        {
            // With count 2 both 3 and Z are skipped, so the call reports no key even though
            // RBUTTON is down: the mouse buttons do not count as keys here. With count 1 only code
            // 3 is skipped, so Z still counts.
            ushort* skip = stackalloc ushort[] { 3, Z };
            Assert.Equal(1, Module.UDInput_IsAnyKeyDown(input, 0, null, 0));
            Assert.Equal(0, Module.UDInput_IsAnyKeyDown(input, 0, skip, 2));
            Assert.Equal(1, Module.UDInput_IsAnyKeyDown(input, 0, skip, 1));
            Assert.Equal(1, Module.IsAnyKeyDown(input, 1, null, 0));
            Assert.Equal(0, Module.IsAnyKeyDown(input, 1, skip, 2));
            Assert.Equal(0, Module.IsNoKeyDown(input));
            Assert.True(Module.UDInput_IsRightButtonDown(input));
            Assert.True(Module.IsRightButtonDown(input));
            Assert.False(Module.IsLeftButtonDown(input));
            Assert.Equal(0, Module.IsKeyDown(input, X, 1));
            *(ushort*)((byte*)input + 556 + X * 2) = Z;
            Assert.Equal(0x80, Module.IsKeyDown(input, X, 1));
        });
    }

    [Fact]
    public void ClearingForgetsBothFramesButKeepsTheKeyTableAndReleaseDropsTheDevice()
    {
        // Two frames of Z, cleared in each callback. After the clear no key is down or held, yet
        // X's table entry still maps to X.
        Frames(new[] { "Z", "Z" }, input =>
        {
            Module.ClearKeyBuffers(input);
            Assert.Equal(1, Module.IsNoKeyDown(input));
            Assert.Equal(0, Module.IsAnyKeyDown(input, 1, null, 0));
            Assert.Equal(X, *(ushort*)((byte*)input + 556 + X * 2));
        });
        // The UDInput_ variants clear the same way. This run's keyboard is kept for the release
        // checks that follow.
        UDINPUT* keyboard = Frames(new[] { "Z", "Z" }, input =>
        {
            Module.UDInput_ClearKeyBuffers(input);
            Assert.Equal(1, Module.UDInput_IsNoKeyDown(input));
            Assert.Equal(0, Module.UDInput_IsAnyKeyDown(input, 0, null, 0));
        });
        Assert.Equal(1, Module.HasDevice(keyboard));
        // After the destructor HasDevice drops from 1 to 0 and the DirectInput pointer at +8 reads
        // 0.
        Module.UDInput_Destruct(keyboard);
        Assert.Equal(0, Module.HasDevice(keyboard));
        Assert.Equal(0, *(int*)((byte*)keyboard + 8));
    }

    /// <summary>
    /// Sends Win32 message 241 (BM_SETCHECK) to the child control with that id, with the check
    /// state as wParam.
    /// </summary>
    static void Check(HWND__* dialog, int id, int check) => Module.SendMessageA(Module.GetDlgItem(dialog, id), 241, (uint)check, 0);

    // Job: the graphics dialog accepts the shader keys only when every enabled box is checked.
    [Fact]
    public void ShaderKeysPassOnlyWithEveryEnabledBoxChecked()
    {
        // Each test makes a fresh dialog and replaces the global hGraphics, because the checks
        // also read controls of that window.
        HWND__* dialog = Module.CreateWindowExA(0, null, null, 0, 0, 0, 0, 0, null, null, null, null);
        Module.hGraphics = Module.CreateWindowExA(0, null, null, 0, 0, 0, 0, 0, null, null, null, null);
        // The eleven boxes CheckAllShaderKey looks at; it passes only while every enabled one is
        // checked.
        foreach (int id in new[] { 1012, 1018, 1019, 1020, 1021, 1022, 1023, 1024, 103, 1025, 104 })
            Check(dialog, id, 1);
        Assert.Equal(1, Module.CheckAllShaderKey(dialog));
        Check(dialog, 104, 0);
        Assert.Equal(0, Module.CheckAllShaderKey(dialog));
        // Once box 104 is disabled it no longer counts, so its unchecked state stops failing the
        // check.
        Module.GetDlgItem(dialog, 104)->disabled = 1;
        Assert.Equal(1, Module.CheckAllShaderKey(dialog));
        Module.ControlButtonAllUnCheck(dialog);
        Assert.Equal(0, Module.CheckAllShaderKey(dialog));
        // After ControlButtonAllUnCheck boxes 1012 and 1023 still answer message 240 with 1, even
        // though the shader check fails.
        Assert.Equal(1, Module.SendMessageA(Module.GetDlgItem(dialog, 1012), 240, 0, 0));
        Assert.Equal(1, Module.SendMessageA(Module.GetDlgItem(dialog, 1023), 240, 0, 0));
    }

    [Fact]
    public void AlphaFormatNeedsItsBitDepthAndCheckBoxAndThenTheFormatChoice()
    {
        HWND__* dialog = Module.CreateWindowExA(0, null, null, 0, 0, 0, 0, 0, null, null, null, null);
        Module.hGraphics = Module.CreateWindowExA(0, null, null, 0, 0, 0, 0, 0, null, null, null, null);
        // Combo 1003 on hGraphics is the bit-depth choice, and message 334 sets its selection.
        // Selection 4 passes only after box 1001 is checked, and selection 3 fails even with the
        // box checked.
        HWND__* depth = Module.GetDlgItem(Module.hGraphics, 1003);
        Module.SendMessageA(depth, 334, 4, 0);
        Assert.False(Module.CheckColorBitDepthAlphaFormat(dialog));
        Check(dialog, 1001, 1);
        Assert.True(Module.CheckColorBitDepthAlphaFormat(dialog));
        Module.SendMessageA(depth, 334, 3, 0);
        Assert.False(Module.CheckColorBitDepthAlphaFormat(dialog));

        // With every shader box disabled, selection 5 makes CheckAllShaderKey return 0 until combo
        // 1033 on hGraphics gets selection 2. After the dialog's own 1033 is disabled, selection 0
        // still passes.
        foreach (int id in new[] { 1012, 1018, 1019, 1020, 1021, 1022, 1023, 1024, 103, 1025, 104 })
            Module.GetDlgItem(dialog, id)->disabled = 1;
        Module.SendMessageA(depth, 334, 5, 0);
        Assert.Equal(0, Module.CheckAllShaderKey(dialog));
        Module.SendMessageA(Module.GetDlgItem(Module.hGraphics, 1033), 334, 2, 0);
        Assert.Equal(1, Module.CheckAllShaderKey(dialog));
        Module.GetDlgItem(dialog, 1033)->disabled = 1;
        Module.SendMessageA(Module.GetDlgItem(Module.hGraphics, 1033), 334, 0, 0);
        Assert.Equal(1, Module.CheckAllShaderKey(dialog));
    }

    [Fact]
    public void HookPassesOnlyNegativeCodesOnAndOnlyWhileHooked()
    {
        // hHook is global, so it is saved and restored in finally so that other tests see it
        // unchanged.
        HHOOK__* saved = Module.hHook;
        try
        {
            Module.hHook = null;
            // With no hook, code -1 gives 1. With any non-null hook, -1 gives 0 while code 0 gives
            // 1.
            Assert.Equal(1, Module.HookProc(-1, 0, 0));
            Module.hHook = (HHOOK__*)Module.calloc(1, 4);
            Assert.Equal(0, Module.HookProc(-1, 0, 0));
            Assert.Equal(1, Module.HookProc(0, 0, 0));
        }
        finally
        {
            Module.hHook = saved;
        }
    }

    static sbyte* Text(string text)
    {
        // 64 zeroed bytes, so texts of up to 63 characters stay terminated. Each char is cut to
        // one byte, which keeps only ASCII intact.
        sbyte* buffer = (sbyte*)Module.calloc(64, 1);
        for (int i = 0; i < text.Length; i++)
            buffer[i] = (sbyte)text[i];
        return buffer;
    }

    [Fact]
    public void StringHelpersFindCutCopyJoinAndCompare()
    {
        // InStr counts from 1: '=' in "a=b" is at 2, and 0 means not found.
        Assert.Equal(2, Module.InStr(Text("a=b"), (sbyte)'='));
        Assert.Equal(0, Module.InStr(Text("ab"), (sbyte)'='));
        // Prefilled with 'z' so that the checks show Mid writes its own terminator. Mid from 3 of
        // "abcdef" gives "cdef"; a start past the end gives "".
        sbyte* cut = Text("zzzzzzzz");
        Module.Mid(Text("abcdef"), 3, cut);
        Assert.Equal("cdef", new string(cut));
        Module.Mid(Text("abc"), 5, cut);
        Assert.Equal("", new string(cut));
        sbyte* text = Text("ab");
        // At most 2 characters are appended: "ab" + "cd". _tcsncpy then copies exactly 2 without a
        // terminator, so the "cd" tail survives as "xycd".
        Module._tcsncat(text, Text("cdef"), 2);
        Assert.Equal("abcd", new string(text));
        Module._tcsncpy(text, Text("xy"), 2);
        Assert.Equal("xycd", new string(text));
        Assert.True(Module._tcscmp(Text("abc"), Text("abd")) < 0);
        Assert.Equal(0, Module._tcscmp(Text("abc"), Text("abc")));
        // _tcsstr returns a pointer into text at the match, which reads as "cd".
        Assert.Equal("cd", new string(Module._tcsstr(text, Text("cd"))));
    }
}
