/*
 * Menu-item routines run against an emulated MIPS register context and memory. Each public method
 * reads its numbered entry in __HookSlots and, if a hook is installed, runs that instead of the
 * matching _Orig body. The _Orig bodies work on the object in $a0: a signed 16-bit value at offset
 * 38 is stepped by a signed 16-bit amount at offset 40. One routine sets the step to 12 and zeroes
 * offset 42, one sets it to -12, and one reports whether it is zero. Another applies the step,
 * clamps to 0..128, zeroes the step at either limit and then calls UpdateTransition__9tMenuItemb.
 * The constructor-style routine calls its base first and then fills further fields, and every
 * register or memory operation is mirrored into PgxpCpu while Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(114)]
        public static void func_8001A918(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so a hook installed or cleared at runtime takes
            // effect on the next call; a non-null hook fully replaces the _Orig body for that
            // call.
            Action<CpuContext, IMemory> hook = __HookSlots[114];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_8001A918_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A918_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            // addiu $v0, $zero, 12
            c.V0 = 12u;
            if (Pgxp.CpuTracking)
            {
                // Pgxp calls repeat the operation just done, using MIPS register numbers (2 is
                // $v0, 3 $v1, 4 $a0, 16 to 18 $s0 to $s2, 29 $sp, 31 $ra) and the values involved.
                Const(2, c.V0);
            }
            // sh $zero, 42($a0)
            mem.WriteU16(c.A0 + 42u, (ushort)0);
            if (Pgxp.CpuTracking)
            {
                // Register 0 is passed because the stored value comes from $zero.
                Sh(0, c.A0 + 42u, 0u);
            }
            // sh $v0, 40($a0)
            mem.WriteU16(c.A0 + 40u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                Sh(2, c.A0 + 40u, c.V0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(115)]
        public static void func_8001A928(CpuContext c, IMemory m)
        {
            // Same dispatch as slot 114: a non-null hook in slot 115 runs in place of
            // func_8001A928_Orig.
            Action<CpuContext, IMemory> hook = __HookSlots[115];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_8001A928_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A928_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // addiu $v0, $zero, -12
            c.V0 = 4294967284u;
            if (Pgxp.CpuTracking)
            {
                Const(2, c.V0);
            }
            // sh $v0, 40($a0)
            mem.WriteU16(c.A0 + 40u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                Sh(2, c.A0 + 40u, c.V0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(116)]
        public static void func_8001A934(CpuContext c, IMemory m)
        {
            // Slot 116 dispatch; the hook, if any, is responsible for leaving the result in $v0.
            Action<CpuContext, IMemory> hook = __HookSlots[116];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_8001A934_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A934_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // lh $v0, 40($a0)
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 40u);
            if (Pgxp.CpuTracking)
            {
                Lh(2, c.A0 + 40u, c.V0);
            }
            // sltiu $v0, $v0, 1
            {
            uint __t = c.V0;
            // An unsigned compare against 1 is true only for 0, so $v0 ends as 1 when the step is
            // zero and 0 for any non-zero step, positive or negative.
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                Sltiu(2, 2, (ushort)1, c.V0, __t);
            }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(117)]
        public static void func_8001A940(CpuContext c, IMemory m)
        {
            // Slot 117 dispatch for the step-and-clamp routine.
            Action<CpuContext, IMemory> hook = __HookSlots[117];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_8001A940_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001A940_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
            uint __t = c.SP;
            // Reserves a 24-byte frame; only SP+16 is used, to keep $ra across the
            // UpdateTransition__9tMenuItemb call.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                Addi(29, 29, (short)(-24), c.SP, __t);
            }
            }
            // sw $ra, 16($sp)
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
            {
                Sw(31, c.SP + 16u, c.RA);
            }
            // lh $v0, 38($a0)
            c.V0 = mem.ReadU16(c.A0 + 38u);
            if (Pgxp.CpuTracking)
            {
                Lh(2, c.A0 + 38u, c.V0);
            }
            // lh $v1, 40($a0)
            c.V1 = mem.ReadU16(c.A0 + 40u);
            if (Pgxp.CpuTracking)
            {
                Lh(3, c.A0 + 40u, c.V1);
            }
            // addu $v0, $v0, $v1
            {
            uint __ra = c.V0;
            uint __rt = c.V1;
            c.V0 = __ra + __rt;
            if (Pgxp.CpuTracking)
            {
                Add(2, 2, 3, c.V0, __ra, __rt);
            }
            }
            // sh $v0, 38($a0)
            mem.WriteU16(c.A0 + 38u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                Sh(2, c.A0 + 38u, c.V0);
            }
            // sll $v0, $v0, 16
            {
            uint __t = c.V0;
            // The sll/sra pair sign-extends bit 15 of the sum: position 5 plus step 0xFFF4 gives
            // 0xFFF9, which becomes -7.
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking)
            {
                Sll(2, 2, 16, c.V0, __t);
            }
            }
            // sra $v0, $v0, 16
            {
            uint __t = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking)
            {
                Sra(2, 2, 16, c.V0, __t);
            }
            }
            bool __clearStep;
            // Non-negative sums take this branch; the test is < 129, so a sum of exactly 128
            // neither clamps nor clears the step.
            if ((int)c.V0 >= 0)
            {
                // slti $v0, $v0, 0x81
                {
                uint __t = c.V0;
                c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    Slti(2, 2, (short)129, c.V0, __t);
                }
                }
                bool __inRange = c.V0 != 0u;
                // addiu $v0, $zero, 0x80
                c.V0 = 128u;
                if (Pgxp.CpuTracking)
                {
                    Const(2, c.V0);
                }
                // Example: position 120 plus step 12 gives 132, so offset 38 is clamped to 128 and
                // the step is cleared below.
                if (!__inRange)
                {
                    // sh $v0, 38($a0)
                    mem.WriteU16(c.A0 + 38u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.A0 + 38u, c.V0);
                    }
                }
                __clearStep = !__inRange;
            }
            else
            {
                // slti $v0, $v0, 0x81
                {
                uint __t = c.V0;
                c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    Slti(2, 2, (short)129, c.V0, __t);
                }
                }
                // sh $zero, 38($a0)
                mem.WriteU16(c.A0 + 38u, (ushort)0);
                if (Pgxp.CpuTracking)
                {
                    Sh(0, c.A0 + 38u, 0u);
                }
                __clearStep = true;
            }
            // The step at 40 is zeroed only when a limit was hit, after which func_8001A934
            // reports 1; sums inside the range keep their step for later calls.
            if (__clearStep)
            {
                // sh $zero, 40($a0)
                mem.WriteU16(c.A0 + 40u, (ushort)0);
                if (Pgxp.CpuTracking)
                {
                    Sh(0, c.A0 + 40u, 0u);
                }
            }
            // lui $ra, 0x8009
            c.RA = 2147592588u;
            if (Pgxp.CpuTracking)
            {
                Const(31, c.RA);
            }
            // jal 0x80171B70
            UpdateTransition__9tMenuItemb(c, m);
            // lw $ra, 16($sp)
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                Lw(31, c.SP + 16u, c.RA);
            }
            {
            uint __t = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                Addi(29, 29, (short)24, c.SP, __t);
            }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(118)]
        public static void __28tMenuItemNFS4LeftRightChoiceUiP13tListIteratorii(CpuContext c, IMemory m)
        {
            // Slot 118 dispatch for the constructor-style routine.
            Action<CpuContext, IMemory> hook = __HookSlots[118];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            __28tMenuItemNFS4LeftRightChoiceUiP13tListIteratorii_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __28tMenuItemNFS4LeftRightChoiceUiP13tListIteratorii_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
            uint __t = c.SP;
            // 32-byte frame: $s0, $s1, $s2 and $ra are saved at 16..28 so they can carry values
            // across the base call and be restored for the caller.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
            {
                Addi(29, 29, (short)(-32), c.SP, __t);
            }
            }
            // sw $s0, 16($sp)
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                Sw(16, c.SP + 16u, c.S0);
            }
            // move $s0, $a0
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                Move(16, 4, c.S0);
            }
            // sw $s1, 20($sp)
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                Sw(17, c.SP + 20u, c.S1);
            }
            // sw $s2, 24($sp)
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking)
            {
                Sw(18, c.SP + 24u, c.S2);
            }
            // lw $s2, 48($sp)
            c.S2 = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking)
            {
                Lw(18, c.SP + 48u, c.S2);
            }
            // sw $ra, 28($sp)
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking)
            {
                Sw(31, c.SP + 28u, c.RA);
            }
            // move $s1, $a3
            c.S1 = c.A3;
            if (Pgxp.CpuTracking)
            {
                Move(17, 7, c.S1);
            }
            // lui $ra, 0x8009
            c.RA = 2147592640u;
            if (Pgxp.CpuTracking)
            {
                Const(31, c.RA);
            }
            // jal 0x80171BC0
            __24tMenuItemLeftRightChoiceUiP13tListIterator(c, m);
            // move $v0, $s0
            c.V0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                Move(2, 16, c.V0);
            }
            // lui $v1, 0x8009
            c.V1 = 2147549184u;
            if (Pgxp.CpuTracking)
            {
                Lui(3, c.V1);
            }
            // addiu $v1, $v1, 0x8A8
            {
            uint __t = c.V1;
            // lui 0x8009 plus 0x8A8 builds 0x800908A8, the same word func_8001AA00 writes to
            // offset 24.
            c.V1 = c.V1 + 2216u;
            if (Pgxp.CpuTracking)
            {
                Addi(3, 3, (short)2216, c.V1, __t);
            }
            }
            // sw $v1, 24($v0)
            mem.WriteU32(c.V0 + 24u, c.V1);
            if (Pgxp.CpuTracking)
            {
                Sw(3, c.V0 + 24u, c.V1);
            }
            // addiu $v1, $zero, 0xE
            c.V1 = 14u;
            if (Pgxp.CpuTracking)
            {
                Const(3, c.V1);
            }
            // sw $s1, 12($v0)
            mem.WriteU32(c.V0 + 12u, c.S1);
            if (Pgxp.CpuTracking)
            {
                Sw(17, c.V0 + 12u, c.S1);
            }
            // sh $v1, 32($v0)
            mem.WriteU16(c.V0 + 32u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                Sh(3, c.V0 + 32u, c.V1);
            }
            // sh $zero, 34($v0)
            mem.WriteU16(c.V0 + 34u, (ushort)0);
            if (Pgxp.CpuTracking)
            {
                Sh(0, c.V0 + 34u, 0u);
            }
            // sh $zero, 36($v0)
            mem.WriteU16(c.V0 + 36u, (ushort)0);
            if (Pgxp.CpuTracking)
            {
                Sh(0, c.V0 + 36u, 0u);
            }
            // sw $s2, 16($v0)
            mem.WriteU32(c.V0 + 16u, c.S2);
            if (Pgxp.CpuTracking)
            {
                Sw(18, c.V0 + 16u, c.S2);
            }
            // lw $ra, 28($sp)
            c.RA = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
            {
                Lw(31, c.SP + 28u, c.RA);
            }
            // lw $s2, 24($sp)
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                Lw(18, c.SP + 24u, c.S2);
            }
            // lw $s1, 20($sp)
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                Lw(17, c.SP + 20u, c.S1);
            }
            // lw $s0, 16($sp)
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                Lw(16, c.SP + 16u, c.S0);
            }
            {
            uint __t = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                Addi(29, 29, (short)32, c.SP, __t);
            }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(119)]
        public static void func_8001AA00(CpuContext c, IMemory m)
        {
            // Slot 119 dispatch.
            Action<CpuContext, IMemory> hook = __HookSlots[119];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_8001AA00_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001AA00_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
            uint __t = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                Addi(29, 29, (short)(-24), c.SP, __t);
            }
            }
            // lui $v0, 0x8009
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking)
            {
                Lui(2, c.V0);
            }
            // addiu $v0, $v0, 0x8A8
            {
            uint __t = c.V0;
            // Builds 0x800908A8, the same value the constructor stores at offset 24.
            c.V0 = c.V0 + 2216u;
            if (Pgxp.CpuTracking)
            {
                Addi(2, 2, (short)2216, c.V0, __t);
            }
            }
            // sw $ra, 16($sp)
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
            {
                Sw(31, c.SP + 16u, c.RA);
            }
            // sw $v0, 24($a0)
            mem.WriteU32(c.A0 + 24u, c.V0);
            if (Pgxp.CpuTracking)
            {
                Sw(2, c.A0 + 24u, c.V0);
            }
            // lui $ra, 0x8009
            c.RA = 2147592728u;
            if (Pgxp.CpuTracking)
            {
                Const(31, c.RA);
            }
            // jal 0x80024974
            func_80024974(c, m);
            // lw $ra, 16($sp)
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                Lw(31, c.SP + 16u, c.RA);
            }
            {
            uint __t = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                Addi(29, 29, (short)24, c.SP, __t);
            }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(120)]
        public static void Draw__28tMenuItemNFS4LeftRightChoiceiib(CpuContext c, IMemory m)
        {
            // Slot 120 follows the same pattern: an installed hook replaces
            // Draw__28tMenuItemNFS4LeftRightChoiceiib_Orig for that call.
            Action<CpuContext, IMemory> hook = __HookSlots[120];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Draw__28tMenuItemNFS4LeftRightChoiceiib_Orig(c, m);
        }
    }
}
