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
            quad[i * 6] = (i & 1) * (float)GetScreenWidth(ud3d);
            quad[i * 6 + 1] = (i >> 1) * (float)GetScreenHeight(ud3d);
            quad[i * 6 + 2] = 0f;
            quad[i * 6 + 3] = 1f;
            quad[i * 6 + 4] = i & 1;
            quad[i * 6 + 5] = i >> 1;
        }
        SetFVF(ud3d, 0x104u);
        effect->Begin(&passes, 0u);
        for (uint pass = 0; pass < passes; pass++)
        {
            effect->BeginPass(pass);
            DrawPrimitiveUP(ud3d, 5, 2u, (int)quad, 24u);
            effect->EndPass();
        }
        effect->End();
    }

    // The blur filters: the effect, the copy of the screen they sample (+4) and its surface (+8),
    // and the valid flag last, which BlurFilter3_IsValid, BlurFilter4_IsValid and
    // BlurFilter5_IsValid read.
    public static unsafe void BlurFilter3_Destruct(BLURFILTER3* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 4));
        SafeRelease((IUnknown**)((nint)self + 8));
        *(int*)((nint)self + 104) = 0;
    }

    public static unsafe void BlurFilter4_Destruct(BLURFILTER4* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 4));
        SafeRelease((IUnknown**)((nint)self + 8));
        *(int*)((nint)self + 112) = 0;
    }

    public static unsafe void BlurFilter5_Destruct(BLURFILTER5* self)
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
    public static unsafe void BlurFilter5_Draw(BLURFILTER5* self, UD3D* ud3d, D3DXVECTOR2* pTexel, float pLevel)
    {
        ID3DXEffect* effect = *(ID3DXEffect**)self;
        effect->SetTechnique(*(sbyte**)((nint)self + 12));
        effect->SetValue(*(sbyte**)((nint)self + 16), pTexel, 8u);
        effect->SetFloat(*(sbyte**)((nint)self + 20), pLevel);
        SetTexture(ud3d, 0u, *(int*)((nint)self + 4));
        DrawScreenQuad(effect, ud3d);
    }

    public static unsafe void BumpMap2_Destruct(BUMPMAP2* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 32));
        SafeRelease((IUnknown**)((nint)self + 168));
    }

    public static unsafe void Caustic_Destruct(CAUSTIC* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)&self->Caustic1);
    }

    public static unsafe void CrtShader_Destruct(CRTSHADER* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 4));
        SafeRelease((IUnknown**)((nint)self + 24));
    }

    public static unsafe void DepthOfField_Destruct(DEPTH_OF_FIELD* self)
    {
        SafeRelease((IUnknown**)self);
        for (int i = 28; i <= 36; i += 4)
            SafeRelease((IUnknown**)((nint)self + i));
    }

    // The fade keeps its technique, mode and level handles at +4, +8 and +12 and the texture it
    // draws at +20.
    public static unsafe void FadeEffect_Destruct(FADE_EFFECT* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 20));
        SafeRelease((IUnknown**)((nint)self + 24));
        SafeRelease((IUnknown**)((nint)self + 28));
    }

    public static unsafe void FadeEffect_Begin(FADE_EFFECT* self, UD3D* ud3d)
    {
        if (*(int*)self != 0)
        {
            (*(ID3DXEffect**)self)->SetTechnique(*(sbyte**)((nint)self + 4));
            SetTexture(ud3d, 0u, *(int*)((nint)self + 20));
        }
    }

    public static unsafe void FadeEffect_Draw(FADE_EFFECT* self, UD3D* ud3d, int p_Mode, float p_Level)
    {
        if (*(int*)self != 0)
        {
            (*(ID3DXEffect**)self)->SetInt(*(sbyte**)((nint)self + 8), p_Mode);
            (*(ID3DXEffect**)self)->SetFloat(*(sbyte**)((nint)self + 12), p_Level);
            DrawScreenQuad(*(ID3DXEffect**)self, ud3d);
        }
    }

    public static unsafe void FhongShade_Destruct(FHONG_SHADE* self)
    {
        SafeRelease((IUnknown**)&self->mpEffect);
        SafeRelease((IUnknown**)((nint)self + 168));
    }

    // The Phong shade works only while FhongShade_IsEnabled reports it loaded and enabled. Its
    // technique handle is at +4 and the handles of the four values
    // FhongShade_SetValue1..FhongShade_SetValue4 at +8..+20; the values change inside the pass, so
    // each is committed.
    public static unsafe void FhongShade_Begin(FHONG_SHADE* self, UD3D* ud3d)
    {
        uint passes;
        if (FhongShade_IsEnabled(self) != 0)
        {
            self->mpEffect->SetTechnique(*(sbyte**)((nint)self + 4));
            self->mpEffect->Begin(&passes, 0u);
        }
    }

    public static unsafe void FhongShade_BeginPass(FHONG_SHADE* self, uint pass)
    {
        if (FhongShade_IsEnabled(self) != 0)
            self->mpEffect->BeginPass(pass);
    }

    public static unsafe void FhongShade_SetValue1(FHONG_SHADE* self, UD3D* ud3d, float value)
    {
        if (FhongShade_IsEnabled(self) != 0)
        {
            self->mpEffect->SetFloat(*(sbyte**)((nint)self + 8), value);
            self->mpEffect->CommitChanges();
        }
    }

    public static unsafe void FhongShade_SetValue2(FHONG_SHADE* self, UD3D* ud3d, float value)
    {
        if (FhongShade_IsEnabled(self) != 0)
        {
            self->mpEffect->SetFloat(*(sbyte**)((nint)self + 12), value);
            self->mpEffect->CommitChanges();
        }
    }

    public static unsafe void FhongShade_SetValue3(FHONG_SHADE* self, float value)
    {
        if (FhongShade_IsEnabled(self) != 0)
        {
            self->mpEffect->SetFloat(*(sbyte**)((nint)self + 16), value);
            self->mpEffect->CommitChanges();
        }
    }

    public static unsafe void FhongShade_SetValue4(FHONG_SHADE* self, float value)
    {
        if (FhongShade_IsEnabled(self) != 0)
        {
            self->mpEffect->SetFloat(*(sbyte**)((nint)self + 20), value);
            self->mpEffect->CommitChanges();
        }
    }

    public static unsafe void FhongShade_EndPass(FHONG_SHADE* self)
    {
        if (FhongShade_IsEnabled(self) != 0)
            self->mpEffect->EndPass();
    }

    public static unsafe void FhongShade_End(FHONG_SHADE* self)
    {
        if (FhongShade_IsEnabled(self) != 0)
            self->mpEffect->End();
    }

    public static unsafe void FogShader_Destruct(FOG_SHADER* self)
    {
        SafeRelease((IUnknown**)self);
        for (int i = 36; i <= 52; i += 4)
            SafeRelease((IUnknown**)((nint)self + i));
    }

    // CrossFilter_IsValid reads the effect at +4; +20..+68 hold the objects CrossFilter_Construct
    // clears.
    public static unsafe void CrossFilter_Destruct(CROSSFILTER* self)
    {
        SafeRelease((IUnknown**)((nint)self + 4));
        for (int i = 20; i <= 68; i += 4)
            SafeRelease((IUnknown**)((nint)self + i));
    }

    public static unsafe void Lambert_Destruct(LAMBERT* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 160));
    }

    public static unsafe void LambertSkin_Destruct(LAMBERT_SKIN* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 156));
    }

    public static unsafe void LambertSkinMembrane_Destruct(LAMBERT_SKIN_MEMBRANE* self)
    {
        SafeRelease((IUnknown**)self);
        for (int i = 152; i <= 160; i += 4)
            SafeRelease((IUnknown**)((nint)self + i));
    }

    // The caustic texture at +160 that LambertSkinCaustic_SetTexture binds is not cleared by
    // LambertSkinCaustic_Construct, so it is not owned here.
    public static unsafe void LambertSkinCaustic_Destruct(LAMBERT_SKIN_CAUSTIC* self)
    {
        SafeRelease((IUnknown**)self);
    }

    public static unsafe void RefractiveShade1_Destruct(REFRACTIVE_SHADE1* self)
    {
        SafeRelease((IUnknown**)self);
        for (int i = 32; i <= 48; i += 4)
            SafeRelease((IUnknown**)((nint)self + i));
    }

    // The vertex buffer at +4 that ShadowVolume_DrawShadow draws; +0 is its FVF.
    public static unsafe void ShadowVolume_Destruct(SHADOW_VOLUME* self)
    {
        SafeRelease((IDirect3DVertexBuffer9**)((nint)self + 4));
    }

    public static unsafe void Shimmer_Destruct(SHIMMER* self)
    {
        SafeRelease((IUnknown**)self);
        for (int i = 12; i <= 40; i += 4)
            SafeRelease((IUnknown**)((nint)self + i));
    }

    // +192 is the enable flag (Stealth_SetEnable).
    public static unsafe void Stealth_Destruct(STEALTH* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 184));
        SafeRelease((IUnknown**)((nint)self + 188));
        SafeRelease((IUnknown**)((nint)self + 196));
    }

    public static unsafe void TexelAnimation_Destruct(TEXEL_ANIMATION* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 4));
        SafeRelease((IUnknown**)((nint)self + 8));
    }

    public static unsafe void TexelAnimation2_Destruct(TEXEL_ANIMATION2* self)
    {
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 4));
    }

    // The square at +208 and the texture at +100 are the ones WaveShader_Draw draws;
    // WaveShader_IsReady also tests +92.
    public static unsafe void WaveShader_Destruct(WAVE_SHADER* self)
    {
        Wepons_ReleaseSquare((int*)((nint)self + 208));
        SafeRelease((IUnknown**)self);
        SafeRelease((IUnknown**)((nint)self + 92));
        SafeRelease((IUnknown**)((nint)self + 100));
    }
}
