/*
 * Draws one overlay per call by running a register-level routine over a CpuContext and a PSMemory,
 * and mirrors each register or memory step to PgxpCpu while tracking is on. The work runs in a
 * fixed order: reserve and fill a 320-byte frame, have the screen object fill a block in that
 * frame through its function table, advance the overlay record's progress, and build the working
 * rectangle at SP+32. It then jumps through a table on the record's type to one of five panel
 * blocks in this method, or to a dispatched routine for any other entry. The panel blocks call
 * other routines of this partial class directly, and all of them read the working rectangle. The
 * progress and step are written back to the overlay record, so the animation carries on at the
 * next call, and every loop calls Interrupts.Poll on each pass.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Draws one car-selection overlay. A0 is the screen object and A1 the overlay record. The
        /// record holds a start rectangle at +0, an end rectangle at +8, progress at +16 (0..128),
        /// a multiplier at +18, a step at +20 and the panel type at +22. Each call advances the
        /// open animation, lerps the working rectangle, and draws the panel chosen by the type. It
        /// ends with a translucent frame unless the type is 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawOverlay__16tScreenCarSelectP8tOverlay_Orig(CpuContext c, IMemory m)
        {
            // Every register or memory change below is followed by a PgxpCpu call that names the
            // same registers by number: 29 for SP, 31 for RA, 16..19 for S0..S3, 2 and 3 for V0
            // and V1, and 4..7 for A0..A3. These calls run only when Pgxp.CpuTracking is set. When
            // editing an operation, keep its mirror call next to it with the same registers and
            // values. Byte loads and unaligned word moves are mirrored with Invalidate calls
            // rather than tracked values.
            PSMemory b = (PSMemory)m;
            // t and u take an operation's source values before its destination register is
            // written. The destination is often also a source, as in c.V0 = t + u with V0 on both
            // sides, and the mirror calls need the old operands. p holds the full 64-bit signed
            // product of each multiply, which is split into LO and HI straight after.
            uint t;
            uint u;
            long p;
            // s keeps the caller's SP only so that the mirror call for the frame allocation can be
            // given both the old and the new stack pointer.
            uint s = c.SP;
            // The method uses a 320-byte frame. S0..S3 and RA are saved at SP+296..SP+312 before
            // any of them is reused. The words at SP+16, SP+20 and SP+24 carry the fifth to
            // seventh arguments of the calls below, so nothing else may be kept there across a
            // call.
            c.SP = c.SP - 320;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-320)), c.SP, s);
            // S2 and S3 are saved first because S3 is overwritten with the overlay pointer a few
            // lines down. S0, S1 and RA are saved next. All five saves come before the first call
            // and before any write to those registers, so the restore at the end returns the
            // caller's values.
            b.WriteU32(c.SP + 304, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 304, c.S2);
            b.WriteU32(c.SP + 308, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 308, c.S3);
            // S3 holds the overlay pointer across every call. S2 holds the screen pointer until
            // the price panel reuses it for the value 0x232323.
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            // The first source address, 0x80010000 + 6732, is built in two steps: the upper half
            // here and the offset in the addition just below. T7 then points at the source for the
            // whole first copy. The +3 and +4 offsets below reach the last byte of its first word
            // and its third halfword.
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.SP + 312, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 312, c.RA);
            b.WriteU32(c.SP + 300, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 300, c.S1);
            b.WriteU32(c.SP + 296, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 296, c.S0);
            t = c.V0;
            c.T7 = c.V0 + 6732;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 2, unchecked((short)(6732)), c.T7, t);
            // This copies six bytes from 0x80010000 + 6732 to SP+280 as three halfwords. The
            // left/right word pair moves 32 bits with no alignment needed on either side, and the
            // halfword at +4 completes the copy. The price and description panels index this copy
            // by the halfword at 7996 of the record pointed to from 0x80050000 + 7904.
            c.T4 = b.ReadWordLeft(c.T4, c.T7 + 3);
            // ReadWordLeft at T7 + 3 followed by ReadWordRight at T7 gathers the four bytes that
            // start at T7 into T4, whatever the alignment of T7. The current T4 is passed to each
            // call because each one replaces only the bytes it covers. The mirror calls mark T4 as
            // untracked instead of following a value.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            c.T4 = b.ReadWordRight(c.T4, c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            // The third halfword is read sign-extended, but only its low 16 bits are stored at
            // SP+284, so the sign has no effect on the copy.
            c.T5 = (uint)(short)b.ReadU16(c.T7 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.T7 + 4, c.T5);
            b.WriteWordLeft(c.SP + 283, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 283, c.T4);
            b.WriteWordRight(c.SP + 280, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 280, c.T4);
            // After this store the first copy fills SP+280..SP+285 as three halfword entries at
            // SP+280, SP+282 and SP+284, so an index n reaches the entry at SP+280 + 2n.
            b.WriteU16(c.SP + 284, (ushort)c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.SP + 284, c.T5);
            // The second source starts 8 bytes after the first, at 6740, so the two bytes at
            // 6738..6739 between the two six-byte runs are not copied. V0 gets the same upper half
            // again before T7 is moved.
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.V0;
            c.T7 = c.V0 + 6740;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 2, unchecked((short)(6740)), c.T7, t);
            // A second six-byte copy goes from 0x80010000 + 6740 to SP+288. The icon loops read
            // its three halfwords as per-icon masks tested against the byte at SP+244.
            c.T4 = b.ReadWordLeft(c.T4, c.T7 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            c.T4 = b.ReadWordRight(c.T4, c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            // T4 and T5 are reused for the second copy, so the first copy must be fully stored
            // before these reads overwrite them.
            c.T5 = (uint)(short)b.ReadU16(c.T7 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.T7 + 4, c.T5);
            b.WriteWordLeft(c.SP + 291, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 291, c.T4);
            b.WriteWordRight(c.SP + 288, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 288, c.T4);
            // The second copy ends at SP+293, with its entries at SP+288, SP+290 and SP+292.
            // SP+294..SP+295 are left as they are, just below the saved S0 at SP+296.
            b.WriteU16(c.SP + 292, (ushort)c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.SP + 292, c.T5);
            // A null overlay draws nothing; only the two table copies above and the register
            // restore run.
            if (c.S3 == 0)
            {
                // On this branch the screen pointer goes into S2 and control passes straight to
                // the register restore at the end, which puts the caller's S2 back.
                c.S2 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            }
            else
            {
                // S2 keeps the screen pointer for the virtual call just below and for the slider
                // panel, which passes it in A0 to DrawSliders.
                c.S2 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
                // This is a virtual call on the screen object. The table pointer is at +96; the
                // signed halfword at +104 of the table adjusts the object pointer, and the word at
                // +108 is the function. Its second argument is SP+48, the block from which the
                // panels later read the bytes at SP+48 and SP+244 and the word at SP+80. The
                // return value, kept in S1, decides which drawing variants below are used and
                // whether the slider bytes are cleared.
                c.V0 = b.ReadU32(c.S2 + 96);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 96, c.V0);
                t = c.SP;
                c.A1 = c.SP + 48;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(48)), c.A1, t);
                c.A0 = (uint)(short)b.ReadU16(c.V0 + 104);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 104, c.A0);
                // The function address is read through V0 only after the adjustment at +104 has
                // been read through it, because this load overwrites the table pointer held in V0.
                c.V0 = b.ReadU32(c.V0 + 108);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 108, c.V0);
                // Because the adjustment is signed, it can move the object pointer backwards: with
                // S2 = 0x80100000 and an adjustment of -8, A0 becomes 0x800FFFF8. A0 is the object
                // pointer handed to the called routine, and A1 is the block address SP+48.
                t = c.S2;
                u = c.A0;
                c.A0 = t + u;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, t, u);
                // Each call is preceded by RA set to its call-site value. RA is put back from
                // SP+312 before returning, so these values do not outlast the method.
                c.RA = 0x8003B058;
                // Dispatcher.Call runs whatever routine sits at the address taken from the table,
                // so the screen object decides at run time which code fills the block. After it
                // returns, the method reads S2 and S3 as the screen and overlay pointers and
                // relies on them still holding those values.
                Dispatcher.Call(c, m, c.V0);
                // Every later test of S1 checks only whether it is zero. Once that test is done,
                // the price panel reuses S1 as a stack word for DrawMoney.
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                // The step is read twice: V0 sign-extended for the zero test and V1 zero-extended
                // for the multiply. A step of 0x8000 is therefore nonzero for the test and reaches
                // the multiply as 32768.
                c.V0 = (uint)(short)b.ReadU16(c.S3 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 20, c.V0);
                c.V1 = b.ReadU16(c.S3 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 20, c.V1);
                // A zero step means the overlay is at rest, and the progress at +16 is left as it
                // is.
                if (c.V0 != 0)
                {
                    // The multiplier is also read zero-extended. With step 2 and multiplier 0xFFFF
                    // the product is 0x1FFFE, whose low half 0xFFFE acts as -2, so progress drops
                    // by 2 on each call.
                    c.V0 = b.ReadU16(c.S3 + 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 18, c.V0);
                    t = c.V0;
                    u = c.V1;
                    // Only the low 16 bits of step times multiplier matter, because the sum is
                    // stored back as a halfword. Both operands are read zero-extended, so a
                    // negative step works only through that truncation. With progress 100, step
                    // 0xFFF8 and multiplier 2, the low half of the product is 0xFFF0 (-16), so
                    // progress becomes 84.
                    p = (long)(int)t * (long)(int)u;
                    // LO gets the low 32 bits and HI the high 32 bits of the signed 64-bit
                    // product. Only LO is read for the progress update.
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, t, u, true);
                    // Progress is read zero-extended and added to the low word of the product.
                    // With progress 120, step 4 and multiplier 3 the sum is 132. It is stored as
                    // 132 and then, because it is 128 or more, replaced by 128 while the step is
                    // cleared.
                    c.V0 = b.ReadU16(c.S3 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 16, c.V0);
                    c.T4 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
                    t = c.V0;
                    u = c.T4;
                    c.V0 = t + u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 12, c.V0, t, u);
                    // The unclamped sum is stored first. The two clamp paths below overwrite it
                    // with 0 or 128, and the path for 1..127 leaves it as stored.
                    b.WriteU16(c.S3 + 16, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 16, c.V0);
                    t = c.V0;
                    // Shifting left by 16 and then arithmetically right by 16 sign-extends the
                    // stored halfword. The tests below therefore see what a signed read of +16
                    // would return: a 32-bit sum of 0x1FFF0 becomes -16.
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t);
                    t = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t);
                    // Progress at +16 is a signed halfword kept in 0..128. At or below 0 it is
                    // clamped to 0, and at 128 or above it is clamped to 128. In both cases the
                    // step at +20 is cleared, so the animation stops there. Strictly between the
                    // two, the step is kept and the next call moves the progress again.
                    if ((int)c.V0 > 0)
                    {
                        t = c.V0;
                        // V0 is 1 for progress 1..127 and 0 for 128 and above. The test after this
                        // if/else uses it to choose between keeping and clamping.
                        c.V0 = (int)c.V0 < 128 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(128)), c.V0, t);
                    }
                    else
                    {
                        t = c.V0;
                        c.V0 = (int)c.V0 < 128 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(128)), c.V0, t);
                        // Zero is written over the stored sum, so an update that left -16 ends as
                        // 0, and the jump then clears the step.
                        b.WriteU16(c.S3 + 16, (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S3 + 16, 0u);
                        goto L_L0;
                    }
                    if (c.V0 != 0)
                    {
                        c.V0 = 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L_L1;
                    }
                    // This is reached only for progress 128 or above. 128 is written over the
                    // stored sum before control falls into L_L0.
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU16(c.S3 + 16, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 16, c.V0);
                // Both clamp paths meet here. With the step cleared, the zero test above skips the
                // update on later calls, so progress stays at 0 or 128 until a nonzero step is
                // stored at +20 again.
                L_L0:
                    b.WriteU16(c.S3 + 20, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S3 + 20, 0u);
                }
            // Every path reaches here, a zero step included, so the working rectangle is rebuilt
            // on each call. Each of its four halfwords at SP+32..SP+38 is start + (end - start) *
            // progress / 128, using the record pairs +0/+8, +2/+10, +4/+12 and +6/+14. With start
            // x 10, end x 200 and progress 64: 190 * 64 = 12160, 12160 >> 7 = 95, so x = 105.
            // Progress 0 gives the start values.
            L_L1:
                c.V0 = (uint)(short)b.ReadU16(c.S3 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 8, c.V0);
                c.V1 = (uint)(short)b.ReadU16(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3, c.V1);
                // Progress is reloaded from +16 as a signed halfword, so it is the clamped value
                // whenever one of the clamp paths stored it.
                c.A0 = (uint)(short)b.ReadU16(c.S3 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3 + 16, c.A0);
                t = c.V0;
                u = c.V1;
                // end - start is formed from two sign-extended halfwords, so it lies in
                // -65535..65535. Start 100 and end 20 give -80.
                c.V0 = t - u;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, u);
                t = c.A0;
                u = c.V0;
                // With progress in 0..128 and the difference in -65535..65535, the product stays
                // within about 8.4 million either way, far inside 32 bits, so LO alone carries the
                // full value.
                p = (long)(int)t * (long)(int)u;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, t, u, true);
                // The start value is read again, zero-extended this time. Only the low 16 bits of
                // the sum are stored, so the result matches a signed read: a start of -5 reads as
                // 65531, adding 10 gives 65541, and the stored halfword is 5.
                c.V1 = b.ReadU16(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3, c.V1);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                // Adding 127 before the shift makes a negative product round toward zero, like a
                // signed division by 128. With start 100, end 20 and progress 1, the product is
                // -80; -80 + 127 = 47, and 47 >> 7 = 0, so x stays 100. A plain shift would give
                // -1 and x would be 99.
                if ((int)c.V0 < 0)
                {
                    t = c.V0;
                    c.V0 = c.V0 + 127;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(127)), c.V0, t);
                }
                t = c.V0;
                // The arithmetic shift by 7 divides by 128, rounding down for a non-negative
                // product. 12160 >> 7 = 95, 12287 >> 7 is still 95, and 12288 >> 7 = 96.
                c.V0 = (uint)((int)c.V0 >> 7);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, t);
                t = c.V1;
                u = c.V0;
                c.V0 = t + u;
                // At progress 128 the sum is exactly the end value, even when the end is below the
                // start. With start 100 and end 20: -80 * 128 = -10240, -10240 + 127 = -10113, and
                // -10113 >> 7 = -80, so x = 20.
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t, u);
                b.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                // y goes through the same multiply, rounding and add, from +2 and +10 into SP+34.
                // Each coordinate reloads progress from +16 instead of keeping it in a register
                // across the four passes.
                c.V0 = (uint)(short)b.ReadU16(c.S3 + 10);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 10, c.V0);
                c.V1 = (uint)(short)b.ReadU16(c.S3 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 2, c.V1);
                c.A0 = (uint)(short)b.ReadU16(c.S3 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3 + 16, c.A0);
                t = c.V0;
                u = c.V1;
                c.V0 = t - u;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, u);
                t = c.A0;
                u = c.V0;
                p = (long)(int)t * (long)(int)u;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, t, u, true);
                c.V1 = b.ReadU16(c.S3 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 2, c.V1);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                if ((int)c.V0 < 0)
                {
                    t = c.V0;
                    c.V0 = c.V0 + 127;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(127)), c.V0, t);
                }
                t = c.V0;
                c.V0 = (uint)((int)c.V0 >> 7);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, t);
                t = c.V1;
                u = c.V0;
                c.V0 = t + u;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t, u);
                b.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                // Width: start at +4, end at +12, result at SP+36. The panels halve this value to
                // centre labels and subtract from it to right-align amounts and to size inner
                // boxes.
                c.V0 = (uint)(short)b.ReadU16(c.S3 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 12, c.V0);
                c.V1 = (uint)(short)b.ReadU16(c.S3 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 4, c.V1);
                c.A0 = (uint)(short)b.ReadU16(c.S3 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3 + 16, c.A0);
                t = c.V0;
                u = c.V1;
                c.V0 = t - u;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, u);
                t = c.A0;
                u = c.V0;
                p = (long)(int)t * (long)(int)u;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, t, u, true);
                c.V1 = b.ReadU16(c.S3 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 4, c.V1);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                if ((int)c.V0 < 0)
                {
                    t = c.V0;
                    c.V0 = c.V0 + 127;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(127)), c.V0, t);
                }
                t = c.V0;
                c.V0 = (uint)((int)c.V0 >> 7);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, t);
                t = c.V1;
                u = c.V0;
                c.V0 = t + u;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t, u);
                b.WriteU16(c.SP + 36, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36, c.V0);
                // Height: start at +6, end at +14, result at SP+38. The panels subtract 20 to 75
                // from it, so a small height gives positions above the box or negative sizes for
                // the derived boxes.
                c.V0 = (uint)(short)b.ReadU16(c.S3 + 14);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 14, c.V0);
                c.V1 = (uint)(short)b.ReadU16(c.S3 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 6, c.V1);
                c.A0 = (uint)(short)b.ReadU16(c.S3 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3 + 16, c.A0);
                t = c.V0;
                u = c.V1;
                c.V0 = t - u;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, u);
                t = c.A0;
                u = c.V0;
                p = (long)(int)t * (long)(int)u;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, t, u, true);
                c.V1 = b.ReadU16(c.S3 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 6, c.V1);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                if ((int)c.V0 < 0)
                {
                    t = c.V0;
                    c.V0 = c.V0 + 127;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(127)), c.V0, t);
                }
                t = c.V0;
                c.V0 = (uint)((int)c.V0 >> 7);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, t);
                t = c.V1;
                u = c.V0;
                c.V0 = t + u;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t, u);
                b.WriteU16(c.SP + 38, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38, c.V0);
                // The type is read here, after the working rectangle is complete, and read again
                // at L_L11 to decide the closing frame.
                c.V1 = (uint)(short)b.ReadU16(c.S3 + 22);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 22, c.V1);
                t = c.V1;
                // The type at +22 was read sign-extended, so this unsigned compare also sends
                // negative types past the table. Any such type, like any type of 7 or more, draws
                // no panel, only the closing frame.
                c.V0 = c.V1 < 7u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(7)), c.V0, t);
                if (c.V0 == 0)
                {
                    // For a type outside 0..6 only the upper half of the table address is loaded
                    // here, and control then leaves this if/else for L_L11.
                    c.V0 = 0x80010000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80010000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    t = c.V0;
                    c.V0 = c.V0 + 6752;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(6752)), c.V0, t);
                    // V1 becomes the address of the table entry, four bytes per type: type 3 gives
                    // 0x80010000 + 6752 + 12 = 0x80011A6C.
                    t = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t);
                    t = c.V1;
                    u = c.V0;
                    c.V1 = t + u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t, u);
                    // Types 0..6 index a table of four-byte words at 0x80010000 + 6752. Each of
                    // the five addresses compared below selects one of the panel blocks that
                    // follow.
                    c.V0 = b.ReadU32(c.V1);
                    // The five addresses matched below are blocks of this method. They run in this
                    // frame with S1, S2 and S3 as set above, and each of them ends at L_L11.
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    t = c.V0;
                    if (t == 0x8003B1B0) goto L_L2;
                    if (t == 0x8003B1D0) goto L_L3;
                    if (t == 0x8003B41C) goto L_L7;
                    if (t == 0x8003B4F8) goto L_L8;
                    if (t == 0x8003B7A8) goto L_L10;
                    // Table entries other than those five are left to the dispatcher, and this
                    // method returns straight after that call. On that path the restore of S0..S3,
                    // RA and SP at the end is not run here, and no closing frame is drawn.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                L_L2:
                    if (c.S1 == 0)
                    {
                        // This is the framed-box panel. With a nonzero result from the virtual
                        // call, a round rectangle is drawn over the working rectangle. Its first
                        // argument is 290 plus the signed byte at SP+48, and its third is 0. With
                        // a zero result nothing is drawn here, and only the closing frame follows.
                        t = c.SP;
                        c.A1 = c.SP + 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(32)), c.A1, t);
                        goto L_L11;
                    }
                    // A1 points at the working rectangle, so the rounded box follows the
                    // interpolated size on every call while the overlay animates.
                    t = c.SP;
                    c.A1 = c.SP + 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(32)), c.A1, t);
                    // The byte is sign-extended, so 0xFF gives 289, not 545.
                    c.A0 = (uint)(sbyte)b.ReadU8(c.SP + 48);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    t = c.A0;
                    c.A0 = c.A0 + 290;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(290)), c.A0, t);
                    c.RA = 0x8003B1C8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawShape_NFS4RoundRectangle__FiR4RECTs(c, m);
                    goto L_L11;
                L_L3:
                    c.V1 = b.ReadU16(c.SP + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 32, c.V1);
                    // The halfwords of the working rectangle are read zero-extended here. Every
                    // derived field is stored back as a halfword, so the missing sign extension
                    // does not change any stored value.
                    c.A2 = b.ReadU16(c.SP + 34);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 34, c.A2);
                    c.V0 = 23;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU16(c.SP + 46, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46, c.V0);
                    c.V0 = b.ReadU16(c.SP + 38);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 38, c.V0);
                    t = c.V1;
                    c.A1 = c.V1 + 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, unchecked((short)(15)), c.A1, t);
                    t = c.A2;
                    u = c.V0;
                    c.V0 = t + u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, t, u);
                    c.V1 = b.ReadU16(c.SP + 36);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 36, c.V1);
                    t = c.V0;
                    c.V0 = c.V0 - 30;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-30)), c.V0, t);
                    // x + 15 and y + h - 30 are stored now. A1 keeps x + 15 for the text position
                    // that is computed below on the nonzero branch.
                    b.WriteU16(c.SP + 40, (ushort)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 40, c.A1);
                    b.WriteU16(c.SP + 42, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0);
                    t = c.V1;
                    // V1 becomes w - 30, the inner width. Both branches below store it at SP+44,
                    // and on the nonzero branch it also sets the text position.
                    c.V1 = c.V1 - 30;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-30)), c.V1, t);
                    // With a nonzero result from the virtual call, a text item is drawn first. Its
                    // first argument is 290 plus the signed byte at SP+48. It is placed at the
                    // inner right edge less 12 (x + w - 12) and 2 below the top of the working
                    // rectangle, with 1, 1 and 3 as its remaining arguments.
                    if (c.S1 == 0)
                    {
                        b.WriteU16(c.SP + 44, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 44, c.V1);
                    }
                    else
                    {
                        b.WriteU16(c.SP + 44, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 44, c.V1);
                        // A1 = (x + 15) + (w - 30) - 12, which is x + w - 27 in working-rectangle
                        // terms. With x 10 and w 200 the text x is 183.
                        t = c.A1;
                        u = c.V1;
                        c.A1 = t + u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, t, u);
                        t = c.A1;
                        c.A1 = c.A1 - 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-12)), c.A1, t);
                        // Each shift pair cuts a coordinate to a signed 16-bit value, so an x of
                        // 0x18000 would be passed as -32768.
                        t = c.A1;
                        c.A1 = c.A1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, t);
                        t = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, t);
                        // A2 is the working y plus 2, not the inner box's y. With y 20 the text
                        // row is 22, near the top of the working rectangle and well above the
                        // inner box at 90.
                        t = c.A2;
                        c.A2 = c.A2 + 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(2)), c.A2, t);
                        t = c.A2;
                        c.A2 = c.A2 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, t);
                        t = c.A2;
                        c.A2 = (uint)((int)c.A2 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, t);
                        c.A3 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        // The byte is read zero-extended and then sign-extended by the shift pair
                        // below. This gives the same 290 + byte as the framed-box panel, so 0xFE
                        // gives 288.
                        c.A0 = b.ReadU8(c.SP + 48);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.V0 = c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                        b.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.SP + 20, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        t = c.A0;
                        c.A0 = c.A0 << 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 24, c.A0, t);
                        t = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 24, c.A0, t);
                        t = c.A0;
                        // 290 is added after the sign extension. The second shift pair then cuts
                        // the sum to a signed halfword, which leaves it unchanged because bytes in
                        // -128..127 give 162..417.
                        c.A0 = c.A0 + 290;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(290)), c.A0, t);
                        t = c.A0;
                        c.A0 = c.A0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t);
                        t = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t);
                        c.RA = 0x8003B254;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
                    }
                    // The type is reloaded from +22 because V1 has since been reused for the inner
                    // width and the text call lies in between.
                    c.V1 = (uint)(short)b.ReadU16(c.S3 + 22);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 22, c.V1);
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The label's first argument follows the type: 142 for type 2, 143 for type 3,
                    // and 141 for any other type. S0 carries it across the DrawMoney call.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            c.S0 = 141;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            goto L_L4;
                        }
                        // On the type 3 path S0 ends as 143, because the 141 stored first is
                        // replaced by the next assignment.
                        c.S0 = 141;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        c.S0 = 143;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        goto L_L4;
                    }
                    // This is reached only when the type is 2.
                    c.S0 = 142;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                L_L4:
                    if (c.S1 == 0)
                    {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // With a nonzero result, the first amount depends on the type. Type 2
                        // takes the first word of the block at SP+80, type 3 takes an indexed word
                        // of that block, and any other type takes the value returned by
                        // CalcUsedPrice. Each of these paths leaves the amount in A3.
                        c.V1 = (uint)(short)b.ReadU16(c.S3 + 22);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 22, c.V1);
                        if (c.V1 != c.V0)
                        {
                            // From here S1 is the first stack word for DrawMoney. It is 0xbebe on
                            // this path and 0x232323 when the virtual call returned 0.
                            t = 0;
                            c.S1 = 0xbebe;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 0, unchecked((ushort)(0xbebe)), c.S1, t);
                        }
                        else
                        {
                            t = 0;
                            c.S1 = 0xbebe;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 0, unchecked((ushort)(0xbebe)), c.S1, t);
                            // This reads entry 0 of the word block at SP+80 with no index, the
                            // same block the type 3 path indexes.
                            c.A3 = b.ReadU32(c.SP + 80);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 80, c.A3);
                            // Only the upper half of S2 is set here. L_L6 ORs in 0x2323, so S2
                            // reaches DrawMoney as 0x232323 on every path through this block.
                            c.S2 = 0x230000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                            goto L_L6;
                        }
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            // V0 keeps 0x80110000 for the byte read at 23009 that CalcUsedPrice
                            // gets as A1.
                            c.V0 = 0x80110000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            // For type 3, the halfword at 7996 of the record pointed to from
                            // 0x80050000 + 7904 picks an entry of the SP+280 copy. That entry
                            // times four is the offset into the block at SP+80, so entry 2 reads
                            // the word at SP+88.
                            c.V0 = 0x80110000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = 0x80050000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // The record pointer at 0x80050000 + 7904 and the halfword at +7996 of
                            // that record are both read fresh on each call, so a change there
                            // between calls changes the entry used.
                            c.V0 = b.ReadU32(c.V0 + 7904);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
                            c.V0 = (uint)(short)b.ReadU16(c.V0 + 7996);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 7996, c.V0);
                            // The halfword is doubled to index halfword entries, so a value of 1
                            // reads the entry at SP+282.
                            t = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t);
                            t = c.SP;
                            u = c.V0;
                            c.V0 = t + u;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, t, u);
                            c.V0 = (uint)(short)b.ReadU16(c.V0 + 280);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 280, c.V0);
                            t = c.V0;
                            // The entry is scaled by four because the block at SP+80 holds words,
                            // so an entry value of 5 would read SP+100.
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                            t = c.SP;
                            u = c.V0;
                            c.V0 = t + u;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, t, u);
                            c.A3 = b.ReadU32(c.V0 + 80);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 80, c.A3);
                            c.S2 = 0x230000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                            goto L_L6;
                        }
                        // A1 is the byte at 0x80110000 + 23009, and A0 is the address 0x80110000 +
                        // 21804. V0 still holds 0x80110000 from the branch above.
                        c.A1 = b.ReadU8(c.V0 + 23009);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                        c.A0 = 0x80110000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        t = c.A0;
                        c.A0 = c.A0 + 21804;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(21804)), c.A0, t);
                        c.RA = 0x8003B2F0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CalcUsedPrice__11tCarManagers(c, m);
                        // The routine's result in V0 becomes the amount in A3, the fourth argument
                        // of the first DrawMoney call.
                        c.A3 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                        goto L_L5;
                    }
                    // When the virtual call returned 0, both stack words are 0x232323 and the
                    // amount is 0.
                    c.S1 = 0x230000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                    t = c.S1;
                    c.S1 = c.S1 | 0x2323;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, unchecked((ushort)(0x2323)), c.S1, t);
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                // L_L5 is reached from the CalcUsedPrice path and from the zero-result path. Both
                // still need the upper half of S2 before L_L6 completes it.
                L_L5:
                    c.S2 = 0x230000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                L_L6:
                    t = c.S2;
                    c.S2 = c.S2 | 0x2323;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, unchecked((ushort)(0x2323)), c.S2, t);
                    // The amount and label positions use only the x, y and w of the inner box. Its
                    // height of 23 is passed on only through the box address given to the outline
                    // call at the end of this block.
                    c.A0 = (uint)(short)b.ReadU16(c.SP + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 40, c.A0);
                    c.V0 = (uint)(short)b.ReadU16(c.SP + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 44, c.V0);
                    c.A1 = (uint)(short)b.ReadU16(c.SP + 42);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 42, c.A1);
                    c.A2 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    b.WriteU32(c.SP + 16, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
                    b.WriteU32(c.SP + 20, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
                    // DrawMoney gets x + w - 12 and y + 3 of the inner rectangle, with 6 as its
                    // third argument. For the inner rectangle (25, 90, 170, 23) that is 183 and
                    // 93.
                    t = c.A0;
                    u = c.V0;
                    c.A0 = t + u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t, u);
                    t = c.A0;
                    c.A0 = c.A0 - 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-12)), c.A0, t);
                    t = c.A1;
                    c.A1 = c.A1 + 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(3)), c.A1, t);
                    c.RA = 0x8003B334;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawMoney__Fiiilii(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A3 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    // From here S1 and S0 are reused as the constants 1 and 3, the stack arguments
                    // of both label calls. The label choice made above has already moved to A0.
                    c.S1 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
                    // These reads are zero-extended, and the shifts below rebuild signed
                    // halfwords, so a width stored as 0xFFF6 (-10) halves to -5.
                    c.V0 = b.ReadU16(c.SP + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 44, c.V0);
                    c.A1 = b.ReadU16(c.SP + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 40, c.A1);
                    c.A2 = b.ReadU16(c.SP + 42);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 42, c.A2);
                    c.S0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    b.WriteU32(c.SP + 16, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
                    b.WriteU32(c.SP + 20, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20, c.S0);
                    t = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t);
                    t = c.V0;
                    // Shifting left by 16 and then right by 17 halves the width as a signed
                    // halfword. This places the label at the horizontal middle of the inner
                    // rectangle: w = 170 gives x + 85.
                    c.V0 = (uint)((int)c.V0 >> 17);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 17, c.V0, t);
                    t = c.A1;
                    u = c.V0;
                    c.A1 = t + u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, t, u);
                    t = c.A1;
                    c.A1 = c.A1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, t);
                    t = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, t);
                    // A2 = inner y + 3, the row of the first amount. For the inner box (25, 90,
                    // 170, 23) the label is at (110, 93).
                    t = c.A2;
                    u = c.S0;
                    c.A2 = t + u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 16, c.A2, t, u);
                    t = c.A2;
                    c.A2 = c.A2 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, t);
                    t = c.A2;
                    c.A2 = (uint)((int)c.A2 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, t);
                    c.RA = 0x8003B37C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
                    // The inner box is reloaded from the frame because the label call lies between
                    // the two amount lines.
                    c.A0 = (uint)(short)b.ReadU16(c.SP + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 40, c.A0);
                    c.V1 = (uint)(short)b.ReadU16(c.SP + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 44, c.V1);
                    c.A1 = (uint)(short)b.ReadU16(c.SP + 42);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 42, c.A1);
                    // 0xbebe is written to SP+16 directly here. The second amount therefore gets
                    // it even when the virtual call returned 0, while the first amount's stack
                    // word is 0x232323 in that case.
                    t = 0;
                    c.V0 = 0xbebe;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)(0xbebe)), c.V0, t);
                    b.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    c.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The second amount line uses the word at 0x80110000 + 23972. It is drawn 13
                    // below the inner top, with 9 as the third argument and 0xbebe and S2 as the
                    // stack words.
                    c.A3 = b.ReadU32(c.V0 + 23972);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 23972, c.A3);
                    c.A2 = 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    b.WriteU32(c.SP + 20, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
                    t = c.A0;
                    u = c.V1;
                    c.A0 = t + u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, t, u);
                    t = c.A0;
                    c.A0 = c.A0 - 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-12)), c.A0, t);
                    t = c.A1;
                    // For the inner box (25, 90, 170, 23) the second amount is at (183, 103), 10
                    // rows below the first.
                    c.A1 = c.A1 + 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(13)), c.A1, t);
                    c.RA = 0x8003B3B0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawMoney__Fiiilii(c, m);
                    // The second label has first argument 124 and is placed at x + w/2 like the
                    // first, 13 lower.
                    c.A0 = 124;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.V0 = b.ReadU16(c.SP + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 44, c.V0);
                    c.A1 = b.ReadU16(c.SP + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 40, c.A1);
                    c.A2 = b.ReadU16(c.SP + 42);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 42, c.A2);
                    c.A3 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    // S1 and S0 still hold the 1 and 3 set before the first label and are not set
                    // again, so both label calls get the same stack words.
                    b.WriteU32(c.SP + 16, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
                    b.WriteU32(c.SP + 20, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20, c.S0);
                    t = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t);
                    t = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 17);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 17, c.V0, t);
                    t = c.A1;
                    u = c.V0;
                    c.A1 = t + u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, t, u);
                    t = c.A1;
                    c.A1 = c.A1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, t);
                    t = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, t);
                    // A2 = inner y + 13, the row of the second amount, so with inner y 90 the
                    // second label is at (110, 103).
                    t = c.A2;
                    c.A2 = c.A2 + 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(13)), c.A2, t);
                    t = c.A2;
                    c.A2 = c.A2 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, t);
                    t = c.A2;
                    c.A2 = (uint)((int)c.A2 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, t);
                    c.RA = 0x8003B3F0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
                    // A0 points at the inner box, whose height field still holds the 23 stored at
                    // the start of this block.
                    t = c.SP;
                    c.A0 = c.SP + 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(40)), c.A0, t);
                    c.RA = 0x8003B3F8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The inner rectangle is outlined only after both amounts and both labels are
                    // drawn. PSXDrawSquare then gets 0, the x, y and w of the working rectangle,
                    // and 10.
                    DrawShape_NFS4Rectangle__FR4RECT(c, m);
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.A1 = (uint)(short)b.ReadU16(c.SP + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 32, c.A1);
                    c.A2 = (uint)(short)b.ReadU16(c.SP + 34);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 34, c.A2);
                    c.A3 = (uint)(short)b.ReadU16(c.SP + 36);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 36, c.A3);
                    c.V0 = 10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    c.RA = 0x8003B414;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    PSXDrawSquare__Fiiiii(c, m);
                    goto L_L11;
                L_L7:
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    // S0 counts icons from 0. V0 holds it shifted left by 16, so the loop head
                    // gets the signed low halfword with a single arithmetic shift.
                    t = c.S0;
                    c.V0 = c.S0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, t);
                    while (true)
                    {
                        // Interrupts.Poll runs at the top of every loop pass, so a pending
                        // interrupt is serviced while the loop runs.
                        Interrupts.Poll(c, m);
                        t = c.V0;
                        // A2 is the icon index i. The loop leaves for L_L11 once i reaches 3, so
                        // indices 0, 1 and 2 are drawn, each with its own mask.
                        c.A2 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, t);
                        t = c.A2;
                        c.V0 = (int)c.A2 < 3 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, unchecked((short)(3)), c.V0, t);
                        if (c.V0 == 0)
                        {
                            t = c.A2;
                            c.V0 = c.A2 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, t);
                            goto L_L11;
                        }
                        t = c.A2;
                        c.V0 = c.A2 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, t);
                        t = c.SP;
                        // A1 = SP+288 + 2i addresses the i-th mask of the second copy, so i = 2
                        // gives SP+292.
                        c.V1 = c.SP + 288;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)(288)), c.V1, t);
                        t = c.V1;
                        u = c.V0;
                        c.A1 = t + u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 2, c.A1, t, u);
                        // T3 keeps the byte at SP+244 for this pass. It is tested against the same
                        // mask twice, once for the fifth argument and once for the second.
                        c.T3 = b.ReadU8(c.SP + 244);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                        c.V0 = (uint)(short)b.ReadU16(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
                        t = c.T3;
                        u = c.V0;
                        c.V0 = t & u;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 11, 2, c.V0, t, u);
                        // An icon whose mask from the SP+288 copy shares a bit with the byte at
                        // SP+244 gets 0 as its fifth argument and 0x410 as its second. An icon
                        // with no shared bit gets 0x60 and 0x411.
                        if (c.V0 != 0)
                        {
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        }
                        else
                        {
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            c.A0 = 0x60;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        c.V1 = 0x66660000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        t = c.V1;
                        c.V1 = c.V1 | 0x6667;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(0x6667)), c.V1, t);
                        t = 0;
                        c.V0 = 0xbebe;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)(0xbebe)), c.V0, t);
                        t = c.S0;
                        c.S0 = c.S0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(1)), c.S0, t);
                        // The word at SP+260 is the second field of the block at SP+256, whose
                        // address is passed as the seventh argument. It is set to 0xbebe on every
                        // pass.
                        b.WriteU32(c.SP + 260, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 260, c.V0);
                        c.V0 = 0x80140000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // A1 now takes the mask value itself in place of its address. The AND with
                        // T3 further down turns it into the second argument.
                        c.A1 = (uint)(short)b.ReadU16(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1, c.A1);
                        // T2 and A3 take the working x and y. Every icon row sits 6 below y, so
                        // with y 20 the icons are drawn at row 26.
                        c.T2 = (uint)(short)b.ReadU16(c.SP + 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(10, c.SP + 32, c.T2);
                        c.A3 = (uint)(short)b.ReadU16(c.SP + 34);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 34, c.A3);
                        // T1 is the word at 0x80140000 - 4212. Only T1 >> 4 is used, and only
                        // through its remainder by 10.
                        c.T1 = b.ReadU32(c.V0 - 4212);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 - 4212, c.T1);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The sixth argument, 1, goes to SP+20 here. The fifth, 0 or 0x60, is
                        // stored at SP+16 and the seventh, SP+256, at SP+24 a few lines later, all
                        // before the call.
                        b.WriteU32(c.SP + 20, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        t = c.SP;
                        c.V0 = c.SP + 256;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(256)), c.V0, t);
                        b.WriteU32(c.SP + 16, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16, c.A0);
                        t = c.A2;
                        c.A0 = c.A2 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 2, c.A0, t);
                        t = c.T1;
                        c.T0 = (uint)((int)c.T1 >> 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 9, 4, c.T0, t);
                        t = c.T0;
                        u = c.V1;
                        p = (long)(int)t * (long)(int)u;
                        c.LO = (uint)p;
                        c.HI = (uint)(p >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 3, c.HI, c.LO, t, u, true);
                        t = c.A0;
                        u = c.A2;
                        c.A0 = t + u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, t, u);
                        t = c.A0;
                        // A2 = i*40 + 33 is computed as (i*5) << 3 plus 33, while A0 keeps i*10
                        // for the first argument. For i = 1 and x = 20, the icon x is 93.
                        c.A2 = c.A0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 4, 3, c.A2, t);
                        t = c.A2;
                        c.A2 = c.A2 + 33;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(33)), c.A2, t);
                        t = c.A0;
                        c.A0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, t);
                        b.WriteU32(c.SP + 24, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                        t = c.T3;
                        u = c.A1;
                        c.A1 = t & u;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 11, 5, c.A1, t, u);
                        t = c.A1;
                        // SLTIU against 1 turns the masked value into 1 when it is zero and 0
                        // otherwise; OR-ing that into 0x410 gives the second argument.
                        c.A1 = c.A1 < 1u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 5, unchecked((ushort)(1)), c.A1, t);
                        t = c.A1;
                        c.A1 = c.A1 | 0x410;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)(0x410)), c.A1, t);
                        // Icon x = working x + 40i + 33, so the three icons start 40 apart: with x
                        // 10 they are at 43, 83 and 123.
                        t = c.T2;
                        u = c.A2;
                        c.A2 = t + u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 10, 6, c.A2, t, u);
                        t = c.A3;
                        c.A3 = c.A3 + 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(6)), c.A3, t);
                        t = c.T1;
                        c.T1 = (uint)((int)c.T1 >> 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, 31, c.T1, t);
                        // T4 is the high word of T0 * 0x66666667, which is T0 * 0.4 rounded down.
                        // For T0 = 58 that is 23, and 23 >> 2 gives the quotient 5.
                        c.T4 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                        // HI of T0 times 0x66666667, shifted right by 2, minus the sign of T1
                        // (which matches the sign of T0) is T0 divided by 10, rounded toward zero.
                        // The lines below subtract ten times that quotient, which leaves T0 mod 10
                        // with T0's sign, in -9..9. For T1 = 928: T0 = 58, quotient 5, remainder
                        // 8, so the first argument becomes 10*i + 106.
                        t = c.T4;
                        c.V1 = (uint)((int)c.T4 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 12, 2, c.V1, t);
                        t = c.V1;
                        u = c.T1;
                        c.V1 = t - u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 9, c.V1, t, u);
                        t = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t);
                        t = c.V0;
                        u = c.V1;
                        c.V0 = t + u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, u);
                        t = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t);
                        // For a negative word the remainder is negative too. With T1 = -928: T0 =
                        // -58, the high word of the product is -24, -24 >> 2 = -6, subtracting -1
                        // gives -5, and -58 - (-50) = -8, so the first argument becomes 10*i + 90.
                        t = c.T0;
                        u = c.V0;
                        c.T0 = t - u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 2, c.T0, t, u);
                        t = c.T0;
                        c.T0 = c.T0 + 98;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(98)), c.T0, t);
                        t = c.A0;
                        u = c.T0;
                        c.A0 = t + u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 8, c.A0, t, u);
                        c.RA = 0x8003B4F0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The first argument steps by 10 per icon on top of the shared remainder,
                        // so for T1 = 928 the three icons get 106, 116 and 126.
                        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                        t = c.S0;
                        c.V0 = c.S0 << 16;
                        // S0 was incremented before the call, so V0 now carries the next index
                        // back to the loop head.
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, t);
                    }
                L_L8:
                    c.V1 = (uint)(short)b.ReadU16(c.S3 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 16, c.V1);
                    c.V0 = 0x80;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    }
                    else
                    {
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        t = c.S0;
                        c.V0 = c.S0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, t);
                        // This is the same three-icon loop as in the performance panel, placed 100
                        // further right (offset 133 instead of 33).
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            t = c.V0;
                            c.A2 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, t);
                            t = c.A2;
                            c.V0 = (int)c.A2 < 3 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, unchecked((short)(3)), c.V0, t);
                            if (c.V0 == 0)
                            {
                                t = c.A2;
                                c.V0 = c.A2 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, t);
                                break;
                            }
                            t = c.A2;
                            c.V0 = c.A2 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, t);
                            t = c.SP;
                            c.V1 = c.SP + 288;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)(288)), c.V1, t);
                            t = c.V1;
                            u = c.V0;
                            c.A1 = t + u;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 2, c.A1, t, u);
                            c.T3 = b.ReadU8(c.SP + 244);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                            c.V0 = (uint)(short)b.ReadU16(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
                            t = c.T3;
                            u = c.V0;
                            c.V0 = t & u;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 11, 2, c.V0, t, u);
                            if (c.V0 != 0)
                            {
                                c.A0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            }
                            else
                            {
                                c.A0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                c.A0 = 0x60;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            }
                            c.V1 = 0x66660000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            t = c.V1;
                            c.V1 = c.V1 | 0x6667;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(0x6667)), c.V1, t);
                            t = 0;
                            c.V0 = 0xbebe;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)(0xbebe)), c.V0, t);
                            t = c.S0;
                            c.S0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(1)), c.S0, t);
                            b.WriteU32(c.SP + 260, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 260, c.V0);
                            c.V0 = 0x80140000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A1 = (uint)(short)b.ReadU16(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1, c.A1);
                            c.T2 = (uint)(short)b.ReadU16(c.SP + 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(10, c.SP + 32, c.T2);
                            c.A3 = (uint)(short)b.ReadU16(c.SP + 34);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 34, c.A3);
                            c.T1 = b.ReadU32(c.V0 - 4212);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 - 4212, c.T1);
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            b.WriteU32(c.SP + 20, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                            t = c.SP;
                            c.V0 = c.SP + 256;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(256)), c.V0, t);
                            b.WriteU32(c.SP + 16, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16, c.A0);
                            t = c.A2;
                            c.A0 = c.A2 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 2, c.A0, t);
                            t = c.T1;
                            c.T0 = (uint)((int)c.T1 >> 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 9, 4, c.T0, t);
                            t = c.T0;
                            u = c.V1;
                            p = (long)(int)t * (long)(int)u;
                            c.LO = (uint)p;
                            c.HI = (uint)(p >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 3, c.HI, c.LO, t, u, true);
                            t = c.A0;
                            u = c.A2;
                            c.A0 = t + u;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, t, u);
                            t = c.A0;
                            c.A2 = c.A0 << 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 4, 3, c.A2, t);
                            t = c.A2;
                            // This uses 133 where the performance loop uses 33, so with x 10 the
                            // icons are at 143, 183 and 223.
                            c.A2 = c.A2 + 133;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(133)), c.A2, t);
                            t = c.A0;
                            c.A0 = c.A0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, t);
                            b.WriteU32(c.SP + 24, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                            t = c.T3;
                            u = c.A1;
                            c.A1 = t & u;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 11, 5, c.A1, t, u);
                            t = c.A1;
                            c.A1 = c.A1 < 1u ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 5, unchecked((ushort)(1)), c.A1, t);
                            t = c.A1;
                            c.A1 = c.A1 | 0x410;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)(0x410)), c.A1, t);
                            t = c.T2;
                            u = c.A2;
                            c.A2 = t + u;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 10, 6, c.A2, t, u);
                            t = c.A3;
                            c.A3 = c.A3 + 6;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(6)), c.A3, t);
                            t = c.T1;
                            c.T1 = (uint)((int)c.T1 >> 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, 31, c.T1, t);
                            c.T4 = c.HI;
                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                            // This is the same quotient-by-10 step as in the performance loop. The
                            // first argument is 10*i + 98 plus the remainder of (T1 >> 4) by 10,
                            // so it lies between 89 + 10*i and 107 + 10*i.
                            t = c.T4;
                            c.V1 = (uint)((int)c.T4 >> 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 12, 2, c.V1, t);
                            t = c.V1;
                            u = c.T1;
                            c.V1 = t - u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 9, c.V1, t, u);
                            t = c.V1;
                            c.V0 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t);
                            t = c.V0;
                            u = c.V1;
                            c.V0 = t + u;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, u);
                            t = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t);
                            t = c.T0;
                            u = c.V0;
                            c.T0 = t - u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 8, 2, c.T0, t, u);
                            t = c.T0;
                            c.T0 = c.T0 + 98;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(98)), c.T0, t);
                            t = c.A0;
                            u = c.T0;
                            c.A0 = t + u;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 8, c.A0, t, u);
                            c.RA = 0x8003B5D8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                            t = c.S0;
                            c.V0 = c.S0 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, t);
                        }
                        // In the title call, A1 = x + w/2 and A2 = y + 24 of the working
                        // rectangle. It has 2 as the fourth and fifth arguments and 3 as the
                        // sixth.
                        c.A3 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        // S0 keeps the upper half 0x80050000 so that the record pointer at +7904
                        // can be read before and after the title call from the same base.
                        c.S0 = 0x80050000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        c.A0 = b.ReadU16(c.SP + 36);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 36, c.A0);
                        c.V1 = b.ReadU16(c.SP + 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 32, c.V1);
                        c.V0 = b.ReadU16(c.SP + 34);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 34, c.V0);
                        // With a working rectangle of (10, 20, 200, 100) the title is at (110,
                        // 44): the shift pair halves the width to 100, and 20 + 24 = 44.
                        t = c.A0;
                        c.A1 = c.A0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 16, c.A1, t);
                        t = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 17);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 17, c.A1, t);
                        t = c.V1;
                        u = c.A1;
                        c.A1 = t + u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 5, c.A1, t, u);
                        t = c.A1;
                        c.A1 = c.A1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, t);
                        t = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, t);
                        t = c.V0;
                        c.A2 = c.V0 + 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)(24)), c.A2, t);
                        t = c.A2;
                        c.A2 = c.A2 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, t);
                        t = c.A2;
                        c.A2 = (uint)((int)c.A2 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, t);
                        // The text box at SP+40 is x + 30, y + 35, w - 60, h - 75. With (10, 20,
                        // 200, 100) it is (40, 55, 140, 25). A working rectangle narrower than 60
                        // or shorter than 75 gives it zero or negative size.
                        t = c.V0;
                        c.V0 = c.V0 + 35;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(35)), c.V0, t);
                        b.WriteU16(c.SP + 42, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0);
                        c.V0 = b.ReadU16(c.SP + 38);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 38, c.V0);
                        t = c.V1;
                        c.V1 = c.V1 + 30;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(30)), c.V1, t);
                        b.WriteU16(c.SP + 40, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 40, c.V1);
                        // V1 is the record pointer stored at 0x80050000 + 7904. The title reads a
                        // full word at +7996 of that record, while the wrapped text and the status
                        // label read only the signed halfword there.
                        c.V1 = b.ReadU32(c.S0 + 7904);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 7904, c.V1);
                        t = c.A0;
                        c.A0 = c.A0 - 60;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-60)), c.A0, t);
                        b.WriteU16(c.SP + 44, (ushort)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 44, c.A0);
                        t = c.V0;
                        c.V0 = c.V0 - 75;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-75)), c.V0, t);
                        b.WriteU16(c.SP + 46, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46, c.V0);
                        // The title's first argument is the word at 7996 of that record plus 151,
                        // truncated to a signed halfword. Only the low halfword of the word
                        // affects the result.
                        c.A0 = b.ReadU32(c.V1 + 7996);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 7996, c.A0);
                        c.V0 = c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                        b.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.SP + 20, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        t = c.A0;
                        // With a word of 2 at +7996 the title's first argument is 153.
                        c.A0 = c.A0 + 151;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(151)), c.A0, t);
                        t = c.A0;
                        c.A0 = c.A0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t);
                        t = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t);
                        c.RA = 0x8003B660;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
                        // The record pointer and its halfword are reloaded after the title call
                        // instead of being kept in registers.
                        c.V0 = b.ReadU32(c.S0 + 7904);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 7904, c.V0);
                        c.V0 = (uint)(short)b.ReadU16(c.V0 + 7996);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 7996, c.V0);
                        // The first argument of the wrapped text is that halfword plus 176. When
                        // the halfword is 1 (sum 177) and the signed byte at SP+48 is 12 or 10, it
                        // is 65 instead. For any other halfword, the byte at SP+48 has no effect.
                        t = c.V0;
                        c.A0 = c.V0 + 176;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(176)), c.A0, t);
                        c.V0 = 0xb1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Only the sum 0xb1 goes on to the byte test; other sums keep their value
                        // and are only sign-extended at L_L9.
                        if (c.A0 != c.V0)
                        {
                            c.V0 = 0xc;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 0xc;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // The byte at SP+48 is sign-extended, so 0xF4 reads as -12 and matches
                            // neither 12 nor 10.
                            c.V1 = (uint)(sbyte)b.ReadU8(c.SP + 48);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 0xa;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0xa;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.V1 != c.V0)
                                {
                                    // A byte that is neither 12 nor 10 keeps 177: A0 is shifted
                                    // here and the jump skips the replacement with 65.
                                    t = c.A0;
                                    c.A0 = c.A0 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t);
                                    goto L_L9;
                                }
                                t = c.A0;
                                c.A0 = c.A0 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t);
                            }
                            // This is reached for a byte of 12 directly and for a byte of 10
                            // through the else branch; in both cases it replaces the 177.
                            c.A0 = 0x41;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        t = c.A0;
                        c.A0 = c.A0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, t);
                    L_L9:
                        t = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t);
                        t = c.SP;
                        c.A1 = c.SP + 40;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(40)), c.A1, t);
                        c.A2 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.A3 = 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        c.RA = 0x8003B6B4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // WordWrap gets the text box at SP+40, with 2 and 8 as its other
                        // arguments.
                        FETextRender_WordWrap__FsR4RECT14tMenuTextState13tMenuTextType(c, m);
                        c.V0 = 0x80050000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = b.ReadU32(c.V0 + 7904);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
                        c.V0 = (uint)(short)b.ReadU16(c.V0 + 7996);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 7996, c.V0);
                        // V1 = SP + 2 * halfword, and the load below adds 288 to pick that entry
                        // of the second copy, so a halfword of 2 reads the mask at SP+292.
                        t = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t);
                        t = c.SP;
                        u = c.V0;
                        c.V1 = t + u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 2, c.V1, t, u);
                        // The status label is 161 when the byte at SP+244 shares a bit with the
                        // SP+288 entry chosen by the same halfword. Otherwise it is 160 when the
                        // byte at 0x80140000 - 1111 is 35, and 159 for any other value.
                        c.V0 = b.ReadU8(c.SP + 244);
                        // The byte and the mask both come from the frame. When the halfword is 0,
                        // 1 or 2, this test therefore gives the same result as the mask test of
                        // the icon with that index drawn just above.
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = (uint)(short)b.ReadU16(c.V1 + 288);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 288, c.V1);
                        t = c.V0;
                        u = c.V1;
                        c.V0 = t & u;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t, u);
                        if (c.V0 != 0)
                        {
                            c.S0 = 161;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        }
                        else
                        {
                            c.S0 = 161;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            c.V0 = 0x80140000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // This byte is read only when no bit is shared, so it can never
                            // replace a 161.
                            c.V1 = b.ReadU8(c.V0 - 1111);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = 35;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 != c.V0)
                            {
                                c.S0 = 159;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            }
                            else
                            {
                                c.S0 = 159;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                                c.S0 = 160;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            }
                        }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A3 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        // These reads are zero-extended, and the sums are cut to signed halfwords
                        // below. With (10, 20, 200, 100) the status label is at (195, 100).
                        c.A1 = b.ReadU16(c.SP + 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 32, c.A1);
                        c.V1 = b.ReadU16(c.SP + 36);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 36, c.V1);
                        c.A2 = b.ReadU16(c.SP + 34);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 34, c.A2);
                        c.T0 = b.ReadU16(c.SP + 38);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.SP + 38, c.T0);
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.SP + 20, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        // The status label is placed at x + w - 15 and y + h - 20 of the working
                        // rectangle, with 1, 2 and 3 as its remaining arguments.
                        t = c.A1;
                        u = c.V1;
                        c.A1 = t + u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, t, u);
                        t = c.A1;
                        c.A1 = c.A1 - 15;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-15)), c.A1, t);
                        t = c.A1;
                        c.A1 = c.A1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, t);
                        t = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, t);
                        t = c.A2;
                        u = c.T0;
                        c.A2 = t + u;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 8, c.A2, t, u);
                        t = c.A2;
                        c.A2 = c.A2 - 20;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-20)), c.A2, t);
                        t = c.A2;
                        c.A2 = c.A2 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, t);
                        t = c.A2;
                        c.A2 = (uint)((int)c.A2 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, t);
                        c.RA = 0x8003B74C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
                    }
                    // This runs whatever the progress. An inner rectangle (x + 15, y + 20, w - 30,
                    // h - 25) is outlined only when the working rectangle is at least 67 wide and
                    // 51 high. Both tests are signed, so a negative size skips it as well. It
                    // overwrites the text box at SP+40. For (10, 20, 200, 100) it is (25, 40, 170,
                    // 75).
                    c.V0 = (uint)(short)b.ReadU16(c.SP + 36);
                    // The width is read twice: V0 sign-extended for the signed test, and A1
                    // zero-extended for w - 30, which is stored as a halfword anyway.
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 36, c.V0);
                    c.A1 = b.ReadU16(c.SP + 36);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 36, c.A1);
                    t = c.V0;
                    c.V0 = (int)c.V0 < 67 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(67)), c.V0, t);
                    if (c.V0 != 0)
                        goto L_L11;
                    // Widths of 66 or less and heights of 50 or less are turned away, so the inner
                    // rectangle is at least 37 wide and 26 high whenever it is outlined.
                    c.V0 = (uint)(short)b.ReadU16(c.SP + 38);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 38, c.V0);
                    c.V1 = b.ReadU16(c.SP + 38);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 38, c.V1);
                    t = c.V0;
                    c.V0 = (int)c.V0 < 51 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(51)), c.V0, t);
                    if (c.V0 != 0)
                    {
                        t = c.SP;
                        c.A0 = c.SP + 40;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(40)), c.A0, t);
                        goto L_L11;
                    }
                    t = c.SP;
                    c.A0 = c.SP + 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(40)), c.A0, t);
                    t = c.A1;
                    c.V0 = c.A1 - 30;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)(-30)), c.V0, t);
                    b.WriteU16(c.SP + 44, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44, c.V0);
                    t = c.V1;
                    c.V0 = c.V1 - 25;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-25)), c.V0, t);
                    b.WriteU16(c.SP + 46, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46, c.V0);
                    c.V0 = b.ReadU16(c.SP + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32, c.V0);
                    c.V1 = b.ReadU16(c.SP + 34);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 34, c.V1);
                    t = c.V0;
                    c.V0 = c.V0 + 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(15)), c.V0, t);
                    t = c.V1;
                    c.V1 = c.V1 + 20;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(20)), c.V1, t);
                    b.WriteU16(c.SP + 40, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
                    b.WriteU16(c.SP + 42, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 42, c.V1);
                    c.RA = 0x8003B7A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawShape_NFS4Rectangle__FR4RECT(c, m);
                    goto L_L11;
                L_L10:
                    if (c.S1 != 0)
                    {
                        // With a nonzero result the block at SP+48 goes to DrawSliders as the
                        // virtual call left it. With a zero result, 20 of its bytes are cleared
                        // first.
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        c.S0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        t = c.SP;
                        // A2 holds the block base SP+48 for the whole nested loop. Each cleared
                        // byte is at A2 + s0 + 5*a0 + 48, where s0 is the column from S0 and a0
                        // the slot.
                        c.A2 = c.SP + 48;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)(48)), c.A2, t);
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            t = c.S0;
                            c.V0 = c.S0 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, t);
                            t = c.V0;
                            c.A1 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, t);
                            // The inner loop walks a0 from 0 to 3 with a stride of five bytes. V1
                            // is computed from the old a0 before it is incremented, so the write
                            // after the break covers the a0 = 3 slot. Together with the outer loop
                            // over 0..4, this zeroes the 20 bytes at SP+96..SP+115, which are
                            // block offsets 48 to 67 from SP+48. For outer 2 and inner 3, the byte
                            // is at block offset 48 + 2 + 15 = 65.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                t = c.A0;
                                c.V0 = c.A0 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, t);
                                t = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t);
                                t = c.V0;
                                c.V1 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, t);
                                t = c.V1;
                                u = c.V0;
                                c.V1 = t + u;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t, u);
                                t = c.A1;
                                u = c.V1;
                                c.V1 = t + u;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 3, c.V1, t, u);
                                t = c.A2;
                                u = c.V1;
                                c.V1 = t + u;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 3, c.V1, t, u);
                                t = c.A0;
                                c.V0 = c.A0 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)(1)), c.V0, t);
                                c.A0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                                t = c.V0;
                                c.V0 = c.V0 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t);
                                t = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t);
                                t = c.V0;
                                c.V0 = (int)c.V0 < 4 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(4)), c.V0, t);
                                if (c.V0 == 0)
                                    break;
                                // This store inside the loop covers slots 0, 1 and 2 of the
                                // current column.
                                b.WriteU8(c.V1 + 48, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 48, 0u);
                            }
                            // This is the write for the a0 = 3 slot, which the inner loop leaves
                            // out because it breaks before storing. Dropping this line would leave
                            // one byte per column uncleared.
                            b.WriteU8(c.V1 + 48, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 48, 0u);
                            t = c.S0;
                            c.V0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(1)), c.V0, t);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            t = c.V0;
                            c.V0 = c.V0 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t);
                            t = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t);
                            t = c.V0;
                            c.V0 = (int)c.V0 < 5 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(5)), c.V0, t);
                            if (c.V0 == 0)
                                break;
                            // A0 is set back to 0 only when another column follows. Without this
                            // reset the next column would start at a0 = 4, skip the inner stores
                            // and write one byte at A2 + 68 + s0, past the 20-byte area.
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        }
                        // A0 is cleared and then given the screen pointer, so both branches reach
                        // the call with A0 = S2.
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    }
                    t = c.SP;
                    c.A1 = c.SP + 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(48)), c.A1, t);
                    // DrawSliders gets the screen pointer in A0, the block SP+48 in A1, and the
                    // working x + 13 and y + 4 in A2 and A3. With (10, 20, 200, 100) those are 23
                    // and 24.
                    c.A2 = b.ReadU16(c.SP + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 32, c.A2);
                    c.A3 = b.ReadU16(c.SP + 34);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 34, c.A3);
                    t = c.A2;
                    c.A2 = c.A2 + 13;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(13)), c.A2, t);
                    t = c.A2;
                    c.A2 = c.A2 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, t);
                    t = c.A2;
                    c.A2 = (uint)((int)c.A2 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, t);
                    t = c.A3;
                    c.A3 = c.A3 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(4)), c.A3, t);
                    t = c.A3;
                    c.A3 = c.A3 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, t);
                    t = c.A3;
                    c.A3 = (uint)((int)c.A3 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, t);
                    c.RA = 0x8003B840;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawSliders__16tScreenCarSelectR8tCarInfoss(c, m);
                }
            // All five panel blocks, and types outside 0..6, reach here with SP+32 still holding
            // the working rectangle. The type is read again from the record, so type 0 draws no
            // frame, while negative types and types of 7 or more do.
            L_L11:
                c.V0 = (uint)(short)b.ReadU16(c.S3 + 22);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 22, c.V0);
                if (c.V0 == 0)
                {
                    t = c.SP;
                    c.A0 = c.SP + 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(32)), c.A0, t);
                }
                else
                {
                    t = c.SP;
                    c.A0 = c.SP + 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(32)), c.A0, t);
                    // The translucent frame gets the working rectangle in A0 and 1 in A1, with no
                    // stack words.
                    c.A1 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 0x8003B858;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawShape_NFS4TransRectangle__FR4RECTs(c, m);
                }
            }
            // These restores read at SP-relative offsets, so they must all come before the 320
            // bytes are released.
            c.RA = b.ReadU32(c.SP + 312);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 312, c.RA);
            c.S3 = b.ReadU32(c.SP + 308);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 308, c.S3);
            c.S2 = b.ReadU32(c.SP + 304);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 304, c.S2);
            c.S1 = b.ReadU32(c.SP + 300);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 300, c.S1);
            c.S0 = b.ReadU32(c.SP + 296);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 296, c.S0);
            // SP is raised by the same 320 bytes reserved at entry, so the caller gets its own
            // stack pointer back.
            t = c.SP;
            c.SP = c.SP + 320;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(320)), c.SP, t);
        }
    }
}
