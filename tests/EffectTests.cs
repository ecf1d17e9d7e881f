using System;
using Xunit;

// The effects: particles, the laser's and the screen's fade, the column of water, shimmer snow, the blur filter,
// the curve blend and the texel animations.
public unsafe class EffectTests
{
    // The device as the start makes it, with every effect object made by its constructor.
    internal static MYUD3D* Device()
    {
        MYUD3D* d3d = (MYUD3D*)Module.calloc(1, (uint)sizeof(MYUD3D));
        Module.UD3D_Construct((UD3D*)d3d);
        // D3DInit runs after the constructor, on a 640 by 480 window; the test stops at once
        // unless it returns 1.
        Assert.Equal(1, Module.D3DInit(d3d, Module.CreateWindowExA(0, null, null, 0, 0, 0, 640, 480, null, null, null, null)));
        return d3d;
    }

    /// <summary>
    /// The device sits at byte 64 of the MYUD3D; the tests expect its draw count to be 0 on a
    /// device Device has just made.
    /// </summary>
    internal static int Draws(MYUD3D* d3d) => (*(IDirect3DDevice9**)((byte*)d3d + 64))->draws;

    // What a shader's loader does: the effect into its first field.
    internal static void Load(void* shader) => *(ID3DXEffect**)shader = Module.HostObject<ID3DXEffect>();

    static USOUNDBUFFER* Sound()
    {
        USOUNDBUFFER* buffer = (USOUNDBUFFER*)Module.calloc(1, (uint)sizeof(USOUNDBUFFER));
        IDirectSound8* sound;
        Module.DirectSoundCreate8(null, &sound, null);
        // CreateSoundBuffer writes the host buffer into the first field of the USOUNDBUFFER, so
        // that field is the buffer whose playing and looping flags GetStatus reports.
        sound->CreateSoundBuffer(null, (IDirectSoundBuffer8**)buffer, null);
        return buffer;
    }

    // Job: the title's particles wait 200 updates, then the trail and, after 20 more, the particles start and move.
    [Fact]
    public void TitleParticlesWaitThenEmitAndMove()
    {
        byte* p = (byte*)Module.calloc(1, (uint)sizeof(PARTICLE_5));
        for (int i = 0; i < 230; i++)
            Module.Particle5_Update((PARTICLE_5*)p);
        // 230 updates are the 200-update wait and 30 more, which the counter of 30 at 15284 shows.
        Assert.Equal(1, p[15286]);
        Assert.Equal(30, *(ushort*)(p + 15284));
        Assert.Equal(0.3f, *(float*)(p + 15288), 4);
        // Records of 16 bytes start at 48 and of 24 bytes at 3248; entries 0 to 29 of the first
        // and 0 to 9 of the second are in use, and the next of each is not.
        Assert.Equal(79, p[48 + 29 * 16 + 12]);
        Assert.Equal(0, p[48 + 30 * 16 + 12]);
        Assert.Equal(60, p[3248 + 20]);
        Assert.Equal(78, p[3248 + 9 * 24 + 20]);
        Assert.Equal(0, p[3248 + 10 * 24 + 20]);
        Assert.Equal(9f, *(float*)(p + 3248), 4);
        Assert.Equal(-0.55f, *(float*)(p + 3248 + 4), 4);
    }

    [Fact]
    public void TitleParticlesFadeOutDrainAndStartAgain()
    {
        byte* p = (byte*)Module.calloc(1, (uint)sizeof(PARTICLE_5));
        // Starting in state 2 with 0.015 at 15288 and 0.9 at 15256, three updates reach state 3
        // with 0 there while the trail still lives; 80 more bring state 0 and clear everything.
        p[15286] = 2;
        *(float*)(p + 15288) = 0.015f;
        *(float*)(p + 15256) = 0.9f;
        for (int i = 0; i < 3; i++)
            Module.Particle5_Update((PARTICLE_5*)p);
        Assert.Equal(3, p[15286]);
        Assert.Equal(0f, *(float*)(p + 15288));
        Assert.NotEqual(0, p[3248 + 20]);
        for (int i = 0; i < 80; i++)
            Module.Particle5_Update((PARTICLE_5*)p);
        Assert.Equal(0, p[15286]);
        Assert.Equal(0, p[3248 + 20]);
        Assert.Equal(0, p[48 + 12]);
        Assert.Equal(0f, *(float*)(p + 15256));
    }

