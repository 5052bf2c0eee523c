/*
 * Loads 3×3 transforms into the PlayStation GTE and builds identity matrices for the flare code,
 * with two entry points routed through replaceable hook slots.
 * Flare_SetMatrix__FP10matrixtdef_Orig reads nine 32-bit values and scales each down by 16. It
 * packs them, transposed, into 16-bit entries in a stack scratch area, then copies that area into
 * the GTE rotation registers and zeroes the translation. Flare_IdentMatrix__FP6MATRIX and
 * Flare_OctFlare__FPli check their slot in __HookSlots and run an installed handler instead of the
 * _Orig body when one is set. All data passes through CpuContext registers and emulated memory, so
 * callers put the matrix address in A0 first.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Expects A0 to point at nine signed 32-bit entries, three per 12-byte row. Each is
        /// shifted right arithmetically by 4 and then truncated to 16 bits, so 65536 becomes 4096
        /// and -20 becomes -2, rounding down rather than toward zero. Values still outside the
        /// 16-bit range after the shift lose their upper bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Flare_SetMatrix__FP10matrixtdef_Orig(CpuContext c, IMemory m0) {
            var m = (PSMemory)m0;
            uint sp_0 = c.SP;
            // Reserves a 32-byte frame whose first 18 bytes hold the scratch matrix. Each Pgxp
            // call repeats its step with MIPS register numbers (29 is SP) when precision tracking
            // is on.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, sp_0); }
            // Offsets 0, 12 and 24 are the first entry of each source row, and they are written as
            // the first output row, so the stored matrix is the transpose of the source.
            c.V0 = m.ReadU32(c.A0 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0, c.V0); }
            c.V1 = m.ReadU32(c.A0 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 12, c.V1); }
            c.A1 = m.ReadU32(c.A0 + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A0 + 24, c.A1); }
            uint _32_ = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, _32_); }
            uint _34_ = c.V1;
            c.V1 = (uint)((int)c.V1 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 4, c.V1, _34_); }
            uint _36_ = c.A1;
            c.A1 = (uint)((int)c.A1 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 4, c.A1, _36_); }
            m.WriteU16(c.SP + 0, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0, c.V0); }
            m.WriteU16(c.SP + 2, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 2, c.V1); }
            m.WriteU16(c.SP + 4, (ushort)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.SP + 4, c.A1); }
            c.V0 = m.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4, c.V0); }
            c.V1 = m.ReadU32(c.A0 + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 16, c.V1); }
            c.A1 = m.ReadU32(c.A0 + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A0 + 28, c.A1); }
            uint _98_ = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, _98_); }
            uint _100_ = c.V1;
            c.V1 = (uint)((int)c.V1 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 4, c.V1, _100_); }
            uint _102_ = c.A1;
            c.A1 = (uint)((int)c.A1 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 4, c.A1, _102_); }
            m.WriteU16(c.SP + 6, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 6, c.V0); }
            m.WriteU16(c.SP + 8, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 8, c.V1); }
            m.WriteU16(c.SP + 10, (ushort)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.SP + 10, c.A1); }
            c.V0 = m.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 8, c.V0); }
            c.V1 = m.ReadU32(c.A0 + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 20, c.V1); }
            // This load comes last because it overwrites the source pointer in A0.
            c.A0 = m.ReadU32(c.A0 + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 32, c.A0); }
            uint _166_ = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, _166_); }
            uint _168_ = c.V1;
            c.V1 = (uint)((int)c.V1 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 4, c.V1, _168_); }
            uint _170_ = c.A0;
            c.A0 = (uint)((int)c.A0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 4, c.A0, _170_); }
            m.WriteU16(c.SP + 12, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 12, c.V0); }
            m.WriteU16(c.SP + 14, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 14, c.V1); }
            m.WriteU16(c.SP + 16, (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 16, c.A0); }
            // The nine halfwords are reread as 32-bit words, so each GTE control register receives
            // two packed entries, with the lower index in the low half because memory is
            // little-endian.
            c.T4 = m.ReadU32(c.SP + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.SP + 0, c.T4); }
            c.T5 = m.ReadU32(c.SP + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.SP + 4, c.T5); }
            Gte.WriteControl(0, c.T4);
            Gte.WriteControl(1, c.T5);
            c.T4 = m.ReadU32(c.SP + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.SP + 8, c.T4); }
            c.T5 = m.ReadU32(c.SP + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.SP + 12, c.T5); }
            c.T6 = m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.SP + 16, c.T6); }
            Gte.WriteControl(2, c.T4);
            Gte.WriteControl(3, c.T5);
            // Register 4 takes the ninth entry in its low half, and its high half comes from the
            // two stack bytes just past the scratch matrix.
            Gte.WriteControl(4, c.T6);
            // Control registers 5 to 7 are the GTE translation vector; clearing them makes later
            // transforms apply rotation only.
            Gte.WriteControl(5, 0);
            Gte.WriteControl(6, 0);
            Gte.WriteControl(7, 0);
            uint sp_1 = c.SP;
            // Releases the frame, since the scratch matrix is not needed once it is in the GTE.
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, sp_1); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1438)]
        public static void Flare_IdentMatrix__FP6MATRIX(CpuContext c, IMemory m0) {
            // A non-null slot replaces the original body entirely rather than running before or
            // after it.
            var slot = __HookSlots[1438];
            if (slot != null) { slot(c, m0); return; }
            Flare_IdentMatrix__FP6MATRIX_Orig(c, m0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Flare_IdentMatrix__FP6MATRIX_Orig(CpuContext c, IMemory m0) {
            var m = (PSMemory)m0;
            // 4096 is 1.0 in the GTE's 4.12 fixed-point format. Five word stores cover 20 bytes at
            // A0. Read as little-endian halfwords, the stores at 0, 8 and 16 put 4096 at halfwords
            // 0, 4 and 8, the diagonal of a 3×3 matrix, and every other halfword becomes 0. Bytes
            // from offset 20 on are left untouched.
            c.V0 = 4096;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4096); }
            m.WriteU32(c.A0 + 0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0, c.V0); }
            m.WriteU32(c.A0 + 4, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 4, 0); }
            m.WriteU32(c.A0 + 8, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 8, c.V0); }
            m.WriteU32(c.A0 + 12, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 12, 0); }
            m.WriteU32(c.A0 + 16, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 16, c.V0); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1439)]
        public static void Flare_OctFlare__FPli(CpuContext c, IMemory m0) {
            // Same dispatch as slot 1438: a registered handler runs instead of
            // Flare_OctFlare__FPli_Orig.
            var slot = __HookSlots[1439];
            if (slot != null) { slot(c, m0); return; }
            Flare_OctFlare__FPli_Orig(c, m0);
        }
    }
}
