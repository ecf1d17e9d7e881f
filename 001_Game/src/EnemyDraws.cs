internal unsafe partial class Module
{
    // The per-frame draw passes of the bosses, enemies, explosions, the water column and the power
    // unit (growwing.cpp.cs Boss1Update1 .. PowUnitUpdate3). fxm/gtc run pass 1, fxn/gte pass 2 and
    // fxo/gtf pass 3. A slot byte is the 1-based index of the slot's rect-table entry, as the
    // CheckHit code reads it, and the entry starts with the slot's position. Pass 1 draws the meshes
    // (as eyo does), pass 2 the shadow meshes where the object has that pass (as eyp does), pass 3
    // the squares. An object whose code holds no mesh or square has nothing to draw, and its passes
    // are empty.

    /// <summary>
    /// Sets the world transform to the position held by rect-table entry `index` (1-based).
    /// </summary>
    private static void EnemySetWorld(MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table, byte index)
    {
        float* pos = (float*)((nint)enemy_rect_table + (index - 1) * 132);
        SetWorldPosition((UD3D*)ud3d, pos[0], pos[1], pos[2]);
    }

    // BOSS1 holds no mesh or square; its ENEMY200_7 at offset 0 draws its water column in pass 3
    // (the wave's column is drawn in pass 3 too, fcj).
    public static void gvg(BOSS1* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvh(BOSS1* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvi(BOSS1* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        if (*(byte*)self != 0)
            Enemy200_7_Draw((ENEMY200_7*)self, ud3d, enemy_rect_table);
    }

    // BOSS2 (Boss2_CheckHit, its handle at 10896) holds no mesh or square.
    public static void gvj(BOSS2* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvk(BOSS2* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvl(BOSS2* self, MYUD3D* ud3d)
    {
    }

    // ENEMY1, ENEMY10 and ENEMY2 (CheckHit, Fire, Clear, their handles) hold no mesh or square.
    public static void gvm(ENEMY1* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvn(ENEMY1* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvo(ENEMY1* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvp(ENEMY10* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvq(ENEMY10* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvr(ENEMY10* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvs(ENEMY2* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvt(ENEMY2* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvu(ENEMY2* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    /// <summary>
    /// Draws each live column (gmv: position at 0 and live byte at 16 of its 36-byte record) as a
    /// strip of the 120 vertices gmt allocates for it in the end buffer: 32 * 120 bytes a column,
    /// so 32-byte vertices, the XYZ|DIFFUSE|TEX2 format 578 that the sea's UCTILE uses.
    /// </summary>
    public static void gvv(COLUMN_OF_WATER* self, MYUD3D* ud3d)
    {
        ehl((UD3D*)ud3d, 578u);
        for (int i = 0; i < self->Count; i++)
        {
            float* column = (float*)(self->Column_of_water_vertex + i * 36);
            if (*(byte*)(column + 4) != 0)
            {
                SetWorldPosition((UD3D*)ud3d, column[0], column[1], column[2]);
                fde((UD3D*)ud3d, 5, 118u, self->Column_of_water_end + i * 32 * 120, 32u);
            }
        }
    }

    // ENEMY21 and ENEMY22 (CheckHit, ENEMY22's handle at 19052) hold no mesh or square.
    public static void gvx(ENEMY21* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvy(ENEMY21* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gvz(ENEMY21* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gwb(ENEMY22* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gwc(ENEMY22* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gwd(ENEMY22* self, MYUD3D* ud3d)
    {
    }

    // ENEMY23 starts with its ENEMY23_1, which holds the meshes and squares at 2192..2208 (euu).
    // The four blocks (56 bytes from 2232, slot at +1, eup) carry the animated meshes and the
    // squares; the 24 small parts (32 bytes from 0, slot at +1, euz) carry the plain mesh.
    public static void gwe(ENEMY23* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        CD3DMeshAnimationToShader* mesh = (CD3DMeshAnimationToShader*)*(int*)((nint)self + 2192);
        for (int i = 0; i < 4; i++)
        {
            byte slot = *(byte*)((nint)self + 2232 + i * 56 + 1);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                fhl((CD3DMeshAnimation*)mesh, (UD3D*)ud3d, 0);
                goz(mesh);
            }
        }
        for (int i = 0; i < 24; i++)
        {
            byte slot = *(byte*)((nint)self + i * 32 + 1);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                DrawMesh((CD3DMesh*)*(int*)((nint)self + 2196), (UD3D*)ud3d);
            }
        }
    }

    public static void gwf(ENEMY23* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (int i = 0; i < 4; i++)
        {
            byte slot = *(byte*)((nint)self + 2232 + i * 56 + 1);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                gow((CD3DMeshAnimationToShadow*)*(int*)((nint)self + 2200), (UD3D*)ud3d);
            }
        }
    }

    public static void gwg(ENEMY23* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (int i = 0; i < 4; i++)
        {
            byte slot = *(byte*)((nint)self + 2232 + i * 56 + 1);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                for (int j = 0; j < 2; j++)
                {
                    // pUV_BLOW at 2204, then pUV_REFLECT at 2208.
                    UCSQUARE1* square = (UCSQUARE1*)*(int*)((nint)self + 2204 + j * 4);
                    fue(square, (UD3D*)ud3d, 0);
                    fuf(square, (UD3D*)ud3d, 5);
                }
            }
        }
    }

    // ENEMY24 (CheckHit) holds no mesh or square.
    public static void gwk(ENEMY24* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gwl(ENEMY24* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gwm(ENEMY24* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    // ENEMY25: 16 units of 60 bytes, slot at +1 (evn); MeshSmoke at 4160, its shadow mesh at 4164
    // (evk). Its pass 3 gets no rect table, so its square at 4168 has no position to be drawn at.
    public static void gwo(ENEMY25* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (int i = 0; i < 16; i++)
        {
            byte slot = *(byte*)((nint)self + i * 60 + 1);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                DrawMesh((CD3DMesh*)*(int*)((nint)self + 4160), (UD3D*)ud3d);
            }
        }
    }

    public static void gwp(ENEMY25* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (int i = 0; i < 16; i++)
        {
            byte slot = *(byte*)((nint)self + i * 60 + 1);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                // A CD3DMeshToShadow is a CD3DMesh with a shadow (fgp((CD3DMesh*)a)).
                DrawMesh((CD3DMesh*)*(int*)((nint)self + 4164), (UD3D*)ud3d);
            }
        }
    }

    public static void gwq(ENEMY25* self, MYUD3D* ud3d)
    {
    }

    // ENEMY26: 8 units of 24 bytes, slot at +1 (evz); the skinned mesh at 0xC0 and the simple
    // shadow mesh at 0xC4 (evt).
    public static void gwr(ENEMY26* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        CD3DMeshSkinAnimationToShader* mesh = (CD3DMeshSkinAnimationToShader*)*(int*)((nint)self + 0xC0);
        for (int i = 0; i < 8; i++)
        {
            byte slot = *(byte*)((nint)self + i * 24 + 1);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                fhl((CD3DMeshAnimation*)mesh, (UD3D*)ud3d, 0);
                gpd(mesh);
            }
        }
    }

    public static void gws(ENEMY26* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (int i = 0; i < 8; i++)
        {
            byte slot = *(byte*)((nint)self + i * 24 + 1);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                gow((CD3DMeshAnimationToShadow*)*(int*)((nint)self + 0xC4), (UD3D*)ud3d);
            }
        }
    }

    // ENEMY27 (ewg, its two handles) holds no mesh or square.
    public static void gwv(ENEMY27* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gww(ENEMY27* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gwx(ENEMY27* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    // ENEMY28: 8 units of 40 bytes, slot at +0 (ewq); the skinned mesh at 11524, the square at
    // 11520 (ewm). Its Draw pass gets no rect table, so the square has no position to be drawn at.
    public static void gwz(ENEMY28* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        CD3DMeshSkinAnimationToShader* mesh = (CD3DMeshSkinAnimationToShader*)*(int*)((nint)self + 11524);
        for (int i = 0; i < 8; i++)
        {
            byte slot = *(byte*)((nint)self + i * 40);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                fhl((CD3DMeshAnimation*)mesh, (UD3D*)ud3d, 0);
                gpd(mesh);
            }
        }
    }

    public static void gxa(ENEMY28* self, MYUD3D* ud3d)
    {
    }

    // ENEMY29: 20 units of 40 bytes, slot at +0 (ewz); the skinned mesh at 11520, the square at
    // 11524 (ewv). As with ENEMY28, the Draw pass has no rect table.
    public static void gxb(ENEMY29* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        CD3DMeshSkinAnimationToShader* mesh = (CD3DMeshSkinAnimationToShader*)*(int*)((nint)self + 11520);
        for (int i = 0; i < 20; i++)
        {
            byte slot = *(byte*)((nint)self + i * 40);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                fhl((CD3DMeshAnimation*)mesh, (UD3D*)ud3d, 0);
                gpd(mesh);
            }
        }
    }

    public static void gxc(ENEMY29* self, MYUD3D* ud3d)
    {
    }

    // ENEMY3 holds no mesh or square; its EFFECT1 is a PARTICLE_2, whose draw (Particle2Update)
    // has no managed caller. gxf, gxh and gxi are its passes 1, 2 and 3, gxg the fxp pass.
    public static void gxf(ENEMY3* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gxg(ENEMY3* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gxh(ENEMY3* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gxi(ENEMY3* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    // ENEMY4, ENEMY5 and ENEMY6 (exq, exw, eyc) hold no mesh or square.
    public static void gxj(ENEMY4* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gxk(ENEMY4* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gxl(ENEMY4* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gxm(ENEMY5* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gxn(ENEMY5* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gxo(ENEMY6* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gxp(ENEMY6* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gxq(ENEMY6* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    // ENEMY7's SMOKE1 and FLASH1 are drawn in its passes 1 and 2 (eyo, eyp); pass 3 has nothing
    // left to draw.
    public static void gxs(ENEMY7* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    // ENEMY9: four links eqn (entry index + 1, eyy); MeshSmokeFlash at 2464 and its shadow mesh at
    // 2468, the squares pUV_AROUND at 2472 and pUV_CMY_EMISSION at 2476 (eyu).
    public static void gxt(ENEMY9* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (int i = 0; i < 4; i++)
        {
            if (self->eqn[i] != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, self->eqn[i]);
                DrawMesh((CD3DMesh*)*(int*)((nint)self + 2464), (UD3D*)ud3d);
                DrawMesh((CD3DMesh*)*(int*)((nint)self + 2468), (UD3D*)ud3d);
            }
        }
    }

    public static void gxu(ENEMY9* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (int i = 0; i < 4; i++)
        {
            if (self->eqn[i] != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, self->eqn[i]);
                for (int j = 0; j < 2; j++)
                {
                    UCSQUARE1* square = (UCSQUARE1*)*(int*)((nint)self + 2472 + j * 4);
                    fue(square, (UD3D*)ud3d, 0);
                    fuf(square, (UD3D*)ud3d, 5);
                }
            }
        }
    }

    // The explosions hold their effect pools and sounds but no mesh or square (ezk..fcc); each
    // pass steps its pool with the explosion's own update where it has one (ezo, ezz, fai).
    public static void gxv(ENEMY_EXPLOSION1* self, MYUD3D* ud3d)
    {
        ezo(self);
    }

    public static void gxw(ENEMY_EXPLOSION6* self, MYUD3D* ud3d)
    {
        ezz(self);
    }

    public static void gxx(ENEMY_EXPLOSION2* self, MYUD3D* ud3d)
    {
        fai(self);
    }

    public static void gxy(ENEMY_EXPLOSION3* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gxz(ENEMY_EXPLOSION4* self, MYUD3D* ud3d)
    {
    }

    public static void gya(ENEMY_EXPLOSION5* self, MYUD3D* ud3d)
    {
    }

    public static void gyb(ENEMY_EXPLOSION7* self, MYUD3D* ud3d)
    {
    }

    // POWUNIT (fcs, fct) holds its pickups, its table at 100 and a sound, but no mesh or square.
    public static void gyc(POWUNIT* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gyd(POWUNIT* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void gye(POWUNIT* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }
}
