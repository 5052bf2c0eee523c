/*
 * Answers lane queries about 32-byte records in a table reached through the pointer word at
 * 0x8013DAB4. The methods work on guest registers in a CpuContext and on guest memory: arguments
 * come in A0, A1 and A2, and results leave in V0. Each public entry checks its hook slot, and when
 * a hook is set the hook runs instead of the _Orig body. The mask query ANDs a record's halfword
 * with a caller mask. The barrier query pulls an inverted bit range out of that same halfword, and
 * the lane-index query turns a side byte into a lane number clamped to 0..13.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;


namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// When __HookSlots[447] is non-null, the hook alone runs and the _Orig body is skipped, so
        /// the hook must leave V0 set itself.
        /// </summary>
        [HookSlot(447)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIWorld_IsDriveableLane_UsingMask__Fii(CpuContext c, IMemory m) { Action<CpuContext, IMemory> hook = __HookSlots[447]; if (hook != null) { hook(c, m); return; } AIWorld_IsDriveableLane_UsingMask__Fii_Orig(c, m); }

        /// <summary>
        /// A0 is the record index and A1 is a bit mask. V0 gets the record's lane halfword ANDed
        /// with the mask, so nonzero means at least one masked bit is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIWorld_IsDriveableLane_UsingMask__Fii_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The upper half 0x8014 combined with the -0x254C offset below addresses the table
            // pointer word at 0x8013DAB4.
            c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            // V0 now holds the table base. A0 is scaled by 32 and added to it, so record i starts
            // at base + i*32.
            c.V0 = mem.ReadU32(c.V0 - 0x254Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x254Cu, c.V0);

            { uint _v = c.A0; c.A0 = c.A0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, _v); }

            { uint _v = c.A0; uint _v2 = c.V0; c.A0 = _v + _v2; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _v, _v2); }

            // Sign extension copies bit 15 into bits 16..31, so a mask with high bits set can
            // still match when bit 15 is set.
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x00000016u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 0x00000016u, c.V0);

            { uint _v2 = c.V0; uint _v3 = c.A1; c.V0 = _v2 & _v3; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, _v2, _v3); }

            // The result is returned in V0. A0 is left holding the record address.
            return;
        }

        /// <summary>
        /// Same hook dispatch as slot 447, using slot 448 for the barrier check.
        /// </summary>
        [HookSlot(448)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIWorld_CheckForBarrierBetweenLanes__Fiii(CpuContext c, IMemory m) { Action<CpuContext, IMemory> hook = __HookSlots[448]; if (hook != null) { hook(c, m); return; } AIWorld_CheckForBarrierBetweenLanes__Fiii_Orig(c, m); }

        /// <summary>
        /// A0 is the record index and A1 and A2 are two lane numbers. Each lane is mapped to bit
        /// position 14 minus lane. V0 is nonzero when any bit from the lower position up to the
        /// higher position, inclusive, is clear in the record's halfword at 0x16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIWorld_CheckForBarrierBetweenLanes__Fiii_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            c.V0 = mem.ReadU32(c.V0 - 0x254Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x254Cu, c.V0);

            { uint _v = c.A0; c.A0 = c.A0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, _v); }

            { uint _v = c.A0; uint _v2 = c.V0; c.A0 = _v + _v2; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _v, _v2); }

            // Mapping lane n to bit 14-n puts lane 0 at bit 14 and lane 14 at bit 0.
            c.V0 = 14u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            { uint _v = c.V0; uint _v2 = c.A1; c.A1 = _v - _v2; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, _v, _v2); }

            { uint _v = c.V0; uint _v2 = c.A2; c.V1 = _v - _v2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 6, c.V1, _v, _v2); }

            { uint _v = c.V1; uint _v2 = c.A1; c.V0 = (uint)((int)_v < (int)_v2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, _v, _v2); }

            // The halfword is loaded after the comparison because A0 is reused: it first held the
            // record address and now holds the lane bits.
            c.A0 = (uint)(short)mem.ReadU16(c.A0 + 0x00000016u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 0x00000016u, c.A0);

            // V0 == 0 means 14-A2 >= 14-A1, so A1's position is the lower one. Example: lanes
            // A1=5, A2=3 give positions 9 and 11. The value ~halfword is shifted right by 9 and
            // 11-9+1 = 3 low bits are kept.
            if (c.V0 == 0)
            {
                { uint _v = 0; uint _v2 = c.A0; c.V0 = ~(_v | _v2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 4, c.V0, _v, _v2); }

                { uint _tmp = c.V0; int _sa = (int)c.A1 & 0x1F; c.V0 = (uint)((int)_tmp >> _sa); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, _sa, c.V0, _tmp); }

                { uint _v = c.V1; uint _v2 = c.A1; c.A0 = _v - _v2; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 5, c.A0, _v, _v2); }

                { uint _v = c.A0; c.A0 = _v + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, _v); }

                // All ones shifted left by the bit count and then inverted gives a mask of that
                // many low bits. A count of 3 gives 0x7.
                c.V1 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

                { uint _tmp = c.V1; int _sa = (int)c.A0 & 0x1F; c.V1 = _tmp << _sa; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, _sa, c.V1, _tmp); }

                { uint _v = 0; uint _v2 = c.V1; c.V1 = ~(_v | _v2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 0, 3, c.V1, _v, _v2); }

                { uint _v = c.V0; uint _v2 = c.V1; c.V0 = _v & _v2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _v, _v2); }
            }
            else
            {
                { uint _v = 0; uint _v2 = c.A0; c.V0 = ~(_v | _v2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 4, c.V0, _v, _v2); }

                { uint _tmp = c.V0; int _sa = (int)c.V1 & 0x1F; c.V0 = (uint)((int)_tmp >> _sa); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, _sa, c.V0, _tmp); }

                { uint _v = c.A1; uint _v2 = c.V1; c.A0 = _v - _v2; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 5, 3, c.A0, _v, _v2); }

                { uint _v = c.A0; c.A0 = _v + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, _v); }

                // The mirrored branch: here A2's position is lower, so the shift uses V1 and the
                // count is A1-V1+1. Lanes A1=3, A2=5 give shift 9 and count 3.
                c.V1 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

                { uint _tmp = c.V1; int _sa = (int)c.A0 & 0x1F; c.V1 = _tmp << _sa; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, _sa, c.V1, _tmp); }

                { uint _v = 0; uint _v2 = c.V1; c.V1 = ~(_v | _v2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 0, 3, c.V1, _v, _v2); }

                { uint _v = c.V0; uint _v2 = c.V1; c.V0 = _v & _v2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _v, _v2); }
            }
            return;
        }

        /// <summary>
        /// Same hook dispatch, using slot 449 for the lane-index computation.
        /// </summary>
        [HookSlot(449)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIWorld_LaneIndex__Fii(CpuContext c, IMemory m) { Action<CpuContext, IMemory> hook = __HookSlots[449]; if (hook != null) { hook(c, m); return; } AIWorld_LaneIndex__Fii_Orig(c, m); }

        /// <summary>
        /// A0 is the record index, and the sign of A1 picks the side. The method returns a lane
        /// number in V0, always in 0..13.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIWorld_LaneIndex__Fii_Orig(CpuContext c, IMemory m)
        {
            // A 24-byte frame is needed because fixedmult is called. RA and S0 are saved here and
            // restored before returning.
            var mem = (PSMemory)m;
            { uint _v = c.SP; c.SP = _v - 0x00000018u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-0x00000018, c.SP, _v); }

            // A1 is kept in A2 because A1 is overwritten by the table lookup and the original
            // value is passed on to fixedmult.
            c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);

            mem.WriteU32(c.SP + 0x00000014u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000014u, c.RA);

            // A non-negative A1 uses the byte at record offset 0x1F with a base lane of 7. A
            // negative A1 uses the byte at 0x1E with a base of 6.
            if ((int)c.A2 >= 0)
            {
                mem.WriteU32(c.SP + 0x00000010u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000010u, c.S0);

                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                c.V0 = mem.ReadU32(c.V0 - 0x254Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x254Cu, c.V0);

                { uint _v = c.A0; c.V1 = c.A0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 5, c.V1, _v); }

                { uint _v = c.V1; uint _v2 = c.V0; c.V1 = _v + _v2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _v, _v2); }

                // For byte loads the Pgxp call only invalidates register 2 instead of recording a
                // load.
                c.V0 = mem.ReadU8(c.V1 + 0x0000001Fu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                c.S0 = 7u; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            }
            else
            {
                mem.WriteU32(c.SP + 0x00000010u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000010u, c.S0);

                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                c.V0 = mem.ReadU32(c.V0 - 0x254Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x254Cu, c.V0);

                { uint _v = c.A0; c.V1 = c.A0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 5, c.V1, _v); }

                { uint _v = c.V1; uint _v2 = c.V0; c.V1 = _v + _v2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _v, _v2); }

                c.V0 = mem.ReadU8(c.V1 + 0x0000001Eu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                c.S0 = 6u; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            }

            { uint _v = c.V0; c.V0 = c.V0 << 15; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 15, c.V0, _v); }

            c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);

            c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            // The table base at 0x8010F2D0 is set on both paths. The 0x3FFF bias only applies to a
            // negative V1, so that the shift by 14 rounds toward zero.
            if ((int)c.V1 >= 0)
            {
                { uint _v = c.V0; c.A1 = _v - 0x00000D30u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)-0x00000D30, c.A1, _v); }
            }
            else
            {
                { uint _v = c.V0; c.A1 = _v - 0x00000D30u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)-0x00000D30, c.A1, _v); }

                { uint _v = c.V1; c.V1 = _v + 0x00003FFFu; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x00003FFF, c.V1, _v); }
            }

            { uint _v = c.V1; c.V0 = (uint)((int)c.V1 >> 14); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 14, c.V0, _v); }

            { uint _v = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _v); }

            { uint _v = c.V0; uint _v2 = c.A1; c.V0 = _v + _v2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _v, _v2); }

            // (byte<<15)>>14<<2 equals byte*8, so entries are 8 bytes apart and the first word is
            // read. Byte 3 reads base+24.
            c.A1 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);

            c.A0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);

            // RA is loaded with the guest return address the callee would see, and fixedmult is
            // then run directly.
            c.RA = 0x80073E24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // fixedmult gets the saved A1 in A0 and the table word in A1, and leaves its result in
            // V0.
            fixedmult(c, m);

            c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);

            // Adding 0xFFFF to a negative value before the arithmetic shift divides by 65536
            // rounding toward zero. -0x18000 becomes -1 rather than -2.
            if ((int)c.V1 < 0)
            {
                { uint _v = 0; c.V0 = 0x0000FFFFu; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)0xFFFF, c.V0, _v); }

                { uint _v = c.V1; uint _v2 = c.V0; c.V1 = _v + _v2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _v, _v2); }
            }

            { uint _tmp = c.V1; c.V0 = (uint)((int)_tmp >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, _tmp); }

            { uint _v = c.S0; uint _v2 = c.V0; c.S0 = _v + _v2; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _v, _v2); }

            // The base lane plus the offset is clamped at 0. Base 7 with an offset of -9 gives -2,
            // which becomes 0.
            if ((int)c.S0 >= 0)
            {
                c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            else
            {
                c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);

                // The earlier move of S0 into V0 is overwritten here, so only 0 leaves this
                // branch.
                c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }

            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

            { uint _v = c.S0; c.V0 = (uint)((int)_v < 14 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)14, c.V0, _v); }

            // Values of 14 and above are clamped to 13. For example, base 7 plus 2 gives 9 and
            // passes through unchanged.
            if (c.V0 == 0)
            {
                c.V1 = 13u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            else
            {
                c.V1 = 13u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

                c.V1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
            }

            // RA and S0 are restored from the frame before V0 is set, so the caller's S0 survives
            // the call.
            c.RA = mem.ReadU32(c.SP + 0x00000014u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000014u, c.RA);

            c.S0 = mem.ReadU32(c.SP + 0x00000010u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000010u, c.S0);

            c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);

            { uint _v = c.SP; c.SP = _v + 0x00000018u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x00000018, c.SP, _v); }

            return;
        }

        /// <summary>
        /// Same hook dispatch, using slot 450. When no hook is set it runs the lane-info _Orig
        /// routine for the car object passed in.
        /// </summary>
        [HookSlot(450)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIWorld_CalculateLaneInfo__FP8Car_tObj(CpuContext c, IMemory m) { Action<CpuContext, IMemory> hook = __HookSlots[450]; if (hook != null) { hook(c, m); return; } AIWorld_CalculateLaneInfo__FP8Car_tObj_Orig(c, m); }
    }
}
