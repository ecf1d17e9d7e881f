/*
 * Collects small unsafe helpers that reach game objects through raw pointers and fixed byte
 * offsets: accessors that read a field or return the address of an embedded table, constructors
 * that set up embedded vectors, and delete helpers that clean up and free only on request. Pause
 * and resume calls cascade from a stage down through the enemy base to its enemy groups, so one
 * stage-level call reaches the nested objects. Per-frame updaters for the title and weapon-change
 * screens advance wrapping scroll offsets, star trails and fades stored inside those objects, and
 * Title_Draw orders render states around the title's draw calls. Pause, clear and continue screens
 * keep an integer state field that these helpers set and read.
 */
using System;

internal partial class Module
{
    // Methods
    public static unsafe void EnemyBase1_PauseSounds(ENEMYBASE1* enemyBase)
    {
        // Pauses the sounds of every enemy group inside the enemy base. Each cast adds a fixed byte
        // offset to reach its member. EnemyBase1_ResumeSounds resumes the same members.
        EnemyExplosion1_PauseSounds((ENEMY_EXPLOSION1*) (((IntPtr) enemyBase) + 12));
        EnemyExplosion2_PauseSounds((ENEMY_EXPLOSION2*) (((IntPtr) enemyBase) + 0x2250));
        EnemyExplosion3_PauseSounds((ENEMY_EXPLOSION3*) (((IntPtr) enemyBase) + 0x27d0));
        EnemyWave1_PauseSounds((ENEMY_WAVE1*) (((IntPtr) enemyBase) + 0xd0b8));
        Enemy3_PauseSounds((ENEMY3*) (((IntPtr) enemyBase) + 0xd5c4));
        Enemy7_PauseSounds((ENEMY7*) (((IntPtr) enemyBase) + 0xdb84));
        Enemy10_PauseSounds((ENEMY10*) (((IntPtr) enemyBase) + 0xef98));
        Boss1_PauseSounds((BOSS1*) (((IntPtr) enemyBase) + 0x10778));
        // PowUnit is handled last, although its offset 0xd108 lies between the wave and Enemy3
        // members; the resume side keeps the same order.
        PowUnit_PauseSounds((POWUNIT*) (((IntPtr) enemyBase) + 0xd108));
        return;
    }

    /// <summary>
    /// Mirrors EnemyBase1_PauseSounds with the matching resume calls, at the same offsets and in
    /// the same order.
    /// </summary>
    public static unsafe void EnemyBase1_ResumeSounds(ENEMYBASE1* enemyBase)
    {
        EnemyExplosion1_ResumeSounds((ENEMY_EXPLOSION1*) (((IntPtr) enemyBase) + 12));
        EnemyExplosion2_ResumeSounds((ENEMY_EXPLOSION2*) (((IntPtr) enemyBase) + 0x2250));
        EnemyExplosion3_ResumeSounds((ENEMY_EXPLOSION3*) (((IntPtr) enemyBase) + 0x27d0));
        EnemyWave1_ResumeSounds((ENEMY_WAVE1*) (((IntPtr) enemyBase) + 0xd0b8));
        Enemy3_ResumeSounds((ENEMY3*) (((IntPtr) enemyBase) + 0xd5c4));
        Enemy7_ResumeSounds((ENEMY7*) (((IntPtr) enemyBase) + 0xdb84));
        Enemy10_ResumeSounds((ENEMY10*) (((IntPtr) enemyBase) + 0xef98));
        Boss1_ResumeSounds((BOSS1*) (((IntPtr) enemyBase) + 0x10778));
        PowUnit_ResumeSounds((POWUNIT*) (((IntPtr) enemyBase) + 0xd108));
        return;
    }

    /// <summary>
    /// Fills the four floats in r, g, b, a order and returns the same pointer, so the call can be
    /// used inline as an argument. Nothing is checked or clamped, so an r of 1.5 is stored as
    /// given.
    /// </summary>
    public static unsafe D3DXCOLOR* ConstructColor(D3DXCOLOR* color, float r, float g, float b, float a)
    {
        (((float*) color)[0]) = r;
        (((float*) color)[1]) = g;
        (((float*) color)[2]) = b;
        (((float*) color)[3]) = a;
        return color;
    }

    /// <summary>
    /// Only reinterprets the pointer and makes no copy, so writes through the result change the
    /// color itself. Both types hold four floats in the same order.
    /// </summary>
    public static unsafe _D3DCOLORVALUE* ColorToColorValuePointer(D3DXCOLOR* color)
    {
        return (_D3DCOLORVALUE*) color;
    }

    public static unsafe void SetAmbient(MYUD3D* ud3d, float p_Ambient)
    {
        // Values outside 0 to 1 are dropped and the old ambient stays, so 1.5 or -0.1 has no
        // effect, while exactly 0 or 1 is accepted. A NaN fails both comparisons and is dropped
        // too.
        if ((p_Ambient >= 0f) && (p_Ambient <= 1f))
        {
            *((float*) (((IntPtr) ud3d) + 0x3f6c)) = p_Ambient;
        }
        return;
    }

    /// <summary>
    /// This getter and the three after it load a pointer stored in the device object at 160, 0xac,
    /// 0xb0 and 180. They compute no address, so each returns whatever pointer value its field
    /// holds.
    /// </summary>
    public static unsafe CROSSFILTER* GetCrossfilter(MYUD3D* ud3d)
    {
        CROSSFILTER* filterPtr;
        filterPtr = *((CROSSFILTER**) (((IntPtr) ud3d) + 160));
        return filterPtr;
    }

