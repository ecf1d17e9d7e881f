// The player weapons' pieces: the grenade impact, the plasma
// launch, the starts of the hit effects, the weapon choice, the bomb weapons' hit checks and the
// weapons' destructors. As in PlayerWeapons.cs, a weapon slot holds the 1-based index of its rect-table
// entry (36 bytes each) and a negative entry kind marks a hit.
internal unsafe partial class Module
{
    /// <summary>
    /// Frees the hit circle entry and the grenade slot that holds it: GrenadeCheckDestroy plays the
    /// impact sound but, unlike the other checks, leaves both set.
    /// </summary>
    public static unsafe void GrenadeFreeHit(MYGRENADE* grenade, _WEPONS_CIRCLE_TABLE* circle_table, byte circle_index)
    {
        *(int*)((nint)circle_table + circle_index * 28) = 0;
        for (byte i = 0; i < 8; i = (byte)(i + 1))
        {
            if (*(byte*)((nint)grenade + (nint)384 + i * 128) == circle_index + 1)
            {
                *(sbyte*)((nint)grenade + (nint)384 + i * 128) = 0;
            }
        }
    }

    /// <summary>
    /// Launches a plasma ball of size p_size from myPos into the first free of the 4 shots of 44
    /// bytes at 304 (rect index, level, size, then its rect at 8), and makes PlasmaFire wait p_wait
    /// frames (the byte at 2204) before the next one. Plasma has no hit check, so its entries are
    /// not deleted on a hit; the level is the power.
    /// </summary>
    public static unsafe void PlasmaLaunch(MYPLASMA* plasma, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* myPos, byte p_wait, float p_size, byte p_level)
    {
        for (byte i = 0; i < 4; i = (byte)(i + 1))
        {
            byte* shot = (byte*)((nint)plasma + (nint)304 + i * 44);
            if (*shot == 0)
            {
                SetRectf((_D3DRECTF*)(shot + 8), -p_size * 0.5f, p_size * 0.5f, p_size * 0.5f, -p_size * 0.5f);
                // Kind 20 sits beside the level-3 plasma rect's kind 21 (PlasmaFire).
                *shot = SetWeponsRectTable(rect_table, 140, 20, myPos, (_D3DRECTF*)(shot + 8), p_level, 0, 0);
                if (*shot != 0)
                {
                    *(shot + 1) = p_level;
                    *(float*)(shot + 4) = p_size;
                    *(byte*)((nint)plasma + (nint)2204) = p_wait;
                }
                break;
            }
        }
    }

    /// <summary>
    /// Starts the charge shot's hit effect at p_pos. The param block holds the position, then use,
    /// opacity, size and a size rate (ChargeShotDestroyInit clears it as 4-byte fields); the
    /// four chips start from the hit point and fly off at their fixed angles.
    /// </summary>
    public static unsafe void ChargeShotDestroyAdd(CHARGESHOT_DESTROY* self, D3DXVECTOR2* p_pos, float p_size)
    {
        memcpy(&self->param.pos, p_pos, 8);
        *(int*)((byte*)&self->param + 8) = 1;
        *(int*)((byte*)&self->param + 12) = 255;
        *(float*)((byte*)&self->param + 16) = p_size;
        *(float*)((byte*)&self->param + 20) = 0;
        for (byte i = 0; i < 4; i++)
        {
            memcpy(&self->chip[i].corner, p_pos, 8);
            *(float*)((byte*)&self->chip[i] + 12) = 0;
        }
    }

    /// <summary>
    /// As NormalShotDestroyAdd, over the 40 records of 80 bytes: use and opacity follow mInPos
    /// and mSize. The request is dropped when every record is in use.
    /// </summary>
    public static unsafe void NeutrinoDestroyAdd(NEUTRINO_DESTROY* self, D3DXVECTOR2* p_pos)
    {
        byte i = 0;
        for (; i < 40; i++)
        {
            NEUTRINO_DESTROY._PARAM* param = (NEUTRINO_DESTROY._PARAM*)self->param + i;
            if (*(int*)((byte*)param + 16) != 0)
            {
                continue;
            }
            memcpy(&param->mInPos, p_pos, 8);
            ConstructVector2(&param->mSize, 0.5f, 0.5f);
            *(int*)((byte*)param + 16) = 1;
            *(int*)((byte*)param + 20) = 255;
            break;
        }
    }

