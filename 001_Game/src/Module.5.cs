
internal unsafe partial class Module
{
    private const EXTA_EXPLOSIONKIND HalfRateExplosionKind = (EXTA_EXPLOSIONKIND)6;

    /// <summary>
    /// Awards score for each linked enemy whose table entry has eqp == -1, then clears both links
    /// so the same death is never scored twice.
    /// </summary>
    public static void eyy(ENEMY9* self, GLOBALPARAM* GlobalParam, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (byte num = 0; num < 4u; num++)
        {
            // Slots hold table index plus one, so 0 means empty and the table entry is eqn - 1.
            if (self->eqn[num] != 0 && enemy_rect_table[self->eqn[num] - 1].eqp == -1)
            {
                gnn(GlobalParam, 200u);
                // Resets eqp so another holder of the same index does not score it again.
                enemy_rect_table[self->eqn[num] - 1].eqp = 0;
                self->eqn[num] = 0;
                // eqt counts the live links and drops by one for each link cleared here.
                self->eqt--;
            }
        }
    }

    public static int eyz(UDSHOW* self)
    {
        return self->__unnamed000;
    }

    public static float sqrtf(float _X)
    {
        return (float)sqrt(_X);
    }

    public static D3DXVECTOR4* eqg(D3DXVECTOR4* self)
    {
        return self;
    }

    public static D3DXVECTOR2* eza(D3DXVECTOR2* self, D3DXVECTOR2* other)
    {
        self->x += other->x;
        self->y += other->y;
        return self;
    }

    public static D3DXVECTOR2* ezb(D3DXVECTOR2* self, float scale)
    {
        self->x *= scale;
        self->y *= scale;
        return self;
    }

    public static D3DXVECTOR2* ezc(D3DXVECTOR2* self, D3DXVECTOR2* output, float scale)
    {
        egf(output, self->x * scale, self->y * scale);
        return output;
    }

    public static ENEMY_EXPLOSION1._PARAM* eze(ENEMY_EXPLOSION1._PARAM* self)
    {
        egg((D3DXVECTOR3*)self);
        return self;
    }

    public static ENEMY_EXPLOSION1._FLUSH_PARAM* ezf(ENEMY_EXPLOSION1._FLUSH_PARAM* self)
    {
        egf((D3DXVECTOR2*)self);
        return self;
    }

    public static ENEMY_EXPLOSION1._SPARK* ezg(ENEMY_EXPLOSION1._SPARK* self)
    {
        egf((D3DXVECTOR2*)self);
        egf((D3DXVECTOR2*)((byte*)self + 8));
        return self;
    }

    public static ENEMY_EXPLOSION1._MAIN_PARAM* ezh(ENEMY_EXPLOSION1._MAIN_PARAM* self)
    {
        egf((D3DXVECTOR2*)self);
        return self;
    }

    /// <summary>
    /// Zeroes the effect pools at fixed byte offsets. The offsets and sizes have to match the
    /// struct layout exactly.
    /// </summary>
    public static void ezk(ENEMY_EXPLOSION1* self)
    {
        memset((byte*)self + 8648, 0, 120u);
        memset((byte*)self + 8, 0, 6000u);
        memset((byte*)self + 6008, 0, 240u);
        memset((byte*)self + 6248, 0, 2400u);
    }

    /// <summary>
    /// Advances each effect pool by one frame. The alpha steps 17, 20, 10 and 15 all divide 255
    /// evenly, so a countdown that starts at 255 lands exactly on 0 and does not wrap around.
    /// </summary>
    public static void ezo(ENEMY_EXPLOSION1* self)
    {
        for (byte num = 0; num < 10u; num++)
        {
            if (self->ezn[num].eze != 0)
            {
                self->ezn[num].eze = (byte)(self->ezn[num].eze - 1);
                // The main frame index runs at half speed: eze / 2 gives the frame to draw.
                ezl(self, (D3DXVECTOR2*)&self->ezn[num], (byte)(self->ezn[num].eze / 2u));
            }
        }

        for (byte num = 0; num < 250u; num++)
        {
            if (self->ezh[num].ezl != 0)
            {
                self->ezh[num].ezl = (byte)(self->ezh[num].ezl - 17);
                self->ezh[num].ezm += self->ezh[num].ezo;
            }
        }

        for (byte num = 0; num < 10u; num++)
        {
            if (self->eyx[num].ezq != 0)
            {
                // Velocity decays by 5% per frame before it is added, so the motion slows down
                // smoothly.
                self->eyx[num].ezr *= 0.95f;
                self->eyx[num].ezp += self->eyx[num].ezr;
                if (self->eyx[num].ezq != 0)
                {
                    self->eyx[num].ezq = (byte)(self->eyx[num].ezq - 20);
                }
            }

            if (self->eyx[num].ezt != 0)
            {
                self->eyx[num].ezt = (byte)(self->eyx[num].ezt - 10);
            }
        }

        for (byte num = 0; num < 100u; num++)
        {
            if (self->fae[num].fak != 0)
            {
                self->fae[num].fak = (byte)(self->fae[num].fak - 15);
                // Drag is applied before the position update, so this frame's step already uses
                // the damped velocity.
                ezb(&self->fae[num].fal, 0.99f);
                eza((D3DXVECTOR2*)&self->fae[num], &self->fae[num].fal);
            }
        }
    }

