/*
 * Tests the meshes and the shader objects on the device from EffectTests.Device, whose recorded
 * draw count, vertex format, material, transforms, textures, render states and stream stride the
 * tests read back. Plain, animated and morph meshes are created from file names, drawn, then
 * released, and every release routine is checked for zeroing the fields it owns. Frame builds
 * frame trees by hand so that the tree walks can be traced. The shadow tests cover edge
 * bookkeeping and stencil states, and the last two tests cover enabling and releasing the shaders.
 */
using Xunit;

// The meshes (load, frame-tree walks, draw, morph, shadow, release) and the shader objects.
public unsafe class MeshTests
{
    /// <summary>
    /// 16 zeroed bytes, so names of up to 15 characters stay terminated.
    /// </summary>
    static sbyte* Name(string text)
    {
        sbyte* name = (sbyte*)Module.calloc(16, 1);
        for (int i = 0; i < text.Length; i++)
            name[i] = (sbyte)text[i];
        return name;
    }

    /// <summary>
    /// MYUD3D keeps its Direct3D device pointer at +64.
    /// </summary>
    static IDirect3DDevice9* Device(MYUD3D* d3d) => *(IDirect3DDevice9**)((byte*)d3d + 64);

    // Job: a mesh loads in the asked vertex format, is drawn subset by subset with its materials and is released.
    [Fact]
    public void MeshLoadsInItsFormatDrawsItsSubsetsAndIsReleased()
    {
        MYUD3D* d3d = EffectTests.Device();
        CD3DMesh* mesh = Module.Mesh_Construct((CD3DMesh*)Module.calloc(1, (uint)sizeof(CD3DMesh)));
        // A return of 0 means success, and the vertex format asked for is kept in m_dwFVF.
        Assert.Equal(0, Module.Mesh_Create(mesh, (UD3D*)d3d, Name("ship.x"), 0x112u, 1));
        Assert.NotEqual(0, mesh->m_pLocalMesh);
        Assert.Equal(0x112, mesh->m_dwFVF);
        // A file with two materials: the loader stand-in hands back none, so they are given here.
        mesh->m_dwNumMaterials = 2;
        // Materials are 68-byte records, and +8 points at a parallel array of 4-byte texture
        // pointers. Only the second material's first float is 0.5, so reading 0.5 on the device
        // shows it was set last, once per subset, over two draws.
        mesh->m_pMaterials = (int)Module.calloc(2, 68);
        *(int*)((byte*)mesh + 8) = (int)Module.calloc(2, 4);
        *(float*)(mesh->m_pMaterials + 68) = 0.5f;
        Module.DrawMesh(mesh, (UD3D*)d3d);
        Assert.Equal(2, Device(d3d)->draws);
        Assert.Equal(0x112u, Device(d3d)->fvf);
        Assert.Equal(0.5f, *(float*)Device(d3d)->material);
        Module.DeleteMesh(mesh, 0);
        // Summing the four fields checks that DeleteMesh zeroed each of them.
        Assert.Equal(0, mesh->m_pLocalMesh + mesh->m_pMaterials + *(int*)((byte*)mesh + 8) + mesh->m_dwNumMaterials);
        Module.Mesh_Destroy(mesh);
    }

    [Fact]
    public void MaterialsAndTexturesOutOfRangeFail()
    {
        MYUD3D* d3d = EffectTests.Device();
        CD3DMesh* mesh = Module.Mesh_Construct((CD3DMesh*)Module.calloc(1, (uint)sizeof(CD3DMesh)));
        // -2147467259 is E_FAIL. With no materials both calls fail. With one material, index 0
        // works for SetMaterial, but index 1 fails, and so does SetTexture with last argument 1.
        Assert.Equal(-2147467259, Module.Mesh_SetMaterial(mesh, (UD3D*)d3d, 0));
        Assert.Equal(-2147467259, Module.Mesh_SetTexture(mesh, (UD3D*)d3d, 0, 0));
        mesh->m_dwNumMaterials = 1;
        mesh->m_pMaterials = (int)Module.calloc(1, 68);
        *(int*)((byte*)mesh + 8) = (int)Module.calloc(1, 4);
        Assert.Equal(0, Module.Mesh_SetMaterial(mesh, (UD3D*)d3d, 0));
        Assert.Equal(-2147467259, Module.Mesh_SetMaterial(mesh, (UD3D*)d3d, 1));
        Assert.Equal(-2147467259, Module.Mesh_SetTexture(mesh, (UD3D*)d3d, 0, 1));
    }

