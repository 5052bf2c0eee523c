/*
 * Works on 16-bit fields at offsets 0x22, 0x24 and 0x26 of the structure whose address is in A0.
 * The first two routines store +12 or -12 at 0x24, and the first also zeroes 0x26. The third
 * returns 1 in V0 when the 0x24 value is zero. The fourth adds 0x24 into 0x22, clamps the result
 * to 0..128, then calls UpdateTransition__9tMenuItemb. Each public entry runs a registered hook
 * from __HookSlots instead of its _Orig body when one is present, and each step is mirrored to
 * PgxpCpu while Pgxp.CpuTracking is on, using MIPS register numbers (0 zero, 2 V0, 3 V1, 29 SP, 31
 * RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// When slot 121 holds a hook, only the hook runs and func_8001ACBC_Orig is skipped; slots
        /// 122 to 125 below follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(121)]
        public static void func_8001ACBC(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[121];
            if (hook != null) { hook(c, m); return; }
            func_8001ACBC_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001ACBC_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            
            // V0 still holds 12 after the return, the same value this routine stores at 0x24.
            c.V0 = 0xC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            ram.WriteU16((c.A0 + (uint)0x0026), (ushort)0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + (uint)0x0026, 0u);

            ram.WriteU16((c.A0 + (uint)0x0024), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + (uint)0x0024, c.V0);

        }
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(122)]
        public static void func_8001ACCC(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[122];
            if (hook != null) { hook(c, m); return; }
            func_8001ACCC_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001ACCC_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            
            // -12 is stored as the halfword 0xFFF4, which the adder in func_8001ACE4_Orig turns
            // back into a decrease of 12 by sign-extending its sum.
            c.V0 = unchecked((uint)-0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            
            ram.WriteU16((c.A0 + (uint)0x0024), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + (uint)0x0024, c.V0);

        }
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(123)]
        public static void func_8001ACD8(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[123];
            if (hook != null) { hook(c, m); return; }
            func_8001ACD8_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001ACD8_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            
            // The halfword is sign-extended, so 0xFFF4 becomes 0xFFFFFFF4. The unsigned compare
            // with 1 therefore yields 1 only for exactly zero, and both 12 and -12 give 0.
            c.V0 = (uint)(short)ram.ReadU16((c.A0 + (uint)0x0024));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + (uint)0x0024, c.V0);
            
            uint loaded = c.V0;
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, loaded);

        }
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(124)]
        public static void func_8001ACE4(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[124];
            if (hook != null) { hook(c, m); return; }
            func_8001ACE4_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001ACE4_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            
            // Opens a 0x18-byte frame and saves RA at SP+0x10 because the call below overwrites
            // RA; both are undone after it returns.
            uint oldSp = c.SP;
            c.SP -= 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, oldSp);
            
            ram.WriteU32((c.SP + (uint)0x0010), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)0x0010, c.RA);
            
            // ReadU16 zero-extends both halfwords, so the sum can exceed 16 bits; only its low 16
            // bits are stored, and they are then sign-extended by the shift pair below.
            c.V0 = ram.ReadU16((c.A0 + (uint)0x0022));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + (uint)0x0022, c.V0);
            
            c.V1 = ram.ReadU16((c.A0 + (uint)0x0024));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + (uint)0x0024, c.V1);
            
            uint level = c.V0;
            uint step = c.V1;
            c.V0 = (uint)(((int)((c.V0 + c.V1))));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, level, step);
            
            ram.WriteU16((c.A0 + (uint)0x0022), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + (uint)0x0022, c.V0);
            
            uint unshifted = c.V0;
            // Shifting left and then arithmetically right by 16 reads the low 16 bits as signed:
            // 10 plus 0xFFF4 gives 0xFFFE, which becomes -2.
            c.V0 = (uint)(((int)((int)(c.V0) << (int)16)));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, unshifted);
            
            uint shifted = c.V0;
            c.V0 = (uint)(((int)((int)(c.V0) >> (int)16)));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, shifted);
            
            bool negative = (int)c.V0 < 0;
            uint sum = c.V0;
            // V0 is 1 when the signed sum is at most 128. The sign is tested first, so a negative
            // sum never reaches the clamp.
            c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)129, c.V0, sum);
            
            // For a sum of -2, this branch clears both 0x22 and 0x24, stopping at 0.
            if (negative)
            {
                ram.WriteU16((c.A0 + (uint)0x0022), (ushort)0x00000000);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + (uint)0x0022, 0u);
                
                ram.WriteU16((c.A0 + (uint)0x0024), (ushort)0x00000000);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + (uint)0x0024, 0u);
            }
            else if (c.V0 == 0)
            {
                c.V0 = 0x00000080;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                
                ram.WriteU16((c.A0 + (uint)0x0022), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + (uint)0x0022, c.V0);
                
                ram.WriteU16((c.A0 + (uint)0x0024), (ushort)0x00000000);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + (uint)0x0024, 0u);
            }
            else
            {
                // In range, the stored sum is kept and V0 is only set to 128 before the call.
                c.V0 = 0x00000080;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            
            // RA is set as a MIPS jal would set it, and A0 reaches the callee unchanged.
            c.RA = 0x8001AD30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            UpdateTransition__9tMenuItemb(c, m);
            c.RA = ram.ReadU32((c.SP + (uint)0x0010));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)0x0010, c.RA);
            
            uint frameSp = c.SP;
            c.SP += 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, frameSp);

        }
        /// <summary>
        /// Slot 125 dispatch for the Draw routine follows the same pattern as the slots above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(125)]
        public static void Draw__31tMenuItemOptionsLeftRightChoiceiib(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[125];
            if (hook != null) { hook(c, m); return; }
            Draw__31tMenuItemOptionsLeftRightChoiceiib_Orig(c, m);
        }
    }
}
