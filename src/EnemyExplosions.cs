
internal unsafe partial class Module
{
    /// <summary>
    /// Kind value that EnemyExplosion6_Update treats specially: its main frame index runs at half
    /// rate, while every other kind uses the counter directly as the frame.
    /// </summary>
    private const EXTA_EXPLOSIONKIND HalfRateExplosionKind = (EXTA_EXPLOSIONKIND)6;

    /// <summary>
    /// Awards score for each linked enemy whose table entry has mState == -1, then clears both
    /// links so the same death is never scored twice.
    /// </summary>
    public static void Enemy9_CheckHit(ENEMY9* self, GLOBALPARAM* GlobalParam, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (byte num = 0; num < 4u; num++)
        {
            // Slots hold table index plus one, so 0 means empty and the table entry is mRectSlot -
            // 1.
            if (self->mRectSlot[num] != 0 && enemy_rect_table[self->mRectSlot[num] - 1].mState == -1)
            {
                // Each dead link is worth 200, so a call in which all four linked entries have
                // died adds 800 in total.
                GlobalParam_AddScore(GlobalParam, 200u);
                // Resets mState so another holder of the same index does not score it again.
                enemy_rect_table[self->mRectSlot[num] - 1].mState = 0;
                self->mRectSlot[num] = 0;
                // mLiveCount counts the live links and drops by one for each link cleared here.
                self->mLiveCount--;
            }
        }
    }

    /// <summary>
    /// Plain accessor for mValue with no range or null check on self.
    /// </summary>
    public static int UDShow_GetValue(UDSHOW* self)
    {
        return self->mValue;
    }

    /// <summary>
    /// Float wrapper over the double sqrt, narrowing the result back to float;
    /// BlurFilter3_GetGaussianWeight uses it for its normalising factor.
    /// </summary>
    public static float sqrtf(float _X)
    {
        return (float)sqrt(_X);
    }

    /// <summary>
    /// Leaves the components untouched and only returns self, so a newly constructed vector holds
    /// whatever the memory already held.
    /// </summary>
    public static D3DXVECTOR4* ConstructVector4(D3DXVECTOR4* self)
    {
        return self;
    }

    /// <summary>
    /// In-place componentwise add that returns self so calls can be chained; EnemyExplosion1_Update
    /// uses it to move a spark by its velocity.
    /// </summary>
    public static D3DXVECTOR2* AddAssignVector2(D3DXVECTOR2* self, D3DXVECTOR2* other)
    {
        self->x += other->x;
        self->y += other->y;
        return self;
    }

    /// <summary>
    /// Scales both components in place by one factor; EnemyExplosion1_Update passes 0.99 to damp
    /// spark velocity by 1% per frame.
    /// </summary>
    public static D3DXVECTOR2* MultiplyAssignVector2(D3DXVECTOR2* self, float scale)
    {
        self->x *= scale;
        self->y *= scale;
        return self;
    }

    /// <summary>
    /// Writes the scaled copy into output through ConstructVector2 and leaves self unchanged, so
    /// self and output may be different vectors.
    /// </summary>
    public static D3DXVECTOR2* MultiplyVector2(D3DXVECTOR2* self, D3DXVECTOR2* output, float scale)
    {
        ConstructVector2(output, self->x * scale, self->y * scale);
        return output;
    }

    /// <summary>
    /// Only the 3D vector at the start of the entry is constructed, and the other fields are left
    /// as they are.
    /// </summary>
    public static ENEMY_EXPLOSION1._PARAM* EnemyExplosion1Param_Construct(ENEMY_EXPLOSION1._PARAM* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        return self;
    }

    public static ENEMY_EXPLOSION1._FLUSH_PARAM* EnemyExplosion1FlushParam_Construct(ENEMY_EXPLOSION1._FLUSH_PARAM* self)
    {
        ConstructVector2((D3DXVECTOR2*)self);
        return self;
    }

    /// <summary>
    /// A spark starts with two consecutive 2D vectors, one at offset 0 and one 8 bytes in, and only
    /// these two are constructed.
    /// </summary>
    public static ENEMY_EXPLOSION1._SPARK* EnemyExplosion1Spark_Construct(ENEMY_EXPLOSION1._SPARK* self)
    {
        ConstructVector2((D3DXVECTOR2*)self);
        ConstructVector2((D3DXVECTOR2*)((byte*)self + 8));
        return self;
    }

    public static ENEMY_EXPLOSION1._MAIN_PARAM* EnemyExplosion1MainParam_Construct(ENEMY_EXPLOSION1._MAIN_PARAM* self)
    {
        ConstructVector2((D3DXVECTOR2*)self);
        return self;
    }

