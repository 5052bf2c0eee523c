/*
 * Recompiled MIPS routines that edit a table inside the record whose address arrives in A0. The
 * table has 32 four-byte slots per row, starting at offset 264, with rows 128 bytes apart; Remove
 * takes the row from A2 and Add takes it from A3, each read as a signed 16-bit value. A slot whose
 * first byte reads as negative (written as 0xFF) counts as empty. AddToPinkSlipsList fills the
 * first empty slot of a row and stores that slot's index, biased by the record's first byte, in a
 * per-row byte at a fixed base plus row plus 293. RemoveFromPinkSlipsList empties one slot, slides
 * the later entries down one place and may then rewrite that per-row byte. Arguments pass through
 * the shared CpuContext registers, every register step is mirrored to the PGXP tracker when
 * CpuTracking is on, and the two hooked entry points run a registered delegate from __HookSlots in
 * place of the _Orig body when one is set.
 */
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Removes slot (A1 - word at A0) from row A2 of the record at A0. For example, with the
        /// word at 10, A1 = 13 and A2 = 2, slot 3 is cleared at A0 + 2*128 + 3*4 + 264 = A0 + 532.
        /// Slots 4 onward then move down one place until an empty slot or the end of the row is
        /// reached. The method returns nothing, and A0, A1, A2, A3, V0, V1 and T0 are all
        /// overwritten.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RemoveFromPinkSlipsList__11tCarManagerss_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // T1 keeps the record address for the whole method because A0 is reused below, first
            // for the row offset and later for the per-row byte address.
            RecompOne.Runtime.Memory.PSMemory r = (RecompOne.Runtime.Memory.PSMemory)m; c.T1 = c.A0;
            // Each PGXP call repeats the preceding register operation for the precision tracker,
            // using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2, 7 = A3, 8 = T0,
            // 9 = T1); these calls do not change the result.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(9, 4, c.T1); }
            // A shift left by 16 and then an arithmetic shift right by 16 sign-extends the low 16
            // bits of A1, so only the halfword part of the argument is used.
            var psf = c.A1; c.V0 = c.A1 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 16, c.V0, psf); }
            c.V1 = r.ReadU32(c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.T1, c.V1); }
            var psg = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, psg); }
            // Slot index = A1 - word at the record; the word is the bias that Add adds to the
            // stored index. The index is scaled by 4 because each slot is four bytes.
            var psh = c.V0; var psi = c.V1; c.V0 = psh - psi;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, psh, psi); }
            var psj = c.V0; c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, psj); }
            var psk = c.A2; c.V1 = c.A2 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 6, 16, c.V1, psk); }
            // (A2 << 16) >> 9 arithmetic equals sign-extended A2 * 128, the byte offset of the
            // row; e.g. A2 = 2 gives 256. A0 keeps this value for the shifting loop.
            var psl = c.V1; c.A0 = (uint)((int)c.V1 >> 9);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 3, 9, c.A0, psl); }
            var psm = c.V0; var psn = c.A0; c.V0 = psm + psn;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, psm, psn); }
            var pso = c.T1; var psp = c.V0; c.V0 = pso + psp;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 9, 2, c.V0, pso, psp); }
            // Writing the low byte of all-ones stores 0xFF, which the signed byte reads below see
            // as -1, meaning empty.
            c.V1 = System.UInt32.MaxValue;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); }
            r.WriteU8(c.V0 + 264, (byte)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 264, c.V1); }
            // The bias is read again here as a halfword from the same field. A1 becomes the index
            // of the slot just after the removed one, e.g. 13 - 10 + 1 = 4, and A3 carries it as
            // the loop cursor.
            c.V0 = r.ReadU16(c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.T1, c.V0); }
            var psq = c.A1; var psr = c.V0; c.A1 = psq - psr;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 5, 2, c.A1, psq, psr); }
            var pss = c.A1; c.A1 = c.A1 + 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, c.A1, pss); }
            c.A3 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 5, c.A3); }
            var pst = c.A1; c.A1 = c.A1 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, pst); }
            var psu = c.A1; c.A1 = (uint)((int)c.A1 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, psu); }
            // If the next index is 32 or more, the removed slot was the last one in the row, so
            // the shifting loop is skipped.
            var psv = c.A1; c.A1 = (uint)((int)c.A1 < 32 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(5, 5, (short)32, c.A1, psv); }
            if (c.A1 == 0)
            {
                var psw = c.A3; c.V0 = c.A3 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 7, 16, c.V0, psw); }
            }
            else
            {
                var psx = c.A3; c.V0 = c.A3 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 7, 16, c.V0, psx); }
                // T0 holds the row offset for the loop, because A0 is reused there as the address
                // of the current slot.
                c.T0 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 4, c.T0); }
                while (true)
                {
                    // Gives the runtime's interrupt handling a chance to run on every pass of this
                    // loop.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    var psy = c.A3; c.V0 = c.A3 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 7, 16, c.V0, psy); }
                    var psz = c.V0; c.V1 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 16, c.V1, psz); }
                    var pta = c.V1; c.V0 = c.V1 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, pta); }
                    var ptb = c.V0; var ptc = c.T0; c.V0 = ptb + ptc;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 8, c.V0, ptb, ptc); }
                    var ptd = c.T1; var pte = c.V0; c.A0 = ptd + pte;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 9, 2, c.A0, ptd, pte); }
                    // The same byte is read twice: sign-extended into V0 for the empty test, and
                    // zero-extended into A1 as the value to copy.
                    c.V0 = (uint)(sbyte)r.ReadU8(c.A0 + 264);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    c.A1 = r.ReadU8(c.A0 + 264);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5); }
                    // Reaching an empty slot ends the shift, because entries after it were not
                    // moved up by this method.
                    if ((int)c.V0 < 0)
                    {
                        var ptf = c.V1; c.V1 = c.V1 - 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)-1, c.V1, ptf); }
                        break;
                    }
                    // V1 becomes the address of the slot one place lower (cursor - 1). Bytes 0, 1
                    // and 2 of the current slot are copied there, in that order.
                    var ptg = c.V1; c.V1 = c.V1 - 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)-1, c.V1, ptg); }
                    var pth = c.V1; c.V1 = c.V1 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, pth); }
                    var pti = c.V1; var ptj = c.T0; c.V1 = pti + ptj;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 8, c.V1, pti, ptj); }
                    var ptk = c.T1; var ptl = c.V1; c.V1 = ptk + ptl;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 9, 3, c.V1, ptk, ptl); }
                    r.WriteU8(c.V1 + 264, (byte)c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 264, c.A1); }
                    c.V0 = r.ReadU8(c.A0 + 265);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    r.WriteU8(c.V1 + 265, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 265, c.V0); }
                    // The cursor advances before the byte at offset 266 is copied; that copy still
                    // uses A0, the slot read on this pass.
                    var ptm = c.A3; c.V0 = c.A3 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 7, (short)1, c.V0, ptm); }
                    c.A3 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 2, c.A3); }
                    var ptn = c.V0; c.V0 = c.V0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, ptn); }
                    var pto = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, pto); }
                    c.A0 = r.ReadU8(c.A0 + 266);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4); }
                    var ptp = c.V0; c.V0 = (uint)((int)c.V0 < 32 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)32, c.V0, ptp); }
                    // Both branches finish the copy of byte 266. The loop stops after cursor 31
                    // has been moved, so it never reads past the 32nd slot.
                    if (c.V0 == 0)
                    {
                        r.WriteU8(c.V1 + 266, (byte)c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 266, c.A0); }
                        break;
                    }
                    r.WriteU8(c.V1 + 266, (byte)c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 266, c.A0); }
                }

                var ptq = c.A3; c.V0 = c.A3 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 7, 16, c.V0, ptq); }
            }

            // (A3 << 16) >> 14 gives sign-extended A3 * 4, and subtracting 4 points at slot A3 -
            // 1. For example, if the loop stopped at empty slot 6, the entry in slot 5 has already
            // moved to slot 4, so slot 5 is cleared.
            var ptr = c.V0; c.V0 = (uint)((int)c.V0 >> 14);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 14, c.V0, ptr); }
            var pts = c.V0; c.V0 = c.V0 - 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-4, c.V0, pts); }
            var ptt = c.A2; c.A0 = c.A2 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 6, 16, c.A0, ptt); }
            var ptu = c.A0; c.A0 = (uint)((int)c.A0 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 16, c.A0, ptu); }
            // A1 = row * 128 is computed again from A2, because the loop overwrote A0.
            var ptv = c.A0; c.A1 = c.A0 << 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 4, 7, c.A1, ptv); }
            var ptw = c.V0; var ptx = c.A1; c.V0 = ptw + ptx;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, ptw, ptx); }
            var pty = c.T1; var ptz = c.V0; c.V0 = pty + ptz;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 9, 2, c.V0, pty, ptz); }
            c.V1 = System.UInt32.MaxValue;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); }
            r.WriteU8(c.V0 + 264, (byte)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 264, c.V1); }
            // Offset 388 equals 264 + 31*4, so the last slot of the row is marked empty in every
            // case, including when it was just cleared.
            var pua = c.T1; var pub = c.A1; c.V0 = pua + pub;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 9, 5, c.V0, pua, pub); }
            r.WriteU8(c.V0 + 388, (byte)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 388, c.V1); }
            // A fixed base address is built from an upper half and a signed 16-bit offset; adding
            // the sign-extended row gives a table with one byte per row.
            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            var puc = c.V0; c.V0 = c.V0 + 22712;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)22712, c.V0, puc); }
            var pud = c.A0; var pue = c.V0; c.A0 = pud + pue;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, pud, pue); }
            // A2 becomes the per-row byte at +291. After the bias from the record is subtracted,
            // it selects a slot in the same row that is tested for emptiness.
            c.A2 = r.ReadU8(c.A0 + 291);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(6); }
            c.V1 = r.ReadU32(c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.T1, c.V1); }
            var puf = c.A2; var pug = c.V1; c.V0 = puf - pug;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 6, 3, c.V0, puf, pug); }
            var puh = c.V0; c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, puh); }
            var pui = c.V0; var puj = c.A1; c.V0 = pui + puj;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, pui, puj); }
            var puk = c.T1; var pul = c.V0; c.V0 = puk + pul;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 9, 2, c.V0, puk, pul); }
            // The signed read treats 0xFF as negative, the same empty test the loops use.
            c.V0 = (uint)(sbyte)r.ReadU8(c.V0 + 264);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            // The per-row byte at +293 is rewritten only when that slot is empty; otherwise it is
            // left as it was.
            if ((int)c.V0 < 0)
            {
                c.V0 = r.ReadU8(c.A0 + 293);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                // Unsigned compare of the bias against byte +293. For example, with byte +291 = 5,
                // bias 0 and byte +293 = 3, the test passes and byte +293 becomes 4.
                var pum = c.V1; var pun = c.V0; c.V0 = (uint)(pum < pun ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 3, 2, c.V0, pum, pun); }
                if (c.V0 != 0)
                {
                    var puo = c.A2; c.V0 = c.A2 - 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 6, (short)-1, c.V0, puo); }
                }
                else
                {
                    var pup = c.A2; c.V0 = c.A2 - 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 6, (short)-1, c.V0, pup); }
                    // When the bias is not below byte +293, the value A2 - 1 computed just above
                    // is replaced, and byte +293 is reset to 0.
                    c.V0 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0); }
                }

                r.WriteU8(c.A0 + 293, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 293, c.V0); }
            }
        }

        /// <summary>
        /// Public entry point for the add routine: it runs the delegate in hook slot 40 if one is
        /// registered, otherwise the _Orig body, with the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(40)]
        public static void AddToPinkSlipsList__11tCarManagersss(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // A hook set in this slot replaces the _Orig body completely; _Orig is not called
            // unless the hook calls it itself.
            var _hook = __HookSlots[40];
            if (_hook != null)
            {
                _hook(c, m);
            }
            else
            {
                AddToPinkSlipsList__11tCarManagersss_Orig(c, m);
            }
        }

        /// <summary>
        /// Scans row A3 of the record at A0 for the first empty slot and writes A1 to byte 0, zero
        /// to byte 1 and A2 to byte 2 of it. It then records the slot index in the per-row byte at
        /// base + row + 293. If all 32 slots are filled, nothing is written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AddToPinkSlipsList__11tCarManagersss_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // T0 counts slots from 0; the loop keeps it in both T0 and the upper half of V0.
            RecompOne.Runtime.Memory.PSMemory r = (RecompOne.Runtime.Memory.PSMemory)m; c.T0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 0, c.T0); }
            var psf = c.A3; c.A3 = c.A3 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(7, 7, 16, c.A3, psf); }
            var psg = c.A3; c.A3 = (uint)((int)c.A3 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 16, c.A3, psg); }
            // T1 = sign-extended row * 128 is the row offset within the record, while A3 keeps the
            // plain row for the per-row byte table.
            var psh = c.A3; c.T1 = c.A3 << 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(9, 7, 7, c.T1, psh); }
            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            var psi = c.V0; c.V0 = c.V0 + 22712;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)22712, c.V0, psi); }
            // A3 becomes the address of the row's byte in the same fixed table that
            // RemoveFromPinkSlipsList reads at +291 and +293.
            var psj = c.A3; var psk = c.V0; c.A3 = psj + psk;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 2, c.A3, psj, psk); }
            var psl = c.T0; c.V0 = c.T0 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 8, 16, c.V0, psl); }
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // (T0 << 16) >> 14 arithmetic gives T0 * 4; e.g. slot 3 gives 12, and adding T1
                // and A0 addresses that slot's first byte minus 264.
                var psm = c.V0; c.V0 = (uint)((int)c.V0 >> 14);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 14, c.V0, psm); }
                var psn = c.V0; var pso = c.T1; c.V0 = psn + pso;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 9, c.V0, psn, pso); }
                var psp = c.A0; var psq = c.V0; c.V1 = psp + psq;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 4, 2, c.V1, psp, psq); }
                c.V0 = (uint)(sbyte)r.ReadU8(c.V1 + 264);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                // A non-negative first byte means the slot is in use, so only the counter
                // advances.
                if ((int)c.V0 >= 0)
                {
                    var psr = c.T0; c.V0 = c.T0 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 8, (short)1, c.V0, psr); }
                }
                else
                {
                    var pss = c.T0; c.V0 = c.T0 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 8, (short)1, c.V0, pss); }
                    // The write order is 264, 266, then 265, and only these three bytes of the
                    // slot are set.
                    r.WriteU8(c.V1 + 264, (byte)c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 264, c.A1); }
                    r.WriteU8(c.V1 + 266, (byte)c.A2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 266, c.A2); }
                    r.WriteU8(c.V1 + 265, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 265, 0); }
                    // Reads the lowest byte of the record's first word (PSX memory is
                    // little-endian). It is the bias that Remove subtracts back out.
                    c.V0 = r.ReadU8(c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    var pst = c.T0; var psu = c.V0; c.V0 = pst + psu;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 8, 2, c.V0, pst, psu); }
                    // Stores slot + bias; e.g. slot 3 with bias 10 stores 13. The write truncates
                    // to a byte, so larger sums wrap.
                    r.WriteU8(c.A3 + 293, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A3 + 293, c.V0); }
                    // Returns immediately, so only the first empty slot is filled even if later
                    // slots are also empty.
                    return;
                }

                c.T0 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 2, c.T0); }
                var psv = c.V0; c.V0 = c.V0 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, psv); }
                var psw = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, psw); }
                // Sign-extending and comparing with 32 ends the scan after slot 31, which keeps
                // the loop inside the row's 128 bytes.
                var psx = c.V0; c.V0 = (uint)((int)c.V0 < 32 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)32, c.V0, psx); }
                if (c.V0 == 0)
                {
                    break;
                }

                var psy = c.T0; c.V0 = c.T0 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 8, 16, c.V0, psy); }
            }

            // This is the full-row exit: the method returns without writing, and V0 holds T0 << 16
            // with T0 = 32.
            var psz = c.T0; c.V0 = c.T0 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 8, 16, c.V0, psz); }
        }

        /// <summary>
        /// Public entry point for adding upgrades: it runs the delegate in hook slot 41 if one is
        /// registered, otherwise AddUpgradesToPinkSlipsList__11tCarManagersss_Orig, with the same
        /// context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(41)]
        public static void AddUpgradesToPinkSlipsList__11tCarManagersss(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // A null slot means no hook has been registered for index 41, so the _Orig body runs.
            var _hook = __HookSlots[41];
            if (_hook != null)
            {
                _hook(c, m);
            }
            else
            {
                AddUpgradesToPinkSlipsList__11tCarManagersss_Orig(c, m);
            }
        }
    }
}
