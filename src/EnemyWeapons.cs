// The enemy weapons' destructors, updates, hit passes, fires, Lightning1's move and the Laser1 and
// Laser3 cancels. EnemyWeaponHolder.cs hands the weapon objects over as int handles, so the methods it calls
// take an int; the Delete* destructors pass typed pointers.
internal unsafe partial class Module
{
    public static unsafe void ExplosionShot1_Release(E_EXPLOSIONSHOT1* self)
    {
        // The 20 shots of 12 bytes end at 240 and the sound is at 264, so the owned square is at
        // 240.
        Wepons_ReleaseSquare((int*)((nint)(self) + 240));
    }

    public static unsafe void ExplosionShot1_Fire(int self, _WEPONS_CIRCLE_TABLE* circle_table, D3DXVECTOR2* p_pos, float p_radius)
    {
        for (byte i = 0; i < 20; i++)
        {
            if (*(byte*)((nint)(self) + (nint)i * 12) == 0)
            {
                *(byte*)((nint)(self) + (nint)i * 12) = SetWeponsCircleTable(circle_table, 40, 4096, p_pos, p_radius, 20, 0, 0);
                // ExplosionShot1_Update lowers the fade by 5 a frame and frees the shot below 50.
                *(sbyte*)((nint)(self) + (nint)i * 12 + 1) = 100;
                *(float*)((nint)(self) + (nint)i * 12 + 4) = 1f;
                *(float*)((nint)(self) + (nint)i * 12 + 8) = 1f;
                PlaySoundBuffer(*(int*)((nint)(self) + 264), 0u, 0u);
                SetSoundBufferPosition(*(int*)((nint)(self) + 264), 0u);
                break;
            }
        }
    }

    public static unsafe void Horming1_Update(int self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* myPos, D3DXVECTOR3* ScreenSize)
    {
        for (byte i = 0; i < 30; i++)
        {
            byte* shot = (byte*)((nint)(self) + (nint)8 + (nint)i * 44);
            if (*(int*)shot != 0)
            {
                byte* entry = (byte*)((nint)(rect_table) + (nint)(*(int*)shot - 1) * 36);
                Wepons_Homing(entry, (float*)(shot + 4), (float*)(shot + 8), (float*)(shot + 12), *(float*)(shot + 16), *(float*)(shot + 20), *(float*)(shot + 24), *(float*)(shot + 28), myPos);
                // The fall at +32 grows by add_falldown each frame and pulls the shot down.
                *(float*)(shot + 32) = *(float*)(shot + 32) + *(float*)(shot + 36);
                *(float*)(entry + 8) = *(float*)(entry + 8) - *(float*)(shot + 32);
                if (Wepons_OutOfScreen((float*)(entry + 4), ScreenSize) != 0)
                {
                    *(int*)entry = 0;
                    *(int*)shot = 0;
                }
            }
        }
    }

    public static unsafe void Horming1_ReleaseHits(int self, GLOBALPARAM* GlobalParam, _WEPONS_RECT_TABLE* rect_table)
    {
        for (byte i = 0; i < 30; i++)
        {
            int index = *(int*)((nint)(self) + (nint)8 + (nint)i * 44);
            // A negative head marks a hit; a homing shot can be shot down, which scores.
            if (index != 0 && *(int*)((nint)(rect_table) + (nint)(index - 1) * 36) < 0)
            {
                *(int*)((nint)(rect_table) + (nint)(index - 1) * 36) = 0;
                *(int*)((nint)(self) + (nint)8 + (nint)i * 44) = 0;
                GlobalParam_AddScore(GlobalParam, 100u);
            }
        }
    }

    public static unsafe void Horming2_Update(int self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* myPos, D3DXVECTOR3* ScreenSize)
    {
        for (byte i = 0; i < 20; i++)
        {
            byte* group = (byte*)((nint)(self) + (nint)4 + (nint)200 * (nint)i);
            if (*(int*)(group + 4) != 0)
            {
                // Each part takes the place the part before it had, so the parts trail the head
                // one frame apart.
                for (int j = 9; j > 0; j--)
                {
                    if (*(int*)(group + j * 20 + 4) != 0 && *(int*)(group + (j - 1) * 20 + 4) != 0)
                    {
                        memcpy((void*)((nint)(rect_table) + (nint)(*(int*)(group + j * 20 + 4) - 1) * 36 + 4), (void*)((nint)(rect_table) + (nint)(*(int*)(group + (j - 1) * 20 + 4) - 1) * 36 + 4), 12u);
                    }
                }

                // The head turns toward myPos, a little faster each frame (turn speed at +12), and
                // moves along its angle (+8) at the speed at +16.
                byte* head = (byte*)((nint)(rect_table) + (nint)(*(int*)(group + 4) - 1) * 36);
                *(float*)(group + 12) = *(float*)(group + 12) + 0.01f;
                RockOn((D3DXVECTOR2*)(head + 4), (D3DXVECTOR2*)myPos, (float*)(group + 8), 360f, *(float*)(group + 12), 1);
                *(float*)(head + 4) = *(float*)(head + 4) + cosf(*(float*)(group + 8) / 57.295776f) * *(float*)(group + 16);
                *(float*)(head + 8) = *(float*)(head + 8) + sinf(*(float*)(group + 8) / 57.295776f) * *(float*)(group + 16);
                if (Wepons_OutOfScreen((float*)(head + 4), ScreenSize) != 0)
                {
                    Horming2_FreeGroup(group, rect_table);
                }
            }
        }
    }