    public static unsafe DEPTH_OF_FIELD* GetDepthOfField(MYUD3D* ud3d)
    {
        DEPTH_OF_FIELD* fieldPtr;
        fieldPtr = *((DEPTH_OF_FIELD**) (((IntPtr) ud3d) + 0xac));
        return fieldPtr;
    }

    public static unsafe BLURFILTER5* GetBlurFilter5(MYUD3D* ud3d)
    {
        BLURFILTER5* filterPtr;
        filterPtr = *((BLURFILTER5**) (((IntPtr) ud3d) + 0xb0));
        return filterPtr;
    }

    public static unsafe BLURFILTER4* GetBlurFilter4(MYUD3D* ud3d)
    {
        BLURFILTER4* filterPtr;
        filterPtr = *((BLURFILTER4**) (((IntPtr) ud3d) + 180));
        return filterPtr;
    }

    /// <summary>
    /// Reads the float just after the ambient value that SetAmbient writes at 0x3f6c. No range is
    /// enforced on this read.
    /// </summary>
    public static unsafe float GetFloatAfterAmbient(MYUD3D* ud3d)
    {
        return *((float*) (((IntPtr) ud3d) + 0x3f70));
    }

    public static unsafe _WEPONS_RECT_TABLE* GetWeponsRectTable(E_WEPONS* wepons)
    {
        _WEPONS_RECT_TABLE* tablePtr;
        // Returns an address inside the weapons object and reads no memory, so the table lives
        // exactly as long as that object. The line table at 0x1c68 and the circle table at 0x1ee8
        // follow it.
        tablePtr = (_WEPONS_RECT_TABLE*) (((IntPtr) wepons) + 0x48);
        return tablePtr;
    }

    public static unsafe _WEPONS_LINE_TABLE* GetWeponsLineTable(E_WEPONS* wepons)
    {
        _WEPONS_LINE_TABLE* tablePtr;
        tablePtr = (_WEPONS_LINE_TABLE*) (((IntPtr) wepons) + 0x1c68);
        return tablePtr;
    }

    public static unsafe _WEPONS_CIRCLE_TABLE* GetWeponsCircleTable(E_WEPONS* wepons)
    {
        _WEPONS_CIRCLE_TABLE* tablePtr;
        tablePtr = (_WEPONS_CIRCLE_TABLE*) (((IntPtr) wepons) + 0x1ee8);
        return tablePtr;
    }

    public static unsafe _DELTA_RECT_TABLE* Delta_GetRectTable(DELTA* delta)
    {
        _DELTA_RECT_TABLE* tablePtr;
        // Offset 0x24 is 36, the same byte Delta_IsLost reads, so that state byte is the first
        // byte of this table.
        tablePtr = (_DELTA_RECT_TABLE*) (((IntPtr) delta) + 0x24);
        return tablePtr;
    }

    public static unsafe _POW_RECT_TABLE* PowUnit_GetRectTable(POWUNIT* powUnit)
    {
        _POW_RECT_TABLE* tablePtr;
        tablePtr = (_POW_RECT_TABLE*) (((IntPtr) powUnit) + 100);
        return tablePtr;
    }

    public static unsafe uint Boss1_GetValue(BOSS1* boss)
    {
        // The stored int is reinterpreted rather than range-checked, so -1 comes back as
        // 4294967295.
        return (uint) *((int*) (((IntPtr) boss) + 0x2060));
    }

    public static unsafe _ENEMY_RECT_TABLE* EnemyBase1_GetRectTable(ENEMYBASE1* enemyBase)
    {
        _ENEMY_RECT_TABLE* tablePtr;
        tablePtr = (_ENEMY_RECT_TABLE*) (((IntPtr) enemyBase) + 0x012800);
        return tablePtr;
    }

    /// <summary>
    /// The power unit sits at offset 0xd108 of the enemy base, the same offset that
    /// EnemyBase1_PauseSounds and EnemyBase1_ResumeSounds use.
    /// </summary>
    public static unsafe _POW_RECT_TABLE* EnemyBase1_GetPowRectTable(ENEMYBASE1* enemyBase)
    {
        _POW_RECT_TABLE* tablePtr;
        tablePtr = PowUnit_GetRectTable((POWUNIT*) (((IntPtr) enemyBase) + 0xd108));
        return tablePtr;
    }

    public static unsafe uint EnemyBase1_GetBossValue(ENEMYBASE1* enemyBase)
    {
        // Uses the same boss offset 0x10778 as the pause and resume cascade.
        return Boss1_GetValue((BOSS1*) (((IntPtr) enemyBase) + 0x10778));
    }

    public static unsafe _PLANE_RECT_TABLE* BackImage1_GetPlaneRectTable(BACKIMAGE1* backImage)
    {
        _PLANE_RECT_TABLE* tablePtr;
        // The plane is embedded 12 bytes into the background image and is handed to
        // Plane1_GetRectTable.
        tablePtr = Plane1_GetRectTable((PLANE1*) (((IntPtr) backImage) + 12));
        return tablePtr;
    }

    public static unsafe _WEPONS_RECT_TABLE* GetMyWeponsRectTable(MYWEPONS* myWepons)
    {
        _WEPONS_RECT_TABLE* tablePtr;
        // The MYWEPONS tables sit at offsets that differ from those in E_WEPONS (0x1d88, 0x3138
        // and 0x3638 against 0x48, 0x1c68 and 0x1ee8), so the two getter families are not
        // interchangeable.
        tablePtr = (_WEPONS_RECT_TABLE*) (((IntPtr) myWepons) + 0x1d88);
        return tablePtr;
    }

    public static unsafe _WEPONS_LINE_TABLE* GetMyWeponsLineTable(MYWEPONS* myWepons)
    {
        _WEPONS_LINE_TABLE* tablePtr;
        tablePtr = (_WEPONS_LINE_TABLE*) (((IntPtr) myWepons) + 0x3138);
        return tablePtr;
    }

