/*
 * Links a block of serialized track entries to their material slots and fills one 16-byte record
 * per flagged entry. A first pass counts entries whose flag bits 2 or 7 are set, and that count
 * sizes a buffer from BWAllocMem__Fl. A second pass calls Track_AssociateSingleMaterial for each
 * entry, then writes records from the entry, its 4-byte material slot and a 16-byte table element.
 * When a global halfword is nonzero, that pass also matches the entry against a 32-slot table of
 * 12-byte records and calls Track_ProcessFlipAndUVFlags on matches. Shared state sits in
 * GP-relative words (flag counter, buffer pointer, two pointers purged at the end) and a fixed
 * block at 0x80120000 − 3000, whose words +12 and +16 serve as element-table base and element
 * count.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Emulates one routine over CpuContext registers and the PSMemory view. Arguments arrive
        /// in A0 (the group; zero means no work), A1 (its tenth is the entry count) and A2 (the
        /// first 4-byte material slot). Callee-saved registers S0–S7, FP and RA are spilled in the
        /// prologue and reloaded in the shared epilogue, so the caller sees them unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Track_LinkMaterials__FP15SerializedGroupiP15Track_tMaterial_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory. Byte, halfword, word
            // and left/right partial-word accessors used below all come from PSMemory.
            PSMemory b=(PSMemory)m;
            // entrySp keeps the caller's SP only so the tracker can be given both the old and new
            // value of register 29.
            uint entrySp = c.SP;
            // Frame layout: SP+16..SP+31 holds a scratch copy of one 16-byte table element, SP+32
            // holds the entry count, and SP+40..SP+76 hold S0–S7, FP and RA.
            c.SP = c.SP - 80;
            // Each PgxpCpu call mirrors the operation just done on the registers or memory when
            // Pgxp.CpuTracking is on. The first numeric argument is the register number, as the
            // pairings show: 29 SP, 31 RA, 30 FP, 16–23 S0–S7, 4–7 A0–A3, 2–3 V0–V1, 8–10 T0–T2.
            // Byte loads only call Invalidate on the destination register, and byte stores call
            // InvalidateMem.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -80, c.SP, entrySp);
            }
            // S1 is spilled first because it receives A2 right away. The remaining saves can go in
            // any order as long as each slot matches the reload in the epilogue.
            b.WriteU32(c.SP + 44, c.S1); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 44, c.S1);
            }
            // A2 is moved into S1 before any call can change the argument registers. Later it
            // moves on to S5 and becomes the material-slot cursor of the fill pass.
            c.S1 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 6, c.S1);
            }
            // RA must be saved because every call below loads RA with its own return address
            // before jumping.
            b.WriteU32(c.SP + 76, c.RA); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 76, c.RA);
            }
            b.WriteU32(c.SP + 72, c.FP); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(30, c.SP + 72, c.FP);
            }
            b.WriteU32(c.SP + 68, c.S7); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(23, c.SP + 68, c.S7);
            }
            b.WriteU32(c.SP + 64, c.S6); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(22, c.SP + 64, c.S6);
            }
            b.WriteU32(c.SP + 60, c.S5); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21, c.SP + 60, c.S5);
            }
            b.WriteU32(c.SP + 56, c.S4); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 56, c.S4);
            }
            b.WriteU32(c.SP + 52, c.S3); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 52, c.S3);
            }
            b.WriteU32(c.SP + 48, c.S2); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 48, c.S2);
            }
            // prev carries a register's value before an update, for the tracker. lhs and rhs hold
            // operands for compares and adds, and product holds the 64-bit multiply result split
            // into HI and LO.
            uint prev;
            uint lhs;
            uint rhs;
            ulong product;
            // A zero group skips all work, including the purges and fixed-block reset near the
            // end. Only the frame setup and the register restore run.
            if (c.A0 == 0)
            {
                // S0 is saved on both paths so the shared epilogue can reload it unconditionally
                // from SP+40.
                b.WriteU32(c.SP + 40, c.S0); if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 40, c.S0);
                }

            }
            else
            {
                b.WriteU32(c.SP + 40, c.S0); if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 40, c.S0);
                }
                // The constant 0xCCCCCCCD is built in two steps, an upper-half load of 0xCCCC0000
                // followed by an OR with 0xCCCD (52429).
                c.V0 = 3435921408;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                prev = c.V0;
                c.V0 = c.V0 | 52429;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 2, 52429, c.V0, prev);
                }
                // An unsigned multiply by 0xCCCCCCCD, keeping the high word shifted right by 3,
                // gives floor(A1/10) for every 32-bit A1. For A1 = 100 the product is
                // 343597383700, whose high word is 80, and 80 >> 3 = 10. For A1 = 35 the high word
                // is 28, and 28 >> 3 = 3. HI is read back only after the other setup below.
                lhs = c.A1;
                rhs = c.V0;
                product = (ulong)lhs * (ulong)rhs;
                // Only HI feeds the entry count. LO is written so the emulated register pair stays
                // complete.
                c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs, rhs, false);
                }
                // V0 becomes 0x80120000 − 3000, the fixed block used throughout. The same address
                // is rebuilt later into S6 and again for the final reset.
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                prev = c.V0;
                c.V0 = c.V0 - 3000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -3000, c.V0, prev);
                }
                // S7 starts the entry index at zero for the counting pass.
                c.S7 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(23, 0, c.S7);
                }
                // Word +20 of the fixed block is copied into word +16 at the start, and word +8 is
                // copied into +16 at the end. In between, +16 acts as the element count that the
                // match scan passes to Track_ProcessFlipAndUVFlags and then increments.
                c.V1 = b.ReadU32(c.V0 + 20); if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V0 + 20, c.V1);
                }
                prev = c.A0;
                // Entries begin 16 bytes past the group address, so S0 points at entry 0.
                c.S0 = c.A0 + 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 4, 16, c.S0, prev);
                }
                // The flagged-entry counter at GP+3984 is cleared here, before the counting pass
                // increments it.
                b.WriteU32(c.GP + 3984, 0); if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.GP + 3984, 0x0);
                }
                b.WriteU32(c.V0 + 16, c.V1); if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.V0 + 16, c.V1);
                }
                // A3 = A1/10 is the entry count. It is stored to SP+32 on both paths, so the fill
                // loop can reload it from the frame even though calls inside that loop may change
                // A3.
                c.A3 = c.HI;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                prev = c.A3;
                c.A3 = c.A3 >> 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(7, 7, 3, c.A3, prev);
                }
                // With zero entries the counting loop is skipped. That loop tests its condition
                // only at the bottom, so without this guard it would inspect one entry of an empty
                // block.
                if (c.A3 == 0)
                {
                    b.WriteU32(c.SP + 32, c.A3); if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(7, c.SP + 32, c.A3);
                    }

                }
                else
                {
                    b.WriteU32(c.SP + 32, c.A3); if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(7, c.SP + 32, c.A3);
                    }
                    // V1 walks the entries from S0 with a 10-byte stride.
                    c.V1 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(3, 16, c.V1);
                    }
                    while (true)
                    {
                        // Interrupts.Poll is called at the top of every pass of every loop in this
                        // routine.
                        Interrupts.Poll(c, m);
                        // The halfword at entry+2 holds flags. 132 is 128 | 4, so an entry counts
                        // if bit 7 or bit 2 is set. The fill pass uses these same two bits, read
                        // as a byte after Track_AssociateSingleMaterial, to decide whether a
                        // record is written.
                        c.V0 = b.ReadU16(c.V1 + 2); if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V1 + 2, c.V0);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 & 132;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 2, 132, c.V0, prev);
                        }
                        if (c.V0 != 0)
                        {
                            // The counter lives in memory at GP+3984, not in a register, so each
                            // hit reads it, adds one and writes it back.
                            c.V0 = b.ReadU32(c.GP + 3984); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.GP + 3984, c.V0);
                            }
                            prev = c.V0;
                            c.V0 = c.V0 + 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                            }
                            b.WriteU32(c.GP + 3984, c.V0); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.GP + 3984, c.V0);
                            }
                        }
                        // The count is reloaded from SP+32 each pass. The compare is signed, which
                        // cannot misfire because A1/10 is at most 429496729.
                        c.T0 = b.ReadU32(c.SP + 32); if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(8, c.SP + 32, c.T0);
                        }
                        prev = c.S7;
                        c.S7 = c.S7 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(23, 23, 1, c.S7, prev);
                        }
                        // With a count of 3, entries 0, 1 and 2 are checked. After the third pass
                        // S7 is 3, 3 < 3 fails, and the loop breaks before V1 advances again.
                        lhs = c.S7;
                        rhs = c.T0;
                        c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 23, 8, c.V0, lhs, rhs);
                        }
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        prev = c.V1;
                        c.V1 = c.V1 + 10;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, 10, c.V1, prev);
                        }
                    }
                    prev = c.V1;
                    c.V1 = c.V1 + 10;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 10, c.V1, prev);
                    }
                }
                // The buffer size is counter × 16 bytes, one 16-byte record per flagged entry. For
                // example, 5 flagged entries request 80 bytes.
                c.A0 = b.ReadU32(c.GP + 3984); if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.GP + 3984, c.A0);
                }
                // When no entry was counted, no allocation happens and GP+3988 keeps its previous
                // value. Both branches then restart S7 at zero for the fill pass.
                if (c.A0 == 0)
                {
                    c.S7 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(23, 0, c.S7);
                    }

                }
                else
                {
                    c.S7 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(23, 0, c.S7);
                    }
                    prev = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 4, 4, c.A0, prev);
                    }
                    // RA is set to this call's return address before jumping, so the callee runs
                    // with RA as a real call would leave it. Every call in this routine is
                    // preceded by the same step.
                    c.RA = 2148248608; if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // BWAllocMem__Fl takes the byte size in A0. Its result in V0 is stored at
                    // GP+3988 and used as the record-buffer base, reloaded before every record
                    // write below.
                    BWAllocMem__Fl(c, m);
                    b.WriteU32(c.GP + 3988, c.V0); if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.GP + 3988, c.V0);
                    }
                    c.S7 = 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(23, 0, c.S7);
                    }
                }
                // FP is the index of the next free 16-byte record. It advances only when a record
                // is written, so records are packed with no gaps for entries that write none.
                c.FP = c.S7;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(30, 23, c.FP);
                }
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                prev = c.V0;
                // S6 holds the fixed-block base for the rest of the routine. Its word +12 is the
                // base of a table of 16-byte elements, and word +16 is the element count.
                c.S6 = c.V0 - 3000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(22, 2, -3000, c.S6, prev);
                }
                // S5 walks the material slots (4 bytes each, from A2) and S1 walks the entries (10
                // bytes each, from A0 + 16), both in step with index S7.
                c.S5 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(21, 17, c.S5);
                }
                c.S1 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(17, 16, c.S1);
                }

                // Fill pass, one iteration per entry, tested at the top so a zero count runs none.
                // Each pass associates the entry with its material, may write a record, may scan
                // the match table, then advances all three cursors.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // The count is reloaded from the frame because the calls made inside this loop
                    // may change the temporary and argument registers.
                    c.T1 = b.ReadU32(c.SP + 32); if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(9, c.SP + 32, c.T1);
                    }
                    lhs = c.S7;
                    rhs = c.T1;
                    c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 23, 9, c.V0, lhs, rhs);
                    }
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 17, c.A0);
                        }
                        break;
                    }
                    // Arguments for Track_AssociateSingleMaterial: A0 is the entry, A1 its
                    // material slot, A2 the fixed block.
                    c.A0 = c.S1; if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                    c.A1 = c.S5; if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 21, c.A1);
                    }
                    c.A2 = c.S6; if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 22, c.A2);
                    }
                    c.RA = 2148248668; if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    Track_AssociateSingleMaterial__FP12Trk_MaterialP15Track_tMaterialP18Track_tArtresource(c, m);
                    // The flag byte is read after the call, so anything that call writes at
                    // entry+2 decides the branch below.
                    c.V1 = b.ReadU8(c.S1 + 2); if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    prev = c.V1;
                    // There are three cases. Bit 2 (4) set writes a short record. Bit 2 clear with
                    // bit 7 (128) set writes a full record with table-derived bytes. Neither bit
                    // writes no record and leaves FP unchanged. An entry with both bits set takes
                    // the short-record path.
                    c.V0 = c.V1 & 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 3, 4, c.V0, prev);
                    }
                    if (c.V0 == 0)
                    {
                        prev = c.FP;
                        c.A0 = c.FP << 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(4, 30, 4, c.A0, prev);
                        }
                        prev = c.V1;
                        c.V0 = c.V1 & 128;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 3, 128, c.V0, prev);
                        }
                        // With bit 7 clear as well, only A1 is computed. Nothing is written and FP
                        // stays where it was.
                        if (c.V0 == 0)
                        {
                            prev = c.FP;
                            c.A1 = c.FP << 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(5, 30, 4, c.A1, prev);
                            }
                        }
                        else
                        {
                            // The record address is buffer + FP*16, so FP = 2 addresses buffer+32.
                            // Full record layout: +0 flag halfword, +2 span byte, +4..+7 four
                            // table bytes, +8 entry byte 7, +9 entry byte 8, +10 material
                            // halfword, +12 material-slot address.
                            prev = c.FP;
                            c.A1 = c.FP << 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(5, 30, 4, c.A1, prev);
                            }
                            c.V0 = b.ReadU32(c.GP + 3988); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.GP + 3988, c.V0);
                            }
                            c.V1 = b.ReadU8(c.S1 + 2); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            lhs = c.A1;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                            }
                            // The flag byte, zero-extended, is stored as the halfword at record
                            // +0.
                            b.WriteU16(c.V0, (ushort)c.V1); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, c.V0, c.V1);
                            }
                            // Entry byte 8 is raised to at least 1. Zero becomes 1 and is written
                            // back into the entry, while any other value is kept. The resulting
                            // value is then copied to record +9.
                            c.V0 = b.ReadU8(c.S1 + 8); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            if (c.V0 != 0)
                            {
                                c.V0 = 1; if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }

                            }
                            else
                            {
                                c.V0 = 1; if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                b.WriteU8(c.S1 + 8, (byte)c.V0); if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S1 + 8, c.V0);
                                }
                            }
                            c.V0 = b.ReadU32(c.GP + 3988); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.GP + 3988, c.V0);
                            }
                            c.V1 = b.ReadU8(c.S1 + 8); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            lhs = c.A1;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                            }
                            b.WriteU8(c.V0 + 9, (byte)c.V1); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.V0 + 9, c.V1);
                            }
                            // Entry byte 7 is copied to record +8.
                            c.V0 = b.ReadU32(c.GP + 3988); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.GP + 3988, c.V0);
                            }
                            c.V1 = b.ReadU8(c.S1 + 7); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            lhs = c.A1;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                            }
                            b.WriteU8(c.V0 + 8, (byte)c.V1); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.V0 + 8, c.V1);
                            }
                            // Record +10 receives the material's halfword at +2. Record +12
                            // receives the address of the material slot itself, so each record
                            // points back into the caller's slot array.
                            c.A0 = b.ReadU32(c.GP + 3988); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(4, c.GP + 3988, c.A0);
                            }
                            c.V0 = b.ReadU16(c.S5 + 2); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.S5 + 2, c.V0);
                            }
                            lhs = c.A1;
                            rhs = c.A0;
                            c.A0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(4, 5, 4, c.A0, lhs, rhs);
                            }
                            b.WriteU16(c.A0 + 10, (ushort)c.V0); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.A0 + 10, c.V0);
                            }
                            b.WriteU32(c.A0 + 12, c.S5); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(21, c.A0 + 12, c.S5);
                            }
                            // The material halfword, now sign-extended, indexes the table at
                            // fixed-block word +12 in 16-byte steps, so index 3 is base + 48.
                            // Bytes 1, 5, 9 and 13 of that element go to record +4, +5, +6 and +7.
                            c.V0 = (uint)(short)b.ReadU16(c.S5 + 2); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.S5 + 2, c.V0);
                            }
                            c.V1 = b.ReadU32(c.S6 + 12); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.S6 + 12, c.V1);
                            }
                            prev = c.V0;
                            c.V0 = c.V0 << 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                            }
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                            }
                            c.V0 = b.ReadU8(c.V1 + 1); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            b.WriteU8(c.A0 + 4, (byte)c.V0); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.A0 + 4, c.V0);
                            }
                            c.V0 = b.ReadU32(c.GP + 3988); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.GP + 3988, c.V0);
                            }
                            c.A0 = b.ReadU8(c.V1 + 5); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(4);
                            }
                            lhs = c.A1;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                            }
                            b.WriteU8(c.V0 + 5, (byte)c.A0); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.V0 + 5, c.A0);
                            }
                            c.V0 = b.ReadU32(c.GP + 3988); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.GP + 3988, c.V0);
                            }
                            c.A0 = b.ReadU8(c.V1 + 9); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(4);
                            }
                            lhs = c.A1;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                            }
                            b.WriteU8(c.V0 + 6, (byte)c.A0); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.V0 + 6, c.A0);
                            }
                            c.V0 = b.ReadU32(c.GP + 3988); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.GP + 3988, c.V0);
                            }
                            c.A0 = b.ReadU8(c.V1 + 13); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(4);
                            }
                            lhs = c.A1;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                            }
                            b.WriteU8(c.V0 + 7, (byte)c.A0); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.V0 + 7, c.A0);
                            }
                            // The span is |byte 13 − byte 1| + 1 of the element. With byte 1 = 10
                            // and byte 13 = 4 the difference is −6, negated to 6, and 7 is stored
                            // at record +2. Only the low byte is stored, so a difference of 255
                            // stores 0.
                            c.A0 = b.ReadU8(c.V1 + 13); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(4);
                            }
                            c.V0 = b.ReadU8(c.V1 + 1); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            lhs = c.A0;
                            rhs = c.V0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                            }
                            if ((int)c.V0 < 0)
                            {
                                lhs = 0;
                                rhs = c.V0;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
                                }
                            }
                            // FP advances before the span is stored, but A1 still holds the old
                            // FP*16, so the span lands in this same record.
                            prev = c.FP;
                            c.FP = c.FP + 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(30, 30, 1, c.FP, prev);
                            }
                            c.V1 = b.ReadU32(c.GP + 3988); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.GP + 3988, c.V1);
                            }
                            prev = c.V0;
                            c.V0 = c.V0 + 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                            }
                            lhs = c.A1;
                            rhs = c.V1;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 5, 3, c.V1, lhs, rhs);
                            }
                            b.WriteU8(c.V1 + 2, (byte)c.V0); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.V1 + 2, c.V0);
                            }
                        }
                    }
                    else
                    {
                        // A bit-2 entry gets a short record: +0 flag, +9 entry byte 8 as read (no
                        // raise to 1), +8 entry byte 7, +10 material halfword, +12 material-slot
                        // address. Bytes +2..+7 are not written on this path.
                        prev = c.FP;
                        c.A0 = c.FP << 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(4, 30, 4, c.A0, prev);
                        }
                        c.V0 = b.ReadU32(c.GP + 3988); if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.GP + 3988, c.V0);
                        }
                        prev = c.V1;
                        // Masking with 255 leaves the value unchanged, because the byte read
                        // already zero-extended it.
                        c.V1 = c.V1 & 255;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(3, 3, 255, c.V1, prev);
                        }
                        lhs = c.A0;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
                        }
                        b.WriteU16(c.V0, (ushort)c.V1); if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, c.V0, c.V1);
                        }
                        c.V1 = b.ReadU8(c.S1 + 8); if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        // FP is bumped partway through, but A0 keeps the old FP*16, so every write
                        // below still targets this record.
                        prev = c.FP;
                        c.FP = c.FP + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(30, 30, 1, c.FP, prev);
                        }
                        b.WriteU8(c.V0 + 9, (byte)c.V1); if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V0 + 9, c.V1);
                        }
                        c.V0 = b.ReadU32(c.GP + 3988); if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.GP + 3988, c.V0);
                        }
                        c.V1 = b.ReadU8(c.S1 + 7); if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        lhs = c.A0;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
                        }
                        b.WriteU8(c.V0 + 8, (byte)c.V1); if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V0 + 8, c.V1);
                        }
                        c.V0 = b.ReadU32(c.GP + 3988); if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.GP + 3988, c.V0);
                        }
                        c.V1 = b.ReadU16(c.S5 + 2); if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(3, c.S5 + 2, c.V1);
                        }
                        lhs = c.A0;
                        rhs = c.V0;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                        }
                        b.WriteU16(c.A0 + 10, (ushort)c.V1); if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, c.A0 + 10, c.V1);
                        }
                        b.WriteU32(c.A0 + 12, c.S5); if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(21, c.A0 + 12, c.S5);
                        }
                    }
                    // A signed halfword at 0x80120000 + 17772 gates the match scan. When it is
                    // zero, the scan is skipped for this entry.
                    c.V0 = 2148663296; if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = (uint)(short)b.ReadU16(c.V0 + 17772); if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.V0 + 17772, c.V0);
                    }
                    if (c.V0 == 0)
                    {
                        c.S4 = 0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(20, 0, c.S4);
                        }
                    }
                    else
                    {
                        // Scan state: S3 is the entry, S0 its material slot, S2 the byte offset
                        // into the match table, and S4 the slot index.
                        c.S4 = 0; if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(20, 0, c.S4);
                        }
                        c.S3 = c.S1; if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(19, 17, c.S3);
                        }
                        c.S0 = c.S5; if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(16, 21, c.S0);
                        }
                        c.S2 = c.S4; if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(18, 20, c.S2);
                        }

                        // The scan covers all 32 slots of the table at GP+6304 and does not stop
                        // at the first match, so several slots can act on the same entry and
                        // material.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            prev = c.S4;
                            c.V0 = (uint)(((int)c.S4 < 32) ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 20, 32, c.V0, prev);
                            }
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            // The table pointer is reloaded from GP+6304 on every pass. The slot
                            // address is table + S4*12, so slot 5 is at +60.
                            c.V0 = b.ReadU32(c.GP + 6304); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.GP + 6304, c.V0);
                            }
                            lhs = c.S2;
                            rhs = c.V0;
                            c.A0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(4, 18, 2, c.A0, lhs, rhs);
                            }
                            c.V1 = b.ReadU32(c.A0); if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.A0, c.V1);
                            }
                            // A slot whose first word is 0xFFFFFFFF (−1) is treated as empty and
                            // skipped.
                            c.V0 = 4294967295; if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 != c.V0)
                            {
                                // A slot matches when its word +4 equals the entry's signed
                                // halfword at +0.
                                c.A1 = b.ReadU32(c.A0 + 4); if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(5, c.A0 + 4, c.A1);
                                }
                                c.V0 = (uint)(short)b.ReadU16(c.S3); if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(2, c.S3, c.V0);
                                }
                                if (c.A1 == c.V0)
                                {
                                    // On any match, bit 3 (8) is set in material byte 0, whichever
                                    // sub-case follows.
                                    c.V0 = b.ReadU8(c.S0); if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    c.V1 = b.ReadU32(c.A0 + 8); if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(3, c.A0 + 8, c.V1);
                                    }
                                    prev = c.V0;
                                    c.V0 = c.V0 | 8;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Ori(2, 2, 8, c.V0, prev);
                                    }
                                    b.WriteU8(c.S0, (byte)c.V0); if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S0, c.V0);
                                    }
                                    // If the entry's halfword also equals the material's halfword
                                    // at +2, material byte 1 becomes the low byte of slot word +8
                                    // minus slot word +4. For example, +4 = 20 and +8 = 23 store
                                    // 3.
                                    c.A0 = (uint)(short)b.ReadU16(c.S3); if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(4, c.S3, c.A0);
                                    }
                                    c.V0 = (uint)(short)b.ReadU16(c.S0 + 2); if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.S0 + 2, c.V0);
                                    }
                                    if (c.A0 == c.V0)
                                    {
                                        lhs = c.V1;
                                        rhs = c.A1;
                                        c.V1 = lhs - rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sub(3, 3, 5, c.V1, lhs, rhs);
                                        }
                                        b.WriteU8(c.S0 + 1, (byte)c.V1); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S0 + 1, c.V1);
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise the element at index entry halfword + (word +8
                                        // − word +4) is read. Because the entry halfword equals
                                        // word +4, that index is word +8: with 20 and 23 the index
                                        // is 23, at table base + 368.
                                        lhs = c.V1;
                                        rhs = c.A1;
                                        c.V1 = lhs - rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sub(3, 3, 5, c.V1, lhs, rhs);
                                        }
                                        prev = c.SP;
                                        c.A1 = c.SP + 16;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(5, 29, 16, c.A1, prev);
                                        }
                                        lhs = c.A0;
                                        rhs = c.V1;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(2, 4, 3, c.V0, lhs, rhs);
                                        }
                                        c.V1 = b.ReadU32(c.S6 + 12); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(3, c.S6 + 12, c.V1);
                                        }
                                        prev = c.V0;
                                        c.V0 = c.V0 << 4;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                                        }
                                        lhs = c.V0;
                                        rhs = c.V1;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                        }
                                        // Each ReadWordLeft at +3 and ReadWordRight at +0 pair
                                        // loads one possibly unaligned 32-bit word. Four pairs
                                        // move the 16-byte element into T2, A3, T0 and T1.
                                        c.T2 = b.ReadWordLeft(c.T2, c.V0 + 3); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(10);
                                        }
                                        c.T2 = b.ReadWordRight(c.T2, c.V0); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(10);
                                        }
                                        c.A3 = b.ReadWordLeft(c.A3, c.V0 + 7); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(7);
                                        }
                                        c.A3 = b.ReadWordRight(c.A3, c.V0 + 4); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(7);
                                        }
                                        c.T0 = b.ReadWordLeft(c.T0, c.V0 + 11); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(8);
                                        }
                                        c.T0 = b.ReadWordRight(c.T0, c.V0 + 8); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(8);
                                        }
                                        c.T1 = b.ReadWordLeft(c.T1, c.V0 + 15); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(9);
                                        }
                                        c.T1 = b.ReadWordRight(c.T1, c.V0 + 12); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(9);
                                        }
                                        // The matching WriteWordLeft/WriteWordRight pairs store
                                        // those four words at SP+16..SP+31. This gives the next
                                        // call its own copy of the source element, apart from the
                                        // table.
                                        b.WriteWordLeft(c.SP + 19, c.T2); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.SP + 19, c.T2);
                                        }
                                        b.WriteWordRight(c.SP + 16, c.T2); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.SP + 16, c.T2);
                                        }
                                        b.WriteWordLeft(c.SP + 23, c.A3); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.SP + 23, c.A3);
                                        }
                                        b.WriteWordRight(c.SP + 20, c.A3); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.SP + 20, c.A3);
                                        }
                                        b.WriteWordLeft(c.SP + 27, c.T0); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.SP + 27, c.T0);
                                        }
                                        b.WriteWordRight(c.SP + 24, c.T0); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.SP + 24, c.T0);
                                        }
                                        b.WriteWordLeft(c.SP + 31, c.T1); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.SP + 31, c.T1);
                                        }
                                        b.WriteWordRight(c.SP + 28, c.T1); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.SP + 28, c.T1);
                                        }
                                        // Arguments for Track_ProcessFlipAndUVFlags: A0 is entry
                                        // byte 3, A1 the stack copy at SP+16, and A2 the element
                                        // at the index held in fixed-block word +16. For example,
                                        // a count of 40 gives table base + 640.
                                        c.A0 = b.ReadU8(c.S3 + 3); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(4);
                                        }
                                        c.A2 = b.ReadU32(c.S6 + 16); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(6, c.S6 + 16, c.A2);
                                        }
                                        c.V0 = b.ReadU32(c.S6 + 12); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S6 + 12, c.V0);
                                        }
                                        prev = c.A2;
                                        c.A2 = c.A2 << 4;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(6, 6, 4, c.A2, prev);
                                        }
                                        lhs = c.V0;
                                        rhs = c.A2;
                                        c.A2 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(6, 2, 6, c.A2, lhs, rhs);
                                        }
                                        c.RA = 2148249216; if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        Track_ProcessFlipAndUVFlags__FiP12Draw_tPixMapT1(c, m);
                                        // After the call, word +16 of the fixed block is
                                        // incremented. Each match in this sub-case therefore moves
                                        // the destination one element further along.
                                        c.V0 = b.ReadU32(c.S6 + 16); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S6 + 16, c.V0);
                                        }
                                        prev = c.V0;
                                        c.V0 = c.V0 + 1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                                        }
                                        b.WriteU32(c.S6 + 16, c.V0); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S6 + 16, c.V0);
                                        }
                                        // In this sub-case material byte 1 is set to 1.
                                        c.V0 = 1; if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        b.WriteU8(c.S0 + 1, (byte)c.V0); if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S0 + 1, c.V0);
                                        }
                                    }
                                }
                            }
                            // Move on to the next slot: 12 bytes further and the index plus one.
                            prev = c.S2;
                            c.S2 = c.S2 + 12;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(18, 18, 12, c.S2, prev);
                            }
                            prev = c.S4;
                            c.S4 = c.S4 + 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(20, 20, 1, c.S4, prev);
                            }
                        }
                    }
                    // Advance the material slot by 4 bytes and the entry by 10, keeping both
                    // paired with index S7.
                    prev = c.S5;
                    c.S5 = c.S5 + 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(21, 21, 4, c.S5, prev);
                    }
                    prev = c.S1;
                    c.S1 = c.S1 + 10;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(17, 17, 10, c.S1, prev);
                    }
                    prev = c.S7;
                    c.S7 = c.S7 + 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(23, 23, 1, c.S7, prev);
                    }
                }
                // After the fill pass, the match table at GP+6304 is passed to purgememadr only
                // when non-zero. The pointer at GP+6308 is passed unconditionally. The record
                // buffer at GP+3988 is not purged here.
                c.A0 = b.ReadU32(c.GP + 6304); if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.GP + 6304, c.A0);
                }
                if (c.A0 != 0)
                {
                    c.RA = 2148249300; if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    purgememadr(c, m);
                }
                c.A0 = b.ReadU32(c.GP + 6308); if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.GP + 6308, c.A0);
                }
                c.RA = 2148249312; if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                purgememadr(c, m);
                // Rebuild the fixed-block base for the final reset.
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                prev = c.V0;
                c.V0 = c.V0 - 3000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -3000, c.V0, prev);
                }
                // Word +4 is cleared, and word +8 is copied into +16, replacing the element count
                // that was seeded from +20 on entry.
                c.V1 = b.ReadU32(c.V0 + 8); if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V0 + 8, c.V1);
                }
                b.WriteU32(c.V0 + 4, 0); if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V0 + 4, 0x0);
                }
                b.WriteU32(c.V0 + 16, c.V1); if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.V0 + 16, c.V1);
                }
            }
            // Epilogue: reload RA, FP and S7–S0 from the frame slots the prologue used, then drop
            // the 80-byte frame. It runs for both the zero and the non-zero group.
            c.RA = b.ReadU32(c.SP + 76); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 76, c.RA);
            }
            c.FP = b.ReadU32(c.SP + 72); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(30, c.SP + 72, c.FP);
            }
            c.S7 = b.ReadU32(c.SP + 68); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(23, c.SP + 68, c.S7);
            }
            c.S6 = b.ReadU32(c.SP + 64); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.SP + 64, c.S6);
            }
            c.S5 = b.ReadU32(c.SP + 60); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 60, c.S5);
            }
            c.S4 = b.ReadU32(c.SP + 56); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 56, c.S4);
            }
            c.S3 = b.ReadU32(c.SP + 52); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 52, c.S3);
            }
            c.S2 = b.ReadU32(c.SP + 48); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 48, c.S2);
            }
            c.S1 = b.ReadU32(c.SP + 44); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 44, c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 40); if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 40, c.S0);
            }
            // exitSp gives the tracker the SP value before the frame is released.
            uint exitSp;
            exitSp = c.SP;
            c.SP = c.SP + 80;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 80, c.SP, exitSp);
            }
        }
    }
}
