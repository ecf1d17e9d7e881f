/*
 * Low-level helpers for a Direct3D game that take a raw pointer to an engine object and read or
 * write its fields at fixed byte offsets. Pointer-valued fields are kept as 32-bit ints and cast
 * back when used. Construct functions set fields to zero or fixed starting values and return the
 * same pointer. Delete functions run the matching destruct step and free the memory only when bit
 * 0 of flags is set. Drawing helpers pass stored textures, vertex formats and buffers to
 * render-state wrappers on UD3D, and container objects such as BACKIMAGE1 and ENEMYBASE1 forward
 * each frame's scroll, hit-check and draw calls to sub-objects embedded at fixed offsets.
 */
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyVersion("0.0.0.0")]
internal partial class Module
{
    /// <summary>
    /// Keeps pEdges as a set of undirected edges, two ushorts per edge. An edge already present in
    /// either direction is removed and any other is appended, so an edge passed twice cancels out
    /// and only edges passed an odd number of times remain. Removal moves the last edge into the
    /// freed slot, so order is not kept. Example: [(1,2),(3,4),(5,6)] with count 3, add (4,3): it
    /// matches at index 1, (5,6) is copied there and the count becomes 2, giving [(1,2),(5,6)].
    /// </summary>
    public static unsafe void ShadowVolume_AddEdge(SHADOW_VOLUME* self,
                                  ushort* pEdges,
                                  uint* dwNumEdges,
                                  ushort v0,
                                  ushort v1)
    {
      for (uint i = 0; i < *dwNumEdges; i++)
      {
        if ((pEdges[i * 2 + 0] == v0 && pEdges[i * 2 + 1] == v1) ||
            (pEdges[i * 2 + 0] == v1 && pEdges[i * 2 + 1] == v0))
        {
          // With a single edge there is nothing to move, and the count just drops to 0. When the
          // match is the last edge, the copy writes that edge onto itself, which changes nothing.
          if (*dwNumEdges > 1)
          {
            pEdges[i * 2 + 0] = pEdges[(*dwNumEdges - 1) * 2 + 0];
            pEdges[i * 2 + 1] = pEdges[(*dwNumEdges - 1) * 2 + 1];
          }
          *dwNumEdges = *dwNumEdges - 1;
          return;
        }
      }
      // Appending writes at index count*2, so the caller must size pEdges for two ushorts per edge
      // up to the largest count it can reach.
      pEdges[*dwNumEdges * 2 + 0] = v0;
      pEdges[*dwNumEdges * 2 + 1] = v1;
      *dwNumEdges = *dwNumEdges + 1;
    }

    /// <summary>
    /// Two-sided stencil with pass operations 7 and 8 and cull mode 1 is switched on only when the
    /// int flag at offset 384012 is nonzero. With the flag zero, no stencil state is changed here.
    /// </summary>
    public static unsafe void ShadowVolume_SetStencilStates(SHADOW_VOLUME* self, UD3D* ud3d)
    {
      if (*(int*)((byte*)self + 384012) != 0)
      {
        SetTwoSidedStencilMode(ud3d, 1);
        SetStencilPass(ud3d, 7);
        SetCcwStencilPass(ud3d, 8);
        SetCullMode(ud3d, 1);
      }
    }

    public static unsafe void ShadowVolume_DrawShadow(SHADOW_VOLUME* self, UD3D* ud3d)
    {
      // Pairs with the state set in ShadowVolume_SetStencilStates when the same flag is set.
      if (*(int*)((byte*)self + 384012) != 0)
        SetTwoSidedStencilMode(ud3d, 0);
      // Renders with preset 11, the vertex format from the first field and the buffer at offset 4
      // as stream 0 with a 20-byte stride. It draws two primitives of type 5 from vertex 0, then
      // switches to preset 12.
      SetRenderStatePreset(ud3d, 11);
      SetFVF(ud3d, (uint)*(int*)self);
      SetStreamSource(ud3d, 0u, *(int*)((byte*)self + 4), 0u, 20u);
      DrawPrimitive(ud3d, 5, 0u, 2u);
      SetRenderStatePreset(ud3d, 12);
    }

    public static unsafe SHIMMER* Shimmer_Construct(SHIMMER* self)
    {
      // Both matrices are set before the int fields are cleared; the first field at offset 0 acts
      // as the loaded/ready flag that Shimmer_IsValid tests.
      ConstructMatrix((D3DXMATRIX*)((byte*)self + 44));
      ConstructMatrix((D3DXMATRIX*)((byte*)self + 108));
      *(int*)self = 0;
      // The loop clears the ints at 24 and 28 and at 12 and 16. Together with the single stores
      // after it, every int from offset 12 through 40 ends at zero.
      for (int i = 0; i < 2; i++)
      {
        *(int*)((byte*)self + 24 + i * 4) = 0;
        *(int*)((byte*)self + 12 + i * 4) = 0;
      }
      *(int*)((byte*)self + 32) = 0;
      *(int*)((byte*)self + 36) = 0;
      *(int*)((byte*)self + 40) = 0;
      *(int*)((byte*)self + 20) = 0;
      return self;
    }

