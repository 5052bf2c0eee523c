/*
 * Recomputes one of several per-index byte settings from the currently selected entry, after first
 * refreshing a shared help-text word. It takes an index byte from a structure reached through the
 * pointer at 0x800519a8 and uses it two ways: scaled by 32 to reach a 32-byte record near
 * 0x8013fba4, and unscaled as a byte offset into a table at 0x801158b8. The signed halfword at
 * offset 0x28 of the object passed in A0 picks which setting is updated, and the record's byte at
 * offset 5 picks the source: a byte stored in the record itself, or the low byte returned by
 * func_8001F9C0 or func_8001FA1C. Selectors 0 and 1 (and, for the 0x53/0x73 source, selectors 2
 * and 3) update the two halves of a pair. Each half is clamped so it stays at least 10 away from
 * the other half's stored value.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Works like a MIPS routine on the shared CpuContext: A0 holds the object pointer and no
        /// return value is produced. S0, S1, S2, RA and SP are saved on entry and restored on exit,
        /// so after return the caller sees them unchanged. Memory at the fixed addresses below is
        /// updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Calibrate__22tInsideBoxTwoWaySlider_Orig(CpuContext c, IMemory m) {
            // Casts to PSMemory for direct typed reads and writes; if m is any other IMemory
            // implementation, the cast throws InvalidCastException.
            var b = (PSMemory)m;
            // Function start
            uint temp_sp = c.SP;
            // Reserves a 32-byte frame. The callee-saved registers S0, S1, S2 and RA go into slots
            // 0x10 to 0x1c, and the epilogue restores them from the same slots.
            c.SP = c.SP - 0x20;
            // Each CpuTracking-guarded call replays the operation just performed into PgxpCpu,
            // using MIPS register numbers (29 is SP, 16 to 18 are S0 to S2, 31 is RA, 2 and 3 are
            // V0 and V1, 4 to 6 are A0 to A2). The temp_ locals hold the operands as they were
            // before the update, so the tracker gets correct inputs even when destination and
            // source are the same register.
            if (CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, temp_sp); }
            b.WriteU32(c.SP + 0x10, c.S0);
            if (CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            // The object pointer is moved into S0 because A0 is reused as the argument to
            // GetHelpText__23tScreenControllerConfig. S0 keeps it across that call so offset 0x28
            // can still be read afterwards.
            c.S0 = c.A0;
            if (CpuTracking) { PgxpCpu.Move(16, 4, c.S0);}
            c.V0 = 0x80050000;
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The word at 0x80052d60 becomes the argument for the call below.
            c.A0 = b.ReadU32(c.V0 + 0x2d60);
            if (CpuTracking) { PgxpCpu.Lw(4, c.V0 + 0x2d60, c.A0); }
            c.V0 = 0x80050000;
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // V1 receives a pointer; the byte at its offset 0x22d is the index S2 that every later
            // address in this method depends on.
            c.V1 = b.ReadU32(c.V0 + 0x19a8);
            if (CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0x19a8, c.V1); }
            c.V0 = 0x80140000;
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            b.WriteU32(c.SP + 0x1c, c.RA);
            if (CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
            b.WriteU32(c.SP + 0x18, c.S2);
            if (CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            b.WriteU32(c.SP + 0x14, c.S1);
            if (CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            // S2 is an unsigned byte from 0 to 255. Because it is callee-saved, it stays valid
            // across the three possible calls below.
            c.S2 = b.ReadU8(c.V1 + 0x22d);
            if (CpuTracking) { PgxpCpu.Invalidate(18);}
            // Lines through 50 form S1 = (0x80140000 - 0x45c) + S2 * 32 = 0x8013fba4 + S2 * 32.
            // For S2 = 3 this gives 0x8013fc04, so S1 addresses the fourth 32-byte record.
            uint temp_v0_30 = c.V0;
            c.V0 = c.V0 - 0x45c;
            if (CpuTracking) { PgxpCpu.Addi(2, 2, -1116, c.V0, temp_v0_30); }
            uint temp_s2 = c.S2;
            c.V1 = c.S2 << 5;
            if (CpuTracking) { PgxpCpu.Sll(3, 18, 5, c.V1, temp_s2); }
            uint temp_v1 = c.V1;
            uint temp_v0_31 = c.V0;
            c.S1 = temp_v1 + temp_v0_31;
            if (CpuTracking) { PgxpCpu.Add(17, 3, 2, c.S1, temp_v1, temp_v0_31); }
            // RA is set to a return address before each call, the way a jal instruction would. The
            // caller's own RA was already saved at SP+0x1c, so overwriting it here is harmless.
            c.RA = 0x8001fab8;
            if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GetHelpText__23tScreenControllerConfig(c, m);
            c.V1 = 0x80050000;
            if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // Whatever GetHelpText__23tScreenControllerConfig leaves in V0 is stored at
            // 0x80051a98. This happens on every path, before the selector is examined.
            b.WriteU32(c.V1 + 0x1a98, c.V0);
            if (CpuTracking) { PgxpCpu.Sw(2, c.V1 + 6808, c.V0); }
            // The selector is sign-extended, so a stored 0xffff reads as -1. Negative selectors
            // and selectors of 4 or more fall through without writing any setting.
            c.V1 = (uint)(short)b.ReadU16(c.S0 + 0x28);
            if (CpuTracking) { PgxpCpu.Lh(3, c.S0 + 40, c.V1); }
            c.V0 = 0x1;
            if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint temp_v0, temp_a1, temp_a2;
            // Selector 1 is tested first. The else branch then separates values of 2 or more from
            // values below 2.
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (CpuTracking) { PgxpCpu.Slti(2, 3, 2, c.V0, c.V1); }
                // The byte at record offset 5 chooses the source: 0x23 reads a byte from the
                // record, while 0x53 or 0x73 calls a helper. Any other value writes nothing.
                c.V1 = b.ReadU8(c.S1 + 0x5);
                if (CpuTracking) { PgxpCpu.Invalidate(3);}
                c.V0 = 0x23;
                if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 == c.V0) {
                    c.V0 = 0x53;
                    if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Lines through 89 compute the distance of the record's byte from 128. For
                    // example, a byte of 100 gives 128 - 100 = 28, a byte of 200 gives 200 - 128 =
                    // 72, and 128 gives 0.
                    c.A1 = b.ReadU8(c.S1 + 0x8);
                    if (CpuTracking) { PgxpCpu.Invalidate(5);}
                    c.V0 = (uint)((int)c.A1 < 128 ? 1 : 0);
                    if (CpuTracking) { PgxpCpu.Slti(2, 5, 128, c.V0, c.A1); }
                    if (c.V0 == 0) {
                        c.V0 = 0x80;
                        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        temp_v1 = c.A1;
                        c.V1 = c.A1 - 0x80;
                        if (CpuTracking) { PgxpCpu.Addi(3, 5, -128, c.V1, temp_v1); }
                    } else {
                        c.V0 = 0x80;
                        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        temp_v0_30 = c.V0;
                        temp_s2 = c.A1;
                        c.V1 = temp_v0_30 - temp_s2;
                        if (CpuTracking) { PgxpCpu.Sub(3, 2, 5, c.V1, temp_v0_30, temp_s2); }
                    }
                    // A0 = 0x801158b8 + S2, with the index left unscaled, so consecutive indices
                    // address adjacent bytes. For S2 = 3, field 0x34b resolves to 0x80115c06.
                    c.V0 = 0x80110000;
                    if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    temp_v0_30 = c.V0;
                    c.V0 = c.V0 + 0x58b8;
                    if (CpuTracking) { PgxpCpu.Addi(2, 2, 22712, c.V0, temp_v0_30); }
                    temp_s2 = c.S2;
                    temp_v0_31 = c.V0;
                    c.A0 = temp_s2 + temp_v0_31;
                    if (CpuTracking) { PgxpCpu.Add(4, 18, 2, c.A0, temp_s2, temp_v0_31); }
                    // Lines through 113 form the upper bound, which is the partner setting at
                    // 0x349 minus 10, and keep the smaller of the distance and that bound. For
                    // example, a distance of 28 with 0x349 holding 30 gives a bound of 20, so 20
                    // is kept. A distance of 15 against the same bound stays 15.
                    c.V0 = b.ReadU8(c.A0 + 0x349);
                    if (CpuTracking) { PgxpCpu.Invalidate(2);}
                    c.A1 = c.V1;
                    if (CpuTracking) { PgxpCpu.Move(5, 3, c.A1);}
                    temp_v0 = c.V0;
                    c.A2 = c.V0 - 0xa;
                    if (CpuTracking) { PgxpCpu.Addi(6, 2, -10, c.A2, temp_v0); }
                    temp_a1 = c.A2;
                    temp_a2 = c.A1;
                    c.V0 = (uint)((int)temp_a1 < (int)temp_a2 ? 1 : 0);
                    if (CpuTracking) { PgxpCpu.Slt(2, 6, 5, c.V0, temp_a1, temp_a2); }
                    if (c.V0 != 0) {
                        c.A1 = c.A2;
                        if (CpuTracking) { PgxpCpu.Move(5, 6, c.A1);}
                    }
                    // If the partner setting is below 10, the bound is negative (0x349 holding 4
                    // gives -6), and this check turns any negative result into 0 before the byte
                    // store.
                    if ((int)c.A1 >= 0) {
                        c.V0 = c.A1;
                        if (CpuTracking) { PgxpCpu.Move(2, 5, c.V0);}
                    } else {
                        c.V0 = c.A1;
                        if (CpuTracking) { PgxpCpu.Move(2, 5, c.V0);}
                        c.V0 = 0;
                        if (CpuTracking) { PgxpCpu.Move(2, 0, c.V0);}
                    }
                    // Only the low byte of V0 is written. Because of the clamps above, the value
                    // here is at most 245 and never negative.
                    b.WriteU8(c.A0 + 0x34b, (byte)c.V0);
                    if (CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0x34b, c.V0);}
                } else {
                    c.V0 = 0x53;
                    if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Either byte value 0x53 or byte value 0x73 selects the helper-driven path.
                    // The first comparison is kept in a bool because V0 is reloaded before the
                    // second comparison.
                    bool upperCase = c.V1 == c.V0;
                    c.V0 = 0x73;
                    if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (upperCase || c.V1 == c.V0) {
                        c.A0 = c.S2;
                        if (CpuTracking) { PgxpCpu.Move(4, 18, c.A0);}
                        c.RA = 0x8001fc2c;
                        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // func_8001F9C0 receives the unscaled index in A0. Only the low byte of
                        // the value it leaves in V0 is used afterwards.
                        func_8001F9C0(c, m);
                        // The table address is rebuilt from S2 instead of reusing a value computed
                        // before the call. Under the MIPS calling convention, only S registers are
                        // expected to survive a call.
                        c.V1 = 0x80110000;
                        if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        temp_v0_30 = c.V1;
                        c.V1 = c.V1 + 0x58b8;
                        if (CpuTracking) { PgxpCpu.Addi(3, 3, 22712, c.V1, temp_v0_30); }
                        temp_s2 = c.S2;
                        temp_v0_31 = c.V1;
                        c.A0 = temp_s2 + temp_v0_31;
                        if (CpuTracking) { PgxpCpu.Add(4, 18, 3, c.A0, temp_s2, temp_v0_31); }
                        // The upper bound is the partner at 0x351 minus 10, and the helper's byte
                        // is reduced to that bound. For example, a helper byte of 90 with 0x351
                        // holding 60 stores 50. If 0x351 holds 5, the bound is -5 and the clamp
                        // below stores 0.
                        c.V1 = b.ReadU8(c.A0 + 0x351);
                        if (CpuTracking) { PgxpCpu.Invalidate(3);}
                        temp_v0 = c.V0;
                        c.A1 = c.V0 & 0xff;
                        if (CpuTracking) { PgxpCpu.Andi(5, 2, 255, c.A1, temp_v0); }
                        temp_v1 = c.V1;
                        c.V1 = c.V1 - 0xa;
                        if (CpuTracking) { PgxpCpu.Addi(3, 3, -10, c.V1, temp_v1); }
                        temp_a1 = c.V1;
                        temp_a2 = c.A1;
                        c.V0 = (uint)((int)temp_a1 < (int)temp_a2 ? 1 : 0);
                        if (CpuTracking) { PgxpCpu.Slt(2, 3, 5, c.V0, temp_a1, temp_a2); }
                        if (c.V0 != 0) {
                            c.A1 = c.V1;
                            if (CpuTracking) { PgxpCpu.Move(5, 3, c.A1);}
                        }
                        if ((int)c.A1 >= 0) {
                            c.V0 = c.A1;
                            if (CpuTracking) { PgxpCpu.Move(2, 5, c.V0);}
                        } else {
                            c.V0 = c.A1;
                            if (CpuTracking) { PgxpCpu.Move(2, 5, c.V0);}
                            c.V0 = 0;
                            if (CpuTracking) { PgxpCpu.Move(2, 0, c.V0);}
                        }
                        // This is the helper-path counterpart of the 0x34b store, and it pairs
                        // with 0x351, which selector 0 writes.
                        b.WriteU8(c.A0 + 0x353, (byte)c.V0);
                        if (CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0x353, c.V0);}
                    }
                }
            } else {
                // Reached for every selector other than 1. A value of 0 (below 2) takes the later
                // else branch, and 2 or more continues here.
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (CpuTracking) { PgxpCpu.Slti(2, 3, 2, c.V0, c.V1); }
                if (c.V0 == 0) {
                    c.V0 = 0x2;
                    if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0) {
                        c.V0 = 0x3;
                        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // Selector 2 with source 0x23 copies the record byte at offset 9 unchanged
                        // into table field 0x34d. No partner bound is applied on this path.
                        c.V1 = b.ReadU8(c.S1 + 0x5);
                        if (CpuTracking) { PgxpCpu.Invalidate(3);}
                        c.V0 = 0x23;
                        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.V1 == c.V0) {
                            c.V0 = 0x53;
                            if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // ReadU8 yields a value from 0 to 255, so the signed test below sees a
                            // non-negative number for every byte read here.
                            c.A1 = b.ReadU8(c.S1 + 0x9);
                            if (CpuTracking) { PgxpCpu.Invalidate(5);}
                            if ((int)c.A1 >= 0) {
                                c.V1 = c.A1;
                                if (CpuTracking) { PgxpCpu.Move(3, 5, c.V1);}
                            } else {
                                c.V1 = c.A1;
                                if (CpuTracking) { PgxpCpu.Move(3, 5, c.V1);}
                                c.V1 = 0;
                                if (CpuTracking) { PgxpCpu.Move(3, 0, c.V1);}
                            }
                            c.V0 = 0x80110000;
                            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            temp_v0_30 = c.V0;
                            c.V0 = c.V0 + 0x58b8;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, 22712, c.V0, temp_v0_30); }
                            temp_s2 = c.S2;
                            temp_v0_31 = c.V0;
                            c.V0 = temp_s2 + temp_v0_31;
                            if (CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, temp_s2, temp_v0_31); }
                            b.WriteU8(c.V0 + 0x34d, (byte)c.V1);
                            if (CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 0x34d, c.V1);}
                        } else {
                            c.V0 = 0x53;
                            if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            bool upperCase = c.V1 == c.V0;
                            c.V0 = 0x73;
                            if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (upperCase || c.V1 == c.V0) {
                                c.A0 = c.S2;
                                if (CpuTracking) { PgxpCpu.Move(4, 18, c.A0);}
                                c.RA = 0x8001fcb8;
                                if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                // func_8001FA1C serves selectors 2 and 3, while func_8001F9C0
                                // serves selectors 0 and 1. In both cases the index is passed in
                                // A0 and the low byte of V0 is taken.
                                func_8001FA1C(c, m);
                                c.V1 = 0x80110000;
                                if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                temp_v0_30 = c.V1;
                                c.V1 = c.V1 + 0x58b8;
                                if (CpuTracking) { PgxpCpu.Addi(3, 3, 22712, c.V1, temp_v0_30); }
                                temp_s2 = c.S2;
                                temp_v0_31 = c.V1;
                                c.A0 = temp_s2 + temp_v0_31;
                                if (CpuTracking) { PgxpCpu.Add(4, 18, 3, c.A0, temp_s2, temp_v0_31); }
                                // Lines through 249 form the lower bound, which is the partner at
                                // 0x357 plus 10, and keep the larger of the helper byte and that
                                // bound. For example, a helper byte of 40 with 0x357 holding 50
                                // gives 60, while a helper byte of 90 stays 90.
                                c.V1 = b.ReadU8(c.A0 + 0x357);
                                if (CpuTracking) { PgxpCpu.Invalidate(3);}
                                temp_v0 = c.V0;
                                c.A1 = c.V0 & 0xff;
                                if (CpuTracking) { PgxpCpu.Andi(5, 2, 255, c.A1, temp_v0); }
                                temp_v1 = c.V1;
                                c.V1 = c.V1 + 0xa;
                                if (CpuTracking) { PgxpCpu.Addi(3, 3, 10, c.V1, temp_v1); }
                                temp_a1 = c.A1;
                                temp_a2 = c.V1;
                                c.V0 = (uint)((int)temp_a1 < (int)temp_a2 ? 1 : 0);
                                if (CpuTracking) { PgxpCpu.Slt(2, 5, 3, c.V0, temp_a1, temp_a2); }
                                if (c.V0 != 0) {
                                    c.A1 = c.V1;
                                    if (CpuTracking) { PgxpCpu.Move(5, 3, c.A1);}
                                }
                                // The byte store truncates, so a bound of 265 (partner 255 plus
                                // 10) would be written as 9.
                                b.WriteU8(c.A0 + 0x355, (byte)c.A1);
                                if (CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0x355, c.A1);}
                                if ((int)c.A1 >= 0) {
                                    c.V0 = c.A1;
                                    if (CpuTracking) { PgxpCpu.Move(2, 5, c.V0);}
                                } else {
                                    c.V0 = c.A1;
                                    if (CpuTracking) { PgxpCpu.Move(2, 5, c.V0);}
                                    c.V0 = 0;
                                    if (CpuTracking) { PgxpCpu.Move(2, 0, c.V0);}
                                }
                                b.WriteU8(c.A0 + 0x355, (byte)c.V0);
                                if (CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0x355, c.V0);}
                            }
                        }
                    } else {
                        c.V0 = 0x3;
                        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // Selector 3 handles the second member of each pair used by selector 2.
                        if (c.V1 == c.V0) {
                            c.V0 = 0x23;
                            if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            c.V1 = b.ReadU8(c.S1 + 0x5);
                            if (CpuTracking) { PgxpCpu.Invalidate(3);}
                            if (c.V1 == c.V0) {
                                c.V0 = 0x53;
                                if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                // Lines through 292 keep the larger of the record byte at offset
                                // 0x0a and 10, so a byte of 4 stores 10 and a byte of 25 stores
                                // 25. V1 is preset to 10 and is replaced only when the byte is not
                                // below 10.
                                c.A1 = b.ReadU8(c.S1 + 0xa);
                                if (CpuTracking) { PgxpCpu.Invalidate(5);}
                                c.V1 = 0xa;
                                if (CpuTracking) { PgxpCpu.Const(3, c.V1); }
                                temp_a1 = c.A1;
                                temp_a2 = c.V1;
                                c.V0 = (uint)((int)temp_a1 < (int)temp_a2 ? 1 : 0);
                                if (CpuTracking) { PgxpCpu.Slt(2, 5, 3, c.V0, temp_a1, temp_a2); }
                                if (c.V0 != 0) {
                                    c.V0 = 0x80110000;
                                    if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                } else {
                                    c.V0 = 0x80110000;
                                    if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    c.V1 = c.A1;
                                    if (CpuTracking) { PgxpCpu.Move(3, 5, c.V1);}
                                }
                                temp_v0_30 = c.V0;
                                c.V0 = c.V0 + 0x58b8;
                                if (CpuTracking) { PgxpCpu.Addi(2, 2, 22712, c.V0, temp_v0_30); }
                                temp_s2 = c.S2;
                                temp_v0_31 = c.V0;
                                c.V0 = temp_s2 + temp_v0_31;
                                if (CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, temp_s2, temp_v0_31); }
                                // Field 0x34f is written with a floor of 10 only. Unlike the other
                                // pairs, it is not compared against 0x34d.
                                b.WriteU8(c.V0 + 0x34f, (byte)c.V1);
                                if (CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 0x34f, c.V1);}
                            } else {
                                c.V0 = 0x53;
                                if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                bool upperCase = c.V1 == c.V0;
                                c.V0 = 0x73;
                                if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if (upperCase || c.V1 == c.V0) {
                                    c.A0 = c.S2;
                                    if (CpuTracking) { PgxpCpu.Move(4, 18, c.A0);}
                                    c.RA = 0x8001fd48;
                                    if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    func_8001FA1C(c, m);
                                    c.V1 = 0x80110000;
                                    if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                    temp_v0_30 = c.V1;
                                    c.V1 = c.V1 + 0x58b8;
                                    if (CpuTracking) { PgxpCpu.Addi(3, 3, 22712, c.V1, temp_v0_30); }
                                    temp_s2 = c.S2;
                                    temp_v0_31 = c.V1;
                                    c.A0 = temp_s2 + temp_v0_31;
                                    if (CpuTracking) { PgxpCpu.Add(4, 18, 3, c.A0, temp_s2, temp_v0_31); }
                                    // The upper bound is 0x355 minus 10, and the helper byte is
                                    // reduced to it. For example, a helper byte of 80 with 0x355
                                    // holding 70 stores 60. The non-negative clamp handles 0x355
                                    // values below 10.
                                    c.V1 = b.ReadU8(c.A0 + 0x355);
                                    if (CpuTracking) { PgxpCpu.Invalidate(3);}
                                    temp_v0 = c.V0;
                                    c.A1 = c.V0 & 0xff;
                                    if (CpuTracking) { PgxpCpu.Andi(5, 2, 255, c.A1, temp_v0); }
                                    temp_v1 = c.V1;
                                    c.V1 = c.V1 - 0xa;
                                    if (CpuTracking) { PgxpCpu.Addi(3, 3, -10, c.V1, temp_v1); }
                                    temp_a1 = c.V1;
                                    temp_a2 = c.A1;
                                    c.V0 = (uint)((int)temp_a1 < (int)temp_a2 ? 1 : 0);
                                    if (CpuTracking) { PgxpCpu.Slt(2, 3, 5, c.V0, temp_a1, temp_a2); }
                                    if (c.V0 != 0) {
                                        c.A1 = c.V1;
                                        if (CpuTracking) { PgxpCpu.Move(5, 3, c.A1);}
                                    }
                                    if ((int)c.A1 >= 0) {
                                        c.V0 = c.A1;
                                        if (CpuTracking) { PgxpCpu.Move(2, 5, c.V0);}
                                    } else {
                                        c.V0 = c.A1;
                                        if (CpuTracking) { PgxpCpu.Move(2, 5, c.V0);}
                                        c.V0 = 0;
                                        if (CpuTracking) { PgxpCpu.Move(2, 0, c.V0);}
                                    }
                                    // This completes the pair with 0x355, which selector 2 writes,
                                    // keeping 0x357 at least 10 below it whenever 0x355 is 10 or
                                    // more.
                                    b.WriteU8(c.A0 + 0x357, (byte)c.V0);
                                    if (CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0x357, c.V0);}
                                }
                            }
                        } else {
                            // Selectors of 4 or more end here with no memory written. Only V0 is
                            // changed.
                            c.V0 = 0x23;
                            if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                    }
                } else {
                    c.V0 = 0x2;
                    if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Only selector 0 is handled here. Negative selectors reach the final else and
                    // write nothing.
                    if (c.V1 == 0) {
                        c.V0 = 0x23;
                        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.V1 = b.ReadU8(c.S1 + 0x5);
                        if (CpuTracking) { PgxpCpu.Invalidate(3);}
                        if (c.V1 == c.V0) {
                            c.V0 = 0x53;
                            if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // Lines through 385 use the same distance-from-128 calculation as
                            // selector 1, reading the same record byte at offset 8.
                            c.A1 = b.ReadU8(c.S1 + 0x8);
                            if (CpuTracking) { PgxpCpu.Invalidate(5);}
                            c.V0 = (uint)((int)c.A1 < 128 ? 1 : 0);
                            if (CpuTracking) { PgxpCpu.Slti(2, 5, 128, c.V0, c.A1); }
                            if (c.V0 == 0) {
                                c.V0 = 0x80;
                                if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                temp_v1 = c.A1;
                                c.V1 = c.A1 - 0x80;
                                if (CpuTracking) { PgxpCpu.Addi(3, 5, -128, c.V1, temp_v1); }
                            } else {
                                c.V0 = 0x80;
                                if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                temp_v0_30 = c.V0;
                                temp_s2 = c.A1;
                                c.V1 = temp_v0_30 - temp_s2;
                                if (CpuTracking) { PgxpCpu.Sub(3, 2, 5, c.V1, temp_v0_30, temp_s2); }
                            }
                            c.V0 = 0x80110000;
                            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            temp_v0_30 = c.V0;
                            c.V0 = c.V0 + 0x58b8;
                            if (CpuTracking) { PgxpCpu.Addi(2, 2, 22712, c.V0, temp_v0_30); }
                            temp_s2 = c.S2;
                            temp_v0_31 = c.V0;
                            c.A0 = temp_s2 + temp_v0_31;
                            if (CpuTracking) { PgxpCpu.Add(4, 18, 2, c.A0, temp_s2, temp_v0_31); }
                            // The lower bound is the partner at 0x34b plus 10, and the larger of
                            // the distance and that bound is kept. For example, a distance of 28
                            // with 0x34b holding 30 gives 40, and a distance of 72 stays 72.
                            // Together with selector 1's upper bound, this keeps 0x349 at least 10
                            // above 0x34b.
                            c.V0 = b.ReadU8(c.A0 + 0x34b);
                            if (CpuTracking) { PgxpCpu.Invalidate(2);}
                            c.A1 = c.V1;
                            if (CpuTracking) { PgxpCpu.Move(5, 3, c.A1);}
                            temp_v0 = c.V0;
                            c.A2 = c.V0 + 0xa;
                            if (CpuTracking) { PgxpCpu.Addi(6, 2, 10, c.A2, temp_v0); }
                            temp_a1 = c.A1;
                            temp_a2 = c.A2;
                            c.V0 = (uint)((int)temp_a1 < (int)temp_a2 ? 1 : 0);
                            if (CpuTracking) { PgxpCpu.Slt(2, 5, 6, c.V0, temp_a1, temp_a2); }
                            if (c.V0 != 0) {
                                c.A1 = c.A2;
                                if (CpuTracking) { PgxpCpu.Move(5, 6, c.A1);}
                            }
                            // No negative clamp is needed here: the distance and the bound are
                            // both non-negative.
                            b.WriteU8(c.A0 + 0x349, (byte)c.A1);
                            if (CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0x349, c.A1);}
                        } else {
                            c.V0 = 0x53;
                            if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            bool upperCase = c.V1 == c.V0;
                            c.V0 = 0x73;
                            if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (upperCase || c.V1 == c.V0) {
                                c.A0 = c.S2;
                                if (CpuTracking) { PgxpCpu.Move(4, 18, c.A0);}
                                c.RA = 0x8001fb78;
                                if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                // Selector 0 uses the same helper as selector 1, and its result is
                                // kept at least 10 above the partner at 0x353.
                                func_8001F9C0(c, m);
                                c.V1 = 0x80110000;
                                if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                temp_v0_30 = c.V1;
                                c.V1 = c.V1 + 0x58b8;
                                if (CpuTracking) { PgxpCpu.Addi(3, 3, 22712, c.V1, temp_v0_30); }
                                temp_s2 = c.S2;
                                temp_v0_31 = c.V1;
                                c.A0 = temp_s2 + temp_v0_31;
                                if (CpuTracking) { PgxpCpu.Add(4, 18, 3, c.A0, temp_s2, temp_v0_31); }
                                // For example, a helper byte of 30 with 0x353 holding 25 gives a
                                // bound of 35, so 35 is stored. A helper byte of 50 is stored as
                                // 50.
                                c.V1 = b.ReadU8(c.A0 + 0x353);
                                if (CpuTracking) { PgxpCpu.Invalidate(3);}
                                temp_v0 = c.V0;
                                c.A1 = c.V0 & 0xff;
                                if (CpuTracking) { PgxpCpu.Andi(5, 2, 255, c.A1, temp_v0); }
                                temp_v1 = c.V1;
                                c.V1 = c.V1 + 0xa;
                                if (CpuTracking) { PgxpCpu.Addi(3, 3, 10, c.V1, temp_v1); }
                                temp_a1 = c.A1;
                                temp_a2 = c.V1;
                                c.V0 = (uint)((int)temp_a1 < (int)temp_a2 ? 1 : 0);
                                if (CpuTracking) { PgxpCpu.Slt(2, 5, 3, c.V0, temp_a1, temp_a2); }
                                if (c.V0 != 0) {
                                    c.A1 = c.V1;
                                    if (CpuTracking) { PgxpCpu.Move(5, 3, c.A1);}
                                }
                                b.WriteU8(c.A0 + 0x351, (byte)c.A1);
                                if (CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0x351, c.A1);}
                            }
                        }
                    } else {
                        // Negative selectors end here without writing memory.
                        c.V0 = 0x23;
                        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                }
            }
            // The epilogue reloads RA, S2, S1 and S0 from the slots filled in the prologue. It
            // then releases the 32-byte frame so SP matches its value on entry.
            c.RA = b.ReadU32(c.SP + 0x1c);
            if (CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
            c.S2 = b.ReadU32(c.SP + 0x18);
            if (CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = b.ReadU32(c.SP + 0x14);
            if (CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = b.ReadU32(c.SP + 0x10);
            if (CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint temp_sp_1 = c.SP;
            c.SP = c.SP + 0x20;
            if (CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, temp_sp_1); }
        }
    }
}
