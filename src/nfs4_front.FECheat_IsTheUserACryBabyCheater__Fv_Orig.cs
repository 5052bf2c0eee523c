using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Returns 1 in V0 when the word at 0x8013E550 is nonzero and 0 when it is zero; nothing else
    /// is changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FECheat_IsTheUserACryBabyCheater__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        // 0x80020abc: lui $v0, 0x8014
        c.V0 = (uint)0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // 0x80020ac0: lw $v0, -0x1ab0($v0)
        c.V0 = ps.ReadU32(c.V0 + 0xFFFFE550);
        // The offset is -0x1AB0 as a 32-bit add, so 0x80140000 + 0xFFFFE550 wraps to 0x8013E550.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE550, c.V0);

        // 0x80020ac4: sltu $v0, $zero, $v0
        uint _rt = c.V0;
        // An unsigned "0 < x" is true for every nonzero word, so any nonzero value gives 1.
        c.V0 = 0 < _rt ? 1U : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, 0, _rt);
        return;

    }


    /// <summary>
    /// Thunk entry that checks whether a hook was enabled and calls the original function if not.
    /// <para>Address range: <c>0x80023800 - 0x80023BE4</c></para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(304)]
    public static void func_80023800(CpuContext c, IMemory m)
    {
        // A registered hook replaces the original completely; the original runs only when slot 304
        // is empty.
        var hook = __HookSlots[304];
        if (hook is not null) { hook(c, m); return; }
        func_80023800_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023800_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        // Section 0x80023800..0x80023BE4
        // 0x80023800: addiu $sp, $sp, -0x28
        uint _rs = c.SP;
        // The 0x28-byte frame holds an 8-byte buffer at sp+0x10, then S0 at 0x18, S1 at 0x1C and
        // RA at 0x20.
        c.SP = c.SP + 0xFFFFFFD8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFD8), c.SP, _rs);

        // 0x80023804: sw $s1, 0x1c($sp)
        ps.WriteU32(c.SP + 0x1C, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);

        // 0x80023808: move $s1, $zero
        c.S1 = (uint)0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);

        // 0x8002380c: addiu $a1, $sp, 0x10
        uint _rs1 = c.SP;
        c.A1 = c.SP + 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x10, c.A1, _rs1);

        // 0x80023810: sw $ra, 0x20($sp)
        ps.WriteU32(c.SP + 0x20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20, c.RA);

        // 0x80023814: sw $s0, 0x18($sp)
        ps.WriteU32(c.SP + 0x18, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);

        // 0x80023818: jal 0x80023a74
        c.RA = 2147629084u;
        // RA is set to 0x8002381C, the guest address after the call and its delay slot.
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A1 points at the 8-byte buffer at sp+0x10 that the loop below compares; A0 is passed on
        // unchanged from the caller.
        FECheat_EncodeString2__FPcT0(c, m);

        // 0x8002381c: move $a3, $s1
        c.A3 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);

        // 0x80023820: addiu $t0, $sp, 0x10
        uint _rs2 = c.SP;
        c.T0 = c.SP + 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, (short)0x10, c.T0, _rs2);

        // 0x80023824: lui $v0, 0x8003
        c.V0 = (uint)0x80030000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // 0x80023828: addiu $t1, $v0, 0x1b34
        uint _rs3 = c.V0;
        // The table starts at 0x80031B34 and has 12-byte entries: 8 bytes to compare, then a word
        // at +8.
        c.T1 = c.V0 + 0x1B34;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, (short)0x1B34, c.T1, _rs3);

        // 0x8002382c: move $s0, $t1
        c.S0 = c.T1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 9, c.S0);

        // 0x80023830: move $a2, $s1
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);

        // A2 is the byte offset of the current entry (0, then 12), A3 counts entries, and S1 is
        // the result, 0 until a match.
        bool found = false;
        while (true)
        {
            Interrupts.Poll(c, m);

            // 0x80023834: move $a1, $zero
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);

            // 0x80023838: addu $v0, $a1, $a2
            c.V0 = c.A1 + c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 6, c.V0, c.A1, c.A2);

            bool mismatch = false;
            while (true)
            {
                Interrupts.Poll(c, m);


                // 0x8002383c: addu $v0, $v0, $t1
                uint _rs4 = c.V0;
                // V0 becomes table base + entry offset + byte index. For the second entry, byte 3,
                // that is 0x80031B34 + 12 + 3.
                c.V0 = c.V0 + c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, _rs4, c.T1);

                // 0x80023840: addu $v1, $t0, $a1
                c.V1 = c.T0 + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 5, c.V1, c.T0, c.A1);

                // 0x80023844: lbu $a0, 0x0($v0)
                c.A0 = ps.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);

                // 0x80023848: lbu $v0, 0x0($v1)
                c.V0 = ps.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                // 0x8002384c: bne $a0, $v0, 0x80023868
                if (c.A0 != c.V0)
                {
                    // 0x80023850: li $v0, 0x8
                    c.V0 = (uint)0x8;
                    // This is the branch delay slot, so V0 is 8 whether or not the bytes differ.
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mismatch = true;
                    break;
                }

                // 0x80023850: li $v0, 0x8
                c.V0 = (uint)0x8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // 0x80023854: addiu $a1, $a1, 0x1
                uint _rs5 = c.A1;
                c.A1 = c.A1 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x1, c.A1, _rs5);

                // 0x80023858: slti $v0, $a1, 0x8
                c.V0 = ((int)c.A1) < 0x8 ? 1U : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)0x8, c.V0, c.A1);

                // 0x8002385c: bnez $v0, 0x8002383c
                if (c.V0 == 0) break;

                // 0x80023860: addu $v0, $a1, $a2
                c.V0 = c.A1 + c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 6, c.V0, c.A1, c.A2);
            }

            if (!mismatch)
            {
                // 0x80023860: addu $v0, $a1, $a2
                c.V0 = c.A1 + c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 6, c.V0, c.A1, c.A2);

                // 0x80023864: li $v0, 0x8
                c.V0 = (uint)0x8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }

            // 0x80023868: bne $a1, $v0, 0x80023890
            if (c.A1 != c.V0)
            {
                // 0x8002386c: addiu $a3, $a3, 0x1
                uint _rs6 = c.A3;
                // The count goes up on both paths because it sits in the delay slot of the branch.
                c.A3 = c.A3 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)0x1, c.A3, _rs6);
            }
            else
            {
                // 0x8002386c: addiu $a3, $a3, 0x1
                uint _rs7 = c.A3;
                c.A3 = c.A3 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)0x1, c.A3, _rs7);

                // 0x80023870: li $a0, 0x1a
                c.A0 = (uint)0x1a;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

                // 0x80023874: jal 0x80020d7c
                c.RA = 2147629180u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Plays front-end sound 0x1A when a code matches.
                nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);

                // 0x8002387c: lw $a0, 0x8($s0)
                c.A0 = ps.ReadU32(c.S0 + 0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x8, c.A0);

                // 0x80023884: li $s1, 0x1
                c.S1 = (uint)0x1;
                // This is the delay slot of the following call, so S1 is already 1 before
                // 0x800235F8 runs. It survives that call because S1 is callee-saved.
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);

                // 0x80023880: jal 0x800235f8
                c.RA = 2147629192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Passes the entry's word at +8 in A0 to the routine at 0x800235F8.
                Dispatcher.Call(c, m, 0x800235F8);

                // 0x8002388c: move $v0, $s1
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                found = true;
                break;
            }

            // 0x80023890: addiu $s0, $s0, 0xc
            uint _rs8 = c.S0;
            c.S0 = c.S0 + 0xC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)0xC, c.S0, _rs8);

            // 0x80023894: slti $v0, $a3, 0x2
            c.V0 = ((int)c.A3) < 0x2 ? 1U : 0;
            // Only two table entries are ever checked.
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, (short)0x2, c.V0, c.A3);

            // 0x80023898: bnez $v0, 0x80023834
            if (c.V0 == 0) break;

            // 0x8002389c: addiu $a2, $a2, 0xc
            uint _rs9 = c.A2;
            c.A2 = c.A2 + 0xC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)0xC, c.A2, _rs9);
        }

        if (!found)
        {
            // 0x8002389c: addiu $a2, $a2, 0xc
            uint _rs10 = c.A2;
            // This is the delay slot of the loop's final branch. The offset is not used after it.
            c.A2 = c.A2 + 0xC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)0xC, c.A2, _rs10);

            // 0x800238a0: move $v0, $s1
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        }

        // 0x800238a4: lw $ra, 0x20($sp)
        c.RA = ps.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);

        // 0x800238a8: lw $s1, 0x1c($sp)
        c.S1 = ps.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);

        // 0x800238ac: lw $s0, 0x18($sp)
        c.S0 = ps.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18, c.S0);

        // 0x800238b4: addiu $sp, $sp, 0x28
        uint _rs11 = c.SP;
        c.SP = c.SP + 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x28, c.SP, _rs11);
        return;

    }


    /// <summary>
    /// Thunk entry that checks whether a hook was enabled and calls the original function if not.
    /// <para>Address range: <c>0x80023BE4 - 0x80023C50</c></para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(305)]
    public static void FEInput_VerifyControllerValues__Fi(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[305];
        if (hook is not null) { hook(c, m); return; }
        FEInput_VerifyControllerValues__Fi_Orig(c, m);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FEInput_VerifyControllerValues__Fi_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        // Section 0x80023be4..0x80023c48
        // 0x80023be4: addiu $sp, $sp, -0x18
        uint _rs = c.SP;
        c.SP = c.SP + 0xFFFFFFE8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, _rs);

        // 0x80023be8: lui $v0, 0x8014
        c.V0 = (uint)0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // 0x80023bec: addiu $v0, $v0, -0x45c
        uint _rs1 = c.V0;
        // 0x80140000 + 0xFFFFFBA4 wraps to 0x8013FBA4. Records are 32 bytes per A0, so A0 = 1
        // gives 0x8013FBC4.
        c.V0 = c.V0 + 0xFFFFFBA4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFBA4), c.V0, _rs1);

        // 0x80023bf0: sll $v1, $a0, 5
        uint _rt = c.A0;
        c.V1 = c.A0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 5, c.V1, _rt);

        // 0x80023bf4: addu $a1, $v1, $v0
        uint _rs2 = c.V1;
        uint _rt1 = c.V0;
        c.A1 = _rs2 + _rt1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 2, c.A1, _rs2, _rt1);

        // 0x80023bf8: sw $ra, 0x10($sp)
        ps.WriteU32(c.SP + 0x10, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);

        // 0x80023bfc: lbu $v0, 0x4($a1)
        c.V0 = ps.ReadU8(c.A1 + 0x4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        // 0x80023c00: nop

        // 0x80023c04: bnez $v0, 0x80023c2c
        if (c.V0 != 0)
        {
            // 0x80023c0c: lui $v1, 0x8011
            c.V1 = (uint)0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        else
        {
            // 0x80023c2c: lui $v1, 0x8011
            c.V1 = (uint)0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            // 0x80023c10: addiu $v1, $v1, 0x58b8
            uint _rs3 = c.V1;
            // With 0x35E added below, the halfword is read at 0x80115C16 + 2·A0.
            c.V1 = c.V1 + 0x58B8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x58B8, c.V1, _rs3);

            // 0x80023c14: sll $v0, $a0, 1
            uint _rt2 = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, _rt2);

            // 0x80023c18: addu $v0, $v0, $v1
            uint _rs4 = c.V0;
            uint _rt3 = c.V1;
            c.V0 = _rs4 + _rt3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rs4, _rt3);

            // 0x80023c1c: lh $v1, 0x35e($v0)
            c.V1 = (uint)(short)ps.ReadU16(c.V0 + 0x35E);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 0x35E, c.V1);

            // 0x80023c20: lbu $v0, 0x5($a1)
            c.V0 = ps.ReadU8(c.A1 + 0x5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // 0x80023c24: nop

            // 0x80023c28: bne $v1, $v0, 0x80023c38
            if (c.V1 != c.V0)
            {
                // 0x80023c30: move $a1, $zero
                c.A1 = (uint)0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);

                // 0x80023c34: jal 0x80023c58
                c.RA = 2147629320u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Front_ResetPSXController__Fii(c, m);
            }
        }

        // 0x80023c38: lw $ra, 0x10($sp)
        c.RA = ps.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);

        // 0x80023c3c: addiu $sp, $sp, 0x18
        uint _rs5 = c.SP;
        c.SP = c.SP + 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, _rs5);
        return;

    }


    /// <summary>
    /// Thunk entry that checks whether a hook was enabled and calls the original function if not.
    /// <para>Address range: <c>0x80023C50 - 0x80023CD0</c></para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(306)]
    public static void FEInput_GetNoDebounceKey__Fii(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[306];
        if (hook is not null) { hook(c, m); return; }
        FEInput_GetNoDebounceKey__Fii_Orig(c, m);
    }
}