    // A frame with its name, a combined matrix whose _41 is x, and a container of the given number of materials.
    static _D3DXFRAME* Frame(MYUD3D* d3d, string name, float x, uint materials)
    {
        // The extra 64 bytes hold a combined matrix at +80; +48 within it is _41, the thirteenth
        // float.
        _D3DXFRAME* frame = (_D3DXFRAME*)Module.calloc(1, (uint)sizeof(_D3DXFRAME) + 64);
        frame->Name = Name(name);
        *(float*)((byte*)frame + 80 + 48) = x;
        if (materials != 0)
        {
            // A 40-byte container with the mesh at +8, an array of 72-byte materials at +12 and
            // their count at +20.
            byte* container = (byte*)Module.calloc(1, 40);
            Module.D3DXLoadMeshFromXA(null, 0, Device(d3d), null, null, null, null, (ID3DXMesh**)(container + 8));
            *(int*)(container + 12) = (int)Module.calloc(materials, 72);
            *(uint*)(container + 20) = materials;
            frame->pMeshContainer = (_D3DXMESHCONTAINER*)container;
        }
        return frame;
    }

    [Fact]
    public void FrameTreeWalksDrawEveryContainerAndFindMatricesByName()
    {
        MYUD3D* d3d = EffectTests.Device();
        CD3DMeshAnimation* animation = Module.MeshAnimation_Construct((CD3DMeshAnimation*)Module.calloc(1, (uint)sizeof(CD3DMeshAnimation)));
        // Tree: root has containers of 2 and 1 materials; its sibling "leg" has none but has a
        // child "foot" with 1; its child "arm" has 1. Drawing every subset of every container
        // gives 2 + 1 + 1 + 1 = 5.
        _D3DXFRAME* root = Frame(d3d, "root", 1f, 2);
        root->pMeshContainer->pNextMeshContainer = Frame(d3d, "", 0f, 1)->pMeshContainer;
        root->pFrameSibling = Frame(d3d, "leg", 3f, 0);
        root->pFrameFirstChild = Frame(d3d, "arm", 7f, 1);
        root->pFrameSibling->pFrameFirstChild = Frame(d3d, "foot", 5f, 1);
        animation->m_pD3D = (int)d3d;
        animation->m_pFrameRoot = (int)root;
        Module.MeshAnimation_Draw(animation);
        Assert.Equal(5, Device(d3d)->draws);
        // The last transform written has arm's x of 7 as _41 of matrix slot 256, so arm, the first
        // child, is drawn after the sibling branch.
        Assert.Equal(7f, Device(d3d)->transforms[256 * 16 + 12]);
        Module.MeshAnimationToShadow_Draw((CD3DMeshAnimationToShadow*)animation, (UD3D*)d3d);
        // The shadow draw walks the same tree and adds another 5 draws.
        Assert.Equal(10, Device(d3d)->draws);
        D3DXMATRIX matrix = default;
        int found = 0;
        // The search reaches foot through the sibling's child. found is only ever set on a match,
        // so it must be reset before each search, and an unknown name leaves it 0.
        Module.MeshAnimation_FindFrameMatrix(animation, root, Name("foot"), &matrix, &found);
        Assert.Equal(1, found);
        Assert.Equal(5f, matrix._41);
        found = 0;
        Module.MeshAnimation_FindFrameMatrix(animation, root, Name("hand"), &matrix, &found);
        Assert.Equal(0, found);
    }

