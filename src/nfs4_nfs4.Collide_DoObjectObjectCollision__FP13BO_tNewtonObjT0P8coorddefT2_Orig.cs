/*
 * Applies a contact impulse between two objects in guest memory, working only through the emulated
 * registers in c and the memory m. A0 and A1 point to the objects, A2 to a contact point and A3 to
 * a normal, each given as three 32-bit words. It measures a relative speed along the normal,
 * divides it by a sum of per-object terms through rdiv, scales the result with fixedmult, and adds
 * equal and opposite changes to each object's vectors at +172 and +276. A negative quotient skips
 * every write and returns 0 in V0; otherwise it also updates +380..+424, may call
 * Newton_AddDamageZone, and returns 1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CS8514
#pragma warning disable CS0169, CS0414, CS8625, CS8618
#pragma warning disable CA1861

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Arguments arrive in A0..A3 and the result leaves in V0, so a caller must load A0..A3
        /// before the call and read V0 afterwards. Object fields are reached only by fixed byte
        /// offsets from the A0 and A1 pointers (+0, +160..+188, +240..+292, +380..+424, +608).
        /// These offsets must match the guest object layout exactly, because nothing here checks
        /// sizes or bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Collide_DoObjectObjectCollision__FP13BO_tNewtonObjT0P8coorddefT2_Orig(CpuContext c, IMemory m)
        {
            // The cast is unconditional, so an IMemory that is not a PSMemory throws
            // InvalidCastException before the stack frame or any register is touched. The callees
            // still receive the uncast m.
            PSMemory psMemory = (PSMemory)m;
            // lhs and rhs capture operand values before a register is overwritten. Each Pgxp hook
            // therefore receives the inputs as they were, even when the destination is also a
            // source, as in S0 = S0 - V0.
            uint lhs, rhs;
            // Holds the full signed 64-bit product from the two MULT steps that divide the +400
            // values by 3. Only its upper half is used; it goes to HI and then to T0.
            long product;
            // Reserves a 184-byte frame. SP+16..SP+136 are scratch slots for intermediate vectors
            // and SP+144..SP+180 hold saved registers. SP+184 and SP+196 lie above the frame, in
            // the caller's argument area.
            lhs = c.SP;
            c.SP = c.SP - 184u;
            // Each guarded Pgxp call mirrors the step just performed into the PGXP tracker. It
            // passes MIPS register numbers (2 V0, 3 V1, 4-7 A0-A3, 8 T0, 16-23 S0-S7, 29 SP, 30
            // FP, 31 RA) together with the values involved. This method never reads anything back
            // from these hooks, but adding a register step without its matching hook can leave the
            // tracker's shadow values out of step with c.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-184), c.SP, lhs);
            // Saves RA, FP and S7..S0 so the callee-saved registers can carry partial results
            // across the many fixedmult calls. RA must be kept because every call below reloads
            // it. The epilogue reads the same slots back in reverse order.
            psMemory.WriteU32(c.SP + 180u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 180u, c.RA);
            psMemory.WriteU32(c.SP + 176u, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 176u, c.FP);
            psMemory.WriteU32(c.SP + 172u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 172u, c.S7);
            psMemory.WriteU32(c.SP + 168u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 168u, c.S6);
            psMemory.WriteU32(c.SP + 164u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 164u, c.S5);
            psMemory.WriteU32(c.SP + 160u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 160u, c.S4);
            psMemory.WriteU32(c.SP + 156u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 156u, c.S3);
            psMemory.WriteU32(c.SP + 152u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 152u, c.S2);
            psMemory.WriteU32(c.SP + 148u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 148u, c.S1);
            psMemory.WriteU32(c.SP + 144u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 144u, c.S0);
            // A0 (object A) and A3 (normal pointer) go to the caller's argument slots at SP+184
            // and SP+196 because A0..A3 are reused as call arguments. Nearly every later access to
            // A or to N reloads its pointer from these slots, usually into T0. A2 needs no slot,
            // since it is last read before the first call, and A1 is copied into FP.
            psMemory.WriteU32(c.SP + 184u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 184u, c.A0);
            psMemory.WriteU32(c.SP + 196u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 196u, c.A3);
            // First offset vector: rA = P - A.pos, where P is the point at A2 and A.pos is the
            // triple at A+160/164/168. The x, y and z differences land in SP+64, SP+68 and SP+72.
            // Example: P.x = 1000 and A[160] = 400 give SP+64 = 600. Subtraction is modulo 2^32,
            // so large values wrap rather than trap.
            c.V0 = psMemory.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            c.V1 = psMemory.ReadU32(c.A0 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 160u, c.V1);
            c.T0 = psMemory.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            // SP+64..72 keep rA until the end of the method. They feed the rA × N cross products
            // that come next and, after the impulse is known, the rA × J products that update A's
            // +276 vector.
            psMemory.WriteU32(c.SP + 64u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64u, c.V0);
            // A0 briefly holds P.y and then rA.y. It is left holding rA.y because the first
            // fixedmult call uses it directly as its first argument, without a reload.
            c.A0 = psMemory.ReadU32(c.A2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 4u, c.A0);
            c.V0 = psMemory.ReadU32(c.T0 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 164u, c.V0);
            lhs = c.A0; rhs = c.V0;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
            psMemory.WriteU32(c.SP + 68u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 68u, c.A0);
            c.V0 = psMemory.ReadU32(c.A2 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 8u, c.V0);
            c.V1 = psMemory.ReadU32(c.T0 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 168u, c.V1);
            // FP holds object B from here until the epilogue. The code relies on FP being
            // callee-saved and reads B's fields through FP without reloading, while A's pointer is
            // fetched again from SP+184 after calls.
            c.FP = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP);
            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            psMemory.WriteU32(c.SP + 72u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72u, c.V0);
            // Second offset vector: rB = P - B.pos, using B's triple at +160/164/168, stored in
            // SP+80, SP+84 and SP+88. Like rA, it is needed twice: once against N for the
            // denominator and once against the final impulse J.
            c.V0 = psMemory.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            c.V1 = psMemory.ReadU32(c.FP + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 160u, c.V1);
            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            psMemory.WriteU32(c.SP + 80u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80u, c.V0);
            c.V0 = psMemory.ReadU32(c.A2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4u, c.V0);
            c.V1 = psMemory.ReadU32(c.FP + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 164u, c.V1);
            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            psMemory.WriteU32(c.SP + 84u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 84u, c.V0);
            c.V0 = psMemory.ReadU32(c.A2 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 8u, c.V0);
            c.V1 = psMemory.ReadU32(c.FP + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 168u, c.V1);
            // T0 switches to the normal pointer, whose components N.x, N.y and N.z are read from
            // +0, +4 and +8. A3 itself is about to be clobbered by calls, so SP+196 is the only
            // lasting copy.
            c.T0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 7, c.T0);
            lhs = c.V0; rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            psMemory.WriteU32(c.SP + 88u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 88u, c.V0);
            // The first cross product begins with fixedmult(rA.y, N.z). fixedmult takes A0 and A1
            // and returns V0, and every later product in this method uses the same convention.
            c.A1 = psMemory.ReadU32(c.T0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 8u, c.A1);
            // Before each call, RA is loaded with the guest address just after the call site, as a
            // jal would do, and then the C# callee is invoked directly. The same pattern repeats
            // at every call below.
            c.RA = 0x8008F17Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // T0 is reloaded from SP+196 after the call because it is a caller-saved register. The
            // code does not rely on T0 surviving fixedmult.
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            c.A0 = psMemory.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 72u, c.A0);
            c.A1 = psMemory.ReadU32(c.T0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 4u, c.A1);
            // The first product is parked in S0 because the next call will overwrite V0. The
            // difference of the two products then forms one component of the cross product.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8008F190u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = psMemory.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 72u, c.A0);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            // SP+32 = rA.y*N.z - rA.z*N.y, the x component of rA × N. Example, treating each
            // fixedmult as a plain product: rA = (0, 2, 0) and N = (0, 0, 1) give 2*1 - 0*0 = 2.
            lhs = c.S0; rhs = c.V0;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            psMemory.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            c.A1 = psMemory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0, c.A1);
            c.RA = 0x8008F1ACu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            // y component of rA × N: rA.z*N.x - rA.x*N.z, stored at SP+36. The rA.z loaded from
            // SP+72 before the previous call is still in A0 and serves as the first factor.
            c.A0 = psMemory.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64u, c.A0);
            c.A1 = psMemory.ReadU32(c.T0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 8u, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8008F1C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = psMemory.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64u, c.A0);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            lhs = c.S0; rhs = c.V0;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            psMemory.WriteU32(c.SP + 36u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 36u, c.S0);
            c.A1 = psMemory.ReadU32(c.T0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 4u, c.A1);
            c.RA = 0x8008F1DCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            // z component of rA × N: rA.x*N.y - rA.y*N.x, stored at SP+40. SP+32..40 now hold rA ×
            // N, which is used twice: against A's +276 vector in the numerator and squared in the
            // denominator.
            c.A0 = psMemory.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 68u, c.A0);
            c.A1 = psMemory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8008F1F0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // The same cross product for the second object: SP+48, SP+52 and SP+56 receive rB × N,
            // with rB read from SP+80..88. Their x, y, z order matches B's +276, +280 and +284,
            // which they are later paired with.
            c.A0 = psMemory.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 84u, c.A0);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            lhs = c.S0; rhs = c.V0;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            psMemory.WriteU32(c.SP + 40u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);
            c.A1 = psMemory.ReadU32(c.T0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 8u, c.A1);
            c.RA = 0x8008F20Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            c.A0 = psMemory.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 88u, c.A0);
            c.A1 = psMemory.ReadU32(c.T0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 4u, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8008F220u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = psMemory.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 88u, c.A0);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            lhs = c.S0; rhs = c.V0;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            psMemory.WriteU32(c.SP + 48u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
            c.A1 = psMemory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0, c.A1);
            c.RA = 0x8008F23Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            c.A0 = psMemory.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            c.A1 = psMemory.ReadU32(c.T0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 8u, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8008F250u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = psMemory.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            lhs = c.S0; rhs = c.V0;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            psMemory.WriteU32(c.SP + 52u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 52u, c.S0);
            c.A1 = psMemory.ReadU32(c.T0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 4u, c.A1);
            c.RA = 0x8008F26Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            c.A0 = psMemory.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 84u, c.A0);
            c.A1 = psMemory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8008F280u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // T0 returns to object A for the next block. The last subtraction finishes SP+56 =
            // rB.x*N.y - rB.y*N.x.
            c.T0 = psMemory.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
            lhs = c.S0; rhs = c.V0;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            psMemory.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            // Normal component of A's +172 vector: A[172]*N.x, A[176]*N.y and A[180]*N.z. Each
            // result is stored one call late, after the next call's arguments are loaded. So S3
            // gets the x product, SP+128 the y product and SP+132 the z product.
            c.A0 = psMemory.ReadU32(c.T0 + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 172u, c.A0);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            c.A1 = psMemory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0, c.A1);
            c.RA = 0x8008F2A4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
            c.A0 = psMemory.ReadU32(c.T0 + 176u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 176u, c.A0);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            c.A1 = psMemory.ReadU32(c.T0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 4u, c.A1);
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.RA = 0x8008F2C4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
            c.A0 = psMemory.ReadU32(c.T0 + 180u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 180u, c.A0);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            c.A1 = psMemory.ReadU32(c.T0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 8u, c.A1);
            psMemory.WriteU32(c.SP + 128u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 128u, c.V0);
            c.RA = 0x8008F2E4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            // The same dot product for B's +172 vector, read through FP. S2 gets B[172]*N.x and
            // SP+136 gets B[176]*N.y. The z product comes back in V0 and moves to S7 once the next
            // call's arguments are set.
            c.A0 = psMemory.ReadU32(c.FP + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 172u, c.A0);
            c.A1 = psMemory.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0, c.A1);
            psMemory.WriteU32(c.SP + 132u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 132u, c.V0);
            c.RA = 0x8008F2F8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            c.A0 = psMemory.ReadU32(c.FP + 176u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 176u, c.A0);
            c.A1 = psMemory.ReadU32(c.T0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 4u, c.A1);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            c.RA = 0x8008F30Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
            c.A0 = psMemory.ReadU32(c.FP + 180u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 180u, c.A0);
            c.A1 = psMemory.ReadU32(c.T0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 8u, c.A1);
            psMemory.WriteU32(c.SP + 136u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 136u, c.V0);
            c.RA = 0x8008F320u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
            c.A1 = psMemory.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 32u, c.A1);
            // A's +276 vector dotted with rA × N: S1 = A[276]*(rA×N).x, S6 = A[280]*(rA×N).y and
            // S5 = A[284]*(rA×N).z. S6 and S5 are only temporaries here; both are reassigned later
            // for other purposes.
            c.A0 = psMemory.ReadU32(c.T0 + 276u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 276u, c.A0);
            c.S7 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 2, c.S7);
            c.RA = 0x8008F334u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
            c.A1 = psMemory.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 36u, c.A1);
            c.A0 = psMemory.ReadU32(c.T0 + 280u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 280u, c.A0);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 0x8008F348u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
            c.A1 = psMemory.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 40u, c.A1);
            c.A0 = psMemory.ReadU32(c.T0 + 284u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 284u, c.A0);
            c.S6 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
            c.RA = 0x8008F35Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // B's +276 vector dotted with rB × N: S0 = B[276]*(rB×N).x and S4 = B[280]*(rB×N).y.
            // The z product is still in V0 when the summing starts, so nothing may overwrite V0
            // before it is added into S0.
            c.A0 = psMemory.ReadU32(c.FP + 276u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 276u, c.A0);
            c.A1 = psMemory.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 48u, c.A1);
            c.S5 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
            c.RA = 0x8008F36Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = psMemory.ReadU32(c.FP + 280u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 280u, c.A0);
            c.A1 = psMemory.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 52u, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8008F37Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = psMemory.ReadU32(c.FP + 284u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 284u, c.A0);
            c.A1 = psMemory.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 56u, c.A1);
            c.S4 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
            c.RA = 0x8008F38Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // Sums the partial products. S1 becomes A's +276 term, S0 becomes B's +276 term, S3
            // becomes A172·N, and S2 first becomes B172·N before the other terms are folded into
            // it.
            lhs = c.S1; rhs = c.S6;
            c.S1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 22, c.S1, lhs, rhs);
            lhs = c.S1; rhs = c.S5;
            c.S1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 21, c.S1, lhs, rhs);
            lhs = c.S0; rhs = c.S4;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 20, c.S0, lhs, rhs);
            c.T0 = psMemory.ReadU32(c.SP + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 128u, c.T0);
            lhs = c.S0; rhs = c.V0;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
            lhs = c.S3; rhs = c.T0;
            c.S3 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 8, c.S3, lhs, rhs);
            c.T0 = psMemory.ReadU32(c.SP + 132u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 132u, c.T0);
            // Starts the denominator. A0 is (rA×N).x, and copying it into A1 makes the call square
            // it. The x square is produced here, and the y and z squares follow.
            c.A0 = psMemory.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 32u, c.A0);
            lhs = c.S3; rhs = c.T0;
            c.S3 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 8, c.S3, lhs, rhs);
            c.T0 = psMemory.ReadU32(c.SP + 136u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 136u, c.T0);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            lhs = c.S2; rhs = c.T0;
            c.S2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 8, c.S2, lhs, rhs);
            // S2 = B172·N - A172·N - (A's +276 term) + (B's +276 term), the relative speed along
            // the normal and the rdiv numerator. Example: A172·N = 500, B172·N = -300, A term 40
            // and B term 10 give S2 = -300 - 500 - 40 + 10 = -830.
            lhs = c.S2; rhs = c.S7;
            c.S2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 23, c.S2, lhs, rhs);
            lhs = c.S2; rhs = c.S3;
            c.S2 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 18, 19, c.S2, lhs, rhs);
            lhs = c.S2; rhs = c.S1;
            c.S2 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 18, 17, c.S2, lhs, rhs);
            lhs = c.S2; rhs = c.S0;
            c.S2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 16, c.S2, lhs, rhs);
            c.RA = 0x8008F3D0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // The y and z squares of rA × N follow. The x square is parked in S0 and the y square
            // in S1 until the z square returns in V0.
            c.A0 = psMemory.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 36u, c.A0);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.RA = 0x8008F3E0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = psMemory.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 40u, c.A0);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.RA = 0x8008F3F0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.T0 = psMemory.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
            lhs = c.S0; rhs = c.S1;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
            // A0 = |rA×N|^2 (S0 + S1 + V0) and A1 = A[292]. The product, moved to S3, is A's share
            // of the denominator.
            c.A1 = psMemory.ReadU32(c.T0 + 292u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 292u, c.A1);
            c.A0 = c.S0 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 2, c.A0, c.S0, c.V0);
            c.RA = 0x8008F404u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // B's share is built the same way from SP+48..56 squared, summed and multiplied by
            // B[292]. The result is left in V0.
            c.A0 = psMemory.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 48u, c.A0);
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.RA = 0x8008F414u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = psMemory.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 52u, c.A0);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.RA = 0x8008F424u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = psMemory.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 56u, c.A0);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.RA = 0x8008F434u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            lhs = c.S0; rhs = c.S1;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
            c.A1 = psMemory.ReadU32(c.FP + 292u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 292u, c.A1);
            c.A0 = c.S0 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 2, c.A0, c.S0, c.V0);
            c.RA = 0x8008F444u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // The numerator S2 is placed in A0 early. The remaining steps only build A1 and never
            // touch A0 again before rdiv.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.T0 = psMemory.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
            // Each denominator term is halved before summing. S3 and the B share in V0 use a plain
            // arithmetic shift, which rounds toward minus infinity. A[188] and B[188] first add
            // their sign bit (x >> 31, logical), which rounds toward zero. Example: -5 >> 1 gives
            // -3, but (-5 + 1) >> 1 gives -2.
            lhs = c.S3;
            c.S3 = (uint)((int)c.S3 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 19, 1, c.S3, lhs);
            c.A1 = psMemory.ReadU32(c.T0 + 188u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 188u, c.A1);
            lhs = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, lhs);
            c.V1 = c.A1 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, 31, c.V1, c.A1);
            lhs = c.A1; rhs = c.V1;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, lhs, rhs);
            c.V1 = psMemory.ReadU32(c.FP + 188u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 188u, c.V1);
            lhs = c.A1;
            c.A1 = (uint)((int)c.A1 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 1, c.A1, lhs);
            c.A2 = c.V1 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 3, 31, c.A2, c.V1);
            lhs = c.V1; rhs = c.A2;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
            lhs = c.V1;
            c.V1 = (uint)((int)c.V1 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, lhs);
            // A1 = A[188]/2 + B[188]/2 + S3/2 + V0/2. Example: 200, 100, 60 and 40 give 100 + 50 +
            // 30 + 20 = 200. Halving each term separately means the odd remainders are dropped
            // four times, not once.
            lhs = c.A1; rhs = c.V1;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, lhs, rhs);
            lhs = c.A1; rhs = c.S3;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 19, c.A1, lhs, rhs);
            lhs = c.A1; rhs = c.V0;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
            c.RA = 0x8008F484u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // rdiv receives the numerator in A0 and the halved sum in A1 and returns V0. That
            // value stays in S6 as the impulse size, is scaled once more below, and is tested
            // against 0x3FFFFF in both +276 gates.
            rdiv(c, m);
            c.S6 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
            // A negative rdiv result applies nothing. V0 is set to 0 as the return value and
            // control goes straight to the epilogue. A result of exactly zero takes the other
            // branch and still performs every write below.
            if ((int)c.S6 < 0)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                // If bit 2 (mask 0x4) of A's word at +608 is set, A[396] is set to 2 when it is
                // currently zero. A nonzero A[396] is left alone. Both branches load 2 into V0,
                // but only the zero case stores it.
                c.V0 = psMemory.ReadU32(c.T0 + 608u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 608u, c.V0);
                lhs = c.V0;
                c.V0 = c.V0 & 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, lhs);
                if (c.V0 != 0u)
                {
                    c.V0 = psMemory.ReadU32(c.T0 + 396u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 396u, c.V0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        psMemory.WriteU32(c.T0 + 396u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 396u, c.V0);
                    }
                }
                // The same rule for B, through FP: with bit 0x4 of B[608] set, a zero B[396]
                // becomes 2. The two objects are handled independently, so either, both or neither
                // may be marked.
                c.V0 = psMemory.ReadU32(c.FP + 608u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 608u, c.V0);
                lhs = c.V0;
                c.V0 = c.V0 & 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, lhs);
                if (c.V0 != 0u)
                {
                    c.V0 = psMemory.ReadU32(c.FP + 396u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 396u, c.V0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        psMemory.WriteU32(c.FP + 396u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 396u, c.V0);
                    }
                }
                // Chooses the scale for the rdiv result. A0 = 0x4000 only when bit 0x4 of +608 is
                // set on both objects, and 0x3333 otherwise. Example: if A has the bit and B does
                // not, 0x3333 is used. A[608] is reloaded because V0 was reused above.
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.V0 = psMemory.ReadU32(c.T0 + 608u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 608u, c.V0);
                lhs = c.V0;
                c.V0 = c.V0 & 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, lhs);
                if (c.V0 == 0u)
                {
                    c.A0 = 0x3333u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    c.A0 = 0x3333u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.V0 = psMemory.ReadU32(c.FP + 608u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 608u, c.V0);
                    lhs = c.V0;
                    c.V0 = c.V0 & 0x4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, lhs);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0x4000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                }
                // S6 = fixedmult(scale, rdiv result). From here on, S6 is the impulse size used to
                // build J and to choose the +276 factor for both objects.
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                c.RA = 0x8008F524u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.S6 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
                // J = S6 * N, component by component: SP+16 = S6*N.x, SP+20 = S6*N.y, SP+24 =
                // S6*N.z. These slots stay unchanged until the end of the method and feed both the
                // +172 updates and the cross products with rA and rB.
                c.T0 = psMemory.ReadU32(c.SP + 196u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
                c.A1 = psMemory.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0, c.A1);
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                c.RA = 0x8008F53Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 196u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
                psMemory.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.A1 = psMemory.ReadU32(c.T0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 4u, c.A1);
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                c.RA = 0x8008F550u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 196u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
                psMemory.WriteU32(c.SP + 20u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                c.A1 = psMemory.ReadU32(c.T0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 8u, c.A1);
                c.A0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                c.RA = 0x8008F564u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                // Recomputes A172·N into S1 (products in S1, S4, S3) and B172·N into S0 (products
                // in S0, S2, V0). These use the +172 values before any impulse is added, because
                // the additions happen only after FirstImpulse.
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                psMemory.WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                c.A0 = psMemory.ReadU32(c.T0 + 172u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 172u, c.A0);
                c.T0 = psMemory.ReadU32(c.SP + 196u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
                c.A1 = psMemory.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0, c.A1);
                c.RA = 0x8008F584u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.A0 = psMemory.ReadU32(c.T0 + 176u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 176u, c.A0);
                c.T0 = psMemory.ReadU32(c.SP + 196u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
                c.A1 = psMemory.ReadU32(c.T0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 4u, c.A1);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                c.RA = 0x8008F5A4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.A0 = psMemory.ReadU32(c.T0 + 180u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 180u, c.A0);
                c.T0 = psMemory.ReadU32(c.SP + 196u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
                c.A1 = psMemory.ReadU32(c.T0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 8u, c.A1);
                c.S4 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                c.RA = 0x8008F5C4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 196u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
                c.A0 = psMemory.ReadU32(c.FP + 172u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 172u, c.A0);
                c.A1 = psMemory.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0, c.A1);
                c.S3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                c.RA = 0x8008F5D8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 196u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
                c.A0 = psMemory.ReadU32(c.FP + 176u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 176u, c.A0);
                c.A1 = psMemory.ReadU32(c.T0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 4u, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x8008F5ECu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 196u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 196u, c.T0);
                c.A0 = psMemory.ReadU32(c.FP + 180u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 180u, c.A0);
                c.A1 = psMemory.ReadU32(c.T0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 8u, c.A1);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                c.RA = 0x8008F600u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                lhs = c.S1; rhs = c.S4;
                c.S1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 20, c.S1, lhs, rhs);
                lhs = c.S1; rhs = c.S3;
                c.S1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 19, c.S1, lhs, rhs);
                lhs = c.S0; rhs = c.S2;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 18, c.S0, lhs, rhs);
                lhs = c.S0; rhs = c.V0;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                // A1 = A[184] + B[184] and A0 = A172·N - B172·N. Their fixedmult product, kept in
                // S0, is the common base of the two +400 values.
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.A1 = psMemory.ReadU32(c.FP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 184u, c.A1);
                c.V0 = psMemory.ReadU32(c.T0 + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 184u, c.V0);
                c.A0 = c.S1 - c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 17, 16, c.A0, c.S1, c.S0);
                lhs = c.V0; rhs = c.A1;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, lhs, rhs);
                c.RA = 0x8008F628u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.A1 = psMemory.ReadU32(c.T0 + 188u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 188u, c.A1);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8008F63Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                // A[400] = |fixedmult(S0, A[188])|. The product is computed once for the sign test
                // and again in whichever branch runs, where it is negated if it is not positive.
                // Example: a product of -120 stores 120, and a product of 0 stores 0.
                if ((int)c.V0 > 0)
                {
                    c.T0 = psMemory.ReadU32(c.SP + 184u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                    c.A1 = psMemory.ReadU32(c.T0 + 188u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 188u, c.A1);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x8008F658u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                }
                else
                {
                    c.T0 = psMemory.ReadU32(c.SP + 184u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                    c.A1 = psMemory.ReadU32(c.T0 + 188u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 188u, c.A1);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x8008F674u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    rhs = c.V0;
                    c.V0 = 0u - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, rhs);
                }
                // T0 is reloaded because both branches end with a fixedmult call. The store then
                // writes the chosen non-negative value to A[400].
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                psMemory.WriteU32(c.T0 + 400u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 400u, c.V0);
                // B[400] = |fixedmult(S0, B[188])|, using the same compute-twice pattern. Here the
                // store sits inside each branch rather than after them. S0 is callee-saved, so the
                // same base serves both objects.
                c.A1 = psMemory.ReadU32(c.FP + 188u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 188u, c.A1);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8008F690u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                if ((int)c.V0 > 0)
                {
                    c.A1 = psMemory.ReadU32(c.FP + 188u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 188u, c.A1);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x8008F6A4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    psMemory.WriteU32(c.FP + 400u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 400u, c.V0);
                }
                else
                {
                    c.A1 = psMemory.ReadU32(c.FP + 188u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 188u, c.A1);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x8008F6B8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    rhs = c.V0;
                    c.V0 = 0u - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, rhs);
                    psMemory.WriteU32(c.FP + 400u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 400u, c.V0);
                }
                // Both +400 values are divided by 3 unless the signed words at A+0 and B+0 are
                // both below 512. If either is 512 or more, the division runs. Each branch loads
                // the multiplier's upper half 0x5555 so that the division path has it ready.
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.V0 = psMemory.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                lhs = c.V0;
                c.V0 = (int)c.V0 < 512 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)512, c.V0, lhs);
                if (c.V0 == 0u)
                {
                    c.V1 = 0x55550000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 0x55550000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = psMemory.ReadU32(c.FP);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP, c.V0);
                    lhs = c.V0;
                    c.V0 = (int)c.V0 < 512 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)512, c.V0, lhs);
                    if (c.V0 != 0u)
                    {
                        goto FirstImpulse;
                    }
                }
                c.V0 = psMemory.ReadU32(c.T0 + 400u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 400u, c.V0);
                lhs = c.V1;
                // V1 becomes 0x55550000 | 0x5556 = 0x55555556, the multiplier for division by 3.
                // V1 keeps this value for B's division, so it must not be reused between the two.
                c.V1 = c.V1 | 0x5556u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)21846, c.V1, lhs);
                lhs = c.V0; rhs = c.V1;
                // Division by 3 without a divide instruction: the signed 64-bit product x *
                // 0x55555556 is shifted right 32 bits by taking HI. Subtracting x >> 31 (0 or -1)
                // then adds 1 for negative x, so the result truncates toward zero. Example: x = 9
                // gives HI = 3 and result 3; x = -7 gives HI = -3 and result -2.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                lhs = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, lhs);
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                lhs = c.T0; rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 8, 2, c.V0, lhs, rhs);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                psMemory.WriteU32(c.T0 + 400u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 400u, c.V0);
                // B's +400 value gets the same division by 3, since V1 still holds 0x55555556. The
                // quotient overwrites B[400] in place.
                c.V0 = psMemory.ReadU32(c.FP + 400u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 400u, c.V0);
                lhs = c.V0; rhs = c.V1;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                lhs = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, lhs);
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                lhs = c.T0; rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 8, 2, c.V0, lhs, rhs);
                psMemory.WriteU32(c.FP + 400u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 400u, c.V0);
                // T0 is restored to object A so that both routes into FirstImpulse arrive with T0
                // pointing at A.
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
            // Both routes converge here with T0 = object A. The goto path kept the value loaded
            // after the B[400] branches, and the fall-through path reloads it just above.
            FirstImpulse:
                c.A1 = psMemory.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);
                // A's share of the impulse: SP+96/100/104 = A[188] * J.x, J.y and J.z, which are
                // then added to A[172], A[176] and A[180]. These slots are later reused for B's
                // share and for the cross products, so they hold only the latest values.
                c.A0 = psMemory.ReadU32(c.T0 + 188u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 188u, c.A0);
                c.RA = 0x8008F744u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.A1 = psMemory.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                psMemory.WriteU32(c.SP + 96u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96u, c.V0);
                c.A0 = psMemory.ReadU32(c.T0 + 188u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 188u, c.A0);
                c.RA = 0x8008F75Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.A1 = psMemory.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
                psMemory.WriteU32(c.SP + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100u, c.V0);
                c.A0 = psMemory.ReadU32(c.T0 + 188u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 188u, c.A0);
                c.RA = 0x8008F774u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.V1 = psMemory.ReadU32(c.SP + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 96u, c.V1);
                psMemory.WriteU32(c.SP + 104u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 104u, c.V0);
                c.V0 = psMemory.ReadU32(c.T0 + 172u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 172u, c.V0);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                psMemory.WriteU32(c.T0 + 172u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 172u, c.V0);
                c.V0 = psMemory.ReadU32(c.T0 + 176u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 176u, c.V0);
                c.V1 = psMemory.ReadU32(c.SP + 100u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 100u, c.V1);
                // A[408] receives 0x50000 | 1 = 0x50001, and A[404] receives the B pointer from
                // FP, linking A to the object it touched. B receives the mirror values after its
                // own update.
                c.A0 = 0x50000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                psMemory.WriteU32(c.T0 + 176u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 176u, c.V0);
                c.A1 = psMemory.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104u, c.A1);
                c.V0 = psMemory.ReadU32(c.T0 + 180u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 180u, c.V0);
                c.V1 = psMemory.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
                lhs = c.A0;
                c.A0 = c.A0 | 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)1, c.A0, lhs);
                psMemory.WriteU32(c.T0 + 408u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T0 + 408u, c.A0);
                psMemory.WriteU32(c.T0 + 404u, c.FP);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.T0 + 404u, c.FP);
                // The z addition finishes here. A[180] is stored on both branches of the check
                // below, which decides only whether A's damage-zone work runs.
                lhs = c.V0; rhs = c.A1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                lhs = c.V1;
                c.V1 = (int)c.V1 < 512 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, (short)512, c.V1, lhs);
                // A's damage-zone work runs only when the signed word at A+0 is below 512, the
                // same limit used for the division by 3. A+0 is read before the +180 store, but
                // neither branch writes it.
                if (c.V1 == 0u)
                {
                    psMemory.WriteU32(c.T0 + 180u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 180u, c.V0);
                }
                else
                {
                    psMemory.WriteU32(c.T0 + 180u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 180u, c.V0);
                    // d = A.pos - B.pos goes to SP+112, SP+116 and SP+120.
                    // Math_NormalizeShortVector is then called with the address of that vector,
                    // and the dot products below read SP+112..120 after the call. S5 takes the
                    // current A[400] as the damage amount.
                    c.V0 = psMemory.ReadU32(c.T0 + 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 160u, c.V0);
                    c.V1 = psMemory.ReadU32(c.FP + 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 160u, c.V1);
                    c.S5 = psMemory.ReadU32(c.T0 + 400u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.T0 + 400u, c.S5);
                    lhs = c.V0; rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    psMemory.WriteU32(c.SP + 112u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 112u, c.V0);
                    c.V0 = psMemory.ReadU32(c.T0 + 164u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 164u, c.V0);
                    c.V1 = psMemory.ReadU32(c.FP + 164u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 164u, c.V1);
                    // S4 = 9 is the starting zone value. It never passes the final zone < 8 test,
                    // so if the checks choose no zone, no call is made.
                    c.S4 = 9u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    lhs = c.V0; rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    psMemory.WriteU32(c.SP + 116u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 116u, c.V0);
                    c.V0 = psMemory.ReadU32(c.T0 + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 168u, c.V0);
                    c.V1 = psMemory.ReadU32(c.FP + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 168u, c.V1);
                    c.A0 = c.SP + 112u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)112, c.A0, c.SP);
                    lhs = c.V0; rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    psMemory.WriteU32(c.SP + 120u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 120u, c.V0);
                    c.RA = 0x8008F80Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Math_NormalizeShortVector__FP8coorddef(c, m);
                    // Damage is considered only when A[400] is strictly greater than 0xA0000 in a
                    // signed comparison. A value equal to or below it skips the whole block,
                    // leaving S4 at 9.
                    c.V0 = 0xA0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    lhs = c.V0; rhs = c.S5;
                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 21, c.V0, lhs, rhs);
                    if (c.V0 != 0u)
                    {
                        // Three dot products of d with consecutive triples of A: S3 =
                        // d·A[240..248], S1 = d·A[252..260] and S0 = d·A[264..272]. Each product
                        // waits in S0 or S1 until its partner arrives in V0, and T0 is reloaded
                        // from SP+184 after every call.
                        c.T0 = psMemory.ReadU32(c.SP + 184u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                        c.A0 = psMemory.ReadU32(c.SP + 112u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 112u, c.A0);
                        c.A1 = psMemory.ReadU32(c.T0 + 240u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 240u, c.A1);
                        c.RA = 0x8008F830u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.T0 = psMemory.ReadU32(c.SP + 184u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                        c.A0 = psMemory.ReadU32(c.SP + 116u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 116u, c.A0);
                        c.A1 = psMemory.ReadU32(c.T0 + 244u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 244u, c.A1);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        c.RA = 0x8008F844u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.T0 = psMemory.ReadU32(c.SP + 184u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                        c.A0 = psMemory.ReadU32(c.SP + 120u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 120u, c.A0);
                        c.A1 = psMemory.ReadU32(c.T0 + 248u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 248u, c.A1);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                        c.RA = 0x8008F858u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        lhs = c.S0; rhs = c.S1;
                        c.S0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
                        c.T0 = psMemory.ReadU32(c.SP + 184u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                        c.A0 = psMemory.ReadU32(c.SP + 112u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 112u, c.A0);
                        c.A1 = psMemory.ReadU32(c.T0 + 252u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 252u, c.A1);
                        c.S3 = c.S0 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(19, 16, 2, c.S3, c.S0, c.V0);
                        c.RA = 0x8008F870u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.T0 = psMemory.ReadU32(c.SP + 184u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                        c.A0 = psMemory.ReadU32(c.SP + 116u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 116u, c.A0);
                        c.A1 = psMemory.ReadU32(c.T0 + 256u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 256u, c.A1);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                        c.RA = 0x8008F884u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.T0 = psMemory.ReadU32(c.SP + 184u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                        c.A0 = psMemory.ReadU32(c.SP + 120u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 120u, c.A0);
                        c.A1 = psMemory.ReadU32(c.T0 + 260u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 260u, c.A1);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        c.RA = 0x8008F898u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        lhs = c.S1; rhs = c.S0;
                        c.S1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 16, c.S1, lhs, rhs);
                        c.T0 = psMemory.ReadU32(c.SP + 184u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                        c.A0 = psMemory.ReadU32(c.SP + 112u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 112u, c.A0);
                        c.A1 = psMemory.ReadU32(c.T0 + 264u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 264u, c.A1);
                        lhs = c.S1; rhs = c.V0;
                        c.S1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
                        c.RA = 0x8008F8B0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.T0 = psMemory.ReadU32(c.SP + 184u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                        c.A0 = psMemory.ReadU32(c.SP + 116u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 116u, c.A0);
                        c.A1 = psMemory.ReadU32(c.T0 + 268u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 268u, c.A1);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        c.RA = 0x8008F8C4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.T0 = psMemory.ReadU32(c.SP + 184u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                        c.A0 = psMemory.ReadU32(c.SP + 120u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 120u, c.A0);
                        c.A1 = psMemory.ReadU32(c.T0 + 272u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 272u, c.A1);
                        c.S2 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                        c.RA = 0x8008F8D8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        lhs = c.S0; rhs = c.S2;
                        c.S0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 18, c.S0, lhs, rhs);
                        // If the middle dot product S1 is below -32768, zone 8 is added. S1 is
                        // overwritten by the comparison flag, and S4 = 8 keeps the final zone test
                        // failing unless a zone 0..7 is chosen afterwards. The S0 sum is completed
                        // on both branches.
                        lhs = c.S1;
                        c.S1 = (int)c.S1 < -32768 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(17, 17, (short)(-32768), c.S1, lhs);
                        if (c.S1 == 0u)
                        {
                            lhs = c.S0; rhs = c.V0;
                            c.S0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                        }
                        else
                        {
                            lhs = c.S0; rhs = c.V0;
                            c.S0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                            c.S4 = 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                            c.A0 = psMemory.ReadU32(c.SP + 184u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 184u, c.A0);
                            c.A1 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                            c.A2 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                            c.A3 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            c.RA = 0x8008F900u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Newton_AddDamageZone receives A0 = object, A1 = amount (S5, the +400
                            // value), A2 = zone number (S4) and A3 = 2. S3, S0 and S4 are read
                            // again after the call.
                            Newton_AddDamageZone__FP13BO_tNewtonObjiii(c, m);
                        }
                        // Classifies a = S3 and b = S0. Low means below -6553 (0x1999) and high
                        // means 6554 (0x199A) or more. With |a| < 6553, low b gives 1 and high b
                        // gives 5. With |b| < 6553, high a gives 7 and low a gives 3. Low b with
                        // high a gives 0, and with low a gives 2. High b with high a gives 6, and
                        // with low a gives 4. Anything else picks no zone. Example: a = 10000, b =
                        // 0 gives 7.
                        if ((int)c.S3 >= 0)
                        {
                            c.V0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                        }
                        else
                        {
                            c.V0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                            rhs = c.V0;
                            c.V0 = 0u - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, rhs);
                        }
                        lhs = c.V0;
                        c.V0 = (int)c.V0 < 0x1999 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)6553, c.V0, lhs);
                        // First test, taken for any a, decides only two cases: |a| < 6553 with b
                        // low (zone 1) or b high (zone 5). Every other case, including |a| ≥ 6553,
                        // continues to the |b| test below, and the comparison left in V0 there is
                        // recomputed.
                        if (c.V0 == 0u)
                        {
                            c.V0 = (int)c.S0 < -0x1999 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)(-6553), c.V0, c.S0);
                        }
                        else
                        {
                            c.V0 = (int)c.S0 < -0x1999 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)(-6553), c.V0, c.S0);
                            if (c.V0 == 0u)
                            {
                                c.V0 = (int)c.S0 < 0x199A ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)6554, c.V0, c.S0);
                            }
                            else
                            {
                                c.V0 = (int)c.S0 < 0x199A ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)6554, c.V0, c.S0);
                                c.S4 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                                goto CheckFirstZone;
                            }
                            if (c.V0 == 0u)
                            {
                                c.S4 = 5u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                                goto CheckFirstZone;
                            }
                        }
                        // Second test: with |b| < 6553, high a gives 7, low a gives 3, and mid a
                        // continues with V0 = (b is low). With |b| ≥ 6553, the a comparison is
                        // discarded and V0 is likewise set to (b is low) before FirstLowerSide.
                        if ((int)c.S0 >= 0)
                        {
                            c.V0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                        }
                        else
                        {
                            c.V0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                            rhs = c.V0;
                            c.V0 = 0u - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, rhs);
                        }
                        lhs = c.V0;
                        c.V0 = (int)c.V0 < 0x1999 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)6553, c.V0, lhs);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (int)c.S3 < 0x199A ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)6554, c.V0, c.S3);
                        }
                        else
                        {
                            c.V0 = (int)c.S3 < 0x199A ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)6554, c.V0, c.S3);
                            if (c.V0 != 0u)
                            {
                                c.V0 = (int)c.S3 < -0x1999 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(-6553), c.V0, c.S3);
                            }
                            else
                            {
                                c.V0 = (int)c.S3 < -0x1999 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(-6553), c.V0, c.S3);
                                c.S4 = 7u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                                goto CheckFirstZone;
                            }
                            if (c.V0 == 0u)
                            {
                                c.V0 = (int)c.S0 < -0x1999 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)(-6553), c.V0, c.S0);
                                goto FirstLowerSide;
                            }
                            c.V0 = (int)c.S0 < -0x1999 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)(-6553), c.V0, c.S0);
                            c.S4 = 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                            goto CheckFirstZone;
                        }
                        c.V0 = (int)c.S0 < -0x1999 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)(-6553), c.V0, c.S0);
                    // FirstLowerSide, where V0 is 1 when b is low. Then high a gives zone 0 and
                    // low a gives zone 2, while mid a goes on to the upper check. When b is not
                    // low, the a comparison made here is discarded and V0 is recomputed as b <
                    // 6554.
                    FirstLowerSide:
                        if (c.V0 == 0u)
                        {
                            c.V0 = (int)c.S3 < 0x199A ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)6554, c.V0, c.S3);
                        }
                        else
                        {
                            c.V0 = (int)c.S3 < 0x199A ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)6554, c.V0, c.S3);
                            if (c.V0 != 0u)
                            {
                                c.V0 = (int)c.S3 < -0x1999 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(-6553), c.V0, c.S3);
                            }
                            else
                            {
                                c.V0 = (int)c.S3 < -0x1999 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(-6553), c.V0, c.S3);
                                c.S4 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                                goto CheckFirstZone;
                            }
                            if (c.V0 == 0u)
                            {
                                c.V0 = (int)c.S0 < 0x199A ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)6554, c.V0, c.S0);
                                goto FirstUpperSide;
                            }
                            c.V0 = (int)c.S0 < 0x199A ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)6554, c.V0, c.S0);
                            c.S4 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                            goto CheckFirstZone;
                        }
                        c.V0 = (int)c.S0 < 0x199A ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)6554, c.V0, c.S0);
                    // FirstUpperSide, where V0 is 1 when b is below 6554. In that case no zone is
                    // picked and V0 becomes S4 < 8, which fails for S4 of 8 or 9. For high b, high
                    // a gives 6, low a gives 4, and mid a picks none. Example: a = 6553, b = -9000
                    // ends with no zone, because 6553 is neither low nor below 6553 in absolute
                    // value.
                    FirstUpperSide:
                        if (c.V0 != 0u)
                        {
                            c.V0 = (int)c.S4 < 8 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)8, c.V0, c.S4);
                            goto AddFirstZoneDamage;
                        }
                        c.V0 = (int)c.S4 < 8 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)8, c.V0, c.S4);
                        c.V0 = (int)c.S3 < 0x199A ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)6554, c.V0, c.S3);
                        if (c.V0 != 0u)
                        {
                            c.V0 = (int)c.S3 < -0x1999 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(-6553), c.V0, c.S3);
                        }
                        else
                        {
                            c.V0 = (int)c.S3 < -0x1999 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(-6553), c.V0, c.S3);
                            c.S4 = 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                            goto CheckFirstZone;
                        }
                        if (c.V0 == 0u)
                        {
                            c.V0 = (int)c.S4 < 8 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)8, c.V0, c.S4);
                            goto AddFirstZoneDamage;
                        }
                        c.V0 = (int)c.S4 < 8 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)8, c.V0, c.S4);
                        c.S4 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    // Every path that chose a zone arrives here, and V0 = S4 < 8 turns the zone
                    // number into the call flag. Zones 0..7 pass, while the starting 9 and the
                    // zone-8 marker 8 do not.
                    CheckFirstZone:
                        c.V0 = (int)c.S4 < 8 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)8, c.V0, c.S4);
                    // Paths that chose no zone jump here with V0 already 0 from their own S4 < 8
                    // test. A zone below 8 calls Newton_AddDamageZone with object A, amount S5 and
                    // argument 2. One contact can therefore add both zone 8 and one zone from 0 to
                    // 7.
                    AddFirstZoneDamage:
                        if (c.V0 == 0u)
                        {
                            c.A1 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                        }
                        else
                        {
                            c.A1 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                            c.A0 = psMemory.ReadU32(c.SP + 184u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 184u, c.A0);
                            c.A2 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                            c.A3 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            c.RA = 0x8008F9E4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Newton_AddDamageZone__FP13BO_tNewtonObjiii(c, m);
                        }
                    }
                }
                // B's share of the impulse: SP+96/100/104 = B[188] * J, which is then subtracted
                // from B[172], B[176] and B[180], opposite to A's addition. J in SP+16..24 is
                // intact because A's damage work writes only other slots.
                c.A0 = psMemory.ReadU32(c.FP + 188u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 188u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);
                c.RA = 0x8008F9F4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                psMemory.WriteU32(c.SP + 96u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96u, c.V0);
                c.A0 = psMemory.ReadU32(c.FP + 188u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 188u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                c.RA = 0x8008FA08u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                psMemory.WriteU32(c.SP + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100u, c.V0);
                c.A0 = psMemory.ReadU32(c.FP + 188u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 188u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
                c.RA = 0x8008FA1Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                psMemory.WriteU32(c.SP + 104u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 104u, c.V0);
                c.V0 = psMemory.ReadU32(c.FP + 172u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 172u, c.V0);
                c.V1 = psMemory.ReadU32(c.SP + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 96u, c.V1);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                psMemory.WriteU32(c.FP + 172u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 172u, c.V0);
                c.V0 = psMemory.ReadU32(c.FP + 176u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 176u, c.V0);
                c.V1 = psMemory.ReadU32(c.SP + 100u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 100u, c.V1);
                c.A0 = 0x50000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                psMemory.WriteU32(c.FP + 176u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 176u, c.V0);
                c.A1 = psMemory.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104u, c.A1);
                lhs = c.A0;
                c.A0 = c.A0 | 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)1, c.A0, lhs);
                // B[408] receives the same 0x50001, and B[404] receives the A pointer reloaded
                // into T0, mirroring the link stored on A.
                psMemory.WriteU32(c.FP + 408u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.FP + 408u, c.A0);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.V0 = psMemory.ReadU32(c.FP + 180u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 180u, c.V0);
                c.V1 = psMemory.ReadU32(c.FP);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP, c.V1);
                lhs = c.V0; rhs = c.A1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, lhs, rhs);
                // The signed word at B+0 decides, as it did for A, whether B's damage work runs.
                // B[180] is written on both paths, and the word at B+0 itself is not changed.
                lhs = c.V1;
                c.V1 = (int)c.V1 < 512 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, (short)512, c.V1, lhs);
                psMemory.WriteU32(c.FP + 404u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.FP + 404u, c.T0);
                if (c.V1 == 0u)
                {
                    psMemory.WriteU32(c.FP + 180u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 180u, c.V0);
                }
                else
                {
                    psMemory.WriteU32(c.FP + 180u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 180u, c.V0);
                    // The A-side direction in SP+112..120 is reused for B. It is negated in place
                    // rather than recomputed or passed through Math_NormalizeShortVector again. S5
                    // = B[400] becomes the amount for B's zones.
                    c.V0 = psMemory.ReadU32(c.SP + 112u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 112u, c.V0);
                    c.S5 = psMemory.ReadU32(c.FP + 400u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.FP + 400u, c.S5);
                    c.V1 = psMemory.ReadU32(c.SP + 120u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 120u, c.V1);
                    c.A0 = 0u - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 2, c.A0, 0u, c.V0);
                    c.V0 = psMemory.ReadU32(c.SP + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 116u, c.V0);
                    rhs = c.V1;
                    c.V1 = 0u - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0u, rhs);
                    psMemory.WriteU32(c.SP + 112u, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 112u, c.A0);
                    psMemory.WriteU32(c.SP + 120u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 120u, c.V1);
                    rhs = c.V0;
                    c.V0 = 0u - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, rhs);
                    psMemory.WriteU32(c.SP + 116u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 116u, c.V0);
                    c.V0 = 0xA0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    lhs = c.V0; rhs = c.S5;
                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 21, c.V0, lhs, rhs);
                    if (c.V0 == 0u)
                    {
                        // S4 = 9 again marks "no zone yet" for B, set on both branches so the
                        // final zone test has a defined value even when the threshold check fails.
                        c.S4 = 9u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    }
                    else
                    {
                        c.S4 = 9u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                        // Same threshold as for A: B's damage work needs B[400] strictly greater
                        // than 0xA0000. A0 already holds -d.x, so the first product is -d.x *
                        // B[240]. The three products give S3, S1 and S0 from B's triples at +240,
                        // +252 and +264.
                        c.A1 = psMemory.ReadU32(c.FP + 240u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 240u, c.A1);
                        c.RA = 0x8008FAB8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.A0 = psMemory.ReadU32(c.SP + 116u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 116u, c.A0);
                        c.A1 = psMemory.ReadU32(c.FP + 244u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 244u, c.A1);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        c.RA = 0x8008FAC8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.A0 = psMemory.ReadU32(c.SP + 120u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 120u, c.A0);
                        c.A1 = psMemory.ReadU32(c.FP + 248u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 248u, c.A1);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                        c.RA = 0x8008FAD8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        lhs = c.S0; rhs = c.S1;
                        c.S0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs, rhs);
                        c.A0 = psMemory.ReadU32(c.SP + 112u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 112u, c.A0);
                        c.A1 = psMemory.ReadU32(c.FP + 252u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 252u, c.A1);
                        c.S3 = c.S0 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(19, 16, 2, c.S3, c.S0, c.V0);
                        c.RA = 0x8008FAECu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.A0 = psMemory.ReadU32(c.SP + 116u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 116u, c.A0);
                        c.A1 = psMemory.ReadU32(c.FP + 256u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 256u, c.A1);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                        c.RA = 0x8008FAFCu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.A0 = psMemory.ReadU32(c.SP + 120u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 120u, c.A0);
                        c.A1 = psMemory.ReadU32(c.FP + 260u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 260u, c.A1);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        c.RA = 0x8008FB0Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        lhs = c.S1; rhs = c.S0;
                        c.S1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 16, c.S1, lhs, rhs);
                        c.A0 = psMemory.ReadU32(c.SP + 112u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 112u, c.A0);
                        c.A1 = psMemory.ReadU32(c.FP + 264u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 264u, c.A1);
                        lhs = c.S1; rhs = c.V0;
                        c.S1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
                        c.RA = 0x8008FB20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.A0 = psMemory.ReadU32(c.SP + 116u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 116u, c.A0);
                        c.A1 = psMemory.ReadU32(c.FP + 268u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 268u, c.A1);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        c.RA = 0x8008FB30u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.A0 = psMemory.ReadU32(c.SP + 120u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 120u, c.A0);
                        c.A1 = psMemory.ReadU32(c.FP + 272u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 272u, c.A1);
                        c.S2 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                        c.RA = 0x8008FB40u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        lhs = c.S0; rhs = c.S2;
                        c.S0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 18, c.S0, lhs, rhs);
                        // Zone 8 test for B: if the middle dot product is below -32768, B gets
                        // zone 8 with A0 = FP. S4 = 8 then blocks a second call unless one of
                        // zones 0..7 is chosen.
                        lhs = c.S1;
                        c.S1 = (int)c.S1 < -32768 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(17, 17, (short)(-32768), c.S1, lhs);
                        if (c.S1 == 0u)
                        {
                            lhs = c.S0; rhs = c.V0;
                            c.S0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                        }
                        else
                        {
                            lhs = c.S0; rhs = c.V0;
                            c.S0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                            c.S4 = 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                            c.A0 = c.FP;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                            c.A1 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                            c.A2 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                            c.A3 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            c.RA = 0x8008FB68u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Newton_AddDamageZone__FP13BO_tNewtonObjiii(c, m);
                        }
                        // B's classification repeats the same a = S3, b = S0 grid with thresholds
                        // -6553 and 6554, so the same zone number comes out for the same pair of
                        // values. Only the object argument and the target labels differ.
                        if ((int)c.S3 >= 0)
                        {
                            c.V0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                        }
                        else
                        {
                            c.V0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                            rhs = c.V0;
                            c.V0 = 0u - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, rhs);
                        }
                        lhs = c.V0;
                        c.V0 = (int)c.V0 < 0x1999 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)6553, c.V0, lhs);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (int)c.S0 < -0x1999 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)(-6553), c.V0, c.S0);
                        }
                        else
                        {
                            c.V0 = (int)c.S0 < -0x1999 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)(-6553), c.V0, c.S0);
                            if (c.V0 == 0u)
                            {
                                c.V0 = (int)c.S0 < 0x199A ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)6554, c.V0, c.S0);
                            }
                            else
                            {
                                c.V0 = (int)c.S0 < 0x199A ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)6554, c.V0, c.S0);
                                c.S4 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                                goto CheckSecondZone;
                            }
                            if (c.V0 == 0u)
                            {
                                c.S4 = 5u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                                goto CheckSecondZone;
                            }
                        }
                        if ((int)c.S0 >= 0)
                        {
                            c.V0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                        }
                        else
                        {
                            c.V0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                            rhs = c.V0;
                            c.V0 = 0u - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, rhs);
                        }
                        lhs = c.V0;
                        c.V0 = (int)c.V0 < 0x1999 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)6553, c.V0, lhs);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (int)c.S3 < 0x199A ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)6554, c.V0, c.S3);
                        }
                        else
                        {
                            c.V0 = (int)c.S3 < 0x199A ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)6554, c.V0, c.S3);
                            if (c.V0 != 0u)
                            {
                                c.V0 = (int)c.S3 < -0x1999 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(-6553), c.V0, c.S3);
                            }
                            else
                            {
                                c.V0 = (int)c.S3 < -0x1999 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(-6553), c.V0, c.S3);
                                c.S4 = 7u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                                goto CheckSecondZone;
                            }
                            if (c.V0 == 0u)
                            {
                                c.V0 = (int)c.S0 < -0x1999 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)(-6553), c.V0, c.S0);
                                goto SecondLowerSide;
                            }
                            c.V0 = (int)c.S0 < -0x1999 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)(-6553), c.V0, c.S0);
                            c.S4 = 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                            goto CheckSecondZone;
                        }
                        c.V0 = (int)c.S0 < -0x1999 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)(-6553), c.V0, c.S0);
                    SecondLowerSide:
                        if (c.V0 == 0u)
                        {
                            c.V0 = (int)c.S3 < 0x199A ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)6554, c.V0, c.S3);
                        }
                        else
                        {
                            c.V0 = (int)c.S3 < 0x199A ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)6554, c.V0, c.S3);
                            if (c.V0 != 0u)
                            {
                                c.V0 = (int)c.S3 < -0x1999 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(-6553), c.V0, c.S3);
                            }
                            else
                            {
                                c.V0 = (int)c.S3 < -0x1999 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(-6553), c.V0, c.S3);
                                c.S4 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                                goto CheckSecondZone;
                            }
                            if (c.V0 == 0u)
                            {
                                c.V0 = (int)c.S0 < 0x199A ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)6554, c.V0, c.S0);
                                goto SecondUpperSide;
                            }
                            c.V0 = (int)c.S0 < 0x199A ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)6554, c.V0, c.S0);
                            c.S4 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                            goto CheckSecondZone;
                        }
                        c.V0 = (int)c.S0 < 0x199A ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)6554, c.V0, c.S0);
                    SecondUpperSide:
                        if (c.V0 != 0u)
                        {
                            c.V0 = (int)c.S4 < 8 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)8, c.V0, c.S4);
                            goto AddSecondZoneDamage;
                        }
                        c.V0 = (int)c.S4 < 8 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)8, c.V0, c.S4);
                        c.V0 = (int)c.S3 < 0x199A ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)6554, c.V0, c.S3);
                        if (c.V0 != 0u)
                        {
                            c.V0 = (int)c.S3 < -0x1999 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(-6553), c.V0, c.S3);
                        }
                        else
                        {
                            c.V0 = (int)c.S3 < -0x1999 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)(-6553), c.V0, c.S3);
                            c.S4 = 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                            goto CheckSecondZone;
                        }
                        if (c.V0 == 0u)
                        {
                            c.V0 = (int)c.S4 < 8 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)8, c.V0, c.S4);
                            goto AddSecondZoneDamage;
                        }
                        c.V0 = (int)c.S4 < 8 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)8, c.V0, c.S4);
                        c.S4 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    // CheckSecondZone: paths that chose a zone for B convert S4 into the call flag
                    // here. S4 values of 8 or 9 leave no call pending.
                    CheckSecondZone:
                        c.V0 = (int)c.S4 < 8 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)8, c.V0, c.S4);
                    // AddSecondZoneDamage: only a chosen zone 0..7 calls Newton_AddDamageZone,
                    // here with A0 = B (FP), A1 = S5 and A3 = 2. Both the skipped and the called
                    // paths continue to the +276 updates.
                    AddSecondZoneDamage:
                        if (c.V0 == 0u)
                        {
                            c.A0 = c.FP;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                        }
                        else
                        {
                            c.A0 = c.FP;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                            c.A1 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                            c.A2 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                            c.A3 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            c.RA = 0x8008FC4Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Newton_AddDamageZone__FP13BO_tNewtonObjiii(c, m);
                        }
                    }
                }
                // rA × J goes into SP+96/100/104, reusing the slots: x = rA.y*J.z - rA.z*J.y, y =
                // rA.z*J.x - rA.x*J.z, z = rA.x*J.y - rA.y*J.x. The order mirrors the rA × N
                // products at the start, with J in place of N.
                c.A0 = psMemory.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 68u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
                c.RA = 0x8008FC5Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = psMemory.ReadU32(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 72u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x8008FC6Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = psMemory.ReadU32(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 72u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);
                lhs = c.S0; rhs = c.V0;
                c.S0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
                psMemory.WriteU32(c.SP + 96u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96u, c.S0);
                c.RA = 0x8008FC80u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = psMemory.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x8008FC90u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = psMemory.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                lhs = c.S0; rhs = c.V0;
                c.S0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
                psMemory.WriteU32(c.SP + 100u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 100u, c.S0);
                c.RA = 0x8008FCA4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = psMemory.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 68u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x8008FCB4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                lhs = c.S0; rhs = c.V0;
                c.S0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
                psMemory.WriteU32(c.SP + 104u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 104u, c.S0);
                // Factor k for A's +276 update. When bit 0x4 of A[608] is set and S6 is at most
                // 0x3FFFFF, k = (3 * A[292]) / 4, rounded toward zero. Otherwise k = A[292]
                // unchanged. If the bit is set but S6 is above 0x3FFFFF, the plain path is taken.
                c.V0 = psMemory.ReadU32(c.T0 + 608u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 608u, c.V0);
                lhs = c.V0;
                c.V0 = c.V0 & 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, lhs);
                if (c.V0 == 0u)
                {
                    c.V0 = 0x3F0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x3F0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    lhs = c.V0;
                    c.V0 = c.V0 | 0xFFFFu;
                    // V0 becomes 0x3F0000 | 0xFFFF = 0x3FFFFF, and the test is 0x3FFFFF < S6. A
                    // result of 0 means S6 is not above the limit, which selects the reduced
                    // factor.
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, lhs);
                    lhs = c.V0; rhs = c.S6;
                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 22, c.V0, lhs, rhs);
                    if (c.V0 == 0u)
                    {
                        c.V1 = psMemory.ReadU32(c.T0 + 292u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 292u, c.V1);
                        // 3 * A[292] is formed as (x << 1) + x and then divided by 4 toward zero:
                        // a negative sum gets 3 added before the arithmetic shift. Example: 10
                        // gives 30 >> 2 = 7, and -10 gives (-30 + 3) >> 2 = -7, where a plain
                        // shift would give -8.
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                        lhs = c.V0; rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        if ((int)c.V0 < 0)
                        {
                            lhs = c.V0;
                            c.V0 = c.V0 + 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3, c.V0, lhs);
                        }
                        // Each component of rA × J is multiplied by k. The factor is recomputed
                        // from A[292] before each call because V0 and V1 are not kept across
                        // fixedmult.
                        c.A1 = psMemory.ReadU32(c.SP + 96u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 96u, c.A1);
                        c.A0 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 2, c.A0, c.V0);
                        c.RA = 0x8008FD0Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.T0 = psMemory.ReadU32(c.SP + 184u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                        psMemory.WriteU32(c.SP + 96u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96u, c.V0);
                        c.V1 = psMemory.ReadU32(c.T0 + 292u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 292u, c.V1);
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                        lhs = c.V0; rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        if ((int)c.V0 < 0)
                        {
                            lhs = c.V0;
                            c.V0 = c.V0 + 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3, c.V0, lhs);
                        }
                        c.A1 = psMemory.ReadU32(c.SP + 100u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 100u, c.A1);
                        c.A0 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 2, c.A0, c.V0);
                        c.RA = 0x8008FD3Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.T0 = psMemory.ReadU32(c.SP + 184u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                        psMemory.WriteU32(c.SP + 100u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100u, c.V0);
                        c.V1 = psMemory.ReadU32(c.T0 + 292u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 292u, c.V1);
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                        lhs = c.V0; rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        if ((int)c.V0 < 0)
                        {
                            lhs = c.V0;
                            c.V0 = c.V0 + 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3, c.V0, lhs);
                        }
                        c.A1 = psMemory.ReadU32(c.SP + 104u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104u, c.A1);
                        c.A0 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 2, c.A0, c.V0);
                        // The z product is not called here. A0 = k and A1 = SP+104 are already
                        // set, and the call at FirstAngularImpulse completes it, shared with the
                        // plain path.
                        goto FirstAngularImpulse;
                    }
                }
                // Plain path: k = A[292], loaded fresh for each of the three components. The
                // results go back into SP+96 and SP+100.
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.A1 = psMemory.ReadU32(c.SP + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 96u, c.A1);
                c.A0 = psMemory.ReadU32(c.T0 + 292u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 292u, c.A0);
                c.RA = 0x8008FD80u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.A1 = psMemory.ReadU32(c.SP + 100u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 100u, c.A1);
                psMemory.WriteU32(c.SP + 96u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96u, c.V0);
                c.A0 = psMemory.ReadU32(c.T0 + 292u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 292u, c.A0);
                c.RA = 0x8008FD98u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.A1 = psMemory.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104u, c.A1);
                psMemory.WriteU32(c.SP + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100u, c.V0);
                c.A0 = psMemory.ReadU32(c.T0 + 292u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 292u, c.A0);
            // Both paths finish the z component here, then add k*(rA × J) to A[276], A[280] and
            // A[284].
            FirstAngularImpulse:
                c.RA = 0x8008FDB0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                psMemory.WriteU32(c.SP + 104u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 104u, c.V0);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                c.V1 = psMemory.ReadU32(c.SP + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 96u, c.V1);
                c.V0 = psMemory.ReadU32(c.T0 + 276u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 276u, c.V0);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                psMemory.WriteU32(c.T0 + 276u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 276u, c.V0);
                c.V0 = psMemory.ReadU32(c.T0 + 280u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 280u, c.V0);
                c.V1 = psMemory.ReadU32(c.SP + 100u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 100u, c.V1);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                psMemory.WriteU32(c.T0 + 280u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 280u, c.V0);
                c.V0 = psMemory.ReadU32(c.T0 + 284u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 284u, c.V0);
                c.V1 = psMemory.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 104u, c.V1);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                psMemory.WriteU32(c.T0 + 284u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 284u, c.V0);
                // rB × J goes into the same three slots, with rB read from SP+80..88. This
                // overwrites A's values, which have already been added.
                c.A0 = psMemory.ReadU32(c.SP + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 84u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
                c.RA = 0x8008FE04u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = psMemory.ReadU32(c.SP + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 88u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x8008FE14u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = psMemory.ReadU32(c.SP + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 88u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);
                lhs = c.S0; rhs = c.V0;
                c.S0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
                psMemory.WriteU32(c.SP + 96u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96u, c.S0);
                c.RA = 0x8008FE28u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = psMemory.ReadU32(c.SP + 80u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x8008FE38u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = psMemory.ReadU32(c.SP + 80u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 80u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                lhs = c.S0; rhs = c.V0;
                c.S0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
                psMemory.WriteU32(c.SP + 100u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 100u, c.S0);
                c.RA = 0x8008FE4Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = psMemory.ReadU32(c.SP + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 84u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x8008FE5Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                lhs = c.S0; rhs = c.V0;
                c.S0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
                psMemory.WriteU32(c.SP + 104u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 104u, c.S0);
                // The same factor rule for B: bit 0x4 of B[608] together with S6 at most 0x3FFFFF
                // gives k = 3*B[292]/4 toward zero, otherwise k = B[292]. The gate tests the
                // shared S6, so both objects are judged against the same impulse size.
                c.V0 = psMemory.ReadU32(c.FP + 608u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 608u, c.V0);
                lhs = c.V0;
                c.V0 = c.V0 & 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, lhs);
                if (c.V0 == 0u)
                {
                    c.V0 = 0x3F0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x3F0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    lhs = c.V0;
                    c.V0 = c.V0 | 0xFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, lhs);
                    lhs = c.V0; rhs = c.S6;
                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 22, c.V0, lhs, rhs);
                    if (c.V0 == 0u)
                    {
                        c.V1 = psMemory.ReadU32(c.FP + 292u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 292u, c.V1);
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                        lhs = c.V0; rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        if ((int)c.V0 < 0)
                        {
                            lhs = c.V0;
                            c.V0 = c.V0 + 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3, c.V0, lhs);
                        }
                        c.A1 = psMemory.ReadU32(c.SP + 96u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 96u, c.A1);
                        c.A0 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 2, c.A0, c.V0);
                        c.RA = 0x8008FEB0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        psMemory.WriteU32(c.SP + 96u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96u, c.V0);
                        c.V1 = psMemory.ReadU32(c.FP + 292u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 292u, c.V1);
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                        lhs = c.V0; rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        if ((int)c.V0 < 0)
                        {
                            lhs = c.V0;
                            c.V0 = c.V0 + 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3, c.V0, lhs);
                        }
                        c.A1 = psMemory.ReadU32(c.SP + 100u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 100u, c.A1);
                        c.A0 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 2, c.A0, c.V0);
                        c.RA = 0x8008FEDCu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        psMemory.WriteU32(c.SP + 100u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100u, c.V0);
                        c.V1 = psMemory.ReadU32(c.FP + 292u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 292u, c.V1);
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                        lhs = c.V0; rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        if ((int)c.V0 < 0)
                        {
                            lhs = c.V0;
                            c.V0 = c.V0 + 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3, c.V0, lhs);
                        }
                        c.A1 = psMemory.ReadU32(c.SP + 104u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104u, c.A1);
                        c.A0 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 2, c.A0, c.V0);
                        goto SecondAngularImpulse;
                    }
                }
                c.A0 = psMemory.ReadU32(c.FP + 292u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 292u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 96u, c.A1);
                c.RA = 0x8008FF18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                psMemory.WriteU32(c.SP + 96u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96u, c.V0);
                c.A0 = psMemory.ReadU32(c.FP + 292u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 292u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 100u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 100u, c.A1);
                c.RA = 0x8008FF2Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                psMemory.WriteU32(c.SP + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100u, c.V0);
                c.A0 = psMemory.ReadU32(c.FP + 292u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 292u, c.A0);
                c.A1 = psMemory.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104u, c.A1);
            // Both paths finish the z component here, then subtract k*(rB × J) from B[276], B[280]
            // and B[284], the opposite sign to A's addition.
            SecondAngularImpulse:
                c.RA = 0x8008FF40u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                psMemory.WriteU32(c.SP + 104u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 104u, c.V0);
                c.V0 = psMemory.ReadU32(c.FP + 276u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 276u, c.V0);
                c.V1 = psMemory.ReadU32(c.SP + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 96u, c.V1);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                psMemory.WriteU32(c.FP + 276u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 276u, c.V0);
                c.V0 = psMemory.ReadU32(c.FP + 280u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 280u, c.V0);
                c.V1 = psMemory.ReadU32(c.SP + 100u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 100u, c.V1);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                psMemory.WriteU32(c.FP + 280u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 280u, c.V0);
                c.V0 = psMemory.ReadU32(c.FP + 284u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 284u, c.V0);
                c.V1 = psMemory.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 104u, c.V1);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                psMemory.WriteU32(c.FP + 284u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 284u, c.V0);
                c.T0 = psMemory.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 184u, c.T0);
                // Increments the 16-bit counters at A+380 and B+380. ReadU16 zero-extends, but
                // only the low 16 bits are written back, so 65535 wraps to 0 regardless of sign.
                c.V0 = psMemory.ReadU16(c.T0 + 380u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 380u, c.V0);
                lhs = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, lhs);
                psMemory.WriteU16(c.T0 + 380u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 380u, c.V0);
                c.V0 = psMemory.ReadU16(c.FP + 380u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.FP + 380u, c.V0);
                // Midpoint of the two +160 positions: the sum gets its sign bit added and is
                // shifted right by 1, so the halving rounds toward zero. The result goes to +416
                // on both objects. Example: A[160] = 5 and B[160] = -8 give -3, then -2, then -1.
                // The y pair goes to +420 and the z pair to +424.
                c.V1 = psMemory.ReadU32(c.FP + 160u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 160u, c.V1);
                lhs = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, lhs);
                psMemory.WriteU16(c.FP + 380u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.FP + 380u, c.V0);
                c.V0 = psMemory.ReadU32(c.T0 + 160u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 160u, c.V0);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                c.V1 = c.V0 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, c.V0);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                lhs = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, lhs);
                psMemory.WriteU32(c.FP + 416u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 416u, c.V0);
                psMemory.WriteU32(c.T0 + 416u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 416u, c.V0);
                c.V0 = psMemory.ReadU32(c.T0 + 164u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 164u, c.V0);
                c.V1 = psMemory.ReadU32(c.FP + 164u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 164u, c.V1);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                c.V1 = c.V0 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, c.V0);
                lhs = c.V0; rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                lhs = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, lhs);
                psMemory.WriteU32(c.FP + 420u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 420u, c.V0);
                c.V1 = psMemory.ReadU32(c.T0 + 168u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 168u, c.V1);
                psMemory.WriteU32(c.T0 + 420u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 420u, c.V0);
                c.A0 = psMemory.ReadU32(c.FP + 168u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 168u, c.A0);
                // V0 = 1 serves as the shift count for the z midpoint, which uses a variable
                // shift. It is still 1 when the method returns, so callers see 1 after an applied
                // contact and 0 after a skipped one.
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                lhs = c.V1; rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                c.A0 = c.V1 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 3, 31, c.A0, c.V1);
                lhs = c.V1; rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                lhs = c.V0; rhs = c.V1;
                c.V1 = (uint)((int)rhs >> ((int)lhs & 31));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, (int)lhs & 31, c.V1, rhs);
                psMemory.WriteU32(c.FP + 424u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP + 424u, c.V1);
                psMemory.WriteU32(c.T0 + 424u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 424u, c.V1);
            }
            // Restores RA, FP and S7..S0 from the slots written on entry, on both the skipped and
            // applied paths. V0 is not touched here, so the return value set earlier survives.
            c.RA = psMemory.ReadU32(c.SP + 180u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 180u, c.RA);
            c.FP = psMemory.ReadU32(c.SP + 176u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 176u, c.FP);
            c.S7 = psMemory.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 172u, c.S7);
            c.S6 = psMemory.ReadU32(c.SP + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 168u, c.S6);
            c.S5 = psMemory.ReadU32(c.SP + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 164u, c.S5);
            c.S4 = psMemory.ReadU32(c.SP + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 160u, c.S4);
            c.S3 = psMemory.ReadU32(c.SP + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 156u, c.S3);
            c.S2 = psMemory.ReadU32(c.SP + 152u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 152u, c.S2);
            c.S1 = psMemory.ReadU32(c.SP + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 148u, c.S1);
            c.S0 = psMemory.ReadU32(c.SP + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 144u, c.S0);
            // SP returns to its entry value. The A0 and A3 values spilled to SP+184 and SP+196
            // remain in the caller's area.
            lhs = c.SP;
            c.SP = c.SP + 184u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)184, c.SP, lhs);
        }
    }
}
