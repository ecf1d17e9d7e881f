using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyVersion("0.0.0.0")]
internal partial class Module
{
    /// <summary>
    /// Keeps the silhouette edge list of a shadow volume: each edge is stored as two vertex indices
    /// at pEdges[i*2] and pEdges[i*2+1]. An edge already present in either direction is removed,
    /// otherwise it is appended, so an edge shared by two faces cancels out and only unpaired edges
    /// remain.
    /// </summary>
    public static unsafe void fni(SHADOW_VOLUME* self,
                                  ushort* pEdges,
                                  uint* dwNumEdges,
                                  ushort v0,
                                  ushort v1)
    {
      // Matching ignores direction: (v0,v1) and (v1,v0) count as the same edge.
      for (uint i = 0; i < *dwNumEdges; i++)
      {
        if ((pEdges[i * 2 + 0] == v0 && pEdges[i * 2 + 1] == v1) ||
            (pEdges[i * 2 + 0] == v1 && pEdges[i * 2 + 1] == v0))
        {
          // Removal moves the last pair into slot i instead of shifting, so edge order is not
          // kept. With one edge left there is nothing to move and only the count drops to zero.
          if (*dwNumEdges > 1)
          {
            pEdges[i * 2 + 0] = pEdges[(*dwNumEdges - 1) * 2 + 0];
            pEdges[i * 2 + 1] = pEdges[(*dwNumEdges - 1) * 2 + 1];
          }
          *dwNumEdges = (uint)*dwNumEdges - 1;
          // Returns at the first match; the list never holds duplicates, so no second match can
          // exist.
          return;
        }
      }
      // Appends at index *dwNumEdges with no bound check; the caller must size pEdges for at least
      // twice the greatest edge count plus two entries. For example, 3 edges write the new pair at
      // indices 6 and 7.
      pEdges[(uint)*dwNumEdges * 2 + 0] = v0;
      pEdges[(uint)*dwNumEdges * 2 + 1] = v1;
      *dwNumEdges = (uint)*dwNumEdges + 1;
    }

    public static unsafe void fnl(SHADOW_VOLUME* self, UD3D* ud3d)
    {
      // The flag at offset 384012 gates the render-state changes; when it is zero the state is
      // left as it is.
      if (*(int*)((byte*)self + 384012) != 0)
      {
        fnb(ud3d, 1);
        fnc(ud3d, 7);
        fnd(ud3d, 8);
        ehg(ud3d, 1);
      }
    }

    /// <summary>
    /// Draws the shadow volume as a triangle strip of four vertices (primitive type 5, count 2)
    /// from the buffer held in the first field, with stride 20.
    /// </summary>
    public static unsafe void fnm(SHADOW_VOLUME* self, UD3D* ud3d)
    {
      // Pairs with the state set in fnl when the same flag is set.
      if (*(int*)((byte*)self + 384012) != 0)
        fnb(ud3d, 0);
      // The draw sits between calls with 11 and 12, so the state set by the first is restored by
      // the second.
      fpx(ud3d, 11);
      ehl(ud3d, (uint)*(int*)self);
      ehj(ud3d, 0u, *(int*)((byte*)self + 4), 0u, 20u);
      ehk(ud3d, 5, 0u, 2u);
      fpx(ud3d, 12);
    }

