using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using Recompiled;

namespace Recompiled {
public static partial class nfs4_nfs4 {
    /// <summary>
    /// A non-null override in slot 978 replaces the whole body, and the original is not run
    /// afterwards. NoInlining keeps this a separate call target so that the slot check is always
    /// reached.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(978)]
    public static void Newton_CheckForSpikeBelts__FP13BO_tNewtonObj(CpuContext c, IMemory m) { var slot = __HookSlots[978]; if (slot != null) { slot(c, m); return; } Newton_CheckForSpikeBelts__FP13BO_tNewtonObj_Orig(c, m); return; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Newton_CheckForSpikeBelts__FP13BO_tNewtonObj_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // The pre-decrement SP is kept so the geometry tracker receives both the old and the new
        // register value.
        uint _frame = c.SP;
        // This reserves 16 bytes of stack, which hold copies of the words at +4 and +8 and the
        // word at +12. Every path releases the frame at the shared epilogue.
        c.SP = c.SP - 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-16), c.SP, _frame);
        // 0x80048000: addu $a1, $a0, $zero
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        // 0x80048004: lui $v0, 0x8011
        c.V0 = 2148597760u; /* 0x80110000 */
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80048008: lw $a2, -0x1e58($v0)
        c.A2 = mem.ReadU32((c.V0 - 7768u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 - 7768u, c.A2);
        // 0x8004800C: beqz $a2, 0x80048030
        if (c.A2 == 0u)
        {
            // 0x80048010: addiu $a0, $v0, -0x1e58
            c.A0 = (uint)(c.V0 - 7768u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)-7768), c.A0, c.V0);
        }
        else
        {
            // 0x80048010: addiu $a0, $v0, -0x1e58
            c.A0 = (uint)(c.V0 - 7768u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)-7768), c.A0, c.V0);
            // 0x80048014: lw $v0, 0x4($a0)
            c.V0 = mem.ReadU32((c.A0 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
            // 0x80048018: lw $v1, 0x8($a0)
            c.V1 = mem.ReadU32((c.A0 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8u, c.V1);
            // 0x8004801C: lw $a0, 0xc($a0)
            c.A0 = mem.ReadU32((c.A0 + 12u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 12u, c.A0);
            // 0x80048020: sw $v0, 0x0($sp)
            mem.WriteU32(c.SP, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP, c.V0);
            // 0x80048024: sw $v1, 0x4($sp)
            mem.WriteU32((c.SP + 4u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 4u, c.V1);
            // 0x80048028: beqz $a2, 0x80048034
            if (c.A2 == 0u)
            {
                // 0x80048034: sw $a0, 0x8($sp)
                mem.WriteU32((c.SP + 8u), c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 8u, c.A0);
            }
            else
            {
                // 0x8004802C: sw $a0, 0x8($sp)
                mem.WriteU32((c.SP + 8u), c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 8u, c.A0);
                // 0x80048030: lh $v1, 0x8($a1)
                c.V1 = unchecked((uint)(short)mem.ReadU16((c.A1 + 8u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 8u, c.V1);
                // 0x80048038: bne $v1, $v0, 0x80048064
                if (c.V1 == c.V0)
                {
                    // 0x8004803C: lw $v0, 0x260($a1)
                    c.V0 = mem.ReadU32((c.A1 + 608u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 608u, c.V0);
                    // 0x80048040: lw $v1, 0x574($a1)
                    c.V1 = mem.ReadU32((c.A1 + 1396u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 1396u, c.V1);
                    // 0x80048044: andi $v0, $v0, 0x230
                    uint andSrc = c.V0;
                    // If any bit of 0x230 in the car word at +0x260 is set, the check ends here.
                    c.V0 = c.V0 & 560u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)560), c.V0, andSrc);
                    // 0x80048048: bnez $v0, 0x80048064
                    if (c.V0 == 0u)
                    {
                        // 0x80048054: lw $v0, 0x4($sp)
                        c.V0 = mem.ReadU32((c.SP + 4u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 4u, c.V0);
                        // 0x80048058: slt $v0, $v0, $v1
                        uint lhs = c.V0;
                        uint rhs = c.V1;
                        // The comparison is signed, so the block word at +8 must be strictly less
                        // than the car word at +0x574.
                        c.V0 = (((int)lhs < (int)rhs) ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                        // 0x8004805C: beqz $v0, 0x80048064
                        if (c.V0 == 0u)
                        {
                            // 0x80048060: addu $v0, $a0, $zero
                            c.V0 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                        }
                        else
                        {
                            // 0x80048060: addu $v0, $a0, $zero
                            c.V0 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                            // 0x80048064: slt $v0, $v1, $v0
                            uint lhs2 = c.V1;
                            uint rhs2 = c.V0;
                            // The second signed comparison requires the car word to be strictly
                            // below the block word at +12. Together the two comparisons form an
                            // open range, with both ends excluded.
                            c.V0 = (((int)lhs2 < (int)rhs2) ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs2, rhs2);
                            // 0x80048068: beqz $v0, 0x80048078
                            if (c.V0 == 0u)
                            {
                                // 0x80048070: addiu $v1, $zero, 0x1
                                c.V1 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            }
                            else
                            {
                                // 0x80048070: addiu $v1, $zero, 0x1
                                c.V1 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                // 0x80048074: lw $v0, 0x274($a1)
                                c.V0 = mem.ReadU32((c.A1 + 628u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 628u, c.V0);
                                // 0x80048078: addiu $v0, $v0, 0x1
                                uint incSrc = c.V0;
                                // The counter at +0x274 is unchecked, so 0xFFFFFFFF + 1 wraps to
                                // 0.
                                c.V0 = (uint)(c.V0 + 1u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, incSrc);
                                // 0x80048088: bne $v0, $v1, 0x80048094
                                if (c.V0 != c.V1)
                                {
                                    // 0x8004808C: sw $v0, 0x274($a1)
                                    mem.WriteU32((c.A1 + 628u), c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 628u, c.V0);
                                }
                                else
                                {
                                    // 0x8004808C: sw $v0, 0x274($a1)
                                    mem.WriteU32((c.A1 + 628u), c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 628u, c.V0);
                                    // 0x80048090: lui $v1, 0x5
                                    c.V1 = 327680u; /* 0x0005 */
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    // 0x80048094: ori $v1, $v1, 0x7
                                    uint acc = c.V1;
                                    // The result is 0x00050000 | 7 = 0x00050007 (327687), written
                                    // to +0x198. The word at +0x190 receives 0x000F0000 (983040).
                                    c.V1 = c.V1 | 7u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)7), c.V1, acc);
                                    // 0x80048098: lui $v0, 0xf
                                    c.V0 = 983040u; /* 0x000F */
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    // 0x8004809C: sw $v0, 0x190($a1)
                                    mem.WriteU32((c.A1 + 400u), c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 400u, c.V0);
                                    // 0x800480A0: sw $v1, 0x198($a1)
                                    mem.WriteU32((c.A1 + 408u), c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 408u, c.V1);
                                    // 0x800480A4: lw $a3, 0xa0($a1)
                                    c.A3 = mem.ReadU32((c.A1 + 160u));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A1 + 160u, c.A3);
                                    // 0x800480A8: lw $t0, 0xa4($a1)
                                    c.T0 = mem.ReadU32((c.A1 + 164u));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1 + 164u, c.T0);
                                    // 0x800480AC: lw $t1, 0xa8($a1)
                                    c.T1 = mem.ReadU32((c.A1 + 168u));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A1 + 168u, c.T1);
                                    // 0x800480B0: sw $a3, 0x1a0($a1)
                                    mem.WriteU32((c.A1 + 416u), c.A3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A1 + 416u, c.A3);
                                    // 0x800480B4: sw $t0, 0x1a4($a1)
                                    mem.WriteU32((c.A1 + 420u), c.T0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1 + 420u, c.T0);
                                    // 0x800480B8: sw $t1, 0x1a8($a1)
                                    mem.WriteU32((c.A1 + 424u), c.T1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1 + 424u, c.T1);
                                }
                            }
                        }
                    }
                }
            }
        }
        // 0x800480BC: addiu $sp, $sp, 0x10
        uint _fret = c.SP;
        // This undoes the 16-byte reservation so that SP matches its value on entry for every
        // path.
        c.SP = (uint)(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)16), c.SP, _fret);
        // 0x800480C0: jr $ra
        return;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(979)]
    public static void Newton_DoPostBarrierCollisionHandling__FP13BO_tNewtonObjG8coorddef(CpuContext c, IMemory m) { var slot = __HookSlots[979]; if (slot != null) { slot(c, m); return; } Newton_DoPostBarrierCollisionHandling__FP13BO_tNewtonObjG8coorddef_Orig(c, m); return; }
}
}
