/*
 * Updates the record whose address arrives in A0, using emulated MIPS registers in c and memory in
 * m, and mirrors each step to PgxpCpu when Pgxp.CpuTracking is on. A signed test of the word at
 * +912 picks a path. At 2 or more, the words at +172, +176 and +180 shrink by 254/256. Below 2,
 * bytes +1087 and +1088 and word +1104 step toward targets, and bytes +1086 and +1090 may take new
 * values. Overrides driven by global words and by the words at +1004 and +1120 follow on both
 * paths. Bytes +1087 and +1088 and word +1104 are then converted into three words at GP+3480,
 * +3484 and +3488.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // Function: Physics_RampCarControlValues__FP8Car_tObj_Orig
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Physics_RampCarControlValues__FP8Car_tObj_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // b is m cast to PSMemory and carries every read and write below. Passing any other
            // IMemory implementation throws InvalidCastException here, before any register or
            // memory is touched.
            PSMemory b = (PSMemory)m;
            // Register aliases (for readability)
            const int zero = 0, v0 = 2, v1 = 3, a0 = 4, a1 = 5, a2 = 6, a3 = 7, t0 = 8;
            // These numbers name registers only for the PgxpCpu calls, while the register values
            // themselves are properties of c. zero also serves directly as the value 0 in the
            // clearing stores below.
            const int s0 = 16, s1 = 17, s2 = 18, sp = 29, ra = 31;
            // LO/HI live on c.
            uint old;
            // product receives each signed 64-bit multiply. Every multiply in this function then
            // splits it the same way, into LO (low 32 bits) and HI (high 32 bits).
            long product;
            uint old_sp = c.SP;
            // Opens a 32-byte frame. S1, RA, S2 and S0 are saved at SP+20, +28, +24 and +16 and
            // reloaded from the same slots at the end. That is what allows the body to use S0 and
            // S2 as loop registers and to overwrite RA before calling fixedmult.
            c.SP = c.SP - 32;
            // Each step is followed by a PgxpCpu call, guarded by Pgxp.CpuTracking, that receives
            // the register numbers and values of that same step. Byte loads call Invalidate and
            // byte stores call InvalidateMem in place of the value-carrying calls.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(sp, sp, unchecked((short)(-32)), c.SP, old_sp);
            b.WriteU32((c.SP + 20), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(s1, c.SP + 20, c.S1);
            // S1 holds the record address for the whole call, so every +offset in these comments
            // is relative to it. A0 itself is reused for unrelated values further on.
            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(s1, a0, c.S1);
            b.WriteU32((c.SP + 28), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(ra, c.SP + 28, c.RA);
            b.WriteU32((c.SP + 24), c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(s2, c.SP + 24, c.S2);
            b.WriteU32((c.SP + 16), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(s0, c.SP + 16, c.S0);
            // When the word at +1120 is nonzero and byte +1090 holds 0 or 1, bytes +1086 and +1090
            // are both set to 2. The compare is unsigned on a zero-extended byte, so a +1090 value
            // from 2 to 255 leaves both bytes as they were. When +1090 is low, +1086 can be
            // lowered to 2 from a higher value.
            c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 1120)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 1120, c.V0);
            if ((c.V0 != 0))
            {
                c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1090)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                old = c.V0;
                c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltiu(v0, v0, unchecked((ushort)2), c.V0, old);
                if ((c.V0 == 0))
                {
                    c.V0 = (uint)(2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                }
                else
                {
                    c.V0 = (uint)(2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                    b.WriteU8((uint)(c.S1 + 1086), (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1086, c.V0);
                    b.WriteU8((uint)(c.S1 + 1090), (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1090, c.V0);
                }
            }
            // The signed compare of the word at +912 with 2 splits the function. 2 and above take
            // the shrinking path that follows. 1, 0 and every negative value take the ramping path
            // in the else branch at the far end of this block.
            c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 912)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 912, c.V0);
            old = c.V0;
            c.V0 = (uint)(((int)c.V0 < 2) ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(v0, v0, unchecked((short)2), c.V0, old);
            if ((c.V0 == 0))
            {
                // Shrinking path: before any scaling, word +1104 and byte +1087 are cleared, byte
                // +1088 gets 255 from V0 and byte +1091 is cleared. These fields therefore start
                // from fixed values before the later overrides run.
                c.V0 = (uint)(255);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                // The word at +172 is read into V1 ahead of the clearing stores. The scaling below
                // works only on that register copy until the result is stored back.
                c.V1 = (uint)(b.ReadU32((uint)(c.S1 + 172)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.S1 + 172, c.V1);
                b.WriteU32((uint)(c.S1 + 1104), (uint)(zero));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(zero, c.S1 + 1104, zero);
                b.WriteU8((uint)(c.S1 + 1087), (byte)(zero));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1087, zero);
                b.WriteU8((uint)(c.S1 + 1088), (byte)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1088, c.V0);
                b.WriteU8((uint)(c.S1 + 1091), (byte)(zero));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1091, zero);
                // Shifting left by 7 and subtracting the value gives 127x, and the shift by 1
                // doubles it to 254x. Together with the arithmetic shift right by 8 further down,
                // this scales the word by 254/256. Example: 1000 becomes 254000, and 254000>>8 is
                // 992.
                c.V0 = (uint)(c.V1 << 7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v1, 7, c.V0, c.V1);
                old = c.V0;
                c.V0 = (uint)(c.V0 - c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, v0, v1, c.V0, old, c.V1);
                old = c.V0;
                c.V0 = (uint)(c.V0 << 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v0, 1, c.V0, old);
                // Both branches clear word +1108. Only a negative product gets 255 added, so that
                // the later shift by 8 rounds toward zero instead of down. Example: -1000 gives
                // -254000+255 = -253745, and >>8 gives -992, the mirror of +1000.
                if ((int)c.V0 >= 0)
                {
                    b.WriteU32((uint)(c.S1 + 1108), (uint)(zero));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(zero, c.S1 + 1108, zero);
                }
                else
                {
                    b.WriteU32((uint)(c.S1 + 1108), (uint)(zero));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(zero, c.S1 + 1108, zero);
                    old = c.V0;
                    c.V0 = (uint)(c.V0 + 255);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(v0, v0, unchecked((short)(255)), c.V0, old);
                }
                // The word at +176 is loaded before the scaled +172 value is written back. Because
                // 254x/256 truncated toward zero is always smaller in size than x, every nonzero
                // word moves at least one step toward 0 per call. For example, 1 and -1 both
                // become 0, and 100 becomes 99.
                c.V1 = (uint)(b.ReadU32((uint)(c.S1 + 176)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.S1 + 176, c.V1);
                old = c.V0;
                // The arithmetic shift keeps the sign, so the result has the sign of the input or
                // is 0. The scaling holds while 254x fits in a signed 32-bit value, that is, for
                // sizes up to 8454659; beyond that the uint arithmetic wraps.
                c.V0 = (uint)(((int)c.V0 >> 8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(v0, v0, 8, c.V0, old);
                b.WriteU32((uint)(c.S1 + 172), (uint)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(v0, c.S1 + 172, c.V0);
                // The word at +176 gets the same 254/256 shrink, with 255 added only for a
                // negative product. The word at +180 is read before this result is stored.
                c.V0 = (uint)(c.V1 << 7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v1, 7, c.V0, c.V1);
                old = c.V0;
                c.V0 = (uint)(c.V0 - c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, v0, v1, c.V0, old, c.V1);
                old = c.V0;
                c.V0 = (uint)(c.V0 << 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v0, 1, c.V0, old);
                // Same sign test as for +172, but without the +1108 store, which only the first of
                // the three words performs.
                if ((int)c.V0 < 0)
                {
                    old = c.V0;
                    c.V0 = (uint)(c.V0 + 255);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(v0, v0, unchecked((short)(255)), c.V0, old);
                }
                c.V1 = (uint)(b.ReadU32((uint)(c.S1 + 180)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.S1 + 180, c.V1);
                old = c.V0;
                c.V0 = (uint)(((int)c.V0 >> 8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(v0, v0, 8, c.V0, old);
                b.WriteU32((uint)(c.S1 + 176), (uint)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(v0, c.S1 + 176, c.V0);
                // Third repetition, for the word at +180. After this store all three words have
                // been shrunk once and the shrinking path ends.
                c.V0 = (uint)(c.V1 << 7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v1, 7, c.V0, c.V1);
                old = c.V0;
                c.V0 = (uint)(c.V0 - c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, v0, v1, c.V0, old, c.V1);
                old = c.V0;
                c.V0 = (uint)(c.V0 << 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v0, 1, c.V0, old);
                if ((int)c.V0 < 0)
                {
                    old = c.V0;
                    c.V0 = (uint)(c.V0 + 255);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(v0, v0, unchecked((short)(255)), c.V0, old);
                }
                old = c.V0;
                c.V0 = (uint)(((int)c.V0 >> 8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(v0, v0, 8, c.V0, old);
                b.WriteU32((uint)(c.S1 + 180), (uint)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(v0, c.S1 + 180, c.V0);
            }
            else
            {
                c.V0 = (uint)(255);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                // Ramping path. The structure whose address is in the word at +648 supplies the
                // limits. Its word at +28 sets how far byte +1087 may move in one call: 48 when
                // that word is 0, and 36 when it is nonzero.
                c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 648)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 648, c.V0);
                c.V0 = (uint)(b.ReadU32((uint)(c.V0 + 28)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V0 + 28, c.V0);
                if ((c.V0 == 0))
                {
                    c.A0 = (uint)(48);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(a0, c.A0);
                }
                else
                {
                    c.A0 = (uint)(48);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(a0, c.A0);
                    c.A0 = (uint)(36);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(a0, c.A0);
                }
                // Byte +1087 follows the target byte at +1084. The difference, target minus
                // current, is taken as a signed 32-bit value from two zero-extended bytes, so it
                // lies in -255..255, and its sign chooses between the two branches below.
                c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1084)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                c.A1 = (uint)(b.ReadU8((uint)(c.S1 + 1087)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(a1);
                c.V1 = (uint)(c.V0 - c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v1, v0, a1, c.V1, c.V0, c.A1);
                if ((int)c.V1 >= 0)
                {
                    old = c.A0;
                    // Masking the step with 0xFF leaves 48 or 36 as they are. When the difference
                    // is below the step, the new value is current plus difference, which is the
                    // target itself; otherwise it is current plus the step. Example with step 48:
                    // 10 toward 200 gives 58, and 190 toward 200 gives 200.
                    c.A0 = (uint)(c.A0 & 0xFF);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(a0, a0, unchecked((ushort)0xFF), c.A0, old);
                    c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(v0, v1, a0, c.V0, c.V1, c.A0);
                    if ((c.V0 != 0))
                    {
                        c.V0 = (uint)(c.A1 + c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v0, a1, v1, c.V0, c.A1, c.V1);
                    }
                    else
                    {
                        c.V0 = (uint)(c.A1 + c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v0, a1, v1, c.V0, c.A1, c.V1);
                        c.V0 = (uint)(c.A1 + c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v0, a1, a0, c.V0, c.A1, c.A0);
                    }
                }
                else
                {
                    old = c.A0;
                    c.A0 = (uint)(c.A0 & 0xFF);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(a0, a0, unchecked((ushort)0xFF), c.A0, old);
                    old = c.V1;
                    // For a falling target the difference is negated first, so the same less-than
                    // test works on its size, and the move is subtracted. Example with step 36:
                    // 200 toward 10 gives 164, and 40 toward 10 gives 10. Neither branch can pass
                    // the target, so the result always stays in 0..255.
                    c.V1 = (uint)(0 - c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v1, zero, v1, c.V1, zero, old);
                    c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(v0, v1, a0, c.V0, c.V1, c.A0);
                    if ((c.V0 != 0))
                    {
                        c.V0 = (uint)(c.A1 - c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, a1, v1, c.V0, c.A1, c.V1);
                    }
                    else
                    {
                        c.V0 = (uint)(c.A1 - c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, a1, v1, c.V0, c.A1, c.V1);
                        c.V0 = (uint)(c.A1 - c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, a1, a0, c.V0, c.A1, c.A0);
                    }
                }
                // Only the low byte of V0 is written. By the rule above it is already within
                // 0..255.
                b.WriteU8((uint)(c.S1 + 1087), (byte)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1087, c.V0);
                // Byte +1088 follows byte +1085 with a fixed step of 16, but only when the word at
                // +32 of the +648 structure is nonzero. When that word is 0, the else branch
                // copies +1085 into +1088 in one step, whatever the distance.
                c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 648)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 648, c.V0);
                c.V0 = (uint)(b.ReadU32((uint)(c.V0 + 32)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V0 + 32, c.V0);
                if ((c.V0 != 0))
                {
                    c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1085)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                    c.A0 = (uint)(b.ReadU8((uint)(c.S1 + 1088)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(a0);
                    c.V1 = (uint)(c.V0 - c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v1, v0, a0, c.V1, c.V0, c.A0);
                    // A negative difference is negated and its size compared with 16. Example:
                    // current 100 toward target 60 has size 40, which is not below 16, so the
                    // result is 84. Current 70 toward 60 lands on 60.
                    if ((int)c.V1 < 0)
                    {
                        c.V0 = (uint)(((int)c.V1 < 16) ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(v0, v1, unchecked((short)16), c.V0, c.V1);
                        old = c.V1;
                        c.V1 = (uint)(0 - c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v1, zero, v1, c.V1, zero, old);
                        c.V0 = (uint)(((int)c.V1 < 16) ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(v0, v1, unchecked((short)16), c.V0, c.V1);
                        if ((c.V0 != 0))
                        {
                            c.V0 = (uint)(c.A0 - c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, a0, v1, c.V0, c.A0, c.V1);
                        }
                        else
                        {
                            c.V0 = (uint)(c.A0 - c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, a0, v1, c.V0, c.A0, c.V1);
                            c.V0 = (uint)(c.A0 - 16);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(v0, a0, unchecked((short)(-16)), c.V0, c.A0);
                        }
                    }
                    else
                    {
                        // A rising target uses the same limit of 16 with addition: current 60
                        // toward 70 lands on 70, and current 60 toward 200 gives 76.
                        c.V0 = (uint)(((int)c.V1 < 16) ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(v0, v1, unchecked((short)16), c.V0, c.V1);
                        if ((c.V0 != 0))
                        {
                            c.V0 = (uint)(c.A0 + c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v0, a0, v1, c.V0, c.A0, c.V1);
                        }
                        else
                        {
                            c.V0 = (uint)(c.A0 + c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v0, a0, v1, c.V0, c.A0, c.V1);
                            c.V0 = (uint)(c.A0 + 16);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(v0, a0, unchecked((short)(16)), c.V0, c.A0);
                        }
                    }
                }
                else
                {
                    c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1085)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                }
                // Shared store for both ways of computing +1088: V0 holds either the ramped value
                // or the straight copy of +1085.
                b.WriteU8((uint)(c.S1 + 1088), (byte)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1088, c.V0);
                // Byte +1092 counts down by one per call and rests at 0. The decremented value is
                // written only when the byte was nonzero, so a 0 never wraps to 255.
                c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1092)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                if ((c.V0 == 0))
                {
                    old = c.V0;
                    c.V0 = (uint)(c.V0 - 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(v0, v0, unchecked((short)(-1)), c.V0, old);
                }
                else
                {
                    old = c.V0;
                    c.V0 = (uint)(c.V0 - 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(v0, v0, unchecked((short)(-1)), c.V0, old);
                    b.WriteU8((uint)(c.S1 + 1092), (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1092, c.V0);
                }
                // The global word at 0x80120000-3224 gates the choice of a new +1086 and the
                // commit into +1089, +1090, +1091 and +1092. Values below 513 skip that whole
                // block. When the table entry described next holds 1, values from 513 to 519 run
                // the table-word tests and values of 520 or more go straight to the recheck.
                c.V0 = 0x80120000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(v0, c.V0);
                c.A1 = (uint)(b.ReadU32((uint)(c.V0 - 3224)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(a1, c.V0 - 3224, c.A1);
                // The compare is signed, so a negative global word also counts as below 513 and
                // skips the selection.
                c.V0 = (uint)(((int)c.A1 < 513) ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(v0, a1, unchecked((short)513), c.V0, c.A1);
                if ((c.V0 != 0))
                {
                    c.A2 = 0x80110000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(a2, c.A2);
                }
                else
                {
                    c.A2 = 0x80110000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(a2, c.A2);
                    // Indexes a table of 180-byte entries based at 0x80110000+17572 with the word
                    // at +596. i*2+i gives 3i, 3i<<4 minus 3i gives 45i, and <<2 gives 180i. Index
                    // 2 reaches base+360, and the field read is the word at +988 of that entry.
                    c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 596)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 596, c.V0);
                    c.A0 = (uint)(c.A2 + 17572);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(a0, a2, unchecked((short)(17572)), c.A0, c.A2);
                    c.V1 = (uint)(c.V0 << 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v1, v0, 1, c.V1, c.V0);
                    old = c.V1;
                    c.V1 = (uint)(c.V1 + c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v1, v1, v0, c.V1, old, c.V0);
                    c.V0 = (uint)(c.V1 << 4);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v1, 4, c.V0, c.V1);
                    old = c.V0;
                    c.V0 = (uint)(c.V0 - c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, v0, v1, c.V0, old, c.V1);
                    old = c.V0;
                    c.V0 = (uint)(c.V0 << 2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v0, 2, c.V0, old);
                    old = c.V0;
                    c.V0 = (uint)(c.V0 + c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v0, v0, a0, c.V0, old, c.A0);
                    c.V1 = (uint)(b.ReadU32((uint)(c.V0 + 988)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.V0 + 988, c.V1);
                    c.V0 = (uint)(1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                    bool retest = false;
                    // Only an entry word of exactly 1 leads to a decision about +1086 here. Any
                    // other value leaves retest false, so control passes to the comparison of
                    // +1086 with +1090 with +1086 unchanged.
                    if (c.V1 != c.V0)
                    {
                        c.V0 = (uint)(((int)c.A1 < 520) ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(v0, a1, unchecked((short)520), c.V0, c.A1);
                    }
                    else
                    {
                        c.V0 = (uint)(((int)c.A1 < 520) ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(v0, a1, unchecked((short)520), c.V0, c.A1);
                        // A global value of 520 or more sets retest without storing anything, so
                        // the recheck below decides +1086.
                        if ((c.V0 == 0))
                        {
                            retest = true;
                        }
                        else
                        {
                            // For global values from 513 to 519, the first word at the table base
                            // is tested. If it is neither 1 nor 5, useLimit skips the pointer
                            // tests and byte +1086 becomes 2 at once. If it is 1 or 5, the bit-512
                            // tests decide.
                            c.A0 = (uint)(b.ReadU32((uint)(c.A2 + 17572)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(a0, c.A2 + 17572, c.A0);
                            bool useLimit = false;
                            if (c.A0 == c.V1)
                            {
                                c.V0 = (uint)(5);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                            }
                            else
                            {
                                c.V0 = (uint)(5);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                                if (c.A0 != c.V0)
                                {
                                    c.V0 = (uint)(2);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                                    useLimit = true;
                                }
                                else
                                {
                                    c.V0 = (uint)(2);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                                }
                            }
                            if (!useLimit)
                            {
                                c.V1 = 0x80110000u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(v1, c.V1);
                                // Reads the structure whose address is the word at 0x80110000+3340
                                // and tests bit 512 of its word at +608. A set bit sends control
                                // to the recheck. A clear bit leads to a second test only when the
                                // word at 0x80140000-9484 equals 2.
                                c.V0 = (uint)(b.ReadU32((uint)(c.V1 + 3340)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V1 + 3340, c.V0);
                                c.V0 = (uint)(b.ReadU32((uint)(c.V0 + 608)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V0 + 608, c.V0);
                                old = c.V0;
                                c.V0 = (uint)(c.V0 & 512);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(v0, v0, unchecked((ushort)512), c.V0, old);
                                if ((c.V0 != 0))
                                {
                                    c.A0 = (uint)(c.V1 + 3340);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(a0, v1, unchecked((short)(3340)), c.A0, c.V1);
                                    retest = true;
                                }
                                else
                                {
                                    c.A0 = (uint)(c.V1 + 3340);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(a0, v1, unchecked((short)(3340)), c.A0, c.V1);
                                    c.V1 = 0x80140000u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(v1, c.V1);
                                    c.V1 = (uint)(b.ReadU32((uint)(c.V1 - 9484)));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.V1 - 9484, c.V1);
                                    c.V0 = (uint)(2);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                                    if (c.V1 != c.V0)
                                    {
                                        c.V0 = (uint)(2);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                                    }
                                    else
                                    {
                                        c.V0 = (uint)(2);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                                        // A0 still points at 0x80110000+3340, so A0+4 is the next
                                        // word: the address of a second structure whose +608 word
                                        // gets the same bit-512 test. V0 is 2 on every way out of
                                        // these tests, and that is the value stored into +1086
                                        // when no bit was found.
                                        c.V0 = (uint)(b.ReadU32((uint)(c.A0 + 4)));
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.A0 + 4, c.V0);
                                        c.V0 = (uint)(b.ReadU32((uint)(c.V0 + 608)));
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V0 + 608, c.V0);
                                        old = c.V0;
                                        c.V0 = (uint)(c.V0 & 512);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(v0, v0, unchecked((ushort)512), c.V0, old);
                                        if ((c.V0 != 0))
                                        {
                                            c.V0 = (uint)(2);
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                                            retest = true;
                                        }
                                        else
                                        {
                                            c.V0 = (uint)(2);
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                                        }
                                    }
                                }
                            }
                            if (!retest)
                            {
                                // Runs only when every bit-512 test came out clear or the base
                                // word was neither 1 nor 5. A set bit in any tested word leaves
                                // retest true and skips this store.
                                b.WriteU8((uint)(c.S1 + 1086), (byte)(c.V0));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1086, c.V0);
                            }
                        }
                    }
                    if (retest)
                    {
                        // resetCounter starts true, so word +1108 is cleared at the end of the
                        // recheck unless a case below turns it off. Nothing is decided when +1086
                        // differs from +1090 or when the word at +912 is nonzero, and both of
                        // those leave resetCounter true.
                        bool resetCounter = true;
                        c.V1 = (uint)(b.ReadU8((uint)(c.S1 + 1086)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v1);
                        c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1090)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                        if (c.V1 == c.V0)
                        {
                            // The word at +912 is read again rather than reused. On this path it
                            // is already known to be below 2, so this test separates 0 from 1 and
                            // the negative values.
                            c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 912)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 912, c.V0);
                            if ((c.V0 == 0))
                            {
                                // With +1086 equal to +1090 and +912 at zero, +1108 is kept as it
                                // is unless a case below restores resetCounter. Either case is
                                // tried only when the words at +632 and +628 are both 0 and the
                                // absolute value of the word at +192 is below 13107.
                                resetCounter = false;
                                c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 632)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 632, c.V0);
                                if ((c.V0 == 0))
                                {
                                    c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 628)));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 628, c.V0);
                                    if ((c.V0 == 0))
                                    {
                                        c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 192)));
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 192, c.V0);
                                        // The sign of +192 is dropped before the compare, so 20000
                                        // and -20000 are both too large while -100 passes. The
                                        // most negative int stays negative when negated, so it
                                        // also passes.
                                        if ((int)c.V0 < 0)
                                        {
                                            old = c.V0;
                                            c.V0 = (uint)(0 - c.V0);
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, zero, v0, c.V0, zero, old);
                                        }
                                        old = c.V0;
                                        c.V0 = (uint)(((int)c.V0 < 13107) ? 1 : 0);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(v0, v0, unchecked((short)13107), c.V0, old);
                                        if ((c.V0 != 0))
                                        {
                                            bool skipRecheck = false;
                                            // First case: byte +1085 is 129 or more (unsigned),
                                            // byte +1084 is 0, byte +1086 is 2 or more and word
                                            // +1108 is 0. Then +1086 becomes 0 and +1108 becomes
                                            // 1, and skipRecheck stops the second case from
                                            // running in the same call.
                                            c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1085)));
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                                            old = c.V0;
                                            c.V0 = (uint)((c.V0 < 129) ? 1 : 0);
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltiu(v0, v0, unchecked((ushort)129), c.V0, old);
                                            if ((c.V0 == 0))
                                            {
                                                c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1084)));
                                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                                                if ((c.V0 != 0))
                                                {
                                                    c.V0 = (uint)((c.V1 < 2) ? 1 : 0);
                                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltiu(v0, v1, unchecked((ushort)2), c.V0, c.V1);
                                                }
                                                else
                                                {
                                                    c.V0 = (uint)((c.V1 < 2) ? 1 : 0);
                                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltiu(v0, v1, unchecked((ushort)2), c.V0, c.V1);
                                                    if ((c.V0 == 0))
                                                    {
                                                        c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 1108)));
                                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 1108, c.V0);
                                                        if ((c.V0 != 0))
                                                        {
                                                            c.V0 = (uint)(1);
                                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                                                        }
                                                        else
                                                        {
                                                            c.V0 = (uint)(1);
                                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                                                            // +1086 is cleared and +1108 receives the 1 from V0.
                                                            // resetCounter is still false here, so that 1
                                                            // survives to the end of the call, and it is the
                                                            // value that the exchange check near the end of the
                                                            // function compares against.
                                                            b.WriteU8((uint)(c.S1 + 1086), (byte)(zero));
                                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1086, zero);
                                                            b.WriteU32((uint)(c.S1 + 1108), (uint)(c.V0));
                                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(v0, c.S1 + 1108, c.V0);
                                                            skipRecheck = true;
                                                        }
                                                    }
                                                }
                                            }
                                            // Second case, tried when the first did not fire: the
                                            // absolute +192 value is tested again. Then byte +1084
                                            // must be 129 or more, byte +1090 must be 0 (so +1086,
                                            // equal to it, is 0 too), and word +1108 must be
                                            // nonzero. If so, +1086 becomes 2 and resetCounter
                                            // sends +1108 back to 0.
                                            if (!skipRecheck)
                                            {
                                                c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 192)));
                                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 192, c.V0);
                                                if ((int)c.V0 < 0)
                                                {
                                                    old = c.V0;
                                                    c.V0 = (uint)(0 - c.V0);
                                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, zero, v0, c.V0, zero, old);
                                                }
                                                old = c.V0;
                                                c.V0 = (uint)(((int)c.V0 < 13107) ? 1 : 0);
                                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(v0, v0, unchecked((short)13107), c.V0, old);
                                                if ((c.V0 != 0))
                                                {
                                                    // The roles of the two target bytes are swapped
                                                    // relative to the first case: here the test for 129
                                                    // or more is on +1084, and +1085 is not read.
                                                    c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1084)));
                                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                                                    old = c.V0;
                                                    c.V0 = (uint)((c.V0 < 129) ? 1 : 0);
                                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltiu(v0, v0, unchecked((ushort)129), c.V0, old);
                                                    if ((c.V0 == 0))
                                                    {
                                                        c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1090)));
                                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                                                        if ((c.V0 == 0))
                                                        {
                                                            c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 1108)));
                                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 1108, c.V0);
                                                            if ((c.V0 == 0))
                                                            {
                                                                c.V0 = (uint)(2);
                                                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                                                            }
                                                            else
                                                            {
                                                                c.V0 = (uint)(2);
                                                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                                                                b.WriteU8((uint)(c.S1 + 1086), (byte)(c.V0));
                                                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1086, c.V0);
                                                                resetCounter = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (resetCounter)
                        {
                            // Clears +1108 whenever resetCounter is still true: on every path
                            // where +1086 and +1090 differ, where +912 is nonzero, or where the
                            // second case fired.
                            b.WriteU32((uint)(c.S1 + 1108), (uint)(zero));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(zero, c.S1 + 1108, zero);
                        }
                    }
                    // From here the newly decided +1086 is compared with +1090; when they are
                    // equal, nothing else in this block changes. A2 is +1090 masked to a byte,
                    // which equals the zero-extended value already in A3.
                    c.A3 = (uint)(b.ReadU8((uint)(c.S1 + 1090)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(a3);
                    c.A1 = (uint)(b.ReadU8((uint)(c.S1 + 1086)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(a1);
                    c.A2 = (uint)(c.A3 & 0xFF);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(a2, a3, unchecked((ushort)0xFF), c.A2, c.A3);
                    if (c.A1 == c.A2)
                    {
                        c.A0 = 0x80110000u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(a0, c.A0);
                    }
                    else
                    {
                        c.A0 = 0x80110000u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(a0, c.A0);
                        // The table entry for +596 is computed again because V0 and V1 have been
                        // reused since the first lookup. Its +988 word is compared with the 1
                        // placed in V1, and V1 keeps that 1 for the +1091 store further down.
                        c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 596)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 596, c.V0);
                        old = c.A0;
                        c.A0 = (uint)(c.A0 + 17572);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(a0, a0, unchecked((short)(17572)), c.A0, old);
                        c.V1 = (uint)(c.V0 << 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v1, v0, 1, c.V1, c.V0);
                        old = c.V1;
                        c.V1 = (uint)(c.V1 + c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v1, v1, v0, c.V1, old, c.V0);
                        c.V0 = (uint)(c.V1 << 4);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v1, 4, c.V0, c.V1);
                        old = c.V0;
                        c.V0 = (uint)(c.V0 - c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, v0, v1, c.V0, old, c.V1);
                        old = c.V0;
                        c.V0 = (uint)(c.V0 << 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v0, 2, c.V0, old);
                        old = c.V0;
                        c.V0 = (uint)(c.V0 + c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v0, v0, a0, c.V0, old, c.A0);
                        c.V0 = (uint)(b.ReadU32((uint)(c.V0 + 988)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V0 + 988, c.V0);
                        c.V1 = (uint)(1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v1, c.V1);
                        bool rangeCheck = false;
                        // rangeCheck is set only when the entry word is not 1 and the word at
                        // +1120 is 0. Otherwise V0 keeps the unsigned test of whether the new
                        // +1086 value is below 2, which chooses between the two remaining
                        // branches.
                        if (c.V0 == c.V1)
                        {
                            c.V0 = (uint)((c.A1 < 2) ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltiu(v0, a1, unchecked((ushort)2), c.V0, c.A1);
                        }
                        else
                        {
                            c.V0 = (uint)((c.A1 < 2) ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltiu(v0, a1, unchecked((ushort)2), c.V0, c.A1);
                            c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 1120)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 1120, c.V0);
                            // This is the same +1120 word that raised +1086 and +1090 to 2 at the
                            // start of the function.
                            if ((c.V0 == 0))
                            {
                                c.V0 = (uint)((c.A1 < 2) ? 1 : 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltiu(v0, a1, unchecked((ushort)2), c.V0, c.A1);
                                rangeCheck = true;
                            }
                            else
                            {
                                c.V0 = (uint)((c.A1 < 2) ? 1 : 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltiu(v0, a1, unchecked((ushort)2), c.V0, c.A1);
                            }
                        }
                        bool storeSelection = true;
                        if (rangeCheck)
                        {
                            // With rangeCheck, byte +1091 becomes 1 (from V1) only when the new
                            // +1086 is below +1090 and is itself 2 or more, as when 2 replaces 3.
                            // Every other combination clears it through clearFlag.
                            c.V0 = (uint)((c.A1 < c.A2) ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltu(v0, a1, a2, c.V0, c.A1, c.A2);
                            bool clearFlag = true;
                            if ((c.V0 == 0))
                            {
                                c.V0 = (uint)((c.A1 < 2) ? 1 : 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltiu(v0, a1, unchecked((ushort)2), c.V0, c.A1);
                            }
                            else
                            {
                                c.V0 = (uint)((c.A1 < 2) ? 1 : 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltiu(v0, a1, unchecked((ushort)2), c.V0, c.A1);
                                if ((c.V0 == 0))
                                {
                                    b.WriteU8((uint)(c.S1 + 1091), (byte)(c.V1));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1091, c.V1);
                                    clearFlag = false;
                                }
                            }
                            if (clearFlag)
                            {
                                b.WriteU8((uint)(c.S1 + 1091), (byte)(zero));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1091, zero);
                            }
                            // Loads the operands of the shared commit: V0 gets the current +1090,
                            // V1 the new +1086, and A0 the structure address in word +1124.
                            c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1090)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                            c.V1 = (uint)(b.ReadU8((uint)(c.S1 + 1086)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v1);
                            c.A0 = (uint)(b.ReadU32((uint)(c.S1 + 1124)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(a0, c.S1 + 1124, c.A0);
                        }
                        else if ((c.V0 != 0))
                        {
                            c.V0 = (uint)(2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                            // Without rangeCheck, a new value of 0 or 1 is committed at once.
                            // +1091 is cleared here and the shared commit follows.
                            c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1090)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                            c.V1 = (uint)(b.ReadU8((uint)(c.S1 + 1086)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v1);
                            c.A0 = (uint)(b.ReadU32((uint)(c.S1 + 1124)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(a0, c.S1 + 1124, c.A0);
                            b.WriteU8((uint)(c.S1 + 1091), (byte)(zero));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1091, zero);
                        }
                        else
                        {
                            // Without rangeCheck, a new value of 2 or more bypasses the shared
                            // commit. Only the change from a +1090 below 2 to a +1086 of exactly 2
                            // does anything; any other value of 2 or more leaves +1089 to +1092 as
                            // they were, even though +1086 differs from +1090.
                            storeSelection = false;
                            c.V0 = (uint)(2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                            // A1 still holds the new +1086 value and A2 the old +1090 value from
                            // the loads at the start of the commit block.
                            if (c.A1 != c.V0)
                            {
                                old = c.V0;
                                c.V0 = (uint)((c.A2 < c.V0) ? 1 : 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltu(v0, a2, v0, c.V0, c.A2, old);
                            }
                            else
                            {
                                old = c.V0;
                                c.V0 = (uint)((c.A2 < c.V0) ? 1 : 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltu(v0, a2, v0, c.V0, c.A2, old);
                                if ((c.V0 == 0))
                                {
                                    c.S2 = (uint)(2);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(s2, c.S2);
                                }
                                else
                                {
                                    c.S2 = (uint)(2);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(s2, c.S2);
                                    c.V1 = (uint)(b.ReadU32((uint)(c.S1 + 1124)));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.S1 + 1124, c.V1);
                                    // Byte +1089 receives the old +1090 from A3 before the search.
                                    // The word at +4 of the +1124 structure then serves as the
                                    // exclusive upper bound of the index searched below.
                                    b.WriteU8((uint)(c.S1 + 1089), (byte)(c.A3));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1089, c.A3);
                                    c.V0 = (uint)(b.ReadU32((uint)(c.V1 + 4)));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V1 + 4, c.V0);
                                    old = c.V0;
                                    // A1 holds 2 here, so this signed test asks whether the bound
                                    // exceeds 2. A bound of 2 or less, or a negative one, skips
                                    // the loop, and the chosen index stays 2.
                                    c.V0 = (uint)(((int)c.A1 < (int)c.V0) ? 1 : 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(v0, a1, v0, c.V0, c.A1, old);
                                    if ((c.V0 == 0))
                                    {
                                        c.S0 = c.S2;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(s0, s2, c.S0);
                                    }
                                    else
                                    {
                                        c.S0 = c.S2;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(s0, s2, c.S0);
                                        c.V0 = (uint)(c.S0 << 2);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, s0, 2, c.V0, c.S0);
                                        // Each pass loads the word at +384+4*i of the +1124
                                        // structure into A0, and that structure's word at +240
                                        // shifted left 16 into A1. It then calls fixedmult and
                                        // compares V0 after the call with the word at +1056 using
                                        // a signed less-than. S2 keeps the last index whose V0 was
                                        // below that word: with a bound of 5 and only index 3
                                        // below, S2 ends as 3.
                                        while (true)
                                        {
                                            RecompOne.Runtime.Interrupts.Poll(c, m);
                                            old = c.V0;
                                            c.V0 = (uint)(c.V1 + c.V0);
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v0, v1, v0, c.V0, c.V1, old);
                                            c.A1 = (uint)(b.ReadU32((uint)(c.V1 + 240)));
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(a1, c.V1 + 240, c.A1);
                                            c.A0 = (uint)(b.ReadU32((uint)(c.V0 + 384)));
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(a0, c.V0 + 384, c.A0);
                                            old = c.A1;
                                            c.A1 = (uint)(c.A1 << 16);
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(a1, a1, 16, c.A1, old);
                                            // RA is loaded with a fixed address before fixedmult
                                            // is called, as a jump-and-link would. The caller's RA
                                            // was saved in the prologue and is reloaded before
                                            // return, so this overwrite does not reach the caller.
                                            c.RA = 0x800AADD4u;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(ra, c.RA);
                                            fixedmult(c, m);
                                            c.V1 = (uint)(b.ReadU32((uint)(c.S1 + 1056)));
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.S1 + 1056, c.V1);
                                            old = c.V0;
                                            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(v0, v0, v1, c.V0, old, c.V1);
                                            if ((c.V0 != 0))
                                            {
                                                c.S2 = c.S0;
                                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(s2, s0, c.S2);
                                            }
                                            // The +1124 address and the bound are reloaded after
                                            // the call instead of being kept in V1 or V0. Only S0
                                            // and S2 carry the loop state across the call.
                                            c.V1 = (uint)(b.ReadU32((uint)(c.S1 + 1124)));
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.S1 + 1124, c.V1);
                                            c.V0 = (uint)(b.ReadU32((uint)(c.V1 + 4)));
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V1 + 4, c.V0);
                                            old = c.S0;
                                            // S2 is updated from S0 before the increment, so it
                                            // records the index just tested. The loop stops once
                                            // S0 reaches the bound.
                                            c.S0 = (uint)(c.S0 + 1);
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(s0, s0, unchecked((short)(1)), c.S0, old);
                                            old = c.V0;
                                            c.V0 = (uint)(((int)c.S0 < (int)c.V0) ? 1 : 0);
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(v0, s0, v0, c.V0, c.S0, old);
                                            if ((c.V0 == 0))
                                            {
                                                break;
                                            }
                                            c.V0 = (uint)(c.S0 << 2);
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, s0, 2, c.V0, c.S0);
                                        }
                                        c.V0 = (uint)(c.S0 << 2);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, s0, 2, c.V0, c.S0);
                                    }
                                    // Commit for the searched value: +1091 is cleared, +1090 gets
                                    // the chosen index from S2 (low byte only), and +1092 is
                                    // reloaded from the byte at +8 of the +1124 structure.
                                    c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 1124)));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 1124, c.V0);
                                    b.WriteU8((uint)(c.S1 + 1091), (byte)(zero));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1091, zero);
                                    b.WriteU8((uint)(c.S1 + 1090), (byte)(c.S2));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1090, c.S2);
                                    c.V0 = (uint)(b.ReadU8((uint)(c.V0 + 8)));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                                    b.WriteU8((uint)(c.S1 + 1092), (byte)(c.V0));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1092, c.V0);
                                }
                            }
                        }
                        if (storeSelection)
                        {
                            // Shared commit: the old +1090 moves into +1089 and the new value from
                            // +1086 into +1090. +1092 is refilled from the byte at +8 of the
                            // structure addressed by +1124, which restarts the countdown above.
                            b.WriteU8((uint)(c.S1 + 1089), (byte)(c.V0));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1089, c.V0);
                            b.WriteU8((uint)(c.S1 + 1090), (byte)(c.V1));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1090, c.V1);
                            c.V0 = (uint)(b.ReadU8((uint)(c.A0 + 8)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                            b.WriteU8((uint)(c.S1 + 1092), (byte)(c.V0));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1092, c.V0);
                        }
                    }
                }
                c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 648)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 648, c.V0);
                // Word +1104 follows word +1100 when the word at +24 of the +648 structure is
                // nonzero. Otherwise the else branch copies +1100 into +1104 directly.
                c.V0 = (uint)(b.ReadU32((uint)(c.V0 + 24)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V0 + 24, c.V0);
                if ((c.V0 != 0))
                {
                    c.V1 = (uint)(b.ReadU32((uint)(c.S1 + 1100)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.S1 + 1100, c.V1);
                    c.A1 = (uint)(b.ReadU32((uint)(c.S1 + 1104)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(a1, c.S1 + 1104, c.A1);
                    c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 1124)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 1124, c.V0);
                    old = c.V1;
                    c.V1 = (uint)(c.V1 - c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v1, v1, a1, c.V1, old, c.A1);
                    // The step is the word at +272 of the structure addressed by +1124, and unlike
                    // the byte ramps, all compares here are signed 32-bit. Example with step 10: 0
                    // toward 35 gives 10, 30 toward 35 gives 35, and 0 toward -35 gives -10. A
                    // step of 0 leaves +1104 unchanged.
                    c.A0 = (uint)(b.ReadU32((uint)(c.V0 + 272)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(a0, c.V0 + 272, c.A0);
                    if ((int)c.V1 < 0)
                    {
                        c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(v0, v1, a0, c.V0, c.V1, c.A0);
                        old = c.V1;
                        c.V1 = (uint)(0 - c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v1, zero, v1, c.V1, zero, old);
                        c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(v0, v1, a0, c.V0, c.V1, c.A0);
                        if ((c.V0 != 0))
                        {
                            c.V0 = (uint)(c.A1 - c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, a1, v1, c.V0, c.A1, c.V1);
                        }
                        else
                        {
                            c.V0 = (uint)(c.A1 - c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, a1, v1, c.V0, c.A1, c.V1);
                            c.V0 = (uint)(c.A1 - c.A0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, a1, a0, c.V0, c.A1, c.A0);
                        }
                    }
                    else
                    {
                        c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(v0, v1, a0, c.V0, c.V1, c.A0);
                        if ((c.V0 != 0))
                        {
                            c.V0 = (uint)(c.A1 + c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v0, a1, v1, c.V0, c.A1, c.V1);
                        }
                        else
                        {
                            c.V0 = (uint)(c.A1 + c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v0, a1, v1, c.V0, c.A1, c.V1);
                            c.V0 = (uint)(c.A1 + c.A0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v0, a1, a0, c.V0, c.A1, c.A0);
                        }
                    }
                }
                else
                {
                    c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 1100)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 1100, c.V0);
                }
                // The result of either branch lands in +1104. It is read again for GP+3488 at the
                // end, and the ±124 override below may replace it first.
                b.WriteU32((uint)(c.S1 + 1104), (uint)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(v0, c.S1 + 1104, c.V0);
            }
            // Both main paths meet here. The same global word is tested against 512, one less than
            // the 513 used above, so a value of exactly 512 skips the selection block yet still
            // reaches checkFlags. Below 512, byte +1088 is forced to 255 unless the base table
            // word is 1 or 5 and a bit-512 test succeeds.
            c.V0 = 0x80120000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(v0, c.V0);
            c.V0 = (uint)(b.ReadU32((uint)(c.V0 - 3224)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V0 - 3224, c.V0);
            old = c.V0;
            c.V0 = (uint)(((int)c.V0 < 512) ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(v0, v0, unchecked((short)512), c.V0, old);
            bool checkFlags = false;
            if ((c.V0 == 0))
            {
                c.V0 = 0x80110000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(v0, c.V0);
                checkFlags = true;
            }
            else
            {
                c.V0 = 0x80110000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(v0, c.V0);
                // The first word at the table base decides whether the pointer tests run: 1 and 5
                // run them, and any other value sets fixedTarget and stores 255 straight away.
                c.V1 = (uint)(b.ReadU32((uint)(c.V0 + 17572)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.V0 + 17572, c.V1);
                c.V0 = (uint)(1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                bool fixedTarget = false;
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)(5);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                }
                else
                {
                    c.V0 = (uint)(5);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = (uint)(255);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                        fixedTarget = true;
                    }
                    else
                    {
                        c.V0 = (uint)(255);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                    }
                }
                if (!fixedTarget)
                {
                    // Same pair of bit-512 tests as in the selection block. The first is on the
                    // structure addressed by the word at 0x80110000+3340; the second, run only
                    // when the word at 0x80140000-9484 is 2, is on the structure addressed by the
                    // word after it. Any set bit switches to checkFlags instead of the 255 store.
                    c.V1 = 0x80110000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(v1, c.V1);
                    c.V0 = (uint)(b.ReadU32((uint)(c.V1 + 3340)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V1 + 3340, c.V0);
                    c.V0 = (uint)(b.ReadU32((uint)(c.V0 + 608)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V0 + 608, c.V0);
                    old = c.V0;
                    c.V0 = (uint)(c.V0 & 512);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(v0, v0, unchecked((ushort)512), c.V0, old);
                    if ((c.V0 != 0))
                    {
                        c.A0 = (uint)(c.V1 + 3340);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(a0, v1, unchecked((short)(3340)), c.A0, c.V1);
                        checkFlags = true;
                    }
                    else
                    {
                        c.A0 = (uint)(c.V1 + 3340);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(a0, v1, unchecked((short)(3340)), c.A0, c.V1);
                        c.V1 = 0x80140000u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(v1, c.V1);
                        c.V1 = (uint)(b.ReadU32((uint)(c.V1 - 9484)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.V1 - 9484, c.V1);
                        c.V0 = (uint)(2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                        if (c.V1 != c.V0)
                        {
                            c.V0 = (uint)(255);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                        }
                        else
                        {
                            c.V0 = (uint)(255);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                            c.V0 = (uint)(b.ReadU32((uint)(c.A0 + 4)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.A0 + 4, c.V0);
                            c.V0 = (uint)(b.ReadU32((uint)(c.V0 + 608)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V0 + 608, c.V0);
                            old = c.V0;
                            c.V0 = (uint)(c.V0 & 512);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(v0, v0, unchecked((ushort)512), c.V0, old);
                            if ((c.V0 != 0))
                            {
                                c.V0 = (uint)(255);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                                checkFlags = true;
                            }
                            else
                            {
                                c.V0 = (uint)(255);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                            }
                        }
                    }
                }
                if (!checkFlags)
                {
                    // This 255 replaces whatever the ramp or the shrinking path left in +1088.
                    b.WriteU8((uint)(c.S1 + 1088), (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1088, c.V0);
                }
            }
            if (checkFlags)
            {
                // checkFlags acts only when the word at +628 or the word at +632 is nonzero. With
                // both at 0, bytes +1087, +1088 and +1091 keep their values.
                bool active = true;
                c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 628)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 628, c.V0);
                if ((c.V0 == 0))
                {
                    c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 632)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 632, c.V0);
                    if ((c.V0 == 0))
                    {
                        active = false;
                    }
                }
                if (active)
                {
                    // Word +1108 chooses which byte gets 128. A value of 0 gives +1087 = 0 and
                    // +1088 = 128; any nonzero value gives +1087 = 128 and +1088 = 0. Byte +1091
                    // is cleared in both cases.
                    c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 1108)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 1108, c.V0);
                    if ((c.V0 == 0))
                    {
                        c.V0 = (uint)(128);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                        b.WriteU8((uint)(c.S1 + 1087), (byte)(zero));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1087, zero);
                        b.WriteU8((uint)(c.S1 + 1088), (byte)(c.V0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1088, c.V0);
                    }
                    else
                    {
                        c.V0 = (uint)(128);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                        b.WriteU8((uint)(c.S1 + 1087), (byte)(c.V0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1087, c.V0);
                        b.WriteU8((uint)(c.S1 + 1088), (byte)(zero));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1088, zero);
                    }
                    b.WriteU8((uint)(c.S1 + 1091), (byte)(zero));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1091, zero);
                }
            }
            // A word of 2 at +1004 clears byte +1087 after every earlier update. It therefore
            // overrides the ramp and the checkFlags result before the conversion below reads the
            // byte.
            c.V1 = (uint)(b.ReadU32((uint)(c.S1 + 1004)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.S1 + 1004, c.V1);
            c.V0 = (uint)(2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
            if (c.V1 == c.V0)
            {
                b.WriteU8((uint)(c.S1 + 1087), (byte)(zero));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1087, zero);
            }
            // A1 gets 0x84210000 on all three paths, because the conversions below combine it with
            // 0x843. The override in between runs only when the global word at 0x80140000-10124
            // and the word at +1120 are both nonzero.
            c.V0 = 0x80140000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(v0, c.V0);
            c.V0 = (uint)(b.ReadU32((uint)(c.V0 - 10124)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.V0 - 10124, c.V0);
            if ((c.V0 == 0))
            {
                c.A1 = 0x84210000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(a1, c.A1);
            }
            else
            {
                c.A1 = 0x84210000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(a1, c.A1);
                c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 1120)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 1120, c.V0);
                if ((c.V0 != 0))
                {
                    c.V1 = (uint)(b.ReadU32((uint)(c.S1 + 1396)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.S1 + 1396, c.V1);
                    c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 1364)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 1364, c.V0);
                    // Multiplies the word at +1396 by the word at +1364 as signed values and keeps
                    // only LO. A product that does not fit in 32 bits is therefore judged by its
                    // low word.
                    product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mult(v1, v0, c.HI, c.LO, c.V1, c.V0, true);
                    c.T0 = c.LO;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mflo(t0, c.T0, c.LO);
                    // A positive product gives 0xFFFFFF84, which is -124 as a signed word; zero or
                    // negative gives 124. Example: 3 × -2 = -6 stores 124. Either value replaces
                    // whatever the ramp left in +1104, and byte +1093 is set to 1.
                    if ((int)c.T0 > 0)
                    {
                        c.V0 = 0xFFFFFF84u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                    }
                    else
                    {
                        c.V0 = 0xFFFFFF84u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                        c.V0 = (uint)(124);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                    }
                    b.WriteU32((uint)(c.S1 + 1104), (uint)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(v0, c.S1 + 1104, c.V0);
                    c.V0 = (uint)(1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
                    b.WriteU8((uint)(c.S1 + 1093), (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1093, c.V0);
                    c.A1 = 0x84210000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(a1, c.A1);
                }
            }
            // Converts byte +1087 to a word by computing (b+1)<<16 and taking a signed
            // multiply-high by 0x84210843. The dividend is added back to HI and the sum shifted
            // right by 7, which matches (b+1)*65536/248 truncated. Example: b = 0 gives 65536, HI
            // = -31712, -31712+65536 = 33824, and >>7 gives 264.
            c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1087)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
            old = c.A1;
            // 0x84210000 | 0x843 gives 0x84210843, which is negative as a signed int. That is why
            // the dividend is added back to HI after each multiply.
            c.A1 = (uint)(c.A1 | 0x843);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(a1, a1, unchecked((ushort)0x843), c.A1, old);
            old = c.V0;
            c.V0 = (uint)(c.V0 + 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(v0, v0, unchecked((short)(1)), c.V0, old);
            old = c.V0;
            c.V0 = (uint)(c.V0 << 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v0, 16, c.V0, old);
            // The dividend is at most 256<<16, so it stays positive as a signed int. The V0>>31
            // correction below therefore subtracts 0 for every byte value.
            product = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mult(v0, a1, c.HI, c.LO, c.V0, c.A1, true);
            c.A2 = 0x10000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(a2, c.A2);
            c.T0 = c.HI;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfhi(t0, c.T0, c.HI);
            c.V1 = (uint)(c.T0 + c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v1, t0, v0, c.V1, c.T0, c.V0);
            old = c.V1;
            c.V1 = (uint)(((int)c.V1 >> 7));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(v1, v1, 7, c.V1, old);
            old = c.V0;
            c.V0 = (uint)(((int)c.V0 >> 31));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(v0, v0, 31, c.V0, old);
            old = c.V1;
            c.V1 = (uint)(c.V1 - c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v1, v1, v0, c.V1, old, c.V0);
            // The result is capped at the 0x10000 held in A2. b = 247 gives exactly 65536, while b
            // from 248 to 255 would give more (248 yields 65800), so those are stored as 65536.
            // The capped word goes to GP+3484.
            c.V0 = (uint)(((int)c.A2 < (int)c.V1) ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(v0, a2, v1, c.V0, c.A2, c.V1);
            if ((c.V0 != 0))
            {
                c.V1 = c.A2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(v1, a2, c.V1);
            }
            // GP is not changed in this function, so the three output words sit at fixed offsets
            // from the GP value the caller supplies.
            b.WriteU32((uint)(c.GP + 3484), (uint)(c.V1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(v1, c.GP + 3484, c.V1);
            // Byte +1088 goes through the same division and cap. Its result stays in V1 and is
            // written to GP+3480 only after the +1104 word has been read.
            c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1088)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
            old = c.V0;
            c.V0 = (uint)(c.V0 + 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(v0, v0, unchecked((short)(1)), c.V0, old);
            old = c.V0;
            c.V0 = (uint)(c.V0 << 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v0, 16, c.V0, old);
            product = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mult(v0, a1, c.HI, c.LO, c.V0, c.A1, true);
            c.T0 = c.HI;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfhi(t0, c.T0, c.HI);
            c.V1 = (uint)(c.T0 + c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v1, t0, v0, c.V1, c.T0, c.V0);
            old = c.V1;
            c.V1 = (uint)(((int)c.V1 >> 7));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(v1, v1, 7, c.V1, old);
            old = c.V0;
            c.V0 = (uint)(((int)c.V0 >> 31));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(v0, v0, 31, c.V0, old);
            old = c.V1;
            c.V1 = (uint)(c.V1 - c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v1, v1, v0, c.V1, old, c.V0);
            c.V0 = (uint)(((int)c.A2 < (int)c.V1) ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(v0, a2, v1, c.V0, c.A2, c.V1);
            if ((c.V0 != 0))
            {
                c.V1 = 0x10000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(v1, c.V1);
            }
            // The absolute value of word +1104, shifted left by 9 (times 512), goes to GP+3488.
            // Both 124 and -124 give 63488, and 10 gives 5120.
            c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 1104)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 1104, c.V0);
            c.A0 = 0x80110000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(a0, c.A0);
            if ((int)c.V0 < 0)
            {
                old = c.V0;
                c.V0 = (uint)(0 - c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, zero, v0, c.V0, zero, old);
            }
            old = c.V0;
            c.V0 = (uint)(c.V0 << 9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v0, 9, c.V0, old);
            b.WriteU32((uint)(c.GP + 3488), (uint)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(v0, c.GP + 3488, c.V0);
            // The +596 table entry is looked up a third time. When its +988 word is 1, byte +1090
            // is 0 and word +1108 equals that same 1, both conversions are redone with the bytes
            // exchanged: GP+3484 then comes from +1088 and GP+3480 from +1087.
            c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 596)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 596, c.V0);
            old = c.A0;
            c.A0 = (uint)(c.A0 + 17572);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(a0, a0, unchecked((short)(17572)), c.A0, old);
            b.WriteU32((uint)(c.GP + 3480), (uint)(c.V1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(v1, c.GP + 3480, c.V1);
            c.V1 = (uint)(c.V0 << 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v1, v0, 1, c.V1, c.V0);
            old = c.V1;
            c.V1 = (uint)(c.V1 + c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v1, v1, v0, c.V1, old, c.V0);
            c.V0 = (uint)(c.V1 << 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v1, 4, c.V0, c.V1);
            old = c.V0;
            c.V0 = (uint)(c.V0 - c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v0, v0, v1, c.V0, old, c.V1);
            old = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v0, 2, c.V0, old);
            old = c.V0;
            c.V0 = (uint)(c.V0 + c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v0, v0, a0, c.V0, old, c.A0);
            c.V1 = (uint)(b.ReadU32((uint)(c.V0 + 988)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v1, c.V0 + 988, c.V1);
            c.V0 = (uint)(1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(v0, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1090)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                if ((c.V0 == 0))
                {
                    c.V0 = (uint)(b.ReadU32((uint)(c.S1 + 1108)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(v0, c.S1 + 1108, c.V0);
                    if (c.V0 == c.V1)
                    {
                        // A1 still holds the 0x84210843 multiplier and A2 the 0x10000 cap, so the
                        // repeated conversion uses them without reloading.
                        c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1088)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                        old = c.V0;
                        c.V0 = (uint)(c.V0 + 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(v0, v0, unchecked((short)(1)), c.V0, old);
                        old = c.V0;
                        c.V0 = (uint)(c.V0 << 16);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v0, 16, c.V0, old);
                        product = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mult(v0, a1, c.HI, c.LO, c.V0, c.A1, true);
                        c.T0 = c.HI;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfhi(t0, c.T0, c.HI);
                        c.V1 = (uint)(c.T0 + c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v1, t0, v0, c.V1, c.T0, c.V0);
                        old = c.V1;
                        c.V1 = (uint)(((int)c.V1 >> 7));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(v1, v1, 7, c.V1, old);
                        old = c.V0;
                        c.V0 = (uint)(((int)c.V0 >> 31));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(v0, v0, 31, c.V0, old);
                        old = c.V1;
                        c.V1 = (uint)(c.V1 - c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v1, v1, v0, c.V1, old, c.V0);
                        c.V0 = (uint)(((int)c.A2 < (int)c.V1) ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(v0, a2, v1, c.V0, c.A2, c.V1);
                        if ((c.V0 != 0))
                        {
                            c.V1 = 0x10000u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(v1, c.V1);
                        }
                        b.WriteU32((uint)(c.GP + 3484), (uint)(c.V1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(v1, c.GP + 3484, c.V1);
                        // Second half of the exchange: byte +1087 goes through the same division
                        // and cap, and the result overwrites the earlier GP+3480 value.
                        c.V0 = (uint)(b.ReadU8((uint)(c.S1 + 1087)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(v0);
                        old = c.V0;
                        c.V0 = (uint)(c.V0 + 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(v0, v0, unchecked((short)(1)), c.V0, old);
                        old = c.V0;
                        c.V0 = (uint)(c.V0 << 16);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(v0, v0, 16, c.V0, old);
                        product = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mult(v0, a1, c.HI, c.LO, c.V0, c.A1, true);
                        c.T0 = c.HI;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Mfhi(t0, c.T0, c.HI);
                        c.V1 = (uint)(c.T0 + c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(v1, t0, v0, c.V1, c.T0, c.V0);
                        old = c.V1;
                        c.V1 = (uint)(((int)c.V1 >> 7));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(v1, v1, 7, c.V1, old);
                        old = c.V0;
                        c.V0 = (uint)(((int)c.V0 >> 31));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(v0, v0, 31, c.V0, old);
                        old = c.V1;
                        c.V1 = (uint)(c.V1 - c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(v1, v1, v0, c.V1, old, c.V0);
                        c.V0 = (uint)(((int)c.A2 < (int)c.V1) ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(v0, a2, v1, c.V0, c.A2, c.V1);
                        if ((c.V0 != 0))
                        {
                            c.V1 = 0x10000u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(v1, c.V1);
                        }
                        b.WriteU32((uint)(c.GP + 3480), (uint)(c.V1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(v1, c.GP + 3480, c.V1);
                    }
                }
            }
            // Reloads RA, S2, S1 and S0 from the frame slots written in the prologue and releases
            // the 32 bytes. The caller gets those registers and SP back as they were on entry.
            c.RA = b.ReadU32((uint)(c.SP + 28));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(ra, c.SP + 28, c.RA);
            c.S2 = b.ReadU32((uint)(c.SP + 24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(s2, c.SP + 24, c.S2);
            c.S1 = b.ReadU32((uint)(c.SP + 20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(s1, c.SP + 20, c.S1);
            c.S0 = b.ReadU32((uint)(c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(s0, c.SP + 16, c.S0);
            old_sp = c.SP;
            c.SP = c.SP + 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(sp, sp, unchecked((short)(32)), c.SP, old_sp);
            return;
        }
    }
}
