using System.Runtime.InteropServices;

// Enemy explosions. Each record begins with its position vector, which the code reaches by casting
// the record pointer; the handles are sound buffers.

[StructLayout(LayoutKind.Explicit, Size = 8772)]
public unsafe struct ENEMY_EXPLOSION1
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _PARAM
    {
        [FieldOffset(12)] public float ezm;
        [FieldOffset(16)] public float ezo;
        [FieldOffset(20)] public byte ezl;
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _FLUSH_PARAM
    {
        [FieldOffset(8)] public float ezp;
        [FieldOffset(12)] public float ezr;
        [FieldOffset(16)] public byte ezq;
        [FieldOffset(17)] public byte ezt;
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _SPARK
    {
        [FieldOffset(8)] public D3DXVECTOR2 fal;
        [FieldOffset(16)] public byte fak;
    }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _MAIN_PARAM
    {
        [FieldOffset(8)] public byte eze;
    }

    [FieldOffset(8)] public fixed byte _ezh[250 * 24];
    [FieldOffset(6008)] public fixed byte _eyx[10 * 24];
    [FieldOffset(6248)] public fixed byte _fae[100 * 24];
    [FieldOffset(8648)] public fixed byte _ezn[10 * 12];
    [FieldOffset(8768)] public int fba;

    public _PARAM* ezh { get { fixed (byte* p = _ezh) return (_PARAM*)p; } }
    public _FLUSH_PARAM* eyx { get { fixed (byte* p = _eyx) return (_FLUSH_PARAM*)p; } }
    public _SPARK* fae { get { fixed (byte* p = _fae) return (_SPARK*)p; } }
    public _MAIN_PARAM* ezn { get { fixed (byte* p = _ezn) return (_MAIN_PARAM*)p; } }
}

[StructLayout(LayoutKind.Explicit, Size = 1408)]
public unsafe struct ENEMY_EXPLOSION2
{
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct _PARAM
    {
        [FieldOffset(12)] public float fan;
        [FieldOffset(16)] public float fao;
        [FieldOffset(20)] public float far;
        [FieldOffset(24)] public byte fco;
        [FieldOffset(25)] public byte fcp;
        [FieldOffset(26)] public byte fcq;
    }

    [FieldOffset(0)] public fixed byte _fal[50 * 28];
    [FieldOffset(1400)] public int fbh;

    public _PARAM* fal { get { fixed (byte* p = _fal) return (_PARAM*)p; } }
}

[StructLayout(LayoutKind.Explicit, Size = 13668)]
public unsafe struct ENEMY_EXPLOSION3
{
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _SMOKE_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _PARTICLE_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct _EX_PARAM { }

    // The effect pools, which fas clears as one block.
    [StructLayout(LayoutKind.Explicit, Size = 13640)]
    public struct _POOLS { }

    [FieldOffset(0)] public _POOLS fav;
    [FieldOffset(13640)] public int fcw;
    [FieldOffset(13644)] public int fcx;
}

[StructLayout(LayoutKind.Explicit, Size = 25488)]
public unsafe struct ENEMY_EXPLOSION4
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _SUBEX_PARAM { }

    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _SMOKE_SUB { }

    [FieldOffset(24)] public fixed byte fbd[4896];
    [FieldOffset(25480)] public int fed;
    [FieldOffset(25484)] public int fee;
}

[StructLayout(LayoutKind.Explicit, Size = 4084)]
public unsafe struct ENEMY_EXPLOSION5
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _EX_PARAM { }

    [FieldOffset(4000)] public fixed int fek[2];
}

[StructLayout(LayoutKind.Explicit, Size = 6168)]
public unsafe struct ENEMY_EXPLOSION6
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _PARAM
    {
        [FieldOffset(12)] public float fai;
        [FieldOffset(16)] public float faj;
        [FieldOffset(20)] public byte fah;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct _MAIN_PARAM
    {
        [FieldOffset(8)] public byte fbb;
        [FieldOffset(12)] public EXTA_EXPLOSIONKIND fbc;
    }

    [FieldOffset(0)] public int fbg;
    [FieldOffset(4)] public fixed byte _fab[250 * 24];
    [FieldOffset(6004)] public fixed byte _ezv[10 * 16];

    public _PARAM* fab { get { fixed (byte* p = _fab) return (_PARAM*)p; } }
    public _MAIN_PARAM* ezv { get { fixed (byte* p = _ezv) return (_MAIN_PARAM*)p; } }
}

[StructLayout(LayoutKind.Explicit, Size = 4072)]
public unsafe struct ENEMY_EXPLOSION7
{
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct _EX_PARAM { }

    [FieldOffset(4000)] public fixed int fel[2];
}

public enum EXTA_EXPLOSIONKIND
{
}

// Containers, bosses and enemies. The code reaches most of their members by raw offset.

[StructLayout(LayoutKind.Explicit, Size = 82624)]
public unsafe struct ENEMYBASE1
{
}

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

    [FieldOffset(2480)] public fixed byte eqn[4];
    [FieldOffset(2484)] public int eqt;
}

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
    [FieldOffset(2620)] public int PIRU1;
}

// The first part of ENEMY23 (eup casts ENEMY23* to it).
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

[StructLayout(LayoutKind.Explicit, Size = 11544)]
public unsafe struct ENEMY29
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct _SMOKE { }
}
