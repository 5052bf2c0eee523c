/*
 * Picks a sample code from a type in A1, a subtype in A2 and a value in A0, and returns it in V0
 * the way a MIPS routine would, working on CpuContext registers and a PSMemory stack frame. Nested
 * local functions share that context and build the choice in V1. A0 ranges pick a code, and a code
 * equal to the word at GP+356 is rerolled through random. With CpuTracking set, each step is
 * mirrored by a Pgxp call using MIPS register numbers (2 V0, 3 V1, 4 A0, 16 S0, 29 SP, 31 RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

#pragma warning disable RCS1163
#pragma warning disable IDE0060
namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ChooseImpactSample__Fi6s_typeT1_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException when m is not a PSMemory; random and
        // Interrupts.Poll still receive m itself.
        PSMemory b = (PSMemory)m;
        uint sp = c.SP;
        // Reserves a 24-byte frame: S0 is saved at SP+16 and RA at SP+20, and both are read back
        // from those offsets before SP is raised again.
        c.SP -= 24;
        if (CpuTracking) Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
        b.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) Sw(16, c.SP + 16, c.S0);
        // S0 keeps the type for the whole call, because V0 is reused as scratch for every
        // comparison.
        c.S0 = c.A1;
        if (CpuTracking) Move(16, 5, c.S0);
        // V1 stays 0 only if no branch sets it.
        c.V1 = 0;
        if (CpuTracking) Move(3, 0, c.V1);
        c.V0 = 8;
        if (CpuTracking) Const(2, c.V0);
        b.WriteU32(c.SP + 20, c.RA);
        if (CpuTracking) Sw(31, c.SP + 20, c.RA);
        // Type 8 gives 19 whatever A2 and A0 are.
        if (c.S0 == c.V0) {
            LoadV1(19);
        } else {
            ChooseForType();
        }
        c.RA = b.ReadU32(c.SP + 20);
        if (CpuTracking) Lw(31, c.SP + 20, c.RA);
        c.S0 = b.ReadU32(c.SP + 16);
        if (CpuTracking) Lw(16, c.SP + 16, c.S0);
        c.V0 = c.V1;
        if (CpuTracking) Move(2, 3, c.V0);
        sp = c.SP;
        c.SP += 24;
        if (CpuTracking) Addi(29, 29, 24, c.SP, sp);

        // Each LoadV0 overwrites V0, so any test result still needed is saved in a C# bool before
        // the next constant is loaded. Type 2 with subtype 0 gives 31. Type 1 has its own subtypes
        // 13, 14, 4, 15 and 5. Subtype 7 gives 18 for any other type that reaches it.
        void ChooseForType() {
            LoadV0(2);
            bool isTwo = c.S0 == c.V0;
            LoadV0(1);
            if (isTwo && c.A2 == 0) {
                LoadV1(31);
                return;
            }
            if (c.S0 == c.V0) {
                LoadV0(7);
                LoadV0(13);
                if (c.A2 == c.V0) {
                    LoadV0(14);
                    LoadV1(30);
                    return;
                }
                LoadV0(14);
                if (c.A2 == c.V0) {
                    LoadV0(4);
                    LoadV1(29);
                    return;
                }
                LoadV0(4);
                bool isFour = c.A2 == c.V0;
                LoadV0(15);
                // Subtype 4: A0 of 111 or more gives 33; below that, random's low bit gives 37
                // when set and 32 when clear.
                if (isFour) {
                    A0LessThan(111);
                    bool below = c.V0 != 0;
                    LoadV1(33);
                    if (!below) return;
                    CallRandom(0x800783E4);
                    LoadV1(32);
                    if (TakeLowBit()) LoadV1(37);
                    return;
                }
                bool isFifteen = c.A2 == c.V0;
                LoadV0(5);
                if (isFifteen) {
                    // Subtype 15: the low two bits of random pick the code. 1, which equals S0
                    // here, polls interrupts and gives 34; 0 gives 35, 2 gives 32 and 3 gives 37.
                    CallRandom(0x800783FC);
                    uint old = c.V0;
                    c.V1 = c.V0 & 3;
                    if (CpuTracking) Andi(3, 2, 3, c.V1, old);
                    if (c.V1 == c.S0) {
                        PollAndLoad34();
                        return;
                    }
                    if (c.V1 == 0) {
                        LoadV0(2);
                        LoadV1(35);
                        return;
                    }
                    LoadV0(2);
                    if (c.V1 == c.V0) {
                        LoadV0(3);
                        LoadV1(32);
                        return;
                    }
                    LoadV0(3);
                    bool isThree = c.V1 == c.V0;
                    LoadV1(35);
                    if (isThree) LoadV1(37);
                    return;
                }
                bool isFive = c.A2 == c.V0;
                LoadV0(7);
                if (isFive) {
                    LoadV1(29);
                    return;
                }
            } else {
                LoadV0(7);
            }
            bool isSeven = c.A2 == c.V0;
            LoadV0(1);
            if (isSeven) {
                LoadV1(18);
                return;
            }
            bool isOne = c.S0 == c.V0;
            A0LessThan(91);
            if (!isOne) {
                ChooseSecondRanges();
                return;
            }
            // Type 1 with subtype 0 or 3 uses the first range table, and all other cases use the
            // second.
            if (c.A2 == 0) {
                LoadV0(3);
            } else {
                LoadV0(3);
                bool isThree = c.A2 == c.V0;
                // Comparing with 3 overwrote V0, so A0 < 91 is computed again for
                // ChooseSecondRanges.
                A0LessThan(91);
                if (!isThree) {
                    ChooseSecondRanges();
                    return;
                }
            }
            ChooseFirstRanges();
        }

        // A0 of 81 or more gives 33, 23 to 80 gives 34, 17 to 22 gives 32, and anything lower,
        // negatives included, gives 29. For A0 = 20, 20 - 23 wraps and fails the 58 bound, then 20
        // - 17 = 3 is below 6, giving 32.
        void ChooseFirstRanges() {
            A0LessThan(81);
            bool below = c.V0 != 0;
            A0Minus(23);
            if (!below) {
                LoadV1(33);
            } else {
                bool inRange = V0Below(58);
                A0Minus(17);
                if (inRange) {
                    LoadV1(34);
                } else {
                    inRange = V0Below(6);
                    A0LessThan(17);
                    if (inRange) LoadV1(32);
                    else if (c.V0 != 0) LoadV1(29);
                }
            }
            // On a match, 33 is kept. 32 becomes 29 if the random value is odd and 34 if even. 29
            // becomes 34 with an interrupt poll if odd and 32 if even. 34 becomes 29 if odd and 32
            // if even.
            bool repeated = SameAsLastSample();
            LoadV0(33);
            if (!repeated) return;
            bool is33 = c.V1 == c.V0;
            LoadV0(32);
            if (is33) return;
            bool is32 = c.V1 == c.V0;
            V1LessThan33();
            if (is32) {
                CallRandom(0x80078528);
                LoadV1(34);
                if (TakeLowBit()) LoadV1(29);
                return;
            }
            bool belowThirtyThree = c.V0 != 0;
            LoadV0(29);
            if (belowThirtyThree) {
                if (c.V1 != c.V0) return;
                CallRandom(0x8007850C);
                bool odd = TakeLowBit();
                LoadV1(32);
                if (odd) PollAndLoad34();
                return;
            }
            LoadV0(34);
            if (c.V1 != c.V0) return;
            CallRandom(0x800784FC);
            LoadV1(32);
            if (TakeLowBit()) LoadV1(29);
        }

        // V0 comes in holding A0 < 91. A0 of 91 or more gives 33, 71 to 90 gives 32, 51 to 70
        // gives 37, 26 to 50 gives 34, and below 26 gives 30. For A0 = 60, 60 - 71 wraps, then 60
        // - 51 = 9 is below 20, giving 37.
        void ChooseSecondRanges() {
            bool below = c.V0 != 0;
            A0Minus(71);
            if (!below) {
                LoadV1(33);
            } else {
                bool inRange = V0Below(20);
                A0Minus(51);
                if (inRange) {
                    LoadV1(32);
                } else {
                    inRange = V0Below(20);
                    A0Minus(26);
                    if (inRange) {
                        LoadV1(37);
                    } else {
                        inRange = V0Below(25);
                        A0LessThan(26);
                        if (inRange) LoadV1(34);
                        else if (c.V0 != 0) LoadV1(30);
                    }
                }
            }
            // On a match, 33 is kept and 30 becomes 34 after a poll. On an odd random value, 32
            // becomes 37, 34 becomes 30 and 37 becomes 30; on an even one, 32 becomes 34, 34
            // becomes 37 and 37 becomes 34.
            bool repeated = SameAsLastSample();
            LoadV0(33);
            if (!repeated) return;
            bool is33 = c.V1 == c.V0;
            LoadV0(32);
            if (is33) return;
            bool is32 = c.V1 == c.V0;
            V1LessThan33();
            if (is32) {
                CallRandom(0x80078624);
                LoadV1(34);
                if (TakeLowBit()) LoadV1(37);
                return;
            }
            bool belowThirtyThree = c.V0 != 0;
            LoadV0(30);
            if (belowThirtyThree) {
                if (c.V1 == c.V0) PollAndLoad34();
                return;
            }
            LoadV0(34);
            bool is34 = c.V1 == c.V0;
            LoadV0(37);
            if (is34) {
                CallRandom(0x800785F4);
                LoadV1(37);
            } else {
                if (c.V1 != c.V0) return;
                CallRandom(0x80078604);
                LoadV1(34);
            }
            if (TakeLowBit()) LoadV1(30);
        }

        void LoadV0(uint value) {
            c.V0 = value;
            if (CpuTracking) Const(2, c.V0);
        }

        void LoadV1(uint value) {
            c.V1 = value;
            if (CpuTracking) Const(3, c.V1);
        }

        // RA is set to the return address before the call, as a MIPS jal would set it; random's
        // result is read back from V0.
        void CallRandom(uint returnAddress) {
            c.RA = returnAddress;
            if (CpuTracking) Const(31, c.RA);
            random(c, m);
        }

        bool TakeLowBit() {
            uint old = c.V0;
            c.V0 &= 1;
            if (CpuTracking) Andi(2, 2, 1, c.V0, old);
            return c.V0 != 0;
        }

        // A0 is compared as a signed int, so words with the top bit set count as below any limit.
        void A0LessThan(short limit) {
            uint old = c.A0;
            c.V0 = (int)c.A0 < limit ? 1u : 0u;
            if (CpuTracking) Slti(2, 4, limit, c.V0, old);
        }

        void V1LessThan33() {
            uint old = c.V1;
            c.V0 = (int)c.V1 < 33 ? 1u : 0u;
            if (CpuTracking) Slti(2, 3, 33, c.V0, old);
        }

        // The subtraction wraps in uint, so an A0 below amount becomes huge; paired with V0Below,
        // this tests amount <= A0 < amount + bound in one comparison.
        void A0Minus(ushort amount) {
            uint old = c.A0;
            c.V0 = c.A0 - amount;
            if (CpuTracking) Addi(2, 4, unchecked((short)(-amount)), c.V0, old);
        }

        // Unsigned, unlike A0LessThan, so the wrapped results of A0Minus fail this test.
        bool V0Below(ushort bound) {
            uint old = c.V0;
            c.V0 = c.V0 < bound ? 1u : 0u;
            if (CpuTracking) Sltiu(2, 2, bound, c.V0, old);
            return c.V0 != 0;
        }

        // Leaves the stored word in V0 and tells whether the current choice in V1 equals it.
        bool SameAsLastSample() {
            c.V0 = b.ReadU32(c.GP + 356);
            if (CpuTracking) Lw(2, c.GP + 356, c.V0);
            return c.V1 == c.V0;
        }

        void PollAndLoad34() {
            Interrupts.Poll(c, m);
            LoadV1(34);
        }
    }
}
