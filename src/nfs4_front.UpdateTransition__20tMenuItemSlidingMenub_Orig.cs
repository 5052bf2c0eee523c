/*
 * Runs menu-item logic on an emulated CPU state, with the MIPS registers in CpuContext and memory
 * through PSMemory, and mirrors each register change to PgxpCpu whenever Pgxp.CpuTracking is on.
 * Arguments arrive in A0 and A1, results leave in V0, and each body method reserves a stack frame
 * below SP that it restores before returning. The hooked entry points run a delegate from
 * __HookSlots when one is installed and otherwise fall through to the default body. Indirect calls
 * read a function address and a signed offset for the object pointer from a table the object
 * points to, then go through Dispatcher.Call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTransition__20tMenuItemSlidingMenub_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory, so
            // every body here requires that concrete type.
            var b = (PSMemory)m;
            uint tmp = c.SP;
            // A 32-byte frame holds S0 at +16, S1 at +20 and RA at +24, and the same three slots
            // are reloaded at the end.
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, tmp);
            // sw $s0, 0x10($sp)
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // move $s0, $a0
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // sw $ra, 0x18($sp)
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            // sw $s1, 0x14($sp)
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // lh $v0, 0x2c($s0)
            c.V0 = (uint)(short)b.ReadU16(c.S0 + (uint)44);
            // Both halfwords are sign-extended, so the sum below is a signed value such as 100 +
            // (-30) = 70.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + (uint)44, c.V0);
            // lh $v1, 0x2e($s0)
            c.V1 = (uint)(short)b.ReadU16(c.S0 + (uint)46);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + (uint)46, c.V1);
            // addu $v1, $v0, $v1
            uint _l444 = c.V0, _r444 = c.V1;
            c.V1 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, _l444, _r444);
            // slti $v0, $v1, 0x81
            { uint _tr = c.V1; c.V0 = (int)(c.V1) < 129 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 129, c.V0, _tr); }
            if (c.V0 != 0)
            {
                //  move $s1, $a1
                c.S1 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            }
            else
            {
                // move $s1, $a1
                c.S1 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
                // li $v1, 0x80
                c.V1 = (uint)((ushort)128);
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            if ((int)c.V1 < 0)
            {
                // move $v1, $zero
                c.V1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            }
            // lw $v0, 0x18($s0)
            c.V0 = b.ReadU32(c.S0 + (uint)24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + (uint)24, c.V0);
            // sh $v1, 0x2c($s0)
            b.WriteU16(c.S0 + (uint)44, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + (uint)44, c.V1);
            // lh $a0, 0x48($v0)
            c.A0 = (uint)(short)b.ReadU16(c.V0 + (uint)72);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + (uint)72, c.A0);
            // lw $v0, 0x4c($v0)
            c.V0 = b.ReadU32(c.V0 + (uint)76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)76, c.V0);
            // addu $a0, $s0, $a0
            uint _l459 = c.S0, _r459 = c.A0;
            c.A0 = c.S0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, _l459, _r459);
            // RA is loaded with the address that follows the call so the dispatched code sees the
            // link value it expects.
            c.RA = 0x8001D4D8;
            Dispatcher.Call(c, m, c.V0);
            // move $a0, $s0
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // move $a1, $s1
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 0x8001D4E4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The shared transition step runs after the table call and receives the same object
            // and second argument that this method received.
            Recompiled.nfs4_front.UpdateTransition__9tMenuItemb(c, m);
            // lw $ra, 0x18($sp)
            c.RA = b.ReadU32(c.SP + (uint)24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            // lw $s1, 0x14($sp)
            c.S1 = b.ReadU32(c.SP + (uint)20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            // lw $s0, 0x10($sp)
            c.S0 = b.ReadU32(c.SP + (uint)16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // addiu $sp, $sp, 0x20
            {
                tmp = c.SP;
                c.SP += 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tmp);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(197)]
        public static void DebounceKeys__20tMenuItemSlidingMenu(CpuContext c, IMemory m)
        {
            // An installed delegate in slot 197 replaces the default body entirely, and the
            // default body is skipped.
            var hook = __HookSlots[197];
            if (hook != null) { hook(c, m); return; }
            DebounceKeys__20tMenuItemSlidingMenu_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DebounceKeys__20tMenuItemSlidingMenu_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint tmp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, tmp);
            // sw $ra, 0x10($sp)
            b.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // lw $v1, 0x1c($a0)
            c.V1 = b.ReadU32(c.A0 + (uint)28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + (uint)28, c.V1);
            if (c.V1 == 0)
            {
                //  li $v0, 0x600
                c.V0 = (uint)((ushort)1536);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // li $v0, 0x600
                c.V0 = (uint)((ushort)1536);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // lw $v0, 0x68($v1)
                c.V0 = b.ReadU32(c.V1 + (uint)104);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + (uint)104, c.V0);
                // lh $a0, 0x20($v0)
                c.A0 = (uint)(short)b.ReadU16(c.V0 + (uint)32);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + (uint)32, c.A0);
                // lw $v0, 0x24($v0)
                c.V0 = b.ReadU32(c.V0 + (uint)36);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)36, c.V0);
                // addu $a0, $v1, $a0
                uint _l486 = c.V1, _r486 = c.A0;
                c.A0 = c.V1 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, _l486, _r486);
                c.RA = 0x8001D52C;
                Dispatcher.Call(c, m, c.V0);
                // ori $v0, $v0, 0x600
                uint _t489 = c.V0;
                // The bits 0x600 are merged into whatever the dispatched call returned, so a
                // return of 0x10 yields 0x610.
                c.V0 = c.V0 | (uint)((ushort)1536);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1536, c.V0, _t489);
            }
            // lw $ra, 0x10($sp)
            c.RA = b.ReadU32(c.SP + (uint)16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            // jr $ra
            // addiu $sp, $sp, 0x18
            {
                tmp = c.SP;
                c.SP += 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tmp);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(198)]
        public static void Draw__20tMenuItemSlidingMenub(CpuContext c, IMemory m)
        {
            // Slot 198 overrides drawing in the same way that slot 197 overrides key handling.
            var hook = __HookSlots[198];
            if (hook != null) { hook(c, m); return; }
            Draw__20tMenuItemSlidingMenub_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__20tMenuItemSlidingMenub_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint tmp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, tmp);
            // sw $ra, 0x10($sp)
            b.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // lw $v1, 0x18($a0)
            c.V1 = b.ReadU32(c.A0 + (uint)24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + (uint)24, c.V1);
            // move $a3, $a1
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            // lh $v0, 0x28($v1)
            c.V0 = (uint)(short)b.ReadU16(c.V1 + (uint)40);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + (uint)40, c.V0);
            // move $a1, $zero
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // addu $a0, $a0, $v0
            uint _l508 = c.A0, _r508 = c.V0;
            // The signed halfword at +0x28 of the table adjusts the object pointer before the
            // call.
            c.A0 = c.A0 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _l508, _r508);
            // lw $v0, 0x2c($v1)
            c.V0 = b.ReadU32(c.V1 + (uint)44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + (uint)44, c.V0);
            // move $a2, $a1
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.RA = 0x8001D56C;
            // Whatever the table function leaves in V0 is returned unchanged, because this method
            // does not touch V0 after the call.
            Dispatcher.Call(c, m, c.V0);
            // lw $ra, 0x10($sp)
            c.RA = b.ReadU32(c.SP + (uint)16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            // jr $ra
            // addiu $sp, $sp, 0x18
            {
                tmp = c.SP;
                c.SP += 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tmp);
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(199)]
        public static void UpdatefOpenHeight__20tMenuItemSlidingMenub(CpuContext c, IMemory m)
        {
            // Slot 199 is checked first, and the default body runs only when no delegate is
            // installed.
            var hook = __HookSlots[199];
            if (hook != null) { hook(c, m); return; }
            UpdatefOpenHeight__20tMenuItemSlidingMenub_Orig(c, m);
        }
    }
}
