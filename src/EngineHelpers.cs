internal partial class Module
{
    /// <summary>
    /// Byte offsets into a frame record, used by the tree walkers below. The three link slots are 4
    /// bytes apart. The frame's name pointer sits at offset 0, and its combined matrix starts at
    /// offset 80.
    /// </summary>
    private const int FrameMeshContainerOffset = 68;
    private const int FrameSiblingOffset = 72;
    private const int FrameFirstChildOffset = 76;
    private const int FrameCombinedMatrixOffset = 80;
    /// <summary>
    /// Offset of the link to the next mesh container. The containers of one frame form a singly
    /// linked list, and MeshAnimation_DrawFrame walks that list until it reaches a null link.
    /// </summary>
    private const int MeshContainerNextOffset = 32;
    /// <summary>
    /// Morph layout: offset 24 holds a malloc'd array of 24-byte mesh records, and offset 28 holds
    /// how many records it has. The Morph_* getters treat a non-zero count as meaning the morph has
    /// been created.
    /// </summary>
    private const int MorphMeshesOffset = 24;
    private const int MorphPatternCountOffset = 28;

    /// <summary>
    /// Frees the frame's name string (the pointer at offset 0) and then the frame itself. The self
    /// argument is not used, and the method always returns 0.
    /// </summary>
    public static unsafe int AllocateHierarchy_DestroyFrame(CAllocateHierarchy* self, _D3DXFRAME* pFrameToFree)
    {
        sbyte** name = (sbyte**)pFrameToFree;
        if (*name != null)
        {
            delete(*name);
            *name = null;
        }
        if (pFrameToFree != null)
        {
            delete(pFrameToFree);
        }
        return 0;
    }

    /// <summary>
    /// Zeroes the int fields at offsets 4, 12, 16 and 20. Offset 16 is the root frame that
    /// MeshAnimation_Draw starts from, and offset 12 is the value MeshAnimation_SetTexture passes
    /// on, so both read 0 until something else sets them.
    /// </summary>
    public static unsafe CD3DMeshAnimation* MeshAnimation_Construct(CD3DMeshAnimation* self)
    {
        byte* fields = (byte*)self;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 20) = 0;
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 4) = 0;
        return self;
    }

    /// <summary>
    /// Walks the frame tree depth-first: this frame's mesh container, then its sibling, then its
    /// first child. Only the container attached directly to the frame is handled, not any
    /// containers linked after it. The first negative result from any step is returned at once and
    /// the rest of the tree is skipped; 0 means every visited container succeeded.
    /// </summary>
    public static unsafe int MeshAnimation_SetupBoneMatrixPointers(CD3DMeshAnimation* self, _D3DXFRAME* pFrame)
    {
        byte* frame = (byte*)pFrame;
        int hr;
        _D3DXMESHCONTAINER* meshContainer = *(_D3DXMESHCONTAINER**)(frame + FrameMeshContainerOffset);
        if (meshContainer != null)
        {
            hr = MeshAnimation_SetupBoneMatrixPointersOnMesh(self, meshContainer);
            if (hr < 0)
            {
                return hr;
            }
        }
        // Siblings are reached by recursion rather than a loop, so a long sibling chain makes the
        // call stack as deep as the chain is long.
        _D3DXFRAME* sibling = *(_D3DXFRAME**)(frame + FrameSiblingOffset);
        if (sibling != null)
        {
            hr = MeshAnimation_SetupBoneMatrixPointers(self, sibling);
            if (hr < 0)
            {
                return hr;
            }
        }
        _D3DXFRAME* firstChild = *(_D3DXFRAME**)(frame + FrameFirstChildOffset);
        if (firstChild != null)
        {
            hr = MeshAnimation_SetupBoneMatrixPointers(self, firstChild);
            if (hr < 0)
            {
                return hr;
            }
        }
        return 0;
    }

    public static unsafe int MeshAnimation_SetTexture(CD3DMeshAnimation* self, UD3D* ud3d, uint Stage)
    {
        // Passes the int field at offset 12 to SetTexture for the given texture stage.
        return SetTexture(ud3d, Stage, *(int*)((byte*)self + 12));
    }

    /// <summary>
    /// Passes the uint at offset 8 to SetFVF as the vertex format and returns SetFVF's result
    /// unchanged.
    /// </summary>
    public static unsafe int MeshAnimation_SetFVF(CD3DMeshAnimation* self, UD3D* ud3d)
    {
        return SetFVF(ud3d, *(uint*)((byte*)self + 8));
    }

    public static unsafe void MeshAnimation_Draw(CD3DMeshAnimation* self)
    {
        // The root frame pointer at offset 16 must be non-null, because MeshAnimation_DrawFrame
        // reads through it without checking.
        MeshAnimation_DrawFrame(self, *(_D3DXFRAME**)((byte*)self + 16));
    }

    /// <summary>
    /// Visits frames in the same order as MeshAnimation_SetupBoneMatrixPointers, but draws every
    /// container in the frame's linked list, passing this frame along with each one. No result is
    /// checked or returned.
    /// </summary>
    public static unsafe void MeshAnimation_DrawFrame(CD3DMeshAnimation* self, _D3DXFRAME* pFrame)
    {
        byte* frame = (byte*)pFrame;
        _D3DXMESHCONTAINER* meshContainer = *(_D3DXMESHCONTAINER**)(frame + FrameMeshContainerOffset);
        while (meshContainer != null)
        {
            MeshAnimationDrawContainer(self, meshContainer, pFrame);
            // Moves to the next container through MeshContainerNextOffset; the loop ends when that
            // link is null.
            meshContainer = *(_D3DXMESHCONTAINER**)((byte*)meshContainer + MeshContainerNextOffset);
        }
        _D3DXFRAME* sibling = *(_D3DXFRAME**)(frame + FrameSiblingOffset);
        if (sibling != null)
        {
            MeshAnimation_DrawFrame(self, sibling);
        }
        _D3DXFRAME* firstChild = *(_D3DXFRAME**)(frame + FrameFirstChildOffset);
        if (firstChild != null)
        {
            MeshAnimation_DrawFrame(self, firstChild);
        }
    }

    /// <summary>
    /// Depth-first search by frame name. On a match, the 64-byte combined matrix (16 floats) at
    /// offset 80 is copied out and *pFindFlg is set to 1; the matching frame's own sibling and
    /// child are then not visited. The flag is never set to 0 here, so the caller must clear it
    /// first. Frames reached later through an ancestor's walk are still compared, so a later frame
    /// with the same name overwrites the buffer.
    /// </summary>
    public static unsafe void MeshAnimation_FindFrameMatrix(CD3DMeshAnimation* self, _D3DXFRAME* pFrameBase, sbyte* pFrameName, D3DXMATRIX* mMatrixBuffer, int* pFindFlg)
    {
        byte* frame = (byte*)pFrameBase;
        // _tcscmp returns 0 for equal strings, so the name pointer at offset 0 of every visited
        // frame must be non-null.
        if (_tcscmp(*(sbyte**)frame, pFrameName) == 0)
        {
            memcpy(mMatrixBuffer, frame + FrameCombinedMatrixOffset, 64u);
            *pFindFlg = 1;
        }
        else
        {
            _D3DXFRAME* sibling = *(_D3DXFRAME**)(frame + FrameSiblingOffset);
            if (sibling != null)
            {
                MeshAnimation_FindFrameMatrix(self, sibling, pFrameName, mMatrixBuffer, pFindFlg);
            }
            _D3DXFRAME* firstChild = *(_D3DXFRAME**)(frame + FrameFirstChildOffset);
            if (firstChild != null)
            {
                MeshAnimation_FindFrameMatrix(self, firstChild, pFrameName, mMatrixBuffer, pFindFlg);
            }
        }
    }

    /// <summary>
    /// Allocates one 24-byte mesh record per file and loads file num into record num, growing the
    /// array at offset 24 by one record each pass. Then self, treated as a mesh, is loaded from the
    /// first file name. Example: 3 files give a 72-byte array with records at offsets 0, 24 and 48,
    /// and a pattern count of 3.
    /// </summary>
    public static unsafe int Morph_Create(CD3DMORPH* self, UD3D* ud3d, sbyte** strFilename, uint strFilenameCount, uint dwFVF, int TangentFlg)
    {
        byte* morph = (byte*)self;
        void** morphMeshes = (void**)(morph + MorphMeshesOffset);
        for (uint num = 0u; num < strFilenameCount; ++num)
        {
            // The first pass uses malloc; later passes realloc the block to its current size plus
            // 24 bytes, and realloc may move the block.
            if (*morphMeshes == null)
            {
                *morphMeshes = malloc(24u);
            }
            else
            {
                *morphMeshes = realloc(*morphMeshes, _msize(*morphMeshes) + 24u);
            }
            // Each record address is recomputed from the current base pointer, so the lookup stays
            // correct even if realloc moved the block. Any failed load returns the negative
            // failure code at once.
            if (Mesh_Create((CD3DMesh*)((byte*)*morphMeshes + num * 24u), ud3d, strFilename[num], dwFVF, TangentFlg) < 0)
            {
                return -2147467259;
            }
        }
        // strFilenameCount must be at least 1, since the first name is read here. The pattern
        // count is written only after every load, including this one, has succeeded; until then
        // the other Morph_* calls see 0 and return their fallback.
        if (Mesh_Create((CD3DMesh*)self, ud3d, *strFilename, dwFVF, TangentFlg) < 0)
        {
            return -2147467259;
        }
        *(int*)(morph + MorphPatternCountOffset) = (int)strFilenameCount;
        return 0;
    }

    /// <summary>
    /// Returns the base mesh's material count only once a morph has been created (pattern count
    /// non-zero); otherwise returns 0.
    /// </summary>
    public static unsafe uint Morph_GetNumMaterials(CD3DMORPH* self)
    {
        uint result;
        if (*(int*)((byte*)self + MorphPatternCountOffset) != 0)
        {
            result = Mesh_GetMaterialCount((CD3DMesh*)self);
        }
        else
        {
            result = 0u;
        }
        return result;
    }

    /// <summary>
    /// Applies material 0 of the base mesh if the morph has been created. Before creation, or after
    /// Morph_Destroy, it returns the negative failure code instead.
    /// </summary>
    public static unsafe int Morph_SetMaterial(CD3DMORPH* self, UD3D* ud3d)
    {
        int result;
        if (*(int*)((byte*)self + MorphPatternCountOffset) != 0)
        {
            result = Mesh_SetMaterial((CD3DMesh*)self, ud3d, 0u);
        }
        else
        {
            result = -2147467259;
        }
        return result;
    }

    /// <summary>
    /// Uses the same creation guard, then binds texture 0 of the base mesh to the given stage.
    /// </summary>
    public static unsafe int Morph_SetTexture(CD3DMORPH* self, UD3D* ud3d, uint Stage)
    {
        int result;
        if (*(int*)((byte*)self + MorphPatternCountOffset) != 0)
        {
            result = Mesh_SetTexture((CD3DMesh*)self, ud3d, Stage, 0u);
        }
        else
        {
            result = -2147467259;
        }
        return result;
    }

    /// <summary>
    /// Destroys each of the counted mesh records, frees their array, and resets the count so the
    /// getters report "not created". Calling it again does nothing more, because the count is then
    /// 0 and the pointer null.
    /// </summary>
    public static unsafe void Morph_Destroy(CD3DMORPH* self)
    {
        byte* morph = (byte*)self;
        void** morphMeshes = (void**)(morph + MorphMeshesOffset);
        int* patternOfCounts = (int*)(morph + MorphPatternCountOffset);
        if (*patternOfCounts != 0)
        {
            for (uint num = 0u; num < (uint)*patternOfCounts; ++num)
            {
                Mesh_Destroy((CD3DMesh*)((byte*)*morphMeshes + num * 24u));
            }
        }
        if (*morphMeshes != null)
        {
            free(*morphMeshes);
            *morphMeshes = null;
        }
        *patternOfCounts = 0;
    }

    /// <summary>
    /// Uses the same creation guard, then sets the base mesh's vertex format.
    /// </summary>
    public static unsafe int Morph_SetFVF(CD3DMORPH* self, UD3D* ud3d)
    {
        int result;
        if (*(int*)((byte*)self + MorphPatternCountOffset) != 0)
        {
            result = Mesh_SetFVF((CD3DMesh*)self, ud3d);
        }
        else
        {
            result = -2147467259;
        }
        return result;
    }

    /// <summary>
    /// Zeroes the int fields at offsets 0, 28, 32 and 36; offset 0 is the field
    /// DepthOfField_IsValid tests.
    /// </summary>
    public static unsafe DEPTH_OF_FIELD* DepthOfField_Construct(DEPTH_OF_FIELD* self)
    {
        byte* fields = (byte*)self;
        *(int*)fields = 0;
        *(int*)(fields + 32) = 0;
        *(int*)(fields + 28) = 0;
        *(int*)(fields + 36) = 0;
        return self;
    }

    /// <summary>
    /// A non-zero value at offset 0 counts as valid; the constructor leaves it at 0.
    /// </summary>
    public static unsafe int DepthOfField_IsValid(DEPTH_OF_FIELD* self)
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

    /// <summary>
    /// Zeroes the five consecutive int fields at offsets 0 through 16.
    /// </summary>
    public static unsafe DISOLVE* Disolve_Construct(DISOLVE* self)
    {
        byte* fields = (byte*)self;
        *(int*)fields = 0;
        *(int*)(fields + 12) = 0;
        *(int*)(fields + 4) = 0;
        *(int*)(fields + 8) = 0;
        *(int*)(fields + 16) = 0;
        return self;
    }

    /// <summary>
    /// Both construct and destruct leave the object untouched; construct just returns its argument.
    /// </summary>
    public static unsafe ERROR_LOG* ErrorLog_Construct(ERROR_LOG* self)
    {
        return self;
    }

    public static unsafe void ErrorLog_Destruct(ERROR_LOG* self)
    {
    }

    /// <summary>
    /// Zeroes the int fields at offsets 0, 20, 24 and 28.
    /// </summary>
    public static unsafe FADE_EFFECT* FadeEffect_Construct(FADE_EFFECT* self)
    {
        byte* fields = (byte*)self;
        *(int*)fields = 0;
        *(int*)(fields + 24) = 0;
        *(int*)(fields + 28) = 0;
        *(int*)(fields + 20) = 0;
        return self;
    }

    /// <summary>
    /// Initialises the two 64-byte matrices at offsets 36 and 100, which together end at 164. Then
    /// it zeroes offset 0 and the ints at 164 and 168.
    /// </summary>
    public static unsafe FHONG_SHADE* FhongShade_Construct(FHONG_SHADE* self)
    {
        byte* fields = (byte*)self;
        ConstructMatrix((D3DXMATRIX*)(fields + 36));
        ConstructMatrix((D3DXMATRIX*)(fields + 100));
        *(int*)fields = 0;
        *(int*)(fields + 164) = 0;
        *(int*)(fields + 168) = 0;
        return self;
    }

    public static unsafe int FhongShade_IsEnabled(FHONG_SHADE* self)
    {
        int result;
        // Reports active only when the field at offset 0 and the enable flag at 164 are both
        // non-zero. FhongShade_SetEnable changes only the flag at 164.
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

    /// <summary>
    /// Writes only the enable flag; the field at offset 0, which FhongShade_IsEnabled also requires
    /// to be non-zero, is left alone.
    /// </summary>
    public static unsafe void FhongShade_SetEnable(FHONG_SHADE* self, int Enable)
    {
        *(int*)((byte*)self + 164) = Enable;
    }

    /// <summary>
    /// Zeroes offset 0 and the six ints from 36 to 52; offset 0 is the field FogShader_IsValid
    /// tests.
    /// </summary>
    public static unsafe FOG_SHADER* FogShader_Construct(FOG_SHADER* self)
    {
        byte* fields = (byte*)self;
        *(int*)fields = 0;
        *(int*)(fields + 48) = 0;
        *(int*)(fields + 36) = 0;
        *(int*)(fields + 52) = 0;
        *(int*)(fields + 40) = 0;
        *(int*)(fields + 44) = 0;
        return self;
    }

    public static unsafe int FogShader_IsValid(FOG_SHADER* self)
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

    /// <summary>
    /// Integer power; a negative exponent gives the reciprocal (see PowInt).
    /// </summary>
    public static double pow(double _X, int _Y)
    {
        return PowInt(_X, _Y);
    }

    /// <summary>
    /// Dot product of the x and y components; for example (1,2)·(3,4) gives 11.
    /// </summary>
    public static unsafe float D3DXVec2Dot(D3DXVECTOR2* pV1, D3DXVECTOR2* pV2)
    {
        float* v1 = (float*)pV1;
        float* v2 = (float*)pV2;
        return v1[0] * v2[0] + v1[1] * v2[1];
    }

    /// <summary>
    /// Euclidean length sqrt(x² + y² + z²); for example (1,2,2) gives 3.
    /// </summary>
    public static unsafe float D3DXVec3Length(D3DXVECTOR3* pV)
    {
        float* v = (float*)pV;
        return sqrtf(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
    }

    /// <summary>
    /// BEZIER layout: the point array pointer is at offset 0 and the ushort point count at offset
    /// 4.
    /// </summary>
    public static unsafe ushort Bezier_GetPointCount(BEZIER* self)
    {
        return *(ushort*)((byte*)self + 4);
    }

    public static unsafe D3DXVECTOR3* Bezier_GetPoints(BEZIER* self)
    {
        return *(D3DXVECTOR3**)self;
    }

    /// <summary>
    /// Multiplies 1 by x, y times, so y = 0 gives 1 and powfd(2, 3) gives 8 after three passes. It
    /// takes y steps, unlike the squaring loop in PowInt.
    /// </summary>
    public static double powfd(double x, uint y)
    {
        double result = 1d;
        for (uint i = 0u; i < y; i++)
        {
            result = result * x;
        }
        return result;
    }

    /// <summary>
    /// Recursive n!, where 0 and 1 both give 1. Results above 12! = 479001600 don't fit in a uint.
    /// </summary>
    public static uint GetFactorial(uint n)
    {
        if (n > 1u)
        {
            return n * GetFactorial(n - 1u);
        }
        return 1u;
    }

    /// <summary>
    /// Stores the edges in the order left, top, right, bottom, which is the index order the
    /// rectangle helpers below read. Always returns 1.
    /// </summary>
    public static unsafe int SetRectf(_D3DRECTF* rc, float left, float top, float right, float bottom)
    {
        float* bounds = (float*)rc;
        bounds[0] = left;
        bounds[1] = top;
        bounds[2] = right;
        bounds[3] = bottom;
        return 1;
    }

    /// <summary>
    /// Distance between two points; for example (0,0,0) to (1,2,2) is 3.
    /// </summary>
    public static unsafe float Vec3Length(D3DXVECTOR3* vec1, D3DXVECTOR3* vec2)
    {
        float* v1 = (float*)vec1;
        float* v2 = (float*)vec2;
        float dx = v1[0] - v2[0];
        float dy = v1[1] - v2[1];
        float dz = v1[2] - v2[2];
        return sqrtf(dx * dx + dy * dy + dz * dz);
    }

    /// <summary>
    /// 2D distance between two points; for example (0,0) to (3,4) gives 5.
    /// </summary>
    public static unsafe float Vec2Length(D3DXVECTOR2* vec1, D3DXVECTOR2* vec2)
    {
        float* v1 = (float*)vec1;
        float* v2 = (float*)vec2;
        float dx = v1[0] - v2[0];
        float dy = v1[1] - v2[1];
        return sqrtf(dx * dx + dy * dy);
    }

    /// <summary>
    /// Works with edges given in either order: the half extents are taken as absolute values and
    /// added to the smaller edge. Example: left 30, right 10, top 50, bottom 20 gives a half width
    /// of 10 and a half height of 15, so the center is (20, 35).
    /// </summary>
    public static unsafe D3DXVECTOR2* GetRectfToCenter(D3DXVECTOR2* pOut, _D3DRECTF* rect)
    {
        float* bounds = (float*)rect;
        float halfWidth = (bounds[2] - bounds[0]) * 0.5f;
        if (halfWidth < 0f)
        {
            halfWidth = halfWidth * -1f;
        }
        float halfHeight = (bounds[1] - bounds[3]) * 0.5f;
        if (halfHeight < 0f)
        {
            halfHeight = halfHeight * -1f;
        }
        ConstructVector2(pOut, (bounds[0] < bounds[2] ? bounds[0] : bounds[2]) + halfWidth, (bounds[3] < bounds[1] ? bounds[3] : bounds[1]) + halfHeight);
        return pOut;
    }

    /// <summary>
    /// Overlap test where top (index 1) is the larger y and bottom (index 3) the smaller. The first
    /// two checks accept either rectangle fully containing the other; after that, a gap on either
    /// axis rejects, and touching edges count as a hit. Example: rect1 (0,10,10,0) and rect2
    /// (10,5,20,-5) share the edge x = 10, so the result is 1.
    /// </summary>
    public static unsafe int HitRectToRect(_D3DRECTF* p_rect1, _D3DRECTF* p_rect2)
    {
        float* rect1 = (float*)p_rect1;
        float* rect2 = (float*)p_rect2;
        if (rect1[2] >= rect2[2] && rect1[0] <= rect2[0] && rect1[1] >= rect2[1] && rect1[3] <= rect2[3])
        {
            return 1;
        }
        if (rect1[2] <= rect2[2] && rect1[0] >= rect2[0] && rect1[1] <= rect2[1] && rect1[3] >= rect2[3])
        {
            return 1;
        }
        if (rect1[2] < rect2[0])
        {
            return 0;
        }
        if (rect1[0] > rect2[2])
        {
            return 0;
        }
        if (rect1[3] > rect2[1])
        {
            return 0;
        }
        if (rect1[1] < rect2[3])
        {
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// Reads each pointer as four floats (x1, y1, x2, y2). Returns 1 only if (x, y) lies inside the
    /// axis-aligned box of both, edges included, with each span accepted in either endpoint order.
    /// It tests against boxes rather than distance to a line.
    /// </summary>
    public static unsafe int HitLineToPoint(D3DXVECTOR2* Pos1, D3DXVECTOR2* Pos2, float x, float y)
    {
        float* line1 = (float*)Pos1;
        float* line2 = (float*)Pos2;
        if (line1[0] <= line1[2])
        {
            if (x < line1[0] || line1[2] < x)
            {
                return 0;
            }
        }
        else
        {
            if (x < line1[2] || line1[0] < x)
            {
                return 0;
            }
        }
        if (line1[1] <= line1[3])
        {
            if (y < line1[1] || line1[3] < y)
            {
                return 0;
            }
        }
        else
        {
            if (y < line1[3] || line1[1] < y)
            {
                return 0;
            }
        }
        if (line2[0] <= line2[2])
        {
            if (x < line2[0] || line2[2] < x)
            {
                return 0;
            }
        }
        else
        {
            if (x < line2[2] || line2[0] < x)
            {
                return 0;
            }
        }
        if (line2[1] <= line2[3])
        {
            if (y < line2[1] || line2[3] < y)
            {
                return 0;
            }
        }
        else
        {
            if (y < line2[3] || line2[1] < y)
            {
                return 0;
            }
        }
        return 1;
    }

    /// <summary>
    /// Turns *Dir (in degrees) toward the target, by at most turnSpeed per call. This happens only
    /// when the target's bearing lies in the arc Dir ± rockWide/2; otherwise *Dir is left alone.
    /// </summary>
    public static unsafe void RockOn(D3DXVECTOR2* vtCenter, D3DXVECTOR2* vtTarget, float* Dir, float rockWide, float turnSpeed, int check_flg)
    {
        float* center = (float*)vtCenter;
        float* target = (float*)vtTarget;
        float dx = target[0] - center[0];
        float dy = target[1] - center[1];
        // atan2f returns radians in (-π, π]; 57.295776 is 180/π, and negative results are shifted
        // by 360 so the bearing lies in [0, 360).
        float angle = atan2f(dy, dx) * 57.295776f;
        if (angle < 0f)
        {
            angle = angle + 360f;
        }
        float lower = *Dir - rockWide / 2f;
        float upper = *Dir + rockWide / 2f;
        // When the arc dips below 0, a bearing near 360 is also tried as bearing − 360. Example:
        // Dir 10, rockWide 60 (arc −20 to 40), bearing 350: 350 − 360 = −10 is inside the arc, so
        // the step is −20, clamped by turnSpeed 5 to −5, and Dir becomes 5.
        if (lower <= 0f)
        {
            if (lower <= angle && upper >= angle)
            {
                angle = angle - *Dir;
                if (angle <= -turnSpeed)
                {
                    angle = -turnSpeed;
                }
                else if (angle >= turnSpeed)
                {
                    angle = turnSpeed;
                }
                *Dir = *Dir + angle;
            }
            else if (lower <= angle - 360f && upper >= angle - 360f)
            {
                angle = angle - *Dir - 360f;
                if (angle <= -turnSpeed)
                {
                    angle = -turnSpeed;
                }
                else if (angle >= turnSpeed)
                {
                    angle = turnSpeed;
                }
                *Dir = *Dir + angle;
            }
        }
        else if (upper >= 360f)
        {
            // When the arc passes 360, a small bearing is also tried as bearing + 360, mirroring
            // the case above.
            if (lower <= angle && upper >= angle)
            {
                angle = angle - *Dir;
                if (angle <= -turnSpeed)
                {
                    angle = -turnSpeed;
                }
                else if (angle >= turnSpeed)
                {
                    angle = turnSpeed;
                }
                *Dir = *Dir + angle;
            }
            else if (lower <= angle + 360f && upper >= angle + 360f)
            {
                angle = angle - *Dir + 360f;
                if (angle <= -turnSpeed)
                {
                    angle = -turnSpeed;
                }
                else if (angle >= turnSpeed)
                {
                    angle = turnSpeed;
                }
                *Dir = *Dir + angle;
            }
        }
        else if (lower <= angle && upper >= angle)
        {
            // Here the arc lies fully inside 0 to 360, so only the direct difference is used.
            angle = angle - *Dir;
            if (angle <= -turnSpeed)
            {
                angle = -turnSpeed;
            }
            else if (angle >= turnSpeed)
            {
                angle = turnSpeed;
            }
            *Dir = *Dir + angle;
        }
        // With check_flg set, a result that stepped out of [0, 360) is wrapped back once; for
        // example Dir 5 minus a turn of 8 gives −3, which becomes 357. Without the flag, Dir can
        // stay negative or reach 360 and above.
        if (check_flg != 0)
        {
            if (*Dir < 0f)
            {
                *Dir = *Dir + 360f;
            }
            else if (*Dir >= 360f)
            {
                *Dir = *Dir - 360f;
            }
        }
    }

    /// <summary>
    /// Sets the point count at offset 4 to 0 and the point pointer at offset 0 to null.
    /// </summary>
    public static unsafe BEZIER* Bezier_Construct(BEZIER* self)
    {
        *(short*)((byte*)self + 4) = 0;
        *(int*)self = 0;
        return self;
    }

    public static unsafe void Bezier_Destruct(BEZIER* self)
    {
        Bezier_FreePoints(self);
    }

    /// <summary>
    /// Frees the point buffer if there is one and zeroes the count, leaving the object as a freshly
    /// constructed one; repeat calls do nothing more.
    /// </summary>
    public static unsafe void Bezier_FreePoints(BEZIER* self)
    {
        void** points = (void**)self;
        if (*points != null)
        {
            free(*points);
            *points = null;
        }
        *(short*)((byte*)self + 4) = 0;
    }

    /// <summary>
    /// Copies count × 12 bytes (three floats per point) into the existing buffer. It allocates
    /// nothing, so the buffer must already hold at least the stored number of points.
    /// </summary>
    public static unsafe void Bezier_SetPoints(BEZIER* self, D3DXVECTOR3* pPos)
    {
        memcpy(*(void**)self, pPos, *(ushort*)((byte*)self + 4) * 12u);
    }

    /// <summary>
    /// Treats the start of the blend as a BEZIER, so the pointer at offset 0 and the count at
    /// offset 4 are released through Bezier_Destruct.
    /// </summary>
    public static unsafe void BezierBlend_Destruct(BEZIER_BLEND* self)
    {
        Bezier_Destruct((BEZIER*)self);
    }

    /// <summary>
    /// Stores up to four curve pointers in 4-byte slots at offsets 8, 12, 16 and 20, with the count
    /// kept as a byte at offset 24. Returns 1 when the curve is added, or 0 when all four slots are
    /// full and the blend is left unchanged.
    /// </summary>
    public static unsafe int BezierBlend_AddCurve(BEZIER_BLEND* self, BEZIER* pBezier)
    {
        byte* blend = (byte*)self;
        byte count = blend[24];
        if (count < 4)
        {
            *(BEZIER**)(blend + 8 + count * 4) = pBezier;
            blend[24] = (byte)(count + 1);
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Resets the blend weight to 0 and then recomputes through BezierBlend_Compute.
    /// </summary>
    public static unsafe int BezierBlend_ResetWeight(BEZIER_BLEND* self)
    {
        *(double*)((byte*)self + 32) = 0d;
        return BezierBlend_Compute(self);
    }

    /// <summary>
    /// Adds the weight delta and clamps the total to 0..1. Returns -1 if BezierBlend_Compute fails,
    /// 1 if clamping happened, and 0 otherwise.
    /// </summary>
    public static unsafe int BezierBlend_AddWeight(BEZIER_BLEND* self, double pAddWeight)
    {
        // The weight is a double at offset 32. Example: a weight of 0.9 plus 0.3 becomes 1.2, is
        // clamped to 1, and the call returns 1 unless BezierBlend_Compute returns -1.
        double* weight = (double*)((byte*)self + 32);
        int clamped = 0;
        *weight = *weight + pAddWeight;
        if (*weight < 0d)
        {
            *weight = 0d;
            clamped = 1;
        }
        else if (*weight > 1d)
        {
            *weight = 1d;
            clamped = 1;
        }
        int result = BezierBlend_Compute(self);
        if (result == -1)
        {
            return result;
        }
        return clamped;
    }

    public static unsafe MATH_GRAPHICS* MathGraphics_Construct(MATH_GRAPHICS* self, uint p_math, byte p_length)
    {
        MathGraphics_SetValue(self, p_math, p_length);
        return self;
    }

    /// <summary>
    /// Layout: the uint value at offset 0, a byte at 4 counting positions still to emit, and a byte
    /// at 5 holding the digit count. Example: 345 has 3 digits; with p_length 5 the position
    /// counter becomes 5, giving two leading zeros. With p_length 0 or 2 it stays at 3, because a
    /// length shorter than the number is ignored.
    /// </summary>
    public static unsafe void MathGraphics_SetValue(MATH_GRAPHICS* self, uint p_math, byte p_length)
    {
        byte* graphics = (byte*)self;
        uint divisor = 1u;
        *(uint*)graphics = p_math;
        graphics[5] = 0;
        // Zero counts as one digit, so it is still emitted as a single 0.
        if (p_math == 0u)
        {
            graphics[5] = 1;
        }
        else
        {
            // Counts digits by growing the divisor 1, 10, 100 and so on until value / divisor
            // reaches 0.
            while (p_math / divisor != 0u)
            {
                graphics[5] = (byte)(graphics[5] + 1);
                divisor = divisor * 10u;
            }
        }
        if (p_length != 0 && graphics[5] < p_length)
        {
            graphics[4] = p_length;
        }
        else
        {
            graphics[4] = graphics[5];
        }
    }

    public static unsafe byte MathGraphics_GetDigitCount(MATH_GRAPHICS* self)
    {
        return *((byte*)self + 5);
    }

    /// <summary>
    /// Reports finished once every position, padding included, has been emitted.
    /// </summary>
    public static unsafe int MathGraphics_IsFinished(MATH_GRAPHICS* self)
    {
        int result;
        if (*((byte*)self + 4) == 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Emits digits most significant first and consumes the stored value as it goes. While the
    /// remaining positions exceed the digit count, it returns padding zeros. Otherwise divisor =
    /// 10^(positions − 1); for 345 with 3 positions that is 100, giving digit 3 and leaving 45.
    /// Successive calls on 345 padded to 5 give 0, 0, 3, 4, 5.
    /// </summary>
    public static unsafe byte MathGraphics_NextDigit(MATH_GRAPHICS* self)
    {
        byte* graphics = (byte*)self;
        if (graphics[4] > graphics[5])
        {
            graphics[4] = (byte)(graphics[4] - 1);
            return 0;
        }
        uint divisor = 1u;
        for (byte i = 0; i < graphics[4] - 1; i = (byte)(i + 1))
        {
            divisor = divisor * 10u;
        }
        uint digit = *(uint*)graphics / divisor;
        *(uint*)graphics = *(uint*)graphics % divisor;
        graphics[4] = (byte)(graphics[4] - 1);
        return (byte)digit;
    }

    /// <summary>
    /// Empties both fixed-size char buffers: the file name at offset 0 and the restore file name at
    /// offset 100.
    /// </summary>
    public static unsafe RESTORE_FILE* RestoreFile_Construct(RESTORE_FILE* self)
    {
        *(sbyte*)self = 0;
        *((sbyte*)self + 100) = 0;
        return self;
    }

    /// <summary>
    /// Deletes the restore file only if its name differs from the main file name and
    /// PathFileExistsA reports that it exists. Two empty names compare equal, so a freshly
    /// constructed object deletes nothing.
    /// </summary>
    public static unsafe void RestoreFile_Destruct(RESTORE_FILE* self)
    {
        sbyte* fileName = (sbyte*)self;
        sbyte* restoreFileName = (sbyte*)self + 100;
        if (_tcscmp(fileName, restoreFileName) != 0 && PathFileExistsA(restoreFileName) == 1)
        {
            DeleteFileA(restoreFileName);
        }
    }

    /// <summary>
    /// Exponentiation by squaring on |_Y|: each set bit of the exponent multiplies the result by
    /// the current power of _X, which is squared between bits. Example 2^−3: exponent 3 gives
    /// result 2 and X = 4, then result 8 and exponent 0, so the method returns 1/8 = 0.125. _Y = 0
    /// returns 1, and 0 raised to a negative power returns 1/0, which is infinity.
    /// </summary>
    public static double PowInt(double _X, int _Y)
    {
        uint exponent;
        if (_Y >= 0)
        {
            exponent = (uint)_Y;
        }
        else
        {
            exponent = (uint)(-_Y);
        }
        double result = 1d;
        while (true)
        {
            if ((exponent & 1u) != 0u)
            {
                result = result * _X;
            }
            exponent = exponent >> 1;
            if (exponent == 0u)
            {
                break;
            }
            _X = _X * _X;
        }
        if (_Y < 0)
        {
            return 1d / result;
        }
        return result;
    }

    /// <summary>
    /// Zeroes the ints at offsets 4, 20, 44 and 48, plus two runs of five ints at 24–43 and 52–71.
    /// Offset 4 is the field CrossFilter_IsValid tests.
    /// </summary>
    public static unsafe CROSSFILTER* CrossFilter_Construct(CROSSFILTER* self)
    {
        byte* fields = (byte*)self;
        *(int*)(fields + 44) = 0;
        *(int*)(fields + 4) = 0;
        *(int*)(fields + 20) = 0;
        *(int*)(fields + 48) = 0;
        for (int i = 0; i < 5; i++)
        {
            *(int*)(fields + 24 + i * 4) = 0;
            *(int*)(fields + 52 + i * 4) = 0;
        }
        return self;
    }

    /// <summary>
    /// Returns exp(−(x² + y²)/(2ρ²)) / sqrt(2πρ²), where 6.2831855 is 2π; self is unused. At x = y
    /// = 0 with ρ = 1 this gives about 0.3989, and ρ = 0 gives NaN.
    /// </summary>
    public static unsafe float CrossFilter_GaussianDistribution(CROSSFILTER* self, float x, float y, float rho)
    {
        float weight = 1f / sqrtf(6.2831855f * rho * rho);
        weight = weight * expf(-(x * x + y * y) / (2f * rho * rho));
        return weight;
    }

    public static unsafe int CrossFilter_IsValid(CROSSFILTER* self)
    {
        int result;
        if (*(int*)((byte*)self + 4) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Computes the tangent in double through tan, then narrows the result to float.
    /// </summary>
    public static float tanf(float _X)
    {
        return (float)tan(_X);
    }

    /// <summary>
    /// Writes all four components of the input, negated, into pOut and returns pOut.
    /// </summary>
    public static unsafe D3DXVECTOR4* NegateVector4(D3DXVECTOR4* vector, D3DXVECTOR4* pOut)
    {
        float* v = (float*)vector;
        ConstructVector4(pOut, -v[0], -v[1], -v[2], -v[3]);
        return pOut;
    }

    public static unsafe float UD3D_GetFloat72(UD3D* ud3d)
    {
        return *(float*)((byte*)ud3d + 72);
    }

    /// <summary>
    /// Initialises the matrices at offsets 28 and 92, then zeroes offset 0 and the ints at 156 and
    /// 160; 156 is the enable flag.
    /// </summary>
    public static unsafe LAMBERT* Lambert_Construct(LAMBERT* self)
    {
        byte* fields = (byte*)self;
        ConstructMatrix((D3DXMATRIX*)(fields + 28));
        ConstructMatrix((D3DXMATRIX*)(fields + 92));
        *(int*)fields = 0;
        *(int*)(fields + 156) = 0;
        *(int*)(fields + 160) = 0;
        return self;
    }

    /// <summary>
    /// Reports active only when both offset 0 and the enable flag at 156 are non-zero;
    /// Lambert_SetEnable changes only offset 156.
    /// </summary>
    public static unsafe int Lambert_IsEnabled(LAMBERT* self)
    {
        int result;
        if (*(int*)self != 0 && *(int*)((byte*)self + 156) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    public static unsafe void Lambert_SetEnable(LAMBERT* self, int Enable)
    {
        *(int*)((byte*)self + 156) = Enable;
    }

    /// <summary>
    /// Initialises the matrices at offsets 24 and 88, then zeroes offset 0 and the ints at 152 and
    /// 156. LambertSkin_SetEnable writes 152, while LambertSkin_IsValid looks only at offset 0.
    /// </summary>
    public static unsafe LAMBERT_SKIN* LambertSkin_Construct(LAMBERT_SKIN* self)
    {
        byte* fields = (byte*)self;
        ConstructMatrix((D3DXMATRIX*)(fields + 24));
        ConstructMatrix((D3DXMATRIX*)(fields + 88));
        *(int*)fields = 0;
        *(int*)(fields + 152) = 0;
        *(int*)(fields + 156) = 0;
        return self;
    }

    public static unsafe int LambertSkin_IsValid(LAMBERT_SKIN* self)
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

    public static unsafe void LambertSkin_SetEnable(LAMBERT_SKIN* self, int Enable)
    {
        *(int*)((byte*)self + 152) = Enable;
    }

    /// <summary>
    /// Initialises the matrices at offsets 24 and 88, then zeroes offset 0 and the ints from 152 to
    /// 164; LambertSkinMembrane_SetEnable writes the one at 164.
    /// </summary>
    public static unsafe LAMBERT_SKIN_MEMBRANE* LambertSkinMembrane_Construct(LAMBERT_SKIN_MEMBRANE* self)
    {
        byte* fields = (byte*)self;
        ConstructMatrix((D3DXMATRIX*)(fields + 24));
        ConstructMatrix((D3DXMATRIX*)(fields + 88));
        *(int*)fields = 0;
        *(int*)(fields + 160) = 0;
        *(int*)(fields + 152) = 0;
        *(int*)(fields + 156) = 0;
        *(int*)(fields + 164) = 0;
        return self;
    }

    public static unsafe int LambertSkinMembrane_IsValid(LAMBERT_SKIN_MEMBRANE* self)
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

    public static unsafe void LambertSkinMembrane_SetEnable(LAMBERT_SKIN_MEMBRANE* self, int Enable)
    {
        *(int*)((byte*)self + 164) = Enable;
    }

    /// <summary>
    /// Initialises the matrices at offsets 32 and 96, then zeroes only offset 0 and the enable flag
    /// at 164. The int at 160 that LambertSkinCaustic_SetTexture binds is not set here.
    /// </summary>
    public static unsafe LAMBERT_SKIN_CAUSTIC* LambertSkinCaustic_Construct(LAMBERT_SKIN_CAUSTIC* self)
    {
        byte* fields = (byte*)self;
        ConstructMatrix((D3DXMATRIX*)(fields + 32));
        ConstructMatrix((D3DXMATRIX*)(fields + 96));
        *(int*)fields = 0;
        *(int*)(fields + 164) = 0;
        return self;
    }

    /// <summary>
    /// Binds the texture value at offset 160 to stage 1 only when the object is valid (offset 0)
    /// and enabled (offset 164). Otherwise it does nothing and reports nothing.
    /// </summary>
    public static unsafe void LambertSkinCaustic_SetTexture(LAMBERT_SKIN_CAUSTIC* self, UD3D* ud3d)
    {
        if (*(int*)self != 0 && *(int*)((byte*)self + 164) != 0)
        {
            SetTexture(ud3d, 1u, *(int*)((byte*)self + 160));
        }
    }

    public static unsafe int LambertSkinCaustic_IsValid(LAMBERT_SKIN_CAUSTIC* self)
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

    public static unsafe void LambertSkinCaustic_SetEnable(LAMBERT_SKIN_CAUSTIC* self, int Enable)
    {
        *(int*)((byte*)self + 164) = Enable;
    }

    /// <summary>
    /// Zeroes the ints at offsets 0, 24 and 28; offset 0 is the field NoiseShader_IsValid tests.
    /// </summary>
    public static unsafe NOISESHADER* NoiseShader_Construct(NOISESHADER* self)
    {
        byte* fields = (byte*)self;
        *(int*)fields = 0;
        *(int*)(fields + 24) = 0;
        *(int*)(fields + 28) = 0;
        return self;
    }

    public static unsafe int NoiseShader_IsValid(NOISESHADER* self)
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

    /// <summary>
    /// Zeroes offset 0 and the six ints from 32 to 48; RefractiveShade1_IsValid tests only offset
    /// 0.
    /// </summary>
    public static unsafe REFRACTIVE_SHADE1* RefractiveShade1_Construct(REFRACTIVE_SHADE1* self)
    {
        byte* fields = (byte*)self;
        *(int*)fields = 0;
        *(int*)(fields + 40) = 0;
        *(int*)(fields + 32) = 0;
        *(int*)(fields + 48) = 0;
        *(int*)(fields + 44) = 0;
        *(int*)(fields + 36) = 0;
        return self;
    }

    public static unsafe int RefractiveShade1_IsValid(REFRACTIVE_SHADE1* self)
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

    /// <summary>
    /// Clears only the int at offset 384008; no other part of the object is touched.
    /// </summary>
    public static unsafe void ShadowVolume_Reset(SHADOW_VOLUME* self)
    {
        *(int*)((byte*)self + 384008) = 0;
    }
}
