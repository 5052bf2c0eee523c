using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class nfs4_nfs4 {
/// <summary>
/// Per the mangled name, $a0 is the AIHigh_BTC_Wingman, $a1 an AIHigh_BTC_HumanCop pointer and $a2
/// an int. The method picks a track slice for the blockader, respawns its car there, sets up
/// blockade elements depending on a random table byte, lays a spike strip when $a2 is nonzero, and
/// ends with a Speech call.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void SetupBlockader__18AIHigh_BTC_WingmanP19AIHigh_BTC_HumanCopi_Orig(CpuContext c, IMemory m) {
    var mem = (PSMemory) m;
    uint oldSp;
    uint lhs, rhs, prev;
    long product;
    ulong uproduct;
    bool wrapForward;
    // The 56-byte frame has the $a0..$a3 home area at 0..15, the fifth outgoing argument at 16,
    // and $s0..$s6 and $ra saved at 24..52. The epilogue restores them from the same offsets.
    oldSp = c.SP;
    c.SP -= 56u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, oldSp);
    // sw $s2, 0x20($sp)
    mem.WriteU32(c.SP + 32u, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
    // move $s2, $a0
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
    // sw $s5, 0x2c($sp)
    mem.WriteU32(c.SP + 44u, c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
    // move $s5, $a1
    c.S5 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
    // sw $s6, 0x30($sp)
    mem.WriteU32(c.SP + 48u, c.S6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48u, c.S6);
    // sw $ra, 0x34($sp)
    mem.WriteU32(c.SP + 52u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
    // sw $s4, 0x28($sp)
    mem.WriteU32(c.SP + 40u, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
    // sw $s3, 0x24($sp)
    mem.WriteU32(c.SP + 36u, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
    // sw $s1, 0x1C($sp)
    mem.WriteU32(c.SP + 28u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
    // sw $s0, 0x18($sp)
    mem.WriteU32(c.SP + 24u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
    // lw $a0, 0x58($s5)
    c.A0 = mem.ReadU32(c.S5 + 88u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 88u, c.A0);
    // lw $s3, 0x0($s5)
    c.S3 = mem.ReadU32(c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.S5, c.S3);
    // move $s6, $a2
    c.S6 = c.A2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
    // With a non-null pointer at 0x58 of the HumanCop, the offset comes from the spline distance,
    // and 0x50 gets 1 and 0x24 gets the pointer. Without it, the offset is a fixed 83 slices from
    // the HumanCop car's own slice, and both fields are cleared.
    if (c.A0 != 0u)
    {
        // lw $s0, 0x0($a0)
        c.S0 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0, c.S0);
        // li $s1, -1
        c.S1 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        // lw $v0, 0x564($s0)
        c.V0 = mem.ReadU32(c.S0 + 1380u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1380u, c.V0);
        // move $s4, $s0
        c.S4 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
        // The direction is -1 when word 0x564 is negative and +1 otherwise, including when it is
        // 0.
        if ((int) c.V0 >= 0)
        {
            // li $s1, 0x1
            c.S1 = 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        }
        // move $a0, $s0
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // move $a1, $s3
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        // $ra gets the address that a jal at this point would set.
        c.RA = 2147875016u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
        // lui $v1, 0x1F4
        c.V1 = 0x1F40000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // move $a1, $v0
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        // move $a0, $a1
        c.A0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
        // This takes the absolute value of the distance. Negating 0x80000000 leaves it negative,
        // and that case falls to the lower clamp bound.
        if ((int) c.A1 < 0)
        {
            // negu $a0, $a0
            prev = c.A0;
            c.A0 = 0u - prev;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0u, prev);
        }
        // slt $v0, $v1, $a0
        lhs = c.V1;
        rhs = c.A0;
        c.V0 = (int) lhs < (int) rhs ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
        // Together with the next compare this clamps |distance| into 0x1F40000..0x5DC0000. The
        // first compare keeps the larger of |distance| and the lower bound, the second the smaller
        // of that and the upper bound.
        if (c.V0 != 0u)
        {
            // move $v1, $a0
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        }
        // lui $a0, 0x5DC
        c.A0 = 0x5DC0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // slt $v0, $v1, $a0
        lhs = c.V1;
        rhs = c.A0;
        c.V0 = (int) lhs < (int) rhs ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
        // mult $a1, $s1
        lhs = c.A1;
        rhs = c.S1;
        // T0 is the distance times the direction, and only its sign is used, to pick the base
        // slice. Its mflo must run before the next mult overwrites HI and LO.
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 17, c.HI, c.LO, lhs, rhs, true);
        if (c.V0 != 0u)
        {
            // move $a0, $v1
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        }
        // mflo $t0
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        // move $v1, $a0
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        // lui $v0, 0x2AAA
        c.V0 = 0x2AAA0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // ori $v0, $v0, 0xAAAB
        prev = c.V0;
        c.V0 = c.V0 | 0xAAABu;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xAAAB, c.V0, prev);
        // mult $v1, $v0
        lhs = c.V1;
        rhs = c.V0;
        // Multiplying by 0x2AAAAAAB and keeping HI divides by 6, and the shift by 16 below divides
        // by 65536 more, so the clamped distance becomes a count of 393216-unit steps. Worked:
        // 0x1F40000 (32768000) gives 5461333, then 83; 0x5DC0000 (98304000) gives 16384000, then
        // 250. Before the direction sign is applied, the offset is therefore 83 to 250.
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
        // sra $v1, $v1, 31
        prev = c.V1;
        // The sign word is subtracted so that negative quotients round toward zero. The clamped
        // value is positive here, so this word is always 0.
        c.V1 = (uint)(((int) c.V1) >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, prev);
        // mfhi $t1
        c.T1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
        // sra $v0, $t1, 16
        prev = c.T1;
        c.V0 = (uint)(((int) c.T1) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 16, c.V0, prev);
        // subu $v0, $v0, $v1
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        // mult $v0, $s1
        lhs = c.V0;
        rhs = c.S1;
        // Applying the direction makes a positive offset point the same way as the sign taken from
        // word 0x564.
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, lhs, rhs, true);
        // mflo $a1
        c.A1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
        // If the sign-adjusted distance is negative, the base slice is the HumanCop car's halfword
        // at 0x8. Otherwise it is the slice of the car behind the 0x58 pointer. $s4 and $s0 are
        // the same object, so the last two branches read the same slice.
        if ((int) c.T0 < 0)
        {
            // lh $v0, 0x8($s3)
            c.V0 = (uint)(short)(mem.ReadU16(c.S3 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 8u, c.V0);
            // A non-negative offset wraps forward. A negative one has already been added here and
            // wraps backward.
            wrapForward = (int) c.A1 >= 0;
            if (!wrapForward)
            {
                // addu $s0, $v0, $a1
                lhs = c.V0;
                rhs = c.A1;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 5, c.S0, lhs, rhs);
            }
        }
        else if ((int) c.A1 < 0)
        {
            // lh $v0, 0x8($s4)
            c.V0 = (uint)(short)(mem.ReadU16(c.S4 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 8u, c.V0);
            // addu $s0, $v0, $a1
            lhs = c.V0;
            rhs = c.A1;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 5, c.S0, lhs, rhs);
            wrapForward = false;
        }
        else
        {
            // lh $v0, 0x8($s0)
            c.V0 = (uint)(short)(mem.ReadU16(c.S0 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8u, c.V0);
            wrapForward = true;
        }
        // The forward wrap subtracts the count at -0x2544 once, so the result lands in range only
        // while the sum is below twice that count. Worked with a count of 400: 380 + 83 = 463
        // becomes 63.
        if (wrapForward)
        {
            // lui $v1, 0x8014
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // lw $v1, -0x2544($v1)
            c.V1 = mem.ReadU32(c.V1 - 9540u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);
            // addu $s0, $v0, $a1
            lhs = c.V0;
            rhs = c.A1;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 5, c.S0, lhs, rhs);
            // slt $v0, $s0, $v1
            lhs = c.S0;
            rhs = c.V1;
            c.V0 = (int) lhs < (int) rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, lhs, rhs);
            if (c.V0 != 0u)
            {
                // li $v0, 0x1
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // li $v0, 0x1
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // subu $s0, $s0, $v1
                lhs = c.S0;
                rhs = c.V1;
                c.S0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 3, c.S0, lhs, rhs);
            }
        }
        else
        {
            // li $v0, 0x1
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The backward wrap adds the count once, so an offset larger than the count stays
            // negative.
            if ((int) c.S0 < 0)
            {
                // lui $v0, 0x8014
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // lw $v0, -0x2544($v0)
                c.V0 = mem.ReadU32(c.V0 - 9540u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
                // addu $s0, $s0, $v0
                lhs = c.S0;
                rhs = c.V0;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                // li $v0, 0x1
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        // sh $v0, 0x50($s2)
        mem.WriteU16(c.S2 + 80u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 80u, c.V0);
        // lw $v0, 0x58($s5)
        c.V0 = mem.ReadU32(c.S5 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 88u, c.V0);
        // sw $v0, 0x24($s2)
        mem.WriteU32(c.S2 + 36u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 36u, c.V0);
    }
    else
    {
        // lw $v0, 0x564($s3)
        c.V0 = mem.ReadU32(c.S3 + 1380u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 1380u, c.V0);
        // li $v1, -1
        c.V1 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        if ((int) c.V0 >= 0)
        {
            // li $v1, 0x1
            c.V1 = 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        }
        // li $v0, 0x53
        c.V0 = 0x53u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // mult $v1, $v0
        lhs = c.V1;
        rhs = c.V0;
        // 0x53 is 83, the same as the smallest offset the distance-based branch can produce.
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
        // mflo $v1
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        if ((int) c.V1 >= 0)
        {
            // lh $v0, 0x8($s3)
            c.V0 = (uint)(short)(mem.ReadU16(c.S3 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 8u, c.V0);
            // addu $v0, $v0, $v1
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            // lui $v1, 0x8014
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // lw $v1, -0x2544($v1)
            c.V1 = mem.ReadU32(c.V1 - 9540u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);
            // move $s0, $v0
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // slt $v0, $s0, $v1
            lhs = c.S0;
            rhs = c.V1;
            c.V0 = (int) lhs < (int) rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, lhs, rhs);
            if (c.V0 == 0u)
            {
                // subu $s0, $s0, $v1
                lhs = c.S0;
                rhs = c.V1;
                c.S0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 3, c.S0, lhs, rhs);
            }
        }
        else
        {
            // lh $v0, 0x8($s3)
            c.V0 = (uint)(short)(mem.ReadU16(c.S3 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 8u, c.V0);
            // addu $a1, $v0, $v1
            lhs = c.V0;
            rhs = c.V1;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, lhs, rhs);
            // move $s0, $a1
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            if ((int) c.A1 < 0)
            {
                // lui $v0, 0x8014
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // lw $v0, -0x2544($v0)
                c.V0 = mem.ReadU32(c.V0 - 9540u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
                // addu $s0, $a1, $v0
                lhs = c.A1;
                rhs = c.V0;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, lhs, rhs);
            }
        }
        // sh $zero, 0x50($s2)
        mem.WriteU16(c.S2 + 80u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 80u, 0u);
        // sw $zero, 0x24($s2)
        mem.WriteU32(c.S2 + 36u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 36u, 0u);
    }
    // lw $v1, 0x554($s3)
    c.V1 = mem.ReadU32(c.S3 + 1364u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 1364u, c.V1);
    // subu $v0, $zero, $v1
    prev = c.V1;
    c.V0 = 0u - prev;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, 0u, prev);
    // sw $v1, 0x38($s2)
    mem.WriteU32(c.S2 + 56u, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 56u, c.V1);
    // $a1 becomes the slice minus the word at 0x554, wrapped once into 0..count-1. The word is
    // positive when its negation is negative. Worked with a count of 400: 10 - 25 = -15 becomes
    // 385. The result goes to 0x34 and the raw word to 0x38.
    if ((int) c.V0 < 0)
    {
        // subu $a1, $s0, $v1
        lhs = c.S0;
        rhs = c.V1;
        c.A1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 16, 3, c.A1, lhs, rhs);
        if ((int) c.A1 < 0)
        {
            // lui $v0, 0x8014
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lw $v0, -0x2544($v0)
            c.V0 = mem.ReadU32(c.V0 - 9540u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
            // addu $a1, $a1, $v0
            lhs = c.A1;
            rhs = c.V0;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
        }
    }
    else
    {
        // lui $a0, 0x8014
        c.A0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // lw $a0, -0x2544($a0)
        c.A0 = mem.ReadU32(c.A0 - 9540u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9540u, c.A0);
        // subu $a1, $s0, $v1
        lhs = c.S0;
        rhs = c.V1;
        c.A1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 16, 3, c.A1, lhs, rhs);
        // slt $v0, $a1, $a0
        lhs = c.A1;
        rhs = c.A0;
        c.V0 = (int) lhs < (int) rhs ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, lhs, rhs);
        if (c.V0 == 0u)
        {
            // subu $a1, $a1, $a0
            lhs = c.A1;
            rhs = c.A0;
            c.A1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 4, c.A1, lhs, rhs);
        }
    }
    // lui $v0, 0x8014
    c.V0 = 0x80140000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // lw $v0, -0x1C2C($v0)
    c.V0 = mem.ReadU32(c.V0 - 7212u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7212u, c.V0);
    // lui $v1, 0x8014
    c.V1 = 0x80140000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // lw $v1, -0x1C24($v1)
    c.V1 = mem.ReadU32(c.V1 - 7204u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7204u, c.V1);
    // mult $v0, $v1
    lhs = c.V0;
    rhs = c.V1;
    // One random draw. The word at -0x1C2C is multiplied by the word at -0x1C24. The full product
    // is stored at -0x1C28 and its low 16 bits at -0x1C2C, which feed the next draw. Only bits
    // 8..23 of the product are used below.
    product = (long)(int)lhs * (long)(int)rhs;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
    // lui $v1, 0xCCCC
    c.V1 = 0xCCCC0000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // ori $v1, $v1, 0xCCCD
    prev = c.V1;
    c.V1 = c.V1 | 0xCCCDu;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0xCCCD, c.V1, prev);
    // mflo $v0
    c.V0 = c.LO;
    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
    // srl $a0, $v0, 8
    prev = c.V0;
    // Bits 8..23 of the product, so the value is 0..65535 before the mod 5.
    c.A0 = c.V0 >> 8;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 2, 8, c.A0, prev);
    // andi $a0, $a0, 0xFFFF
    prev = c.A0;
    c.A0 = c.A0 & 0xFFFFu;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, prev);
    // multu $a0, $v1
    lhs = c.A0;
    rhs = c.V1;
    // An unsigned multiply by 0xCCCCCCCD with HI shifted right by 2 is floor division by 5. The
    // multiply-by-5 and subtract that follow turn it into the value mod 5. Worked: 12 gives HI 9,
    // then 9 >> 2 = 2, and 12 - 10 = 2.
    uproduct = (ulong)lhs * (ulong)rhs;
    c.LO = (uint)uproduct;
    c.HI = (uint)(uproduct >> 32);
    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, lhs, rhs, false);
    // li $s1, 0x1
    c.S1 = 0x1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
    // sw $a1, 0x34($s2)
    mem.WriteU32(c.S2 + 52u, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S2 + 52u, c.A1);
    // lui $at, 0x8014
    c.At = 0x80140000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    // sw $s1, -0x279C($at)
    mem.WriteU32(c.At - 10140u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At - 10140u, c.S1);
    // lui $at, 0x8014
    c.At = 0x80140000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    // sw $v0, -0x1C28($at)
    mem.WriteU32(c.At - 7208u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7208u, c.V0);
    // andi $v0, $v0, 0xFFFF
    prev = c.V0;
    c.V0 = c.V0 & 0xFFFFu;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, prev);
    // lui $at, 0x8014
    c.At = 0x80140000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
    // sw $v0, -0x1C2C($at)
    mem.WriteU32(c.At - 7212u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7212u, c.V0);
    // mfhi $v1
    c.V1 = c.HI;
    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
    // srl $v1, $v1, 2
    prev = c.V1;
    c.V1 = c.V1 >> 2;
    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, prev);
    // sll $v0, $v1, 2
    prev = c.V1;
    c.V0 = c.V1 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
    // addu $v0, $v0, $v1
    lhs = c.V0;
    rhs = c.V1;
    c.V0 = lhs + rhs;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
    // subu $v1, $a0, $v0
    lhs = c.A0;
    rhs = c.V0;
    c.V1 = lhs - rhs;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 2, c.V1, lhs, rhs);
    // lui $v0, 0x8014
    c.V0 = 0x80140000u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // addiu $v0, $v0, -0x27A8
    prev = c.V0;
    c.V0 = c.V0 - 10152u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -10152, c.V0, prev);
    // addu $v0, $v1, $v0
    lhs = c.V1;
    rhs = c.V0;
    // The remainder 0..4 indexes a 5-byte table at 0x80140000-0x27A8. The byte read is stored at
    // 0x28 of the wingman and gates the blockade element setup.
    c.V0 = lhs + rhs;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
    // lbu $v0, 0x0($v0)
    c.V0 = mem.ReadU8(c.V0);
    // Byte loads drop PGXP tracking for the destination register instead of recording a value.
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    // sw $v0, 0x28($s2)
    mem.WriteU32(c.S2 + 40u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 40u, c.V0);
    // A zero table byte skips SetupBlockadeElements entirely.
    if (c.V0 != 0u)
    {
        // lui $v0, 0x8014
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x14FC($v0)
        c.V0 = mem.ReadU32(c.V0 - 5372u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5372u, c.V0);
        // move $a0, $s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // When the flag at -0x14FC is set, the word at -0x14E8 is passed through SetSp and
        // replaced by its result, once before and once after SetupBlockadeElements. The flag is 0
        // during that call and is set to 1 afterwards, not put back to its earlier value.
        if (c.V0 == 0u)
        {
            // addiu $a1, $s2, 0x20
            prev = c.S2;
            c.A1 = c.S2 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 32, c.A1, prev);
            c.RA = 2147875740u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetupBlockadeElements__15AIHigh_BasicCopP10blockade_t(c, m);
        }
        else
        {
            // lui $a0, 0x8014
            c.A0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // lw $a0, -0x14E8($a0)
            c.A0 = mem.ReadU32(c.A0 - 5352u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 5352u, c.A0);
            c.RA = 2147875664u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The result in $v0 is stored back to -0x14E8. $a0 is reloaded with the wingman
            // afterwards because this call took its argument in $a0.
            SetSp(c, m);
            // move $a0, $s2
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            // lui $at, 0x8014
            c.At = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw $v0, -0x14E8($at)
            mem.WriteU32(c.At - 5352u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5352u, c.V0);
            // lui $at, 0x8014
            c.At = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw $zero, -0x14FC($at)
            mem.WriteU32(c.At - 5372u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 5372u, 0u);
            // addiu $a1, $s2, 0x20
            prev = c.S2;
            c.A1 = c.S2 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 32, c.A1, prev);
            c.RA = 2147875692u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetupBlockadeElements__15AIHigh_BasicCopP10blockade_t(c, m);
            // lui $a0, 0x8014
            c.A0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // lw $a0, -0x14E8($a0)
            c.A0 = mem.ReadU32(c.A0 - 5352u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 5352u, c.A0);
            c.RA = 2147875708u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            // lui $at, 0x8014
            c.At = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw $v0, -0x14E8($at)
            mem.WriteU32(c.At - 5352u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5352u, c.V0);
            // lui $at, 0x8014
            c.At = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // sw $s1, -0x14FC($at)
            mem.WriteU32(c.At - 5372u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.At - 5372u, c.S1);
        }
    }
    // move $a1, $s0
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    // lw $v1, 0x0($s5)
    c.V1 = mem.ReadU32(c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5, c.V1);
    // li $v0, 0x100
    c.V0 = 0x100u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // sw $v0, 0x10($sp)
    mem.WriteU32(c.SP + 16u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
    // lw $a0, 0x0($s2)
    c.A0 = mem.ReadU32(c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
    // lw $a2, 0x554($v1)
    c.A2 = mem.ReadU32(c.V1 + 1364u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 1364u, c.A2);
    // move $a3, $zero
    c.A3 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
    c.RA = 2147875772u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // The arguments are the wingman's car, the slice before the 0x554 subtraction, the HumanCop
    // car's word at 0x554, 0, and 0x100 as a fifth argument. Under o32 the first 16 bytes of the
    // frame are the home area for $a0..$a3, so the fifth argument sits at SP+16.
    AILife_ReencarnateCopByLatPosAndRotation__FP8Car_tObjiiii(c, m);
    // Only a nonzero third argument lays the spike strip.
    if (c.S6 != 0u)
    {
        // lw $a0, 0x0($s2)
        c.A0 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
        // move $a1, $s3
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.RA = 2147875792u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
        // li $v1, -1
        c.V1 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        if ((int) c.V0 >= 0)
        {
            // li $v1, 0x1
            c.V1 = 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        }
        // sll $v0, $v1, 0x1
        prev = c.V1;
        // Times 3 and then doubled, so the spike strip lies 6 slices from the blockader car. The
        // sign comes from the distance to the HumanCop car, and 0 counts as positive.
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
        // addu $v0, $v0, $v1
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        // sll $v1, $v0, 0x1
        prev = c.V0;
        c.V1 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, prev);
        // lw $v0, 0x0($s2)
        c.V0 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
        // lh $v0, 0x8($v0)
        c.V0 = (uint)(short)(mem.ReadU16(c.V0 + 8u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8u, c.V0);
        // The same one-step wrap rules apply here: a single subtraction of the count going
        // forward, a single addition going back.
        if ((int) c.V1 >= 0)
        {
            // lui $a0, 0x8014
            c.A0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // lw $a0, -0x2544($a0)
            c.A0 = mem.ReadU32(c.A0 - 9540u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9540u, c.A0);
            // addu $v1, $v0, $v1
            lhs = c.V0;
            rhs = c.V1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, lhs, rhs);
            // slt $v0, $v1, $a0
            lhs = c.V1;
            rhs = c.A0;
            c.V0 = (int) lhs < (int) rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
            if (c.V0 == 0u)
            {
                // subu $v1, $v1, $a0
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
            }
        }
        else
        {
            // addu $v1, $v0, $v1
            lhs = c.V0;
            rhs = c.V1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, lhs, rhs);
            if ((int) c.V1 < 0)
            {
                // lui $v0, 0x8014
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // lw $v0, -0x2544($v0)
                c.V0 = mem.ReadU32(c.V0 - 9540u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
                // addu $v1, $v1, $v0
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            }
        }
        // sw $v1, 0x74($s2)
        mem.WriteU32(c.S2 + 116u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 116u, c.V1);
        // lui $v1, 0x8014
        c.V1 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // lw $v1, -0x1C2C($v1)
        c.V1 = mem.ReadU32(c.V1 - 7212u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7212u, c.V1);
        // lui $v0, 0x8014
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0, -0x1C24($v0)
        c.V0 = mem.ReadU32(c.V0 - 7204u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7204u, c.V0);
        // mult $v1, $v0
        lhs = c.V1;
        rhs = c.V0;
        // This is the same random state update as the earlier draw. The 16-bit seed must be
        // written back before any later draw.
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
        // mflo $v1
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        // andi $v0, $v1, 0xFFFF
        prev = c.V1;
        c.V0 = c.V1 & 0xFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0xFFFF, c.V0, prev);
        // lui $at, 0x8014
        c.At = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sw $v1, -0x1C28($at)
        mem.WriteU32(c.At - 7208u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7208u, c.V1);
        // srl $v1, $v1, 8
        prev = c.V1;
        c.V1 = c.V1 >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8, c.V1, prev);
        // andi $v1, $v1, 0xFFFF
        prev = c.V1;
        c.V1 = c.V1 & 0xFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, prev);
        // lui $at, 0x8014
        c.At = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // sw $v0, -0x1C2C($at)
        mem.WriteU32(c.At - 7212u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7212u, c.V0);
        // sll $v0, $v1, 7
        prev = c.V1;
        // This shift and add chain multiplies by 85197 (0x14CCD), passing through 127v, 507v,
        // 4057v and 12171v on the way to 85197v.
        c.V0 = c.V1 << 7;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 7, c.V0, prev);
        // subu $v0, $v0, $v1
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        // sll $v0, $v0, 0x2
        prev = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        // subu $v0, $v0, $v1
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        // sll $v0, $v0, 0x3
        prev = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
        // addu $v0, $v0, $v1
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        // sll $v1, $v0, 0x2
        prev = c.V0;
        c.V1 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, prev);
        // subu $v1, $v1, $v0
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
        // sll $v0, $v1, 0x3
        prev = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, prev);
        // subu $v0, $v0, $v1
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        // srl $v0, $v0, 16
        prev = c.V0;
        // Worked: for v = 32768, 85197v >> 16 is 42598, and adding 0xD999 (55705) stores 98303 at
        // 0x78.
        c.V0 = c.V0 >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16, c.V0, prev);
        // ori $v1, $zero, 0xD999
        c.V1 = 0xD999u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, 0xD999, c.V1, 0u);
        // addu $v0, $v0, $v1
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        // sw $v0, 0x78($s2)
        mem.WriteU32(c.S2 + 120u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 120u, c.V0);
        // lw $v0, 0x74($s2)
        c.V0 = mem.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
        // lui $v1, 0x8014
        c.V1 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // lw $v1, -0x254C($v1)
        c.V1 = mem.ReadU32(c.V1 - 9548u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548u, c.V1);
        // sll $v0, $v0, 0x5
        prev = c.V0;
        // Slice times 32 plus the base at -0x254C addresses a 32-byte record, and bytes 0x1D..0x1F
        // are read from it.
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
        // addu $v0, $v0, $v1
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        // lbu $v1, 0x1E($v0)
        c.V1 = mem.ReadU8(c.V0 + 30u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // lbu $a0, 0x1D($v0)
        c.A0 = mem.ReadU8(c.V0 + 29u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        // sll $v1, $v1, 0xF
        prev = c.V1;
        // Byte 0x1E scaled by 2^15, times the high nibble of byte 0x1D, is passed with 0xCCCC to
        // fixedmult. The second call uses byte 0x1F and the low nibble. Worked: byte 2 and nibble
        // 3 give 2 * 32768 * 3 = 196608.
        c.V1 = c.V1 << 15;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 15, c.V1, prev);
        // srl $a0, $a0, 0x4
        prev = c.A0;
        c.A0 = c.A0 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 4, c.A0, prev);
        // mult $v1, $a0
        lhs = c.V1;
        rhs = c.A0;
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, lhs, rhs, true);
        // mflo $a0
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
        // ori $a1, $zero, 0xCCCC
        c.A1 = 0xCCCCu;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0xCCCC, c.A1, 0u);
        c.RA = 2147876080u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The spike slice is reread from 0x74 after each call because $v and $a registers are not
        // preserved across calls.
        fixedmult(c, m);
        // lw $v1, 0x74($s2)
        c.V1 = mem.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
        // lui $a0, 0x8014
        c.A0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // lw $a0, -0x254C($a0)
        c.A0 = mem.ReadU32(c.A0 - 9548u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9548u, c.A0);
        // sll $v1, $v1, 0x5
        prev = c.V1;
        c.V1 = c.V1 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, prev);
        // addu $v1, $v1, $a0
        lhs = c.V1;
        rhs = c.A0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
        // lbu $a1, 0x1F($v1)
        c.A1 = mem.ReadU8(c.V1 + 31u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // lbu $a0, 0x1D($v1)
        c.A0 = mem.ReadU8(c.V1 + 29u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        // sll $a1, $a1, 0xF
        prev = c.A1;
        c.A1 = c.A1 << 15;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 15, c.A1, prev);
        // andi $a0, $a0, 0xF
        prev = c.A0;
        c.A0 = c.A0 & 0xFu;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 0xF, c.A0, prev);
        // mult $a1, $a0
        lhs = c.A1;
        rhs = c.A0;
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 4, c.HI, c.LO, lhs, rhs, true);
        // move $s1, $v0
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        // mflo $a0
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
        // ori $a1, $zero, 0xCCCC
        c.A1 = 0xCCCCu;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 0xCCCC, c.A1, 0u);
        c.RA = 2147876136u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // $s1 holds the first fixedmult result, since this call returns its own result in $v0. As
        // a callee-saved register it survives the call.
        fixedmult(c, m);
        // subu $a1, $zero, $s1
        prev = c.S1;
        // Arguments to BWorld_SetSpikeBelt are the spike slice, the negated first result, and the
        // sum of both results.
        c.A1 = 0u - prev;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 17, c.A1, 0u, prev);
        // lui $a2, 0x8011
        c.A2 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        // addiu $a0, $a2, -0x1E58
        prev = c.A2;
        // The record at 0x80110000-0x1E58 gets 1 at +0, the slice at +4, the negated first result
        // at +8, the second result at +12 and the word from 0x80120000-0xC98 at +16.
        c.A0 = c.A2 - 7768u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 6, -7768, c.A0, prev);
        // lw $a3, 0x74($s2)
        c.A3 = mem.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2 + 116u, c.A3);
        // lui $v1, 0x8012
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // sw $a1, 0x8($a0)
        mem.WriteU32(c.A0 + 8u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 8u, c.A1);
        // sw $v0, 0xC($a0)
        mem.WriteU32(c.A0 + 12u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12u, c.V0);
        // lw $v1, -0xC98($v1)
        c.V1 = mem.ReadU32(c.V1 - 3224u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 3224u, c.V1);
        // li $s0, 0x1
        c.S0 = 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        // sw $s0, -0x1E58($a2)
        mem.WriteU32(c.A2 - 7768u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A2 - 7768u, c.S0);
        // sw $a3, 0x4($a0)
        mem.WriteU32(c.A0 + 4u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 4u, c.A3);
        // sw $v1, 0x10($a0)
        mem.WriteU32(c.A0 + 16u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 16u, c.V1);
        // lw $a0, 0x74($s2)
        c.A0 = mem.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 116u, c.A0);
        // addu $a2, $s1, $v0
        lhs = c.S1;
        rhs = c.V0;
        c.A2 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 2, c.A2, lhs, rhs);
        c.RA = 2147876196u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // $s0 still holds 1 after this call and is then stored at 0x70 of the wingman. That field
        // is written only when a spike strip is laid.
        BWorld_SetSpikeBelt__Fiii(c, m);
        // sw $s0, 0x70($s2)
        mem.WriteU32(c.S2 + 112u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 112u, c.S0);
    }
    c.RA = 2147876208u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // Dispatch__6Speech returns an object in $v0 that is used at once. Its table pointer sits at
    // 0x4C. The table entry at 0x28 holds a signed 16-bit adjustment that is added to the object
    // address to form $a0, and the word at 0x2C is the call target. $a1 is the wingman's car.
    Dispatch__6Speech(c, m);
    // lw $v1, 0x4C($v0)
    c.V1 = mem.ReadU32(c.V0 + 76u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 76u, c.V1);
    // lw $a1, 0x0($s2)
    c.A1 = mem.ReadU32(c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
    // lh $a0, 0x28($v1)
    c.A0 = (uint)(short)(mem.ReadU16(c.V1 + 40u));
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 40u, c.A0);
    // lw $v1, 0x2C($v1)
    c.V1 = mem.ReadU32(c.V1 + 44u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 44u, c.V1);
    // addu $a0, $v0, $a0
    lhs = c.V0;
    rhs = c.A0;
    c.A0 = lhs + rhs;
    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, lhs, rhs);
    // jalr $v1
    c.RA = 2147876236u;
    // The target is only known from the table at run time, so the call goes through the dispatcher
    // by address.
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
    // lw $ra, 0x34($sp)
    c.RA = mem.ReadU32(c.SP + 52u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA);
    // lw $s6, 0x30($sp)
    c.S6 = mem.ReadU32(c.SP + 48u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48u, c.S6);
    // lw $s5, 0x2C($sp)
    c.S5 = mem.ReadU32(c.SP + 44u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
    // lw $s4, 0x28($sp)
    c.S4 = mem.ReadU32(c.SP + 40u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
    // lw $s3, 0x24($sp)
    c.S3 = mem.ReadU32(c.SP + 36u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
    // lw $s2, 0x20($sp)
    c.S2 = mem.ReadU32(c.SP + 32u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
    // lw $s1, 0x1C($sp)
    c.S1 = mem.ReadU32(c.SP + 28u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
    // lw $s0, 0x18($sp)
    c.S0 = mem.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
    oldSp = c.SP;
    c.SP += 56u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, oldSp);
}
}
}
