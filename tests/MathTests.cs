/*
 * Tests the hit tables and the collision maths. Each Set…Table routine scans a table of fixed-size
 * records (36 bytes per weapon rect, 32 per line, 28 per circle, 20 per plane, 132 per enemy) for
 * a free slot, fills it from its arguments and returns the 1-based slot, or 0 when none is free.
 * The tests read the records back through raw byte offsets. HitRectToRect and HitLineToPoint test
 * overlap, RockOn turns a direction toward a target by a capped step, and the remaining helpers
 * compute lengths, centres, powers and factorials.
 */
using Xunit;

// The hit tables and the collision maths (Stage2Objects.cs, GlobalParamAndDestructors.cs
// SetEnemyRectTable, EngineHelpers.cs).
public unsafe class MathTests
{
    // Job: a plasma shot and an enemy enter their hit tables through their own routines, and their rects hit.
    [Fact]
    public void ShotAndEnemyEnterTheirTablesAndHit()
    {
        // 140 weapon records of 36 bytes and 50 enemy records of 132 bytes, all zeroed and
        // therefore free.
        byte* rects = (byte*)Module.calloc(140, 36);
        byte* enemies = (byte*)Module.calloc(50, 132);
        byte* plasma = (byte*)Module.calloc(1, (uint)sizeof(MYPLASMA));
        ENEMY200_7* enemy = Module.Enemy200_7_Construct((ENEMY200_7*)Module.calloc(1, (uint)sizeof(ENEMY200_7)));
        D3DXVECTOR3 pos = new D3DXVECTOR3 { x = 1f, y = 2f, z = 3f };
        // Two launches from the same point. Afterwards the second weapon record holds 20 at +0,
        // the z of pos at +12, a pointer to the rect 8 bytes into the shot entry at +304+44 at
        // +16, and the last argument 3 at +20.
        Module.PlasmaLaunch((MYPLASMA*)plasma, (_WEPONS_RECT_TABLE*)rects, &pos, 5, 2f, 3);
        Module.PlasmaLaunch((MYPLASMA*)plasma, (_WEPONS_RECT_TABLE*)rects, &pos, 5, 4f, 3);
        byte* shot = plasma + 304 + 44;
        byte* record = rects + 36;
        Assert.Equal(2, *shot);
        Assert.Equal(20, *(int*)record);
        Assert.Equal(3f, *(float*)(record + 12));
        Assert.Equal((int)(shot + 8), *(int*)(record + 16));
        Assert.Equal(3, *(ushort*)(record + 20));
        // Spawn returns 1 and sets the enemy's first byte to 1. The first enemy record is then
        // marked used at +24, holds the last argument 7 at +32, and holds a rect pointer at +12.
        // Shot and enemy were placed at the same point, so their rects hit.
        Assert.Equal(1, Module.Enemy200_7_Spawn(enemy, (_ENEMY_RECT_TABLE*)enemies, &pos, 7));
        Assert.Equal(1, *(byte*)enemy);
        Assert.Equal(1, *(int*)(enemies + 24));
        Assert.Equal(7, *(int*)(enemies + 32));
        Assert.Equal(1, Module.HitRectToRect((_D3DRECTF*)*(int*)(record + 16), (_D3DRECTF*)*(int*)(enemies + 12)));
    }

