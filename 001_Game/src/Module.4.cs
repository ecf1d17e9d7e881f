internal partial class Module
{    
	public unsafe static void eup(ENEMY23 * enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		// Four main blocks, 56 bytes apart from offset 2232. Byte +1 of each is its 1-based rect
		// index, and 0 means the block is gone.
		while (i < 4){
			if (*(sbyte*)((long)((int)enemy+2232+i*56+1))!='\0')
			{
				byte j;
				// State -1 in the rect entry means the block was destroyed this frame. Its
				// children go first, then its two sub-parts and the block itself move to -2, so
				// the sub-part loop below, which only scores -1, gives no extra 100 for them in
				// the same frame.
				if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+1)))-1)*0x84+24))==-1)
				{
					eva((ENEMY23_1 *)enemy, enemy_rect_table, (ushort)((int)(*(byte*)((long)((int)enemy+2232+i*56+1)))-1));
					j = default(byte);
					while (j < 2){
						if (*(sbyte*)((long)((int)enemy+2232+i*56+20+j*16))!='\0')
						{
							*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+20+j*16)))-1)*0x84+24))=-2;
						}
						j = (byte)((int)j+1);
					}
					*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+1)))-1)*0x84+24))=-2;
					// The main block scores 1000 once. From -2 it only reaches 0 after some other
					// code sets -3.
					gnn((GLOBALPARAM *)GlobalParam, 1000);
				} else
				{
					// At -3 the wreck sequence has ended, so the rect entry and the slot are both
					// released.
					if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+1)))-1)*0x84+24))==-3)
					{
						*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+1)))-1)*0x84+24))=0;
						*(sbyte*)((long)((int)enemy+2232+i*56+1))=0;
					}
				}
				j = default(byte);
				// A sub-part destroyed on its own, while its block is still alive, scores 100 and
				// is freed at once.
				while (j < 2){
					if (*(sbyte*)((long)((int)enemy+2232+i*56+20+j*16))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+20+j*16)))-1)*0x84+24))==-1)
					{
						gnn((GLOBALPARAM *)GlobalParam, 100);
						*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+2232+i*56+20+j*16)))-1)*0x84+24))=0;
						*(sbyte*)((long)((int)enemy+2232+i*56+20+j*16))=0;
					}
					j = (byte)((int)j+1);
				}
			}
			i = (byte)((int)i+1);
		}
		// The small parts are checked after the blocks, so the ones eva just cleared are skipped.
		euz((ENEMY23_1 *)enemy, GlobalParam, enemy_rect_table);
	}

	public unsafe static void euq(ENEMY23 *enemy)
	{
		fsj(enemy->PIRU1);
	}

	public unsafe static void eur(ENEMY23 *enemy)
	{
		if (egn((USOUNDBUFFER*)enemy->PIRU1)!=0)
		{
			fsb(enemy->PIRU1, 0, 0);
		}
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY23_1._EFFECT_SUB * eut(ENEMY23_1._EFFECT_SUB *effect)
	{
		egf((D3DXVECTOR2 *)((long)((int)effect+4)));
		return effect;
	}

	/// <summary>
	/// Frees the meshes and UV squares stored at +2192 through +2208 and sets each field to zero,
	/// so a second call does nothing.
	/// </summary>
	public unsafe static void euu(ENEMY23_1 *enemy)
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
				egu(MeshNormal, 1);
			}
			*(int*)((long)((int)enemy+2196))=0;
		}
		if (*(int*)((long)((int)enemy+2200))!=0)
		{
			CD3DMeshAnimationToShadow * MeshNormalAnimation = (CD3DMeshAnimationToShadow *)(*(int*)((long)((int)enemy+2200)));
			if (MeshNormalAnimation!= null)
			{
				eqx(MeshNormalAnimation, 1);
			}
			*(int*)((long)((int)enemy+2200))=0;
		}
		if (*(int*)((long)((int)enemy+2204))!=0)
		{
			UCSQUARE1 * pUV_BLOW = (UCSQUARE1 *)(*(int*)((long)((int)enemy+2204)));
			if (pUV_BLOW!= null)
			{
				egv(pUV_BLOW, 1);
			}
			*(int*)((long)((int)enemy+2204))=0;
		}
		if (*(int*)((long)((int)enemy+2208))!=0)
		{
			UCSQUARE1 * pUV_REFLECT = (UCSQUARE1 *)(*(int*)((long)((int)enemy+2208)));
			if (pUV_REFLECT!= null)
			{
				egv(pUV_REFLECT, 1);
			}
			*(int*)((long)((int)enemy+2208))=0;
		}
	}

	/// <summary>
	/// Awards 100 points for each of the 24 small parts, 32 bytes apart, whose rect entry is in
	/// state -1, then frees that rect entry and the slot. Because eup calls this last, parts that
	/// eup or eva already set to 0 or -2 earn nothing here.
	/// </summary>
	public unsafe static void euz(ENEMY23_1 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 24)
		{
			// The byte at +1 is a 1-based index into the rect table, and 0 means the slot is
			// empty. Each rect entry is 0x84 bytes with its state int at +24, so index 3 reads
			// table + 2*0x84 + 24 = table + 288.
			if (*(sbyte*)((long)((int)enemy+i*32+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*32+1)))-1)*0x84+24))==-1)
			{
				gnn((GLOBALPARAM *)GlobalParam, 100);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*32+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*32+1))=0;
			}
			i = (byte)((int)i+1);
		}
	}

	/// <summary>
	/// Frees every live small part whose parent byte at +9 equals pParentIndex and whose byte at +8
	/// is zero. pParentIndex is the parent's rect index minus one, which is why eup passes index-1.
	/// Parts with a nonzero +8 byte stay alive.
	/// </summary>
	public unsafe static void eva(ENEMY23_1 *enemy, _ENEMY_RECT_TABLE * enemy_rect_table, ushort pParentIndex)
	{
		int i = default(int);
		while (i < 24)
		{
			if (*(sbyte*)((long)((int)enemy+i*32+1))!='\0'&&*(byte*)((long)((int)enemy+i*32+9))==pParentIndex&&*(byte*)((long)((int)enemy+i*32+8))=='\0')
			{
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*32+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*32+1))=0;
			}
			i = (int)i+1;
		}
	}

	public unsafe static void evg(ENEMY24 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 8){
			if (*(sbyte*)((long)((int)enemy+i*24+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*24+1)))-1)*0x84+24))==-1)
			{
				gnn((GLOBALPARAM *)GlobalParam, 200);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*24+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*24+1))=0;
			}
			i = (byte)((int)i+1);
		}
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY25._PARAM * evi(ENEMY25._PARAM *param)
	{
		egf((D3DXVECTOR2 *)((long)((int)param+16)));
		return param;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY25._BOOSTER_PARAM * evj(ENEMY25._BOOSTER_PARAM *param)
	{
		egg((D3DXVECTOR3*) param);
		return param;
	}

	/// <summary>
	/// Frees the smoke resources at +4160 to +4168 and zeroes each field, so a repeat call skips
	/// them.
	/// </summary>
	public unsafe static void evk(ENEMY25 *enemy)
	{
		if (*(int*)((long)((int)enemy+4160))!=0)
		{
			CD3DMesh * MeshSmoke = (CD3DMesh *)(*(int*)((long)((int)enemy+4160)));
			if (MeshSmoke!= null)
			{
				egu(MeshSmoke, 1);
			}
			*(int*)((long)((int)enemy+4160))=0;
		}
		if (*(int*)((long)((int)enemy+4164))!=0)
		{
			CD3DMeshToShadow * MeshSmokeAnimation = (CD3DMeshToShadow *)(*(int*)((long)((int)enemy+4164)));
			if (MeshSmokeAnimation!= null)
			{
				eqv(MeshSmokeAnimation, 1);
			}
			*(int*)((long)((int)enemy+4164))=0;
		}
		if (*(int*)((long)((int)enemy+4168))!=0)
		{
			UCSQUARE1 * pUV_SMOKEBASE = (UCSQUARE1 *)(*(int*)((long)((int)enemy+4168)));
			if (pUV_SMOKEBASE!= null)
			{
				egv(pUV_SMOKEBASE, 1);
			}
			*(int*)((long)((int)enemy+4168))=0;
		}
	}

	public unsafe static void evn(ENEMY25 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 16){
			if (*(sbyte*)((long)((int)enemy+i*60+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*60+1)))-1)*0x84+24))==-1)
			{
				gnn((GLOBALPARAM *)GlobalParam, 200);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*60+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*60+1))=0;
			}
			i = (byte)((int)i+1);
		}
	}

	public unsafe static ID3DXEffect * evo(LAMBERT_SKIN *shader)
	{
		// The ID3DXEffect pointer is the first field of the shader object.
		ID3DXEffect * effect = (ID3DXEffect *)(*(int*)((long)shader));
		return effect;
	}

	public unsafe static ID3DXEffect * evp(LAMBERT_SKIN_CAUSTIC *shader)
	{
		ID3DXEffect * effect = (ID3DXEffect *)(*(int*)((long)shader));
		return effect;
	}

	public unsafe static LAMBERT_SKIN * evq(MYUD3D *ud3d)
	{
		// Reads the shader pointer kept at 0xBC of ud3d. ews reads 0xC0 and evr reads 0xC4.
		LAMBERT_SKIN * shader = (LAMBERT_SKIN *)(*(int*)((long)((uint)ud3d+0xBC)));
		return shader;
	}

	public unsafe static LAMBERT_SKIN_CAUSTIC * evr(MYUD3D *ud3d)
	{
		LAMBERT_SKIN_CAUSTIC * shader = (LAMBERT_SKIN_CAUSTIC *)(*(int*)((long)((uint)ud3d+0xC4)));
		return shader;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY26 * evs(ENEMY26 *enemy)
	{
		*(int*)((long)((int)enemy+0xC0))=0;
		*(int*)((long)((int)enemy+0xC4))=0;
		return enemy;
	}

	/// <summary>
	/// Frees the two meshes at 0xC0 and 0xC4 and zeroes the fields.
	/// </summary>
	public unsafe static void evt(ENEMY26 *enemy)
	{
		if (*(int*)((long)((int)enemy+0xC0))!=0)
		{
			CD3DMeshSkinAnimationToShader * MeshAnimation = (CD3DMeshSkinAnimationToShader *)(*(int*)((long)((int)enemy+0xC0)));
			if (MeshAnimation!= null)
			{
				evu(MeshAnimation, 1);
			}
			*(int*)((long)((int)enemy+0xC0))=0;
		}
		if (*(int*)((long)((int)enemy+0xC4))!=0)
		{
			CD3DMeshAnimationToShadow * MeshAnimationSimple = (CD3DMeshAnimationToShadow *)(*(int*)((long)((int)enemy+0xC4)));
			if (MeshAnimationSimple!= null)
			{
				eqx(MeshAnimationSimple, 1);
			}
			*(int*)((long)((int)enemy+0xC4))=0;
		}
	}

	/// <summary>
	/// Always runs the destructor, but frees the memory only when bit 0 of flags is set. The
	/// pointer it returns is the one passed in, even after it has been freed.
	/// </summary>
	public unsafe static void* evu(CD3DMeshSkinAnimationToShader * mesh, uint flags)
	{
		evv(mesh);
		if ((flags&1)!=0)
		{
			delete((void*) mesh);
		}
		CD3DMeshSkinAnimationToShader * result = mesh;
		return (void*) result;
	}

	public unsafe static void evv(CD3DMeshSkinAnimationToShader * mesh)
	{
		fhg((CD3DMeshAnimation*) mesh);
	}

	public unsafe static void evz(ENEMY26 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 8){
			if (*(sbyte*)((long)((int)enemy+i*24+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*24+1)))-1)*0x84+24))==-1)
			{
				gnn((GLOBALPARAM *)GlobalParam, 500);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*24+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*24+1))=0;
			}
			i = (byte)((int)i+1);
		}
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY27._PARAM * ewb(ENEMY27._PARAM *param)
	{
		egf((D3DXVECTOR2 *)((long)((int)param+20)));
		return param;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY27._SMOKE_PARAM * ewc(ENEMY27._SMOKE_PARAM *param)
	{
		egg((D3DXVECTOR3*) param);
		return param;
	}

	public unsafe static void ewg(ENEMY27 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 1)
		{
			if (*(sbyte*)((uint)enemy+i*32)!='\0')
			{
				if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+i*32))-1)*0x84+24))==-1)
				{
					*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+i*32))-1)*0x84+24))=-2;
					gnn((GLOBALPARAM *)GlobalParam, 1000);
				}
				if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+i*32))-1)*0x84+24))==-3)
				{
					*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+i*32))-1)*0x84+24))=0;
					*(sbyte*)((uint)enemy+i*32)=0;
				}
			}
			i = (byte)((int)i+1);
		}
	}

	public unsafe static void ewh(ENEMY27 *enemy)
	{
		fsj(enemy->PIRU1);
		fsj(enemy->PIRU2);
	}

	public unsafe static void ewi(ENEMY27 *enemy)
	{
		if (egn((USOUNDBUFFER*)enemy->PIRU1)!=0)
		{
			fsb(enemy->PIRU1, 0, 0);
		}
		if (egn((USOUNDBUFFER*)enemy->PIRU2)!=0)
		{
			fsb(enemy->PIRU2, 0, 1);
		}
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY28._BUBLE_PARAM * ewk(ENEMY28._BUBLE_PARAM *param)
	{
		egg((D3DXVECTOR3*) param);
		egf((D3DXVECTOR2 *)((long)((int)param+12)));
		return param;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY28._BUBLE1_PARAM * ewl(ENEMY28._BUBLE1_PARAM *param)
	{
		egg((D3DXVECTOR3*) param);
		egf((D3DXVECTOR2 *)((long)((int)param+12)));
		return param;
	}

	/// <summary>
	/// Frees the resources at 11524 and 11520. ENEMY29 (ewv) stores the same two kinds of resource
	/// at these offsets in reverse order.
	/// </summary>
	public unsafe static void ewm(ENEMY28 *enemy)
	{
		if (*(int*)((long)((int)enemy+11524))!=0)
		{
			CD3DMeshSkinAnimationToShader * MeshNormalAnimation = (CD3DMeshSkinAnimationToShader *)(*(int*)((long)((int)enemy+11524)));
			if (MeshNormalAnimation!= null)
			{
				evu(MeshNormalAnimation, 1);
			}
			*(int*)((long)((int)enemy+11524))=0;
		}
		if (*(int*)((long)((int)enemy+11520))!=0)
		{
			UCSQUARE1 * pUV_REFLECT = (UCSQUARE1 *)(*(int*)((long)((int)enemy+11520)));
			if (pUV_REFLECT!= null)
			{
				egv(pUV_REFLECT, 1);
			}
			*(int*)((long)((int)enemy+11520))=0;
		}
	}

	public unsafe static void ewq(ENEMY28 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 8){
			if (*(sbyte*)((long)((int)enemy+i*40))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*40)))-1)*0x84+24))==-1)
			{
				gnn((GLOBALPARAM *)GlobalParam, 500);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*40)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*40))=0;
			}
			i = (byte)((int)i+1);
		}
	}

	public unsafe static ID3DXEffect * ewr(LAMBERT_SKIN_MEMBRANE *shader)
	{
		ID3DXEffect * effect = (ID3DXEffect *)(*(int*)((long)shader));
		return effect;
	}

	public unsafe static LAMBERT_SKIN_MEMBRANE * ews(MYUD3D *ud3d)
	{
		LAMBERT_SKIN_MEMBRANE * shader = (LAMBERT_SKIN_MEMBRANE *)(*(int*)((long)((uint)ud3d+0xC0)));
		return shader;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY29._SMOKE * ewu(ENEMY29._SMOKE *smoke)
	{
		egg((D3DXVECTOR3*) smoke);
		egg((D3DXVECTOR3*) ((long)((int)smoke+12)));
		return smoke;
	}

	public unsafe static void ewv(ENEMY29 *enemy)
	{
		if (*(int*)((long)((int)enemy+11520))!=0)
		{
			CD3DMeshSkinAnimationToShader * MeshNormalAnimation = (CD3DMeshSkinAnimationToShader *)(*(int*)((long)((int)enemy+11520)));
			if (MeshNormalAnimation!= null)
			{
				evu(MeshNormalAnimation, 1);
			}
			*(int*)((long)((int)enemy+11520))=0;
		}
		if (*(int*)((long)((int)enemy+11524))!=0)
		{
			UCSQUARE1 * pUV = (UCSQUARE1 *)(*(int*)((long)((int)enemy+11524)));
			if (pUV!= null)
			{
				egv(pUV, 1);
			}
			*(int*)((long)((int)enemy+11524))=0;
		}
	}

	public unsafe static void ewz(ENEMY29 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 20)
		{
			if (*(sbyte*)((long)((int)enemy+i*40))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*40)))-1)*0x84+24))==-1)
			{
				gnn((GLOBALPARAM *)GlobalParam, 100);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*40)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*40))=0;
			}
			i = (byte)((int)i+1);
		}
	}

	public unsafe static STEALTH * exc(MYUD3D *ud3d)
	{
		STEALTH * stealth = (STEALTH *)(*(int*)((long)((uint)ud3d+0xD4)));
		return stealth;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY3._PARAM * exe(ENEMY3._PARAM *param)
	{
		egf((D3DXVECTOR2 *)((long)((int)param+28)));
		egg((D3DXVECTOR3*) ((long)((int)param+56)));
		egf((D3DXVECTOR2 *)((long)((int)param+68)));
		return param;
	}

	public unsafe static void exh(ENEMY3 *enemy, GLOBALPARAM * GlobalParam, E_WEPONS * p_EnemyWepons, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 4){
			// State sequence for each of the four blocks, 80 bytes apart from offset 44. -1 means
			// hit and moves to -2. -2 moves to -3 once the float at entry+4 is at or below -1.3.
			// -3 moves to -4 on the next call. -4 frees the block and its sub-parts once that
			// float is at or below -4.5, and lowers the live count at +536 by one.
			if (*(byte*)((uint)enemy+44+i*80+1)>0)
			{
				byte j;
				if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))==-1)
				{
					// Each block owns a handle stored at enemy + 0x170 + i*4, so block 2 uses
					// +0x178. exi and exj walk the same four handles.
					fsi(*(int*)((long)((int)((uint)i*4+0x170))+(uint)enemy));
					*(float*)((long)((int)enemy+44+i*80+36))=1.0f;
					gnn((GLOBALPARAM *)GlobalParam, 1000);
					Particle2_Reset(enemy->EFFECT1, 2, 100);
					// Passes the 0-based rect index of the block to gda.
					gda((E_WEPONS *)p_EnemyWepons, (byte)((int)(*(byte*)((uint)enemy+44+i*80+1))-1));
					*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))=-2;
					j = default(byte);
					while (j < 2){
						if (*(sbyte*)((long)((int)enemy+44+i*80+4+j*12))!='\0')
						{
							*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+44+i*80+4+j*12)))-1)*0x84+24))=-2;
						}
						j = (byte)((int)j+1);
					}
					fsi(enemy->PIRU2);
				} else
				{
					// The -3 check sits in an else, so a block reaches -4 no earlier than one call
					// after it reaches -3.
					if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))==-2)
					{
						if (*(float*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+4))<=-1.3f)
						{
							*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))=-3;
						}
					} else
					{
						if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))==-3)
						{
							*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))=-4;
						} else
						{
							if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))==-4&&*(float*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+4))<=-4.5f)
							{
								*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+44+i*80+1))-1)*0x84+24))=0;
								*(sbyte*)((uint)enemy+44+i*80+1)=0;
								*(int*)((uint)enemy+536)-=1;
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
				j = default(byte);
				// Sub-parts are 12 bytes apart inside the block, starting at +4. They score 100
				// only while they are still in state -1.
				while (j < 2){
					if (*(sbyte*)((long)((int)enemy+44+i*80+4+j*12))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+44+i*80+4+j*12)))-1)*0x84+24))==-1)
					{
						gnn((GLOBALPARAM *)GlobalParam, 100);
						*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+44+i*80+4+j*12)))-1)*0x84+24))=0;
						*(sbyte*)((long)((int)enemy+44+i*80+4+j*12))=0;
					}
					j = (byte)((int)j+1);
				}
			}
			i = (byte)((int)i+1);
		}
	}

	public unsafe static void exi(ENEMY3 *enemy)
	{
		int i = default(int);
		while (i < 4)
		{
			fsj(*(int*)((long)((int)((uint)i*4+0x170))+(uint)enemy));
			i = (int)i+1;
		}
		fsj(enemy->PIRU2);
	}

	public unsafe static void exj(ENEMY3 *enemy)
	{
		int i = default(int);
		while (i < 4)
		{
			if (egn((USOUNDBUFFER*)*(int*)((long)((int)((uint)i*4+0x170))+(uint)enemy))!=0)
			{
				// Stops each of the four block handles with third argument 1, while eur and ewi
				// pass 0 for PIRU1.
				fsb(*(int*)((long)((int)((uint)i*4+0x170))+(uint)enemy), 0, 1);
			}
			i = (int)i+1;
		}
		if (egn((USOUNDBUFFER*)enemy->PIRU2)!=0)
		{
			fsb(enemy->PIRU2, 0, 1);
		}
	}

	public unsafe static void exq(ENEMY4 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 10){
			// Each kill scores 300 and lowers the live count at +308. That count stays in step
			// only if every slot is freed through this method.
			if (*(sbyte*)((long)((int)enemy+i*24+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*24+1)))-1)*0x84+24))==-1)
			{
				gnn((GLOBALPARAM *)GlobalParam, 300);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*24+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*24+1))=0;
				*(int*)((uint)enemy+308)-=1;
			}
			i = (byte)((int)i+1);
		}
	}

	public unsafe static void exw(ENEMY5 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 10){
			// Same rule as exq with 20-byte slots, and the live count is at +256.
			if (*(sbyte*)((long)((int)enemy+i*20+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*20+1)))-1)*0x84+24))==-1)
			{
				gnn((GLOBALPARAM *)GlobalParam, 300);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*20+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*20+1))=0;
				*(int*)((uint)enemy+256)-=1;
			}
			i = (byte)((int)i+1);
		}
	}

	public unsafe static void eyc(ENEMY6 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		byte i = default(byte);
		while (i < 10){
			// Same rule with 16-byte slots and 200 points, and the live count is at +356.
			if (*(sbyte*)((long)((int)enemy+i*16+1))!='\0'&&*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*16+1)))-1)*0x84+24))==-1)
			{
				gnn((GLOBALPARAM *)GlobalParam, 200);
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((long)((int)enemy+i*16+1)))-1)*0x84+24))=0;
				*(sbyte*)((long)((int)enemy+i*16+1))=0;
				*(int*)((uint)enemy+356)-=1;
			}
			i = (byte)((int)i+1);
		}
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY7._BULLET_PARAM * eye(ENEMY7._BULLET_PARAM *param)
	{
		egg((D3DXVECTOR3*) param);
		egf((D3DXVECTOR2 *)((long)((int)param+12)));
		return param;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY7._PARAM * eyf(ENEMY7._PARAM *param)
	{
		egf((D3DXVECTOR2 *)((long)((int)param+4)));
		return param;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY7._SMOKE1 * eyg(ENEMY7._SMOKE1 *smoke)
	{
		egg((D3DXVECTOR3*) ((long)((int)smoke+4)));
		return smoke;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY7._SMOKE2 * eyh(ENEMY7._SMOKE2 *smoke)
	{
		egg((D3DXVECTOR3*) ((long)((int)smoke+8)));
		return smoke;
	}

	public unsafe static void eyn(ENEMY7 *enemy, GLOBALPARAM * GlobalParam, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		// Byte +1636 holds the body's 1-based rect index. -1 scores 1000, clears the float at
		// +2460 and starts EFFECT2. -3 frees the body.
		if (*(byte*)((uint)enemy+1636)!=0)
		{
			if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+1636))-1)*0x84+24))==-1)
			{
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+1636))-1)*0x84+24))=-2;
				*(float*)((uint)enemy+2460)=0.0f;
				gnn((GLOBALPARAM *)GlobalParam, 1000);
				fsi(enemy->EFFECT2);
			}
			if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+1636))-1)*0x84+24))==-3)
			{
				*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+1636))-1)*0x84+24))=0;
				*(sbyte*)((uint)enemy+1636)=0;
			}
		}
	}

	public unsafe static void eyo(ENEMY7 *enemy, MYUD3D * ud3d, _ENEMY_RECT_TABLE * enemy_rect_table)
	{
		if (*(sbyte*)((uint)enemy+1636)!='\0')
		{
			fhl((CD3DMeshAnimation *)enemy->SMOKE1, (UD3D *)ud3d, 0);
			fjg(eqj((MYUD3D*) ud3d), (UD3D *)ud3d);
			fjh(eqj((MYUD3D*) ud3d), 0);
			// The int at entry+40 chooses between two parameter sets. When it is zero the fourth
			// value comes from eqi and the others are 0.0, 80.0 and 0.7. Otherwise they are 0.0,
			// 0.9, 0.0 and 0.0.
			if (*(int*)((long)((int)enemy_rect_table+((int)(*(byte*)((uint)enemy+1636))-1)*0x84+40))==0)
			{
				// These fji–fjl calls come after fjg/fjh and before goz draws SMOKE1. fjn and fjo
				// run after the draw.
				fji(eqj((MYUD3D*) ud3d), (UD3D *)ud3d, get_mFhoterAddvalue((MYUD3D*) ud3d));
				fjj(eqj((MYUD3D*) ud3d), (UD3D *)ud3d, 0.0f);
				fjk(eqj((MYUD3D*) ud3d), 80.0f);
				fjl(eqj((MYUD3D*) ud3d), 0.7f);
			} else
			{
				fji(eqj((MYUD3D*) ud3d), (UD3D *)ud3d, 0.0f);
				fjj(eqj((MYUD3D*) ud3d), (UD3D *)ud3d, 0.9f);
				fjk(eqj((MYUD3D*) ud3d), 0.0f);
				fjl(eqj((MYUD3D*) ud3d), 0.0f);
			}
			goz(enemy->SMOKE1);
			fjn(eqj((MYUD3D*) ud3d));
			fjo(eqj((MYUD3D*) ud3d));
		}
	}

	public unsafe static void eyp(ENEMY7 *enemy, MYUD3D * ud3d)
	{
		// The flash is drawn whenever byte +1636 is nonzero.
		if (*(sbyte*)((uint)enemy+1636)!='\0'||*(sbyte*)((uint)enemy+1636)==-1||*(sbyte*)((uint)enemy+1636)==-2)
		{
			gow(enemy->FLASH1, (UD3D *)ud3d);
		}
	}

	public unsafe static void eyq(ENEMY7 *enemy)
	{
		fsj(enemy->PIRU1);
		fsj(enemy->EFFECT2);
	}

	public unsafe static void eyr(ENEMY7 *enemy)
	{
		if (egn((USOUNDBUFFER*)enemy->PIRU1)!=0)
		{
			fsb(enemy->PIRU1, 0, 0);
		}
		if (egn((USOUNDBUFFER*)enemy->EFFECT2)!=0)
		{
			fsb(enemy->EFFECT2, 0, 1);
		}
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static ENEMY9._SMOKE_PARAM * eyt(ENEMY9._SMOKE_PARAM *param)
	{
		egg((D3DXVECTOR3*) param);
		return param;
	}

	public unsafe static void eyu(ENEMY9 *enemy)
	{
		if (*(int*)((long)((int)enemy+2464))!=0)
		{
			CD3DMesh * MeshSmokeFlash = (CD3DMesh *)(*(int*)((long)((int)enemy+2464)));
			if (MeshSmokeFlash!= null)
			{
				egu(MeshSmokeFlash, 1);
			}
			*(int*)((long)((int)enemy+2464))=0;
		}
		if (*(int*)((long)((int)enemy+2468))!=0)
		{
			CD3DMeshToShadow * MeshSmokeFlashAnimation = (CD3DMeshToShadow *)(*(int*)((long)((int)enemy+2468)));
			if (MeshSmokeFlashAnimation!= null)
			{
				eqv(MeshSmokeFlashAnimation, 1);
			}
			*(int*)((long)((int)enemy+2468))=0;
		}
		if (*(int*)((long)((int)enemy+2472))!=0)
		{
			UCSQUARE1 * pUV_AROUND = (UCSQUARE1 *)(*(int*)((long)((int)enemy+2472)));
			if (pUV_AROUND!= null)
			{
				egv(pUV_AROUND, 1);
			}
			*(int*)((long)((int)enemy+2472))=0;
		}
		if (*(int*)((long)((int)enemy+2476))!=0)
		{
			UCSQUARE1 * pUV_CMY_EMISSION = (UCSQUARE1 *)(*(int*)((long)((int)enemy+2476)));
			if (pUV_CMY_EMISSION!= null)
			{
				egv(pUV_CMY_EMISSION, 1);
			}
			*(int*)((long)((int)enemy+2476))=0;
		}
	}
}
