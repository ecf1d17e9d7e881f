// Stand-in for Direct3D 9 with D3DX (not the real host): the device keeps the render states, transforms, textures,
// material, stream stride and FVF set on it, counts draw calls and prints `frame N: D draws` at Present; the loaders
// read no file and hand back blank objects; D3DX maths is real.
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct D3DXVECTOR2 { public float x, y; }

[StructLayout(LayoutKind.Sequential)]
public struct D3DXVECTOR3 { public float x, y, z; }

[StructLayout(LayoutKind.Sequential)]
public struct D3DXVECTOR4 { public float x, y, z, w; }

[StructLayout(LayoutKind.Sequential)]
public struct D3DXMATRIX
{
    public float _11, _12, _13, _14;
    public float _21, _22, _23, _24;
    public float _31, _32, _33, _34;
    public float _41, _42, _43, _44;
}

[StructLayout(LayoutKind.Explicit, Size = 64)] public struct _D3DXMATRIXA16 { }
[StructLayout(LayoutKind.Explicit, Size = 64)] public struct _D3DMATRIX { }
[StructLayout(LayoutKind.Explicit, Size = 16)] public struct D3DXCOLOR { }
[StructLayout(LayoutKind.Explicit, Size = 16)] public struct _D3DCOLORVALUE { }
[StructLayout(LayoutKind.Explicit, Size = 2)] public struct D3DXFLOAT16 { }
[StructLayout(LayoutKind.Explicit, Size = 16)] public struct _D3DRECTF { }

[StructLayout(LayoutKind.Explicit, Size = 80)]
public unsafe struct _D3DXFRAME
{
    [FieldOffset(0)] public sbyte* Name;
    [FieldOffset(68)] public _D3DXMESHCONTAINER* pMeshContainer;
    [FieldOffset(72)] public _D3DXFRAME* pFrameSibling;
    [FieldOffset(76)] public _D3DXFRAME* pFrameFirstChild;
}

[StructLayout(LayoutKind.Explicit, Size = 36)]
public unsafe struct _D3DXMESHCONTAINER
{
    [FieldOffset(32)] public _D3DXMESHCONTAINER* pNextMeshContainer;
}

public struct IDirect3DBaseTexture9 { }
public struct IDirect3DTexture9 { }

// The vertices live in `data`, which Lock hands out.
public unsafe struct IDirect3DVertexBuffer9
{
    public void* data;

    /// <summary>
    /// Size and flags are ignored here; Direct3D reads a size of 0 as a lock of the whole buffer.
    /// </summary>
    public int Lock(uint offset, uint size, void** vertices, uint flags)
    {
        *vertices = (byte*)data + offset;
        return 0;
    }

    public int Unlock() => 0;

    /// <summary>
    /// Frees the object at once and returns 0, unlike COM's Release, which lowers a reference
    /// count, frees only when it reaches zero and returns the count left.
    /// </summary>
    public uint Release()
    {
        Module.free(data);
        fixed (IDirect3DVertexBuffer9* self = &this)
            Module.free(self);
        return 0;
    }
}

public struct IDirect3DSurface9 { }
public struct IDirect3DCubeTexture9 { }
public struct ID3DXBaseMesh { }
// A blank buffer: its data is the (empty) object itself.
public unsafe struct ID3DXBuffer
{
    public void* GetBufferPointer()
    {
        fixed (ID3DXBuffer* self = &this)
            return self;
    }

    public uint Release()
    {
        fixed (ID3DXBuffer* self = &this)
            Module.free(self);
        return 0;
    }
}
public struct ID3DXLine { }
public unsafe struct ID3DXFont
{
    public int DrawTextA(void* sprite, sbyte* text, int count, tagRECT* rect, uint format, uint color) => 0;
}
public struct ID3DXInclude { }
public struct ID3DXEffectPool { }
public struct ID3DXAllocateHierarchy { }
public struct ID3DXLoadUserData { }
public struct ID3DXAnimationController { }
public struct ID3DXCompressedAnimationSet { }
public struct _D3DXFONT_DESCA { }
public struct _D3DXIMAGE_INFO { }
public struct _D3DXKEY_CALLBACK { }
public struct _D3DXMACRO { }

public unsafe struct IDirect3D9
{
    /// <summary>
    /// Every argument but the out pointer is ignored and a blank device is always returned, where
    /// Direct3D checks the adapter and presentation parameters and can fail.
    /// </summary>
    public int CreateDevice(uint adapter, int deviceType, HWND__* focusWindow, uint behaviorFlags, void* presentationParameters, IDirect3DDevice9** device)
    {
        *device = Module.HostObject<IDirect3DDevice9>();
        return 0;
    }

