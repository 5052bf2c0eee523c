/*
 * Handles menu commands on an emulated CPU context and memory. Each _Orig body replays a short
 * routine as register moves, loads and stores through PSMemory, and mirrors every register or
 * memory effect into PgxpCpu while Pgxp.CpuTracking is on. Each public entry point looks up a
 * delegate in __HookSlots by slot number and runs it instead of the _Orig body when one is set.
 * Two routines store a flag and a derived pointer through the caller's A0, then call
 * SetState__16tScreenCarSelecti with A0 reloaded from a global word and A1 set to 5 or 6. The
 * three MenuExtended_Set handlers write byte flags into one block, and a mode word through a
 * pointer loaded from the word at offset 7904.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// The caller's A0 must point at two writable words. Word 0 gets 1, and word 1 gets the
        /// pointer read at base+7904 plus 9068. For example, a stored pointer P yields P+9068,
        /// which wraps on overflow because the add is unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002D2F8_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint sp = c.SP;
            // Opens a 24-byte frame. RA is saved at SP+16 because the call below overwrites RA,
            // and it is read back before SP is restored, so the two adjustments must stay paired.
            c.SP = unchecked(c.SP-24);if (Pgxp.CpuTracking) { PgxpCpu.Addi(GprIndex.SP, GprIndex.SP, -24, c.SP, sp); }
            c.V0 = 2147811328u;if (Pgxp.CpuTracking) { PgxpCpu.Lui(GprIndex.V0, c.V0); }
            c.V0 = (uint)(b.ReadU32((c.V0+7904)));if (Pgxp.CpuTracking) { PgxpCpu.Lw(GprIndex.V0, c.V0 + 7904, c.V0); }
            c.V1 = 1u;if (Pgxp.CpuTracking) { PgxpCpu.Const(GprIndex.V1, c.V1); }
            b.WriteU32((c.SP+16), c.RA);if (Pgxp.CpuTracking) { PgxpCpu.Sw(GprIndex.RA, c.SP + 16, c.RA); }
            b.WriteU32((c.A0), c.V1);if (Pgxp.CpuTracking) { PgxpCpu.Sw(GprIndex.V1, c.A0, c.V1); }
            // The local sp is reused to hold V0's value before the add, because the Pgxp record
            // needs it as the source operand; here it does not refer to the stack.
            sp = c.V0;
        c.V0 = unchecked(c.V0+9068);if (Pgxp.CpuTracking) { PgxpCpu.Addi(GprIndex.V0, GprIndex.V0, 9068, c.V0, sp); }
            b.WriteU32((c.A0+4), c.V0);if (Pgxp.CpuTracking) { PgxpCpu.Sw(GprIndex.V0, c.A0 + 4, c.V0); }
            c.V0 = 2147811328u;if (Pgxp.CpuTracking) { PgxpCpu.Lui(GprIndex.V0, c.V0); }
            // A0 is replaced only after both stores through the incoming A0 are done; loading it
            // earlier would redirect those stores.
            c.A0 = (uint)(b.ReadU32((c.V0+9420)));if (Pgxp.CpuTracking) { PgxpCpu.Lw(GprIndex.A0, c.V0 + 9420, c.A0); }
            c.A1 = 5u;if (Pgxp.CpuTracking) { PgxpCpu.Const(GprIndex.A1, c.A1); }
            // RA is set to a fixed value before the direct call, so the callee sees a return
            // address in RA as it would after a real jump-and-link.
            c.RA = 2147668776u;if (Pgxp.CpuTracking) { PgxpCpu.Const(GprIndex.RA, c.RA); }
            SetState__16tScreenCarSelecti(c,m);
            c.RA = (uint)(b.ReadU32((c.SP+16)));if (Pgxp.CpuTracking) { PgxpCpu.Lw(GprIndex.RA, c.SP + 16, c.RA); }
            sp = c.SP;
            c.SP = unchecked(c.SP+24);if (Pgxp.CpuTracking) { PgxpCpu.Addi(GprIndex.SP, GprIndex.SP, 24, c.SP, sp); }
            return;
        }

        /// <summary>
        /// A non-null delegate in slot 486 fully replaces func_8002D338_Orig, so the delegate then
        /// owns every register and memory effect of this entry point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(486)]
        public static void func_8002D338(CpuContext c, IMemory m)
        {
            var h = __HookSlots[486];if (h != null) { h(c,m); return; }func_8002D338_Orig(c,m);
        }

        /// <summary>
        /// Runs the same sequence as func_8002D2F8_Orig, except that A1 is 6, so the two differ
        /// only in the second argument passed to SetState__16tScreenCarSelecti.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002D338_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint sp = c.SP;
            c.SP = unchecked(c.SP-24);if (Pgxp.CpuTracking) { PgxpCpu.Addi(GprIndex.SP, GprIndex.SP, -24, c.SP, sp); }
            c.V0 = 2147811328u;if (Pgxp.CpuTracking) { PgxpCpu.Lui(GprIndex.V0, c.V0); }
            c.V0 = (uint)(b.ReadU32((c.V0+7904)));if (Pgxp.CpuTracking) { PgxpCpu.Lw(GprIndex.V0, c.V0 + 7904, c.V0); }
            c.V1 = 1u;if (Pgxp.CpuTracking) { PgxpCpu.Const(GprIndex.V1, c.V1); }
            b.WriteU32((c.SP+16), c.RA);if (Pgxp.CpuTracking) { PgxpCpu.Sw(GprIndex.RA, c.SP + 16, c.RA); }
            b.WriteU32((c.A0), c.V1);if (Pgxp.CpuTracking) { PgxpCpu.Sw(GprIndex.V1, c.A0, c.V1); }
            sp = c.V0;
        c.V0 = unchecked(c.V0+9068);if (Pgxp.CpuTracking) { PgxpCpu.Addi(GprIndex.V0, GprIndex.V0, 9068, c.V0, sp); }
            b.WriteU32((c.A0+4), c.V0);if (Pgxp.CpuTracking) { PgxpCpu.Sw(GprIndex.V0, c.A0 + 4, c.V0); }
            c.V0 = 2147811328u;if (Pgxp.CpuTracking) { PgxpCpu.Lui(GprIndex.V0, c.V0); }
            c.A0 = (uint)(b.ReadU32((c.V0+9420)));if (Pgxp.CpuTracking) { PgxpCpu.Lw(GprIndex.A0, c.V0 + 9420, c.A0); }
            c.A1 = 6u;if (Pgxp.CpuTracking) { PgxpCpu.Const(GprIndex.A1, c.A1); }
            c.RA = 2147668840u;if (Pgxp.CpuTracking) { PgxpCpu.Const(GprIndex.RA, c.RA); }
            SetState__16tScreenCarSelecti(c,m);
            c.RA = (uint)(b.ReadU32((c.SP+16)));if (Pgxp.CpuTracking) { PgxpCpu.Lw(GprIndex.RA, c.SP + 16, c.RA); }
            sp = c.SP;
            c.SP = unchecked(c.SP+24);if (Pgxp.CpuTracking) { PgxpCpu.Addi(GprIndex.SP, GprIndex.SP, 24, c.SP, sp); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(487)]
        public static void MenuExtended_SetHPSoloRace__FR12tMenuCommand(CpuContext c, IMemory m)
        {
            var h = __HookSlots[487];if (h != null) { h(c,m); return; }MenuExtended_SetHPSoloRace__FR12tMenuCommand_Orig(c,m);
        }

        /// <summary>
        /// A leaf routine with no stack frame, since it makes no call. It clears byte +70, sets
        /// byte +4 to 1 and clears byte +798 of the block at the constant plus 22712. It then
        /// stores 11 in the word at offset 4476 of the object whose pointer sits at base+7904.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_SetHPSoloRace__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            c.V0 = 2148597760u;if (Pgxp.CpuTracking) { PgxpCpu.Lui(GprIndex.V0, c.V0); }
            uint sp = c.V0;
        c.V0 = unchecked(c.V0+22712);if (Pgxp.CpuTracking) { PgxpCpu.Addi(GprIndex.V0, GprIndex.V0, 22712, c.V0, sp); }
            c.V1 = 1u;if (Pgxp.CpuTracking) { PgxpCpu.Const(GprIndex.V1, c.V1); }
            // For these byte stores the Pgxp side calls InvalidateMem with the written value
            // instead of recording an Sw.
            b.WriteU8((c.V0+70), (byte)0);if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 70, 0); }
            b.WriteU8((c.V0+4), (byte)c.V1);if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 4, c.V1); }
            b.WriteU8((c.V0+798), (byte)0);if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 798, 0); }
            c.V0 = 2147811328u;if (Pgxp.CpuTracking) { PgxpCpu.Lui(GprIndex.V0, c.V0); }
            // The pointer is read at call time, so the store below assumes the word at base+7904
            // already holds a valid address.
            c.V1 = (uint)(b.ReadU32((c.V0+7904)));if (Pgxp.CpuTracking) { PgxpCpu.Lw(GprIndex.V1, c.V0 + 7904, c.V1); }
            c.V0 = 11u;if (Pgxp.CpuTracking) { PgxpCpu.Const(GprIndex.V0, c.V0); }
            b.WriteU32((c.V1+4476), c.V0);if (Pgxp.CpuTracking) { PgxpCpu.Sw(GprIndex.V0, c.V1 + 4476, c.V0); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(488)]
        public static void MenuExtended_SetHPDuelRace__FR12tMenuCommand(CpuContext c, IMemory m)
        {
            var h = __HookSlots[488];if (h != null) { h(c,m); return; }MenuExtended_SetHPDuelRace__FR12tMenuCommand_Orig(c,m);
        }

        /// <summary>
        /// Differs from the solo handler only in setting byte +798 to 1 and in storing 1 rather
        /// than 11 at offset 4476.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_SetHPDuelRace__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            c.V0 = 2148597760u;if (Pgxp.CpuTracking) { PgxpCpu.Lui(GprIndex.V0, c.V0); }
            uint sp = c.V0;
        c.V0 = unchecked(c.V0+22712);if (Pgxp.CpuTracking) { PgxpCpu.Addi(GprIndex.V0, GprIndex.V0, 22712, c.V0, sp); }
            c.V1 = 1u;if (Pgxp.CpuTracking) { PgxpCpu.Const(GprIndex.V1, c.V1); }
            b.WriteU8((c.V0+70), (byte)0);if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 70, 0); }
            b.WriteU8((c.V0+4), (byte)c.V1);if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 4, c.V1); }
            b.WriteU8((c.V0+798), (byte)c.V1);if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 798, c.V1); }
            c.V0 = 2147811328u;if (Pgxp.CpuTracking) { PgxpCpu.Lui(GprIndex.V0, c.V0); }
            c.V1 = (uint)(b.ReadU32((c.V0+7904)));if (Pgxp.CpuTracking) { PgxpCpu.Lw(GprIndex.V1, c.V0 + 7904, c.V1); }
            c.V0 = 1u;if (Pgxp.CpuTracking) { PgxpCpu.Const(GprIndex.V0, c.V0); }
            b.WriteU32((c.V1+4476), c.V0);if (Pgxp.CpuTracking) { PgxpCpu.Sw(GprIndex.V0, c.V1 + 4476, c.V0); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(489)]
        public static void MenuExtended_SetHotPursuit__FR12tMenuCommand(CpuContext c, IMemory m)
        {
            var h = __HookSlots[489];if (h != null) { h(c,m); return; }MenuExtended_SetHotPursuit__FR12tMenuCommand_Orig(c,m);
        }

        /// <summary>
        /// Clears bytes +298 and +70 and sets byte +4 of the same block. It then chooses the mode
        /// word from byte +3 and finally clears byte +798 through a second address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_SetHotPursuit__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            c.V0 = 2148597760u;if (Pgxp.CpuTracking) { PgxpCpu.Lui(GprIndex.V0, c.V0); }
            uint sp = c.V0;
        c.V0 = unchecked(c.V0+22712);if (Pgxp.CpuTracking) { PgxpCpu.Addi(GprIndex.V0, GprIndex.V0, 22712, c.V0, sp); }
            c.V1 = 1u;if (Pgxp.CpuTracking) { PgxpCpu.Const(GprIndex.V1, c.V1); }
            b.WriteU8((c.V0+298), (byte)0);if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 298, 0); }
            b.WriteU8((c.V0+70), (byte)0);if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 70, 0); }
            b.WriteU8((c.V0+4), (byte)c.V1);if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 4, c.V1); }
            // ReadU8 zero-extends, so V0 is 0 to 255. Only exactly 1 takes the else branch, which
            // stores 9; 0, 2 or any other value stores 1.
            c.V0 = (uint)(b.ReadU8((c.V0+3)));if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(GprIndex.V0); }
            c.V1 = 1u;if (Pgxp.CpuTracking) { PgxpCpu.Const(GprIndex.V1, c.V1); }
            if (c.V0 != c.V1)
            {
                c.V0 = 2147811328u;if (Pgxp.CpuTracking) { PgxpCpu.Lui(GprIndex.V0, c.V0); }
                c.V0 = (uint)(b.ReadU32((c.V0+7904)));if (Pgxp.CpuTracking) { PgxpCpu.Lw(GprIndex.V0, c.V0 + 7904, c.V0); }
                // V1 still holds the 1 loaded just before the comparison, so this branch stores
                // the value 1.
                b.WriteU32((c.V0+4476), c.V1);if (Pgxp.CpuTracking) { PgxpCpu.Sw(GprIndex.V1, c.V0 + 4476, c.V1); }
            }
            else
            {
                c.V0 = 2147811328u;if (Pgxp.CpuTracking) { PgxpCpu.Lui(GprIndex.V0, c.V0); }
                c.V1 = (uint)(b.ReadU32((c.V0+7904)));if (Pgxp.CpuTracking) { PgxpCpu.Lw(GprIndex.V1, c.V0 + 7904, c.V1); }
                c.V0 = 9u;if (Pgxp.CpuTracking) { PgxpCpu.Const(GprIndex.V0, c.V0); }
                b.WriteU32((c.V1+4476), c.V0);if (Pgxp.CpuTracking) { PgxpCpu.Sw(GprIndex.V0, c.V1 + 4476, c.V0); }
            }
            c.V0 = 2148597760u;if (Pgxp.CpuTracking) { PgxpCpu.Lui(GprIndex.V0, c.V0); }
            // 2148597760+23510 equals the block base 2148597760+22712 plus 798. This clears the
            // same byte that the solo handler clears and the duel handler sets to 1, and it runs
            // after either branch.
            b.WriteU8((c.V0+23510), (byte)0);if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 23510, 0); }
            return;
        }

        /// <summary>
        /// Dispatches through slot 490 in the same way as the other wrappers, falling through to
        /// MenuExtended_SellCar__FR12tMenuCommand_Orig when the slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(490)]
        public static void MenuExtended_SellCar__FR12tMenuCommand(CpuContext c, IMemory m)
        {
            var h = __HookSlots[490];if (h != null) { h(c,m); return; }MenuExtended_SellCar__FR12tMenuCommand_Orig(c,m);
        }
    }
    /// <summary>
    /// Register indices passed to PgxpCpu. They follow the standard MIPS numbering for v0, v1, a0,
    /// a1, sp and ra, and file scope keeps them private to this file.
    /// </summary>
    file static class GprIndex { public const int V0 = 2, V1 = 3, A0 = 4, A1 = 5, SP = 29, RA = 31; }
}
