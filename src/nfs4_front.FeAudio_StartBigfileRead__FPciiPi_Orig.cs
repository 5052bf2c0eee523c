/*
 * Two routines work on a guest CPU context and guest memory, taking arguments in A0–A3 and giving
 * results in V0 or through guest pointers. Each saves the callee-saved registers it uses into a
 * stack frame and reloads them before returning. StartBigfileRead reserves a buffer of the
 * requested size, hands A0 to setasyncfile, queues asyncloadsegment into that buffer, stores the
 * loader's result through A3 and returns the buffer address. LocateBigfile scans a header's packed
 * entry list for a name, byte-reverses the two words of the matching entry into two output slots,
 * and leaves both at zero when nothing matches. Its public entry first defers to any hook
 * installed in slot 27. Register and memory steps are also reported to the Pgxp tracker when
 * CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Inputs are A0, which goes to setasyncfile; A1, which goes to asyncloadsegment; a byte size
    /// in A2; and a guest pointer in A3 for the load result. V0 returns the reserved buffer
    /// address, or 0 when the size is 0 or the reservation yields 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FeAudio_StartBigfileRead__FPciiPi_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
        PSMemory mem = (PSMemory)m;
        {
            // Opens a 40-byte frame: S0–S4 go to offsets 16–32 and RA to 36, and the epilogue
            // reads them back from the same offsets.
            uint _t0 = c.SP;
            c.SP = c.SP - 40u; // addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, _t0);
        }
        // Each argument is copied into a callee-saved register only after that register's old
        // value is stored, so the arguments survive the calls below.
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        { c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2); }
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        { c.S3 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3); }
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        { c.S1 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1); }
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        { c.S4 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4); }
        mem.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        // A size of 0 skips every call and returns 0 without writing through the A3 pointer.
        if (c.S1 == 0)
        {
            // S0 is stored on both paths because the shared epilogue reloads it whatever branch
            // ran.
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            { c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); }
        }
        else
        {
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            { c.A0 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); }
            { uint _t0 = c.A0; c.A0 = c.A0 + 280u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)280), c.A0, _t0); } // addiu
            { c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1); }
            { c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2); }
            { c.RA = 2147573408u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
            // The arguments are a fixed guest address (0x80010000 + 280 = 0x80010118), the
            // requested size and 0. Before each call, RA is set to the guest return address that
            // call would have.
            nfs4_nfs4.reservememadr(c, m); // jal
            { c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0); }
            // A zero reservation result stops here, before any file or load setup, and 0 is
            // returned.
            if (c.S0 != 0)
            {
                { c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0); }
                { c.RA = 2147573428u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
                // Only the side effects of this call matter here, because its V0 is never read
                // before the next call overwrites it.
                nfs4_nfs4.setasyncfile(c, m); // jal
                { c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0); }
                { c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1); }
                { c.A2 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2); }
                { c.RA = 2147573444u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
                // asyncloadsegment receives the caller's original A1, the reserved buffer and the
                // size, in that order.
                nfs4_nfs4.asyncloadsegment(c, m); // jal
                // This is the only path that writes through the A3 pointer. The buffer address,
                // not the loader result, becomes the return value.
                mem.WriteU32(c.S4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4, c.V0);
                { c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0); }
            }
            else
            {
                { c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); }
            }
        }
        { c.RA = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
        { c.S4 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
        { c.S3 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        { c.S2 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        { c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        { c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        {
            { uint _t0 = c.SP; c.SP = c.SP + 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, _t0); } // addiu
            // The frame is released only after all saved registers are reloaded, because they are
            // read relative to the current SP.
            return;
        }
    }
    /// <summary>
    /// When slot 27 holds a delegate, that delegate replaces the whole lookup with the same context
    /// and memory, and the _Orig body does not run from here. An empty slot falls through to _Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(27)]
    public static void FeAudio_LocateBigfile__FP9LUMPYHEADPcPiT2(CpuContext c, IMemory m)
    {
        if (__HookSlots[27] is { } __hook)
        {
            __hook(c, m);
            return;
        }
        FeAudio_LocateBigfile__FP9LUMPYHEADPcPiT2_Orig(c, m);
    }

    /// <summary>
    /// Inputs are a header pointer in A0 (0 allowed), a name pointer in A1 handed to the comparer,
    /// and two guest word pointers in A2 and A3 that receive the found entry's words.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FeAudio_LocateBigfile__FP9LUMPYHEADPcPiT2_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        {
            uint _t0 = c.SP;
            // Opens a 56-byte frame holding S0–S7, FP and RA, since the scan keeps its state in
            // callee-saved registers across the comparer calls.
            c.SP = c.SP - 56u; // addiu
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-56)), c.SP, _t0);
        }
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        { c.S3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3); }
        mem.WriteU32(c.SP + 48u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 48u, c.FP);
        { c.FP = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP); }
        mem.WriteU32(c.SP + 40u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40u, c.S6);
        { c.S6 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6); }
        mem.WriteU32(c.SP + 44u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44u, c.S7);
        { c.S7 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 7, c.S7); }
        mem.WriteU32(c.SP + 52u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // Both outputs are cleared before any test, so a null header, a zero count or a miss all
        // leave 0 in each slot.
        mem.WriteU32(c.S6, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S6, 0u);
        // A null header returns at once with only the two cleared outputs.
        if (c.S3 == 0)
        {
            mem.WriteU32(c.S7, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S7, 0u);
        }
        else
        {
            mem.WriteU32(c.S7, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S7, 0u);
            { uint _t0 = c.S3; c.S1 = c.S3 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, unchecked((short)16), c.S1, _t0); } // addiu
            { c.V0 = mem.ReadU32(c.S3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 8u, c.V0); }
            // Entries start 16 bytes past the header, and the word at header+8 is the entry count.
            // With a count of 0 the scan is skipped.
            if (c.V0 == 0)
            {
                { c.S2 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2); }
            }
            else
            {
                { c.S2 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2); }
                { c.S4 = 16711680u; if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4); }
                { c.S5 = 4278190080u; if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5); }
                // S2 is a 1-based entry index, and S4/S5 hold the 0x00FF0000 and 0xFF000000 masks
                // used by the byte reversal.
                while (true)
                {
                    // Polling on each pass lets pending interrupts be serviced during a long scan.
                    Interrupts.Poll(c, m);
                    { uint _t0 = c.S1; c.S0 = c.S1 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, unchecked((short)8), c.S0, _t0); } // addiu
                    { c.A0 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0); }
                    { c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1); }
                    { c.RA = 2147573608u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
                    // The name compared against A1 starts 8 bytes into the entry. A zero V0 counts
                    // as a match; any other value moves on to the next entry.
                    nfs4_nfs4.func_800E6968(c, m); // jal
                    // Each word is byte-reversed by moving byte 0 to bits 24–31, byte 1 to 16–23,
                    // byte 2 to 8–15 and byte 3 to 0–7. For example, 0x12345678 becomes
                    // 0x78563412.
                    if (c.V0 == 0)
                    {
                        { c.V1 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1); }
                        { uint _t0 = c.V1; c.A0 = c.V1 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 24, c.A0, _t0); } // sll
                        { uint _t0 = c.V1; c.V0 = c.V1 & 65280u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)65280), c.V0, _t0); } // andi
                        { uint _t0 = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _t0); } // sll
                        { uint _t0 = c.A0; uint _t1 = c.V0; c.A0 = _t0 | _t1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, _t0, _t1); } // or
                        { uint _t0 = c.V1; uint _t1 = c.S4; c.V0 = _t0 & _t1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 20, c.V0, _t0, _t1); } // and
                        { uint _t0 = c.V0; c.V0 = c.V0 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, _t0); } // srl
                        { uint _t0 = c.A0; uint _t1 = c.V0; c.A0 = _t0 | _t1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, _t0, _t1); } // or
                        { uint _t0 = c.V1; uint _t1 = c.S5; c.V1 = _t0 & _t1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 21, c.V1, _t0, _t1); } // and
                        { uint _t0 = c.V1; c.V1 = c.V1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 24, c.V1, _t0); } // srl
                        { uint _t0 = c.A0; uint _t1 = c.V1; c.A0 = _t0 | _t1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, _t0, _t1); } // or
                        // The entry's first word, reversed, goes to the A2 slot.
                        mem.WriteU32(c.S6, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S6, c.A0);
                        { c.V1 = mem.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1); }
                        { uint _t0 = c.V1; c.A0 = c.V1 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 24, c.A0, _t0); } // sll
                        { uint _t0 = c.V1; c.V0 = c.V1 & 65280u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)65280), c.V0, _t0); } // andi
                        { uint _t0 = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _t0); } // sll
                        { uint _t0 = c.A0; uint _t1 = c.V0; c.A0 = _t0 | _t1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, _t0, _t1); } // or
                        { uint _t0 = c.V1; uint _t1 = c.S4; c.V0 = _t0 & _t1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 20, c.V0, _t0, _t1); } // and
                        { uint _t0 = c.V0; c.V0 = c.V0 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, _t0); } // srl
                        { uint _t0 = c.A0; uint _t1 = c.V0; c.A0 = _t0 | _t1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, _t0, _t1); } // or
                        { uint _t0 = c.V1; uint _t1 = c.S5; c.V1 = _t0 & _t1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 21, c.V1, _t0, _t1); } // and
                        { uint _t0 = c.V1; c.V1 = c.V1 >> 24; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 24, c.V1, _t0); } // srl
                        { uint _t0 = c.A0; uint _t1 = c.V1; c.A0 = _t0 | _t1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, _t0, _t1); } // or
                        // The second word, reversed, goes to the A3 slot, and the scan ends at the
                        // first match.
                        mem.WriteU32(c.S7, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S7, c.A0);
                        break;
                    }
                    { c.V0 = mem.ReadU8(c.S1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0)
                    {
                        { c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1); }
                    }
                    else
                    {
                        { c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1); }
                        { uint _t0 = c.A1; c.A1 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, _t0); } // addiu
                        // Walks byte by byte until the NUL. The +1 and −1 that follow cancel out,
                        // so the next entry begins right after the terminator with no padding. For
                        // the name "AB", A1 stops at name+2 and the next entry starts at name+3.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            { c.V0 = mem.ReadU8(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); }
                            if (c.V0 == 0)
                                break;
                            { uint _t0 = c.A1; c.A1 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, _t0); } // addiu
                        }
                        { uint _t0 = c.A1; c.A1 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, _t0); } // addiu
                        { uint _t0 = c.A1; c.A1 = c.A1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-1)), c.A1, _t0); } // addiu
                    }
                    { uint _t0 = c.A1; c.S1 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 5, unchecked((short)1), c.S1, _t0); } // addiu
                    { c.V1 = mem.ReadU32(c.S3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 8u, c.V1); }
                    { c.V0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0); }
                    { uint _t0 = c.V0; uint _t1 = c.V1; c.V0 = (_t0 < _t1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, _t0, _t1); } // sltu
                    { uint _t0 = c.S2; c.S2 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, _t0); } // addiu
                    // The index is compared before it is incremented, so for a count of 3 the test
                    // passes after entries 1 and 2 and fails after entry 3. At most count entries
                    // are visited, and the count is reread from header+8 on each pass.
                    if (c.V0 == 0)
                        break;
                }
            }
        }
        { c.RA = mem.ReadU32(c.SP + 52u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA); }
        { c.FP = mem.ReadU32(c.SP + 48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 48u, c.FP); }
        { c.S7 = mem.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44u, c.S7); }
        { c.S6 = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6); }
        { c.S5 = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5); }
        { c.S4 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
        { c.S3 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        { c.S2 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        { c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        { c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        {
            { uint _t0 = c.SP; c.SP = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, _t0); } // addiu
            // On every path the saved registers and SP are restored first. Only the output slots
            // carry results, and V0 is not set to a result.
            return;
        }
    }
}
