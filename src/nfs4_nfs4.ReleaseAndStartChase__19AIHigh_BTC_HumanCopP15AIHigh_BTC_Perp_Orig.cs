/*
 * Runs routines on an emulated register context and memory. The first saves S0, S1 and RA in a
 * 32-byte stack frame and sets bit value 2 in a flag word. It then calls CheckForNewTarget,
 * updates offsets 96 and 116 when a field matches, and calls ResetClearTrafficToPurgatory before
 * restoring the frame. PgxpCpu mirrors each step only while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class nfs4_nfs4
{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReleaseAndStartChase__19AIHigh_BTC_HumanCopP15AIHigh_BTC_Perp_Orig(CpuContext ctx, IMemory mem)
        {
            uint temp;
            PSMemory memory = (PSMemory)mem;
            // The saved registers sit at SP+16, +20 and +24 and are reloaded from those same
            // slots, so this adjustment and the final +32 must stay paired.
            ctx.SP = ctx.SP - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, ctx.SP, ctx.SP + 32); }
            memory.WriteU32(ctx.SP + 20, ctx.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, ctx.SP + 20, ctx.S1); }
            // S1 holds the object pointer across both calls, because the callees may change A0.
            ctx.S1 = ctx.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, ctx.S1); }
            memory.WriteU32(ctx.SP + 24, ctx.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, ctx.SP + 24, ctx.RA); }
            memory.WriteU32(ctx.SP + 16, ctx.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, ctx.SP + 16, ctx.S0); }
            ctx.V1 = memory.ReadU32(ctx.S1 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ctx.S1, ctx.V1); }
            ctx.S0 = ctx.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, ctx.S0); }
            // The flag word is reached through the pointer in the object's first field; ORing with
            // 2 keeps its other bits.
            ctx.V0 = memory.ReadU32(ctx.V1 + 1392);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.V1 + 1392, ctx.V0); }
            temp = ctx.V0;
            ctx.V0 = ctx.V0 | 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 2, ctx.V0, temp); }
            memory.WriteU32(ctx.V1 + 1392, ctx.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.V1 + 1392, ctx.V0); }
            // RA is given the return address the callee would see; the real RA is restored from
            // the stack at the end.
            ctx.RA = 2147867456;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            CheckForNewTarget__14AIHigh_BTC_Cop(ctx, mem);
            ctx.V0 = memory.ReadU32(ctx.S1 + 88);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.S1 + 88, ctx.V0); }
            // The field at offset 88 is read after CheckForNewTarget, so the comparison sees any
            // change it made. V0 becomes 2 on both paths, but only a match with the second
            // argument writes fields.
            if (ctx.V0 != ctx.S0)
            {
                ctx.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
            }
            else
            {
                ctx.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                memory.WriteU32(ctx.S1 + 96, ctx.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.S1 + 96, ctx.V0); }
                ctx.V0 = 2148663296;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                // The address is 2148663296 - 3224 = 2148660072. The word there is copied to
                // offset 116.
                ctx.V0 = memory.ReadU32(ctx.V0 - 3224);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.V0 - 3224, ctx.V0); }
                memory.WriteU32(ctx.S1 + 116, ctx.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.S1 + 116, ctx.V0); }
            }
            ctx.A0 = ctx.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, ctx.A0); }
            ctx.RA = 2147867500;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            ResetClearTrafficToPurgatory__19AIHigh_BTC_HumanCop(ctx, mem);
            ctx.RA = memory.ReadU32(ctx.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, ctx.SP + 24, ctx.RA); }
            ctx.S1 = memory.ReadU32(ctx.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, ctx.SP + 20, ctx.S1); }
            ctx.S0 = memory.ReadU32(ctx.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, ctx.SP + 16, ctx.S0); }
            temp = ctx.SP;
            ctx.SP = ctx.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, ctx.SP, temp); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(121)]
        public static void FreezeAndEndChase__19AIHigh_BTC_HumanCop(CpuContext ctx, IMemory memory)
        {
            // A registered delegate replaces the default body entirely.
            var __slot = __HookSlots[121];
            if (__slot != null) { __slot(ctx, memory); return; }
            FreezeAndEndChase__19AIHigh_BTC_HumanCop_Orig(ctx, memory);
        }
}
