/*
 * Recompiled routines that work on an in-memory big-file image, each run against a shared
 * CpuContext register set and PSMemory. bigcount asks typeofbigfile for the image's kind, then has
 * getm read a field whose offset and width depend on that kind. locatebig_Orig adds the result of
 * locatebigoffset to the image base. strstr_Orig hands control to the runtime dispatcher. Each
 * public wrapper first checks its hook slot, so an installed hook replaces the whole routine.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    using static RecompOne.Runtime.Dispatch.Dispatcher;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A non-null delegate in slot 1751 runs instead of bigcount_Orig and returns at once, so a
        /// hook must do all of the original's work itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1751)]
        public static void bigcount(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[1751];
            if (__hook != null) { __hook(c, m); return; }
            bigcount_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void bigcount_Orig(CpuContext c, IMemory m)
        {
            // The frame is 32 bytes: S0 at +16, S1 at +20 and RA at +24. The epilogue reloads all
            // three before SP is raised again. A0 is copied into S1 so the base pointer survives
            // the typeofbigfile call.
            PSMemory rdram = (PSMemory)m;
            uint __prev_sp = c.SP;
            c.SP = c.SP - 32;
            // When tracking is on, each register change is mirrored to PGXP using MIPS register
            // numbers: 29 is SP, 17 is S1, 16 is S0, 31 is RA, 4 is A0, 5 is A1, 2 is V0 and 3 is
            // V1.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __prev_sp);
            rdram.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            rdram.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            rdram.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.S0 = (uint)(0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // RA is loaded with a fixed return address before each call, as a jal would do.
            c.RA = 2148429408;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            typeofbigfile(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            c.V0 = (uint)(1);
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Kind 1 calls getm with A0 = base+4 and A1 = 2. Kind 2 calls it with A0 = base+8 and
            // A1 = 4. Any other kind skips getm and returns 0 from S0.
            bool __readCount = true;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)(2);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint __pgxp_src1 = c.S1;
                c.A0 = c.S1 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)(4), c.A0, __pgxp_src1);
                c.A1 = (uint)(2);
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else
            {
                c.V0 = (uint)(2);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // V0 has just been set to 2, so this second test matches kind 2.
                if (c.V1 == c.V0)
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    uint __pgxp_src2 = c.S1;
                    c.A0 = c.S1 + 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)(8), c.A0, __pgxp_src2);
                    c.A1 = (uint)(4);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                else
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    __readCount = false;
                }
            }
            // getm's result is copied into S0 and V0, and V0 is the value returned.
            if (__readCount)
            {
                c.RA = 2148429468;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                getm(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            // S0 and S1 are restored from the frame, so the value of S0 from the getm branch does
            // not reach the caller.
            c.RA = rdram.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = rdram.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = rdram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            __prev_sp = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(32), c.SP, __prev_sp);
            return;
        }
        /// <summary>
        /// The result is base + offset when locatebigoffset returns nonzero. A base of 1000 with an
        /// offset of 64 gives 1064. An offset of 0 gives 0, not the base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void locatebig_Orig(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            uint __prev_sp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __prev_sp);
            rdram.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            rdram.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            rdram.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.S0 = (uint)(0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.RA = 2148429344;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            locatebigoffset(c, m);
            // A zero offset leaves S0 at its initial 0.
            if (c.V0 != 0)
            {
                uint __pgxp_src3 = c.S1, __pgxp_src4 = c.V0;
                c.S0 = c.S1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 17, 2, c.S0, __pgxp_src3, __pgxp_src4);
            }
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = rdram.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = rdram.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = rdram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            __prev_sp = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(32), c.SP, __prev_sp);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1752)]
        public static void strstr(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[1752];
            if (__hook != null) { __hook(c, m); return; }
            strstr_Orig(c, m);
        }
        /// <summary>
        /// No frame is built here. T2 = 160 and T1 = 36 are set, and the argument registers are
        /// left as the caller passed them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void strstr_Orig(CpuContext c, IMemory m)
        {
            c.T2 = (uint)(160);
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = (uint)(36);
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            // The dispatcher runs the routine found at the address in T2, and whatever that
            // routine leaves in V0 becomes the result.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
            return;
        }
        /// <summary>
        /// Slot 1753 works the same way: a registered hook fully replaces blockmove_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1753)]
        public static void blockmove(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[1753];
            if (__hook != null) { __hook(c, m); return; }
            blockmove_Orig(c, m);
        }
    }
}
