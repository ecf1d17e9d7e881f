using System;
using Xunit;

// The player's weapons (PlayerWeapons.cs, MyWepons.cs, Weapons.cs, Draws.cs) and the enemy weapons'
// holder E_WEPONS (EnemyWeaponHolder.cs, EnemyLasersAndHoming.cs, EnemyShotsAndParticles.cs,
// EnemyWeapons.cs, Draws.cs EnemyMissile1Update1..EnemyLaser1Update2), on a running stage 1
// (EnemyTests.InStage).
public unsafe class WeaponTests
{
    static MYWEPONS* Wepons => (MYWEPONS*)((byte*)Module.stage1 + 0x14a0c);

    static E_WEPONS* EnemyWepons => (E_WEPONS*)*(int*)((byte*)Module.stage1 + 0x1882c);

    static int Playing(void* self, int offset) => Module.IsSoundBufferPlaying(*(USOUNDBUFFER**)((byte*)self + offset));

    // Job: X fires the neutrino (a default choice) from the moved ship and the frames draw it; the
    // collision's mark frees it into its hit effect there with its sound, which P pauses and P
    // again plays on.
    [Fact]
    public void ShotFiresDrawsAndHitsIntoItsEffect()
    {
        int[] playing = new int[3];
        int slot = 0, freed = -1, use = 0;
        float x = 0f;
        int[] draws = StartTests.Run(StartTests.Play(m =>
        {
            if (m == 2)
            {
                slot = *((byte*)Wepons->mNeutraline + 292);
                *(int*)((byte*)Module.GetMyWeponsRectTable(Wepons) + (slot - 1) * 36) = -1;
            }
            if (m == 3)
            {
                freed = *((byte*)Wepons->mNeutraline + 292);
                use = *(int*)((byte*)Wepons->mpNeutrinoDestroy + 16);
                x = *(float*)Wepons->mpNeutrinoDestroy;
            }
            if (m % 2 == 1 && m > 1)
                playing[m / 2 - 1] = Playing(Wepons->mNeutraline, 4464);
            return new[] { "", "X RIGHT", "", "", "P", "", "P", "", null }[m];
        }));
        Assert.Equal(new[] { 1, 0, 1 }, new[] { slot, freed, use });
        Assert.Equal(new[] { 1, 1 }, new[] { draws[6] - draws[8], draws[7] - draws[8] });
        Assert.Equal(4f, x);
        Assert.Equal(new[] { 1, 0, 1 }, playing);
    }

    // Job: two enemy shots, one in each of two tables, fly and are drawn with the stage's frames;
    // P stops their weapon's sound and P again plays it on.
    [Fact]
    public void EnemyShotsFlyAndDrawAndTheirSoundsPause()
    {
        int[] playing = new int[3];
        float[] x = new float[4];
        int[] draws = StartTests.Run(StartTests.Play(m =>
        {
            if (m == 2)
            {
                D3DXVECTOR3 pos = default;
                D3DXVECTOR2 dir = new D3DXVECTOR2 { x = -1f };
                Module.ShootNormShot(EnemyWepons, &pos, &dir, 180f, 0);
                Module.ShootNormShot2(EnemyWepons, (D3DXVECTOR2*)&pos, 180f);
            }
            if (m == 3 || m == 4)
            {
                x[m * 2 - 6] = *(float*)((byte*)EnemyWepons + 72 + 4);
                x[m * 2 - 5] = *(float*)((byte*)EnemyWepons + 7272 + 4);
            }
            if (m % 2 == 0 && m > 2)
                playing[m / 2 - 2] = Playing((void*)*(int*)((byte*)EnemyWepons + 4), 348);
            return new[] { "", "", "", "", "P", "", "P", "", null }[m];
        }));
        Assert.Equal(2, draws[7] - draws[6]);
        Assert.Equal(new[] { -1f, -0.1f, -2f, -0.2f }, Array.ConvertAll(x, v => (float)Math.Round(v, 4)));
        Assert.Equal(new[] { 1, 0, 1 }, playing);
    }

    // A hit bomb and a hit rocket leave their place and the table into their blasts and sprays
    // there, with their sounds; the other bomb stays until it falls off the screen, and each bomb
    // leaving lowers the live count.
    [Fact]
    public void HitBombsAndRocketsBlastAndFallenBombsLeave()
    {
        EnemyTests.InStage(() =>
        {
            byte* rects = (byte*)Module.GetMyWeponsRectTable(Wepons);
            byte* mk82 = (byte*)&Wepons->mMK82;
            byte* rocket = (byte*)Wepons->mMultiRocket;
            D3DXVECTOR3 pos = new D3DXVECTOR3 { x = 2f, y = 3f };
            foreach (byte* slot in new[] { mk82 + 20, mk82 + 44, rocket + 416 })
                *slot = Module.SetWeponsRectTable(Module.GetMyWeponsRectTable(Wepons), 140, 9, &pos, null, 1, 1, 0);
            *(int*)(mk82 + 104) = 2;
            *(int*)rects = *(int*)(rects + 72) = -1;
            Module.CHECK_MYWEPONS(Wepons, null);
            BOMBEX_DESTROY._PARAM* blast = (BOMBEX_DESTROY._PARAM*)Wepons->mpBombExDestroy;
            BOMBSPRAY_DESTROY._PARAM* spray = (BOMBSPRAY_DESTROY._PARAM*)Wepons->mpBombSprayDestroy;
            Assert.Equal(new[] { 0, 2, 0, 1, 0, 0, 1 }, new[] { mk82[20], mk82[44], rocket[416], *(int*)(mk82 + 104), *(int*)rects, *(int*)(rects + 72), blast[0].mType });
            Assert.Equal(new[] { 1, 1, 1, 1, 1 }, new[] { spray[0].mUse, spray[1].mUse, *(int*)Wepons->mpRocketDestroy, Playing(mk82, 100), Playing(rocket, 12) });
            Assert.Equal(new[] { 2f, 3f }, new[] { blast[0].mPos.x, spray[1].mPos.y });
            Module.Mk82Move(&Wepons->mMK82, Module.GetMyWeponsRectTable(Wepons), (D3DXVECTOR3*)((byte*)EnemyWepons + 9032));
            Assert.Equal(2, mk82[44]);
            *(float*)(rects + 36 + 8) = -250f;
            Module.Mk82Move(&Wepons->mMK82, Module.GetMyWeponsRectTable(Wepons), (D3DXVECTOR3*)((byte*)EnemyWepons + 9032));
            Assert.Equal(new[] { 0, 0, 0 }, new[] { mk82[44], *(int*)(rects + 36), *(int*)(mk82 + 104) });
        });
    }

