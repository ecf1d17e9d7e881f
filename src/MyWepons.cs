internal partial class Module
{
    public static unsafe MYROCKEYE._PARENT_PARAM* ConstructRockEyeParentParam(MYROCKEYE._PARENT_PARAM* a)
    {
        ConstructVector3(&a->pos);
        ConstructVector3(&a->tag_pos[0]);
        ConstructVector3(&a->tag_pos[1]);
        ConstructVector3(&a->tag_pos[2]);
        ConstructVector2(&a->local_size);
        ConstructVector2(&a->tag_size[0]);
        ConstructVector2(&a->tag_size[1]);
        return a;
    }
    public static unsafe MYROCKEYE._CHILD_PARAM* ConstructChildParam(MYROCKEYE._CHILD_PARAM* a)
    {
        ConstructVector2(&a->pos0);
        return a;
    }
    public static unsafe void INIT_ROCKEYE(MYROCKEYE* a)
    {
        // Zeroes 40 parent records of 4 bytes and 40 * 6 close-up records of 5 bytes.
        memset(a->parent, 0, 40 * 4);
        memset(a->closeup, 0, 40 * 6 * 5);
        a->touch = 0;
    }
    public static unsafe void RockEyePauseSounds(MYROCKEYE* a)
    {
        PauseSoundBuffer((USOUNDBUFFER*)a->mpSounds[0]);
        PauseSoundBuffer((USOUNDBUFFER*)a->mpSounds[1]);
    }
    public static unsafe void RockEyeResumeSounds(MYROCKEYE* a)
    {
        int i = 0;
        // Each of the two sounds plays again only if it was playing when RockEyePauseSounds paused
        // it.
        for (; i < 2; i++)
        {
            if (GetSoundBufferStatus((USOUNDBUFFER*)a->mpSounds[i]) != 0)
            {
                PlaySoundBuffer((USOUNDBUFFER*)a->mpSounds[i], 0, 0);
            }
        }
    }
    public static unsafe MYSEARCH* ConstructSearch(MYSEARCH* a)
    {
        a->mWepons = 0;
        a->mWeponsKind = 0;
        a->mWeponsIndex = 0;
        a->mpOrderSite = 0;
        return a;
    }
    public static unsafe void RESET_MYSEARCH(MYSEARCH* a, _WEPONS_LINE_TABLE* line_table)
    {
        StopSoundBuffer((USOUNDBUFFER*)a->mpOrderSite);
        byte i = 0;
        // Entries of kind 6 or 7 in the 40-entry line table are cleared, so stale lock-on lines
        // are dropped before a new search. Other kinds are kept.
        for (; i < 40; i++)
        {
            if (line_table[i].kind == 6 || line_table[i].kind == 7)
            {
                line_table[i].kind = 0;
            }
        }
        // 20 search records of 16 bytes each.
        memset(a->mSearch, 0, 20 * 16);
        a->mAngleZ = 0;
        a->mWeaponGetMax = 0;
        a->mIsDangerDisp = 0;
    }
    public static unsafe void SearchPauseSounds(MYSEARCH* a)
    {
        PauseSoundBuffer((USOUNDBUFFER*)a->mpOrderSite);
    }
    public static unsafe void SearchResumeSounds(MYSEARCH* a)
    {
        if (GetSoundBufferStatus((USOUNDBUFFER*)a->mpOrderSite) != 0)
        {
            PlaySoundBuffer((USOUNDBUFFER*)a->mpOrderSite, 0, 1);
        }
    }
    public static unsafe _WEPONS_RECT_TABLE* ConstructWeponsRectTable(_WEPONS_RECT_TABLE* a)
    {
        ConstructVector3(&a->pos);
        return a;
    }
    public static unsafe _WEPONS_LINE_TABLE* ConstructWeponsLineTable(_WEPONS_LINE_TABLE* a)
    {
        ConstructVector2(&a->pos);
        return a;
    }
    public static unsafe _WEPONS_CIRCLE_TABLE* ConstructWeponsCircleTable(_WEPONS_CIRCLE_TABLE* a)
    {
        ConstructVector2(&a->pos);
        return a;
    }
    // Bit 0 of flags decides whether the memory is freed as well; without it only the destroy
    // routine runs and the object is left for the caller to free. The same rule holds for
    // every deleting destructor below.
    public static unsafe void* DeleteFade(MYFADE* a, uint flags)
    {
        DestructFade(a);
        if ((flags & 0x01) != 0)
        {
            delete(a);
        }
        return a;
    }
    public static unsafe void* DeleteSearch(MYSEARCH* a, uint flags)
    {
        DestructSearch(a);
        if ((flags & 0x01) != 0)
        {
            delete(a);
        }
        return a;
    }
    public static unsafe void* DeleteNeutrino(MYNEUTRINO* a, uint flags)
    {
        DestructNeutrino(a);
        if ((flags & 0x01) != 0)
        {
            delete(a);
        }
        return a;
    }
    public static unsafe void* DeletePlasma(MYPLASMA* a, uint flags)
    {
        DestructPlasma(a);
        if ((flags & 0x01) != 0)
        {
            delete(a);
        }
        return a;
    }
    public static unsafe void* DeleteRocket(MYROCKET* a, uint flags)
    {
        DestructRocket(a);
        if ((flags & 0x01) != 0)
        {
            delete(a);
        }
        return a;
    }
    public static unsafe void* DeleteGrenade(MYGRENADE* a, uint flags)
    {
        DestructGrenade(a);
        if ((flags & 0x01) != 0)
        {
            delete(a);
        }
        return a;
    }
    public static unsafe void* DeleteNormalShotDestroy(NORMALSHOT_DESTROY* a, uint flags)
    {
        DestructNormalShotDestroy(a);
        if ((flags & 0x01) != 0)
        {
            delete(a);
        }
        return a;
    }
    public static unsafe void* DeleteChargeShotDestroy(CHARGESHOT_DESTROY* a, uint flags)
    {
        DestructChargeShotDestroy(a);
        if ((flags & 0x01) != 0)
        {
            delete(a);
        }
        return a;
    }
    public static unsafe void* DeleteNeutrinoDestroy(NEUTRINO_DESTROY* a, uint flags)
    {
        DestructNeutrinoDestroy(a);
        if ((flags & 0x01) != 0)
        {
            delete(a);
        }
        return a;
    }
    public static unsafe void* DeleteRocketDestroy(ROCKET_DESTROY* a, uint flags)
    {
        DestructRocketDestroy(a);
        if ((flags & 0x01) != 0)
        {
            delete(a);
        }
        return a;
    }
    public static unsafe void* DeleteBombSprayDestroy(BOMBSPRAY_DESTROY* a, uint flags)
    {
        DestructBombSprayDestroy(a);
        if ((flags & 0x01) != 0)
        {
            delete(a);
        }
        return a;
    }
    public static unsafe void* DeleteBombExDestroy(BOMBEX_DESTROY* a, uint flags)
    {
        DestructBombExDestroy(a);
        if ((flags & 0x01) != 0)
        {
            delete(a);
        }
        return a;
    }
    public static unsafe void MOVE_MYWEPONS(MYWEPONS* a, GLOBALPARAM* GlobalParam)
    {
        ChargeShotReset(&a->mpChargeShot_Fhoter);
        int p_type = GET_WEAPON_TYPE(GlobalParam);
        switch (p_type)
        {
            case 3:
                if (a->mLaser != null)
                {
                    FadeStart(a->mLaser, GlobalParam, &a->mWeaponsTable, &a->mLineTable);
                }
                break;
            // For weapon type 6 the search state and its line-table entries are reset every frame.
            case 6:
                if (a->mHoming != null)
                {
                    RESET_MYSEARCH(a->mHoming, &a->mLineTable);
                }
                break;
        }
    }
    public static unsafe void DRAW_MYWEPONS(MYWEPONS* a, MYUD3D* ud3d)
    {
        // Draw order sets overlap: rockets and grenades are drawn before the bombs and missiles
        // that follow. The laser is drawn through DRAW_MYWEPONS_LASER instead.
        if (a->mMultiRocket != null)
        {
            DRAW_ROCKET(a->mMultiRocket, ud3d, &a->mWeaponsTable);
        }
        if (a->mGrenade != null)
        {
            DRAW_GRENADE(a->mGrenade, ud3d, &a->mCircleTable);
        }
        DRAW_MK82(&a->mMK82, ud3d, &a->mWeaponsTable);
        DRAW_ROCKEYE(&a->mPARENT_CHILD, ud3d, &a->mWeaponsTable);
        DRAW_NAPALM(&a->mNapalm, ud3d, &a->mWeaponsTable);
        DRAW_MAVERICK(&a->mMaverick, ud3d, &a->mWeaponsTable);
    }
    public static unsafe void DRAW_MYWEPONS_LASER(MYWEPONS* a, MYUD3D* ud3d)
    {
        if (a->mLaser != null)
        {
            DRAW_LASER(a->mLaser, ud3d);
        }
    }
    public static unsafe void CHECK_MYWEPONS(MYWEPONS* a, _PLANE_RECT_TABLE* plane_table)
    {
        // The cast relies on the normal-shot state sitting at the start of MYWEPONS.
        NormalShotCheckDestroy((MYNORMSHOT*)a, a->mpNormalShotDestroy, &a->mWeaponsTable);
        ChargeShotCheckDestroy(&a->mpChargeShot_Fhoter, a->mpChargeShotDestroy, &a->mWeaponsTable);
        if (a->mNeutraline != null)
        {
            NeutrinoCheckDestroy(a->mNeutraline, a->mpNeutrinoDestroy, &a->mWeaponsTable);
        }
        if (a->mMultiRocket != null)
        {
            CHECK_ROCKET(a->mMultiRocket, a->mpRocketDestroy, a->mpBombSprayDestroy, &a->mWeaponsTable);
        }
        if (a->mGrenade != null)
        {
            GrenadeCheckDestroy(a->mGrenade, &a->mCircleTable);
        }
        // The bomb weapons share the explosion and spray effect pools, so their hits compete for
        // the same 80 slots each.
        CHECK_MK82(&a->mMK82, a->mpBombExDestroy, a->mpBombSprayDestroy, &a->mWeaponsTable);
        CHECK_ROCKEYE(&a->mPARENT_CHILD, a->mpBombExDestroy, a->mpBombSprayDestroy, &a->mWeaponsTable);
        CHECK_NAPALM(&a->mNapalm, a->mpBombExDestroy, a->mpBombSprayDestroy, &a->mWeaponsTable, plane_table);
        CHECK_MAVERICK(&a->mMaverick, a->mpBombExDestroy, a->mpBombSprayDestroy, &a->mWeaponsTable);
    }
    public static unsafe void MyWeponsPauseSounds(MYWEPONS* a)
    {
        // Optional weapons are paused only when their pointer is set. The embedded ones are
        // always paused.
        PauseSoundBuffer((USOUNDBUFFER*)a->mpOrderSite);
        NormalShotPauseSounds((MYNORMSHOT*)a);
        if (a->mLaser != null)
        {
            FadePauseSounds(a->mLaser);
        }
        if (a->mHoming != null)
        {
            SearchPauseSounds(a->mHoming);
        }
        if (a->mNeutraline != null)
        {
            NeutrinoPauseSounds(a->mNeutraline);
        }
        if (a->mPlasma != null)
        {
            PlasmaPauseSounds(a->mPlasma);
        }
        if (a->mMultiRocket != null)
        {
            RocketPauseSounds(a->mMultiRocket);
        }
        if (a->mGrenade != null)
        {
            GrenadePauseSounds(a->mGrenade);
        }
        ChargeShotPauseSounds(&a->mpChargeShot_Fhoter);
        Mk82PauseSounds(&a->mMK82);
        RockEyePauseSounds(&a->mPARENT_CHILD);
        NapalmPauseSounds(&a->mNapalm);
        MaverickPauseSounds(&a->mMaverick);
        if (a->mpNormalShotDestroy != null)
        {
            NormalShotDestroyPause(a->mpNormalShotDestroy);
        }
        if (a->mpChargeShotDestroy != null)
        {
            ChargeShotDestroyPause(a->mpChargeShotDestroy);
        }
        if (a->mpNeutrinoDestroy != null)
        {
            NeutrinoDestroyPause(a->mpNeutrinoDestroy);
        }
        if (a->mpRocketDestroy != null)
        {
            RocketDestroyPause(a->mpRocketDestroy);
        }
        if (a->mpBombExDestroy != null)
        {
            BombExDestroyPause(a->mpBombExDestroy);
        }
        if (a->mpBombSprayDestroy != null)
        {
            BombSprayDestroyPause(a->mpBombSprayDestroy);
        }
    }
    public static unsafe void MyWeponsResumeSounds(MYWEPONS* a)
    {
        // The order site plays again only if it was playing when paused.
        if (GetSoundBufferStatus((USOUNDBUFFER*)a->mpOrderSite) != 0)
        {
            PlaySoundBuffer((USOUNDBUFFER*)a->mpOrderSite, 0, 1);
        }
        NormalShotResumeSounds((MYNORMSHOT*)a);
        if (a->mLaser != null)
        {
            FadeResumeSounds(a->mLaser);
        }
        if (a->mHoming != null)
        {
            SearchResumeSounds(a->mHoming);
        }
        if (a->mNeutraline != null)
        {
            NeutrinoResumeSounds(a->mNeutraline);
        }
        if (a->mPlasma != null)
        {
            PlasmaResumeSounds(a->mPlasma);
        }
        if (a->mMultiRocket != null)
        {
            RocketResumeSounds(a->mMultiRocket);
        }
        if (a->mGrenade != null)
        {
            GrenadeResumeSounds(a->mGrenade);
        }
        ChargeShotResumeSounds(&a->mpChargeShot_Fhoter);
        Mk82ResumeSounds(&a->mMK82);
        RockEyeResumeSounds(&a->mPARENT_CHILD);
        NapalmResumeSounds(&a->mNapalm);
        MaverickResumeSounds(&a->mMaverick);
        if (a->mpNormalShotDestroy != null)
        {
            NormalShotDestroyResume(a->mpNormalShotDestroy);
        }
        if (a->mpChargeShotDestroy != null)
        {
            ChargeShotDestroyResume(a->mpChargeShotDestroy);
        }
        if (a->mpNeutrinoDestroy != null)
        {
            NeutrinoDestroyResume(a->mpNeutrinoDestroy);
        }
        if (a->mpRocketDestroy != null)
        {
            RocketDestroyResume(a->mpRocketDestroy);
        }
        if (a->mpBombExDestroy != null)
        {
            BombExDestroyResume(a->mpBombExDestroy);
        }
        if (a->mpBombSprayDestroy != null)
        {
            BombSprayDestroyResume(a->mpBombSprayDestroy);
        }
    }
    public static unsafe TEXEL_ANIMATION2* get_mTexel(MYUD3D* a)
    {
        return a->mpTexel;
    }
    public static unsafe NORMALSHOT_DESTROY._PARAM* ConstructParam(NORMALSHOT_DESTROY._PARAM* a)
    {
        ConstructVector2(&a->pos);
        return a;
    }
    public static unsafe void DestructNormalShotDestroy(NORMALSHOT_DESTROY* a)
    {
        // The pointer is set to null after deletion, so a second call skips the delete instead of
        // freeing the same object twice.
        if (a->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(a->mUCG_SQUARE1.mpObject, 1);
            a->mUCG_SQUARE1.mpObject = null;
        }
    }
    public static unsafe void NormalShotDestroyInit(NORMALSHOT_DESTROY* a)
    {
        // 10 slots of 20 bytes, so 200 bytes. Zeroing clears every mUse, which marks all slots
        // free for NormalShotDestroyAdd.
        memset(a->param, 0, 10 * (4 + 8 + 4 + 4));
    }
    public static unsafe void NormalShotDestroyAdd(NORMALSHOT_DESTROY* a, D3DXVECTOR2* p_pos)
    {
        byte i = 0;
        // Takes the first free slot among the 10. If all 10 are busy the hit effect is dropped,
        // not queued.
        for (; i < 10; i++)
        {
            if (a->param[i].mUse != 0)
            {
                continue;
            }
            memcpy(&a->param[i].pos, p_pos, 8);
            a->param[i].mUse = 1;
            a->param[i].mOpacity = 240;
            a->param[i].mModelAddsizeRate = 0.7f;
            break;
        }
    }
    public static unsafe void NormalShotDestroyMove(NORMALSHOT_DESTROY* a)
    {
        byte i = 0;
        for (; i < 10; i++)
        {
            if (a->param[i].mUse != 1)
            {
                continue;
            }
            // Opacity starts at 240 and drops 20 per frame, so it hits exactly 0 on the 12th
            // frame. The == 0 test depends on 240 being a multiple of 20; changing either value
            // can make the step jump past zero and the slot never free. Over those 12 frames the
            // size rate grows from 0.7 to 0.7 + 12 * 0.05 = 1.3.
            a->param[i].mOpacity -= 20;
            a->param[i].mModelAddsizeRate += 0.05f;
            if (a->param[i].mOpacity == 0)
            {
                a->param[i].mUse = 0;
            }
        }
    }
    public static unsafe void NormalShotDestroyPause(NORMALSHOT_DESTROY* a)
    {
    }
    public static unsafe void NormalShotDestroyResume(NORMALSHOT_DESTROY* a)
    {
    }
    public static unsafe CHARGESHOT_DESTROY._PARAM* ConstructParam(CHARGESHOT_DESTROY._PARAM* a)
    {
        ConstructVector2(&a->pos);
        return a;
    }
    public static unsafe CHARGESHOT_DESTROY._LINE* ConstructChargeShotDestroyLine(CHARGESHOT_DESTROY._LINE* a)
    {
        ConstructVector2(&a->corner);
        return a;
    }
    public static unsafe CHARGESHOT_DESTROY* ConstructChargeShotDestroy(CHARGESHOT_DESTROY* a)
    {
        ConstructParam(&a->param);
        ConstructChargeShotDestroyLine(&a->chip[0]);
        ConstructChargeShotDestroyLine(&a->chip[1]);
        ConstructChargeShotDestroyLine(&a->chip[2]);
        ConstructChargeShotDestroyLine(&a->chip[3]);
        a->mUCG_SQUARE1.mpObject = null;
        return a;
    }
    public static unsafe void DestructChargeShotDestroy(CHARGESHOT_DESTROY* a)
    {
        if (a->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(a->mUCG_SQUARE1.mpObject, 1);
            a->mUCG_SQUARE1.mpObject = null;
        }
    }
    public static unsafe void ChargeShotDestroyInit(CHARGESHOT_DESTROY* a)
    {
        // The param block is 24 bytes and each chip line is 16 bytes. The chips are cleared one by
        // one before their angles are set.
        memset(&a->param, 0, 4 + 4 + 4 + 4 + 4 + 4);
        memset(a->chip, 0, 4 + 4 + 4 + 4);
        memset(&a->chip[1], 0, 4 + 4 + 4 + 4);
        memset(&a->chip[2], 0, 4 + 4 + 4 + 4);
        memset(&a->chip[3], 0, 4 + 4 + 4 + 4);
        // The four fragments fly off at fixed angles, roughly one per quadrant.
        a->chip[0].angle = 45;
        a->chip[1].angle = 140;
        a->chip[2].angle = 240;
        a->chip[3].angle = 330;
    }
    public static unsafe void ChargeShotDestroyPause(CHARGESHOT_DESTROY* a)
    {
    }
    public static unsafe void ChargeShotDestroyResume(CHARGESHOT_DESTROY* a)
    {
    }
    public static unsafe NEUTRINO_DESTROY._PARAM* ConstructParam(NEUTRINO_DESTROY._PARAM* a)
    {
        ConstructVector2(&a->mInPos);
        ConstructVector2(&a->mSize);
        return a;
    }
    public static unsafe void DestructNeutrinoDestroy(NEUTRINO_DESTROY* a)
    {
        if (a->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(a->mUCG_SQUARE1.mpObject, 1);
            a->mUCG_SQUARE1.mpObject = null;
        }
    }
    public static unsafe void NeutrinoDestroyInit(NEUTRINO_DESTROY* a)
    {
        memset(a->param, 0, 40 * 80);
    }
    public static unsafe void NeutrinoDestroyPause(NEUTRINO_DESTROY* a)
    {
    }
    public static unsafe void NeutrinoDestroyResume(NEUTRINO_DESTROY* a)
    {
    }
    public static unsafe ROCKET_DESTROY.PARAM._EX_PARAM* ConstructRocketDestroyExParam(ROCKET_DESTROY.PARAM._EX_PARAM* a)
    {
        ConstructVector3((D3DXVECTOR3*)a);
        return a;
    }
    public static unsafe ROCKET_DESTROY.PARAM._TALE_PARAM._CHILD_PARAM* ConstructChildParam(ROCKET_DESTROY.PARAM._TALE_PARAM._CHILD_PARAM* a)
    {
        ConstructVector2((D3DXVECTOR2*)a);
        return a;
    }
    public static unsafe void DestructRocketDestroy(ROCKET_DESTROY* a)
    {
        if (a->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(a->mUCG_SQUARE1.mpObject, 1);
            a->mUCG_SQUARE1.mpObject = null;
        }
    }
    public static unsafe void RocketDestroyInit(ROCKET_DESTROY* a)
    {
        memset(a->param, 0, 1034 * 40);
    }
    public static unsafe void RocketDestroyPause(ROCKET_DESTROY* a)
    {
    }
    public static unsafe void RocketDestroyResume(ROCKET_DESTROY* a)
    {
    }
    public static unsafe BOMBSPRAY_DESTROY._PARAM* ConstructParam(BOMBSPRAY_DESTROY._PARAM* a)
    {
        ConstructVector2(&a->mPos);
        ConstructVector2(&a->mMaxSize);
        return a;
    }
    public static unsafe void DestructBombSprayDestroy(BOMBSPRAY_DESTROY* a)
    {
        // The square and the mesh are freed separately. Each is nulled so a repeated call does
        // nothing.
        if (a->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(a->mUCG_SQUARE1.mpObject, 1);
            a->mUCG_SQUARE1.mpObject = null;
        }
        if (a->mUCG_MESH1.mpObject != null)
        {
            DeleteMesh(a->mUCG_MESH1.mpObject, 1);
            a->mUCG_MESH1.mpObject = null;
        }
    }
    public static unsafe void BombSprayDestroyInit(BOMBSPRAY_DESTROY* a)
    {
        memset(a->param, 0, (4 + 4 + 8 + 8 + 4 + 4 + 4 + 4 + 4 + 4) * 80);
    }
    public static unsafe void BombSprayDestroyAdd(BOMBSPRAY_DESTROY* a, D3DXVECTOR2* p_pos, D3DXVECTOR2* p_max_size)
    {
        byte i = 0;
        // Takes the first slot whose mUse is 0 among the 80. The request is dropped when every
        // slot is in use.
        for (; i < 80; i++)
        {
            if (a->param[i].mUse != 0)
            {
                continue;
            }
            memcpy(&a->param[i].mPos, p_pos, 8);
            memcpy(&a->param[i].mMaxSize, p_max_size, 8);
            a->param[i].mUse = 1;
            a->param[i].mModelAdd = 0;
            a->param[i].mModelAddRate = -1;
            a->param[i].mOpacity = 255;
            a->param[i].mModelSizeRate = 0.25f;
            // Gives each spray a random whole-degree starting rotation in 0..359.
            a->param[i].mRotateZ = (float)(rand() % 360);
            a->param[i].mOverFadeSquare = 255;
            break;
        }
    }
    public static unsafe void BombSprayDestroyMove(BOMBSPRAY_DESTROY* a)
    {
        byte i = 0;
        for (; i < 80; i++)
        {
            if (a->param[i].mUse != 1)
            {
                continue;
            }
            a->param[i].mUnits += 0.01f;
            // mModelAddRate starts at -1 and rises 0.08 per frame. mModelAdd = 1 - r * r, so it
            // climbs from 0 to its peak near r = 0 and then falls again. Opacity fades only once r
            // is past 0, which is after 13 frames (-1 + 13 * 0.08 = 0.04).
            if (a->param[i].mModelAddRate < 1)
            {
                a->param[i].mModelAddRate += 0.08f;
                a->param[i].mModelAdd = -a->param[i].mModelAddRate * a->param[i].mModelAddRate + 1;
                if (a->param[i].mModelAddRate > 0)
                {
                    // Opacity 255 drops 20 per frame. It is 55 after 10 steps and 35 after 11, so
                    // the slot frees on the 11th fading frame.
                    a->param[i].mOpacity -= 20;
                    if (a->param[i].mOpacity < 50)
                    {
                        a->param[i].mUse = 0;
                    }
                }
            }
            // mOverFadeSquare starts at 255 and drops 15 per frame, so it reaches exactly 0 after
            // 17 frames. The != 0 test depends on 255 being a multiple of 15. During those frames
            // the size rate grows from 0.25 to 0.25 + 17 * mMaxSize.x / 26.
            if (a->param[i].mOverFadeSquare != 0)
            {
                a->param[i].mOverFadeSquare -= 15;
                a->param[i].mModelSizeRate += a->param[i].mMaxSize.x / 26f;
            }
        }
    }
    public static unsafe void BombSprayDestroyPause(BOMBSPRAY_DESTROY* a)
    {
    }
    public static unsafe void BombSprayDestroyResume(BOMBSPRAY_DESTROY* a)
    {
    }
    public static unsafe BOMBEX_DESTROY._PARAM* ConstructParam(BOMBEX_DESTROY._PARAM* a)
    {
        ConstructVector2(&a->mPos);
        return a;
    }
    public static unsafe void DestructBombExDestroy(BOMBEX_DESTROY* a)
    {
        if (a->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(a->mUCG_SQUARE1.mpObject, 1);
            a->mUCG_SQUARE1.mpObject = null;
        }
        if (a->mUCG_MESH1.mpObject != null)
        {
            DeleteMesh(a->mUCG_MESH1.mpObject, 1);
            a->mUCG_MESH1.mpObject = null;
        }
    }
    public static unsafe void BombExDestroyInit(BOMBEX_DESTROY* a)
    {
        // Zeroes 80 entries of 24 bytes from the start of the object. Zero opacity marks every
        // slot free.
        memset(a, 0, 80 * (4 + 4 + 4 + 4 + 8));
    }
    public static unsafe void BombExDestroyAdd(BOMBEX_DESTROY* a, D3DXVECTOR2* p_pos, byte p_type)
    {
        byte i = 0;
        // For this effect a slot counts as free when its opacity is 0, not by a use flag. Anything
        // that retires a slot must therefore set its opacity back to 0.
        for (; i < 80; i++)
        {
            if (a->param[i].mOpacity != 0)
            {
                continue;
            }
            memcpy(&a->param[i].mPos, p_pos, 8);
            a->param[i].mType = p_type;
            a->param[i].mAddsize = 0;
            a->param[i].mOpacity = 255;
            // Only types 1 and 2 set mInsert. Other types keep whatever value the slot held
            // before.
            switch (a->param[i].mType)
            {
                case 1:
                    a->param[i].mInsert = 0.2f;
                    break;
                case 2:
                    a->param[i].mInsert = 0.1f;
                    break;
            }
            break;
        }
    }
    public static unsafe void BombExDestroyPause(BOMBEX_DESTROY* a)
    {
    }
    public static unsafe void BombExDestroyResume(BOMBEX_DESTROY* a)
    {
    }
    public static unsafe ROCKON_SITE._PARAM* ConstructParam(ROCKON_SITE._PARAM* a)
    {
        ConstructVector2((D3DXVECTOR2*)a);
        return a;
    }
    public static unsafe void RockOnSiteInit(ROCKON_SITE* a)
    {
        // 10 sight slots of 24 bytes. The zeroed mIndex marks each slot unused.
        memset(a->param, 0, (8 + 4 + 4 + 4 + 4) * 10);
        memset(a->search_use, 0, 4 * 10);
    }
    public static unsafe void RockOnSiteLock(ROCKON_SITE* a, int index, D3DXVECTOR2* p_pos)
    {
        byte i = 0;
        // mIndex stores index + 1, so 0 can mean an unused slot. A sight already locked on this
        // index only has its position moved and is marked seen this frame.
        for (; i < 10; i++)
        {
            if (a->param[i].mIndex != index + 1)
            {
                continue;
            }
            memcpy(&a->param[i].mPos, p_pos, 8);
            a->search_use[i] = 1;
            return;
        }
        i = 0;
        // A new lock-on takes the first unused slot and restarts its animation. With all 10 slots
        // taken, the request is ignored.
        for (; i < 10; i++)
        {
            if (a->param[i].mIndex != 0)
            {
                continue;
            }
            a->search_use[i] = 1;
            a->param[i].mIndex = index + 1;
            memcpy(&a->param[i].mPos, p_pos, 8);
            a->param[i].mTextuer1size = 0.3f;
            a->param[i].mTextuer2angle = 0;
            a->param[i].mTextuer2size = 0.25f;
            break;
        }
    }
    public static unsafe void DestructRockOnSite(ROCKON_SITE* a)
    {
        if (a->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(a->mUCG_SQUARE1.mpObject, 1);
            a->mUCG_SQUARE1.mpObject = null;
        }
    }
    public static unsafe void RockOnSiteMove(ROCKON_SITE* a)
    {
        byte i = 0;
        for (; i < 10; i++)
        {
            // A slot whose search_use was not set since the last call is freed. This drops sights
            // for targets that stopped reporting.
            if (a->search_use[i] == 0 && a->param[i].mIndex != 0)
            {
                a->param[i].mIndex = 0;
            }
        }
        i = 0;
        for (; i < 10; i++)
        {
            if (a->param[i].mIndex == 0)
            {
                continue;
            }
            // The outer sight grows 0.2 per frame from 0.3 until it reaches 3. It stops after 14
            // steps, at about 3.1.
            if (a->param[i].mTextuer1size < 3)
            {
                a->param[i].mTextuer1size += 0.2f;
            }
            // The inner sight spins 5 degrees per frame and wraps to stay in 0..359.
            a->param[i].mTextuer2angle += 5;
            if (a->param[i].mTextuer2angle >= 360)
            {
                a->param[i].mTextuer2angle -= 360;
            }
            // The inner size shrinks 0.005 per frame from 0.25 and snaps back to 0.3 once below
            // 0.2. This gives a pulse of about 20 frames after the first.
            a->param[i].mTextuer2size -= 0.005f;
            if (a->param[i].mTextuer2size < 0.2f)
            {
                a->param[i].mTextuer2size = 0.3f;
            }
        }
        // Clearing the seen flags here means RockOnSiteLock must be called each frame before
        // this, for every target still locked. Otherwise its sight is freed on the next call.
        memset(a->search_use, 0, 4 * 10);
    }
    public static unsafe D3DXVECTOR4* ConstructVector4(D3DXVECTOR4* a, float x, float y, float z, float w)
    {
        a->x = x;
        a->y = y;
        a->z = z;
        a->w = w;
        return a;
    }
    public static unsafe ID3DXEffect* get_mpEffect(FHONG_SHADE* a)
    {
        return a->mpEffect;
    }
    public static unsafe float get_mFhoterAddvalue(MYUD3D* a)
    {
        float return_result = a->mFhoterAddvalue;
        return return_result;
    }
    public static unsafe FHONG_SHADE* get_mFhongShade(MYUD3D* a)
    {
        return a->mFhongShade_1;
    }
    public static unsafe SHADOW_VOLUME* get_mShadowVolume(MYUD3D* a)
    {
        return a->mpShadowVolume;
    }
}
