// The program's start (the native WinMain half): the window, the device, the objects every scene
// shares, and the message loop that runs one frame per idle turn.
internal unsafe partial class Module
{
    /// <summary>
    /// Destroyed in Main only after every shared object has been deleted.
    /// </summary>
    internal static HWND__* window;
    /// <summary>
    /// These shared objects are calloc'ed and constructed once in Main before the message loop, so
    /// scenes may use them on any frame, and are deleted in Main only after SceneRelease.
    /// </summary>
    internal static MYUD3D* ud3d;
    internal static MYUDINPUT* input;
    internal static UDSOUND* sound;
    internal static UDSHOW* show;
    internal static GLOBALPARAM* globalParam;

    public static int Main()
    {
        tagWNDCLASSEXA windowClass = default;
        tagMSG message;
        windowClass.lpfnWndProc = (void*)(delegate*<HWND__*, uint, uint, int, int>)&WndProc;
        RegisterClassExA(&windowClass);
        window = CreateWindowExA(0, null, null, 0, 0, 0, 640, 480, null, null, GetModuleHandleA(null), null);
        ShowWindow(window, 1);
        UpdateWindow(window);
        // calloc zero-fills the block, so every field UD3D_Construct leaves alone starts at zero.
        ud3d = (MYUD3D*)calloc(1, (uint)sizeof(MYUD3D));
        UD3D_Construct((UD3D*)ud3d);
        // When the device cannot be created Main returns 0 at once, before input, sound or the
        // loop are set up.
        if (D3DInit(ud3d, window) == 0)
            return 0;
        RenderStateInitialize(ud3d);
        // The keyboard: DirectInput at +8, its device at +12, and the key table at +556 that maps
        // each code to its byte in the state buffers.
        input = (MYUDINPUT*)calloc(1, (uint)sizeof(MYUDINPUT));
        // 0x800 is DirectInput version 8; the interface lands in the pointer at offset 8 that the
        // next line reads back.
        DirectInput8Create(GetModuleHandleA(null), 0x800, null, (void**)((byte*)input + 8), null);
        (*(IDirectInput8**)((byte*)input + 8))->CreateDevice(null, (IDirectInputDevice8**)((byte*)input + 12), null);
        UDInput_ClearKeyBuffers((UDINPUT*)input);
        // Fills the table with identity entries, so code 30 maps to byte 30 of a buffer; its 270
        // two-byte entries end at 556 + 540 = 1096, the exact size of the object.
        for (ushort i = 0; i < 270; i++)
            *(ushort*)((byte*)input + 556 + i * 2) = i;
        sound = UDSound_Construct((UDSOUND*)calloc(1, (uint)sizeof(UDSOUND)));
        // The DirectSound interface is written to the first four bytes of the sound object.
        DirectSoundCreate8(null, (IDirectSound8**)sound, null);
        show = UDShow_Construct((UDSHOW*)calloc(1, (uint)sizeof(UDSHOW)));
        globalParam = GlobalParam_Construct((GLOBALPARAM*)calloc(1, (uint)sizeof(GLOBALPARAM)));
        GlobalParam_Reset(globalParam);
        for (;;)
        {
            // The final argument 1 removes the message; because PeekMessageA never waits, a frame
            // runs on every pass that finds the queue empty.
            if (PeekMessageA(&message, null, 0, 0, 1) != 0)
            {
                // WM_QUIT arrives only after WndProc posts it on WM_DESTROY; it is never
                // dispatched, and the loop ends here.
                if (message.message == 0x12)
                    break;
                TranslateMessage(&message);
                DispatchMessageA(&message);
            }
            else
            {
                GlobalRoutine();
                SceneUpdate(ud3d);
            }
        }
        // Scenes are released first, while the shared objects are still alive.
        SceneRelease();
        delete(globalParam);
        UDShow_Delete(show, 1);
        UDSound_Delete(sound, 1);
        MyUDInput_Delete(input, 1);
        free(sounds);
        sounds = null;
        (*(IDirect3DDevice9**)((byte*)ud3d + 64))->Release();
        (*(IDirect3D9**)((byte*)ud3d + 4))->Release();
        MyUD3D_Delete(ud3d, 1);
        DestroyWindow(window);
        // This is the exit code PostQuitMessage(0) put into WM_QUIT.
        return (int)message.wParam;
    }

    public static int WndProc(HWND__* window, uint message, uint wParam, int lParam)
    {
        // Message 2 is WM_DESTROY; posting quit here is what lets Main's loop stop.
        if (message == 2)
        {
            PostQuitMessage(0);
            return 0;
        }
        return DefWindowProcA(window, message, wParam, lParam);
    }

