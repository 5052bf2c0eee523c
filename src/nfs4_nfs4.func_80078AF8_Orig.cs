/*
 * Fills a sound-play request record in this function's 64-byte stack frame and passes it to
 * SNDplay, then increments a shared counter at GP+296. SNDplaysetdef first fills the record with
 * defaults. The arguments then overwrite fields: the first argument's low byte, a byte scaled from
 * the fourth argument by a global word that the first two arguments select, the second argument or
 * a fixed code, the fifth and sixth stack arguments, and a byte derived from the third argument. A
 * first-argument byte of -2 or below is replaced through AudioCmn_GetAsyncSfx__Fiib, and SNDplay
 * runs only when the resulting byte is non-negative. S0 to S3 and RA are saved in the frame and
 * restored before return.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80078AF8_Orig(CpuContext ctx, IMemory mem) {
        // The cast throws InvalidCastException when mem is not a PSMemory.
        var memory = (PSMemory)mem;
        // src keeps each operation's pre-change value for the tracker, lhs and rhs hold operands,
        // and product holds the full signed 64-bit multiply.
        uint src;
        uint lhs;
        uint rhs;
        long product;

        src = ctx.SP;
        // Offsets 16 to 35 hold the request record and offsets 40 to 56 the saved registers.
        // Offsets 80 and 84 reach past this frame into the caller's argument area.
        ctx.SP = ctx.SP - 64u;
        // Each tracking line mirrors the operation before it into the PGXP tracker using MIPS
        // register numbers (29 SP, 16 to 19 S0 to S3, 31 RA). These lines are skipped when
        // tracking is off.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-64, ctx.SP, src);
        // Each callee-saved register is stored before an argument overwrites it: S1 gets A0, S2
        // gets A1, S3 gets A2 and S0 gets A3. This lets the epilogue return the caller's original
        // values.
        memory.WriteU32(ctx.SP + 44u, ctx.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, ctx.SP + 44u, ctx.S1);
        ctx.S1 = ctx.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, ctx.S1);
        memory.WriteU32(ctx.SP + 48u, ctx.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, ctx.SP + 48u, ctx.S2);
        ctx.S2 = ctx.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, ctx.S2);
        memory.WriteU32(ctx.SP + 52u, ctx.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, ctx.SP + 52u, ctx.S3);
        ctx.S3 = ctx.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, ctx.S3);
        memory.WriteU32(ctx.SP + 40u, ctx.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 40u, ctx.S0);
        ctx.S0 = ctx.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 7, ctx.S0);
        // RA must be saved here because each call below loads a new return address into it.
        memory.WriteU32(ctx.SP + 56u, ctx.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP + 56u, ctx.RA);
        src = ctx.SP;
        // A0 points at the record at SP+16. The defaults have to be written before the field
        // writes below, or SNDplaysetdef would overwrite them.
        ctx.A0 = ctx.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, ctx.A0, src);
        // RA gets the guest return address, as a MIPS jal would set it, before each call.
        ctx.RA = 2147978024u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
        SNDplaysetdef(ctx, mem);

        ctx.V0 = 125u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
        // The first argument's low byte goes to record byte +4. It is later read back
        // sign-extended, so values from 128 to 255 count as negative.
        memory.WriteU8(ctx.SP + 20u, (byte)ctx.S1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 20u, ctx.S1);
        // When the second argument is 125, the result is (word at GP+268 * S0) >> 7. With a word
        // of 128 the result equals S0: for S0=100, 12800 >> 7 = 100.
        if (ctx.S2 == ctx.V0) {
            ctx.V0 = memory.ReadU32(ctx.GP + 268u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.GP + 268u, ctx.V0);
            lhs = ctx.V0;
            rhs = ctx.S0;
            // The signed 64-bit product is split into LO and HI as the MIPS mult does. Only LO is
            // read, so the product is cut to 32 bits before the arithmetic shift.
            product = (long)(int)lhs * (long)(int)rhs;
            ctx.LO = (uint)product;
            ctx.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, ctx.HI, ctx.LO, lhs, rhs, true);
            ctx.T0 = ctx.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, ctx.T0, ctx.LO);
            src = ctx.T0;
            ctx.V0 = (uint)(((int)ctx.T0) >> 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 7, ctx.V0, src);
        } else {
            ctx.V0 = 4294967292u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            // A0 holds an upper address half, and A0-1172 is the base of a table whose words at
            // +0, +24 and +60 are compared with S1 below.
            ctx.A0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
            // A first argument of -4 ignores S0 and computes (word at GP+276 * 129) >> 7 by shift
            // and add. For example, 100 gives 12900 >> 7 = 100 and 127 gives 127.
            if (ctx.S1 == ctx.V0) {
                ctx.V1 = memory.ReadU32(ctx.GP + 276u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.GP + 276u, ctx.V1);
                src = ctx.V1;
                ctx.V0 = ctx.V1 << 7;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 7, ctx.V0, src);
                lhs = ctx.V0;
                rhs = ctx.V1;
                ctx.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, ctx.V0, lhs, rhs);
                src = ctx.V0;
                ctx.V0 = (uint)(((int)ctx.V0) >> 7);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, ctx.V0, src);
            } else {
                src = ctx.A0;
                ctx.V0 = ctx.A0 - 1172u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)-1172, ctx.V0, src);
                // V1 keeps the table word at +24 through the nested branches below.
                ctx.V1 = memory.ReadU32(ctx.V0 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.V0 + 24u, ctx.V1);
                // subtractBase means the multiplier built in V0 is one S0 too large and needs S0
                // subtracted. applyScale means V1 * V0 >> 14 is still to be done.
                bool subtractBase = true;
                bool applyScale = true;
                // When S1 matches table word +24, the multiplier is S0*40-S0 = S0*39 and the scale
                // is the word at GP+280. Example: S0=100 and a scale of 210 give 3900*210 = 819000
                // >> 14 = 49.
                if (ctx.S1 == ctx.V1) {
                    src = ctx.S0;
                    ctx.V0 = ctx.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, src);
                    lhs = ctx.V0;
                    rhs = ctx.S0;
                    ctx.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, ctx.V0, lhs, rhs);
                    ctx.V1 = memory.ReadU32(ctx.GP + 280u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.GP + 280u, ctx.V1);
                    src = ctx.V0;
                    ctx.V0 = ctx.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, ctx.V0, src);
                } else {
                    // V0 goes from table base to table word +60 here, and the base is not used
                    // again.
                    ctx.V0 = memory.ReadU32(ctx.V0 + 60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V0 + 60u, ctx.V0);
                    // When S1 matches table word +60, the multiplier is (S0*64+S0)*2 = S0*130 with
                    // no subtraction, scaled by GP+280. Example: S0=100 and a scale of 126 give
                    // 13000*126 = 1638000 >> 14 = 99.
                    if (ctx.S1 == ctx.V0) {
                        src = ctx.S0;
                        ctx.V0 = ctx.S0 << 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 6, ctx.V0, src);
                        lhs = ctx.V0;
                        rhs = ctx.S0;
                        ctx.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, ctx.V0, lhs, rhs);
                        ctx.V1 = memory.ReadU32(ctx.GP + 280u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.GP + 280u, ctx.V1);
                        src = ctx.V0;
                        ctx.V0 = ctx.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, ctx.V0, src);
                        subtractBase = false;
                    } else {
                        src = ctx.S0;
                        ctx.V0 = ctx.S0 << 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 6, ctx.V0, src);
                        ctx.V0 = 22u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        // Second arguments of 22 and 18 take the same >> 7 formula as 125 and skip
                        // the final >> 14 scaling.
                        bool fixedScale = ctx.S2 == ctx.V0;
                        if (!fixedScale) {
                            ctx.V0 = 18u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                            fixedScale = ctx.S2 == ctx.V0;
                        }
                        if (fixedScale) {
                            ctx.V0 = memory.ReadU32(ctx.GP + 268u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.GP + 268u, ctx.V0);
                            lhs = ctx.V0;
                            rhs = ctx.S0;
                            product = (long)(int)lhs * (long)(int)rhs;
                            ctx.LO = (uint)product;
                            ctx.HI = (uint)(product >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, ctx.HI, ctx.LO, lhs, rhs, true);
                            ctx.T0 = ctx.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, ctx.T0, ctx.LO);
                            src = ctx.T0;
                            ctx.V0 = (uint)(((int)ctx.T0) >> 7);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 7, ctx.V0, src);
                            applyScale = false;
                        } else {
                            ctx.V0 = 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                            // loadScale selects the word at GP+268 as the multiplier V1 for the
                            // final step.
                            bool loadScale = false;
                            // With a second argument of 3 and S1 equal to table word +0, the
                            // multiplier becomes S0*128-S0 = S0*127. With GP+268 = 128 and S0=100,
                            // 12700*128 >> 14 gives 99, close to the 100 of the >> 7 path.
                            if (ctx.S2 == ctx.V0) {
                                ctx.V0 = memory.ReadU32(ctx.A0 - 1172u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.A0 - 1172u, ctx.V0);
                                if (ctx.S1 == ctx.V0) {
                                    src = ctx.S0;
                                    ctx.V0 = ctx.S0 << 7;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 7, ctx.V0, src);
                                    loadScale = true;
                                } else {
                                    src = ctx.S0;
                                    ctx.V0 = ctx.S0 << 7;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 7, ctx.V0, src);
                                    // This sets loadScale only when S1 equals the table word +24
                                    // still held in V1.
                                    loadScale = ctx.S1 == ctx.V1;
                                }
                            }
                            if (!loadScale) {
                                // For any other nonzero second argument, the multiplier is S0*40
                                // and becomes S0*39 after subtraction, scaled by GP+268. The first
                                // shift is replaced by the second.
                                if (ctx.S2 != 0u) {
                                    src = ctx.S0;
                                    ctx.V0 = ctx.S0 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, ctx.V0, src);
                                    src = ctx.S0;
                                    ctx.V0 = ctx.S0 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, src);
                                    lhs = ctx.V0;
                                    rhs = ctx.S0;
                                    ctx.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, ctx.V0, lhs, rhs);
                                    src = ctx.V0;
                                    ctx.V0 = ctx.V0 << 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, ctx.V0, src);
                                    loadScale = true;
                                } else {
                                    // A second argument of 0 builds S0*2+S0 = S0*3, then *8, then
                                    // +S0, giving S0*25 with no subtraction. The scale is the word
                                    // at GP+272.
                                    src = ctx.S0;
                                    ctx.V0 = ctx.S0 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, ctx.V0, src);
                                    lhs = ctx.V0;
                                    rhs = ctx.S0;
                                    ctx.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, ctx.V0, lhs, rhs);
                                    src = ctx.V0;
                                    ctx.V0 = ctx.V0 << 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, ctx.V0, src);
                                    ctx.V1 = memory.ReadU32(ctx.GP + 272u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.GP + 272u, ctx.V1);
                                    lhs = ctx.V0;
                                    rhs = ctx.S0;
                                    ctx.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, ctx.V0, lhs, rhs);
                                    subtractBase = false;
                                }
                            }
                            if (loadScale) {
                                ctx.V1 = memory.ReadU32(ctx.GP + 268u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.GP + 268u, ctx.V1);
                            }
                        }
                    }
                }
                // This is the shared last step for the paths that build a multiplier: an optional
                // subtraction of S0, then the signed product V1*V0 as LO, then an arithmetic shift
                // right by 14.
                if (applyScale) {
                    if (subtractBase) {
                        lhs = ctx.V0;
                        rhs = ctx.S0;
                        ctx.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, ctx.V0, lhs, rhs);
                    }
                    lhs = ctx.V1;
                    rhs = ctx.V0;
                    product = (long)(int)lhs * (long)(int)rhs;
                    ctx.LO = (uint)product;
                    ctx.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, ctx.HI, ctx.LO, lhs, rhs, true);
                    ctx.T0 = ctx.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, ctx.T0, ctx.LO);
                    src = ctx.T0;
                    ctx.V0 = (uint)(((int)ctx.T0) >> 14);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 14, ctx.V0, src);
                }
            }
        }

        // Only the low byte reaches record +8, so results above 255 wrap: 300 is stored as 44.
        memory.WriteU8(ctx.SP + 24u, (byte)ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 24u, ctx.V0);
        ctx.V0 = 99u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
        // A second argument of 99 puts 1 in the record's first word; any other value is stored
        // there unchanged.
        if (ctx.S2 == ctx.V0) {
            ctx.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            memory.WriteU32(ctx.SP + 16u, ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 16u, ctx.V0);
        } else {
            ctx.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            memory.WriteU32(ctx.SP + 16u, ctx.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, ctx.SP + 16u, ctx.S2);
        }

        // SP+80 is the caller's SP+16, the fifth argument under the MIPS o32 convention. Its low
        // byte goes to record +9.
        ctx.V0 = memory.ReadU32(ctx.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.SP + 80u, ctx.V0);
        memory.WriteU8(ctx.SP + 25u, (byte)ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 25u, ctx.V0);
        // The sixth argument is shifted right by 4 arithmetically and stored as a halfword at
        // record +12. For example, -32 becomes -2.
        ctx.V0 = memory.ReadU32(ctx.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.SP + 84u, ctx.V0);
        ctx.V1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
        // The global word's nonzero state goes to record +11 as 0 or 1 through the unsigned test 0
        // < V1.
        ctx.V1 = memory.ReadU32(ctx.V1 - 6172u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.V1 - 6172u, ctx.V1);
        src = ctx.V0;
        ctx.V0 = (uint)(((int)ctx.V0) >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, ctx.V0, src);
        memory.WriteU16(ctx.SP + 28u, (ushort)ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.SP + 28u, ctx.V0);
        lhs = 0u;
        rhs = ctx.V1;
        ctx.V0 = (uint)((lhs < rhs) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 3, ctx.V0, lhs, rhs);
        memory.WriteU8(ctx.SP + 27u, (byte)ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 27u, ctx.V0);
        // When that global is nonzero, S3 is stored raw at record +16. Otherwise a byte derived
        // from S3 goes to record +7.
        if (ctx.V1 != 0u) {
            memory.WriteU16(ctx.SP + 32u, (ushort)ctx.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(19, ctx.SP + 32u, ctx.S3);
        } else {
            ctx.V0 = memory.ReadU32(ctx.GP + 300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.GP + 300u, ctx.V0);
            // When the word at GP+300 is zero, the byte is a fixed 64 whatever S3 is.
            if (ctx.V0 == 0u) {
                src = ctx.S3;
                ctx.V1 = ctx.S3 - 16384u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 19, (short)-16384, ctx.V1, src);
                ctx.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            } else {
                src = ctx.S3;
                ctx.V1 = ctx.S3 - 16384u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 19, (short)-16384, ctx.V1, src);
                ctx.V0 = 32767u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                lhs = ctx.V0;
                rhs = ctx.V1;
                ctx.V0 = (uint)((lhs < rhs) ? 1 : 0);
                // The unsigned test S3-16384 > 32767 is false only for S3 from 16384 to 49151,
                // which picks between the two formulas.
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, ctx.V0, lhs, rhs);
                // Inside that range the result is (49151-S3) >> 8: 16384 gives 127, 32768 gives 63
                // and 49151 gives 0.
                if (ctx.V0 == 0u) {
                    src = 0u;
                    ctx.V0 = 49151u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)49151, ctx.V0, src);
                    lhs = ctx.V0;
                    rhs = ctx.S3;
                    ctx.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, ctx.V0, lhs, rhs);
                    src = ctx.V0;
                    ctx.V0 = (uint)(((int)ctx.V0) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, ctx.V0, src);
                } else {
                    // Outside that range the result is (S3+16384) >> 8: 0 gives 64, 16383 gives
                    // 127, 49152 gives 0, and 65535 gives 319, stored as byte 63. Together with
                    // the inside formula this makes a continuous triangle over 16-bit S3.
                    src = ctx.S3;
                    ctx.V0 = ctx.S3 + 16384u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)16384, ctx.V0, src);
                    src = ctx.V0;
                    ctx.V0 = ctx.V0 >> 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, ctx.V0, src);
                }
            }
            memory.WriteU8(ctx.SP + 23u, (byte)ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 23u, ctx.V0);
        }

        // Record byte +4 is reread sign-extended. Values of -1 or more skip the lookup; values of
        // -2 or below are resolved first.
        ctx.V1 = (uint)(sbyte)memory.ReadU8(ctx.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        src = ctx.V1;
        ctx.V0 = (uint)(((int)ctx.V1 < -1) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)-1, ctx.V0, src);
        if (ctx.V0 == 0u) {
            ctx.V0 = 4294967292u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
        } else {
            ctx.V0 = 4294967292u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            // The A0 selector is 2 for -4 and 1 for -3 (the XOR with -3 gives zero only then). Any
            // other value of -2 or below gives 0.
            if (ctx.V1 != ctx.V0) {
                ctx.V0 = 4294967293u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                lhs = ctx.V1;
                rhs = ctx.V0;
                ctx.V0 = lhs ^ rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, ctx.V0, lhs, rhs);
                src = ctx.V0;
                ctx.A0 = (uint)((ctx.V0 < 1u) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(4, 2, (ushort)1, ctx.A0, src);
            } else {
                ctx.V0 = 4294967293u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                ctx.A0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
            }
            // The lookup receives the second argument and a zero third argument.
            ctx.A1 = ctx.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, ctx.A1);
            ctx.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, ctx.A2);
            ctx.RA = 2147978516u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            AudioCmn_GetAsyncSfx__Fiib(ctx, mem);
            // The returned byte replaces record +4. The record's first word is cleared to 0, which
            // overrides the value chosen at the earlier 99 test.
            memory.WriteU8(ctx.SP + 20u, (byte)ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.SP + 20u, ctx.V0);
            memory.WriteU32(ctx.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.SP + 16u, 0u);
        }

        // SNDplay runs only when byte +4 is non-negative. V0 is set to -1 first, so the skip path
        // returns -1.
        ctx.V0 = (uint)(sbyte)memory.ReadU8(ctx.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if ((int)ctx.V0 < 0) {
            ctx.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
        } else {
            ctx.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            src = ctx.SP;
            ctx.A0 = ctx.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, ctx.A0, src);
            ctx.RA = 2147978548u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            SNDplay(ctx, mem);
        }

        // The counter at GP+296 is incremented whether or not SNDplay ran, and it wraps at 2^32.
        ctx.V1 = memory.ReadU32(ctx.GP + 296u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.GP + 296u, ctx.V1);
        // Each register is reloaded from the same offset it was saved to in the prologue.
        ctx.RA = memory.ReadU32(ctx.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 56u, ctx.RA);
        ctx.S3 = memory.ReadU32(ctx.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, ctx.SP + 52u, ctx.S3);
        ctx.S2 = memory.ReadU32(ctx.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, ctx.SP + 48u, ctx.S2);
        ctx.S1 = memory.ReadU32(ctx.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, ctx.SP + 44u, ctx.S1);
        ctx.S0 = memory.ReadU32(ctx.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ctx.SP + 40u, ctx.S0);
        src = ctx.V1;
        ctx.V1 = ctx.V1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, ctx.V1, src);
        memory.WriteU32(ctx.GP + 296u, ctx.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.GP + 296u, ctx.V1);
        src = ctx.SP;
        // Popping the 64 bytes must come last, because the restores above read through the current
        // SP.
        ctx.SP = ctx.SP + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, ctx.SP, src);
    }
}
