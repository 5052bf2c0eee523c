/*
 * Manages a track record in emulated guest memory. As the code uses it, the record holds an entry
 * count at +0, a pointer to an array of 48-byte entries at +4, and word tables at +8 and +72 that
 * are indexed by the signed first byte of an entry. LoadDescription builds the entry array from
 * loaded data and sets flags in both tables. GetTrack copies one entry out and fills its byte 3
 * from the +8 table. SaveTracks packs the low bytes of the +8 table into a 16-byte buffer.
 * Arguments and results pass through guest registers in CpuContext, and when CpuTracking is on,
 * every register step is mirrored into PgxpCpu.
 */
namespace Recompiled;

using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front {
    /// <summary>
    /// Dispatches through hook slot 277. A registered hook runs instead of the routine, and the
    /// routine is then skipped entirely. With no hook, the routine below runs with the same context
    /// and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(277)]
    public static void SaveTracks__13tTrackManagerR14tSaveTrackInfo(CpuContext c, IMemory m) {
        var hook = __HookSlots[277];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        SaveTracks__13tTrackManagerR14tSaveTrackInfo_Orig(c, m);
    }

    /// <summary>
    /// Takes the record in A0 and a destination buffer in A1. It writes exactly 16 bytes: byte i of
    /// the buffer gets the byte at A0 + 8 + 4*i. For example, with A0 = 0x1000 and A1 = 0x2000,
    /// step 0 copies 0x1008 to 0x2000 and step 15 copies 0x1044 to 0x200F. On return A2 is 16 and
    /// V0 is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SaveTracks__13tTrackManagerR14tSaveTrackInfo_Orig(CpuContext c, IMemory m) {
        var vm = (PSMemory) m;
        // A2 is both the loop counter and the byte offset into the destination.
        c.A2 = 0U;
        if (Pgxp.CpuTracking) {
            // The numeric arguments to PgxpCpu are MIPS register numbers matching the field
            // written (6 for A2, 0 for the zero register).
            PgxpCpu.Move(6, 0, c.A2);
        }
        while (true) {
            // The runtime's interrupt state is polled once per iteration.
            Interrupts.Poll(c, m);
            // The read uses A0 before it is advanced, so it takes the low byte of each 4-byte word
            // starting at +8.
            c.V1 = vm.ReadU8(c.A0 + 8U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            uint __rhs = c.A1;
            uint __lhs = c.A2;
            c.V0 = __rhs + __lhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 5, 6, c.V0, __rhs, __lhs);
            }

            // The counter is bumped before the test below, so the loop stops after the 16th write.
            // The write itself still uses V0, which was computed from the old count.
            uint __original = c.A2; c.A2 = c.A2 + 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 6, (short) 1, c.A2, __original);
            }
            vm.WriteU8(c.V0, (byte) c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V0, c.V1);
            }

            uint __rhs0 = c.A2;
            // Unsigned compare against 16: the loop continues while the incremented count is 0 to
            // 15.
            c.V0 = c.A2 < 16U ? 1U : 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 6, (ushort) 16, c.V0, __rhs0);
            }

            if (c.V0 == 0) {
                break;
            }
            uint __original_delay = c.A0; c.A0 = c.A0 + 4U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, (short) 4, c.A0, __original_delay);
            }
        }
        // Both the continuing path and the exit add 4 to A0, so every one of the 16 steps moves it
        // once. The caller sees A0 advanced by 64.
        uint __original_brdelay = c.A0; c.A0 = c.A0 + 4U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, (short) 4, c.A0, __original_brdelay);
        }
    }

    /// <summary>
    /// Dispatches through hook slot 278. A registered hook replaces the routine below completely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(278)]
    public static void GetTrack__13tTrackManagersR17tTrackInformation(CpuContext c, IMemory m) {
        var hook = __HookSlots[278];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        GetTrack__13tTrackManagersR17tTrackInformation_Orig(c, m);
    }

    /// <summary>
    /// Takes the record in A0, a track index in the low 16 bits of A1 and a destination in A2. It
    /// passes the 48-byte entry at that index to blockmove along with the destination. It then sets
    /// destination byte 3 from the record's +8 table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetTrack__13tTrackManagersR17tTrackInformation_Orig(CpuContext c, IMemory m) {
        var vm = (PSMemory) m;
        // Opens a 32-byte frame. S0, S1 and RA are saved at offsets 16, 20 and 24 and restored in
        // reverse before the frame closes, so the caller's values survive.
        uint s = c.SP; c.SP = c.SP - 32U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short) -32, c.SP, s);
        }
        vm.WriteU32(c.SP + 16U, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        }
        // S0 and S1 hold the record and the destination across the call, because the argument
        // registers are reused for blockmove.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        vm.WriteU32(c.SP + 20U, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20U, c.S1);
        }

        c.S1 = c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 6, c.S1);
        }
        uint __original0 = c.A1;
        // The shift left and then arithmetic shift right sign-extend the 16-bit index. For
        // example, 0x0001FFFF becomes 0xFFFFFFFF, which is -1.
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(5, 5, 16, c.A1, __original0);
        }
        uint __original1 = c.A1;
        c.A1 = (uint) ((int) c.A1 >> 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(5, 5, 16, c.A1, __original1);
        }
        uint __original2 = c.A1;
        // (index*2 + index) << 4 is index*48, the entry size. For index 2: 4, then 6, then 96.
        c.A0 = c.A1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(4, 5, 1, c.A0, __original2);
        }
        uint __rhs0 = c.A0;
        uint __lhs0 = c.A1;
        c.A0 = __rhs0 + __lhs0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(4, 4, 5, c.A0, __rhs0, __lhs0);
        }
        uint __original3 = c.A0;
        c.A0 = c.A0 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(4, 4, 4, c.A0, __original3);
        }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 17, c.A1);
        }
        vm.WriteU32(c.SP + 24U, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 24U, c.RA);
        }
        // The word at record+4 is the base of the entry array, and adding the scaled index gives
        // the entry's address.
        c.V0 = vm.ReadU32(c.S0 + 4U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 4U, c.V0);
        }
        c.A2 = 48U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        uint __rhs1 = c.V0;
        uint __lhs1 = c.A0;
        c.A0 = __rhs1 + __lhs1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(4, 2, 4, c.A0, __rhs1, __lhs1);
        }
        // RA is loaded with the guest return address for the call. The caller's RA was saved at
        // SP+24 and is reloaded afterwards.
        c.RA = 2147621956U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // blockmove receives the entry address in A0, the destination in A1 and the size 48 in A2.
        nfs4_nfs4.blockmove(c, m);
        // Reads the first byte of the destination, after the call, as a signed index k. The record
        // byte at +8 + 4*k goes into destination byte 3. For example, k = 5 reads record+28, and a
        // negative k reads below +8.
        c.V0 = (uint) (sbyte) vm.ReadU8(c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        uint acc = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 2, c.V0, acc);
        }
        uint __rhs2 = c.S0;
        uint __lhs2 = c.V0;
        c.S0 = __rhs2 + __lhs2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(16, 16, 2, c.S0, __rhs2, __lhs2);
        }
        c.V0 = vm.ReadU8(c.S0 + 8U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        vm.WriteU8(c.S1 + 3U, (byte) c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S1 + 3U, c.V0);
        }
        c.RA = vm.ReadU32(c.SP + 24U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 24U, c.RA);
        }
        c.S1 = vm.ReadU32(c.SP + 20U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20U, c.S1);
        }
        c.S0 = vm.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        }
        uint cue = c.SP; c.SP = c.SP + 32U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short) 32, c.SP, cue);
        }
    }

    /// <summary>
    /// Dispatches through hook slot 279. A registered hook replaces the routine below completely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(279)]
    public static void LoadDescription__13tTrackManager(CpuContext c, IMemory m) {
        var hook = __HookSlots[279];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        LoadDescription__13tTrackManager_Orig(c, m);
    }

    /// <summary>
    /// Takes the record in A0. It formats text into a stack buffer and calls a fixed guest routine
    /// with the record. It then passes the text and 16 to func_800E63D4, whose result is used as a
    /// data block. That block's entries are copied into newly reserved memory stored at record+4,
    /// flags are set in the +8 and +72 tables, and the block is passed to purgememadr.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadDescription__13tTrackManager_Orig(CpuContext c, IMemory m) {
        var vm = (PSMemory) m;
        uint s;
        // Opens a 112-byte frame. SP+16 up to SP+96 is the text buffer, and S0, S1 and RA are
        // saved at 96, 100 and 104.
        s = c.SP; c.SP = c.SP - 112U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short) -112, c.SP, s);
        }
        vm.WriteU32(c.SP + 96U, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 96U, c.S0);
        }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        // sprintf arguments: A0 is the stack buffer, A1 and A3 are fixed guest addresses, and A2
        // is a word loaded from a fixed guest address.
        uint __original = c.SP; c.A0 = c.SP + 16U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, (short) 16, c.A0, __original);
        }
        c.A1 = 2147549184U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(5, c.A1);
        }
        uint __original0 = c.A1; c.A1 = c.A1 + 4032U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 5, (short) 4032, c.A1, __original0);
        }
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.A3 = 2147549184U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(7, c.A3);
        }

        c.A2 = vm.ReadU32(c.V0 + 30644U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(6, c.V0 + 30644U, c.A2);
        }
        uint __original1 = c.A3; c.A3 = c.A3 + 4040U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 7, (short) 4040, c.A3, __original1);
        }
        vm.WriteU32(c.SP + 104U, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 104U, c.RA);
        }
        vm.WriteU32(c.SP + 100U, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 100U, c.S1);
        }
        c.RA = 2147622056U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.sprintf(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.RA = 2147622064U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // Calls the guest routine at this address through the dispatcher with the record in A0.
        // The argument registers are rebuilt afterwards because the call may change them.
        Dispatcher.Call(c, m, 2147622316U);
        uint __original2 = c.SP; c.A0 = c.SP + 16U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, (short) 16, c.A0, __original2);
        }
        c.A1 = 16U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        c.RA = 2147622076U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // The text buffer and 16 are passed in. The returned V0 is kept in S1 as the data block,
        // and the same value is handed to purgememadr at the end.
        nfs4_nfs4.func_800E63D4(c, m);
        c.A0 = 2147549184U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        uint __original_lo = c.A0; c.A0 = c.A0 + 4052U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, (short) 4052, c.A0, __original_lo);
        }
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 2, c.S1);
        }
        // The block's first word is the entry count. It is stored at record+0, and A1 becomes
        // count*48 (count 3 gives 144).
        c.V0 = vm.ReadU32(c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1, c.V0);
        }
        c.A2 = 0U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(6, 0, c.A2);
        }
        uint __original3 = c.V0;
        c.A1 = c.V0 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(5, 2, 1, c.A1, __original3);
        }
        uint __rhs1 = c.A1;
        uint __lhs1 = c.V0;
        c.A1 = __rhs1 + __lhs1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(5, 5, 2, c.A1, __rhs1, __lhs1);
        }
        uint __original4 = c.A1;
        c.A1 = c.A1 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(5, 5, 4, c.A1, __original4);
        }
        vm.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0, c.V0);
        }
        c.RA = 2147622116U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // reservememadr gets a fixed guest address in A0, the byte size in A1 and 0 in A2. Its V0
        // result becomes the entry array base at record+4.
        nfs4_nfs4.reservememadr(c, m);
        // The entries follow the count word, so the copy source is block+4.
        uint __original5 = c.S1; c.A0 = c.S1 + 4U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 17, (short) 4, c.A0, __original5);
        }
        // The count is re-read from record+0 to size the copy as count*48.
        c.V1 = vm.ReadU32(c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0, c.V1);
        }
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 2, c.A1);
        }
        vm.WriteU32(c.S0 + 4U, c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(5, c.S0 + 4U, c.A1);
        }
        uint __original6 = c.V1;
        c.A2 = c.V1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(6, 3, 1, c.A2, __original6);
        }
        uint __rhs2 = c.A2;
        uint __lhs2 = c.V1;
        c.A2 = __rhs2 + __lhs2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(6, 6, 3, c.A2, __rhs2, __lhs2);
        }
        uint __original7 = c.A2;
        c.A2 = c.A2 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(6, 6, 4, c.A2, __original7);
        }
        c.RA = 2147622148U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // blockmove receives the source in A0, the new array in A1 and the byte size in A2.
        nfs4_nfs4.blockmove(c, m);
        c.V0 = vm.ReadU32(c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0, c.V0);
        }

        // A zero count skips the flag loop. A1 is cleared on both paths.
        if (c.V0 == 0) {
            c.A1 = 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
        } else {
            c.A1 = 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            // A2 stays 1 and is the value written into flag words. A0 is the entry's byte offset
            // and A1 is its index.
            c.A2 = 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 5, c.A0);
            }
            while (true) {
                Interrupts.Poll(c, m);
                // The array base is re-read from record+4 on each pass.
                c.V0 = vm.ReadU32(c.S0 + 4U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0 + 4U, c.V0);
                }
                uint a00 = c.A0;
                uint v01 = c.V0;
                c.V1 = a00 + v01;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 4, 2, c.V1, a00, v01);
                }
                c.V0 = vm.ReadU8(c.V1 + 3U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // When entry byte 3 is nonzero, the word at record + 8 + 4*k becomes 1, where k is
                // the signed byte 0 of the entry. For example, k = 2 sets record+16.
                if (c.V0 != 0) {
                    c.V0 = (uint) (sbyte) vm.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    uint acc = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, acc);
                    }
                    uint a01 = c.S0;
                    uint v02 = c.V0;
                    c.V0 = a01 + v02;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 16, 2, c.V0, a01, v02);
                    }
                    vm.WriteU32(c.V0 + 8U, c.A2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(6, c.V0 + 8U, c.A2);
                    }
                }
                c.V0 = vm.ReadU32(c.S0 + 4U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0 + 4U, c.V0);
                }
                uint a02 = c.A0;
                uint v03 = c.V0;
                c.V1 = a02 + v03;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 4, 2, c.V1, a02, v03);
                }
                c.V0 = vm.ReadU8(c.V1 + 4U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // When entry byte 4 is zero, the word at record + 72 + 4*k becomes 1. Neither
                // table is cleared here, so words already set stay set.
                if (c.V0 == 0) {
                    c.V0 = (uint) (sbyte) vm.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    uint acc0 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, acc0);
                    }
                    uint a03 = c.S0;
                    uint v04 = c.V0;
                    c.V0 = a03 + v04;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 16, 2, c.V0, a03, v04);
                    }
                    vm.WriteU32(c.V0 + 72U, c.A2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(6, c.V0 + 72U, c.A2);
                    }
                }
                c.V0 = vm.ReadU32(c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0, c.V0);
                }
                // Unsigned compare of the incremented index against the count re-read from
                // record+0. For count 3, the passes use indexes 0, 1 and 2.
                uint __original8 = c.A1; c.A1 = c.A1 + 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, (short) 1, c.A1, __original8);
                }
                uint __rhs5 = c.A1;
                uint __lhs4 = c.V0;
                c.V0 = __rhs5 < __lhs4 ? 1U : 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltu(2, 5, 2, c.V0, __rhs5, __lhs4);
                }
                if (c.V0 == 0) {
                    break;
                }
                uint __original9 = c.A0; c.A0 = c.A0 + 48U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, (short) 48, c.A0, __original9);
                }
            }
            // The exit path adds 48 as well, so A0 ends at count*48.
            uint __original10 = c.A0; c.A0 = c.A0 + 48U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, (short) 48, c.A0, __original10);
            }
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 17, c.A0);
        }
        c.RA = 2147622296U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // Passes the loaded block to purgememadr. The copied entries at record+4 are not used in
        // this call.
        nfs4_nfs4.purgememadr(c, m);
        c.RA = vm.ReadU32(c.SP + 104U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 104U, c.RA);
        }
        c.S1 = vm.ReadU32(c.SP + 100U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 100U, c.S1);
        }
        c.S0 = vm.ReadU32(c.SP + 96U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 96U, c.S0);
        }
        uint enc = c.SP; c.SP = c.SP + 112U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short) 112, c.SP, enc);
        }
    }

    /// <summary>
    /// Dispatches through hook slot 280. A registered hook runs instead of
    /// ReleaseDescription__13tTrackManager_Orig, and otherwise that routine runs with the same
    /// context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(280)]
    public static void ReleaseDescription__13tTrackManager(CpuContext c, IMemory m) {
        var hook = __HookSlots[280];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        ReleaseDescription__13tTrackManager_Orig(c, m);
    }
}
