using System.Runtime.InteropServices;

// The weapon holders, the hit tables, the session parameters and the device wrapper. Most fields
// are reached by raw offset; only the members the code uses by name are declared.

// Enemy weapon holder: eighteen weapon pointers kept as ints at 0..68, 200 rect records at 72,
// 20 line records at 7272, 40 circle records at 7912 and the screen size vector at 9032.
[StructLayout(LayoutKind.Explicit, Size = 9044)]
public unsafe struct E_WEPONS
{
}

// One record of a weapon rect table: type at 0, position at 4, rect pointer at 16, power at 20,
// delete flag at 24 and kill flag at 28.
[StructLayout(LayoutKind.Explicit, Size = 36)]
public unsafe struct _WEPONS_RECT_TABLE
{
    [FieldOffset(4)] public D3DXVECTOR3 pos;
}

// One record of a weapon line table: angle at 12, length at 16, then power and flags as above.
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct _WEPONS_LINE_TABLE
{
    [FieldOffset(0)] public int kind;
    [FieldOffset(4)] public D3DXVECTOR2 pos;
}

// One record of a weapon circle table: radius at 12, then power and flags.
[StructLayout(LayoutKind.Explicit, Size = 28)]
public unsafe struct _WEPONS_CIRCLE_TABLE
{
    [FieldOffset(4)] public D3DXVECTOR2 pos;
}

// One record of an enemy rect table, filled by SetEnemyRectTable: position at 0, rect pointer at
// 12, rect count at 16, hit flag at 20, state at 24 (1 in use, -1 hit), explosion type at 28,
// shield at 32, photon flag at 36, counter at 40, rotation at 44 and the two bounding vectors at
// 108.
[StructLayout(LayoutKind.Explicit, Size = 132)]
public unsafe struct _ENEMY_RECT_TABLE
{
    [FieldOffset(20)] public int mHitEnable;
    [FieldOffset(24)] public int mState;
    [FieldOffset(28)] public int mExType;
}

// One record of a plane rect table: type at 0 and a rect at 4.
[StructLayout(LayoutKind.Explicit, Size = 20)]
public unsafe struct _PLANE_RECT_TABLE
{
}

// Vectors at 0 and 16 (PowRectTable_Construct).
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct _POW_RECT_TABLE
{
}

// Vectors at 4 and 16 (DeltaRectTable_Construct).
[StructLayout(LayoutKind.Explicit, Size = 28)]
public unsafe struct _DELTA_RECT_TABLE
{
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct GLOBALPARAM
{
    [FieldOffset(2)] public byte Remaining;
    [FieldOffset(3)] public byte Wing_max;
    [FieldOffset(4)] public byte Life_max;
    [FieldOffset(5)] public byte Power_max;
    [FieldOffset(8)] public uint Score;
    [FieldOffset(12)] public uint Score_max;
    [FieldOffset(16)] public byte Stage;
    [FieldOffset(20)] public int Credit;
    [FieldOffset(24)] public ushort Flash;
    [FieldOffset(26)] public ushort Score_count;
    [FieldOffset(28)] public byte Difficulty;
}

// Font at 0, the device at 64 (CreateLine) and the pointers at 84..136 that UD3D_Construct clears.
[StructLayout(LayoutKind.Explicit, Size = 140)]
public unsafe struct UD3D
{
    [FieldOffset(24)] public _D3DPP d3dpp;
    [FieldOffset(68)] public uint _Width;
    [FieldOffset(76)] public uint _Height;
    [FieldOffset(80)] public _DIDMODE didMode;