    public static void ezp(ENEMY_EXPLOSION1* self)
    {
        fsj(self->fba);
    }

    /// <summary>
    /// Stops the effect sound only when egn reports it as active.
    /// </summary>
    public static void ezq(ENEMY_EXPLOSION1* self)
    {
        if (egn((USOUNDBUFFER*)self->fba) != 0)
        {
            fsb(self->fba, 0u, 0u);
        }
    }

    public static ENEMY_EXPLOSION6._PARAM* ezs(ENEMY_EXPLOSION6._PARAM* self)
    {
        egg((D3DXVECTOR3*)self);
        return self;
    }

    public static ENEMY_EXPLOSION6._MAIN_PARAM* ezt(ENEMY_EXPLOSION6._MAIN_PARAM* self)
    {
        egf((D3DXVECTOR2*)self);
        return self;
    }

    public static void ezw(ENEMY_EXPLOSION6* self)
    {
        memset((byte*)self + 6004, 0, 160u);
        memset((byte*)self + 4, 0, 6000u);
    }

    /// <summary>
    /// Kind 6 uses half-rate animation (counter / 2), while every other kind shows the counter
    /// directly as the frame index.
    /// </summary>
    public static void ezz(ENEMY_EXPLOSION6* self)
    {
        for (byte num = 0; num < 10u; num++)
        {
            if (self->ezv[num].fbb != 0)
            {
                self->ezv[num].fbb = (byte)(self->ezv[num].fbb - 1);
                if (self->ezv[num].fbc == HalfRateExplosionKind)
                {
                    ezx(self, (D3DXVECTOR2*)&self->ezv[num], (byte)(self->ezv[num].fbb / 2.0), self->ezv[num].fbc);
                }
                else
                {
                    ezx(self, (D3DXVECTOR2*)&self->ezv[num], (byte)(self->ezv[num].fbb / 1.0), self->ezv[num].fbc);
                }
            }
        }

        for (byte num = 0; num < 250u; num++)
        {
            if (self->fab[num].fah != 0)
            {
                self->fab[num].fah = (byte)(self->fab[num].fah - 17);
                self->fab[num].fai += self->fab[num].faj;
            }
        }
    }

    public static void faa(ENEMY_EXPLOSION6* self)
    {
        fsj(self->fbg);
    }

    public static void fab(ENEMY_EXPLOSION6* self)
    {
        if (egn((USOUNDBUFFER*)self->fbg) != 0)
        {
            fsb(self->fbg, 0u, 0u);
        }
    }

    public static ENEMY_EXPLOSION2._PARAM* fad(ENEMY_EXPLOSION2._PARAM* self)
    {
        egg((D3DXVECTOR3*)self);
        return self;
    }

    public static void fag(ENEMY_EXPLOSION2* self)
    {
        memset(self->fal, 0, 1400u);
    }

