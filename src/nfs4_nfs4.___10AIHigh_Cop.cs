/*
 * Runs translated MIPS code for two game routines on a shared CPU context and emulated memory.
 * Each routine sits behind a hook-slot dispatcher that lets a registered delegate replace it. The
 * constructor routine builds a stack frame, calls the base constructor with RA set, then unwinds.
 * The traffic routine scans a global pointer table for the nearest unflagged object by spline
 * distance, writes the best distance through its second argument, and returns that object, or 0,
 * in V0. Slot 205 forwards in the same way to CopCheck__14AIHigh_TrafficPi_Orig, and every
 * register or memory step is mirrored to PGXP when Pgxp.CpuTracking is set.
 */
using System;
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        // AIHigh_Cop::AIHigh_Cop(void)
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(203)]
        public static void ___10AIHigh_Cop(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so a hook installed or cleared at runtime takes
            // effect on the next invocation.
            Action<CpuContext, IMemory> fn = __HookSlots[203];
            // A hook replaces the routine outright: the _Orig body does not run, so the hook owns
            // SP, RA, the saved registers and any V0 result.
            if (fn != null) { fn(c, m); return; }
            ___10AIHigh_Cop_Orig(c, m);
        }

        // AIHigh_Cop::AIHigh_Cop(void)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___10AIHigh_Cop_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation.
            PSMemory mem = (PSMemory)m;

            // Reserves 24 bytes of stack. RA is saved at SP+16 because the nested call overwrites
            // it. The PGXP call receives register 29 (SP) with its new and old values.
            c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
            // sw $ra, 16($sp)
            mem.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // jal AIHigh_Base::AIHigh_Base(void)
            c.RA = 2147902588u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); ___11AIHigh_Base(c, m);
            // lw $ra, 16($sp)
            c.RA = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            // Frees exactly the 24 bytes reserved at entry, so the caller sees SP unchanged.
            c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24);

            return;
        }

        // AIHigh_Traffic::CheckForCops(int *)
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(204)]
        public static void CheckForCops__14AIHigh_TrafficPi(CpuContext c, IMemory m)
        {
            // Slot 204 is read on every call, so a hook change applies from the next invocation.
            Action<CpuContext, IMemory> fn = __HookSlots[204];
            // A registered hook runs instead of the scan and must itself produce V0 and the value
            // written through A1.
            if (fn != null) { fn(c, m); return; }
            CheckForCops__14AIHigh_TrafficPi_Orig(c, m);
        }

        // AIHigh_Traffic::CheckForCops(int *)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForCops__14AIHigh_TrafficPi_Orig(CpuContext c, IMemory m)
        {
            // Same cast as the constructor; any other IMemory implementation throws.
            PSMemory mem = (PSMemory)m;

            // Builds a 48-byte frame with S0–S5 at SP+16..36 and RA at SP+40, restored in the same
            // layout at exit. A0 (a pointer whose first word is the reference object) moves to S5,
            // and A1 (the output int pointer) moves to S4. S3 holds the best object (0 means none)
            // and S2 the index. Before the loop, *A1 receives 20000<<16 = 1310720000 as the
            // starting best distance, and S1 points at the first table entry.
            c.SP = c.SP - 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, c.SP + 48);
            // sw $s5, 36($sp)
            mem.WriteU32(c.SP + 36, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
            // move $s5, $a0
            c.S5 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            // sw $s4, 32($sp)
            mem.WriteU32(c.SP + 32, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            // move $s4, $a1
            c.S4 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            // sw $s3, 28($sp)
            mem.WriteU32(c.SP + 28, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            // move $s3, $zero
            c.S3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            // lui $v0, 20000
            c.V0 = 1310720000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // sw $s2, 24($sp)
            mem.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // move $s2, $s3
            c.S2 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 19, c.S2);
            // sw $ra, 40($sp)
            mem.WriteU32(c.SP + 40, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
            // sw $s1, 20($sp)
            mem.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // sw $s0, 16($sp)
            mem.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // sw $v0, 0($s4)
            mem.WriteU32(c.S4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4, c.V0);
            // lui $v0, 32785
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu $s1, $v0, 3448
            { uint _ls = c.V0; c.S1 = c.V0 + 3448u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 3448, c.S1, _ls); }

        // The entry count is reloaded from memory on every pass and compared as signed. A count of
        // 0 or less therefore ends the scan at once with V0 = 0. Interrupts are polled once per
        // pass.
        Label_8012BE00:
            Interrupts.Poll(c, m);
            // lui $v0, 32788
            c.V0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lw $v0, -9472($v0)
            c.V0 = mem.ReadU32(c.V0 - 9472u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9472u, c.V0);
            // slt $v0, $s2, $v0
            { uint _l = (uint)c.S2, _r = c.V0; c.V0 = (uint)((int)_l < (int)_r ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, _l, _r); }
            // beq $v0, $zero, Label_8012BE98
            if (c.V0 == 0) {
                // move $v0, $s3
                c.V0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                // Both paths copy S3 to V0 because the move sits in the branch delay slot. V0 is
                // the return value: the nearest object found, or 0 if none qualified.
                goto Label_8012BE98;
            }
            // move $v0, $s3
            c.V0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
            // lw $s0, 0($s1)
            c.S0 = mem.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1, c.S0);
            // lw $v0, 1392($s0)
            c.V0 = mem.ReadU32(c.S0 + 1392u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1392u, c.V0);
            // andi $v0, $v0, 4
            { uint _l = c.V0; c.V0 = c.V0 & 4u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, _l); }
            // bne $v0, $zero, Label_8012BE84
            if (c.V0 != 0) goto Label_8012BE84;
            // lw $a0, 0($s5)
            c.A0 = mem.ReadU32(c.S5); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5, c.A0);
            // move $a1, $s0
            c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // jal AIWorld_ApxSplineDistance__FP8Car_tObjT0
            c.RA = 2147902732u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
            // lw $v1, 0($s4)
            c.V1 = mem.ReadU32(c.S4); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4, c.V1);
            // bgez $v0, Label_8012BE68
            if ((int)c.V0 >= 0) goto Label_8012BE68;
            // subu $v0, $zero, $v0
            { uint _l = 0u, _r = c.V0; c.V0 = _l - _r; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _l, _r); }

        // V0 now holds the absolute distance; negating int.MinValue leaves it unchanged. Example:
        // a result of -300 becomes 300, and if *S4 is 500, then 300 < 500, so this object becomes
        // the best and 300 is stored. An equal distance keeps the earlier object because slt is
        // strict.
        Label_8012BE68:
            // slt $v1, $v0, $v1
            { uint _l = (uint)c.V0, _r = c.V1; c.V1 = (uint)((int)_l < (int)_r ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 2, 3, c.V1, _l, _r); }
            // beq $v1, $zero, Label_8012BE84
            if (c.V1 == 0) goto Label_8012BE84;
            // move $s3, $s0
            c.S3 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 16, c.S3);
            // sw $v0, 0($s4)
            mem.WriteU32(c.S4, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4, c.V0);

        // Reached directly in two cases: when the entry's word at offset 1392 has bit value 4 set,
        // which skips the distance call, or when the distance is not below the current best.
        Label_8012BE84:
            // addiu $s1, $s1, 4
            { uint _ls = c.S1; c.S1 = c.S1 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, _ls); }
            // addiu $s2, $s2, 1
            { uint _ls = c.S2; c.S2 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _ls); }
            // Moves to the next 4-byte table slot and index, then re-tests against the freshly
            // loaded count.
            goto Label_8012BE00;

        // Restores the saved registers from the same offsets they were stored at, leaving V0 and
        // *A1 as the results.
        Label_8012BE98:
            // lw $ra, 40($sp)
            c.RA = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
            // lw $s5, 36($sp)
            c.S5 = mem.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
            // lw $s4, 32($sp)
            c.S4 = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            // lw $s3, 28($sp)
            c.S3 = mem.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            // lw $s2, 24($sp)
            c.S2 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            // lw $s1, 20($sp)
            c.S1 = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            // lw $s0, 16($sp)
            c.S0 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // Releases the 48-byte frame so SP matches the caller's value.
            c.SP = c.SP + 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, c.SP - 48);

            return;
        }

        // AIHigh_Traffic::CopCheck(int *)
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(205)]
        public static void CopCheck__14AIHigh_TrafficPi(CpuContext c, IMemory m)
        {
            // Slot 205 is read on every call, so a hook change applies from the next invocation.
            Action<CpuContext, IMemory> fn = __HookSlots[205];
            // When set, the hook replaces the routine entirely and the _Orig body is not called.
            if (fn != null) { fn(c, m); return; }
            CopCheck__14AIHigh_TrafficPi_Orig(c, m);
        }
    }
}
