using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // Address: 0x8003f93c
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(689)]
        public static void func_8003F93C(CpuContext c, IMemory m) { Action<CpuContext, IMemory> hook = __HookSlots[689]; if (hook != null) { hook(c, m); } else { func_8003F93C_Orig(c, m); } }

        // Address: 0x8003f93c
        // Size: 232 bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003F93C_Orig(CpuContext c, IMemory m)
        {
            // Takes a dialog object in A0, a pointer to a code word in A2, and two values in A1
            // and A3. It always hands all four to func_8003C268. Before that, it runs
            // Hide__11tDialogBase on the member at +0x3a0 only when the code word is 16 and the
            // words at 0x800524c4 and 0x800524c8 are not both 6.
            PSMemory mem = (PSMemory)m;
            uint __old_sp = c.SP;
            // Set on each path that jumps past the hide step, so both later blocks are skipped and
            // control goes straight to the forwarding call.
            bool skipHide = false;
            
            // addiu        $sp, $sp, -0x28
            c.SP = c.SP - 40u;
            // Each Pgxp call records the operation next to it for the tracker, using MIPS register
            // numbers (29 is SP, 31 is RA, 16 to 19 are S0 to S3). Keep each one in step with the
            // register or memory change it follows.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, __old_sp);
            // sw           $s1, 0x14($sp)
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // or           $s1, $a0, $zero
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // sw           $s2, 0x18($sp)
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // or           $s2, $a1, $zero
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            // sw           $s0, 0x10($sp)
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // or           $s0, $a2, $zero
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            // sw           $s3, 0x1c($sp)
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            // sw           $ra, 0x20($sp)
            mem.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            // lw           $v1, 0x0($s0)
            c.V1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            // addiu        $v0, $zero, 0x10
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // 16 is the only code that can reach the hide step. Every other path either sets
            // skipHide or leaves a value other than 16 in V1.
            if (c.V1 == c.V0)
            {
                // or           $s3, $a3, $zero
                c.S3 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
            }
            else
            {
                // or           $s3, $a3, $zero
                c.S3 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
                // addiu        $v0, $zero, 0x4
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Code 4 is left unchanged and never hides, because V1 still holds 4 at the later
                // test against 16.
                if (c.V1 == c.V0)
                {
                    // lui          $v0, 0x8005
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    // lui          $v0, 0x8005
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // addiu        $a0, $v0, 0x24c4
                    c.A0 = c.V0 + 9412u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)9412, c.A0, c.V0);
                    // lw           $v1, 0x24c4($v0)
                    c.V1 = mem.ReadU32(c.V0 + 9412u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 9412u, c.V1);
                    // addiu        $v0, $zero, 0x6
                    c.V0 = 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Any other code word is overwritten with 1, unless both words at 0x800524c4
                    // and 0x800524c8 hold 6. In that case it is left as it was.
                    if (c.V1 != c.V0)
                    {
                        // addiu        $v0, $zero, 0x1
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // sw           $v0, 0x0($s0)
                        mem.WriteU32(c.S0, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                    }
                    else
                    {
                        // addiu        $v0, $zero, 0x1
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // lw           $v0, 0x4($a0)
                        c.V0 = mem.ReadU32(c.A0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
                        // V1 still holds 6 here, so equality means the second word is also 6.
                        if (c.V0 == c.V1)
                        {
                            // addiu        $v0, $zero, 0x1
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            // addiu        $v0, $zero, 0x1
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // sw           $v0, 0x0($s0)
                            mem.WriteU32(c.S0, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                        }
                    }
                    // lw           $v1, 0x0($s0)
                    c.V1 = mem.ReadU32(c.S0);
                    // The code word is re-read after the possible write. It is now 1 or an
                    // unchanged value other than 16 and 4, so this path always skips hiding.
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                }
                // addiu        $v0, $zero, 0x10
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    // or           $a0, $s1, $zero
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    skipHide = true;
                }
                else
                {
                    // or           $a0, $s1, $zero
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                }
            }
            // This block sets A1 to 0x80050000 and A2 to 0x800524c4. The hide block reuses both to
            // address the two words it writes.
            if (!skipHide)
            {
                // lui          $a1, 0x8005
                c.A1 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                // lw           $v1, 0x24c4($a1)
                c.V1 = mem.ReadU32(c.A1 + 9412u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 9412u, c.V1);
                // addiu        $v0, $zero, 0x6
                c.V0 = 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    // addiu        $a2, $a1, 0x24c4
                    c.A2 = c.A1 + 9412u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, (short)9412, c.A2, c.A1);
                }
                else
                {
                    // addiu        $a2, $a1, 0x24c4
                    c.A2 = c.A1 + 9412u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, (short)9412, c.A2, c.A1);
                    // lw           $v0, 0x4($a2)
                    c.V0 = mem.ReadU32(c.A2 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4u, c.V0);
                    // When both words are 6, hiding is skipped. This is the same test that lets
                    // the non-16 path keep its code word.
                    if (c.V0 == c.V1)
                    {
                        // or           $a0, $s1, $zero
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        skipHide = true;
                    }
                    else
                    {
                        // or           $a0, $s1, $zero
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    }
                }
            }
            if (!skipHide)
            {
                // addiu        $a0, $s1, 0x3a0
                c.A0 = c.S1 + 928u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)928, c.A0, c.S1);
                // addiu        $v0, $zero, 0x1
                c.V0 = 1u;
                // Before the hide call, this sets the word at +0x448 in the dialog to 1 and sets
                // both words at 0x800524c4 and 0x800524c8 to 7.
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sw           $v0, 0x448($s1)
                mem.WriteU32(c.S1 + 1096u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1096u, c.V0);
                // addiu        $v0, $zero, 0x7
                c.V0 = 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sw           $v0, 0x24c4($a1)
                mem.WriteU32(c.A1 + 9412u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 9412u, c.V0);
                // sw           $v0, 0x4($a2)
                mem.WriteU32(c.A2 + 4u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 4u, c.V0);
                // RA gets the return address inside this routine, as the jump-and-link would have
                // set it.
                c.RA = 2147744244u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 is reloaded from S1 afterwards because the call may change argument
                // registers. S0 to S3 still hold the caller's values because they were saved on
                // entry.
                Hide__11tDialogBase(c, m);
                // or           $a0, $s1, $zero
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            // or           $a1, $s2, $zero
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            // or           $a2, $s0, $zero
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            // or           $a3, $s3, $zero
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            c.RA = 2147744264u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Receives the dialog, the original A1, the code-word pointer and the original A3,
            // whether or not the hide step ran.
            func_8003C268(c, m);
            // lw           $ra, 0x20($sp)
            c.RA = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            // lw           $s3, 0x1c($sp)
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            // lw           $s2, 0x18($sp)
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            // lw           $s1, 0x14($sp)
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            // lw           $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // jr           $ra
            // addiu        $sp, $sp, 0x28
            uint __old_reg = c.SP;
            // The SP restore belongs to the delay slot of jr, so it runs before returning. The
            // frame sizes must match: 40 is taken on entry and 40 is given back.
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, __old_reg);
            return;
        }

        // Address: 0x8003fa24
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(690)]
        public static void func_8003FA24(CpuContext c, IMemory m) { Action<CpuContext, IMemory> hook = __HookSlots[690]; if (hook != null) { hook(c, m); } else { func_8003FA24_Orig(c, m); } }

        // Address: 0x8003fa24
        // Size: 120 bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003FA24_Orig(CpuContext c, IMemory m)
        {
            // Fills defaults through the pointers it is given. It writes 52 to the halfword at A1
            // and 5 to the halfword at A2. It sets three halfwords of the object at A0 to 0xFFFF
            // and stores 0x80011ad8 into the word at A3. It then formats text into the buffer at
            // 0x800530b8 and stores that buffer's address through the fifth argument.
            PSMemory mem = (PSMemory)m;
            uint __old_sp = c.SP;
            
            // addiu        $sp, $sp, -0x20
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, __old_sp);
            // sw           $s1, 0x14($sp)
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // lw           $s1, 0x30($sp)
            c.S1 = mem.ReadU32(c.SP + 48u);
            // After the 32-byte frame is taken, SP+48 is the caller's SP+16. That is where the
            // fifth argument sits, after the four register arguments.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 48u, c.S1);
            // addiu        $v0, $zero, 0x34
            c.V0 = 52u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sw           $ra, 0x18($sp)
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            // sw           $s0, 0x10($sp)
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // sh           $v0, 0x0($a1)
            mem.WriteU16(c.A1, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0);
            // addiu        $v0, $zero, 0x5
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sh           $v0, 0x0($a2)
            mem.WriteU16(c.A2, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2, c.V0);
            // addiu        $v0, $zero, -0x1
            c.V0 = uint.MaxValue;
            // -1 is stored as a halfword, so the fields at +0x11e, +0x120 and +0x122 each become
            // 0xFFFF.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sh           $v0, 0x11e($a0)
            mem.WriteU16(c.A0 + 286u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 286u, c.V0);
            // sh           $v0, 0x120($a0)
            mem.WriteU16(c.A0 + 288u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 288u, c.V0);
            // sh           $v0, 0x122($a0)
            mem.WriteU16(c.A0 + 290u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 290u, c.V0);
            // lui          $v0, 0x8001
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu        $v0, $v0, 0x1ad8
            uint __at = c.V0;
            c.V0 = c.V0 + 6872u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)6872, c.V0, __at);
            // lui          $s0, 0x8005
            c.S0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // addiu        $s0, $s0, 0x30b8
            uint __old_reg = c.S0;
            c.S0 = c.S0 + 12472u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)12472, c.S0, __old_reg);
            // lui          $a1, 0x8001
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // lui          $a2, 0x8001
            c.A2 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            // or           $a0, $s0, $zero
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // addiu        $a1, $a1, 0x1a84
            __old_reg = c.A1;
            c.A1 = c.A1 + 6788u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)6788, c.A1, __old_reg);
            // addiu        $a2, $a2, 0x1b04
            uint __old_reg2 = c.A2;
            c.A2 = c.A2 + 6916u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)6916, c.A2, __old_reg2);
            // sw           $v0, 0x0($a3)
            mem.WriteU32(c.A3, c.V0);
            // This store has to come before sprintf, because A3 and V0 are not preserved across
            // the call.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.RA = 2147744388u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The arguments are destination 0x800530b8, format 0x80011a84 and one argument at
            // 0x80011b04. The destination is one fixed buffer, so every call overwrites the text
            // from the previous call.
            nfs4_nfs4.sprintf(c, m);
            // sw           $s0, 0x0($s1)
            mem.WriteU32(c.S1, c.S0);
            // S0 and S1 survive sprintf because they were saved on entry, so the buffer address
            // reaches the fifth-argument pointer intact.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1, c.S0);
            // lw           $ra, 0x18($sp)
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            // lw           $s1, 0x14($sp)
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            // lw           $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // jr           $ra
            // addiu        $sp, $sp, 0x20
            __old_reg = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __old_reg);
            return;
        }

        // Address: 0x8003fa9c
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(691)]
        public static void func_8003FA9C(CpuContext c, IMemory m) { Action<CpuContext, IMemory> hook = __HookSlots[691]; if (hook != null) { hook(c, m); } else { func_8003FA9C_Orig(c, m); } }

        // Address: 0x8003fa9c
        // Size: 68 bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003FA9C_Orig(CpuContext c, IMemory m)
        {
            // Runs ___7tScreen on the member at +0x3a0 with 2 in A1, then runs
            // ___16tScreenCarSelect on the object itself with the caller's A1. The object and A1
            // are kept in S0 and S1 so they are still available for the second call.
            PSMemory mem = (PSMemory)m;
            uint __old_sp = c.SP;
            
            // addiu        $sp, $sp, -0x20
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, __old_sp);
            // sw           $s0, 0x10($sp)
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // or           $s0, $a0, $zero
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // sw           $s1, 0x14($sp)
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // or           $s1, $a1, $zero
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // addiu        $a0, $s0, 0x3a0
            uint __at = c.S0;
            c.A0 = c.S0 + 928u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)928, c.A0, __at);
            // sw           $ra, 0x18($sp)
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            // addiu        $a1, $zero, 0x2
            c.A1 = 2u;
            // Only the member call gets the constant 2. The second call passes on whatever A1 the
            // caller supplied.
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147744448u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            // or           $a0, $s0, $zero
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // or           $a1, $s1, $zero
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2147744460u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This call must come after the member call. The member address is derived from S0,
            // which still points to the object at this point.
            ___16tScreenCarSelect(c, m);
            // lw           $ra, 0x18($sp)
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            // lw           $s1, 0x14($sp)
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            // lw           $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // jr           $ra
            // addiu        $sp, $sp, 0x20
            __at = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __at);
            return;
        }

        // Address: 0x8003fae0
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(692)]
        public static void func_8003FAE0(CpuContext c, IMemory m) { Action<CpuContext, IMemory> hook = __HookSlots[692]; if (hook != null) { hook(c, m); } else { func_8003FAE0_Orig(c, m); } }
    }
}
