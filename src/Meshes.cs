// Mesh loading and release. A CD3DMesh keeps its mesh at 0, its materials (D3DMATERIAL9, 68 bytes
// each) at 4, one texture per material at 8, their count at 12 and the FVF at 16. A
// CD3DMeshAnimation keeps its UD3D at 4, the FVF at 8, its texture at 12, the frame root at 16 and
// the animation controller at 20.
internal unsafe partial class Module
{
    /// <summary>
    /// Loads the mesh file (LoadMeshFromX) with its materials and the texture each material names
    /// (none where it names no file). The mesh is cloned to dwFVF, which Mesh_SetFVF sets before
    /// drawing; with TangentFlg its normals and then its tangents (into texture coordinate set 1)
    /// are computed. Returns the first failing HRESULT.
    /// </summary>
    public static unsafe int Mesh_Create(CD3DMesh* self, UD3D* ud3d, sbyte* strFilename, uint dwFVF, int TangentFlg)
    {
        IDirect3DDevice9* device = *(IDirect3DDevice9**)((nint)ud3d + 64);
        ID3DXBuffer* adjacency;
        ID3DXBuffer* materials;
        ID3DXMesh* mesh;
        ID3DXMesh* clone;
        uint count;
        // D3DXMESH_MANAGED.
        int hr = LoadMeshFromX(ud3d, strFilename, 0x220u, &adjacency, &materials, null, &count, &mesh);
        if (hr < 0)
            return hr;
        hr = mesh->CloneMeshFVF(0x220u, dwFVF, device, &clone);
        mesh->Release();
        if (hr >= 0)
        {
            if (TangentFlg != 0)
            {
                D3DXComputeNormals((ID3DXBaseMesh*)clone, (uint*)adjacency->GetBufferPointer());
                D3DXComputeTangent(clone, 0u, 1u, 0xFFFFFFFFu, 0u, (uint*)adjacency->GetBufferPointer());
            }
            self->m_pLocalMesh = (int)clone;
            self->m_dwFVF = (int)dwFVF;
            self->m_dwNumMaterials = (int)count;
            self->m_pMaterials = (int)@new(count * 68u);
            *(int*)((nint)self + 8) = (int)@new(count * 4u);
            // Each D3DXMATERIAL is the D3DMATERIAL9 followed by the texture file name.
            byte* material = (byte*)materials->GetBufferPointer();
            for (uint i = 0; i < count; i++)
            {
                IDirect3DTexture9** texture = (IDirect3DTexture9**)(*(int*)((nint)self + 8) + (int)(i * 4u));
                memcpy((void*)(self->m_pMaterials + (int)(i * 68u)), material + i * 72u, 68u);
                *texture = null;
                if (*(sbyte**)(material + i * 72u + 68u) != null)
                    D3DXCreateTextureFromFileA(device, *(sbyte**)(material + i * 72u + 68u), texture);
            }
        }
        adjacency->Release();
        materials->Release();
        return hr;
    }

    /// <summary>
    /// Returns E_FAIL (-2147467259) when there are no textures or the index is out of range, as
    /// Mesh_SetMaterial does for the materials.
    /// </summary>
    public static unsafe int Mesh_SetTexture(CD3DMesh* self, UD3D* ud3d, uint Stage, uint p_Index)
    {
        int result;
        if (*(int*)((nint)self + 8) != 0 && (uint)self->m_dwNumMaterials > p_Index)
        {
            result = SetTexture(ud3d, Stage, *(int*)(*(int*)((nint)self + 8) + (int)(p_Index * 4u)));
        }
        else
        {
            result = -2147467259;
        }

        return result;
    }

    /// <summary>
    /// Releases the textures and the mesh and frees the two arrays, leaving the fields
    /// Mesh_Construct clears at 0, so a second call does nothing.
    /// </summary>
    public static unsafe void Mesh_Destroy(CD3DMesh* self)
    {
        if (*(int*)((nint)self + 8) != 0)
        {
            for (int i = 0; i < self->m_dwNumMaterials; i++)
                SafeRelease((IUnknown**)(*(int*)((nint)self + 8) + i * 4));
            delete((void*)*(int*)((nint)self + 8));
            *(int*)((nint)self + 8) = 0;
        }
        if (self->m_pMaterials != 0)
        {
            delete((void*)self->m_pMaterials);
            self->m_pMaterials = 0;
        }
        SafeRelease((IUnknown**)&self->m_pLocalMesh);
        self->m_dwNumMaterials = 0;
    }