    // PARTICLE_2's buffer is not made anywhere in the code; it is given here as an allocation would give it.
    [Fact]
    public void ChargeParticlesStartEveryWaitAndAge()
    {
        byte* p = (byte*)Module.Particle2_Construct((PARTICLE_2*)Module.calloc(1, (uint)sizeof(PARTICLE_2)));
        *(ushort*)(p + 4) = 2;
        *(int*)(p + 8) = (int)Module.malloc(2 * 92);
        // Two records of 92 bytes, each started with 100. Trace: emit 1 starts none, emit 2 starts
        // record 0 at 100, emits 3 and 4 age it to 98, and emit 4 starts record 1.
        Module.Particle2_Reset((PARTICLE_2*)p, 2, 100);
        byte* records = (byte*)*(int*)(p + 8);
        Module.Particle2_Emit((int)p, 0.3f, 0.7f, 4);
        Assert.Equal(0, *(int*)records);
        Module.Particle2_Emit((int)p, 0.3f, 0.7f, 4);
        Assert.Equal(100, *(int*)records);
        Assert.InRange(*(float*)(records + 4), 0.3f, 0.7f);
        Assert.Equal(4, *(int*)(records + 8));
        Module.Particle2_Emit((int)p, 0.3f, 0.7f, 4);
        Module.Particle2_Emit((int)p, 0.3f, 0.7f, 4);
        Assert.Equal(98, *(int*)records);
        Assert.Equal(100, *(int*)(records + 92));
        Module.Particle2_Release((PARTICLE_2*)p);
        // Release clears the buffer pointer at offset 8.
        Assert.Equal(0, *(int*)(p + 8));
    }

    // The laser's start drops its own earlier hits, keeps the others' and stops its sound; pausing remembers it.
    [Fact]
    public void LaserStartClearsOnlyItsOwnHitsAndPauseRemembersItsSound()
    {
        // 140 rect entries of 36 bytes and 40 line entries of 32 bytes, each tagged by its first
        // int.
        byte* rects = (byte*)Module.calloc(140, 36);
        byte* lines = (byte*)Module.calloc(40, 32);
        *(int*)rects = 3;
        *(int*)(rects + 36) = 4;
        *(int*)(rects + 139 * 36) = 7;
        *(int*)lines = 5;
        *(int*)(lines + 32) = 6;
        byte* fade = (byte*)Module.calloc(1, (uint)sizeof(MYFADE));
        USOUNDBUFFER* sound = Sound();
        *(int*)(fade + 576) = (int)sound;
        GLOBALPARAM* global = (GLOBALPARAM*)Module.calloc(1, (uint)sizeof(GLOBALPARAM));
        global->Wing_max = 2;
        fade[36] = 9;
        // The sound is playing before FadeStart, so the test can see the start stop it.
        Module.PlaySoundBuffer(sound, 0, 1);
        Module.FadeStart((MYFADE*)fade, global, (_WEPONS_RECT_TABLE*)rects, (_WEPONS_LINE_TABLE*)lines);
        // Entries tagged 3, 4 and 5 are cleared; those tagged 7 and 6 stay.
        Assert.Equal(new[] { 0, 0, 7, 0, 6 }, new[] { *(int*)rects, *(int*)(rects + 36), *(int*)(rects + 139 * 36), *(int*)lines, *(int*)(lines + 32) });
        Assert.Equal(0, fade[36]);
        // Wing_max, 2, is copied to byte 572.
        Assert.Equal(2, fade[572]);
        Assert.Equal(0, Module.IsSoundBufferPlaying(sound));
        Module.PlaySoundBuffer(sound, 0, 1);
        Module.FadePauseSounds((MYFADE*)fade);
        Assert.Equal(0, Module.IsSoundBufferPlaying(sound));
        // Resume plays the sound again only because the pause noted it was playing.
        Module.FadeResumeSounds((MYFADE*)fade);
        Assert.Equal(1, Module.IsSoundBufferPlaying(sound));
    }

    [Fact]
    public void ScreenFadeDrawsOnlyOnceLoadedAndReleases()
    {
        MYUD3D* d3d = Device();
        FADE_EFFECT* fade = Module.FadeEffect_Construct((FADE_EFFECT*)Module.calloc(1, (uint)sizeof(FADE_EFFECT)));
        // Before Load the shader's first field is null, and Begin and Draw make no draw.
        Module.FadeEffect_Begin(fade, (UD3D*)d3d);
        Module.FadeEffect_Draw(fade, (UD3D*)d3d, 1, 0.5f);
        Assert.Equal(0, Draws(d3d));
        Load(fade);
        Module.FadeEffect_Begin(fade, (UD3D*)d3d);
        Module.FadeEffect_Draw(fade, (UD3D*)d3d, 1, 0.5f);
        Assert.Equal(1, Draws(d3d));
        Module.FadeEffect_Destruct(fade);
        // Destruct clears the effect pointer at offset 0.
        Assert.Equal(0, *(int*)fade);
    }