    /// <summary>
    /// As NormalShotDestroyAdd, over the 40 records of 1034 bytes: a use flag, then the
    /// explosion's position (_EX_PARAM) and its opacity.
    /// </summary>
    public static unsafe void RocketDestroyAdd(ROCKET_DESTROY* self, D3DXVECTOR2* p_pos)
    {
        byte i = 0;
        for (; i < 40; i++)
        {
            byte* param = self->param + i * 1034;
            if (*(int*)param != 0)
            {
                continue;
            }
            *(int*)param = 1;
            ConstructVector3((D3DXVECTOR3*)(param + 4), p_pos->x, p_pos->y, 0);
            *(int*)(param + 16) = 255;
            break;
        }
    }

    /// <summary>
    /// The slot-0 weapon that GlobalParam_AddWeapon recorded in the 16-bit word at 0 (code n is bit
    /// n - 1): 6 (search) or 3 (laser), else 0.
    /// </summary>
    public static unsafe int GET_WEAPON_TYPE(GLOBALPARAM* GlobalParam)
    {
        if ((*(ushort*)GlobalParam & (1 << 5)) != 0)
        {
            return 6;
        }
        if ((*(ushort*)GlobalParam & (1 << 2)) != 0)
        {
            return 3;
        }
        return 0;
    }

    /// <summary>
    /// Frees a slot whose rect entry was hit, and the entry, and returns the entry's position; a
    /// slot that is empty or not hit gives null.
    /// </summary>
    private static unsafe D3DXVECTOR2* TakeHit(byte* slot, _WEPONS_RECT_TABLE* rect_table)
    {
        if (*slot == 0 || *(int*)((nint)rect_table + (*slot - 1) * 36) >= 0)
        {
            return null;
        }
        _WEPONS_RECT_TABLE* entry = (_WEPONS_RECT_TABLE*)((nint)rect_table + (*slot - 1) * 36);
        *(int*)entry = 0;
        *slot = 0;
        return (D3DXVECTOR2*)&entry->pos;
    }

    /// <summary>
    /// A bomb's hit: an explosion of p_type and a spray at p_pos, and the bomb's impact sound.
    /// </summary>
    private static unsafe void BombHit(BOMBEX_DESTROY* p_BombExDestroy, BOMBSPRAY_DESTROY* p_BombSprayDestroy, D3DXVECTOR2* p_pos, byte p_type, int sound)
    {
        D3DXVECTOR2 size;
        ConstructVector2(&size, 1f, 1f);
        BombExDestroyAdd(p_BombExDestroy, p_pos, p_type);
        BombSprayDestroyAdd(p_BombSprayDestroy, p_pos, &size);
        PlaySoundBuffer(sound, 0u, 0u);
        SetSoundBufferPosition(sound, 0u);
    }

    /// <summary>
    /// The rockets are the 80 children of 12 bytes at 416, each with its rect index in its first
    /// byte. A hit starts the rocket's explosion and a spray and plays the sound at 12.
    /// </summary>
    public static unsafe void CHECK_ROCKET(MYROCKET* rocket, ROCKET_DESTROY* p_RocketDestroy, BOMBSPRAY_DESTROY* p_BombSprayDestroy, _WEPONS_RECT_TABLE* rect_table)
    {
        D3DXVECTOR2 size;
        ConstructVector2(&size, 1f, 1f);
        for (byte i = 0; i < 80; i = (byte)(i + 1))
        {
            D3DXVECTOR2* pos = TakeHit((byte*)((nint)rocket + (nint)416 + i * 12), rect_table);
            if (pos != null)
            {
                RocketDestroyAdd(p_RocketDestroy, pos);
                BombSprayDestroyAdd(p_BombSprayDestroy, pos, &size);
                PlaySoundBuffer(*(USOUNDBUFFER**)((nint)rocket + (nint)12), 0u, 0u);
                SetSoundBufferPosition(*(USOUNDBUFFER**)((nint)rocket + (nint)12), 0u);
            }
        }
    }