    [StructLayout(LayoutKind.Explicit, Size = 44)]
    public unsafe struct _D3DPP { }

    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public unsafe struct _DIDMODE
    {
        [FieldOffset(0)] public int d;
    }
}

// A UD3D followed by the effect objects (pointers kept as ints), a 500-slot snow pool of 32-byte
// slots at 236, the ambient at 16236 and the blur state.
[StructLayout(LayoutKind.Explicit, Size = 16268)]
public unsafe struct MYUD3D
{
    [FieldOffset(148)] public TEXEL_ANIMATION2* mpTexel;
    [FieldOffset(152)] public int BumpMap2;
    [FieldOffset(156)] public int FhongShade;
    [FieldOffset(156)] public FHONG_SHADE* mFhongShade_1;
    [FieldOffset(160)] public int Crossfilter;
    [FieldOffset(164)] public int RefractiveShade1;
    [FieldOffset(168)] public SHADOW_VOLUME* mpShadowVolume;
    [FieldOffset(172)] public int DepthOfField;
    [FieldOffset(176)] public int BlurFilter;
    [FieldOffset(180)] public int BlurFilter4;
    [FieldOffset(184)] public int Lambert;
    [FieldOffset(188)] public int LambertSkin;
    [FieldOffset(192)] public int LambertSkinMembrane;
    [FieldOffset(196)] public int LambertSkinCaustic;
    [FieldOffset(200)] public int Shimmer;
    [FieldOffset(204)] public int Caustic;
    [FieldOffset(208)] public int FogShader;
    [FieldOffset(212)] public int Stealth;
    [FieldOffset(216)] public int WaveShader;
    [FieldOffset(232)] public int UcSquare1;
    [FieldOffset(16244)] public D3DXVECTOR2 Blur_texel;
    [FieldOffset(16252)] public float Blur_pow;
    [FieldOffset(16256)] public float Blur_level;
    [FieldOffset(16260)] public byte Blur_wait;
    [FieldOffset(16264)] public float mFhoterAddvalue;

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe struct _SHIMMER_PARAM
    {
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public unsafe struct _BLURFILTER5_PtARAM
    {
    }
}

// Player weapon holder. The normal shot sits at 0 (the code casts the holder to MYNORMSHOT*).
// The five embedded weapons follow it, each with a little room beyond its size.
// The three tables hold 140 rect, 40 line and 13 circle records; their first record is named.
[StructLayout(LayoutKind.Explicit, Size = 15904)]
public unsafe struct MYWEPONS
{
    [FieldOffset(48)] public MYCHARGESHOT_FHOTON mpChargeShot_Fhoter;
    [FieldOffset(1040)] public MYMK82 mMK82;
    [FieldOffset(1168)] public MYROCKEYE mPARENT_CHILD;
    [FieldOffset(2560)] public MYNAPALM mNapalm;
    [FieldOffset(6592)] public MYMAVERICK mMaverick;
    [FieldOffset(7560)] public _WEPONS_RECT_TABLE mWeaponsTable;
    [FieldOffset(12600)] public _WEPONS_LINE_TABLE mLineTable;
    [FieldOffset(13880)] public _WEPONS_CIRCLE_TABLE mCircleTable;
    [FieldOffset(14256)] public MYFADE* mLaser;
    [FieldOffset(14260)] public MYSEARCH* mHoming;
    [FieldOffset(14264)] public MYNEUTRINO* mNeutraline;
    [FieldOffset(14268)] public MYPLASMA* mPlasma;
    [FieldOffset(14272)] public MYROCKET* mMultiRocket;
    [FieldOffset(14276)] public MYGRENADE* mGrenade;
    [FieldOffset(14280)] public NORMALSHOT_DESTROY* mpNormalShotDestroy;
    [FieldOffset(14284)] public CHARGESHOT_DESTROY* mpChargeShotDestroy;
    [FieldOffset(14288)] public NEUTRINO_DESTROY* mpNeutrinoDestroy;
    [FieldOffset(14292)] public ROCKET_DESTROY* mpRocketDestroy;
    [FieldOffset(14296)] public BOMBEX_DESTROY* mpBombExDestroy;
    [FieldOffset(14300)] public BOMBSPRAY_DESTROY* mpBombSprayDestroy;
    [FieldOffset(14304)] public int mpOrderSite;
}
