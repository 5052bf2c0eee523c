/*
 * Builds a menu object of the options kind and tears one down, as translated MIPS routines working
 * on a shared CPU register context and emulated memory. Each public entry point first checks its
 * numbered hook slot: a registered delegate runs instead of the original body, otherwise the
 * `_Orig` version runs. The constructor passes the leading arguments to the base menu setup, then
 * calls the generic menu constructor with a pointer to its trailing variable arguments, and stores
 * extra fields in the object held in `S0`.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class nfs4_front {
/// <summary>
/// Hook slot 154 replaces the whole constructor when set; the `_Orig` body is then skipped
/// entirely.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),RecompOne.Runtime.Modding.HookSlotAttribute(154)]
public static void __12tMenuOptionsUiP7tScreenP5tMenuT3PFR12tMenuCommand_vssP9tMenuIteme(CpuContext c,IMemory m){var __hk=__HookSlots[154];if(__hk!=null){__hk(c,m);return;}__12tMenuOptionsUiP7tScreenP5tMenuT3PFR12tMenuCommand_vssP9tMenuIteme_Orig(c,m);}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void __12tMenuOptionsUiP7tScreenP5tMenuT3PFR12tMenuCommand_vssP9tMenuIteme_Orig(CpuContext c,IMemory m){var __ps_mem=(PSMemory)m;
// After this 48-byte frame is made, the caller's stack arguments begin at `SP`+64, which is the
// caller's `SP`+16.
c.SP=c.SP-48;if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,(short)-48,c.SP,(uint)(c.SP+48));}
c.T0=__ps_mem.ReadU32(c.SP+64);if(Pgxp.CpuTracking){PgxpCpu.Lw(8,c.SP+64,c.T0);}
c.T1=__ps_mem.ReadU32(c.SP+68);if(Pgxp.CpuTracking){PgxpCpu.Lw(9,c.SP+68,c.T1);}
c.V0=__ps_mem.ReadU32(c.SP+72);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.SP+72,c.V0);}
__ps_mem.WriteU32(c.SP+32,c.S0);if(Pgxp.CpuTracking){PgxpCpu.Sw(16,c.SP+32,c.S0);}
c.S0=c.A0;if(Pgxp.CpuTracking){PgxpCpu.Move(16,4,c.S0);}
__ps_mem.WriteU32(c.SP+36,c.S1);if(Pgxp.CpuTracking){PgxpCpu.Sw(17,c.SP+36,c.S1);}
c.S1=__ps_mem.ReadU32(c.SP+76);if(Pgxp.CpuTracking){PgxpCpu.Lw(17,c.SP+76,c.S1);}
c.V1=__ps_mem.ReadU32(c.SP+80);if(Pgxp.CpuTracking){PgxpCpu.Lw(3,c.SP+80,c.V1);}
__ps_mem.WriteU32(c.SP+40,c.RA);if(Pgxp.CpuTracking){PgxpCpu.Sw(31,c.SP+40,c.RA);}
// These two shifts sign-extend the low 16 bits; for example, 0x0000FFFF becomes 0xFFFFFFFF, which
// is -1.
var __t0=c.V0;c.V0=c.V0<<16;if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,16,c.V0,__t0);}
var __t1=c.V0;c.V0=(uint)((int)c.V0>>16);if(Pgxp.CpuTracking){PgxpCpu.Sra(2,2,16,c.V0,__t1);}
// These three words are copied into this frame's own outgoing argument slots so the base call sees
// the same fifth to seventh arguments, with the seventh now sign-extended.
__ps_mem.WriteU32(c.SP+16,c.T0);if(Pgxp.CpuTracking){PgxpCpu.Sw(8,c.SP+16,c.T0);}
__ps_mem.WriteU32(c.SP+20,c.T1);if(Pgxp.CpuTracking){PgxpCpu.Sw(9,c.SP+20,c.T1);}
__ps_mem.WriteU32(c.SP+24,c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.SP+24,c.V0);}
c.RA=2147597292;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
__9tMenuNFS4UiP7tScreenP5tMenuT3PFR12tMenuCommand_vs(c,m);
c.A0=c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(4,16,c.A0);}
// `A2` points just past the named stack arguments, at the first variadic value, so the menu
// constructor can walk the list. `A1` takes the argument at `SP`+80.
var __t6=c.SP;c.A2=c.SP+84;if(Pgxp.CpuTracking){PgxpCpu.Addi(6,29,(short)84,c.A2,__t6);}
c.V0=2147549184;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
c.A1=__ps_mem.ReadU32(c.SP+80);if(Pgxp.CpuTracking){PgxpCpu.Lw(5,c.SP+80,c.A1);}
var __t8=c.V0;c.V0=c.V0+1560;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,(short)1560,c.V0,__t8);}
// The fixed pointer is written at offset 104 after the base setup returns, so it replaces any
// value that call stored there.
__ps_mem.WriteU32(c.S0+104,c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.S0+104,c.V0);}
c.RA=2147597320;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
tMenuConstructor__5tMenuP9tMenuItemPv(c,m);
c.V0=c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(2,16,c.V0);}
// Only the low 16 bits of the argument loaded into `S1` are kept. `V0` returns the object pointer.
__ps_mem.WriteU16(c.V0+128,(ushort)c.S1);if(Pgxp.CpuTracking){PgxpCpu.Sh(17,c.V0+128,c.S1);}
c.RA=__ps_mem.ReadU32(c.SP+40);if(Pgxp.CpuTracking){PgxpCpu.Lw(31,c.SP+40,c.RA);}
c.S1=__ps_mem.ReadU32(c.SP+36);if(Pgxp.CpuTracking){PgxpCpu.Lw(17,c.SP+36,c.S1);}
c.S0=__ps_mem.ReadU32(c.SP+32);if(Pgxp.CpuTracking){PgxpCpu.Lw(16,c.SP+32,c.S0);}
var __t20=c.SP;c.SP=c.SP+48;if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,(short)48,c.SP,__t20);}
return;
}
/// <summary>
/// Hook slot 155 can replace this routine.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),RecompOne.Runtime.Modding.HookSlotAttribute(155)]
public static void func_8001BC24(CpuContext c,IMemory m){var __hk=__HookSlots[155];if(__hk!=null){__hk(c,m);return;}func_8001BC24_Orig(c,m);}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8001BC24_Orig(CpuContext c,IMemory m){var __ps_mem=(PSMemory)m;
c.SP=c.SP-24;if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,(short)-24,c.SP,(uint)(c.SP+24));}
c.V0=2147549184;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
var __t2=c.V0;c.V0=c.V0+1560;if(Pgxp.CpuTracking){PgxpCpu.Addi(2,2,(short)1560,c.V0,__t2);}
__ps_mem.WriteU32(c.SP+16,c.RA);if(Pgxp.CpuTracking){PgxpCpu.Sw(31,c.SP+16,c.RA);}
// It writes the same fixed pointer at offset 104 of the object in `A0` before handing that object,
// still in `A0`, to `___9tMenuNFS4`.
__ps_mem.WriteU32(c.A0+104,c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.A0+104,c.V0);}
c.RA=2147597372;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
___9tMenuNFS4(c,m);
c.RA=__ps_mem.ReadU32(c.SP+16);if(Pgxp.CpuTracking){PgxpCpu.Lw(31,c.SP+16,c.RA);}
var __t7=c.SP;c.SP=c.SP+24;if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,(short)24,c.SP,__t7);}
return;
}
/// <summary>
/// Hook slot 156 routes drawing to a registered delegate when present.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining),RecompOne.Runtime.Modding.HookSlotAttribute(156)]
public static void Draw__12tMenuOptions(CpuContext c,IMemory m){var __hk=__HookSlots[156];if(__hk!=null){__hk(c,m);return;}Draw__12tMenuOptions_Orig(c,m);}
}}
