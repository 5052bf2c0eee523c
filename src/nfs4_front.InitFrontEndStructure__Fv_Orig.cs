/*
 * Sets a fixed front-end state block (the upper constant 2148597760 plus 22712) to its default
 * values, working on the emulated MIPS register context c and memory m. The method opens a 64-byte
 * stack frame and saves RA, FP and S0–S7. It then clears ten five-byte arrays, stores the value
 * returned by Stattool_ReturnRecordLapTime__Fs, and runs a two-pass loop (slot 0, then slot 1)
 * that fills per-slot fields through moving cursors and resets that slot's controller state. It
 * ends with two Front_ResetSettingsMenu__Fi calls, more defaults, four word stores in a second
 * region and a call to Setup__14tCreditManager, then restores every saved register. When
 * Pgxp.CpuTracking is on, each register or memory step is repeated to PgxpCpu.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // InitFrontEndStructure__Fv
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitFrontEndStructure__Fv_Orig(CpuContext c, IMemory m)
        {
            // The memory is cast to PSMemory for the typed reads and writes; if m is another
            // IMemory implementation, this cast throws InvalidCastException.
            PSMemory b = (PSMemory)m;
            uint local_SP = c.SP;
            // Reserves 64 bytes of stack. Offsets 24 to 60 hold the saved S0–S7, FP and RA. Offset
            // 16 is a scratch word that later holds each slot's row offset into the 48-byte table
            // at base+96.
            c.SP = c.SP - 64;
            // Each PgxpCpu call repeats the step before it using MIPS register numbers (29 is SP,
            // 19 is S3, 4 is A0), which keeps the tracker's view of registers and memory in step
            // with c and m.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (-64), c.SP, local_SP);
            // S3 is saved before it is cleared because it is reused as a loop index here; its
            // caller value is reloaded from this slot at the end.
            b.WriteU32(c.SP + 36, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
            c.S3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            // V1 holds the upper half, and adding 22712 gives the block base. A0 keeps this base
            // through the first loop; S5 keeps it for the rest of the method.
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint local_V1 = c.V1;
            c.V0 = c.V1 + 22712;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (22712), c.V0, local_V1);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.SP + 60, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);
            b.WriteU32(c.SP + 56, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 56, c.FP);
            b.WriteU32(c.SP + 52, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52, c.S7);
            b.WriteU32(c.SP + 48, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48, c.S6);
            b.WriteU32(c.SP + 44, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44, c.S5);
            b.WriteU32(c.SP + 40, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
            b.WriteU32(c.SP + 32, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
            b.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            b.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            // V1+22712 is the same address as A0, so this clears the block's first halfword.
            b.WriteU16(c.V1 + 22712, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 22712, 0);
            // V0 is 1 here, so byte 7 becomes 1.
            b.WriteU8(c.A0 + 7, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7, c.V0);
            // This 20 lands in byte 916, after the zero stores that come between.
            c.V0 = 20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU8(c.A0 + 2, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2, 0);
            b.WriteU16(c.A0 + 84, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 84, 0);
            b.WriteU16(c.A0 + 86, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 86, 0);
            b.WriteU16(c.A0 + 88, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 88, 0);
            b.WriteU8(c.A0 + 3, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, 0);
            b.WriteU8(c.A0 + 4, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, 0);
            b.WriteU8(c.A0 + 6, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 6, 0);
            b.WriteU8(c.A0 + 916, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 916, c.V0);
            uint local_S3 = c.S3;
            uint local_A0 = c.A0;
            // With S3 at 0, V0 points at element 0 of every five-byte array cleared below.
            c.V0 = local_S3 + local_A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 4, c.V0, local_S3, local_A0);
            // Each pass clears element S3 of ten five-byte arrays, at offsets 22, 27, 35, 45, 50,
            // 55, 60, 65, 92 and 919. V0 is computed before S3 is incremented, so the passes write
            // indices 0 to 4. Example: on the third pass V0 is base+2, so the store at offset 35
            // hits base+37; S3 becomes 3 and the loop continues. After the fifth pass S3 is 5 and
            // the test exits.
            while (true)
            {
                // Interrupts are polled once at the head of every loop iteration.
                Interrupts.Poll(c, m);
                uint local_S32 = c.S3;
                c.S3 = c.S3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (1), c.S3, local_S32);
                b.WriteU8(c.V0 + 35, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 35, 0);
                b.WriteU8(c.V0 + 45, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 45, 0);
                b.WriteU8(c.V0 + 55, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 55, 0);
                b.WriteU8(c.V0 + 50, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 50, 0);
                b.WriteU8(c.V0 + 22, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 22, 0);
                b.WriteU8(c.V0 + 27, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 27, 0);
                b.WriteU8(c.V0 + 60, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 60, 0);
                b.WriteU8(c.V0 + 65, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 65, 0);
                b.WriteU8(c.V0 + 919, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 919, 0);
                b.WriteU8(c.V0 + 92, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 92, 0);
                uint local_S33 = c.S3;
                // A signed less-than against 5; the loop ends once S3 reaches 5.
                c.V0 = ((int)(local_S33) < (5) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (5), c.V0, local_S33);
                if (c.V0 == 0) { break; }
                uint local_S34 = c.S3;
                uint local_A01 = c.A0;
                c.V0 = local_S34 + local_A01;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 4, c.V0, local_S34, local_A01);
            }
            uint local_S38 = c.S3;
            uint local_A02 = c.A0;
            c.V0 = local_S38 + local_A02;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 4, c.V0, local_S38, local_A02);
            // S3 restarts at 0 and becomes the slot index for the two-pass loop.
            c.S3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            // S6 stays 1 and supplies every "set to one" store in the slot loop.
            c.S6 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint local_V0 = c.V0;
            c.V0 = c.V0 + 22712;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (22712), c.V0, local_V0);
            // S5 keeps the base for the rest of the method. S7, S1 and S2 also start at the base
            // but advance per slot by 2, 1 and 4 bytes, acting as halfword, byte and word cursors
            // into two-element per-slot arrays. FP starts at 0 and advances by 4 to pick the
            // slot's four-byte group at 824.
            c.S5 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
            c.S7 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 21, c.S7);
            c.S1 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 23, c.S1);
            c.FP = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 19, c.FP);
            c.S2 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 23, c.S2);
            // The scratch word starts at 0, which is slot 0's row offset into the table at
            // base+96.
            b.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            // Byte 35 was cleared by the first loop, so A0 is 0 here; that zero is the argument
            // Stattool_ReturnRecordLapTime__Fs receives.
            c.A0 = b.ReadU8(c.S5 + 35);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            // S0 is set to 1 for the stores to bytes 790, 9, 10 and 918. The stores after the call
            // reuse it and expect it to still be 1.
            c.S0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 22, c.S0);
            b.WriteU8(c.S5 + 33, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 33, 0);
            b.WriteU8(c.S5 + 34, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 34, 0);
            b.WriteU8(c.S5 + 296, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 296, 0);
            b.WriteU8(c.S5 + 297, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 297, 0);
            b.WriteU8(c.S5 + 790, (byte)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 790, c.S0);
            b.WriteU8(c.S5 + 44, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 44, 0);
            // RA is loaded with the return address the callee sees, as a MIPS jal would set it.
            c.RA = 2147645276;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Stattool_ReturnRecordLapTime__Fs(c, m);
            // V0 holds the callee's return value, stored as a word at base+40.
            b.WriteU32(c.S5 + 40, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5 + 40, c.V0);
            b.WriteU8(c.S5 + 9, (byte)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 9, c.S0);
            b.WriteU8(c.S5 + 10, (byte)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 10, c.S0);
            b.WriteU8(c.S5 + 918, (byte)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 918, c.S0);
            b.WriteU8(c.S5 + 288, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 288, 0);
            b.WriteU8(c.S5 + 289, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 289, 0);
            b.WriteU8(c.S5 + 290, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 290, 0);
            b.WriteU8(c.S5 + 295, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 295, 0);
            b.WriteU8(c.S5 + 299, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 299, 0);
            b.WriteU8(c.S5 + 300, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 300, 0);
            b.WriteU8(c.S5 + 799, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 799, 0);
            // Runs once per slot, with S3 = 0 then 1. Each pass writes slot fields through the
            // cursors, fills one 48-byte row of the table at base+96, and resets the slot's analog
            // and controller state. Example for slot 1: S1 is base+1, so the store at S1+94 lands
            // on base+95; S2 is base+4, so the word at S2+1096 lands on base+1100.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                // V0 is all ones, so the halfword at base+90 becomes 65535. S5 does not move, so
                // both passes write this same field.
                c.V0 = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The word at 1096 (slot 0) or 1100 (slot 1) is set to 1.
                b.WriteU32(c.S2 + 1096, c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.S2 + 1096, c.S6);
                b.WriteU8(c.S1 + 788, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 788, 0);
                b.WriteU8(c.S1 + 94, (byte)(c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 94, c.S6);
                b.WriteU8(c.S1 + 800, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 800, 0);
                b.WriteU8(c.S1 + 802, (byte)(c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 802, c.S6);
                b.WriteU8(c.S1 + 804, (byte)(c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 804, c.S6);
                b.WriteU8(c.S1 + 806, (byte)(c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 806, c.S6);
                b.WriteU8(c.S1 + 808, (byte)(c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 808, c.S6);
                b.WriteU8(c.S1 + 810, (byte)(c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 810, c.S6);
                // S1 moves by one per slot, so slot 0 sets the even bytes 802 to 812 and slot 1
                // sets the odd bytes 803 to 813; the two slots' bytes interleave.
                b.WriteU8(c.S1 + 812, (byte)(c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 812, c.S6);
                b.WriteU8(c.S1 + 814, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 814, 0);
                b.WriteU8(c.S1 + 72, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 72, 0);
                b.WriteU32(c.S2 + 76, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 76, 0);
                b.WriteU16(c.S5 + 90, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S5 + 90, c.V0);
                // Bytes 816 to 819 of the slot's four-byte group (S2 stride 4) become 0, 3, 6 and
                // 7; the 0 at 816 is written after the other three.
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU8(c.S2 + 817, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 817, c.V0);
                c.V0 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU8(c.S2 + 818, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 818, c.V0);
                c.V0 = 7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU8(c.S2 + 819, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 819, c.V0);
                uint local_S35 = c.S3;
                // S3*8 plus the base gives an eight-byte stride, so the byte cleared at 868 is
                // base+868 for slot 0 and base+876 for slot 1.
                c.V0 = c.S3 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 3, c.V0, local_S35);
                uint local_V01 = c.V0;
                uint local_S5 = c.S5;
                c.V0 = local_V01 + local_S5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, local_V01, local_S5);
                b.WriteU8(c.S2 + 816, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 816, 0);
                b.WriteU8(c.V0 + 868, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 868, 0);
                uint local_S0 = c.S0;
                uint local_FP = c.FP;
                // V0 starts at S0 + FP, which equals FP. The loop adds the base and clears byte
                // 824 onward, so slot 0 clears 824 to 827 and slot 1 (FP = 4) clears 828 to 831.
                c.V0 = local_S0 + local_FP;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 30, c.V0, local_S0, local_FP);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    uint local_V02 = c.V0;
                    uint local_S51 = c.S5;
                    c.V0 = local_V02 + local_S51;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, local_V02, local_S51);
                    b.WriteU8(c.V0 + 824, (byte)(0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 824, 0);
                    uint local_S02 = c.S0;
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (1), c.S0, local_S02);
                    uint local_S03 = c.S0;
                    // The inner clear stops once S0 reaches 4.
                    c.V0 = ((int)(local_S03) < (4) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (4), c.V0, local_S03);
                    if (c.V0 == 0) { break; }
                    uint local_S04 = c.S0;
                    uint local_FP1 = c.FP;
                    c.V0 = local_S04 + local_FP1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 30, c.V0, local_S04, local_FP1);
                }
                uint local_S05 = c.S0;
                uint local_FP2 = c.FP;
                c.V0 = local_S05 + local_FP2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 30, c.V0, local_S05, local_FP2);
                // S4 takes the scratch word: 0 for slot 0 and 48 for slot 1. This selects the
                // slot's row in the table at base+96.
                c.S4 = b.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 16, c.S4);
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                b.WriteU8(c.S1 + 791, (byte)(c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 791, c.S6);
                b.WriteU8(c.S1 + 793, (byte)(c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 793, c.S6);
                b.WriteU8(c.S1 + 795, (byte)(c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 795, c.S6);
                c.A2 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                // For each index 0 to 47, the loop calls func_80016374 with A0 = upper constant
                // plus 21804 and A1 = the index. It then reads the byte at offset 4 of the address
                // returned in V0 and stores it at base+96+S4+index. Example: slot 1, index 5
                // writes base+149 (96 + 48 + 5).
                while (true)
                {
                    Interrupts.Poll(c, m);
                    uint local_A21 = c.A2;
                    c.A0 = c.A2 + 21804;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 6, (21804), c.A0, local_A21);
                    uint local_S06 = c.S0;
                    // Shifting left 16 and then arithmetically right 16 sign-extends the low
                    // halfword; for indices 0 to 47 the value is unchanged.
                    c.A1 = c.S0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 16, c.A1, local_S06);
                    uint local_A11 = c.A1;
                    c.A1 = (uint)((int)(c.A1) >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, local_A11);
                    c.RA = 2147645492;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80016374(c, m);
                    uint local_S07 = c.S0;
                    uint local_S41 = c.S4;
                    // V1 is taken from S0 before the increment, so the row position matches the
                    // index just passed in A1.
                    c.V1 = local_S07 + local_S41;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 20, c.V1, local_S07, local_S41);
                    uint local_S08 = c.S0;
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (1), c.S0, local_S08);
                    c.V0 = b.ReadU8(c.V0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint local_V14 = c.V1;
                    uint local_S52 = c.S5;
                    c.V1 = local_V14 + local_S52;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 21, c.V1, local_V14, local_S52);
                    b.WriteU8(c.V1 + 96, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 96, c.V0);
                    uint local_S09 = c.S0;
                    // The row fill stops after 48 entries, when S0 reaches 48.
                    c.V0 = ((int)(local_S09) < (48) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (48), c.V0, local_S09);
                    if (c.V0 == 0) { break; }
                    // A2 is rebuilt for the next iteration because the loop reads it to form A0
                    // after each call.
                    c.A2 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                }
                c.A2 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                // 65 goes to the halfword at S7+862 (862 or 864), and 85 to bytes S1+857 and
                // S1+859. S4 still holds 85 after the loop ends, and the later stores to 833 to
                // 837 reuse it.
                c.V0 = 65;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.S4 = 85;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                b.WriteU16(c.S7 + 862, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 862, c.V0);
                b.WriteU8(c.S1 + 866, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 866, 0);
                b.WriteU8(c.S1 + 921, (byte)(c.S6));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 921, c.S6);
                b.WriteU8(c.S1 + 857, (byte)(c.S4));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 857, c.S4);
                b.WriteU8(c.S1 + 859, (byte)(c.S4));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 859, c.S4);
                c.RA = 2147645560;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 is the slot index, so Front_ResetPSXAnalogs__Fi and then
                // Front_ResetPSXController__Fii (with A1 = 0) act on the current slot. The loop
                // keeps its cursors in S registers and FP and expects them intact after these
                // calls.
                Front_ResetPSXAnalogs__Fi(c, m);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 2147645572;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Front_ResetPSXController__Fii(c, m);
                // The cursors advance to the next slot: bytes by 1, halfwords by 2, and the word
                // and four-byte cursors by 4.
                uint local_S10 = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (1), c.S1, local_S10);
                uint local_S71 = c.S7;
                c.S7 = c.S7 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (2), c.S7, local_S71);
                uint local_FP3 = c.FP;
                c.FP = c.FP + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, (4), c.FP, local_FP3);
                uint local_S21 = c.S2;
                c.S2 = c.S2 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (4), c.S2, local_S21);
                uint local_S36 = c.S3;
                c.S3 = c.S3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (1), c.S3, local_S36);
                // The scratch word is reloaded and advanced by 48 before the exit test. It is
                // written back on the continue path and again after the exit, so it ends at 96.
                c.A2 = b.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 16, c.A2);
                uint local_S37 = c.S3;
                // The slot loop ends once S3 reaches 2.
                c.V0 = ((int)(local_S37) < (2) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (2), c.V0, local_S37);
                uint local_A22 = c.A2;
                c.A2 = c.A2 + 48;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (48), c.A2, local_A22);
                if (c.V0 == 0) { break; }
                b.WriteU32(c.SP + 16, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 16, c.A2);
            }
            b.WriteU32(c.SP + 16, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 16, c.A2);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // S0 was used as an inner counter, so the base is rebuilt in S0 for the remaining
            // stores.
            c.S0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint local_S011 = c.S0;
            c.S0 = c.S0 + 22712;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (22712), c.S0, local_S011);
            b.WriteU8(c.S0 + 917, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 917, 0);
            c.RA = 2147645632;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Front_ResetSettingsMenu__Fi runs with A0 = 0 and then again with A0 = 1; A0 is set
            // explicitly before the second call.
            Front_ResetSettingsMenu__Fi(c, m);
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147645640;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Front_ResetSettingsMenu__Fi(c, m);
            // A0 is set to the upper constant plus 24596 and left untouched through the stores
            // below, so this is the argument Setup__14tCreditManager receives.
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint local_A011 = c.A0;
            c.A0 = c.A0 + 24596;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (24596), c.A0, local_A011);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU8(c.S0 + 798, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 798, c.V0);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU8(c.S0 + 838, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 838, c.V0);
            // V0 takes a second upper constant. Words at its offsets -9916, -9912, -9904 and -9900
            // each get 85 from V1, and V0 is reloaded before each store.
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 85;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            b.WriteU8(c.S0 + 797, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 797, 0);
            b.WriteU8(c.S0 + 832, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 832, 0);
            // S4 still holds the 85 set in the last slot pass, so bytes 833 to 837 become 85.
            b.WriteU8(c.S0 + 833, (byte)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 833, c.S4);
            b.WriteU8(c.S0 + 834, (byte)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 834, c.S4);
            b.WriteU8(c.S0 + 835, (byte)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 835, c.S4);
            b.WriteU8(c.S0 + 836, (byte)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 836, c.S4);
            b.WriteU8(c.S0 + 837, (byte)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 837, c.S4);
            b.WriteU8(c.S0 + 839, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 839, 0);
            b.WriteU32(c.V0 - 9916, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 9916, c.V1);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.V0 - 9912, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 9912, c.V1);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.V0 - 9904, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 9904, c.V1);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.V0 - 9900, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 9900, c.V1);
            b.WriteU8(c.S0 + 840, (byte)(0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 840, 0);
            // The word at base+1092 is cleared just before the credit-manager setup call.
            b.WriteU32(c.S0 + 1092, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1092, 0);
            c.RA = 2147645744;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Setup__14tCreditManager(c, m);
            // The saved registers are reloaded from the same frame slots they were stored in, so
            // the caller gets back its RA, FP and S0–S7.
            c.RA = b.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
            c.FP = b.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 56, c.FP);
            c.S7 = b.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52, c.S7);
            c.S6 = b.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48, c.S6);
            c.S5 = b.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);
            c.S4 = b.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
            c.S3 = b.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
            c.S2 = b.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = b.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            uint local_SP1 = c.SP;
            // Releasing the 64 bytes returns SP to its entry value.
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (64), c.SP, local_SP1);
        }
    }
}
