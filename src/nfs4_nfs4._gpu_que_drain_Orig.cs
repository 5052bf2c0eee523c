/*
 * Drains a 64-slot circular queue of deferred calls kept in emulated memory and returns in V0 how
 * many slots are still pending. Each slot is 96 bytes and holds a function address and two
 * argument words. When bit 24 of the word reached through the pointer at 0x80124AA0 is set,
 * nothing is drained and V0 is left at 1. Otherwise SetIntrMask_nfs4 is called with zero and its
 * V0 result is saved at 0x80124AC0. Each pending entry is then run through Dispatcher.Call, the
 * read index at 0x80124AB8 advances, and the saved mask is restored. Pgxp.CpuTracking mirrors
 * every register step to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Follows the MIPS calling convention on CpuContext. Arguments and results travel in A0, A1
    /// and V0. S0, S1 and RA are spilled to a 32-byte stack frame in emulated memory and restored
    /// at the end, because this body overwrites them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _gpu_que_drain_Orig(CpuContext c, IMemory m)
{
    PSMemory mem = (PSMemory) ((m));
    // Hold operand values from before each step so the PgxpCpu mirror calls can be given both the
    // inputs and the result.
    uint prev, lhs, rhs;

    // Double indirection: the word at 0x80124AA0 is itself an address, and the flag word is read
    // from that address.
    c.V0 = 0x80120000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V0 = mem.ReadU32(c.V0 + 0x4AA0u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4AA0u, c.V0);
    // The frame must be built before any call, because SetIntrMask_nfs4 and the dispatched targets
    // may use S0, S1 and RA.
    prev = c.SP;
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, prev);
    mem.WriteU32(c.SP + 24u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
    mem.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
    mem.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    c.V0 = mem.ReadU32(c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
    // S0 keeps the bit-24 mask (0x1000000) for the later re-checks inside the drain loop.
    c.S0 = 0x1000000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
    lhs = c.V0;
    rhs = c.S0;
    c.V0 = lhs & rhs;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, lhs, rhs);

    // Bit 24 set means there is no draining: V0 = 1 is the return value, and control goes straight
    // to the frame teardown.
    if (c.V0 != 0u) {
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
        // V0 = 1 here is overwritten by whatever SetIntrMask_nfs4 leaves in V0. That value is what
        // gets stored at 0x80124AC0.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x800EFF9Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetIntrMask_nfs4(c, m);
        // A0 takes the index at 0x80124AB4 and V1 takes the read index at 0x80124AB8. Equal values
        // mean the queue is empty.
        c.A0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 + 0x4AB4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x4AB4u, c.A0);
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 0x4AB8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4AB8u, c.V1);
        c.At = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);

        // Both branches store the SetIntrMask_nfs4 result at 0x80124AC0. Only the non-empty branch
        // goes on to drain.
        if (c.A0 == c.V1) {
            mem.WriteU32(c.At + 0x4AC0u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4AC0u, c.V0);
        } else {
            // Bit 24 is read again after the mask change. If it is now set, the drain loop is
            // skipped, but the mask is still restored below.
            mem.WriteU32(c.At + 0x4AC0u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4AC0u, c.V0);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x4AA0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4AA0u, c.V0);
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            lhs = c.V0;
            rhs = c.S0;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, lhs, rhs);

            // S1 = 0x4000000 selects bit 26 for the readiness wait. S0 is reloaded with the bit-24
            // mask that the loop condition uses.
            if (c.V0 == 0u) {
                c.S1 = 0x4000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                c.S0 = 0x1000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                // Each pass handles one entry at the read index. Interrupts.Poll runs first, so
                // interrupt work can happen between entries.
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 0x4AB8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4AB8u, c.V0);
                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 0x4AB4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4AB4u, c.V1);
                    // Computes (read + 1) & 0x3F, the slot after the current one, wrapping 63 to
                    // 0. Example: read 63, other index 0 gives 0 == 0, so this is the last pending
                    // entry.
                    prev = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 & 0x3Fu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x3F, c.V0, prev);

                    // Extra work happens only before the final pending entry of this drain.
                    if (c.V0 == c.V1) {
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32(c.V0 + 0x4998u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4998u, c.V0);
                        // When the word at 0x80124998 is zero, DMACallback_nfs4 is called with A0
                        // = 2 and A1 = 0. When it is non-zero, only A0 = 2 is set and no call is
                        // made.
                        if (c.V0 != 0u) {
                            c.A0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        } else {
                            c.A0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            c.RA = 0x800F001Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            DMACallback_nfs4(c, m);
                        }
                    }

                    // The word at 0x80124A94 is a pointer. The entry is not dispatched until bit
                    // 26 of the word it points to is set.
                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 0x4A94u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4A94u, c.V1);
                    c.V0 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    lhs = c.V0;
                    rhs = c.S1;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, lhs, rhs);

                    // If bit 26 is already set, there is no wait. Otherwise the loop spins,
                    // calling Interrupts.Poll on each pass. The loop never writes that word, so it
                    // relies on the poll or on memory side effects for progress.
                    if (c.V0 != 0u) {
                        c.A0 = 0x4000000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    } else {
                        c.A0 = 0x4000000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        do {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                            lhs = c.V0;
                            rhs = c.A0;
                            c.V0 = lhs & rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                        } while (c.V0 == 0u);
                    }

                    // The read index is loaded twice and each copy is multiplied by 3 and then
                    // shifted left by 5, giving idx * 96, the slot stride.
                    c.A1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = mem.ReadU32(c.A1 + 0x4AB8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x4AB8u, c.A1);
                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 0x4AB8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4AB8u, c.V1);
                    prev = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                    prev = c.A1;
                    c.V1 = c.A1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.A1;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
                    // Slot words sit at 0x80140000 + idx*96 minus 0xC4, 0xC0 and 0xBC. Example:
                    // idx 2 gives offset 192, so A0 comes from 0x80140000, the function from
                    // 0x8013FFFC, and A1 from 0x80140004.
                    c.A0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                    c.A0 = mem.ReadU32(c.A0 - 0xC0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0xC0u, c.A0);
                    c.A1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A1 = mem.ReadU32(c.A1 + 0x4AB8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x4AB8u, c.A1);
                    prev = c.V1;
                    c.V1 = c.V1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, prev);
                    prev = c.A1;
                    c.V0 = c.A1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.A1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                    c.A1 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    lhs = c.A1;
                    rhs = c.V0;
                    c.A1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                    c.A1 = mem.ReadU32(c.A1 - 0xBCu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 0xBCu, c.A1);
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    // V0 receives the slot's function address, read from base - 0xC4, which is the
                    // first word of the slot.
                    c.V0 = mem.ReadU32(c.V0 - 0xC4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xC4u, c.V0);
                    // RA is set to the guest return address before the indirect call, so the
                    // callee sees the value it would save or return to.
                    c.RA = 0x800F00C0u;
                    Dispatcher.Call(c, m, c.V0);

                    // After the call, the read index is re-read rather than kept in a register,
                    // because the callee may have changed memory. It then advances modulo 64 and
                    // is stored back.
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 0x4AB8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4AB8u, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 & 0x3Fu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x3F, c.V0, prev);
                    c.At = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At + 0x4AB8u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4AB8u, c.V0);
                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 0x4AB4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4AB4u, c.V1);
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 0x4AB8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4AB8u, c.V0);
                    // The loop leaves once the read index catches up with the index at 0x80124AB4.
                    // That index is re-read each pass, so entries added during a callback are also
                    // drained.
                    if (c.V1 == c.V0) {
                        break;
                    }
                    // Otherwise draining continues only while bit 24 stays clear. Setting it stops
                    // the loop with entries still pending.
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 0x4AA0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4AA0u, c.V0);
                    c.V0 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    lhs = c.V0;
                    rhs = c.S0;
                    c.V0 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, lhs, rhs);
                } while (c.V0 == 0u);
            }
        }

        // Restores the interrupt mask from the value saved at 0x80124AC0. This runs on both the
        // empty and the drained paths.
        c.A0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 + 0x4AC0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x4AC0u, c.A0);
        c.RA = 0x800F0128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetIntrMask_nfs4(c, m);
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 0x4AB4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4AB4u, c.V1);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x4AB8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4AB8u, c.V0);

        // The flagged call below is considered only when the queue is now empty and bit 24 is
        // still clear.
        if (c.V1 == c.V0) {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x4AA0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4AA0u, c.V0);
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V1 = 0x1000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);

            if (c.V0 == 0u) {
                // V1 = 0x80124994 is a flag word, and the word after it (0x80124998) is a function
                // address.
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                prev = c.V1;
                c.V1 = c.V1 + 0x4994u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x4994, c.V1, prev);
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);

                // A non-zero flag with a zero function address does nothing, and the flag is left
                // set.
                if (c.V0 != 0u) {
                    c.A0 = mem.ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 4u, c.A0);
                    // Clears the flag at 0x80124994 (V0 + 8) before calling. A second drain
                    // therefore does not repeat the call unless the flag is set again.
                    if (c.A0 == 0u) {
                        prev = c.V1;
                        c.V0 = c.V1 - 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-8), c.V0, prev);
                    } else {
                        prev = c.V1;
                        c.V0 = c.V1 - 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-8), c.V0, prev);
                        // Reads V0 as 0x8012498C, so the offset of +8 lands exactly on the flag
                        // word.
                        mem.WriteU32(c.V0 + 8u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8u, 0u);
                        c.RA = 0x800F0198u;
                        Dispatcher.Call(c, m, c.A0);
                    }
                }
            }
        }

        // Result is (other index - read index) & 0x3F, the pending count with wraparound. Example:
        // 5 and 62 give -57, and & 0x3F gives 7.
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x4AB4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4AB4u, c.V0);
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 0x4AB8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4AB8u, c.V1);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        // The mask keeps the count in 0..63, so the queue can never report 64 entries pending.
        prev = c.V0;
        c.V0 = c.V0 & 0x3Fu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x3F, c.V0, prev);
    }

    // Reloads RA, S1 and S0 from the frame and pops 32 bytes. Every path, including the early
    // bit-24 exit, passes through here.
    c.RA = mem.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
    c.S1 = mem.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
    c.S0 = mem.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    prev = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);
}

}
