/*
 * Sets up and applies a block of sound output settings in RAM whose base is 0x80150000 - 29796,
 * using a MIPS-style CpuContext and PSMemory. iSNDplatformoutputcaps_Orig writes fixed values into
 * that block, among them the bytes at offsets 4 and 5 and the byte at offset 16.
 * iSNDplatformoutputset_Orig clamps offset 16 between offsets 4 and 5. When the flag byte at
 * offset 60 is nonzero and the clamped value differs from the byte at offset 186, it walks a table
 * of 44-byte entries and calls iSNDsetvol for some of them, then stores the clamped value at
 * offset 186. The public entry points run a delegate from __HookSlots instead of the _Orig body
 * when one is set, and every register or memory change is also reported to PgxpCpu while
 * Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDplatformoutputcaps_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory instance; any other IMemory throws
            // InvalidCastException here.
            RecompOne.Runtime.Memory.PSMemory ram = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V1 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);            // 0x80150000
            uint __prepgxp_before = c.V1;
            // V0 becomes the block base, 0x80150000 - 29796, and every write below is an offset
            // from it.
            c.V0 = c.V1 - 29796u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -29796, c.V0, __prepgxp_before);
            c.A1 = 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            uint __prepgxp_before1 = 0u;
            c.A0 = 44100u;
            // In the PgxpCpu calls, the first argument is the MIPS register number being written
            // (2 = V0, 3 = V1, 4 = A0, 5 = A1, 29 = SP, 31 = RA), and the trailing argument, where
            // present, is the value before the change.
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, (ushort)44100, c.A0, __prepgxp_before1);
            ram.WriteU8(c.V0 + 7u, (byte)((uint)0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 7u, 0u);
            ram.WriteU8(c.V0 + 8u, (byte)((uint)0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 8u, 0u);
            ram.WriteU8(c.V0 + 9u, (byte)((uint)0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 9u, 0u);
            ram.WriteU8(c.V0 + 6u, (byte)((uint)c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 6u, c.A1);
            // This address equals V0, so offset 0 receives 44100 as a 16-bit value, the same value
            // later written at offsets 2 and 14.
            ram.WriteU16(c.V1 - 29796u, (ushort)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 29796u, c.A0);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Offsets 4 and 5 get 1 and 2; iSNDplatformoutputset_Orig uses them as the lower and
            // upper bound for offset 16.
            ram.WriteU8(c.V0 + 4u, (byte)((uint)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 4u, c.V1);
            c.V1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            ram.WriteU16(c.V0 + 2u, (ushort)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 2u, c.A0);
            ram.WriteU8(c.V0 + 5u, (byte)((uint)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 5u, c.V1);
            ram.WriteU8(c.V0 + 19u, (byte)((uint)0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 19u, 0u);
            ram.WriteU8(c.V0 + 20u, (byte)((uint)0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 20u, 0u);
            ram.WriteU8(c.V0 + 18u, (byte)((uint)0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 18u, 0u);
            // Offset 17 gets 24, the same count that iSNDplatformoutputset_Orig writes there and
            // then reads as the number of table entries to visit.
            ram.WriteU8(c.V0 + 17u, (byte)((uint)c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 17u, c.A1);
            ram.WriteU16(c.V0 + 14u, (ushort)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 14u, c.A0);
            // Offset 16 starts at 2, already inside the range 1..2 written above.
            ram.WriteU8(c.V0 + 16u, (byte)((uint)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 16u, c.V1);
            // V0 is the return value, 0.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2290)]
        public static void iSNDplatformoutputset(CpuContext c, IMemory m)
        {
            // A delegate registered in slot 2290 replaces the whole body; the _Orig method runs
            // only when the slot is null.
            Action<CpuContext, IMemory> __hook = __HookSlots[2290];
            if (__hook != null) { __hook(c, m); return; }
            iSNDplatformoutputset_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDplatformoutputset_Orig(CpuContext c, IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory ram = (RecompOne.Runtime.Memory.PSMemory)m;
            uint __prepgxp_before = c.SP;
            // The 32-byte frame holds RA and S0 to S2 at offsets 16 to 28, because the loop and
            // the iSNDsetvol call overwrite them; they are reloaded before return.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __prepgxp_before);
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);            // 0x80150000
            uint __prepgxp_before1 = c.V0;
            c.A0 = c.V0 - 29796u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -29796, c.A0, __prepgxp_before1);
            ram.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            ram.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            ram.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.A1 = ram.ReadU8(c.A0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.V0 = ram.ReadU8(c.A0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);            // read to $v0 — kill stale pairs
            c.V1 = 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Lower clamp: if offset 16 is below offset 4, offset 16 is raised to it. With the
            // defaults (4 = 1), a value of 0 becomes 1.
            uint __sltuA_lhs = c.V0; uint __sltuA_rhs = c.A1;
            c.V0 = ((uint)__sltuA_lhs < (uint)__sltuA_rhs ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 5, c.V0, __sltuA_lhs, __sltuA_rhs);
            // Both branches write 24 to offset 17, so the table count is reset on every call
            // regardless of the comparison.
            if (c.V0 == 0)
            {
                ram.WriteU8(c.A0 + 17u, (byte)((uint)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 17u, c.V1);
            }
            else
            {
                ram.WriteU8(c.A0 + 17u, (byte)((uint)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 17u, c.V1);
                ram.WriteU8(c.A0 + 16u, (byte)((uint)c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 16u, c.A1);
            }
            c.V1 = ram.ReadU8(c.A0 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = ram.ReadU8(c.A0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);            // read to $v0 — kill stale pairs
            // Upper clamp: if offset 5 is below offset 16, offset 16 is lowered to it. With bounds
            // 1 and 2, an input of 3 gives 2, 0 gives 1, and 1 stays 1.
            uint __sltuB_lhs = c.V1; uint __sltuB_rhs = c.V0;
            c.V0 = ((uint)__sltuB_lhs < (uint)__sltuB_rhs ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, __sltuB_lhs, __sltuB_rhs);
            if (c.V0 != 0)
            {
                ram.WriteU8(c.A0 + 16u, (byte)((uint)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 16u, c.V1);
            }
            // The byte at offset 60 is read signed; zero skips the whole table walk.
            c.V0 = (uint)(sbyte)(ram.ReadU8(c.A0 + 60u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                c.V0 = 2148859904u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);            // 0x80150000
            }
            else
            {
                c.V0 = 2148859904u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);            // 0x80150000
                uint __prepgxp_beforeA = c.V0;
                // A1 is base + 184, so A1 + 2 is offset 186, the value stored at the end of the
                // previous call; if it equals the clamped offset 16, no entries are visited.
                c.A1 = c.V0 - 29612u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -29612, c.A1, __prepgxp_beforeA);
                c.V1 = ram.ReadU8(c.A1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = ram.ReadU8(c.A0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);            // read to $v0 — kill stale pairs
                if (c.V1 == c.V0)
                {
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                }
                else
                {
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    // S2 keeps the block base because A0 is reused for the entry index passed to
                    // iSNDsetvol; S0 points at the first entry (base + 400), and S1 is the index
                    // starting at 0.
                    c.S2 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
                    uint __prepgxp_beforeB = c.A1;
                    c.S0 = c.A1 + 216u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 5, 216, c.S0, __prepgxp_beforeB);
                    // The test comes after the body, so entry 0 is always visited, even when the
                    // count at offset 17 is 0 or negative.
                    while (true)
                    {
                        // Interrupts are polled once per pass so they can be serviced during the
                        // walk.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V1 = ram.ReadU8(c.S0 + 28u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // iSNDsetvol is called only for entries whose byte at +28 equals 2 and
                        // whose byte at +33 is zero.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = ram.ReadU8(c.S0 + 33u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);            // read to $v0 — kill stale pairs
                            if (c.V0 != 0)
                            {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            }
                            else
                            {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.A1 = ram.ReadU8(c.S0 + 36u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                c.A2 = ram.ReadU8(c.S0 + 37u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                                uint __prepgxp_before17 = c.A1;
                                // Shifting left 24 and then arithmetic-right 24 sign-extends each
                                // byte, so 0xFF becomes -1 and 0x7F stays 127; the two values go
                                // to iSNDsetvol in A1 and A2, with the entry index in A0.
                                c.A1 = c.A1 << 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 24, c.A1, __prepgxp_before17);
                                uint __prepgxp_before18 = c.A2;
                                c.A2 = c.A2 << 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 24, c.A2, __prepgxp_before18);
                                uint __prepgxp_before19 = c.A1;
                                c.A1 = (uint)(((int)(c.A1)) >> 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 24, c.A1, __prepgxp_before19);
                                uint __prepgxp_before1A = c.A2;
                                c.A2 = (uint)(((int)(c.A2)) >> 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 24, c.A2, __prepgxp_before1A);
                                // RA is loaded with a return address before the call, as a MIPS
                                // call would do.
                                c.RA = 2148532332u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                iSNDsetvol(c, m);
                            }
                        }
                        // The count is re-read from offset 17 through S2 on every pass and
                        // compared as signed. With 24, indices 0 to 23 are visited and S0 advances
                        // 44 bytes each time, so the last entry starts at base + 400 + 23 * 44 =
                        // base + 1412.
                        c.V0 = ram.ReadU8(c.S2 + 17u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint __prepgxp_before1C = c.S1;
                        c.S1 = c.S1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, __prepgxp_before1C);
                        uint __slt_lhs = c.S1; uint __slt_rhs = c.V0;
                        c.V0 = (((int)(__slt_lhs) < (int)(__slt_rhs)) ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, __slt_lhs, __slt_rhs);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        uint __prepgxp_before1D = c.S0;
                        c.S0 = c.S0 + 44u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 44, c.S0, __prepgxp_before1D);
                    }
                    uint __prepgxp_before1E = c.S0;
                    c.S0 = c.S0 + 44u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 44, c.S0, __prepgxp_before1E);
                }
            }
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);            // 0x80150000
            c.V1 = ram.ReadU8(c.V0 - 29780u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // The saved RA and S registers are reloaded from the frame before SP is released.
            c.RA = ram.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = ram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);            // 0x80150000
            ram.WriteU8(c.V0 - 29610u, (byte)((uint)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 29610u, c.V1);
            // Returns 0 in V0 and pops the 32-byte frame.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            uint __prepgxp_before1F = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __prepgxp_before1F);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2291)]
        public static void iSNDinit(CpuContext c, IMemory m)
        {
            // Slot 2291 works like slot 2290: a registered delegate replaces iSNDinit_Orig
            // entirely.
            Action<CpuContext, IMemory> __hook = __HookSlots[2291];
            if (__hook != null) { __hook(c, m); return; }
            iSNDinit_Orig(c, m);
        }
    }
}