    public static unsafe _WEPONS_CIRCLE_TABLE* GetMyWeponsCircleTable(MYWEPONS* myWepons)
    {
        _WEPONS_CIRCLE_TABLE* tablePtr;
        tablePtr = (_WEPONS_CIRCLE_TABLE*) (((IntPtr) myWepons) + 0x3638);
        return tablePtr;
    }

    public static unsafe float GetMyWeponsValue(MYWEPONS* myWepons)
    {
        return *((float*) (((IntPtr) myWepons) + 0x37ac));
    }

    public static unsafe int Pause_GetState(PAUSE* pause)
    {
        // Pause_CheckStart treats -1 here as not paused and writes 0 when a pause opens.
        return *((int*) (((IntPtr) pause) + 0x94));
    }

    public static unsafe int Clear_GetState(CLEAR* clear)
    {
        return *((int*) (((IntPtr) clear) + 0x20));
    }

    /// <summary>
    /// Writes state -1. Continue_GetState reads the same field, which Continue_CountDown sets to
    /// 100 when the countdown ends.
    /// </summary>
    public static unsafe void Continue_ResetState(CONTINUE* continueScreen)
    {
        *((int*) (((IntPtr) continueScreen) + 0x43c)) = -1;
        return;
    }

    public static unsafe int Continue_GetState(CONTINUE* continueScreen)
    {
        return *((int*) (((IntPtr) continueScreen) + 0x43c));
    }

    /// <summary>
    /// Runs cleanup, then frees the memory only when bit 0 of flags is set. In that case the
    /// returned pointer no longer refers to live memory. StageStartLogo_Delete, Warning_Delete,
    /// DeleteParticle5, UcFan1_Delete and CrtShader_Delete follow the same rule.
    /// </summary>
    public static unsafe void* DeleteWepons(E_WEPONS* wepons, uint flags)
    {
        DestroyWepons(wepons);
        if ((flags & 1) != 0)
        {
            delete(wepons);
        }
        return wepons;
    }

    public static unsafe void* StageStartLogo_Delete(STAGESTART_LOGO* logo, uint flags)
    {
        StageStartLogo_Destruct(logo);
        if ((flags & 1) != 0)
        {
            delete(logo);
        }
        return logo;
    }

    public static unsafe void* Warning_Delete(UCWARNING* warning, uint flags)
    {
        Warning_Destruct(warning);
        if ((flags & 1) != 0)
        {
            delete(warning);
        }
        return warning;
    }

    /// <summary>
    /// Pauses the stage's sounds. The two handle fields are passed on only when they are nonzero,
    /// so zero means there is no object.
    /// </summary>
    public static unsafe void Stage1_PauseSounds(STAGE1* stage)
    {
        // The enemy base is embedded at 0x708 and MYWEPONS at 0x14a0c, so these calls reach nested
        // members, not separate allocations.
        EnemyBase1_PauseSounds((ENEMYBASE1*) (((IntPtr) stage) + 0x708));
        MyWeponsPauseSounds((MYWEPONS*) (((IntPtr) stage) + 0x14a0c));
        if (((int*) (((IntPtr) stage) + 0x18834))[0] != 0)
        {
            Warning_PauseSound((UCWARNING*) (((int*) (((IntPtr) stage) + 0x18834))[0]));
        }
        if (((int*) (((IntPtr) stage) + 0x1882c))[0] != 0)
        {
            StopWepons((E_WEPONS*) (((int*) (((IntPtr) stage) + 0x1882c))[0]));
        }
        // The DELTA is cast from the stage pointer itself, so it sits at offset 0 of the stage.
        Delta_PauseSound((DELTA*) stage);
        ParamFrame_PauseSound((UCPARAMFRAME*) (((IntPtr) stage) + 0x149c8));
        return;
    }

    /// <summary>
    /// Resumes the stage's sounds, matching Stage1_PauseSounds call for call.
    /// </summary>
    public static unsafe void Stage1_ResumeSounds(STAGE1* stage)
    {
        EnemyBase1_ResumeSounds((ENEMYBASE1*) (((IntPtr) stage) + 0x708));
        MyWeponsResumeSounds((MYWEPONS*) (((IntPtr) stage) + 0x14a0c));
        if (((int*) (((IntPtr) stage) + 0x18834))[0] != 0)
        {
            Warning_ResumeSound((UCWARNING*) (((int*) (((IntPtr) stage) + 0x18834))[0]));
        }
        if (((int*) (((IntPtr) stage) + 0x1882c))[0] != 0)
        {
            ResumeWepons((E_WEPONS*) (((int*) (((IntPtr) stage) + 0x1882c))[0]));
        }
        Delta_ResumeSound((DELTA*) stage);
        ParamFrame_ResumeSound((UCPARAMFRAME*) (((IntPtr) stage) + 0x149c8));
        return;
    }

    public static unsafe void GlobalParam_SetHighScore(GLOBALPARAM* globalParam, uint p_HighScore)
    {
        *((int*) (((IntPtr) globalParam) + 12)) = (int) p_HighScore;
        return;
    }

    public static unsafe UTITLE._STARSPARAM* TitleStarsParam_Construct(UTITLE._STARSPARAM* star)
    {
        // Only the vector at the start of the star is constructed; the other fields keep whatever
        // the memory held.
        ConstructVector2((D3DXVECTOR2*) star);
        return star;
    }

    public static unsafe UTITLE._STARS1PARAM* TitleStars1Param_Construct(UTITLE._STARS1PARAM* star)
    {
        ConstructVector2((D3DXVECTOR2*) star);
        return star;
    }

