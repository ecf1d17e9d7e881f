/*
 * Lays out enemy explosion effects, enemies and bosses byte for byte, so each type's sizeof and
 * field offsets stay exact for code that walks them by pointer. Explicit layout with a Size sets
 * the size even where a struct names no fields, so many types here are opaque blocks of a fixed
 * length. Record arrays live in fixed byte buffers whose lengths are count times record size.
 * Pointer properties recast each buffer to its nested record type, so indexing steps by that
 * record's size. The bytes between named fields have no declared meaning here.
 */
using System.Runtime.InteropServices;

// Enemy explosions. Each record begins with its position vector, which the code reaches by casting
// the record pointer; the handles are sound buffers.

[StructLayout(LayoutKind.Explicit, Size = 8772)]
public unsafe struct ENEMY_EXPLOSION1
{
    /// <summary>
    /// Bytes 0 to 11 carry no field here. The one-byte mAlpha at 20 is followed by three unnamed
    /// bytes, so the record stays 24 bytes and so does each step through mParam.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _PARAM
    {
        [FieldOffset(12)] public float mScale;
        [FieldOffset(16)] public float mScaleSpeed;
        [FieldOffset(20)] public byte mAlpha;
    }

    /// <summary>
    /// The floats start at 8, four bytes earlier than in _PARAM, and the two alpha bytes sit side
    /// by side at 16 and 17.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _FLUSH_PARAM
    {
        [FieldOffset(8)] public float mScale;
        [FieldOffset(12)] public float mScaleSpeed;
        [FieldOffset(16)] public byte mAlpha;
        [FieldOffset(17)] public byte mAlpha2;
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _SPARK
    {
        /// <summary>
        /// mVelocity takes bytes 8 to 15 as two floats, so mAlpha at 16 follows it directly.
        /// </summary>
        [FieldOffset(8)] public D3DXVECTOR2 mVelocity;
        [FieldOffset(16)] public byte mAlpha;
    }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _MAIN_PARAM
    {
        [FieldOffset(8)] public byte mCounter;
    }

    /// <summary>
    /// The four buffers run back to back: 250 records of 24 from 8 end at 6008, 10 of 24 at 6248,
    /// 100 of 24 at 8648 and 10 of 12 at 8768, where mSound takes the last four of the 8772 bytes.
    /// Changing any count moves every later offset and the Size.
    /// </summary>
    [FieldOffset(8)] public fixed byte _mParam[250 * 24];
    [FieldOffset(6008)] public fixed byte _mFlushParam[10 * 24];
    [FieldOffset(6248)] public fixed byte _mSpark[100 * 24];
    [FieldOffset(8648)] public fixed byte _mMainParam[10 * 12];
    [FieldOffset(8768)] public int mSound;

    /// <summary>
    /// Each property recasts its buffer's address to the nested record type, so indexing steps by
    /// that record's size; mParam[2], for example, starts 8 + 2 x 24 = 56 bytes into the struct.
    /// </summary>
    public _PARAM* mParam { get { fixed (byte* p = _mParam) return (_PARAM*)p; } }
    public _FLUSH_PARAM* mFlushParam { get { fixed (byte* p = _mFlushParam) return (_FLUSH_PARAM*)p; } }
    public _SPARK* mSpark { get { fixed (byte* p = _mSpark) return (_SPARK*)p; } }
    public _MAIN_PARAM* mMainParam { get { fixed (byte* p = _mMainParam) return (_MAIN_PARAM*)p; } }
}

[StructLayout(LayoutKind.Explicit, Size = 1408)]
public unsafe struct ENEMY_EXPLOSION2
{
    /// <summary>
    /// Three bytes follow the floats (mState, mAlpha and mAlpha2 at 24 to 26), and one unnamed byte
    /// rounds the record up to 28.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct _PARAM
    {
        [FieldOffset(12)] public float mFade;
        [FieldOffset(16)] public float mScale;
        [FieldOffset(20)] public float mScale2;
        [FieldOffset(24)] public byte mState;
        [FieldOffset(25)] public byte mAlpha;
        [FieldOffset(26)] public byte mAlpha2;
    }

    /// <summary>
    /// Fifty 28-byte records fill bytes 0 to 1399. mSound follows at 1400, and the last four of the
    /// 1408 bytes are unnamed.
    /// </summary>
    [FieldOffset(0)] public fixed byte _mParam[50 * 28];
    [FieldOffset(1400)] public int mSound;

