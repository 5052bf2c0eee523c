/*
 * Tests whether two points lie within a given distance of each other, using a cheap distance
 * estimate in place of a square root. The public entry checks hook slot 1404 and either runs the
 * registered hook instead of the routine or falls through to the _Orig body. That body works
 * directly on CpuContext registers: A0 and A1 hold the addresses of the two points, A2 holds the
 * limit, and the 0/1 result is left in V0. Each load and arithmetic step is also reported to
 * PgxpCpu when Pgxp.CpuTracking is set. The entry for slot 1405 uses the same hook dispatch.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1404)]
        public static void Draw_CircleClip__FP8coorddefT0i(CpuContext c, IMemory m)
        {
            // A non-null hook fully replaces the original routine and the _Orig method is not
            // called afterwards, so a hook that wants the default behaviour must call it itself.
            Action<CpuContext, IMemory>? hook = __HookSlots[1404];
            if (hook != null) { hook(c, m); return; }
            Draw_CircleClip__FP8coorddefT0i_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw_CircleClip__FP8coorddefT0i_Orig(CpuContext c, IMemory m)
        {
            PSMemory _mem = (PSMemory)m;
            // The first 32-bit word of each point is read, and the two words are differenced as
            // signed values.
            c.V1 = _mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(PgxpReg.V1, c.A0, c.V1);
            c.V0 = _mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(PgxpReg.V0, c.A1, c.V0);
            var _t80002af4 = c.V1;
            var _t80002af8 = c.V0;
            c.A3 = _t80002af4 - _t80002af8;
            if (Pgxp.CpuTracking)
            PgxpCpu.Sub(PgxpReg.A3, PgxpReg.V1, PgxpReg.V0, c.A3, _t80002af4, _t80002af8);
            // If the signed difference is not positive, the operands are swapped so that A3 ends
            // up holding the absolute difference of the first words.
            if ((Int32)c.A3 <= 0)
            {
            var _t80002afc = c.V0;
            var _t80002b00 = c.V1;
            c.A3 = _t80002afc - _t80002b00;
            if (Pgxp.CpuTracking)
            PgxpCpu.Sub(PgxpReg.A3, PgxpReg.V0, PgxpReg.V1, c.A3, _t80002afc, _t80002b00);
            }
            // A0 and A1 are overwritten with the words at offset 8, so the point addresses are no
            // longer available from here on.
            c.A0 = _mem.ReadU32(c.A0 + 8u);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(PgxpReg.A0, c.A0 + 8u, c.A0);
            c.A1 = _mem.ReadU32(c.A1 + 8u);
            if (Pgxp.CpuTracking)
            PgxpCpu.Lw(PgxpReg.A1, c.A1 + 8u, c.A1);
            var _t80002b10 = c.A0;
            var _t80002b14 = c.A1;
            c.V1 = _t80002b10 - _t80002b14;
            if (Pgxp.CpuTracking)
            PgxpCpu.Sub(PgxpReg.V1, PgxpReg.A0, PgxpReg.A1, c.V1, _t80002b10, _t80002b14);
            // Both branches leave V1 holding the absolute difference of the offset-8 words, and V0
            // set to 1 when that value is smaller than A3.
            if ((Int32)c.V1 > 0)
            {
            var _t80002b18 = c.V1;
            var _t80002b1c = c.A3;
            c.V0 = (UInt32)((Int32)_t80002b18 < (Int32)_t80002b1c ? 1 : 0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Slt(PgxpReg.V0, PgxpReg.V1, PgxpReg.A3, c.V0, _t80002b18, _t80002b1c);
            }
            else
            {
            var _t80002b20 = c.V1;
            var _t80002b24 = c.A3;
            c.V0 = (UInt32)((Int32)_t80002b20 < (Int32)_t80002b24 ? 1 : 0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Slt(PgxpReg.V0, PgxpReg.V1, PgxpReg.A3, c.V0, _t80002b20, _t80002b24);
            var _t80002b28 = c.A1;
            var _t80002b2c = c.A0;
            c.V1 = _t80002b28 - _t80002b2c;
            if (Pgxp.CpuTracking)
            PgxpCpu.Sub(PgxpReg.V1, PgxpReg.A1, PgxpReg.A0, c.V1, _t80002b28, _t80002b2c);
            var _t80002b30 = c.V1;
            var _t80002b34 = c.A3;
            c.V0 = (UInt32)((Int32)_t80002b30 < (Int32)_t80002b34 ? 1 : 0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Slt(PgxpReg.V0, PgxpReg.V1, PgxpReg.A3, c.V0, _t80002b30, _t80002b34);
            }
            // The distance is estimated as the larger difference plus a quarter of the smaller
            // one, using an arithmetic shift right by 2. For example, differences of 8 and 20 give
            // 20 + 2 = 22.
            if (c.V0 != 0)
            {
            var _t80002b3c = c.V1;
            c.V0 = (UInt32)((Int32)c.V1 >> (Int32)((UInt32)2 & 31));
            if (Pgxp.CpuTracking)
            PgxpCpu.Sra(PgxpReg.V0, PgxpReg.V1, PgxpReg.V0, c.V0, _t80002b3c);
            var _t80002b40 = c.A3;
            var _t80002b44 = c.V0;
            c.V0 = _t80002b40 + _t80002b44;
            if (Pgxp.CpuTracking)
            PgxpCpu.Add(PgxpReg.V0, PgxpReg.A3, PgxpReg.V0, c.V0, _t80002b40, _t80002b44);
            }
            else
            {
            var _t80002b48 = c.A3;
            c.V0 = (UInt32)((Int32)c.A3 >> (Int32)((UInt32)2 & 31));
            if (Pgxp.CpuTracking)
            PgxpCpu.Sra(PgxpReg.V0, PgxpReg.A3, PgxpReg.V0, c.V0, _t80002b48);
            var _t80002b4c = c.V1;
            var _t80002b50 = c.V0;
            c.V0 = _t80002b4c + _t80002b50;
            if (Pgxp.CpuTracking)
            PgxpCpu.Add(PgxpReg.V0, PgxpReg.V1, PgxpReg.V0, c.V0, _t80002b4c, _t80002b50);
            }
            // V0 becomes 1 only if the estimate is strictly below A2 in a signed compare. With A2
            // = 25 the example above yields 1, and with A2 = 22 it yields 0.
            var _t80002b54 = c.V0;
            var _t80002b58 = c.A2;
            c.V0 = (UInt32)((Int32)_t80002b54 < (Int32)_t80002b58 ? 1 : 0);
            if (Pgxp.CpuTracking)
            PgxpCpu.Slt(PgxpReg.V0, PgxpReg.V0, PgxpReg.A2, c.V0, _t80002b54, _t80002b58);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1405)]
        public static void Draw_kCtrlSkidmark__FP18Draw_tCtrlSkidmark(CpuContext c, IMemory m)
        {
            // Slot 1405 follows the same replace-or-fall-through pattern as slot 1404.
            Action<CpuContext, IMemory>? hook = __HookSlots[1405];
            if (hook != null) { hook(c, m); return; }
            Draw_kCtrlSkidmark__FP18Draw_tCtrlSkidmark_Orig(c, m);
        }
    }
    // MIPS register numbers, as this file's PgxpCpu calls name them.
    file static class PgxpReg { public const int V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7; }
}
