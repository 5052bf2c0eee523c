/*
 * Projects four 3D points from a fixed table through the GTE and passes each pair of neighbouring
 * screen points to Flare_Tri, wrapping from the last point back to the first. It also holds a hook
 * dispatcher for the car-shaped halo routine. Flare_QuadFlare__FPli_Orig follows the MIPS calling
 * convention: it builds a 56-byte stack frame, saves S0–S4 and RA, and keeps its two arguments in
 * S2 and S3 so they survive the four calls. Each projected point is written to a stack slot, and
 * that slot's address is what gets passed on, so Flare_Tri reads the points from emulated memory.
 * When Pgxp.CpuTracking is on, register and memory steps are also reported to PgxpCpu, so
 * precision tracking follows the same data flow.
 */
using RecompOne;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

#pragma warning disable 0168
#pragma warning disable 0162
#pragma warning disable 0219

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes its arguments in A0 and A1. A0 reaches every Flare_Tri call as the first argument,
        /// and A1 reaches every call as the fourth argument (A3).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Flare_QuadFlare__FPli_Orig(CpuContext c, IMemory m)
        {
            // m must be a PSMemory; any other IMemory makes this cast throw InvalidCastException.
            var psm = (PSMemory)m;
            uint ea;
            ea = 0;

            // function Flare_QuadFlare__FPli
            // stack size=0x38 (56)

            uint __Flare_QuadFlare__FPli_before_SP = c.SP;
            // Frame layout: S0, S1, S2, S3, S4 and RA are saved at offsets 32 to 52. Offsets 16,
            // 20 and 24 are scratch slots for the projected screen points.
            c.SP = c.SP - 56;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29u, 29u, unchecked((short)-56), c.SP, __Flare_QuadFlare__FPli_before_SP);
            ea = (c.SP + 40);
            psm.WriteU32(ea, c.S2); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18u, ea, c.S2);
            // The first call uses A0 directly because nothing has overwritten it yet. Later calls
            // reload A0 from S2, since a callee is free to change A0.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18u, 4u, c.S2);
            ea = (c.SP + 44);
            psm.WriteU32(ea, c.S3); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19u, ea, c.S3);
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19u, 5u, c.S3);
            // The four table entries start at this base plus 4664, 4672, 4680 and 4688. Each entry
            // is 8 bytes, read as two 32-bit words.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2u, c.V0);
            uint __tmpLui_V0 = c.V0;
            c.V0 = (uint)c.V0 + (4664);
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2u, 2u, unchecked((short)4664), c.V0, __tmpLui_V0);
            ea = (c.SP + 52);
            psm.WriteU32(ea, c.RA); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31u, ea, c.RA);
            ea = (c.SP + 48);
            psm.WriteU32(ea, c.S4); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20u, ea, c.S4);
            ea = (c.SP + 36);
            psm.WriteU32(ea, c.S1); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17u, ea, c.S1);
            ea = (c.SP + 32);
            psm.WriteU32(ea, c.S0); if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16u, ea, c.S0);
            // The two words go into GTE data registers 0 and 1, the input vector that Rtps
            // projects.
            uint value0 = psm.ReadU32(c.V0);
            Gte.Write(0, value0);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0u, c.V0, value0);
            uint value1 = psm.ReadU32((c.V0 + 4));
            Gte.Write(1, value1);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1u, (c.V0 + 4), value1);
            Gte.Rtps(12, false);
            uint __Flare_QuadFlare__FPli_sp = c.SP;
            c.S4 = (c.SP + 24);
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20u, 29u, unchecked((short)24), c.S4, __Flare_QuadFlare__FPli_sp);
            // After Rtps, GTE register 14 holds the newest screen XY (SXY2). It is stored at
            // SP+24, and S4 keeps that address as the pointer to the first point.
            uint value2 = Gte.Read(14);
            psm.WriteU32(c.S4, value2);
            RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14u, c.S4, value2);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2u, c.V0);
            uint __tmpLui_V02 = c.V0;
            c.V0 = (uint)c.V0 + (4672);
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2u, 2u, unchecked((short)4672), c.V0, __tmpLui_V02);
            uint value3 = psm.ReadU32(c.V0);
            Gte.Write(0, value3);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0u, c.V0, value3);
            uint value4 = psm.ReadU32((c.V0 + 4));
            Gte.Write(1, value4);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1u, (c.V0 + 4), value4);
            Gte.Rtps(12, false);
            uint __Flare_QuadFlare__FPli_sp2 = c.SP;
            c.S1 = (c.SP + 20);
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17u, 29u, unchecked((short)20), c.S1, __Flare_QuadFlare__FPli_sp2);
            uint value5 = Gte.Read(14);
            psm.WriteU32(c.S1, value5);
            RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14u, c.S1, value5);
            // First call: A1 points to the first point, A2 to the second, and A3 carries the
            // caller's second argument.
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5u, 20u, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6u, 17u, c.A2);
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7u, 19u, c.A3);
            // RA receives the return address a MIPS jal would leave, so callees and PGXP see
            // matching register state. The caller's own RA is restored from the frame at the end.
            c.RA = 2148325400;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31u, c.RA);
            Flare_Tri__FPlN20i(c, m);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2u, c.V0);
            uint __tmpLui_V03 = c.V0;
            c.V0 = (uint)c.V0 + (4680);
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2u, 2u, unchecked((short)4680), c.V0, __tmpLui_V03);
            uint value6 = psm.ReadU32(c.V0);
            Gte.Write(0, value6);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0u, c.V0, value6);
            uint value7 = psm.ReadU32((c.V0 + 4));
            Gte.Write(1, value7);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1u, (c.V0 + 4), value7);
            Gte.Rtps(12, false);
            uint __Flare_QuadFlare__FPli_sp3 = c.SP;
            c.S0 = (c.SP + 16);
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16u, 29u, unchecked((short)16), c.S0, __Flare_QuadFlare__FPli_sp3);
            uint value8 = Gte.Read(14);
            psm.WriteU32(c.S0, value8);
            RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14u, c.S0, value8);
            // Second call pairs the second point (S1) with the third (S0). It relies on Flare_Tri
            // keeping S0–S4 intact, as the MIPS convention requires of callees.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4u, 18u, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5u, 17u, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6u, 16u, c.A2);
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7u, 19u, c.A3);
            c.RA = 2148325456;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31u, c.RA);
            Flare_Tri__FPlN20i(c, m);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2u, c.V0);
            uint __tmpLui_V04 = c.V0;
            c.V0 = (uint)c.V0 + (4688);
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2u, 2u, unchecked((short)4688), c.V0, __tmpLui_V04);
            uint value9 = psm.ReadU32(c.V0);
            Gte.Write(0, value9);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0u, c.V0, value9);
            uint value10 = psm.ReadU32((c.V0 + 4));
            Gte.Write(1, value10);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1u, (c.V0 + 4), value10);
            Gte.Rtps(12, false);
            // The fourth point overwrites SP+20, the slot of the second point. This is correct
            // only because the first two calls have already consumed that slot. Moving this block
            // earlier would hand a later call the wrong point.
            uint value11 = Gte.Read(14);
            psm.WriteU32(c.S1, value11);
            RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14u, c.S1, value11);
            // Third call pairs the third point (S0) with the fourth (S1).
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4u, 18u, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5u, 16u, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6u, 17u, c.A2);
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7u, 19u, c.A3);
            c.RA = 2148325508;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31u, c.RA);
            Flare_Tri__FPlN20i(c, m);
            // Fourth call pairs the fourth point with the first (S4). This closes the ring 0-1,
            // 1-2, 2-3, 3-0.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4u, 18u, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5u, 17u, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6u, 20u, c.A2);
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7u, 19u, c.A3);
            c.RA = 2148325528;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31u, c.RA);
            Flare_Tri__FPlN20i(c, m);
            // Restores RA and S0–S4 from the offsets where the entry code saved them. The frame is
            // then popped, so SP returns to its value on entry.
            ea = (c.SP + 52);
            c.RA = psm.ReadU32(ea);
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31u, ea, c.RA);
            ea = (c.SP + 48);
            c.S4 = psm.ReadU32(ea);
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20u, ea, c.S4);
            ea = (c.SP + 44);
            c.S3 = psm.ReadU32(ea);
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19u, ea, c.S3);
            ea = (c.SP + 40);
            c.S2 = psm.ReadU32(ea);
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18u, ea, c.S2);
            ea = (c.SP + 36);
            c.S1 = psm.ReadU32(ea);
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17u, ea, c.S1);
            ea = (c.SP + 32);
            c.S0 = psm.ReadU32(ea);
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16u, ea, c.S0);
            uint __Flare_QuadFlare__FPli_before_SP4 = c.SP;
            c.SP = c.SP + 56;
            if (Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29u, 29u, unchecked((short)56), c.SP, __Flare_QuadFlare__FPli_before_SP4);
            return;
        }

        /// <summary>
        /// Dispatches slot 1445. A registered hook replaces the routine entirely; otherwise the
        /// _Orig version runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1445)]
        public static void Flare_CarShapedHalo__FiP7COORD16N21siP15Draw_FlareCache(CpuContext c, IMemory m)
        {
            // A null entry in __HookSlots means no replacement is registered for this slot.
            var hook = __HookSlots[1445];
            if (hook != null)
            {
                // The hook gets the same context and memory and must produce the routine's full
                // effect itself, because _Orig is skipped.
                hook(c, m);
                return;
            }
            Flare_CarShapedHalo__FiP7COORD16N21siP15Draw_FlareCache_Orig(c, m);
        }
    }
    }


#pragma warning restore 0219
#pragma warning restore 0162
#pragma warning restore 0168
