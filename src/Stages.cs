// The scenes the program runs, in the order the code implies: the team logo, the title, the weapon
// choice, the stages, and then continue, game over or clear as GLOBALPARAM says; and their draws.
// The stages keep their background and pause objects beside the STAGE1/STAGE2 blocks, which have
// no room for them.
internal unsafe partial class Module
{
    /// <summary>
    /// Index of the running scene, as the switch in SceneUpdate reads it: 0 team logo, 1 title, 2
    /// weapon choice, 3 stage, 4 continue, 5 game over, 6 clear. It starts at 0 because static ints
    /// start at zero, so the team logo runs first.
    /// </summary>
    internal static int scene;
    /// <summary>
    /// Each scene object is null until its scene's first frame allocates it zeroed with calloc.
    /// SceneRelease deletes and nulls all of them on every scene change. The stage backgrounds and
    /// the pause below are built by Stage1Run, Stage2Run and PauseKey instead.
    /// </summary>
    internal static UCTEAMLOGO* teamLogo;
    internal static UTITLE* title;
    internal static UCCHANGEWEPONS* changeWepons;
    internal static STAGE1* stage1;
    internal static STAGE2* stage2;
    internal static BACKIMAGE1* backImage1;
    internal static BACKIMAGE2* backImage2;
    internal static PAUSE* pause;
    internal static CONTINUE* continueScreen;
    internal static GAMEOVER* gameOver;
    internal static CLEAR* clear;
    // The sound buffers the built objects keep as handles, each a blank buffer of the sound
    // device. They go with the scene.
    internal static USOUNDBUFFER* sounds;
    /// <summary>
    /// Count of pool entries in use, and so the index CreateSounds fills next. SceneRelease counts
    /// it back to 0, releasing each buffer, so the next scene reuses the pool from its first entry.
    /// </summary>
    internal static int soundCount;

    /// <summary>
    /// One frame of the current scene, then Present. A scene that reports its end is released,
    /// and the next one is built on the following frame.
    /// </summary>
    public static void SceneUpdate(MYUD3D* d3d)
    {
        // The scene stays the same unless a case sets next. The release and the swap happen once,
        // after the switch, so a scene's objects are not freed while its own Run call is still on
        // the stack.
        int next = scene;
        int end;
        switch (scene)
        {
            case 0:
                // Lazy build: the first frame after a scene change finds the pointer null, which
                // is why a new scene starts one frame after the old one ended.
                if (teamLogo == null)
                    teamLogo = (UCTEAMLOGO*)calloc(1, (uint)sizeof(UCTEAMLOGO));
                // The simple scenes share one pattern: clear, begin, draw, end, then test key 44,
                // which in every scene here is the key that moves on.
                ClearViewport((UD3D*)d3d, 0, 0, 3, 0, 1f, 0);
                BeginScene((UD3D*)d3d);
                TeamLogoDraw(teamLogo, d3d);
                EndScene((UD3D*)d3d);
                if (IsKeyDown((UDINPUT*)input, 44, 0) > 0)
                    next = 1;
                break;
            case 1:
                if (title == null)
                    title = (UTITLE*)calloc(1, (uint)sizeof(UTITLE));
                // TitleRun returns nonzero only on the frame key 44 is down, so the title runs
                // until then.
                if (TitleRun(title, window, d3d, input, sound, show, globalParam) != 0)
                    next = 2;
                break;
            case 2:
                if (changeWepons == null)
                    changeWepons = (UCCHANGEWEPONS*)calloc(1, (uint)sizeof(UCCHANGEWEPONS));
                if (ChangeWeaponsRun(changeWepons, d3d, input, sound, show, globalParam) != 0)
                    next = 3;
                break;
            // Stage result mapping: 0 keeps the stage running; end = -1 goes to clear (6); end = 1
            // goes to continue (4) when GlobalParam_GetCredit returns, say, 2, and to game over
            // (5) when it returns 0.
            case 3:
                // Stage number 2 picks STAGE2; any other value runs STAGE1.
                if (GlobalParam_GetStage(globalParam) == 2)
                {
                    if (stage2 == null)
                        stage2 = (STAGE2*)calloc(1, (uint)sizeof(STAGE2));
                    end = Stage2Run(stage2, d3d, input, sound, show, globalParam);
                }
                else
                {
                    if (stage1 == null)
                        stage1 = (STAGE1*)calloc(1, (uint)sizeof(STAGE1));
                    end = Stage1Run(stage1, d3d, input, sound, show, globalParam);
                }
                // -1 is the boss result (cleared); a lost stage continues while credits remain.
                if (end != 0)
                    next = end < 0 ? 6 : GlobalParam_GetCredit(globalParam) > 0 ? 4 : 5;
                break;
            case 4:
                if (continueScreen == null)
                {
                    // Built once on entry: constructed, state reset, one sound handle written at
                    // offset 24, and the byte at 0x329 set to 10. The frame counter at 0x328 is
                    // still zero from calloc, so the first frame calls Continue_CountDown right
                    // away.
                    continueScreen = Continue_Construct((CONTINUE*)calloc(1, (uint)sizeof(CONTINUE)));
                    Continue_ResetState(continueScreen);
                    CreateSounds(continueScreen, 24, 1);
                    *((byte*)continueScreen + 0x329) = 10;
                }
                // Continue_CountDown is one tick of the countdown; it reloads the byte at 0x328
                // with the frames until the next one.
                if (*((byte*)continueScreen + 0x328) > 0)
                    (*((byte*)continueScreen + 0x328))--;
                else
                    Continue_CountDown(continueScreen);
                ClearViewport((UD3D*)d3d, 0, 0, 3, 0, 1f, 0);
                BeginScene((UD3D*)d3d);
                ContinueDraw(continueScreen, d3d, globalParam);
                EndScene((UD3D*)d3d);
                // The key is tested before the state, so a press on the frame the state reaches
                // 100 still continues rather than ending the game.
                if (IsKeyDown((UDINPUT*)input, 44, 0) > 0)
                {
                    // Taking the continue spends one credit and returns to scene 3. Because
                    // SceneRelease frees the stage objects when scene 3 is left, the stage is
                    // rebuilt from scratch rather than resumed.
                    GlobalParam_DecrementCredit(globalParam);
                    next = 3;
                }
                else if (Continue_GetState(continueScreen) == 100)
                    next = 5;
                break;
            case 5:
                if (gameOver == null)
                    gameOver = (GAMEOVER*)calloc(1, (uint)sizeof(GAMEOVER));
                ClearViewport((UD3D*)d3d, 0, 0, 3, 0, 1f, 0);
                BeginScene((UD3D*)d3d);
                GameOverDraw(gameOver, d3d);
                EndScene((UD3D*)d3d);
                // From game over, key 44 goes back to the title, where TitleRun resets GLOBALPARAM
                // on its own key press.
                if (IsKeyDown((UDINPUT*)input, 44, 0) > 0)
                    next = 1;
                break;
            case 6:
                if (clear == null)
                    clear = Clear_Construct((CLEAR*)calloc(1, (uint)sizeof(CLEAR)));
                ClearViewport((UD3D*)d3d, 0, 0, 3, 0, 1f, 0);
                BeginScene((UD3D*)d3d);
                ClearDraw(clear, d3d, globalParam);
                EndScene((UD3D*)d3d);
                if (IsKeyDown((UDINPUT*)input, 44, 0) > 0)
                {
                    // The clear screen advances GLOBALPARAM's stage and returns to scene 3, where
                    // GlobalParam_GetStage then selects which stage object to build.
                    GlobalParam_NextStage(globalParam);
                    next = 3;
                }
                break;
        }
        // On a change the old scene is released on the same frame, after its last draw, and a
        // scene reached again (scene 3 from continue or clear) gets fresh objects.
        if (next != scene)
        {
            // The Present after this block still runs on a transition frame, showing what the old
            // scene drew last.
            SceneRelease();
            scene = next;
        }
        (*(IDirect3DDevice9**)((byte*)d3d + 64))->Present(null, null, null, null);
    }

