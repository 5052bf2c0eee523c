/*
 * Two in-place ASCII case converters and two hook dispatchers. Each converter opens a 24-byte
 * emulated stack frame holding S0 and RA. It keeps the string pointer in S0 across a call to
 * nfs4_nfs4.strlen, then walks the bytes by index in A0 up to the length in A2, rewriting only
 * letters of the source case. func_80026910_Orig raises 'a'..'z' and func_80026970_front_Orig
 * lowers 'A'..'Z'. The public entry points check __HookSlots so an installed delegate can replace
 * the routine, and fall through to the _Orig version when the slot is empty. Each register step is
 * also reported to PgxpCpu while Pgxp.CpuTracking is on.
 */
namespace Recompiled
{
    using RecompOne.Runtime;
    using RecompOne.Runtime.Pgxp;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using System.Runtime;
    using System.Runtime.CompilerServices;

    public static partial class nfs4_front
    {
        /// <summary>
        /// Upper-cases the bytes at A0 in place. When the length is positive, A0 ends holding that
        /// length and A1 points just past the last byte; S0, RA and SP are restored to their entry
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80026910_Orig(CpuContext c, IMemory m)
        {
            // m must be a PSMemory, or this cast throws InvalidCastException.
            PSMemory b = (PSMemory)m;
            {
                uint tSP_108 = c.SP;
                // S0 goes at SP+16 and RA at SP+20, and the epilogue reloads them from the same
                // offsets before popping, so these offsets and the frame size must change
                // together.
                c.SP = c.SP - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tSP_108);
                b.WriteU32(unchecked((uint)(c.SP + 16u)), c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), c.S0);
                b.WriteU32(unchecked((uint)(c.SP + 20u)), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20u), c.RA);
            }
            // The pointer is copied into S0 because the strlen call and the loop index both reuse
            // A0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // 2147641636 is 0x80026924, this routine's start 0x80026910 plus 20, used as the
            // return point of the strlen call.
            c.RA = 2147641636u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.strlen(c, m);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            // Signed test: a length of zero, or one that reads as negative, skips the loop, so the
            // loop body below always runs at least once.
            if ((int)(c.A2) <= 0)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                {
                    uint tA1_160 = c.S0;
                    uint tA0_161 = c.A0;
                    // A1 = base + index is the current byte's address; it is rebuilt from S0 on
                    // each pass rather than stepped.
                    c.A1 = tA1_160 + tA0_161;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 4, c.A1, tA1_160, tA0_161);
                }
                while (true)
                {
                    // Polling once per byte lets pending interrupts be serviced during a long
                    // string.
                    Interrupts.Poll(c, m);
                    c.V1 = b.ReadU8(c.A1);
                    // A byte loaded from memory has no tracked precision value, so V1's entry is
                    // discarded.
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    {
                        uint tV1_201 = c.V1;
                        // Subtracting 97 as unsigned makes bytes below 'a' wrap to huge values, so
                        // the one compare below accepts exactly 97..122. Example: '5' (53) gives
                        // 4294967252 and is rejected; 'q' (113) gives 16 and is accepted.
                        c.V0 = c.V1 - 97u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-97)), c.V0, tV1_201);
                    }
                    {
                        uint tV0_204 = c.V0;
                        c.V0 = (uint)(c.V0 < 26u ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 26, c.V0, tV0_204);
                    }
                    // For non-letters V0 still receives the sum but nothing is stored, so the byte
                    // keeps its value.
                    if (c.V0 == 0u)
                    {
                        {
                            uint tV1_212 = c.V1;
                            c.V0 = c.V1 + 224u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 224, c.V0, tV1_212);
                        }
                    }
                    else
                    {
                        uint tV1_218 = c.V1;
                        // Adding 224 and keeping the low byte equals subtracting 32: 'q' 113 + 224
                        // = 337, whose low byte 81 is 'Q'.
                        c.V0 = c.V1 + 224u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 224, c.V0, tV1_218);
                        b.WriteU8(c.A1, unchecked((byte)(c.V0)));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
                    }
                    {
                        uint tA0_229 = c.A0;
                        c.A0 = c.A0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, tA0_229);
                    }
                    {
                        uint tA0_231 = c.A0;
                        uint tA2_232 = c.A2;
                        // Signed compare of the incremented index against the length; the loop
                        // exits when the index reaches the length, leaving V0 at 0.
                        c.V0 = (uint)((int)(tA0_231) < (int)(tA2_232) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, tA0_231, tA2_232);
                    }
                    if (c.V0 == 0u) break;
                    {
                        uint tS0_240 = c.S0;
                        uint tA0_241 = c.A0;
                        c.A1 = tS0_240 + tA0_241;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 4, c.A1, tS0_240, tA0_241);
                    }
                }
                {
                    uint tS0_247 = c.S0;
                    uint tA0_248 = c.A0;
                    // A1 is rebuilt as S0 + length, the address just past the last byte handled.
                    c.A1 = tS0_247 + tA0_248;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 4, c.A1, tS0_247, tA0_248);
                }
            }
            // RA and S0 are reloaded from the offsets used in the prologue before SP is released.
            c.RA = b.ReadU32(unchecked((uint)(c.SP + 20u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 20u), c.RA);
            c.S0 = b.ReadU32(unchecked((uint)(c.SP + 16u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16u), c.S0);
            {
                uint tSP_267 = c.SP;
                c.SP = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tSP_267);
            }
        }

        /// <summary>
        /// Dispatcher for slot 410: a delegate in __HookSlots[410] receives the same context and
        /// memory and runs instead of the built-in routine; with the slot empty,
        /// func_80026970_front_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(410)]
        public static void func_80026970_front(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[410];
            if (slot != null) { slot(c, m); return; }
            func_80026970_front_Orig(c, m);
        }

        /// <summary>
        /// Same frame, strlen call and indexed loop as func_80026910_Orig, but it lowers 'A'..'Z'
        /// and leaves every other byte unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80026970_front_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            {
                uint tSP_275 = c.SP;
                c.SP = c.SP - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tSP_275);
                b.WriteU32(unchecked((uint)(c.SP + 16u)), c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), c.S0);
                b.WriteU32(unchecked((uint)(c.SP + 20u)), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20u), c.RA);
            }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // 2147641732 is 0x80026984, the start 0x80026970 plus 20, the return point of the
            // strlen call.
            c.RA = 2147641732u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.strlen(c, m);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            if ((int)(c.A2) <= 0)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                {
                    uint tA1_327 = c.S0;
                    uint tA0_328 = c.A0;
                    c.A1 = tA1_327 + tA0_328;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 4, c.A1, tA1_327, tA0_328);
                }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = b.ReadU8(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    {
                        uint tV1_359 = c.V1;
                        // The unsigned byte - 65 < 26 test selects 65..90: 'G' (71) gives 6 and
                        // passes, '[' (91) gives 26 and fails, and '0' (48) wraps to a huge value
                        // and fails.
                        c.V0 = c.V1 - 65u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-65)), c.V0, tV1_359);
                    }
                    {
                        uint tV0_362 = c.V0;
                        c.V0 = (uint)(c.V0 < 26u ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 26, c.V0, tV0_362);
                    }
                    if (c.V0 == 0u)
                    {
                        {
                            uint tV1_370 = c.V1;
                            c.V0 = c.V1 + 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 32, c.V0, tV1_370);
                        }
                    }
                    else
                    {
                        uint tV1_376 = c.V1;
                        // Adding 32 maps upper to lower case, e.g. 'G' 71 becomes 103, 'g'; the
                        // low byte is stored back at A1.
                        c.V0 = c.V1 + 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 32, c.V0, tV1_376);
                        b.WriteU8(c.A1, unchecked((byte)(c.V0)));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
                    }
                    {
                        uint tA0_387 = c.A0;
                        c.A0 = c.A0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, tA0_387);
                    }
                    {
                        uint tA0_389 = c.A0;
                        uint tA2_390 = c.A2;
                        c.V0 = (uint)((int)(tA0_389) < (int)(tA2_390) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, tA0_389, tA2_390);
                    }
                    // The loop leaves once every index from 0 to length - 1 has been visited.
                    if (c.V0 == 0u) break;
                    {
                        uint tS0_398 = c.S0;
                        uint tA0_399 = c.A0;
                        c.A1 = tS0_398 + tA0_399;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 4, c.A1, tS0_398, tA0_399);
                    }
                }
                {
                    uint tS0_405 = c.S0;
                    uint tA0_406 = c.A0;
                    c.A1 = tS0_405 + tA0_406;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 4, c.A1, tS0_405, tA0_406);
                }
            }
            c.RA = b.ReadU32(unchecked((uint)(c.SP + 20u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 20u), c.RA);
            c.S0 = b.ReadU32(unchecked((uint)(c.SP + 16u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16u), c.S0);
            {
                uint tSP_425 = c.SP;
                c.SP = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tSP_425);
            }
        }

        /// <summary>
        /// Dispatcher for slot 411: an installed delegate in __HookSlots[411] runs in place of
        /// func_800269D0_Orig, which is called only when the slot is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(411)]
        public static void func_800269D0(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[411];
            if (slot != null) { slot(c, m); return; }
            func_800269D0_Orig(c, m);
        }
    }
}
