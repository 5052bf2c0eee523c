/*
 * Converts A2 into a level of at most 127 by multiplying by 127 and dividing by 655360, and
 * returns it in V0. For indices A0 other than 18 to 21, it also checks two per-index memory
 * tables. If A1 matches the word stored for A0, the byte already stored for A0 is returned
 * instead. Otherwise the new byte is written to that slot. ChooseImpactSample__Fi6s_typeT1 runs
 * the hook in slot 515 when one is installed, else the _Orig version. While CPU tracking is on,
 * each register step is mirrored to PgxpCpu.
 */
using System.Numerics;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

#pragma warning disable IDE1006 // Naming Styles

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void scaleFrequency__Fiii_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint _call_0 = c.A0;
            // Subtracting 18 and comparing unsigned below 2 tests for A0 of 18 or 19 in one step.
            // Values under 18 wrap around to large numbers and fail the test.
            c.V0 = c.A0 - 0x12;
            // Pgxp calls pass MIPS register numbers (2 for V0, 3 for V1, 4 for A0, 5 for A1, and
            // so on) together with the operands, so tracking follows each step.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -18, c.V0, _call_0);
            uint t_59 = c.V0;
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, t_59);
            bool scaleOnly = c.V0 != 0;
            c.V1 = 0x66660000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // This second check catches A0 of 20 or 21. Together the two checks mark 18 through 21
            // as scale-only, and those indices never touch either table.
            if (!scaleOnly)
            {
                { _call_0 = c.A0; c.V0 = c.A0 - 0x14; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -20, c.V0, _call_0); }
                { uint t_60 = c.V0; c.V0 = (c.V0 < 2u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, t_60); }
                scaleOnly = c.V0 != 0;
                { c.V0 = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } }
            }
            bool cached = false;
            if (!scaleOnly)
            {
                { uint t_72 = c.V0; c.V0 = c.V0 - 0x440; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1088, c.V0, t_72); }
                { uint t_73 = c.A0; c.V1 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, t_73); }
                { uint t_74 = c.V1; uint t_75 = c.V0; c.V1 = t_74 + t_75; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_74, t_75); }
                // Reads the word at offset 4 of the 8-byte entry for A0. For example, A0=3 reads
                // 28 bytes past the table base.
                c.V0 = (m).ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4, c.V0); }
                // A match with A1 means the byte stored for this index is reused. V1 is reloaded
                // afterwards with the multiplier's upper half because the entry address overwrote
                // it.
                cached = c.V0 == c.A1;
                { c.V1 = 0x66660000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } }
            }
            // V1 becomes 0x66666667 and V0 becomes A2*127, computed as (A2<<7)-A2. The high word
            // of their signed product, shifted right by 18 and minus the sign of V0, gives
            // A2*127/655360 truncated toward zero. For example, A2=327680 gives 41615360, which is
            // 63.5 times 655360, so the result is 63.
            if (!cached)
            {
                { uint t_61 = c.V1; c.V1 = c.V1 | 0x6667; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 26215, c.V1, t_61); }
                { uint t_62 = c.A2; c.V0 = c.A2 << 7; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 7, c.V0, t_62); }
                { uint t_63 = c.V0; uint t_64 = c.A2; c.V0 = t_63 - t_64; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, t_63, t_64); }
                { uint t_65 = c.V0; uint t_66 = c.V1; long prod = (long)(int)t_65 * (long)(int)t_66; c.LO = (uint)prod; c.HI = (uint)(prod >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, t_65, t_66, true); }
                { uint t_67 = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, t_67); }
                { c.A3 = c.HI; if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(7, c.A3, c.HI); } }
                { uint t_68 = c.A3; c.V1 = (uint)((int)c.A3 >> 18); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 18, c.V1, t_68); }
                { uint t_69 = c.V1; uint t_70 = c.V0; c.V1 = t_69 - t_70; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t_69, t_70); }
                { uint t_71 = c.V1; c.V0 = ((int)c.V1 < 128) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 128, c.V0, t_71); }
                // Only the upper bound is clamped. Results of 128 or more become 127, while
                // negative results pass through unchanged.
                if (c.V0 == 0)
                {
                    { c.A1 = 0x7F; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); } }
                }
                else
                {
                    { c.A1 = 0x7F; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); } }
                    { c.A1 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); } }
                }
            }
            // The byte table holds one byte per A0 and sits at a different base from the word
            // table.
            if (!scaleOnly)
            {
                { c.V0 = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); } }
                { uint t_79 = c.V0; c.V0 = c.V0 - 0x62C; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1580, c.V0, t_79); }
                { uint t_80 = c.A0; uint t_81 = c.V0; c.V0 = t_80 + t_81; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t_80, t_81); }
                // On a match, the stored byte is returned in place of the computed one. Otherwise
                // the low byte of the new A1 is written for later calls.
                if (cached)
                {
                    c.A1 = unchecked((byte)((m).ReadU8(c.V0)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(5);
                    }
                }
                else
                {
                    (m).WriteU8(c.V0, unchecked((byte)(c.A1)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V0, c.A1);
                    }
                }
            }
            // For scale-only indices, the return value is always the freshly computed one.
            c.V0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 5, c.V0);
            }
        }

#pragma warning disable RECOMP003

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(515)]
        public static void ChooseImpactSample__Fi6s_typeT1(CpuContext c, IMemory m)
        {
            // An installed hook replaces the original entirely, receiving the same context and
            // memory; the original is not called.
            var _hookSlot = __HookSlots[515];
            if (_hookSlot != null)
            {
                _hookSlot(c, m);
                return;
            }

            ChooseImpactSample__Fi6s_typeT1_Orig(c, m);
        }
    }
}

#pragma warning restore RECOMP003
