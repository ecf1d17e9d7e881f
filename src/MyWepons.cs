internal partial class Module
{
    /// <summary>
    /// Constructs in place each vector member of a rockeye parent entry: the position, three tag
    /// positions, the local size and two tag sizes. It returns the same pointer so the call can be
    /// used inside an expression.
    /// </summary>
    public static unsafe MYROCKEYE._PARENT_PARAM* ConstructRockEyeParentParam(MYROCKEYE._PARENT_PARAM* self)
    {
        ConstructVector3(&self->pos);
        ConstructVector3(&self->tag_pos[0]);
        ConstructVector3(&self->tag_pos[1]);
        ConstructVector3(&self->tag_pos[2]);
        ConstructVector2(&self->local_size);
        ConstructVector2(&self->tag_size[0]);
        ConstructVector2(&self->tag_size[1]);
        return self;
    }
    /// <summary>
    /// Only pos0 needs construction. The pointer passed in is handed back unchanged.
    /// </summary>
    public static unsafe MYROCKEYE._CHILD_PARAM* ConstructChildParam(MYROCKEYE._CHILD_PARAM* self)
    {
        ConstructVector2(&self->pos0);
        return self;
    }
    /// <summary>
    /// Sets the parent and closeup blocks and the touch field to zero, so the rockeye starts from
    /// an all-zero state.
    /// </summary>
    public static unsafe void INIT_ROCKEYE(MYROCKEYE* self)
    {
        memset(self->parent, 0, 40 * 4);
        memset(self->closeup, 0, 40 * 6 * 5);
        self->touch = 0;
    }
    /// <summary>
    /// Pauses both entries of mpSounds without checking their status. Deciding which ones to
    /// restart is left to RockEyeResumeSounds.
    /// </summary>
    public static unsafe void RockEyePauseSounds(MYROCKEYE* self)
    {
        PauseSoundBuffer((USOUNDBUFFER*)self->mpSounds[0]);
        PauseSoundBuffer((USOUNDBUFFER*)self->mpSounds[1]);
    }
    public static unsafe void RockEyeResumeSounds(MYROCKEYE* self)
    {
        int i = 0;
        // Each of the two sounds plays again only if it was playing when RockEyePauseSounds paused
        // it.
        for (; i < 2; i++)
        {
            if (GetSoundBufferStatus((USOUNDBUFFER*)self->mpSounds[i]) != 0)
            {
                PlaySoundBuffer((USOUNDBUFFER*)self->mpSounds[i], 0, 0);
            }
        }
    }
    /// <summary>
    /// Zeroes only the weapon references and the order-site sound pointer. The search slots and
    /// their counters are cleared by RESET_MYSEARCH.
    /// </summary>
    public static unsafe MYSEARCH* ConstructSearch(MYSEARCH* self)
    {
        self->mWepons = 0;
        self->mWeponsKind = 0;
        self->mWeponsIndex = 0;
        self->mpOrderSite = 0;
        return self;
    }
    /// <summary>
    /// Stops the order-site sound, releases line-table entries and zeroes the search state.
    /// line_table must hold at least 40 entries, because all 40 are read and may be written.
    /// </summary>
    public static unsafe void RESET_MYSEARCH(MYSEARCH* self, _WEPONS_LINE_TABLE* line_table)
    {
        StopSoundBuffer((USOUNDBUFFER*)self->mpOrderSite);
        byte i = 0;
        for (; i < 40; i++)
        {
            // Only kinds 6 and 7 are released. For example, an entry of kind 6 becomes 0, while an
            // entry of kind 3 keeps its 3.
            if (line_table[i].kind == 6 || line_table[i].kind == 7)
            {
                line_table[i].kind = 0;
            }
        }
        // Zeroes the search slots, then the angle, the weapon maximum and the danger-display
        // value, so the next search starts empty.
        memset(self->mSearch, 0, 20 * 16);
        self->mAngleZ = 0;
        self->mWeaponGetMax = 0;
        self->mIsDangerDisp = 0;
    }
    public static unsafe void SearchPauseSounds(MYSEARCH* self)
    {
        PauseSoundBuffer((USOUNDBUFFER*)self->mpOrderSite);
    }
    /// <summary>
    /// SearchPauseSounds pauses the order site unconditionally, so this check is what decides
    /// whether it plays again.
    /// </summary>
    public static unsafe void SearchResumeSounds(MYSEARCH* self)
    {
        if (GetSoundBufferStatus((USOUNDBUFFER*)self->mpOrderSite) != 0)
        {
            PlaySoundBuffer((USOUNDBUFFER*)self->mpOrderSite, 0, 1);
        }
    }
    /// <summary>
    /// Like the line and circle table constructors below, this only constructs the embedded pos
    /// vector and returns the same pointer.
    /// </summary>
    public static unsafe _WEPONS_RECT_TABLE* ConstructWeponsRectTable(_WEPONS_RECT_TABLE* self)
    {
        ConstructVector3(&self->pos);
        return self;
    }
    public static unsafe _WEPONS_LINE_TABLE* ConstructWeponsLineTable(_WEPONS_LINE_TABLE* self)
    {
        ConstructVector2(&self->pos);
        return self;
    }
    public static unsafe _WEPONS_CIRCLE_TABLE* ConstructWeponsCircleTable(_WEPONS_CIRCLE_TABLE* self)
    {
        ConstructVector2(&self->pos);
        return self;
    }
    /// <summary>
    /// Runs the destruct step first. Bit 0 of flags then decides whether the storage is also freed.
    /// Without that bit only the contents are torn down and the memory stays with the caller. The
    /// pointer is returned either way.
    /// </summary>
    public static unsafe void* DeleteFade(MYFADE* self, uint flags)
    {
        DestructFade(self);
        if ((flags & 0x01) != 0)
        {
            delete(self);
        }
        return self;
    }
    /// <summary>
    /// Same destruct-then-optionally-free pattern as DeleteFade, applied to a search object. The
    /// other Delete functions below follow it too.
    /// </summary>
    public static unsafe void* DeleteSearch(MYSEARCH* self, uint flags)
    {
        DestructSearch(self);
        if ((flags & 0x01) != 0)
        {
            delete(self);
        }
        return self;
    }
    public static unsafe void* DeleteNeutrino(MYNEUTRINO* self, uint flags)
    {
        DestructNeutrino(self);
        if ((flags & 0x01) != 0)
        {
            delete(self);
        }
        return self;
    }
    public static unsafe void* DeletePlasma(MYPLASMA* self, uint flags)
    {
        DestructPlasma(self);
        if ((flags & 0x01) != 0)
        {
            delete(self);
        }
        return self;
    }
    public static unsafe void* DeleteRocket(MYROCKET* self, uint flags)
    {
        DestructRocket(self);
        if ((flags & 0x01) != 0)
        {
            delete(self);
        }
        return self;
    }
    public static unsafe void* DeleteGrenade(MYGRENADE* self, uint flags)
    {
        DestructGrenade(self);
        if ((flags & 0x01) != 0)
        {
            delete(self);
        }
        return self;
    }
    public static unsafe void* DeleteNormalShotDestroy(NORMALSHOT_DESTROY* self, uint flags)
    {
        DestructNormalShotDestroy(self);
        if ((flags & 0x01) != 0)
        {
            delete(self);
        }
        return self;
    }
    public static unsafe void* DeleteChargeShotDestroy(CHARGESHOT_DESTROY* self, uint flags)
    {
        DestructChargeShotDestroy(self);
        if ((flags & 0x01) != 0)
        {
            delete(self);
        }
        return self;
    }
    public static unsafe void* DeleteNeutrinoDestroy(NEUTRINO_DESTROY* self, uint flags)
    {
        DestructNeutrinoDestroy(self);
        if ((flags & 0x01) != 0)
        {
            delete(self);
        }
        return self;
    }
    public static unsafe void* DeleteRocketDestroy(ROCKET_DESTROY* self, uint flags)
    {
        DestructRocketDestroy(self);
        if ((flags & 0x01) != 0)
        {
            delete(self);
        }
        return self;
    }
    public static unsafe void* DeleteBombSprayDestroy(BOMBSPRAY_DESTROY* self, uint flags)
    {
        DestructBombSprayDestroy(self);
        if ((flags & 0x01) != 0)
        {
            delete(self);
        }
        return self;
    }
    public static unsafe void* DeleteBombExDestroy(BOMBEX_DESTROY* self, uint flags)
    {
        DestructBombExDestroy(self);
        if ((flags & 0x01) != 0)
        {
            delete(self);
        }
        return self;
    }
    /// <summary>
    /// Per-frame step for the weapon set.
    /// </summary>
    public static unsafe void MOVE_MYWEPONS(MYWEPONS* self, GLOBALPARAM* GlobalParam)
    {
        // The charge shot is reset on every call, before the weapon type is looked at and whatever
        // that type is.
        ChargeShotReset(&self->mpChargeShot_Fhoter);
        int p_type = GET_WEAPON_TYPE(GlobalParam);
        // Type 3 starts a fade on mLaser using the weapons and line tables. Type 6 resets mHoming,
        // which also clears its kind 6 and 7 entries in mLineTable. Any other type, or a null
        // object for the matching type, adds nothing beyond the charge-shot reset.
        switch (p_type)
        {
            case 3:
                if (self->mLaser != null)
                {
                    FadeStart(self->mLaser, GlobalParam, &self->mWeaponsTable, &self->mLineTable);
                }
                break;
            case 6:
                if (self->mHoming != null)
                {
                    RESET_MYSEARCH(self->mHoming, &self->mLineTable);
                }
                break;
        }
    }
    /// <summary>
    /// Only the rocket and grenade objects are optional and checked for null. MK82, rockeye, napalm
    /// and maverick are embedded members and are always drawn. The grenade reads the circle table;
    /// all the others read the weapons table.
    /// </summary>
    public static unsafe void DRAW_MYWEPONS(MYWEPONS* self, MYUD3D* ud3d)
    {
        if (self->mMultiRocket != null)
        {
            DRAW_ROCKET(self->mMultiRocket, ud3d, &self->mWeaponsTable);
        }
        if (self->mGrenade != null)
        {
            DRAW_GRENADE(self->mGrenade, ud3d, &self->mCircleTable);
        }
        DRAW_MK82(&self->mMK82, ud3d, &self->mWeaponsTable);
        DRAW_ROCKEYE(&self->mPARENT_CHILD, ud3d, &self->mWeaponsTable);
        DRAW_NAPALM(&self->mNapalm, ud3d, &self->mWeaponsTable);
        DRAW_MAVERICK(&self->mMaverick, ud3d, &self->mWeaponsTable);
    }
    /// <summary>
    /// Draws only the laser, which DRAW_MYWEPONS leaves out. Both must be called to draw every
    /// weapon. A null mLaser draws nothing.
    /// </summary>
    public static unsafe void DRAW_MYWEPONS_LASER(MYWEPONS* self, MYUD3D* ud3d)
    {
        if (self->mLaser != null)
        {
            DRAW_LASER(self->mLaser, ud3d);
        }
    }
    public static unsafe void CHECK_MYWEPONS(MYWEPONS* self, _PLANE_RECT_TABLE* plane_table)
    {
        // The cast relies on the normal-shot state sitting at the start of MYWEPONS.
        NormalShotCheckDestroy((MYNORMSHOT*)self, self->mpNormalShotDestroy, &self->mWeaponsTable);
        // The charge shot is embedded, so it is checked on every call. The neutrino, rocket and
        // grenade checks below run only when their pointers are set.
        ChargeShotCheckDestroy(&self->mpChargeShot_Fhoter, self->mpChargeShotDestroy, &self->mWeaponsTable);
        if (self->mNeutraline != null)
        {
            NeutrinoCheckDestroy(self->mNeutraline, self->mpNeutrinoDestroy, &self->mWeaponsTable);
        }
        if (self->mMultiRocket != null)
        {
            CHECK_ROCKET(self->mMultiRocket, self->mpRocketDestroy, self->mpBombSprayDestroy, &self->mWeaponsTable);
        }
        if (self->mGrenade != null)
        {
            GrenadeCheckDestroy(self->mGrenade, &self->mCircleTable);
        }
        // MK82, rockeye, napalm and maverick all receive the same mpBombExDestroy and
        // mpBombSprayDestroy objects, so they share whatever slots those objects hold. Only napalm
        // also receives plane_table.
        CHECK_MK82(&self->mMK82, self->mpBombExDestroy, self->mpBombSprayDestroy, &self->mWeaponsTable);
        CHECK_ROCKEYE(&self->mPARENT_CHILD, self->mpBombExDestroy, self->mpBombSprayDestroy, &self->mWeaponsTable);
        CHECK_NAPALM(&self->mNapalm, self->mpBombExDestroy, self->mpBombSprayDestroy, &self->mWeaponsTable, plane_table);
        CHECK_MAVERICK(&self->mMaverick, self->mpBombExDestroy, self->mpBombSprayDestroy, &self->mWeaponsTable);
    }
    public static unsafe void MyWeponsPauseSounds(MYWEPONS* self)
    {
        // Optional weapons are paused only when their pointer is set. The embedded ones are
        // always paused.
        PauseSoundBuffer((USOUNDBUFFER*)self->mpOrderSite);
        NormalShotPauseSounds((MYNORMSHOT*)self);
        if (self->mLaser != null)
        {
            FadePauseSounds(self->mLaser);
        }
        if (self->mHoming != null)
        {
            SearchPauseSounds(self->mHoming);
        }
        if (self->mNeutraline != null)
        {
            NeutrinoPauseSounds(self->mNeutraline);
        }
        if (self->mPlasma != null)
        {
            PlasmaPauseSounds(self->mPlasma);
        }
        if (self->mMultiRocket != null)
        {
            RocketPauseSounds(self->mMultiRocket);
        }
        if (self->mGrenade != null)
        {
            GrenadePauseSounds(self->mGrenade);
        }
        // The embedded weapons are passed by address. They live inside MYWEPONS, so they have no
        // null case to test.
        ChargeShotPauseSounds(&self->mpChargeShot_Fhoter);
        Mk82PauseSounds(&self->mMK82);
        RockEyePauseSounds(&self->mPARENT_CHILD);
        NapalmPauseSounds(&self->mNapalm);
        MaverickPauseSounds(&self->mMaverick);
        // Destroy effects are paused after all weapons, each one only when it has been created.
        if (self->mpNormalShotDestroy != null)
        {
            NormalShotDestroyPause(self->mpNormalShotDestroy);
        }
        if (self->mpChargeShotDestroy != null)
        {
            ChargeShotDestroyPause(self->mpChargeShotDestroy);
        }
        if (self->mpNeutrinoDestroy != null)
        {
            NeutrinoDestroyPause(self->mpNeutrinoDestroy);
        }
        if (self->mpRocketDestroy != null)
        {
            RocketDestroyPause(self->mpRocketDestroy);
        }
        if (self->mpBombExDestroy != null)
        {
            BombExDestroyPause(self->mpBombExDestroy);
        }
        if (self->mpBombSprayDestroy != null)
        {
            BombSprayDestroyPause(self->mpBombSprayDestroy);
        }
    }
    public static unsafe void MyWeponsResumeSounds(MYWEPONS* self)
    {
        // The order site plays again only if it was playing when paused.
        if (GetSoundBufferStatus((USOUNDBUFFER*)self->mpOrderSite) != 0)
        {
            PlaySoundBuffer((USOUNDBUFFER*)self->mpOrderSite, 0, 1);
        }
        // Resume visits the same members in the same order as MyWeponsPauseSounds. A member added
        // to one of them needs the matching call in the other, or its sound stays paused or is
        // never paused.
        NormalShotResumeSounds((MYNORMSHOT*)self);
        if (self->mLaser != null)
        {
            FadeResumeSounds(self->mLaser);
        }
        if (self->mHoming != null)
        {
            SearchResumeSounds(self->mHoming);
        }
        if (self->mNeutraline != null)
        {
            NeutrinoResumeSounds(self->mNeutraline);
        }
        if (self->mPlasma != null)
        {
            PlasmaResumeSounds(self->mPlasma);
        }
        if (self->mMultiRocket != null)
        {
            RocketResumeSounds(self->mMultiRocket);
        }
        if (self->mGrenade != null)
        {
            GrenadeResumeSounds(self->mGrenade);
        }
        ChargeShotResumeSounds(&self->mpChargeShot_Fhoter);
        Mk82ResumeSounds(&self->mMK82);
        RockEyeResumeSounds(&self->mPARENT_CHILD);
        NapalmResumeSounds(&self->mNapalm);
        MaverickResumeSounds(&self->mMaverick);
        if (self->mpNormalShotDestroy != null)
        {
            NormalShotDestroyResume(self->mpNormalShotDestroy);
        }
        if (self->mpChargeShotDestroy != null)
        {
            ChargeShotDestroyResume(self->mpChargeShotDestroy);
        }
        if (self->mpNeutrinoDestroy != null)
        {
            NeutrinoDestroyResume(self->mpNeutrinoDestroy);
        }
        if (self->mpRocketDestroy != null)
        {
            RocketDestroyResume(self->mpRocketDestroy);
        }
        if (self->mpBombExDestroy != null)
        {
            BombExDestroyResume(self->mpBombExDestroy);
        }
        if (self->mpBombSprayDestroy != null)
        {
            BombSprayDestroyResume(self->mpBombSprayDestroy);
        }
    }
    public static unsafe TEXEL_ANIMATION2* get_mTexel(MYUD3D* self)
    {
        return self->mpTexel;
    }
    /// <summary>
    /// Constructs the position vector of one normal-shot effect slot and returns the slot.
    /// </summary>
    public static unsafe NORMALSHOT_DESTROY._PARAM* ConstructParam(NORMALSHOT_DESTROY._PARAM* self)
    {
        ConstructVector2(&self->pos);
        return self;
    }
    /// <summary>
    /// Deletes the square only when one exists, then nulls the pointer. Because of that, a second
    /// destruct call finds null and does nothing.
    /// </summary>
    public static unsafe void DestructNormalShotDestroy(NORMALSHOT_DESTROY* self)
    {
        if (self->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(self->mUCG_SQUARE1.mpObject, 1);
            self->mUCG_SQUARE1.mpObject = null;
        }
    }
    public static unsafe void NormalShotDestroyInit(NORMALSHOT_DESTROY* self)
    {
        // 10 slots of 20 bytes, so 200 bytes. Zeroing clears every mUse, which marks all slots
        // free for NormalShotDestroyAdd.
        memset(self->param, 0, 10 * (4 + 8 + 4 + 4));
    }
    /// <summary>
    /// Claims the first slot whose mUse is 0. If all 10 slots are in use, the effect is silently
    /// dropped.
    /// </summary>
    public static unsafe void NormalShotDestroyAdd(NORMALSHOT_DESTROY* self, D3DXVECTOR2* p_pos)
    {
        byte i = 0;
        for (; i < 10; i++)
        {
            if (self->param[i].mUse != 0)
            {
                continue;
            }
            // The 8 bytes copied are the two floats of the position.
            memcpy(&self->param[i].pos, p_pos, 8);
            self->param[i].mUse = 1;
            // A new effect starts at opacity 240 and size rate 0.7. NormalShotDestroyMove fades
            // and grows it from there.
            self->param[i].mOpacity = 240;
            self->param[i].mModelAddsizeRate = 0.7f;
            break;
        }
    }
    /// <summary>
    /// Advances every slot with mUse equal to 1, lowering its opacity by 20 and raising its size
    /// rate by 0.05 per call.
    /// </summary>
    public static unsafe void NormalShotDestroyMove(NORMALSHOT_DESTROY* self)
    {
        byte i = 0;
        for (; i < 10; i++)
        {
            if (self->param[i].mUse != 1)
            {
                continue;
            }
            self->param[i].mOpacity -= 20;
            self->param[i].mModelAddsizeRate += 0.05f;
            // The slot is freed only when opacity lands exactly on 0. Starting from 240 in steps
            // of 20, that happens on the 12th call, when the size rate is about 0.7 + 12 × 0.05 =
            // 1.3.
            if (self->param[i].mOpacity == 0)
            {
                self->param[i].mUse = 0;
            }
        }
    }
    /// <summary>
    /// Does nothing. MyWeponsPauseSounds still calls it whenever mpNormalShotDestroy is set, and
    /// the same holds for the other empty Pause and Resume functions of the destroy effects.
    /// </summary>
    public static unsafe void NormalShotDestroyPause(NORMALSHOT_DESTROY* self)
    {
    }
    public static unsafe void NormalShotDestroyResume(NORMALSHOT_DESTROY* self)
    {
    }
    public static unsafe CHARGESHOT_DESTROY._PARAM* ConstructParam(CHARGESHOT_DESTROY._PARAM* self)
    {
        ConstructVector2(&self->pos);
        return self;
    }
    public static unsafe CHARGESHOT_DESTROY._LINE* ConstructChargeShotDestroyLine(CHARGESHOT_DESTROY._LINE* self)
    {
        ConstructVector2(&self->corner);
        return self;
    }
    /// <summary>
    /// Constructs the param vector and the corner vector of all four chips, then clears the square
    /// pointer.
    /// </summary>
    public static unsafe CHARGESHOT_DESTROY* ConstructChargeShotDestroy(CHARGESHOT_DESTROY* self)
    {
        ConstructParam(&self->param);
        ConstructChargeShotDestroyLine(&self->chip[0]);
        ConstructChargeShotDestroyLine(&self->chip[1]);
        ConstructChargeShotDestroyLine(&self->chip[2]);
        ConstructChargeShotDestroyLine(&self->chip[3]);
        // A null mpObject lets DestructChargeShotDestroy skip the delete when no square was ever
        // created.
        self->mUCG_SQUARE1.mpObject = null;
        return self;
    }
    public static unsafe void DestructChargeShotDestroy(CHARGESHOT_DESTROY* self)
    {
        if (self->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(self->mUCG_SQUARE1.mpObject, 1);
            self->mUCG_SQUARE1.mpObject = null;
        }
    }
    /// <summary>
    /// Zeroes the param block and each of the four chips in turn, then gives the chips their
    /// starting angles.
    /// </summary>
    public static unsafe void ChargeShotDestroyInit(CHARGESHOT_DESTROY* self)
    {
        memset(&self->param, 0, 4 + 4 + 4 + 4 + 4 + 4);
        memset(self->chip, 0, 4 + 4 + 4 + 4);
        memset(&self->chip[1], 0, 4 + 4 + 4 + 4);
        memset(&self->chip[2], 0, 4 + 4 + 4 + 4);
        memset(&self->chip[3], 0, 4 + 4 + 4 + 4);
        // The angles are set after the zeroing above, which would otherwise wipe them. The four
        // chips start at 45, 140, 240 and 330.
        self->chip[0].angle = 45;
        self->chip[1].angle = 140;
        self->chip[2].angle = 240;
        self->chip[3].angle = 330;
    }
    public static unsafe void ChargeShotDestroyPause(CHARGESHOT_DESTROY* self)
    {
    }
    public static unsafe void ChargeShotDestroyResume(CHARGESHOT_DESTROY* self)
    {
    }
    public static unsafe NEUTRINO_DESTROY._PARAM* ConstructParam(NEUTRINO_DESTROY._PARAM* self)
    {
        ConstructVector2(&self->mInPos);
        ConstructVector2(&self->mSize);
        return self;
    }
    /// <summary>
    /// Uses the same guarded delete-and-null as DestructNormalShotDestroy, so repeated calls are
    /// harmless.
    /// </summary>
    public static unsafe void DestructNeutrinoDestroy(NEUTRINO_DESTROY* self)
    {
        if (self->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(self->mUCG_SQUARE1.mpObject, 1);
            self->mUCG_SQUARE1.mpObject = null;
        }
    }
    /// <summary>
    /// Zeroes the neutrino effect param block before use.
    /// </summary>
    public static unsafe void NeutrinoDestroyInit(NEUTRINO_DESTROY* self)
    {
        memset(self->param, 0, 40 * 80);
    }
    public static unsafe void NeutrinoDestroyPause(NEUTRINO_DESTROY* self)
    {
    }
    public static unsafe void NeutrinoDestroyResume(NEUTRINO_DESTROY* self)
    {
    }
    /// <summary>
    /// The cast relies on a three-component vector lying at the start of the struct. The child
    /// constructor below relies in the same way on a two-component vector.
    /// </summary>
    public static unsafe ROCKET_DESTROY.PARAM._EX_PARAM* ConstructRocketDestroyExParam(ROCKET_DESTROY.PARAM._EX_PARAM* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        return self;
    }
    public static unsafe ROCKET_DESTROY.PARAM._TALE_PARAM._CHILD_PARAM* ConstructChildParam(ROCKET_DESTROY.PARAM._TALE_PARAM._CHILD_PARAM* self)
    {
        ConstructVector2((D3DXVECTOR2*)self);
        return self;
    }
    public static unsafe void DestructRocketDestroy(ROCKET_DESTROY* self)
    {
        if (self->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(self->mUCG_SQUARE1.mpObject, 1);
            self->mUCG_SQUARE1.mpObject = null;
        }
    }
    /// <summary>
    /// Zeroes the rocket effect param block before use.
    /// </summary>
    public static unsafe void RocketDestroyInit(ROCKET_DESTROY* self)
    {
        memset(self->param, 0, 1034 * 40);
    }
    public static unsafe void RocketDestroyPause(ROCKET_DESTROY* self)
    {
    }
    public static unsafe void RocketDestroyResume(ROCKET_DESTROY* self)
    {
    }
    public static unsafe BOMBSPRAY_DESTROY._PARAM* ConstructParam(BOMBSPRAY_DESTROY._PARAM* self)
    {
        ConstructVector2(&self->mPos);
        ConstructVector2(&self->mMaxSize);
        return self;
    }
    /// <summary>
    /// The square and the mesh are checked and deleted independently, so an effect with only one of
    /// them created is still torn down. Each pointer is nulled after its delete.
    /// </summary>
    public static unsafe void DestructBombSprayDestroy(BOMBSPRAY_DESTROY* self)
    {
        if (self->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(self->mUCG_SQUARE1.mpObject, 1);
            self->mUCG_SQUARE1.mpObject = null;
        }
        if (self->mUCG_MESH1.mpObject != null)
        {
            DeleteMesh(self->mUCG_MESH1.mpObject, 1);
            self->mUCG_MESH1.mpObject = null;
        }
    }
    /// <summary>
    /// Zeroes 80 param entries, so their mUse flags start at 0 and BombSprayDestroyAdd sees them as
    /// free.
    /// </summary>
    public static unsafe void BombSprayDestroyInit(BOMBSPRAY_DESTROY* self)
    {
        memset(self->param, 0, (4 + 4 + 8 + 8 + 4 + 4 + 4 + 4 + 4 + 4) * 80);
    }
    /// <summary>
    /// Claims the first of 80 slots whose mUse is 0 and starts a spray effect there. When none is
    /// free, the request is dropped.
    /// </summary>
    public static unsafe void BombSprayDestroyAdd(BOMBSPRAY_DESTROY* self, D3DXVECTOR2* p_pos, D3DXVECTOR2* p_max_size)
    {
        byte i = 0;
        for (; i < 80; i++)
        {
            if (self->param[i].mUse != 0)
            {
                continue;
            }
            memcpy(&self->param[i].mPos, p_pos, 8);
            memcpy(&self->param[i].mMaxSize, p_max_size, 8);
            self->param[i].mUse = 1;
            self->param[i].mModelAdd = 0;
            // mModelAddRate starts at -1. BombSprayDestroyMove therefore runs a swelling phase of
            // mModelAdd before the opacity begins to fall.
            self->param[i].mModelAddRate = -1;
            self->param[i].mOpacity = 255;
            self->param[i].mModelSizeRate = 0.25f;
            // Each spray gets a random whole-degree rotation from 0 to 359, provided rand returns
            // a non-negative value.
            self->param[i].mRotateZ = (float)(rand() % 360);
            self->param[i].mOverFadeSquare = 255;
            break;
        }
    }
    /// <summary>
    /// Advances every slot with mUse equal to 1. The swell-and-fade phase and the square fade run
    /// side by side.
    /// </summary>
    public static unsafe void BombSprayDestroyMove(BOMBSPRAY_DESTROY* self)
    {
        byte i = 0;
        for (; i < 80; i++)
        {
            if (self->param[i].mUse != 1)
            {
                continue;
            }
            // mUnits grows on every call, but nothing in BombSprayDestroyAdd sets it, so it
            // carries whatever value the slot already held.
            self->param[i].mUnits += 0.01f;
            if (self->param[i].mModelAddRate < 1)
            {
                self->param[i].mModelAddRate += 0.08f;
                // mModelAdd = 1 − rate², so it rises from 0 to a peak of 1 as the rate passes 0
                // and then falls again. For example, a rate of -0.52 gives about 0.73, and a rate
                // of 0.04 gives about 0.998.
                self->param[i].mModelAdd = -self->param[i].mModelAddRate * self->param[i].mModelAddRate + 1;
                // Opacity starts falling only once the rate is positive, which happens on the 13th
                // call (-1 + 13 × 0.08 = 0.04). From 255 in steps of 20 it drops below 50 after 11
                // such calls, at 35, so the slot is freed on the 23rd call.
                if (self->param[i].mModelAddRate > 0)
                {
                    self->param[i].mOpacity -= 20;
                    if (self->param[i].mOpacity < 50)
                    {
                        self->param[i].mUse = 0;
                    }
                }
            }
            // The square fades from 255 in steps of 15, which takes 17 calls. Each of those calls
            // grows the size rate by mMaxSize.x / 26, ending near 0.25 + 17 × mMaxSize.x / 26.
            if (self->param[i].mOverFadeSquare != 0)
            {
                self->param[i].mOverFadeSquare -= 15;
                self->param[i].mModelSizeRate += self->param[i].mMaxSize.x / 26f;
            }
        }
    }
    public static unsafe void BombSprayDestroyPause(BOMBSPRAY_DESTROY* self)
    {
    }
    public static unsafe void BombSprayDestroyResume(BOMBSPRAY_DESTROY* self)
    {
    }
    public static unsafe BOMBEX_DESTROY._PARAM* ConstructParam(BOMBEX_DESTROY._PARAM* self)
    {
        ConstructVector2(&self->mPos);
        return self;
    }
    public static unsafe void DestructBombExDestroy(BOMBEX_DESTROY* self)
    {
        if (self->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(self->mUCG_SQUARE1.mpObject, 1);
            self->mUCG_SQUARE1.mpObject = null;
        }
        if (self->mUCG_MESH1.mpObject != null)
        {
            DeleteMesh(self->mUCG_MESH1.mpObject, 1);
            self->mUCG_MESH1.mpObject = null;
        }
    }
    /// <summary>
    /// Zeroes a block from the start of the object, 80 × 24 bytes long.
    /// </summary>
    public static unsafe void BombExDestroyInit(BOMBEX_DESTROY* self)
    {
        memset(self, 0, 80 * (4 + 4 + 4 + 4 + 8));
    }
    /// <summary>
    /// Claims the first of 80 slots whose opacity is 0 and starts an effect of type p_type there.
    /// </summary>
    public static unsafe void BombExDestroyAdd(BOMBEX_DESTROY* self, D3DXVECTOR2* p_pos, byte p_type)
    {
        byte i = 0;
        for (; i < 80; i++)
        {
            // A free slot here is one with opacity 0, not a mUse flag as in the spray effect.
            if (self->param[i].mOpacity != 0)
            {
                continue;
            }
            memcpy(&self->param[i].mPos, p_pos, 8);
            self->param[i].mType = p_type;
            self->param[i].mAddsize = 0;
            self->param[i].mOpacity = 255;
            // Type 1 sets mInsert to 0.2 and type 2 sets it to 0.1. Any other type leaves mInsert
            // as the slot already had it.
            switch (self->param[i].mType)
            {
                case 1:
                    self->param[i].mInsert = 0.2f;
                    break;
                case 2:
                    self->param[i].mInsert = 0.1f;
                    break;
            }
            break;
        }
    }
    public static unsafe void BombExDestroyPause(BOMBEX_DESTROY* self)
    {
    }
    public static unsafe void BombExDestroyResume(BOMBEX_DESTROY* self)
    {
    }
    /// <summary>
    /// The cast relies on the position vector lying at the start of the struct.
    /// </summary>
    public static unsafe ROCKON_SITE._PARAM* ConstructParam(ROCKON_SITE._PARAM* self)
    {
        ConstructVector2((D3DXVECTOR2*)self);
        return self;
    }
    /// <summary>
    /// Zeroes the 10 sight slots and their 10 seen flags, so every sight starts free.
    /// </summary>
    public static unsafe void RockOnSiteInit(ROCKON_SITE* self)
    {
        memset(self->param, 0, (8 + 4 + 4 + 4 + 4) * 10);
        memset(self->search_use, 0, 4 * 10);
    }
    /// <summary>
    /// Puts a lock sight on target index at p_pos. An existing sight for that target is reused;
    /// otherwise a new one is started.
    /// </summary>
    public static unsafe void RockOnSiteLock(ROCKON_SITE* self, int index, D3DXVECTOR2* p_pos)
    {
        byte i = 0;
        for (; i < 10; i++)
        {
            // mIndex stores index + 1, so that 0 can mean a free sight. Target 0, for example, is
            // stored as 1.
            if (self->param[i].mIndex != index + 1)
            {
                continue;
            }
            memcpy(&self->param[i].mPos, p_pos, 8);
            self->search_use[i] = 1;
            return;
        }
        // No sight holds this target yet, so the first free one is claimed. If all 10 are taken,
        // the lock is dropped.
        i = 0;
        for (; i < 10; i++)
        {
            if (self->param[i].mIndex != 0)
            {
                continue;
            }
            self->search_use[i] = 1;
            self->param[i].mIndex = index + 1;
            memcpy(&self->param[i].mPos, p_pos, 8);
            // A fresh sight starts with sizes 0.3 and 0.25 at angle 0, and RockOnSiteMove animates
            // it from there. A reused sight only has its position updated, so its animation
            // carries on.
            self->param[i].mTextuer1size = 0.3f;
            self->param[i].mTextuer2angle = 0;
            self->param[i].mTextuer2size = 0.25f;
            break;
        }
    }
    public static unsafe void DestructRockOnSite(ROCKON_SITE* self)
    {
        if (self->mUCG_SQUARE1.mpObject != null)
        {
            DeleteSquare(self->mUCG_SQUARE1.mpObject, 1);
            self->mUCG_SQUARE1.mpObject = null;
        }
    }
    /// <summary>
    /// Frees sights that were not locked since the previous call, then animates the ones that are
    /// left.
    /// </summary>
    public static unsafe void RockOnSiteMove(ROCKON_SITE* self)
    {
        byte i = 0;
        for (; i < 10; i++)
        {
            // A flag that is still 0 means RockOnSiteLock did not touch this sight since the last
            // Move, so the sight is released.
            if (self->search_use[i] == 0 && self->param[i].mIndex != 0)
            {
                self->param[i].mIndex = 0;
            }
        }
        i = 0;
        for (; i < 10; i++)
        {
            if (self->param[i].mIndex == 0)
            {
                continue;
            }
            // The first texture grows by 0.2 per call until it reaches 3. Starting from 0.3, it
            // passes 3 on the 14th call and ends near 3.1.
            if (self->param[i].mTextuer1size < 3)
            {
                self->param[i].mTextuer1size += 0.2f;
            }
            // Turns the second texture 5 degrees per call and keeps the angle within 0 to 360. For
            // example, 355 + 5 gives 360, which wraps to 0.
            self->param[i].mTextuer2angle += 5;
            if (self->param[i].mTextuer2angle >= 360)
            {
                self->param[i].mTextuer2angle -= 360;
            }
            // The second texture shrinks by 0.005 per call. Once it drops below 0.2 it jumps back
            // to 0.3, so it pulses in a cycle of about 20 calls.
            self->param[i].mTextuer2size -= 0.005f;
            if (self->param[i].mTextuer2size < 0.2f)
            {
                self->param[i].mTextuer2size = 0.3f;
            }
        }
        // Clearing the seen flags here means RockOnSiteLock must be called each frame before
        // this, for every target still locked. Otherwise its sight is freed on the next call.
        memset(self->search_use, 0, 4 * 10);
    }
    /// <summary>
    /// Stores all four components and returns the same pointer, so the vector can be built inside
    /// an expression.
    /// </summary>
    public static unsafe D3DXVECTOR4* ConstructVector4(D3DXVECTOR4* self, float x, float y, float z, float w)
    {
        self->x = x;
        self->y = y;
        self->z = z;
        self->w = w;
        return self;
    }
    /// <summary>
    /// This accessor and the ones below return the stored pointer or value directly, without
    /// checks.
    /// </summary>
    public static unsafe ID3DXEffect* get_mpEffect(FHONG_SHADE* self)
    {
        return self->mpEffect;
    }
    public static unsafe float get_mFhoterAddvalue(MYUD3D* self)
    {
        float return_result = self->mFhoterAddvalue;
        return return_result;
    }
    public static unsafe FHONG_SHADE* get_mFhongShade(MYUD3D* self)
    {
        return self->mFhongShade_1;
    }
    public static unsafe SHADOW_VOLUME* get_mShadowVolume(MYUD3D* self)
    {
        return self->mpShadowVolume;
    }
}
