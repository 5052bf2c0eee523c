/*
 * Runs an interrupt service routine over guest registers and memory. It reads two status halfwords
 * through pointers stored at fixed addresses and masks them with a halfword kept in a state block.
 * For each set bit among the first 11, it writes a clearing pattern and dispatches to the address
 * stored in the matching slot of the block's table. It repeats until no masked bit remains, then
 * counts consecutive calls that still find bits set in both halfwords, and reports and clears them
 * once that count passes 2048. _set_intr_callback goes to a registered hook in slot 2057 when one
 * exists, otherwise to _set_intr_callback_Orig.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {

        /// <summary>
        /// Saves six registers in a 40-byte frame and treats 2148728832 + 24040 as a block. The
        /// block's halfword at +0 gates an extra pair of calls, its halfword at +48 is the mask,
        /// and its words from +4 hold up to 11 dispatch addresses. Every guest step is mirrored to
        /// PgxpCpu when Pgxp.CpuTracking is on, with the MIPS register number of the destination as
        /// first argument (29 for SP, 31 for RA).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _intrhand_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            uint mreg0;
            uint mreg1;

            // 65496 as a short is -40, so the tracker records the same SP - 40 adjustment; the
            // epilogue undoes it with +40, and the save offsets 16 to 36 all lie inside this
            // frame.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)65496), c.SP - 40, c.SP); } c.SP = c.SP - 40;
            p.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            c.S1 = 2148728832u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
            // S1 now holds the block base; it keeps that role only until the dispatch loop, which
            // reuses S1 as a bit index.
            mreg0 = c.S1; c.S1 = c.S1 + 24040u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)24040), c.S1, mreg0); }
            p.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36, c.RA); }
            p.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32, c.S4); }
            p.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
            p.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            p.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            // A zero halfword at block +0 triggers func_801053A8 with A0 = 2147811328 + 30468 and
            // A1 = the halfword read through the pointer at +28276, followed by func_80107328.
            c.V0 = p.ReadU16(c.S1 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 0, c.V0); }
            if (c.V0 == 0)
            {
                c.V0 = 2148728832u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = p.ReadU32(c.V0 + 28276u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 28276u, c.V0); }
                c.A1 = p.ReadU16(c.V0 + 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.V0 + 0, c.A1); }
                c.A0 = 2147811328u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                mreg0 = c.A0; c.A0 = c.A0 + 30468u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)30468), c.A0, mreg0); }
                // RA is loaded before each call so callees that read it see a return address tied
                // to this call site.
                c.RA = 2148479980u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_801053A8(c, m);
                c.RA = 2148479988u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80107328(c, m);
            }
            c.A0 = 2148728832u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A0 = p.ReadU32(c.A0 + 28276u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 28276u, c.A0); }
            // V1 takes the mask at block +48. The halfword at block +2 is set to 1 here and reset
            // to 0 near the end through 2148728832 + 24042, the same halfword, since 24040 + 2 =
            // 24042.
            c.V1 = p.ReadU16(c.S1 + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 48u, c.V1); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU16(c.S1 + 2u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 2u, c.V0); }
            c.V0 = 2148728832u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = p.ReadU32(c.V0 + 28280u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 28280u, c.V0); }
            c.A0 = p.ReadU16(c.A0 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A0 + 0, c.A0); }
            c.V0 = p.ReadU16(c.V0 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 0, c.V0); }
            // The value to service is mask & first status & second status; for example mask 5,
            // first 7 and second 4 give 4, so only bit 2 is handled.
            mreg0 = c.V1;
            mreg1 = c.A0;
            c.V1 = mreg0 & mreg1;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, mreg0, mreg1); }
            mreg0 = c.V0;
            mreg1 = c.V1;
            c.V0 = mreg0 & mreg1;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, mreg0, mreg1); }
            if (c.V0 == 0)
            {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            }
            else
            {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                // S3 stays 1 as the shift source, and S4 = block + 4 is the first table slot; S4
                // survives the loop while S1 is overwritten.
                c.S3 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                mreg1 = c.S1; c.S4 = c.S1 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 17, unchecked((short)4), c.S4, mreg1); }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    if (c.S0 == 0)
                    {
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    }
                    else
                    {
                        // In the inner loop, S1 counts bit positions from 0, S2 walks the table 4
                        // bytes per bit, and S0 is shifted right each pass so that bit 0 always
                        // holds the bit for index S1.
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                        c.S2 = c.S4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 20, c.S2); }
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            mreg0 = c.S1;
                            // Only indices 0 to 10 are handled; at index 11 the inner loop ends
                            // without looking at higher bits of S0.
                            c.V0 = ((int)c.S1 < 11) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, unchecked((short)11), c.V0, mreg0); }
                            if (c.V0 == 0)
                            {
                                mreg0 = c.S0;
                                c.V0 = c.S0 & 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, (ushort)1, c.V0, mreg0); }
                                break;
                            }
                            mreg0 = c.S0;
                            c.V0 = c.S0 & 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, (ushort)1, c.V0, mreg0); }
                            if (c.V0 == 0)
                            {
                                mreg0 = c.S1;
                                mreg1 = c.S3;
                                c.V0 = mreg1 << ((int)mreg0 & 0x1F);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, (int)mreg0 & 0x1F, c.V0, mreg1); }
                            }
                            else
                            {
                                // For a set bit at index i, writes ~(1 << i) as a halfword to the
                                // address stored at +28276, so that halfword gets every bit set
                                // except bit i; for example i = 3 writes 0xFFF7.
                                mreg0 = c.S1;
                                mreg1 = c.S3;
                                c.V0 = mreg1 << ((int)mreg0 & 0x1F);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, (int)mreg0 & 0x1F, c.V0, mreg1); }
                                c.V1 = 2148728832u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                c.V1 = p.ReadU32(c.V1 + 28276u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 28276u, c.V1); }
                                mreg0 = c.V0;
                                c.V0 = ~(0u | mreg0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, mreg0); }
                                p.WriteU16(c.V1, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 0, c.V0); }
                                // Loads the table entry for index i and dispatches only if it is
                                // nonzero; an empty slot still receives the write above.
                                c.V0 = p.ReadU32(c.S2 + 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0, c.V0); }
                                if (c.V0 != 0)
                                {
                                    c.RA = 2148480120u;
                                    Dispatcher.Call(c, m, c.V0);
                                }
                            }
                            mreg1 = c.S2; c.S2 = c.S2 + 4u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)4), c.S2, mreg1); }
                            mreg0 = c.S0;
                            // Once the remaining bits, limited to 16, are zero, the index is
                            // bumped and the inner loop ends before reaching 11.
                            c.S0 = c.S0 >> 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(16, 16, 1, c.S0, mreg0); }
                            mreg0 = c.S0;
                            c.V0 = c.S0 & 65535u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, (ushort)65535, c.V0, mreg0); }
                            if (c.V0 == 0)
                            {
                                mreg0 = c.S1; c.S1 = c.S1 + 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, mreg0); }
                                break;
                            }
                            mreg0 = c.S1; c.S1 = c.S1 + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, mreg0); }
                        }
                    }
                    // Re-reads the same three values to catch bits that arrived during dispatch.
                    // The mask is read at 2148728832 + 24088, which equals block + 48 (24040 +
                    // 48), because S1 no longer holds the base.
                    c.A0 = 2148728832u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    c.A0 = p.ReadU32(c.A0 + 28276u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 28276u, c.A0); }
                    c.V1 = 2148728832u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V1 = p.ReadU16(c.V1 + 24088u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 + 24088u, c.V1); }
                    c.V0 = 2148728832u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = p.ReadU32(c.V0 + 28280u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 28280u, c.V0); }
                    c.A0 = p.ReadU16(c.A0 + 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A0 + 0, c.A0); }
                    c.V0 = p.ReadU16(c.V0 + 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 0, c.V0); }
                    mreg0 = c.V1;
                    mreg1 = c.A0;
                    c.V1 = mreg0 & mreg1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, mreg0, mreg1); }
                    mreg0 = c.V0;
                    mreg1 = c.V1;
                    c.V0 = mreg0 & mreg1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, mreg0, mreg1); }
                    // Leaving here means V0 = 0, so S0 ends as 0; otherwise the new value drives
                    // another pass.
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            }
            c.A1 = 2148728832u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.A1 = p.ReadU32(c.A1 + 28276u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 28276u, c.A1); }
            c.A2 = 2148728832u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            c.A2 = p.ReadU32(c.A2 + 28280u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 + 28280u, c.A2); }
            // Without the mask, any bit set in both halfwords counts as left over. The word at
            // +28288 counts consecutive calls that see such bits and is zeroed on a call that sees
            // none.
            c.V0 = p.ReadU16(c.A1 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 0, c.V0); }
            c.V1 = p.ReadU16(c.A2 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A2 + 0, c.V1); }
            mreg0 = c.V0;
            mreg1 = c.V1;
            c.V0 = mreg0 & mreg1;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, mreg0, mreg1); }
            if (c.V0 != 0)
            {
                c.V0 = 2148728832u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                mreg0 = c.V0; c.V0 = c.V0 + 28288u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)28288), c.V0, mreg0); }
                c.V1 = p.ReadU32(c.V0 + 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0, c.V1); }
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
                mreg1 = c.V1; c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, mreg1); }
                mreg0 = c.A0;
                // The old count is compared with 2049. Counts 0 to 2048 just increment, so the
                // report fires on the call that finds 2049, the 2050th consecutive one after a
                // reset.
                c.A0 = ((int)c.A0 < 2049) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(4, 4, unchecked((short)2049), c.A0, mreg0); }
                if (c.A0 != 0)
                {
                    p.WriteU32(c.V0 + 0, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 0, c.V1); }
                }
                else
                {
                    p.WriteU32(c.V0 + 0, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 0, c.V1); }
                    // The report passes A0 = 2147811328 + 30496, with the two halfwords as A1 and
                    // A2, to func_801053A8. It then zeroes the counter and writes 0 to the
                    // halfword behind +28276.
                    c.A0 = 2147811328u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    mreg0 = c.A0; c.A0 = c.A0 + 30496u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)30496), c.A0, mreg0); }
                    c.A1 = p.ReadU16(c.A1 + 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.A1 + 0, c.A1); }
                    c.A2 = p.ReadU16(c.A2 + 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A2 + 0, c.A2); }
                    c.RA = 2148480288u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_801053A8(c, m);
                    c.V0 = 2148728832u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = p.ReadU32(c.V0 + 28276u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 28276u, c.V0); }
                    c.At = 2148728832u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    p.WriteU32(c.At + 28288u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 28288u, 0u); }
                    p.WriteU16(c.V0 + 0, (ushort)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 + 0, 0u); }
                }
            }
            else
            {
                c.At = 2148728832u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                p.WriteU32(c.At + 28288u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At + 28288u, 0u); }
            }
            // Clears the block +2 halfword that was set to 1 at entry, before the closing
            // func_80107328 call that every path reaches.
            c.At = 2148728832u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            p.WriteU16(c.At + 24042u, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.At + 24042u, 0u); }
            c.RA = 2148480332u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80107328(c, m);
            // Restores each register from the offset it was saved to, so S0 to S4 and RA come back
            // unchanged for the caller.
            c.RA = p.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
            c.S4 = p.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
            c.S3 = p.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
            c.S2 = p.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1 = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP + 40, c.SP); } c.SP = c.SP + 40;
        }

        /// <summary>
        /// Hook entry for slot 2057: a non-null handler in __HookSlots[2057] runs instead of
        /// _set_intr_callback_Orig for that call, and with none registered the call falls through
        /// to the original.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2057)]
        public static void _set_intr_callback(CpuContext c, IMemory m)
        {
            var handler = __HookSlots[2057]; if (handler != null) { handler(c, m); return; }
            _set_intr_callback_Orig(c, m);
        }

    }
}
