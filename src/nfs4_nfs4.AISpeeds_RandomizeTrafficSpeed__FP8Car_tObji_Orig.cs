/*
 * Computes AI car speed values in the fixed-point register model the rest of the program uses: CPU
 * registers live in a CpuContext and memory is read through PSMemory. Each method takes a car
 * object address in A0 and returns its result in V0. CalcDesiredSpeed picks which top-speed
 * routine to call from flag bits, then stores the returned value into the car object. The public
 * entry points with a HookSlot attribute run a registered hook in place of the matching _Orig body
 * when one is present. Every register or memory operation is also reported to PgxpCpu with its
 * MIPS register number whenever Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Scales the value in A1 by the car's word at +1424, treating both as fixed point: each
        /// operand is shifted right by 8 and the two are multiplied, so the product keeps the
        /// combined scale. Only the positive-input path clamps its result. V0 holds the result on
        /// return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_RandomizeTrafficSpeed__FP8Car_tObji_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // Zero or negative input takes the plain multiply with no clamping. A1 == 0 always
            // returns 0.
            if ((int)c.A1 <= 0) {
                c.V0 = 4294049792u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Adding 255 before the arithmetic shift makes negative values round toward zero
                // like a division by 256. For example, -1 becomes 254 >> 8 = 0 and -256 becomes
                // -1, where a bare shift would give -1 for both.
                if ((int)c.A1 < 0) { var _a = c.A1; c.A1 = (uint)(_a + 255); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(255), c.A1, _a); }
                c.V0 = ps.ReadU32((uint)(c.A0 + 1424)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 1424), c.V0);
                { var _a = c.A1; c.A1 = (uint)((int)c.A1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, _a); }
                if ((int)c.V0 < 0) { var _a = c.V0; c.V0 = (uint)(_a + 255); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(255), c.V0, _a); }
                { var _a = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _a); }
                { var _a = c.A1; var _b = c.V0; c.LO = (uint)((long)((int)_a) * (int)_b); c.HI = (uint)(((long)((int)_a) * (int)_b) >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, _a, _b, true); }
                // Only the low 32 bits of the 64-bit product are kept, so very large operands
                // wrap.
                c.A1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            } else {
                // The lui/ori pair builds a negative constant. On this path it is added to the
                // untouched input to form a lower bound in V1.
                c.V0 = 4294049792u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { var _s = c.V0; c.V0 = (uint)(c.V0 | 39322); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 39322, c.V0, _s); }
                // The load address is taken from A0 before A0 is overwritten with the loaded word,
                // so the car pointer is no longer available after this line.
                c.A0 = ps.ReadU32((uint)(c.A0 + 1424)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 + 1424), c.A0);
                { var _a = c.A1; var _b = c.V0; c.V1 = (uint)(_a + _b); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 2, c.V1, _a, _b); }
                { var _a = c.A1; c.A1 = (uint)((int)c.A1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, _a); }
                if ((int)c.A0 < 0) { var _a = c.A0; c.A0 = (uint)(_a + 255); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(255), c.A0, _a); }
                { var _a = c.A0; c.V0 = (uint)((int)c.A0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, _a); }
                { var _a = c.A1; var _b = c.V0; c.LO = (uint)((long)((int)_a) * (int)_b); c.HI = (uint)(((long)((int)_a) * (int)_b) >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, _a, _b, true); }
                c.A1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                { var _a = c.A1; var _b = c.V1; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, _a, _b); }
                // If the product falls below input-plus-constant, that bound replaces it. Example:
                // input 1048576 with a zero +1424 word gives product 0, so A1 becomes 1048576 -
                // 878182 = 170394.
                var below = c.V0 != 0u;
                c.V0 = 524288u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (below) { c.A1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1); }
                { var _s = c.V0; c.V0 = (uint)(c.V0 | 58981); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 58981, c.V0, _s); }
                { var _a = c.V0; var _b = c.A1; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, _a, _b); }
                // Second floor: any result at or below 0x8E665 (583269) is raised to 0x8E666
                // (583270). Continuing the example, 170394 becomes 583270. With input 1048576 and
                // a +1424 word of 65536 the product is 4096 * 256 = 1048576, which passes both
                // bounds unchanged.
                if (c.V0 == 0u) {
                    c.A1 = 524288u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    { var _s = c.A1; c.A1 = (uint)(c.A1 | 58982); if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 58982, c.A1, _s); }
                }
            }
            // Both branches leave the result in A1, and it is copied to V0 as the return value.
            c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        }

        /// <summary>
        /// When slot 345 holds a hook, the hook runs with the same context and the built-in body is
        /// skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(345)]
        public static void AISpeeds_CalcDesiredSpeed__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[345];
            if (hook is not null) {
                hook(c, m);
                return;
            }

            AISpeeds_CalcDesiredSpeed__FP8Car_tObj_Orig(c, m);
        }
        /// <summary>
        /// Fills the car's +1372 word (and usually +1376) from one of the top-speed routines,
        /// chosen by the flag word at +608. It uses a 24-byte stack frame to save S0 and RA,
        /// because S0 holds the car pointer across the calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_CalcDesiredSpeed__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            { var _s = c.SP; c.SP = (uint)(c.SP - 24); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, _s); }
            ps.WriteU32((uint)(c.SP + 16), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            ps.WriteU32((uint)(c.SP + 20), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20), c.RA);
            // The +1372 word is zeroed before any branch runs. If none of flag bits 8, 32 or 16 is
            // set, it stays 0 and +1376 is left untouched.
            c.V1 = ps.ReadU32((uint)(c.S0 + 608)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 608), c.V1);
            { var _a = c.V1; c.V0 = (uint)(c.V1 & 8); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)(8), c.V0, _a); }
            { ps.WriteU32((uint)(c.S0 + 1372), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 + 1372), 0u); }
            // Bit 8 is tested first, so it wins over bits 32 and 16 when several are set.
            if (c.V0 != 0u) {
                { var _a = c.S0; c.A1 = (uint)(c.S0 + 1376); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)(1376), c.A1, _a); }
                // RA is loaded with the call-site return address before each call, so a callee
                // that saves and restores RA sees the expected value.
                c.RA = 0x8006F608; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 still holds the car, and A1 carries the address of the car's +1376 word as
                // the second argument. Only the V0 result is stored here, into +1372.
                AISpeeds_CalcOpponentTopSpeed__FP8Car_tObjPi(c, m);
                { ps.WriteU32((uint)(c.S0 + 1372), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 1372), c.V0); }
            } else {
                { var _a = c.V1; c.V0 = (uint)(c.V1 & 32); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)(32), c.V0, _a); }
                // Bit 32 is tested before bit 16. The bit-16 test result is computed now but only
                // used when bit 32 is clear.
                var isCop = c.V0 != 0u;
                { var _a = c.V1; c.V0 = (uint)(c.V1 & 16); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)(16), c.V0, _a); }
                if (isCop) {
                    { c.V0 = ps.ReadU32((uint)(c.S0 + 1392)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 1392), c.V0); }
                    { var _a = c.V0; c.V0 = (uint)(c.V0 & 2); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(2), c.V0, _a); }
                    // Within the bit-32 case, bit 2 of the +1392 word chooses the cop routine over
                    // the traffic routine. Either way the result is then copied from +1372 into
                    // +1376.
                    if (c.V0 != 0u) {
                        { c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); }
                        { c.RA = 0x8006F638; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
                        AISpeeds_CalcCopTopSpeed__FP8Car_tObj(c, m);
                        { ps.WriteU32((uint)(c.S0 + 1372), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 1372), c.V0); }
                    } else {
                        { c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); }
                        { c.RA = 0x8006F648; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
                        AISpeeds_CalcTrafficTopSpeed__FP8Car_tObj(c, m);
                        { ps.WriteU32((uint)(c.S0 + 1372), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 1372), c.V0); }
                    }
                    { c.V0 = ps.ReadU32((uint)(c.S0 + 1372)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 1372), c.V0); }
                    { ps.WriteU32((uint)(c.S0 + 1376), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 1376), c.V0); }
                } else if (c.V0 != 0u) {
                    { c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); }
                    { c.RA = 0x8006F668; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
                    // Bit 16 alone gets the traffic routine, with its result written to both +1372
                    // and +1376.
                    AISpeeds_CalcTrafficTopSpeed__FP8Car_tObj(c, m);
                    { ps.WriteU32((uint)(c.S0 + 1372), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 1372), c.V0); }
                    { ps.WriteU32((uint)(c.S0 + 1376), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 1376), c.V0); }
                }
            }
            // Restores RA and S0 from the frame and pops 24 bytes, so the caller's S0 survives the
            // calls made above.
            c.RA = ps.ReadU32((uint)(c.SP + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 20), c.RA);
            c.S0 = ps.ReadU32((uint)(c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
            { var _s = c.SP; c.SP = (uint)(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(24), c.SP, _s); }
        }

        /// <summary>
        /// When slot 346 holds a hook, the hook runs in place of the built-in body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(346)]
        public static void AISpeeds_CalculateOncomingCarSpeed__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[346];
            if (hook is not null) {
                hook(c, m);
                return;
            }

            AISpeeds_CalculateOncomingCarSpeed__FP8Car_tObj_Orig(c, m);
        }
        /// <summary>
        /// Maps the magnitude of a value reached through the car's +1400 pointer to one of six
        /// constants returned in V0. No other state is read or written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_CalculateOncomingCarSpeed__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            { c.V0 = ps.ReadU32((uint)(c.A0 + 1400)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 1400), c.V0); }
            c.V1 = 851968u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Double dereference: the word at car+1400 is used as an address, and its +1380 word
            // is the value being banded.
            c.V0 = ps.ReadU32((uint)(c.V0 + 1380)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 1380), c.V0);
            { var _s = c.V1; c.V1 = (uint)(c.V1 | 21844); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 21844, c.V1, _s); }
            c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            // A0 becomes the absolute value. For int.MinValue the negation wraps back to itself,
            // stays negative, and therefore lands in the first band.
            if ((int)c.V0 < 0) { var _a = 0u; var _b = c.A0; c.A0 = (uint)(_a - _b); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, _a, _b); }
            { var _a = c.V1; var _b = c.A0; c.V1 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, _a, _b); }
            // Magnitudes up to 873812 return 1456355.
            var slowest = c.V1 == 0u;
            c.V0 = 1703936u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if (slowest) {
                c.V1 = 1441792u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                { var _s = c.V1; c.V1 = (uint)(c.V1 | 14563); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 14563, c.V1, _s); }
            } else {
                { var _s = c.V0; c.V0 = (uint)(c.V0 | 43689); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 43689, c.V0, _s); }
                { var _a = c.V0; var _b = c.A0; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, _a, _b); }
                // Magnitudes up to 1747625 return 873813. Each later test is reached only when
                // every earlier threshold was exceeded.
                var inBand = c.V0 == 0u;
                c.V0 = 2555904u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (inBand) {
                    c.V1 = 851968u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    { var _s = c.V1; c.V1 = (uint)(c.V1 | 21845); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 21845, c.V1, _s); }
                } else {
                    { var _s = c.V0; c.V0 = (uint)(c.V0 | 65535); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, _s); }
                    { var _a = c.V0; var _b = c.A0; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, _a, _b); }
                    // Magnitudes up to 2621439 return 582542. Example: a value of -2000000 has
                    // magnitude 2000000, which passes the first two thresholds and stops here.
                    inBand = c.V0 == 0u;
                    c.V0 = 3604480u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    if (inBand) {
                        c.V1 = 524288u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        { var _s = c.V1; c.V1 = (uint)(c.V1 | 58254); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 58254, c.V1, _s); }
                    } else {
                        { var _s = c.V0; c.V0 = (uint)(c.V0 | 36407); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 36407, c.V0, _s); }
                        { var _a = c.V0; var _b = c.A0; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, _a, _b); }
                        // Magnitudes up to 3640887 return 291271.
                        inBand = c.V0 == 0u;
                        c.V0 = 4653056u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        if (inBand) {
                            c.V1 = 262144u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            { var _s = c.V1; c.V1 = (uint)(c.V1 | 29127); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 29127, c.V1, _s); }
                        } else {
                            { var _s = c.V0; c.V0 = (uint)(c.V0 | 7280); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 7280, c.V0, _s); }
                            c.V1 = 131072u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            { var _a = c.V0; var _b = c.A0; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, _a, _b); }
                            { var _s = c.V1; c.V1 = (uint)(c.V1 | 50462); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 50462, c.V1, _s); }
                            // Magnitudes up to 4660336 return 145635, while anything larger keeps
                            // the value 181534 preloaded into V1 just above.
                            if (c.V0 == 0u) {
                                c.V1 = 131072u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                { var _s = c.V1; c.V1 = (uint)(c.V1 | 14563); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 14563, c.V1, _s); }
                            }
                        }
                    }
                }
            }
            // The chosen band constant is returned in V0.
            c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        }

        /// <summary>
        /// When slot 347 holds a hook, the hook runs instead of the built-in body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(347)]
        public static void AISpeeds_SetTrafficSpeedRandomFactor__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[347];
            if (hook is not null) {
                hook(c, m);
                return;
            }

            AISpeeds_SetTrafficSpeedRandomFactor__FP8Car_tObj_Orig(c, m);
        }
    }
}