    [SpecialName]
    public static unsafe SHIMMER* fnp(SHIMMER* self)
    {
      // Both matrices are set before the int fields are cleared; the first field at offset 0 acts
      // as the loaded/ready flag that fnv tests.
      egh((D3DXMATRIX*)((byte*)self + 44));
      egh((D3DXMATRIX*)((byte*)self + 108));
      *(int*)self = 0;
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

    public static unsafe int fnv(SHIMMER* self)
    {
      int result;
      // Only the first field is checked; the other fields may still be zero even when this returns
      // 1.
      if (*(int*)self != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    public static unsafe float* fnw(D3DXVECTOR2* self)
    {
      D3DXVECTOR2* vector = self;
      return (float*)vector;
    }

    [SpecialName]
    public static unsafe STEALTH* fnx(STEALTH* self)
    {
      egh((D3DXMATRIX*)((byte*)self + 56));
      egh((D3DXMATRIX*)((byte*)self + 120));
      *(int*)self = 0;
      *(int*)((byte*)self + 184) = 0;
      *(int*)((byte*)self + 188) = 0;
      *(int*)((byte*)self + 196) = 0;
      *(int*)((byte*)self + 192) = 0;
      return self;
    }

    public static unsafe int foj(STEALTH* self)
    {
      int result;
      // Needs both a loaded first field and the enable flag at offset 192 set by fok; either one
      // zero gives 0.
      if (*(int*)self != 0 && *(int*)((byte*)self + 192) != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    public static unsafe void fok(STEALTH* self, int Enable)
    {
      *(int*)((byte*)self + 192) = Enable;
    }

    [SpecialName]
    public static unsafe TEXEL_ANIMATION* fol(TEXEL_ANIMATION* self)
    {
      egh((D3DXMATRIX*)((byte*)self + 36));
      egh((D3DXMATRIX*)((byte*)self + 100));
      *(int*)self = 0;
      *(int*)((byte*)self + 4) = 0;
      *(int*)((byte*)self + 8) = 0;
      return self;
    }

    public static unsafe int fow(TEXEL_ANIMATION* self)
    {
      int result;
      if (*(int*)self != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    [SpecialName]
    public static unsafe TEXEL_ANIMATION2* fox(TEXEL_ANIMATION2* self)
    {
      egh((D3DXMATRIX*)((byte*)self + 32));
      egh((D3DXMATRIX*)((byte*)self + 96));
      *(int*)self = 0;
      *(int*)((byte*)self + 4) = 0;
      return self;
    }

    public static unsafe int fpi(TEXEL_ANIMATION2* self)
    {
      int result;
      if (*(int*)self != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    /// <summary>
    /// Forwards to the multibyte search, so the string is treated as multibyte characters, not as
    /// single bytes.
    /// </summary>
    public static unsafe sbyte* _tcsstr(sbyte* _s1, sbyte* _s2)
    {
      sbyte* result = (sbyte*)_mbsstr((byte*)_s1, (byte*)_s2);
      return result;
    }

    public static unsafe float* fpj(D3DXVECTOR4* self)
    {
      D3DXVECTOR4* vector = self;
      return (float*)vector;
    }

    public static unsafe sbyte* fpk(RESTORE_FILE* self)
    {
      byte* name = (byte*)self + 100;
      return (sbyte*)name;
    }

    [SpecialName]
    public static unsafe UD3D* fpl(UD3D* self)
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
    /// Deleting destructor pattern: bit 0 of flags decides whether the memory is freed after
    /// cleanup. The pointer is returned either way, so after a delete the caller must not use it.
    /// </summary>
    public static unsafe void* fpn(UGDIFONT* self, uint flags)
    {
      ftg(self);
      if ((flags & 1) != 0)
        delete(self);
      return self;
    }

    public static unsafe void* fps(RESTORE_FILE* self, uint flags)
    {
      fkt(self);
      if ((flags & 1) != 0)
        delete(self);
      return self;
    }

    public static unsafe int fqn(UD3D* self)
    {
      int result;
      // The format codes listed count as accepted only while the field at offset 40 is zero; 35 is
      // listed twice, which adds no case.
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

    public static unsafe void fqw(UDINPUT* self)
    {
    }

    public static unsafe void fqx(UDINPUT* self)
    {
      // Clears two key-state buffers of 0x10E (270) bytes each, at offsets 16 and 286, one for
      // each of the key codes scanned below.
      memset((byte*)self + 16, 0, 0x10Eu);
      memset((byte*)self + 286, 0, 0x10Eu);
    }

    public static unsafe int fra(UDINPUT* self, int pKeyMode, ushort* pNoCheckKey, ushort pNoCheckKeyCount)
    {
      // Key codes start at 1, so code 0 is never tested; the limit 270 matches the buffer size
      // cleared in fqx.
      for (ushort i = 1; i < 270; i++)
      {
        bool isExcluded = false;
        // A null pointer or a zero count means no key is excluded.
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
        // Returns at the first non-excluded key that fqy reports above zero, so the scan is O(270
        // × pNoCheckKeyCount) at worst.
        if (!isExcluded && fqy(self, i, pKeyMode) > 0)
          return 1;
      }
      return 0;
    }

    public static unsafe int frb(UDINPUT* self)
    {
      int result;
      ushort i;
      for (i = 1; i < 270; i++)
      {
        // Reads a 16-bit key code from a table at offset 0x22C and uses it as an index into the
        // state buffer at offset 16; codes above 269 would read past that buffer.
        ushort keyCode = *(ushort*)((byte*)self + 2 * i + 0x22C);
        if ((*((byte*)self + keyCode + 16) & 0x80) != 0)
          break;
      }
      // Returns 1 only when no mapped key has its high bit (0x80, pressed) set.
      if (i == 270)
        result = 1;
      else
        result = 0;
      return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool frd(UDINPUT* self)
    {
      int pressed;
      // Virtual key 2 is the right mouse button; bit 0x8000 of the result means the button is down
      // now.
      if ((GetAsyncKeyState(2) & 0x8000) != 0)
        pressed = 1;
      else
        pressed = 0;
      return pressed != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool fre(UDINPUT* self)
    {
      // Virtual key 1 is the left mouse button.
      int pressed;
      if ((GetAsyncKeyState(1) & 0x8000) != 0)
        pressed = 1;
      else
        pressed = 0;
      return pressed != 0;
    }

    public static unsafe int frg(UDINPUT* self, D3DXVECTOR2* pCursorPos)
    {
      // The float coordinates are truncated toward zero, so 10.9 gives pixel 10 and -0.5 gives 0.
      int result = SetCursorPos((int)(double)(*(float*)pCursorPos), (int)(double)*((float*)pCursorPos + 1));
      return result;
    }

    [SpecialName]
    public static unsafe UDSHOW* frh(UDSHOW* self)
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

    public static unsafe void* frv(CWaveFile* self, uint flags)
    {
      fsn(self);
      if ((flags & 1) != 0)
        delete(self);
      return (void*)self;
    }

    [SpecialName]
    public static unsafe CWaveFile* fsm(CWaveFile* self)
    {
      *(int*)self = 0;
      *(int*)((byte*)self + 4) = 0;
      *(int*)((byte*)self + 144) = 0;
      *(int*)((byte*)self + 48) = 0;
      *(int*)((byte*)self + 128) = 0;
      return self;
    }

    public static unsafe void fsn(CWaveFile* self)
    {
      fsu(self);
      // The buffer in the first field is freed only when the flag at offset 128 is zero. fsp sets
      // that flag, so memory given by the caller is never freed here.
      if (*(int*)((byte*)self + 128) == 0 && *(int*)self != 0)
      {
        delete((void*)*(int*)self);
        *(int*)self = 0;
      }
    }

    /// <summary>
    /// Wraps caller-owned wave data in memory: the format, size, start and read cursor (offset 136,
    /// starting at the data) are stored and the ownership flag is set before the flag check. Any
    /// dwFlags other than 1 returns E_FAIL, but the fields are already written.
    /// </summary>
    public static unsafe int fsp(CWaveFile* self, byte* pbData, uint ulDataSize, tWAVEFORMATEX* pwfx, uint dwFlags)
    {
      *(int*)self = (int)pwfx;
      *(int*)((byte*)self + 140) = (int)ulDataSize;
      *(int*)((byte*)self + 132) = (int)pbData;
      *(int*)((byte*)self + 136) = *(int*)((byte*)self + 132);
      *(int*)((byte*)self + 128) = 1;
      int result;
      if (dwFlags != 1)
        result = unchecked((int)0x80004005u);
      else
        result = 0;
      return result;
    }

    public static unsafe uint fsr(CWaveFile* self)
    {
      int size = *(int*)((byte*)self + 48);
      return (uint)size;
    }

    [SpecialName]
    public static unsafe UDSOUND* fsx(UDSOUND* self)
    {
      *(int*)self = 0;
      return self;
    }

    public static unsafe int ftb(UDSOUND* self)
    {
      int result;
      if (*(int*)self != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    public static unsafe void ftd(UFPS* self)
    {
      UGDIFONT* font = (UGDIFONT*)self;
      ftg(font);
    }

    [SpecialName]
    public static unsafe UGDIFONT* ftf(UGDIFONT* self)
    {
      *(int*)((byte*)self + 4) = 0;
      *(int*)self = 0;
      *(short*)((byte*)self + 8) = 0;
      return self;
    }

    public static unsafe int ftk(UGDIFONT* self)
    {
      int result;
      if (*(int*)((byte*)self + 4) != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    [SpecialName]
    public static unsafe UCSQUARE1* ftq(UCSQUARE1* self)
    {
      *(int*)((byte*)self + 8) = 0;
      *(int*)((byte*)self + 4) = 0;
      *(int*)self = 0;
      *(short*)((byte*)self + 14) = 1;
      *(short*)((byte*)self + 12) = 1;
      return self;
    }

    /// <summary>
    /// Index 14 is the current frame, from 1 up to the count at offset 12; both start at 1 in ftq,
    /// and fuc is called again after every change.
    /// </summary>
    public static unsafe void ftv(UCSQUARE1* self)
    {
      *(short*)((byte*)self + 14) = 1;
      fuc(self);
    }

    public static unsafe void ftw(UCSQUARE1* self)
    {
      *(ushort*)((byte*)self + 14) = *(ushort*)((byte*)self + 12);
      fuc(self);
    }

    /// <summary>
    /// Steps forward one frame; at the end it stays on the last frame and returns 0 without calling
    /// fuc. Count 4, frame 4 gives frame 5 and is pulled back to 4.
    /// </summary>
    public static unsafe int ftx(UCSQUARE1* self)
    {
      int result;
      *(short*)((byte*)self + 14) = (short)(*(ushort*)((byte*)self + 14) + 1);
      if (*(ushort*)((byte*)self + 14) <= *(ushort*)((byte*)self + 12))
      {
        fuc(self);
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
    /// Steps back one frame; below 1 it stays at 1 and returns 0. The 16-bit value wraps from 0 to
    /// 65535 only if the frame was already 0, which the ushort test then accepts.
    /// </summary>
    public static unsafe int fty(UCSQUARE1* self)
    {
      int result;
      *(short*)((byte*)self + 14) = (short)(*(ushort*)((byte*)self + 14) - 1);
      if (*(ushort*)((byte*)self + 14) >= 1)
      {
        fuc(self);
        result = 1;
      }
      else
      {
        *(short*)((byte*)self + 14) = 1;
        result = 0;
      }
      return result;
    }

    public static unsafe void fue(UCSQUARE1* self, UD3D* ud3d, int p_texStage)
    {
      ehi(ud3d, (uint)p_texStage, *(int*)((byte*)self + 8));
    }

    [SpecialName]
    public static unsafe UCFAN1* fug(UCFAN1* self)
    {
      *(int*)((byte*)self + 4) = 0;
      *(int*)self = 66;
      return self;
    }

    [SpecialName]
    public static unsafe UCTILE* fum(UCTILE* self)
    {
      *(int*)((byte*)self + 4) = 0;
      for (int i = 0; i < 2; i++)
        *(int*)((byte*)self + 12 + i * 4) = 0;
      *(int*)((byte*)self + 8) = 0;
      *(int*)self = 578;
      return self;
    }

    [SpecialName]
    public static unsafe UCTILE1* fus(UCTILE1* self)
    {
      *(int*)((byte*)self + 4) = 0;
      *(int*)((byte*)self + 12) = 0;
      *(int*)((byte*)self + 8) = 0;
      *(int*)self = 322;
      return self;
    }

    [SpecialName]
    public static unsafe UCCYLINDER1* fuy(UCCYLINDER1* self)
    {
      *(int*)((byte*)self + 8) = 0;
      *(int*)((byte*)self + 16) = 0;
      *(int*)((byte*)self + 4) = 0;
      *(int*)self = 322;
      return self;
    }

    public static unsafe void fvb(UCCYLINDER1* self, UD3D* ud3d)
    {
      ehi(ud3d, 0u, *(int*)((byte*)self + 4));
    }

    [SpecialName]
    public static unsafe POLY_LINE* fvd(POLY_LINE* self)
    {
      *(int*)((byte*)self + 8) = 0;
      *(int*)((byte*)self + 4) = 0;
      *(int*)self = 322;
      return self;
    }

    public static unsafe void fvg(POLY_LINE* self)
    {
      *(short*)((byte*)self + 22) = 0;
      *(short*)((byte*)self + 24) = 0;
    }

    public static unsafe void fvj(POLY_LINE* self, UD3D* ud3d)
    {
      // Draws a line strip (type 5) of all points only when at least one point is set; fvg resets
      // the counts to zero.
      if (*(ushort*)((byte*)self + 22) >= 1)
      {
        ehl(ud3d, (uint)*(int*)self);
        if (*(int*)((byte*)self + 4) != 0)
          ehi(ud3d, 0u, *(int*)((byte*)self + 4));
        // Stride 24 bytes per vertex.
        fde(ud3d, 5, *(ushort*)((byte*)self + 22), *(int*)((byte*)self + 8), 24u);
      }
    }

    public static unsafe void fvx(WAVE_SHADER* self, UD3D* ud3d)
    {
      if (fvz(self) != 0)
      {
        ehi(ud3d, 0u, *(int*)((byte*)self + 100));
        fuf((UCSQUARE1*)*(int*)((byte*)self + 208), ud3d, 5);
      }
    }

    public static unsafe int fvy(WAVE_SHADER* self)
    {
      int result;
      if (*(int*)self != 0)
        result = 1;
      else
        result = 0;
      return result;
    }

    public static unsafe int fvz(WAVE_SHADER* self)
    {
      int result;
      // The third test checks an address inside the object, which is never null for a non-null
      // self, so only the first two fields decide the result.
      if (*(int*)self != 0 && *(int*)((byte*)self + 92) != 0 && (byte*)self + 96 != null)
        result = 1;
      else
        result = 0;
      return result;
    }

    public static unsafe BUMPMAP2* fwb(MYUD3D* self)
    {
        int pointer = *(int*)((byte*)self + 152);
        return (BUMPMAP2*)pointer;
    }

    public static unsafe REFRACTIVE_SHADE1* fwc(MYUD3D* self)
    {
        int pointer = *(int*)((byte*)self + 164);
        return (REFRACTIVE_SHADE1*)pointer;
    }

    public static unsafe FOG_SHADER* fwd(MYUD3D* self)
    {
        int pointer = *(int*)((byte*)self + 208);
        return (FOG_SHADER*)pointer;
    }

    public static unsafe IDirect3DTexture9* fwe(MYUD3D* self)
    {
        int pointer = *(int*)((byte*)self + 220);
        return (IDirect3DTexture9*)pointer;
    }

    public static unsafe IDirect3DSurface9* fwf(MYUD3D* self)
    {
        int pointer = *(int*)((byte*)self + 224);
        return (IDirect3DSurface9*)pointer;
    }

    public static unsafe IDirect3DSurface9* fwg(MYUD3D* self)
    {
        int pointer = *(int*)((byte*)self + 228);
        return (IDirect3DSurface9*)pointer;
    }

    [SpecialName]
    public static unsafe SKY1* fwh(SKY1* self)
    {
      *(int*)self = 0;
      return self;
    }

    public static unsafe void fwi(SKY1* self)
    {
      // The pointer is cleared after the delete so a second call does nothing.
      if (*(int*)self != 0)
      {
        UCSQUARE1* square = (UCSQUARE1*)*(int*)self;
        if (square != null)
          egv(square, 1u);
        *(int*)self = 0;
      }
    }

    public static unsafe void fwk(SKY1* self, float x_speed)
    {
      // Sky scrolls against the motion at 0.015 of the speed; the sea in fwq uses 0.4 and the
      // plane in fwv uses the full speed, which gives the parallax between layers. Speed 10 moves
      // the sky by -0.15 and the sea by -4.
      fud((UCSQUARE1*)*(int*)self, -x_speed * 0.015f, 0.0f);
    }

    public static unsafe void fwl(SKY1* self, MYUD3D* ud3d)
    {
      fue((UCSQUARE1*)*(int*)self, (UD3D*)ud3d, 0);
      fuf((UCSQUARE1*)*(int*)self, (UD3D*)ud3d, 5);
    }

    [SpecialName]
    public static unsafe SEA* fwm(SEA* self)
    {
      *(int*)self = 0;
      *(int*)((byte*)self + 4) = 0;
      return self;
    }

    public static unsafe void fwn(SEA* self)
    {
      UCSQUARE1* square;
      UCTILE* tile;
      if (*(int*)self != 0)
      {
        tile = (UCTILE*)*(int*)self;
        if (tile != null)
          fwo(tile, 1u);
        *(int*)self = 0;
      }
      if (*(int*)((byte*)self + 4) != 0)
      {
        square = (UCSQUARE1*)*(int*)((byte*)self + 4);
        if (square != null)
          egv(square, 1u);
        *(int*)((byte*)self + 4) = 0;
      }
    }

    public static unsafe void* fwo(UCTILE* self, uint flags)
    {
      fun(self);
      if ((flags & 1u) != 0)
        delete(self);
      return (void*)self;
    }

    public static unsafe void fwq(SEA* self, float x_speed)
    {
      fuq((UCTILE*)*(int*)self, -x_speed * 0.4f, 0.0f, 1.3f, 0.002f, 0.0F, 0.0F, 0.0F);
    }

    [SpecialName]
    public static unsafe PLANE1* fwr(PLANE1* self)
    {
      egg((D3DXVECTOR3*)((byte*)self + 220));
      *(int*)self = 0;
      *(int*)((byte*)self + 4) = 0;
      *(int*)((byte*)self + 8) = 0;
      *(int*)((byte*)self + 12) = 0;
      *(int*)((byte*)self + 16) = 0;
      return self;
    }

    public static unsafe void fwu(PLANE1* self)
    {
      // Clears the 200-byte rect table at offset 20: 5 records of 20 bytes each.
      memset((byte*)self + 20, 0, 0xC8u);
    }

    public static unsafe void fwv(PLANE1* self, float x_speed)
    {
      *(float*)((byte*)self + 220) = *(float*)((byte*)self + 220) + x_speed;
      // Record 0 is left in place; records 1 to 4 have their two x fields (byte offsets 4 and 12
      // in a record) moved by the speed, the same as the base position at 220.
      for (int i = 1; i < 5; i++)
      {
        *(float*)((byte*)self + 20 + i * 20 + 12) = *(float*)((byte*)self + 20 + i * 20 + 12) + x_speed;
        *(float*)((byte*)self + 20 + i * 20 + 4) = *(float*)((byte*)self + 20 + i * 20 + 4) + x_speed;
      }
    }

    public static unsafe _PLANE_RECT_TABLE* fww(PLANE1* self)
    {
      byte* table = (byte*)self + 20;
      return (_PLANE_RECT_TABLE*)table;
    }

    public static unsafe void fxa(BACKIMAGE1* self, float x_speed)
    {
      fwk((SKY1*)((byte*)self + 8), x_speed);
      fwq((SEA*)self, x_speed);
      fwv((PLANE1*)((byte*)self + 12), x_speed);
    }

    public static unsafe void fxb(BACKIMAGE1* self, MYUD3D* ud3d)
    {
      // The sky is drawn only when byte 244 is 1, and this method sets it to 1 at the end, so the
      // first call after the flag is cleared skips the sky.
      if (*((byte*)self + 244) == 1)
        fwl((SKY1*)((byte*)self + 8), ud3d);
      exa((UD3D*)ud3d, 1);
      epy((UD3D*)ud3d, 1);
      // The state set by gqm(1) here is turned back with gqm(0) after the plane, so the sea is
      // always drawn with it reset.
      if (fjx(fwd(ud3d)) == 0)
        gqm(ud3d, 1);
      // The plane is drawn between the state set with 1/2 and the reset with 0/1; the sea after it
      // must not take that state.
      ehy((UD3D*)ud3d, 1);
      fqe((UD3D*)ud3d, 2);
      gyv((PLANE1*)((byte*)self + 12), ud3d);
      ehy((UD3D*)ud3d, 0);
      fqe((UD3D*)ud3d, 1);
      gqm(ud3d, 0);
      gyu((SEA*)self, ud3d);
      *((byte*)self + 244) = 1;
    }

    public static unsafe void fxc(BACKIMAGE1* self, MYUD3D* ud3d)
    {
      gyw((PLANE1*)((byte*)self + 12), ud3d);
    }

    public static unsafe byte fxd(GLOBALPARAM* self)
    {
      byte value = *((byte*)self + 28);
      return value;
    }

    public static unsafe void fxi(ENEMYBASE1* self)
    {
      // Clears the shared enemy rect table (0x19E8 bytes at 75776) that every update and draw
      // below reads.
      memset((byte*)self + 75776, 0, 0x19E8u);
    }

    public static unsafe int fxl(ENEMYBASE1* self, MYUD3D* ud3d, UDSHOW* udshow, GLOBALPARAM* GlobalParam, E_WEPONS* p_EnemyWepons)
    {
      _ENEMY_RECT_TABLE* rectTable = (_ENEMY_RECT_TABLE*)((byte*)self + 75776);
      // Explosions and waves are updated before enemies, power-ups and the boss; all of them share
      // one rect table. The return value comes only from the boss update.
      ezn((ENEMY_EXPLOSION1*)((byte*)self + 12), rectTable);
      fah((ENEMY_EXPLOSION2*)((byte*)self + 8784), rectTable);
      fau((ENEMY_EXPLOSION3*)((byte*)self + 10192), ud3d, rectTable);
      fbg((ENEMY_EXPLOSION4*)((byte*)self + 23860), rectTable);
      fbq((ENEMY_EXPLOSION5*)((byte*)self + 49348), udshow, rectTable);
      fch((ENEMY_WAVE1*)((byte*)self + 53432), rectTable);
      Enemy1_CheckHit((ENEMY1*)((byte*)self + 53796), GlobalParam, rectTable, p_EnemyWepons);
      Enemy2_CheckHit((ENEMY2*)((byte*)self + 54036), GlobalParam, rectTable);
      exh((ENEMY3*)((byte*)self + 54724), GlobalParam, p_EnemyWepons, rectTable);
      exq((ENEMY4*)((byte*)self + 55264), GlobalParam, rectTable);
      exw((ENEMY5*)((byte*)self + 55576), GlobalParam, rectTable);
      eyc((ENEMY6*)((byte*)self + 55836), GlobalParam, rectTable);
      eyn((ENEMY7*)((byte*)self + 56196), GlobalParam, rectTable);
      eyy((ENEMY9*)((byte*)self + 58824), GlobalParam, rectTable);
      Enemy10_CheckHit((ENEMY10*)((byte*)self + 61336), GlobalParam, rectTable);
      fcs((POWUNIT*)((byte*)self + 53512), GlobalParam, rectTable);
      int result = Boss1_CheckHit((BOSS1*)((byte*)self + 67448), GlobalParam, rectTable, p_EnemyWepons);
      return result;
    }

    /// <summary>
    /// Draw passes use fixed offsets inside ENEMYBASE1; each pass leaves out some types: ENEMY9 and
    /// the explosions are missing here, ENEMY9 and ENEMY5 in fxn, ENEMY5 in fxo.
    /// </summary>
    public static unsafe void fxm(ENEMYBASE1* self, MYUD3D* ud3d)
    {
      _ENEMY_RECT_TABLE* rectTable = (_ENEMY_RECT_TABLE*)((byte*)self + 75776);
      gvm((ENEMY1*)((byte*)self + 53796), ud3d, rectTable);
      gvs((ENEMY2*)((byte*)self + 54036), ud3d, rectTable);
      gxf((ENEMY3*)((byte*)self + 54724), ud3d, rectTable);
      gxj((ENEMY4*)((byte*)self + 55264), ud3d, rectTable);
      gxm((ENEMY5*)((byte*)self + 55576), ud3d, rectTable);
      gxo((ENEMY6*)((byte*)self + 55836), ud3d, rectTable);
      eyo((ENEMY7*)((byte*)self + 56196), ud3d, rectTable);
      gxt((ENEMY9*)((byte*)self + 58824), ud3d, rectTable);
      gvp((ENEMY10*)((byte*)self + 61336), ud3d, rectTable);
      gyc((POWUNIT*)((byte*)self + 53512), ud3d, rectTable);
      gvg((BOSS1*)((byte*)self + 67448), ud3d, rectTable);
    }

    public static unsafe void fxn(ENEMYBASE1* self, MYUD3D* ud3d)
    {
      _ENEMY_RECT_TABLE* rectTable = (_ENEMY_RECT_TABLE*)((byte*)self + 75776);
      gvn((ENEMY1*)((byte*)self + 53796), ud3d, rectTable);
      gvt((ENEMY2*)((byte*)self + 54036), ud3d, rectTable);
      gxh((ENEMY3*)((byte*)self + 54724), ud3d, rectTable);
      gxl((ENEMY4*)((byte*)self + 55264), ud3d, rectTable);
      gxn((ENEMY5*)((byte*)self + 55576), ud3d, rectTable);
      gxp((ENEMY6*)((byte*)self + 55836), ud3d, rectTable);
      eyp((ENEMY7*)((byte*)self + 56196), ud3d);
      gvq((ENEMY10*)((byte*)self + 61336), ud3d, rectTable);
      gyd((POWUNIT*)((byte*)self + 53512), ud3d, rectTable);
      gvh((BOSS1*)((byte*)self + 67448), ud3d, rectTable);
    }

    public static unsafe void fxo(ENEMYBASE1* self, MYUD3D* ud3d)
    {
      _ENEMY_RECT_TABLE* rectTable = (_ENEMY_RECT_TABLE*)((byte*)self + 75776);
      gxv((ENEMY_EXPLOSION1*)((byte*)self + 12), ud3d);
      gxx((ENEMY_EXPLOSION2*)((byte*)self + 8784), ud3d);
      gxy((ENEMY_EXPLOSION3*)((byte*)self + 10192), ud3d, rectTable);
      gxz((ENEMY_EXPLOSION4*)((byte*)self + 23860), ud3d);
      gya((ENEMY_EXPLOSION5*)((byte*)self + 49348), ud3d);
      fcj((ENEMY_WAVE1*)((byte*)self + 53432), ud3d);
      gvo((ENEMY1*)((byte*)self + 53796), ud3d, rectTable);
      gvu((ENEMY2*)((byte*)self + 54036), ud3d, rectTable);
      gxi((ENEMY3*)((byte*)self + 54724), ud3d, rectTable);
      gxk((ENEMY4*)((byte*)self + 55264), ud3d, rectTable);
      gxq((ENEMY6*)((byte*)self + 55836), ud3d, rectTable);
      gxs((ENEMY7*)((byte*)self + 56196), ud3d, rectTable);
      gxu((ENEMY9*)((byte*)self + 58824), ud3d, rectTable);
      gvr((ENEMY10*)((byte*)self + 61336), ud3d, rectTable);
      gye((POWUNIT*)((byte*)self + 53512), ud3d, rectTable);
      gvi((BOSS1*)((byte*)self + 67448), ud3d, rectTable);
    }

    public static unsafe void fxp(ENEMYBASE1* self, MYUD3D* ud3d)
    {
      // Only ENEMY3 has this extra pass.
      gxg((ENEMY3*)((byte*)self + 54724), ud3d, (_ENEMY_RECT_TABLE*)((byte*)self + 75776));
    }
}
