/*
 * Computes a value for the index passed in A0 and returns it in V0, or -1 when no entry qualifies.
 * The public entry first hands control to any handler installed in its hook slot. Otherwise the
 * _Orig body saves registers in a 0x20-byte stack frame, reads several per-index words and a
 * global count, and calls Stats_GetPosition__FP8Car_tObj on the entry's object. Depending on what
 * that call returns, it may then walk a ring of table slots forward or backward, looking for a
 * slot whose flags word ends the search. S0–S2 and RA are restored from the frame on every path
 * before SP is released.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// An installed handler replaces the original body entirely; the original is not run after
        /// it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1526)]
        public static void Hud_NextPlayer__Fi(CpuContext c, IMemory m)
        {
            var p = __HookSlots[1526];
            if (p != null) { p(c, m); return; }
            Hud_NextPlayer__Fi_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_NextPlayer__Fi_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint src;
            uint lhs;
            uint rhs;
            bool searchPlayers;
            bool resultSet;
    // The prologue reserves 0x20 bytes and stores S2, RA, S1 and S0 at +0x18, +0x1c, +0x14 and
    // +0x10; the epilogue reads them back from the same offsets.
    src = c.SP;
    c.SP = c.SP - 0x20u;
    // Each Pgxp call runs only when Pgxp.CpuTracking is set and receives the register numbers and
    // values of the operation just performed.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1d, 0x1d, (short)(unchecked(-0x20)), c.SP, src);
    mem.WriteU32(c.SP + 0x18u, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x12, c.SP + 24u, c.S2);
    // The argument stays in S2 for the whole call and later decides between 7 and 8. A0 becomes
    // the index scaled by 4 for word-table lookups, so index 3 gives byte offset 12.
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(0x12, 0x4, c.S2);
    src = c.S2;
    c.A0 = c.S2 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 18, 2, c.A0, src);
    c.V1 = 2148794368u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
    src = c.V1;
    c.V1 = c.V1 - 6904u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-6904)), c.V1, src);
    lhs = c.A0;
    rhs = c.V1;
    c.V1 = lhs + rhs;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, lhs, rhs);
    c.V0 = 2148597760u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
    src = c.V0;
    c.V0 = c.V0 + 14824u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)14824), c.V0, src);
    lhs = c.A0;
    rhs = c.V0;
    c.V0 = lhs + rhs;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
    mem.WriteU32(c.SP + 0x1cu, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
    mem.WriteU32(c.SP + 0x14u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
    mem.WriteU32(c.SP + 0x10u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    c.V1 = mem.ReadU32(c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
    c.V0 = mem.ReadU32(c.V0 + 44u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 44u, c.V0);
    lhs = 0u;
    rhs = c.V1;
    // S1 becomes 1 when exactly one of the two per-index words just loaded is positive, and 0 when
    // both or neither are; it feeds the direction choice below.
    c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 0, 3, c.V1, lhs, rhs);
    lhs = 0u;
    rhs = c.V0;
    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 0, 2, c.V0, lhs, rhs);
    lhs = c.V1;
    rhs = c.V0;
    c.S1 = lhs ^ rhs;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(0x11, 3, 2, c.S1, lhs, rhs);
    c.V0 = 2148597760u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
    src = c.V0;
    c.V0 = c.V0 + 3340u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3340), c.V0, src);
    lhs = c.A0;
    rhs = c.V0;
    c.A0 = lhs + rhs;
    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
    // The word loaded here must be at least 2; below that the result is -1 and nothing is called.
    c.V1 = 2148794368u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
    c.V1 = mem.ReadU32(c.V1 - 9492u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9492u, c.V1);
    c.S0 = mem.ReadU32(c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0, c.S0);
    src = c.V1;
    c.V1 = (uint)((int)c.V1 < 2 ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, (short)2, c.V1, src);
    if (c.V1 != 0u) {
      c.V0 = uint.MaxValue;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    else {
      c.V0 = uint.MaxValue;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      c.A0 = c.S0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
      // RA is loaded as the guest call would set it before Stats_GetPosition__FP8Car_tObj runs
      // with the entry's object pointer in A0.
      c.RA = 2148368788u;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      Stats_GetPosition__FP8Car_tObj(c, m);
      c.V1 = 1u;
      if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
      // The scan is skipped, giving -1, only when the returned V0 equals 1 and S1 is 0.
      searchPlayers = c.V0 != c.V1 || c.S1 != 0u;
      c.A2 = 0u;
      if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
      c.V0 = 2148597760u;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
      if (!searchPlayers) {
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      }
      else {
        // The walk starts from the word at offset 0x25c of the object. The count is loaded next;
        // A1 is the count minus one, which is also the limit on visited slots.
        c.A0 = mem.ReadU32(c.S0 + 0x25cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 604u, c.A0);
        c.V0 = mem.ReadU32(c.V0 + 0x44d4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17620u, c.V0);
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 9496u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9496u, c.V1);
        src = c.V1;
        c.A1 = c.V1 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, unchecked((short)(-1)), c.A1, src);
        resultSet = false;
        // With a count of 1 or less, S1 is still updated, but no slot is read and the result stays
        // -1.
        if ((int)c.A1 <= 0) {
          lhs = c.S1;
          rhs = c.V0;
          c.S1 = lhs ^ rhs;
          if (Pgxp.CpuTracking) PgxpCpu.Bitwise(0x11, 0x11, 2, c.S1, lhs, rhs);
        }
        else {
          // After this XOR with a global word, a nonzero S1 makes each step go backward and a zero
          // S1 makes it go forward.
          lhs = c.S1;
          rhs = c.V0;
          c.S1 = lhs ^ rhs;
          if (Pgxp.CpuTracking) PgxpCpu.Bitwise(0x11, 0x11, 2, c.S1, lhs, rhs);
          c.A3 = c.V1;
          if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
          c.V0 = 2148597760u;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
          src = c.V0;
          c.T1 = c.V0 + 3520u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, unchecked((short)3520), c.T1, src);
          c.T0 = c.A1;
          if (Pgxp.CpuTracking) PgxpCpu.Move(8, 5, c.T0);
          do {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            if (c.S1 != 0u) {
              src = c.A0;
              c.A0 = c.A0 - 1u;
              if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, src);
            }
            else {
              src = c.A0;
              c.A0 = c.A0 + 1u;
              if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, src);
            }
            // This keeps the slot in [0, count). With count 4, stepping back from 0 gives -1, and
            // adding 4 gives 3. Stepping forward from 3 gives 4, which fails the < count test and
            // resets to 0.
            if ((int)c.A0 >= 0)
            {
              lhs = c.A0;
              rhs = c.A3;
              c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
              if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 7, c.V0, lhs, rhs);
            }
            else
            {
              lhs = c.A0;
              rhs = c.A3;
              c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
              if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 7, c.V0, lhs, rhs);
              lhs = c.A0;
              rhs = c.A3;
              c.A0 = lhs + rhs;
              if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 7, c.A0, lhs, rhs);
              lhs = c.A0;
              rhs = c.A3;
              c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
              if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 7, c.V0, lhs, rhs);
            }
            if (c.V0 != 0u) {
              src = c.A0;
              c.V0 = c.A0 << 2;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, src);
            }
            else {
              src = c.A0;
              c.V0 = c.A0 << 2;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, src);
              c.A0 = 0u;
              if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
              src = c.A0;
              c.V0 = c.A0 << 2;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, src);
            }
            // T1 is the table base. Each slot holds a pointer whose flags word sits at offset
            // 0x260.
            lhs = c.V0;
            rhs = c.T1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, lhs, rhs);
            c.A1 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
            c.V1 = mem.ReadU32(c.A1 + 0x260u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 608u, c.V1);
            src = c.V1;
            c.V0 = c.V1 & 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)4), c.V0, src);
            // Flag value 4 ends the scan with 8 when the argument in S2 is 0 and 7 otherwise; the
            // flag-8 test computed in that branch is overwritten.
            if (c.V0 == 0u) {
              src = c.V1;
              c.V0 = c.V1 & 8u;
              if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)8), c.V0, src);
            }
            else {
              src = c.V1;
              c.V0 = c.V1 & 8u;
              if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)8), c.V0, src);
              if (c.S2 != 0u) {
                c.V0 = 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
              }
              else {
                c.V0 = 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
              }
              resultSet = true;
              break;
            }
            // Flag value 8 ends the scan with the word at offset 0x4ec of that slot's object.
            if (c.V0 != 0u)
            {
              src = c.A2;
              c.A2 = c.A2 + 1u;
              if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, src);
              RecompOne.Runtime.Interrupts.Poll(c, m);
              c.V0 = mem.ReadU32(c.A1 + 0x4ecu);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 1260u, c.V0);
              resultSet = true;
              break;
            }
            // A2 counts visited slots, and the loop continues while A2 < count-1; for example,
            // count 4 visits at most three slots.
            src = c.A2;
            c.A2 = c.A2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, src);
            lhs = c.A2;
            rhs = c.T0;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 8, c.V0, lhs, rhs);
          } while (c.V0 != 0u);
        }
        // This is reached when the count was too small or no visited slot had flag 4 or 8, and the
        // result is -1.
        if (!resultSet) {
          c.V0 = uint.MaxValue;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
      }
    }
    // The epilogue restores the saved registers from the frame and releases the 0x20 bytes, so
    // callers see S0–S2 and RA unchanged.
    c.RA = mem.ReadU32(c.SP + 0x1cu);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
    c.S2 = mem.ReadU32(c.SP + 0x18u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
    c.S1 = mem.ReadU32(c.SP + 0x14u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
    c.S0 = mem.ReadU32(c.SP + 0x10u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    src = c.SP;
    c.SP = c.SP + 0x20u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1d, 0x1d, (short)32, c.SP, src);
        }
        /// <summary>
        /// This uses the same dispatch as the first entry: a handler in slot 1527 replaces
        /// Hud_NextPlayerNameOrCarOrTime__Fi_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1527)]
        public static void Hud_NextPlayerNameOrCarOrTime__Fi(CpuContext c, IMemory m)
        {
            var p = __HookSlots[1527];
            if (p != null) { p(c, m); return; }
            Hud_NextPlayerNameOrCarOrTime__Fi_Orig(c, m);
        }

    }
}