    public static unsafe void* DeleteParticle5(PARTICLE_5* particle, uint flags)
    {
        // Cleanup goes through Particle5_Release instead of a destruct helper; the flag test
        // matches the other delete helpers.
        Particle5_Release(particle);
        if ((flags & 1) != 0)
        {
            delete(particle);
        }
        return particle;
    }

    /// <summary>
    /// Advances four wrapping scroll offsets at different speeds per call: 0x230 by 0.0001, 0x234
    /// by 0.0002, 0x23c by 0.0004 and 0x238 by 0.0006.
    /// </summary>
    public static unsafe void Title_Scroll(UTITLE* title)
    {
        *((float*) (((IntPtr) title) + 0x234)) = *((float*) (((IntPtr) title) + 0x234)) + 0.0002f;
        // Subtracting 1 instead of resetting to 0 keeps the overshoot: 0.9999 + 0.0006 = 1.0005
        // becomes 0.0005. At 0.0001 per call, the slowest offset needs 10000 calls per cycle.
        if (*((float*) (((IntPtr) title) + 0x234)) > 1f)
        {
            *((float*) (((IntPtr) title) + 0x234)) = *((float*) (((IntPtr) title) + 0x234)) - 1f;
        }
        *((float*) (((IntPtr) title) + 560)) = *((float*) (((IntPtr) title) + 560)) + 0.0001f;
        if (*((float*) (((IntPtr) title) + 560)) > 1f)
        {
            *((float*) (((IntPtr) title) + 560)) = *((float*) (((IntPtr) title) + 560)) - 1f;
        }
        *((float*) (((IntPtr) title) + 0x238)) = *((float*) (((IntPtr) title) + 0x238)) + 0.0006f;
        if (*((float*) (((IntPtr) title) + 0x238)) > 1f)
        {
            *((float*) (((IntPtr) title) + 0x238)) = *((float*) (((IntPtr) title) + 0x238)) - 1f;
        }
        *((float*) (((IntPtr) title) + 0x23c)) = *((float*) (((IntPtr) title) + 0x23c)) + 0.0004f;
        if (*((float*) (((IntPtr) title) + 0x23c)) > 1f)
        {
            *((float*) (((IntPtr) title) + 0x23c)) = *((float*) (((IntPtr) title) + 0x23c)) - 1f;
        }
        return;
    }

    public static unsafe void Title_UpdateParticles(UTITLE* title)
    {
        // The particle handle is optional, and zero skips the update.
        if (((int*) (((IntPtr) title) + 0x214))[0] != 0)
        {
            Particle5_Update((PARTICLE_5*) (((int*) (((IntPtr) title) + 0x214))[0]));
        }
        return;
    }

    public static unsafe void Title_Draw(UTITLE* title, MYUD3D* ud3d)
    {
        uint num;
        // State -1 skips the whole frame, including BeginScene and EndScene, so nothing is cleared
        // or drawn.
        if (*((int*) (((IntPtr) title) + 0x248)) == -1)
        {
            return;
        }
        // Flags 3 are always set, and 4 is added when HasShader reports 6.
        num = 3;
        if (HasShader(ud3d, 6) != 0)
        {
            num |= 4;
        }
        ClearViewport((UD3D*) ud3d, 0, 0, num, 0, 1f, 0);
        BeginScene((UD3D*) ud3d);
        SetRenderStatePreset((UD3D*) ud3d, 6);
        SetShadeMode((UD3D*) ud3d, 1);
        SetZEnable((UD3D*) ud3d, 0);
        SetLighting((UD3D*) ud3d, 0);
        SetAlphaBlendEnable((UD3D*) ud3d, 0);
        // The background square is drawn with blending and lighting off; both are turned back on
        // before TitleUpdate3 and TitleUpdate2.
        Title_DrawSquare(title, ud3d);
        SetAlphaBlendEnable((UD3D*) ud3d, 1);
        SetLighting((UD3D*) ud3d, 1);
        TitleUpdate3(title, ud3d);
        TitleUpdate2(title, ud3d);
        // The preset is applied again and blending is turned off again before TitleUpdate4 and
        // TitleUpdate5.
        SetRenderStatePreset((UD3D*) ud3d, 6);
        SetAlphaBlendEnable((UD3D*) ud3d, 0);
        TitleUpdate4(title, ud3d);
        TitleUpdate5(title, ud3d);
        // A second clear, with flags 2, runs inside the scene before the cursor is drawn with Z
        // enabled and Gouraud-free shade mode 2.
        ClearViewport((UD3D*) ud3d, 0, 0, 2, 0, 1f, 0);
        SetLighting((UD3D*) ud3d, 0);
        SetZEnable((UD3D*) ud3d, 1);
        SetAlphaBlendEnable((UD3D*) ud3d, 1);
        SetShadeMode((UD3D*) ud3d, 2);
        // The title pointer itself is passed as the cursor, so the CURSOR data sits at offset 0 of
        // UTITLE.
        CursorDraw((CURSOR*) title, ud3d);
        // Only state 4 adds the fade. It is drawn from the effect embedded at 0xb8, with the float
        // at 0x244 as its last argument.
        if (*((int*) (((IntPtr) title) + 0x248)) == 4)
        {
            FadeEffect_Begin((FADE_EFFECT*) (((IntPtr) title) + 0xb8), (UD3D*) ud3d);
            FadeEffect_Draw((FADE_EFFECT*) (((IntPtr) title) + 0xb8), (UD3D*) ud3d, 1, *((float*) (((IntPtr) title) + 0x244)));
        }
        EndScene((UD3D*) ud3d);
        return;
    }