    // The hit pass: a hit enemy shot leaves its destroy record there and its place, an unhit one
    // stays; a homing shot shot down scores 100, and a hit on any part of a homing-2 chain frees
    // the whole chain and scores once.
    [Fact]
    public void HitPassFreesHitShotsAndScoresShotDownHoming()
    {
        EnemyTests.InStage(() =>
        {
            int* slots = (int*)EnemyWepons;
            int* rects = (int*)((byte*)EnemyWepons + 72);
            D3DXVECTOR3 pos = new D3DXVECTOR3 { x = 1f, y = 2f };
            D3DXVECTOR2 dir = default;
            Module.ShootNormShot(EnemyWepons, &pos, &dir, 0f, 0);
            Module.ShootNormShot(EnemyWepons, &pos, &dir, 0f, 0);
            Module.ShootHorming1(EnemyWepons, &pos, 0f, 0f, 0f, 0f, 0f, 0f);
            Module.ShootHorming2(EnemyWepons, &pos, 0f);
            rects[0] = rects[2 * 9] = rects[8 * 9] = -1;
            uint score = Module.GlobalParam_GetScore(Module.globalParam);
            Module.ClearWepons(EnemyWepons, Module.globalParam);
            byte* shot = (byte*)slots[0];
            int left = 0;
            for (int i = 0; i < 13; i++)
                left += rects[i * 9] != 0 ? 1 : 0;
            Assert.Equal(new[] { 0, 2, 100, 1, 0, 0, 200 }, new[] { shot[4 + 1], shot[20 + 1], shot[1332 + 8], left, *(int*)(slots[8] + 8), *(int*)(slots[9] + 4 + 4 * 20 + 4), (int)(Module.GlobalParam_GetScore(Module.globalParam) - score) });
            Assert.Equal(new[] { 1f, 2f }, new[] { *(float*)(shot + 1332), *(float*)(shot + 1336) });
        });
    }

    // The update frees a shot that leaves the screen; a sea shot keeps to its lane as it falls and
    // splashes, with its sound, below the screen; a slow shot moves its own circle.
    [Fact]
    public void ShotsLeavingTheScreenGoAndSeaShotsSplash()
    {
        EnemyTests.InStage(() =>
        {
            float* rects = (float*)((byte*)EnemyWepons + 72);
            byte* shot = (byte*)*(int*)EnemyWepons, seaShot = (byte*)*(int*)((byte*)EnemyWepons + 56);
            D3DXVECTOR3 pos = new D3DXVECTOR3 { x = 315f, y = -239.85f };
            D3DXVECTOR2 dir = new D3DXVECTOR2 { x = 4f };
            Module.ShootNormShot(EnemyWepons, &pos, &dir, 0f, 0);
            Module.ShootNormShot6(EnemyWepons, &pos);
            Module.UpdateWepons(EnemyWepons, (UD3D*)Module.ud3d, null, &pos, 0f);
            Assert.Equal(new[] { 1f, 319f, 2f, -319.8f }, new[] { shot[5], rects[1], seaShot[4], rects[9 + 1] });
            Module.UpdateWepons(EnemyWepons, (UD3D*)Module.ud3d, null, &pos, 0f);
            Assert.Equal(new[] { 0, 0, 0, 0, 1 }, new[] { shot[5], *(int*)rects, seaShot[4], *(int*)(rects + 9), Playing(seaShot, 12052) });
            // A slow shot moves its own circle entry, here the second one.
            *(int*)((byte*)EnemyWepons + 7912) = 1;
            Module.ShootNormShot7(EnemyWepons, (D3DXVECTOR2*)&pos);
            for (int i = 0; i < 11; i++)
                Module.UpdateWepons(EnemyWepons, (UD3D*)Module.ud3d, null, &pos, 0f);
            Assert.Equal(new[] { 0f, 314.8f }, new[] { *(float*)((byte*)EnemyWepons + 7912 + 4), (float)Math.Round(*(float*)((byte*)EnemyWepons + 7912 + 28 + 4), 4) });
        });
    }
}