    // Releases whatever scene objects exist, each with its own destructor.
    internal static void SceneRelease()
    {
        // Each destructor gets 1 as its second argument, the same way the weapon code deletes its
        // own parts.
        if (teamLogo != null)
            TeamLogo_Delete(teamLogo, 1);
        if (title != null)
            Title_Delete(title, 1);
        if (changeWepons != null)
            ChangeWeapons_Delete(changeWepons, 1);
        if (stage1 != null)
        {
            // The stage's MYWEPONS sits 68 bytes into its parameter frame (0x149c8 + 68 = 0x14a0c
            // in STAGE1, 118000 + 68 = 118068 in STAGE2). The heap parts MyWepons made are freed
            // first, while the stage block that holds their pointers still exists.
            MyWeponsRelease((MYWEPONS*)((byte*)stage1 + 0x14a0c));
            Stage1_Delete(stage1, 1);
        }
        if (stage2 != null)
        {
            MyWeponsRelease((MYWEPONS*)((byte*)stage2 + 118068));
            Stage2_Delete(stage2, 1);
        }
        if (backImage1 != null)
        {
            // BACKIMAGE1 holds the sea at 0 and the sky at 8, matching where Stage1Run constructs
            // them; both are destructed before the block itself is deleted.
            Sea_Destruct((SEA*)backImage1);
            Sky1_Destruct((SKY1*)((byte*)backImage1 + 8));
            delete(backImage1);
        }
        if (backImage2 != null)
        {
            // BACKIMAGE2's sea sits at 224, after the plane at 0.
            Sea2_Destruct((SEA2*)((byte*)backImage2 + 224));
            delete(backImage2);
        }
        delete(pause);
        delete(continueScreen);
        if (gameOver != null)
            GameOver_Delete(gameOver, 1);
        delete(clear);
        // Nulling every pointer is what makes the next SceneUpdate frame, and PauseKey, build
        // their objects again.
        teamLogo = null;
        title = null;
        changeWepons = null;
        stage1 = null;
        stage2 = null;
        backImage1 = null;
        backImage2 = null;
        pause = null;
        continueScreen = null;
        gameOver = null;
        clear = null;
        // Buffers are released from the last created back to the first; soundCount ends at 0, and
        // the pool block itself is kept for reuse.
        for (; soundCount > 0; soundCount--)
            (*(IDirectSoundBuffer8**)(sounds + soundCount - 1))->Release();
    }

    // Blank sound buffers for the count handles that follow one another from the offset of an object.
    static void CreateSounds(void* self, int offset, int count)
    {
        // The pool holds 128 buffers and is allocated on first use; SceneRelease empties it but
        // does not free it.
        if (sounds == null)
            sounds = (USOUNDBUFFER*)calloc(128, (uint)sizeof(USOUNDBUFFER));
        // Handles go into consecutive 4-byte slots: CreateSounds(obj, 3016, 2) takes pool entries
        // n and n + 1 and writes their addresses at obj + 3016 and obj + 3020. A handle is a pool
        // entry's address, so it points at the IDirectSoundBuffer8* that its CreateSoundBuffer
        // call filled.
        for (int i = 0; i < count; i++)
        {
            USOUNDBUFFER* buffer = sounds + soundCount++;
            (*(IDirectSound8**)sound)->CreateSoundBuffer(null, (IDirectSoundBuffer8**)buffer, null);
            *(int*)((byte*)self + offset + i * 4) = (int)buffer;
        }
    }

    // A square with its vertex buffer: a strip of four vertices of 24 bytes (XYZ, diffuse, one
    // texture), as the scrolls and draws use it.
    static int CreateSquare(MYUD3D* d3d)
    {
        // The square keeps its vertex format at offset 0 and its vertex buffer at offset 4. The 96
        // bytes are four vertices of 24 bytes, and the same 322 is passed as the buffer's format.
        // The address is returned as an int, for callers to store in 4-byte fields.
        UCSQUARE1* square = UcSquare1_Construct((UCSQUARE1*)calloc(1, (uint)sizeof(UCSQUARE1)));
        *(uint*)square = 322;
        (*(IDirect3DDevice9**)((byte*)d3d + 64))->CreateVertexBuffer(96, 0, 322, 0, (IDirect3DVertexBuffer9**)((byte*)square + 4), null);
        return (int)square;
    }