    public static unsafe void Title_DrawSquare(UTITLE* title, MYUD3D* ud3d)
    {
        UcSquare1_SetTexture((UCSQUARE1*)(((int*) (((IntPtr) title) + 0x20c))[0]), (UD3D*) ud3d, 0);
        UcSquare1_Draw((UCSQUARE1*)(((int*) (((IntPtr) title) + 0x20c))[0]), (UD3D*) ud3d, 5);
        return;
    }

    public static unsafe int CreateLine(UD3D* ud3d, ID3DXLine** ppLine)
    {
        // Reads the device pointer stored at 0x40 of the wrapper and returns D3DXCreateLine's
        // HRESULT unchanged. On success the new line is written to ppLine, and the caller holds
        // its COM reference.
        return D3DXCreateLine(*((IDirect3DDevice9**) (((IntPtr) ud3d) + 0x40)), ppLine);
    }

    public static unsafe UCCHANGEWEPONS._SELECTLINE_PARAM* ChangeWeaponsSelectLineParam_Construct(UCCHANGEWEPONS._SELECTLINE_PARAM* selectLine)
    {
        // Only the vector 4 bytes into the parameter is constructed; the first 4 bytes are left as
        // they are.
        ConstructVector2((D3DXVECTOR2*) (((IntPtr) selectLine) + 4));
        return selectLine;
    }

    public static unsafe UCCHANGEWEPONS._MATH_EX_PARAM._CHILD_PARAM* ChangeWeaponsMathExChildParam_Construct(UCCHANGEWEPONS._MATH_EX_PARAM._CHILD_PARAM* child)
    {
        ConstructVector2((D3DXVECTOR2*) child);
        return child;
    }

    public static unsafe void* UcFan1_Delete(UCFAN1* fan, uint flags)
    {
        UcFan1_Destruct(fan);
        if ((flags & 1) != 0)
        {
            delete(fan);
        }
        return fan;
    }

    /// <summary>
    /// Passes one GlobalParam_AddWeapon code per weapon choice, depending on whether that choice's
    /// byte is zero or nonzero: 3 or 6, then 8 or 9, then 11 or 13.
    /// </summary>
    public static unsafe void ChangeWeapons_StoreChoices(UCCHANGEWEPONS* changeWepons, GLOBALPARAM* GlobalParam)
    {
        // These three choice bytes at 0x18c to 0x18e are the same ones ChangeWeapons_UpdateFades
        // uses to choose which highlight slot brightens.
        if (((byte*) (((IntPtr) changeWepons) + 0x18c))[0] == 0)
        {
            GlobalParam_AddWeapon(GlobalParam, 3);
        }
        else
        {
            GlobalParam_AddWeapon(GlobalParam, 6);
        }
        if (((byte*) (((IntPtr) changeWepons) + 0x18d))[0] == 0)
        {
            GlobalParam_AddWeapon(GlobalParam, 8);
        }
        else
        {
            GlobalParam_AddWeapon(GlobalParam, 9);
        }
        if (((byte*) (((IntPtr) changeWepons) + 0x18e))[0] == 0)
        {
            GlobalParam_AddWeapon(GlobalParam, 11);
            return;
        }
        GlobalParam_AddWeapon(GlobalParam, 13);
        return;
    }

    public static unsafe void ChangeWeapons_UpdateStars(UCCHANGEWEPONS* changeWepons)
    {
        int num;
        int trail;
        byte spawned;
        byte* star;
        float areaWidth;
        float areaHeight;
        // Each of the 60 stars is a 376-byte record starting at offset 624. It holds 30 trail
        // points of 12 bytes, then its x and y floats at 360 and 364, then an active byte at 372.
        for (num = 0; num < 60; num++)
        {
            star = ((byte*) changeWepons) + 624 + (num * 376);
            // An inactive star respawns with nine chances in ten per call, because rand() % 10 is
            // zero one time in ten, so stars reappear staggered.
            if ((star[372] == 0) && ((rand() % 10) != 0))
            {
                areaWidth = *((float*) (((byte*) changeWepons) + 0x5a90));
                areaHeight = *((float*) (((byte*) changeWepons) + 0x5a94));
                *((float*) (star + 360)) = (rand() % ((int) ((double) areaWidth))) - ((int) ((double) (areaWidth * 0.5f)));
                *((float*) (star + 364)) = (rand() % ((int) ((double) areaHeight))) - ((int) ((double) (areaHeight * 0.5f))) + (areaHeight * 0.25f);
                // Placement example: a width of 640 gives x from -320 to 319, and a height of 480
                // gives y from -120 to 359, because y is shifted up by a quarter of the height.
                // Clearing the first 360 bytes wipes all 30 trail points, so no old trail shows at
                // the new place.
                memset(star, 0, 360);
                star[372] = 1;
            }
        }
        for (num = 0; num < 60; num++)
        {
            star = ((byte*) changeWepons) + 624 + (num * 376);
            if (star[372] != 0)
            {
                *((float*) (star + 364)) = *((float*) (star + 364)) - 2.30f;
                // Stars fall 2.30 units per call and go inactive once they drop below minus half
                // the height minus 20; with a height of 480 that is y < -260.
                if (*((float*) (star + 364)) < (((-*((float*) (((byte*) changeWepons) + 0x5a94))) * 0.5f) - 20f))
                {
                    star[372] = 0;
                }
                else
                {
                    spawned = 0;
                    // The byte at +8 of each trail point is its life. A nonzero point fades by 5,
                    // so a point starting at 50 lives 10 calls. The first empty slot in this pass
                    // takes life 50 and the star's current position, so at most one point is added
                    // per call.
                    for (trail = 0; trail < 30; trail++)
                    {
                        if (star[(trail * 12) + 8] != 0)
                        {
                            star[(trail * 12) + 8] = (byte) (star[(trail * 12) + 8] - 5);
                        }
                        else if (spawned == 0)
                        {
                            spawned = 1;
                            star[(trail * 12) + 8] = 50;
                            // Copying 8 bytes moves both the x and the y float at 360 into the
                            // slot's first two floats.
                            memcpy(star + (trail * 12), (void*) Vector2ToFloatPointer((D3DXVECTOR2*) (star + 360)), 8);
                        }
                    }
                }
            }
        }
        *((float*) (((IntPtr) changeWepons) + 0x248)) = *((float*) (((IntPtr) changeWepons) + 0x248)) + 0.001f;
        // The offset at 0x248 scrolls up by 0.001 and the one at 0x24c scrolls down by 0.0008.
        // Each wraps by adding or subtracting 1, which keeps the excess.
        if (*((float*) (((IntPtr) changeWepons) + 0x248)) > 1f)
        {
            *((float*) (((IntPtr) changeWepons) + 0x248)) = *((float*) (((IntPtr) changeWepons) + 0x248)) - 1f;
        }
        *((float*) (((IntPtr) changeWepons) + 0x24c)) = *((float*) (((IntPtr) changeWepons) + 0x24c)) - 0.0008f;
        if (*((float*) (((IntPtr) changeWepons) + 0x24c)) < 0f)
        {
            *((float*) (((IntPtr) changeWepons) + 0x24c)) = *((float*) (((IntPtr) changeWepons) + 0x24c)) + 1f;
        }
        return;
    }

