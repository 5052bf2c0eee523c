/*
 * Formats a count into a text buffer with sprintf. A0 holds the count, which is clamped at zero
 * and scaled by 25/16. The scaled value is then split into a quotient by 6000, a quotient by 100
 * of what remains, and a final remainder. A1 is the destination buffer. When the count is positive
 * and the first quotient falls in 0..59, those three numbers are printed with one format;
 * otherwise a second format prints only two bytes taken from lookup tables. Each register step is
 * mirrored into PgxpCpu while Pgxp.CpuTracking is set, and the hook wrapper at the end lets a
 * registered slot replace its target.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Reserves a 40-byte frame: SP+16, SP+20 and SP+24 carry sprintf's fifth to seventh arguments,
    /// and SP+32 keeps RA across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800D9938_Orig(CpuContext c, IMemory m) {
        // This cast throws InvalidCastException if m is any IMemory other than PSMemory.
        PSMemory b = (PSMemory)m;
     uint s = c.SP;
     c.SP = c.SP + unchecked((uint)(-40));
     // Every PgxpCpu call repeats the register operation beside it so precision tracking stays in
     // step; each one is skipped when tracking is off.
     if (Pgxp.CpuTracking)
     PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, s);
     { c.T1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1); }
     // RA is saved on both paths. A negative count is replaced by 0, and a zero count then takes
     // the table-only format, because A3 ends up 0.
     if ((int)c.T1 >= 0) {
     b.WriteU32(c.SP + 32u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
     } else {
     b.WriteU32(c.SP + 32u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
     { c.T1 = unchecked((uint)0); if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1); }
     }
     // Builds 25600×T1 from shifts and adds: 2T1+T1 = 3T1, then <<3 gives 24T1, +T1 gives 25T1,
     // and <<10 gives 25600T1. The product wraps past int range for counts above 83,886.
     uint ot1 = c.T1; c.V0 = unchecked(c.T1 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 1, c.V0, ot1);
     uint otv0 = c.V0; uint ot1_0 = c.T1; c.V0 = otv0 + ot1_0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, otv0, ot1_0);
     uint otv0_0 = c.V0; c.V0 = unchecked(c.V0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, otv0_0);
     uint otv0_1 = c.V0; uint ot1_1 = c.T1; c.V0 = otv0_1 + ot1_1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, otv0_1, ot1_1);
     uint otv0_2 = c.V0; c.V1 = unchecked(c.V0 << 10); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 10, c.V1, otv0_2);

    /* Compared against zero */
    if ((int)c.V1 >= 0) { uint oa0 = 0u; uint ot1_3 = c.T1; c.A3 = (oa0 < ot1_3) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(7, 0, 9, c.A3, oa0, ot1_3); } else { uint oa0 = 0u; uint ot1_4 = c.T1; c.A3 = (oa0 < ot1_4) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(7, 0, 9, c.A3, oa0, ot1_4); uint ov1 = c.V1; c.V1 = c.V1 + 16383u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16383), c.V1, ov1); }
     // Adding 16383 to a negative V1 makes the arithmetic shift round toward zero, so T1 =
     // 25600·count/16384 = count·25/16. For example, 6400 becomes 10000. Just before this, A3 was
     // set to 1 exactly when the clamped count is nonzero.
     uint ov1_0 = c.V1; c.T1 = unchecked((uint)((int)c.V1 >> 14)); if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 3, 14, c.T1, ov1_0);
     // Multiplies by a constant and keeps the high word. The result is shifted right by 7 and V1
     // is subtracted; V1 is −1 for a negative value, so the quotient truncates toward zero.
     c.V0 = unchecked((uint)91619328); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
     uint ov0 = c.V0; c.V0 = c.V0 | unchecked((uint)(int)6641); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)6641), c.V0, ov0);
     uint ot1_2 = c.T1; uint ov0_0 = c.V0; long oMulRes = (long)(int)ot1_2 * (long)(int)ov0_0; c.LO = unchecked((uint)oMulRes); c.HI = (uint)(oMulRes >> 32);
     if (Pgxp.CpuTracking) PgxpCpu.Mult(9, 2, c.HI, c.LO, ot1_2, ov0_0, true);
     c.A0 = unchecked((uint)1374355456); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
     uint oa0_0 = c.A0; c.A0 = c.A0 | unchecked((uint)(int)34079); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)34079), c.A0, oa0_0);
     uint ov1_1 = c.V1; c.V1 = unchecked((uint)((int)c.V1 >> 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, ov1_1);
     c.T3 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
     uint ot3 = c.T3; c.V0 = unchecked((uint)((int)c.T3 >> 7)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 11, 7, c.V0, ot3);
     uint ov0_1 = c.V0; uint ov1_2 = c.V1; c.V0 = ov0_1 - ov1_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ov0_1, ov1_2);
     // Keeps the quotient as a sign-extended 16-bit value in A2.
     uint ov0_2 = c.V0; c.V0 = unchecked(c.V0 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, ov0_2);
     { c.A2 = unchecked((uint)((int)c.V0 >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, c.V0); }
     // Forms 6000×A2 in steps: 3A2, 48A2, 47A2, 376A2, 375A2, 6000A2. Subtracting it leaves T1 as
     // the remainder, so the division above is by 6000. For 10000, A2 = 1 and T1 = 4000.
     uint oa2 = c.A2; c.V0 = unchecked(c.A2 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, oa2);
     uint ov0_3 = c.V0; uint oa2_0 = c.A2; c.V0 = ov0_3 + oa2_0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, ov0_3, oa2_0);
     uint ov0_4 = c.V0; c.V0 = unchecked(c.V0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, ov0_4);
     uint ov0_5 = c.V0; uint oa2_1 = c.A2; c.V0 = ov0_5 - oa2_1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, ov0_5, oa2_1);
     uint ov0_6 = c.V0; c.V0 = unchecked(c.V0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, ov0_6);
     uint ov0_7 = c.V0; uint oa2_2 = c.A2; c.V0 = ov0_7 - oa2_2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, ov0_7, oa2_2);
     uint ov0_8 = c.V0; c.V0 = unchecked(c.V0 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, ov0_8);
     uint ot1_5 = c.T1; uint ov0_9 = c.V0; c.T1 = ot1_5 - ov0_9; if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 2, c.T1, ot1_5, ov0_9);
     // Uses the same multiply-high pattern with a shift of 5, leaving a sign-extended 16-bit
     // quotient in T2.
     uint ot1_6 = c.T1; uint oa0_1 = c.A0; long oMulRes1 = (long)(int)ot1_6 * (long)(int)oa0_1; c.LO = unchecked((uint)oMulRes1); c.HI = (uint)(oMulRes1 >> 32);
     if (Pgxp.CpuTracking) PgxpCpu.Mult(9, 4, c.HI, c.LO, ot1_6, oa0_1, true);
     uint ot1_7 = c.T1; c.V1 = unchecked((uint)((int)c.T1 >> 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 31, c.V1, ot1_7);
     c.T3 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
     uint ot3_0 = c.T3; c.V0 = unchecked((uint)((int)c.T3 >> 5)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 11, 5, c.V0, ot3_0);
     uint ov0_10 = c.V0; uint ov1_3 = c.V1; c.V0 = ov0_10 - ov1_3; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ov0_10, ov1_3);
     uint ov0_11 = c.V0; c.V0 = unchecked(c.V0 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, ov0_11);
     { c.T2 = unchecked((uint)((int)c.V0 >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(10, 2, 16, c.T2, c.V0); }
     // Forms 100×T2 (3T2, 24T2, 25T2, 100T2) and subtracts it. For 4000, T2 = 40 and T1 = 0.
     uint ot2 = c.T2; c.V0 = unchecked(c.T2 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 10, 1, c.V0, ot2);
     uint ov0_12 = c.V0; uint ot2_0 = c.T2; c.V0 = ov0_12 + ot2_0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, ov0_12, ot2_0);
     uint ov0_13 = c.V0; c.V0 = unchecked(c.V0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, ov0_13);
     uint ov0_14 = c.V0; uint ot2_1 = c.T2; c.V0 = ov0_14 + ot2_1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, ov0_14, ot2_1);
     uint ov0_15 = c.V0; c.V0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ov0_15);
     uint ot1_8 = c.T1; uint ov0_16 = c.V0; c.T1 = ot1_8 - ov0_16; if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 2, c.T1, ot1_8, ov0_16);
     // Clears A3 when A2 is 60 or more, when the final remainder is negative, or when A2 is
     // negative. A3 therefore stays 1 only for a positive count whose first quotient is 0..59.
     uint oa2_3 = c.A2; c.V0 = ((int)c.A2 < 60) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, unchecked((short)60), c.V0, oa2_3);
     if (c.V0 == 0u) {
     { c.A3 = unchecked((uint)0); if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3); }
     }
     if ((int)c.T1 < 0) {
     { c.A3 = unchecked((uint)0); if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3); }
     }
     if ((int)c.A2 < 0) {
     { c.A3 = unchecked((uint)0); if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3); }
     }

     // Table-only branch. The destination moves to A0, and A2 and A3 become bytes from two tables
     // 8 bytes apart, both indexed by the same loaded word.
     if (c.A3 == 0u) {
     { c.A0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0); }
     // This address, 0x80110000 + 17796, equals T0+224 in the other branch, so both branches use
     // the same index word.
     c.V0 = unchecked((uint)2148597760); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
     { c.V1 = b.ReadU32(c.V0 + 17796u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17796u, c.V1); }
     c.V0 = unchecked((uint)2148794368); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
     uint ov03 = c.V0; c.V0 = c.V0 - 5244u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-5244)), c.V0, ov03);
     c.A1 = unchecked((uint)2147811328); if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
     uint ov12 = c.V1; uint ov03_0 = c.V0; c.V0 = ov12 + ov03_0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, ov12, ov03_0);
     { c.A2 = b.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6); }
     c.V0 = unchecked((uint)2148794368); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
     uint ov04 = c.V0; c.V0 = c.V0 - 5236u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-5236)), c.V0, ov04);
     uint ov13 = c.V1; uint ov04_0 = c.V0; c.V1 = ov13 + ov04_0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ov13, ov04_0);
     { c.A3 = b.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7); }
     // The format pointer for this branch lies 20 bytes after the one used in the numeric branch.
     uint oa10 = c.A1; c.A1 = c.A1 + 28860u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)28860), c.A1, oa10);
     { c.RA = unchecked((uint)2148375212); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
     // RA is loaded with a fixed return address before the direct sprintf call.
     sprintf(c,m);
     } else {
     { c.A0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0); }
     // Numeric branch. A2 still holds the 6000-quotient from above, and A3 receives the byte from
     // the first table.
     c.A1 = unchecked((uint)2147811328); if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
     c.T0 = unchecked((uint)2148597760); if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
     uint ot00 = c.T0; c.T0 = unchecked(c.T0 + 17572u); if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)17572), c.T0, ot00);
     { c.V0 = b.ReadU32(c.T0 + 224u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 224u, c.V0); }
     c.V1 = unchecked((uint)2148794368); if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
     uint ov10 = c.V1; c.V1 = unchecked(c.V1 - 5244u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-5244)), c.V1, ov10);
     uint ov00 = c.V0; uint ov10_0 = c.V1; c.V0 = ov00 + ov10_0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ov00, ov10_0);
     { c.A3 = b.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7); }
     { uint oa1 = c.A1; c.A1 = c.A1 + 28840u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)28840), c.A1, oa1); }
     // Stack arguments go in this order: SP+16 gets the 100-quotient, SP+20 the byte from the
     // second table, and SP+24 the final remainder.
     b.WriteU32(c.SP + 16u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 16u, c.T2);
     { c.V1 = b.ReadU32(c.T0 + 224u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 224u, c.V1); }
     c.V0 = unchecked((uint)2148794368); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
     uint ov02 = c.V0; c.V0 = c.V0 - 5236u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-5236)), c.V0, ov02);
     { uint ov11 = c.V1; uint ov02_0 = c.V0; c.V1 = ov11 + ov02_0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ov11, ov02_0); }
     // The remainder is sign-extended from its low 16 bits before it is stored.
     uint ot1_10 = c.T1; c.V0 = unchecked(c.T1 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, ot1_10);
     { c.V1 = b.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); }
     uint ov0_17 = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, ov0_17);
     b.WriteU32(c.SP + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
     b.WriteU32(c.SP + 20u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20u, c.V1);
     { c.RA = unchecked((uint)2148375152); if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
     sprintf(c,m);
     }
     // Restores RA and releases the 40-byte frame, matching the prologue.
     c.RA = b.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
     uint otSP = c.SP; c.SP = c.SP + 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, otSP);
     return;
    }

    /// <summary>
    /// Dispatches through hook slot 1536. A registered delegate fully replaces
    /// Hud_RenderPauseBox__Fiiii_Orig, which runs only when the slot is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1536)]
    public static void Hud_RenderPauseBox__Fiiii(CpuContext c, IMemory m) {
        // The slot is read on every call, so installing or clearing a hook takes effect on the
        // next call.
        var h = __HookSlots[1536];
        if (h is not null) { h(c, m); return; }
        Hud_RenderPauseBox__Fiiii_Orig(c, m);
    }
}
