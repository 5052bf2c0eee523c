/*
 * Builds small fixed-layout records on the emulated stack and hands each one to SPCH_AddEvent,
 * with one method per record type. Each _Orig method opens a 0x48-byte frame and saves RA. It
 * zeroes twelve words at SP+0x10..SP+0x3C, writes a constant code word at SP+0x10, and fills the
 * next slots with argument values or with words loaded through argument pointers. It then points
 * A0 at the record, calls SPCH_AddEvent and restores RA and SP. Each public wrapper runs the hook
 * in its numbered slot instead of the original when one is installed, and every register change is
 * mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CS8981, CS0414, CS0169
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Builds the record with code 0x1A6 at SP+0x10 and the word read from address A0 at
        /// SP+0x14; the other ten words stay zero. A0 must point at readable guest memory. On
        /// return, V0, V1 and A0 hold scratch values, while SP and RA are back at their entry
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80094AAC_Orig(CpuContext c, IMemory m) {
        // The cast gives access to ReadU32 and WriteU32; if m is not a PSMemory, this throws
        // InvalidCastException before any guest state changes.
        PSMemory b = (PSMemory)m;
        {
            // addend keeps SP as it was before the update, so PgxpCpu.Addi can tie the new value
            // to its source. 0xFFB8 is -0x48 as a signed 16-bit immediate.
            uint addend = c.SP;
            c.SP = c.SP - unchecked((uint)0x00000048);
            // When tracking is on, each guest register operation is reported with its MIPS
            // register number (29 = SP, 31 = RA, 2 = V0, 3 = V1, 4 = A0), so the tracker follows
            // every change made here.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xffb8), c.SP, addend);
        }
        // RA is saved in the frame because setting RA before the SPCH_AddEvent call overwrites it;
        // it is reloaded from SP+0x40 just after that call.
        b.WriteU32( c.SP + unchecked(0x00000040) ,  c.RA );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + unchecked(0x00000040), c.RA);
        // V1 counts down from 11 while V0 walks down from SP+0x3C, so the loop below zeroes 12
        // words: SP+0x3C, 0x38, and so on down to SP+0x10. This covers the whole 48-byte record.
        c.V1 = unchecked((uint)0x0000000b);
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        {
            uint addend = c.SP;
            c.V0 = unchecked((uint)(c.SP + unchecked(0x0000003c)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)0x003c), c.V0, addend);
        }
        while (true) {
            // Interrupts are polled once per pass, so they are still serviced while guest code
            // spins in this loop.
            Interrupts.Poll(c, m);
            b.WriteU32( c.V0 ,  0u );
            // Register 0 is passed as the source because the stored value is the MIPS zero
            // register.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            {
                uint addend = c.V1;
                c.V1 = c.V1 - unchecked((uint)0x00000001);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xffff), c.V1, addend);
            }
            // The signed cast turns the wrap from 0 to 0xFFFFFFFF into -1, which ends the loop
            // right after the twelfth store. V0 is not stepped on that last pass, so the final
            // store lands exactly at SP+0x10.
            if((int)c.V1 < 0) break;
            {
                uint addend = c.V0;
                c.V0 = c.V0 - unchecked((uint)0x00000004);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xfffc), c.V0, addend);
            }
        }
        {
            uint addend = c.V0;
            c.V0 = c.V0 - unchecked((uint)0x00000004);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xfffc), c.V0, addend);
        }
        // The code word goes first, at the start of the record that A0 will point to for the call.
        c.V0 = unchecked((uint)0x000001a6);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32( c.SP + unchecked(0x00000010) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000010), c.V0);
        // A0 is dereferenced here, before it is replaced by the record address; swapping these
        // steps would read from the stack record instead of the caller's pointer.
        c.V0 = b.ReadU32( c.A0 );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        {
            uint addend = c.SP;
            c.A0 = unchecked((uint)(c.SP + unchecked(0x00000010)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x0010), c.A0, addend);
        }
        b.WriteU32( c.SP + unchecked(0x00000014) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000014), c.V0);
        // RA is set to the guest address just after the call site, matching what a jump-and-link
        // leaves, so code run by SPCH_AddEvent sees a consistent return address.
        c.RA = unchecked((uint)0x80094ae4);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The record lives in this frame, which is released when SP is raised below, so its
        // contents are only meaningful for the duration of this call.
        SPCH_AddEvent(c, m);
        // The caller's RA comes back from the slot written on entry, and SP then rises by the same
        // 0x48, so the caller sees both registers unchanged.
        c.RA = b.ReadU32( c.SP + unchecked(0x00000040) );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked(0x00000040), c.RA);
        {
            uint addend = c.SP;
            c.SP = c.SP + unchecked((uint)0x00000048);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x0048), c.SP, addend);
        }
            return;
        }
        /// <summary>
        /// When slot 775 holds a hook, it replaces the body entirely and the original never runs.
        /// The hook must then leave SP, RA and memory as callers of this function expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(775)]
        public static void SPCHNFS_D_C_SPBLT_CONFIRMED(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[775];
            if (hook != null) {
                hook(c, m);
                return;
            }
            // If mods do not override this, have it call the original function.
            nfs4_nfs4.SPCHNFS_D_C_SPBLT_CONFIRMED_Orig(c, m);
        }
        /// <summary>
        /// Builds the record with code 0x1A8: [0x14] = word at A0, [0x18] = A1 itself, [0x1C] =
        /// word at A2, [0x20] = A3 itself, and [0x24] = word at the pointer passed as the fifth
        /// argument. Slots 0x28..0x3C stay zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_D_C_SPBLT_CONFIRMED_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        {
            uint addend = c.SP;
            c.SP = c.SP - unchecked((uint)0x00000048);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xffb8), c.SP, addend);
        }
        b.WriteU32( c.SP + unchecked(0x00000040) ,  c.RA );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + unchecked(0x00000040), c.RA);
        c.V1 = unchecked((uint)0x0000000b);
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        {
            uint addend = c.SP;
            c.V0 = unchecked((uint)(c.SP + unchecked(0x0000003c)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)0x003c), c.V0, addend);
        }
        while (true) {
            Interrupts.Poll(c, m);
            b.WriteU32( c.V0 ,  0u );
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            {
                uint addend = c.V1;
                c.V1 = c.V1 - unchecked((uint)0x00000001);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xffff), c.V1, addend);
            }
            if((int)c.V1 < 0) break;
            {
                uint addend = c.V0;
                c.V0 = c.V0 - unchecked((uint)0x00000004);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xfffc), c.V0, addend);
            }
        }
        {
            uint addend = c.V0;
            c.V0 = c.V0 - unchecked((uint)0x00000004);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xfffc), c.V0, addend);
        }
        c.V0 = unchecked((uint)0x000001a8);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32( c.SP + unchecked(0x00000010) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000010), c.V0);
        // A1 and A3 are stored by value, but A0 and A2 are dereferenced. All four registers must
        // still hold the caller's values until A0 is repointed at the record.
        c.V0 = b.ReadU32( c.A0 );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        b.WriteU32( c.SP + unchecked(0x00000018) ,  c.A1 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + unchecked(0x00000018), c.A1);
        b.WriteU32( c.SP + unchecked(0x00000014) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000014), c.V0);
        c.V0 = b.ReadU32( c.A2 );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
        b.WriteU32( c.SP + unchecked(0x0000001c) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x0000001c), c.V0);
        // SP+0x58 is 0x48 + 0x10, the caller's SP+0x10, which is the first stack-passed argument
        // slot under the MIPS o32 convention. For example, an entry SP of 0x801FFF00 gives a frame
        // at 0x801FFEB8, and this reads 0x801FFF10.
        c.V0 = b.ReadU32( c.SP + unchecked(0x00000058) );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + unchecked(0x00000058), c.V0);
        b.WriteU32( c.SP + unchecked(0x00000020) ,  c.A3 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + unchecked(0x00000020), c.A3);
        // The stack argument is itself a pointer; the word it addresses, not the pointer, goes
        // into slot 0x24.
        c.V0 = b.ReadU32( c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        {
            uint addend = c.SP;
            // A0 becomes the record address only after every argument register has been consumed.
            c.A0 = unchecked((uint)(c.SP + unchecked(0x00000010)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x0010), c.A0, addend);
        }
        b.WriteU32( c.SP + unchecked(0x00000024) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000024), c.V0);
        c.RA = unchecked((uint)0x80094b4c);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        c.RA = b.ReadU32( c.SP + unchecked(0x00000040) );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked(0x00000040), c.RA);
        {
            uint addend = c.SP;
            c.SP = c.SP + unchecked((uint)0x00000048);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x0048), c.SP, addend);
        }
            return;
        }
        /// <summary>
        /// Slot 776 has the same dispatch as slot 775; with no hook installed, func_80094B5C_Orig
        /// runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(776)]
        public static void func_80094B5C(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[776];
            if (hook != null) {
                hook(c, m);
                return;
            }
            // If mods do not override this, have it call the original function.
            nfs4_nfs4.func_80094B5C_Orig(c, m);
        }
        /// <summary>
        /// Builds the same two-field shape as the 0x1A6 record but with code 0x1A9: only SP+0x10
        /// and the word at A0 in SP+0x14 are set, and everything else in the record is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80094B5C_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        {
            uint addend = c.SP;
            c.SP = c.SP - unchecked((uint)0x00000048);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xffb8), c.SP, addend);
        }
        b.WriteU32( c.SP + unchecked(0x00000040) ,  c.RA );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + unchecked(0x00000040), c.RA);
        c.V1 = unchecked((uint)0x0000000b);
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        {
            uint addend = c.SP;
            c.V0 = unchecked((uint)(c.SP + unchecked(0x0000003c)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)0x003c), c.V0, addend);
        }
        while (true) {
            Interrupts.Poll(c, m);
            b.WriteU32( c.V0 ,  0u );
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            {
                uint addend = c.V1;
                c.V1 = c.V1 - unchecked((uint)0x00000001);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xffff), c.V1, addend);
            }
            if((int)c.V1 < 0) break;
            {
                uint addend = c.V0;
                c.V0 = c.V0 - unchecked((uint)0x00000004);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xfffc), c.V0, addend);
            }
        }
        {
            uint addend = c.V0;
            c.V0 = c.V0 - unchecked((uint)0x00000004);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xfffc), c.V0, addend);
        }
        c.V0 = unchecked((uint)0x000001a9);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32( c.SP + unchecked(0x00000010) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000010), c.V0);
        // The load through A0 happens before A0 is reassigned, for the same ordering reason as in
        // the other record builders.
        c.V0 = b.ReadU32( c.A0 );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        {
            uint addend = c.SP;
            c.A0 = unchecked((uint)(c.SP + unchecked(0x00000010)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x0010), c.A0, addend);
        }
        b.WriteU32( c.SP + unchecked(0x00000014) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000014), c.V0);
        // RA is set to the guest address just after this call site, so each builder passes its own
        // distinct return address.
        c.RA = unchecked((uint)0x80094b94);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        c.RA = b.ReadU32( c.SP + unchecked(0x00000040) );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked(0x00000040), c.RA);
        {
            uint addend = c.SP;
            c.SP = c.SP + unchecked((uint)0x00000048);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x0048), c.SP, addend);
        }
            return;
        }
        /// <summary>
        /// Slot 777 falls back to SPCHNFS_C_D_SPBLT_FAILED_Orig when empty; an installed hook takes
        /// over the entire call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(777)]
        public static void SPCHNFS_C_D_SPBLT_FAILED(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[777];
            if (hook != null) {
                hook(c, m);
                return;
            }
            // If mods do not override this, have it call the original function.
            nfs4_nfs4.SPCHNFS_C_D_SPBLT_FAILED_Orig(c, m);
        }
        /// <summary>
        /// Builds the record with code 0x1AA: [0x14] = word at A0, [0x18] = word at A1, and [0x1C]
        /// = A2 by value. Slots 0x20..0x3C stay zero from the clearing loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_C_D_SPBLT_FAILED_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        {
            uint addend = c.SP;
            c.SP = c.SP - unchecked((uint)0x00000048);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xffb8), c.SP, addend);
        }
        b.WriteU32( c.SP + unchecked(0x00000040) ,  c.RA );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + unchecked(0x00000040), c.RA);
        c.V1 = unchecked((uint)0x0000000b);
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        {
            uint addend = c.SP;
            c.V0 = unchecked((uint)(c.SP + unchecked(0x0000003c)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)0x003c), c.V0, addend);
        }
        while (true) {
            Interrupts.Poll(c, m);
            b.WriteU32( c.V0 ,  0u );
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            {
                uint addend = c.V1;
                c.V1 = c.V1 - unchecked((uint)0x00000001);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xffff), c.V1, addend);
            }
            if((int)c.V1 < 0) break;
            {
                uint addend = c.V0;
                c.V0 = c.V0 - unchecked((uint)0x00000004);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xfffc), c.V0, addend);
            }
        }
        {
            uint addend = c.V0;
            c.V0 = c.V0 - unchecked((uint)0x00000004);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xfffc), c.V0, addend);
        }
        c.V0 = unchecked((uint)0x000001aa);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32( c.SP + unchecked(0x00000010) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000010), c.V0);
        c.V0 = b.ReadU32( c.A0 );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        b.WriteU32( c.SP + unchecked(0x00000014) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000014), c.V0);
        // The load through A1 must also finish before A0 is repointed. The stores to 0x1C and 0x18
        // target separate slots, so their order does not affect the record.
        c.V0 = b.ReadU32( c.A1 );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        {
            uint addend = c.SP;
            c.A0 = unchecked((uint)(c.SP + unchecked(0x00000010)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x0010), c.A0, addend);
        }
        b.WriteU32( c.SP + unchecked(0x0000001c) ,  c.A2 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + unchecked(0x0000001c), c.A2);
        b.WriteU32( c.SP + unchecked(0x00000018) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000018), c.V0);
        c.RA = unchecked((uint)0x80094bec);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        c.RA = b.ReadU32( c.SP + unchecked(0x00000040) );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked(0x00000040), c.RA);
        {
            uint addend = c.SP;
            c.SP = c.SP + unchecked((uint)0x00000048);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x0048), c.SP, addend);
        }
            return;
        }
        /// <summary>
        /// Slot 778 dispatches to func_80094BFC_Orig unless a mod has installed a replacement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(778)]
        public static void func_80094BFC(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[778];
            if (hook != null) {
                hook(c, m);
                return;
            }
            // If mods do not override this, have it call the original function.
            nfs4_nfs4.func_80094BFC_Orig(c, m);
        }
        /// <summary>
        /// Builds the record with code 0x1AB: [0x14] = word at A0, [0x18] = word at A1, [0x1C] = A2
        /// by value, and [0x20] = word at A3. Unlike the 0x1A8 record, it reads nothing from the
        /// caller's stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80094BFC_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        {
            uint addend = c.SP;
            c.SP = c.SP - unchecked((uint)0x00000048);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xffb8), c.SP, addend);
        }
        b.WriteU32( c.SP + unchecked(0x00000040) ,  c.RA );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + unchecked(0x00000040), c.RA);
        c.V1 = unchecked((uint)0x0000000b);
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        {
            uint addend = c.SP;
            c.V0 = unchecked((uint)(c.SP + unchecked(0x0000003c)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)0x003c), c.V0, addend);
        }
        while (true) {
            Interrupts.Poll(c, m);
            b.WriteU32( c.V0 ,  0u );
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            {
                uint addend = c.V1;
                c.V1 = c.V1 - unchecked((uint)0x00000001);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xffff), c.V1, addend);
            }
            if((int)c.V1 < 0) break;
            {
                uint addend = c.V0;
                c.V0 = c.V0 - unchecked((uint)0x00000004);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xfffc), c.V0, addend);
            }
        }
        {
            uint addend = c.V0;
            c.V0 = c.V0 - unchecked((uint)0x00000004);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xfffc), c.V0, addend);
        }
        c.V0 = unchecked((uint)0x000001ab);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32( c.SP + unchecked(0x00000010) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000010), c.V0);
        c.V0 = b.ReadU32( c.A0 );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        b.WriteU32( c.SP + unchecked(0x00000014) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000014), c.V0);
        c.V0 = b.ReadU32( c.A1 );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        b.WriteU32( c.SP + unchecked(0x0000001c) ,  c.A2 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + unchecked(0x0000001c), c.A2);
        b.WriteU32( c.SP + unchecked(0x00000018) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000018), c.V0);
        // A3 is dereferenced last, so all four argument registers must keep their caller values up
        // to this point; only then is A0 turned into the record pointer.
        c.V0 = b.ReadU32( c.A3 );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
        {
            uint addend = c.SP;
            c.A0 = unchecked((uint)(c.SP + unchecked(0x00000010)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x0010), c.A0, addend);
        }
        b.WriteU32( c.SP + unchecked(0x00000020) ,  c.V0 );
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked(0x00000020), c.V0);
        c.RA = unchecked((uint)0x80094c4c);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The call receives only A0, the record address, and SPCH_AddEvent reads the fields from
        // the stack.
        SPCH_AddEvent(c, m);
        c.RA = b.ReadU32( c.SP + unchecked(0x00000040) );
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked(0x00000040), c.RA);
        {
            uint addend = c.SP;
            c.SP = c.SP + unchecked((uint)0x00000048);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x0048), c.SP, addend);
        }
            return;
        }
        /// <summary>
        /// Slot 779 works the same way: a non-null hook runs instead of SPCHNFS_W_D_SPBLT_PLC_Orig,
        /// and no fallback follows it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(779)]
        public static void SPCHNFS_W_D_SPBLT_PLC(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[779];
            if (hook != null) {
                hook(c, m);
                return;
            }
            // If mods do not override this, have it call the original function.
            nfs4_nfs4.SPCHNFS_W_D_SPBLT_PLC_Orig(c, m);
        }
    }
}
#pragma warning restore CS8981, CS0414, CS0169
