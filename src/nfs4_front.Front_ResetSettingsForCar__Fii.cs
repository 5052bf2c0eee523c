/*
 * Reset routines that write default values into one shared memory table, each exposed as a
 * hookable entry plus an _Orig body that replays MIPS register operations on a CpuContext.
 * Front_ResetSettingsMenu__Fi loops indices 0 to 47 and calls Front_ResetSettingsForCar__Fii with
 * the same first argument each time; that callee clears a bit in a 16-bit mask and stores three
 * default bytes for each index. The controller and analog routines write other fields of the same
 * table. Arguments arrive in A0 and A1, and any S0, S1 and RA that a routine changes are spilled
 * to a 32-byte stack frame and restored. Each register or memory step is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// A hook registered in slot 417 replaces the body entirely; otherwise the _Orig body runs.
        /// The other wrappers below follow the same pattern with their own slot numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] [RecompOne.Runtime.Modding.HookSlot(417)]
        public static void Front_ResetSettingsForCar__Fii(CpuContext c, IMemory m) { var __h = __HookSlots[417]; if (__h != null) { __h(c, m); return; } Front_ResetSettingsForCar__Fii_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Front_ResetSettingsForCar__Fii_Orig(CpuContext c, IMemory m) {
            // .func Front_ResetSettingsForCar__Fii
            var psx = (PSMemory)m;
            // A3 becomes the table base (2148597760 + 22712) and T0 = base + 2*A0 selects the A0th
            // halfword mask. A1 becomes base + 48*A0 + A1, via A2 = (2*A0 + A0) << 4. Example: A0
            // = 1 and A1 = 5 give T0 = base + 2 and A1 = base + 53.
            c.A3 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            { uint __v = c.A3; c.A3 = c.A3 + 22712u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 22712, c.A3, __v); }
            { uint __v = c.A0; c.A2 = c.A0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 4, 1, c.A2, __v); }
            { uint __a = c.A2, __b = c.A3; c.T0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 6, 7, c.T0, __a, __b); }
            // V0 ends as ~(1 << (A1 & 31)), a mask with only bit A1 clear; the shift uses just the
            // low five bits of A1, as the MIPS variable shift does.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { uint __a = c.A1, __b = c.V0; c.V0 = __b << (int)(__a & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)(__a & 31), c.V0, __b); }
            { uint __a = 0u, __b = c.V0; c.V0 = ~(__a | __b); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, __a, __b); }
            { uint __a = c.A2, __b = c.A0; c.A2 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, __a, __b); }
            { uint __v = c.A2; c.A2 = c.A2 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 4, c.A2, __v); }
            { uint __a = c.A1, __b = c.A2; c.A1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, __a, __b); }
            // Read-modify-write of the 16-bit mask at T0 + 304 clears bit A1. For A1 of 16 or more
            // the cleared bit lies above the halfword, so the value written back equals the one
            // read.
            c.V1 = psx.ReadU16(c.T0 + 304u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 304u, c.V1);
            { uint __a = c.A1, __b = c.A3; c.A1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 7, c.A1, __a, __b); }
            { uint __a = c.V1, __b = c.V0; c.V1 = __a & __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, __a, __b); }
            // The value 50 goes to two bytes 96 apart, at offsets 500 and 596 from base + 48*A0 +
            // A1. The value 3 goes to offset 692, another 96 further on.
            c.V0 = 50u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psx.WriteU16(c.T0 + 304u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T0 + 304u, c.V1);
            psx.WriteU8(c.A1 + 596u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 596u, c.V0);
            psx.WriteU8(c.A1 + 500u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 500u, c.V0);
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psx.WriteU8(c.A1 + 692u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 692u, c.V0);
        }

        
        /// <summary>
        /// Slot 418 wrapper; a registered hook replaces the whole loop below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] [RecompOne.Runtime.Modding.HookSlot(418)]
        public static void Front_ResetSettingsMenu__Fi(CpuContext c, IMemory m) { var __h = __HookSlots[418]; if (__h != null) { __h(c, m); return; } Front_ResetSettingsMenu__Fi_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Front_ResetSettingsMenu__Fi_Orig(CpuContext c, IMemory m) {
            // .func Front_ResetSettingsMenu__Fi
            var psx = (PSMemory)m;
            { uint __v = c.SP; c.SP = c.SP - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __v); }
            // Prologue: reserve 32 bytes, spill S1, S0 and RA at offsets 20, 16 and 24, keep the
            // first argument in S1, and start the counter S0 at 0.
            psx.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            psx.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            psx.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // Calls Front_ResetSettingsForCar__Fii with A0 = the saved argument and A1 = S0, for
            // S0 = 0 through 47. The signed compare with 48 ends the loop after the 48th call. A0
            // is reloaded from S1 before each next call, because the callee or a hook in its slot
            // may change it.
            while (true) {
                // Gives the runtime a chance to handle interrupts once per pass of the loop.
                Interrupts.Poll(c, m);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                // RA holds the address the MIPS call would return to, so code that reads RA sees
                // this call's return point.
                c.RA = 2147643616u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Front_ResetSettingsForCar__Fii(c, m);
                { uint __v = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, __v); }
                { uint __v = c.S0; c.V0 = ((int)c.S0 < (int)48u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 48, c.V0, __v); }
                if (c.V0 == 0) break;
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            // Epilogue: A0 again holds the argument on return, and S0, S1 and RA are reloaded
            // before the frame is released.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = psx.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = psx.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = psx.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            { uint __v = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __v); }
        }

        
        /// <summary>
        /// Slot 419 wrapper for the controller reset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] [RecompOne.Runtime.Modding.HookSlot(419)]
        public static void Front_ResetPSXController__Fii(CpuContext c, IMemory m) { var __h = __HookSlots[419]; if (__h != null) { __h(c, m); return; } Front_ResetPSXController__Fii_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Front_ResetPSXController__Fii_Orig(CpuContext c, IMemory m) {
            // .func Front_ResetPSXController__Fii
            var psx = (PSMemory)m;
            { uint __v = c.SP; c.SP = c.SP - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __v); }
            // The first argument is kept in S0 and the second in S1 across the two calls below,
            // after the caller's values are spilled.
            psx.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            psx.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            psx.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            // timedwait is called with A0 = 10, then func_800E4E08 runs, both before any table
            // write. RA is set to each call's return point first.
            c.A0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147643684u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.timedwait(c, m);
            c.RA = 2147643692u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800E4E08(c, m);
            // After the calls, A1 = table base, A0 = base + 2*S0, and V0 = (2148794368 - 1116) +
            // 32*S0, the start of the S0th 32-byte record of a second table. Example: S0 = 1 gives
            // that second base + 32.
            c.A1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            { uint __v = c.A1; c.A1 = c.A1 + 22712u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 22712, c.A1, __v); }
            { uint __v = c.S0; c.A0 = c.S0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 1, c.A0, __v); }
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            { uint __v = c.V1; c.V1 = c.V1 - 1116u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1116, c.V1, __v); }
            { uint __v = c.S0; c.V0 = c.S0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 5, c.V0, __v); }
            { uint __a = c.V0, __b = c.V1; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); }
            { uint __a = c.A0, __b = c.A1; c.A0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, __a, __b); }
            // Byte 5 of that record is loaded zero-extended and stored as a halfword at base + 862
            // + 2*S0. PGXP tracking of V0 is dropped for this byte load.
            c.V0 = psx.ReadU8(c.V0 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            { uint __a = c.S0, __b = c.A1; c.S0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 5, c.S0, __a, __b); }
            psx.WriteU16(c.A0 + 862u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 862u, c.V0);
            // The second argument is truncated to a byte and stored at base + 866 + S0; S0 now
            // holds base plus the original S0.
            psx.WriteU8(c.S0 + 866u, (byte)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 866u, c.S1);
            // Restores the caller's RA, S1 and S0 from the frame before it is released.
            c.RA = psx.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = psx.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = psx.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            { uint __v = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __v); }
        }

        
        /// <summary>
        /// Slot 420 wrapper for the analog defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] [RecompOne.Runtime.Modding.HookSlot(420)]
        public static void Front_ResetPSXAnalogs__Fi(CpuContext c, IMemory m) { var __h = __HookSlots[420]; if (__h != null) { __h(c, m); return; } Front_ResetPSXAnalogs__Fi_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Front_ResetPSXAnalogs__Fi_Orig(CpuContext c, IMemory m) {
            // .func Front_ResetPSXAnalogs__Fi
            var psx = (PSMemory)m;
            // A0 becomes base + A0 without scaling, so consecutive A0 values address adjacent
            // bytes. Each field sits two bytes from the next: 841, 843 and so on up to 855.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint __v = c.V0; c.V0 = c.V0 + 22712u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22712, c.V0, __v); }
            { uint __a = c.A0, __b = c.V0; c.A0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __a, __b); }
            // Defaults are written in the order 121, 10, 255, 255, 127, 6, 127, 6 at offsets 841
            // through 855. V1 keeps 127 and V0 is reused for 6, so each constant is loaded once.
            c.V0 = 121u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psx.WriteU8(c.A0 + 841u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 841u, c.V0);
            c.V0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psx.WriteU8(c.A0 + 843u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 843u, c.V0);
            c.V0 = 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 127u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            psx.WriteU8(c.A0 + 845u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 845u, c.V0);
            psx.WriteU8(c.A0 + 847u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 847u, c.V0);
            c.V0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psx.WriteU8(c.A0 + 849u, (byte)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 849u, c.V1);
            psx.WriteU8(c.A0 + 851u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 851u, c.V0);
            psx.WriteU8(c.A0 + 853u, (byte)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 853u, c.V1);
            psx.WriteU8(c.A0 + 855u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 855u, c.V0);
        }

        
        /// <summary>
        /// Slot 421 wrapper: a registered hook replaces GetPSXPadValue__Fii_Orig; otherwise that
        /// body runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] [RecompOne.Runtime.Modding.HookSlot(421)]
        public static void GetPSXPadValue__Fii(CpuContext c, IMemory m) { var __h = __HookSlots[421]; if (__h != null) { __h(c, m); return; } GetPSXPadValue__Fii_Orig(c, m); }
        
    }
}
