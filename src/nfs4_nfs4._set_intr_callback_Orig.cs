/*
 * Recompiled MIPS routines that run against a guest register file (`CpuContext`) and guest memory
 * (`PSMemory`). They share one block of state at fixed guest addresses: a halfword enable flag at
 * base+24040, a table of 32-bit callback slots at base+24044, a halfword bit mask at base+24088
 * (also reached as flag+48), and pointers stored at base+28276, base+28280 and base+28284.
 * `_set_intr_callback_Orig` swaps one table slot and keeps the mask bits in step.
 * `StopCallback_nfs4_Orig` saves the masks, clears them and drops the enable flag. The public
 * wrappers run a hook registered in `__HookSlots` when one is present, and otherwise fall through
 * to the `_Orig` body; whenever `Pgxp.CpuTracking` is on, each guest operation is also reported to
 * PGXP using the MIPS register numbers.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using CpuContext = RecompOne.Runtime.Context.CpuContext;
using IMemory = RecompOne.Runtime.Memory.IMemory;
using PSMemory = RecompOne.Runtime.Memory.PSMemory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Stores the callback in A1 into table slot A0, then returns the previous slot value in
        /// V0. The slot and its mask bits change only when the new value differs from the old one
        /// and the enable flag is nonzero. Callee-saved registers S0–S4 and RA live in a 40-byte
        /// frame for the whole call and are restored on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _set_intr_callback_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            { var __u = c.SP; c.SP = (c.SP - 40); if (Pgxp.CpuTracking) Addi(29, 29, -40, c.SP, __u); }
            mem.WriteU32((c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) Sw(17, (c.SP + 20), c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) Move(17, 4, c.S1);
            mem.WriteU32((c.SP + 24), c.S2);
            if (Pgxp.CpuTracking) Sw(18, (c.SP + 24), c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) Move(18, 5, c.S2);
            // A1 = base+24044, the start of the callback table. Later code reaches the enable flag
            // at A1-4 and the mask halfword at A1+44 relative to this value.
            c.A1 = 2148728832u;
            if (Pgxp.CpuTracking) Lui(5, 2148728832u);
            {
                var __u = c.A1;
                c.A1 = (c.A1 + 24044u);
                if (Pgxp.CpuTracking) Addi(5, 5, unchecked((short)(24044u)), c.A1, __u);
            }
            {
                // Each slot is 4 bytes, so the byte offset is the index times 4. For example, S1=3
                // gives V0=12 and A0=base+24056.
                var __u = c.S1;
                c.V0 = (c.S1 << 2);
                if (Pgxp.CpuTracking) Sll(2, 17, 2, c.V0, __u);
            }
            {
                var __x = c.V0;
                var __y = c.A1;
                c.A0 = (__x + __y);
                if (Pgxp.CpuTracking) Add(4, 2, 5, c.A0, __x, __y);
            }
            mem.WriteU32((c.SP + 36), c.RA);
            if (Pgxp.CpuTracking) Sw(31, (c.SP + 36), c.RA);
            mem.WriteU32((c.SP + 32), c.S4);
            if (Pgxp.CpuTracking) Sw(20, (c.SP + 32), c.S4);
            mem.WriteU32((c.SP + 28), c.S3);
            if (Pgxp.CpuTracking) Sw(19, (c.SP + 28), c.S3);
            mem.WriteU32((c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) Sw(16, (c.SP + 16), c.S0);
            // S4 keeps the old slot value for the rest of the call and is the value returned in
            // V0.
            c.S4 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) Lw(20, c.A0, c.S4);
            // Storing the same callback again does nothing, and the current value is returned
            // unchanged.
            if (c.S2 == c.S4) {
                c.V0 = c.S4;
                if (Pgxp.CpuTracking) Move(2, 20, c.V0);
            } else {
                c.V0 = c.S4;
                if (Pgxp.CpuTracking) Move(2, 20, c.V0);
                // Reads the enable flag at base+24040, the same halfword that
                // `StopCallback_nfs4_Orig` tests and clears. While it is zero the table is not
                // written and only the old value comes back.
                c.V0 = mem.ReadU16((c.A1 - 4u));
                if (Pgxp.CpuTracking) Lh(2, c.A1 - 4u, c.V0);
                if (c.V0 == 0) {
                    var __u = c.A1;
                    c.A2 = (c.A1 - 4u);
                    if (Pgxp.CpuTracking) Addi(6, 5, -4, c.A2, __u);
                } else {
                    {
                        var __u = c.A1;
                        c.A2 = (c.A1 - 4u);
                        if (Pgxp.CpuTracking) Addi(6, 5, -4, c.A2, __u);
                    }
                    // Loads the mask pointer kept at base+28280.
                    c.V0 = 2148728832u;
                    if (Pgxp.CpuTracking) Lui(2, 2148728832u);
                    c.V0 = mem.ReadU32((c.V0 + 28280));
                    if (Pgxp.CpuTracking) Lw(2, c.V0 + 28280u, c.V0);
                    // The current mask is saved in V1 and the target is zeroed. Every bit stays
                    // clear while the slot and bits are edited, and the new mask goes back through
                    // the pointer at the end.
                    c.V1 = mem.ReadU16(c.V0);
                    if (Pgxp.CpuTracking) Lh(3, c.V0, c.V1);
                    mem.WriteU16(c.V0, (ushort)0u);
                    if (Pgxp.CpuTracking) Sh(0, c.V0, 0u);
                    // A null callback removes the entry by clearing bit S1; any other value
                    // installs the entry by setting that bit.
                    if (c.S2 == 0) {
                        {
                            var __u = c.V1;
                            c.S3 = (c.V1 & 65535u);
                            if (Pgxp.CpuTracking) Andi(19, 3, unchecked((ushort)(65535u)), c.S3, __u);
                        }
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) Const(2, 1u);
                        {
                            var __s = c.S1;
                            var __u = c.V0;
                            // Shift counts use only the low 5 bits, matching MIPS `sllv`. For
                            // index 2 the bit is 4.
                            c.V0 = (__u << (int)(__s & 31));
                            if (Pgxp.CpuTracking) Sll(2, 2, (int)(__s & 31), c.V0, __u);
                        }
                        {
                            // A NOR with zero gives the complement, so index 2 produces the mask
                            // 0xFFFFFFFB.
                            var __y = c.V0;
                            c.V0 = ~(0u | __y);
                            if (Pgxp.CpuTracking) Bitwise(2, 0, 2, c.V0, 0u, __y);
                        }
                        // The table slot is cleared before the mask bits are dropped.
                        mem.WriteU32(c.A0, 0u);
                        if (Pgxp.CpuTracking) Sw(0, c.A0, 0u);
                        // A1+44 is base+24088, the same halfword the install path reaches as
                        // A2+48. Both paths therefore keep one shared mask in step with the table.
                        c.V1 = mem.ReadU16((c.A1 + 44));
                        if (Pgxp.CpuTracking) Lh(3, c.A1 + 44u, c.V1);
                        {
                            var __x = c.S3;
                            var __y = c.V0;
                            c.S3 = (__x & __y);
                            if (Pgxp.CpuTracking) Bitwise(19, 19, 2, c.S3, __x, __y);
                        }
                        {
                            var __x = c.V1;
                            var __y = c.V0;
                            c.V1 = (__x & __y);
                            if (Pgxp.CpuTracking) Bitwise(3, 3, 2, c.V1, __x, __y);
                        }
                        // S3 now holds the saved mask without this bit. That value is written back
                        // at the end of the call.
                        mem.WriteU16((c.A1 + 44), (ushort)c.V1);
                        if (Pgxp.CpuTracking) Sh(3, c.A1 + 44u, c.V1);
                    } else {
                        {
                            var __u = c.V1;
                            c.S3 = (c.V1 & 65535u);
                            if (Pgxp.CpuTracking) Andi(19, 3, unchecked((ushort)(65535u)), c.S3, __u);
                        }
                        // Install path: V1 = 1 << (S1 & 31), the bit for this index.
                        c.V1 = 1u;
                        if (Pgxp.CpuTracking) Const(3, 1u);
                        {
                            var __s = c.S1;
                            var __u = c.V1;
                            c.V1 = (__u << (int)(__s & 31));
                            if (Pgxp.CpuTracking) Sll(3, 3, (int)(__s & 31), c.V1, __u);
                        }
                        // Stores the new callback in its slot, then sets the same bit both in the
                        // saved mask (S3) and in the halfword at base+24088.
                        mem.WriteU32(c.A0, c.S2);
                        if (Pgxp.CpuTracking) Sw(18, c.A0, c.S2);
                        c.V0 = mem.ReadU16((c.A2 + 48));
                        if (Pgxp.CpuTracking) Lh(2, c.A2 + 48u, c.V0);
                        {
                            var __x = c.S3;
                            var __y = c.V1;
                            c.S3 = (__x | __y);
                            if (Pgxp.CpuTracking) Bitwise(19, 19, 3, c.S3, __x, __y);
                        }
                        {
                            var __x = c.V0;
                            var __y = c.V1;
                            c.V0 = (__x | __y);
                            if (Pgxp.CpuTracking) Bitwise(2, 2, 3, c.V0, __x, __y);
                        }
                        mem.WriteU16((c.A2 + 48), (ushort)c.V0);
                        if (Pgxp.CpuTracking) Sh(2, c.A2 + 48u, c.V0);
                    }
                    // Indexes 0, 4, 5 and 6 each need extra calls. V0 is loaded with the next
                    // index to compare on both sides of each test, so the chain of checks runs in
                    // order.
                    if (c.S1 != 0) {
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) Const(2, 4u);
                    } else {
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) Const(2, 4u);
                        {
                            // S0 = 1 when the callback is being removed and 0 when it is being
                            // installed. It is kept in S0 because it is needed again after
                            // `func_80107000` returns, which relies on that callee preserving S0.
                            var __u = c.S2;
                            c.S0 = (c.S2 < 1u) ? 1u : 0u;
                            if (Pgxp.CpuTracking) Sltiu(16, 18, (ushort)1, c.S0, __u);
                        }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) Move(4, 16, c.A0);
                        // Each call sets RA to a fixed guest return address before entering the
                        // callee.
                        c.RA = 2148480560u;
                        if (Pgxp.CpuTracking) Const(31, 2148480560u);
                        func_80107000(c, mem);
                        c.A0 = 3u;
                        if (Pgxp.CpuTracking) Const(4, 3u);
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) Move(5, 16, c.A1);
                        c.RA = 2148480572u;
                        if (Pgxp.CpuTracking) Const(31, 2148480572u);
                        // Index 0 passes A0=3 together with the same remove flag.
                        func_80107010(c, mem);
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) Const(2, 4u);
                    }
                    // Index 4 calls `func_80107010` with A0=0 and A1 = (callback == 0).
                    if (c.S1 != c.V0) {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) Const(2, 5u);
                    } else {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) Const(2, 5u);
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) Move(4, 0, c.A0);
                        {
                            var __u = c.S2;
                            c.A1 = (c.S2 < 1u) ? 1u : 0u;
                            if (Pgxp.CpuTracking) Sltiu(5, 18, (ushort)1, c.A1, __u);
                        }
                        c.RA = 2148480596u;
                        if (Pgxp.CpuTracking) Const(31, 2148480596u);
                        func_80107010(c, mem);
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) Const(2, 5u);
                    }
                    // Index 5 makes the same call with A0=1.
                    if (c.S1 != c.V0) {
                        c.V0 = 6u;
                        if (Pgxp.CpuTracking) Const(2, 6u);
                    } else {
                        c.V0 = 6u;
                        if (Pgxp.CpuTracking) Const(2, 6u);
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) Const(4, 1u);
                        {
                            var __u = c.S2;
                            c.A1 = (c.S2 < 1u) ? 1u : 0u;
                            if (Pgxp.CpuTracking) Sltiu(5, 18, (ushort)1, c.A1, __u);
                        }
                        c.RA = 2148480620u;
                        if (Pgxp.CpuTracking) Const(31, 2148480620u);
                        func_80107010(c, mem);
                        c.V0 = 6u;
                        if (Pgxp.CpuTracking) Const(2, 6u);
                    }
                    // Index 6 makes the same call with A0=2. A0 is set to 2 on both branches.
                    if (c.S1 != c.V0) {
                        c.A0 = 2u;
                        if (Pgxp.CpuTracking) Const(4, 2u);
                    } else {
                        c.A0 = 2u;
                        if (Pgxp.CpuTracking) Const(4, 2u);
                        {
                            var __u = c.S2;
                            c.A1 = (c.S2 < 1u) ? 1u : 0u;
                            if (Pgxp.CpuTracking) Sltiu(5, 18, (ushort)1, c.A1, __u);
                        }
                        c.RA = 2148480640u;
                        if (Pgxp.CpuTracking) Const(31, 2148480640u);
                        func_80107010(c, mem);
                    }
                    // The pointer is fetched again from base+28280 rather than reused from a
                    // register, because V0 was overwritten after the first load.
                    c.V0 = 2148728832u;
                    if (Pgxp.CpuTracking) Lui(2, 2148728832u);
                    c.V0 = mem.ReadU32((c.V0 + 28280));
                    if (Pgxp.CpuTracking) Lw(2, c.V0 + 28280u, c.V0);
                    // Writes back the mask saved at entry with only this index's bit changed.
                    mem.WriteU16(c.V0, (ushort)c.S3);
                    if (Pgxp.CpuTracking) Sh(19, c.V0, c.S3);
                }
                // Returns the slot's previous value.
                c.V0 = c.S4;
                if (Pgxp.CpuTracking) Move(2, 20, c.V0);
            }
            // Restores RA and S0–S4 from the same offsets they were saved to, then releases the
            // 40-byte frame.
            c.RA = mem.ReadU32((c.SP + 36));
            if (Pgxp.CpuTracking) Lw(31, c.SP + 36u, c.RA);
            c.S4 = mem.ReadU32((c.SP + 32));
            if (Pgxp.CpuTracking) Lw(20, c.SP + 32u, c.S4);
            c.S3 = mem.ReadU32((c.SP + 28));
            if (Pgxp.CpuTracking) Lw(19, c.SP + 28u, c.S3);
            c.S2 = mem.ReadU32((c.SP + 24));
            if (Pgxp.CpuTracking) Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32((c.SP + 20));
            if (Pgxp.CpuTracking) Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) Lw(16, c.SP + 16u, c.S0);
            { var __tmp = c.SP; c.SP = (c.SP + 40); if (Pgxp.CpuTracking) Addi(29, 29, 40, c.SP, __tmp); }
        }

        /// <summary>
        /// Public entry point. A delegate registered in hook slot 2058 replaces the original body
        /// entirely; otherwise `StopCallback_nfs4_Orig` runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2058)]
        public static void StopCallback_nfs4(CpuContext c, IMemory m) {
            var __h = __HookSlots[2058];
            if (__h != null) { __h(c, m); return; }
            StopCallback_nfs4_Orig(c, m);
        }

        /// <summary>
        /// Does nothing unless the enable flag at base+24040 is set. When it is set, the method
        /// saves the mask state into the same block, clears the masks, calls `func_80107348` and
        /// finally zeroes the flag, so a second call takes the early path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StopCallback_nfs4_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            { var __tmp = c.SP; c.SP = (c.SP - 24); if (Pgxp.CpuTracking) Addi(29, 29, -24, c.SP, __tmp); }
            mem.WriteU32((c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) Sw(16, (c.SP + 16), mem.ReadU32(c.SP + 16));
            // S0 = base+24040, the enable flag address, which is also the base for the save slots
            // at +50 and +52.
            c.S0 = 2148728832u;
            if (Pgxp.CpuTracking) Lui(16, 2148728832u);
            {
                var __u = c.S0;
                c.S0 = (c.S0 + 24040u);
                if (Pgxp.CpuTracking) Addi(16, 16, unchecked((short)(24040u)), c.S0, __u);
            }
            mem.WriteU32((c.SP + 20), c.RA);
            if (Pgxp.CpuTracking) Sw(31, (c.SP + 20), mem.ReadU32(c.SP + 20));
            c.V0 = mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) Lh(2, c.S0, c.V0);
            // With the flag clear the method returns V0 = 0. On the other path V0 ends up holding
            // the flag address instead.
            if (c.V0 == 0) {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) Move(2, 0, c.V0);
            } else {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) Move(2, 0, c.V0);
                c.RA = 2148480736u;
                if (Pgxp.CpuTracking) Const(31, 2148480736u);
                // The saving and clearing below happen after `EnterCriticalSection_nfs4`.
                EnterCriticalSection_nfs4(c, mem);
                c.V0 = 2148728832u;
                if (Pgxp.CpuTracking) Lui(2, 2148728832u);
                c.V0 = mem.ReadU32((c.V0 + 28280));
                if (Pgxp.CpuTracking) Lw(2, c.V0 + 28280u, c.V0);
                c.A0 = 2148728832u;
                if (Pgxp.CpuTracking) Lui(4, 2148728832u);
                c.A0 = mem.ReadU32((c.A0 + 28284));
                if (Pgxp.CpuTracking) Lw(4, c.A0 + 28284u, c.A0);
                // The halfword behind the base+28280 pointer is saved at flag+50, next to the mask
                // halfword at flag+48.
                c.V1 = mem.ReadU16(c.V0);
                if (Pgxp.CpuTracking) Lh(3, c.V0, c.V1);
                mem.WriteU16((c.S0 + 50), (ushort)c.V1);
                if (Pgxp.CpuTracking) Sh(3, c.S0 + 50u, c.V1);
                // The word behind the base+28284 pointer is saved at flag+52.
                c.V1 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) Lw(3, c.A0, c.V1);
                c.A0 = 2148728832u;
                if (Pgxp.CpuTracking) Lui(4, 2148728832u);
                c.A0 = mem.ReadU32((c.A0 + 28276));
                if (Pgxp.CpuTracking) Lw(4, c.A0 + 28276u, c.A0);
                mem.WriteU32((c.S0 + 52), c.V1);
                if (Pgxp.CpuTracking) Sw(3, c.S0 + 52u, mem.ReadU32(c.S0 + 52));
                // Zeroes the halfword behind the base+28280 pointer. It then reads that address
                // back and copies the result to the halfword behind the base+28276 pointer.
                mem.WriteU16(c.V0, (ushort)0u);
                if (Pgxp.CpuTracking) Sh(0, c.V0, 0u);
                c.V0 = mem.ReadU16(c.V0);
                if (Pgxp.CpuTracking) Lh(2, c.V0, c.V0);
                mem.WriteU16(c.A0, (ushort)c.V0);
                if (Pgxp.CpuTracking) Sh(2, c.A0, c.V0);
                c.A0 = 2148728832u;
                if (Pgxp.CpuTracking) Lui(4, 2148728832u);
                c.A0 = mem.ReadU32((c.A0 + 28284));
                if (Pgxp.CpuTracking) Lw(4, c.A0 + 28284u, c.A0);
                // V1 = 0x77770000 | 0x7777 = 0x77777777. ANDing with it clears bits 3, 7, 11 and
                // so on in the word behind the base+28284 pointer, leaving the other bits alone.
                c.V1 = 2004287488u;
                if (Pgxp.CpuTracking) Lui(3, 2004287488u);
                c.V0 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) Lw(2, c.A0, c.V0);
                {
                    var __u = c.V1;
                    c.V1 = (c.V1 | 30583u);
                    if (Pgxp.CpuTracking) Ori(3, 3, unchecked((ushort)(30583u)), c.V1, __u);
                }
                {
                    var __x = c.V0;
                    var __y = c.V1;
                    c.V0 = (c.V0 & c.V1);
                    if (Pgxp.CpuTracking) Bitwise(2, 2, 3, c.V0, __x, __y);
                }
                mem.WriteU32(c.A0, c.V0);
                if (Pgxp.CpuTracking) Sw(2, c.A0, c.V0);
                c.RA = 2148480828u;
                if (Pgxp.CpuTracking) Const(31, 2148480828u);
                // `func_80107348` runs after the masks are cleared and before the flag is dropped.
                func_80107348(c, mem);
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) Move(2, 16, c.V0);
                // Clearing the flag makes later calls here return early. It also makes
                // `_set_intr_callback_Orig` stop writing table slots.
                mem.WriteU16(c.V0, (ushort)0u);
                if (Pgxp.CpuTracking) Sh(0, c.V0, 0u);
            }
            // Restores RA and S0 and releases the 24-byte frame.
            c.RA = mem.ReadU32((c.SP + 20));
            if (Pgxp.CpuTracking) Lw(31, c.SP + 20u, mem.ReadU32(c.SP + 20));
            c.S0 = mem.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) Lw(16, c.SP + 16u, mem.ReadU32(c.SP + 16));
            { var __tmp = c.SP; c.SP = (c.SP + 24); if (Pgxp.CpuTracking) Addi(29, 29, 24, c.SP, __tmp); }
        }

        /// <summary>
        /// Public entry point. A delegate registered in hook slot 2059 replaces the original body;
        /// otherwise `RestartCallback_nfs4_Orig` runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2059)]
        public static void RestartCallback_nfs4(CpuContext c, IMemory m) {
            var __h = __HookSlots[2059];
            if (__h != null) { __h(c, m); return; }
            RestartCallback_nfs4_Orig(c, m);
        }
    }
}
