// The shaders and screen filters keep their ID3DXEffect first (the cross filter at +4) and, after
// it, the D3DXHANDLEs of its technique and values, looked up when the effect is made; the other
// pointer fields their constructors clear are the COM objects they own.
internal unsafe partial class Module
{
    // SAFE_RELEASE: releases the object a field holds, if any, through the IUnknown every COM object
    // is, and clears the field.
    public static unsafe void SafeRelease(IUnknown** field)
    {
        if (*field != null)
        {
            (*field)->Release();
            *field = null;
        }
    }

    // A vertex buffer is released as one, since its release also frees its vertices.
    public static unsafe void SafeRelease(IDirect3DVertexBuffer9** field)
    {
        if (*field != null)
        {
            (*field)->Release();
            *field = null;
        }
    }

    /// <summary>
    /// Draws the whole screen as a strip of two triangles through every pass of the effect. The
    /// vertices are x, y, z, rhw, u, v (D3DFVF_XYZRHW | D3DFVF_TEX1), the blur's _MYVERTEX.
    /// </summary>
    public static unsafe void DrawScreenQuad(ID3DXEffect* effect, UD3D* ud3d)
    {
        float* quad = stackalloc float[4 * 6];
        uint passes;
        for (int i = 0; i < 4; i++)
        {
            quad[i * 6] = (i & 1) * (float)fdk(ud3d);
            quad[i * 6 + 1] = (i >> 1) * (float)fdl(ud3d);
            quad[i * 6 + 2] = 0f;
            quad[i * 6 + 3] = 1f;
            quad[i * 6 + 4] = i & 1;
            quad[i * 6 + 5] = i >> 1;
        }
        ehl(ud3d, 0x104u);
        effect->Begin(&passes, 0u);
        for (uint pass = 0; pass < passes; pass++)
        {
            effect->BeginPass(pass);
            fde(ud3d, 5, 2u, (int)quad, 24u);
            effect->EndPass();
        }
        effect->End();
    }

