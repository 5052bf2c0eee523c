/*
 * Keeps a state block at fixed memory addresses in step across two routines. iSNDdmservice_Orig
 * tests a flag byte in that block. If the flag is clear, it calls func_8010B4BC. If it is set, it
 * compares a word against the current table entry and may run iSNDdmcallback. iSNDdmcallback_Orig
 * spins through a fixed delay, clears two bits in a status halfword and waits for them to read
 * clear. Then, with SR masked, it clears the current 20-byte entry and decrements a count byte,
 * clearing the flag that iSNDdmservice_Orig tests once the count runs out. The public
 * iSNDdmservice and iSNDdmqueue first defer to any delegate registered in __HookSlots, and most
 * register and memory steps are mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Reserves 32 bytes of stack, keeps RA at SP+28 and S0 at SP+24, and uses SP+16 as a loop
        /// counter and SP+20 as a scratch value; both registers are restored and the frame released
        /// at the end on every path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static unsafe void iSNDdmcallback_Orig(CpuContext c, IMemory m) {
            // d is m viewed as PSMemory, and every read and write below goes through it, so an
            // IMemory that is not a PSMemory would leave d null.
            var d = m as PSMemory;
            var r = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, r);
            // SP+20 starts at 13 and SP+16 at 0; the counter lives in memory and is reloaded for
            // each compare, so the first test sees 0 and the loop body runs exactly 750 times.
            c.V0 = 13;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            d.WriteU32((uint)(c.SP + 20), (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 20), (uint)c.V0);
            d.WriteU32((uint)(c.SP + 16), (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 16), (uint)0);
            c.V0 = d.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.SP + 16), (uint)c.V0);
            d.WriteU32((uint)(c.SP + 28), (uint)c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 28), (uint)c.RA);
            var l0 = c.V0;
            c.V0 = ((int)c.V0 < (int)750) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 750, c.V0, l0);
            d.WriteU32((uint)(c.SP + 24), (uint)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 24), (uint)c.S0);
            if (c.V0 != 0) {
                do {
                    {
                        Interrupts.Poll(c, d);
                        // Each pass multiplies the stored value by 13: (v<<1)+v is 3v, <<2 gives
                        // 12v, and adding v gives 13v, so 13 becomes 169 and then 2197, wrapping
                        // in 32 bits.
                        c.V1 = d.ReadU32((uint)(c.SP + 20));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.SP + 20), (uint)c.V1);
                        var l1 = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, l1);
                        var l2 = c.V0;
                        var l3 = c.V1;
                        c.V0 = l2 + l3;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, l2, l3);
                        var l4 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, l4);
                        var l5 = c.V0;
                        var l6 = c.V1;
                        c.V0 = l5 + l6;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, l5, l6);
                        d.WriteU32((uint)(c.SP + 20), (uint)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 20), (uint)c.V0);
                        // Increments the counter in memory and reads it back for the signed
                        // compare against 750 that decides whether another pass runs.
                        c.V0 = d.ReadU32((uint)(c.SP + 16));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.SP + 16), (uint)c.V0);
                        var l7 = c.V0;
                        c.V0 = c.V0 + (int)1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, l7);
                        d.WriteU32((uint)(c.SP + 16), (uint)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), (uint)c.V0);
                        c.V0 = d.ReadU32((uint)(c.SP + 16));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.SP + 16), (uint)c.V0);
                        var l8 = c.V0;
                        c.V0 = ((int)c.V0 < (int)750) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 750, c.V0, l8);
                    }
                } while (c.V0 != 0);
            }
            // V1 becomes the state base (the constant minus 29612); the word at base+1300 is a
            // pointer to a structure whose halfword at +426 is edited next.
            c.V1 = 2148859904;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2148859904);
            c.V1 = c.V1 - 29612;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -29612, c.V1, 2148859904);
            c.A0 = d.ReadU32((uint)(c.V1 + 1300));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.V1 + 1300), (uint)c.A0);
            c.V0 = d.ReadU16((uint)(c.A0 + 426));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A0 + 426), (uint)c.V0);
            var l9 = c.V0;
            // Masking with 65487 clears exactly the bits with values 16 and 32, the ones in 48,
            // and keeps every other bit of the halfword.
            c.V0 = c.V0 & 65487;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65487, c.V0, l9);
            d.WriteU16((uint)(c.A0 + 426), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A0 + 426), (uint)c.V0);
            // Pointer and halfword are read again; if the bits in 48 already read clear, V1 is
            // simply zeroed and no waiting happens.
            c.A0 = d.ReadU32((uint)(c.V1 + 1300));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.V1 + 1300), (uint)c.A0);
            c.V0 = d.ReadU16((uint)(c.A0 + 426));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A0 + 426), (uint)c.V0);
            var l10 = c.V0;
            c.V0 = c.V0 & 48;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 48, c.V0, l10);
            if (c.V0 == 0) {
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            } else {
                // Otherwise V1 counts attempts from 1 and the halfword is re-read until those bits
                // clear or V1 reaches 4001, so there are at most 4000 reads; A0 is not reloaded in
                // the loop, so the same address is polled each time.
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                var l11 = c.V1;
                c.V1 = c.V1 + (int)1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, l11);
                while (true) {
                    Interrupts.Poll(c, d);
                    var l12 = c.V1;
                    c.V0 = ((int)c.V1 < (int)4001) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4001, c.V0, l12);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.V0 = 2148859904;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148859904);
                    c.V0 = d.ReadU16((uint)(c.A0 + 426));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A0 + 426), (uint)c.V0);
                    var l13 = c.V0;
                    c.V0 = c.V0 & 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 48, c.V0, l13);
                    // Success and exhaustion both just leave the loop; V1 is overwritten right
                    // after, so the outcome of the wait does not change what follows.
                    if (c.V0 == 0) {
                        var l15 = c.V1;
                        c.V1 = c.V1 + (int)1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, l15);
                        break;
                    }
                    var l14 = c.V1;
                    c.V1 = c.V1 + (int)1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, l14);
                }
            }
            // Indexes the 20-byte entry table at the state base by the signed byte at base+13.
            // Shifting left and then arithmetic right by 24 sign-extends that byte, and
            // ((x<<2)+x)<<2 gives 20x. The word at base+20x+16 is then loaded, so index 2 reads
            // base+56 and a byte of 255 reads base-4.
            c.V0 = 2148859904;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148859904);
            var l16 = c.V0;
            c.A0 = c.V0 - 29612;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -29612, c.A0, l16);
            c.V1 = d.ReadU8((uint)(c.A0 + 13));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            var l17 = c.V1;
            c.V1 = c.V1 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, l17);
            var l18 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, l18);
            var l19 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, l19);
            var l20 = c.V0;
            var l21 = c.V1;
            c.V0 = l20 + l21;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, l20, l21);
            var l22 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, l22);
            var l23 = c.V0;
            var l24 = c.A0;
            c.V0 = l23 + l24;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, l23, l24);
            c.V0 = d.ReadU32((uint)(c.V0 + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 16), (uint)c.V0);
            // SR is saved in S0 and replaced by SR ANDed with the mask in At; every path below
            // reaches the restore from S0 before returning.
            c.S0 = c.SR;
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
            c.At = 4294966270;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            var l25 = c.S0;
            var l26 = c.At;
            c.T0 = l25 & l26;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 16, 1, c.T0, l25, l26);
            c.SR = c.T0;
            var done = false;
            // Only a nonzero entry word leads into the clean-up below; a zero word goes straight
            // to the SR restore and then to func_8010B4BC.
            if (c.V0 != 0) {
                // When the byte at base+1 is set, it is cleared before the function pointer at
                // base+1832 is used. That pointer is called through Dispatcher only if nonzero,
                // with RA set to a fixed return address.
                c.V0 = d.ReadU8((uint)(c.A0 + 1));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0) {
                    c.V0 = 2148859904;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148859904);
                } else {
                    c.V0 = 2148859904;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148859904);
                    c.V0 = d.ReadU32((uint)(c.A0 + 1832));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 1832), (uint)c.V0);
                    d.WriteU8((uint)(c.A0 + 1), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 1), 0);
                    if (c.V0 != 0) {
                        c.RA = 2148579328;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V0 = 2148859904;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148859904);
                }
                // The entry address is rebuilt by reading base+13 again instead of reusing the
                // earlier result, so it reflects the index as it stands after any dispatched call.
                var l27 = c.V0;
                c.A0 = c.V0 - 29612;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -29612, c.A0, l27);
                c.V1 = d.ReadU8((uint)(c.A0 + 13));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                var l28 = c.V1;
                c.V1 = c.V1 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, l28);
                var l29 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, l29);
                var l30 = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, l30);
                var l31 = c.V0;
                var l32 = c.V1;
                c.V0 = l31 + l32;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, l31, l32);
                var l33 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, l33);
                var l34 = c.V0;
                var l35 = c.A0;
                c.V0 = l34 + l35;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, l34, l35);
                // Zeroes the current entry's word at +16 and decrements the count byte at base+12,
                // which as a byte wraps from 0 to 255.
                d.WriteU32((uint)(c.V0 + 16), (uint)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V0 + 16), (uint)0);
                c.V0 = d.ReadU8((uint)(c.A0 + 12));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var l36 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, l36);
                d.WriteU8((uint)(c.A0 + 12), (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 12), c.V0);
                c.V0 = d.ReadU8((uint)(c.A0 + 12));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Moving the byte into the top of the word makes the signed test treat it as a
                // signed byte: 1 becomes 0 and ends the count, 0 wraps to 255 and reads as -1 and
                // also ends it, while 3 becomes 2 and keeps going. Ending clears the flag at
                // base+14 and skips func_8010B4BC.
                var l37 = c.V0;
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, l37);
                if ((int)c.V0 <= (int)0) {
                    d.WriteU8((uint)(c.A0 + 14), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 14), 0);
                    done = true;
                }
            }
            // SR gets its saved value back from S0 on every path, before func_8010B4BC can run.
            c.SR = c.S0;
            // func_8010B4BC runs unless the count just ran out, with RA set to a fixed value
            // first.
            if (!done) {
                c.RA = 2148579436;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148579436u);
                func_8010B4BC(c, m);
            }
            // Restores RA and S0 from the frame and releases the 32 bytes, so SP matches its value
            // on entry.
            c.RA = d.ReadU32((uint)(c.SP + 28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 28), (uint)c.RA);
            c.S0 = d.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 24), (uint)c.S0);
            var l38 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, l38);
        }
        /// <summary>
        /// Hook slot 2554: a registered delegate fully replaces iSNDdmservice_Orig, which then does
        /// not run; with no delegate, the _Orig body runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2554)]
        public static void iSNDdmservice(CpuContext c, IMemory m) {
            var l0 = __HookSlots[2554];
            if (l0 != null) {
                {
                    l0.Invoke(c, m);
                    return;
                }
            }
            iSNDdmservice_Orig(c, m);
        }
        /// <summary>
        /// Uses a 24-byte frame with RA at SP+16. A1 holds the state base, and the byte at base+14,
        /// which iSNDdmcallback_Orig clears when its count runs out, picks between the two
        /// branches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static unsafe void iSNDdmservice_Orig(CpuContext c, IMemory m) {
            var d = m as PSMemory;
            var r = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, r);
            c.V0 = 2148859904;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148859904);
            var l39 = c.V0;
            c.A1 = c.V0 - 29612;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -29612, c.A1, l39);
            d.WriteU32((uint)(c.SP + 16), (uint)c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), (uint)c.RA);
            c.V0 = d.ReadU8((uint)(c.A1 + 14));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0) {
                // A0 points 184 bytes below the state base (the constant minus 29796). Its word at
                // +68 is compared unsigned with the current entry's word at +32, found by the same
                // signed 20-byte indexing used in iSNDdmcallback_Orig.
                c.A0 = 2148859904;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148859904);
                c.V1 = d.ReadU8((uint)(c.A1 + 13));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                var l40 = c.A0;
                c.A0 = c.A0 - 29796;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -29796, c.A0, l40);
                var l41 = c.V1;
                c.V1 = c.V1 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, l41);
                var l42 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, l42);
                var l43 = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, l43);
                var l44 = c.V0;
                var l45 = c.V1;
                c.V0 = l44 + l45;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, l44, l45);
                var l46 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, l46);
                var l47 = c.V0;
                var l48 = c.A1;
                c.V0 = l47 + l48;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, l47, l48);
                c.V1 = d.ReadU32((uint)(c.A0 + 68));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 68), (uint)c.V1);
                c.V0 = d.ReadU32((uint)(c.V0 + 32));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 32), (uint)c.V0);
                var l49 = c.V1;
                var l50 = c.V0;
                // iSNDdmcallback runs only when A0's word is not below the entry word: against an
                // entry word of 120, a value of 100 skips it while 120 or 130 calls it.
                c.V1 = (l49 < l50) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 2, c.V1, l49, l50);
                if (c.V1 == 0) {
                    c.RA = 2148579564;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148579564u);
                    iSNDdmcallback(c, m);
                }
            } else {
                // With the flag byte zero, A0 is set to the bare constant and func_8010B4BC is
                // called with a fixed RA value.
                c.A0 = 2148859904;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148859904);
                c.RA = 2148579492;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148579492u);
                func_8010B4BC(c, m);
            }
            // Restores RA from the frame and releases the 24 bytes on both branches.
            c.RA = d.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), (uint)c.RA);
            var l51 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, l51);
        }
        /// <summary>
        /// Hook slot 2555: a delegate in __HookSlots replaces iSNDdmqueue_Orig entirely; otherwise
        /// the _Orig body runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2555)]
        public static void iSNDdmqueue(CpuContext c, IMemory m) {
            var l0 = __HookSlots[2555];
            if (l0 != null) {
                {
                    l0.Invoke(c, m);
                    return;
                }
            }
            iSNDdmqueue_Orig(c, m);
        }
    }
}