    public static int D3DInit(MYUD3D* d3d, HWND__* window)
    {
        // Direct3D at +4 and the device at +64, the two pointers UD3D_Construct clears besides the
        // font.
        ((UD3D*)d3d)->_Width = 640;
        ((UD3D*)d3d)->_Height = 480;
        *(IDirect3D9**)((byte*)d3d + 4) = Direct3DCreate9(32);
        // Adapter 0, the hardware device type 1 and flag 0x40 for software vertex processing; a
        // negative HRESULT makes D3DInit return 0 with none of the shader objects created.
        if ((*(IDirect3D9**)((byte*)d3d + 4))->CreateDevice(0, 1, window, 0x40, &((UD3D*)d3d)->d3dpp, (IDirect3DDevice9**)((byte*)d3d + 64)) < 0)
            return 0;
        *(int*)((byte*)d3d + 144) = (int)TexelAnimation_Construct((TEXEL_ANIMATION*)calloc(1, (uint)sizeof(TEXEL_ANIMATION)));
        d3d->mpTexel = TexelAnimation2_Construct((TEXEL_ANIMATION2*)calloc(1, (uint)sizeof(TEXEL_ANIMATION2)));
        d3d->BumpMap2 = (int)BumpMap2_Construct((BUMPMAP2*)calloc(1, (uint)sizeof(BUMPMAP2)));
        d3d->FhongShade = (int)FhongShade_Construct((FHONG_SHADE*)calloc(1, (uint)sizeof(FHONG_SHADE)));
        d3d->Crossfilter = (int)CrossFilter_Construct((CROSSFILTER*)calloc(1, (uint)sizeof(CROSSFILTER)));
        d3d->RefractiveShade1 = (int)RefractiveShade1_Construct((REFRACTIVE_SHADE1*)calloc(1, (uint)sizeof(REFRACTIVE_SHADE1)));
        // Some blocks, here and the blur, caustic and wave ones below, are calloc'ed without a
        // construct call and so start all zero.
        d3d->mpShadowVolume = (SHADOW_VOLUME*)calloc(1, (uint)sizeof(SHADOW_VOLUME));
        d3d->DepthOfField = (int)DepthOfField_Construct((DEPTH_OF_FIELD*)calloc(1, (uint)sizeof(DEPTH_OF_FIELD)));
        d3d->BlurFilter = (int)calloc(1, (uint)sizeof(BLURFILTER5));
        d3d->BlurFilter4 = (int)calloc(1, (uint)sizeof(BLURFILTER4));
        d3d->Lambert = (int)Lambert_Construct((LAMBERT*)calloc(1, (uint)sizeof(LAMBERT)));
        d3d->LambertSkin = (int)LambertSkin_Construct((LAMBERT_SKIN*)calloc(1, (uint)sizeof(LAMBERT_SKIN)));
        d3d->LambertSkinMembrane = (int)LambertSkinMembrane_Construct((LAMBERT_SKIN_MEMBRANE*)calloc(1, (uint)sizeof(LAMBERT_SKIN_MEMBRANE)));
        d3d->LambertSkinCaustic = (int)LambertSkinCaustic_Construct((LAMBERT_SKIN_CAUSTIC*)calloc(1, (uint)sizeof(LAMBERT_SKIN_CAUSTIC)));
        d3d->Shimmer = (int)Shimmer_Construct((SHIMMER*)calloc(1, (uint)sizeof(SHIMMER)));
        d3d->Caustic = (int)calloc(1, (uint)sizeof(CAUSTIC));
        d3d->FogShader = (int)FogShader_Construct((FOG_SHADER*)calloc(1, (uint)sizeof(FOG_SHADER)));
        d3d->Stealth = (int)Stealth_Construct((STEALTH*)calloc(1, (uint)sizeof(STEALTH)));
        d3d->WaveShader = (int)calloc(1, (uint)sizeof(WAVE_SHADER));
        d3d->UcSquare1 = CreateSquare(d3d);
        return 1;
    }

    /// <summary>
    /// The states every draw starts from; the draws set and reset the others around their parts.
    /// </summary>
    public static void RenderStateInitialize(MYUD3D* d3d)
    {
        SetZEnable((UD3D*)d3d, 1);
        SetZWriteEnable((UD3D*)d3d, 1);
        SetAlphaBlendEnable((UD3D*)d3d, 0);
        SetLighting((UD3D*)d3d, 0);
        SetShadeMode((UD3D*)d3d, 2);
        SetRenderStatePreset((UD3D*)d3d, 6);
    }

    // Reads the keyboard once a frame, before the scene looks at it.
    public static void GlobalRoutine()
    {
        UpdateKeyBuffers((UDINPUT*)input);
    }
}
