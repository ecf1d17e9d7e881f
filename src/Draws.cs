// The game's own per-frame draw passes: each draws what its object's slots and tables hold, with
// the squares and meshes its family uses.
internal unsafe partial class Module
{
    // MYFADE holds squares at 0..32 but no slot that places them; MYMAVERICK, MYMK82, MYNAPALM and
    // MYROCKEYE hold no square. These passes have nothing to draw.
    public static unsafe void DRAW_LASER(MYFADE* self, MYUD3D* ud3d)
    {
    }

    // The 8 grenades of 128 bytes at 384, with the circle index first.
    public static unsafe void DRAW_GRENADE(MYGRENADE* self, MYUD3D* ud3d, _WEPONS_CIRCLE_TABLE* circleTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)circleTable, 28, (byte*)self + 384, 8, 128);
    }

    public static unsafe void DRAW_MAVERICK(MYMAVERICK* self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
    }

    public static unsafe void DRAW_MK82(MYMK82* self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
    }

    public static unsafe void DRAW_NAPALM(MYNAPALM* self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
    }

    // The 80 rockets of 12 bytes at 416, with the rect index first.
    public static unsafe void DRAW_ROCKET(MYROCKET* self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 416, 80, 12);
    }

    public static unsafe void DRAW_ROCKEYE(MYROCKEYE* self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
    }

    public static unsafe void MeshAnimationDrawContainer(CD3DMeshAnimation* self, _D3DXMESHCONTAINER* meshContainer, _D3DXFRAME* frame)
    {
        DrawContainer((UD3D*)MeshAnimation_GetD3D(self), meshContainer, frame);
    }

    // The sea: its tile (at 0), then its square (at 4) as the sky's is drawn.
    public static unsafe void SeaUpdate(SEA* self, MYUD3D* ud3d)
    {
        SetWorldPosition((UD3D*)ud3d, 0f, 0f, 0f);
        DrawTile((UCTILE*)*(int*)self, (UD3D*)ud3d);
        UcSquare1_SetTexture((UCSQUARE1*)*(int*)((byte*)self + 4), (UD3D*)ud3d, 0);
        UcSquare1_Draw((UCSQUARE1*)*(int*)((byte*)self + 4), (UD3D*)ud3d, 5);
    }

    // PLANE1 keeps five untyped objects at 0..16 (Plane1_Construct) and its rect table; none is
    // shown to be a square or a mesh.
    public static unsafe void Plane1Update1(PLANE1* self, MYUD3D* ud3d)
    {
    }

    public static unsafe void Plane1Update2(PLANE1* self, MYUD3D* ud3d)
    {
    }

    // The cursor and the title pieces show no square or mesh of their own (the title's square at
    // 0x20c is drawn by Title_DrawSquare).
    public static unsafe void CursorDraw(CURSOR* self, MYUD3D* ud3d)
    {
    }

    public static unsafe void TitleUpdate2(UTITLE* self, MYUD3D* ud3d)
    {
    }

    public static unsafe void TitleUpdate3(UTITLE* self, MYUD3D* ud3d)
    {
    }

    public static unsafe void TitleUpdate4(UTITLE* self, MYUD3D* ud3d)
    {
    }

    public static unsafe void TitleUpdate5(UTITLE* self, MYUD3D* ud3d)
    {
    }

    // The enemy weapons draw each live shot with the square they hold (the one at 0 unless noted)
    // at the position of its table record. Missile 1: this pass draws its 50 smoke tails (POLY_LINE
    // records of 32 bytes at the base held at 2012), EnemyMissile1Update2 the missiles.
    public static unsafe void EnemyMissile1Update1(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        for (int i = 0; i < 50; i++)
            PolyLine_Draw((POLY_LINE*)(*(int*)((byte*)self + 2012) + i * 32), (UD3D*)ud3d);
    }

    // Lightning 1: 10 slots of 12 bytes from 8.
    public static unsafe void EnemyLightning1Update(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 8, 10, 12);
    }

    // Explosion shot 1: 20 shots of 12 bytes from 0; its square is at 240.
    public static unsafe void EnemyExplosionShot1Update(int self, MYUD3D* ud3d, _WEPONS_CIRCLE_TABLE* circleTable)
    {
        DrawSlots(*(int*)((byte*)self + 240), ud3d, (byte*)circleTable, 28, (byte*)self, 20, 12);
    }

    // Homing 3: 200 shots of 16 bytes from 4.
    public static unsafe void EnemyHoming3Update(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 4, 200, 16);
    }

    // Homing 2: 20 groups of 200 bytes from 4, each of 10 parts of 20 bytes with the index at +4.
    public static unsafe void EnemyHoming2Update(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 8, 200, 20);
    }

    // Homing 1: 30 shots of 44 bytes from 8.
    public static unsafe void EnemyHoming1Update(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 8, 30, 44);
    }

    // Missile 1: 50 missiles of 40 bytes from 12.
    public static unsafe void EnemyMissile1Update2(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 12, 50, 40);
    }

    // Normal shot 7: 10 shots of 20 bytes from 4.
    public static unsafe void EnemyNormalShot7Update(int self, MYUD3D* ud3d, _WEPONS_CIRCLE_TABLE* circleTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)circleTable, 28, (byte*)self + 4, 10, 20);
    }

    // Normal shot 6: 10 shots of 20 bytes from 4.
    public static unsafe void EnemyNormalShot6Update(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 4, 10, 20);
    }

    // Normal shot 5: 40 shots of 12 bytes from 4.
    public static unsafe void EnemyNormalShot5Update(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 4, 40, 12);
    }

    // Normal shot 4: 12 shots of 20 bytes from 4.
    public static unsafe void EnemyNormalShot4Update(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 4, 12, 20);
    }

    // Normal shot 3: 5 shots of 16 bytes from 4.
    public static unsafe void EnemyNormalShot3Update(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 4, 5, 16);
    }

    // Normal shot 2: 20 one-byte line indexes from 8.
    public static unsafe void EnemyNormalShot2Update(int self, MYUD3D* ud3d, _WEPONS_LINE_TABLE* lineTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)lineTable, 32, (byte*)self + 8, 20, 1);
    }

    // Normal shot: 40 shots of 16 bytes from 4, with the index at +1.
    public static unsafe void EnemyNormalShotUpdate(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 5, 40, 16);
    }

    // Laser 5: 16 beams of 48 bytes from 4.
    public static unsafe void EnemyLaser5Update(int self, MYUD3D* ud3d, _WEPONS_LINE_TABLE* lineTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)lineTable, 32, (byte*)self + 4, 16, 48);
    }

    // Laser 4: 20 beams of 36 bytes from 8.
    public static unsafe void EnemyLaser4Update(int self, MYUD3D* ud3d, _WEPONS_LINE_TABLE* lineTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)lineTable, 32, (byte*)self + 8, 20, 36);
    }

    // Laser 3: its one beam, index at 8; EnemyLaser3Update2 draws it again with the square at 4.
    public static unsafe void EnemyLaser3Update1(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 8, 1, 40);
    }

    // Laser 2: 6 beams of 44 bytes from 8.
    public static unsafe void EnemyLaser2Update(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 8, 6, 44);
    }

    // Laser 1: 4 beams of 72 bytes from 12, index at +4; EnemyLaser1Update2 draws them again with
    // the square at 4.
    public static unsafe void EnemyLaser1Update1(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable, D3DXVECTOR3* ScreenSize)
    {
        DrawSlots(*(int*)self, ud3d, (byte*)rectTable, 36, (byte*)self + 16, 4, 72);
    }

    public static unsafe void EnemyLaser3Update2(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)((byte*)self + 4), ud3d, (byte*)rectTable, 36, (byte*)self + 8, 1, 40);
    }

    public static unsafe void EnemyLaser1Update2(int self, MYUD3D* ud3d, _WEPONS_RECT_TABLE* rectTable)
    {
        DrawSlots(*(int*)((byte*)self + 4), ud3d, (byte*)rectTable, 36, (byte*)self + 16, 4, 72);
    }

    // The shadow path sets the animation's own texture (MeshAnimation_SetTexture); the shader paths
    // draw with the texture and effect their caller set.
    public static unsafe void MeshAnimationToShadowDrawContainer(CD3DMeshAnimationToShadow* self, UD3D* ud3d, _D3DXMESHCONTAINER* meshContainer, _D3DXFRAME* frame)
    {
        MeshAnimation_SetTexture((CD3DMeshAnimation*)self, ud3d, 0);
        DrawContainer(ud3d, meshContainer, frame);
    }

    public static unsafe void MeshAnimationToShaderDrawContainer(CD3DMeshAnimationToShader* self, _D3DXMESHCONTAINER* meshContainer, _D3DXFRAME* frame)
    {
        DrawContainer((UD3D*)MeshAnimation_GetD3D((CD3DMeshAnimation*)self), meshContainer, frame);
    }

    public static unsafe void MeshSkinAnimationToShaderDrawContainer(CD3DMeshSkinAnimationToShader* self, _D3DXMESHCONTAINER* meshContainer, _D3DXFRAME* frame)
    {
        DrawContainer((UD3D*)MeshAnimation_GetD3D((CD3DMeshAnimation*)self), meshContainer, frame);
    }

    // The stage-2 sea: its mesh (at 0) and its tile (at 4), each where it has one (Sea2_Scroll
    // scrolls the tile if there is one).
    public static unsafe void Sea2Update(SEA2* self, MYUD3D* ud3d)
    {
        SetWorldPosition((UD3D*)ud3d, 0f, 0f, 0f);
        if (*(int*)self != 0)
            DrawMesh((CD3DMesh*)*(int*)self, (UD3D*)ud3d);
        if (*(int*)((byte*)self + 4) != 0)
            DrawTile((UCTILE*)*(int*)((byte*)self + 4), (UD3D*)ud3d);
    }

    // PLANE2 keeps three untyped objects at 0..8 (Plane2_Construct); none is shown to be a square
    // or a mesh.
    public static unsafe void Plane2Update1(PLANE2* self, MYUD3D* ud3d)
    {
    }

    public static unsafe void Plane2Update2(PLANE2* self, MYUD3D* ud3d)
    {
    }

    public static unsafe void SetWorldPosition(UD3D* ud3d, float x, float y, float z)
    {
        D3DXMATRIX world;
        ConstructMatrix(&world, 1f, 0f, 0f, 0f, 0f, 1f, 0f, 0f, 0f, 0f, 1f, 0f, x, y, z, 1f);
        (*(IDirect3DDevice9**)((byte*)ud3d + 64))->SetTransform(256, (_D3DMATRIX*)&world);
    }

    /// <summary>
    /// Draws the square at the table position of each live slot. Each of the count slots, size
    /// bytes apart from slot, holds the 1-based index of its table record first (the int indexes
    /// stay below 256, so their first byte is the index). Rect records (36 bytes) hold a 3D
    /// position at 4; line and circle records a 2D one.
    /// </summary>
    public static unsafe void DrawSlots(int square, MYUD3D* ud3d, byte* table, int stride, byte* slot, int count, int size)
    {
        for (int i = 0; i < count; i++)
        {
            if (slot[i * size] != 0)
            {
                float* pos = (float*)(table + (slot[i * size] - 1) * stride + 4);
                SetWorldPosition((UD3D*)ud3d, pos[0], pos[1], stride == 36 ? pos[2] : 0f);
                UcSquare1_SetTexture((UCSQUARE1*)square, (UD3D*)ud3d, 0);
                UcSquare1_Draw((UCSQUARE1*)square, (UD3D*)ud3d, 5);
            }
        }
    }

    // Each subset with its material and texture, as Mesh_SetFVF, Mesh_SetMaterial and
    // Mesh_SetTexture set them.
    public static unsafe void DrawMesh(CD3DMesh* mesh, UD3D* ud3d)
    {
        Mesh_SetFVF(mesh, ud3d);
        for (uint i = 0; i < Mesh_GetMaterialCount(mesh); i++)
        {
            Mesh_SetMaterial(mesh, ud3d, i);
            Mesh_SetTexture(mesh, ud3d, 0u, i);
            Mesh_GetLocalMesh(mesh)->DrawSubset(i);
        }
    }

    // The tile's vertices (count at 8) as one strip with its two textures, the way UcSquare1_Draw
    // draws a square; a tile without vertices draws nothing, as PolyLine_Draw does.
    public static unsafe void DrawTile(UCTILE* tile, UD3D* ud3d)
    {
        if (*(int*)((byte*)tile + 8) >= 3)
        {
            SetTexture(ud3d, 0u, *(int*)((byte*)tile + 12));
            SetTexture(ud3d, 1u, *(int*)((byte*)tile + 16));
            SetFVF(ud3d, *(uint*)tile);
            SetStreamSource(ud3d, 0u, *(int*)((byte*)tile + 4), 0u, 32u);
            DrawPrimitive(ud3d, 5, 0u, (uint)(*(int*)((byte*)tile + 8) - 2));
        }
    }

    /// <summary>
    /// Draws each subset of a D3DX mesh container with its material, placed by the frame's
    /// combined matrix. The container holds the mesh at 8, its materials (72 bytes each, the
    /// D3DMATERIAL9 first) at 12 and their count at 20.
    /// </summary>
    public static unsafe void DrawContainer(UD3D* ud3d, _D3DXMESHCONTAINER* meshContainer, _D3DXFRAME* frame)
    {
        (*(IDirect3DDevice9**)((byte*)ud3d + 64))->SetTransform(256, (_D3DMATRIX*)((byte*)frame + FrameCombinedMatrixOffset));
        for (uint i = 0; i < *(uint*)((byte*)meshContainer + 20); i++)
        {
            SetMaterial(ud3d, *(int*)((byte*)meshContainer + 12) + (int)i * 72);
            (*(ID3DXMesh**)((byte*)meshContainer + 8))->DrawSubset(i);
        }
    }
}
