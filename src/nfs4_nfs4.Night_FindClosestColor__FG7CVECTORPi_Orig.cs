/*
 * Finds the entry in a table of 3-byte entries that is closest to the first three bytes of the
 * word passed in A0, measured as the sum of the squared differences of the three bytes. The table
 * address comes from the word at GP+5432 and the entry count from the word at GP+5380, and entries
 * are scanned in order from index 0. Each time a strictly closer entry is found, its index is
 * written to the word that A1 points to. The search stops early once the distance falls below 64.
 * V0 returns the best squared distance, or 195075 if no entry gets below that, in which case the
 * word at A1 is left as it was.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using static Recompiled.nfs4_nfs4;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Night_FindClosestColor__FG7CVECTORPi_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory) m;
            uint source;
            uint lhs;
            uint rhs;
            long product;
            
            // T0 becomes 131072 | 64003 = 195075, which equals 3*255*255, the largest sum three
            // squared byte differences can reach; from then on it holds the best distance found so
            // far.
            c.T0 = 131072;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lui(8, c.T0);
            }
            // V0 is the table base and V1 the count; V1 is raised by one below because the loop
            // counter A3 starts at 1, one ahead of the entry index.
            c.V0 = b.ReadU32(c.GP + 5432);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lw(2, c.GP + 5432, c.V0);
            }
            c.V1 = b.ReadU32(c.GP + 5380);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lw(3, c.GP + 5380, c.V1);
            }
            // A3 is a 1-based counter: entry A3-1 is the one being measured while entry A3 is
            // being loaded.
            c.A3 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Const(7, c.A3);
            }
            // Storing A0 at SP and reading three bytes back splits the packed word into T7, T6 and
            // T5, lowest address first; byte loads carry no Pgxp value, so their registers are
            // invalidated.
            b.WriteU32(c.SP, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Sw(4, c.SP, c.A0);
            }
            c.T7 = b.ReadU8(c.SP);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Invalidate(15);
            }
            c.T6 = b.ReadU8(c.SP + 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Invalidate(14);
            }
            c.T5 = b.ReadU8(c.SP + 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Invalidate(13);
            }
            lhs = c.V1;
            rhs = c.A3;
            c.V1 = lhs + rhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Add(3, 3, 7, c.V1, lhs, rhs);
            }
            // Entry 0's bytes go into T3, T4 and T2 before the loop; inside it, each pass measures
            // these bytes and then loads the next entry from table+T1.
            c.T3 = b.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Invalidate(11);
            }
            c.T4 = b.ReadU8(c.V0 + 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Invalidate(12);
            }
            c.T2 = b.ReadU8(c.V0 + 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Invalidate(10);
            }
            // The test 1 < count+1 is false when the count is zero or negative, so no entry is
            // compared and V0 returns 195075 with the word at A1 untouched.
            lhs = c.A3;
            rhs = c.V1;
            c.V0 = ((int) lhs < (int) rhs) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Slt(2, 7, 3, c.V0, lhs, rhs);
            }
            if (c.V0 == 0) {
                source = c.T0;
                c.T0 = c.T0 | 64003;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Ori(8, 8, 64003, c.T0, source);
                }
            } else {
                source = c.T0;
                c.T0 = c.T0 | 64003;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Ori(8, 8, 64003, c.T0, source);
                }
                // T1 is the byte offset of the next entry to load, 3 bytes per entry, so it starts
                // at entry 1.
                c.T1 = 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Const(9, c.T1);
                }
                // At the top of each pass T3, T4 and T2 hold entry A3-1, and T0 holds the smallest
                // distance so far.
                while (true) {
                    Poll(c, m);
                    // Each signed difference lies between -255 and 255, so each square is at most
                    // 65025 and fits in LO. For example, input bytes 10, 20, 30 against an entry
                    // of 13, 16, 30 give -3, 4, 0 and a distance of 9+16+0 = 25.
                    lhs = c.T7;
                    rhs = c.T3;
                    c.V0 = lhs - rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sub(2, 15, 11, c.V0, lhs, rhs);
                    }
                    lhs = c.V0;
                    rhs = c.V0;
                    product = (long) (int) lhs * (long) (int) rhs;
                    c.LO = (uint) product;
                    c.HI = (uint) (product >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Mult(2, 2, c.HI, c.LO, lhs, rhs, true);
                    }
                    c.A0 = c.LO;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Mflo(4, c.A0, c.LO);
                    }
                    lhs = c.T6;
                    rhs = c.T4;
                    c.V0 = lhs - rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sub(2, 14, 12, c.V0, lhs, rhs);
                    }
                    lhs = c.V0;
                    rhs = c.V0;
                    product = (long) (int) lhs * (long) (int) rhs;
                    c.LO = (uint) product;
                    c.HI = (uint) (product >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Mult(2, 2, c.HI, c.LO, lhs, rhs, true);
                    }
                    c.A2 = c.LO;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Mflo(6, c.A2, c.LO);
                    }
                    lhs = c.T5;
                    rhs = c.T2;
                    c.V0 = lhs - rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sub(2, 13, 10, c.V0, lhs, rhs);
                    }
                    lhs = c.V0;
                    rhs = c.V0;
                    product = (long) (int) lhs * (long) (int) rhs;
                    c.LO = (uint) product;
                    c.HI = (uint) (product >> 32);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Mult(2, 2, c.HI, c.LO, lhs, rhs, true);
                    }
                    // The table base is read again from GP+5432 on each pass, and the next entry
                    // is loaded before the third square is taken from LO, so the comparison below
                    // still uses the current entry's sum.
                    c.V0 = b.ReadU32(c.GP + 5432);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Lw(2, c.GP + 5432, c.V0);
                    }
                    lhs = c.A0;
                    rhs = c.A2;
                    c.A0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Add(4, 4, 6, c.A0, lhs, rhs);
                    }
                    lhs = c.T1;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Add(2, 9, 2, c.V0, lhs, rhs);
                    }
                    c.T3 = b.ReadU8(c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Invalidate(11);
                    }
                    c.T4 = b.ReadU8(c.V0 + 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Invalidate(12);
                    }
                    c.T2 = b.ReadU8(c.V0 + 2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Invalidate(10);
                    }
                    c.T9 = c.LO;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Mflo(25, c.T9, c.LO);
                    }
                    lhs = c.A0;
                    rhs = c.T9;
                    c.A0 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Add(4, 4, 25, c.A0, lhs, rhs);
                    }
                    // Only a strictly smaller distance wins, so on a tie the earlier entry keeps
                    // its index.
                    lhs = c.A0;
                    rhs = c.T0;
                    c.V0 = ((int) lhs < (int) rhs) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Slt(2, 4, 8, c.V0, lhs, rhs);
                    }
                    if (c.V0 == 0) {
                        source = c.A3;
                        c.V0 = c.A3 - 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Addi(2, 7, -1, c.V0, source);
                        }
                        source = c.A3;
                        c.A3 = c.A3 + 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Addi(7, 7, 1, c.A3, source);
                        }
                    } else {
                        // For a closer entry, T0 takes its distance and the word at A1 takes its
                        // index A3-1; this write happens on every improvement, not only at the end
                        // of the scan.
                        source = c.A3;
                        c.V0 = c.A3 - 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Addi(2, 7, -1, c.V0, source);
                        }
                        c.T0 = c.A0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Move(8, 4, c.T0);
                        }
                        b.WriteU32(c.A1, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Sw(2, c.A1, c.V0);
                        }
                        // A distance under 64 ends the search at once, with that distance in V0
                        // and the later entries unchecked; in the example above, 25 stops the
                        // search at that entry.
                        source = c.T0;
                        c.V0 = ((int) c.T0 < 64) ? 1u : 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            Slti(2, 8, 64, c.V0, source);
                        }
                        if (c.V0 == 0) {
                            source = c.A3;
                            c.A3 = c.A3 + 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                Addi(7, 7, 1, c.A3, source);
                            }
                        } else {
                            source = c.A3;
                            c.A3 = c.A3 + 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                Addi(7, 7, 1, c.A3, source);
                            }
                            c.V0 = c.T0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                Move(2, 8, c.V0);
                            }
                            return;
                        }
                    }
                    // The loop continues while A3 < count+1, that is while entry A3 exists; with 4
                    // entries, entries 0 to 3 are measured and the loop ends when A3 reaches 5.
                    lhs = c.A3;
                    rhs = c.V1;
                    c.V0 = ((int) lhs < (int) rhs) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Slt(2, 7, 3, c.V0, lhs, rhs);
                    }
                    if (c.V0 == 0) {
                        break;
                    }
                    source = c.T1;
                    c.T1 = c.T1 + 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Addi(9, 9, 3, c.T1, source);
                    }
                }
                source = c.T1;
                c.T1 = c.T1 + 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Addi(9, 9, 3, c.T1, source);
                }
            }
            // The scan finished without an early stop, or there were no entries: V0 returns the
            // best distance, which is 195075 if nothing was closer.
            c.V0 = c.T0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Move(2, 8, c.V0);
            }
        }
    }
}
