/*
 * Runs one update step for a state object whose pointer arrives in A0 and whose word at offset 0
 * points at a car record. The nonzero or zero word at offset 92 chooses between an active pass and
 * a reset pass. The active pass calls AIWorld_ApxSplineDistance__FP8Car_tObji, sets a flag and a
 * sign on the car, then calls AI_GenericBeginCycle, AI_GenericCycle and AI_GenericEndCycle in that
 * order. The reset pass zeroes or reloads car fields from the state object. When Pgxp.CpuTracking
 * is on, every register and memory step is mirrored into PgxpCpu. The second method sends slot 393
 * to a registered hook or else to its _Orig body.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Arguments and results travel through registers and memory, not C# parameters: A0 holds the
    /// state object pointer on entry, and every result is a store through ps. PgxpCpu calls use
    /// MIPS register numbers (29 SP, 16 S0, 31 RA, 4 A0, 2 V0), so the tracker sees the same values
    /// the code produced.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Execute__15AIState_Offroad_Orig(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory; any other IMemory throws InvalidCastException here.
        PSMemory ps = (PSMemory)m;
        uint _sp0 = c.SP;
        // Opens a 40-byte frame: S0 is saved at SP+32, RA at SP+36, and SP+16..27 is a 12-byte
        // scratch area that the reset pass uses.
        c.SP -= 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, _sp0); }
        ps.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
        // S0 keeps the state object pointer across the calls below because A0 is overwritten for
        // each callee; the car pointer at S0+0 is reloaded before each use.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        ps.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
        // The word at offset 92 selects the path: any nonzero value runs the active update, and
        // zero runs the reset.
        c.V0 = ps.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 92u, c.V0); }
        if (c.V0 != 0)
        {
            uint _sp2 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, _sp2); }
            // Arguments for the distance call: A0 is the car pointer from offset 0 and A1 is the
            // word at offset 72; the result comes back in V0.
            c.A0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            c.A1 = ps.ReadU32(c.S0 + 72u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 72u, c.A1); }
            // RA gets a fixed value before each call, as the calling convention expects; the
            // caller's return address is restored from the frame at exit.
            c.RA = 2147949756u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIWorld_ApxSplineDistance__FP8Car_tObji(c, m);
            c.A0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            c.V1 = ps.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 96u, c.V1); }
            // The distance result is stored at offset 88, and the word at offset 96 is copied to
            // car+1372. The positive branch below reads car+1372 back, so this store must come
            // first.
            ps.WriteU32(c.S0 + 88u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 88u, c.V0); }
            ps.WriteU32(c.A0 + 1372u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 1372u, c.V1); }
            c.V0 = ps.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 88u, c.V0); }
            // Signed test: 0, or any value with the top bit set, counts as not positive. For
            // example, a result of 0 sets car+1360 to 1 and leaves car+1372 as copied.
            if ((int)c.V0 <= 0)
            {
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V1 = ps.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, c.V1); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                ps.WriteU32(c.V1 + 1360u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 1360u, c.V0); }
            }
            else
            {
                // Positive result: car+1360 becomes 0xFFFFFFFF (-1) and car+1372 is negated. For
                // example, 3 copied from offset 96 becomes 0xFFFFFFFD (-3), and 0 stays 0.
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V1 = ps.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, c.V1); }
                ps.WriteU32(c.V1 + 1360u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 1360u, c.V0); }
                c.V1 = ps.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, c.V1); }
                c.V0 = ps.ReadU32(c.V1 + 1372u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 1372u, c.V0); }
                uint _sp10 = 0u, _sp11 = c.V0;
                c.V0 = 0u - c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, _sp10, _sp11); }
                ps.WriteU32(c.V1 + 1372u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 1372u, c.V0); }
            }
            // The three cycle calls run in begin, cycle, end order, and each gets the car pointer
            // reloaded from offset 0.
            c.A0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            c.RA = 2147949852u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AI_GenericBeginCycle__FP8Car_tObj(c, m);
            c.A0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            c.RA = 2147949864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AI_GenericCycle__FP8Car_tObj(c, m);
            c.A0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            c.RA = 2147949876u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AI_GenericEndCycle__FP8Car_tObj(c, m);
            // After the cycle, the words at offsets 76, 80 and 84 are copied to car+1800, +1804
            // and +1808.
            c.V0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            c.A3 = ps.ReadU32(c.S0 + 76u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S0 + 76u, c.A3); }
            c.T0 = ps.ReadU32(c.S0 + 80u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.S0 + 80u, c.T0); }
            c.T1 = ps.ReadU32(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.S0 + 84u, c.T1); }
            ps.WriteU32(c.V0 + 1800u, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V0 + 1800u, c.A3); }
            ps.WriteU32(c.V0 + 1804u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V0 + 1804u, c.T0); }
            ps.WriteU32(c.V0 + 1808u, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V0 + 1808u, c.T1); }
        }
        else
        {
            uint _sp1 = c.SP;
            // Reset pass: memset zeroes 12 bytes at SP+16, giving three zero words that are then
            // copied into car+172..180 and car+276..284.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, _sp1); }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A2 = 12u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 2147949548u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            memset(c, m);
            c.V0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            c.A3 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 16u, c.A3); }
            c.T0 = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 20u, c.T0); }
            c.T1 = ps.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 24u, c.T1); }
            ps.WriteU32(c.V0 + 172u, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V0 + 172u, c.A3); }
            ps.WriteU32(c.V0 + 176u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V0 + 176u, c.T0); }
            ps.WriteU32(c.V0 + 180u, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V0 + 180u, c.T1); }
            c.V0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            c.A3 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 16u, c.A3); }
            c.T0 = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 20u, c.T0); }
            c.T1 = ps.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 24u, c.T1); }
            ps.WriteU32(c.V0 + 276u, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V0 + 276u, c.A3); }
            ps.WriteU32(c.V0 + 280u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V0 + 280u, c.T0); }
            ps.WriteU32(c.V0 + 284u, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V0 + 284u, c.T1); }
            // Clears car+1372, which the active pass fills from offset 96.
            c.V0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            ps.WriteU32(c.V0 + 1372u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 1372u, 0u); }
            // The words at offsets 12, 16 and 20 go to car+160..168. V1 is set to S0+24 as the
            // source cursor for the block copy.
            c.V0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            uint _sp4 = c.S0;
            c.V1 = c.S0 + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, 24, c.V1, _sp4); }
            c.A3 = ps.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S0 + 12u, c.A3); }
            c.T0 = ps.ReadU32(c.S0 + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.S0 + 16u, c.T0); }
            c.T1 = ps.ReadU32(c.S0 + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.S0 + 20u, c.T1); }
            ps.WriteU32(c.V0 + 160u, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V0 + 160u, c.A3); }
            ps.WriteU32(c.V0 + 164u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V0 + 164u, c.T0); }
            ps.WriteU32(c.V0 + 168u, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V0 + 168u, c.T1); }
            c.V0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            // Block copy bounds: A0 = S0+56 marks the end of the source, and V0 = car+240 is the
            // destination cursor.
            uint _sp6 = c.S0;
            c.A0 = c.S0 + 56u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 56, c.A0, _sp6); }
            uint _sp5 = c.V0;
            c.V0 = c.V0 + 240u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 240, c.V0, _sp5); }
            // Copies 16 bytes per pass and stops when the source cursor reaches S0+56. From S0+24
            // that takes two passes: S0+24..39 goes to car+240..255, then S0+40..55 goes to
            // car+256..271. The destination advances only when the loop continues, so after the
            // break V0 still points at the last block written.
            while (true)
            {
                // Interrupts are polled on each pass, so the runtime can service them while the
                // loop runs.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A3 = ps.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V1, c.A3); }
                c.T0 = ps.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V1 + 4u, c.T0); }
                c.T1 = ps.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V1 + 8u, c.T1); }
                c.T2 = ps.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V1 + 12u, c.T2); }
                ps.WriteU32(c.V0, c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V0, c.A3); }
                ps.WriteU32(c.V0 + 4u, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V0 + 4u, c.T0); }
                ps.WriteU32(c.V0 + 8u, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V0 + 8u, c.T1); }
                ps.WriteU32(c.V0 + 12u, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.V0 + 12u, c.T2); }
                uint _sp8 = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, _sp8); }
                if (c.V1 == c.A0)
                {
                    break;
                }
                uint _sp7 = c.V0;
                c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, _sp7); }
            }
            // Moves V0 on to car+272 and copies the word at S0+56 there. In total, 36 bytes from
            // S0+24..59 land at car+240..275.
            uint _sp9 = c.V0;
            c.V0 = c.V0 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, _sp9); }
            c.A3 = ps.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V1, c.A3); }
            ps.WriteU32(c.V0, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V0, c.A3); }
            c.V0 = ps.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
            // Zeroes the three car words that the active pass fills from offsets 76..84.
            ps.WriteU32(c.V0 + 1808u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 1808u, 0u); }
            ps.WriteU32(c.V0 + 1804u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 1804u, 0u); }
            ps.WriteU32(c.V0 + 1800u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 1800u, 0u); }
        }
        // Both paths end by clearing car+1812, then restore RA and S0 from the frame and release
        // the 40 bytes. S0 is still needed to find the car, so it is restored only after this
        // store.
        c.V0 = ps.ReadU32(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
        ps.WriteU32(c.V0 + 1812u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 1812u, 0u); }
        c.RA = ps.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
        c.S0 = ps.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
        uint _sp12 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, _sp12); }
    }

    /// <summary>
    /// A handler registered in __HookSlots[393] runs instead of the _Orig body and gets the same
    /// context and memory. With no handler registered, the call falls through to
    /// __17AIState_PurgatoryP8Car_tObj_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(393)]
    public static void __17AIState_PurgatoryP8Car_tObj(CpuContext c, IMemory m)
    {
        var __h = __HookSlots[393];
        if (__h != null) { __h(c, m); return; }
        __17AIState_PurgatoryP8Car_tObj_Orig(c, m);
    }
}
