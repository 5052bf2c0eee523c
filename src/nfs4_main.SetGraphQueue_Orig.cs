/*
 * Graphics state routines that work on a CpuContext register set and PSMemory, with their shared
 * state in a small block of emulated memory near 0x801D6988. Each public entry checks its
 * __HookSlots entry and runs a registered hook in place of the _Orig body. The setters read a
 * debug level byte at 0x801D6992. When that byte is 2 or more, they call the function pointer
 * stored at 0x801D698C, with a fixed address in A0 and their argument in A1, before doing their
 * work. Other work goes through the function table whose pointer is stored at 0x801D6988, selected
 * by byte offset, and most register updates are mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGraphQueue_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here.
            var ps = (PSMemory)m;
            uint __sp_prev = c.SP;
            // Reserves a 32-byte frame: S0 is saved at +16, S1 at +20, S2 at +24 and RA at +28,
            // and all of them are reloaded from these slots before the frame is released.
            c.SP = unchecked(c.SP - 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __sp_prev);
            ps.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            ps.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // S1 becomes 0x801D6991 (0x801D0000 + 27025), the address of the queue byte; S1 + 1 is
            // the debug level byte that GetGraphDebug returns.
            c.S1 = unchecked((uint)(((uint)(0x801D0000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            {uint __addi_prev = c.S1; c.S1 = unchecked(c.S1 + 27025u); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)27025, c.S1, __addi_prev); }
            ps.WriteU32(c.SP + 28u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            ps.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // V0 takes the debug level, while S2 keeps the queue byte as it was on entry; that old
            // value is what the routine returns in V0.
            c.V0 = unchecked((uint)(ps.ReadU8((uint)(c.S1 + 1u))));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.S2 = unchecked((uint)(ps.ReadU8((uint)(c.S1))));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
            {uint __sltiu_val = (c.V0); c.V0 = (c.V0 < 2u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, __sltiu_val); }
            // A level of 0 or 1 skips the trace call. Both paths copy the argument from A0 into S0
            // first, so it survives the call that reuses A0.
            if (c.V0 != 0u)
            {
                c.S0 = unchecked((uint)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            }
            else
            {
                c.S0 = unchecked((uint)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                // Trace call: A0 is 0x801D0148 (base + 328), A1 is the new value, and the target
                // is the pointer word at 0x801D698C; RA holds the address where execution resumes.
                c.A0 = unchecked((uint)(((uint)(0x801D0000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {uint __addi_prev = c.A0; c.A0 = unchecked(c.A0 + 328u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)328, c.A0, __addi_prev); }
                c.V0 = unchecked((uint)(((uint)(0x801D0000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = unchecked((uint)(ps.ReadU32((uint)(c.V0 + 27020u))));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27020u, c.V0);
                c.A1 = unchecked((uint)(c.S0)); if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x801D174Cu;
                Dispatcher.Call(c, m, (uint)(c.V0));
            }
            // Rereads the queue byte instead of reusing S2, so the comparison sees whatever the
            // trace call left there. If the byte already equals the argument, no further call is
            // made and the old value is returned.
            c.V0 = unchecked((uint)(ps.ReadU8((uint)(c.S1))));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.S0 == c.V0)
            {
                c.V0 = unchecked((uint)(c.S2)); if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            }
            else
            {
                c.V0 = unchecked((uint)(c.S2)); if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                // Loads the table pointer from 0x801D6988 and calls the entry at byte offset 52
                // with A0 = 1, before the new value is stored.
                c.V0 = unchecked((uint)(((uint)(0x801D0000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = unchecked((uint)(ps.ReadU32((uint)(c.V0 + 27016u))));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27016u, c.V0);
                c.V0 = unchecked((uint)(ps.ReadU32((uint)(c.V0 + 52u))));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 52u, c.V0);
                c.A0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x801D1778u;
                Dispatcher.Call(c, m, (uint)(c.V0));
                // Only the low byte of the argument is stored, so 0x102 would store 2. Example:
                // byte 1, argument 2 gives a table+52 call with 1, then byte 2, then
                // DMACallback_main(A0 = 2, A1 = 0), then a return of 1.
                c.A0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                ps.WriteU8((uint)(c.S1), (byte)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S1), c.S0);
                c.RA = 0x801D1788u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DMACallback_main(c, m);
                c.V0 = unchecked((uint)(c.S2)); if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            }
            // Restores the saved registers in reverse of their roles before popping the frame; V0
            // already holds the result.
            c.RA = unchecked((uint)(ps.ReadU32((uint)((c.SP + 28u)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = unchecked((uint)(ps.ReadU32((uint)((c.SP + 24u)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = unchecked((uint)(ps.ReadU32((uint)((c.SP + 20u)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = unchecked((uint)(ps.ReadU32((uint)((c.SP + 16u)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {uint __addi_prev = c.SP; c.SP = unchecked(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __addi_prev); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(54)]
        public static void GetGraphDebug(CpuContext c, IMemory m)
        {
            // A non-null hook in slot 54 replaces the original completely; GetGraphDebug_Orig runs
            // only when the slot is empty.
            var hook = __HookSlots[54];
            if (hook != null) { hook(c, m); return; }
            GetGraphDebug_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetGraphDebug_Orig(CpuContext c, IMemory m)
        {
            // Returns the debug level byte at 0x801D6992 in V0, zero-extended. No frame is built
            // because no call is made.
            var ps = (PSMemory)m;
            c.V0 = unchecked((uint)(((uint)(0x801D0000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = unchecked((uint)(ps.ReadU8((uint)(c.V0 + 27026u))));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(55)]
        public static void DrawSyncCallback(CpuContext c, IMemory m)
        {
            // Slot 55 follows the same rule: the hook, if set, is the only code that runs.
            var hook = __HookSlots[55];
            if (hook != null) { hook(c, m); return; }
            DrawSyncCallback_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawSyncCallback_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint __sp_prev = c.SP;
            c.SP = unchecked(c.SP - 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __sp_prev);
            ps.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 points at the debug level byte; the callback word sits 10 bytes beyond it, at
            // 0x801D699C.
            c.S0 = unchecked((uint)(((uint)(0x801D0000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            {uint __addi_prev = c.S0; c.S0 = unchecked(c.S0 + 27026u); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)27026, c.S0, __addi_prev); }
            ps.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            ps.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.V0 = unchecked((uint)(ps.ReadU8((uint)(c.S0))));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {uint __sltiu_val = (c.V0); c.V0 = (c.V0 < 2u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, __sltiu_val); }
            // Same threshold as the other setters. The trace passes A0 = 0x801D015C (base + 348)
            // and the new callback in A1, and S1 keeps the argument across that call.
            if (c.V0 != 0u)
            {
                c.S1 = unchecked((uint)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            }
            else
            {
                c.S1 = unchecked((uint)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                c.V0 = unchecked((uint)(((uint)(0x801D0000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = unchecked((uint)(ps.ReadU32((uint)(c.V0 + 27020u))));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27020u, c.V0);
                c.A0 = unchecked((uint)(((uint)(0x801D0000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {uint __addi_prev = c.A0; c.A0 = unchecked(c.A0 + 348u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)348, c.A0, __addi_prev); }
                c.A1 = unchecked((uint)(c.S1)); if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 0x801D17F8u;
                Dispatcher.Call(c, m, (uint)(c.V0));
            }
            // Swaps the callback: the previous word is returned in V0 and the argument replaces
            // it. Passing 0 stores 0 and still returns the old word.
            c.V0 = unchecked((uint)(ps.ReadU32((uint)((c.S0 + 10u)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 10u, c.V0);
            ps.WriteU32(c.S0 + 10u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 10u, c.S1);
            c.RA = unchecked((uint)(ps.ReadU32((uint)((c.SP + 24u)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = unchecked((uint)(ps.ReadU32((uint)((c.SP + 20u)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = unchecked((uint)(ps.ReadU32((uint)((c.SP + 16u)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {uint __addi_prev = c.SP; c.SP = unchecked(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __addi_prev); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(56)]
        public static void SetDispMask_main(CpuContext c, IMemory m)
        {
            // Slot 56 hook bypasses SetDispMask_main_Orig entirely when present.
            var hook = __HookSlots[56];
            if (hook != null) { hook(c, m); return; }
            SetDispMask_main_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDispMask_main_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint __sp_prev = c.SP;
            c.SP = unchecked(c.SP - 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __sp_prev);
            ps.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // S1 points at the debug level byte, and S1 + 106 (0x801D69FC) is used below.
            c.S1 = unchecked((uint)(((uint)(0x801D0000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            {uint __addi_prev = c.S1; c.S1 = unchecked(c.S1 + 27026u); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)27026, c.S1, __addi_prev); }
            ps.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            ps.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.V0 = unchecked((uint)(ps.ReadU8((uint)(c.S1))));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {uint __sltiu_val = (c.V0); c.V0 = (c.V0 < 2u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, __sltiu_val); }
            // At a level of 2 or more, the trace gets A0 = 0x801D0178 (base + 376) and the mask
            // argument in A1. S0 holds the mask on both paths.
            if (c.V0 != 0u)
            {
                c.S0 = unchecked((uint)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            }
            else
            {
                c.S0 = unchecked((uint)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                c.A0 = unchecked((uint)(((uint)(0x801D0000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {uint __addi_prev = c.A0; c.A0 = unchecked(c.A0 + 376u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)376, c.A0, __addi_prev); }
                c.V0 = unchecked((uint)(((uint)(0x801D0000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = unchecked((uint)(ps.ReadU32((uint)(c.V0 + 27020u))));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27020u, c.V0);
                c.A1 = unchecked((uint)(c.S0)); if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x801D185Cu;
                Dispatcher.Call(c, m, (uint)(c.V0));
            }
            // Only a zero mask calls func_801D4514, with A0 = 0x801D69FC, A1 = 0xFFFFFFFF and A2 =
            // 20; a nonzero mask skips it.
            if (c.S0 != 0u)
            {
                c.A0 = unchecked((uint)(c.S1 + 106u)); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)106, c.A0, c.S1);
            }
            else
            {
                c.A0 = unchecked((uint)(c.S1 + 106u)); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)106, c.A0, c.S1);
                c.A1 = unchecked((uint)(-1)); if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 20u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 0x801D1870u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801D4514(c, m);
            }
            // V0 loads the table pointer before the branch. For a zero mask, A0 ends as
            // 0x03000001. For a nonzero mask, the ORed value is overwritten by the reload, so A0
            // is 0x03000000.
            c.A0 = unchecked((uint)(((uint)(0x3000000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = unchecked((uint)(((uint)(0x801D0000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = unchecked((uint)(ps.ReadU32((uint)(c.V0 + 27016u))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27016u, c.V0);
            if (c.S0 == 0u)
            {
                {uint __ori_prev = c.A0; c.A0 = unchecked((uint)(c.A0 | 1u)); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)1, c.A0, __ori_prev); }
            }
            else
            {
                {uint __ori_prev = c.A0; c.A0 = unchecked((uint)(c.A0 | 1u)); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)1, c.A0, __ori_prev); }
                c.A0 = unchecked((uint)(((uint)(0x3000000u)))); if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            // Calls the table entry at byte offset 16 with the value chosen above, on both paths.
            c.V0 = unchecked((uint)(ps.ReadU32((uint)(c.V0 + 16u))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0);
            c.RA = 0x801D1898u;
            Dispatcher.Call(c, m, (uint)(c.V0));
            // Restores RA, S1 and S0 from the frame; V0 is whatever the table call left.
            c.RA = unchecked((uint)(ps.ReadU32((uint)((c.SP + 24u)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = unchecked((uint)(ps.ReadU32((uint)((c.SP + 20u)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = unchecked((uint)(ps.ReadU32((uint)((c.SP + 16u)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {uint __addi_prev = c.SP; c.SP = unchecked(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __addi_prev); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(57)]
        public static void DrawSync_main(CpuContext c, IMemory m)
        {
            // Slot 57 hook, when set, replaces the LibGpu hand-off below.
            var hook = __HookSlots[57];
            if (hook != null) { hook(c, m); return; }
            DrawSync_main_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawSync_main_Orig(CpuContext c, IMemory m)
        {
            // Passes the same context and memory straight to LibGpu.DrawSync, with no frame or
            // register setup of its own.
            LibGpu.DrawSync(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(58)]
        public static void func_801D1914(CpuContext c, IMemory m)
        {
            // Slot 58 hook, when set, runs instead of func_801D1914_Orig.
            var hook = __HookSlots[58];
            if (hook != null) { hook(c, m); return; }
            func_801D1914_Orig(c, m);
        }
    }
}
