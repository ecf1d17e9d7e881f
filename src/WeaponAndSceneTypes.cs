/*
 * Declares the fixed layouts of player weapons, their hit effects, enemy weapons, shaders,
 * particles, backgrounds, drawing primitives, stages and host wrappers, for code that allocates
 * blocks by sizeof and reads them by byte offset. Record arrays are fixed byte buffers of count
 * times record length, and a property over a buffer turns it into a typed record pointer so code
 * can write param[i].field. In most hit effects the records run from offset 0 and the UCG_SQUARE1
 * wrapper begins at their total length. Nested types without fields carry only the length of one
 * record, and types without a layout attribute only group the types inside them.
 */
using System.Runtime.InteropServices;

// Player weapons, their hit effects, enemy weapons and the remaining game objects. The code reaches
// most fields by raw offset; a member is named only where the code uses it by name. Handles kept as
// int are sound buffers or objects the code casts where it needs them.

// The owning wrappers of a square and of a mesh.
[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct UCG_SQUARE1
{
    /// <summary>
    /// Size 4 holds just this pointer, the width of a pointer in a 32-bit process, so the wrapper
    /// takes four bytes in each owner below.
    /// </summary>
    [FieldOffset(0)] public UCSQUARE1* mpObject;
}

[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct UCG_MESH1
{
    /// <summary>
    /// Same four-byte form as UCG_SQUARE1; BOMBSPRAY_DESTROY and BOMBEX_DESTROY place it right
    /// after their square wrapper.
    /// </summary>
    [FieldOffset(0)] public CD3DMesh* mpObject;
}

// Player weapons.

[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct MYNORMSHOT { }

[StructLayout(LayoutKind.Explicit, Size = 984)]
public unsafe struct MYCHARGESHOT_FHOTON
{
    public struct _EFFECT3_PARAM
    {
        [StructLayout(LayoutKind.Explicit, Size = 16)]
        public struct _PARTICLE_PARAM { }
    }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _EFFECT4_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _EFFECT5_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 580)]
public unsafe struct MYFADE
{
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _PARTICLE_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 9412)]
public unsafe struct MYGRENADE
{
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct _MOTION_BLUR { }

    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct _EFFECT2_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct _EFFECT3_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _EFFECT4_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _LEVEL3_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 960)]
public unsafe struct MYMAVERICK
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct _SMOKEPARAM { }
}

/// <summary>
/// The three 24-byte bomb records at offset 20 span bytes 20 to 91, leaving 92 to 107 of the 108.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 108)]
public unsafe struct MYMK82
{
    // One of the three bombs at offset 20.
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 4020)]
public unsafe struct MYNAPALM
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _PARENT_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _CHILD_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _PARTICLE1_PARAM { }
}

/// <summary>
/// The 120 sixteen-byte effect records at 652 take 1920 bytes, ending at 2572 of the 4468.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4468)]
public unsafe struct MYNEUTRINO
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _TALE_PARAM { }

    // One of the 120 effects at offset 652.
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct EFFECT1_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 2212)]
public unsafe struct MYPLASMA
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _EFFECT1_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 9412)]
public unsafe struct MYROCKET
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _CHILD_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _SMOKEPARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 1372)]
public unsafe struct MYROCKEYE
{
    [StructLayout(LayoutKind.Explicit, Size = 72)]
    public struct _PARENT_PARAM
    {
        [FieldOffset(0)] public D3DXVECTOR3 pos;
        [FieldOffset(12)] public fixed byte _tag_pos[3 * 12];
        [FieldOffset(48)] public D3DXVECTOR2 local_size;
        /// <summary>
        /// Two 8-byte vectors end the record at 56 + 16 = 72, its full Size.
        /// </summary>
        [FieldOffset(56)] public fixed byte _tag_size[2 * 8];

