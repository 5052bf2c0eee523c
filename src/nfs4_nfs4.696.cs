/*
 * Draws a sun flare for one point. It transforms the vector at the first argument with the GTE and
 * stops unless two checks pass: one compares two words of the second argument, the other requires
 * the transformed x to lie within plus or minus the transformed z. After that it builds a screen
 * position and a new GTE translation from the result and may call the lens-flare helper. Then it
 * links a 12-byte draw-mode block into a chain slot, calls one of two flare helpers chosen by bit
 * 0x100 of a global flag word, and links a second draw-mode block into the same slot. The stack
 * frame holds the transformed vector, screen position, colour word and matrix, and the first two
 * words at 0x1F800000 hold the chain base and the next free block address. Each emulated
 * instruction is mirrored to PgxpCpu when Pgxp.CpuTracking is set, but the GTE loads and stores
 * report to PgxpCpu every time.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes its inputs in the emulated registers: A0 points at the vector to project and A1 at
        /// the cache structure. It returns nothing in registers, and its effects are the memory and
        /// GTE writes plus the helper calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Flare_Sun__FP7SVECTORP15Draw_FlareCache_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is some other IMemory. PSMemory is needed
            // for the unaligned word reads and writes further down.
            var mem = (PSMemory)m;
            uint sp = c.SP;
            // Reserves a 104-byte frame. The saved RA, S1 and S0 sit at 96, 92 and 88, the
            // transformed vector at 24..32, the colour word at 40, the screen position at 48..51,
            // and the five matrix words at 56..72. Offsets 16 and 20 carry stack arguments for the
            // callees.
            c.SP = c.SP - 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-104)), c.SP, sp);
            c.V0 = unchecked((uint)(0x8011u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t383 = c.V0;
            // A3 becomes the address of a global block whose word at offset 12 is read twice: here
            // to pick a bias, and again later to pick a matching subtrahend and to gate the lens
            // flare.
            c.A3 = unchecked((uint)(c.V0 + unchecked((uint)(short)unchecked((ushort)17572)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)unchecked((ushort)17572)), c.A3, t383);
            mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)96)), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + unchecked((uint)(short)unchecked((ushort)96)), c.RA);
            mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)92)), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + unchecked((uint)(short)unchecked((ushort)92)), c.S1);
            mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)88)), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + unchecked((uint)(short)unchecked((ushort)88)), c.S0);
            c.V0 = unchecked((uint)(mem.ReadU32(c.A3 + unchecked((uint)(short)unchecked((ushort)12))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + unchecked((uint)(short)unchecked((ushort)12)), c.V0);
            c.T1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            // A2 ends as 60 when that global word equals 1 and as 120 for any other value. The
            // same rule sets V1 further down, so the two cancel as long as the word does not
            // change in between.
            if (c.V0 != c.T1)
            {
                c.A2 = 120u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            }
            else
            {
                c.A2 = 120u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A2 = 60u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            }
            c.V0 = unchecked((uint)(mem.ReadU32(c.A1 + unchecked((uint)(short)unchecked((ushort)8))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + unchecked((uint)(short)unchecked((ushort)8)), c.V0);
            c.V1 = unchecked((uint)(mem.ReadU32(c.A1 + unchecked((uint)(short)unchecked((ushort)4))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + unchecked((uint)(short)unchecked((ushort)4)), c.V1);
            uint t384 = c.V0;
            // The first gate draws only when the word at A1+4 is below the word at A1+8 minus
            // 1024, compared unsigned. For example, 3000 against 5000 gives 3000 < 3976, so
            // drawing continues. If the word at A1+8 is under 1024, the subtraction wraps to a
            // huge unsigned value and almost any A1+4 passes.
            c.V0 = unchecked((uint)(c.V0 - 1024u)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1024)), c.V0, t384);
            uint t385 = c.V1;
            uint t386 = c.V0;
            c.V1 = (uint)(t385 < t386 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 2, c.V1, t385, t386);
            if (c.V1 != 0)
            {
                // The two words at A0 go into GTE data registers 0 and 1 as the input vector for
                // the single-vector transform that follows.
                var value = mem.ReadU32(c.A0); Gte.Write(0, value); PgxpCpu.Lwc2(0, c.A0, value);
                var value1 = mem.ReadU32(c.A0 + unchecked((uint)(short)unchecked((ushort)4))); Gte.Write(1, value1); PgxpCpu.Lwc2(1, c.A0 + unchecked((uint)(short)unchecked((ushort)4)), value1);
                Gte.Rtps(12, false); // RTPS
                uint t387 = c.SP;
                // T0 points at SP+24 from here on, and the three GTE results 25, 26 and 27 are
                // stored there. Later, T0 is used again to load the adjusted triple into the GTE
                // translation registers.
                c.T0 = unchecked((uint)(c.SP + unchecked((uint)(short)unchecked((ushort)24)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, unchecked((short)unchecked((ushort)24)), c.T0, t387);
                var value2 = Gte.Read(25); mem.WriteU32(c.T0, value2); PgxpCpu.Swc2(25, c.T0, value2);
                var value3 = Gte.Read(26); mem.WriteU32(c.T0 + unchecked((uint)(short)unchecked((ushort)4)), value3); PgxpCpu.Swc2(26, c.T0 + unchecked((uint)(short)unchecked((ushort)4)), value3);
                var value4 = Gte.Read(27); mem.WriteU32(c.T0 + unchecked((uint)(short)unchecked((ushort)8)), value4); PgxpCpu.Swc2(27, c.T0 + unchecked((uint)(short)unchecked((ushort)8)), value4);
                c.V1 = unchecked((uint)(mem.ReadU32(c.SP + unchecked((uint)(short)unchecked((ushort)24))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + unchecked((uint)(short)unchecked((ushort)24)), c.V1);
                // V1 is the first transformed component (x) and A0 the third (z). Both comparisons
                // below are signed.
                c.A0 = unchecked((uint)(mem.ReadU32(c.SP + unchecked((uint)(short)unchecked((ushort)32))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + unchecked((uint)(short)unchecked((ushort)32)), c.A0);
                uint t388 = c.A0;
                uint t389 = c.V1;
                // The second gate draws only when -z ≤ x ≤ z. For example, x=100 with z=200
                // passes. x=300 with z=200 fails here because z < x. x=-300 with z=200 fails in
                // the next test because z < -x=300. A failure on either test falls straight
                // through to the epilogue.
                c.V0 = (uint)((int)t388 < (int)t389 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, t388, t389);
                if (c.V0 != 0)
                {
                    uint t390 = 0u;
                    uint t391 = c.V1;
                    c.V0 = unchecked((uint)(t390 - t391)); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, t390, t391);
                }
                else
                {
                    uint t392 = 0u;
                    uint t393 = c.V1;
                    c.V0 = unchecked((uint)(t392 - t393)); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, t392, t393);
                    uint t394 = c.A0;
                    uint t395 = c.V0;
                    c.V0 = (uint)((int)t394 < (int)t395 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, t394, t395);
                    if (c.V0 != 0)
                    {
                        c.V0 = unchecked((uint)(128u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = unchecked((uint)(128u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint t396 = c.V0;
                        // V0 becomes 0x00808080, so its three low bytes are 0x80 each. It is
                        // stored at SP+40 and later copied from there to a global word.
                        c.V0 = unchecked((uint)(((uint)c.V0 | 32896u))); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)32896), c.V0, t396);
                        uint t397 = c.SP;
                        c.A0 = unchecked((uint)(c.SP + unchecked((uint)(short)unchecked((ushort)48)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)unchecked((ushort)48)), c.A0, t397);
                        mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)40)), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)(short)unchecked((ushort)40)), c.V0);
                        // GTE data register 14 holds the projected screen position. It is saved at
                        // SP+48, with the low halfword (X) at 48 and the high halfword (Y) at 50.
                        // The Y half is overwritten just below.
                        var value5 = Gte.Read(14); mem.WriteU32(c.A0, value5); PgxpCpu.Swc2(14, c.A0, value5);
                        c.V1 = 120u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        c.V0 = unchecked((uint)(mem.ReadU32(c.SP + unchecked((uint)(short)unchecked((ushort)28))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + unchecked((uint)(short)unchecked((ushort)28)), c.V0);
                        c.A3 = unchecked((uint)(mem.ReadU32(c.A3 + unchecked((uint)(short)unchecked((ushort)12))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + unchecked((uint)(short)unchecked((ushort)12)), c.A3);
                        uint t398 = c.V0;
                        // The screen Y is replaced by the transformed y shifted right
                        // arithmetically by 2 plus the bias in A2. For example, y=-37 with a bias
                        // of 120 gives -37>>2 = -10, and -10 + 120 = 110, which is written as a
                        // halfword to SP+50.
                        c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, t398);
                        uint t399 = c.V0;
                        uint t400 = c.A2;
                        c.V0 = unchecked((uint)(t399 + t400)); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, t399, t400);
                        if (c.A3 != c.T1)
                        {
                            mem.WriteU16(c.SP + unchecked((uint)(short)unchecked((ushort)50)), unchecked((ushort)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + unchecked((uint)(short)unchecked((ushort)50)), c.V0);
                        }
                        else
                        {
                            mem.WriteU16(c.SP + unchecked((uint)(short)unchecked((ushort)50)), unchecked((ushort)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + unchecked((uint)(short)unchecked((ushort)50)), c.V0);
                            // V1 is chosen by the same rule as A2 (60 when the global word is 1,
                            // otherwise 120), so that the bias added above can be removed again.
                            c.V1 = 60u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        }
                        uint t401 = c.V0;
                        // The shifts sign-extend the low 16 bits, the bias is subtracted, and the
                        // result is scaled by 4 before overwriting the stored y. Continuing the
                        // example: 110 - 120 = -10, and -10 << 2 = -40. In effect y keeps its
                        // value with the low two bits cleared, as long as y/4 + bias fits in 16
                        // bits.
                        c.V0 = unchecked((uint)(c.V0 << 16)); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t401);
                        uint t402 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t402);
                        uint t403 = c.V0;
                        uint t404 = c.V1;
                        c.V0 = unchecked((uint)(t403 - t404)); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t403, t404);
                        uint t405 = c.V0;
                        c.V0 = unchecked((uint)(c.V0 << 2)); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t405);
                        mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)28)), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)(short)unchecked((ushort)28)), c.V0);
                        c.V0 = unchecked((uint)(0x8014u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // The z used for the new translation comes from a global word multiplied
                        // by 4 rather than from the transform result.
                        c.V0 = unchecked((uint)(mem.ReadU32(c.V0 - unchecked((uint)(short)unchecked((ushort)9520))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - unchecked((uint)(short)unchecked((ushort)9520)), c.V0);
                        // A2 is the signed screen X. The stored x becomes (X - 160) * 4, so X=200
                        // gives 160 and X=100 gives -240.
                        c.A2 = unchecked((uint)(short)mem.ReadU16(c.SP + unchecked((uint)(short)unchecked((ushort)48)))); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + unchecked((uint)(short)unchecked((ushort)48)), c.A2);
                        uint t406 = c.V0;
                        c.V1 = unchecked((uint)(c.V0 << 2)); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, t406);
                        uint t407 = c.A2;
                        c.V0 = unchecked((uint)(c.A2 - unchecked((uint)(short)unchecked((ushort)160)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)(-160)), c.V0, t407);
                        uint t408 = c.V0;
                        c.V0 = unchecked((uint)(c.V0 << 2)); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t408);
                        mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)24)), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)(short)unchecked((ushort)24)), c.V0);
                        uint t409 = c.V1;
                        // The scaled z is capped. A global value of 500 gives 2000, which is kept,
                        // while 800 gives 3200, which becomes 2896. Because the test is signed,
                        // negative values pass through unchanged.
                        c.V0 = (uint)((int)t409 < 2897 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)unchecked((ushort)2897)), c.V0, t409);
                        if (c.V0 == 0)
                        {
                            c.V1 = 2896u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        }
                        mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)32)), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + unchecked((uint)(short)unchecked((ushort)32)), c.V1);
                        // The adjusted x, y and z words at SP+24..32 are loaded into GTE control
                        // registers 5 to 7, the translation vector, which stays in effect for the
                        // helpers called below.
                        c.T4 = unchecked((uint)(mem.ReadU32(c.T0))); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T0, c.T4);
                        c.T5 = unchecked((uint)(mem.ReadU32(c.T0 + unchecked((uint)(short)unchecked((ushort)4))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T0 + unchecked((uint)(short)unchecked((ushort)4)), c.T5);
                        c.T6 = unchecked((uint)(mem.ReadU32(c.T0 + unchecked((uint)(short)unchecked((ushort)8))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T0 + unchecked((uint)(short)unchecked((ushort)8)), c.T6);
                        Gte.WriteControl(5, c.T4);
                        Gte.WriteControl(6, c.T5);
                        Gte.WriteControl(7, c.T6);
                        uint t410 = c.A2;
                        // The lens flare is considered only when the screen X is below 317. No
                        // lower bound on X is checked here.
                        c.V0 = (uint)((int)t410 < 317 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, unchecked((short)unchecked((ushort)317)), c.V0, t410);
                        if (c.V0 == 0)
                        {
                            c.T3 = unchecked((uint)(0x1F80u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                        }
                        else
                        {
                            c.T3 = unchecked((uint)(0x1F80u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                            // A3 now holds the word read from the global block at offset 12, not
                            // the block address. A value of 1 skips the lens flare.
                            if (c.A3 == c.T1)
                            {
                                c.V0 = unchecked((uint)(0x8012u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                            else
                            {
                                c.V0 = unchecked((uint)(0x8012u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // This flag word is the same one read later through A1+92, since
                                // 17772 + 92 = 17864. Bit 0x100 therefore both suppresses the lens
                                // flare and selects the textured helper below.
                                c.V0 = unchecked((uint)(mem.ReadU32(c.V0 + unchecked((uint)(short)unchecked((ushort)17864))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + unchecked((uint)(short)unchecked((ushort)17864)), c.V0);
                                uint t411 = c.V0;
                                c.V0 = unchecked((uint)(((uint)c.V0 & 256u))); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)256), c.V0, t411);
                                if (c.V0 == 0)
                                {
                                    uint t413 = c.T3;
                                    c.T3 = unchecked((uint)(((uint)c.T3 | 4u))); if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, unchecked((ushort)4), c.T3, t413);
                                    c.RA = 2148335736u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // The call receives A0 = SP+48 (the screen position built
                                    // above) and A1 = the original cache pointer, because neither
                                    // register has been reassigned since the checks.
                                    Flare_LensFlare__FP7DVECTORP15Draw_FlareCache(c, m);
                                    // T3 is rebuilt after the call because it is a scratch
                                    // register that a callee is free to change.
                                    c.T3 = unchecked((uint)(0x1F80u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                                }
                            }
                        }
                        uint t414 = c.T3;
                        // T3 = 0x1F800004 addresses the word holding the next free block address,
                        // while the word at 0x1F800000 holds the base of the slot array.
                        c.T3 = unchecked((uint)(((uint)c.T3 | 4u))); if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, unchecked((ushort)4), c.T3, t414);
                        c.T1 = unchecked((uint)(255u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                        uint t415 = c.T1;
                        c.T1 = unchecked((uint)(((uint)c.T1 | 65535u))); if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, unchecked((ushort)65535), c.T1, t415);
                        c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                        // These are the SetDrawMode_nfs4 arguments: A1 and A2 are 0 and A3 is 288.
                        // A0 becomes the reserved block address below, and the fifth argument is
                        // written to SP+16.
                        c.A3 = 288u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        c.V0 = unchecked((uint)(0x8014u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // S0 is the slot index, equal to this global word minus 2. It is kept in
                        // S0, a register this function saves and restores, so the same slot is
                        // used again after the helper calls.
                        c.V0 = unchecked((uint)(mem.ReadU32(c.V0 - unchecked((uint)(short)unchecked((ushort)5480))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - unchecked((uint)(short)unchecked((ushort)5480)), c.V0);
                        c.T2 = unchecked((uint)(0xFF00u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                        c.T9 = unchecked((uint)(0x8014u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(25, c.T9);
                        uint t416 = c.T9;
                        c.T9 = unchecked((uint)(c.T9 - unchecked((uint)(short)unchecked((ushort)5292)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 25, unchecked((short)(-5292)), c.T9, t416);
                        // The paired left and right word reads and writes copy the colour word at
                        // SP+40 to the global address in T9, even if either address is unaligned.
                        c.T7 = mem.ReadWordLeft(c.T7, c.SP + unchecked((uint)(short)unchecked((ushort)43))); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
                        c.T7 = mem.ReadWordRight(c.T7, c.SP + unchecked((uint)(short)unchecked((ushort)40))); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
                        mem.WriteWordLeft(c.T9 + unchecked((uint)(short)unchecked((ushort)3)), c.T7); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T9 + unchecked((uint)(short)unchecked((ushort)3)), c.T7);
                        mem.WriteWordRight(c.T9, c.T7); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T9, c.T7);
                        c.A0 = unchecked((uint)(mem.ReadU32(c.T3))); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3, c.A0);
                        uint t417 = c.V0;
                        c.S0 = unchecked((uint)(c.V0 - unchecked((uint)(short)unchecked((ushort)2)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)(-2)), c.S0, t417);
                        uint t418 = c.S0;
                        // T0 becomes the address of slot S0 in the slot array: base + S0*4. For
                        // example, a global value of 10 gives S0=8 and T0 = base+32.
                        c.T0 = unchecked((uint)(c.S0 << 2)); if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 16, 2, c.T0, t418);
                        c.V0 = unchecked((uint)(0x1F80u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = unchecked((uint)(mem.ReadU32(c.V0))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        c.V1 = unchecked((uint)(mem.ReadU32(c.A0))); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        uint t419 = c.T0;
                        uint t420 = c.V0;
                        c.T0 = unchecked((uint)(t419 + t420)); if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, t419, t420);
                        c.V0 = unchecked((uint)(mem.ReadU32(c.T0))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                        uint t421 = c.V1;
                        uint t422 = c.T2;
                        // The block's first word keeps its top byte and takes the low 24 bits of
                        // the slot's current link. This places the new block in front of whatever
                        // the slot pointed to.
                        c.V1 = unchecked((uint)(t421 & t422)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, t421, t422);
                        uint t423 = c.V0;
                        uint t424 = c.T1;
                        c.V0 = unchecked((uint)(t423 & t424)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, t423, t424);
                        uint t425 = c.V1;
                        uint t426 = c.V0;
                        c.V1 = unchecked((uint)(t425 | t426)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t425, t426);
                        mem.WriteU32(c.A0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        c.V0 = unchecked((uint)(mem.ReadU32(c.T0))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                        uint t427 = c.A0;
                        c.V1 = unchecked((uint)(c.A0 + unchecked((uint)(short)unchecked((ushort)12)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)unchecked((ushort)12)), c.V1, t427);
                        // The next free block address advances by 12 bytes, reserving the block
                        // now at A0. The old value stays in A0 and is passed to SetDrawMode_nfs4.
                        mem.WriteU32(c.T3, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
                        uint t428 = c.A0;
                        uint t429 = c.T1;
                        c.V1 = unchecked((uint)(t428 & t429)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 9, c.V1, t428, t429);
                        uint t430 = c.V0;
                        uint t431 = c.T2;
                        // The slot keeps its own top byte and takes the low 24 bits of the block
                        // address, which completes the insertion at the head of the slot's chain.
                        c.V0 = unchecked((uint)(t430 & t431)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, t430, t431);
                        uint t432 = c.V0;
                        uint t433 = c.V1;
                        c.V0 = unchecked((uint)(t432 | t433)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t432, t433);
                        mem.WriteU32(c.T0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
                        // The fifth SetDrawMode_nfs4 argument, passed on the stack, is 0.
                        mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)16)), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + unchecked((uint)(short)unchecked((ushort)16)), 0u);
                        c.RA = 2148335888u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SetDrawMode_nfs4(c, m);
                        // Five frame words build the GTE rotation matrix. The words at 56 and 64
                        // are 1024 and those at 60, 68 and 72 are 0, so the first two diagonal
                        // entries become 1024 and every other entry, including the third diagonal,
                        // becomes 0.
                        c.V0 = 1024u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)56)), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)(short)unchecked((ushort)56)), c.V0);
                        mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)64)), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + unchecked((uint)(short)unchecked((ushort)64)), c.V0);
                        uint t434 = c.SP;
                        c.V0 = unchecked((uint)(c.SP + unchecked((uint)(short)unchecked((ushort)56)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)unchecked((ushort)56)), c.V0, t434);
                        mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)72)), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + unchecked((uint)(short)unchecked((ushort)72)), 0u);
                        mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)60)), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + unchecked((uint)(short)unchecked((ushort)60)), 0u);
                        mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)68)), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + unchecked((uint)(short)unchecked((ushort)68)), 0u);
                        c.T4 = unchecked((uint)(mem.ReadU32(c.V0))); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0, c.T4);
                        c.T5 = unchecked((uint)(mem.ReadU32(c.V0 + unchecked((uint)(short)unchecked((ushort)4))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + unchecked((uint)(short)unchecked((ushort)4)), c.T5);
                        // Control registers 0 and 1 take the first two matrix words and 2 to 4 the
                        // remaining three. The matrix must be in place before either flare helper
                        // runs.
                        Gte.WriteControl(0, c.T4);
                        Gte.WriteControl(1, c.T5);
                        c.T4 = unchecked((uint)(mem.ReadU32(c.V0 + unchecked((uint)(short)unchecked((ushort)8))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + unchecked((uint)(short)unchecked((ushort)8)), c.T4);
                        c.T5 = unchecked((uint)(mem.ReadU32(c.V0 + unchecked((uint)(short)unchecked((ushort)12))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + unchecked((uint)(short)unchecked((ushort)12)), c.T5);
                        c.T6 = unchecked((uint)(mem.ReadU32(c.V0 + unchecked((uint)(short)unchecked((ushort)16))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V0 + unchecked((uint)(short)unchecked((ushort)16)), c.T6);
                        Gte.WriteControl(2, c.T4);
                        Gte.WriteControl(3, c.T5);
                        Gte.WriteControl(4, c.T6);
                        c.V0 = unchecked((uint)(0x8012u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint t435 = c.V0;
                        // A1 is the base of the global block holding the flag word at +92, and the
                        // textured helper receives a pointer 188 bytes into the same block.
                        c.A1 = unchecked((uint)(c.V0 + unchecked((uint)(short)unchecked((ushort)17772)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)unchecked((ushort)17772)), c.A1, t435);
                        c.V0 = unchecked((uint)(mem.ReadU32(c.A1 + unchecked((uint)(short)unchecked((ushort)92))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + unchecked((uint)(short)unchecked((ushort)92)), c.V0);
                        uint t436 = c.V0;
                        c.V0 = unchecked((uint)(((uint)c.V0 & 256u))); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)256), c.V0, t436);
                        // When bit 0x100 of the flag word is clear, Flare_OctFlare__FPli draws the
                        // flare. When it is set, Flare_SingleColorTex__FP7DVECTORP7CVECTORiici
                        // does. Only one of the two runs per call.
                        if (c.V0 == 0)
                        {
                            uint t437 = c.SP;
                            c.A0 = unchecked((uint)(c.SP + unchecked((uint)(short)unchecked((ushort)48)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)unchecked((ushort)48)), c.A0, t437);
                            // Flare_OctFlare__FPli receives the screen position at SP+48 and the
                            // slot index S0.
                            c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 2148336024u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Flare_OctFlare__FPli(c, m);
                            c.T3 = unchecked((uint)(0x1F80u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                        }
                        else
                        {
                            uint t438 = c.SP;
                            c.A0 = unchecked((uint)(c.SP + unchecked((uint)(short)unchecked((ushort)48)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)unchecked((ushort)48)), c.A0, t438);
                            uint t439 = c.A1;
                            // The textured helper receives the screen position, the block pointer
                            // at offset 188, and 16 for both A2 and A3. Its two further arguments
                            // go on the stack: 0 at SP+16 and the slot index at SP+20.
                            c.A1 = unchecked((uint)(c.A1 + unchecked((uint)(short)unchecked((ushort)188)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)unchecked((ushort)188)), c.A1, t439);
                            c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.A3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                            mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)16)), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + unchecked((uint)(short)unchecked((ushort)16)), 0u);
                            mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)20)), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + unchecked((uint)(short)unchecked((ushort)20)), c.S0);
                            c.RA = 2148336008u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Flare_SingleColorTex__FP7DVECTORP7CVECTORiici(c, m);
                            c.T3 = unchecked((uint)(0x1F80u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                        }
                        uint t440 = c.T3;
                        // The scratch-area address and masks are rebuilt because the helper call
                        // may have changed these temporary registers. T0 is recomputed from S0 for
                        // the same reason.
                        c.T3 = unchecked((uint)(((uint)c.T3 | 4u))); if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, unchecked((ushort)4), c.T3, t440);
                        c.T1 = unchecked((uint)(255u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                        uint t441 = c.T1;
                        c.T1 = unchecked((uint)(((uint)c.T1 | 65535u))); if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, unchecked((ushort)65535), c.T1, t441);
                        c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                        c.A3 = 288u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        uint t442 = c.S0;
                        c.T0 = unchecked((uint)(c.S0 << 2)); if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 16, 2, c.T0, t442);
                        c.T2 = unchecked((uint)(0xFF00u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                        c.V0 = unchecked((uint)(0x1F80u << 0x10)); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = unchecked((uint)(mem.ReadU32(c.V0))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        c.A0 = unchecked((uint)(mem.ReadU32(c.T3))); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3, c.A0);
                        uint t443 = c.T0;
                        uint t444 = c.V0;
                        c.T0 = unchecked((uint)(t443 + t444)); if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, t443, t444);
                        // A second 12-byte block is reserved and spliced into the same slot by the
                        // same steps, so in chain order it comes before anything the helpers added
                        // and the first draw-mode block.
                        c.V1 = unchecked((uint)(mem.ReadU32(c.A0))); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        c.V0 = unchecked((uint)(mem.ReadU32(c.T0))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                        uint t445 = c.V1;
                        uint t446 = c.T2;
                        c.V1 = unchecked((uint)(t445 & t446)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, t445, t446);
                        uint t447 = c.V0;
                        uint t448 = c.T1;
                        c.V0 = unchecked((uint)(t447 & t448)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, t447, t448);
                        uint t449 = c.V1;
                        uint t450 = c.V0;
                        c.V1 = unchecked((uint)(t449 | t450)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t449, t450);
                        mem.WriteU32(c.A0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        c.V0 = unchecked((uint)(mem.ReadU32(c.T0))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                        uint t451 = c.A0;
                        c.V1 = unchecked((uint)(c.A0 + unchecked((uint)(short)unchecked((ushort)12)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)unchecked((ushort)12)), c.V1, t451);
                        mem.WriteU32(c.T3, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
                        uint t452 = c.A0;
                        uint t453 = c.T1;
                        c.V1 = unchecked((uint)(t452 & t453)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 9, c.V1, t452, t453);
                        uint t454 = c.V0;
                        uint t455 = c.T2;
                        c.V0 = unchecked((uint)(t454 & t455)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, t454, t455);
                        uint t456 = c.V0;
                        uint t457 = c.V1;
                        c.V0 = unchecked((uint)(t456 | t457)); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t456, t457);
                        mem.WriteU32(c.T0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
                        mem.WriteU32(c.SP + unchecked((uint)(short)unchecked((ushort)16)), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + unchecked((uint)(short)unchecked((ushort)16)), 0u);
                        c.RA = 2148336136u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The second SetDrawMode_nfs4 call fills the second block with the same
                        // arguments as the first: A1 and A2 are 0, A3 is 288 and the stack
                        // argument is 0.
                        SetDrawMode_nfs4(c, m);
                    }
                }
            }
            // All paths, including both early exits, restore RA, S1 and S0 and release the
            // 104-byte frame here.
            c.RA = unchecked((uint)(mem.ReadU32(c.SP + unchecked((uint)(short)unchecked((ushort)96))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + unchecked((uint)(short)unchecked((ushort)96)), c.RA);
            c.S1 = unchecked((uint)(mem.ReadU32(c.SP + unchecked((uint)(short)unchecked((ushort)92))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + unchecked((uint)(short)unchecked((ushort)92)), c.S1);
            c.S0 = unchecked((uint)(mem.ReadU32(c.SP + unchecked((uint)(short)unchecked((ushort)88))))); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + unchecked((uint)(short)unchecked((ushort)88)), c.S0);
            uint t458 = c.SP;
            c.SP = unchecked((uint)(c.SP + unchecked((uint)(short)unchecked((ushort)104)))); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)unchecked((ushort)104)), c.SP, t458);
        }
    }
}
