/*
 * Chooses and runs one targeting mode for an AI car in the chase state, then the steps of the far
 * mode, on an emulated MIPS register context and memory. Execute derives two flags from fields of
 * the object in A0, the word at offset 1380 of the car it points to and of a second object at
 * offset 72. It then calls close, approach or far targeting, and may add slow nitrous after
 * comparing a global word with offset 140. The object pointer is kept in S0 across every call,
 * relying on callees to preserve S0 as the MIPS calling convention requires. Each hooked entry
 * point checks its slot in __HookSlots and runs the replacement instead of the _Orig body when one
 * is installed.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Each register or memory step is mirrored into PgxpCpu when Pgxp.CpuTracking is on, using
        /// MIPS register numbers (4 = A0, 16 = S0, 29 = SP, 31 = RA).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Execute__13AIState_Chase_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // throws InvalidCastException here.
            PSMemory p = (PSMemory)m;
            uint oldSp = c.SP;
            // Reserves a 24-byte frame; S0 and RA go in its top two words and are reloaded from
            // the same offsets before SP is restored at the end.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp); }
            p.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            p.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            // S0 keeps the chase-state object pointer for the whole method, because A0 is reused
            // as an argument to each call.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            // Each RA constant is the return address a jal would have stored; callees that save RA
            // write this value into their own frames.
            c.RA = 2147945040u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SetUp__13AIState_Chase(c, m);
            // fixedmult gets the object's word at offset 104 in A0 and 1638 in A1; its result is
            // read from V0 below.
            c.A0 = p.ReadU32(c.S0 + 104u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 104u, c.A0); }
            c.A1 = 1638u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 2147945052u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            // V1 and A0 end up holding the word at offset 1380 of the car at offset 0 and of the
            // object at offset 72.
            c.V1 = p.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, c.V1); }
            c.A0 = p.ReadU32(c.S0 + 72u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 72u, c.A0); }
            c.V1 = p.ReadU32(c.V1 + 1380u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 1380u, c.V1); }
            c.A0 = p.ReadU32(c.A0 + 1380u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 1380u, c.A0); }

            // Takes the absolute value of fixedmult's result. 0x80000000 negates to itself, so
            // that one input stays negative after this step.
            if ((int)c.V0 < 0)
            {
                uint value = c.V0;
                c.V0 = 0u - value;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0u, value); }
            }
            uint left = c.V1;
            uint right = c.A0;
            // A1 = |own 1380 − other 1380|, computed with wrap-around in 32 bits and then made
            // non-negative; for example 5000 and 12000 give 7000.
            c.A1 = left - right;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 3, 4, c.A1, left, right); }
            if ((int)c.A1 < 0)
            {
                uint value = c.A1;
                c.A1 = 0u - value;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 0, 5, c.A1, 0u, value); }
            }
            left = c.A1;
            right = c.V0;
            // V0 becomes 1 only when that gap is strictly smaller than the scaled offset-104
            // value.
            c.V0 = (uint)((int)left < (int)right ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 2, c.V0, left, right); }

            // A2 defaults to 0 and can become 1 only inside the branch below.
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            if (c.V0 != 0u)
            {
                c.V0 = p.ReadU32(c.S0 + 104u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 104u, c.V0); }
                c.V1 = 9175040u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                if ((int)c.V0 < 0)
                {
                    uint value = c.V0;
                    c.V0 = 0u - value;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0u, value); }
                }
                left = c.V1;
                right = c.V0;
                // A2 = 1 when |offset 104| exceeds 9175040. A2 = 1 sends control straight to far
                // targeting, because close and approach are chosen only when A2 is 0.
                c.A2 = (uint)((int)left < (int)right ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(6, 3, 2, c.A2, left, right); }
            }

            // From here A0 holds |other 1380|, and the threshold is built as 393216 | 43689 =
            // 436905.
            if ((int)c.A0 < 0)
            {
                uint value = c.A0;
                c.A0 = 0u - value;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 4, c.A0, 0u, value); }
            }
            c.V0 = 393216u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint before = c.V0;
            c.V0 = c.V0 | 43689u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)43689, c.V0, before); }
            left = c.V0;
            right = c.A0;
            c.V0 = (uint)((int)left < (int)right ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, left, right); }

            bool useClose = false;
            bool useApproach = false;
            before = c.V0;
            // XOR with 1 inverts the comparison, so A0 = 1 when |other 1380| ≤ 436905 and A0 = 0
            // when it is larger.
            c.A0 = c.V0 ^ 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 2, (ushort)1, c.A0, before); }
            if (c.A2 == 0u)
            {
                c.V1 = p.ReadU32(c.S0 + 100u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 100u, c.V1); }
                c.V0 = p.ReadU32(c.S0 + 96u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
                // Only the low 32 bits of the signed 64-bit product are used, so a product that
                // overflows can change sign. For example, 0x10000 × 0x10000 leaves LO = 0.
                long product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.A3 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                // Close targeting needs the offset-100 × offset-96 product to be exactly 1 and
                // |other 1380| to be above 436905.
                if (c.A3 == c.V0 && c.A0 == 0u)
                {
                    useClose = true;
                }
                else
                {
                    c.V0 = p.ReadU32(c.S0 + 104u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 104u, c.V0); }
                    // The offset-100 × offset-104 product is negative when the two words differ in
                    // sign. Either that or A0 = 1 selects approach, and otherwise far targeting
                    // runs.
                    product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); }
                    c.A3 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                    bool negative = (int)c.A3 < 0;
                    c.V0 = 1703936u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    before = c.V0;
                    // V0 = 1703936 | 43690 = 1747626. The approach branch below compares the gap
                    // in A1 against this value.
                    c.V0 = c.V0 | 43690u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)43690, c.V0, before); }
                    useApproach = negative || c.A0 != 0u;
                }
            }

            // Exactly one of the three targeting routines runs, each with the object pointer in
            // A0.
            if (useClose)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 2147945212u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CloseTargeting__13AIState_Chase(c, m);
            }
            else if (useApproach)
            {
                left = c.V0;
                right = c.A1;
                // A gap larger than 1747626 skips the speed test, so ApproachTargeting is passed
                // 0.
                c.V0 = (uint)((int)left < (int)right ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, left, right); }
                bool keepA1 = false;
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.V1 = p.ReadU32(c.S0 + 104u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 104u, c.V1); }
                    c.V0 = 5242880u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    if ((int)c.V1 < 0)
                    {
                        uint value = c.V1;
                        c.V1 = 0u - value;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, 0u, value); }
                    }
                    left = c.V0;
                    right = c.V1;
                    c.V0 = (uint)((int)left < (int)right ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, left, right); }
                    c.A1 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    // When the gap is at most 1747626, A1 stays 1 only if |offset 104| is at most
                    // 5242880. For example, a gap of 1000000 with offset 104 = −6000000 fails the
                    // test and passes 0.
                    keepA1 = c.V0 == 0u;
                }
                // This branch resets A0 and A1 so that ApproachTargeting always receives the
                // object pointer and a flag of 0 or 1.
                if (!keepA1)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                }
                c.RA = 2147945340u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                ApproachTargeting__13AIState_Chasei(c, m);
            }
            else
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 2147945260u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                FarTargeting__13AIState_Chase(c, m);
            }
            // 2148663296 − 3224 addresses a global word that FarTargeting also reads.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            c.V0 = p.ReadU32(c.V0 - 3224u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3224u, c.V0); }
            c.V1 = p.ReadU32(c.S0 + 140u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 140u, c.V1); }
            left = c.V0;
            right = c.V1;
            c.V0 = (uint)((int)left < (int)right ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, left, right); }
            // Slow nitrous runs only when that global is strictly less than the object's word at
            // offset 140.
            if (c.V0 != 0u)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 2147945376u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                DoSlowNitrous__13AIState_Chase(c, m);
            }

            // Reloads RA and S0 from the frame, undoing the prologue so the caller sees its own
            // S0.
            c.RA = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            oldSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp); }
        }
        

        /// <summary>
        /// Hook slot 383 lets a mod replace far targeting entirely; the original body is skipped
        /// when the slot is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(383)]
        public static void FarTargeting__13AIState_Chase(CpuContext c, IMemory m)
        {
            if (__HookSlots[383] != null) { __HookSlots[383](c, m); return; }
            FarTargeting__13AIState_Chase_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FarTargeting__13AIState_Chase_Orig(CpuContext c, IMemory m)
        {
            // Uses the same 24-byte frame layout as Execute, with S0 at offset 16 and RA at offset
            // 20.
            PSMemory p = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp); }
            p.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            // Clears the object's word at offset 120 on every call, before any other field is
            // read.
            p.WriteU32(c.S0 + 120u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 120u, 0u); }
            c.V1 = p.ReadU32(c.V0 - 3224u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 3224u, c.V1); }
            c.V0 = p.ReadU32(c.S0 + 68u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 68u, c.V0); }
            uint left = c.V0;
            uint right = c.V1;
            c.V0 = (uint)((int)left < (int)right ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, left, right); }
            // Compares offset 68 with the global word at 2148663296 − 3224. The value at offset
            // 1360 of the car is written only when offset 68 is smaller.
            if (c.V0 != 0u)
            {
                c.V0 = p.ReadU32(c.S0 + 104u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 104u, c.V0); }
                bool positive = (int)c.V0 > 0;
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V1 = p.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, c.V1); }
                // The value stored is −1 when offset 104 is positive and 1 when it is zero or
                // negative, so 0 yields 1.
                if (!positive)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                p.WriteU32(c.V1 + 1360u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 1360u, c.V0); }
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 2147945492u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // DoNitrous gets the object pointer and 1. The calls that follow take either that
            // pointer or the car pointer it holds at offset 0, reloaded from S0 before each call.
            DoNitrous__13AIState_Chasei(c, m);
            c.A0 = p.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            c.RA = 2147945504u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AISpeeds_CalcDesiredSpeed__FP8Car_tObj(c, m);
            c.A0 = p.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            c.RA = 2147945516u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The generic AI steps run in a fixed order: desired speed, begin cycle, barrier
            // check, cycle, then end cycle. Barrier targeting therefore sits between the begin and
            // main cycle steps.
            AI_GenericBeginCycle__FP8Car_tObj(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2147945524u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CheckForBarriersAndTargetAroundThem__13AIState_Chase(c, m);
            c.A0 = p.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            c.RA = 2147945536u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AI_GenericCycle__FP8Car_tObj(c, m);
            c.A0 = p.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            c.RA = 2147945548u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AI_GenericEndCycle__FP8Car_tObj(c, m);
            c.RA = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            oldSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSp); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(384)]
        public static void CalculateCloseTargettingAheadSlowDownFactor__13AIState_Chase(CpuContext c, IMemory m)
        {
            // Slot 384 is checked the same way: an installed hook replaces the call and the _Orig
            // body is skipped.
            if (__HookSlots[384] != null) { __HookSlots[384](c, m); return; }
            CalculateCloseTargettingAheadSlowDownFactor__13AIState_Chase_Orig(c, m);
        }

    }
}
