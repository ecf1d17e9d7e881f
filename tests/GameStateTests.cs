using Xunit;

public unsafe class GameStateTests
{
    // As Main makes it and the title starts a game.
    static GLOBALPARAM* NewGame()
    {
        GLOBALPARAM* param = Module.gmy((GLOBALPARAM*)Module.calloc(1, (uint)sizeof(GLOBALPARAM)));
        Module.gna(param);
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
        unit->vertices[0].faq = 2;
        table[1].eqp = -1;
        Module.fcs(unit, param, table);
        Module.fcs(unit, param, table);
        Assert.Equal(100u, Module.gno(param));
        Module.gnn(param, 5000);
        Module.gnq(param);
        Module.gnu(param);
        Module.gnc(param, 6);
        Module.gna(param);
        Module.gnn(param, 300);
        Assert.Equal(300u, Module.gno(param));
        Assert.Equal(5100u, Module.gnz(param));
        Assert.Equal(1, Module.gnr(param));
        Assert.Equal(2, Module.gnv(param));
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
        Module.gnq(param);
        Assert.Equal(2, Module.gnr(param));
        Module.gnq(param);
        Assert.Equal(1, Module.gnr(param));
        Module.free(param);
    }

    // The slot-0 choice the weapons read: search (6) before laser (3); the levels start at 1 and
    // gnj raises them (and records code 16).
    [Fact]
    public void ChoicesAndLevels()
    {
        GLOBALPARAM* param = NewGame();
        Module.gnc(param, 3);
        Assert.Equal(3, Module.GET_WEAPON_TYPE(param));
        Module.gnc(param, 6);
        Assert.Equal(6, Module.GET_WEAPON_TYPE(param));
        Assert.Equal(new byte[] { 1, 1, 1, 0 }, new[] { Module.gnl(param, 0), Module.gnl(param, 1), Module.gnl(param, 2), Module.gnl(param, 3) });
        Module.gnj(param);
        Assert.Equal(new byte[] { 3, 1, 2 }, new[] { Module.gnl(param, 0), Module.gnl(param, 1), Module.gnl(param, 2) });
        Assert.Equal(1 << 15 | 1 << 5 | 1 << 2, *(ushort*)param);
        Module.free(param);
    }

    // A raised level flashes in the parameter frame, one level per frame, then the flash fades.
    [Fact]
    public void RaisedLevelsFlashOneAFrame()
    {
        GLOBALPARAM* param = NewGame();
        UCPARAMFRAME* frame = Module.gqt((UCPARAMFRAME*)Module.calloc(1, (uint)sizeof(UCPARAMFRAME)));
        MYUDINPUT* input = (MYUDINPUT*)Module.calloc(1, (uint)sizeof(MYUDINPUT));
        Module.gnj(param);
        string[] seen = new string[4];
        for (int i = 0; i < 4; i++)
        {
            Module.gqx(frame, input, param);
            seen[i] = $"{frame->P_score}{frame->P_score2}{frame->P_score3} {frame->P_s_alpha}";
        }
        Assert.Equal(new[] { "300 255", "310 255", "312 255", "312 240" }, seen);
        Module.free(input);
        Module.free(frame);
        Module.free(param);
    }
}
