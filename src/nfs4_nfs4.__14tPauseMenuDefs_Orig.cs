/*
 * Fills a block of memory whose base address arrives in c.A0 by calling a fixed series of helpers,
 * each given A0 = base plus a constant offset and a small constant in A1, with some also given
 * addresses or 0x7f in A2 and A3. After each group of regions, __6tPMenuP10tPMenuIteme is called
 * with one more region, then the group's addresses, then a trailing zero, partly passed through
 * stack slots from SP+0x10 upward. The base stays in c.S0, and other offsets stay in S1–S7, FP and
 * two stack slots, so the code relies on each helper leaving those intact. The registers it
 * changes are restored at the end, and c.V0 returns the base.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static unsafe partial class nfs4_nfs4 {
/// <summary>
/// NoInlining keeps this method as its own call rather than letting the JIT fold it into its
/// callers.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void __14tPauseMenuDefs_Orig(CpuContext c, IMemory m)
{
    // b is m cast to PSMemory, and the cast throws InvalidCastException for any other IMemory
    // implementation before any register or memory is changed.
    PSMemory b = (PSMemory)m;
    // t1 keeps SP's value before the 0x58-byte drop so the tracker call gets both the old and the
    // new value; each later tN local does the same for its own step.
    uint            t1 = c.SP;
    c.SP = c.SP - 0x58;
    // Each step is followed by a block guarded by Pgxp.CpuTracking that reports the same operation
    // to PgxpCpu, using register numbers that pair with the fields as the code shows (29 with SP,
    // 16 with S0, 4 with A0, 31 with RA, 0 for a zero value); these calls get plain values, not c
    // or b.
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, -88, c.SP, t1);
    }
    // S0 through S7, FP and RA are stored four bytes apart from SP+0x30 to SP+0x54 and reloaded
    // from the same slots before return; S0 goes first because the next step overwrites it.
    b.WriteU32(c.SP + 0x30, c.S0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(16, c.SP + 0x30, c.S0);
    }
    // From here S0 holds the base, and every region address below is computed from it.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(16, 4, c.S0);
    }
    // With A0 still equal to the base, A1 = 0 makes the first func_800A80E4 call work on offset 0
    // with a zero second argument; each later call to it passes a nonzero A1 (6, 0xa, 0x14, 4,
    // 0x24).
    c.A1 = (uint)0x00000000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(5, 0, c.A1);
    }
    b.WriteU32(c.SP + 0x54, c.RA);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(31, c.SP + 0x54, c.RA);
    }
    b.WriteU32(c.SP + 0x50, c.FP);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(30, c.SP + 0x50, c.FP);
    }
    b.WriteU32(c.SP + 0x4c, c.S7);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(23, c.SP + 0x4c, c.S7);
    }
    b.WriteU32(c.SP + 0x48, c.S6);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(22, c.SP + 0x48, c.S6);
    }
    b.WriteU32(c.SP + 0x44, c.S5);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(21, c.SP + 0x44, c.S5);
    }
    b.WriteU32(c.SP + 0x40, c.S4);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(20, c.SP + 0x40, c.S4);
    }
    b.WriteU32(c.SP + 0x3c, c.S3);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(19, c.SP + 0x3c, c.S3);
    }
    b.WriteU32(c.SP + 0x38, c.S2);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(18, c.SP + 0x38, c.S2);
    }
    b.WriteU32(c.SP + 0x34, c.S1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(17, c.SP + 0x34, c.S1);
    }
    // RA is loaded with a constant before every call here; the caller's value saved at SP+0x54 is
    // what is restored at the end, so none of these loads leaks out.
    c.RA = (uint)0x8009e9d0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    func_800A80E4(c,m);
    // Each region from here follows one pattern: A0 = S0 + offset, kept in a saved register when a
    // later __6tPMenuP10tPMenuIteme call needs it, then A1 = a small constant, optional A2/A3, and
    // the helper call.
    uint            t11 = c.S0;
    c.S5 = c.S0 + 0xc;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(21, 16, 12, c.S5, t11);
    }
    c.A0 = c.S5;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 21, c.A0);
    }
    // For these __23tPMenuItemCommandButtonUi17tPMenuCommandType calls, A2 is copied from A1, so
    // both carry 1 here and 2, 4 and 5 below; the two such calls near the end get A2 = 7 instead.
    c.A1 = (uint)0x00000001;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.A2 = c.A1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 5, c.A2);
    }
    c.RA = (uint)0x8009e9e4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    // The regions in this first group sit at +0xc, +0x1c, +0x2c, +0x40 and +0x50, so the spacing
    // is 16 bytes, then 16, then 20 after the __24tPMenuItemGoToMenuButton call's region, then 16.
    __23tPMenuItemCommandButtonUi17tPMenuCommandType(c,m);
    uint            t12 = c.S0;
    c.S4 = c.S0 + 0x1c;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(20, 16, 28, c.S4, t12);
    }
    c.A0 = c.S4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 20, c.A0);
    }
    c.A1 = (uint)0x00000002;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.A2 = c.A1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 5, c.A2);
    }
    c.RA = (uint)0x8009e9f8;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __23tPMenuItemCommandButtonUi17tPMenuCommandType(c,m);
    uint            t13 = c.S0;
    c.S3 = c.S0 + 0x2c;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(19, 16, 44, c.S3, t13);
    }
    c.A0 = c.S3;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 19, c.A0);
    }
    c.A1 = (uint)0x00000003;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    uint            t14 = c.S0;
    // S6 = base+0xe8 is the region that the second __6tPMenuP10tPMenuIteme call sets up further
    // down, so this helper receives that address in A2 before the region is filled; A3 is zero.
    c.S6 = c.S0 + 0xe8;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(22, 16, 232, c.S6, t14);
    }
    c.A2 = c.S6;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 22, c.A2);
    }
    c.A3 = (uint)0x00000000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(7, 0, c.A3);
    }
    c.RA = (uint)0x8009ea14;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __24tPMenuItemGoToMenuButtonUiP6tPMenuPFR13tPMenuCommand_v(c,m);
    uint            t15 = c.S0;
    c.S2 = c.S0 + 0x40;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(18, 16, 64, c.S2, t15);
    }
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 18, c.A0);
    }
    // A1 = 4 appears again for the func_800A80E4 call at base+0x2cc, so these constants are not
    // unique within the method.
    c.A1 = (uint)0x00000004;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.A2 = c.A1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 5, c.A2);
    }
    c.RA = (uint)0x8009ea28;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __23tPMenuItemCommandButtonUi17tPMenuCommandType(c,m);
    uint            t16 = c.S0;
    c.S1 = c.S0 + 0x50;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(17, 16, 80, c.S1, t16);
    }
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 17, c.A0);
    }
    c.A1 = (uint)0x00000005;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.A2 = c.A1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 5, c.A2);
    }
    c.RA = (uint)0x8009ea3c;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __23tPMenuItemCommandButtonUi17tPMenuCommandType(c,m);
    uint            t17 = c.S0;
    // First __6tPMenuP10tPMenuIteme call: A0 = base+0x60, A1 = the base, A2 = base+0xc, A3 =
    // base+0x1c, and slots 0x10, 0x14 and 0x18 get base+0x2c, +0x40 and +0x50, with 0x1c set to 0
    // after them.
    c.A0 = c.S0 + 0x60;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(4, 16, 96, c.A0, t17);
    }
    // A1 is a region filled by func_800A80E4, not one of the group's helper regions; every later
    // __6tPMenuP10tPMenuIteme call also gets such a region in A1 (+0xb4, +0x13c, +0x22c, +0x2cc).
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(5, 16, c.A1);
    }
    c.A2 = c.S5;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 21, c.A2);
    }
    c.A3 = c.S4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(7, 20, c.A3);
    }
    b.WriteU32(c.SP + 0x10, c.S3);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(19, c.SP + 0x10, c.S3);
    }
    b.WriteU32(c.SP + 0x14, c.S2);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(18, c.SP + 0x14, c.S2);
    }
    b.WriteU32(c.SP + 0x18, c.S1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(17, c.SP + 0x18, c.S1);
    }
    // SP+0x1c is overwritten with base+0x1b4 before the third __6tPMenuP10tPMenuIteme call, so
    // this zero matters only to the call just below.
    b.WriteU32(c.SP + 0x1c, (uint)0x00000000);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, c.SP + 0x1c, 0);
    }
    c.RA = (uint)0x8009ea60;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __6tPMenuP10tPMenuIteme(c,m);
    uint            t18 = c.S0;
    // S3 and S2 now take new offsets, because their earlier values were needed only by the call
    // above; each region handed to __6tPMenuP10tPMenuIteme as A0 ends 0x54 bytes before the next
    // region (+0x60 to +0xb4, +0xe8 to +0x13c, +0x1c8 to +0x21c, +0x278 to +0x2cc).
    c.S3 = c.S0 + 0xb4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(19, 16, 180, c.S3, t18);
    }
    c.A0 = c.S3;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 19, c.A0);
    }
    c.A1 = (uint)0x00000006;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.RA = (uint)0x8009ea70;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    func_800A80E4(c,m);
    uint            t19 = c.S0;
    // Each func_800A80E4 region lies 0xc bytes before the next region: +0x0, +0xb4, +0x13c,
    // +0x22c, +0x2cc and +0x2d8.
    c.S2 = c.S0 + 0xc0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(18, 16, 192, c.S2, t19);
    }
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 18, c.A0);
    }
    c.A1 = (uint)0x00000007;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    uint            t110 = c.S0;
    // V1 = base+0x1c8 is both A2 for this helper and A0 of the third __6tPMenuP10tPMenuIteme call;
    // V1 is not among the registers this method saves and reuses across calls, so the value is
    // kept at SP+0x28 and read back there.
    c.V1 = c.S0 + (uint)0x000001c8;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(3, 16, 456, c.V1, t110);
    }
    c.A2 = c.V1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 3, c.A2);
    }
    c.A3 = (uint)0x00000000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(7, 0, c.A3);
    }
    b.WriteU32(c.SP + 0x28, c.V1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(3, c.SP + 0x28, c.V1);
    }
    c.RA = (uint)0x8009ea90;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __24tPMenuItemGoToMenuButtonUiP6tPMenuPFR13tPMenuCommand_v(c,m);
    uint            t111 = c.S0;
    c.S1 = c.S0 + 0xd4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(17, 16, 212, c.S1, t111);
    }
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 17, c.A0);
    }
    c.A1 = (uint)0x00000008;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    uint            t112 = c.S0;
    // The same holds for base+0x278: it is A2 here and, through SP+0x2c, A0 of the fourth
    // __6tPMenuP10tPMenuIteme call.
    c.V1 = c.S0 + (uint)0x00000278;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(3, 16, 632, c.V1, t112);
    }
    c.A2 = c.V1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 3, c.A2);
    }
    c.A3 = (uint)0x00000000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(7, 0, c.A3);
    }
    b.WriteU32(c.SP + 0x2c, c.V1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(3, c.SP + 0x2c, c.V1);
    }
    c.RA = (uint)0x8009eab0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __24tPMenuItemGoToMenuButtonUiP6tPMenuPFR13tPMenuCommand_v(c,m);
    // Second __6tPMenuP10tPMenuIteme call: A0 = base+0xe8, A1–A3 = base+0xb4, +0xc0, +0xd4, and
    // the zero at SP+0x10 follows directly after A3.
    c.A0 = c.S6;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 22, c.A0);
    }
    c.A1 = c.S3;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(5, 19, c.A1);
    }
    c.A2 = c.S2;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 18, c.A2);
    }
    c.A3 = c.S1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(7, 17, c.A3);
    }
    b.WriteU32(c.SP + 0x10, (uint)0x00000000);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, c.SP + 0x10, 0);
    }
    c.RA = (uint)0x8009eac8;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __6tPMenuP10tPMenuIteme(c,m);
    uint            t113 = c.S0;
    // FP serves as one more saved register here, holding base+0x13c until the third
    // __6tPMenuP10tPMenuIteme call.
    c.FP = c.S0 + 0x13c;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(30, 16, 316, c.FP, t113);
    }
    c.A0 = c.FP;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 30, c.A0);
    }
    c.A1 = (uint)0x0000000a;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.RA = (uint)0x8009ead8;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    func_800A80E4(c,m);
    uint            t114 = c.S0;
    c.S1 = c.S0 + 0x148;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(17, 16, 328, c.S1, t114);
    }
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 17, c.A0);
    }
    // A1 is built in two steps, the upper half and then a negative add, as the tracker calls show:
    // 0x80140000 - 0x1ae4 = 0x8013E51C.
    c.A1 = (uint)0x80140000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(5, c.A1);
    }
    uint            t115 = c.A1;
    c.A1 = c.A1 - (uint)0x00001ae4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(5, 5, -6884, c.A1, t115);
    }
    // S3 = 0x80110000 + 0x4590 = 0x80114590 stays as a base; later steps subtract 0x8c, 0x44 and
    // 0x3c to get 0x80114504, 0x8011454C and 0x80114554, until S3 is replaced by base+0x2d8.
    c.S3 = (uint)0x80110000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(19, c.S3);
    }
    uint            t116 = c.S3;
    c.S3 = c.S3 + (uint)0x00004590;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(19, 19, 17808, c.S3, t116);
    }
    c.A2 = c.S3;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 19, c.A2);
    }
    c.RA = (uint)0x8009eaf8;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    // The region at base+0x148 filled here is the A2 of the
    // __25tPMenuItemLeftRightChoiceUiP14tPListIterator call at base+0x154 just after, so this call
    // has to come first.
    __14tPListIteratorPsPi(c,m);
    uint            t117 = c.S0;
    c.S7 = c.S0 + 0x154;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(23, 16, 340, c.S7, t117);
    }
    c.A0 = c.S7;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 23, c.A0);
    }
    c.A1 = (uint)0x0000000b;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.A2 = c.S1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 17, c.A2);
    }
    c.RA = (uint)0x8009eb0c;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __25tPMenuItemLeftRightChoiceUiP14tPListIterator(c,m);
    uint            t118 = c.S0;
    c.S6 = c.S0 + 0x164;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(22, 16, 356, c.S6, t118);
    }
    c.A0 = c.S6;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 22, c.A0);
    }
    c.A1 = (uint)0x0000000c;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    // Each of the five __25tPMenuItemLeftRightSliderUiPic calls gets A3 = 0x7f, and its A2 is
    // 0x8013D944, 0x8013D948, 0x8013D950, 0x8013D94C and 0x8013D954 for base+0x164, +0x178,
    // +0x18c, +0x1a0 and +0x1b4 in that order.
    c.A2 = (uint)0x80140000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(6, c.A2);
    }
    uint            t119 = c.A2;
    c.A2 = c.A2 - (uint)0x000026bc;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(6, 6, -9916, c.A2, t119);
    }
    c.A3 = (uint)0x0000007f;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(7, c.A3);
    }
    c.RA = (uint)0x8009eb28;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __25tPMenuItemLeftRightSliderUiPic(c,m);
    uint            t120 = c.S0;
    c.S5 = c.S0 + 0x178;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(21, 16, 376, c.S5, t120);
    }
    c.A0 = c.S5;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 21, c.A0);
    }
    c.A1 = (uint)0x0000000d;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.A2 = (uint)0x80140000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(6, c.A2);
    }
    uint            t121 = c.A2;
    c.A2 = c.A2 - (uint)0x000026b8;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(6, 6, -9912, c.A2, t121);
    }
    c.A3 = (uint)0x0000007f;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(7, c.A3);
    }
    c.RA = (uint)0x8009eb44;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __25tPMenuItemLeftRightSliderUiPic(c,m);
    uint            t122 = c.S0;
    c.S4 = c.S0 + 0x18c;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(20, 16, 396, c.S4, t122);
    }
    c.A0 = c.S4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 20, c.A0);
    }
    c.A1 = (uint)0x0000000e;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.A2 = (uint)0x80140000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(6, c.A2);
    }
    uint            t123 = c.A2;
    c.A2 = c.A2 - (uint)0x000026b0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(6, 6, -9904, c.A2, t123);
    }
    c.A3 = (uint)0x0000007f;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(7, c.A3);
    }
    c.RA = (uint)0x8009eb60;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __25tPMenuItemLeftRightSliderUiPic(c,m);
    uint            t124 = c.S0;
    c.S2 = c.S0 + 0x1a0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(18, 16, 416, c.S2, t124);
    }
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 18, c.A0);
    }
    c.A1 = (uint)0x0000000f;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.A2 = (uint)0x80140000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(6, c.A2);
    }
    uint            t125 = c.A2;
    c.A2 = c.A2 - (uint)0x000026b4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(6, 6, -9908, c.A2, t125);
    }
    c.A3 = (uint)0x0000007f;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(7, c.A3);
    }
    c.RA = (uint)0x8009eb7c;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __25tPMenuItemLeftRightSliderUiPic(c,m);
    uint            t126 = c.S0;
    c.S1 = c.S0 + 0x1b4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(17, 16, 436, c.S1, t126);
    }
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 17, c.A0);
    }
    c.A1 = (uint)0x00000010;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.A2 = (uint)0x80140000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(6, c.A2);
    }
    uint            t127 = c.A2;
    c.A2 = c.A2 - (uint)0x000026ac;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(6, 6, -9900, c.A2, t127);
    }
    c.A3 = (uint)0x0000007f;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(7, c.A3);
    }
    c.RA = (uint)0x8009eb98;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __25tPMenuItemLeftRightSliderUiPic(c,m);
    // Third __6tPMenuP10tPMenuIteme call: A0 = base+0x1c8 reloaded from SP+0x28, A1 = base+0x13c,
    // A2 = base+0x154, A3 = base+0x164, then +0x178, +0x18c, +0x1a0 and +0x1b4 in slots 0x10–0x1c
    // and a zero at 0x20.
    c.A1 = c.FP;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(5, 30, c.A1);
    }
    c.A2 = c.S7;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 23, c.A2);
    }
    c.A0 = b.ReadU32(c.SP + 0x28);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(4, c.SP + 0x28, c.A0);
    }
    c.A3 = c.S6;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(7, 22, c.A3);
    }
    b.WriteU32(c.SP + 0x10, c.S5);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(21, c.SP + 0x10, c.S5);
    }
    b.WriteU32(c.SP + 0x14, c.S4);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(20, c.SP + 0x14, c.S4);
    }
    b.WriteU32(c.SP + 0x18, c.S2);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
    }
    b.WriteU32(c.SP + 0x1c, c.S1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(17, c.SP + 0x1c, c.S1);
    }
    b.WriteU32(c.SP + 0x20, (uint)0x00000000);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, c.SP + 0x20, 0);
    }
    c.RA = (uint)0x8009ebc0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __6tPMenuP10tPMenuIteme(c,m);
    uint            t128 = c.S0;
    c.S1 = c.S0 + 0x21c;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(17, 16, 540, c.S1, t128);
    }
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 17, c.A0);
    }
    // A1 = 0x8013E524, eight above the A1 of the call at base+0x148; A3 = 0x80140000 - 0x1584 =
    // 0x8013EA7C; A2 = 0x80114590 - 0x8c = 0x80114504.
    c.A1 = (uint)0x80140000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(5, c.A1);
    }
    uint            t129 = c.A1;
    c.A1 = c.A1 - (uint)0x00001adc;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(5, 5, -6876, c.A1, t129);
    }
    c.A3 = (uint)0x80140000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(7, c.A3);
    }
    uint            t130 = c.A3;
    c.A3 = c.A3 - (uint)0x00001584;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(7, 7, -5508, c.A3, t130);
    }
    uint            t131 = c.S3;
    c.A2 = c.S3 - (uint)0x0000008c;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(6, 19, -140, c.A2, t131);
    }
    c.RA = (uint)0x8009ebe0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    // base+0x21c, filled here, is the A2 of the choice call at base+0x238; S1 keeps that address
    // only until then and afterwards holds 0x8013EA7C.
    __21tPListIteratorIndexedPsPiPc(c,m);
    uint            t132 = c.S0;
    c.S6 = c.S0 + 0x22c;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(22, 16, 556, c.S6, t132);
    }
    c.A0 = c.S6;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 22, c.A0);
    }
    c.A1 = (uint)0x00000014;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.RA = (uint)0x8009ebf0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    func_800A80E4(c,m);
    uint            t133 = c.S0;
    c.S5 = c.S0 + 0x238;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(21, 16, 568, c.S5, t133);
    }
    c.A0 = c.S5;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 21, c.A0);
    }
    c.A1 = (uint)0x00000015;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.A2 = c.S1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 17, c.A2);
    }
    c.RA = (uint)0x8009ec04;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __25tPMenuItemLeftRightChoiceUiP14tPListIterator(c,m);
    uint            t134 = c.S0;
    c.S4 = c.S0 + 0x248;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(20, 16, 584, c.S4, t134);
    }
    c.A0 = c.S4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 20, c.A0);
    }
    c.A1 = (uint)0x0000001b;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    uint            t135 = c.S3;
    // A2 is 0x8011454C for base+0x248 and 0x80114554 for base+0x260, with A3 = 0x7f as in the
    // other slider calls.
    c.A2 = c.S3 - (uint)0x00000044;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(6, 19, -68, c.A2, t135);
    }
    c.A3 = (uint)0x0000007f;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(7, c.A3);
    }
    // S1 = 0x8013EA7C, the same value as A3 of the iterator call above, goes to SP+0x10 as the
    // fifth argument of both indexed slider calls; it is written again before the second one, as
    // each stack argument here is stored just before its call.
    c.S1 = (uint)0x80140000;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(17, c.S1);
    }
    uint            t136 = c.S1;
    c.S1 = c.S1 - (uint)0x00001584;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(17, 17, -5508, c.S1, t136);
    }
    b.WriteU32(c.SP + 0x10, c.S1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(17, c.SP + 0x10, c.S1);
    }
    c.RA = (uint)0x8009ec28;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __32tPMenuItemLeftRightSliderIndexedUiPicPc(c,m);
    uint            t137 = c.S0;
    c.S2 = c.S0 + 0x260;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(18, 16, 608, c.S2, t137);
    }
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 18, c.A0);
    }
    c.A1 = (uint)0x0000001c;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    uint            t138 = c.S3;
    c.A2 = c.S3 - (uint)0x0000003c;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(6, 19, -60, c.A2, t138);
    }
    c.A3 = (uint)0x0000007f;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(7, c.A3);
    }
    b.WriteU32(c.SP + 0x10, c.S1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(17, c.SP + 0x10, c.S1);
    }
    c.RA = (uint)0x8009ec44;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __32tPMenuItemLeftRightSliderIndexedUiPicPc(c,m);
    // Fourth __6tPMenuP10tPMenuIteme call: A0 = base+0x278 from SP+0x2c, A1 = base+0x22c, A2 =
    // base+0x238, A3 = base+0x248, SP+0x10 = base+0x260 and SP+0x14 = 0.
    c.A1 = c.S6;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(5, 22, c.A1);
    }
    c.A2 = c.S5;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 21, c.A2);
    }
    c.A0 = b.ReadU32(c.SP + 0x2c);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(4, c.SP + 0x2c, c.A0);
    }
    c.A3 = c.S4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(7, 20, c.A3);
    }
    b.WriteU32(c.SP + 0x10, c.S2);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
    }
    b.WriteU32(c.SP + 0x14, (uint)0x00000000);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, c.SP + 0x14, 0);
    }
    c.RA = (uint)0x8009ec60;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __6tPMenuP10tPMenuIteme(c,m);
    uint            t139 = c.S0;
    // Last group: func_800A80E4 regions at base+0x2cc and +0x2d8 with A1 = 4 and 0x24, then
    // command-button regions at +0x2e4 and +0x2f4 with A1 = 0x26 and 0x25 and A2 = 7 for both.
    c.S4 = c.S0 + 0x2cc;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(20, 16, 716, c.S4, t139);
    }
    c.A0 = c.S4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 20, c.A0);
    }
    c.A1 = (uint)0x00000004;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.RA = (uint)0x8009ec70;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    func_800A80E4(c,m);
    uint            t140 = c.S0;
    c.S3 = c.S0 + 0x2d8;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(19, 16, 728, c.S3, t140);
    }
    c.A0 = c.S3;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 19, c.A0);
    }
    c.A1 = (uint)0x00000024;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.RA = (uint)0x8009ec80;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    func_800A80E4(c,m);
    uint            t141 = c.S0;
    c.S2 = c.S0 + 0x2e4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(18, 16, 740, c.S2, t141);
    }
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 18, c.A0);
    }
    c.A1 = (uint)0x00000026;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.A2 = (uint)0x00000007;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(6, c.A2);
    }
    c.RA = (uint)0x8009ec94;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __23tPMenuItemCommandButtonUi17tPMenuCommandType(c,m);
    uint            t142 = c.S0;
    c.S1 = c.S0 + 0x2f4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(17, 16, 756, c.S1, t142);
    }
    c.A0 = c.S1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(4, 17, c.A0);
    }
    c.A1 = (uint)0x00000025;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(5, c.A1);
    }
    c.A2 = (uint)0x00000007;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(6, c.A2);
    }
    c.RA = (uint)0x8009eca8;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __23tPMenuItemCommandButtonUi17tPMenuCommandType(c,m);
    uint            t143 = c.S0;
    // Fifth __6tPMenuP10tPMenuIteme call: A0 = base+0x304, then +0x2cc, +0x2d8, +0x2e4 and +0x2f4,
    // with the zero at SP+0x14; no helper above was given base+0x304 as an argument.
    c.A0 = c.S0 + (uint)0x00000304;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(4, 16, 772, c.A0, t143);
    }
    c.A1 = c.S4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(5, 20, c.A1);
    }
    c.A2 = c.S3;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(6, 19, c.A2);
    }
    c.A3 = c.S2;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(7, 18, c.A3);
    }
    b.WriteU32(c.SP + 0x10, c.S1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(17, c.SP + 0x10, c.S1);
    }
    b.WriteU32(c.SP + 0x14, (uint)0x00000000);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, c.SP + 0x14, 0);
    }
    c.RA = (uint)0x8009ecc4;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    __6tPMenuP10tPMenuIteme(c,m);
    // V0 returns the base unchanged and is read from S0 before S0 gets the caller's value back.
    c.V0 = c.S0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(2, 16, c.V0);
    }
    // Each register is reloaded from the slot it was saved to, and S0 comes last because V0 was
    // taken from it just before.
    c.RA = b.ReadU32(c.SP + 0x54);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(31, c.SP + 0x54, c.RA);
    }
    c.FP = b.ReadU32(c.SP + 0x50);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(30, c.SP + 0x50, c.FP);
    }
    c.S7 = b.ReadU32(c.SP + 0x4c);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(23, c.SP + 0x4c, c.S7);
    }
    c.S6 = b.ReadU32(c.SP + 0x48);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(22, c.SP + 0x48, c.S6);
    }
    c.S5 = b.ReadU32(c.SP + 0x44);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(21, c.SP + 0x44, c.S5);
    }
    c.S4 = b.ReadU32(c.SP + 0x40);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(20, c.SP + 0x40, c.S4);
    }
    c.S3 = b.ReadU32(c.SP + 0x3c);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(19, c.SP + 0x3c, c.S3);
    }
    c.S2 = b.ReadU32(c.SP + 0x38);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(18, c.SP + 0x38, c.S2);
    }
    c.S1 = b.ReadU32(c.SP + 0x34);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(17, c.SP + 0x34, c.S1);
    }
    c.S0 = b.ReadU32(c.SP + 0x30);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(16, c.SP + 0x30, c.S0);
    }
    uint            t145 = c.SP;
    // Adding 0x58 matches the drop at entry, so SP ends where it started as long as the helpers
    // leave SP unchanged.
    c.SP = c.SP + 0x58;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, 88, c.SP, t145);
    }
    return;
}



}

}