    public uint Release()
    {
        fixed (IDirect3D9* self = &this)
            Module.free(self);
        return 0;
    }
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct IDirect3DDevice9
{
    public fixed uint renderStates[256];
    public fixed float transforms[512 * 16]; // 16 floats per D3DTRANSFORMSTATETYPE (world matrices from 256)
    public fixed int textures[16];
    public fixed byte material[68];          // D3DMATERIAL9
    public uint streamStride, fvf;           // of stream 0, the only one the game uses
    public int draws;

    public int SetRenderState(int state, uint value)
    {
        renderStates[state] = value;
        return 0;
    }

    public int SetTransform(int state, _D3DMATRIX* matrix)
    {
        for (int i = 0; i < 16; i++)
            transforms[state * 16 + i] = ((float*)matrix)[i];
        return 0;
    }

    public int SetTexture(uint stage, IDirect3DBaseTexture9* texture)
    {
        textures[stage] = (int)texture;
        return 0;
    }

    /// <summary>
    /// Only the stride is kept; the stream index, buffer and offset are dropped, whereas Direct3D
    /// binds the buffer to that stream.
    /// </summary>
    public int SetStreamSource(uint stream, void* vertexBuffer, uint offset, uint stride)
    {
        streamStride = stride;
        return 0;
    }

    public int SetFVF(uint vertexFormat)
    {
        fvf = vertexFormat;
        return 0;
    }

    public int SetMaterial(void* source)
    {
        for (int i = 0; i < 68; i++)
            material[i] = ((byte*)source)[i];
        return 0;
    }

    /// <summary>
    /// Clears nothing, unlike Direct3D, which fills the given targets.
    /// </summary>
    public int Clear(uint count, void* rects, uint flags, uint color, float z, uint stencil) => 0;

    public int BeginScene() => 0;

    public int EndScene() => 0;

    public int DrawPrimitive(int type, uint startVertex, uint primitiveCount)
    {
        draws++;
        return 0;
    }

    public int DrawPrimitiveUP(int type, uint primitiveCount, void* vertexData, uint stride)
    {
        draws++;
        return 0;
    }

    public int Present(tagRECT* sourceRect, tagRECT* destRect, HWND__* window, void* dirtyRegion)
    {
        Console.WriteLine("frame " + ++Module.presentedFrames + ": " + draws + " draws");
        draws = 0;
        return 0;
    }

    public int CreateVertexBuffer(uint length, uint usage, uint fvf, int pool, IDirect3DVertexBuffer9** vertexBuffer, void* sharedHandle)
    {
        *vertexBuffer = Module.HostObject<IDirect3DVertexBuffer9>();
        (*vertexBuffer)->data = Module.calloc(1, length);
        return 0;
    }

    public uint Release()
    {
        fixed (IDirect3DDevice9* self = &this)
            Module.free(self);
        return 0;
    }
}

public unsafe struct ID3DXMesh
{
    public IDirect3DDevice9* device;

    public int DrawSubset(uint attributeId)
    {
        device->draws++;
        return 0;
    }

    public int CloneMeshFVF(uint options, uint fvf, IDirect3DDevice9* targetDevice, ID3DXMesh** cloneMesh)
    {
        *cloneMesh = Module.HostObject<ID3DXMesh>();
        (*cloneMesh)->device = targetDevice;
        return 0;
    }

    public uint Release()
    {
        fixed (ID3DXMesh* self = &this)
            Module.free(self);
        return 0;
    }
}

// The loaders make no skinned meshes, so no skin info is ever handed out.
public unsafe struct ID3DXSkinInfo
{
    public uint GetNumBones() => 0;

    public sbyte* GetBoneName(uint bone) => null;
}

public unsafe struct ID3DXEffect
{
    public int SetTechnique(sbyte* technique) => 0;

    /// <summary>
    /// Always one pass, where D3DX reports the pass count of the current technique.
    /// </summary>
    public int Begin(uint* passes, uint flags)
    {
        *passes = 1;
        return 0;
    }

    public int BeginPass(uint pass) => 0;

    public int EndPass() => 0;

    public int End() => 0;

    public int CommitChanges() => 0;

    public int SetFloat(sbyte* name, float value) => 0;

    public int SetTexture(sbyte* name, IDirect3DBaseTexture9* texture) => 0;

