/*
 * Draws one update of the tScreenMain backdrop whose address arrives in A0 and stays in S6,
 * reading and writing its fields through PSMemory while the MIPS registers live in CpuContext. It
 * uploads the two shape sets at S6+1368 when all 16 TV slots match their targets, moves the state
 * word at S6+120 through SetState, fades and draws a prompt layer, and drives the video handle at
 * S6+100. It then draws the background, may request a new swap-shape file, draws the swap shape
 * and a bit grid, switches TV slots off and on, draws all 16 TVs and six squares.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {

  /// <summary>
  /// Arguments and results pass through CpuContext. A0 holds the tScreenMain address on entry.
  /// Every call made here receives its first four arguments in A0-A3 and any further ones in the
  /// stack slots from SP+16 upward, and returns its result in V0. Callees share c and m and may
  /// change any caller-saved register, so values that must outlive a call are kept in S0-S7.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void DrawBackground__11tScreenMain_Orig(CpuContext c, IMemory m) {
    // The cast assumes m is a PSMemory. All loads and stores below go through b, while the called
    // methods still receive m itself.
    PSMemory b = (PSMemory)m;
    uint _0118 = c.SP;
    // Reserves 216 bytes. SP+16 to SP+24 carry stacked call arguments and SP+32 is the
    // tDrawShapeExtended block handed to several draw calls. SP+56 and SP+96 are sprintf output
    // buffers, SP+88 is a RECT, and SP+176 to SP+208 hold the saved registers.
    c.SP = c.SP - 216;
    // Each register or memory operation is mirrored to PgxpCpu, with MIPS register numbers (29 is
    // SP, 31 is RA, 16 to 23 are S0-S7), only while Pgxp.CpuTracking is on. When editing an
    // operation, change its paired tracking call with it so the tracked values stay in step with
    // the real ones.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -216, c.SP, _0118);
    // S6 and the other callee-saved registers are stored before they are reused, so the caller
    // gets them back unchanged. These slots must match the reloads done just before the return.
    b.WriteU32(c.SP + 200, c.S6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 200, c.S6);
    // S6 keeps the tScreenMain address for the whole method. Every object field below is addressed
    // as S6 plus a byte offset.
    c.S6 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
    b.WriteU32(c.SP + 204, c.S7);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 204, c.S7);
    // S7 starts at 0 and is changed only by the swap-shape fade step further down. It therefore
    // stays 0 when the elapsed value there lies outside 0..127 and 672..799.
    c.S7 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
    b.WriteU32(c.SP + 184, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 184, c.S2);
    // S2 is the shape-set counter for the first loop, taking the values 0 and 1.
    c.S2 = c.S7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 23, c.S2);
    b.WriteU32(c.SP + 188, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 188, c.S3);
    // S3 = 1 and S1 = 4 are the only two slot values the inner check accepts. Keeping them in
    // saved registers lets them survive the Interrupts.Poll calls.
    c.S3 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
    b.WriteU32(c.SP + 180, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 180, c.S1);
    c.S1 = 4;
    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
    b.WriteU32(c.SP + 208, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 208, c.RA);
    b.WriteU32(c.SP + 196, c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 196, c.S5);
    b.WriteU32(c.SP + 192, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 192, c.S4);
    b.WriteU32(c.SP + 176, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 176, c.S0);
    // Runs for i = 0 and i = 1. Each pass makes the 40-byte tShapeInformation at S6+1368+40i
    // loaded. When that block's word at +4 is nonzero, it calls UploadShapes only if all 16 TV
    // slots pass the match test.
    while (true) {
      // Polled on every pass so pending interrupts are serviced while the loop runs. All the other
      // loops in this method do the same at their heads.
      Interrupts.Poll(c, m);
      uint _0241 = c.S2;
      // A left shift by 16 followed by an arithmetic right shift by 16 keeps only the low 16 bits
      // as a signed short. Loop counters and several arguments are narrowed this way throughout,
      // so a value above 32767 would turn negative.
      c.V0 = c.S2 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, _0241);
      uint _0246 = c.V0;
      c.V1 = (uint)((int)c.V0 >> 16);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, _0246);
      uint _0253 = c.V1;
      c.V0 = (int)c.V1 < 2 ? 1u : 0u;
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, _0253);
      // Leaves the loop once the counter reaches 2. A0 is loaded with the object address on both
      // paths, because the code after the loop and the calls in the body need it.
      if (c.V0 == 0) {
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        break;
      }
      c.A0 = c.S6;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
      uint _0268 = c.V1;
      // Computes 40i as ((i << 2) + i) << 3. For i = 1 this is 4 + 1 = 5, then 5 * 8 = 40, so A1 =
      // S6 + 1408.
      c.S0 = c.V1 << 2;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 3, 2, c.S0, _0268);
      uint _0272 = c.S0;
      uint _0273 = c.V1;
      c.S0 = _0272 + _0273;
      if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 3, c.S0, _0272, _0273);
      uint _0275 = c.S0;
      c.S0 = c.S0 << 3;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 3, c.S0, _0275);
      uint _0292 = c.S0;
      c.A1 = c.S0 + 1368;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 1368, c.A1, _0292);
      uint _0296 = c.S6;
      uint _0297 = c.A1;
      c.A1 = _0296 + _0297;
      if (Pgxp.CpuTracking) PgxpCpu.Add(5, 22, 5, c.A1, _0296, _0297);
      // RA is loaded with a fixed return address before each call, as a jump-and-link would set
      // it, so a callee that saves or inspects RA sees a consistent value.
      c.RA = 2147712032;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // IsShapeFileLoaded receives this in A0 and the shape block address in A1. The decision that
      // follows is based on the block's word at +4, which is read after the call.
      IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
      uint _0316 = c.S6;
      uint _0317 = c.S0;
      c.S0 = _0316 + _0317;
      if (Pgxp.CpuTracking) PgxpCpu.Add(16, 22, 16, c.S0, _0316, _0317);
      // S0 now holds S6 + 40i, so this load reads the second word of the same tShapeInformation
      // that was just checked.
      c.V0 = b.ReadU32(c.S0 + 1372);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1372, c.V0);
      // A zero word skips the slot check and the upload for this set. A2 is set to 1 on both paths
      // before the check begins.
      if (c.V0 == 0) {
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
      } else {
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // S0 becomes the TV slot index j, running from 0 to 15. A2 starts at 1 and is cleared by
        // any slot that fails, so it ends at 1 only when all 16 pass.
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        uint _0324 = c.S0;
        c.V0 = c.S0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, _0324);
        while (true) {
          Interrupts.Poll(c, m);
          uint _0332 = c.V0;
          c.V1 = (uint)((int)c.V0 >> 16);
          if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, _0332);
          uint _0340 = c.V1;
          c.V0 = c.V1 << 2;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _0340);
          uint _0350 = c.S6;
          uint _0351 = c.V0;
          c.V0 = _0350 + _0351;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 2, c.V0, _0350, _0351);
          // Reads slot j's word at S6+892+4j. Only the values 1 and 4 (held in S3 and S1) can pass
          // the test.
          c.A0 = b.ReadU32(c.V0 + 892);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 892, c.A0);
          // sameSlot records a full match for this j. When it is false, the tail clears A2, which
          // blocks the upload.
          bool sameSlot = false;
          if (c.A0 == c.S3) {
            uint _0365 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _0365);
          } else {
            uint _0372 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _0372);
          }
          // For a slot value of 1 or 4, two things must hold. The 24-byte target record at
          // S6+956+24j must hold the same word at its start. Its halfword at +10 (S6+966+24j) must
          // also equal the halfword at S6+158+48j, which is offset 34 of TV record j at
          // S6+124+48j.
          if (c.A0 == c.S3 || c.A0 == c.S1) {
            uint _0387 = c.V0;
            uint _0388 = c.V1;
            c.V1 = _0387 + _0388;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, _0387, _0388);
            uint _0390 = c.V1;
            // Turns 3j into 24j to address the target record. For j = 2, 3 * 2 = 6 and 6 << 3 =
            // 48, so the word is read from S6+1004.
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, _0390);
            uint _0397 = c.S6;
            uint _0398 = c.V0;
            c.A1 = _0397 + _0398;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 22, 2, c.A1, _0397, _0398);
            c.V0 = b.ReadU32(c.A1 + 956);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 956, c.V0);
            if (c.V0 != c.A0) {
              uint _0409 = c.V1;
              c.V0 = c.V1 << 4;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, _0409);
            } else {
              uint _0416 = c.V1;
              c.V0 = c.V1 << 4;
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, _0416);
              uint _0423 = c.S6;
              uint _0424 = c.V0;
              c.V0 = _0423 + _0424;
              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 2, c.V0, _0423, _0424);
              c.V1 = b.ReadU16(c.V0 + 158);
              if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 158, c.V1);
              c.V0 = b.ReadU16(c.A1 + 966);
              if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 966, c.V0);
              // Both outcomes compute j + 1 in V0, because the loop tail copies V0 into S0. Only
              // the equal case keeps A2 intact.
              if (c.V1 == c.V0) {
                uint _0434 = c.S0;
                c.V0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, _0434);
                sameSlot = true;
              } else {
                uint _0439 = c.S0;
                c.V0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, _0439);
              }
            }
          }
          // A slot with another value, a different target word or a different halfword clears A2.
          // One such slot among the 16 is enough to skip UploadShapes for this set.
          if (!sameSlot) {
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            uint _0451 = c.S0;
            c.V0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, _0451);
          }
          c.S0 = c.V0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
          uint _0458 = c.V0;
          c.V0 = c.V0 << 16;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _0458);
          uint _0464 = c.V0;
          c.V0 = (uint)((int)c.V0 >> 16);
          if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _0464);
          uint _0469 = c.V0;
          // Stops after j = 15, so exactly 16 slot records are checked per shape set.
          c.V0 = (int)c.V0 < 16 ? 1u : 0u;
          if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, _0469);
          if (c.V0 == 0) break;
          uint _0478 = c.S0;
          c.V0 = c.S0 << 16;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, _0478);
        }
        uint _0480 = c.S0;
        c.V0 = c.S0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, _0480);
        // A2 still being 1 means every slot matched, and only then is UploadShapes called for this
        // set.
        if (c.A2 == 0) {
          c.A0 = c.S6;
          if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        } else {
          c.A0 = c.S6;
          if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
          uint _0488 = c.S2;
          c.V1 = c.S2 << 16;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 16, c.V1, _0488);
          uint _0491 = c.V1;
          c.V1 = (uint)((int)c.V1 >> 16);
          if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, _0491);
          uint _0495 = c.V1;
          // Builds 5i, then 40i for the block address and 166i for the third argument, as 5i + (5i
          // << 5) + i = 5i + 160i + i. For i = 0 the result is 0 and for i = 1 it is 166.
          c.A2 = c.V1 << 2;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 3, 2, c.A2, _0495);
          uint _0502 = c.A2;
          uint _0503 = c.V1;
          c.A2 = _0502 + _0503;
          if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 3, c.A2, _0502, _0503);
          uint _0505 = c.A2;
          c.A1 = c.A2 << 3;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 6, 3, c.A1, _0505);
          uint _0512 = c.A1;
          c.A1 = c.A1 + 1368;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1368, c.A1, _0512);
          uint _0516 = c.S6;
          uint _0517 = c.A1;
          c.A1 = _0516 + _0517;
          if (Pgxp.CpuTracking) PgxpCpu.Add(5, 22, 5, c.A1, _0516, _0517);
          uint _0519 = c.A2;
          c.V0 = c.A2 << 5;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, _0519);
          uint _0525 = c.A2;
          uint _0526 = c.V0;
          c.A2 = _0525 + _0526;
          if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, _0525, _0526);
          uint _0528 = c.A2;
          uint _0529 = c.V1;
          c.A2 = _0528 + _0529;
          if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 3, c.A2, _0528, _0529);
          uint _0534 = c.A2;
          c.A2 = c.A2 << 16;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, _0534);
          uint _0539 = c.A2;
          c.A2 = (uint)((int)c.A2 >> 16);
          if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, _0539);
          c.A3 = 0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
          // UploadShapes takes four shorts after the block reference. A2 and A3 carry the first
          // two (166i and 0), and the stack slots SP+16 and SP+20 carry 16 and 0.
          c.V0 = 16;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          b.WriteU32(c.SP + 16, c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
          b.WriteU32(c.SP + 20, 0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
          c.RA = 2147712256;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          UploadShapes__7tScreenR17tShapeInformationssss(c, m);
        }
      }
      uint _0551 = c.S2;
      // Moves to the next shape set. The test at the top ends the loop once the counter reaches 2.
      c.S2 = c.S2 + 1;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _0551);
    }
    // Reads the state word at S6+120. The tests below compare the word at +4 of the object pointed
    // to by the global at 2147811328 + 6568 with the global word at 2147811328 + 7904 plus 14832.
    // When they are equal, SetState(4) is called, even if the state is already 4. When they differ
    // and the state is 4, SetState(1) is called; otherwise no call is made.
    c.V1 = b.ReadU32(c.S6 + 120);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 120, c.V1);
    c.V0 = 4;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // enterState selects the single SetState call below, and A1 carries 1 or 4 into it.
    bool enterState = false;
    if (c.V1 != c.V0) {
      c.V0 = 2147811328;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    } else {
      c.V0 = 2147811328;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      c.V1 = 2147811328;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
      c.A0 = b.ReadU32(c.V0 + 6568);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
      c.V0 = b.ReadU32(c.V1 + 7904);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 7904, c.V0);
      c.V1 = b.ReadU32(c.A0 + 4);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
      uint _0616 = c.V0;
      c.V0 = c.V0 + 14832;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 14832, c.V0, _0616);
      if (c.V1 == c.V0) {
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      } else {
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        enterState = true;
      }
    }
    // Reached when the state is not 4, or when it is 4 and the comparison matched. In the second
    // case the same loads are made again and match again, so A1 = 4 is chosen.
    if (!enterState) {
      c.V1 = 2147811328;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
      c.A0 = b.ReadU32(c.V0 + 6568);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
      c.V0 = b.ReadU32(c.V1 + 7904);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 7904, c.V0);
      c.V1 = b.ReadU32(c.A0 + 4);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
      uint _0723 = c.V0;
      c.V0 = c.V0 + 14832;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 14832, c.V0, _0723);
      if (c.V1 != c.V0) {
        c.A0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
      } else {
        c.A0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        enterState = true;
      }
    }
    // SetState receives this in A0 and the new state in A1. A0 is reloaded right after, because
    // the call may change it.
    if (enterState) {
      c.RA = 2147712364;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      SetState__11tScreenMain16tScreenMainState(c, m);
      c.A0 = 2148597760;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    }
    // Calls Draw on the global object at 2148597760 + 24596 with a bool that is 1 only when the
    // state, re-read after any SetState above, equals 4. The XOR with 4 gives 0 only for 4, and
    // the unsigned compare below 1 turns that 0 into 1.
    c.A1 = b.ReadU32(c.S6 + 120);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S6 + 120, c.A1);
    uint _0781 = c.A0;
    c.A0 = c.A0 + 24596;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 24596, c.A0, _0781);
    uint _0784 = c.A1;
    c.A1 = c.A1 ^ 4u;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 4, c.A1, _0784);
    uint _0787 = c.A1;
    c.A1 = (uint)(c.A1 < 1 ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 5, 1, c.A1, _0787);
    c.RA = 2147712388;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    Draw__14tCreditManagerb(c, m);
    // Second state check, against 3. When the state is not 3, it moves to 3 if the byte at
    // 2148597760 + 22716 equals 6 or the lookup below matches. When the state is 3, it drops to 1
    // only if neither holds.
    c.V1 = b.ReadU32(c.S6 + 120);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 120, c.V1);
    c.V0 = 3;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    bool callSetState = false;
    if (c.V1 != c.V0) {
      c.V0 = 2148597760;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      // The byte is read with ReadU8, so it is zero-extended before the compare with 6.
      c.V1 = b.ReadU8(c.V0 + 22716);
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
      c.V0 = 6;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.V1 == c.V0) {
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        callSetState = true;
      } else {
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The lookup takes object P from the global at 2147811328 + 6568, then Q from P+4 and n
        // from Q+8. It reads the word at Q + 4n + 16 and compares it with the global word at
        // 2147811328 + 7904 plus 2292. For n = 3, the word comes from Q+28.
        c.V0 = b.ReadU32(c.V0 + 6568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6568, c.V0);
        c.V1 = b.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 4, c.V1);
        c.V0 = b.ReadU32(c.V1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
        uint _0921 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _0921);
        uint _0925 = c.V1;
        uint _0926 = c.V0;
        c.V1 = _0925 + _0926;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _0925, _0926);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 + 7904);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
        c.V1 = b.ReadU32(c.V1 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16, c.V1);
        uint _0940 = c.V0;
        c.V0 = c.V0 + 2292;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2292, c.V0, _0940);
        callSetState = c.V1 == c.V0;
      }
      if (callSetState) {
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
      }
    } else {
      // Runs the same byte and lookup tests as the branch above, with the outcome reversed. Here a
      // match keeps state 3, and only a failure sets A1 = 1.
      c.V0 = 2148597760;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      c.V1 = b.ReadU8(c.V0 + 22716);
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
      c.V0 = 6;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.V1 == c.V0) {
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      } else {
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 + 6568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6568, c.V0);
        c.V1 = b.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 4, c.V1);
        c.V0 = b.ReadU32(c.V1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
        uint _0835 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _0835);
        uint _0839 = c.V1;
        uint _0840 = c.V0;
        c.V1 = _0839 + _0840;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _0839, _0840);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 + 7904);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
        c.V1 = b.ReadU32(c.V1 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 16, c.V1);
        uint _0854 = c.V0;
        c.V0 = c.V0 + 2292;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2292, c.V0, _0854);
        if (c.V1 == c.V0) {
          c.A0 = c.S6;
          if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        } else {
          c.A0 = c.S6;
          if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
          c.A1 = 1;
          if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
          callSetState = true;
        }
      }
    }
    // One SetState call serves both branches. A1 was set to 3 or 1 by whichever branch raised
    // callSetState.
    if (callSetState) {
      c.RA = 2147712572;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      SetState__11tScreenMain16tScreenMainState(c, m);
    }
    // The signed halfword at S6+1354 steps by 4 on each call: up toward 96 while the state is 3,
    // and down toward 0 otherwise. Starting from 0 in state 3, it reaches 96 after 24 calls and
    // then stays there.
    c.V1 = b.ReadU32(c.S6 + 120);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 120, c.V1);
    c.V0 = 3;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    bool drawPrompt = true;
    if (c.V1 != c.V0) {
      // The signed copy in V0 drives the test and the unsigned copy in V1 the arithmetic. The
      // store keeps only the low 16 bits, so both copies give the same stored result.
      c.V0 = (uint)(short)b.ReadU16(c.S6 + 1354);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 1354, c.V0);
      c.V1 = b.ReadU16(c.S6 + 1354);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S6 + 1354, c.V1);
      // A value of 0 or below is left as it is and skips the whole prompt block. A positive value
      // is lowered by 4 and the prompt is still drawn, so the last drawing uses 0 (stepped down
      // from 4).
      if ((int)c.V0 <= 0) {
        uint _1013 = c.V1;
        c.V0 = c.V1 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -4, c.V0, _1013);
        drawPrompt = false;
      } else {
        uint _1019 = c.V1;
        c.V0 = c.V1 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -4, c.V0, _1019);
        b.WriteU16(c.S6 + 1354, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S6 + 1354, c.V0);
      }
    } else {
      c.V0 = (uint)(short)b.ReadU16(c.S6 + 1354);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 1354, c.V0);
      c.V1 = b.ReadU16(c.S6 + 1354);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S6 + 1354, c.V1);
      uint _1063 = c.V0;
      // In state 3 the prompt is always drawn. The value is raised only while it is below 96.
      c.V0 = (int)c.V0 < 96 ? 1u : 0u;
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 96, c.V0, _1063);
      if (c.V0 == 0) {
        uint _1071 = c.V1;
        c.V0 = c.V1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 4, c.V0, _1071);
      } else {
        uint _1076 = c.V1;
        c.V0 = c.V1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 4, c.V0, _1076);
        b.WriteU16(c.S6 + 1354, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S6 + 1354, c.V0);
      }
    }
    if (drawPrompt) {
      // Loops over TV records k = 4..11 at S6+124+48k. For each, it sets bit 2 of the halfword at
      // offset 8 and writes 128 minus the fade value, copied into the low three bytes, to the word
      // at offset 16. With a fade of 32, each of the eight records gets 0x606060.
      c.S2 = 4;
      if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
      c.A3 = 128;
      if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
      while (true) {
        Interrupts.Poll(c, m);
        uint _1101 = c.S2;
        c.V0 = c.S2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, _1101);
        uint _1106 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _1106);
        uint _1111 = c.V0;
        c.A2 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 1, c.A2, _1111);
        uint _1118 = c.A2;
        uint _1119 = c.V0;
        c.A2 = _1118 + _1119;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, _1118, _1119);
        uint _1121 = c.A2;
        c.A2 = c.A2 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 4, c.A2, _1121);
        uint _1129 = c.S6;
        uint _1130 = c.A2;
        c.A2 = _1129 + _1130;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 22, 6, c.A2, _1129, _1130);
        uint _1133 = c.S2;
        c.A0 = c.S2 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 1, c.A0, _1133);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        uint _1138 = c.A0;
        c.A0 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _1138);
        c.V0 = b.ReadU16(c.A2 + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 132, c.V0);
        uint _1146 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _1146);
        uint _1151 = c.V0;
        c.V0 = c.V0 | 2;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2, c.V0, _1151);
        b.WriteU16(c.A2 + 132, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 132, c.V0);
        // The signed fade is re-read on every pass. 128 - fade is then spread to bits 16, 8 and 0
        // by the two shifts and ORs.
        c.A1 = (uint)(short)b.ReadU16(c.S6 + 1354);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S6 + 1354, c.A1);
        uint _1166 = c.A0;
        // A0 is the continue test for the next index. The store inside the loop covers k = 4..10,
        // and k = 11 leaves the loop and is stored right after it.
        c.A0 = (uint)((int)c.A0 < 12 ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 4, 12, c.A0, _1166);
        uint _1179 = c.A3;
        uint _1180 = c.A1;
        c.A1 = _1179 - _1180;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 7, 5, c.A1, _1179, _1180);
        uint _1181 = c.A1;
        c.V0 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, _1181);
        uint _1184 = c.A1;
        c.V1 = c.A1 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 8, c.V1, _1184);
        uint _1186 = c.V0;
        uint _1187 = c.V1;
        c.V0 = _1186 | _1187;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _1186, _1187);
        uint _1197 = c.V0;
        uint _1198 = c.A1;
        c.V0 = _1197 | _1198;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, _1197, _1198);
        if (c.A0 == 0) break;
        b.WriteU32(c.A2 + 140, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 140, c.V0);
      }
      // This store writes record k = 11, the pass that left the loop before its in-loop store.
      b.WriteU32(c.A2 + 140, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 140, c.V0);
      // Computes 128 - fade * 64 / 96 for the words at S6+428 and S6+380. Multiplying by
      // 0x2AAAAAAB keeps a high word of about x / 6, the shift by 4 divides by 16 more, and
      // subtracting the sign bit rounds toward zero. For a fade of 48: 48 * 64 = 3072, 3072 / 96 =
      // 32, and 128 - 32 = 96, stored as 0x606060.
      c.S5 = 715784192;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
      c.V1 = (uint)(short)b.ReadU16(c.S6 + 1354);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S6 + 1354, c.V1);
      uint _1222 = c.S5;
      c.S5 = c.S5 | 43691u;
      if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 21, 43691, c.S5, _1222);
      uint _1235 = c.V1;
      c.V1 = c.V1 << 6;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 6, c.V1, _1235);
      uint _1257 = c.V1;
      uint _1258 = c.S5;
      long _1259 = (long)(int)_1257 * (long)(int)_1258;
      c.LO = (uint)_1259; c.HI = (uint)(_1259 >> 32);
      if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, _1257, _1258, true);
      // S4 = 0x88888889 is kept for the two divisions by 15 of gettick results below. Taken as a
      // signed multiplier, its high word plus the dividend gives about 8x / 15, and a shift by 3
      // finishes x / 15.
      c.S4 = 2290614272;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
      uint _1298 = c.S4;
      c.S4 = c.S4 | 34953u;
      if (Pgxp.CpuTracking) PgxpCpu.Ori(20, 20, 34953, c.S4, _1298);
      uint _1307 = c.V1;
      c.V1 = (uint)((int)c.V1 >> 31);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, _1307);
      c.T2 = c.HI;
      if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
      uint _1320 = c.T2;
      c.V0 = (uint)((int)c.T2 >> 4);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 10, 4, c.V0, _1320);
      uint _1325 = c.V0;
      uint _1326 = c.V1;
      c.V0 = _1325 - _1326;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _1325, _1326);
      c.V1 = 128;
      if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
      uint _1329 = c.V1;
      uint _1330 = c.V0;
      c.V1 = _1329 - _1330;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _1329, _1330);
      uint _1333 = c.V1;
      c.V0 = c.V1 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, _1333);
      uint _1337 = c.V1;
      c.A0 = c.V1 << 8;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 8, c.A0, _1337);
      uint _1339 = c.V0;
      uint _1340 = c.A0;
      c.V0 = _1339 | _1340;
      if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, _1339, _1340);
      uint _1344 = c.V0;
      uint _1345 = c.V1;
      c.V0 = _1344 | _1345;
      if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _1344, _1345);
      b.WriteU32(c.S6 + 428, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6 + 428, c.V0);
      b.WriteU32(c.S6 + 380, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6 + 380, c.V0);
      // Writes 48830 to SP+36, which is offset 4 of the tDrawShapeExtended block at SP+32. The
      // next two DrawShapeExtended calls receive that block.
      uint _1357 = 0u;
      c.V0 = 48830u;
      if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)48830, c.V0, _1357);
      b.WriteU32(c.SP + 36, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
      c.RA = 2147712820;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // The first animated shape uses A0 = 257 + (tick / 15) % 10, built from the gettick result
      // in V0, so it cycles through 257..266. For a tick of 465: 465 / 15 = 31 and 31 % 10 = 1, so
      // A0 = 258.
      nfs4_nfs4.gettick(c, m);
      uint _1383 = c.V0;
      uint _1384 = c.S4;
      long _1385 = (long)(int)_1383 * (long)(int)_1384;
      c.LO = (uint)_1385; c.HI = (uint)(_1385 >> 32);
      if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, c.HI, c.LO, _1383, _1384, true);
      // S3 = 0x66666667 has a high word of about 0.4x, so shifting that right by 2 gives x / 10.
      // It is used for the remainder mod 10.
      c.S3 = 1717960704;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
      uint _1412 = c.S3;
      c.S3 = c.S3 | 26215u;
      if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 26215, c.S3, _1412);
      c.A1 = 1041;
      if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
      c.T2 = c.HI;
      if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
      uint _1435 = c.T2;
      uint _1436 = c.V0;
      c.A0 = _1435 + _1436;
      if (Pgxp.CpuTracking) PgxpCpu.Add(4, 10, 2, c.A0, _1435, _1436);
      uint _1438 = c.A0;
      c.A0 = (uint)((int)c.A0 >> 3);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 3, c.A0, _1438);
      uint _1443 = c.V0;
      c.V0 = (uint)((int)c.V0 >> 31);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, _1443);
      uint _1448 = c.A0;
      uint _1449 = c.V0;
      c.A0 = _1448 - _1449;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _1448, _1449);
      uint _1451 = c.A0;
      uint _1452 = c.S3;
      long _1453 = (long)(int)_1451 * (long)(int)_1452;
      c.LO = (uint)_1453; c.HI = (uint)(_1453 >> 32);
      if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, _1451, _1452, true);
      // A1 = 1041, A2 = 163 and A3 = -15 (4294967281 read as a signed word). On the stack go 96 -
      // fade at SP+16, 1 at SP+20, and the block address SP+32 at SP+24.
      c.A2 = 163;
      if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
      c.A3 = 4294967281u;
      if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
      c.S1 = 1;
      if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
      uint _1488 = c.SP;
      c.S0 = c.SP + 32;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 32, c.S0, _1488);
      c.V0 = (uint)(short)b.ReadU16(c.S6 + 1354);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 1354, c.V0);
      c.S2 = 96;
      if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
      b.WriteU32(c.SP + 20, c.S1);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
      b.WriteU32(c.SP + 24, c.S0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
      uint _1524 = c.S2;
      uint _1525 = c.V0;
      c.V0 = _1524 - _1525;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, _1524, _1525);
      b.WriteU32(c.SP + 16, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
      uint _1530 = c.A0;
      c.V0 = (uint)((int)c.A0 >> 31);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, _1530);
      c.T2 = c.HI;
      if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
      uint _1542 = c.T2;
      c.V1 = (uint)((int)c.T2 >> 2);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 2, c.V1, _1542);
      uint _1550 = c.V1;
      uint _1551 = c.V0;
      c.V1 = _1550 - _1551;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _1550, _1551);
      uint _1555 = c.V1;
      // Remainder step: q = A0 / 10, then (4q + q) << S1 with S1 = 1 gives 10q, and A0 - 10q is A0
      // % 10 before 257 is added. For A0 = 31, q = 3, 31 - 30 = 1.
      c.V0 = c.V1 << 2;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _1555);
      uint _1561 = c.V0;
      uint _1562 = c.V1;
      c.V0 = _1561 + _1562;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _1561, _1562);
      uint _1564 = c.S1;
      uint _1565 = c.V0;
      c.V0 = _1565 << ((int)_1564 & 31);
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)_1564 & 31, c.V0, _1565);
      uint _1569 = c.A0;
      uint _1570 = c.V0;
      c.A0 = _1569 - _1570;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _1569, _1570);
      uint _1573 = c.A0;
      c.A0 = c.A0 + 257;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 257, c.A0, _1573);
      c.RA = 2147712940;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // DrawShapeExtended takes six ints and a block pointer. The fifth and sixth ints and the
      // pointer are read from SP+16, SP+20 and SP+24.
      DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
      c.RA = 2147712948;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // The second shape's index is rebuilt the same way from a fresh gettick result. Only A1 =
      // 1045 and A2 = 403 differ from the first call, and the stack slots are rewritten because
      // the callee may change them.
      nfs4_nfs4.gettick(c, m);
      uint _1594 = c.V0;
      uint _1595 = c.S4;
      long _1596 = (long)(int)_1594 * (long)(int)_1595;
      c.LO = (uint)_1596; c.HI = (uint)(_1596 >> 32);
      if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, c.HI, c.LO, _1594, _1595, true);
      c.T2 = c.HI;
      if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
      uint _1613 = c.T2;
      uint _1614 = c.V0;
      c.A0 = _1613 + _1614;
      if (Pgxp.CpuTracking) PgxpCpu.Add(4, 10, 2, c.A0, _1613, _1614);
      uint _1616 = c.A0;
      c.A0 = (uint)((int)c.A0 >> 3);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 3, c.A0, _1616);
      uint _1621 = c.V0;
      c.V0 = (uint)((int)c.V0 >> 31);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, _1621);
      uint _1626 = c.A0;
      uint _1627 = c.V0;
      c.A0 = _1626 - _1627;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _1626, _1627);
      uint _1629 = c.A0;
      uint _1630 = c.S3;
      long _1631 = (long)(int)_1629 * (long)(int)_1630;
      c.LO = (uint)_1631; c.HI = (uint)(_1631 >> 32);
      if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, _1629, _1630, true);
      c.A1 = 1045;
      if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
      c.A2 = 403;
      if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
      c.V0 = (uint)(short)b.ReadU16(c.S6 + 1354);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 1354, c.V0);
      c.A3 = 4294967281u;
      if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
      b.WriteU32(c.SP + 20, c.S1);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
      b.WriteU32(c.SP + 24, c.S0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
      uint _1658 = c.S2;
      uint _1659 = c.V0;
      c.V0 = _1658 - _1659;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, _1658, _1659);
      b.WriteU32(c.SP + 16, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
      uint _1664 = c.A0;
      c.V0 = (uint)((int)c.A0 >> 31);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, _1664);
      c.T2 = c.HI;
      if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
      uint _1676 = c.T2;
      c.V1 = (uint)((int)c.T2 >> 2);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 2, c.V1, _1676);
      uint _1684 = c.V1;
      uint _1685 = c.V0;
      c.V1 = _1684 - _1685;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _1684, _1685);
      uint _1689 = c.V1;
      c.V0 = c.V1 << 2;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _1689);
      uint _1695 = c.V0;
      uint _1696 = c.V1;
      c.V0 = _1695 + _1696;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _1695, _1696);
      uint _1698 = c.S1;
      uint _1699 = c.V0;
      c.V0 = _1699 << ((int)_1698 & 31);
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)_1698 & 31, c.V0, _1699);
      uint _1703 = c.A0;
      uint _1704 = c.V0;
      c.A0 = _1703 - _1704;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _1703, _1704);
      uint _1707 = c.A0;
      c.A0 = c.A0 + 257;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 257, c.A0, _1707);
      c.RA = 2147713048;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
      // The third DrawShapeExtended call uses fixed arguments 256, 17, 0 and 0. It keeps the same
      // 96 - fade and 1 on the stack and the same SP+32 block.
      c.A0 = 256;
      if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
      c.A1 = 17;
      if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
      c.A2 = 0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
      c.V0 = (uint)(short)b.ReadU16(c.S6 + 1354);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 1354, c.V0);
      c.A3 = c.A2;
      if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
      b.WriteU32(c.SP + 20, c.S1);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
      b.WriteU32(c.SP + 24, c.S0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
      uint _1753 = c.S2;
      uint _1754 = c.V0;
      c.V0 = _1753 - _1754;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, _1753, _1754);
      b.WriteU32(c.SP + 16, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
      c.RA = 2147713088;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
      c.RA = 2147713096;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // The scaled shape uses A0 = 250 + (tick / 21) % 6. Multiplying by 0x30C30C31 gives about 4x
      // / 21 in the high word, and a shift by 2 makes x / 21. Multiplying by S5 (about 1/6) then
      // gives q = A0 / 6, and (2q + q) << 1 = 6q. For a tick of 210: 210 / 21 = 10 and 10 % 6 = 4,
      // so A0 = 254.
      nfs4_nfs4.gettick(c, m);
      c.V1 = 818085888;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
      uint _1776 = c.V1;
      c.V1 = c.V1 | 3121u;
      if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 3121, c.V1, _1776);
      uint _1783 = c.V0;
      uint _1784 = c.V1;
      long _1785 = (long)(int)_1783 * (long)(int)_1784;
      c.LO = (uint)_1785; c.HI = (uint)(_1785 >> 32);
      if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, _1783, _1784, true);
      uint _1789 = c.V0;
      c.V0 = (uint)((int)c.V0 >> 31);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, _1789);
      c.T2 = c.HI;
      if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
      uint _1802 = c.T2;
      c.A0 = (uint)((int)c.T2 >> 2);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 10, 2, c.A0, _1802);
      uint _1807 = c.A0;
      uint _1808 = c.V0;
      c.A0 = _1807 - _1808;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _1807, _1808);
      uint _1812 = c.A0;
      uint _1813 = c.S5;
      long _1814 = (long)(int)_1812 * (long)(int)_1813;
      c.LO = (uint)_1814; c.HI = (uint)(_1814 >> 32);
      if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, _1812, _1813, true);
      c.A1 = c.S1;
      if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
      c.A2 = 0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
      c.V1 = (uint)(short)b.ReadU16(c.S6 + 1354);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S6 + 1354, c.V1);
      c.A3 = c.A2;
      if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
      // Unlike the earlier calls, this one passes a zero pointer at SP+24 instead of the SP+32
      // block. It also passes 3 at SP+20 and 96 - fade at SP+16.
      b.WriteU32(c.SP + 24, 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
      uint _1847 = c.S2;
      uint _1848 = c.V1;
      c.V1 = _1847 - _1848;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 18, 3, c.V1, _1847, _1848);
      b.WriteU32(c.SP + 16, c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
      c.V0 = 3;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      uint _1855 = c.A0;
      c.V1 = (uint)((int)c.A0 >> 31);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 31, c.V1, _1855);
      b.WriteU32(c.SP + 20, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
      c.T2 = c.HI;
      if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
      uint _1867 = c.T2;
      uint _1868 = c.V1;
      c.V1 = _1867 - _1868;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 10, 3, c.V1, _1867, _1868);
      uint _1872 = c.S1;
      uint _1873 = c.V1;
      c.V0 = _1873 << ((int)_1872 & 31);
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, (int)_1872 & 31, c.V0, _1873);
      uint _1877 = c.V0;
      uint _1878 = c.V1;
      c.V0 = _1877 + _1878;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _1877, _1878);
      uint _1880 = c.S1;
      uint _1881 = c.V0;
      c.V0 = _1881 << ((int)_1880 & 31);
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)_1880 & 31, c.V0, _1881);
      uint _1885 = c.A0;
      uint _1886 = c.V0;
      c.A0 = _1885 - _1886;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _1885, _1886);
      uint _1889 = c.A0;
      c.A0 = c.A0 + 250;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 250, c.A0, _1889);
      c.RA = 2147713200;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // ScaleShapeExtended gets A1 = 1 (copied from S1) and A2 = A3 = 0.
      ScaleShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
      c.A0 = c.S1;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
      c.A1 = c.S1;
      if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
      c.RA = 2147713212;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // FETextRender_SetABR(1, 1) here and FETextRender_SetABR(0, 0) after the text bracket the
      // wrapped-text call. FeDraw_SetABRMode(0) follows them.
      FETextRender_SetABR__Fib(c, m);
      c.A1 = (uint)(short)b.ReadU16(c.S6 + 1354);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S6 + 1354, c.A1);
      uint _1936 = 0u;
      c.A0 = 48830u;
      if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, (ushort)48830, c.A0, _1936);
      uint _1945 = c.S2;
      uint _1946 = c.A1;
      c.A1 = _1945 - _1946;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 18, 5, c.A1, _1945, _1946);
      c.RA = 2147713228;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // CalcFadeVal receives 48830 and 96 - fade. Its result is kept in S0 across the TextSys_Word
      // call and becomes the third argument of FETextRender_WordWrapTextRGB.
      CalcFadeVal__Fii(c, m);
      c.A0 = 627;
      if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
      c.V1 = 181;
      if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
      // Fills the halfwords at SP+88..SP+94 with 181, 129, 284 and 42, the x, y, w and h of the
      // RECT whose address is the wrap call's second argument.
      b.WriteU16(c.SP + 88, (ushort)c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 88, c.V1);
      c.V1 = 129;
      if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
      b.WriteU16(c.SP + 90, (ushort)c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 90, c.V1);
      c.V1 = 284;
      if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
      b.WriteU16(c.SP + 92, (ushort)c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 92, c.V1);
      c.V1 = 42;
      if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
      c.S0 = c.V0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
      b.WriteU16(c.SP + 94, (ushort)c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 94, c.V1);
      c.RA = 2147713272;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // TextSys_Word(627) returns a text pointer in V0, which becomes the first argument of the
      // wrap call.
      nfs4_nfs4.TextSys_Word__Fi(c, m);
      c.A0 = c.V0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
      uint _1992 = c.SP;
      c.A1 = c.SP + 88;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 88, c.A1, _1992);
      c.A2 = c.S0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
      c.RA = 2147713288;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // The wrap call gets the text pointer, the RECT address SP+88, and the CalcFadeVal result
      // saved in S0.
      FETextRender_WordWrapTextRGB__FPcR4RECTi(c, m);
      c.A0 = 0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
      c.A1 = c.A0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
      c.RA = 2147713300;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      FETextRender_SetABR__Fib(c, m);
      c.A0 = 0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
      c.RA = 2147713308;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      FeDraw_SetABRMode__Fi(c, m);
    }
    // Chooses the third argument of VIDEO_updateframexy from the parity of the counter at S6+104:
    // odd gives 0, and even gives 80. The counter rises each time that call returns nonzero, so
    // the choice alternates. For a count of 5 it is 0, and for 6 it is 80.
    c.V0 = b.ReadU32(c.S6 + 104);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 104, c.V0);
    uint _2073 = c.V0;
    c.V0 = c.V0 & 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _2073);
    if (c.V0 != 0) {
      c.S0 = 0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
    } else {
      c.S0 = 0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
      c.S0 = 80;
      if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
    }
    c.A0 = b.ReadU32(c.S6 + 100);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 100, c.A0);
    c.RA = 2147713344;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // VIDEO_state is called with the handle stored at S6+100. A result of 3 takes the update
    // branch at the end of this if, and any other result takes the first branch.
    VIDEO_state__Fi(c, m);
    c.V1 = 3;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    if (c.V0 != c.V1) {
      c.A1 = 512;
      if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
      c.A0 = b.ReadU32(c.S6 + 100);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 100, c.A0);
      c.S0 = 0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
      c.RA = 2147713424;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // The first branch asks VIDEO_state a second time. A result of 1 leaves S0 = 0, so nothing
      // more happens.
      VIDEO_state__Fi(c, m);
      c.A0 = 1;
      if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
      if (c.V0 == c.A0) {
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      } else {
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Otherwise S0 becomes 1 when the global word at 2148794368 - 4212 minus the word at
        // S6+108 is 641 or more as an unsigned value. The compare below 641 gives 1 for a small
        // difference, and the XOR with 1 inverts it. A difference of 640 gives 0 and 641 gives 1,
        // while a negative difference counts as large.
        c.V0 = b.ReadU32(c.V0 - 4212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
        c.V1 = b.ReadU32(c.S6 + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 108, c.V1);
        uint _2269 = c.V0;
        uint _2270 = c.V1;
        c.V0 = _2269 - _2270;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _2269, _2270);
        uint _2272 = c.V0;
        c.V0 = (uint)(c.V0 < 641 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 641, c.V0, _2272);
        uint _2275 = c.V0;
        uint _2276 = c.A0;
        c.S0 = _2275 ^ _2276;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 2, 4, c.S0, _2275, _2276);
      }
      if (c.S0 != 0) {
        c.V0 = b.ReadU32(c.S6 + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 120, c.V0);
        // A new index is picked and playback started only when the state is 1. In any other state,
        // only the RECT address is loaded.
        if (c.V0 != c.A0) {
          uint _2299 = c.SP;
          c.A0 = c.SP + 88;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 88, c.A0, _2299);
        } else {
          uint _2304 = c.SP;
          c.A0 = c.SP + 88;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 88, c.A0, _2304);
          c.A1 = 0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
          c.A2 = c.A1;
          if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
          c.A3 = c.A1;
          if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
          // Builds the RECT x = 512, y = 0, w = 80, h = 160 at SP+88. It is cleared through
          // ClearImage with 0, 0, 0 in A1-A3, and DrawSync(0) waits before an index is picked.
          c.V0 = 512;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          b.WriteU16(c.SP + 88, (ushort)c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 88, c.V0);
          c.V0 = 80;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          b.WriteU16(c.SP + 92, (ushort)c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 92, c.V0);
          c.V0 = 160;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          b.WriteU16(c.SP + 90, (ushort)0);
          if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 90, 0);
          b.WriteU16(c.SP + 94, (ushort)c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 94, c.V0);
          c.RA = 2147713528;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          nfs4_nfs4.ClearImage_nfs4(c, m);
          c.A0 = 0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
          c.RA = 2147713536;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          nfs4_nfs4.DrawSync_nfs4(c, m);
          c.S0 = 1717960704;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
          uint _2359 = c.S0;
          c.S0 = c.S0 | 26215u;
          if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 26215, c.S0, _2359);
          // Takes func_800EB430's result modulo 20 and calls again while the remainder equals the
          // signed halfword at S6+1356. The multiply by 0x66666667 and a shift by 3 give x / 20,
          // and ((q << 2) + q) << 2 = 20q. For x = 47, q = 2 and 47 - 40 = 7.
          while (true) {
            Interrupts.Poll(c, m);
            c.RA = 2147713552;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800EB430(c, m);
            uint _2362 = c.V0;
            uint _2363 = c.S0;
            long _2361 = (long)(int)_2362 * (long)(int)_2363;
            c.LO = (uint)_2361; c.HI = (uint)(_2361 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, _2362, _2363, true);
            uint _2364 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 31, c.V1, _2364);
            c.T2 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
            uint _2365 = c.T2;
            c.A0 = (uint)((int)c.T2 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 10, 3, c.A0, _2365);
            uint _2366 = c.A0;
            uint _2367 = c.V1;
            c.A0 = _2366 - _2367;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, _2366, _2367);
            uint _2368 = c.A0;
            c.V1 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, _2368);
            uint _2369 = c.V1;
            uint _2370 = c.A0;
            c.V1 = _2369 + _2370;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _2369, _2370);
            uint _2371 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _2371);
            uint _2372 = c.V0;
            uint _2373 = c.V1;
            c.A2 = _2372 - _2373;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 3, c.A2, _2372, _2373);
            uint _2374 = c.A2;
            c.V0 = c.A2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, _2374);
            c.V1 = (uint)(short)b.ReadU16(c.S6 + 1356);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S6 + 1356, c.V1);
            uint _2375 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _2375);
            if (c.V0 != c.V1) break;
            b.WriteU16(c.S6 + 1358, (ushort)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.S6 + 1358, c.A2);
          }
          // The chosen index is stored at both S6+1358 and S6+1356, so the next pick compares
          // against it. SetState then moves the screen to state 2.
          b.WriteU16(c.S6 + 1358, (ushort)c.A2);
          if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.S6 + 1358, c.A2);
          c.A0 = c.S6;
          if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
          c.A1 = 2;
          if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
          b.WriteU16(c.S6 + 1356, (ushort)c.A2);
          if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.S6 + 1356, c.A2);
          c.RA = 2147713624;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          // SetState(2) is followed at once by spooling and starting playback, so state 2 is
          // entered with the new stream requested.
          SetState__11tScreenMain16tScreenMainState(c, m);
          uint _2380 = c.SP;
          c.S0 = c.SP + 96;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 96, c.S0, _2380);
          c.A0 = c.S0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
          c.V0 = 2148597760;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
          // sprintf writes into SP+96 using the format at 2147549184 + 6196. Its values are the
          // global word at 2148597760 + 30660 and the index from S6+1358. The string is then
          // spooled on the handle at S6+100, and VIDEO_startplayback is called on it.
          c.A1 = 2147549184;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
          c.A2 = b.ReadU32(c.V0 + 30660);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30660, c.A2);
          c.A3 = (uint)(short)b.ReadU16(c.S6 + 1358);
          if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S6 + 1358, c.A3);
          uint _2381 = c.A1;
          c.A1 = c.A1 + 6196;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 6196, c.A1, _2381);
          c.RA = 2147713656;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          nfs4_nfs4.sprintf(c, m);
          c.A0 = b.ReadU32(c.S6 + 100);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 100, c.A0);
          c.A1 = c.S0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
          c.RA = 2147713668;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          VIDEO_spoolfile__FiPc(c, m);
          c.A0 = b.ReadU32(c.S6 + 100);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 100, c.A0);
          c.RA = 2147713680;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          VIDEO_startplayback__Fi(c, m);
        }
      }
    } else {
      // Update branch: clears S6+1360, stores the global word at 2148794368 - 4212 into S6+1364,
      // and calls VIDEO_updateframexy(handle, 512, S0).
      c.A1 = 512;
      if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
      c.V0 = 2148794368;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      c.A0 = b.ReadU32(c.S6 + 100);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 100, c.A0);
      c.V0 = b.ReadU32(c.V0 - 4212);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
      c.A2 = c.S0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
      b.WriteU32(c.S6 + 1360, 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S6 + 1360, 0);
      b.WriteU32(c.S6 + 1364, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6 + 1364, c.V0);
      c.RA = 2147713384;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      VIDEO_updateframexy__Fiii(c, m);
      // A nonzero result advances the counter at S6+104, which flips the 0/80 choice for the next
      // call.
      if (c.V0 != 0) {
        c.V0 = b.ReadU32(c.S6 + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 104, c.V0);
        uint _2213 = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _2213);
        b.WriteU32(c.S6 + 104, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6 + 104, c.V0);
      }
    }
    // In state 2 the handle is checked once more. VIDEO_state returning 0 sends the screen back to
    // state 1 through SetState.
    c.V1 = b.ReadU32(c.S6 + 120);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 120, c.V1);
    c.V0 = 2;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 != c.V0) {
      c.A0 = c.S6;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
    } else {
      c.A0 = c.S6;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
      c.A0 = b.ReadU32(c.S6 + 100);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 100, c.A0);
      c.RA = 2147713708;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      VIDEO_state__Fi(c, m);
      if (c.V0 == 0) {
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147713728;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetState__11tScreenMain16tScreenMainState(c, m);
      }
      c.A0 = c.S6;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
    }
    // DrawBackgroundImage gets this, 2, 28, the word stored first in the object as its
    // tTexture_ShapeInfo pointer, and 0 on the stack. DrawDropShadow and DrawVideoLines then each
    // take only this.
    c.A1 = 2;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    b.WriteU32(c.SP + 16, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
    c.A3 = b.ReadU32(c.S6);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S6, c.A3);
    c.A2 = 28;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.RA = 2147713752;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    DrawBackgroundImage__7tScreeniiP18tTexture_ShapeInfoi(c, m);
    c.A0 = c.S6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
    c.RA = 2147713760;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    DrawDropShadow__11tScreenMain(c, m);
    c.A0 = c.S6;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
    c.RA = 2147713768;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    DrawVideoLines__11tScreenMain(c, m);
    // S1 is the global word at 2148794368 - 4212 minus the word at S6+112. That word is refreshed
    // whenever swap shapes are uploaded below. S1 is reused later for the swap-shape fade and
    // index.
    c.V0 = 2148794368;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V1 = b.ReadU32(c.V0 - 4212);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212, c.V1);
    c.V0 = b.ReadU32(c.S6 + 112);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 112, c.V0);
    uint _2652 = c.V1;
    uint _2653 = c.V0;
    c.S1 = _2652 - _2653;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 3, 2, c.S1, _2652, _2653);
    uint _2655 = c.S1;
    c.V0 = (uint)(c.S1 < 1501 ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 17, 1501, c.V0, _2655);
    // A difference of 1500 or less, or state 3, leaves everything as it is. Otherwise S1 is reset
    // to 0 and the word at S6+1348 is cleared. If the word at S6+52 is also 0, a new swap-shape
    // file is requested.
    if (c.V0 != 0) {
      c.V0 = 3;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      c.A0 = c.S6;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
    } else {
      c.V0 = 3;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      c.V1 = b.ReadU32(c.S6 + 120);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 120, c.V1);
      if (c.V1 == c.V0) {
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
      } else {
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.V0 = b.ReadU32(c.S6 + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 52, c.V0);
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // Both branches clear S6+1348, so the swap shape stays hidden until the next upload sets
        // it back to 1.
        if (c.V0 != 0) {
          b.WriteU32(c.S6 + 1348, 0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S6 + 1348, 0);
        } else {
          b.WriteU32(c.S6 + 1348, 0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S6 + 1348, 0);
          c.S0 = 1374355456;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
          uint _2732 = c.S0;
          c.S0 = c.S0 | 34079u;
          if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 34079, c.S0, _2732);
          // Picks func_800EB430's result modulo 25, calling again while it equals the signed
          // halfword at S6+1352. 0x51EB851F with a shift by 3 yields x / 25, and (((q << 1) + q)
          // << 3) + q is 25q. For x = 60, q = 2 and 60 - 50 = 10.
          while (true) {
            Interrupts.Poll(c, m);
            c.RA = 2147713848;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800EB430(c, m);
            uint _2759 = c.V0;
            uint _2760 = c.S0;
            long _2758 = (long)(int)_2759 * (long)(int)_2760;
            c.LO = (uint)_2758; c.HI = (uint)(_2758 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, _2759, _2760, true);
            uint _2761 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 31, c.V1, _2761);
            c.T2 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
            uint _2762 = c.T2;
            c.A0 = (uint)((int)c.T2 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 10, 3, c.A0, _2762);
            uint _2763 = c.A0;
            uint _2764 = c.V1;
            c.A0 = _2763 - _2764;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, _2763, _2764);
            uint _2765 = c.A0;
            c.V1 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, _2765);
            uint _2766 = c.V1;
            uint _2767 = c.A0;
            c.V1 = _2766 + _2767;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _2766, _2767);
            uint _2768 = c.V1;
            c.V1 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, _2768);
            uint _2769 = c.V1;
            uint _2770 = c.A0;
            c.V1 = _2769 + _2770;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _2769, _2770);
            uint _2771 = c.V0;
            uint _2772 = c.V1;
            c.A0 = _2771 - _2772;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 3, c.A0, _2771, _2772);
            uint _2773 = c.A0;
            c.V0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, _2773);
            c.V1 = (uint)(short)b.ReadU16(c.S6 + 1352);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S6 + 1352, c.V1);
            uint _2774 = c.V0;
            c.A2 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, _2774);
            if (c.A2 != c.V1) break;
            c.A1 = 2147549184;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
          }
          c.A1 = 2147549184;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
          // The new index is stored at S6+1352 and formatted into SP+56 with the format at
          // 2147549184 + 6212. That string is passed to AsyncLoadSwapShapeFile.
          b.WriteU16(c.S6 + 1352, (ushort)c.A0);
          if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S6 + 1352, c.A0);
          c.S0 = c.SP + 56;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 56, c.S0, c.SP);
          c.A0 = c.S0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
          uint _2781 = c.A1;
          c.A1 = c.A1 + 6212;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 6212, c.A1, _2781);
          c.RA = 2147713928;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          nfs4_nfs4.sprintf(c, m);
          c.A0 = c.S6;
          if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
          c.A1 = c.S0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
          c.RA = 2147713940;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          AsyncLoadSwapShapeFile__7tScreenPc(c, m);
          c.A0 = c.S6;
          if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        }
      }
    }
    // Checks the tShapeInformation at S6+40. When its word at +4 (S6+44) is nonzero, the swap
    // shapes are uploaded. S6+112 then takes the current global word so the difference above
    // starts again, S6+1348 is set to 1, and S6+116 gets the halfword at S6+112 masked to 0..3.
    uint _2790 = c.S6;
    c.A1 = c.S6 + 40;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 22, 40, c.A1, _2790);
    c.RA = 2147713952;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
    c.V0 = b.ReadU32(c.S6 + 44);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 44, c.V0);
    if (c.V0 == 0) {
      c.A0 = c.S6;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
    } else {
      c.A0 = c.S6;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
      // The value 10 is both stored in the halfword at S6+56 and passed as UploadSwapShapes' int
      // argument.
      c.A1 = 10;
      if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
      c.V0 = c.A1;
      if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
      b.WriteU16(c.S6 + 56, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S6 + 56, c.V0);
      c.RA = 2147713984;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      UploadSwapShapes__7tScreeni(c, m);
      c.V0 = 2148794368;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      c.V0 = b.ReadU32(c.V0 - 4212);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
      b.WriteU32(c.S6 + 112, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6 + 112, c.V0);
      c.V0 = b.ReadU16(c.S6 + 112);
      if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 112, c.V0);
      c.V1 = 1;
      if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
      b.WriteU32(c.S6 + 1348, c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S6 + 1348, c.V1);
      uint _2882 = c.V0;
      c.V0 = c.V0 & 3u;
      if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, _2882);
      b.WriteU16(c.S6 + 116, (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S6 + 116, c.V0);
    }
    // Derives the swap-shape fade S7 from S1, of which only the low 16 bits are used later. Below
    // 128 it is 128 - S1, because the S1 << 25 term has no low 16 bits. From 672 to 799 it is S1 -
    // 672, and otherwise it stays 0. For S1 = 30 it is 98, and for S1 = 700 it is 28.
    uint _2890 = c.S1;
    c.V0 = (uint)(c.S1 < 128 ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 17, 128, c.V0, _2890);
    if (c.V0 == 0) {
      uint _2899 = c.S1;
      c.V0 = c.S1 << 25;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 25, c.V0, _2899);
      uint _2894 = c.S1;
      c.V1 = c.S1 - 672;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, -672, c.V1, _2894);
      uint _2920 = c.V1;
      c.V0 = (uint)(c.V1 < 128 ? 1 : 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 128, c.V0, _2920);
      if (c.V0 == 0) {
        uint _2931 = c.S1;
        c.V0 = (uint)(c.S1 < 800 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 17, 800, c.V0, _2931);
      } else {
        uint _2935 = c.S1;
        c.V0 = (uint)(c.S1 < 800 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 17, 800, c.V0, _2935);
        c.S7 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 3, c.S7);
        uint _2940 = c.S1;
        c.V0 = (uint)(c.S1 < 800 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 17, 800, c.V0, _2940);
      }
    } else {
      uint _2906 = c.S1;
      c.V0 = c.S1 << 25;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 25, c.V0, _2906);
      uint _2909 = c.V0;
      uint _2910 = c.S1;
      c.V0 = _2909 - _2910;
      if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 17, c.V0, _2909, _2910);
      uint _2916 = c.V0;
      c.S7 = c.V0 + 128;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, 128, c.S7, _2916);
      uint _2941 = c.S1;
      c.V0 = (uint)(c.S1 < 800 ? 1 : 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 17, 800, c.V0, _2941);
    }
    // The swap shape is drawn only when S1 is below 800 and the word at S6+1348 is nonzero. S3 is
    // set to 50 on every path, because the grid loop below uses it as the starting value of its A3
    // argument.
    if (c.V0 == 0) {
      c.S3 = 50;
      if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
    } else {
      c.S3 = 50;
      if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
      c.V0 = b.ReadU32(c.S6 + 1348);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 1348, c.V0);
      if (c.V0 == 0) {
        c.V1 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
      } else {
        c.V1 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Looks up the block word as follows: n is the word at S6+1448 and m is the word at
        // S6+1452+4n. The word at 2147811328 + 8008 + 4m then goes to SP+36 in the SP+32 block,
        // and the word at S6+40 goes to SP+52.
        c.V0 = b.ReadU32(c.S6 + 1448);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 1448, c.V0);
        uint _3036 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _3036);
        uint _3043 = c.S6;
        uint _3044 = c.V0;
        c.V0 = _3043 + _3044;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 2, c.V0, _3043, _3044);
        c.V0 = b.ReadU32(c.V0 + 1452);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1452, c.V0);
        uint _3051 = c.V1;
        c.V1 = c.V1 + 8008;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8008, c.V1, _3051);
        uint _3058 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _3058);
        uint _3062 = c.V0;
        uint _3063 = c.V1;
        c.V0 = _3062 + _3063;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _3062, _3063);
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        uint _3067 = c.S7;
        // T1 is S7 read as a signed short. For S1 below 128 the S1 << 25 part drops out here,
        // leaving 128 - S1.
        c.A0 = c.S7 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 23, 16, c.A0, _3067);
        b.WriteU32(c.SP + 36, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = b.ReadU32(c.S6 + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 40, c.V1);
        c.V0 = b.ReadU32(c.V0 + 24612);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 24612, c.V0);
        uint _3087 = c.A0;
        c.T1 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 4, 16, c.T1, _3087);
        // When the global word at 2148597760 + 24612 is nonzero, the fade argument is raised by 64
        // and capped at 128. For example, 28 becomes 92 and 100 becomes 128.
        if (c.V0 == 0) {
          b.WriteU32(c.SP + 52, c.V1);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 52, c.V1);
        } else {
          b.WriteU32(c.SP + 52, c.V1);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 52, c.V1);
          uint _3102 = c.T1;
          c.T1 = c.T1 + 64;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 64, c.T1, _3102);
          uint _3104 = c.T1;
          c.V0 = (uint)((int)c.T1 < 129 ? 1 : 0);
          if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 129, c.V0, _3104);
          if (c.V0 == 0) {
            c.T1 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
          }
        }
        // Computes (S1 / 15) % 10 with unsigned multiplies. 0x88888889 gives 8x / 15 in the high
        // word, and >> 3 makes x / 15. 0xCCCCCCCD then gives 0.8t, and >> 3 makes t / 10. Finally,
        // t - (((q << 2) + q) << 1) leaves the remainder. For S1 = 700: 700 / 15 = 46, and 46 % 10
        // = 6.
        c.V0 = 2290614272;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint _3111 = c.V0;
        c.V0 = c.V0 | 34953u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 34953, c.V0, _3111);
        uint _3116 = c.S1;
        uint _3117 = c.V0;
        ulong _3118 = (ulong)_3116 * (ulong)_3117;
        c.LO = (uint)_3118; c.HI = (uint)(_3118 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, _3116, _3117, false);
        c.A0 = 3435921408u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint _3127 = c.A0;
        c.A0 = c.A0 | 52429u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 52429, c.A0, _3127);
        c.V1 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.T2 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
        uint _3140 = c.V1;
        c.V1 = c.V1 + 8184;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8184, c.V1, _3140);
        uint _3142 = c.T2;
        c.T0 = c.T2 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(8, 10, 3, c.T0, _3142);
        uint _3147 = c.T0;
        uint _3148 = c.A0;
        ulong _3149 = (ulong)_3147 * (ulong)_3148;
        c.LO = (uint)_3149; c.HI = (uint)(_3149 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 4, c.HI, c.LO, _3147, _3148, false);
        // A2 and A3 are the signed halfword pair at 2147811328 + 8184 + 4 * (halfword at S6+116).
        // S6+116 holds 0..3 after an upload, so this selects one of four pairs.
        c.V0 = (uint)(short)b.ReadU16(c.S6 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 116, c.V0);
        c.A1 = 1553;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        uint _3158 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _3158);
        uint _3162 = c.V0;
        uint _3163 = c.V1;
        c.V0 = _3162 + _3163;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _3162, _3163);
        c.A2 = (uint)(short)b.ReadU16(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0, c.A2);
        c.A3 = (uint)(short)b.ReadU16(c.V0 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 + 2, c.A3);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The stack arguments are the capped fade from T1 at SP+16, 1 at SP+20, and the SP+32
        // block at SP+24, with A1 = 1553.
        b.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        uint _3173 = c.SP;
        c.V0 = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 32, c.V0, _3173);
        b.WriteU32(c.SP + 16, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 16, c.T1);
        b.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        c.T2 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
        uint _3187 = c.T2;
        c.V0 = c.T2 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 10, 3, c.V0, _3187);
        uint _3192 = c.V0;
        c.A0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, _3192);
        uint _3199 = c.A0;
        uint _3200 = c.V0;
        c.A0 = _3199 + _3200;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _3199, _3200);
        uint _3202 = c.A0;
        c.A0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, _3202);
        uint _3207 = c.T0;
        uint _3208 = c.A0;
        c.A0 = _3207 - _3208;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 8, 4, c.A0, _3207, _3208);
        c.RA = 2147714292;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
        c.S3 = 50;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
      }
    }
    // Draws a grid of rows of five DrawShapeExtended calls from the byte table at 2147811328 +
    // 12320. Row r reads byte (r + g / 20) % 25, where g is the global word at 2147811328's
    // neighbour 2148794368 - 4212, and bits 4 down to 0 of that byte go out at A2 = 418, 431, 444,
    // 457, 470. Since A3 starts at 50 and rises by 8, the 210 limit ends the loop after 20 rows
    // (50..202), before the row limit of 25.
    c.S2 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
    c.V0 = 2147811328;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint _3222 = c.V0;
    c.S5 = c.V0 + 12320;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, 12320, c.S5, _3222);
    while (true) {
      Interrupts.Poll(c, m);
      uint _3234 = c.S2;
      c.V0 = c.S2 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, _3234);
      uint _3239 = c.V0;
      c.A0 = (uint)((int)c.V0 >> 16);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, _3239);
      uint _3244 = c.A0;
      c.V0 = (int)c.A0 < 25 ? 1u : 0u;
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 25, c.V0, _3244);
      if (c.V0 == 0) {
        uint _3252 = c.S3;
        c.V0 = c.S3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _3252);
        break;
      }
      uint _3257 = c.S3;
      c.V0 = c.S3 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _3257);
      uint _3262 = c.V0;
      c.V0 = (uint)((int)c.V0 >> 16);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _3262);
      uint _3267 = c.V0;
      c.V0 = (int)c.V0 < 210 ? 1u : 0u;
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 210, c.V0, _3267);
      // Both exits load S1 = 418. This exit stops at the first A3 value of 210 or more.
      if (c.V0 == 0) {
        c.S1 = 418;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        break;
      }
      c.S1 = 418;
      if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
      c.S0 = 4;
      if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
      c.S4 = c.A0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
      uint _3280 = c.S0;
      c.V0 = c.S0 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, _3280);
      // Inner loop for bits 4..0. S0 counts down, and the loop ends when it goes negative, so each
      // row makes five calls while S1 advances by 13.
      while (true) {
        Interrupts.Poll(c, m);
        uint _3288 = c.V0;
        c.T0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 2, 16, c.T0, _3288);
        if ((int)c.T0 < 0) {
          c.V1 = 1717960704;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
          break;
        }
        c.V1 = 1717960704;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Divides g by 20 using 0x66666667 and a shift by 3, adds the row index, and takes the
        // remainder mod 25 using 0x51EB851F. For g = 100 and row 3: 100 / 20 = 5, 5 + 3 = 8, so
        // byte 8 is read.
        c.V0 = b.ReadU32(c.V0 - 4212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
        uint _3294 = c.V1;
        c.V1 = c.V1 | 26215u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 26215, c.V1, _3294);
        uint _3300 = c.V0;
        uint _3301 = c.V1;
        long _3302 = (long)(int)_3300 * (long)(int)_3301;
        c.LO = (uint)_3302; c.HI = (uint)(_3302 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, _3300, _3301, true);
        c.V1 = 1374355456;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint _3308 = c.V1;
        c.V1 = c.V1 | 34079u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 34079, c.V1, _3308);
        uint _3316 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, _3316);
        c.T2 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
        uint _3328 = c.T2;
        c.A0 = (uint)((int)c.T2 >> 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 10, 3, c.A0, _3328);
        uint _3333 = c.A0;
        uint _3334 = c.V0;
        c.A0 = _3333 - _3334;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _3333, _3334);
        uint _3337 = c.S4;
        uint _3338 = c.A0;
        c.A0 = _3337 + _3338;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 20, 4, c.A0, _3337, _3338);
        uint _3340 = c.A0;
        uint _3341 = c.V1;
        long _3342 = (long)(int)_3340 * (long)(int)_3341;
        c.LO = (uint)_3342; c.HI = (uint)(_3342 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, _3340, _3341, true);
        c.A1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        uint _3351 = c.S1;
        c.A2 = c.S1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 16, c.A2, _3351);
        uint _3354 = c.A2;
        c.A2 = (uint)((int)c.A2 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, _3354);
        uint _3358 = c.S3;
        c.A3 = c.S3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 19, 16, c.A3, _3358);
        uint _3361 = c.A3;
        c.A3 = (uint)((int)c.A3 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, _3361);
        uint _3366 = c.S0;
        c.S0 = c.S0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1, c.S0, _3366);
        uint _3375 = c.S1;
        c.S1 = c.S1 + 13;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 13, c.S1, _3375);
        uint _3380 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 31, c.V0, _3380);
        c.T2 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
        uint _3392 = c.T2;
        c.V1 = (uint)((int)c.T2 >> 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 3, c.V1, _3392);
        uint _3400 = c.V1;
        uint _3401 = c.V0;
        c.V1 = _3400 - _3401;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _3400, _3401);
        uint _3406 = c.A1;
        uint _3407 = c.V1;
        c.V0 = _3407 << ((int)_3406 & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, (int)_3406 & 31, c.V0, _3407);
        uint _3411 = c.V0;
        uint _3412 = c.V1;
        c.V0 = _3411 + _3412;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _3411, _3412);
        uint _3414 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _3414);
        uint _3418 = c.V0;
        uint _3419 = c.V1;
        c.V0 = _3418 + _3419;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _3418, _3419);
        uint _3421 = c.A0;
        uint _3422 = c.V0;
        c.A0 = _3421 - _3422;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _3421, _3422);
        uint _3424 = c.A0;
        uint _3425 = c.S5;
        c.A0 = _3424 + _3425;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 21, c.A0, _3424, _3425);
        // The table byte is read with ReadU8, so it is zero-extended. The shift below therefore
        // fills from 0.
        c.A0 = b.ReadU8(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V0 = 64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        b.WriteU32(c.SP + 24, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
        uint _3438 = c.T0;
        uint _3439 = c.A0;
        // Shifts the table byte right by the bit index and masks it with A1 = 1, so the first
        // argument is 0 or 1. The stack gets 64, 3 and a zero pointer.
        c.A0 = (uint)((int)_3439 >> ((int)_3438 & 31));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, (int)_3438 & 31, c.A0, _3439);
        uint _3443 = c.A0;
        uint _3444 = c.A1;
        c.A0 = _3443 & _3444;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 5, c.A0, _3443, _3444);
        c.RA = 2147714520;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
        uint _3447 = c.S0;
        c.V0 = c.S0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, _3447);
      }
      uint _3450 = c.S3;
      c.S3 = c.S3 + 8;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 8, c.S3, _3450);
      uint _3455 = c.S2;
      c.S2 = c.S2 + 1;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _3455);
    }
    // Turns off TV slots in the order given by the byte table at 2147811328 + 7992. The count
    // comes from (d << 12) >> 16, where d is the global word minus the word at S6+108. That is d /
    // 16 taken from bits 4..19 as a signed short, and a negative result skips the loop. For d =
    // 40, 163840 >> 16 = 2, so entries 0, 1 and 2 are visited; at most 16 are.
    c.V0 = 2148794368;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = b.ReadU32(c.V0 - 4212);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
    c.V1 = b.ReadU32(c.S6 + 108);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 108, c.V1);
    uint _3464 = c.V0;
    uint _3465 = c.V1;
    c.V0 = _3464 - _3465;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _3464, _3465);
    uint _3467 = c.V0;
    c.V0 = c.V0 << 12;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 12, c.V0, _3467);
    uint _3470 = c.V0;
    c.V1 = (uint)((int)c.V0 >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, _3470);
    if ((int)c.V1 < 0) {
      c.S0 = 0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
    } else {
      c.S0 = 0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
      c.V0 = 2147811328;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      uint _3482 = c.V0;
      c.S2 = c.V0 + 7992;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, 7992, c.S2, _3482);
      c.S1 = c.V1;
      if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, c.S1);
      uint _3489 = c.S0;
      c.V0 = c.S0 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, _3489);
      // tableEnd marks an exit after all 16 entries. Only the other exit, where the count is
      // reached, needs the counter shifted again after the loop.
      bool tableEnd = false;
      while (true) {
        Interrupts.Poll(c, m);
        uint _3497 = c.V0;
        c.V1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, _3497);
        uint _3502 = c.V1;
        c.V0 = (int)c.V1 < 16 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 16, c.V0, _3502);
        if (c.V0 == 0) {
          uint _3511 = c.V1;
          uint _3512 = c.S2;
          c.V0 = _3511 + _3512;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 18, c.V0, _3511, _3512);
          tableEnd = true;
          break;
        }
        uint _3515 = c.V1;
        uint _3516 = c.S2;
        c.V0 = _3515 + _3516;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 18, c.V0, _3515, _3516);
        // idx is table byte j. TV record idx is compared with its target at S6+956+24idx using the
        // same word and halfword tests as the upload check.
        c.V1 = b.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint _3526 = c.V1;
        c.A0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 2, c.A0, _3526);
        uint _3530 = c.S6;
        uint _3531 = c.A0;
        c.A0 = _3530 + _3531;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, _3530, _3531);
        uint _3536 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _3536);
        uint _3540 = c.V0;
        uint _3541 = c.V1;
        c.A1 = _3540 + _3541;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, _3540, _3541);
        uint _3543 = c.A1;
        c.V0 = c.A1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 3, c.V0, _3543);
        uint _3547 = c.S6;
        uint _3548 = c.V0;
        c.A2 = _3547 + _3548;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 22, 2, c.A2, _3547, _3548);
        c.V1 = b.ReadU32(c.A0 + 892);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 892, c.V1);
        c.V0 = b.ReadU32(c.A2 + 956);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 956, c.V0);
        bool sameTv = false;
        if (c.V1 != c.V0) {
          uint _3552 = c.A1;
          c.A0 = c.A1 << 4;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 4, c.A0, _3552);
        } else {
          uint _3555 = c.A1;
          c.A0 = c.A1 << 4;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 4, c.A0, _3555);
          uint _3559 = c.A1;
          c.V0 = c.A1 << 4;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 4, c.V0, _3559);
          uint _3563 = c.S6;
          uint _3564 = c.V0;
          c.V0 = _3563 + _3564;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 2, c.V0, _3563, _3564);
          c.V1 = b.ReadU16(c.V0 + 158);
          if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 158, c.V1);
          c.V0 = b.ReadU16(c.A2 + 966);
          if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 966, c.V0);
          if (c.V1 == c.V0) {
            uint _3573 = c.S0;
            c.V0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, _3573);
            sameTv = true;
          } else {
            uint _3578 = c.S0;
            c.V0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, _3578);
          }
        }
        // A slot that does not already match its target is switched off through TurnOffTV. This
        // happens only when the first word of its record, S6+124+48idx, equals 1.
        if (!sameTv) {
          uint _3580 = c.S6;
          uint _3581 = c.A0;
          c.V0 = _3580 + _3581;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 4, c.V0, _3580, _3581);
          c.V1 = b.ReadU32(c.V0 + 124);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 124, c.V1);
          c.V0 = 1;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          if (c.V1 != c.V0) {
            uint _3584 = c.S0;
            c.V0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, _3584);
          } else {
            uint _3585 = c.S0;
            c.V0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, _3585);
            uint _3586 = c.A0;
            c.A0 = c.A0 + 124;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 124, c.A0, _3586);
            uint _3587 = c.S6;
            uint _3588 = c.A0;
            c.A0 = _3587 + _3588;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, _3587, _3588);
            c.RA = 2147714720;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            TurnOffTV__FR9tTVConfig(c, m);
            uint _3589 = c.S0;
            c.V0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, _3589);
          }
        }
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        uint _3597 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _3597);
        uint _3603 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _3603);
        uint _3608 = c.S1;
        uint _3609 = c.V0;
        c.V0 = (int)_3608 < (int)_3609 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, _3608, _3609);
        // Stops once j + 1 exceeds the count held in S1, so count + 1 entries are processed.
        if (c.V0 != 0) break;
        uint _3617 = c.S0;
        c.V0 = c.S0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, _3617);
      }
      if (!tableEnd) {
        uint _3619 = c.S0;
        c.V0 = c.S0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, _3619);
      }
    }
    // For each of the 16 TV records whose first word is 0, copies the target record at S6+956+24j
    // into it. Bytes +6..+9 go to +28..+31, halfwords +12, +10 and +4 go to +36, +34 and +8, word
    // +16 goes to +16, and the target's first word goes to the slot word S6+892+4j. TurnOnTV is
    // then called, and halfword +20 is copied to +6 after it.
    c.S2 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
    uint _3628 = c.S2;
    c.V0 = c.S2 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, _3628);
    while (true) {
      Interrupts.Poll(c, m);
      uint _3636 = c.V0;
      c.V1 = (uint)((int)c.V0 >> 16);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, _3636);
      uint _3642 = c.V1;
      c.V0 = c.V1 << 1;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _3642);
      uint _3646 = c.V0;
      uint _3647 = c.V1;
      c.S0 = _3646 + _3647;
      if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, _3646, _3647);
      uint _3649 = c.S0;
      c.A0 = c.S0 << 4;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 4, c.A0, _3649);
      uint _3653 = c.S6;
      uint _3654 = c.A0;
      c.S1 = _3653 + _3654;
      if (Pgxp.CpuTracking) PgxpCpu.Add(17, 22, 4, c.S1, _3653, _3654);
      c.V0 = b.ReadU32(c.S1 + 124);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124, c.V0);
      if (c.V0 != 0) {
        uint _3658 = c.S2;
        c.V0 = c.S2 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 1, c.V0, _3658);
      } else {
        uint _3663 = c.S2;
        c.V0 = c.S2 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 1, c.V0, _3663);
        uint _3666 = c.S0;
        c.S0 = c.S0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 3, c.S0, _3666);
        uint _3672 = c.S6;
        uint _3673 = c.S0;
        c.S0 = _3672 + _3673;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 22, 16, c.S0, _3672, _3673);
        c.V0 = b.ReadU8(c.S0 + 962);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        b.WriteU8(c.S1 + 152, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 152, c.V0);
        c.V0 = b.ReadU8(c.S0 + 963);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        b.WriteU8(c.S1 + 153, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 153, c.V0);
        c.V0 = b.ReadU8(c.S0 + 964);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        b.WriteU8(c.S1 + 154, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 154, c.V0);
        c.V0 = b.ReadU8(c.S0 + 965);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        b.WriteU8(c.S1 + 155, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 155, c.V0);
        c.V0 = b.ReadU16(c.S0 + 968);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 968, c.V0);
        b.WriteU16(c.S1 + 160, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 160, c.V0);
        c.V0 = b.ReadU16(c.S0 + 966);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 966, c.V0);
        b.WriteU16(c.S1 + 158, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 158, c.V0);
        c.V0 = b.ReadU16(c.S0 + 960);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 960, c.V0);
        uint _3700 = c.A0;
        c.A0 = c.A0 + 124;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 124, c.A0, _3700);
        b.WriteU16(c.S1 + 132, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 132, c.V0);
        c.V0 = b.ReadU32(c.S0 + 972);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 972, c.V0);
        uint _3709 = c.S6;
        uint _3710 = c.A0;
        c.A0 = _3709 + _3710;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, _3709, _3710);
        b.WriteU32(c.S1 + 140, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 140, c.V0);
        uint _3715 = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _3715);
        c.V1 = b.ReadU32(c.S0 + 956);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 956, c.V1);
        uint _3723 = c.S6;
        uint _3724 = c.V0;
        c.V0 = _3723 + _3724;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 2, c.V0, _3723, _3724);
        // Writing the target's first word into the slot word makes the later word comparisons
        // between S6+892+4j and S6+956+24j match for this slot.
        b.WriteU32(c.V0 + 892, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 892, c.V1);
        c.RA = 2147714916;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        TurnOnTV__FR9tTVConfig(c, m);
        c.V0 = b.ReadU16(c.S0 + 976);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 976, c.V0);
        b.WriteU16(c.S1 + 130, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 130, c.V0);
        // The word at S6+1460 drops by one for each TV switched on in this pass.
        c.V0 = b.ReadU32(c.S6 + 1460);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 1460, c.V0);
        uint _3750 = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _3750);
        b.WriteU32(c.S6 + 1460, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6 + 1460, c.V0);
        uint _3757 = c.S2;
        c.V0 = c.S2 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 1, c.V0, _3757);
      }
      c.S2 = c.V0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
      uint _3762 = c.V0;
      c.V0 = c.V0 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _3762);
      uint _3764 = c.V0;
      c.V0 = (uint)((int)c.V0 >> 16);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _3764);
      uint _3768 = c.V0;
      c.V0 = (int)c.V0 < 16 ? 1u : 0u;
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, _3768);
      if (c.V0 == 0) break;
      uint _3776 = c.S2;
      c.V0 = c.S2 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, _3776);
    }
    uint _3778 = c.S2;
    c.V0 = c.S2 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, _3778);
    c.S2 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
    uint _3786 = c.S2;
    c.V0 = c.S2 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, _3786);
    // Calls DrawTV on all 16 records at S6+124+48j in order j = 0..15, after the off and on passes
    // above have updated them.
    while (true) {
      Interrupts.Poll(c, m);
      uint _3794 = c.V0;
      c.V0 = (uint)((int)c.V0 >> 16);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _3794);
      uint _3800 = c.V0;
      c.A0 = c.V0 << 1;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, _3800);
      uint _3804 = c.A0;
      uint _3805 = c.V0;
      c.A0 = _3804 + _3805;
      if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _3804, _3805);
      uint _3807 = c.A0;
      c.A0 = c.A0 << 4;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, _3807);
      uint _3813 = c.A0;
      c.A0 = c.A0 + 124;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 124, c.A0, _3813);
      uint _3817 = c.S6;
      uint _3818 = c.A0;
      c.A0 = _3817 + _3818;
      if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, _3817, _3818);
      c.RA = 2147715008;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      DrawTV__FR9tTVConfig(c, m);
      uint _3830 = c.S2;
      c.V0 = c.S2 + 1;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 1, c.V0, _3830);
      c.S2 = c.V0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
      uint _3835 = c.V0;
      c.V0 = c.V0 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _3835);
      uint _3837 = c.V0;
      c.V0 = (uint)((int)c.V0 >> 16);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _3837);
      uint _3841 = c.V0;
      c.V0 = (int)c.V0 < 16 ? 1u : 0u;
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, _3841);
      if (c.V0 == 0) break;
      uint _3849 = c.S2;
      c.V0 = c.S2 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, _3849);
    }
    uint _3851 = c.S2;
    c.V0 = c.S2 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, _3851);
    // Makes three PSXDrawSquare calls with A1 = 243, 323 and 403, because the loop stops at 483.
    // Each call also gets A2 = 42, A3 = 2, 169 on the stack, and A0 = 4194304 | 16448.
    c.S2 = 243;
    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
    c.S0 = 169;
    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
    do {
      Interrupts.Poll(c, m);
      b.WriteU32(c.SP + 16, c.S0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
      c.A0 = 4194304;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
      uint _3869 = c.A0;
      c.A0 = c.A0 | 16448u;
      if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 16448, c.A0, _3869);
      uint _3875 = c.S2;
      c.A1 = c.S2 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 18, 16, c.A1, _3875);
      uint _3878 = c.A1;
      c.A1 = (uint)((int)c.A1 >> 16);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, _3878);
      c.A2 = 42;
      if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
      c.A3 = 2;
      if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
      c.RA = 2147715076;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      PSXDrawSquare__Fiiiii(c, m);
      uint _3896 = c.S2;
      c.V0 = c.S2 + 80;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 80, c.V0, _3896);
      c.S2 = c.V0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
      uint _3901 = c.V0;
      c.V0 = c.V0 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _3901);
      uint _3903 = c.V0;
      c.V0 = (uint)((int)c.V0 >> 16);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _3903);
      uint _3905 = c.V0;
      c.V0 = (uint)((int)c.V0 < 483 ? 1 : 0);
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 483, c.V0, _3905);
    } while (c.V0 != 0);
    // Makes three more calls with A2 = 84, 126 and 168, because the loop stops at 210. Each gets
    // A1 = 163, A3 = 321, 1 on the stack, and A0 = 3145728 | 12336.
    c.S2 = 84;
    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
    c.S0 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
    do {
      Interrupts.Poll(c, m);
      b.WriteU32(c.SP + 16, c.S0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
      c.A0 = 3145728;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
      uint _4002 = c.A0;
      c.A0 = c.A0 | 12336u;
      if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 12336, c.A0, _4002);
      c.A1 = 163;
      if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
      uint _4008 = c.S2;
      c.A2 = c.S2 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 18, 16, c.A2, _4008);
      uint _4011 = c.A2;
      c.A2 = (uint)((int)c.A2 >> 16);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, _4011);
      c.A3 = 321;
      if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
      c.RA = 2147715144;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      PSXDrawSquare__Fiiiii(c, m);
      uint _4025 = c.S2;
      c.V0 = c.S2 + 42;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 42, c.V0, _4025);
      c.S2 = c.V0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
      uint _4030 = c.V0;
      c.V0 = c.V0 << 16;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _4030);
      uint _4032 = c.V0;
      c.V0 = (uint)((int)c.V0 >> 16);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _4032);
      uint _4034 = c.V0;
      c.V0 = (uint)((int)c.V0 < 210 ? 1 : 0);
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 210, c.V0, _4034);
    } while (c.V0 != 0);
    // Reloads RA and S0-S7 from the slots they were saved to and frees the 216-byte area. The
    // caller then sees its registers and stack pointer as they were before the call.
    c.RA = b.ReadU32(c.SP + 208);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 208, c.RA);
    c.S7 = b.ReadU32(c.SP + 204);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 204, c.S7);
    c.S6 = b.ReadU32(c.SP + 200);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 200, c.S6);
    c.S5 = b.ReadU32(c.SP + 196);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 196, c.S5);
    c.S4 = b.ReadU32(c.SP + 192);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 192, c.S4);
    c.S3 = b.ReadU32(c.SP + 188);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 188, c.S3);
    c.S2 = b.ReadU32(c.SP + 184);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 184, c.S2);
    c.S1 = b.ReadU32(c.SP + 180);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 180, c.S1);
    c.S0 = b.ReadU32(c.SP + 176);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 176, c.S0);
    uint _4139 = c.SP;
    c.SP = c.SP + 216;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 216, c.SP, _4139);
    return;
  }
}
