/*
 * Opens a file by choosing a device from the path's prefix and storing a handle whose top byte
 * names that device. The path pointer, mode and handle-out pointer arrive in A0, A1 and A2. They
 * are kept in S0, S3 and S1 across every call, and S2 carries the chosen device number (1 or 2) to
 * the final dispatch. A matching 6-byte prefix sends the stripped path to CD_Open. A matching
 * 4-byte prefix builds a name in a 64-byte stack buffer for PCopen/PCcreat. A path without ':'
 * uses a default device number read from a global word. V0 ends as 1 on success and 0 otherwise,
 * except the jump-table default, which leaves through the dispatcher.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Arguments: A0 points at a zero-terminated path, A1 holds the mode (its low three bits
        /// index a seven-entry jump table on the host route) and A2 points at the word that
        /// receives the handle. The result is returned in V0. Callers see S0 to S3, RA and SP
        /// restored at the end on every path except the jump-table default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void openfile_Orig(CpuContext c, IMemory m) {
            // All reads and writes here go through the concrete PSMemory, while the callees still
            // receive the interface m.
            PSMemory b = (PSMemory)m;
            uint entrySp = c.SP;
            // Frame layout after the 104-byte drop: SP+16 to SP+79 is the 64-byte path buffer, and
            // S0, S1, S2, S3 and RA are saved at SP+80, +84, +88, +92 and +96. The epilogue reads
            // them back from the same offsets.
            c.SP = c.SP - 104u;
            // Each guarded Pgxp call records the same register or memory effect as the line before
            // it, so the precision tracker follows the guest state only while tracking is switched
            // on.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -104, c.SP, entrySp);
            }
            b.WriteU32(c.SP + 80u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 80u, c.S0);
            }
            // S0 keeps the path pointer across calls because A0 is reused for every callee. It is
            // later advanced past a recognised prefix.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            b.WriteU32(c.SP + 92u, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 92u, c.S3);
            }
            // S3 keeps the caller's mode for CD_Open and for the jump-table index.
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 5, c.S3);
            }
            b.WriteU32(c.SP + 84u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 84u, c.S1);
            }
            // S1 keeps the handle-out pointer. Every route that stores a handle, -1 or 0 writes
            // through it.
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 6, c.S1);
            }
            // memset receives the buffer at SP+16, the value 0 and the length 64. The buffer
            // therefore starts zeroed, so any copy shorter than 64 bytes is already terminated.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.A2 = 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            b.WriteU32(c.SP + 96u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 96u, c.RA);
            }
            b.WriteU32(c.SP + 88u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 88u, c.S2);
            }
            // Each RA constant is the guest return address for the following call, set before the
            // call so a callee that reads RA sees the expected value.
            c.RA = 2148484464u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            memset(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.S2 = 2148794368u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(18, c.S2);
            }
            // S2 takes the default device number from a global word. It is used unchanged when the
            // path has no ':' or when the prefix is not copied. It is compared against 1 (CD
            // route) and 2 (host route) at the dispatch below.
            c.S2 = b.ReadU32(c.S2 - 4292u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.S2 - 4292u, c.S2);
            }
            // 58 is the ASCII code of ':'. The result in V0 is used as the address of the first
            // colon in the path, and zero means there is none.
            c.A1 = 58u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = 2148484484u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_800F6B70(c, m);
            // skipOpen makes the routine return 0 without opening anything. finished marks that V0
            // and the handle word already hold their final values.
            bool skipOpen = false;
            bool finished = false;
            // With no colon, V0 becomes 1 and the default device in S2 alone decides the route. S2
            // equal to 1 goes to CD_Open on the whole path, S2 equal to 2 goes to the host route,
            // and any other value returns 0.
            if (c.V0 == 0u) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                // func_800EBB2C receives the path, a pointer loaded from GP+6104 and the count 6.
                // A zero result selects the 6-byte-prefix (CD) route.
                c.A1 = b.ReadU32(c.GP + 6104u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.GP + 6104u, c.A1);
                }
                c.A2 = 6u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.RA = 2148484504u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_800EBB2C(c, m);
                if (c.V0 == 0u) {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // A second global word holds route flags. Bit 0 must be set for the CD prefix
                    // to be accepted; otherwise skipOpen makes the routine return 0.
                    c.V0 = b.ReadU32(c.V0 - 4288u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 - 4288u, c.V0);
                    }
                    uint deviceFlags = c.V0;
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, 1, c.V0, deviceFlags);
                    }
                    // S2 is set to 1 before the flag test, so the dispatch below treats this path
                    // as the CD device.
                    c.S2 = 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(18, c.S2);
                    }
                    if (c.V0 == 0u) {
                        skipOpen = true;
                    } else {
                        uint nameStart = c.S0;
                        // Skipping the 6-byte prefix means CD_Open sees only the rest. For
                        // example, a path at address P is passed on as P+6.
                        c.S0 = c.S0 + 6u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 16, 6, c.S0, nameStart);
                        }
                        // V0 is set to 1 so the later test S2 == V0 holds and CD_Open is reached.
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                } else {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    // Second prefix test: the same compare routine with the pointer at GP+6116 and
                    // the count 4. Zero selects the host route.
                    c.A1 = b.ReadU32(c.GP + 6116u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, c.GP + 6116u, c.A1);
                    }
                    c.A2 = 4u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.RA = 2148484556u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_800EBB2C(c, m);
                    if (c.V0 == 0u) {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.V0 = b.ReadU32(c.V0 - 4288u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 - 4288u, c.V0);
                        }
                        uint hostFlags = c.V0;
                        // Bit 1 of the same flag word gates the host route. With it clear, the
                        // routine returns 0.
                        c.V0 = c.V0 & 2u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 2, 2, c.V0, hostFlags);
                        }
                        // Device 2 makes the dispatch fail the S2 == 1 test and take the host
                        // branch. The same 2 is later shifted into the handle's top byte.
                        c.S2 = 2u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(18, c.S2);
                        }
                        if (c.V0 == 0u) {
                            skipOpen = true;
                        } else {
                            uint hostNameStart = c.S0;
                            // The 4-byte prefix is dropped, so a path at P continues as P+4 for
                            // the buffer build below.
                            c.S0 = c.S0 + 4u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(16, 16, 4, c.S0, hostNameStart);
                            }
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                    } else {
                        // Neither prefix matched, but the path does contain a ':'. The default
                        // device word decides whether the text before the colon is copied into the
                        // buffer.
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.V1 = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        c.V1 = b.ReadU32(c.V1 - 4292u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.V1 - 4292u, c.V1);
                        }
                        // copyPrefix stays true when the default device is 1. Otherwise it is true
                        // only when the second path byte is not ':'. A name such as "C:\x" on a
                        // non-1 default therefore skips the copy and continues on the default
                        // device with its full text.
                        bool copyPrefix = true;
                        if (c.V1 == c.V0) {
                            c.V0 = 58u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                        } else {
                            c.V0 = 58u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.V1 = b.ReadU8(c.S0 + 1u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(3);
                            }
                            // When the copy is skipped, S2 still holds the default device and V0
                            // is 1. A default of 2 then reaches the host route with the path
                            // unchanged, and any other default value returns 0.
                            copyPrefix = c.V1 != c.V0;
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        if (copyPrefix) {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                            c.A1 = 58u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(5, c.A1);
                            }
                            c.RA = 2148484644u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // The colon is located again because V0 was overwritten since the
                            // first search. A0 and A1 are reloaded before the copy.
                            func_800F6B70(c, m);
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                            }
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 16, c.A1);
                            }
                            uint colon = c.V0;
                            uint start = c.S0;
                            // The prefix length is the colon's distance from the start. For a path
                            // at P with ':' at P+2, V0 is 2 and A2 is 3, so three bytes including
                            // the colon go to the buffer.
                            c.V0 = colon - start;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(2, 2, 16, c.V0, colon, start);
                            }
                            uint prefixLen = c.V0;
                            c.A2 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(6, 2, 1, c.A2, prefixLen);
                            }
                            c.RA = 2148484664u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // func_800F6A60 receives the buffer, the path and that count.
                            func_800F6A60(c, m);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                            c.A1 = 58u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(5, c.A1);
                            }
                            c.RA = 2148484676u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // The colon is found a third time because the copy call replaced V0,
                            // and its offset is needed for the zero byte below.
                            func_800F6B70(c, m);
                            uint colon2 = c.V0;
                            uint start2 = c.S0;
                            c.V0 = colon2 - start2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(2, 2, 16, c.V0, colon2, start2);
                            }
                            uint offset = c.V0;
                            uint stackBase = c.SP;
                            c.V0 = offset + stackBase;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 29, c.V0, offset, stackBase);
                            }
                            // SP+18+offset is buffer index offset+2. With the colon at offset 2,
                            // the zero lands at SP+20, which is buffer byte 4.
                            b.WriteU8(c.V0 + 18u, 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.V0 + 18u, 0u);
                            }
                            // Setting S2 to 0 matches neither device at the dispatch. This route
                            // therefore ends with V0 = 0 and the handle word untouched, leaving
                            // only the copied prefix in the stack buffer.
                            c.S2 = 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(18, 0, c.S2);
                            }
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                    }
                }
            }
            // Dispatch on the device number in S2. V0 is 1 on every route that reaches here.
            if (!skipOpen) {
                // S2 equal to 1 is the CD device. The path in S0 is already past any 6-byte
                // prefix.
                if (c.S2 == c.V0) {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 17, c.A2);
                    }
                    c.RA = 2148484720u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // CD_Open receives the path, the caller's mode and the handle-out pointer. A
                    // nonzero V0 is treated as success.
                    CD_Open(c, m);
                    // A zero result leaves finished false, so V0 is reset to 0 before returning
                    // and the handle word is left as CD_Open wrote it.
                    if (c.V0 == 0u) {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.V1 = b.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S1, c.V1);
                        }
                        // 16777216 is 1 shifted left by 24. ORing it in tags the stored handle
                        // with device 1. For example, handle 5 becomes 0x01000005 and the routine
                        // returns 1.
                        c.A0 = 16777216u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        uint handle = c.V1;
                        uint cdFlag = c.A0;
                        c.V1 = handle | cdFlag;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(3, 3, 4, c.V1, handle, cdFlag);
                        }
                        b.WriteU32(c.S1, c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(3, c.S1, c.V1);
                        }
                        finished = true;
                    }
                } else {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // The only other accepted device is 2. Any other value of S2 (for example 0
                    // from the prefix copy) returns 0 here.
                    if (c.S2 != c.V0) {
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(2, 0, c.V0);
                        }
                        finished = true;
                    } else {
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(2, 0, c.V0);
                        }
                        // The first path byte decides whether a base directory is placed in front.
                        // A leading 92 ('\') or 47 ('/') keeps the buffer empty, so the path is
                        // used as given.
                        c.V1 = b.ReadU8(c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(3);
                        }
                        c.V0 = 92u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 == c.V0) {
                            c.V0 = 47u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                        } else {
                            c.V0 = 47u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 == c.V0) {
                                c.A0 = c.SP + 16u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                                }
                            } else {
                                c.A0 = c.SP + 16u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                                }
                                // For any other first byte, func_800E6714 receives the buffer and
                                // an address 5968 bytes into the 0x80140000 area. The path is then
                                // appended after whatever that call leaves in the buffer.
                                c.A1 = 2148794368u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lui(5, c.A1);
                                }
                                uint pathBase = c.A1;
                                c.A1 = c.A1 + 5968u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(5, 5, 5968, c.A1, pathBase);
                                }
                                c.RA = 2148484792u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_800E6714(c, m);
                            }
                        }
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                        }
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(5, 16, c.A1);
                        }
                        c.RA = 2148484804u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // strcat appends the path to the buffer. The buffer then holds either the
                        // path alone or the base text followed by it, all within the 64 bytes at
                        // SP+16.
                        strcat(c, m);
                        uint mode = c.S3;
                        // Only the low three bits of the mode select an action. For example, mode
                        // 10 gives index 2.
                        c.V1 = c.S3 & 7u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(3, 19, 7, c.V1, mode);
                        }
                        uint modeIndex = c.V1;
                        // Index 7 is the only value of the three bits that is not below 7. It
                        // stores -1 as the handle, which the check below turns into 0 and a result
                        // of 0.
                        c.V0 = c.V1 < 7u ? 1u : 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sltiu(2, 3, 7, c.V0, modeIndex);
                        }
                        bool openFailed = false;
                        if (c.V0 == 0u) {
                            c.V0 = 2147811328u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.V0 = uint.MaxValue;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            b.WriteU32(c.S1, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S1, c.V0);
                            }
                        } else {
                            c.V0 = 2147811328u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            uint tableBase = c.V0;
                            // The jump table starts 30528 bytes past 0x80050000 and holds one word
                            // per index 0 to 6. Index 3, for example, reads the word at table+12.
                            c.V0 = c.V0 + 30528u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, 30528, c.V0, tableBase);
                            }
                            uint index = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(3, 3, 2, c.V1, index);
                            }
                            uint entryOffset = c.V1;
                            uint table = c.V0;
                            c.V1 = entryOffset + table;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(3, 3, 2, c.V1, entryOffset, table);
                            }
                            c.V0 = b.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V1, c.V0);
                            }
                            // The loaded word is a code address, and each case label below is one
                            // of the targets this routine handles inline. Which mode index maps to
                            // which case depends only on the table's contents in memory.
                            switch (c.V0) {
                                // Opens the built name with a second argument of 2 and a third of
                                // 0. The raw result is stored as the handle and checked after the
                                // switch.
                                case 2148484848u:
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                                    }
                                    c.A1 = 2u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(5, c.A1);
                                    }
                                    c.A2 = 0u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(6, 0, c.A2);
                                    }
                                    c.RA = 2148484864u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    PCopen(c, m);
                                    b.WriteU32(c.S1, c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.S1, c.V0);
                                    }
                                    break;
                                // Opens the built name with both extra arguments 0 and stores the
                                // raw result.
                                case 2148484872u:
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                                    }
                                    c.A1 = 0u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(5, 0, c.A1);
                                    }
                                    c.A2 = c.A1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(6, 5, c.A2);
                                    }
                                    c.RA = 2148484888u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    PCopen(c, m);
                                    b.WriteU32(c.S1, c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.S1, c.V0);
                                    }
                                    break;
                                case 2148484896u:
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                                    }
                                    c.A1 = 0u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(5, 0, c.A1);
                                    }
                                    c.A2 = c.A1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(6, 5, c.A2);
                                    }
                                    c.RA = 2148484912u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    PCopen(c, m);
                                    // A negative open result is stored first and then replaced by
                                    // the result of PCcreat on the same name, so a missing file is
                                    // created.
                                    if ((int)c.V0 < 0) {
                                        b.WriteU32(c.S1, c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sw(2, c.S1, c.V0);
                                        }
                                        c.A0 = c.SP + 16u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                                        }
                                        c.A1 = 0u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(5, 0, c.A1);
                                        }
                                        c.RA = 2148484932u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        PCcreat(c, m);
                                        b.WriteU32(c.S1, c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sw(2, c.S1, c.V0);
                                        }
                                    } else {
                                        b.WriteU32(c.S1, c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sw(2, c.S1, c.V0);
                                        }
                                    }
                                    break;
                                case 2148484940u:
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                                    }
                                    c.A1 = 0u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(5, 0, c.A1);
                                    }
                                    c.A2 = c.A1;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(6, 5, c.A2);
                                    }
                                    c.RA = 2148484956u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    PCopen(c, m);
                                    // A negative open result sets openFailed. The positive-handle
                                    // check is skipped and the handle word is then overwritten
                                    // with 0.
                                    if ((int)c.V0 < 0) {
                                        b.WriteU32(c.S1, c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sw(2, c.S1, c.V0);
                                        }
                                        openFailed = true;
                                    } else {
                                        b.WriteU32(c.S1, c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sw(2, c.S1, c.V0);
                                        }
                                        // An existing file is closed again using the handle just
                                        // returned, then PCcreat is run on the same name. Its
                                        // result replaces the stored handle.
                                        c.A0 = c.V0;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(4, 2, c.A0);
                                        }
                                        c.RA = 2148484972u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        PCclose(c, m);
                                        c.A0 = c.SP + 16u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                                        }
                                        c.A1 = 0u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(5, 0, c.A1);
                                        }
                                        c.RA = 2148484984u;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        PCcreat(c, m);
                                        b.WriteU32(c.S1, c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sw(2, c.S1, c.V0);
                                        }
                                    }
                                    break;
                                // Creates the named file directly without a prior open and stores
                                // the result.
                                case 2148484992u:
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                                    }
                                    c.A1 = 0u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(5, 0, c.A1);
                                    }
                                    c.RA = 2148485004u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    PCcreat(c, m);
                                    b.WriteU32(c.S1, c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.S1, c.V0);
                                    }
                                    break;
                                // Stores -1 without any host call, so the handle check below
                                // clears it to 0 and the result is 0.
                                case 2148485012u:
                                    c.V0 = uint.MaxValue;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    b.WriteU32(c.S1, c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sw(2, c.S1, c.V0);
                                    }
                                    break;
                                // A table word that matches no case is handed to the runtime
                                // dispatcher as a guest address. The routine returns at once, and
                                // the register restore and frame release below do not run on this
                                // path.
                                default:
                                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                    return;
                            }
                        }
                        if (!openFailed) {
                            // The handle is reread from memory because every case stored its
                            // result through S1 rather than keeping it in a register.
                            c.V1 = b.ReadU32(c.S1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.S1, c.V1);
                            }
                            // A handle of zero or below counts as failure. The shifted device
                            // value computed here is not stored, and the handle word is cleared to
                            // 0 further down.
                            if ((int)c.V1 <= 0) {
                                uint device = c.S2;
                                c.V0 = c.S2 << 24;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 18, 24, c.V0, device);
                                }
                            } else {
                                uint hostDevice = c.S2;
                                c.V0 = c.S2 << 24;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 18, 24, c.V0, hostDevice);
                                }
                                uint handleValue = c.V1;
                                uint deviceBits = c.V0;
                                // A positive handle is tagged with the device in its top byte.
                                // With S2 = 2 and handle 3, the stored word is 0x02000003 and V0
                                // becomes 1.
                                c.V0 = handleValue | deviceBits;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Bitwise(2, 3, 2, c.V0, handleValue, deviceBits);
                                }
                                b.WriteU32(c.S1, c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(2, c.S1, c.V0);
                                }
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                finished = true;
                            }
                        }
                        // Reached after a failed or non-positive host open. The handle word is
                        // zeroed so the caller never sees a negative value there.
                        if (!finished) {
                            b.WriteU32(c.S1, 0u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(0, c.S1, 0u);
                            }
                        }
                    }
                }
            }
            // Every route that did not set finished returns 0 in V0, including skipped prefixes,
            // unknown devices and failed opens.
            if (!finished) {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
            // Callee-saved registers and RA are reloaded from the offsets used when they were
            // saved.
            c.RA = b.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 96u, c.RA);
            }
            c.S3 = b.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 92u, c.S3);
            }
            c.S2 = b.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 88u, c.S2);
            }
            c.S1 = b.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 84u, c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 80u, c.S0);
            }
            uint exitSp = c.SP;
            // Raising SP by 104 releases the frame and matches the drop made on entry.
            c.SP = c.SP + 104u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 104, c.SP, exitSp);
            }
            return;
        }
    }
}
