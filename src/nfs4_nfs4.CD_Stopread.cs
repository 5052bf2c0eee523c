using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2189)] // 0x808E743C (OPT_FN_PARAMS_ENABLED)
public static void CD_Stopread(CpuContext c, IMemory m) {
    // When a mod has filled this slot, its routine runs instead of the original and the original
    // never runs. The early return is what keeps both from running. The other hook entry points
    // below follow the same rule with their own slot numbers.
    var mFn = __HookSlots[2189];
    if (mFn is not null) { mFn(c, m); return; }
    CD_Stopread_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void CD_Stopread_Orig(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    // 808E743C: lui $v1, 0x8009
    c.V1 = 0x80090000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // 808E7440: lw $v0, -0x8000($v1)
    c.V0 = mem.ReadU32(c.V1 - 0x8000u);
    // 0x80090000 - 0x8000 addresses the word at 0x80088000. Only bit 0x4 is set and the other bits
    // are written back unchanged, so calling this twice leaves the same value.
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 0x8000u, c.V0);
    // 808E7444: ori $v0, $v0, 0x4
    { uint __prev = c.V0; c.V0 = c.V0 | 0x4u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x4u, c.V0, __prev); }
    // 808E7448: sw $v0, -0x8000($v1)
    mem.WriteU32(c.V1 - 0x8000u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x8000u, c.V0);
    // 808E744C: jr $ra
    // 808E7450: nop
    return;
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2190)] // 0x808E7454 (OPT_FN_REF_PARAMS)
public static void CD_Getinfo(CpuContext c, IMemory m) {
    var mFn = __HookSlots[2190];
    if (mFn is not null) { mFn(c, m); return; }
    CD_Getinfo_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void CD_Getinfo_Orig(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    // 808E7454: addiu $sp, $sp, -0x20
    { uint __prev = c.SP; c.SP = (uint)((long)c.SP + (-32)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, __prev); }
    // 808E7458: sw $s1, 0x14($sp)
    mem.WriteU32(c.SP + 0x14u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
    // 808E745C: move $s1, $a2
    c.S1 = c.A2;
    // S1 carries the third argument across the call below. The caller's S1 was stored at SP+0x14
    // first and is restored before returning.
    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
    // 808E7460: lui $v0, 0x8009
    c.V0 = 0x80090000u;
    // A0 becomes (A0 << 2) - 4, so the index is 1-based. For example, A0 = 1 gives offset 0 and A0
    // = 3 gives offset 8. A0 = 0 gives offset -4, the word just before the table.
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // 808E7464: sll $a0, $a0, 2
    { uint __prev = c.A0; c.A0 = (uint)((uint)(int)c.A0 << (int)2); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, __prev); }
    // 808E7468: lw $v0, -0x7fcc($v0)
    c.V0 = mem.ReadU32(c.V0 - 0x7FCCu);
    // The table base is the word at 0x80088034.
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x7FCCu, c.V0);
    // 808E746C: addiu $a0, $a0, -0x4
    { uint __prev = c.A0; c.A0 = (uint)((long)c.A0 + (-4)); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-4, c.A0, __prev); }
    // 808E7470: sw $ra, 0x18($sp)
    mem.WriteU32(c.SP + 0x18u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18u, c.RA);
    // 808E7474: sw $s0, 0x10($sp)
    mem.WriteU32(c.SP + 0x10u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
    // Both branches set S0 to the same entry address. Only a nonzero second argument makes the
    // call, which receives A0 = that argument, A1 = the entry's word and A2 = 12.
    if (c.A1 == 0) {
    // 808E747C: add $s0, $v0, $a0
    { uint t = c.V0; uint u = c.A0; c.S0 = (uint)((uint)t + (uint)u); if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 4, c.S0, t, u); }
    } else {
    // 808E7480: add $s0, $v0, $a0
    { uint t = c.V0; uint u = c.A0; c.S0 = (uint)((uint)t + (uint)u); if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 4, c.S0, t, u); }
    // 808E7484: move $a0, $a1
    c.A0 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
    // 808E7488: lw $a1, 0x0($s0)
    c.A1 = mem.ReadU32(c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
    // 808E748C: li $a2, 0xC
    c.A2 = 12u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    // 808E7494: jal 0x800F6A60
    // li $ra, 0x800FB308
    c.RA = 0x800FB308u;
    // This overwrites RA, so the caller's return address must come back from SP+0x18 afterwards.
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_800F6A60(c, m);
    }
    // 808E74A0: bnez $s1, 0x808E74AC
    // 808E74A4: nop
    if (c.S1 != 0) {
    // 808E74AC: lw $v0, 0x0($s0)
    c.V0 = mem.ReadU32(c.S0);
    // A nonzero third argument is an out pointer. It receives the word at +0x10 of the entry's
    // target.
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
    // 808E74B0: lw $v0, 0x10($v0)
    c.V0 = mem.ReadU32(c.V0 + 0x10u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x10u, c.V0);
    // 808E74B4: nop
    // 808E74B8: sw $v0, 0x0($s1)
    mem.WriteU32(c.S1, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
    }
    // 808E74BC: lw $v0, 0x0($s0)
    c.V0 = mem.ReadU32(c.S0);
    // The entry word is loaded into V0 before S0 is restored, because S0 no longer points at the
    // entry after the restore.
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
    // 808E74F4: lw $ra, 0x18($sp)
    c.RA = mem.ReadU32(c.SP + 0x18u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18u, c.RA);
    // 808E74F8: lw $s1, 0x14($sp)
    c.S1 = mem.ReadU32(c.SP + 0x14u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
    // 808E74FC: lw $s0, 0x10($sp)
    c.S0 = mem.ReadU32(c.SP + 0x10u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
    // 808E7500: nop
    // 808E7504: lw $v0, 0x10($v0)
    c.V0 = mem.ReadU32(c.V0 + 0x10u);
    // The return value in V0 is the word at +0x10 of the entry's target, whether or not the out
    // pointer was filled.
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x10u, c.V0);
    // 808E7508: jr $ra
    // 808E750C: addiu $sp, $sp, 0x20
    { uint __prev = c.SP; c.SP = (uint)((long)c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __prev); }
    return;
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2191)] // 0x808E7510 (OPT_FN_REF_PARAMS)
public static void StFreeRing(CpuContext c, IMemory m) {
    var mFn = __HookSlots[2191];
    if (mFn is not null) { mFn(c, m); return; }
    StFreeRing_Orig(c, m);
}
/// <summary>
/// Every _Orig that only branches hands the unchanged CpuContext and memory to the library routine.
/// Arguments and results pass through in registers.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void StFreeRing_Orig(CpuContext c, IMemory m) {
    // 808E7510: b 0x80028A48
    // 808E7514: nop
    LibCdStream.StFreeRing(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2192)] // 0x808E90C4 (OPT_FN_PARAMS_ENABLED)