    public static unsafe void ChangeWeapons_UpdateFades(UCCHANGEWEPONS* changeWepons)
    {
        byte index;
        byte* selectFade;
        byte* item;
        int* alpha;
        byte* baseAddress = (byte*) changeWepons;
        // Mode 2 at 0x5aa4 fades out all four selection flashes. Any other mode animates the flash
        // and items of the selected index stored at 0x5a9c.
        if (*((int*) (baseAddress + 0x5aa4)) != 2)
        {
            selectFade = baseAddress + 592 + (*((ushort*) (baseAddress + 0x5a9c)) * 8);
            // A flash is an 8-byte record starting at 592: a float scale, then an alpha byte at
            // +4. Above 30 the alpha drops by 30 and the scale grows by 10 percent; from 255 it
            // reaches 15 after 8 calls and 0 on the ninth.
            if (selectFade[4] > 30)
            {
                selectFade[4] = (byte) (selectFade[4] - 30);
                *((float*) selectFade) = *((float*) selectFade) * 1.1f;
            }
            else
            {
                selectFade[4] = 0;
            }
            for (index = 0; index < 4; index++)
            {
                // Each of the four items is 12 bytes starting at 512: an alpha byte, then floats
                // at +4 and +8. Items whose alpha is 0 are skipped, so only an item with a nonzero
                // alpha can brighten.
                item = baseAddress + 512 + (index * 12);
                if (item[0] == 0)
                {
                    continue;
                }
                if (index == *((ushort*) (baseAddress + 0x5a9c)))
                {
                    // Steps of 17 fit 255 exactly, since 15 times 17 is 255, so an alpha that
                    // moves in multiples of 17 stops at 255. The float at +4 rises by 20 until it
                    // reaches 120.
                    if (item[0] < 255)
                    {
                        item[0] = (byte) (item[0] + 17);
                    }
                    if (*((float*) (item + 4)) < 120f)
                    {
                        *((float*) (item + 4)) = *((float*) (item + 4)) + 20f;
                    }
                    // The float at +8 rises by 1 per call, capped at 5.5 for item 3 and 9.8 for
                    // the others. Because the check runs before the add, values starting from 0
                    // stop at 6 and 10.
                    if (index == 3)
                    {
                        if (*((float*) (item + 8)) < 5.5f)
                        {
                            *((float*) (item + 8)) = *((float*) (item + 8)) + 1f;
                        }
                    }
                    else if (*((float*) (item + 8)) < 9.8f)
                    {
                        *((float*) (item + 8)) = *((float*) (item + 8)) + 1f;
                    }
                }
                else
                {
                    // Unselected items lose 17 alpha per call, while both floats ease toward 0 by
                    // 0.5 and are clamped there.
                    item[0] = (byte) (item[0] - 17);
                    if (*((float*) (item + 4)) > 0f)
                    {
                        *((float*) (item + 4)) = *((float*) (item + 4)) - 0.5f;
                        if (*((float*) (item + 4)) < 0f)
                        {
                            *((float*) (item + 4)) = 0f;
                        }
                    }
                    if (*((float*) (item + 8)) > 0f)
                    {
                        *((float*) (item + 8)) = *((float*) (item + 8)) - 0.5f;
                        if (*((float*) (item + 8)) < 0f)
                        {
                            *((float*) (item + 8)) = 0f;
                        }
                    }
                }
            }
        }
        else
        {
            for (index = 0; index < 4; index++)
            {
                selectFade = baseAddress + 592 + (index * 8);
                // In this mode a flash at 20 or more loses 15, and anything lower snaps to 0, so
                // the byte stays at or above zero.
                if (selectFade[4] >= 20)
                {
                    selectFade[4] = (byte) (selectFade[4] - 15);
                }
                else
                {
                    selectFade[4] = 0;
                }
            }
        }
        // Six int alphas starting at 560 decay by 17 and clamp at 0 on every call; the loop below
        // then raises one of them.
        for (index = 0; index < 6; index++)
        {
            alpha = (int*) (baseAddress + 560 + (index * 4));
            if (*alpha > 0)
            {
                *alpha = *alpha - 17;
                if (*alpha < 0)
                {
                    *alpha = 0;
                }
            }
        }
        for (index = 0; index < 4; index++)
        {
            if (index != *((ushort*) (baseAddress + 0x5a9c)))
            {
                continue;
            }
            // The selected index picks a pair of slots, and its choice byte picks within the pair:
            // index 0 uses slot 0 or 1, index 1 uses slot 2 or 3, and index 2 uses slot 4 or 5,
            // for a choice byte of 0 or 1. Index 3 has no slot.
            if (index == 0)
            {
                alpha = (int*) (baseAddress + 560 + (baseAddress[0x18c] * 4));
            }
            else if (index == 1)
            {
                alpha = (int*) (baseAddress + 560 + ((baseAddress[0x18d] + 2) * 4));
            }
            else if (index == 2)
            {
                alpha = (int*) (baseAddress + 560 + ((baseAddress[0x18e] + 4) * 4));
            }
            else
            {
                continue;
            }
            // Together with the decay above, the chosen slot gains a net 17 per call: 0 goes to
            // 34, then 51, then 68, and so on, clamped at 255.
            if (*alpha < 255)
            {
                *alpha = *alpha + 34;
                if (*alpha > 255)
                {
                    *alpha = 255;
                }
            }
        }
        return;
    }

