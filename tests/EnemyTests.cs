using System;
using Xunit;

// The enemies and bosses (BossAndEnemyHits.cs, EnemyHits.cs, EnemyDraws.cs), and the explosions and
// the power-up unit (EnemyExplosions.cs, Explosions.cs, Particles.cs), on a running stage 1.
public unsafe class EnemyTests
{
    // Runs the game into stage 1 and calls `look` after its first frame. A frame clears the enemy
    // table (EnemyBase1_ClearRectTable) before the collision marks its hits and the hit pass
    // (EnemyBase1_Update) reads them, so the tests mark their hits and run the passes here, as the
    // frame runs them.
    internal static void InStage(Action look) => StartTests.Run(StartTests.Play(m =>
    {
        if (m == 1)
            look();
        return m < 1 ? "" : null;
    }));

    static byte* EnemyBase => (byte*)Module.stage1 + 0x708;

    static _ENEMY_RECT_TABLE* Table => Module.EnemyBase1_GetRectTable((ENEMYBASE1*)EnemyBase);

    static IDirect3DDevice9* Device => *(IDirect3DDevice9**)((byte*)Module.ud3d + 64);

    static uint Score => Module.GlobalParam_GetScore(Module.globalParam);

    // An enemy's entry at (x, y) with its hit flag and explosion type; its 1-based index.
    static byte Enemy(float x, float y, int hit, int explosion)
    {
        D3DXVECTOR3 pos = new D3DXVECTOR3 { x = x, y = y };
        return Module.SetEnemyRectTable(Table, &pos, null, 0, hit, explosion, 1u, 0, null, null);
    }

    // What the collision marks on an entry it kills.
    static void Kill(byte index) => Table[index - 1].mState = -1;

    static int HitPass() => Module.EnemyBase1_Update((ENEMYBASE1*)EnemyBase, Module.ud3d, Module.show, Module.globalParam, (E_WEPONS*)*(int*)((byte*)Module.stage1 + 0x1882c));

    static void DrawPass() => Module.EnemyBase1_Draw3((ENEMYBASE1*)EnemyBase, Module.ud3d);

    static int Playing(int handle) => Module.IsSoundBufferPlaying((USOUNDBUFFER*)handle);

    // Job: a live ENEMY9 link is drawn at its entry in pass 3 (its two squares); killed, it scores
    // 200 once, its link and count drop and it is drawn no more.
    [Fact]
    public void EnemyIsDrawnWhereItIsAndScoresOnceWhenKilled()
    {
        InStage(() =>
        {
            ENEMY9* enemy = (ENEMY9*)(EnemyBase + 58824);
            for (int i = 2464; i < 2480; i += 4)
                *(int*)((byte*)enemy + i) = i < 2472 ? (int)Module.Mesh_Construct((CD3DMesh*)Module.calloc(1, (uint)sizeof(CD3DMesh))) : (int)Module.UcSquare1_Construct((UCSQUARE1*)Module.calloc(1, (uint)sizeof(UCSQUARE1)));
            enemy->mRectSlot[0] = Enemy(5f, 6f, 1, 0);
            enemy->mLiveCount = 1;
            uint score = Score;
            Device->draws = 0;
            DrawPass();
            Assert.Equal(new[] { 2f, 5f, 6f }, new[] { Device->draws, Device->transforms[256 * 16 + 12], Device->transforms[256 * 16 + 13] });
            Kill(enemy->mRectSlot[0]);
            HitPass();
            HitPass();
            Device->draws = 0;
            DrawPass();
            Assert.Equal(new[] { 200u, 0u, 0u, 0u }, new[] { Score - score, enemy->mRectSlot[0], (uint)enemy->mLiveCount, (uint)Device->draws });
        });
    }

    // Job: a power-up carrier killed in a type-1 explosion: explosion 1 (main, ring, ten sparks)
    // and explosion 2's ring start there with their sounds, the unit drops its pickup there and
    // scores; the draw pass steps explosion 1 (a frame-15 sprite) and the ring fades.
    [Fact]
    public void DeathStartsExplosionsAndAPickupThatTheDrawPassSteps()
    {
        InStage(() =>
        {
            ENEMY_EXPLOSION1* explosion = (ENEMY_EXPLOSION1*)(EnemyBase + 12);
            ENEMY_EXPLOSION2* ring = (ENEMY_EXPLOSION2*)(EnemyBase + 8784);
            POWUNIT* unit = (POWUNIT*)(EnemyBase + 53512);
            uint score = Score;
            unit->vertices[0].mRectSlot = Enemy(3f, 4f, 1, 1);
            unit->vertices[0].mType = 2;
            Kill(unit->vertices[0].mRectSlot);
            HitPass();
            int sparks = 0;
            for (int i = 0; i < 100; i++)
                sparks += explosion->mSpark[i].mAlpha == 255 ? 1 : 0;
            Assert.Equal(new[] { 32, 240, 10, 1, 1, 1, 2, 100 }, new[] { explosion->mMainParam[0].mCounter, explosion->mFlushParam[0].mAlpha, sparks, Playing(explosion->mSound), ring->mParam[0].mState, Playing(ring->mSound), unit->mPickup[0].mType, (int)(Score - score) });
            Assert.Equal(new[] { 3f, 4f, 3f, 4f, 3f, 4f }, new[] { *(float*)&explosion->mMainParam[0], *((float*)&explosion->mMainParam[0] + 1), *(float*)&ring->mParam[0], *((float*)&ring->mParam[0] + 1), *(float*)&unit->mPickup[0], *((float*)&unit->mPickup[0] + 1) });
            DrawPass();
            Assert.Equal(new byte[] { 31, 238, 15, 238 }, new[] { explosion->mMainParam[0].mCounter, explosion->mParam[0].mAlpha, *((byte*)&explosion->mParam[0] + 21), ring->mParam[0].mAlpha });
            Assert.Equal(new[] { 3f, 4f }, new[] { *(float*)&explosion->mParam[0], *((float*)&explosion->mParam[0] + 1) });
        });
    }

