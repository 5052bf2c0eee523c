/*
 * Picks one of three scores held in a fixed memory block and records the winner's index and an
 * adjusted lane number beside them, on an emulated MIPS CPU context whose registers and memory
 * reads and writes it reproduces in order. The car pointer arrives in A0, and the lane number is
 * read from offset 1732 of that car. Each step is also reported to PGXP CPU tracking when tracking
 * is enabled. A hook slot at the end lets installed code replace a second routine.
 */
namespace Recompiled {

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {

    /// <summary>
    /// Leaves results at block offsets 64 (choice 0, 1 or 2) and 60 (lane clamped to 0..13).
    /// Example: scores 5, 3, 7 at offsets 48, 52 and 56 with lane 6 give choice 2 and lane 7.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AI_ChooseBestLane__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        // 0x80110000 - 0x26B4 gives block base 0x8010D94C in A1, which every later access is
        // relative to.
        c.V0 = 0x80110000u;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint V0_y = c.V0;
        c.A1 = c.V0 - 0x26B4u;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Addi(5, 2, -0x26B4, c.A1, V0_y);
        }
        c.A2 = mem.ReadU32((c.A1 + 52u));
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(6, c.A1 + 52u, c.A2);
        }
        c.V1 = mem.ReadU32((c.A0 + 1732u));
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(3, c.A0 + 1732u, c.V1);
        }
        c.A3 = mem.ReadU32((c.A1 + 48u));
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(7, c.A1 + 48u, c.A3);
        }
        c.V0 = 0x1u;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // Choice 1 (the score at offset 52) is the default, with the lane unchanged.
        mem.WriteU32((c.A1 + 64u), c.V0);
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Sw(2, c.A1 + 64u, c.V0);
        }
        uint A2_y = c.A2;
        uint A3_y = c.A3;
        // Signed comparison; only a strictly larger score at offset 48 wins, so a tie keeps choice
        // 1.
        c.V0 = ((int)A2_y < (int)A3_y) ? 1u : 0u;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Slt(2, 6, 7, c.V0, A2_y, A3_y);
        }
        uint V0_y2;
        // Both branches store the unchanged lane first, so offset 60 always holds a value before
        // the later checks read it.
        if (c.V0 == 0u) {
            mem.WriteU32((c.A1 + 60u), c.V1);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sw(3, c.A1 + 60u, c.V1);
            }
        } else {
            mem.WriteU32((c.A1 + 60u), c.V1);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sw(3, c.A1 + 60u, c.V1);
            }
            c.V0 = mem.ReadU32((c.A0 + 1732u));
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Lw(2, c.A0 + 1732u, c.V0);
            }
            // A2 carries the best score so far into the comparison with offset 56.
            c.A2 = c.A3;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Move(6, 7, c.A2);
            }
            mem.WriteU32((c.A1 + 64u), 0u);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sw(0, c.A1 + 64u, 0u);
            }
            V0_y2 = c.V0;
            c.V0 = unchecked(c.V0 - 1u);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Addi(2, 2, -1, c.V0, V0_y2);
            }
            mem.WriteU32((c.A1 + 60u), c.V0);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sw(2, c.A1 + 60u, c.V0);
            }
        }
        // The third score must beat the running best strictly to take over.
        c.V0 = mem.ReadU32((c.A1 + 56u));
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(2, c.A1 + 56u, c.V0);
        }
        uint A2_y2 = c.A2;
        uint V0_y3 = c.V0;
        c.V0 = ((int)A2_y2 < (int)V0_y3) ? 1u : 0u;
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Slt(2, 6, 2, c.V0, A2_y2, V0_y3);
        }
        if (c.V0 == 0u) {
            c.V1 = 0x2u;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Const(3, c.V1);
            }
        } else {
            c.V1 = 0x2u;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Const(3, c.V1);
            }
            // Lane is re-read from the car, so choice 2 stores the original lane plus one even if
            // choice 0 had stored lane minus one.
            c.V0 = mem.ReadU32((c.A0 + 1732u));
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Lw(2, c.A0 + 1732u, c.V0);
            }
            mem.WriteU32((c.A1 + 64u), c.V1);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sw(3, c.A1 + 64u, c.V1);
            }
            uint V0_y4 = c.V0;
            c.V0 = c.V0 + 0x1u;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, V0_y4);
            }
            mem.WriteU32((c.A1 + 60u), c.V0);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sw(2, c.A1 + 60u, c.V0);
            }
        }
        c.V0 = mem.ReadU32((c.A1 + 60u));
        if (Pgxp.Pgxp.CpuTracking) {
            Pgxp.PgxpCpu.Lw(2, c.A1 + 60u, c.V0);
        }
        // Clamp: a negative lane (e.g. lane 0 with choice 0 gives -1) is replaced by 0 and the
        // method returns early.
        if ((int)c.V0 >= 0) {
            uint V0_y5 = c.V0;
            c.V0 = ((int)c.V0 < 14) ? 1u : 0u;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Slti(2, 2, 14, c.V0, V0_y5);
            }
        } else {
            uint V0_y6 = c.V0;
            c.V0 = ((int)c.V0 < 14) ? 1u : 0u;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Slti(2, 2, 14, c.V0, V0_y6);
            }
            mem.WriteU32((c.A1 + 60u), 0u);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sw(0, c.A1 + 60u, 0u);
            }
            return;
        }
        // Values of 14 or more become 13, e.g. lane 13 with choice 2.
        if (c.V0 != 0u) {
            c.V0 = 13u;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Const(2, c.V0);
            }
        } else {
            c.V0 = 13u;
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32((c.A1 + 60u), c.V0);
            if (Pgxp.Pgxp.CpuTracking) {
                Pgxp.PgxpCpu.Sw(2, c.A1 + 60u, c.V0);
            }
        }
    }

    /// <summary>
    /// An installed handler in slot 65 runs in place of the original routine, which then is not
    /// called.
    /// </summary>
    [RecompOne.Runtime.Modding.HookSlot(65)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AI_CheckPreferredLateralPosition__FP8Car_tObj(CpuContext c, IMemory m) {
        var hook = __HookSlots[65];
        if (hook != null) { hook(c, m); return; }
        AI_CheckPreferredLateralPosition__FP8Car_tObj_Orig(c, m);
    }
}
}