    [Fact]
    public void TablesReuseFreedSlotsAndKeepOnlyWhatIsGiven()
    {
        byte* rects = (byte*)Module.calloc(4, 36);
        D3DXVECTOR3 pos = new D3DXVECTOR3 { x = 5f, y = 6f, z = 7f };
        // Slots come back 1-based: 1, then 2. Zeroing the first record's +0 frees it, so the next
        // call reuses slot 1, stores its third argument 9 there and, with no position given,
        // leaves +4 at 0.
        Assert.Equal(1, Module.SetWeponsRectTable((_WEPONS_RECT_TABLE*)rects, 4, 2, &pos, null, 1, 1, 0));
        Assert.Equal(2, Module.SetWeponsRectTable((_WEPONS_RECT_TABLE*)rects, 4, 2, &pos, null, 1, 1, 0));
        *(int*)rects = 0;
        Assert.Equal(1, Module.SetWeponsRectTable((_WEPONS_RECT_TABLE*)rects, 4, 9, null, null, 1, 1, 0));
        Assert.Equal(9, *(int*)rects);
        Assert.Equal(0f, *(float*)(rects + 4));
        // A full table fills nothing and says so with 0, as the callers test.
        Assert.Equal(0, Module.SetWeponsRectTable((_WEPONS_RECT_TABLE*)rects, 2, 2, &pos, null, 1, 1, 0));

        byte* lines = (byte*)Module.calloc(2, 32);
        D3DXVECTOR2 at = new D3DXVECTOR2 { x = 1f, y = 2f };
        *(int*)lines = 8;
        // Record 0 is marked used with 8, so the call fills slot 2. That record gets x, y, 45 and
        // 3 at +4 to +16 and the eighth argument 1 at +28; a second call finds the table full.
        Assert.Equal(2, Module.SetWeponsLineTable((_WEPONS_LINE_TABLE*)lines, 2, 32, &at, 45f, 20, 0, 1, 3f));
        Assert.Equal(new float[] { 1f, 2f, 45f, 3f }, new[] { *(float*)(lines + 36), *(float*)(lines + 40), *(float*)(lines + 44), *(float*)(lines + 48) });
        Assert.Equal(1, *(int*)(lines + 60));
        Assert.Equal(0, Module.SetWeponsLineTable((_WEPONS_LINE_TABLE*)lines, 2, 32, &at, 45f, 20, 0, 1, 3f));

        byte* circles = (byte*)Module.calloc(1, 28);
        // The radius 0.25 goes to +12 and the 20 to +16 as a ushort. The one-entry table is then
        // full.
        Assert.Equal(1, Module.SetWeponsCircleTable((_WEPONS_CIRCLE_TABLE*)circles, 1, 4096, &at, 0.25f, 20, 0, 0));
        Assert.Equal(0.25f, *(float*)(circles + 12));
        Assert.Equal(20, *(ushort*)(circles + 16));
        Assert.Equal(0, Module.SetWeponsCircleTable((_WEPONS_CIRCLE_TABLE*)circles, 1, 4096, &at, 0.25f, 20, 0, 0));

        byte* planes = (byte*)Module.calloc(10, 20);
        // Order is left, top, right, bottom, with top above bottom. The record stores the type 3
        // at +0 and the rect from +4, so +16 is the bottom -1.
        float* rect = stackalloc float[] { -1f, 1f, 1f, -1f };
        Assert.Equal(1, Module.SetPlaneRectTable((_PLANE_RECT_TABLE*)planes, (_D3DRECTF*)rect, 3));
        Assert.Equal(3, *(int*)planes);
        Assert.Equal(-1f, *(float*)(planes + 16));
        for (int i = 1; i < 10; i++)
            *(int*)(planes + i * 20) = 3;
        Assert.Equal(0, Module.SetPlaneRectTable((_PLANE_RECT_TABLE*)planes, (_D3DRECTF*)rect, 3));
        // The plane's scroll moves every entry's left and right, the first one too.
        byte* plane = (byte*)Module.calloc(1, (uint)sizeof(PLANE2));
        // The plane keeps its table at +12. Scroll by 2 sets +212 to 2 and moves the first entry's
        // left from -1 to 1 and its right from 1 to 3.
        Module.SetPlaneRectTable((_PLANE_RECT_TABLE*)(plane + 12), (_D3DRECTF*)rect, 3);
        Module.Plane2_Scroll((PLANE2*)plane, 2f);
        Assert.Equal(new[] { 2f, 1f, 3f }, new[] { *(float*)(plane + 212), *(float*)(plane + 16), *(float*)(plane + 24) });

        // An enemy entry copies the rotation and the bounding vectors only when they are given.
        byte* enemies = (byte*)Module.calloc(50, 132);
        // Slot 0 is marked used and slot 1's +44 preset to 9. The call without a matrix fills slot
        // 2 and leaves the 9. The call with a matrix fills slot 3, copying matrix[0] = 2 to +44;
        // the 6 at +4 matches pos.y.
        float* matrix = stackalloc float[16];
        matrix[0] = 2f;
        *(float*)(enemies + 132 + 44) = 9f;
        *(int*)(enemies + 24) = 1;
        Assert.Equal(2, Module.SetEnemyRectTable((_ENEMY_RECT_TABLE*)enemies, &pos, (_D3DRECTF*)rect, 1, 1, 2, 30u, 0, null, null));
        Assert.Equal(9f, *(float*)(enemies + 132 + 44));
        Assert.Equal(3, Module.SetEnemyRectTable((_ENEMY_RECT_TABLE*)enemies, &pos, (_D3DRECTF*)rect, 1, 1, 2, 30u, 0, (_D3DXMATRIXA16*)matrix, null));
        Assert.Equal(2f, *(float*)(enemies + 264 + 44));
        Assert.Equal(6f, *(float*)(enemies + 264 + 4));
        for (int i = 3; i < 50; i++)
            *(int*)(enemies + i * 132 + 24) = 1;
        Assert.Equal(0, Module.SetEnemyRectTable((_ENEMY_RECT_TABLE*)enemies, &pos, (_D3DRECTF*)rect, 1, 1, 2, 30u, 0, null, null));
    }