    public static int TitleRun(UTITLE* self, HWND__* window, MYUD3D* d3d, MYUDINPUT* input, UDSOUND* sound, UDSHOW* show, GLOBALPARAM* globalParam)
    {
        // The square slot at 0x20c doubles as the built flag: it is zero from calloc on the first
        // frame, so the square and the fade at 0xb8 are created once per title object.
        if (*(int*)((byte*)self + 0x20c) == 0)
        {
            *(int*)((byte*)self + 0x20c) = CreateSquare(d3d);
            FadeEffect_Construct((FADE_EFFECT*)((byte*)self + 0xb8));
        }
        Title_Scroll(self);
        Title_UpdateParticles(self);
        Title_Draw(self, d3d);
        // Leaving the title resets GLOBALPARAM, so each new game starts from the reset values, and
        // the weapon choice writes over that state.
        if (IsKeyDown((UDINPUT*)input, 44, 0) > 0)
        {
            GlobalParam_Reset(globalParam);
            return 1;
        }
        return 0;
    }

    public static int ChangeWeaponsRun(UCCHANGEWEPONS* self, MYUD3D* d3d, MYUDINPUT* input, UDSOUND* sound, UDSHOW* show, GLOBALPARAM* globalParam)
    {
        // The stars fall over the whole screen.
        *(float*)((byte*)self + 0x5a90) = GetScreenWidth((UD3D*)d3d);
        *(float*)((byte*)self + 0x5a94) = GetScreenHeight((UD3D*)d3d);
        // UP and DOWN move the highlighted row, LEFT and RIGHT pick the option of the three weapon
        // rows; the fourth row holds no choice.
        ushort* row = (ushort*)((byte*)self + 0x5a9c);
        // UP and DOWN are tested in turn and the row stays within 0..3: at row 0 UP does nothing,
        // and at row 3 DOWN does nothing.
        if (IsKeyDown((UDINPUT*)input, 0xc8, 0) > 0 && *row > 0)
            (*row)--;
        if (IsKeyDown((UDINPUT*)input, 0xd0, 0) > 0 && *row < 3)
            (*row)++;
        // The choice bytes are at 0x18c, 0x18d and 0x18e for rows 0, 1 and 2. On row 1, RIGHT sets
        // 0x18d to 1 and LEFT sets it back to 0; on row 3 both keys are ignored.
        if (IsKeyDown((UDINPUT*)input, 0xcb, 0) > 0 && *row < 3)
            *((byte*)self + 0x18c + *row) = 0;
        if (IsKeyDown((UDINPUT*)input, 0xcd, 0) > 0 && *row < 3)
            *((byte*)self + 0x18c + *row) = 1;
        ChangeWeapons_UpdateStars(self);
        ChangeWeapons_UpdateFades(self);
        ClearViewport((UD3D*)d3d, 0, 0, 3, 0, 1f, 0);
        BeginScene((UD3D*)d3d);
        EndScene((UD3D*)d3d);
        // The choices reach GLOBALPARAM only when the player moves on, through
        // ChangeWeapons_StoreChoices; MyWepons later reads the weapon bits from its first word.
        if (IsKeyDown((UDINPUT*)input, 44, 0) > 0)
        {
            ChangeWeapons_StoreChoices(self, globalParam);
            return 1;
        }
        return 0;
    }

    // The enemy weapon holder with its 18 weapons and the screen size its weapons leave by.
    static E_WEPONS* EnemyWepons(MYUD3D* d3d)
    {
        // The holder starts with 18 int slots, each holding the address of one weapon object.
        // Every weapon object is allocated zeroed.
        E_WEPONS* wepons = (E_WEPONS*)calloc(1, (uint)sizeof(E_WEPONS));
        int* slot = (int*)wepons;
        slot[0] = (int)calloc(1, (uint)sizeof(E_NORMSHOT));
        NormShot_Initialize((E_NORMSHOT*)slot[0]);
        slot[1] = (int)calloc(1, (uint)sizeof(E_NORMSHOT2));
        NormShot2_Initialize((E_NORMSHOT2*)slot[1]);
        slot[2] = (int)calloc(1, (uint)sizeof(E_MISSILE1));
        *(int*)(slot[2] + 2012) = (int)calloc(50, 32);
        for (int i = 0; i < 50; i++)
            PolyLine_Construct((POLY_LINE*)(*(int*)(slot[2] + 2012) + i * 32));
        Missile1_Initialize((E_MISSILE1*)slot[2]);
        // Only some weapons get a Construct call before their Initialize; slots 9, 10, 15, 16 and
        // 17 get neither and are filled only by the handles and squares set below.
        slot[3] = (int)Laser1_Construct((E_LASER1*)calloc(1, (uint)sizeof(E_LASER1)));
        Laser1_Initialize((E_LASER1*)slot[3]);
        slot[4] = (int)calloc(1, (uint)sizeof(E_LASER2));
        Laser2_Initialize((E_LASER2*)slot[4]);
        slot[5] = (int)Laser3_Construct((E_LASER3*)calloc(1, (uint)sizeof(E_LASER3)));
        Laser3_Initialize((E_LASER3*)slot[5]);
        slot[6] = (int)calloc(1, (uint)sizeof(E_LASER4));
        Laser4_Initialize((E_LASER4*)slot[6]);
        slot[7] = (int)calloc(1, (uint)sizeof(E_LASER5));
        Laser5_Initialize((E_LASER5*)slot[7]);
        slot[8] = (int)Horming1_Construct((E_HORMING1*)calloc(1, (uint)sizeof(E_HORMING1)));
        Horming1_Initialize((E_HORMING1*)slot[8]);
        slot[9] = (int)calloc(1, (uint)sizeof(E_HORMING2));
        slot[10] = (int)calloc(1, (uint)sizeof(E_HORMING3));
        slot[11] = (int)calloc(1, (uint)sizeof(E_NORMSHOT3));
        NormShot3_Initialize((E_NORMSHOT3*)slot[11]);
        slot[12] = (int)calloc(1, (uint)sizeof(E_NORMSHOT4));
        NormShot4_Initialize((E_NORMSHOT4*)slot[12]);
        slot[13] = (int)calloc(1, (uint)sizeof(E_NORMSHOT5));
        NormShot5_Initialize((E_NORMSHOT5*)slot[13]);
        slot[14] = (int)calloc(1, (uint)sizeof(E_NORMSHOT6));
        NormShot6_Initialize((E_NORMSHOT6*)slot[14]);
        slot[15] = (int)calloc(1, (uint)sizeof(E_LIGHTNING1));
        slot[16] = (int)calloc(1, (uint)sizeof(E_EXPLOSIONSHOT1));
        slot[17] = (int)calloc(1, (uint)sizeof(E_NORMSHOT7));
        // The sounds the weapons play, and StopWepons and ResumeWepons pause and resume.
        CreateSounds((void*)slot[1], 348, 1);
        CreateSounds((void*)slot[2], 3016, 2);
        // Laser 1 takes four handles, at 304, 308, 312 and 316; slot 14 below takes three, from
        // 12048 to 12056.
        CreateSounds((void*)slot[3], 304, 4);
        CreateSounds((void*)slot[4], 440, 1);
        CreateSounds((void*)slot[5], 52, 1);
        CreateSounds((void*)slot[6], 1048, 1);
        CreateSounds((void*)slot[7], 772, 1);
        CreateSounds((void*)slot[10], 3236, 1);
        CreateSounds((void*)slot[11], 2004, 1);
        CreateSounds((void*)slot[13], 500, 1);
        CreateSounds((void*)slot[14], 12048, 3);
        CreateSounds((void*)slot[15], 2944, 1);
        CreateSounds((void*)slot[16], 264, 1);
        CreateSounds((void*)slot[17], 212, 1);
        // The square each weapon's destructor releases and its draw shows: at 0 (the explosion
        // shot's at 240), and lasers 1 and 3 draw a second one at 4.
        for (int i = 0; i < 18; i++)
            *(int*)(slot[i] + (i == 16 ? 240 : 0)) = CreateSquare(d3d);
        *(int*)(slot[3] + 4) = CreateSquare(d3d);
        *(int*)(slot[5] + 4) = CreateSquare(d3d);
        // The screen size at 9032 is the vector StageMove passes to NormalShotMove and Mk82Move.
        ConstructVector3((D3DXVECTOR3*)((byte*)wepons + 9032), GetScreenWidth((UD3D*)d3d), GetScreenHeight((UD3D*)d3d), 0f);
        return wepons;
    }

