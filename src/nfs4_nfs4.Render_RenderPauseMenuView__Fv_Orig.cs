/*
 * Runs one pause-menu render pass inside a 24-byte emulated stack frame. It copies the word at
 * GP+3728 to 0x80118234, then calls func_800BEDAC and MPause_Render__Fv. Next it calls
 * Draw_StopRenderingView__Fi with that same GP+3728 word as A0. Around that last call the word at
 * 0x8013EA9C is kept in S0, zeroed, and written back afterwards, so the callee sees zero there
 * while the caller's value survives.
 */
#pragma warning disable CS0649, CS0169, CS8981

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Render_RenderPauseMenuView__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory _m3 = (PSMemory)m;

            // 0x800B40F4: addiu       $sp, $sp, $FFE8
            uint _before8 = c.SP;
            // Reserves 24 bytes: SP+20 holds the caller's RA and SP+16 holds its S0, and both are
            // reloaded before the matching +24 at the end.
            c.SP = c.SP - 24;
            // When PGXP tracking is on, each emulated step is mirrored to PgxpCpu with the
            // register numbers involved (29 is SP). The emulated result itself always comes from
            // the line before.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, _before8); }
            // 0x800B40F8: lw          $a0, $E90($gp)
            c.A0 = _m3.ReadU32(c.GP + 3728);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3728, c.A0); }
            // 0x800B40FC: lui         $v0, $8012
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // 0x800B4100: sw          $ra, $14($sp)
            _m3.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            // 0x800B4104: sw          $s0, $10($sp)
            _m3.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            // 0x800B4108: sw          $a0, -$7DCC($v0)
            _m3.WriteU32(c.V0 - 32204, c.A0);
            // The target address is 0x80120000 - 32204 = 0x80118234.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 - 32204, c.A0); }
            // 0x800B410C: jal         0x800BEDAC
            // 0x800B4110: nop
            c.RA = 0x800B4114u;
            // RA is set to the return address the emulated jal would leave, so a callee that
            // spills and reloads RA sees what it would on hardware.
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800BEDAC(c, m);
            c.RA = 0x800B411Cu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            MPause_Render__Fv(c, m);
            // 0x800B411C: lw          $a0, $E90($gp)
            c.A0 = _m3.ReadU32(c.GP + 3728);
            // A0 is read again rather than reused because it is not preserved across the two calls
            // above. Here it becomes the argument of Draw_StopRenderingView__Fi.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3728, c.A0); }
            // 0x800B4120: lui         $s0, $8014
            c.S0 = 0x80140000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            // 0x800B4124: lw          $s0, -$1564($s0)
            c.S0 = _m3.ReadU32(c.S0 - 5476);
            // S0 is callee-saved, so the old word at 0x8013EA9C (0x80140000 - 5476) kept here
            // survives the call below.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S0 - 5476, c.S0); }
            // 0x800B4128: lui         $at, $8014
            c.At = 0x80140000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // 0x800B412C: sw          $zero, -$1564($at)
            _m3.WriteU32(c.At - 5476, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 5476, 0u); }
            c.RA = 0x800B4138u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Draw_StopRenderingView__Fi(c, m);
            // 0x800B4138: lw          $ra, $14($sp)
            c.RA = _m3.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.At = 0x80140000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // Writes the saved word back, undoing the zero stored before
            // Draw_StopRenderingView__Fi.
            _m3.WriteU32(c.At - 5476, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.At - 5476, c.S0); }
            c.S0 = _m3.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }

            uint _before9 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _before9); }
        }
    }
}
