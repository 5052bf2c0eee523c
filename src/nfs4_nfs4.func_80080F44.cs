/*
 * Each routine runs a guest MIPS routine against the emulated CPU registers in CpuContext and
 * PlayStation memory in PSMemory. Each public entry first checks its numbered slot in __HookSlots.
 * If a hook is installed there, the hook runs instead of the _Orig body; otherwise the _Orig body
 * runs. The two small routines call Check_Rot on the object in A0 and return that object's address
 * plus a fixed offset in V0. BWorldSm_FindClosestTriangleRez returns whatever
 * BWorldSm_FindClosestQuadRez returns. When a word in the second argument is nonzero, it also
 * stores a side-of-line flag byte. Every register change is mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {

    public static partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(628)]
        public static void func_80080F44(CpuContext c, IMemory m) {
            // An installed hook fully replaces the body, so the hook must itself save and restore
            // SP, RA and S0 the same way the _Orig body does.
            var hook = __HookSlots[628];
            if (hook != null) {
                hook(c, m);
            } else {
                func_80080F44_Orig(c, m);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80080F44_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint saved;
            // The 24-byte frame holds S0 at SP+16 and RA at SP+20; both are reloaded before SP is
            // restored at the end.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, saved = c.SP + 24); }
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            // A0 is copied into callee-saved S0 because Check_Rot may overwrite A0, and the
            // original pointer is still needed afterwards.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            // RA is set to the guest return address so the callee sees the same link value the
            // original call would have left.
            c.RA = 0x80080F58;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Check_Rot__FP12BWorldSm_Pos(c, mem);
            // The result is the argument pointer offset by 92; for example, A0 = 0x80100000 gives
            // V0 = 0x8010005C.
            c.V0 = c.S0 + 92;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 92, c.V0, saved = c.S0); }
            // Both reads use the current SP, so they must happen before SP is raised by 24.
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, saved = c.SP - 24); }
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(629)]
        public static void func_80080F6C(CpuContext c, IMemory m) {
            // This uses the same dispatch as slot 628, but for slot 629.
            var hook = __HookSlots[629];
            if (hook != null) {
                hook(c, m);
            } else {
                func_80080F6C_Orig(c, m);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80080F6C_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint saved;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, saved = c.SP + 24); }
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            c.RA = 0x80080F80;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Check_Rot__FP12BWorldSm_Pos(c, mem);
            // This differs from func_80080F44_Orig only in the offset: 104, so A0 = 0x80100000
            // gives V0 = 0x80100068.
            c.V0 = c.S0 + 104;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 104, c.V0, saved = c.S0); }
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, saved = c.SP - 24); }
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(630)]
        public static void BWorldSm_FindClosestTriangleRez__FP8coorddefP12BWorldSm_Posi(CpuContext c, IMemory m) {
            var hook = __HookSlots[630];
            if (hook != null) {
                hook(c, m);
            } else {
                BWorldSm_FindClosestTriangleRez__FP8coorddefP12BWorldSm_Posi_Orig(c, m);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void BWorldSm_FindClosestTriangleRez__FP8coorddefP12BWorldSm_Posi_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint saved;
            // The 32-byte frame stores S0 at +16, S1 at +20, S2 at +24 and RA at +28.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, saved = c.SP + 32); }
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            mem.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            c.RA = 0x80080FB4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0, A1 and A2 reach this call unchanged. The first argument stays in S0 and the
            // second in S1 so both survive the call.
            BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, mem);
            c.V1 = mem.ReadU32(c.S1 + 120);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 120, c.V1); }
            // When the word at S1+120 is zero, the quad result is simply kept and no flag is
            // written.
            if (c.V1 == 0) {
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
            } else {
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
                // The first product is fixedmult(S1[32] - S1[8], S0[8] - S1[16]).
                c.V1 = mem.ReadU32(c.S1 + 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 32, c.V1); }
                c.A0 = mem.ReadU32(c.S1 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 8, c.A0); }
                c.V0 = mem.ReadU32(c.S0 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 8, c.V0); }
                c.A1 = mem.ReadU32(c.S1 + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 16, c.A1); }
                var t0 = c.V1;
                var t1 = c.A0;
                c.A0 = t0 - t1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 3, 4, c.A0, t0, t1); }
                var t0b = c.V0;
                var t1b = c.A1;
                c.A1 = t0b - t1b;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 2, 5, c.A1, t0b, t1b); }
                c.RA = 0x80080FE0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, mem);
                // S0[0] is read here, before S0 is overwritten with the first product.
                c.A2 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0, c.A2); }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                c.A0 = mem.ReadU32(c.S1 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 8, c.A0); }
                c.V1 = mem.ReadU32(c.S1 + 40);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 40, c.V1); }
                c.A1 = mem.ReadU32(c.S1 + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 16, c.A1); }
                var t0c = c.A2;
                var t1c = c.A0;
                // The second product is fixedmult(S0[0] - S1[8], S1[40] - S1[16]). Together the
                // two products form a 2D cross product of the vector from (S1[8], S1[16]) to
                // (S1[32], S1[40]) and the vector from that same base to (S0[0], S0[8]).
                c.A0 = t0c - t1c;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 6, 4, c.A0, t0c, t1c); }
                var t0d = c.V1;
                var t1d = c.A1;
                c.A1 = t0d - t1d;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 3, 5, c.A1, t0d, t1d); }
                c.RA = 0x80081000;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, mem);
                var t0e = c.S0;
                var t1e = c.V0;
                // The sign of first minus second tells which side of the line the point lies on.
                c.S0 = t0e - t1e;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 2, c.S0, t0e, t1e); }
                // As a worked case, products 10 and 4 give 6, which is greater than 0, so the flag
                // is 1. Products 4 and 4 give 0, so the flag is 2. The comparison is signed, so a
                // wrapped negative difference also selects 2.
                if ((int)c.S0 <= 0) {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                } else {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // The 1 written last is the value stored for a positive difference.
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                // Only the low byte is stored, at S1+91.
                mem.WriteU8(c.S1 + 91, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 91, c.V0); }
            }
            // V0 receives the quad search result saved in S2, whatever flag was written.
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, saved = c.SP - 32); }
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(631)]
        public static void EulerToMat__FP10matrixtdefiii(CpuContext c, IMemory m) {
            // Same dispatch as the other entries; here slot 631 guards EulerToMat.
            var hook = __HookSlots[631];
            if (hook != null) {
                hook(c, m);
            } else {
                EulerToMat__FP10matrixtdefiii_Orig(c, m);
            }
        }
    }
}
