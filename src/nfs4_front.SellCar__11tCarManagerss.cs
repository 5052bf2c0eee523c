/*
 * Clears one entry from a table of 4-byte slots owned by the record at A0 and closes the gap it
 * leaves. The public entry runs a delegate from hook slot 37 if one is set, and otherwise runs the
 * _Orig body. That body emulates the routine on a CpuContext, with A0 as the record base, A1 as
 * the slot index and A2 as the row. It calls CalcUsedPrice__11tCarManagers, marks the chosen slot
 * empty, shifts the later slots of that row down by one and clears the row's tail. It then moves a
 * per-row byte in a fixed table back if that byte now points at an empty slot.
 * PurchaseUpgrade__11tCarManagersss is dispatched the same way through slot 38.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static unsafe partial class nfs4_front
{
    /// <summary>
    /// A delegate in __HookSlots[37] replaces the body entirely, so a hook that still wants the
    /// default behaviour has to call SellCar__11tCarManagerss_Orig itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(37)]
    public static void SellCar__11tCarManagerss(CpuContext c, IMemory m)
    {
        var h = __HookSlots[37];
        if (h is not null) { h(c, m); }
        else { SellCar__11tCarManagerss_Orig(c, m); }
    }

    /// <summary>
    /// Slots are 4 bytes long and start at base+8, with 32 slots to a row. Slot i of row r sits at
    /// base + 8 + r*128 + (i - first)*4, where first is read from base+0. Both A1 and A2 are used
    /// only through their sign-extended low 16 bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SellCar__11tCarManagerss_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory.
        var psm = (PSMemory)m;

        uint sp_0 = c.SP;

        // Reserves a 40-byte frame, with S0 to S3 at SP+16 to SP+28 and RA at SP+32. All of them
        // are reloaded before SP is given back at the end.
        c.SP -= 40;
        // Each Pgxp.CpuTracking line mirrors the operation just before it into PgxpCpu, so keep
        // every such line paired with its operation when editing.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short) -40, c.SP, sp_0); }
        psm.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
        // The arguments are parked in S1 to S3 so that they are still available after the
        // CalcUsedPrice__11tCarManagers call.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, (uint) c.S3); }
        psm.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, (uint) c.S1); }
        psm.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, (uint) c.S2); }
        psm.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        uint s1_1 = c.S1;
c.S0 = unchecked(c.S1 << 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 17, 16, c.S0, s1_1); }
        uint s0_2 = c.S0;
// Shifting left by 16 and then arithmetic-right by 16 sign-extends the low half, so A1 =
// 0x0001FFFF gives S0 = -1. The same idiom is used for the row and the loop counter.
c.S0 = unchecked((uint) ((int) c.S0 >> 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 16, c.S0, s0_2); }
        psm.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, (uint) c.A1); }
        // The return address is set as the emulated call instruction would set it.
        c.RA = 0x8001_66A8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // A0 is still the record base and A1 is the sign-extended index. The V0 result is
        // untouched until T0 copies it, and it is what this routine leaves in V0.
        CalcUsedPrice__11tCarManagers(c, m);
        c.V1 = psm.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3, c.V1); }
        uint s0_3 = c.S0;
        uint v1_8 = c.V1;
// S0 becomes base + (index - first)*4 + row*128, which is the chosen slot minus 8. For example,
// with first 10, index 12 and row 1, the byte written below is at base+144.
c.S0 = unchecked(s0_3 - v1_8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 3, c.S0, s0_3, v1_8); }
        uint s0_4 = c.S0;
c.S0 = unchecked(c.S0 << 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, s0_4); }
        uint s2_6 = c.S2;
c.V1 = unchecked(c.S2 << 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 18, 16, c.V1, s2_6); }
        uint v1_9 = c.V1;
// Shifting the row left by 16 and then arithmetic-right by 9 gives the sign-extended row times 128
// in one step, so row 2 gives 256.
c.A0 = unchecked((uint) ((int) c.V1 >> 9));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 3, 9, c.A0, v1_9); }
        uint s0_11 = c.S0;
        uint a0_12 = c.A0;
c.S0 = unchecked(s0_11 + a0_12);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 4, c.S0, s0_11, a0_12); }
        uint s3_13 = c.S3;
        uint s0_14 = c.S0;
c.S0 = unchecked(s3_13 + s0_14);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 19, 16, c.S0, s3_13, s0_14); }
        c.V1 = 0xFFFF_FFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        // Byte 8 of a slot set to 0xFF reads as -1 through the signed load that the loop tests,
        // which marks the slot as empty.
        psm.WriteU8(c.S0 + 8, unchecked((byte) c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 8, c.V1); }
        // This time first is read as a halfword rather than a word. A2 = index - first + 1 is the
        // relative position just after the chosen slot.
        c.V1 = psm.ReadU16(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3, c.V1); }
        uint s1_15 = c.S1;
        uint v1_16 = c.V1;
c.S1 = unchecked(s1_15 - v1_16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(17, 17, 3, c.S1, s1_15, v1_16); }
        uint s1_17 = c.S1;
c.S1 = unchecked(c.S1 + 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short) 1, c.S1, s1_17); }
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, (uint) c.A2); }
        uint s1_18 = c.S1;
c.S1 = unchecked(c.S1 << 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 17, 16, c.S1, s1_18); }
        uint s1_19 = c.S1;
c.S1 = unchecked((uint) ((int) c.S1 >> 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, 16, c.S1, s1_19); }
        uint s1_20 = c.S1;
// If that position is 32 or more, the chosen slot was the last one in its row and there is nothing
// to shift.
c.S1 = unchecked((int) c.S1 < 32 ? 1U : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(17, 17, (short) 32, c.S1, s1_20); }
        if ((int) c.S1 == 0)
        {
            c.T0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 2, (uint) c.T0); }
        }
        else
        {
            c.T0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 2, (uint) c.T0); }
            // A3 keeps the row offset (row*128) for the loop, because A0 is reused as the slot
            // pointer.
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 4, (uint) c.A3); }
            while (true)
            {
                // Interrupts are polled once per pass, and the loop can make up to 31 passes.
                Interrupts.Poll(c, m);
                uint a2_22 = c.A2;
c.V0 = unchecked(c.A2 << 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 16, c.V0, a2_22); }
                uint v0_21 = c.V0;
c.V1 = unchecked((uint) ((int) c.V0 >> 16));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, v0_21); }
                uint v1_22 = c.V1;
c.V0 = unchecked(c.V1 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, v1_22); }
                uint v0_23 = c.V0;
                uint a3_24 = c.A3;
c.V0 = unchecked(v0_23 + a3_24);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c.V0, v0_23, a3_24); }
                uint s3_25 = c.S3;
                uint v0_26 = c.V0;
c.A0 = unchecked(s3_25 + v0_26);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 19, 2, c.A0, s3_25, v0_26); }
                // Byte 8 is loaded twice, signed for the test and unsigned for the copy. A
                // negative value means the slot is empty, which ends the shift.
                c.V0 = unchecked((uint) (sbyte) psm.ReadU8(c.A0 + 8));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.A1 = psm.ReadU8(c.A0 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                if ((int) c.V0 < 0)
                {
                    uint v1_29 = c.V1;
c.V1 = unchecked(c.V1 - 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short) -1, c.V1, v1_29); }
                    break;
                }
                // V1 becomes the address of the slot at position A2-1. Bytes 8, 9 and 10 of the
                // current slot are copied into it, and byte 11 is not copied.
                uint v1_30 = c.V1;
c.V1 = unchecked(c.V1 - 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short) -1, c.V1, v1_30); }
                uint v1_31 = c.V1;
c.V1 = unchecked(c.V1 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, v1_31); }
                uint v1_32 = c.V1;
                uint a3_33 = c.A3;
c.V1 = unchecked(v1_32 + a3_33);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, v1_32, a3_33); }
                uint s3_34 = c.S3;
                uint v1_35 = c.V1;
c.V1 = unchecked(s3_34 + v1_35);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 19, 3, c.V1, s3_34, v1_35); }
                psm.WriteU8(c.V1 + 8, unchecked((byte) c.A1));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 8, c.A1); }
                c.V0 = psm.ReadU8(c.A0 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                psm.WriteU8(c.V1 + 9, unchecked((byte) c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 9, c.V0); }
                uint a2_38 = c.A2;
c.V0 = unchecked(c.A2 + 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short) 1, c.V0, a2_38); }
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, (uint) c.A2); }
                uint v0_39 = c.V0;
c.V0 = unchecked(c.V0 << 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, v0_39); }
                uint v0_40 = c.V0;
c.V0 = unchecked((uint) ((int) c.V0 >> 16));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, v0_40); }
                c.A0 = psm.ReadU8(c.A0 + 10);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                uint v0_42 = c.V0;
// The loop stops once position 31 has been moved. Byte 10 is written on both exits, so the last
// move is complete before the break.
c.V0 = unchecked((int) c.V0 < 32 ? 1U : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short) 32, c.V0, v0_42); }
                if ((int) c.V0 == 0)
                {
                    psm.WriteU8(c.V1 + 10, unchecked((byte) c.A0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 10, c.A0); }
                    break;
                }
                psm.WriteU8(c.V1 + 10, unchecked((byte) c.A0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 10, c.A0); }
            }
        }
        // On every path, A2 ends at the first position not moved, which is either an empty slot or
        // 32, so (A2-1)*4 selects the last slot moved from and it is marked empty. Trace: with the
        // chosen position 2, positions 3 and 4 filled and position 5 empty, slot 3 moves to 2 and
        // slot 4 moves to 3, the loop stops at 5, and slot 4 is cleared.
        uint a2_43 = c.A2;
c.V0 = unchecked(c.A2 << 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 16, c.V0, a2_43); }
        uint v0_44 = c.V0;
c.V0 = unchecked((uint) ((int) c.V0 >> 14));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, v0_44); }
        uint v0_45 = c.V0;
c.V0 = unchecked(c.V0 - 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short) -4, c.V0, v0_45); }
        uint s2_46 = c.S2;
c.A0 = unchecked(c.S2 << 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 18, 16, c.A0, s2_46); }
        uint a0_47 = c.A0;
c.A0 = unchecked((uint) ((int) c.A0 >> 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, a0_47); }
        uint a0_48 = c.A0;
c.A1 = unchecked(c.A0 << 7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 4, 7, c.A1, a0_48); }
        uint v0_49 = c.V0;
        uint a1_50 = c.A1;
c.V0 = unchecked(v0_49 + a1_50);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, v0_49, a1_50); }
        uint s3_51 = c.S3;
        uint v0_52 = c.V0;
c.V0 = unchecked(s3_51 + v0_52);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 2, c.V0, s3_51, v0_52); }
        c.V1 = 0xFFFF_FFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        psm.WriteU8(c.V0 + 8, unchecked((byte) c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 8, c.V1); }
        uint s3_53 = c.S3;
        uint a1_54 = c.A1;
c.V0 = unchecked(s3_53 + a1_54);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 5, c.V0, s3_53, a1_54); }
        // Offset 132 is byte 8 of position 31 (8 + 31*4), so the last slot of the row is always
        // left empty.
        psm.WriteU8(c.V0 + 132, unchecked((byte) c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 132, c.V1); }
        // A0 = 0x801158B8 + row. The byte at A0+291 holds a slot index numbered like the A1
        // argument, since first is subtracted from it before it is scaled by 4.
        c.V0 = 0x8011_0000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint v0_55 = c.V0;
c.V0 = unchecked(c.V0 + 22712);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short) 22712, c.V0, v0_55); }
        uint a0_56 = c.A0;
        uint v0_57 = c.V0;
c.A0 = unchecked(a0_56 + v0_57);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, a0_56, v0_57); }
        c.V1 = psm.ReadU8(c.A0 + 291);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.A2 = psm.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S3, c.A2); }
        uint v1_58 = c.V1;
        uint a2_59 = c.A2;
c.V0 = unchecked(v1_58 - a2_59);
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 6, c.V0, v1_58, a2_59); }
        uint v0_60 = c.V0;
c.V0 = unchecked(c.V0 << 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, v0_60); }
        uint v0_61 = c.V0;
        uint a1_62 = c.A1;
c.V0 = unchecked(v0_61 + a1_62);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, v0_61, a1_62); }
        uint s3_63 = c.S3;
        uint v0_64 = c.V0;
c.V0 = unchecked(s3_63 + v0_64);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 2, c.V0, s3_63, v0_64); }
        // If the slot that byte points at still holds an entry (byte 8 is 0 or more), the byte is
        // left unchanged and the comparison in that branch writes nothing.
        c.V0 = unchecked((uint) (sbyte) psm.ReadU8(c.V0 + 8));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if ((int) c.V0 >= 0)
        {
            uint a2_68 = c.A2;
            uint v1_69 = c.V1;
c.V0 = unchecked(a2_68 < v1_69 ? 1U : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 6, 3, c.V0, a2_68, v1_69); }
        }
        else
        {
            // Otherwise the byte is stepped back by one when it is above first in an unsigned
            // compare, or reset to 0, and then written back. With first 10, a stored 14 becomes 13
            // and a stored 10 becomes 0.
            uint a2_70 = c.A2;
            uint v1_71 = c.V1;
c.V0 = unchecked(a2_70 < v1_71 ? 1U : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 6, 3, c.V0, a2_70, v1_71); }
            if ((int) c.V0 != 0)
            {
                uint v1_72 = c.V1;
c.V0 = unchecked(c.V1 - 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short) -1, c.V0, v1_72); }
            }
            else
            {
                uint v1_73 = c.V1;
c.V0 = unchecked(c.V1 - 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short) -1, c.V0, v1_73); }
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, (uint) c.V0); }
            }
            psm.WriteU8(c.A0 + 291, unchecked((byte) c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 291, c.V0); }
        }
        // Restores RA and S0 to S3 from the frame, puts the CalcUsedPrice__11tCarManagers result
        // back into V0 and releases the 40 bytes.
        c.RA = psm.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
        c.S3 = psm.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        c.S2 = psm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = psm.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = psm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        c.V0 = c.T0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 8, (uint) c.V0); }
        uint sp_74 = c.SP;
c.SP = unchecked(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short) 40, c.SP, sp_74); }
    }

    /// <summary>
    /// A delegate in __HookSlots[38] runs in place of PurchaseUpgrade__11tCarManagersss_Orig, which
    /// runs only when that slot is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(38)]
    public static void PurchaseUpgrade__11tCarManagersss(CpuContext c, IMemory m)
    {
        var h = __HookSlots[38];
        if (h is not null) { h(c, m); }
        else { PurchaseUpgrade__11tCarManagersss_Orig(c, m); }
    }
}
