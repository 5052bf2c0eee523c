/*
 * Runs one camera update pass over a set of 272-byte slot records that begin at 0x80110570,
 * walking them with parallel cursors. For each slot it picks one camera routine, in priority
 * order: collision, finish, BT cop, pull-over, and finally a mode-indexed jump table, passing the
 * slot index in A0. It then rewrites bits of the slot's flag word at offset 116. Record 0's flag
 * byte decides how many slots run, so one or two passes happen per call. Callee-saved registers
 * hold the cursors across every call, and the stack frame saves them and restores them at the end.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Hle;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using Interrupts = RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes no arguments beyond the CPU context and memory, and returns nothing. S0–S7, FP and
        /// RA are saved in a 56-byte frame and restored before SP is raised again. Each callee runs
        /// on the same context `c`, so anything it changes in A0–A3, V0 or V1 must be treated as
        /// clobbered after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Camera_Update__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            // The memory is cast to PSMemory for the typed byte, halfword and word accessors. The
            // untyped `m` is what is passed on to callees and to the dispatcher.
            PSMemory b = (PSMemory)m;
            uint temp_sp = c.SP;
            // Opens a 56-byte frame. The saved registers take offsets 16 through 52, and offsets
            // 0–15 are left unused by this method.
            c.SP = c.SP - 56u;
            // Each `Pgxp.CpuTracking` line mirrors the operation just performed into the PGXP
            // tracker, using register numbers (29 is SP, 16–23 are S0–S7, 30 is FP, 31 is RA).
            // These lines never change `c` or memory, so removing one only desyncs the tracker.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-56), c.SP, temp_sp); }
            b.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
            // S3 is the slot index. It starts at 0, goes up by 1 per pass and is passed in A0 to
            // every camera routine called below.
            c.S3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
            b.WriteU32(c.SP + 44u, c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 44u, c.S7); }
            // S7 is built as 0xF7FF0000 | 0xFFFF = 0xF7FFFFFF, a mask that clears only bit 27. It
            // is kept in a saved register so it survives every call in the loop.
            c.S7 = 4160684032u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(23, c.S7); }
            uint temp_s7 = c.S7;
            c.S7 = c.S7 | 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(23, 23, (ushort)65535, c.S7, temp_s7); }
            b.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
            // S2 is the current slot record, starting at 0x80110000 + 1392 = 0x80110570 and
            // stepping 272 bytes per pass. Offsets used inside it: 0 (object pointer), 4, 72..80,
            // 112 (signed mode halfword), 116 (flag word), 118 (countdown byte inside that word)
            // and 128.
            c.S2 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(18, c.S2); }
            uint temp_s2 = c.S2;
            c.S2 = c.S2 + 1392u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1392, c.S2, temp_s2); }
            b.WriteU32(c.SP + 48u, c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 48u, c.FP); }
            // FP is the byte offset into a 16-byte-per-slot table. It starts at 0 and steps 16, so
            // it always equals index × 16.
            c.FP = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 19, c.FP); }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            b.WriteU32(c.SP + 40u, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 40u, c.S6); }
            uint temp_v0 = c.V0;
            // S6 walks an array of 4-byte pointers at 0x80110D0C, one per slot, and steps 4 per
            // pass.
            c.S6 = c.V0 + 3340u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 2, (short)3340, c.S6, temp_v0); }
            b.WriteU32(c.SP + 36u, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36u, c.S5); }
            uint temp_s2_2 = c.S2;
            // S5 points at three consecutive words at slot offset 72. It steps 272 together with
            // S2, so it always stays at S2 + 72.
            c.S5 = c.S2 + 72u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 18, (short)72, c.S5, temp_s2_2); }
            // RA must be saved because every call below overwrites it.
            b.WriteU32(c.SP + 52u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 52u, c.RA); }
            b.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            // The loop exits only through the bound test at its top, or through the default
            // dispatch case, which returns directly.
            while (true)
            {
                // Lets pending interrupts be serviced once per slot, before any memory for that
                // slot is read.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // A2 is always record 0's address and not the current S2. The loop bound therefore
                // comes from slot 0 alone and is re-read on every pass, so a callee that changes
                // it affects the next test.
                c.A2 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                uint temp_a2 = c.A2;
                c.A2 = c.A2 + 1392u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1392, c.A2, temp_a2); }
                c.V0 = b.ReadU8(c.A2 + 116u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint temp_v0_2 = c.V0;
                // Shifting the unsigned byte right by 7 leaves just its top bit, 0 or 1.
                c.V0 = c.V0 >> 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 7, c.V0, temp_v0_2); }
                uint v0_bi = c.V0;
                uint s3_bi = c.S3;
                // The loop stops when that bit is less than the index (signed). Index 0 never
                // stops. Index 1 stops only when the bit is 0. Index 2 always stops, so one slot
                // runs when the bit is clear and two run when it is set.
                c.V0 = ((int)v0_bi < (int)s3_bi ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 19, c.V0, v0_bi, s3_bi); }
                if (c.V0 != 0u)
                {
                    break;
                }
                // V0 gets the slot's flag word and S4 gets the object pointer from offset 0. S4
                // stays live for the offset-300, 348, 608 and 912 reads further down.
                c.V0 = b.ReadU32(c.S2 + 116u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 116u, c.V0); }
                c.S4 = b.ReadU32(c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.S2, c.S4); }
                uint temp_v0_3 = c.V0;
                // Bit 6 of the flag word enables the collision-camera handling.
                c.V0 = c.V0 >> 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 6, c.V0, temp_v0_3); }
                uint temp_v0_4 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp_v0_4); }
                // This local records that a higher-priority camera already ran for this slot. Once
                // it is true, every later check is skipped and only the override flag update at
                // the end runs.
                bool cameraOverridden = false;
                if (c.V0 != 0u)
                {
                    // The byte at offset 118 lies inside the flag word (bytes 116–119) and acts as
                    // a countdown.
                    c.V0 = b.ReadU8(c.S2 + 118u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0u)
                    {
                        // A0 gets the slot index on both paths. On this path it is overwritten
                        // before any call, so only the branch below uses it as an argument.
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    }
                    else
                    {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                        uint temp_v0_5 = c.V0;
                        // A nonzero countdown is decremented and stored back, and the collision
                        // camera runs this frame. For example, 5 becomes 4. The count reaches 0
                        // after that many frames and then falls to the reset logic.
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0_5); }
                        b.WriteU8(c.S2 + 118u, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 118u, c.V0); }
                        // RA is loaded with the address just past this call site before each call,
                        // so the callee sees the return address it expects.
                        c.RA = 2148023968u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Camera_UpdateCollisionCam__Fi(c, m);
                        cameraOverridden = true;
                    }
                    if (!cameraOverridden)
                    {
                        // With the countdown at 0, the word at object offset 300 is compared,
                        // signed, against 32767. The reset below runs only when that word is at
                        // most 32767. Above 32767, nothing is changed and the slot falls through
                        // to the other checks.
                        c.V1 = b.ReadU32(c.S4 + 300u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S4 + 300u, c.V1); }
                        c.V0 = 32767u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        uint temp_v0_6 = c.V0;
                        uint temp_v1 = c.V1;
                        c.V0 = ((int)temp_v0_6 < (int)temp_v1 ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, temp_v0_6, temp_v1); }
                        if (c.V0 == 0u)
                        {
                            // Computes three pairwise products through fixedmult, which takes A0
                            // and A1 and leaves its result in V0. The pairs are slot words
                            // 72/76/80 with object words 348/352/356. S0 and S1 hold the first two
                            // results across the later calls.
                            c.A0 = b.ReadU32(c.S5);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S5, c.A0); }
                            c.A1 = b.ReadU32(c.S4 + 348u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S4 + 348u, c.A1); }
                            c.RA = 2148024012u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            fixedmult(c, m);
                            // The object pointer is reloaded from offset 0 of the slot after each
                            // call, not taken from S4, for the second and third operands.
                            c.V1 = b.ReadU32(c.S2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2, c.V1); }
                            c.A0 = b.ReadU32(c.S5 + 4u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S5 + 4u, c.A0); }
                            c.A1 = b.ReadU32(c.V1 + 352u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 352u, c.A1); }
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                            c.RA = 2148024032u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            fixedmult(c, m);
                            c.V1 = b.ReadU32(c.S2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2, c.V1); }
                            c.A0 = b.ReadU32(c.S5 + 8u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S5 + 8u, c.A0); }
                            c.A1 = b.ReadU32(c.V1 + 356u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 356u, c.A1); }
                            c.S1 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                            c.RA = 2148024052u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            fixedmult(c, m);
                            // A0 becomes 0xFEFF0000 | 0xFFFF = 0xFEFFFFFF, a mask that clears only
                            // bit 24 of the flag word.
                            c.A0 = 4278124544u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            uint temp_a0_3 = c.A0;
                            c.A0 = c.A0 | 65535u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)65535, c.A0, temp_a0_3); }
                            uint temp_s0_2 = c.S0;
                            uint temp_s1_2 = c.S1;
                            // The three products are summed with wrapping 32-bit arithmetic.
                            c.S0 = temp_s0_2 + temp_s1_2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 17, c.S0, temp_s0_2, temp_s1_2); }
                            uint temp_s0_3 = c.S0;
                            uint temp_v0_7 = c.V0;
                            c.S0 = temp_s0_3 + temp_v0_7;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, temp_s0_3, temp_v0_7); }
                            uint temp_s0_4 = c.S0;
                            // Only the sign of the sum is kept, and it is shifted into bit 24. For
                            // example, a sum of -5 gives 1 << 24 = 0x01000000, and a sum of 0 or
                            // more gives 0.
                            c.S0 = ((int)c.S0 < 0 ? 1u : 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(16, 16, (short)0, c.S0, temp_s0_4); }
                            uint s0_noi_4 = c.S0;
                            c.S0 = c.S0 << 24;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 24, c.S0, s0_noi_4); }
                            // The flag word is re-read after the calls, has bit 24 cleared and
                            // then gets the sign bit ORed in.
                            c.V1 = b.ReadU32(c.S2 + 116u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 116u, c.V1); }
                            c.V0 = 100u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            uint temp_v1_2 = c.V1;
                            uint temp_a0_4 = c.A0;
                            c.V1 = temp_v1_2 & temp_a0_4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, temp_v1_2, temp_a0_4); }
                            uint temp_v1_3 = c.V1;
                            uint temp_s0_5 = c.S0;
                            c.V1 = temp_v1_3 | temp_s0_5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 16, c.V1, temp_v1_3, temp_s0_5); }
                            // The word is stored first and then the countdown byte at 118 is set
                            // to 100. The later byte write overrides whatever the word store put
                            // in that byte, so the countdown restarts at 100 and the collision
                            // camera runs on the next 100 frames that reach this point with bit 6
                            // still set.
                            b.WriteU32(c.S2 + 116u, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 116u, c.V1); }
                            b.WriteU8(c.S2 + 118u, (byte)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 118u, c.V0); }
                        }
                    }
                }
                if (!cameraOverridden)
                {
                    // Finish-camera test: the object's word at offset 608 must have bit 0 set, and
                    // its word at offset 912 must equal 2.
                    c.V0 = b.ReadU32(c.S4 + 608u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4 + 608u, c.V0); }
                    uint temp_v0_8 = c.V0;
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp_v0_8); }
                    if (c.V0 == 0u)
                    {
                        // V0 is set to 2 on both paths, but only the else path compares against
                        // it.
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.V1 = b.ReadU32(c.S4 + 912u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S4 + 912u, c.V1); }
                        if (c.V1 == c.V0)
                        {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                            c.RA = 2148024144u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Camera_UpdateFinishCam__Fi(c, m);
                            cameraOverridden = true;
                        }
                    }
                }
                if (!cameraOverridden)
                {
                    // A slot word at offset 128 that is greater than 0 (signed) selects the BT cop
                    // camera, and the pull-over test is then skipped.
                    c.V0 = b.ReadU32(c.S2 + 128u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 128u, c.V0); }
                    if ((int)c.V0 > 0)
                    {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                        c.RA = 2148024176u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Camera_UpdateBTCopCam__Fi(c, m);
                        cameraOverridden = true;
                    }
                    else
                    {
                        // The pull-over test uses the pointer from the S6 array, not S4. It needs
                        // a nonzero word at offset 632 of that object and a word at offset 912
                        // that is not 3.
                        c.V1 = b.ReadU32(c.S6);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S6, c.V1); }
                        c.V0 = b.ReadU32(c.V1 + 632u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 632u, c.V0); }
                        if (c.V0 == 0u)
                        {
                            c.V0 = 3u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        else
                        {
                            c.V0 = 3u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            c.V1 = b.ReadU32(c.V1 + 912u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 912u, c.V1); }
                            if (c.V1 != c.V0)
                            {
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.RA = 2148024232u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdatePulloverCam__Fi(c, m);
                                cameraOverridden = true;
                            }
                        }
                    }
                }
                // When a special camera ran, the flag word has bit 27 cleared by S7 and bit 0 set.
                // For example, 0x08000002 becomes 0x00000003.
                if (cameraOverridden)
                {
                    c.V0 = b.ReadU32(c.S2 + 116u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 116u, c.V0); }
                    uint temp_v0_9 = c.V0;
                    uint temp_s7_2 = c.S7;
                    c.V0 = temp_v0_9 & temp_s7_2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 23, c.V0, temp_v0_9, temp_s7_2); }
                    uint temp_v0_10 = c.V0;
                    c.V0 = c.V0 | 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)1, c.V0, temp_v0_10); }
                    b.WriteU32(c.S2 + 116u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 116u, c.V0); }
                }
                else
                {
                    // Otherwise the slot's mode-related bits are refreshed only when bit 0 of the
                    // byte at offset 116 is set. When it is clear, the block is skipped and the
                    // code goes straight to the jump-table dispatch.
                    c.V0 = b.ReadU8(c.S2 + 116u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint temp_v0_11 = c.V0;
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp_v0_11); }
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint temp_v0_12 = c.V0;
                        // V0 is the base of a 16-byte-per-entry table at 0x80110000 + 2068 =
                        // 0x80110814.
                        c.V0 = c.V0 + 2068u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)2068, c.V0, temp_v0_12); }
                        c.A0 = 4294967293u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        // The entry is chosen by the signed mode halfword at offset 112. For
                        // example, mode 3 gives 0x80110814 + 48 = 0x80110844, and the word at
                        // entry + 12 is read.
                        c.A1 = (uint)(short)b.ReadU16(c.S2 + 112u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S2 + 112u, c.A1); }
                        c.V1 = b.ReadU32(c.S2 + 116u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 116u, c.V1); }
                        uint temp_a1 = c.A1;
                        c.A1 = c.A1 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 4, c.A1, temp_a1); }
                        uint temp_a1_2 = c.A1;
                        uint temp_v0_13 = c.V0;
                        c.A1 = temp_a1_2 + temp_v0_13;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, temp_a1_2, temp_v0_13); }
                        uint temp_v1_4 = c.V1;
                        uint temp_a0_8 = c.A0;
                        // This starts a chain that copies bits 0 to 5 of the entry word into flag
                        // bits 1 to 6, one bit at a time. Each step clears the target bit with
                        // masks 0xFFFFFFFD, FB, F7, EF, DF and BF, then ORs in the shifted bit.
                        // For example, an entry word of 0x2D gives field bits 1–6 equal to 0x2D <<
                        // 1 = 0x5A.
                        c.V1 = temp_v1_4 & temp_a0_8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, temp_v1_4, temp_a0_8); }
                        c.V0 = b.ReadU32(c.A1 + 12u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 12u, c.V0); }
                        c.A0 = 4294967291u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        uint temp_v0_14 = c.V0;
                        c.V0 = c.V0 & 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp_v0_14); }
                        uint temp_v0_15 = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_15); }
                        uint temp_v1_5 = c.V1;
                        uint temp_v0_16 = c.V0;
                        c.V1 = temp_v1_5 | temp_v0_16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_v1_5, temp_v0_16); }
                        // Each intermediate value is stored, and the last store in the chain is
                        // the one that stays.
                        b.WriteU32(c.S2 + 116u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 116u, c.V1); }
                        uint temp_v1_6 = c.V1;
                        uint temp_a0_9 = c.A0;
                        c.V1 = temp_v1_6 & temp_a0_9;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, temp_v1_6, temp_a0_9); }
                        c.V0 = b.ReadU32(c.A1 + 12u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 12u, c.V0); }
                        c.A0 = 4294967287u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        uint temp_v0_17 = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_17); }
                        uint temp_v0_18 = c.V0;
                        c.V0 = c.V0 & 4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)4, c.V0, temp_v0_18); }
                        uint temp_v1_7 = c.V1;
                        uint temp_v0_19 = c.V0;
                        c.V1 = temp_v1_7 | temp_v0_19;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_v1_7, temp_v0_19); }
                        b.WriteU32(c.S2 + 116u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 116u, c.V1); }
                        uint temp_v1_8 = c.V1;
                        uint temp_a0_10 = c.A0;
                        c.V1 = temp_v1_8 & temp_a0_10;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, temp_v1_8, temp_a0_10); }
                        c.V0 = b.ReadU32(c.A1 + 12u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 12u, c.V0); }
                        c.A0 = 4294967279u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        uint temp_v0_20 = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_20); }
                        uint temp_v0_21 = c.V0;
                        c.V0 = c.V0 & 8u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)8, c.V0, temp_v0_21); }
                        uint temp_v1_9 = c.V1;
                        uint temp_v0_22 = c.V0;
                        c.V1 = temp_v1_9 | temp_v0_22;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_v1_9, temp_v0_22); }
                        b.WriteU32(c.S2 + 116u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 116u, c.V1); }
                        uint temp_v1_10 = c.V1;
                        uint temp_a0_11 = c.A0;
                        c.V1 = temp_v1_10 & temp_a0_11;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, temp_v1_10, temp_a0_11); }
                        c.V0 = b.ReadU32(c.A1 + 12u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 12u, c.V0); }
                        c.A0 = 4294967263u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        uint temp_v0_23 = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_23); }
                        uint temp_v0_24 = c.V0;
                        c.V0 = c.V0 & 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)16, c.V0, temp_v0_24); }
                        uint temp_v1_11 = c.V1;
                        uint temp_v0_25 = c.V0;
                        c.V1 = temp_v1_11 | temp_v0_25;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_v1_11, temp_v0_25); }
                        b.WriteU32(c.S2 + 116u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 116u, c.V1); }
                        uint temp_v1_12 = c.V1;
                        uint temp_a0_12 = c.A0;
                        c.V1 = temp_v1_12 & temp_a0_12;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, temp_v1_12, temp_a0_12); }
                        c.V0 = b.ReadU32(c.A1 + 12u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 12u, c.V0); }
                        c.A0 = 4294967231u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        uint temp_v0_26 = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_26); }
                        uint temp_v0_27 = c.V0;
                        c.V0 = c.V0 & 32u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)32, c.V0, temp_v0_27); }
                        uint temp_v1_13 = c.V1;
                        uint temp_v0_28 = c.V0;
                        c.V1 = temp_v1_13 | temp_v0_28;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_v1_13, temp_v0_28); }
                        b.WriteU32(c.S2 + 116u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 116u, c.V1); }
                        c.V0 = b.ReadU32(c.A1 + 12u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 12u, c.V0); }
                        uint temp_v1_14 = c.V1;
                        uint temp_a0_13 = c.A0;
                        c.V1 = temp_v1_14 & temp_a0_13;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, temp_v1_14, temp_a0_13); }
                        uint temp_v0_29 = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_29); }
                        uint temp_v0_30 = c.V0;
                        c.V0 = c.V0 & 64u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)64, c.V0, temp_v0_30); }
                        uint temp_v1_15 = c.V1;
                        uint temp_v0_31 = c.V0;
                        c.V1 = temp_v1_15 | temp_v0_31;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_v1_15, temp_v0_31); }
                        // The mode halfword is read again, and A0 becomes the new flag word with
                        // bit 27 cleared by S7.
                        c.V0 = (uint)(short)b.ReadU16(c.S2 + 112u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 112u, c.V0); }
                        uint temp_v1_16 = c.V1;
                        uint temp_s7_3 = c.S7;
                        c.A0 = temp_v1_16 & temp_s7_3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 3, 23, c.A0, temp_v1_16, temp_s7_3); }
                        // This stores the flags with bit 27 not yet recomputed. The store at the
                        // end of this block replaces it.
                        b.WriteU32(c.S2 + 116u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 116u, c.V1); }
                        uint v0_noi_5 = c.V0;
                        // Bit 27 is set only when the signed mode is below 2. For example, mode 1
                        // gives 0x08000000, while mode 5 or mode 40 gives 0.
                        c.V0 = ((int)c.V0 < 2 ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)2, c.V0, v0_noi_5); }
                        uint temp_v0_32 = c.V0;
                        c.V0 = c.V0 << 27;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 27, c.V0, temp_v0_32); }
                        uint temp_a0_14 = c.A0;
                        uint temp_v0_33 = c.V0;
                        c.A0 = temp_a0_14 | temp_v0_33;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, temp_a0_14, temp_v0_33); }
                        // The mask 0xFFFFFFFE clears bit 0, so the next pass skips this refresh
                        // unless something sets bit 0 again.
                        c.V0 = 4294967294u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        uint temp_a0_15 = c.A0;
                        uint temp_v0_34 = c.V0;
                        c.A0 = temp_a0_15 & temp_v0_34;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, temp_a0_15, temp_v0_34); }
                        b.WriteU32(c.S2 + 116u, c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S2 + 116u, c.A0); }
                        // The slot's object pointer at offset 0 is replaced with the current entry
                        // of the S6 pointer array.
                        c.V0 = b.ReadU32(c.S6);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S6, c.V0); }
                        b.WriteU32(c.S2, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // A global word at 0x80140000 - 6440 is compared, signed, with 2. Offset 4
                        // of the slot receives the same S6 pointer on both paths.
                        c.V0 = b.ReadU32(c.V0 - 6440u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6440u, c.V0); }
                        c.V1 = b.ReadU32(c.S6);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S6, c.V1); }
                        uint v0_noi_6 = c.V0;
                        c.V0 = ((int)c.V0 < 2 ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)2, c.V0, v0_noi_6); }
                        if (c.V0 != 0u)
                        {
                            b.WriteU32(c.S2 + 4u, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 4u, c.V1); }
                        }
                        else
                        {
                            b.WriteU32(c.S2 + 4u, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 4u, c.V1); }
                            c.V0 = 2148663296u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            uint temp_v0_35 = c.V0;
                            // The table base is 0x80120000 - 31996 = 0x80118304, and FP selects
                            // this slot's 16-byte entry. For example, slot 1 uses 0x80118314.
                            c.V0 = c.V0 - 31996u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-31996), c.V0, temp_v0_35); }
                            uint temp_fp = c.FP;
                            uint temp_v0_36 = c.V0;
                            c.V0 = temp_fp + temp_v0_36;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 30, 2, c.V0, temp_fp, temp_v0_36); }
                            c.V1 = b.ReadU32(c.V0 + 8u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 8u, c.V1); }
                            c.V0 = 19u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // When that entry's word at offset 8 equals 19,
                            // Replay_ReplayFindClosestCamera__Fii is called with the slot index
                            // and the signed halfword at offset 8 of the just-stored object
                            // pointer.
                            if (c.V1 == c.V0)
                            {
                                c.V0 = b.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2, c.V0); }
                                c.A1 = (uint)(short)b.ReadU16(c.V0 + 8u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.V0 + 8u, c.A1); }
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.RA = 2148024580u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Replay_ReplayFindClosestCamera__Fii(c, m);
                            }
                        }
                    }
                    // The mode is reloaded here because the replay call can change it.
                    c.V1 = (uint)(short)b.ReadU16(c.S2 + 112u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 112u, c.V1); }
                    uint temp_v1_17 = c.V1;
                    // The unsigned compare rejects both large and negative modes, because a
                    // negative halfword sign-extends to at least 0xFFFF8000. Only modes 0 to 18
                    // reach the table, and any other mode skips the camera update for this slot.
                    c.V0 = (uint)(temp_v1_17 < 19u ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, (ushort)19, c.V0, temp_v1_17); }
                    if (c.V0 == 0u)
                    {
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint temp_v0_37 = c.V0;
                        // The jump table sits at 0x80050000 + 24696 = 0x80056078, with 4-byte
                        // entries. For example, mode 2 reads the word at 0x80056080.
                        c.V0 = c.V0 + 24696u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)24696, c.V0, temp_v0_37); }
                        uint temp_v1_18 = c.V1;
                        c.V1 = temp_v1_18 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_18); }
                        uint temp_v1_19 = c.V1;
                        uint temp_v0_38 = c.V0;
                        c.V1 = temp_v1_19 + temp_v0_38;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_19, temp_v0_38); }
                        c.V0 = b.ReadU32(c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                        uint temp_v0_39 = c.V0;
                        // The loaded word is a code address, and each known address maps to one
                        // camera routine. Every case passes the slot index in A0. The tail and
                        // heli routines also take a variant of 0, 1 or 2 in A1, depending on which
                        // table address was loaded.
                        switch (temp_v0_39)
                        {
                            case 2148024628u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.RA = 2148024636u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateBumperCam__Fi(c, m);
                                break;
                            case 2148024644u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                                c.RA = 2148024656u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateTailCam__Fii(c, m);
                                break;
                            case 2148024664u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.A1 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                c.RA = 2148024676u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateTailCam__Fii(c, m);
                                break;
                            case 2148024684u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.A1 = 2u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                c.RA = 2148024696u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateTailCam__Fii(c, m);
                                break;
                            case 2148024704u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                                c.RA = 2148024716u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateHeliCam__Fii(c, m);
                                break;
                            case 2148024724u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.A1 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                c.RA = 2148024736u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateHeliCam__Fii(c, m);
                                break;
                            case 2148024744u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.A1 = 2u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                c.RA = 2148024756u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateHeliCam__Fii(c, m);
                                break;
                            case 2148024764u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.RA = 2148024772u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateCircleCam__Fi(c, m);
                                break;
                            case 2148024780u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.RA = 2148024788u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateSplineCam__Fi(c, m);
                                break;
                            case 2148024796u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.RA = 2148024804u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateTVCam__Fi(c, m);
                                break;
                            case 2148024812u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.RA = 2148024820u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateBlimpCam__Fi(c, m);
                                break;
                            case 2148024828u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.RA = 2148024836u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateAnimCam__Fi(c, m);
                                break;
                            case 2148024844u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.RA = 2148024852u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateSimpleCam__Fi(c, m);
                                break;
                            case 2148024860u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.RA = 2148024868u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateCopCam1__Fi(c, m);
                                break;
                            case 2148024876u:
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                                c.RA = 2148024884u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Camera_UpdateCopCam2__Fi(c, m);
                                break;
                            default:
                                // An address not listed above is handed to the runtime dispatcher,
                                // and this method returns at once. The remaining slots, the cursor
                                // advance and the register restore below do not run on this path.
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                    }
                }
                uint temp_s2_15 = c.S2;
                // All cursors advance together so that they stay aligned to the same slot: the
                // record and its triple by 272, the table offset by 16, the pointer array by 4,
                // and the index by 1.
                c.S2 = c.S2 + 272u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)272, c.S2, temp_s2_15); }
                uint temp_fp_2 = c.FP;
                c.FP = c.FP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(30, 30, (short)16, c.FP, temp_fp_2); }
                uint temp_s6_2 = c.S6;
                c.S6 = c.S6 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, (short)4, c.S6, temp_s6_2); }
                uint temp_s5_2 = c.S5;
                c.S5 = c.S5 + 272u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, (short)272, c.S5, temp_s5_2); }
                uint temp_s3_2 = c.S3;
                c.S3 = c.S3 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)1, c.S3, temp_s3_2); }
            }
            // Restores every saved register from the frame. SP is raised last because the loads
            // address the frame through it.
            c.RA = b.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52u, c.RA); }
            c.FP = b.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 48u, c.FP); }
            c.S7 = b.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 44u, c.S7); }
            c.S6 = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 40u, c.S6); }
            c.S5 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36u, c.S5); }
            c.S4 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
            c.S3 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
            c.S2 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            uint temp_sp_2 = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)56, c.SP, temp_sp_2); }
        }
    }
}
