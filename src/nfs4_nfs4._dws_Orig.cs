/*
 * Emulates a routine on CpuContext registers and PSMemory. It clamps the signed halfwords at A0+4
 * and A0+6 into ranges read from memory, stores them back, and turns their product into a count of
 * 32-bit words to send from the buffer at A1. It then waits for bit 0x04000000 through the pointer
 * at 2148663296+19092, with a timeout from _gpu_arm_timeout and _gpu_check_timeout. Next it writes
 * a header, the record's two words and the leftover words through the pointer at +19088, and sets
 * the pointers at +19092..+19104 for any whole 16-word blocks. V0 returns 0 on success or
 * 0xFFFFFFFF.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Register contract: A0 points at a record whose halfwords at +4 and +6 are clamped and whose
    /// words at +0 and +4 are sent, A1 points at the source words, and V0 carries the result. Each
    /// step is repeated to PgxpCpu only while Pgxp.CpuTracking is set, so that mirror stays in step
    /// with the real registers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _dws_Orig(CpuContext c, IMemory m)
    {
        // The direct cast throws InvalidCastException if any IMemory other than PSMemory is
        // passed.
        var b = (PSMemory)m;
        // A 48-byte frame is opened; offsets 16 to 40 hold S0–S5 and RA so these registers can be
        // reused and then restored at exit.
        uint __tmp = c.SP;
        c.SP -= 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, __tmp); }
        b.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // The record and buffer pointers are moved into S1 and S2 so they stay put across the
        // calls below, which take argument and return registers.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        b.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
        b.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40u, c.RA); }
        b.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36u, c.S5); }
        b.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
        b.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // RA receives a fixed return address before the call, as a MIPS jal would set it; control
        // still returns normally in C#.
        c.RA = 2148464404u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Arms the timeout that the wait loop below checks through _gpu_check_timeout.
        _gpu_arm_timeout(c, m);
        // The same halfword is read twice: A1 is sign-extended for the signed comparisons, while
        // V1 is zero-extended and only its low 16 bits are ever stored, so both give the same
        // stored value.
        c.A1 = (uint)(short)b.ReadU16(c.S1 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S1 + 4u, c.A1); }
        c.V1 = b.ReadU16(c.S1 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 4u, c.V1); }
        // A negative value clamps to 0.
        if ((int)c.A1 < 0)
        {
            c.S5 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        }
        else
        {
            c.S5 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
            // The upper limit is a signed halfword at 2148663296+18832; if it is below the value,
            // A0 takes the limit. Example: value 400 with limit 320 gives 320, and value -5 gives
            // 0.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = (uint)(short)b.ReadU16(c.V0 + 18832u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 18832u, c.V0); }
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = b.ReadU16(c.V1 + 18832u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 + 18832u, c.V1); }
            uint __s_27, __s_28;
            c.V0 = ((int)(__s_27 = c.V0) < (int)(__s_28 = c.A1)) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, __s_27, __s_28); }
            if (c.V0 != 0) {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
            }
        }
        // Same clamp for the halfword at +6, against the signed limit at 2148663296+18834.
        c.A1 = (uint)(short)b.ReadU16(c.S1 + 6u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S1 + 6u, c.A1); }
        c.V1 = b.ReadU16(c.S1 + 6u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 6u, c.V1); }
        if ((int)c.A1 < 0)
        {
            // The clamped first value is written back before A0 is reused for the second one.
            b.WriteU16(c.S1 + 4u, (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S1 + 4u, c.A0); }
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            uint __d_1;
            // With the second value clamped to 0, V0 is 0 and the product below is 0.
            c.V0 = (__d_1 = c.A0) << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, __d_1); }
        }
        else
        {
            b.WriteU16(c.S1 + 4u, (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S1 + 4u, c.A0); }
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
            // The clamped second value goes into the upper 16 bits of V0, so the arithmetic shift
            // after the branch gets it back sign-extended.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = (uint)(short)b.ReadU16(c.V0 + 18834u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 18834u, c.V0); }
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = b.ReadU16(c.V1 + 18834u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 + 18834u, c.V1); }
            uint __s_29, __s_30;
            c.V0 = ((int)(__s_29 = c.V0) < (int)(__s_30 = c.A1)) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, __s_29, __s_30); }
            if (c.V0 == 0)
            {
                uint __d_2;
                c.V0 = (__d_2 = c.A0) << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, __d_2); }
            }
            else
            {
                // The first shift is replaced: when the limit is below the value, A0 takes the
                // limit and is shifted again.
                uint __d_3;
                c.V0 = (__d_3 = c.A0) << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, __d_3); }
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
                uint __d_4;
                c.V0 = (__d_4 = c.A0) << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, __d_4); }
            }
        }
        // The clamped first value is reloaded from the record, so the product uses the stored,
        // clamped pair.
        c.V1 = (uint)(short)b.ReadU16(c.S1 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 4u, c.V1); }
        uint __o_14 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __o_14); }
        {
            // A signed 64-bit multiply split into LO and HI the way MIPS mult does. Only LO is
            // used later; two clamped halfwords of at most 32767 each give at most 1073676289,
            // which fits.
            var __m_14_a = (long)(int)c.V1;
            var __m_14_b = (long)(int)c.V0;
            var __m_14_lo = unchecked((uint)(__m_14_a * __m_14_b));
            var __m_14_hi = unchecked((uint)((ulong)(__m_14_a * __m_14_b) >> 32));
            c.LO = __m_14_lo;
            c.HI = __m_14_hi;
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); }
        }
        // The record now holds the clamped pair at +4 and +6.
        b.WriteU16(c.S1 + 6u, (ushort)c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S1 + 6u, c.A0); }
        c.A2 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(6, c.A2, c.LO); }
        // Computes (product+1)/2, truncated toward zero by adding the sign bit before the
        // arithmetic shift. For a non-negative product this rounds up: 15 becomes 16 and then 8
        // words, and 0 becomes 1 and then 0 words.
        c.V1 = c.A2 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 6, 1, c.V1, c.A2); }
        c.V0 = c.V1 >> 31;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 31, c.V0, c.V1); }
        uint __o_15 = c.V1;
        c.V1 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __o_15, c.V0); }
        c.A0 = (uint)((int)c.V1 >> 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 3, 1, c.A0, c.V1); }
        // A word count of 0, for example when either halfword clamped to 0, skips every write and
        // returns 0xFFFFFFFF.
        if ((int)c.A0 > 0)
        {
            // Splits the count into whole 16-word blocks (S4) and a remainder (S0). V1>>5 equals
            // count>>4 because V1 is about twice the count. Example: a count of 40 has V1 of 81,
            // giving S4 = 2 and S0 = 40 − 32 = 8.
            c.S0 = (uint)((int)c.V1 >> 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 3, 5, c.S0, c.V1); }
            c.V1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 16, c.V1); }
            {
                uint __d_5;
                c.V0 = (__d_5 = c.V1) << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, __d_5); }
            }
            c.S0 = c.A0 - c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 4, 2, c.S0, c.A0, c.V0); }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The word at +19092 is a pointer, and the word it points to is tested for bit
            // 0x04000000. If the bit is already set, the wait loop is skipped.
            c.V0 = b.ReadU32(c.V0 + 19092u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 19092u, c.V0); }
            c.S4 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 3, c.S4); }
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            c.V1 = 67108864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            {
                uint __l_31, __r_31;
                c.V0 = (__l_31 = c.V0) & (__r_31 = c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, __l_31, __r_31); }
            }
            bool __ready = true;
            if (c.V0 != 0)
            {
                c.A0 = 2684354560u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            }
            else
            {
                c.A0 = 2684354560u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.S3 = 67108864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
                // Each pass runs Interrupts.Poll so pending interrupts are served while spinning.
                // A nonzero V0 from _gpu_check_timeout ends the wait with V0 = 0xFFFFFFFF and
                // __ready false, so none of the writes below happen.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.RA = 2148464636u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    _gpu_check_timeout(c, m);
                    if (c.V0 != 0)
                    {
                        c.V0 = 4294967295u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        __ready = false;
                        break;
                    }
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = b.ReadU32(c.V0 + 19092u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 19092u, c.V0); }
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                    uint __l_32, __r_32;
                    // The bit is tested again; the loop exits with A0 already holding the header
                    // 0xA0000000.
                    c.V0 = (__l_32 = c.V0) & (__r_32 = c.S3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 19, c.V0, __l_32, __r_32); }
                    c.A0 = 2684354560u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    if (c.V0 != 0) break;
                }
            }
            if (__ready)
            {
                // Before the header, 0x04000000 is written through the +19092 pointer and
                // 0x01000000 through the +19088 pointer.
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = b.ReadU32(c.V1 + 19092u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 19092u, c.V1); }
                c.V0 = 67108864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                b.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = b.ReadU32(c.V1 + 19088u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 19088u, c.V1); }
                c.V0 = 16777216u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                b.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = b.ReadU32(c.V0 + 19088u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 19088u, c.V0); }
                // The header is 0xA0000000, or 0xB0000000 when S5 is nonzero.
                if (c.S5 != 0)
                {
                    c.A0 = 2952790016u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                }
                b.WriteU32(c.V0, c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0, c.A0); }
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = b.ReadU32(c.V1 + 19088u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 19088u, c.V1); }
                // The record's word at +0 follows the header, then its word at +4. That second
                // word packs both clamped halfwords exactly as stored.
                c.V0 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                b.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = b.ReadU32(c.V1 + 19088u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 19088u, c.V1); }
                c.V0 = b.ReadU32(c.S1 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 4u, c.V0); }
                // S0 is decremented once before the test, so the loop runs exactly the remainder
                // count of times; a remainder of 0 becomes 0xFFFFFFFF and skips it.
                uint __o_17 = c.S0;
                c.S0 = c.S0 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -1, c.S0, __o_17); }
                b.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.S0 != c.V0)
                {
                    c.A0 = 4294967295u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    // Each pass sends one word from S2 and advances S2 by 4. Example: with a
                    // remainder of 8, eight words go out and S2 ends 32 bytes further on, at the
                    // start of the block part.
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V1 = b.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2, c.V1); }
                        uint __o_18 = c.S2;
                        c.S2 = c.S2 + 4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 4, c.S2, __o_18); }
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 + 19088u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 19088u, c.V0); }
                        uint __o_19 = c.S0;
                        c.S0 = c.S0 - 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -1, c.S0, __o_19); }
                        b.WriteU32(c.V0, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0, c.V1); }
                    } while (c.S0 != c.A0);
                }
                // With no whole blocks, nothing more is written.
                if (c.S4 == 0)
                {
                    c.V1 = 67108864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                }
                else
                {
                    // Block path: writes 0x04000002 through +19092 and the buffer address S2
                    // through +19096. It then writes (S4<<16)|16 through +19100, holding the block
                    // count in the high half and the block size of 16 words in the low half, and
                    // 0x01000201 through +19104. Example: S4 = 2 writes 0x00020010.
                    c.V1 = 67108864u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = b.ReadU32(c.V0 + 19092u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 19092u, c.V0); }
                    uint __l_35, __r_35;
                    c.V1 = (__l_35 = c.V1) | (__r_35 = 2u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)2, c.V1, __l_35); }
                    b.WriteU32(c.V0, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0, c.V1); }
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = b.ReadU32(c.V0 + 19096u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 19096u, c.V0); }
                    c.A0 = 16777216u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    b.WriteU32(c.V0, c.S2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.V0, c.S2); }
                    uint __d_22;
                    c.V0 = (__d_22 = c.S4) << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 20, 16, c.V0, __d_22); }
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V1 = b.ReadU32(c.V1 + 19100u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 19100u, c.V1); }
                    uint __l_36, __r_36;
                    c.V0 = (__l_36 = c.V0) | (__r_36 = 16u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)16, c.V0, __l_36); }
                    b.WriteU32(c.V1, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = b.ReadU32(c.V0 + 19104u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 19104u, c.V0); }
                    uint __l_37, __r_37;
                    c.A0 = (__l_37 = c.A0) | (__r_37 = 513u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)513, c.A0, __l_37); }
                    b.WriteU32(c.V0, c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0, c.A0); }
                }
                // V0 = 0 on success, with or without whole blocks.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
        }
        else
        {
            // The non-positive count path returns 0xFFFFFFFF without touching the pointers; the
            // clamped halfwords were still written back to the record.
            c.S0 = (uint)((int)c.V1 >> 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 3, 5, c.S0, c.V1); }
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        // Restores RA and S0–S5 from the frame and pops the 48 bytes. V0 is not among them, so the
        // result reaches the caller.
        c.RA = b.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40u, c.RA); }
        c.S5 = b.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36u, c.S5); }
        c.S4 = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
        c.S3 = b.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        c.S2 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        __tmp = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, __tmp); }
    }
}
