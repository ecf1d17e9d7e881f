// GLOBALPARAM's weapons and remaining count, MYUD3D's release and shader switches, and the
// destructors of the warning, stage 2 and the team logo.
internal unsafe partial class Module
{
    /// <summary>
    /// Records a weapon choice code (3 or 6, 8 or 9, 11 or 13, and 16) in the 16-bit word at 0
    /// that GlobalParam_ClearWeaponFlags clears.
    /// </summary>
    public static unsafe void GlobalParam_AddWeapon(GLOBALPARAM* self, int code)
    {
        // Code n sets bit n - 1, so the codes 1 to 16 fill the word.
        *(ushort*)self = (ushort)(*(ushort*)self | (1 << (code - 1)));
    }

    public static unsafe void GlobalParam_IncrementRemaining(GLOBALPARAM* self)
    {
        self->Remaining = (byte)(self->Remaining + 1);
    }

    /// <summary>
    /// The level of weapon slot 0, 1 or 2: the wing, life and power maxima that
    /// GlobalParam_ResetMaxima and GlobalParam_RaiseMaxima set.
    /// </summary>
    public static unsafe byte GlobalParam_GetWeaponLevel(GLOBALPARAM* self, int index)
    {
        switch (index)
        {
            case 0:
                return self->Wing_max;
            case 1:
                return self->Life_max;
            case 2:
                return self->Power_max;
        }
        return 0;
    }

    /// <summary>
    /// Releases the effects (MyUD3D_DeleteEffects), then the texel animations and the shadow
    /// volume, each with flag 1, and clears their fields.
    /// </summary>
    public static unsafe void MyUD3D_Destruct(MYUD3D* self)
    {
        MyUD3D_DeleteEffects(self);
        if (*(int*)((byte*)self + 144) != 0)
        {
            TexelAnimation_Delete(GetTexelAnimation(self), 1u);
            *(int*)((byte*)self + 144) = 0;
        }
        if (self->mpTexel != null)
        {
            TexelAnimation2_Delete(self->mpTexel, 1u);
            self->mpTexel = null;
        }
        if (self->mpShadowVolume != null)
        {
            ShadowVolume_Delete(self->mpShadowVolume, 1u);
            self->mpShadowVolume = null;
        }
    }

    /// <summary>
    /// Returns 1 when the object in pointer slot key from +144 exists. Slot 0 is the texel
    /// animation and slot 6 the shadow volume, the one user of the stencil that Title_Draw then
    /// clears.
    /// </summary>
    public static unsafe int HasShader(MYUD3D* self, int key)
    {
        if (*(int*)((byte*)self + 144 + key * 4) != 0)
        {
            return 1;
        }
        return 0;
    }

    // D3DRS_FOGENABLE: the fixed-function fog used for the ground plane where the fog shader is
    // not loaded.
    public static unsafe void SetFogEnable(MYUD3D* self, int on)
    {
        (*(IDirect3DDevice9**)((nint)self + 64))->SetRenderState(28, (uint)on);
    }

    /// <summary>
    /// Deletes the two objects at +0 and +4 that Warning_Construct clears. The sound at +32 is only
    /// a handle.
    /// </summary>
    public static unsafe void Warning_Destruct(UCWARNING* warning)
    {
        UCSQUARE1* square;
        for (int i = 0; i < 2; i++)
        {
            if (*((int*)warning + i) != 0)
            {
                square = (UCSQUARE1*)*((int*)warning + i);
                if (square != null) DeleteSquare(square, 1u);
                *((int*)warning + i) = 0;
            }
        }
    }

    /// <summary>
    /// Deletes what the stage holds by pointer, in the order of the deleting destructors
    /// DeleteWepons, StageStartLogo_Delete and Warning_Delete: the enemy weapons at int 33493, the
    /// stage-start logo at 33494 and the warning at 33495.
    /// </summary>
    public static unsafe void Stage2_Destruct(STAGE2* stage)
    {
        if (*((int*)stage + 33493) != 0)
        {
            DeleteWepons((E_WEPONS*)*((int*)stage + 33493), 1u);
            *((int*)stage + 33493) = 0;
        }
        if (*((int*)stage + 33494) != 0)
        {
            StageStartLogo_Delete((STAGESTART_LOGO*)*((int*)stage + 33494), 1u);
            *((int*)stage + 33494) = 0;
        }
        if (*((int*)stage + 33495) != 0)
        {
            Warning_Delete((UCWARNING*)*((int*)stage + 33495), 1u);
            *((int*)stage + 33495) = 0;
        }
    }

    /// <summary>
    /// Deletes the blur filter the team logo holds at 0 (BlurFilter3_Delete is its deleting
    /// destructor).
    /// </summary>
    public static unsafe void TeamLogo_Destruct(UCTEAMLOGO* self)
    {
        if (*(int*)self != 0)
        {
            BlurFilter3_Delete((BLURFILTER3*)*(int*)self, 1u);
            *(int*)self = 0;
        }
    }
}