    public static unsafe void Horming2_ReleaseHits(int self, GLOBALPARAM* GlobalParam, _WEPONS_RECT_TABLE* rect_table)
    {
        for (byte i = 0; i < 20; i++)
        {
            byte* group = (byte*)((nint)(self) + (nint)4 + (nint)200 * (nint)i);
            for (int j = 0; j < 10; j++)
            {
                // A hit on any part ends the whole group, which scores once.
                if (*(int*)(group + j * 20 + 4) != 0 && *(int*)((nint)(rect_table) + (nint)(*(int*)(group + j * 20 + 4) - 1) * 36) < 0)
                {
                    Horming2_FreeGroup(group, rect_table);
                    GlobalParam_AddScore(GlobalParam, 100u);
                    break;
                }
            }
        }
    }

    public static unsafe void Horming2_FreeGroup(byte* group, _WEPONS_RECT_TABLE* rect_table)
    {
        for (int j = 0; j < 10; j++)
        {
            if (*(int*)(group + j * 20 + 4) != 0)
            {
                *(int*)((nint)(rect_table) + (nint)(*(int*)(group + j * 20 + 4) - 1) * 36) = 0;
                *(int*)(group + j * 20 + 4) = 0;
            }
        }
    }

    public static unsafe void Horming3_Release(E_HORMING3* self)
    {
        // The shots start at 4, so the owned square is at 0.
        Wepons_ReleaseSquare((int*)(self));
    }

    public static unsafe void Laser1_Release(E_LASER1* self)
    {
        // Laser1_Construct zeroes the objects at 0, 4, 8 and 300 besides the sounds; the beams lie
        // between.
        Wepons_ReleaseSquare((int*)(self));
        Wepons_ReleaseSquare((int*)((nint)(self) + 4));
        Wepons_ReleaseSquare((int*)((nint)(self) + 8));
        Wepons_ReleaseSquare((int*)((nint)(self) + 300));
    }

    public static unsafe void Laser1_Update(int self, _WEPONS_RECT_TABLE* rect_table, _ENEMY_RECT_TABLE* enemy_rect_table, D3DXVECTOR3* ScreenSize)
    {
        for (byte i = 0; i < 4; i++)
        {
            byte* beam = (byte*)((nint)(self) + (nint)12 + (nint)i * 72);
            if (*(beam + 4) != 0)
            {
                byte* entry = (byte*)((nint)(rect_table) + (nint)(*(beam + 4) - 1) * 36);
                // Laser1_Cancel detaches a beam (owner 0xFF) without reaching the table, so it ends
                // here.
                if (*(beam + 6) == 0xFF)
                {
                    *(int*)entry = 0;
                    *(sbyte*)(beam + 4) = 0;
                    StopSoundBuffer(*(int*)((nint)(self) + (nint)304 + (nint)i * 4));
                }
                else
                {
                    // The beam starts at its enemy, moved up or down by its offset.
                    memcpy((void*)(entry + 4), (void*)((nint)(enemy_rect_table) + (nint)(*(beam + 6)) * 132), 12u);
                    *(float*)(entry + 8) = *(float*)(entry + 8) + *(float*)(beam + 40);
                }
            }
        }
    }

    public static unsafe void Laser1_Cancel(int self, byte enemy_index)
    {
        for (byte i = 0; i < 4; i++)
        {
            // Detaches only the first beam of this enemy; Laser1_Update then ends it.
            if (*(byte*)((nint)(self) + (nint)12 + (nint)i * 72 + 4) != 0 && *(byte*)((nint)(self) + (nint)12 + (nint)i * 72 + 6) == enemy_index)
            {
                *(sbyte*)((nint)(self) + (nint)12 + (nint)i * 72 + 6) = -1;
                break;
            }
        }
    }

    public static unsafe void Laser2_Release(E_LASER2* self)
    {
        // The beams start at 8, so the owned objects are at 0 and 4.
        Wepons_ReleaseSquare((int*)(self));
        Wepons_ReleaseSquare((int*)((nint)(self) + 4));
    }

