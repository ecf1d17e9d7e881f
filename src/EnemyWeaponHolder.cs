/*
 * Manages one enemy's weapon block. The block starts with a row of 32-bit slots, each holding the
 * address of one weapon object or zero when that weapon is absent. After the slots come three
 * shared hit tables at fixed byte offsets (rectangle at 72, line at 7272, circle at 7912) and a
 * shared 3D vector at 9032. Each public method reads the slots, skips any that are zero, and
 * passes each live object together with the table and vector it needs to that weapon's own Fire,
 * Update, Draw, ReleaseHits, PauseSound or Release routine. DestroyWepons is the only method that
 * frees objects and writes zero back into the slots.
 */
using System;

/// <summary>
/// E_WEPONS の発射・更新・描画・解放処理
/// </summary>
internal partial class Module
{

    /// <summary>
    /// Frees every weapon object whose slot is non-zero and then zeroes that slot. All the other
    /// entry points test for zero before using a slot, so afterwards they treat the weapon as
    /// absent. A second call finds only zeros and does nothing.
    /// </summary>
    public static unsafe void DestroyWepons(E_WEPONS* weapons)
    {

        // Each block below follows the same steps: read the slot, cast it to its weapon type, run
        // that type's Delete with flags 1, then write zero back. The zero is written only after
        // the delete, so the slot still holds the old address while teardown runs.
        if (*((Int32*)weapons) != 0)
        {
            E_NORMSHOT* normShot = (E_NORMSHOT*)*((Int32*)weapons);
            if (normShot != null)
            {
                // Flags 1 sets bit 0, so the Delete call runs the weapon's Release teardown and
                // then frees the memory. The pointer it returns is ignored.
                DeleteNormShot(normShot, 1);
            }
            *((Int32*)weapons) = 0;
        }
        if (*((Int32*)((byte*)weapons + 4)) != 0)
        {
            E_NORMSHOT2* normShot2 = (E_NORMSHOT2*)*((Int32*)((byte*)weapons + 4));
            if (normShot2 != null)
            {
                DeleteNormShot2(normShot2, 1);
            }
            *((Int32*)((byte*)weapons + 4)) = 0;
        }
        // The visit order differs from the slot order. NormShot3 sits at offset 44, not next to
        // NormShot2 at 4, so the seven normal-shot kinds are spread across offsets 0, 4, 44, 48,
        // 52, 56 and 68.
        if (*((Int32*)((byte*)weapons + 44)) != 0)
        {
            E_NORMSHOT3* normShot3 = (E_NORMSHOT3*)*((Int32*)((byte*)weapons + 44));
            if (normShot3 != null)
            {
                DeleteNormShot3(normShot3, 1);
            }
            *((Int32*)((byte*)weapons + 44)) = 0;
        }
        if (*((Int32*)((byte*)weapons + 48)) != 0)
        {
            E_NORMSHOT4* normShot4 = (E_NORMSHOT4*)*((Int32*)((byte*)weapons + 48));
            if (normShot4 != null)
            {
                DeleteNormShot4(normShot4, 1);
            }
            *((Int32*)((byte*)weapons + 48)) = 0;
        }
        if (*((Int32*)((byte*)weapons + 52)) != 0)
        {
            E_NORMSHOT5* normShot5 = (E_NORMSHOT5*)*((Int32*)((byte*)weapons + 52));
            if (normShot5 != null)
            {
                DeleteNormShot5(normShot5, 1);
            }
            *((Int32*)((byte*)weapons + 52)) = 0;
        }
        if (*((Int32*)((byte*)weapons + 56)) != 0)
        {
            E_NORMSHOT6* normShot6 = (E_NORMSHOT6*)*((Int32*)((byte*)weapons + 56));
            if (normShot6 != null)
            {
                DeleteNormShot6(normShot6, 1);
            }
            *((Int32*)((byte*)weapons + 56)) = 0;
        }
        if (*((Int32*)((byte*)weapons + 68)) != 0)
        {
            E_NORMSHOT7* normShot7 = (E_NORMSHOT7*)*((Int32*)((byte*)weapons + 68));
            if (normShot7 != null)
            {
                DeleteNormShot7(normShot7, 1);
            }
            *((Int32*)((byte*)weapons + 68)) = 0;
        }
        // Missile 1 is at offset 8. Lasers 1 to 5 follow at 12, 16, 20, 24 and 28, and homing
        // shots 1 to 3 at 32, 36 and 40.
        if (*((Int32*)((byte*)weapons + 8)) != 0)
        {
            E_MISSILE1* missile1 = (E_MISSILE1*)*((Int32*)((byte*)weapons + 8));
            if (missile1 != null)
            {
                DeleteMissile1(missile1, 1);
            }
            *((Int32*)((byte*)weapons + 8)) = 0;
        }
        if (*((Int32*)((byte*)weapons + 12)) != 0)
        {
            E_LASER1* laser1 = (E_LASER1*)*((Int32*)((byte*)weapons + 12));
            if (laser1 != null)
            {
                DeleteLaser1(laser1, 1);
            }
            *((Int32*)((byte*)weapons + 12)) = 0;
        }
        if (*((Int32*)((byte*)weapons + 16)) != 0)
        {
            E_LASER2* laser2 = (E_LASER2*)*((Int32*)((byte*)weapons + 16));
            if (laser2 != null)
            {
                DeleteLaser2(laser2, 1);
            }
            *((Int32*)((byte*)weapons + 16)) = 0;
        }
        if (*((Int32*)((byte*)weapons + 20)) != 0)
        {
            E_LASER3* laser3 = (E_LASER3*)*((Int32*)((byte*)weapons + 20));
            if (laser3 != null)
            {
                DeleteLaser3(laser3, 1);
            }
            *((Int32*)((byte*)weapons + 20)) = 0;
        }
        if (*((Int32*)((byte*)weapons + 24)) != 0)
        {
            E_LASER4* laser4 = (E_LASER4*)*((Int32*)((byte*)weapons + 24));
            if (laser4 != null)
            {
                DeleteLaser4(laser4, 1);
            }
            *((Int32*)((byte*)weapons + 24)) = 0;
        }
        if (*((Int32*)((byte*)weapons + 28)) != 0)
        {
            E_LASER5* laser5 = (E_LASER5*)*((Int32*)((byte*)weapons + 28));
            if (laser5 != null)
            {
                DeleteLaser5(laser5, 1);
            }
            *((Int32*)((byte*)weapons + 28)) = 0;
        }
        if (*((Int32*)((byte*)weapons + 32)) != 0)
        {
            E_HORMING1* horming1 = (E_HORMING1*)*((Int32*)((byte*)weapons + 32));
            if (horming1 != null)
            {
                DeleteHorming1(horming1, 1);
            }
            *((Int32*)((byte*)weapons + 32)) = 0;
        }
        if (*((Int32*)((byte*)weapons + 36)) != 0)
        {
            E_HORMING2* horming2 = (E_HORMING2*)*((Int32*)((byte*)weapons + 36));
            if (horming2 != null)
            {
                DeleteHorming2(horming2, 1);
            }
            *((Int32*)((byte*)weapons + 36)) = 0;
        }
        if (*((Int32*)((byte*)weapons + 40)) != 0)
        {
            E_HORMING3* horming3 = (E_HORMING3*)*((Int32*)((byte*)weapons + 40));
            if (horming3 != null)
            {
                DeleteHorming3(horming3, 1);
            }
            *((Int32*)((byte*)weapons + 40)) = 0;
        }
        // The explosion shot at offset 64 is destroyed before the lightning weapon at 60, so the
        // last two slots are handled out of offset order.
        if (*((Int32*)((byte*)weapons + 64)) != 0)
        {
            E_EXPLOSIONSHOT1* explosionShot1 = (E_EXPLOSIONSHOT1*)*((Int32*)((byte*)weapons + 64));
            if (explosionShot1 != null)
            {
                DeleteExplosionShot1(explosionShot1, 1);
            }
            *((Int32*)((byte*)weapons + 64)) = 0;
        }
        if (*((Int32*)((byte*)weapons + 60)) != 0)
        {
            E_LIGHTNING1* lightning1 = (E_LIGHTNING1*)*((Int32*)((byte*)weapons + 60));
            if (lightning1 != null)
            {
                DeleteLightning1(lightning1, 1);
            }
            *((Int32*)((byte*)weapons + 60)) = 0;
        }
    }
    /// <summary>
    /// This follows the scalar deleting destructor pattern. It always runs NormShot_Release as
    /// teardown, and bit 0 of flags decides whether the memory is also released. It returns the
    /// same pointer it was given, which after a delete no longer points to live memory.
    /// </summary>
    public static unsafe void* DeleteNormShot(E_NORMSHOT* shot, UInt32 flags)
    {
        // Teardown runs whatever the flags are. A call with flags 0 therefore leaves the object
        // torn down but still allocated.
        NormShot_Release(shot);
        // Only bit 0 counts. For example, flags 1 or 3 frees the memory, while flags 0 or 2 does
        // not.
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        // The caller gets back the address it passed in, and after a free that address must not be
        // dereferenced.
        return (void*)shot;
    }
    /// <summary>
    /// Same shape as DeleteNormShot, with NormShot2_Release as the teardown step. The remaining
    /// Delete methods below differ only in the weapon type and Release routine they call.
    /// </summary>
    public static unsafe void* DeleteNormShot2(E_NORMSHOT2* shot, UInt32 flags)
    {
        NormShot2_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteNormShot3(E_NORMSHOT3* shot, UInt32 flags)
    {
        NormShot3_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteNormShot4(E_NORMSHOT4* shot, UInt32 flags)
    {
        NormShot4_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteNormShot5(E_NORMSHOT5* shot, UInt32 flags)
    {
        NormShot5_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteNormShot6(E_NORMSHOT6* shot, UInt32 flags)
    {
        NormShot6_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteNormShot7(E_NORMSHOT7* shot, UInt32 flags)
    {
        NormShot7_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    /// <summary>
    /// This has the same contract as the other Delete methods, with Missile1_Release as the
    /// teardown step.
    /// </summary>
    public static unsafe void* DeleteMissile1(E_MISSILE1* shot, UInt32 flags)
    {
        Missile1_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteLaser1(E_LASER1* shot, UInt32 flags)
    {
        Laser1_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteLaser2(E_LASER2* shot, UInt32 flags)
    {
        Laser2_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteLaser3(E_LASER3* shot, UInt32 flags)
    {
        Laser3_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteLaser4(E_LASER4* shot, UInt32 flags)
    {
        Laser4_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteLaser5(E_LASER5* shot, UInt32 flags)
    {
        Laser5_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteHorming1(E_HORMING1* shot, UInt32 flags)
    {
        Horming1_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteHorming2(E_HORMING2* shot, UInt32 flags)
    {
        Horming2_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteHorming3(E_HORMING3* shot, UInt32 flags)
    {
        Horming3_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteExplosionShot1(E_EXPLOSIONSHOT1* shot, UInt32 flags)
    {
        ExplosionShot1_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }
    public static unsafe void* DeleteLightning1(E_LIGHTNING1* shot, UInt32 flags)
    {
        Lightning1_Release(shot);
        if ((flags & 1) != 0)
        {
            delete((void*)shot);
        }

        return (void*)shot;
    }

    /// <summary>
    /// Fires a basic shot from the object in slot 0 at the given position, direction, angle and
    /// type. The shot's hit data goes into the shared rectangle table at offset 72.
    /// </summary>
    public static unsafe void ShootNormShot(E_WEPONS* weapons, D3DXVECTOR3* p_pos, D3DXVECTOR2* p_dir, Single p_angle, Byte p_type)
    {
        // An empty slot makes the call a silent no-op. The same empty-then-else shape guards every
        // Shoot, End, Cancel and Clear method that follows.
        if (*((Int32*)weapons) == 0)
        {
        }
        else
        {
            NormShot_Fire((E_NORMSHOT*)*((Int32*)weapons), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), p_pos, p_dir, p_angle, p_type);
        }
    }

    public static unsafe void ShootNormShot2(E_WEPONS* weapons, D3DXVECTOR2* p_pos, Single p_angle)
    {
        if (*((Int32*)((byte*)weapons + 4)) == 0)
        {
        }
        else
        {
            // NormShot2 takes a 2D position and registers its hits in the line table at offset
            // 7272, not the rectangle table.
            NormShot2_Fire((E_NORMSHOT2*)*((Int32*)((byte*)weapons + 4)), ((_WEPONS_LINE_TABLE*)((byte*)weapons + 7272)), p_pos, p_angle);
        }
    }

    public static unsafe void ShootNormShot3(E_WEPONS* weapons, D3DXVECTOR3* p_pos, Single p_angle)
    {
        if (*((Int32*)((byte*)weapons + 44)) == 0)
        {
        }
        else
        {
            // NormShot3 receives the slot value as a raw integer and a fixed extra argument of
            // 0.1f. The caller gives only position and angle and cannot change that last value.
            NormShot3_Fire(*((Int32*)((byte*)weapons + 44)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), p_pos, p_angle, 0.1f);
        }
    }

    public static unsafe void ShootNormShot4(E_WEPONS* weapons, D3DXVECTOR3* p_pos)
    {
        if (*((Int32*)((byte*)weapons + 48)) == 0)
        {
        }
        else
        {
            // NormShot4 takes only a position. Its Update call later also receives the caller's
            // myPos.
            NormShot4_Fire(*((Int32*)((byte*)weapons + 48)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), p_pos);
        }
    }

    public static unsafe void ShootNormShot5(E_WEPONS* weapons, D3DXVECTOR3* p_pos, D3DXVECTOR2* p_dir)
    {
        if (*((Int32*)((byte*)weapons + 52)) == 0)
        {
        }
        else
        {
            // NormShot5 takes a 2D direction along with a 3D position.
            NormShot5_Fire((E_NORMSHOT5*)*((Int32*)((byte*)weapons + 52)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), p_pos, p_dir);
        }
    }

    public static unsafe void ShootNormShot6(E_WEPONS* weapons, D3DXVECTOR3* p_pos)
    {
        if (*((Int32*)((byte*)weapons + 56)) == 0)
        {
        }
        else
        {
            // NormShot6 also receives the shared vector stored at offset 9032 inside the weapon
            // block.
            NormShot6_Fire((E_NORMSHOT6*)*((Int32*)((byte*)weapons + 56)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), p_pos, (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }
    }

    public static unsafe void ShootMissile1(E_WEPONS* weapons, D3DXVECTOR3* p_pos, Single p_angle, Single p_max_speed, Single p_add_speed, Single p_turn_max_speed, Single p_turn_add_speed)
    {
        if (*((Int32*)((byte*)weapons + 8)) == 0)
        {
        }
        else
        {
            // All four speed and turn parameters pass through unchanged. Missile1_Fire alone
            // decides how they are applied.
            Missile1_Fire((E_MISSILE1*)*((Int32*)((byte*)weapons + 8)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), p_pos, p_angle, p_max_speed, p_add_speed, p_turn_max_speed, p_turn_add_speed);
        }
    }

    public static unsafe void ShootHorming1(E_WEPONS* weapons, D3DXVECTOR3* p_pos, Single p_angle, Single p_max_speed, Single p_add_speed, Single p_turn_max_speed, Single p_turn_add_speed, Single add_falldown)
    {
        if (*((Int32*)((byte*)weapons + 32)) == 0)
        {
        }
        else
        {
            // Homing 1 takes the same motion parameters as Missile 1 plus add_falldown, which is
            // passed on unchanged.
            Horming1_Fire((E_HORMING1*)*((Int32*)((byte*)weapons + 32)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), p_pos, p_angle, p_max_speed, p_add_speed, p_turn_max_speed, p_turn_add_speed, add_falldown);
        }
    }

    public static unsafe void ShootHorming2(E_WEPONS* weapons, D3DXVECTOR3* p_pos, Single p_angle)
    {
        if (*((Int32*)((byte*)weapons + 36)) == 0)
        {
        }
        else
        {
            // Homing 2 takes only position and angle.
            Horming2_Fire((E_HORMING2*)*((Int32*)((byte*)weapons + 36)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), p_pos, p_angle);
        }
    }

    public static unsafe void ShootHorming3(E_WEPONS* weapons, D3DXVECTOR3* p_pos, D3DXVECTOR3* p_dir)
    {
        if (*((Int32*)((byte*)weapons + 40)) == 0)
        {
        }
        else
        {
            // Homing 3 takes a 3D direction vector instead of an angle.
            Horming3_Fire((E_HORMING3*)*((Int32*)((byte*)weapons + 40)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), p_pos, p_dir);
        }
    }

    /// <summary>
    /// Starts laser 1 for the enemy given by enemy_index. It passes the caller's enemy rectangle
    /// table, the block's own rectangle table and the shared vector at 9032, and mode chooses the
    /// angle.
    /// </summary>
    public static unsafe void ShootLaser1(E_WEPONS* weapons, _ENEMY_RECT_TABLE* enemy_rect_table, Byte mode, Byte enemy_index, Single p_offset)
    {
        if (*((Int32*)((byte*)weapons + 12)) == 0)
        {
        }
        else
        {
            // Only modes 0 and 1 have cases. Any other value, for example 2, matches no case, so
            // nothing fires and no error is raised.
            switch (mode)
            {
                case 0:
                    // Mode 0 passes an angle of 0, and mode 1 passes 180, which points the
                    // opposite way.
                    Laser1_Fire((E_LASER1*)*((Int32*)((byte*)weapons + 12)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), enemy_rect_table, (((D3DXVECTOR3*)((byte*)weapons + 9032))), 0f, enemy_index, p_offset);
                    break;
                case 1:
                    Laser1_Fire((E_LASER1*)*((Int32*)((byte*)weapons + 12)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), enemy_rect_table, (((D3DXVECTOR3*)((byte*)weapons + 9032))), 180f, enemy_index, p_offset);
                    break;
            }
        }
    }

    /// <summary>
    /// Ends laser 1 for one enemy index and gives Laser1_End the rectangle table so it can act on
    /// the hit entries there.
    /// </summary>
    public static unsafe void EndLaser1(E_WEPONS* weapons, Byte enemy_index)
    {
        if (*((Int32*)((byte*)weapons + 12)) == 0)
        {
        }
        else
        {
            Laser1_End((E_LASER1*)*((Int32*)((byte*)weapons + 12)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), enemy_index);
        }
    }

    public static unsafe void CancelLaser1(E_WEPONS* weapons, Byte enemy_index)
    {
        if (*((Int32*)((byte*)weapons + 12)) == 0)
        {
        }
        else
        {
            // Cancel takes only the enemy index, with no hit table. EndLaser1 also passes
            // the rectangle table, so the two calls are not interchangeable.
            Laser1_Cancel(*((Int32*)((byte*)weapons + 12)), enemy_index);
        }
    }

    /// <summary>
    /// Laser 2 takes offset, maximum width and speed per call, and registers hits in the rectangle
    /// table.
    /// </summary>
    public static unsafe void ShootLaser2(E_WEPONS* weapons, Byte enemy_index, Single p_offset, Single p_max_width, Single p_speed)
    {
        if (*((Int32*)((byte*)weapons + 16)) == 0)
        {
        }
        else
        {
            Laser2_Fire((E_LASER2*)*((Int32*)((byte*)weapons + 16)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), enemy_index, p_offset, p_max_width, p_speed);
        }
    }

    /// <summary>
    /// Cancel passes only the enemy index. Any hit entries are cleared separately through
    /// ClearLaser2.
    /// </summary>
    public static unsafe void CancelLaser2(E_WEPONS* weapons, Byte enemy_index)
    {
        if (*((Int32*)((byte*)weapons + 16)) == 0)
        {
        }
        else
        {
            Laser2_Cancel((E_LASER2*)*((Int32*)((byte*)weapons + 16)), enemy_index);
        }
    }

    /// <summary>
    /// Resets laser 2's hit entries in the rectangle table without freeing the laser object or
    /// changing its slot.
    /// </summary>
    public static unsafe void ClearLaser2(E_WEPONS* weapons)
    {
        if (*((Int32*)((byte*)weapons + 16)) == 0)
        {
        }
        else
        {
            // ClearWepons calls this same routine, Laser2_ReleaseHits, for laser 2. Because of
            // that, ClearLaser2 and a full clear reset laser 2 in the same way.
            Laser2_ReleaseHits((E_LASER2*)*((Int32*)((byte*)weapons + 16)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
    }

    /// <summary>
    /// Laser 3 needs the caller's enemy rectangle table as well as the block's own rectangle table.
    /// </summary>
    public static unsafe void ShootLaser3(E_WEPONS* weapons, _ENEMY_RECT_TABLE* enemy_rect_table, Byte enemy_index)
    {
        if (*((Int32*)((byte*)weapons + 20)) == 0)
        {
        }
        else
        {
            Laser3_Fire((E_LASER3*)*((Int32*)((byte*)weapons + 20)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), enemy_rect_table, enemy_index);
        }
    }

    /// <summary>
    /// Ends laser 3 for one enemy, passing the rectangle table as EndLaser1 does.
    /// </summary>
    public static unsafe void EndLaser3(E_WEPONS* weapons, Byte enemy_index)
    {
        if (*((Int32*)((byte*)weapons + 20)) == 0)
        {
        }
        else
        {
            Laser3_End((E_LASER3*)*((Int32*)((byte*)weapons + 20)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), enemy_index);
        }
    }

    /// <summary>
    /// Laser 4 works on the line table at 7272 and takes a 2D position and offset with speed, angle
    /// and maximum size.
    /// </summary>
    public static unsafe void ShootLaser4(E_WEPONS* weapons, Byte enemy_index, D3DXVECTOR2* pos, D3DXVECTOR2* offset, Single speed, Single angle, Single max_size)
    {
        if (*((Int32*)((byte*)weapons + 24)) == 0)
        {
        }
        else
        {
            Laser4_Fire((E_LASER4*)*((Int32*)((byte*)weapons + 24)), ((_WEPONS_LINE_TABLE*)((byte*)weapons + 7272)), enemy_index, pos, offset, speed, angle, max_size);
        }
    }

    /// <summary>
    /// Cancel passes only the enemy index, as CancelLaser2 does.
    /// </summary>
    public static unsafe void CancelLaser4(E_WEPONS* weapons, Byte enemy_index)
    {
        if (*((Int32*)((byte*)weapons + 24)) == 0)
        {
        }
        else
        {
            Laser4_Cancel((E_LASER4*)*((Int32*)((byte*)weapons + 24)), enemy_index);
        }
    }

    /// <summary>
    /// Calls Laser4_ReleaseHits with the line table. ClearWepons calls the same routine for laser
    /// 4, so clearing laser 4 alone or clearing everything resets it the same way.
    /// </summary>
    public static unsafe void ClearLaser4(E_WEPONS* weapons)
    {
        if (*((Int32*)((byte*)weapons + 24)) == 0)
        {
        }
        else
        {
            Laser4_ReleaseHits((E_LASER4*)*((Int32*)((byte*)weapons + 24)), ((_WEPONS_LINE_TABLE*)((byte*)weapons + 7272)));
        }
    }

    /// <summary>
    /// Laser 3's cancel receives the slot as a raw integer and no hit table, matching the pattern
    /// of CancelLaser1.
    /// </summary>
    public static unsafe void CancelLaser3(E_WEPONS* weapons, Byte enemy_index)
    {
        if (*((Int32*)((byte*)weapons + 20)) == 0)
        {
        }
        else
        {
            Laser3_Cancel(*((Int32*)((byte*)weapons + 20)), enemy_index);
        }
    }

    /// <summary>
    /// Laser 5 passes the slot as a raw integer with the line table and all its motion and timing
    /// parameters. p_maxwait is 16-bit, so its range is 0 to 65535.
    /// </summary>
    public static unsafe void ShootLaser5(E_WEPONS* weapons, Byte enemy_index, D3DXVECTOR3* p_pos, D3DXVECTOR3* p_offset, Single p_angle, Single p_add_rotation, Single p_add_length, UInt16 p_maxwait, Single p_laser_width)
    {
        if (*((Int32*)((byte*)weapons + 28)) == 0)
        {
        }
        else
        {
            Laser5_Fire(*((Int32*)((byte*)weapons + 28)), ((_WEPONS_LINE_TABLE*)((byte*)weapons + 7272)), enemy_index, p_pos, p_offset, p_angle, p_add_rotation, p_add_length, p_maxwait, p_laser_width);
        }
    }

    /// <summary>
    /// Ends laser 5 for one enemy, using the line table as its Fire call does.
    /// </summary>
    public static unsafe void EndLaser5(E_WEPONS* weapons, Byte enemy_index)
    {
        if (*((Int32*)((byte*)weapons + 28)) == 0)
        {
        }
        else
        {
            Laser5_End((E_LASER5*)*((Int32*)((byte*)weapons + 28)), ((_WEPONS_LINE_TABLE*)((byte*)weapons + 7272)), enemy_index);
        }
    }

    /// <summary>
    /// The explosion shot takes a 2D position and a radius and registers its hit area in the circle
    /// table at offset 7912.
    /// </summary>
    public static unsafe void ShootExplosionShot1(E_WEPONS* weapons, D3DXVECTOR2* p_pos, Single p_radius)
    {
        if (*((Int32*)((byte*)weapons + 64)) == 0)
        {
        }
        else
        {
            ExplosionShot1_Fire(*((Int32*)((byte*)weapons + 64)), ((_WEPONS_CIRCLE_TABLE*)((byte*)weapons + 7912)), p_pos, p_radius);
        }
    }

    /// <summary>
    /// Lightning uses a start, move and end sequence for each enemy index. This starts it at p_pos,
    /// with hits kept in the rectangle table.
    /// </summary>
    public static unsafe void StartLightning1(E_WEPONS* weapons, Byte enemy_index, D3DXVECTOR3* p_pos)
    {
        if (*((Int32*)((byte*)weapons + 60)) == 0)
        {
        }
        else
        {
            Lightning1_Start((E_LIGHTNING1*)*((Int32*)((byte*)weapons + 60)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), enemy_index, p_pos);
        }
    }

    /// <summary>
    /// Passes a new position for the lightning already tied to enemy_index. The slot goes through
    /// as a raw integer.
    /// </summary>
    public static unsafe void MoveLightning1(E_WEPONS* weapons, Byte enemy_index, D3DXVECTOR3* p_pos)
    {
        if (*((Int32*)((byte*)weapons + 60)) == 0)
        {
        }
        else
        {
            Lightning1_Move(*((Int32*)((byte*)weapons + 60)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), enemy_index, p_pos);
        }
    }

    public static unsafe void EndLightning1(E_WEPONS* weapons, Byte enemy_index)
    {
        // Unlike the other entry points, this one has no zero check on the slot at offset 60. It
        // passes the stored value straight to Lightning1_ReleaseEnemy, so any use before the
        // lightning slot is set, or after DestroyWepons has zeroed it, hands
        // Lightning1_ReleaseEnemy a zero handle.
        Lightning1_ReleaseEnemy((E_LIGHTNING1*)*((Int32*)((byte*)weapons + 60)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), enemy_index);
    }
    public static unsafe void ShootNormShot7(E_WEPONS* weapons, D3DXVECTOR2* p_pos)
    {
        // This also has no zero check, on the slot at offset 68. Callers must not fire this shot
        // type once DestroyWepons has cleared the slot, because NormShot7_Fire then receives zero.
        NormShot7_Fire(*((Int32*)((byte*)weapons + 68)), ((_WEPONS_CIRCLE_TABLE*)((byte*)weapons + 7912)), p_pos);
    }

    /// <summary>
    /// Advances every weapon that is present by one step. Each call gets the tables that weapon
    /// uses and, where it needs them, the shared vector at 9032, the caller's myPos, ud3d, the
    /// enemy rectangle table or p_xspeed.
    /// </summary>
    public static unsafe void UpdateWepons(E_WEPONS* weapons, UD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table, D3DXVECTOR3* myPos, Single p_xspeed)
    {
        if (*((Int32*)weapons) == 0)
        {
        }
        else
        {
            // The normal shots update first, then the missile and homing shots, then the lasers,
            // and last the explosion and the lightning effects.
            NormShot_Update(*((Int32*)weapons), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }

        if (*((Int32*)((byte*)weapons + 4)) == 0)
        {
        }
        else
        {
            NormShot2_Update(*((Int32*)((byte*)weapons + 4)), ((_WEPONS_LINE_TABLE*)((byte*)weapons + 7272)), (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }

        if (*((Int32*)((byte*)weapons + 44)) == 0)
        {
        }
        else
        {
            NormShot3_Update(*((Int32*)((byte*)weapons + 44)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }

        if (*((Int32*)((byte*)weapons + 48)) == 0)
        {
        }
        else
        {
            // NormShot4 is the only normal shot whose update also receives the caller's myPos.
            NormShot4_Update(*((Int32*)((byte*)weapons + 48)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), (((D3DXVECTOR3*)((byte*)weapons + 9032))), myPos);
        }

        if (*((Int32*)((byte*)weapons + 52)) == 0)
        {
        }
        else
        {
            NormShot5_Update(*((Int32*)((byte*)weapons + 52)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }

        if (*((Int32*)((byte*)weapons + 56)) == 0)
        {
        }
        else
        {
            // NormShot6 is the only weapon whose update receives ud3d.
            NormShot6_Update(*((Int32*)((byte*)weapons + 56)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }

        if (*((Int32*)((byte*)weapons + 68)) == 0)
        {
        }
        else
        {
            // NormShot7 updates against the circle table, the same table its Fire call uses.
            NormShot7_Update((E_NORMSHOT7*)*((Int32*)((byte*)weapons + 68)), ((_WEPONS_CIRCLE_TABLE*)((byte*)weapons + 7912)), (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }

        if (*((Int32*)((byte*)weapons + 8)) == 0)
        {
        }
        else
        {
            // Missile 1 and homing 1 and 2 receive myPos before the shared vector. The two 3D
            // vectors have the same type, so swapping them would still compile.
            Missile1_Update(*((Int32*)((byte*)weapons + 8)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), myPos, (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }

        if (*((Int32*)((byte*)weapons + 32)) == 0)
        {
        }
        else
        {
            Horming1_Update(*((Int32*)((byte*)weapons + 32)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), myPos, (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }

        if (*((Int32*)((byte*)weapons + 36)) == 0)
        {
        }
        else
        {
            Horming2_Update(*((Int32*)((byte*)weapons + 36)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), myPos, (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }

        if (*((Int32*)((byte*)weapons + 40)) == 0)
        {
        }
        else
        {
            // Homing 3's update receives only its rectangle table, with no position or shared
            // vector.
            Horming3_Update((E_HORMING3*)*((Int32*)((byte*)weapons + 40)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }

        if (*((Int32*)((byte*)weapons + 12)) == 0)
        {
        }
        else
        {
            // Only the laser updates receive the enemy rectangle table. Lasers 3 and 5 get no
            // shared vector.
            Laser1_Update(*((Int32*)((byte*)weapons + 12)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), enemy_rect_table, (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }

        if (*((Int32*)((byte*)weapons + 16)) == 0)
        {
        }
        else
        {
            Laser2_Update(*((Int32*)((byte*)weapons + 16)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), enemy_rect_table, (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }

        if (*((Int32*)((byte*)weapons + 20)) == 0)
        {
        }
        else
        {
            Laser3_Update(*((Int32*)((byte*)weapons + 20)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), enemy_rect_table);
        }

        if (*((Int32*)((byte*)weapons + 24)) == 0)
        {
        }
        else
        {
            Laser4_Update(*((Int32*)((byte*)weapons + 24)), ((_WEPONS_LINE_TABLE*)((byte*)weapons + 7272)), enemy_rect_table, (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }

        if (*((Int32*)((byte*)weapons + 28)) == 0)
        {
        }
        else
        {
            Laser5_Update(*((Int32*)((byte*)weapons + 28)), ((_WEPONS_LINE_TABLE*)((byte*)weapons + 7272)), enemy_rect_table);
        }

        if (*((Int32*)((byte*)weapons + 64)) == 0)
        {
        }
        else
        {
            // p_xspeed is used by the explosion shot alone. None of the other updates receive it.
            ExplosionShot1_Update((E_EXPLOSIONSHOT1*)*((Int32*)((byte*)weapons + 64)), ((_WEPONS_CIRCLE_TABLE*)((byte*)weapons + 7912)), p_xspeed);
        }

        if (*((Int32*)((byte*)weapons + 60)) == 0)
        {
        }
        else
        {
            // Lightning advances only its effects here, with no table or position. Its position
            // changes come through MoveLightning1.
            Lightning1_UpdateEffects((E_LIGHTNING1*)*((Int32*)((byte*)weapons + 60)));
        }
    }

    /// <summary>
    /// Missile 1 has a separate draw entry point using EnemyMissile1Update1. DrawWepons draws it
    /// again through EnemyMissile1Update2, so calling both draws missile 1 twice in one
    /// frame.
    /// </summary>
    public static unsafe void DrawMissile1(E_WEPONS* weapons, MYUD3D* ud3d)
    {
        // An empty missile slot skips the draw, as in every other draw method.
        if (*((Int32*)((byte*)weapons + 8)) == 0)
        {
        }
        else
        {
            EnemyMissile1Update1(*((Int32*)((byte*)weapons + 8)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
    }

    /// <summary>
    /// Issues draw calls for every weapon present, lasers first, then normal shots, missile, homing
    /// shots, explosion and lightning. Missile 1 is drawn here through its second routine, and
    /// lasers 1 and 3 through their first routines only.
    /// </summary>
    public static unsafe void DrawWepons(E_WEPONS* weapons, MYUD3D* ud3d)
    {
        if (*((Int32*)((byte*)weapons + 12)) == 0)
        {
        }
        else
        {
            // Laser 1 is the only weapon whose draw call also receives the shared vector at 9032.
            EnemyLaser1Update1(*((Int32*)((byte*)weapons + 12)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)), (((D3DXVECTOR3*)((byte*)weapons + 9032))));
        }

        if (*((Int32*)((byte*)weapons + 16)) == 0)
        {
        }
        else
        {
            EnemyLaser2Update(*((Int32*)((byte*)weapons + 16)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }

        if (*((Int32*)((byte*)weapons + 20)) == 0)
        {
        }
        else
        {
            EnemyLaser3Update1(*((Int32*)((byte*)weapons + 20)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }

        if (*((Int32*)((byte*)weapons + 24)) == 0)
        {
        }
        else
        {
            EnemyLaser4Update(*((Int32*)((byte*)weapons + 24)), ud3d, ((_WEPONS_LINE_TABLE*)((byte*)weapons + 7272)));
        }

        if (*((Int32*)((byte*)weapons + 28)) == 0)
        {
        }
        else
        {
            EnemyLaser5Update(*((Int32*)((byte*)weapons + 28)), ud3d, ((_WEPONS_LINE_TABLE*)((byte*)weapons + 7272)));
        }

        // The normal-shot draws each use the table their own Fire and Update calls use: rectangle,
        // line for NormShot2, and circle for NormShot7.
        if (*((Int32*)weapons) == 0)
        {
        }
        else
        {
            EnemyNormalShotUpdate(*((Int32*)weapons), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }

        if (*((Int32*)((byte*)weapons + 4)) == 0)
        {
        }
        else
        {
            EnemyNormalShot2Update(*((Int32*)((byte*)weapons + 4)), ud3d, ((_WEPONS_LINE_TABLE*)((byte*)weapons + 7272)));
        }

        if (*((Int32*)((byte*)weapons + 44)) == 0)
        {
        }
        else
        {
            EnemyNormalShot3Update(*((Int32*)((byte*)weapons + 44)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }

        if (*((Int32*)((byte*)weapons + 48)) == 0)
        {
        }
        else
        {
            EnemyNormalShot4Update(*((Int32*)((byte*)weapons + 48)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }

        if (*((Int32*)((byte*)weapons + 52)) == 0)
        {
        }
        else
        {
            EnemyNormalShot5Update(*((Int32*)((byte*)weapons + 52)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }

        if (*((Int32*)((byte*)weapons + 56)) == 0)
        {
        }
        else
        {
            EnemyNormalShot6Update(*((Int32*)((byte*)weapons + 56)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }

        if (*((Int32*)((byte*)weapons + 68)) == 0)
        {
        }
        else
        {
            EnemyNormalShot7Update(*((Int32*)((byte*)weapons + 68)), ud3d, ((_WEPONS_CIRCLE_TABLE*)((byte*)weapons + 7912)));
        }

        if (*((Int32*)((byte*)weapons + 8)) == 0)
        {
        }
        else
        {
            // Missile 1 uses EnemyMissile1Update2 here. DrawMissile1 calls the first routine.
            EnemyMissile1Update2(*((Int32*)((byte*)weapons + 8)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }

        if (*((Int32*)((byte*)weapons + 32)) == 0)
        {
        }
        else
        {
            EnemyHoming1Update(*((Int32*)((byte*)weapons + 32)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }

        if (*((Int32*)((byte*)weapons + 36)) == 0)
        {
        }
        else
        {
            EnemyHoming2Update(*((Int32*)((byte*)weapons + 36)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }

        if (*((Int32*)((byte*)weapons + 40)) == 0)
        {
        }
        else
        {
            EnemyHoming3Update(*((Int32*)((byte*)weapons + 40)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }

        if (*((Int32*)((byte*)weapons + 64)) == 0)
        {
        }
        else
        {
            EnemyExplosionShot1Update(*((Int32*)((byte*)weapons + 64)), ud3d, ((_WEPONS_CIRCLE_TABLE*)((byte*)weapons + 7912)));
        }

        if (*((Int32*)((byte*)weapons + 60)) == 0)
        {
        }
        else
        {
            EnemyLightning1Update(*((Int32*)((byte*)weapons + 60)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
    }

    /// <summary>
    /// Issues the second draw routine for lasers 1 and 3. DrawWepons issues only their first
    /// routine, so both methods must be called for both parts to be drawn.
    /// </summary>
    public static unsafe void DrawLaserEffects(E_WEPONS* weapons, MYUD3D* ud3d)
    {
        if (*((Int32*)((byte*)weapons + 12)) == 0)
        {
        }
        else
        {
            EnemyLaser1Update2(*((Int32*)((byte*)weapons + 12)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }

        if (*((Int32*)((byte*)weapons + 20)) == 0)
        {
        }
        else
        {
            EnemyLaser3Update2(*((Int32*)((byte*)weapons + 20)), ud3d, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
    }
    /// <summary>
    /// Clears hit entries for the 12 weapon kinds that have a ReleaseHits routine. NormShot7,
    /// lasers 1, 3 and 5, the explosion shot and lightning are not touched. No object is freed and
    /// no slot is zeroed, so the weapons stay in place for later Fire calls.
    /// </summary>
    public static unsafe void ClearWepons(E_WEPONS* weapons, GLOBALPARAM* GlobalParam)
    {

        if (*((Int32*)weapons) != 0)
        {
            // Each call passes the same table that weapon's Fire uses, so it clears the entries
            // that weapon created.
            NormShot_ReleaseHits(*((Int32*)weapons), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
        if (*((Int32*)((byte*)weapons + 4)) != 0)
        {
            NormShot2_ReleaseHits(*((Int32*)((byte*)weapons + 4)), ((_WEPONS_LINE_TABLE*)((byte*)weapons + 7272)));
        }
        if (*((Int32*)((byte*)weapons + 44)) != 0)
        {
            NormShot3_ReleaseHits(*((Int32*)((byte*)weapons + 44)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
        if (*((Int32*)((byte*)weapons + 48)) != 0)
        {
            NormShot4_ReleaseHits(*((Int32*)((byte*)weapons + 48)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
        if (*((Int32*)((byte*)weapons + 52)) != 0)
        {
            NormShot5_ReleaseHits((E_NORMSHOT5*)*((Int32*)((byte*)weapons + 52)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
        if (*((Int32*)((byte*)weapons + 56)) != 0)
        {
            NormShot6_ReleaseHits(*((Int32*)((byte*)weapons + 56)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
        if (*((Int32*)((byte*)weapons + 8)) != 0)
        {
            // Missile 1 and homing 1 and 2 are the only release calls that also receive
            // GlobalParam.
            Missile1_ReleaseHits(*((Int32*)((byte*)weapons + 8)), GlobalParam, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
        if (*((Int32*)((byte*)weapons + 32)) != 0)
        {
            Horming1_ReleaseHits(*((Int32*)((byte*)weapons + 32)), GlobalParam, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
        if (*((Int32*)((byte*)weapons + 36)) != 0)
        {
            Horming2_ReleaseHits(*((Int32*)((byte*)weapons + 36)), GlobalParam, ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
        if (*((Int32*)((byte*)weapons + 40)) != 0)
        {
            Horming3_ReleaseHits((E_HORMING3*)*((Int32*)((byte*)weapons + 40)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
        // Lasers 2 and 4 are the only lasers cleared here, through the same routines ClearLaser2
        // and ClearLaser4 call.
        if (*((Int32*)((byte*)weapons + 16)) != 0)
        {
            Laser2_ReleaseHits((E_LASER2*)*((Int32*)((byte*)weapons + 16)), ((_WEPONS_RECT_TABLE*)((byte*)weapons + 72)));
        }
        if (*((Int32*)((byte*)weapons + 24)) != 0)
        {
            Laser4_ReleaseHits((E_LASER4*)*((Int32*)((byte*)weapons + 24)), ((_WEPONS_LINE_TABLE*)((byte*)weapons + 7272)));
        }
    }
    /// <summary>
    /// Pauses sound for 13 weapon kinds. NormShot, NormShot4, homing 1 and 2, and the explosion
    /// shot have no pause call here. Nothing in these methods resumes the sounds.
    /// </summary>
    public static unsafe void StopWepons(E_WEPONS* weapons)
    {
        // Each pause call receives only the weapon object, with no table or position.
        if (*((Int32*)((byte*)weapons + 4)) != 0)
        {
            NormShot2_PauseSound((E_NORMSHOT2*)*((Int32*)((byte*)weapons + 4)));
        }
        if (*((Int32*)((byte*)weapons + 44)) != 0)
        {
            NormShot3_PauseSound((E_NORMSHOT3*)*((Int32*)((byte*)weapons + 44)));
        }
        if (*((Int32*)((byte*)weapons + 52)) != 0)
        {
            NormShot5_PauseSound((E_NORMSHOT5*)*((Int32*)((byte*)weapons + 52)));
        }
        if (*((Int32*)((byte*)weapons + 56)) != 0)
        {
            NormShot6_PauseSound((E_NORMSHOT6*)*((Int32*)((byte*)weapons + 56)));
        }
        if (*((Int32*)((byte*)weapons + 68)) != 0)
        {
            NormShot7_PauseSound((E_NORMSHOT7*)*((Int32*)((byte*)weapons + 68)));
        }
        if (*((Int32*)((byte*)weapons + 12)) != 0)
        {
            Laser1_PauseSound((E_LASER1*)*((Int32*)((byte*)weapons + 12)));
        }
        if (*((Int32*)((byte*)weapons + 16)) != 0)
        {
            Laser2_PauseSound((E_LASER2*)*((Int32*)((byte*)weapons + 16)));
        }
        if (*((Int32*)((byte*)weapons + 20)) != 0)
        {
            Laser3_PauseSound((E_LASER3*)*((Int32*)((byte*)weapons + 20)));
        }
        if (*((Int32*)((byte*)weapons + 24)) != 0)
        {
            Laser4_PauseSound((E_LASER4*)*((Int32*)((byte*)weapons + 24)));
        }
        if (*((Int32*)((byte*)weapons + 28)) != 0)
        {
            Laser5_PauseSound((E_LASER5*)*((Int32*)((byte*)weapons + 28)));
        }
        if (*((Int32*)((byte*)weapons + 8)) != 0)
        {
            Missile1_PauseSound((E_MISSILE1*)*((Int32*)((byte*)weapons + 8)));
        }
        if (*((Int32*)((byte*)weapons + 60)) != 0)
        {
            Lightning1_PauseSound((E_LIGHTNING1*)*((Int32*)((byte*)weapons + 60)));
        }
        if (*((Int32*)((byte*)weapons + 40)) != 0)
        {
            Horming3_PauseSound((E_HORMING3*)*((Int32*)((byte*)weapons + 40)));
        }
    }
}