        /// <summary>
        /// Returns a pointer to three vectors, so tag_pos[2] lies at 12 + 2 * 12 = 36 within the
        /// record; the pointer stays usable after the fixed block ends only while the record does
        /// not move, as in calloc'ed memory.
        /// </summary>
        public D3DXVECTOR3* tag_pos { get { fixed (byte* p = _tag_pos) return (D3DXVECTOR3*)p; } }
        public D3DXVECTOR2* tag_size { get { fixed (byte* p = _tag_size) return (D3DXVECTOR2*)p; } }
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct _CHILD_PARAM
    {
        [FieldOffset(0)] public D3DXVECTOR2 pos0;
    }

    /// <summary>
    /// The parent buffer takes 160 bytes and closeup 40 * 6 * 5 = 1200, so closeup ends at 1360
    /// where touch begins.
    /// </summary>
    [FieldOffset(0)] public fixed byte parent[40 * 4];
    [FieldOffset(160)] public fixed byte closeup[40 * 6 * 5];
    [FieldOffset(1360)] public int touch;
    /// <summary>
    /// Two sound handles at 1364 and 1368 end the struct at 1372.
    /// </summary>
    [FieldOffset(1364)] public fixed int mpSounds[2];
}

[StructLayout(LayoutKind.Explicit, Size = 348)]
public unsafe struct MYSEARCH
{
    [FieldOffset(0)] public int mWepons;
    [FieldOffset(4)] public int mWeponsKind;
    [FieldOffset(8)] public int mWeponsIndex;
    [FieldOffset(12)] public int mpOrderSite;
    /// <summary>
    /// Twenty 16-byte entries fill 16 to 335, so mAngleZ follows at 336.
    /// </summary>
    [FieldOffset(16)] public fixed byte mSearch[20 * 16];
    [FieldOffset(336)] public float mAngleZ;
    [FieldOffset(340)] public int mWeaponGetMax;
    [FieldOffset(344)] public int mIsDangerDisp;
}

// Hit effects of the player weapons. Each begins with its records.

[StructLayout(LayoutKind.Explicit, Size = 204)]
public unsafe struct NORMALSHOT_DESTROY
{
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _PARAM
    {
        [FieldOffset(0)] public int mUse;
        [FieldOffset(4)] public D3DXVECTOR2 pos;
        [FieldOffset(12)] public int mOpacity;
        [FieldOffset(16)] public float mModelAddsizeRate;
    }

    [FieldOffset(0)] public fixed byte _param[10 * 20];
    [FieldOffset(200)] public UCG_SQUARE1 mUCG_SQUARE1;

    /// <summary>
    /// Indexes the ten 20-byte records: param[3].mOpacity is at 3 * 20 + 12 = 72, and an index of
    /// 10 or more lands on mUCG_SQUARE1 and past the object.
    /// </summary>
    public _PARAM* param { get { fixed (byte* p = _param) return (_PARAM*)p; } }
}

[StructLayout(LayoutKind.Explicit, Size = 92)]
public unsafe struct CHARGESHOT_DESTROY
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _PARAM
    {
        [FieldOffset(0)] public D3DXVECTOR2 pos;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _LINE
    {
        [FieldOffset(0)] public D3DXVECTOR2 corner;
        [FieldOffset(8)] public float angle;
    }

    /// <summary>
    /// A single 24-byte record, unlike the other effects whose param is an array.
    /// </summary>
    [FieldOffset(0)] public _PARAM param;
    [FieldOffset(24)] public fixed byte _chip[4 * 16];
    [FieldOffset(88)] public UCG_SQUARE1 mUCG_SQUARE1;

    /// <summary>
    /// Four 16-byte lines follow param, so chip[2].angle sits at 24 + 2 * 16 + 8 = 64.
    /// </summary>
    public _LINE* chip { get { fixed (byte* p = _chip) return (_LINE*)p; } }
}

[StructLayout(LayoutKind.Explicit, Size = 3204)]
public unsafe struct NEUTRINO_DESTROY
{
    [StructLayout(LayoutKind.Explicit, Size = 80)]
    public struct _PARAM
    {
        [FieldOffset(0)] public D3DXVECTOR2 mInPos;
        [FieldOffset(8)] public D3DXVECTOR2 mSize;
    }

