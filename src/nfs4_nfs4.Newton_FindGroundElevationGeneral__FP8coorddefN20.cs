/*
 * Computes a height value from three word triples in emulated memory. It takes the differences
 * between the first and third triples at offsets 0 and 8 and weights them by the words at offsets
 * 0 and 8 of the second triple. It negates that sum, scales it with either rdiv or fixedmult, and
 * adds the third triple's word at offset 4. All values pass through CpuContext registers and
 * PSMemory, and every step is mirrored to PgxpCpu while CPU tracking is on. Each public entry runs
 * a hook from its slot (959 or 960) if one is installed, otherwise its _Orig body.
 */
#pragma warning disable CS0162
#pragma warning disable CS9274

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;


public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(959)]
    public static void Newton_FindGroundElevationGeneral__FP8coorddefN20(CpuContext c, IMemory m)
    {
        // A non-null hook gets the same context and memory and the _Orig body is skipped entirely,
        // so the hook alone decides the registers the caller sees.
        var h = __HookSlots[959];
        if (h != null) { h(c, m); return; }
        Newton_FindGroundElevationGeneral__FP8coorddefN20_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Newton_FindGroundElevationGeneral__FP8coorddefN20_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // The old SP is kept so the tracker can relate the new SP to it. The 24-byte frame holds
        // S0 at SP+16 and RA at SP+20, and both are reloaded at the end before SP is released.
        uint ___phsp = c.SP;
        c.SP -= 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, ___phsp);
        // A0 is copied to T0 because A0 is reused below to accumulate the weighted sum.
        c.T0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
        mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        mem.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        // The word at A1+4 chooses the branch and, on the rdiv path, becomes rdiv's second
        // argument.
        c.A3 = mem.ReadU32(c.A1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A1 + 4u, c.A3);
        uint ____zero = (uint)0;
        c.V0 = (uint)40632; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)40632, c.V0, ____zero);
        uint ____sl = c.V0;
        uint ____sr = c.A3;
        // Signed compare: V0 is 0 when A3 <= 40632, which takes the rdiv path, and 1 otherwise,
        // which takes the table and fixedmult path. For example, 40632 gives 0 and 40633 gives 1.
        c.V0 = ((int)____sl < (int)____sr) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 7, c.V0, ____sl, ____sr);
        if ((int)(c.V0) == 0)
        {
            // S0 keeps the third pointer across the call so its word at offset 4 can be added
            // afterwards; this is why S0 was spilled to the frame.
            c.S0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            c.A2 = mem.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1, c.A2);
            // Adding 255 to a negative value before an arithmetic shift by 8 makes the shift round
            // toward zero, like a signed divide by 256. For example, -300 becomes -45, and -45 >>
            // 8 = -1, while -300 >> 8 alone gives -2.
            if ((int)(c.A2) < 0)
            {
                { uint ____src = c.A2; c.A2 = c.A2 + 255u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 255, c.A2, ____src); }
            }
            c.V1 = mem.ReadU32(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
            c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            { uint ____l = c.V1, ____r = c.V0; c.V0 = ____l - ____r;
              if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, ____l, ____r); }
            // The shift of A2 is identical on both paths; only the difference needs the rounding
            // adjustment when negative.
            if ((int)(c.V0) >= 0)
            {
                { uint ____v = c.A2; c.V1 = (uint)((int)c.A2 >> 8);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 6, 8, c.V1, ____v); }
            }
            else
            {
                { uint ____v = c.A2; c.V1 = (uint)((int)c.A2 >> 8);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 6, 8, c.V1, ____v); }
                { uint ____src = c.V0; c.V0 = c.V0 + 255u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, ____src); }
            }
            { uint ____v = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
              if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, ____v); }
            { uint ____l = c.V1, ____r = c.V0; long __p = (long)(int)____l * (long)(int)____r;
              c.LO = (uint)__p; c.HI = (uint)(__p >> 32);
              if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, ____l, ____r, true); }
            // This load overwrites the pointer in A1 with its own word at offset 8, so every read
            // through that pointer must happen before this line.
            c.A1 = mem.ReadU32(c.A1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 8u, c.A1);
            c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            if ((int)(c.A1) >= 0)
            {
                { uint ____l = 0u, ____r = c.T1; c.A0 = ____l - ____r;
                  if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 9, c.A0, ____l, ____r); }
            }
            else
            {
                { uint ____l = 0u, ____r = c.T1; c.A0 = ____l - ____r;
                  if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 9, c.A0, ____l, ____r); }
                { uint ____src = c.A1; c.A1 = c.A1 + 255u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 255, c.A1, ____src); }
            }
            // Same rounding and reduction as above, now on the words at offset 8 of the first and
            // third triples.
            c.V1 = mem.ReadU32(c.T0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 8u, c.V1);
            c.V0 = mem.ReadU32(c.S0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
            { uint ____l = c.V1, ____r = c.V0; c.V0 = ____l - ____r;
              if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, ____l, ____r); }
            if ((int)(c.V0) >= 0)
            {
                { uint ____v = c.A1; c.A1 = (uint)((int)c.A1 >> 8);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, ____v); }
            }
            else
            {
                { uint ____v = c.A1; c.A1 = (uint)((int)c.A1 >> 8);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, ____v); }
                { uint ____src = c.V0; c.V0 = c.V0 + 255u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, ____src); }
            }
            { uint ____v = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
              if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, ____v); }
            { uint ____l = c.A1, ____r = c.V0; long __p = (long)(int)____l * (long)(int)____r;
              c.LO = (uint)__p; c.HI = (uint)(__p >> 32);
              if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, ____l, ____r, true); }
            // A1 takes the word read from offset 4 of the second triple and becomes rdiv's second
            // argument, next to the sum in A0.
            c.A1 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
            c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            { uint ____l = c.A0, ____r = c.T1; c.A0 = ____l - ____r;
              if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 9, c.A0, ____l, ____r); }
            // RA is loaded with a fixed return address as part of the call; the caller's RA comes
            // back from the frame at the end.
            c.RA = (uint)0x800A077C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            rdiv(c, m);
        }
        else
        {
            c.S0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            c.A2 = mem.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1, c.A2);
            // The table index is (0x10000 - A3) >> 9. For example, A3 = 61440 gives 4096 >> 9 = 8,
            // which reads the word at byte offset 32 of the table.
            c.V0 = (uint)0x10000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint ____src = c.V0; uint ____val = c.A3; c.V0 = ____src - ____val;
              if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, ____src, ____val); }
            // The sign test on A2 only serves its rounding adjustment; the index shift is the same
            // on both paths.
            if ((int)(c.A2) >= 0)
            {
                { uint ____v = c.V0; c.A3 = (uint)((int)c.V0 >> 9);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 9, c.A3, ____v); }
            }
            else
            {
                { uint ____v = c.V0; c.A3 = (uint)((int)c.V0 >> 9);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 9, c.A3, ____v); }
                { uint ____src = c.A2; c.A2 = c.A2 + 255u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 255, c.A2, ____src); }
            }
            c.V1 = mem.ReadU32(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
            c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            { uint ____l = c.V1, ____r = c.V0; c.V0 = ____l - ____r;
              if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, ____l, ____r); }
            if ((int)(c.V0) >= 0)
            {
                { uint ____v = c.A2; c.V1 = (uint)((int)c.A2 >> 8);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 6, 8, c.V1, ____v); }
            }
            else
            {
                { uint ____v = c.A2; c.V1 = (uint)((int)c.A2 >> 8);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 6, 8, c.V1, ____v); }
                { uint ____src = c.V0; c.V0 = c.V0 + 255u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, ____src); }
            }
            { uint ____v = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
              if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, ____v); }
            { uint ____l = c.V1, ____r = c.V0; long __p = (long)(int)____l * (long)(int)____r;
              c.LO = (uint)__p; c.HI = (uint)(__p >> 32);
              if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, ____l, ____r, true); }
            // As in the other branch, this load replaces the pointer in A1, so it comes after the
            // read at offset 0.
            c.A1 = mem.ReadU32(c.A1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 8u, c.A1);
            c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            if ((int)(c.A1) >= 0)
            {
                { uint ____l = 0u, ____r = c.T1; c.A0 = ____l - ____r;
                  if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 9, c.A0, ____l, ____r); }
            }
            else
            {
                { uint ____l = 0u, ____r = c.T1; c.A0 = ____l - ____r;
                  if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 9, c.A0, ____l, ____r); }
                { uint ____src = c.A1; c.A1 = c.A1 + 255u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 255, c.A1, ____src); }
            }
            c.V1 = mem.ReadU32(c.T0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 8u, c.V1);
            c.V0 = mem.ReadU32(c.S0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
            { uint ____l = c.V1, ____r = c.V0; c.V0 = ____l - ____r;
              if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, ____l, ____r); }
            if ((int)(c.V0) >= 0)
            {
                { uint ____v = c.A1; c.A1 = (uint)((int)c.A1 >> 8);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, ____v); }
            }
            else
            {
                { uint ____v = c.A1; c.A1 = (uint)((int)c.A1 >> 8);
                  if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, ____v); }
                { uint ____src = c.V0; c.V0 = c.V0 + 255u;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, ____src); }
            }
            { uint ____v = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
              if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, ____v); }
            { uint ____l = c.A1, ____r = c.V0; long __p = (long)(int)____l * (long)(int)____r;
              c.LO = (uint)__p; c.HI = (uint)(__p >> 32);
              if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, ____l, ____r, true); }
            // The table base is built from a high half plus an added low part, and the index is
            // shifted left 2 because entries are 4-byte words.
            c.V1 = (uint)0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            { uint ____src = c.V1; c.V1 = c.V1 + 21204u;
              if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 21204, c.V1, ____src); }
            { uint ____v = c.A3; c.V0 = (c.A3 << 2);
              if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 2, c.V0, ____v); }
            { uint ____a = c.V0, ____b = c.V1; c.V0 = ____a + ____b;
              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ____a, ____b); }
            c.A1 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
            c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            { uint ____l = c.A0, ____r = c.T1; c.A0 = ____l - ____r;
              if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 9, c.A0, ____l, ____r); }
            // The return address is set before fixedmult, the same way as for rdiv on the other
            // path.
            c.RA = (uint)0x800A06F4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
        }
        // Both paths join here with the call's result in V0. Adding the third triple's word at
        // offset 4 gives the value returned in V0.
        c.V1 = mem.ReadU32(c.S0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
        { uint ____l = c.V0, ____r = c.V1; c.V0 = ____l + ____r;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ____l, ____r); }
        // RA, S0 and SP are restored in the reverse of the prologue, so the caller sees its own
        // saved registers again.
        c.RA = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        { uint ____phsp2 = c.SP; c.SP = c.SP + 24;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, ____phsp2); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(960)]
    public static void Newton_FindGroundElevationRough__FP8coorddefN20(CpuContext c, IMemory m)
    {
        // Same dispatch as slot 959: an installed hook replaces the body, and otherwise the Rough
        // _Orig method runs.
        var h = __HookSlots[960];
        if (h != null) { h(c, m); return; }
        Newton_FindGroundElevationRough__FP8coorddefN20_Orig(c, m);
    }
}
