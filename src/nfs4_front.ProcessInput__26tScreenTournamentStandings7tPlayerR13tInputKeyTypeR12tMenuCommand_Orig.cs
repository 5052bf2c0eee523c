/*
 * Handles one input step for a standings screen held in emulated memory, and routes its background
 * drawing through a replaceable hook. The input routine acts only when the word at A2 equals 2. It
 * then either returns 1 in V0 when the word at offset 136 of the A0 object is nonzero, or writes 1
 * to both A2 and offset 140.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void
        ProcessInput__26tScreenTournamentStandings7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(
                CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            c.V1 = psMem.ReadU32(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2, c.V1); }
            c.V0 = 0x00000002u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // On a mismatch, V0 is left holding 2 when control returns.
            if (c.V1 != c.V0) return;
            c.V0 = psMem.ReadU32(c.A0 + 136u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 136u, c.V0); }
            if (c.V0 != 0u)
            {
                c.V0 = 0x00000001u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                return;
            }
            c.V0 = 0x00000001u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Both stores reuse V0, so this path also leaves 1 in V0.
            psMem.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
            psMem.WriteU32(c.A0 + 140u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 140u, c.V0); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(629)]
        public static void
        DrawBackground__26tScreenTournamentStandings(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[629];
            // A registered hook replaces the built-in drawing entirely, and the original runs only
            // when slot 629 is empty.
            if (hook != null) { hook(c, m); return; }
            DrawBackground__26tScreenTournamentStandings_Orig(c, m);
        }
    }
}