    public static unsafe int Pause_CheckStart(PAUSE* pause, MYUDINPUT* udinput)
    {
        // Only the unpaused state -1 can start a pause; any other state returns 0 without reading
        // input.
        if (((int*) (((IntPtr) pause) + 0x94))[0] == -1)
        {
            // Either of two inputs opens the pause; their codes are passed to IsKeyDown as they
            // are.
            if ((IsKeyDown((UDINPUT*) udinput, 0x19, 0) > 0) || (IsKeyDown((UDINPUT*) udinput, 0x10b, 0) > 0))
            {
                // UpdateKeyBuffers is called before the state changes, on the same press that
                // opened the pause.
                UpdateKeyBuffers((UDINPUT*) udinput);
                (((int*) (((IntPtr) pause) + 0x94))[0]) = 0;
                (((sbyte*) (((IntPtr) pause) + 0x98))[0]) = -1;
                (((float*) (((IntPtr) pause) + 0x9c))[0]) = 0f;
                (((float*) (((IntPtr) pause) + 160))[0]) = 0f;
                // Returns 1 only on the call that opens the pause.
                return 1;
            }
        }
        return 0;
    }

    public static unsafe _DELTA_RECT_TABLE* DeltaRectTable_Construct(_DELTA_RECT_TABLE* table)
    {
        // Vectors at +4 and +0x10 are constructed. The first 4 bytes, which include the byte
        // Delta_IsLost tests, are not written.
        ConstructVector3((D3DXVECTOR3*) (((IntPtr) table) + 4));
        ConstructVector3((D3DXVECTOR3*) (((IntPtr) table) + 0x10));
        return table;
    }

    public static unsafe DELTA._POWUPEX* DeltaPowUpEx_Construct(DELTA._POWUPEX* powUp)
    {
        ConstructVector3((D3DXVECTOR3*) powUp);
        return powUp;
    }

    public static unsafe int Delta_IsLost(DELTA* delta)
    {
        // Only the value 2 counts as lost; any other byte gives 0.
        if (((byte*) (((IntPtr) delta) + 36))[0] == 2)
        {
            return 1;
        }
        return 0;
    }

    public static unsafe void Delta_ClearXSpeed(DELTA* delta)
    {
        *((float*) (((IntPtr) delta) + 88)) = 0f;
        return;
    }

    public static unsafe float Delta_GetXSpeed(DELTA* delta)
    {
        // Reads the same float that Delta_ClearXSpeed sets to zero.
        return *((float*) (((IntPtr) delta) + 88));
    }

    public static unsafe void Delta_PauseSound(DELTA* delta)
    {
        // The sound buffer handle at 0x700 is the same one Delta_ResumeSound checks and plays.
        PauseSoundBuffer(*((int*) (((IntPtr) delta) + 0x700)));
        return;
    }

    /// <summary>
    /// The handle is passed to PlaySoundBuffer only when GetSoundBufferStatus returns nonzero.
    /// </summary>
    public static unsafe void Delta_ResumeSound(DELTA* delta)
    {
        if (GetSoundBufferStatus((USOUNDBUFFER*)*((int*) (((IntPtr) delta) + 0x700))) == 0)
        {
            return;
        }
        PlaySoundBuffer(*((int*) (((IntPtr) delta) + 0x700)), 0, 0);
        return;
    }

    public static unsafe void UDShow_GetNowPath(UDSHOW* show, sbyte* p_tstrNowPath)
    {
        // Exactly 260 bytes are copied whatever the string length, so the destination must hold at
        // least 260 bytes.
        memcpy(p_tstrNowPath, (void*) (((IntPtr) show) + 36), 260);
        return;
    }

