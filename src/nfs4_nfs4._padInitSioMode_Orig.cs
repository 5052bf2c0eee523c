/*
 * Runs one setup pass on a block of halfwords reached through the pointer word at 0x80140000 -
 * 28724, using the caller's A0 struct (kept in S0) and CpuContext registers throughout. It first
 * writes fixed halfwords and starts a timer with setRC2wait. It then uses the slot index at
 * 0x80140000 - 28760 to read a word table, which may be counted down through function-pointer
 * calls or cleared with two more calls. Next, bit 0x200 of halfword +4 decides whether a byte
 * exchange runs, timed by setRC2wait/chkRC2wait and paced by _padClrIntSio0 and _padWaitRXready.
 * The result is left in V0: 0 after any exchange, otherwise a value taken from two flag bytes of
 * the struct.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padInitSioMode_Orig(CpuContext c, IMemory m)
    {
        // The cast requires every IMemory passed here to be a PSMemory; any other implementation
        // throws InvalidCastException before any register or memory is touched.
        var p = (PSMemory)m;

        // The old SP is kept only so the PGXP tracker can be given both the new and the previous
        // value of the stack adjustment.
        uint oldSp = c.SP;

        // Opens a 32-byte frame; S0, S1 and RA go to SP+16, SP+20 and SP+24 and are reloaded from
        // the same slots before the frame is popped at the end, so these offsets must stay
        // matched.
        c.SP = c.SP - 32;
        // Every register or memory change in this method is followed by a matching PgxpCpu call
        // when Pgxp.CpuTracking is on; an edit that changes a value without its matching call
        // leaves the tracker out of step with the real state.
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(cpu_reg.CPU_REG_SP, cpu_reg.CPU_REG_SP, -32, c.SP, oldSp);
        p.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(cpu_reg.CPU_REG_S0, c.SP + 16, c.S0);
        // The caller's A0 is moved into S0 because A0 is reused as the argument for every later
        // call; all reads at S0+232, S0+12, S0+80 and S0+54 go through this copy.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(cpu_reg.CPU_REG_S0, cpu_reg.CPU_REG_A0, c.S0);
        // V1 becomes the pointer stored at 0x80140000 - 28724; the halfword writes at offsets 8,
        // 10 and 14 go through it, and later steps reload the same word rather than keeping it in
        // a register.
        c.V1 = 0x80140000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(cpu_reg.CPU_REG_V1, c.V1);
        c.V1 = p.ReadU32(c.V1 - 28724);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(cpu_reg.CPU_REG_V1, c.V1 - 28724, c.V1);
        c.V0 = 64;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(cpu_reg.CPU_REG_V0, c.V0);
        // RA and S1 are saved after the first loads; only the frame offsets matter, not where in
        // the sequence the saves happen.
        p.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(cpu_reg.CPU_REG_RA, c.SP + 24, c.RA);
        p.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(cpu_reg.CPU_REG_S1, c.SP + 20, c.S1);
        // Halfword +10 is written 64 and then immediately 0, after which +8 gets 13 and +14 gets
        // 136; these are separate memory writes and reach PSMemory in exactly this order.
        p.WriteU16(c.V1 + 10, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(cpu_reg.CPU_REG_V0, c.V1 + 10, c.V0);
        c.V0 = 13;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(cpu_reg.CPU_REG_V0, c.V0);
        p.WriteU16(c.V1 + 10, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(cpu_reg.CPU_REG_ZERO, c.V1 + 10, 0);
        p.WriteU16(c.V1 + 8, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(cpu_reg.CPU_REG_V0, c.V1 + 8, c.V0);
        c.V0 = 136;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(cpu_reg.CPU_REG_V0, c.V0);
        p.WriteU16(c.V1 + 14, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(cpu_reg.CPU_REG_V0, c.V1 + 14, c.V0);
        // Picks the setRC2wait argument from the byte at S0+232: if it equals 8, A0 ends as 80,
        // otherwise 145. In the equal branch 145 is written first and then replaced by 80.
        c.V1 = p.ReadU8(c.S0 + 232);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(cpu_reg.CPU_REG_V1);
        c.V0 = 8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(cpu_reg.CPU_REG_V0, c.V0);
        if (c.V1 != c.V0)
        {
            c.A0 = 145;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(cpu_reg.CPU_REG_A0, c.A0);
        }
        else
        {
            c.A0 = 145;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(cpu_reg.CPU_REG_A0, c.A0);
            c.A0 = 80;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(cpu_reg.CPU_REG_A0, c.A0);
        }
        // RA is loaded with a fixed address before each direct call, the value a jump-and-link
        // would leave, so the callee sees the same return register it expects.
        c.RA = 0x8010572C;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
        setRC2wait(c, m);
        // After the timer starts, the word at 0x80140000 - 28760 is read as a slot index; it picks
        // the value for halfword +10 and selects an entry in the word table at 0x80140000 - 28736.
        c.V0 = 0x80140000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(cpu_reg.CPU_REG_V0, c.V0);
        c.V0 = p.ReadU32(c.V0 - 28760);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.V0 - 28760, c.V0);
        c.A0 = 0x80140000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(cpu_reg.CPU_REG_A0, c.A0);
        c.A0 = p.ReadU32(c.A0 - 28724);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(cpu_reg.CPU_REG_A0, c.A0 - 28724, c.A0);
        // Halfword +10 of the block gets 4099 when the slot index is 0 and 12291 for any other
        // index; for example, index 1 writes 12291.
        if (c.V0 == 0)
        {
            c.V1 = 4099;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(cpu_reg.CPU_REG_V1, c.V1);
        }
        else
        {
            c.V1 = 4099;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(cpu_reg.CPU_REG_V1, c.V1);
            c.V1 = 12291;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(cpu_reg.CPU_REG_V1, c.V1);
        }
        // The index is scaled by 4 into a byte offset in the word table, so index 1 reads the word
        // at the table base + 4.
        uint slot = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_V0, 2, c.V0, slot);
        p.WriteU16(c.A0 + 10, (ushort)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(cpu_reg.CPU_REG_V1, c.A0 + 10, c.V1);
        c.At = 0x80140000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(cpu_reg.CPU_REG_AT, c.At);
        uint atBase = c.At;
        uint atOffset = c.V0;
        c.At = atBase + atOffset;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(cpu_reg.CPU_REG_AT, cpu_reg.CPU_REG_AT, cpu_reg.CPU_REG_V0, c.At, atBase, atOffset);
        // The entry's sign picks the path. A negative entry skips both the countdown and the
        // clearing step and goes straight to the status test. Zero skips only the countdown loop.
        // A positive entry enters the loop.
        c.V0 = p.ReadU32(c.At - 28736);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.At - 28736, c.V0);
        c.V1 = 0x80140000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(cpu_reg.CPU_REG_V1, c.V1);
        if ((int)c.V0 < 0)
        {
            uint oldV1;
            oldV1 = c.V1;
            c.V1 = c.V1 - 28736;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(cpu_reg.CPU_REG_V1, cpu_reg.CPU_REG_V1, -28736, c.V1, oldV1);
        }
        else
        {
            uint oldV1;
            oldV1 = c.V1;
            c.V1 = c.V1 - 28736;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(cpu_reg.CPU_REG_V1, cpu_reg.CPU_REG_V1, -28736, c.V1, oldV1);
            // S1 holds the table base across the dispatched calls; S1 was saved in the frame at
            // entry, which is why it can be used this way.
            if ((int)c.V0 > 0)
            {
                c.S1 = c.V1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(cpu_reg.CPU_REG_S1, cpu_reg.CPU_REG_V1, c.S1);
                // Each pass reloads the slot index, decrements that slot's entry and writes it
                // back. It then dispatches the function pointer at 0x80140000 - 28792 with A0
                // pointing into the buffer whose base is the word at S0+12. The loop repeats while
                // the entry, read again after the call, is still positive; because the index is
                // reread each pass, a call that changes it moves the loop to a different slot.
                do
                {
                    Interrupts.Poll(c, m);
                    c.V1 = 0x80140000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(cpu_reg.CPU_REG_V1, c.V1);
                    c.V1 = p.ReadU32(c.V1 - 28760);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(cpu_reg.CPU_REG_V1, c.V1 - 28760, c.V1);
                    uint slotIndex = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(cpu_reg.CPU_REG_V1, cpu_reg.CPU_REG_V1, 2, c.V1, slotIndex);
                    uint slotOffset = c.V1;
                    uint slotBase = c.S1;
                    c.V1 = slotOffset + slotBase;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(cpu_reg.CPU_REG_V1, cpu_reg.CPU_REG_V1, cpu_reg.CPU_REG_S1, c.V1, slotOffset, slotBase);
                    c.V0 = p.ReadU32(c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.V1, c.V0);
                    uint oldV0;
                    oldV0 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_V0, -1, c.V0, oldV0);
                    // A0 = ((n << 4) - n) << 4 = n * 240, where n is the decremented count; for an
                    // entry of 3, n = 2 gives 32 - 2 = 30, then 30 << 4 = 480 bytes past the base
                    // read from S0+12.
                    uint count = c.V0;
                    c.A0 = c.V0 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(cpu_reg.CPU_REG_A0, cpu_reg.CPU_REG_V0, 4, c.A0, count);
                    uint scaled = c.A0;
                    uint subtrahend = c.V0;
                    c.A0 = scaled - subtrahend;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(cpu_reg.CPU_REG_A0, cpu_reg.CPU_REG_A0, cpu_reg.CPU_REG_V0, c.A0, scaled, subtrahend);
                    uint product = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(cpu_reg.CPU_REG_A0, cpu_reg.CPU_REG_A0, 4, c.A0, product);
                    // The decremented count is stored before the call, so the called code already
                    // sees the new value.
                    p.WriteU32(c.V1, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(cpu_reg.CPU_REG_V0, c.V1, c.V0);
                    c.V0 = p.ReadU32(c.S0 + 12);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.S0 + 12, c.V0);
                    c.V1 = 0x80140000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(cpu_reg.CPU_REG_V1, c.V1);
                    c.V1 = p.ReadU32(c.V1 - 28792);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(cpu_reg.CPU_REG_V1, c.V1 - 28792, c.V1);
                    uint argBase = c.V0;
                    uint argOffset = c.A0;
                    c.A0 = argBase + argOffset;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(cpu_reg.CPU_REG_A0, cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_A0, c.A0, argBase, argOffset);
                    // Dispatcher.Call runs the code at the address held in V1, which was taken
                    // from the function-pointer word just read, rather than calling a fixed
                    // method.
                    c.RA = 0x801057BC;
                    Dispatcher.Call(c, m, c.V1);
                    c.V0 = 0x80140000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(cpu_reg.CPU_REG_V0, c.V0);
                    c.V0 = p.ReadU32(c.V0 - 28760);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.V0 - 28760, c.V0);
                    uint nextIndex = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_V0, 2, c.V0, nextIndex);
                    uint nextOffset = c.V0;
                    uint nextBase = c.S1;
                    c.V0 = nextOffset + nextBase;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_S1, c.V0, nextOffset, nextBase);
                    c.V0 = p.ReadU32(c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.V0, c.V0);
                }
                while ((int)c.V0 > 0);
            }
            // Reached when the entry was zero or the countdown loop has ended; A1 keeps the
            // address of the current slot's entry for the store below.
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(cpu_reg.CPU_REG_V0, c.V0);
            c.V0 = p.ReadU32(c.V0 - 28760);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.V0 - 28760, c.V0);
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(cpu_reg.CPU_REG_V1, c.V1);
            uint tableV1;
            tableV1 = c.V1;
            c.V1 = c.V1 - 28736;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(cpu_reg.CPU_REG_V1, cpu_reg.CPU_REG_V1, -28736, c.V1, tableV1);
            uint entryIndex = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_V0, 2, c.V0, entryIndex);
            uint entryOffset = c.V0;
            uint entryBase = c.V1;
            c.A1 = entryOffset + entryBase;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(cpu_reg.CPU_REG_A1, cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_V1, c.A1, entryOffset, entryBase);
            c.V0 = p.ReadU32(c.A1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.A1, c.V0);
            // At this point the entry is zero or negative; only zero leads to the two calls, and
            // any nonzero value leaves the table unchanged.
            if (c.V0 != 0)
            {
                c.V1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(cpu_reg.CPU_REG_V1, c.V1);
            }
            else
            {
                // The entry is set to -1 before the first call, so a later run with the same slot
                // index reads it as negative and skips both the countdown and these calls.
                c.V1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(cpu_reg.CPU_REG_V1, c.V1);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(cpu_reg.CPU_REG_A0, cpu_reg.CPU_REG_S0, c.A0);
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(cpu_reg.CPU_REG_V0, c.V0);
                c.V0 = p.ReadU32(c.V0 - 28792);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.V0 - 28792, c.V0);
                p.WriteU32(c.A1, c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(cpu_reg.CPU_REG_V1, c.A1, c.V1);
                // Two dispatched calls follow, both with A0 = S0: first the pointer at 0x80140000
                // - 28792, then the one at 0x80140000 - 28788.
                c.RA = 0x80105820;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(cpu_reg.CPU_REG_V0, c.V0);
                c.V0 = p.ReadU32(c.V0 - 28788);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.V0 - 28788, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(cpu_reg.CPU_REG_A0, cpu_reg.CPU_REG_S0, c.A0);
                c.RA = 0x80105834;
                Dispatcher.Call(c, m, c.V0);
            }
        }
        // The block pointer is reloaded because the calls above may have overwritten V1. Bit 0x200
        // of halfword +4 decides whether an exchange is tried; if it is clear, handshake stays
        // false and the result comes from the flag bytes at the end.
        c.V1 = 0x80140000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(cpu_reg.CPU_REG_V1, c.V1);
        c.V1 = p.ReadU32(c.V1 - 28724);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(cpu_reg.CPU_REG_V1, c.V1 - 28724, c.V1);
        c.V0 = p.ReadU16(c.V1 + 4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(cpu_reg.CPU_REG_V0, c.V1 + 4, c.V0);
        uint status = c.V0;
        c.V0 = c.V0 & 0x200;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_V0, 512, c.V0, status);
        // handshake marks every path where the result is fixed at 0 and the flag test at the end
        // is skipped.
        bool handshake = false;
        if (c.V0 != 0)
        {
            c.V0 = p.ReadU16(c.V1 + 10);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(cpu_reg.CPU_REG_V0, c.V1 + 10, c.V0);
            uint control = c.V0;
            // Sets bit 0x10 in halfword +10, then tests bit 0x200 of +4 again; that second test
            // chooses between a single store and the full exchange.
            c.V0 = c.V0 | 0x10;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_V0, 0x10, c.V0, control);
            p.WriteU16(c.V1 + 10, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(cpu_reg.CPU_REG_V0, c.V1 + 10, c.V0);
            c.V0 = p.ReadU16(c.V1 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(cpu_reg.CPU_REG_V0, c.V1 + 4, c.V0);
            uint statusAgain = c.V0;
            c.V0 = c.V0 & 0x200;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_V0, 512, c.V0, statusAgain);
            // If the bit has cleared, -129 (every bit set except 0x80) is stored to the word that
            // the pointer at 0x80140000 - 28728 refers to, and the result still comes from the
            // flag test.
            if (c.V0 == 0)
            {
                c.V0 = unchecked((uint)-129);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(cpu_reg.CPU_REG_V0, c.V0);
                c.V1 = 0x80140000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(cpu_reg.CPU_REG_V1, c.V1);
                c.V1 = p.ReadU32(c.V1 - 28728);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(cpu_reg.CPU_REG_V1, c.V1 - 28728, c.V1);
                p.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(cpu_reg.CPU_REG_V0, c.V1, c.V0);
            }
            else
            {
                c.V0 = unchecked((uint)-129);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(cpu_reg.CPU_REG_V0, c.V0);
                // This wait has no limit of its own: it calls chkRC2wait until it returns nonzero.
                // A0 is set to 100 after each zero result, so every call after the first sees 100.
                handshake = true;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.RA = 0x80105880;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                    chkRC2wait(c, m);
                    if (c.V0 != 0)
                        break;
                    c.A0 = 100;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(cpu_reg.CPU_REG_A0, c.A0);
                }
                c.A0 = 100;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(cpu_reg.CPU_REG_A0, c.A0);
                c.V1 = 0x80140000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(cpu_reg.CPU_REG_V1, c.V1);
                c.V1 = p.ReadU32(c.V1 - 28724);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(cpu_reg.CPU_REG_V1, c.V1 - 28724, c.V1);
                // Each exchange step has the same shape: write a byte through the block pointer
                // (1, then 66, then 1), restart the timer with setRC2wait, and stop with V0 = 0 if
                // _padClrIntSio0 returns zero.
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(cpu_reg.CPU_REG_V0, c.V0);
                p.WriteU8(c.V1, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                c.RA = 0x8010589C;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                setRC2wait(c, m);
                c.RA = 0x801058A4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                _padClrIntSio0(c, m);
                if (c.V0 == 0)
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_ZERO, c.V0);
                }
                else
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_ZERO, c.V0);
                    c.RA = 0x801058B4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                    // After _padWaitRXready, one byte is read through the block pointer, then the
                    // timer is restarted with A0 = 430 for the bit-0x80 wait below.
                    _padWaitRXready(c, m);
                    c.V0 = 0x80140000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(cpu_reg.CPU_REG_V0, c.V0);
                    c.V0 = p.ReadU32(c.V0 - 28724);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.V0 - 28724, c.V0);
                    c.A0 = 430;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(cpu_reg.CPU_REG_A0, c.A0);
                    c.V0 = p.ReadU8(c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(cpu_reg.CPU_REG_V0);
                    c.RA = 0x801058CC;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                    setRC2wait(c, m);
                    // timedOut is shared by both wait loops; once it is set, the remaining steps
                    // are skipped and V0 stays 0.
                    bool timedOut = false;
                    // Polls bit 0x80 of the word that the pointer at 0x80140000 - 28728 refers to.
                    // A set bit ends the wait normally; otherwise a nonzero chkRC2wait result ends
                    // it as a timeout. A0 = 60 is set on each pass and is the argument the
                    // following setRC2wait receives once the bit is seen.
                    while (true)
                    {
                        c.V0 = 0x80140000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(cpu_reg.CPU_REG_V0, c.V0);
                        c.V0 = p.ReadU32(c.V0 - 28728);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.V0 - 28728, c.V0);
                        c.V0 = p.ReadU32(c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.V0, c.V0);
                        uint rxStatus = c.V0;
                        c.V0 = c.V0 & 0x80;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_V0, 128, c.V0, rxStatus);
                        if (c.V0 == 0)
                        {
                            c.A0 = 60;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(cpu_reg.CPU_REG_A0, c.A0);
                        }
                        else
                        {
                            c.A0 = 60;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(cpu_reg.CPU_REG_A0, c.A0);
                            break;
                        }
                        Interrupts.Poll(c, m);
                        c.RA = 0x801058DC;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                        chkRC2wait(c, m);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_ZERO, c.V0);
                            timedOut = true;
                            break;
                        }
                        else
                        {
                            c.V0 = 0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_ZERO, c.V0);
                        }
                    }
                    if (!timedOut)
                    {
                        c.V1 = 0x80140000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(cpu_reg.CPU_REG_V1, c.V1);
                        c.V1 = p.ReadU32(c.V1 - 28724);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(cpu_reg.CPU_REG_V1, c.V1 - 28724, c.V1);
                        // The byte 66 is written only when the first wait saw bit 0x80 before
                        // chkRC2wait reported a timeout.
                        c.V0 = 66;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(cpu_reg.CPU_REG_V0, c.V0);
                        p.WriteU8(c.V1, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.V1, c.V0);
                        c.RA = 0x80105918;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                        setRC2wait(c, m);
                        c.RA = 0x80105920;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                        _padClrIntSio0(c, m);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_ZERO, c.V0);
                        }
                        else
                        {
                            c.V0 = 0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_ZERO, c.V0);
                            c.RA = 0x80105930;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                            _padWaitRXready(c, m);
                            c.V0 = 0x80140000;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(cpu_reg.CPU_REG_V0, c.V0);
                            c.V0 = p.ReadU32(c.V0 - 28724);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.V0 - 28724, c.V0);
                            c.A0 = 430;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(cpu_reg.CPU_REG_A0, c.A0);
                            c.V0 = p.ReadU8(c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Invalidate(cpu_reg.CPU_REG_V0);
                            c.RA = 0x80105948;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                            setRC2wait(c, m);
                            // Same wait as above, using the same timedOut flag, so a timeout here
                            // also skips the last step.
                            while (true)
                            {
                                c.V0 = 0x80140000;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(cpu_reg.CPU_REG_V0, c.V0);
                                c.V0 = p.ReadU32(c.V0 - 28728);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.V0 - 28728, c.V0);
                                c.V0 = p.ReadU32(c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(cpu_reg.CPU_REG_V0, c.V0, c.V0);
                                uint rxStatus = c.V0;
                                c.V0 = c.V0 & 0x80;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_V0, 128, c.V0, rxStatus);
                                if (c.V0 == 0)
                                {
                                    c.A0 = 60;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(cpu_reg.CPU_REG_A0, c.A0);
                                }
                                else
                                {
                                    c.A0 = 60;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(cpu_reg.CPU_REG_A0, c.A0);
                                    break;
                                }
                                Interrupts.Poll(c, m);
                                c.RA = 0x80105958;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                                chkRC2wait(c, m);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_ZERO, c.V0);
                                    timedOut = true;
                                    break;
                                }
                                else
                                {
                                    c.V0 = 0;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_ZERO, c.V0);
                                }
                            }
                            if (!timedOut)
                            {
                                // The final step writes byte 1; if _padClrIntSio0 returns nonzero,
                                // the exchange ends with _padWaitRXready and one last byte read
                                // into V1. Every exit from the exchange leaves V0 = 0.
                                c.V1 = 0x80140000;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(cpu_reg.CPU_REG_V1, c.V1);
                                c.V1 = p.ReadU32(c.V1 - 28724);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(cpu_reg.CPU_REG_V1, c.V1 - 28724, c.V1);
                                c.V0 = 1;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(cpu_reg.CPU_REG_V0, c.V0);
                                p.WriteU8(c.V1, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.InvalidateMem(c.V1, c.V0);
                                c.RA = 0x80105994;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                                setRC2wait(c, m);
                                c.RA = 0x8010599C;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                                _padClrIntSio0(c, m);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_ZERO, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_ZERO, c.V0);
                                    c.RA = 0x801059AC;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(cpu_reg.CPU_REG_RA, c.RA);
                                    _padWaitRXready(c, m);
                                    c.V1 = 0x80140000;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(cpu_reg.CPU_REG_V1, c.V1);
                                    c.V1 = p.ReadU32(c.V1 - 28724);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(cpu_reg.CPU_REG_V1, c.V1 - 28724, c.V1);
                                    c.V0 = 0;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_ZERO, c.V0);
                                    c.V1 = p.ReadU8(c.V1);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Invalidate(cpu_reg.CPU_REG_V1);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Result when no exchange ran: V0 = 1 when the byte at S0+80 is 0; otherwise V0 = 0 if the
        // byte at S0+54 is nonzero and 1 if it is zero. For example, S0+80 = 1 and S0+54 = 2 give
        // 0.
        if (!handshake)
        {
            c.V0 = p.ReadU8(c.S0 + 80);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(cpu_reg.CPU_REG_V0);
            if (c.V0 == 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(cpu_reg.CPU_REG_V0, c.V0);
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(cpu_reg.CPU_REG_V0, c.V0);
                c.V1 = p.ReadU8(c.S0 + 54);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(cpu_reg.CPU_REG_V1);
                if (c.V1 != 0)
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_ZERO, c.V0);
                }
                else
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(cpu_reg.CPU_REG_V0, cpu_reg.CPU_REG_ZERO, c.V0);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(cpu_reg.CPU_REG_V0, c.V0);
                }
            }
        }
        // Restores RA, S1 and S0 from the frame slots written at entry and pops the 32 bytes; V0
        // is left unchanged as the caller's result.
        c.RA = p.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(cpu_reg.CPU_REG_RA, c.SP + 24, c.RA);
        c.S1 = p.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(cpu_reg.CPU_REG_S1, c.SP + 20, c.S1);
        c.S0 = p.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(cpu_reg.CPU_REG_S0, c.SP + 16, c.S0);
        uint spShim;
        spShim = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(cpu_reg.CPU_REG_SP, cpu_reg.CPU_REG_SP, 32, c.SP, spShim);
        return;
    }
}

// MIPS register numbers used by this file.
file static class cpu_reg
{
    /// <summary>
    /// Standard MIPS numbering (zero is 0, sp is 29, ra is 31); in this file these values appear
    /// only as arguments to PgxpCpu calls, to label the register a tracked value came from or went
    /// to.
    /// </summary>
    public const int CPU_REG_ZERO = 0, CPU_REG_AT = 1, CPU_REG_V0 = 2, CPU_REG_V1 = 3, CPU_REG_A0 = 4, CPU_REG_A1 = 5;
    public const int CPU_REG_S0 = 16, CPU_REG_S1 = 17, CPU_REG_SP = 29, CPU_REG_RA = 31;
}