    // The blur filters: the effect, the copy of the screen they sample (+4) and its surface (+8),
    // and the valid flag last, which feh, fen and fet read.
    public static unsafe void fed(BLURFILTER3* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 4));
        SafeRelease((IUnknown**)((nint)self + 8));
        *(int*)((nint)self + 104) = 0;
    }

    public static unsafe void fek(BLURFILTER4* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 4));
        SafeRelease((IUnknown**)((nint)self + 8));
        *(int*)((nint)self + 112) = 0;
    }

    public static unsafe void feq(BLURFILTER5* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 4));
        SafeRelease((IUnknown**)((nint)self + 8));
        *(int*)((nint)self + 116) = 0;
    }

    /// <summary>
    /// Draws the screen copy blurred by pTexel (the texel offset) at strength pLevel, with the
    /// technique, texel and level handles at +12, +16 and +20.
    /// </summary>
    public static unsafe void fes(BLURFILTER5* self, UD3D* ud3d, D3DXVECTOR2* pTexel, float pLevel)
    {
        ID3DXEffect* effect = *(ID3DXEffect**)self;
        effect->SetTechnique(*(sbyte**)((nint)self + 12));
        effect->SetValue(*(sbyte**)((nint)self + 16), pTexel, 8u);
        effect->SetFloat(*(sbyte**)((nint)self + 20), pLevel);
        ehi(ud3d, 0u, *(int*)((nint)self + 4));
        DrawScreenQuad(effect, ud3d);
    }

    public static unsafe void fey(BUMPMAP2* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 32));
        SafeRelease((IUnknown**)((nint)self + 168));
    }

    public static unsafe void ffm(CAUSTIC* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)&self->Caustic1);
    }

    public static unsafe void fgc(CRTSHADER* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 4));
        SafeRelease((IUnknown**)((nint)self + 24));
    }

    public static unsafe void fij(DEPTH_OF_FIELD* self)
    {
        SafeRelease((IUnknown**)self);
        for (int i = 28; i <= 36; i += 4)
            SafeRelease((IUnknown**)((nint)self + i));
    }

    // The fade keeps its technique, mode and level handles at +4, +8 and +12 and the texture it
    // draws at +20.
    public static unsafe void fiz(FADE_EFFECT* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 20));
        SafeRelease((IUnknown**)((nint)self + 24));
        SafeRelease((IUnknown**)((nint)self + 28));
    }

    public static unsafe void fjb(FADE_EFFECT* self, UD3D* ud3d)
    {
        if (*(int*)self != 0)
        {
            (*(ID3DXEffect**)self)->SetTechnique(*(sbyte**)((nint)self + 4));
            ehi(ud3d, 0u, *(int*)((nint)self + 20));
        }
    }

    public static unsafe void fjc(FADE_EFFECT* self, UD3D* ud3d, int p_Mode, float p_Level)
    {
        if (*(int*)self != 0)
        {
            (*(ID3DXEffect**)self)->SetInt(*(sbyte**)((nint)self + 8), p_Mode);
            (*(ID3DXEffect**)self)->SetFloat(*(sbyte**)((nint)self + 12), p_Level);
            DrawScreenQuad(*(ID3DXEffect**)self, ud3d);
        }
    }

    public static unsafe void fje(FHONG_SHADE* self)
    {
        SafeRelease((IUnknown**)&self->mpEffect);
        SafeRelease((IUnknown**)((nint)self + 168));
    }

    // The Phong shade works only while fjp reports it loaded and enabled. Its technique handle is at
    // +4 and the handles of the four values fji..fjl at +8..+20; the values change inside the pass,
    // so each is committed.
    public static unsafe void fjg(FHONG_SHADE* self, UD3D* ud3d)
    {
        uint passes;
        if (fjp(self) != 0)
        {
            self->mpEffect->SetTechnique(*(sbyte**)((nint)self + 4));
            self->mpEffect->Begin(&passes, 0u);
        }
    }

    public static unsafe void fjh(FHONG_SHADE* self, uint pass)
    {
        if (fjp(self) != 0)
            self->mpEffect->BeginPass(pass);
    }

    public static unsafe void fji(FHONG_SHADE* self, UD3D* ud3d, float value)
    {
        if (fjp(self) != 0)
        {
            self->mpEffect->SetFloat(*(sbyte**)((nint)self + 8), value);
            self->mpEffect->CommitChanges();
        }
    }

    public static unsafe void fjj(FHONG_SHADE* self, UD3D* ud3d, float value)
    {
        if (fjp(self) != 0)
        {
            self->mpEffect->SetFloat(*(sbyte**)((nint)self + 12), value);
            self->mpEffect->CommitChanges();
        }
    }

    public static unsafe void fjk(FHONG_SHADE* self, float value)
    {
        if (fjp(self) != 0)
        {
            self->mpEffect->SetFloat(*(sbyte**)((nint)self + 16), value);
            self->mpEffect->CommitChanges();
        }
    }

    public static unsafe void fjl(FHONG_SHADE* self, float value)
    {
        if (fjp(self) != 0)
        {
            self->mpEffect->SetFloat(*(sbyte**)((nint)self + 20), value);
            self->mpEffect->CommitChanges();
        }
    }

    public static unsafe void fjn(FHONG_SHADE* self)
    {
        if (fjp(self) != 0)
            self->mpEffect->EndPass();
    }

    public static unsafe void fjo(FHONG_SHADE* self)
    {
        if (fjp(self) != 0)
            self->mpEffect->End();
    }

    public static unsafe void fjs(FOG_SHADER* self)
    {
        SafeRelease((IUnknown**)self);
        for (int i = 36; i <= 52; i += 4)
            SafeRelease((IUnknown**)((nint)self + i));
    }

    // fld reads the effect at +4; +20..+68 hold the objects fkw clears.
    public static unsafe void fkx(CROSSFILTER* self)
    {
        SafeRelease((IUnknown**)((nint)self + 4));
        for (int i = 20; i <= 68; i += 4)
            SafeRelease((IUnknown**)((nint)self + i));
    }

    public static unsafe void flh(LAMBERT* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 160));
    }

    public static unsafe void flt(LAMBERT_SKIN* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 156));
    }

    public static unsafe void fma(LAMBERT_SKIN_MEMBRANE* self)
    {
        SafeRelease((IUnknown**)self);
        for (int i = 152; i <= 160; i += 4)
            SafeRelease((IUnknown**)((nint)self + i));
    }

    // The caustic texture at +160 that fmn binds is not cleared by fmg, so it is not owned here.
    public static unsafe void fmh(LAMBERT_SKIN_CAUSTIC* self)
    {
        SafeRelease((IUnknown**)self);
    }

    public static unsafe void fmw(REFRACTIVE_SHADE1* self)
    {
        SafeRelease((IUnknown**)self);
        for (int i = 32; i <= 48; i += 4)
            SafeRelease((IUnknown**)((nint)self + i));
    }

    // The vertex buffer at +4 that fnm draws; +0 is its FVF.
    public static unsafe void fnf(SHADOW_VOLUME* self)
    {
        SafeRelease((IDirect3DVertexBuffer9**)((nint)self + 4));
    }

    public static unsafe void fnq(SHIMMER* self)
    {
        SafeRelease((IUnknown**)self);
        for (int i = 12; i <= 40; i += 4)
            SafeRelease((IUnknown**)((nint)self + i));
    }

    // +192 is the enable flag (fok).
    public static unsafe void fny(STEALTH* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 184));
        SafeRelease((IUnknown**)((nint)self + 188));
        SafeRelease((IUnknown**)((nint)self + 196));
    }

    public static unsafe void fom(TEXEL_ANIMATION* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 4));
        SafeRelease((IUnknown**)((nint)self + 8));
    }

    public static unsafe void foy(TEXEL_ANIMATION2* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 4));
    }

    // The square at +208 and the texture at +100 are the ones fvx draws; fvz also tests +92.
    public static unsafe void fvl(WAVE_SHADER* self)
    {
        Wepons_ReleaseSquare((int*)((nint)self + 208));
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 92));
        SafeRelease((IUnknown**)((nint)self + 100));
    }
}
