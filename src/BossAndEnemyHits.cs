/*
 * Resolves hits, pauses and resumes sounds, and provides small construction and math helpers for
 * two bosses and several enemy kinds, all through raw byte offsets. Each enemy part keeps a
 * one-based slot byte that indexes a shared rect table of 132-byte entries at (slot-1)*132. The
 * int at +24 of an entry is a state that the check functions compare with -1, then reset to 0
 * after awarding points through GlobalParam_AddScore; a slot byte of 0 means the part has no
 * entry. Boss1 passes its own pointer to the Enemy200_7 functions, so the Enemy200_7 offsets apply
 * from the start of a BOSS1.
 */
using System.Runtime.InteropServices;

static partial class Module
{
/// <summary>
/// Native cdecl acos from the C runtime; the float wrappers further down route through this double
/// version.
/// </summary>
[method: DllImportAttribute(@"msvcrt.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
public extern unsafe static double acos(double x);

/// <summary>
/// Reads the pointer stored at offset 200 of the MYUD3D block.
/// </summary>
public static unsafe SHIMMER* GetShimmer(MYUD3D* self)
{
	return *(SHIMMER**)((nint)self+(nint)200);
}
/// <summary>
/// Adds one to the 16-bit counter at offset 24 through ushort and uint casts, so a stored -1
/// (65535) becomes 65536 and truncates back to 0.
/// </summary>
public static unsafe void IncrementGlobalCounter(GLOBALPARAM* self)
{
	*(short*)((nint)self+(nint)24) = (short)((uint)((int)(ushort)(*(short*)((nint)self + (nint)24))+1));
}

/// <summary>
/// Initialises only the vector at the start of the record with ConstructVector3 and returns the
/// same pointer so the call can be used inline.
/// </summary>
public static unsafe BOSS1._SMOKE_PARAM* SmokeParam_Construct(BOSS1._SMOKE_PARAM* self)
{
	ConstructVector3((D3DXVECTOR3*)self);
	return self;
}
public static unsafe BOSS1._FIRE_PARAM* FireParam_Construct(BOSS1._FIRE_PARAM* self)
{
	ConstructVector3((D3DXVECTOR3*)self);
	return self;
}
public static unsafe BOSS1._BOX1_RING_EX* Box1RingEx_Construct(BOSS1._BOX1_RING_EX* self)
{
	ConstructVector3((D3DXVECTOR3*)self);
	return self;
}
/// <summary>
/// Holds two 8-byte 2D vectors, at offsets 0 and 8.
/// </summary>
public static unsafe BOSS1._BOX1_SHOT_EX* Box1ShotEx_Construct(BOSS1._BOX1_SHOT_EX* self)
{
	ConstructVector2((D3DXVECTOR2*)self);
	ConstructVector2((D3DXVECTOR2*)((nint)self + (nint)8));
	return self;
}
public static unsafe BOSS1._PARAM._PARTICLE_PARAM* ParticleParam_Construct(BOSS1._PARAM._PARTICLE_PARAM* self)
{
	ConstructVector3((D3DXVECTOR3*)self);
	return self;
}

/// <summary>
/// Always runs the destructor, but frees the memory only when bit 0 of flags is set; self is
/// returned either way.
/// </summary>
public static unsafe void* MeshToShadow_Delete(CD3DMeshToShadow* self, uint flags)
{
	MeshToShadow_Destruct(self);
	if ((flags&1)!=0)
	{
		delete((void*)self);
	}
	return (void*)self;
}

public static unsafe void* MeshAnimationToShader_Delete(CD3DMeshAnimationToShader* self, uint flags)
{
	MeshAnimationToShader_Destruct(self);
	if ((flags&1)!=0)
	{
		delete((void*)self);
	}
	return (void*)self;
}

public static unsafe void* MeshAnimationToShadow_Delete(CD3DMeshAnimationToShadow* self, uint flags)
{
	MeshAnimationToShadow_Destruct(self);
	if ((flags&1)!=0)
	{
		delete((void*)self);
	}
	return (void*)self;
}

/// <summary>
/// Does no work of its own beyond calling the base mesh destructor through a pointer cast.
/// </summary>
public unsafe static void MeshToShadow_Destruct(CD3DMeshToShadow* self) 
{
	Mesh_Destruct((CD3DMesh*)self);
}
public unsafe static void MeshAnimationToShader_Destruct(CD3DMeshAnimationToShader* self) 
{
	MeshAnimation_Destruct((CD3DMeshAnimation*)self);
}
public unsafe static void MeshAnimationToShadow_Destruct(CD3DMeshAnimationToShadow* self)
{
	MeshAnimation_Destruct((CD3DMeshAnimation*)self);
}

/// <summary>
/// The five ranges are contiguous (72+4136=4208, +1800=6008, +1440=7448, +200=7648, +96=7744), so
/// bytes 72 to 7743 are zeroed. The first 72 bytes and everything from 7744 on, including the
/// counter at 8252 and the sound handles at 8316 to 8324, keep their values.
/// </summary>
public static unsafe void Boss1_Clear(BOSS1* self)
{
	memset((void*)((nint)self+(nint)72), 0, 4136);
	memset((void*)((nint)self+(nint)4208), 0, 1800);
	memset((void*)((nint)self+(nint)7448), 0, 200);
	memset((void*)((nint)self+(nint)7648), 0, 96);
	memset((void*)((nint)self+(nint)6008), 0, 1440);
}

/// <summary>
/// The slot byte at 72 is the core. While the core's entry is -1, the counter at 8252 drives a
/// death sequence one step per call and -1 is returned when it ends; otherwise single parts are
/// scored. The result is 0 in every other case.
/// </summary>
public static unsafe int Boss1_CheckHit(BOSS1* self, GLOBALPARAM* GlobalParam, _ENEMY_RECT_TABLE* enemy_rect_table, E_WEPONS* p_EnemyWepons)
{
	if (*(byte*)((nint)self+(nint)72)!=0)
	{
		// Nothing here resets the core state until the sequence ends, so this branch runs on every
		// call from the first -1 onward.
		if (*(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)72)-1)*132+24))==-1)
		{
			// This runs on every call of the sequence: it stops two sounds, silently drops the
			// embedded Enemy200_7 and ends the core's laser.
			StopSoundBuffer(*(int*)((nint)self+(nint)8316));
			StopSoundBuffer(*(int*)((nint)self+(nint)8320));
			Enemy200_7_Remove((ENEMY200_7*)self, enemy_rect_table);
			EndLaser3(p_EnemyWepons, (byte)(*(byte*)((nint)self+(nint)72)-1));
			*(sbyte*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)73)-1)*132+16)) = 0;
			*(int*)((nint)self+(nint)8252) = *(int*)((nint)self+(nint)8252)+1;
			// Call 1 marks the entries at 168 and 176 and all six parts as -1 and awards 10000
			// points once.
			if (*(int*)((nint)self+(nint)8252)==1)
			{
				// Setting 168 to -1 starts the state steps that calls 3 to 100 advance further
				// down.
				if (*(byte*)((nint)self+(nint)168)>0)
				{
					*(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)168)-1)*132+24)) = -1;
				}
				if (*(byte*)((nint)self+(nint)176)>0)
				{
					Enemy200_7_Remove((ENEMY200_7*)self, enemy_rect_table);
					*(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)176)-1)*132+24)) = -1;
				}
				// The six part slot bytes lie 12 bytes apart at 96, 108, 120, 132, 144 and 156.
				for (int i = 0; i < 6; i++)
				{
					byte part = *(byte*)((nint)self+(nint)(i*12+96));
					if (part>0)
					{
						*(int*)((nint)enemy_rect_table+(nint)((part-1)*132+24)) = -1;
					}
				}
				GlobalParam_AddScore(GlobalParam, 10000);
			}
			else if (*(int*)((nint)self+(nint)8252)==2)
			{
				// Call 2 frees the six parts and the entry at 176, resetting both their table
				// states and their slot bytes.
				for (int g = 0; g < 6; g++)
				{
					byte part = *(byte*)((nint)self+(nint)(g*12+96));
					if (part>0)
					{
						*(int*)((nint)enemy_rect_table+(nint)((part-1)*132+24)) = 0;
						*(sbyte*)((nint)self+(nint)(g*12+96)) = 0;
					}
				}
				if (*(byte*)((nint)self+(nint)176)>0)
				{
					*(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)176)-1)*132+24)) = 0;
					*(sbyte*)((nint)self+(nint)176) = 0;
				}
			}
			else
			{
				// The counter is k on the k-th call, so this is true first on call 101; calls 3 to
				// 100 take the path below.
				if ((uint)(*(int*)((nint)self+(nint)8252))>100u)
				{
					*(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)72)-1)*132+24)) = 0;
					*(sbyte*)((nint)self+(nint)72) = 0;
					*(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)73)-1)*132+24)) = 0;
					*(sbyte*)((nint)self+(nint)73) = 0;
					// Frees 168 as well if it has not already finished its own steps.
					if (*(byte*)((nint)self+(nint)168)!=0)
					{
						*(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)168)-1)*132+24)) = 0;
						*(sbyte*)((nint)self+(nint)168) = 0;
					}
					// Tells the caller the boss has finished; the core and the 73 slot are already
					// released.
					return -1;
				}
				// Steps the entry at 168 once per call: -1 becomes -2 at once, -2 waits until the
				// float at +4 (the second position component) is at most -0.6, -3 becomes -4 next
				// call, and -4 waits until it is at most -4.5, then frees the slot. This takes at
				// least four calls.
				if (*(byte*)((nint)self+(nint)168)!=0)
				{
					int* state = (int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)168)-1)*132+24));
					float* posY = (float*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)168)-1)*132+4));
					if (*state==-1)
					{
						*state = -2;
					}
					else if (*state==-2)
					{
						if (*posY<=-0.6f)
						{
							*state = -3;
						}
					}
					else if (*state==-3)
					{
						*state = -4;
					}
					else if (*state==-4 && *posY<=-4.5f)
					{
						*state = 0;
						*(sbyte*)((nint)self+(nint)168) = 0;
					}
				}
			}
		}
		else
		{
			// With the core still standing, each of the six parts in state -1 cancels its laser,
			// awards 500 points and is freed.
			for (int f = 0; f < 6; f++)
			{
				byte part = *(byte*)((nint)self+(nint)(f*12+96));
				if (part>0 && *(int*)((nint)enemy_rect_table+(nint)((part-1)*132+24))==-1)
				{
					CancelLaser4(p_EnemyWepons, (byte)(part-1));
					GlobalParam_AddScore(GlobalParam, 500);
					*(int*)((nint)enemy_rect_table+(nint)((part-1)*132+24)) = 0;
					*(sbyte*)((nint)self+(nint)(f*12+96)) = 0;
				}
			}
			// Same steps as in the death sequence, except that leaving -1 here awards 1000 points
			// once.
			if (*(byte*)((nint)self+(nint)168)!=0)
			{
				int* state = (int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)168)-1)*132+24));
				float* posY = (float*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)168)-1)*132+4));
				if (*state==-1)
				{
					GlobalParam_AddScore(GlobalParam, 1000);
					*state = -2;
				}
				else if (*state==-2)
				{
					if (*posY<=-0.6f)
					{
						*state = -3;
					}
				}
				else if (*state==-3)
				{
					*state = -4;
				}
				else if (*state==-4 && *posY<=-4.5f)
				{
					*state = 0;
					*(sbyte*)((nint)self+(nint)168) = 0;
				}
			}
			// A hit on the entry at 176 drops the embedded enemy, awards 1000 points and frees
			// that slot.
			if (*(byte*)((nint)self + (nint)176)>0 && *(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)176)-1)*132+24))==-1)
			{
				Enemy200_7_Remove((ENEMY200_7*)self, enemy_rect_table);
				GlobalParam_AddScore(GlobalParam, 1000);
				*(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)176)-1)*132+24)) = 0;
				*(sbyte*)((nint)self+(nint)176) = 0;
			}
		}
	}
	// Also runs during the death sequence; by then Enemy200_7_Remove has cleared byte 0, so this
	// check finds nothing to score.
	Enemy200_7_CheckHit((ENEMY200_7*)self, GlobalParam, enemy_rect_table);
	return 0;
}