    [Fact]
    public void RectsHitWhenTheyOverlapTouchOrContain()
    {
        // Containment counts both ways, and so does mere touching (a right edge of 10 meeting a
        // left edge of 10). A left edge of 11 past a right edge of 10, or a bottom of 11 above a
        // top of 10, misses.
        Assert.Equal(1, Hit(0, 10, 10, 0, 2, 8, 8, 2));
        Assert.Equal(1, Hit(2, 8, 8, 2, 0, 10, 10, 0));
        Assert.Equal(1, Hit(0, 10, 10, 0, 10, 20, 20, 10));
        Assert.Equal(1, Hit(0, 10, 10, 0, 5, 15, 15, 5));
        Assert.Equal(0, Hit(0, 10, 10, 0, 11, 10, 20, 0));
        Assert.Equal(0, Hit(11, 10, 20, 0, 0, 10, 10, 0));
        Assert.Equal(0, Hit(0, 10, 10, 0, 0, 30, 10, 11));
        Assert.Equal(0, Hit(0, 30, 10, 11, 0, 10, 10, 0));
    }

    /// <summary>
    /// Packs the eight numbers into two stack rects in left, top, right, bottom order.
    /// </summary>
    static int Hit(float l1, float t1, float r1, float b1, float l2, float t2, float r2, float b2)
    {
        float* a = stackalloc float[] { l1, t1, r1, b1 };
        float* b = stackalloc float[] { l2, t2, r2, b2 };
        return Module.HitRectToRect((_D3DRECTF*)a, (_D3DRECTF*)b);
    }

    [Fact]
    public void PointHitsOnlyInsideTheBoxesOfBothLinesEitherWayRound()
    {
        float* line1 = stackalloc float[] { 10f, 10f, 0f, 0f };
        float* line2 = stackalloc float[] { 2f, 0f, 8f, 10f };
        Assert.Equal(1, Module.HitLineToPoint((D3DXVECTOR2*)line1, (D3DXVECTOR2*)line2, 5f, 5f));
        Assert.Equal(1, Module.HitLineToPoint((D3DXVECTOR2*)line1, (D3DXVECTOR2*)line2, 2f, 10f));
        Assert.Equal(0, Module.HitLineToPoint((D3DXVECTOR2*)line1, (D3DXVECTOR2*)line2, 1f, 5f));
        Assert.Equal(0, Module.HitLineToPoint((D3DXVECTOR2*)line1, (D3DXVECTOR2*)line2, 5f, 11f));
        Assert.Equal(0, Module.HitLineToPoint((D3DXVECTOR2*)line2, (D3DXVECTOR2*)line1, 9f, 5f));
    }