    /// <summary>
    /// The four ranges are contiguous: 8..6008, 6008..6248, 6248..8648 and 8648..8768, so
    /// everything from offset 8 to 8768 is zeroed and the first 8 bytes are kept.
    /// </summary>
    public static void EnemyExplosion1_Clear(ENEMY_EXPLOSION1* self)
    {
        memset((byte*)self + 8648, 0, 120u);
        memset((byte*)self + 8, 0, 6000u);
        memset((byte*)self + 6008, 0, 240u);
        memset((byte*)self + 6248, 0, 2400u);
    }

    public static void EnemyExplosion1_Update(ENEMY_EXPLOSION1* self)
    {
        // Up to 10 main explosions run at once, and a slot is active while its mCounter is
        // non-zero.
        for (byte num = 0; num < 10u; num++)
        {
            if (self->mMainParam[num].mCounter != 0)
            {
                // The decrement comes before Emit, so a counter of 10 draws frames
                // 4,4,3,3,2,2,1,1,0,0 over ten updates, and the slot goes idle once it reaches 0.
                self->mMainParam[num].mCounter = (byte)(self->mMainParam[num].mCounter - 1);
                // The main frame index runs at half speed: mCounter / 2 gives the frame to draw.
                EnemyExplosion1_Emit(self, (D3DXVECTOR2*)&self->mMainParam[num], (byte)(self->mMainParam[num].mCounter / 2u));
            }
        }

        // Up to 250 particles, each active while mAlpha is non-zero.
        for (byte num = 0; num < 250u; num++)
        {
            if (self->mParam[num].mAlpha != 0)
            {
                // Fades by 17 per frame, so a particle starting at 255 reaches 0 after 15 frames
                // and stops updating.
                self->mParam[num].mAlpha = (byte)(self->mParam[num].mAlpha - 17);
                // Scale grows by a constant mScaleSpeed each frame while the particle is visible.
                self->mParam[num].mScale += self->mParam[num].mScaleSpeed;
            }
        }

        for (byte num = 0; num < 10u; num++)
        {
            if (self->mFlushParam[num].mAlpha != 0)
            {
                // The speed decays before it is added, so the first frame already adds 0.95 of the
                // starting speed, and after 10 frames the speed is about 0.60 of it.
                self->mFlushParam[num].mScaleSpeed *= 0.95f;
                self->mFlushParam[num].mScale += self->mFlushParam[num].mScaleSpeed;
                if (self->mFlushParam[num].mAlpha != 0)
                {
                    // The flash fades by 20 per frame.
                    self->mFlushParam[num].mAlpha = (byte)(self->mFlushParam[num].mAlpha - 20);
                }
            }

            // mAlpha2 is checked outside the mAlpha block, so this second layer keeps fading at 10
            // per frame after mAlpha has reached 0.
            if (self->mFlushParam[num].mAlpha2 != 0)
            {
                self->mFlushParam[num].mAlpha2 = (byte)(self->mFlushParam[num].mAlpha2 - 10);
            }
        }

        // Up to 100 sparks, each active while mAlpha is non-zero, and each fades by 15 per frame.
        for (byte num = 0; num < 100u; num++)
        {
            if (self->mSpark[num].mAlpha != 0)
            {
                self->mSpark[num].mAlpha = (byte)(self->mSpark[num].mAlpha - 15);
                // Damping comes before the move, so the position step already uses the reduced
                // velocity; the position is the vector at the start of the spark.
                MultiplyAssignVector2(&self->mSpark[num].mVelocity, 0.99f);
                AddAssignVector2((D3DXVECTOR2*)&self->mSpark[num], &self->mSpark[num].mVelocity);
            }
        }
    }

    /// <summary>
    /// Pauses the one effect sound; EnemyExplosion1_ResumeSounds later restarts it if its status is
    /// non-zero.
    /// </summary>
    public static void EnemyExplosion1_PauseSounds(ENEMY_EXPLOSION1* self)
    {
        PauseSoundBuffer(self->mSound);
    }

    /// <summary>
    /// Stops the effect sound only when GetSoundBufferStatus reports it as active.
    /// </summary>
    public static void EnemyExplosion1_ResumeSounds(ENEMY_EXPLOSION1* self)
    {
        if (GetSoundBufferStatus((USOUNDBUFFER*)self->mSound) != 0)
        {
            PlaySoundBuffer(self->mSound, 0u, 0u);
        }
    }

    public static ENEMY_EXPLOSION6._PARAM* EnemyExplosion6Param_Construct(ENEMY_EXPLOSION6._PARAM* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        return self;
    }

    public static ENEMY_EXPLOSION6._MAIN_PARAM* EnemyExplosion6MainParam_Construct(ENEMY_EXPLOSION6._MAIN_PARAM* self)
    {
        ConstructVector2((D3DXVECTOR2*)self);
        return self;
    }

    /// <summary>
    /// Zeroes offsets 4..6004 and 6004..6164 as one contiguous span and keeps the first 4 bytes.
    /// </summary>
    public static void EnemyExplosion6_Clear(ENEMY_EXPLOSION6* self)
    {
        memset((byte*)self + 6004, 0, 160u);
        memset((byte*)self + 4, 0, 6000u);
    }

