/*
 * Runs guest MIPS routines for an object whose address arrives in A0, working directly on the
 * CpuContext registers and guest memory. Each public entry point first checks its numbered hook
 * slot. If a delegate is installed there, it runs that delegate instead of the matching _Orig
 * body. The _Orig bodies follow the guest calling convention: arguments go in A0–A3 with a fifth
 * at SP+16, and S0 holds the object pointer across calls. Bodies that call out use a 24-byte frame
 * that saves S0 and RA, and set RA to a fixed guest return address before each call. When
 * Pgxp.CpuTracking is on, each load, store and register write is followed by a matching PgxpCpu
 * call so the shadow state follows the guest.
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
        /// A non-null delegate in slot 753 fully replaces the body: the wrapper returns right after
        /// calling it and does not run _Orig itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(753)]
        public static void GetShapeInfo__23tScreenControllerConfigRsT1PPcT3(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[753];
            if (__hook != null) { __hook(c, m); return; }
            GetShapeInfo__23tScreenControllerConfigRsT1PPcT3_Orig(c, m);
        }

        /// <summary>
        /// Fills four out-parameters: halfword 24 to the address in A1, halfword 66 to A2, and two
        /// guest addresses built from 0x80010000 to the pointer in A3 and to the pointer passed
        /// fifth on the stack. It builds no frame and calls nothing, so SP and RA are left
        /// untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetShapeInfo__23tScreenControllerConfigRsT1PPcT3_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // The fifth argument sits at SP+16 in the caller's frame because only four fit in
            // A0–A3. It is loaded first so that V0 can be reused below.
            c.V1 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 16, c.V1); }
            c.V0 = 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Only the low 16 bits are stored, so the slot at A1 is written as a halfword.
            ps.WriteU16(c.A1, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1, c.V0); }
            // The upper-half load gives 0x80010000, and adding 8220 gives 0x8001201C. The addend
            // is below 0x8000, so the sign-extended immediate cannot borrow from the upper half.
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            {
                var __src = c.V0;
                c.V0 = unchecked(c.V0 + 8220);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)8220), c.V0, __src); }
            }
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3, c.V0); }
            c.V0 = 66;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ps.WriteU16(c.A2, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2, c.V0); }
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            {
                var __src = c.V0;
                c.V0 = unchecked(c.V0 + 8212);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)8212), c.V0, __src); }
            }
            // The second address, 0x80010000 + 8212 = 0x80012014, is stored through the
            // stack-passed pointer that was loaded into V1 at the start.
            ps.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
        }

        /// <summary>
        /// Slot 754 wrapper: an installed hook takes over completely, otherwise the original
        /// initializer runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(754)]
        public static void Initialize__23tScreenControllerConfig(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[754];
            if (__hook != null) { __hook(c, m); return; }
            Initialize__23tScreenControllerConfig_Orig(c, m);
        }

        /// <summary>
        /// Sets up the object at A0. It seeds fields, runs the base tScreen initializer, attaches a
        /// menu, selects and swaps in the controller, and derives the byte fields 108–111. Last, it
        /// resets a block of state before restoring the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize__23tScreenControllerConfig_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            {
                var __src = c.SP;
                // A 24-byte frame is needed because the nested calls below overwrite both S0 and
                // RA, so both are saved at SP+16 and SP+20.
                c.SP = unchecked(c.SP - 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __src); }
            }
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            ps.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            ps.WriteU8(c.S0 + 100, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 100, 0); }
            // RA gets the guest address that follows this call site, as a guest jal would leave
            // it, before the callee runs.
            c.RA = 2147769084;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0 still holds the object pointer here. It is reloaded from S0 before the next call
            // because callees may overwrite the argument registers.
            func_80043594(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147769092;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80043500(c, m);
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ps.WriteU32(c.S0 + 368, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 368, c.V0); }
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // V1 becomes a pointer read from the guest global at 0x80050000+6568. The byte at
            // offset 557 of what it points to is kept in field 376 as a zero-extended word.
            c.V1 = ps.ReadU32(c.V0 + 6568);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 6568, c.V1); }
            c.V0 = 4294967295U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // V0 is all ones, so each halfword store to 364, 150 and 152 writes 0xFFFF.
            ps.WriteU16(c.S0 + 364, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 364, c.V0); }
            c.V1 = ps.ReadU8(c.V1 + 557);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            ps.WriteU32(c.S0 + 352, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 352, 0); }
            ps.WriteU16(c.S0 + 150, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 150, c.V0); }
            ps.WriteU16(c.S0 + 152, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 152, c.V0); }
            ps.WriteU32(c.S0 + 376, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 376, c.V1); }
            c.RA = 2147769144;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Initialize__7tScreen(c, m);
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A1 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // Field 372 is cleared before the controller calls, so the value read back after
            // SwapInController is whatever those calls left there, or 0.
            ps.WriteU8(c.S0 + 372, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 372, 0); }
            // A0 becomes the guest global word at 0x80050000+7904 plus 11048. Together with A1 = 1
            // and A2 = 0, these are the three arguments for SetMenu.
            c.A0 = ps.ReadU32(c.V0 + 7904);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 7904, c.A0); }
            c.A2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            {
                var __src = c.A0;
                c.A0 = unchecked(c.A0 + 11048);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)11048), c.A0, __src); }
            }
            c.RA = 2147769172;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SetMenu__20tMenuItemSlidingMenubP14tInsideBoxMenu(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 2147769184;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SetCurrentController__23tScreenControllerConfigb(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147769192;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SwapInController__23tScreenControllerConfig(c, m);
            // Field 168 is read as a signed halfword. A stored 0xFF80 becomes -128 and counts as
            // below 128, while 0x0090 (144) does not.
            c.V0 = unchecked((uint)(short)ps.ReadU16(c.S0 + 168));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 168, c.V0); }
            c.V1 = ps.ReadU8(c.S0 + 372);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            {
                var __src = c.V0;
                c.V0 = unchecked(((int)c.V0 < 128) ? 1U : 0U);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)128), c.V0, __src); }
            }
            // Field 111 gets the byte from 372 in both branches. Field 110 also gets that byte,
            // but only when field 168 is 128 or more.
            if (c.V0 != 0)
            {
                ps.WriteU8(c.S0 + 111, (byte)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 111, c.V1); }
            }
            else
            {
                ps.WriteU8(c.S0 + 111, (byte)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 111, c.V1); }
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                ps.WriteU8(c.S0 + 110, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 110, c.V0); }
            }
            // A value of 6 in field 110 is lowered to 5, and any other value is kept. Both
            // branches leave V0 = 0x80110000 for the table lookup below.
            c.V1 = ps.ReadU8(c.S0 + 110);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 6;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0)
            {
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                ps.WriteU8(c.S0 + 110, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 110, c.V0); }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            // The index is the byte saved in field 376 earlier, from 0 to 255. The byte read is
            // therefore at 0x801158B8 + index + 866; for example, index 3 reads 0x801158B8 + 869 =
            // 0x80115C1D.
            c.V1 = ps.ReadU32(c.S0 + 376);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 376, c.V1); }
            {
                var __src = c.V0;
                c.V0 = unchecked(c.V0 + 22712);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)22712), c.V0, __src); }
            }
            {
                var __a = c.V1;
                var __b = c.V0;
                c.V1 = unchecked(__a + __b);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __a, __b); }
            }
            c.V0 = ps.ReadU8(c.V1 + 866);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // The same table byte goes into both field 108 and field 109.
            ps.WriteU8(c.S0 + 108, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 108, c.V0); }
            ps.WriteU8(c.S0 + 109, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 109, c.V0); }
            c.RA = 2147769280;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // CheckConfigs runs with the derived fields already in place but before the resets
            // below. It therefore sees field 168 as the earlier calls left it, not the 128 written
            // afterwards.
            CheckConfigs__23tScreenControllerConfig(c, m);
            c.V0 = 128;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ps.WriteU16(c.S0 + 124, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 124, 0); }
            ps.WriteU16(c.S0 + 126, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 126, 0); }
            ps.WriteU16(c.S0 + 140, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 140, 0); }
            ps.WriteU16(c.S0 + 112, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 112, 0); }
            ps.WriteU16(c.S0 + 114, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 114, 0); }
            // Field 168 is reset to 128, while its neighbours 170 and 172 and the words at 360,
            // 156, 160, 164 and 356 are zeroed.
            ps.WriteU16(c.S0 + 168, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 168, c.V0); }
            ps.WriteU16(c.S0 + 170, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 170, 0); }
            ps.WriteU16(c.S0 + 172, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 172, 0); }
            ps.WriteU32(c.S0 + 360, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 360, 0); }
            ps.WriteU32(c.S0 + 156, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 156, 0); }
            ps.WriteU32(c.S0 + 160, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 160, 0); }
            ps.WriteU32(c.S0 + 164, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 164, 0); }
            ps.WriteU32(c.S0 + 356, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 356, 0); }
            // The epilogue restores the caller's S0 and RA and pops the 24-byte frame, undoing the
            // prologue in reverse.
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            c.RA = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            {
                var __src = c.SP;
                c.SP = unchecked(c.SP + 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __src); }
            }
        }

        /// <summary>
        /// Slot 755 wrapper: an installed hook runs in place of the original cleanup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(755)]
        public static void Cleanup__23tScreenControllerConfig(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[755];
            if (__hook != null) { __hook(c, m); return; }
            Cleanup__23tScreenControllerConfig_Orig(c, m);
        }

        /// <summary>
        /// Tears down in mirror order of Initialize: func_80043500, then func_80043594, then
        /// PadStartCom, then the base tScreen cleanup. Initialize called the first two the other
        /// way round.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cleanup__23tScreenControllerConfig_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            {
                var __src = c.SP;
                c.SP = unchecked(c.SP - 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __src); }
            }
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            ps.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            c.RA = 2147769372;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0 still equals S0 at this point because it was just copied from A0.
            func_80043500(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147769380;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80043594(c, m);
            c.RA = 2147769388;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.PadStartCom(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147769396;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0 is reloaded from S0 because the preceding calls may have changed it.
            Cleanup__7tScreen(c, m);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            c.RA = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            {
                var __src = c.SP;
                c.SP = unchecked(c.SP + 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __src); }
            }
        }

        /// <summary>
        /// Slot 756 wrapper: an installed hook runs in place of __23tScreenControllerConfig_Orig,
        /// otherwise the original body runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(756)]
        public static void __23tScreenControllerConfig(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[756];
            if (__hook != null) { __hook(c, m); return; }
            __23tScreenControllerConfig_Orig(c, m);
        }
    }
}