public unsafe static void Boss1_PauseSounds(BOSS1* self) 
{
	// Pauses every sound unconditionally. Boss1_ResumeSounds plays again only those for which
	// GetSoundBufferStatus returns nonzero.
	PauseSoundBuffer(*(int*)((nint)self+(nint)8316));
	PauseSoundBuffer(*(int*)((nint)self+(nint)8320));
	PauseSoundBuffer(*(int*)((nint)self+(nint)8324));
	Enemy200_7_PauseSounds((ENEMY200_7*)self);
}
/// <summary>
/// Boss sounds are replayed with a third argument of 1, while the enemy resume functions pass 0.
/// </summary>
public unsafe static void Boss1_ResumeSounds(BOSS1* self) 
{
	if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)self+(nint)8316))!=0)
	{
		PlaySoundBuffer(*(int*)((nint)self+(nint)8316), 0u, 1u);
	}
	if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)self+(nint)8320))!=0)
	{
		PlaySoundBuffer(*(int*)((nint)self+(nint)8320), 0u, 1u);
	}
	if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)self+(nint)8324))!=0)
	{
		PlaySoundBuffer(*(int*)((nint)self+(nint)8324), 0u, 1u);
	}
	Enemy200_7_ResumeSounds((ENEMY200_7*)self);
}