    public int SetInt(sbyte* name, int value) => 0;

    public int SetValue(sbyte* name, void* data, uint bytes) => 0;
}

internal unsafe partial class Module
{
    internal static int presentedFrames;

    public static IDirect3D9* Direct3DCreate9(uint sdkVersion) => HostObject<IDirect3D9>();

    public static D3DXMATRIX* D3DXMatrixMultiply(D3DXMATRIX* result, D3DXMATRIX* left, D3DXMATRIX* right)
    {
        float* a = (float*)left, b = (float*)right, m = stackalloc float[16];
        for (int r = 0; r < 4; r++)
            for (int c = 0; c < 4; c++)
                m[r * 4 + c] = a[r * 4] * b[c] + a[r * 4 + 1] * b[4 + c] + a[r * 4 + 2] * b[8 + c] + a[r * 4 + 3] * b[12 + c];
        for (int i = 0; i < 16; i++)
            ((float*)result)[i] = m[i];
        return result;
    }

    public static int D3DXCreateTextureFromFileA(IDirect3DDevice9* device, sbyte* fileName, IDirect3DTexture9** texture)
    {
        *texture = HostObject<IDirect3DTexture9>();
        return 0;
    }

    // The loaders make no mesh data, so there is nothing to compute.
    public static int D3DXComputeNormals(ID3DXBaseMesh* mesh, uint* adjacency) => 0;

    public static int D3DXComputeTangent(ID3DXMesh* mesh, uint texStage, uint tangentIndex, uint binormIndex, uint wrap, uint* adjacency) => 0;

    // Frees the children and siblings first, then the frame through the allocator's DestroyFrame
    // (AllocateHierarchy_DestroyFrame).
    public static int D3DXFrameDestroy(_D3DXFRAME* frameRoot, ID3DXAllocateHierarchy* allocator)
    {
        if (frameRoot == null)
            return 0;
        D3DXFrameDestroy(frameRoot->pFrameFirstChild, allocator);
        D3DXFrameDestroy(frameRoot->pFrameSibling, allocator);
        // Mesh containers are not handed to DestroyMeshContainer here, unlike D3DX, which destroys
        // each frame's containers as well.
        return AllocateHierarchy_DestroyFrame((CAllocateHierarchy*)allocator, frameRoot);
    }

    public static _D3DXFRAME* D3DXFrameFind(_D3DXFRAME* frameRoot, sbyte* name)
    {
        if (frameRoot == null)
            return null;
        if (frameRoot->Name != null && _mbscmp((byte*)frameRoot->Name, (byte*)name) == 0)
            return frameRoot;
        _D3DXFRAME* found = D3DXFrameFind(frameRoot->pFrameFirstChild, name);
        return found != null ? found : D3DXFrameFind(frameRoot->pFrameSibling, name);
    }

    public static int D3DXCreateLine(IDirect3DDevice9* device, ID3DXLine** line)
    {
        *line = HostObject<ID3DXLine>();
        return 0;
    }

    // A mesh with no materials; the optional buffers are blank ones.
    public static int D3DXLoadMeshFromXA(sbyte* fileName, uint options, IDirect3DDevice9* device, ID3DXBuffer** adjacency, ID3DXBuffer** materials, ID3DXBuffer** effectInstances, uint* materialCount, ID3DXMesh** mesh)
    {
        *mesh = HostObject<ID3DXMesh>();
        (*mesh)->device = device;
        if (adjacency != null)
            *adjacency = HostObject<ID3DXBuffer>();
        if (materials != null)
            *materials = HostObject<ID3DXBuffer>();
        if (effectInstances != null)
            *effectInstances = HostObject<ID3DXBuffer>();
        if (materialCount != null)
            *materialCount = 0;
        return 0;
    }

    // One unnamed frame (an empty name), with room for the combined matrix a derived frame keeps at 80 (EngineHelpers.cs).
    public static int D3DXLoadMeshHierarchyFromXA(sbyte* fileName, uint options, IDirect3DDevice9* device, ID3DXAllocateHierarchy* allocator, ID3DXLoadUserData* userDataLoader, _D3DXFRAME** frameHierarchy, ID3DXAnimationController** animationController)
    {
        *frameHierarchy = (_D3DXFRAME*)calloc(1, (uint)sizeof(_D3DXFRAME) + 64);
        (*frameHierarchy)->Name = (sbyte*)calloc(1, 1);
        if (animationController != null)
            *animationController = HostObject<ID3DXAnimationController>();
        return 0;
    }
}
