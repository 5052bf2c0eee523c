using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void NewStage__19AIHigh_BTC_HumanCopiii_Orig(CpuContext c, IMemory m)
    {
        // m must be a PSMemory, or this cast throws InvalidCastException.
        var memIO = (PSMemory)m;
        // The tracking flag is read once, so every mirror call follows the same setting for the
        // whole routine. Each PgxpCpu call must stay next to the register or memory change it
        // mirrors and use the same values. Byte loads invalidate the register instead.
        var CPUTracking = Pgxp.CpuTracking;

        // Prologue
        // ADDIU SP, SP, 0xFFC0
        // $sp = $sp + 65472;
        var spBefore = c.SP;
        // The 64-byte frame holds outgoing arguments at SP+16 and SP+20, and the search results at
        // SP+24 and SP+28. The saved S0-S5 and RA sit from SP+32 to SP+56. The epilogue restores
        // from the same slots, and both the skip and placement paths reach it.
        c.SP = c.SP - 64;
        if (CPUTracking)PgxpCpu.Addi(29, 29, unchecked((short)65472), (c.SP), spBefore);
        // SW S2, 0x28(SP)
        // [$sp + 40U] = $s2;
        memIO.WriteU32(c.SP + 40, c.S2);
        if (CPUTracking)PgxpCpu.Sw(18, (c.SP + 40), c.S2);
        // OR S2, A0, 0x0
        // $s2 = $a0;
        c.S2 = c.A0;
        // The arguments move into callee-saved S2, S3 and S4 because the calls below overwrite
        // A0-A3.
        if (CPUTracking)PgxpCpu.Move(18, 4, c.S2);
        // SW S3, 0x2C(SP)
        // [$sp + 44U] = $s3;
        memIO.WriteU32(c.SP + 44, c.S3);
        if (CPUTracking)PgxpCpu.Sw(19, (c.SP + 44), c.S3);
        // OR S3, A1, 0x0
        // $s3 = $a1;
        c.S3 = c.A1;
        if (CPUTracking)PgxpCpu.Move(19, 5, c.S3);
        // SW S4, 0x30(SP)
        // [$sp + 48U] = $s4;
        memIO.WriteU32(c.SP + 48, c.S4);
        if (CPUTracking)PgxpCpu.Sw(20, (c.SP + 48), c.S4);
        // OR S4, A2, 0x0
        // $s4 = $a2;
        c.S4 = c.A2;
        if (CPUTracking)PgxpCpu.Move(20, 6, c.S4);
        // SW RA, 0x38(SP)
        // [$sp + 56U] = $ra;
        memIO.WriteU32(c.SP + 56, c.RA);
        if (CPUTracking)PgxpCpu.Sw(31, (c.SP + 56), c.RA);
        // SW S5, 0x34(SP)
        // [$sp + 52U] = $s5;
        memIO.WriteU32(c.SP + 52, c.S5);
        if (CPUTracking)PgxpCpu.Sw(21, (c.SP + 52), c.S5);
        // SW S1, 0x24(SP)
        // [$sp + 36U] = $s1;
        memIO.WriteU32(c.SP + 36, c.S1);
        if (CPUTracking)PgxpCpu.Sw(17, (c.SP + 36), c.S1);
        // SW S0, 0x20(SP)
        // [$sp + 32U] = $s0;
        memIO.WriteU32(c.SP + 32, c.S0);
        if (CPUTracking)PgxpCpu.Sw(16, (c.SP + 32), c.S0);
        // Body
        // LW V0, 0x64(S2)
        // $v0 = MEM_U32(($s2 + 100) + 0);
        c.V0 = memIO.ReadU32(c.S2 + 100);
        if (CPUTracking)PgxpCpu.Lw(2, (c.S2 + 100), c.V0);
        // ADDIU V0, V0, 0x1
        // $v0 = $v0 + 1;
        var counterBefore = c.V0;
        c.V0 = c.V0 + 1;
        if (CPUTracking)PgxpCpu.Addi(2, 2, 1, c.V0, counterBefore);
        // SW V0, 0x64(S2)
        // MEM_U32(($s2 + 100) + 0) = $v0;
        memIO.WriteU32(c.S2 + 100, c.V0);
        if (CPUTracking)PgxpCpu.Sw(2, (c.S2 + 100), c.V0);
        // LUI V0, 0x8011
        c.V0 = 2148597760;
        if (CPUTracking)PgxpCpu.Lui(2, c.V0);
        // ADDIU V1, V0, 0x44A4
        // $v1 = $v0 + 0x44A4;
        var tableBase = c.V0;
        c.V1 = c.V0 + 17572;
        if (CPUTracking)PgxpCpu.Addi(3, 2, 17572, c.V1, tableBase);
        // LW V0, 0x1B4(V1)
        // $v0 = MEM_U32(($v1 + 436) + 0);
        c.V0 = memIO.ReadU32(c.V1 + 436);
        if (CPUTracking)PgxpCpu.Lw(2, (c.V1 + 436), c.V0);
        // LUI A0, 0x8014
        c.A0 = 2148794368;
        if (CPUTracking)PgxpCpu.Lui(4, c.A0);
        // LW A0, -0x27B4(A0)
        // $a0 = MEM_U32(($a0 - 10164) + 0);
        c.A0 = memIO.ReadU32(c.A0 - 10164);
        if (CPUTracking)PgxpCpu.Lw(4, (c.A0 - 10164), c.A0);
        // ADDIU V0, V0, 0x1
        // $v0 = $v0 + 1;
        var stageCountBefore = c.V0;
        // The global count at V1+436 is incremented as well. V1 keeps the table base for the limit
        // read at +428.
        c.V0 = c.V0 + 1;
        if (CPUTracking)PgxpCpu.Addi(2, 2, 1, c.V0, stageCountBefore);
        // SW V0, 0x1B4(V1)
        // MEM_U32(($v1 + 436) + 0) = $v0;
        memIO.WriteU32(c.V1 + 436, c.V0);
        if (CPUTracking)PgxpCpu.Sw(2, (c.V1 + 436), c.V0);
        // ADDIU V0, A0, 0xFFFE
        // $v0 = $a0 + 65534;
        var modeBefore = c.A0;
        c.V0 = c.A0 - 2;
        if (CPUTracking)PgxpCpu.Addi(2, 4, unchecked((short)65534), c.V0, modeBefore);
        // SLTIU V0, V0, 0x2
        // $v0 = ($v0 < 2)?1:0;
        var modeOffset = c.V0;
        // The unsigned compare after subtracting 2 is true only when the word is 2 or 3. Values 0
        // and 1 wrap to huge unsigned values and fail.
        c.V0 = c.V0 < 2U ? 1U : 0U;
        if (CPUTracking)PgxpCpu.Sltiu(2, 2, 2, c.V0, modeOffset);
        var skipPlacement = false;
        // S0 takes the fourth argument on both branches. It later selects which position formula
        // is used.
        if (c.V0 == 0) {
            // OR S0, A3, 0x0
            // $s0 = $a3;
            c.S0 = c.A3;
            if (CPUTracking)PgxpCpu.Move(16, 7, c.S0);
        }
        else {
            // OR S0, A3, 0x0
            // $s0 = $a3;
            c.S0 = c.A3;
            if (CPUTracking)PgxpCpu.Move(16, 7, c.S0);
            // LW V0, 0x64(S2)
            // $v0 = MEM_U32(($s2 + 100) + 0);
            c.V0 = memIO.ReadU32(c.S2 + 100);
            if (CPUTracking)PgxpCpu.Lw(2, (c.S2 + 100), c.V0);
            // LW V1, 0x1AC(V1)
            // $v1 = MEM_U32(($v1 + 428) + 0);
            c.V1 = memIO.ReadU32(c.V1 + 428);
            if (CPUTracking)PgxpCpu.Lw(3, (c.V1 + 428), c.V1);
            // SLT V0, V0, V1
            // $v0 = ($v0 < $v1)?1:0;
            var stageCount = c.V0;
            var stageLimit = c.V1;
            c.V0 = (int)stageCount < (int)stageLimit ? 1U : 0U;
            if (CPUTracking)PgxpCpu.Slt(2, 2, 3, c.V0, stageCount, stageLimit);
            // On this path placement is skipped once the counter at +100, already incremented, is
            // no longer below the limit at +428. The compare is signed.
            skipPlacement = c.V0 == 0;
            // LUI V1, 0x8012
            c.V1 = 2148663296;
            if (CPUTracking)PgxpCpu.Lui(3, c.V1);
        }
        if (!skipPlacement) {
            // ORI V0, R0, 0x4
            // $v0 = 0 | 4;
            c.V0 = 4;
            if (CPUTracking)PgxpCpu.Const(2, c.V0);
            // When the word is 4, placement is skipped from the third stage on. The incremented
            // counter must be below 3 to continue, so a counter of 3 skips.
            if (c.A0 == c.V0) {
                // LW V0, 0x64(S2)
                // $v0 = MEM_U32(($s2 + 100) + 0);
                c.V0 = memIO.ReadU32(c.S2 + 100);
                if (CPUTracking)PgxpCpu.Lw(2, (c.S2 + 100), c.V0);
                // SLTI V0, V0, 0x3
                var stageNumber = c.V0;
                c.V0 = (int)stageNumber < 3 ? 1U : 0U;
                if (CPUTracking)PgxpCpu.Slti(2, 2, 3, c.V0, stageNumber);
                skipPlacement = c.V0 == 0;
                // LUI V1, 0x8012
                c.V1 = 2148663296;
                if (CPUTracking)PgxpCpu.Lui(3, c.V1);
            }
        }
        // A skipped stage only sets this word to 1 and then goes straight to the epilogue.
        if (skipPlacement) {
            // ORI V0, R0, 0x1
            // $v0 = 0 | 1;
            c.V0 = 1;
            if (CPUTracking)PgxpCpu.Const(2, c.V0);
            // SW V0, -0xC80(V1)
            // MEM_U32(($v1 - 3200) + 0) = $v0;
            memIO.WriteU32(c.V1 - 3200, c.V0);
            if (CPUTracking)PgxpCpu.Sw(2, (c.V1 - 3200), c.V0);
        }
        else {
            // $ra = 2147868404;
            c.RA = 2147868404;
            if (CPUTracking)PgxpCpu.Const(31, c.RA);
            BWorld_InitSpikeBelt__Fv(c, m);
            // LUI V0, 0x8011
            c.V0 = 2148597760;
            if (CPUTracking)PgxpCpu.Lui(2, c.V0);
            // SW R0, -0x1E58(V0)
            // MEM_U32(($v0 - 7768) + 0) = 0;
            memIO.WriteU32(c.V0 - 7768, 0);
            if (CPUTracking)PgxpCpu.Sw(0, (c.V0 - 7768), 0);
            // $ra = 2147868416;
            c.RA = 2147868416;
            if (CPUTracking)PgxpCpu.Const(31, c.RA);
            Object_ClearCustomObjects__Fv(c, m);
            // LW V0, 0x0(S2)
            // $v0 = MEM_U32(($s2 + 0) + 0);
            c.V0 = memIO.ReadU32(c.S2);
            if (CPUTracking)PgxpCpu.Lw(2, (c.S2), c.V0);
            // SW S4, 0x80(S2)
            // MEM_U32(($s2 + 128) + 0) = $s4;
            memIO.WriteU32(c.S2 + 128, c.S4);
            // The third and fourth arguments are recorded at +128 and +132.
            if (CPUTracking)PgxpCpu.Sw(20, (c.S2 + 128), c.S4);
            // SW S0, 0x84(S2)
            // MEM_U32(($s2 + 132) + 0) = $s0;
            memIO.WriteU32(c.S2 + 132, c.S0);
            if (CPUTracking)PgxpCpu.Sw(16, (c.S2 + 132), c.S0);
            // SH S3, 0x8(V0)
            // MEM_U16(($v0 + 8) + 0) = $s3;
            memIO.WriteU16(c.V0 + 8, (ushort)c.S3);
            if (CPUTracking)PgxpCpu.Sh(19, (c.V0 + 8), c.S3);
            // LW V0, 0x0(S2)
            // $v0 = MEM_U32(($s2 + 0) + 0);
            c.V0 = memIO.ReadU32(c.S2);
            if (CPUTracking)PgxpCpu.Lw(2, (c.S2), c.V0);
            // ADDIU A1, SP, 0x18
            // $a1 = $sp + 24;
            var spForLane = c.SP;
            c.A1 = c.SP + 24;
            if (CPUTracking)PgxpCpu.Addi(5, 29, 24, c.A1, spForLane);
            // SW S4, 0x554(V0)
            // MEM_U32(($v0 + 1364) + 0) = $s4;
            memIO.WriteU32(c.V0 + 1364, c.S4);
            if (CPUTracking)PgxpCpu.Sw(20, (c.V0 + 1364), c.S4);
            // LW A0, 0x0(S2)
            // $a0 = MEM_U32(($s2 + 0) + 0);
            c.A0 = memIO.ReadU32(c.S2);
            if (CPUTracking)PgxpCpu.Lw(4, (c.S2), c.A0);
            // ADDIU A2, SP, 0x1C
            // $a2 = $sp + 28;
            var spForPosition = c.SP;
            c.A2 = c.SP + 28;
            if (CPUTracking)PgxpCpu.Addi(6, 29, 28, c.A2, spForPosition);
            // LUI AT, 0x8014
            c.At = 2148794368;
            if (CPUTracking)PgxpCpu.Lui(1, c.At);
            // SW R0, -0x279C(AT)
            // MEM_U32(($at - 10140) + 0) = 0;
            memIO.WriteU32(c.At - 10140, 0);
            if (CPUTracking)PgxpCpu.Sw(0, (c.At - 10140), 0);
            // SW R0, 0x1C(SP)
            // MEM_U32(($sp + 28) + 0) = 0;
            memIO.WriteU32(c.SP + 28, 0);
            if (CPUTracking)PgxpCpu.Sw(0, (c.SP + 28), 0);
            // SW R0, 0x18(SP)
            // MEM_U32(($sp + 24) + 0) = 0;
            memIO.WriteU32(c.SP + 24, 0);
            if (CPUTracking)PgxpCpu.Sw(0, (c.SP + 24), 0);
            // $ra = 2147868472;
            c.RA = 2147868472;
            if (CPUTracking)PgxpCpu.Const(31, c.RA);
            AIWorld_FindBarrierLessLaneAndPosition__FP8Car_tObjPiT1(c, m);
            // LUI V1, 0x8014
            c.V1 = 2148794368;
            if (CPUTracking)PgxpCpu.Lui(3, c.V1);
            // LW V1, -0x27B4(V1)
            // $v1 = MEM_U32(($v1 - 10164) + 0);
            c.V1 = memIO.ReadU32(c.V1 - 10164);
            if (CPUTracking)PgxpCpu.Lw(3, (c.V1 - 10164), c.V1);
            // ORI V0, R0, 0x4
            // $v0 = 0 | 4;
            c.V0 = 4;
            if (CPUTracking)PgxpCpu.Const(2, c.V0);
            // The word is read again because A0 and V1 were reused across the calls. Lane bounds
            // are computed only when it is not 4 and the fourth argument (S0) is 0.
            if (c.V1 != c.V0) {
                // OR A1, S3, 0x0
                // $a1 = $s3;
                c.A1 = c.S3;
                if (CPUTracking)PgxpCpu.Move(5, 19, c.A1);
                if (c.S0 == 0) {
                    // LUI V0, 0xD
                    c.V0 = 851968;
                    if (CPUTracking)PgxpCpu.Lui(2, c.V0);
                    // LUI V0, 0x8014
                    c.V0 = 2148794368;
                    if (CPUTracking)PgxpCpu.Lui(2, c.V0);
                    // LW V0, -0x254C(V0)
                    c.V0 = memIO.ReadU32(c.V0 - 9548);
                    if (CPUTracking)PgxpCpu.Lw(2, (c.V0 - 9548), c.V0);
                    // SLL S5, S3, 0x5
                    var laneIndex = c.S3;
                    // Lane table entries are 32 bytes, so lane 3 starts at offset 96. S5 keeps
                    // this offset for the second lookup, which is needed because the call clobbers
                    // A2.
                    c.S5 = c.S3 << 5;
                    if (CPUTracking)PgxpCpu.Sll(21, 19, 5, c.S5, laneIndex);
                    // ADDU A2, S5, V0
                    var laneOffset = c.S5;
                    var laneTable = c.V0;
                    c.A2 = laneOffset + laneTable;
                    if (CPUTracking)PgxpCpu.Add(6, 21, 2, c.A2, laneOffset, laneTable);
                    // LBU V0, 0x1F(A2)
                    c.V0 = memIO.ReadU8(c.A2 + 31);
                    if (CPUTracking)PgxpCpu.Invalidate(2);
                    // LBU A0, 0x1D(A2)
                    c.A0 = memIO.ReadU8(c.A2 + 29);
                    if (CPUTracking)PgxpCpu.Invalidate(4);
                    // SLL V0, V0, 0xF
                    // $v0 = $v0 << 15;
                    var leftWidthRaw = c.V0;
                    // The byte at +31 is scaled by 2^15 and multiplied by the low nibble of byte
                    // +29. Byte 4 with nibble 3 gives 131072 * 3 = 393216. Only LO is kept, so the
                    // product is taken mod 2^32.
                    c.V0 = c.V0 << 15;
                    if (CPUTracking)PgxpCpu.Sll(2, 2, 15, c.V0, leftWidthRaw);
                    // ANDI V1, A0, 0xF
                    // $v1 = $a0 & 15;
                    var laneBits = c.A0;
                    c.V1 = c.A0 & 15;
                    if (CPUTracking)PgxpCpu.Andi(3, 4, 15, c.V1, laneBits);
                    // MULT V0, V1
                    // $lo = $v0 * $v1;
                    // $hi = ($v0 * $v1) >> 32;
                    var leftWidth = c.V0;
                    var leftCount = c.V1;
                    long leftProduct = (long)(int)leftWidth * (long)(int)leftCount;
                    c.LO = (uint)leftProduct;
                    c.HI = (uint)(leftProduct >> 32);
                    if (CPUTracking)PgxpCpu.Mult(2, 3, c.HI, c.LO, leftWidth, leftCount, true);
                    // LBU V1, 0x1E(A2)
                    c.V1 = memIO.ReadU8(c.A2 + 30);
                    if (CPUTracking)PgxpCpu.Invalidate(3);
                    // MFLO S1
                    // $s1 = $lo;
                    c.S1 = c.LO;
                    if (CPUTracking)PgxpCpu.Mflo(17, c.S1, c.LO);
                    // SRL A3, A0, 0x4
                    // $a3 = $a0 >> 4;
                    var laneBitsHigh = c.A0;
                    // The high nibble of byte +29 stays in A3 for the later 6 - A3 argument and
                    // for the right-hand product.
                    c.A3 = c.A0 >> 4;
                    if (CPUTracking)PgxpCpu.Srl(7, 4, 4, c.A3, laneBitsHigh);
                    // SLL V1, V1, 0xF
                    // $v1 = $v1 << 15;
                    var rightWidthRaw = c.V1;
                    c.V1 = c.V1 << 15;
                    if (CPUTracking)PgxpCpu.Sll(3, 3, 15, c.V1, rightWidthRaw);
                    // MULT V1, A3
                    // $lo = $v1 * $a3;
                    // $hi = ($v1 * $a3) >> 32;
                    var rightWidth = c.V1;
                    var rightCount = c.A3;
                    long rightProduct = (long)(int)rightWidth * (long)(int)rightCount;
                    c.LO = (uint)rightProduct;
                    c.HI = (uint)(rightProduct >> 32);
                    if (CPUTracking)PgxpCpu.Mult(3, 7, c.HI, c.LO, rightWidth, rightCount, true);
                    // LH V0, 0x1A(A2)
                    c.V0 = (uint)(short)memIO.ReadU16(c.A2 + 26);
                    if (CPUTracking)PgxpCpu.Lh(2, (c.A2 + 26), c.V0);
                    // $t0 = -32768;
                    c.T0 = 4294934528;
                    if (CPUTracking)PgxpCpu.Const(8, c.T0);
                    // SLL V0, V0, 0x8
                    var leftEdgeRaw = c.V0;
                    // The signed halfword edge is multiplied by 256 and T0 (-32768) is added. An
                    // edge of 1000 gives 256000 - 32768 = 223232.
                    c.V0 = c.V0 << 8;
                    if (CPUTracking)PgxpCpu.Sll(2, 2, 8, c.V0, leftEdgeRaw);
                    // ADDU A1, V0, T0
                    var leftEdge = c.V0;
                    var leftMargin = c.T0;
                    c.A1 = leftEdge + leftMargin;
                    if (CPUTracking)PgxpCpu.Add(5, 2, 8, c.A1, leftEdge, leftMargin);
                    // SLT V0, S1, A1
                    var leftOffsetValue = c.S1;
                    var leftLimit = c.A1;
                    // Together with the moves below, S1 becomes the smaller of the left product
                    // and the left limit, using a signed compare.
                    c.V0 = (int)leftOffsetValue < (int)leftLimit ? 1U : 0U;
                    if (CPUTracking)PgxpCpu.Slt(2, 17, 5, c.V0, leftOffsetValue, leftLimit);
                    // MFLO S0
                    // $s0 = $lo;
                    c.S0 = c.LO;
                    if (CPUTracking)PgxpCpu.Mflo(16, c.S0, c.LO);
                    if (c.V0 != 0) {
                        // OR A1, S1, 0x0
                        // $a1 = $s1;
                        c.A1 = c.S1;
                        if (CPUTracking)PgxpCpu.Move(5, 17, c.A1);
                    }
                    // LH V0, 0x18(A2)
                    c.V0 = (uint)(short)memIO.ReadU16(c.A2 + 24);
                    if (CPUTracking)PgxpCpu.Lh(2, (c.A2 + 24), c.V0);
                    // SLL V0, V0, 0x8
                    var rightEdgeRaw = c.V0;
                    c.V0 = c.V0 << 8;
                    if (CPUTracking)PgxpCpu.Sll(2, 2, 8, c.V0, rightEdgeRaw);
                    // ADDU V1, V0, T0
                    var rightEdge = c.V0;
                    var rightMargin = c.T0;
                    c.V1 = rightEdge + rightMargin;
                    if (CPUTracking)PgxpCpu.Add(3, 2, 8, c.V1, rightEdge, rightMargin);
                    // SLT V0, S0, V1
                    var rightOffsetValue = c.S0;
                    var rightLimit = c.V1;
                    // In the same way, S0 becomes the smaller of the right product and the right
                    // limit.
                    c.V0 = (int)rightOffsetValue < (int)rightLimit ? 1U : 0U;
                    if (CPUTracking)PgxpCpu.Slt(2, 16, 3, c.V0, rightOffsetValue, rightLimit);
                    // OR S1, A1, 0x0
                    c.S1 = c.A1;
                    if (CPUTracking)PgxpCpu.Move(17, 5, c.S1);
                    if (c.V0 != 0) {
                        // OR V1, S0, 0x0
                        c.V1 = c.S0;
                        if (CPUTracking)PgxpCpu.Move(3, 16, c.V1);
                    }
                    // OR S0, V1, 0x0
                    c.S0 = c.V1;
                    if (CPUTracking)PgxpCpu.Move(16, 3, c.S0);
                    // OR A0, S3, 0x0
                    // $a0 = $s3;
                    c.A0 = c.S3;
                    if (CPUTracking)PgxpCpu.Move(4, 19, c.A0);
                    // ORI A1, R0, 0x6
                    // $a1 = 0 | 6;
                    c.A1 = 6;
                    if (CPUTracking)PgxpCpu.Const(5, c.A1);
                    // SUBU A1, A1, A3
                    // $a1 = 6 - $a3;
                    var laneBase = c.A1;
                    var laneShift = c.A3;
                    // The second argument is 6 minus the high nibble, so a nibble above 6 gives a
                    // negative value.
                    c.A1 = laneBase - laneShift;
                    if (CPUTracking)PgxpCpu.Sub(5, 5, 7, c.A1, laneBase, laneShift);
                    // $ra = 2147868692;
                    c.RA = 2147868692;
                    if (CPUTracking)PgxpCpu.Const(31, c.RA);
                    AIWorld_IsDriveableLane__Fii(c, m);
                    // If the lane is not driveable, the right position is reduced by 131072;
                    // 0xFFFE0000 is added as a signed value.
                    if (c.V0 != 0) {
                        // LUI V0, 0xFFFE
                        c.V0 = 4294836224;
                        if (CPUTracking)PgxpCpu.Lui(2, c.V0);
                    }
                    else {
                        // LUI V0, 0xFFFE
                        c.V0 = 4294836224;
                        if (CPUTracking)PgxpCpu.Lui(2, c.V0);
                        // ADDU S0, S0, V0
                        var rightPosition = c.S0;
                        var rightStep = c.V0;
                        c.S0 = rightPosition + rightStep;
                        if (CPUTracking)PgxpCpu.Add(16, 16, 2, c.S0, rightPosition, rightStep);
                    }
                    // LUI V0, 0x8014
                    c.V0 = 2148794368;
                    if (CPUTracking)PgxpCpu.Lui(2, c.V0);
                    // LW V0, -0x254C(V0)
                    c.V0 = memIO.ReadU32(c.V0 - 9548);
                    if (CPUTracking)PgxpCpu.Lw(2, (c.V0 - 9548), c.V0);
                    // ADDU V0, S5, V0
                    var laneEntryOffset = c.S5;
                    var laneTableBase = c.V0;
                    c.V0 = laneEntryOffset + laneTableBase;
                    if (CPUTracking)PgxpCpu.Add(2, 21, 2, c.V0, laneEntryOffset, laneTableBase);
                    // LBU A1, 0x1D(V0)
                    c.A1 = memIO.ReadU8(c.V0 + 29);
                    if (CPUTracking)PgxpCpu.Invalidate(5);
                    // OR A0, S3, 0x0
                    // $a0 = $s3;
                    c.A0 = c.S3;
                    if (CPUTracking)PgxpCpu.Move(4, 19, c.A0);
                    // ANDI A1, A1, 0xF
                    // $a1 = $a1 & 15;
                    var laneInfo = c.A1;
                    c.A1 = c.A1 & 15;
                    if (CPUTracking)PgxpCpu.Andi(5, 5, 15, c.A1, laneInfo);
                    // ADDIU A1, A1, 0x7
                    // $a1 = $a1 + 7;
                    var lanePair = c.A1;
                    c.A1 = c.A1 + 7;
                    if (CPUTracking)PgxpCpu.Addi(5, 5, 7, c.A1, lanePair);
                    // $ra = 2147868740;
                    c.RA = 2147868740;
                    if (CPUTracking)PgxpCpu.Const(31, c.RA);
                    AIWorld_IsDriveableLane__Fii(c, m);
                    // If this lane is not driveable, the left position in S1 is reduced by 131072.
                    if (c.V0 != 0) {
                        // LUI V0, 0xFFFE
                        c.V0 = 4294836224;
                        if (CPUTracking)PgxpCpu.Lui(2, c.V0);
                    }
                    else {
                        // LUI V0, 0xFFFE
                        c.V0 = 4294836224;
                        if (CPUTracking)PgxpCpu.Lui(2, c.V0);
                        // ADDU S1, S1, V0
                        var leftPosition = c.S1;
                        var leftStep = c.V0;
                        c.S1 = leftPosition + leftStep;
                        if (CPUTracking)PgxpCpu.Add(17, 17, 2, c.S1, leftPosition, leftStep);
                    }
                    // LW V0, 0x1C(S2)
                    // $v0 = MEM_U32(($s2 + 28) + 0);
                    c.V0 = memIO.ReadU32(c.S2 + 28);
                    if (CPUTracking)PgxpCpu.Lw(2, (c.S2 + 28), c.V0);
                    // The flag at +28 selects the expected value: 1 when clear, -1 when set. When
                    // the word at -10012 matches, the car goes to S1 with a sixth argument of (S4
                    // << 8) + 512. Otherwise it goes to -S0 with 512 - (S4 << 8). For S4 = 2 these
                    // are 1024 and 0.
                    var stageFlagSet = c.V0 != 0;
                    // $v0 = -1;
                    c.V0 = uint.MaxValue;
                    if (CPUTracking)PgxpCpu.Const(2, c.V0);
                    // LUI V1, 0x8014
                    c.V1 = 2148794368;
                    if (CPUTracking)PgxpCpu.Lui(3, c.V1);
                    // LW V1, -0x271C(V1)
                    c.V1 = memIO.ReadU32(c.V1 - 10012);
                    if (CPUTracking)PgxpCpu.Lw(3, (c.V1 - 10012), c.V1);
                    if (!stageFlagSet) {
                        // ORI V0, R0, 0x1
                        // $v0 = 0 | 1;
                        c.V0 = 1;
                        if (CPUTracking)PgxpCpu.Const(2, c.V0);
                    }
                    // OR A1, S3, 0x0
                    // $a1 = $s3;
                    c.A1 = c.S3;
                    if (CPUTracking)PgxpCpu.Move(5, 19, c.A1);
                    if (c.V1 == c.V0) {
                        // OR A1, S3, 0x0
                        // $a1 = $s3;
                        c.A1 = c.S3;
                        if (CPUTracking)PgxpCpu.Move(5, 19, c.A1);
                        // OR A2, S1, 0x0
                        // $a2 = $s1;
                        c.A2 = c.S1;
                        if (CPUTracking)PgxpCpu.Move(6, 17, c.A2);
                        // SLL V0, S4, 0x8
                        // $v0 = $s4 << 8;
                        var forwardLane = c.S4;
                        c.V0 = c.S4 << 8;
                        if (CPUTracking)PgxpCpu.Sll(2, 20, 8, c.V0, forwardLane);
                        // ADDIU V0, V0, 0x200
                        // $v0 = ($s4 << 8) + 512;
                        var forwardOffset = c.V0;
                        c.V0 = c.V0 + 512;
                        if (CPUTracking)PgxpCpu.Addi(2, 2, 512, c.V0, forwardOffset);
                    }
                    else {
                        // SUBU A2, R0, S0
                        // $a2 = 0 - $s0;
                        var zeroValue = 0U;
                        var positionToNegate = c.S0;
                        c.A2 = zeroValue - positionToNegate;
                        if (CPUTracking)PgxpCpu.Sub(6, 0, 16, c.A2, zeroValue, positionToNegate);
                        // SLL V1, S4, 0x8
                        // $v1 = $s4 << 8;
                        var reverseLane = c.S4;
                        c.V1 = c.S4 << 8;
                        if (CPUTracking)PgxpCpu.Sll(3, 20, 8, c.V1, reverseLane);
                        // ORI V0, R0, 0x200
                        // $v0 = 0 | 512;
                        c.V0 = 512;
                        if (CPUTracking)PgxpCpu.Const(2, c.V0);
                        // SUBU V0, V0, V1
                        // $v0 = 512 - $v1;
                        var reverseBase = c.V0;
                        var reverseOffset = c.V1;
                        c.V0 = reverseBase - reverseOffset;
                        if (CPUTracking)PgxpCpu.Sub(2, 2, 3, c.V0, reverseBase, reverseOffset);
                    }
                    // SW R0, 0x10(SP)
                    // MEM_U32(($sp + 16) + 0) = 0;
                    memIO.WriteU32(c.SP + 16, 0);
                    if (CPUTracking)PgxpCpu.Sw(0, (c.SP + 16), 0);
                    // SW V0, 0x14(SP)
                    // MEM_U32(($sp + 20) + 0) = $v0;
                    memIO.WriteU32(c.SP + 20, c.V0);
                    if (CPUTracking)PgxpCpu.Sw(2, (c.SP + 20), c.V0);
                }
                else {
                    // LUI V0, 0xD
                    c.V0 = 851968;
                    if (CPUTracking)PgxpCpu.Lui(2, c.V0);
                    // ORI V0, V0, 0x5555
                    var scaleHigh = c.V0;
                    c.V0 = c.V0 | 21845;
                    if (CPUTracking)PgxpCpu.Ori(2, 2, 21845, c.V0, scaleHigh);
                    // MULT S4, V0
                    var laneToScale = c.S4;
                    var scaleFactor = c.V0;
                    long scaledLane = (long)(int)laneToScale * (long)(int)scaleFactor;
                    c.LO = (uint)scaledLane;
                    c.HI = (uint)(scaledLane >> 32);
                    if (CPUTracking)PgxpCpu.Mult(20, 2, c.HI, c.LO, laneToScale, scaleFactor, true);
                    // LW A2, 0x1C(SP)
                    // $a2 = MEM_U32(($sp + 28) + 0);
                    c.A2 = memIO.ReadU32(c.SP + 28);
                    if (CPUTracking)PgxpCpu.Lw(6, (c.SP + 28), c.A2);
                    // OR A1, S3, 0x0
                    // $a1 = $s3;
                    c.A1 = c.S3;
                    if (CPUTracking)PgxpCpu.Move(5, 19, c.A1);
                    // SW R0, 0x14(SP)
                    memIO.WriteU32(c.SP + 20, 0);
                    if (CPUTracking)PgxpCpu.Sw(0, (c.SP + 20), 0);
                    // MFLO T1
                    // $t1 = $lo;
                    c.T1 = c.LO;
                    if (CPUTracking)PgxpCpu.Mflo(9, c.T1, c.LO);
                    // SW T1, 0x10(SP)
                    memIO.WriteU32(c.SP + 16, c.T1);
                    if (CPUTracking)PgxpCpu.Sw(9, (c.SP + 16), c.T1);
                }
            }
            else {
                // OR A1, S3, 0x0
                // $a1 = $s3;
                c.A1 = c.S3;
                if (CPUTracking)PgxpCpu.Move(5, 19, c.A1);
                // LW A2, 0x1C(SP)
                // $a2 = MEM_U32(($sp + 28) + 0);
                c.A2 = memIO.ReadU32(c.SP + 28);
                if (CPUTracking)PgxpCpu.Lw(6, (c.SP + 28), c.A2);
                // SW R0, 0x10(SP)
                // MEM_U32(($sp + 16) + 0) = 0;
                memIO.WriteU32(c.SP + 16, 0);
                if (CPUTracking)PgxpCpu.Sw(0, (c.SP + 16), 0);
                // SW R0, 0x14(SP)
                // MEM_U32(($sp + 20) + 0) = 0;
                memIO.WriteU32(c.SP + 20, 0);
                if (CPUTracking)PgxpCpu.Sw(0, (c.SP + 20), 0);
            }
            // LW A0, 0x0(S2)
            // $a0 = MEM_U32(($s2 + 0) + 0);
            c.A0 = memIO.ReadU32(c.S2);
            if (CPUTracking)PgxpCpu.Lw(4, (c.S2), c.A0);
            // OR A3, S4, 0x0
            // $a3 = $s4;
            c.A3 = c.S4;
            if (CPUTracking)PgxpCpu.Move(7, 20, c.A3);
            // $ra = 2147868872;
            c.RA = 2147868872;
            if (CPUTracking)PgxpCpu.Const(31, c.RA);
            AILife_PlaceCarAtLocation__FP8Car_tObjiiiii(c, m);
            // LUI V1, 0x8014
            c.V1 = 2148794368;
            if (CPUTracking)PgxpCpu.Lui(3, c.V1);
            // LW V1, -0x27B4(V1)
            // $v1 = MEM_U32(($v1 - 10164) + 0);
            c.V1 = memIO.ReadU32(c.V1 - 10164);
            if (CPUTracking)PgxpCpu.Lw(3, (c.V1 - 10164), c.V1);
            // ORI V0, R0, 0x4
            // $v0 = 0 | 4;
            c.V0 = 4;
            if (CPUTracking)PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                // LUI A0, 0x8011
                c.A0 = 2148597760;
                if (CPUTracking)PgxpCpu.Lui(4, c.A0);
                // LW V1, 0x64(S2)
                // $v1 = MEM_U32(($s2 + 100) + 0);
                c.V1 = memIO.ReadU32(c.S2 + 100);
                if (CPUTracking)PgxpCpu.Lw(3, (c.S2 + 100), c.V1);
                // ADDIU A0, A0, 0x44A4
                var stageTableHigh = c.A0;
                c.A0 = c.A0 + 17572;
                if (CPUTracking)PgxpCpu.Addi(4, 4, 17572, c.A0, stageTableHigh);
                // SLL V0, V1, 0x1
                var stageIndex = c.V1;
                // The stage table offset is built without a multiply: ((i * 2 + i) * 4 + i) * 4 =
                // 52 * i, so entries are 52 bytes apart. With the counter at 3 this gives 156, and
                // the word read is at table + 156 + 464.
                c.V0 = c.V1 << 1;
                if (CPUTracking)PgxpCpu.Sll(2, 3, 1, c.V0, stageIndex);
                // ADDU V0, V0, V1
                var stageIndexDoubled = c.V0;
                var stageIndexOnce = c.V1;
                c.V0 = stageIndexDoubled + stageIndexOnce;
                if (CPUTracking)PgxpCpu.Add(2, 2, 3, c.V0, stageIndexDoubled, stageIndexOnce);
                // SLL V0, V0, 0x2
                var stageIndexTripled = c.V0;
                c.V0 = c.V0 << 2;
                if (CPUTracking)PgxpCpu.Sll(2, 2, 2, c.V0, stageIndexTripled);
                // ADDU V0, V0, V1
                var stageIndexScaled = c.V0;
                var stageIndexAgain = c.V1;
                c.V0 = stageIndexScaled + stageIndexAgain;
                if (CPUTracking)PgxpCpu.Add(2, 2, 3, c.V0, stageIndexScaled, stageIndexAgain);
                // SLL V0, V0, 0x2
                var stageEntryIndex = c.V0;
                c.V0 = c.V0 << 2;
                if (CPUTracking)PgxpCpu.Sll(2, 2, 2, c.V0, stageEntryIndex);
                // ADDU V0, V0, A0
                var stageEntryOffset = c.V0;
                var stageTable = c.A0;
                c.V0 = stageEntryOffset + stageTable;
                if (CPUTracking)PgxpCpu.Add(2, 2, 4, c.V0, stageEntryOffset, stageTable);
                // LW V0, 0x1D0(V0)
                c.V0 = memIO.ReadU32(c.V0 + 464);
                if (CPUTracking)PgxpCpu.Lw(2, (c.V0 + 464), c.V0);
                // SLL S0, V0, 0x5
                var stageTime = c.V0;
                // The table value is multiplied by 32 by this shift, so 10 becomes 320.
                c.S0 = c.V0 << 5;
                if (CPUTracking)PgxpCpu.Sll(16, 2, 5, c.S0, stageTime);
            }
            else {
                // LUI A0, 0x8011
                c.A0 = 2148597760;
                if (CPUTracking)PgxpCpu.Lui(4, c.A0);
                // LUI V0, 0x8011
                c.V0 = 2148597760;
                if (CPUTracking)PgxpCpu.Lui(2, c.V0);
                // LW V1, 0x64(S2)
                // $v1 = MEM_U32(($s2 + 100) + 0);
                c.V1 = memIO.ReadU32(c.S2 + 100);
                if (CPUTracking)PgxpCpu.Lw(3, (c.S2 + 100), c.V1);
                // ADDIU V0, V0, -0x260C
                var timeTableHigh = c.V0;
                // When the word is 4, the time comes from a table of 4-byte entries indexed by the
                // counter at +100. A counter of 3 reads offset 12.
                c.V0 = c.V0 - 9740;
                if (CPUTracking)PgxpCpu.Addi(2, 2, (short)-9740, c.V0, timeTableHigh);
                // SLL V1, V1, 0x2
                var timeIndex = c.V1;
                c.V1 = c.V1 << 2;
                if (CPUTracking)PgxpCpu.Sll(3, 3, 2, c.V1, timeIndex);
                // ADDU V1, V1, V0
                var timeOffset = c.V1;
                var timeTable = c.V0;
                c.V1 = timeOffset + timeTable;
                if (CPUTracking)PgxpCpu.Add(3, 3, 2, c.V1, timeOffset, timeTable);
                // LW V0, 0x0(V1)
                c.V0 = memIO.ReadU32(c.V1);
                if (CPUTracking)PgxpCpu.Lw(2, (c.V1), c.V0);
                // SLL S0, V0, 0x5
                var timeEntry = c.V0;
                c.S0 = c.V0 << 5;
                if (CPUTracking)PgxpCpu.Sll(16, 2, 5, c.S0, timeEntry);
            }
            // A negative value after the shift is clamped to 0 before scaling, so the table cannot
            // contribute a negative time by itself.
            if ((int)c.S0 < 0) {
                // OR S0, R0, R0
                // $s0 = 0 | 0;
                c.S0 = 0;
                if (CPUTracking)PgxpCpu.Move(16, 0, c.S0);
            }
            // LW V0, 0x6C(S2)
            // $v0 = MEM_U32(($s2 + 108) + 0);
            c.V0 = memIO.ReadU32(c.S2 + 108);
            if (CPUTracking)PgxpCpu.Lw(2, (c.S2 + 108), c.V0);
            // MULT S0, V0
            // $lo = $s0 * $v0;
            // $hi = ($s0 * $v0) >> 32;
            var bonusBase = c.S0;
            var bonusScale = c.V0;
            // The clamped time in S0 is multiplied by the word at +108, and only the low 32 bits
            // in LO are kept. With S0 = 320 and a scale of 32768 the product is 10485760, which
            // shifts down to 160.
            long bonusProduct = (long)(int)bonusBase * (long)(int)bonusScale;
            c.LO = (uint)bonusProduct;
            c.HI = (uint)(bonusProduct >> 32);
            if (CPUTracking)PgxpCpu.Mult(16, 2, c.HI, c.LO, bonusBase, bonusScale, true);
            // MFLO A0
            // $a0 = $lo;
            c.A0 = c.LO;
            if (CPUTracking)PgxpCpu.Mflo(4, c.A0, c.LO);
            // This is signed 16.16 scaling. A negative product gets 65535 added before the
            // arithmetic shift right by 16, so the result rounds toward zero like a division. For
            // -98304 the biased value -32769 shifts to -1, where a plain shift would give -2.
            if ((int)c.A0 >= 0) {
                // ORI V0, R0, 0xFFFF
                // $v0 = 0 | 65535;
                c.V0 = 65535;
                if (CPUTracking)PgxpCpu.Ori(2, 0, 65535, c.V0, 0U);
            }
            else {
                // ORI V0, R0, 0xFFFF
                // $v0 = 0 | 65535;
                c.V0 = 65535;
                if (CPUTracking)PgxpCpu.Ori(2, 0, 65535, c.V0, 0U);
                // ADDU A0, A0, V0
                var bonusRaw = c.A0;
                var roundingBias = c.V0;
                c.A0 = bonusRaw + roundingBias;
                if (CPUTracking)PgxpCpu.Add(4, 4, 2, c.A0, bonusRaw, roundingBias);
            }
            // LW V0, 0x1C(S2)
            // $v0 = MEM_U32(($s2 + 28) + 0);
            c.V0 = memIO.ReadU32(c.S2 + 28);
            if (CPUTracking)PgxpCpu.Lw(2, (c.S2 + 28), c.V0);
            // With the flag at +28 set, the bonus is added without the HUD call. When it is clear,
            // the HUD call receives twice the bonus, so 160 is passed as 320.
            if (c.V0 != 0) {
                // SRA S0, A0, 0x10
                var bonusFixed = c.A0;
                c.S0 = (uint)((int)c.A0 >> 16);
                if (CPUTracking)PgxpCpu.Sra(16, 4, 16, c.S0, bonusFixed);
            }
            else {
                // SRA S0, A0, 0x10
                var bonusFixedForHud = c.A0;
                c.S0 = (uint)((int)c.A0 >> 16);
                if (CPUTracking)PgxpCpu.Sra(16, 4, 16, c.S0, bonusFixedForHud);
                // SLL A0, S0, 0x1
                var bonusSeconds = c.S0;
                c.A0 = c.S0 << 1;
                if (CPUTracking)PgxpCpu.Sll(4, 16, 1, c.A0, bonusSeconds);
                // $ra = 2147869032;
                c.RA = 2147869032;
                if (CPUTracking)PgxpCpu.Const(31, c.RA);
                Hud_BTC_BonusTime__Fl(c, m);
            }
            // LW V0, 0x70(S2)
            // $v0 = MEM_U32(($s2 + 112) + 0);
            c.V0 = memIO.ReadU32(c.S2 + 112);
            if (CPUTracking)PgxpCpu.Lw(2, (c.S2 + 112), c.V0);
            // ORI V1, R0, 0x1
            // $v1 = 0 | 1;
            c.V1 = 1;
            if (CPUTracking)PgxpCpu.Const(3, c.V1);
            // SW V1, 0x7C(S2)
            // MEM_U32(($s2 + 124) + 0) = $v1;
            memIO.WriteU32(c.S2 + 124, c.V1);
            if (CPUTracking)PgxpCpu.Sw(3, (c.S2 + 124), c.V1);
            // SW R0, 0x74(S2)
            // MEM_U32(($s2 + 116) + 0) = 0;
            memIO.WriteU32(c.S2 + 116, 0);
            if (CPUTracking)PgxpCpu.Sw(0, (c.S2 + 116), 0);
            // SW R0, 0x78(S2)
            // MEM_U32(($s2 + 120) + 0) = 0;
            memIO.WriteU32(c.S2 + 120, 0);
            if (CPUTracking)PgxpCpu.Sw(0, (c.S2 + 120), 0);
            // SW V1, 0x60(S2)
            // MEM_U32(($s2 + 96) + 0) = $v1;
            memIO.WriteU32(c.S2 + 96, c.V1);
            if (CPUTracking)PgxpCpu.Sw(3, (c.S2 + 96), c.V1);
            // ADDU V0, V0, S0
            // $v0 = MEM_U32(($s2 + 112) + 0) + $s0;
            var totalTime = c.V0;
            var addedTime = c.S0;
            // The total at +112 grows by the bonus. The add is unsigned and wraps on overflow.
            c.V0 = totalTime + addedTime;
            if (CPUTracking)PgxpCpu.Add(2, 2, 16, c.V0, totalTime, addedTime);
            // SW V0, 0x70(S2)
            // MEM_U32(($s2 + 112) + 0) = MEM_U32(($s2 + 112) + 0) + $s0;
            memIO.WriteU32(c.S2 + 112, c.V0);
            if (CPUTracking)PgxpCpu.Sw(2, (c.S2 + 112), c.V0);
            // $ra = 2147869068;
            c.RA = 2147869068;
            if (CPUTracking)PgxpCpu.Const(31, c.RA);
            // Track sounds restart only on the placement path, so a skipped stage leaves them as
            // they are.
            TrgSfx_RestartTrgSfx__Fv(c, m);
        }
        // LW RA, 0x38(SP)
        // $ra = MEM_U32(($sp + 56) + 0);
        c.RA = memIO.ReadU32(c.SP + 56);
        if (CPUTracking)PgxpCpu.Lw(31, (c.SP + 56), c.RA);
        // LW S5, 0x34(SP)
        // $s5 = MEM_U32(($sp + 52) + 0);
        c.S5 = memIO.ReadU32(c.SP + 52);
        if (CPUTracking)PgxpCpu.Lw(21, (c.SP + 52), c.S5);
        // LW S4, 0x30(SP)
        // $s4 = MEM_U32(($sp + 48) + 0);
        c.S4 = memIO.ReadU32(c.SP + 48);
        if (CPUTracking)PgxpCpu.Lw(20, (c.SP + 48), c.S4);
        // LW S3, 0x2C(SP)
        // $s3 = MEM_U32(($sp + 44) + 0);
        c.S3 = memIO.ReadU32(c.SP + 44);
        if (CPUTracking)PgxpCpu.Lw(19, (c.SP + 44), c.S3);
        // LW S2, 0x28(SP)
        // $s2 = MEM_U32(($sp + 40) + 0);
        c.S2 = memIO.ReadU32(c.SP + 40);
        if (CPUTracking)PgxpCpu.Lw(18, (c.SP + 40), c.S2);
        // LW S1, 0x24(SP)
        // $s1 = MEM_U32(($sp + 36) + 0);
        c.S1 = memIO.ReadU32(c.SP + 36);
        if (CPUTracking)PgxpCpu.Lw(17, (c.SP + 36), c.S1);
        // LW S0, 0x20(SP)
        // $s0 = MEM_U32(($sp + 32) + 0);
        c.S0 = memIO.ReadU32(c.SP + 32);
        if (CPUTracking)PgxpCpu.Lw(16, (c.SP + 32), c.S0);
        // ADDIU SP, SP, 0x40
        // $sp = $sp + 64;
        var spBeforeRelease = c.SP;
        c.SP = c.SP + 64;
        if (CPUTracking)PgxpCpu.Addi(29, 29, 64, c.SP, spBeforeRelease);
    }
}
