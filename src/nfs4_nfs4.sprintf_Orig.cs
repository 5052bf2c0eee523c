/*
 * Formats text into a destination buffer in emulated memory, as C sprintf does, working entirely
 * on the registers of an emulated MIPS CpuContext: A0 is the destination, A1 the format string,
 * and A2, A3 and any further stack words are the variable arguments. Plain characters are copied
 * straight out. Each percent sequence has its flags, width, precision and size modifiers parsed
 * into a small record on the emulated stack, its value rendered backwards into a scratch area in
 * the same frame, and the result padded and copied out with memmove. Register S2 counts output
 * bytes for the whole call and is returned in V0 after a terminating NUL is written. When
 * Pgxp.CpuTracking is on, every register and memory step is also reported to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Entry follows the emulated calling convention: SP must point at a frame whose first 16
        /// bytes are the argument home area, because A1 to A3 are spilled there so that the third
        /// and later arguments form one contiguous word list. RA and S0 to S7 are saved and
        /// restored on the normal exit, V0 returns the output length, and A0 to A3, V1, T0, At, HI
        /// and LO may be changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void sprintf_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            // The memory interface is cast to PSMemory to reach its byte, halfword and word
            // accessors; passing any other IMemory implementation throws InvalidCastException at
            // this cast.
            PSMemory b = (PSMemory)m;
            // prev holds a register's value before it is updated, so the tracking calls can see
            // both the old and new values. lhs and rhs hold the operands of two-input steps, and
            // product receives the 64-bit unsigned multiply used for division by ten.
            uint prev, lhs, rhs;
            ulong product;
            // A1, A2 and A3 are spilled into the caller's home slots at SP+4, SP+8 and SP+12. Once
            // the 592-byte frame is allocated, these become SP+596, SP+600 and SP+604, so the
            // format pointer sits just below the first variadic word and the variadic words
            // continue upward into any stack arguments.
            b.WriteU32(c.SP + 4,c.A1);;
            // Each guarded call of this form reports the step just performed to PgxpCpu using
            // register numbers (5 is A1, 29 is SP, 31 is RA). Editing an operation therefore means
            // editing the tracking call that follows it, so that the two stay matched.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5,c.SP + 4, c.A1);};
            b.WriteU32(c.SP + 8,c.A2);;
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6,c.SP + 8, c.A2);};
            b.WriteU32(c.SP + 12,c.A3);;
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7,c.SP + 12, c.A3);};
            prev = c.SP;
            // Frame layout used below: SP+528 is the flags word, with byte 529 doubling as the
            // sign character; 532 is the field width; 536 is the precision; 544 points at the next
            // variadic word; 552 to 584 hold saved registers; and 596 is the format cursor. Bytes
            // below 528 form a scratch area that numeric conversions fill downward.
            c.SP = c.SP - 592;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,-592, c.SP, prev);};
            // S4 is saved before it is reused for the destination. RA and the other S registers
            // are saved next, and L24 reloads all nine from these slots.
            b.WriteU32(c.SP + 568,c.S4);;
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20,c.SP + 568, c.S4);};
            // S4 is the destination base for the whole call; every output byte goes to S4 + S2.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20,4, c.S4);};
            prev = c.SP;
            // SP+600 is the home slot of A2, the first variadic word. This address is stored at
            // SP+544 below.
            c.V0 = c.SP + 600;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,29,600, c.V0, prev);};
            b.WriteU32(c.SP + 584,c.RA);;
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,c.SP + 584, c.RA);};
            b.WriteU32(c.SP + 580,c.S7);;
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23,c.SP + 580, c.S7);};
            b.WriteU32(c.SP + 576,c.S6);;
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22,c.SP + 576, c.S6);};
            b.WriteU32(c.SP + 572,c.S5);;
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21,c.SP + 572, c.S5);};
            b.WriteU32(c.SP + 564,c.S3);;
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19,c.SP + 564, c.S3);};
            b.WriteU32(c.SP + 560,c.S2);;
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18,c.SP + 560, c.S2);};
            b.WriteU32(c.SP + 556,c.S1);;
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17,c.SP + 556, c.S1);};
            b.WriteU32(c.SP + 552,c.S0);;
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,c.SP + 552, c.S0);};
            // This is the same slot that was written above as the caller's SP+4. It serves as the
            // format cursor, which is read, incremented and written back at every character fetch.
            b.WriteU32(c.SP + 596,c.A1);;
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5,c.SP + 596, c.A1);};
            // SP+544 is the argument cursor. Each case that consumes an argument reads the word it
            // points to and stores the cursor back 4 bytes higher.
            b.WriteU32(c.SP + 544,c.V0);;
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 544, c.V0);};
            // Every format byte is loaded sign-extended. Bytes above 127 therefore become large
            // unsigned values that never equal any flag, digit or conversion character compared
            // below.
            c.A1 = (uint)(sbyte)b.ReadU8(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5);};
            // An empty format skips the loop entirely: S2 stays 0, L24 writes a single NUL at the
            // destination, and 0 is returned.
            if (c.A1 == 0) {
                c.S2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18,0, c.S2);};
            } else {
                // S2 counts bytes written so far. It is the offset for every write, the value
                // stored by the count-store case, and the return value.
                c.S2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18,0, c.S2);};
                // Character constants are kept in saved registers for the whole loop: S7 is '-',
                // S6 is '+', S5 is ' ' (also the padding byte), and S3 is '0' (used for zero
                // padding and the octal and hex prefixes).
                c.S7 = 45;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(23,c.S7);};
                c.S6 = 43;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(22,c.S6);};
                c.S5 = 32;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(21,c.S5);};
                c.S3 = 48;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(19,c.S3);};
                // V0 holds '%' for the first comparison. It is overwritten inside the loop, so it
                // is reloaded before each new pass.
                c.V0 = 37;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                while (true) {;
                    // Main loop: one pass per format character, with A1 holding the current
                    // character. This loop and every inner loop call Interrupts.Poll at the top of
                    // each iteration.
                    Interrupts.Poll(c,m);
                    // For a plain character, only the destination address is computed here. The
                    // write and the S2 increment happen after the if/else, in a step shared with
                    // the literal "%%" path.
                    if (c.A1 != c.V0) {
                        lhs = c.S4;
                        rhs = c.S2;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2,20, 18, c.V0, lhs,rhs);};
                    } else {
                        lhs = c.S4;
                        rhs = c.S2;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2,20, 18, c.V0, lhs,rhs);};
                        // Each conversion starts by copying a 12-byte default record from a fixed
                        // address in emulated memory into SP+528..539. This resets the flags, sign
                        // byte, width and precision left over from the previous conversion.
                        c.A1 = 2148663296;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1);};
                        prev = c.A1;
                        c.A1 = c.A1 + 18300;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5,5,18300, c.A1,prev);};
                        // The three words land in the flags word (including sign byte 529), the
                        // width and the precision. The later OR masks, all 128 or below, only
                        // touch byte 528, so they never disturb the sign byte.
                        c.V0 = b.ReadU32((c.A1) + 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.A1 + 0, c.V0);};
                        c.V1 = b.ReadU32((c.A1) + 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.A1 + 4, c.V1);};
                        c.A0 = b.ReadU32((c.A1) + 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.A1 + 8, c.A0);};
                        b.WriteU32(c.SP + 528,c.V0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 528, c.V0);};
                        b.WriteU32(c.SP + 532,c.V1);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,c.SP + 532, c.V1);};
                        b.WriteU32(c.SP + 536,c.A0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4,c.SP + 536, c.A0);};
                        // V1 holds '#' for the flag comparisons. It is reused for other values
                        // once the loop ends.
                        c.V1 = 35;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3,c.V1);};
                        while (true) {;
                            Interrupts.Poll(c,m);
                            // A2 keeps the cursor value from before the increment. Code after the
                            // loop addresses the following character as A2+2, relative to this
                            // value.
                            c.A2 = b.ReadU32((c.SP) + 596);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6,c.SP + 596, c.A2);};
                            prev = c.A2;
                            c.V0 = c.A2 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,6,1, c.V0, prev);};
                            b.WriteU32(c.SP + 596,c.V0);;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 596, c.V0);};
                            c.A1 = (uint)(sbyte)b.ReadU8((c.A2) + 1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5);};
                            // Repeated flags are harmless, since ORing a bit twice and rewriting
                            // the sign byte give the same result. For example, "%--+5d" leaves
                            // flags 1|2.
                            if (c.A1 == c.S7) {
                                c.V0 = b.ReadU32((c.SP) + 528);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 528, c.V0);};
                                prev = c.V0;
                                c.V0 = c.V0 | 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,1, c.V0, prev);};
                                b.WriteU32(c.SP + 528,c.V0);;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 528, c.V0);};
                            } else if (c.A1 == c.S6) {
                                c.V0 = b.ReadU32((c.SP) + 528);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 528, c.V0);};
                                prev = c.V0;
                                c.V0 = c.V0 | 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,2, c.V0, prev);};
                                b.WriteU32(c.SP + 528,c.V0);;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 528, c.V0);};
                            } else if (c.A1 == c.S5) {
                                // The space flag writes only byte 529. For a non-negative signed
                                // value, the '+' flag is applied later by overwriting this byte,
                                // so '+' wins when both are given.
                                b.WriteU8(c.SP + 529,(byte)c.A1);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 529, c.A1);};
                            } else if (c.A1 == c.V1) {
                                c.V0 = b.ReadU32((c.SP) + 528);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 528, c.V0);};
                                prev = c.V0;
                                c.V0 = c.V0 | 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,4, c.V0, prev);};
                                b.WriteU32(c.SP + 528,c.V0);;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 528, c.V0);};
                            } else if (c.A1 != c.S3) {
                                // The first character that is not a flag ends the loop. V0 is set
                                // to '*' so the test after the loop can detect a starred width.
                                c.V0 = 42;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                                break;
                            } else {
                                // A '0' sets the zero-pad value 8. The '*' loaded into V0 first is
                                // overwritten by the flags word, and the loop continues.
                                c.V0 = 42;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                                c.V0 = b.ReadU32((c.SP) + 528);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 528, c.V0);};
                                prev = c.V0;
                                c.V0 = c.V0 | 8;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,8, c.V0, prev);};
                                b.WriteU32(c.SP + 528,c.V0);;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 528, c.V0);};
                            }
                        }
                        // A width digit enters the digit loop at L1 with V0 = character - '0'. A
                        // non-digit is rejected at L1 and falls through to the precision test at
                        // L2.
                        if (c.A1 != c.V0) {
                            prev = c.A1;
                            c.V0 = c.A1 - 48;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,5,-48, c.V0, prev);};
                            goto L1;
                        }
                        prev = c.A1;
                        c.V0 = c.A1 - 48;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,5,-48, c.V0, prev);};
                        // A '*' width takes its value from the next variadic word and advances the
                        // argument cursor.
                        c.V0 = b.ReadU32((c.SP) + 544);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 544, c.V0);};
                        c.A0 = b.ReadU32((c.V0) + 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.V0 + 0, c.A0);};
                        prev = c.V0;
                        c.V0 = c.V0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,4, c.V0, prev);};
                        b.WriteU32(c.SP + 544,c.V0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 544, c.V0);};
                        // A negative starred width is stored negated and sets the left-justify
                        // value 1, so "%*d" with -5 lays out like "%-5d".
                        if ((int)c.A0 >= 0) {
                            b.WriteU32(c.SP + 532,c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4,c.SP + 532, c.A0);};
                        } else {
                            b.WriteU32(c.SP + 532,c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4,c.SP + 532, c.A0);};
                            c.V1 = b.ReadU32((c.SP) + 528);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 528, c.V1);};
                            lhs = 0;
                            rhs = c.A0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,0,4, c.V0, lhs, rhs);};
                            b.WriteU32(c.SP + 532,c.V0);;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 532, c.V0);};
                            prev = c.V1;
                            c.V1 = c.V1 | 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3,3,1, c.V1, prev);};
                            b.WriteU32(c.SP + 528,c.V1);;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,c.SP + 528, c.V1);};
                        }
                        // A2 points one byte before the '*', so A2+2 is the character after it.
                        // That character is loaded and compared with '.' at L2.
                        prev = c.A2;
                        c.V0 = c.A2 + 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,6,2, c.V0, prev);};
                        b.WriteU32(c.SP + 596,c.V0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 596, c.V0);};
                        c.A1 = (uint)(sbyte)b.ReadU8((c.A2) + 2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5);};
                        // V0 = '.' is what L2 compares against, so this value must be set on every
                        // path into L2.
                        c.V0 = 46;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                        goto L2;
                        // L0 adds one width digit. V1*4 + V1 gives 5*V1, doubling gives 10*V1,
                        // then 48 is subtracted and the character added. Example: width 1 and
                        // character '2' (50) give 10 - 48 + 50 = 12. Digits accumulate onto
                        // whatever SP+532 already holds from the default record.
                        L0:
                        Interrupts.Poll(c,m);;
                        c.V1 = b.ReadU32((c.SP) + 532);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 532, c.V1);};
                        prev = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,3,2, c.V0, prev);};
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3, c.V0, lhs,rhs);};
                        prev = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,2,1, c.V0, prev);};
                        prev = c.V0;
                        c.V0 = c.V0 - 48;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,-48, c.V0, prev);};
                        lhs = c.V0;
                        rhs = c.A1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,5, c.V0, lhs,rhs);};
                        b.WriteU32(c.SP + 532,c.V0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 532, c.V0);};
                        // V1 is the cursor before this increment, so the byte at V1+1 is the
                        // character following the digit just consumed.
                        c.V1 = b.ReadU32((c.SP) + 596);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 596, c.V1);};
                        prev = c.V1;
                        c.V0 = c.V1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,3,1, c.V0, prev);};
                        b.WriteU32(c.SP + 596,c.V0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 596, c.V0);};
                        c.A1 = (uint)(sbyte)b.ReadU8((c.V1) + 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5);};
                        prev = c.A1;
                        c.V0 = c.A1 - 48;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,5,-48, c.V0, prev);};
                        // L1: the unsigned comparison of (character - '0') against 10 accepts only
                        // '0'..'9', because characters below '0' wrap to huge values. A leading
                        // '0' never arrives here, since the flag loop consumes it first.
                        L1:
                        prev = c.V0;
                        c.V0 = (uint)(c.V0 < 10 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,2,10, c.V0, prev);};
                        if (c.V0 != 0) {
                            c.V0 = 46;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                            goto L0;
                        }
                        // No more width digits. V0 is set to '.', matching what the starred-width
                        // path loads before it jumps to L2.
                        c.V0 = 46;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                        L2:
                        if (c.A1 == c.V0) {
                            c.A0 = b.ReadU32((c.SP) + 596);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.SP + 596, c.A0);};
                            prev = c.A0;
                            c.V0 = c.A0 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,4,1, c.V0, prev);};
                            b.WriteU32(c.SP + 596,c.V0);;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 596, c.V0);};
                            // A0 keeps the cursor that points at the '.', so the byte at A0+1 is
                            // the character after the dot.
                            c.A1 = (uint)(sbyte)b.ReadU8((c.A0) + 1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5);};
                            c.V0 = 42;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                            if (c.A1 != c.V0) {
                                prev = c.A1;
                                c.V0 = c.A1 - 48;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,5,-48, c.V0, prev);};
                                goto L4;
                            }
                            prev = c.A1;
                            c.V0 = c.A1 - 48;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,5,-48, c.V0, prev);};
                            // Starred precision: one argument is consumed and stored at SP+536.
                            // The cursor then moves to A0+2, past both the '.' and the '*', and
                            // the character there is loaded before control continues at L5.
                            c.V0 = b.ReadU32((c.SP) + 544);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 544, c.V0);};
                            c.V1 = b.ReadU32((c.V0) + 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V0 + 0, c.V1);};
                            prev = c.V0;
                            c.V0 = c.V0 + 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,4, c.V0, prev);};
                            b.WriteU32(c.SP + 544,c.V0);;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 544, c.V0);};
                            prev = c.A0;
                            c.V0 = c.A0 + 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,4,2, c.V0, prev);};
                            b.WriteU32(c.SP + 536,c.V1);;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,c.SP + 536, c.V1);};
                            b.WriteU32(c.SP + 596,c.V0);;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 596, c.V0);};
                            c.A1 = (uint)(sbyte)b.ReadU8((c.A0) + 2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5);};
                            goto L5;
                            // L3 appends one precision digit, computing 10*value - 48 + character
                            // into SP+536. Example: precision 0 followed by '3' and '2' gives 3,
                            // then 32.
                            L3:
                            Interrupts.Poll(c,m);;
                            c.V1 = b.ReadU32((c.SP) + 536);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 536, c.V1);};
                            prev = c.V1;
                            c.V0 = c.V1 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,3,2, c.V0, prev);};
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3, c.V0, lhs,rhs);};
                            prev = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,2,1, c.V0, prev);};
                            prev = c.V0;
                            c.V0 = c.V0 - 48;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,-48, c.V0, prev);};
                            lhs = c.V0;
                            rhs = c.A1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,5, c.V0, lhs,rhs);};
                            b.WriteU32(c.SP + 536,c.V0);;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 536, c.V0);};
                            c.V1 = b.ReadU32((c.SP) + 596);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 596, c.V1);};
                            prev = c.V1;
                            c.V0 = c.V1 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,3,1, c.V0, prev);};
                            b.WriteU32(c.SP + 596,c.V0);;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 596, c.V0);};
                            c.A1 = (uint)(sbyte)b.ReadU8((c.V1) + 1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5);};
                            prev = c.A1;
                            c.V0 = c.A1 - 48;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,5,-48, c.V0, prev);};
                            // L4 is the same unsigned digit test as L1. Any character other than a
                            // digit leaves the precision as it stands and continues at L5.
                            L4:
                            prev = c.V0;
                            c.V0 = (uint)(c.V0 < 10 ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,2,10, c.V0, prev);};
                            if (c.V0 != 0) {;
                                goto L3;
                            }
                            // L5: only a non-negative precision sets flag value 16 (precision
                            // given). A negative starred precision leaves the flag clear, so the
                            // default rules below apply as if no precision had been written.
                            L5:
                            c.V0 = b.ReadU32((c.SP) + 536);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 536, c.V0);};
                            if ((int)c.V0 >= 0) {
                                c.V0 = b.ReadU32((c.SP) + 528);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 528, c.V0);};
                                prev = c.V0;
                                c.V0 = c.V0 | 16;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,16, c.V0, prev);};
                                b.WriteU32(c.SP + 528,c.V0);;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 528, c.V0);};
                            }
                        }
                        // V1 keeps the flags word after this load. When value 1 (left-justify) is
                        // set, value 8 (zero pad) is cleared below, so a left-justified field is
                        // never zero-filled.
                        c.V1 = b.ReadU32((c.SP) + 528);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 528, c.V1);};
                        prev = c.V1;
                        c.V0 = c.V1 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,3,1, c.V0, prev);};
                        if (c.V0 == 0) {;
                            prev = c.SP;
                            // S1 starts at the exclusive end of the scratch area. Numeric cases
                            // decrement it before each byte, so S1 always points at the first byte
                            // of the text built so far.
                            c.S1 = c.SP + 528;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,29,528, c.S1, prev);};
                        } else {
                            prev = c.SP;
                            c.S1 = c.SP + 528;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,29,528, c.S1, prev);};
                            // The mask 0xFFFFFFF7 clears only value 8 and keeps every other bit,
                            // including sign byte 529.
                            c.V0 = 4294967287;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V0 = lhs & rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2,3,2, c.V0, lhs,rhs);};
                            b.WriteU32(c.SP + 528,c.V0);;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 528, c.V0);};
                        }
                        // V1 = character - 'L' (76). The unsigned test V1 < 45 accepts only
                        // characters 76 through 120; anything else goes to L20.
                        prev = c.A1;
                        c.V1 = c.A1 - 76;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,5,-76, c.V1, prev);};
                        while (true) {;
                            Interrupts.Poll(c,m);
                            prev = c.V1;
                            c.V0 = (uint)(c.V1 < 45 ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2,3,45, c.V0, prev);};
                            if (c.V0 == 0) {
                                prev = c.V1;
                                c.V0 = c.V1 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,3,2, c.V0, prev);};
                                goto L20;
                            }
                            prev = c.V1;
                            c.V0 = c.V1 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,3,2, c.V0, prev);};
                            // A table of 45 code addresses at a fixed emulated address is indexed
                            // by V1*4. The loaded word is then matched against the entry points
                            // handled below.
                            c.At = 2147811328;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At);};
                            lhs = c.At;
                            rhs = c.V0;
                            c.At = lhs + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(1,1,2, c.At, lhs,rhs);};
                            c.V0 = b.ReadU32((c.At) + 29444);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.At + 29444, c.V0);};
                            uint target = c.V0;
                            // A nested comparison tree selects the case. The single match that
                            // breaks out of this loop is the signed decimal case, which sits
                            // directly after the loop.
                            if (target <= 2148422952) {
                                if (target <= 2148422532) {
                                    if (target == 2148422508) {;
                                        goto L6;
                                    } else if (target == 2148422520) {;
                                        goto L7;
                                    } else if (target == 2148422532) {;
                                        goto L8;
                                    }
                                } else {
                                    if (target == 2148422576) {;
                                        break;
                                    } else if (target == 2148422664) {;
                                        goto L10;
                                    } else if (target == 2148422952) {;
                                        goto L12;
                                    }
                                }
                            } else if (target <= 2148423240) {
                                if (target == 2148423208) {;
                                    goto L13;
                                } else if (target == 2148423228) {;
                                    goto L14;
                                } else if (target == 2148423240) {
                                    goto L15;
                                }
                            } else if (target <= 2148423536) {
                                if (target == 2148423504) {;
                                    goto L17;
                                } else if (target == 2148423536) {;
                                    goto L18;
                                }
                            } else {
                                if (target == 2148423676) {;
                                    goto L19;
                                } else if (target == 2148423728) {;
                                    goto L20;
                                }
                            }
                            // An address that none of the listed cases match is passed to
                            // Dispatcher.Call, after which this method returns at once.
                            Dispatcher.Call(c,m,c.V0);
                            return;;
                            // L6, L7 and L8 set flag values 32, 64 and 128 respectively. Of these,
                            // only value 32 changes how a value is read in this method: it selects
                            // 16-bit arguments and 16-bit count stores.
                            L6:
                            c.V0 = b.ReadU32((c.SP) + 528);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 528, c.V0);};
                            prev = c.V0;
                            c.V0 = c.V0 | 32;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,32, c.V0, prev);};
                            goto L9;
                            L7:
                            c.V0 = b.ReadU32((c.SP) + 528);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 528, c.V0);};
                            prev = c.V0;
                            c.V0 = c.V0 | 64;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,64, c.V0, prev);};
                            goto L9;
                            L8:
                            c.V0 = b.ReadU32((c.SP) + 528);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 528, c.V0);};
                            prev = c.V0;
                            c.V0 = c.V0 | 128;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,128, c.V0, prev);};
                            // L9 stores the updated flags, reads the next format character and
                            // goes back to the range test. This lets any number of size modifiers
                            // come before the conversion character.
                            L9:
                            b.WriteU32(c.SP + 528,c.V0);;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 528, c.V0);};
                            c.V1 = b.ReadU32((c.SP) + 596);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 596, c.V1);};
                            prev = c.V1;
                            c.V0 = c.V1 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,3,1, c.V0, prev);};
                            b.WriteU32(c.SP + 596,c.V0);;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 596, c.V0);};
                            c.A1 = (uint)(sbyte)b.ReadU8((c.V1) + 1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5);};
                            prev = c.A1;
                            c.V1 = c.A1 - 76;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,5,-76, c.V1, prev);};
                        }
                        // Signed decimal case. The next argument is taken into A0. Flag bits are
                        // tested throughout by shifting right and masking with 1; here, the shift
                        // by 5 tests value 32.
                        c.V0 = b.ReadU32((c.SP) + 544);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 544, c.V0);};
                        c.A0 = b.ReadU32((c.V0) + 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.V0 + 0, c.A0);};
                        prev = c.V0;
                        c.V0 = c.V0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,4, c.V0, prev);};
                        b.WriteU32(c.SP + 544,c.V0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 544, c.V0);};
                        c.V1 = b.ReadU32((c.SP) + 528);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 528, c.V1);};
                        prev = c.V1;
                        c.V0 = c.V1 >> 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,5, c.V0, prev);};
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        if (c.V0 == 0) {
                            prev = c.A0;
                            c.V0 = c.A0 << 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,4,16, c.V0, prev);};
                        } else {
                            prev = c.A0;
                            c.V0 = c.A0 << 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,4,16, c.V0, prev);};
                            prev = c.V0;
                            // With value 32 set, the low 16 bits are sign-extended through a shift
                            // left then an arithmetic shift right. Example: 0x0001FFFF becomes -1.
                            c.A0 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4,2,16, c.A0, prev);};
                        }
                        // Non-negative values keep A0 unchanged. For negative values the magnitude
                        // is placed in A0 and the sign byte set to '-'.
                        if ((int)c.A0 >= 0) {
                            prev = c.V1;
                            c.V0 = c.V1 >> 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,1, c.V0, prev);};
                        } else {
                            prev = c.V1;
                            c.V0 = c.V1 >> 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,1, c.V0, prev);};
                            lhs = 0;
                            rhs = c.A0;
                            c.A0 = lhs - rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4,0,4, c.A0, lhs,rhs);};
                            // S7 still holds '-' from setup. Writing it into byte 529 makes the
                            // sign get prepended after the digits are built.
                            b.WriteU8(c.SP + 529,(byte)c.S7);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 529, c.S7);};
                            goto L11;
                        }
                        // For non-negative values, V0 is the flags shifted right by 1, so this
                        // tests value 2 ('+'). When '+' is clear, byte 529 keeps its earlier
                        // contents: a space from the flag loop or the default record's byte.
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        if (c.V0 == 0) {;
                            goto L11;
                        }
                        b.WriteU8(c.SP + 529,(byte)c.S6);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 529, c.S6);};
                        goto L11;
                        // L10, unsigned decimal. The argument is fetched the same way, and the
                        // 16-bit form is zero-extended with & 0xFFFF. Example: 0x12345 becomes
                        // 0x2345.
                        L10:
                        c.V0 = b.ReadU32((c.SP) + 544);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 544, c.V0);};
                        c.A0 = b.ReadU32((c.V0) + 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.V0 + 0, c.A0);};
                        prev = c.V0;
                        c.V0 = c.V0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,4, c.V0, prev);};
                        b.WriteU32(c.SP + 544,c.V0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 544, c.V0);};
                        c.V0 = b.ReadU32((c.SP) + 528);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 528, c.V0);};
                        prev = c.V0;
                        c.V0 = c.V0 >> 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,2,5, c.V0, prev);};
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        if (c.V0 != 0) {
                            prev = c.A0;
                            c.A0 = c.A0 & 65535;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4,4,65535, c.A0, prev);};
                        }
                        // Unsigned output never carries a sign, so byte 529 is cleared. This also
                        // stops the zero-pad width adjustment at L11 from reserving a byte for a
                        // sign.
                        b.WriteU8(c.SP + 529,(byte)0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 529, 0);};
                        // L11 builds decimal digits for both the signed and unsigned cases. If
                        // flag value 16 is set, the given precision is used as is, so "%.0d" of 0
                        // produces no digits at all.
                        L11:
                        c.V1 = b.ReadU32((c.SP) + 528);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 528, c.V1);};
                        prev = c.V1;
                        c.V0 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,4, c.V0, prev);};
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        if (c.V0 != 0) {
                            prev = c.V1;
                            c.V0 = c.V1 >> 3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,3, c.V0, prev);};
                        } else {
                            prev = c.V1;
                            c.V0 = c.V1 >> 3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,3, c.V0, prev);};
                            prev = c.V0;
                            c.V0 = c.V0 & 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                            // Zero pad without an explicit precision: the precision becomes the
                            // field width, one less when a sign byte will be prepended. Example:
                            // "%05d" of -42 gives precision 4, digits "0042", and then "-0042".
                            if (c.V0 != 0) {
                                c.V1 = b.ReadU32((c.SP) + 532);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 532, c.V1);};
                                c.V0 = (uint)(sbyte)b.ReadU8((c.SP) + 529);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2);};
                                if (c.V0 == 0) {
                                    b.WriteU32(c.SP + 536,c.V1);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,c.SP + 536, c.V1);};
                                } else {
                                    b.WriteU32(c.SP + 536,c.V1);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,c.SP + 536, c.V1);};
                                    prev = c.V1;
                                    c.V0 = c.V1 - 1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,3,-1, c.V0, prev);};
                                    b.WriteU32(c.SP + 536,c.V0);;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 536, c.V0);};
                                }
                            }
                            // Without an explicit precision, any value not above 0 becomes 1. This
                            // guarantees at least one digit, which matters for the value zero.
                            c.V0 = b.ReadU32((c.SP) + 536);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 536, c.V0);};
                            if ((int)c.V0 > 0) {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                            } else {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                                b.WriteU32(c.SP + 536,c.V0);;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 536, c.V0);};
                            }
                        }
                        // A zero value writes no digits here, leaving S0 = 0. With precision at
                        // least 1, the zero padding below then supplies the single '0'.
                        if (c.A0 == 0) {
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16,0, c.S0);};
                        } else {
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16,0, c.S0);};
                            // A1 = 0xCCCCCCCD. The high word of A0 * A1, shifted right by 3,
                            // equals A0 / 10 for every 32-bit unsigned A0, which is how the loop
                            // divides without a divide step.
                            c.A1 = 3435921408;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5,c.A1);};
                            prev = c.A1;
                            c.A1 = c.A1 | 52429;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5,5,52429, c.A1, prev);};
                            while (true) {;
                                Interrupts.Poll(c,m);
                                lhs = c.A0;
                                rhs = c.A1;
                                // HI receives the upper 32 bits of the product, and LO the lower
                                // 32 bits.
                                product = (ulong)lhs * (ulong)rhs;
                                c.LO = (uint)(product);
                                c.HI = (uint)(product >> 32);
                                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4,5,c.HI,c.LO, lhs,rhs, false);};
                                prev = c.S1;
                                c.S1 = c.S1 - 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                                prev = c.S0;
                                c.S0 = c.S0 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,1, c.S0, prev);};
                                c.T0 = c.HI;
                                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8,c.T0, c.HI);};
                                prev = c.T0;
                                c.V1 = c.T0 >> 3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3,8,3, c.V1, prev);};
                                prev = c.V1;
                                c.V0 = c.V1 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,3,2, c.V0, prev);};
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3, c.V0, lhs,rhs);};
                                prev = c.V0;
                                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,2,1, c.V0, prev);};
                                // The remainder A0 - 10*quotient plus '0' gives the next digit,
                                // produced least significant first. Example: 123 yields '3' with
                                // quotient 12, then '2' and '1'.
                                lhs = c.A0;
                                rhs = c.V0;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,4,2, c.V0, lhs,rhs);};
                                prev = c.V0;
                                c.V0 = c.V0 + 48;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,48, c.V0, prev);};
                                c.A0 = c.V1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4,3, c.A0);};
                                // The loop exits before storing the final, most significant digit.
                                // The write after the loop stores it, so every digit lands at the
                                // decremented S1 and S0 equals the digit count.
                                if (c.A0 == 0) {;
                                    break;
                                }
                                b.WriteU8(c.S1,(byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.V0);};
                            }
                            b.WriteU8(c.S1,(byte)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.V0);};
                        }
                        // Zero padding up to the precision: '0' bytes are written below the digits
                        // until S0 reaches the precision. The comparison is signed, so a negative
                        // explicit precision adds nothing.
                        c.V0 = b.ReadU32((c.SP) + 536);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 536, c.V0);};
                        lhs = c.S0;
                        rhs = c.V0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,16,2, c.V0, lhs,rhs);};
                        if (c.V0 != 0) {
                            prev = c.S1;
                            c.S1 = c.S1 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                            while (true) {;
                                Interrupts.Poll(c,m);
                                b.WriteU8(c.S1,(byte)c.S3);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.S3);};
                                c.V0 = b.ReadU32((c.SP) + 536);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 536, c.V0);};
                                prev = c.S0;
                                c.S0 = c.S0 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,1, c.S0, prev);};
                                lhs = c.S0;
                                rhs = c.V0;
                                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,16,2, c.V0, lhs,rhs);};
                                if (c.V0 == 0) {;
                                    break;
                                }
                                prev = c.S1;
                                c.S1 = c.S1 - 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                            }
                            // The decrement and increment after the loop cancel each other,
                            // leaving S1 on the first '0' written.
                            prev = c.S1;
                            c.S1 = c.S1 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                            prev = c.S1;
                            c.S1 = c.S1 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,1, c.S1, prev);};
                        }
                        c.V0 = (uint)(sbyte)b.ReadU8((c.SP) + 529);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2);};
                        // The sign byte is read twice: sign-extended into V0 for the zero test,
                        // and zero-extended into V1 for the byte to write. Both carry the same 8
                        // bits.
                        c.V1 = b.ReadU8((c.SP) + 529);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3);};
                        if (c.V0 == 0) {;
                            goto L21;
                        }
                        prev = c.S1;
                        c.S1 = c.S1 - 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                        // A nonzero sign byte is prepended and counted in S0, because S0 is the
                        // length that L21 pads and copies.
                        b.WriteU8(c.S1,(byte)c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.V1);};
                        prev = c.S0;
                        c.S0 = c.S0 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,1, c.S0, prev);};
                        goto L21;
                        // L12, octal. The argument is fetched and masked under value 32 as in the
                        // unsigned case. Without an explicit precision, zero padding sets the
                        // precision to the full width with no sign adjustment, and a precision not
                        // above 0 becomes 1.
                        L12:
                        c.V0 = b.ReadU32((c.SP) + 544);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 544, c.V0);};
                        c.A0 = b.ReadU32((c.V0) + 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.V0 + 0, c.A0);};
                        prev = c.V0;
                        c.V0 = c.V0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,4, c.V0, prev);};
                        b.WriteU32(c.SP + 544,c.V0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 544, c.V0);};
                        c.V1 = b.ReadU32((c.SP) + 528);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 528, c.V1);};
                        prev = c.V1;
                        c.V0 = c.V1 >> 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,5, c.V0, prev);};
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        if (c.V0 == 0) {
                            prev = c.V1;
                            c.V0 = c.V1 >> 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,4, c.V0, prev);};
                        } else {
                            prev = c.V1;
                            c.V0 = c.V1 >> 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,4, c.V0, prev);};
                            prev = c.A0;
                            c.A0 = c.A0 & 65535;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4,4,65535, c.A0, prev);};
                        }
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        if (c.V0 != 0) {
                            prev = c.V1;
                            c.V0 = c.V1 >> 3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,3, c.V0, prev);};
                        } else {
                            prev = c.V1;
                            c.V0 = c.V1 >> 3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,3, c.V0, prev);};
                            prev = c.V0;
                            c.V0 = c.V0 & 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                            if (c.V0 != 0) {
                                c.V0 = b.ReadU32((c.SP) + 532);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 532, c.V0);};
                                b.WriteU32(c.SP + 536,c.V0);;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 536, c.V0);};
                            }
                            c.V0 = b.ReadU32((c.SP) + 536);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 536, c.V0);};
                            if ((int)c.V0 > 0) {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                            } else {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                                b.WriteU32(c.SP + 536,c.V0);;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 536, c.V0);};
                            }
                        }
                        if (c.A0 == 0) {
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16,0, c.S0);};
                        } else {
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16,0, c.S0);};
                            while (true) {;
                                Interrupts.Poll(c,m);
                                prev = c.S1;
                                c.S1 = c.S1 - 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                                prev = c.A0;
                                c.V0 = c.A0 & 7;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,4,7, c.V0, prev);};
                                prev = c.V0;
                                c.V0 = c.V0 + 48;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,48, c.V0, prev);};
                                b.WriteU8(c.S1,(byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.V0);};
                                prev = c.A0;
                                c.A0 = c.A0 >> 3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4,4,3, c.A0, prev);};
                                if (c.A0 == 0) {;
                                    break;
                                }
                                prev = c.S0;
                                c.S0 = c.S0 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,1, c.S0, prev);};
                            }
                            prev = c.S0;
                            c.S0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,1, c.S0, prev);};
                        }
                        // The shift by 2 tests value 4 ('#'). It only acts when at least one digit
                        // was written; a zero value wrote none here, and its '0' comes later from
                        // the precision padding.
                        c.V0 = b.ReadU32((c.SP) + 528);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 528, c.V0);};
                        prev = c.V0;
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,2,2, c.V0, prev);};
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        if (c.V0 != 0 && c.S0 != 0) {
                            c.V0 = (uint)(sbyte)b.ReadU8((c.S1));
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2);};
                            // S1 points at the most significant digit. A '0' is prepended only if
                            // that leading digit is not already '0', so "%#o" of 8 gives "010".
                            if (c.V0 != c.S3) {
                                prev = c.S1;
                                c.S1 = c.S1 - 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                                b.WriteU8(c.S1,(byte)c.S3);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.S3);};
                                prev = c.S0;
                                c.S0 = c.S0 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,1, c.S0, prev);};
                            }
                        }
                        // Octal output is then zero-padded up to the precision, exactly as in the
                        // decimal path.
                        c.V0 = b.ReadU32((c.SP) + 536);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 536, c.V0);};
                        lhs = c.S0;
                        rhs = c.V0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,16,2, c.V0, lhs,rhs);};
                        if (c.V0 == 0) {;
                            goto L21;
                        }
                        prev = c.S1;
                        c.S1 = c.S1 - 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                        while (true) {;
                            Interrupts.Poll(c,m);
                            b.WriteU8(c.S1,(byte)c.S3);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.S3);};
                            c.V0 = b.ReadU32((c.SP) + 536);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 536, c.V0);};
                            prev = c.S0;
                            c.S0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,1, c.S0, prev);};
                            lhs = c.S0;
                            rhs = c.V0;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,16,2, c.V0, lhs,rhs);};
                            if (c.V0 == 0) {;
                                break;
                            }
                            prev = c.S1;
                            c.S1 = c.S1 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                        }
                        prev = c.S1;
                        c.S1 = c.S1 - 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                        prev = c.S1;
                        c.S1 = c.S1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,1, c.S1, prev);};
                        goto L21;
                        // L13 forces precision 8 and ORs in 80, which is values 64 and 16. It then
                        // falls into L14, so its output has exactly eight hex digits. A width can
                        // still add spaces at L21, and '#' can still add a prefix.
                        L13:
                        c.V1 = b.ReadU32((c.SP) + 528);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 528, c.V1);};
                        c.V0 = 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                        b.WriteU32(c.SP + 536,c.V0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 536, c.V0);};
                        prev = c.V1;
                        c.V1 = c.V1 | 80;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3,3,80, c.V1, prev);};
                        b.WriteU32(c.SP + 528,c.V1);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,c.SP + 528, c.V1);};
                        // L14 and L15 differ only in the base address of the 16-entry digit table
                        // loaded into A3. Each nibble of the value is used as an index into that
                        // table.
                        L14:
                        c.A3 = 2147811328;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7,c.A3);};
                        prev = c.A3;
                        c.A3 = c.A3 + 29404;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7,7,29404, c.A3, prev);};
                        goto L16;
                        L15:
                        c.A3 = 2147811328;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7,c.A3);};
                        prev = c.A3;
                        c.A3 = c.A3 + 29424;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7,7,29424, c.A3, prev);};
                        // L16, the shared hex path. It fetches the argument and applies the 16-bit
                        // mask under value 32.
                        L16:
                        c.V0 = b.ReadU32((c.SP) + 544);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 544, c.V0);};
                        c.A0 = b.ReadU32((c.V0) + 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.V0 + 0, c.A0);};
                        prev = c.V0;
                        c.V0 = c.V0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,4, c.V0, prev);};
                        b.WriteU32(c.SP + 544,c.V0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 544, c.V0);};
                        c.V1 = b.ReadU32((c.SP) + 528);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 528, c.V1);};
                        prev = c.V1;
                        c.V0 = c.V1 >> 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,5, c.V0, prev);};
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        if (c.V0 == 0) {
                            prev = c.V1;
                            c.V0 = c.V1 >> 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,4, c.V0, prev);};
                        } else {
                            prev = c.V1;
                            c.V0 = c.V1 >> 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,4, c.V0, prev);};
                            prev = c.A0;
                            c.A0 = c.A0 & 65535;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4,4,65535, c.A0, prev);};
                        }
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        if (c.V0 != 0) {
                            prev = c.V1;
                            c.V0 = c.V1 >> 3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,3, c.V0, prev);};
                        } else {
                            prev = c.V1;
                            c.V0 = c.V1 >> 3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,3, c.V0, prev);};
                            prev = c.V0;
                            c.V0 = c.V0 & 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                            // Zero padding without an explicit precision uses the width minus 2
                            // when '#' is set, leaving room for the two prefix bytes. Example:
                            // "%#08" with this conversion gives precision 6, and the output totals
                            // 8 bytes.
                            if (c.V0 == 0) {
                                prev = c.V1;
                                c.V0 = c.V1 >> 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,2, c.V0, prev);};
                            } else {
                                prev = c.V1;
                                c.V0 = c.V1 >> 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,2, c.V0, prev);};
                                c.A2 = b.ReadU32((c.SP) + 532);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6,c.SP + 532, c.A2);};
                                prev = c.V0;
                                c.V0 = c.V0 & 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                                if (c.V0 == 0) {
                                    b.WriteU32(c.SP + 536,c.A2);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(6,c.SP + 536, c.A2);};
                                } else {
                                    b.WriteU32(c.SP + 536,c.A2);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(6,c.SP + 536, c.A2);};
                                    prev = c.A2;
                                    c.V0 = c.A2 - 2;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,6,-2, c.V0, prev);};
                                    b.WriteU32(c.SP + 536,c.V0);;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 536, c.V0);};
                                }
                            }
                            // A precision not above 0 becomes 1, as in the decimal and octal
                            // paths.
                            c.V0 = b.ReadU32((c.SP) + 536);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 536, c.V0);};
                            if ((int)c.V0 > 0) {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                            } else {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                                b.WriteU32(c.SP + 536,c.V0);;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 536, c.V0);};
                            }
                        }
                        if (c.A0 == 0) {
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16,0, c.S0);};
                        } else {
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16,0, c.S0);};
                            while (true) {;
                                Interrupts.Poll(c,m);
                                prev = c.S1;
                                c.S1 = c.S1 - 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                                prev = c.A0;
                                // The low nibble is taken and A0 shifted right by 4 before the
                                // lookup. The loop therefore stops once the remaining value is 0,
                                // after the most significant nonzero nibble.
                                c.V0 = c.A0 & 15;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,4,15, c.V0, prev);};
                                prev = c.A0;
                                c.A0 = c.A0 >> 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4,4,4, c.A0, prev);};
                                lhs = c.A3;
                                rhs = c.V0;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2,7,2, c.V0, lhs,rhs);};
                                // The table byte is read unsigned at A3 + nibble. As in the
                                // decimal loop, the final byte is stored after the loop exits.
                                c.V0 = b.ReadU8((c.V0));
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2);};
                                prev = c.S0;
                                c.S0 = c.S0 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,1, c.S0, prev);};
                                if (c.A0 == 0) {;
                                    break;
                                }
                                b.WriteU8(c.S1,(byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.V0);};
                            }
                            b.WriteU8(c.S1,(byte)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.V0);};
                        }
                        // Hex digits are zero-padded to the precision, as in the other numeric
                        // paths.
                        c.V0 = b.ReadU32((c.SP) + 536);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 536, c.V0);};
                        lhs = c.S0;
                        rhs = c.V0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,16,2, c.V0, lhs,rhs);};
                        if (c.V0 != 0) {
                            prev = c.S1;
                            c.S1 = c.S1 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                            while (true) {;
                                Interrupts.Poll(c,m);
                                b.WriteU8(c.S1,(byte)c.S3);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.S3);};
                                c.V0 = b.ReadU32((c.SP) + 536);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 536, c.V0);};
                                prev = c.S0;
                                c.S0 = c.S0 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,1, c.S0, prev);};
                                lhs = c.S0;
                                rhs = c.V0;
                                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,16,2, c.V0, lhs,rhs);};
                                if (c.V0 == 0) {;
                                    break;
                                }
                                prev = c.S1;
                                c.S1 = c.S1 - 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                            }
                            prev = c.S1;
                            c.S1 = c.S1 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                            prev = c.S1;
                            c.S1 = c.S1 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,1, c.S1, prev);};
                        }
                        c.V0 = b.ReadU32((c.SP) + 528);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 528, c.V0);};
                        prev = c.V0;
                        c.V0 = c.V0 >> 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,2,2, c.V0, prev);};
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        // With '#' set, two bytes are prepended: first the conversion character
                        // still held in A1, then '0' below it. The prefix therefore reads '0'
                        // followed by that character, and S0 grows by 2. Unlike octal, this
                        // happens even for a zero value.
                        if (c.V0 == 0) {;
                            goto L21;
                        }
                        prev = c.S1;
                        c.S1 = c.S1 - 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                        b.WriteU8(c.S1,(byte)c.A1);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.A1);};
                        prev = c.S1;
                        c.S1 = c.S1 - 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                        prev = c.S0;
                        c.S0 = c.S0 + 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,2, c.S0, prev);};
                        b.WriteU8(c.S1,(byte)c.S3);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.S3);};
                        goto L21;
                        // L17, single character. One byte from the argument slot is placed just
                        // below SP+528 with S0 = 1. The precision and the sign byte are ignored,
                        // and the width is applied at L21.
                        L17:
                        prev = c.S1;
                        c.S1 = c.S1 - 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-1, c.S1, prev);};
                        c.V0 = b.ReadU32((c.SP) + 544);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 544, c.V0);};
                        c.S0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(16,c.S0);};
                        // The byte is read at the slot's own address, and the argument cursor
                        // still advances by a full 4-byte word.
                        c.V1 = b.ReadU8((c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3);};
                        prev = c.V0;
                        c.V0 = c.V0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,4, c.V0, prev);};
                        b.WriteU8(c.S1,(byte)c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.V1);};
                        b.WriteU32(c.SP + 544,c.V0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 544, c.V0);};
                        goto L21;
                        // L18, string. S1 becomes the pointer taken from the arguments, and the
                        // branches below set S0 to the number of bytes to copy from it.
                        L18:
                        c.V0 = b.ReadU32((c.SP) + 544);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 544, c.V0);};
                        c.V1 = b.ReadU32((c.SP) + 528);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 528, c.V1);};
                        c.S1 = b.ReadU32((c.V0) + 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17,c.V0 + 0, c.S1);};
                        prev = c.V0;
                        c.V0 = c.V0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,4, c.V0, prev);};
                        b.WriteU32(c.SP + 544,c.V0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 544, c.V0);};
                        prev = c.V1;
                        c.V0 = c.V1 >> 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,2, c.V0, prev);};
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        // V0 holds the flags shifted by 2, so this tests '#' (value 4). When '#'
                        // is set, the first byte pointed to is treated as an unsigned length
                        // (0..255), and the text starts one byte after it.
                        if (c.V0 == 0) {
                            prev = c.V1;
                            c.V0 = c.V1 >> 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,4, c.V0, prev);};
                        } else {
                            prev = c.V1;
                            c.V0 = c.V1 >> 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,4, c.V0, prev);};
                            c.S0 = b.ReadU8((c.S1));
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(16);};
                            prev = c.V0;
                            c.V0 = c.V0 & 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                            if (c.V0 == 0) {
                                prev = c.S1;
                                c.S1 = c.S1 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,1, c.S1, prev);};
                                goto L21;
                            }
                            prev = c.S1;
                            c.S1 = c.S1 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,1, c.S1, prev);};
                            // With an explicit precision, the length byte is capped by it using a
                            // signed comparison. Example: a length byte of 10 with precision 4
                            // copies 4 bytes.
                            c.V1 = b.ReadU32((c.SP) + 536);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 536, c.V1);};
                            lhs = c.V1;
                            rhs = c.S0;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,3,16, c.V0, lhs,rhs);};
                            if (c.V0 == 0) {;
                                goto L21;
                            }
                            c.S0 = c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16,3, c.S0);};
                            goto L21;
                        }
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        // Without '#', an explicit precision bounds the search for the terminating
                        // NUL with memchr. Without a precision, strlen measures the whole string.
                        if (c.V0 != 0) {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4,17, c.A0);};
                        } else {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4,17, c.A0);};
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4,17, c.A0);};
                            // RA is loaded with a fixed return address before each direct call, as
                            // a real call would set it. The pointer argument is passed in A0 and
                            // the result comes back in V0.
                            c.RA = 2148423636;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA);};
                            strlen(c, m);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16,2, c.S0);};
                            goto L21;
                        }
                        // memchr receives the string pointer in A0, the byte 0 in A1, and the
                        // precision in A2 as the limit.
                        c.A2 = b.ReadU32((c.SP) + 536);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6,c.SP + 536, c.A2);};
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5,0, c.A1);};
                        c.RA = 2148423656;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA);};
                        memchr(c, m);
                        // A nonzero result gives the length as its offset from S1. A zero result
                        // means S0 takes the precision. Example: "hello" with precision 3 copies
                        // exactly 3 bytes.
                        if (c.V0 != 0) {
                            lhs = c.V0;
                            rhs = c.S1;
                            c.S0 = lhs - rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(16,2,17, c.S0, lhs,rhs);};
                            goto L21;
                        }
                        lhs = c.V0;
                        rhs = c.S1;
                        c.S0 = lhs - rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(16,2,17, c.S0, lhs,rhs);};
                        c.S0 = b.ReadU32((c.SP) + 536);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16,c.SP + 536, c.S0);};
                        goto L21;
                        // L19, count store. The current output count S2 is written through the
                        // pointer taken from the arguments. Nothing is printed, and processing
                        // continues at L23 with the next format character.
                        L19:
                        c.V0 = b.ReadU32((c.SP) + 544);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 544, c.V0);};
                        c.V1 = b.ReadU32((c.SP) + 528);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 528, c.V1);};
                        c.S1 = b.ReadU32((c.V0) + 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17,c.V0 + 0, c.S1);};
                        prev = c.V0;
                        c.V0 = c.V0 + 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,4, c.V0, prev);};
                        b.WriteU32(c.SP + 544,c.V0);;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 544, c.V0);};
                        prev = c.V1;
                        c.V0 = c.V1 >> 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,3,5, c.V0, prev);};
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        // With value 32 set, only 16 bits of the count are stored; otherwise the
                        // full 32-bit word is written.
                        if (c.V0 != 0) {
                            b.WriteU16(c.S1,(ushort)c.S2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(18,c.S1, c.S2);};
                            goto L23;
                        }
                        b.WriteU32(c.S1,c.S2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18,c.S1, c.S2);};
                        goto L23;
                        // L20 handles characters outside the table range and table entries that
                        // map here. A '%' (as in "%%") is written literally by the shared write
                        // below.
                        L20:
                        c.V0 = 37;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                        // Any other character, including the NUL after a trailing '%', jumps to
                        // L24. That terminates the output and returns, so the rest of the format
                        // string is not read.
                        if (c.A1 != c.V0) {
                            lhs = c.S4;
                            rhs = c.S2;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2,20, 18, c.V0, lhs,rhs);};
                            goto L24;
                        }
                        lhs = c.S4;
                        rhs = c.S2;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2,20, 18, c.V0, lhs,rhs);};
                    }
                    // This is the shared write of a literal character at S4 + S2, which S2 then
                    // counts. It is reached both for plain characters and for the '%' of "%%".
                    b.WriteU8(c.V0,(byte)c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.A1);};
                    prev = c.S2;
                    c.S2 = c.S2 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18,18,1, c.S2, prev);};
                    goto L23;
                    // L21 emits the rendered text of length S0 from S1 into a field whose width is
                    // at SP+532. A text at least as long as the width is copied with no padding.
                    L21:
                    c.V0 = b.ReadU32((c.SP) + 532);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 532, c.V0);};
                    lhs = c.S0;
                    rhs = c.V0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,16,2, c.V0, lhs,rhs);};
                    if (c.V0 == 0) {
                        lhs = c.S4;
                        rhs = c.S2;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4,20, 18, c.A0, lhs,rhs);};
                    } else {
                        lhs = c.S4;
                        rhs = c.S2;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4,20, 18, c.A0, lhs,rhs);};
                        c.V0 = b.ReadU32((c.SP) + 528);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 528, c.V0);};
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,2,1, c.V0, prev);};
                        // For a left-justified field, the text is copied first and the trailing
                        // spaces are added after memmove.
                        if (c.V0 != 0) {
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5,17, c.A1);};
                            goto L22;
                        }
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5,17, c.A1);};
                        while (true) {;
                            Interrupts.Poll(c,m);
                            lhs = c.S4;
                            rhs = c.S2;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2,20, 18, c.V0, lhs,rhs);};
                            b.WriteU8(c.V0,(byte)c.S5);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.S5);};
                            c.V0 = b.ReadU32((c.SP) + 532);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 532, c.V0);};
                            prev = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,-1, c.V0, prev);};
                            b.WriteU32(c.SP + 532,c.V0);;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 532, c.V0);};
                            lhs = c.S0;
                            rhs = c.V0;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,16,2, c.V0, lhs,rhs);};
                            if (c.V0 == 0) {;
                                break;
                            }
                            prev = c.S2;
                            c.S2 = c.S2 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18,18,1, c.S2, prev);};
                        }
                        // The last space written inside the loop is counted here. A0 is then
                        // recomputed as the destination for the copy.
                        prev = c.S2;
                        c.S2 = c.S2 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18,18,1, c.S2, prev);};
                        lhs = c.S4;
                        rhs = c.S2;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4,20, 18, c.A0, lhs,rhs);};
                    }
                    // Both the no-padding path and the right-justified path copy from S1.
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5,17, c.A1);};
                    L22:
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6,16, c.A2);};
                    c.RA = 2148423844;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA);};
                    memmove(c, m);
                    // Only the left-justified path can still find S0 below the width here. The
                    // right-justified path has already reduced the width to S0.
                    c.V0 = b.ReadU32((c.SP) + 532);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 532, c.V0);};
                    lhs = c.S0;
                    rhs = c.V0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,16,2, c.V0, lhs,rhs);};
                    // Trailing spaces: S2 first moves past the copied text, then S0 counts up to
                    // the width, with one space written per step. Example: width 5 and S0 = 2 add
                    // 3 spaces, so S2 grows by 5 in total.
                    if (c.V0 == 0) {
                        lhs = c.S2;
                        rhs = c.S0;
                        c.S2 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(18,18,16, c.S2, lhs,rhs);};
                    } else {
                        lhs = c.S2;
                        rhs = c.S0;
                        c.S2 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(18,18,16, c.S2, lhs,rhs);};
                        while (true) {;
                            Interrupts.Poll(c,m);
                            lhs = c.S4;
                            rhs = c.S2;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2,20, 18, c.V0, lhs,rhs);};
                            b.WriteU8(c.V0,(byte)c.S5);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.S5);};
                            c.V0 = b.ReadU32((c.SP) + 532);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.SP + 532, c.V0);};
                            prev = c.S0;
                            c.S0 = c.S0 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16,16,1, c.S0, prev);};
                            lhs = c.S0;
                            rhs = c.V0;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,16,2, c.V0, lhs,rhs);};
                            if (c.V0 == 0) {;
                                break;
                            }
                            prev = c.S2;
                            c.S2 = c.S2 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18,18,1, c.S2, prev);};
                        }
                        prev = c.S2;
                        c.S2 = c.S2 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18,18,1, c.S2, prev);};
                    }
                    // L23 advances the format cursor and reads the next character. A NUL ends the
                    // main loop; otherwise V0 is reset to '%' for the next pass.
                    L23:
                    c.V1 = b.ReadU32((c.SP) + 596);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.SP + 596, c.V1);};
                    prev = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,3,1, c.V0, prev);};
                    b.WriteU32(c.SP + 596,c.V0);;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.SP + 596, c.V0);};
                    c.A1 = (uint)(sbyte)b.ReadU8((c.V1) + 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5);};
                    if (c.A1 == 0) {;
                        break;
                    }
                    c.V0 = 37;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
                }
                c.V0 = 37;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0);};
            }
            // L24 writes a NUL at S4 + S2. That byte is not counted in the returned length.
            L24:
            lhs = c.S4;
            rhs = c.S2;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2,20, 18, c.V0, lhs,rhs);};
            b.WriteU8(c.V0,(byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, 0);};
            // The return value is S2, the number of bytes written before the terminator. Example:
            // "a%db" with 42 returns 4.
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2,18, c.V0);};
            // The saved RA and S registers are restored from the slots the prologue filled,
            // undoing the register reuse above.
            c.RA = b.ReadU32((c.SP) + 584);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,c.SP + 584, c.RA);};
            c.S7 = b.ReadU32((c.SP) + 580);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23,c.SP + 580, c.S7);};
            c.S6 = b.ReadU32((c.SP) + 576);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22,c.SP + 576, c.S6);};
            c.S5 = b.ReadU32((c.SP) + 572);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21,c.SP + 572, c.S5);};
            c.S4 = b.ReadU32((c.SP) + 568);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20,c.SP + 568, c.S4);};
            c.S3 = b.ReadU32((c.SP) + 564);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19,c.SP + 564, c.S3);};
            c.S2 = b.ReadU32((c.SP) + 560);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18,c.SP + 560, c.S2);};
            c.S1 = b.ReadU32((c.SP) + 556);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17,c.SP + 556, c.S1);};
            c.S0 = b.ReadU32((c.SP) + 552);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16,c.SP + 552, c.S0);};
            // Releasing the 592-byte frame restores the caller's SP.
            prev = c.SP;
            c.SP = c.SP + 592;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,592, c.SP, prev);};
        }
    }
}
