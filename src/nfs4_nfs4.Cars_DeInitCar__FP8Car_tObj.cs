/*
 * Tears down and resets car state as MIPS code that runs over an emulated CPU context c and memory
 * m. Each public entry point first checks a numbered slot in __HookSlots and runs a registered
 * hook in place of its _Orig body. The _Orig bodies keep the MIPS calling convention by hand:
 * arguments and results pass in c.A0–c.A2 and c.V0, S0, S1 and RA are spilled to a frame carved
 * from c.SP and restored before return, and c.RA is set before each nested call. Instruction steps
 * are paired with PgxpCpu calls when Pgxp.CpuTracking is on, so edits must keep each pair
 * together. Routines share state only through emulated memory, such as the words at GP+0x2AC and
 * GP+0x2CC and the word tables near 0x80110CA0.
 */
using global::System.Runtime.CompilerServices;
using global::RecompOne.Runtime.Modding;
using Pgxp = global::RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = global::RecompOne.Runtime.Pgxp.PgxpCpu;
using __n64_signed       = global::System.Int32;
using __n64_unsigned     = global::System.UInt32;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Reads slot 689 of __HookSlots; a non-null hook replaces the body entirely, so
        /// Cars_DeInitCar__FP8Car_tObj_Orig does not run and the hook alone decides what happens to
        /// c and m.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(689)]
        public static void Cars_DeInitCar__FP8Car_tObj(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            global::System.Action<global::RecompOne.Runtime.Context.CpuContext, global::RecompOne.Runtime.Memory.IMemory> hook = global::Recompiled.nfs4_nfs4.__HookSlots[689];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Cars_DeInitCar__FP8Car_tObj_Orig(c, m);
        }
        /// <summary>
        /// Takes the object address in c.A0 and runs three teardown steps in order:
        /// AIInit_DeInitAICar, release of the address stored at offset 0x464 when it is nonzero,
        /// then R3DCar_DeInstantiate3DCar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_DeInitCar__FP8Car_tObj_Orig(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            var sm = (global::RecompOne.Runtime.Memory.PSMemory)m;
            __n64_unsigned temp_sp;
            temp_sp = c.SP;
            // The 0x18-byte frame holds S0 at +16 and RA at +20; both are reloaded from these
            // slots before SP is restored.
            c.SP = c.SP - 0x18; // addiu $sp, $sp, -0x18
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, temp_sp); }
            sm.WriteU32(c.SP + 16, c.S0); // sw $s0, 0x10($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            sm.WriteU32(c.SP + 20, c.RA); // sw $ra, 0x14($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            // S0 keeps the object address across the nested calls, because A0 is overwritten by
            // the load at offset 0x464 and may be changed by callees.
            c.S0 = c.A0; // move $s0, $a0
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            c.RA = 0x8008AF24; // jal AIInit_DeInitAICar__FP8Car_tObj
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0 has not been touched since entry, so the AI teardown receives the same object
            // address the caller passed.
            AIInit_DeInitAICar__FP8Car_tObj(c, m);
            c.A0 = sm.ReadU32(c.S0 + 1124); // lw $a0, 0x464($s0)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 1124, c.A0); }
            // A zero word at offset 0x464 skips purgememadr, so an object with nothing stored
            // there goes straight to the 3D teardown.
            if (c.A0 != 0)
            {
                c.RA = 0x8008AF3C; // jal purgememadr
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                purgememadr(c, m);
                // Zeroing the field after the purge means a second deinit of the same object finds
                // 0 and does not pass the same address to purgememadr again.
                sm.WriteU32(c.S0 + 1124, 0x0); // sw $zero, 0x464($s0)
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 1124, 0u); }
            }
            // A0 is reset from S0 because it may still hold the purged address rather than the
            // object address.
            c.A0 = c.S0; // move $a0, $s0
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x8008AF48; // jal R3DCar_DeInstantiate3DCar__FP8Car_tObj
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            R3DCar_DeInstantiate3DCar__FP8Car_tObj(c, m);
            c.RA = sm.ReadU32(c.SP + 20); // lw $ra, 0x14($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.S0 = sm.ReadU32(c.SP + 16); // lw $s0, 0x10($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            temp_sp = c.SP;
            c.SP = c.SP + 0x18; // addiu $sp, $sp, 0x18
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x18, c.SP, temp_sp); }
        }

        /// <summary>
        /// Reads slot 690 of __HookSlots; a non-null hook replaces Cars_Restart__Fv_Orig
        /// completely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(690)]
        public static void Cars_Restart__Fv(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            global::System.Action<global::RecompOne.Runtime.Context.CpuContext, global::RecompOne.Runtime.Memory.IMemory> hook = global::Recompiled.nfs4_nfs4.__HookSlots[690];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Cars_Restart__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_Restart__Fv_Orig(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            var sm = (global::RecompOne.Runtime.Memory.PSMemory)m;
            __n64_unsigned temp_sp;
            __n64_unsigned temp_v0;
            __n64_unsigned temp_v1;
            __n64_unsigned temp_a0;
            __n64_unsigned temp_a1;
            __n64_unsigned temp_s0;
            __n64_unsigned temp_s1;
            __n64_unsigned temp_lhs;
            __n64_unsigned temp_rhs;
            // The signed count at GP+0x2AC bounds the copy loop; this single read is used for the
            // whole copy.
            c.A2 = sm.ReadU32(c.GP + 684); // lw $a2, 0x2AC($gp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.GP + 684, c.A2); }
            temp_sp = c.SP;
            c.SP = c.SP - 0x20; // addiu $sp, $sp, -0x20
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-0x20), c.SP, temp_sp); }
            // The 0x20-byte frame holds S0 at +16, S1 at +20 and RA at +24.
            sm.WriteU32(c.SP + 16, c.S0); // sw $s0, 0x10($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.S0 = 0x0; // move $s0, $zero
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            sm.WriteU32(c.SP + 24, c.RA); // sw $ra, 0x18($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
            // A count of zero or less skips the copy; S1 is still saved on this path because the
            // later loop overwrites it.
            if ((__n64_signed)(c.A2) <= 0)
            {
                sm.WriteU32(c.SP + 20, c.S1); // sw $s1, 0x14($sp)
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            }
            else
            {
                sm.WriteU32(c.SP + 20, c.S1); // sw $s1, 0x14($sp)
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
                // Sets A1 to 0x80110DE4, V1 to 0x80110CA0 (source) and A0 to 0x80110DC0; the two
                // destinations start 0x24 bytes, or nine words, apart.
                c.V0 = 0x80110000; // lui $v0, 0x8011
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                temp_v0 = c.V0;
                c.A1 = c.V0 + 0xDE4; // addiu $a1, $v0, 0xde4
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short)0xDE4, c.A1, temp_v0); }
                c.V0 = 0x80110000; // lui $v0, 0x8011
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                temp_v0 = c.V0;
                c.V1 = c.V0 + 0xCA0; // addiu $v1, $v0, 0xca0
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)0xCA0, c.V1, temp_v0); }
                c.V0 = 0x80110000; // lui $v0, 0x8011
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                temp_v0 = c.V0;
                c.A0 = c.V0 + 0xDC0; // addiu $a0, $v0, 0xdc0
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, (short)0xDC0, c.A0, temp_v0); }
                // Each pass reads the source word twice, storing it once through A0 and once
                // through A1, so both destination tables receive a copy of every entry; with count
                // 2, words 0x80110CA0 and 0x80110CA4 are copied to 0x80110DC0/0x80110DC4 and
                // 0x80110DE4/0x80110DE8.
                while (true)
                {
                    global::RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = sm.ReadU32(c.V1); // lw $v0, 0x0($v1)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                    temp_s0 = c.S0;
                    c.S0 = c.S0 + 0x1; // addiu $s0, $s0, 0x1
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, temp_s0); }
                    sm.WriteU32(c.A0, c.V0); // sw $v0, 0x0($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0, c.V0); }
                    c.V0 = sm.ReadU32(c.V1); // lw $v0, 0x0($v1)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                    temp_v1 = c.V1;
                    c.V1 = c.V1 + 0x4; // addiu $v1, $v1, 0x4
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)4, c.V1, temp_v1); }
                    temp_a0 = c.A0;
                    c.A0 = c.A0 + 0x4; // addiu $a0, $a0, 0x4
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, temp_a0); }
                    sm.WriteU32(c.A1, c.V0); // sw $v0, 0x0($a1)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
                    temp_lhs = c.S0;
                    temp_rhs = c.A2;
                    c.V0 = ((__n64_signed)(temp_lhs) < (__n64_signed)(temp_rhs)) ? 1u : 0u; // slt $v0, $s0, $a2
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 6, c.V0, temp_lhs, temp_rhs); }
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    temp_a1 = c.A1;
                    c.A1 = c.A1 + 0x4; // addiu $a1, $a1, 0x4
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, temp_a1); }
                }
                temp_a1 = c.A1;
                c.A1 = c.A1 + 0x4; // addiu $a1, $a1, 0x4
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)4, c.A1, temp_a1); }
                // S0 is reset so the next loop starts at index 0 whichever branch was taken.
                c.S0 = 0x0; // move $s0, $zero
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            }
            c.V0 = 0x80110000; // lui $v0, 0x8011
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            temp_v0 = c.V0;
            // S1 walks the source table at 0x80110CA0 one word per car.
            c.S1 = c.V0 + 0xCA0; // addiu $s1, $v0, 0xca0
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, (short)0xCA0, c.S1, temp_v0); }
            while (true)
            {
                global::RecompOne.Runtime.Interrupts.Poll(c, m);
                // The count is reread on every pass, so a change to GP+0x2AC made by
                // Cars_IniCarObjects alters how many entries are visited.
                c.V0 = sm.ReadU32(c.GP + 684); // lw $v0, 0x2AC($gp)
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 684, c.V0); }
                temp_lhs = c.S0;
                temp_rhs = c.V0;
                c.V0 = ((__n64_signed)(temp_lhs) < (__n64_signed)(temp_rhs)) ? 1u : 0u; // slt $v0, $s0, $v0
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, temp_lhs, temp_rhs); }
                if (c.V0 == 0)
                {
                    c.A1 = c.S0; // move $a1, $s0
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                    break;
                }
                // A1 gets the index before the increment and A0 the table entry, so entry i is
                // passed with index i; S0 and S1 are the saved registers, which is what lets them
                // survive the call.
                c.A1 = c.S0; // move $a1, $s0
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                c.A0 = sm.ReadU32(c.S1); // lw $a0, 0x0($s1)
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
                temp_s1 = c.S1;
                c.S1 = c.S1 + 0x4; // addiu $s1, $s1, 0x4
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, temp_s1); }
                temp_s0 = c.S0;
                c.S0 = c.S0 + 0x1; // addiu $s0, $s0, 0x1
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, temp_s0); }
                c.RA = 0x8008AFE4; // jal Cars_IniCarObjects__FP8Car_tObji
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Cars_IniCarObjects__FP8Car_tObji(c, m);
            }
            c.S0 = 0x0; // move $s0, $zero
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            while (true)
            {
                global::RecompOne.Runtime.Interrupts.Poll(c, m);
                // func_800A6B7C is called before every comparison, including the one that ends the
                // loop, and its V0 result is the bound; for N records it runs N+1 times.
                c.RA = 0x8008AFF8; // jal func_800A6B7C
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800A6B7C(c, m);
                temp_lhs = c.S0;
                temp_rhs = c.V0;
                c.V0 = ((__n64_signed)(temp_lhs) < (__n64_signed)(temp_rhs)) ? 1u : 0u; // slt $v0, $s0, $v0
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, temp_lhs, temp_rhs); }
                if (c.V0 == 0)
                {
                    temp_s0 = c.S0;
                    c.V0 = c.S0 << 5; // sll $v0, $s0, 5
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 5, c.V0, temp_s0); }
                    break;
                }
                temp_s0 = c.S0;
                // S0 shifted left by 5 is the byte offset of a 32-byte record, e.g. index 2 gives
                // offset 64.
                c.V0 = c.S0 << 5; // sll $v0, $s0, 5
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 5, c.V0, temp_s0); }
                c.V1 = 0x80140000; // lui $v1, 0x8014
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // The table base is loaded from 0x80140000 - 0x1A4C = 0x8013E5B4 on each pass.
                c.V1 = sm.ReadU32(c.V1 - 0x1A4C); // lw $v1, -0x1a4c($v1)
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x1A4C, c.V1); }
                temp_s0 = c.S0;
                c.S0 = c.S0 + 0x1; // addiu $s0, $s0, 0x1
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, temp_s0); }
                temp_lhs = c.V0;
                temp_rhs = c.V1;
                c.V0 = temp_lhs + temp_rhs; // addu $v0, $v0, $v1
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_lhs, temp_rhs); }
                // Zeroes bytes 16 through 31 of the record and leaves bytes 0 through 15
                // unchanged; for index 2 this clears base+80 through base+95.
                sm.WriteU32(c.V0 + 16, 0x0); // sw $zero, 0x10($v0)
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 16, 0u); }
                sm.WriteU32(c.V0 + 20, 0x0); // sw $zero, 0x14($v0)
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 20, 0u); }
                sm.WriteU32(c.V0 + 24, 0x0); // sw $zero, 0x18($v0)
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 24, 0u); }
                sm.WriteU32(c.V0 + 28, 0x0); // sw $zero, 0x1c($v0)
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 28, 0u); }
            }
            c.RA = sm.ReadU32(c.SP + 24); // lw $ra, 0x18($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
            c.S1 = sm.ReadU32(c.SP + 20); // lw $s1, 0x14($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = sm.ReadU32(c.SP + 16); // lw $s0, 0x10($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            // The word at GP+0x2CC is cleared on every return, after all three loops have
            // finished.
            sm.WriteU32(c.GP + 716, 0x0); // sw $zero, 0x2cc($gp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 716, 0u); }
            temp_sp = c.SP;
            c.SP = c.SP + 0x20; // addiu $sp, $sp, 0x20
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x20, c.SP, temp_sp); }
        }

        /// <summary>
        /// Reads slot 691 of __HookSlots; a non-null hook replaces Cars_Initialize__FPci_Orig
        /// completely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(691)]
        public static void Cars_Initialize__FPci(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            global::System.Action<global::RecompOne.Runtime.Context.CpuContext, global::RecompOne.Runtime.Memory.IMemory> hook = global::Recompiled.nfs4_nfs4.__HookSlots[691];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Cars_Initialize__FPci_Orig(c, m);
        }
        /// <summary>
        /// Writes zero bytes at c.A0 for c.A1 bytes, using V1 as the counter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_Initialize__FPci_Orig(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            var sm = (global::RecompOne.Runtime.Memory.PSMemory)m;
            __n64_unsigned temp_a0;
            __n64_unsigned temp_v1;
            __n64_unsigned temp_lhs;
            __n64_unsigned temp_rhs;
            // A count of zero or below writes nothing and returns with V1 = 0 and A0 unchanged.
            if ((__n64_signed)(c.A1) <= 0)
            {
                c.V1 = 0x0; // move $v1, $zero
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                return;
            }
            c.V1 = 0x0; // move $v1, $zero
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
            while (true)
            {
                global::RecompOne.Runtime.Interrupts.Poll(c, m);
                sm.WriteU8(c.A0, (byte)(0x0)); // sb $zero, 0x0($a0)
                // Byte stores invalidate the tracked memory at A0 instead of recording a word
                // store as the Sw calls elsewhere do.
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0, 0u); }
                temp_v1 = c.V1;
                c.V1 = c.V1 + 0x1; // addiu $v1, $v1, 0x1
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)1, c.V1, temp_v1); }
                temp_lhs = c.V1;
                temp_rhs = c.A1;
                c.V0 = ((__n64_signed)(temp_lhs) < (__n64_signed)(temp_rhs)) ? 1u : 0u; // slt $v0, $v1, $a1
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 5, c.V0, temp_lhs, temp_rhs); }
                if (c.V0 == 0)
                {
                    break;
                }
                temp_a0 = c.A0;
                c.A0 = c.A0 + 0x1; // addiu $a0, $a0, 0x1
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)1, c.A0, temp_a0); }
            }
            temp_a0 = c.A0;
            c.A0 = c.A0 + 0x1; // addiu $a0, $a0, 0x1
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)1, c.A0, temp_a0); }
        }

        /// <summary>
        /// Reads slot 692 of __HookSlots and calls Cars_StartUp__Fv_Orig only when no hook is
        /// registered there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(692)]
        public static void Cars_StartUp__Fv(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            global::System.Action<global::RecompOne.Runtime.Context.CpuContext, global::RecompOne.Runtime.Memory.IMemory> hook = global::Recompiled.nfs4_nfs4.__HookSlots[692];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Cars_StartUp__Fv_Orig(c, m);
        }
    }
}
