// The UD3D wrappers reach the device at +64, as CreateLine does. The squares keep their FVF at +0,
// a vertex buffer at +4 (four XYZ|DIFFUSE|TEX1 vertices of 24 bytes, a strip) and the texture at
// +8; the tile keeps its FVF at +0, a vertex buffer at +4 (XYZ|DIFFUSE|TEX2 vertices of 32 bytes),
// their count at +8 and its two textures at +12 and +16; the fan its vertex buffer at +4; the font
// its colour at +0 and the D3DX font at +4.
internal unsafe partial class Module
{
    // D3DRS_CULLMODE: 1 is D3DCULL_NONE, which the two-sided stencil pass of the shadow volume needs.
    public static unsafe void SetCullMode(UD3D* ud3d, uint value)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->SetRenderState(22, value);
    }

    public static unsafe int SetTexture(UD3D* ud3d, uint stage, IDirect3DBaseTexture9* texture)
    {
        return (*(IDirect3DDevice9**)((nint)ud3d + 64))->SetTexture(stage, texture);
    }

    public static unsafe int SetTexture(UD3D* ud3d, uint stage, int texture)
    {
        return SetTexture(ud3d, stage, (IDirect3DBaseTexture9*)texture);
    }

    public static unsafe void SetStreamSource(UD3D* ud3d, uint stream, int vertexBuffer, uint offset, uint stride)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->SetStreamSource(stream, (void*)vertexBuffer, offset, stride);
    }

    public static unsafe void DrawPrimitive(UD3D* ud3d, int primitiveType, uint startVertex, uint primitiveCount)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->DrawPrimitive(primitiveType, startVertex, primitiveCount);
    }

    public static unsafe int SetFVF(UD3D* ud3d, uint fvf)
    {
        return (*(IDirect3DDevice9**)((nint)ud3d + 64))->SetFVF(fvf);
    }

    // D3DRS_ZENABLE: on for the 3-D plane and cursor, off for the flat layers.
    public static unsafe void SetZEnable(UD3D* ud3d, uint value)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->SetRenderState(7, value);
    }

    public static unsafe int SetMaterial(UD3D* ud3d, int material)
    {
        return (*(IDirect3DDevice9**)((nint)ud3d + 64))->SetMaterial((void*)material);
    }

    // D3DRS_ALPHABLENDENABLE.
    public static unsafe void SetAlphaBlendEnable(UD3D* ud3d, uint value)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->SetRenderState(27, value);
    }

    // D3DRS_ZWRITEENABLE, set before the background plane is drawn.
    public static unsafe void SetZWriteEnable(UD3D* ud3d, uint value)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->SetRenderState(14, value);
    }

    // D3DRS_LIGHTING: on for the title's 3-D parts only.
    public static unsafe void SetLighting(UD3D* ud3d, uint value)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->SetRenderState(137, value);
    }

    public static unsafe void DrawPrimitiveUP(UD3D* ud3d, int primitiveType, uint primitiveCount, int vertices, uint stride)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->DrawPrimitiveUP(primitiveType, primitiveCount, (void*)vertices, stride);
    }

    public static unsafe void BeginScene(UD3D* ud3d)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->BeginScene();
    }

    public static unsafe void EndScene(UD3D* ud3d)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->EndScene();
    }

    // D3DRS_TWOSIDEDSTENCILMODE.
    public static unsafe void SetTwoSidedStencilMode(UD3D* ud3d, uint value)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->SetRenderState(185, value);
    }

    // D3DRS_STENCILPASS: 7 is D3DSTENCILOP_INCR for the front faces of the shadow volume.
    public static unsafe void SetStencilPass(UD3D* ud3d, uint value)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->SetRenderState(55, value);
    }

    // D3DRS_CCW_STENCILPASS: 8 is D3DSTENCILOP_DECR for its back faces.
    public static unsafe void SetCcwStencilPass(UD3D* ud3d, uint value)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->SetRenderState(188, value);
    }

    /// <summary>
    /// Render-state presets. 6 blends by the source alpha; 11 darkens the screen where the shadow
    /// volumes left a stencil count (stencil test on, depth test off); 12 ends that pass.
    /// </summary>
    public static unsafe void SetRenderStatePreset(UD3D* ud3d, int mode)
    {
        IDirect3DDevice9* device = *(IDirect3DDevice9**)((nint)ud3d + 64);
        switch (mode)
        {
            case 6:
                device->SetRenderState(19, 5);  // D3DRS_SRCBLEND = D3DBLEND_SRCALPHA
                device->SetRenderState(20, 6);  // D3DRS_DESTBLEND = D3DBLEND_INVSRCALPHA
                break;
            case 11:
                device->SetRenderState(7, 0);   // D3DRS_ZENABLE
                device->SetRenderState(52, 1);  // D3DRS_STENCILENABLE
                device->SetRenderState(57, 1);  // D3DRS_STENCILREF
                device->SetRenderState(56, 4);  // D3DRS_STENCILFUNC = D3DCMP_LESSEQUAL
                device->SetRenderState(55, 1);  // D3DRS_STENCILPASS = D3DSTENCILOP_KEEP
                device->SetRenderState(27, 1);  // D3DRS_ALPHABLENDENABLE
                device->SetRenderState(19, 5);
                device->SetRenderState(20, 6);
                break;
            case 12:
                device->SetRenderState(7, 1);
                device->SetRenderState(52, 0);
                device->SetRenderState(27, 0);
                break;
        }
    }

    // D3DRS_SHADEMODE: 1 is D3DSHADE_FLAT for the flat layers, 2 D3DSHADE_GOURAUD for the 3-D ones.
    public static unsafe void SetShadeMode(UD3D* ud3d, uint value)
    {
        (*(IDirect3DDevice9**)((nint)ud3d + 64))->SetRenderState(9, value);
    }

    public static unsafe int ClearViewport(UD3D* ud3d, uint Count, int pRects, uint Flags, uint Color, float Z, uint Stencil)
    {
        return (*(IDirect3DDevice9**)((nint)ud3d + 64))->Clear(Count, (void*)pRects, Flags, Color, Z, Stencil);
    }

    public static unsafe void UGdiFont_Destruct(UGDIFONT* self)
    {
        SafeRelease((IUnknown**)((nint)self + 4));
    }

    public static unsafe void UGdiFont_DrawText(int self, sbyte* p_Str, uint p_X, uint p_Y)
    {
        // DT_NOCLIP (0x100): the text starts at (x, y) and the rest of the rectangle is not read.
        int* rect = stackalloc int[4];
        rect[0] = rect[2] = (int)p_X;
        rect[1] = rect[3] = (int)p_Y;
        (*(ID3DXFont**)(self + 4))->DrawTextA(null, p_Str, -1, (tagRECT*)rect, 0x100u, *(uint*)self);
    }

    public static unsafe void UGdiFont_SetColor(int self, uint col)
    {
        *(uint*)self = col;
    }

    public static unsafe void UcSquare1_Destruct(UCSQUARE1* self)
    {
        SafeRelease((IDirect3DVertexBuffer9**)((nint)self + 4));
        SafeRelease((IUnknown**)((nint)self + 8));
    }

    /// <summary>
    /// Shows frame +14 of the +12 frames that lie side by side in the texture: the left vertices of
    /// the strip (0 and 2) take the frame's left edge, the right ones (1 and 3) its right edge.
    /// </summary>
    public static unsafe void UcSquare1_SetFrameUV(UCSQUARE1* self)
    {
        float* vertex;
        float count = *(ushort*)((nint)self + 12);
        float frame = *(ushort*)((nint)self + 14);
        (*(IDirect3DVertexBuffer9**)((nint)self + 4))->Lock(0u, 0u, (void**)&vertex, 0u);
        for (int i = 0; i < 4; i++)
            vertex[i * 6 + 4] = (frame - 1 + (i & 1)) / count;
        (*(IDirect3DVertexBuffer9**)((nint)self + 4))->Unlock();
    }

    public static unsafe void UcSquare1_ScrollUV(UCSQUARE1* self, float du, float dv)
    {
        float* vertex;
        (*(IDirect3DVertexBuffer9**)((nint)self + 4))->Lock(0u, 0u, (void**)&vertex, 0u);
        for (int i = 0; i < 4; i++)
        {
            vertex[i * 6 + 4] += du;
            vertex[i * 6 + 5] += dv;
        }
        (*(IDirect3DVertexBuffer9**)((nint)self + 4))->Unlock();
    }

    public static unsafe void UcSquare1_Draw(UCSQUARE1* self, UD3D* ud3d, int primitiveType)
    {
        SetFVF(ud3d, *(uint*)self);
        SetStreamSource(ud3d, 0u, *(int*)((nint)self + 4), 0u, 24u);
        DrawPrimitive(ud3d, primitiveType, 0u, 2u);
    }

    public static unsafe void UcFan1_Destruct(UCFAN1* self)
    {
        SafeRelease((IDirect3DVertexBuffer9**)((nint)self + 4));
    }

    public static unsafe void UcTile_Destruct(UCTILE* self)
    {
        SafeRelease((IDirect3DVertexBuffer9**)((nint)self + 4));
        SafeRelease((IUnknown**)((nint)self + 12));
        SafeRelease((IUnknown**)((nint)self + 16));
    }

    /// <summary>
    /// Scrolls the sea tile's first texture set by (du, dv) and its second by rate times that plus
    /// (du2, dv2), so the two layers drift apart. The last two arguments are not read.
    /// </summary>
    public static unsafe void UcTile_ScrollUV(UCTILE* self, float du, float dv, float rate, float du2, float dv2, float p6, float p7)
    {
        float* vertex;
        (*(IDirect3DVertexBuffer9**)((nint)self + 4))->Lock(0u, 0u, (void**)&vertex, 0u);
        for (int i = 0; i < *(int*)((nint)self + 8); i++)
        {
            vertex[i * 8 + 4] += du;
            vertex[i * 8 + 5] += dv;
            vertex[i * 8 + 6] += du * rate + du2;
            vertex[i * 8 + 7] += dv * rate + dv2;
        }
        (*(IDirect3DVertexBuffer9**)((nint)self + 4))->Unlock();
    }
}