    public static void EnemyExplosion6_Update(ENEMY_EXPLOSION6* self)
    {
        // Same 10-slot main loop as EnemyExplosion1_Update, except that the frame index depends on
        // mKind.
        for (byte num = 0; num < 10u; num++)
        {
            if (self->mMainParam[num].mCounter != 0)
            {
                self->mMainParam[num].mCounter = (byte)(self->mMainParam[num].mCounter - 1);
                // For the half-rate kind, a counter that drops from 9 to 8 draws frame 4, and the
                // double result is truncated by the byte cast.
                if (self->mMainParam[num].mKind == HalfRateExplosionKind)
                {
                    EnemyExplosion6_Emit(self, (D3DXVECTOR2*)&self->mMainParam[num], (byte)(self->mMainParam[num].mCounter / 2.0), self->mMainParam[num].mKind);
                }
                else
                {
                    // Dividing by 1.0 leaves the counter unchanged, so other kinds draw frame 8 in
                    // the same case and step one frame per update.
                    EnemyExplosion6_Emit(self, (D3DXVECTOR2*)&self->mMainParam[num], (byte)(self->mMainParam[num].mCounter / 1.0), self->mMainParam[num].mKind);
                }
            }
        }

        // Same particle fade as EnemyExplosion1: 17 alpha per frame, with scale growing by
        // mScaleSpeed.
        for (byte num = 0; num < 250u; num++)
        {
            if (self->mParam[num].mAlpha != 0)
            {
                self->mParam[num].mAlpha = (byte)(self->mParam[num].mAlpha - 17);
                self->mParam[num].mScale += self->mParam[num].mScaleSpeed;
            }
        }
    }

    public static void EnemyExplosion6_PauseSounds(ENEMY_EXPLOSION6* self)
    {
        PauseSoundBuffer(self->mSound);
    }

    public static void EnemyExplosion6_ResumeSounds(ENEMY_EXPLOSION6* self)
    {
        // Uses the same non-zero status test as EnemyExplosion1_ResumeSounds.
        if (GetSoundBufferStatus((USOUNDBUFFER*)self->mSound) != 0)
        {
            PlaySoundBuffer(self->mSound, 0u, 0u);
        }
    }

    public static ENEMY_EXPLOSION2._PARAM* EnemyExplosion2Param_Construct(ENEMY_EXPLOSION2._PARAM* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        return self;
    }

    /// <summary>
    /// Zeroes 1400 bytes from the start of mParam; a zero mState is what EnemyExplosion2_Start
    /// looks for when it needs a free slot.
    /// </summary>
    public static void EnemyExplosion2_Clear(ENEMY_EXPLOSION2* self)
    {
        memset(self->mParam, 0, 1400u);
    }

