// RecompOne C# translation of nfs4 .text  (MIPS R3000A -> C#)
#pragma warning disable CS0164
#pragma warning disable 1718
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {

        // FEInput_GetDebounceKey(int,int)


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(307)]
        public static void FEInput_GetDebounceKey__Fii(CpuContext c, IMemory m)
        {
            // When slot 307 holds a hook, it runs in place of the whole body with the same context
            // and memory, and the caller sees whatever registers the hook leaves. Otherwise
            // FEInput_GetDebounceKey__Fii_Orig runs.
            var hook = __HookSlots[307];
            if (hook != null) { hook(c, m); return; }
            FEInput_GetDebounceKey__Fii_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void FEInput_GetDebounceKey__Fii_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless the IMemory passed in is a PSMemory.
            var mem = (PSMemory)m;
            var sp = c.SP;
            // Opens a 32-byte frame. Offsets 16, 20 and 24 save S0, S1 and RA, and the shared
            // epilogue at the end restores them. Every branch below falls through to that
            // epilogue. Each PgxpCpu call only mirrors the step just before it, by MIPS register
            // number, while CPU tracking is on.
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, sp);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 and S1 keep the key mask and the second argument because the callee may overwrite
            // A0 and A1. Those registers still hold the caller's pair here, so
            // FEInput_GetNoDebounceKey__Fii is called with the same arguments.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.S1 = c.A1; // move S1, A1  [delay slot]
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // RA is set to a fixed return address before the call, so the callee sees the value a
            // real call would have left.
            c.RA = 0x80023BB0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FEInput_GetNoDebounceKey__Fii(c, m);
            // A zero result from FEInput_GetNoDebounceKey__Fii means the key is not reported down.
            // This branch clears the key's bits from the per-S1 word and leaves V0 as 0.
            if (c.V0 == 0)
            {
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The upper-half load just above is replaced, so this path returns 0.
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V1 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                var tableHi = c.V1;
                c.V1 = c.V1 + 12272;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)12272), c.V1, tableHi);
                var player = c.S1;
                // The table at 0x80050000 + 12272 (0x80052FF0) has one 32-bit word per S1 value.
                // For example, S1 = 2 gives offset 8 and address 0x80052FF8.
                c.A0 = c.S1 << 2; // sll A0, S1, 2
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 2, c.A0, player);
                var offset = c.A0;
                var table = c.V1;
                c.A0 = offset + table; // addu A0, A0, V1
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, offset, table);
                c.V1 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                uint zero = 0;
                var key = c.S0;
                // A nor with zero yields ~key. If the stored word is 0x30 and the key is 0x10, the
                // word becomes 0x30 & ~0x10 = 0x20.
                c.A1 = ~(zero | key); // nor A1, zero, S0
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 0, 16, c.A1, zero, key);
                var held = c.V1;
                var keep = c.A1;
                c.V1 = held & keep;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, held, keep);
                mem.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
            }
            else
            {
                // The key is down, so the same per-S1 word is read to check whether its bits were
                // already recorded.
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var hi = c.V0;
                c.V0 = c.V0 + 12272;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)12272), c.V0, hi);
                var a = c.S1;
                c.V1 = c.S1 << 2; // sll V1, S1, 2
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, a);
                var l = c.V1;
                var r = c.V0;
                c.A0 = l + r; // addu A0, V1, V0
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, l, r);
                c.V1 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                var lh = c.V1;
                var rh = c.S0;
                c.V0 = lh & rh;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 16, c.V0, lh, rh);
                // None of the key's bits are stored yet, so this is a new press. The bits are
                // added, V0 becomes 1, and the word at 0x80050000 + 7104 is zeroed so the repeat
                // logic below starts fresh.
                if (c.V0 == 0)
                {
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    var og = c.V1;
                    var sc = c.S0;
                    c.V1 = og | sc;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 16, c.V1, og, sc);
                    mem.WriteU32(c.A0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                    c.V1 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    mem.WriteU32(c.V1 + 7104, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 7104, 0);
                }
                else
                {
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // A0 holds the word at 0x80140000 - 4212. The comparisons below check it, as a
                    // signed value, against the threshold kept at +7104.
                    c.A0 = mem.ReadU32(c.V0 - 4212);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 4212, c.A0);
                    bool repeatKey;
                    // While a key stays held, only the exact masks 16, 128, 32 and 64 can repeat.
                    // Any other mask, including a combination such as 48, leaves repeatKey false
                    // and returns 0. The V0 constants set in these branches are overwritten at the
                    // load of the +7104 word.
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.S0 == c.V0)
                    {
                        c.V0 = 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        repeatKey = true;
                    }
                    else
                    {
                        c.V0 = 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.S0 == c.V0)
                        {
                            c.V0 = 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            repeatKey = true;
                        }
                        else
                        {
                            c.V0 = 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.S0 == c.V0)
                            {
                                c.V0 = 64;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                repeatKey = true;
                            }
                            else
                            {
                                c.V0 = 64;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // This is the last candidate, so V0 is zeroed here as the result
                                // for every non-repeating mask.
                                repeatKey = c.S0 == c.V0;
                                c.V0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            }
                        }
                    }
                    if (repeatKey)
                    {
                        c.A1 = 0x80050000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        // The threshold word at 0x80050000 + 7104 is zero only right after a new
                        // press reset it. A nonzero threshold is compared directly against A0.
                        c.V0 = mem.ReadU32(c.A1 + 7104);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 7104, c.V0);
                        if (c.V0 != 0)
                        {
                            var smm = c.A0;
                            var sm = c.V0;
                            c.V0 = (int)smm < (int)sm ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, smm, sm);
                        }
                        else
                        {
                            // With no threshold set, this first comparison is discarded. The
                            // threshold becomes A0 + (word at +7256) + 10, so the first repeat
                            // waits 10 more than later ones. For example, A0 = 100 and step 5
                            // store 115, and 100 < 115 returns 0. The stored value is reread
                            // before the compare.
                            var sa = c.A0;
                            var sm = c.V0;
                            c.V0 = (int)sa < (int)sm ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, sa, sm);
                            c.V0 = 0x80050000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mem.ReadU32(c.V0 + 7256);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7256, c.V0);
                            var saa = c.A0;
                            var sma = c.V0;
                            c.V0 = saa + sma;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, saa, sma);
                            var sum = c.V0;
                            c.V0 = c.V0 + 10;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)10), c.V0, sum);
                            mem.WriteU32(c.A1 + 7104, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 7104, c.V0);
                            c.V0 = mem.ReadU32(c.A1 + 7104);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 7104, c.V0);
                            var sme = c.A0;
                            var sh = c.V0;
                            c.V0 = (int)sme < (int)sh ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, sme, sh);
                        }
                        // A0 is still below the threshold, so no repeat fires yet and the result
                        // is 0.
                        if (c.V0 != 0)
                        {
                            c.V0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        }
                        else
                        {
                            // A0 has reached the threshold, so V0 is 1 and the next threshold is
                            // A0 + step, without the extra 10. Continuing the example, A0 = 115
                            // against 115 fires and stores 120.
                            c.V0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            c.V0 = 0x80050000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V1 = mem.ReadU32(c.V0 + 7256);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 7256, c.V1);
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            var sa2 = c.A0;
                            var sb = c.V1;
                            c.V1 = sa2 + sb;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, sa2, sb);
                            mem.WriteU32(c.A1 + 7104, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 7104, c.V1);
                        }
                    }
                }
            }
            // The shared epilogue restores RA, S1 and S0 from the frame and pops 32 bytes. V0
            // keeps the result chosen above.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var psr = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, psr);
            return;
        }

        // FEInput_GetKeyFromPlayer(tPlayer,long)

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(308)]
        public static void FEInput_GetKeyFromPlayer__F7tPlayerl(CpuContext c, IMemory m)
        {
            // Slot 308 works like slot 307. A non-null hook replaces
            // FEInput_GetKeyFromPlayer__F7tPlayerl_Orig entirely.
            var hook = __HookSlots[308];
            if (hook != null) { hook(c, m); return; }
            FEInput_GetKeyFromPlayer__F7tPlayerl_Orig(c, m);
        }
    }
}
