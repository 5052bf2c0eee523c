using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Runs only for a car with bit 0x8 set at offset 608, and only once the timer at 1860 is
    /// strictly before the time word at 0x80120000-3224.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIPhysic_HandleWipeoutTimer__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3); // move        $a3, $a0
        c.V0 = mem.ReadU32(c.A3 + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 608, c.V0); // lw          $v0, 608($a3)
        { var s = c.V0; c.V0 = c.V0 & 8; if(Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 8, c.V0, s); } } // andi        $v0, $v0, $0008
        if (c.V0 == 0)
        {
            // V0 gets the same upper half as the lui at 28, so any reader of V0 after an early
            // return sees the same value as on the other path.
            c.V0 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui         $v0, $8012
            return;
        }
        c.V0 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui         $v0, $8012
        c.A2 = mem.ReadU32(c.V0 - 3224); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 - 3224, c.A2); // lw          $a2, -3224($v0)
        c.V0 = mem.ReadU32(c.A3 + 1860); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 1860, c.V0); // lw          $v0, 1860($a3)
        { var s = c.V0; c.V0 = (uint)(((int)c.V0 < (int)c.A2) ? 1 : 0); if(Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 6, c.V0, s, c.A2); } } // slt         $v0, $v0, $a2
        if (c.V0 != 0)
        {
            c.V0 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui         $v0, $8014
            c.V0 = mem.ReadU32(c.V0 - 7212); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7212, c.V0); // lw          $v0, -7212($v0)
            c.V1 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // lui         $v1, $8014
            c.V1 = mem.ReadU32(c.V1 - 7204); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7204, c.V1); // lw          $v1, -7204($v1)
            { var lhs = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)lhs; c.HI = (uint)(lhs >> 32); if(Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true); } } // mult        $v0, $v1
            c.A1 = mem.ReadU32(c.A3 + 1264); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3 + 1264, c.A1); // lw          $a1, 1264($a3)
            c.A0 = mem.ReadU32(c.A1 + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 48, c.A0); // lw          $a0, 48($a1)
            { var lhs = (uint)c.A2; var rhs = c.A0; c.A0 = (uint)(lhs + rhs); if(Pgxp.CpuTracking) { PgxpCpu.Add(4, 6, 4, c.A0, lhs, rhs); } } // addu        $a0, $a2, $a0
            c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO); // mflo        $v0
            { var s = c.V0; c.V1 = c.V0 & 0xFFFF; if(Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 65535, c.V1, s); } } // andi        $v1, $v0, $ffff
            c.At = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // lui         $at, $8014
            // The full product goes to -7208, while the seed at -7212 keeps only its low 16 bits.
            mem.WriteU32(c.At - 7208, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7208, c.V0); // sw          $v0, -7208($at)
            { var s = c.V0; c.V0 = c.V0 >> 8; if(Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 8, c.V0, s); } } // srl         $v0, $v0, 8
            c.At = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); // lui         $at, $8014
            mem.WriteU32(c.At - 7212, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7212, c.V1); // sw          $v1, -7212($at)
            c.V1 = mem.ReadU32(c.A1 + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 52, c.V1); // lw          $v1, 52($a1)
            { var s = c.V0; c.V0 = c.V0 & 0xFFFF; if(Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, s); } } // andi        $v0, $v0, $ffff
            { var lhs = (uint)c.V0; var rhs = c.V1; c.V0 = (uint)(lhs & rhs); if(Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); } } // and         $v0, $v0, $v1
            { var lhs = (uint)c.A0; var rhs = c.V0; c.A0 = (uint)(lhs + rhs); if(Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs); } } // addu        $a0, $a0, $v0
            // The new timer is the current time, plus the delay at offset 48, plus the masked
            // random part.
            mem.WriteU32(c.A3 + 1860, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A3 + 1860, c.A0); // sw          $a0, 1860($a3)
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x0110)]
    public static void AIPhysic_Main__FP8Car_tObj(CpuContext c, IMemory m)
    {
        // A registered hook replaces the whole step, and the original is never called.
        var __f = __HookSlots[0x0110]; if (__f is not null) { __f(c, m); return; }
        AIPhysic_Main__FP8Car_tObj_Orig(c, m);
    }
}
