/*
 * Guest CPU routines for the nfs4 class: each method works on the shared CpuContext registers and
 * on guest memory through IMemory, and when Pgxp.CpuTracking is set it mirrors each register step
 * to PgxpCpu using numeric register indices. Each public wrapper checks one __HookSlots entry and
 * runs the installed delegate instead of the matching _Orig body, so a hook replaces the default
 * behaviour entirely. Most _Orig bodies hand off directly to LibGpu. _image_Orig and
 * ClearOTagR_nfs4_Orig both read the same byte at 0x8012498E and, depending on its value, pass
 * their arguments to the function pointer stored at 0x80124988. Both lower SP by 32, save RA and
 * the S registers they use, and restore them before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes a pointer in A1 to four signed halfwords at offsets 0, 2, 4 and 6, and keeps the
        /// caller's A0 for reporting. If the byte at 0x8012498E is 1, it reports only when the
        /// halfwords fail a range check. If the byte is 2, it always reports. Any other value does
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _image_Orig(CpuContext c, IMemory m)
        {
            // The 32-byte frame holds saved S0 at +24, saved RA at +28 and a stack argument slot
            // at +16 for the second reporting call.
            var psm = (PSMemory)m;
            uint spOld = c.SP;
            c.SP -= 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, spOld);
            // A0 is reused for addresses below, so the caller's first argument is kept in T0 until
            // the report needs it in A1.
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            psm.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // The lui/addi pair builds 0x80120000 + 0x498E = 0x8012498E; the sign-extended offset
            // is positive, so no carry adjustment is needed.
            c.A0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            { uint srcLo = c.A0, dstLo = c.A0 + unchecked((uint)((int)(short)0x498E)); c.A0 = dstLo; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x498E, dstLo, srcLo); }
            psm.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            c.V1 = ((uint)psm.ReadU8(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0u | 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool report = false;
            // Branches on the byte value, which V1 still holds.
            if (c.V1 == c.V0)
            {
                // S0 takes the halfword pointer because it is callee-saved, so it survives the
                // dispatched calls in the report block.
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                // The check runs as nested guards. A halfword loaded from 0x8012498E + 2 must be
                // at least halfword[2], and also at least halfword[2] + halfword[0]. A halfword
                // from 0x8012498E + 4 must be at least halfword[1], and also at least halfword[1]
                // + halfword[3].
                c.A1 = ((uint)(short)(ushort)psm.ReadU16(c.S0 + 4u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 4u, c.A1);
                c.V1 = ((uint)(short)(ushort)psm.ReadU16(c.A0 + 2u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 2u, c.V1);
                // slt yields 1 when the limit is below halfword[2], and 1 means the check fails.
                c.V0 = ((int)c.V1 < (int)c.A1) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, c.V1, c.A1);
                bool inBounds = false;
                if (c.V0 == 0u)
                {
                    // Example: limit 1024 with halfwords 0, 0, 320, 240. Here 320 <= 1024, and 320
                    // + 0 = 320 <= 1024, so this stage passes.
                    c.A3 = ((uint)(short)(ushort)psm.ReadU16(c.S0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0, c.A3);
                    { uint lhs = c.A1, rhs = c.A3; c.V0 = unchecked(lhs + rhs); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 7, c.V0, lhs, rhs); }
                    { uint lhs = c.V1, rhs = c.V0; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs); }
                    if (c.V0 == 0u)
                    {
                        // Continuing the example: a second limit of 512 with halfword[1] = 0 and
                        // halfword[3] = 240 gives 0 <= 512 and 0 + 240 <= 512.
                        c.V1 = ((uint)(short)(ushort)psm.ReadU16(c.S0 + 2u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2u, c.V1);
                        // A0 is overwritten here with the second limit, so A0 no longer holds the
                        // byte's address after this point.
                        c.A0 = ((uint)(short)(ushort)psm.ReadU16(c.A0 + 4u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 4u, c.A0);
                        { uint lhs = c.A0, rhs = c.V1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs); }
                        if (c.V0 == 0u)
                        {
                            // halfword[3] is loaded only once every earlier comparison has passed.
                            c.A2 = ((uint)(short)(ushort)psm.ReadU16(c.S0 + 6u));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 6u, c.A2);
                            { uint lhs = c.V1, rhs = c.A2; c.V0 = unchecked(lhs + rhs); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 6, c.V0, lhs, rhs); }
                            { uint lhs = c.A0, rhs = c.V0; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs); }
                            // Beyond the two sums fitting, halfword[2] and halfword[3] must be
                            // strictly positive, and halfword[0] and halfword[1] must be
                            // non-negative. A zero width or height therefore fails even when it
                            // fits.
                            inBounds = c.V0 == 0u && (int)c.A1 > 0 && (int)c.A3 >= 0 && (int)c.V1 >= 0 && (int)c.A2 > 0;
                        }
                    }
                }
                // Any failed stage leaves inBounds false. A0 is then reset to a fixed address,
                // which also replaces the limit value left in A0 by the halfword load.
                if (!inBounds)
                {
                    c.A0 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    { uint srcLo = c.A0, dstLo = c.A0 + unchecked((uint)((int)(short)0x754C)); c.A0 = dstLo; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x754C, dstLo, srcLo); }
                    report = true;
                }
            }
            else
            {
                // S0 is set in this branch too, because the report block reads the halfwords
                // through S0 whichever branch requested the report.
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                c.V0 = 0u | 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only the value 2 reports here. Values 0, 3 and above fall through with report
                // still false.
                if (c.V1 == c.V0)
                {
                    c.A0 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    { uint srcLo = c.A0, dstLo = c.A0 + unchecked((uint)((int)(short)0x756C)); c.A0 = dstLo; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x756C, dstLo, srcLo); }
                    report = true;
                }
            }
            // Makes two calls through the pointer word at 0x80124988, which is reloaded before
            // each call.
            if (report)
            {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ((uint)psm.ReadU32(c.V0 + 18824u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18824u, c.V0);
                // First call: A0 is the fixed address chosen above, and A1 is the caller's saved
                // first argument.
                c.A1 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 8, c.A1);
                // RA holds a fixed guest return address before each Dispatcher.Call.
                c.RA = 0x800EE324u;
                Dispatcher.Call(c, m, c.V0);
                // The halfwords are read again after the first call, so any change that call made
                // to them is what the second call receives.
                c.A1 = ((uint)(short)(ushort)psm.ReadU16(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
                c.A2 = ((uint)(short)(ushort)psm.ReadU16(c.S0 + 2u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 2u, c.A2);
                c.A3 = ((uint)(short)(ushort)psm.ReadU16(c.S0 + 4u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 4u, c.A3);
                c.V1 = ((uint)(short)(ushort)psm.ReadU16(c.S0 + 6u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 6u, c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ((uint)psm.ReadU32(c.V0 + 18824u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18824u, c.V0);
                c.A0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                { uint srcLo = c.A0, dstLo = c.A0 + unchecked((uint)((int)(short)0x7558)); c.A0 = dstLo; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x7558, dstLo, srcLo); }
                // Under the MIPS calling convention, the first three halfwords go in A1 to A3 and
                // the fourth is passed on the stack at SP + 16.
                psm.WriteU32(c.SP + 16u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                c.RA = 0x800EE34Cu;
                Dispatcher.Call(c, m, c.V0);
            }
            // The epilogue restores RA and S0 from the frame and releases the 32 bytes, which
            // undoes the prologue exactly.
            c.RA = ((uint)psm.ReadU32(c.SP + 28u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S0 = ((uint)psm.ReadU32(c.SP + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            { uint srcLo = c.SP, dstLo = c.SP + unchecked((uint)((int)(short)0x20)); c.SP = dstLo; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x20, dstLo, srcLo); }
            return;
        }
        /// <summary>
        /// Hook wrapper: slot 1936 is read on every call, so installing or clearing a hook takes
        /// effect on the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1936)]
        public static void ClearImage_nfs4(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1936];
            if (__h != null) { __h(c, m); return; }
            ClearImage_nfs4_Orig(c, m);
        }
        /// <summary>
        /// Passes the unchanged registers and memory to LibGpu, which reads its arguments from the
        /// context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearImage_nfs4_Orig(CpuContext c, IMemory m)
        {
            LibGpu.ClearImage(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1937)]
        public static void LoadImage_nfs4(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1937];
            if (__h != null) { __h(c, m); return; }
            LoadImage_nfs4_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadImage_nfs4_Orig(CpuContext c, IMemory m)
        {
            LibGpu.LoadImage(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1938)]
        public static void StoreImage_nfs4(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1938];
            if (__h != null) { __h(c, m); return; }
            StoreImage_nfs4_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StoreImage_nfs4_Orig(CpuContext c, IMemory m)
        {
            LibGpu.StoreImage(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1939)]
        public static void MoveImage_nfs4(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1939];
            if (__h != null) { __h(c, m); return; }
            MoveImage_nfs4_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveImage_nfs4_Orig(CpuContext c, IMemory m)
        {
            LibGpu.MoveImage(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1940)]
        public static void ClearOTagR_nfs4(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1940];
            if (__h != null) { __h(c, m); return; }
            ClearOTagR_nfs4_Orig(c, m);
        }
        /// <summary>
        /// Takes A0 as a table address and A1 as a count or second argument, keeps them in S0 and
        /// S1 across the calls, and returns A0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearOTagR_nfs4_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads the same byte that _image_Orig branches on, at 18830 = 0x498E.
            c.V0 = ((uint)psm.ReadU8(c.V0 + 18830u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint spOld = c.SP;
            c.SP -= 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, spOld);
            psm.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            psm.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            { uint src = c.V0; c.V0 = (src < 2u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, src); }
            // sltiu makes V0 = 1 for byte values 0 and 1, which skip the report. Any value of 2 or
            // more reports, unlike _image_Orig, which ignores values above 2.
            if (c.V0 != 0u)
            {
                // RA is saved on both paths because the unconditional call below overwrites it.
                psm.WriteU32(c.SP + 24u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            }
            else
            {
                psm.WriteU32(c.SP + 24u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
                // Report: fixed address in A0, then both arguments in A1 and A2, passed through
                // the function pointer at 0x80124988.
                c.A0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                { uint srcLo = c.A0, dstLo = c.A0 + unchecked((uint)((int)(short)0x75C4)); c.A0 = dstLo; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x75C4, dstLo, srcLo); }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ((uint)psm.ReadU32(c.V0 + 18824u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18824u, c.V0);
                c.A2 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                c.RA = 0x800EE5ACu;
                Dispatcher.Call(c, m, c.V0);
            }
            // Loads a table pointer from 0x80124984 and calls the word at offset 44 in that table
            // with the original two arguments.
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ((uint)psm.ReadU32(c.V0 + 18820u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18820u, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.V0 = ((uint)psm.ReadU32(c.V0 + 44u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 44u, c.V0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 0x800EE5C8u;
            Dispatcher.Call(c, m, c.V0);
            // A2 = 0x00FFFFFF masks addresses down to their low 24 bits.
            c.A2 = (uint)0xFFu << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            { uint srcLo = c.A2, val = c.A2 | 0xFFFFu; c.A2 = val; if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 0xFFFF, val, srcLo); }
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // Example: 0x80124A38 & 0x00FFFFFF = 0x00124A38, and OR 0x04000000 gives 0x04124A38,
            // which is stored at 0x80124A4C.
            c.A1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            { uint srcLo = c.A1, dstLo = c.A1 + unchecked((uint)((int)(short)0x4A4C)); c.A1 = dstLo; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 0x4A4C, dstLo, srcLo); }
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            { uint srcLo = c.V1, dstLo = c.V1 + unchecked((uint)((int)(short)0x4A38)); c.V1 = dstLo; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x4A38, dstLo, srcLo); }
            { uint lhs = c.V1, rhs = c.A2; c.V1 = lhs & rhs; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs); }
            c.A0 = (uint)0x400u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            { uint lhs = c.V1, rhs = c.A0; { uint val = lhs | rhs; c.V1 = val; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, val, lhs, rhs); } }
            psm.WriteU32(c.A1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
            { uint lhs = c.A1, rhs = c.A2; c.A1 = lhs & rhs; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 6, c.A1, lhs, rhs); }
            psm.WriteU32(c.V0, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0, c.A1);
            // Restores RA, S1 and S0 in reverse of the save order. V0 still holds the caller's A0
            // as the return value.
            c.RA = ((uint)psm.ReadU32(c.SP + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = ((uint)psm.ReadU32(c.SP + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = ((uint)psm.ReadU32(c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            { uint srcLo = c.SP, dstLo = c.SP + unchecked((uint)((int)(short)0x20)); c.SP = dstLo; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x20, dstLo, srcLo); }
            return;
        }
        /// <summary>
        /// Slot 1941: a hook, if installed, runs in place of LibGpu.DrawOTag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1941)]
        public static void DrawOTag_nfs4(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1941];
            if (__h != null) { __h(c, m); return; }
            DrawOTag_nfs4_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawOTag_nfs4_Orig(CpuContext c, IMemory m)
        {
            LibGpu.DrawOTag(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1942)]
        public static void PutDrawEnv_nfs4(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1942];
            if (__h != null) { __h(c, m); return; }
            PutDrawEnv_nfs4_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PutDrawEnv_nfs4_Orig(CpuContext c, IMemory m)
        {
            LibGpu.PutDrawEnv(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1943)]
        public static void PutDispEnv_nfs4(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1943];
            if (__h != null) { __h(c, m); return; }
            PutDispEnv_nfs4_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PutDispEnv_nfs4_Orig(CpuContext c, IMemory m)
        {
            LibGpu.PutDispEnv(c, m);
        }
        /// <summary>
        /// Slot 1944 follows the same wrapper pattern; with no hook installed it falls through to
        /// SetTexWindow_nfs4_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1944)]
        public static void SetTexWindow_nfs4(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1944];
            if (__h != null) { __h(c, m); return; }
            SetTexWindow_nfs4_Orig(c, m);
        }
    }
}