    // The player's weapons: the embedded ones, the three chosen in the weapon choice
    // (GlobalParam_AddWeapon's code n is bit n - 1 of the word at 0, as GET_WEAPON_TYPE reads it)
    // and the hit effects.
    static void MyWepons(MYWEPONS* self, MYUD3D* d3d, GLOBALPARAM* globalParam)
    {
        // The chosen weapons' bit word, the first ushort of GLOBALPARAM. For example, 0x0104 has
        // bits 2 and 8 set, so only the laser and the plasma are built below. With 0 none of the
        // six optional weapons exists, and their pointers stay null because MYWEPONS lies inside
        // the calloc-zeroed stage block.
        ushort chosen = *(ushort*)globalParam;
        ConstructNormalShot((MYNORMSHOT*)self);
        NormalShotInit((MYNORMSHOT*)self);
        // The charge shot's particle object goes at 644 inside it, where MyWeponsRelease looks for
        // it.
        ChargeShotInit(&self->mpChargeShot_Fhoter);
        *(int*)((byte*)&self->mpChargeShot_Fhoter + 644) = (int)Particle2_Construct((PARTICLE_2*)calloc(1, (uint)sizeof(PARTICLE_2)));
        Mk82Init(&self->mMK82);
        INIT_ROCKEYE(&self->mPARENT_CHILD);
        // These handles are made for every loadout; the optional weapons add theirs only when they
        // are built, so how many pool entries are used depends on the choice.
        CreateSounds(self, 8, 1);
        CreateSounds(self, 14304, 1);
        CreateSounds(&self->mpChargeShot_Fhoter, 976, 2);
        CreateSounds(&self->mMK82, 96, 2);
        CreateSounds(&self->mPARENT_CHILD, 1364, 2);
        CreateSounds(&self->mNapalm, 4008, 3);
        CreateSounds(&self->mMaverick, 948, 3);
        if ((chosen & 1 << 2) != 0)
        {
            self->mLaser = (MYFADE*)calloc(1, (uint)sizeof(MYFADE));
            CreateSounds(self->mLaser, 576, 1);
        }
        if ((chosen & 1 << 5) != 0)
        {
            self->mHoming = ConstructSearch((MYSEARCH*)calloc(1, (uint)sizeof(MYSEARCH)));
            CreateSounds(self->mHoming, 12, 1);
        }
        if ((chosen & 1 << 7) != 0)
        {
            self->mNeutraline = (MYNEUTRINO*)calloc(1, (uint)sizeof(MYNEUTRINO));
            NeutrinoInit(self->mNeutraline);
            *(int*)self->mNeutraline = CreateSquare(d3d);
            CreateSounds(self->mNeutraline, 4460, 2);
        }
        if ((chosen & 1 << 8) != 0)
        {
            self->mPlasma = (MYPLASMA*)calloc(1, (uint)sizeof(MYPLASMA));
            PlasmaInit(self->mPlasma);
            *(int*)self->mPlasma = CreateSquare(d3d);
            CreateSounds(self->mPlasma, 2200, 1);
        }
        if ((chosen & 1 << 10) != 0)
        {
            self->mMultiRocket = (MYROCKET*)calloc(1, (uint)sizeof(MYROCKET));
            RocketInit(self->mMultiRocket);
            CreateSounds(self->mMultiRocket, 8, 2);
        }
        if ((chosen & 1 << 12) != 0)
        {
            self->mGrenade = (MYGRENADE*)calloc(1, (uint)sizeof(MYGRENADE));
            GrenadeInit(self->mGrenade);
            CreateSounds(self->mGrenade, 16, 2);
        }
        // The six hit-effect objects are built for every loadout.
        self->mpNormalShotDestroy = (NORMALSHOT_DESTROY*)calloc(1, (uint)sizeof(NORMALSHOT_DESTROY));
        NormalShotDestroyInit(self->mpNormalShotDestroy);
        self->mpChargeShotDestroy = ConstructChargeShotDestroy((CHARGESHOT_DESTROY*)calloc(1, (uint)sizeof(CHARGESHOT_DESTROY)));
        ChargeShotDestroyInit(self->mpChargeShotDestroy);
        self->mpNeutrinoDestroy = (NEUTRINO_DESTROY*)calloc(1, (uint)sizeof(NEUTRINO_DESTROY));
        NeutrinoDestroyInit(self->mpNeutrinoDestroy);
        self->mpRocketDestroy = (ROCKET_DESTROY*)calloc(1, (uint)sizeof(ROCKET_DESTROY));
        RocketDestroyInit(self->mpRocketDestroy);
        self->mpBombExDestroy = (BOMBEX_DESTROY*)calloc(1, (uint)sizeof(BOMBEX_DESTROY));
        BombExDestroyInit(self->mpBombExDestroy);
        self->mpBombSprayDestroy = (BOMBSPRAY_DESTROY*)calloc(1, (uint)sizeof(BOMBSPRAY_DESTROY));
        BombSprayDestroyInit(self->mpBombSprayDestroy);
    }

