/*
 * Compares the car object in A0 with the one in A1 and submits numbered actions (codes 0 to 6)
 * through AIScript_SubmitPlayerAction. Each submission passes the first object plus 1268 as A0,
 * the second object's word at +596 as A1, the code as A2, and the global word at 0x80120000-3224
 * as A3. S1 and S2 keep the two objects across calls, S4 keeps the absolute spline distance, and
 * S3 holds a global base. Nothing is checked until the first object's odometer is above
 * 0x031FFFFF. After that, each check runs in a fixed order, so one call can submit several
 * actions.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AI_CheckForPlayerActions__FP8Car_tObjT0_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)m;
        { uint sp__ = c.SP; c.SP = c.SP - 40u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, sp__); } }
        b.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // The arguments are copied into S1 and S2 because A0 and A1 are overwritten by every call
        // below.
        c.S1 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        b.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        c.S2 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
        b.WriteU32(c.SP + 36u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
        b.WriteU32(c.SP + 32u, c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
        b.WriteU32(c.SP + 28u, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        b.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // RA is set to the guest return address before each call, as a MIPS jal would do. The
        // epilogue reloads the caller's RA from the frame.
        c.RA = 0x800585ECu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // A0 and A1 still hold the two objects, so the distance is measured between them.
        AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
        // S4 becomes the absolute distance by negating negative results, e.g. -5000 becomes 5000.
        // 0x80000000 negates to itself and stays negative, so every later check treats it as
        // close.
        if ((int)c.V0 >= 0) {
            c.S4 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
        } else {
            c.S4 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
            { uint lhs = 0u, rhs = c.S4; c.S4 = lhs - rhs; if (Pgxp.CpuTracking) { PgxpCpu.Sub(20, 0, 20, c.S4, lhs, rhs); } }
        }
        c.A0 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.RA = 0x80058600u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The odometer of the first object decides whether any check runs at all.
        AIWorld_GameOdometer__FP8Car_tObj(c, m);
        // Builds 0x031FFFFF, which is 52428799. The slt yields 1 only when the signed odometer is
        // greater. If it is 0, control goes straight to the epilogue.
        c.V1 = 52363264u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        { uint prev = c.V1; c.V1 = c.V1 | 65535u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 65535, c.V1, prev); } }
        { uint lhs = c.V1, rhs = c.V0; c.V1 = (uint)((int)(lhs) < (int)(rhs) ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs); } }
        if (c.V1 == 0u) {
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        } else {
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Loads the global word at 0x80120000-3224. It stays in A3 and becomes the fourth
            // argument of the first submission.
            c.A3 = b.ReadU32(c.V0 - 3224u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0 - 3224u, c.A3); }
            c.V0 = b.ReadU32(c.S2 + 440u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 440u, c.V0); }
            { uint lhs = c.A3, rhs = c.V0; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 7, 2, c.V0, lhs, rhs); } }
            { uint prev = c.V0; c.V0 = (uint)((int)(c.V0) < 15 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)15), c.V0, prev); } }
            // The difference between the global word and the second object's word at +440 is
            // compared signed after a wrapping subtraction, so any negative difference also passes
            // the test of less than 15.
            if (c.V0 != 0u) {
                // Action 0 is sent only when the second object's word at +432 is non-zero and
                // points at the first object. Otherwise A0 is set but nothing is called.
                c.V0 = b.ReadU32(c.S2 + 432u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 432u, c.V0); }
                if (c.V0 != 0u) {
                    if (c.V0 != c.S1) {
                        { uint prev = c.S1; c.A0 = c.S1 + 1268u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)1268), c.A0, prev); } }
                    } else {
                        { uint prev = c.S1; c.A0 = c.S1 + 1268u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)1268), c.A0, prev); } }
                        c.A1 = b.ReadU32(c.S2 + 596u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 596u, c.A1); }
                        // Action code 0. A3 still holds the global word loaded above.
                        c.A2 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                        c.RA = 0x80058654u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        AIScript_SubmitPlayerAction__FP10AIScript_ti20AIScript_tPlayActioni(c, m);
                    }
                }
            }
            // The word at S1+1364 is the common factor of both products: the second object's +1380
            // times it, then the first object's +1380 times it.
            c.V1 = b.ReadU32(c.S1 + 1364u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 1364u, c.V1); }
            c.V0 = b.ReadU32(c.S2 + 1380u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 1380u, c.V0); }
            { uint lhs = c.V0, rhs = c.V1; long product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)(product); c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true); } }
            c.A0 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
            c.V0 = b.ReadU32(c.S1 + 1380u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 1380u, c.V0); }
            { uint lhs = c.V0, rhs = c.V1; long product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)(product); c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true); } }
            // 0x280000 (2621440) is added to the second object's product. The test is true only if
            // the first object's product exceeds that sum.
            c.V0 = 2621440u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { uint lhs = c.A0, rhs = c.V0; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs); } }
            c.V1 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            { uint lhs = c.V0, rhs = c.V1; c.V0 = (uint)((int)(lhs) < (int)(rhs) ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); } }
            // Set only when the product test passes and the distance is greater than 0xBFFFF. It
            // stops the same-lap check below from running.
            bool skipCloseCheck = false;
            // When the product test fails, nothing is submitted here and the same-lap check still
            // runs.
            if (c.V0 == 0u) {
                c.V0 = 720896u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            } else {
                c.V0 = 720896u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                { uint prev = c.V0; c.V0 = c.V0 | 65535u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 65535, c.V0, prev); } }
                { uint lhs = c.V0, rhs = c.S4; c.V0 = (uint)((int)(lhs) < (int)(rhs) ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 20, c.V0, lhs, rhs); } }
                if (c.V0 != 0u) {
                    { uint prev = c.S1; c.A0 = c.S1 + 1268u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)1268), c.A0, prev); } }
                    skipCloseCheck = true;
                } else {
                    { uint prev = c.S1; c.A0 = c.S1 + 1268u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)1268), c.A0, prev); } }
                    // Action code 1 is submitted when the product test passes and the distance is
                    // at most 0xBFFFF. The check below then runs too, so action 2 or 3 can follow
                    // in the same call.
                    c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.A1 = b.ReadU32(c.S2 + 596u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 596u, c.A1); }
                    c.A3 = b.ReadU32(c.V0 - 3224u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0 - 3224u, c.A3); }
                    c.A2 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.RA = 0x800586B0u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    AIScript_SubmitPlayerAction__FP10AIScript_ti20AIScript_tPlayActioni(c, m);
                }
            }
            // Uses the same 0xBFFFF bound on S4. The bound stays valid across calls because S4 is
            // callee-saved.
            if (!skipCloseCheck) {
                c.V0 = 720896u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                { uint prev = c.V0; c.V0 = c.V0 | 65535u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 65535, c.V0, prev); } }
                { uint lhs = c.V0, rhs = c.S4; c.V0 = (uint)((int)(lhs) < (int)(rhs) ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 20, c.V0, lhs, rhs); } }
                if (c.V0 == 0u) {
                    c.V1 = b.ReadU32(c.S2 + 1732u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 1732u, c.V1); }
                    c.V0 = b.ReadU32(c.S1 + 1732u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 1732u, c.V0); }
                    // Runs only when the words at +1732 of both objects are equal.
                    if (c.V1 == c.V0) {
                        c.A0 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        c.RA = 0x800586E0u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // The second object's odometer is kept in S0 because the next call
                        // overwrites V0.
                        AIWorld_GameOdometer__FP8Car_tObj(c, m);
                        c.A0 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.S0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                        c.RA = 0x800586ECu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        AIWorld_GameOdometer__FP8Car_tObj(c, m);
                        { uint lhs = c.V0, rhs = c.S0; c.V0 = (uint)((int)(lhs) < (int)(rhs) ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 16, c.V0, lhs, rhs); } }
                        // If the first odometer is not less than the second, code 3 is sent; if it
                        // is less, code 2. For example, odometers 900 and 1000 give code 2.
                        if (c.V0 == 0u) {
                            { uint prev = c.S1; c.A0 = c.S1 + 1268u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)1268), c.A0, prev); } }
                            c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.A1 = b.ReadU32(c.S2 + 596u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 596u, c.A1); }
                            c.A3 = b.ReadU32(c.V0 - 3224u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0 - 3224u, c.A3); }
                            c.A2 = 3u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        } else {
                            { uint prev = c.S1; c.A0 = c.S1 + 1268u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)1268), c.A0, prev); } }
                            c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.A1 = b.ReadU32(c.S2 + 596u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 596u, c.A1); }
                            c.A3 = b.ReadU32(c.V0 - 3224u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0 - 3224u, c.A3); }
                            c.A2 = 2u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        }
                        c.RA = 0x80058724u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // One submission serves both branches. Only A2 differs between them.
                        AIScript_SubmitPlayerAction__FP10AIScript_ti20AIScript_tPlayActioni(c, m);
                    }
                }
            }
            // The next check applies only when the second object's word at +640 points at the
            // first object.
            c.V0 = b.ReadU32(c.S2 + 640u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 640u, c.V0); }
            if (c.V0 != c.S1) {
                c.V0 = 1900544u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            } else {
                c.V0 = 1900544u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                { uint prev = c.V0; c.S3 = c.V0 - 3228u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 2, unchecked((short)-3228), c.S3, prev); } }
                c.V0 = b.ReadU32(c.S3 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 4u, c.V0); }
                c.V1 = b.ReadU32(c.S1 + 644u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 644u, c.V1); }
                { uint lhs = c.V0, rhs = c.V1; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); } }
                { uint prev = c.V0; c.V0 = (uint)((int)(c.V0) < 15 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)15), c.V0, prev); } }
                if (c.V0 == 0u) {
                    c.V0 = 1900544u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                } else {
                    c.V0 = 1900544u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.A0 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    c.RA = 0x80058760u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // The order is reversed compared with the earlier pair. S0 holds the first
                    // object's odometer and V0 the second's.
                    AIWorld_GameOdometer__FP8Car_tObj(c, m);
                    c.A0 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    c.S0 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                    c.RA = 0x8005876Cu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    AIWorld_GameOdometer__FP8Car_tObj(c, m);
                    { uint lhs = c.V0, rhs = c.S0; c.V0 = (uint)((int)(lhs) < (int)(rhs) ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 16, c.V0, lhs, rhs); } }
                    // If the second odometer is not less than the first, code 5 is sent; otherwise
                    // code 4.
                    if (c.V0 == 0u) {
                        { uint prev = c.S1; c.A0 = c.S1 + 1268u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)1268), c.A0, prev); } }
                        c.A1 = b.ReadU32(c.S2 + 596u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 596u, c.A1); }
                        c.A3 = b.ReadU32(c.S3 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S3 + 4u, c.A3); }
                        c.A2 = 5u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    } else {
                        { uint prev = c.S1; c.A0 = c.S1 + 1268u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)1268), c.A0, prev); } }
                        c.A1 = b.ReadU32(c.S2 + 596u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 596u, c.A1); }
                        c.A3 = b.ReadU32(c.S3 + 4u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S3 + 4u, c.A3); }
                        c.A2 = 4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    }
                    c.RA = 0x8005879Cu; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    AIScript_SubmitPlayerAction__FP10AIScript_ti20AIScript_tPlayActioni(c, m);
                    // Every path into the final check reloads V0 with 0x1D0000. This is needed
                    // because the call clobbered V0 before the shared ori that follows.
                    c.V0 = 1900544u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
            }
            { uint prev = c.V0; c.V0 = c.V0 | 65535u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 65535, c.V0, prev); } }
            { uint lhs = c.V0, rhs = c.S4; c.V0 = (uint)((int)(lhs) < (int)(rhs) ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 20, c.V0, lhs, rhs); } }
            if (c.V0 == 0u) {
                // A byte load, so PGXP tracking for V0 is invalidated instead of recorded.
                c.V0 = b.ReadU8(c.S2 + 1094u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 == 0u) {
                    c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                } else {
                    c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // The global word at 0x80110000+17656 must be zero for action 6 to be sent.
                    // Otherwise only A0 is set.
                    c.V0 = b.ReadU32(c.V0 + 17656u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 17656u, c.V0); }
                    if (c.V0 != 0u) {
                        { uint prev = c.S1; c.A0 = c.S1 + 1268u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)1268), c.A0, prev); } }
                    } else {
                        { uint prev = c.S1; c.A0 = c.S1 + 1268u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)1268), c.A0, prev); } }
                        c.V0 = 2148663296u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.A1 = b.ReadU32(c.S2 + 596u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 596u, c.A1); }
                        c.A3 = b.ReadU32(c.V0 - 3224u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0 - 3224u, c.A3); }
                        // Action code 6 has the same argument layout as the others, with A3 from
                        // the global word at 0x80120000-3224.
                        c.A2 = 6u; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        c.RA = 0x800587E4u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        AIScript_SubmitPlayerAction__FP10AIScript_ti20AIScript_tPlayActioni(c, m);
                    }
                }
            }
        }
        // Restores RA and S0 to S4 from the frame before releasing it. V0 is not set to a
        // meaningful result, so callers should not rely on it.
        c.RA = b.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
        c.S4 = b.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
        c.S3 = b.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        c.S2 = b.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = b.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        { uint sp__ = c.SP; c.SP = c.SP + 40u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, sp__); } }
    }
}