    public static unsafe CONTINUE* Continue_Construct(CONTINUE* continueScreen)
    {
        int num;
        // Embedded parts are constructed first, then counters, handles and flags are zeroed,
        // including the sound handle at 24 that Continue_CountDown plays. The state at 0x43c is
        // not written here; Continue_ResetState sets it to -1.
        ContinueExplosion_Construct((CONTINUE._EXPLOSION*) (((IntPtr) continueScreen) + 28));
        ConstructVector4((D3DXVECTOR4*) (((IntPtr) continueScreen) + 0x448));
        ((int*) (((IntPtr) continueScreen) + 0x31c))[0] = 0;
        ((int*) (((IntPtr) continueScreen) + 800))[0] = 0;
        ((int*) (((IntPtr) continueScreen) + 0x324))[0] = 0;
        ((int*) (((IntPtr) continueScreen) + 0x314))[0] = 0;
        ((int*) (((IntPtr) continueScreen) + 0x440))[0] = 0;
        ((int*) (((IntPtr) continueScreen) + 0x444))[0] = 0;
        *((int*) (((IntPtr) continueScreen) + 4)) = 0;
        *((int*) (((IntPtr) continueScreen) + 8)) = 0;
        *((int*) (((IntPtr) continueScreen) + 0x18)) = 0;
        *((int*) (((IntPtr) continueScreen) + 12)) = 0;
        // Zeroes the two ints at 0x10 and 0x14.
        for (num = 0; num < 2; num++)
        {
            (((int*) (((IntPtr) continueScreen) + (0x10 + (num * 4))))[0]) = 0;
        }
        *((int*) continueScreen) = 0;
        *((int*) (((IntPtr) continueScreen) + 0x318)) = 0;
        return continueScreen;
    }

    public static unsafe CONTINUE._EX_PARTICLE* ContinueExParticle_Construct(CONTINUE._EX_PARTICLE* particle)
    {
        // Constructs the two vectors at offsets 0 and 8; other fields are left as they were.
        ConstructVector2((D3DXVECTOR2*) particle);
        ConstructVector2((D3DXVECTOR2*) (((IntPtr) particle) + 8));
        return particle;
    }

    public static unsafe void* CrtShader_Delete(CRTSHADER* shader, uint flags)
    {
        CrtShader_Destruct(shader);
        if ((flags & 1) != 0)
        {
            delete(shader);
        }
        return shader;
    }

    public static unsafe void Continue_CountDown(CONTINUE* continueScreen)
    {
        // The counter byte at 0x329 is decremented only while nonzero, so it stops at 0 and does
        // not wrap.
        if (((byte*) (((IntPtr) continueScreen) + 0x329))[0] != 0)
        {
            (((byte*) (((IntPtr) continueScreen) + 0x329))[0]) = (byte) ((((byte*) (((IntPtr) continueScreen) + 0x329))[0]) - 1);
        }
        // When the count reaches 0, the state becomes 100 and no tick sound plays; a counter
        // already at 0 sets 100 again on each call. Example: a counter of 1 becomes 0 on this call
        // and ends the countdown at once.
        if (((byte*) (((IntPtr) continueScreen) + 0x329))[0] == 0)
        {
            *((int*) (((IntPtr) continueScreen) + 0x43c)) = 100;
            return;
        }
        // For a nonzero count the tick plays and its position is set to 0. Then 29 goes into
        // 0x328, the byte at 0x334 drops by 40 with byte wraparound, the floats are set to 1 and
        // 0.30, and the flag at 0x335 is raised.
        PlaySoundBuffer((((int*) (((IntPtr) continueScreen) + 24))[0]), 0, 0);
        SetSoundBufferPosition((((int*) (((IntPtr) continueScreen) + 24))[0]), 0);
        (((sbyte*) (((IntPtr) continueScreen) + 0x328))[0]) = 0x1d;
        (((byte*) (((IntPtr) continueScreen) + 0x334))[0]) = (byte) ((((byte*) (((IntPtr) continueScreen) + 0x334))[0]) - 40);
        (((float*) (((IntPtr) continueScreen) + 0x330))[0]) = 1f;
        (((float*) (((IntPtr) continueScreen) + 0x32c))[0]) = 0.30f;
        (((sbyte*) (((IntPtr) continueScreen) + 0x335))[0]) = 1;
        return;
    }

    public static unsafe int Cursor_IsInRect(CURSOR* cursor, _D3DRECTF* p_rect, int p_moveFlg)
    {
        // With p_moveFlg 1, a hit also needs the cursor to have moved: the position at 0x90 and
        // 0x94 must differ from the one at 0x84 and 0x88. Any other flag value tests the position
        // alone.
        if (p_moveFlg == 1)
        {
            if (((((float*) (((IntPtr) cursor) + 0x84))[0]) != (((float*) (((IntPtr) cursor) + 0x90))[0]))
                || ((((float*) (((IntPtr) cursor) + 0x88))[0]) != (((float*) (((IntPtr) cursor) + 0x94))[0])))
            {
                // The rect holds left at 0, top at 4, right at 8 and bottom at 12, with top at
                // least bottom, so y grows upward, and every edge counts as inside. Example: the
                // rect (0, 100, 50, 0) with x 50 and y 0 returns 1, while x 50.1 returns 0.
                if (((((float*) p_rect)[0]) <= (((float*) (((IntPtr) cursor) + 0x90))[0]))
                    && ((((float*) (((IntPtr) p_rect) + 8))[0]) >= (((float*) (((IntPtr) cursor) + 0x90))[0]))
                    && ((((float*) (((IntPtr) p_rect) + 4))[0]) >= (((float*) (((IntPtr) cursor) + 0x94))[0]))
                    && ((((float*) (((IntPtr) p_rect) + 12))[0]) <= (((float*) (((IntPtr) cursor) + 0x94))[0])))
                {
                    return 1;
                }
            }
        }
        else if (((((float*) p_rect)[0]) <= (((float*) (((IntPtr) cursor) + 0x90))[0]))
            && ((((float*) (((IntPtr) p_rect) + 8))[0]) >= (((float*) (((IntPtr) cursor) + 0x90))[0]))
            && ((((float*) (((IntPtr) p_rect) + 4))[0]) >= (((float*) (((IntPtr) cursor) + 0x94))[0]))
            && ((((float*) (((IntPtr) p_rect) + 12))[0]) <= (((float*) (((IntPtr) cursor) + 0x94))[0])))
        {
            return 1;
        }
        return 0;
    }
}