    // RockOn from (0,0) toward a target at the given angle: the direction after one turn.
    static float Turn(float dir, float width, float targetDegrees, float speed, int check)
    {
        // The target sits 100 units from the origin at targetDegrees, so its bearing from the
        // centre is exactly that angle.
        D3DXVECTOR2 center = default;
        double radians = targetDegrees * System.Math.PI / 180d;
        D3DXVECTOR2 target = new D3DXVECTOR2 { x = (float)System.Math.Cos(radians) * 100f, y = (float)System.Math.Sin(radians) * 100f };
        Module.RockOn(&center, &target, &dir, width, speed, check);
        return dir;
    }

    [Fact]
    public void RockOnTurnsAtMostItsSpeedInsideTheConeAcrossZero()
    {
        // From 90 toward 100 the step is capped at 5, giving 95; toward 92 the target is reached
        // exactly. A target at 180 is 90 degrees off, outside the width of 40, so the direction
        // stays at 90. Turns cross zero both ways. With check 1 the result is wrapped into 0 to
        // 360, so 2 toward 350 gives 357; with check 0 it stays -3.
        Assert.Equal(95f, Turn(90f, 40f, 100f, 5f, 1), 3);
        Assert.Equal(92f, Turn(90f, 40f, 92f, 5f, 1), 3);
        Assert.Equal(90f, Turn(90f, 40f, 180f, 5f, 1), 3);
        Assert.Equal(5f, Turn(10f, 40f, 355f, 5f, 1), 3);
        Assert.Equal(355f, Turn(350f, 40f, 5f, 5f, 1), 3);
        Assert.Equal(357f, Turn(2f, 40f, 350f, 5f, 1), 3);
        Assert.Equal(-3f, Turn(2f, 40f, 350f, 5f, 0), 3);
        Assert.Equal(3f, Turn(358f, 40f, 10f, 5f, 1), 3);
    }

    [Fact]
    public void LengthsCentresPowersAndFactorials()
    {
        D3DXVECTOR2 a = new D3DXVECTOR2 { x = 1f, y = 1f }, b = new D3DXVECTOR2 { x = 4f, y = 5f };
        D3DXVECTOR3 c = new D3DXVECTOR3 { x = 1f, y = 2f, z = 3f }, d = new D3DXVECTOR3 { x = 2f, y = 4f, z = 5f };
        // Worked numbers: (1,1) to (4,5) is the 3-4-5 triangle; (1,2,3) to (2,4,5) is √(1+4+4) =
        // 3; |(1,2,3)| is √14. The rect from 0 to 10 across and 8 down to 2 has its centre at
        // (5,5).
        Assert.Equal(5f, Module.Vec2Length(&a, &b), 4);
        Assert.Equal(3f, Module.Vec3Length(&c, &d), 4);
        Assert.Equal(System.Math.Sqrt(14d), Module.D3DXVec3Length(&c), 4);
        float* rect = stackalloc float[] { 0f, 8f, 10f, 2f };
        D3DXVECTOR2 centre;
        Module.GetRectfToCenter(&centre, (_D3DRECTF*)rect);
        Assert.Equal(5f, centre.x);
        Assert.Equal(5f, centre.y);
        // powfd takes an unsigned exponent, and 0 gives 1. pow accepts a negative one: 2⁻² is
        // 0.25. The factorial of 0 is 1.
        Assert.Equal(1024d, Module.powfd(2d, 10u));
        Assert.Equal(1d, Module.powfd(7d, 0u));
        Assert.Equal(0.25d, Module.pow(2d, -2));
        Assert.Equal(120u, Module.GetFactorial(5u));
        Assert.Equal(1u, Module.GetFactorial(0u));
    }
}
