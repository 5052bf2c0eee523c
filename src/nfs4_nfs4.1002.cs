using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Dispatches through hook slot 2174: a registered hook fully replaces the routine and the
        /// original body is skipped, otherwise control falls through to the original; the same
        /// pattern guards each public entry below.
        /// </summary>
        [HookSlot(2174)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800F9984(CpuContext c, IMemory m) {
            var hook = __HookSlots[2174];
            if (hook != null) { hook(c, m); return; }
            func_800F9984_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800F9984_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            PSMemory mem = (PSMemory)m;
            // addiu       $sp, $sp, -0x28
            uint spBeforeAlloc = c.SP;
            // The 40-byte frame holds S0, S1 and RA at offsets 24, 28 and 32, and leaves SP+16 as
            // scratch for the converted disc position.
            c.SP = c.SP - 40U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)),c.SP, spBeforeAlloc);
            // sw          $s1, 0x1c($sp)
            mem.WriteU32(c.SP + 28U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + (uint)28U, c.S1);
            // move        $s1, $a0
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // move        $a0, $a1
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
            // addiu       $a1, $sp, 0x10
            uint spBeforePos = c.SP;
            c.A1 = c.SP + 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(16)), c.A1, spBeforePos);
            // sw          $s0, 0x18($sp)
            mem.WriteU32(c.SP + 24U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)24U, c.S0);
            // sw          $ra, 0x20($sp)
            mem.WriteU32(c.SP + 32U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)32U, c.RA);
            // move        $s0, $a2
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            // li          $ra, 0x800FA304
            c.RA = 2148508420U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // jal         CdIntToPos
            CdIntToPos(c, m);
            // li          $a0, 0x2
            c.A0 = 2U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // addiu       $a1, $sp, 0x10
            uint spBeforeControl = c.SP;
            c.A1 = c.SP + 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(16)), c.A1, spBeforeControl);
            // move        $a2, $zero
            c.A2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // li          $ra, 0x800FA314
            c.RA = 2148508436U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // jal         CdControl
            CdControl(c, m);
            // move        $a0, $s1
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // move        $a1, $s0
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // li          $a2, 0x80
            c.A2 = 128U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // li          $ra, 0x800FA324
            c.RA = 2148508452U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // jal         CdRead
            CdRead(c, m);
            // move        $a0, $zero
            c.A0 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // move        $a1, $zero
            c.A1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // li          $ra, 0x800FA330
            c.RA = 2148508464U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // jal         CdReadSync
            CdReadSync(c, m);
            // sltiu       $v0, $v0, 0x1
            uint v0BeforeSltiu = c.V0;
            // Unsigned compare turns the sync result into a success flag: 0 becomes 1, while 3 or
            // a negative code such as 0xFFFFFFFF gives 0.
            c.V0 = ((c.V0 < 1U) ? 1U : 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(1)),c.V0, v0BeforeSltiu);
            // lw          $ra, 0x20($sp)
            c.RA = mem.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)32U, c.RA);
            // lw          $s1, 0x1c($sp)
            c.S1 = mem.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)28U, c.S1);
            // lw          $s0, 0x18($sp)
            c.S0 = mem.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)24U, c.S0);
            // jr          $ra
            // addiu       $sp, $sp, 0x28
            uint spBeforeFree = c.SP;
            // In the jump's delay slot SP is popped back by 40 bytes before control returns to the
            // caller.
            c.SP = c.SP + 40U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(40)),c.SP, spBeforeFree);
            return;
        }

        [HookSlot(2175)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StSetRing(CpuContext c, IMemory m) {
            var hook = __HookSlots[2175];
            if (hook != null) { hook(c, m); return; }
            StSetRing_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StSetRing_Orig(CpuContext c, IMemory m) {
            // The call forwards directly to the runtime's stream library with the registers and
            // memory unchanged.
            LibCdStream.StSetRing(c, m);
            return;
        }

        [HookSlot(2176)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StGetNext(CpuContext c, IMemory m) {
            var hook = __HookSlots[2176];
            if (hook != null) { hook(c, m); return; }
            StGetNext_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StGetNext_Orig(CpuContext c, IMemory m) {
            // This routine runs the port's movie patch in place of any game code, still behind its
            // own hook slot.
            Nfs4Port.Patches.MoviePatch.StGetNext(c, m);
            return;
        }

        [HookSlot(2177)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800FA444(CpuContext c, IMemory m) {
            var hook = __HookSlots[2177];
            if (hook != null) { hook(c, m); return; }
            func_800FA444_Orig(c, m);
        }
    }
}
