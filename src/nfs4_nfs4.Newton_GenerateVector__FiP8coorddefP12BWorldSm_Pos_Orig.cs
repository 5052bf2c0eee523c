/*
 * Builds a three-word vector from two corner differences, normalizes it and crosses it with a
 * constant vector; also tests a quad entry for a flag nibble or an oversized span; the public
 * entry points here pass through replaceable hook slots. All methods follow the MIPS convention
 * that CpuContext models: arguments arrive in A0–A2, results leave in V0 or through memory, and
 * S0, S1 and RA are saved in and restored from a stack frame. Newton_GenerateVector uses A0 to
 * pick which pair of 12-byte corners in the A2 block to subtract. It then calls
 * Math_NormalizeShortVector and fixedmult and writes the result through A1. Netwon_CheckForBadQuad
 * returns 1 or 0 in V0. Each Pgxp.CpuTracking line repeats the preceding register or memory
 * operation to the PGXP tracker when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes a selector in A0, an output address in A1 and a corner block in A2. It writes
        /// three words at A1 and returns nothing in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Newton_GenerateVector__FiP8coorddefP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint spBefore = c.SP;
            // The 80-byte frame holds the input vector at SP+16..24 and the constant vector at
            // SP+32..40. The cross-product result goes to SP+48..56, and saved S0, S1 and RA go to
            // SP+64..72.
            c.SP = c.SP - 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-80)), c.SP, spBefore);
            b.WriteU32(c.SP + 68, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
            // S1 keeps the output address for the final stores, since A1 is reused for every
            // fixedmult argument.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // Together with the zero stores at SP+32 and SP+40, this builds the constant vector
            // (0, 0x10000, 0) that the input is crossed with.
            c.V0 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.SP + 36, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.SP + 72, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72, c.RA);
            b.WriteU32(c.SP + 64, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
            b.WriteU32(c.SP + 40, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 40, 0u);
            b.WriteU32(c.SP + 32, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32, 0u);
            // Set false only on the path that computes no difference, so that V0 is not stored
            // into SP+16 there.
            bool storeFirst = true;
            // Corners sit at A2+8+12*k for k = 0..3. Each case stores the difference of their
            // first words at SP+16 and of their third words at SP+24. A0 selects corner 3 minus 2
            // (A0=1), 1 minus 0 (A0=2), 2 minus 1 (A0=4) or 0 minus 3 (A0=8).
            if (c.A0 != c.V0)
            {
                // The middle component is zeroed on every path, so the vector lies in the plane of
                // the first and third components.
                b.WriteU32(c.SP + 20, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A0 != c.V0)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A0 != c.V0)
                    {
                        c.V0 = 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.A0 != c.V0)
                        {
                            // Any other A0 skips both subtractions, leaving SP+16 and SP+24 as
                            // they were in the frame.
                            storeFirst = false;
                        }
                        else
                        {
                            // A0=8: corner 0 minus corner 3, from offsets 16−52 and then 8−44.
                            c.V0 = b.ReadU32(c.A2 + 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 16, c.V0);
                            c.V1 = b.ReadU32(c.A2 + 52);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 52, c.V1);
                            uint minuend7 = c.V0, subtrahend7 = c.V1;
                            c.V0 = minuend7 - subtrahend7;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, minuend7, subtrahend7);
                            b.WriteU32(c.SP + 24, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                            c.V0 = b.ReadU32(c.A2 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 8, c.V0);
                            c.V1 = b.ReadU32(c.A2 + 44);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 44, c.V1);
                            uint minuend8 = c.V0, subtrahend8 = c.V1;
                            c.V0 = minuend8 - subtrahend8;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, minuend8, subtrahend8);
                        }
                    }
                    else
                    {
                        c.V0 = 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // A0=2: corner 1 minus corner 0, from offsets 28−16 and then 20−8.
                        c.V0 = b.ReadU32(c.A2 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 28, c.V0);
                        c.V1 = b.ReadU32(c.A2 + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 16, c.V1);
                        uint minuend5 = c.V0, subtrahend5 = c.V1;
                        c.V0 = minuend5 - subtrahend5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, minuend5, subtrahend5);
                        b.WriteU32(c.SP + 24, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                        c.V0 = b.ReadU32(c.A2 + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 20, c.V0);
                        c.V1 = b.ReadU32(c.A2 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 8, c.V1);
                        uint minuend6 = c.V0, subtrahend6 = c.V1;
                        c.V0 = minuend6 - subtrahend6;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, minuend6, subtrahend6);
                    }
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // A0=4: corner 2 minus corner 1, from offsets 40−28 and then 32−20.
                    c.V0 = b.ReadU32(c.A2 + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 40, c.V0);
                    c.V1 = b.ReadU32(c.A2 + 28);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 28, c.V1);
                    uint minuend3 = c.V0, subtrahend3 = c.V1;
                    c.V0 = minuend3 - subtrahend3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, minuend3, subtrahend3);
                    b.WriteU32(c.SP + 24, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                    c.V0 = b.ReadU32(c.A2 + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 32, c.V0);
                    c.V1 = b.ReadU32(c.A2 + 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 20, c.V1);
                    uint minuend4 = c.V0, subtrahend4 = c.V1;
                    c.V0 = minuend4 - subtrahend4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, minuend4, subtrahend4);
                }
            }
            else
            {
                b.WriteU32(c.SP + 20, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
                // A0=1: corner 3 minus corner 2. For example, [A2+52]=0x5000 and [A2+40]=0x2000
                // put 0x3000 at SP+24.
                c.V0 = b.ReadU32(c.A2 + 52);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 52, c.V0);
                c.V1 = b.ReadU32(c.A2 + 40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 40, c.V1);
                uint minuend1 = c.V0, subtrahend1 = c.V1;
                c.V0 = minuend1 - subtrahend1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, minuend1, subtrahend1);
                b.WriteU32(c.SP + 24, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                c.V0 = b.ReadU32(c.A2 + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 44, c.V0);
                c.V1 = b.ReadU32(c.A2 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 32, c.V1);
                uint minuend2 = c.V0, subtrahend2 = c.V1;
                c.V0 = minuend2 - subtrahend2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, minuend2, subtrahend2);
            }
            // V0 still holds the second difference computed in the chosen case, which becomes the
            // first component.
            if (storeFirst)
            {
                b.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            }
            uint spForArgument = c.SP;
            // Math_NormalizeShortVector receives the address of the three-word vector at SP+16 and
            // works on it in place, since the code rereads SP+16..24 afterwards.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spForArgument);
            // RA is loaded with the guest address just past each call site, as a MIPS jal would
            // set it.
            c.RA = 2148153484u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Math_NormalizeShortVector__FP8coorddef(c, m);
            // Each call's operands are loaded right after the previous call returns. Its product
            // is subtracted only after the next fixedmult, so the product pairs interleave.
            c.A0 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
            c.A1 = b.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 40, c.A1);
            c.RA = 2148153500u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
            c.A1 = b.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 36, c.A1);
            // S0 holds the first product of each pair across the second fixedmult, which returns
            // its product in V0.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148153516u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
            c.A1 = b.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 32, c.A1);
            // First result component: v[1]*w[2] − v[2]*w[1], stored at SP+48.
            uint crossLeft1 = c.S0, crossRight1 = c.V0;
            c.S0 = crossLeft1 - crossRight1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, crossLeft1, crossRight1);
            b.WriteU32(c.SP + 48, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48, c.S0);
            c.RA = 2148153536u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
            c.A1 = b.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 40, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148153552u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
            c.A1 = b.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 36, c.A1);
            // Second result component: v[2]*w[0] − v[0]*w[2], stored at SP+52.
            uint crossLeft2 = c.S0, crossRight2 = c.V0;
            c.S0 = crossLeft2 - crossRight2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, crossLeft2, crossRight2);
            b.WriteU32(c.SP + 52, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 52, c.S0);
            c.RA = 2148153572u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
            c.A1 = b.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 32, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148153588u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // The first component is reloaded before the last subtraction so that it is ready for
            // the store to the output.
            c.V1 = b.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 48, c.V1);
            // Third result component: v[0]*w[1] − v[1]*w[0], stored at SP+56.
            uint crossLeft3 = c.S0, crossRight3 = c.V0;
            c.S0 = crossLeft3 - crossRight3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, crossLeft3, crossRight3);
            b.WriteU32(c.SP + 56, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56, c.S0);
            // The output is three consecutive words at A1, in component order.
            b.WriteU32(c.S1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
            c.V0 = b.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 52, c.V0);
            b.WriteU32(c.S1 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
            c.V0 = b.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
            b.WriteU32(c.S1 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8, c.V0);
            // S0 and S1 are restored for the caller before the frame is released.
            c.RA = b.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72, c.RA);
            c.S1 = b.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = b.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            uint spAtExit = c.SP;
            c.SP = c.SP + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, spAtExit);
        }

        /// <summary>
        /// A hook in slot 981, when installed, runs instead of the default body and must set V0
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(981)]
        public static void Netwon_CheckForBadQuad__FP13BO_tNewtonObjP12BWorldSm_Posi(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[981];
            if (hook != null) { hook(c, m); return; }
            Netwon_CheckForBadQuad__FP13BO_tNewtonObjP12BWorldSm_Posi_Orig(c, m);
        }

        /// <summary>
        /// A0 is a base of 48-byte entries, A1 holds a pointer at +120, and A2 is an entry index.
        /// V0 becomes 1 if the pointed-to byte has a zero low nibble or if the entry's span exceeds
        /// 0x20000, and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Netwon_CheckForBadQuad__FP13BO_tNewtonObjP12BWorldSm_Posi_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            // A null pointer at A1+120 skips the byte test and goes on to the span test.
            c.V0 = b.ReadU32(c.A1 + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 120, c.V0);
            bool flagged = false;
            if (c.V0 == 0u)
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            }
            else
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                // A zero low nibble decides the result as 1 without reading the entry.
                c.V0 = b.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint rawFlags = c.V0;
                c.V0 = c.V0 & 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, rawFlags);
                flagged = c.V0 == 0u;
            }
            if (!flagged)
            {
                uint index = c.A2;
                // Computes A2*48 as (A2*2 + A2) << 4. For example, A2=2 gives 6 << 4 = 96, so the
                // words read are at A0+772 and A0+752.
                c.V0 = c.A2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, index);
                uint doubledIndex = c.V0, indexAgain = c.A2;
                c.V0 = doubledIndex + indexAgain;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, doubledIndex, indexAgain);
                uint tripledIndex = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, tripledIndex);
                uint baseAddress = c.A0, offset = c.V0;
                c.V0 = baseAddress + offset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, baseAddress, offset);
                // The two words lie 20 bytes apart within the entry, and their difference is the
                // span that gets tested.
                c.V1 = b.ReadU32(c.V0 + 676);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 676, c.V1);
                c.V0 = b.ReadU32(c.V0 + 656);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 656, c.V0);
                uint farValue = c.V1, nearValue = c.V0;
                c.V1 = farValue - nearValue;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, farValue, nearValue);
                c.V0 = 131072u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint limit = c.V0, span = c.V1;
                // Signed compare: 0x30000 gives 1, exactly 0x20000 gives 0, and any negative span
                // gives 0.
                c.V0 = (int)limit < (int)span ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, limit, span);
                flagged = c.V0 != 0u;
            }
            if (flagged)
            {
                c.A3 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            }
            // A3 accumulates the result on both paths, and the method returns it in V0.
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
        }

        /// <summary>
        /// Slot 982 dispatcher: an installed hook replaces func_800A3990_Orig, and otherwise the
        /// default runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(982)]
        public static void func_800A3990(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[982];
            if (hook != null) { hook(c, m); return; }
            func_800A3990_Orig(c, m);
        }
    }
}
