/*
 * Reads two tables of six-byte records from a text source and stores each table in a block from
 * reservememadr. A filename-style string is built with sprintf in a 256-byte stack buffer from two
 * global words. The buffer is passed with 0x10 to func_800E63D4, and that result becomes the read
 * position kept in a stack slot. Risk_ReadNextValue__FPPc is called repeatedly on that slot: first
 * for a table's record count, then for four values per record. The count and block address of each
 * table are kept in globals off GP, and purgememadr releases the func_800E63D4 result before
 * registers are restored.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// NoInlining keeps this method as a separate call in the .NET JIT rather than folding it into
    /// its callers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DrawC_ReadLightingData__Fv_Orig(CpuContext c, IMemory m)
    {
        {
            // Adding 0xFFFFFED0 wraps to subtracting 0x130. The frame holds a 256-byte text buffer
            // at SP+0x10..0x10F, the read-position slot at SP+0x110, and saved registers at
            // SP+0x118..0x128.
            uint t = c.SP;
            c.SP = c.SP + 0xFFFFFED0u;
            // Each Pgxp call mirrors the register operation just performed into the tracker, only
            // when CpuTracking is on; it does not change c or m.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFED0u), c.SP, t);
        }
        {
            uint t = c.SP;
            // A0 is the destination buffer for sprintf.
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, t);
        }
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A2 and A3, loaded from two fixed global addresses, become the third and fourth sprintf
        // arguments; A1 ends up as 0x80056FC8.
        c.A2 = m.ReadU32(c.V0 + 30520);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30520, c.A2);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A3 = m.ReadU32(c.V0 + 17632);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 17632, c.A3);
        {
            uint t = c.A1;
            c.A1 = c.A1 + 0x6FC8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0x6FC8u), c.A1, t);
        }
        // RA and S0–S3 are saved before any call because the callees may overwrite them; the same
        // slots are read back at the end.
        m.WriteU32(c.SP + 0x128, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x128, c.RA);
        m.WriteU32(c.SP + 0x124, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x124, c.S3);
        m.WriteU32(c.SP + 0x120, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x120, c.S2);
        m.WriteU32(c.SP + 0x11C, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x11C, c.S1);
        m.WriteU32(c.SP + 0x118, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x118, c.S0);
        // RA gets the return address used at this call site, so a callee that reads or saves RA
        // sees the expected value; every call below follows this pattern.
        c.RA = 0x800BF4AC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        sprintf(c, m);
        {
            uint t = c.SP;
            // The formatted buffer is passed again, with A1 = 0x10, to func_800E63D4; its result
            // comes back in V0.
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, t);
        }
        c.A1 = 0x00000010;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x800BF4B8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800E63D4(c, m);
        {
            uint t = c.SP;
            // Every Risk_ReadNextValue__FPPc call below receives the address of slot SP+0x110
            // (directly or through S2), not the value stored in it.
            c.S0 = c.SP + 0x110;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)0x110), c.S0, t);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // S3 keeps the func_800E63D4 result for the whole method so it can be handed to
        // purgememadr at the end; it is also the initial content of the position slot.
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        m.WriteU32(c.SP + 0x110, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x110, c.S3);
        c.RA = 0x800BF4CC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The first value read is the record count of the first table.
        Risk_ReadNextValue__FPPc(c, m);
        c.A0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        {
            uint s = c.A0;
            // The unchecked add wraps, giving A0 = 0x8013EAB8 as the first reservememadr argument.
            c.A0 = unchecked(c.A0 + 0xFFFFEAB8u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xEAB8u), c.A0, s);
        }
        {
            uint t = c.V0;
            // Size = count × 6 in three steps: count 5 gives 5<<1 = 10, plus 5 = 15, <<1 = 30
            // bytes. The product is 32-bit and unchecked.
            c.A1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 1, c.A1, t);
        }
        {
            uint at1 = c.A1;
            uint at2 = c.V0;
            c.A1 = at1 + at2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, at1, at2);
        }
        {
            uint t = c.A1;
            c.A1 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, t);
        }
        // The count goes to GP+0x12A4 because V0 is overwritten by the next call, and the loop
        // rereads it from there as its bound.
        m.WriteU32(c.GP + 0x12A4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x12A4, c.V0);
        c.A2 = 0x00000000;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x800BF4EC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // reservememadr is called with (0x8013EAB8, count × 6, 0); the returned address is stored
        // at GP+0x129C as the base of the first table.
        reservememadr(c, m);
        c.V1 = m.ReadU32(c.GP + 0x12A4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x12A4, c.V1);
        m.WriteU32(c.GP + 0x129C, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x129C, c.V0);
        // The test is signed, so a zero or negative count skips the loop. The block is still
        // requested but no record is written.
        if (unchecked((int)(c.V1)) <= 0)
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            // S2 now holds the position-slot address, S0 is reused as the byte offset of the
            // current record, and S1 is the record index.
            c.S2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
            c.S0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
            while (true)
            {
                // Interrupts are polled once per record, so pending interrupts can be serviced
                // while a long table loads.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.RA = 0x800BF50C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Risk_ReadNextValue__FPPc(c, m);
                // The table base is reread from GP+0x129C after each call instead of being held in
                // a register.
                c.V1 = m.ReadU32(c.GP + 0x129C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x129C, c.V1);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                {
                    uint at1 = c.S0;
                    uint at2 = c.V1;
                    c.V1 = at1 + at2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, at1, at2);
                }
                // The first value's low 16 bits become the record's field at offset 0.
                m.WriteU16(c.V1, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
                c.RA = 0x800BF520;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Risk_ReadNextValue__FPPc(c, m);
                c.V1 = m.ReadU32(c.GP + 0x129C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x129C, c.V1);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                {
                    uint at1 = c.S0;
                    uint at2 = c.V1;
                    c.V1 = at1 + at2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, at1, at2);
                }
                // The second value goes to offset 2.
                m.WriteU16(c.V1 + 2, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 2, c.V0);
                c.RA = 0x800BF534;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Risk_ReadNextValue__FPPc(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.V1 = m.ReadU32(c.GP + 0x129C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x129C, c.V1);
                {
                    uint t = c.V0;
                    // The third value is shifted left 8 before storage at offset 4; for example 3
                    // becomes 0x300.
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t);
                }
                {
                    uint at1 = c.S0;
                    uint at2 = c.V1;
                    c.V1 = at1 + at2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, at1, at2);
                }
                m.WriteU16(c.V1 + 4, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 4, c.V0);
                c.RA = 0x800BF54C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The fourth value is read and is added into the offset-4 field below.
                Risk_ReadNextValue__FPPc(c, m);
                c.V1 = m.ReadU32(c.GP + 0x129C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x129C, c.V1);
                {
                    uint at1 = c.S0;
                    uint at2 = c.V1;
                    c.A1 = at1 + at2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 3, c.A1, at1, at2);
                }
                // The offset-4 field is reloaded without sign extension, while the offset-0 field
                // is loaded sign-extended for the test that follows.
                c.V1 = m.ReadU16(c.A1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 4, c.V1);
                c.A0 = unchecked((uint)(short)m.ReadU16(c.A1 + 0));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 0, c.A0);
                {
                    uint at1 = c.V1;
                    uint at2 = c.V0;
                    // For example, 0x300 + 0x40 = 0x340; only the low 16 bits of the sum are
                    // stored.
                    c.V1 = at1 + at2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, at1, at2);
                }
                // A negative offset-0 field, meaning bit 15 is set (for instance a first value of
                // 0xFFFF), ends the table early. Offset 4 is still written, offset 0 is replaced
                // with 0x7FFF, and the loop exits without advancing the index, so later records in
                // the block are left untouched.
                if (unchecked((int)(c.A0)) >= 0)
                {
                    m.WriteU16(c.A1 + 4, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 + 4, c.V1);
                }
                else
                {
                    m.WriteU16(c.A1 + 4, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 + 4, c.V1);
                    c.V0 = 0x00007FFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    m.WriteU16(c.A1 + 0, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 0, c.V0);
                    break;
                }
                // The loop continues while index + 1 < count, compared signed, with the count
                // reread from GP+0x12A4. The offset grows by 6 per record: 0, 6, 12, and so on.
                c.V0 = m.ReadU32(c.GP + 0x12A4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x12A4, c.V0);
                {
                    uint s = c.S1;
                    c.S1 = unchecked(c.S1 + 0x1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x1u), c.S1, s);
                }
                {
                    uint at1 = c.S1;
                    uint at2 = c.V0;
                    c.V0 = unchecked((uint)((int)(at1) < (int)(at2) ? 1 : 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, at1, at2);
                }
                {
                    uint s = c.S0;
                    c.S0 = unchecked(c.S0 + 0x6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x6u), c.S0, s);
                }
                if (c.V0 == 0)
                {
                    break;
                }
            }
        }
        {
            uint t = c.SP;
            // S0 is reset to the position-slot address because the loop path reused S0 as the
            // record offset.
            c.S0 = c.SP + 0x110;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)0x110), c.S0, t);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800BF598;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The next value is the count of the second table. The second table is read exactly like
        // the first, but uses GP+0x12A8 for the count, GP+0x12A0 for the base, and 0x8013EAC0 as
        // the first reservememadr argument.
        Risk_ReadNextValue__FPPc(c, m);
        c.A0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        {
            uint s = c.A0;
            // The wrap gives A0 = 0x8013EAC0, eight above the first table's argument.
            c.A0 = unchecked(c.A0 + 0xFFFFEAC0u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xEAC0u), c.A0, s);
        }
        {
            uint t = c.V0;
            // Again size = count × 6; for example 2 gives 4, then 6, then 12 bytes.
            c.A1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 1, c.A1, t);
        }
        {
            uint at1 = c.A1;
            uint at2 = c.V0;
            c.A1 = at1 + at2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, at1, at2);
        }
        {
            uint t = c.A1;
            c.A1 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, t);
        }
        m.WriteU32(c.GP + 0x12A8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x12A8, c.V0);
        c.A2 = 0x00000000;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x800BF5B8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The returned address is saved at GP+0x12A0 as the second table's base.
        reservememadr(c, m);
        c.V1 = m.ReadU32(c.GP + 0x12A8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x12A8, c.V1);
        m.WriteU32(c.GP + 0x12A0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x12A0, c.V0);
        // As with the first table, a zero or negative count skips reading but keeps the reserved
        // block.
        if (unchecked((int)(c.V1)) <= 0)
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.S2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
            c.S0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
            while (true)
            {
                // Interrupts are polled once per record of the second table, the same as in the
                // first loop.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.RA = 0x800BF5D8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Risk_ReadNextValue__FPPc(c, m);
                c.V1 = m.ReadU32(c.GP + 0x12A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x12A0, c.V1);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                {
                    uint at1 = c.S0;
                    uint at2 = c.V1;
                    c.V1 = at1 + at2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, at1, at2);
                }
                m.WriteU16(c.V1, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
                c.RA = 0x800BF5EC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Risk_ReadNextValue__FPPc(c, m);
                c.V1 = m.ReadU32(c.GP + 0x12A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x12A0, c.V1);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                {
                    uint at1 = c.S0;
                    uint at2 = c.V1;
                    c.V1 = at1 + at2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, at1, at2);
                }
                m.WriteU16(c.V1 + 2, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 2, c.V0);
                c.RA = 0x800BF600;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Risk_ReadNextValue__FPPc(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.V1 = m.ReadU32(c.GP + 0x12A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x12A0, c.V1);
                {
                    uint t = c.V0;
                    // The third value is shifted left 8 into offset 4; the fourth value is added
                    // to it below.
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t);
                }
                {
                    uint at1 = c.S0;
                    uint at2 = c.V1;
                    c.V1 = at1 + at2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, at1, at2);
                }
                m.WriteU16(c.V1 + 4, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 4, c.V0);
                c.RA = 0x800BF618;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Risk_ReadNextValue__FPPc(c, m);
                c.V1 = m.ReadU32(c.GP + 0x12A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x12A0, c.V1);
                {
                    uint at1 = c.S0;
                    uint at2 = c.V1;
                    c.A1 = at1 + at2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 3, c.A1, at1, at2);
                }
                c.V1 = m.ReadU16(c.A1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 4, c.V1);
                c.A0 = unchecked((uint)(short)m.ReadU16(c.A1 + 0));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 0, c.A0);
                {
                    uint at1 = c.V1;
                    uint at2 = c.V0;
                    c.V1 = at1 + at2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, at1, at2);
                }
                // The same sentinel rule applies: a negative offset-0 field sets it to 0x7FFF and
                // stops this table.
                if (unchecked((int)(c.A0)) >= 0)
                {
                    m.WriteU16(c.A1 + 4, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 + 4, c.V1);
                }
                else
                {
                    m.WriteU16(c.A1 + 4, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 + 4, c.V1);
                    c.V0 = 0x00007FFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    m.WriteU16(c.A1 + 0, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 0, c.V0);
                    break;
                }
                // The bound comes from GP+0x12A8, and the offset again advances by 6 per record.
                c.V0 = m.ReadU32(c.GP + 0x12A8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x12A8, c.V0);
                {
                    uint s = c.S1;
                    c.S1 = unchecked(c.S1 + 0x1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x1u), c.S1, s);
                }
                {
                    uint at1 = c.S1;
                    uint at2 = c.V0;
                    c.V0 = unchecked((uint)((int)(at1) < (int)(at2) ? 1 : 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, at1, at2);
                }
                {
                    uint s = c.S0;
                    c.S0 = unchecked(c.S0 + 0x6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x6u), c.S0, s);
                }
                if (c.V0 == 0)
                {
                    break;
                }
            }
        }
        // purgememadr receives only the S3 value from func_800E63D4. Both table blocks remain
        // reachable through GP+0x129C and GP+0x12A0.
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        c.RA = 0x800BF660;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        purgememadr(c, m);
        // Registers are reloaded from the slots they were saved in, and adding 0x130 releases the
        // frame reserved at entry.
        c.RA = m.ReadU32(c.SP + 0x128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x128, c.RA);
        c.S3 = m.ReadU32(c.SP + 0x124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x124, c.S3);
        c.S2 = m.ReadU32(c.SP + 0x120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x120, c.S2);
        c.S1 = m.ReadU32(c.SP + 0x11C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x11C, c.S1);
        c.S0 = m.ReadU32(c.SP + 0x118);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x118, c.S0);
        {
            uint t = c.SP;
            c.SP = c.SP + 0x130;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x130), c.SP, t);
        }
    }
}
