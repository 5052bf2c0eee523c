/*
 * Sentence-choice routines that run on a shared table of 12-byte entries, whose entry count comes
 * from func_801010DC. iSPCH_SentenceMakeChoice_Orig takes one of two paths. With mode 1 in A1 it
 * randomizes the picks and then delegates to iSPCH_ChooseShortSentence. Otherwise it rewrites
 * every entry's offset-8 halfword as its offset-6 halfword plus an iSPCH_Rand result.
 * iSPCH_ChooseShortSentence_Orig resets each offset-8 halfword to its offset-6 value, then loops
 * over a length test and iSPCH_IterateChoice until one ends it. Registers live in the shared
 * CpuContext, results return in V0, and public entry points run a registered hook instead of the
 * _Orig body when one is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using Recompiled;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the sentence argument in A0 and returns 1 in V0 once iSPCH_SentenceLength falls
        /// below func_800E7BD0's result, or 0 if iSPCH_IterateChoice first returns nonzero; S0–S2
        /// and RA are saved in a 32-byte guest frame and restored on exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void iSPCH_ChooseShortSentence_Orig(CpuContext c_orig, IMemory m_orig_untyped)
        {
            // The cast requires the memory object to be a PSMemory; any other IMemory
            // implementation makes it throw InvalidCastException.
            var m = (PSMemory)m_orig_untyped;
            {
                CpuContext c = c_orig;
                // Adding 0xFFFFFFE0 wraps to subtracting 32; the saves at offsets 16 to 28 must
                // happen before S0–S2 and RA are overwritten, since the exit block reads them back
                // from the same slots.
                uint temp_sp_from = c.SP;     c.SP = c.SP + 0xFFFFFFE0;     if (CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, temp_sp_from); };
                // Each CpuTracking block feeds the same operation to PgxpCpu using MIPS register
                // numbers (29 SP, 31 RA, 16–19 S0–S3, 2 V0, 3 V1, 4 A0, 5 A1).
                m.WriteU32((uint)(c.SP + 24), c.S2);   if (CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 24), c.S2); };
                // S2 keeps the argument because A0 is reused as the loop index; func_801010DC
                // still gets the original argument, as A0 is unchanged before that call.
                c.S2 = c.A0;
                if (CpuTracking) { PgxpCpu.Move(18, 4, c.S2); };
                m.WriteU32((uint)(c.SP + 16), c.S0);   if (CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0); };
                // S0 starts at 0 and is used both as the index seed and, later, as the selection
                // loop's stop flag, so the first pass reaches the length test.
                c.S0 = 0x00000000;
                if (CpuTracking) { PgxpCpu.Move(16, 0, c.S0); };
                m.WriteU32((uint)(c.SP + 28), c.RA);   if (CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 28), c.RA); };
                m.WriteU32((uint)(c.SP + 20), c.S1);   if (CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1); };
                // RA is loaded with this call site's guest return address before each call, as the
                // guest jump-and-link would leave it.
                c.RA = 0x80101C28;
                if (CpuTracking) { PgxpCpu.Const(31, c.RA);  };
                func_801010DC(c, m);
                c.A0 = c.S0;
                if (CpuTracking) { PgxpCpu.Move(4, 16, c.A0); };
                c.A1 = c.V0;
                if (CpuTracking) { PgxpCpu.Move(5, 2, c.A1); };
                // Signed test: a count of 0 or below skips the reset loop and goes straight to the
                // selection loop with S0 and S1 both 0.
                if ((int)c.A1 <= 0)
                {
                    c.S1 = c.S0;
                    if (CpuTracking) { PgxpCpu.Move(17, 16, c.S1); };
                    goto L_80101118;
                }
                c.S1 = c.S0;
                if (CpuTracking) { PgxpCpu.Move(17, 16, c.S1); };
                // V1 points at the first entry; the base is an upper half plus a sign-extended low
                // half, so adding 0xFFFF9820 lowers the address rather than raising it.
                c.V0 = 0x80150000;
                if (CpuTracking) { PgxpCpu.Lui(2, c.V0); };
                uint temp_v0 = c.V0;     c.V1 = c.V0 + 0xFFFF9820;     if (CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)0x9820), c.V1, temp_v0); };
                // Poll runs at the top of every pass so the runtime's interrupt handling still
                // gets a turn inside this loop.
                L_801010CC:
                Poll(c, m);
                // Copies the offset-6 halfword into offset 8 of the same entry; with a count of 3,
                // entries at base, base+12 and base+24 are rewritten and A0 ends at 3.
                c.V0 = m.ReadU16((uint)(c.V1 + 6));
                if (CpuTracking) { PgxpCpu.Lh(2, (uint)(c.V1 + 6), c.V0); };
                uint temp_a0 = c.A0;     c.A0 = c.A0 + 1;     if (CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, temp_a0); };
                m.WriteU16((uint)(c.V1 + 8), (ushort)c.V0);   if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 8), c.V0); };
                uint temp_a0_2 = c.A0;
                uint temp_a1 = c.A1;
                c.V0 = (uint)((int)temp_a0_2 < (int)temp_a1 ? 1 : 0);
                if (CpuTracking) { PgxpCpu.Slt(2, 4, 5, c.V0, temp_a0_2, temp_a1); };
                if (c.V0 == 0x00000000) { goto L_801010F8; }
                uint temp_v1 = c.V1;     c.V1 = c.V1 + 12;     if (CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)12), c.V1, temp_v1); };
                goto L_801010CC;
                L_801010F8:
                uint temp_v1_2 = c.V1;     c.V1 = c.V1 + 12;     if (CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)12), c.V1, temp_v1_2); };
                goto L_80101118;
                // One pass of the selection loop: measure the sentence in S2, compare with
                // func_800E7BD0's value, then either finish with 1 or advance the choice.
                L_8010109C:
                Poll(c, m);
                c.A0 = c.S2;
                if (CpuTracking) { PgxpCpu.Move(4, 18, c.A0); };
                c.RA = 0x80101C68;
                if (CpuTracking) { PgxpCpu.Const(31, c.RA);  };
                iSPCH_SentenceLength(c, m);
                c.S0 = c.V0;
                if (CpuTracking) { PgxpCpu.Move(16, 2, c.S0); };
                c.RA = 0x80101C70;
                if (CpuTracking) { PgxpCpu.Const(31, c.RA);  };
                func_800E7BD0(c, m);
                uint temp_s0 = c.S0;
                uint temp_v0_2 = c.V0;
                // Signed less-than: a length of 5 against 8 sets S0 to 1 and the routine returns
                // 1; a length of 9 against 8 falls through to iSPCH_IterateChoice.
                c.S0 = (uint)((int)temp_s0 < (int)temp_v0_2 ? 1 : 0);
                if (CpuTracking) { PgxpCpu.Slt(16, 16, 2, c.S0, temp_s0, temp_v0_2); };
                if (c.S0 != 0x00000000)
                {
                    // S1 carries the result; setting S0 as well makes the test at L_80101118 leave
                    // the loop.
                    c.S1 = 0x00000001;
                    if (CpuTracking) { PgxpCpu.Const(17, c.S1); };
                    c.S0 = c.S1;
                    if (CpuTracking) { PgxpCpu.Move(16, 17, c.S0); };
                }
                else
                {
                    c.A0 = c.S2;
                    if (CpuTracking) { PgxpCpu.Move(4, 18, c.A0); };
                    c.RA = 0x80101C90;
                    if (CpuTracking) { PgxpCpu.Const(31, c.RA);  };
                    // A nonzero return ends the loop with V0 = S1, still 0 on this path; a zero
                    // return repeats the length test.
                    iSPCH_IterateChoice(c, m);
                    c.S0 = c.V0;
                    if (CpuTracking) { PgxpCpu.Move(16, 2, c.S0); };
                }
                // Exit test: if either S0 or S1 is nonzero, S1 is returned in V0; if both are
                // zero, control goes back for another pass. There is no pass limit, so the loop
                // ends only through the callees' results.
                L_80101118:
                if (c.S0 != 0x00000000)
                {
                    c.V0 = c.S1;
                    if (CpuTracking) { PgxpCpu.Move(2, 17, c.V0); };
                    goto L_80101144;
                }
                c.V0 = c.S1;
                if (CpuTracking) { PgxpCpu.Move(2, 17, c.V0); };
                if (c.S1 != 0x00000000) { goto L_80101144; }
                goto L_8010109C;
                L_80101144:
                c.RA = m.ReadU32((uint)(c.SP + 28));   if (CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 28), c.RA); };
                c.S2 = m.ReadU32((uint)(c.SP + 24));   if (CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 24), c.S2); };
                c.S1 = m.ReadU32((uint)(c.SP + 20));   if (CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1); };
                c.S0 = m.ReadU32((uint)(c.SP + 16));   if (CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0); };
                uint temp_sp = c.SP;     c.SP = c.SP + 0x20;     if (CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, temp_sp); };
                return;
            }
        }
        
        /// <summary>
        /// A delegate in hook slot 2330 replaces the original body entirely; only when the slot is
        /// null does iSPCH_SentenceMakeChoice_Orig run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2330)]
        public static void iSPCH_SentenceMakeChoice(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[2330];
            if (__hook != null)
            {
                __hook(c, m);
                return;
            }
            iSPCH_SentenceMakeChoice_Orig(c, m);
        }

        /// <summary>
        /// Takes a sentence argument in A0 and a mode in A1. Mode 1 returns
        /// iSPCH_ChooseShortSentence's result after randomizing picks. Any other mode returns 1
        /// after re-randomizing every entry's offset 8, or 0 when the count is not positive. S0–S3
        /// and RA are kept in a 40-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void iSPCH_SentenceMakeChoice_Orig(CpuContext c_orig, IMemory m_orig_untyped)
        {
            var m = (PSMemory)m_orig_untyped;
            {
                CpuContext c = c_orig;
                uint temp_sp_from = c.SP;     c.SP = c.SP + 0xFFFFFFD8;     if (CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xFFD8), c.SP, temp_sp_from); };
                m.WriteU32((uint)(c.SP + 16), c.S0);   if (CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0); };
                c.S0 = c.A0;
                if (CpuTracking) { PgxpCpu.Move(16, 4, c.S0); };
                m.WriteU32((uint)(c.SP + 28), c.S3);   if (CpuTracking) { PgxpCpu.Sw(19, (uint)(c.SP + 28), c.S3); };
                // S3 holds the return value; its initial 0 is what the empty-table case returns.
                c.S3 = 0x00000000;
                if (CpuTracking) { PgxpCpu.Move(19, 0, c.S3); };
                c.V0 = 0x00000001;
                if (CpuTracking) { PgxpCpu.Const(2, c.V0); };
                m.WriteU32((uint)(c.SP + 32), c.RA);   if (CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 32), c.RA); };
                m.WriteU32((uint)(c.SP + 24), c.S2);   if (CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 24), c.S2); };
                // Only an A1 of exactly 1 takes the randomize-and-choose path; S1 is saved on both
                // branches because both overwrite it.
                if (c.A1 == c.V0) { goto L_80101224; }
                m.WriteU32((uint)(c.SP + 20), c.S1);   if (CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1); };
                goto L_80101284;
                L_80101224:
                m.WriteU32((uint)(c.SP + 20), c.S1);   if (CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1); };
                c.RA = 0x80101CEC;
                if (CpuTracking) { PgxpCpu.Const(31, c.RA);  };
                // A0 still holds the argument here; it is reloaded from S0 for the second call
                // because the first call may leave A0 changed.
                iSPCH_RandomizeSentencePicks(c, m);
                c.A0 = c.S0;
                if (CpuTracking) { PgxpCpu.Move(4, 16, c.A0); };
                c.RA = 0x80101CF4;
                if (CpuTracking) { PgxpCpu.Const(31, c.RA);  };
                iSPCH_ChooseShortSentence(c, m);
                c.S3 = c.V0;
                if (CpuTracking) { PgxpCpu.Move(19, 2, c.S3); };
                goto L_80101300;
                L_80101284:
                c.A0 = c.S0;
                if (CpuTracking) { PgxpCpu.Move(4, 16, c.A0); };
                c.RA = 0x80101D04;
                if (CpuTracking) { PgxpCpu.Const(31, c.RA);  };
                // The entry count goes in S2 so it survives the iSPCH_Rand calls inside the loop.
                func_801010DC(c, m);
                c.S2 = c.V0;
                if (CpuTracking) { PgxpCpu.Move(18, 2, c.S2); };
                uint temp_s3 = c.S3;
                uint temp_s2 = c.S2;
                c.V0 = (uint)((int)temp_s3 < (int)temp_s2 ? 1 : 0);
                if (CpuTracking) { PgxpCpu.Slt(2, 19, 18, c.V0, temp_s3, temp_s2); };
                // A signed count of 0 or below returns 0 without touching the table.
                if (c.V0 == 0x00000000)
                {
                    c.S1 = 0x00000000;
                    if (CpuTracking) { PgxpCpu.Move(17, 0, c.S1); };
                    goto L_80101300;
                }
                c.S1 = 0x00000000;
                if (CpuTracking) { PgxpCpu.Move(17, 0, c.S1); };
                // Any positive count returns 1; S0 is reused as the entry pointer, from the same
                // table base used in iSPCH_ChooseShortSentence_Orig.
                c.S3 = 0x00000001;
                if (CpuTracking) { PgxpCpu.Const(19, c.S3); };
                c.V0 = 0x80150000;
                if (CpuTracking) { PgxpCpu.Lui(2, c.V0); };
                uint temp_v0 = c.V0;     c.S0 = c.V0 + 0xFFFF9820;     if (CpuTracking) { PgxpCpu.Addi(16, 2, unchecked((short)0x9820), c.S0, temp_v0); };
                L_801012DC:
                Poll(c, m);
                // The sign-extended offset-4 halfword is passed to iSPCH_Rand in A0.
                c.A0 = (uint)(short)m.ReadU16((uint)(c.S0 + 4));
                if (CpuTracking) { PgxpCpu.Lh(4, (uint)(c.S0 + 4), c.A0); };
                uint temp_s1 = c.S1;     c.S1 = c.S1 + 1;     if (CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, temp_s1); };
                c.RA = 0x80101D2C;
                if (CpuTracking) { PgxpCpu.Const(31, c.RA);  };
                iSPCH_Rand(c, m);
                c.V1 = m.ReadU16((uint)(c.S0 + 6));
                if (CpuTracking) { PgxpCpu.Lh(3, (uint)(c.S0 + 6), c.V1); };
                uint temp_v1 = c.V1;
                uint temp_v0_2 = c.V0;
                // New offset-8 value is the offset-6 halfword plus the random result, truncated to
                // 16 bits: 100 plus 7 stores 107, and 0xFFFF plus 2 stores 1.
                c.V1 = temp_v1 + temp_v0_2;
                if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_v1, temp_v0_2); };
                m.WriteU16((uint)(c.S0 + 8), (ushort)c.V1);   if (CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S0 + 8), c.V1); };
                uint temp_s1_2 = c.S1;
                uint temp_s2_2 = c.S2;
                c.V0 = (uint)((int)temp_s1_2 < (int)temp_s2_2 ? 1 : 0);
                if (CpuTracking) { PgxpCpu.Slt(2, 17, 18, c.V0, temp_s1_2, temp_s2_2); };
                // The loop continues while the signed counter S1 is below the count, so each entry
                // is visited once.
                if (c.V0 == 0x00000000) { goto L_80101330; }
                uint temp_s0 = c.S0;     c.S0 = c.S0 + 12;     if (CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)12), c.S0, temp_s0); };
                goto L_801012DC;
                L_80101330:
                uint temp_s0_2 = c.S0;     c.S0 = c.S0 + 12;     if (CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)12), c.S0, temp_s0_2); };
                L_80101300:
                c.V0 = c.S3;
                if (CpuTracking) { PgxpCpu.Move(2, 19, c.V0); };
                c.RA = m.ReadU32((uint)(c.SP + 32));   if (CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 32), c.RA); };
                c.S3 = m.ReadU32((uint)(c.SP + 28));   if (CpuTracking) { PgxpCpu.Lw(19, (uint)(c.SP + 28), c.S3); };
                c.S2 = m.ReadU32((uint)(c.SP + 24));   if (CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 24), c.S2); };
                c.S1 = m.ReadU32((uint)(c.SP + 20));   if (CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1); };
                c.S0 = m.ReadU32((uint)(c.SP + 16));   if (CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0); };
                uint temp_sp = c.SP;     c.SP = c.SP + 0x28;     if (CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, temp_sp); };
                return;
            }
        }
        
        /// <summary>
        /// A delegate in hook slot 2331 fully replaces iSPCH_ConstantRuleSet_Orig when one is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2331)]
        public static void iSPCH_ConstantRuleSet(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[2331];
            if (__hook != null)
            {
                __hook(c, m);
                return;
            }
            iSPCH_ConstantRuleSet_Orig(c, m);
        }
    }
}