    public static unsafe void Laser2_Update(int self, _WEPONS_RECT_TABLE* rect_table, _ENEMY_RECT_TABLE* enemy_rect_table, D3DXVECTOR3* ScreenSize)
    {
        for (byte i = 0; i < 6; i++)
        {
            byte* beam = (byte*)((nint)(self) + (nint)8 + (nint)i * 44);
            if (*beam != 0)
            {
                byte* entry = (byte*)((nint)(rect_table) + (nint)(*beam - 1) * 36);
                // In state 1 the beam grows out of its enemy (x moved by the offset) by its speed
                // up to max_width, then (state 2), or once detached by Laser2_Cancel, it flies on
                // to the left at that speed until it has left the screen.
                if (*(beam + 1) == 1 && *(int*)(beam + 8) >= 0)
                {
                    memcpy((void*)(entry + 4), (void*)((nint)(enemy_rect_table) + (nint)(*(int*)(beam + 8)) * 132), 12u);
                    *(float*)(entry + 4) = *(float*)(entry + 4) + *(float*)(beam + 12);
                    *(float*)(beam + 4) = *(float*)(beam + 4) + *(float*)(beam + 20);
                    if (*(float*)(beam + 4) >= *(float*)(beam + 16))
                    {
                        *(float*)(beam + 4) = *(float*)(beam + 16);
                        *(sbyte*)(beam + 1) = 2;
                    }

                    SetRectf((_D3DRECTF*)(beam + 28), -*(float*)(beam + 4), 0.1f, 0f, -0.1f);
                }
                else
                {
                    *(float*)(entry + 4) = *(float*)(entry + 4) - *(float*)(beam + 20);
                    if (*(float*)(entry + 4) < -*(float*)(ScreenSize) * 0.5f)
                    {
                        *(int*)entry = 0;
                        *(sbyte*)beam = 0;
                    }
                }
            }
        }

        // The debris Laser2_ReleaseHits leaves (flag at +24) lasts until its timer at +8 reaches 1.
        for (byte j = 0; j < 6; j++)
        {
            byte* debris = (byte*)((nint)(self) + (nint)272 + (nint)j * 28);
            if (*(debris + 24) != 0)
            {
                *(float*)(debris + 8) = *(float*)(debris + 8) + 0.1f;
                if (*(float*)(debris + 8) >= 1f) *(sbyte*)(debris + 24) = 0;
            }
        }
    }

    public static unsafe void Laser3_Release(E_LASER3* self)
    {
        // Laser3_Construct zeroes the objects at 0, 4 and 48 and the sound at 52.
        Wepons_ReleaseSquare((int*)(self));
        Wepons_ReleaseSquare((int*)((nint)(self) + 4));
        Wepons_ReleaseSquare((int*)((nint)(self) + 48));
    }

    public static unsafe void Laser3_Update(int self, _WEPONS_RECT_TABLE* rect_table, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        if (*(byte*)((nint)(self) + 8) != 0)
        {
            byte* entry = (byte*)((nint)(rect_table) + (nint)(*(byte*)((nint)(self) + 8) - 1) * 36);
            // Laser3_Cancel detaches the beam (owner 0xFF) without reaching the table, so it ends
            // here.
            if (*(byte*)((nint)(self) + 10) == 0xFF)
            {
                StopSoundBuffer(*(int*)((nint)(self) + 52));
                *(int*)entry = 0;
                *(sbyte*)((nint)(self) + 8) = 0;
            }
            else
            {
                memcpy((void*)(entry + 4), (void*)((nint)(enemy_rect_table) + (nint)(*(byte*)((nint)(self) + 10)) * 132), 12u);
            }
        }
    }

    public static unsafe void Laser3_Cancel(int self, byte enemy_index)
    {
        if (*(byte*)((nint)(self) + 8) != 0 && *(byte*)((nint)(self) + 10) == enemy_index)
        {
            *(sbyte*)((nint)(self) + 10) = -1;
        }
    }

    public static unsafe void Laser4_Release(E_LASER4* self)
    {
        // The beams start at 8: the square at 0 and the morph at 4, which DeleteMorph deletes.
        Wepons_ReleaseSquare((int*)(self));

        if (*(int*)((nint)(self) + 4) != 0)
        {
            CD3DMORPH* morph = (CD3DMORPH*)(*(int*)((nint)(self) + 4));
            if (morph != null) DeleteMorph(morph, 1u);
            *(int*)((nint)(self) + 4) = 0;
        }
    }

