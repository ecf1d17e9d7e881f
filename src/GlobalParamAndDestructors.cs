internal partial class Module
{
	/// <summary>
	/// Releases any earlier buffers first, then allocates three blocks sized from pCount: 36 bytes,
	/// 3840 bytes (32 × 120) and 40 bytes per entry. For pCount 4 that is 144, 15360 and 160 bytes.
	/// If any allocation fails, the method returns at once, before Count, scale and speed are
	/// written, so Count is only set after all three blocks exist.
	/// </summary>
	public static unsafe void ColumnOfWater_Initialize(COLUMN_OF_WATER* self, byte pCount, D3DXVECTOR3* pScale, float pUpSpeed)
	{
		ColumnOfWater_Release(self);
		self->Column_of_water_vertex = (int)malloc(pCount * 36u);
		if (self->Column_of_water_vertex == 0)
		{
			return;
		}
		self->Column_of_water_end = (int)malloc(pCount * 32u * 120u);
		if (self->Column_of_water_end == 0)
		{
			return;
		}
		self->Column_of_water_normal = (int)malloc(pCount * 20u * 2u);
		if (self->Column_of_water_normal == 0)
		{
			return;
		}
		self->Count = pCount;
		// Zero-filling uses the newly stored Count, so it has to come after the assignment above;
		// each size matches its allocation exactly.
		memset((void*)self->Column_of_water_vertex, 0, self->Count * 36u);
		memset((void*)self->Column_of_water_end, 0, self->Count * 32u * 120u);
		memset((void*)self->Column_of_water_normal, 0, self->Count * 20u * 2u);
		// Copies 12 bytes, the three floats of the scale vector.
		memcpy((void*)&self->_Scale, (void*)pScale, 12u);
		self->Up_speed = pUpSpeed;
	}

	public static unsafe void GlobalParam_ClearFlash(GLOBALPARAM* self)
	{
		self->Flash = 0;
	}

	public static unsafe void GlobalParam_ClearScoreCount(GLOBALPARAM* self)
	{
		self->Score_count = 0;
	}

	public static unsafe GLOBALPARAM* GlobalParam_Construct(GLOBALPARAM* self)
	{
		return self;
	}

	public static unsafe void GlobalParam_Destruct(GLOBALPARAM* self)
	{
	}

	/// <summary>
	/// Puts GLOBALPARAM in a new-game state: weapon flags, remaining and score cleared, maxima back
	/// to 1, stage 1, two credits, and flash and score count cleared. Score_max is not touched.
	/// </summary>
	public static unsafe void GlobalParam_Reset(GLOBALPARAM* self)
	{
		GlobalParam_ClearWeaponFlags(self);
		GlobalParam_ClearRemaining(self);
		GlobalParam_ResetMaxima(self);
		GlobalParam_ClearScore(self);
		GlobalParam_ResetStage(self);
		GlobalParam_SetCredit(self, 2);
		GlobalParam_ClearFlash(self);
		GlobalParam_ClearScoreCount(self);
	}

	/// <summary>
	/// Writes a 16-bit zero over the first two bytes of GLOBALPARAM, whatever fields sit there, in
	/// a single store.
	/// </summary>
	public static unsafe void GlobalParam_ClearWeaponFlags(GLOBALPARAM* self)
	{
		*(short*)self = 0;
	}

	public static unsafe void GlobalParam_ClearRemaining(GLOBALPARAM* self)
	{
		self->Remaining = 0;
	}

	/// <summary>
	/// Widens the byte counter to int for callers.
	/// </summary>
	public static unsafe int GlobalParam_GetRemaining(GLOBALPARAM* self)
	{
		byte remaining;
		remaining = self->Remaining;
		return remaining;
	}

	public static unsafe void GlobalParam_ResetMaxima(GLOBALPARAM* self)
	{
		// All three maxima go back to 1; GlobalParam_RaiseMaxima is what sets the higher values.
		self->Wing_max = 1;
		self->Life_max = 1;
		self->Power_max = 1;
	}

	/// <summary>
	/// Raises the maxima to wing 3, life 1 and power 2, then calls GlobalParam_AddWeapon with 16.
	/// </summary>
	public static unsafe void GlobalParam_RaiseMaxima(GLOBALPARAM* self)
	{
		self->Wing_max = 3;
		self->Life_max = 1;
		self->Power_max = 2;
		GlobalParam_AddWeapon(self, 16);
	}

	public static unsafe void GlobalParam_ClearScore(GLOBALPARAM* self)
	{
		self->Score = 0;
	}

	/// <summary>
	/// Score_max keeps the highest score reached and is not cleared by GlobalParam_ClearScore.
	/// </summary>
	public static unsafe void GlobalParam_AddScore(GLOBALPARAM* self, uint pScore)
	{
		// Score_max only ever follows Score upward. Example: with Score 900 and Score_max 1000,
		// adding 200 gives 1100 and raises Score_max to 1100, while adding 50 leaves Score_max at
		// 1000.
		self->Score += pScore;
		if (self->Score_max < self->Score)
		{
			self->Score_max = self->Score;
		}
	}

	public static unsafe uint GlobalParam_GetScore(GLOBALPARAM* self)
	{
		return self->Score;
	}

	public static unsafe void GlobalParam_ResetStage(GLOBALPARAM* self)
	{
		self->Stage = 1;
	}

	/// <summary>
	/// Stages alternate: 2 goes back to 1 and 1 advances to 2. Any other value just increments, so
	/// a stage of 3 set through GlobalParam_SetStage moves to 4, not back to 1.
	/// </summary>
	public static unsafe void GlobalParam_NextStage(GLOBALPARAM* self)
	{
		if (self->Stage == 2)
		{
			self->Stage = 1;
		}
		else
		{
			self->Stage = (byte)(self->Stage + 1);
		}
	}

	public static unsafe byte GlobalParam_GetStage(GLOBALPARAM* self)
	{
		byte stage;
		stage = self->Stage;
		return stage;
	}

	public static unsafe void GlobalParam_SetStage(GLOBALPARAM* self, byte p_Stage)
	{
		self->Stage = p_Stage;
	}

	public static unsafe void GlobalParam_SetCredit(GLOBALPARAM* self, byte p_credit)
	{
		self->Credit = p_credit;
	}

	public static unsafe void GlobalParam_DecrementCredit(GLOBALPARAM* self)
	{
		// No lower bound is checked here.
		self->Credit = self->Credit - 1;
	}

	public static unsafe int GlobalParam_GetCredit(GLOBALPARAM* self)
	{
		int credit;
		credit = self->Credit;
		return credit;
	}

	/// <summary>
	/// Returns the UFPS pointer itself, reinterpreted as a font, so the font object has to be the
	/// first member of UFPS, at offset 0.
	/// </summary>
	public static unsafe UGDIFONT* UFps_GetFont(UFPS* self)
	{
		return (UGDIFONT*)self;
	}

	public static unsafe void UD3D_DrawText(UD3D* self, sbyte* p_Str, uint p_X, uint p_Y)
	{
		// The first 32-bit value of UD3D is passed as the font handle to UGdiFont_DrawText;
		// UD3D_SetTextColor reads the same slot.
		UGdiFont_DrawText(*(int*)self, p_Str, p_X, p_Y);
	}

	public static unsafe void UD3D_SetTextColor(UD3D* self, uint col)
	{
		UGdiFont_SetColor(*(int*)self, col);
	}

	public static unsafe uint GlobalParam_GetScoreMax(GLOBALPARAM* self)
	{
		uint score_max;
		score_max = self->Score_max;
		return score_max;
	}

	public static unsafe void GlobalParam_SetDifficulty(GLOBALPARAM* self, byte p_Difficulty)
	{
		self->Difficulty = p_Difficulty;
	}

	/// <summary>
	/// Runs the destructor, then frees the memory only when bit 0 of b is set; passing 0 destroys
	/// the object in place and leaves its storage to its owner. The pointer is returned either way,
	/// so after a freeing call it must not be dereferenced. Every other *_Delete method in this
	/// class follows the same pattern.
	/// </summary>
	public static unsafe void* UFps_Delete(UFPS* self, uint b)
	{
		UFps_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* TeamLogo_Delete(UCTEAMLOGO* self, uint b)
	{
		TeamLogo_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* Title_Delete(UTITLE* self, uint b)
	{
		Title_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* ChangeWeapons_Delete(UCCHANGEWEPONS* self, uint b)
	{
		ChangeWeapons_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* Stage1_Delete(STAGE1* self, uint b)
	{
		Stage1_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* Stage2_Delete(STAGE2* self, uint b)
	{
		Stage2_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* GameOver_Delete(GAMEOVER* self, uint b)
	{
		GameOver_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* UDSound_Delete(UDSOUND* self, uint b)
	{
		UDSound_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* MyUDInput_Delete(MYUDINPUT* self, uint b)
	{
		MyUDInput_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* MyUD3D_Delete(MYUD3D* self, uint b)
	{
		MyUD3D_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* UDShow_Delete(UDSHOW* self, uint b)
	{
		UDShow_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Forwards to the base input destructor by treating MYUDINPUT as a UDINPUT at the same
	/// address.
	/// </summary>
	public static unsafe void MyUDInput_Destruct(MYUDINPUT* self)
	{
		UDInput_Destruct((UDINPUT*)self);
	}

	public static unsafe D3DXMATRIX* ConstructMatrix(D3DXMATRIX* self, _D3DMATRIX* source)
	{
		// The 64 bytes are the sixteen 4-byte floats of a 4×4 matrix.
		memcpy((void*)self, (void*)source, 64u);
		return self;
	}

	public static unsafe D3DXMATRIX* ConstructMatrix(D3DXMATRIX* self, float _11, float _12, float _13, float _14, float _21, float _22, float _23, float _24, float _31, float _32, float _33, float _34, float _41, float _42, float _43, float _44)
	{
		self->_11 = _11;
		self->_12 = _12;
		self->_13 = _13;
		self->_14 = _14;
		self->_21 = _21;
		self->_22 = _22;
		self->_23 = _23;
		self->_24 = _24;
		self->_31 = _31;
		self->_32 = _32;
		self->_33 = _33;
		self->_34 = _34;
		self->_41 = _41;
		self->_42 = _42;
		self->_43 = _43;
		self->_44 = _44;
		return self;
	}

	public static unsafe _D3DXMATRIXA16* ConstructMatrixA16(_D3DXMATRIXA16* self, _D3DMATRIX* source)
	{
		// The cast relies on _D3DXMATRIXA16 starting with the same sixteen floats as D3DXMATRIX.
		ConstructMatrix((D3DXMATRIX*)self, source);
		return self;
	}

	public static unsafe ID3DXMesh* Mesh_GetLocalMesh(CD3DMesh* self)
	{
		return (ID3DXMesh*)self->m_pLocalMesh;
	}

	public static unsafe _D3DXFRAME* MeshAnimation_GetFrameRoot(CD3DMeshAnimation* self)
	{
		return (_D3DXFRAME*)self->m_pFrameRoot;
	}

	public static unsafe IDirect3DTexture9* MeshAnimation_GetShadowTexture(CD3DMeshAnimation* self)
	{
		return (IDirect3DTexture9*)self->m_pShadowTexture;
	}

	public static unsafe int MeshAnimation_GetD3D(CD3DMeshAnimation* self)
	{
		return self->m_pD3D;
	}

	public static unsafe void MeshAnimationToShadow_DrawFrame(CD3DMeshAnimationToShadow* self, UD3D* ud3d, _D3DXFRAME* pFrame)
	{
		// Walks the frame hierarchy depth-first. Every mesh container of this frame is drawn in
		// list order, then the sibling chain is walked, then the first child with its own
		// siblings. Siblings are reached by recursion rather than a loop, so the call depth grows
		// with the length of each sibling chain as well as with the depth of the tree.
		_D3DXMESHCONTAINER* meshContainer = pFrame->pMeshContainer;
		while (meshContainer != null)
		{
			MeshAnimationToShadowDrawContainer(self, ud3d, meshContainer, pFrame);
			meshContainer = meshContainer->pNextMeshContainer;
		}
		if (pFrame->pFrameSibling != null)
		{
			MeshAnimationToShadow_DrawFrame(self, ud3d, pFrame->pFrameSibling);
		}
		if (pFrame->pFrameFirstChild != null)
		{
			MeshAnimationToShadow_DrawFrame(self, ud3d, pFrame->pFrameFirstChild);
		}
	}

	public static unsafe void MeshAnimationToShadow_Draw(CD3DMeshAnimationToShadow* self, UD3D* ud3d)
	{
		// Starts the walk at the root frame; the cast treats this object as a CD3DMeshAnimation at
		// the same address.
		MeshAnimationToShadow_DrawFrame(self, ud3d, MeshAnimation_GetFrameRoot((CD3DMeshAnimation*)self));
	}

	public static unsafe void MeshAnimationToShader_DrawFrame(CD3DMeshAnimationToShader* self, _D3DXFRAME* pFrame)
	{
		// Same traversal order as the shadow version, without the UD3D argument.
		_D3DXMESHCONTAINER* meshContainer = pFrame->pMeshContainer;
		while (meshContainer != null)
		{
			MeshAnimationToShaderDrawContainer(self, meshContainer, pFrame);
			meshContainer = meshContainer->pNextMeshContainer;
		}
		if (pFrame->pFrameSibling != null)
		{
			MeshAnimationToShader_DrawFrame(self, pFrame->pFrameSibling);
		}
		if (pFrame->pFrameFirstChild != null)
		{
			MeshAnimationToShader_DrawFrame(self, pFrame->pFrameFirstChild);
		}
	}

	public static unsafe void MeshAnimationToShader_Draw(CD3DMeshAnimationToShader* self)
	{
		MeshAnimationToShader_DrawFrame(self, MeshAnimation_GetFrameRoot((CD3DMeshAnimation*)self));
	}

	public static unsafe int MeshSkinAnimationToShader_Load(CD3DMeshSkinAnimationToShader* self, UD3D* ud3d, sbyte* xFilename, sbyte* texFilename, uint dwFVF, int p_SkinningMethod)
	{
		int num;
		// With no animation controller, the requested skinning method is replaced by 1 before
		// creation; otherwise the caller's value passes through. The result of
		// MeshAnimation_Create is returned unchanged.
		if (self->m_pAnimController == 0)
		{
			p_SkinningMethod = 1;
		}
		num = MeshAnimation_Create((CD3DMeshAnimation*)self, ud3d, xFilename, texFilename, dwFVF, p_SkinningMethod);
		return num;
	}

	public static unsafe void MeshSkinAnimationToShader_DrawFrame(CD3DMeshSkinAnimationToShader* self, _D3DXFRAME* pFrame)
	{
		// Same frame walk as the other DrawFrame methods, drawing each container through the
		// skinning path.
		_D3DXMESHCONTAINER* meshContainer = pFrame->pMeshContainer;
		while (meshContainer != null)
		{
			MeshSkinAnimationToShaderDrawContainer(self, meshContainer, pFrame);
			meshContainer = meshContainer->pNextMeshContainer;
		}
		if (pFrame->pFrameSibling != null)
		{
			MeshSkinAnimationToShader_DrawFrame(self, pFrame->pFrameSibling);
		}
		if (pFrame->pFrameFirstChild != null)
		{
			MeshSkinAnimationToShader_DrawFrame(self, pFrame->pFrameFirstChild);
		}
	}

	public static unsafe void MeshSkinAnimationToShader_Draw(CD3DMeshSkinAnimationToShader* self)
	{
		MeshSkinAnimationToShader_DrawFrame(self, MeshAnimation_GetFrameRoot((CD3DMeshAnimation*)self));
	}

	public static unsafe IDirect3DTexture9* Caustic_GetTexture(CAUSTIC* self)
	{
		return (IDirect3DTexture9*)self->Caustic1;
	}

	public static unsafe MYUD3D._SHIMMER_PARAM* ShimmerParam_Construct(MYUD3D._SHIMMER_PARAM* self)
	{
		// Constructs the two vectors at byte offsets 0 and 12, each three floats wide.
		ConstructVector3((D3DXVECTOR3*)self);
		ConstructVector3((D3DXVECTOR3*)((byte*)self + 12));
		return self;
	}

	public static unsafe MYUD3D._BLURFILTER5_PtARAM* BlurFilter5Param_Construct(MYUD3D._BLURFILTER5_PtARAM* self)
	{
		// Only the two-float vector at the start of the parameter block is constructed.
		ConstructVector2((D3DXVECTOR2*)self);
		return self;
	}

	public static unsafe void* TexelAnimation_Delete(TEXEL_ANIMATION* self, uint b)
	{
		TexelAnimation_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* TexelAnimation2_Delete(TEXEL_ANIMATION2* self, uint b)
	{
		TexelAnimation2_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* ShadowVolume_Delete(SHADOW_VOLUME* self, uint b)
	{
		ShadowVolume_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void MyUD3D_DeleteEffects(MYUD3D* self)
	{
		// Each effect is held as an int address. When that address is nonzero, the effect is
		// destroyed and freed with flag 1, and the field is then zeroed, so a second call does
		// nothing and no stale address remains. Effects are released in a fixed order, BumpMap2
		// first and WaveShader last.
		if (self->BumpMap2 != 0)
		{
			BUMPMAP2* bumpMap = (BUMPMAP2*)self->BumpMap2;
			if (bumpMap != null)
			{
				BumpMap2_Delete(bumpMap, 1u);
			}
			self->BumpMap2 = 0;
		}
		if (self->FhongShade != 0)
		{
			FHONG_SHADE* fhongShade = (FHONG_SHADE*)self->FhongShade;
			if (fhongShade != null)
			{
				FhongShade_Delete(fhongShade, 1u);
			}
			self->FhongShade = 0;
		}
		if (self->Crossfilter != 0)
		{
			CROSSFILTER* crossfilter = (CROSSFILTER*)self->Crossfilter;
			if (crossfilter != null)
			{
				CrossFilter_Delete(crossfilter, 1u);
			}
			self->Crossfilter = 0;
		}
		if (self->RefractiveShade1 != 0)
		{
			REFRACTIVE_SHADE1* refractiveShade = (REFRACTIVE_SHADE1*)self->RefractiveShade1;
			if (refractiveShade != null)
			{
				RefractiveShade1_Delete(refractiveShade, 1u);
			}
			self->RefractiveShade1 = 0;
		}
		if (self->DepthOfField != 0)
		{
			DEPTH_OF_FIELD* depthOfField = (DEPTH_OF_FIELD*)self->DepthOfField;
			if (depthOfField != null)
			{
				DepthOfField_Delete(depthOfField, 1u);
			}
			self->DepthOfField = 0;
		}
		if (self->BlurFilter != 0)
		{
			BLURFILTER5* blurFilter5 = (BLURFILTER5*)self->BlurFilter;
			if (blurFilter5 != null)
			{
				BlurFilter5_Delete(blurFilter5, 1u);
			}
			self->BlurFilter = 0;
		}
		if (self->BlurFilter4 != 0)
		{
			BLURFILTER4* blurFilter4 = (BLURFILTER4*)self->BlurFilter4;
			if (blurFilter4 != null)
			{
				BlurFilter4_Delete(blurFilter4, 1u);
			}
			self->BlurFilter4 = 0;
		}
		if (self->Lambert != 0)
		{
			LAMBERT* lambert = (LAMBERT*)self->Lambert;
			if (lambert != null)
			{
				Lambert_Delete(lambert, 1u);
			}
			self->Lambert = 0;
		}
		if (self->LambertSkin != 0)
		{
			LAMBERT_SKIN* lambertSkin = (LAMBERT_SKIN*)self->LambertSkin;
			if (lambertSkin != null)
			{
				LambertSkin_Delete(lambertSkin, 1u);
			}
			self->LambertSkin = 0;
		}
		if (self->LambertSkinMembrane != 0)
		{
			LAMBERT_SKIN_MEMBRANE* lambertSkinMembrane = (LAMBERT_SKIN_MEMBRANE*)self->LambertSkinMembrane;
			if (lambertSkinMembrane != null)
			{
				LambertSkinMembrane_Delete(lambertSkinMembrane, 1u);
			}
			self->LambertSkinMembrane = 0;
		}
		if (self->LambertSkinCaustic != 0)
		{
			LAMBERT_SKIN_CAUSTIC* lambertSkinCaustic = (LAMBERT_SKIN_CAUSTIC*)self->LambertSkinCaustic;
			if (lambertSkinCaustic != null)
			{
				LambertSkinCaustic_Delete(lambertSkinCaustic, 1u);
			}
			self->LambertSkinCaustic = 0;
		}
		if (self->Shimmer != 0)
		{
			SHIMMER* shimmer = (SHIMMER*)self->Shimmer;
			if (shimmer != null)
			{
				Shimmer_Delete(shimmer, 1u);
			}
			self->Shimmer = 0;
		}
		if (self->UcSquare1 != 0)
		{
			UCSQUARE1* square = (UCSQUARE1*)self->UcSquare1;
			if (square != null)
			{
				DeleteSquare(square, 1u);
			}
			self->UcSquare1 = 0;
		}
		if (self->Caustic != 0)
		{
			CAUSTIC* caustic = (CAUSTIC*)self->Caustic;
			if (caustic != null)
			{
				Caustic_Delete(caustic, 1u);
			}
			self->Caustic = 0;
		}
		if (self->FogShader != 0)
		{
			FOG_SHADER* fogShader = (FOG_SHADER*)self->FogShader;
			if (fogShader != null)
			{
				FogShader_Delete(fogShader, 1u);
			}
			self->FogShader = 0;
		}
		if (self->Stealth != 0)
		{
			STEALTH* stealth = (STEALTH*)self->Stealth;
			if (stealth != null)
			{
				Stealth_Delete(stealth, 1u);
			}
			self->Stealth = 0;
		}
		if (self->WaveShader != 0)
		{
			WAVE_SHADER* waveShader = (WAVE_SHADER*)self->WaveShader;
			if (waveShader != null)
			{
				WaveShader_Delete(waveShader, 1u);
			}
			self->WaveShader = 0;
		}
	}

	public static unsafe void* BumpMap2_Delete(BUMPMAP2* self, uint b)
	{
		BumpMap2_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* FhongShade_Delete(FHONG_SHADE* self, uint b)
	{
		FhongShade_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* CrossFilter_Delete(CROSSFILTER* self, uint b)
	{
		CrossFilter_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* RefractiveShade1_Delete(REFRACTIVE_SHADE1* self, uint b)
	{
		RefractiveShade1_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* DepthOfField_Delete(DEPTH_OF_FIELD* self, uint b)
	{
		DepthOfField_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* BlurFilter5_Delete(BLURFILTER5* self, uint b)
	{
		BlurFilter5_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* BlurFilter4_Delete(BLURFILTER4* self, uint b)
	{
		BlurFilter4_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* Lambert_Delete(LAMBERT* self, uint b)
	{
		Lambert_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* LambertSkin_Delete(LAMBERT_SKIN* self, uint b)
	{
		LambertSkin_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* LambertSkinMembrane_Delete(LAMBERT_SKIN_MEMBRANE* self, uint b)
	{
		LambertSkinMembrane_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* LambertSkinCaustic_Delete(LAMBERT_SKIN_CAUSTIC* self, uint b)
	{
		LambertSkinCaustic_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* Shimmer_Delete(SHIMMER* self, uint b)
	{
		Shimmer_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* Caustic_Delete(CAUSTIC* self, uint b)
	{
		Caustic_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* FogShader_Delete(FOG_SHADER* self, uint b)
	{
		FogShader_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* Stealth_Delete(STEALTH* self, uint b)
	{
		Stealth_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void* WaveShader_Delete(WAVE_SHADER* self, uint b)
	{
		WaveShader_Destruct(self);
		if ((b & 1) != 0)
		{
			@delete((void*)self);
		}
		return (void*)self;
	}

	public static unsafe void MyUD3D_AddShimmer(MYUD3D* self, D3DXVECTOR3* pPos, D3DXVECTOR3* pDir, float pSize)
	{
		// Nothing is spawned unless UcSquare1 exists and Shimmer_IsValid reports it active.
		if (self->UcSquare1 == 0 || Shimmer_IsValid(GetShimmer(self)) == 0)
		{
			return;
		}
		// The pool has 500 slots of 32 bytes, starting at byte 236 of MYUD3D: position at 0,
		// direction at 12, size at 24 and a life byte at 28. A slot is free when its life is 0,
		// and the first free one is taken. If all 500 are alive, the request is dropped without
		// notice. Example: slot 3 starts at 236 + 3 × 32 = 332.
		for (int index = 0; index < 500; index++)
		{
			byte* snow = (byte*)self + 236 + index * 32;
			if (snow[28] == 0)
			{
				// A life of 50 lasts 10 updates, because MyUD3D_UpdateShimmer subtracts 5 each
				// time.
				snow[28] = 50;
				// Position and direction are copied as 12 bytes each, three floats apiece.
				memcpy((void*)snow, (void*)pPos, 12u);
				memcpy((void*)(snow + 12), (void*)pDir, 12u);
				*(float*)(snow + 24) = pSize;
				break;
			}
		}
	}

	public static unsafe void MyUD3D_UpdateShimmer(MYUD3D* self)
	{
		// This is the same guard as in MyUD3D_AddShimmer, so while the effect is missing or
		// inactive, particles neither move nor age.
		if (self->UcSquare1 == 0 || Shimmer_IsValid(GetShimmer(self)) == 0)
		{
			return;
		}
		for (int index = 0; index < 500; index++)
		{
			byte* snow = (byte*)self + 236 + index * 32;
			if (snow[28] != 0)
			{
				// Life drops by 5 and the position moves by the direction vector in the same
				// update, including the update that brings life to 0.
				snow[28] = (byte)(snow[28] - 5);
				*(float*)snow += *(float*)(snow + 12);
				*(float*)(snow + 4) += *(float*)(snow + 16);
				*(float*)(snow + 8) += *(float*)(snow + 20);
			}
		}
	}

	/// <summary>
	/// Starts a blur: texel offset, per-update decrease, starting level and a number of updates to
	/// wait before fading begins. Ignored when BlurFilter5_IsValid reports the filter unavailable.
	/// </summary>
	public static unsafe void MyUD3D_StartBlur(MYUD3D* self, D3DXVECTOR2* pTexel, float pPow, float pLevel, byte pWait)
	{
		if (BlurFilter5_IsValid(GetBlurFilter5(self)) != 0)
		{
			// Copies 8 bytes, the two floats of the texel offset; every parameter is overwritten,
			// even if an earlier blur is still fading.
			memcpy((void*)&self->Blur_texel, (void*)pTexel, 8u);
			self->Blur_pow = pPow;
			self->Blur_level = pLevel;
			self->Blur_wait = pWait;
		}
	}

	public static unsafe void MyUD3D_UpdateBlur(MYUD3D* self)
	{
		// A level of exactly 0 marks the blur as finished, so nothing is counted down and
		// MyUD3D_DrawBlur draws nothing.
		if (BlurFilter5_IsValid(GetBlurFilter5(self)) != 0 && self->Blur_level != 0f)
		{
			// The wait counter is used up first, one per update, and the level only starts to fall
			// once it reaches 0.
			if (self->Blur_wait == 0)
			{
				self->Blur_level = self->Blur_level - self->Blur_pow;
				// The check truncates to int, so any level below 1.0 snaps to 0. Example: level 3
				// with pow 1.2 becomes 1.8, then 0.6, which truncates to 0 and ends the blur on
				// the second fading update.
				if ((int)self->Blur_level <= 0)
				{
					self->Blur_level = 0f;
				}
			}
			else
			{
				self->Blur_wait = (byte)(self->Blur_wait - 1);
			}
		}
	}

	public static unsafe void MyUD3D_DrawBlur(MYUD3D* self)
	{
		if (BlurFilter5_IsValid(GetBlurFilter5(self)) != 0 && self->Blur_level != 0f)
		{
			// Draws with the current texel offset and level; the cast passes this MYUD3D as its
			// UD3D.
			BlurFilter5_Draw((BLURFILTER5*)self->BlurFilter, (UD3D*)self, &self->Blur_texel, self->Blur_level);
		}
	}

	public static unsafe UCPARAMFRAME* ParamFrame_Construct(UCPARAMFRAME* self)
	{
		// Zeroes the eleven handle fields only; the animation fields are set by ParamFrame_Reset,
		// not here.
		self->PFlame = 0;
		self->PText = 0;
		self->PFire = 0;
		self->PStealth = 0;
		self->PGlow = 0;
		self->POct_ring = 0;
		self->PLaser = 0;
		self->PSquare1_hit = 0;
		self->PWave_hit = 0;
		self->P_sequin = 0;
		self->PScore = 0;
		return self;
	}

	public static unsafe void ParamFrame_Reset(UCPARAMFRAME* self)
	{
		// Starts one animation cycle: a hold of 30 updates, full alpha, zero length and a speed of
		// 0.1.
		self->P_count = 0;
		self->P_alpha = 255;
		self->P_length = 0f;
		self->P_speed = 0.1f;
	}

	/// <summary>
	/// Inputs 44 or 260 clear PScore and call GlobalParam_IncrementRemaining.
	/// </summary>
	public static unsafe void ParamFrame_Update(UCPARAMFRAME* self, MYUDINPUT* udinput, GLOBALPARAM* GlobalParam)
	{
		// Key code 44 or 260 (second argument 0) plays the PScore sound, rewinds it to position 0
		// and raises the remaining count through GlobalParam_IncrementRemaining.
		if (IsKeyDown((UDINPUT*)udinput, 44, 0) > 0 || IsKeyDown((UDINPUT*)udinput, 260, 0) > 0)
		{
			PlaySoundBuffer(self->PScore, 0u, 0u);
			SetSoundBufferPosition(self->PScore, 0u);
			GlobalParam_IncrementRemaining(GlobalParam);
		}
		// P_count counts up to 30 before any fading starts.
		if (self->P_count < 30)
		{
			self->P_count = (byte)(self->P_count + 1);
		}
		else
		{
			// Speed decays by a factor of 0.88 per update. Since 0.1 × 0.88^18 is about 0.01002,
			// still above 0.01, the 19th decay step brings it to about 0.0088 and the cycle
			// resets. Alpha falls by 17 per step and reaches exactly 0 after 15 steps (255 / 17);
			// the nonzero check holds it at 0 for the steps that remain.
			self->P_speed = self->P_speed * 0.88f;
			if (self->P_alpha != 0)
			{
				self->P_alpha = (byte)(self->P_alpha - 17);
			}
			if (self->P_speed > 0.01f)
			{
				self->P_length = self->P_length + self->P_speed;
			}
			else
			{
				ParamFrame_Reset(self);
			}
		}
		// The else-if chain catches up only one of the three weapon levels per update. If two rise
		// together, the second is picked up on the next update and restarts the flash, and each
		// catch-up sets alpha to 255 and scale to 1.
		if (self->P_score < GlobalParam_GetWeaponLevel(GlobalParam, 0))
		{
			self->P_score = GlobalParam_GetWeaponLevel(GlobalParam, 0);
			self->P_s_alpha = 255;
			self->P_s_scale = 1f;
		}
		else if (self->P_score2 < GlobalParam_GetWeaponLevel(GlobalParam, 1))
		{
			self->P_score2 = GlobalParam_GetWeaponLevel(GlobalParam, 1);
			self->P_s_alpha = 255;
			self->P_s_scale = 1f;
		}
		else if (self->P_score3 < GlobalParam_GetWeaponLevel(GlobalParam, 2))
		{
			self->P_score3 = GlobalParam_GetWeaponLevel(GlobalParam, 2);
			self->P_s_alpha = 255;
			self->P_s_scale = 1f;
		}
		else if (self->P_s_alpha != 0)
		{
			// With no new level, the flash fades: alpha drops by 15 per update and reaches 0 after
			// 17 updates, while the scale grows by 5 percent each time.
			self->P_s_alpha = (byte)(self->P_s_alpha - 15);
			self->P_s_scale = self->P_s_scale * 1.05f;
		}
	}

	public static unsafe void ParamFrame_PauseSound(UCPARAMFRAME* self)
	{
		PauseSoundBuffer(self->PScore);
	}

	/// <summary>
	/// PScore is cleared only when GetSoundBufferStatus reports a nonzero state.
	/// </summary>
	public static unsafe void ParamFrame_ResumeSound(UCPARAMFRAME* self)
	{
		// Playback restarts only when GetSoundBufferStatus returns nonzero. No rewind is issued
		// here, unlike the key press in ParamFrame_Update.
		if (GetSoundBufferStatus((USOUNDBUFFER*)self->PScore) != 0)
		{
			PlaySoundBuffer(self->PScore, 0u, 0u);
		}
	}

	public static unsafe byte SetEnemyRectTable(_ENEMY_RECT_TABLE* enemy_rect_table, D3DXVECTOR3* p_pos, _D3DRECTF* p_rect, byte p_rect_count, int p_hit_enable, int p_ex_type, uint p_shield, int p_fhoton_flg, _D3DXMATRIXA16* p_matrotation, D3DXVECTOR3* p_bbpos)
	{
		byte index;
		// The table holds 50 entries of 132 bytes, searched from the first. An entry is free when
		// its int at offset 24 is 0, and that field is set to 1 when the entry is claimed.
		// Example: with entries 0 to 4 in use, entry 5 is filled and 6 is returned.
		for (index = 0; index < 50; index++)
		{
			byte* entry = (byte*)enemy_rect_table + index * 132;
			if (*(int*)(entry + 24) == 0)
			{
				// Entry layout: position at 0, the rect pointer stored as an int at 12, the rect
				// count byte at 16, the hit flag at 20, the in-use flag at 24, the type at 28, the
				// shield at 32, the flag at 36, a zeroed int at 40, the 64-byte rotation matrix at
				// 44 and 24 bytes from p_bbpos at 108, which ends exactly at 132.
				memcpy((void*)entry, (void*)p_pos, 12u);
				*(int*)(entry + 12) = (int)p_rect;
				*(entry + 16) = p_rect_count;
				*(int*)(entry + 20) = p_hit_enable;
				*(int*)(entry + 24) = 1;
				*(int*)(entry + 28) = p_ex_type;
				*(int*)(entry + 32) = (int)p_shield;
				*(int*)(entry + 36) = p_fhoton_flg;
				*(int*)(entry + 40) = 0;
				// When p_matrotation or p_bbpos is null, those bytes keep whatever an earlier
				// occupant of the entry left there.
				if (p_matrotation != null)
				{
					memcpy((void*)(entry + 44), (void*)p_matrotation, 64u);
				}
				if (p_bbpos != null)
				{
					memcpy((void*)(entry + 108), (void*)p_bbpos, 24u);
				}
				// Returns the slot number plus one for a filled entry, and 0 when all 50 are in use.
				return (byte)(index + 1);
			}
		}
		return 0;
	}
}