    public _PARAM* mParam { get { fixed (byte* p = _mParam) return (_PARAM*)p; } }
}

[StructLayout(LayoutKind.Explicit, Size = 13668)]
public unsafe struct ENEMY_EXPLOSION3
{
    /// <summary>
    /// These nested types name no fields; their Size attributes alone make sizeof return 20, 16 and
    /// 20.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _SMOKE_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _PARTICLE_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _EX_PARAM { }

    // The effect pools, which EnemyExplosion3_Clear clears as one block.
    [StructLayout(LayoutKind.Explicit, Size = 13640)]
    public struct _POOLS { }

    /// <summary>
    /// mPools covers bytes 0 to 13639 and the two sound handles follow it; the 20 bytes after 13648
    /// are unnamed and bring the total to 13668.
    /// </summary>
    [FieldOffset(0)] public _POOLS mPools;
    [FieldOffset(13640)] public int mSound1;
    [FieldOffset(13644)] public int mSound2;
}

[StructLayout(LayoutKind.Explicit, Size = 25488)]
public unsafe struct ENEMY_EXPLOSION4
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _SUBEX_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _SMOKE_SUB { }

    /// <summary>
    /// mPool spans bytes 24 to 4919. Nothing is named between it and the sound handles at 25480 and
    /// 25484, which end the struct.
    /// </summary>
    [FieldOffset(24)] public fixed byte mPool[4896];
    [FieldOffset(25480)] public int mSound1;
    [FieldOffset(25484)] public int mSound2;
}

[StructLayout(LayoutKind.Explicit, Size = 4084)]
public unsafe struct ENEMY_EXPLOSION5
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _EX_PARAM { }

    /// <summary>
    /// mSounds[0] sits at 4000 and mSounds[1] at 4004; the 76 bytes after them are unnamed.
    /// </summary>
    [FieldOffset(4000)] public fixed int mSounds[2];
}

[StructLayout(LayoutKind.Explicit, Size = 6168)]
public unsafe struct ENEMY_EXPLOSION6
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _PARAM
    {
        [FieldOffset(12)] public float mScale;
        [FieldOffset(16)] public float mScaleSpeed;
        [FieldOffset(20)] public byte mAlpha;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _MAIN_PARAM
    {
        [FieldOffset(8)] public byte mCounter;
        /// <summary>
        /// mKind uses the enum's default int backing of four bytes, which fills the record from 12
        /// to 16.
        /// </summary>
        [FieldOffset(12)] public EXTA_EXPLOSIONKIND mKind;
    }

    /// <summary>
    /// Unlike ENEMY_EXPLOSION1, the sound handle comes first. The 250 records therefore start at 4
    /// and the ten 16-byte main records at 6004, ending at 6164 of 6168.
    /// </summary>
    [FieldOffset(0)] public int mSound;
    [FieldOffset(4)] public fixed byte _mParam[250 * 24];
    [FieldOffset(6004)] public fixed byte _mMainParam[10 * 16];

    public _PARAM* mParam { get { fixed (byte* p = _mParam) return (_PARAM*)p; } }
    public _MAIN_PARAM* mMainParam { get { fixed (byte* p = _mMainParam) return (_MAIN_PARAM*)p; } }
}

[StructLayout(LayoutKind.Explicit, Size = 4072)]
public unsafe struct ENEMY_EXPLOSION7
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _EX_PARAM { }

    [FieldOffset(4000)] public fixed int mSounds[2];
}

/// <summary>
/// The enum declares no members, so its values come from casts of integers, or 0 by default.
/// </summary>
public enum EXTA_EXPLOSIONKIND
{
}

// Containers, bosses and enemies. The code reaches most of their members by raw offset.

[StructLayout(LayoutKind.Explicit, Size = 82624)]
public unsafe struct ENEMYBASE1
{
}

/// <summary>
/// Like ENEMYBASE1, this struct has no fields and only fixes its sizeof, here 116200 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 116200)]
public unsafe struct ENEMYBASE2
{
}

[StructLayout(LayoutKind.Explicit, Size = 8328)]
public unsafe struct BOSS1
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _SMOKE_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _FIRE_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _BOX1_RING_EX { }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _BOX1_SHOT_EX { }

    /// <summary>
    /// _PARAM has no layout attribute and no fields, so it is an ordinary empty struct of one byte
    /// that serves only to scope _PARTICLE_PARAM.
    /// </summary>
    public struct _PARAM
    {
        [StructLayout(LayoutKind.Explicit, Size = 12)]
        public struct _PARTICLE_PARAM { }
    }
}

[StructLayout(LayoutKind.Explicit, Size = 10904)]
public unsafe struct BOSS2
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _EFFECT_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _EFFECT1_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _EFFECT2_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe struct ENEMY200_7
{
}