    public static unsafe void Laser4_Update(int self, _WEPONS_LINE_TABLE* line_table, _ENEMY_RECT_TABLE* enemy_rect_table, D3DXVECTOR3* ScreenSize)
    {
        for (byte i = 0; i < 20; i++)
        {
            byte* beam = (byte*)((nint)(self) + (nint)8 + (nint)i * 36);
            if (*beam != 0)
            {
                byte* entry = (byte*)((nint)(line_table) + (nint)(*beam - 1) * 32);
                // In state 1 the line grows out of its enemy (plus the offset at +28) by its speed
                // up to max_size, then (state 2), or once detached by Laser4_Cancel, it moves along
                // its angle at that speed until it has left the screen.
                if (*(beam + 1) == 1 && *(int*)(beam + 4) >= 0)
                {
                    memcpy((void*)(entry + 4), (void*)((nint)(enemy_rect_table) + (nint)(*(int*)(beam + 4)) * 132), 8u);
                    AddAssignVector2((D3DXVECTOR2*)(entry + 4), (D3DXVECTOR2*)(beam + 28));
                    *(float*)(entry + 16) = *(float*)(entry + 16) + *(float*)(beam + 8);
                    if (*(float*)(entry + 16) >= *(float*)(beam + 12))
                    {
                        *(float*)(entry + 16) = *(float*)(beam + 12);
                        *(sbyte*)(beam + 1) = 2;
                    }
                }
                else
                {
                    *(float*)(entry + 4) = *(float*)(entry + 4) + cosf(*(float*)(entry + 12) / 57.295776f) * *(float*)(beam + 8);
                    *(float*)(entry + 8) = *(float*)(entry + 8) + sinf(*(float*)(entry + 12) / 57.295776f) * *(float*)(beam + 8);
                    if (*(float*)(entry + 4) < -*(float*)(ScreenSize) * 0.5f - *(float*)(entry + 16) || *(float*)(entry + 4) > *(float*)(ScreenSize) * 0.5f + *(float*)(entry + 16) || *(float*)(entry + 8) < -*(float*)((nint)(ScreenSize) + 4) * 0.5f - *(float*)(entry + 16) || *(float*)(entry + 8) > *(float*)((nint)(ScreenSize) + 4) * 0.5f + *(float*)(entry + 16))
                    {
                        *(int*)entry = 0;
                        *(sbyte*)beam = 0;
                    }
                }
            }
        }

        // The end marks Laser4_ReleaseHits leaves (flag at +0) last until their timer at +4 reaches
        // 1.
        for (byte j = 0; j < 20; j++)
        {
            byte* mark = (byte*)((nint)(self) + (nint)728 + (nint)j * 16);
            if (*mark != 0)
            {
                *(float*)(mark + 4) = *(float*)(mark + 4) + 0.1f;
                if (*(float*)(mark + 4) >= 1f) *(sbyte*)mark = 0;
            }
        }
    }

    public static unsafe void Laser5_Release(E_LASER5* self)
    {
        // The beams start at 4, so the owned square is at 0.
        Wepons_ReleaseSquare((int*)(self));
    }

    /// <summary>
    /// A beam slot (48 bytes from 4): line index at +0, wait and maxwait (ushorts) at +4 and +6,
    /// owner at +8, offset at +12, add_rotation at +24, add_length at +28 and width at +32.
    /// </summary>
    public static unsafe byte Laser5_Fire(int self, _WEPONS_LINE_TABLE* line_table, byte enemy_index, D3DXVECTOR3* p_pos, D3DXVECTOR3* p_offset, float p_angle, float p_add_rotation, float p_add_length, ushort p_maxwait, float p_laser_width)
    {
        for (byte i = 0; i < 16; i++)
        {
            byte* beam = (byte*)((nint)(self) + (nint)4 + (nint)i * 48);
            if (*beam == 0)
            {
                D3DXVECTOR3 pos = *p_pos;
                AddVector3(&pos, p_offset);
                *beam = SetWeponsLineTable(line_table, 20, 32, (D3DXVECTOR2*)&pos, p_angle, 20, 0, 0, 0f);
                *(ushort*)(beam + 4) = 0;
                *(ushort*)(beam + 6) = p_maxwait;
                *(int*)(beam + 8) = enemy_index;
                memcpy((void*)(beam + 12), (void*)(p_offset), 12u);
                *(float*)(beam + 24) = p_add_rotation;
                *(float*)(beam + 28) = p_add_length;
                *(float*)(beam + 32) = p_laser_width;
                PlaySoundBuffer(*(int*)((nint)(self) + 772), 0u, 1u);
                SetSoundBufferPosition(*(int*)((nint)(self) + 772), 0u);
                return *beam;
            }
        }

        return 0;
    }

    public static unsafe void Laser5_Update(int self, _WEPONS_LINE_TABLE* line_table, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (byte i = 0; i < 16; i++)
        {
            byte* beam = (byte*)((nint)(self) + (nint)4 + (nint)i * 48);
            if (*beam != 0)
            {
                // The beam follows its enemy (plus the offset), turns and lengthens, and ends
                // after maxwait frames, stopping the shared sound as Laser5_End does.
                byte* entry = (byte*)((nint)(line_table) + (nint)(*beam - 1) * 32);
                memcpy((void*)(entry + 4), (void*)((nint)(enemy_rect_table) + (nint)(*(int*)(beam + 8)) * 132), 8u);
                AddAssignVector2((D3DXVECTOR2*)(entry + 4), (D3DXVECTOR2*)(beam + 12));
                *(float*)(entry + 12) = *(float*)(entry + 12) + *(float*)(beam + 24);
                *(float*)(entry + 16) = *(float*)(entry + 16) + *(float*)(beam + 28);
                *(ushort*)(beam + 4) = (ushort)(*(ushort*)(beam + 4) + 1);
                if (*(ushort*)(beam + 4) >= *(ushort*)(beam + 6))
                {
                    StopSoundBuffer(*(int*)((nint)(self) + 772));
                    *(int*)entry = 0;
                    *(sbyte*)beam = 0;
                }
            }
        }
    }