    [Fact]
    public void AnimatedMeshLoadsItsTreeAndTextureAndReleasesThem()
    {
        MYUD3D* d3d = EffectTests.Device();
        CD3DMeshAnimation* animation = Module.MeshAnimation_Construct((CD3DMeshAnimation*)Module.calloc(1, (uint)sizeof(CD3DMeshAnimation)));
        // Create returns 0 and sets both the frame root and the shadow texture. The loaded root's
        // name matches "", as the search below shows.
        Assert.Equal(0, Module.MeshAnimation_Create(animation, (UD3D*)d3d, Name("boss.x"), Name("boss.bmp"), 0x112u, 0));
        Assert.NotEqual(0, animation->m_pFrameRoot);
        Assert.NotEqual(0, animation->m_pShadowTexture);
        Assert.Equal((int)d3d, Module.MeshAnimation_GetD3D(animation));
        D3DXMATRIX matrix = default;
        int found = 0;
        Module.MeshAnimation_FindFrameMatrix(animation, Module.MeshAnimation_GetFrameRoot(animation), Name(""), &matrix, &found);
        Assert.Equal(1, found);
        Module.MeshAnimation_SetTexture(animation, (UD3D*)d3d, 1);
        // SetTexture with stage 1 binds the shadow texture to the device's slot 1.
        Assert.Equal(animation->m_pShadowTexture, Device(d3d)->textures[1]);
        Module.MeshAnimation_Destruct(animation);
        // Destruct zeroes the root, the controller, the shadow texture and the device pointer.
        Assert.Equal(0, animation->m_pFrameRoot + animation->m_pAnimController + animation->m_pShadowTexture + animation->m_pD3D);
    }

    [Fact]
    public void MorphLoadsEveryPatternWorksOnlyLoadedAndReleasesThem()
    {
        MYUD3D* d3d = EffectTests.Device();
        byte* morph = (byte*)Module.calloc(1, (uint)sizeof(CD3DMORPH));
        Module.Mesh_Construct((CD3DMesh*)morph);
        // Before Create, SetFVF fails and the material count is 0.
        Assert.Equal(-2147467259, Module.Morph_SetFVF((CD3DMORPH*)morph, (UD3D*)d3d));
        Assert.Equal(0u, Module.Morph_GetNumMaterials((CD3DMORPH*)morph));
        sbyte** names = stackalloc sbyte*[] { Name("a.x"), Name("b.x"), Name("c.x") };
        Assert.Equal(0, Module.Morph_Create((CD3DMORPH*)morph, (UD3D*)d3d, names, 3, 0x152u, 0));
        // The pattern count goes to +28 and a table of 24-byte entries to +24. The third entry's
        // first field is filled, so every pattern loaded.
        Assert.Equal(3, *(int*)(morph + 28));
        Assert.NotEqual(0, *(int*)((byte*)*(int*)(morph + 24) + 2 * 24));
        Assert.Equal(0, Module.Morph_SetFVF((CD3DMORPH*)morph, (UD3D*)d3d));
        Assert.Equal(0x152u, Device(d3d)->fvf);
        // After Destruct, +0, +24 and +28 are 0 and SetMaterial fails again.
        Module.Morph_Destruct((CD3DMORPH*)morph);
        Assert.Equal(0, *(int*)(morph + 24) + *(int*)(morph + 28) + *(int*)morph);
        Assert.Equal(-2147467259, Module.Morph_SetMaterial((CD3DMORPH*)morph, (UD3D*)d3d));
    }

    [Fact]
    public void ShadowEdgesSharedByTwoFacesCancelAndTheVolumeDrawsBetweenItsStates()
    {
        MYUD3D* d3d = EffectTests.Device();
        SHADOW_VOLUME* shadow = d3d->mpShadowVolume;
        ushort* edges = stackalloc ushort[16];
        uint count = 0;
        // Trace: (0,1), (1,2) and (2,0) give [0,1,1,2,2,0]. (1,0) matches (0,1) in reverse, so the
        // last pair (2,0) moves into that place and the count drops to 2, giving [2,0,1,2]. (0,2)
        // and (2,1) then cancel the rest.
        Module.ShadowVolume_AddEdge(shadow, edges, &count, 0, 1);
        Module.ShadowVolume_AddEdge(shadow, edges, &count, 1, 2);
        Module.ShadowVolume_AddEdge(shadow, edges, &count, 2, 0);
        Module.ShadowVolume_AddEdge(shadow, edges, &count, 1, 0);
        Assert.Equal(2u, count);
        Assert.Equal(new ushort[] { 2, 0, 1, 2 }, new[] { edges[0], edges[1], edges[2], edges[3] });
        Module.ShadowVolume_AddEdge(shadow, edges, &count, 0, 2);
        Module.ShadowVolume_AddEdge(shadow, edges, &count, 2, 1);
        Assert.Equal(0u, count);

        *(int*)((byte*)shadow + 384012) = 1;
        // With the int at +384012 set to 1, the stencil setup leaves state 185 at 1 and state 55
        // at 7.
        Module.ShadowVolume_SetStencilStates(shadow, (UD3D*)d3d);
        Assert.Equal(1u, Device(d3d)->renderStates[185]);
        Assert.Equal(7u, Device(d3d)->renderStates[55]);
        // One draw, after which states 185 and 52 are back at 0 and the stream stride is 20.
        Module.ShadowVolume_DrawShadow(shadow, (UD3D*)d3d);
        Assert.Equal(1, Device(d3d)->draws);
        Assert.Equal(0u, Device(d3d)->renderStates[185]);
        Assert.Equal(0u, Device(d3d)->renderStates[52]);
        Assert.Equal(20u, Device(d3d)->streamStride);
    }