[StructLayout(LayoutKind.Explicit, Size = 240)]
public unsafe struct ENEMY1
{
}

[StructLayout(LayoutKind.Explicit, Size = 688)]
public unsafe struct ENEMY2
{
}

[StructLayout(LayoutKind.Explicit, Size = 540)]
public unsafe struct ENEMY3
{
    [StructLayout(LayoutKind.Explicit, Size = 76)]
    public struct _PARAM { }

    /// <summary>
    /// PIRU2 takes bytes 384 to 387 and EFFECT1 begins at 388. The pointer's width decides whether
    /// EFFECT1 ends at 392 or 396; both fall within 540.
    /// </summary>
    [FieldOffset(384)] public int PIRU2;
    [FieldOffset(388)] public PARTICLE_2* EFFECT1;
}

[StructLayout(LayoutKind.Explicit, Size = 312)]
public unsafe struct ENEMY4
{
}

[StructLayout(LayoutKind.Explicit, Size = 260)]
public unsafe struct ENEMY5
{
}

[StructLayout(LayoutKind.Explicit, Size = 360)]
public unsafe struct ENEMY6
{
}

[StructLayout(LayoutKind.Explicit, Size = 2628)]
public unsafe struct ENEMY7
{
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _BULLET_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _SMOKE1 { }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _SMOKE2 { }

    /// <summary>
    /// The four trailing fields sit four bytes apart and SMOKE1 ends at the 2628 Size, so this
    /// layout holds only where a pointer takes four bytes, as in a 32-bit process.
    /// </summary>
    [FieldOffset(2612)] public int PIRU1;
    [FieldOffset(2616)] public int EFFECT2;
    [FieldOffset(2620)] public CD3DMeshAnimationToShadow* FLASH1;
    [FieldOffset(2624)] public CD3DMeshAnimationToShader* SMOKE1;
}

[StructLayout(LayoutKind.Explicit, Size = 2512)]
public unsafe struct ENEMY9
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _SMOKE_PARAM { }

    /// <summary>
    /// mRectSlot holds four single-byte values at 2480 to 2483, directly before the int mLiveCount
    /// at 2484.
    /// </summary>
    [FieldOffset(2480)] public fixed byte mRectSlot[4];
    [FieldOffset(2484)] public int mLiveCount;
}

/// <summary>
/// Six 1008-byte _PARAM units come to 6048 bytes, 64 short of this struct's 6112.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 6112)]
public unsafe struct ENEMY10
{
    // One of the six units that Enemy10_Clear zeroes.
    [StructLayout(LayoutKind.Explicit, Size = 1008)]
    public struct _PARAM
    {
        [StructLayout(LayoutKind.Explicit, Size = 12)]
        public struct _WATER_PARAM { }
    }
}

[StructLayout(LayoutKind.Explicit, Size = 176)]
public unsafe struct ENEMY21
{
}

[StructLayout(LayoutKind.Explicit, Size = 19056)]
public unsafe struct ENEMY22
{
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _SPLASH { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _EFFECT_SUB { }
}

[StructLayout(LayoutKind.Explicit, Size = 2624)]
public unsafe struct ENEMY23
{
    /// <summary>
    /// PIRU1 takes the last four bytes, 2620 to 2623.
    /// </summary>
    [FieldOffset(2620)] public int PIRU1;
}

// The first part of ENEMY23 (Enemy23_CheckHit casts ENEMY23* to it).
[StructLayout(LayoutKind.Explicit, Size = 2232)]
public unsafe struct ENEMY23_1
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _EFFECT_SUB { }
}

[StructLayout(LayoutKind.Explicit, Size = 264)]
public unsafe struct ENEMY24
{
}

[StructLayout(LayoutKind.Explicit, Size = 4208)]
public unsafe struct ENEMY25
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _BOOSTER_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 216)]
public unsafe struct ENEMY26
{
}

[StructLayout(LayoutKind.Explicit, Size = 2072)]
public unsafe struct ENEMY27
{
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct _PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _SMOKE_PARAM { }

    /// <summary>
    /// PIRU1 and PIRU2 fill the last eight bytes, 2064 to 2071.
    /// </summary>
    [FieldOffset(2064)] public int PIRU1;
    [FieldOffset(2068)] public int PIRU2;
}

[StructLayout(LayoutKind.Explicit, Size = 11528)]
public unsafe struct ENEMY28
{
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _BUBLE_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _BUBLE1_PARAM { }
}

/// <summary>
/// ENEMY29 is 16 bytes longer than ENEMY28 and declares only its 24-byte _SMOKE record.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 11544)]
public unsafe struct ENEMY29
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _SMOKE { }
}
