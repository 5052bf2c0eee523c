using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static Recompiled.nfs4_nfs4;

namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {
        [HookSlot(273)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_CheckForBadPosition__FP8Car_tObj(CpuContext c, IMemory m) {
            // A hook in slot 273 fully replaces the routine: the built-in check is skipped, so the
            // hook must leave registers, stack and memory as callers expect.
            var hook = __HookSlots[273];
            if (hook != null) {
                hook(c, m);
                return;
            }
            AIPhysic_CheckForBadPosition__FP8Car_tObj_Orig(c, m);
        }

        /// <summary>
        /// Takes the car pointer in A0. It sets A3 when a car word is over a limit and T0 when the
        /// car is outside the bounds of its table entry. If either is set, it calls
        /// Cars_ResetCollidedCars(car, 1, 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_CheckForBadPosition__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            PSMemory d = (PSMemory)m;
            // The 24-byte frame exists only to save RA at SP+16, because the reset call overwrites
            // RA. The push here and the pop at the end must stay the same size.
            uint _original_reg_sp = c.SP;
            c.SP = c.SP - 24u;
            if (CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, _original_reg_sp); }
            // >>> move a3, zero ($a3 = 0)
            c.A3 = (uint)(0);
            if (CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            // >>> sw ra, $0010(sp) (alt $1C); Store/MemWrite32
            d.WriteU32((uint)(c.SP + (short)(short)16), c.RA);
            if (CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + (short)(short)16), c.RA); }
            // >>> lw v0, $00b4(a0) (alt $1C); Store/MemRead32
            c.V0 = (uint)(d.ReadU32(c.A0 + 180u));
            if (CpuTracking) { PgxpCpu.Lw(2, (uint)(c.A0 + (short)(short)180), c.V0); }
            // >>> lui v1, $0072 ($v1 = 7536640)
            c.V1 = unchecked((uint)7536640u);
            if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // >>> slt v0, v1, v0
            {
                // The words at +180, +172 and +192 are each compared, signed, against the constant
                // in V1. A value equal to it does not count. The first two set A3 on their own.
                // The +192 test counts only when the byte at +144 is zero.
                uint _rsSlt = c.V1;
                uint _rtSlt = c.V0;
                c.V0 = (uint)((int)_rsSlt < (int)_rtSlt ? 1 : 0);
                if (CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, _rsSlt, _rtSlt); }
            }
            // >>> move t0, a3 ($t0 = $a3)
            if ((int)c.V0 != (int)0) {
                // T0 is cleared on every path here. Only the bounds test below can set it.
                c.T0 = (uint)(c.A3);
                if (CpuTracking) { PgxpCpu.Move(8, 7, c.T0); }
                // >>> move a3, at ($a3 = 1)
                c.A3 = (uint)(1u);
                if (CpuTracking) { PgxpCpu.Const(7, c.A3); }
            // >>> move t0, a3 ($t0 = $a3)
            } else {
            c.T0 = (uint)(c.A3);
            if (CpuTracking) { PgxpCpu.Move(8, 7, c.T0); }
            // >>> lw v0, $00ac(a0) (alt $1C); Store/MemRead32
            c.V0 = (uint)(d.ReadU32(c.A0 + 172u));
            if (CpuTracking) { PgxpCpu.Lw(2, (uint)(c.A0 + (short)(short)172), c.V0); }
            // >>> slt v0, v1, v0
            {
                uint _rsSlt = c.V1;
                uint _rtSlt = c.V0;
                c.V0 = (uint)((int)_rsSlt < (int)_rtSlt ? 1 : 0);
                if (CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, _rsSlt, _rtSlt); }
            }
            // >>> bne v0, zero, $801d3e80 (alt $0C); Compare 'NotEqual'
            if ((int)c.V0 == (int)0) {
            // >>> lw v0, $00c0(a0) (alt $1C); Store/MemRead32
            c.V0 = (uint)(d.ReadU32(c.A0 + 192u));
            if (CpuTracking) { PgxpCpu.Lw(2, (uint)(c.A0 + (short)(short)192), c.V0); }
            // >>> slt v0, v1, v0
            {
                uint _rsSlt = c.V1;
                uint _rtSlt = c.V0;
                c.V0 = (uint)((int)_rsSlt < (int)_rtSlt ? 1 : 0);
                if (CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, _rsSlt, _rtSlt); }
            }
            // >>> beq v0, zero, $801d3e80 (alt $0C); Compare 'Equal'
            if ((int)c.V0 != (int)0) {
            // >>> lbu v0, $0090(a0) (alt $1C); Store/MemRead8
            c.V0 = (uint)(d.ReadU8(c.A0 + 144u));
            // A byte load has no tracked counterpart here, so the register's tracked value is
            // dropped.
            if (CpuTracking) { PgxpCpu.Invalidate(2); }
            // >>> bne v0, zero, $801d3e80 (alt $0C); Compare 'NotEqual'
            if ((int)c.V0 == (int)0) {
            // >>> move a3, at ($a3 = 1)
            c.A3 = (uint)(1u);
            if (CpuTracking) { PgxpCpu.Const(7, c.A3); }
            }
            }
            } else {
            // >>> move a3, at ($a3 = 1)
            c.A3 = (uint)(1u);
            if (CpuTracking) { PgxpCpu.Const(7, c.A3); }
            }
            }
            // >>> lh v0, $0008(a0) (alt $1C); Store/MemRead16
            c.V0 = (uint)(short)d.ReadU16(c.A0 + 8u);
            if (CpuTracking) { PgxpCpu.Lh(2, (uint)(c.A0 + (short)(short)8), c.V0); }
            // >>> lui v1, $8022 ($v1 = 2148794368)
            c.V1 = unchecked((uint)2148794368u);
            if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // >>> lw v1, $dab4(v1) (alt $2F); Store/MemRead32
            c.V1 = (uint)(d.ReadU32(c.V1 - 9548u));
            if (CpuTracking) { PgxpCpu.Lw(3, (uint)(c.V1 - (short)(short)9548), c.V1); }
            // >>> lw a2, $0574(a0) (alt $1C); Store/MemRead32
            c.A2 = (uint)(d.ReadU32(c.A0 + 1396u));
            if (CpuTracking) { PgxpCpu.Lw(6, (uint)(c.A0 + (short)(short)1396), c.A2); }
            // >>> sll v0, v0, 5
            {
                // The signed halfword at +8 indexes 32-byte entries in a table whose base is read
                // from a fixed global word. Index 3 gives offset 96, and a negative index gives an
                // entry before the base.
                uint _rtU16 = (uint)(c.V0);
                c.V0 = _rtU16 << 5;
                if (CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, _rtU16); }
            }
            // >>> addu a1, v0, v1
            {
                uint _operand1 = c.V0;
                uint _operand2 = c.V1;
                c.A1 = _operand1 + _operand2;
                if (CpuTracking) { PgxpCpu.Add(5, 2, 3, c.A1, _operand1, _operand2); }
            }
            // >>> lh v1, $0018(a1) (alt $1C); Store/MemRead16
            c.V1 = (uint)(short)d.ReadU16(c.A1 + 24u);
            if (CpuTracking) { PgxpCpu.Lh(3, (uint)(c.A1 + (short)(short)24), c.V1); }
            // >>> lui v0, $ffdd ($v0 = 4292673536)
            c.V0 = unchecked((uint)4292673536u);
            if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // >>> sll v1, v1, 8
            {
                // Lower bound is -2,293,760 minus (entry halfword at +24 << 8). With a halfword of
                // 16 the bound is -2,293,760 - 4,096 = -2,297,856. T0 is set when the word at
                // +1396 is strictly below it.
                uint _rtU16 = (uint)(c.V1);
                c.V1 = _rtU16 << 8;
                if (CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, _rtU16); }
            }
            // >>> subu v0, v0, v1
            {
                uint _operand1 = c.V0;
                uint _operand2 = c.V1;
                c.V0 = _operand1 - _operand2;
                if (CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _operand1, _operand2); }
            }
            // >>> slt v0, a2, v0
            {
                uint _rsSlt = c.A2;
                uint _rtSlt = c.V0;
                c.V0 = (uint)((int)_rsSlt < (int)_rtSlt ? 1 : 0);
                if (CpuTracking) { PgxpCpu.Slt(2, 6, 2, c.V0, _rsSlt, _rtSlt); }
            }
            // >>> bne v0, zero, $801d3f00 (alt $0C); Compare 'NotEqual'
            if ((int)c.V0 != (int)0) {
            // >>> lui v1, $0023 ($v1 = 2293760)
            c.V1 = unchecked((uint)2293760u);
            if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // >>> move t0, at ($t0 = 1)
            c.T0 = (uint)(1u);
            if (CpuTracking) { PgxpCpu.Const(8, c.T0); }
            } else {
            // >>> lui v1, $0023 ($v1 = 2293760)
            c.V1 = unchecked((uint)2293760u);
            if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // >>> lh v0, $001a(a1) (alt $1C); Store/MemRead16
            c.V0 = (uint)(short)d.ReadU16(c.A1 + 26u);
            if (CpuTracking) { PgxpCpu.Lh(2, (uint)(c.A1 + (short)(short)26), c.V0); }
            // >>> sll v0, v0, 8
            {
                // Upper bound is (entry halfword at +26 << 8) + 2,293,760. With 16 that is
                // 2,297,856. T0 is set when the word at +1396 is strictly above it, so only a
                // value outside both bounds triggers.
                uint _rtU16 = (uint)(c.V0);
                c.V0 = _rtU16 << 8;
                if (CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, _rtU16); }
            }
            // >>> addu v0, v0, v1
            {
                uint _operand1 = c.V0;
                uint _operand2 = c.V1;
                c.V0 = _operand1 + _operand2;
                if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _operand1, _operand2); }
            }
            // >>> slt v0, v0, a2
            {
                uint _rsSlt = c.V0;
                uint _rtSlt = c.A2;
                c.V0 = (uint)((int)_rsSlt < (int)_rtSlt ? 1 : 0);
                if (CpuTracking) { PgxpCpu.Slt(2, 2, 6, c.V0, _rsSlt, _rtSlt); }
            }
            // >>> beq v0, zero, $801d3fa4 (alt $0C); Compare 'Equal'
            if ((int)c.V0 != (int)0) {
            // >>> move t0, at ($t0 = 1)
            c.T0 = (uint)(1u);
            if (CpuTracking) { PgxpCpu.Const(8, c.T0); }
            }
            }
            // >>> beq a3, zero, $801d3fd8 (alt $0C); Compare 'Equal'
            if ((int)c.A3 != (int)0) {
            // >>> move a1, at ($a1 = 1)
            c.A1 = (uint)(1u);
            if (CpuTracking) { PgxpCpu.Const(5, c.A1); }
            } else {
            // >>> move a1, at ($a1 = 1)
            c.A1 = (uint)(1u);
            if (CpuTracking) { PgxpCpu.Const(5, c.A1); }
            }
            // >>> beq t0, zero, $801d3fe8 (alt $0C); Compare 'Equal'
            if ((int)c.A3 != (int)0 || (int)c.T0 != (int)0) {
            // >>> move a2, zero ($a2 = 0)
            c.A2 = (uint)(0);
            // A1 is 1 on both paths and A2 is 0, so the reset always gets (car, 1, 0).
            if (CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            // >>> jal $801d56c0 (alt $06)
            c.RA = unchecked((uint)2147919580u);
            // RA is set to the value a jump-and-link would leave, so code reading RA inside the
            // callee sees it.
            if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Cars_ResetCollidedCars__FP8Car_tObjii(c, m);
            }
            // >>> lw ra, $0010(sp) (alt $1C); Store/MemRead32
            c.RA = (uint)(d.ReadU32(c.SP + 16u));
            if (CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + (short)(short)16), c.RA); }
            // RA is restored before the frame is popped, and the pop matches the 24 bytes pushed
            // at entry.
            uint _original_reg_sp_j2 = c.SP;
            c.SP = c.SP + 24u;
            if (CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, _original_reg_sp_j2); }
        }

        [HookSlot(274)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysics_UseCoolPhysics__FP8Car_tObj(CpuContext c, IMemory m) {
            // A hook in slot 274 replaces the routine and must itself leave the result in V0.
            var hook = __HookSlots[274];
            if (hook != null) {
                hook(c, m);
                return;
            }
            AIPhysics_UseCoolPhysics__FP8Car_tObj_Orig(c, m);
        }

        /// <summary>
        /// Returns 1 in V0 when flag 0x800 in the word at +608 is set, or when the byte at +144 is
        /// zero. Otherwise it returns 1 only if flag 0x20 is set and that byte is exactly 1, and 0
        /// in every other case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysics_UseCoolPhysics__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            PSMemory d = (PSMemory)m;
            // >>> lw v1, $0260(a0) (alt $1C); Store/MemRead32
            c.V1 = (uint)(d.ReadU32(c.A0 + 608u));
            if (CpuTracking) { PgxpCpu.Lw(3, (uint)(c.A0 + (short)(short)608), c.V1); }
            // >>> andi v0, v1, $0800
            c.V0 = (uint)c.V1 & 2048u;
            if (CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)2048, c.V0, c.V1); }
            // >>> bne v0, zero, $801d3ff4 (alt $0C); Compare 'NotEqual'
            if ((int)c.V0 == (int)0) {
            // >>> lbu a0, $0090(a0) (alt $1C); Store/MemRead8
            c.A0 = (uint)(d.ReadU8(c.A0 + 144u));
            // A0 now holds the byte, not the car pointer, so the pointer is gone once this runs.
            if (CpuTracking) { PgxpCpu.Invalidate(4); }
            // >>> bne a0, zero, $801d3fe4 (alt $0C); Compare 'NotEqual'
            if ((int)c.A0 == (int)0) {
            // >>> andi v0, v1, $0020
            c.V0 = (uint)c.V1 & 32u;
            if (CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)32, c.V0, c.V1); }
            // >>> beq v0, zero, $801d4004 (alt $0C); Compare 'Equal'
            } else {
            // >>> andi v0, v1, $0020
            c.V0 = (uint)c.V1 & 32u;
            if (CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)32, c.V0, c.V1); }
            if ((int)c.V0 == (int)0) {
            // >>> sltiu v0, a0, $0002
            c.V0 = (((uint)c.A0) < (uint)2u ? 1u : 0u);
            if (CpuTracking) { PgxpCpu.Sltiu(2, 4, (ushort)2, c.V0, (uint)c.A0); }
            // >>> move v0, zero ($v0 = 0)
            c.V0 = (uint)(0);
            if (CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            // Nonzero byte with flag 0x20 clear returns 0, whatever the byte is.
            return;
            // >>> bne v0, zero, $801d4004 (alt $0C); Compare 'NotEqual'
            } else {
            // >>> sltiu v0, a0, $0002
            c.V0 = (((uint)c.A0) < (uint)2u ? 1u : 0u);
            if (CpuTracking) { PgxpCpu.Sltiu(2, 4, (ushort)2, c.V0, (uint)c.A0); }
            if ((int)c.V0 == (int)0) {
            // >>> move v0, zero ($v0 = 0)
            c.V0 = (uint)(0);
            if (CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            return;
            }
            }
            }
            }
            // >>> move v0, at ($v0 = 1)
            c.V0 = (uint)(1u);
            // Reached when flag 0x800 is set, when the byte is zero, or when flag 0x20 is set and
            // the byte is 1.
            if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }

        [HookSlot(275)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_SimplePhysics__FP8Car_tObj(CpuContext c, IMemory m) {
            // A hook in slot 275 replaces the routine, and the built-in version is then never
            // called.
            var hook = __HookSlots[275];
            if (hook != null) {
                hook(c, m);
                return;
            }
            AIPhysic_SimplePhysics__FP8Car_tObj_Orig(c, m);
        }
    }
}