/// <summary>
/// Each wrapper widens to double, calls the runtime function and narrows the result back to float.
/// </summary>
public static float acosf(float _X){return (float)acos((double)_X);}
public static float atan2f(float _X, float _Y){return (float)atan2(_X, _Y);}
/// <summary>
/// Inside acosf the argument is a double, so overload resolution picks the extern acos and this
/// float overload does not call itself.
/// </summary>
public static float acos(float _X){float a = acosf(_X);return a;}


/// <summary>
/// Scales x, y and z in place and returns the same pointer so calls can be chained.
/// </summary>
public unsafe static D3DXVECTOR3* Vec3_MultiplyAssign(D3DXVECTOR3* a, float scale)
{
	*(float*)a *= scale;
	*(float*)((nint)a + 4)*=scale;
	*(float*)((nint)a + 8)*=scale;
	return a;
}

/// <summary>
/// Writes a+other into b. Because all three sums are computed as arguments before ConstructVector3
/// writes, b may be the same vector as a or other.
/// </summary>
public unsafe static D3DXVECTOR3* Vec3_Add(D3DXVECTOR3* a, D3DXVECTOR3* b, D3DXVECTOR3* other)
{
	ConstructVector3(b, *(float*)a + *(float*)other, *(float*)((nint)a + 4) + *(float*)((nint)other + 4), *(float*)((nint)a + 8) + *(float*)((nint)other + 8));
	return b;
}

