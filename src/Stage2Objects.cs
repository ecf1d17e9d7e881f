    internal partial class Module
    {
        /// <summary>
        /// Writes into the first free 36-byte record of rect_table and returns one past the index
        /// it filled. For example, filling slot 3 returns 4. If every slot is taken, it returns 0.
        /// </summary>
        public static unsafe byte SetWeponsRectTable(_WEPONS_RECT_TABLE* rect_table, ushort max_table_count, int p_type, D3DXVECTOR3* p_pos, _D3DRECTF* p_rect, ushort p_pow, int p_del_flg, byte p_kill_flg)
        {
            // A slot counts as free when its first int, the type, is zero, so the scan returns the
            // lowest free index and writing p_type claims the slot; a p_type of 0 leaves it
            // looking free to the next call.
            byte index;
            index = 0;
            while (index < max_table_count)
            {
                // The records are 36 bytes each, so slot 2 starts at byte 72: the type is at +0,
                // the position at +4..+15, the rect pointer at +16, the power at +20 and the two
                // flags at +24 and +28.
                if (*(int*)((byte*)rect_table + 36 * index) == 0)
                {
                    *(int*)((byte*)rect_table + 36 * index) = p_type;
                    // A null p_pos zeroes the 12-byte position instead of copying it, so a reused
                    // slot never keeps the previous weapon's coordinates.
                    if (p_pos != null)
                        memcpy((void*)((byte*)rect_table + 36 * index + 4), p_pos, 0xCu);
                    else
                        memset((void*)((byte*)rect_table + 36 * index + 4), 0, 0xCu);
                    *(int*)((byte*)rect_table + 36 * index + 16) = (int)p_rect;
                    *(ushort*)((byte*)rect_table + 36 * index + 20) = p_pow;
                    *(int*)((byte*)rect_table + 36 * index + 24) = p_del_flg;
                    *(int*)((byte*)rect_table + 36 * index + 28) = p_kill_flg;
                    // Callers can read a return of 0 as "no slot" and any nonzero value as a
                    // one-based slot number, so slot 0 is reported as 1.
                    return (byte)(index + 1);
                }
                else ++index;
            }
            // A full table writes nothing and only reports failure.
            return 0;
        }

        /// <summary>
        /// Same free-slot scan as SetWeponsRectTable over 32-byte records: the type at +0, the 2D
        /// position at +4..+11, the angle at +12, the length at +16, the power at +20, the delete
        /// flag at +24 and the kill flag at +28.
        /// </summary>
        public static unsafe byte SetWeponsLineTable(_WEPONS_LINE_TABLE* line_table, ushort max_table_count, int p_type, D3DXVECTOR2* p_pos, float p_angle, ushort p_pow, int p_del_flg, byte p_kill_flg, float p_length)
        {
            byte index;
            index = 0;
            while (index < max_table_count)
            {
                // As with the other tables, a zero type int marks a free record.
                if (*(int*)((byte*)line_table + 32 * index) == 0)
                {
                    *(int*)((byte*)line_table + 32 * index) = p_type;
                    // The 8-byte position is copied with no null branch, so p_pos must point at a
                    // valid D3DXVECTOR2.
                    memcpy((void*)((byte*)line_table + 32 * index + 4), p_pos, 8u);
                    *(float*)((byte*)line_table + 32 * index + 12) = p_angle;
                    *(ushort*)((byte*)line_table + 32 * index + 20) = p_pow;
                    *(int*)((byte*)line_table + 32 * index + 24) = p_del_flg;
                    *(float*)((byte*)line_table + 32 * index + 16) = p_length;
                    *(int*)((byte*)line_table + 32 * index + 28) = p_kill_flg;
                    // Filling index 0 returns 1; a full table falls through and returns 0.
                    return (byte)(index + 1);
                }
                else ++index;
            }
            return 0;
        }

        /// <summary>
        /// The same scan again over 28-byte records: the type at +0, the centre at +4..+11, the
        /// radius at +12, the power at +16 and the two flags at +20 and +24.
        /// </summary>
        public static unsafe byte SetWeponsCircleTable(_WEPONS_CIRCLE_TABLE* circle_table, ushort max_table_count, int p_type, D3DXVECTOR2* p_pos, float p_radius, ushort p_pow, int p_del_flg, byte p_kill_flg)
        {
            byte index;
            index = 0;
            while (index < max_table_count)
            {
                // Record n starts at 28*n, so for example slot 4 starts at byte 112.
                if (*(int*)((byte*)circle_table + 28 * index) == 0)
                {
                    *(int*)((byte*)circle_table + 28 * index) = p_type;
                    // The centre is copied unconditionally, so p_pos must not be null.
                    memcpy((void*)((byte*)circle_table + 28 * index + 4), p_pos, 8u);
                    *(float*)((byte*)circle_table + 28 * index + 12) = p_radius;
                    *(ushort*)((byte*)circle_table + 28 * index + 16) = p_pow;
                    *(int*)((byte*)circle_table + 28 * index + 20) = p_del_flg;
                    *(int*)((byte*)circle_table + 28 * index + 24) = p_kill_flg;
                    // The result is one-based so that 0 can mean the table is full.
                    return (byte)(index + 1);
                }
                else ++index;
            }
            // No record is changed when every type int is nonzero.
            return 0;
        }

        /// <summary>
        /// The table has a fixed 10 entries of 20 bytes each, with the type followed by a 16-byte
        /// rect. Plane2_ClearRectTable clears exactly 10 × 20 = 200 bytes of this table.
        /// </summary>
        public static unsafe byte SetPlaneRectTable(_PLANE_RECT_TABLE* plane_rect_table, _D3DRECTF* p_rect, byte p_type)
        {
            // The scan stops at the first zero type and returns its one-based index, or 0 when all
            // ten slots are in use.
            byte index;
            index = 0;
            while (index < 0xAu)
            {
                if (*(int*)((byte*)plane_rect_table + 20 * index) == 0)
                {
                    // The 16-byte rect is copied into the entry before the type is set, and the
                    // type is what marks the slot as taken.
                    memcpy((void*)((byte*)plane_rect_table + 20 * index + 4), p_rect, 0x10u);
                    *(int*)((byte*)plane_rect_table + 20 * index) = p_type;
                    // Filling the first slot returns 1.
                    return (byte)(index + 1);
                }
                else ++index;
            }
            // When all slots are occupied, the rect is dropped and 0 is returned.
            return 0;
        }
        
        /// <summary>
        /// The first int holds the pointer to the table's heap buffer, and zero means none;
        /// Destruct and Release both test it.
        /// </summary>
        public static unsafe ENEMY_TABLE* EnemyTable_Construct(ENEMY_TABLE* table)
        {
            *(int*)table = 0;
            return table;
        }
        
        /// <summary>
        /// Freeing the buffer and then zeroing the pointer makes a second call do nothing.
        /// </summary>
        public static unsafe void EnemyTable_Destruct(ENEMY_TABLE* table)
        {
            // An empty table, with a zero pointer, skips the free call.
            if (*(int*)table != 0)
            {
                free((void*)*(int*)table);
                *(int*)table = 0;
            }
        }

        /// <summary>
        /// Releases the buffer like EnemyTable_Destruct and also resets the three short fields that
        /// follow. It always returns 1.
        /// </summary>
        public static unsafe int EnemyTable_Release(ENEMY_TABLE* table)
        {
            // The pointer is zeroed after the free, so calling Release again or calling Destruct
            // afterwards will not free the buffer twice.
            if (*(int*)table != 0)
            {
                free((void*)*(int*)table);
                *(int*)table = 0;
            }
            *(short*)((byte*)table + 6) = 0;
            *(short*)((byte*)table + 8) = 0;
            *(short*)((byte*)table + 4) = 0;
            // The shorts at +4, +6 and +8 are cleared even when there was no buffer.
            return 1;
        }

        /// <summary>
        /// The logo holds two 12-byte parts at +0 and +12, each a 2D vector followed by an alpha
        /// byte at +8 within the part, then a square pointer at +24.
        /// </summary>
        public static unsafe STAGESTART_LOGO* StageStartLogo_Construct(STAGESTART_LOGO* logo)
        {
            // Only the vectors are constructed here; the alpha bytes and the phase byte at +28 are
            // left as they were.
            StageStartLogoParam_Construct((STAGESTART_LOGO._PARAM*)logo);
            // The second part sits right after the first, at +12.
            StageStartLogoParam_Construct((STAGESTART_LOGO._PARAM*)((byte*)logo + 12));
            *(int*)((byte*)logo + 24) = 0;
            // The square pointer is zeroed so that Destruct will not delete anything that was
            // never created.
            return logo;
        }
        
        /// <summary>
        /// Only the leading D3DXVECTOR2 of a part is constructed.
        /// </summary>
        public static unsafe STAGESTART_LOGO._PARAM* StageStartLogoParam_Construct(STAGESTART_LOGO._PARAM* param)
        {
            ConstructVector2((D3DXVECTOR2*)param);
            return param;
        }

        /// <summary>
        /// Deleting the square with flag 1 and then zeroing the pointer makes a second call
        /// harmless.
        /// </summary>
        public static unsafe void StageStartLogo_Destruct(STAGESTART_LOGO* logo)
        {
            UCSQUARE1* square;
            // A zero pointer means no square was ever attached, so nothing is deleted.
            if (*(int*)((byte*)logo + 24) != 0)
            {
                square = (UCSQUARE1*)*(int*)((byte*)logo + 24);
                if (square != null) DeleteSquare(square, 1u);
                *(int*)((byte*)logo + 24) = 0;
            }
        }

        /// <summary>
        /// Advances the stage-start logo by one frame. The phase byte at +28 drives it, and the
        /// alpha bytes at +8 and +20 belong to the two parts. It returns 0 only once the second
        /// part has faded out in phase 60 or 125, and the phase stays there after that.
        /// </summary>
        public static unsafe int StageStartLogo_Update(STAGESTART_LOGO* logo)
        {
            // Phases that are not handled explicitly act as frame timers that advance by one each
            // frame. For example 0 counts up to 20, 21 to 40 and 42 to 60, so the logo runs
            // 20→40→41→60, or 100→125 when it starts at 100.
            int result;

            // Phase 20 fades the first part in by 5 per frame, from 0 to 255 in 51 frames, and
            // shrinks its vector by 10% each frame. The phase only moves to 21 on the frame after
            // alpha reaches 255.
            if (*((byte*)logo + 28) == 20)
            {
                // The alpha is a byte, so the step of 5 lands exactly on 255 when it starts at a
                // multiple of 5.
                if (*((byte*)logo + 8) < 0xFFu) *((byte*)logo + 8) = (byte)(*((byte*)logo + 8) + 5);
                else *((byte*)logo + 28) = (byte)(*((byte*)logo + 28) + 1);
                // The vector at +0 is scaled in place, so after n frames it holds 0.9^n times its
                // starting value.
                MultiplyAssignVector2((D3DXVECTOR2*)logo, 0.9f);
            }
            else if (*((byte*)logo + 28) == 40)
            {
                // Phase 40 fades the first part out by 10 per frame. Once alpha is 10 or less it
                // is forced to 0, and the call returns 40, the old phase, and moves to phase 41
                // without running the rest of this branch.
                if (*((byte*)logo + 8) > 0xAu) *((byte*)logo + 8) = (byte)(*((byte*)logo + 8) - 10);
                else
                {
                    *((byte*)logo + 8) = 0;
                    // The returned value is the phase that just ended, which is nonzero, so
                    // callers treating nonzero as "still running" keep going.
                    result = *((byte*)logo + 28);
                    *((byte*)logo + 28) = (byte)(*((byte*)logo + 28) + 1);
                    // This is the only return that is neither 0 nor 1.
                    return result;
                }
                *(float*)logo += 0.06f;
                *((float*)logo + 1) = *((float*)logo + 1) + 0.12f;
                // The second part starts fading in during the first part's fade-out once the first
                // alpha drops below 100. From 255 at 10 per frame, that happens on the 16th frame,
                // at 95.
                if (*((byte*)logo + 8) < 100u)
                {
                    // This is the same +5 fade-in as phases 41 and 100, capped at 255.
                    if (*((byte*)logo + 20) < 0xFFu) *((byte*)logo + 20) = (byte)(*((byte*)logo + 20) + 5);
                    // The second part's vector at +12 shrinks by 10% per frame while it fades in.
                    MultiplyAssignVector2((D3DXVECTOR2*)((byte*)logo + 12), 0.9f);
                }
            }
            else if (*((byte*)logo + 28) == 41 || *((byte*)logo + 28) == 100)
            {
                // Phases 41 and 100 finish the second part's fade-in, then step to 42 or 101,
                // which count up as timers to 60 or 125.
                if (*((byte*)logo + 20) < 0xFFu) *((byte*)logo + 20) = (byte)(*((byte*)logo + 20) + 5);
                else *((byte*)logo + 28) = (byte)(*((byte*)logo + 28) + 1);
                // The vector keeps shrinking every frame the phase stays in this branch.
                MultiplyAssignVector2((D3DXVECTOR2*)((byte*)logo + 12), 0.9f);
            }
            else if (*((byte*)logo + 28) != 60 && *((byte*)logo + 28) != 125)
            {
                *((byte*)logo + 28) = (byte)(*((byte*)logo + 28) + 1);
            }
            else
            {
                // Phases 60 and 125 fade the second part out by 10 per frame and drift its vector
                // by (0.06, 0.12). Once alpha is 10 or less, every later call returns 0 without
                // changing anything.
                if (*((byte*)logo + 20) <= 0xAu)
                {
                    // The phase is not advanced here, so the logo stays finished.
                    return 0;
                }
                *((byte*)logo + 20) = (byte)(*((byte*)logo + 20) - 10);
                *((byte*)logo + 8) = 0;
                *((float*)logo + 3) += 0.06f;
                *((float*)logo + 4) += 0.12f;
            }
            // Every frame that does not end a fade-out reports 1.
            result = 1;
            return result;
        }

        /// <summary>
        /// Only the ints at +0, +4 and +32 are cleared. The one at +32 is the sound buffer pointer
        /// that Start, PauseSound and ResumeSound pass on.
        /// </summary>
        public static unsafe UCWARNING* Warning_Construct(UCWARNING* warning)
        {
            *((int*)warning + 0) = 0;
            *((int*)warning + 1) = 0;
            *((int*)warning + 8) = 0;
            // Warning_Start must run before the warning is used, because it sets the counter and
            // positions.
            return warning;
        }

        /// <summary>
        /// The float at +24 is the base value. For example, if it is 100, then +16 becomes -100,
        /// +20 becomes -200 and +28 becomes 100. The int at +8 is set to 130, and the bytes at +12
        /// and +13 get 1 and -1.
        /// </summary>
        public static unsafe void Warning_Start(UCWARNING* warning)
        {
            *((sbyte*)warning + 12) = 1;
            *((sbyte*)warning + 13) = -1;
            *((int*)warning + 2) = 130;
            *((float*)warning + 4) = -*((float*)warning + 6);
            *((float*)warning + 5) = -2.0f * *((float*)warning + 6);
            *((float*)warning + 7) = *((float*)warning + 6);
            // Playback is started first and then the position is set to 0, so a sound that was
            // still playing restarts from its beginning.
            PlaySoundBuffer((USOUNDBUFFER*)*((int*)warning + 8), 0, 0);
            // The same buffer is used by Warning_PauseSound and Warning_ResumeSound.
            SetSoundBufferPosition((USOUNDBUFFER*)*((int*)warning + 8), 0);
        }

        /// <summary>
        /// This only pauses the buffer. Warning_ResumeSound restarts it based on what
        /// GetSoundBufferStatus reports.
        /// </summary>
        public static unsafe void Warning_PauseSound(UCWARNING* warning)
        {
            PauseSoundBuffer((USOUNDBUFFER*)*((int*)warning + 8));
        }

        /// <summary>
        /// This is the counterpart of Warning_PauseSound and is called from Stage2_ResumeSounds.
        /// </summary>
        public static unsafe void Warning_ResumeSound(UCWARNING* warning)
        {
            // The sound at +32 is only restarted when GetSoundBufferStatus reports nonzero for it.
            if (GetSoundBufferStatus((USOUNDBUFFER*)*((int*)warning + 8)) != 0)
                PlaySoundBuffer((USOUNDBUFFER*)*((int*)warning + 8), 0, 0);
        }

        /// <summary>
        /// The ushort at byte +24 of the global parameters is read directly.
        /// </summary>
        public static unsafe ushort GlobalParam_GetFlash(GLOBALPARAM* global_param)
        {
            return *(ushort*)((byte*)global_param + 24);
        }

        /// <summary>
        /// The ushort at byte +26, right after the one GlobalParam_GetFlash reads.
        /// </summary>
        public static unsafe ushort GlobalParam_GetScoreCount(GLOBALPARAM* global_param)
        {
            return *(ushort*)((byte*)global_param + 26);
        }

        /// <summary>
        /// The ints at byte offsets 0, 4, 8, 12, 16 and 60 are zeroed, and everything in between is
        /// left as it was.
        /// </summary>
        public static unsafe CLEAR* Clear_Construct(CLEAR* clear)
        {
            *((int*)clear + 2) = 0;
            *((int*)clear + 0) = 0;
            *((int*)clear + 1) = 0;
            *((int*)clear + 3) = 0;
            *((int*)clear + 4) = 0;
            *((int*)clear + 15) = 0;
            return clear;
        }

        /// <summary>
        /// This returns the int at byte offset 344 of the shader.
        /// </summary>
        public static unsafe int WaveShader_GetValue(WAVE_SHADER* shader)
        {
            return *((int*)shader + 86);
        }

        /// <summary>
        /// The MYUD3D object stores the wave shader pointer as the int at byte offset 216.
        /// </summary>
        public static unsafe WAVE_SHADER* GetWaveShader(MYUD3D* ud3d)
        {
            return (WAVE_SHADER*)*((int*)ud3d + 54);
        }

        /// <summary>
        /// A SEA2 holds a mesh pointer at +0 and a tile pointer at +4. Zeroing them lets Destruct
        /// and Scroll tell whether each one exists.
        /// </summary>
        public static unsafe SEA2* Sea2_Construct(SEA2* sea)
        {
            *((int*)sea + 0) = 0;
            *((int*)sea + 1) = 0;
            return sea;
        }

        /// <summary>
        /// Each object is deleted with flag 1 and its pointer is then zeroed, so calling this twice
        /// deletes nothing the second time.
        /// </summary>
        public static unsafe void Sea2_Destruct(SEA2* sea)
        {
            // The mesh pointer at +0 is released first.
            CD3DMesh* mesh;
            UCTILE* tile;
            // A zero pointer means the mesh was never created, so it is skipped.
            if (*((int*)sea + 0) != 0)
            {
                mesh = (CD3DMesh*)*((int*)sea + 0);
                if (mesh != null) DeleteMesh(mesh, 1u);
                *((int*)sea + 0) = 0;
            }
            // The tile pointer at +4 is handled the same way.
            if (*((int*)sea + 1) != 0)
            {
                tile = (UCTILE*)*((int*)sea + 1);
                if (tile != null) UcTile_Delete(tile, 1u);
                *((int*)sea + 1) = 0;
            }
        }

        //SEA
        public static unsafe void Sea2_Scroll(SEA2* sea, float x_speed)
        {
            // With a tile present, the scroll goes through its UV scrolling at 0.2 times x_speed
            // in the opposite direction. Without one, the float offset at +8 is moved instead.
            if (*((int*)sea + 1) != 0)
                UcTile_ScrollUV((UCTILE*)*((int*)sea + 1),
                    -(x_speed * 0.2f), 0.0f, 1.3f,
                    0.002f, 0.0f, 0.0f, 0.0f);
            else
            {
                *((float*)sea + 2) -= (x_speed * 0.1f);
                // The offset is wrapped by adding 1 once it passes -1. For example, -0.95 with
                // x_speed 1 becomes -1.05 and then -0.05.
                if (*((float*)sea + 2) < -1)
                    *((float*)sea + 2) += 1.0f;
            }
        }

        /// <summary>
        /// The position vector sits at +212, right after the 200-byte rect table at +12..+211. The
        /// first three ints are zeroed.
        /// </summary>
        public static unsafe PLANE2* Plane2_Construct(PLANE2* plane)
        {
            ConstructVector3((D3DXVECTOR3*)((byte*)plane + 212));
            *((int*)plane + 0) = 0;
            *((int*)plane + 1) = 0;
            *((int*)plane + 2) = 0;
            return plane;
        }

        /// <summary>
        /// This clears the ten 20-byte entries at +12 and sets every type to 0, so
        /// SetPlaneRectTable sees them all as free.
        /// </summary>
        public static unsafe void Plane2_ClearRectTable(PLANE2* plane)
        {
            memset((void*)((byte*)plane + 12), 0, 0xC8u);
        }

        /// <summary>
        /// The plane's x position and both x edges of every rect entry move by the same x_speed, so
        /// the hit areas stay aligned with the drawn plane.
        /// </summary>
        public static unsafe void Plane2_Scroll(PLANE2* plane, float x_speed)
        {
            // The entries are indexed by a byte, and the loop always runs all ten.
            byte rect_index;
            *(float*)((byte*)plane + 212) += x_speed;
            rect_index = 0;
            // Free entries are shifted too. That has no effect, because SetPlaneRectTable
            // overwrites the whole rect when it claims a slot.
            while (rect_index < 10)
            {
                *(float*)((byte*)plane + 12 + rect_index * 20 + 12) += x_speed;
                *(float*)((byte*)plane + 12 + rect_index * 20 + 4) += x_speed;
                // The edges at +4 and +12 of each entry are the first and third floats of its
                // 16-byte rect.
                ++rect_index;
            }
        }

        /// <summary>
        /// This returns the table that starts at +12 inside PLANE2, the one Plane2_ClearRectTable
        /// and Plane2_Scroll work on.
        /// </summary>
        public static unsafe _PLANE_RECT_TABLE* Plane2_GetRectTable(PLANE2* plane)
        {
            return (_PLANE_RECT_TABLE*)((byte*)plane + 12);
        }

        /// <summary>
        /// The parameter starts with two D3DXVECTOR3 values, at +0 and +12.
        /// </summary>
        public static unsafe BACKIMAGE2._SOFTPARTICLE_PARAM* BackImage2SoftParticleParam_Construct(BACKIMAGE2._SOFTPARTICLE_PARAM* param)
        {
            ConstructVector3((D3DXVECTOR3*)param);
            ConstructVector3((D3DXVECTOR3*)((byte*)param + 12));
            return param;
        }

        /// <summary>
        /// The render states are set here, right before the plane pass, so Plane2Update2 draws with
        /// fog, z-test, z-write and alpha blending on, lighting off and shade mode 2, which is
        /// Gouraud in Direct3D.
        /// </summary>
        public static unsafe void BackImage2_DrawPlane(BACKIMAGE2* back_image, MYUD3D* ud3d)
        {
            // Fog goes through the MYUD3D overload, while the other states take the UD3D view of
            // the same object.
            SetFogEnable(ud3d, 1);
            SetZWriteEnable((UD3D*)ud3d, 1);
            SetAlphaBlendEnable((UD3D*)ud3d, 1);
            SetZEnable((UD3D*)ud3d, 1);
            SetShadeMode((UD3D*)ud3d, 2);
            SetLighting((UD3D*)ud3d, 0);
            // The BACKIMAGE2 is passed as a PLANE2 because its plane sits at offset 0.
            Plane2Update2((PLANE2*)back_image, ud3d);
        }

        /// <summary>
        /// The sea object sits at byte 224 of BACKIMAGE2, after the plane.
        /// </summary>
        public static unsafe void BackImage2_DrawSea(BACKIMAGE2* back_image, MYUD3D* ud3d)
        {
            Sea2Update((SEA2*)((byte*)back_image + 224), ud3d);
        }

        /// <summary>
        /// This draws the other plane pass. Unlike BackImage2_DrawPlane, it sets no render states,
        /// so it uses whatever state is current.
        /// </summary>
        public static unsafe void BackImage2_DrawFront(BACKIMAGE2* back_image, MYUD3D* ud3d)
        {
            Plane2Update1((PLANE2*)back_image, ud3d);
        }

        /// <summary>
        /// This zeroes the 6600-byte shared enemy rect table at +108800. Every update and draw call
        /// in this object receives that same table.
        /// </summary>
        public static unsafe void EnemyBase2_ClearRectTable(ENEMYBASE2* enemy_base)
        {
            memset((void*)((byte*)enemy_base + 108800), 0, 6600u);
        }

        /// <summary>
        /// The five explosions are started from the shared rect table first, then each enemy type
        /// and the power-up unit run their hit checks against it. Only Boss2_CheckHit's result is
        /// returned.
        /// </summary>
        public static unsafe int EnemyBase2_Update(ENEMYBASE2* enemy_base, UDSHOW* udshow, GLOBALPARAM* GlobalParam, E_WEPONS* p_EnemyWepons)
        {
            // The explosions read the table before any of this frame's hit checks run.
            EnemyExplosion1_Start((ENEMY_EXPLOSION1*)((byte*)enemy_base + 11204),
                (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800)); // 敵の爆発
            EnemyExplosion2_Start((ENEMY_EXPLOSION2*)((byte*)enemy_base + 19976), (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800)); // 敵のExp
            EnemyExplosion4_Start((ENEMY_EXPLOSION4*)((byte*)enemy_base + 21384), (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            EnemyExplosion7_Start((ENEMY_EXPLOSION7*)((byte*)enemy_base + 53040), udshow, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            EnemyExplosion6_Start((ENEMY_EXPLOSION6*)((byte*)enemy_base + 46872), (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            // ENEMY21 is the only regular enemy here that also receives the enemy weapons pointer.
            Enemy21_CheckHit((ENEMY21*)((byte*)enemy_base + 57112), GlobalParam, p_EnemyWepons,
                (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy22_CheckHit((ENEMY22*)((byte*)enemy_base + 57288), GlobalParam, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy23_CheckHit((ENEMY23*)((byte*)enemy_base + 76344), GlobalParam, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy24_CheckHit((ENEMY24*)((byte*)enemy_base + 78968), GlobalParam, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy25_CheckHit((ENEMY25*)((byte*)enemy_base + 79232), GlobalParam, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy26_CheckHit((ENEMY26*)((byte*)enemy_base + 83440), GlobalParam, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy27_CheckHit((ENEMY27*)((byte*)enemy_base + 83656), GlobalParam, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy28_CheckHit((ENEMY28*)((byte*)enemy_base + 85728), GlobalParam, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy29_CheckHit((ENEMY29*)((byte*)enemy_base + 97256), GlobalParam, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            // The power-up unit is checked after all the regular enemies.
            PowUnit_CheckHit((POWUNIT*)((byte*)enemy_base + 10920), GlobalParam, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            // The boss check runs last, and its return value becomes the whole update's result.
            return Boss2_CheckHit((BOSS2*)((byte*)enemy_base + 16), GlobalParam, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800),
                    p_EnemyWepons);
        }

        /// <summary>
        /// These draw passes use the same enemy order as the update. ENEMY29 is drawn separately in
        /// EnemyBase2_Draw2, so it can be placed in a different layer.
        /// </summary>
        public static unsafe void EnemyBase2_Draw1(ENEMYBASE2* enemy_base, MYUD3D* ud3d)
        {
            // This is the first draw pass. ENEMY28 uses its single Update here, and the boss and
            // power-up unit come after the regular enemies.
            Enemy21Update1((ENEMY21*)((byte*)enemy_base + 57112), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy22Update1((ENEMY22*)((byte*)enemy_base + 57288), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy23Update1((ENEMY23*)((byte*)enemy_base + 76344), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy24Update1((ENEMY24*)((byte*)enemy_base + 78968), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy25Update1((ENEMY25*)((byte*)enemy_base + 79232), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy26Update1((ENEMY26*)((byte*)enemy_base + 83440), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy27Update1((ENEMY27*)((byte*)enemy_base + 83656), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy28Update((ENEMY28*)((byte*)enemy_base + 85728), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Boss2Update1((BOSS2*)((byte*)enemy_base + 16), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            PowUnitUpdate1((POWUNIT*)((byte*)enemy_base + 10920), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
        }

        /// <summary>
        /// ENEMY29 gets its own pass between Draw1 and Draw3.
        /// </summary>
        public static unsafe void EnemyBase2_Draw2(ENEMYBASE2* enemy_base, MYUD3D* ud3d)
        {
            Enemy29Update((ENEMY29*)((byte*)enemy_base + 97256), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
        }

        /// <summary>
        /// This is the second per-enemy pass. ENEMY28 and ENEMY29 take no part in it.
        /// </summary>
        public static unsafe void EnemyBase2_Draw3(ENEMYBASE2* enemy_base, MYUD3D* ud3d)
        {
            Enemy21Update2((ENEMY21*)((byte*)enemy_base + 57112), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy22Update2((ENEMY22*)((byte*)enemy_base + 57288), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy23Update2((ENEMY23*)((byte*)enemy_base + 76344), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy24Update2((ENEMY24*)((byte*)enemy_base + 78968), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy25Update2((ENEMY25*)((byte*)enemy_base + 79232), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy26Update2((ENEMY26*)((byte*)enemy_base + 83440), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy27Update2((ENEMY27*)((byte*)enemy_base + 83656), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Boss2Update2((BOSS2*)((byte*)enemy_base + 16), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            PowUnitUpdate2((POWUNIT*)((byte*)enemy_base + 10920), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
        }

        /// <summary>
        /// The explosions draw first. Some enemies use an Update3 that takes the rect table, while
        /// others use a Draw that does not.
        /// </summary>
        public static unsafe void EnemyBase2_Draw4(ENEMYBASE2* enemy_base, MYUD3D* ud3d)
        {
            EnemyExplosion1Update((ENEMY_EXPLOSION1*)((byte*)enemy_base + 11204), ud3d);
            EnemyExplosion2Update((ENEMY_EXPLOSION2*)((byte*)enemy_base + 19976), ud3d);
            EnemyExplosion4Update((ENEMY_EXPLOSION4*)((byte*)enemy_base + 21384), ud3d);
            EnemyExplosion7Update((ENEMY_EXPLOSION7*)((byte*)enemy_base + 53040), ud3d);
            EnemyExplosion6Update((ENEMY_EXPLOSION6*)((byte*)enemy_base + 46872), ud3d);
            Enemy21Update3((ENEMY21*)((byte*)enemy_base + 57112), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy22Draw((ENEMY22*)((byte*)enemy_base + 57288), ud3d);
            Enemy23Update3((ENEMY23*)((byte*)enemy_base + 76344), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy24Update3((ENEMY24*)((byte*)enemy_base + 78968), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy25Draw((ENEMY25*)((byte*)enemy_base + 79232), ud3d);
            Enemy27Update3((ENEMY27*)((byte*)enemy_base + 83656), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
            Enemy28Draw((ENEMY28*)((byte*)enemy_base + 85728), ud3d);
            Enemy29Draw((ENEMY29*)((byte*)enemy_base + 97256), ud3d);
            Boss2Draw((BOSS2*)((byte*)enemy_base + 16), ud3d);
            PowUnitUpdate3((POWUNIT*)((byte*)enemy_base + 10920), ud3d, (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800));
        }

        /// <summary>
        /// Pauses the stage's enemy parts. EnemyBase2_ResumeSounds resumes the same set in the same
        /// order, and the two lists must stay matched.
        /// </summary>
        public static unsafe void EnemyBase2_PauseSounds(ENEMYBASE2* enemy_base)
        {
            // Explosion 7 has no pause call in this list.
            EnemyExplosion1_PauseSounds((ENEMY_EXPLOSION1*)((byte*)enemy_base + 11204));
            EnemyExplosion2_PauseSounds((ENEMY_EXPLOSION2*)((byte*)enemy_base + 19976));
            EnemyExplosion4_PauseSounds((ENEMY_EXPLOSION4*)((byte*)enemy_base + 21384));
            EnemyExplosion6_PauseSounds((ENEMY_EXPLOSION6*)((byte*)enemy_base + 46872));
            Enemy22_PauseSounds((ENEMY22*)((byte*)enemy_base + 57288));
            Enemy23_PauseSounds((ENEMY23*)((byte*)enemy_base + 76344));
            Enemy27_PauseSounds((ENEMY27*)((byte*)enemy_base + 83656));
            PowUnit_PauseSounds((POWUNIT*)((byte*)enemy_base + 10920));
            Boss2_PauseSounds((BOSS2*)((byte*)enemy_base + 16));
        }

        /// <summary>
        /// This runs the same entries as EnemyBase2_PauseSounds, so a pause followed by a resume
        /// returns each part to playing.
        /// </summary>
        public static unsafe void EnemyBase2_ResumeSounds(ENEMYBASE2* enemy_base)
        {
            EnemyExplosion1_ResumeSounds((ENEMY_EXPLOSION1*)((byte*)enemy_base + 11204));
            EnemyExplosion2_ResumeSounds((ENEMY_EXPLOSION2*)((byte*)enemy_base + 19976));
            EnemyExplosion4_ResumeSounds((ENEMY_EXPLOSION4*)((byte*)enemy_base + 21384));
            EnemyExplosion6_ResumeSounds((ENEMY_EXPLOSION6*)((byte*)enemy_base + 46872));
            Enemy22_ResumeSounds((ENEMY22*)((byte*)enemy_base + 57288));
            Enemy23_ResumeSounds((ENEMY23*)((byte*)enemy_base + 76344));
            Enemy27_ResumeSounds((ENEMY27*)((byte*)enemy_base + 83656));
            PowUnit_ResumeSounds((POWUNIT*)((byte*)enemy_base + 10920));
            Boss2_ResumeSounds((BOSS2*)((byte*)enemy_base + 16));
        }

        /// <summary>
        /// This returns the int at byte offset 10560 of the boss, reinterpreted as unsigned.
        /// </summary>
        public static unsafe uint Boss2_GetValue(BOSS2* boss)
        {
            return (uint)*((int*)boss + 2640);
        }

        /// <summary>
        /// The shared table is 6600 bytes, as cleared by EnemyBase2_ClearRectTable.
        /// </summary>
        public static unsafe _ENEMY_RECT_TABLE* EnemyBase2_GetRectTable(ENEMYBASE2* enemy_base)
        {
            return (_ENEMY_RECT_TABLE*)((byte*)enemy_base + 108800);
        }

        /// <summary>
        /// The power-up unit keeps its own rect table, separate from the shared enemy table.
        /// </summary>
        public static unsafe _POW_RECT_TABLE* EnemyBase2_GetPowRectTable(ENEMYBASE2* enemy_base)
        {
            return PowUnit_GetRectTable((POWUNIT*)((byte*)enemy_base + 10920));
        }

        /// <summary>
        /// The boss sits at +16 inside ENEMYBASE2.
        /// </summary>
        public static unsafe uint EnemyBase2_GetBossValue(ENEMYBASE2* enemy_base)
        {
            return Boss2_GetValue((BOSS2*)((byte*)enemy_base + 16));
        }

        /// <summary>
        /// The plane is at offset 0 of BACKIMAGE2, so its rect table ends up at byte 12 of the back
        /// image.
        /// </summary>
        public static unsafe _PLANE_RECT_TABLE* BackImage2_GetPlaneRectTable(BACKIMAGE2* back_image)
        {
            return Plane2_GetRectTable((PLANE2*)back_image);
        }

        /// <summary>
        /// Pauses the stage. The warning at +33495 ints and the enemy weapons at +33493 ints are
        /// optional and only touched when they are set. Stage2_ResumeSounds must resume the same
        /// parts.
        /// </summary>
        public static unsafe void Stage2_PauseSounds(STAGE2* stage)
        {
            // Inside the stage, the enemy base is at +1800, the player weapons at +118068 and the
            // parameter frame at +118000. The warning and enemy weapons are reached through
            // pointers stored at bytes 133980 and 133972.
            EnemyBase2_PauseSounds((ENEMYBASE2*)((byte*)stage + 1800));
            MyWeponsPauseSounds((MYWEPONS*)((byte*)stage + 118068));
            // Null pointers mean the warning or enemy weapons do not exist yet, so they are
            // skipped.
            if (*((int*)stage + 33495) != 0)
                Warning_PauseSound((UCWARNING*)*((int*)stage + 33495));
            // The enemy weapons are stopped here with StopWepons and restarted by ResumeWepons in
            // Stage2_ResumeSounds.
            if (*((int*)stage + 33493) != 0)
                StopWepons((E_WEPONS*)*((int*)stage + 33493));
            // The stage itself is passed as a DELTA, so that part starts at offset 0.
            Delta_PauseSound((DELTA*)stage);
            ParamFrame_PauseSound((UCPARAMFRAME*)((byte*)stage + 118000));
        }

        /// <summary>
        /// This walks the same parts as Stage2_PauseSounds, with the same null checks on the two
        /// stored pointers.
        /// </summary>
        public static unsafe void Stage2_ResumeSounds(STAGE2* stage)
        {
            EnemyBase2_ResumeSounds((ENEMYBASE2*)((byte*)stage + 1800));
            MyWeponsResumeSounds((MYWEPONS*)((byte*)stage + 118068));
            if (*((int*)stage + 33495) != 0)
                Warning_ResumeSound((UCWARNING*)*((int*)stage + 33495));
            // If this pointer became set while the stage was paused, ResumeWepons runs on weapons
            // that were never stopped.
            if (*((int*)stage + 33493) != 0)
                ResumeWepons((E_WEPONS*)*((int*)stage + 33493));
            Delta_ResumeSound((DELTA*)stage);
            ParamFrame_ResumeSound((UCPARAMFRAME*)((byte*)stage + 118000));
        }

        /// <summary>
        /// The position vector is at +0 and the 2D vector at +16. Bytes 12..15 are not touched.
        /// </summary>
        public static unsafe UCTEAMLOGO.MYVERTEX* TeamLogoVertex_Construct(UCTEAMLOGO.MYVERTEX* vertex)
        {
            ConstructVector3((D3DXVECTOR3*)vertex);
            ConstructVector2((D3DXVECTOR2*)((byte*)vertex + 16));
            return vertex;
        }

        /// <summary>
        /// Bit 0 of flags decides whether the memory is also freed after destruction. When it is
        /// set, the returned pointer no longer refers to live memory and must not be used.
        /// </summary>
        public static unsafe void* BlurFilter3_Delete(BLURFILTER3* filter, uint flags)
        {
            BlurFilter3_Destruct(filter);
            if ((flags & 1) != 0) delete((void*)filter);
            return filter;
        }
    }
