/*
 * Updates one entry, chosen by the index in A0, in a table of 272-byte records, using the emulated
 * CPU registers in CpuContext and memory accessed through PSMemory. It turns a per-entry weight
 * into a step count of at most 8. If the entry's 16-byte-stride flag word is zero, it steps a
 * 16-bit position index forward or backward with wraparound. The direction comes from the sign of
 * a three-term fixedmult dot product and a sign word. It then copies a 12-byte record for the new
 * position into the entry and calls BWorldSm_FindClosestQuadRez. Saved registers S0–S5 and RA live
 * in a 48-byte stack frame and are restored on both paths.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using IMemory = RecompOne.Runtime.Memory.IMemory;
using RecompOne.Runtime.Memory;

using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Camera_SetSplineCam__Fi_Orig(CpuContext c, IMemory m)
    {
        // The cast makes typed reads and writes available; an IMemory that is not a PSMemory makes
        // the cast throw InvalidCastException.
        var b = (PSMemory)m;

        // t and u capture operand values before an instruction overwrites them, so the tracker
        // gets pre-update inputs even when the destination is also a source, as with V1 = V1 +
        // 2708.
        uint t = c.SP;
        uint u;

        // The frame keeps S0–S5 at offsets 16–36 and RA at 40; the epilogue reads them back from
        // the same offsets.
        c.SP = c.SP - 48;

        // When CpuTracking is set, each register step is mirrored to Pgxp using MIPS register
        // numbers: 29 is SP, 31 RA, 16–21 S0–S5, 2 V0, 4–7 A0–A3.
        if (CpuTracking) Addi(29, 29, (short)-48, c.SP, t);

        b.WriteU32(c.SP + 36, c.S5);
        if (CpuTracking) Sw(21, c.SP + 36, c.S5);
        // S5 keeps the entry index for the whole function because A0 is reused as scratch right
        // after.
        c.S5 = c.A0;
        if (CpuTracking) Move(21, 4, c.S5);
        c.V0 = 2148597760u;
        if (CpuTracking) Lui(2, c.V0);
        b.WriteU32(c.SP + 20, c.S1);
        if (CpuTracking) Sw(17, c.SP + 20, c.S1);
        t = c.V0;
        c.S1 = c.V0 + 1392;
        if (CpuTracking) Addi(17, 2, (short)1392, c.S1, t);
        t = c.S5;
        // A0 becomes index*16, the flag-table stride, and A1 becomes index*272 (17*16); for index
        // 2, A0 is 32, A1 is 544 and S4 is base+1392+544.
        c.A0 = c.S5 << 4;
        if (CpuTracking) Sll(4, 21, 4, c.A0, t);
        t = c.A0;
        u = c.S5;
        c.V0 = t + u;
        if (CpuTracking) Add(2, 4, 21, c.V0, t, u);
        t = c.V0;
        c.A1 = c.V0 << 4;
        if (CpuTracking) Sll(5, 2, 4, c.A1, t);
        b.WriteU32(c.SP + 32, c.S4);
        if (CpuTracking) Sw(20, c.SP + 32, c.S4);
        t = c.A1;
        u = c.S1;
        c.S4 = t + u;
        if (CpuTracking) Add(20, 5, 17, c.S4, t, u);
        c.V1 = 2148597760u;
        if (CpuTracking) Lui(3, c.V1);
        t = c.V1;
        c.V1 = c.V1 + 2708;
        if (CpuTracking) Addi(3, 3, (short)2708, c.V1, t);
        b.WriteU32(c.SP + 40, c.RA);
        if (CpuTracking) Sw(31, c.SP + 40, c.RA);
        b.WriteU32(c.SP + 28, c.S3);
        if (CpuTracking) Sw(19, c.SP + 28, c.S3);
        b.WriteU32(c.SP + 24, c.S2);
        if (CpuTracking) Sw(18, c.SP + 24, c.S2);
        b.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) Sw(16, c.SP + 16, c.S0);

        // The byte at S4+126 selects a word from the 4-byte-stride table at base+2708, and S3
        // takes the pointer stored at the start of the entry.
        c.V0 = b.ReadU8(c.S4 + 126);
        if (CpuTracking) Invalidate(2);
        c.S3 = b.ReadU32(c.S4);
        if (CpuTracking) Lw(19, c.S4, c.S3);
        t = c.V0;
        c.V0 = c.V0 << 2;
        if (CpuTracking) Sll(2, 2, 2, c.V0, t);
        t = c.V0;
        u = c.V1;
        c.V0 = t + u;
        if (CpuTracking) Add(2, 2, 3, c.V0, t, u);
        c.V0 = b.ReadU32(c.V0);
        if (CpuTracking) Lw(2, c.V0, c.V0);
        // The step is ((65536 - w)*15) >> 16, with *15 done as (x<<4) - x; w=0 gives 15, w=32768
        // gives 7, w=65536 gives 0.
        c.V1 = 65536u;
        if (CpuTracking) Lui(3, c.V1);
        t = c.V1;
        u = c.V0;
        c.V1 = t - u;
        if (CpuTracking) Sub(3, 3, 2, c.V1, t, u);
        t = c.V1;
        c.V0 = c.V1 << 4;
        if (CpuTracking) Sll(2, 3, 4, c.V0, t);
        t = c.V0;
        u = c.V1;
        c.V0 = t - u;
        if (CpuTracking) Sub(2, 2, 3, c.V0, t, u);
        t = c.V0;
        c.S2 = (uint)((int)c.V0 >> 16);
        if (CpuTracking) Sra(18, 2, 16, c.S2, t);
        t = c.S2;
        c.V1 = c.S2 + 1;
        if (CpuTracking) Addi(3, 18, (short)1, c.V1, t);
        t = c.V1;
        c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0);
        if (CpuTracking) Slti(2, 3, (short)9, c.V0, t);

        // A2 becomes S2+1, capped at 8 by a signed compare: w=0 gives 16, capped to 8; w=32768
        // gives 8; w=65536 gives 1.
        c.A2 = 8u;
        if (CpuTracking) Const(6, c.A2);
        if (c.V0 != 0)
        {
            c.A2 = c.V1;
            if (CpuTracking) Move(6, 3, c.A2);
        }

        // A nonzero word here skips every update and falls through to the epilogue, leaving the
        // entry unchanged.
        c.V0 = 2148663296u;
        if (CpuTracking) Lui(2, c.V0);
        t = c.V0;
        c.V0 = c.V0 - 31996;
        if (CpuTracking) Addi(2, 2, (short)-31996, c.V0, t);
        t = c.A0;
        u = c.V0;
        c.V0 = t + u;
        if (CpuTracking) Add(2, 4, 2, c.V0, t, u);
        c.V0 = b.ReadU32(c.V0);
        if (CpuTracking) Lw(2, c.V0, c.V0);

        c.S2 = c.A2;
        if (CpuTracking) Move(18, 6, c.S2);
        if (c.V0 == 0)
        {
            // S1 becomes S4+72, the first of three consecutive words multiplied below.
            t = c.S1;
            c.S1 = c.S1 + 72;
            if (CpuTracking) Addi(17, 17, (short)72, c.S1, t);
            t = c.A1;
            u = c.S1;
            c.S1 = t + u;
            if (CpuTracking) Add(17, 5, 17, c.S1, t, u);
            c.A0 = b.ReadU32(c.S1);
            if (CpuTracking) Lw(4, c.S1, c.A0);
            c.A1 = b.ReadU32(c.S3 + 348);
            if (CpuTracking) Lw(5, c.S3 + 348, c.A1);
            // RA is loaded with a constant as a call instruction would set it. The C# call still
            // returns straight to the next statement.
            c.RA = 2148020120u;
            if (CpuTracking) Const(31, c.RA);
            fixedmult(c, m);

            c.V1 = b.ReadU32(c.S4);
            if (CpuTracking) Lw(3, c.S4, c.V1);
            c.A0 = b.ReadU32(c.S1 + 4);
            if (CpuTracking) Lw(4, c.S1 + 4, c.A0);
            c.A1 = b.ReadU32(c.V1 + 352);
            if (CpuTracking) Lw(5, c.V1 + 352, c.A1);
            c.S0 = c.V0;
            if (CpuTracking) Move(16, 2, c.S0);
            c.RA = 2148020140u;
            if (CpuTracking) Const(31, c.RA);
            fixedmult(c, m);

            c.V1 = b.ReadU32(c.S4);
            if (CpuTracking) Lw(3, c.S4, c.V1);
            c.A0 = b.ReadU32(c.S1 + 8);
            if (CpuTracking) Lw(4, c.S1 + 8, c.A0);
            c.A1 = b.ReadU32(c.V1 + 356);
            if (CpuTracking) Lw(5, c.V1 + 356, c.A1);
            c.S1 = c.V0;
            if (CpuTracking) Move(17, 2, c.S1);
            c.RA = 2148020160u;
            if (CpuTracking) Const(31, c.RA);
            fixedmult(c, m);

            t = c.S0;
            u = c.S1;
            c.S0 = t + u;
            if (CpuTracking) Add(16, 16, 17, c.S0, t, u);
            t = c.S0;
            u = c.V0;
            c.S0 = t + u;
            if (CpuTracking) Add(16, 16, 2, c.S0, t, u);
            // A negative sum reverses the step, and a negative word at S3+1056 reverses it again,
            // so both negative means stepping forward.
            if ((int)c.S0 < 0)
            {
                t = c.S2;
                c.S2 = 0u - t;
                if (CpuTracking) Sub(18, 0, 18, c.S2, 0u, t);
            }
            c.V0 = b.ReadU32(c.S3 + 1056);
            if (CpuTracking) Lw(2, c.S3 + 1056, c.V0);
            if ((int)c.V0 < 0)
            {
                t = c.S2;
                c.S2 = 0u - t;
                if (CpuTracking) Sub(18, 0, 18, c.S2, 0u, t);
            }

            // Forward case: the position halfword at S3+8 plus the step is compared,
            // sign-extended, against the count word. If it reaches the count, the low halfword of
            // the count is subtracted, so position 98, step 5, count 100 gives 3. The result goes
            // to S4+140, not back to S3+8.
            if ((int)c.S2 >= 0)
            {
                // ReadU16 zero-extends, so the shift pair below sign-extends for the signed
                // compare. A1 uses the raw value, but only its low 16 bits are stored.
                c.V0 = b.ReadU16(c.S3 + 8);
                if (CpuTracking) Lh(2, c.S3 + 8, c.V0);
                c.V1 = 2148794368u;
                if (CpuTracking) Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 - 9540);
                if (CpuTracking) Lw(3, c.V1 - 9540, c.V1);
                t = c.V0;
                u = c.S2;
                c.A1 = t + u;
                if (CpuTracking) Add(5, 2, 18, c.A1, t, u);
                t = c.V0;
                c.V0 = c.V0 << 16;
                if (CpuTracking) Sll(2, 2, 16, c.V0, t);
                t = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (CpuTracking) Sra(2, 2, 16, c.V0, t);
                t = c.V0;
                u = c.S2;
                c.V0 = t + u;
                if (CpuTracking) Add(2, 2, 18, c.V0, t, u);
                t = c.V0;
                u = c.V1;
                c.V0 = (uint)((int)t < (int)u ? 1 : 0);
                if (CpuTracking) Slt(2, 2, 3, c.V0, t, u);

                c.A0 = c.A1;
                if (CpuTracking) Move(4, 5, c.A0);
                if (c.V0 == 0)
                {
                    c.V0 = 2148794368u;
                    if (CpuTracking) Lui(2, c.V0);
                    c.V0 = b.ReadU16(c.V0 - 9540);
                    if (CpuTracking) Lh(2, c.V0 - 9540, c.V0);
                    t = c.A1;
                    u = c.V0;
                    c.A0 = t - u;
                    if (CpuTracking) Sub(4, 5, 2, c.A0, t, u);
                }
                b.WriteU16(c.S4 + 140, (ushort)c.A0);
                if (CpuTracking) Sh(4, c.S4 + 140, c.A0);
            }
            else
            {
                // Backward case: position 2, step -5 gives -3, which is negative, so the count
                // halfword is added, giving 97 for a count of 100.
                c.V0 = b.ReadU16(c.S3 + 8);
                if (CpuTracking) Lh(2, c.S3 + 8, c.V0);
                t = c.V0;
                u = c.S2;
                c.A0 = t + u;
                if (CpuTracking) Add(4, 2, 18, c.A0, t, u);
                t = c.V0;
                c.V0 = c.V0 << 16;
                if (CpuTracking) Sll(2, 2, 16, c.V0, t);
                t = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (CpuTracking) Sra(2, 2, 16, c.V0, t);
                t = c.V0;
                u = c.S2;
                c.V0 = t + u;
                if (CpuTracking) Add(2, 2, 18, c.V0, t, u);

                c.V1 = c.A0;
                if (CpuTracking) Move(3, 4, c.V1);
                if ((int)c.V0 < 0)
                {
                    c.V0 = 2148794368u;
                    if (CpuTracking) Lui(2, c.V0);
                    c.V0 = b.ReadU16(c.V0 - 9540);
                    if (CpuTracking) Lh(2, c.V0 - 9540, c.V0);
                    t = c.V0;
                    u = c.A0;
                    c.V1 = t + u;
                    if (CpuTracking) Add(3, 2, 4, c.V1, t, u);
                }
                b.WriteU16(c.S4 + 140, (ushort)c.V1);
                if (CpuTracking) Sh(3, c.S4 + 140, c.V1);
            }

            // The entry address is rebuilt from S5: V1 ends as S4, A0 as S4+8 and A1 as S4+140.
            c.V0 = 2148597760u;
            if (CpuTracking) Lui(2, c.V0);
            t = c.V0;
            c.V0 = c.V0 + 1392;
            if (CpuTracking) Addi(2, 2, (short)1392, c.V0, t);
            t = c.S5;
            c.V1 = c.S5 << 4;
            if (CpuTracking) Sll(3, 21, 4, c.V1, t);
            t = c.V1;
            u = c.S5;
            c.V1 = t + u;
            if (CpuTracking) Add(3, 3, 21, c.V1, t, u);
            t = c.V1;
            c.V1 = c.V1 << 4;
            if (CpuTracking) Sll(3, 3, 4, c.V1, t);
            t = c.V0;
            c.A0 = c.V0 + 8;
            if (CpuTracking) Addi(4, 2, (short)8, c.A0, t);
            t = c.V1;
            u = c.A0;
            c.A0 = t + u;
            if (CpuTracking) Add(4, 3, 4, c.A0, t, u);
            t = c.V0;
            c.A1 = c.V0 + 140;
            if (CpuTracking) Addi(5, 2, (short)140, c.A1, t);
            t = c.V1;
            u = c.A1;
            c.A1 = t + u;
            if (CpuTracking) Add(5, 3, 5, c.A1, t, u);
            t = c.V1;
            u = c.V0;
            c.V1 = t + u;
            if (CpuTracking) Add(3, 3, 2, c.V1, t, u);
            // The new index is sign-extended and scaled by 32 into the table whose pointer is the
            // word at c.A2 - 9548. The first 12 bytes of that 32-byte slot are copied into
            // S4+8..S4+16.
            c.V0 = (uint)(short)b.ReadU16(c.V1 + 140);
            if (CpuTracking) Lh(2, c.V1 + 140, c.V0);
            c.A2 = 2148794368u;
            if (CpuTracking) Lui(6, c.A2);
            c.A2 = b.ReadU32(c.A2 - 9548);
            if (CpuTracking) Lw(6, c.A2 - 9548, c.A2);
            t = c.V0;
            c.V0 = c.V0 << 5;
            if (CpuTracking) Sll(2, 2, 5, c.V0, t);
            t = c.V0;
            u = c.A2;
            c.V0 = t + u;
            if (CpuTracking) Add(2, 2, 6, c.V0, t, u);
            c.A3 = b.ReadU32(c.V0);
            if (CpuTracking) Lw(7, c.V0, c.A3);
            c.T0 = b.ReadU32(c.V0 + 4);
            if (CpuTracking) Lw(8, c.V0 + 4, c.T0);
            c.T1 = b.ReadU32(c.V0 + 8);
            if (CpuTracking) Lw(9, c.V0 + 8, c.T1);
            b.WriteU32(c.V1 + 8, c.A3);
            if (CpuTracking) Sw(7, c.V1 + 8, c.A3);
            b.WriteU32(c.V1 + 12, c.T0);
            if (CpuTracking) Sw(8, c.V1 + 12, c.T0);
            b.WriteU32(c.V1 + 16, c.T1);
            if (CpuTracking) Sw(9, c.V1 + 16, c.T1);
            // The call receives A0 = S4+8 (the copied words), A1 = S4+140 (the new index) and A2 =
            // 1.
            c.A2 = 1u;
            if (CpuTracking) Const(6, c.A2);
            c.RA = 2148020416u;
            if (CpuTracking) Const(31, c.RA);
            BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, m);
        }

        // Saved registers are restored before SP is raised, so the frame is still valid while it
        // is read.
        c.RA = b.ReadU32(c.SP + 40);
        if (CpuTracking) Lw(31, c.SP + 40, c.RA);
        c.S5 = b.ReadU32(c.SP + 36);
        if (CpuTracking) Lw(21, c.SP + 36, c.S5);
        c.S4 = b.ReadU32(c.SP + 32);
        if (CpuTracking) Lw(20, c.SP + 32, c.S4);
        c.S3 = b.ReadU32(c.SP + 28);
        if (CpuTracking) Lw(19, c.SP + 28, c.S3);
        c.S2 = b.ReadU32(c.SP + 24);
        if (CpuTracking) Lw(18, c.SP + 24, c.S2);
        c.S1 = b.ReadU32(c.SP + 20);
        if (CpuTracking) Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16);
        if (CpuTracking) Lw(16, c.SP + 16, c.S0);

        t = c.SP;
        c.SP = c.SP + 48;

        if (CpuTracking) Addi(29, 29, (short)48, c.SP, t);
    }
}
