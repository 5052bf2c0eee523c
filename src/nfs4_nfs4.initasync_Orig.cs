/*
 * Sets up and uses a pool of fixed-size request records for asynchronous file loading. The methods
 * work on a CPU register context (CpuContext) and a memory interface, and every register or memory
 * step is repeated to the Pgxp tracker when CpuTracking is set. initasync_Orig runs once, guarded
 * by the pool pointer at GP+0x1964. It reserves count × 44 bytes, links the records into a chain,
 * allocates a mutex and registers a system task. asyncloadfilecallback_Orig takes a record with
 * queuefetch, fills it in, opens the file with FILE_open and attaches a completion callback to it.
 * The two public wrappers first give control to a hook delegate when one is installed for their
 * slot.
 */
namespace Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Builds the async request pool. A0 is the record count and A1 is a value stored at GP+0x195C.
    /// The method does nothing if the pool pointer at GP+0x1964 is already nonzero or if the count
    /// is 0x101 or more. It uses a 0x20-byte stack frame that holds S0 at +0x10, S1 at +0x14 and RA
    /// at +0x18.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void initasync_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The old SP is kept so the tracker can be given both the source and the result of the
        // frame adjustment.
        uint save_sp0 = c.SP;
        c.SP = c.SP - 0x20;

        if (CpuTracking)
            Addi(29, 29, -0x20, c.SP, save_sp0);

        // S1 belongs to the caller, so it is stored before S1 is reused for the count and is
        // restored in the epilogue.
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (CpuTracking)
            Sw(17, c.SP + 0x14, c.S1);

        c.S1 = c.A0;
        if (CpuTracking)
            Move(17, 4, c.S1);

        // A nonzero word here means the pool already exists, so a second call falls through to the
        // epilogue and allocates nothing.
        c.V0 = mem.ReadU32(c.GP + 0x1964);
        if (CpuTracking)
            Lw(2, c.GP + 0x1964, c.V0);

        // A1 is copied to V1 because A1 is reused as an argument for reservememadr before this
        // value is stored.
        c.V1 = c.A1;
        if (CpuTracking)
            Move(3, 5, c.V1);

        mem.WriteU32(c.SP + 0x18, c.RA);
        if (CpuTracking)
            Sw(31, c.SP + 0x18, c.RA);

        uint addr1, addr2, addr3;
        // S0 is saved on both paths because the epilogue always reloads it from SP+0x10.
        if (c.V0 != 0) {
            mem.WriteU32(c.SP + 0x10, c.S0);
            if (CpuTracking)
                Sw(16, c.SP + 0x10, c.S0);
        }
        else {
            mem.WriteU32(c.SP + 0x10, c.S0);
            if (CpuTracking) {
                Sw(16, c.SP + 0x10, c.S0);
            }

            // Slti equivalent
            addr1 = c.S1;
            // This is a signed compare, so any count from 0 to 256 passes, and so do negative
            // counts. With 257 or more, A0 is loaded but no call is made.
            c.V0 = (uint)((int)c.S1 < 0x101 ? 1 : 0);
            if (CpuTracking) {
                Slti(2, 17, 0x101, c.V0, addr1);
            }

            if (c.V0 == 0) {
                c.A0 = 0x80050000;
                if (CpuTracking) {
                    Lui(4, c.A0);
                }
            }
            else {
                c.A0 = 0x80050000;
                if (CpuTracking) {
                    Lui(4, c.A0);
                }
                addr2 = c.A0;
                c.A0 += 0x76B4;
                if (CpuTracking) {
                    Addi(4, 4, 0x76B4, c.A0, addr2);
                }
                addr3 = c.S1;
                // These shifts, adds and the subtract compute S0 = count × 44, the pool size in
                // bytes. For a count of 4: 4<<1=8, 8+4=12, 12<<2=48, 48-4=44, 44<<2=176.
                c.S0 = c.S1 << 1;
                if (CpuTracking) {
                    Sll(16, 17, 1, c.S0, addr3);
                }
                uint temp = c.S0;
                uint s1Val = c.S1;
                c.S0 = temp + s1Val;
                if (CpuTracking) {
                    Add(16, 16, 17, c.S0, temp, s1Val);
                }
                uint addr4 = c.S0;
                c.S0 <<= 2;
                if (CpuTracking) {
                    Sll(16, 16, 2, c.S0, addr4);
                }
                uint addr5 = c.S0;
                uint s1Val2 = c.S1;
                c.S0 = addr5 - s1Val2;
                if (CpuTracking) {
                    Sub(16, 16, 17, c.S0, addr5, s1Val2);
                }
                uint addr6 = c.S0;
                c.S0 <<= 2;
                if (CpuTracking) {
                    Sll(16, 16, 2, c.S0, addr6);
                }
                // These two stores keep the caller's A1 value and the record count at GP+0x195C
                // and GP+0x1960.
                mem.WriteU32(c.GP + 0x195C, c.V1);
                if (CpuTracking) {
                    Sw(3, c.GP + 0x195C, c.V1);
                }
                mem.WriteU32(c.GP + 0x1960, c.S1);
                if (CpuTracking) {
                    Sw(17, c.GP + 0x1960, c.S1);
                }
                c.A1 = c.S0;
                if (CpuTracking) {
                    Move(5, 16, c.A1);
                }
                // Call reservememadr
                c.RA = 0x800F1F38;
                if (CpuTracking) {
                    Const(31, c.RA);
                }
                // reservememadr is called with A0 = 0x800576B4 and A1 = the byte size, and its
                // result in V0 is used as the pool base.
                reservememadr(c, m);
                uint addr7 = c.S0;
                // The value 44 is subtracted so that S0 becomes the offset of the last record. For
                // a count of 4 that is 132.
                c.S0 = addr7 - 0x2C;
                if (CpuTracking) {
                    Addi(16, 16, -0x2C, c.S0, addr7);
                }
                // The base goes into both GP+0x1964 (the pool pointer, which also acts as the init
                // guard) and GP+0x196C.
                mem.WriteU32(c.GP + 0x1964, c.V0);
                if (CpuTracking) {
                    Sw(2, c.GP + 0x1964, c.V0);
                }
                mem.WriteU32(c.GP + 0x196C, c.V0);
                if (CpuTracking) {
                    Sw(2, c.GP + 0x196C, c.V0);
                }
                uint addr8 = c.V0;
                uint s0Val0 = c.S0;
                // GP+0x1970 receives the address of the last record, which is base + 44 × (count −
                // 1).
                c.V0 = addr8 + s0Val0;
                if (CpuTracking) {
                    Add(2, 2, 16, c.V0, addr8, s0Val0);
                }
                mem.WriteU32(c.GP + 0x1970, c.V0);
                if (CpuTracking) {
                    Sw(2, c.GP + 0x1970, c.V0);
                }
                // The three words at GP+0x1974 through GP+0x197C start at zero.
                mem.WriteU32(c.GP + 0x1974, 0);
                if (CpuTracking) {
                    Sw(0, c.GP + 0x1974, 0);
                }
                mem.WriteU32(c.GP + 0x1978, 0);
                if (CpuTracking) {
                    Sw(0, c.GP + 0x1978, 0);
                }
                mem.WriteU32(c.GP + 0x197C, 0);
                if (CpuTracking) {
                    Sw(0, c.GP + 0x197C, 0);
                }
                // Call allocmutex
                c.RA = 0x800F1F60;
                if (CpuTracking) {
                    Const(31, c.RA);
                }
                // The handle that allocmutex returns in V0 is kept at GP+0x1988.
                allocmutex(c, m);
                mem.WriteU32(c.GP + 0x1988, c.V0);
                if (CpuTracking) {
                    Sw(2, c.GP + 0x1988, c.V0);
                }
                // With a count of zero or less, the linking loop is skipped and A0 stays zero.
                if ((int)c.S1 <= 0) {
                    c.A0 = 0;
                    if (CpuTracking) {
                        Move(4, 0, c.A0);
                    }
                }
                else {
                    c.A0 = 0;
                    if (CpuTracking) {
                        Move(4, 0, c.A0);
                    }
                    c.A2 = mem.ReadU32(c.GP + 0x1964);
                    if (CpuTracking) {
                        Lw(6, c.GP + 0x1964, c.A2);
                    }
                    // A1 holds the offset of the next record, starting at 44 for the record after
                    // the first. V1 walks the records, starting at the base.
                    c.A1 = 44;
                    if (CpuTracking) {
                        Const(5, c.A1);
                    }
                    c.V1 = c.A2;
                    if (CpuTracking) {
                        Move(3, 6, c.V1);
                    }

                    // The loop runs count times and writes one 44-byte record in each pass.
                    while (true) {
                        // Interrupts are polled once per pass so pending events are handled during
                        // a long setup.
                        Interrupts.Poll(c, m);
                        uint addr9 = c.A2;
                        uint a1Val = c.A1;
                        // V0 = base + 44 × (i + 1), which is the address of the following record.
                        // For i = 0 and a base B, this is B+44.
                        c.V0 = addr9 + a1Val;
                        if (CpuTracking) {
                            Add(2, 6, 5, c.V0, addr9, a1Val);
                        }
                        uint addr10 = c.A1;
                        c.A1 = addr10 + 0x2C;
                        if (CpuTracking) {
                            Addi(5, 5, 0x2C, c.A1, addr10);
                        }
                        // Each record gets its index at +0, a next pointer at +4 and zero at
                        // +0x18.
                        mem.WriteU32(c.V1, c.A0);
                        if (CpuTracking) {
                            Sw(4, c.V1, c.A0);
                        }
                        mem.WriteU32(c.V1 + 4, c.V0);
                        if (CpuTracking) {
                            Sw(2, c.V1 + 4, c.V0);
                        }
                        mem.WriteU32(c.V1 + 0x18, 0);
                        if (CpuTracking) {
                            Sw(0, c.V1 + 0x18, 0);
                        }
                        uint addr15 = c.A0;
                        c.A0 = addr15 + 1;
                        if (CpuTracking) {
                            Addi(4, 4, 1, c.A0, addr15);
                        }
                        uint addr16 = c.A0;
                        uint s1ForLt = c.S1;
                        // The loop stops when the incremented index reaches the count, so for a
                        // count of 4 the indexes written are 0 to 3.
                        c.V0 = (uint)((int)addr16 < (int)s1ForLt ? 1 : 0);
                        if (CpuTracking) {
                            Slt(2, 4, 17, c.V0, addr16, s1ForLt);
                        }
                        if (c.V0 == 0) {
                            break;
                        }
                        uint addr17 = c.V1;
                        c.V1 = addr17 + 0x2C;
                        if (CpuTracking) {
                            Addi(3, 3, 0x2C, c.V1, addr17);
                        }
                    }
                    // This final step of V1 is not read again, because V1 is reloaded from
                    // GP+0x1964 below.
                    uint addr18 = c.V1;
                    c.V1 = addr18 + 0x2C;
                    if (CpuTracking) {
                        Addi(3, 3, 0x2C, c.V1, addr18);
                    }
                }
                // A0 = 0x800F1E54 and A1 = A2 = 1 are the arguments for addsystemtask. A1 also
                // serves as the shift amount of 1 in the size computation that follows.
                c.A0 = 0x800F0000;
                if (CpuTracking) {
                    Lui(4, c.A0);
                }
                uint addr19 = c.A0;
                c.A0 += 0x1E54;
                if (CpuTracking) {
                    Addi(4, 4, 0x1E54, c.A0, addr19);
                }
                c.A1 = 1;
                if (CpuTracking) {
                    Const(5, c.A1);
                }
                c.A2 = c.A1;
                if (CpuTracking) {
                    Move(6, 5, c.A2);
                }
                uint addr20 = c.A1;
                uint s1ForMul = c.S1;
                // This computes count × 44 again. Together with the reloaded base, it gives base +
                // 44 × count.
                c.V0 = s1ForMul << ((int)addr20 & 31);
                if (CpuTracking) {
                    Sll(2, 17, (int)addr20 & 31, c.V0, s1ForMul);
                }
                uint addr21 = c.V0;
                uint s1ForAdd = c.S1;
                c.V0 = addr21 + s1ForAdd;
                if (CpuTracking) {
                    Add(2, 2, 17, c.V0, addr21, s1ForAdd);
                }
                uint addr22 = c.V0;
                c.V0 <<= 2;
                if (CpuTracking) {
                    Sll(2, 2, 2, c.V0, addr22);
                }
                uint addr23 = c.V0;
                uint s1ForSub = c.S1;
                c.V0 = addr23 - s1ForSub;
                if (CpuTracking) {
                    Sub(2, 2, 17, c.V0, addr23, s1ForSub);
                }
                c.V1 = mem.ReadU32(c.GP + 0x1964);
                if (CpuTracking) {
                    Lw(3, c.GP + 0x1964, c.V1);
                }
                uint addr24 = c.V0;
                c.V0 <<= 2;
                if (CpuTracking) {
                    Sll(2, 2, 2, c.V0, addr24);
                }
                uint addr25 = c.V0;
                uint v1ForStore = c.V1;
                c.V0 = addr25 + v1ForStore;
                if (CpuTracking) {
                    Add(2, 2, 3, c.V0, addr25, v1ForStore);
                }
                // Writing at base + 44 × count − 0x28 hits offset +4 of the last record. This
                // clears that record's next pointer, which the loop had set to the address just
                // past the pool.
                mem.WriteU32(c.V0 - 0x28, 0);
                if (CpuTracking) {
                    Sw(0, c.V0 - 0x28, 0);
                }
                // Call addsystemtask
                c.RA = 0x800F1FD0;
                if (CpuTracking) {
                    Const(31, c.RA);
                }
                // addsystemtask is the final step of a successful init, and after it only the
                // epilogue runs.
                addsystemtask(c, m);
            }
        }
        // Epilogue
        c.RA = mem.ReadU32(c.SP + 0x18);
        if (CpuTracking) {
            Lw(31, c.SP + 0x18, c.RA);
        }
        // S1 and S0 get the caller's values back from the same slots where they were saved. This
        // undoes their use as the count and the size.
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (CpuTracking) {
            Lw(17, c.SP + 0x14, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (CpuTracking) {
            Lw(16, c.SP + 0x10, c.S0);
        }
        uint sp_upd = c.SP;
        // Releasing the 0x20-byte frame last makes SP match its value at entry.
        c.SP = c.SP + 0x20;
        if (CpuTracking) {
            Addi(29, 29, 0x20, c.SP, sp_upd);
        }
    }

    /// <summary>
    /// Dispatches through hook slot 2013. A non-null delegate there replaces
    /// asyncloadfilecallback_Orig completely, and this method returns without calling it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2013)]
    public static void asyncloadfilecallback(CpuContext c, IMemory m) {
        var fn = __HookSlots[2013];
        if (fn != null) {
            fn(c, m);
            return;
        }
        asyncloadfilecallback_Orig(c, m);
    }

    /// <summary>
    /// Starts an async file load. A0 is kept in S1 and passed to FILE_open, A1 is kept in S3 and A2
    /// in S2. It returns 0 in V0 when no request is available or the open fails. Otherwise it
    /// returns the word at offset 0 of the request, which this method does not write. The frame is
    /// 0x28 bytes, holding S0 through S3 and RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void asyncloadfilecallback_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The callee-saved registers are stored before they are overwritten with the arguments,
        // because the calls below may clobber A0 to A2.
        uint save_sp = c.SP;
        c.SP -= 0x28;
        if (CpuTracking)
            Addi(29, 29, -0x28, c.SP, save_sp);

        mem.WriteU32(c.SP + 0x14, c.S1);
        if (CpuTracking)
            Sw(17, c.SP + 0x14, c.S1);
        // The first argument is moved into S1 because A0 is needed for the queuefetch and
        // newrequestid arguments.
        c.S1 = c.A0;
        if (CpuTracking) {
            Move(17, 4, c.S1);
        }

        mem.WriteU32(c.SP + 0x1C, c.S3);
        if (CpuTracking)
            Sw(19, c.SP + 0x1C, c.S3);
        // The second argument is kept in S3 and is later written into the request at +0x24.
        c.S3 = c.A1;
        if (CpuTracking) {
            Move(19, 5, c.S3);
        }

        mem.WriteU32(c.SP + 0x18, c.S2);
        if (CpuTracking)
            Sw(18, c.SP + 0x18, c.S2);
        // The third argument is kept in S2 and is later written into the request at +0x14.
        c.S2 = c.A2;
        if (CpuTracking) {
            Move(18, 6, c.S2);
        }

        // LUI + ADDIU
        c.A0 = 0x80140000;
        if (CpuTracking)
            Lui(4, c.A0);
        uint addr1 = c.A0;
        // 0x80140000 − 0xE58 gives A0 = 0x8013F1A8, the argument for queuefetch.
        c.A0 = addr1 - 0x0E58;
        if (CpuTracking) {
            Addi(4, 4, -3672, c.A0, addr1);
        }

        mem.WriteU32(c.SP + 0x20, c.RA);
        if (CpuTracking) {
            Sw(31, c.SP + 0x20, c.RA);
        }
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (CpuTracking) {
            Sw(16, c.SP + 0x10, c.S0);
        }

        // JAL queuefetch
        c.RA = 0x800F2014;
        if (CpuTracking) {
            Const(31, c.RA);
        }
        // The result of queuefetch is the request record address. Zero means none was given, and
        // the method then returns 0.
        queuefetch(c, m);

        c.S0 = c.V0;
        if (CpuTracking) {
            Move(16, 2, c.S0);
        }

        // Both branches clear V0, so the path where no request is returned ends with V0 = 0.
        if (c.S0 == 0) {
            c.V0 = 0;
            if (CpuTracking) {
                Move(2, 0, c.V0);
            }
        }
        else {
            c.V0 = 0;
            if (CpuTracking) {
                Move(2, 0, c.V0);
            }
            c.A0 = c.S0;
            if (CpuTracking) {
                Move(4, 16, c.A0);
            }

            // JAL newrequestid
            c.RA = 0x800F2028;
            if (CpuTracking) {
                Const(31, c.RA);
            }
            // newrequestid gets the record address in A0. Its return value is not used, because V0
            // is overwritten below.
            newrequestid(c, m);

            c.A0 = c.S1;
            if (CpuTracking) {
                Move(4, 17, c.A0);
            }
            // These set the FILE_open arguments: A0 = the first argument, A1 = 1, A2 = 100 and A3
            // = the record address. V0 = 1 is also the value stored at +0x10.
            c.A1 = 1;
            if (CpuTracking) {
                Const(5, c.A1);
            }
            c.V0 = c.A1;
            if (CpuTracking) {
                Move(2, 5, c.V0);
            }
            c.A2 = 100;
            if (CpuTracking) {
                Const(6, c.A2);
            }
            c.A3 = c.S0;
            if (CpuTracking) {
                Move(7, 16, c.A3);
            }

            // Store fields to request struct (at s0)
            mem.WriteU32(c.S0 + 0x08, 0);
            if (CpuTracking) {
                Sw(0, c.S0 + 0x08, 0);
            }
            mem.WriteU32(c.S0 + 0x0C, 0);
            if (CpuTracking) {
                Sw(0, c.S0 + 0x0C, 0);
            }
            // The record fields are written before the open call. +0x08, +0x0C and +0x20 are set
            // to zero, +0x10 to 1, +0x14 to the third argument and +0x24 to the second.
            mem.WriteU32(c.S0 + 0x10, c.V0);
            if (CpuTracking) {
                Sw(2, c.S0 + 0x10, c.V0);
            }
            mem.WriteU32(c.S0 + 0x14, c.S2);
            if (CpuTracking) {
                Sw(18, c.S0 + 0x14, c.S2);
            }
            mem.WriteU32(c.S0 + 0x20, 0);
            if (CpuTracking) {
                Sw(0, c.S0 + 0x20, 0);
            }
            mem.WriteU32(c.S0 + 0x24, c.S3);
            if (CpuTracking) {
                Sw(19, c.S0 + 0x24, c.S3);
            }
            // JAL FILE_open
            c.RA = 0x800F2058;
            if (CpuTracking) {
                Const(31, c.RA);
            }
            // The result of FILE_open is stored at record +0x18 on both paths, so a failed open
            // leaves zero there.
            FILE_open(c, m);

            // A zero handle means the open failed. The method returns 0 and attaches no callback.
            if (c.V0 == 0) {
                // Load fail path
                mem.WriteU32(c.S0 + 0x18, c.V0);
                if (CpuTracking) {
                    Sw(2, c.S0 + 0x18, c.V0);
                }
                c.V0 = 0;
                if (CpuTracking) {
                    Move(2, 0, c.V0);
                }
            }
            else {
                // The handle is kept in the record and is also passed in A0 to FILE_callbackop.
                mem.WriteU32(c.S0 + 0x18, c.V0);
                if (CpuTracking) {
                    Sw(2, c.S0 + 0x18, c.V0);
                }
                c.A0 = c.V0;
                if (CpuTracking) {
                    Move(4, 2, c.A0);
                }
                c.A1 = 0x800F0000;
                if (CpuTracking) {
                    Lui(5, c.A1);
                }
                uint addr2 = c.A1;
                // A1 = 0x800F0000 + 0x1C4C = 0x800F1C4C, which is passed to FILE_callbackop.
                c.A1 = addr2 + 0x1C4C;
                if (CpuTracking) {
                    Addi(5, 5, 0x1C4C, c.A1, addr2);
                }
                // JAL FILE_callbackop
                c.RA = 0x800F2070;
                if (CpuTracking) {
                    Const(31, c.RA);
                }
                FILE_callbackop(c, m);
                // The return value is read from the record after FILE_callbackop has run.
                c.V0 = mem.ReadU32(c.S0 + 0x00);
                if (CpuTracking) {
                    Lw(2, c.S0 + 0x00, c.V0);
                }
            }
        }

        // Epilogue: restore regs
        c.RA = mem.ReadU32(c.SP + 0x20);
        if (CpuTracking) {
            Lw(31, c.SP + 0x20, c.RA);
        }
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        if (CpuTracking) {
            Lw(19, c.SP + 0x1C, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 0x18);
        if (CpuTracking) {
            Lw(18, c.SP + 0x18, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (CpuTracking) {
            Lw(17, c.SP + 0x14, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (CpuTracking) {
            Lw(16, c.SP + 0x10, c.S0);
        }
        uint sp3 = c.SP;
        // The 0x28-byte frame is released only after all five saved registers have been reloaded
        // from it.
        c.SP += 0x28;
        if (CpuTracking) {
            Addi(29, 29, 0x28, c.SP, sp3);
        }
    }

    /// <summary>
    /// Dispatches through hook slot 2014. A non-null delegate replaces func_800F209C_Orig
    /// completely, and the wrapper returns right after calling it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2014)]
    public static void func_800F209C(CpuContext c, IMemory m) {
        var fn = __HookSlots[2014];
        if (fn != null) {
            fn(c, m);
            return;
        }
        func_800F209C_Orig(c, m);
    }
}
