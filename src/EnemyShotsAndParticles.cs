partial class Module
{

#region 雷電
    /// <summary>
    /// Runs one step for up to 100 effect records, each 28 bytes and starting at offset 128. A
    /// record's first byte is its life, its position vector is at +4 and its movement vector is at
    /// +16. A record with life zero is skipped. Otherwise its position is advanced by its movement
    /// and its life drops by 10, so a record starting at 100 gets ten steps and is then left alone.
    /// </summary>
    public static unsafe void Lightning1_UpdateEffects(E_LIGHTNING1* self)
    {
        int i = 0;
        for (i = 0; i < 100; i++) {
            int life = ((int)*(((byte*)self) + (128 + (i * 28))));
            if ((((uint)life) != 0)) {
                D3DXVECTOR3* pos = ((D3DXVECTOR3*)((((byte*)self) + (128 + ((i * 28) + 4)))));
                D3DXVECTOR3* move = ((D3DXVECTOR3*)((((byte*)self) + (128 + ((i * 28) + 16)))));
                AddVector3(pos, move);
                int next = (life - 10);
                *((sbyte*)(((byte*)self) + (128 + (i * 28)))) = ((sbyte)(next));
            }
        }
    }
    
    /// <summary>
    /// Frees every hit rectangle that is tied to the enemy numbered enemy_index. When no slot is
    /// left in use afterwards, it passes the sound handle to StopSoundBuffer.
    /// </summary>
    public static unsafe void Lightning1_ReleaseEnemy(E_LIGHTNING1* self, _WEPONS_RECT_TABLE* rect_table, byte enemy_index)
    {
        int i = 0;
        // There are ten slots of 12 bytes each, starting at offset 8. Byte 0 holds a 1-based index
        // into the rectangle table, or zero when the slot is free. The int at +4 holds the enemy
        // number that the slot belongs to.
        for (i = 0; i < 10; i++) {
            byte index = *(((byte*)self) + (8 + (i * 12)));
            if (((((uint)index) != 0) && (*((int*)(((byte*)self) + (8 + ((i * 12) + 4)))) == enemy_index))) {
                // Rectangle table entries are 36 bytes, and the stored index is 1-based. Index 3
                // gives offset 72, the third entry. Zeroing that entry's first int and then the
                // slot's index byte frees both sides of the link.
                int offset = (36 * (index - 1));
                int* entry = ((int*)(((byte*)rect_table) + offset));
                *(entry) = 0;
                *((sbyte*)(((byte*)self) + (8 + (i * 12)))) = ((sbyte)(0));
            }
        }
        int j = 0;
        // This second pass leaves the loop at the first slot that is still in use. So j reaches 10
        // only when every one of the ten slots is free.
        for (j = 0; (j < 10); j = (j + 1)) {
            int used = ((int)*(((byte*)self) + (8 + (j * 12))));
            if ((((uint)used) != 0)) {
                break;
            }
        }
        // The sound is stopped only once the last tied rectangle is gone. Releasing one enemy
        // while others still hold slots leaves it playing.
        if ((j >= 10)) {
            StopSoundBuffer(*((int*)(((byte*)self) + 2944)));
        }
    }
    
    /// <summary>
    /// Pauses the single sound handle stored at offset 2944, the same handle that the release and
    /// resume code use.
    /// </summary>
    public static unsafe void Lightning1_PauseSound(E_LIGHTNING1* self)
    {
        PauseSoundBuffer(*((int*)(((byte*)self) + 2944)));
    }
    
    public static unsafe void Lightning1_ResumeSound(E_LIGHTNING1* self)
    {
        // PlaySoundBuffer is called again only when GetSoundBufferStatus reports nonzero for the
        // handle, so a sound that GetSoundBufferStatus reports as zero is left alone.
        int paused = GetSoundBufferStatus((USOUNDBUFFER*)*((int*)(((byte*)self) + 2944)));
        if ((((uint)paused) != 0)) {
            int sound = *((int*)(((byte*)self) + 2944));
            PlaySoundBuffer(sound, 0, 0);
        }
    }
#endregion

#region ミサイル
    /// <summary>
    /// Runs ConstructVector3 on the vector held at offset 8. It returns the same pointer so the
    /// call can be chained.
    /// </summary>
    public static unsafe E_MISSILE1._DESTROY_PARAM* Missile1DestroyParam_Construct(E_MISSILE1._DESTROY_PARAM* self)
    {
        ConstructVector3(((D3DXVECTOR3*)(((byte*)self) + 8)));
        return self;
    }
    
    public static unsafe void Missile1_Initialize(E_MISSILE1* self)
    {
        // The first memset covers the 50 missile slots of 40 bytes each, offsets 12 to 2011. The
        // second covers offsets 2016 to 3015. Together they skip the pointer at 2012 and the sound
        // handles from 3016 on, so both survive initialization.
        memset((((byte*)self) + 12), 0, 2000);
        memset((((byte*)self) + 2016), 0, 1000);
        
        for (int i = 0; (i < 50); i += 1) {
            // The int at 2012 is read as the base address of 50 poly-line records of 32 bytes
            // each. Slot 2, for example, is reset at base + 64.
            int tale = *((int*)(((byte*)self) + 2012));
            PolyLine_Reset((POLY_LINE*)(tale + (i * 32)));
        }
    }
    
    public static unsafe void Missile1_Fire(E_MISSILE1* self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* p_pos, float p_angle, float p_max_speed, float p_add_speed, float p_turn_max_speed, float p_turn_add_speed)
    {
        int i;
        // Takes the first slot whose rectangle index at +0 is zero. At most one missile is fired
        // per call. When all 50 slots are busy nothing is stored and no sound plays.
        for (i = 0; (i < 50); i = (i + 1)) {
            if ((*((int*)(((byte*)self) + (12 + ((i * 40) + 0))))) == 0) {
                *((int*)(((byte*)self) + (12 + ((i * 40) + 0)))) = SetWeponsRectTable(rect_table, 200, 16, p_pos, ((_D3DRECTF*)(((byte*)self) + 3024)), 20, 1, 1);
                int index = *((int*)(((byte*)self) + (12 + ((i * 40) + 0))));
                // If SetWeponsRectTable returns zero, the slot keeps a zero index and stays free.
                // The loop ends without writing motion values or playing the sound.
                if ((((uint)index) == 0)) {
                    break;
                }
                *((float*)(((byte*)self) + (12 + ((i * 40) + 8)))) = p_angle;
                *((float*)(((byte*)self) + (12 + ((i * 40) + 12)))) = 0;
                *((float*)(((byte*)self) + (12 + ((i * 40) + 16)))) = 0;
                *((ushort*)(((byte*)self) + (12 + ((i * 40) + 20)))) = ((ushort)(400));
                *((float*)(((byte*)self) + (12 + ((i * 40) + 24)))) = p_turn_max_speed;
                *((float*)(((byte*)self) + (12 + ((i * 40) + 28)))) = p_turn_add_speed;
                *((float*)(((byte*)self) + (12 + ((i * 40) + 32)))) = p_max_speed;
                *((float*)(((byte*)self) + (12 + ((i * 40) + 36)))) = p_add_speed;
                // The fire sound at 3016 is passed to PlaySoundBuffer and then
                // SetSoundBufferPosition only after a missile has taken a slot.
                int sound = *((int*)(((byte*)self) + 3016));
                PlaySoundBuffer(sound, 0, 0);
                SetSoundBufferPosition(*((int*)(((byte*)self) + 3016)), 0);
                break;
            }
        }
    }
    
    /// <summary>
    /// Pauses both handles, the one at 3016 and then the one at 3020, with no status check.
    /// </summary>
    public static unsafe void Missile1_PauseSound(E_MISSILE1* self)
    {
        int fireSound = *((int*)(((byte*)self) + 3016));
        PauseSoundBuffer(fireSound);
        int hitSound = *((int*)(((byte*)self) + 3020));
        PauseSoundBuffer(hitSound);
    }
    
    /// <summary>
    /// Each of the two handles is checked and restarted on its own. One can be replayed while the
    /// other is left as it is.
    /// </summary>
    public static unsafe void Missile1_ResumeSound(E_MISSILE1* self)
    {
        int fireSound = *((int*)(((byte*)self) + 3016));
        int firePaused = GetSoundBufferStatus((USOUNDBUFFER*)fireSound);
        if ((((uint)firePaused) != 0)) {
            int sound = *((int*)(((byte*)self) + 3016));
            PlaySoundBuffer(sound, 0, 0);
        }
        int hitSound = *((int*)(((byte*)self) + 3020));
        int hitPaused = GetSoundBufferStatus((USOUNDBUFFER*)hitSound);
        if ((((uint)hitPaused) != 0)) {
            int sound = *((int*)(((byte*)self) + 3020));
            PlaySoundBuffer(sound, 0, 0);
        }
    }
#endregion

#region 通常弾
    /// <summary>
    /// Runs ConstructVector2 on the 2D vector at offset 4 and returns the same pointer.
    /// </summary>
    public static unsafe E_NORMSHOT._PARAM* NormShotParam_Construct(E_NORMSHOT._PARAM* self)
    {
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 4)));
        return self;
    }
    
    public static unsafe E_NORMSHOT._DESTROY_PARAM* NormShotDestroyParam_Construct(E_NORMSHOT._DESTROY_PARAM* self)
    {
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 8)));
        return self;
    }
    
    public static unsafe E_NORMSHOT._TALE_PARAM* NormShotTaleParam_Construct(E_NORMSHOT._TALE_PARAM* self)
    {
        ConstructVector2(((D3DXVECTOR2*)self));
        return self;
    }
    
    /// <summary>
    /// The pointer at offset 0 is cleared after DeleteSquare, so a second call does nothing.
    /// </summary>
    public static unsafe void NormShot_Release(E_NORMSHOT* self)
    {
        // The field at offset 0 is an int that holds the square's address, and it is cast back to
        // a pointer here.
        if ((((uint)(*((int*)self))) != 0)) {
            UCSQUARE1* square = ((UCSQUARE1*)(*((int*)self)));
            if ((square != null)) {
                DeleteSquare(square, 1);
            }
            *((int*)self) = 0;
        }
    }
    
    public static unsafe void NormShot_Initialize(E_NORMSHOT* self)
    {
        // The three ranges are 4 to 643 (40 shot slots of 16 bytes), 1332 to 2531 (100 destroy
        // records of 12 bytes) and 692 to 1331. Bytes 644 to 691, where Fire reads its per-type
        // rectangles, are not cleared.
        memset((((byte*)self) + 4), 0, 640);
        memset((((byte*)self) + 1332), 0, 1200);
        memset((((byte*)self) + 692), 0, 640);
    }
    
    public static unsafe void NormShot_Fire(E_NORMSHOT* self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* p_pos, D3DXVECTOR2* p_dir, float p_angle, byte p_type)
    {
        int i;
        for (i = 0; (i < 40); i = (i + 1)) {
            // The first slot whose byte at +1 is zero takes the rectangle index. The rectangle
            // comes from 644 + p_type * 16, so type 2 uses the rectangle at 676. A zero result
            // leaves the slot free.
            if ((*(((byte*)self) + (4 + ((i * 16) + 1)))) == 0) {
                *(((byte*)self) + (4 + ((i * 16) + 1))) = SetWeponsRectTable(rect_table, 200, 1, p_pos, ((_D3DRECTF*)(((byte*)self) + (644 + (p_type * 16)))), 10, 1, 0);
                int index = ((int)*(((byte*)self) + (4 + ((i * 16) + 1))));
                if ((((uint)index) == 0)) {
                    break;
                }
                // The 8-byte 2D direction is copied to +4. The type is stored at +0 and the angle
                // at +12, and only after a nonzero index.
                memcpy((((byte*)self) + (4 + ((i * 16) + 4))), ((byte*)p_dir), 8);
                *(((byte*)self) + (4 + (i * 16) + 0)) = p_type;
                *((float*)(((byte*)self) + (4 + ((i * 16) + 12)))) = p_angle;
                break;
            }
        }
    }
    
    public static unsafe void NormShot_AddDestroy(E_NORMSHOT* self, D3DXVECTOR2* p_pos)
    {
        int i;
        // Destroy records are 12 bytes: an 8-byte 2D position, then a life byte at +8. The first
        // record with zero life is reused. If all 100 are busy the call does nothing.
        for (i = 0; (i < 100); i = (i + 1)) {
            if ((*(((byte*)self) + (1332 + ((i * 12) + 8)))) == 0) {
                *((sbyte*)(((byte*)self) + (1332 + ((i * 12) + 8)))) = ((sbyte)(100));
                memcpy((((byte*)self) + (1332 + (i * 12))), ((byte*)p_pos), 8);
                break;
            }
        }
    }
    
    public static unsafe void NormShot_UpdateDestroy(E_NORMSHOT* self)
    {
        int i;
        // Each call lowers a live record's life by 10 and clears it once it falls under 60. A
        // record added at 100 goes 90, 80, 70, 60, then 50, which is zeroed, so it lasts five
        // calls.
        for (i = 0; (i < 100); i = (i + 1)) {
            if ((*(((byte*)self) + (1332 + ((i * 12) + 8)))) != 0) {
                *((sbyte*)(((byte*)self) + (1332 + ((i * 12) + 8)))) = ((sbyte)((((int)*(((byte*)self) + (1332 + ((i * 12) + 8))))) - 10));
                if ((((int)*(((byte*)self) + (1332 + ((i * 12) + 8)))) < 60)) {
                    *((sbyte*)(((byte*)self) + (1332 + ((i * 12) + 8)))) = ((sbyte)(0));
                }
            }
        }
    }
    
    /// <summary>
    /// Has no body, so pausing this shot type touches no sound buffer.
    /// </summary>
    public static unsafe void NormShot_PauseSound(E_NORMSHOT* self)
    {
    }
    
    /// <summary>
    /// Has no body, so resuming this shot type touches no sound buffer.
    /// </summary>
    public static unsafe void NormShot_ResumeSound(E_NORMSHOT* self)
    {
    }