    // A dead water enemy starts a column, which rises, is drawn until it reaches its height, and is freed.
    [Fact]
    public void WaterColumnsRiseFromDeadWaterEnemiesToTheirHeight()
    {
        MYUD3D* d3d = Device();
        ENEMY_WAVE1* wave = (ENEMY_WAVE1*)Module.calloc(1, (uint)sizeof(ENEMY_WAVE1));
        // The column object is read from the start of the wave.
        COLUMN_OF_WATER* water = (COLUMN_OF_WATER*)wave;
        D3DXVECTOR3 scale = new D3DXVECTOR3 { x = 1f, y = 3f, z = 1f };
        Module.ColumnOfWater_Initialize(water, 2, &scale, 1f);
        wave->mSound = (int)Sound();
        // 50 enemy entries of 132 bytes: x at 0 and ints at 24 and 28. Entry 3, with 8 at 28,
        // starts a column at its x of 4; entry 0, with 2, starts none.
        byte* enemies = (byte*)Module.calloc(50, 132);
        byte* dead = enemies + 3 * 132;
        *(float*)dead = 4f;
        *(int*)(dead + 24) = -1;
        *(int*)(dead + 28) = 8;
        *(int*)(enemies + 24) = -1;
        *(int*)(enemies + 28) = 2;
        Module.EnemyWave1_Start(wave, (_ENEMY_RECT_TABLE*)enemies);
        byte* column = (byte*)water->Column_of_water_vertex;
        Assert.Equal(1, column[16]);
        Assert.Equal(0, column[36 + 16]);
        Assert.Equal(4f, *(float*)column);
        Assert.Equal(1, Module.IsSoundBufferPlaying((USOUNDBUFFER*)wave->mSound));
        Module.EnemyWave1_Update(wave);
        Module.EnemyWave1_Draw(wave, d3d);
        // The column rises by the step of 1 each update; with a height of 3 it is gone after the
        // third.
        Assert.Equal(1f, *(float*)(column + 12));
        Assert.Equal(1, Draws(d3d));
        // Index 256 * 16 + 12 is the x translation of the world transform, here the column's x.
        Assert.Equal(4f, (*(IDirect3DDevice9**)((byte*)d3d + 64))->transforms[256 * 16 + 12]);
        Module.EnemyWave1_Update(wave);
        Module.EnemyWave1_Update(wave);
        Module.EnemyWave1_Draw(wave, d3d);
        Assert.Equal(0, column[16]);
        // Still 1: the finished column is not drawn again.
        Assert.Equal(1, Draws(d3d));
        Module.ColumnOfWater_Delete(water, 0);
        Assert.Equal(0, water->Column_of_water_vertex + water->Column_of_water_end + water->Column_of_water_normal);
    }

    [Fact]
    public void SnowFallsOnlyWhileTheShimmerIsLoadedAndLivesTenSteps()
    {
        MYUD3D* d3d = Device();
        D3DXVECTOR3 pos = new D3DXVECTOR3 { x = 1f, y = 2f, z = 3f }, dir = new D3DXVECTOR3 { x = 0f, y = -1f, z = 0f };
        // Snow records of 32 bytes start at byte 236 of the device, with the byte at 28 nonzero
        // while a record lives.
        byte* snow = (byte*)d3d + 236;
        Module.MyUD3D_AddShimmer(d3d, &pos, &dir, 2f);
        // Before Load no snow is made.
        Assert.Equal(0, snow[28]);
        Load((void*)d3d->Shimmer);
        Module.MyUD3D_AddShimmer(d3d, &pos, &dir, 2f);
        Module.MyUD3D_AddShimmer(d3d, &pos, &dir, 2f);
        Assert.Equal(50, snow[32 + 28]);
        for (int i = 0; i < 10; i++)
            Module.MyUD3D_UpdateShimmer(d3d);
        Module.MyUD3D_UpdateShimmer(d3d);
        Assert.Equal(0, snow[28]);
        // The first flake, from y 2 with dir's -1 on each step, ends at -8; the 2 passed in stays
        // at 24.
        Assert.Equal(-8f, *(float*)(snow + 4));
        Assert.Equal(2f, *(float*)(snow + 24));
    }

