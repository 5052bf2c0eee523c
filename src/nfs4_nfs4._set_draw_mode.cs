/*
 * Packs small integer arguments from CpuContext registers into a 32-bit word returned in V0. Each
 * word has a fixed top byte (0xE1, 0xE3, 0xE4 or 0xE5), with the arguments masked into bit fields
 * below it. Every public entry shown looks up its index in the shared __HookSlots table and runs
 * an installed hook in place of the matching _Orig body. Arguments arrive in A0, A1 and A2, and
 * the two func_ routines also clamp each coordinate against halfwords read from memory at
 * 0x80124990 and 0x80124992 before packing. Register writes are followed by PgxpCpu calls that
 * take MIPS register indices (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2) and run only while
 * Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Dispatcher for slot 1950: a non-null hook receives the same context and memory and runs
        /// instead of _set_draw_mode_Orig, which this entry then does not call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1950)]
        public static void _set_draw_mode(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1950];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                _set_draw_mode_Orig(c, m);
            }
        }

        /// <summary>
        /// Builds the 0xE1 word: 3774873600 is 0xE1000000, a non-zero A1 adds bit 9 and a non-zero
        /// A0 adds bit 10, over the low bits of A2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _set_draw_mode_Orig(CpuContext c, IMemory m)
        {
            // Only zero versus non-zero matters for A1, so any non-zero value sets the same single
            // bit 512.
            if (c.A1 == 0)
            {
                {
                    c.V1 = 3774873600;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } };
                }
            }
            else
            {
                {
                    c.V1 = 3774873600;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } };
                    var old = c.V1;
                    c.V1 = c.V1 | 512;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 512, c.V1, old); } };
                }
            }
            // Mask 2559 (0x9FF) keeps bits 0–8 and bit 11 of A2 but clears bits 9 and 10, so those
            // two bits come only from A1 and A0. Example: A0=1, A1=0, A2=0x20F gives 0x00F, then
            // 0x40F, then 0xE100040F.
            if (c.A0 == 0)
            {
                {
                    uint src = c.A2;
                    c.V0 = c.A2 & 2559;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 6, 2559, c.V0, src); } };
                }
            }
            else
            {
                {
                    uint src = c.A2;
                    c.V0 = c.A2 & 2559;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 6, 2559, c.V0, src); } };
                    var old = c.V0;
                    c.V0 = c.V0 | 1024;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 1024, c.V0, old); } };
                }
            }
            {
                // The result is in V0, while V1 keeps the top byte and bit 9; A0, A1 and A2 are
                // left unchanged.
                var A = c.V1;
                var B = c.V0;
                c.V0 = A | B;
                { if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 2, c.V0, A, B); } };
            }
        }

        /// <summary>
        /// Dispatcher for slot 1951, routing to a hook when one is installed and otherwise to
        /// func_800EF1F4_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1951)]
        public static void func_800EF1F4(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1951];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                func_800EF1F4_Orig(c, m);
            }
        }

        /// <summary>
        /// Clamps an X value in A0 and a Y value in A1 to the ranges 0..limit-1 set by two
        /// halfwords in memory, then packs X into bits 0–9 and Y into bits 10–19 under top byte
        /// 0xE3. On return A0 holds the clamped X, A1 may hold the clamped Y, and A2 holds the Y
        /// limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800EF1F4_Orig(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if m is an IMemory that is not a
            // PSMemory.
            PSMemory psm = (PSMemory)m;
            {
                // A shift left by 16 then an arithmetic shift right by 16 sign-extends the low
                // half of A0, so 0x0000FFFF is tested as -1 and any bits above 15 are ignored by
                // the tests.
                uint src = c.A0;
                c.V0 = c.A0 << 16;
                { if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, src); } };
            }
            {
                uint src = c.V0;
                c.A2 = (uint)((int)c.V0 >> 16);
                { if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 2, 16, c.A2, src); } };
            }
            // A negative X skips both memory reads and becomes 0.
            if ((int)c.A2 < 0)
            {
                {
                    c.V0 = 0;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); } };
                }
            }
            else
            {
                {
                    c.V0 = 0;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); } };
                    {
                        // 2148663296 is 0x80120000, and adding 18832 (0x4990) addresses the X
                        // limit; it is read as a signed halfword and reduced by one for the
                        // comparison.
                        c.V0 = 2148663296;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } };
                        {
                            c.V0 = (uint)(short)psm.ReadU16(c.V0 + 18832);
                            { if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 18832, c.V0); } };
                        }
                        {
                            uint src = c.V0;
                            c.V0 = c.V0 - 1;
                            { if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, src); } };
                        }
                        {
                            uint lhs = c.V0;
                            uint rhs = c.A2;
                            // V0 becomes 1 when limit-1 < X, meaning X has reached or passed the
                            // limit.
                            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                            { if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 6, c.V0, lhs, rhs); } };
                        }
                    }
                }
                {
                    c.A2 = 2148663296;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); } };
                    {
                        // The same halfword is read again, zero-extended, into A2; this leaves the
                        // comparison flag in V0 untouched.
                        c.A2 = psm.ReadU16(c.A2 + 18832);
                        { if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A2 + 18832, c.A2); } };
                    }
                }
                // Out of range clamps to limit-1. Example: with a limit of 320, X=400 gives 319 <
                // 400, so the result is 319.
                if (c.V0 != 0)
                {
                    {
                        uint src = c.A2;
                        c.V0 = c.A2 - 1;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, -1, c.V0, src); } };
                    }
                }
                else
                {
                    {
                        uint src = c.A2;
                        // The limit-1 value written first is overwritten on the next line, so an
                        // in-range X keeps the full A0 rather than its sign-extended copy.
                        // Example: a limit of 320 with X=100 leaves 100.
                        c.V0 = c.A2 - 1;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, -1, c.V0, src); } };
                        c.V0 = c.A0;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); } };
                    }
                }
            }
            {
                // From here A0 carries the clamped X and V0 is free for the Y steps.
                var old = c.V0;
                c.A0 = old;
                { if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); } };
            }
            {
                // Y goes through the same sign test and clamp, using the halfword at +18834
                // (0x80124992) as its limit.
                var src = c.A1;
                c.V0 = c.A1 << 16;
                { if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 16, c.V0, src); } };
            }
            {
                uint src = c.V0;
                c.A2 = (uint)((int)c.V0 >> 16);
                { if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 2, 16, c.A2, src); } };
            }
            if ((int)c.A2 >= 0)
            {
                {
                    c.V0 = 2148663296;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } };
                    {
                        c.V0 = (uint)(short)psm.ReadU16(c.V0 + 18834);
                        { if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 18834, c.V0); } };
                    }
                    {
                        uint src = c.V0;
                        c.V0 = c.V0 - 1;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, src); } };
                    }
                    {
                        uint lhs = c.V0;
                        uint rhs = c.A2;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 6, c.V0, lhs, rhs); } };
                    }
                }
                {
                    c.A2 = 2148663296;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); } };
                    {
                        c.A2 = psm.ReadU16(c.A2 + 18834);
                        { if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A2 + 18834, c.A2); } };
                    }
                }
                // For an in-range Y, A1 is kept and its low 10 bits are used; an out-of-range Y
                // replaces A1 with limit-1 before masking.
                if (c.V0 == 0)
                {
                    {
                        uint src = c.A1;
                        c.V1 = c.A1 & 1023;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 1023, c.V1, src); } };
                    }
                }
                else
                {
                    {
                        uint src = c.A1;
                        c.V1 = c.A1 & 1023;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 1023, c.V1, src); } };
                    }
                    {
                        // If the limit halfword is 0, the limit-1 comparison is -1, so every
                        // non-negative Y counts as out of range. A2-1 then wraps to 0xFFFFFFFF,
                        // and the mask turns it into 1023.
                        uint src = c.A2;
                        c.A1 = c.A2 - 1;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 6, -1, c.A1, src); } };
                    }
                    {
                        uint src = c.A1;
                        c.V1 = c.A1 & 1023;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 1023, c.V1, src); } };
                    }
                }
            }
            else
            {
                {
                    // A negative Y writes 0 back into A1 as well as into the field.
                    c.A1 = 0;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); } };
                }
                {
                    uint src = c.A1;
                    c.V1 = c.A1 & 1023;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 1023, c.V1, src); } };
                }
            }
            {
                uint src = c.V1;
                // Y occupies bits 10–19, and X, masked to 10 bits just below, occupies bits 0–9.
                c.V1 = c.V1 << 10;
                { if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 10, c.V1, src); } };
            }
            {
                uint src = c.A0;
                c.V0 = c.A0 & 1023;
                { if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 1023, c.V0, src); } };
            }
            {
                // 3808428032 is 0xE3000000. Example: X=319 and Y=239 give 0xE3000000 | 0x3BC00 |
                // 0x13F = 0xE303BD3F.
                c.A0 = 3808428032;
                { if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); } };
            }
            {
                uint lhs = c.V0;
                uint rhs = c.A0;
                c.V0 = lhs | rhs;
                { if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs); } };
            }
            {
                uint lhs = c.V1;
                uint rhs = c.V0;
                c.V0 = lhs | rhs;
                { if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 2, c.V0, lhs, rhs); } };
            }
        }

        /// <summary>
        /// Dispatcher for slot 1952, routing to a hook when one is installed and otherwise to
        /// func_800EF28C_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1952)]
        public static void func_800EF28C(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1952];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                func_800EF28C_Orig(c, m);
            }
        }

        /// <summary>
        /// Performs the same clamp and pack as func_800EF1F4_Orig, reading the same two limit
        /// halfwords and leaving the same registers changed; the only difference is top byte 0xE4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800EF28C_Orig(CpuContext c, IMemory m)
        {
            PSMemory psm = (PSMemory)m;
            {
                uint src = c.A0;
                c.V0 = c.A0 << 16;
                { if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, src); } };
            }
            {
                uint src = c.V0;
                c.A2 = (uint)((int)c.V0 >> 16);
                { if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 2, 16, c.A2, src); } };
            }
            // A negative sign-extended X becomes 0 without reading memory, just as in
            // func_800EF1F4_Orig.
            if ((int)c.A2 < 0)
            {
                {
                    c.V0 = 0;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); } };
                }
            }
            else
            {
                {
                    c.V0 = 0;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); } };
                    {
                        c.V0 = 2148663296;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } };
                        {
                            c.V0 = (uint)(short)psm.ReadU16(c.V0 + 18832);
                            { if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 18832, c.V0); } };
                        }
                        {
                            uint src = c.V0;
                            c.V0 = c.V0 - 1;
                            { if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, src); } };
                        }
                        {
                            uint lhs = c.V0;
                            uint rhs = c.A2;
                            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                            { if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 6, c.V0, lhs, rhs); } };
                        }
                    }
                }
                {
                    c.A2 = 2148663296;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); } };
                    {
                        c.A2 = psm.ReadU16(c.A2 + 18832);
                        { if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A2 + 18832, c.A2); } };
                    }
                }
                // V0 set means X was at or beyond the limit, which clamps X to limit-1; otherwise
                // the original A0 is kept.
                if (c.V0 != 0)
                {
                    {
                        uint src = c.A2;
                        c.V0 = c.A2 - 1;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, -1, c.V0, src); } };
                    }
                }
                else
                {
                    {
                        uint src = c.A2;
                        c.V0 = c.A2 - 1;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, -1, c.V0, src); } };
                        c.V0 = c.A0;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); } };
                    }
                }
            }
            {
                var old = c.V0;
                c.A0 = old;
                { if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); } };
            }
            {
                var src = c.A1;
                c.V0 = c.A1 << 16;
                { if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 16, c.V0, src); } };
            }
            {
                uint src = c.V0;
                c.A2 = (uint)((int)c.V0 >> 16);
                { if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 2, 16, c.A2, src); } };
            }
            // A negative Y sets both A1 and the field to 0, while an over-limit Y replaces A1 with
            // limit-1.
            if ((int)c.A2 >= 0)
            {
                {
                    c.V0 = 2148663296;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } };
                    {
                        c.V0 = (uint)(short)psm.ReadU16(c.V0 + 18834);
                        { if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 18834, c.V0); } };
                    }
                    {
                        uint src = c.V0;
                        c.V0 = c.V0 - 1;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, src); } };
                    }
                    {
                        uint lhs = c.V0;
                        uint rhs = c.A2;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 6, c.V0, lhs, rhs); } };
                    }
                }
                {
                    c.A2 = 2148663296;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); } };
                    {
                        c.A2 = psm.ReadU16(c.A2 + 18834);
                        { if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A2 + 18834, c.A2); } };
                    }
                }
                if (c.V0 == 0)
                {
                    {
                        uint src = c.A1;
                        c.V1 = c.A1 & 1023;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 1023, c.V1, src); } };
                    }
                }
                else
                {
                    {
                        uint src = c.A1;
                        c.V1 = c.A1 & 1023;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 1023, c.V1, src); } };
                    }
                    {
                        uint src = c.A2;
                        c.A1 = c.A2 - 1;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 6, -1, c.A1, src); } };
                    }
                    {
                        uint src = c.A1;
                        c.V1 = c.A1 & 1023;
                        { if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 1023, c.V1, src); } };
                    }
                }
            }
            else
            {
                {
                    c.A1 = 0;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); } };
                }
                {
                    uint src = c.A1;
                    c.V1 = c.A1 & 1023;
                    { if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, 1023, c.V1, src); } };
                }
            }
            {
                uint src = c.V1;
                c.V1 = c.V1 << 10;
                { if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 10, c.V1, src); } };
            }
            {
                uint src = c.A0;
                c.V0 = c.A0 & 1023;
                { if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 1023, c.V0, src); } };
            }
            {
                // 3825205248 is 0xE4000000. Example: X=319 and Y=239 give 0xE403BD3F.
                c.A0 = 3825205248;
                { if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); } };
            }
            {
                uint lhs = c.V0;
                uint rhs = c.A0;
                c.V0 = lhs | rhs;
                { if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs); } };
            }
            {
                uint lhs = c.V1;
                uint rhs = c.V0;
                c.V0 = lhs | rhs;
                { if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 2, c.V0, lhs, rhs); } };
            }
        }

        /// <summary>
        /// Dispatcher for slot 1953, routing to a hook when one is installed and otherwise to
        /// _set_draw_offset_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1953)]
        public static void _set_draw_offset(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1953];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                _set_draw_offset_Orig(c, m);
            }
        }

        /// <summary>
        /// Packs A0 into bits 0–10 and A1 into bits 11–21 under top byte 0xE5 (3841982464 is
        /// 0xE5000000), with no clamping and no memory access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _set_draw_offset_Orig(CpuContext c, IMemory m)
        {
            {
                // The 11-bit mask keeps negative inputs as two's-complement fields, so A1 = -1
                // becomes 0x7FF. A1 is modified in place and still holds the shifted field on
                // return.
                uint src = c.A1;
                c.A1 = c.A1 & 2047;
                { if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, 2047, c.A1, src); } };
            }
            {
                uint src = c.A1;
                c.A1 = c.A1 << 11;
                { if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 11, c.A1, src); } };
            }
            {
                uint src = c.A0;
                c.V0 = c.A0 & 2047;
                { if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 2047, c.V0, src); } };
            }
            {
                c.V1 = 3841982464;
                { if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } };
            }
            {
                uint lhs = c.V0;
                uint rhs = c.V1;
                c.V0 = lhs | rhs;
                { if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); } };
            }
            {
                // Example: A0=160 and A1=120 give 0xE5000000 | 0x3C000 | 0xA0 = 0xE503C0A0 in V0.
                uint lhs = c.A1;
                uint rhs = c.V0;
                c.V0 = lhs | rhs;
                { if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 5, 2, c.V0, lhs, rhs); } };
            }
        }

        /// <summary>
        /// Dispatcher for slot 1954: a non-null hook receives the context and memory, and otherwise
        /// _get_tw_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1954)]
        public static void _get_tw(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1954];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                _get_tw_Orig(c, m);
            }
        }
    }
}
