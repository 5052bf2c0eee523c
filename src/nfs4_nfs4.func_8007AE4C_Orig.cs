/*
 * Runs one update step of a music streaming state block reached through the pointer word at
 * $gp+0x1d8. It is translated instruction by instruction from MIPS, and each step is mirrored into
 * PGXP tracking when that is on. When the word at +0x88 is non-zero, it first refreshes the audio
 * status. If the threshold check then passes and the state word at +0x14 is not 2, it compares the
 * buffered amount against 550, 1500 and the limit at +0x84 to report a code or toggle the flag at
 * +0x80. It then advances state +0x14: state 0 picks the next index and calls SNDSTRM_vol, state 2
 * sets song info and auto volume and returns to 0, and other states purge and move to 2 or 0.
 * Saved registers live in a 40-byte stack frame, and $v0 is 0 on every return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        // Address: 0x8007ae4c
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007AE4C_Orig(CpuContext c, IMemory m) {
            // The memory interface is cast to PSMemory to reach ReadU32 and WriteU32. Any other
            // IMemory implementation makes this cast throw InvalidCastException before any
            // register or memory has changed.
            PSMemory b = (PSMemory)m;

            // Emulates the MIPS div instruction on the shared context: LO gets the signed quotient
            // and HI the signed remainder, both as raw 32-bit patterns. For example, a dividend of
            // 7 and a divisor of 3 leave LO = 2 and HI = 1. The later mfhi steps read only HI, so
            // every division in this method is used as a modulus.
            void SignedDivide(uint dividend, uint divisor) {
                // A zero divisor leaves HI and LO exactly as they were, so a later mfhi reads
                // whatever an earlier division left there.
                if (divisor == 0u) {
                    return;
                }
                // The one signed overflow case, int.MinValue divided by -1, is handled apart from
                // the rest. In C#, that division throws OverflowException, so the result is
                // written directly: quotient 0x80000000 and remainder 0.
                if (dividend == 2147483648u && divisor == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    // For every other pair, the operands are reinterpreted as int. C# % takes the
                    // sign of the dividend, so a negative dividend gives a negative HI.
                    c.LO = (uint)((int)dividend / (int)divisor);
                    c.HI = (uint)((int)dividend % (int)divisor);
                }
            }

            // Reproduces the check sequence that follows each div in the guest code. It breaks on
            // a zero divisor, then loads $at with -1 and then 0x80000000, and breaks when the
            // divisor is -1 and the dividend equals $at. It must run after SignedDivide, and it
            // leaves $at holding 0x80000000 as the guest sequence would.
            void CheckDivideTraps(uint dividend, uint divisor) {
                // break on division by zero
                if (divisor == 0u) {
                    Bios.Break(c, m);
                }
                // addiu $at, $zero, -0x1
                c.At = uint.MaxValue;
                // The $at loads are mirrored into PGXP as a constant and a lui, so the tracker
                // sees register 1 change just as the instructions did.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(1, c.At);
                }
                // lui $at, 0x8000
                c.At = 2147483648u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(1, c.At);
                }
                // break on overflow
                if (divisor == uint.MaxValue && dividend == c.At) {
                    // Bios.Break is reached only for the overflow pair, int.MinValue over -1. The
                    // zero-divisor break above is a separate, earlier check.
                    Bios.Break(c, m);
                }
            }

            // lw $v0, 0x1d8($gp)
            c.V0 = b.ReadU32(c.GP + 472);
            // Each emulated instruction is followed by this guarded mirror call. Its first
            // integers are MIPS register numbers (2 is $v0, 3 is $v1, 4 to 7 are $a0 to $a3, 16 to
            // 19 are $s0 to $s3, 29 is $sp, 31 is $ra), followed by the address or operands and
            // the result.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.GP + 472u, c.V0);
            }
            // addiu $sp, $sp, -0x28
            uint oldSp = c.SP;
            // Adding 4294967256 wraps to subtracting 40 from SP, which opens the frame. $ra goes
            // at +32 and $s3 to $s0 at +28 down to +16. The epilogue reads these same slots back,
            // so the offsets in both places must stay in step.
            c.SP += 4294967256u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-40), c.SP, oldSp);
            }
            // sw $ra, 0x20($sp)
            b.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            }
            // sw $s3, 0x1c($sp)
            b.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            }
            // sw $s2, 0x18($sp)
            b.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            // sw $s1, 0x14($sp)
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            // sw $s0, 0x10($sp)
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // lw $v0, 0x88($v0)
            c.V0 = b.ReadU32(c.V0 + 136);
            // $v0 now holds the state block pointer, and the word at +0x88 is the master gate.
            // When it is zero, nothing below touches the block and the method only restores
            // registers.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 136u, c.V0);
            }
            // Both arms zero $v0 first. On the gated-off path, that 0 is the return value.
            if (c.V0 == 0) {
                // move $v0, $zero
                c.V0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            } else {
                // move $v0, $zero
                c.V0 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 0, c.V0);
                }
                // Before each call, RA is set to the guest address that call returns to, as jal
                // would, so callees that save or compare $ra see the value they expect. The
                // caller's own RA stays in the frame and is reloaded at exit.
                c.RA = 2147987072u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // RefreshStatus runs before Threshold so the threshold test reads fresh status.
                // Only a non-zero $v0 from Threshold enables the buffering checks that follow.
                AudioMus_RefreshStatus__Fv(c, m);
                c.RA = 2147987080u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                AudioMus_Threshold__Fv(c, m);
                // The block pointer is reloaded from $gp+0x1d8 rather than kept in a register,
                // because the argument and result registers are not preserved across the two calls
                // above.
                if (c.V0 != 0) {
                    // lw $v0, 0x1d8($gp)
                    c.V0 = b.ReadU32(c.GP + 472);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.GP + 472u, c.V0);
                    }
                    // lw $v1, 0x14($v0)
                    c.V1 = b.ReadU32(c.V0 + 20);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.V0 + 20u, c.V1);
                    }
                    // addiu $v0, $zero, 0x2
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // The buffering checks are skipped while the state word at +0x14 equals 2.
                    // Other states, including 0 and 1, fall into them.
                    if (c.V1 != c.V0) {
                        c.RA = 2147987120u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        AudioMus_Buffered__Fv(c, m);
                        // The buffered amount is compared as a signed int, so a negative value
                        // from AudioMus_Buffered also counts as under 550.
                        uint bufferedLow = c.V0;
                        // slti $v0, $v0, 0x226
                        c.V0 = ((int)c.V0 < 550) ? 1u : 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 2, (short)550, c.V0, bufferedLow);
                        }
                        // Under 550, func_8007AC48 is called with $a0 = -5 (0xFFFFFFFB). The flag
                        // at +0x80 is left as it is on this path.
                        if (c.V0 != 0) {
                            // addiu $a0, $zero, -0x5
                            c.A0 = 4294967291;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(4, c.A0);
                            }
                            c.RA = 2147987140u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8007AC48(c, m);
                        } else {
                            c.RA = 2147987156u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // AudioMus_Buffered is called again rather than reusing the earlier
                            // value, so this test sees the amount at this moment. For example, a
                            // reading of 900 here is at least 550 and under 1500.
                            AudioMus_Buffered__Fv(c, m);
                            uint bufferedHigh = c.V0;
                            // slti $v0, $v0, 0x5dc
                            c.V0 = ((int)c.V0 < 1500) ? 1u : 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 2, (short)1500, c.V0, bufferedHigh);
                            }
                            // In the 550 to 1499 band, the flag at +0x80 is raised if it is clear.
                            // func_800EA6E8 is called with the handle word at +0x70 and $a1 = 1,
                            // and then the flag is set to 1, so the call happens once per rise of
                            // the flag.
                            if (c.V0 != 0) {
                                // lw $v1, 0x1d8($gp)
                                c.V1 = b.ReadU32(c.GP + 472);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(3, c.GP + 472u, c.V1);
                                }
                                // lw $v0, 0x80($v1)
                                c.V0 = b.ReadU32(c.V1 + 128);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V1 + 128u, c.V0);
                                }
                                // When +0x80 is already non-zero, this band does nothing, so
                                // repeated steps in the same band do not repeat the call.
                                if (c.V0 == 0) {
                                    // lw $a0, 0x70($v1)
                                    c.A0 = b.ReadU32(c.V1 + 112);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(4, c.V1 + 112u, c.A0);
                                    }
                                    // ori $a1, $zero, 0x1
                                    c.A1 = 1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(5, c.A1);
                                    }
                                    c.RA = 2147987204u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    // The block pointer is read again after the call because $v1
                                    // is not preserved across it, and the flag store needs the
                                    // block address.
                                    func_800EA6E8(c, m);
                                    // lw $v1, 0x1d8($gp)
                                    c.V1 = b.ReadU32(c.GP + 472);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(3, c.GP + 472u, c.V1);
                                    }
                                    // addiu $v0, $zero, 0x1
                                    c.V0 = 1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // sw $v0, 0x80($v1)
                                    b.WriteU32(c.V1 + 128, c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.V1 + 128u, c.V0);
                                    }
                                }
                            } else {
                                // At 1500 or more, AudioMus_Buffered is read a third time and
                                // checked against the limit stored at +0x84, not against a fixed
                                // constant.
                                c.RA = 2147987228u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                AudioMus_Buffered__Fv(c, m);
                                // lw $a0, 0x1d8($gp)
                                c.A0 = b.ReadU32(c.GP + 472);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(4, c.GP + 472u, c.A0);
                                }
                                // lw $v1, 0x84($a0)
                                c.V1 = b.ReadU32(c.A0 + 132);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(3, c.A0 + 132u, c.V1);
                                }
                                // The fresh buffered value and the limit are copied first because
                                // $v0 and $v1 are overwritten by the slt result, and the PGXP
                                // mirror needs the original operands.
                                uint buffered = c.V0;
                                uint limit = c.V1;
                                // slt $v0, $v0, $v1
                                c.V0 = ((int)buffered < (int)limit) ? 1u : 0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slt(2, 2, 3, c.V0, buffered, limit);
                                }
                                // Only when the buffered amount is at least the +0x84 limit and
                                // the flag at +0x80 is set does it call func_800EA6E8 with $a1 = 0
                                // and clear the flag. Together with the set above, this forms a
                                // hysteresis: the flag rises between 550 and 1499 and falls at the
                                // limit.
                                if (c.V0 == 0) {
                                    // lw $v0, 0x80($a0)
                                    c.V0 = b.ReadU32(c.A0 + 128);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.A0 + 128u, c.V0);
                                    }
                                    if (c.V0 != 0) {
                                        // lw $a0, 0x70($a0)
                                        c.A0 = b.ReadU32(c.A0 + 112);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lw(4, c.A0 + 112u, c.A0);
                                        }
                                        // move $a1, $zero
                                        c.A1 = 0;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(5, 0, c.A1);
                                        }
                                        c.RA = 2147987284u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        // The pointer is reloaded into $v0 before the flag is
                                        // cleared, because $a0 was replaced by the handle and the
                                        // call does not preserve it.
                                        func_800EA6E8(c, m);
                                        // lw $v0, 0x1d8($gp)
                                        c.V0 = b.ReadU32(c.GP + 472);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lw(2, c.GP + 472u, c.V0);
                                        }
                                        // sw $zero, 0x80($v0)
                                        b.WriteU32(c.V0 + 128, 0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sw(0, c.V0 + 128u, 0u);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // lw $a3, 0x1d8($gp)
                c.A3 = b.ReadU32(c.GP + 472);
                // The state machine runs whether or not the threshold passed. $a3 holds the block
                // pointer, and every state test below reads through it until a call forces a
                // reload.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(7, c.GP + 472u, c.A3);
                }
                // lw $v0, 0x14($a3)
                c.V0 = b.ReadU32(c.A3 + 20);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A3 + 20u, c.V0);
                }
                // resetResult records whether the common tail should still run. Paths that already
                // set $v0 to 0 and want to skip the rest clear it. Either way, $v0 is 0 on exit.
                bool resetResult = true;
                // $s0 is set to 2 in both arms. In the non-zero branch, it is the value compared
                // with the state and later stored back as the next state.
                if (c.V0 == 0) {
                    // addiu $s0, $zero, 0x2
                    c.S0 = 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(16, c.S0);
                    }
                    // lw $v0, 0x8c($a3)
                    c.V0 = b.ReadU32(c.A3 + 140);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.A3 + 140u, c.V0);
                    }
                    // State 0 with a non-zero word at +0x8c leaves everything unchanged and
                    // returns 0.
                    if (c.V0 != 0) {
                        // move $v0, $zero
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(2, 0, c.V0);
                        }
                        resetResult = false;
                    } else {
                        // move $v0, $zero
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(2, 0, c.V0);
                        }
                        // lw $v1, 0xc($a3)
                        c.V1 = b.ReadU32(c.A3 + 12);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.A3 + 12u, c.V1);
                        }
                        // A negative index at +0xc is treated as "none selected". The step returns
                        // without updating the index or calling SNDSTRM_vol.
                        if ((int)c.V1 < 0) {
                            resetResult = false;
                        } else {
                            // lw $s0, 0x8($a3)
                            c.S0 = b.ReadU32(c.A3 + 8);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(16, c.A3 + 8u, c.S0);
                            }
                            uint trackCount = c.S0;
                            // slti $v0, $s0, 0x2
                            c.V0 = ((int)c.S0 < 2) ? 1u : 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 16, (short)2, c.V0, trackCount);
                            }
                            // The index is advanced only when the count at +0x8 is 2 or more. With
                            // a count of 0 or 1 it stays as it is, but the volume call and flag
                            // stores below still run.
                            if (c.V0 == 0) {
                                // lw $v0, 0x24($a3)
                                c.V0 = b.ReadU32(c.A3 + 36);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.A3 + 36u, c.V0);
                                }
                                // When +0x24 is zero, the index steps in order and wraps. For
                                // example, with index 2 and count 3, (2+1) % 3 = 0 is stored at
                                // +0xc.
                                if (c.V0 == 0) {
                                    // move $a0, $zero
                                    c.A0 = 0;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(4, 0, c.A0);
                                    }
                                    uint currentTrack = c.V1;
                                    // addiu $v0, $v1, 0x1
                                    c.V0 = c.V1 + 1u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(2, 3, (short)1, c.V0, currentTrack);
                                    }
                                    uint nextTrack = c.V0;
                                    uint tracks = c.S0;
                                    // div $v0, $s0
                                    SignedDivide(nextTrack, tracks);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Div(2, 16, c.HI, c.LO, nextTrack, tracks, true);
                                    }
                                    CheckDivideTraps(nextTrack, tracks);
                                    // mfhi $v1
                                    c.V1 = c.HI;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mfhi(3, c.V1, c.HI);
                                    }
                                    // sw $v1, 0xc($a3)
                                    b.WriteU32(c.A3 + 12, c.V1);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(3, c.A3 + 12u, c.V1);
                                    }
                                } else {
                                    // move $a0, $zero
                                    c.A0 = 0;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(4, 0, c.A0);
                                    }
                                    // move $s3, $a3
                                    c.S3 = c.A3;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(19, 7, c.S3);
                                    }
                                    // When +0x24 is non-zero, the next index is chosen from the
                                    // counter instead. $s3 keeps the block address across the
                                    // GetRCnt calls. $s1 = count - 1 is the number of other
                                    // indices, and $s2 = index + 1 is the first candidate after
                                    // the current one.
                                    uint countForRange = c.S0;
                                    // addiu $s1, $s0, -0x1
                                    c.S1 = c.S0 - 1u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(17, 16, (short)(-1), c.S1, countForRange);
                                    }
                                    uint trackIndex = c.V1;
                                    // addiu $s2, $v1, 0x1
                                    c.S2 = c.V1 + 1u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(18, 3, (short)1, c.S2, trackIndex);
                                    }
                                    c.RA = 2147987716u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    // GetRCnt is called with $a0 = 0, and the sign of its first
                                    // result picks the branch. In both branches, the value used
                                    // below comes from a second GetRCnt call, negated in the else
                                    // branch.
                                    GetRCnt(c, m);
                                    if ((int)c.V0 > 0) {
                                        // move $a0, $zero
                                        c.A0 = 0;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(4, 0, c.A0);
                                        }
                                        c.RA = 2147987732u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        GetRCnt(c, m);
                                    } else {
                                        // move $a0, $zero
                                        c.A0 = 0;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(4, 0, c.A0);
                                        }
                                        c.RA = 2147987748u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        GetRCnt(c, m);
                                        uint zero = 0u;
                                        uint counter = c.V0;
                                        // subu $v0, $zero, $v0
                                        c.V0 = zero - counter;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sub(2, 0, 2, c.V0, zero, counter);
                                        }
                                    }
                                    // The ticks are reduced modulo count - 1, which is at least 1,
                                    // and added to index + 1. For example, with count 4, index 1
                                    // and ticks 10: 10 % 3 = 1, so 2 + 1 = 3. For non-negative
                                    // ticks the offset is 1 to count - 1, so the result differs
                                    // from the current index after the wrap below.
                                    uint ticks = c.V0;
                                    uint range = c.S1;
                                    // div $v0, $s1
                                    SignedDivide(ticks, range);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Div(2, 17, c.HI, c.LO, ticks, range, true);
                                    }
                                    CheckDivideTraps(ticks, range);
                                    // mfhi $v1
                                    c.V1 = c.HI;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mfhi(3, c.V1, c.HI);
                                    }
                                    uint start = c.S2;
                                    uint offset = c.V1;
                                    // addu $v1, $s2, $v1
                                    c.V1 = start + offset;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(3, 18, 3, c.V1, start, offset);
                                    }
                                    uint randomTrack = c.V1;
                                    uint total = c.S0;
                                    // div $v1, $s0
                                    SignedDivide(randomTrack, total);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Div(3, 16, c.HI, c.LO, randomTrack, total, true);
                                    }
                                    CheckDivideTraps(randomTrack, total);
                                    // mfhi $v0
                                    c.V0 = c.HI;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mfhi(2, c.V0, c.HI);
                                    }
                                    // sw $v0, 0xc($s3)
                                    b.WriteU32(c.S3 + 12, c.V0);
                                    // The new index is stored through $s3, the copy made before
                                    // the GetRCnt calls. $a3 is not preserved across those calls.
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.S3 + 12u, c.V0);
                                    }
                                }
                            }
                            // lw $v0, 0x1d8($gp)
                            c.V0 = b.ReadU32(c.GP + 472);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.GP + 472u, c.V0);
                            }
                            // lw $a0, 0x70($v0)
                            c.A0 = b.ReadU32(c.V0 + 112);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.V0 + 112u, c.A0);
                            }
                            // move $a1, $zero
                            c.A1 = 0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 0, c.A1);
                            }
                            c.RA = 2147987932u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            SNDSTRM_vol(c, m);
                            c.RA = 2147987940u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8007ACE4(c, m);
                            // lw $v1, 0x1d8($gp)
                            c.V1 = b.ReadU32(c.GP + 472);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.GP + 472u, c.V1);
                            }
                            // addiu $v0, $zero, 0x1
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // sw $v0, 0x18($v1)
                            b.WriteU32(c.V1 + 24, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.V1 + 24u, c.V0);
                            }
                            // sw $v0, 0x10($v1)
                            b.WriteU32(c.V1 + 16, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.V1 + 16u, c.V0);
                            }
                        }
                    }
                } else {
                    // addiu $s0, $zero, 0x2
                    c.S0 = 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(16, c.S0);
                    }
                    // State 2 has three exits that report through func_8007AC48 or return early.
                    // Only when +0x84 is under +0xa4 does it reach the song-info and auto-volume
                    // work.
                    if (c.V0 == c.S0) {
                        // lw $v0, 0x6c($a3)
                        c.V0 = b.ReadU32(c.A3 + 108);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.A3 + 108u, c.V0);
                        }
                        // A zero word at +0x6c reports code -4 (0xFFFFFFFC) and returns 0, leaving
                        // the state at 2 for the next step.
                        if (c.V0 == 0) {
                            // addiu $a0, $zero, -0x4
                            c.A0 = 4294967292;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(4, c.A0);
                            }
                            c.RA = 2147987352u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            func_8007AC48(c, m);
                            // move $v0, $zero
                            c.V0 = 0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(2, 0, c.V0);
                            }
                            resetResult = false;
                        } else {
                            // lw $v0, 0x70($a3)
                            c.V0 = b.ReadU32(c.A3 + 112);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.A3 + 112u, c.V0);
                            }
                            // A negative handle at +0x70 reports code -3 and returns 0 without
                            // touching the stream.
                            if ((int)c.V0 < 0) {
                                // addiu $a0, $zero, -0x3
                                c.A0 = 4294967293;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(4, c.A0);
                                }
                                c.RA = 2147987384u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_8007AC48(c, m);
                                // move $v0, $zero
                                c.V0 = 0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(2, 0, c.V0);
                                }
                                resetResult = false;
                            } else {
                                // lw $v0, 0x8c($a3)
                                c.V0 = b.ReadU32(c.A3 + 140);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.A3 + 140u, c.V0);
                                }
                                // With +0x8c zero, state 2 waits, returns 0 and stays in place.
                                if (c.V0 == 0) {
                                    // move $v0, $zero
                                    c.V0 = 0;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(2, 0, c.V0);
                                    }
                                    resetResult = false;
                                } else {
                                    // move $v0, $zero
                                    c.V0 = 0;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(2, 0, c.V0);
                                    }
                                    // lw $v1, 0xa4($a3)
                                    c.V1 = b.ReadU32(c.A3 + 164);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(3, c.A3 + 164u, c.V1);
                                    }
                                    // lw $v0, 0x84($a3)
                                    c.V0 = b.ReadU32(c.A3 + 132);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(2, c.A3 + 132u, c.V0);
                                    }
                                    // Signed comparison of +0x84 against +0xa4. If +0x84 is not
                                    // less, the state stays at 2, and the -5 loaded into $v0 is
                                    // overwritten with 0 by the shared tail.
                                    uint position = c.V0;
                                    uint length = c.V1;
                                    // slt $v0, $v0, $v1
                                    c.V0 = ((int)position < (int)length) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Slt(2, 2, 3, c.V0, position, length);
                                    }
                                    if (c.V0 == 0) {
                                        // addiu $v0, $zero, -0x5
                                        c.V0 = 4294967291;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                    } else {
                                        // addiu $v0, $zero, -0x5
                                        c.V0 = 4294967291;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // lw $v1, 0x1c($a3)
                                        c.V1 = b.ReadU32(c.A3 + 28);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lw(3, c.A3 + 28u, c.V1);
                                        }
                                        // -5 at +0x1c acts as a marker. Any other value makes it
                                        // call AudioMus_SetCurrentSongInfo first with $a1 = 2000.
                                        // Seeing -5 skips that call and resets +0x1c to 0.
                                        if (c.V1 != c.V0) {
                                            // ori $a1, $zero, 0x7d0
                                            c.A1 = 2000;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Const(5, c.A1);
                                            }
                                            c.RA = 2147987472u;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Const(31, c.RA);
                                            }
                                            // After SetCurrentSongInfo, $a0 and $a2 are reloaded
                                            // from the block through $gp, because $a3 is not
                                            // preserved across the call. $a1 is set to 2000 again
                                            // for the same reason.
                                            AudioMus_SetCurrentSongInfo__Fv(c, m);
                                            // lw $v0, 0x1d8($gp)
                                            c.V0 = b.ReadU32(c.GP + 472);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Lw(2, c.GP + 472u, c.V0);
                                            }
                                            // lw $a0, 0x70($v0)
                                            c.A0 = b.ReadU32(c.V0 + 112);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Lw(4, c.V0 + 112u, c.A0);
                                            }
                                            // lw $a2, 0x0($v0)
                                            c.A2 = b.ReadU32(c.V0);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Lw(6, c.V0, c.A2);
                                            }
                                            // ori $a1, $zero, 0x7d0
                                            c.A1 = 2000;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Const(5, c.A1);
                                            }
                                        } else {
                                            // ori $a1, $zero, 0x7d0
                                            c.A1 = 2000;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Const(5, c.A1);
                                            }
                                            // lw $a0, 0x70($a3)
                                            c.A0 = b.ReadU32(c.A3 + 112);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Lw(4, c.A3 + 112u, c.A0);
                                            }
                                            // lw $a2, 0x0($a3)
                                            c.A2 = b.ReadU32(c.A3);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Lw(6, c.A3, c.A2);
                                            }
                                            // sw $zero, 0x1c($a3)
                                            b.WriteU32(c.A3 + 28, 0);
                                            // The marker word is cleared only on this path, so the
                                            // next time the state reaches this point it calls
                                            // SetCurrentSongInfo.
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sw(0, c.A3 + 28u, 0u);
                                            }
                                        }
                                        c.RA = 2147987500u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        // SNDSTRM_autovol receives the handle from +0x70 in $a0,
                                        // 2000 in $a1 and the block's first word in $a2.
                                        // Afterwards, the state word at +0x14 is set to 0.
                                        SNDSTRM_autovol(c, m);
                                        // lw $v0, 0x1d8($gp)
                                        c.V0 = b.ReadU32(c.GP + 472);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Lw(2, c.GP + 472u, c.V0);
                                        }
                                        // sw $zero, 0x14($v0)
                                        b.WriteU32(c.V0 + 20, 0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sw(0, c.V0 + 20u, 0u);
                                        }
                                    }
                                }
                            }
                        }
                    } else {
                        // lw $v0, 0x8c($a3)
                        c.V0 = b.ReadU32(c.A3 + 140);
                        // Every state other than 0 and 2, including 1, lands here. When +0x8c is
                        // non-zero, SNDSTRM_getvol is asked about the handle. A non-zero answer
                        // returns 0 and defers the transition to a later step.
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.A3 + 140u, c.V0);
                        }
                        if (c.V0 != 0) {
                            // lw $a0, 0x70($a3)
                            c.A0 = b.ReadU32(c.A3 + 112);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.A3 + 112u, c.A0);
                            }
                            c.RA = 2147987540u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            SNDSTRM_getvol(c, m);
                            if (c.V0 != 0) {
                                // move $v0, $zero
                                c.V0 = 0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(2, 0, c.V0);
                                }
                                resetResult = false;
                            } else {
                                // move $v0, $zero
                                c.V0 = 0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(2, 0, c.V0);
                                }
                            }
                        }
                        // The transition runs when +0x8c is zero or getvol returned zero. A handle
                        // at +0x70 is purged only if it is non-negative, so a negative handle
                        // skips SNDSTRM_purge but still changes state.
                        if (resetResult) {
                            // lw $v0, 0x1d8($gp)
                            c.V0 = b.ReadU32(c.GP + 472);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.GP + 472u, c.V0);
                            }
                            // lw $a0, 0x70($v0)
                            c.A0 = b.ReadU32(c.V0 + 112);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.V0 + 112u, c.A0);
                            }
                            if ((int)c.A0 >= 0) {
                                c.RA = 2147987580u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                SNDSTRM_purge(c, m);
                            }
                            // lw $a0, 0x1d8($gp)
                            c.A0 = b.ReadU32(c.GP + 472);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.GP + 472u, c.A0);
                            }
                            // lw $v1, 0x14($a0)
                            c.V1 = b.ReadU32(c.A0 + 20);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.A0 + 20u, c.V1);
                            }
                            // addiu $v0, $zero, 0x1
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // The state word is re-read after the purge call. Any state other than
                            // 1 clears +0x28 and goes back to 0.
                            if (c.V1 != c.V0) {
                                // sw $zero, 0x28($a0)
                                b.WriteU32(c.A0 + 40, 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(0, c.A0 + 40u, 0u);
                                }
                                // sw $zero, 0x14($a0)
                                b.WriteU32(c.A0 + 20, 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(0, c.A0 + 20u, 0u);
                                }
                            } else {
                                // sw $zero, 0x28($a0)
                                b.WriteU32(c.A0 + 40, 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(0, c.A0 + 40u, 0u);
                                }
                                // sw $zero, 0x20($a0)
                                b.WriteU32(c.A0 + 32, 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(0, c.A0 + 32u, 0u);
                                }
                                c.RA = 2147987612u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                // State 1 clears +0x28 and +0x20, runs func_8007ACE4 and then
                                // stores $s0 as the new state. That store writes 2 because $s0 was
                                // set to 2 above and, under the MIPS calling convention, $s
                                // registers are preserved across calls.
                                func_8007ACE4(c, m);
                                // lw $v0, 0x1d8($gp)
                                c.V0 = b.ReadU32(c.GP + 472);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.GP + 472u, c.V0);
                                }
                                // sw $s0, 0x14($v0)
                                b.WriteU32(c.V0 + 20, c.S0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(16, c.V0 + 20u, c.S0);
                                }
                            }
                        }
                    }
                }
                // Paths that kept resetResult set zero $v0 here, so a step that reaches the end of
                // any state still returns 0.
                if (resetResult) {
                    // move $v0, $zero
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 0, c.V0);
                    }
                }
            }
            // lw $ra, 0x20($sp)
            c.RA = b.ReadU32(c.SP + 32);
            // The epilogue reloads $ra and $s3 to $s0 from the same slots the prologue filled.
            // This undoes the $s1, $s2, $s3 and $s0 changes made by the state-0 and transition
            // paths.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            }
            // lw $s3, 0x1c($sp)
            c.S3 = b.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            }
            // lw $s2, 0x18($sp)
            c.S2 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            // lw $s1, 0x14($sp)
            c.S1 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            // lw $s0, 0x10($sp)
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            // addiu $sp, $sp, 0x28
            uint frameSp = c.SP;
            // Adding 40 pops the frame and restores SP to its value on entry.
            c.SP += 40;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)40, c.SP, frameSp);
            }
        }

    }

}
