// The destructors of the scenes and of the sound and movie hosts' wrappers, the continue screen's
// explosion, and the curve blend.
internal unsafe partial class Module
{
    /// <summary>
    /// Deletes what the stage holds by pointer, as Stage2_Destruct does for STAGE2, with the
    /// deleting destructors that follow Stage1_Destruct: the enemy weapons at 0x1882c
    /// (DeleteWepons), the stage-start logo at 0x18830 (StageStartLogo_Delete) and the warning at
    /// 0x18834 (Warning_Delete).
    /// </summary>
    public static unsafe void Stage1_Destruct(STAGE1* self)
    {
        if (*(int*)((nint)self + 0x1882c) != 0)
        {
            DeleteWepons((E_WEPONS*)*(int*)((nint)self + 0x1882c), 1u);
            *(int*)((nint)self + 0x1882c) = 0;
        }
        if (*(int*)((nint)self + 0x18830) != 0)
        {
            StageStartLogo_Delete((STAGESTART_LOGO*)*(int*)((nint)self + 0x18830), 1u);
            *(int*)((nint)self + 0x18830) = 0;
        }
        if (*(int*)((nint)self + 0x18834) != 0)
        {
            Warning_Delete((UCWARNING*)*(int*)((nint)self + 0x18834), 1u);
            *(int*)((nint)self + 0x18834) = 0;
        }
    }

    /// <summary>
    /// Deletes the square Title_DrawSquare draws (0x20c) and the particles Title_UpdateParticles
    /// updates (0x214, with DeleteParticle5), then releases the fade at 0xb8.
    /// </summary>
    public static unsafe void Title_Destruct(UTITLE* self)
    {
        Wepons_ReleaseSquare((int*)((nint)self + 0x20c));
        if (*(int*)((nint)self + 0x214) != 0)
        {
            DeleteParticle5((PARTICLE_5*)*(int*)((nint)self + 0x214), 1u);
            *(int*)((nint)self + 0x214) = 0;
        }
        FadeEffect_Destruct((FADE_EFFECT*)((nint)self + 0xb8));
    }

    /// <summary>
    /// Deletes the fan of the weapon-change screen with UcFan1_Delete, the deleting destructor that
    /// follows ChangeWeapons_Destruct. The screen keeps it in its first field.
    /// </summary>
    public static unsafe void ChangeWeapons_Destruct(UCCHANGEWEPONS* self)
    {
        if (*(int*)self != 0)
        {
            UcFan1_Delete((UCFAN1*)*(int*)self, 1u);
            *(int*)self = 0;
        }
    }

    public static unsafe void GameOver_Destruct(GAMEOVER* self)
    {
    }

    /// <summary>
    /// Releases the DirectShow objects in the eight fields UDShow_Construct clears, the last first.
    /// </summary>
    public static unsafe void UDShow_Destruct(UDSHOW* self)
    {
        for (int i = 28; i >= 0; i -= 4)
            SafeRelease((IUnknown**)((nint)self + i));
    }

    public static unsafe void UDSound_Destruct(UDSOUND* self)
    {
        SafeRelease((IUnknown**)self);
    }

    /// <summary>
    /// Closes the wave file: the mmio handle at 4 and the resource buffer at 144. Only reading is
    /// shown (CWaveFile_OpenFromMemory opens a wave in memory for reading; nothing writes one).
    /// </summary>
    public static unsafe int CWaveFile_Close(CWaveFile* self)
    {
        if (*(int*)((nint)self + 4) != 0)
        {
            mmioClose((HMMIO__*)*(int*)((nint)self + 4), 0u);
            *(int*)((nint)self + 4) = 0;
        }
        if (*(int*)((nint)self + 144) != 0)
        {
            delete((void*)*(int*)((nint)self + 144));
            *(int*)((nint)self + 144) = 0;
        }
        return 0;
    }

    // Its particles (ContinueExParticle_Construct) hold only D3DXVECTOR2s, whose constructor sets
    // nothing.
    public static unsafe CONTINUE._EXPLOSION* ContinueExplosion_Construct(CONTINUE._EXPLOSION* self)
    {
        return self;
    }

    /// <summary>
    /// Blends the curves at 8 into the curve at 0: point j is the Bezier of the curves' points j at
    /// the weight (the double at 32), with the Bernstein factors C(n,i) w^i (1-w)^(n-i), n being
    /// one less than the curve count. The output gets as many points as the curves, which must all
    /// have the same count. Returns -1 when there is no curve, the counts differ or memory runs
    /// out, else 0.
    /// </summary>
    public static unsafe int BezierBlend_Compute(BEZIER_BLEND* self)
    {
        byte count = *((byte*)self + 24);
        BEZIER** curves = (BEZIER**)((nint)self + 8);
        double weight = *(double*)((nint)self + 32);
        if (count == 0)
            return -1;
        ushort points = Bezier_GetPointCount(curves[0]);
        for (int i = 1; i < count; i++)
        {
            if (Bezier_GetPointCount(curves[i]) != points)
                return -1;
        }
        if (Bezier_GetPointCount((BEZIER*)self) != points || Bezier_GetPoints((BEZIER*)self) == null)
        {
            Bezier_FreePoints((BEZIER*)self);
            *(int*)self = (int)malloc(points * 12u);
            if (*(int*)self == 0)
                return -1;
            *(ushort*)((nint)self + 4) = points;
        }
        D3DXVECTOR3* result = Bezier_GetPoints((BEZIER*)self);
        memset(result, 0, points * 12u);
        uint n = count - 1u;
        for (uint i = 0; i < count; i++)
        {
            double factor = (double)GetFactorial(n) / (GetFactorial(i) * GetFactorial(n - i)) * powfd(weight, i) * powfd(1d - weight, n - i);
            D3DXVECTOR3* source = Bezier_GetPoints(curves[i]);
            for (int j = 0; j < points; j++)
            {
                result[j].x += (float)(factor * source[j].x);
                result[j].y += (float)(factor * source[j].y);
                result[j].z += (float)(factor * source[j].z);
            }
        }
        return 0;
    }
}
