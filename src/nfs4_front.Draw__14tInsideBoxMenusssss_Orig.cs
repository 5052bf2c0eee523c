/*
 * Draws a five-row window of menu entries around the index held in the word at offset 8 of the
 * object passed in A0, and slides the rows whenever that index changes. On entry it compares that
 * index with the copy kept at offset 108. On a change it seeds a signed offset at 110 with ±24 and
 * a step at 112 with ∓4. Each call then adds the step and clamps the offset at zero. For each row
 * with a non-negative index and a non-null entry in the word array at offset 16, it makes two
 * Dispatcher calls through routine addresses read from a table the entry points to. The arguments
 * in A1 to A3 and the halfword at SP+72 are kept sign-extended in S5, S4, S3 and S6 across the
 * loop, and RA and S0 to S6 are saved in a 56-byte frame and restored at the end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Takes the menu object in A0, three more values in A1 to A3 and one in the caller's first
    /// stack argument slot; its effects are the writes to offsets 108, 110 and 112 of the object
    /// and up to two dispatched calls per row.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__14tInsideBoxMenusssss_Orig(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        PSMemory b = (PSMemory)m;
        uint sp_0 = c.SP;
        // Frame layout: SP+16 holds the stack-passed fifth argument for the second call, SP+24 to
        // SP+51 hold S0 to S6, and SP+52 holds RA; the epilogue reads back from the same offsets,
        // so both must change together.
        c.SP = c.SP - 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, sp_0);
        // Each PgxpCpu call repeats the step just done, using register numbers (16 to 22 are S0 to
        // S6, 29 is SP, 31 is RA), and runs only while Pgxp.CpuTracking is set.
        b.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        // S0 keeps the object pointer for the whole call because A0 is reused as an argument to
        // the dispatched routines.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        b.WriteU32(c.SP + 52u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
        b.WriteU32(c.SP + 48u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48u, c.S6);
        b.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
        b.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        b.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        b.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        b.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        // V0 is the index last seen (offset 108, sign-extended) and V1 the current index (word at
        // offset 8); when they are equal the slide state at 110 and 112 is left untouched.
        c.V0 = (uint)(short)b.ReadU16(c.S0 + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 108u, c.V0);
        c.V1 = b.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
        // SP+72 is 16 bytes above the caller's SP, the first stack-passed argument; it is read
        // zero-extended here and sign-extended where it is used.
        c.S6 = b.ReadU16(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(22, c.SP + 72u, c.S6);
        if (c.V1 == c.V0)
        {
            uint addr_0 = c.V0;
            uint s_0 = c.V1;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, addr_0, s_0);
        }
        else
        {
            uint addr_0 = c.V0;
            uint s_0 = c.V1;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, addr_0, s_0);
            // V0 is zero when the last-seen index is not below the current one, that is, when the
            // index went down.
            if (c.V0 == 0u)
            {
                // Index went down: the offset starts at -24 (stored as halfword 0xFFE8) with step
                // +4, so rows start one 24-unit row pitch away and reach rest after six calls.
                c.V0 = 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 4294967272u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU16(c.S0 + 110u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 110u, c.V0);
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // Index went up: the offset starts at +24 with step -4 (0xFFFC), again six calls
                // to reach zero.
                c.V0 = 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU16(c.S0 + 110u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 110u, c.V0);
                c.V0 = 4294967292u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            b.WriteU16(c.S0 + 112u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 112u, c.V0);
            c.V0 = b.ReadU16(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8u, c.V0);
            // Storing the new index means later calls see no change until the index moves again.
            b.WriteU16(c.S0 + 108u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 108u, c.V0);
        }
        // V0 is the offset sign-extended for the zero test; A0 is the same bits zero-extended for
        // the addition below.
        c.V0 = (uint)(short)b.ReadU16(c.S0 + 110u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 110u, c.V0);
        c.A0 = b.ReadU16(c.S0 + 110u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 110u, c.A0);
        if (c.V0 == 0u)
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.V0 = b.ReadU16(c.S0 + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 112u, c.V0);
            c.V1 = (uint)(short)b.ReadU16(c.S0 + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 112u, c.V1);
            uint addr_1 = c.A0;
            uint t_0 = c.V0;
            // Both halfwords are zero-extended, so the 32-bit sum can carry past bit 15; only the
            // low 16 bits are stored. Example: offset 24 plus step 0xFFFC gives 0x10014, stored as
            // 20.
            c.V0 = addr_1 + t_0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, addr_1, t_0);
            if ((int)c.V1 >= 0)
            {
                b.WriteU16(c.S0 + 110u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 110u, c.V0);
            }
            else
            {
                b.WriteU16(c.S0 + 110u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 110u, c.V0);
                uint addr_2 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, addr_2);
                // With a negative step the offset counts down from +24, and bit 15 set in the
                // stored value means it passed below zero, so it is clamped to 0. Example: 4 plus
                // 0xFFFC stores 0; 2 plus 0xFFFC would store -2 and be clamped.
                if ((int)c.V0 < 0)
                {
                    b.WriteU16(c.S0 + 110u, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 110u, 0u);
                }
            }
            c.V0 = (uint)(short)b.ReadU16(c.S0 + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 112u, c.V0);
            // With a positive step the offset counts up from -24 and is clamped to 0 once it
            // becomes greater than zero.
            if ((int)c.V0 <= 0)
            {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }
            else
            {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.V0 = (uint)(short)b.ReadU16(c.S0 + 110u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 110u, c.V0);
                if ((int)c.V0 > 0)
                {
                    uint r_0 = c.A1;
                    c.V0 = c.A1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, r_0);
                    b.WriteU16(c.S0 + 110u, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 110u, 0u);
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                }
            }
        }
        // The low halfwords of A1, A2 and A3 are sign-extended into saved registers so they
        // survive the dispatched calls; S4 with S6 sets each row's base position, while S5 and S3
        // go unchanged to the second call.
        uint acc_0 = c.A1;
        c.V0 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, acc_0);
        uint r_1 = c.V0;
        c.S5 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(21, 2, 16, c.S5, r_1);
        uint r_2 = c.A2;
        c.V0 = c.A2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, r_2);
        uint r_3 = c.V0;
        c.S4 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 16, c.S4, r_3);
        uint r_4 = c.A3;
        c.V0 = c.A3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 16, c.V0, r_4);
        uint r_5 = c.V0;
        c.S3 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 16, c.S3, r_5);
        // S1 runs from 0 to 4, one pass per row; the row's index is the current index plus S1
        // minus 2, so the current entry is handled in the middle pass.
        do
        {
            // Pending interrupts are polled once at the top of every pass.
            Interrupts.Poll(c, m);
            c.V1 = b.ReadU16(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 8u, c.V1);
            uint addr_0 = c.S1;
            c.V0 = c.S1 - 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)(-2), c.V0, addr_0);
            uint t_2 = c.V1;
            uint t_3 = c.V0;
            c.V1 = t_2 + t_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_2, t_3);
            uint r_6 = c.S1;
            c.V0 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, r_6);
            uint r_7 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, r_7);
            uint t_4 = c.V0;
            c.V0 = ((int)c.V0 < 4) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)4, c.V0, t_4);
            // S2 keeps the row index in a saved register so it can be rebuilt after the first
            // dispatched call.
            if (c.V0 != 0u)
            {
                c.S2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
            }
            else
            {
                c.S2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
                uint r_8 = c.V1;
                c.V0 = c.V1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, r_8);
                uint r_9 = c.V0;
                // Only on the last pass, the word at S0+12 plus four times the row index is
                // checked, with the index sign-extended and scaled by shifting left 16 then right
                // 14. A zero word ends the loop at once, so that row is never drawn. Example:
                // current index 3 gives row index 5 and reads offset 32.
                c.V0 = (uint)((int)c.V0 >> 14);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, r_9);
                uint r_10 = c.V0;
                uint r_11 = c.S0;
                c.V0 = r_10 + r_11;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, r_10, r_11);
                c.V0 = b.ReadU32(c.V0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12u, c.V0);
                if (c.V0 == 0u) break;
            }
            uint r_12 = c.V1;
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, r_12);
            uint r_13 = c.V0;
            c.A1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, r_13);
            // Rows with a negative index, such as the first two when the current index is 0, draw
            // nothing; only the counter advances.
            if ((int)c.A1 < 0)
            {
                uint r_14 = c.A1;
                c.V0 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, r_14);
            }
            else
            {
                uint r_15 = c.A1;
                c.V0 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, r_15);
                uint r_16 = c.S0;
                uint r_17 = c.V0;
                c.V0 = r_16 + r_17;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, r_16, r_17);
                // The entry pointer comes from the array of words at offset 16, one per index; a
                // null pointer skips the row.
                c.A0 = b.ReadU32(c.V0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 16u, c.A0);
                if (c.A0 != 0u)
                {
                    uint addr_1 = c.S1;
                    c.V0 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)1, c.V0, addr_1);
                    // The word at offset 24 of the entry points to a table. The signed halfword at
                    // table+80 is added to the entry pointer to form A0, and the word at table+84
                    // is the routine that is called.
                    c.V0 = b.ReadU32(c.A0 + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 24u, c.V0);
                    uint addr_3 = c.V0;
                    c.A2 = c.V0 + 80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)80, c.A2, addr_3);
                    c.V0 = (uint)(short)b.ReadU16(c.V0 + 80u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 80u, c.V0);
                    c.V1 = (uint)(short)b.ReadU16(c.S0 + 110u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 110u, c.V1);
                    // While a slide is running (offset nonzero) A1 is 0; otherwise A1 is 1 only
                    // when the row index equals the word at offset 8. The XOR followed by an
                    // unsigned compare against 1 computes that equality.
                    if (c.V1 != 0u)
                    {
                        uint t_5 = c.A0;
                        uint t_6 = c.V0;
                        c.A0 = t_5 + t_6;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t_5, t_6);
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    }
                    else
                    {
                        uint t_7 = c.A0;
                        uint t_8 = c.V0;
                        c.A0 = t_7 + t_8;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t_7, t_8);
                        c.V0 = b.ReadU32(c.S0 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
                        uint t_9 = c.A1;
                        uint t_10 = c.V0;
                        c.V0 = t_9 ^ t_10;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 2, c.V0, t_9, t_10);
                        uint t_11 = c.V0;
                        c.A1 = ((uint)c.V0 < 1u) ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 2, (ushort)1, c.A1, t_11);
                    }
                    c.V0 = b.ReadU32(c.A2 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4u, c.V0);
                    // RA is set to the return address before Dispatcher.Call runs the routine
                    // whose address is in V0; after the call the code takes the index from S2 and
                    // the object from S0 rather than from argument registers.
                    c.RA = 2147602916u;
                    Dispatcher.Call(c, m, c.V0);
                    uint r_18 = c.S2;
                    c.V0 = c.S2 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, r_18);
                    uint r_19 = c.V0;
                    c.A1 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, r_19);
                    uint r_20 = c.A1;
                    c.V0 = c.A1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, r_20);
                    uint r_21 = c.S0;
                    uint r_22 = c.V0;
                    c.V0 = r_21 + r_22;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, r_21, r_22);
                    // The entry pointer is reloaded, and the table's halfword at +48 and word at
                    // +52 form the second call, following the same adjust-and-call pattern as +80
                    // and +84.
                    c.A0 = b.ReadU32(c.V0 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 16u, c.A0);
                    c.V0 = b.ReadU32(c.A0 + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 24u, c.V0);
                    uint addr_2 = c.V0;
                    c.T0 = c.V0 + 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)48, c.T0, addr_2);
                    c.V1 = (uint)(short)b.ReadU16(c.V0 + 48u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 48u, c.V1);
                    // The row position is S4 + S6 + (S1 - 1) * 24 + offset, with the multiply done
                    // as shift, add and shift. Example: S4 = 40, S6 = 10 and offset 0 give 26 for
                    // S1 = 0 and 122 for S1 = 4.
                    uint r_23 = c.S1;
                    c.V0 = c.S1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, r_23);
                    uint r_24 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, r_24);
                    uint r_25 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, r_25);
                    uint t_12 = c.A0;
                    uint t_13 = c.V1;
                    c.A3 = t_12 + t_13;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 4, 3, c.A3, t_12, t_13);
                    uint r_26 = c.S6;
                    c.A0 = c.S6 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 22, 16, c.A0, r_26);
                    uint r_27 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, r_27);
                    uint t_14 = c.S4;
                    uint t_15 = c.A0;
                    c.A0 = t_14 + t_15;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 20, 4, c.A0, t_14, t_15);
                    uint r_28 = c.V0;
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r_28);
                    uint r_29 = c.V1;
                    uint r_30 = c.V0;
                    c.V1 = r_29 + r_30;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r_29, r_30);
                    uint r_31 = c.V1;
                    c.V1 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, r_31);
                    c.V0 = (uint)(short)b.ReadU16(c.S0 + 110u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 110u, c.V0);
                    uint t_16 = c.A0;
                    uint t_17 = c.V1;
                    c.A0 = t_16 + t_17;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, t_16, t_17);
                    uint t_18 = c.V0;
                    uint t_19 = c.A0;
                    c.A0 = t_18 + t_19;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, t_18, t_19);
                    // A2 gets the row position plus 5 in both branches. The word at SP+16 is the
                    // fifth argument: 0 during a slide, otherwise the same current-row flag used
                    // for the first call.
                    if (c.V0 != 0u)
                    {
                        uint t_20 = c.A0;
                        c.A2 = c.A0 + 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 4, (short)5, c.A2, t_20);
                        b.WriteU32(c.SP + 16u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    }
                    else
                    {
                        uint t_21 = c.A0;
                        c.A2 = c.A0 + 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 4, (short)5, c.A2, t_21);
                        c.V0 = b.ReadU32(c.S0 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
                        uint t_22 = c.A1;
                        uint t_23 = c.V0;
                        c.V0 = t_22 ^ t_23;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 2, c.V0, t_22, t_23);
                        uint t_24 = c.V0;
                        c.V0 = ((uint)c.V0 < 1u) ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, t_24);
                        b.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    }
                    // The second call receives the adjusted entry in A0, S5 in A1, the row
                    // position plus 5 in A2, S3 in A3 and the flag at SP+16.
                    c.A0 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
                    c.A1 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                    c.V0 = b.ReadU32(c.T0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4u, c.V0);
                    c.A3 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
                    c.RA = 2147603068u;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            // The counter is incremented and compared as a sign-extended halfword, so the loop
            // ends after the pass with S1 = 4.
            uint addr_4 = c.S1;
            c.V0 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)1, c.V0, addr_4);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            uint r_32 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, r_32);
            uint r_33 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, r_33);
            uint t_25 = c.V0;
            c.V0 = ((int)c.V0 < 5) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)5, c.V0, t_25);
        } while (c.V0 != 0u);
        // The epilogue restores RA and S0 to S6 from the frame and releases the 56 bytes; the
        // early exit on the last pass also arrives here.
        c.RA = b.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA);
        c.S6 = b.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48u, c.S6);
        c.S5 = b.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
        c.S4 = b.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        c.S3 = b.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = b.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        uint r_34 = c.SP;
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, r_34);
    }
}
