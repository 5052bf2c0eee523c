/*
 * Runs routines of the nfs4 program against an emulated MIPS CPU. Each public method first checks
 * its numbered hook slot and either hands control to a registered replacement or runs its _Orig
 * body. Bodies read arguments from A0–A3, leave results in V0 or in memory, and work through
 * PSMemory. When Pgxp.CpuTracking is on, every register or memory step is mirrored to PgxpCpu
 * using MIPS register numbers. Some bodies fill memory records directly. Some jump into BIOS call
 * tables through Dispatcher with a function number in T1. The card routines build a stack frame
 * and call other nfs4 routines in a fixed order, partly inside Enter/ExitCriticalSection.
 */
using System;
using System.Runtime.CompilerServices;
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
        /// Entry for hook slot 2589. A non-null delegate in __HookSlots replaces the body
        /// completely, so SetDrawMove_Orig is not called at all. The other slot entries below
        /// follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2589)]
        public static void SetDrawMove(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2589];
            if (hook is not null) { hook(c, m); return; }
            SetDrawMove_Orig(c, m);
        }

        /// <summary>
        /// Fills the record at A0 from the source record at A1, with A2 and A3 as the second
        /// coordinate pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawMove_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // T0 keeps the destination pointer because A0 is reused below for the byte that ends
            // up at T0+3.
            c.T0 = c.A0;
            // The first Pgxp argument numbers are MIPS registers: 8 is T0, 4 is A0, 2 is V0, 3 is
            // V1, 6 is A2, 7 is A3.
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);

            // The halfword is sign-extended, but only its zero or nonzero state matters to the
            // branches below.
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 4, c.V0);

            // A0 ends as 5 only when both halfwords at A1+4 and A1+6 are nonzero, otherwise as 0.
            // V0 is 0x01000000 on every path.
            if (c.V0 == 0)
            {
                c.A0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V0 = 0x01000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.A0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 6, c.V0);

                if (c.V0 != 0)
                {
                    c.V0 = 0x01000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x01000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.V0 = 0x01000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }

            // The words at T0+4 and T0+8 are fixed constants, whatever the input.
            mem.WriteU32(c.T0 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 4, c.V0);

            c.V0 = 0x80000000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.T0 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 8, c.V0);

            // Packs the coordinates as (A3 << 16) | (A2 & 0xFFFF). For example, A2 = 0x140 and A3
            // = 0x20 give 0x00200140, which is stored at T0+16. Bits of A3 above 16 are shifted
            // out.
            uint a3_a = c.A3; c.V0 = c.A3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 16, c.V0, a3_a);

            uint a2_a = c.A2; c.V1 = c.A2 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, 0xFFFF, c.V1, a2_a);

            // Stores the 5-or-0 result as a single byte at T0+3. Because this is a byte store,
            // Pgxp invalidates that memory instead of tracking a value.
            mem.WriteU8(c.T0 + 3, (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 3, c.A0);

            // The full word at A1 goes to T0+12, and below the full word at A1+4 goes to T0+20.
            // Both halfwords of each are copied, not only the ones tested above.
            c.A0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);

            uint v0_a = c.V0, v1_a = c.V1;
            c.V0 = v0_a | v1_a;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, v0_a, v1_a);

            mem.WriteU32(c.T0 + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 16, c.V0);

            mem.WriteU32(c.T0 + 12, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T0 + 12, c.A0);

            c.V0 = mem.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4, c.V0);

            mem.WriteU32(c.T0 + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 20, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2590)]
        public static void func_8010D354(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2590];
            if (hook is not null) { hook(c, m); return; }
            func_8010D354_Orig(c, m);
        }

        /// <summary>
        /// Dispatcher.Call takes the target address from T2 (176, that is 0xB0). T1 holds the
        /// function number 7 for that table. A0–A3 are passed on unchanged as the arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D354_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 176; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 7; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2591)]
        public static void _SN_read(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2591];
            if (hook is not null) { hook(c, m); return; }
            _SN_read_Orig(c, m);
        }

        /// <summary>
        /// Bios.Break performs the call. V0 == 0 then yields the value in V1 as the result. Any
        /// nonzero V0 yields 0xFFFFFFFF, which is -1 as a signed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SN_read_Orig(CpuContext c, IMemory m)
        {
            Bios.Break(c, m);
            if (c.V0 == 0)
            {
                c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            else
            {
                // V1 is copied first and then overwritten, so on this path the caller sees only
                // -1.
                c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2592)]
        public static void _SN_write(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2592];
            if (hook is not null) { hook(c, m); return; }
            _SN_write_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _SN_write_Orig(CpuContext c, IMemory m)
        {
            Bios.Break(c, m);
            if (c.V0 == 0)
            {
                c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            else
            {
                c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2593)]
        public static void iSNDpvtolrv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2593];
            if (hook is not null) { hook(c, m); return; }
            iSNDpvtolrv_Orig(c, m);
        }

        /// <summary>
        /// Writes A1 to both [A2] and [A3], then scales one of the two by the position A0 relative
        /// to 64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpvtolrv_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.V0 = 0x40; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.A2, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A2, c.A1);

            // A0 == 64 leaves both outputs equal to A1. The second store repeats the first one at
            // A3 before returning.
            if (c.A0 == c.V0)
            {
                mem.WriteU32(c.A3, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A3, c.A1);
                return;
            }

            mem.WriteU32(c.A3, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A3, c.A1);

            uint a0_a = c.A0, v0_a = c.V0;
            // The comparison is signed, so a negative A0 takes the lower branch as well.
            c.V0 = (uint)((int)a0_a < (int)v0_a ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, a0_a, v0_a);

            if (c.V0 != 0)
            {
                c.V0 = 0x7F; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                uint a1_a = c.A1, acc1 = c.A0;
                // The signed 64-bit product is split into HI and LO, but only LO is used, followed
                // by an arithmetic shift right by 6. For example, A1 = 100 and A0 = 32 give 3200
                // >> 6 = 50 at [A3], while [A2] stays 100. A0 = 0 gives 0 at [A3].
                long m1 = (long)(int)a1_a * (long)(int)acc1;
                c.LO = (uint)m1; c.HI = (uint)(m1 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 4, c.HI, c.LO, a1_a, acc1, true);

                c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);

                uint lo1 = c.V1;
                c.V0 = (uint)((int)c.V1 >> 6);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 6, c.V0, lo1);

                mem.WriteU32(c.A3, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                return;
            }

            // This branch is reached only when A0 > 64. The factor is 127 − A0. For example, A0 =
            // 96 and A1 = 100 give 100 × 31 = 3100, and 3100 >> 6 = 48 at [A2], while [A3] stays
            // 100. A0 = 127 gives 0.
            c.V0 = 0x7F; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            uint acc0 = c.V0;
            uint v0_neg = c.A0;
            c.V0 = acc0 - v0_neg;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, acc0, v0_neg);

            uint a1_a2 = c.A1;
            uint acc1_2 = c.V0;

            long m2 = (long)(int)a1_a2 * (long)(int)acc1_2;
            c.LO = (uint)m2; c.HI = (uint)(m2 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, a1_a2, acc1_2, true);

            c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);

            uint lo2 = c.V1;
            c.V0 = (uint)((int)c.V1 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 6, c.V0, lo2);

            mem.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2594)]
        public static void InitCARD(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2594];
            if (hook is not null) { hook(c, m); return; }
            InitCARD_Orig(c, m);
        }

        /// <summary>
        /// Runs the card set-up sequence. A0 carries a value that is passed on to InitCARD2 unless
        /// the pad flag reads zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCARD_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // Builds a 0x18-byte frame that saves S0 at +0x10 and RA at +0x14. Both are reloaded
            // before SP is moved back.
            uint sp1 = c.SP;
            c.SP = (uint)(c.SP - 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, sp1);

            mem.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);

            // S0 keeps the argument across the calls, because A0 is cleared for func_80107000 and
            // may be changed by the callees.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);

            mem.WriteU32(c.SP + 0x14, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);

            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);

            // Each RA constant is the return address the MIPS code would have passed. The C# call
            // itself returns normally to the next statement.
            c.RA = 0x8010D3F8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80107000(c, m);

            c.RA = 0x8010D400;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            EnterCriticalSection_nfs4(c, m);

            c.RA = 0x8010D408;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A zero flag in V0 forces the value passed to InitCARD2 to 0. Any nonzero flag passes
            // the original A0 through.
            ReadInitPadFlag(c, m); // v0 = flag

            if (c.V0 == 0)
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }

            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

            c.RA = 0x8010D41C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // InitCARD2 and the three patch routines run in this order, all between
            // EnterCriticalSection_nfs4 and ExitCriticalSection_nfs4.
            InitCARD2(c, m);

            c.RA = 0x8010D424;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _copy_memcard_patch(c, m);

            c.RA = 0x8010D42C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _patch_card(c, m);

            c.RA = 0x8010D434;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _patch_card2(c, m);

            c.RA = 0x8010D43C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ExitCriticalSection_nfs4(c, m);

            c.RA = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);

            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);

            uint sp2 = c.SP;
            c.SP = (uint)(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, sp2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2595)]
        public static void StartCARD(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2595];
            if (hook is not null) { hook(c, m); return; }
            StartCARD_Orig(c, m);
        }

        /// <summary>
        /// Calls func_8010D7FC and then func_80107000 with A0 = 0, both between
        /// EnterCriticalSection_nfs4 and ExitCriticalSection_nfs4. RA is saved at SP+0x10 and
        /// restored on the way out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StartCARD_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            uint sp1 = c.SP;
            c.SP = (uint)(c.SP - 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, sp1);
            mem.WriteU32(c.SP + 0x10, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);

            c.RA = 0x8010D45C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            EnterCriticalSection_nfs4(c, m);

            c.RA = 0x8010D464;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010D7FC(c, m);

            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);

            c.RA = 0x8010D46C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80107000(c, m);

            c.RA = 0x8010D474;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ExitCriticalSection_nfs4(c, m);

            c.RA = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);

            uint sp2 = c.SP;
            c.SP = (uint)(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, sp2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2596)]
        public static void StopCARD(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2596];
            if (hook is not null) { hook(c, m); return; }
            StopCARD_Orig(c, m);
        }

        /// <summary>
        /// Calls func_8010D80C and then _ExitCard, with no critical section around them. Only RA is
        /// saved, at SP+0x10 of a 0x18-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StopCARD_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            uint sp1 = c.SP;
            c.SP = (uint)(c.SP - 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, sp1);
            mem.WriteU32(c.SP + 0x10, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);

            c.RA = 0x8010D494;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010D80C(c, m);

            c.RA = 0x8010D49C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _ExitCard(c, m);

            c.RA = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);

            uint sp2 = c.SP;
            c.SP = (uint)(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, sp2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2597)]
        public static void func_8010D4B0(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2597];
            if (hook is not null) { hook(c, m); return; }
            func_8010D4B0_Orig(c, m);
        }

        /// <summary>
        /// Same dispatch pattern as func_8010D354_Orig: T2 = 160 (0xA0) selects the table and T1 =
        /// 112 the function number. The arguments stay in A0–A3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D4B0_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 160; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 112; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2598)]
        public static void func_8010D4C0(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2598];
            if (hook is not null) { hook(c, m); return; }
            func_8010D4C0_Orig(c, m);
        }

        /// <summary>
        /// Dispatches to the 176 (0xB0) table with function number 9 in T1, leaving A0–A3
        /// untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D4C0_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 176; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 9; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2599)]
        public static void func_8010D4D0(CpuContext c, IMemory m)
        {
            // Slot 2599 works like the other entries: a registered hook runs instead of
            // func_8010D4D0_Orig, never in addition to it.
            Action<CpuContext, IMemory> hook = __HookSlots[2599];
            if (hook is not null) { hook(c, m); return; }
            func_8010D4D0_Orig(c, m);
        }
    }
}