    // The boss's break-up: its body's death scores 10000 once and marks its parts dead, the next
    // frame frees them, the sinking part steps down its states as it falls, and the 101st frame
    // frees the body and ends the stage (-1).
    [Fact]
    public void BossBreaksUpOverItsFramesThenEndsTheStage()
    {
        InStage(() =>
        {
            byte* boss = EnemyBase + 67448;
            boss[72] = Enemy(0f, 0f, 1, 0);
            boss[73] = Enemy(0f, 0f, 1, 0);
            boss[96] = Enemy(1f, 0f, 1, 0);
            boss[168] = Enemy(2f, -5f, 1, 0);
            uint score = Score;
            Kill(boss[72]);
            int[] results = new int[101];
            int[] sinking = new int[6];
            for (int i = 0; i < 101; i++)
            {
                results[i] = HitPass();
                if (i < 6)
                    sinking[i] = boss[168] != 0 ? Table[boss[168] - 1].mState : 0;
                if (i == 1)
                    Assert.Equal(new[] { 0, 0 }, new[] { (int)boss[96], Table[2].mState });
            }
            Assert.Equal(new[] { -1, -1, -2, -3, -4, 0 }, sinking);
            Assert.Equal(new[] { 0, -1, 0, 0, 10000 }, new[] { results[99], results[100], (int)boss[72], (int)boss[73], (int)(Score - score) });
        });
    }

    // An ENEMY1 unit fires its laser 2 once every 19 frames from its place; killed, it scores 200,
    // its count drops and its laser breaks off and flies on by itself.
    [Fact]
    public void KilledEnemyLetsItsLaserGo()
    {
        InStage(() =>
        {
            byte* enemy = EnemyBase + 53796;
            E_WEPONS* wepons = (E_WEPONS*)*(int*)((byte*)Module.stage1 + 0x1882c);
            byte* beam = (byte*)*(int*)((byte*)wepons + 16) + 8;
            enemy[1] = Enemy(4f, 1f, 1, 0);
            *(int*)(enemy + 236) = 1;
            for (int i = 0; i < 19; i++)
                Module.Enemy1_Fire((ENEMY1*)enemy, 0, wepons);
            Assert.Equal(new[] { 1, 0, 0 }, new[] { (int)beam[0], *(int*)(beam + 8), (int)beam[44] });
            Module.UpdateWepons(wepons, (UD3D*)Module.ud3d, Table, null, 0f);
            float x = *(float*)((byte*)wepons + 72 + 4);
            uint score = Score;
            Kill(enemy[1]);
            HitPass();
            Module.UpdateWepons(wepons, (UD3D*)Module.ud3d, Table, null, 0f);
            Assert.Equal(new[] { 200, 0, 0, -1 }, new[] { (int)(Score - score), (int)enemy[1], *(int*)(enemy + 236), *(int*)(beam + 8) });
            Assert.Equal(x - 0.075f, *(float*)((byte*)wepons + 72 + 4), 4);
        });
    }

    // Explosion 5's sounds, started at a type-5 death, play on through the draw pass.
    [Fact]
    public void ExplosionSoundsPlayOnThroughTheDrawPass()
    {
        InStage(() =>
        {
            ENEMY_EXPLOSION5* explosion = (ENEMY_EXPLOSION5*)(EnemyBase + 49348);
            Kill(Enemy(0f, 0f, 1, 5));
            HitPass();
            DrawPass();
            Assert.Equal(new[] { 1, 1 }, new[] { Playing(explosion->mSounds[0]), Playing(explosion->mSounds[1]) });
        });
    }

    // Explosion 2's ring: its first phase fades for 7 frames, the second for 15, which frees it.
    [Fact]
    public void RingFadesInTwoPhasesThenFrees()
    {
        InStage(() =>
        {
            ENEMY_EXPLOSION2* ring = (ENEMY_EXPLOSION2*)(EnemyBase + 8784);
            Kill(Enemy(0f, 0f, 1, 1));
            HitPass();
            int[] phases = new int[23];
            for (int i = 0; i < 23; i++)
            {
                phases[i] = ring->mParam[0].mState;
                Module.EnemyExplosion2Update(ring, Module.ud3d);
            }
            Assert.Equal(new[] { 1, 2, 2, 0, 0 }, new[] { phases[6], phases[7], phases[21], phases[22], (int)ring->mParam[0].mAlpha });
        });
    }

    // Six pickups at most: a seventh carrier's death scores but drops none; a pickup that ends
    // (-1) plays the pickup sound and frees its place.
    [Fact]
    public void PowerUnitHoldsSixPickupsAndSoundsTheirEnd()
    {
        InStage(() =>
        {
            POWUNIT* unit = (POWUNIT*)(EnemyBase + 53512);
            uint score = Score;
            for (int i = 0; i < 7; i++)
            {
                unit->vertices[i % 6].mRectSlot = Enemy(i, 0f, 1, 0);
                unit->vertices[i % 6].mType = 1;
                Kill(unit->vertices[i % 6].mRectSlot);
                HitPass();
            }
            Assert.Equal(new[] { 700, 1, 5 }, new[] { (int)(Score - score), unit->mPickup[5].mType, (int)*(float*)&unit->mPickup[5] });
            unit->mPickup[2].mType = -1;
            HitPass();
            Assert.Equal(new[] { 0, 1 }, new[] { unit->mPickup[2].mType, Playing(unit->mSound) });
        });
    }
}