    static void MyWeponsRelease(MYWEPONS* self)
    {
        // Each part is checked for null before deletion, since MyWepons leaves unchosen weapons
        // null. The squares of the neutrino and the plasma are deleted first, while their objects
        // still hold the squares' addresses.
        if (*(int*)((byte*)&self->mpChargeShot_Fhoter + 644) != 0)
            DeleteParticle2((PARTICLE_2*)*(int*)((byte*)&self->mpChargeShot_Fhoter + 644), 1);
        if (self->mLaser != null)
            DeleteFade(self->mLaser, 1);
        if (self->mHoming != null)
            DeleteSearch(self->mHoming, 1);
        if (self->mNeutraline != null)
        {
            DeleteSquare((UCSQUARE1*)*(int*)self->mNeutraline, 1);
            DeleteNeutrino(self->mNeutraline, 1);
        }
        if (self->mPlasma != null)
        {
            DeleteSquare((UCSQUARE1*)*(int*)self->mPlasma, 1);
            DeletePlasma(self->mPlasma, 1);
        }
        if (self->mMultiRocket != null)
            DeleteRocket(self->mMultiRocket, 1);
        if (self->mGrenade != null)
            DeleteGrenade(self->mGrenade, 1);
        if (self->mpNormalShotDestroy != null)
            DeleteNormalShotDestroy(self->mpNormalShotDestroy, 1);
        if (self->mpChargeShotDestroy != null)
            DeleteChargeShotDestroy(self->mpChargeShotDestroy, 1);
        if (self->mpNeutrinoDestroy != null)
            DeleteNeutrinoDestroy(self->mpNeutrinoDestroy, 1);
        if (self->mpRocketDestroy != null)
            DeleteRocketDestroy(self->mpRocketDestroy, 1);
        if (self->mpBombExDestroy != null)
            DeleteBombExDestroy(self->mpBombExDestroy, 1);
        if (self->mpBombSprayDestroy != null)
            DeleteBombSprayDestroy(self->mpBombSprayDestroy, 1);
    }

    // The parts both stages hold alike: the ship (DELTA) at 0 with its position in its table, the
    // parameter frame, the player's weapons 68 bytes after it, then the enemy weapons, the start
    // logo and the warning by pointer (Stage1_PauseSounds/Stage1_ResumeSounds and
    // Stage2_PauseSounds/Stage2_ResumeSounds).
    static MYWEPONS* ParamFrame_GetMyWepons(UCPARAMFRAME* paramFrame)
    {
        // The player's weapons begin 68 bytes into the parameter frame; SceneRelease uses the same
        // offset for each stage.
        return (MYWEPONS*)((byte*)paramFrame + 68);
    }

    static int* ParamFrame_GetPointers(UCPARAMFRAME* paramFrame)
    {
        // Adding 1 to a MYWEPONS* steps past the whole struct, so the three ints right after it
        // are [0] enemy weapons, [1] start logo and [2] warning. [0] stays 0 until StageBuild sets
        // it, and the stage runs test it as their built flag.
        return (int*)(ParamFrame_GetMyWepons(paramFrame) + 1);
    }

    static void StageBuild(DELTA* delta, UCPARAMFRAME* paramFrame, MYUD3D* d3d, GLOBALPARAM* globalParam)
    {
        // The enemy weapons pointer is stored only after MyWepons has built the player's weapons,
        // so the stage runs see it nonzero only once StageBuild has made them.
        int* pointers = ParamFrame_GetPointers(paramFrame);
        DeltaRectTable_Construct(Delta_GetRectTable(delta));
        Delta_ClearXSpeed(delta);
        CreateSounds(delta, 0x700, 1);
        ParamFrame_Construct(paramFrame);
        ParamFrame_Reset(paramFrame);
        CreateSounds(paramFrame, 40, 1);
        MyWepons(ParamFrame_GetMyWepons(paramFrame), d3d, globalParam);
        pointers[0] = (int)EnemyWepons(d3d);
        pointers[1] = (int)StageStartLogo_Construct((STAGESTART_LOGO*)calloc(1, (uint)sizeof(STAGESTART_LOGO)));
        *(int*)(pointers[1] + 24) = CreateSquare(d3d);
        pointers[2] = (int)Warning_Construct((UCWARNING*)calloc(1, (uint)sizeof(UCWARNING)));
        *(int*)pointers[2] = CreateSquare(d3d);
        *(int*)(pointers[2] + 4) = CreateSquare(d3d);
        CreateSounds((void*)pointers[2], 32, 1);
    }

    // P pauses a stage (Pause_CheckStart reads it) and P again resumes it: 1 on the frame the pause
    // starts, -1 on the frame it ends, else 0.
    static int PauseKey()
    {
        // The pause object is made on the first stage frame with state -1 at 0x94, meaning not
        // paused, and SceneRelease deletes it, so each stage entry starts unpaused. PauseKey runs
        // before anything in the stage frame calls Pause_GetState, so the object exists by then.
        if (pause == null)
        {
            pause = (PAUSE*)calloc(1, (uint)sizeof(PAUSE));
            *(int*)((byte*)pause + 0x94) = -1;
        }
        // While not paused, Pause_CheckStart's result decides whether a pause begins. While
        // paused, only the key 0x19 ends it, writing -1 back to 0x94 and returning -1 so that the
        // caller resumes the sounds.
        if (Pause_GetState(pause) == -1)
            return Pause_CheckStart(pause, input);
        if (IsKeyDown((UDINPUT*)input, 0x19, 0) <= 0)
            return 0;
        *(int*)((byte*)pause + 0x94) = -1;
        return -1;
    }