    public static unsafe void Lightning1_Release(E_LIGHTNING1* self)
    {
        // The slots start at 8, so the owned objects are at 0 and 4.
        Wepons_ReleaseSquare((int*)(self));
        Wepons_ReleaseSquare((int*)((nint)(self) + 4));
    }

    public static unsafe void Lightning1_Move(int self, _WEPONS_RECT_TABLE* rect_table, byte enemy_index, D3DXVECTOR3* p_pos)
    {
        for (int i = 0; i < 10; i++)
        {
            if (*(byte*)((nint)(self) + (nint)8 + (nint)i * 12) != 0 && *(int*)((nint)(self) + (nint)8 + (nint)i * 12 + 4) == enemy_index)
            {
                memcpy((void*)((nint)(rect_table) + (nint)(*(byte*)((nint)(self) + (nint)8 + (nint)i * 12) - 1) * 36 + 4), (void*)(p_pos), 12u);
                // Leaves a still puff of smoke where the lightning now is; Lightning1_UpdateEffects
                // lowers its life from 200 by 10 a frame.
                for (int j = 0; j < 100; j++)
                {
                    byte* smoke = (byte*)((nint)(self) + (nint)128 + (nint)j * 28);
                    if (*smoke == 0)
                    {
                        *(sbyte*)smoke = -56;
                        memcpy((void*)(smoke + 4), (void*)(p_pos), 12u);
                        memset((void*)(smoke + 16), 0, 12u);
                        break;
                    }
                }

                break;
            }
        }
    }

    public static unsafe void Missile1_Release(E_MISSILE1* self)
    {
        // The missiles start at 12, so the owned objects are at 0, 4 and 8; the 50 tails are an
        // array at the pointer held at 2012.
        Wepons_ReleaseSquare((int*)(self));
        Wepons_ReleaseSquare((int*)((nint)(self) + 4));
        Wepons_ReleaseSquare((int*)((nint)(self) + 8));

        if (*(int*)((nint)(self) + 2012) != 0)
        {
            free((void*)(*(int*)((nint)(self) + 2012)));
            *(int*)((nint)(self) + 2012) = 0;
        }
    }

    public static unsafe void Missile1_Update(int self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* myPos, D3DXVECTOR3* ScreenSize)
    {
        for (int i = 0; i < 50; i++)
        {
            byte* shot = (byte*)((nint)(self) + (nint)12 + (nint)i * 40);
            if (*(int*)shot != 0)
            {
                byte* entry = (byte*)((nint)(rect_table) + (nint)(*(int*)shot - 1) * 36);
                Wepons_Homing(entry, (float*)(shot + 8), (float*)(shot + 12), (float*)(shot + 16), *(float*)(shot + 24), *(float*)(shot + 28), *(float*)(shot + 32), *(float*)(shot + 36), myPos);
                // The life at +20 starts at 400 frames.
                *(ushort*)(shot + 20) = (ushort)(*(ushort*)(shot + 20) - 1);
                if (*(ushort*)(shot + 20) == 0 || Wepons_OutOfScreen((float*)(entry + 4), ScreenSize) != 0)
                {
                    *(int*)entry = 0;
                    *(int*)shot = 0;
                }
            }
        }

        Wepons_UpdateDestroy((byte*)((nint)(self) + 2016), 50, 20);
    }

    public static unsafe void Missile1_ReleaseHits(int self, GLOBALPARAM* GlobalParam, _WEPONS_RECT_TABLE* rect_table)
    {
        for (int i = 0; i < 50; i++)
        {
            int index = *(int*)((nint)(self) + (nint)12 + (nint)i * 40);
            if (index != 0 && *(int*)((nint)(rect_table) + (nint)(index - 1) * 36) < 0)
            {
                // The explosion starts at the missile's position (vector at +8 of the record).
                Wepons_AddDestroy((byte*)((nint)(self) + 2016), 50, 20, 8, (void*)((nint)(rect_table) + (nint)(index - 1) * 36 + 4), 12u);
                PlaySoundBuffer(*(int*)((nint)(self) + 3020), 0u, 0u);
                SetSoundBufferPosition(*(int*)((nint)(self) + 3020), 0u);
                GlobalParam_AddScore(GlobalParam, 100u);
                *(int*)((nint)(rect_table) + (nint)(index - 1) * 36) = 0;
                *(int*)((nint)(self) + (nint)12 + (nint)i * 40) = 0;
            }
        }
    }

    public static unsafe void NormShot_Update(int self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* ScreenSize)
    {
        for (int i = 0; i < 40; i++)
        {
            byte* shot = (byte*)((nint)(self) + (nint)4 + (nint)i * 16);
            if (*(shot + 1) != 0)
            {
                byte* entry = (byte*)((nint)(rect_table) + (nint)(*(shot + 1) - 1) * 36);
                AddAssignVector2((D3DXVECTOR2*)(entry + 4), (D3DXVECTOR2*)(shot + 4));
                if (Wepons_OutOfScreen((float*)(entry + 4), ScreenSize) != 0)
                {
                    *(int*)entry = 0;
                    *(sbyte*)(shot + 1) = 0;
                }
            }
        }

        NormShot_UpdateDestroy((E_NORMSHOT*)self);
    }

