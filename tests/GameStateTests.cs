using Xunit;

public unsafe class GameStateTests
{
    // As Main makes it and the title starts a game.
    static GLOBALPARAM* NewGame()
    {
        GLOBALPARAM* param = Module.GlobalParam_Construct((GLOBALPARAM*)Module.calloc(1, (uint)sizeof(GLOBALPARAM)));
        Module.GlobalParam_Reset(param);
        return param;
    }

    // A hit the stage's score pass finds scores and lifts the high score; a new game clears the
    // score, stage, credits and choice but keeps the high score.
    [Fact]
    public void HitsScoreAndANewGameKeepsTheHighScore()
    {
        GLOBALPARAM* param = NewGame();
        POWUNIT* unit = (POWUNIT*)Module.calloc(1, (uint)sizeof(POWUNIT));
        _ENEMY_RECT_TABLE* table = (_ENEMY_RECT_TABLE*)Module.calloc(50, (uint)sizeof(_ENEMY_RECT_TABLE));
        unit->vertices[0].mRectSlot = 2;
        table[1].mState = -1;
        Module.PowUnit_CheckHit(unit, param, table);
        Module.PowUnit_CheckHit(unit, param, table);
        Assert.Equal(100u, Module.GlobalParam_GetScore(param));
        Module.GlobalParam_AddScore(param, 5000);
        Module.GlobalParam_NextStage(param);
        Module.GlobalParam_DecrementCredit(param);
        Module.GlobalParam_AddWeapon(param, 6);
        Module.GlobalParam_Reset(param);
        Module.GlobalParam_AddScore(param, 300);
        Assert.Equal(300u, Module.GlobalParam_GetScore(param));
        Assert.Equal(5100u, Module.GlobalParam_GetScoreMax(param));
        Assert.Equal(1, Module.GlobalParam_GetStage(param));
        Assert.Equal(2, Module.GlobalParam_GetCredit(param));
        Assert.Equal(0, Module.GET_WEAPON_TYPE(param));
        Module.free(table);
        Module.free(unit);
        Module.free(param);
    }

    // Clearing a stage alternates the two stages.
    [Fact]
    public void StagesAlternate()
    {
        GLOBALPARAM* param = NewGame();
        Module.GlobalParam_NextStage(param);
        Assert.Equal(2, Module.GlobalParam_GetStage(param));
        Module.GlobalParam_NextStage(param);
        Assert.Equal(1, Module.GlobalParam_GetStage(param));
        Module.free(param);
    }

    // The slot-0 choice the weapons read: search (6) before laser (3); the levels start at 1 and
    // GlobalParam_RaiseMaxima raises them (and records code 16).
    [Fact]
    public void ChoicesAndLevels()
    {
        GLOBALPARAM* param = NewGame();
        Module.GlobalParam_AddWeapon(param, 3);
        Assert.Equal(3, Module.GET_WEAPON_TYPE(param));
        Module.GlobalParam_AddWeapon(param, 6);
        Assert.Equal(6, Module.GET_WEAPON_TYPE(param));
        Assert.Equal(new byte[] { 1, 1, 1, 0 }, new[] { Module.GlobalParam_GetWeaponLevel(param, 0), Module.GlobalParam_GetWeaponLevel(param, 1), Module.GlobalParam_GetWeaponLevel(param, 2), Module.GlobalParam_GetWeaponLevel(param, 3) });
        Module.GlobalParam_RaiseMaxima(param);
        Assert.Equal(new byte[] { 3, 1, 2 }, new[] { Module.GlobalParam_GetWeaponLevel(param, 0), Module.GlobalParam_GetWeaponLevel(param, 1), Module.GlobalParam_GetWeaponLevel(param, 2) });
        Assert.Equal(1 << 15 | 1 << 5 | 1 << 2, *(ushort*)param);
        Module.free(param);
    }

    // A raised level flashes in the parameter frame, one level per frame, then the flash fades.
    [Fact]
    public void RaisedLevelsFlashOneAFrame()
    {
        GLOBALPARAM* param = NewGame();
        UCPARAMFRAME* frame = Module.ParamFrame_Construct((UCPARAMFRAME*)Module.calloc(1, (uint)sizeof(UCPARAMFRAME)));
        MYUDINPUT* input = (MYUDINPUT*)Module.calloc(1, (uint)sizeof(MYUDINPUT));
        Module.GlobalParam_RaiseMaxima(param);
        string[] seen = new string[4];
        for (int i = 0; i < 4; i++)
        {
            Module.ParamFrame_Update(frame, input, param);
            seen[i] = $"{frame->P_score}{frame->P_score2}{frame->P_score3} {frame->P_s_alpha}";
        }
        Assert.Equal(new[] { "300 255", "310 255", "312 255", "312 240" }, seen);
        Module.free(input);
        Module.free(frame);
        Module.free(param);
    }
}
