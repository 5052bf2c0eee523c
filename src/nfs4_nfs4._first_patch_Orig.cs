/*
 * Runs routines on an emulated MIPS CPU state. Each method changes the CpuContext registers and
 * PSMemory directly, so arguments and results travel in A0–A3 and V0. When Pgxp.CpuTracking is on,
 * every register write, load and store is mirrored into PgxpCpu, with MIPS register numbers as the
 * leading arguments. Each public method with a HookSlot attribute first checks __HookSlots at its
 * index and runs a registered hook in place of its _Orig body. _first_patch_Orig scans a table of
 * 80-byte records, may tag the first matching record, and then calls a function pointer read from
 * a global word, passing its own three arguments on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Sets the word at A0 to 1 if it is zero. Then it looks for the first record whose first
        /// word is nonzero and for which func_800E6968 returns zero, and stores the global word S3
        /// into that record at offset 52. Finally it forwards A0, A1 and A2 unchanged to the
        /// routine whose address is in that same global word. S0–S5 and RA are saved in a 48-byte
        /// stack frame and restored before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _first_patch_Orig(CpuContext c, IMemory m)
        {
            PSMemory P = (PSMemory)m;
            {
                // Allocates the frame whose slots 16 through 40 hold the saved registers; the
                // epilogue must pop exactly 48 bytes.
                var ov = c.SP;
                c.SP -= 48;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, ov);
            }
            P.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // A0, A1 and A2 are copied into S2, S4 and S5 because the A registers are overwritten
            // by the scan and by the call inside it; they are copied back just before the final
            // dispatch.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            P.WriteU32(c.SP + 32, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            P.WriteU32(c.SP + 40, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
            P.WriteU32(c.SP + 36, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
            P.WriteU32(c.SP + 28, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            P.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            P.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.V0 = P.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
            // Both branches copy A2 into S5; only the zero case also writes 1, so a zero word at
            // A0 becomes 1 and a nonzero word is left unchanged.
            if (c.V0 != 0)
            {
                c.S5 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
            }
            else
            {
                c.S5 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                P.WriteU32(c.S2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
            }
            // The word at 340 is used as a table length in bytes, and the word at 336 is the table
            // start pointer.
            c.V1 = P.ReadU32(340);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, 340, c.V1);
            // This step and the ones after it compute S1 = start + 80*floor(len/80) without a
            // divide. Multiplying by 0xCCCCCCCD and keeping HI, then shifting right by 6, gives q
            // = floor(len/80); (q<<2)+q and then <<4 gives 80q. Example: len 250 gives q 3, so the
            // end is start+240 and a trailing partial record is ignored.
            c.V0 = 3435921408u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var ov = c.V0;
                c.V0 = c.V0 | 52429u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(52429)), c.V0, ov);
            }
            {
                var __a = c.V1; var __b = c.V0;
                ulong __s = (ulong)__a * (ulong)__b;
                c.LO = (uint)__s; c.HI = (uint)(__s >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, __a, __b, false);
            }
            c.S0 = P.ReadU32(336);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, 336, c.S0);
            // S3 gets the word at a fixed global address; this is the value written into a matched
            // record, and the same word is read again later as the call target.
            c.S3 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            {
                uint bt0_s3 = c.S3 - 25160u;
                c.S3 = P.ReadU32(bt0_s3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, bt0_s3, c.S3);
            }
            c.A3 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
            {
                var ov = c.A3;
                c.V1 = c.A3 >> 6;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 7, 6, c.V1, ov);
            }
            {
                var ov = c.V1;
                c.V0 = (uint)((int)ov << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, ov);
            }
            {
                var __a = c.V0; var __b = c.V1;
                c.V0 = __a + __b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b);
            }
            {
                var ov = c.V0;
                c.V0 = (uint)((int)ov << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, ov);
            }
            {
                var __a = c.S0; var __b = c.V0;
                c.V1 = __a + __b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 2, c.V1, __a, __b);
            }
            {
                // If the end is not above the start (length under 80, for example), the scan is
                // skipped and only A0 is restored.
                var __a = c.S0; var __b = c.V1;
                c.V0 = __a < __b ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 3, c.V0, __a, __b);
            }
            if (c.V0 == 0)
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            }
            else
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.S1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, c.S1);
                do
                {
                    // Polled on every iteration so pending interrupts are serviced during a long
                    // scan.
                    Interrupts.Poll(c, m);
                    c.A0 = P.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    // Records whose first word is zero are skipped without calling func_800E6968.
                    if (c.A0 != 0)
                    {
                        // A1 points 8 bytes past the global word that S3 was loaded from.
                        c.A1 = 2148859904u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        {
                            var ov = c.A1;
                            c.A1 = c.A1 - 25152u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(0xFFFF9DC0)), c.A1, ov);
                        }
                        // RA is set before each call so any code that saves or inspects RA sees a
                        // consistent return address; the C# call returns normally either way.
                        c.RA = 2148576312u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.func_800E6968(c, m);
                        // A zero result means a match: offset 52 of the record gets S3, and the
                        // scan stops, so at most one record is tagged.
                        if (c.V0 == 0)
                        {
                            P.WriteU32(c.S0 + 52, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 52, c.S3);
                            break;
                        }
                    }
                    {
                        // Advances by the 80-byte record stride; the loop continues while the
                        // pointer is still below S1.
                        var ov = c.S0;
                        c.S0 = c.S0 + 80;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(80)), c.S0, ov);
                    }
                    {
                        var __a = c.S0; var __b = c.S1;
                        c.V0 = __a < __b ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 17, c.V0, __a, __b);
                    }
                } while (c.V0 != 0);
                // A0 is reloaded because the loop overwrote it with record words; both the match
                // and the full-scan exit reach this point.
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            }
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            // The call target is read again from the global word instead of being reused from S3.
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint bt0_v0 = c.V0 - 25160u;
                c.V0 = P.ReadU32(bt0_v0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, bt0_v0, c.V0);
            }
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            c.RA = 2148576372u;
            // Jumps to the emulated address in V0 with A0–A2 holding this method's entry
            // arguments; the target's V0 is left untouched by the epilogue and becomes this
            // method's result.
            Dispatcher.Call(c, m, c.V0);
            // Restores RA and S0–S5 from the same slots they were saved to, then pops the frame so
            // SP matches its value on entry.
            c.RA = P.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
            c.S5 = P.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
            c.S4 = P.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = P.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = P.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = P.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = P.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            {
                var ov = c.SP;
                c.SP = c.SP + 48;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(48)), c.SP, ov);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2538)]
        public static void func_8010AC9C(CpuContext c, IMemory m)
        {
            // A hook registered at index 2538 replaces the default body completely; otherwise
            // func_8010AC9C_Orig runs.
            var __h = __HookSlots[2538]; if (__h != null) { __h(c, m); return; }
            func_8010AC9C_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AC9C_Orig(CpuContext c, IMemory m)
        {
            // Sets T2 to 176 as the dispatch target and T1 to 67, then hands control to
            // Dispatcher. The A registers are not touched, so the caller's arguments pass straight
            // through and V0 comes back from the target.
            c.T2 = 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 67u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2539)]
        public static void func_8010ACAC(CpuContext c, IMemory m)
        {
            // Hook index 2539; no hook means func_8010ACAC_Orig runs.
            var __h = __HookSlots[2539]; if (__h != null) { __h(c, m); return; }
            func_8010ACAC_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010ACAC_Orig(CpuContext c, IMemory m)
        {
            // Same stub as func_8010AC9C_Orig, except that T1 is 69.
            c.T2 = 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 69u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2540)]
        public static void func_8010ACBC(CpuContext c, IMemory m)
        {
            // Hook index 2540; no hook means func_8010ACBC_Orig runs.
            var __h = __HookSlots[2540]; if (__h != null) { __h(c, m); return; }
            func_8010ACBC_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010ACBC_Orig(CpuContext c, IMemory m)
        {
            // Same stub as func_8010AC9C_Orig, except that T1 is 65.
            c.T2 = 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 65u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2541)]
        public static void func_8010ACCC(CpuContext c, IMemory m)
        {
            // Hook index 2541; no hook means func_8010ACCC_Orig runs.
            var __h = __HookSlots[2541]; if (__h != null) { __h(c, m); return; }
            func_8010ACCC_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010ACCC_Orig(CpuContext c, IMemory m)
        {
            // Same stub as func_8010AC9C_Orig, except that T1 is 80.
            c.T2 = 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2542)]
        public static void func_8010ACDC(CpuContext c, IMemory m)
        {
            // Hook index 2542; no hook means func_8010ACDC_Orig runs.
            var __h = __HookSlots[2542]; if (__h != null) { __h(c, m); return; }
            func_8010ACDC_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010ACDC_Orig(CpuContext c, IMemory m)
        {
            // Same stub as func_8010AC9C_Orig, except that T1 is 78.
            c.T2 = 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 78u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2543)]
        public static void _padInitDirSeq(CpuContext c, IMemory m)
        {
            // Hook index 2543; no hook means _padInitDirSeq_Orig runs.
            var __h = __HookSlots[2543]; if (__h != null) { __h(c, m); return; }
            _padInitDirSeq_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padInitDirSeq_Orig(CpuContext c, IMemory m)
        {
            PSMemory P = (PSMemory)m;
            // Builds three pointers from one shared upper half minus different offsets and stores
            // them in three consecutive words of a global table, at At-28800, At-28796 and
            // At-28792. Nothing is read, so calling it again rewrites the same values; V0 is left
            // holding the last pointer.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var ov = c.V0;
                c.V0 = c.V0 - 21216u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFFFAD20)), c.V0, ov);
            }
            // At is loaded again before each store, and each address subtracts its own offset from
            // it, which gives the 4-byte spacing between the three words.
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            P.WriteU32(c.At - 28800u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 28800u, c.V0);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var ov = c.V0;
                c.V0 = c.V0 - 20148u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFFFB14C)), c.V0, ov);
            }
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            P.WriteU32(c.At - 28796u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 28796u, c.V0);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var ov = c.V0;
                c.V0 = c.V0 - 20960u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFFFAE20)), c.V0, ov);
            }
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            P.WriteU32(c.At - 28792u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 28792u, c.V0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2544)]
        public static void _dirSendAuto(CpuContext c, IMemory m)
        {
            // Hook index 2544; no hook means _dirSendAuto_Orig runs with the same context and
            // memory.
            var __h = __HookSlots[2544]; if (__h != null) { __h(c, m); return; }
            _dirSendAuto_Orig(c, m);
        }

    }
}
