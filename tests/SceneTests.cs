using System;
using System.Collections.Generic;
using Xunit;

public unsafe class SceneTests
{
    static byte* Stage(int stage) => stage == 2 ? (byte*)Module.stage2 : (byte*)Module.stage1;

    // The title starts a new game on Z; the weapon choice records its three rows (the first option
    // of each, as no arrow key moved them) and the stage builds those weapons.
    [Fact]
    public void TitleAndWeaponChoiceArmTheStage()
    {
        int chosen = 0;
        MYWEPONS wepons = default;
        StartTests.Run(StartTests.Play(n =>
        {
            if (n == 1)
            {
                chosen = *(ushort*)Module.globalParam;
                wepons = *(MYWEPONS*)(Stage(1) + 0x14a0c);
            }
            return n < 1 ? "" : null;
        }));
        Assert.Equal(1 << 2 | 1 << 7 | 1 << 10, chosen);
        Assert.True(wepons.mLaser != null && wepons.mNeutraline != null && wepons.mMultiRocket != null && wepons.mPlasma == null);
    }

    // The arrow keys pick the other option in the first and the third row; LEFT on the fourth row,
    // which holds no choice, changes nothing (a row kept from it would lose the third row's pick).
    [Fact]
    public void ArrowKeysPickTheWeapons()
    {
        int chosen = 0;
        MYWEPONS wepons = default;
        string[] keys = { "Z", "", "Z", "", "RIGHT", "", "DOWN", "", "DOWN", "", "DOWN", "LEFT", "UP", "RIGHT", "Z", "" };
        StartTests.Run(n =>
        {
            if (n < keys.Length)
                return keys[n];
            chosen = *(ushort*)Module.globalParam;
            wepons = *(MYWEPONS*)(Stage(1) + 0x14a0c);
            return null;
        });
        Assert.Equal(1 << 5 | 1 << 7 | 1 << 12, chosen);
        Assert.True(wepons.mHoming != null && wepons.mNeutraline != null && wepons.mGrenade != null);
        Assert.True(wepons.mLaser == null && wepons.mPlasma == null && wepons.mMultiRocket == null);
    }

    // The other option of each row (set here) gives the search, the plasma
    // and the grenade, and the stage runs its frames with them, firing on X.
    [Fact]
    public void TheOtherWeaponsRunTheirFrames()
    {
        MYWEPONS wepons = default;
        int[] draws = StartTests.Run(n =>
        {
            if (n == 4)
                *((byte*)Module.changeWepons + 0x18c) = *((byte*)Module.changeWepons + 0x18d) = *((byte*)Module.changeWepons + 0x18e) = 1;
            if (n == 8)
                wepons = *(MYWEPONS*)(Stage(1) + 0x14a0c);
            return StartTests.Play(m => m < 3 ? (m == 1 ? "" : "X") : null)(n);
        });
        Assert.Equal(8, draws.Length);
        Assert.True(wepons.mHoming != null && wepons.mPlasma != null && wepons.mGrenade != null && wepons.mNeutraline == null);
    }

    // Stage frames: the ship moves, the hit table starts empty, the parameter frame and the start
    // logo step, and Z there adds one to the remaining count (ParamFrame_Update). The draw counts
    // are returned.
    static int[] StageFrames(int stage, int offset, int enemyTable, int paramFrame)
    {
        float x = 0;
        byte count = 0;
        byte phase = 0;
        int stale = -1;
        int lives = 0;
        int[] draws = StartTests.Run(n =>
        {
            if (n == 3)
                Module.GlobalParam_SetStage(Module.globalParam, (byte)stage);
            if (n == 6)
            {
                x = *(float*)(Stage(stage) + 40);
                count = *(Stage(stage) + paramFrame + 44);
                phase = *(byte*)(*(int*)(Stage(stage) + offset + 4) + 28);
                *(int*)(Stage(stage) + enemyTable + 24) = 1;
            }
            if (n == 8)
            {
                x = *(float*)(Stage(stage) + 40) - x;
                count = (byte)(*(Stage(stage) + paramFrame + 44) - count);
                phase = (byte)(*(byte*)(*(int*)(Stage(stage) + offset + 4) + 28) - phase);
                stale = *(int*)(Stage(stage) + enemyTable + 24);
                lives = Module.GlobalParam_GetRemaining(Module.globalParam);
            }
            return StartTests.Play(m => new[] { "RIGHT", "RIGHT Z", "RIGHT", null }[m])(n);
        });
        Assert.Equal(8f, x);
        Assert.Equal(2, count);
        Assert.Equal(2, phase);
        Assert.Equal(0, stale);
        Assert.Equal(1, lives);
        return draws;
    }