    /// <summary>
    /// Starts one ring effect for each dead enemy with mHitEnable set and mExType == 1, restarting
    /// the shared sound each time. If all 50 slots are busy, that enemy gets no ring.
    /// </summary>
    public static void EnemyExplosion2_Start(ENEMY_EXPLOSION2* self, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        // Only the first 50 entries of the enemy table are scanned.
        for (byte b = 0; b < 50u; b++)
        {
            if (enemy_rect_table[b].mState == -1 && enemy_rect_table[b].mHitEnable != 0 && enemy_rect_table[b].mExType == 1)
            {
                // Setting the position to 0 right after play makes each new ring restart the one
                // shared sound from its beginning rather than continue it.
                PlaySoundBuffer(self->mSound, 0u, 0u);
                SetSoundBufferPosition(self->mSound, 0u);
                // Takes the first free slot, and the break stops a single enemy from filling more
                // than one slot.
                for (byte b2 = 0; b2 < 50u; b2++)
                {
                    if (self->mParam[b2].mState == 0)
                    {
                        self->mParam[b2].mState = 1;
                        self->mParam[b2].mAlpha = 255;
                        self->mParam[b2].mFade = 1f;
                        self->mParam[b2].mScale = 0f;
                        self->mParam[b2].mAlpha2 = 0;
                        self->mParam[b2].mScale2 = 0f;
                        // The 12-byte copy runs after the fields are set and overwrites the start
                        // of the slot with the first three floats of the enemy entry, read through
                        // Vector3ToFloatPointer.
                        memcpy(&self->mParam[b2], Vector3ToFloatPointer((D3DXVECTOR3*)&enemy_rect_table[b]), 12u);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Two-phase ring state: phase 1 fades mAlpha by 17 per frame, and once mAlpha drops under 150
    /// (255 → 136 after 7 frames) it switches to phase 2 with mAlpha2 = 255. Phase 2 fades mAlpha2
    /// by 17 until it reaches 0 (15 frames), which frees the slot.
    /// </summary>
    public static void EnemyExplosion2_Update(ENEMY_EXPLOSION2* self)
    {
        for (byte b = 0; b < 50u; b++)
        {
            switch (self->mParam[b].mState)
            {
            case 1:
                self->mParam[b].mAlpha = (byte)(self->mParam[b].mAlpha - 17);
                // Phase 1 grows the ring by 0.05 per frame, which is 0.35 after its 7 frames.
                self->mParam[b].mScale += 0.05f;
                if (self->mParam[b].mAlpha < 150)
                {
                    self->mParam[b].mAlpha2 = 255;
                    self->mParam[b].mState = 2;
                }
                // mFade shrinks by 10% per frame in both phases; after the 7 phase-1 frames it is
                // about 0.48.
                self->mParam[b].mFade *= 0.9f;
                break;
            case 2:
                // The guard stops mAlpha from wrapping below 0 during phase 2, since mAlpha enters
                // that phase at 136, which is 8 steps of 17.
                if (self->mParam[b].mAlpha != 0)
                {
                    self->mParam[b].mAlpha = (byte)(self->mParam[b].mAlpha - 17);
                }
                self->mParam[b].mAlpha2 = (byte)(self->mParam[b].mAlpha2 - 17);
                if (self->mParam[b].mAlpha2 == 0)
                {
                    // The break skips the growth steps below, so the frame that frees the slot
                    // changes no scale or fade.
                    self->mParam[b].mState = 0;
                    break;
                }
                self->mParam[b].mScale += 0.05f;
                // The second ring grows by 0.08 per frame over the 14 phase-2 frames before the
                // slot is freed, reaching 1.12.
                self->mParam[b].mScale2 += 0.08f;
                self->mParam[b].mFade *= 0.9f;
                break;
            }
        }
    }

    public static void EnemyExplosion2_PauseSounds(ENEMY_EXPLOSION2* self)
    {
        PauseSoundBuffer(self->mSound);
    }

    public static void EnemyExplosion2_ResumeSounds(ENEMY_EXPLOSION2* self)
    {
        if (GetSoundBufferStatus((USOUNDBUFFER*)self->mSound) != 0)
        {
            PlaySoundBuffer(self->mSound, 0u, 0u);
        }
    }

    /// <summary>
    /// The 3D vector of a smoke entry sits 8 bytes in, and the first 8 bytes are not constructed.
    /// </summary>
    public static ENEMY_EXPLOSION3._SMOKE_PARAM* EnemyExplosion3SmokeParam_Construct(ENEMY_EXPLOSION3._SMOKE_PARAM* self)
    {
        ConstructVector3((D3DXVECTOR3*)((byte*)self + 8));
        return self;
    }

    /// <summary>
    /// The 3D vector of a particle entry sits 4 bytes in.
    /// </summary>
    public static ENEMY_EXPLOSION3._PARTICLE_PARAM* EnemyExplosion3ParticleParam_Construct(ENEMY_EXPLOSION3._PARTICLE_PARAM* self)
    {
        ConstructVector3((D3DXVECTOR3*)((byte*)self + 4));
        return self;
    }

    /// <summary>
    /// A 3D vector at offset 0 is followed directly by a 2D vector at offset 12, the size of three
    /// floats.
    /// </summary>
    public static ENEMY_EXPLOSION3._EX_PARAM* EnemyExplosion3ExParam_Construct(ENEMY_EXPLOSION3._EX_PARAM* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        ConstructVector2((D3DXVECTOR2*)((byte*)self + 12));
        return self;
    }

    /// <summary>
    /// One memset zeroes 13640 bytes starting at mPools.
    /// </summary>
    public static void EnemyExplosion3_Clear(ENEMY_EXPLOSION3* self)
    {
        memset(&self->mPools, 0, 13640u);
    }

    public static void EnemyExplosion3_PauseSounds(ENEMY_EXPLOSION3* self)
    {
        // Both effect sounds are paused together; EnemyExplosion3_ResumeSounds checks each one on
        // its own.
        PauseSoundBuffer(self->mSound1);
        PauseSoundBuffer(self->mSound2);
    }

    public static void EnemyExplosion3_ResumeSounds(ENEMY_EXPLOSION3* self)
    {
        // Each sound is tested separately, so one may restart while the other stays paused.
        if (GetSoundBufferStatus((USOUNDBUFFER*)self->mSound1) != 0)
        {
            PlaySoundBuffer(self->mSound1, 0u, 0u);
        }
        if (GetSoundBufferStatus((USOUNDBUFFER*)self->mSound2) != 0)
        {
            PlaySoundBuffer(self->mSound2, 0u, 0u);
        }
    }

    public static ENEMY_EXPLOSION4._SUBEX_PARAM* EnemyExplosion4SubExParam_Construct(ENEMY_EXPLOSION4._SUBEX_PARAM* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        return self;
    }

    public static ENEMY_EXPLOSION4._SMOKE_SUB* EnemyExplosion4SmokeSub_Construct(ENEMY_EXPLOSION4._SMOKE_SUB* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        return self;
    }

    /// <summary>
    /// Zeroes 4896 bytes from mPool, then offsets 4920..25480.
    /// </summary>
    public static void EnemyExplosion4_Clear(ENEMY_EXPLOSION4* self)
    {
        memset(self->mPool, 0, 4896u);
        memset((byte*)self + 4920, 0, 20560u);
    }

    public static void EnemyExplosion4_PauseSounds(ENEMY_EXPLOSION4* self)
    {
        PauseSoundBuffer(self->mSound1);
        PauseSoundBuffer(self->mSound2);
    }

    public static void EnemyExplosion4_ResumeSounds(ENEMY_EXPLOSION4* self)
    {
        if (GetSoundBufferStatus((USOUNDBUFFER*)self->mSound1) != 0)
        {
            PlaySoundBuffer(self->mSound1, 0u, 0u);
        }
        if (GetSoundBufferStatus((USOUNDBUFFER*)self->mSound2) != 0)
        {
            PlaySoundBuffer(self->mSound2, 0u, 0u);
        }
    }

    public static ENEMY_EXPLOSION5._EX_PARAM* EnemyExplosion5ExParam_Construct(ENEMY_EXPLOSION5._EX_PARAM* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        return self;
    }

    /// <summary>
    /// Zeroes the first 4000 bytes of the object, counted from its very start.
    /// </summary>
    public static void EnemyExplosion5_Clear(ENEMY_EXPLOSION5* self)
    {
        memset(self, 0, 4000u);
    }

    public static void EnemyExplosion5_PauseSounds(ENEMY_EXPLOSION5* self)
    {
        // Pauses both entries of mSounds.
        for (int i = 0; i < 2; i++)
        {
            PauseSoundBuffer(self->mSounds[i]);
        }
    }

    /// <summary>
    /// Only GetSoundBufferStatus == 1 counts as active here, whereas the other stop helpers accept
    /// any non-zero value.
    /// </summary>
    public static void EnemyExplosion5_ResumeSounds(ENEMY_EXPLOSION5* self)
    {
        for (int i = 0; i < 2; i++)
        {
            if (GetSoundBufferStatus((USOUNDBUFFER*)self->mSounds[i]) == 1)
            {
                PlaySoundBuffer(self->mSounds[i], 0u, 0u);
            }
        }
    }

    public static ENEMY_EXPLOSION7._EX_PARAM* EnemyExplosion7ExParam_Construct(ENEMY_EXPLOSION7._EX_PARAM* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        return self;
    }

    /// <summary>
    /// Zeroes the first 4000 bytes from the start of the object, as EnemyExplosion5_Clear does.
    /// </summary>
    public static void EnemyExplosion7_Clear(ENEMY_EXPLOSION7* self)
    {
        memset(self, 0, 4000u);
    }

    public static void EnemyExplosion7_PauseSounds(ENEMY_EXPLOSION7* self)
    {
        for (int i = 0; i < 2; i++)
        {
            PauseSoundBuffer(self->mSounds[i]);
        }
    }

    public static void EnemyExplosion7_ResumeSounds(ENEMY_EXPLOSION7* self)
    {
        for (int i = 0; i < 2; i++)
        {
            // Uses the same strict status == 1 test as EnemyExplosion5_ResumeSounds, not the
            // non-zero test used by the other resume helpers.
            if (GetSoundBufferStatus((USOUNDBUFFER*)self->mSounds[i]) == 1)
            {
                PlaySoundBuffer(self->mSounds[i], 0u, 0u);
            }
        }
    }

    public static void EnemyWave1_Update(ENEMY_WAVE1* self)
    {
        // Passes self as a COLUMN_OF_WATER, so ENEMY_WAVE1 must begin with that layout.
        ColumnOfWater_Raise((COLUMN_OF_WATER*)self);
    }

    public static void EnemyWave1_Draw(ENEMY_WAVE1* self, MYUD3D* ud3d)
    {
        // Drawing is done by ColumnOfWaterUpdate on the same cast pointer, together with the ud3d
        // device wrapper.
        ColumnOfWaterUpdate((COLUMN_OF_WATER*)self, ud3d);
    }

    public static void EnemyWave1_PauseSounds(ENEMY_WAVE1* self)
    {
        PauseSoundBuffer(self->mSound);
    }

    public static void EnemyWave1_ResumeSounds(ENEMY_WAVE1* self)
    {
        if (GetSoundBufferStatus((USOUNDBUFFER*)self->mSound) != 0)
        {
            PlaySoundBuffer(self->mSound, 0u, 0u);
        }
    }

    /// <summary>
    /// Constructs two 2D vectors, one at offset 0 and one at offset 16.
    /// </summary>
    public static _POW_RECT_TABLE* PowRectTable_Construct(_POW_RECT_TABLE* self)
    {
        ConstructVector2((D3DXVECTOR2*)self);
        ConstructVector2((D3DXVECTOR2*)((byte*)self + 16));
        return self;
    }

    /// <summary>
    /// Same one-shot scoring as Enemy9_CheckHit, but worth 100 points, and it also spawns a pickup
    /// of the slot's type at the dead enemy's position.
    /// </summary>
    public static void PowUnit_CheckHit(POWUNIT* self, GLOBALPARAM* GlobalParam, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        // One index walks both the six link slots and the six pickup slots in the same pass.
        for (byte b = 0; b < 6u; b++)
        {
            // mRectSlot holds table index plus one, so a value of 0 marks an empty slot.
            if (self->vertices[b].mRectSlot > 0 && enemy_rect_table[self->vertices[b].mRectSlot - 1].mState == -1)
            {
                // Each linked kill is worth 100.
                GlobalParam_AddScore(GlobalParam, 100u);
                // Spawn receives the enemy entry itself and copies its leading bytes as the pickup
                // position.
                PowUnit_Spawn(self, &enemy_rect_table[self->vertices[b].mRectSlot - 1], self->vertices[b].mType);
                enemy_rect_table[self->vertices[b].mRectSlot - 1].mState = 0;
                self->vertices[b].mRectSlot = 0;
            }
            // mType == -1 marks a pickup that ends this frame: it plays the sound from the start
            // and frees the slot.
            if (self->mPickup[b].mType == -1)
            {
                // Setting the position to 0 right after play restarts the shared sound from the
                // beginning for each finished pickup.
                PlaySoundBuffer(self->mSound, 0u, 0u);
                SetSoundBufferPosition(self->mSound, 0u);
                self->mPickup[b].mType = 0;
            }
        }
    }

    /// <summary>
    /// Puts the pickup into the first free slot, where mType == 0. If all six are taken, the pickup
    /// is dropped without notice.
    /// </summary>
    public static void PowUnit_Spawn(POWUNIT* self, _ENEMY_RECT_TABLE* enemy_rect_table, byte p_type)
    {
        for (byte b = 0; b < 6u; b++)
        {
            if (self->mPickup[b].mType == 0)
            {
                // Each new pickup starts at speed 0.05 with offset 0.
                self->mPickup[b].mSpeed = 0.05f;
                self->mPickup[b].mOffset = 0f;
                self->mPickup[b].mType = p_type;
                // The copy runs after the fields are set and places the first 8 bytes of the enemy
                // entry at the start of the pickup.
                memcpy(&self->mPickup[b], enemy_rect_table, 8u);
                break;
            }
        }
    }

    public static void PowUnit_PauseSounds(POWUNIT* self)
    {
        PauseSoundBuffer(self->mSound);
    }

    public static void PowUnit_ResumeSounds(POWUNIT* self)
    {
        if (GetSoundBufferStatus((USOUNDBUFFER*)self->mSound) != 0)
        {
            PlaySoundBuffer(self->mSound, 0u, 0u);
        }
    }

    /// <summary>
    /// Zeroes the ints at offsets 4 and 8.
    /// </summary>
    public static ALPHABLEND* AlphaBlend_Construct(ALPHABLEND* self)
    {
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    public static int AlphaBlend_IsValid(ALPHABLEND* self)
    {
        int result;
        // Validity depends only on the int at offset 8; the one at offset 4 is not checked.
        if (*(int*)((byte*)self + 8) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Float wrapper over the double exp, used by BlurFilter3_GetGaussianWeight.
    /// </summary>
    public static float expf(float _X)
    {
        return (float)exp(_X);
    }

    /// <summary>
    /// Returns the d member of didMode.
    /// </summary>
    public static int GetDidMode(UD3D* self)
    {
        return self->didMode.d;
    }

    /// <summary>
    /// Returns the stored width; GetScreenHeight returns the matching height.
    /// </summary>
    public static uint GetScreenWidth(UD3D* self)
    {
        return self->_Width;
    }

    public static uint GetScreenHeight(UD3D* self)
    {
        return self->_Height;
    }

    /// <summary>
    /// The 2D vector starts at 12, directly after the 3D vector.
    /// </summary>
    public static BLURFILTER1._MYVERTEX* BlurFilter1Vertex_Construct(BLURFILTER1._MYVERTEX* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        ConstructVector2((D3DXVECTOR2*)((byte*)self + 12));
        return self;
    }

    /// <summary>
    /// Each blur filter's IsValid tests a single int at its own offset (116, 112, 104, 112 and 116
    /// for filters 1 to 5) and returns 1 or 0.
    /// </summary>
    public static int BlurFilter1_IsValid(BLURFILTER1* self)
    {
        int result;
        if (*(int*)((byte*)self + 116) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Here the 2D vector starts at 16, leaving 4 bytes after the 3D vector.
    /// </summary>
    public static BLURFILTER2._MYVERTEX* BlurFilter2Vertex_Construct(BLURFILTER2._MYVERTEX* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        ConstructVector2((D3DXVECTOR2*)((byte*)self + 16));
        return self;
    }

    public static int BlurFilter2_IsValid(BLURFILTER2* self)
    {
        int result;
        if (*(int*)((byte*)self + 112) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    public static BLURFILTER3._MYVERTEX* BlurFilter3Vertex_Construct(BLURFILTER3._MYVERTEX* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        ConstructVector2((D3DXVECTOR2*)((byte*)self + 16));
        return self;
    }

    public static float BlurFilter3_GetGaussianWeight(BLURFILTER3* self, float x, float y, float rho)
    {
        // 6.2831855 is 2π, so this factor is 1/sqrt(2πρ²); rho must be non-zero, since 0 gives an
        // infinite factor.
        float num = 1f / sqrtf(6.2831855f * rho * rho);
        // The weight falls off with the squared distance x²+y²; at x=y=0 with rho=1 the result is
        // 1/sqrt(6.283), about 0.399.
        num *= expf((0f - (x * x + y * y)) / (2f * rho * rho));
        return num;
    }

    public static int BlurFilter3_IsValid(BLURFILTER3* self)
    {
        int result;
        if (*(int*)((byte*)self + 104) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// As in filter 1, the 2D vector follows the 3D vector at offset 12.
    /// </summary>
    public static BLURFILTER4._MYVERTEX* BlurFilter4Vertex_Construct(BLURFILTER4._MYVERTEX* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        ConstructVector2((D3DXVECTOR2*)((byte*)self + 12));
        return self;
    }

    public static int BlurFilter4_IsValid(BLURFILTER4* self)
    {
        int result;
        if (*(int*)((byte*)self + 112) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    public static BLURFILTER5._MYVERTEX* BlurFilter5Vertex_Construct(BLURFILTER5._MYVERTEX* self)
    {
        ConstructVector3((D3DXVECTOR3*)self);
        ConstructVector2((D3DXVECTOR2*)((byte*)self + 16));
        return self;
    }

    public static int BlurFilter5_IsValid(BLURFILTER5* self)
    {
        int result;
        if (*(int*)((byte*)self + 116) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    public static BUMPMAP2* BumpMap2_Construct(BUMPMAP2* self)
    {
        // The two 64-byte matrices fill offsets 36..100 and 100..164, so the enable flag at 164
        // comes directly after them.
        ConstructMatrix((D3DXMATRIX*)((byte*)self + 36));
        ConstructMatrix((D3DXMATRIX*)((byte*)self + 100));
        *(int*)self = 0;
        *(int*)((byte*)self + 32) = 0;
        *(int*)((byte*)self + 164) = 0;
        *(int*)((byte*)self + 168) = 0;
        return self;
    }

    public static void BumpMap2_SetNormalMap(BUMPMAP2* self, UD3D* ud3d, IDirect3DTexture9* pTexNormalMap)
    {
        // Binds the normal map to stage 1 only when both the int at 0 and the enable flag at 164
        // are non-zero.
        if (*(int*)self != 0 && *(int*)((byte*)self + 164) != 0)
        {
            SetTexture(ud3d, 1u, (IDirect3DBaseTexture9*)pTexNormalMap);
        }
    }

    public static int BumpMap2_IsEnabled(BUMPMAP2* self)
    {
        int result;
        if (*(int*)self != 0 && *(int*)((byte*)self + 164) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Writes only the flag, so BumpMap2_IsEnabled still returns 0 while the int at offset 0 is
    /// zero.
    /// </summary>
    public static void BumpMap2_SetEnable(BUMPMAP2* self, int pEnable)
    {
        *(int*)((byte*)self + 164) = pEnable;
    }

    public static void Caustic_SetNormalMap(CAUSTIC* self, UD3D* ud3d, IDirect3DTexture9* pTexNormalMap)
    {
        // Works like BumpMap2_SetNormalMap but binds to stage 2 and tests the flag at offset 172.
        if (*(int*)self != 0 && *(int*)((byte*)self + 172) != 0)
        {
            SetTexture(ud3d, 2u, (IDirect3DBaseTexture9*)pTexNormalMap);
        }
    }

    public static int Caustic_IsValid(CAUSTIC* self)
    {
        int result;
        if (*(int*)self != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Zeroes the ints at offsets 0, 24 and 4; CrtShader_IsValid tests only the one at 0.
    /// </summary>
    public static CRTSHADER* CrtShader_Construct(CRTSHADER* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 24) = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    public static int CrtShader_IsValid(CRTSHADER* self)
    {
        int result;
        if (*(int*)self != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Float wrapper over the double floor.
    /// </summary>
    public static float floorf(float _X)
    {
        return (float)floor(_X);
    }

    public static void* NewMatrixA16(uint size)
    {
        // Allocates 16 extra bytes so the pointer can be moved forward to a 16-byte boundary.
        byte* ptr = (byte*)@new(size + 16u);
        if (ptr != null)
        {
            // The shift is always between 1 and 16: an allocation ending in 0x4 moves by 12, and
            // one that is already aligned moves a full 16, so a byte before the result is always
            // free.
            byte b = (byte)(16 - ((nint)ptr & 0xF));
            ptr = (byte*)((nint)ptr + b);
            *(ptr - 1) = b;
        }

        // Returns null when the allocation fails.
        return ptr;
    }

    /// <summary>
    /// Only accepts pointers returned by NewMatrixA16, because it reads the shift byte just before
    /// the pointer to get back the address that was allocated.
    /// </summary>
    public static void DeleteMatrixA16(void* memory)
    {
        if (memory != null)
        {
            byte* ptr = (byte*)memory;
            // Subtracting the stored shift gives back the address that @new returned, which is the
            // one delete needs.
            ptr = (byte*)((nint)ptr - *(ptr - 1));
            delete(ptr);
        }
    }

    public static int LoadMeshFromX(UD3D* self, sbyte* pFilename, uint Options, ID3DXBuffer** ppAdjacency, ID3DXBuffer** ppMaterials, ID3DXBuffer** ppEffectInstances, uint* pNumMaterials, ID3DXMesh** ppMesh)
    {
        // Reads the device pointer stored at offset 64 of UD3D and hands it to D3DXLoadMeshFromXA
        // with the caller's output pointers.
        return D3DXLoadMeshFromXA(pFilename, Options, *(IDirect3DDevice9**)((nint)self + 64), ppAdjacency, ppMaterials, ppEffectInstances, pNumMaterials, ppMesh);
    }

    public static int LoadMeshHierarchyFromX(UD3D* self, sbyte* Filename, uint MeshOptions, ID3DXAllocateHierarchy* pAlloc, ID3DXLoadUserData* pUserDataLoader, _D3DXFRAME** ppFrameHierarchy, ID3DXAnimationController** ppAnimController)
    {
        // Uses the same device pointer at offset 64 for the hierarchy loader.
        return D3DXLoadMeshHierarchyFromXA(Filename, MeshOptions, *(IDirect3DDevice9**)((nint)self + 64), pAlloc, pUserDataLoader, ppFrameHierarchy, ppAnimController);
    }

    public static uint Mesh_GetMaterialCount(CD3DMesh* self)
    {
        return (uint)self->m_dwNumMaterials;
    }

    public static uint Mesh_GetFVF(CD3DMesh* self)
    {
        return (uint)self->m_dwFVF;
    }

    public static ID3DXAllocateHierarchy* ConstructAllocateHierarchy(ID3DXAllocateHierarchy* self)
    {
        return self;
    }

    /// <summary>
    /// Zeroes the first four ints, bytes 0..16.
    /// </summary>
    public static CD3DMesh* Mesh_Construct(CD3DMesh* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
        return self;
    }

    public static void Mesh_Destruct(CD3DMesh* self)
    {
        // All teardown is delegated to Mesh_Destroy.
        Mesh_Destroy(self);
    }

    public static int Mesh_SetMaterial(CD3DMesh* self, UD3D* ud3d, uint p_Index)
    {
        int result;
        // Requires a material array and an in-range index; with 3 materials, index 3 is rejected.
        if (self->m_pMaterials != 0 && (uint)self->m_dwNumMaterials > p_Index)
        {
            // Entries are 68 bytes apart, so index 2 starts 136 bytes into m_pMaterials.
            result = SetMaterial(ud3d, self->m_pMaterials + (int)(p_Index * 68u));
        }
        else
        {
            // The negative code reports that no material was set.
            result = -2147467259;
        }

        return result;
    }

    public static int Mesh_SetFVF(CD3DMesh* self, UD3D* ud3d)
    {
        return SetFVF(ud3d, (uint)self->m_dwFVF);
    }

    public static int AllocateName(sbyte* Name, sbyte** pNewName)
    {
        if (Name != null)
        {
            // Counts the terminator, so a 5-character name takes 6 bytes.
            uint num = strlen(Name) + 1u;
            *(int*)pNewName = (int)@new(num);
            if (*(int*)pNewName == 0)
            {
                // Returns a negative code when the allocation fails, with the output left at 0.
                return -2147024882;
            }

            // Copies the name together with its terminator into the new buffer, which the caller
            // then owns.
            memcpy((void*)*(int*)pNewName, Name, num);
        }
        else
        {
            *(int*)pNewName = 0;
        }

        return 0;
    }
}
