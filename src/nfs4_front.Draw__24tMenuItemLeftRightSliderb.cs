/*
 * Runs menu-item routines against an emulated CPU context and memory. Each public entry checks a
 * numbered hook slot and either runs the installed delegate or falls through to its _Orig body.
 * SetDimensions__24tMenuItemLeftRightSliderssss stores four 16-bit values at offsets 32 to 38 of
 * the object in A0, and Draw__24tMenuItemLeftRightSliderb reads those fields. Before drawing, the
 * draw routine fills 32 and 34 from two nfs4_nfs4 queries when the word at 32 is zero, then draws
 * positioned text and a slider. Both tMenuItemGoToMenuButton routines write the same constant word
 * at offset 24. While Pgxp.CpuTracking is on, most register and memory steps are echoed to PgxpCpu
 * with the register numbers involved.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

#nullable disable

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// When slot 362 of __HookSlots holds a delegate, that delegate runs with the same context
        /// and memory instead of the _Orig body, and nothing else is done. NoInlining keeps this
        /// entry a distinct call target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(362)]
        public static void Draw__24tMenuItemLeftRightSliderb(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory> h = __HookSlots[362];
            if (h != null) { h(c, m); return; }
            Draw__24tMenuItemLeftRightSliderb_Orig(c, m);
        }
        /// <summary>
        /// Expects A0 to point at the item object and A1 to hold a flag. It draws text at the
        /// item's stored position and then a slider beside it, leaving fields 32 and 34 filled if
        /// they started as zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Draw__24tMenuItemLeftRightSliderb_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint ctemp_at;
            uint ctemp_v0;
            uint ctemp_v1;
            uint ctemp_a0;
            uint ctemp_a1;
            uint ctemp_a2;
            uint ctemp_sp;
            ctemp_sp = c.SP;
            // Opens a 72-byte frame. Offsets 16 to 48 carry stack arguments for the two draw
            // calls, and offsets 56 to 68 hold the saved S0, S1, S2 and RA, which are used across
            // the calls and restored at the end.
            c.SP = c.SP - 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, ctemp_sp);
            memory.WriteU32(c.SP + 60u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
            // S1 keeps the object pointer for the whole method because A0 is rewritten as an
            // argument for every call.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            memory.WriteU32(c.SP + 68u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68u, c.RA);
            memory.WriteU32(c.SP + 64u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
            memory.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            // A single 32-bit read covers both halfwords at 32 and 34, so the refill below runs
            // only when both are zero; one nonzero half skips it.
            c.V0 = memory.ReadU32(c.S1 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 32u, c.V0);
            if (c.V0 != 0u)
            {
                // S2 keeps the incoming A1 flag across the calls, because A1 is reused for
                // arguments. The copy appears on both paths.
                c.S2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            }
            else
            {
                c.S2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
                // Both queries receive the word at offset 4 of the object. It is reloaded before
                // the second call because the first call may leave a different value in A0.
                c.A0 = memory.ReadU32(c.S1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);
                c.RA = 2147635768u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F58(c, m);
                c.A0 = memory.ReadU32(c.S1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);
                // Only the low 16 bits of each query result are stored, at offsets 32 and 34, so
                // later draws find a nonzero word and skip the queries.
                memory.WriteU16(c.S1 + 32u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 32u, c.V0);
                c.RA = 2147635780u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F78(c, m);
                memory.WriteU16(c.S1 + 34u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 34u, c.V0);
            }
            ctemp_at = 0;
            // A3 becomes 1 when the saved flag is nonzero and 0 otherwise, since 0 < S2 holds for
            // every nonzero unsigned value.
            c.A3 = (uint)((ctemp_at < c.S2) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(7, 0, 18, c.A3, ctemp_at, c.S2);
            // Text arguments are set up here. A0 is the sign-extended halfword at offset 4, A1 and
            // A2 are the stored position plus 8 and plus 3, and the value 6 goes to the first
            // stack argument slot at SP+16.
            c.A0 = (uint)(short)memory.ReadU16(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 4u, c.A0);
            c.A1 = memory.ReadU16(c.S1 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 32u, c.A1);
            c.A2 = memory.ReadU16(c.S1 + 34u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S1 + 34u, c.A2);
            c.S0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            memory.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            ctemp_a1 = c.A1;
            // Adding 8, then shifting left and arithmetic-right by 16, keeps only the low 16 bits,
            // sign-extended. A stored 100 gives 108, while a stored 0xFFFC gives 0x10004, which
            // reduces to 4.
            c.A1 = c.A1 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8, c.A1, ctemp_a1);
            ctemp_a1 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, ctemp_a1);
            ctemp_a1 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, ctemp_a1);
            ctemp_a2 = c.A2;
            // The vertical coordinate gets the same 16-bit wrap, offset by 3 instead of 8.
            c.A2 = c.A2 + 3;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 3, c.A2, ctemp_a2);
            ctemp_a2 = c.A2;
            c.A2 = c.A2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, ctemp_a2);
            ctemp_a2 = c.A2;
            c.A2 = (uint)((int)c.A2 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, ctemp_a2);
            c.RA = 2147635836u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_MenuTextPositioned__Fsss14tMenuTextState13tMenuTextType(c, m);
            // Indirect call: the pointer at offset 28 is read, and a table pointer is taken from
            // its offset 12. The table's halfword at 16 is a signed amount added to that pointer
            // to form A0, and the word at 20 is the address handed to Dispatcher.Call. A1 is set
            // to 0xFFFFFFFF before the call.
            c.V1 = memory.ReadU32(c.S1 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 28u, c.V1);
            c.V0 = memory.ReadU32(c.V1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
            c.A1 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A0 = (uint)(short)memory.ReadU16(c.V0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
            c.V0 = memory.ReadU32(c.V0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
            ctemp_a0 = c.A0;
            c.A0 = c.V1 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, c.V1, ctemp_a0);
            c.RA = 2147635872u;
            Dispatcher.Call(c, m, c.V0);
            ctemp_v0 = c.V0;
            // Only the low byte of the call's result is kept, in T0, and it later becomes the
            // slider's first argument.
            c.T0 = c.V0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 2, 255, c.T0, ctemp_v0);
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Slider arguments start here. A1 and A2 are bytes 8 and 9 of the object at offset 28,
            // and A3 is field 32 plus 115, wrapped to 16 bits. The stack slots from SP+16 receive
            // field 34 plus 4, the signed halfwords at 36 and 38, then 6 (still in S0), 4, 0, 0, a
            // flag-dependent word and a final 0.
            c.V1 = memory.ReadU16(c.S1 + 34u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 34u, c.V1);
            c.A0 = memory.ReadU32(c.S1 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 28u, c.A0);
            ctemp_v1 = c.V1;
            c.V1 = c.V1 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, ctemp_v1);
            ctemp_v1 = c.V1;
            c.V1 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, ctemp_v1);
            c.A1 = memory.ReadU8(c.A0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A2 = memory.ReadU8(c.A0 + 9u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A0 = memory.ReadU16(c.S1 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 32u, c.A0);
            ctemp_v1 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, ctemp_v1);
            memory.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            // Fields 36 and 38 are read sign-extended and passed as they are, with no offset
            // added, unlike 32 and 34.
            c.V1 = (uint)(short)memory.ReadU16(c.S1 + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 36u, c.V1);
            ctemp_a0 = c.A0;
            c.A0 = c.A0 + 115;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 115, c.A0, ctemp_a0);
            ctemp_a0 = c.A0;
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, ctemp_a0);
            memory.WriteU32(c.SP + 20u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20u, c.V1);
            c.V1 = (uint)(short)memory.ReadU16(c.S1 + 38u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 38u, c.V1);
            c.A3 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 4, 16, c.A3, c.A0);
            memory.WriteU32(c.SP + 28u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 28u, c.S0);
            memory.WriteU32(c.SP + 32u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
            memory.WriteU32(c.SP + 36u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 36u, 0);
            memory.WriteU32(c.SP + 40u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 40u, 0);
            // Both branches store the offset-38 value at SP+24. The saved A1 flag only decides
            // SP+44: 128 when the flag was nonzero and 0 when it was zero.
            if (c.S2 == 0u)
            {
                memory.WriteU32(c.SP + 24u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24u, c.V1);
                memory.WriteU32(c.SP + 44u, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 44u, 0);
            }
            else
            {
                memory.WriteU32(c.SP + 24u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24u, c.V1);
                c.V0 = 128;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU32(c.SP + 44u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
            }
            // A0 is loaded last because it carried other values while the stack slots were being
            // filled.
            c.A0 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);
            memory.WriteU32(c.SP + 48u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48u, 0);
            c.RA = 2147635992u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawSlider__FsssssssssbT9ss(c, m);
            // Restores RA and S0 to S2 from the frame and releases the 72 bytes, so the caller
            // sees these registers as it left them.
            c.RA = memory.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68u, c.RA);
            c.S2 = memory.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64u, c.S2);
            c.S1 = memory.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);
            c.S0 = memory.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
            ctemp_sp = c.SP;
            c.SP = c.SP + 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, ctemp_sp);
        }
        /// <summary>
        /// Slot 363 of __HookSlots replaces the _Orig body when a delegate is installed there;
        /// otherwise the dimension stores below run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(363)]
        public static void SetDimensions__24tMenuItemLeftRightSliderssss(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory> h = __HookSlots[363];
            if (h != null) { h(c, m); return; }
            SetDimensions__24tMenuItemLeftRightSliderssss_Orig(c, m);
        }
        /// <summary>
        /// Leaf routine with no frame. It writes A1, A2, A3 and the caller's fifth argument, read
        /// from SP+16, as 16-bit values at offsets 32, 34, 36 and 38 of the object in A0; these are
        /// the fields Draw__24tMenuItemLeftRightSliderb reads. Higher bits are dropped, and setting
        /// both 32 and 34 to zero makes the next draw refill them from the two queries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDimensions__24tMenuItemLeftRightSliderssss_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            c.V0 = memory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
            memory.WriteU16(c.A0 + 32u, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 32u, c.A1);
            memory.WriteU16(c.A0 + 34u, (ushort)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 34u, c.A2);
            memory.WriteU16(c.A0 + 36u, (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A0 + 36u, c.A3);
            memory.WriteU16(c.A0 + 38u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 38u, c.V0);
        }
        /// <summary>
        /// Slot 364 of __HookSlots replaces the _Orig body below when a delegate is installed
        /// there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(364)]
        public static void __23tMenuItemGoToMenuButtonUiP5tMenuPFR12tMenuCommand_v(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory> h = __HookSlots[364];
            if (h != null) { h(c, m); return; }
            __23tMenuItemGoToMenuButtonUiP5tMenuPFR12tMenuCommand_v_Orig(c, m);
        }
        /// <summary>
        /// Saves S0 to S2 and RA, and keeps A0, A2 and A3 in S0, S1 and S2. It then calls
        /// __20tMenuItemInteractiveUi with A0 and A1 as received. Afterwards it writes a fixed
        /// constant at offset 24 and the saved A2 and A3 at offsets 20 and 28, and returns the
        /// object pointer in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void __23tMenuItemGoToMenuButtonUiP5tMenuPFR12tMenuCommand_v_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint ctemp_v1;
            uint ctemp_sp;
            ctemp_sp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, ctemp_sp);
            memory.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            memory.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            memory.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            memory.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            c.RA = 2147636076u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The three stores below come after this call, so any value the call left at offsets
            // 20, 24 or 28 is overwritten.
            __20tMenuItemInteractiveUi(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // Builds the constant from an upper half plus 4296. ___23tMenuItemGoToMenuButton
            // writes the identical value at offset 24.
            c.V1 = 2147549184;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            ctemp_v1 = c.V1;
            c.V1 = c.V1 + 4296;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4296, c.V1, ctemp_v1);
            memory.WriteU32(c.V0 + 24u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 24u, c.V1);
            memory.WriteU32(c.V0 + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 20u, c.S1);
            memory.WriteU32(c.V0 + 28u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0 + 28u, c.S2);
            c.RA = memory.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = memory.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = memory.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = memory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            ctemp_sp = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, ctemp_sp);
        }
        /// <summary>
        /// Slot 365 of __HookSlots replaces the _Orig body below when a delegate is installed
        /// there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(365)]
        public static void ___23tMenuItemGoToMenuButton(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory> h = __HookSlots[365];
            if (h != null) { h(c, m); return; }
            ___23tMenuItemGoToMenuButton_Orig(c, m);
        }
        /// <summary>
        /// Writes the same fixed constant to offset 24 of the object in A0, then calls
        /// func_800248FC with A0 and A1 unchanged, keeping RA in a 24-byte frame across the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ___23tMenuItemGoToMenuButton_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            uint ctemp_v0;
            uint ctemp_sp;
            ctemp_sp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, ctemp_sp);
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            ctemp_v0 = c.V0;
            c.V0 = c.V0 + 4296;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4296, c.V0, ctemp_v0);
            memory.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // The store comes before the call, so func_800248FC already sees the new word at
            // offset 24.
            memory.WriteU32(c.A0 + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 24u, c.V0);
            c.RA = 2147636148u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800248FC(c, m);
            c.RA = memory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            ctemp_sp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, ctemp_sp);
        }
    }
}