    public static unsafe void NormShot_ReleaseHits(int self, _WEPONS_RECT_TABLE* rect_table)
    {
        for (int i = 0; i < 40; i++)
        {
            D3DXVECTOR2* pos = TakeHit((byte*)((nint)(self) + (nint)4 + (nint)i * 16 + 1), rect_table);
            if (pos != null)
            {
                NormShot_AddDestroy((E_NORMSHOT*)self, pos);
            }
        }
    }

    public static unsafe void NormShot2_Release(E_NORMSHOT2* self)
    {
        // NormShot2_Initialize clears from 8, so the owned objects are at 0 and 4.
        Wepons_ReleaseSquare((int*)(self));
        Wepons_ReleaseSquare((int*)((nint)(self) + 4));
    }

    public static unsafe void NormShot2_Update(int self, _WEPONS_LINE_TABLE* line_table, D3DXVECTOR3* ScreenSize)
    {
        for (int i = 0; i < 20; i++)
        {
            int index = *(byte*)((nint)(self) + (nint)8 + (nint)i);
            if (index != 0)
            {
                // NormShot2_Fire keeps no speed, so the shot moves along its angle at 0.1, the
                // speed ShootNormShot3 gives its shots.
                byte* entry = (byte*)((nint)(line_table) + (nint)(index - 1) * 32);
                *(float*)(entry + 4) = *(float*)(entry + 4) + cosf(*(float*)(entry + 12) / 57.295776f) * 0.1f;
                *(float*)(entry + 8) = *(float*)(entry + 8) + sinf(*(float*)(entry + 12) / 57.295776f) * 0.1f;
                if (Wepons_OutOfScreen((float*)(entry + 4), ScreenSize) != 0)
                {
                    *(int*)entry = 0;
                    *(sbyte*)((nint)(self) + (nint)8 + (nint)i) = 0;
                }
            }
        }

        Wepons_UpdateDestroy((byte*)((nint)(self) + 28), 20, 16);
    }

    public static unsafe void NormShot2_ReleaseHits(int self, _WEPONS_LINE_TABLE* line_table)
    {
        for (int i = 0; i < 20; i++)
        {
            int index = *(byte*)((nint)(self) + (nint)8 + (nint)i);
            if (index != 0 && *(int*)((nint)(line_table) + (nint)(index - 1) * 32) < 0)
            {
                Wepons_AddDestroy((byte*)((nint)(self) + 28), 20, 16, 8, (void*)((nint)(line_table) + (nint)(index - 1) * 32 + 4), 8u);
                *(int*)((nint)(line_table) + (nint)(index - 1) * 32) = 0;
                *(sbyte*)((nint)(self) + (nint)8 + (nint)i) = 0;
            }
        }
    }

    public static unsafe void NormShot3_Release(E_NORMSHOT3* self)
    {
        // NormShot3_Initialize clears from 4, so the owned square is at 0.
        Wepons_ReleaseSquare((int*)(self));
    }

    /// <summary>
    /// Five shots of 16 bytes from 4: rect index at +0, angle at +4 and the move per frame at +8.
    /// The hit rect follows the sound, at 2008.
    /// </summary>
    public static unsafe void NormShot3_Fire(int self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* p_pos, float p_angle, float p_speed)
    {
        for (int i = 0; i < 5; i++)
        {
            byte* shot = (byte*)((nint)(self) + (nint)4 + (nint)i * 16);
            if (*shot == 0)
            {
                *shot = SetWeponsRectTable(rect_table, 200, 512, p_pos, (_D3DRECTF*)((nint)(self) + 2008), 10, 1, 0);
                *(float*)(shot + 4) = p_angle;
                ConstructVector2((D3DXVECTOR2*)(shot + 8), cosf(p_angle / 57.295776f) * p_speed, sinf(p_angle / 57.295776f) * p_speed);
                PlaySoundBuffer(*(int*)((nint)(self) + 2004), 0u, 0u);
                SetSoundBufferPosition(*(int*)((nint)(self) + 2004), 0u);
                break;
            }
        }
    }

    public static unsafe void NormShot3_Update(int self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* ScreenSize)
    {
        for (int i = 0; i < 5; i++)
        {
            byte* shot = (byte*)((nint)(self) + (nint)4 + (nint)i * 16);
            if (*shot != 0)
            {
                byte* entry = (byte*)((nint)(rect_table) + (nint)(*shot - 1) * 36);
                AddAssignVector2((D3DXVECTOR2*)(entry + 4), (D3DXVECTOR2*)(shot + 8));
                if (Wepons_OutOfScreen((float*)(entry + 4), ScreenSize) != 0)
                {
                    *(int*)entry = 0;
                    *(sbyte*)shot = 0;
                }
            }
        }

        Wepons_UpdateDestroy((byte*)((nint)(self) + 804), 60, 20);
    }