/// <summary>
/// Writes a-other into b with the same argument-first evaluation as Vec3_Add.
/// </summary>
public unsafe static D3DXVECTOR3* Vec3_Subtract(D3DXVECTOR3* a, D3DXVECTOR3* b, D3DXVECTOR3* other)
{
	ConstructVector3(b, *(float*)a - *(float*)other, *(float*)((nint)a + 4) - *(float*)((nint)other + 4), *(float*)((nint)a + 8) - *(float*)((nint)other + 8));
	return b;
}

/// <summary>
/// Writes a*scale into b and leaves a unchanged unless b is a.
/// </summary>
public unsafe static D3DXVECTOR3* Vec3_Scale(D3DXVECTOR3* a, D3DXVECTOR3* b, float scale)
{
	ConstructVector3(b, *(float*)a * scale, *(float*)((nint)a + 4) * scale, *(float*)((nint)a + 8) * scale);
	return b;
}

/// <summary>
/// Computes a = a × other into a; the operand order matters because matrix products are not
/// commutative.
/// </summary>
public unsafe static D3DXMATRIX* Matrix_MultiplyAssign(D3DXMATRIX* a, D3DXMATRIX* other)
{
	D3DXMatrixMultiply(a, a, other);
	return a;
}

/// <summary>
/// Sum of component products, e.g. (1,2,3)·(4,5,6) = 4+10+18 = 32.
/// </summary>
public unsafe static float D3DXVec3Dot(D3DXVECTOR3* pV1, D3DXVECTOR3* pV2) 
{
	float a = (float)((*(float*)pV1**(float*)pV2)+(*(float*)((nint)pV1 + 4)**(float*)((nint)pV2 + 4)))+(*(float*)((nint)pV1 + 8)**(float*)((nint)pV2 + 8));
	return a;
}

/// <summary>
/// Reads the pointer at offset 184; caustic and shimmer pointers sit at 204 and 200.
/// </summary>
public static unsafe LAMBERT* GetLambert(MYUD3D* self)
{
	return *(LAMBERT**)((nint)self+(nint)184);
}

public static unsafe CAUSTIC* GetCaustic(MYUD3D* self)
{
	return *(CAUSTIC**)((nint)self+(nint)204);
}

public static unsafe BOSS2._EFFECT_PARAM* EffectParam_Construct(BOSS2._EFFECT_PARAM* self)
{
	ConstructVector3((D3DXVECTOR3*)self);
	return self;
}
public static unsafe BOSS2._EFFECT1_PARAM* Effect1Param_Construct(BOSS2._EFFECT1_PARAM* self)
{
	ConstructVector3((D3DXVECTOR3*)self);
	ConstructVector3((D3DXVECTOR3*)((nint)self + (nint)12));
	return self;
}
public static unsafe BOSS2._EFFECT2_PARAM* Effect2Param_Construct(BOSS2._EFFECT2_PARAM* self)
{
	ConstructVector3((D3DXVECTOR3*)self);
	return self;
}

