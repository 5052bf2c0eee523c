/*
 * Runs a fixed sequence of guest calls over one block of memory. The incoming A0 is kept in S1 as
 * a base address. Each step passes S1 plus a constant offset in A0 and the value 2 in A1 to a
 * callee, and the offsets fall from 15000 down to 0. The incoming A1 is kept in S0, and after the
 * last step its lowest bit decides whether nfs4_nfs4.func_800A4910 is also called on the base. S0,
 * S1 and RA are saved in a 32-byte stack frame on entry and reloaded from it before return, and
 * every register and memory write is also reported to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CS9274,IL3020
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// MethodImplOptions.NoInlining stops the JIT from folding this long, straight-line body
        /// into any caller, so it is always compiled and called as a method of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___15tGlobalMenuDefs_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation makes it
            // throw InvalidCastException before any guest register or memory changes. The typed
            // reference b is used only for the stack saves and reloads, while every callee is
            // handed the original m.
            var b = (PSMemory)m;
            // _0_end keeps SP from before the frame is made, because PgxpCpu.Addi takes the
            // register value read before the write as its last argument. Each later *_end local
            // plays the same role for S1 or S0, captured just before the line that reads it.
            var _0_end = c.SP;
            // The frame is 32 bytes: S0 goes to SP+16, S1 to SP+20 and RA to SP+24. Worked: an
            // entry SP of 8000 becomes 7968, so the saves land at 7984, 7988 and 7992, and bytes
            // 7968 to 7983 and 7996 to 7999 are not written by this method.
            c.SP -= 32;
            // Register numbers passed to PgxpCpu follow MIPS numbering: 0x1D is SP, 31 is RA, 17
            // is S1, 16 is S0, 4 is A0 and 5 is A1. The guest write on the line before each such
            // check happens whether tracking is on or off, so switching tracking changes no
            // register or memory value in this method.
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x1D, 0x1D, -32, c.SP, _0_end);
            // The caller's S1 reaches the stack before S1 is reused for the base; if this store
            // came after the move below, the base would be saved instead and the caller would get
            // the wrong S1 back on return.
            b.WriteU32(c.SP + 20, c.S1);
            // Sw mirrors the 32-bit store for the tracker with the same address and value that
            // WriteU32 used.
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // The incoming A0 becomes the base for every address below. S1 is a callee-saved
            // register in the MIPS convention, so it is expected to hold the same value after each
            // call, while A0 is rebuilt at every step because callees may change it.
            c.S1 = c.A0;
            // Move(17, 4, value) records that S1 now holds a copy of register 4.
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 4, c.S1);
            // Same ordering rule as for S1: the caller's S0 must be on the stack before S0 takes
            // the incoming A1.
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 carries the incoming A1 across all the calls. Only its lowest bit is used, at the
            // very end, to choose whether nfs4_nfs4.func_800A4910 runs on the base. Worked: A1 = 3
            // leads to that call, A1 = 2 does not.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 5, c.S0);
            // _10_end reads S1 before the add. The add writes A0, not S1, so this is simply S1,
            // passed to the tracker as the source value of the sum.
            var _10_end = c.S1;
            // 15000 is the highest offset in the walk, and each later step passes a lower one,
            // ending at S1+0. Worked: with S1 = 4096, this A0 is 19096.
            c.A0 = c.S1 + 15000;
            // Addi(4, 17, 15000, ...) records A0 as register 17 plus 15000, giving the tracker
            // both the result and the S1 it came from.
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 15000, c.A0, _10_end);
            // RA is stored after the first address is built but before the first call's constant
            // overwrites RA. Without this store, the caller's RA could not be reloaded from SP+24
            // at the end.
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0x1F, c.SP + 24, c.RA);
            // A1 is set to 2 again before every step of the walk, because a callee may return with
            // A1 changed; this way each callee receives the same constant.
            c.A1 = 2;
            // Const(5, 2) records A1 as a plain constant with no source register.
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            // RA is given a fixed constant before each call. The constants grow by 12 from one
            // step to the next, with 2147686212 here and 2147686224 at the next step.
            c.RA = 2147686212u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686212u);
            // Control passes into ___12tOptionsMenu with A0 = S1+15000 and A1 = 2, and the walk
            // resumes at the next lower offset when it returns. The same callee is used again at
            // 14332, 14160, 14032 and further down.
            ___12tOptionsMenu(c, m);
            var _20_end = c.S1;
            // Each step builds A0 from S1, not from the previous A0, so the address does not
            // depend on what the last callee left in A0. Worked: S1 = 4096 gives 19052 here, 44
            // below the first step's 19096.
            c.A0 = c.S1 + 14956;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 14956, c.A0, _20_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686224u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686224u);
            // ___23tMenuItemGoToMenuButton gets an address 44 bytes under the first one. Offsets
            // only fall from step to step, so the unconditional walk never hands out the same
            // address twice.
            ___23tMenuItemGoToMenuButton(c, m);
            var _30_end = c.S1;
            // The offset drops by 124 here, and the next three steps also drop by 124 while each
            // calls func_8001BA5C. Worked: 14956 - 124 = 14832, then 14708, 14584 and 14460.
            c.A0 = c.S1 + 14832;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 14832, c.A0, _30_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686236u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686236u);
            // All later addresses derive from S1. If a callee returned with S1 changed, every
            // following step would shift by the same amount, so the walk depends on callees
            // keeping S1 as the MIPS convention requires.
            func_8001BA5C(c, m);
            var _40_end = c.S1;
            c.A0 = c.S1 + 14708;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 14708, c.A0, _40_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686248u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686248u);
            func_8001BA5C(c, m);
            var _50_end = c.S1;
            c.A0 = c.S1 + 14584;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 14584, c.A0, _50_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686260u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686260u);
            // These four func_8001BA5C steps share the callee and A1 and differ only in A0, so
            // each one is given a different part of the block.
            func_8001BA5C(c, m);
            var _60_end = c.S1;
            c.A0 = c.S1 + 14460;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 14460, c.A0, _60_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686272u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686272u);
            func_8001BA5C(c, m);
            var _70_end = c.S1;
            // The drop here is 128, not 124, as the callee changes back to ___12tOptionsMenu. The
            // later ___12tOptionsMenu steps at 14160, 14032, 13008 and 12460 also sit 128 below
            // the step before them.
            c.A0 = c.S1 + 14332;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 14332, c.A0, _70_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686284u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686284u);
            ___12tOptionsMenu(c, m);
            var _80_end = c.S1;
            c.A0 = c.S1 + 14288;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 14288, c.A0, _80_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686296u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686296u);
            // func_8001A674 appears here for the first time. Each func_8001A674 step in this walk
            // sits 44 bytes below the step before it, as 14332 - 44 = 14288 shows here.
            func_8001A674(c, m);
            var _90_end = c.S1;
            c.A0 = c.S1 + 14160;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 14160, c.A0, _90_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686308u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686308u);
            // Two ___12tOptionsMenu steps follow each other at 14160 and 14032. Each is a separate
            // call on a separate address; with S1 = 4096 they pass 18256 and 18128.
            ___12tOptionsMenu(c, m);
            var _100_end = c.S1;
            c.A0 = c.S1 + 14032;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 14032, c.A0, _100_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686320u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686320u);
            ___12tOptionsMenu(c, m);
            var _110_end = c.S1;
            c.A0 = c.S1 + 13908;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 13908, c.A0, _110_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686332u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686332u);
            // func_8001BA5C returns at 13908, again 124 below the previous step, the same drop
            // seen at its first four uses.
            func_8001BA5C(c, m);
            var _120_end = c.S1;
            c.A0 = c.S1 + 13784;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 13784, c.A0, _120_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686344u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686344u);
            // ___9tMenuNFS4 starts a shape that recurs many times below: one ___9tMenuNFS4 step
            // followed by one or more func_8001A674 steps 44 bytes apart. Worked: 13784 then
            // 13740; 13616 then 13572 and 13528; 13404 then 13360 and 13316.
            ___9tMenuNFS4(c, m);
            var _130_end = c.S1;
            c.A0 = c.S1 + 13740;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 13740, c.A0, _130_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686356u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686356u);
            func_8001A674(c, m);
            var _140_end = c.S1;
            c.A0 = c.S1 + 13616;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 13616, c.A0, _140_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686368u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686368u);
            // Each ___9tMenuNFS4 step in this walk sits 124 below the step before it; here 13740 -
            // 124 = 13616.
            ___9tMenuNFS4(c, m);
            var _150_end = c.S1;
            c.A0 = c.S1 + 13572;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 13572, c.A0, _150_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686380u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686380u);
            func_8001A674(c, m);
            var _160_end = c.S1;
            c.A0 = c.S1 + 13528;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 13528, c.A0, _160_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686392u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686392u);
            // A second func_8001A674 follows directly at 13528. The two calls share a callee but
            // not an address, since each A0 comes from S1 plus its own constant.
            func_8001A674(c, m);
            var _170_end = c.S1;
            c.A0 = c.S1 + 13404;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 13404, c.A0, _170_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686404u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686404u);
            // ___9tMenuNFS4 at 13404 keeps its 124-byte drop, this time from a func_8001A674 step
            // at 13528.
            ___9tMenuNFS4(c, m);
            var _180_end = c.S1;
            c.A0 = c.S1 + 13360;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 13360, c.A0, _180_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686416u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686416u);
            func_8001A674(c, m);
            var _190_end = c.S1;
            c.A0 = c.S1 + 13316;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 13316, c.A0, _190_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686428u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686428u);
            func_8001A674(c, m);
            var _200_end = c.S1;
            c.A0 = c.S1 + 13192;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 13192, c.A0, _200_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686440u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686440u);
            // func_8001B910 is used only at 13192, 124 below 13316.
            func_8001B910(c, m);
            var _210_end = c.S1;
            c.A0 = c.S1 + 13152;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 13152, c.A0, _210_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686452u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686452u);
            // func_8001AA00 first appears at 13152, 40 below the previous step. Each func_8001AA00
            // step in this walk sits 40 below its predecessor.
            func_8001AA00(c, m);
            var _220_end = c.S1;
            c.A0 = c.S1 + 13136;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 13136, c.A0, _220_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686464u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686464u);
            // ___13tListIterator sits only 16 below the previous step, the smallest drop so far.
            // Its later uses at 10456, 9660, 8168, 8152 and 3728 are also 16 below their
            // predecessors.
            ___13tListIterator(c, m);
            var _230_end = c.S1;
            c.A0 = c.S1 + 13008;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 13008, c.A0, _230_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686476u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686476u);
            // ___12tOptionsMenu again, at 13008. With S1 = 4096 this passes 17104.
            ___12tOptionsMenu(c, m);
            var _240_end = c.S1;
            c.A0 = c.S1 + 12868;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 12868, c.A0, _240_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686488u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686488u);
            // ___9tMenuItem is called for three addresses 140 apart: 13008 - 140 = 12868, then
            // 12728 and 12588.
            ___9tMenuItem(c, m);
            var _250_end = c.S1;
            c.A0 = c.S1 + 12728;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 12728, c.A0, _250_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686500u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686500u);
            ___9tMenuItem(c, m);
            var _260_end = c.S1;
            c.A0 = c.S1 + 12588;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 12588, c.A0, _260_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686512u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686512u);
            // After the third ___9tMenuItem at 12588, the walk drops 128 to 12460 for
            // ___12tOptionsMenu.
            ___9tMenuItem(c, m);
            var _270_end = c.S1;
            c.A0 = c.S1 + 12460;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 12460, c.A0, _270_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686524u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686524u);
            ___12tOptionsMenu(c, m);
            var _280_end = c.S1;
            c.A0 = c.S1 + 12416;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 12416, c.A0, _280_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686536u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686536u);
            // Two ___23tMenuItemGoToMenuButton steps at 12416 and 12372 keep the 44-byte drop seen
            // at this callee's first use at 14956.
            ___23tMenuItemGoToMenuButton(c, m);
            var _290_end = c.S1;
            c.A0 = c.S1 + 12372;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 12372, c.A0, _290_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686548u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686548u);
            ___23tMenuItemGoToMenuButton(c, m);
            var _300_end = c.S1;
            c.A0 = c.S1 + 12256;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 12256, c.A0, _300_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686560u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686560u);
            // ___14tInsideBoxMenu covers four addresses 116 apart: 12256, 12140, 12024 and 11908.
            // The first also sits 116 below 12372.
            ___14tInsideBoxMenu(c, m);
            var _310_end = c.S1;
            c.A0 = c.S1 + 12140;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 12140, c.A0, _310_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686572u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686572u);
            ___14tInsideBoxMenu(c, m);
            var _320_end = c.S1;
            c.A0 = c.S1 + 12024;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 12024, c.A0, _320_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686584u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686584u);
            ___14tInsideBoxMenu(c, m);
            var _330_end = c.S1;
            c.A0 = c.S1 + 11908;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11908, c.A0, _330_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686596u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686596u);
            // Last of the four ___14tInsideBoxMenu steps. With S1 = 4096 its A0 is 16004.
            ___14tInsideBoxMenu(c, m);
            var _340_end = c.S1;
            c.A0 = c.S1 + 11860;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11860, c.A0, _340_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686608u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686608u);
            // From here func_8001F628 and func_80024690 alternate in pairs. Each func_8001F628
            // step is 48 below the step before it, and each func_80024690 step is 20 below its
            // func_8001F628. Worked: 11908 - 48 = 11860, 11860 - 20 = 11840, 11840 - 48 = 11792.
            func_8001F628(c, m);
            var _350_end = c.S1;
            c.A0 = c.S1 + 11840;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11840, c.A0, _350_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686620u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686620u);
            // func_80024690 receives the address 20 bytes under the one func_8001F628 received
            // just before.
            func_80024690(c, m);
            var _360_end = c.S1;
            c.A0 = c.S1 + 11792;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11792, c.A0, _360_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686632u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686632u);
            func_8001F628(c, m);
            var _370_end = c.S1;
            c.A0 = c.S1 + 11772;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11772, c.A0, _370_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686644u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686644u);
            // The second pair ends here at 11772, exactly 68 below the first pair's 11840, which
            // is the sum of the 48 and 20 drops.
            func_80024690(c, m);
            var _380_end = c.S1;
            c.A0 = c.S1 + 11724;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11724, c.A0, _380_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686656u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686656u);
            func_8001F628(c, m);
            var _390_end = c.S1;
            c.A0 = c.S1 + 11704;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11704, c.A0, _390_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686668u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686668u);
            func_80024690(c, m);
            var _400_end = c.S1;
            c.A0 = c.S1 + 11656;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11656, c.A0, _400_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686680u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686680u);
            func_8001F628(c, m);
            var _410_end = c.S1;
            c.A0 = c.S1 + 11636;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11636, c.A0, _410_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686692u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686692u);
            func_80024690(c, m);
            var _420_end = c.S1;
            c.A0 = c.S1 + 11588;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11588, c.A0, _420_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686704u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686704u);
            // This func_8001F628 at 11588 opens the fifth of eight func_8001F628/func_80024690
            // pairs, which run from 11860 down to 11364.
            func_8001F628(c, m);
            var _430_end = c.S1;
            c.A0 = c.S1 + 11568;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11568, c.A0, _430_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686716u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686716u);
            func_80024690(c, m);
            var _440_end = c.S1;
            c.A0 = c.S1 + 11520;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11520, c.A0, _440_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686728u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686728u);
            func_8001F628(c, m);
            var _450_end = c.S1;
            c.A0 = c.S1 + 11500;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11500, c.A0, _450_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686740u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686740u);
            func_80024690(c, m);
            var _460_end = c.S1;
            c.A0 = c.S1 + 11452;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11452, c.A0, _460_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686752u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686752u);
            func_8001F628(c, m);
            var _470_end = c.S1;
            c.A0 = c.S1 + 11432;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11432, c.A0, _470_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686764u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686764u);
            func_80024690(c, m);
            var _480_end = c.S1;
            c.A0 = c.S1 + 11384;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11384, c.A0, _480_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686776u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686776u);
            // The eighth and last func_8001F628/func_80024690 pair starts at 11384 and ends at
            // 11364.
            func_8001F628(c, m);
            var _490_end = c.S1;
            c.A0 = c.S1 + 11364;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11364, c.A0, _490_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686788u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686788u);
            func_80024690(c, m);
            var _500_end = c.S1;
            c.A0 = c.S1 + 11324;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11324, c.A0, _500_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686800u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686800u);
            // func_8001F428 takes func_8001F628's place for the next two pairs, and these drop 40
            // instead of 48: 11364 - 40 = 11324, then func_80024690 at 11304; likewise 11264 and
            // 11244.
            func_8001F428(c, m);
            var _510_end = c.S1;
            c.A0 = c.S1 + 11304;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11304, c.A0, _510_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686812u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686812u);
            func_80024690(c, m);
            var _520_end = c.S1;
            c.A0 = c.S1 + 11264;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11264, c.A0, _520_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686824u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686824u);
            // Second func_8001F428 at 11264, 40 below 11304, followed by its func_80024690 at
            // 11244.
            func_8001F428(c, m);
            var _530_end = c.S1;
            c.A0 = c.S1 + 11244;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11244, c.A0, _530_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686836u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686836u);
            func_80024690(c, m);
            var _540_end = c.S1;
            c.A0 = c.S1 + 11116;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11116, c.A0, _540_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686848u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686848u);
            // ___12tOptionsMenu at 11116, 128 below 11244, as with its other uses.
            ___12tOptionsMenu(c, m);
            var _550_end = c.S1;
            c.A0 = c.S1 + 11048;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11048, c.A0, _550_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686860u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686860u);
            // ___20tMenuItemSlidingMenu at 11048 sits 68 below the previous step. Its other use at
            // 10000 sits 72 below 10072, so its drop is not the same at both uses.
            ___20tMenuItemSlidingMenu(c, m);
            var _560_end = c.S1;
            c.A0 = c.S1 + 11004;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 11004, c.A0, _560_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686872u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686872u);
            // func_80024974 at 11004 is 44 below the previous step. Across the walk its drops take
            // several values (44, 48, 36, 32), so its offsets do not follow from a single step
            // size.
            func_80024974(c, m);
            var _570_end = c.S1;
            c.A0 = c.S1 + 10984;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10984, c.A0, _570_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686884u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686884u);
            // func_80023FC4 sits 20 below the previous step, here and at each of its later uses.
            func_80023FC4(c, m);
            var _580_end = c.S1;
            c.A0 = c.S1 + 10856;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10856, c.A0, _580_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686896u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686896u);
            // ___12tOptionsMenu at 10856, 128 below 10984.
            ___12tOptionsMenu(c, m);
            var _590_end = c.S1;
            c.A0 = c.S1 + 10812;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10812, c.A0, _590_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686908u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686908u);
            // Eight func_80024974 steps run from 10812 to 10492, with drops of 44, 48, 48, 48, 44,
            // 44 and 44 between them.
            func_80024974(c, m);
            var _600_end = c.S1;
            c.A0 = c.S1 + 10768;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10768, c.A0, _600_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686920u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686920u);
            func_80024974(c, m);
            var _610_end = c.S1;
            c.A0 = c.S1 + 10720;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10720, c.A0, _610_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686932u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686932u);
            func_80024974(c, m);
            var _620_end = c.S1;
            c.A0 = c.S1 + 10672;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10672, c.A0, _620_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686944u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686944u);
            // Fourth step of that run. With S1 = 4096, 10672 gives 14768.
            func_80024974(c, m);
            var _630_end = c.S1;
            c.A0 = c.S1 + 10624;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10624, c.A0, _630_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686956u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686956u);
            func_80024974(c, m);
            var _640_end = c.S1;
            c.A0 = c.S1 + 10580;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10580, c.A0, _640_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686968u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686968u);
            func_80024974(c, m);
            var _650_end = c.S1;
            c.A0 = c.S1 + 10536;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10536, c.A0, _650_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686980u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686980u);
            func_80024974(c, m);
            var _660_end = c.S1;
            c.A0 = c.S1 + 10492;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10492, c.A0, _660_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147686992u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147686992u);
            func_80024974(c, m);
            var _670_end = c.S1;
            c.A0 = c.S1 + 10472;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10472, c.A0, _670_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687004u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687004u);
            // func_80023FC4 at 10472 ends the func_80024974 run, 20 below 10492.
            func_80023FC4(c, m);
            var _680_end = c.S1;
            c.A0 = c.S1 + 10456;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10456, c.A0, _680_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687016u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687016u);
            // ___13tListIterator at 10456 sits between func_80023FC4 steps, 16 below the one
            // before it.
            ___13tListIterator(c, m);
            var _690_end = c.S1;
            c.A0 = c.S1 + 10436;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10436, c.A0, _690_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687028u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687028u);
            // Six func_80023FC4 steps follow at 20-byte spacing, from 10436 down to 10336.
            func_80023FC4(c, m);
            var _700_end = c.S1;
            c.A0 = c.S1 + 10416;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10416, c.A0, _700_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687040u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687040u);
            func_80023FC4(c, m);
            var _710_end = c.S1;
            c.A0 = c.S1 + 10396;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10396, c.A0, _710_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687052u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687052u);
            func_80023FC4(c, m);
            var _720_end = c.S1;
            c.A0 = c.S1 + 10376;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10376, c.A0, _720_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687064u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687064u);
            func_80023FC4(c, m);
            var _730_end = c.S1;
            c.A0 = c.S1 + 10356;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10356, c.A0, _730_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687076u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687076u);
            func_80023FC4(c, m);
            var _740_end = c.S1;
            c.A0 = c.S1 + 10336;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10336, c.A0, _740_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687088u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687088u);
            // Last of the six func_80023FC4 steps at 10336; the next step drops 128 to 10208 for
            // ___12tOptionsMenu.
            func_80023FC4(c, m);
            var _750_end = c.S1;
            c.A0 = c.S1 + 10208;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10208, c.A0, _750_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687100u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687100u);
            ___12tOptionsMenu(c, m);
            var _760_end = c.S1;
            c.A0 = c.S1 + 10072;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10072, c.A0, _760_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687112u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687112u);
            // ___18tInsideBoxSongMenu is used only at 10072, 136 below 10208.
            ___18tInsideBoxSongMenu(c, m);
            var _770_end = c.S1;
            c.A0 = c.S1 + 10000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 10000, c.A0, _770_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687124u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687124u);
            // Second ___20tMenuItemSlidingMenu, at 10000; with S1 = 4096 this passes 14096.
            ___20tMenuItemSlidingMenu(c, m);
            var _780_end = c.S1;
            c.A0 = c.S1 + 9956;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9956, c.A0, _780_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687136u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687136u);
            // func_80024974 at 9956, 44 below 10000, matching the drop after the first
            // ___20tMenuItemSlidingMenu at 11048.
            func_80024974(c, m);
            var _790_end = c.S1;
            c.A0 = c.S1 + 9900;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9900, c.A0, _790_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687148u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687148u);
            // Five ___29tMenuItemLeftRightAudioSlider steps follow 56 apart: 9956 - 56 = 9900,
            // then 9844, 9788, 9732 and 9676.
            ___29tMenuItemLeftRightAudioSlider(c, m);
            var _800_end = c.S1;
            c.A0 = c.S1 + 9844;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9844, c.A0, _800_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687160u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687160u);
            ___29tMenuItemLeftRightAudioSlider(c, m);
            var _810_end = c.S1;
            c.A0 = c.S1 + 9788;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9788, c.A0, _810_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687172u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687172u);
            ___29tMenuItemLeftRightAudioSlider(c, m);
            var _820_end = c.S1;
            c.A0 = c.S1 + 9732;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9732, c.A0, _820_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687184u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687184u);
            ___29tMenuItemLeftRightAudioSlider(c, m);
            var _830_end = c.S1;
            c.A0 = c.S1 + 9676;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9676, c.A0, _830_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687196u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687196u);
            // Fifth ___29tMenuItemLeftRightAudioSlider at 9676; with S1 = 4096 its A0 is 13772.
            ___29tMenuItemLeftRightAudioSlider(c, m);
            var _840_end = c.S1;
            c.A0 = c.S1 + 9660;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9660, c.A0, _840_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687208u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687208u);
            // ___13tListIterator at 9660, 16 below the last slider step.
            ___13tListIterator(c, m);
            var _850_end = c.S1;
            c.A0 = c.S1 + 9644;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9644, c.A0, _850_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687220u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687220u);
            // func_800245B0 is called for five addresses 16 apart, from 9644 down to 9580.
            func_800245B0(c, m);
            var _860_end = c.S1;
            c.A0 = c.S1 + 9628;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9628, c.A0, _860_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687232u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687232u);
            func_800245B0(c, m);
            var _870_end = c.S1;
            c.A0 = c.S1 + 9612;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9612, c.A0, _870_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687244u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687244u);
            func_800245B0(c, m);
            var _880_end = c.S1;
            c.A0 = c.S1 + 9596;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9596, c.A0, _880_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687256u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687256u);
            func_800245B0(c, m);
            var _890_end = c.S1;
            c.A0 = c.S1 + 9580;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9580, c.A0, _890_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687268u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687268u);
            // Last func_800245B0 at 9580; the next step drops 124 to 9456 for ___9tMenuNFS4.
            func_800245B0(c, m);
            var _900_end = c.S1;
            c.A0 = c.S1 + 9456;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9456, c.A0, _900_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687280u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687280u);
            // ___9tMenuNFS4 at 9456 is followed by six func_8001A674 steps at 9412, 9368, 9324,
            // 9280, 9236 and 9192.
            ___9tMenuNFS4(c, m);
            var _910_end = c.S1;
            c.A0 = c.S1 + 9412;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9412, c.A0, _910_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687292u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687292u);
            func_8001A674(c, m);
            var _920_end = c.S1;
            c.A0 = c.S1 + 9368;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9368, c.A0, _920_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687304u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687304u);
            func_8001A674(c, m);
            var _930_end = c.S1;
            c.A0 = c.S1 + 9324;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9324, c.A0, _930_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687316u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687316u);
            // Third of those six func_8001A674 steps, at 9324, which is 9456 minus three drops of
            // 44.
            func_8001A674(c, m);
            var _940_end = c.S1;
            c.A0 = c.S1 + 9280;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9280, c.A0, _940_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687328u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687328u);
            func_8001A674(c, m);
            var _950_end = c.S1;
            c.A0 = c.S1 + 9236;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9236, c.A0, _950_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687340u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687340u);
            func_8001A674(c, m);
            var _960_end = c.S1;
            c.A0 = c.S1 + 9192;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9192, c.A0, _960_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687352u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687352u);
            func_8001A674(c, m);
            var _970_end = c.S1;
            c.A0 = c.S1 + 9068;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 9068, c.A0, _970_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687364u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687364u);
            // func_8001BA5C at 9068, 124 below 9192.
            func_8001BA5C(c, m);
            var _980_end = c.S1;
            c.A0 = c.S1 + 8936;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8936, c.A0, _980_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687376u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687376u);
            // func_8001BC24 is called for five addresses 132 apart: 8936, 8804, 8672, 8540 and
            // 8408.
            func_8001BC24(c, m);
            var _990_end = c.S1;
            c.A0 = c.S1 + 8804;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8804, c.A0, _990_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687388u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687388u);
            func_8001BC24(c, m);
            var _1000_end = c.S1;
            c.A0 = c.S1 + 8672;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8672, c.A0, _1000_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687400u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687400u);
            func_8001BC24(c, m);
            var _1010_end = c.S1;
            c.A0 = c.S1 + 8540;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8540, c.A0, _1010_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687412u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687412u);
            func_8001BC24(c, m);
            var _1020_end = c.S1;
            c.A0 = c.S1 + 8408;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8408, c.A0, _1020_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687424u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687424u);
            func_8001BC24(c, m);
            var _1030_end = c.S1;
            c.A0 = c.S1 + 8376;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8376, c.A0, _1030_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687436u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687436u);
            // Seven func_80024974 steps run from 8376 to 8184, each 32 apart, a narrower spacing
            // than the run that started at 10812.
            func_80024974(c, m);
            var _1040_end = c.S1;
            c.A0 = c.S1 + 8344;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8344, c.A0, _1040_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687448u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687448u);
            func_80024974(c, m);
            var _1050_end = c.S1;
            c.A0 = c.S1 + 8312;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8312, c.A0, _1050_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687460u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687460u);
            func_80024974(c, m);
            var _1060_end = c.S1;
            c.A0 = c.S1 + 8280;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8280, c.A0, _1060_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687472u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687472u);
            func_80024974(c, m);
            var _1070_end = c.S1;
            c.A0 = c.S1 + 8248;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8248, c.A0, _1070_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687484u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687484u);
            func_80024974(c, m);
            var _1080_end = c.S1;
            c.A0 = c.S1 + 8216;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8216, c.A0, _1080_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687496u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687496u);
            func_80024974(c, m);
            var _1090_end = c.S1;
            c.A0 = c.S1 + 8184;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8184, c.A0, _1090_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687508u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687508u);
            // Last of the seven, at 8184; with S1 = 4096 this passes 12280.
            func_80024974(c, m);
            var _1100_end = c.S1;
            c.A0 = c.S1 + 8168;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8168, c.A0, _1100_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687520u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687520u);
            // Two ___13tListIterator steps follow each other at 8168 and 8152, each 16 below the
            // step before.
            ___13tListIterator(c, m);
            var _1110_end = c.S1;
            c.A0 = c.S1 + 8152;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8152, c.A0, _1110_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687532u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687532u);
            ___13tListIterator(c, m);
            var _1120_end = c.S1;
            c.A0 = c.S1 + 8132;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8132, c.A0, _1120_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687544u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687544u);
            // Two func_80023FC4 steps at 8132 and 8112 keep the usual 20-byte drop for this
            // callee.
            func_80023FC4(c, m);
            var _1130_end = c.S1;
            c.A0 = c.S1 + 8112;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 8112, c.A0, _1130_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687556u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687556u);
            func_80023FC4(c, m);
            var _1140_end = c.S1;
            c.A0 = c.S1 + 7988;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7988, c.A0, _1140_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687568u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687568u);
            // ___9tMenuNFS4 at 7988 is followed by three func_8001A674 steps at 7944, 7900 and
            // 7856.
            ___9tMenuNFS4(c, m);
            var _1150_end = c.S1;
            c.A0 = c.S1 + 7944;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7944, c.A0, _1150_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687580u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687580u);
            func_8001A674(c, m);
            var _1160_end = c.S1;
            c.A0 = c.S1 + 7900;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7900, c.A0, _1160_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687592u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687592u);
            func_8001A674(c, m);
            var _1170_end = c.S1;
            c.A0 = c.S1 + 7856;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7856, c.A0, _1170_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687604u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687604u);
            func_8001A674(c, m);
            var _1180_end = c.S1;
            c.A0 = c.S1 + 7732;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7732, c.A0, _1180_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687616u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687616u);
            // ___9tMenuNFS4 at 7732 starts a mixed group: func_8001A674 at 7688, func_8001AA00 at
            // 7648 and ___16tListIteratorCar at 7620.
            ___9tMenuNFS4(c, m);
            var _1190_end = c.S1;
            c.A0 = c.S1 + 7688;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7688, c.A0, _1190_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687628u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687628u);
            func_8001A674(c, m);
            var _1200_end = c.S1;
            c.A0 = c.S1 + 7648;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7648, c.A0, _1200_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687640u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687640u);
            func_8001AA00(c, m);
            var _1210_end = c.S1;
            c.A0 = c.S1 + 7620;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7620, c.A0, _1210_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687652u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687652u);
            // ___16tListIteratorCar at 7620 sits 28 below the previous step. Its later uses at
            // 7268, 6612, 5216, 4812 and 4460 are also 28 below their predecessors.
            ___16tListIteratorCar(c, m);
            var _1220_end = c.S1;
            c.A0 = c.S1 + 7496;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7496, c.A0, _1220_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687664u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687664u);
            // ___9tMenuNFS4 at 7496 leads two func_8001A674 steps at 7452 and 7408, then two
            // func_8001AA00 steps at 7368 and 7328.
            ___9tMenuNFS4(c, m);
            var _1230_end = c.S1;
            c.A0 = c.S1 + 7452;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7452, c.A0, _1230_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687676u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687676u);
            func_8001A674(c, m);
            var _1240_end = c.S1;
            c.A0 = c.S1 + 7408;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7408, c.A0, _1240_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687688u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687688u);
            func_8001A674(c, m);
            var _1250_end = c.S1;
            c.A0 = c.S1 + 7368;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7368, c.A0, _1250_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687700u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687700u);
            func_8001AA00(c, m);
            var _1260_end = c.S1;
            c.A0 = c.S1 + 7328;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7328, c.A0, _1260_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687712u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687712u);
            func_8001AA00(c, m);
            var _1270_end = c.S1;
            c.A0 = c.S1 + 7296;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7296, c.A0, _1270_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687724u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687724u);
            // ___21tListIteratorCarColor at 7296 is 32 below 7328. Its other use, at 4488, is also
            // 32 below 4520, and in both places ___16tListIteratorCar follows 28 lower.
            ___21tListIteratorCarColor(c, m);
            var _1280_end = c.S1;
            c.A0 = c.S1 + 7268;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7268, c.A0, _1280_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687736u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687736u);
            ___16tListIteratorCar(c, m);
            var _1290_end = c.S1;
            c.A0 = c.S1 + 7144;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7144, c.A0, _1290_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687748u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687748u);
            ___9tMenuNFS4(c, m);
            var _1300_end = c.S1;
            c.A0 = c.S1 + 7100;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7100, c.A0, _1300_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687760u);
            func_8001A674(c, m);
            var _1310_end = c.S1;
            c.A0 = c.S1 + 7056;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 7056, c.A0, _1310_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687772u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687772u);
            func_8001A674(c, m);
            var _1320_end = c.S1;
            c.A0 = c.S1 + 6932;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6932, c.A0, _1320_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687784u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687784u);
            // func_8001B808 at 6932 is 124 below 7056. From here a group of func_8001B808,
            // func_8001AA00 and func_8001A674 repeats with drops of 124, 40 and 44. Worked: 6932,
            // 6892, 6848, then 6724, 6684, 6640.
            func_8001B808(c, m);
            var _1330_end = c.S1;
            c.A0 = c.S1 + 6892;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6892, c.A0, _1330_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687796u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687796u);
            func_8001AA00(c, m);
            var _1340_end = c.S1;
            c.A0 = c.S1 + 6848;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6848, c.A0, _1340_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687808u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687808u);
            func_8001A674(c, m);
            var _1350_end = c.S1;
            c.A0 = c.S1 + 6724;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6724, c.A0, _1350_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687820u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687820u);
            func_8001B808(c, m);
            var _1360_end = c.S1;
            c.A0 = c.S1 + 6684;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6684, c.A0, _1360_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687832u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687832u);
            func_8001AA00(c, m);
            var _1370_end = c.S1;
            c.A0 = c.S1 + 6640;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6640, c.A0, _1370_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687844u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687844u);
            func_8001A674(c, m);
            var _1380_end = c.S1;
            c.A0 = c.S1 + 6612;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6612, c.A0, _1380_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687856u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687856u);
            // ___16tListIteratorCar at 6612 breaks the func_8001B808 groups for one step before
            // they resume at 6488.
            ___16tListIteratorCar(c, m);
            var _1390_end = c.S1;
            c.A0 = c.S1 + 6488;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6488, c.A0, _1390_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687868u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687868u);
            // The func_8001B808 group resumes at 6488, 124 below 6612, followed by 6448 and 6404.
            func_8001B808(c, m);
            var _1400_end = c.S1;
            c.A0 = c.S1 + 6448;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6448, c.A0, _1400_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687880u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687880u);
            func_8001AA00(c, m);
            var _1410_end = c.S1;
            c.A0 = c.S1 + 6404;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6404, c.A0, _1410_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687892u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687892u);
            func_8001A674(c, m);
            var _1420_end = c.S1;
            c.A0 = c.S1 + 6280;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6280, c.A0, _1420_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687904u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687904u);
            func_8001B808(c, m);
            var _1430_end = c.S1;
            c.A0 = c.S1 + 6240;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6240, c.A0, _1430_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687916u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687916u);
            func_8001AA00(c, m);
            var _1440_end = c.S1;
            c.A0 = c.S1 + 6196;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6196, c.A0, _1440_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687928u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687928u);
            func_8001A674(c, m);
            var _1450_end = c.S1;
            c.A0 = c.S1 + 6072;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6072, c.A0, _1450_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687940u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687940u);
            func_8001B808(c, m);
            var _1460_end = c.S1;
            c.A0 = c.S1 + 6032;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 6032, c.A0, _1460_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687952u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687952u);
            // This group has two func_8001AA00 steps, at 6032 and 5992, between func_8001B808 at
            // 6072 and func_8001A674 at 5948.
            func_8001AA00(c, m);
            var _1470_end = c.S1;
            c.A0 = c.S1 + 5992;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5992, c.A0, _1470_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687964u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687964u);
            func_8001AA00(c, m);
            var _1480_end = c.S1;
            c.A0 = c.S1 + 5948;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5948, c.A0, _1480_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687976u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687976u);
            func_8001A674(c, m);
            var _1490_end = c.S1;
            c.A0 = c.S1 + 5824;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5824, c.A0, _1490_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147687988u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147687988u);
            // func_8001B808 at 5824 opens the last group of this kind, again with two
            // func_8001AA00 steps (5784 and 5744) before func_8001A674 at 5700.
            func_8001B808(c, m);
            var _1500_end = c.S1;
            c.A0 = c.S1 + 5784;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5784, c.A0, _1500_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688000u);
            func_8001AA00(c, m);
            var _1510_end = c.S1;
            c.A0 = c.S1 + 5744;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5744, c.A0, _1510_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688012u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688012u);
            func_8001AA00(c, m);
            var _1520_end = c.S1;
            c.A0 = c.S1 + 5700;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5700, c.A0, _1520_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688024u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688024u);
            func_8001A674(c, m);
            var _1530_end = c.S1;
            c.A0 = c.S1 + 5576;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5576, c.A0, _1530_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688036u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688036u);
            // Two ___9tMenuNFS4 steps follow each other at 5576 and 5452, each 124 below the step
            // before.
            ___9tMenuNFS4(c, m);
            var _1540_end = c.S1;
            c.A0 = c.S1 + 5452;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5452, c.A0, _1540_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688048u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688048u);
            ___9tMenuNFS4(c, m);
            var _1550_end = c.S1;
            c.A0 = c.S1 + 5412;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5412, c.A0, _1550_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688060u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688060u);
            // From 5412 down to 5244, func_8001AA00 and func_8001A674 steps follow in the order
            // 5412, 5368, 5328, 5288, 5244, with drops of 40 before each func_8001AA00 and 44
            // before each func_8001A674.
            func_8001AA00(c, m);
            var _1560_end = c.S1;
            c.A0 = c.S1 + 5368;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5368, c.A0, _1560_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688072u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688072u);
            func_8001A674(c, m);
            var _1570_end = c.S1;
            c.A0 = c.S1 + 5328;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5328, c.A0, _1570_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688084u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688084u);
            func_8001AA00(c, m);
            var _1580_end = c.S1;
            c.A0 = c.S1 + 5288;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5288, c.A0, _1580_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688096u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688096u);
            func_8001AA00(c, m);
            var _1590_end = c.S1;
            c.A0 = c.S1 + 5244;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5244, c.A0, _1590_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688108u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688108u);
            func_8001A674(c, m);
            var _1600_end = c.S1;
            c.A0 = c.S1 + 5216;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5216, c.A0, _1600_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688120u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688120u);
            // ___16tListIteratorCar at 5216, 28 below 5244.
            ___16tListIteratorCar(c, m);
            var _1610_end = c.S1;
            c.A0 = c.S1 + 5092;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 5092, c.A0, _1610_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688132u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688132u);
            // ___9tMenuNFS4 is called at 5092 and again at 4968, followed by func_8001A674 at 4924
            // and 4880.
            ___9tMenuNFS4(c, m);
            var _1620_end = c.S1;
            c.A0 = c.S1 + 4968;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4968, c.A0, _1620_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688144u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688144u);
            ___9tMenuNFS4(c, m);
            var _1630_end = c.S1;
            c.A0 = c.S1 + 4924;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4924, c.A0, _1630_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688156u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688156u);
            func_8001A674(c, m);
            var _1640_end = c.S1;
            c.A0 = c.S1 + 4880;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4880, c.A0, _1640_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688168u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688168u);
            func_8001A674(c, m);
            var _1650_end = c.S1;
            c.A0 = c.S1 + 4840;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4840, c.A0, _1650_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688180u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688180u);
            func_8001AA00(c, m);
            var _1660_end = c.S1;
            c.A0 = c.S1 + 4812;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4812, c.A0, _1660_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688192u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688192u);
            // ___16tListIteratorCar at 4812, 28 below the func_8001AA00 step at 4840.
            ___16tListIteratorCar(c, m);
            var _1670_end = c.S1;
            c.A0 = c.S1 + 4688;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4688, c.A0, _1670_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688204u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688204u);
            // ___9tMenuNFS4 at 4688 leads func_8001A674 at 4644, func_8001AA00 at 4604 and 4564,
            // then func_8001A674 at 4520.
            ___9tMenuNFS4(c, m);
            var _1680_end = c.S1;
            c.A0 = c.S1 + 4644;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4644, c.A0, _1680_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688216u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688216u);
            func_8001A674(c, m);
            var _1690_end = c.S1;
            c.A0 = c.S1 + 4604;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4604, c.A0, _1690_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688228u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688228u);
            func_8001AA00(c, m);
            var _1700_end = c.S1;
            c.A0 = c.S1 + 4564;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4564, c.A0, _1700_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688240u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688240u);
            func_8001AA00(c, m);
            var _1710_end = c.S1;
            c.A0 = c.S1 + 4520;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4520, c.A0, _1710_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688252u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688252u);
            func_8001A674(c, m);
            var _1720_end = c.S1;
            c.A0 = c.S1 + 4488;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4488, c.A0, _1720_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688264u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688264u);
            // Second ___21tListIteratorCarColor, at 4488; with S1 = 4096 its A0 is 8584.
            ___21tListIteratorCarColor(c, m);
            var _1730_end = c.S1;
            c.A0 = c.S1 + 4460;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4460, c.A0, _1730_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688276u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688276u);
            ___16tListIteratorCar(c, m);
            var _1740_end = c.S1;
            c.A0 = c.S1 + 4336;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4336, c.A0, _1740_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688288u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688288u);
            // ___9tMenuNFS4 at 4336, followed by a single func_8001A674 at 4292.
            ___9tMenuNFS4(c, m);
            var _1750_end = c.S1;
            c.A0 = c.S1 + 4292;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4292, c.A0, _1750_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688300u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688300u);
            func_8001A674(c, m);
            var _1760_end = c.S1;
            c.A0 = c.S1 + 4164;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4164, c.A0, _1760_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688312u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688312u);
            // ___12tOptionsMenu at 4164, 128 below 4292, like its other uses.
            ___12tOptionsMenu(c, m);
            var _1770_end = c.S1;
            c.A0 = c.S1 + 4120;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 4120, c.A0, _1770_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688324u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688324u);
            func_8001A674(c, m);
            var _1780_end = c.S1;
            c.A0 = c.S1 + 3988;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3988, c.A0, _1780_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688336u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688336u);
            // func_8001BC24 at 3988 is 132 below 4120, the same drop as the five func_8001BC24
            // steps starting at 8936.
            func_8001BC24(c, m);
            var _1790_end = c.S1;
            c.A0 = c.S1 + 3952;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3952, c.A0, _1790_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688348u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688348u);
            // Seven func_80024974 steps run from 3952 to 3744: the first five each drop 36 (3952,
            // 3916, 3880, 3844, 3808), and the last two drop 32 (3776, 3744).
            func_80024974(c, m);
            var _1800_end = c.S1;
            c.A0 = c.S1 + 3916;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3916, c.A0, _1800_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688360u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688360u);
            func_80024974(c, m);
            var _1810_end = c.S1;
            c.A0 = c.S1 + 3880;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3880, c.A0, _1810_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688372u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688372u);
            func_80024974(c, m);
            var _1820_end = c.S1;
            c.A0 = c.S1 + 3844;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3844, c.A0, _1820_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688384u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688384u);
            func_80024974(c, m);
            var _1830_end = c.S1;
            c.A0 = c.S1 + 3808;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3808, c.A0, _1830_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688396u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688396u);
            func_80024974(c, m);
            var _1840_end = c.S1;
            c.A0 = c.S1 + 3776;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3776, c.A0, _1840_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688408u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688408u);
            func_80024974(c, m);
            var _1850_end = c.S1;
            c.A0 = c.S1 + 3744;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3744, c.A0, _1850_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688420u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688420u);
            func_80024974(c, m);
            var _1860_end = c.S1;
            c.A0 = c.S1 + 3728;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3728, c.A0, _1860_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688432u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688432u);
            // ___13tListIterator at 3728 is its last use, again 16 below the step before.
            ___13tListIterator(c, m);
            var _1870_end = c.S1;
            c.A0 = c.S1 + 3708;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3708, c.A0, _1870_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688444u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688444u);
            // Six func_80023FC4 steps follow 20 apart, from 3708 down to 3608, matching the run
            // from 10436 to 10336.
            func_80023FC4(c, m);
            var _1880_end = c.S1;
            c.A0 = c.S1 + 3688;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3688, c.A0, _1880_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688456u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688456u);
            func_80023FC4(c, m);
            var _1890_end = c.S1;
            c.A0 = c.S1 + 3668;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3668, c.A0, _1890_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688468u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688468u);
            func_80023FC4(c, m);
            var _1900_end = c.S1;
            c.A0 = c.S1 + 3648;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3648, c.A0, _1900_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688480u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688480u);
            func_80023FC4(c, m);
            var _1910_end = c.S1;
            c.A0 = c.S1 + 3628;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3628, c.A0, _1910_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688492u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688492u);
            func_80023FC4(c, m);
            var _1920_end = c.S1;
            c.A0 = c.S1 + 3608;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3608, c.A0, _1920_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688504u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688504u);
            func_80023FC4(c, m);
            var _1930_end = c.S1;
            c.A0 = c.S1 + 3484;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3484, c.A0, _1930_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688516u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688516u);
            // Two ___9tMenuNFS4 steps at 3484 and 3360 lead to func_8001A674 at 3316,
            // func_8001AA00 at 3276 and func_8001A674 at 3232.
            ___9tMenuNFS4(c, m);
            var _1940_end = c.S1;
            c.A0 = c.S1 + 3360;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3360, c.A0, _1940_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688528u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688528u);
            ___9tMenuNFS4(c, m);
            var _1950_end = c.S1;
            c.A0 = c.S1 + 3316;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3316, c.A0, _1950_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688540u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688540u);
            func_8001A674(c, m);
            var _1960_end = c.S1;
            c.A0 = c.S1 + 3276;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3276, c.A0, _1960_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688552u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688552u);
            func_8001AA00(c, m);
            var _1970_end = c.S1;
            c.A0 = c.S1 + 3232;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3232, c.A0, _1970_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688564u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688564u);
            func_8001A674(c, m);
            var _1980_end = c.S1;
            c.A0 = c.S1 + 3208;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3208, c.A0, _1980_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688576u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688576u);
            // ___18tListIteratorTrack is used only at 3208, 24 below 3232.
            ___18tListIteratorTrack(c, m);
            var _1990_end = c.S1;
            c.A0 = c.S1 + 3084;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 3084, c.A0, _1990_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688588u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688588u);
            // ___9tMenuNFS4 at 3084 and again at 2960, each 124 below the step before.
            ___9tMenuNFS4(c, m);
            var _2000_end = c.S1;
            c.A0 = c.S1 + 2960;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2960, c.A0, _2000_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688600u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688600u);
            ___9tMenuNFS4(c, m);
            var _2010_end = c.S1;
            c.A0 = c.S1 + 2920;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2920, c.A0, _2010_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688612u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688612u);
            // Five func_8001AA00 steps follow in a row, 40 apart, at 2920, 2880, 2840, 2800 and
            // 2760.
            func_8001AA00(c, m);
            var _2020_end = c.S1;
            c.A0 = c.S1 + 2880;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2880, c.A0, _2020_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688624u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688624u);
            func_8001AA00(c, m);
            var _2030_end = c.S1;
            c.A0 = c.S1 + 2840;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2840, c.A0, _2030_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688636u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688636u);
            func_8001AA00(c, m);
            var _2040_end = c.S1;
            c.A0 = c.S1 + 2800;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2800, c.A0, _2040_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688648u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688648u);
            func_8001AA00(c, m);
            var _2050_end = c.S1;
            c.A0 = c.S1 + 2760;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2760, c.A0, _2050_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688660u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688660u);
            func_8001AA00(c, m);
            var _2060_end = c.S1;
            c.A0 = c.S1 + 2716;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2716, c.A0, _2060_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688672u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688672u);
            // func_8001A674 at 2716, 44 below the last func_8001AA00 at 2760.
            func_8001A674(c, m);
            var _2070_end = c.S1;
            c.A0 = c.S1 + 2592;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2592, c.A0, _2070_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688684u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688684u);
            // ___9tMenuNFS4 at 2592 leads three func_8001A674 steps at 2548, 2504 and 2460.
            ___9tMenuNFS4(c, m);
            var _2080_end = c.S1;
            c.A0 = c.S1 + 2548;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2548, c.A0, _2080_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688696u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688696u);
            func_8001A674(c, m);
            var _2090_end = c.S1;
            c.A0 = c.S1 + 2504;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2504, c.A0, _2090_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688708u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688708u);
            func_8001A674(c, m);
            var _2100_end = c.S1;
            c.A0 = c.S1 + 2460;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2460, c.A0, _2100_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688720u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688720u);
            func_8001A674(c, m);
            var _2110_end = c.S1;
            c.A0 = c.S1 + 2336;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2336, c.A0, _2110_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688732u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688732u);
            // ___9tMenuNFS4 at 2336 leads four func_8001A674 steps at 2292, 2248, 2204 and 2160.
            ___9tMenuNFS4(c, m);
            var _2120_end = c.S1;
            c.A0 = c.S1 + 2292;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2292, c.A0, _2120_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688744u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688744u);
            func_8001A674(c, m);
            var _2130_end = c.S1;
            c.A0 = c.S1 + 2248;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2248, c.A0, _2130_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688756u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688756u);
            func_8001A674(c, m);
            var _2140_end = c.S1;
            c.A0 = c.S1 + 2204;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2204, c.A0, _2140_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688768u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688768u);
            func_8001A674(c, m);
            var _2150_end = c.S1;
            c.A0 = c.S1 + 2160;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2160, c.A0, _2150_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688780u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688780u);
            func_8001A674(c, m);
            var _2160_end = c.S1;
            c.A0 = c.S1 + 2036;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 2036, c.A0, _2160_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688792u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688792u);
            // ___9tMenuNFS4 at 2036 is followed by func_8001AA00 at 1996, func_8001A674 at 1952
            // and ___23tListIteratorTournament at 1932.
            ___9tMenuNFS4(c, m);
            var _2170_end = c.S1;
            c.A0 = c.S1 + 1996;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1996, c.A0, _2170_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688804u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688804u);
            func_8001AA00(c, m);
            var _2180_end = c.S1;
            c.A0 = c.S1 + 1952;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1952, c.A0, _2180_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688816u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688816u);
            func_8001A674(c, m);
            var _2190_end = c.S1;
            c.A0 = c.S1 + 1932;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1932, c.A0, _2190_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688828u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688828u);
            // ___23tListIteratorTournament at 1932 sits 20 below the previous step; its second use
            // at 1704 is also 20 below 1724.
            ___23tListIteratorTournament(c, m);
            var _2200_end = c.S1;
            c.A0 = c.S1 + 1808;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1808, c.A0, _2200_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688840u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688840u);
            ___9tMenuNFS4(c, m);
            var _2210_end = c.S1;
            c.A0 = c.S1 + 1768;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1768, c.A0, _2210_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688852u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688852u);
            func_8001AA00(c, m);
            var _2220_end = c.S1;
            c.A0 = c.S1 + 1724;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1724, c.A0, _2220_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688864u);
            func_8001A674(c, m);
            var _2230_end = c.S1;
            c.A0 = c.S1 + 1704;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1704, c.A0, _2230_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688876u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688876u);
            // Second ___23tListIteratorTournament, at 1704; with S1 = 4096 this passes 5800.
            ___23tListIteratorTournament(c, m);
            var _2240_end = c.S1;
            c.A0 = c.S1 + 1580;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1580, c.A0, _2240_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688888u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688888u);
            ___9tMenuNFS4(c, m);
            var _2250_end = c.S1;
            c.A0 = c.S1 + 1536;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1536, c.A0, _2250_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688900u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688900u);
            func_8001A674(c, m);
            var _2260_end = c.S1;
            c.A0 = c.S1 + 1492;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1492, c.A0, _2260_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688912u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688912u);
            func_8001A674(c, m);
            var _2270_end = c.S1;
            c.A0 = c.S1 + 1368;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1368, c.A0, _2270_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688924u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688924u);
            // ___9tMenuNFS4 at 1368 leads three func_8001A674 steps at 1324, 1280 and 1236.
            ___9tMenuNFS4(c, m);
            var _2280_end = c.S1;
            c.A0 = c.S1 + 1324;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1324, c.A0, _2280_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688936u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688936u);
            func_8001A674(c, m);
            var _2290_end = c.S1;
            c.A0 = c.S1 + 1280;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1280, c.A0, _2290_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688948u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688948u);
            func_8001A674(c, m);
            var _2300_end = c.S1;
            c.A0 = c.S1 + 1236;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1236, c.A0, _2300_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688960u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688960u);
            func_8001A674(c, m);
            var _2310_end = c.S1;
            c.A0 = c.S1 + 1112;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1112, c.A0, _2310_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688972u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688972u);
            // ___9tMenuNFS4 at 1112 leads five func_8001A674 steps, from 1068 down to 892.
            ___9tMenuNFS4(c, m);
            var _2320_end = c.S1;
            c.A0 = c.S1 + 1068;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1068, c.A0, _2320_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688984u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688984u);
            func_8001A674(c, m);
            var _2330_end = c.S1;
            c.A0 = c.S1 + 1024;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 1024, c.A0, _2330_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147688996u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147688996u);
            func_8001A674(c, m);
            var _2340_end = c.S1;
            c.A0 = c.S1 + 980;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 980, c.A0, _2340_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689008u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689008u);
            func_8001A674(c, m);
            var _2350_end = c.S1;
            c.A0 = c.S1 + 936;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 936, c.A0, _2350_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689020u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689020u);
            func_8001A674(c, m);
            var _2360_end = c.S1;
            c.A0 = c.S1 + 892;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 892, c.A0, _2360_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689032u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689032u);
            func_8001A674(c, m);
            var _2370_end = c.S1;
            c.A0 = c.S1 + 768;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 768, c.A0, _2370_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689044u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689044u);
            // ___9tMenuNFS4 at 768 leads three func_8001A674 steps at 724, 680 and 636.
            ___9tMenuNFS4(c, m);
            var _2380_end = c.S1;
            c.A0 = c.S1 + 724;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 724, c.A0, _2380_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689056u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689056u);
            func_8001A674(c, m);
            var _2390_end = c.S1;
            c.A0 = c.S1 + 680;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 680, c.A0, _2390_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689068u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689068u);
            func_8001A674(c, m);
            var _2400_end = c.S1;
            c.A0 = c.S1 + 636;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 636, c.A0, _2400_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689080u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689080u);
            func_8001A674(c, m);
            var _2410_end = c.S1;
            c.A0 = c.S1 + 512;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 512, c.A0, _2410_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689092u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689092u);
            // func_8001BA5C at 512 is its last use, 124 below 636; with S1 = 4096 this passes
            // 4608.
            func_8001BA5C(c, m);
            var _2420_end = c.S1;
            c.A0 = c.S1 + 388;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 388, c.A0, _2420_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689104u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689104u);
            // ___9tMenuNFS4 at 388 leads func_8001A674 at 344 and 300.
            ___9tMenuNFS4(c, m);
            var _2430_end = c.S1;
            c.A0 = c.S1 + 344;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 344, c.A0, _2430_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689116u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689116u);
            func_8001A674(c, m);
            var _2440_end = c.S1;
            c.A0 = c.S1 + 300;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 300, c.A0, _2440_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689128u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689128u);
            func_8001A674(c, m);
            var _2450_end = c.S1;
            c.A0 = c.S1 + 176;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 176, c.A0, _2450_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689140u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689140u);
            // ___9tMenuNFS4 at 176 is the last ___9tMenuNFS4 step, leading func_8001A674 at 132,
            // 88 and 44.
            ___9tMenuNFS4(c, m);
            var _2460_end = c.S1;
            c.A0 = c.S1 + 132;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 132, c.A0, _2460_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689152u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689152u);
            func_8001A674(c, m);
            var _2470_end = c.S1;
            c.A0 = c.S1 + 88;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 88, c.A0, _2470_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689164u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689164u);
            // func_8001A674 at 88; with S1 = 4096 this passes 4184.
            func_8001A674(c, m);
            var _2480_end = c.S1;
            c.A0 = c.S1 + 44;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 17, 44, c.A0, _2480_end);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689176u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689176u);
            func_8001A674(c, m);
            // The final offset is 0, so A0 is a plain copy of S1, tracked with Move instead of
            // Addi, and no *_end local is needed. Worked: S1 = 4096 gives A0 = 4096, 44 below the
            // previous step.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 17, c.A0);
            c.A1 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, 2);
            c.RA = 2147689188u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, 2147689188u);
            // Last unconditional step: func_8001A674 receives the base itself, completing the walk
            // from S1+15000 to S1+0.
            func_8001A674(c, m);
            // _2490_end holds S0 before the mask, so the tracker's Andi gets the source value.
            var _2490_end = c.S0;
            // Andi with 1 keeps only the lowest bit of the incoming A1. Worked: 2 (binary 10)
            // becomes 0 and 3 becomes 1. Overwriting S0 is harmless because the caller's S0 is
            // reloaded from the stack below.
            c.S0 &= 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(16, 16, 1, c.S0, _2490_end);
            // When the bit is 0, control goes straight to the restore sequence, and no call
            // follows the walk.
            if (c.S0 != 0)
            {
                // The conditional call gets the base itself, the same address the last step of the
                // walk received.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 17, c.A0);
                // This RA constant is set only when the conditional call is taken.
                c.RA = 2147689208u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, 2147689208u);
                // The callee belongs to the nfs4_nfs4 class, not to nfs4_front. A1 is not set on
                // this path, so it sees A1 as the last func_8001A674 call left it.
                nfs4_nfs4.func_800A4910(c, m);
            }
            // RA is reloaded from SP+24. This returns the caller's value only if SP is back at the
            // frame made on entry, that is, if every callee returned with SP unchanged.
            c.RA = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(0x1F, c.SP + 24, c.RA);
            // S1 is reloaded after its last use as the base, so the caller gets its own S1 back.
            c.S1 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            // Reloading S0 replaces the masked bit with the caller's value saved on entry.
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // _4890_end keeps SP before the frame is released, for the tracker's Addi.
            var _4890_end = c.SP;
            // Releasing the 32-byte frame returns SP to its entry value, for example 7968 back to
            // 8000. The method returns void, so all of its effects stay in guest registers and
            // memory.
            c.SP += 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x1D, 0x1D, 32, c.SP, _4890_end);
        }
    }
}