    // The ship moves with the arrow keys within the screen and fires the chosen weapons on X.
    static void MoveAndFire(DELTA* delta, UCPARAMFRAME* paramFrame, MYUD3D* d3d, GLOBALPARAM* globalParam)
    {
        MYWEPONS* wepons = ParamFrame_GetMyWepons(paramFrame);
        // The ship's position is the x and y floats at offset 4 of its rect table, with the origin
        // at the screen centre and y growing upward, since DOWN subtracts.
        float* pos = (float*)((byte*)Delta_GetRectTable(delta) + 4);
        // Each bound is tested before the 4-unit step, so the ship can pass a bound by less than 4
        // units. With a width of 640, a ship at x = -318 still moves left to -322, and there
        // stops. The two axes are tested separately.
        if (IsKeyDown((UDINPUT*)input, 0xcb, 1) > 0 && pos[0] > -(float)GetScreenWidth((UD3D*)d3d) * 0.5f)
            pos[0] -= 4f;
        if (IsKeyDown((UDINPUT*)input, 0xcd, 1) > 0 && pos[0] < GetScreenWidth((UD3D*)d3d) * 0.5f)
            pos[0] += 4f;
        if (IsKeyDown((UDINPUT*)input, 0xd0, 1) > 0 && pos[1] > -(float)GetScreenHeight((UD3D*)d3d) * 0.5f)
            pos[1] -= 4f;
        if (IsKeyDown((UDINPUT*)input, 0xc8, 1) > 0 && pos[1] < GetScreenHeight((UD3D*)d3d) * 0.5f)
            pos[1] += 4f;
        // Only the neutrino and the plasma fire from here, and each only if it was chosen.
        if (IsKeyDown((UDINPUT*)input, 0x2d, 0) > 0)
        {
            if (wepons->mNeutraline != null)
                NeutrinoFire(wepons->mNeutraline, GetMyWeponsRectTable(wepons), (D3DXVECTOR3*)pos, 0f);
            if (wepons->mPlasma != null)
                PlasmaFire(wepons->mPlasma, globalParam, GetMyWeponsRectTable(wepons), (D3DXVECTOR3*)pos);
        }
    }

    // The weapons, the logo, the warning, the parameter frame and the pause, over the enemies.
    static void StageDraw(DELTA* delta, UCPARAMFRAME* paramFrame, MYUD3D* d3d, GLOBALPARAM* globalParam)
    {
        MYWEPONS* wepons = ParamFrame_GetMyWepons(paramFrame);
        E_WEPONS* enemyWepons = (E_WEPONS*)ParamFrame_GetPointers(paramFrame)[0];
        // The enemy weapons, the player's weapons, the player's shots and the lasers are drawn
        // before the logo, warning and frame; the pause draw comes last, and only while a pause is
        // active.
        DrawWepons(enemyWepons, d3d);
        DrawMissile1(enemyWepons, d3d);
        DRAW_MYWEPONS(wepons, d3d);
        if (wepons->mNeutraline != null)
            NeutrinoUpdate(wepons->mNeutraline, d3d, GetMyWeponsRectTable(wepons));
        if (wepons->mPlasma != null)
            PlasmaUpdate(wepons->mPlasma, d3d, GetMyWeponsRectTable(wepons));
        DRAW_MYWEPONS_LASER(wepons, d3d);
        DrawLaserEffects(enemyWepons, d3d);
        StageStartLogoDraw((STAGESTART_LOGO*)ParamFrame_GetPointers(paramFrame)[1], d3d);
        WarningDraw((UCWARNING*)ParamFrame_GetPointers(paramFrame)[2], d3d);
        ParamFrameDraw(paramFrame, d3d, Delta_GetRectTable(delta), globalParam, Delta_GetXSpeed(delta));
        // pause is non-null here because PauseKey ran earlier in the same stage frame.
        if (Pause_GetState(pause) != -1)
            PauseDraw(pause, d3d);
    }

    // The weapons' and the frame's logic after the enemies'. The ship's table state 2
    // (Delta_IsLost) is the lost ship: 1 then ends the stage unless the enemies' result already
    // did.
    static int StageMove(DELTA* delta, UCPARAMFRAME* paramFrame, _ENEMY_RECT_TABLE* enemyTable, _PLANE_RECT_TABLE* planeTable, int result, MYUD3D* d3d, GLOBALPARAM* globalParam)
    {
        MYWEPONS* wepons = ParamFrame_GetMyWepons(paramFrame);
        E_WEPONS* enemyWepons = (E_WEPONS*)ParamFrame_GetPointers(paramFrame)[0];
        // The enemy weapons update with the enemy table, the ship's position and its speed. The
        // player's normal shot and MK82 take the screen size kept at 9032 in the enemy weapons
        // holder.
        UpdateWepons(enemyWepons, (UD3D*)d3d, enemyTable, (D3DXVECTOR3*)((byte*)Delta_GetRectTable(delta) + 4), Delta_GetXSpeed(delta));
        NormalShotMove((MYNORMSHOT*)wepons, GetMyWeponsRectTable(wepons), (D3DXVECTOR3*)((byte*)enemyWepons + 9032));
        Mk82Move(&wepons->mMK82, GetMyWeponsRectTable(wepons), (D3DXVECTOR3*)((byte*)enemyWepons + 9032));
        MOVE_MYWEPONS(wepons, globalParam);
        CHECK_MYWEPONS(wepons, planeTable);
        ParamFrame_Update(paramFrame, input, globalParam);
        StageStartLogo_Update((STAGESTART_LOGO*)ParamFrame_GetPointers(paramFrame)[1]);
        // Examples: result 0 with a lost ship returns 1; result -1 from a boss stays -1 even if
        // the ship is lost; result 0 with the ship alive returns 0, and the stage keeps running.
        if (result == 0 && Delta_IsLost(delta) != 0)
            return 1;
        return result;
    }

