/*
 * Restarts a weather state held at a fixed address. If the word at offset 72 of that block is
 * zero, it does nothing but return 1 in V0. Otherwise it may rerun the state-control setup, copies
 * one stored word into two GP-relative slots, and zeroes a 152-byte buffer. Every register change
 * is mirrored into the PGXP tracker when CPU tracking is on. Weather_Init__Fv runs a registered
 * hook in place of its own body when one exists.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled
{
#pragma warning disable CS0162 // Unreachable code detected
#pragma warning disable CS0164 // This label has not been referenced
    public static partial class nfs4_nfs4
    {
        // Redirected funcs
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_Restart__Fv_Orig(CpuContext ctx, IMemory mem) {
            
            
            var m = (PSMemory)mem;
            uint ctxSP_orig = ctx.SP;
            // Opens a 24-byte stack frame. The return address is saved at offset 16 because the
            // call below overwrites RA, and it is restored before returning.
            ctx.SP = ctx.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, unchecked((short)((int)(ctx.SP - ctxSP_orig))), ctx.SP, ctxSP_orig);
            ctx.V0 = (uint)(2148597760); if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, ctx.V0);
            uint lui_as = ctx.V0;
            // V1 now points at 0x80110000 + 17572; the words at +72 and +12 from it act as flags.
            ctx.V1 = ctx.V0 + (uint)(17572); if (Pgxp.CpuTracking) PgxpCpu.Addi(0x3, 0x2, unchecked((short)((int)(ctx.V1 - lui_as))), ctx.V1, lui_as);
        m.WriteU32(ctx.SP + 16, ctx.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(0x1F, ctx.SP+16, ctx.RA);
            ctx.V0 = m.ReadU32(ctx.V1 + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, ctx.V1+72, ctx.V0);
            // When the +72 word is zero, V0 is set to 1 and the setup and clearing are skipped.
            if (ctx.V0 == 0) {
                ctx.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, ctx.V0);
            }
            else {
                ctx.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(0x2, ctx.V0);
                ctx.V1 = m.ReadU32(ctx.V1 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, ctx.V1+12, ctx.V1);
                // A value of exactly 1 at +12 skips Weather_InitStateControls__Fv; any other value
                // runs it first.
                if (ctx.V1 == ctx.V0) {
                    ctx.V0 = (uint)(2148663296); if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, ctx.V0);
                }
                else {
                    ctx.V0 = (uint)(2148663296); if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, ctx.V0);
                    ctx.RA = (uint)(2148413688); if (Pgxp.CpuTracking) PgxpCpu.Const(0x1F, ctx.RA);
                    Weather_InitStateControls__Fv(ctx, mem);
                    ctx.V0 = (uint)(2148663296); if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, ctx.V0);
                }
                // Reads the word at 0x80120000 - 3224 and stores it in both GP+6436 and GP+6432,
                // so the two slots start equal.
                ctx.V0 = m.ReadU32(ctx.V0 - 3224); if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, ctx.V0-3224, ctx.V0);
                ctx.V1 = (uint)((int)0); if (Pgxp.CpuTracking) PgxpCpu.Move(0x3, 0, ctx.V1);
                m.WriteU32(ctx.GP + 6436, ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, ctx.GP+6436, ctx.V0);
                m.WriteU32(ctx.GP + 6432, ctx.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, ctx.GP+6432, ctx.V0);
                // Each pass rereads the buffer pointer at GP+5704 and clears byte V1. Poll lets
                // pending interrupts run during the loop.
                do {
                    Poll(ctx, mem);
                    ctx.V0 = m.ReadU32(ctx.GP + 5704); if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, ctx.GP+5704, ctx.V0);
            uint addu_lhs = ctx.V0;
            uint addu_rhs = ctx.V1;
            ctx.V0 = addu_lhs + addu_rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x2, 0x3, ctx.V0, addu_lhs, addu_rhs);
            uint addiu_lhs = ctx.V1;
            ctx.V1 = ctx.V1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(0x3, 0x3, unchecked((short)((int)1)), ctx.V1, addiu_lhs);
                    // Marks the written byte as untracked in PGXP, since a plain byte store
                    // carries no precision data.
                    m.WriteU8(ctx.V0, (byte)((int)0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.V0, 0); }
            uint addiu_lhs_1 = ctx.V1;
            // The signed test ends the loop once V1 reaches 152, so offsets 0 through 151 are
            // cleared.
            ctx.V0 = ((int)ctx.V1 < (int)152) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(0x2, 0x3, unchecked((short)((int)152)), ctx.V0, addiu_lhs_1);
                } while (ctx.V0 != 0);
            }
            ctx.RA = m.ReadU32(ctx.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(0x1F, ctx.SP+16, ctx.RA);
            uint ctxSP_negoff = ctx.SP;
            ctx.SP = ctx.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, unchecked((short)((int)(ctx.SP - ctxSP_negoff))), ctx.SP, ctxSP_negoff);
            return;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x068E)]
        public static void Weather_Init__Fv(RecompOne.Runtime.Context.CpuContext ctx, RecompOne.Runtime.Memory.IMemory mem) {
            // A hook registered in slot 0x068E replaces the whole original routine, and the
            // routine then returns at once.
            var hook = __HookSlots[0x068E];
            if (hook != null) { hook(ctx, mem); return; }
            Weather_Init__Fv_Orig(ctx, mem);
        }
    }
#pragma warning restore CS0164
#pragma warning restore CS0162
}