    /// <summary>
    /// Releases the animation controller, then the frame tree through a CAllocateHierarchy (whose
    /// AllocateHierarchy_DestroyFrame frees each frame), then the texture.
    /// </summary>
    public static unsafe void MeshAnimation_Destruct(CD3DMeshAnimation* self)
    {
        CAllocateHierarchy allocator;
        SafeRelease((IUnknown**)&self->m_pAnimController);
        if (self->m_pFrameRoot != 0)
        {
            D3DXFrameDestroy((_D3DXFRAME*)self->m_pFrameRoot, ConstructAllocateHierarchy((ID3DXAllocateHierarchy*)&allocator));
            self->m_pFrameRoot = 0;
        }
        SafeRelease((IUnknown**)&self->m_pShadowTexture);
        self->m_pD3D = 0;
    }

    /// <summary>
    /// Loads the frame tree and its animation (LoadMeshHierarchyFromX, through a
    /// CAllocateHierarchy), points every skinned mesh at its bones
    /// (MeshAnimation_SetupBoneMatrixPointers) and loads the texture MeshAnimation_SetTexture sets.
    /// The skinning method is for the allocator's mesh containers, which are made in the D3DX
    /// loader. Returns the first failing HRESULT.
    /// </summary>
    public static unsafe int MeshAnimation_Create(CD3DMeshAnimation* self, UD3D* ud3d, sbyte* xFilename, sbyte* texFilename, uint dwFVF, int p_SkinningMethod)
    {
        CAllocateHierarchy allocator;
        int hr;
        self->m_pD3D = (int)ud3d;
        *(uint*)((nint)self + 8) = dwFVF;
        // D3DXMESH_MANAGED.
        hr = LoadMeshHierarchyFromX(ud3d, xFilename, 0x220u, ConstructAllocateHierarchy((ID3DXAllocateHierarchy*)&allocator), null, (_D3DXFRAME**)&self->m_pFrameRoot, (ID3DXAnimationController**)&self->m_pAnimController);
        if (hr < 0)
            return hr;
        hr = MeshAnimation_SetupBoneMatrixPointers(self, (_D3DXFRAME*)self->m_pFrameRoot);
        if (hr < 0)
            return hr;
        if (texFilename != null)
            hr = D3DXCreateTextureFromFileA(*(IDirect3DDevice9**)((nint)ud3d + 64), texFilename, (IDirect3DTexture9**)&self->m_pShadowTexture);
        return hr;
    }

    /// <summary>
    /// Gives a skinned mesh container (skin info at 28) an array, at 36, of pointers to the combined
    /// matrix of each of its bones' frames. Returns E_OUTOFMEMORY (-2147024882) when the array
    /// cannot be made and E_FAIL when a bone has no frame.
    /// </summary>
    public static unsafe int MeshAnimation_SetupBoneMatrixPointersOnMesh(CD3DMeshAnimation* self, _D3DXMESHCONTAINER* meshContainer)
    {
        ID3DXSkinInfo* skinInfo = *(ID3DXSkinInfo**)((nint)meshContainer + 28);
        if (skinInfo == null)
            return 0;
        uint bones = skinInfo->GetNumBones();
        int* matrices = (int*)@new(bones * 4u);
        if (matrices == null)
            return -2147024882;
        *(int**)((nint)meshContainer + 36) = matrices;
        for (uint i = 0; i < bones; i++)
        {
            _D3DXFRAME* frame = D3DXFrameFind((_D3DXFRAME*)self->m_pFrameRoot, skinInfo->GetBoneName(i));
            if (frame == null)
                return -2147467259;
            matrices[i] = (int)((nint)frame + FrameCombinedMatrixOffset);
        }
        return 0;
    }

    public static unsafe void Morph_Destruct(CD3DMORPH* self)
    {
        Morph_Destroy(self);
        Mesh_Destruct((CD3DMesh*)self);
    }
}
