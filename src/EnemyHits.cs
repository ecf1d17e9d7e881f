internal partial class Module
{    
	/// <summary>
	/// Walks four 56-byte blocks starting at enemy+2232. Byte +1 of each block holds a 1-based
	/// index into the rect table, and 0 means the block is empty. Each block also has two child
	/// slots at +20 and +36. A rect entry is 0x84 bytes long, with its state int at +24. For
	/// example, index 5 reads the state at table + (5-1)*0x84 + 24 = table + 552.
	/// </summary>
	public unsafe static void Enemy23_CheckHit(ENEMY23 * enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 4){
			// An empty block is skipped along with its child slots, so children of a freed block
			// are not scored by this loop.
			if (*(sbyte*)((long)((int)enemy+2232+i*56+1))!='\0')
			{
				byte j;
				// State -1 makes the block score 1000. Its small parts are freed, and both the
				// block and any live children are set to -2 rather than 0, so their slots stay
				// occupied.
				if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+1)))-1)*0x84+24))==-1)
				{
					Enemy23_1_RemoveChildren((ENEMY23_1 *)enemy, enemy_rect_table, (ushort)((int)(*(byte*)((long)((int)enemy+2232+i*56+1)))-1));
					j = default(byte);
					while (j < 2){
						// Only nonzero child slots are marked. A zero slot would give index -1 and
						// address the entry before the table.
						if (*(sbyte*)((long)((int)enemy+2232+i*56+20+j*16))!='\0')
						{
							*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+20+j*16)))-1)*0x84+24))=-2;
						}
						// The counters are bytes incremented through int, so they cannot pass 255
						// here; the loop limits keep them at 4 and 2.
						j = (byte)((int)j+1);
					}
					*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+1)))-1)*0x84+24))=-2;
					GlobalParam_AddScore(GlobalParam, 1000);
				} else
				{
					// This method never sets -3 itself; it only reacts to it. A block in -3 has
					// its rect entry and its slot set to 0, and that ends its processing on later
					// calls.
					if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+1)))-1)*0x84+24))==-3)
					{
						*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+1)))-1)*0x84+24))=0;
						*(sbyte*)((long)((int)enemy+2232+i*56+1))=0;
					}
				}
				// This child pass runs after the block branch. Children just set to -2 by a block
				// kill no longer read -1, so they do not also earn 100 each.
				j = default(byte);
				while (j < 2){
					if (*(sbyte*)((long)((int)enemy+2232+i*56+20+j*16))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+20+j*16)))-1)*0x84+24))==-1)
					{
						// 100 points per hit child, after which both its rect entry and its slot
						// are set to 0. A second hit in the same call is therefore impossible.
						GlobalParam_AddScore(GlobalParam, 100);
						*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+20+j*16)))-1)*0x84+24))=0;
						*(sbyte*)((long)((int)enemy+2232+i*56+20+j*16))=0;
					}
					j = (byte)((int)j+1);
				}
			}
			i = (byte)((int)i+1);
		}
		// The small parts are checked after the blocks, so the ones Enemy23_1_RemoveChildren just
		// cleared are skipped.
		Enemy23_1_CheckHit((ENEMY23_1 *)enemy, GlobalParam, enemy_rect_table);
	}

	/// <summary>
	/// Only PIRU1 is paused; Enemy23_ResumeSounds restarts the same buffer.
	/// </summary>
	public unsafe static void Enemy23_PauseSounds(ENEMY23 *enemy)
	{
		PauseSoundBuffer(enemy->PIRU1);
	}

	public unsafe static void Enemy23_ResumeSounds(ENEMY23 *enemy)
	{
		// The buffer is restarted only when GetSoundBufferStatus returns nonzero, and the third
		// argument is 0.
		if (GetSoundBufferStatus((USOUNDBUFFER*)enemy->PIRU1)!=0)
		{
			PlaySoundBuffer(enemy->PIRU1, 0, 0);
		}
	}
	/// <summary>
	/// Builds the 2D vector at +4 in place and returns the same pointer, so the call can be used
	/// inside an expression.
	/// </summary>
	public unsafe static ENEMY23_1._EFFECT_SUB * Enemy23_1EffectSub_Construct(ENEMY23_1._EFFECT_SUB *effect)
	{
		ConstructVector2((D3DXVECTOR2 *)((long)((int)effect+4)));
		return effect;
	}

	/// <summary>
	/// Frees five owned pointers stored 4 bytes apart from +2192 to +2208, each with delete flag 1.
	/// Every pointer is zeroed afterwards, so a repeated call finds 0 and does nothing.
	/// </summary>
	public unsafe static void Enemy23_1_Destruct(ENEMY23_1 *enemy)
	{
		if (*(int*)((long)((int)enemy+2192))!=0)
		{
			CD3DMeshAnimationToShader * MeshAnimation = (CD3DMeshAnimationToShader *)(*(int*)((long)((int)enemy+2192)));
			if (MeshAnimation!= null)
			{
				MeshAnimationToShader_Delete(MeshAnimation, 1);
			}
			*(int*)((long)((int)enemy+2192))=0;
		}
		if (*(int*)((long)((int)enemy+2196))!=0)
		{
			CD3DMesh * MeshNormal = (CD3DMesh *)(*(int*)((long)((int)enemy+2196)));
			if (MeshNormal!= null)
			{
				DeleteMesh(MeshNormal, 1);
			}
			*(int*)((long)((int)enemy+2196))=0;
		}
		if (*(int*)((long)((int)enemy+2200))!=0)
		{
			CD3DMeshAnimationToShadow * MeshNormalAnimation = (CD3DMeshAnimationToShadow *)(*(int*)((long)((int)enemy+2200)));
			if (MeshNormalAnimation!= null)
			{
				MeshAnimationToShadow_Delete(MeshNormalAnimation, 1);
			}
			*(int*)((long)((int)enemy+2200))=0;
		}
		if (*(int*)((long)((int)enemy+2204))!=0)
		{
			UCSQUARE1 * pUV_BLOW = (UCSQUARE1 *)(*(int*)((long)((int)enemy+2204)));
			if (pUV_BLOW!= null)
			{
				DeleteSquare(pUV_BLOW, 1);
			}
			*(int*)((long)((int)enemy+2204))=0;
		}
		if (*(int*)((long)((int)enemy+2208))!=0)
		{
			UCSQUARE1 * pUV_REFLECT = (UCSQUARE1 *)(*(int*)((long)((int)enemy+2208)));
			if (pUV_REFLECT!= null)
			{
				DeleteSquare(pUV_REFLECT, 1);
			}
			*(int*)((long)((int)enemy+2208))=0;
		}
	}

	/// <summary>
	/// Awards 100 points for each of the 24 small parts, 32 bytes apart, whose rect entry is in
	/// state -1, then frees that rect entry and the slot. Because Enemy23_CheckHit calls this last,
	/// parts that Enemy23_CheckHit or Enemy23_1_RemoveChildren already set to 0 or -2 earn nothing
	/// here.
	/// </summary>
	public unsafe static void Enemy23_1_CheckHit(ENEMY23_1 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 24)
		{
			// Slot i's index byte is at enemy + i*32 + 1. For example, slot 3 reads byte 97, and
			// an index of 2 there checks the state at table + 0x84 + 24.
			if (*(sbyte*)((long)((int)enemy+i*32+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*32+1)))-1)*0x84+24))==-1)
			{
				GlobalParam_AddScore(GlobalParam, 100);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*32+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*32+1))=0;
			}
			// The byte counter stops at 24, well below its 255 limit.
			i = (byte)((int)i+1);
		}
	}

	/// <summary>
	/// Frees every live small part whose parent byte at +9 equals pParentIndex and whose byte at +8
	/// is zero. pParentIndex is the parent's rect index minus one, which is why Enemy23_CheckHit
	/// passes index-1. Parts with a nonzero +8 byte stay alive.
	/// </summary>
	public unsafe static void Enemy23_1_RemoveChildren(ENEMY23_1 *enemy, _ENEMY_RECT_TABLE * enemy_rect_table, ushort pParentIndex)
	{
		int i = default(int);
		while (i < 24)
		{
			// All three tests must pass. A slot with index 0 is skipped before its parent byte is
			// compared, and the +8 byte must be exactly zero.
			if (*(sbyte*)((long)((int)enemy+i*32+1))!='\0'&&*(byte*)((long)((int)enemy+i*32+9))==pParentIndex&&*(byte*)((long)((int)enemy+i*32+8))=='\0')
			{
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*32+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*32+1))=0;
			}
			// The rect entries of removed parts go to 0 at once, with no score, unlike
			// Enemy23_1_CheckHit, which awards 100.
			i = i+1;
		}
	}

	/// <summary>
	/// Eight 24-byte slots, each with its 1-based rect index at +1. A slot whose entry reads -1
	/// scores 200, and then the entry and the slot are set to 0. No live count is kept, unlike
	/// Enemy4_CheckHit.
	/// </summary>
	public unsafe static void Enemy24_CheckHit(ENEMY24 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 8){
			if (*(sbyte*)((long)((int)enemy+i*24+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*24+1)))-1)*0x84+24))==-1)
			{
				GlobalParam_AddScore(GlobalParam, 200);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*24+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*24+1))=0;
			}
			i = (byte)((int)i+1);
		}
	}
	/// <summary>
	/// Builds the 2D vector at +16 in place and returns the same pointer.
	/// </summary>
	public unsafe static ENEMY25._PARAM * Enemy25Param_Construct(ENEMY25._PARAM *param)
	{
		ConstructVector2((D3DXVECTOR2 *)((long)((int)param+16)));
		return param;
	}
	/// <summary>
	/// The 3D vector is built at offset 0 of the parameter block.
	/// </summary>
	public unsafe static ENEMY25._BOOSTER_PARAM * Enemy25BoosterParam_Construct(ENEMY25._BOOSTER_PARAM *param)
	{
		ConstructVector3((D3DXVECTOR3*) param);
		return param;
	}

	/// <summary>
	/// Frees the three owned pointers at +4160, +4164 and +4168 with delete flag 1, then zeroes
	/// each one so a second call skips them.
	/// </summary>
	public unsafe static void Enemy25_Destruct(ENEMY25 *enemy)
	{
		if (*(int*)((long)((int)enemy+4160))!=0)
		{
			CD3DMesh * MeshSmoke = (CD3DMesh *)(*(int*)((long)((int)enemy+4160)));
			if (MeshSmoke!= null)
			{
				DeleteMesh(MeshSmoke, 1);
			}
			*(int*)((long)((int)enemy+4160))=0;
		}
		if (*(int*)((long)((int)enemy+4164))!=0)
		{
			CD3DMeshToShadow * MeshSmokeAnimation = (CD3DMeshToShadow *)(*(int*)((long)((int)enemy+4164)));
			if (MeshSmokeAnimation!= null)
			{
				MeshToShadow_Delete(MeshSmokeAnimation, 1);
			}
			*(int*)((long)((int)enemy+4164))=0;
		}
		if (*(int*)((long)((int)enemy+4168))!=0)
		{
			UCSQUARE1 * pUV_SMOKEBASE = (UCSQUARE1 *)(*(int*)((long)((int)enemy+4168)));
			if (pUV_SMOKEBASE!= null)
			{
				DeleteSquare(pUV_SMOKEBASE, 1);
			}
			*(int*)((long)((int)enemy+4168))=0;
		}
	}

	/// <summary>
	/// Sixteen 60-byte slots, with the rect index byte at +1. Each -1 hit scores 200 and frees the
	/// entry and the slot. For example, slot 15's index byte is at enemy + 901.
	/// </summary>
	public unsafe static void Enemy25_CheckHit(ENEMY25 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 16){
			if (*(sbyte*)((long)((int)enemy+i*60+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*60+1)))-1)*0x84+24))==-1)
			{
				GlobalParam_AddScore(GlobalParam, 200);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*60+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*60+1))=0;
			}
			i = (byte)((int)i+1);
		}
	}

	/// <summary>
	/// The effect pointer is the first 4-byte word of the shader object.
	/// </summary>
	public unsafe static ID3DXEffect * LambertSkin_GetEffect(LAMBERT_SKIN *shader)
	{
		return (ID3DXEffect *)(*(int*)((long)shader));
	}

	/// <summary>
	/// Reads the first 4-byte word of the object, exactly as LambertSkin_GetEffect does.
	/// </summary>
	public unsafe static ID3DXEffect * LambertSkinCaustic_GetEffect(LAMBERT_SKIN_CAUSTIC *shader)
	{
		return (ID3DXEffect *)(*(int*)((long)shader));
	}

	public unsafe static LAMBERT_SKIN * GetLambertSkin(MYUD3D *ud3d)
	{
		// Reads the shader pointer kept at 0xBC of ud3d. GetLambertSkinMembrane reads 0xC0 and
		// GetLambertSkinCaustic reads 0xC4.
		return (LAMBERT_SKIN *)(*(int*)((long)((uint)ud3d+0xBC)));
	}

	/// <summary>
	/// Reads the pointer at ud3d+0xC4, next to the 0xBC and 0xC0 slots used by the other shader
	/// getters.
	/// </summary>
	public unsafe static LAMBERT_SKIN_CAUSTIC * GetLambertSkinCaustic(MYUD3D *ud3d)
	{
		return (LAMBERT_SKIN_CAUSTIC *)(*(int*)((long)((uint)ud3d+0xC4)));
	}
	/// <summary>
	/// Zeroes the two pointer slots at 0xC0 and 0xC4. Enemy26_Destruct frees only nonzero slots, so
	/// an object destroyed before either mesh is assigned frees nothing.
	/// </summary>
	public unsafe static ENEMY26 * Enemy26_Construct(ENEMY26 *enemy)
	{
		*(int*)((long)((int)enemy+0xC0))=0;
		*(int*)((long)((int)enemy+0xC4))=0;
		return enemy;
	}

	/// <summary>
	/// Frees the pointers at 0xC0 and 0xC4, the slots that Enemy26_Construct zeroed, and zeroes
	/// them again afterwards.
	/// </summary>
	public unsafe static void Enemy26_Destruct(ENEMY26 *enemy)
	{
		if (*(int*)((long)((int)enemy+0xC0))!=0)
		{
			CD3DMeshSkinAnimationToShader * MeshAnimation = (CD3DMeshSkinAnimationToShader *)(*(int*)((long)((int)enemy+0xC0)));
			if (MeshAnimation!= null)
			{
				MeshSkinAnimationToShader_Delete(MeshAnimation, 1);
			}
			*(int*)((long)((int)enemy+0xC0))=0;
		}
		if (*(int*)((long)((int)enemy+0xC4))!=0)
		{
			CD3DMeshAnimationToShadow * MeshAnimationSimple = (CD3DMeshAnimationToShadow *)(*(int*)((long)((int)enemy+0xC4)));
			if (MeshAnimationSimple!= null)
			{
				MeshAnimationToShadow_Delete(MeshAnimationSimple, 1);
			}
			*(int*)((long)((int)enemy+0xC4))=0;
		}
	}

	/// <summary>
	/// Always runs the destructor, but releases the memory only when bit 0 of flags is set. Every
	/// call in this code passes 1. The given pointer is returned either way.
	/// </summary>
	public unsafe static void* MeshSkinAnimationToShader_Delete(CD3DMeshSkinAnimationToShader * mesh, uint flags)
	{
		MeshSkinAnimationToShader_Destruct(mesh);
		if ((flags&1)!=0)
		{
			delete((void*) mesh);
		}
		return (void*)mesh;
	}

	/// <summary>
	/// Destruction is delegated entirely to MeshAnimation_Destruct, with the mesh treated as a
	/// CD3DMeshAnimation.
	/// </summary>
	public unsafe static void MeshSkinAnimationToShader_Destruct(CD3DMeshSkinAnimationToShader * mesh)
	{
		MeshAnimation_Destruct((CD3DMeshAnimation*) mesh);
	}

	/// <summary>
	/// Eight 24-byte slots with the index at +1, like Enemy24_CheckHit, but each hit scores 500.
	/// </summary>
	public unsafe static void Enemy26_CheckHit(ENEMY26 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 8){
			if (*(sbyte*)((long)((int)enemy+i*24+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*24+1)))-1)*0x84+24))==-1)
			{
				GlobalParam_AddScore(GlobalParam, 500);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*24+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*24+1))=0;
			}
			i = (byte)((int)i+1);
		}
	}
	/// <summary>
	/// Builds the 2D vector at +20 in place and returns the same pointer.
	/// </summary>
	public unsafe static ENEMY27._PARAM * Enemy27Param_Construct(ENEMY27._PARAM *param)
	{
		ConstructVector2((D3DXVECTOR2 *)((long)((int)param+20)));
		return param;
	}
	/// <summary>
	/// The 3D vector is built at offset 0 of the smoke parameter block.
	/// </summary>
	public unsafe static ENEMY27._SMOKE_PARAM * Enemy27SmokeParam_Construct(ENEMY27._SMOKE_PARAM *param)
	{
		ConstructVector3((D3DXVECTOR3*) param);
		return param;
	}

	/// <summary>
	/// The loop runs once, and the body's rect index byte is at offset 0 rather than +1. A -1 hit
	/// becomes -2 and scores 1000.
	/// </summary>
	public unsafe static void Enemy27_CheckHit(ENEMY27 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 1)
		{
			if (*(sbyte*)((uint)enemy+i*32)!='\0')
			{
				if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+i*32))-1)*0x84+24))==-1)
				{
					*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+i*32))-1)*0x84+24))=-2;
					GlobalParam_AddScore(GlobalParam, 1000);
				}
				// This test runs after the -1 branch. A -1 state has just become -2, so a hit and
				// a release cannot happen in the same call.
				if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+i*32))-1)*0x84+24))==-3)
				{
					*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+i*32))-1)*0x84+24))=0;
					*(sbyte*)((uint)enemy+i*32)=0;
				}
			}
			i = (byte)((int)i+1);
		}
	}

	/// <summary>
	/// Pauses both PIRU1 and PIRU2; Enemy27_ResumeSounds resumes the same pair.
	/// </summary>
	public unsafe static void Enemy27_PauseSounds(ENEMY27 *enemy)
	{
		PauseSoundBuffer(enemy->PIRU1);
		PauseSoundBuffer(enemy->PIRU2);
	}

	public unsafe static void Enemy27_ResumeSounds(ENEMY27 *enemy)
	{
		if (GetSoundBufferStatus((USOUNDBUFFER*)enemy->PIRU1)!=0)
		{
			PlaySoundBuffer(enemy->PIRU1, 0, 0);
		}
		if (GetSoundBufferStatus((USOUNDBUFFER*)enemy->PIRU2)!=0)
		{
			// PIRU2 is restarted with third argument 1, while PIRU1 above gets 0.
			PlaySoundBuffer(enemy->PIRU2, 0, 1);
		}
	}
	/// <summary>
	/// A 3D vector at 0 and a 2D vector at 12, the same layout Enemy28Buble1Param_Construct builds.
	/// </summary>
	public unsafe static ENEMY28._BUBLE_PARAM * Enemy28BubleParam_Construct(ENEMY28._BUBLE_PARAM *param)
	{
		ConstructVector3((D3DXVECTOR3*) param);
		ConstructVector2((D3DXVECTOR2 *)((long)((int)param+12)));
		return param;
	}
	public unsafe static ENEMY28._BUBLE1_PARAM * Enemy28Buble1Param_Construct(ENEMY28._BUBLE1_PARAM *param)
	{
		ConstructVector3((D3DXVECTOR3*) param);
		ConstructVector2((D3DXVECTOR2 *)((long)((int)param+12)));
		return param;
	}

	/// <summary>
	/// Frees the resources at 11524 and 11520. ENEMY29 (Enemy29_Destruct) stores the same two kinds
	/// of resource at these offsets in reverse order.
	/// </summary>
	public unsafe static void Enemy28_Destruct(ENEMY28 *enemy)
	{
		if (*(int*)((long)((int)enemy+11524))!=0)
		{
			CD3DMeshSkinAnimationToShader * MeshNormalAnimation = (CD3DMeshSkinAnimationToShader *)(*(int*)((long)((int)enemy+11524)));
			if (MeshNormalAnimation!= null)
			{
				MeshSkinAnimationToShader_Delete(MeshNormalAnimation, 1);
			}
			*(int*)((long)((int)enemy+11524))=0;
		}
		if (*(int*)((long)((int)enemy+11520))!=0)
		{
			UCSQUARE1 * pUV_REFLECT = (UCSQUARE1 *)(*(int*)((long)((int)enemy+11520)));
			if (pUV_REFLECT!= null)
			{
				DeleteSquare(pUV_REFLECT, 1);
			}
			*(int*)((long)((int)enemy+11520))=0;
		}
	}

	/// <summary>
	/// Eight 40-byte slots with the rect index at offset 0 of each slot. Each hit scores 500 and
	/// frees the entry and the slot.
	/// </summary>
	public unsafe static void Enemy28_CheckHit(ENEMY28 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 8){
			if (*(sbyte*)((long)((int)enemy+i*40))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*40)))-1)*0x84+24))==-1)
			{
				GlobalParam_AddScore(GlobalParam, 500);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*40)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*40))=0;
			}
			i = (byte)((int)i+1);
		}
	}

	/// <summary>
	/// As with the other GetEffect helpers, the effect pointer is the first word of the shader.
	/// </summary>
	public unsafe static ID3DXEffect * LambertSkinMembrane_GetEffect(LAMBERT_SKIN_MEMBRANE *shader)
	{
		return (ID3DXEffect *)(*(int*)((long)shader));
	}

	/// <summary>
	/// Reads the pointer kept at ud3d+0xC0.
	/// </summary>
	public unsafe static LAMBERT_SKIN_MEMBRANE * GetLambertSkinMembrane(MYUD3D *ud3d)
	{
		return (LAMBERT_SKIN_MEMBRANE *)(*(int*)((long)((uint)ud3d+0xC0)));
	}
	/// <summary>
	/// Two 3D vectors are built, at offsets 0 and 12.
	/// </summary>
	public unsafe static ENEMY29._SMOKE * Enemy29Smoke_Construct(ENEMY29._SMOKE *smoke)
	{
		ConstructVector3((D3DXVECTOR3*) smoke);
		ConstructVector3((D3DXVECTOR3*) ((long)((int)smoke+12)));
		return smoke;
	}

	/// <summary>
	/// Frees the skin animation at +11520 and the square at +11524, then zeroes each slot.
	/// </summary>
	public unsafe static void Enemy29_Destruct(ENEMY29 *enemy)
	{
		if (*(int*)((long)((int)enemy+11520))!=0)
		{
			CD3DMeshSkinAnimationToShader * MeshNormalAnimation = (CD3DMeshSkinAnimationToShader *)(*(int*)((long)((int)enemy+11520)));
			if (MeshNormalAnimation!= null)
			{
				MeshSkinAnimationToShader_Delete(MeshNormalAnimation, 1);
			}
			*(int*)((long)((int)enemy+11520))=0;
		}
		if (*(int*)((long)((int)enemy+11524))!=0)
		{
			UCSQUARE1 * pUV = (UCSQUARE1 *)(*(int*)((long)((int)enemy+11524)));
			if (pUV!= null)
			{
				DeleteSquare(pUV, 1);
			}
			*(int*)((long)((int)enemy+11524))=0;
		}
	}

	/// <summary>
	/// Twenty 40-byte slots with the index at offset 0. Each hit scores 100. For example, slot 19's
	/// index byte is at enemy + 760.
	/// </summary>
	public unsafe static void Enemy29_CheckHit(ENEMY29 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 20)
		{
			if (*(sbyte*)((long)((int)enemy+i*40))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*40)))-1)*0x84+24))==-1)
			{
				GlobalParam_AddScore(GlobalParam, 100);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*40)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*40))=0;
			}
			i = (byte)((int)i+1);
		}
	}

	/// <summary>
	/// Reads the pointer kept at ud3d+0xD4.
	/// </summary>
	public unsafe static STEALTH * GetStealth(MYUD3D *ud3d)
	{
		return (STEALTH *)(*(int*)((long)((uint)ud3d+0xD4)));
	}
	/// <summary>
	/// Builds vectors at +28 (2D), +56 (3D) and +68 (2D), and returns the same pointer.
	/// </summary>
	public unsafe static ENEMY3._PARAM * Enemy3Param_Construct(ENEMY3._PARAM *param)
	{
		ConstructVector2((D3DXVECTOR2 *)((long)((int)param+28)));
		ConstructVector3((D3DXVECTOR3*) ((long)((int)param+56)));
		ConstructVector2((D3DXVECTOR2 *)((long)((int)param+68)));
		return param;
	}

	/// <summary>
	/// Four 80-byte blocks start at enemy+44. Byte +1 is each block's rect index, and two child
	/// slots sit at +4 and +16. Each call moves a block at most one step: -1 to -2, -2 to -3, -3 to
	/// -4, or -4 to 0. The -2 and -4 steps wait for the float at rect entry+4 to fall.
	/// </summary>
	public unsafe static void Enemy3_CheckHit(ENEMY3 *enemy, GLOBALPARAM * GlobalParam, E_WEPONS * p_EnemyWepons, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 4){
			// Reading the index as an unsigned byte, >0 is the same test as nonzero.
			if (*(byte*)((uint)enemy+44+i*80+1)>0)
			{
				byte j;
				if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))==-1)
				{
					// Each block owns a handle stored at enemy + 0x170 + i*4, so block 2 uses
					// +0x178. Enemy3_PauseSounds and Enemy3_ResumeSounds walk the same four
					// handles.
					StopSoundBuffer(*(int*)((long)((int)((uint)i*4+0x170))+(uint)enemy));
					*(float*)((long)((int)enemy+44+i*80+36))=1.0f;
					// The kill branch runs once per block, because the state leaves -1 in this
					// same branch.
					GlobalParam_AddScore(GlobalParam, 1000);
					// EFFECT1 is reset once per kill, and the sound handle has already been
					// stopped by this point.
					Particle2_Reset(enemy->EFFECT1, 2, 100);
					// Passes the 0-based rect index of the block to EndLaser1.
					EndLaser1(p_EnemyWepons, (byte)((int)(*(byte*)((uint)enemy+44+i*80+1))-1));
					*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))=-2;
					// Live children are set to -2 along with their parent, so the child pass below
					// no longer scores them.
					j = default(byte);
					while (j < 2){
						if (*(sbyte*)((long)((int)enemy+44+i*80+4+j*12))!='\0')
						{
							*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+44+i*80+4+j*12)))-1)*0x84+24))=-2;
						}
						j = (byte)((int)j+1);
					}
					// PIRU2 is stopped on every block kill, not only the last one.
					StopSoundBuffer(enemy->PIRU2);
				} else
				{
					// The block stays in -2 until entry+4 is at most -1.3. For example, -1.2 keeps
					// it in -2, while -1.3 moves it to -3.
					if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))==-2)
					{
						if (*(float*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+4))<=-1.3f)
						{
							*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))=-3;
						}
					} else
					{
						// -3 always becomes -4 on the next call, so a block spends exactly one
						// call in -3.
						if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))==-3)
						{
							*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))=-4;
						} else
						{
							// The block is released only once entry+4 reaches -4.5 or lower. The
							// live count at +536 is then decremented once.
							if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))==-4&&*(float*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+4))<=-4.5f)
							{
								*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))=0;
								*(sbyte*)((uint)enemy+44+i*80+1)=0;
								*(int*)((uint)enemy+536)-=1;
								// The children of a released block are freed without scoring,
								// whatever state they hold.
								j = default(byte);
								while (j < 2){
									if (*(sbyte*)((long)((int)enemy+44+i*80+4+j*12))!='\0')
									{
										*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+44+i*80+4+j*12)))-1)*0x84+24))=0;
										*(sbyte*)((long)((int)enemy+44+i*80+4+j*12))=0;
									}
									j = (byte)((int)j+1);
								}
							}
						}
					}
				}
				// Children still at -1 score 100 each, whether or not their parent died earlier in
				// this call.
				j = default(byte);
				while (j < 2){
					if (*(sbyte*)((long)((int)enemy+44+i*80+4+j*12))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+44+i*80+4+j*12)))-1)*0x84+24))==-1)
					{
						GlobalParam_AddScore(GlobalParam, 100);
						*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+44+i*80+4+j*12)))-1)*0x84+24))=0;
						*(sbyte*)((long)((int)enemy+44+i*80+4+j*12))=0;
					}
					j = (byte)((int)j+1);
				}
			}
			i = (byte)((int)i+1);
		}
	}

	/// <summary>
	/// Pauses the four block sound handles at +0x170 to +0x17C, then PIRU2.
	/// </summary>
	public unsafe static void Enemy3_PauseSounds(ENEMY3 *enemy)
	{
		int i = default(int);
		while (i < 4)
		{
			PauseSoundBuffer(*(int*)((long)((int)((uint)i*4+0x170))+(uint)enemy));
			i = i+1;
		}
		PauseSoundBuffer(enemy->PIRU2);
	}

	/// <summary>
	/// Each handle is checked on its own, so only buffers whose status is nonzero are restarted.
	/// </summary>
	public unsafe static void Enemy3_ResumeSounds(ENEMY3 *enemy)
	{
		int i = default(int);
		while (i < 4)
		{
			if (GetSoundBufferStatus((USOUNDBUFFER*)*(int*)((long)((int)((uint)i*4+0x170))+(uint)enemy))!=0)
			{
				// Plays each of the four block sounds again looping (third argument 1), while
				// Enemy23_ResumeSounds and Enemy27_ResumeSounds pass 0 for PIRU1.
				PlaySoundBuffer(*(int*)((long)((int)((uint)i*4+0x170))+(uint)enemy), 0, 1);
			}
			i = i+1;
		}
		if (GetSoundBufferStatus((USOUNDBUFFER*)enemy->PIRU2)!=0)
		{
			PlaySoundBuffer(enemy->PIRU2, 0, 1);
		}
	}

	/// <summary>
	/// Ten 24-byte slots with the index at +1. Each hit scores 300, frees the entry and the slot,
	/// and decrements the count at +308 once. A slot is freed when it scores, so no slot can
	/// decrement the count twice.
	/// </summary>
	public unsafe static void Enemy4_CheckHit(ENEMY4 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 10){
			if (*(sbyte*)((long)((int)enemy+i*24+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*24+1)))-1)*0x84+24))==-1)
			{
				GlobalParam_AddScore(GlobalParam, 300);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*24+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*24+1))=0;
				*(int*)((uint)enemy+308)-=1;
			}
			i = (byte)((int)i+1);
		}
	}

	public unsafe static void Enemy5_CheckHit(ENEMY5 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 10){
			// Same rule as Enemy4_CheckHit with 20-byte slots, and the live count is at +256.
			if (*(sbyte*)((long)((int)enemy+i*20+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*20+1)))-1)*0x84+24))==-1)
			{
				GlobalParam_AddScore(GlobalParam, 300);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*20+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*20+1))=0;
				*(int*)((uint)enemy+256)-=1;
			}
			i = (byte)((int)i+1);
		}
	}

	/// <summary>
	/// Ten 16-byte slots with the index at +1. Each hit scores 200 and decrements the count at
	/// +356.
	/// </summary>
	public unsafe static void Enemy6_CheckHit(ENEMY6 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 10){
			if (*(sbyte*)((long)((int)enemy+i*16+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*16+1)))-1)*0x84+24))==-1)
			{
				GlobalParam_AddScore(GlobalParam, 200);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*16+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*16+1))=0;
				*(int*)((uint)enemy+356)-=1;
			}
			i = (byte)((int)i+1);
		}
	}
	/// <summary>
	/// Builds a 3D vector at 0 and a 2D vector at 12, then returns the same pointer.
	/// </summary>
	public unsafe static ENEMY7._BULLET_PARAM * Enemy7BulletParam_Construct(ENEMY7._BULLET_PARAM *param)
	{
		ConstructVector3((D3DXVECTOR3*) param);
		ConstructVector2((D3DXVECTOR2 *)((long)((int)param+12)));
		return param;
	}
	/// <summary>
	/// Builds the 2D vector at +4 in place.
	/// </summary>
	public unsafe static ENEMY7._PARAM * Enemy7Param_Construct(ENEMY7._PARAM *param)
	{
		ConstructVector2((D3DXVECTOR2 *)((long)((int)param+4)));
		return param;
	}
	/// <summary>
	/// Builds the 3D vector at +4 in place.
	/// </summary>
	public unsafe static ENEMY7._SMOKE1 * Enemy7Smoke1_Construct(ENEMY7._SMOKE1 *smoke)
	{
		ConstructVector3((D3DXVECTOR3*) ((long)((int)smoke+4)));
		return smoke;
	}
	/// <summary>
	/// Builds the 3D vector at +8 in place.
	/// </summary>
	public unsafe static ENEMY7._SMOKE2 * Enemy7Smoke2_Construct(ENEMY7._SMOKE2 *smoke)
	{
		ConstructVector3((D3DXVECTOR3*) ((long)((int)smoke+8)));
		return smoke;
	}

	public unsafe static void Enemy7_CheckHit(ENEMY7 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		// Byte +1636 holds the body's 1-based rect index. -1 scores 1000, clears the float at
		// +2460 and stops EFFECT2. -3 frees the body.
		if (*(byte*)((uint)enemy+1636)!=0)
		{
			if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+1636))-1)*0x84+24))==-1)
			{
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+1636))-1)*0x84+24))=-2;
				*(float*)((uint)enemy+2460)=0.0f;
				GlobalParam_AddScore(GlobalParam, 1000);
				// Only EFFECT2 is stopped on the hit; PIRU1 keeps its state.
				StopSoundBuffer(enemy->EFFECT2);
			}
			// This test follows the -1 branch, which leaves -2, so a hit and a release never
			// happen in the same call.
			if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+1636))-1)*0x84+24))==-3)
			{
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+1636))-1)*0x84+24))=0;
				*(sbyte*)((uint)enemy+1636)=0;
			}
		}
	}

	/// <summary>
	/// Draws only while byte +1636 holds a rect index, because the smoke parameters are read from
	/// that entry.
	/// </summary>
	public unsafe static void Enemy7_DrawSmoke(ENEMY7 *enemy, MYUD3D * ud3d, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		if (*(sbyte*)((uint)enemy+1636)!='\0')
		{
			// The texture is set before FhongShade_Begin, so it is in place when the pass starts.
			MeshAnimation_SetTexture((CD3DMeshAnimation *)enemy->SMOKE1, (UD3D *)ud3d, 0);
			FhongShade_Begin(get_mFhongShade(ud3d), (UD3D *)ud3d);
			FhongShade_BeginPass(get_mFhongShade(ud3d), 0);
			// The int at entry+40 chooses between two parameter sets. When it is zero the fourth
			// value comes from get_mFhoterAddvalue and the others are 0.0, 80.0 and 0.7. Otherwise
			// they are 0.0, 0.9, 0.0 and 0.0.
			if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+1636))-1)*0x84+40))==0)
			{
				// These FhongShade_SetValue1–FhongShade_SetValue4 calls come after
				// FhongShade_Begin/FhongShade_BeginPass and before MeshAnimationToShader_Draw draws
				// SMOKE1. FhongShade_EndPass and FhongShade_End run after the draw.
				FhongShade_SetValue1(get_mFhongShade(ud3d), (UD3D *)ud3d, get_mFhoterAddvalue(ud3d));
				FhongShade_SetValue2(get_mFhongShade(ud3d), (UD3D *)ud3d, 0.0f);
				FhongShade_SetValue3(get_mFhongShade(ud3d), 80.0f);
				FhongShade_SetValue4(get_mFhongShade(ud3d), 0.7f);
			} else
			{
				FhongShade_SetValue1(get_mFhongShade(ud3d), (UD3D *)ud3d, 0.0f);
				FhongShade_SetValue2(get_mFhongShade(ud3d), (UD3D *)ud3d, 0.9f);
				FhongShade_SetValue3(get_mFhongShade(ud3d), 0.0f);
				FhongShade_SetValue4(get_mFhongShade(ud3d), 0.0f);
			}
			MeshAnimationToShader_Draw(enemy->SMOKE1);
			FhongShade_EndPass(get_mFhongShade(ud3d));
			FhongShade_End(get_mFhongShade(ud3d));
		}
	}

	/// <summary>
	/// FLASH1 is drawn whenever byte +1636 is nonzero, the same byte that Enemy7_CheckHit clears
	/// when the body is freed.
	/// </summary>
	public unsafe static void Enemy7_DrawFlash(ENEMY7 *enemy, MYUD3D * ud3d)
	{
		if (*(sbyte*)((uint)enemy+1636)!='\0'||*(sbyte*)((uint)enemy+1636)==-1||*(sbyte*)((uint)enemy+1636)==-2)
		{
			MeshAnimationToShadow_Draw(enemy->FLASH1, (UD3D *)ud3d);
		}
	}

	/// <summary>
	/// Pauses PIRU1 and EFFECT2; Enemy7_ResumeSounds handles the same pair.
	/// </summary>
	public unsafe static void Enemy7_PauseSounds(ENEMY7 *enemy)
	{
		PauseSoundBuffer(enemy->PIRU1);
		PauseSoundBuffer(enemy->EFFECT2);
	}

	public unsafe static void Enemy7_ResumeSounds(ENEMY7 *enemy)
	{
		if (GetSoundBufferStatus((USOUNDBUFFER*)enemy->PIRU1)!=0)
		{
			PlaySoundBuffer(enemy->PIRU1, 0, 0);
		}
		if (GetSoundBufferStatus((USOUNDBUFFER*)enemy->EFFECT2)!=0)
		{
			// EFFECT2 is restarted with third argument 1, and PIRU1 above with 0.
			PlaySoundBuffer(enemy->EFFECT2, 0, 1);
		}
	}
	/// <summary>
	/// The 3D vector is built at offset 0.
	/// </summary>
	public unsafe static ENEMY9._SMOKE_PARAM * Enemy9SmokeParam_Construct(ENEMY9._SMOKE_PARAM *param)
	{
		ConstructVector3((D3DXVECTOR3*) param);
		return param;
	}

	/// <summary>
	/// Frees the four owned pointers at +2464, +2468, +2472 and +2476, zeroing each slot so a
	/// repeated call skips it.
	/// </summary>
	public unsafe static void Enemy9_Destruct(ENEMY9 *enemy)
	{
		if (*(int*)((long)((int)enemy+2464))!=0)
		{
			CD3DMesh * MeshSmokeFlash = (CD3DMesh *)(*(int*)((long)((int)enemy+2464)));
			if (MeshSmokeFlash!= null)
			{
				DeleteMesh(MeshSmokeFlash, 1);
			}
			*(int*)((long)((int)enemy+2464))=0;
		}
		if (*(int*)((long)((int)enemy+2468))!=0)
		{
			CD3DMeshToShadow * MeshSmokeFlashAnimation = (CD3DMeshToShadow *)(*(int*)((long)((int)enemy+2468)));
			if (MeshSmokeFlashAnimation!= null)
			{
				MeshToShadow_Delete(MeshSmokeFlashAnimation, 1);
			}
			*(int*)((long)((int)enemy+2468))=0;
		}
		if (*(int*)((long)((int)enemy+2472))!=0)
		{
			UCSQUARE1 * pUV_AROUND = (UCSQUARE1 *)(*(int*)((long)((int)enemy+2472)));
			if (pUV_AROUND!= null)
			{
				DeleteSquare(pUV_AROUND, 1);
			}
			*(int*)((long)((int)enemy+2472))=0;
		}
		if (*(int*)((long)((int)enemy+2476))!=0)
		{
			UCSQUARE1 * pUV_CMY_EMISSION = (UCSQUARE1 *)(*(int*)((long)((int)enemy+2476)));
			if (pUV_CMY_EMISSION!= null)
			{
				DeleteSquare(pUV_CMY_EMISSION, 1);
			}
			*(int*)((long)((int)enemy+2476))=0;
		}
	}
}
