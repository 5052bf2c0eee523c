/*
 * Guest routines run against a shared CpuContext register file and guest memory, following the
 * MIPS convention the code keeps: arguments in A0–A2, results in V0, and S registers and RA
 * spilled into a stack frame carved from SP and reloaded before SP is restored. Each public
 * wrapper looks up its own __HookSlots entry and runs that hook instead of the _Orig body when one
 * is installed, so a hook fully replaces the original behavior. Register and memory writes in the
 * _Orig bodies are mirrored, when Pgxp.CpuTracking is on, by a matching PgxpCpu call using MIPS
 * register numbers (29 SP, 31 RA, 16–19 S0–S3, 2 V0, 4–6 A0–A2), keeping the precision tracker in
 * step with the values. The bodies chain a file operation through three FILE_ calls, jump to
 * address 160 with a selector in T1, build a cross product from six fixedmult calls, set a GTE
 * control register, and fill a rotation matrix from fixedsincos.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Returns 0 or FILE_completeop's result in V0. A0 and A1 reach FILE_delbig untouched from
        /// the caller, with A2 forced to 0, and a zero V0 from it skips the wait and completion
        /// entirely. A nonzero V0 is kept in S0 and passed in A0 to FILE_waitop and then
        /// FILE_completeop, in that order, so completion is read only after the wait returns. S0,
        /// S1 and RA are saved at SP+16, +20 and +24 because the calls would otherwise clobber
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800EB3CC_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            // S1 holds the default result 0; the same value is copied into A2 and becomes the
            // return when FILE_delbig yields 0.
            c.S1 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 0, c.S1);
            }
            c.A2 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 17, c.A2);
            }
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // RA is set to the guest return address before each call, so a callee that spills RA,
            // as this routine does at SP+24, stores the value a real jump-and-link would leave.
            c.RA = 2148447208u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            FILE_delbig(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }
            // A zero handle from FILE_delbig ends here with V0 = S1 = 0; neither FILE_waitop nor
            // FILE_completeop runs.
            if (c.S0 == 0u)
            {
                c.V0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 17, c.V0);
                }
            }
            else
            {
                c.V0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 17, c.V0);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 2148447228u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                FILE_waitop(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 2148447236u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // The completion result travels V0 → S1 → V0, and since only S0, S1 and RA are
                // reloaded afterwards, it survives to the caller in V0.
                FILE_completeop(c, m);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(17, 2, c.S1);
                }
                c.V0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 17, c.V0);
                }
            }
            // SP rises by exactly the 32 bytes taken on entry, after the saved registers are read
            // back from their original offsets.
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint restoreSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, restoreSp);
            }
        }
        
        /// <summary>
        /// Slot 1857 decides the route: a non-null entry runs with the same context and memory and
        /// the _Orig body is skipped; null falls back to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1857)]
        public static void func_800EB420(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1857];
            if (hook is not null) {
                hook(c, m);
            } else {
                func_800EB420_Orig(c, m);
            }
        }
        
        /// <summary>
        /// Loads T2 with 160 (0xA0) and T1 with 42, then hands control to Dispatcher.Call at T2's
        /// address, matching the PlayStation convention of entering a BIOS function table at 0xA0
        /// with the function number in T1. No registers besides T1 and T2 are altered, so the
        /// caller's A0–A3 arguments pass straight through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800EB420_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 160u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(10, c.T2);
            }
            c.T1 = 42u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(9, c.T1);
            }
            Dispatcher.Call(c, m, c.T2);
        }
        
        /// <summary>
        /// Slot 1858 routes to its hook when one is set, otherwise to func_800EB430_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1858)]
        public static void func_800EB430(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1858];
            if (hook is not null) {
                hook(c, m);
            } else {
                func_800EB430_Orig(c, m);
            }
        }
        
        /// <summary>
        /// Same dispatch through address 160 as func_800EB420_Orig, differing only in the selector
        /// 47 placed in T1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800EB430_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 160u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(10, c.T2);
            }
            c.T1 = 47u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(9, c.T1);
            }
            Dispatcher.Call(c, m, c.T2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1859)]
        public static void crossproduct(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1859];
            if (hook is not null) {
                hook(c, m);
            } else {
                crossproduct_Orig(c, m);
            }
        }
        
        /// <summary>
        /// Computes out = a × b for three-word vectors at A0 (a) and A1 (b), writing out at A2 and
        /// returning that pointer in V0: x = a.y·b.z − a.z·b.y, y = a.z·b.x − a.x·b.z, z = a.x·b.y
        /// − a.y·b.x, with components at offsets 0, 4 and 8 and each product from fixedmult(A0,
        /// A1). S1, S2 and S3 hold the three pointers across the six calls, which is why they, S0
        /// and RA are saved in the 40-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void crossproduct_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-40), c.SP, oldSp);
            }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 5, c.S2);
            }
            mem.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            }
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // First term of x is fixedmult(a.y, b.z); its result is parked in S0 because the next
            // call overwrites V0.
            c.A0 = mem.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1 + 4u, c.A0);
            }
            c.A1 = mem.ReadU32(c.S2 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S2 + 8u, c.A1);
            }
            c.S3 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 6, c.S3);
            }
            c.RA = 2148447344u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            c.A0 = mem.ReadU32(c.S1 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1 + 8u, c.A0);
            }
            c.A1 = mem.ReadU32(c.S2 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S2 + 4u, c.A1);
            }
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }
            c.RA = 2148447360u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            // uint subtraction wraps like the guest's two's-complement subtract: with products 5
            // and 7, x = 5 − 7 = 0xFFFFFFFE, read as −2 signed.
            uint minuendX = c.S0;
            uint subtrahendX = c.V0;
            c.S0 = minuendX - subtrahendX;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(16, 16, 2, c.S0, minuendX, subtrahendX);
            }
            // x is stored before the y and z terms load their inputs, so an output buffer
            // overlapping a or b feeds the new x into those terms.
            mem.WriteU32(c.S3, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.S3, c.S0);
            }
            c.A0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1, c.A0);
            }
            c.A1 = mem.ReadU32(c.S2 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S2 + 8u, c.A1);
            }
            c.RA = 2148447384u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            c.A0 = mem.ReadU32(c.S1 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1 + 8u, c.A0);
            }
            c.A1 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S2, c.A1);
            }
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }
            c.RA = 2148447400u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            // For y the later product a.z·b.x is the minuend and the saved a.x·b.z the subtrahend,
            // the reverse of the x and z steps, which keeps the cross-product sign right.
            uint minuendY = c.V0;
            uint subtrahendY = c.S0;
            c.V0 = minuendY - subtrahendY;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 16, c.V0, minuendY, subtrahendY);
            }
            mem.WriteU32(c.S3 + 4u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S3 + 4u, c.V0);
            }
            c.A0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1, c.A0);
            }
            c.A1 = mem.ReadU32(c.S2 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S2 + 4u, c.A1);
            }
            c.RA = 2148447424u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            c.A0 = mem.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1 + 4u, c.A0);
            }
            c.A1 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S2, c.A1);
            }
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }
            c.RA = 2148447440u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            uint minuendZ = c.S0;
            uint subtrahendZ = c.V0;
            c.S0 = minuendZ - subtrahendZ;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(16, 16, 2, c.S0, minuendZ, subtrahendZ);
            }
            // V0 takes the output pointer so the z store goes through it and the caller gets the
            // pointer back as the return value.
            c.V0 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 19, c.V0);
            }
            mem.WriteU32(c.V0 + 8u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.V0 + 8u, c.S0);
            }
            // The caller's S0–S3 and RA come back from the offsets they were saved at before SP
            // rises by 40.
            c.RA = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            }
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint restoreSp = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)40, c.SP, restoreSp);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1860)]
        public static void SetGeomScreen(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1860];
            if (hook is not null) {
                hook(c, m);
            } else {
                SetGeomScreen_Orig(c, m);
            }
        }
        
        /// <summary>
        /// Writes A0 unchanged into GTE control register 26, the projection-plane distance used by
        /// the GTE's perspective transforms. No stack frame, PGXP tracking or return value is
        /// involved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGeomScreen_Orig(CpuContext c, IMemory m)
        {
            Gte.WriteControl(26, c.A0);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1861)]
        public static void fixedxformx(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1861];
            if (hook is not null) {
                hook(c, m);
            } else {
                fixedxformx_Orig(c, m);
            }
        }
        
        /// <summary>
        /// Fills a nine-word 3×3 matrix at A0 for the angle in A1, row-major at offsets 0–32. With
        /// w16 and w20 the words fixedsincos leaves at SP+16 and SP+20, the rows are (65536, 0, 0),
        /// (0, w20, w16) and (0, −w16, w20). Example: w16 = 3 and w20 = 4 give rows (65536,0,0),
        /// (0,4,3) and (0,−3,4), with −3 stored as 0xFFFFFFFD.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void fixedxformx_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            }
            mem.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            }
            // S0 keeps the matrix pointer across fixedsincos, which is why its old value was saved
            // at SP+24 first.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            c.A0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 5, c.A0);
            }
            uint sinBaseSp = c.SP;
            // fixedsincos gets the angle in A0 and two out-pointers into this frame, SP+16 and
            // SP+20; those 8 bytes are scratch read back right after the call.
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 29, (short)16, c.A1, sinBaseSp);
            }
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            }
            uint cosBaseSp = c.SP;
            c.A2 = c.SP + 20u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 29, (short)20, c.A2, cosBaseSp);
            }
            c.RA = 2148447528u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            fixedsincos(c, m);
            c.A0 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.SP + 20u, c.A0);
            }
            c.V1 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.SP + 16u, c.V1);
            }
            c.V0 = 65536u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // Matrix stores begin only after both out-values are loaded into V1 and A0, because
            // the stores reuse V0 and the frame is released right after.
            mem.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0, c.V0);
            }
            mem.WriteU32(c.S0 + 4u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S0 + 4u, 0u);
            }
            mem.WriteU32(c.S0 + 8u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S0 + 8u, 0u);
            }
            mem.WriteU32(c.S0 + 12u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S0 + 12u, 0u);
            }
            mem.WriteU32(c.S0 + 24u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S0 + 24u, 0u);
            }
            mem.WriteU32(c.S0 + 20u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 20u, c.V1);
            }
            // The SP+16 word is negated by wrapping subtraction from zero for offset 28, after its
            // un-negated copy has already gone to offset 20.
            uint zero = 0u;
            uint sine = c.V1;
            c.V1 = zero - sine;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 0, 3, c.V1, zero, sine);
            }
            mem.WriteU32(c.S0 + 16u, c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.S0 + 16u, c.A0);
            }
            mem.WriteU32(c.S0 + 28u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 28u, c.V1);
            }
            mem.WriteU32(c.S0 + 32u, c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.S0 + 32u, c.A0);
            }
            c.RA = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            }
            // SP returns to its entry value, leaving V0 holding 65536 from the matrix fill.
            uint restoreSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, restoreSp);
            }
        }
        
        /// <summary>
        /// Slot 1862 follows the same hook-or-original routing as the other wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1862)]
        public static void fixedxformy(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1862];
            if (hook is not null) {
                hook(c, m);
            } else {
                fixedxformy_Orig(c, m);
            }
        }
    }
}
