/*
 * Computes the out-of-control forces for the car whose pointer arrives in A0, keeping that pointer
 * in S1 and the address of a global parameter block in S0 until S0 is reused for the longitudinal
 * force. CalcFutureLateralVel runs first, and its result waits in S5 for the speed-limit step at
 * the end. S4 records whether car[1364]*car[1380] was negative while car[1776] was not all ones.
 * Two values derived from car[1756], A1 and A2, are clamped in stages against block and car limits
 * and then turned into the forces S2 and S3, while S0 comes from CalcAcceleration or
 * CalcDeceleration, which also move the timer byte at car+1088. When S4 is set the three forces
 * are scaled down before being stored, and each Pgxp call mirrors the operation just before it, so
 * the pairs must stay together and in order.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
    /// <summary>
    /// Runs one out-of-control step for the car object in A0. It gets a future lateral velocity,
    /// clamps the lateral and forward forces against global and per-car limits, picks acceleration
    /// or deceleration and updates the slide timer byte at car+1088. It then writes the force
    /// components and speed limits back into the car.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AIPhysic_OutOfControlPhysics__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // m must be a PSMemory, or the cast throws.
        var mem = (PSMemory)m;
        // This opens a 48-byte frame. S0 to S5 and RA are saved here and restored before return
        // because callers expect them unchanged. Any new use of another S register needs its own
        // slot.
        uint ____SP = c.SP; c.SP = (uint)((c.SP - 48)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, ____SP);
        // S1 is saved first because the next step overwrites it with the car pointer. Its slot at
        // SP+20 is the one the epilogue reads back.
        mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // The car pointer is kept in S1 because A0 and the other argument registers are
        // overwritten by the calls below.
        c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        // RA must be saved because every call below loads c.RA with its own return address. The
        // epilogue restores it from SP+40.
        mem.WriteU32(c.SP + 40u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        // Each of S5 to S2 and S0 is written later in the body: S5 with the future lateral
        // velocity, S4 with the scaling flag, S2 and S3 with the forces, and S0 first with the
        // block address and then with the longitudinal force.
        mem.WriteU32(c.SP + 36u, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        mem.WriteU32(c.SP + 32u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        mem.WriteU32(c.SP + 28u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        mem.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // V0 takes car[1364], the first factor of the multiply that forms CalcFutureLateralVel's
        // second argument.
        c.V0 = mem.ReadU32(c.S1 + 1364u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1364u, c.V0);
        // S0 takes the upper half 0x80110000, and the global multiplier is read at S0-5936. S0
        // itself is moved down by 5936 a few lines later, so afterwards base[0] is that same
        // multiplier word and the other block fields are read as S0[n].
        c.S0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // car+1844 is cleared on every call, before anything else can read it.
        mem.WriteU32(c.S1 + 1844u, (uint)0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1844u, 0u);
        // The second argument to CalcFutureLateralVel is car[1364] times a global, keeping the low
        // 32 bits. A0 still holds the car pointer. The returned value is kept in S5 until the
        // limit step.
        c.A1 = mem.ReadU32(c.S0 - 5936u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 - 5936u, c.A1);
        { uint cmult1 = c.V0; uint cmult2 = c.A1; long cmult = (long)(int)cmult1 * (long)(int)cmult2; c.LO = (uint)cmult; c.HI = (uint)((ulong)cmult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, cmult1, cmult2, true); }
        // Only LO is kept, so the high half of the 64-bit product is dropped and a product outside
        // the int range wraps.
        c.A1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
        // S4 starts at 0 and can become 1 only on the negative-product branch below. It decides
        // whether the forces are scaled before they are stored.
        c.S4 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        // c.RA gets the address a jal at this site would leave, for a callee that saves or reads
        // RA.
        c.RA = 2147925064u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The future lateral velocity comes back in V0. Its sign is dropped later, when |S5| is
        // taken for the speed limit.
        AIWorld_CalcFutureLateralVel__FP8Car_tObji(c, m);
        // A0 and V1 are not preserved across the call, so car[1364] and car[1380] are read again
        // from the car.
        c.A0 = mem.ReadU32(c.S1 + 1364u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 1364u, c.A0);
        c.V1 = mem.ReadU32(c.S1 + 1380u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1380u, c.V1);
        { uint cmult1 = c.A0; uint cmult2 = c.V1; long cmult = (long)(int)cmult1 * (long)(int)cmult2; c.LO = (uint)cmult; c.HI = (uint)((ulong)cmult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, cmult1, cmult2, true); }
        // V1 is the low 32 bits of car[1364]*car[1380]. Only its sign matters here, and the same
        // product is formed again near the end for the limit choice.
        c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        // A non-negative product leaves S4 at 0, so no force scaling happens at the end.
        if (((int)c.V1 >= 0))
        {
            // The call result moves to S5 on both arms because V0 is reused right after.
            c.S5 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
        }
        else
        {
            // This is the same copy as on the other arm, made before V0 is reloaded.
            c.S5 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
            // NOR with zero gives ~car[1776], and 0 < ~car[1776] as unsigned holds unless
            // car[1776] is 0xFFFFFFFF. So car[1776] = 0xFFFFFFFF leaves S4 at 0, while car[1776] =
            // 5 gives ~5 > 0 and sets S4 to 1.
            c.V0 = mem.ReadU32(c.S1 + 1776u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1776u, c.V0);
            { uint x = 0; uint y = c.V0; c.V0 = (uint)~(x | y); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, x, y); }
            { uint acc = c.S4; uint add = c.V0; c.S4 = acc < add ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(20, 20, 2, c.S4, acc, add); }
        }
        // The global word at 0x80120000-3224 is copied unchanged into car+1864 on every call. It
        // is the word right after the one at -3228 that AIPhysic_Main compares with 1.
        c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 3224u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224u, c.V0);
        { uint torig = c.S0; c.S0 = (uint)((c.S0 - 5936)); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(-5936)), c.S0, torig); }
        mem.WriteU32(c.S1 + 1864u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1864u, c.V0);
        // S0 now holds the block address. S0[80] is fixedmult's second argument and 128 is its
        // first.
        c.A1 = mem.ReadU32(c.S0 + 80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 80u, c.A1);
        // fixedmult(128, S0[80]) is negated and multiplied by car[1756] below, then clamped to
        // ±S0[84].
        c.A0 = 128u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147925136u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // fixedmult's result comes back in V0 and is the second factor of the multiply with
        // -car[1756].
        fixedmult(c, m);
        // -car[1756] is formed as 0 - x, so int.MinValue stays int.MinValue.
        c.V1 = mem.ReadU32(c.S1 + 1756u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1756u, c.V1);
        { uint x = 0; uint y = c.V1; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, x, y); }
        { uint cmult1 = c.V1; uint cmult2 = c.V0; long cmult = (long)(int)cmult1 * (long)(int)cmult2; c.LO = (uint)cmult; c.HI = (uint)((ulong)cmult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, cmult1, cmult2, true); }
        // The upper bound S0[84] is loaded before the product is taken from LO. Neither step
        // writes LO.
        c.V1 = mem.ReadU32(c.S0 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 84u, c.V1);
        // A1 is the low 32 bits of -car[1756] times the fixedmult result.
        c.A1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
        { uint lhs = c.A1; uint rhs = c.V1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, lhs, rhs); }
        // A1 = min(A1, S0[84]). The next compare turns this into a clamp to ±S0[84].
        if ((c.V0 != 0))
        {
            // This runs only when A1 < S0[84]. Otherwise V1 keeps S0[84] as the clamped value.
            c.V1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
        }
        // S0[84] is read again to form the lower bound -S0[84].
        c.V0 = mem.ReadU32(c.S0 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 84u, c.V0);
        c.A1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
        { uint x = 0; uint y = c.V0; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, x, y); }
        { uint lhs = c.V1; uint rhs = c.A1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, lhs, rhs); }
        // If -S0[84] < A1 the value stands, and otherwise it is raised to -S0[84]. With S0[84] =
        // 1000 and A1 = -1500, the min leaves -1500 and this max gives -1000.
        if ((c.V0 != 0))
        {
            c.V1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
        }
        // A1 now holds the clamped value and keeps it until the speed-scaled clamp.
        c.A1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
        // Negative values get +255 before the arithmetic shift by 8, so the division by 256 rounds
        // toward zero. For example, -300 becomes -45, which shifts to -1, while a plain shift of
        // -300 would give -2.
        if (((int)c.A1 >= 0))
        {
            // A non-negative value shifts with no bias.
            c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        }
        else
        {
            // V0 is set to A1 here and replaced by A1 + 255 on the next line.
            c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            { uint torig = c.A1; c.V0 = (uint)((c.A1 + 255)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, unchecked((short)255), c.V0, torig); }
        }
        // The bound S0[68] is loaded into A0 first. A2 then becomes (A1/256)*5 shifted left by 9,
        // which is 2560 times the quotient: A1 = 1024 gives 4, then 20, then 10240.
        c.A0 = mem.ReadU32(c.S0 + 68u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 68u, c.A0);
        { uint tsrav = c.V0; c.V0 = (uint)(((int)c.V0 >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tsrav); }
        { uint tsll = c.V0; c.V1 = (uint)((c.V0 << 2)); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, tsll); }
        { uint lhs = c.V1; uint rhs = c.V0; c.V1 = (uint)((lhs + rhs)); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
        { uint tsll = c.V1; c.A2 = (uint)((c.V1 << 9)); if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 3, 9, c.A2, tsll); }
        { uint lhs = c.A2; uint rhs = c.A0; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 4, c.V0, lhs, rhs); }
        // A2 is clamped to ±S0[68], then again to ±car[1384].
        if ((c.V0 != 0))
        {
            // A0 takes A2 only when A2 < S0[68], giving min(A2, S0[68]).
            c.A0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
        }
        c.V0 = mem.ReadU32(c.S0 + 68u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 68u, c.V0);
        c.A2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        { uint x = 0; uint y = c.V0; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, x, y); }
        { uint lhs = c.V1; uint rhs = c.A2; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, lhs, rhs); }
        // If -S0[68] < A2, A2 stands. Otherwise V1 keeps -S0[68].
        if ((c.V0 != 0))
        {
            c.V1 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
        }
        // The per-car bound car[1384] is applied after the block bound. When both bounds are
        // positive, the result lies within both.
        c.A0 = mem.ReadU32(c.S1 + 1384u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 1384u, c.A0);
        c.A2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
        { uint lhs = c.A2; uint rhs = c.A0; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 4, c.V0, lhs, rhs); }
        // This gives min(A2, car[1384]).
        if ((c.V0 != 0))
        {
            c.A0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
        }
        // A3 keeps car[1384] because the speed-scaled limits below use it as their scale factor.
        c.A3 = mem.ReadU32(c.S1 + 1384u); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 1384u, c.A3);
        c.A2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        { uint x = 0; uint y = c.A3; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 7, c.V1, x, y); }
        { uint lhs = c.V1; uint rhs = c.A2; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, lhs, rhs); }
        // This is the max with -car[1384]. Afterwards A2 holds the value used when car[1380] is
        // outside the speed window.
        if ((c.V0 != 0))
        {
            c.V1 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
        }
        c.A2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
        // A0 = S0[96] is the half-width of the speed window, and V1 = car[1380] is the value
        // tested against it.
        c.A0 = mem.ReadU32(c.S0 + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 96u, c.A0);
        c.V1 = mem.ReadU32(c.S1 + 1380u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1380u, c.V1);
        { uint x = 0; uint y = c.A0; c.V0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 4, c.V0, x, y); }
        { uint lhs = c.V0; uint rhs = c.V1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
        // The speed-scaled limits below are applied only when car[1380] lies strictly between
        // -S0[96] and S0[96]. Outside that window, A2 and A1 keep the clamps from above.
        if ((c.V0 == 0))
        {
            { uint lhs = c.V1; uint rhs = c.A0; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs); }
        }
        else
        {
            { uint lhs = c.V1; uint rhs = c.A0; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs); }
            // car[1380] < S0[96] completes the strict window test. The earlier compare was -S0[96]
            // < car[1380].
            if ((c.V0 != 0))
            {
                // car[1384] is divided by 256 toward zero into T0. T0 serves both speed-scaled
                // limits.
                if (((int)c.A3 >= 0))
                {
                    c.V1 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
                }
                else
                {
                    // A negative car[1384] gets the +255 bias before the shift.
                    c.V1 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
                    { uint torig = c.A3; c.V1 = (uint)((c.A3 + 255)); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 7, unchecked((short)255), c.V1, torig); }
                }
                // S0[100] is divided by 256 the same way, and the two rounded quotients are
                // multiplied.
                c.V0 = mem.ReadU32(c.S0 + 100u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
                if (((int)c.V0 >= 0))
                {
                    { uint tsrav = c.V1; c.T0 = (uint)(((int)c.V1 >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 3, 8, c.T0, tsrav); }
                }
                else
                {
                    { uint tsrav = c.V1; c.T0 = (uint)(((int)c.V1 >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 3, 8, c.T0, tsrav); }
                    { uint torig = c.V0; c.V0 = (uint)((c.V0 + 255)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, torig); }
                }
                { uint tsrav = c.V0; c.V0 = (uint)(((int)c.V0 >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tsrav); }
                { uint cmult1 = c.T0; uint cmult2 = c.V0; long cmult = (long)(int)cmult1 * (long)(int)cmult2; c.LO = (uint)cmult; c.HI = (uint)((ulong)cmult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 2, c.HI, c.LO, cmult1, cmult2, true); }
                // The limit is the low 32 bits of (car[1384]/256)*(S0[100]/256), made non-negative
                // next. For car[1384] = 512 and S0[100] = 768 it is 2*3 = 6.
                c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                // Negating int.MinValue leaves it negative, so it then acts as a negative bound in
                // the compares below.
                if (((int)c.V1 < 0))
                {
                    { uint x = 0; uint y = c.V1; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, x, y); }
                }
                { uint lhs = c.A2; uint rhs = c.V1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, lhs, rhs); }
                // A2 = min(A2, |limit|). The following max with -|limit| completes a clamp to
                // ±|limit|.
                if ((c.V0 == 0))
                {
                    // When A2 is not below the limit, A0 takes the limit.
                    c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                }
                else
                {
                    // A0 first takes the limit and is then overwritten with A2, so this arm keeps
                    // A2.
                    c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                    c.A0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                }
                // A2 now holds min(A2, |limit|).
                c.A2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
                { uint x = 0; uint y = c.V1; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, x, y); }
                { uint lhs = c.V1; uint rhs = c.A2; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, lhs, rhs); }
                // This is the max with -|limit|.
                if ((c.V0 != 0))
                {
                    c.V1 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                }
                // S0[104] gets the same toward-zero division. T0 still holds car[1384]/256 from
                // above, so only the block scale changes.
                c.V0 = mem.ReadU32(c.S0 + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 104u, c.V0);
                if (((int)c.V0 >= 0))
                {
                    // A2 receives its clamped value on both arms, before V0 is rebiased.
                    c.A2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                }
                else
                {
                    c.A2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                    { uint torig = c.V0; c.V0 = (uint)((c.V0 + 255)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, torig); }
                }
                { uint tsrav = c.V0; c.V0 = (uint)(((int)c.V0 >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tsrav); }
                { uint cmult1 = c.T0; uint cmult2 = c.V0; long cmult = (long)(int)cmult1 * (long)(int)cmult2; c.LO = (uint)cmult; c.HI = (uint)((ulong)cmult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 2, c.HI, c.LO, cmult1, cmult2, true); }
                // This limit for A1 is also made non-negative before the clamp.
                c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                if (((int)c.V1 < 0))
                {
                    { uint x = 0; uint y = c.V1; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, x, y); }
                }
                { uint lhs = c.A1; uint rhs = c.V1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, lhs, rhs); }
                // The same clamp is applied to A1, using S0[104] scaled by car[1384]/256 instead
                // of S0[100].
                if ((c.V0 == 0))
                {
                    // When A1 is not below the limit, A0 takes the limit.
                    c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                }
                else
                {
                    c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                    // This overwrite keeps A1 on this arm.
                    c.A0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                }
                c.A1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                { uint x = 0; uint y = c.V1; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, x, y); }
                { uint lhs = c.V1; uint rhs = c.A1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, lhs, rhs); }
                // This is the max with -|limit|, which completes the clamp of A1.
                if ((c.V0 != 0))
                {
                    c.V1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                }
                // A1 leaves the window block clamped to ±|limit|.
                c.A1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            }
        }
        // car[1872] is compared with the constant 2 loaded next.
        c.V1 = mem.ReadU32(c.S1 + 1872u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1872u, c.V1);
        // V0 = 2 serves as both the compare value and the shift count, so the shift below is A1 <<
        // 2. For A1 = 100 and car[1872] = 2, A1 becomes 100 + 400 = 500.
        c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // When car[1872] is 2, A1 becomes A1 + (A1<<2) = 5*A1. Otherwise A1 is unchanged.
        if ((c.V1 != c.V0))
        {
            { uint tsllv = c.V0; uint trt = c.A1; c.V0 = (uint)((trt << ((int)tsllv & 31))); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, (int)tsllv & 31, c.V0, trt); }
        }
        else
        {
            { uint tsllv = c.V0; uint trt = c.A1; c.V0 = (uint)((trt << ((int)tsllv & 31))); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, (int)tsllv & 31, c.V0, trt); }
            { uint lhs = c.A1; uint rhs = c.V0; c.A1 = (uint)((lhs + rhs)); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs); }
        }
        // The lateral force is (car[1064] - A1)/256 times base[88]/256, negated, then clamped to
        // ±car[1836].
        c.V0 = mem.ReadU32(c.S1 + 1064u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1064u, c.V0);
        { uint x = c.V0; uint y = c.A1; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 5, c.V1, x, y); }
        // car[1064] - A1 is divided by 256 toward zero, with the +255 bias applied only to a
        // negative difference.
        if (((int)c.V1 >= 0))
        {
            // V0 takes the block's upper half on both arms, to rebuild the block address in A1.
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint torig = c.V1; c.V1 = (uint)((c.V1 + 255)); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, torig); }
        }
        // A1 is reused as the global base again, because the force value it held has been folded
        // into V1.
        c.A1 = c.V0 - 5936u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)(-5936)), c.A1, c.V0);
        // A1 and S0 hold the same block address here, and base[88] is read through A1.
        c.V0 = mem.ReadU32(c.A1 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 88u, c.V0);
        // A negative base[88] gets the same +255 bias before its shift.
        if (((int)c.V0 >= 0))
        {
            { uint tsrav = c.V1; c.V1 = (uint)(((int)c.V1 >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tsrav); }
        }
        else
        {
            { uint tsrav = c.V1; c.V1 = (uint)(((int)c.V1 >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tsrav); }
            { uint torig = c.V0; c.V0 = (uint)((c.V0 + 255)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, torig); }
        }
        { uint tsrav = c.V0; c.V0 = (uint)(((int)c.V0 >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tsrav); }
        { uint cmult1 = c.V1; uint cmult2 = c.V0; long cmult = (long)(int)cmult1 * (long)(int)cmult2; c.LO = (uint)cmult; c.HI = (uint)((ulong)cmult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, cmult1, cmult2, true); }
        // The absolute value of car[1380] is compared with 18<<16 = 1179648, which is loaded next.
        c.V1 = mem.ReadU32(c.S1 + 1380u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1380u, c.V1);
        c.V0 = 1179648u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // int.MinValue stays negative after negation, so it never counts as above the threshold.
        if (((int)c.V1 < 0))
        {
            { uint x = 0; uint y = c.V1; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, x, y); }
        }
        { uint lhs = c.V0; uint rhs = c.V1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
        // LO still holds the product from the multiply above, because the load and compare in
        // between do not write LO.
        c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        // Above 18<<16 in absolute car[1380], the negated lateral force is halved. Adding the sign
        // bit first makes the halving round toward zero: -7 gives -6>>1 = -3.
        if ((c.V0 == 0))
        {
            { uint x = 0; uint y = c.T1; c.S2 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 0, 9, c.S2, x, y); }
        }
        else
        {
            { uint x = 0; uint y = c.T1; c.S2 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 0, 9, c.S2, x, y); }
            { uint tsrl = c.S2; c.V0 = tsrl >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 18, 31, c.V0, tsrl); }
            { uint lhs = c.S2; uint rhs = c.V0; c.V0 = (uint)((lhs + rhs)); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs); }
            { uint tsrav = c.V0; c.S2 = (uint)(((int)c.V0 >> 1)); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 1, c.S2, tsrav); }
        }
        // Clamp S2 to ±car[1836], first with min, then with max.
        c.V1 = mem.ReadU32(c.S1 + 1836u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1836u, c.V1);
        { uint lhs = c.S2; uint rhs = c.V1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 3, c.V0, lhs, rhs); }
        // This gives min(S2, car[1836]).
        if ((c.V0 != 0))
        {
            c.V1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 18, c.V1);
        }
        // S2 takes the min result, and -car[1836] is formed as the lower bound.
        c.V0 = mem.ReadU32(c.S1 + 1836u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1836u, c.V0);
        c.S2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
        { uint x = 0; uint y = c.V0; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, x, y); }
        { uint lhs = c.V1; uint rhs = c.S2; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 18, c.V0, lhs, rhs); }
        // This is the max with -car[1836].
        if ((c.V0 != 0))
        {
            c.V1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 18, c.V1);
        }
        // The other force is (car[1048] - A2)/256 times base[72]/256, negated, then clamped to
        // ±car[1832] into S3.
        c.V0 = mem.ReadU32(c.S1 + 1048u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1048u, c.V0);
        { uint x = c.V0; uint y = c.A2; c.V0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, x, y); }
        // The sign of car[1048] - A2 decides the +255 bias. S2 takes the clamped lateral force on
        // both arms.
        if (((int)c.V0 >= 0))
        {
            c.S2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
        }
        else
        {
            c.S2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
            { uint torig = c.V0; c.V0 = (uint)((c.V0 + 255)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, torig); }
        }
        // base[72] is read through A1, which still holds the block address.
        c.A0 = mem.ReadU32(c.A1 + 72u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 72u, c.A0);
        // A negative base[72] is biased before its shift, as with base[88].
        if (((int)c.A0 >= 0))
        {
            { uint tsrav = c.V0; c.V1 = (uint)(((int)c.V0 >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 8, c.V1, tsrav); }
        }
        else
        {
            { uint tsrav = c.V0; c.V1 = (uint)(((int)c.V0 >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 8, c.V1, tsrav); }
            { uint torig = c.A0; c.A0 = (uint)((c.A0 + 255)); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)255), c.A0, torig); }
        }
        { uint tsrav = c.A0; c.V0 = (uint)(((int)c.A0 >> 8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, tsrav); }
        { uint cmult1 = c.V1; uint cmult2 = c.V0; long cmult = (long)(int)cmult1 * (long)(int)cmult2; c.LO = (uint)cmult; c.HI = (uint)((ulong)cmult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, cmult1, cmult2, true); }
        // The bound car[1832] is loaded before T1 is taken from LO.
        c.V1 = mem.ReadU32(c.S1 + 1832u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1832u, c.V1);
        // T1 is the low 32 bits of the product of the two quotients, and S3 starts as its
        // negation.
        c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        { uint x = 0; uint y = c.T1; c.S3 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 0, 9, c.S3, x, y); }
        { uint lhs = c.S3; uint rhs = c.V1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 3, c.V0, lhs, rhs); }
        // This gives min(S3, car[1832]).
        if ((c.V0 != 0))
        {
            c.V1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 19, c.V1);
        }
        c.V0 = mem.ReadU32(c.S1 + 1832u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1832u, c.V0);
        c.S3 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
        { uint x = 0; uint y = c.V0; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, x, y); }
        { uint lhs = c.V1; uint rhs = c.S3; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 19, c.V0, lhs, rhs); }
        // This is the max with -car[1832].
        if ((c.V0 != 0))
        {
            c.V1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 19, c.V1);
        }
        // S3 holds the clamped second force until the final scaling.
        c.S3 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
        // V1 = 0xFFFFFFFF is the compare value for car[1776]. Unless the fixed target is chosen,
        // it is replaced by the computed target.
        c.V1 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = mem.ReadU32(c.S1 + 1776u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1776u, c.V0);
        // A0 = car[1056] is not touched by the target calculation and is used by the window tests
        // below.
        c.A0 = mem.ReadU32(c.S1 + 1056u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 1056u, c.A0);
        // useFixedTarget ends true only when all four tests below pass.
        bool useFixedTarget = false;
        // The fixed target -base[96] is used only when car[1776] is all ones and car[1800],
        // car[1804] and car[1808] are all zero. Any other case computes the target from three car
        // fields.
        if ((c.V0 == c.V1))
        {
            c.V0 = mem.ReadU32(c.S1 + 1800u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1800u, c.V0);
            if ((c.V0 == 0))
            {
                c.V0 = mem.ReadU32(c.S1 + 1804u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1804u, c.V0);
                if ((c.V0 == 0))
                {
                    c.V0 = mem.ReadU32(c.S1 + 1808u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1808u, c.V0);
                    if ((c.V0 == 0))
                    {
                        // The fixed target is base[96] negated, the same word that bounded the
                        // speed window earlier.
                        c.V0 = mem.ReadU32(c.A1 + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 96u, c.V0);
                        { uint x = 0; uint y = c.V0; c.V1 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, x, y); }
                        useFixedTarget = true;
                    }
                }
            }
        }
        if (!useFixedTarget)
        {
            // V1 = car[1372]*car[1364]*car[1776], keeping only the low 32 bits of each multiply,
            // so large factors wrap.
            c.V1 = mem.ReadU32(c.S1 + 1372u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1372u, c.V1);
            c.V0 = mem.ReadU32(c.S1 + 1364u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1364u, c.V0);
            { uint cmult1 = c.V1; uint cmult2 = c.V0; long cmult = (long)(int)cmult1 * (long)(int)cmult2; c.LO = (uint)cmult; c.HI = (uint)((ulong)cmult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, cmult1, cmult2, true); }
            c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            c.V0 = mem.ReadU32(c.S1 + 1776u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1776u, c.V0);
            { uint cmult1 = c.V1; uint cmult2 = c.V0; long cmult = (long)(int)cmult1 * (long)(int)cmult2; c.LO = (uint)cmult; c.HI = (uint)((ulong)cmult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, cmult1, cmult2, true); }
            // V1 is the target. For car[1372] = 2, car[1364] = 3 and car[1776] = 0xFFFFFFFF (-1),
            // it is -6.
            c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        }
        // A nonzero car[632] skips the acceleration window, so only the deceleration path can run.
        c.V0 = mem.ReadU32(c.S1 + 632u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 632u, c.V0);
        // accelerationDone is set only after CalcAcceleration runs. Otherwise the deceleration
        // block runs.
        bool accelerationDone = false;
        if ((c.V0 == 0))
        {
            bool checkAcceleration;
            // For a negative target, acceleration is considered when V1 <= car[1056] <= 2<<16. For
            // a non-negative target, it is considered when -(2<<16) <= car[1056] <= V1.
            if (((int)c.V1 < 0))
            {
                // On this arm V0 is overwritten by the next compare, so -(2<<16) plays no part for
                // a negative target.
                c.V0 = 4294836224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { uint lhs = c.A0; uint rhs = c.V1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs); }
                // car[1056] < V1 fails the window.
                if ((c.V0 != 0))
                {
                    c.V0 = 131072u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    checkAcceleration = false;
                }
                else
                {
                    c.V0 = 131072u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    { uint lhs = c.V0; uint rhs = c.A0; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs); }
                    // The window passes when car[1056] <= 2<<16.
                    checkAcceleration = c.V0 == 0;
                }
            }
            else
            {
                // Here V0 = 0xFFFE0000 = -(2<<16) is the lower bound. For a target of 50000,
                // car[1056] = 30000 passes both compares, while car[1056] = 60000 fails the upper
                // one.
                c.V0 = 4294836224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { uint lhs = c.A0; uint rhs = c.V0; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs); }
                if ((c.V0 != 0))
                {
                    { uint lhs = c.V1; uint rhs = c.A0; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs); }
                    checkAcceleration = false;
                }
                else
                {
                    { uint lhs = c.V1; uint rhs = c.A0; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs); }
                    checkAcceleration = c.V0 == 0;
                }
            }
            if (checkAcceleration)
            {
                // car[1360] and car[1364] are loaded for the equality test.
                c.V1 = mem.ReadU32(c.S1 + 1360u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1360u, c.V1);
                c.V0 = mem.ReadU32(c.S1 + 1364u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1364u, c.V0);
                // CalcAcceleration runs only when car[1360] equals car[1364]. Otherwise, and
                // whenever the window test fails, control falls through to the deceleration path.
                if ((c.V1 == c.V0))
                {
                    // CalcAcceleration gets the car in A0 and car[1056] in A1. car[1056] is read
                    // again because A1 held the block address.
                    c.A1 = mem.ReadU32(c.S1 + 1056u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 1056u, c.A1);
                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 2147926068u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AIPhysic_CalcAcceleration__FP8Car_tObji(c, m);
                    // The acceleration result in V0 is multiplied by car[1776], and the low 32
                    // bits become S0 below.
                    c.A0 = mem.ReadU32(c.S1 + 1776u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 1776u, c.A0);
                    { uint cmult1 = c.V0; uint cmult2 = c.A0; long cmult = (long)(int)cmult1 * (long)(int)cmult2; c.LO = (uint)cmult; c.HI = (uint)((ulong)cmult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, cmult1, cmult2, true); }
                    // The timer byte load has no tracked source, so register 5 is invalidated.
                    c.A1 = mem.ReadU8(c.S1 + 1088u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    // The word at GP+80 is compared signed with the timer byte. The subtraction
                    // below uses the byte at the same address.
                    c.V1 = mem.ReadU32(c.GP + 80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 80u, c.V1);
                    { uint lhs = c.V1; uint rhs = c.A1; c.V1 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 5, c.V1, lhs, rhs); }
                    c.S0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                    // If the word is below the timer, the timer drops by the step, and otherwise
                    // it is set to 0. With a step of 3, a timer of 10 becomes 7 and a timer of 2
                    // becomes 0.
                    if ((c.V1 != 0))
                    {
                        c.V0 = mem.ReadU8(c.GP + 80u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        { uint lhs = c.A1; uint rhs = c.V0; c.V0 = (uint)((lhs - rhs)); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, lhs, rhs); }
                        // Only the low byte of the difference is stored.
                        mem.WriteU8(c.S1 + 1088u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1088u, c.V0);
                    }
                    else
                    {
                        mem.WriteU8(c.S1 + 1088u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1088u, 0u);
                    }
                    // The timer is read back to test for zero.
                    c.V0 = mem.ReadU8(c.S1 + 1088u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if ((c.V0 == 0))
                    {
                        mem.WriteU8(c.S1 + 1085u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1085u, 0u);
                    }
                    accelerationDone = true;
                }
            }
        }
        // This block runs when car[632] is nonzero, when the window test fails, or when car[1360]
        // differs from car[1364].
        if (!accelerationDone)
        {
            c.V0 = mem.ReadU32(c.S1 + 1056u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1056u, c.V0);
            if (((int)c.V0 < 0))
            {
                { uint x = 0; uint y = c.V0; c.V0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, x, y); }
            }
            // After negation, |car[1056]| <= 0 holds for zero, and also for int.MinValue, which
            // negates to itself. Both leave S0 at 0 and skip the deceleration call and the timer
            // update.
            if (((int)c.V0 <= 0))
            {
                // S0 = 0 is the longitudinal force when |car[1056]| is not positive.
                c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            else
            {
                c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                // CalcDeceleration takes the car in A0, and its result is negated into S0
                // afterwards.
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2147926192u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AIPhysic_CalcDeceleration__FP8Car_tObj(c, m);
                { uint x = 0; uint y = c.V0; c.S0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 2, c.S0, x, y); }
                // The timer grows by four times the GP+80 word, so a timer of 10 with a step of 3
                // gives 22.
                c.V0 = mem.ReadU32(c.GP + 80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 80u, c.V0);
                // The byte load has no tracked source, so register 3 is invalidated.
                c.V1 = mem.ReadU8(c.S1 + 1088u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                { uint tsll = c.V0; c.V0 = (uint)((c.V0 << 2)); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tsll); }
                { uint lhs = c.V1; uint rhs = c.V0; c.V1 = (uint)((lhs + rhs)); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
                { uint tslti = c.V1; c.V0 = ((int)c.V1 < 255) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)255), c.V0, tslti); }
                // A sum of 255 or more is capped at 255. For example, a timer of 250 with a step
                // of 3 gives 262, which is stored as 255.
                if ((c.V0 == 0))
                {
                    // V0 = 255 is loaded on both arms, but only this arm stores it.
                    c.V0 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S1 + 1088u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1088u, c.V0);
                }
                else
                {
                    c.V0 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Below 255, the sum is stored as its low byte.
                    mem.WriteU8(c.S1 + 1088u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1088u, c.V1);
                }
                // The stored timer is read back for the threshold test.
                c.V0 = mem.ReadU8(c.S1 + 1088u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                { uint tsltiu = c.V0; c.V0 = (c.V0 < 4u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)4, c.V0, tsltiu); }
                // car[1085] is set to 1 once the timer reaches 4 and is cleared only when the
                // timer drops back to 0 in the acceleration path. Values from 1 to 3 leave it
                // unchanged.
                if ((c.V0 != 0))
                {
                    c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S1 + 1085u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 1085u, c.V0);
                }
                // car[1056] is read again for its sign.
                c.V0 = mem.ReadU32(c.S1 + 1056u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1056u, c.V0);
                // CalcDeceleration's result was negated above. This flips it again when car[1056]
                // is negative, so S0 always opposes the sign of car[1056].
                if (((int)c.V0 < 0))
                {
                    { uint x = 0; uint y = c.S0; c.S0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, x, y); }
                }
            }
        }
        // With S4 = 0, S2, S0 and S3 are stored unscaled. The constant loaded in this branch is
        // not used afterwards.
        if ((c.S4 == 0))
        {
            c.A0 = 4293591040u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            // A0 = 0xFFEBFFFF = -1310721 and V1 = 0x1DFFFE = 1966078 form one unsigned range test.
            // car[1384] - 1310721 <= 1966078 holds only for 1310721 <= car[1384] <= 3276799, which
            // is (20<<16) < car[1384] < (50<<16). Below the lower end the subtraction wraps to a
            // large unsigned value and fails.
            c.A0 = 4293591040u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            { uint torig = c.A0; c.A0 = (uint)((c.A0 | 65535)); if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)65535), c.A0, torig); }
            c.V1 = 1900544u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU32(c.S1 + 1384u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1384u, c.V0);
            { uint torig = c.V1; c.V1 = (uint)((c.V1 | 65534)); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)65534), c.V1, torig); }
            { uint lhs = c.V0; uint rhs = c.A0; c.V0 = (uint)((lhs + rhs)); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs); }
            { uint lhs = c.V1; uint rhs = c.V0; c.V1 = ((lhs < rhs) ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 2, c.V1, lhs, rhs); }
            // V1 == 0 means car[1384] is inside the range. For example, car[1384] = 30<<16 =
            // 1966080 gives 655359, which is within it.
            if ((c.V1 == 0))
            {
                // Inside the range, both S2 and S0 are divided by 4 with rounding toward zero (+3
                // before >>2). Outside it, S2 is scaled by 0xC000 through fixedmult and S0 by
                // about 0.75.
                if (((int)c.S2 >= 0))
                {
                    c.V0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                }
                else
                {
                    // A negative S2 gets +3 before >>2: -5 becomes -2, which shifts to -1,
                    // matching -5/4 rounded toward zero.
                    c.V0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                    { uint torig = c.S2; c.V0 = (uint)((c.S2 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, unchecked((short)3), c.V0, torig); }
                }
                { uint tsrav = c.V0; c.S2 = (uint)(((int)c.V0 >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 2, c.S2, tsrav); }
                if (((int)c.S0 >= 0))
                {
                    c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                }
                else
                {
                    // The same +3 bias applies to a negative S0.
                    c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    { uint torig = c.S0; c.V0 = (uint)((c.S0 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)3), c.V0, torig); }
                }
                { uint tsrav = c.V0; c.S0 = (uint)(((int)c.V0 >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 2, c.S0, tsrav); }
            }
            else
            {
                // Outside the range, S2 goes through fixedmult with 0xC000 as the second argument.
                c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                { uint tori = 0u; c.A1 = 49152u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, unchecked((ushort)49152), c.A1, tori); }
                c.RA = 2147926368u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                // S2 takes fixedmult's result.
                c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                // V1 = S0 is the input to >>2 for a non-negative S0. A negative S0 replaces it
                // with S0 + 3.
                c.V1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                { uint tsrl = c.S0; c.V0 = tsrl >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 31, c.V0, tsrl); }
                { uint lhs = c.S0; uint rhs = c.V0; c.V0 = (uint)((lhs + rhs)); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs); }
                // S0 becomes S0/2 + S0/4, about 0.75*S0, with both parts rounded toward zero. For
                // example, 1000 gives 500 + 250 = 750, and -1000 gives -500 + -250 = -750.
                if (((int)c.S0 >= 0))
                {
                    { uint tsrav = c.V0; c.A0 = (uint)(((int)c.V0 >> 1)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 1, c.A0, tsrav); }
                }
                else
                {
                    { uint tsrav = c.V0; c.A0 = (uint)(((int)c.V0 >> 1)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 1, c.A0, tsrav); }
                    { uint torig = c.S0; c.V1 = (uint)((c.S0 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, unchecked((short)3), c.V1, torig); }
                }
                { uint tsrav = c.V1; c.V0 = (uint)(((int)tsrav >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, tsrav); }
                { uint lhs = c.A0; uint rhs = c.V0; c.S0 = (uint)((lhs + rhs)); if (Pgxp.CpuTracking) PgxpCpu.Add(16, 4, 2, c.S0, lhs, rhs); }
            }
            // S3 becomes S3/4 + S3/8, about 0.375*S3, with both parts rounded toward zero by +3
            // and +7 biases. For example, 800 gives 200 + 100 = 300, and -800 gives (-797>>2) +
            // (-793>>3) = -200 + -100 = -300. This runs in both range cases whenever S4 is set.
            if (((int)c.S3 >= 0))
            {
                c.V1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 19, c.V1);
            }
            else
            {
                c.V1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 19, c.V1);
                { uint torig = c.S3; c.V1 = (uint)((c.S3 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 19, unchecked((short)3), c.V1, torig); }
            }
            // V0 = S3 is the unbiased input for >>3. A negative S3 replaces it with S3 + 7.
            c.V0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
            if (((int)c.S3 >= 0))
            {
                { uint tsrav = c.V1; c.V1 = (uint)(((int)c.V1 >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, tsrav); }
            }
            else
            {
                { uint tsrav = c.V1; c.V1 = (uint)(((int)c.V1 >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, tsrav); }
                { uint torig = c.S3; c.V0 = (uint)((c.S3 + 7)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, unchecked((short)7), c.V0, torig); }
            }
            { uint tsrav = c.V0; c.V0 = (uint)(((int)c.V0 >> 3)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, tsrav); }
            { uint lhs = c.V1; uint rhs = c.V0; c.S3 = (uint)((lhs + rhs)); if (Pgxp.CpuTracking) PgxpCpu.Add(19, 3, 2, c.S3, lhs, rhs); }
        }
        // car[1364]*car[1380] is formed again here because its sign picks how the limit fields are
        // set.
        c.V1 = mem.ReadU32(c.S1 + 1364u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1364u, c.V1);
        c.V0 = mem.ReadU32(c.S1 + 1380u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1380u, c.V0);
        { uint cmult1 = c.V1; uint cmult2 = c.V0; long cmult = (long)(int)cmult1 * (long)(int)cmult2; c.LO = (uint)cmult; c.HI = (uint)((ulong)cmult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, cmult1, cmult2, true); }
        c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V1 = base[16], since 0x80110000 - 5920 is 16 bytes past the block base.
        c.V1 = mem.ReadU32(c.V0 - 5920u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 5920u, c.V1);
        // V0 = |S5|. A0 = |S5| - base[16] is the candidate speed limit.
        if (((int)c.S5 >= 0))
        {
            c.V0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);
        }
        else
        {
            // S5 = int.MinValue stays negative after negation, so A0 wraps when base[16] is
            // subtracted.
            c.V0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);
            { uint x = 0; uint y = c.V0; c.V0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, x, y); }
        }
        // LO still holds the product, because nothing between the multiply and this line writes
        // LO.
        c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        bool forceLimit = false;
        // When car[1364]*car[1380] is not negative, forceLimit stays false, and the limit depends
        // on car[1872] below.
        if (((int)c.T1 >= 0))
        {
            { uint x = c.V0; uint y = c.V1; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 3, c.A0, x, y); }
        }
        else
        {
            { uint x = c.V0; uint y = c.V1; c.A0 = x - y; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 3, c.A0, x, y); }
            // V0 is built as 0x30000 | 0x8E38 and compared signed with car[1384].
            c.V0 = 196608u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 1384u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1384u, c.V1);
            { uint torig = c.V0; c.V0 = (uint)((c.V0 | 36408)); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)36408), c.V0, torig); }
            { uint lhs = c.V0; uint rhs = c.V1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
            // If the product is negative and car[1384] exceeds 0x38E38, both limit fields are
            // forced to 10<<16, whatever car[1872] holds.
            if ((c.V0 != 0))
            {
                // V0 = 10<<16 is loaded on both arms. It is the value stored whenever the limit is
                // not taken from the delta.
                c.V0 = 655360u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                forceLimit = true;
            }
            else
            {
                c.V0 = 655360u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        bool limitFromDelta = false;
        if (!forceLimit)
        {
            // car[1872] = 0 is the only case in which the limit comes from |S5| - base[16].
            c.V0 = mem.ReadU32(c.S1 + 1872u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1872u, c.V0);
            if ((c.V0 == 0))
            {
                c.V0 = 655360u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                limitFromDelta = true;
            }
            else
            {
                c.V0 = 655360u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        // Only when car[1872] is 0 and no limit is forced do the limit fields get |S5| - base[16],
        // floored at 0. Every other case stores 10<<16.
        if (limitFromDelta)
        {
            // A strictly positive difference is stored in both fields, and zero or a negative
            // difference stores 0. With |S5| = 70000 and base[16] = 50000 both fields get 20000,
            // and with |S5| = 30000 both get 0.
            if (((int)c.A0 > 0))
            {
                mem.WriteU32(c.S1 + 1156u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 1156u, c.A0);
                mem.WriteU32(c.S1 + 1160u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 1160u, c.A0);
            }
            else
            {
                mem.WriteU32(c.S1 + 1160u, (uint)0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1160u, 0u);
                mem.WriteU32(c.S1 + 1156u, (uint)0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1156u, 0u);
            }
        }
        else
        {
            // Every path that reaches here leaves V0 = 10<<16 = 655360.
            mem.WriteU32(c.S1 + 1156u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1156u, c.V0);
            mem.WriteU32(c.S1 + 1160u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1160u, c.V0);
        }
        // All outputs are rewritten on every call. S3 goes to 1036, S0 to 1044 and S2 to 1016, and
        // the other components at 1012, 1020, 1040 and 1072 to 1080 are zeroed.
        mem.WriteU32(c.S1 + 1036u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S1 + 1036u, c.S3);
        mem.WriteU32(c.S1 + 1040u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1040u, 0u);
        mem.WriteU32(c.S1 + 1044u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 1044u, c.S0);
        mem.WriteU32(c.S1 + 1072u, (uint)0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1072u, 0u);
        mem.WriteU32(c.S1 + 1076u, (uint)0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1076u, 0u);
        mem.WriteU32(c.S1 + 1080u, (uint)0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1080u, 0u);
        mem.WriteU32(c.S1 + 1012u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1012u, 0u);
        mem.WriteU32(c.S1 + 1016u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 1016u, c.S2);
        mem.WriteU32(c.S1 + 1020u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1020u, 0u);
        // Restore the saved registers and the stack pointer in the layout of the prologue.
        c.RA = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        c.S5 = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        // S1 is reloaded only after the last store through it, since it holds the car pointer up
        // to this point.
        c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        { uint torig = c.SP; c.SP = (uint)((c.SP + 48)); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, torig); }
    }
    }
}
