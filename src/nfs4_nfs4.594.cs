/*
 * Recompiled MIPS routines that work on an emulated register file (CpuContext) and memory. When
 * Pgxp.CpuTracking is set, each register or memory update is followed by a PgxpCpu call that
 * repeats the same operation using MIPS register numbers. Track_LoadObjectKillData__Fv_Orig gets a
 * buffer from KillFile_OpenRead__Fv and reads each entry into two stack slots with
 * KillFile_ReadEntry__FPciRiT2. It uses those slots to find records in a table reached through a
 * GP-relative pointer, flags nearby 20-byte elements using Math_DistXZ__FP8coorddefT0, and finally
 * hands the buffer to purgememadr. Save__11SaveSurfaceP14Trk_NewSimQuad_Orig appends a pointer and
 * its first byte to an array of 8-byte entries bounded by two halfword fields. The two hooked
 * entry points run a handler from __HookSlots when one is installed and otherwise run the _Orig
 * body, with arguments and results passed only through the shared CpuContext registers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Follows the MIPS calling convention by hand: it reserves a 56-byte frame, saves RA and S0 to
    /// S6 at SP+24 through SP+52, and restores them before releasing the frame, so callers get
    /// their callee-saved registers back unchanged. SP+16 and SP+20 are scratch slots that
    /// KillFile_ReadEntry__FPciRiT2 fills for each entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Track_LoadObjectKillData__Fv_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the memory passed is not a PSMemory; the typed
        // reference supplies the width-specific reads and writes used below.
        PSMemory mem = (PSMemory)m;
        uint ___tmp_81_34 = c.SP;
        c.SP -= 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, ___tmp_81_34);
        mem.WriteU32(c.SP + 52, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52, c.RA);
        mem.WriteU32(c.SP + 48, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48, c.S6);
        mem.WriteU32(c.SP + 44, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44, c.S5);
        mem.WriteU32(c.SP + 40, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
        mem.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
        mem.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        mem.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // RA is loaded with the emulated return address before each call, as a jal would do, so
        // the callee and any hook see the same link value the MIPS code produced.
        c.RA = 0x800BBBB0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        KillFile_OpenRead__Fv(c, m);
        // S5 holds the buffer pointer for the whole loop because callee-saved registers survive
        // the calls; a zero result skips all processing.
        c.S5 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
        if (c.S5 != 0) {
            c.S4 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            // S6 holds the constant 16, which is later stored as a byte into elements that pass
            // the distance test.
            c.S6 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
            while (true) {
                // Gives the runtime a chance to service emulated interrupts once per entry.
                Interrupts.Poll(c, m);
                // The first word of the buffer is the entry count and is reread on every pass. The
                // comparison is signed, so a count of zero or below ends the loop before any entry
                // is read.
                c.V0 = mem.ReadU32(c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0);
                uint ___tmp_92_19_2 = c.S4;
                uint ___tmp_92_19_3 = c.V0;
                c.V0 = (int)___tmp_92_19_2 < (int)___tmp_92_19_3 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 2, c.V0, ___tmp_92_19_2, ___tmp_92_19_3);
                if (c.V0 == 0) {
                    // A0 already holds the buffer pointer when the loop exits, ready for
                    // purgememadr.
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                    break;
                }
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                // The call receives the buffer, the entry index, and the addresses of the two
                // stack slots that get the entry's outputs.
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                uint ___tmp_95_30_130 = c.SP;
                c.A2 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, ___tmp_95_30_130);
                uint ___tmp_95_39_131 = c.SP;
                c.A3 = c.SP + 20;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 20, c.A3, ___tmp_95_39_131);
                c.RA = 0x800BBBE4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                KillFile_ReadEntry__FPciRiT2(c, m);
                c.V0 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                // Scales the first output by 112: a shift by 3 minus the value gives 7x, and the
                // later shift by 4 gives 112x. For example, a value of 3 selects offset 336 from
                // the table base read at GP+3936.
                uint ___tmp_98_23_5 = c.V0;
                c.V1 = ___tmp_98_23_5 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, ___tmp_98_23_5);
                uint ___tmp_98_23_6 = c.V1;
                uint ___tmp_98_23_7 = c.V0;
                c.V1 = ___tmp_98_23_6 - ___tmp_98_23_7;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, ___tmp_98_23_6, ___tmp_98_23_7);
                c.V0 = mem.ReadU32(c.GP + 3936);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3936, c.V0);
                uint ___tmp_98_49_11 = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, ___tmp_98_49_11);
                uint ___tmp_98_40_8 = c.V0;
                uint ___tmp_98_49_10 = c.V1;
                c.A2 = ___tmp_98_40_8 + ___tmp_98_49_10;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 3, c.A2, ___tmp_98_40_8, ___tmp_98_49_10);
                // The word at +64 of the selected 112-byte record points to a list whose first
                // word is a count; a null pointer skips the entry entirely.
                c.A1 = mem.ReadU32(c.A2 + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 64, c.A1);
                if (c.A1 != 0) {
                    c.V0 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                    c.A0 = mem.ReadU32(c.SP + 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
                    uint ___tmp_104_26_23 = c.A0;
                    uint ___tmp_104_26_24 = c.V0;
                    c.V0 = (int)___tmp_104_26_23 < (int)___tmp_104_26_24 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, ___tmp_104_26_23, ___tmp_104_26_24);
                    // Marking happens only when the second output (SP+20) is below that signed
                    // count; otherwise S2 is set and nothing more is done for this entry.
                    if (c.V0 == 0) {
                        uint ___tmp_121_30_26 = c.A1;
                        c.S2 = c.A1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 5, 4, c.S2, ___tmp_121_30_26);
                    }
                    else {
                        uint ___tmp_108_30_28 = c.A1;
                        c.S2 = c.A1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 5, 4, c.S2, ___tmp_108_30_28);
                        // Steps past SP+20 variable-length items, each starting with a signed
                        // 16-bit size that is added to S2. For example, skipping 2 items of sizes
                        // 12 and 20 leaves S2 at list+4+32. A value of zero or below leaves S2 at
                        // the first item.
                        if ((int)c.A0 <= 0) {
                            c.V1 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        }
                        else {
                            c.V1 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                            do {
                                Interrupts.Poll(c, m);
                                c.V0 = (uint)(short)mem.ReadU16(c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2, c.V0);
                                uint ___tmp_113_35_60 = c.V1;
                                c.V1 = c.V1 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, ___tmp_113_35_60);
                                uint ___tmp_113_28_61 = c.S2;
                                uint ___tmp_113_46_64 = c.V0;
                                c.S2 = ___tmp_113_28_61 + ___tmp_113_46_64;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, ___tmp_113_28_61, ___tmp_113_46_64);
                                uint ___tmp_113_23_67 = c.V1;
                                uint ___tmp_113_23_68 = c.A0;
                                c.V0 = (int)___tmp_113_23_67 < (int)___tmp_113_23_68 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, ___tmp_113_23_67, ___tmp_113_23_68);
                            } while (c.V0 != 0);
                        }
                        // The word at +80 of the same record points to an array of 20-byte
                        // elements preceded by a 32-bit count; a null pointer or a count of zero
                        // or below marks no elements.
                        c.V0 = mem.ReadU32(c.A2 + 80);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 80, c.V0);
                        if (c.V0 == 0) {
                            c.S1 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        }
                        else {
                            c.S1 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                            c.S3 = mem.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V0, c.S3);
                            if ((int)c.S3 <= 0) {
                                uint ___tmp_130_33_75 = c.V0;
                                c.A0 = c.V0 + 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 4, c.A0, ___tmp_130_33_75);
                            }
                            else {
                                uint ___tmp_126_33_76 = c.V0;
                                c.A0 = c.V0 + 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 4, c.A0, ___tmp_126_33_76);
                                c.S0 = c.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                                // Each element is passed to Math_DistXZ__FP8coorddefT0 along with
                                // S2+8 from the selected item. When the signed result is below
                                // 6553, byte +19 of the element is set to 16. With a count of 3,
                                // the elements at +4, +24 and +44 are tested.
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    uint ___tmp_119_32_84 = c.S2;
                                    c.A1 = c.S2 + 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 8, c.A1, ___tmp_119_32_84);
                                    c.RA = 0x800BBC78;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Math_DistXZ__FP8coorddefT0(c, m);
                                    uint ___tmp_120_14_85 = c.V0;
                                    c.V0 = (int)c.V0 < 6553 ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 6553, c.V0, ___tmp_120_14_85);
                                    if (c.V0 != 0) {
                                        mem.WriteU8(c.S0 + 19, (byte)c.S6);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 19, c.S6);
                                    }
                                    uint ___tmp_125_29_92 = c.S1;
                                    c.S1 = c.S1 + 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, ___tmp_125_29_92);
                                    uint ___tmp_125_21_94 = c.S1;
                                    uint ___tmp_125_21_95 = c.S3;
                                    c.V0 = (int)___tmp_125_21_94 < (int)___tmp_125_21_95 ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 19, c.V0, ___tmp_125_21_94, ___tmp_125_21_95);
                                    if (c.V0 == 0) break;
                                    uint ___tmp_126_31_101 = c.S0;
                                    c.S0 = c.S0 + 20;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20, c.S0, ___tmp_126_31_101);
                                }
                                uint ___tmp_126_31_102 = c.S0;
                                c.S0 = c.S0 + 20;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 20, c.S0, ___tmp_126_31_102);
                            }
                        }
                        // Sets bit 7 of byte +2 of the selected item whenever the index passed the
                        // count check, whether or not the element array existed.
                        c.V0 = mem.ReadU8(c.S2 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint ___tmp_136_30_106 = c.V0;
                        c.V0 = c.V0 | 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x80, c.V0, ___tmp_136_30_106);
                        mem.WriteU8(c.S2 + 2, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 2, c.V0);
                    }
                }
                // Advances the entry index; the count check at the top of the loop decides when to
                // stop.
                uint ___tmp_140_24_113 = c.S4;
                c.S4 = c.S4 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, ___tmp_140_24_113);
            }
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            c.RA = 0x800BBCB8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Passes the pointer returned by KillFile_OpenRead__Fv to purgememadr after all
            // entries are processed; this is not reached when the open returned zero.
            purgememadr(c, m);
        }
        else {
            c.S4 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        }
        // Restores RA and S0 to S6 from the frame in the reverse layout of the prologue.
        c.RA = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52, c.RA);
        c.S6 = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48, c.S6);
        c.S5 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);
        c.S4 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
        c.S3 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        uint ___tmp_135_17_24 = c.SP;
        c.SP += 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, ___tmp_135_17_24);
    }

    /// <summary>
    /// Dispatches through hook slot 1286. An installed handler replaces the body entirely, and the
    /// original runs only when the slot is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1286)]
    public static void Save__11SaveSurfaceP14Trk_NewSimQuad(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> handler = __HookSlots[1286];
        if (handler != null) {
            handler(c, m);
            return;
        }
        Save__11SaveSurfaceP14Trk_NewSimQuad_Orig(c, m);
    }

    /// <summary>
    /// A0 points to a structure with a signed halfword count at +0, a halfword limit at +2 and an
    /// array base pointer at +4; A1 is the item to add. Each entry is 8 bytes: the item pointer at
    /// +0 and a copy of the item's first byte at +4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Save__11SaveSurfaceP14Trk_NewSimQuad_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        c.A3 = (uint)(short)mem.ReadU16(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.A2, c.A3);
        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 2, c.V0);
        uint ___tmp_255_16_22 = c.V0;
        uint ___tmp_255_16_23 = c.A3;
        c.V0 = (int)___tmp_255_16_22 < (int)___tmp_255_16_23 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 7, c.V0, ___tmp_255_16_22, ___tmp_255_16_23);
        // Appends only when the limit is not below the count. Otherwise it returns with V0 holding
        // the comparison result 1 and memory untouched.
        if (c.V0 == 0) {
            // A null item writes nothing and returns count*8 in V0.
            if (c.A1 == 0) {
                uint ___tmp_315_23_24 = c.A3;
                c.V0 = c.A3 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 3, c.V0, ___tmp_315_23_24);
                return;
            }
            else {
                // Example: with count 2 and base B, the pointer goes to B+16 and its first byte to
                // B+20, and the count becomes 3.
                uint ___tmp_260_24_26 = c.A3;
                c.V0 = c.A3 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 3, c.V0, ___tmp_260_24_26);
                c.V1 = mem.ReadU32(c.A2 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4, c.V1);
                uint ___tmp_262_19_27 = c.V0;
                uint ___tmp_262_19_28 = c.V1;
                c.V0 = ___tmp_262_19_27 + ___tmp_262_19_28;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ___tmp_262_19_27, ___tmp_262_19_28);
                mem.WriteU32(c.V0, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0, c.A1);
                c.V0 = (uint)(short)mem.ReadU16(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
                c.V1 = mem.ReadU32(c.A2 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4, c.V1);
                c.A0 = mem.ReadU8(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                uint ___tmp_268_19_45 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, ___tmp_268_19_45);
                uint ___tmp_268_19_46 = c.V0;
                uint ___tmp_268_19_47 = c.V1;
                c.V0 = ___tmp_268_19_46 + ___tmp_268_19_47;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ___tmp_268_19_46, ___tmp_268_19_47);
                mem.WriteU8(c.V0 + 4, (byte)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 4, c.A0);
                // The count is reread as an unsigned halfword and incremented; storing it as 16
                // bits wraps 0xFFFF to 0.
                c.V0 = mem.ReadU16(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
                uint ___tmp_272_15_56 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, ___tmp_272_15_56);
                mem.WriteU16(c.A2, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2, c.V0);
            }
        }
    }

    /// <summary>
    /// Wrapper for hook slot 1287 with the same dispatch as slot 1286: an installed handler
    /// replaces the body, otherwise __11SaveSurfacei_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1287)]
    public static void __11SaveSurfacei(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> handler = __HookSlots[1287];
        if (handler != null) {
            handler(c, m);
            return;
        }
        __11SaveSurfacei_Orig(c, m);
    }
}