/// <summary>
/// Runs only while the byte at 40 is set. Eight slot bytes at 42 to 49 are checked, and slot 0 is
/// the core. The counter at 10880 stays 0 until the core is hit.
/// </summary>
public static unsafe int Boss2_CheckHit(BOSS2* self, GLOBALPARAM* GlobalParam, _ENEMY_RECT_TABLE* enemy_rect_table, E_WEPONS* p_EnemyWepons)
{
	int n = 0;
	if (*(byte*)((nint)self+(nint)40)!=0)
	{
		for (int h = 0;h < 8;h++)
		{
			if (*(byte*)((nint)self+(nint)42+h)>0 && *(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)42+h)-1)*132+24))==-1)
			{
				// Before the core falls, a part hit awards 2000 points and sets the state to 1
				// instead of 0, so the part is not freed here. A core hit starts the counter at 1,
				// awards 20000 points and turns every entry whose +20 flag is 1 back to -1.
				if (*(int*)((nint)self+(nint)10880)==0)
				{
					if (h!=0)
					{
						GlobalParam_AddScore(GlobalParam, 2000);
						*(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)42+h)-1)*132+24)) = 1;
					}
					else
					{
						*(int*)((nint)self+(nint)10880) = *(int*)((nint)self+(nint)10880)+1;
						GlobalParam_AddScore(GlobalParam, 20000);
						for (int g = 0;g < 8;g++)
						{
							if (*(byte*)((nint)self+(nint)42+g)>0 && *(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)42+g)-1)*132+20))==1)
							{
								*(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)42+g)-1)*132+20)) = 0;
								*(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)42+g)-1)*132+24)) = -1;
							}
						}
					}
				}
				else
				{
					// After the core falls, each -1 entry found adds one to the counter, and the
					// core stays at -1. The counter therefore rises at least once per call, and
					// any -1 entry reached when it exceeds 100 frees all eight slots.
					if ((uint)(*(int*)((nint)self+(nint)10880))>100u)
					{
						for (int i = 0;i < 8;i++)
						{
							if (*(byte*)((nint)self+(nint)42+i)>0)
							{
								*(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)42+i)-1)*132+24)) = 0;
								*(sbyte*)((nint)self+(nint)42+i) = 0;
							}
						}
						// -1 reports that the boss has finished.
						n = -1;
						return n;
					}
					*(int*)((nint)self+(nint)10880) = *(int*)((nint)self+(nint)10880)+1;
				}
				*(int*)((nint)enemy_rect_table+(nint)((*(byte*)((nint)self+(nint)42+h)-1)*132+20)) = 0;
				// Only slots 1 to 6 are passed to EndLightning1 and have their int at 668+h*4
				// zeroed. The core (0) and slot 7 skip this.
				if (h>0 && h<7)
				{
					EndLightning1(p_EnemyWepons, (byte)(*(byte*)((nint)self+(nint)42+h)-1));
					*(int*)((nint)self+(nint)668+h*4) = 0;
				}
			}
		}
	}
	// 0 while the boss is still running.
	return n;
}

public unsafe static void Boss2_PauseSounds(BOSS2* self) 
{
	PauseSoundBuffer(*(int*)((nint)self+(nint)10896));
}
public unsafe static void Boss2_ResumeSounds(BOSS2* self) 
{
	if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)self+(nint)10896))!=0)
	{
		PlaySoundBuffer(*(int*)((nint)self+(nint)10896), 0u, 1u);
	}
}

/// <summary>
/// Each unit uses a 16-byte record with the slot at +1 and a countdown at +12. At 0 it fires and
/// reloads 18, then counts down 18 calls, so it fires on calls 1, 20, 39 and so on, every 19 calls.
/// </summary>
public static unsafe void Enemy1_Fire(ENEMY1* self, byte i, E_WEPONS* p_EnemyWepons)
{
	if (*(byte*)((nint)self+(nint)((int)i*16+12))==0)
	{
		*(sbyte*)((nint)self+(nint)((int)i*16+12)) = 18;
		ShootLaser2(p_EnemyWepons, (byte)((*(byte*)((nint)self + (nint)((int)i*16+1)))-1), -0.325f, 0.75f, 0.075f);
	}
	else
	{
		*(sbyte*)((nint)self+(nint)((int)i*16+12)) = (sbyte)(*(byte*)((nint)self + (nint)((int)i*16+12)) - 1);
	}
}
/// <summary>
/// Ten 16-byte units are checked. A hit cancels that unit's laser, awards 200 points, frees the
/// slot and lowers the live count at 236.
/// </summary>
public static unsafe void Enemy1_CheckHit(ENEMY1* self, GLOBALPARAM* GlobalParam, _ENEMY_RECT_TABLE* enemy_rect_table, E_WEPONS* p_EnemyWepons)
{
	for (byte b = 0; b<10; b++)
	{
		if (*(byte*)((nint)self+(nint)((int)b*16+1))!=0 && *(int*)((nint)enemy_rect_table+(nint)((int)((byte)((*(byte*)((nint)self + (nint)((int)b*16+1)))-1))*132+24))==-1)
		{
			CancelLaser2(p_EnemyWepons, (byte)((*(byte*)((nint)self + (nint)((int)b*16+1)))-1));
			GlobalParam_AddScore(GlobalParam, 200);
			*(int*)((nint)enemy_rect_table+(nint)((int)((byte)((*(byte*)((nint)self + (nint)((int)b*16+1)))-1))*132+24)) = 0;
			*(sbyte*)((nint)self+(nint)((int)b*16+1)) = 0;
			*(int*)((nint)self+(nint)236) = *(int*)((nint)self+(nint)236)-1;
		}
	}
}

