using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using System.Runtime.CompilerServices;
using static Recompiled.nfs4_nfs4;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        #region Recompiled functions

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorldSm_FindClosestSlice__FP8coorddefP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
        {
            var mb = (PSMemory)m;
            uint _slotOffset = c.SP;
            // A 32-byte frame; the four saved registers sit at offsets 16 to 28.
            c.SP = c.SP + unchecked((uint)-32);
            if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, _slotOffset);
            // 0x80039D30: sw         $s1, 0x14($sp)
            mb.WriteU32(unchecked(c.SP + 20), c.S1);
            // S0 and S1 belong to the caller, so they are saved before they are reused to hold the
            // two arguments across the calls.
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // 0x80039D34: move       $s1, $a0
            c.S1 = c.A0;
            if (CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // 0x80039D38: sw         $s0, 0x10($sp)
            mb.WriteU32(unchecked(c.SP + 16), c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // 0x80039D3C: move       $s0, $a1
            c.S0 = c.A1;
            if (CpuTracking) PgxpCpu.Move(16, 5, c.S0);

            // 0x80039D40: move       $a1, $s1
            c.A1 = c.S1;
            if (CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // 0x80039D44: sw         $ra, 0x1C($sp)
            mb.WriteU32(unchecked(c.SP + 28), c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            // 0x80039D48: sw         $s2, 0x18($sp)
            mb.WriteU32(unchecked(c.SP + 24), c.S2);
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // 0x80039D4C: lh         $s2, 0x0($a1)
            c.S2 = unchecked((uint)(short)mb.ReadU16(c.S0 + 0));
            if (CpuTracking) PgxpCpu.Lh(18, c.S0, c.S2);
            // 0x80039D50: lw         $v0, %gp_rel(gBWorldSmx)($gp)
            c.V0 = mb.ReadU32(unchecked(c.GP + 632));
            if (CpuTracking) PgxpCpu.Lw(2, c.GP + 632, c.V0);
            // 0x80039D54: sll        $a0, $s2, 5
            uint _t23 = c.S2;
            // Slice records are 32 bytes apart, so index 3 lands at offset 96 from gBWorldSmx.
            c.A0 = c.S2 <<  5;
            if (CpuTracking) PgxpCpu.Sll(4, 18, 5, c.A0, _t23);
            // 0x80039D58: addu       $a0, $v0, $a0
            uint _t24 = c.V0;
            uint _t25 = c.A0;
            c.A0 = unchecked(_t24 + _t25);
            if (CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, _t24, _t25);
            // 0x80039D5C: jal        0x80039B44
            c.RA = 0x8007F46C;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            Math_DistXZ__FP8coorddefT0(c, m);
            // 0x80039D64: lui        $v1, 0x80
            c.V1 = 0x80 << 16;
            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            // 0x80039D68: slt        $v1, $v1, $v0
            uint _t41 = c.V1;
            uint _t42 = c.V0;
            // Signed compare: the crude search runs only when the distance is strictly greater
            // than 0x800000 (8388608); an equal, smaller or negative-as-signed result goes
            // straight to the precise search.
            c.V1 = (uint)((int)_t41 < (int)_t42 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, _t41, _t42);
            // 0x80039D6C: beqz       $v1, L_80039D98
            if (c.V1 == 0) {
                // 0x80039D7C: move       $a0, $s1
                c.A0 = c.S1;
                if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            } else {
                // 0x80039D70: move       $a0, $s1
                c.A0 = c.S1;
                if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                // 0x80039D74: move       $a1, $s0
                c.A1 = c.S0;
                if (CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                // 0x80039D78: jal        0x80039A98
                c.RA = 0x8007F484;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                // The crude search only picks a starting slice; the precise search below always
                // runs after it.
                FindAbsClosestSliceCrude__FP8coorddefP12BWorldSm_Pos(c, m);
            }
            // 0x80039D98: move       $a0, $s1
            c.A0 = c.S1;
            if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // 0x80039D9C: move       $a1, $s0
            c.A1 = c.S0;
            if (CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // 0x80039DA0: jal        0x80039C0C
            c.RA = 0x8007F490;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            RawFindClosestSlice__FP8coorddefP12BWorldSm_Pos(c, m);
            // 0x80039DA8: lh         $v1, 0x0($s0)
            c.V1 = unchecked((uint)(short)mb.ReadU16(c.S0 + 0));
            if (CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
            // 0x80039DAC: lw         $a0, %gp_rel(gBWorldSmx)($gp)
            c.A0 = mb.ReadU32(unchecked(c.GP + 632));
            if (CpuTracking) PgxpCpu.Lw(4, c.GP + 632, c.A0);
            // 0x80039DB0: lh         $v0, 0x0($s0)
            c.V0 = unchecked((uint)(short)mb.ReadU16(c.S0 + 0));
            if (CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            // 0x80039DB4: sll        $v1, $v1, 5
            uint _t76 = c.V1;
            c.V1 = c.V1 <<  5;
            if (CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, _t76);
            // 0x80039DB8: addu       $v1, $v1, $a0
            uint _t80 = c.V1;
            uint _t81 = c.A0;
            c.V1 = unchecked(_t80 + _t81);
            if (CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _t80, _t81);
            // 0x80039DBC: lbu        $v1, 0x1C($v1)
            uint _t86 = c.V0;
            uint _t87 = c.S2;
            // XOR of the new and old slice index is nonzero exactly when the search moved to
            // another slice.
            c.V0 = _t86 ^ _t87;
            if (CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, _t86, _t87);
            // 0x80039DC0: sltu       $v0, $zero, $v0
            c.V1 = mb.ReadU8(unchecked(c.V1 + 28));
            if (CpuTracking) PgxpCpu.Invalidate(3);
            // 0x80039DC4: sb         $v1, 0x59($s0)
            uint _t94 = 0x0;
            uint _t95 = c.V0;
            // Turns that XOR into 0 or 1: old 5 and new 7 give 2, which stores as 1.
            c.V0 = (uint)(_t94 < _t95 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, _t94, _t95);
            mb.WriteU8(unchecked(c.S0 + 89), (byte)(c.V1 & 0xFF));
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 89, c.V1);
            // 0x80039DC8: sb         $v0, 0x58($s0)
            mb.WriteU8(unchecked(c.S0 + 88), (byte)(c.V0 & 0xFF));
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 88, c.V0);
            // 0x80039DCC: sb         $v1, 0x75($s0)
            mb.WriteU8(unchecked(c.S0 + 117), (byte)(c.V1 & 0xFF));
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 117, c.V1);
            // 0x80039DD0: lw         $ra, 0x1C($sp)
            c.RA = mb.ReadU32(unchecked(c.SP + 28));
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            // 0x80039DD4: lw         $s2, 0x18($sp)
            c.S2 = mb.ReadU32(unchecked(c.SP + 24));
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            // 0x80039DD8: lw         $s1, 0x14($sp)
            c.S1 = mb.ReadU32(unchecked(c.SP + 20));
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            // 0x80039DDC: lw         $s0, 0x10($sp)
            c.S0 = mb.ReadU32(unchecked(c.SP + 16));
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // 0x80039DE0: jr         $ra
            // 0x80039DE4: addiu      $sp, $sp, 0x20
            uint _slotOffset16 = c.SP;
            c.SP = c.SP + 32;
            if (CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, _slotOffset16);
            return;
        }

        #endregion

        #region Recompiled unique functions

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(608)]
        public static void RawFindClosestSlice__FP8coorddefP12BWorldSm_Pos(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[608];
            // When a mod fills slot 608, its handler replaces the precise search entirely and the
            // original routine never runs, so a handler must leave the updated slice index at
            // offset 0 of the position record itself.
            if (__hook != null) { __hook(c, m); return; }
            RawFindClosestSlice__FP8coorddefP12BWorldSm_Pos_Orig(c, m);
        }

        #endregion
    }
}