    /// <summary>
    /// Forty 80-byte records fill 3200 bytes; unlike param in most other effects it has no typed
    /// accessor.
    /// </summary>
    [FieldOffset(0)] public fixed byte param[40 * 80];
    [FieldOffset(3200)] public UCG_SQUARE1 mUCG_SQUARE1;
}

[StructLayout(LayoutKind.Explicit, Size = 41364)]
public unsafe struct ROCKET_DESTROY
{
    // One of the 40 records of param.
    [StructLayout(LayoutKind.Explicit, Size = 1034)]
    public struct PARAM
    {
        [StructLayout(LayoutKind.Explicit, Size = 12)]
        public struct _EX_PARAM { }

        public struct _TALE_PARAM
        {
            [StructLayout(LayoutKind.Explicit, Size = 8)]
            public struct _CHILD_PARAM { }
        }
    }

    /// <summary>
    /// The 1034-byte records lie back to back with no padding, so record 1 starts at 1034, an
    /// offset not divisible by 4, and the forty end at 41360.
    /// </summary>
    [FieldOffset(0)] public fixed byte param[40 * 1034];
    [FieldOffset(41360)] public UCG_SQUARE1 mUCG_SQUARE1;
}

[StructLayout(LayoutKind.Explicit, Size = 3848)]
public unsafe struct BOMBSPRAY_DESTROY
{
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public struct _PARAM
    {
        [FieldOffset(0)] public int mUse;
        [FieldOffset(4)] public int mOpacity;
        [FieldOffset(8)] public D3DXVECTOR2 mPos;
        [FieldOffset(16)] public D3DXVECTOR2 mMaxSize;
        [FieldOffset(24)] public float mModelAdd;
        [FieldOffset(28)] public float mModelAddRate;
        [FieldOffset(32)] public float mModelSizeRate;
        [FieldOffset(36)] public float mRotateZ;
        [FieldOffset(40)] public int mOverFadeSquare;
        [FieldOffset(44)] public float mUnits;
    }

    [FieldOffset(0)] public fixed byte _param[80 * 48];
    [FieldOffset(3840)] public UCG_SQUARE1 mUCG_SQUARE1;
    [FieldOffset(3844)] public UCG_MESH1 mUCG_MESH1;

    /// <summary>
    /// Eighty 48-byte records end at 3840, where the square wrapper starts, and the mesh wrapper
    /// follows at 3844.
    /// </summary>
    public _PARAM* param { get { fixed (byte* p = _param) return (_PARAM*)p; } }
}

[StructLayout(LayoutKind.Explicit, Size = 1928)]
public unsafe struct BOMBEX_DESTROY
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _PARAM
    {
        [FieldOffset(0)] public D3DXVECTOR2 mPos;
        /// <summary>
        /// One byte followed by three padding bytes, so mAddsize starts aligned at 12.
        /// </summary>
        [FieldOffset(8)] public byte mType;
        [FieldOffset(12)] public float mAddsize;
        [FieldOffset(16)] public int mOpacity;
        [FieldOffset(20)] public float mInsert;
    }

    // BombExDestroyInit clears the records from the start of the object.
    [FieldOffset(0)] public fixed byte _param[80 * 24];
    [FieldOffset(1920)] public UCG_SQUARE1 mUCG_SQUARE1;
    [FieldOffset(1924)] public UCG_MESH1 mUCG_MESH1;

    /// <summary>
    /// Eighty 24-byte records, 1920 bytes, precede the two wrappers; an index of 80 or more reads
    /// the wrappers instead of a record.
    /// </summary>
    public _PARAM* param { get { fixed (byte* p = _param) return (_PARAM*)p; } }
}

