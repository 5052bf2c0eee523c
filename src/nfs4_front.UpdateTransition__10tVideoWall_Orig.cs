/*
 * Advances a video-wall transition by one step, working on a structure whose address arrives in A0
 * and on emulated PlayStation RAM through a MIPS register context. An elapsed count is taken as a
 * global word minus the value stored at offset 16, divided by 8, and that count caps how many list
 * entries this call visits. A signed halfword at offset 20 selects the pass. When it is positive,
 * records whose first word is 0 go to TurnOnTV__FR9tTVConfig, gated by halfwords at 34 and 30.
 * Otherwise records whose first word is 1 go to TurnOffTV__FR9tTVConfig, and offset 20 is cleared
 * once the count reaches the entry total at offset 6. Draw__10tVideoWall hands each call to the
 * delegate in hook slot 597 when one is set, or else to Draw__10tVideoWall_Orig.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateTransition__10tVideoWall_Orig(CpuContext c, IMemory m) {
        // The explicit cast gives direct word and halfword access; an IMemory that is not a
        // PSMemory makes this line throw InvalidCastException.
        var ram = (PSMemory)m;
        // LUI of the upper half; the following load reads the global word at that base minus 4212,
        // which offset 16 of the structure is measured against and, in the second pass, reset to.
        c.V0 = 2148794368u;
        // Each PgxpCpu call mirrors the preceding MIPS operation into PGXP tracking, passing
        // register numbers (2 is V0, 29 is SP, 31 is RA) and the values involved; they run only
        // while Pgxp.CpuTracking is set.
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = ram.ReadU32(c.V0 - 4212);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4212, c.V0); }
        c.V1 = c.SP;
        // Opens a 40-byte frame; RA, S3, S2, S1 and S0 go to offsets 32, 28, 24, 20 and 16 because
        // the body overwrites these registers and calls out, and the epilogue reloads them from
        // the same slots.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, c.V1); }
        ram.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        // S1 holds the structure pointer for the whole call, which frees A0 to carry each record
        // address into the TV routines.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        ram.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
        ram.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
        ram.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        ram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        c.V1 = ram.ReadU32(c.S1 + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 16, c.V1); }
        var tmp_0 = c.V0;
        c.V0 = c.V0 - c.V1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, tmp_0, c.V1); }
        var tmp_1 = c.V0;
        // Logical shift on the unsigned difference, so a global below the stored value wraps to a
        // large count; only its low 16 bits matter after the sign extension below. Example: global
        // 1000, stored 960, difference 40, count 5.
        c.V1 = c.V0 >> 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 3, c.V1, tmp_1); }
        // Signed halfword at offset 20 picks the pass: zero or negative runs the turn-off pass,
        // positive runs the turn-on pass.
        c.V0 = (uint)(short)ram.ReadU16(c.S1 + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 20, c.V0); }
        if ((int)c.V0 <= 0) {
            // S3 keeps the elapsed count past the loop for the completion test that follows it.
            c.S3 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 3, c.S3); }
            var tmp_34 = c.V1;
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, tmp_34); }
            var tmp_35 = c.V0;
            // SLL 16 then SRA 16 sign-extends the low 16 bits; a count whose halfword is zero or
            // negative (0x8000 and up included) skips the loop with nothing visited.
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, tmp_35); }
            if ((int)c.V0 <= 0) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            } else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                // S2 is this call's limit; index i runs from 0 while it is below both the entry
                // total at offset 6 and this limit, with the total checked at the top of each
                // iteration and the limit after each increment.
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
                var tmp_36 = c.S0;
                // V1 carries i in its upper 16 bits so the SRA at the top of each iteration yields
                // the sign-extended 16-bit index.
                c.V1 = c.S0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 16, c.V1, tmp_36); }
                while (true) {
                    // Pending interrupts are serviced once per iteration, so emulated interrupt
                    // handlers keep running inside the loop.
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)ram.ReadU16(c.S1 + 6);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 6, c.V0); }
                    var tmp_37 = c.V1;
                    c.A0 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 3, 16, c.A0, tmp_37); }
                    var tmp_38 = c.A0;
                    var tmp_39 = c.V0;
                    // Leaves the loop once i reaches the signed entry total read from offset 6; a
                    // total of zero or less exits before any record is touched.
                    c.V0 = (int)tmp_38 < (int)tmp_39 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, tmp_38, tmp_39); }
                    if (c.V0 == 0u) {
                        var tmp_40 = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, tmp_40); }
                        break;
                    }
                    var tmp_41 = c.A0;
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, tmp_41); }
                    // The record address is base + index*48: offset 12 points to an array of
                    // signed halfword indices read at i*2, the index is tripled by adding its
                    // double, shifted left 4, then added to the base word at offset 0. Example:
                    // the halfword at i = 2 holding 5 gives 5*3*16 = 240 bytes past the base.
                    c.V1 = ram.ReadU32(c.S1 + 12);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 12, c.V1); }
                    var tmp_42 = c.V0;
                    var tmp_43 = c.V1;
                    c.V0 = tmp_42 + tmp_43;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp_42, tmp_43); }
                    c.V1 = (uint)(short)ram.ReadU16(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0, c.V1); }
                    var tmp_44 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, tmp_44); }
                    var tmp_45 = c.V0;
                    var tmp_46 = c.V1;
                    c.V0 = tmp_45 + tmp_46;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp_45, tmp_46); }
                    c.V1 = ram.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1, c.V1); }
                    var tmp_47 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, tmp_47); }
                    var tmp_48 = c.V0;
                    var tmp_49 = c.V1;
                    c.A0 = tmp_48 + tmp_49;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 3, c.A0, tmp_48, tmp_49); }
                    c.V1 = ram.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Only records whose first word equals exactly 1 are switched off; the record
                    // address is still in A0 and serves as the argument.
                    if (c.V1 != c.V0) {
                        var tmp_50 = c.S0;
                        c.V0 = c.S0 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 1, c.V0, tmp_50); }
                    } else {
                        var tmp_51 = c.S0;
                        c.V0 = c.S0 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 1, c.V0, tmp_51); }
                        // RA is loaded with the fixed return address a MIPS jal would leave before
                        // the recompiled routine is called directly.
                        c.RA = 2147708248u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        TurnOffTV__FR9tTVConfig(c, m);
                        var tmp_52 = c.S0;
                        // i + 1 is computed again after the call because by MIPS convention V0 may
                        // be overwritten by the callee while S0 is preserved.
                        c.V0 = c.S0 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 1, c.V0, tmp_52); }
                    }
                    // The new i is kept in S0 and sign-extended to 16 bits before the limit test,
                    // so it counts as a signed halfword.
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                    var tmp_53 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, tmp_53); }
                    var tmp_54 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, tmp_54); }
                    var tmp_55 = c.V0;
                    var tmp_56 = c.S2;
                    c.V0 = (int)tmp_55 < (int)tmp_56 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 18, c.V0, tmp_55, tmp_56); }
                    if (c.V0 == 0u) {
                        var tmp_58 = c.S0;
                        c.V1 = c.S0 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 16, c.V1, tmp_58); }
                        break;
                    }
                    var tmp_57 = c.S0;
                    c.V1 = c.S0 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 16, c.V1, tmp_57); }
                }
            }
            var tmp_59 = c.S3;
            // Completion test, reached even when the loop was skipped: if the sign-extended
            // elapsed count is at least the entry total at offset 6, the halfword at offset 20 is
            // zeroed. Example: total 12 with count 12 clears it; count 11 leaves it set.
            c.V0 = c.S3 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, tmp_59); }
            c.V1 = (uint)(short)ram.ReadU16(c.S1 + 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 6, c.V1); }
            var tmp_60 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, tmp_60); }
            var tmp_61 = c.V0;
            var tmp_62 = c.V1;
            c.V0 = (int)tmp_61 < (int)tmp_62 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, tmp_61, tmp_62); }
            if (c.V0 == 0u) {
                ram.WriteU16(c.S1 + 20, (ushort)0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S1 + 20, 0u); }
            }
        } else {
            // Offset 20 is not cleared anywhere in this pass.
            c.S3 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 3, c.S3); }
            c.V0 = (uint)(short)ram.ReadU16(c.S1 + 34);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 34, c.V0); }
            // A zero halfword at offset 34 skips the list and copies the current global word into
            // offset 16, so the next call's elapsed count restarts from 0.
            if (c.V0 == 0u) {
                var tmp_4 = c.V1;
                c.V0 = c.V1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, tmp_4); }
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = ram.ReadU32(c.V0 - 4212);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4212, c.V0); }
                ram.WriteU32(c.S1 + 16, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 16, c.V0); }
            } else {
                var tmp_2 = c.V1;
                c.V0 = c.V1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, tmp_2); }
                var tmp_3 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, tmp_3); }
                // Same limit test and loop shape as the turn-off pass above; only the per-record
                // test and the routine called differ.
                if ((int)c.V0 <= 0) {
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                } else {
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                    c.S2 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
                    var tmp_7 = c.S0;
                    c.V1 = c.S0 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 16, c.V1, tmp_7); }
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)(short)ram.ReadU16(c.S1 + 6);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 6, c.V0); }
                        var tmp_8 = c.V1;
                        c.A0 = (uint)((int)c.V1 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 3, 16, c.A0, tmp_8); }
                        var tmp_9 = c.A0;
                        var tmp_10 = c.V0;
                        c.V0 = (int)tmp_9 < (int)tmp_10 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, tmp_9, tmp_10); }
                        if (c.V0 == 0u) {
                            var tmp_11 = c.A0;
                            c.V0 = c.A0 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, tmp_11); }
                            break;
                        }
                        var tmp_12 = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, tmp_12); }
                        c.V1 = ram.ReadU32(c.S1 + 12);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 12, c.V1); }
                        var tmp_13 = c.V0;
                        var tmp_14 = c.V1;
                        c.V0 = tmp_13 + tmp_14;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp_13, tmp_14); }
                        c.V1 = (uint)(short)ram.ReadU16(c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0, c.V1); }
                        var tmp_15 = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, tmp_15); }
                        var tmp_16 = c.V0;
                        var tmp_17 = c.V1;
                        c.V0 = tmp_16 + tmp_17;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp_16, tmp_17); }
                        c.V1 = ram.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1, c.V1); }
                        var tmp_18 = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, tmp_18); }
                        var tmp_19 = c.V0;
                        var tmp_20 = c.V1;
                        c.A0 = tmp_19 + tmp_20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 3, c.A0, tmp_19, tmp_20); }
                        c.V0 = ram.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
                        // Records with a nonzero first word are passed over; for a zero word the
                        // halfwords at 34 and 30 are read from memory again for every record, and
                        // both must be nonzero before TurnOnTV__FR9tTVConfig gets the record
                        // address in A0.
                        if (c.V0 != 0u) {
                            var tmp_21 = c.S0;
                            c.V0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 1, c.V0, tmp_21); }
                        } else {
                            var tmp_22 = c.S0;
                            c.V0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 1, c.V0, tmp_22); }
                            c.V0 = (uint)(short)ram.ReadU16(c.S1 + 34);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 34, c.V0); }
                            if (c.V0 == 0u) {
                                var tmp_23 = c.S0;
                                c.V0 = c.S0 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 1, c.V0, tmp_23); }
                            } else {
                                var tmp_24 = c.S0;
                                c.V0 = c.S0 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 1, c.V0, tmp_24); }
                                c.V0 = (uint)(short)ram.ReadU16(c.S1 + 30);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 30, c.V0); }
                                if (c.V0 == 0u) {
                                    var tmp_25 = c.S0;
                                    c.V0 = c.S0 + 1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 1, c.V0, tmp_25); }
                                } else {
                                    var tmp_26 = c.S0;
                                    c.V0 = c.S0 + 1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 1, c.V0, tmp_26); }
                                    c.RA = 2147708088u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    TurnOnTV__FR9tTVConfig(c, m);
                                    var tmp_27 = c.S0;
                                    // Recomputed after the call for the same register-convention
                                    // reason as in the turn-off pass.
                                    c.V0 = c.S0 + 1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 1, c.V0, tmp_27); }
                                }
                            }
                        }
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                        var tmp_28 = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, tmp_28); }
                        var tmp_29 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, tmp_29); }
                        var tmp_30 = c.V0;
                        var tmp_31 = c.S2;
                        c.V0 = (int)tmp_30 < (int)tmp_31 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 18, c.V0, tmp_30, tmp_31); }
                        // The loop stops once the incremented, sign-extended i reaches the limit
                        // in S2.
                        if (c.V0 == 0u) {
                            var tmp_33 = c.S0;
                            c.V1 = c.S0 << 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 16, c.V1, tmp_33); }
                            break;
                        }
                        var tmp_32 = c.S0;
                        c.V1 = c.S0 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 16, c.V1, tmp_32); }
                    }
                }
            }
        }
        // Epilogue reloads RA and S3 to S0 from the slots written at entry, then releases the
        // 40-byte frame so SP matches its value on entry.
        c.RA = ram.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
        c.S3 = ram.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        c.S2 = ram.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        c.V0 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, c.V0); }
    }
    /// <summary>
    /// Hook slot 597 is checked on every call; a non-null delegate receives the same context and
    /// memory and Draw__10tVideoWall_Orig is skipped, while an empty slot falls through to
    /// Draw__10tVideoWall_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(597)]
    public static void Draw__10tVideoWall(CpuContext c, IMemory m) {
        var hook = __HookSlots[597];
        if (hook != null) { hook(c, m); return; }
        Draw__10tVideoWall_Orig(c, m);
    }
}