    [Fact]
    public void BlurWaitsThenFadesAndIsDrawnWhileALevelIsLeft()
    {
        MYUD3D* d3d = Device();
        byte* blur = (byte*)d3d->BlurFilter;
        D3DXVECTOR2 texel = new D3DXVECTOR2 { x = 0.5f, y = 0.25f };
        Module.MyUD3D_StartBlur(d3d, &texel, 1f, 2.5f, 1);
        // Before Load the blur does not start and the level stays 0.
        Assert.Equal(0f, d3d->Blur_level);
        Load(blur);
        *(int*)(blur + 116) = 1;
        Module.MyUD3D_StartBlur(d3d, &texel, 1f, 2.5f, 1);
        Module.MyUD3D_DrawBlur(d3d);
        Assert.Equal(1, Draws(d3d));
        Module.MyUD3D_UpdateBlur(d3d);
        // The levels run 2.5, 1.5, then 0, after which DrawBlur makes no further draw.
        Assert.Equal(2.5f, d3d->Blur_level);
        Module.MyUD3D_UpdateBlur(d3d);
        Assert.Equal(1.5f, d3d->Blur_level);
        Module.MyUD3D_UpdateBlur(d3d);
        Assert.Equal(0f, d3d->Blur_level);
        Module.MyUD3D_DrawBlur(d3d);
        Assert.Equal(1, Draws(d3d));
        Assert.Equal(0.25f, d3d->Blur_texel.y);
    }

    static BEZIER* Curve(float y)
    {
        BEZIER* curve = Module.Bezier_Construct((BEZIER*)Module.calloc(1, (uint)sizeof(BEZIER)));
        *(int*)curve = (int)Module.malloc(24);
        *(ushort*)((byte*)curve + 4) = 2;
        D3DXVECTOR3* points = stackalloc D3DXVECTOR3[2];
        points[1].x = 10f;
        points[0].y = points[1].y = y;
        Module.Bezier_SetPoints(curve, points);
        return curve;
    }

    [Fact]
    public void CurveBlendMovesFromTheFirstCurveToTheLastByItsWeight()
    {
        BEZIER_BLEND* blend = (BEZIER_BLEND*)Module.Bezier_Construct((BEZIER*)Module.calloc(1, (uint)sizeof(BEZIER_BLEND)));
        // With no curves ResetWeight gives -1.
        Assert.Equal(-1, Module.BezierBlend_ResetWeight(blend));
        Module.BezierBlend_AddCurve(blend, Curve(0f));
        Module.BezierBlend_AddCurve(blend, Curve(4f));
        Module.BezierBlend_AddCurve(blend, Curve(8f));
        Assert.Equal(0, Module.BezierBlend_ResetWeight(blend));
        D3DXVECTOR3* result = Module.Bezier_GetPoints((BEZIER*)blend);
        Assert.Equal(2, Module.Bezier_GetPointCount((BEZIER*)blend));
        Assert.Equal(10f, result[1].x);
        Assert.Equal(0f, result[1].y);
        Assert.Equal(0, Module.BezierBlend_AddWeight(blend, 0.25d));
        // Weight 0.25 across curves at y 0, 4 and 8 gives 0.25 * 8 = 2.
        Assert.Equal(2f, result[1].y, 4);
        // Past the end the weight gives 1 and the blend rests on the last curve, at y 8.
        Assert.Equal(1, Module.BezierBlend_AddWeight(blend, 2d));
        Assert.Equal(8f, Module.Bezier_GetPoints((BEZIER*)blend)[0].y, 4);
        // A fourth curve is taken (1) and a fifth refused (0).
        Assert.Equal(1, Module.BezierBlend_AddCurve(blend, Curve(1f)));
        Assert.Equal(0, Module.BezierBlend_AddCurve(blend, Curve(1f)));
        *(ushort*)((byte*)*(int*)((byte*)blend + 20) + 4) = 1;
        // With the count of the curve whose pointer sits at byte 20 changed to 1, the counts
        // differ and ResetWeight gives -1.
        Assert.Equal(-1, Module.BezierBlend_ResetWeight(blend));
        Module.BezierBlend_Destruct(blend);
        Assert.Equal(0, *(int*)blend);
    }

    [Fact]
    public void TexelAnimationsAndTheShadowVolumeAreReleased()
    {
        MYUD3D* d3d = Device();
        Module.MyUD3D_Destruct(d3d);
        // Destruct zeroes the int at byte 144 and the texel and shadow volume pointers.
        Assert.Equal(0, *(int*)((byte*)d3d + 144));
        Assert.True(d3d->mpTexel == null && d3d->mpShadowVolume == null);
    }
}
