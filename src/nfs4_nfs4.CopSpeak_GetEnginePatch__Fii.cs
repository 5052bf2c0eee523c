/*
 * Runs guest routines against a CPU register context and guest memory. Each public entry first
 * checks a numbered hook slot, and a delegate registered there replaces the _Orig body entirely.
 * GetEnginePatch turns A0 and A1 into an index into a table of 8-byte records and returns either
 * that index or a fallback in V0. Play fills a request block on the guest stack through
 * SNDplaysetdef, overrides its fields from the caller's request and global words, and hands it to
 * SNDplay. When Pgxp.CpuTracking is on, each register step is mirrored to PgxpCpu using MIPS
 * register numbers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Dispatcher for slot 901: a non-null delegate in __HookSlots[901] receives the same
        /// context and memory and the body is skipped; otherwise the _Orig body runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), HookSlot(901)]
        public static void CopSpeak_GetEnginePatch__Fii(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[901];
            if (__hook != null) { __hook(c, m); return; }
            CopSpeak_GetEnginePatch__Fii_Orig(c, m);
        }

        /// <summary>
        /// Computes idx = 2*A0 + A1 + 1 and reads the word at offset 4 of record idx in a table
        /// whose base pointer is stored in a global. V0 gets idx when that word is non-zero, else
        /// A1 + 69. Example: A0 = 3, A1 = 2 gives idx 9 and reads table+76; a zero there returns
        /// 71.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopSpeak_GetEnginePatch__Fii_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            uint orig_0 = c.A0;
            c.A0 = (c.A0 << (byte)1);
            // The PgxpCpu call repeats the step with register numbers (4 = A0, 2 = V0, 5 = A1) and
            // the prior value, and runs only while tracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, orig_0);
            uint orig_1 = c.A1;
            c.V0 = (c.A1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)1, c.V0, orig_1);
            uint orig_2 = c.A0;
            uint orig_3 = c.V0;
            c.A0 = (orig_2 + orig_3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, orig_2, orig_3);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Only the pointer's location is fixed; the table base is whatever that global holds
            // at call time.
            c.V1 = p.ReadU32((c.V0 + 12672u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 12672u, c.V1);
            uint orig_4 = c.A0;
            // Shifting by 3 scales the index to a byte offset for 8-byte records.
            c.V0 = (c.A0 << (byte)3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, orig_4);
            uint orig_5 = c.V0;
            uint orig_6 = c.V1;
            c.V0 = (orig_5 + orig_6);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, orig_5, orig_6);
            c.V0 = p.ReadU32((c.V0 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
            // Only a zero word selects the fallback; any non-zero value keeps the computed index,
            // which is copied to V0 below.
            if (c.V0 == 0u) {
            //addiu       a0, a1, $0045 (0x45)
            uint orig_7 = c.A1;
            c.A0 = (c.A1 + 69u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, (short)69, c.A0, orig_7);
            }
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), HookSlot(902)]
        public static void CopSpeak_Play__FP17CopSpeak_tRequesti(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[902];
            if (__hook != null) { __hook(c, m); return; }
            CopSpeak_Play__FP17CopSpeak_tRequesti_Orig(c, m);
        }

        /// <summary>
        /// Builds a sound block at SP+16 and plays it. The caller's request pointer (A0) is kept in
        /// S0 and the second argument (A1) in S1 across the SNDplaysetdef call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CopSpeak_Play__FP17CopSpeak_tRequesti_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            uint orig_0 = c.SP;
            // The 56-byte frame saves S0, S1, S2 and RA at SP+40..52, and they are restored before
            // returning. The block passed to both sound calls spans SP+16 to at least SP+33.
            c.SP -= 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-56, c.SP, orig_0);
            p.WriteU32((c.SP + 40u), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            p.WriteU32((c.SP + 44u), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            uint orig_1 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, orig_1);
            p.WriteU32((c.SP + 52u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
            p.WriteU32((c.SP + 48u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
            // RA is set to a fixed return address before each call; the caller's RA is reloaded
            // from SP+52 at the end.
            c.RA = 2148118268u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SNDplaysetdef(c, m);
            // The byte at request+30 is read sign-extended, and only the value 3 takes the else
            // path.
            c.V1 = unchecked((uint)(sbyte)p.ReadU8((c.S0 + 30u)));
            // Byte loads are not tracked as values; the destination register is marked invalid
            // instead.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
            //move        s2, $0000 (0)
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            // For any type other than 3, byte SP+20 takes the low byte of A1 and the word at SP+16
            // is cleared.
            p.WriteU8((c.SP + 20u), (byte)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.S1);
            p.WriteU32((c.SP + 16u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            } else {
            //move        s2, $0000 (0)
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            // For type 3, byte SP+20 comes from a global byte and the word at SP+16 is copied from
            // request+24.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = p.ReadU8((c.V0 - 1136u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            p.WriteU8((c.SP + 20u), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.V0);
            c.V0 = p.ReadU32((c.S0 + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24u, c.V0);
            p.WriteU32((c.SP + 16u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            }
            // request+0 holds a pointer. When it is null A0 stays 48; otherwise A0 is the signed
            // halfword at pointer+142 plus 32, capped at 127. Example: 60 gives 92, and 100 gives
            // 132, which is capped to 127. No lower bound is applied.
            c.V0 = p.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            if (c.V0 == 0u) {
            //addiu       a0, $0000, $0030 (0x30)
            c.A0 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            } else {
            //addiu       a0, $0000, $0030 (0x30)
            c.A0 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V0 = unchecked((uint)(short)p.ReadU16((c.V0 + 142u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 142u, c.V0);
            uint orig_2 = c.V0;
            c.V1 = (c.V0 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)32, c.V1, orig_2);
            uint orig_3 = c.V1;
            c.V0 = ((int)c.V1 < 128) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)128, c.V0, orig_3);
            if (c.V0 == 0u) {
            //addiu       a0, $0000, $007F (0x7F)
            c.A0 = 127u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            } else {
            //addiu       a0, $0000, $007F (0x7F)
            c.A0 = 127u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            }
            }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = p.ReadU32((c.S0 + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
            c.V0 = p.ReadU32((c.V0 + 12680u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12680u, c.V0);
            // When request+16 differs from a global word, A0 becomes (G * (128 - A0/4) * 129) >>
            // 14, where G is the word loaded below, and no 127 cap follows. Example: A0 = 48, G =
            // 128: 128 - 12 = 116, 116*129 = 14964, 128*14964 = 1915392, >> 14 = 116.
            if (c.V1 != c.V0) {
            //sra         v0, a0, 2
            uint orig_4 = c.A0;
            c.V0 = unchecked((uint)((int)c.A0 >> 2));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 2, c.V0, orig_4);
            c.V1 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint orig_5 = c.V1;
            uint orig_6 = c.V0;
            c.V1 = (orig_5 - orig_6);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, orig_5, orig_6);
            uint orig_7 = c.V1;
            // Shifting left by 7 and then adding V1 multiplies V1 by 129.
            c.V0 = (c.V1 << (byte)7);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 7, c.V0, orig_7);
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = p.ReadU32((c.A0 - 9904u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9904u, c.A0);
            uint orig_8 = c.V0;
            uint orig_9 = c.V1;
            c.V0 = (orig_8 + orig_9);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, orig_8, orig_9);
            uint orig_10 = c.A0;
            uint orig_11 = c.V0;
            // The signed product is formed in 64 bits, but only LO (the low 32 bits) is used, so a
            // product wider than 32 bits wraps before the shift by 14.
            long product = (long)(int)orig_10 * (long)(int)orig_11;
            c.LO = unchecked((uint)product);
            c.HI = unchecked((uint)(product >> 32));
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, orig_10, orig_11, true);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            uint orig_12 = c.A2;
            c.A0 = unchecked((uint)((int)c.A2 >> 14));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 6, 14, c.A0, orig_12);
            } else {
            //sra         v0, a0, 2
            uint orig_13 = c.A0;
            c.V0 = unchecked((uint)((int)c.A0 >> 2));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 2, c.V0, orig_13);
            // When request+16 matches, A0 is derived from G alone: ((G*129) >> 7) * 2, capped at
            // 127. Example: G = 40 gives 5160 >> 7 = 40, then 80.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = p.ReadU32((c.V0 - 9904u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9904u, c.V0);
            uint orig_14 = c.V0;
            c.V1 = (c.V0 << (byte)7);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 7, c.V1, orig_14);
            uint orig_15 = c.V1;
            uint orig_16 = c.V0;
            c.V1 = (orig_15 + orig_16);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, orig_15, orig_16);
            uint orig_17 = c.V1;
            c.V1 = unchecked((uint)((int)c.V1 >> 7));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 7, c.V1, orig_17);
            uint orig_18 = c.V1;
            c.V1 = (c.V1 << (byte)1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, orig_18);
            uint orig_19 = c.V1;
            c.V0 = ((int)c.V1 < 128) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)128, c.V0, orig_19);
            if (c.V0 == 0u) {
            //addiu       a0, $0000, $007F (0x7F)
            c.A0 = 127u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else {
            //addiu       a0, $0000, $007F (0x7F)
            c.A0 = 127u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            }
            }
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // A further global word picks the tail. Byte SP+27 becomes 1 when it is non-zero and 0
            // when it is zero, computed by the unsigned compare against zero.
            c.V1 = p.ReadU32((c.V1 - 6172u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6172u, c.V1);
            // Bytes SP+25 and SP+24 get 64 and the A0 computed above.
            c.A1 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            p.WriteU8((c.SP + 25u), (byte)(c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25u, c.A1);
            p.WriteU8((c.SP + 24u), (byte)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.A0);
            uint orig_20 = c.V1;
            c.V0 = (0u < c.V1) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 3, c.V0, 0u, orig_20);
            if (c.V1 == 0u) {
            p.WriteU8((c.SP + 27u), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.V0);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = p.ReadU32((c.V0 - 9880u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9880u, c.V0);
            // With that global zero, SP+23 receives 64 on both paths of the next global test.
            if (c.V0 == 0u) {
            //addiu       v0, $0000, $0040 (0x40)
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8((c.SP + 23u), (byte)(c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23u, c.A1);
            } else {
            //addiu       v0, $0000, $0040 (0x40)
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8((c.SP + 23u), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23u, c.V0);
            }
            } else {
            // With the global non-zero, SP+23 is not written here and the halfword at SP+32 is
            // cleared from S2.
            p.WriteU8((c.SP + 27u), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.V0);
            p.WriteU16((c.SP + 32u), (ushort)(c.S2));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 32u, c.S2);
            }
            uint orig_21 = c.SP;
            // SNDplay gets the same SP+16 block that SNDplaysetdef filled and the steps above
            // edited.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, orig_21);
            c.RA = 2148118552u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SNDplay(c, m);
            // Saved registers are reloaded before SP is raised, so the loads still address this
            // frame.
            c.RA = p.ReadU32((c.SP + 52u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA);
            c.S2 = p.ReadU32((c.SP + 48u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
            c.S1 = p.ReadU32((c.SP + 44u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
            c.S0 = p.ReadU32((c.SP + 40u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
            uint orig_22 = c.SP;
            c.SP += 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, orig_22);
        }

        /// <summary>
        /// Dispatcher for slot 903: a registered hook replaces the call; otherwise
        /// CopSpeak_Skip__Fv_Orig runs with the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), HookSlot(903)]
        public static void CopSpeak_Skip__Fv(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[903];
            if (__hook != null) { __hook(c, m); return; }
            CopSpeak_Skip__Fv_Orig(c, m);
        }

    }
}