public static unsafe ENEMY10._PARAM._WATER_PARAM* WaterParam_Construct(ENEMY10._PARAM._WATER_PARAM* self)
{
	ConstructVector3((D3DXVECTOR3*)self);
	return self;
}

/// <summary>
/// Same delete pattern as the mesh types, but it tears down through ColumnOfWater_Release.
/// </summary>
public static unsafe void* ColumnOfWater_Delete(COLUMN_OF_WATER* self, uint flags)
{
	ColumnOfWater_Release(self);
	if ((flags&1)!=0)
	{
		delete((void*)self);
	}
	return (void*)self;
}
/// <summary>
/// 6048 bytes are exactly six 1008-byte units, so the sound handles at 6096 and the count at 6104
/// keep their values.
/// </summary>
public static unsafe void Enemy10_Clear(ENEMY10* self)
{
	memset((void*)self, 0, 6048);
}
/// <summary>
/// Six units lie 1008 bytes apart with the slot at +2. A hit awards 500 points, frees the slot and
/// lowers the count at 6104.
/// </summary>
public static unsafe void Enemy10_CheckHit(ENEMY10* self, GLOBALPARAM* GlobalParam, _ENEMY_RECT_TABLE* enemy_rect_table)
{
	for (byte b = 0; b<6; b++)
	{
		if (*(byte*)((nint)self+(nint)((int)b*1008+2))!=0 && *(int*)((nint)enemy_rect_table+(nint)((int)((byte)((*(byte*)((nint)self + (nint)((int)b*1008+2)))-1))*132+24))==-1)
		{
			GlobalParam_AddScore(GlobalParam, 500);
			*(int*)((nint)enemy_rect_table+(nint)((int)((byte)((*(byte*)((nint)self + (nint)((int)b*1008+2)))-1))*132+24)) = 0;
			*(sbyte*)((nint)self+(nint)((int)b*1008+2)) = 0;
			*(int*)((nint)self+(nint)6104) = *(int*)((nint)self+(nint)6104) - 1;
		}
	}
}
/// <summary>
/// Pauses the two buffer handles at 6096 and 6100.
/// </summary>
public static unsafe void Enemy10_PauseSounds(ENEMY10* self)
{
	for (int b = 0; b<2; b++)
	{
		PauseSoundBuffer(*(int*)((nint)self+(nint)((int)((byte)b)*4+6096)));
	}
}

public static unsafe void Enemy10_ResumeSounds(ENEMY10* self)
{
	for (int b = 0; b<2; b++)
	{
		if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)self+(nint)((int)((byte)b)*4+6096)))!=0)
		{
			PlaySoundBuffer(*(int*)((nint)self+(nint)((int)((byte)b)*4+6096)), 0u, 0u);
		}
	}
}

/// <summary>
/// Sixteen units lie 24 bytes apart with the slot at +1. A hit awards 200 points, frees the slot
/// and lowers the count at 684.
/// </summary>
public static unsafe void Enemy2_CheckHit(ENEMY2* self, GLOBALPARAM* GlobalParam, _ENEMY_RECT_TABLE* enemy_rect_table)
{
	for (byte b = 0; b<16; b++)
	{
		if (*(byte*)((nint)self+(nint)((int)b*24+1))!=0 && *(int*)((nint)enemy_rect_table+(nint)((int)((byte)((*(byte*)((nint)self + (nint)((int)b*24+1)))-1))*132+24))==-1)
		{
			GlobalParam_AddScore(GlobalParam, 200);
			*(int*)((nint)enemy_rect_table+(nint)((int)((byte)((*(byte*)((nint)self + (nint)((int)b*24+1)))-1))*132+24)) = 0;
			*(sbyte*)((nint)self+(nint)((int)b*24+1)) = 0;
			*(int*)((nint)self+(nint)684) = *(int*)((nint)self+(nint)684)-1;
		}
	}
}


