/*
 * Sets up and tears down an object in emulated memory, working at register level: each method
 * takes a CpuContext of MIPS registers and a memory object, reads its arguments from A0–A3 and the
 * caller's stack, and leaves its results in registers and memory. The setup body calls a base
 * initializer, then an initializer for the sub-object at this+8, then the SetTarget dispatcher,
 * and after that fills in fields. The teardown body resets fields and, when bit 0 of its flag is
 * set, makes one more call. Two public entry points look up a hook-slot table first, so an
 * installed hook runs in place of the body. When CpuTracking is set, every register or memory
 * operation is also reported to the tracker, using MIPS register numbers (29 is SP, 31 is RA, 30
 * is FP).
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Initializes the object at A0 from nine arguments and returns its address in V0. Four
        /// arrive in A0–A3; after SP drops by 56, offsets 72 to 88 are the caller's SP+16 to SP+32,
        /// which hold the fifth through ninth arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void __13AIState_ChaseP8Car_tObjT1P8coorddefiiiii_Orig(CpuContext c, IMemory m) {
            var r = (PSMemory)m;
            uint addr;
            addr = c.SP;
            // The 56-byte frame holds the ten saved registers S0–S7, FP and RA at SP+16 through
            // SP+52.
            c.SP -= 56;
            if (CpuTracking) Addi(29, 29, -56, c.SP, addr);
            r.WriteU32(c.SP + 28, c.S3);
            if (CpuTracking) Sw(19, c.SP + 28, c.S3);
            // Each callee-saved register is stored before it is reused to hold an argument, so the
            // caller's value can be put back in the epilogue.
            c.S3 = r.ReadU32(c.SP + 72);
            if (CpuTracking) Lw(19, c.SP + 72, c.S3);
            r.WriteU32(c.SP + 36, c.S5);
            if (CpuTracking) Sw(21, c.SP + 36, c.S5);
            c.S5 = r.ReadU32(c.SP + 76);
            if (CpuTracking) Lw(21, c.SP + 76, c.S5);
            r.WriteU32(c.SP + 40, c.S6);
            if (CpuTracking) Sw(22, c.SP + 40, c.S6);
            c.S6 = r.ReadU32(c.SP + 80);
            if (CpuTracking) Lw(22, c.SP + 80, c.S6);
            r.WriteU32(c.SP + 48, c.FP);
            if (CpuTracking) Sw(30, c.SP + 48, c.FP);
            // A registers are not preserved across calls, so the object pointer goes to FP and the
            // other arguments are parked in S registers for use after the three calls.
            c.FP = c.A0;
            if (CpuTracking) Move(30, 4, c.FP);
            r.WriteU32(c.SP + 16, c.S0);
            if (CpuTracking) Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A1;
            if (CpuTracking) Move(16, 5, c.S0);
            r.WriteU32(c.SP + 24, c.S2);
            if (CpuTracking) Sw(18, c.SP + 24, c.S2);
            c.S2 = c.A2;
            if (CpuTracking) Move(18, 6, c.S2);
            r.WriteU32(c.SP + 32, c.S4);
            if (CpuTracking) Sw(20, c.SP + 32, c.S4);
            r.WriteU32(c.SP + 44, c.S7);
            if (CpuTracking) Sw(23, c.SP + 44, c.S7);
            c.S7 = r.ReadU32(c.SP + 84);
            if (CpuTracking) Lw(23, c.SP + 84, c.S7);
            r.WriteU32(c.SP + 20, c.S1);
            if (CpuTracking) Sw(17, c.SP + 20, c.S1);
            c.S1 = r.ReadU32(c.SP + 88);
            if (CpuTracking) Lw(17, c.SP + 88, c.S1);
            r.WriteU32(c.SP + 52, c.RA);
            if (CpuTracking) Sw(31, c.SP + 52, c.RA);
            c.S4 = c.A3;
            if (CpuTracking) Move(20, 7, c.S4);
            // RA is loaded with a fixed return address before each call, as a jal would, although
            // the call itself is a direct C# call.
            c.RA = 2147943728u;
            if (CpuTracking) Const(31, c.RA);
            // A0 and A1 still hold the incoming object pointer and second argument here, because
            // nothing above changed them.
            __12AIState_BaseP8Car_tObj(c, m);
            addr = c.FP;
            // The second call works on the sub-object at this+8 and is passed the original second
            // and third arguments plus the ninth argument in A3.
            c.A0 = c.FP + 8;
            if (CpuTracking) Addi(4, 30, 8, c.A0, addr);
            c.A1 = c.S0;
            if (CpuTracking) Move(5, 16, c.A1);
            c.A2 = c.S2;
            if (CpuTracking) Move(6, 18, c.A2);
            // Lui plus addi gives 0x80050000 + 23984 (0x5DB0) = 0x80055DB0. It is written after
            // the base call returns, so this+4 holds this value from here on.
            c.V0 = 2147811328u;
            if (CpuTracking) Lui(2, c.V0);
            uint tmp = c.V0;
            c.V0 = c.V0 + 23984;
            if (CpuTracking) Addi(2, 2, 23984, c.V0, tmp);
            r.WriteU32(c.FP + 4, c.V0);
            if (CpuTracking) Sw(2, c.FP + 4, c.V0);
            c.A3 = c.S1;
            if (CpuTracking) Move(7, 17, c.A3);
            c.RA = 2147943760u;
            if (CpuTracking) Const(31, c.RA);
            __10AIDelayCarP8Car_tObjT1i(c, m);
            c.A0 = c.FP;
            if (CpuTracking) Move(4, 30, c.A0);
            c.A1 = c.S2;
            if (CpuTracking) Move(5, 18, c.A1);
            c.A2 = c.S4;
            if (CpuTracking) Move(6, 20, c.A2);
            // The fifth argument is saved at this+124 before SetTarget runs with this, the
            // original third argument and the fourth argument.
            r.WriteU32(c.FP + 124, c.S3);
            if (CpuTracking) Sw(19, c.FP + 124, c.S3);
            c.RA = 2147943780u;
            if (CpuTracking) Const(31, c.RA);
            SetTarget__13AIState_ChaseP8Car_tObjP8coorddef(c, m);
            // The word at this+0 is read as a pointer, and 0x10000 (Lui of 1) is stored at its
            // offsets 1852 and 1856. The pointer is read again before the second store, while V1
            // keeps the constant.
            c.V0 = r.ReadU32(c.FP);
            if (CpuTracking) Lw(2, c.FP, c.V0);
            c.V1 = 65536u;
            if (CpuTracking) Lui(3, c.V1);
            r.WriteU32(c.V0 + 1852u, c.V1);
            if (CpuTracking) Sw(3, c.V0 + 1852, c.V1);
            c.V0 = r.ReadU32(c.FP);
            if (CpuTracking) Lw(2, c.FP, c.V0);
            r.WriteU32(c.V0 + 1856u, c.V1);
            if (CpuTracking) Sw(3, c.V0 + 1856, c.V1);
            c.V1 = r.ReadU32(c.FP);
            if (CpuTracking) Lw(3, c.FP, c.V1);
            c.V0 = 2148597760u;
            if (CpuTracking) Lui(2, c.V0);
            // The sixth to eighth arguments go to this+128, +132 and +136, and this+140 is
            // cleared.
            r.WriteU32(c.FP + 128, c.S5);
            if (CpuTracking) Sw(21, c.FP + 128, c.S5);
            r.WriteU32(c.FP + 132, c.S6);
            if (CpuTracking) Sw(22, c.FP + 132, c.S6);
            r.WriteU32(c.FP + 136, c.S7);
            if (CpuTracking) Sw(23, c.FP + 136, c.S7);
            r.WriteU32(c.FP + 140, 0u);
            if (CpuTracking) Sw(0, c.FP + 140, 0u);
            c.V0 = r.ReadU32(c.V0 + 17620u);
            if (CpuTracking) Lw(2, c.V0 + 17620, c.V0);
            c.V1 = r.ReadU32(c.V1 + 1364);
            if (CpuTracking) Lw(3, c.V1 + 1364, c.V1);
            if (c.V0 != 0) {
              uint tmpL;
              uint tmpR;
              tmpL = 0;
              tmpR = c.V1;
              c.V0 = ~(tmpL | tmpR);
              if (CpuTracking) Bitwise(2, 0, 3, c.V0, tmpL, tmpR);
            }
            else {
              uint tmpL;
              uint tmpR;
              uint tmpU;
              tmpL = 0;
              tmpR = c.V1;
              c.V0 = ~(tmpL | tmpR);
              if (CpuTracking) Bitwise(2, 0, 3, c.V0, tmpL, tmpR);
              tmpU = c.V1;
              c.V0 = c.V1 ^ 1;
              if (CpuTracking) Ori(2, 3, 1, c.V0, tmpU);
            }
            // Fields at this+68 and this+144 are zeroed, and V0 is set to the object pointer as
            // the return value.
            r.WriteU32(c.FP + 68, 0u);
            if (CpuTracking) Sw(0, c.FP + 68, 0u);
            c.V0 = c.FP;
            if (CpuTracking) Move(2, 30, c.V0);
            r.WriteU32(c.FP + 144, 0u);
            if (CpuTracking) Sw(0, c.FP + 144, 0u);
            // The epilogue restores every saved register and raises SP by 56, so the caller's
            // registers and frame are exactly as they were.
            c.RA = r.ReadU32(c.SP + 52);
            if (CpuTracking) Lw(31, c.SP + 52, c.RA);
            c.FP = r.ReadU32(c.SP + 48);
            if (CpuTracking) Lw(30, c.SP + 48, c.FP);
            c.S7 = r.ReadU32(c.SP + 44);
            if (CpuTracking) Lw(23, c.SP + 44, c.S7);
            c.S6 = r.ReadU32(c.SP + 40);
            if (CpuTracking) Lw(22, c.SP + 40, c.S6);
            c.S5 = r.ReadU32(c.SP + 36);
            if (CpuTracking) Lw(21, c.SP + 36, c.S5);
            c.S4 = r.ReadU32(c.SP + 32);
            if (CpuTracking) Lw(20, c.SP + 32, c.S4);
            c.S3 = r.ReadU32(c.SP + 28);
            if (CpuTracking) Lw(19, c.SP + 28, c.S3);
            c.S2 = r.ReadU32(c.SP + 24);
            if (CpuTracking) Lw(18, c.SP + 24, c.S2);
            c.S1 = r.ReadU32(c.SP + 20);
            if (CpuTracking) Lw(17, c.SP + 20, c.S1);
            c.S0 = r.ReadU32(c.SP + 16);
            if (CpuTracking) Lw(16, c.SP + 16, c.S0);
            addr = c.SP;
            c.SP += 56;
            if (CpuTracking) Addi(29, 29, 56, c.SP, addr);
            return;
          }
        /// <summary>
        /// Dispatcher: if slot 376 holds a hook, only the hook runs; otherwise the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(376)]
        public static void ___13AIState_Chase(CpuContext c, IMemory m) {
            var hook = __HookSlots[376];
            if (hook != null) {
                hook(c, m);
                return;
            }
            ___13AIState_Chase_Orig(c, m);
        }
        /// <summary>
        /// Resets the object at A0. Its 24-byte frame only saves RA, because the one possible call
        /// is the last step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void ___13AIState_Chase_Orig(CpuContext c, IMemory m) {
            var r = (PSMemory)m;
            uint addr;
            addr = c.SP;
            c.SP -= 24;
            if (CpuTracking) Addi(29, 29, -24, c.SP, addr);
            c.V0 = 2147811328u;
            if (CpuTracking) Lui(2, c.V0);
            r.WriteU32(c.SP + 16, c.RA);
            if (CpuTracking) Sw(31, c.SP + 16, c.RA);
            // V1 caches the pointer at this+0 for the first three stores; the later stores read it
            // again from this+0.
            c.V1 = r.ReadU32(c.A0);
            if (CpuTracking) Lw(3, c.A0, c.V1);
            uint tmp = c.V0;
            c.V0 = c.V0 + 23984;
            if (CpuTracking) Addi(2, 2, 23984, c.V0, tmp);
            r.WriteU32(c.A0 + 4, c.V0);
            if (CpuTracking) Sw(2, c.A0 + 4, c.V0);
            // Offsets 1800 to 1812, 1820 and 1824 of that pointer's target are zeroed, leaving
            // 1816 untouched. Then 0x10000 goes to 1852 and 1856, the same value the initializer
            // writes there.
            r.WriteU32(c.V1 + 1808, 0u);
            if (CpuTracking) Sw(0, c.V1 + 1808, 0u);
            r.WriteU32(c.V1 + 1804, 0u);
            if (CpuTracking) Sw(0, c.V1 + 1804, 0u);
            r.WriteU32(c.V1 + 1800, 0u);
            if (CpuTracking) Sw(0, c.V1 + 1800, 0u);
            c.V0 = r.ReadU32(c.A0);
            if (CpuTracking) Lw(2, c.A0, c.V0);
            r.WriteU32(c.V0 + 1812u, 0u);
            if (CpuTracking) Sw(0, c.V0 + 1812, 0u);
            c.V0 = r.ReadU32(c.A0);
            if (CpuTracking) Lw(2, c.A0, c.V0);
            r.WriteU32(c.V0 + 1820u, 0u);
            if (CpuTracking) Sw(0, c.V0 + 1820, 0u);
            c.V0 = r.ReadU32(c.A0);
            if (CpuTracking) Lw(2, c.A0, c.V0);
            r.WriteU32(c.V0 + 1824u, 0u);
            if (CpuTracking) Sw(0, c.V0 + 1824, 0u);
            c.V0 = r.ReadU32(c.A0);
            if (CpuTracking) Lw(2, c.A0, c.V0);
            c.V1 = 65536u;
            if (CpuTracking) Lui(3, c.V1);
            r.WriteU32(c.V0 + 1852u, c.V1);
            if (CpuTracking) Sw(3, c.V0 + 1852, c.V1);
            c.V0 = r.ReadU32(c.A0);
            if (CpuTracking) Lw(2, c.A0, c.V0);
            // Only bit 0 of the flag counts: A1 = 3 becomes 1 and leads to the extra call, while
            // A1 = 2 becomes 0 and skips it.
            uint tmpB = c.A1;
            c.A1 = (c.A1 & 1);
            if (CpuTracking) Andi(5, 5, 1, c.A1, tmpB);
            r.WriteU32(c.V0 + 1856u, c.V1);
            if (CpuTracking) Sw(3, c.V0 + 1856, c.V1);
            // 0x80050000 + 24080 (0x5E10) = 0x80055E10 replaces the 0x80055DB0 stored at this+4 a
            // few lines earlier. Both branches write it.
            c.V0 = 2147811328u;
            if (CpuTracking) Lui(2, c.V0);
            tmp = c.V0;
            c.V0 = c.V0 + 24080;
            if (CpuTracking) Addi(2, 2, 24080, c.V0, tmp);
            if (c.A1 == 0) {
              r.WriteU32(c.A0 + 4, c.V0);
              if (CpuTracking) Sw(2, c.A0 + 4, c.V0);
            }
            else {
              r.WriteU32(c.A0 + 4, c.V0);
              if (CpuTracking) Sw(2, c.A0 + 4, c.V0);
              c.RA = 2147944028u;
              if (CpuTracking) Const(31, c.RA);
              // A0 is still the object pointer and A1 is now 1 when func_80070330 is called.
              func_80070330(c, m);
            }
            c.RA = r.ReadU32(c.SP + 16);
            if (CpuTracking) Lw(31, c.SP + 16, c.RA);
            addr = c.SP;
            c.SP += 24;
            if (CpuTracking) Addi(29, 29, 24, c.SP, addr);
            return;
          }
        /// <summary>
        /// Dispatcher for slot 377, called by the initializer above: an installed hook replaces the
        /// _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(377)]
        public static void SetTarget__13AIState_ChaseP8Car_tObjP8coorddef(CpuContext c, IMemory m) {
            var hook = __HookSlots[377];
            if (hook != null) {
                hook(c, m);
                return;
            }
            SetTarget__13AIState_ChaseP8Car_tObjP8coorddef_Orig(c, m);
        }
    }
}