    // From phase 100 the start logo shows its second part alone, once, and ends in phase 125.
    [Fact]
    public void StartLogoSecondPartShowsOnce()
    {
        byte* logo = (byte*)Module.StageStartLogo_Construct((STAGESTART_LOGO*)Module.calloc(1, (uint)sizeof(STAGESTART_LOGO)));
        logo[28] = 100;
        int frames = 0, first = 0;
        while (Module.StageStartLogo_Update((STAGESTART_LOGO*)logo) != 0 && frames++ < 1000)
            first |= logo[8];
        Assert.Equal(new[] { 0, 125 }, new[] { first, (int)logo[28] });
    }

    [Fact]
    public void StageOneFramesMoveStepAndDraw() => Assert.True(StageFrames(1, 0x1882c, 0x708 + 75776, 0x149c8)[7] > 0);

    [Fact]
    public void StageTwoFramesMoveAndStep() => StageFrames(2, 133972, 1800 + 108800, 118000);

    // P stops the playing sounds and freezes the stage; P again plays them on and lets it run.
    static void Pause(int stage)
    {
        int[] playing = new int[3];
        float[] x = new float[3];
        StartTests.Run(n =>
        {
            if (n == 3)
                Module.GlobalParam_SetStage(Module.globalParam, (byte)stage);
            if (n == 6)
                Module.PlaySoundBuffer(*(int*)(Stage(stage) + 0x700), 0, 1);
            if (n >= 7)
            {
                playing[n - 7] = Module.IsSoundBufferPlaying(*(USOUNDBUFFER**)(Stage(stage) + 0x700));
                x[n - 7] = *(float*)(Stage(stage) + 40);
            }
            return StartTests.Play(m => new[] { "", "P", "RIGHT", "P RIGHT", null }[m])(n);
        });
        Assert.Equal(new[] { 0, 0, 1 }, playing);
        Assert.Equal(new[] { 0f, 0f, 4f }, x);
    }

    [Fact]
    public void PauseStopsSoundsAndFreezesStageOne() => Pause(1);

    [Fact]
    public void PauseStopsSoundsAndFreezesStageTwo() => Pause(2);

    // A lost ship goes to the continue screen while credits remain, where Z spends one and plays the
    // stage again at any frame of the countdown; with none left the game is over at once, and Z there
    // goes back to the title. With no key, the countdown's ten ticks of 30 frames end in game over.
    [Fact]
    public void LostShipContinuesWhileCreditsLastThenGameOver()
    {
        List<int> scenes = new List<int>();
        List<int> frames = new List<int>();
        List<int> credits = new List<int>();
        StartTests.Run(n =>
        {
            if (scenes.Count == 0 || scenes[scenes.Count - 1] != Module.scene)
            {
                scenes.Add(Module.scene);
                frames.Add(0);
                credits.Add(Module.GlobalParam_GetCredit(Module.globalParam));
            }
            int frame = frames[frames.Count - 1]++;
            if (scenes.Count == 4 && frame == 0)
                Module.GlobalParam_DecrementCredit(Module.globalParam);
            if (Module.scene == 3 && Module.stage1 != null)
                *(Stage(1) + 36) = 2;
            if (scenes.Count == 12)
                return null;
            if (Module.scene == 4)
                return scenes.Count == 5 && frame == 100 ? "Z" : "";
            return Module.scene != 3 && frame == 1 ? "Z" : "";
        });
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 3, 5, 1, 2, 3, 4, 5 }, scenes);
        Assert.Equal(new[] { 2, 2, 2, 2, 1, 0, 0, 0, 2, 2, 2, 2 }, credits);
        Assert.Equal(101, frames[4]);
        Assert.Equal(271, frames[10]);
    }

    // The clear screen (set here: nothing in this build marks the boss hit) goes on to the other
    // stage on Z.
    [Fact]
    public void ClearGoesOnToTheOtherStage()
    {
        int stage = 0;
        bool built = false;
        StartTests.Run(StartTests.Play(n =>
        {
            if (n == 1)
                Module.scene = 6;
            if (n == 4)
            {
                stage = Module.GlobalParam_GetStage(Module.globalParam);
                built = Module.stage2 != null && Module.stage1 == null && Module.clear == null;
            }
            return new[] { "", "", "Z", "", null }[n];
        }));
        Assert.Equal(2, stage);
        Assert.True(built);
    }
}