    public static unsafe void NormShot3_ReleaseHits(int self, _WEPONS_RECT_TABLE* rect_table)
    {
        for (int i = 0; i < 5; i++)
        {
            D3DXVECTOR2* pos = TakeHit((byte*)((nint)(self) + (nint)4 + (nint)i * 16), rect_table);
            if (pos != null)
            {
                Wepons_AddDestroy((byte*)((nint)(self) + 804), 60, 20, 4, pos, 8u);
            }
        }
    }

    /// <summary>
    /// Twelve shots of 20 bytes from 4: rect index at +0, aimed flag at +1 and the move per frame
    /// at +12. The hit rect follows the destroy records, at 404. There is no sound.
    /// </summary>
    public static unsafe void NormShot4_Fire(int self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* p_pos)
    {
        for (int i = 0; i < 12; i++)
        {
            byte* shot = (byte*)((nint)(self) + (nint)4 + (nint)i * 20);
            if (*shot == 0)
            {
                *shot = SetWeponsRectTable(rect_table, 200, 1024, p_pos, (_D3DRECTF*)((nint)(self) + 404), 10, 1, 0);
                *(sbyte*)(shot + 1) = 0;
                break;
            }
        }
    }

    public static unsafe void NormShot4_Update(int self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* ScreenSize, D3DXVECTOR3* myPos)
    {
        for (int i = 0; i < 12; i++)
        {
            byte* shot = (byte*)((nint)(self) + (nint)4 + (nint)i * 20);
            if (*shot != 0)
            {
                byte* entry = (byte*)((nint)(rect_table) + (nint)(*shot - 1) * 36);
                // A new shot aims once at myPos and keeps that direction, at the speed 0.1.
                if (*(shot + 1) == 0)
                {
                    float angle = atan2f(*(float*)((nint)(myPos) + 4) - *(float*)(entry + 8), *(float*)(myPos) - *(float*)(entry + 4));
                    ConstructVector2((D3DXVECTOR2*)(shot + 12), cosf(angle) * 0.1f, sinf(angle) * 0.1f);
                    *(sbyte*)(shot + 1) = 1;
                }

                AddAssignVector2((D3DXVECTOR2*)(entry + 4), (D3DXVECTOR2*)(shot + 12));
                if (Wepons_OutOfScreen((float*)(entry + 4), ScreenSize) != 0)
                {
                    *(int*)entry = 0;
                    *(sbyte*)shot = 0;
                }
            }
        }

        Wepons_UpdateDestroy((byte*)((nint)(self) + 244), 10, 16);
    }

    public static unsafe void NormShot4_ReleaseHits(int self, _WEPONS_RECT_TABLE* rect_table)
    {
        for (int i = 0; i < 12; i++)
        {
            D3DXVECTOR2* pos = TakeHit((byte*)((nint)(self) + (nint)4 + (nint)i * 20), rect_table);
            if (pos != null)
            {
                Wepons_AddDestroy((byte*)((nint)(self) + 244), 10, 16, 8, pos, 8u);
            }
        }
    }

    public static unsafe void NormShot5_Release(E_NORMSHOT5* self)
    {
        // NormShot5_Initialize clears from 4, so the owned square is at 0.
        Wepons_ReleaseSquare((int*)(self));
    }

    public static unsafe void NormShot5_Update(int self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* ScreenSize)
    {
        for (int i = 0; i < 40; i++)
        {
            byte* shot = (byte*)((nint)(self) + (nint)4 + (nint)i * 12);
            if (*shot != 0)
            {
                byte* entry = (byte*)((nint)(rect_table) + (nint)(*shot - 1) * 36);
                AddAssignVector2((D3DXVECTOR2*)(entry + 4), (D3DXVECTOR2*)(shot + 4));
                if (Wepons_OutOfScreen((float*)(entry + 4), ScreenSize) != 0)
                {
                    *(int*)entry = 0;
                    *(sbyte*)shot = 0;
                }
            }
        }
    }

    public static unsafe void NormShot6_Release(E_NORMSHOT6* self)
    {
        // NormShot6_Initialize clears from 4, so the owned square is at 0.
        Wepons_ReleaseSquare((int*)(self));
    }

    public static unsafe void NormShot6_Update(int self, UD3D* ud3d, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* ScreenSize)
    {
        for (int i = 0; i < 10; i++)
        {
            byte* shot = (byte*)((nint)(self) + (nint)4 + (nint)i * 20);
            if (*shot != 0)
            {
                // The shot keeps to its lane (the x at +4 that NormShot6_Fire sets) and falls at
                // 0.1; below the screen it meets the sea, with the sound at 12052.
                byte* entry = (byte*)((nint)(rect_table) + (nint)(*shot - 1) * 36);
                *(float*)(entry + 4) = *(float*)(shot + 4);
                *(float*)(entry + 8) = *(float*)(entry + 8) - 0.1f;
                if (*(float*)(entry + 8) < -*(float*)((nint)(ScreenSize) + 4) * 0.5f)
                {
                    PlaySoundBuffer(*(int*)((nint)(self) + 12052), 0u, 0u);
                    SetSoundBufferPosition(*(int*)((nint)(self) + 12052), 0u);
                    *(int*)entry = 0;
                    *(sbyte*)shot = 0;
                }
            }
        }

        Wepons_UpdateDestroy((byte*)((nint)(self) + 1644), 120, 20);
    }