#endregion

    /// <summary>
    /// Runs ConstructVector2 on the vector at offset 8 and returns the same pointer.
    /// </summary>
    public static unsafe E_NORMSHOT2._DESTROY_PARAM* NormShot2DestroyParam_Construct(E_NORMSHOT2._DESTROY_PARAM* self)
    {
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 8)));
        return self;
    }
    
    public static unsafe void NormShot2_Initialize(E_NORMSHOT2* self)
    {
        // Clears the 20 one-byte slot indices at offsets 8 to 27, then 320 bytes at 28 to 347. The
        // sound handle at 348 is left untouched.
        memset((((byte*)self) + 8), 0, 20);
        memset((((byte*)self) + 28), 0, 320);
    }
    
    public static unsafe void NormShot2_Fire(E_NORMSHOT2* self, _WEPONS_LINE_TABLE* line_table, D3DXVECTOR2* p_pos, float p_angle)
    {
        // The first slot byte that is zero receives the index returned by SetWeponsLineTable. Only
        // one slot is claimed per call.
        for (int i = 0; (i < 20); i = (i + 1)) {
            if ((*(((byte*)self) + (8 + (i)))) == 0) {
                *(((byte*)self) + (8 + (i))) = SetWeponsLineTable(line_table, 20, 8, p_pos, p_angle, 10, 1, 0, 0f);
                // The sound at 348 is passed to PlaySoundBuffer and SetSoundBufferPosition whenever
                // a free slot was found, whatever SetWeponsLineTable returned.
                PlaySoundBuffer(*((int*)(((byte*)self) + 348)), 0, 0);
                SetSoundBufferPosition(*((int*)(((byte*)self) + 348)), 0);
                break;
            }
        }
    }
    
    /// <summary>
    /// Pauses the handle at offset 348 that Fire plays.
    /// </summary>
    public static unsafe void NormShot2_PauseSound(E_NORMSHOT2* self)
    {
        int sound = *((int*)(((byte*)self) + 348));
        PauseSoundBuffer(sound);
    }
    
    /// <summary>
    /// Replays the handle at 348 only when GetSoundBufferStatus reports nonzero for it.
    /// </summary>
    public static unsafe void NormShot2_ResumeSound(E_NORMSHOT2* self)
    {
        int sound = *((int*)(((byte*)self) + 348));
        int paused = GetSoundBufferStatus((USOUNDBUFFER*)sound);
        if ((((uint)paused) != 0)) {
            int resumed = *((int*)(((byte*)self) + 348));
            PlaySoundBuffer(resumed, 0, 0);
        }
    }

    /// <summary>
    /// Runs ConstructVector2 on the vector at offset 8 and returns the same pointer.
    /// </summary>
    public static unsafe E_NORMSHOT3._PARAM* NormShot3Param_Construct(E_NORMSHOT3._PARAM* self)
    {
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 8)));
        return self;
    }
    
    /// <summary>
    /// Runs ConstructVector2 on the two 2D vectors at +4 and +12 and returns the same pointer.
    /// </summary>
    public static unsafe E_NORMSHOT3._TALE_PARAM* NormShot3TaleParam_Construct(E_NORMSHOT3._TALE_PARAM* self)
    {
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 4)));
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 12)));
        return self;
    }
    
    /// <summary>
    /// Runs ConstructVector2 on the two 2D vectors at +4 and +12, the same layout as the tail
    /// parameters, and returns the same pointer.
    /// </summary>
    public static unsafe E_NORMSHOT3._DESTROY_PARAM* NormShot3DestroyParam_Construct(E_NORMSHOT3._DESTROY_PARAM* self)
    {
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 4)));
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 12)));
        return self;
    }
    
    public static unsafe void NormShot3_Initialize(E_NORMSHOT3* self)
    {
        // The three ranges run from 4 to 2003 without gaps. The sound handle at 2004 that the
        // pause and resume methods use is kept.
        memset((((byte*)self) + 4), 0, 80);
        memset((((byte*)self) + 84), 0, 720);
        memset((((byte*)self) + 804), 0, 1200);
    }
    
    /// <summary>
    /// Pauses the handle at offset 2004 with no status check.
    /// </summary>
    public static unsafe void NormShot3_PauseSound(E_NORMSHOT3* self)
    {
        int sound = *((int*)(((byte*)self) + 2004));
        PauseSoundBuffer(sound);
    }
    
    /// <summary>
    /// Replays the handle at 2004 only when GetSoundBufferStatus reports nonzero for it.
    /// </summary>
    public static unsafe void NormShot3_ResumeSound(E_NORMSHOT3* self)
    {
        int sound = *((int*)(((byte*)self) + 2004));
        int paused = GetSoundBufferStatus((USOUNDBUFFER*)sound);
        if ((((uint)paused) != 0)) {
            int resumed = *((int*)(((byte*)self) + 2004));
            PlaySoundBuffer(resumed, 0, 0);
        }
    }

    /// <summary>
    /// Runs ConstructVector2 on the vector at offset 12 and returns the same pointer.
    /// </summary>
    public static unsafe E_NORMSHOT4._PARAM* NormShot4Param_Construct(E_NORMSHOT4._PARAM* self)
    {
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 12)));
        return self;
    }
    
    public static unsafe E_NORMSHOT4._DESTROY_PARAM* NormShot4DestroyParam_Construct(E_NORMSHOT4._DESTROY_PARAM* self)
    {
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 8)));
        return self;
    }
    
    /// <summary>
    /// Works like NormShot_Release. The square address at offset 0 is deleted when nonzero and then
    /// zeroed, so a later call finds zero and skips.
    /// </summary>
    public static unsafe void NormShot4_Release(E_NORMSHOT4* self)
    {
        if ((((uint)(*((int*)self))) != 0)) {
            UCSQUARE1* square = ((UCSQUARE1*)(*((int*)self)));
            if ((square != null)) {
                DeleteSquare(square, 1);
            }
            *((int*)self) = 0;
        }
    }
    
    public static unsafe void NormShot4_Initialize(E_NORMSHOT4* self)
    {
        // Clears offsets 4 to 403 in two ranges. The square pointer at offset 0 is not touched.
        memset((((byte*)self) + 4), 0, 240);
        memset((((byte*)self) + 244), 0, 160);
    }
    
    /// <summary>
    /// Has no body, so pausing this shot type touches no sound buffer.
    /// </summary>
    public static unsafe void NormShot4_PauseSound(E_NORMSHOT4* self)
    {
    }
    
    /// <summary>
    /// Has no body, so resuming this shot type touches no sound buffer.
    /// </summary>
    public static unsafe void NormShot4_ResumeSound(E_NORMSHOT4* self)
    {
    }

    /// <summary>
    /// Runs ConstructVector2 on the vector at offset 4 and returns the same pointer.
    /// </summary>
    public static unsafe E_NORMSHOT5._PARAM* NormShot5Param_Construct(E_NORMSHOT5._PARAM* self)
    {
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 4)));
        return self;
    }
    
    public static unsafe void NormShot5_Initialize(E_NORMSHOT5* self)
    {
        // Clears the 40 slots of 12 bytes (offsets 4 to 483). The rectangle at 484 and the sound
        // handle at 500 keep their values.
        memset((((byte*)self) + 4), 0, 480);
    }
    
    public static unsafe void NormShot5_Fire(E_NORMSHOT5* self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* p_pos, D3DXVECTOR2* p_dir)
    {
        // A slot's byte 0 is its 1-based rectangle index and +4 holds its 8-byte direction. Every
        // shot uses the same rectangle at offset 484.
        for (int i = 0; (i < 40); i = (i + 1)) {
            if ((*(((byte*)self) + (4 + ((i * 12) + 0)))) == 0) {
                *(((byte*)self) + (4 + ((i * 12) + 0))) = SetWeponsRectTable(rect_table, 200, 2048, p_pos, ((_D3DRECTF*)(((byte*)self) + 484)), 15, 1, 0);
                int index = ((int)*(((byte*)self) + (4 + ((i * 12) + 0))));
                // A zero index from SetWeponsRectTable leaves the slot free. No direction is
                // copied and no sound plays.
                if ((((uint)index) == 0)) {
                    break;
                }
                memcpy((((byte*)self) + (4 + ((i * 12) + 4))), ((byte*)p_dir), 8);
                int sound = *((int*)(((byte*)self) + 500));
                PlaySoundBuffer(sound, 0, 0);
                SetSoundBufferPosition(*((int*)(((byte*)self) + 500)), 0);
                break;
            }
        }
    }
    
    public static unsafe void NormShot5_ReleaseHits(E_NORMSHOT5* self, _WEPONS_RECT_TABLE* rect_table)
    {
        int i;
        for (i = 0; (i < 40); i = (i + 1)) {
            int index = ((int)*(((byte*)self) + (4 + ((i * 12) + 0))));
            // A slot is freed only when its rectangle entry's first int has gone negative. Index
            // 5, for example, reads the entry at offset 144. That int is then reset to zero along
            // with the slot byte.
            if (((((uint)index) != 0) && (*((int*)(((byte*)rect_table) + ((index - 1) * 36))) < 0))) {
                *((int*)(((byte*)rect_table) + ((index - 1) * 36))) = 0;
                *((sbyte*)(((byte*)self) + (4 + ((i * 12) + 0)))) = ((sbyte)(0));
            }
        }
    }
    
    /// <summary>
    /// Pauses the handle at offset 500 that Fire plays.
    /// </summary>
    public static unsafe void NormShot5_PauseSound(E_NORMSHOT5* self)
    {
        int sound = *((int*)(((byte*)self) + 500));
        PauseSoundBuffer(sound);
    }
    
    /// <summary>
    /// Replays the handle at 500 only when GetSoundBufferStatus reports nonzero for it.
    /// </summary>
    public static unsafe void NormShot5_ResumeSound(E_NORMSHOT5* self)
    {
        int sound = *((int*)(((byte*)self) + 500));
        int paused = GetSoundBufferStatus((USOUNDBUFFER*)sound);
        if ((((uint)paused) != 0)) {
            int resumed = *((int*)(((byte*)self) + 500));
            PlaySoundBuffer(resumed, 0, 0);
        }
    }

    /// <summary>
    /// Runs ConstructVector2 on the two 2D vectors at +4 and +12 and returns the same pointer.
    /// </summary>
    public static unsafe E_NORMSHOT6._TALE_PARAM* NormShot6TaleParam_Construct(E_NORMSHOT6._TALE_PARAM* self)
    {
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 4)));
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 12)));
        return self;
    }
    
    /// <summary>
    /// Runs ConstructVector2 on the two 2D vectors at +4 and +12 and returns the same pointer.
    /// </summary>
    public static unsafe E_NORMSHOT6._DESTROY_PARAM* NormShot6DestroyParam_Construct(E_NORMSHOT6._DESTROY_PARAM* self)
    {
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 4)));
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 12)));
        return self;
    }
    
    /// <summary>
    /// Runs ConstructVector3 on the 3D vector at offset 4 and returns the same pointer.
    /// </summary>
    public static unsafe E_NORMSHOT6._SPLASH* NormShot6Splash_Construct(E_NORMSHOT6._SPLASH* self)
    {
        ConstructVector3(((D3DXVECTOR3*)(((byte*)self) + 4)));
        return self;
    }
    
    public static unsafe void NormShot6_Initialize(E_NORMSHOT6* self)
    {
        // The four ranges are contiguous and run from offset 4 to 12043. The sound handles from
        // 12048 on and the rectangle at 12060 are preserved.
        memset((((byte*)self) + 4), 0, 200);
        memset((((byte*)self) + 204), 0, 1440);
        memset((((byte*)self) + 1644), 0, 2400);
        memset((((byte*)self) + 4044), 0, 8000);
    }
    
    public static unsafe void NormShot6_Fire(E_NORMSHOT6* self, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* p_pos, D3DXVECTOR3* ScreenSize)
    {
        int i;
        // Ten slots of 20 bytes each start at offset 4, and byte 0 holds the 1-based rectangle
        // index. Each slot's x position depends on its slot number, not on p_pos.
        for (i = 0; (i < 10); i = (i + 1)) {
            if ((*(((byte*)self) + (4 + ((i * 20) + 0)))) == 0) {
                *(((byte*)self) + (4 + ((i * 20) + 0))) = SetWeponsRectTable(rect_table, 200, 8192, p_pos, ((_D3DRECTF*)(((byte*)self) + 12060)), 10, 1, 0);
                int index = ((int)*(((byte*)self) + (4 + ((i * 20) + 0))));
                if ((((uint)index) == 0)) {
                    break;
                }
                *((sbyte*)(((byte*)self) + (4 + ((i * 20) + 8)))) = ((sbyte)(0));
                // Only the first float of ScreenSize is read, as the width. The slot's x becomes
                // -width/2 + i * width/11 + 0.2. With width 11, slot 0 gets -5.3 and slot 3 gets
                // -2.3.
                float width = *((float*)ScreenSize);
                *((float*)(((byte*)self) + (4 + ((i * 20) + 4)))) = (((-width * 0.5f) + (i * (width / 11f))) + 0.2f);
                *((sbyte*)(((byte*)self) + (4 + ((i * 20) + 9)))) = ((sbyte)(0));
                *((int*)(((byte*)self) + (4 + ((i * 20) + 12)))) = 0;
                *((float*)(((byte*)self) + (4 + ((i * 20) + 16)))) = 20;
                int sound = *((int*)(((byte*)self) + 12048));
                PlaySoundBuffer(sound, 0, 0);
                SetSoundBufferPosition(*((int*)(((byte*)self) + 12048)), 0);
                break;
            }
        }
    }
    
    /// <summary>
    /// Pauses all three handles, in the order 12048, 12056, 12052.
    /// </summary>
    public static unsafe void NormShot6_PauseSound(E_NORMSHOT6* self)
    {
        int fireSound = *((int*)(((byte*)self) + 12048));
        PauseSoundBuffer(fireSound);
        int secondSound = *((int*)(((byte*)self) + 12056));
        PauseSoundBuffer(secondSound);
        int thirdSound = *((int*)(((byte*)self) + 12052));
        PauseSoundBuffer(thirdSound);
    }
    
    /// <summary>
    /// Each of the three handles is checked and replayed independently, in the same order as the
    /// pause.
    /// </summary>
    public static unsafe void NormShot6_ResumeSound(E_NORMSHOT6* self)
    {
        int fireSound = *((int*)(((byte*)self) + 12048));
        int firePaused = GetSoundBufferStatus((USOUNDBUFFER*)fireSound);
        if ((((uint)firePaused) != 0)) {
            int sound = *((int*)(((byte*)self) + 12048));
            PlaySoundBuffer(sound, 0, 0);
        }
        int secondSound = *((int*)(((byte*)self) + 12056));
        int secondPaused = GetSoundBufferStatus((USOUNDBUFFER*)secondSound);
        if ((((uint)secondPaused) != 0)) {
            int sound = *((int*)(((byte*)self) + 12056));
            PlaySoundBuffer(sound, 0, 0);
        }
        int thirdSound = *((int*)(((byte*)self) + 12052));
        int thirdPaused = GetSoundBufferStatus((USOUNDBUFFER*)thirdSound);
        if ((((uint)thirdPaused) != 0)) {
            int sound = *((int*)(((byte*)self) + 12052));
            PlaySoundBuffer(sound, 0, 0);
        }
    }

    /// <summary>
    /// Takes the absolute value through the double-precision fabs and narrows the result back to
    /// float.
    /// </summary>
    public static float fabsf(float _X) {
        double a = fabs(_X);
        return ((float)(a));
    }
    
    /// <summary>
    /// A float overload that only forwards to fabsf.
    /// </summary>
    public static float abs(float _X) {
        float a = fabsf(_X);
        return a;
    }
    
    /// <summary>
    /// Runs ConstructVector2 on the vector at offset 4 and returns the same pointer.
    /// </summary>
    public static unsafe E_NORMSHOT7._PARAM* NormShot7Param_Construct(E_NORMSHOT7._PARAM* self)
    {
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 4)));
        return self;
    }
    
    public static unsafe void NormShot7_Update(E_NORMSHOT7* self, _WEPONS_CIRCLE_TABLE* circle_table, D3DXVECTOR3* ScreenSize)
    {
        // Ten shot records of 20 bytes each start at offset 4. Byte 0 is a 1-based circle index,
        // +4 is a 2D step, +12 is a float raised by 20 each call and +16 is a timer.
        for (int i = 0; (i < 10); i += 1) {
            byte* shot = (((byte*)self) + (4 + (i * 20)));
            if ((*shot) != 0) {
                *((float*)(shot + 12)) = (*((float*)(shot + 12)) + 20f);
                *((float*)(shot + 16)) = (*((float*)(shot + 16)) + 0.1f);
                // The timer rises by 0.1 per call. Once it reaches 1 it is reset to 1 + (rand() %
                // 100) * 0.001, a value from 1.000 to 1.099. Every later call therefore passes
                // this test again and moves the circle.
                if (*((float*)(shot + 16)) >= 1f) {
                    *((float*)(shot + 16)) = (1f + ((rand() % 100) * 0.001f));
                    // The circle entry is the shot's own (1-based index in its first byte), and its
                    // centre at +4 comes from AddAssignVector2.
                    byte* circle = (((byte*)circle_table) + (((*shot) - 1) * 28));
                    AddAssignVector2(((D3DXVECTOR2*)(circle + 4)), ((D3DXVECTOR2*)(shot + 4)));
                    float x = *((float*)(circle + 4));
                    float y = *((float*)(circle + 8));
                    float radius = *((float*)(circle + 12));
                    float width = *((float*)ScreenSize);
                    float height = *((float*)(((byte*)ScreenSize) + 4));
                    // A shot is dropped once its circle lies wholly outside the screen, which is
                    // centred on the origin. With width 640 and radius 8, x below -328 or above
                    // 328 clears both the circle entry's first int and the slot byte.
                    if (x < ((-width * 0.5f) - radius)) {
                        *((int*)(((byte*)circle_table) + (((*shot) - 1) * 28))) = 0;
                        *((sbyte*)shot) = ((sbyte)(0));
                    }
                    else if (x > ((width * 0.5f) + radius)) {
                        *((int*)(((byte*)circle_table) + (((*shot) - 1) * 28))) = 0;
                        *((sbyte*)shot) = ((sbyte)(0));
                    }
                    else if (y > ((height * 0.5f) + radius)) {
                        *((int*)(((byte*)circle_table) + (((*shot) - 1) * 28))) = 0;
                        *((sbyte*)shot) = ((sbyte)(0));
                    }
                    else if (y < ((-height * 0.5f) - radius)) {
                        *((int*)(((byte*)circle_table) + (((*shot) - 1) * 28))) = 0;
                        *((sbyte*)shot) = ((sbyte)(0));
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Pauses the handle at offset 212.
    /// </summary>
    public static unsafe void NormShot7_PauseSound(E_NORMSHOT7* self)
    {
        int sound = *((int*)(((byte*)self) + 212));
        PauseSoundBuffer(sound);
    }
    
    /// <summary>
    /// Replays the handle at 212 only when GetSoundBufferStatus reports nonzero for it.
    /// </summary>
    public static unsafe void NormShot7_ResumeSound(E_NORMSHOT7* self)
    {
        int sound = *((int*)(((byte*)self) + 212));
        int paused = GetSoundBufferStatus((USOUNDBUFFER*)sound);
        if ((((uint)paused) != 0)) {
            int resumed = *((int*)(((byte*)self) + 212));
            PlaySoundBuffer(resumed, 0, 0);
        }
    }

    /// <summary>
    /// The 16-bit field at offset 26 is read as unsigned, raised by one and stored back. From 65535
    /// it wraps to 0.
    /// </summary>
    public static unsafe void GlobalParam_IncrementCounter(GLOBALPARAM* self)
    {
        *((short*)(((byte*)self) + 26)) = ((short)((((int)*((ushort*)(((byte*)self) + 26))) + 1)));
    }

#region 当たり判定処理
    /// <summary>
    /// Zeroes the first int and returns the same pointer.
    /// </summary>
    public static unsafe COLLISION_TEST* CollisionTest_Construct(COLLISION_TEST* self)
    {
        *((int*)self) = 0;
        return self;
    }
#endregion

#region パーティクル
    /// <summary>
    /// Zeroes the square address at 0, the buffer address at 8 and the 16-bit particle count at 4,
    /// so Release and Reset find nothing to free or clear.
    /// </summary>
    public static unsafe PARTICLE_1* Particle1_Construct(PARTICLE_1* self)
    {
        *((int*)self) = 0;
        *((int*)(((byte*)self) + 8)) = 0;
        *((short*)(((byte*)self) + 4)) = ((short)(0));
        return self;
    }
    
    /// <summary>
    /// The square at offset 0 is deleted and the heap buffer at 8 is freed. Each field is zeroed
    /// afterwards, so a repeated call finds both zero and does nothing.
    /// </summary>
    public static unsafe void Particle1_Release(PARTICLE_1* self)
    {
        if ((((uint)(*((int*)self))) != 0)) {
            UCSQUARE1* square = ((UCSQUARE1*)(*((int*)self)));
            if ((square != null)) {
                DeleteSquare(square, 1);
            }
            *((int*)self) = 0;
        }
        int buffer = *((int*)(((byte*)self) + 8));
        if ((((uint)buffer) != 0)) {
            free(((void*)(*((int*)(((byte*)self) + 8)))));
            *((int*)(((byte*)self) + 8)) = 0;
        }
    }
    
    /// <summary>
    /// Zeroes count * 40 bytes of the buffer at offset 8, where count is the 16-bit value at 4. A
    /// count of 50 clears 2000 bytes. The count and the address stay as they are.
    /// </summary>
    public static unsafe void Particle1_Reset(PARTICLE_1* self)
    {
        int buffer = *((int*)(((byte*)self) + 8));
        uint count = *((ushort*)(((byte*)self) + 4));
        memset(((void*)buffer), 0, (count * 40));
    }

    /// <summary>
    /// Uses the same layout as Particle1_Construct: square at 0, count at 4, buffer at 8.
    /// </summary>
    public static unsafe PARTICLE_2* Particle2_Construct(PARTICLE_2* self)
    {
        *((int*)self) = 0;
        *((int*)(((byte*)self) + 8)) = 0;
        *((short*)(((byte*)self) + 4)) = ((short)(0));
        return self;
    }
    
    /// <summary>
    /// Works like Particle1_Release. The square at 0 and the buffer at 8 are released and then
    /// zeroed.
    /// </summary>
    public static unsafe void Particle2_Release(PARTICLE_2* self)
    {
        if ((((uint)(*((int*)self))) != 0)) {
            UCSQUARE1* square = ((UCSQUARE1*)(*((int*)self)));
            if ((square != null)) {
                DeleteSquare(square, 1);
            }
            *((int*)self) = 0;
        }
        int buffer = *((int*)(((byte*)self) + 8));
        if ((((uint)buffer) != 0)) {
            free(((void*)(*((int*)(((byte*)self) + 8)))));
            *((int*)(((byte*)self) + 8)) = 0;
        }
    }
    
    /// <summary>
    /// Clears count * 92 bytes, so 20 particles give 1840 bytes. It then stores m_wait at 12 and
    /// m_maxWait at 16, and zeroes the int at 20.
    /// </summary>
    public static unsafe void Particle2_Reset(PARTICLE_2* self, int m_wait, int m_maxWait)
    {
        int buffer = *((int*)(((byte*)self) + 8));
        uint count = *((ushort*)(((byte*)self) + 4));
        memset(((void*)buffer), 0, (count * 92));
        *((int*)(((byte*)self) + 12)) = m_wait;
        *((int*)(((byte*)self) + 16)) = m_maxWait;
        *((int*)(((byte*)self) + 20)) = 0;
    }
    
    /// <summary>
    /// The layout differs from the other particle types: the buffer address is at 0 and the square
    /// address is at 8.
    /// </summary>
    public static unsafe PARTICLE_4* Particle4_Construct(PARTICLE_4* self)
    {
        *((int*)(((byte*)self) + 8)) = 0;
        *((int*)self) = 0;
        return self;
    }
    
    /// <summary>
    /// The square at offset 8 is deleted first, then the buffer at 0 is freed. Both are zeroed
    /// afterwards.
    /// </summary>
    public static unsafe void Particle4_Release(PARTICLE_4* self)
    {
        int squareHandle = *((int*)(((byte*)self) + 8));
        if ((((uint)squareHandle) != 0)) {
            UCSQUARE1* square = ((UCSQUARE1*)(*((int*)(((byte*)self) + 8))));
            if ((square != null)) {
                DeleteSquare(square, 1);
            }
            *((int*)(((byte*)self) + 8)) = 0;
        }
        int buffer = *((int*)self);
        if ((((uint)buffer) != 0)) {
            free(((void*)(*((int*)self))));
            *((int*)self) = 0;
        }
    }
    
    /// <summary>
    /// Any earlier buffer is freed before the new one is allocated, so calling this twice does not
    /// keep the first block. Each particle takes 32 bytes, so 64 particles need 2048.
    /// </summary>
    public static unsafe void Particle4_Allocate(PARTICLE_4* self, uint pParticleCount)
    {
        int oldBuffer = *((int*)self);
        if ((((uint)oldBuffer) != 0)) {
            free(((void*)(*((int*)self))));
            *((int*)self) = 0;
        }
        *((int*)self) = ((int)malloc((pParticleCount * 32)));
        int buffer = *((int*)self);
        // When malloc returns zero the stored count at offset 4 becomes 0, and no memset runs.
        // Otherwise the count is stored and the block is zeroed.
        if ((((uint)buffer) == 0)) {
            *((int*)(((byte*)self) + 4)) = 0;
        }
        else {
            *((int*)(((byte*)self) + 4)) = ((int)pParticleCount);
            memset(((void*)(*((int*)self))), 0, (pParticleCount * 32));
        }
    }

    /// <summary>
    /// Runs ConstructVector3 on the vector at the start of the record and returns the same pointer.
    /// </summary>
    public static unsafe PARTICLE_5._MAINPARAM* Particle5MainParam_Construct(PARTICLE_5._MAINPARAM* self)
    {
        ConstructVector3(((D3DXVECTOR3*)self));
        return self;
    }
    
    /// <summary>
    /// Runs ConstructVector3 on the vector at the start of the record and returns the same pointer.
    /// </summary>
    public static unsafe PARTICLE_5._TALEPARAM* Particle5TaleParam_Construct(PARTICLE_5._TALEPARAM* self)
    {
        ConstructVector3(((D3DXVECTOR3*)self));
        return self;
    }
    
    /// <summary>
    /// Runs ConstructVector3 on the 3D vector at 0 and ConstructVector2 on the 2D vector at 12,
    /// then returns the same pointer.
    /// </summary>
    public static unsafe PARTICLE_5._PARTICLEPARAM* Particle5ParticleParam_Construct(PARTICLE_5._PARTICLEPARAM* self)
    {
        ConstructVector3(((D3DXVECTOR3*)self));
        ConstructVector2(((D3DXVECTOR2*)(((byte*)self) + 12)));
        return self;
    }

    public static unsafe void Particle5_Update(PARTICLE_5* self)
    {
        ushort* counter = ((ushort*)(((byte*)self) + 15284));
        byte* state = (((byte*)self) + 15286);
        float* fade = ((float*)(((byte*)self) + 15288));
        // The state byte cycles 0, 1, 2, 3, then back to 0. State 0 waits 200 calls. State 1 lasts
        // about 830 calls. State 2 runs until fade reaches zero. State 3 runs until no main record
        // is alive.
        switch (*state) {
            case 0:
                *counter = ((ushort)((*counter) + 1));
                if ((*counter) < 200) {
                    break;
                }
                Particle5_SetEmitterHeight(self);
                *counter = 0;
                *state = 1;
                break;
            case 1:
                // Fade rises by 0.01 per call while under 1, so it needs about 100 calls to get
                // there from 0.
                if ((*fade) < 1f) {
                    *fade = ((*fade) + 0.01f);
                }
                Particle5_SetEmitterHeight(self);
                if ((*counter) < 830) {
                    *counter = ((ushort)((*counter) + 1));
                }
                else {
                    *counter = 0;
                    *state = 2;
                }
                Particle5_EmitMain(self);
                Particle5_UpdateMain(self);
                // After the first 20 counts, every call rewrites the speed at 15256 to 0.9 and the
                // height at 15252 to 0. State 2 therefore begins rotating from those values.
                if ((*counter) > 20) {
                    *((float*)(((byte*)self) + 15256)) = 0.9f;
                    *((float*)(((byte*)self) + 15252)) = 0f;
                    Particle5_EmitParticle(self);
                    Particle5_UpdateParticles(self);
                }
                break;
            case 2:
                // Fade falls by 0.01 per call. The move to state 3 happens on the first call that
                // finds fade at or below zero, and fade is then forced to exactly 0.
                if ((*fade) > 0f) {
                    *fade = ((*fade) - 0.01f);
                }
                else {
                    *fade = 0f;
                    *state = 3;
                }
                *counter = ((ushort)((*counter) + 1));
                // Rotation starts only after the counter, reset to 0 on entering state 2, passes
                // 50.
                if ((*counter) > 50) {
                    Particle5_Rotate(self);
                }
                Particle5_SetEmitterHeight(self);
                Particle5_EmitMain(self);
                Particle5_UpdateMain(self);
                Particle5_EmitParticle(self);
                Particle5_UpdateParticles(self);
                break;
            case 3:
                Particle5_UpdateParticles(self);
                // UpdateParticles runs first, so particles still move on the last call. Once
                // UpdateMain reports none alive, the three ranges are cleared: 200 main records
                // (48 to 3247), 500 particles (3248 to 15247) and angle, height and speed (15248
                // to 15259).
                if (Particle5_UpdateMain(self) == 0) {
                    memset((((byte*)self) + 48), 0, 3200);
                    memset((((byte*)self) + 3248), 0, 12000);
                    memset((((byte*)self) + 15248), 0, 12);
                    *state = 0;
                    *counter = 0;
                }
                break;
        }
    }
    
    public static unsafe void Particle5_Rotate(PARTICLE_5* self)
    {
        // The angle grows by 4 degrees per call and is kept in the range 0 to under 360.
        float* angle = ((float*)(((byte*)self) + 15248));
        *angle = ((*angle) + 4f);
        if ((*angle) >= 360f) {
            *angle = ((*angle) - 360f);
        }
        // Speed falls by 0.042, then height grows by the new speed. From 0.9 and 0 this gives
        // 0.858 and 0.858, then 0.816 and 1.674. Height keeps rising until speed turns negative,
        // after about 21 calls.
        float speed = *((float*)(((byte*)self) + 15256));
        *((float*)(((byte*)self) + 15256)) = (speed - 0.042f);
        float height = *((float*)(((byte*)self) + 15252));
        float nextSpeed = *((float*)(((byte*)self) + 15256));
        *((float*)(((byte*)self) + 15252)) = (height + nextSpeed);
    }
    
    public static unsafe void Particle5_EmitMain(PARTICLE_5* self)
    {
        // Main records are 16 bytes, with a 12-byte position first and a life byte at +12. The
        // first free record gets life 80 and a copy of the vector at offset 32. When all 200 are
        // busy nothing is emitted.
        for (int i = 0; (i < 200); i = (i + 1)) {
            if ((*(((byte*)self) + (48 + ((i * 16) + 12)))) == 0) {
                *((sbyte*)(((byte*)self) + (48 + ((i * 16) + 12)))) = ((sbyte)(80));
                memcpy((((byte*)self) + (48 + (i * 16))), (((byte*)self) + 32), 12);
                break;
            }
        }
    }
    
    public static unsafe int Particle5_UpdateMain(PARTICLE_5* self)
    {
        // Returns 1 if any record was alive when the call began, even when this call brings it to
        // zero. The return of 0 that ends state 3 comes one call later.
        int alive = 0;
        for (int i = 0; (i < 200); i = (i + 1)) {
            if ((*(((byte*)self) + (48 + ((i * 16) + 12)))) != 0) {
                alive = 1;
                *((sbyte*)(((byte*)self) + (48 + ((i * 16) + 12)))) = ((sbyte)((((int)*(((byte*)self) + (48 + ((i * 16) + 12))))) - 1));
            }
        }
        return alive;
    }
    
    public static unsafe void Particle5_UpdateParticles(PARTICLE_5* self)
    {
        // Particle records are 24 bytes: x at +0, y at +4, x velocity at +12, y velocity at +16
        // and a life byte at +20. Each live particle's y velocity drops by 0.01 before it moves,
        // and its life drops by 2.
        for (int i = 0; (i < 500); i = (i + 1)) {
            byte* particle = (((byte*)self) + (3248 + (i * 24)));
            if ((*(particle + 20)) != 0) {
                *((float*)(particle + 16)) = (*((float*)(particle + 16)) - 0.01f);
                *((float*)particle) = (*((float*)particle) + *((float*)(particle + 12)));
                *((float*)(particle + 4)) = (*((float*)(particle + 4)) + *((float*)(particle + 16)));
                *((sbyte*)(particle + 20)) = ((sbyte)((((int)*(particle + 20))) - 2));
            }
        }
    }
#endregion
}
