using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // address: 0x800E5CA4
        // original name: largestunused
        [HookSlot(1722)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void largestunused(CpuContext c, IMemory m)
        {
            // A hook in slot 1722 fully replaces the routine below. It gets the same context and
            // must leave the result in V0 and SP balanced, as _Orig does.
            var h = __HookSlots[1722]; // Mod override for function at 0x800E5CA4
            if (h != null)
            {
                h(c, m);
                return;
            }
            // Runs only when no hook is set for this slot.
            largestunused_Orig(c, m);
        }

        // address: 0x800E5CA4
        // original name: largestunused
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void largestunused_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless m is a PSMemory.
            var memory = (PSMemory)m;
            // 0x800E5CA4: addiu $sp, $sp, -0x18
            { var __v = c.SP; c.SP = (uint)((long)c.SP + -24); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __v); }
            // 0x800E5CA8: lui $v1, 0x8014
            c.V1 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // 0x800E5CAC: addiu $v1, $v1, -0x3c4
            { var __v = c.V1; c.V1 = (uint)((long)c.V1 + -964); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -964, c.V1, __v); }
            // 0x800E5CB0: lui $v0, 0x8014
            c.V0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x800E5CB4: lw $v0, -0x1058($v0)
            c.V0 = memory.ReadU32(c.V0 + 4294963112u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, 4294963112 + c.V0, c.V0);
            // 0x800E5CB8: move $a1, $zero
            c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // 0x800E5CBC: sw $ra, 0x10($sp)
            memory.WriteU32(16 + c.SP, (uint)(c.RA)); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((int)(16 + c.SP)), c.RA);
            // 0x800E5CC0: andi $v0, $v0, 0xf
            { var __v = c.V0; c.V0 = (uint)(c.V0 & 15); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, __v); }
            // 0x800E5CC4: sll $v0, $v0, 2
            { var __v = c.V0; c.V0 = (uint)(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __v); }
            // 0x800E5CC8: addu $v0, $v0, $v1
            { var __a = c.V0; var __b = c.V1; c.V0 = (uint)(c.V0 + c.V1); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); }
            // 0x800E5CCC: lw $a0, 0x0($v0)
            c.A0 = memory.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
            // 0x800E5CD0: move $a2, $a1
            c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            // 0x800E5CD4: jal 0x800E5B80
            c.RA = 2148425380u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148425380); FREE_findlargest(c, m);
            // 0x800E5CD8: nop

            // 0x800E5CDC: beqz $v0, 0x800E5CF4
            if (c.V0 == 0)
            {
                // 0x800E5CE4: move $v1, $zero
                c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            }
            else
            {
                // 0x800E5CE0: nop

                // 0x800E5CE4: move $v1, $zero
                c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                // 0x800E5CE8: lw $v1, 0x4($v0)
                c.V1 = memory.ReadU32(4 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, 4 + c.V0, c.V1);
            }
            // 0x800E5CF0: nop

            // 0x800E5CF4: move $v0, $v1
            c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            // 0x800E5CF8: lw $ra, 0x10($sp)
            c.RA = memory.ReadU32(16 + c.SP); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((int)(16 + c.SP)), c.RA);
            // 0x800E5CFC: jr $ra
            // 0x800E5D00: addiu $sp, $sp, 0x18
            { var __v = c.SP; c.SP = (uint)((long)c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __v); }
            // SP goes back up by the 24 bytes taken on entry, after RA was reloaded from sp+16. RA
            // is saved there because the jal to FREE_findlargest overwrites it. The result in V0
            // is the word at offset 4 of the block FREE_findlargest returned, or 0 when it
            // returned 0. The low 4 bits of the word at 0x8013EFA8 pick one of 16 words in the
            // table at 0x8013FC3C. For example, 0x23 gives index 3, so the entry is at offset 12.
            // That entry is passed in A0, with A1 and A2 both 0.
            return;
        }

        // address: 0x800E5EC0
        // original name: func_800E5EC0
        [HookSlot(1723)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800E5EC0(CpuContext c, IMemory m)
        {
            // A hook in slot 1723 replaces the single load below.
            var h = __HookSlots[1723]; // Mod override for function at 0x800E5EC0
            if (h != null)
            {
                h(c, m);
                return;
            }
            func_800E5EC0_Orig(c, m);
        }

        // address: 0x800E5EC0
        // original name: func_800E5EC0
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800E5EC0_Orig(CpuContext c, IMemory m)
        {
            // There is no stack frame and no saved register. V0 gets the word 12 bytes before A0,
            // because 4294967284u is -12 wrapped to 32 bits. A0 is left unchanged.
            var memory = (PSMemory)m;
            // 0x800E5EC0: lw $v0, -0xc($a0)
            c.V0 = memory.ReadU32(4294967284u + c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, 4294967284 + c.A0, c.V0);
            // 0x800E5EC4: jr $ra
            // 0x800E5EC8: nop
            return;
        }

        // address: 0x800E5ECC
        // original name: getblockname
        [HookSlot(1724)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void getblockname(CpuContext c, IMemory m)
        {
            // A hook in slot 1724 fully replaces the routine below, including the 0 return for
            // blocks without flag 0x100.
            var h = __HookSlots[1724]; // Mod override for function at 0x800E5ECC
            if (h != null)
            {
                h(c, m);
                return;
            }
            getblockname_Orig(c, m);
        }

        // address: 0x800E5ECC
        // original name: getblockname
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void getblockname_Orig(CpuContext c, IMemory m)
        {
            // The header starts 16 bytes before A0. If bit 0x100 of the halfword at header+2 is
            // clear, the result is 0. Otherwise the result is A0 + the word at header+4 + the
            // MEM_infosize result. MEM_infosize is called with that halfword in A0, not with the
            // block address. For example, A0 = 0x80100010, size word 0x40 and infosize 8 give
            // 0x80100058.
            var memory = (PSMemory)m;
            // 0x800E5ECC: addiu $sp, $sp, -0x20
            { var __v = c.SP; c.SP = (uint)((long)c.SP + -32); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __v); }
            // 0x800E5ED0: sw $s1, 0x14($sp)
            memory.WriteU32(20 + c.SP, (uint)(c.S1)); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)((int)(20 + c.SP)), c.S1);
            // 0x800E5ED4: move $s1, $a0
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // 0x800E5ED8: sw $s0, 0x10($sp)
            memory.WriteU32(16 + c.SP, (uint)(c.S0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((int)(16 + c.SP)), c.S0);
            // 0x800E5EDC: addiu $s0, $s1, -0x10
            { var __v = c.S1; c.S0 = (uint)((long)c.S1 + -16); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, -16, c.S0, __v); }
            // 0x800E5EE0: sw $ra, 0x18($sp)
            memory.WriteU32(24 + c.SP, (uint)(c.RA)); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((int)(24 + c.SP)), c.RA);
            // 0x800E5EE4: lh $a0, 0x2($s0)
            c.A0 = memory.ReadU16(2 + c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, 2 + c.S0, c.A0);
            // 0x800E5EE8: andi $v0, $a0, 0x100
            { var __v = c.A0; c.V0 = (uint)(c.A0 & 256); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 256, c.V0, __v); }
            // 0x800E5EEC: beqz $v0, 0x800E5F04
            if (c.V0 == 0)
            {
                // 0x800E5EF4: move $v1, $zero
                c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            }
            else
            {
                // 0x800E5EF0: nop

                // 0x800E5EF4: move $v1, $zero
                c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                // 0x800E5EF8: jal 0x800E5EB8
                c.RA = 2148425472u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148425472); MEM_infosize(c, m);
                // 0x800E5EFC: nop

                // 0x800E5F00: lw $v1, 0x4($s0)
                c.V1 = memory.ReadU32(4 + c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, 4 + c.S0, c.V1);
                // 0x800E5F04: addu $v1, $s1, $v1
                { var __a = c.S1; var __b = c.V1; c.V1 = (uint)(c.S1 + c.V1); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, __a, __b); }
                // 0x800E5F08: addu $v1, $v1, $v0
                { var __a = c.V1; var __b = c.V0; c.V1 = (uint)(c.V1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __a, __b); }
            }
            // 0x800E5F0C: lw $ra, 0x18($sp)
            c.RA = memory.ReadU32(24 + c.SP); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((int)(24 + c.SP)), c.RA);
            // 0x800E5F10: lw $s1, 0x14($sp)
            c.S1 = memory.ReadU32(20 + c.SP); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)((int)(20 + c.SP)), c.S1);
            // 0x800E5F14: lw $s0, 0x10($sp)
            c.S0 = memory.ReadU32(16 + c.SP); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)((int)(16 + c.SP)), c.S0);
            // 0x800E5F18: move $v0, $v1
            c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            // 0x800E5F1C: jr $ra
            // 0x800E5F20: addiu $sp, $sp, 0x20
            { var __v = c.SP; c.SP = (uint)((long)c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __v); }
            // S0, S1 and RA come back from sp+16, sp+20 and sp+24 before SP is raised by 32. S1
            // and S0 must survive the call, since the block address and header are needed after
            // MEM_infosize returns.
            return;
        }

        // address: 0x800E5F24
        // original name: reservememadr
        [HookSlot(1725)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void reservememadr(CpuContext c, IMemory m)
        {
            // A hook in slot 1725 replaces reservememadr_Orig entirely.
            var h = __HookSlots[1725]; // Mod override for function at 0x800E5F24
            if (h != null)
            {
                h(c, m);
                return;
            }
            reservememadr_Orig(c, m);
        }
    }
}
