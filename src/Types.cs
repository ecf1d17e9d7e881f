/*
 * Declares the memory layouts of the game's objects for code that allocates them with calloc and
 * sizeof and reaches their fields by byte offset. Each Size is the full block length, so changing
 * one changes what D3DInit allocates, as for BUMPMAP2, CROSSFILTER, DEPTH_OF_FIELD, CAUSTIC and
 * the blur filters. Types with no fields exist only to carry that size, and nested types give the
 * length of one record inside their parent. Pointer fields here are held as 32-bit ints, which
 * fits them only in a 32-bit process.
 */
using System.Runtime.InteropServices;

// The game's own objects. The code reaches most fields by raw offset; a member is named only where
// the code uses it by name.

[StructLayout(LayoutKind.Explicit, Size = 12)]
public unsafe struct ALPHABLEND { }

[StructLayout(LayoutKind.Explicit, Size = 248)]
public unsafe struct BACKIMAGE1 { }

[StructLayout(LayoutKind.Explicit, Size = 236)]
public unsafe struct BACKIMAGE2
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _SOFTPARTICLE_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct BEZIER { }

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct BEZIER_BLEND { }

[StructLayout(LayoutKind.Explicit, Size = 120)]
public unsafe struct BLURFILTER1
{
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _MYVERTEX { }
}

[StructLayout(LayoutKind.Explicit, Size = 116)]
public unsafe struct BLURFILTER2
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _MYVERTEX { }
}

[StructLayout(LayoutKind.Explicit, Size = 108)]
public unsafe struct BLURFILTER3
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _MYVERTEX { }
}

[StructLayout(LayoutKind.Explicit, Size = 116)]
public unsafe struct BLURFILTER4
{
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _MYVERTEX { }
}

[StructLayout(LayoutKind.Explicit, Size = 120)]
public unsafe struct BLURFILTER5
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _MYVERTEX { }
}

[StructLayout(LayoutKind.Explicit, Size = 172)]
public unsafe struct BUMPMAP2 { }

[StructLayout(LayoutKind.Explicit, Size = 176)]
public unsafe struct CAUSTIC
{
    /// <summary>
    /// The texture pointer fills bytes 168 to 171, leaving the last four of the 176 unnamed.
    /// </summary>
    [FieldOffset(168)] public int Caustic1;     // IDirect3DTexture9*
}

[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe struct CROSSFILTER { }

[StructLayout(LayoutKind.Explicit, Size = 28)]
public unsafe struct CRTSHADER { }

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct DEPTH_OF_FIELD { }

[StructLayout(LayoutKind.Explicit, Size = 20)]
public unsafe struct DISOLVE { }

[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct CLEAR { }

[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct COLLISION_TEST { }

[StructLayout(LayoutKind.Explicit, Size = 1112)]
public unsafe struct CONTINUE
{
    [StructLayout(LayoutKind.Explicit, Size = 760)]
    public struct _EXPLOSION { }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _EX_PARTICLE { }
}

[StructLayout(LayoutKind.Explicit, Size = 152)]
public unsafe struct CURSOR { }

[StructLayout(LayoutKind.Explicit, Size = 148)]
public unsafe struct CWaveFile { }

[StructLayout(LayoutKind.Explicit, Size = 1800)]
public unsafe struct DELTA
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _POWUPEX { }
}

[StructLayout(LayoutKind.Explicit, Size = 12)]
public unsafe struct ENEMY_TABLE { }

/// <summary>
/// The smallest size a struct can have, one byte for a type with no fields.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1)]
public unsafe struct ERROR_LOG { }

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct CD3DMesh
{
    [FieldOffset(0)] public int m_pLocalMesh;   // ID3DXMesh*
    /// <summary>
    /// Material i starts at m_pMaterials + i * 68, so with m_dwNumMaterials of 3 the array spans
    /// 204 bytes; offset 8 between the two is unnamed.
    /// </summary>
    [FieldOffset(4)] public int m_pMaterials;            // D3DMATERIAL9 array, 68 bytes each
    [FieldOffset(12)] public int m_dwNumMaterials;           // material count
    [FieldOffset(16)] public int m_dwFVF;           // FVF
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct CD3DMORPH { }

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct CD3DMeshAnimation
{
    /// <summary>
    /// Offsets 0 and 8 are unnamed; the four pointers at 4, 12, 16 and 20 fill the rest of the 24
    /// bytes.
    /// </summary>
    [FieldOffset(4)] public int m_pD3D;
    [FieldOffset(12)] public int m_pShadowTexture;  // IDirect3DTexture9*
    [FieldOffset(16)] public int m_pFrameRoot;      // _D3DXFRAME*
    [FieldOffset(20)] public int m_pAnimController; // ID3DXAnimationController*
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct CD3DMeshAnimationToShader { }

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct CD3DMeshAnimationToShadow { }

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct CD3DMeshSkinAnimationToShader
{
    /// <summary>
    /// Sharing offset 20 with CD3DMeshAnimation lets code read the controller at +20 from either
    /// type.
    /// </summary>
    [FieldOffset(20)] public int m_pAnimController; // as in CD3DMeshAnimation
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct CD3DMeshToShadow { }

[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct CAllocateHierarchy { }

[StructLayout(LayoutKind.Explicit, Size = 76)]
public unsafe struct COLUMN_OF_WATER
{
    [FieldOffset(0)] public int Column_of_water_vertex;
    [FieldOffset(4)] public int Column_of_water_end;
    [FieldOffset(8)] public int Column_of_water_normal;
    /// <summary>
    /// A single byte followed by three padding bytes, so _Scale starts aligned at 16 and ends at
    /// 28.
    /// </summary>
    [FieldOffset(12)] public byte Count;
    [FieldOffset(16)] public D3DXVECTOR3 _Scale;
    /// <summary>
    /// Up_speed ends at 32, leaving bytes 32 to 75 unnamed.
    /// </summary>
    [FieldOffset(28)] public float Up_speed;
}

// A COLUMN_OF_WATER at offset 0, then the sound.
[StructLayout(LayoutKind.Explicit, Size = 80)]
public unsafe struct ENEMY_WAVE1
{
    /// <summary>
    /// Placed right after the 76-byte COLUMN_OF_WATER, which makes the total 76 + 4 = 80.
    /// </summary>
    [FieldOffset(76)] public int mSound;
}
