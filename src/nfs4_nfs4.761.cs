/*
 * Runs translated MIPS code against a CpuContext register file and a PSMemory view of guest
 * memory, mirroring each register operation to PgxpCpu whenever Pgxp.CpuTracking is set.
 * OptionsBarThing__Fiiii_Orig takes four arguments in A0–A3 and keeps them in S3, S0, S4 and S2.
 * It then calls Hud_GoTpage__Fi, TextSys_Word__Fi twice, Hud_BuildString__FPciiiib twice,
 * Hud_FBuildF4__FiiiiiUlcc and Hud_GoTpage__Fi again, in that fixed order, before restoring its
 * frame. RaceSummary__Fv runs the hook in slot 1548 when one is installed and RaceSummary__Fv_Orig
 * otherwise.
 */
#pragma warning disable CS8981
#pragma warning disable CS0649
#pragma warning disable CS8500
#pragma warning disable CS8625


namespace Recompiled
{
    using System;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Uses a 56-byte o32-style frame: bytes 16–31 hold stack arguments for callees, and bytes
        /// 32–55 hold the saved S0–S4 and RA. Every S register and RA it changes is reloaded before
        /// SP is restored, so callers see them unchanged. Callee results arrive in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OptionsBarThing__Fiiii_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            {
                // The frame must be reserved before any store below, since all saves and outgoing
                // arguments are addressed from the lowered SP.
                uint _prev = c.SP;
                c.SP = c.SP - 56u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, _prev);
            }
            
            // Each callee-saved register is spilled before it takes over an argument register,
            // because the calls below overwrite A0–A3.
            mem.WriteU32(c.SP + 44u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            
            mem.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            
            mem.WriteU32(c.SP + 48u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48u, c.S4);
            c.S4 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
            
            mem.WriteU32(c.SP + 40u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            mem.WriteU32(c.SP + 52u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
            mem.WriteU32(c.SP + 36u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            // RA gets the fixed return address a jal would leave, and the callee then runs as a
            // direct C# call. The caller's own RA was saved at SP+52 just above.
            c.RA = 2148377992u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_GoTpage__Fi(c, m);
            
            // TextSys_Word__Fi is called twice with 64. The first result is kept in S1, and the
            // second goes straight to the first Hud_BuildString__FPciiiib call.
            c.A0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148378000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            TextSys_Word__Fi(c, m);
            
            c.A0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 2148378012u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            TextSys_Word__Fi(c, m);
            
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // SP+16 and SP+20 carry the fifth and sixth arguments of this call, here 0 and 1.
            mem.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            mem.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.RA = 2148378044u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_BuildString__FPciiiib(c, m);
            
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            uint _sra_97 = c.V0;
            // The value returned by the first Hud_BuildString__FPciiiib call is halved with an
            // arithmetic shift and taken from 160. A return of 81 gives 40, so A1 = 120. A
            // negative return keeps its sign and pushes A1 above 160.
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _sra_97);
            
            c.A1 = 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            {
                uint _a = c.A1;
                uint _b = c.V0;
                c.A1 = (uint)((int)_a - (int)_b);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, _a, _b);
            }
            
            {
                uint _a = c.S0;
                uint _b = c.S2;
                // S0 is the sum of the second and fourth incoming arguments and is kept for both
                // later calls. With 100 and 20, S0 = 120, the first A2 = 114 and the later A2 =
                // 112. The long addition is truncated back to 32 bits, so it wraps instead of
                // trapping.
                c.S0 = (uint)((long)_a + (long)_b);
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 18, c.S0, _a, _b);
            }
            
            {
                uint _prev = c.S0;
                c.A2 = c.S0 - 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, (short)(-6), c.A2, _prev);
            }
            
            c.A3 = 48830u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 0, (ushort)48830, c.A3, 0u);
            // Both stack argument slots are cleared again, because the previous call left 1 at
            // SP+20.
            mem.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            mem.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            c.RA = 2148378084u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_BuildString__FPciiiib(c, m);
            
            // Hud_FBuildF4__FiiiiiUlcc receives 0 in A0, the first and third incoming arguments in
            // A1 and A3, and S0 − 8 in A2. Its stack slots SP+16 through SP+28 hold 8, 0, 0 and 0.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            {
                uint _prev = c.S0;
                c.A2 = c.S0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, (short)(-8), c.A2, _prev);
            }
            
            c.A3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            c.V0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            mem.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            mem.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
            mem.WriteU32(c.SP + 28u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28u, 0u);
            c.RA = 2148378124u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_FBuildF4__FiiiiiUlcc(c, m);
            
            // Hud_GoTpage__Fi is called again, now with 0 after the earlier call with 1.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2148378132u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hud_GoTpage__Fi(c, m);
            
            // Restores RA and S0–S4 from the slots written at entry. SP is restored last because
            // these loads read through it.
            c.RA = mem.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA);
            c.S4 = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            {
                uint _prev = c.SP;
                c.SP = c.SP + 56u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, _prev);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1548)]
        public static void RaceSummary__Fv(CpuContext c, IMemory m)
        {
            // A non-null entry in hook slot 1548 replaces the routine entirely: the hook runs and
            // RaceSummary__Fv_Orig is not called. With no hook, the original runs with the same
            // context and memory.
            Action<CpuContext, IMemory> hook = __HookSlots[1548];
            if (hook != null) { hook(c, m); return; }
            RaceSummary__Fv_Orig(c, m);
        }
    }
}
