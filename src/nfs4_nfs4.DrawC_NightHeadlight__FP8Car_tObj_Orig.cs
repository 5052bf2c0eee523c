/*
 * Computes a lighting colour for a car object and then brightens it, using the emulated CPU
 * registers and memory that every step reads and writes through c and b. When the Pgxp tracker is
 * on, each register operation is mirrored into PgxpCpu. The first part indexes two parallel
 * pointer tables with a global index and tests a flag byte in the selected entry. If that flag
 * passes, it subtracts the entry's position words from the car's and runs the result through
 * transform and the two world set-up calls. A GTE matrix-vector pass follows, and its output feeds
 * Night_AdditiveNightCalc. The second part, gated by a global byte, adds a table colour to the
 * three bytes at SP+104 and clamps each channel at 255.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawC_NightHeadlight__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            {
                // Reserves a 128-byte frame. The top three words (SP+112 to SP+120) hold the saved
                // S0, S1 and RA, and the lower slots hold the locals used below. The same 128
                // bytes are released at the end.
                uint _anchor = c.SP;
                c.SP = c.SP - 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-128, c.SP, _anchor);
            }
            // A1 keeps the car pointer for the rest of the function, because A0 is reused below as
            // the scaled table index.
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V1 becomes a global word used as an index into both pointer tables.
            c.V1 = b.ReadU32((uint)(c.V1 - 32200) & 0xFFFFFFFFu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 32200) & 0xFFFFFFFFu, c.V1);
            {
                uint _anchor = c.V0;
                c.V0 = c.V0 + 3232u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3232, c.V0, _anchor);
            }
            b.WriteU32((uint)((c.SP + 120u) & 0xFFFFFFFFu), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((c.SP + 120u) & 0xFFFFFFFFu), c.RA);
            b.WriteU32((uint)((c.SP + 116u) & 0xFFFFFFFFu), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)((c.SP + 116u) & 0xFFFFFFFFu), c.S1);
            b.WriteU32((uint)((c.SP + 112u) & 0xFFFFFFFFu), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((c.SP + 112u) & 0xFFFFFFFFu), c.S0);
            {
                uint _anchor = c.V1;
                // The shift scales the index to a word offset, so index 3 becomes offset 12. This
                // offset is added to the table base at +3232 here and to the second table at +3340
                // inside the branch.
                c.A0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 2, c.A0, _anchor);
            }
            {
                uint _a = c.A0;
                uint _b = c.V0;
                c.V0 = _a + _b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _a, _b);
            }
            c.V1 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            {
                uint _anchor = c.A1;
                // Car pointer plus 2176 is saved at SP+104 so it survives the calls below. It is
                // reloaded as the second argument of Night_AdditiveNightCalc.
                c.V0 = c.A1 + 2176u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)2176, c.V0, _anchor);
            }
            b.WriteU32((uint)((c.SP + 104u) & 0xFFFFFFFFu), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((c.SP + 104u) & 0xFFFFFFFFu), c.V0);
            // Only bits 1 and 2 of the byte at +1095 in the selected entry matter. A value of 4
            // masks to 4 and runs the lighting block, while a value of 1 masks to 0 and skips it.
            c.V0 = b.ReadU8((uint)(c.V1 + 1095u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint _anchor = c.V0;
                c.V0 = c.V0 & 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)6u, c.V0, _anchor);
            }
            if (c.V0 == 0)
            {
                {
                    uint _anchor = c.A1;
                    // A2 is set to car+160 on both paths. Inside the block it is the base of the
                    // car's three position words.
                    c.A2 = c.A1 + 160u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, (short)160, c.A2, _anchor);
                }
            }
            else
            {
                {
                    uint _anchor = c.A1;
                    c.A2 = c.A1 + 160u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, (short)160, c.A2, _anchor);
                }
                // This is the second table, indexed with the same word offset still held in A0.
                // Its entry is the object whose position is subtracted from the car's.
                c.V1 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                {
                    uint _anchor = c.V1;
                    c.V1 = c.V1 + 3340u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3340, c.V1, _anchor);
                }
                {
                    uint _a = c.A0;
                    uint _b = c.V1;
                    c.V1 = _a + _b;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, _a, _b);
                }
                c.V0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                c.S1 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                // First component: the car's word at +160 minus the entry's word at +160, stored
                // at SP+72. The next two follow at +164 into SP+76 and +168 into SP+80, which
                // builds a three-word relative vector.
                c.A0 = b.ReadU32((uint)(((ulong)c.V0 + 160u) & 0xFFFFFFFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(((ulong)c.V0 + 160u) & 0xFFFFFFFFu), c.A0);
                c.V0 = b.ReadU32((uint)(((ulong)c.A1 + 160u) & 0xFFFFFFFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(((ulong)c.A1 + 160u) & 0xFFFFFFFFu), c.V0);
                {
                    uint _anchor = c.S1;
                    c.S1 = c.S1 + 296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)296, c.S1, _anchor);
                }
                {
                    uint _a = c.V0;
                    uint _b = c.A0;
                    c.V0 = _a - _b;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _a, _b);
                }
                b.WriteU32((uint)((c.SP + 72u) & 0xFFFFFFFFu), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((c.SP + 72u) & 0xFFFFFFFFu), c.V0);
                // The table entry is reloaded from V1 before each component, because V0 is
                // overwritten by each subtraction.
                c.V0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                {
                    uint _anchor = c.SP;
                    // S0 and S1 are callee-saved registers, so the output buffer at SP+88 and the
                    // global block at +296 stay valid across the three calls that follow. This is
                    // why both registers were saved in the prologue.
                    c.S0 = c.SP + 88u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)88, c.S0, _anchor);
                }
                c.A1 = b.ReadU32((uint)(((ulong)c.V0 + 164u) & 0xFFFFFFFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(((ulong)c.V0 + 164u) & 0xFFFFFFFFu), c.A1);
                c.V0 = b.ReadU32((uint)(((ulong)c.A2 + 4u) & 0xFFFFFFFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(((ulong)c.A2 + 4u) & 0xFFFFFFFFu), c.V0);
                {
                    uint _anchor = c.SP;
                    c.A0 = c.SP + 72u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)72, c.A0, _anchor);
                }
                {
                    uint _a = c.V0;
                    uint _b = c.A1;
                    c.V0 = _a - _b;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, _a, _b);
                }
                b.WriteU32((uint)((c.SP + 76u) & 0xFFFFFFFFu), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((c.SP + 76u) & 0xFFFFFFFFu), c.V0);
                c.V0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.V1 = b.ReadU32((uint)(((ulong)c.V0 + 168u) & 0xFFFFFFFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(((ulong)c.V0 + 168u) & 0xFFFFFFFFu), c.V1);
                c.V0 = b.ReadU32((uint)(((ulong)c.A2 + 8u) & 0xFFFFFFFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(((ulong)c.A2 + 8u) & 0xFFFFFFFFu), c.V0);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                {
                    uint _a = c.V0;
                    uint _b = c.V1;
                    c.V0 = _a - _b;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _a, _b);
                }
                b.WriteU32((uint)((c.SP + 80u) & 0xFFFFFFFFu), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((c.SP + 80u) & 0xFFFFFFFFu), c.V0);
                c.RA = 2148267948u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // transform takes A0 = SP+72 (relative vector), A1 = the global block at +296 and
                // A2 = SP+88 (output buffer).
                transform(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                {
                    uint _anchor = c.SP;
                    c.A1 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, _anchor);
                }
                c.RA = 2148267960u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Fills the matrix at SP+16 from the translation written to SP+88 by transform.
                DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                {
                    uint _anchor = c.SP;
                    c.A1 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, _anchor);
                }
                c.RA = 2148267972u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Completes the same matrix at SP+16 from the global block held in S1. It runs
                // after the translation step so that both parts are in place before the GTE pass.
                DrawW_WorldSetUpMatrix__FP10matrixtdefP6MATRIX(c, m);
                {
                    uint _anchor = c.SP;
                    c.V0 = c.SP + 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)64, c.V0, _anchor);
                }
                // Zeroes three halfwords at SP+64 to SP+68 to form the input vector loaded into
                // GTE data registers 0 and 1 below.
                b.WriteU16((uint)((c.SP + 68u) & 0xFFFFFFFFu), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)((c.SP + 68u) & 0xFFFFFFFFu), 0);
                b.WriteU16((uint)((c.SP + 66u) & 0xFFFFFFFFu), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)((c.SP + 66u) & 0xFFFFFFFFu), 0);
                b.WriteU16((uint)((c.SP + 64u) & 0xFFFFFFFFu), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)((c.SP + 64u) & 0xFFFFFFFFu), 0);
                {
                    uint _gte = b.ReadU32(c.V0);
                    Gte.Write(0, _gte);
                    PgxpCpu.Lwc2(0, c.V0, _gte);
                }
                {
                    uint _gte = b.ReadU32((uint)(((ulong)c.V0 + 4u) & 0xFFFFFFFFu));
                    Gte.Write(1, _gte);
                    PgxpCpu.Lwc2(1, (uint)(((ulong)c.V0 + 4u) & 0xFFFFFFFFu), _gte);
                }
                // Runs the GTE matrix-vector operation on the zero vector just loaded. Its three
                // results are read back from GTE registers 25, 26 and 27 and stored as three words
                // at SP+48, SP+52 and SP+56.
                Gte.MvmvaOp(12, false, (byte)0, (byte)0, (byte)0);
                {
                    uint _anchor = c.SP;
                    c.A0 = c.SP + 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)48, c.A0, _anchor);
                }
                {
                    uint _gte = Gte.Read(25);
                    b.WriteU32(c.A0, _gte);
                    PgxpCpu.Swc2(25, c.A0, _gte);
                }
                {
                    uint _gte = Gte.Read(26);
                    b.WriteU32((uint)(((ulong)c.A0 + 4u) & 0xFFFFFFFFu), _gte);
                    PgxpCpu.Swc2(26, (uint)(((ulong)c.A0 + 4u) & 0xFFFFFFFFu), _gte);
                }
                {
                    uint _gte = Gte.Read(27);
                    b.WriteU32((uint)(((ulong)c.A0 + 8u) & 0xFFFFFFFFu), _gte);
                    PgxpCpu.Swc2(27, (uint)(((ulong)c.A0 + 8u) & 0xFFFFFFFFu), _gte);
                }
                // A1 is reloaded from the SP+104 slot because the calls above clobbered it. A0 =
                // SP+48 passes the GTE result vector.
                c.A1 = b.ReadU32((uint)((c.SP + 104u) & 0xFFFFFFFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)((c.SP + 104u) & 0xFFFFFFFFu), c.A1);
                c.RA = 2148268036u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Night_AdditiveNightCalc__FP6VECTORP7CVECTOR(c, m);
            }
            // A global byte gates the colour boost. When it is zero, the three bytes at SP+104 are
            // left as they are and the function goes straight to the epilogue.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU8((uint)(c.V0 - 4928));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                {
                    uint _anchor = c.SP;
                    // A2 is set on both paths. In the boost it addresses the second and third
                    // bytes of the SP+104 slot.
                    c.A2 = c.SP + 104u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)104, c.A2, _anchor);
                }
            }
            else
            {
                {
                    uint _anchor = c.SP;
                    c.A2 = c.SP + 104u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)104, c.A2, _anchor);
                }
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    uint _anchor = c.V0;
                    // V0 is the base of a colour table whose entries are 4 bytes apart. Only the
                    // first three bytes of the selected entry are read.
                    c.V0 = c.V0 - 4760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-4760, c.V0, _anchor);
                }
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // A global word selects the table entry. It is shifted by 2 to get the byte
                // offset, so index 5 reads the entry at base+20.
                c.V1 = b.ReadU32((uint)(c.V1 - 4828));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 4828) & 0xFFFFFFFFu, c.V1);
                c.A0 = b.ReadU8(c.SP + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                {
                    uint _anchor = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _anchor);
                }
                {
                    uint _a = c.V1;
                    uint _b = c.V0;
                    c.V1 = _a + _b;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _a, _b);
                }
                c.V0 = b.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A1 = b.ReadU8((uint)(((ulong)c.A2 + 1u) & 0xFFFFFFFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                {
                    uint _a = c.A0;
                    uint _b = c.V0;
                    // Each channel is the byte at SP+104+k plus the byte at entry+k. Two bytes sum
                    // to at most 510, so the signed compare with 256 below never sees a negative
                    // value.
                    c.A0 = _a + _b;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _a, _b);
                }
                c.T1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
                c.V0 = b.ReadU8((uint)(((ulong)c.V1 + 1u) & 0xFFFFFFFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint _anchor = c.A0;
                    // Clamps the first channel: a sum below 256 is kept in T1, and any other sum
                    // becomes 255. For example, 200 + 100 = 300 fails the compare and stores 255,
                    // while 100 + 50 stores 150.
                    c.A0 = ((int)c.A0 < 256) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 4, (short)256, c.A0, _anchor);
                }
                {
                    uint _a = c.A1;
                    uint _b = c.V0;
                    c.A3 = _a + _b;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 5, 2, c.A3, _a, _b);
                }
                c.A1 = b.ReadU8((uint)(((ulong)c.A2 + 2u) & 0xFFFFFFFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.V0 = b.ReadU8((uint)(((ulong)c.V1 + 2u) & 0xFFFFFFFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.T0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 7, c.T0);
                {
                    uint _a = c.A1;
                    uint _b = c.V0;
                    c.A1 = _a + _b;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _a, _b);
                }
                if (c.A0 != 0)
                {
                    c.V1 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                }
                else
                {
                    c.V1 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                    c.T1 = 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                }
                {
                    uint _anchor = c.A3;
                    // Same clamp for the second channel in T0. The compare on the third channel's
                    // sum (A1) is computed on both paths, because the check below uses it no
                    // matter which way this branch went.
                    c.V0 = ((int)c.A3 < 256) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, (short)256, c.V0, _anchor);
                }
                if (c.V0 != 0)
                {
                    {
                        uint _anchor = c.A1;
                        c.V0 = ((int)c.A1 < 256) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)256, c.V0, _anchor);
                    }
                }
                else
                {
                    {
                        uint _anchor = c.A1;
                        c.V0 = ((int)c.A1 < 256) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)256, c.V0, _anchor);
                    }
                    c.T0 = 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                }
                // Third channel: V1 already holds the sum, and it is replaced by 255 only when
                // that sum is 256 or more.
                if (c.V0 == 0)
                {
                    c.V1 = 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                }
                // Only the low byte of each register is stored. The clamps above keep every value
                // at 255 or below before these writes.
                b.WriteU8(c.SP + 104u, (byte)c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 104u, (byte)c.T1);
                b.WriteU8((uint)(c.A2 + 1u), (byte)c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 1u), (byte)c.T0);
                b.WriteU8((uint)(c.A2 + 2u), (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 2u), (byte)c.V1);
            }
            // Restores RA, S1 and S0 from the slots written in the prologue, then releases the
            // 128-byte frame. Both paths of each gate reach this epilogue.
            c.RA = b.ReadU32((uint)((c.SP + 120u) & 0xFFFFFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((c.SP + 120u) & 0xFFFFFFFFu), c.RA);
            c.S1 = b.ReadU32((uint)((c.SP + 116u) & 0xFFFFFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)((c.SP + 116u) & 0xFFFFFFFFu), c.S1);
            c.S0 = b.ReadU32((uint)((c.SP + 112u) & 0xFFFFFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)((c.SP + 112u) & 0xFFFFFFFFu), c.S0);
            {
                uint _anchor = c.SP;
                c.SP = c.SP + 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)128, c.SP, _anchor);
            }
        }
    }
}