    // Job: the shaders the start makes work only once loaded (and, where they have one, switched on) and are released.
    [Fact]
    public void ShadersWorkOnlyLoadedAndSwitchedOnAndAreAllReleased()
    {
        MYUD3D* d3d = EffectTests.Device();
        // The start makes these shaders. Each must first be loaded, then reports disabled until
        // SetEnable(1).
        FHONG_SHADE* phong = (FHONG_SHADE*)d3d->FhongShade;
        STEALTH* stealth = (STEALTH*)d3d->Stealth;
        EffectTests.Load(phong);
        EffectTests.Load(stealth);
        Assert.Equal(0, Module.FhongShade_IsEnabled(phong));
        Assert.Equal(0, Module.Stealth_IsEnabled(stealth));
        Module.FhongShade_SetEnable(phong, 1);
        Module.Stealth_SetEnable(stealth, 1);
        Assert.Equal(1, Module.FhongShade_IsEnabled(phong));
        Assert.Equal(1, Module.Stealth_IsEnabled(stealth));
        Module.MyUD3D_DeleteEffects(d3d);
        // DeleteEffects zeroes every shader field from +152 to +216 except +168, and UcSquare1
        // too. The second call runs on fields that are already cleared.
        for (int field = 152; field <= 216; field += 4)
            Assert.True(field == 168 || *(int*)((byte*)d3d + field) == 0, "field " + field);
        Assert.Equal(0, d3d->UcSquare1);
        Module.MyUD3D_DeleteEffects(d3d);
    }

    [Fact]
    public void ReleasingAShaderDropsEveryObjectItOwnsOnce()
    {
        MYUD3D* d3d = EffectTests.Device();
        byte* shimmer = (byte*)d3d->Shimmer;
        EffectTests.Load(shimmer);
        // Textures go into +12 and +40, the two fields the destructor releases besides the effect.
        for (int field = 12; field <= 40; field += 28)
            Module.D3DXCreateTextureFromFileA(Device(d3d), null, (IDirect3DTexture9**)(shimmer + field));
        Module.Shimmer_Destruct((SHIMMER*)shimmer);
        // Every int from +0 to +40 is 0 afterwards, and a second Destruct runs on those zeroed
        // fields.
        for (int field = 0; field <= 40; field += 4)
            Assert.Equal(0, *(int*)(shimmer + field));
        Module.Shimmer_Destruct((SHIMMER*)shimmer);
        byte* fog = (byte*)d3d->FogShader;
        EffectTests.Load(fog);
        // The fog shader owns its effect at +0 and a texture at +52. It is valid with both loaded,
        // and after Destruct both are 0 and it is no longer valid.
        Module.D3DXCreateTextureFromFileA(Device(d3d), null, (IDirect3DTexture9**)(fog + 52));
        Assert.Equal(1, Module.FogShader_IsValid((FOG_SHADER*)fog));
        Module.FogShader_Destruct((FOG_SHADER*)fog);
        Assert.Equal(0, *(int*)fog + *(int*)(fog + 52));
        Assert.Equal(0, Module.FogShader_IsValid((FOG_SHADER*)fog));
    }
}
