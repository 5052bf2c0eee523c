/*
 * Fills a car-info record for the two-player car-select screen, with two hookable entry points
 * that run a registered replacement from __HookSlots instead of the recompiled body when one is
 * present. The body reads an index byte through the pointer stored at 0x800519A8 and picks a stock
 * or garage lookup from a flag byte in the table at 0x801158B8. It calls the matching tCarManager
 * routine with the record in A2, then copies two derived bytes into the record at 0xC5 and 0xC7.
 * The result goes back in V0: 1 when the record was filled, 0 when the garage check failed.
 * Callee-saved registers S0–S5 and RA are spilled to a 0x30-byte stack frame and restored before
 * return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
/// <summary>
/// These opcode numbers are passed only to the Pgxp tracking calls to label the shift and add
/// steps; they do not change the arithmetic done on CpuContext.
/// </summary>
file static class BinaryOp { public const int SLL = 0x00, ADDU = 0x21; } // MIPS function codes

public static partial class nfs4_front {
    /// <summary>
    /// Recompiled function GetCar__25tScreenCarSelectTwoPlayerR8tCarInfo.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(670)]
    public static void GetCar__25tScreenCarSelectTwoPlayerR8tCarInfo(CpuContext c, IMemory m) {
        // A registered hook in slot 670 replaces the recompiled body entirely, and the original
        // runs only when the slot is null.
        var hook = __HookSlots[670];
        if (hook != null) {
            hook(c, m);
            return;
        }
        GetCar__25tScreenCarSelectTwoPlayerR8tCarInfo_Orig(c, m);
    }
    /// <summary>
    /// Original recompiled function GetCar__25tScreenCarSelectTwoPlayerR8tCarInfo.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetCar__25tScreenCarSelectTwoPlayerR8tCarInfo_Orig(CpuContext c, IMemory m) {
        var m2 = (PSMemory) m;
        c.V0 = 0x80050000; Pgxp.TrackLui(2, c.V0);
        c.V0 = m2.ReadU32(c.V0 + 0x19A8); Pgxp.TrackLw(2, (c.V0 + 0x19A8), c.V0);
        c.SP -= 0x30; Pgxp.TrackAddi(29, 29, unchecked((short) -0x30), c.SP, c.SP + 0x30);
        m2.WriteU32(c.SP + 0x18, c.S2); Pgxp.TrackSw(18, c.SP + 0x18, c.S2);
        // A1 is the car-info pointer; it is copied to S2 because A1 is overwritten as an argument
        // for every later call, and S2 survives them.
        c.S2 = c.A1; Pgxp.TrackMove(18, 5, c.S2);
        m2.WriteU32(c.SP + 0x28, c.RA); Pgxp.TrackSw(31, c.SP + 0x28, c.RA);
        m2.WriteU32(c.SP + 0x24, c.S5); Pgxp.TrackSw(21, c.SP + 0x24, c.S5);
        m2.WriteU32(c.SP + 0x20, c.S4); Pgxp.TrackSw(20, c.SP + 0x20, c.S4);
        m2.WriteU32(c.SP + 0x1C, c.S3); Pgxp.TrackSw(19, c.SP + 0x1C, c.S3);
        m2.WriteU32(c.SP + 0x14, c.S1); Pgxp.TrackSw(17, c.SP + 0x14, c.S1);
        m2.WriteU32(c.SP + 0x10, c.S0); Pgxp.TrackSw(16, c.SP + 0x10, c.S0);
        // S0 is the index byte, and S3 keeps a copy that the garage path may reset to 0.
        c.S0 = m2.ReadU8(c.V0 + 0x22C); Pgxp.TrackInvalidate(16);
        c.V0 = 0x80110000; Pgxp.TrackLui(2, c.V0);
        var t5 = c.V0;
        c.S4 = c.V0 + 0x58B8; Pgxp.TrackAddi(20, 2, 0x58B8, c.S4, t5);
        // The byte at 0x801159E2 chooses the path: nonzero takes the garage lookup, zero the stock
        // lookup.
        c.V0 = m2.ReadU8(c.S4 + 0x12A); Pgxp.TrackInvalidate(2);
        c.S3 = c.S0; Pgxp.TrackMove(19, 16, c.S3);
        var carFound = true;
        if (c.V0 != 0) {
            c.S5 = c.S0; Pgxp.TrackMove(21, 16, c.S5);
            c.V0 = 0x80110000; Pgxp.TrackLui(2, c.V0);
            var t9_0 = c.V0;
            c.S1 = c.V0 + 0x552C; Pgxp.TrackAddi(17, 2, 0x552C, c.S1, t9_0);
            c.A0 = c.S1; Pgxp.TrackMove(4, 17, c.A0);
            c.A1 = c.S0; Pgxp.TrackMove(5, 16, c.A1);
            c.RA = 0x8003E408; Pgxp.TrackConst(31, c.RA);
            func_8001747C(c, m);
            var t0_0 = c.V0;
            // Shifting left 16 and comparing as signed tests the low halfword as a signed short,
            // e.g. 0x00000003 becomes 0x00030000 (positive) while 0x0000FFFF becomes 0xFFFF0000
            // (negative).
            c.V0 = c.V0 << 16; Pgxp.TrackSignedBinary(BinaryOp.SLL, 2, 2, 16, c.V0, t0_0);
            if ((int) (c.V0) > 0) {
                c.A0 = c.S1; Pgxp.TrackMove(4, 17, c.A0);
            } else {
                c.A0 = c.S1; Pgxp.TrackMove(4, 17, c.A0);
                // When the first check fails, the index falls back to 0 and the check is repeated
                // with that index.
                c.S3 = 0; Pgxp.TrackMove(19, 0, c.S3);
            }
            c.S0 = c.S3; Pgxp.TrackMove(16, 19, c.S0);
            c.A1 = c.S0; Pgxp.TrackMove(5, 16, c.A1);
            c.RA = 0x8003E424; Pgxp.TrackConst(31, c.RA);
            func_8001747C(c, m);
            var t1_0 = c.V0;
            c.V0 = c.V0 << 16; Pgxp.TrackSignedBinary(BinaryOp.SLL, 2, 2, 16, c.V0, t1_0);
            if ((int) (c.V0) > 0) {
                c.A0 = c.S1; Pgxp.TrackMove(4, 17, c.A0);
                c.A2 = c.S2; Pgxp.TrackMove(6, 18, c.A2);
                var t2_0 = c.S5;
                var t3_0 = c.S4;
                c.V0 = t2_0 + t3_0; Pgxp.TrackSignedBinary(BinaryOp.ADDU, 2, 21, 20, c.V0, t2_0, t3_0);
                // The garage slot byte is taken using the original index in S5, not the possibly
                // reset S0.
                c.A1 = m2.ReadU8(c.V0 + 0x123); Pgxp.TrackInvalidate(5);
                c.A3 = c.S0; Pgxp.TrackMove(7, 16, c.A3);
                c.RA = 0x8003E44C; Pgxp.TrackConst(31, c.RA);
                GetGarageCar__11tCarManagersR8tCarInfos(c, m);
                c.V0 = m2.ReadU8(c.S2 + 0xC5); Pgxp.TrackInvalidate(2);
                var t4_0 = c.S2;
                var t5_2 = c.V0;
                c.V0 = t4_0 + t5_2; Pgxp.TrackSignedBinary(BinaryOp.ADDU, 2, 18, 2, c.V0, t4_0, t5_2);
            } else {
                c.A0 = c.S1; Pgxp.TrackMove(4, 17, c.A0);
                // V0 = 0 is the failure result, and clearing carFound skips the writes into the
                // record.
                c.V0 = 0; Pgxp.TrackMove(2, 0, c.V0);
                carFound = false;
            }
        } else {
            c.S5 = c.S0; Pgxp.TrackMove(21, 16, c.S5);
            c.A0 = 0x80110000; Pgxp.TrackLui(4, c.A0);
            var t6 = c.A0;
            c.A0 = c.A0 + 0x552C; Pgxp.TrackAddi(4, 4, 0x552C, c.A0, t6);
            var t7 = c.S0;
            var t8 = c.S4;
            c.V0 = t7 + t8; Pgxp.TrackSignedBinary(BinaryOp.ADDU, 2, 16, 20, c.V0, t7, t8);
            c.A1 = m2.ReadU8(c.V0 + 0x5C); Pgxp.TrackInvalidate(5);
            c.A2 = c.S2; Pgxp.TrackMove(6, 18, c.A2);
            c.RA = 0x8003E3D0; Pgxp.TrackConst(31, c.RA);
            GetStockCar__11tCarManagersR8tCarInfo(c, m);
            var t9 = c.S0;
            // S0*2 + S0, shifted left 4, gives S0*48, the stride of the table rows; e.g. index 2
            // gives 96, and with a signed byte of 5 at record offset 0 the row entry sits 101
            // bytes past 0x801158B8.
            c.V0 = c.S0 << 1; Pgxp.TrackSignedBinary(BinaryOp.SLL, 2, 16, 1, c.V0, t9);
            var t0 = c.V0;
            var t1 = c.S0;
            c.V0 = t0 + t1; Pgxp.TrackSignedBinary(BinaryOp.ADDU, 2, 2, 16, c.V0, t0, t1);
            c.V1 = (uint) ((sbyte) m2.ReadU8(c.S2 + 0)); Pgxp.TrackInvalidate(3);
            var t2 = c.V0;
            c.V0 = c.V0 << 4; Pgxp.TrackSignedBinary(BinaryOp.SLL, 2, 2, 4, c.V0, t2);
            var t3 = c.V1;
            var t4 = c.V0;
            c.V1 = t3 + t4; Pgxp.TrackSignedBinary(BinaryOp.ADDU, 3, 3, 2, c.V1, t3, t4);
            var t5_0 = c.V1;
            var t6_0 = c.S4;
            c.V1 = t5_0 + t6_0; Pgxp.TrackSignedBinary(BinaryOp.ADDU, 3, 3, 20, c.V1, t5_0, t6_0);
            // Offset 0x5C + 0x4 reads the byte 0x60 into that row entry, which is then added to
            // the record address to select a record byte.
            c.V0 = m2.ReadU8(c.V1 + 0x5C + 0x4); Pgxp.TrackInvalidate(2);
            var t7_0 = c.S2;
            var t8_0 = c.V0;
            c.V0 = t7_0 + t8_0; Pgxp.TrackSignedBinary(BinaryOp.ADDU, 2, 18, 2, c.V0, t7_0, t8_0);
        }
        if (carFound) {
            // V0 here is the record address plus the selected byte, so this reads one of the
            // record's bytes at 0xAF onward and stores it at 0xC5.
            c.V0 = m2.ReadU8(c.V0 + 0xAF); Pgxp.TrackInvalidate(2);
            m2.WriteU8(c.S2 + 0xC5, (byte) c.V0); Pgxp.TrackInvalidateMem(c.S2 + 0xC5, c.V0);
            c.V0 = 0x80050000; Pgxp.TrackLui(2, c.V0);
            c.V0 = m2.ReadU32(c.V0 + 0x19A8); Pgxp.TrackLw(2, (c.V0 + 0x19A8), c.V0);
            c.A0 = 0x80110000; Pgxp.TrackLui(4, c.A0);
            // The index is read again through the pointer instead of reusing S0, because the
            // garage path may have replaced S0 with 0.
            c.V1 = m2.ReadU8(c.V0 + 0x22C); Pgxp.TrackInvalidate(3);
            var t0_1 = c.A0;
            c.A0 = c.A0 + 0x58B8; Pgxp.TrackAddi(4, 4, 0x58B8, c.A0, t0_1);
            var t1_1 = c.V1;
            c.V0 = c.V1 << 1; Pgxp.TrackSignedBinary(BinaryOp.SLL, 2, 3, 1, c.V0, t1_1);
            var t2_1 = c.V0;
            var t3_1 = c.V1;
            c.V0 = t2_1 + t3_1; Pgxp.TrackSignedBinary(BinaryOp.ADDU, 2, 2, 3, c.V0, t2_1, t3_1);
            c.V1 = (uint) ((sbyte) m2.ReadU8(c.S2 + 0)); Pgxp.TrackInvalidate(3);
            var t4_1 = c.V0;
            c.V0 = c.V0 << 4; Pgxp.TrackSignedBinary(BinaryOp.SLL, 2, 2, 4, c.V0, t4_1);
            var t5_1 = c.V1;
            var t6_1 = c.V0;
            c.V1 = t5_1 + t6_1; Pgxp.TrackSignedBinary(BinaryOp.ADDU, 3, 3, 2, c.V1, t5_1, t6_1);
            var t7_1 = c.V1;
            var t8_1 = c.A0;
            c.V1 = t7_1 + t8_1; Pgxp.TrackSignedBinary(BinaryOp.ADDU, 3, 3, 4, c.V1, t7_1, t8_1);
            // The same 48-byte-row arithmetic as in the stock path locates the byte at offset
            // 0xC0, which is copied into the record at 0xC7.
            c.V1 = m2.ReadU8(c.V1 + 0xC0); Pgxp.TrackInvalidate(3);
            // V0 = 1 is the success result returned to the caller.
            c.V0 = 1; Pgxp.TrackConst(2, c.V0);
            m2.WriteU8(c.S2 + 0xC7, (byte) c.V1); Pgxp.TrackInvalidateMem(c.S2 + 0xC7, c.V1);
        }
        c.RA = m2.ReadU32(c.SP + 0x28); Pgxp.TrackLw(31, c.SP + 0x28, c.RA);
        c.S5 = m2.ReadU32(c.SP + 0x24); Pgxp.TrackLw(21, c.SP + 0x24, c.S5);
        c.S4 = m2.ReadU32(c.SP + 0x20); Pgxp.TrackLw(20, c.SP + 0x20, c.S4);
        c.S3 = m2.ReadU32(c.SP + 0x1C); Pgxp.TrackLw(19, c.SP + 0x1C, c.S3);
        c.S2 = m2.ReadU32(c.SP + 0x18); Pgxp.TrackLw(18, c.SP + 0x18, c.S2);
        c.S1 = m2.ReadU32(c.SP + 0x14); Pgxp.TrackLw(17, c.SP + 0x14, c.S1);
        c.S0 = m2.ReadU32(c.SP + 0x10); Pgxp.TrackLw(16, c.SP + 0x10, c.S0);
        var oldSp = c.SP;
        // Popping the frame after the reloads leaves SP as it was on entry.
        c.SP += 0x30; Pgxp.TrackAddi(29, 29, unchecked((short) 0x30), c.SP, oldSp);
    }

    /// <summary>
    /// Recompiled function func_8003E4C0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(671)]
    public static void func_8003E4C0(CpuContext c, IMemory m) {
        // Slot 671 follows the same rule: a non-null hook runs in place of func_8003E4C0_Orig.
        var hook = __HookSlots[671];
        if (hook != null) {
            hook(c, m);
            return;
        }
        func_8003E4C0_Orig(c, m);
    }
}
