/*
 * Runs two passes per call, one per controller port, over a pair of 8-byte slot records and one
 * shared byte table, then advances a 16-bit counter stored at GP+4858. Each pass asks PadGetState
 * for the port's state. On state 6 it does a one-time setup through PadSetAct and PadSetActAlign,
 * guarded by the slot's flag byte. It then derives an on/off byte at offset 6 and a level byte at
 * offset 7 from the slot's bytes 1 to 5 and a table entry picked by the counter. Registers live in
 * CpuContext and memory goes through PSMemory, and every step is mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Works as a leaf-style routine on CpuContext with no arguments. It saves S0 to S3 and RA
        /// in a 40-byte stack frame and restores them before returning. Loop state is kept in saved
        /// registers: S2 is the pass counter, S1 the port argument, S0 the slot pointer and S3 the
        /// table base. On return V0 holds the incremented counter value that was just stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Force_Vbl__Fv_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
            PSMemory memory = (PSMemory)m;
            uint spBefore = c.SP;
            // Reserves the frame whose words at SP+16 through SP+32 hold S0, S1, S2, S3 and RA
            // until the epilogue reloads them.
            c.SP = c.SP - 40;
            // Each tracked step reports the destination and source register numbers (29 is SP, 16
            // to 19 are S0 to S3, 31 is RA) with the values involved, so the shadow tracker stays
            // in step with the real registers.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -40, c.SP, spBefore);
            }

            memory.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 24, c.S2);
            }

            // S2 counts passes and ends the loop once it reaches 2, so exactly two slots are
            // processed per call.
            c.S2 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 0, c.S2);
            }

            // V0 gets the upper half of a fixed address; S3 and S0 are both built from it below by
            // adding different low offsets.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            memory.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 28, c.S3);
            }

            uint s3High = c.V0;
            // S3 becomes the base of the byte table that every pass indexes by the halved counter;
            // it stays fixed for the whole call.
            c.S3 = c.V0 + 3920;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(19, 2, (short)3920, c.S3, s3High);
            }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            memory.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }

            uint s0High = c.V0;
            // S0 becomes the first slot record; it moves forward 8 bytes per pass, so the second
            // pass works on the record right after it.
            c.S0 = c.V0 + 4176;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 2, (short)4176, c.S0, s0High);
            }

            memory.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 32, c.RA);
            }

            memory.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            }

            while (true)
            {
                // Pending interrupts are serviced once per pass, before the loop condition is
                // tested.
                Interrupts.Poll(c, m);
                uint counter = c.S2;
                // Signed compare, so the loop runs for S2 equal to 0 and 1 and leaves on the third
                // test.
                c.V0 = ((int)c.S2 < 2) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 18, 2, c.V0, counter);
                }

                if (c.V0 == 0)
                {
                    uint counterAtExit = c.S2;
                    // Computes the port value for the exit count exactly as the loop body does,
                    // then leaves the loop.
                    c.S1 = c.S2 << 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(17, 18, 4, c.S1, counterAtExit);
                    }

                    break;
                }

                uint counterToShift = c.S2;
                // Port argument is the pass number times 16: 0 on the first pass and 16 on the
                // second, passed to every pad call in A0.
                c.S1 = c.S2 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(17, 18, 4, c.S1, counterToShift);
                }

                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }

                // RA is set to the return address the call would have, before handing control to
                // the callee.
                c.RA = 2148316984u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                // PadGetState returns its result in V0; it is moved to V1 because V0 is reused
                // immediately.
                PadGetState(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 2, c.V1);
                }

                c.V0 = 6u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                // State 6 takes the setup path; any other state may instead clear the slot's flag.
                if (c.V1 == c.V0)
                {
                    uint padState = c.V1;
                    c.V0 = ((int)c.V1 < 4) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, 4, c.V0, padState);
                    }

                    // Byte 0 of the slot is a setup flag: nonzero means PadSetAct and
                    // PadSetActAlign have already run for this port.
                    c.V0 = memory.ReadU8(c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    // With the flag set, only A1 is loaded and no pad call is made.
                    if (c.V0 != 0)
                    {
                        uint slotReady = c.S0;
                        c.A1 = c.S0 + 6;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 16, 6, c.A1, slotReady);
                        }
                    }
                    else
                    {
                        uint slotFresh = c.S0;
                        // PadSetAct gets the port in A0, the address of slot offset 6 in A1 and
                        // the count 2 in A2; offsets 6 and 7 are the two bytes this method
                        // rewrites on every pass.
                        c.A1 = c.S0 + 6;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 16, 6, c.A1, slotFresh);
                        }

                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 17, c.A0);
                        }

                        c.A2 = 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(6, c.A2);
                        }

                        c.RA = 2148317044u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }

                        PadSetAct(c, m);
                        // A1 is loaded with a second fixed address, built from an upper half minus
                        // 5336, and passed with the same port to PadSetActAlign.
                        c.A1 = 2148794368u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(5, c.A1);
                        }

                        uint alignBase = c.A1;
                        c.A1 = c.A1 - 5336;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, -5336, c.A1, alignBase);
                        }

                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 17, c.A0);
                        }

                        c.RA = 2148317060u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }

                        PadSetActAlign(c, m);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }

                        // Setting the flag to 1 keeps the setup calls from repeating on later
                        // calls while the state stays 6.
                        memory.WriteU8(c.S0, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0, c.V0);
                        }
                    }
                }
                else
                {
                    uint otherState = c.V1;
                    // Signed test: states below 4 clear the setup flag so the next state 6 runs
                    // setup again, while states 4, 5 and above 6 leave the flag as it is.
                    c.V0 = ((int)c.V1 < 4) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, 4, c.V0, otherState);
                    }

                    if (c.V0 != 0)
                    {
                        memory.WriteU8(c.S0, 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0, 0u);
                        }
                    }
                }

                // Byte 4 acts as a countdown and byte 5 as the point where the level begins to
                // scale; the unsigned compare below sets belowLimit when byte 5 is less than byte
                // 4.
                c.V1 = memory.ReadU8(c.S0 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }

                c.V0 = memory.ReadU8(c.S0 + 5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }

                uint countAtFive = c.V0;
                uint countAtFour = c.V1;
                c.V0 = ((countAtFive < countAtFour) ? 1u : 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltu(2, 2, 3, c.V0, countAtFive, countAtFour);
                }

                bool belowLimit = c.V0 != 0;
                // A2 starts at 255 on both paths and serves as the clamped level unless the
                // computed level turns out to be below 256.
                if (!belowLimit)
                {
                    c.A2 = 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                }
                else
                {
                    c.A2 = 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }

                    // Reads the shared counter that the epilogue increments once per call.
                    c.V0 = memory.ReadU16(c.GP + 4858);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.GP + 4858, c.V0);
                    }

                    // Loads slot bytes 1, 3 and 2. Byte 3 is added both to the on/off threshold
                    // (byte 1) and to the level (byte 2).
                    c.A0 = memory.ReadU8(c.S0 + 1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(4);
                    }

                    c.V1 = memory.ReadU8(c.S0 + 3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }

                    c.A1 = memory.ReadU8(c.S0 + 2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(5);
                    }

                    uint frameCount = c.V0;
                    // Table index is (counter >> 1) & 255, so it advances every second call. For
                    // example, counter 37 gives 18 and counter 600 gives 300, which masks to 44.
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(2, 2, 1, c.V0, frameCount);
                    }

                    uint halfFrame = c.V0;
                    c.V0 = c.V0 & 0xFF;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, 255, c.V0, halfFrame);
                    }

                    uint tableOffset = c.V0;
                    uint tableBase = c.S3;
                    // Adds the index to the table base in S3 to get the address of the table byte.
                    c.V0 = tableOffset + tableBase;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 19, c.V0, tableOffset, tableBase);
                    }

                    uint posBase = c.A0;
                    uint posOffset = c.V1;
                    // Threshold is byte 1 plus byte 3; the sum of two bytes stays at or below 510.
                    c.A0 = posBase + posOffset;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 3, c.A0, posBase, posOffset);
                    }

                    c.V0 = memory.ReadU8(c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    uint levelBase = c.A1;
                    uint levelOffset = c.V1;
                    // Level is byte 2 plus byte 3, kept in A1 for the clamp further down.
                    c.A1 = levelBase + levelOffset;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(5, 5, 3, c.A1, levelBase, levelOffset);
                    }

                    uint tableValue = c.V0;
                    uint threshold = c.A0;
                    // The signed compare gives the same answer as an unsigned one here because
                    // both operands are small and nonnegative. Offset 6 becomes 1 when the table
                    // byte is below the threshold and 0 otherwise.
                    c.V0 = (((int)tableValue < (int)threshold) ? 1u : 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 2, 4, c.V0, tableValue, threshold);
                    }

                    memory.WriteU8(c.S0 + 6, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
                    }
                }

                // On this path V1 still holds byte 4, so the test means byte 5 is at least byte 4
                // and byte 4 is 0. The belowLimit guard is needed because on the other path V1 was
                // overwritten with byte 3.
                if (!belowLimit && c.V1 == 0)
                {
                    // The countdown has run out, so byte 3 is cleared. From then on only bytes 1
                    // and 2 drive the outputs, with no scaling and no further countdown.
                    memory.WriteU8(c.S0 + 3, 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 3, 0u);
                    }

                    c.V0 = memory.ReadU16(c.GP + 4858);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.GP + 4858, c.V0);
                    }

                    // Byte 2 goes unchanged to offset 7, and byte 1 alone is the threshold for
                    // offset 6.
                    c.A0 = memory.ReadU8(c.S0 + 2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(4);
                    }

                    c.V1 = memory.ReadU8(c.S0 + 1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }

                    uint frameCount = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(2, 2, 1, c.V0, frameCount);
                    }

                    uint halfFrame = c.V0;
                    c.V0 = c.V0 & 0xFF;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, 255, c.V0, halfFrame);
                    }

                    uint tableOffset = c.V0;
                    uint tableBase = c.S3;
                    c.V0 = tableOffset + tableBase;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 19, c.V0, tableOffset, tableBase);
                    }

                    c.V0 = memory.ReadU8(c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    memory.WriteU8(c.S0 + 7, (byte)c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 7, c.A0);
                    }

                    uint tableValue = c.V0;
                    uint threshold = c.V1;
                    // Unsigned compare of the table byte against byte 1; the result, 0 or 1, is
                    // stored at offset 6.
                    c.V0 = ((tableValue < threshold) ? 1u : 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltu(2, 2, 3, c.V0, tableValue, threshold);
                    }

                    memory.WriteU8(c.S0 + 6, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
                    }
                }
                else
                {
                    // Scaling path: byte 4 is nonzero and no greater than byte 5, so byte 3 is
                    // scaled by byte 4 divided by byte 5.
                    if (!belowLimit)
                    {
                        c.V1 = memory.ReadU8(c.S0 + 3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }

                        c.V0 = memory.ReadU8(c.S0 + 4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }

                        uint factorA1 = c.V1;
                        uint factorB1 = c.V0;
                        // Signed 64-bit product of two bytes split into HI and LO; at most 255 *
                        // 255 = 65025, so HI is 0.
                        long product1 = (long)(int)factorA1 * (long)(int)factorB1;
                        c.LO = (uint)product1;
                        c.HI = (uint)(product1 >> 32);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mult(3, 2, c.HI, c.LO, factorA1, factorB1, true);
                        }

                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mflo(3, c.V1, c.LO);
                        }

                        c.A0 = memory.ReadU8(c.S0 + 5);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(4);
                        }

                        uint dividend1 = c.V1;
                        uint divisor1 = c.A0;
                        // Follows the hardware divide. A zero divisor leaves LO and HI unchanged,
                        // and the most negative int divided by -1 gives that same value with
                        // remainder 0 instead of overflowing.
                        if (divisor1 != 0)
                        {
                            if (dividend1 == 2147483648u && divisor1 == uint.MaxValue)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)dividend1 / (int)divisor1);
                                c.HI = (uint)((int)dividend1 % (int)divisor1);
                            }
                        }

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Div(3, 4, c.HI, c.LO, dividend1, divisor1, true);
                        }

                        // A zero divisor raises Bios.Break, after the divide has already been
                        // attempted.
                        if (c.A0 == 0)
                        {
                            Bios.Break(c, m);
                        }

                        c.At = uint.MaxValue;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(1, c.At);
                        }

                        // A divisor of -1 combined with a dividend equal to the most negative int
                        // also raises Bios.Break; otherwise At is only loaded.
                        if (c.A0 != c.At)
                        {
                            c.At = 2147483648u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(1, c.At);
                            }
                        }
                        else
                        {
                            c.At = 2147483648u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(1, c.At);
                            }

                            if (c.V1 == c.At)
                            {
                                Bios.Break(c, m);
                            }
                        }

                        // A0 gets the quotient byte3 * byte4 / byte5. For example, 100 * 5 / 10 =
                        // 50, so the added amount shrinks as byte 4 counts down.
                        c.A0 = c.LO;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mflo(4, c.A0, c.LO);
                        }

                        c.V1 = memory.ReadU8(c.S0 + 3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }

                        c.V0 = memory.ReadU8(c.S0 + 4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }

                        // The same product and quotient are computed a second time, now into A1,
                        // to serve as the scaled amount added to the level.
                        uint factorA2 = c.V1;
                        uint factorB2 = c.V0;
                        long product2 = (long)(int)factorA2 * (long)(int)factorB2;
                        c.LO = (uint)product2;
                        c.HI = (uint)(product2 >> 32);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mult(3, 2, c.HI, c.LO, factorA2, factorB2, true);
                        }

                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mflo(3, c.V1, c.LO);
                        }

                        c.A1 = memory.ReadU8(c.S0 + 5);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(5);
                        }

                        uint dividend2 = c.V1;
                        uint divisor2 = c.A1;
                        if (divisor2 != 0)
                        {
                            if (dividend2 == 2147483648u && divisor2 == uint.MaxValue)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)dividend2 / (int)divisor2);
                                c.HI = (uint)((int)dividend2 % (int)divisor2);
                            }
                        }

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Div(3, 5, c.HI, c.LO, dividend2, divisor2, true);
                        }

                        if (c.A1 == 0)
                        {
                            Bios.Break(c, m);
                        }

                        c.At = uint.MaxValue;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(1, c.At);
                        }

                        if (c.A1 != c.At)
                        {
                            c.At = 2147483648u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(1, c.At);
                            }
                        }
                        else
                        {
                            c.At = 2147483648u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(1, c.At);
                            }

                            if (c.V1 == c.At)
                            {
                                Bios.Break(c, m);
                            }
                        }

                        c.A1 = c.LO;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Mflo(5, c.A1, c.LO);
                        }

                        // Reloads the counter and byte 1 for the same table lookup used on the
                        // other paths.
                        c.V0 = memory.ReadU16(c.GP + 4858);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.GP + 4858, c.V0);
                        }

                        c.V1 = memory.ReadU8(c.S0 + 1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }

                        uint frameCount = c.V0;
                        c.V0 = c.V0 >> 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(2, 2, 1, c.V0, frameCount);
                        }

                        uint halfFrame = c.V0;
                        c.V0 = c.V0 & 0xFF;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 2, 255, c.V0, halfFrame);
                        }

                        uint tableOffset = c.V0;
                        uint tableBase = c.S3;
                        c.V0 = tableOffset + tableBase;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 19, c.V0, tableOffset, tableBase);
                        }

                        c.V0 = memory.ReadU8(c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }

                        uint posBase = c.A0;
                        uint posOffset = c.V1;
                        // Threshold becomes the scaled amount plus byte 1.
                        c.A0 = posBase + posOffset;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 4, 3, c.A0, posBase, posOffset);
                        }

                        c.V1 = memory.ReadU8(c.S0 + 2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }

                        uint tableValue = c.V0;
                        uint threshold = c.A0;
                        // Offset 6 is 1 when the table byte is below the scaled threshold, using
                        // the same signed compare as the full-level path.
                        c.V0 = (((int)tableValue < (int)threshold) ? 1u : 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 2, 4, c.V0, tableValue, threshold);
                        }

                        memory.WriteU8(c.S0 + 6, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
                        }

                        uint levelBase = c.A1;
                        uint levelOffset = c.V1;
                        // Level becomes the scaled amount plus byte 2; the clamp below limits it.
                        c.A1 = levelBase + levelOffset;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(5, 5, 3, c.A1, levelBase, levelOffset);
                        }
                    }

                    // Signed clamp: A2 takes the level when it is below 256 and otherwise keeps
                    // 255. For example, 180 stays 180 and 300 becomes 255.
                    uint levelToClamp = c.A1;
                    c.V0 = ((int)c.A1 < 256) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 5, 256, c.V0, levelToClamp);
                    }

                    if (c.V0 != 0)
                    {
                        c.A2 = c.A1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(6, 5, c.A2);
                        }
                    }

                    // Byte 4 is read before offset 7 is written; the decrement below works on this
                    // copy.
                    c.V0 = memory.ReadU8(c.S0 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }

                    memory.WriteU8(c.S0 + 7, (byte)c.A2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 7, c.A2);
                    }

                    uint pendingCount = c.V0;
                    // Byte 4 is at least 1 here on both paths: it is greater than byte 5 on the
                    // belowLimit path and nonzero on the scaling path. So the decrement never
                    // wraps to 255.
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -1, c.V0, pendingCount);
                    }

                    memory.WriteU8(c.S0 + 4, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 4, c.V0);
                    }
                }

                uint slotPointer = c.S0;
                // Moves to the next 8-byte slot record and the next pass number.
                c.S0 = c.S0 + 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, 8, c.S0, slotPointer);
                }

                uint previousCounter = c.S2;
                c.S2 = c.S2 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, 1, c.S2, previousCounter);
                }
            }

            // After both passes the shared counter is loaded once, incremented and stored, so the
            // table index seen by the next call may move.
            c.V0 = memory.ReadU16(c.GP + 4858);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.GP + 4858, c.V0);
            }

            // Restores the registers from the frame in any order, since they are all read from
            // fixed offsets of SP, which is still unchanged.
            c.RA = memory.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 32, c.RA);
            }

            c.S3 = memory.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 28, c.S3);
            }

            c.S2 = memory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 24, c.S2);
            }

            c.S1 = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }

            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }

            uint frameCounter = c.V0;
            // V0 keeps the incremented value after the store.
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 1, c.V0, frameCounter);
            }

            // The ushort cast wraps the counter at 16 bits: 65535 + 1 stores 0.
            memory.WriteU16(c.GP + 4858, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.GP + 4858, c.V0);
            }

            uint spBeforeRelease = c.SP;
            // Releases the 40-byte frame and returns SP to its value on entry.
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 40, c.SP, spBeforeRelease);
            }
        }
    }
}
