using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;

namespace Recompiled
{
    public static unsafe partial class nfs4_front
    {
        /// <summary>
        /// Saves s0, s1 and ra in a 32-byte frame and restores them before return. It calls
        /// blockmove on 128 bytes, then copies one byte pair per counted entry from the manager
        /// into the save block.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveCars__11tCarManagerR12tSaveCarInfo_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint s = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, s);
            mem.WriteU32(c.SP + 16u, c.S0); // sw   $s0, 0x0010($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0; // or   $s0, $a0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1); // sw   $s1, 0x0014($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A1; // or   $s1, $a1, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            uint t0 = c.S0;
            c.A0 = c.S0 + 8u; // addiu $a0, $s0, 0x0008
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 8, c.A0, t0);
            // ra is stored before it is overwritten with the return address for the blockmove
            // call. It is reloaded from sp+24 before leaving.
            mem.WriteU32(c.SP + 24u, c.RA); // sw   $ra, 0x0018($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            // blockmove receives a0 = manager+8, a1 = the save block pointer unchanged from entry,
            // and a2 = 128 bytes.
            c.A2 = 128u; // addiu $a2, $zero, 0x0080
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147576924u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.blockmove(c, m);
            c.V0 = mem.ReadU32(c.S0); // lw   $v0, 0x0000($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            // A zero count skips the loop, which would otherwise copy index 0 before its first
            // test.
            if (c.V0 == 0u) // beq  $v0, $zero
            {
                // Both branches clear a1. It ends as 0 on the zero-count path and as the final
                // index otherwise.
                c.A1 = 0u; // move $a1, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            else
            {
                c.A1 = 0u; // move $a1, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                uint t1 = c.S0;
                uint t2 = c.A1;
                c.A0 = t1 + t2; // addu $a0, $s0, $a1
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 5, c.A0, t1, t2);
                do
                {
                    // Polling once per index lets pending interrupts run during long copies.
                    Interrupts.Poll(c, m);
                    // Copies byte i from manager+520 and manager+568 to save block+128 and +176.
                    c.V0 = mem.ReadU8(c.A0 + 520u); // lbu  $v0, 0x0208($a0)
                    // A byte load carries no precise vertex value, so tracking for v0 is dropped
                    // rather than recorded.
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint t3 = c.S1;
                    uint t4 = c.A1;
                    c.V1 = t3 + t4; // addu $v1, $s1, $a1
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 5, c.V1, t3, t4);
                    mem.WriteU8(c.V1 + 128u, (byte)(c.V0)); // sb   $v0, 0x0080($v1)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 128u, c.V0);
                    c.V0 = mem.ReadU8(c.A0 + 568u); // lbu  $v0, 0x0238($a0)
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU8(c.V1 + 176u, (byte)(c.V0)); // sb   $v0, 0x00B0($v1)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 176u, c.V0);
                    // The count is reread from memory after each pair of stores rather than cached
                    // at entry. The compare with the index is unsigned.
                    c.V0 = mem.ReadU32(c.S0); // lw   $v0, 0x0000($s0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                    uint t5 = c.A1;
                    c.A1 = c.A1 + 1u; // addiu $a1, $a1, 0x0001
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, t5);
                    uint t6 = c.A1;
                    uint t7 = c.V0;
                    c.V0 = t6 < t7 ? 1u : 0u; // sltu $v0, $a1, $v0
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 5, 2, c.V0, t6, t7);
                    if (c.V0 == 0u) break; // beq  $v0, $zero
                    uint t8 = c.S0;
                    uint t9 = c.A1;
                    c.A0 = t8 + t9; // addu $a0, $s0, $a1
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 5, c.A0, t8, t9);
                } while (true);
                // Sets a0 from the final index after the loop, so the register state on return
                // matches the game routine. Nothing later in this routine reads it.
                uint t10 = c.S0;
                uint t11 = c.A1;
                c.A0 = t10 + t11; // addu $a0, $s0, $a1
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 5, c.A0, t10, t11);
            }
            c.RA = mem.ReadU32(c.SP + 24u); // lw   $ra, 0x0018($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u); // lw   $s1, 0x0014($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u); // lw   $s0, 0x0010($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint t16 = c.SP;
            c.SP = c.SP + 32u; // addiu $sp, $sp, 0x0020
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t16);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(44)]
        public static void LoadPinkSlipsCars__11tCarManagerR12tSaveCarInfos(CpuContext c, IMemory m)
        {
            // A mod delegate in slot 44 replaces the routine entirely and the original is not run
            // afterwards. The hook must therefore leave registers, stack and memory as the caller
            // expects.
            Action<CpuContext, IMemory> t0 = __HookSlots[44];
            if (t0 != null) { t0.Invoke(c, m); return; }
            LoadPinkSlipsCars__11tCarManagerR12tSaveCarInfos_Orig(c, m);
        }

        /// <summary>
        /// Loads one slot: blockmove on 128 bytes between the save block and the slot's record,
        /// then count byte pairs into that slot's areas. s0 to s2 and ra live in a 32-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void LoadPinkSlipsCars__11tCarManagerR12tSaveCarInfos_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint s = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, s);
            mem.WriteU32(c.SP + 20u, c.S1); // sw   $s1, 0x0014($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A0; // or   $s1, $a0, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 24u, c.S2); // sw   $s2, 0x0018($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = c.A1; // or   $s2, $a1, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            uint t0 = c.A2;
            c.A2 = c.A2 << 16; // sll  $a2, $a2, 16
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, t0);
            mem.WriteU32(c.SP + 16u, c.S0); // sw   $s0, 0x0010($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            uint t1 = c.A2;
            // Shifting left then arithmetic-right by 16 keeps only the low halfword of a2,
            // sign-extended, as the slot index. A negative index wraps the unsigned offsets below
            // their bases.
            c.S0 = (uint)((int)c.A2 >> 16); // sra  $s0, $a2, 16
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 6, 16, c.S0, t1);
            uint t2 = c.S0;
            c.A1 = c.S0 << 7; // sll  $a1, $s0, 7
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 7, c.A1, t2);
            uint t3 = c.A1;
            // Slot records are 128 bytes each, starting 264 bytes into the manager. For example,
            // slot 2 gives 2*128+264 = 520 bytes past the manager.
            c.A1 = c.A1 + 264u; // addiu $a1, $a1, 0x0108
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 264, c.A1, t3);
            c.A0 = c.S2; // or   $a0, $s2, $zero
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            uint t4 = c.S1;
            uint t5 = c.A1;
            c.A1 = t4 + t5; // addu $a1, $s1, $a1
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 5, c.A1, t4, t5);
            // ra is saved at sp+28 before it is replaced by the return address for blockmove.
            mem.WriteU32(c.SP + 28u, c.RA); // sw   $ra, 0x001C($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            c.A2 = 128u; // addiu $a2, $zero, 0x0080
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147577068u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.blockmove(c, m);
            c.V0 = mem.ReadU32(c.S1); // lw   $v0, 0x0000($s1)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            // The count is the word at the start of the manager. A zero count skips the loop,
            // which would otherwise run once because it tests only after the first copy.
            if (c.V0 == 0u) // beq  $v0, $zero
            {
                c.A1 = 0u; // move $a1, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            else
            {
                c.A1 = 0u; // move $a1, $zero
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                uint t6 = c.S0;
                c.V0 = c.S0 << 1; // sll  $v0, $s0, 1
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, t6);
                uint t7 = c.V0;
                uint t8 = c.S0;
                c.V0 = t7 + t8; // addu $v0, $v0, $s0
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, t7, t8);
                uint t9 = c.V0;
                // a2 = slot*48, computed as slot*3 shifted left by 4. For example, slot 2 gives
                // 96, so bytes go to manager+96+616+i and manager+96+712+i.
                c.A2 = c.V0 << 4; // sll  $a2, $v0, 4
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 4, c.A2, t9);
                uint t10 = c.A1;
                uint t11 = c.A2;
                c.V1 = t10 + t11; // addu $v1, $a1, $a2
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 6, c.V1, t10, t11);
                do
                {
                    Interrupts.Poll(c, m);
                    uint t12 = c.S2;
                    uint t13 = c.A1;
                    c.A0 = t12 + t13; // addu $a0, $s2, $a1
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 5, c.A0, t12, t13);
                    c.V0 = mem.ReadU8(c.A0 + 128u); // lbu  $v0, 0x0080($a0)
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint t14 = c.S1;
                    uint t15 = c.V1;
                    // v1 is rebuilt from a1+a2 on every pass, so adding the manager base here
                    // gives manager + slot*48 + i.
                    c.V1 = t14 + t15; // addu $v1, $s1, $v1
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, t14, t15);
                    mem.WriteU8(c.V1 + 616u, (byte)(c.V0)); // sb   $v0, 0x0268($v1)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 616u, c.V0);
                    c.V0 = mem.ReadU8(c.A0 + 176u); // lbu  $v0, 0x00B0($a0)
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU8(c.V1 + 712u, (byte)(c.V0)); // sb   $v0, 0x02B8($v1)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 712u, c.V0);
                    c.V0 = mem.ReadU32(c.S1); // lw   $v0, 0x0000($s1)
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    uint t16 = c.A1;
                    c.A1 = c.A1 + 1u; // addiu $a1, $a1, 0x0001
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, t16);
                    uint t17 = c.A1;
                    uint t18 = c.V0;
                    c.V0 = t17 < t18 ? 1u : 0u; // sltu $v0, $a1, $v0
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 5, 2, c.V0, t17, t18);
                    if (c.V0 == 0u) break; // beq  $v0, $zero
                    uint t19 = c.A1;
                    uint t20 = c.A2;
                    c.V1 = t19 + t20; // addu $v1, $a1, $a2
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 6, c.V1, t19, t20);
                } while (true);
                uint t21 = c.A1;
                uint t22 = c.A2;
                // Leaves v1 at final index + slot*48 on return, matching the game's register
                // state.
                c.V1 = t21 + t22; // addu $v1, $a1, $a2
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 6, c.V1, t21, t22);
            }
            c.RA = mem.ReadU32(c.SP + 28u); // lw   $ra, 0x001C($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24u); // lw   $s2, 0x0018($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u); // lw   $s1, 0x0014($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u); // lw   $s0, 0x0010($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint t23 = c.SP;
            c.SP = c.SP + 32u; // addiu $sp, $sp, 0x0020
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t23);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(45)]
        public static void SavePinkSlipsCars__11tCarManagerR12tSaveCarInfoss(CpuContext c, IMemory m)
        {
            // A mod delegate in slot 45 runs instead of the original routine, never in addition to
            // it.
            Action<CpuContext, IMemory> t0 = __HookSlots[45];
            if (t0 != null) { t0.Invoke(c, m); return; }
            SavePinkSlipsCars__11tCarManagerR12tSaveCarInfoss_Orig(c, m);
        }
    }
}
