/*
 * Runs a set of translated guest routines that share one CpuContext and guest memory: a
 * texture-load forwarder and a group of memory-card helpers. Each public entry point checks its
 * numbered slot in __HookSlots and runs an installed hook in place of its _Orig body, which holds
 * the translated instructions. The _Orig bodies pass arguments and results in guest registers
 * (A0–A3, V0) and keep a guest stack frame in memory, saving RA and callee-saved registers there
 * and restoring them before return. MCRD_init fills a control block at 0x800531F8, initialises
 * cards 1 to 8 and registers a timer at 0x80050774. MCRD_restore removes that timer and stops the
 * card service, and MCRD_getopts copies fields of the same block out to a caller buffer. When
 * Pgxp.CpuTracking is on, register and memory operations are mirrored to PgxpCpu so its tracked
 * values stay in step.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// HookSlot(891) and the __HookSlots[891] index below must name the same slot. When a hook
        /// is present it fully replaces the _Orig body, so the hook alone decides what ends up in
        /// the registers and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(891)]
        public static void FETexture_LoadPmx__FPciP18tTexture_ShapeInfo(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[891];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            FETexture_LoadPmx__FPciP18tTexture_ShapeInfo_Orig(c, m);
        }

        /// <summary>
        /// Passes A0–A2 through unchanged to FETexture_LoadPmxAtOffset. Both extra parameters are
        /// supplied as zero: A3 = 0, and the stack argument slot at SP+16 is also written as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FETexture_LoadPmx__FPciP18tTexture_ShapeInfo_Orig(CpuContext c, IMemory m)
        {
            // m must be a PSMemory; any other IMemory makes this cast throw InvalidCastException.
            PSMemory mem = (PSMemory)m;
            uint _tmp = c.SP;
            // Opens a 32-byte guest frame. SP must come back to its entry value at the end, or the
            // caller's frame offsets would no longer match.
            c.SP = c.SP - 32;
            // Shadow of the SP adjustment on register 29, given both the new and the old value.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) -32, c.SP, _tmp);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            // RA is saved at SP+24 because the call below overwrites it, and it is reloaded right
            // after that call returns.
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            // Sets RA to the guest return address, as a jal would. A callee or hook that saves and
            // restores RA therefore sees the value the guest code expects.
            c.RA = 2147809460;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETexture_LoadPmxAtOffset__FPciP18tTexture_ShapeInfoii(c, m);
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            uint _tmp2 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 32, c.SP, _tmp2);
        }

        /// <summary>
        /// Slot 892: an installed hook replaces MCRD_init_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(892)]
        public static void MCRD_init(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[892];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            MCRD_init_Orig(c, m);
        }

        /// <summary>
        /// The single argument in A0 is kept in callee-saved S1 and stored into the control block
        /// at +56. S0 and S1 live across calls, so the caller's values are saved at SP+16 and SP+20
        /// and restored before return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MCRD_init_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint _tmp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) -32, c.SP, _tmp);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 = 0x80050000 + 12792 = 0x800531F8, the control block base that MCRD_getopts later
            // reads. S0 holds it until the card loop reuses S0 as a counter.
            c.S0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint _tmp2 = c.S0;
            c.S0 = c.S0 + 12792;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short) 12792, c.S0, _tmp2);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            // func_800F24D4 receives the block base in A0 and 6108 in A1. iMCRD_InitCard calls it
            // the same way, with a per-card address and 600.
            c.A1 = 6108;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147809520;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800F24D4(c, m);
            // A0 = 1 is the argument for MemCardInit. It is loaded ahead of the stores below, and
            // nothing between here and the call changes A0.
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // 0x80050000 + 3024 = 0x80050BD0; this same value is stored at both block+36 and
            // block+32.
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _tmp3 = c.V0;
            c.V0 = c.V0 + 3024;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 3024, c.V0, _tmp3);
            mem.WriteU32(c.S0 + 36, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36, c.V0);
            mem.WriteU32(c.S0 + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32, c.V0);
            // 0x800F0000 + 27248 = 0x800F6A70 goes to both block+44 and block+40. Block+48 is
            // cleared, and block+56 receives the caller's argument.
            c.V0 = 2148466688;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _tmp4 = c.V0;
            c.V0 = c.V0 + 27248;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 27248, c.V0, _tmp4);
            mem.WriteU32(c.S0 + 48, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 48, 0);
            mem.WriteU32(c.S0 + 56, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 56, c.S1);
            mem.WriteU32(c.S0 + 44, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
            mem.WriteU32(c.S0 + 40, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40, c.V0);
            c.RA = 2147809568;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.MemCardInit(c, m);
            // S0 now counts from 1. The loop calls iMCRD_InitCard eight times with A0 = 1, 2, … 8,
            // each call preceded by Interrupts.Poll and timedwait(10).
            c.S0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = 10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147809580;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.timedwait(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147809588;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iMCRD_InitCard(c, m);
                uint _tmp5 = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short) 1, c.S0, _tmp5);
                // This is a signed compare: V0 = 1 while the incremented S0 is below 9. After the
                // eighth call S0 becomes 9, V0 becomes 0, and the loop exits.
                c.V0 = (uint)0;
                if ((int)c.S0 < 9)
                    c.V0 = (uint) 1;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short) 9, c.V0, c.S0);
                if (c.V0 == 0) break;
                c.A0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            // A0 = 0x80050000 + 1908 = 0x80050774 is passed to addtimer. MCRD_restore passes the
            // same address to deltimer, so the two must stay identical.
            c.A0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint _tmp6 = c.A0;
            c.A0 = c.A0 + 1908;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 1908, c.A0, _tmp6);
            c.RA = 2147809612;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.addtimer(c, m);
            c.RA = 2147809620;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // MemCardStart runs only after all eight card setups and the timer registration.
            nfs4_nfs4.MemCardStart(c, m);
            // Restores RA, S1 and S0 from the slots written at entry, then releases the 32-byte
            // frame.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint _tmp7 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 32, c.SP, _tmp7);
        }

        /// <summary>
        /// Slot 893: an installed hook replaces iMCRD_InitCard_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(893)]
        public static void iMCRD_InitCard(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[893];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            iMCRD_InitCard_Orig(c, m);
        }

        /// <summary>
        /// Passes A0 unchanged to MCRD_getcard and returns a status in V0. The status is 0 after
        /// resetting the record MCRD_getcard returned, or 0xFFFFFFFF when MCRD_getcard returned 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iMCRD_InitCard_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint _tmp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) -24, c.SP, _tmp);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.RA = 2147809656;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            MCRD_getcard(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            // A0 is computed before the null check, but it is only consumed by the call inside the
            // branch.
            c.A0 = c.V1 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short) 16, c.A0, c.V1);
            // V0 is preset to 0xFFFFFFFF, so a zero result from MCRD_getcard skips the branch and
            // returns this value unchanged.
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // For a record at address P: P+0 = 0xFFFFFFFF, P+4 = 0, P+8 = 0, P+12 = 15, then
            // func_800F24D4(P+16, 600) is called.
            if (c.V1 != 0)
            {
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V0 = 15;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A1 = 600;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                mem.WriteU32(c.V1 + 4, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 4, 0);
                mem.WriteU32(c.V1 + 8, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 8, 0);
                mem.WriteU32(c.V1 + 12, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12, c.V0);
                c.RA = 2147809708;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800F24D4(c, m);
                // V0 is zeroed after the call, so whatever func_800F24D4 left in V0 is replaced by
                // 0.
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint _tmp2 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 24, c.SP, _tmp2);
        }

        /// <summary>
        /// Slot 894: an installed hook replaces MCRD_restore_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(894)]
        public static void MCRD_restore(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[894];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            MCRD_restore_Orig(c, m);
        }

        /// <summary>
        /// Undoes MCRD_init in this order: deltimer on the timer address from init, MemCardSync
        /// with three zero arguments, then MemCardStop and MemCardEnd. Only RA needs saving here,
        /// so the frame is 24 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MCRD_restore_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint _tmp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) -24, c.SP, _tmp);
            c.A0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            uint _tmp2 = c.A0;
            c.A0 = c.A0 + 1908;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 1908, c.A0, _tmp2);
            c.RA = 2147809748;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.deltimer(c, m);
            // A1 and A2 are copied from A0 after A0 is zeroed, which gives MemCardSync three zero
            // arguments.
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            c.RA = 2147809764;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.MemCardSync(c, m);
            c.RA = 2147809772;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.MemCardStop(c, m);
            c.RA = 2147809780;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.MemCardEnd(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint _tmp3 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 24, c.SP, _tmp3);
        }

        /// <summary>
        /// Slot 895: an installed hook replaces MCRD_getopts_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(895)]
        public static void MCRD_getopts(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[895];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            MCRD_getopts_Orig(c, m);
        }

        /// <summary>
        /// Leaf routine with no stack frame. It copies fields of the control block at 0x800531F8
        /// into the buffer at A0 as follows: dest+0 = block+0, dest+4 = 0, dest+8 = block+20,
        /// dest+12..19 = block+24..31, and dest+20/24/28/32 = block+32/36/40/44.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MCRD_getopts_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The first field is loaded with the base plus 12792 before V0 itself is advanced.
            // Afterwards V0 holds the block base, and the remaining offsets are relative to it.
            c.V1 = mem.ReadU32(c.V0 + 12792);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 12792, c.V1);
            uint _tmp = c.V0;
            c.V0 = c.V0 + 12792;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 12792, c.V0, _tmp);
            mem.WriteU32(c.A0 + 4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 4, 0);
            mem.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
            c.V1 = mem.ReadU32(c.V0 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 32, c.V1);
            mem.WriteU32(c.A0 + 20, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 20, c.V1);
            c.V1 = mem.ReadU32(c.V0 + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 36, c.V1);
            mem.WriteU32(c.A0 + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 24, c.V1);
            c.V1 = mem.ReadU32(c.V0 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 40, c.V1);
            mem.WriteU32(c.A0 + 28, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 28, c.V1);
            c.V1 = mem.ReadU32(c.V0 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 44, c.V1);
            mem.WriteU32(c.A0 + 32, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 32, c.V1);
            c.V1 = mem.ReadU32(c.V0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 20, c.V1);
            mem.WriteU32(c.A0 + 8, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 8, c.V1);
            // Each ReadWordLeft/ReadWordRight pair, at +3 and +0, assembles one 32-bit word from
            // an address that may be unaligned. Block+24 and block+28 therefore need no 4-byte
            // alignment.
            c.A1 = mem.ReadWordLeft(c.A1, c.V0 + 27);
            // Unaligned loads are not traced, so PGXP drops its tracked copy of A1 (and, below,
            // A2) instead of updating it.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A1 = mem.ReadWordRight(c.A1, c.V0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A2 = mem.ReadWordLeft(c.A2, c.V0 + 31);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A2 = mem.ReadWordRight(c.A2, c.V0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            // The matching WriteWordLeft/WriteWordRight pairs store the two words at dest+12 and
            // dest+16 without requiring alignment. Tracked memory at those addresses is
            // invalidated.
            mem.WriteWordLeft(c.A0 + 15, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15, c.A1);
            mem.WriteWordRight(c.A0 + 12, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12, c.A1);
            mem.WriteWordLeft(c.A0 + 19, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 19, c.A2);
            mem.WriteWordRight(c.A0 + 16, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 16, c.A2);
        }

        /// <summary>
        /// Slot 896: an installed hook replaces MCRD_setopts_Orig; otherwise that body runs with
        /// the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(896)]
        public static void MCRD_setopts(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[896];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            MCRD_setopts_Orig(c, m);
        }
    }
}
