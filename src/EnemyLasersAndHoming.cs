internal partial class Module
{
    /// <summary>
    /// Resumes the sounds of each weapon object this weapon set holds. Every field is read as a
    /// 32-bit int and cast back to that weapon's pointer type. A zero field means the weapon was
    /// never created, so it is skipped. The calls run in a fixed order: the NormShot weapons first,
    /// then Laser1 to Laser5, Missile1, Lightning1 and Horming3. This order does not follow the
    /// field offsets.
    /// </summary>
    public static unsafe void ResumeWepons(E_WEPONS* self)
    {
        if (*(int*)((nint)(self) + 4) != 0) NormShot2_ResumeSound((E_NORMSHOT2*)(*(int*)((nint)(self) + 4)));
        if (*(int*)((nint)(self) + 44) != 0) NormShot3_ResumeSound((E_NORMSHOT3*)(*(int*)((nint)(self) + 44)));
        if (*(int*)((nint)(self) + 52) != 0) NormShot5_ResumeSound((E_NORMSHOT5*)(*(int*)((nint)(self) + 52)));
        if (*(int*)((nint)(self) + 56) != 0) NormShot6_ResumeSound((E_NORMSHOT6*)(*(int*)((nint)(self) + 56)));
        if (*(int*)((nint)(self) + 68) != 0) NormShot7_ResumeSound((E_NORMSHOT7*)(*(int*)((nint)(self) + 68)));
        if (*(int*)((nint)(self) + 12) != 0) Laser1_ResumeSound((E_LASER1*)(*(int*)((nint)(self) + 12)));
        if (*(int*)((nint)(self) + 16) != 0) Laser2_ResumeSound((E_LASER2*)(*(int*)((nint)(self) + 16)));
        if (*(int*)((nint)(self) + 20) != 0) Laser3_ResumeSound((E_LASER3*)(*(int*)((nint)(self) + 20)));
        if (*(int*)((nint)(self) + 24) != 0) Laser4_ResumeSound((E_LASER4*)(*(int*)((nint)(self) + 24)));
        if (*(int*)((nint)(self) + 28) != 0) Laser5_ResumeSound((E_LASER5*)(*(int*)((nint)(self) + 28)));
        if (*(int*)((nint)(self) + 8) != 0) Missile1_ResumeSound((E_MISSILE1*)(*(int*)((nint)(self) + 8)));
        if (*(int*)((nint)(self) + 60) != 0) Lightning1_ResumeSound((E_LIGHTNING1*)(*(int*)((nint)(self) + 60)));
        if (*(int*)((nint)(self) + 40) != 0) Horming3_ResumeSound((E_HORMING3*)(*(int*)((nint)(self) + 40)));
    }

    /// <summary>
    /// Builds only the vector at offset 4, leaving the other fields as they are. It returns self so
    /// the call can be used where the constructed object is expected.
    /// </summary>
    public static unsafe E_EXPLOSIONSHOT1._PARAM* ExplosionShot1Param_Construct(E_EXPLOSIONSHOT1._PARAM* self)
    {
        ConstructVector2((D3DXVECTOR2*)((nint)(self) + 4));
        return self;
    }

    /// <summary>
    /// Advances up to 20 expanding circles, each a 12-byte record. Byte 0 holds a 1-based index
    /// into circle_table, and 0 means the record is free. Each frame the linked circle entry (28
    /// bytes) has its float at offset 4 moved by p_xspeed. The two growth floats each gain 0.01,
    /// and the byte at +1 drops by 5. For example, a record starting at 200 falls to 45 after 31
    /// frames, and is then freed.
    /// </summary>
    public static unsafe void ExplosionShot1_Update(E_EXPLOSIONSHOT1* self, _WEPONS_CIRCLE_TABLE* circle_table, float p_xspeed)
    {
        for (byte i = 0; i < 20; i++)
        {
            // The stored index is 1-based, so 1 is subtracted before scaling by the 28-byte entry
            // size. Index 3 addresses the entry at byte 56.
            if (*(byte*)((nint)(self) + (nint)i * 12) != 0)
            {
                *(float*)((nint)(circle_table) + (nint)(*(byte*)((nint)(self) + (nint)i * 12) - 1) * 28 + 4) = *(float*)((nint)(circle_table) + (nint)(*(byte*)((nint)(self) + (nint)i * 12) - 1) * 28 + 4) + p_xspeed;
                *(float*)((nint)(self) + (nint)i * 12 + 4) = *(float*)((nint)(self) + (nint)i * 12 + 4) + 0.01f;
                *(float*)((nint)(self) + (nint)i * 12 + 8) = *(float*)((nint)(self) + (nint)i * 12 + 8) + 0.01f;
                *(sbyte*)((nint)(self) + (nint)i * 12 + 1) = (sbyte)(*(byte*)((nint)(self) + (nint)i * 12 + 1) - 5);
                // Below 50 the circle is retired. Zeroing the table entry's first int frees it for
                // other weapons, and zeroing byte 0 frees this record for reuse.
                if (*(byte*)((nint)(self) + (nint)i * 12 + 1) < 50)
                {
                    *(int*)((nint)(circle_table) + (nint)(*(byte*)((nint)(self) + (nint)i * 12) - 1) * 28) = 0;
                    *(sbyte*)((nint)(self) + (nint)i * 12) = 0;
                }
            }
        }
    }

    public static unsafe void ExplosionShot1_PauseSound(E_EXPLOSIONSHOT1* self)
    {
        // Stops this weapon's sound. ExplosionShot1_ResumeSound restarts it only if
        // GetSoundBufferStatus reports it.
        PauseSoundBuffer(*(int*)((nint)(self) + 264));
    }

    public static unsafe void ExplosionShot1_ResumeSound(E_EXPLOSIONSHOT1* self)
    {
        // The sound is restarted only when GetSoundBufferStatus reports it, so a sound that was
        // never stopped is left alone.
        if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)(self) + 264)) != 0) PlaySoundBuffer(*(int*)((nint)(self) + 264), 0u, 0u);
    }

    /// <summary>
    /// Zeroes the two owned object pointers so that Horming1_Release finds nothing to delete on an
    /// instance that was never given them.
    /// </summary>
    public static unsafe E_HORMING1* Horming1_Construct(E_HORMING1* self)
    {
        *(int*)(self) = 0;
        *(int*)((nint)(self) + 4) = 0;
        return self;
    }

    /// <summary>
    /// Deletes the square and the particle object if present, passing flag 1 to each. Each field is
    /// zeroed after its delete, so a second call does nothing.
    /// </summary>
    public static unsafe void Horming1_Release(E_HORMING1* self)
    {
        if (*(int*)(self) != 0)
        {
            UCSQUARE1* square = (UCSQUARE1*)(*(int*)(self));
            if (square != null) DeleteSquare(square, 1u);
            *(int*)(self) = 0;
        }

        if (*(int*)((nint)(self) + 4) != 0)
        {
            PARTICLE_4* particle = (PARTICLE_4*)(*(int*)((nint)(self) + 4));
            if (particle != null) DeleteParticle4(particle, 1u);
            *(int*)((nint)(self) + 4) = 0;
        }
    }

    /// <summary>
    /// Releases the particle's resources through Particle4_Release, then frees its storage only
    /// when bit 0 of flags is set. With flags 0 the object is torn down but its memory stays in
    /// place. The same pointer is returned either way.
    /// </summary>
    public static unsafe void* DeleteParticle4(PARTICLE_4* self, uint flags)
    {
        Particle4_Release(self);
        if ((flags & 1u) != 0)
        {
            delete((void*)(self));
        }

        return (void*)(self);
    }

    /// <summary>
    /// Clears the 30 missile slots of 44 bytes each (30 × 44 = 1320) starting at offset 8. The two
    /// owned pointers at 0 and 4 are left untouched, as is the shared rect at 1328.
    /// </summary>
    public static unsafe void Horming1_Initialize(E_HORMING1* self)
    {
        memset((void*)((nint)(self) + 8), 0, 1320u);
    }

    /// <summary>
    /// Launches at most one missile into the first free of 30 slots. A slot's first int is its
    /// 1-based rect-table index, and zero means free. Every missile registers the same shared rect
    /// at offset 1328. The slot then stores the angle, turn limits, speed limits and fall rate,
    /// with the current speeds and accumulators starting at 0.
    /// </summary>
    public static unsafe void Horming1_Fire(E_HORMING1* self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* p_pos, float p_angle, float p_max_speed, float p_add_speed, float p_turn_max_speed, float p_turn_add_speed, float add_falldown)
    {
        for (byte i = 0; i < 30; i++)
        {
            if (*(int*)((nint)(self) + (nint)8 + (nint)i * 44) == 0)
            {
                *(int*)((nint)(self) + (nint)8 + (nint)i * 44) = SetWeponsRectTable(rect_table, 200, 256, p_pos, (_D3DRECTF*)((nint)(self) + 1328), 10, 1, 1);
                // A zero result is treated as no table entry given. The slot stays free, and no
                // further slot is tried because the table cannot take more.
                if (*(int*)((nint)(self) + (nint)8 + (nint)i * 44) == 0)
                {
                    break;
                }

                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 4) = p_angle;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 8) = 0f;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 12) = 0f;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 16) = p_turn_max_speed;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 20) = p_turn_add_speed;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 24) = p_max_speed;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 28) = p_add_speed;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 32) = 0f;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 36) = add_falldown;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 40) = 0f;
                // Stopping here keeps each call to one missile, even when later slots are free.
                break;
            }
        }
    }

    public static unsafe void Horming1_PauseSound(E_HORMING1* self)
    {
    }

    public static unsafe void Horming1_ResumeSound(E_HORMING1* self)
    {
    }

    /// <summary>
    /// Builds the two vectors at offsets 0 and 12 of the destroy record and returns self.
    /// </summary>
    public static unsafe E_HORMING2._DESTROY_PARAM* Horming2DestroyParam_Construct(E_HORMING2._DESTROY_PARAM* self)
    {
        ConstructVector2((D3DXVECTOR2*)(self));
        ConstructVector2((D3DXVECTOR2*)((nint)(self) + 12));
        return self;
    }

    public static unsafe E_HORMING2._DESTROY_BASE_PARAM* Horming2DestroyBaseParam_Construct(E_HORMING2._DESTROY_BASE_PARAM* self)
    {
        ConstructVector2((D3DXVECTOR2*)(self));
        return self;
    }

    /// <summary>
    /// Only the square object is owned here. It is deleted with flag 1 and its field zeroed, so
    /// repeated calls are harmless.
    /// </summary>
    public static unsafe void Horming2_Release(E_HORMING2* self)
    {
        if (*(int*)(self) != 0)
        {
            UCSQUARE1* square = (UCSQUARE1*)(*(int*)(self));
            if (square != null) DeleteSquare(square, 1u);
            *(int*)(self) = 0;
        }
    }

    /// <summary>
    /// Fires one homing chain into the first free of 20 groups. Each group is 200 bytes starting at
    /// offset 4 and holds 10 segments of 20 bytes. Each empty segment gets its own rect-table entry
    /// at p_pos. The whole chain is either registered completely or rolled back, so a group is
    /// never left half-built.
    /// </summary>
    public static unsafe void Horming2_Fire(E_HORMING2* self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* p_pos, float p_angle)
    {
        byte j;
        for (byte i = 0; i < 20; i++)
        {
            // A group counts as free when its first segment's table index is zero.
            if (*(int*)((nint)(self) + (nint)4 + (nint)200 * (nint)i + 4) == 0)
            {
                for (j = 0; j < 10; j++)
                {
                    // Only segments with no table index are registered. Any segment already
                    // holding an entry keeps it.
                    if (*(int*)((nint)(self) + (nint)4 + (nint)200 * (nint)i + (nint)j * 20 + 4) == 0)
                    {
                        _D3DRECTF* rect;
                        // Segments share three rects by position in the chain: 0–2 use the rect at
                        // 8244, 3–6 the one at 8260, and 7–9 the one at 8276. For example, segment
                        // 5 takes the middle rect.
                        switch (j)
                        {
                        case 0:
                        case 1:
                        case 2:
                            rect = (_D3DRECTF*)((nint)(self) + 8244);
                            break;
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            rect = (_D3DRECTF*)((nint)(self) + 8260);
                            break;
                        default:
                            rect = (_D3DRECTF*)((nint)(self) + 8276);
                            break;
                        }

                        *(int*)((nint)(self) + (nint)4 + (nint)200 * (nint)i + (nint)j * 20 + 4) = SetWeponsRectTable(rect_table, 200, 16384, p_pos, rect, 10, 1, 1);
                        // When the table has no room, the segments of this group registered so far
                        // must be undone. Otherwise their entries would stay occupied with no
                        // owner.
                        if (*(int*)((nint)(self) + (nint)4 + (nint)200 * (nint)i + (nint)j * 20 + 4) == 0)
                        {
                            // Walks all ten segments again. Any segment holding an index has its
                            // 36-byte table entry freed by zeroing its first int, and is then
                            // cleared itself.
                            for (j = 0; j < 10; j++)
                            {
                                if (*(int*)((nint)(self) + (nint)4 + (nint)200 * (nint)i + (nint)j * 20 + 4) != 0)
                                {
                                    *(int*)((nint)(rect_table) + (nint)(*(int*)((nint)(self) + (nint)4 + (nint)200 * (nint)i + (nint)j * 20 + 4) - 1) * 36) = 0;
                                    *(int*)((nint)(self) + (nint)4 + (nint)200 * (nint)i + (nint)j * 20 + 4) = 0;
                                }
                            }

                            // Returning leaves the group's first segment index at zero, so the
                            // group reads as free on the next call.
                            return;
                        }
                    }
                }

                *(float*)((nint)(self) + (nint)4 + (nint)200 * (nint)i + 8) = p_angle;
                *(float*)((nint)(self) + (nint)4 + (nint)200 * (nint)i + 16) = 0.06f;
                *(float*)((nint)(self) + (nint)4 + (nint)200 * (nint)i + 12) = 0f;
                *(sbyte*)((nint)(self) + (nint)4 + (nint)200 * (nint)i) = 0;
                // After a full chain is registered, the group's angle, its 0.06 value at +16 and
                // its zeroed fields are set. Then the call ends, so only one chain is fired per
                // call.
                return;
            }
        }
    }

    public static unsafe void Horming2_PauseSound(E_HORMING2* self)
    {
    }

    public static unsafe void Horming2_ResumeSound(E_HORMING2* self)
    {
    }

    /// <summary>
    /// Builds the 3D vector at offset 4 and returns self.
    /// </summary>
    public static unsafe E_HORMING3._PARAM* Horming3Param_Construct(E_HORMING3._PARAM* self)
    {
        ConstructVector3((D3DXVECTOR3*)((nint)(self) + 4));
        return self;
    }

    /// <summary>
    /// Takes the first of 200 slots whose table index is zero. Each slot is 16 bytes: the index,
    /// then a direction vector. It registers the rect at 3220 at p_pos. The sound buffer at 3236 is
    /// shared by all slots.
    /// </summary>
    public static unsafe void Horming3_Fire(E_HORMING3* self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* p_pos, D3DXVECTOR3* p_dir)
    {
        for (int i = 0; i < 200; i++)
        {
            if (*(int*)((nint)(self) + (nint)4 + (nint)i * 16) == 0)
            {
                *(int*)((nint)(self) + (nint)4 + (nint)i * 16) = SetWeponsRectTable(rect_table, 200, 32768, p_pos, (_D3DRECTF*)((nint)(self) + 3220), 10, 1, 0);
                // The 12 bytes copied are the three floats of p_dir. Horming3_Update adds them to
                // the entry's position every frame, so they act as the per-frame velocity.
                memcpy((void*)((nint)(self) + (nint)4 + (nint)i * 16 + 4), (void*)(p_dir), 12u);
                // The sound is started and then set back to position 0, so a new shot restarts the
                // shared sound from its beginning.
                PlaySoundBuffer(*(int*)((nint)(self) + 3236), 0u, 0u);
                SetSoundBufferPosition(*(int*)((nint)(self) + 3236), 0u);
                break;
            }
        }
    }

    /// <summary>
    /// Moves every active shot by its stored direction. It does this by adding the direction to the
    /// vector at offset 4 of the shot's 36-byte rect-table entry. After moving, the float at entry
    /// offset 12 decides the outcome. Below 5 the shot is freed. Between 9.9 and 10.1 the entry's
    /// rect pointer at +16 is switched to the rect at 3204. Otherwise it uses the rect at 3220, the
    /// one Fire registered.
    /// </summary>
    public static unsafe void Horming3_Update(E_HORMING3* self, _WEPONS_RECT_TABLE* rect_table)
    {
        for (int i = 0; i < 200; i++)
        {
            if (*(int*)((nint)(self) + (nint)4 + (nint)i * 16) != 0)
            {
                AddVector3((D3DXVECTOR3*)((nint)(rect_table) + (nint)(*(int*)((nint)(self) + (nint)4 + (nint)i * 16) - 1) * 36 + 4), (D3DXVECTOR3*)((nint)(self) + (nint)4 + (nint)i * 16 + 4));
                // Checked after the move, so a shot that crosses below 5 this frame is dropped
                // before any rect choice. A value of 4.8 frees both the entry and the slot.
                if (*(float*)((nint)(rect_table) + (nint)(*(int*)((nint)(self) + (nint)4 + (nint)i * 16) - 1) * 36 + 12) < 5f)
                {
                    *(int*)((nint)(rect_table) + (nint)(*(int*)((nint)(self) + (nint)4 + (nint)i * 16) - 1) * 36) = 0;
                    *(int*)((nint)(self) + (nint)4 + (nint)i * 16) = 0;
                    continue;
                }

                // The window is inclusive on both ends. For example, 10.0 or 9.9 selects the rect
                // at 3204, while 12 or 9.85 selects the one at 3220.
                if (*(float*)((nint)(rect_table) + (nint)(*(int*)((nint)(self) + (nint)4 + (nint)i * 16) - 1) * 36 + 12) <= 10.1f && *(float*)((nint)(rect_table) + (nint)(*(int*)((nint)(self) + (nint)4 + (nint)i * 16) - 1) * 36 + 12) >= 9.9f)
                {
                    *(int*)((nint)(rect_table) + (nint)(*(int*)((nint)(self) + (nint)4 + (nint)i * 16) - 1) * 36 + 16) = (int)((nint)(self) + 3204);
                }
                else
                {
                    *(int*)((nint)(rect_table) + (nint)(*(int*)((nint)(self) + (nint)4 + (nint)i * 16) - 1) * 36 + 16) = (int)((nint)(self) + 3220);
                }
            }
        }
    }

    /// <summary>
    /// Frees every shot whose rect-table entry has a negative first int. Zeroing both the entry and
    /// the slot returns them to their free state. Entries at zero or above are left alone.
    /// </summary>
    public static unsafe void Horming3_ReleaseHits(E_HORMING3* self, _WEPONS_RECT_TABLE* rect_table)
    {
        for (int i = 0; i < 200; i++)
        {
            if (*(int*)((nint)(self) + (nint)4 + (nint)i * 16) != 0)
            {
                if (*(int*)((nint)(rect_table) + (nint)(*(int*)((nint)(self) + (nint)4 + (nint)i * 16) - 1) * 36) < 0)
                {
                    *(int*)((nint)(rect_table) + (nint)(*(int*)((nint)(self) + (nint)4 + (nint)i * 16) - 1) * 36) = 0;
                    *(int*)((nint)(self) + (nint)4 + (nint)i * 16) = 0;
                }
            }
        }
    }

    public static unsafe void Horming3_PauseSound(E_HORMING3* self)
    {
        PauseSoundBuffer(*(int*)((nint)(self) + 3236));
    }

    public static unsafe void Horming3_ResumeSound(E_HORMING3* self)
    {
        if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)(self) + 3236)) != 0) PlaySoundBuffer(*(int*)((nint)(self) + 3236), 0u, 0u);
    }

    /// <summary>
    /// Clears the fields at 0, 4 and 8 and the handle at 300 before any other Laser1 call uses
    /// them.
    /// </summary>
    public static unsafe E_LASER1* Laser1_Construct(E_LASER1* self)
    {
        *(int*)((nint)(self) + 8) = 0;
        *(int*)(self) = 0;
        *(int*)((nint)(self) + 4) = 0;
        *(int*)((nint)(self) + 300) = 0;
        // Only the four per-beam sound handles are zeroed here. The beam slots themselves are
        // cleared by Laser1_Initialize.
        for (int i = 0; i < 4; i++)
        {
            *(int*)((nint)(self) + 304 + (nint)i * 4) = 0;
        }

        return self;
    }

    /// <summary>
    /// Clears the four beam records of 72 bytes each (4 × 72 = 288) from offset 12. The fields the
    /// constructor sets, from 300 on, are left intact.
    /// </summary>
    public static unsafe void Laser1_Initialize(E_LASER1* self)
    {
        memset((void*)((nint)(self) + 12), 0, 288u);
    }

    /// <summary>
    /// Starts a beam in the first of four slots whose byte at +4 is zero. That byte holds the
    /// beam's 1-based rect-table index. The beam records its owner at +6, fills its animation
    /// values and is anchored at the owner's position. The owner's position is the 132-byte
    /// enemy_rect_table entry at enemy_index. Each slot has its own sound handle at 304 + 4 × slot.
    /// </summary>
    public static unsafe byte Laser1_Fire(E_LASER1* self, _WEPONS_RECT_TABLE* rect_table, _ENEMY_RECT_TABLE* enemy_rect_table, D3DXVECTOR3* ScreenSize, float p_angle, byte enemy_index, float p_offset)
    {
        for (byte i = 0; i < 4; i++)
        {
            if (*(byte*)((nint)(self) + (nint)12 + (nint)i * 72 + 4) == 0)
            {
                *(sbyte*)((nint)(self) + (nint)12 + (nint)i * 72 + 5) = 1;
                *(byte*)((nint)(self) + (nint)12 + (nint)i * 72 + 6) = enemy_index;
                *(float*)((nint)(self) + (nint)12 + (nint)i * 72 + 24) = 0.45f;
                *(float*)((nint)(self) + (nint)12 + (nint)i * 72 + 28) = 0f;
                *(sbyte*)((nint)(self) + (nint)12 + (nint)i * 72 + 32) = 100;
                *(float*)((nint)(self) + (nint)12 + (nint)i * 72 + 36) = 0f;
                *(float*)((nint)(self) + (nint)12 + (nint)i * 72 + 40) = p_offset;
                *(float*)((nint)(self) + (nint)12 + (nint)i * 72 + 60) = 0.5f;
                *(float*)((nint)(self) + (nint)12 + (nint)i * 72 + 64) = 1f;
                *(sbyte*)((nint)(self) + (nint)12 + (nint)i * 72 + 68) = -6;
                *(float*)((nint)(self) + (nint)12 + (nint)i * 72 + 48) = 0f;
                *(float*)((nint)(self) + (nint)12 + (nint)i * 72 + 52) = 0.225f;
                *(sbyte*)((nint)(self) + (nint)12 + (nint)i * 72 + 56) = -6;
                *(float*)((nint)(self) + (nint)12 + (nint)i * 72) = p_angle;
                // The angle is compared exactly. Only 0 and exactly 180 reshape the rect. For 0,
                // the rect's first and third values are minus ScreenSize's first component and 0,
                // so it reaches one screen-width to one side. Both cases use ±0.25 for the other
                // two values.
                if (*(float*)((nint)(self) + (nint)12 + (nint)i * 72) == 0f)
                {
                    SetRectf((_D3DRECTF*)((nint)(self) + (nint)12 + (nint)i * 72 + 8), -*(float*)(ScreenSize), 0.25f, 0f, -0.25f);
                }
                else if (*(float*)((nint)(self) + (nint)12 + (nint)i * 72) == 180f)
                {
                    // At 180 the horizontal span runs from 0 to ScreenSize's first component,
                    // mirroring the 0-degree case.
                    SetRectf((_D3DRECTF*)((nint)(self) + (nint)12 + (nint)i * 72 + 8), 0f, 0.25f, *(float*)(ScreenSize), -0.25f);
                }

                *(byte*)((nint)(self) + (nint)12 + (nint)i * 72 + 4) = SetWeponsRectTable(rect_table, 200, 2, (D3DXVECTOR3*)((nint)(enemy_rect_table) + (nint)enemy_index * 132), (_D3DRECTF*)((nint)(self) + (nint)12 + (nint)i * 72 + 8), 40, 0, 0);
                *(float*)((nint)(self) + (nint)12 + (nint)i * 72 + 44) = 1f;
                // Plays the sound belonging to this slot. The flag 1 here matches what
                // Laser1_ResumeSound passes when it restarts the same buffer.
                PlaySoundBuffer(*(int*)((nint)(self) + (nint)304 + (nint)i * 4), 0u, 1u);
                // Returns the new table index so the caller can track the beam. The value is
                // nonzero on success.
                return *(byte*)((nint)(self) + (nint)12 + (nint)i * 72 + 4);
            }
        }

        // All four beam slots are busy, so nothing is fired and 0 is returned.
        return 0;
    }

    /// <summary>
    /// Ends only the first active beam owned by enemy_index. It frees that beam's table entry,
    /// clears the slot and stops the slot's own sound. If an enemy has two beams, a second call is
    /// needed to end the other.
    /// </summary>
    public static unsafe void Laser1_End(E_LASER1* self, _WEPONS_RECT_TABLE* rect_table, byte enemy_index)
    {
        for (byte i = 0; i < 4; i++)
        {
            if (*(byte*)((nint)(self) + (nint)12 + (nint)i * 72 + 4) != 0 && *(byte*)((nint)(self) + (nint)12 + (nint)i * 72 + 6) == enemy_index)
            {
                *(int*)((nint)(rect_table) + (nint)(*(byte*)((nint)(self) + (nint)12 + (nint)i * 72 + 4) - 1) * 36) = 0;
                *(sbyte*)((nint)(self) + (nint)12 + (nint)i * 72 + 4) = 0;
                StopSoundBuffer(*(int*)((nint)(self) + (nint)304 + (nint)i * 4));
                break;
            }
        }
    }

    public static unsafe void Laser1_PauseSound(E_LASER1* self)
    {
        // Pauses all four per-slot buffers, idle slots included.
        for (int i = 0; i < 4; i++)
        {
            PauseSoundBuffer(*(int*)((nint)(self) + (nint)304 + (nint)i * 4));
        }
    }

    public static unsafe void Laser1_ResumeSound(E_LASER1* self)
    {
        // Each slot's buffer is checked on its own, so only the sounds that GetSoundBufferStatus
        // reports are restarted.
        for (int i = 0; i < 4; i++)
        {
            if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)(self) + (nint)304 + (nint)i * 4)) != 0) PlaySoundBuffer(*(int*)((nint)(self) + (nint)304 + (nint)i * 4), 0u, 1u);
        }
    }

    public static unsafe E_LASER2._DESTROY_PARAM* Laser2DestroyParam_Construct(E_LASER2._DESTROY_PARAM* self)
    {
        ConstructVector2((D3DXVECTOR2*)(self));
        return self;
    }

    /// <summary>
    /// Clears the six beam records (6 × 44 = 264 bytes from offset 8). Then it clears the six
    /// destroy records that directly follow them (6 × 28 = 168 bytes from offset 272).
    /// </summary>
    public static unsafe void Laser2_Initialize(E_LASER2* self)
    {
        memset((void*)((nint)(self) + 8), 0, 264u);
        memset((void*)((nint)(self) + 272), 0, 168u);
    }

    /// <summary>
    /// Takes the first free of six beam slots and stores the owner as an int at +8. The beam's rect
    /// at +28 starts with zero horizontal extent and ±0.1 in the other values. It is registered
    /// with a null position, unlike Laser1 and Laser3. The single sound at offset 440 is restarted
    /// for every beam.
    /// </summary>
    public static unsafe byte Laser2_Fire(E_LASER2* self, _WEPONS_RECT_TABLE* rect_table, byte enemy_index, float p_offset, float p_max_width, float p_speed)
    {
        for (byte i = 0; i < 6; i++)
        {
            if (*(byte*)((nint)(self) + (nint)8 + (nint)i * 44) == 0)
            {
                *(sbyte*)((nint)(self) + (nint)8 + (nint)i * 44 + 1) = 1;
                *(int*)((nint)(self) + (nint)8 + (nint)i * 44 + 8) = enemy_index;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 4) = 0f;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 12) = p_offset;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 16) = p_max_width;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 20) = p_speed;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 44 + 24) = 0f;
                SetRectf((_D3DRECTF*)((nint)(self) + (nint)8 + (nint)i * 44 + 28), 0f, 0.1f, 0f, -0.1f);
                *(byte*)((nint)(self) + (nint)8 + (nint)i * 44) = SetWeponsRectTable(rect_table, 200, 4, null, (_D3DRECTF*)((nint)(self) + (nint)8 + (nint)i * 44 + 28), 20, 1, 0);
                PlaySoundBuffer(*(int*)((nint)(self) + 440), 0u, 0u);
                SetSoundBufferPosition(*(int*)((nint)(self) + 440), 0u);
                return *(byte*)((nint)(self) + (nint)8 + (nint)i * 44);
            }
        }

        return 0;
    }

    /// <summary>
    /// Sets the owner of the first matching active beam to -1, which no byte enemy_index (0–255)
    /// can equal. The beam stays active, but later owner searches will not find it again.
    /// </summary>
    public static unsafe void Laser2_Cancel(E_LASER2* self, byte enemy_index)
    {
        for (byte i = 0; i < 6; i++)
        {
            if (*(byte*)((nint)(self) + (nint)8 + (nint)i * 44) != 0 && *(int*)((nint)(self) + (nint)8 + (nint)i * 44 + 8) == enemy_index)
            {
                *(int*)((nint)(self) + (nint)8 + (nint)i * 44 + 8) = -1;
                break;
            }
        }
    }

    /// <summary>
    /// Handles the first beam whose rect-table entry has a negative first int. If a destroy record
    /// is free, the beam's end is logged there. Then the beam and its entry are freed. Only one
    /// beam is handled per call.
    /// </summary>
    public static unsafe void Laser2_ReleaseHits(E_LASER2* self, _WEPONS_RECT_TABLE* rect_table)
    {
        byte j;
        for (byte i = 0; i < 6; i++)
        {
            if (*(byte*)((nint)(self) + (nint)8 + (nint)i * 44) != 0 && *(int*)((nint)(rect_table) + (nint)(*(byte*)((nint)(self) + (nint)8 + (nint)i * 44) - 1) * 36) < 0)
            {
                for (j = 0; j < 6; j++)
                {
                    // A destroy record is free when its byte at +24 is zero. Writing -1 stores 255
                    // there, which marks it used.
                    if (*(byte*)((nint)(self) + (nint)272 + (nint)j * 28 + 24) == 0)
                    {
                        *(sbyte*)((nint)(self) + (nint)272 + (nint)j * 28 + 24) = -1;
                        // The 8 bytes copied are the first two floats of the entry's position at
                        // offset 4. They are followed by the record's starting values 0, 90, 0.8
                        // and 1. If all six records are busy, no record is made, but the beam is
                        // still freed below.
                        memcpy((void*)((nint)(self) + (nint)272 + (nint)j * 28), (void*)((nint)(rect_table) + (nint)(*(byte*)((nint)(self) + (nint)8 + (nint)i * 44) - 1) * 36 + 4), 8u);
                        *(float*)((nint)(self) + (nint)272 + (nint)j * 28 + 8) = 0f;
                        *(float*)((nint)(self) + (nint)272 + (nint)j * 28 + 12) = 90f;
                        *(float*)((nint)(self) + (nint)272 + (nint)j * 28 + 16) = 0.8f;
                        *(float*)((nint)(self) + (nint)272 + (nint)j * 28 + 20) = 1f;
                        break;
                    }
                }

                *(int*)((nint)(rect_table) + (nint)(*(byte*)((nint)(self) + (nint)8 + (nint)i * 44) - 1) * 36) = 0;
                *(sbyte*)((nint)(self) + (nint)8 + (nint)i * 44) = 0;
                break;
            }
        }
    }

    public static unsafe void Laser2_PauseSound(E_LASER2* self)
    {
        PauseSoundBuffer(*(int*)((nint)(self) + 440));
    }

    public static unsafe void Laser2_ResumeSound(E_LASER2* self)
    {
        if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)(self) + 440)) != 0) PlaySoundBuffer(*(int*)((nint)(self) + 440), 0u, 0u);
    }

    /// <summary>
    /// Zeroes the fields at 0 and 4 and the sound handle at 52, plus the field at 48.
    /// Laser3_Initialize does not touch these.
    /// </summary>
    public static unsafe E_LASER3* Laser3_Construct(E_LASER3* self)
    {
        *(int*)(self) = 0;
        *(int*)((nint)(self) + 4) = 0;
        *(int*)((nint)(self) + 52) = 0;
        *(int*)((nint)(self) + 48) = 0;
        return self;
    }

    /// <summary>
    /// Clears the single beam's state, 40 bytes from offset 8 up to offset 48.
    /// </summary>
    public static unsafe void Laser3_Initialize(E_LASER3* self)
    {
        memset((void*)((nint)(self) + 8), 0, 40u);
    }

    /// <summary>
    /// There is only one beam. It fires only while its table index at offset 8 is zero, so a second
    /// call while it is active returns 0. The beam is anchored at the enemy's position with a fixed
    /// rect. The -56 stored as sbyte reads back as 200 from the unsigned byte.
    /// </summary>
    public static unsafe byte Laser3_Fire(E_LASER3* self, _WEPONS_RECT_TABLE* rect_table, _ENEMY_RECT_TABLE* enemy_rect_table, byte enemy_index)
    {
        if (*(byte*)((nint)(self) + 8) == 0)
        {
            *(sbyte*)((nint)(self) + 9) = 1;
            *(byte*)((nint)(self) + 10) = enemy_index;
            *(float*)((nint)(self) + 28) = 0f;
            *(float*)((nint)(self) + 32) = 0.5f;
            *(float*)((nint)(self) + 36) = 0f;
            *(float*)((nint)(self) + 40) = 0.25f;
            *(sbyte*)((nint)(self) + 44) = -56;
            *(sbyte*)((nint)(self) + 45) = 100;
            SetRectf((_D3DRECTF*)((nint)(self) + 12), -7.5f, 0.65f, -0.95f, -0.6f);
            *(byte*)((nint)(self) + 8) = SetWeponsRectTable(rect_table, 200, 64, (D3DXVECTOR3*)((nint)(enemy_rect_table) + (nint)enemy_index * 132), (_D3DRECTF*)((nint)(self) + 12), 100, 0, 0);
            PlaySoundBuffer(*(int*)((nint)(self) + 52), 0u, 1u);
            SetSoundBufferPosition(*(int*)((nint)(self) + 52), 0u);
            return *(byte*)((nint)(self) + 8);
        }

        return 0;
    }

    /// <summary>
    /// Ends the beam only when it is active and owned by enemy_index. It stops the sound, frees the
    /// table entry and clears the index. A call for any other enemy changes nothing.
    /// </summary>
    public static unsafe void Laser3_End(E_LASER3* self, _WEPONS_RECT_TABLE* rect_table, byte enemy_index)
    {
        if (*(byte*)((nint)(self) + 8) != 0)
        {
            if (*(byte*)((nint)(self) + 10) == enemy_index)
            {
                StopSoundBuffer(*(int*)((nint)(self) + 52));
                *(int*)((nint)(rect_table) + (nint)(*(byte*)((nint)(self) + 8) - 1) * 36) = 0;
                *(sbyte*)((nint)(self) + 8) = 0;
            }
        }
    }

    public static unsafe void Laser3_PauseSound(E_LASER3* self)
    {
        PauseSoundBuffer(*(int*)((nint)(self) + 52));
    }

    public static unsafe void Laser3_ResumeSound(E_LASER3* self)
    {
        if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)(self) + 52)) != 0) PlaySoundBuffer(*(int*)((nint)(self) + 52), 0u, 1u);
    }

    /// <summary>
    /// Builds the two 2D vectors at offsets 20 and 28 and returns self.
    /// </summary>
    public static unsafe E_LASER4._PARAM* Laser4Param_Construct(E_LASER4._PARAM* self)
    {
        ConstructVector2((D3DXVECTOR2*)((nint)(self) + 20));
        ConstructVector2((D3DXVECTOR2*)((nint)(self) + 28));
        return self;
    }

    /// <summary>
    /// Builds the 2D vector at offset 8 and returns self.
    /// </summary>
    public static unsafe E_LASER4._DESTROY_PARAM* Laser4DestroyParam_Construct(E_LASER4._DESTROY_PARAM* self)
    {
        ConstructVector2((D3DXVECTOR2*)((nint)(self) + 8));
        return self;
    }

    /// <summary>
    /// Follows the same pattern as DeleteParticle4. It always destructs, frees the memory only when
    /// flags bit 0 is set, and returns the pointer.
    /// </summary>
    public static unsafe void* DeleteMorph(CD3DMORPH* self, uint flags)
    {
        Morph_Destruct(self);
        if ((flags & 1u) != 0)
        {
            delete((void*)(self));
        }

        return (void*)(self);
    }

    /// <summary>
    /// Clears 20 beam records of 36 bytes (720 bytes from offset 8) and 20 effect records of 16
    /// bytes (320 bytes from offset 728).
    /// </summary>
    public static unsafe void Laser4_Initialize(E_LASER4* self)
    {
        memset((void*)((nint)(self) + 8), 0, 720u);
        memset((void*)((nint)(self) + 728), 0, 320u);
    }

    /// <summary>
    /// Uses the first free of 20 slots. Unlike the rect-based lasers, it registers a line in
    /// line_table at pos and angle. The slot keeps the owner, speed, max size and the 2D offset.
    /// The shared sound at 1048 restarts from position 0 on each shot.
    /// </summary>
    public static unsafe byte Laser4_Fire(E_LASER4* self, _WEPONS_LINE_TABLE* line_table, byte enemy_index, D3DXVECTOR2* pos, D3DXVECTOR2* offset, float speed, float angle, float max_size)
    {
        for (byte i = 0; i < 20; i++)
        {
            if (*(byte*)((nint)(self) + (nint)8 + (nint)i * 36) == 0)
            {
                *(sbyte*)((nint)(self) + (nint)8 + (nint)i * 36 + 1) = 1;
                *(int*)((nint)(self) + (nint)8 + (nint)i * 36 + 4) = enemy_index;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 36 + 8) = speed;
                *(float*)((nint)(self) + (nint)8 + (nint)i * 36 + 12) = max_size;
                *(sbyte*)((nint)(self) + (nint)8 + (nint)i * 36 + 16) = -1;
                memcpy((void*)((nint)(self) + (nint)8 + (nint)i * 36 + 28), (void*)(offset), 8u);
                *(byte*)((nint)(self) + (nint)8 + (nint)i * 36) = SetWeponsLineTable(line_table, 20, 128, pos, angle, 20, 1, 0, 0f);
                PlaySoundBuffer(*(int*)((nint)(self) + 1048), 0u, 0u);
                SetSoundBufferPosition(*(int*)((nint)(self) + 1048), 0u);
                return *(byte*)((nint)(self) + (nint)8 + (nint)i * 36);
            }
        }

        return 0;
    }

    /// <summary>
    /// Unlike Laser2_ReleaseHits, this frees every beam whose line entry (32 bytes) has a negative
    /// first int in one call. The effect search index j is not reset between beams. For example,
    /// after slot 0 is filled, the next beam's search resumes at 0, finds it taken and moves to 1.
    /// Once j reaches 20, later beams are freed without an effect record.
    /// </summary>
    public static unsafe void Laser4_ReleaseHits(E_LASER4* self, _WEPONS_LINE_TABLE* line_table)
    {
        int j = 0;
        for (int i = 0; i < 20; i++)
        {
            if (*(byte*)((nint)(self) + (nint)8 + (nint)i * 36) != 0 && *(int*)((nint)(line_table) + (nint)(*(byte*)((nint)(self) + (nint)8 + (nint)i * 36) - 1) * 32) < 0)
            {
                for (; j < 20; j++)
                {
                    if (*(byte*)((nint)(self) + (nint)728 + (nint)j * 16) == 0)
                    {
                        // Copies the two floats at offset 4 of the line entry into the effect
                        // record. Setting its flag byte to 1 marks the record used, and its float
                        // at +4 starts at 0.
                        memcpy((void*)((nint)(self) + (nint)728 + (nint)j * 16 + 8), (void*)((nint)(line_table) + (nint)(*(byte*)((nint)(self) + (nint)8 + (nint)i * 36) - 1) * 32 + 4), 8u);
                        *(sbyte*)((nint)(self) + (nint)728 + (nint)j * 16) = 1;
                        *(float*)((nint)(self) + (nint)728 + (nint)j * 16 + 4) = 0f;
                        break;
                    }
                }

                *(int*)((nint)(line_table) + (nint)(*(byte*)((nint)(self) + (nint)8 + (nint)i * 36) - 1) * 32) = 0;
                *(sbyte*)((nint)(self) + (nint)8 + (nint)i * 36) = 0;
            }
        }
    }

    /// <summary>
    /// Clears ownership of the first matching active beam by setting it to -1. As in Laser2_Cancel,
    /// the beam itself stays active.
    /// </summary>
    public static unsafe void Laser4_Cancel(E_LASER4* self, byte enemy_index)
    {
        for (byte i = 0; i < 20; i++)
        {
            if (*(byte*)((nint)(self) + (nint)8 + (nint)i * 36) != 0 && *(int*)((nint)(self) + (nint)8 + (nint)i * 36 + 4) == enemy_index)
            {
                *(int*)((nint)(self) + (nint)8 + (nint)i * 36 + 4) = -1;
                break;
            }
        }
    }

    public static unsafe void Laser4_PauseSound(E_LASER4* self)
    {
        PauseSoundBuffer(*(int*)((nint)(self) + 1048));
    }

    public static unsafe void Laser4_ResumeSound(E_LASER4* self)
    {
        if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)(self) + 1048)) != 0) PlaySoundBuffer(*(int*)((nint)(self) + 1048), 0u, 0u);
    }

    /// <summary>
    /// Clears the 16 beam records of 48 bytes (16 × 48 = 768 bytes) from offset 4, stopping before
    /// the sound handle at 772.
    /// </summary>
    public static unsafe void Laser5_Initialize(E_LASER5* self)
    {
        memset((void*)((nint)(self) + 4), 0, 768u);
    }

    /// <summary>
    /// Unlike Laser1_End, there is no break here. Every active beam owned by enemy_index is ended:
    /// its line entry is freed and the slot cleared.
    /// </summary>
    public static unsafe void Laser5_End(E_LASER5* self, _WEPONS_LINE_TABLE* wepons_line_table, byte enemy_index)
    {
        for (byte i = 0; i < 16; i++)
        {
            if (*(byte*)((nint)(self) + (nint)4 + (nint)i * 48) != 0)
            {
                if (*(int*)((nint)(self) + (nint)4 + (nint)i * 48 + 8) == enemy_index)
                {
                    // All 16 beams share the buffer at 772. It is stopped for each matching beam,
                    // whether or not other enemies' beams are still active.
                    StopSoundBuffer(*(int*)((nint)(self) + (nint)772));
                    *(int*)((nint)(wepons_line_table) + (nint)(*(byte*)((nint)(self) + (nint)4 + (nint)i * 48) - 1) * 32) = 0;
                    *(sbyte*)((nint)(self) + (nint)4 + (nint)i * 48) = 0;
                }
            }
        }
    }

    public static unsafe void Laser5_PauseSound(E_LASER5* self)
    {
        PauseSoundBuffer(*(int*)((nint)(self) + 772));
    }

    public static unsafe void Laser5_ResumeSound(E_LASER5* self)
    {
        if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)(self) + 772)) != 0) PlaySoundBuffer(*(int*)((nint)(self) + 772), 0u, 1u);
    }

    /// <summary>
    /// Builds the two 3D vectors at offsets 4 and 16 and returns self.
    /// </summary>
    public static unsafe E_LIGHTNING1._SMOKE_PARAM* Lightning1SmokeParam_Construct(E_LIGHTNING1._SMOKE_PARAM* self)
    {
        ConstructVector3((D3DXVECTOR3*)((nint)(self) + 4));
        ConstructVector3((D3DXVECTOR3*)((nint)(self) + 16));
        return self;
    }

    /// <summary>
    /// Starts at most one lightning per enemy. If an active slot among the ten already belongs to
    /// enemy_index, nothing happens. Otherwise the first free slot registers the shared rect at
    /// 2928 at p_pos and stores the owner and a random phase. It then restarts the shared sound at
    /// 2944.
    /// </summary>
    public static unsafe void Lightning1_Start(E_LIGHTNING1* self, _WEPONS_RECT_TABLE* rect_table, byte enemy_index, D3DXVECTOR3* p_pos)
    {
        int i = 0;
        for (i = 0; i < 10; i++)
        {
            if (*(byte*)((nint)(self) + (nint)8 + (nint)i * 12) != 0)
            {
                if (*(int*)((nint)(self) + (nint)8 + (nint)i * 12 + 4) == enemy_index)
                {
                    break;
                }
            }
        }

        // i reaches 10 only when the first loop found no active slot for this enemy.
        if (i >= 10)
        {
            for (i = 0; i < 10; i++)
            {
                if (*(byte*)((nint)(self) + (nint)8 + (nint)i * 12) == 0)
                {
                    *(byte*)((nint)(self) + (nint)8 + (nint)i * 12) = SetWeponsRectTable(rect_table, 200, 65536, p_pos, (_D3DRECTF*)((nint)(self) + 2928), 20, 0, 0);
                    // A zero index means the table took no entry, so the slot stays free and no
                    // sound is played.
                    if (*(byte*)((nint)(self) + (nint)8 + (nint)i * 12) == 0)
                    {
                        return;
                    }

                    *(int*)((nint)(self) + (nint)8 + (nint)i * 12 + 4) = enemy_index;
                    *(float*)((nint)(self) + (nint)8 + (nint)i * 12 + 8) = (float)(rand() % 100) * 0.01f;
                    PlaySoundBuffer(*(int*)((nint)(self) + 2944), 0u, 0u);
                    SetSoundBufferPosition(*(int*)((nint)(self) + 2944), 0u);
                    return;
                }
            }
        }
    }
}