public static void SNDcdvol(CpuContext c, IMemory m) {
    var mFn = __HookSlots[2192];
    if (mFn is not null) { mFn(c, m); return; }
    SNDcdvol_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void SNDcdvol_Orig(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    // 808E90C4: lui $v0, 0x8009
    c.V0 = 0x80090000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // 808E90C8: lb $v0, -0x7427($v0)
    c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 - 0x7427u);
    // The byte at 0x80088BD9 is sign-extended, so values 0x80 to 0xFF scale the volume negatively.
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    // 808E90CC: nop
    // 808E90D0: multu $a0, $v0
    { uint ra = c.A0; uint rt = c.V0; long prod = (long)(int)ra * (long)(int)rt; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, ra, rt, true); }
    // 808E90D4: mflo $a0
    c.A0 = c.LO;
    if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
    // 808E90D8: lui $v0, 0x8102
    c.V0 = 0x81020000u;
    // The multiply-high by 0x81020409, the add of the product, the shift by 6 and the subtraction
    // of the sign together give product / 127, truncated toward zero. For example, 100 * 127 gives
    // 100, and 64 * 64 = 4096 gives 32. Only the low 32 bits of the first product are kept.
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // 808E90DC: ori $v0, $v0, 0x409
    { uint __prev = c.V0; c.V0 = c.V0 | 0x409u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x409u, c.V0, __prev); }
    // 808E90E0: multu $a0, $v0
    { uint ra = c.A0; uint rt = c.V0; long prod = (long)(int)ra * (long)(int)rt; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, ra, rt, true); }
    // 808E90E4: addiu $sp, $sp, -0x18
    { uint __prev = c.SP; c.SP = (uint)((long)c.SP + (-24)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __prev); }
    // 808E90E8: lui $v1, 0x8013
    c.V1 = 0x80130000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // 808E90EC: sw $ra, 0x10($sp)
    mem.WriteU32(c.SP + 0x10u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10u, c.RA);
    // 808E90F0: addiu $v0, $v1, 0x7f9c
    c.V0 = (uint)((long)c.V1 + 32668);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)32668, c.V0, c.V1);
    // 808E90F4: mfhi $a3
    c.A3 = c.HI;
    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
    // 808E90F8: add $a1, $a3, $a0
    { uint __prev = c.A3; c.A1 = (uint)(c.A3 + c.A0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 7, 4, c.A1, __prev, c.A0); }
    // 808E90FC: sra $a1, $a1, 6
    { uint __prev = c.A1; c.A1 = (uint)((int)c.A1 >> (int)6); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 6, c.A1, __prev); }
    // 808E9100: sra $a0, $a0, 31
    { uint __prev = c.A0; c.A0 = (uint)((int)c.A0 >> (int)31); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, __prev); }
    // 808E9104: subu $a1, $a1, $a0
    { uint __prev = c.A1; c.A1 = (uint)(c.A1 - c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 4, c.A1, __prev, c.A0); }
    // 808E9108: sh $a1, 0x2($v0)
    mem.WriteU16(c.V0 + 0x2u, (ushort)c.A1);
    // Only the low 16 bits of the scaled volume are stored, at 0x80137F9E.
    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0 + 0x2u, c.A1);
    // 808E910C: sll $a1, $a1, 16
    { uint __prev = c.A1; c.A1 = (uint)((uint)(int)c.A1 << (int)16); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, __prev); }
    // 808E9110: lh $a0, 0x7f9c($v1)
    c.A0 = (uint)(short)mem.ReadU16(c.V1 + 0x7F9Cu);
    // A1 is sign-extended from 16 bits, so the call sees the same value that was stored.
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 0x7F9Cu, c.A0);
    // 808E9114: sra $a1, $a1, 16
    { uint __prev = c.A1; c.A1 = (uint)((int)c.A1 >> (int)16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, __prev); }
    // 808E9118: jal 0x808EC7F8
    // li $ra, 0x800FB448
    c.RA = 0x800FB448u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // The call receives A0 = the signed halfword at 0x80137F9C and A1 = the scaled volume. This
    // routine then always returns 0.
    iSNDplatformcdpanvol(c, m);
    // 808E911C: lw $ra, 0x10($sp)
    c.RA = mem.ReadU32(c.SP + 0x10u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10u, c.RA);
    // move $v0, $zero
    c.V0 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    // jr $ra
    // 808E9124: addiu $sp, $sp, 0x18
    { uint __prev = c.SP; c.SP = (uint)((long)c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __prev); }
    return;
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2193)] // 0x808EB3A8 (OPT_FN_REF_PARAMS)
public static void MemCardInit(CpuContext c, IMemory m) {
    var mFn = __HookSlots[2193];
    if (mFn is not null) { mFn(c, m); return; }
    MemCardInit_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MemCardInit_Orig(CpuContext c, IMemory m) {
    // 808EB3A8: b 0x808F0FF0
    // 808EB3AC: nop
    LibMcrd.MemCardInit(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2194)] // 0x808EB3B0 (OPT_FN_REF_PARAMS)
public static void MemCardEnd(CpuContext c, IMemory m) {
    var mFn = __HookSlots[2194];
    if (mFn is not null) { mFn(c, m); return; }
    MemCardEnd_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MemCardEnd_Orig(CpuContext c, IMemory m) {
    // 808EB3B0: b 0x808F0FB0
    // 808EB3B4: nop
    LibMcrd.MemCardEnd(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2195)] // 0x808EB3B8 (OPT_FN_REF_PARAMS)
public static void MemCardStart(CpuContext c, IMemory m) {
    var mFn = __HookSlots[2195];
    if (mFn is not null) { mFn(c, m); return; }
    MemCardStart_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MemCardStart_Orig(CpuContext c, IMemory m) {
    // 808EB3B8: b 0x808F0FD8
    // 808EB3BC: nop
    LibMcrd.MemCardStart(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2196)] // 0x808EB3C0 (OPT_FN_REF_PARAMS)
public static void MemCardStop(CpuContext c, IMemory m) {
    var mFn = __HookSlots[2196];
    if (mFn is not null) { mFn(c, m); return; }
    MemCardStop_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MemCardStop_Orig(CpuContext c, IMemory m) {
    // 808EB3C0: b 0x808F0FE8
    // 808EB3C4: nop
    LibMcrd.MemCardStop(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2197)] // 0x808EB3C8 (OPT_FN_REF_PARAMS)
public static void MemCardExist(CpuContext c, IMemory m) {
    var mFn = __HookSlots[2197];
    if (mFn is not null) { mFn(c, m); return; }
    MemCardExist_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void MemCardExist_Orig(CpuContext c, IMemory m) {
    // 808EB3C8: b 0x808F0FC8
    // 808EB3CC: nop
    LibMcrd.MemCardExist(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(2198)] // 0x808EB3D0 (OPT_FN_REF_PARAMS)
public static void MemCardExist_cb(CpuContext c, IMemory m) {
    var mFn = __HookSlots[2198];
    if (mFn is not null) { mFn(c, m); return; }
    MemCardExist_cb_Orig(c, m);
}
    }
}