    public static unsafe void NormShot6_ReleaseHits(int self, _WEPONS_RECT_TABLE* rect_table)
    {
        for (int i = 0; i < 10; i++)
        {
            D3DXVECTOR2* pos = TakeHit((byte*)((nint)(self) + (nint)4 + (nint)i * 20), rect_table);
            if (pos != null)
            {
                Wepons_AddDestroy((byte*)((nint)(self) + 1644), 120, 20, 4, pos, 8u);
                PlaySoundBuffer(*(int*)((nint)(self) + 12056), 0u, 0u);
                SetSoundBufferPosition(*(int*)((nint)(self) + 12056), 0u);
            }
        }
    }

    public static unsafe void NormShot7_Release(E_NORMSHOT7* self)
    {
        // The shots start at 4, so the owned square is at 0.
        Wepons_ReleaseSquare((int*)(self));
    }

    public static unsafe void NormShot7_Fire(int self, _WEPONS_CIRCLE_TABLE* circle_table, D3DXVECTOR2* p_pos)
    {
        for (int i = 0; i < 10; i++)
        {
            byte* shot = (byte*)((nint)(self) + (nint)4 + (nint)i * 20);
            if (*shot == 0)
            {
                *shot = SetWeponsCircleTable(circle_table, 40, 131072, p_pos, 0.25f, 10, 0, 0);
                // NormShot7_Update moves the shot by the vector at +4 once +16 has grown to 1.
                ConstructVector2((D3DXVECTOR2*)(shot + 4), -0.1f, 0f);
                *(float*)(shot + 12) = 0f;
                *(float*)(shot + 16) = 0f;
                PlaySoundBuffer(*(int*)((nint)(self) + 212), 0u, 0u);
                SetSoundBufferPosition(*(int*)((nint)(self) + 212), 0u);
                break;
            }
        }
    }

    /// <summary>
    /// Releases the square whose pointer is kept at field and zeroes the field, as Horming2_Release
    /// does.
    /// </summary>
    public static unsafe void Wepons_ReleaseSquare(int* field)
    {
        if (*field != 0)
        {
            DeleteSquare((UCSQUARE1*)(*field), 1u);
            *field = 0;
        }
    }

    /// <summary>
    /// Grows the turn speed and the speed by their steps up to their maxima, turns the angle (in
    /// degrees) toward myPos and moves the table entry's position along it.
    /// </summary>
    public static unsafe void Wepons_Homing(byte* entry, float* angle, float* speed, float* turn, float turn_max, float turn_add, float max_speed, float add_speed, D3DXVECTOR3* myPos)
    {
        *turn = *turn + turn_add;
        if (*turn > turn_max) *turn = turn_max;
        *speed = *speed + add_speed;
        if (*speed > max_speed) *speed = max_speed;
        RockOn((D3DXVECTOR2*)(entry + 4), (D3DXVECTOR2*)myPos, angle, 360f, *turn, 1);
        *(float*)(entry + 4) = *(float*)(entry + 4) + cosf(*angle / 57.295776f) * *speed;
        *(float*)(entry + 8) = *(float*)(entry + 8) + sinf(*angle / 57.295776f) * *speed;
    }

    /// <summary>
    /// The screen is centred on the origin; returns 1 once pos has left it.
    /// </summary>
    public static unsafe int Wepons_OutOfScreen(float* pos, D3DXVECTOR3* ScreenSize)
    {
        float width = *(float*)(ScreenSize);
        float height = *(float*)((nint)(ScreenSize) + 4);
        if (pos[0] < -width * 0.5f || pos[0] > width * 0.5f || pos[1] < -height * 0.5f || pos[1] > height * 0.5f) return 1;
        return 0;
    }

    /// <summary>
    /// As NormShot_AddDestroy: starts a record with life 100 (its first byte) and the position at
    /// pos_offset in the first free one of count records of size bytes.
    /// </summary>
    public static unsafe void Wepons_AddDestroy(byte* records, int count, int size, int pos_offset, void* pos, uint pos_size)
    {
        for (int i = 0; i < count; i++)
        {
            if (*(records + i * size) == 0)
            {
                *(sbyte*)(records + i * size) = 100;
                memcpy((void*)(records + i * size + pos_offset), pos, pos_size);
                break;
            }
        }
    }

    /// <summary>
    /// As NormShot_UpdateDestroy: life drops by 10 a frame and is cleared once below 60.
    /// </summary>
    public static unsafe void Wepons_UpdateDestroy(byte* records, int count, int size)
    {
        for (int i = 0; i < count; i++)
        {
            if (*(records + i * size) != 0)
            {
                *(sbyte*)(records + i * size) = (sbyte)(*(records + i * size) - 10);
                if (*(records + i * size) < 60) *(sbyte*)(records + i * size) = 0;
            }
        }
    }
}
