/*
 * Sets up a multi-part animated object in emulated memory from a CPU context and draws it through
 * a replaceable entry point. The setup routine takes the object address in A0 and fills its fields
 * from the other argument registers and stack slots. It then builds an animation script through
 * two helper calls and returns the object address in V0. The draw method runs a hook from slot
 * 1030 when one is installed, and otherwise runs the _Orig draw routine. When Pgxp CPU tracking is
 * on, each register and memory step is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Expects A0 to point to writable object storage of at least 48 bytes, since the last
        /// field written is at offset 44. A1 points to three 32-bit coordinates, and A3 points to a
        /// record whose byte at offset 2 picks the branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __15ObjectMultiAnimP8coorddefP7AnimDefP19Trk_CollideBoomInstP13Trk_ObjectDefP13Trk_SimObjectP23ObjectFinishedMultiAnim_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            var sp = c.SP;
            // Opens a 40-byte frame; S0, S1 and RA are saved at 24, 28 and 32 and restored in
            // reverse before the frame closes.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, sp);
            psm.WriteU32((c.SP + 24u), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // The two steps build a fixed address, which is stored as the object's first word.
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var t0 = c.V0;
            c.V0 = c.V0 + 26732u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)26732, c.V0, t0);
            psm.WriteU32((c.SP + 32u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            psm.WriteU32((c.SP + 28u), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            psm.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.V0 = psm.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            var at = c.V0;
            // The arithmetic shift keeps the sign and rounds toward negative infinity, so 200
            // becomes 3 and -100 becomes -2. The same scaling is applied to all three coordinates.
            c.V0 = (uint)((int)c.V0 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, at);
            psm.WriteU32((c.S0 + 4u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
            c.V0 = psm.ReadU32((c.A1 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, c.V0);
            var v00 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, v00);
            psm.WriteU32((c.S0 + 8u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
            c.V0 = psm.ReadU32((c.A1 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8u, c.V0);
            psm.WriteU32((c.S0 + 28u), c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0 + 28u, c.A2);
            // Offsets 56, 60 and 64 past the new SP are the caller's stack arguments at 16, 20 and
            // 24.
            c.V1 = psm.ReadU32((c.SP + 56u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56u, c.V1);
            c.A0 = psm.ReadU32((c.SP + 60u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 60u, c.A0);
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
            psm.WriteU32((c.S0 + 20u), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 20u, c.S1);
            var lo = c.V0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, lo);
            psm.WriteU32((c.S0 + 24u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 24u, c.V1);
            psm.WriteU32((c.S0 + 16u), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 16u, c.A0);
            psm.WriteU32((c.S0 + 12u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
            // A type byte of 6 takes the first branch. Any other value, including 0, takes the
            // second.
            c.V0 = psm.ReadU8((c.S1 + 2u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Both branches are the same except for the A3 byte, read from offset 13 when the type
            // is 6 and from offset 35 otherwise; with a type byte of 7, for example, offset 35 is
            // used.
            if (c.V0 == c.V1)
            {
                c.A0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148167160u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A48C0(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = psm.ReadU32((c.A1 - 6236u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 6236u, c.A1);
                // Reads A2 back from the object instead of using the register, since the call just
                // made may have changed it.
                c.V0 = psm.ReadU32((c.S0 + 28u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28u, c.V0);
                c.A3 = psm.ReadU8((c.S1 + 13u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            }
            else
            {
                c.A0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148167196u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A48C0(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = psm.ReadU32((c.A1 - 6236u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 6236u, c.A1);
                c.V0 = psm.ReadU32((c.S0 + 28u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28u, c.V0);
                c.A3 = psm.ReadU8((c.S1 + 35u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            }
            // The word at offset 4 of the record passed in A2 is placed in the stack slot at SP+16
            // as the fifth argument, with A2 set to 8 as the third.
            c.V0 = psm.ReadU32((c.V0 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
            c.A2 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            psm.WriteU32((c.SP + 16u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.RA = 2148167232u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __10AnimScriptP5Groupiii(c, m);
            // The script handle returned by the call is kept at offset 40 and read back to become
            // the first argument of the next call, with 2 as the second.
            psm.WriteU32((c.S0 + 40u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
            c.A0 = psm.ReadU32((c.S0 + 40u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 40u, c.A0);
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148167248u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80074E14(c, m);
            // The caller's third stack argument is stored at offset 44 only after both calls have
            // returned.
            c.V1 = psm.ReadU32((c.SP + 64u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 64u, c.V1);
            // Returns the object address in V0.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            psm.WriteU32((c.V0 + 44u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 44u, c.V1);
            c.RA = psm.ReadU32((c.SP + 32u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S1 = psm.ReadU32((c.SP + 28u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = psm.ReadU32((c.SP + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            var sp4 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, sp4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1030)]
        public static void Draw__15ObjectMultiAnimP13DRender_tViewP11Draw_DCachei(CpuContext c, IMemory m)
        {
            // An installed hook fully replaces the default drawing. Return is reached with no
            // fallback call, so a hook must do all the drawing itself.
            var hook = __HookSlots[1030];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            // With slot 1030 empty, the same context and memory go straight to the default
            // routine.
            Draw__15ObjectMultiAnimP13DRender_tViewP11Draw_DCachei_Orig(c, m);
        }
    }
}
