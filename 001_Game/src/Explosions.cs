// The start passes of the enemy explosions and of the water wave, which fxl and gtb run before the
// enemies (whose CheckHit clears a dead entry's eqp afterwards), and the emitters of explosions 1
// and 6. A start pass looks for the rect-table entries that died this frame (eqp == -1) and whose
// explosion type (erc) is its own, as fah does for its ring: type 1 for explosion 1 (fah takes the
// hit-enabled ones of the same type), n for explosion n, and 8 for the water column.
internal unsafe partial class Module
{
    /// <summary>
    /// Starts a main explosion, a ring and ten sparks at each dead entry of type 1, restarting the
    /// sound each time. A pool with no free slot drops its part.
    /// </summary>
    public static void ezn(ENEMY_EXPLOSION1* self, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (byte b = 0; b < 50u; b++)
        {
            if (enemy_rect_table[b].eqp == -1 && enemy_rect_table[b].erc == 1)
            {
                fsb(self->fba, 0u, 0u);
                fsf(self->fba, 0u);
                for (byte b2 = 0; b2 < 10u; b2++)
                {
                    if (self->ezn[b2].eze == 0)
                    {
                        // ezo shows eze / 2 as the frame, so 32 steps show frames 15 down to 0.
                        self->ezn[b2].eze = 32;
                        memcpy(&self->ezn[b2], &enemy_rect_table[b], 8u);
                        break;
                    }
                }

                for (byte b2 = 0; b2 < 10u; b2++)
                {
                    if (self->eyx[b2].ezq == 0)
                    {
                        // ezo takes 20 from ezq and 10 from ezt until they are 0, so each starts
                        // at a multiple of its step.
                        self->eyx[b2].ezq = 240;
                        self->eyx[b2].ezt = 250;
                        self->eyx[b2].ezp = 0f;
                        self->eyx[b2].ezr = 0.1f;
                        memcpy(&self->eyx[b2], &enemy_rect_table[b], 8u);
                        break;
                    }
                }

                byte sparks = 0;
                for (byte b2 = 0; b2 < 100u && sparks < 10; b2++)
                {
                    if (self->fae[b2].fak == 0)
                    {
                        // Each spark flies off at a random whole-degree angle.
                        float angle = rand() % 360 * 3.1415927f / 180f;
                        self->fae[b2].fak = 255;
                        egf(&self->fae[b2].fal, cosf(angle) * 0.05f, sinf(angle) * 0.05f);
                        memcpy(&self->fae[b2], &enemy_rect_table[b], 8u);
                        sparks++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Puts one sprite of frame pFrame at pPos into the first free of the 250 slots; ezo fades it
    /// by 17 and grows ezm by ezo. The frame is kept in the byte after ezl.
    /// </summary>
    public static void ezl(ENEMY_EXPLOSION1* self, D3DXVECTOR2* pPos, byte pFrame)
    {
        for (byte num = 0; num < 250u; num++)
        {
            if (self->ezh[num].ezl == 0)
            {
                self->ezh[num].ezl = 255;
                self->ezh[num].ezm = 1f;
                self->ezh[num].ezo = 0.05f;
                *((byte*)&self->ezh[num] + 21) = pFrame;
                egg((D3DXVECTOR3*)&self->ezh[num], pPos->x, pPos->y, 0f);
                break;
            }
        }
    }

    /// <summary>
    /// Starts a main explosion of the entry's kind at each dead entry of type 6.
    /// </summary>
    public static void ezy(ENEMY_EXPLOSION6* self, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (byte b = 0; b < 50u; b++)
        {
            if (enemy_rect_table[b].eqp == -1 && enemy_rect_table[b].erc == 6)
            {
                fsb(self->fbg, 0u, 0u);
                fsf(self->fbg, 0u);
                for (byte b2 = 0; b2 < 10u; b2++)
                {
                    if (self->ezv[b2].fbb == 0)
                    {
                        self->ezv[b2].fbc = (EXTA_EXPLOSIONKIND)enemy_rect_table[b].erc;
                        // Kind 6 runs at half rate in ezz, so 32 steps show frames 15 down to 0.
                        self->ezv[b2].fbb = 32;
                        memcpy(&self->ezv[b2], &enemy_rect_table[b], 8u);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// As ezl, for explosion 6: the frame and the kind are kept in the two bytes after fah.
    /// </summary>
    public static void ezx(ENEMY_EXPLOSION6* self, D3DXVECTOR2* pPos, byte pFrame, EXTA_EXPLOSIONKIND pKind)
    {
        for (byte num = 0; num < 250u; num++)
        {
            if (self->fab[num].fah == 0)
            {
                self->fab[num].fah = 255;
                self->fab[num].fai = 1f;
                self->fab[num].faj = 0.05f;
                *((byte*)&self->fab[num] + 21) = pFrame;
                *((byte*)&self->fab[num] + 22) = (byte)pKind;
                egg((D3DXVECTOR3*)&self->fab[num], pPos->x, pPos->y, 0f);
                break;
            }
        }
    }

    // Explosions 3, 4, 5 and 7 show only the constructors of their records and the sizes of their
    // pools, not where a record is nor what marks it free, so their start passes play the sounds.
    private static void ExplosionSounds(_ENEMY_RECT_TABLE* enemy_rect_table, int type, int sound1, int sound2)
    {
        for (byte b = 0; b < 50u; b++)
        {
            if (enemy_rect_table[b].eqp == -1 && enemy_rect_table[b].erc == type)
            {
                fsb(sound1, 0u, 0u);
                fsf(sound1, 0u);
                fsb(sound2, 0u, 0u);
                fsf(sound2, 0u);
            }
        }
    }

    public static void fau(ENEMY_EXPLOSION3* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        ExplosionSounds(enemy_rect_table, 3, self->fcw, self->fcx);
    }

    public static void fbg(ENEMY_EXPLOSION4* self, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        ExplosionSounds(enemy_rect_table, 4, self->fed, self->fee);
    }

    public static void fbq(ENEMY_EXPLOSION5* self, UDSHOW* udshow, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        ExplosionSounds(enemy_rect_table, 5, self->fek[0], self->fek[1]);
    }

    public static void fbz(ENEMY_EXPLOSION7* self, UDSHOW* udshow, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        ExplosionSounds(enemy_rect_table, 7, self->fel[0], self->fel[1]);
    }

    /// <summary>
    /// Starts a water column at each dead entry of type 8 in the first free column (live byte 16 of
    /// its 36 bytes, as gmv steps it), which then rises from the entry's position.
    /// </summary>
    public static void fch(ENEMY_WAVE1* self, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        COLUMN_OF_WATER* water = (COLUMN_OF_WATER*)self;
        for (byte b = 0; b < 50u; b++)
        {
            if (enemy_rect_table[b].eqp == -1 && enemy_rect_table[b].erc == 8)
            {
                fsb(self->fen, 0u, 0u);
                fsf(self->fen, 0u);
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
