/*
 * Draws a yes/no dialog on an emulated CPU context: it makes one indirect call through a table
 * read from the dialog object, and clears a field when another field is set. Once a global counter
 * is at least 50 ahead of a value stored in the object, it draws two option labels side by side,
 * fading each label's colour and marking the one whose index matches the stored selection. The
 * message text is then drawn in every case. Each register or memory step is mirrored to the Pgxp
 * tracker only while CpuTracking is on. The input-handling entry point runs a registered hook when
 * slot 96 holds one, and the default handler otherwise.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
  public static partial class nfs4_front
  {
    /// <summary>
    /// Takes the dialog object address in A0 and keeps it in S2 for the whole body. Every
    /// callee-saved register it uses is saved in a 64-byte frame and restored before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__12tDialogYesNo_Orig(CpuContext c, IMemory m)
    {
      // The cast assumes the memory passed in is a PSMemory, so any other IMemory implementation
      // throws here.
      PSMemory mem = (PSMemory)(m);
      uint savedSp = c.SP;
      c.SP = c.SP - (uint)(64);
      if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-64), c.SP, savedSp);
      // S0–S7 and RA go to frame offsets 24–56. The lowest 16 bytes and offsets 16–20 are left
      // free for outgoing call arguments.
      mem.WriteU32(c.SP + (uint)(32), c.S2);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + (uint)(32), c.S2);
      c.S2 = c.A0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
      mem.WriteU32(c.SP + (uint)(56), c.RA);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)(56), c.RA);
      mem.WriteU32(c.SP + (uint)(52), c.S7);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + (uint)(52), c.S7);
      mem.WriteU32(c.SP + (uint)(48), c.S6);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + (uint)(48), c.S6);
      mem.WriteU32(c.SP + (uint)(44), c.S5);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + (uint)(44), c.S5);
      mem.WriteU32(c.SP + (uint)(40), c.S4);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + (uint)(40), c.S4);
      mem.WriteU32(c.SP + (uint)(36), c.S3);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + (uint)(36), c.S3);
      mem.WriteU32(c.SP + (uint)(28), c.S1);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + (uint)(28), c.S1);
      mem.WriteU32(c.SP + (uint)(24), c.S0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)(24), c.S0);
      // Indirect call: word +96 of the object points to a table. The signed halfword at +80 of
      // that table is added to the object address to form the callee's A0. The word at +84 of the
      // table is the address handed to the Dispatcher.
      c.V0 = mem.ReadU32(c.S2 + (uint)(96));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + (uint)(96), c.V0);
      c.A0 = unchecked((uint)((short)mem.ReadU16(c.V0 + (uint)(80))));
      if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + (uint)(80), c.A0);
      c.V0 = mem.ReadU32(c.V0 + (uint)(84));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)(84), c.V0);
      uint objBase = c.S2;
      uint thisOffset = c.A0;
      c.A0 = objBase + thisOffset;
      if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, objBase, thisOffset);
      // RA is set to a fixed return address before each call so that callees see a consistent link
      // register.
      c.RA = 2147589324u;
      Dispatcher.Call(c, m, c.V0);
      // S2 is callee-saved, so the object pointer is still valid after the dispatched call.
      c.V0 = mem.ReadU32(c.S2 + (uint)(140));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + (uint)(140), c.V0);
      if (c.V0 == 0u)
      {
        // Both branches load the same upper address for the global read below. Only the nonzero
        // case also zeroes the word at +132.
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      }
      else
      {
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.S2 + (uint)(132), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + (uint)(132), 0u);
      }
      // The counter at that global is compared with the object's word at +116. Subtraction wraps
      // in uint, and the result is tested as signed.
      c.V0 = mem.ReadU32(c.V0 + unchecked((uint)((short)-4212)));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + unchecked((uint)((short)-4212)), c.V0);
      c.V1 = mem.ReadU32(c.S2 + (uint)(116));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + (uint)(116), c.V1);
      uint minuend = c.V0;
      uint subtrahend = c.V1;
      c.V0 = minuend - subtrahend;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, minuend, subtrahend);
      uint elapsed = c.V0;
      // For example, a counter of 130 and a stored value of 100 give 30, which is under 50, so the
      // option labels are skipped for this frame. A value of 150 gives 50, and the labels are
      // drawn.
      c.V0 = (uint)(((int)(c.V0) < 50) ? 1 : 0);
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)50), c.V0, elapsed);
      if (c.V0 != 0u)
      {
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
      }
      else
      {
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        // S7 and S6 are two tables at fixed offsets from one base. S6 supplies a byte per colour
        // index, and S7 holds words indexed by that byte.
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint fadeTableHi = c.V0;
        c.S7 = c.V0 + (uint)(6992);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, unchecked((short)6992), c.S7, fadeTableHi);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint colourTableHi = c.V0;
        c.S6 = c.V0 + (uint)(6816);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, unchecked((short)6816), c.S6, colourTableHi);
        // S5 walks the object in 4-byte steps so that +160 reads a different word for each option.
        c.S5 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 18, c.S5);
        c.V0 = mem.ReadU16(c.S2 + (uint)(106));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + (uint)(106), c.V0);
        c.V1 = unchecked((uint)((short)mem.ReadU16(c.S2 + (uint)(102))));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + (uint)(102), c.V1);
        uint rawWidth = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, rawWidth);
        uint widthShifted = c.V0;
        // Shifting left 16 then arithmetically right 18 sign-extends the halfword and divides by
        // 4, rounding down. For example, a width of 200 and a left edge of 10 give a first label x
        // of 60.
        c.V0 = (uint)((int)c.V0 >> 18);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 18, c.V0, widthShifted);
        uint leftX = c.V1;
        uint quarterWidth = c.V0;
        c.S4 = leftX + quarterWidth;
        if (Pgxp.CpuTracking) PgxpCpu.Add(20, 3, 2, c.S4, leftX, quarterWidth);
        while (true)
        {
          // Interrupts are polled once per iteration, before the exit test.
          Interrupts.Poll(c, m);
          uint index = c.S3;
          // The loop runs for indices 0 and 1 only.
          c.V0 = (uint)(((int)(c.S3) < 2) ? 1 : 0);
          if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)2), c.V0, index);
          if (c.V0 == 0u)
          {
            break;
          }
          c.V0 = unchecked((uint)((short)mem.ReadU16(c.S2 + (uint)(138))));
          if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + (uint)(138), c.V0);
          // The label whose index equals the signed halfword at +138 uses colour index 1, and the
          // other label uses 2.
          if (c.S3 != c.V0)
          {
            c.V1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
          }
          else
          {
            c.V1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
          }
          uint colourIndex = c.V1;
          uint colourTable = c.S6;
          c.V0 = colourIndex + colourTable;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 22, c.V0, colourIndex, colourTable);
          // The byte sits at offset 51 past the S6 table plus the colour index.
          c.V0 = mem.ReadU8(c.V0 + (uint)(51));
          // The byte load is not tracked, so V0's tracked value is invalidated instead.
          if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
          c.A1 = mem.ReadU32(c.S2 + (uint)(140));
          if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + (uint)(140), c.A1);
          // The byte is scaled by 4 to index the word table at S7. The word found there becomes
          // the first argument, and the word at object +140 the second.
          uint fadeIndex = c.V0;
          c.V0 = c.V0 << 2;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, fadeIndex);
          uint fadeOffset = c.V0;
          uint fadeTable = c.S7;
          c.V0 = fadeOffset + fadeTable;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 23, c.V0, fadeOffset, fadeTable);
          c.A0 = mem.ReadU32(c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
          // The index is incremented before the calls. The selection test above has already used
          // the old value.
          uint prevIndex = c.S3;
          c.S3 = c.S3 + (uint)(1);
          if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, prevIndex);
          c.RA = 2147589476u;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          // The fade result comes back in V0 and is kept in S1 as the label colour across the next
          // calls.
          CalcFadeVal__Fii(c, m);
          c.A0 = 1u;
          if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
          c.A1 = c.A0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
          c.S0 = unchecked((uint)((short)mem.ReadU16(c.S2 + (uint)(104))));
          if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S2 + (uint)(104), c.S0);
          c.V1 = unchecked((uint)((short)mem.ReadU16(c.S2 + (uint)(108))));
          if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + (uint)(108), c.V1);
          c.S1 = c.V0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
          uint top = c.S0;
          uint height = c.V1;
          c.S0 = top + height;
          if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 3, c.S0, top, height);
          uint bottom = c.S0;
          // The label's baseline is top + height − 11. For example, a top of 40 and a height of 60
          // give 89.
          c.S0 = c.S0 - (uint)(11);
          if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-11), c.S0, bottom);
          c.RA = 2147589508u;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          // Called with (1, 1) before drawing and (0, 0) after, so the setting is switched on only
          // around the label text.
          FETextRender_SetABR__Fib(c, m);
          c.A0 = mem.ReadU32(c.S5 + (uint)(160));
          if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + (uint)(160), c.A0);
          uint textY = c.S0;
          c.S0 = c.S0 << 16;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, textY);
          c.RA = 2147589520u;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          // The word at S5+160 is passed through TextSys_Word__Fi, and its V0 result becomes the
          // text argument.
          nfs4_nfs4.TextSys_Word__Fi(c, m);
          c.A0 = c.V0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
          uint textX = c.S4;
          // x and y are each cut to 16 bits and sign-extended before being passed in A1 and A2.
          c.A1 = c.S4 << 16;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 20, 16, c.A1, textX);
          uint textXShifted = c.A1;
          c.A1 = (uint)((int)c.A1 >> 16);
          if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, textXShifted);
          c.V0 = 2u;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          uint textYShifted = c.S0;
          c.A2 = (uint)((int)c.S0 >> 16);
          if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 16, 16, c.A2, textYShifted);
          c.A3 = c.S1;
          if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
          // The fifth and sixth arguments go on the stack at SP+16 (0) and SP+20 (2), past the
          // 16-byte argument area.
          mem.WriteU32(c.SP + (uint)(16), 0u);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + (uint)(16), 0u);
          mem.WriteU32(c.SP + (uint)(20), c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + (uint)(20), c.V0);
          c.RA = 2147589556u;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          FETextRender_FullTextRGB__FPcssics(c, m);
          c.A0 = 0u;
          if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
          c.A1 = c.A0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
          c.RA = 2147589568u;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          FETextRender_SetABR__Fib(c, m);
          c.V0 = mem.ReadU16(c.S2 + (uint)(106));
          if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + (uint)(106), c.V0);
          uint prevEntry = c.S5;
          c.S5 = c.S5 + (uint)(4);
          if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)4), c.S5, prevEntry);
          uint rawStep = c.V0;
          c.V0 = c.V0 << 16;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, rawStep);
          uint stepShifted = c.V0;
          // The shift by 17 halves the sign-extended width, so each label is half a width to the
          // right of the previous one. With a width of 200 and a left edge of 10, the labels sit
          // at x 60 and 160.
          c.V0 = (uint)((int)c.V0 >> 17);
          if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 17, c.V0, stepShifted);
          uint prevX = c.S4;
          uint halfStep = c.V0;
          c.S4 = prevX + halfStep;
          if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 2, c.S4, prevX, halfStep);
        }
      }
      // The message string is drawn whether or not the option labels were skipped.
      c.A0 = c.S2;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
      c.RA = 2147589600u;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      Draw__20tDialogMessageString(c, m);
      // Saved registers are reloaded from the same offsets they were stored at, and SP is restored
      // last.
      c.RA = mem.ReadU32(c.SP + (uint)(56));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)(56), c.RA);
      c.S7 = mem.ReadU32(c.SP + (uint)(52));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + (uint)(52), c.S7);
      c.S6 = mem.ReadU32(c.SP + (uint)(48));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + (uint)(48), c.S6);
      c.S5 = mem.ReadU32(c.SP + (uint)(44));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + (uint)(44), c.S5);
      c.S4 = mem.ReadU32(c.SP + (uint)(40));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + (uint)(40), c.S4);
      c.S3 = mem.ReadU32(c.SP + (uint)(36));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + (uint)(36), c.S3);
      c.S2 = mem.ReadU32(c.SP + (uint)(32));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + (uint)(32), c.S2);
      c.S1 = mem.ReadU32(c.SP + (uint)(28));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)(28), c.S1);
      c.S0 = mem.ReadU32(c.SP + (uint)(24));
      if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)(24), c.S0);
      uint spBeforeRestore = c.SP;
      c.SP = c.SP + (uint)(64);
      if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, spBeforeRestore);
    }

    /// <summary>
    /// Slot 96 of __HookSlots lets a registered delegate take over input handling for the yes/no
    /// dialog.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(96)]
    public static void ProcessInput__12tDialogYesNo7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
    {
      // The slot is read once into a local, so the same delegate is both null-checked and invoked.
      Action<CpuContext, IMemory> hook = __HookSlots[96];
      if (hook != null)
      {
        // A registered hook replaces the default handler completely; the default is not called
        // afterwards.
        hook(c, m);
      }
      else
      {
        ProcessInput__12tDialogYesNo7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
      }
    }
  }
}