/// <summary>
/// Zeroes the ints at 24, 28, 32 and 64, which include the water-column value read by Draw and the
/// sound handle. Bytes 0 to 23 are left to Enemy200_7_Clear.
/// </summary>
public static unsafe ENEMY200_7* Enemy200_7_Construct(ENEMY200_7* self)
{
	*(int*)((nint)self + 24) = 0;
	*(int*)((nint)self + 28) = 0;
	*(int*)((nint)self + 32) = 0;
	*(int*)((nint)self + 64) = 0;
	return self;
}

/// <summary>
/// Zeroes the slot byte and the per-spawn fields up to offset 24, the same fields Spawn sets. The
/// rect at 48 and the values at 24 and beyond keep their contents.
/// </summary>
public static unsafe void Enemy200_7_Clear(ENEMY200_7* self)
{
	memset((void*)self, 0, 24);
}

public static unsafe int Enemy200_7_Spawn(ENEMY200_7* self, _ENEMY_RECT_TABLE* enemy_rect_table, D3DXVECTOR3* Pos, uint p_shield)
{
	int b;
	// Spawns only into an empty slot: it returns 1 after filling it and 0 when the slot is already
	// taken. The slot byte is whatever SetEnemyRectTable returns.
	if (*(byte*)self==0)
	{
		*(sbyte*)((nint)self+(nint)1) = 60;
		*(double*)((nint)self + (nint)8) = (double)0f;
		*(float*)((nint)self + 16) = 0f;
		*(sbyte*)((nint)self + 20) = 0;
		*(byte*)self = SetEnemyRectTable(enemy_rect_table, Pos, (_D3DRECTF*)((nint)self + (nint)48), 1, 0, 0, p_shield, 1, null, null);
		b = 1;
	}
	else
	{
		b = 0;
	}
	return b;
}
/// <summary>
/// Uses the same empty-slot test as Spawn, so a 1 here means a Spawn call would succeed.
/// </summary>
public static unsafe int Enemy200_7_IsFree(ENEMY200_7* self)
{
	int b;
	if (*(byte*)self==0)
	{
		b = 1;
	}
	else
	{
		b = 0;
	}
	return b;
}

/// <summary>
/// Copies the 12-byte position into the start of the table entry; without a slot it does nothing.
/// </summary>
public static unsafe void Enemy200_7_SetPosition(ENEMY200_7* self, _ENEMY_RECT_TABLE* enemy_rect_table, D3DXVECTOR3* Pos)
{
	if (*(byte*)self>0)
	{
		memcpy((void*)((nint)enemy_rect_table+(nint)((int)((byte)((int)((byte)((*(byte*)self)-1))))*132)), (void*)Pos, 12);
	}
}
/// <summary>
/// Also sets the entry's +20 flag, the same int that Boss2_CheckHit tests for 1, and the enemy's
/// own byte at 20.
/// </summary>
public static unsafe void Enemy200_7_SetPositionFlagged(ENEMY200_7* self, _ENEMY_RECT_TABLE* enemy_rect_table, D3DXVECTOR3* Pos)
{
	if (*(byte*)self>0)
	{
		memcpy((void*)((nint)enemy_rect_table+(nint)((int)((byte)((int)((byte)((*(byte*)self)-1))))*132)), (void*)Pos, 12);
		*(int*)((nint)enemy_rect_table+(nint)((int)((byte)((int)((byte)((*(byte*)self)-1))))*132+20)) = 1;
		*(sbyte*)((nint)self+(nint)20) = 1;
	}
}
/// <summary>
/// A -1 state awards 200 points and frees both the table entry and the slot.
/// </summary>
public static unsafe void Enemy200_7_CheckHit(ENEMY200_7* self, GLOBALPARAM* GlobalParam, _ENEMY_RECT_TABLE* enemy_rect_table)
{
	if (*(byte*)self!=0 && *(int*)((nint)enemy_rect_table+(nint)((int)((byte)((int)((byte)((*(byte*)self)-1))))*132+24))==-1)
	{
		GlobalParam_AddScore(GlobalParam, 200);
		*(int*)((nint)enemy_rect_table+(nint)((int)((byte)((int)((byte)((*(byte*)self)-1))))*132+24)) = 0;
		*(sbyte*)self = 0;
	}
}
/// <summary>
/// Frees the slot without awarding points; Boss1_CheckHit relies on this to drop its embedded enemy
/// silently.
/// </summary>
public static unsafe void Enemy200_7_Remove(ENEMY200_7* self, _ENEMY_RECT_TABLE* enemy_rect_table)
{
	if (*(byte*)self!=0 && *(byte*)((nint)self + (nint)20)>=0)
	{
		*(int*)((nint)enemy_rect_table+(nint)((int)((byte)((int)((byte)((*(byte*)self)-1))))*132+24)) = 0;
		*(sbyte*)self = 0;
	}
}
/// <summary>
/// Treats the 32-bit value at offset 32 as the water column and updates it with ud3d.
/// </summary>
public static unsafe void Enemy200_7_Draw(ENEMY200_7* self, MYUD3D* ud3d, _ENEMY_RECT_TABLE* enemy_rect_table)
{
	ColumnOfWaterUpdate((COLUMN_OF_WATER*)(*(uint*)((nint)self+(nint)32)), ud3d);
}
public unsafe static void Enemy200_7_PauseSounds(ENEMY200_7* self) 
{
	PauseSoundBuffer(*(int*)((nint)self+(nint)64));
}
public unsafe static void Enemy200_7_ResumeSounds(ENEMY200_7* self) 
{
	if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)self+(nint)64))!=0)
	{
		PlaySoundBuffer(*(int*)((nint)self+(nint)64), 0u, 0u);
	}
}

