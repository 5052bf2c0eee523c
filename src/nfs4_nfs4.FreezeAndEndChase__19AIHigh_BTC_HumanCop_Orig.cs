using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Ends the chase for the object passed in A0, unless its word at offset 28 is nonzero.
        /// Otherwise it draws two rolls, moves seven steps either way from the spot
        /// FindRandomBarrierFreeArea returns, stores that spot and calls NewStage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FreezeAndEndChase__19AIHigh_BTC_HumanCop_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;

            // 32-byte frame. S0, S1, S2 and RA are saved at SP+16..28 and restored from the same
            // slots before return, so callees may change these registers.
            uint __prevSp = c.SP;
            c.SP = c.SP - 32u;
            // PGXP: addi tracking (internal)
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, __prevSp);
            psm.WriteU32(c.SP + 24u, c.S2); // sw
            // PGXP: sw tracking (internal)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // S2 keeps the object pointer across all three calls, since A0 is reused for their
            // arguments.
            c.S2 = c.A0;
            // PGXP: move tracking (internal)
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            psm.WriteU32(c.SP + 28u, c.RA); // sw
            // PGXP: sw tracking (internal)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            psm.WriteU32(c.SP + 20u, c.S1); // sw
            // PGXP: sw tracking (internal)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            psm.WriteU32(c.SP + 16u, c.S0); // sw
            // PGXP: sw tracking (internal)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.V0 = psm.ReadU32(c.S2 + 28u); // lw
            // PGXP: lw tracking (internal)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 28u, c.V0);
            // A nonzero word at offset 28 skips all work; only the saved registers are restored
            // and the frame released.
            if (c.V0 != 0u)
            {
                c.A2 = 16711680u;
                // PGXP: lui tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            }
            else
            {
                c.A2 = 16711680u;
                // PGXP: lui tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.V1 = 2148794368u;
                // PGXP: lui tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Random step: the seed at -7212 times the multiplier at -7204 gives the next
                // value. The full product goes to -7208, and its low 16 bits become the new seed
                // at -7212.
                c.V1 = psm.ReadU32(c.V1 - 7212u); // lw
                // PGXP: lw tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7212u, c.V1);
                c.A1 = 2148794368u;
                // PGXP: lui tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = psm.ReadU32(c.A1 - 7204u); // lw
                // PGXP: lw tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 7204u, c.A1);
                {
                    uint __lhs = c.V1;
                    uint __rhs = c.A1;
                    // Signed 32x32 multiply into 64 bits. Only LO is read afterwards, so anything
                    // above 32 bits is dropped.
                    long __res = (long)(int)__lhs * (long)(int)__rhs;
                    c.LO = (uint)__res;
                    c.HI = (uint)((ulong)__res >> 32);
                    // PGXP: mult tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 5, c.HI, c.LO, __lhs, __rhs, true);
                }
                {
                    uint __lhs = c.A2;
                    c.A2 = __lhs | 65280u;
                    // PGXP: ori tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, unchecked((ushort)65280), c.A2, __lhs);
                }
                c.V1 = c.LO;
                // PGXP: mflo tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                c.A0 = c.V1 & 65535u;
                // PGXP: andi tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 3, unchecked((ushort)65535), c.A0, c.V1);
                c.At = 2148794368u;
                // PGXP: lui tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 7208u, c.V1); // sw
                // PGXP: sw tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7208u, c.V1);
                {
                    // Masking with 0xFFFF00 and shifting right by 8 takes bits 8 to 23 of the
                    // product as a 16-bit sample, 0 to 65535.
                    uint __lhs = c.V1;
                    uint __rhs = c.A2;
                    c.V1 = __lhs & __rhs;
                    // PGXP: and tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, __lhs, __rhs);
                }
                {
                    uint __lhs = c.V1;
                    c.V1 = c.V1 >> 8;
                    // PGXP: srl tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8, c.V1, __lhs);
                }
                {
                    uint __lhs = c.V1;
                    // Computes sample * 1000 by shifts and adds: (s*32 - s)*4 + s = 125s, then *8
                    // = 1000s. The >> 16 then scales it to 0..999. For example, sample 32768 gives
                    // 32768000 >> 16 = 500. The largest product, 65535000, still fits in 32 bits.
                    c.V0 = c.V1 << 5;
                    // PGXP: sll tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, __lhs);
                }
                {
                    uint __lhs = c.V0;
                    uint __rhs = c.V1;
                    c.V0 = __lhs - __rhs;
                    // PGXP: sub tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __lhs, __rhs);
                }
                {
                    uint __lhs = c.V0;
                    c.V0 = c.V0 << 2;
                    // PGXP: sll tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __lhs);
                }
                {
                    uint __lhs = c.V0;
                    uint __rhs = c.V1;
                    c.V0 = __lhs + __rhs;
                    // PGXP: add tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs);
                }
                {
                    uint __lhs = c.V0;
                    c.V0 = c.V0 << 3;
                    // PGXP: sll tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, __lhs);
                }
                {
                    uint __lhs = c.V0;
                    c.V0 = c.V0 >> 16;
                    // PGXP: srl tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16, c.V0, __lhs);
                }
                {
                    uint __lhs = c.V0;
                    // A roll below 500 (half of 0..999) makes S0 = 1, otherwise S0 = -1. S0 is the
                    // direction sign used for the offset and passed to NewStage.
                    c.V0 = (__lhs < 500u) ? 1u : 0u;
                    // PGXP: sltiu tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)500), c.V0, __lhs);
                }
                c.At = 2148794368u;
                // PGXP: lui tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 7212u, c.A0); // sw
                // PGXP: sw tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 7212u, c.A0);
                if (c.V0 == 0u)
                {
                    c.S0 = 4294967295u;
                    // PGXP: const tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                }
                else
                {
                    // S0 ends as 1 in this branch; the -1 written first is overwritten.
                    c.S0 = 4294967295u;
                    // PGXP: const tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    c.S0 = 1u;
                    // PGXP: const tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                }
                {
                    // The second roll multiplies the seed just produced (A0) by the multiplier
                    // still held in A1, so the sequence advances twice on each pass.
                    uint __lhs = c.A0;
                    uint __rhs = c.A1;
                    long __res = (long)(int)__lhs * (long)(int)__rhs;
                    c.LO = (uint)__res;
                    c.HI = (uint)((ulong)__res >> 32);
                    // PGXP: mult tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 5, c.HI, c.LO, __lhs, __rhs, true);
                }
                c.V1 = c.LO;
                // PGXP: mflo tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                c.V0 = c.V1 & 65535u;
                // PGXP: andi tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)65535), c.V0, c.V1);
                c.At = 2148794368u;
                // PGXP: lui tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                psm.WriteU32(c.At - 7208u, c.V1); // sw
                // PGXP: sw tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7208u, c.V1);
                {
                    uint __lhs = c.V1;
                    uint __rhs = c.A2;
                    c.V1 = __lhs & __rhs;
                    // PGXP: and tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, __lhs, __rhs);
                }
                {
                    uint __lhs = c.V1;
                    c.V1 = c.V1 >> 8;
                    // PGXP: srl tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8, c.V1, __lhs);
                }
                c.At = 2148794368u;
                // PGXP: lui tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                // The stored seed is masked to 16 bits, so it is always below 65536.
                psm.WriteU32(c.At - 7212u, c.V0); // sw
                // PGXP: sw tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7212u, c.V0);
                {
                    uint __lhs = c.V1;
                    c.V0 = c.V1 << 5;
                    // PGXP: sll tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, __lhs);
                }
                {
                    uint __lhs = c.V0;
                    uint __rhs = c.V1;
                    c.V0 = __lhs - __rhs;
                    // PGXP: sub tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __lhs, __rhs);
                }
                {
                    uint __lhs = c.V0;
                    c.V0 = c.V0 << 2;
                    // PGXP: sll tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __lhs);
                }
                {
                    uint __lhs = c.V0;
                    uint __rhs = c.V1;
                    c.V0 = __lhs + __rhs;
                    // PGXP: add tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs);
                }
                {
                    uint __lhs = c.V0;
                    c.V0 = c.V0 << 3;
                    // PGXP: sll tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, __lhs);
                }
                {
                    uint __lhs = c.V0;
                    c.V0 = c.V0 >> 16;
                    // PGXP: srl tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16, c.V0, __lhs);
                }
                {
                    uint __lhs = c.V0;
                    // A roll below 750 (three quarters of the range) lets S1 depend on the word at
                    // -10164. Otherwise S1 stays 0.
                    c.V0 = (__lhs < 750u) ? 1u : 0u;
                    // PGXP: sltiu tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)750), c.V0, __lhs);
                }
                if (c.V0 == 0u)
                {
                    c.S1 = 0u;
                    // PGXP: move tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                }
                else
                {
                    c.S1 = 0u;
                    // PGXP: move tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    c.V0 = 2148794368u;
                    // PGXP: lui tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = psm.ReadU32(c.V0 - 10164u); // lw
                    // PGXP: lw tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10164u, c.V0);
                    {
                        uint __lhs = c.V0;
                        // The XOR result is zero only when the word at -10164 equals 4. So the
                        // unsigned compare against zero sets S1 to 1 for any other value and to 0
                        // for 4.
                        c.V0 = (__lhs ^ 4u);
                        // PGXP: ori tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)4), c.V0, __lhs);
                    }
                    {
                        uint __lhs = c.S1;
                        uint __rhs = c.V0;
                        c.S1 = (__lhs < __rhs ? 1u : 0u);
                        // PGXP: sltu tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(17, 17, 2, c.S1, __lhs, __rhs);
                    }
                }
                c.V0 = psm.ReadU32(c.S2); // lw
                // PGXP: lw tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                c.A0 = 2148794368u;
                // PGXP: lui tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = psm.ReadU32(c.A0 - 10092u); // lw
                // PGXP: lw tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10092u, c.A0);
                c.A1 = (uint)(short)psm.ReadU16(c.V0 + 8u); // lh
                // PGXP: lh tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 8u, c.A1);
                // RA is loaded before each call because the callee may save or read it. The
                // caller's RA comes back from the frame at the end.
                c.RA = 2147867776u;
                // PGXP: const tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Reads the curve value at the pursuer's current signed halfword position. A
                // result of 66 or more forces S1 to 1 below, whatever the second roll gave, unless
                // the word at -10164 is 4.
                Get__25AIDataRecord_TrackCurve_ti(c, m);
                {
                    uint __lhs = c.V0;
                    c.V0 = ((int)__lhs < 66) ? 1u : 0u;
                    // PGXP: slti tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(ushort)66), c.V0, __lhs);
                }
                if (c.V0 != 0u)
                {
                    c.A0 = c.S2;
                    // PGXP: move tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                }
                else
                {
                    c.A0 = c.S2;
                    // PGXP: move tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.V1 = 2148794368u;
                    // PGXP: lui tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = psm.ReadU32(c.V1 - 10164u); // lw
                    // PGXP: lw tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 10164u, c.V1);
                    c.V0 = 4u;
                    // PGXP: const tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.S1 = 1u;
                        // PGXP: const tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    }
                }
                c.V0 = psm.ReadU32(c.S2); // lw
                // PGXP: lw tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                c.A2 = 100u;
                // PGXP: const tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A1 = (uint)(short)psm.ReadU16(c.V0 + 8u); // lh
                // PGXP: lh tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 8u, c.A1);
                c.A3 = 1u;
                // PGXP: const tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.RA = 2147867832u;
                // PGXP: const tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Called with (this, current position, 100, 1). The position returned in V0 is the
                // base for the seven-step offset.
                FindRandomBarrierFreeArea__19AIHigh_BTC_HumanCopiii(c, m);
                c.V1 = psm.ReadU32(c.S2 + 100u); // lw
                // PGXP: lw tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 100u, c.V1);
                {
                    uint __lhs = c.V1;
                    c.V1 = __lhs + 1u;
                    // PGXP: addi tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, __lhs);
                }
                {
                    uint __lhs = c.V1;
                    // The parity of the word at offset 100 picks the offset sign. Even gives -7*S0
                    // and odd gives +7*S0; with S0 = 1 and the word equal to 4, the offset is -7.
                    c.V1 = __lhs & 1u;
                    // PGXP: andi tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)1), c.V1, __lhs);
                }
                if (c.V1 != 0u)
                {
                    c.A1 = c.V0;
                    // PGXP: move tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    {
                        uint __lhs = c.S0;
                        // S0 - 8*S0 = -7*S0.
                        c.V0 = __lhs << 3;
                        // PGXP: sll tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, __lhs);
                    }
                    {
                        uint __lhs = c.S0;
                        uint __rhs = c.V0;
                        c.V0 = __lhs - __rhs;
                        // PGXP: sub tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, __lhs, __rhs);
                    }
                }
                else
                {
                    c.A1 = c.V0;
                    // PGXP: move tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    {
                        uint __lhs = c.S0;
                        c.V0 = __lhs << 3;
                        // PGXP: sll tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, __lhs);
                    }
                    {
                        uint __lhs = c.V0;
                        uint __rhs = c.S0;
                        // 8*S0 - S0 = 7*S0.
                        c.V0 = __lhs - __rhs;
                        // PGXP: sub tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, __lhs, __rhs);
                    }
                }
                // Wraps the new position into 0..count-1 using the count at -9540. Only one wrap
                // is applied, so the base must already be in range and the count larger than 7.
                // Example with count 200: 196 + 7 = 203 becomes 3.
                if ((int)c.V0 >= 0)
                {
                    c.V1 = 2148794368u;
                    // PGXP: lui tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = psm.ReadU32(c.V1 - 9540u); // lw
                    // PGXP: lw tracking (internal)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);
                    {
                        uint __lhs = c.A1;
                        uint __rhs = c.V0;
                        c.A1 = __lhs + __rhs;
                        // PGXP: add tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __lhs, __rhs);
                    }
                    {
                        uint __lhs = c.A1;
                        uint __rhs = c.V1;
                        // The compare is signed, and a sum equal to the count also wraps, to 0.
                        c.V0 = ((int)__lhs < (int)__rhs) ? 1u : 0u;
                        // PGXP: slt tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, __lhs, __rhs);
                    }
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S2;
                        // PGXP: move tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S2;
                        // PGXP: move tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        {
                            uint __lhs = c.A1;
                            uint __rhs = c.V1;
                            c.A1 = __lhs - __rhs;
                            // PGXP: sub tracking (internal)
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, __lhs, __rhs);
                        }
                    }
                }
                else
                {
                    {
                        uint __lhs = c.A1;
                        uint __rhs = c.V0;
                        c.A1 = __lhs + __rhs;
                        // PGXP: add tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __lhs, __rhs);
                    }
                    // Negative side of the wrap: the count is added back once if the sum drops
                    // below zero. Example with count 200: 2 - 7 = -5 becomes 195.
                    if ((int)c.A1 >= 0)
                    {
                        c.A0 = c.S2;
                        // PGXP: move tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S2;
                        // PGXP: move tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        c.V0 = 2148794368u;
                        // PGXP: lui tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = psm.ReadU32(c.V0 - 9540u); // lw
                        // PGXP: lw tracking (internal)
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
                        {
                            uint __lhs = c.A1;
                            uint __rhs = c.V0;
                            c.A1 = __lhs + __rhs;
                            // PGXP: add tracking (internal)
                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __lhs, __rhs);
                        }
                    }
                }
                c.A2 = c.S0;
                // PGXP: move tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.V0 = psm.ReadU32(c.A0); // lw
                // PGXP: lw tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                c.A3 = c.S1;
                // PGXP: move tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                // Only the low 16 bits are stored, matching the signed halfword read from the same
                // offset.
                psm.WriteU16(c.V0 + 8u, (ushort)(c.A1 & 0xFFFF)); // sh
                // PGXP: sh tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0 + 8u, c.A1);
                c.RA = 2147867964u;
                // PGXP: const tracking (internal)
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Arguments are this in A0, the wrapped position in A1, the direction S0 (+1 or
                // -1) in A2 and the flag S1 (0 or 1) in A3.
                NewStage__19AIHigh_BTC_HumanCopiii(c, m);
            }
            c.RA = psm.ReadU32(c.SP + 28u); // lw
            // PGXP: lw tracking (internal)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = psm.ReadU32(c.SP + 24u); // lw
            // PGXP: lw tracking (internal)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = psm.ReadU32(c.SP + 20u); // lw
            // PGXP: lw tracking (internal)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = psm.ReadU32(c.SP + 16u); // lw
            // PGXP: lw tracking (internal)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);

            uint __prevSp2 = c.SP;
            c.SP = c.SP + 32u;
            // PGXP: addi tracking (internal)
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, __prevSp2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(122)]
        public static void CheckConditionWithCop0__19AIHigh_BTC_HumanCop(CpuContext c, IMemory m)
        {
            // A hook registered in slot 122 replaces the original entirely; the original runs only
            // when the slot is null.
            var __hook = __HookSlots[122];
            if (__hook != null) { __hook(c, m); return; }
            CheckConditionWithCop0__19AIHigh_BTC_HumanCop_Orig(c, m);
        }
    }
}