    /// <summary>
    /// The 3 bombs of 24 bytes at 20 (Mk82Move). A hit also lowers the live count at 104, as
    /// Mk82Move does when a bomb leaves the screen.
    /// </summary>
    public static unsafe void CHECK_MK82(MYMK82* mk82, BOMBEX_DESTROY* p_BombExDestroy, BOMBSPRAY_DESTROY* p_BombSprayDestroy, _WEPONS_RECT_TABLE* rect_table)
    {
        for (byte i = 0; i < 3; i = (byte)(i + 1))
        {
            D3DXVECTOR2* pos = TakeHit((byte*)((nint)mk82 + (nint)20 + i * 24), rect_table);
            if (pos != null)
            {
                *(int*)((nint)mk82 + (nint)104) = *(int*)((nint)mk82 + (nint)104) - 1;
                BombHit(p_BombExDestroy, p_BombSprayDestroy, pos, 1, *(int*)((nint)mk82 + (nint)100));
            }
        }
    }

    /// <summary>
    /// The 40 parents and their 6 close-ups each hold their rect index in their first byte; a
    /// parent bursts as a type 1 explosion, a close-up as a type 2.
    /// </summary>
    public static unsafe void CHECK_ROCKEYE(MYROCKEYE* self, BOMBEX_DESTROY* p_BombExDestroy, BOMBSPRAY_DESTROY* p_BombSprayDestroy, _WEPONS_RECT_TABLE* rect_table)
    {
        for (byte i = 0; i < 40; i++)
        {
            D3DXVECTOR2* pos = TakeHit(self->parent + i * 4, rect_table);
            if (pos != null)
            {
                BombHit(p_BombExDestroy, p_BombSprayDestroy, pos, 1, self->mpSounds[1]);
            }
            for (byte j = 0; j < 6; j++)
            {
                pos = TakeHit(self->closeup + (i * 6 + j) * 5, rect_table);
                if (pos != null)
                {
                    BombHit(p_BombExDestroy, p_BombSprayDestroy, pos, 2, self->mpSounds[1]);
                }
            }
        }
    }

    // The napalm and the maverick keep no shot slots, so they check no hit.
    public static unsafe void CHECK_NAPALM(MYNAPALM* napalm, BOMBEX_DESTROY* p_BombExDestroy, BOMBSPRAY_DESTROY* p_BombSprayDestroy, _WEPONS_RECT_TABLE* rect_table, _PLANE_RECT_TABLE* plane_table)
    {
    }

    public static unsafe void CHECK_MAVERICK(MYMAVERICK* maverick, BOMBEX_DESTROY* p_BombExDestroy, BOMBSPRAY_DESTROY* p_BombSprayDestroy, _WEPONS_RECT_TABLE* rect_table)
    {
    }

    // The destructors release the squares the weapon holds ahead of its first state block (its
    // sounds are not released, as in every destructor). MYSEARCH's are the fields its constructor
    // clears besides the sound.
    public static unsafe void DestructFade(MYFADE* self)
    {
        for (int i = 0; i < 36; i += 4)
        {
            Wepons_ReleaseSquare((int*)((nint)self + i));
        }
    }

    public static unsafe void DestructSearch(MYSEARCH* self)
    {
        Wepons_ReleaseSquare(&self->mWepons);
        Wepons_ReleaseSquare(&self->mWeponsKind);
        Wepons_ReleaseSquare(&self->mWeponsIndex);
    }

    public static unsafe void DestructRocket(MYROCKET* self)
    {
        Wepons_ReleaseSquare((int*)self);
        Wepons_ReleaseSquare((int*)((nint)self + 4));
    }

    public static unsafe void DestructGrenade(MYGRENADE* self)
    {
        for (int i = 0; i < 16; i += 4)
        {
            Wepons_ReleaseSquare((int*)((nint)self + i));
        }
    }

    // MYNEUTRINO and MYPLASMA keep about 300 bytes ahead of their state whose objects are not
    // shown, so they release nothing.
    public static unsafe void DestructNeutrino(MYNEUTRINO* self)
    {
    }

    public static unsafe void DestructPlasma(MYPLASMA* self)
    {
    }
}
