/*
 * Advances a stepped list state for the object whose pointer arrives in A0, operating directly on
 * the emulated CPU registers and memory. The object holds a null-terminated table of item pointers
 * starting at offset 16, a mode word at 108, a signed step byte at 112 and a position word at 116.
 * With the mode word zero, every item's handler (table entry 80/84) is called, and the item whose
 * index matches the word at offset 8 gets A1 = 1. Otherwise the step's sign picks a direction:
 * items are asked through their 72/76 entry, the first one answering zero gets its 80/84 handler
 * with A1 = 0, and the position moves by the step, clamped at 0 going down and at 552 going up.
 * Every path finishes by calling a method through the object's own table at offset 104.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
   public static partial class nfs4_front {
   [MethodImpl(MethodImplOptions.NoInlining)]
   public static void UpdateTransition__12tOptionsMenu_Orig(CpuContext c, IMemory m) {
      // If the IMemory passed in is not a PSMemory, this cast throws.
      PSMemory b = (PSMemory)m;
      
      uint tmp_0 = c.SP;
      // The frame slots are S0 at SP+16, S1 at +20, S2 at +24 and RA at +28; the same slots are
      // read back before SP is restored.
      c.SP -= 32;
      // Each Pgxp line passes the preceding operation to the precision tracker, naming registers
      // by MIPS number (29 SP, 16–18 S0–S2, 31 RA, 2–7 V0–A3), and runs only while tracking is on.
      if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, tmp_0);
      b.WriteU32(c.SP + 20, c.S1);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
      // S1 holds the object pointer for the whole routine, because A0 is reused as the argument of
      // every dispatched call.
      c.S1 = c.A0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
      b.WriteU32(c.SP + 28, c.RA);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
      b.WriteU32(c.SP + 24, c.S2);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
      b.WriteU32(c.SP + 16, c.S0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
      // A nonzero word at offset 108 selects the stepping path; zero selects the pass that
      // refreshes every item.
      c.V0 = b.ReadU32(c.S1 + 108);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 108, c.V0);
      if (c.V0 != 0u) {
        // The byte at 112 is read as a signed step, so 0xFF becomes -1; its sign picks the
        // direction.
        c.V1 = (uint)(sbyte)b.ReadU8(c.S1 + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        if ((int)(c.V1) < 0) {
          c.V0 = b.ReadU32(c.S1 + 116);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
          // While the position at 116 is above zero, the step is applied to it in the else branch;
          // once it is zero or less, the items are scanned from slot 0 instead.
          if ((int)(c.V0) <= 0) {
            uint tmp_1 = c.V0;
            uint tmp_2 = c.V1;
            c.V0 = tmp_1 + tmp_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_1, tmp_2);
            c.V0 = b.ReadU32(c.S1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16, c.V0);
            // A null entry in slot 0 means the table is empty, so no item is asked.
            if (c.V0 == 0u) {
              c.S0 = 0u;
              if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            else {
              c.S0 = 0u;
              if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
              while (true) {
                Interrupts.Poll(c, m);
                // S0 << 16 followed by an arithmetic >> 14 sign-extends the low 16 bits of the
                // index and multiplies them by 4, giving the slot's byte offset: index 3 gives 12,
                // so the slot is at S1 + 28, and 0xFFFF gives -4.
                c.V0 = c.S0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, c.S0);
                uint tmp_5 = c.V0;
                c.V0 = (uint)(((int)(c.V0)) >> 14);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, tmp_5);
                uint tmp_6 = c.S1;
                uint tmp_7 = c.V0;
                c.V0 = tmp_6 + tmp_7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, tmp_6, tmp_7);
                // This is a table call on the item. The word at item+24 points to a table whose
                // entry at +72 holds a signed adjustment and whose entry at +76 holds the
                // function; A0 becomes the item pointer plus the adjustment.
                c.V1 = b.ReadU32(c.V0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 16, c.V1);
                c.V0 = b.ReadU32(c.V1 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 24, c.V0);
                c.A0 = (uint)(short)b.ReadU16(c.V0 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 72, c.A0);
                c.V0 = b.ReadU32(c.V0 + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 76, c.V0);
                uint tmp_8 = c.V1;
                uint tmp_9 = c.A0;
                c.A0 = tmp_8 + tmp_9;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, tmp_8, tmp_9);
                // RA is set to the emulated return address before each dispatch, which is why the
                // caller's RA had to be saved in the frame.
                c.RA = 0x8001ca4c;
                Dispatcher.Call(c, m, c.V0);
                // A zero answer stops the scan with S0 still on this item, so the handler check
                // below runs for it.
                if (c.V0 == 0u) {
                  c.V0 = c.S0 + 1u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)1, c.V0, c.S0);
                  break;
                }
                c.V0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)1, c.V0, c.S0);
                c.V1 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 16, c.V1, c.V0);
                uint tmp_10 = c.V1;
                c.V1 = (uint)(((int)(c.V1)) >> 14);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 14, c.V1, tmp_10);
                uint tmp_11 = c.S1;
                uint tmp_12 = c.V1;
                c.V1 = tmp_11 + tmp_12;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, tmp_11, tmp_12);
                c.V1 = b.ReadU32(c.V1 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16, c.V1);
                // If the next slot is null, the scan ends with S0 on that empty slot, and the
                // check below then finds zero and calls nothing.
                if (c.V1 == 0u) {
                  c.S0 = c.V0;
                  if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                  break;
                }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
              }
              c.V0 = c.S0 << 16;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, c.S0);
              uint tmp_13 = c.V0;
              c.V0 = (uint)(((int)(c.V0)) >> 14);
              if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, tmp_13);
              uint tmp_14 = c.S1;
              uint tmp_15 = c.V0;
              c.V0 = tmp_14 + tmp_15;
              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, tmp_14, tmp_15);
              c.V1 = b.ReadU32(c.V0 + 16);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 16, c.V1);
              // With three items that all answer nonzero, S0 ends at 3, slot 3 is the null
              // terminator, and no handler runs.
              if (c.V1 != 0u) {
                CallItemHandler();
              }
            }
          }
          else {
            uint tmp_3 = c.V0;
            uint tmp_4 = c.V1;
            c.V0 = tmp_3 + tmp_4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_3, tmp_4);
            // With a position above zero and a negative step, the position is lowered and clamped
            // at zero: a position of 5 with a step of -8 writes -3 and then 0.
            if ((int)(c.V0) < 0) {
              b.WriteU32(c.S1 + 116, c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
              b.WriteU32(c.S1 + 116, (uint)0);
              if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 116, (uint)0);
            }
            else {
              b.WriteU32(c.S1 + 116, c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
            }
          }
        }
        else {
          // A non-negative step starts by counting items. S0 ends at the index of the first null
          // slot, which is the item count, or 0 when slot 0 is null.
          c.V0 = b.ReadU32(c.S1 + 16);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16, c.V0);
          if (c.V0 == 0u) {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
          }
          else {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            while (true) {
              Interrupts.Poll(c, m);
              // The loop looks one slot ahead, so S0 moves on only when the next slot is filled:
              // with items in slots 0–2 it breaks at V0 = 3, and S0 becomes 3.
              c.V0 = c.S0 + 1u;
              if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)1, c.V0, c.S0);
              c.V1 = c.V0 << 16;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 16, c.V1, c.V0);
              uint tmp_16 = c.V1;
              c.V1 = (uint)(((int)(c.V1)) >> 14);
              if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 14, c.V1, tmp_16);
              uint tmp_17 = c.S1;
              uint tmp_18 = c.V1;
              c.V1 = tmp_17 + tmp_18;
              if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, tmp_17, tmp_18);
              c.V1 = b.ReadU32(c.V1 + 16);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16, c.V1);
              if (c.V1 == 0u) break;
              c.S0 = c.V0;
              if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            }
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
          }
          // S0 becomes the last item's index. Its sign-extended low 16 bits equal -1 only for an
          // empty table; then no item is asked and the position is advanced.
          c.V0 = c.S0 - 1u;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)(-1), c.V0, c.S0);
          c.S0 = c.V0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
          uint tmp_19 = c.V0;
          c.V0 = c.V0 << 16;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp_19);
          uint tmp_20 = c.V0;
          c.V0 = (uint)(((int)(c.V0)) >> 16);
          if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, tmp_20);
          c.V1 = uint.MaxValue;
          if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
          if (c.V0 == c.V1) {
            c.S2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
            AdvanceTransition();
          }
          else {
            // S2 keeps -1 as the end marker for the backward scan.
            c.S2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
            c.V0 = c.S0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, c.S0);
            // The backward scan goes from the last item down, asking each one through its 72/76
            // entry. A zero answer stops it with S0 on that item; otherwise S0 drops until it
            // passes index 0.
            while (true) {
              Interrupts.Poll(c, m);
              uint tmp_21 = c.V0;
              c.V0 = (uint)(((int)(c.V0)) >> 14);
              if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, tmp_21);
              uint tmp_22 = c.S1;
              uint tmp_23 = c.V0;
              c.V0 = tmp_22 + tmp_23;
              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, tmp_22, tmp_23);
              c.V1 = b.ReadU32(c.V0 + 16);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 16, c.V1);
              c.V0 = b.ReadU32(c.V1 + 24);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 24, c.V0);
              c.A0 = (uint)(short)b.ReadU16(c.V0 + 72);
              if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 72, c.A0);
              c.V0 = b.ReadU32(c.V0 + 76);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 76, c.V0);
              uint tmp_24 = c.V1;
              uint tmp_25 = c.A0;
              c.A0 = tmp_24 + tmp_25;
              if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, tmp_24, tmp_25);
              c.RA = 0x8001cb10;
              Dispatcher.Call(c, m, c.V0);
              if (c.V0 == 0u) {
                c.V0 = c.S0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)(-1), c.V0, c.S0);
                break;
              }
              c.V0 = c.S0 - 1u;
              if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)(-1), c.V0, c.S0);
              c.S0 = c.V0;
              if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
              uint tmp_26 = c.V0;
              c.V0 = c.V0 << 16;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp_26);
              uint tmp_27 = c.V0;
              c.V0 = (uint)(((int)(c.V0)) >> 16);
              if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, tmp_27);
              // Reaching -1 means every item answered nonzero.
              if (c.V0 == c.S2) {
                c.V0 = c.S0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, c.S0);
                break;
              }
              c.V0 = c.S0 << 16;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, c.S0);
            }
            c.V0 = c.S0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, c.S0);
            c.V1 = (uint)(((int)(c.V0)) >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, c.V0);
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // S0 equal to -1 means no item answered zero, so the position advances. Otherwise that
            // item's handler runs: with items 0–2 where only item 1 answers zero, item 2 is asked
            // first, and then item 1 gets the handler.
            if (c.V1 == c.V0) {
              c.V0 = c.V1 << 2;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, c.V1);
              AdvanceTransition();
            }
            else {
              c.V0 = c.V1 << 2;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, c.V1);
              uint tmp_28 = c.S1;
              uint tmp_29 = c.V0;
              c.V0 = tmp_28 + tmp_29;
              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, tmp_28, tmp_29);
              c.V1 = b.ReadU32(c.V0 + 16);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 16, c.V1);
              CallItemHandler();
            }
          }
        }
      }
      else {
        // The refresh pass visits every item from slot 0 up to the first null slot and calls each
        // item's 80/84 handler.
        c.V0 = b.ReadU32(c.S1 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16, c.V0);
        if (c.V0 == 0u) {
          c.S0 = 0u;
          if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        }
        else {
          c.S0 = 0u;
          if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
          while (true) {
            Interrupts.Poll(c, m);
            c.V0 = c.S0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, c.S0);
            // A2 keeps the sign-extended index for the comparison with the word at offset 8.
            c.A2 = (uint)(((int)(c.V0)) >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, c.V0);
            c.V0 = c.A2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, c.A2);
            uint tmp_30 = c.S1;
            uint tmp_31 = c.V0;
            c.V0 = tmp_30 + tmp_31;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, tmp_30, tmp_31);
            c.A0 = b.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 16, c.A0);
            c.V0 = b.ReadU32(c.A0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 24, c.V0);
            // A1 stays 0 unless the else branch below sets it.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A3 = c.V0 + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)80, c.A3, c.V0);
            c.V0 = (uint)(short)b.ReadU16(c.V0 + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 80, c.V0);
            // The word at 108 is read again for every item, so if a handler makes it nonzero, the
            // later items get A1 = 0.
            c.V1 = b.ReadU32(c.S1 + 108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 108, c.V1);
            if (c.V1 != 0u) {
              uint tmp_32 = c.A0;
              uint tmp_33 = c.V0;
              c.A0 = tmp_32 + tmp_33;
              if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, tmp_32, tmp_33);
            }
            else {
              uint tmp_34 = c.A0;
              uint tmp_35 = c.V0;
              c.A0 = tmp_34 + tmp_35;
              if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, tmp_34, tmp_35);
              // A1 is 1 only when the index equals the word at offset 8. The XOR is zero exactly
              // then, and the unsigned "below 1" test turns zero into 1: index 2 with a word of 2
              // gives 1, and with a word of 3 gives 0.
              c.V0 = b.ReadU32(c.S1 + 8);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8, c.V0);
              uint tmp_36 = c.A2;
              uint tmp_37 = c.V0;
              c.V0 = tmp_36 ^ tmp_37;
              if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 6, 2, c.V0, tmp_36, tmp_37);
              c.A1 = (uint)(c.V0 < 1u ? 1 : 0);
              if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 2, (ushort)1, c.A1, c.V0);
            }
            // A3 still points at table entry 80, so +4 reads the handler function at 84.
            c.V0 = b.ReadU32(c.A3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 4, c.V0);
            c.RA = 0x8001cc10;
            Dispatcher.Call(c, m, c.V0);
            // S0 moves on only when the next slot is filled, so the loop ends after the last
            // item's handler has been called.
            c.V1 = c.S0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)1, c.V1, c.S0);
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, c.V1);
            uint tmp_38 = c.V0;
            c.V0 = (uint)(((int)(c.V0)) >> 14);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, tmp_38);
            uint tmp_39 = c.S1;
            uint tmp_40 = c.V0;
            c.V0 = tmp_39 + tmp_40;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, tmp_39, tmp_40);
            c.V0 = b.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16, c.V0);
            if (c.V0 == 0u) break;
            c.S0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
          }
          c.S0 = c.V1;
          if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
        }
      }
      // All paths end here. The object's own table at offset 104 supplies a signed adjustment at
      // +56 and a function at +60, which is called with A0 set to the object pointer plus the
      // adjustment.
      c.V0 = b.ReadU32(c.S1 + 104);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 104, c.V0);
      c.A0 = (uint)(short)b.ReadU16(c.V0 + 56);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 56, c.A0);
      c.V0 = b.ReadU32(c.V0 + 60);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 60, c.V0);
      uint tmp_41 = c.S1;
      uint tmp_42 = c.A0;
      c.A0 = tmp_41 + tmp_42;
      if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, tmp_41, tmp_42);
      c.RA = 0x8001cc4c;
      Dispatcher.Call(c, m, c.V0);
      // RA, S2, S1 and S0 are restored from the frame before it is closed, so the caller gets its
      // saved registers back unchanged.
      c.RA = b.ReadU32(c.SP + 28);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
      c.S2 = b.ReadU32(c.SP + 24);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
      c.S1 = b.ReadU32(c.SP + 20);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
      c.S0 = b.ReadU32(c.SP + 16);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
      uint tmp_43 = c.SP;
      c.SP += 32;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tmp_43);

      // Calls the 80/84 handler, with A1 = 0, of the item whose pointer is in V1; callers reach
      // this only with a non-null pointer there.
      void CallItemHandler() {
        c.V0 = b.ReadU32(c.V1 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 24, c.V0);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A0 = (uint)(short)b.ReadU16(c.V0 + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 80, c.A0);
        c.V0 = b.ReadU32(c.V0 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 84, c.V0);
        uint tmp_44 = c.V1;
        uint tmp_45 = c.A0;
        c.A0 = tmp_44 + tmp_45;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, tmp_44, tmp_45);
        c.RA = 0x8001cb68;
        Dispatcher.Call(c, m, c.V0);
      }

      // Raises the position at 116 by the signed step at 112, but only while it is below 552, then
      // clamps it: 548 with a step of 8 writes 556 and then 552, and 550 with a step of 2 keeps
      // 552.
      void AdvanceTransition() {
        c.V1 = b.ReadU32(c.S1 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116, c.V1);
        c.V0 = (uint)((int)(c.V1) < 552 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)552, c.V0, c.V1);
        if (c.V0 != 0u) {
          c.V0 = (uint)(sbyte)b.ReadU8(c.S1 + 112);
          if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
          uint tmp_47 = c.V1;
          uint tmp_48 = c.V0;
          c.V0 = tmp_47 + tmp_48;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, tmp_47, tmp_48);
          b.WriteU32(c.S1 + 116, c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
          uint tmp_49 = c.V0;
          c.V0 = (uint)((int)(c.V0) < 553 ? 1 : 0);
          if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)553, c.V0, tmp_49);
          if (c.V0 != 0u) {
            c.V0 = 552u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          }
          else {
            c.V0 = 552u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.S1 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
          }
        }
      }
   }
   }
}
