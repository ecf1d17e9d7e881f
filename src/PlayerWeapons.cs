internal partial class Module
{

	/// <summary>
	/// Widens the argument to double, calls the double-precision cos and narrows the result back to
	/// float, so precision is that of the double routine rounded to float.
	/// </summary>
	public unsafe static float cosf(float _X)
	{
		return (float)cos((double)_X);
	}

	public unsafe static float sinf(float _X)
	{
		return (float)sin((double)_X);
	}

	/// <summary>
	/// Writes nothing: the vector keeps whatever bytes its storage already held, and the same
	/// pointer comes back so calls can be chained.
	/// </summary>
	public unsafe static D3DXVECTOR2* ConstructVector2(D3DXVECTOR2* vector)
	{
		return vector;
	}

	public unsafe static D3DXVECTOR3* ConstructVector3(D3DXVECTOR3* vector)
	{
		return vector;
	}

	public unsafe static D3DXMATRIX* ConstructMatrix(D3DXMATRIX* matrix)
	{
		return matrix;
	}

	/// <summary>
	/// Delegates to ConstructMatrix, which also writes nothing, so the aligned matrix's contents
	/// are left as they were.
	/// </summary>
	public unsafe static _D3DXMATRIXA16* ConstructMatrixA16(_D3DXMATRIXA16* matrix)
	{
		ConstructMatrix((D3DXMATRIX*)matrix);
		return matrix;
	}

	/// <summary>
	/// Copies the raw 16-bit pattern of the half-precision value; no conversion through float takes
	/// place.
	/// </summary>
	public unsafe static D3DXFLOAT16* AssignFloat16(D3DXFLOAT16* target, D3DXFLOAT16* source)
	{
		*(ushort*)target = *(ushort*)source;
		return target;
	}

	/// <summary>
	/// Stores x at byte offset 0 and y at offset 4, then returns the same pointer; AddVector2
	/// relies on this to fill its output.
	/// </summary>
	public unsafe static D3DXVECTOR2* ConstructVector2(D3DXVECTOR2* vector, float x, float y)
	{
		*(float*)vector = x;
		*(float*)((nint)vector + (nint)4) = y;
		return vector;
	}

	/// <summary>
	/// Same layout as the two-component overload, with z added at byte offset 8.
	/// </summary>
	public unsafe static D3DXVECTOR3* ConstructVector3(D3DXVECTOR3* vector, float x, float y, float z)
	{
		*(float*)vector = x;
		*(float*)((nint)vector + (nint)4) = y;
		*(float*)((nint)vector + (nint)8) = z;
		return vector;
	}

	/// <summary>
	/// Copies 64 bytes, exactly sixteen 4-byte floats, so the whole 4x4 matrix is duplicated in one
	/// block.
	/// </summary>
	public unsafe static _D3DXMATRIXA16* AssignMatrixA16(_D3DXMATRIXA16* target, D3DXMATRIX* source)
	{
		memcpy((void*)target, (void*)source, 64u);
		return target;
	}

	/// <summary>
	/// Reads the int at byte offset 24 of the buffer object. Every resume method in this document
	/// uses a nonzero value here as the cue to restart that buffer.
	/// </summary>
	public unsafe static int GetSoundBufferStatus(USOUNDBUFFER* buffer)
	{
		return *(int*)((nint)buffer + (nint)24);
	}

	/// <summary>
	/// Only the two-component vector at byte offset 4 is passed through the no-op constructor; no
	/// field of the parameter block is written.
	/// </summary>
	public unsafe static MYCHARGESHOT_FHOTON._EFFECT4_PARAM* ConstructChargeShotEffect4Param(MYCHARGESHOT_FHOTON._EFFECT4_PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)4));
		return param;
	}

	public unsafe static MYCHARGESHOT_FHOTON._EFFECT5_PARAM* ConstructChargeShotEffect5Param(MYCHARGESHOT_FHOTON._EFFECT5_PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)4));
		return param;
	}

	/// <summary>
	/// Both vectors, at offsets 0 and 8, go through the no-op constructor, so the particle block is
	/// left uninitialised.
	/// </summary>
	public unsafe static MYCHARGESHOT_FHOTON._EFFECT3_PARAM._PARTICLE_PARAM* ConstructChargeShotParticleParam(MYCHARGESHOT_FHOTON._EFFECT3_PARAM._PARTICLE_PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)param);
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)8));
		return param;
	}

	/// <summary>
	/// Runs the mesh destructor first, then frees the memory only when bit 0 of flags is set. With
	/// bit 0 set, the returned pointer refers to freed memory and must not be dereferenced.
	/// </summary>
	public unsafe static void* DeleteMesh(CD3DMesh* mesh, uint flags)
	{
		Mesh_Destruct(mesh);
		if ((flags & 1) != 0)
		{
			delete((void*)mesh);
		}
		return mesh;
	}

	/// <summary>
	/// Same destroy-then-maybe-free pattern as DeleteMesh, applied to the square object.
	/// </summary>
	public unsafe static void* DeleteSquare(UCSQUARE1* square, uint flags)
	{
		UcSquare1_Destruct(square);
		if ((flags & 1) != 0)
		{
			delete((void*)square);
		}
		return square;
	}

	/// <summary>
	/// Releases the particle system and frees the memory only when bit 0 of flags is set; the
	/// pointer is returned either way.
	/// </summary>
	public unsafe static void* DeleteParticle2(PARTICLE_2* particle, uint flags)
	{
		Particle2_Release(particle);
		if ((flags & 1) != 0)
		{
			delete((void*)particle);
		}
		return particle;
	}

	/// <summary>
	/// Zeroes bytes 12–19 (the table slot at 12 and the float at 16 read by
	/// ChargeShotCheckDestroy), bytes 20–635, bytes 648–659 and bytes 660–959. It then sets byte 33
	/// to 50 and both floats at 636 and 640 to 0. The particle pointer at 644 and the sound
	/// pointers at 976 and 980 are not touched, so they survive re-initialisation.
	/// </summary>
	public unsafe static void ChargeShotInit(MYCHARGESHOT_FHOTON* shot)
	{
		memset((void*)((nint)shot + (nint)12), 0, 8u);
		memset((void*)((nint)shot + (nint)20), 0, 616u);
		*(sbyte*)((nint)shot + (nint)33) = 50;
		memset((void*)((nint)shot + (nint)648), 0, 12u);
		memset((void*)((nint)shot + (nint)660), 0, 300u);
		*(float*)((nint)shot + (nint)636) = 0;
		*(float*)((nint)shot + (nint)640) = 0;
	}

	/// <summary>
	/// Clears the same 20–635 block and the floats at 636/640 as ChargeShotInit, but keeps the slot
	/// at 12 and the blocks from 648 onward. It also resets the particle system reached through the
	/// int at +644.
	/// </summary>
	public unsafe static void ChargeShotReset(MYCHARGESHOT_FHOTON* shot)
	{
		memset((void*)((nint)shot + (nint)20), 0, 616u);
		*(sbyte*)((nint)shot + (nint)33) = 50;
		// The int stored at +644 is cast directly to the particle-system pointer. Arguments 2 and
		// 100 are passed unchanged to the particle reset.
		Particle2_Reset((PARTICLE_2*)*(int*)((nint)shot + (nint)644), 2, 100);
		*(float*)((nint)shot + (nint)636) = 0;
		*(float*)((nint)shot + (nint)640) = 0;
	}

	/// <summary>
	/// Called once per charging step. The float at 24 rises by 0.2 per call and is halved whenever
	/// it passes p_charge*0.03. For example, with p_charge 50 the limit is 1.5, so 1.4 becomes 1.6
	/// and is then cut to 0.8. The float at 28 is captured from the first call only, because byte
	/// 32 becomes 0xFF. It is captured again only after ChargeShotReset or ChargeShotInit zeroes
	/// byte 32.
	/// </summary>
	public unsafe static void ChargeShotCharge(MYCHARGESHOT_FHOTON* shot, float p_charge)
	{
		*(sbyte*)((nint)shot + (nint)20) = 1;
		float limit = p_charge * 0.03f;
		*(float*)((nint)shot + (nint)24) += 0.2f;
		if (*(float*)((nint)shot + (nint)24) > limit)
		{
			*(float*)((nint)shot + (nint)24) *= 0.5f;
		}
		if (*(byte*)((nint)shot + (nint)32) == 0)
		{
			*(float*)((nint)shot + (nint)28) = p_charge * 0.05f;
			*(sbyte*)((nint)shot + (nint)32) = -1;
		}
		// Particles are emitted on every call, whatever the charge level.
		Particle2_Emit(*(int*)((nint)shot + (nint)644), 0.3f, 0.7f, 0);
		// At full charge (100 or more), the float at 636 grows by 8 per call. The float at 640
		// acts as a gate for the sound: it is nonzero once set, so the sound block runs only while
		// it is exactly zero, as it is after init or reset.
		if (p_charge >= 100f)
		{
			*(float*)((nint)shot + (nint)636) += 8f;
			if (*(float*)((nint)shot + (nint)640) == 0)
			{
				// The sound is started only if the buffer at 980 is not already playing. It is
				// then rewound to position 0.
				if (IsSoundBufferPlaying(*(USOUNDBUFFER**)((nint)shot + (nint)980)) == 0)
				{
					PlaySoundBuffer(*(USOUNDBUFFER**)((nint)shot + (nint)980), 0u, 0u);
					SetSoundBufferPosition(*(USOUNDBUFFER**)((nint)shot + (nint)980), 0u);
				}
				*(float*)((nint)shot + (nint)640) = 10f;
			}
			*(float*)((nint)shot + (nint)640) *= 0.95f;
		}
	}

	/// <summary>
	/// Byte 12 holds a 1-based index into the rect table's 36-byte entries, with 0 meaning no
	/// active shot. For example, index 3 addresses the entry at offset 72. A negative leading int
	/// in that entry triggers a destroy record at the entry's position (offset 4), carrying the
	/// float at +16. Both the entry and the slot are then cleared so the hit is processed once.
	/// </summary>
	public unsafe static void ChargeShotCheckDestroy(MYCHARGESHOT_FHOTON* shot, CHARGESHOT_DESTROY* p_ChargeShotDestroy, _WEPONS_RECT_TABLE* rect_table)
	{
		if (*(byte*)((nint)shot + (nint)12) != 0)
		{
			if (*(int*)((nint)rect_table + (*(byte*)((nint)shot + (nint)12) - 1) * 36) < 0)
			{
				ChargeShotDestroyAdd(p_ChargeShotDestroy, (D3DXVECTOR2*)((nint)rect_table + (*(byte*)((nint)shot + (nint)12) - 1) * 36 + (nint)4), *(float*)((nint)shot + (nint)16));
				*(int*)((nint)rect_table + (*(byte*)((nint)shot + (nint)12) - 1) * 36) = 0;
				*(sbyte*)((nint)shot + (nint)12) = 0;
			}
		}
	}

	/// <summary>
	/// Pauses the buffers at 976 and 980; ChargeShotResumeSounds restarts them in the same order.
	/// </summary>
	public unsafe static void ChargeShotPauseSounds(MYCHARGESHOT_FHOTON* shot)
	{
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)shot + (nint)976));
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)shot + (nint)980));
	}

	/// <summary>
	/// Only buffers whose status word is nonzero are replayed, so a buffer that was idle when
	/// paused stays silent.
	/// </summary>
	public unsafe static void ChargeShotResumeSounds(MYCHARGESHOT_FHOTON* shot)
	{
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)shot + (nint)976)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)shot + (nint)976), 0u, 0u);
		}
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)shot + (nint)980)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)shot + (nint)980), 0u, 0u);
		}
	}

	/// <summary>
	/// Reinterprets the vector as a float array: x at [0], y at [1], z at [2].
	/// </summary>
	public unsafe static float* Vector3ToFloatPointer(D3DXVECTOR3* vector)
	{
		return (float*)vector;
	}

	/// <summary>
	/// Zeroes all sixteen floats except those at offsets 0, 20, 40 and 60. These are elements 0, 5,
	/// 10 and 15, the diagonal of a row-major 4x4 matrix, and they are set to 1.
	/// </summary>
	public unsafe static D3DXMATRIX* D3DXMatrixIdentity(D3DXMATRIX* pOut)
	{
		*(float*)((nint)pOut + (nint)56) = 0;
		*(float*)((nint)pOut + (nint)52) = 0;
		*(float*)((nint)pOut + (nint)48) = 0;
		*(float*)((nint)pOut + (nint)44) = 0;
		*(float*)((nint)pOut + (nint)36) = 0;
		*(float*)((nint)pOut + (nint)32) = 0;
		*(float*)((nint)pOut + (nint)28) = 0;
		*(float*)((nint)pOut + (nint)24) = 0;
		*(float*)((nint)pOut + (nint)16) = 0;
		*(float*)((nint)pOut + (nint)12) = 0;
		*(float*)((nint)pOut + (nint)8) = 0;
		*(float*)((nint)pOut + (nint)4) = 0;
		*(float*)((nint)pOut + (nint)60) = 1f;
		*(float*)((nint)pOut + (nint)40) = 1f;
		*(float*)((nint)pOut + (nint)20) = 1f;
		*(float*)pOut = 1f;
		return pOut;
	}

	public unsafe static MYFADE._PARTICLE_PARAM* ConstructFadeParticleParam(MYFADE._PARTICLE_PARAM* param)
	{
		ConstructVector3((D3DXVECTOR3*)((nint)param + (nint)4));
		return param;
	}

	/// <summary>
	/// Scans all 140 rect-table entries (36 bytes each) and frees those whose leading int is 3 or
	/// 4. It then scans all 40 line-table entries (32 bytes each) and frees those whose leading int
	/// is 5. The byte counters reach 140 and 40 without overflowing, so both loops end.
	/// </summary>
	public unsafe static void FadeStart(MYFADE* fade, GLOBALPARAM* GlobalParam, _WEPONS_RECT_TABLE* rect_table, _WEPONS_LINE_TABLE* line_table)
	{
		for (byte i = 0; i < 140; i = (byte)(i + 1))
		{
			if (*(int*)((nint)rect_table + i * 36) == 3 || *(int*)((nint)rect_table + i * 36) == 4)
			{
				*(int*)((nint)rect_table + i * 36) = 0;
			}
		}
		*(sbyte*)((nint)fade + (nint)36) = 0;
		for (byte i = 0; i < 40; i = (byte)(i + 1))
		{
			if (*(int*)((nint)line_table + i * 32) == 5)
			{
				*(int*)((nint)line_table + i * 32) = 0;
			}
		}
		// Clears the 12 bytes at +40 and the 200 bytes at +372. It then caches weapon level 0 in
		// byte 572 and stops the buffer at 576, so a fade begins from a silent, empty state.
		memset((void*)((nint)fade + (nint)40), 0, 12u);
		memset((void*)((nint)fade + (nint)372), 0, 200u);
		*(byte*)((nint)fade + (nint)572) = GlobalParam_GetWeaponLevel(GlobalParam, 0);
		StopSoundBuffer(*(USOUNDBUFFER**)((nint)fade + (nint)576));
	}

	public unsafe static void FadePauseSounds(MYFADE* fade)
	{
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)fade + (nint)576));
	}

	/// <summary>
	/// Replays with a third argument of 1 rather than the 0 most resume methods pass.
	/// </summary>
	public unsafe static void FadeResumeSounds(MYFADE* fade)
	{
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)fade + (nint)576)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)fade + (nint)576), 0u, 1u);
		}
	}

	/// <summary>
	/// Returns the pointer stored at byte offset 144 of the D3D wrapper without checking it.
	/// </summary>
	public unsafe static TEXEL_ANIMATION* GetTexelAnimation(MYUD3D* d3d)
	{
		return *(TEXEL_ANIMATION**)((nint)d3d + (nint)144);
	}

	public unsafe static MYGRENADE._MOTION_BLUR* ConstructGrenadeMotionBlur(MYGRENADE._MOTION_BLUR* param)
	{
		ConstructVector2((D3DXVECTOR2*)param);
		return param;
	}

	public unsafe static MYGRENADE._EFFECT2_PARAM* ConstructGrenadeEffect2Param(MYGRENADE._EFFECT2_PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)20));
		return param;
	}

	/// <summary>
	/// Passes the three-component vector at +4 and the two-component vector at +20 through no-op
	/// constructors; nothing is written.
	/// </summary>
	public unsafe static MYGRENADE._EFFECT3_PARAM* ConstructGrenadeEffect3Param(MYGRENADE._EFFECT3_PARAM* param)
	{
		ConstructVector3((D3DXVECTOR3*)((nint)param + (nint)4));
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)20));
		return param;
	}

	public unsafe static MYGRENADE._EFFECT4_PARAM* ConstructGrenadeEffect4Param(MYGRENADE._EFFECT4_PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)4));
		return param;
	}

	public unsafe static MYGRENADE._LEVEL3_PARAM* ConstructGrenadeLevel3Param(MYGRENADE._LEVEL3_PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)param);
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)8));
		return param;
	}

	/// <summary>
	/// The first four memsets cover bytes 384–9407 contiguously (1024+3200+3840+960), and the fifth
	/// covers 24–383. Byte 9408 is then cleared. Bytes 0–23, which include the sound pointers at 16
	/// and 20, are left intact.
	/// </summary>
	public unsafe static void GrenadeInit(MYGRENADE* grenade)
	{
		memset((void*)((nint)grenade + (nint)384), 0, 1024u);
		memset((void*)((nint)grenade + (nint)1408), 0, 3200u);
		memset((void*)((nint)grenade + (nint)4608), 0, 3840u);
		memset((void*)((nint)grenade + (nint)8448), 0, 960u);
		memset((void*)((nint)grenade + (nint)24), 0, 360u);
		*(sbyte*)((nint)grenade + (nint)9408) = 0;
	}

	/// <summary>
	/// Walks 8 records of 128 bytes starting at +384. Each record's first byte is a 1-based index
	/// into 28-byte circle-table entries. For example, index 5 reads the entry at offset 112 and
	/// passes 4 to GrenadeFreeHit. This method itself clears neither the table entry nor the record
	/// byte.
	/// </summary>
	public unsafe static void GrenadeCheckDestroy(MYGRENADE* grenade, _WEPONS_CIRCLE_TABLE* circle_table)
	{
		for (byte i = 0; i < 8; i = (byte)(i + 1))
		{
			if (*(byte*)((nint)grenade + (nint)384 + i * 128) > 0)
			{
				if (*(int*)((nint)circle_table + (*(byte*)((nint)grenade + (nint)384 + i * 128) - 1) * 28) < 0)
				{
					// The sound is started and then rewound to 0, once for each grenade found hit
					// in this pass.
					PlaySoundBuffer(*(USOUNDBUFFER**)((nint)grenade + (nint)20), 0u, 0u);
					SetSoundBufferPosition(*(USOUNDBUFFER**)((nint)grenade + (nint)20), 0u);
					GrenadeFreeHit(grenade, circle_table, (byte)(*(byte*)((nint)grenade + (nint)384 + i * 128) - 1));
				}
			}
		}
	}

	public unsafe static void GrenadePauseSounds(MYGRENADE* grenade)
	{
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)grenade + (nint)16));
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)grenade + (nint)20));
	}

	/// <summary>
	/// Each of the two buffers is replayed only if its status word is nonzero.
	/// </summary>
	public unsafe static void GrenadeResumeSounds(MYGRENADE* grenade)
	{
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)grenade + (nint)16)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)grenade + (nint)16), 0u, 0u);
		}
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)grenade + (nint)20)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)grenade + (nint)20), 0u, 0u);
		}
	}

	/// <summary>
	/// Adds component-wise in place into target and returns target so calls can chain.
	/// </summary>
	public unsafe static D3DXVECTOR3* AddVector3(D3DXVECTOR3* target, D3DXVECTOR3* other)
	{
		*(float*)target += *(float*)other;
		*(float*)((nint)target + (nint)4) += *(float*)((nint)other + (nint)4);
		*(float*)((nint)target + (nint)8) += *(float*)((nint)other + (nint)8);
		return target;
	}

	public unsafe static MYMAVERICK._SMOKEPARAM* ConstructMaverickSmokeParam(MYMAVERICK._SMOKEPARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)param);
		return param;
	}

	public unsafe static MYMAVERICK.PARAM* ConstructMaverickParam(MYMAVERICK.PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)4));
		return param;
	}

	/// <summary>
	/// Pauses the three buffers in the order 956, 948, 952, which MaverickResumeSounds mirrors.
	/// </summary>
	public unsafe static void MaverickPauseSounds(MYMAVERICK* maverick)
	{
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)maverick + (nint)956));
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)maverick + (nint)948));
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)maverick + (nint)952));
	}

	public unsafe static void MaverickResumeSounds(MYMAVERICK* maverick)
	{
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)maverick + (nint)956)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)maverick + (nint)956), 0u, 0u);
		}
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)maverick + (nint)948)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)maverick + (nint)948), 0u, 0u);
		}
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)maverick + (nint)952)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)maverick + (nint)952), 0u, 0u);
		}
	}

	public unsafe static MYMK82.PARAM* ConstructMk82Param(MYMK82.PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)4));
		return param;
	}

	/// <summary>
	/// Clears three 24-byte bomb records at 20–91, the countdown byte at 92 and the int at 104,
	/// which Mk82Move decrements as bombs leave.
	/// </summary>
	public unsafe static void Mk82Init(MYMK82* mk82)
	{
		memset((void*)((nint)mk82 + (nint)20), 0, 72u);
		*(sbyte*)((nint)mk82 + (nint)92) = 0;
		*(int*)((nint)mk82 + (nint)104) = 0;
	}

	/// <summary>
	/// Byte 92 counts down by one per call and stops at zero. Each active record's first byte is a
	/// 1-based rect-table index. The float at +4 is added to the entry's x and the float at +8 to
	/// its y.
	/// </summary>
	public unsafe static void Mk82Move(MYMK82* mk82, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* ScreenSize)
	{
		if (*(byte*)((nint)mk82 + (nint)92) != 0)
		{
			*(sbyte*)((nint)mk82 + (nint)92) = (sbyte)(*(byte*)((nint)mk82 + (nint)92) - 1);
		}
		for (byte i = 0; i < 3; i = (byte)(i + 1))
		{
			if (*(byte*)((nint)mk82 + (nint)20 + i * 24) != 0)
			{
				*(float*)((nint)mk82 + (nint)20 + i * 24 + (nint)16) += 10f;
				// The y step falls by 0.005 per call while above -0.05. Starting from 0, it
				// settles near -0.05 after about ten calls, and never below about -0.055.
				if (*(float*)((nint)mk82 + (nint)20 + i * 24 + (nint)8) > -0.05f)
				{
					*(float*)((nint)mk82 + (nint)20 + i * 24 + (nint)8) -= 0.005f;
				}
				// Starting from 0, the float at +12 falls by 2 per call until it reaches -40 after
				// 20 calls. Once below -30 (after 16 calls), the float at +20 drops by 10 per call
				// down to -90.
				if (*(float*)((nint)mk82 + (nint)20 + i * 24 + (nint)12) > -40f)
				{
					*(float*)((nint)mk82 + (nint)20 + i * 24 + (nint)12) -= 2f;
				}
				*(float*)((nint)rect_table + (*(byte*)((nint)mk82 + (nint)20 + i * 24) - 1) * 36 + (nint)4) += *(float*)((nint)mk82 + (nint)20 + i * 24 + (nint)4);
				*(float*)((nint)rect_table + (*(byte*)((nint)mk82 + (nint)20 + i * 24) - 1) * 36 + (nint)8) += *(float*)((nint)mk82 + (nint)20 + i * 24 + (nint)8);
				if (*(float*)((nint)mk82 + (nint)20 + i * 24 + (nint)12) < -30f && *(float*)((nint)mk82 + (nint)20 + i * 24 + (nint)20) > -90f)
				{
					*(float*)((nint)mk82 + (nint)20 + i * 24 + (nint)20) -= 10f;
				}
				// A bomb is removed once its y passes below half the negative screen height, or
				// its x passes half the screen width. Its table entry and record are cleared, and
				// the int at +104 is decremented.
				if (*(float*)((nint)rect_table + (*(byte*)((nint)mk82 + (nint)20 + i * 24) - 1) * 36 + (nint)8) < -*(float*)((nint)ScreenSize + (nint)4) * 0.5f || *(float*)((nint)rect_table + (*(byte*)((nint)mk82 + (nint)20 + i * 24) - 1) * 36 + (nint)4) > *(float*)ScreenSize * 0.5f)
				{
					*(int*)((nint)rect_table + (*(byte*)((nint)mk82 + (nint)20 + i * 24) - 1) * 36) = 0;
					*(sbyte*)((nint)mk82 + (nint)20 + i * 24) = 0;
					*(int*)((nint)mk82 + (nint)104) = *(int*)((nint)mk82 + (nint)104) - 1;
				}
			}
		}
	}

	public unsafe static void Mk82PauseSounds(MYMK82* mk82)
	{
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)mk82 + (nint)96));
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)mk82 + (nint)100));
	}

	/// <summary>
	/// Indexes the two buffer pointers as consecutive 4-byte fields at 96 and 100, the same pair
	/// Mk82PauseSounds pauses.
	/// </summary>
	public unsafe static void Mk82ResumeSounds(MYMK82* mk82)
	{
		for (int i = 0; i < 2; i++)
		{
			if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)mk82 + (nint)96 + i * 4)) != 0)
			{
				PlaySoundBuffer(*(USOUNDBUFFER**)((nint)mk82 + (nint)96 + i * 4), 0u, 0u);
			}
		}
	}

	/// <summary>
	/// Both sums are evaluated as arguments before ConstructVector2 writes anything. Because of
	/// that, output may be the same vector as left or right without corrupting the result.
	/// </summary>
	public unsafe static D3DXVECTOR2* AddVector2(D3DXVECTOR2* left, D3DXVECTOR2* output, D3DXVECTOR2* right)
	{
		ConstructVector2(output, *(float*)left + *(float*)right, *(float*)((nint)left + (nint)4) + *(float*)((nint)right + (nint)4));
		return output;
	}

	public unsafe static MYNAPALM._PARENT_PARAM* ConstructNapalmParentParam(MYNAPALM._PARENT_PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)4));
		return param;
	}

	public unsafe static MYNAPALM._CHILD_PARAM* ConstructNapalmChildParam(MYNAPALM._CHILD_PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)4));
		return param;
	}

	public unsafe static MYNAPALM._PARTICLE1_PARAM* ConstructNapalmParticle1Param(MYNAPALM._PARTICLE1_PARAM* param)
	{
		ConstructVector3((D3DXVECTOR3*)param);
		return param;
	}

	public unsafe static void NapalmPauseSounds(MYNAPALM* napalm)
	{
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)napalm + (nint)4008));
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)napalm + (nint)4012));
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)napalm + (nint)4016));
	}

	/// <summary>
	/// Buffer 4008 is replayed with a third argument of 1 and the other two with 0, each only when
	/// its status word is nonzero.
	/// </summary>
	public unsafe static void NapalmResumeSounds(MYNAPALM* napalm)
	{
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)napalm + (nint)4008)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)napalm + (nint)4008), 0u, 1u);
		}
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)napalm + (nint)4012)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)napalm + (nint)4012), 0u, 0u);
		}
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)napalm + (nint)4016)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)napalm + (nint)4016), 0u, 0u);
		}
	}

	public unsafe static MYNEUTRINO._TALE_PARAM* ConstructNeutrinoTaleParam(MYNEUTRINO._TALE_PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)4));
		return param;
	}

	public unsafe static MYNEUTRINO.EFFECT1_PARAM* ConstructNeutrinoEffect1Param(MYNEUTRINO.EFFECT1_PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)4));
		return param;
	}

	/// <summary>
	/// Clears bytes 292–4435 as one contiguous span: 30 shot slots of 12 bytes, 120 effect records
	/// of 16 bytes, 1800 bytes and 64 bytes. It then clears the int at 4436 and the byte at 4440.
	/// </summary>
	public unsafe static void NeutrinoInit(MYNEUTRINO* neutrino)
	{
		memset((void*)((nint)neutrino + (nint)292), 0, 360u);
		memset((void*)((nint)neutrino + (nint)2572), 0, 1800u);
		memset((void*)((nint)neutrino + (nint)652), 0, 1920u);
		memset((void*)((nint)neutrino + (nint)4372), 0, 64u);
		*(int*)((nint)neutrino + (nint)4436) = 0;
		*(sbyte*)((nint)neutrino + (nint)4440) = 0;
	}

	/// <summary>
	/// Only the first free slot is tried. If SetWeponsRectTable returns 0 there, the method returns
	/// 0 without looking further; it also returns 0 when all 30 slots are busy. On success the slot
	/// stores the 1-based table index, the angle, a byte counter of 30 and a zero float. The fire
	/// sound is then started and rewound, and the method returns 1.
	/// </summary>
	public unsafe static int NeutrinoFire(MYNEUTRINO* neutrino, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* myPos, float p_angle)
	{
		for (byte i = 0; i < 30; i = (byte)(i + 1))
		{
			if (*(byte*)((nint)neutrino + (nint)292 + i * 12) == 0)
			{
				*(byte*)((nint)neutrino + (nint)292 + i * 12) = SetWeponsRectTable(rect_table, 140, 8, myPos, (_D3DRECTF*)((nint)neutrino + (nint)4444), 2, 1, 0);
				if (*(byte*)((nint)neutrino + (nint)292 + i * 12) != 0)
				{
					*(float*)((nint)neutrino + (nint)292 + i * 12 + (nint)4) = p_angle;
					*(sbyte*)((nint)neutrino + (nint)292 + i * 12 + (nint)1) = 30;
					*(float*)((nint)neutrino + (nint)292 + i * 12 + (nint)8) = 0f;
					PlaySoundBuffer(*(USOUNDBUFFER**)((nint)neutrino + (nint)4460), 0u, 0u);
					SetSoundBufferPosition(*(USOUNDBUFFER**)((nint)neutrino + (nint)4460), 0u);
					return 1;
				}
				return 0;
			}
		}
		return 0;
	}

	/// <summary>
	/// Claims the first unused of 120 records, marks it used, copies the 8-byte position and sets
	/// its float at +12 to 0.5. If all 120 are in use, the effect is dropped.
	/// </summary>
	public unsafe static void NeutrinoAddEffect(MYNEUTRINO* neutrino, D3DXVECTOR2* p_pos)
	{
		for (byte i = 0; i < 120; i = (byte)(i + 1))
		{
			if (*(byte*)((nint)neutrino + (nint)652 + i * 16) != 0)
			{
				continue;
			}
			*(sbyte*)((nint)neutrino + (nint)652 + i * 16) = 1;
			memcpy((void*)((nint)neutrino + (nint)652 + i * 16 + (nint)4), (void*)p_pos, 8u);
			*(float*)((nint)neutrino + (nint)652 + i * 16 + (nint)12) = 0.5f;
			break;
		}
	}

	/// <summary>
	/// A shot is destroyed when its rect-table entry's leading int is negative. The position is
	/// recorded, the entry and slot are freed, and the hit sound at 4464 is restarted from 0, once
	/// per destroyed shot.
	/// </summary>
	public unsafe static void NeutrinoCheckDestroy(MYNEUTRINO* neutrino, NEUTRINO_DESTROY* p_NeutrinoDestroy, _WEPONS_RECT_TABLE* rect_table)
	{
		for (byte i = 0; i < 30; i = (byte)(i + 1))
		{
			if (*(byte*)((nint)neutrino + (nint)292 + i * 12) != 0 && *(int*)((nint)rect_table + (*(byte*)((nint)neutrino + (nint)292 + i * 12) - 1) * 36) < 0)
			{
				NeutrinoDestroyAdd(p_NeutrinoDestroy, (D3DXVECTOR2*)((nint)rect_table + (*(byte*)((nint)neutrino + (nint)292 + i * 12) - 1) * 36 + (nint)4));
				*(int*)((nint)rect_table + (*(byte*)((nint)neutrino + (nint)292 + i * 12) - 1) * 36) = 0;
				*(sbyte*)((nint)neutrino + (nint)292 + i * 12) = 0;
				PlaySoundBuffer(*(USOUNDBUFFER**)((nint)neutrino + (nint)4464), 0u, 0u);
				SetSoundBufferPosition(*(USOUNDBUFFER**)((nint)neutrino + (nint)4464), 0u);
			}
		}
	}

	public unsafe static void NeutrinoPauseSounds(MYNEUTRINO* neutrino)
	{
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)neutrino + (nint)4460));
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)neutrino + (nint)4464));
	}

	public unsafe static void NeutrinoResumeSounds(MYNEUTRINO* neutrino)
	{
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)neutrino + (nint)4460)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)neutrino + (nint)4460), 0u, 0u);
		}
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)neutrino + (nint)4464)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)neutrino + (nint)4464), 0u, 0u);
		}
	}

	/// <summary>
	/// Zeroes the first 12 bytes, which include the sound pointer at +8 that the other normal-shot
	/// methods use.
	/// </summary>
	public unsafe static MYNORMSHOT* ConstructNormalShot(MYNORMSHOT* shot)
	{
		*(int*)shot = 0;
		*(int*)((nint)shot + (nint)4) = 0;
		*(int*)((nint)shot + (nint)8) = 0;
		return shot;
	}

	/// <summary>
	/// Clears the countdown byte at 44, the int at 40 and the ten slot bytes at 28–37.
	/// </summary>
	public unsafe static void NormalShotInit(MYNORMSHOT* shot)
	{
		*(sbyte*)((nint)shot + (nint)44) = 0;
		*(int*)((nint)shot + (nint)40) = 0;
		memset((void*)((nint)shot + (nint)28), 0, 10u);
	}

	/// <summary>
	/// Every active shot moves right by 0.15 per call. For example, with a screen width of 8 the
	/// shot is freed once its x exceeds 4, and its rect-table entry and slot byte are then cleared.
	/// </summary>
	public unsafe static void NormalShotMove(MYNORMSHOT* shot, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* ScreenSize)
	{
		if (*(byte*)((nint)shot + (nint)44) != 0)
		{
			*(sbyte*)((nint)shot + (nint)44) = (sbyte)(*(byte*)((nint)shot + (nint)44) - 1);
		}
		for (byte i = 0; i < 10; i = (byte)(i + 1))
		{
			if (*(byte*)((nint)shot + (nint)28 + i) != 0)
			{
				*(float*)((nint)rect_table + (*(byte*)((nint)shot + (nint)28 + i) - 1) * 36 + (nint)4) += 0.15f;
				if (*(float*)((nint)rect_table + (*(byte*)((nint)shot + (nint)28 + i) - 1) * 36 + (nint)4) > *(float*)ScreenSize * 0.5f)
				{
					*(int*)((nint)rect_table + (*(byte*)((nint)shot + (nint)28 + i) - 1) * 36) = 0;
					*(sbyte*)((nint)shot + (nint)28 + i) = 0;
				}
			}
		}
	}

	/// <summary>
	/// Same hit handling as NeutrinoCheckDestroy, over the ten one-byte slots, restarting the
	/// buffer at +8 for each hit.
	/// </summary>
	public unsafe static void NormalShotCheckDestroy(MYNORMSHOT* shot, NORMALSHOT_DESTROY* p_NormalShotDestroy, _WEPONS_RECT_TABLE* rect_table)
	{
		for (byte i = 0; i < 10; i = (byte)(i + 1))
		{
			if (*(byte*)((nint)shot + (nint)28 + i) != 0 && *(int*)((nint)rect_table + (*(byte*)((nint)shot + (nint)28 + i) - 1) * 36) < 0)
			{
				NormalShotDestroyAdd(p_NormalShotDestroy, (D3DXVECTOR2*)((nint)rect_table + (*(byte*)((nint)shot + (nint)28 + i) - 1) * 36 + (nint)4));
				*(int*)((nint)rect_table + (*(byte*)((nint)shot + (nint)28 + i) - 1) * 36) = 0;
				*(sbyte*)((nint)shot + (nint)28 + i) = 0;
				PlaySoundBuffer(*(USOUNDBUFFER**)((nint)shot + (nint)8), 0u, 0u);
				SetSoundBufferPosition(*(USOUNDBUFFER**)((nint)shot + (nint)8), 0u);
			}
		}
	}

	public unsafe static void NormalShotPauseSounds(MYNORMSHOT* shot)
	{
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)shot + (nint)8));
	}

	public unsafe static void NormalShotResumeSounds(MYNORMSHOT* shot)
	{
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)shot + (nint)8)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)shot + (nint)8), 0u, 0u);
		}
	}

	public unsafe static MYPLASMA._EFFECT1_PARAM* ConstructPlasmaEffect1Param(MYPLASMA._EFFECT1_PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)4));
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)16));
		return param;
	}

	/// <summary>
	/// Clears 304–2199 in three spans, then the byte at 2204 and the int at 2208. This leaves the
	/// sound pointer at 2200 untouched.
	/// </summary>
	public unsafe static void PlasmaInit(MYPLASMA* plasma)
	{
		memset((void*)((nint)plasma + (nint)304), 0, 176u);
		memset((void*)((nint)plasma + (nint)480), 0, 1680u);
		memset((void*)((nint)plasma + (nint)2160), 0, 40u);
		*(sbyte*)((nint)plasma + (nint)2204) = 0;
		*(int*)((nint)plasma + (nint)2208) = 0;
	}

	public unsafe static void PlasmaFire(MYPLASMA* plasma, GLOBALPARAM* GlobalParam, _WEPONS_RECT_TABLE* rect_table, D3DXVECTOR3* myPos)
	{
		// The firing sound and PlasmaLaunch only run while the byte at +2204 is zero. The int at
		// +2208 is set on every call, whatever that byte holds.
		if (*(byte*)((nint)plasma + (nint)2204) == 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)plasma + (nint)2200), 0u, 1u);
			// Level 1 launches with 40 and 0.8, and levels 2 and 3 with 30 and 1.3. For any other
			// level nothing is launched, although the sound above has already started.
			switch (GlobalParam_GetWeaponLevel(GlobalParam, 1))
			{
			case 1:
				PlasmaLaunch(plasma, rect_table, myPos, 40, 0.8f, GlobalParam_GetWeaponLevel(GlobalParam, 1));
				break;
			case 2:
			case 3:
				PlasmaLaunch(plasma, rect_table, myPos, 30, 1.3f, GlobalParam_GetWeaponLevel(GlobalParam, 1));
				break;
			default:
				break;
			}
		}
		*(int*)((nint)plasma + (nint)2208) = 1;
		// At level 3 or higher, with the slot byte at 2188 free, a rect-table entry is claimed
		// using the rect at 2172. The fields at 2160–2192 are then set, so this part runs again
		// only after the slot has been freed.
		if (GlobalParam_GetWeaponLevel(GlobalParam, 1) >= 3 && *(byte*)((nint)plasma + (nint)2188) == 0)
		{
			*(byte*)((nint)plasma + (nint)2188) = SetWeponsRectTable(rect_table, 140, 21, myPos, (_D3DRECTF*)((nint)plasma + (nint)2172), 0, 0, 1);
			*(sbyte*)((nint)plasma + (nint)2160) = 1;
			*(float*)((nint)plasma + (nint)2164) = -0.5f;
			*(float*)((nint)plasma + (nint)2168) = 0.1f;
			*(sbyte*)((nint)plasma + (nint)2192) = 0;
			SetRectf((_D3DRECTF*)((nint)plasma + (nint)2172), 0.3f, 0f, 0.45f, 0f);
		}
	}

	public unsafe static void PlasmaPauseSounds(MYPLASMA* plasma)
	{
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)plasma + (nint)2200));
	}

	/// <summary>
	/// Replays with third argument 1, matching the way PlasmaFire starts this buffer.
	/// </summary>
	public unsafe static void PlasmaResumeSounds(MYPLASMA* plasma)
	{
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)plasma + (nint)2200)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)plasma + (nint)2200), 0u, 1u);
		}
	}

	public unsafe static MYROCKET._CHILD_PARAM* ConstructRocketChildParam(MYROCKET._CHILD_PARAM* param)
	{
		ConstructVector2((D3DXVECTOR2*)((nint)param + (nint)4));
		return param;
	}

	public unsafe static MYROCKET._SMOKEPARAM* ConstructRocketSmokeParam(MYROCKET._SMOKEPARAM* param)
	{
		ConstructVector3((D3DXVECTOR3*)((nint)param + (nint)4));
		return param;
	}

	/// <summary>
	/// Clears bytes 16–9375 in three spans and then byte 9408. Bytes 9376–9407 and the sound
	/// pointers at 8 and 12 keep their values.
	/// </summary>
	public unsafe static void RocketInit(MYROCKET* rocket)
	{
		memset((void*)((nint)rocket + (nint)16), 0, 400u);
		memset((void*)((nint)rocket + (nint)1376), 0, 8000u);
		memset((void*)((nint)rocket + (nint)416), 0, 960u);
		*(sbyte*)((nint)rocket + (nint)9408) = 0;
	}

	public unsafe static void RocketPauseSounds(MYROCKET* rocket)
	{
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)rocket + (nint)8));
		PauseSoundBuffer(*(USOUNDBUFFER**)((nint)rocket + (nint)12));
	}

	/// <summary>
	/// Each of the two buffers restarts only if its status word is nonzero.
	/// </summary>
	public unsafe static void RocketResumeSounds(MYROCKET* rocket)
	{
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)rocket + (nint)8)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)rocket + (nint)8), 0u, 0u);
		}
		if (GetSoundBufferStatus(*(USOUNDBUFFER**)((nint)rocket + (nint)12)) != 0)
		{
			PlaySoundBuffer(*(USOUNDBUFFER**)((nint)rocket + (nint)12), 0u, 0u);
		}
	}
}
