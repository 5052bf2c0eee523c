/*
 * Routes one entry point through a numbered hook slot, and holds a routine that drives a CPU
 * context and memory one register step at a time. The dispatcher runs a delegate installed in slot
 * 206 in place of the default body. The routine builds a 40-byte stack frame in emulated memory
 * and clears a word the caller points to. When a global word is nonzero, it calls CheckForCops
 * with a pointer to a frame slot, then uses two fields of the returned object and that slot's
 * value to return either 0 or a table entry in V0. When PGXP CPU tracking is on, each step is
 * mirrored to PgxpCpu by MIPS register number (29 SP, 31 RA, 16 and 17 S0 and S1).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    /// <summary>Recompiled functions for module nfs4.</summary>
    public static partial class nfs4_nfs4
    {
        /// <summary>Dispatcher for the @HookSlot(206) hook on <c>HighExecute__14AIHigh_Traffic</c>. When <c>__HookSlots[206]</c> is null the original body runs; when a hook is installed the hook is called instead.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(206)]
        public static void HighExecute__14AIHigh_Traffic(CpuContext c, IMemory m)
        {
            // The slot is read once into a local, so the null test and the call see the same
            // delegate.
            var __hook = __HookSlots[206];
            // An installed hook runs instead of the default body, which is skipped entirely; the
            // hook gets the same context and memory.
            if (__hook != null) { __hook(c, m); return; }
            HighExecute__14AIHigh_Traffic_Orig(c, m);
        }

        /// <summary>Original body of <c>CopCheck__14AIHigh_TrafficPi</c>.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopCheck__14AIHigh_TrafficPi_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory
            // implementation throws InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            uint at, ra;
L_00063A30:
            at = c.SP;
            // Frame layout: S0, S1 and RA are saved at SP+24, +28 and +32, and SP+16 is the word
            // whose address is handed to CheckForCops. The matching +40 at the common exit pops
            // this frame.
            c.SP = c.SP - 40;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -40, c.SP, at);
            }
            mem.WriteU32(c.SP + 28, c.S1);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28, c.S1);
            }
            // S1 keeps the caller's A1, the output pointer, across the call below, because A1 is
            // reused as that call's second argument.
            c.S1 = c.A1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 5, c.S1);
            }
            mem.WriteU32(c.SP + 32, c.RA);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 32, c.RA);
            }
            mem.WriteU32(c.SP + 24, c.S0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24, c.S0);
            }
            // The output word starts at 0 and only the slower branch below sets it to 1, so every
            // other exit reports 0 through it.
            mem.WriteU32(c.S1 + 0, 0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1, 0);
            }
            c.V0 = 2148794368u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = mem.ReadU32(c.V0 - 9472);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 9472, c.V0);
            }
            // A zero global word skips the check entirely and returns 0.
            if (c.V0 == 0) goto L_00063A68;
            c.S0 = 0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
            }
            at = c.SP;
            // A1 now points at frame slot SP+16, which is read back after the call as a second
            // value; A0 is passed on unchanged from this routine's caller.
            c.A1 = c.SP + 16;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, at);
            }
            // RA gets a fixed return address as the original call site would set it; the C# call
            // returns here normally either way.
            c.RA = 2147902868u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            CheckForCops__14AIHigh_TrafficPi(c, m);
            c.A0 = c.V0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
            }
            // The call's result becomes the object base A0 for the reads below; a zero result
            // returns 0 at once.
            if (c.A0 == 0) goto L_00063ABC;
            c.V0 = 0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
            c.V0 = 65536u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = mem.ReadU32(c.A0 + 1380);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 1380, c.V1);
            }
            at = c.V0;
            // V0 ends as 65536|65535 = 131071, the bound tested against the magnitude of the word
            // at offset 1380.
            c.V0 = c.V0 | 65535;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 65535, c.V0, at);
            }
            // Negative values are negated below so A1 always holds the magnitude, for example
            // -200000 becomes 200000.
            if ((int)c.V1 < 0) goto L_00063B0C;
            c.A1 = c.V1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 3, c.A1);
            }
            goto L_00063B28;
L_00063A68:
            c.S0 = 0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
            }
            goto L_00063CA4;
L_00063ABC:
            c.V0 = 0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
            goto L_00063C58;
L_00063B0C:
            c.A1 = c.V1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 3, c.A1);
            }
            at = 0;
            ra = c.A1;
            c.A1 = at - ra;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 0, 5, c.A1, at, ra);
            }
L_00063B28:
            at = c.V0;
            ra = c.A1;
            c.V0 = ((int)at < (int)ra) ? 1u : 0u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 5, c.V0, at, ra);
            }
            // A magnitude above 131071 continues at L_00063ACC with threshold 131072; smaller ones
            // go to L_00063B48.
            if (c.V0 == 0) goto L_00063B48;
            c.V0 = 131072u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            goto L_00063ACC;
L_00063B48:
            c.V0 = 131072u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = 4849664u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = mem.ReadU32(c.SP + 16);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 16, c.V1);
            }
            at = c.V0;
            c.V0 = c.V0 | 65535;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 65535, c.V0, at);
            }
            ra = c.V0;
            at = c.V1;
            // The slot value is compared with 4849664|65535 = 4915199. Above that, control goes to
            // L_00063ACC, where a magnitude of at most 131071 always fails the next test and
            // returns 0.
            c.V0 = ((int)ra < (int)at) ? 1u : 0u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, ra, at);
            }
            if (c.V0 == 0) goto L_00063BCC;
            c.V0 = 131072u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            goto L_00063ACC;
L_00063BCC:
            c.V0 = 131072u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = 1;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            c.V1 = 2148597760u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            // Reached with magnitude at most 131071 and slot value at most 4915199: the output
            // word is set to 1 before the table lookup.
            mem.WriteU32(c.S1 + 0, c.V0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1, c.V0);
            }
            c.V0 = mem.ReadU32(c.A0 + 596);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 596, c.V0);
            }
            at = c.V1;
            c.V1 = c.V1 - 9836;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -9836, c.V1, at);
            }
            ra = c.V0;
            c.V0 = c.V0 << 2;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, ra);
            }
            at = c.V0;
            ra = c.V1;
            // Entry address is the table base (V1 less 9836) plus 4 times the word at offset 596;
            // for example, index 3 reads the word 12 bytes past the base.
            c.V0 = at + ra;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, at, ra);
            }
            c.S0 = mem.ReadU32(c.V0 + 0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.V0, c.S0);
            }
            c.V0 = mem.ReadU32(c.S0 + 88);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 88, c.V0);
            }
            // The entry is returned only when its word at offset 88 is nonzero; otherwise
            // L_00063CAC returns 0 while the output word stays 1.
            if (c.V0 == 0) goto L_00063CAC;
            c.V0 = c.S0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
            }
// Common exit: restores RA, S1 and S0 from the frame and pops it; the result is whatever V0 holds
// on arrival.
L_00063C58:
            c.RA = mem.ReadU32(c.SP + 32);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 32, c.RA);
            }
            c.S1 = mem.ReadU32(c.SP + 28);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 28, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 24);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24, c.S0);
            }
            at = c.SP;
            c.SP = c.SP + 40;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, c.SP, at);
            }
            return;
L_00063CAC:
            c.V0 = c.S0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
            }
            // S0 is zeroed here and L_00063CA4 copies S0 into V0, so this path returns 0.
            c.S0 = 0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
            }
            goto L_00063CA4;
L_00063CA4:
            c.V0 = c.S0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
            }
            goto L_00063C58;
L_00063ACC:
            at = c.V0;
            ra = c.A1;
            // Reached with V0 = 131072, and only strictly greater magnitudes continue. A magnitude
            // of exactly 131072, or any magnitude arriving from the L_00063B48 branch, falls to
            // L_00063AE0 and returns 0.
            c.V0 = ((int)at < (int)ra) ? 1u : 0u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 5, c.V0, at, ra);
            }
            if (c.V0 == 0) goto L_00063AE0;
            c.V0 = 4849664u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = mem.ReadU32(c.SP + 16);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 16, c.V1);
            }
            at = c.V0;
            c.V0 = c.V0 | 65535;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 65535, c.V0, at);
            }
            ra = c.V0;
            at = c.V1;
            c.V0 = ((int)ra < (int)at) ? 1u : 0u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, ra, at);
            }
            // A slot value above 4915199 returns 0 through S0.
            if (c.V0 != 0) goto L_00063CA4;
            // Fast path: the same table lookup as the slower path, but with no offset-88 test and
            // the output word left at 0; the entry is returned directly.
            c.V0 = c.S0;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
            }
            c.V1 = 2148597760u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = mem.ReadU32(c.A0 + 596);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 596, c.V0);
            }
            at = c.V1;
            c.V1 = c.V1 - 9836;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -9836, c.V1, at);
            }
            ra = c.V0;
            c.V0 = c.V0 << 2;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, ra);
            }
            at = c.V0;
            ra = c.V1;
            c.V0 = at + ra;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, at, ra);
            }
            c.S0 = mem.ReadU32(c.V0 + 0);
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.V0, c.S0);
            }
            goto L_00063CA4;
L_00063AE0:
            c.V0 = 4849664u;
            if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            goto L_00063CA4;
        }
    }
}
