// The start passes of the enemy explosions and of the water wave, which EnemyBase1_Update and
// EnemyBase2_Update run before the enemies (whose CheckHit clears a dead entry's mState
// afterwards), and the emitters of explosions 1 and 6. A start pass looks for the rect-table
// entries that died this frame (mState == -1) and whose explosion type (mExType) is its own, as
// EnemyExplosion2_Start does for its ring: type 1 for explosion 1 (EnemyExplosion2_Start takes the
// hit-enabled ones of the same type), n for explosion n, and 8 for the water column.
internal unsafe partial class Module
{
    /// <summary>
    /// Starts a main explosion, a ring and ten sparks at each dead entry of type 1, restarting the
    /// sound each time. A pool with no free slot drops its part.
    /// </summary>
    public static void EnemyExplosion1_Start(ENEMY_EXPLOSION1* self, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (byte b = 0; b < 50u; b++)
        {
            if (enemy_rect_table[b].mState == -1 && enemy_rect_table[b].mExType == 1)
            {
                PlaySoundBuffer(self->mSound, 0u, 0u);
                SetSoundBufferPosition(self->mSound, 0u);
                for (byte b2 = 0; b2 < 10u; b2++)
                {
                    if (self->mMainParam[b2].mCounter == 0)
                    {
                        // EnemyExplosion1_Update shows mCounter / 2 as the frame, so 32 steps show
                        // frames 15 down to 0.
                        self->mMainParam[b2].mCounter = 32;
                        memcpy(&self->mMainParam[b2], &enemy_rect_table[b], 8u);
                        break;
                    }
                }

                for (byte b2 = 0; b2 < 10u; b2++)
                {
                    if (self->mFlushParam[b2].mAlpha == 0)
                    {
                        // EnemyExplosion1_Update takes 20 from mAlpha and 10 from mAlpha2 until
                        // they are 0, so each starts at a multiple of its step.
                        self->mFlushParam[b2].mAlpha = 240;
                        self->mFlushParam[b2].mAlpha2 = 250;
                        self->mFlushParam[b2].mScale = 0f;
                        self->mFlushParam[b2].mScaleSpeed = 0.1f;
                        memcpy(&self->mFlushParam[b2], &enemy_rect_table[b], 8u);
                        break;
                    }
                }

                byte sparks = 0;
                for (byte b2 = 0; b2 < 100u && sparks < 10; b2++)
                {
                    if (self->mSpark[b2].mAlpha == 0)
                    {
                        // Each spark flies off at a random whole-degree angle.
                        float angle = rand() % 360 * 3.1415927f / 180f;
                        self->mSpark[b2].mAlpha = 255;
                        ConstructVector2(&self->mSpark[b2].mVelocity, cosf(angle) * 0.05f, sinf(angle) * 0.05f);
                        memcpy(&self->mSpark[b2], &enemy_rect_table[b], 8u);
                        sparks++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Puts one sprite of frame pFrame at pPos into the first free of the 250 slots;
    /// EnemyExplosion1_Update fades it by 17 and grows mScale by mScaleSpeed. The frame is kept in
    /// the byte after mAlpha.
    /// </summary>
    public static void EnemyExplosion1_Emit(ENEMY_EXPLOSION1* self, D3DXVECTOR2* pPos, byte pFrame)
    {
        for (byte num = 0; num < 250u; num++)
        {
            if (self->mParam[num].mAlpha == 0)
            {
                self->mParam[num].mAlpha = 255;
                self->mParam[num].mScale = 1f;
                self->mParam[num].mScaleSpeed = 0.05f;
                *((byte*)&self->mParam[num] + 21) = pFrame;
                ConstructVector3((D3DXVECTOR3*)&self->mParam[num], pPos->x, pPos->y, 0f);
                break;
            }
        }
    }

    /// <summary>
    /// Starts a main explosion of the entry's kind at each dead entry of type 6.
    /// </summary>
    public static void EnemyExplosion6_Start(ENEMY_EXPLOSION6* self, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (byte b = 0; b < 50u; b++)
        {
            if (enemy_rect_table[b].mState == -1 && enemy_rect_table[b].mExType == 6)
            {
                PlaySoundBuffer(self->mSound, 0u, 0u);
                SetSoundBufferPosition(self->mSound, 0u);
                for (byte b2 = 0; b2 < 10u; b2++)
                {
                    if (self->mMainParam[b2].mCounter == 0)
                    {
                        self->mMainParam[b2].mKind = (EXTA_EXPLOSIONKIND)enemy_rect_table[b].mExType;
                        // Kind 6 runs at half rate in EnemyExplosion6_Update, so 32 steps show
                        // frames 15 down to 0.
                        self->mMainParam[b2].mCounter = 32;
                        memcpy(&self->mMainParam[b2], &enemy_rect_table[b], 8u);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// As EnemyExplosion1_Emit, for explosion 6: the frame and the kind are kept in the two bytes
    /// after mAlpha.
    /// </summary>
    public static void EnemyExplosion6_Emit(ENEMY_EXPLOSION6* self, D3DXVECTOR2* pPos, byte pFrame, EXTA_EXPLOSIONKIND pKind)
    {
        for (byte num = 0; num < 250u; num++)
        {
            if (self->mParam[num].mAlpha == 0)
            {
                self->mParam[num].mAlpha = 255;
                self->mParam[num].mScale = 1f;
                self->mParam[num].mScaleSpeed = 0.05f;
                *((byte*)&self->mParam[num] + 21) = pFrame;
                *((byte*)&self->mParam[num] + 22) = (byte)pKind;
                ConstructVector3((D3DXVECTOR3*)&self->mParam[num], pPos->x, pPos->y, 0f);
                break;
            }
        }
    }

    // Explosions 3, 4, 5 and 7 show only the constructors of their records and the sizes of their
    // pools, not where a record is nor what marks it free, so their start passes play the sounds.
    private static void PlayExplosionSounds(_ENEMY_RECT_TABLE* enemy_rect_table, int type, int sound1, int sound2)
    {
        for (byte b = 0; b < 50u; b++)
        {
            if (enemy_rect_table[b].mState == -1 && enemy_rect_table[b].mExType == type)
            {
                PlaySoundBuffer(sound1, 0u, 0u);
                SetSoundBufferPosition(sound1, 0u);
                PlaySoundBuffer(sound2, 0u, 0u);
                SetSoundBufferPosition(sound2, 0u);
            }
        }
    }

    public static void EnemyExplosion3_Start(ENEMY_EXPLOSION3* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        PlayExplosionSounds(enemy_rect_table, 3, self->mSound1, self->mSound2);
    }

    public static void EnemyExplosion4_Start(ENEMY_EXPLOSION4* self, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        PlayExplosionSounds(enemy_rect_table, 4, self->mSound1, self->mSound2);
    }

    public static void EnemyExplosion5_Start(ENEMY_EXPLOSION5* self, UDSHOW* udshow, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        PlayExplosionSounds(enemy_rect_table, 5, self->mSounds[0], self->mSounds[1]);
    }

    public static void EnemyExplosion7_Start(ENEMY_EXPLOSION7* self, UDSHOW* udshow, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        PlayExplosionSounds(enemy_rect_table, 7, self->mSounds[0], self->mSounds[1]);
    }

    /// <summary>
    /// Starts a water column at each dead entry of type 8 in the first free column (live byte 16 of
    /// its 36 bytes, as ColumnOfWater_Raise steps it), which then rises from the entry's position.
    /// </summary>
    public static void EnemyWave1_Start(ENEMY_WAVE1* self, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        COLUMN_OF_WATER* water = (COLUMN_OF_WATER*)self;
        for (byte b = 0; b < 50u; b++)
        {
            if (enemy_rect_table[b].mState == -1 && enemy_rect_table[b].mExType == 8)
            {
                PlaySoundBuffer(self->mSound, 0u, 0u);
                SetSoundBufferPosition(self->mSound, 0u);
                for (byte i = 0; i < water->Count; i++)
                {
                    byte* column = (byte*)water->Column_of_water_vertex + i * 36;
                    if (column[16] == 0)
                    {
                        column[16] = 1;
                        *(float*)(column + 12) = 0f;
                        memcpy(column, &enemy_rect_table[b], 12u);
                        break;
                    }
                }
            }
        }
    }
}