[StructLayout(LayoutKind.Explicit, Size = 284)]
public unsafe struct ROCKON_SITE
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _PARAM
    {
        [FieldOffset(0)] public D3DXVECTOR2 mPos;
        [FieldOffset(8)] public int mIndex;
        /// <summary>
        /// All fields after the 8-byte mPos are 4 bytes, so the record ends at 24 with no padding.
        /// </summary>
        [FieldOffset(12)] public float mTextuer1size;
        [FieldOffset(16)] public float mTextuer2angle;
        [FieldOffset(20)] public float mTextuer2size;
    }

    [FieldOffset(0)] public fixed byte _param[10 * 24];
    /// <summary>
    /// Ten ints sit between the ten records and the wrapper, filling 240 to 279.
    /// </summary>
    [FieldOffset(240)] public fixed int search_use[10];
    [FieldOffset(280)] public UCG_SQUARE1 mUCG_SQUARE1;

    public _PARAM* param { get { fixed (byte* p = _param) return (_PARAM*)p; } }
}

// Enemy weapons, held by E_WEPONS.

[StructLayout(LayoutKind.Explicit, Size = 268)]
public unsafe struct E_EXPLOSIONSHOT1
{
    /// <summary>
    /// Each nested _PARAM, _DESTROY_PARAM or _TALE_PARAM below gives the length of one record,
    /// while the outer Size is the whole weapon object.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 1344)]
public unsafe struct E_HORMING1 { }

[StructLayout(LayoutKind.Explicit, Size = 8292)]
public unsafe struct E_HORMING2
{
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _DESTROY_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct _DESTROY_BASE_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 3240)]
public unsafe struct E_HORMING3
{
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 320)]
public unsafe struct E_LASER1 { }

[StructLayout(LayoutKind.Explicit, Size = 444)]
public unsafe struct E_LASER2
{
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct _DESTROY_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe struct E_LASER3 { }

[StructLayout(LayoutKind.Explicit, Size = 1052)]
public unsafe struct E_LASER4
{
    [StructLayout(LayoutKind.Explicit, Size = 36)]
    public struct _PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _DESTROY_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 776)]
public unsafe struct E_LASER5 { }

[StructLayout(LayoutKind.Explicit, Size = 2948)]
public unsafe struct E_LIGHTNING1
{
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct _SMOKE_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 3040)]
public unsafe struct E_MISSILE1
{
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _DESTROY_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 2532)]
public unsafe struct E_NORMSHOT
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _DESTROY_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct _TALE_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 352)]
public unsafe struct E_NORMSHOT2
{
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _DESTROY_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 2024)]
public unsafe struct E_NORMSHOT3
{
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _TALE_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _DESTROY_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 420)]
public unsafe struct E_NORMSHOT4
{
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _DESTROY_PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 504)]
public unsafe struct E_NORMSHOT5
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 12076)]
public unsafe struct E_NORMSHOT6
{
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _TALE_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _DESTROY_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _SPLASH { }
}

[StructLayout(LayoutKind.Explicit, Size = 216)]
public unsafe struct E_NORMSHOT7
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _PARAM { }
}

// Shaders. The effect pointer is the first field of each.

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct FADE_EFFECT { }

[StructLayout(LayoutKind.Explicit, Size = 172)]
public unsafe struct FHONG_SHADE
{
    /// <summary>
    /// Typed as a pointer, so callers can call the effect through it without the cast the int
    /// handles need.
    /// </summary>
    [FieldOffset(0)] public ID3DXEffect* mpEffect;
}

