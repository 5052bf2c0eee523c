/*
 * MIPS routines rebuilt as C#, working on a music-playback state block whose address is read from
 * GP+472. Each routine re-reads that address after every call, because calls change V0 and V1.
 * Each routine copies the machine's calling convention on CpuContext: it lowers SP for a frame,
 * saves RA (and S0 where used), loads RA with the return address before each call, and restores
 * these registers on exit. When Pgxp.CpuTracking is on, each register or memory step is followed
 * by a matching PgxpCpu call. The integer arguments of those calls are MIPS register numbers (2 =
 * V0, 3 = V1, 4 = A0, 29 = SP, 31 = RA). The public wrappers check a numbered hook slot first, and
 * a registered hook replaces the _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Stores the A0 argument at state+28. When state+140 is nonzero it also calls
        /// AudioMus_Buffered__Fv, passes that result to SNDSTRM_autovol, and stores a second
        /// AudioMus_Buffered__Fv result at state+32. Then, unless the argument is 0xFFFFFFFB (-5 as
        /// a signed word), it sets state+24 to 1, clears +16 and +40, and sets +20 and +12 to
        /// 0xFFFFFFFF (-1). For -5 it only sets state+20 to 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007AC48_Orig(CpuContext c, IMemory m)
        {
            var ms = (PSMemory) m;
            c.V0 = ms.ReadU32(c.GP + 472);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 472, c.V0); }
            uint oldSp = c.SP;
            // Makes a 24-byte frame: RA goes at SP+20 and S0 at SP+16. The epilogue reads both
            // back before SP is raised again.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp); }
            ms.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            ms.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.V1 = ms.ReadU32(c.V0 + 140);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 140, c.V1); }
            // S0 keeps the argument because the calls below overwrite A0, and the -5 test at the
            // end still needs it. This is why S0 must be saved in the frame.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            if (c.V1 == 0)
            {
                ms.WriteU32(c.V0 + 28, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.V0 + 28, c.S0); }
            }
            else
            {
                ms.WriteU32(c.V0 + 28, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.V0 + 28, c.S0); }
                c.RA = 0x8007AC70;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AudioMus_Buffered__Fv(c, m);
                // The state address is reloaded here because the call left its own result in V0.
                c.V1 = ms.ReadU32(c.GP + 472);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 472, c.V1); }
                // The arguments to SNDSTRM_autovol are A1 = first AudioMus_Buffered__Fv result, A0
                // = the word at state+112 and A2 = 0.
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                c.A0 = ms.ReadU32(c.V1 + 112);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 112, c.A0); }
                c.A2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                c.RA = 0x8007AC84;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                SNDSTRM_autovol(c, m);
                c.RA = 0x8007AC8C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AudioMus_Buffered__Fv(c, m);
                c.V1 = ms.ReadU32(c.GP + 472);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 472, c.V1); }
                ms.WriteU32(c.V1 + 32, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 32, c.V0); }
            }
            c.V0 = 4294967291;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.S0 != c.V0)
            {
                c.V1 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                c.V0 = ms.ReadU32(c.GP + 472);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 472, c.V0); }
                ms.WriteU32(c.V0 + 24, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 24, c.V1); }
                // Both +20 and +12 get -1. func_8007ACE4 adds the word at +12 to the state address
                // with unsigned wraparound, so after this path it reads its byte from state+231.
                c.V1 = 4294967295;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                ms.WriteU32(c.V0 + 16, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 16, 0); }
                ms.WriteU32(c.V0 + 40, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 40, 0); }
                ms.WriteU32(c.V0 + 20, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 20, c.V1); }
                ms.WriteU32(c.V0 + 12, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 12, c.V1); }
            }
            else
            {
                c.V1 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                c.V1 = ms.ReadU32(c.GP + 472);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 472, c.V1); }
                c.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                ms.WriteU32(c.V1 + 20, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 20, c.V0); }
            }
            c.RA = ms.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.S0 = ms.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint frameSp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp); }
        }

        /// <summary>
        /// Hook slot 548: a registered hook runs in place of the body, and the body is then
        /// skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(548)]
        public static void func_8007ACE4(CpuContext c, IMemory m)
        {
            if (__HookSlots[548] is {} __hook) { __hook(c, m); return; }
            func_8007ACE4_Orig(c, m);
        }
        /// <summary>
        /// Takes the byte at state+232+index, where the index is the word at state+12, and passes
        /// it as A2 to locatebigentry. The other arguments are A0 = word at state+136, A1 = 0, A3 =
        /// address of the local word at SP+24, and 0 as a stack argument. The result goes to
        /// state+40. If state+112 is not negative, SNDSTRM_queuefile is also called and its result
        /// stored at state+116. Finally state+20 becomes 2 and several words from +272 on are
        /// cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007ACE4_Orig(CpuContext c, IMemory m)
        {
            var ms = (PSMemory) m;
            c.V0 = ms.ReadU32(c.GP + 472);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 472, c.V0); }
            uint oldSp = c.SP;
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-40), c.SP, oldSp); }
            ms.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
            c.V1 = ms.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 12, c.V1); }
            uint lhs = c.V0;
            uint rhs = c.V1;
            // Worked example: with state+12 = 3, V1 = state+3, so the byte is read from state+235.
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 3, c.V1, lhs, rhs); }
            c.A2 = ms.ReadU8(c.V1 + 232);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            // Under the MIPS o32 convention, arguments past the fourth sit on the caller's stack
            // from SP+16. This store is the fifth argument of locatebigentry.
            ms.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0); }
            c.A0 = ms.ReadU32(c.V0 + 136);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 136, c.A0); }
            uint spBase = c.SP;
            // A3 points to the local at SP+24. That word is read back after the call and passed on
            // as A3 to SNDSTRM_queuefile.
            c.A3 = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)24, c.A3, spBase); }
            c.RA = 0x8007AD14;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            locatebigentry(c, m);
            c.A2 = ms.ReadU32(c.GP + 472);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.GP + 472, c.A2); }
            c.A0 = ms.ReadU32(c.A2 + 112);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 + 112, c.A0); }
            // The test is signed, so a word at state+112 with its top bit set skips the queueing
            // call. Both paths still store locatebigentry's V0 at state+40.
            if ((int)c.A0 < 0)
            {
                ms.WriteU32(c.A2 + 40, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 40, c.V0); }
            }
            else
            {
                ms.WriteU32(c.A2 + 40, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 40, c.V0); }
                // Arguments to SNDSTRM_queuefile: A0 = word at state+112, A1 = 1000, A2 = address
                // state+168, A3 = word at SP+24.
                c.A1 = 1000;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A3 = ms.ReadU32(c.SP + 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 24, c.A3); }
                uint stateBase = c.A2;
                c.A2 = c.A2 + 168;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)168, c.A2, stateBase); }
                c.RA = 0x8007AD3C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                SNDSTRM_queuefile(c, m);
                c.V1 = ms.ReadU32(c.GP + 472);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 472, c.V1); }
                ms.WriteU32(c.V1 + 116, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 116, c.V0); }
            }
            c.V0 = ms.ReadU32(c.GP + 472);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 472, c.V0); }
            c.V1 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            ms.WriteU32(c.V0 + 20, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 20, c.V1); }
            uint infoBase = c.V0;
            // V1 is state+276, so the stores below through V1 clear state+300, +280, +284, +288
            // and +296, and V0 clears +272 and +276.
            c.V1 = c.V0 + 276;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)276, c.V1, infoBase); }
            ms.WriteU32(c.V0 + 272, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 272, 0); }
            ms.WriteU32(c.V1 + 24, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 24, 0); }
            ms.WriteU32(c.V0 + 276, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 276, 0); }
            ms.WriteU32(c.V1 + 4, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 4, 0); }
            ms.WriteU32(c.V1 + 8, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 8, 0); }
            ms.WriteU32(c.V1 + 12, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 12, 0); }
            ms.WriteU32(c.V1 + 20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 20, 0); }
            c.RA = ms.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
            uint frameSp = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, frameSp); }
        }

        /// <summary>
        /// Hook slot 549: a registered hook replaces the entry parser below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(549)]
        public static void AudioMus_SetEntry__FP19AudioMus_tSongEntry(CpuContext c, IMemory m)
        {
            if (__HookSlots[549] is {} __hook) { __hook(c, m); return; }
            AudioMus_SetEntry__FP19AudioMus_tSongEntry_Orig(c, m);
        }
        /// <summary>
        /// Parses the NUL-terminated string whose address is stored at entry+0. The result goes
        /// into a name buffer at entry+32, and entry+4 is set to point at that buffer. Entry+8 to
        /// +20 are zeroed first. The first '-' (45) restarts copying at index 0, and a second '-'
        /// stops parsing and stores the address just after it at entry+8. Example: "AB-CDE-XYZ"
        /// leaves "CDE" in the buffer and entry+8 pointing at 'X'. With no dash, the whole string
        /// is kept and entry+8 stays 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioMus_SetEntry__FP19AudioMus_tSongEntry_Orig(CpuContext c, IMemory m)
        {
            var ms = (PSMemory) m;
            // A2 is the read cursor into the source string, A1 is the write index into the buffer,
            // and A3 (set below) records whether a dash has been seen.
            c.A2 = ms.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A0, c.A2); }
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            ms.WriteU32(c.A0 + 8, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 8, 0); }
            ms.WriteU32(c.A0 + 12, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 12, 0); }
            ms.WriteU32(c.A0 + 16, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 16, 0); }
            ms.WriteU32(c.A0 + 20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 20, 0); }
            c.V1 = ms.ReadU8(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            // An empty string skips the loop, so the buffer gets only its terminator at entry+32.
            if (c.V1 == 0)
            {
                c.A3 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 5, c.A3); }
            }
            else
            {
                c.A3 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 5, c.A3); }
                c.T0 = 45;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                do
                {
                    // Polls the runtime for interrupts once per character scanned.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    if (c.V1 != c.T0)
                    {
                        c.V0 = (uint)((int)c.A1 < 31 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short)31, c.V0, c.A1); }
                        // From index 31 on, characters are dropped but scanning goes on. A later
                        // dash can therefore still reset or end the parse, and the buffer never
                        // holds more than 31 characters.
                        if (c.V0 == 0)
                        {
                            uint nameBase = c.A0;
                            uint nameIndex = c.A1;
                            c.V0 = nameBase + nameIndex;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 5, c.V0, nameBase, nameIndex); }
                        }
                        else
                        {
                            uint nameBase = c.A0;
                            uint nameIndex = c.A1;
                            c.V0 = nameBase + nameIndex;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 5, c.V0, nameBase, nameIndex); }
                            ms.WriteU8(c.V0 + 32, (byte)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 32, c.V1); }
                            uint oldIndex = c.A1;
                            c.A1 = c.A1 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)1, c.A1, oldIndex); }
                        }
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.A1 < 31 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short)31, c.V0, c.A1); }
                        // Second dash: V0 is the address just after it, stored at entry+8. The
                        // break leaves A1 as it is for the terminator.
                        if (c.A3 != 0)
                        {
                            uint dashPos = c.A2;
                            c.V0 = c.A2 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short)1, c.V0, dashPos); }
                            ms.WriteU32(c.A0 + 8, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 8, c.V0); }
                            break;
                        }
                        uint firstDashPos = c.A2;
                        c.V0 = c.A2 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short)1, c.V0, firstDashPos); }
                        c.A3 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                        // Resetting the index means the characters copied before the first dash
                        // are overwritten from entry+32. If fewer follow, they are cut off by the
                        // terminator.
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                    }
                    uint oldCursor = c.A2;
                    c.A2 = c.A2 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, oldCursor); }
                    // Reads the next character; the loop ends at the string's NUL.
                    c.V1 = ms.ReadU8(c.A2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                }
                while (c.V1 != 0);
            }
            uint endBase = c.A0;
            uint endIndex = c.A1;
            c.V0 = endBase + endIndex;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 5, c.V0, endBase, endIndex); }
            // A1 is at most 31 here, so the terminator lands inside entry+32 to entry+63.
            ms.WriteU8(c.V0 + 32, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 32, 0); }
            uint entryAddr = c.A0;
            c.V0 = c.A0 + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)32, c.V0, entryAddr); }
            ms.WriteU32(c.A0 + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4, c.V0); }
        }

        /// <summary>
        /// Hook slot 550: a registered hook runs instead of the body, otherwise the body is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(550)]
        public static void AudioMus_SetCurrentSongInfo__Fv(CpuContext c, IMemory m)
        {
            if (__HookSlots[550] is {} __hook) { __hook(c, m); return; }
            AudioMus_SetCurrentSongInfo__Fv_Orig(c, m);
        }
    };
};
