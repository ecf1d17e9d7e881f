internal unsafe partial class Module
{
    // The per-frame draw passes of the bosses, enemies, explosions, the water column and the power
    // unit (Boss1Update1 .. PowUnitUpdate3). EnemyBase1_Draw1/EnemyBase2_Draw1 run
    // pass 1, EnemyBase1_Draw2/EnemyBase2_Draw3 pass 2 and EnemyBase1_Draw3/EnemyBase2_Draw4 pass
    // 3. A slot byte is the 1-based index of the slot's rect-table entry, as the CheckHit code
    // reads it, and the entry starts with the slot's position. Pass 1 draws the meshes (as
    // Enemy7_DrawSmoke does), pass 2 the shadow meshes where the object has that pass (as
    // Enemy7_DrawFlash does), pass 3 the squares. An object whose code holds no mesh or square has
    // nothing to draw, and its passes are empty.

    /// <summary>
    /// Sets the world transform to the position held by rect-table entry `index` (1-based).
    /// </summary>
    private static void EnemySetWorld(MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table, byte index)
    {
        float* pos = (float*)((nint)enemy_rect_table + (index - 1) * 132);
        SetWorldPosition((UD3D*)ud3d, pos[0], pos[1], pos[2]);
    }

    // BOSS1 holds no mesh or square; its ENEMY200_7 at offset 0 draws its water column in pass 3
    // (the wave's column is drawn in pass 3 too, EnemyWave1_Draw).
    public static void Boss1Update1(BOSS1* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Boss1Update2(BOSS1* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Boss1Update3(BOSS1* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        if (*(byte*)self != 0)
            Enemy200_7_Draw((ENEMY200_7*)self, ud3d, enemy_rect_table);
    }

    // BOSS2 (Boss2_CheckHit, its handle at 10896) holds no mesh or square.
    public static void Boss2Update1(BOSS2* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Boss2Update2(BOSS2* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Boss2Draw(BOSS2* self, MYUD3D* ud3d)
    {
    }

    // ENEMY1, ENEMY10 and ENEMY2 (CheckHit, Fire, Clear, their handles) hold no mesh or square.
    public static void Enemy1Update1(ENEMY1* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy1Update2(ENEMY1* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy1Update3(ENEMY1* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy10Update1(ENEMY10* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy10Update2(ENEMY10* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy10Update3(ENEMY10* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy2Update1(ENEMY2* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy2Update2(ENEMY2* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy2Update3(ENEMY2* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    /// <summary>
    /// Draws each live column (ColumnOfWater_Raise: position at 0 and live byte at 16 of its
    /// 36-byte record) as a strip of the 120 vertices ColumnOfWater_Initialize allocates for it in
    /// the end buffer: 32 * 120 bytes a column, so 32-byte vertices, the XYZ|DIFFUSE|TEX2 format
    /// 578 that the sea's UCTILE uses.
    /// </summary>
    public static void ColumnOfWaterUpdate(COLUMN_OF_WATER* self, MYUD3D* ud3d)
    {
        SetFVF((UD3D*)ud3d, 578u);
        for (int i = 0; i < self->Count; i++)
        {
            float* column = (float*)(self->Column_of_water_vertex + i * 36);
            if (*(byte*)(column + 4) != 0)
            {
                SetWorldPosition((UD3D*)ud3d, column[0], column[1], column[2]);
                DrawPrimitiveUP((UD3D*)ud3d, 5, 118u, self->Column_of_water_end + i * 32 * 120, 32u);
            }
        }
    }

    // ENEMY21 and ENEMY22 (CheckHit, ENEMY22's handle at 19052) hold no mesh or square.
    public static void Enemy21Update1(ENEMY21* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy21Update2(ENEMY21* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy21Update3(ENEMY21* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy22Update1(ENEMY22* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy22Update2(ENEMY22* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy22Draw(ENEMY22* self, MYUD3D* ud3d)
    {
    }

    // ENEMY23 starts with its ENEMY23_1, which holds the meshes and squares at 2192..2208
    // (Enemy23_1_Destruct). The four blocks (56 bytes from 2232, slot at +1, Enemy23_CheckHit)
    // carry the animated meshes and the squares; the 24 small parts (32 bytes from 0, slot at +1,
    // Enemy23_1_CheckHit) carry the plain mesh.
    public static void Enemy23Update1(ENEMY23* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        CD3DMeshAnimationToShader* mesh = (CD3DMeshAnimationToShader*)*(int*)((nint)self + 2192);
        for (int i = 0; i < 4; i++)
        {
            byte slot = *(byte*)((nint)self + 2232 + i * 56 + 1);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                MeshAnimation_SetTexture((CD3DMeshAnimation*)mesh, (UD3D*)ud3d, 0);
                MeshAnimationToShader_Draw(mesh);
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

    public static void Enemy23Update2(ENEMY23* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (int i = 0; i < 4; i++)
        {
            byte slot = *(byte*)((nint)self + 2232 + i * 56 + 1);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                MeshAnimationToShadow_Draw((CD3DMeshAnimationToShadow*)*(int*)((nint)self + 2200), (UD3D*)ud3d);
            }
        }
    }

    public static void Enemy23Update3(ENEMY23* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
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
                    UcSquare1_SetTexture(square, (UD3D*)ud3d, 0);
                    UcSquare1_Draw(square, (UD3D*)ud3d, 5);
                }
            }
        }
    }

    // ENEMY24 (CheckHit) holds no mesh or square.
    public static void Enemy24Update1(ENEMY24* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy24Update2(ENEMY24* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy24Update3(ENEMY24* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    // ENEMY25: 16 units of 60 bytes, slot at +1 (Enemy25_CheckHit); MeshSmoke at 4160, its shadow
    // mesh at 4164 (Enemy25_Destruct). Its pass 3 gets no rect table, so its square at 4168 has no
    // position to be drawn at.
    public static void Enemy25Update1(ENEMY25* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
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

    public static void Enemy25Update2(ENEMY25* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (int i = 0; i < 16; i++)
        {
            byte slot = *(byte*)((nint)self + i * 60 + 1);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                // A CD3DMeshToShadow is a CD3DMesh with a shadow (Mesh_Destruct((CD3DMesh*)a)).
                DrawMesh((CD3DMesh*)*(int*)((nint)self + 4164), (UD3D*)ud3d);
            }
        }
    }

    public static void Enemy25Draw(ENEMY25* self, MYUD3D* ud3d)
    {
    }

    // ENEMY26: 8 units of 24 bytes, slot at +1 (Enemy26_CheckHit); the skinned mesh at 0xC0 and the
    // simple shadow mesh at 0xC4 (Enemy26_Destruct).
    public static void Enemy26Update1(ENEMY26* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        CD3DMeshSkinAnimationToShader* mesh = (CD3DMeshSkinAnimationToShader*)*(int*)((nint)self + 0xC0);
        for (int i = 0; i < 8; i++)
        {
            byte slot = *(byte*)((nint)self + i * 24 + 1);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                MeshAnimation_SetTexture((CD3DMeshAnimation*)mesh, (UD3D*)ud3d, 0);
                MeshSkinAnimationToShader_Draw(mesh);
            }
        }
    }

    public static void Enemy26Update2(ENEMY26* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (int i = 0; i < 8; i++)
        {
            byte slot = *(byte*)((nint)self + i * 24 + 1);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                MeshAnimationToShadow_Draw((CD3DMeshAnimationToShadow*)*(int*)((nint)self + 0xC4), (UD3D*)ud3d);
            }
        }
    }

    // ENEMY27 (Enemy27_CheckHit, its two handles) holds no mesh or square.
    public static void Enemy27Update1(ENEMY27* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy27Update2(ENEMY27* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy27Update3(ENEMY27* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    // ENEMY28: 8 units of 40 bytes, slot at +0 (Enemy28_CheckHit); the skinned mesh at 11524, the
    // square at 11520 (Enemy28_Destruct). Its Draw pass gets no rect table, so the square has no
    // position to be drawn at.
    public static void Enemy28Update(ENEMY28* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        CD3DMeshSkinAnimationToShader* mesh = (CD3DMeshSkinAnimationToShader*)*(int*)((nint)self + 11524);
        for (int i = 0; i < 8; i++)
        {
            byte slot = *(byte*)((nint)self + i * 40);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                MeshAnimation_SetTexture((CD3DMeshAnimation*)mesh, (UD3D*)ud3d, 0);
                MeshSkinAnimationToShader_Draw(mesh);
            }
        }
    }

    public static void Enemy28Draw(ENEMY28* self, MYUD3D* ud3d)
    {
    }

    // ENEMY29: 20 units of 40 bytes, slot at +0 (Enemy29_CheckHit); the skinned mesh at 11520, the
    // square at 11524 (Enemy29_Destruct). As with ENEMY28, the Draw pass has no rect table.
    public static void Enemy29Update(ENEMY29* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        CD3DMeshSkinAnimationToShader* mesh = (CD3DMeshSkinAnimationToShader*)*(int*)((nint)self + 11520);
        for (int i = 0; i < 20; i++)
        {
            byte slot = *(byte*)((nint)self + i * 40);
            if (slot != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, slot);
                MeshAnimation_SetTexture((CD3DMeshAnimation*)mesh, (UD3D*)ud3d, 0);
                MeshSkinAnimationToShader_Draw(mesh);
            }
        }
    }

    public static void Enemy29Draw(ENEMY29* self, MYUD3D* ud3d)
    {
    }

    // ENEMY3 holds no mesh or square; its EFFECT1 is a PARTICLE_2, whose draw (Particle2Update) has
    // no managed caller. Enemy3Update1, Enemy3Update3 and Enemy3Update4 are its passes 1, 2 and 3,
    // Enemy3Update2 the EnemyBase1_Draw4 pass.
    public static void Enemy3Update1(ENEMY3* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy3Update2(ENEMY3* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy3Update3(ENEMY3* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy3Update4(ENEMY3* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    // ENEMY4, ENEMY5 and ENEMY6 (Enemy4_CheckHit, Enemy5_CheckHit, Enemy6_CheckHit) hold no mesh or
    // square.
    public static void Enemy4Update1(ENEMY4* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy4Update2(ENEMY4* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy4Update3(ENEMY4* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy5Update1(ENEMY5* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy5Update2(ENEMY5* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy6Update1(ENEMY6* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy6Update2(ENEMY6* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void Enemy6Update3(ENEMY6* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    // ENEMY7's SMOKE1 and FLASH1 are drawn in its passes 1 and 2 (Enemy7_DrawSmoke,
    // Enemy7_DrawFlash); pass 3 has nothing left to draw.
    public static void Enemy7Update(ENEMY7* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    // ENEMY9: four links mRectSlot (entry index + 1, Enemy9_CheckHit); MeshSmokeFlash at 2464 and
    // its shadow mesh at 2468, the squares pUV_AROUND at 2472 and pUV_CMY_EMISSION at 2476
    // (Enemy9_Destruct).
    public static void Enemy9Update1(ENEMY9* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (int i = 0; i < 4; i++)
        {
            if (self->mRectSlot[i] != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, self->mRectSlot[i]);
                DrawMesh((CD3DMesh*)*(int*)((nint)self + 2464), (UD3D*)ud3d);
                DrawMesh((CD3DMesh*)*(int*)((nint)self + 2468), (UD3D*)ud3d);
            }
        }
    }

    public static void Enemy9Update2(ENEMY9* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
        for (int i = 0; i < 4; i++)
        {
            if (self->mRectSlot[i] != 0)
            {
                EnemySetWorld(ud3d, enemy_rect_table, self->mRectSlot[i]);
                for (int j = 0; j < 2; j++)
                {
                    UCSQUARE1* square = (UCSQUARE1*)*(int*)((nint)self + 2472 + j * 4);
                    UcSquare1_SetTexture(square, (UD3D*)ud3d, 0);
                    UcSquare1_Draw(square, (UD3D*)ud3d, 5);
                }
            }
        }
    }

    // The explosions hold their effect pools and sounds but no mesh or square
    // (EnemyExplosion1_Clear..EnemyExplosion7_ResumeSounds); each pass steps its pool with the
    // explosion's own update where it has one (EnemyExplosion1_Update, EnemyExplosion6_Update,
    // EnemyExplosion2_Update).
    public static void EnemyExplosion1Update(ENEMY_EXPLOSION1* self, MYUD3D* ud3d)
    {
        EnemyExplosion1_Update(self);
    }

    public static void EnemyExplosion6Update(ENEMY_EXPLOSION6* self, MYUD3D* ud3d)
    {
        EnemyExplosion6_Update(self);
    }

    public static void EnemyExplosion2Update(ENEMY_EXPLOSION2* self, MYUD3D* ud3d)
    {
        EnemyExplosion2_Update(self);
    }

    public static void EnemyExplosion3Update(ENEMY_EXPLOSION3* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void EnemyExplosion4Update(ENEMY_EXPLOSION4* self, MYUD3D* ud3d)
    {
    }

    public static void EnemyExplosion5Update(ENEMY_EXPLOSION5* self, MYUD3D* ud3d)
    {
    }

    public static void EnemyExplosion7Update(ENEMY_EXPLOSION7* self, MYUD3D* ud3d)
    {
    }

    // POWUNIT (PowUnit_CheckHit, PowUnit_Spawn) holds its pickups, its table at 100 and a sound,
    // but no mesh or square.
    public static void PowUnitUpdate1(POWUNIT* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void PowUnitUpdate2(POWUNIT* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }

    public static void PowUnitUpdate3(POWUNIT* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
    {
    }
}