    public static int Stage1Run(STAGE1* self, MYUD3D* d3d, MYUDINPUT* input, UDSOUND* sound, UDSHOW* show, GLOBALPARAM* globalParam)
    {
        // STAGE1 layout: the ship at 0, the enemies at 0x708 and the parameter frame at 0x149c8.
        ENEMYBASE1* enemyBase = (ENEMYBASE1*)((byte*)self + 0x708);
        UCPARAMFRAME* paramFrame = (UCPARAMFRAME*)((byte*)self + 0x149c8);
        // The build runs on the scene's first frame only, while pointers[0] is still 0 from
        // calloc.
        if (ParamFrame_GetPointers(paramFrame)[0] == 0)
        {
            StageBuild((DELTA*)self, paramFrame, d3d, globalParam);
            EnemyExplosion1_Clear((ENEMY_EXPLOSION1*)((byte*)enemyBase + 12));
            EnemyExplosion2_Clear((ENEMY_EXPLOSION2*)((byte*)enemyBase + 8784));
            EnemyExplosion3_Clear((ENEMY_EXPLOSION3*)((byte*)enemyBase + 10192));
            EnemyExplosion4_Clear((ENEMY_EXPLOSION4*)((byte*)enemyBase + 23860));
            EnemyExplosion5_Clear((ENEMY_EXPLOSION5*)((byte*)enemyBase + 49348));
            Enemy10_Clear((ENEMY10*)((byte*)enemyBase + 61336));
            Enemy200_7_Construct((ENEMY200_7*)((byte*)enemyBase + 67448));
            Boss1_Clear((BOSS1*)((byte*)enemyBase + 67448));
            // The sounds their passes and EnemyBase1_PauseSounds/EnemyBase1_ResumeSounds play,
            // pause and resume.
            CreateSounds((byte*)enemyBase + 12, 8768, 1);
            CreateSounds((byte*)enemyBase + 8784, 1400, 1);
            // Each call writes handles at enemyBase + part + offset; the part at 10192 takes two,
            // at 23832 and 23836.
            CreateSounds((byte*)enemyBase + 10192, 13640, 2);
            CreateSounds((byte*)enemyBase + 23860, 25480, 2);
            CreateSounds((byte*)enemyBase + 49348, 4000, 2);
            CreateSounds((byte*)enemyBase + 53432, 76, 1);
            CreateSounds((byte*)enemyBase + 53512, 0, 1);
            CreateSounds((byte*)enemyBase + 54724, 368, 5);
            CreateSounds((byte*)enemyBase + 56196, 2612, 2);
            CreateSounds((byte*)enemyBase + 61336, 6096, 2);
            CreateSounds((byte*)enemyBase + 67448, 64, 1);
            CreateSounds((byte*)enemyBase + 67448, 8316, 3);
            // The sea's tile and square, the sky's square and the plane.
            backImage1 = (BACKIMAGE1*)calloc(1, (uint)sizeof(BACKIMAGE1));
            // Sea at 0, sky at 8 and plane at 12. The tile made next is stored at 0 and squares at
            // 4 and 8, inside the sea's and the sky's space.
            Sea_Construct((SEA*)backImage1);
            Sky1_Construct((SKY1*)((byte*)backImage1 + 8));
            Plane1_Construct((PLANE1*)((byte*)backImage1 + 12));
            *(int*)backImage1 = (int)UcTile_Construct((UCTILE*)calloc(1, (uint)sizeof(UCTILE)));
            (*(IDirect3DDevice9**)((byte*)d3d + 64))->CreateVertexBuffer(0, 0, 578, 0, (IDirect3DVertexBuffer9**)(*(int*)backImage1 + 4), null);
            *(int*)((byte*)backImage1 + 4) = CreateSquare(d3d);
            *(int*)((byte*)backImage1 + 8) = CreateSquare(d3d);
        }
        // The pause key is read before anything else each frame. Entering a pause pauses the
        // stage's sounds and leaving it resumes them, each on the frame the state changes.
        int key = PauseKey();
        if (key > 0)
            Stage1_PauseSounds(self);
        else if (key < 0)
            Stage1_ResumeSounds(self);
        // While paused, the ship's movement, the background scroll and the clearing of the
        // enemies' rect table are skipped, but the frame below is still drawn.
        if (Pause_GetState(pause) == -1)
        {
            MoveAndFire((DELTA*)self, paramFrame, d3d, globalParam);
            BackImage1_Scroll(backImage1, Delta_GetXSpeed((DELTA*)self));
            EnemyBase1_ClearRectTable(enemyBase);
        }
        ClearViewport((UD3D*)d3d, 0, 0, 3, 0, 1f, 0);
        BeginScene((UD3D*)d3d);
        // Draw order: the back layer, the four enemy passes, the front layer, then the shared
        // stage draw.
        BackImage1_Draw1(backImage1, d3d);
        EnemyBase1_Draw1(enemyBase, d3d);
        EnemyBase1_Draw2(enemyBase, d3d);
        EnemyBase1_Draw3(enemyBase, d3d);
        EnemyBase1_Draw4(enemyBase, d3d);
        BackImage1_Draw2(backImage1, d3d);
        StageDraw((DELTA*)self, paramFrame, d3d, globalParam);
        EndScene((UD3D*)d3d);
        // A paused frame returns 0 before any enemy or weapon update, so scene 3 holds and nothing
        // moves.
        if (Pause_GetState(pause) != -1)
            return 0;
        // The enemies' result feeds StageMove, which may replace 0 with 1 when the ship is lost.
        int result = EnemyBase1_Update(enemyBase, d3d, show, globalParam, (E_WEPONS*)ParamFrame_GetPointers(paramFrame)[0]);
        return StageMove((DELTA*)self, paramFrame, EnemyBase1_GetRectTable(enemyBase), BackImage1_GetPlaneRectTable(backImage1), result, d3d, globalParam);
    }

