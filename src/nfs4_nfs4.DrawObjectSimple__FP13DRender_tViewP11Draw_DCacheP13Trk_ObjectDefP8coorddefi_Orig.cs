/*
 * Fills per-object draw state in the record addressed by A1 from the record at A2, the record at
 * A0, the three words at A3 and a fifth argument taken from the caller's stack, then passes that
 * record to func_800C7BC8. The A1 record, held in S0, receives pointers into the A2 record and a
 * flag byte at 0x106. When the global word at 0x80140000 - 0x12F8 is nonzero, it also receives one
 * or two results of transform followed by DrawW_WorldSetUpTranslation, and the GTE translation is
 * zeroed. Three halfwords at 0xF4 to 0xF8 get the A3 words minus the A0 record's words at 8, 0xC
 * and 0x10, shifted right by 12 when the fifth argument is -1 and by 10 otherwise. S0 to S5 and RA
 * are saved in a 0x50-byte frame because this method keeps its arguments in them across calls, and
 * they are restored before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// NoInlining keeps this method as its own frame, so the JIT never merges it into a caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawObjectSimple__FP13DRender_tViewP11Draw_DCacheP13Trk_ObjectDefP8coorddefi_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException for any other IMemory, so callers must pass a
            // PSMemory.
            var b = (PSMemory)m;
            // src, lhs and rhs capture operand values before a register is overwritten, so the
            // tracker gets the inputs even when destination and source are the same register, as
            // in c.V0 = c.V0 << 3.
            uint src;
            uint lhs;
            uint rhs;
            src = c.SP;
            // Pushes a 0x50-byte frame: saved registers occupy 0x30 to 0x48, the vector built for
            // transform sits at 0x10 to 0x18, and the transform output starts at 0x20.
            c.SP = c.SP - 0x50;
            // Each PgxpCpu call runs only when CpuTracking is set and receives register numbers
            // and value copies, not c or b, so nothing computed here reads from it.
            if (CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x50), c.SP, src);
            b.WriteU32(c.SP + 0x30, c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 0x30, c.S0);
            // S0 holds the A1 record for the whole method and is the base of every record write
            // here, from offset 0x28 up to 0x107.
            c.S0 = c.A1;
            if (CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            b.WriteU32(c.SP + 0x40, c.S4);
            if (CpuTracking) PgxpCpu.Sw(20, c.SP + 0x40, c.S4);
            // S4 holds the A2 record; only its bytes 2 and 3 are read, and its address is used to
            // build two pointers.
            c.S4 = c.A2;
            if (CpuTracking) PgxpCpu.Move(20, 6, c.S4);
            c.V1 = 0x80140000;
            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            // This global word is stored unchanged at S0 + 0xF0 a few lines down.
            c.V1 = b.ReadU32(c.V1 - 0x184C);
            if (CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x184C, c.V1);
            src = c.S4;
            // S0 + 0xE0 gets the address four bytes into the A2 record.
            c.V0 = c.S4 + 4;
            if (CpuTracking) PgxpCpu.Addi(2, 20, (short)4, c.V0, src);
            // RA and S1 to S5 are saved at 0x34 to 0x48, with S0 at 0x30, before any of them is
            // reused.
            b.WriteU32(c.SP + 0x48, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 0x48, c.RA);
            b.WriteU32(c.SP + 0x44, c.S5);
            if (CpuTracking) PgxpCpu.Sw(21, c.SP + 0x44, c.S5);
            b.WriteU32(c.SP + 0x3C, c.S3);
            if (CpuTracking) PgxpCpu.Sw(19, c.SP + 0x3C, c.S3);
            b.WriteU32(c.SP + 0x38, c.S2);
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + 0x38, c.S2);
            b.WriteU32(c.SP + 0x34, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 0x34, c.S1);
            b.WriteU32(c.S0 + 0xE0, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xE0, c.V0);
            b.WriteU32(c.S0 + 0xF0, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.S0 + 0xF0, c.V1);
            c.V0 = b.ReadU8(c.S4 + 3);
            if (CpuTracking) PgxpCpu.Invalidate(2);
            // Fifth argument, read 0x60 above this frame's c.SP. Its value 0xFFFFFFFF (-1) later
            // selects the 12-bit shift and a replacement for S0 + 0xEC.
            c.S5 = b.ReadU32(c.SP + 0x60);
            if (CpuTracking) PgxpCpu.Lw(21, c.SP + 0x60, c.S5);
            // Byte 3 of the A2 record goes to S0 + 0xE7; the same byte is read again just before
            // returning.
            b.WriteU8(c.S0 + 0xE7, unchecked((byte)c.V0));
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0xE7, c.V0);
            c.V0 = b.ReadU8(c.S4 + 2);
            if (CpuTracking) PgxpCpu.Invalidate(2);
            c.S2 = c.A0;
            if (CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            // The flag byte at S0 + 0x106 starts at zero. The branches below may set it to 4 or 5
            // and then OR in 2, so it ends as 0, 4, 5, 6 or 7.
            b.WriteU8(c.S0 + 0x106, unchecked((byte)0));
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x106, 0u);
            c.V1 = 0x80140000;
            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            // This global word gates all transform and GTE work: when it is zero, only S0 + 0xE8
            // is written and control goes straight to the distance halfwords.
            c.V1 = b.ReadU32(c.V1 - 0x12F8);
            if (CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x12F8, c.V1);
            c.S3 = c.A3;
            if (CpuTracking) PgxpCpu.Move(19, 7, c.S3);
            // The fifth argument is stored at S0 + 0xEC; the -1 branch later overwrites it with
            // another global word.
            b.WriteU32(c.S0 + 0xEC, c.S5);
            if (CpuTracking) PgxpCpu.Sw(21, c.S0 + 0xEC, c.S5);
            src = c.V0;
            // S0 + 0xE8 = A2 record + 4 + byte2 * 8. For byte 2 equal to 3: 3 << 3 = 24, plus 4
            // gives 28, so the pointer lands 28 bytes past the A2 record.
            c.V0 = c.V0 << 3;
            if (CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 + 4;
            if (CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, src);
            lhs = c.S4;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, lhs, rhs);
            if (c.V1 == 0)
            {
                b.WriteU32(c.S0 + 0xE8, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xE8, c.V0);
            }
            else
            {
                b.WriteU32(c.S0 + 0xE8, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xE8, c.V0);
                // The flag becomes 4 as soon as the gate word is nonzero.
                c.V0 = 4;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 0x80110000;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                b.WriteU8(c.S0 + 0x106, unchecked((byte)c.V0));
                if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x106, c.V0);
                // The word at A0 record + 4 indexes a table of 4-byte pointers at 0x80110CA0;
                // index 3 reads the pointer at 0x80110CAC.
                c.V0 = b.ReadU32(c.S2 + 4);
                if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 4, c.V0);
                src = c.V1;
                c.V1 = c.V1 + 0xCA0;
                if (CpuTracking) PgxpCpu.Addi(3, 3, (short)0xCA0, c.V1, src);
                src = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                c.V0 = b.ReadU32(c.V0);
                if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                // Bits 1 and 2 (mask 6) of the byte at offset 0x447 of the selected entry decide
                // the flag: if either bit is set it becomes 5, otherwise it stays 4.
                c.V0 = b.ReadU8(c.V0 + 0x447);
                if (CpuTracking) PgxpCpu.Invalidate(2);
                src = c.V0;
                c.V0 = c.V0 & 6;
                if (CpuTracking) PgxpCpu.Andi(2, 2, (ushort)6, c.V0, src);
                if (c.V0 == 0)
                {
                    c.V0 = 5;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 5;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU8(c.S0 + 0x106, unchecked((byte)c.V0));
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x106, c.V0);
                }
                // A2 becomes 0x80110570, the base of a second table whose entries are 0x110 bytes
                // apart; it is reused for all three component lookups below.
                c.A2 = 0x80110000;
                if (CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.V1 = b.ReadU32(c.S2 + 4);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 4, c.V1);
                src = c.A2;
                c.A2 = c.A2 + 0x570;
                if (CpuTracking) PgxpCpu.Addi(6, 6, (short)0x570, c.A2, src);
                src = c.V1;
                // Entry offset is ((i << 4) + i) << 4 = i * 272. For i = 2: 32 + 2 = 34, and 34 <<
                // 4 = 544 = 0x220, so the entry is at 0x80110790.
                c.V0 = c.V1 << 4;
                if (CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = c.V0 << 4;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, src);
                lhs = c.V0;
                rhs = c.A2;
                c.V0 = lhs + rhs;
                if (CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
                // Word 4 of the entry is a pointer. The words at its offsets 0xA0, 0xA4 and 0xA8
                // are subtracted in turn from the A0 record's words at 8, 0xC and 0x10.
                c.V0 = b.ReadU32(c.V0 + 4);
                if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                c.V1 = b.ReadU32(c.V0 + 0xA0);
                if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 0xA0, c.V1);
                c.V0 = b.ReadU32(c.S2 + 8);
                if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 8, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                // The three differences form a vector at c.SP + 0x10, 0x14 and 0x18; uint
                // subtraction wraps to the same bits a signed 32-bit subtraction gives.
                b.WriteU32(c.SP + 0x10, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                // The index is read again from A0 record + 4 for each component instead of being
                // kept in a register.
                c.V1 = b.ReadU32(c.S2 + 4);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 4, c.V1);
                src = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = c.V0 << 4;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, src);
                lhs = c.V0;
                rhs = c.A2;
                c.V0 = lhs + rhs;
                if (CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
                c.V0 = b.ReadU32(c.V0 + 4);
                if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                src = c.SP;
                // transform is called with A0 = the difference vector, A1 = 0x80110128 and A2 =
                // c.SP + 0x20 as its destination.
                c.A0 = c.SP + 0x10;
                if (CpuTracking) PgxpCpu.Addi(4, 29, (short)0x10, c.A0, src);
                c.V1 = b.ReadU32(c.V0 + 0xA4);
                if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 0xA4, c.V1);
                c.V0 = b.ReadU32(c.S2 + 0xC);
                if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 0xC, c.V0);
                c.A1 = 0x80110000;
                if (CpuTracking) PgxpCpu.Lui(5, c.A1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                b.WriteU32(c.SP + 0x14, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
                c.V1 = b.ReadU32(c.S2 + 4);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 4, c.V1);
                src = c.A1;
                c.A1 = c.A1 + 0x128;
                if (CpuTracking) PgxpCpu.Addi(5, 5, (short)0x128, c.A1, src);
                src = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = c.V0 << 4;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, src);
                lhs = c.V0;
                rhs = c.A2;
                c.V0 = lhs + rhs;
                if (CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
                c.V0 = b.ReadU32(c.V0 + 4);
                if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                src = c.SP;
                // S1 keeps c.SP + 0x20 so the same buffer can be passed on after transform
                // returns; S1 is saved in this frame and callees are expected to preserve it.
                c.S1 = c.SP + 0x20;
                if (CpuTracking) PgxpCpu.Addi(17, 29, (short)0x20, c.S1, src);
                c.V1 = b.ReadU32(c.V0 + 0xA8);
                if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 0xA8, c.V1);
                c.V0 = b.ReadU32(c.S2 + 0x10);
                if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x10, c.V0);
                c.A2 = c.S1;
                if (CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                b.WriteU32(c.SP + 0x18, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
                // RA is loaded with the return address of the call site before each call, so
                // callees that spill and reload RA get that value.
                c.RA = 0x800C90CC;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                transform(c, m);
                c.A0 = c.S1;
                if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                src = c.S0;
                c.A1 = c.S0 + 0x34;
                if (CpuTracking) PgxpCpu.Addi(5, 16, (short)0x34, c.A1, src);
                c.RA = 0x800C90D8;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                // DrawW_WorldSetUpTranslation receives the transform output and S0 + 0x34.
                DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX(c, m);
                c.V0 = 0x80140000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A second global word, used as a pointer: when it is nonzero, a second pass runs
                // using the words at its offsets 0xA0, 0xA4 and 0xA8 directly instead of a table
                // entry.
                c.V0 = b.ReadU32(c.V0 - 0x2558);
                if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2558, c.V0);
                if (c.V0 == 0)
                {
                    src = c.SP;
                    c.A0 = c.SP + 0x10;
                    if (CpuTracking) PgxpCpu.Addi(4, 29, (short)0x10, c.A0, src);
                }
                else
                {
                    src = c.SP;
                    c.A0 = c.SP + 0x10;
                    if (CpuTracking) PgxpCpu.Addi(4, 29, (short)0x10, c.A0, src);
                    c.V0 = b.ReadU8(c.S0 + 0x106);
                    if (CpuTracking) PgxpCpu.Invalidate(2);
                    src = c.V0;
                    // ORs 2 into the flag byte, so 4 becomes 6 and 5 becomes 7.
                    c.V0 = c.V0 | 2;
                    if (CpuTracking) PgxpCpu.Ori(2, 2, (ushort)2, c.V0, src);
                    b.WriteU8(c.S0 + 0x106, unchecked((byte)c.V0));
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x106, c.V0);
                    c.V1 = 0x80140000;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // Read again because V1 is not kept across the calls above.
                    c.V1 = b.ReadU32(c.V1 - 0x2558);
                    if (CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x2558, c.V1);
                    c.V0 = b.ReadU32(c.S2 + 8);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 8, c.V0);
                    c.A1 = b.ReadU32(c.V1 + 0xA0);
                    if (CpuTracking) PgxpCpu.Lw(5, c.V1 + 0xA0, c.A1);
                    lhs = c.V0;
                    rhs = c.A1;
                    c.V0 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, lhs, rhs);
                    c.A1 = 0x80110000;
                    if (CpuTracking) PgxpCpu.Lui(5, c.A1);
                    b.WriteU32(c.SP + 0x10, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                    c.A2 = b.ReadU32(c.V1 + 0xA4);
                    if (CpuTracking) PgxpCpu.Lw(6, c.V1 + 0xA4, c.A2);
                    c.V0 = b.ReadU32(c.S2 + 0xC);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 0xC, c.V0);
                    src = c.A1;
                    c.A1 = c.A1 + 0x14C;
                    // The second pass gives transform A1 = 0x8011014C and sends the result,
                    // through the same c.SP + 0x20 buffer, to S0 + 0x54.
                    if (CpuTracking) PgxpCpu.Addi(5, 5, (short)0x14C, c.A1, src);
                    lhs = c.V0;
                    rhs = c.A2;
                    c.V0 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, lhs, rhs);
                    b.WriteU32(c.SP + 0x14, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
                    c.V1 = b.ReadU32(c.V1 + 0xA8);
                    if (CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xA8, c.V1);
                    c.V0 = b.ReadU32(c.S2 + 0x10);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x10, c.V0);
                    c.A2 = c.S1;
                    if (CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    b.WriteU32(c.SP + 0x18, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
                    c.RA = 0x800C9148;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    transform(c, m);
                    c.A0 = c.S1;
                    if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    src = c.S0;
                    c.A1 = c.S0 + 0x54;
                    if (CpuTracking) PgxpCpu.Addi(5, 16, (short)0x54, c.A1, src);
                    c.RA = 0x800C9154;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX(c, m);
                }
                src = c.S0;
                // V0 = S0 + 0x14, so the stores hit S0 + 0x30, 0x2C and 0x28, and the loads that
                // follow read back those same three just-zeroed words.
                c.V0 = c.S0 + 0x14;
                if (CpuTracking) PgxpCpu.Addi(2, 16, (short)0x14, c.V0, src);
                b.WriteU32(c.V0 + 0x1C, unchecked((uint)0));
                if (CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x1C, 0u);
                b.WriteU32(c.V0 + 0x18, unchecked((uint)0));
                if (CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x18, 0u);
                b.WriteU32(c.S0 + 0x28, unchecked((uint)0));
                if (CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x28, 0u);
                c.T4 = b.ReadU32(c.V0 + 0x14);
                if (CpuTracking) PgxpCpu.Lw(12, c.V0 + 0x14, c.T4);
                c.T5 = b.ReadU32(c.V0 + 0x18);
                if (CpuTracking) PgxpCpu.Lw(13, c.V0 + 0x18, c.T5);
                // GTE control registers 5, 6 and 7 form the translation vector, so this block
                // leaves the GTE translation at zero after the world translation setup.
                RecompOne.Runtime.Gte.WriteControl(5, c.T4);
                c.T6 = b.ReadU32(c.V0 + 0x1C);
                if (CpuTracking) PgxpCpu.Lw(14, c.V0 + 0x1C, c.T6);
                RecompOne.Runtime.Gte.WriteControl(6, c.T5);
                RecompOne.Runtime.Gte.WriteControl(7, c.T6);
            }
            // A fifth argument of 0xFFFFFFFF (-1) takes this branch: S0 + 0xEC is overwritten with
            // the global word at 0x80140000 - 0x155C, and the distances use a 12-bit shift.
            c.V0 = 0xFFFFFFFF;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S5 == c.V0)
            {
                c.V0 = 0x80140000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 0x155C);
                if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x155C, c.V0);
                b.WriteU32(c.S0 + 0xEC, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xEC, c.V0);
                c.V1 = b.ReadU32(c.S2 + 8);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 8, c.V1);
                // Each axis is an A3 word minus the A0 record's word at 8, 0xC or 0x10. The shift
                // is arithmetic, so the sign is kept: a difference of 0x5000 gives 5, and -0x1000
                // gives -1, stored as 0xFFFF.
                c.V0 = b.ReadU32(c.S3);
                if (CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 >> 12);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, src);
                // Only the low 16 bits are stored, so with this shift the halfword holds
                // differences up to about plus or minus 2^27 before wrapping.
                b.WriteU16(c.S0 + 0xF4, unchecked((ushort)c.V0));
                if (CpuTracking) PgxpCpu.Sh(2, c.S0 + 0xF4, c.V0);
                c.V1 = b.ReadU32(c.S2 + 0xC);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 0xC, c.V1);
                c.V0 = b.ReadU32(c.S3 + 4);
                if (CpuTracking) PgxpCpu.Lw(2, c.S3 + 4, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 >> 12);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, src);
                b.WriteU16(c.S0 + 0xF6, unchecked((ushort)c.V0));
                if (CpuTracking) PgxpCpu.Sh(2, c.S0 + 0xF6, c.V0);
                c.V1 = b.ReadU32(c.S2 + 0x10);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x10, c.V1);
                c.V0 = b.ReadU32(c.S3 + 8);
                if (CpuTracking) PgxpCpu.Lw(2, c.S3 + 8, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 >> 12);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, src);
            }
            else
            {
                // Any other fifth-argument value keeps S0 + 0xEC as stored earlier and shifts by
                // 10, four times finer: a difference of 0x5000 gives 20.
                c.V1 = b.ReadU32(c.S2 + 8);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 8, c.V1);
                c.V0 = b.ReadU32(c.S3);
                if (CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 >> 10);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, src);
                // With the 10-bit shift, the halfword holds differences up to about plus or minus
                // 2^25 before wrapping.
                b.WriteU16(c.S0 + 0xF4, unchecked((ushort)c.V0));
                if (CpuTracking) PgxpCpu.Sh(2, c.S0 + 0xF4, c.V0);
                c.V1 = b.ReadU32(c.S2 + 0xC);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 0xC, c.V1);
                c.V0 = b.ReadU32(c.S3 + 4);
                if (CpuTracking) PgxpCpu.Lw(2, c.S3 + 4, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 >> 10);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, src);
                b.WriteU16(c.S0 + 0xF6, unchecked((ushort)c.V0));
                if (CpuTracking) PgxpCpu.Sh(2, c.S0 + 0xF6, c.V0);
                c.V1 = b.ReadU32(c.S2 + 0x10);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x10, c.V1);
                c.V0 = b.ReadU32(c.S3 + 8);
                if (CpuTracking) PgxpCpu.Lw(2, c.S3 + 8, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                src = c.V0;
                c.V0 = (uint)((int)c.V0 >> 10);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, src);
            }
            // Both branches leave the third shifted difference in V0, and this one store writes it
            // to S0 + 0xF8.
            b.WriteU16(c.S0 + 0xF8, unchecked((ushort)c.V0));
            if (CpuTracking) PgxpCpu.Sh(2, c.S0 + 0xF8, c.V0);
            c.A0 = c.S0;
            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.V0 = 1;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            // S0 + 0x107 is set to 1 and S0 + 0xD8 to 0xFFFF on every path before the call.
            b.WriteU8(c.A0 + 0x107, unchecked((byte)c.V0));
            if (CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x107, c.V0);
            c.V0 = 0xFFFFFFFF;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU16(c.A0 + 0xD8, unchecked((ushort)c.V0));
            if (CpuTracking) PgxpCpu.Sh(2, c.A0 + 0xD8, c.V0);
            c.RA = 0x800C9240;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_800C7BC8 receives the filled A1 record in A0.
            func_800C7BC8(c, m);
            // V0 is reloaded after the call with byte 3 of the A2 record, so that byte is what V0
            // holds when this method returns.
            c.V0 = b.ReadU8(c.S4 + 3);
            if (CpuTracking) PgxpCpu.Invalidate(2);
            // Restores RA and S0 to S5 from the frame and then pops the 0x50 bytes, so the caller
            // gets back its saved registers and stack pointer.
            c.RA = b.ReadU32(c.SP + 0x48);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 0x48, c.RA);
            c.S5 = b.ReadU32(c.SP + 0x44);
            if (CpuTracking) PgxpCpu.Lw(21, c.SP + 0x44, c.S5);
            c.S4 = b.ReadU32(c.SP + 0x40);
            if (CpuTracking) PgxpCpu.Lw(20, c.SP + 0x40, c.S4);
            c.S3 = b.ReadU32(c.SP + 0x3C);
            if (CpuTracking) PgxpCpu.Lw(19, c.SP + 0x3C, c.S3);
            c.S2 = b.ReadU32(c.SP + 0x38);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 0x38, c.S2);
            c.S1 = b.ReadU32(c.SP + 0x34);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 0x34, c.S1);
            c.S0 = b.ReadU32(c.SP + 0x30);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 0x30, c.S0);
            src = c.SP;
            c.SP = c.SP + 0x50;
            if (CpuTracking) PgxpCpu.Addi(29, 29, (short)0x50, c.SP, src);
            return;
        }
    }
}
