/*
 * Fetches the next entry through StGetNext and applies it to the structure whose address the
 * caller passes in A0. strNext__FP6DECENV_Orig retries StGetNext up to 50000 times and then
 * compares two words from each of the two pointers it returned; a mismatch frees the entry with
 * StFreeRing. A match runs a window check on a counter and clears an image area with
 * ClearImage_nfs4 when two stored halfword sizes change. It then writes scaled values into the
 * caller's structure. Globals sit at offsets from base 0x80050000, and register and memory steps
 * are mirrored to PgxpCpu while Pgxp.CpuTracking is on. strSync__FP6DECENVi runs a delegate from
 * hook slot 862 in place of strSync__FP6DECENVi_Orig when one is installed.
 */
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Takes the caller's structure pointer in A0 and returns in V0 either 0 or the word
        /// StGetNext left in stack slot SP+24. A 0 comes back after 50000 failed attempts or when
        /// the two returned pointers disagree. All state is passed through the CpuContext registers
        /// and PSMemory, so callers must set A0 and read V0 the same way the other routines in this
        /// class do.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void strNext__FP6DECENV_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The memory object must really be a PSMemory; any other IMemory implementation makes
            // this cast throw InvalidCastException before any register is touched.
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            uint entrySp = c.SP;
            // The 48-byte frame holds four halfwords at SP+16..SP+23 passed to ClearImage_nfs4,
            // two out-slots at SP+24 and SP+28 filled by StGetNext, and saved S0, S1 and RA at
            // SP+32, SP+36 and SP+40. The epilogue reads those three back and adds 48, so any new
            // stack slot must fit inside this layout.
            c.SP = c.SP - 48u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                // PGXP calls take MIPS register numbers (29 is SP, 31 is RA, 16 and 17 are S0 and
                // S1, 4 to 7 are A0 to A3, 2 and 3 are V0 and V1, 1 is At) plus the values already
                // computed. Each call must follow its matching register or memory step.
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-48), c.SP, entrySp);
            }

            mem.WriteU32(c.SP + 36u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            }

            // The caller's pointer moves into S1 so it is still at hand after StGetNext,
            // StFreeRing and ClearImage_nfs4. The final halfword stores at S1+20 through S1+42
            // depend on it.
            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
            }

            mem.WriteU32(c.SP + 32u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            }

            uint zeroValue = 0u;
            // S0 serves as the retry budget for the StGetNext loop; it is counted down once per
            // call.
            c.S0 = 50000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(16, 0, (ushort)50000, c.S0, zeroValue);
            }

            // RA must be saved because it is loaded with a fixed constant before each call below;
            // the saved copy at SP+40 is what the epilogue restores.
            mem.WriteU32(c.SP + 40u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 40u, c.RA);
            }

            uint argSp = c.SP;
            // A0 points at out-slot SP+24 for the first call; A1 is set to SP+28 at the top of
            // each pass.
            c.A0 = c.SP + 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)24, c.A0, argSp);
            }

            bool gotFrame = false;
            while (true)
            {
                // Interrupt polling runs once per attempt, so pending interrupt work gets serviced
                // between StGetNext calls during the busy wait.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint loopSp = c.SP;
                c.A1 = c.SP + 28u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)28, c.A1, loopSp);
                }

                // RA gets a fixed constant before the call; only the value saved at SP+40 matters
                // for this method's own return.
                c.RA = 2147801312u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }

                nfs4_nfs4.StGetNext(c, m);

                // A zero V0 from StGetNext counts as success and leaves the loop with gotFrame
                // set. Any nonzero V0 is a failed attempt.
                if (c.V0 == 0u)
                {
                    uint hitCount = c.S0;
                    c.S0 = c.S0 - 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)(-1), c.S0, hitCount);
                    }

                    gotFrame = true;
                    break;
                }

                uint retryCount = c.S0;
                c.S0 = c.S0 - 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)(-1), c.S0, retryCount);
                }

                // Trace: S0 starts at 50000 and drops by one after each failed call. The 50000th
                // failure brings it to 0 and leaves the loop, so StGetNext runs at most 50000
                // times.
                if (c.S0 == 0u)
                {
                    break;
                }

                uint retrySp = c.SP;
                // A0 is set back to SP+24 before the next attempt, so every call receives the same
                // out-slot whatever the previous call left in A0.
                c.A0 = c.SP + 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)24, c.A0, retrySp);
                }
            }

            // When all attempts fail, V0 is 0 and the caller's structure and the globals are left
            // untouched.
            if (!gotFrame)
            {
                uint exitSp = c.SP;
                c.A0 = c.SP + 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)24, c.A0, exitSp);
                }

                c.V0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                }
            }
            else
            {
                // Loads the two pointers StGetNext wrote to SP+24 and SP+28; the checks below read
                // fields through both of them.
                c.A0 = mem.ReadU32(c.SP + 24u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.SP + 24u, c.A0);
                }

                c.A1 = mem.ReadU32(c.SP + 28u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 28u, c.A1);
                }

                c.V1 = mem.ReadU32(c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0, c.V1);
                }

                c.V0 = mem.ReadU32(c.A1 + 20u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 20u, c.V0);
                }

                bool sameFrame = false;
                // The entry is accepted only when two pairs match. The word at the SP+24 pointer
                // must equal the word at offset 20 of the SP+28 pointer, and the word at offset 4
                // must equal the word at offset 24. A mismatch in either pair goes to the
                // StFreeRing path.
                if (c.V1 == c.V0)
                {
                    c.V1 = mem.ReadU32(c.A0 + 4u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                    }

                    c.V0 = mem.ReadU32(c.A1 + 24u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 24u, c.V0);
                    }

                    if (c.V1 == c.V0)
                    {
                        sameFrame = true;
                    }
                }

                // On a mismatch A0 and A1 still hold the two loaded pointers when StFreeRing is
                // called, and the method then returns 0 without writing to the caller's structure.
                if (!sameFrame)
                {
                    c.RA = 2147801392u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }

                    nfs4_nfs4.StFreeRing(c, m);
                    c.V0 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                    }
                }
                else
                {
                    // A0 takes base 0x80050000, and the globals used below are words or halfwords
                    // at offsets 12700, 12704, 12716, 11956, 11960, 12684 and 12686 from it.
                    c.A0 = 2147811328u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                    }

                    c.V0 = mem.ReadU32(c.A0 + 12700u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 12700u, c.V0);
                    }

                    c.V1 = mem.ReadU32(c.A1 + 8u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1 + 8u, c.V1);
                    }

                    // The window check is an unsigned comparison. The value at offset 8 of the
                    // SP+28 pointer passes only if the word at base+12700 <= value < the word at
                    // base+12704. Example with bounds 10 and 20: 9 and 20 fail, while 10 and 19
                    // pass.
                    uint frameNumber = c.V1;
                    uint lowerLimit = c.V0;
                    c.V0 = (uint)(frameNumber < lowerLimit ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 3, 2, c.V0, frameNumber, lowerLimit);
                    }

                    bool outOfRange;
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2147811328u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        }

                        outOfRange = true;
                    }
                    else
                    {
                        c.V0 = 2147811328u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        }

                        c.V0 = mem.ReadU32(c.V0 + 12704u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 12704u, c.V0);
                        }

                        uint checkedFrame = c.V1;
                        uint upperLimit = c.V0;
                        c.V0 = (uint)(checkedFrame < upperLimit ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 3, 2, c.V0, checkedFrame, upperLimit);
                        }

                        outOfRange = c.V0 == 0u;
                    }

                    // A failing value stores 1 in the word at base+12716. A passing value is
                    // written into base+12700 itself, so it becomes the new lower bound and a
                    // later, smaller value fails. Processing continues on both paths.
                    if (outOfRange)
                    {
                        c.V1 = 2147811328u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                        }

                        c.V0 = 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }

                        mem.WriteU32(c.V1 + 12716u, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 12716u, c.V0);
                        }
                    }
                    else
                    {
                        mem.WriteU32(c.A0 + 12700u, c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A0 + 12700u, c.V1);
                        }
                    }

                    // S0 now holds base 0x80050000 rather than the retry count. The write-back to
                    // base+11956 after ClearImage_nfs4 uses S0 and so relies on it still holding
                    // the base at that point.
                    c.S0 = 2147811328u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
                    }

                    c.A0 = mem.ReadU32(c.SP + 28u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.SP + 28u, c.A0);
                    }

                    c.V0 = mem.ReadU32(c.S0 + 11956u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 11956u, c.V0);
                    }

                    // Compares the halfwords at offsets 16 and 18 of the SP+28 pointer with the
                    // words at base+11956 and base+11960. ReadU16 zero-extends, so a stored word
                    // matches only if it equals that unsigned 16-bit value. A difference in either
                    // pair keeps sizeChanged true.
                    c.V1 = mem.ReadU16(c.A0 + 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 16u, c.V1);
                    }

                    bool sizeChanged = true;
                    if (c.V0 != c.V1)
                    {
                        c.V0 = 2147811328u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 2147811328u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        }

                        c.V0 = 2147811328u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        }

                        c.V1 = mem.ReadU16(c.A0 + 18u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 18u, c.V1);
                        }

                        c.V0 = mem.ReadU32(c.V0 + 11960u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 11960u, c.V0);
                        }

                        if (c.V0 == c.V1)
                        {
                            c.V0 = 2147811328u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            }

                            sizeChanged = false;
                        }
                        else
                        {
                            c.V0 = 2147811328u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            }
                        }
                    }

                    if (sizeChanged)
                    {
                        // The clear width is built from the signed halfword k at base+12684.
                        // Shifting by 2 and adding gives 5k, and shifting by 7 gives 640k, which
                        // is then divided by the signed halfword d at base+12686. Example: k = 1
                        // and d = 2 give 640 / 2 = 320.
                        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 12684u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V0 + 12684u, c.V1);
                        }

                        uint shiftSource = c.V1;
                        c.V0 = c.V1 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, shiftSource);
                        }

                        uint addLeft = c.V0;
                        uint addRight = c.V1;
                        c.V0 = addLeft + addRight;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, addLeft, addRight);
                        }

                        c.V1 = 2147811328u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                        }

                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 12686u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V1 + 12686u, c.V1);
                        }

                        uint scaledSource = c.V0;
                        c.V0 = c.V0 << 7;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 7, c.V0, scaledSource);
                        }

                        uint dividend = c.V0;
                        uint divisor = c.V1;
                        // The division leaves LO and HI unchanged for a zero divisor. For
                        // 0x80000000 divided by 0xFFFFFFFF it sets LO 0x80000000 and HI 0
                        // directly, because the C# int division would throw OverflowException on
                        // that pair. Other cases truncate toward zero, with the remainder in HI.
                        if (divisor != 0u)
                        {
                            if (dividend == 0x80000000u && divisor == 0xFFFFFFFFu)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)dividend / (int)divisor);
                                c.HI = (uint)((int)dividend % (int)divisor);
                            }
                        }

                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Div(2, 3, c.HI, c.LO, dividend, divisor, true);
                        }

                        // Bios.Break is called for a zero divisor and again for divisor -1 with
                        // dividend 0x80000000. If Break returns, LO is still moved into V0
                        // afterwards.
                        if (c.V1 == 0u)
                        {
                            Bios.Break(c, m);
                        }

                        // At ends up as 0x80000000 in both branches; the branch only decides
                        // whether the dividend is tested for the overflow case.
                        c.At = 0xFFFFFFFFu;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
                        }

                        if (c.V1 != c.At)
                        {
                            c.At = 0x80000000u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                            }
                        }
                        else
                        {
                            c.At = 0x80000000u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                            }

                            if (c.V0 == c.At)
                            {
                                Bios.Break(c, m);
                            }
                        }

                        c.V0 = c.LO;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
                        }

                        uint rectSp = c.SP;
                        // Four halfwords go to SP+16: 0 at +16, 0 at +18, the low 16 bits of the
                        // quotient at +20 and 480 at +22. A0 points at them and A1, A2 and A3 are
                        // zero for ClearImage_nfs4.
                        c.A0 = c.SP + 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, rectSp);
                        }

                        c.A1 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                        }

                        c.A2 = c.A1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 5, c.A2);
                        }

                        c.A3 = c.A1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 5, c.A3);
                        }

                        mem.WriteU16(c.SP + 16u, (ushort)0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 16u, 0u);
                        }

                        mem.WriteU16(c.SP + 18u, (ushort)0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 18u, 0u);
                        }

                        c.V1 = 480u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                        }

                        mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                        }

                        mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        }

                        c.RA = 2147801632u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        }

                        nfs4_nfs4.ClearImage_nfs4(c, m);
                        // SP+28 is read back from its stack slot instead of being kept in a
                        // register across the call. Its halfwords at offsets 16 and 18 are copied
                        // to base+11956 and base+11960, so a later call skips the clear until
                        // those sizes differ again.
                        c.V1 = mem.ReadU32(c.SP + 28u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 28u, c.V1);
                        }

                        c.V0 = mem.ReadU16(c.V1 + 16u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 16u, c.V0);
                        }

                        c.V1 = mem.ReadU16(c.V1 + 18u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V1 + 18u, c.V1);
                        }

                        mem.WriteU32(c.S0 + 11956u, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 11956u, c.V0);
                        }

                        c.V0 = 2147811328u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        }

                        mem.WriteU32(c.V0 + 11960u, c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 11960u, c.V1);
                        }
                    }

                    // This part runs whether or not the clear ran, so the values written to the
                    // caller come from base+11956 as just updated.
                    c.A0 = 2147811328u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                    }

                    c.V0 = 2147811328u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }

                    // The final width is the 64-bit signed product of the word at base+11956 and
                    // the signed halfword k at base+12684. Only LO, the low 32 bits, is divided by
                    // the signed halfword d at base+12686. Example: 320 * 1 / 2 = 160. The
                    // division guard works as in the clear block.
                    c.V1 = (uint)(short)mem.ReadU16(c.V0 + 12684u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V0 + 12684u, c.V1);
                    }

                    c.V0 = mem.ReadU32(c.A0 + 11956u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 11956u, c.V0);
                    }

                    uint factorLeft = c.V0;
                    uint factorRight = c.V1;
                    long product = (long)(int)factorLeft * (long)(int)factorRight;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, factorLeft, factorRight, true);
                    }

                    c.V0 = 2147811328u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }

                    c.V1 = c.LO;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
                    }

                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 12686u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V0 + 12686u, c.A0);
                    }

                    uint widthDividend = c.V1;
                    uint widthDivisor = c.A0;
                    if (widthDivisor != 0u)
                    {
                        if (widthDividend == 0x80000000u && widthDivisor == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)widthDividend / (int)widthDivisor);
                            c.HI = (uint)((int)widthDividend % (int)widthDivisor);
                        }
                    }

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Div(3, 4, c.HI, c.LO, widthDividend, widthDivisor, true);
                    }

                    // The same Bios.Break checks follow this division: a zero divisor, or divisor
                    // -1 with a product of 0x80000000.
                    if (c.A0 == 0u)
                    {
                        Bios.Break(c, m);
                    }

                    c.At = 0xFFFFFFFFu;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(1, c.At);
                    }

                    if (c.A0 != c.At)
                    {
                        c.At = 0x80000000u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                        }
                    }
                    else
                    {
                        c.At = 0x80000000u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
                        }

                        if (c.V1 == c.At)
                        {
                            Bios.Break(c, m);
                        }
                    }

                    c.A0 = c.LO;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
                    }

                    c.V1 = 2147811328u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                    }

                    // V1 gets the stored halfword at base+11960, and V0 is loaded from SP+24. That
                    // SP+24 word stays in V0 as the method's return value on this path.
                    c.V1 = mem.ReadU16(c.V1 + 11960u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V1 + 11960u, c.V1);
                    }

                    c.V0 = mem.ReadU32(c.SP + 24u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                    }

                    // Only the low 16 bits are stored. The halfword from base+11960 goes to
                    // offsets 30, 22 and 42 of the caller's structure, and the computed width goes
                    // to offsets 28 and 20. These writes happen even when the window check failed.
                    mem.WriteU16(c.S1 + 30u, (ushort)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.S1 + 30u, c.V1);
                    }

                    mem.WriteU16(c.S1 + 22u, (ushort)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.S1 + 22u, c.V1);
                    }

                    mem.WriteU16(c.S1 + 42u, (ushort)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.S1 + 42u, c.V1);
                    }

                    mem.WriteU16(c.S1 + 28u, (ushort)c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.S1 + 28u, c.A0);
                    }

                    mem.WriteU16(c.S1 + 20u, (ushort)c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.S1 + 20u, c.A0);
                    }
                }
            }

            // The epilogue restores RA, S1 and S0 from the frame and releases the 48 bytes. It
            // does not touch V0, so the result chosen on each path reaches the caller.
            c.RA = mem.ReadU32(c.SP + 40u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 40u, c.RA);
            }

            c.S1 = mem.ReadU32(c.SP + 36u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            }

            c.S0 = mem.ReadU32(c.SP + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            }

            uint frameSp = c.SP;
            c.SP = c.SP + 48u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)48, c.SP, frameSp);
            }
        }

        /// <summary>
        /// Dispatcher for strSync__FP6DECENVi, bound to hook slot 862 through the HookSlot
        /// attribute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(862)]
        public static void strSync__FP6DECENVi(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The index must match the HookSlot attribute value. An installed delegate fully
            // replaces strSync__FP6DECENVi_Orig and receives the same CpuContext and memory, so it
            // must leave its results in the registers itself. A null slot falls through to
            // strSync__FP6DECENVi_Orig.
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hook = __HookSlots[862];
            if (hook != null)
            {
                hook.Invoke(c, m);
                return;
            }

            strSync__FP6DECENVi_Orig(c, m);
        }
    }
}