    /// <summary>
    /// Starts one ring effect for each dead enemy with eqs set and erc == 1, restarting the shared
    /// sound each time. If all 50 slots are busy, that enemy gets no ring.
    /// </summary>
    public static void fah(ENEMY_EXPLOSION2* self, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (byte b = 0; b < 50u; b++)
        {
            if (enemy_rect_table[b].eqp == -1 && enemy_rect_table[b].eqs != 0 && enemy_rect_table[b].erc == 1)
            {
                fsb(self->fbh, 0u, 0u);
                fsf(self->fbh, 0u);
                for (byte b2 = 0; b2 < 50u; b2++)
                {
                    if (self->fal[b2].fco == 0)
                    {
                        self->fal[b2].fco = 1;
                        self->fal[b2].fcp = 255;
                        self->fal[b2].fan = 1f;
                        self->fal[b2].fao = 0f;
                        self->fal[b2].fcq = 0;
                        self->fal[b2].far = 0f;
                        // Copies 12 bytes, a full 3D position, from the enemy entry into the start
                        // of the slot.
                        memcpy(&self->fal[b2], Vector3ToFloatPointer((D3DXVECTOR3*)&enemy_rect_table[b]), 12u);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Two-phase ring state: phase 1 fades fcp by 17 per frame, and once fcp drops under 150 (255 →
    /// 136 after 7 frames) it switches to phase 2 with fcq = 255. Phase 2 fades fcq by 17 until it
    /// reaches 0 (15 frames), which frees the slot.
    /// </summary>
    public static void fai(ENEMY_EXPLOSION2* self)
    {
        for (byte b = 0; b < 50u; b++)
        {
            switch (self->fal[b].fco)
            {
            case 1:
                self->fal[b].fcp = (byte)(self->fal[b].fcp - 17);
                self->fal[b].fao += 0.05f;
                if (self->fal[b].fcp < 150)
                {
                    self->fal[b].fcq = 255;
                    self->fal[b].fco = 2;
                }
                self->fal[b].fan *= 0.9f;
                break;
            case 2:
                // The guard stops fcp from wrapping below 0 during phase 2, since fcp enters that
                // phase at 136, which is 8 steps of 17.
                if (self->fal[b].fcp != 0)
                {
                    self->fal[b].fcp = (byte)(self->fal[b].fcp - 17);
                }
                self->fal[b].fcq = (byte)(self->fal[b].fcq - 17);
                if (self->fal[b].fcq == 0)
                {
                    self->fal[b].fco = 0;
                    break;
                }
                self->fal[b].fao += 0.05f;
                self->fal[b].far += 0.08f;
                self->fal[b].fan *= 0.9f;
                break;
            }
        }
    }

    public static void faj(ENEMY_EXPLOSION2* self)
    {
        fsj(self->fbh);
    }

    public static void fak(ENEMY_EXPLOSION2* self)
    {
        if (egn((USOUNDBUFFER*)self->fbh) != 0)
        {
            fsb(self->fbh, 0u, 0u);
        }
    }

    public static ENEMY_EXPLOSION3._SMOKE_PARAM* fan(ENEMY_EXPLOSION3._SMOKE_PARAM* self)
    {
        egg((D3DXVECTOR3*)((byte*)self + 8));
        return self;
    }

    public static ENEMY_EXPLOSION3._PARTICLE_PARAM* fao(ENEMY_EXPLOSION3._PARTICLE_PARAM* self)
    {
        egg((D3DXVECTOR3*)((byte*)self + 4));
        return self;
    }

    public static ENEMY_EXPLOSION3._EX_PARAM* fap(ENEMY_EXPLOSION3._EX_PARAM* self)
    {
        egg((D3DXVECTOR3*)self);
        egf((D3DXVECTOR2*)((byte*)self + 12));
        return self;
    }

    public static void fas(ENEMY_EXPLOSION3* self)
    {
        memset(&self->fav, 0, 13640u);
    }

    public static void faw(ENEMY_EXPLOSION3* self)
    {
        fsj(self->fcw);
        fsj(self->fcx);
    }

    public static void fax(ENEMY_EXPLOSION3* self)
    {
        if (egn((USOUNDBUFFER*)self->fcw) != 0)
        {
            fsb(self->fcw, 0u, 0u);
        }
        if (egn((USOUNDBUFFER*)self->fcx) != 0)
        {
            fsb(self->fcx, 0u, 0u);
        }
    }

    public static ENEMY_EXPLOSION4._SUBEX_PARAM* fbb(ENEMY_EXPLOSION4._SUBEX_PARAM* self)
    {
        egg((D3DXVECTOR3*)self);
        return self;
    }

    public static ENEMY_EXPLOSION4._SMOKE_SUB* fbc(ENEMY_EXPLOSION4._SMOKE_SUB* self)
    {
        egg((D3DXVECTOR3*)self);
        return self;
    }

    public static void fbf(ENEMY_EXPLOSION4* self)
    {
        memset(self->fbd, 0, 4896u);
        memset((byte*)self + 4920, 0, 20560u);
    }

    public static void fbj(ENEMY_EXPLOSION4* self)
    {
        fsj(self->fed);
        fsj(self->fee);
    }

    public static void fbk(ENEMY_EXPLOSION4* self)
    {
        if (egn((USOUNDBUFFER*)self->fed) != 0)
        {
            fsb(self->fed, 0u, 0u);
        }
        if (egn((USOUNDBUFFER*)self->fee) != 0)
        {
            fsb(self->fee, 0u, 0u);
        }
    }

    public static ENEMY_EXPLOSION5._EX_PARAM* fbm(ENEMY_EXPLOSION5._EX_PARAM* self)
    {
        egg((D3DXVECTOR3*)self);
        return self;
    }

    public static void fbp(ENEMY_EXPLOSION5* self)
    {
        memset(self, 0, 4000u);
    }

    public static void fbs(ENEMY_EXPLOSION5* self)
    {
        for (int i = 0; i < 2; i++)
        {
            fsj(self->fek[i]);
        }
    }

    /// <summary>
    /// Only egn == 1 counts as active here, whereas the other stop helpers accept any non-zero
    /// value.
    /// </summary>
    public static void fbt(ENEMY_EXPLOSION5* self)
    {
        for (int i = 0; i < 2; i++)
        {
            if (egn((USOUNDBUFFER*)self->fek[i]) == 1)
            {
                fsb(self->fek[i], 0u, 0u);
            }
        }
    }

    public static ENEMY_EXPLOSION7._EX_PARAM* fbv(ENEMY_EXPLOSION7._EX_PARAM* self)
    {
        egg((D3DXVECTOR3*)self);
        return self;
    }

    public static void fby(ENEMY_EXPLOSION7* self)
    {
        memset(self, 0, 4000u);
    }

    public static void fcb(ENEMY_EXPLOSION7* self)
    {
        for (int i = 0; i < 2; i++)
        {
            fsj(self->fel[i]);
        }
    }

    public static void fcc(ENEMY_EXPLOSION7* self)
    {
        for (int i = 0; i < 2; i++)
        {
            if (egn((USOUNDBUFFER*)self->fel[i]) == 1)
            {
                fsb(self->fel[i], 0u, 0u);
            }
        }
    }

    public static void fci(ENEMY_WAVE1* self)
    {
        gmv((COLUMN_OF_WATER*)self);
    }

    public static void fcj(ENEMY_WAVE1* self, MYUD3D* ud3d)
    {
        gvv((COLUMN_OF_WATER*)self, ud3d);
    }

    public static void fck(ENEMY_WAVE1* self)
    {
        fsj(self->fen);
    }

    public static void fcl(ENEMY_WAVE1* self)
    {
        if (egn((USOUNDBUFFER*)self->fen) != 0)
        {
            fsb(self->fen, 0u, 0u);
        }
    }

    public static _POW_RECT_TABLE* fcn(_POW_RECT_TABLE* self)
    {
        egf((D3DXVECTOR2*)self);
        egf((D3DXVECTOR2*)((byte*)self + 16));
        return self;
    }

    /// <summary>
    /// Same one-shot scoring as eyy, but worth 100 points, and it also spawns a pickup of the
    /// slot's type at the dead enemy's position.
    /// </summary>
    public static void fcs(POWUNIT* self, GLOBALPARAM* GlobalParam, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (byte b = 0; b < 6u; b++)
        {
            // faq holds table index plus one, so a value of 0 marks an empty slot.
            if (self->vertices[b].faq > 0 && enemy_rect_table[self->vertices[b].faq - 1].eqp == -1)
            {
                gnn(GlobalParam, 100u);
                fct(self, &enemy_rect_table[self->vertices[b].faq - 1], self->vertices[b].far);
                enemy_rect_table[self->vertices[b].faq - 1].eqp = 0;
                self->vertices[b].faq = 0;
            }
            // fdt == -1 marks a pickup that ends this frame: it plays the sound from the start and
            // frees the slot.
            if (self->fdf[b].fdt == -1)
            {
                fsb(self->ezb, 0u, 0u);
                fsf(self->ezb, 0u);
                self->fdf[b].fdt = 0;
            }
        }
    }

    /// <summary>
    /// Puts the pickup into the first free slot, where fdt == 0. If all six are taken, the pickup
    /// is dropped without notice.
    /// </summary>
    public static void fct(POWUNIT* self, _ENEMY_RECT_TABLE* enemy_rect_table, byte p_type)
    {
        for (byte b = 0; b < 6u; b++)
        {
            if (self->fdf[b].fdt == 0)
            {
                self->fdf[b].fdu = 0.05f;
                self->fdf[b].fdv = 0f;
                self->fdf[b].fdt = p_type;
                // Copies only the first 8 bytes of the table entry, meaning its x and y, into the
                // start of the pickup slot.
                memcpy(&self->fdf[b], enemy_rect_table, 8u);
                break;
            }
        }
    }

    public static void fcu(POWUNIT* self)
    {
        fsj(self->ezb);
    }

    public static void fcv(POWUNIT* self)
    {
        if (egn((USOUNDBUFFER*)self->ezb) != 0)
        {
            fsb(self->ezb, 0u, 0u);
        }
    }

    public static ALPHABLEND* fcx(ALPHABLEND* self)
    {
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    public static int fdb(ALPHABLEND* self)
    {
        int result;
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

    public static float expf(float _X)
    {
        return (float)exp(_X);
    }

    public static int fdc(UD3D* self)
    {
        return self->didMode.d;
    }

    public static uint fdk(UD3D* self)
    {
        return self->_Width;
    }

    public static uint fdl(UD3D* self)
    {
        return self->_Height;
    }

    public static BLURFILTER1._MYVERTEX* fdn(BLURFILTER1._MYVERTEX* self)
    {
        egg((D3DXVECTOR3*)self);
        egf((D3DXVECTOR2*)((byte*)self + 12));
        return self;
    }

    public static int fdt(BLURFILTER1* self)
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

    public static BLURFILTER2._MYVERTEX* fdv(BLURFILTER2._MYVERTEX* self)
    {
        egg((D3DXVECTOR3*)self);
        egf((D3DXVECTOR2*)((byte*)self + 16));
        return self;
    }

    public static int fea(BLURFILTER2* self)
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

    public static BLURFILTER3._MYVERTEX* fec(BLURFILTER3._MYVERTEX* self)
    {
        egg((D3DXVECTOR3*)self);
        egf((D3DXVECTOR2*)((byte*)self + 16));
        return self;
    }

    /// <summary>
    /// 2D Gaussian weight: 1/sqrt(2π·rho²) · exp(-(x²+y²)/(2·rho²)). Example: at x = y = 0 with rho
    /// = 1, the weight is about 0.399. rho must be non-zero.
    /// </summary>
    public static float fef(BLURFILTER3* self, float x, float y, float rho)
    {
        float num = 1f / sqrtf(6.2831855f * rho * rho);
        num *= expf((0f - (x * x + y * y)) / (2f * rho * rho));
        return num;
    }

    public static int feh(BLURFILTER3* self)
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

    public static BLURFILTER4._MYVERTEX* fej(BLURFILTER4._MYVERTEX* self)
    {
        egg((D3DXVECTOR3*)self);
        egf((D3DXVECTOR2*)((byte*)self + 12));
        return self;
    }

    public static int fen(BLURFILTER4* self)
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

    public static BLURFILTER5._MYVERTEX* fep(BLURFILTER5._MYVERTEX* self)
    {
        egg((D3DXVECTOR3*)self);
        egf((D3DXVECTOR2*)((byte*)self + 16));
        return self;
    }

    public static int fet(BLURFILTER5* self)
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

    public static BUMPMAP2* fex(BUMPMAP2* self)
    {
        egh((D3DXMATRIX*)((byte*)self + 36));
        egh((D3DXMATRIX*)((byte*)self + 100));
        *(int*)self = 0;
        *(int*)((byte*)self + 32) = 0;
        *(int*)((byte*)self + 164) = 0;
        *(int*)((byte*)self + 168) = 0;
        return self;
    }

    /// <summary>
    /// Binds the normal map to stage 1 only when both the flag at offset 0 and the enable flag at
    /// offset 164 are set.
    /// </summary>
    public static void ffc(BUMPMAP2* self, UD3D* ud3d, IDirect3DTexture9* pTexNormalMap)
    {
        if (*(int*)self != 0 && *(int*)((byte*)self + 164) != 0)
        {
            ehi(ud3d, 1u, (IDirect3DBaseTexture9*)pTexNormalMap);
        }
    }

    public static int ffj(BUMPMAP2* self)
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

    public static void ffk(BUMPMAP2* self, int pEnable)
    {
        *(int*)((byte*)self + 164) = pEnable;
    }

    /// <summary>
    /// Same as the bump map case, but binds to stage 2 and is gated by the flag at offset 172.
    /// </summary>
    public static void ffu(CAUSTIC* self, UD3D* ud3d, IDirect3DTexture9* pTexNormalMap)
    {
        if (*(int*)self != 0 && *(int*)((byte*)self + 172) != 0)
        {
            ehi(ud3d, 2u, (IDirect3DBaseTexture9*)pTexNormalMap);
        }
    }

    public static int fga(CAUSTIC* self)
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

    public static CRTSHADER* fgb(CRTSHADER* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 24) = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    public static int fgf(CRTSHADER* self)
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

    public static float floorf(float _X)
    {
        return (float)floor(_X);
    }

    /// <summary>
    /// Allocates size plus 16 bytes and shifts the pointer up to the next 16-byte boundary, storing
    /// the shift (1 to 16) in the byte just before the returned pointer. Example: a block at an
    /// address ending in 0x8 shifts by 8; one already aligned shifts by a full 16, so the stored
    /// byte never overwrites usable memory.
    /// </summary>
    public static void* fgg(uint size)
    {
        byte* ptr = (byte*)@new(size + 16u);
        if (ptr != null)
        {
            // The shift is never 0, so there is always at least one byte in front of the returned
            // pointer to hold it.
            byte b = (byte)(16 - ((nint)ptr & 0xF));
            ptr = (byte*)((nint)ptr + b);
            *(ptr - 1) = b;
        }

        return ptr;
    }

    /// <summary>
    /// Only accepts pointers returned by fgg, because it reads the shift byte just before the
    /// pointer to get back the address that was allocated.
    /// </summary>
    public static void fgh(void* memory)
    {
        if (memory != null)
        {
            byte* ptr = (byte*)memory;
            // Steps back by the stored shift to reach the address @new returned, which is the one
            // delete must receive.
            ptr = (byte*)((nint)ptr - *(ptr - 1));
            delete(ptr);
        }
    }

    public static int fgi(UD3D* self, sbyte* pFilename, uint Options, ID3DXBuffer** ppAdjacency, ID3DXBuffer** ppMaterials, ID3DXBuffer** ppEffectInstances, uint* pNumMaterials, ID3DXMesh** ppMesh)
    {
        return D3DXLoadMeshFromXA(pFilename, Options, *(IDirect3DDevice9**)((nint)self + 64), ppAdjacency, ppMaterials, ppEffectInstances, pNumMaterials, ppMesh);
    }

    public static int fgj(UD3D* self, sbyte* Filename, uint MeshOptions, ID3DXAllocateHierarchy* pAlloc, ID3DXLoadUserData* pUserDataLoader, _D3DXFRAME** ppFrameHierarchy, ID3DXAnimationController** ppAnimController)
    {
        return D3DXLoadMeshHierarchyFromXA(Filename, MeshOptions, *(IDirect3DDevice9**)((nint)self + 64), pAlloc, pUserDataLoader, ppFrameHierarchy, ppAnimController);
    }

    public static uint fgk(CD3DMesh* self)
    {
        return (uint)self->fgd;
    }

    public static uint fgl(CD3DMesh* self)
    {
        return (uint)self->fgh;
    }

    public static ID3DXAllocateHierarchy* fgn(ID3DXAllocateHierarchy* self)
    {
        return self;
    }

    public static CD3DMesh* fgo(CD3DMesh* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        *(int*)((byte*)self + 12) = 0;
        return self;
    }

    public static void fgp(CD3DMesh* self)
    {
        fgx(self);
    }

    /// <summary>
    /// Returns E_FAIL (-2147467259) when there are no subsets or the index is out of range. Each
    /// subset record is 68 bytes.
    /// </summary>
    public static int fgu(CD3DMesh* self, UD3D* ud3d, uint p_Index)
    {
        int result;
        if (self->fge != 0 && (uint)self->fgd > p_Index)
        {
            result = ehz(ud3d, (int)(self->fge + (int)(p_Index * 68u)));
        }
        else
        {
            result = -2147467259;
        }

        return result;
    }

    public static int fgy(CD3DMesh* self, UD3D* ud3d)
    {
        return ehl(ud3d, (uint)self->fgh);
    }

    /// <summary>
    /// Copies Name into a new buffer that includes its terminator. Returns E_OUTOFMEMORY
    /// (-2147024882) if allocation fails, and sets *pNewName to 0 when Name is null.
    /// </summary>
    public static int AllocateName(sbyte* Name, sbyte** pNewName)
    {
        if (Name != null)
        {
            uint num = strlen(Name) + 1u;
            *(int*)pNewName = (int)@new(num);
            if (*(int*)pNewName == 0)
            {
                return -2147024882;
            }

            memcpy((void*)*(int*)pNewName, Name, num);
        }
        else
        {
            *(int*)pNewName = 0;
        }

        return 0;
    }
}
