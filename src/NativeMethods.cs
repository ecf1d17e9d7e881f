/*
 * Declares the native entry points the rest of the program calls through raw pointers: C runtime
 * math, memory and string routines, Win32 file, window, timing, COM and multimedia-file calls,
 * D3DX helpers, and game routines that take a self pointer plus shared tables. Members marked
 * DllImport bind by name to msvcrt.dll with the cdecl convention, in which the caller pops the
 * arguments. Members marked MethodImplOptions.Unmanaged have no managed body and are resolved to
 * unmanaged code by the runtime. PreserveSig returns every result, HRESULTs included, as a raw
 * integer, so callers must check failure codes themselves because none become exceptions. The
 * class holds no fields, so all state travels through the pointers passed in and out.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module
{
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void delete(void* pointer);
    /// <summary>
    /// The @ only escapes the C# keyword, so the entry point looked up is new. size is a byte
    /// count, and the block's contents start undefined, so callers that need zeroed memory must
    /// clear it, for example with memset.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* @new(uint size);
    /// <summary>
    /// Only the low byte of value is stored: memset(p, 0x1FF, 4) fills four bytes of 0xFF. count is
    /// in bytes, not elements, so clearing n structs takes n times their size. Returns destination.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* memset(void* destination, int value, uint count);
    /// <summary>
    /// Takes the object as self, then a rect table and two vectors by address; the return type is
    /// void, so any effect reaches the caller only through these pointers or other native state.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ChargeShotPhotonShoot(MYCHARGESHOT_FHOTON* self, _WEPONS_RECT_TABLE* rectTable, D3DXVECTOR3* position, D3DXVECTOR3* direction);
    /// <summary>
    /// Works in radians on doubles, so float angles widen on the way in and results need a cast
    /// back. Results are inexact at special angles: cos(π/2) gives about 6.1e-17, so compare
    /// against a tolerance, not zero.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double cos(double x);
    /// <summary>
    /// Same radian convention as cos; sin(π) returns about 1.2e-16 rather than 0.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sin(double x);
    /// <summary>
    /// Same self-first layout as the shoot call, with MYUD3D* inserted second and a single position
    /// vector; the native routine receives each pointer exactly as given, null included.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ChargeShotPhotonUpdate(MYCHARGESHOT_FHOTON* self, MYUD3D* d3d, _WEPONS_RECT_TABLE* rectTable, D3DXVECTOR3* position);
    /// <summary>
    /// Copies count bytes and returns destination. The two regions must not overlap, because the
    /// copy order is unspecified and overlapping bytes could be read after they have been
    /// overwritten.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* memcpy(void* destination, void* source, uint count);
    /// <summary>
    /// MYFADE's update is separate from FadeDraw below: the update receives the rect table, and the
    /// draw receives only the device wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void FadeUpdate(MYFADE* self, MYUD3D* d3d, _WEPONS_RECT_TABLE* rectTable);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void FadeDraw(MYFADE* self, MYUD3D* d3d);
    /// <summary>
    /// Returns 0 through 32767 from per-thread state seeded by srand; rand() % 360 gives 0 to 359.
    /// Without an earlier srand call, the same sequence repeats on every run.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int rand();
    /// <summary>
    /// The grenade pair takes a circle table where the other weapon updates take a rect table.
    /// Update1 and Update2 share an identical parameter list, so the signature alone does not
    /// choose between them.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void GrenadeUpdate1(MYGRENADE* self, MYUD3D* d3d, _WEPONS_CIRCLE_TABLE* circleTable);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void GrenadeUpdate2(MYGRENADE* self, MYUD3D* d3d, _WEPONS_CIRCLE_TABLE* circleTable);
    /// <summary>
    /// The only weapon shoot call here that receives the enemy rect table alongside the weapon rect
    /// table; position is passed by address, not by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void MaverickShoot(MYMAVERICK* self, _WEPONS_RECT_TABLE* rectTable, _ENEMY_RECT_TABLE* enemyTable, D3DXVECTOR3* position);
    /// <summary>
    /// Maverick, Mk82, Napalm and Rocket updates below all share this self, MYUD3D*, rect-table
    /// order; the numbered pairs differ only by name.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void MaverickUpdate1(MYMAVERICK* self, MYUD3D* d3d, _WEPONS_RECT_TABLE* rectTable);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void MaverickUpdate2(MYMAVERICK* self, MYUD3D* d3d, _WEPONS_RECT_TABLE* rectTable);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Mk82Update(MYMK82* self, MYUD3D* d3d, _WEPONS_RECT_TABLE* rectTable);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void NapalmUpdate1(MYNAPALM* self, MYUD3D* d3d, _WEPONS_RECT_TABLE* rectTable);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void NapalmUpdate2(MYNAPALM* self, MYUD3D* d3d, _WEPONS_RECT_TABLE* rectTable);
    /// <summary>
    /// Like ChargeShotPhotonUpdate, this adds a position pointer after the table. A pointer to a
    /// local vector stays valid only for the duration of the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void NormalShotUpdate(MYNORMSHOT* self, MYUD3D* d3d, _WEPONS_RECT_TABLE* rectTable, D3DXVECTOR3* position);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RocketUpdate1(MYROCKET* self, MYUD3D* d3d, _WEPONS_RECT_TABLE* rectTable);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RocketUpdate2(MYROCKET* self, MYUD3D* d3d, _WEPONS_RECT_TABLE* rectTable);
    /// <summary>
    /// RockEyeUpdate receives the rect table and RockEyeDraw does not, so table work belongs with
    /// the update.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RockEyeUpdate(MYROCKEYE* self, MYUD3D* d3d, _WEPONS_RECT_TABLE* rectTable);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RockEyeDraw(MYROCKEYE* self, MYUD3D* d3d);
    /// <summary>
    /// The only weapon update here that takes a line table instead of a rect or circle table.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void SearchUpdate(MYSEARCH* self, MYUD3D* d3d, _WEPONS_LINE_TABLE* lineTable);
    /// <summary>
    /// Each destroy-effect update from here through NormalShotDestroyUpdate, and LockOnSiteUpdate
    /// after them, takes only its own object and the device wrapper, with no collision table.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void BombSprayDestroyUpdate(BOMBSPRAY_DESTROY* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void BombExDestroyUpdate(BOMBEX_DESTROY* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RocketDestroyUpdate(ROCKET_DESTROY* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void NeutrinoDestroyUpdate(NEUTRINO_DESTROY* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ChargeShotDestroyUpdate(CHARGESHOT_DESTROY* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void NormalShotDestroyUpdate(NORMALSHOT_DESTROY* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LockOnSiteUpdate(ROCKON_SITE* self, MYUD3D* d3d);
    /// <summary>
    /// Returns int, unlike the void per-object updates around it, and is the only call here that is
    /// also given the UDSOUND pointer; what its values mean is defined on the native side.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int Boss1Run(BOSS1* self, MYUD3D* d3d, UDSOUND* sound);
    /// <summary>
    /// Edges go in left, top, right, bottom order as uint. Swapping two of them still compiles,
    /// because all four share one type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Boss1SetRect(BOSS1* self, _ENEMY_RECT_TABLE* enemyTable, uint left, uint top, uint right, uint bottom);
    /// <summary>
    /// Overload picked by argument count. A constant index such as 3 converts to ushort implicitly,
    /// but an int variable needs an explicit cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Boss1SetRect(BOSS1* self, _ENEMY_RECT_TABLE* enemyTable, ushort index);
    /// <summary>
    /// Enemy shoot calls take an E_WEPONS pointer for the weapons they create, in place of the
    /// weapon tables used by the player-side calls above.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Enemy200_7Shoot(ENEMY200_7* self, E_WEPONS* weapons, _ENEMY_RECT_TABLE* enemyTable);
    /// <summary>
    /// Writes a rotation about X for an angle in radians into result and returns that pointer, so
    /// the call can be passed straight into a transform. A quarter turn is about 1.5708, not 90.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern D3DXMATRIX* D3DXMatrixRotationX(D3DXMATRIX* result, float angle);
    /// <summary>
    /// Transforms the point by the matrix and divides by the resulting w, so a projective matrix
    /// yields projected coordinates.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern D3DXVECTOR2* D3DXVec2TransformCoord(D3DXVECTOR2* result, D3DXVECTOR2* vector, D3DXMATRIX* matrix);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern D3DXMATRIX* D3DXMatrixRotationZ(D3DXMATRIX* result, float angle);
    /// <summary>
    /// Treats the vector as a point with w = 1, then divides by the transformed w, as the 2D
    /// version does.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern D3DXVECTOR3* D3DXVec3TransformCoord(D3DXVECTOR3* result, D3DXVECTOR3* vector, D3DXMATRIX* matrix);
    /// <summary>
    /// The angle is in radians around the given axis; the axis is passed by address, as the other
    /// vector arguments are.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern D3DXMATRIX* D3DXMatrixRotationAxis(D3DXMATRIX* result, D3DXVECTOR3* axis, float angle);
    /// <summary>
    /// Scales the vector to length one, for example (3, 0, 4) becomes (0.6, 0, 0.8).
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern D3DXVECTOR3* D3DXVec3Normalize(D3DXVECTOR3* result, D3DXVECTOR3* vector);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern D3DXMATRIX* D3DXMatrixRotationY(D3DXMATRIX* result, float angle);
    /// <summary>
    /// Takes y first, then x, and returns radians in −π..π, using both signs to pick the quadrant.
    /// atan2(1, −1) is about 2.356 (135 degrees), where atan(−1) alone would give −0.785.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double atan2(double y, double x);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Enemy200_7Update(ENEMY200_7* self, MYUD3D* d3d, _ENEMY_RECT_TABLE* enemyTable);
    /// <summary>
    /// Reads parameters from a caller-owned ENEMY22._PARAM, which must stay valid for the duration
    /// of the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Enemy22SetParam(ENEMY22* self, ENEMY22._PARAM* param);
    /// <summary>
    /// Update1, Update2 and Update3 share one parameter list; nothing in the signature separates
    /// them.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Enemy23_1Update1(ENEMY23_1* self, MYUD3D* d3d, _ENEMY_RECT_TABLE* enemyTable);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Enemy23_1Update2(ENEMY23_1* self, MYUD3D* d3d, _ENEMY_RECT_TABLE* enemyTable);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Enemy23_1Update3(ENEMY23_1* self, MYUD3D* d3d, _ENEMY_RECT_TABLE* enemyTable);
    /// <summary>
    /// The only shoot call here that receives the device wrapper as well as the weapon list and
    /// enemy table; the angle is float.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Enemy25Shoot(ENEMY25* self, MYUD3D* d3d, E_WEPONS* weapons, _ENEMY_RECT_TABLE* enemyTable, D3DXVECTOR3* position, float angle);
    /// <summary>
    /// The angle is double here and float in Enemy27Shoot2. A float widens into this one
    /// implicitly, but a double passed to Shoot2 needs an explicit cast. This variant takes no
    /// enemy table.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Enemy27Shoot1(ENEMY27* self, E_WEPONS* weapons, D3DXVECTOR3* position, double angle);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Enemy27Shoot2(ENEMY27* self, E_WEPONS* weapons, _ENEMY_RECT_TABLE* enemyTable, D3DXVECTOR3* position, float angle);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Enemy28Shoot(ENEMY28* self, E_WEPONS* weapons, _ENEMY_RECT_TABLE* enemyTable, D3DXVECTOR3* position, float angle);
    /// <summary>
    /// Unlike Boss1SetRect, this gives size as width and height with a byte index. An int index
    /// needs a cast, and an unchecked cast wraps, so 256 becomes 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Enemy3SetRect(ENEMY3* self, _ENEMY_RECT_TABLE* enemyTable, byte index, uint width, uint height);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Enemy3Shoot(ENEMY3* self, E_WEPONS* weapons, _ENEMY_RECT_TABLE* enemyTable, D3DXVECTOR3* position);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Enemy7Shoot(ENEMY7* self, E_WEPONS* weapons, _ENEMY_RECT_TABLE* enemyTable);
    /// <summary>
    /// A negative input yields NaN, which then spreads through every later arithmetic use; sqrt(2)
    /// is about 1.41421.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double sqrt(double x);
    /// <summary>
    /// exp(1) is about 2.71828, and inputs above about 709.78 overflow to positive infinity.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double exp(double x);
    /// <summary>
    /// Integer absolute value; int.MinValue has no positive int counterpart, so its result cannot
    /// be represented. Use fabs for doubles.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int abs(int value);
    /// <summary>
    /// Writes the matrix selected by the integer kind into caller storage at result; the meaning of
    /// each kind value is defined on the native side.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern _D3DXMATRIXA16* GetMatrix(UD3D* d3d, _D3DXMATRIXA16* result, int kind);
    /// <summary>
    /// This and the other SetParams calls take the plain UD3D* wrapper, not the MYUD3D* used by the
    /// game updates; the two pointer types do not convert implicitly.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void BumpMap2SetParams(BUMPMAP2* self, UD3D* d3d, _D3DXMATRIXA16* world, D3DXVECTOR4* light);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void CausticSetParams(CAUSTIC* self, UD3D* d3d, _D3DXMATRIXA16* world, D3DXVECTOR4* light);
    /// <summary>
    /// The __Cxx members below are the C++ runtime's exception-handling helpers. They take untyped
    /// pointers, so nothing checks the arguments at compile time.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __CxxUnregisterExceptionObject(void* exceptionObject, int result);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxDetectRethrow(void* exceptionPointers);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxExceptionFilter(void* exceptionPointers, void* type, int adjectives, void* buffer);
    /// <summary>
    /// Counts bytes up to, but not including, the first zero: "abc" gives 3, so a copy needs strlen
    /// + 1 bytes. Without a terminator, it reads past the buffer.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint strlen(sbyte* text);
    /// <summary>
    /// Returns an HRESULT, where any negative value is a failure; the created set comes back
    /// through the pointer-to-pointer argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int D3DXCreateCompressedAnimationSet(sbyte* name, double ticksPerSecond, int playback, ID3DXBuffer* compressedData, uint callbackKeyCount, _D3DXKEY_CALLBACK* callbackKeys, ID3DXCompressedAnimationSet** animationSet);
    /// <summary>
    /// Compares multibyte strings character by character under the current multibyte code page;
    /// only the sign of the result matters.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int _mbscmp(byte* first, byte* second);
    /// <summary>
    /// Reports the size of a block from malloc, calloc or realloc; a pointer from anywhere else,
    /// such as a stack buffer, is not valid here.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint _msize(void* memory);
    /// <summary>
    /// May move the block and returns its new address. On failure, it returns null and leaves the
    /// old block allocated, so assigning the result straight back to the only pointer loses that
    /// block. realloc(null, n) acts like malloc(n).
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* realloc(void* memory, uint size);
    /// <summary>
    /// Returns uninitialized bytes, or null on failure; release the block with free.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* malloc(uint size);
    /// <summary>
    /// Rounds toward negative infinity: floor(−1.5) is −2, while a cast to int gives −1; floor(2.7)
    /// is 2.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double floor(double x);
    /// <summary>
    /// free(null) does nothing; freeing the same block twice is undefined behaviour.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void free(void* memory);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int fclose(_iobuf* stream);
    /// <summary>
    /// Returns null when the file cannot be opened. Modes such as "rb" and "wb" give binary access
    /// without newline translation. Close each non-null stream once with fclose.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern _iobuf* fopen(sbyte* fileName, sbyte* mode);
    /// <summary>
    /// Returns 0 on success and nonzero on failure, for example when the file is missing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int @remove(sbyte* fileName);
    /// <summary>
    /// Appends at most count bytes of source and then a terminator, so destination needs room for
    /// its current length plus count plus one byte.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern byte* _mbsnbcat(byte* destination, byte* source, uint count);
    /// <summary>
    /// Copies at most count bytes. When source is count bytes or longer, no terminator is written;
    /// a shorter source is padded with zeros up to count.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern byte* _mbsnbcpy(byte* destination, byte* source, uint count);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void PhongShadeSetParams(FHONG_SHADE* self, UD3D* d3d, _D3DXMATRIXA16* world, D3DXVECTOR4* light);
    /// <summary>
    /// Allocates count × size bytes, all zero, so calloc(4, 16) yields 64 zeroed bytes; release
    /// with free.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* calloc(uint count, uint size);
    /// <summary>
    /// Returns nonzero on success. bytesWritten reports how much was actually written and should be
    /// compared with bytesToWrite; a null overlapped gives a plain synchronous write.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int WriteFile(void* file, void* buffer, uint bytesToWrite, uint* bytesWritten, _OVERLAPPED* overlapped);
    /// <summary>
    /// Closes a handle from CreateFileA or CreateMutexA; each handle is closed once.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int CloseHandle(void* handle);
    /// <summary>
    /// A successful synchronous read that reports zero in bytesRead means end of file. Fewer bytes
    /// than requested can arrive near the end, so loops should advance by bytesRead.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int ReadFile(void* file, void* buffer, uint bytesToRead, uint* bytesRead, _OVERLAPPED* overlapped);
    /// <summary>
    /// Failure returns INVALID_HANDLE_VALUE, which has all bits set, not null, so a null check
    /// misses it; GetLastError then gives the reason.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* CreateFileA(sbyte* fileName, uint desiredAccess, uint shareMode, _SECURITY_ATTRIBUTES* securityAttributes, uint creationDisposition, uint flagsAndAttributes, void* templateFile);
    /// <summary>
    /// A nonzero failIfExists makes the copy fail when newFileName already exists; zero overwrites
    /// the existing file.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int CopyFileA(sbyte* existingFileName, sbyte* newFileName, int failIfExists);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* StrNCatA(sbyte* front, sbyte* back, int count);
    /// <summary>
    /// Returns the path length without the terminator, or zero on failure. A result larger than
    /// bufferLength is the size needed. The path ends in a backslash, so a file name can be
    /// appended directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint GetTempPathA(uint bufferLength, sbyte* buffer);
    /// <summary>
    /// Returns a pointer into the same buffer just past the last separator; for C:\a\b.txt it
    /// points at b.txt, so freeing or reusing the buffer invalidates it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* PathFindFileNameA(sbyte* path);
    /// <summary>
    /// Replaces the extension in place, or appends one when there is none, so the buffer needs room
    /// for the longer result; returns zero on failure.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int PathRenameExtensionA(sbyte* path, sbyte* extension);
    /// <summary>
    /// Case-insensitive comparison of at most count characters: "ABCx" and "abcy" with count 3
    /// compare equal, giving 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int StrCmpNIA(sbyte* first, sbyte* second, int count);
    /// <summary>
    /// Points at the final '.', or at the terminating zero when there is no extension, so the
    /// result is never null and an empty string means there is no extension.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* PathFindExtensionA(sbyte* path);
    /// <summary>
    /// Copies at most maxLength − 1 characters and always terminates: with maxLength 4, "abcdef"
    /// becomes "abc".
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* lstrcpynA(sbyte* destination, sbyte* source, int maxLength);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern D3DXVECTOR2* D3DXVec2Normalize(D3DXVECTOR2* result, D3DXVECTOR2* vector);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LambertSetParams(LAMBERT* self, UD3D* d3d, _D3DXMATRIXA16* world, D3DXVECTOR4* light);
    /// <summary>
    /// The skin variants take no world matrix, and LambertSkinMembraneSetParams takes no light
    /// either.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LambertSkinSetParams(LAMBERT_SKIN* self, UD3D* d3d, D3DXVECTOR4* light);
    /// <summary>
    /// Grows without bound near ±π/2: tan(1.57) is about 1255.8.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double tan(double x);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LambertSkinMembraneSetParams(LAMBERT_SKIN_MEMBRANE* self, UD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LambertSkinCausticSetParams(LAMBERT_SKIN_CAUSTIC* self, UD3D* d3d, D3DXVECTOR4* light);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ShadowVolumeSetParams(SHADOW_VOLUME* self, UD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void StealthSetParams(STEALTH* self, UD3D* d3d, _D3DXMATRIXA16* world, D3DXVECTOR4* light);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void TexelAnimationSetParams(TEXEL_ANIMATION* self, UD3D* d3d, _D3DXMATRIXA16* world);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void TexelAnimation2SetParams(TEXEL_ANIMATION2* self, UD3D* d3d, _D3DXMATRIXA16* world);
    /// <summary>
    /// Blocks until the box is closed, then returns the ID of the pressed button, or 0 on failure.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int MessageBoxA(HWND__* owner, sbyte* text, sbyte* caption, uint type);
    /// <summary>
    /// Returns a negative HRESULT on failure. On success, the texture arrives through the last
    /// argument holding a COM reference that the caller must release.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int D3DXCreateTextureFromFileExA(IDirect3DDevice9* device, sbyte* fileName, uint width, uint height, uint mipLevels, uint usage, int format, int pool, uint filter, uint mipFilter, uint colorKey, _D3DXIMAGE_INFO* sourceInfo, tagPALETTEENTRY* palette, IDirect3DTexture9** texture);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int D3DXCreateCubeTexture(IDirect3DDevice9* device, uint size, uint mipLevels, uint usage, int format, int pool, IDirect3DCubeTexture9** cubeTexture);
    /// <summary>
    /// On a compile failure, compilationErrors can receive a buffer of error text, which is also a
    /// COM object to release.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int D3DXCreateEffectFromFileA(IDirect3DDevice9* device, sbyte* fileName, _D3DXMACRO* defines, ID3DXInclude* include, uint flags, ID3DXEffectPool* pool, ID3DXEffect** effect, ID3DXBuffer** compilationErrors);
    /// <summary>
    /// Returns a pointer to the first match inside text, or null when search does not occur.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern byte* _mbsstr(byte* text, byte* search);
    /// <summary>
    /// Compiles from sourceDataLength bytes in memory rather than from a file; the data need not be
    /// zero-terminated because its length is given.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int D3DXCreateEffect(IDirect3DDevice9* device, void* sourceData, uint sourceDataLength, _D3DXMACRO* defines, ID3DXInclude* include, uint flags, ID3DXEffectPool* pool, ID3DXEffect** effect, ID3DXBuffer** compilationErrors);
    /// <summary>
    /// A null sourceRect saves the whole surface.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int D3DXSaveSurfaceToFileA(sbyte* fileName, int fileFormat, IDirect3DSurface9* sourceSurface, tagPALETTEENTRY* sourcePalette, tagRECT* sourceRect);
    /// <summary>
    /// Stores the edges in left, top, right, bottom order, as Boss1SetRect's uint overload does,
    /// but as int values.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int SetRect(tagRECT* rect, int left, int top, int right, int bottom);
    /// <summary>
    /// Returns zero on failure. When the directory already exists, GetLastError reports
    /// ERROR_ALREADY_EXISTS (183), so that case can be told apart from other failures.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int CreateDirectoryA(sbyte* pathName, _SECURITY_ATTRIBUTES* securityAttributes);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern _D3DXMATRIXA16* GetCurrentMatrix(UD3D* d3d, _D3DXMATRIXA16* result);
    /// <summary>
    /// Builds a normal map in texture from the heights in sourceTexture; amplitude scales the
    /// heights before the normals are derived.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int D3DXComputeNormalMap(IDirect3DTexture9* texture, IDirect3DTexture9* sourceTexture, tagPALETTEENTRY* sourcePalette, uint flags, uint channel, float amplitude);
    /// <summary>
    /// Unbounded copy: destination must hold strlen(source) + 1 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* strcpy(sbyte* destination, sbyte* source);
    /// <summary>
    /// The size field of the structure must be set to its size before the call, or the call fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int GetVersionExA(_OSVERSIONINFOA* versionInfo);
    /// <summary>
    /// Converts the point in place from screen coordinates to the window's client-area coordinates,
    /// so calling it after GetCursorPos gives the cursor position inside the window.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int ScreenToClient(HWND__* window, tagPOINT* point);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int GetCursorPos(tagPOINT* point);
    /// <summary>
    /// COM must already be initialized on the calling thread through CoInitialize. A negative
    /// HRESULT means failure; on success, output holds a reference that must be released.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int CoCreateInstance(_GUID* classId, IUnknown* outer, uint context, _GUID* interfaceId, void** output);
    /// <summary>
    /// With multiByteLength −1, the terminator is converted and counted, so "abc" yields 4. A
    /// wideLength of 0 returns the needed count without writing anything, which sizes the buffer
    /// for a second call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int MultiByteToWideChar(uint codePage, uint flags, sbyte* multiByteText, int multiByteLength, ushort* wideText, int wideLength);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint milliseconds);
    /// <summary>
    /// Gives the resource bytes, which carry no terminator, so their length comes from
    /// SizeofResource; the pointer needs no release.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* LockResource(void* resourceData);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint SizeofResource(HINSTANCE__* module, HRSRC__* resourceInfo);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* LoadResource(HINSTANCE__* module, HRSRC__* resourceInfo);
    /// <summary>
    /// Lookup runs FindResourceA, then LoadResource, then LockResource; a null at any step ends the
    /// chain.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern HRSRC__* FindResourceA(HINSTANCE__* module, sbyte* name, sbyte* type);
    /// <summary>
    /// Returns null on failure; each successful open needs a matching close.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern HMMIO__* mmioOpenA(sbyte* fileName, _MMIOINFO* info, uint flags);
    /// <summary>
    /// After writing a chunk begun with mmioCreateChunk, ascending out of it updates the chunk's
    /// stored size.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint mmioAscend(HMMIO__* mmio, _MMCKINFO* chunk, uint flags);
    /// <summary>
    /// Returns the number of bytes read, 0 at end of file, or −1 on error.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int mmioRead(HMMIO__* mmio, sbyte* buffer, int count);
    /// <summary>
    /// Searches for the chunk described in chunk, within parent when parent is non-null.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint mmioDescend(HMMIO__* mmio, _MMCKINFO* chunk, _MMCKINFO* parent, uint flags);
    /// <summary>
    /// Starts direct access to the file's I/O buffer; mmioSetInfo must follow once the buffer has
    /// been used, so that the handle sees the new position.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint mmioGetInfo(HMMIO__* mmio, _MMIOINFO* info, uint flags);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint mmioCreateChunk(HMMIO__* mmio, _MMCKINFO* chunk, uint flags);
    /// <summary>
    /// Returns the new offset, or −1 on error.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int mmioSeek(HMMIO__* mmio, int offset, int origin);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint mmioSetInfo(HMMIO__* mmio, _MMIOINFO* info, uint flags);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint mmioAdvance(HMMIO__* mmio, _MMIOINFO* info, uint flags);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int mmioWrite(HMMIO__* mmio, sbyte* buffer, int count);
    /// <summary>
    /// Milliseconds since system start, wrapping after about 49.7 days. Unsigned subtraction
    /// absorbs the wrap: 5 − 4294967291 as uint is 10.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint timeGetTime();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int D3DXCreateFontIndirectA(IDirect3DDevice9* device, _D3DXFONT_DESCA* description, ID3DXFont** font);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* lstrcpyA(sbyte* destination, sbyte* source);
    /// <summary>
    /// light and wave are both D3DXVECTOR4*, so swapping them still compiles.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void WaveShaderSetParams(WAVE_SHADER* self, UD3D* d3d, _D3DXMATRIXA16* world, D3DXVECTOR4* light, D3DXVECTOR4* wave);
    /// <summary>
    /// The three DELTA updates share one parameter list; nothing in the signature separates them.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void DeltaUpdate1(DELTA* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void DeltaUpdate2(DELTA* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void DeltaUpdate3(DELTA* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void TitleUpdate1(UTITLE* self, MYUD3D* d3d);
    /// <summary>
    /// ChangeWeaponsUpdate1 through 5 are likewise identical in signature.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ChangeWeaponsUpdate1(UCCHANGEWEPONS* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ChangeWeaponsUpdate2(UCCHANGEWEPONS* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ChangeWeaponsUpdate3(UCCHANGEWEPONS* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ChangeWeaponsUpdate4(UCCHANGEWEPONS* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ChangeWeaponsUpdate5(UCCHANGEWEPONS* self, MYUD3D* d3d);
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double fabs(double x);
    /// <summary>
    /// Takes ten table pointers in a fixed order. weaponRectTable and enemyWeaponRectTable share a
    /// type, so swapping them compiles but passes the wrong table.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void CollisionTestRun(COLLISION_TEST* self, MYUD3D* d3d, _DELTA_RECT_TABLE* deltaTable, _WEPONS_RECT_TABLE* weaponRectTable, _WEPONS_CIRCLE_TABLE* weaponCircleTable, _ENEMY_RECT_TABLE* enemyTable, _POW_RECT_TABLE* powTable, _WEPONS_RECT_TABLE* enemyWeaponRectTable, _WEPONS_LINE_TABLE* enemyWeaponLineTable, _PLANE_RECT_TABLE* planeTable);
    /// <summary>
    /// mode and flag are both byte, so swapping them compiles without warning.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Particle1Update(PARTICLE_1* self, MYUD3D* d3d, byte mode, _D3DXMATRIXA16* world, byte flag);
    /// <summary>
    /// Here mode is int, not byte as in Particle1Update.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Particle2Update(PARTICLE_2* self, MYUD3D* d3d, int mode);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Particle4Update(PARTICLE_4* self, MYUD3D* d3d);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Particle5Update(PARTICLE_5* self, MYUD3D* d3d, D3DXVECTOR3* position);
    /// <summary>
    /// Parses leading digits after optional spaces and a sign, stopping at the first other
    /// character, so "12ab" gives 12 and a string with no digits gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int atol(sbyte* text);
    /// <summary>
    /// Copies defaultValue when the key is missing and truncates to size − 1 characters; returns
    /// the number copied, without the terminator.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint GetPrivateProfileStringA(sbyte* appName, sbyte* keyName, sbyte* defaultValue, sbyte* returnedString, uint size, sbyte* fileName);
    /// <summary>
    /// Reads at most count − 1 characters, stops after a newline and keeps it; returns null at end
    /// of file or on error.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* fgets(sbyte* buffer, int count, _iobuf* stream);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int atoi(sbyte* text);
    /// <summary>
    /// Succeeds only on a thread that owns the mutex.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int ReleaseMutex(void* mutex);
    /// <summary>
    /// Elapsed seconds equal the difference between two counts divided by the frequency: 166,667
    /// ticks at 10,000,000 per second is about 0.0167 s.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int QueryPerformanceCounter(_LARGE_INTEGER* counter);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int QueryPerformanceFrequency(_LARGE_INTEGER* frequency);
    /// <summary>
    /// Adjusts a display counter and returns its new value; the cursor shows while the counter is 0
    /// or more, so starting at 0, ShowCursor(0) returns −1 and hides it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int ShowCursor(int show);
    /// <summary>
    /// Returns seconds since the epoch and also stores them through timer when it is non-null.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int time(int* timer);
    /// <summary>
    /// Reseeds rand; the same seed reproduces the same sequence.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void srand(uint seed);
    /// <summary>
    /// Passing this handle to GetWindowRect yields the desktop's screen rectangle.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern HWND__* GetDesktopWindow();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int GetWindowRect(HWND__* window, tagRECT* rect);
    /// <summary>
    /// Stock objects are shared and are not deleted by the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* GetStockObject(int index);
    /// <summary>
    /// A null instance loads a predefined icon identified by an integer ID passed as the name
    /// pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern HICON__* LoadIconA(HINSTANCE__* instance, sbyte* iconName);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern HICON__* LoadCursorA(HINSTANCE__* instance, sbyte* cursorName);
    /// <summary>
    /// Returns nonzero when the SDK versions passed in match the installed runtime.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int D3DXCheckVersion(uint d3dSdkVersion, uint d3dxSdkVersion);
    /// <summary>
    /// The value is per thread and is overwritten by later API calls, so read it immediately after
    /// the call that failed.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint GetLastError();
    /// <summary>
    /// Returns a handle even when the name already exists; GetLastError then reports
    /// ERROR_ALREADY_EXISTS.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* CreateMutexA(_SECURITY_ATTRIBUTES* securityAttributes, int initialOwner, sbyte* name);
    /// <summary>
    /// Each successful call, including one that reports the thread was already initialized, must be
    /// balanced by CoUninitialize.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int CoInitialize(void* reserved);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void CoUninitialize();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void MeshToShadowDraw(CD3DMeshToShadow* self, UD3D* d3d, _D3DXMATRIXA16* world);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void BackImage2Draw(BACKIMAGE2* self, MYUD3D* d3d);
    /// <summary>
    /// The C runtime's process entry point, which initializes the runtime before calling WinMain.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint _WinMainCRTStartup();
}
