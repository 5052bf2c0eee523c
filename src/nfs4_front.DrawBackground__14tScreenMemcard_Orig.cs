/*
 * Draws one frame of background for the screen object whose address arrives in A0, and updates
 * that object's text id and slot state. A counter at +92 becomes three clamped fade ramps, kept at
 * SP+40, at SP+48 and in S0, and these drive the later draw calls. While the counter is zero and a
 * global word exceeds the value at +1432 by more than 128, the slot arrays are wiped and +1364 is
 * set, which gates DrawMemCardStuff and SetEnablings. Text, two half boxes, two outline squares, a
 * line grid and sixteen shapes are then drawn in a fixed order.
 */
namespace Recompiled;
public static partial class nfs4_front {
    /// <summary>
    /// NoInlining stops the JIT from folding this long body into its callers, so it stays a
    /// separate .NET frame. Guest behaviour does not depend on it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DrawBackground__14tScreenMemcard_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The direct cast requires m to be a PSMemory. An m of any other IMemory type makes the
        // cast throw InvalidCastException before any guest state changes. The calls below receive
        // m itself, not b.
        RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)m;
        // The pre-decrement SP is kept only so the tracking call can relate the new SP to the old
        // one. The epilogue pops the frame by adding 96, not by reading this value back.
        uint _prologue_sp = c.SP;
        // The 96-byte frame holds outgoing stack arguments at SP+16 to SP+28, a four-halfword
        // rectangle at SP+32, the two ramps at SP+40 and SP+48, and the saved registers at SP+56
        // to SP+92. This method never touches SP+0 to SP+15. Everything below addresses the frame
        // relative to the lowered SP, so SP must not move again until the epilogue.
        c.SP = c.SP - unchecked((uint)(96));
        // When CpuTracking is on, each register or memory update is followed by the matching
        // PgxpCpu call. That keeps the precision shadow of each register in step with its value,
        // so any change to an operation must be made to its tracking call as well.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-96)), c.SP, _prologue_sp);
        // Saves S7, RA, FP and S6 to S0 at SP+56..92, above the argument and local area. S7 must
        // be saved before it is overwritten with A0 on the next line.
        b.WriteU32(addr: c.SP + unchecked((uint)(84)), value: c.S7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + unchecked((uint)(84)), c.S7);
        // S7 keeps the object address for the whole call, because A0 is reloaded for almost every
        // callee. Every +offset access below goes through S7. S registers are preserved across
        // calls under the MIPS convention, so S7 stays valid after each one.
        c.S7 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 4, c.S7);
        // RA has to be saved because each call below overwrites it with its own call-site address.
        // The value restored from SP+92 at the end is the caller's.
        b.WriteU32(addr: c.SP + unchecked((uint)(92)), value: c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + unchecked((uint)(92)), c.RA);
        b.WriteU32(addr: c.SP + unchecked((uint)(88)), value: c.FP);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, c.SP + unchecked((uint)(88)), c.FP);
        b.WriteU32(addr: c.SP + unchecked((uint)(80)), value: c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + unchecked((uint)(80)), c.S6);
        b.WriteU32(addr: c.SP + unchecked((uint)(76)), value: c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + unchecked((uint)(76)), c.S5);
        b.WriteU32(addr: c.SP + unchecked((uint)(72)), value: c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + unchecked((uint)(72)), c.S4);
        b.WriteU32(addr: c.SP + unchecked((uint)(68)), value: c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + unchecked((uint)(68)), c.S3);
        b.WriteU32(addr: c.SP + unchecked((uint)(64)), value: c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + unchecked((uint)(64)), c.S2);
        b.WriteU32(addr: c.SP + unchecked((uint)(60)), value: c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + unchecked((uint)(60)), c.S1);
        b.WriteU32(addr: c.SP + unchecked((uint)(56)), value: c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + unchecked((uint)(56)), c.S0);
        // The word at +100 is used as a byte index into the array at +592, and it is read before
        // -1 is stored to +1408.
        c.V0 = b.ReadU32(addr: c.S7 + unchecked((uint)(100)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S7 + unchecked((uint)(100)), c.V0);
        c.V1 = unchecked((uint)(-1));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        // Each call starts +1408 at -1, which acts as the no-text marker. The value stays -1 only
        // if neither the prompt block nor +1412 supplies an id, and in that case the text buffer
        // is not rebuilt.
        b.WriteU32(addr: c.S7 + unchecked((uint)(1408)), value: c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S7 + unchecked((uint)(1408)), c.V1);
        {
            uint _a = c.S7;
            uint _b = c.V0;
            // V0 becomes the object address plus the index from +100, so the byte read below sits
            // at object +592 + index. Example: an index of 3 reads object +595. The add wraps like
            // the guest's 32-bit add.
            c.V0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 23, 2, c.V0, _a, _b);
        }
        // ReadU8 zero-extends, so the test that follows is a plain zero-or-nonzero check on the
        // byte.
        c.V0 = b.ReadU8(addr: c.V0 + unchecked((uint)(592)));
        // A byte load carries no tracked precision, so register 2's shadow is dropped here instead
        // of being copied from memory.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        // When the byte at +592 plus the index is zero, +100 is set to -1, using the same -1 that
        // was just written to +1408.
        if (c.V0 == 0) {
            // V1 still holds the -1 set above, so this store needs no new constant.
            b.WriteU32(addr: c.S7 + unchecked((uint)(100)), value: c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S7 + unchecked((uint)(100)), c.V1);
        }
        // systemtask is called with A0 = 0 before any drawing, and the ramps are computed only
        // after it returns.
        c.A0 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
        // Before each call, RA is loaded with this call site's guest return address. Callees that
        // save RA, or return through it, then see the address they would get from a real jal.
        c.RA = unchecked((uint)(2147776692));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // After this call, nothing computed before it is used except S7 and the stack frame. The
        // counter and every ramp are read and computed after systemtask returns, so they reflect
        // any change it makes to the object.
        nfs4_nfs4.systemtask(c, m);
        // The halfword at +92 is read once here and drives three fade ramps. 2v-128 goes to SP+40,
        // v goes to SP+48, and 4v goes to S0. Each is clamped to 0..128, so the pieces reach full
        // value at different counter values.
        c.V0 = b.ReadU16(addr: c.S7 + unchecked((uint)(92)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S7 + unchecked((uint)(92)), c.V0);
        {
            uint _src = c.V0;
            c.V0 = c.V0 << (int)1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, _src);
        }
        // A1 keeps 2v through the first two ramps. Both the v ramp and the 4v ramp start from this
        // copy, so no step before them may write A1.
        c.A1 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
        {
            uint _src = c.V0;
            // A0 holds the unclamped 2v-128. The shift pair below puts its signed 16-bit form in
            // V1 for the range tests, while A0 keeps the value that is stored when no clamp
            // applies. Example: v=40 gives -48, which the tests below turn into 0.
            c.A0 = c.V0 - unchecked((uint)(128));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, unchecked(unchecked((short)(-128))), c.A0, _src);
        }
        {
            uint _src = c.A0;
            c.V0 = c.A0 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 16, c.V0, _src);
        }
        {
            uint _src = c.V0;
            c.V1 = unchecked((uint)(((int)c.V0) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 16, c.V1, _src);
        }
        // Clamps 2v-128 into 0..128, where v is the counter from +92, and stores the result at
        // SP+40. The fall-through is deliberate: a value of exactly 128 passes both tests and is
        // kept as it is. Examples: v=64 gives 0, v=100 gives 72, v=128 gives 128, and v=200 gives
        // 272, which is clamped to 128. So this ramp stays at zero until v passes 64 and is full
        // at v=128.
        c.V0 = (uint)(((int)c.V1 < 128 ? 1 : 0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(128)), c.V0, c.V1);
        if (c.V0 == 0) {
            c.V0 = (uint)(((int)c.V1 < 129 ? 1 : 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(129)), c.V0, c.V1);
            if (c.V0 == 0) {
                c.A0 = 128;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            }
        } else {
            c.V0 = (uint)(((int)c.V1 < 129 ? 1 : 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(129)), c.V0, c.V1);
            // Zero and negative results become 0. Values from 1 to 127 skip both assignments, so
            // A0 keeps 2v-128 as computed. Example: v=70 gives 12.
            if ((int)c.V1 <= 0) {
                c.A0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            }
        }
        // Only the low 16 bits of A0 are stored. This halfword is read back twice: by the test in
        // front of DrawMemCardStuff, and once more as the fifth argument shared by all sixteen
        // shapes.
        b.WriteU16(addr: c.SP + unchecked((uint)(40)), value: (ushort)c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.SP + unchecked((uint)(40)), c.A0);
        {
            uint _src = c.A1;
            // The left shift by 16 discards everything above the low 16 bits of 2v. That keeps the
            // halving below inside a signed 16-bit range.
            c.V0 = c.A1 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 16, c.V0, _src);
        }
        {
            uint _src = c.V0;
            // Shifting left 16 and then arithmetic-right 17 takes the low 16 bits of 2v as a
            // signed value and halves them, which gives back v for any v that fits. Example: v=100
            // gives 100. If 2v no longer fits in 16 signed bits it wraps negative: v=20000 gives
            // -12768, which the next tests clamp to 0.
            c.A0 = unchecked((uint)(((int)c.V0) >> (int)17));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 17, c.A0, _src);
        }
        c.V1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
        // Both branches below leave V0 set to the below-129 flag. The under-128 test only chooses
        // which branch computes it, and the store that follows relies on that flag together with
        // V1.
        c.V0 = (uint)(((int)c.V1 < 128 ? 1 : 0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(128)), c.V0, c.V1);
        if (c.V0 == 0) {
            c.V0 = (uint)(((int)c.V1 < 129 ? 1 : 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(129)), c.V0, c.V1);
        } else {
            c.V0 = (uint)(((int)c.V1 < 129 ? 1 : 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(129)), c.V0, c.V1);
        }
        // Stores v clamped into 0..128 at SP+48. The V0 tested here holds the "below 129" result
        // from whichever branch ran. For v above 128 the last branch writes v first and then
        // overwrites it with 128, so only 128 remains. Examples: v=0 gives 0, v=100 gives 100,
        // v=129 gives 128. This value is the fade passed to every grid line below.
        if ((int)c.V1 <= 0) {
            b.WriteU16(addr: c.SP + unchecked((uint)(48)), value: (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + unchecked((uint)(48)), 0);
        } else if (c.V0 != 0) {
            b.WriteU16(addr: c.SP + unchecked((uint)(48)), value: (ushort)c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.SP + unchecked((uint)(48)), c.A0);
        } else {
            b.WriteU16(addr: c.SP + unchecked((uint)(48)), value: (ushort)c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.SP + unchecked((uint)(48)), c.A0);
            c.T2 = 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2);
            b.WriteU16(addr: c.SP + unchecked((uint)(48)), value: (ushort)c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(10, c.SP + unchecked((uint)(48)), c.T2);
        }
        {
            uint _src = c.A1;
            c.V0 = c.A1 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 16, c.V0, _src);
        }
        {
            uint _src = c.V0;
            // Shifting left 16 and then arithmetic-right 15 doubles the signed 16-bit form of 2v,
            // which gives 4v. Example: v=20 gives 80, and v=33 gives 132, which the test below
            // cuts to 128. So this ramp is full from v=32, well before the other two ramps.
            c.A1 = unchecked((uint)(((int)c.V0) >> (int)15));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 2, 15, c.A1, _src);
        }
        {
            uint _src = c.A1;
            c.V0 = (uint)(((int)c.A1 < 129 ? 1 : 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, unchecked((short)(129)), c.V0, _src);
        }
        if (c.V0 == 0) {
            c.A1 = 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        }
        // Negative values appear only when 2v wraps in 16 bits, and they become 0. Example:
        // v=20000 gives -51072 here. The high clamp replaces only values of 129 and up, so running
        // it first never lets a negative value through.
        if ((int)c.A1 < 0) {
            c.A1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
        }
        // A nonzero word at +1364 means the slot arrays have already been wiped. In that case the
        // whole prompt and refresh block is skipped and execution goes straight to
        // DrawMemCardStuff. Only the path below sets +1364, and it only ever writes 1.
        c.V0 = b.ReadU32(addr: c.S7 + unchecked((uint)(1364)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S7 + unchecked((uint)(1364)), c.V0);
        if (c.V0 != 0) {
            // S0 is callee-saved, so the 4v ramp placed here survives func_800347D4 and
            // DrawMemCardStuff. It then serves as the second argument to DrawMemCardStuff and to
            // CalcFadeVal. On this path +1408 keeps the -1 from entry unless +1412 supplies an id.
            c.S0 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 5, c.S0);
        } else {
            // This is the same assignment as in the other branch. It must come before any call in
            // this branch, because A1 is overwritten by the func_800347D4 arguments and by the
            // loop setup.
            c.S0 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 5, c.S0);
            // The counter at +92 is reloaded here sign-extended, and only a zero or nonzero test
            // is made on it.
            c.V1 = (uint)(unchecked((short)b.ReadU16(addr: c.S7 + unchecked((uint)(92)))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S7 + unchecked((uint)(92)), c.V1);
            // On both branches below, 637 replaces the -1 written on entry. Any pass through this
            // block therefore leaves a text id in +1408 for the text step, unless +1412 overrides
            // it.
            c.V0 = 637;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // Records whether the wipe below ran, so the step that seeds +1432 is skipped on the
            // same pass. After a wipe, +1432 keeps the value it had before.
            bool slotsCleared = false;
            // When the counter at +92 is nonzero, only the prompt id 637 is set. The elapsed-value
            // check and the wipe happen only while the counter is exactly zero.
            if (c.V1 != 0) {
                // With a nonzero counter, only the id is written. slotsCleared stays false, so
                // +1432 is still seeded further down on this path if it is zero.
                b.WriteU32(addr: c.S7 + unchecked((uint)(1408)), value: c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S7 + unchecked((uint)(1408)), c.V0);
            } else {
                // With a zero counter, the id is written first, and then the elapsed test decides
                // whether the wipe runs.
                b.WriteU32(addr: c.S7 + unchecked((uint)(1408)), value: c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S7 + unchecked((uint)(1408)), c.V0);
                c.V0 = unchecked((uint)(2148794368));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // The global is addressed as an upper-half constant plus the signed offset -4212.
                // The same word is read again when +1432 is seeded below, so both reads must keep
                // the same address.
                c.V0 = b.ReadU32(addr: c.V0 - unchecked((uint)(4212)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - unchecked((uint)(4212)), c.V0);
                c.V1 = b.ReadU32(addr: c.S7 + unchecked((uint)(1432)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S7 + unchecked((uint)(1432)), c.V1);
                {
                    uint _a = c.V0;
                    uint _b = c.V1;
                    c.V0 = _a - _b;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, _a, _b);
                }
                {
                    uint _src = c.V0;
                    // The compare is signed. A difference of 128 or less, or a negative one, skips
                    // the wipe and sets only A0=1. Example: global 1000 and +1432 at 900 give 100,
                    // so there is no wipe; +1432 at 800 gives 200, so the wipe runs. If +1432 is
                    // still zero, the raw global value is compared instead.
                    c.V0 = (uint)(((int)c.V0 < 129 ? 1 : 0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)(129)), c.V0, _src);
                }
                if (c.V0 != 0) {
                    c.A0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                } else {
                    c.A0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    // The loop setup right after this call reloads V1, A1 and A0. The loop
                    // therefore does not depend on anything func_800347D4 leaves in those
                    // registers.
                    c.A1 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                    c.RA = unchecked((uint)(2147776928));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // func_800347D4 is called with A0=1 and A1=0 before the slot state is wiped.
                    // Keep this call ahead of the loop so the callee still sees the old slot
                    // state.
                    func_800347D4(c, m);
                    // Loop setup: V1 is the byte index starting at 0, A1 holds the halfword value
                    // 128 written on each pass, and A0 is a cursor that starts at the object
                    // address. V1 indexes the byte arrays one byte at a time, while A0 steps by 2
                    // for the halfword array, so the two advance at different rates.
                    c.V1 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1);
                    c.A1 = 128;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    c.A0 = c.S7;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 23, c.A0);
                    {
                        // Runs 15 times, with V1 counting 0..14. Each pass clears one byte in each
                        // of three consecutive 15-byte arrays at +592, +607 and +622, which
                        // together cover +592 to +636. It also writes 128 to one halfword of the
                        // array at +1330, with A0 stepping by 2 each pass, so +1330 to +1358 all
                        // become 128. The loop bound 15 must match the array length: a larger
                        // bound would run into the next array.
                        while (true) {
                            // Interrupts are polled once per pass of every loop in this method.
                            // Removing the call would delay servicing until the next poll outside
                            // the loop.
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            {
                                // V0 is recomputed from S7 and V1 on every pass, so the three byte
                                // stores hit the same index in each array. V1 is the only counter
                                // the bound test looks at.
                                uint _a = c.S7;
                                uint _b = c.V1;
                                c.V0 = _a + _b;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 23, 3, c.V0, _a, _b);
                            }
                            b.WriteU8(addr: c.V0 + unchecked((uint)(592)), value: (byte)0);
                            // The wiped bytes have their shadow values dropped too, so later
                            // tracked loads from these addresses do not pick up old precision
                            // data.
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + unchecked((uint)(592)), 0);
                            b.WriteU8(addr: c.V0 + unchecked((uint)(607)), value: (byte)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + unchecked((uint)(607)), 0);
                            b.WriteU8(addr: c.V0 + unchecked((uint)(622)), value: (byte)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + unchecked((uint)(622)), 0);
                            b.WriteU16(addr: c.A0 + unchecked((uint)(1330)), value: (ushort)c.A1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(5, c.A0 + unchecked((uint)(1330)), c.A1);
                            {
                                uint _a = c.V1;
                                c.V1 = c.V1 + 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, _a);
                            }
                            {
                                uint _src = c.V1;
                                c.V0 = (uint)(((int)c.V1 < 15 ? 1 : 0));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(15)), c.V0, _src);
                            }
                            if (c.V0 == 0) break;
                            {
                                uint _a = c.A0;
                                c.A0 = c.A0 + 2;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 2, c.A0, _a);
                            }
                        }
                        {
                            uint _a = c.A0;
                            // A0 advances only after the bound test, so it is not advanced inside
                            // the loop on the exiting pass. This step performs that last advance,
                            // which leaves A0 at the object address plus 30.
                            c.A0 = c.A0 + 2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 2, c.A0, _a);
                        }
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        // Marks the wipe as done. From here on, +1364 makes later calls skip this
                        // block, lets DrawMemCardStuff run, and enables SetEnablings at the end of
                        // this call.
                        b.WriteU32(addr: c.S7 + unchecked((uint)(1364)), value: c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S7 + unchecked((uint)(1364)), c.V0);
                        slotsCleared = true;
                    }
                }
            }
            // +1432 is written only while it is zero, so it holds the first global value seen and
            // is not moved forward on later frames. Every later elapsed check measures from that
            // first value.
            if (!slotsCleared) {
                c.V0 = b.ReadU32(addr: c.S7 + unchecked((uint)(1432)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S7 + unchecked((uint)(1432)), c.V0);
                if (c.V0 != 0) {
                    c.V0 = unchecked((uint)(2148794368));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = unchecked((uint)(2148794368));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(addr: c.V0 - unchecked((uint)(4212)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - unchecked((uint)(4212)), c.V0);
                    b.WriteU32(addr: c.S7 + unchecked((uint)(1432)), value: c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S7 + unchecked((uint)(1432)), c.V0);
                }
            }
            // +1364 is read again here instead of reusing the earlier value, so a wipe in this
            // same call, which writes 1 there, already counts for the DrawMemCardStuff test. On
            // the wipe pass the counter is zero, so the SP+40 ramp is 0 and DrawMemCardStuff does
            // run in that call.
            c.V0 = b.ReadU32(addr: c.S7 + unchecked((uint)(1364)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S7 + unchecked((uint)(1364)), c.V0);
            // V1 is loaded with the upper-half base because the table lookup below adds 6992 to
            // V1.
            c.V1 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        // DrawMemCardStuff runs only after the wipe and only while the ramp at SP+40 is below 128.
        // Once that ramp is full it is no longer called. Its second argument is S0, the 4v ramp,
        // sign-extended to 16 bits.
        if (c.V0 != 0) {
            // The halfword is read zero-extended and then sign-extended by the shift pair below.
            // The ramp lies in 0..128, so the result equals the stored value.
            c.T2 = b.ReadU16(addr: c.SP + unchecked((uint)(40)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(10, c.SP + unchecked((uint)(40)), c.T2);
            c.V1 = 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            {
                uint _src = c.T2;
                c.V0 = c.T2 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 10, 16, c.V0, _src);
            }
            {
                uint _src = c.V0;
                c.V0 = unchecked((uint)(((int)c.V0) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, _src);
            }
            // The ramp is compared with V1=128 for equality only. SP+40 never holds more than 128,
            // so this is the same as testing whether the ramp is full.
            if (c.V0 == c.V1) {
                c.A0 = c.S7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 23, c.A0);
            } else {
                c.A0 = c.S7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 23, c.A0);
                {
                    uint _src = c.S0;
                    c.A1 = c.S0 << (int)16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 16, 16, c.A1, _src);
                }
                {
                    uint _src = c.A1;
                    c.A1 = unchecked((uint)(((int)c.A1) >> (int)16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, _src);
                }
                c.RA = unchecked((uint)(2147777068));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // S0 and S7 are callee-saved, so they are expected to keep their values across
                // this call. The CalcFadeVal argument and the later text and draw calls read them.
                DrawMemCardStuff__14tScreenMemcards(c, m);
            }
            // The callee may change V1, so the base is loaded again here. Either way, V1 holds the
            // same base when the table lookup adds 6992 to it.
            c.V1 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        {
            uint _a = c.V1;
            // V1 becomes the table start, base+6992. Both routes into this point load V1 with the
            // same base first, so this add does not depend on which route ran.
            c.V1 = c.V1 + unchecked((uint)(6992));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked(unchecked((short)(6992))), c.V1, _a);
        }
        // A byte global selects one word from a table of 4-byte entries at base+6992. Example: a
        // byte of 3 reads the word at base+6992+12. That word is the first argument to
        // CalcFadeVal, and the 4v ramp is the second.
        c.V0 = b.ReadU8(addr: c.V0 + unchecked((uint)(6857)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        {
            uint _src = c.S0;
            c.A1 = c.S0 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 16, 16, c.A1, _src);
        }
        {
            uint _src = c.V0;
            // Multiplying the byte by 4 turns it into a byte offset into a table of words. The
            // byte is read zero-extended, so the index can run from 0 to 255.
            c.V0 = c.V0 << (int)2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, _src);
        }
        {
            uint _a = c.V0;
            uint _b = c.V1;
            c.V0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _a, _b);
        }
        // A0 receives the 32-bit word at base+6992+4*byte, and this word goes unchanged to
        // CalcFadeVal as its first argument.
        c.A0 = b.ReadU32(addr: c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0, c.A0);
        {
            uint _src = c.A1;
            c.A1 = unchecked((uint)(((int)c.A1) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, _src);
        }
        c.RA = unchecked((uint)(2147777108));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CalcFadeVal__Fii(c, m);
        // The CalcFadeVal result replaces the 4v ramp in S0, which is not read again after this
        // point. The new value is passed as the fade to both text calls below.
        c.S0 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
        c.V0 = b.ReadU32(addr: c.S7 + unchecked((uint)(1412)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S7 + unchecked((uint)(1412)), c.V0);
        c.V1 = unchecked((uint)(-1));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        // A word at +1412 other than -1 takes priority over the id set earlier in this call,
        // including 637. With -1 there, +1408 keeps whatever this call chose.
        if (c.V0 != c.V1) {
            b.WriteU32(addr: c.S7 + unchecked((uint)(1408)), value: c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S7 + unchecked((uint)(1408)), c.V0);
        }
        // +1408 is read again after the possible override, so the id passed to TextSys_Word is
        // whatever the object holds, whichever step wrote it last. V1 still holds -1 for the test.
        c.A0 = b.ReadU32(addr: c.S7 + unchecked((uint)(1408)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S7 + unchecked((uint)(1408)), c.A0);
        // The text id is turned into a string with TextSys_Word, and sprintf formats it into the
        // buffer at +1368. When +1408 is still -1 this is skipped, and the buffer keeps the text
        // from an earlier call, which is drawn again below.
        if (c.A0 != c.V1) {
            c.RA = unchecked((uint)(2147777156));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // A0 already holds the id just read. TextSys_Word returns a pointer in V0, which then
            // becomes sprintf's second argument.
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            {
                uint _a = c.S7;
                // sprintf writes into the buffer at +1368 and takes the text from TextSys_Word as
                // its format string, following C's sprintf(buffer, format) argument order.
                c.A0 = c.S7 + unchecked((uint)(1368));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 23, unchecked(unchecked((short)(1368))), c.A0, _a);
            }
            c.A1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
            c.RA = unchecked((uint)(2147777168));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.sprintf(c, m);
        }
        {
            uint _a = c.S7;
            c.A0 = c.S7 + unchecked((uint)(1368));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 23, unchecked(unchecked((short)(1368))), c.A0, _a);
        }
        {
            uint _a = c.SP;
            // A1 points at SP+32 before the rectangle is filled. All four halfword stores below
            // have to finish before the call reads the rectangle.
            c.A1 = c.SP + unchecked((uint)(32));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 32, c.A1, _a);
        }
        c.A2 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 16, c.A2);
        c.A3 = 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
        // S6 is built in two steps, upper half then lower half, and ends as 0x00505050. It is
        // passed through the stack argument slots to both SubtractiveBox calls.
        c.S6 = 5242880;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(22, c.S6);
        {
            uint _src = c.S6;
            c.S6 = c.S6 | unchecked((uint)(20560));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(22, 22, unchecked((ushort)(20560)), c.S6, _src);
        }
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.V1 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        // Both position globals are read zero-extended, and only their low 16 bits are stored into
        // the rectangle, so their upper bits have no effect.
        c.T0 = b.ReadU16(addr: c.V0 + unchecked((uint)(11712)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(8, c.V0 + unchecked((uint)(11712)), c.T0);
        c.V1 = b.ReadU16(addr: c.V1 + unchecked((uint)(11716)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V1 + unchecked((uint)(11716)), c.V1);
        c.V0 = 190;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // Builds the rectangle at SP+32 as four halfwords: two globals at +32 and +34, then 190 at
        // +36 and 0 at +38. A1 points at it as the RECT reference for the word-wrap call.
        b.WriteU16(addr: c.SP + unchecked((uint)(36)), value: (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + unchecked((uint)(36)), c.V0);
        b.WriteU16(addr: c.SP + unchecked((uint)(38)), value: (ushort)0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + unchecked((uint)(38)), 0);
        // The rectangle halfwords are written in the order +36, +38, +32, +34. The order does not
        // matter, as long as all four are written before the call.
        b.WriteU16(addr: c.SP + unchecked((uint)(32)), value: (ushort)c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(8, c.SP + unchecked((uint)(32)), c.T0);
        b.WriteU16(addr: c.SP + unchecked((uint)(34)), value: (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + unchecked((uint)(34)), c.V1);
        // SP+16 and SP+20 are the fifth and sixth argument slots of the standard MIPS calling
        // convention, because only four arguments travel in A0-A3. Here the call gets 0 and 0
        // after A2 = the fade and A3 = 2.
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + unchecked((uint)(16)), 0);
        b.WriteU32(addr: c.SP + unchecked((uint)(20)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + unchecked((uint)(20)), 0);
        c.RA = unchecked((uint)(2147777240));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // After this call, only callee-saved values are relied on: S0 for the fade, S6 for the
        // word given to SubtractiveBox, and S7 for the object. The next text id is read fresh from
        // the object.
        FETextRender_WordWrapTextRGBJustify__FPcR4RECTiiib(c, m);
        c.A0 = (uint)(unchecked((short)b.ReadU16(addr: c.S7 + unchecked((uint)(1436)))));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S7 + unchecked((uint)(1436)), c.A0);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        {
            uint _a = c.A0;
            // The halfword at +1436 is sign-extended and offset by 660 to form a text id. Example:
            // 2 gives id 662. The resulting string is drawn by FETextRender_FullTextRGB with the
            // position from two globals, the CalcFadeVal result as colour, 0 in the fifth slot and
            // 2 in the sixth.
            c.A0 = c.A0 + unchecked((uint)(660));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked(unchecked((short)(660))), c.A0, _a);
        }
        c.RA = unchecked((uint)(2147777256));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        c.A0 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
        c.V0 = 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // Both stack slots are written again before this call instead of assuming the word-wrap
        // call left them as it was given them. SP+20 gets 2, and SP+16 gets 0 just below.
        b.WriteU32(addr: c.SP + unchecked((uint)(20)), value: c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + unchecked((uint)(20)), c.V0);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.T2 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2);
        // The globals at 11704 and 11708 are sign-extended here, unlike the zero-extended reads
        // used for the rectangle, so A1 and A2 arrive as signed values.
        c.A1 = (uint)(unchecked((short)b.ReadU16(addr: c.V0 + unchecked((uint)(11704)))));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.V0 + unchecked((uint)(11704)), c.A1);
        c.A2 = (uint)(unchecked((short)b.ReadU16(addr: c.T2 + unchecked((uint)(11708)))));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.T2 + unchecked((uint)(11708)), c.A2);
        c.A3 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 16, c.A3);
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + unchecked((uint)(16)), 0);
        c.RA = unchecked((uint)(2147777296));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        FETextRender_FullTextRGB__FPcssics(c, m);
        // S5 and S4 hold the upper-half base in callee-saved registers. The outline squares and
        // the vertical-line start read g11652 through S5 and g11680 through S4, after both
        // SubtractiveBox calls.
        c.S5 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(21, c.S5);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.V1 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        // All six box layout globals are loaded before any arithmetic: g11688 in A2, g11652 in S3,
        // g11656 in S2, g11692 in V1, g11676 in A3 and g11680 in S1. The values needed after the
        // first SubtractiveBox call are the ones kept in S registers.
        c.A2 = b.ReadU16(addr: c.V0 + unchecked((uint)(11688)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.V0 + unchecked((uint)(11688)), c.A2);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.T2 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2);
        c.S4 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(20, c.S4);
        c.S3 = b.ReadU16(addr: c.S5 + unchecked((uint)(11652)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(19, c.S5 + unchecked((uint)(11652)), c.S3);
        c.S2 = b.ReadU16(addr: c.T2 + unchecked((uint)(11656)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(18, c.T2 + unchecked((uint)(11656)), c.S2);
        c.V1 = b.ReadU16(addr: c.V1 + unchecked((uint)(11692)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V1 + unchecked((uint)(11692)), c.V1);
        c.A3 = b.ReadU16(addr: c.V0 + unchecked((uint)(11676)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.V0 + unchecked((uint)(11676)), c.A3);
        c.S1 = b.ReadU16(addr: c.S4 + unchecked((uint)(11680)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(17, c.S4 + unchecked((uint)(11680)), c.S1);
        // FP starts at 0 here and is not changed until the vertical-line loop, which uses it as
        // its counter. FP is callee-saved, so the box and square calls in between leave it at 0.
        c.FP = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(30, 0, c.FP);
        // The first call's stack arguments are S6 in slots 16 and 20 and zero in slots 24 and 28.
        // The second call writes all four slots again in the opposite arrangement.
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + unchecked((uint)(16)), c.S6);
        b.WriteU32(addr: c.SP + unchecked((uint)(20)), value: c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + unchecked((uint)(20)), c.S6);
        b.WriteU32(addr: c.SP + unchecked((uint)(24)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + unchecked((uint)(24)), 0);
        b.WriteU32(addr: c.SP + unchecked((uint)(28)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + unchecked((uint)(28)), 0);
        {
            // The box origin is x = g11652 - g11688 and y = g11656 - g11692 - (g11676 + 4). Each
            // is cut to a signed 16-bit value, as the callees take shorts.
            uint _a = c.S3;
            uint _b = c.A2;
            c.S3 = _a - _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(19, 19, 6, c.S3, _a, _b);
        }
        {
            uint _a = c.S3;
            c.S3 = c.S3 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(19, 19, 16, c.S3, _a);
        }
        {
            uint _a = c.S3;
            c.S3 = unchecked((uint)(((int)c.S3) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(19, 19, 16, c.S3, _a);
        }
        // Worked example for the box. g11652=40 and g11688=4 give x=36. g11656=60, g11692=4 and
        // g11676=10 give y=60-4-14=42. g11680=200 gives a width of 200+8+2=210.
        c.A0 = c.S3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
        {
            uint _a = c.S2;
            uint _b = c.V1;
            c.S2 = _a - _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(18, 18, 3, c.S2, _a, _b);
        }
        {
            uint _a = c.A3;
            // V0 is g11676 + 4, so the box top sits 4 rows above g11656 - g11692 - g11676, the y
            // used for the vertical lines.
            c.V0 = c.A3 + unchecked((uint)(4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 7, unchecked(unchecked((short)(4))), c.V0, _a);
        }
        {
            uint _a = c.S2;
            uint _b = c.V0;
            c.S2 = _a - _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(18, 18, 2, c.S2, _a, _b);
        }
        {
            uint _a = c.S2;
            c.S2 = c.S2 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(18, 18, 16, c.S2, _a);
        }
        {
            uint _a = c.S2;
            c.S2 = unchecked((uint)(((int)c.S2) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(18, 18, 16, c.S2, _a);
        }
        c.A1 = c.S2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
        {
            uint _a = c.A2;
            c.A2 = c.A2 << (int)1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 1, c.A2, _a);
        }
        {
            // The box width is g11680 + 2*g11688 + 2, which widens it by g11688 plus one pixel on
            // each side of g11680.
            uint _a = c.S1;
            uint _b = c.A2;
            c.S1 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 17, 6, c.S1, _a, _b);
        }
        {
            uint _a = c.S1;
            c.S1 = c.S1 + unchecked((uint)(2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 2, c.S1, _a);
        }
        {
            uint _a = c.S1;
            c.S1 = c.S1 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(17, 17, 16, c.S1, _a);
        }
        {
            uint _a = c.S1;
            c.S1 = unchecked((uint)(((int)c.S1) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 17, 16, c.S1, _a);
        }
        c.A2 = c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 17, c.A2);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        {
            uint _a = c.V1;
            c.V1 = c.V1 << (int)1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 1, c.V1, _a);
        }
        // With the example values above and g11684=100, the total height is 100 + 8 + 10 + 6 =
        // 124, so each half box is 62 rows tall.
        c.V0 = b.ReadU16(addr: c.V0 + unchecked((uint)(11684)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 + unchecked((uint)(11684)), c.V0);
        {
            uint _a = c.A3;
            // A3 is reused for g11676 + 6. Its earlier value has already gone into the y
            // computation above.
            c.A3 = c.A3 + unchecked((uint)(6));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, unchecked(unchecked((short)(6))), c.A3, _a);
        }
        {
            uint _a = c.V0;
            uint _b = c.V1;
            c.V0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _a, _b);
        }
        {
            uint _a = c.V0;
            uint _b = c.A3;
            c.V0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 7, c.V0, _a, _b);
        }
        {
            uint _a = c.V0;
            c.V0 = c.V0 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, _a);
        }
        {
            uint _a = c.V0;
            // Halves the total box height g11684 + 2*g11692 + g11676 + 6, rounding toward zero.
            // The shift right by 31 adds 1 only for negative totals before the arithmetic halving.
            // Examples: 101 gives 50, and -101 gives -50 rather than -51.
            c.S0 = unchecked((uint)(((int)c.V0) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 2, 16, c.S0, _a);
        }
        {
            uint _src = c.V0;
            // V0 keeps only the sign bit of the shifted total: 1 for a negative total and 0
            // otherwise.
            c.V0 = c.V0 >> (int)31;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 31, c.V0, _src);
        }
        {
            uint _a = c.S0;
            uint _b = c.V0;
            c.S0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 2, c.S0, _a, _b);
        }
        {
            uint _src = c.S0;
            c.S0 = unchecked((uint)(((int)c.S0) >> (int)1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 1, c.S0, _src);
        }
        // The halved height goes in A3 and stays in S0 for the second call, which needs it both as
        // its height and as its y offset.
        c.A3 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 16, c.A3);
        c.RA = unchecked((uint)(2147777480));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // First half: the top box starts at y with half the height. It gets S6 in stack slots 16
        // and 20 and zero in slots 24 and 28.
        SubtractiveBox__Fiiiiiiii(c, m);
        // The second call's arguments come only from S0 to S3, which still hold half height,
        // width, y and x because they are callee-saved. With the example values this box starts at
        // y=42+62=104. With an odd total such as 125, each half is 62, so the two boxes together
        // cover 124 rows.
        c.A0 = c.S3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
        {
            uint _a = c.S2;
            uint _b = c.S0;
            c.A1 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 18, 16, c.A1, _a, _b);
        }
        c.A2 = c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 17, c.A2);
        c.A3 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 16, c.A3);
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + unchecked((uint)(16)), 0);
        b.WriteU32(addr: c.SP + unchecked((uint)(20)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + unchecked((uint)(20)), 0);
        b.WriteU32(addr: c.SP + unchecked((uint)(24)), value: c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + unchecked((uint)(24)), c.S6);
        b.WriteU32(addr: c.SP + unchecked((uint)(28)), value: c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + unchecked((uint)(28)), c.S6);
        c.RA = unchecked((uint)(2147777516));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // Second half: the bottom box starts at y + half, with S6 moved into slots 24 and 28 and
        // zeros in 16 and 20. The two calls must keep these slot sets swapped.
        SubtractiveBox__Fiiiiiiii(c, m);
        c.A0 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
        c.T2 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // The outline squares read the layout globals as full words, unlike the halfword reads
        // elsewhere. The first square is inset from g11652 by 2 and from g11708 by 2, is 4
        // narrower than g11680, and uses g11672 - 1 as its stack argument.
        c.A1 = b.ReadU32(addr: c.S5 + unchecked((uint)(11652)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S5 + unchecked((uint)(11652)), c.A1);
        c.A2 = b.ReadU32(addr: c.T2 + unchecked((uint)(11708)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.T2 + unchecked((uint)(11708)), c.A2);
        c.A3 = b.ReadU32(addr: c.S4 + unchecked((uint)(11680)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.S4 + unchecked((uint)(11680)), c.A3);
        c.V0 = b.ReadU32(addr: c.V0 + unchecked((uint)(11672)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + unchecked((uint)(11672)), c.V0);
        {
            uint _a = c.A1;
            // Example: g11652=40, g11708=50, g11680=200 and g11672=12 give A1=42, A2=48, A3=196,
            // and 11 in slot SP+16.
            c.A1 = c.A1 + unchecked((uint)(2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked(unchecked((short)(2))), c.A1, _a);
        }
        {
            uint _a = c.A2;
            c.A2 = c.A2 - unchecked((uint)(2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, unchecked(unchecked((short)(-2))), c.A2, _a);
        }
        {
            uint _a = c.A3;
            c.A3 = c.A3 - unchecked((uint)(4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, unchecked(unchecked((short)(-4))), c.A3, _a);
        }
        {
            uint _a = c.V0;
            c.V0 = c.V0 - unchecked((uint)(1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked(unchecked((short)(-1))), c.V0, _a);
        }
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + unchecked((uint)(16)), c.V0);
        c.RA = unchecked((uint)(2147777568));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // PSXDrawSquare gets 0 in A0, x in A1, y in A2, the width in A3, and one more value in
        // slot SP+16.
        PSXDrawSquare__Fiiiii(c, m);
        c.A0 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.T2 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2);
        // The second square uses the same x and width as the first. Its top comes from g11656
        // instead of g11708, and its stack slot gets g11668 - 1.
        c.A1 = b.ReadU32(addr: c.S5 + unchecked((uint)(11652)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S5 + unchecked((uint)(11652)), c.A1);
        c.V1 = b.ReadU32(addr: c.V0 + unchecked((uint)(11664)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + unchecked((uint)(11664)), c.V1);
        c.A2 = b.ReadU32(addr: c.T2 + unchecked((uint)(11656)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.T2 + unchecked((uint)(11656)), c.A2);
        c.A3 = b.ReadU32(addr: c.S4 + unchecked((uint)(11680)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.S4 + unchecked((uint)(11680)), c.A3);
        {
            uint _a = c.A1;
            c.A1 = c.A1 + unchecked((uint)(2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked(unchecked((short)(2))), c.A1, _a);
        }
        {
            uint _src = c.V1;
            // Adds 5*g11664 + 1 to g11656 for the second square's top. Example: a step of 20 puts
            // it 101 below g11656, which lines up with the bottom of the horizontal rows drawn
            // below.
            c.V0 = c.V1 << (int)2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, _src);
        }
        {
            uint _a = c.V0;
            uint _b = c.V1;
            c.V0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, _a, _b);
        }
        {
            uint _a = c.A2;
            uint _b = c.V0;
            c.A2 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 2, c.A2, _a, _b);
        }
        {
            uint _a = c.A2;
            c.A2 = c.A2 + unchecked((uint)(1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, unchecked(unchecked((short)(1))), c.A2, _a);
        }
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(addr: c.V0 + unchecked((uint)(11668)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + unchecked((uint)(11668)), c.V0);
        {
            uint _a = c.A3;
            c.A3 = c.A3 - unchecked((uint)(4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, unchecked(unchecked((short)(-4))), c.A3, _a);
        }
        {
            uint _a = c.V0;
            c.V0 = c.V0 - unchecked((uint)(1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked(unchecked((short)(-1))), c.V0, _a);
        }
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + unchecked((uint)(16)), c.V0);
        c.RA = unchecked((uint)(2147777640));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        PSXDrawSquare__Fiiiii(c, m);
        // S0 is the x of the current vertical line. It is read zero-extended, and each pass
        // sign-extends it before passing it as A1, so only its low 16 bits decide the position.
        c.S0 = b.ReadU16(addr: c.S5 + unchecked((uint)(11652)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(16, c.S5 + unchecked((uint)(11652)), c.S0);
        // Draws four vertical lines, FP = 0..3, starting at x = g11652 and stepping by g11660.
        // Example: x = 40 and a step of 30 give x = 40, 70, 100 and 130. Each line starts at y =
        // g11656 - g11692 - g11676 and uses the SP+48 ramp as A3.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = c.S7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 23, c.A0);
            {
                uint _src = c.S0;
                c.A1 = c.S0 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 16, 16, c.A1, _src);
            }
            {
                uint _src = c.A1;
                c.A1 = unchecked((uint)(((int)c.A1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, _src);
            }
            {
                uint _src = c.FP;
                c.V0 = c.FP << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 30, 16, c.V0, _src);
            }
            {
                uint _src = c.V0;
                c.V1 = unchecked((uint)(((int)c.V0) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 16, c.V1, _src);
            }
            {
                // Computes FP mod 2 the way C's signed % does, as FP - ((FP + sign) >> 1) * 2. It
                // is stored in the fifth argument slot, so consecutive lines alternate 0, 1, 0, 1.
                uint _src = c.V0;
                c.V0 = c.V0 >> (int)31;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 31, c.V0, _src);
            }
            {
                uint _a = c.V1;
                uint _b = c.V0;
                c.V0 = _a + _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, _a, _b);
            }
            {
                uint _src = c.V0;
                c.V0 = unchecked((uint)(((int)c.V0) >> (int)1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, _src);
            }
            {
                uint _src = c.V0;
                c.V0 = c.V0 << (int)1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, _src);
            }
            {
                uint _a = c.V1;
                uint _b = c.V0;
                c.V1 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, _a, _b);
            }
            {
                uint _src = c.V1;
                c.V1 = c.V1 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 16, c.V1, _src);
            }
            {
                uint _src = c.V1;
                c.V1 = unchecked((uint)(((int)c.V1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 16, c.V1, _src);
            }
            // The SP+48 ramp is read again on each pass, because the call may change temporary
            // registers. It is kept shifted left by 16 in S1, which outlives the loop and supplies
            // the ramp to the extra horizontal line.
            c.T2 = b.ReadU16(addr: c.SP + unchecked((uint)(48)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(10, c.SP + unchecked((uint)(48)), c.T2);
            // S2 gets the base on each pass. The read of g11676 right after the loop depends on S2
            // still holding it, which the callee-saved convention provides.
            c.S2 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(18, c.S2);
            b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + unchecked((uint)(16)), c.V1);
            c.V1 = b.ReadU16(addr: c.S2 + unchecked((uint)(11676)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S2 + unchecked((uint)(11676)), c.V1);
            {
                uint _src = c.T2;
                c.S1 = c.T2 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(17, 10, 16, c.S1, _src);
            }
            c.T2 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2);
            // With 60, 4 and 10 for the three globals, every vertical line starts at y=46, four
            // rows below the box top of 42 from the example above.
            c.A2 = b.ReadU16(addr: c.T2 + unchecked((uint)(11656)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.T2 + unchecked((uint)(11656)), c.A2);
            c.T2 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2);
            c.V0 = b.ReadU16(addr: c.T2 + unchecked((uint)(11692)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.T2 + unchecked((uint)(11692)), c.V0);
            {
                uint _src = c.S1;
                c.A3 = unchecked((uint)(((int)c.S1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 17, 16, c.A3, _src);
            }
            {
                uint _a = c.A2;
                uint _b = c.V0;
                c.A2 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 6, 2, c.A2, _a, _b);
            }
            {
                uint _a = c.A2;
                uint _b = c.V1;
                c.A2 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 6, 3, c.A2, _a, _b);
            }
            {
                uint _a = c.A2;
                c.A2 = c.A2 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 16, c.A2, _a);
            }
            {
                uint _a = c.A2;
                c.A2 = unchecked((uint)(((int)c.A2) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, 16, c.A2, _a);
            }
            c.RA = unchecked((uint)(2147777752));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // DrawVerticalLine takes the object in A0, x in A1, y in A2, the ramp in A3 and the
            // parity in slot SP+16.
            DrawVerticalLine__14tScreenMemcardssss(c, m);
            c.V1 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            {
                uint _a = c.FP;
                c.V0 = c.FP + unchecked((uint)(1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 30, unchecked(unchecked((short)(1))), c.V0, _a);
            }
            c.FP = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(30, 2, c.FP);
            {
                uint _src = c.V0;
                c.V0 = c.V0 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, _src);
            }
            {
                uint _src = c.V0;
                c.V0 = unchecked((uint)(((int)c.V0) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, _src);
            }
            // The step g11660 is read again after every call, and the counter is tested before S0
            // moves, so S0 advances only between lines.
            c.V1 = b.ReadU16(addr: c.V1 + unchecked((uint)(11660)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V1 + unchecked((uint)(11660)), c.V1);
            {
                uint _src = c.V0;
                c.V0 = unchecked((uint)(((int)c.V0 < 4 ? 1 : 0)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)(4)), c.V0, _src);
            }
            // The test uses FP after the increment, so the loop body runs for FP = 0, 1, 2 and 3
            // and stops when FP reaches 4.
            if (c.V0 == 0) break;
            {
                uint _a = c.S0;
                uint _b = c.V1;
                c.S0 = _a + _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 3, c.S0, _a, _b);
            }
        }
        {
            uint _a = c.S0;
            uint _b = c.V1;
            c.S0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 3, c.S0, _a, _b);
        }
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // S0 is loaded with the row start g11656 before the branch, because the six-row loop below
        // needs it whether or not the extra line is drawn.
        c.V1 = b.ReadU32(addr: c.S2 + unchecked((uint)(11676)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + unchecked((uint)(11676)), c.V1);
        c.S0 = b.ReadU16(addr: c.V0 + unchecked((uint)(11656)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(16, c.V0 + unchecked((uint)(11656)), c.S0);
        // The extra horizontal line is drawn only when the word g11676 is nonzero. It sits at
        // g11656 - g11676, uses a fixed 1 in the fifth slot, and uses the same x as the rows
        // below.
        if (c.V1 == 0) {
            c.A0 = c.S7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 23, c.A0);
        } else {
            c.A0 = c.S7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 23, c.A0);
            {
                uint _a = c.S1;
                // The ramp comes from S1 as left by the last pass of the vertical loop, so this
                // line uses the same SP+48 value as the grid.
                c.A3 = unchecked((uint)(((int)c.S1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 17, 16, c.A3, _a);
            }
            c.V0 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V1 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            // x is g11652 - g11688, cut to 16 signed bits, which is the same left edge the rows
            // and the boxes use.
            c.A1 = b.ReadU16(addr: c.V0 + unchecked((uint)(11652)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.V0 + unchecked((uint)(11652)), c.A1);
            c.V1 = b.ReadU16(addr: c.V1 + unchecked((uint)(11688)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V1 + unchecked((uint)(11688)), c.V1);
            c.A2 = b.ReadU16(addr: c.S2 + unchecked((uint)(11676)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.S2 + unchecked((uint)(11676)), c.A2);
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + unchecked((uint)(16)), c.V0);
            {
                uint _a = c.A1;
                uint _b = c.V1;
                c.A1 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 5, 3, c.A1, _a, _b);
            }
            {
                uint _a = c.A1;
                c.A1 = c.A1 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, _a);
            }
            {
                uint _a = c.A1;
                c.A1 = unchecked((uint)(((int)c.A1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, _a);
            }
            {
                // With g11656=60 and g11676=10, this line sits at y=50, ten rows above the first
                // row.
                uint _a = c.S0;
                uint _b = c.A2;
                c.A2 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 16, 6, c.A2, _a, _b);
            }
            {
                uint _a = c.A2;
                c.A2 = c.A2 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 16, c.A2, _a);
            }
            {
                uint _a = c.A2;
                c.A2 = unchecked((uint)(((int)c.A2) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, 16, c.A2, _a);
            }
            c.RA = unchecked((uint)(2147777868));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            DrawHorizontalLine__14tScreenMemcardssss(c, m);
        }
        // FP is reset to 0 to count rows. It was 4 after the vertical loop.
        c.FP = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(30, 0, c.FP);
        // S3 and S2 are loaded with the base for the reads in the row loop. The box x in S3 and
        // the box y in S2 are not needed once the boxes are drawn.
        c.S3 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
        c.S2 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(18, c.S2);
        // Draws six horizontal rows, FP = 0..5, starting at y = g11656 and stepping by g11664.
        // Each row starts at x = g11652 - g11688 and passes FP mod 2 in the fifth slot.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = c.S7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 23, c.A0);
            {
                uint _src = c.S0;
                // A2 is this row's y, taken from S0, which starts at g11656 and advances by the
                // step after each row.
                c.A2 = c.S0 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 16, 16, c.A2, _src);
            }
            {
                uint _src = c.A2;
                c.A2 = unchecked((uint)(((int)c.A2) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, 16, c.A2, _src);
            }
            {
                uint _src = c.FP;
                c.V0 = c.FP << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 30, 16, c.V0, _src);
            }
            {
                uint _src = c.V0;
                c.V1 = unchecked((uint)(((int)c.V0) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 16, c.V1, _src);
            }
            {
                uint _src = c.V0;
                c.V0 = c.V0 >> (int)31;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 31, c.V0, _src);
            }
            {
                uint _a = c.V1;
                uint _b = c.V0;
                c.V0 = _a + _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, _a, _b);
            }
            {
                uint _src = c.V0;
                c.V0 = unchecked((uint)(((int)c.V0) >> (int)1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, _src);
            }
            {
                uint _src = c.V0;
                c.V0 = c.V0 << (int)1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, _src);
            }
            {
                uint _a = c.V1;
                uint _b = c.V0;
                c.V1 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, _a, _b);
            }
            {
                uint _src = c.V1;
                c.V1 = c.V1 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 16, c.V1, _src);
            }
            c.T2 = b.ReadU16(addr: c.SP + unchecked((uint)(48)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(10, c.SP + unchecked((uint)(48)), c.T2);
            // The row x is recomputed on each pass as g11652 - g11688, which gives 36 with the
            // example values, matching the box's left edge.
            c.A1 = b.ReadU16(addr: c.S3 + unchecked((uint)(11652)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S3 + unchecked((uint)(11652)), c.A1);
            c.V0 = b.ReadU16(addr: c.S2 + unchecked((uint)(11688)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + unchecked((uint)(11688)), c.V0);
            {
                uint _src = c.V1;
                c.V1 = unchecked((uint)(((int)c.V1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 16, c.V1, _src);
            }
            b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + unchecked((uint)(16)), c.V1);
            {
                uint _src = c.T2;
                // S1 is refreshed on each pass. After the loop it still holds the ramp shifted
                // left 16, which the closing row uses.
                c.S1 = c.T2 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(17, 10, 16, c.S1, _src);
            }
            {
                uint _src = c.S1;
                c.A3 = unchecked((uint)(((int)c.S1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 17, 16, c.A3, _src);
            }
            {
                uint _a = c.A1;
                uint _b = c.V0;
                c.A1 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 5, 2, c.A1, _a, _b);
            }
            {
                uint _a = c.A1;
                c.A1 = c.A1 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, _a);
            }
            {
                uint _a = c.A1;
                c.A1 = unchecked((uint)(((int)c.A1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, _a);
            }
            c.RA = unchecked((uint)(2147777968));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // DrawHorizontalLine takes the object in A0, x in A1, y in A2, the ramp in A3, and the
            // parity or fixed value in slot SP+16.
            DrawHorizontalLine__14tScreenMemcardssss(c, m);
            c.V0 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            {
                uint _a = c.FP;
                c.V1 = c.FP + unchecked((uint)(1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 30, unchecked(unchecked((short)(1))), c.V1, _a);
            }
            c.FP = c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(30, 3, c.FP);
            {
                uint _src = c.V1;
                c.V1 = c.V1 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 16, c.V1, _src);
            }
            {
                uint _src = c.V1;
                c.A1 = unchecked((uint)(((int)c.V1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 3, 16, c.A1, _src);
            }
            // T1 receives the step and T0 the next row's y before the break test. When the loop
            // ends, T1 therefore holds the step and T0 is one step past the last row, and the
            // closing row is computed from both.
            c.T1 = b.ReadU16(addr: c.V0 + unchecked((uint)(11664)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(9, c.V0 + unchecked((uint)(11664)), c.T1);
            {
                uint _src = c.A1;
                c.V0 = unchecked((uint)(((int)c.A1 < 6 ? 1 : 0)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, unchecked((short)(6)), c.V0, _src);
            }
            {
                uint _a = c.S0;
                uint _b = c.T1;
                c.T0 = _a + _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(8, 16, 9, c.T0, _a, _b);
            }
            if (c.V0 == 0) break;
            c.S0 = c.T0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 8, c.S0);
        }
        c.S0 = c.T0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 8, c.S0);
        c.A0 = c.S7;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 23, c.A0);
        {
            uint _src = c.S1;
            c.A3 = unchecked((uint)(((int)c.S1) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 17, 16, c.A3, _src);
        }
        {
            // The closing row's parity comes from A1, which is 6 after the loop, so it passes 0.
            uint _src = c.V1;
            c.V0 = c.V1 >> (int)31;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 3, 31, c.V0, _src);
        }
        {
            uint _a = c.A1;
            uint _b = c.V0;
            c.V0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, _a, _b);
        }
        {
            uint _src = c.V0;
            c.V0 = unchecked((uint)(((int)c.V0) >> (int)1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, _src);
        }
        {
            uint _src = c.V0;
            c.V0 = c.V0 << (int)1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, _src);
        }
        {
            uint _a = c.A1;
            uint _b = c.V0;
            c.V0 = _a - _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 5, 2, c.V0, _a, _b);
        }
        {
            uint _src = c.V0;
            c.V0 = c.V0 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, _src);
        }
        {
            uint _src = c.V0;
            c.V0 = unchecked((uint)(((int)c.V0) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, _src);
        }
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + unchecked((uint)(16)), c.V0);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.V1 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        c.A1 = b.ReadU16(addr: c.V0 + unchecked((uint)(11652)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.V0 + unchecked((uint)(11652)), c.A1);
        c.V0 = b.ReadU16(addr: c.V1 + unchecked((uint)(11688)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + unchecked((uint)(11688)), c.V0);
        c.V1 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        c.A2 = b.ReadU16(addr: c.V1 + unchecked((uint)(11668)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.V1 + unchecked((uint)(11668)), c.A2);
        {
            uint _a = c.A1;
            uint _b = c.V0;
            c.A1 = _a - _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 5, 2, c.A1, _a, _b);
        }
        {
            uint _a = c.A1;
            c.A1 = c.A1 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, _a);
        }
        {
            uint _a = c.A1;
            c.A1 = unchecked((uint)(((int)c.A1) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, _a);
        }
        {
            uint _a = c.A2;
            uint _b = c.T1;
            c.A2 = _a - _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 6, 9, c.A2, _a, _b);
        }
        {
            // The closing row sits at T0 + g11668 - step, which is the last row plus g11668.
            // Example: start 40 and step 20 draw rows at 40, 60, 80, 100, 120 and 140 and leave T0
            // = 160. With g11668 = 10 the closing row is at 160 + 10 - 20 = 150.
            uint _a = c.T0;
            uint _b = c.A2;
            c.A2 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 8, 6, c.A2, _a, _b);
        }
        {
            uint _a = c.A2;
            c.A2 = c.A2 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 16, c.A2, _a);
        }
        {
            uint _a = c.A2;
            c.A2 = unchecked((uint)(((int)c.A2) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, 16, c.A2, _a);
        }
        c.RA = unchecked((uint)(2147778104));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        DrawHorizontalLine__14tScreenMemcardssss(c, m);
        // The SP+40 ramp is read once for all sixteen shapes and kept sign-extended in S1, which
        // each call leaves unchanged as a callee-saved register.
        c.T2 = b.ReadU16(addr: c.SP + unchecked((uint)(40)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(10, c.SP + unchecked((uint)(40)), c.T2);
        c.S0 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
        {
            uint _src = c.T2;
            c.V0 = c.T2 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 10, 16, c.V0, _src);
        }
        {
            uint _src = c.V0;
            c.S1 = unchecked((uint)(((int)c.V0) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 2, 16, c.S1, _src);
        }
        {
            uint _a = c.S0;
            c.A0 = c.S0 + unchecked((uint)(30));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, unchecked(unchecked((short)(30))), c.A0, _a);
        }
        // Draws sixteen shapes with ids 30 to 45, all positioned at 0,0,0. Each gets the SP+40
        // ramp in the fifth slot, 0 in the sixth, and 0 as the pointer argument in the seventh.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // A1, A2 and A3 are set to zero on every pass, because the previous call may change
            // them.
            c.A1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 5, c.A2);
            c.A3 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 5, c.A3);
            // The three stack slots are rewritten on every pass for the same reason: SP+16 gets
            // the ramp, and SP+20 and SP+24 get zero.
            b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + unchecked((uint)(16)), c.S1);
            b.WriteU32(addr: c.SP + unchecked((uint)(20)), value: 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + unchecked((uint)(20)), 0);
            b.WriteU32(addr: c.SP + unchecked((uint)(24)), value: 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + unchecked((uint)(24)), 0);
            c.RA = unchecked((uint)(2147778152));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            {
                uint _a = c.S0;
                // The bound test uses S0 after the increment, so sixteen calls are made and the
                // loop ends after the one with id 45.
                c.S0 = c.S0 + unchecked((uint)(1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked(unchecked((short)(1))), c.S0, _a);
            }
            {
                uint _src = c.S0;
                c.V0 = unchecked((uint)(((int)c.S0 < 16 ? 1 : 0)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, unchecked((short)(16)), c.V0, _src);
            }
            if (c.V0 == 0) break;
            {
                uint _a = c.S0;
                c.A0 = c.S0 + unchecked((uint)(30));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, unchecked(unchecked((short)(30))), c.A0, _a);
            }
        }
        {
            uint _a = c.S0;
            c.A0 = c.S0 + unchecked((uint)(30));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, unchecked(unchecked((short)(30))), c.A0, _a);
        }
        // +1364 is read again after all drawing, so it reflects a wipe made earlier in this same
        // call.
        c.V0 = b.ReadU32(addr: c.S7 + unchecked((uint)(1364)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S7 + unchecked((uint)(1364)), c.V0);
        // SetEnablings runs only once +1364 is set, which includes the call that just performed
        // the wipe.
        if (c.V0 != 0) {
            c.A0 = c.S7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 23, c.A0);
            c.RA = unchecked((uint)(2147778192));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // SetEnablings receives only the object address in A0.
            SetEnablings__14tScreenMemcard(c, m);
        }
        // Restores the saved registers from the same slots they were saved to and then pops the
        // 96-byte frame. Any change to the frame size or slot offsets must be made in both the
        // save and the restore.
        c.RA = b.ReadU32(addr: c.SP + unchecked((uint)(92)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + unchecked((uint)(92)), c.RA);
        c.FP = b.ReadU32(addr: c.SP + unchecked((uint)(88)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.SP + unchecked((uint)(88)), c.FP);
        // S7 is restored from its slot, so the caller gets back its own S7 instead of the object
        // address this method kept there.
        c.S7 = b.ReadU32(addr: c.SP + unchecked((uint)(84)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + unchecked((uint)(84)), c.S7);
        c.S6 = b.ReadU32(addr: c.SP + unchecked((uint)(80)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + unchecked((uint)(80)), c.S6);
        c.S5 = b.ReadU32(addr: c.SP + unchecked((uint)(76)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + unchecked((uint)(76)), c.S5);
        c.S4 = b.ReadU32(addr: c.SP + unchecked((uint)(72)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + unchecked((uint)(72)), c.S4);
        c.S3 = b.ReadU32(addr: c.SP + unchecked((uint)(68)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + unchecked((uint)(68)), c.S3);
        c.S2 = b.ReadU32(addr: c.SP + unchecked((uint)(64)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + unchecked((uint)(64)), c.S2);
        c.S1 = b.ReadU32(addr: c.SP + unchecked((uint)(60)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + unchecked((uint)(60)), c.S1);
        c.S0 = b.ReadU32(addr: c.SP + unchecked((uint)(56)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + unchecked((uint)(56)), c.S0);
        {
            uint _a = c.SP;
            // Adding 96 exactly undoes the entry subtraction. The C# method then returns, with RA
            // again holding the caller's value, as a guest return through RA expects.
            c.SP = c.SP + unchecked((uint)(96));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked(unchecked((short)(96))), c.SP, _a);
        }
    }
}