[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe struct FOG_SHADER { }

[StructLayout(LayoutKind.Explicit, Size = 164)]
public unsafe struct LAMBERT { }

[StructLayout(LayoutKind.Explicit, Size = 160)]
public unsafe struct LAMBERT_SKIN { }

[StructLayout(LayoutKind.Explicit, Size = 168)]
public unsafe struct LAMBERT_SKIN_CAUSTIC { }

[StructLayout(LayoutKind.Explicit, Size = 168)]
public unsafe struct LAMBERT_SKIN_MEMBRANE { }

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct NOISESHADER { }

[StructLayout(LayoutKind.Explicit, Size = 52)]
public unsafe struct REFRACTIVE_SHADE1 { }

/// <summary>
/// D3DInit callocs these 384016 bytes with no construct call, so the whole block starts at zero.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 384016)]
public unsafe struct SHADOW_VOLUME { }

[StructLayout(LayoutKind.Explicit, Size = 172)]
public unsafe struct SHIMMER { }

[StructLayout(LayoutKind.Explicit, Size = 200)]
public unsafe struct STEALTH { }

[StructLayout(LayoutKind.Explicit, Size = 164)]
public unsafe struct TEXEL_ANIMATION { }

[StructLayout(LayoutKind.Explicit, Size = 160)]
public unsafe struct TEXEL_ANIMATION2 { }

/// <summary>
/// Also calloc'ed by D3DInit without a construct call.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 348)]
public unsafe struct WAVE_SHADER { }

// Particles.

[StructLayout(LayoutKind.Explicit, Size = 12)]
public unsafe struct PARTICLE_1 { }

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct PARTICLE_2 { }

[StructLayout(LayoutKind.Explicit, Size = 12)]
public unsafe struct PARTICLE_4 { }

[StructLayout(LayoutKind.Explicit, Size = 15292)]
public unsafe struct PARTICLE_5
{
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _MAINPARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _TALEPARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _PARTICLEPARAM { }
}

// Background layers: BACKIMAGE1 holds a SEA at 0, a SKY1 at 8 and a PLANE1 at 12; BACKIMAGE2 holds
// a PLANE2 at 0 and a SEA2 at 224.

[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct SEA { }

[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct SKY1 { }

/// <summary>
/// At offset 12 in BACKIMAGE1 these 232 bytes end at 244, four short of its 248.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 232)]
public unsafe struct PLANE1 { }

[StructLayout(LayoutKind.Explicit, Size = 224)]
public unsafe struct PLANE2 { }

/// <summary>
/// At 224, after the 224-byte PLANE2, these 12 bytes end at 236, exactly BACKIMAGE2's Size.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public unsafe struct SEA2 { }

// Drawing primitives.

[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct UCSQUARE1 { }

[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct UCFAN1 { }

[StructLayout(LayoutKind.Explicit, Size = 20)]
public unsafe struct UCTILE { }

[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct UCTILE1 { }

[StructLayout(LayoutKind.Explicit, Size = 20)]
public unsafe struct UCCYLINDER1 { }

[StructLayout(LayoutKind.Explicit, Size = 28)]
public unsafe struct POLY_LINE { }

[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct MATH_GRAPHICS { }

// Stages, scenes and their parts.

[StructLayout(LayoutKind.Explicit, Size = 100408)]
public unsafe struct STAGE1 { }

[StructLayout(LayoutKind.Explicit, Size = 133984)]
public unsafe struct STAGE2 { }

/// <summary>
/// Eleven 4-byte handles fill 0 to 43 before the small values.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 68)]
public unsafe struct UCPARAMFRAME
{
    [FieldOffset(0)] public int PFlame;
    [FieldOffset(4)] public int PText;
    [FieldOffset(8)] public int PFire;
    [FieldOffset(12)] public int PStealth;
    [FieldOffset(16)] public int PGlow;
    [FieldOffset(20)] public int POct_ring;
    [FieldOffset(24)] public int PLaser;
    [FieldOffset(28)] public int PSquare1_hit;
    [FieldOffset(32)] public int PWave_hit;
    [FieldOffset(36)] public int P_sequin;
    [FieldOffset(40)] public int PScore;
    /// <summary>
    /// Two bytes at 44 and 45, then two padding bytes so P_length is aligned at 48.
    /// </summary>
    [FieldOffset(44)] public byte P_count;
    [FieldOffset(45)] public byte P_alpha;
    [FieldOffset(48)] public float P_length;
    [FieldOffset(52)] public float P_speed;
    /// <summary>
    /// Four single bytes fill 56 to 59 with no padding before P_s_scale at 60.
    /// </summary>
    [FieldOffset(56)] public byte P_score;
    [FieldOffset(57)] public byte P_score2;
    [FieldOffset(58)] public byte P_score3;
    [FieldOffset(59)] public byte P_s_alpha;
    /// <summary>
    /// P_s_scale ends at 64, leaving the last four of the 68 bytes unnamed.
    /// </summary>
    [FieldOffset(60)] public float P_s_scale;
}

// The rect table is at 100 (PowUnit_GetRectTable); the code reaches the other members only by name.
[StructLayout(LayoutKind.Explicit, Size = 284)]
public unsafe struct POWUNIT
{
    /// <summary>
    /// Size 2 with byte fields at 0 and 1 leaves no padding, which the six-entry buffer relies on.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 2)]
    public struct _VERTEX
    {
        [FieldOffset(0)] public byte mRectSlot;
        [FieldOffset(1)] public byte mType;
    }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _PARAM
    {
        /// <summary>
        /// The first eight bytes of each pickup record are unnamed.
        /// </summary>
        [FieldOffset(8)] public int mType;
        [FieldOffset(12)] public float mSpeed;
        [FieldOffset(16)] public float mOffset;
    }

    [FieldOffset(0)] public int mSound;
    /// <summary>
    /// Six two-byte vertices fill 4 to 15; the rect table at 100 lies in the unnamed gap before
    /// mPickup.
    /// </summary>
    [FieldOffset(4)] public fixed byte _vertices[6 * 2];
    [FieldOffset(124)] public fixed byte _mPickup[6 * 20];

    public _VERTEX* vertices { get { fixed (byte* p = _vertices) return (_VERTEX*)p; } }
    /// <summary>
    /// Six 20-byte pickups run from 124 to 243; mPickup[5].mSpeed is at 124 + 5 * 20 + 12 = 236.
    /// </summary>
    public _PARAM* mPickup { get { fixed (byte* p = _mPickup) return (_PARAM*)p; } }
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct STAGESTART_LOGO
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 36)]
public unsafe struct UCWARNING { }

[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct UCTEAMLOGO
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct MYVERTEX { }
}

[StructLayout(LayoutKind.Explicit, Size = 23208)]
public unsafe struct UCCHANGEWEPONS
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _SELECTLINE_PARAM { }

    public struct _MATH_EX_PARAM
    {
        [StructLayout(LayoutKind.Explicit, Size = 8)]
        public struct _CHILD_PARAM { }
    }
}

// A FADE_EFFECT sits at 0xb8.
[StructLayout(LayoutKind.Explicit, Size = 588)]
public unsafe struct UTITLE
{
    /// <summary>
    /// The FADE_EFFECT at 0xb8, byte 184, takes 32 bytes up to 215 of the 588.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct _STARSPARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct _STARS1PARAM { }
}

[StructLayout(LayoutKind.Explicit, Size = 164)]
public unsafe struct PAUSE { }

[StructLayout(LayoutKind.Explicit, Size = 1)]
public unsafe struct GAMEOVER { }

// Host wrappers of the game: input, sound, fonts, files.

// Two 270-byte key buffers at 16 and 286, then the 270 key codes at 556.
[StructLayout(LayoutKind.Explicit, Size = 1096)]
public unsafe struct UDINPUT { }

// A UDINPUT at offset 0.
[StructLayout(LayoutKind.Explicit, Size = 1096)]
public unsafe struct MYUDINPUT { }

[StructLayout(LayoutKind.Explicit, Size = 296)]
public unsafe struct UDSHOW
{
    [FieldOffset(32)] public int mValue;
}

/// <summary>
/// Main passes this object to DirectSoundCreate8 as the interface-pointer slot, so its four bytes
/// hold the IDirectSound8 pointer.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public unsafe struct UDSOUND { }

[StructLayout(LayoutKind.Explicit, Size = 28)]
public unsafe struct USOUNDBUFFER { }

[StructLayout(LayoutKind.Explicit, Size = 12)]
public unsafe struct UGDIFONT { }

// A UGDIFONT at offset 0.
[StructLayout(LayoutKind.Explicit, Size = 12)]
public unsafe struct UFPS { }

// The file name at 0 and the restore file name at 100.
[StructLayout(LayoutKind.Explicit, Size = 200)]
public unsafe struct RESTORE_FILE { }