    /// <summary>
    /// Returns 1 when the first field is nonzero and 0 otherwise. A freshly constructed object
    /// gives 0, since Shimmer_Construct clears that field.
    /// </summary>
    public static unsafe int Shimmer_IsValid(SHIMMER* self)
    {
      int result;
      if (*(int*)self != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    /// <summary>
    /// Returns the same address reinterpreted, so the floats read through it are x then y, and
    /// writes through it change the vector itself.
    /// </summary>
    public static unsafe float* Vector2ToFloatPointer(D3DXVECTOR2* self)
    {
      return (float*)self;
    }

    /// <summary>
    /// Clearing the first field and the enable flag at 192 makes Stealth_IsEnabled report 0 for a
    /// new object. The ints at 184, 188 and 196 are cleared as well.
    /// </summary>
    public static unsafe STEALTH* Stealth_Construct(STEALTH* self)
    {
      ConstructMatrix((D3DXMATRIX*)((byte*)self + 56));
      ConstructMatrix((D3DXMATRIX*)((byte*)self + 120));
      *(int*)self = 0;
      *(int*)((byte*)self + 184) = 0;
      *(int*)((byte*)self + 188) = 0;
      *(int*)((byte*)self + 196) = 0;
      *(int*)((byte*)self + 192) = 0;
      return self;
    }

    public static unsafe int Stealth_IsEnabled(STEALTH* self)
    {
      int result;
      // Needs both a loaded first field and the enable flag at offset 192 set by Stealth_SetEnable;
      // either one zero gives 0.
      if (*(int*)self != 0 && *(int*)((byte*)self + 192) != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    /// <summary>
    /// Stores the value as given, so any nonzero Enable counts as enabled. It does not touch the
    /// first field, which must also be nonzero for Stealth_IsEnabled to return 1.
    /// </summary>
    public static unsafe void Stealth_SetEnable(STEALTH* self, int Enable)
    {
      *(int*)((byte*)self + 192) = Enable;
    }

    /// <summary>
    /// Constructs two matrices at offsets 36 and 100 and clears the first three ints.
    /// TexelAnimation_IsValid returns 0 until the first field is set.
    /// </summary>
    public static unsafe TEXEL_ANIMATION* TexelAnimation_Construct(TEXEL_ANIMATION* self)
    {
      ConstructMatrix((D3DXMATRIX*)((byte*)self + 36));
      ConstructMatrix((D3DXMATRIX*)((byte*)self + 100));
      *(int*)self = 0;
      *(int*)((byte*)self + 4) = 0;
      *(int*)((byte*)self + 8) = 0;
      return self;
    }

    public static unsafe int TexelAnimation_IsValid(TEXEL_ANIMATION* self)
    {
      int result;
      if (*(int*)self != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    /// <summary>
    /// Differs from TexelAnimation_Construct only in layout: the matrices sit at 32 and 96, and two
    /// ints are cleared instead of three.
    /// </summary>
    public static unsafe TEXEL_ANIMATION2* TexelAnimation2_Construct(TEXEL_ANIMATION2* self)
    {
      ConstructMatrix((D3DXMATRIX*)((byte*)self + 32));
      ConstructMatrix((D3DXMATRIX*)((byte*)self + 96));
      *(int*)self = 0;
      *(int*)((byte*)self + 4) = 0;
      return self;
    }

    public static unsafe int TexelAnimation2_IsValid(TEXEL_ANIMATION2* self)
    {
      int result;
      if (*(int*)self != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    /// <summary>
    /// Forwards to the CRT multibyte search _mbsstr, returning a pointer into _s1 at the first
    /// match of _s2, or null when there is none.
    /// </summary>
    public static unsafe sbyte* _tcsstr(sbyte* _s1, sbyte* _s2)
    {
      return (sbyte*)_mbsstr((byte*)_s1, (byte*)_s2);
    }

    public static unsafe float* Vector4ToFloatPointer(D3DXVECTOR4* self)
    {
      return (float*)self;
    }

    /// <summary>
    /// Returns a pointer into the object itself at offset 100, not a copy. The name is valid only
    /// while the RESTORE_FILE lives and changes if that buffer is rewritten.
    /// </summary>
    public static unsafe sbyte* RestoreFile_GetRestoreFileName(RESTORE_FILE* self)
    {
      return (sbyte*)((byte*)self + 100);
    }

    /// <summary>
    /// Zeroes the first field and sixteen more ints between offsets 4 and 136. Offsets 16 and 40,
    /// which UD3D_IsAlphaFormat reads, are not among them.
    /// </summary>
    public static unsafe UD3D* UD3D_Construct(UD3D* self)
    {
      *(int*)((byte*)self + 4) = 0;
      *(int*)((byte*)self + 64) = 0;
      *(int*)((byte*)self + 84) = 0;
      *(int*)((byte*)self + 88) = 0;
      *(int*)((byte*)self + 92) = 0;
      *(int*)((byte*)self + 96) = 0;
      *(int*)((byte*)self + 100) = 0;
      *(int*)((byte*)self + 104) = 0;
      *(int*)((byte*)self + 108) = 0;
      *(int*)((byte*)self + 112) = 0;
      *(int*)((byte*)self + 116) = 0;
      *(int*)((byte*)self + 124) = 0;
      *(int*)((byte*)self + 128) = 0;
      *(int*)((byte*)self + 132) = 0;
      *(int*)((byte*)self + 136) = 0;
      *(int*)((byte*)self + 120) = 0;
      *(int*)self = 0;
      return self;
    }

    /// <summary>
    /// Destroys the font in place, then frees the memory only when bit 0 of flags is set. With
    /// flags 0 the storage stays with the caller, and the pointer is returned in both cases.
    /// </summary>
    public static unsafe void* UGdiFont_Delete(UGDIFONT* self, uint flags)
    {
      UGdiFont_Destruct(self);
      if ((flags & 1) != 0)
        delete(self);
      return self;
    }

    /// <summary>
    /// Applies the same destroy-then-maybe-free rule as UGdiFont_Delete, through
    /// RestoreFile_Destruct.
    /// </summary>
    public static unsafe void* RestoreFile_Delete(RESTORE_FILE* self, uint flags)
    {
      RestoreFile_Destruct(self);
      if ((flags & 1) != 0)
        delete(self);
      return self;
    }

    /// <summary>
    /// Returns 1 only when the format code at offset 16 is one of the listed values and the int at
    /// offset 40 is zero. Any other code, or a nonzero field at 40, gives 0.
    /// </summary>
    public static unsafe int UD3D_IsAlphaFormat(UD3D* self)
    {
      int result;
      int format = *(int*)((byte*)self + 16);
      if ((format == 21 || format == 25 ||
            format == 26 || format == 28 ||
            format == 29 || format == 35 ||
            format == 32 || format == 35 ||
            format == 36) &&
          *(int*)((byte*)self + 40) == 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    public static unsafe void UDInput_Destroy(UDINPUT* self)
    {
    }

    /// <summary>
    /// Clears two 270-byte key buffers that sit back to back. 0x10E is 270, so the first buffer
    /// spans offsets 16 to 285 and the second starts at 286.
    /// </summary>
    public static unsafe void UDInput_ClearKeyBuffers(UDINPUT* self)
    {
      memset((byte*)self + 16, 0, 0x10Eu);
      memset((byte*)self + 286, 0, 0x10Eu);
    }

    public static unsafe int UDInput_IsAnyKeyDown(UDINPUT* self, int pKeyMode, ushort* pNoCheckKey, ushort pNoCheckKeyCount)
    {
      // Key codes start at 1, so code 0 is never tested; the limit 270 matches the buffer size
      // cleared in UDInput_ClearKeyBuffers.
      for (ushort i = 1; i < 270; i++)
      {
        // The exclusion list is searched only when it is non-null and has entries. A null pointer
        // or a zero count means every key from 1 to 269 is checked.
        bool isExcluded = false;
        if (pNoCheckKey != null && pNoCheckKeyCount != 0)
        {
          for (ushort j = 0; j < pNoCheckKeyCount; j++)
          {
            if (i == pNoCheckKey[j])
            {
              isExcluded = true;
              break;
            }
          }
        }
        // Returns at the first non-excluded key that IsKeyDown reports above zero, so the scan is
        // O(270 × pNoCheckKeyCount) at worst.
        if (!isExcluded && IsKeyDown(self, i, pKeyMode) > 0)
          return 1;
      }
      return 0;
    }

    /// <summary>
    /// The key-code table starts at 0x22C, which is 556 = 286 + 270, right after the second key
    /// buffer. Each entry names a byte in the first buffer (offset 16 + code) whose bit 0x80 marks
    /// the key as pressed.
    /// </summary>
    public static unsafe int UDInput_IsNoKeyDown(UDINPUT* self)
    {
      int result;
      ushort i;
      for (i = 1; i < 270; i++)
      {
        ushort keyCode = *(ushort*)((byte*)self + 2 * i + 0x22C);
        if ((*((byte*)self + keyCode + 16) & 0x80) != 0)
          break;
      }
      // The loop breaks at the first pressed key, so i reaches 270 only when none of the 269
      // entries is pressed. For example, a pressed key at table index 5 leaves i at 5, and the
      // method returns 0.
      if (i == 270)
        result = 1;
      else
        result = 0;
      return result;
    }

    /// <summary>
    /// Reads the live state of virtual key 2, the right mouse button, through bit 0x8000 of
    /// GetAsyncKeyState. The self pointer is not used.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool UDInput_IsRightButtonDown(UDINPUT* self)
    {
      int pressed;
      if ((GetAsyncKeyState(2) & 0x8000) != 0)
        pressed = 1;
      else
        pressed = 0;
      return pressed != 0;
    }

    /// <summary>
    /// Same test as UDInput_IsRightButtonDown, for virtual key 1, the left mouse button.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool UDInput_IsLeftButtonDown(UDINPUT* self)
    {
      int pressed;
      if ((GetAsyncKeyState(1) & 0x8000) != 0)
        pressed = 1;
      else
        pressed = 0;
      return pressed != 0;
    }

    /// <summary>
    /// The float coordinates are cast to int, which truncates toward zero: (12.7, 3.9) moves the
    /// cursor to (12, 3), and (-0.5, 0) moves it to (0, 0). Returns the result of SetCursorPos,
    /// which is nonzero on success.
    /// </summary>
    public static unsafe int UDInput_SetCursorPosition(UDINPUT* self, D3DXVECTOR2* pCursorPos)
    {
      return SetCursorPos((int)*(float*)pCursorPos, (int)*((float*)pCursorPos + 1));
    }

    /// <summary>
    /// Clears the eight ints at offsets 0 through 28.
    /// </summary>
    public static unsafe UDSHOW* UDShow_Construct(UDSHOW* self)
    {
      *(int*)self = 0;
      *(int*)((byte*)self + 4) = 0;
      *(int*)((byte*)self + 8) = 0;
      *(int*)((byte*)self + 12) = 0;
      *(int*)((byte*)self + 16) = 0;
      *(int*)((byte*)self + 20) = 0;
      *(int*)((byte*)self + 24) = 0;
      *(int*)((byte*)self + 28) = 0;
      return self;
    }

    /// <summary>
    /// Runs CWaveFile_Destruct first, then frees the object only when bit 0 of flags is set.
    /// </summary>
    public static unsafe void* CWaveFile_Delete(CWaveFile* self, uint flags)
    {
      CWaveFile_Destruct(self);
      if ((flags & 1) != 0)
        delete(self);
      return (void*)self;
    }

    /// <summary>
    /// Clears the buffer field at 0 and the flag at 128, so destructing an object that was never
    /// opened calls CWaveFile_Close and frees nothing.
    /// </summary>
    public static unsafe CWaveFile* CWaveFile_Construct(CWaveFile* self)
    {
      *(int*)self = 0;
      *(int*)((byte*)self + 4) = 0;
      *(int*)((byte*)self + 144) = 0;
      *(int*)((byte*)self + 48) = 0;
      *(int*)((byte*)self + 128) = 0;
      return self;
    }

    public static unsafe void CWaveFile_Destruct(CWaveFile* self)
    {
      CWaveFile_Close(self);
      // The buffer in the first field is freed only when the flag at offset 128 is zero.
      // CWaveFile_OpenFromMemory sets that flag, so memory given by the caller is never freed here.
      if (*(int*)((byte*)self + 128) == 0 && *(int*)self != 0)
      {
        // The field is zeroed right after the free, so a repeated destruct sees 0 and skips the
        // delete.
        delete((void*)*(int*)self);
        *(int*)self = 0;
      }
    }

    /// <summary>
    /// Keeps the caller's format pointer in the first field and the data size at 140. The data
    /// pointer goes to 132, with a cursor at 136 that starts at the same address, and the flag at
    /// 128 marks the memory as not owned. All fields are stored before dwFlags is checked, so even
    /// a rejected call leaves the object pointing at the caller's memory.
    /// </summary>
    public static unsafe int CWaveFile_OpenFromMemory(CWaveFile* self, byte* pbData, uint ulDataSize, tWAVEFORMATEX* pwfx, uint dwFlags)
    {
      *(int*)self = (int)pwfx;
      *(int*)((byte*)self + 140) = (int)ulDataSize;
      *(int*)((byte*)self + 132) = (int)pbData;
      *(int*)((byte*)self + 136) = *(int*)((byte*)self + 132);
      *(int*)((byte*)self + 128) = 1;
      int result;
      // Any dwFlags other than 1 gives the negative value 0x80004005 as a failure result, while 1
      // gives 0.
      if (dwFlags != 1)
        result = unchecked((int)0x80004005u);
      else
        result = 0;
      return result;
    }

    /// <summary>
    /// Returns the int at offset 48 reinterpreted as unsigned, so a stored -1 reads as 4294967295.
    /// The constructor sets this field to 0.
    /// </summary>
    public static unsafe uint CWaveFile_GetSize(CWaveFile* self)
    {
      return (uint)(*(int*)((byte*)self + 48));
    }

    public static unsafe UDSOUND* UDSound_Construct(UDSOUND* self)
    {
      *(int*)self = 0;
      return self;
    }

    /// <summary>
    /// Returns 1 when the first field, which UDSound_Construct clears, is nonzero.
    /// </summary>
    public static unsafe int UDSound_HasDevice(UDSOUND* self)
    {
      int result;
      if (*(int*)self != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    /// <summary>
    /// Treats the UFPS pointer as a UGDIFONT, so the font must sit at offset 0 of UFPS for this
    /// cast to reach it.
    /// </summary>
    public static unsafe void UFps_Destruct(UFPS* self)
    {
      UGDIFONT* font = (UGDIFONT*)self;
      UGdiFont_Destruct(font);
    }

    /// <summary>
    /// Clears the int at offset 4 that UGdiFont_IsCreated tests, along with the first field and the
    /// short at 8, so a new font reports not created.
    /// </summary>
    public static unsafe UGDIFONT* UGdiFont_Construct(UGDIFONT* self)
    {
      *(int*)((byte*)self + 4) = 0;
      *(int*)self = 0;
      *(short*)((byte*)self + 8) = 0;
      return self;
    }

    public static unsafe int UGdiFont_IsCreated(UGDIFONT* self)
    {
      int result;
      if (*(int*)((byte*)self + 4) != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    /// <summary>
    /// Clears the pointer fields at 0, 4 and 8; offset 8 holds the texture that
    /// UcSquare1_SetTexture binds. Both the frame count at 12 and the current frame at 14 are set
    /// to 1, so a new square has one frame and stands on it.
    /// </summary>
    public static unsafe UCSQUARE1* UcSquare1_Construct(UCSQUARE1* self)
    {
      *(int*)((byte*)self + 8) = 0;
      *(int*)((byte*)self + 4) = 0;
      *(int*)self = 0;
      *(short*)((byte*)self + 14) = 1;
      *(short*)((byte*)self + 12) = 1;
      return self;
    }

    /// <summary>
    /// Index 14 is the current frame, from 1 up to the count at offset 12; both start at 1 in
    /// UcSquare1_Construct, and UcSquare1_SetFrameUV is called again after every change.
    /// </summary>
    public static unsafe void UcSquare1_FirstFrame(UCSQUARE1* self)
    {
      *(short*)((byte*)self + 14) = 1;
      UcSquare1_SetFrameUV(self);
    }

    /// <summary>
    /// Copies the count into the current frame, so a count of 4 puts the square on frame 4 and sets
    /// its UV from that frame.
    /// </summary>
    public static unsafe void UcSquare1_LastFrame(UCSQUARE1* self)
    {
      *(ushort*)((byte*)self + 14) = *(ushort*)((byte*)self + 12);
      UcSquare1_SetFrameUV(self);
    }

    /// <summary>
    /// Steps forward one frame; at the end it stays on the last frame and returns 0 without calling
    /// UcSquare1_SetFrameUV. Count 4, frame 4 gives frame 5 and is pulled back to 4.
    /// </summary>
    public static unsafe int UcSquare1_NextFrame(UCSQUARE1* self)
    {
      int result;
      *(short*)((byte*)self + 14) = (short)(*(ushort*)((byte*)self + 14) + 1);
      if (*(ushort*)((byte*)self + 14) <= *(ushort*)((byte*)self + 12))
      {
        UcSquare1_SetFrameUV(self);
        result = 1;
      }
      else
      {
        *(ushort*)((byte*)self + 14) = *(ushort*)((byte*)self + 12);
        result = 0;
      }
      return result;
    }

    /// <summary>
    /// Steps back one frame. From frame 1 the value drops to 0, fails the test, is set back to 1,
    /// and the method returns 0 without changing the UV. From frame 3 it goes to 2, sets the UV and
    /// returns 1.
    /// </summary>
    public static unsafe int UcSquare1_PreviousFrame(UCSQUARE1* self)
    {
      int result;
      *(short*)((byte*)self + 14) = (short)(*(ushort*)((byte*)self + 14) - 1);
      if (*(ushort*)((byte*)self + 14) >= 1)
      {
        UcSquare1_SetFrameUV(self);
        result = 1;
      }
      else
      {
        *(short*)((byte*)self + 14) = 1;
        result = 0;
      }
      return result;
    }

    /// <summary>
    /// Binds the texture stored at offset 8 to the given stage, passing the value as is, including
    /// 0 before any texture is set.
    /// </summary>
    public static unsafe void UcSquare1_SetTexture(UCSQUARE1* self, UD3D* ud3d, int p_texStage)
    {
      SetTexture(ud3d, (uint)p_texStage, *(int*)((byte*)self + 8));
    }

    /// <summary>
    /// Sets the first field to the constant 66 and clears the field at 4. The tile, cylinder and
    /// poly-line constructors store 578 or 322 in the same place.
    /// </summary>
    public static unsafe UCFAN1* UcFan1_Construct(UCFAN1* self)
    {
      *(int*)((byte*)self + 4) = 0;
      *(int*)self = 66;
      return self;
    }

    /// <summary>
    /// Clears the ints at offsets 4 through 16 and stores 578 in the first field.
    /// </summary>
    public static unsafe UCTILE* UcTile_Construct(UCTILE* self)
    {
      *(int*)((byte*)self + 4) = 0;
      for (int i = 0; i < 2; i++)
        *(int*)((byte*)self + 12 + i * 4) = 0;
      *(int*)((byte*)self + 8) = 0;
      *(int*)self = 578;
      return self;
    }

    public static unsafe UCTILE1* UcTile1_Construct(UCTILE1* self)
    {
      *(int*)((byte*)self + 4) = 0;
      *(int*)((byte*)self + 12) = 0;
      *(int*)((byte*)self + 8) = 0;
      *(int*)self = 322;
      return self;
    }

    /// <summary>
    /// Clears the ints at 4, 8 and 16 and stores 322 in the first field. The field at 4 is the
    /// texture that UcCylinder1_SetTexture binds.
    /// </summary>
    public static unsafe UCCYLINDER1* UcCylinder1_Construct(UCCYLINDER1* self)
    {
      *(int*)((byte*)self + 8) = 0;
      *(int*)((byte*)self + 16) = 0;
      *(int*)((byte*)self + 4) = 0;
      *(int*)self = 322;
      return self;
    }

    public static unsafe void UcCylinder1_SetTexture(UCCYLINDER1* self, UD3D* ud3d)
    {
      SetTexture(ud3d, 0u, *(int*)((byte*)self + 4));
    }

    /// <summary>
    /// The first field, set to 322 here, is what PolyLine_Draw passes to SetFVF. Fields 4 and 8
    /// hold the optional texture and the vertex pointer that PolyLine_Draw draws from.
    /// </summary>
    public static unsafe POLY_LINE* PolyLine_Construct(POLY_LINE* self)
    {
      *(int*)((byte*)self + 8) = 0;
      *(int*)((byte*)self + 4) = 0;
      *(int*)self = 322;
      return self;
    }

    /// <summary>
    /// Clears the point count at 22 that PolyLine_Draw tests, and the short at 24. The vertex data
    /// and the texture stay in place.
    /// </summary>
    public static unsafe void PolyLine_Reset(POLY_LINE* self)
    {
      *(short*)((byte*)self + 22) = 0;
      *(short*)((byte*)self + 24) = 0;
    }

    public static unsafe void PolyLine_Draw(POLY_LINE* self, UD3D* ud3d)
    {
      // Draws a line strip (type 5) of all points only when at least one point is set;
      // PolyLine_Reset resets the counts to zero.
      if (*(ushort*)((byte*)self + 22) >= 1)
      {
        SetFVF(ud3d, (uint)*(int*)self);
        if (*(int*)((byte*)self + 4) != 0)
          SetTexture(ud3d, 0u, *(int*)((byte*)self + 4));
        // Passes the point count as the primitive count, the vertex pointer from offset 8 and a
        // 24-byte stride. The texture is bound only when the field at 4 is nonzero, so a line
        // without a texture keeps whatever stage 0 already holds.
        DrawPrimitiveUP(ud3d, 5, *(ushort*)((byte*)self + 22), *(int*)((byte*)self + 8), 24u);
      }
    }

    /// <summary>
    /// Draws only when WaveShader_IsReady returns 1. It binds the texture at offset 100 to stage 0,
    /// then draws the UCSQUARE1 whose pointer sits at offset 208, passing 5.
    /// </summary>
    public static unsafe void WaveShader_Draw(WAVE_SHADER* self, UD3D* ud3d)
    {
      if (WaveShader_IsReady(self) != 0)
      {
        SetTexture(ud3d, 0u, *(int*)((byte*)self + 100));
        UcSquare1_Draw((UCSQUARE1*)*(int*)((byte*)self + 208), ud3d, 5);
      }
    }

    public static unsafe int WaveShader_IsValid(WAVE_SHADER* self)
    {
      int result;
      if (*(int*)self != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    /// <summary>
    /// Requires nonzero ints at offsets 0 and 92, whereas WaveShader_IsValid tests only the first.
    /// </summary>
    public static unsafe int WaveShader_IsReady(WAVE_SHADER* self)
    {
      int result;
      if (*(int*)self != 0 && *(int*)((byte*)self + 92) != 0 && (byte*)self + 96 != null)
        result = 1;
      else
        result = 0;
      return result;
    }

    /// <summary>
    /// These accessors read 32-bit pointer fields at fixed offsets in MYUD3D (152, 164, 208, 220,
    /// 224 and 228) and return them cast, so a field still at zero comes back as null.
    /// </summary>
    public static unsafe BUMPMAP2* GetBumpMap2(MYUD3D* self)
    {
        return (BUMPMAP2*)(*(int*)((byte*)self + 152));
    }

    public static unsafe REFRACTIVE_SHADE1* GetRefractiveShade1(MYUD3D* self)
    {
        return (REFRACTIVE_SHADE1*)(*(int*)((byte*)self + 164));
    }

    public static unsafe FOG_SHADER* GetFogShader(MYUD3D* self)
    {
        return (FOG_SHADER*)(*(int*)((byte*)self + 208));
    }

    public static unsafe IDirect3DTexture9* GetTexture(MYUD3D* self)
    {
        return (IDirect3DTexture9*)(*(int*)((byte*)self + 220));
    }

    public static unsafe IDirect3DSurface9* GetSurface1(MYUD3D* self)
    {
        return (IDirect3DSurface9*)(*(int*)((byte*)self + 224));
    }

    public static unsafe IDirect3DSurface9* GetSurface2(MYUD3D* self)
    {
        return (IDirect3DSurface9*)(*(int*)((byte*)self + 228));
    }

    public static unsafe SKY1* Sky1_Construct(SKY1* self)
    {
      *(int*)self = 0;
      return self;
    }

    /// <summary>
    /// Deletes the UCSQUARE1 in the first field with flag 1, which frees the square's memory too.
    /// The field is then zeroed, so a second call does nothing.
    /// </summary>
    public static unsafe void Sky1_Destruct(SKY1* self)
    {
      if (*(int*)self != 0)
      {
        UCSQUARE1* square = (UCSQUARE1*)*(int*)self;
        if (square != null)
          DeleteSquare(square, 1u);
        *(int*)self = 0;
      }
    }

    public static unsafe void Sky1_Scroll(SKY1* self, float x_speed)
    {
      // Sky scrolls against the motion at 0.015 of the speed; the sea in Sea_Scroll uses 0.4 and
      // the plane in Plane1_Scroll uses the full speed, which gives the parallax between layers.
      // Speed 10 moves the sky by -0.15 and the sea by -4.
      UcSquare1_ScrollUV((UCSQUARE1*)*(int*)self, -x_speed * 0.015f, 0.0f);
    }

    /// <summary>
    /// Binds the square's own texture to stage 0 before drawing it with 5, so no texture needs to
    /// be passed in.
    /// </summary>
    public static unsafe void Sky1_Draw(SKY1* self, MYUD3D* ud3d)
    {
      UcSquare1_SetTexture((UCSQUARE1*)*(int*)self, (UD3D*)ud3d, 0);
      UcSquare1_Draw((UCSQUARE1*)*(int*)self, (UD3D*)ud3d, 5);
    }

    public static unsafe SEA* Sea_Construct(SEA* self)
    {
      *(int*)self = 0;
      *(int*)((byte*)self + 4) = 0;
      return self;
    }

    /// <summary>
    /// Frees the UCTILE at offset 0 and the UCSQUARE1 at offset 4 with flag 1, each only when set.
    /// Both fields are zeroed, so repeated calls do nothing.
    /// </summary>
    public static unsafe void Sea_Destruct(SEA* self)
    {
      UCSQUARE1* square;
      UCTILE* tile;
      if (*(int*)self != 0)
      {
        tile = (UCTILE*)*(int*)self;
        if (tile != null)
          UcTile_Delete(tile, 1u);
        *(int*)self = 0;
      }
      if (*(int*)((byte*)self + 4) != 0)
      {
        square = (UCSQUARE1*)*(int*)((byte*)self + 4);
        if (square != null)
          DeleteSquare(square, 1u);
        *(int*)((byte*)self + 4) = 0;
      }
    }

    public static unsafe void* UcTile_Delete(UCTILE* self, uint flags)
    {
      UcTile_Destruct(self);
      if ((flags & 1u) != 0)
        delete(self);
      return (void*)self;
    }

    /// <summary>
    /// Only the first UV offset depends on the speed; for example, speed 10 gives -4. The other
    /// arguments are fixed.
    /// </summary>
    public static unsafe void Sea_Scroll(SEA* self, float x_speed)
    {
      UcTile_ScrollUV((UCTILE*)*(int*)self, -x_speed * 0.4f, 0.0f, 1.3f, 0.002f, 0.0F, 0.0F, 0.0F);
    }

    /// <summary>
    /// Constructs the vector at 220 that Plane1_Scroll moves and clears the five ints at offsets 0
    /// through 16. The rect table at 20 is cleared by Plane1_ClearRectTable, not here.
    /// </summary>
    public static unsafe PLANE1* Plane1_Construct(PLANE1* self)
    {
      ConstructVector3((D3DXVECTOR3*)((byte*)self + 220));
      *(int*)self = 0;
      *(int*)((byte*)self + 4) = 0;
      *(int*)((byte*)self + 8) = 0;
      *(int*)((byte*)self + 12) = 0;
      *(int*)((byte*)self + 16) = 0;
      return self;
    }

    public static unsafe void Plane1_ClearRectTable(PLANE1* self)
    {
      // 0xC8 is 200 bytes: ten 20-byte entries from offset 20 to 219, ending right before the
      // vector at 220.
      memset((byte*)self + 20, 0, 0xC8u);
    }

    public static unsafe void Plane1_Scroll(PLANE1* self, float x_speed)
    {
      *(float*)((byte*)self + 220) = *(float*)((byte*)self + 220) + x_speed;
      // Entries 1 to 4 are shifted through their floats at +4 and +12, while entry 0 and entries 5
      // to 9 stay put. For i = 1, the floats at offsets 44 and 52 each gain x_speed.
      for (int i = 1; i < 5; i++)
      {
        *(float*)((byte*)self + 20 + i * 20 + 12) = *(float*)((byte*)self + 20 + i * 20 + 12) + x_speed;
        *(float*)((byte*)self + 20 + i * 20 + 4) = *(float*)((byte*)self + 20 + i * 20 + 4) + x_speed;
      }
    }

    /// <summary>
    /// Returns a pointer into the plane, so changes made through it act on the same table that
    /// Plane1_Scroll shifts.
    /// </summary>
    public static unsafe _PLANE_RECT_TABLE* Plane1_GetRectTable(PLANE1* self)
    {
      return (_PLANE_RECT_TABLE*)((byte*)self + 20);
    }

    /// <summary>
    /// The sea sits at offset 0 of BACKIMAGE1, the sky at 8 and the plane at 12. Each layer applies
    /// its own factor to x_speed.
    /// </summary>
    public static unsafe void BackImage1_Scroll(BACKIMAGE1* self, float x_speed)
    {
      Sky1_Scroll((SKY1*)((byte*)self + 8), x_speed);
      Sea_Scroll((SEA*)self, x_speed);
      Plane1_Scroll((PLANE1*)((byte*)self + 12), x_speed);
    }

    public static unsafe void BackImage1_Draw1(BACKIMAGE1* self, MYUD3D* ud3d)
    {
      // The sky is skipped unless the byte at 244 is 1 on entry. This method sets that byte to 1
      // at the end, so if it starts at another value, only the first call draws no sky.
      if (*((byte*)self + 244) == 1)
        Sky1_Draw((SKY1*)((byte*)self + 8), ud3d);
      SetZWriteEnable((UD3D*)ud3d, 1);
      SetAlphaBlendEnable((UD3D*)ud3d, 1);
      // The state set by SetFogEnable(1) here is turned back with SetFogEnable(0) after the plane,
      // so the sea is always drawn with it reset.
      if (FogShader_IsValid(GetFogShader(ud3d)) == 0)
        SetFogEnable(ud3d, 1);
      // The plane is drawn with Z testing on and shade mode 2. Z is then turned off and shade mode
      // 1 set before the sea, so the sea is not depth tested.
      SetZEnable((UD3D*)ud3d, 1);
      SetShadeMode((UD3D*)ud3d, 2);
      Plane1Update1((PLANE1*)((byte*)self + 12), ud3d);
      SetZEnable((UD3D*)ud3d, 0);
      SetShadeMode((UD3D*)ud3d, 1);
      SetFogEnable(ud3d, 0);
      SeaUpdate((SEA*)self, ud3d);
      *((byte*)self + 244) = 1;
    }

    /// <summary>
    /// Runs only the plane's second pass; the sky and the sea are not touched.
    /// </summary>
    public static unsafe void BackImage1_Draw2(BACKIMAGE1* self, MYUD3D* ud3d)
    {
      Plane1Update2((PLANE1*)((byte*)self + 12), ud3d);
    }

    /// <summary>
    /// Returns the byte at offset 28 as stored, with no range applied.
    /// </summary>
    public static unsafe byte GlobalParam_GetDifficulty(GLOBALPARAM* self)
    {
      return *((byte*)self + 28);
    }

    /// <summary>
    /// 0x19E8 is 6632 bytes, so this clears the shared rect table from offset 75776 through 82407.
    /// </summary>
    public static unsafe void EnemyBase1_ClearRectTable(ENEMYBASE1* self)
    {
      memset((byte*)self + 75776, 0, 0x19E8u);
    }

    /// <summary>
    /// Every explosion and the wave start from the shared rect table before any enemy hit check
    /// runs in the same call. Only the result of Boss1_CheckHit is returned; the results of the
    /// other calls are not used here.
    /// </summary>
    public static unsafe int EnemyBase1_Update(ENEMYBASE1* self, MYUD3D* ud3d, UDSHOW* udshow, GLOBALPARAM* GlobalParam, E_WEPONS* p_EnemyWepons)
    {
      _ENEMY_RECT_TABLE* rectTable = (_ENEMY_RECT_TABLE*)((byte*)self + 75776);
      EnemyExplosion1_Start((ENEMY_EXPLOSION1*)((byte*)self + 12), rectTable);
      EnemyExplosion2_Start((ENEMY_EXPLOSION2*)((byte*)self + 8784), rectTable);
      EnemyExplosion3_Start((ENEMY_EXPLOSION3*)((byte*)self + 10192), ud3d, rectTable);
      EnemyExplosion4_Start((ENEMY_EXPLOSION4*)((byte*)self + 23860), rectTable);
      EnemyExplosion5_Start((ENEMY_EXPLOSION5*)((byte*)self + 49348), udshow, rectTable);
      EnemyWave1_Start((ENEMY_WAVE1*)((byte*)self + 53432), rectTable);
      // Only Enemy1, Enemy3 and Boss1 also receive p_EnemyWepons. Enemy3 takes it before the
      // table, the others after.
      Enemy1_CheckHit((ENEMY1*)((byte*)self + 53796), GlobalParam, rectTable, p_EnemyWepons);
      Enemy2_CheckHit((ENEMY2*)((byte*)self + 54036), GlobalParam, rectTable);
      Enemy3_CheckHit((ENEMY3*)((byte*)self + 54724), GlobalParam, p_EnemyWepons, rectTable);
      Enemy4_CheckHit((ENEMY4*)((byte*)self + 55264), GlobalParam, rectTable);
      Enemy5_CheckHit((ENEMY5*)((byte*)self + 55576), GlobalParam, rectTable);
      Enemy6_CheckHit((ENEMY6*)((byte*)self + 55836), GlobalParam, rectTable);
      Enemy7_CheckHit((ENEMY7*)((byte*)self + 56196), GlobalParam, rectTable);
      Enemy9_CheckHit((ENEMY9*)((byte*)self + 58824), GlobalParam, rectTable);
      Enemy10_CheckHit((ENEMY10*)((byte*)self + 61336), GlobalParam, rectTable);
      PowUnit_CheckHit((POWUNIT*)((byte*)self + 53512), GlobalParam, rectTable);
      return Boss1_CheckHit((BOSS1*)((byte*)self + 67448), GlobalParam, rectTable, p_EnemyWepons);
    }

    /// <summary>
    /// Draw passes use fixed offsets inside ENEMYBASE1; each pass leaves out some types: the
    /// explosions are missing here, ENEMY9 in EnemyBase1_Draw2, ENEMY5 in EnemyBase1_Draw3.
    /// </summary>
    public static unsafe void EnemyBase1_Draw1(ENEMYBASE1* self, MYUD3D* ud3d)
    {
      _ENEMY_RECT_TABLE* rectTable = (_ENEMY_RECT_TABLE*)((byte*)self + 75776);
      Enemy1Update1((ENEMY1*)((byte*)self + 53796), ud3d, rectTable);
      Enemy2Update1((ENEMY2*)((byte*)self + 54036), ud3d, rectTable);
      Enemy3Update1((ENEMY3*)((byte*)self + 54724), ud3d, rectTable);
      Enemy4Update1((ENEMY4*)((byte*)self + 55264), ud3d, rectTable);
      Enemy5Update1((ENEMY5*)((byte*)self + 55576), ud3d, rectTable);
      Enemy6Update1((ENEMY6*)((byte*)self + 55836), ud3d, rectTable);
      // Enemy7 is drawn in three parts across the passes: smoke here, the flash in
      // EnemyBase1_Draw2, and Enemy7Update in EnemyBase1_Draw3.
      Enemy7_DrawSmoke((ENEMY7*)((byte*)self + 56196), ud3d, rectTable);
      Enemy9Update1((ENEMY9*)((byte*)self + 58824), ud3d, rectTable);
      Enemy10Update1((ENEMY10*)((byte*)self + 61336), ud3d, rectTable);
      PowUnitUpdate1((POWUNIT*)((byte*)self + 53512), ud3d, rectTable);
      Boss1Update1((BOSS1*)((byte*)self + 67448), ud3d, rectTable);
    }

    public static unsafe void EnemyBase1_Draw2(ENEMYBASE1* self, MYUD3D* ud3d)
    {
      _ENEMY_RECT_TABLE* rectTable = (_ENEMY_RECT_TABLE*)((byte*)self + 75776);
      Enemy1Update2((ENEMY1*)((byte*)self + 53796), ud3d, rectTable);
      Enemy2Update2((ENEMY2*)((byte*)self + 54036), ud3d, rectTable);
      // The suffix numbers do not follow the pass number. Enemy3 uses Update1, Update3, Update4
      // and, in EnemyBase1_Draw4, Update2 across passes 1 to 4, while Enemy4 uses Update3 here and
      // Update2 in EnemyBase1_Draw3.
      Enemy3Update3((ENEMY3*)((byte*)self + 54724), ud3d, rectTable);
      Enemy4Update3((ENEMY4*)((byte*)self + 55264), ud3d, rectTable);
      Enemy5Update2((ENEMY5*)((byte*)self + 55576), ud3d, rectTable);
      Enemy6Update2((ENEMY6*)((byte*)self + 55836), ud3d, rectTable);
      Enemy7_DrawFlash((ENEMY7*)((byte*)self + 56196), ud3d);
      Enemy10Update2((ENEMY10*)((byte*)self + 61336), ud3d, rectTable);
      PowUnitUpdate2((POWUNIT*)((byte*)self + 53512), ud3d, rectTable);
      Boss1Update2((BOSS1*)((byte*)self + 67448), ud3d, rectTable);
    }

    public static unsafe void EnemyBase1_Draw3(ENEMYBASE1* self, MYUD3D* ud3d)
    {
      _ENEMY_RECT_TABLE* rectTable = (_ENEMY_RECT_TABLE*)((byte*)self + 75776);
      // In this pass the explosions and the wave are drawn first, before the enemies' third-stage
      // updates.
      EnemyExplosion1Update((ENEMY_EXPLOSION1*)((byte*)self + 12), ud3d);
      EnemyExplosion2Update((ENEMY_EXPLOSION2*)((byte*)self + 8784), ud3d);
      EnemyExplosion3Update((ENEMY_EXPLOSION3*)((byte*)self + 10192), ud3d, rectTable);
      EnemyExplosion4Update((ENEMY_EXPLOSION4*)((byte*)self + 23860), ud3d);
      EnemyExplosion5Update((ENEMY_EXPLOSION5*)((byte*)self + 49348), ud3d);
      EnemyWave1_Draw((ENEMY_WAVE1*)((byte*)self + 53432), ud3d);
      Enemy1Update3((ENEMY1*)((byte*)self + 53796), ud3d, rectTable);
      Enemy2Update3((ENEMY2*)((byte*)self + 54036), ud3d, rectTable);
      Enemy3Update4((ENEMY3*)((byte*)self + 54724), ud3d, rectTable);
      Enemy4Update2((ENEMY4*)((byte*)self + 55264), ud3d, rectTable);
      Enemy6Update3((ENEMY6*)((byte*)self + 55836), ud3d, rectTable);
      Enemy7Update((ENEMY7*)((byte*)self + 56196), ud3d, rectTable);
      Enemy9Update2((ENEMY9*)((byte*)self + 58824), ud3d, rectTable);
      Enemy10Update3((ENEMY10*)((byte*)self + 61336), ud3d, rectTable);
      PowUnitUpdate3((POWUNIT*)((byte*)self + 53512), ud3d, rectTable);
      Boss1Update3((BOSS1*)((byte*)self + 67448), ud3d, rectTable);
    }

    /// <summary>
    /// Runs one extra pass for Enemy3 only, with the shared rect table.
    /// </summary>
    public static unsafe void EnemyBase1_Draw4(ENEMYBASE1* self, MYUD3D* ud3d)
    {
      Enemy3Update2((ENEMY3*)((byte*)self + 54724), ud3d, (_ENEMY_RECT_TABLE*)((byte*)self + 75776));
    }
}