/// <summary>
/// Eight units lie 12 bytes apart with the slot at +1. A hit ends that unit's laser, awards 200
/// points and frees the slot.
/// </summary>
public static unsafe void Enemy21_CheckHit(ENEMY21* self, GLOBALPARAM* GlobalParam, E_WEPONS* p_EnemyWepons, _ENEMY_RECT_TABLE* enemy_rect_table)
{
	for (byte b = 0; b<8; b++)
	{
		if (*(byte*)((nint)self+(nint)((int)b*12+1))!=0 && *(int*)((nint)enemy_rect_table+(nint)((int)((byte)((*(byte*)((nint)self + (nint)((int)b*12+1)))-1))*132+24))==-1)
		{
			EndLaser5(p_EnemyWepons, (byte)((*(byte*)((nint)self + (nint)((int)b*12+1)))-1));
			GlobalParam_AddScore(GlobalParam, 200);
			*(int*)((nint)enemy_rect_table+(nint)((int)((byte)((*(byte*)((nint)self + (nint)((int)b*12+1)))-1))*132+24)) = 0;
			*(sbyte*)((nint)self+(nint)((int)b*12+1)) = 0;
		}
	}
}

/// <summary>
/// The effect pointer is the first field of both shader wrappers.
/// </summary>
public static unsafe ID3DXEffect* Caustic_GetEffect(CAUSTIC* self)
{
	return *(ID3DXEffect**)self;
}
public static unsafe ID3DXEffect* Lambert_GetEffect(LAMBERT* self)
{
	return *(ID3DXEffect**)self;
}

/// <summary>
/// These records start their vector at offset 4, after a 4-byte leading field.
/// </summary>
public static unsafe ENEMY22._PARAM* Enemy22Param_Construct(ENEMY22._PARAM* self)
{
	ConstructVector3((D3DXVECTOR3*)((nint)self + (nint)4));
	return self;
}
public static unsafe ENEMY22._SPLASH* Enemy22Splash_Construct(ENEMY22._SPLASH* self)
{
	ConstructVector3((D3DXVECTOR3*)((nint)self + (nint)4));
	return self;
}
public static unsafe ENEMY22._EFFECT_SUB* Enemy22EffectSub_Construct(ENEMY22._EFFECT_SUB* self)
{
	ConstructVector2((D3DXVECTOR2*)((nint)self + (nint)4));
	return self;
}

/// <summary>
/// Eight units lie 128 bytes apart with the slot at +1. A hit awards 600 points and frees the slot.
/// </summary>
public static unsafe void Enemy22_CheckHit(ENEMY22* self, GLOBALPARAM* GlobalParam, _ENEMY_RECT_TABLE* enemy_rect_table)
{
	for (byte b = 0; b<8; b++)
	{
		if (*(byte*)((nint)self+(nint)((int)b*128+1))!=0 && *(int*)((nint)enemy_rect_table+(nint)((int)((byte)((*(byte*)((nint)self + (nint)((int)b*128+1)))-1))*132+24))==-1)
		{
			GlobalParam_AddScore(GlobalParam, 600);
			*(int*)((nint)enemy_rect_table+(nint)((int)((byte)((*(byte*)((nint)self + (nint)((int)b*128+1)))-1))*132+24)) = 0;
			*(sbyte*)((nint)self+(nint)((int)b*128+1)) = 0;
		}
	}
}
/// <summary>
/// The single sound handle sits at 19052.
/// </summary>
public unsafe static void Enemy22_PauseSounds(ENEMY22* self) 
{
	PauseSoundBuffer(*(int*)((nint)self+(nint)19052));
}
public unsafe static void Enemy22_ResumeSounds(ENEMY22* self) 
{
	if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((nint)self+(nint)19052))!=0)
	{
		PlaySoundBuffer(*(int*)((nint)self+(nint)19052), 0u, 0u);
	}
}

}