    public static int Stage2Run(STAGE2* self, MYUD3D* d3d, MYUDINPUT* input, UDSOUND* sound, UDSHOW* show, GLOBALPARAM* globalParam)
    {
        // STAGE2 layout: the ship at 0, the enemies at 1800 and the parameter frame at 118000; the
        // frame then runs as in Stage1Run.
        ENEMYBASE2* enemyBase = (ENEMYBASE2*)((byte*)self + 1800);
        UCPARAMFRAME* paramFrame = (UCPARAMFRAME*)((byte*)self + 118000);
        if (ParamFrame_GetPointers(paramFrame)[0] == 0)
        {
            StageBuild((DELTA*)self, paramFrame, d3d, globalParam);
            EnemyExplosion1_Clear((ENEMY_EXPLOSION1*)((byte*)enemyBase + 11204));
            EnemyExplosion2_Clear((ENEMY_EXPLOSION2*)((byte*)enemyBase + 19976));
            EnemyExplosion4_Clear((ENEMY_EXPLOSION4*)((byte*)enemyBase + 21384));
            EnemyExplosion6_Clear((ENEMY_EXPLOSION6*)((byte*)enemyBase + 46872));
            EnemyExplosion7_Clear((ENEMY_EXPLOSION7*)((byte*)enemyBase + 53040));
            // The sounds their passes and EnemyBase2_PauseSounds/EnemyBase2_ResumeSounds play,
            // pause and resume.
            CreateSounds((byte*)enemyBase + 11204, 8768, 1);
            CreateSounds((byte*)enemyBase + 19976, 1400, 1);
            CreateSounds((byte*)enemyBase + 21384, 25480, 2);
            CreateSounds((byte*)enemyBase + 46872, 0, 1);
            CreateSounds((byte*)enemyBase + 53040, 4000, 2);
            CreateSounds((byte*)enemyBase + 57288, 19052, 1);
            CreateSounds((byte*)enemyBase + 76344, 2620, 1);
            CreateSounds((byte*)enemyBase + 83656, 2064, 2);
            CreateSounds((byte*)enemyBase + 10920, 0, 1);
            CreateSounds((byte*)enemyBase + 16, 10896, 1);
            backImage2 = (BACKIMAGE2*)calloc(1, (uint)sizeof(BACKIMAGE2));
            // BACKIMAGE2 has the plane at 0 and the sea at 224; no squares are made for it here.
            Plane2_Construct((PLANE2*)backImage2);
            Sea2_Construct((SEA2*)((byte*)backImage2 + 224));
        }
        int key = PauseKey();
        if (key > 0)
            Stage2_PauseSounds(self);
        else if (key < 0)
            Stage2_ResumeSounds(self);
        if (Pause_GetState(pause) == -1)
        {
            MoveAndFire((DELTA*)self, paramFrame, d3d, globalParam);
            // Both layers scroll with the ship's x speed, and only while not paused.
            Sea2_Scroll((SEA2*)((byte*)backImage2 + 224), Delta_GetXSpeed((DELTA*)self));
            Plane2_Scroll((PLANE2*)backImage2, Delta_GetXSpeed((DELTA*)self));
            EnemyBase2_ClearRectTable(enemyBase);
        }
        ClearViewport((UD3D*)d3d, 0, 0, 3, 0, 1f, 0);
        BeginScene((UD3D*)d3d);
        BackImage2_DrawSea(backImage2, d3d);
        BackImage2_DrawPlane(backImage2, d3d);
        EnemyBase2_Draw1(enemyBase, d3d);
        EnemyBase2_Draw2(enemyBase, d3d);
        EnemyBase2_Draw3(enemyBase, d3d);
        EnemyBase2_Draw4(enemyBase, d3d);
        BackImage2_DrawFront(backImage2, d3d);
        StageDraw((DELTA*)self, paramFrame, d3d, globalParam);
        EndScene((UD3D*)d3d);
        if (Pause_GetState(pause) != -1)
            return 0;
        // Unlike EnemyBase1_Update, the stage 2 enemy update takes no device.
        int result = EnemyBase2_Update(enemyBase, show, globalParam, (E_WEPONS*)ParamFrame_GetPointers(paramFrame)[0]);
        return StageMove((DELTA*)self, paramFrame, EnemyBase2_GetRectTable(enemyBase), BackImage2_GetPlaneRectTable(backImage2), result, d3d, globalParam);
    }

    // The player's shots: the weapon's square at each live shot's table position.
    public static void NeutrinoUpdate(MYNEUTRINO* self, MYUD3D* d3d, _WEPONS_RECT_TABLE* rectTable)
    {
        // The square drawn is the one MyWepons stored at offset 0 of the neutrino.
        DrawSlots(*(int*)self, d3d, (byte*)rectTable, 36, (byte*)self + 292, 30, 12);
    }

    public static void PlasmaUpdate(MYPLASMA* self, MYUD3D* d3d, _WEPONS_RECT_TABLE* rectTable)
    {
        // Works as NeutrinoUpdate does, with the plasma's square and its own offset and counts.
        DrawSlots(*(int*)self, d3d, (byte*)rectTable, 36, (byte*)self + 304, 4, 44);
    }

    // The start logo and the warning draw their squares; the other scene draws draw nothing.
    public static void TeamLogoDraw(UCTEAMLOGO* self, MYUD3D* d3d)
    {
    }

    // Each of the two parts (position, then its alpha at +8) is drawn while it is visible.
    public static void StageStartLogoDraw(STAGESTART_LOGO* self, MYUD3D* d3d)
    {
        // Two parts of 12 bytes each: part 0 has x at 0, y at 4 and its visible byte at 8, and
        // part 1 has them at 12, 16 and 20. Both parts use the one square at 24.
        for (int i = 0; i < 2; i++)
        {
            if (*((byte*)self + i * 12 + 8) != 0)
            {
                SetWorldPosition((UD3D*)d3d, *(float*)((byte*)self + i * 12), *(float*)((byte*)self + i * 12 + 4), 0f);
                UcSquare1_SetTexture((UCSQUARE1*)*(int*)((byte*)self + 24), (UD3D*)d3d, 0);
                UcSquare1_Draw((UCSQUARE1*)*(int*)((byte*)self + 24), (UD3D*)d3d, 5);
            }
        }
    }

    // Both squares while Warning_Start has set the warning showing.
    public static void WarningDraw(UCWARNING* self, MYUD3D* d3d)
    {
        // The showing byte at 12 comes after the two square addresses at 0 and 4, and both squares
        // are drawn at the origin.
        if (*((byte*)self + 12) != 0)
        {
            SetWorldPosition((UD3D*)d3d, 0f, 0f, 0f);
            for (int i = 0; i < 2; i++)
            {
                UcSquare1_SetTexture((UCSQUARE1*)*((int*)self + i), (UD3D*)d3d, 0);
                UcSquare1_Draw((UCSQUARE1*)*((int*)self + i), (UD3D*)d3d, 5);
            }
        }
    }

    public static void ParamFrameDraw(UCPARAMFRAME* self, MYUD3D* d3d, _DELTA_RECT_TABLE* deltaTable, GLOBALPARAM* globalParam, float value)
    {
    }

    public static void PauseDraw(PAUSE* self, MYUD3D* d3d)
    {
    }

    public static void ContinueDraw(CONTINUE* self, MYUD3D* d3d, GLOBALPARAM* globalParam)
    {
    }

    public static void GameOverDraw(GAMEOVER* self, MYUD3D* d3d)
    {
    }

    public static void ClearDraw(CLEAR* self, MYUD3D* d3d, GLOBALPARAM* globalParam)
    {
    }
}
