/*
 * Sets up a Purgatory AI state for a car on a MIPS-style register context and returns the state
 * object in V0. The state object arrives in A0 and the car in A1. The routine first runs the
 * base-state setup. It then positions the car's Newton object using a zeroed 12-byte stack record,
 * and derives field 1420 from two global words and a word table. Every register or memory step is
 * also mirrored into PgxpCpu when Pgxp.CpuTracking is on, passing the MIPS register numbers
 * involved (29 for SP, 31 for RA, and so on). The last method routes calls of
 * ___17AIState_Purgatory through hook slot 394 before falling back to its _Orig method.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// A0 holds the state object and A1 the car, and S1 and S0 keep them across the calls below.
    /// The first word of the state object is a pointer, and the field offsets used later (145, 576,
    /// 608, 1392, 1400, 1420) are relative to that pointer, so it is reloaded from S1 before each
    /// use.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __17AIState_PurgatoryP8Car_tObj_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint previous;
        uint lhs;
        uint rhs;
        long product;
        // Opens a 48-byte frame. S0 is saved at SP+32, S1 at SP+36 and RA at SP+40, and all three
        // are reloaded at the end. SP+16 to SP+27 is the scratch record handed to the Newton call.
        previous = c.SP;
        c.SP = c.SP - 48;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -48, c.SP, previous);
        }
        mem.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 36, c.S1);
        }
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 4, c.S1);
        }
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 32, c.S0);
        }
        mem.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 40, c.RA);
        }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 5, c.S0);
        }
        // RA is set to a fixed return value before each call, so callee code sees the same link
        // value. The base setup receives A0 and A1 exactly as this method received them.
        c.RA = 2147949960u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        __12AIState_BaseP8Car_tObj(c, m);
        previous = c.SP;
        // memset is called with A0 = SP+16, A1 = 0 and A2 = 12, which clears the 12-byte record
        // before one of its words is filled.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, 16, c.A0, previous);
        }
        c.A1 = 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 0, c.A1);
        }
        c.A2 = 12;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        // Writes a fixed address into word 4 of the state object. After the Newton call, this word
        // is overwritten with a different address.
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        previous = c.V0;
        c.V0 = c.V0 + 23920;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, 23920, c.V0, previous);
        }
        mem.WriteU32(c.S1 + 4, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S1 + 4, c.V0);
        }
        c.RA = 2147949988u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        memset(c, m);
        c.A1 = 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 0, c.A1);
        }
        // The record's second word becomes car field 596 times 5, shifted left 17: (v<<2)+v equals
        // v*5, so v = 2 gives 10 << 17 = 1310720. The arithmetic wraps at 32 bits.
        c.V1 = mem.ReadU32(c.S0 + 596);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 596, c.V1);
        }
        previous = c.SP;
        c.A2 = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 29, 16, c.A2, previous);
        }
        previous = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 3, 2, c.V0, previous);
        }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        }
        previous = c.V0;
        c.V0 = c.V0 << 17;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 17, c.V0, previous);
        }
        mem.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.SP + 20, c.V0);
        }
        // The Newton call takes A0 = the pointer in the state's first word, A1 = 0, A2 = the
        // record and A3 = 1.
        c.A0 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S1, c.A0);
        }
        c.A3 = 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(7, c.A3);
        }
        c.RA = 2147950028u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi(c, m);
        c.V0 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1, c.V0);
        }
        // Clears byte 145 of the pointed object. The pointer is reloaded first because the call
        // may have changed V0.
        mem.WriteU8(c.V0 + 145, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.V0 + 145, 0);
        }
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // Loads the global words at base-7212 and base-7204 and multiplies them as signed values.
        // Only the low 32 bits (LO) are used later.
        c.A2 = 2148794368u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(6, c.A2);
        }
        c.A2 = mem.ReadU32(c.A2 - 7212);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(6, c.A2 - 7212, c.A2);
        }
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mem.ReadU32(c.V1 - 7204);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.V1 - 7204, c.V1);
        }
        previous = c.V0;
        c.V0 = c.V0 + 23888;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, 23888, c.V0, previous);
        }
        mem.WriteU32(c.S1 + 4, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S1 + 4, c.V0);
        }
        lhs = c.A2;
        rhs = c.V1;
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(6, 3, c.HI, c.LO, lhs, rhs, true);
        }
        // Copies a global word into field 1400 of the pointed object.
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 + 3232);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 + 3232, c.V0);
        }
        c.V1 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S1, c.V1);
        }
        mem.WriteU32(c.V1 + 1400, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.V1 + 1400, c.V0);
        }
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // Reads a word t from a table at base-3424, indexed by the global word at -9476: the entry
        // address is base + 4 × index, so index 3 reads 12 bytes in.
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = mem.ReadU32(c.V1 - 9476);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.V1 - 9476, c.V1);
        }
        previous = c.V0;
        c.V0 = c.V0 - 3424;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -3424, c.V0, previous);
        }
        previous = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 2, c.V1, previous);
        }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        }
        c.V1 = mem.ReadU32(c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.V1, c.V1);
        }
        // A2 takes the low product p. The full p is stored at -7208 further down, and p masked to
        // 16 bits replaces the word at -7212, so the next multiply starts from that low half. For
        // example, words 3 and 5 give p = 15.
        c.A2 = c.LO;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mflo(6, c.A2, c.LO);
        }
        // Computes x = (p >> 8) & 0xFFFF and multiplies t by x. For p = 15, x = 0.
        previous = c.A2;
        c.V0 = c.A2 >> 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 6, 8, c.V0, previous);
        }
        previous = c.V0;
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 65535, c.V0, previous);
        }
        lhs = c.V1;
        rhs = c.V0;
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
        }
        // S0 is reused as a flag and cleared before the checks below.
        c.S0 = 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 0, c.S0);
        }
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(5, c.A1);
        }
        previous = c.A1;
        c.A1 = c.A1 - 10040;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 5, -10040, c.A1, previous);
        }
        c.At = 2148794368u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }
        mem.WriteU32(c.At - 7208, c.A2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(6, c.At - 7208, c.A2);
        }
        // Field 1420 = ((t × x) >> 16) + 1, which is 0 + 1 = 1 for p = 15. Because x ≤ 65535, a
        // non-negative t whose product with x stays below 2^32 keeps the result between 1 and t.
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mflo(3, c.V1, c.LO);
        }
        previous = c.V1;
        c.V0 = c.V1 >> 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 3, 16, c.V0, previous);
        }
        c.V1 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S1, c.V1);
        }
        previous = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, 1, c.V0, previous);
        }
        mem.WriteU32(c.V1 + 1420, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.V1 + 1420, c.V0);
        }
        c.A0 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S1, c.A0);
        }
        previous = c.A2;
        c.A2 = c.A2 & 65535u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(6, 6, 65535, c.A2, previous);
        }
        c.At = 2148794368u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(1, c.At);
        }
        mem.WriteU32(c.At - 7212, c.A2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(6, c.At - 7212, c.A2);
        }
        // First check: func_800E6968 is called with A0 = pointed object + 576 and A1 = the fixed
        // address at base-10040.
        previous = c.A0;
        c.A0 = c.A0 + 576;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, 576, c.A0, previous);
        }
        c.RA = 2147950200u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_800E6968(c, m);
        // If the first check returns nonzero, a second check runs against the address at
        // base-10032. The V0 tested next therefore comes from whichever call ran last.
        if (c.V0 == 0) {
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
        } else {
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            c.A0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S1, c.A0);
            }
            previous = c.A1;
            c.A1 = c.A1 - 10032;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, -10032, c.A1, previous);
            }
            previous = c.A0;
            c.A0 = c.A0 + 576;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, 576, c.A0, previous);
            }
            c.RA = 2147950224u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_800E6968(c, m);
        }
        // S0 becomes 1 when the first call returned 0, or when the first returned nonzero and the
        // second returned 0. S0 stays 0 only when both calls returned nonzero.
        if (c.V0 == 0) {
            c.S0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(16, c.S0);
            }
        }
        // Multiplies field 1420 by 5 using (v<<2)+v, so the example value 1 becomes 5.
        if (c.S0 != 0) {
            c.A0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S1, c.A0);
            }
            c.V1 = mem.ReadU32(c.A0 + 1420);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 1420, c.V1);
            }
            previous = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 2, c.V0, previous);
            }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            }
            mem.WriteU32(c.A0 + 1420, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A0 + 1420, c.V0);
            }
        }
        // Sets the 4 bit in field 1392 and keeps its other bits.
        c.V1 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S1, c.V1);
        }
        c.V0 = mem.ReadU32(c.V1 + 1392);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V1 + 1392, c.V0);
        }
        previous = c.V0;
        c.V0 = c.V0 | 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(2, 2, 4, c.V0, previous);
        }
        mem.WriteU32(c.V1 + 1392, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.V1 + 1392, c.V0);
        }
        // When field 608 has its 16 bit set, the word at GP+6216 is incremented by one. Both paths
        // put the state object into V0 as the result.
        c.V0 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1, c.V0);
        }
        c.V0 = mem.ReadU32(c.V0 + 608);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 + 608, c.V0);
        }
        previous = c.V0;
        c.V0 = c.V0 & 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 16, c.V0, previous);
        }
        if (c.V0 == 0) {
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 17, c.V0);
            }
        } else {
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 17, c.V0);
            }
            c.V0 = mem.ReadU32(c.GP + 6216);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.GP + 6216, c.V0);
            }
            previous = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 1, c.V0, previous);
            }
            mem.WriteU32(c.GP + 6216, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.GP + 6216, c.V0);
            }
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 17, c.V0);
            }
        }
        // Restores RA, S1 and S0 and pops the 48-byte frame, so the caller sees those registers
        // and SP as they were before the call.
        c.RA = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 40, c.RA);
        }
        c.S1 = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 36, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 32, c.S0);
        }
        previous = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 48, c.SP, previous);
        }
    }

    /// <summary>
    /// If a delegate is bound in hook slot 394, it replaces the call entirely and the _Orig method
    /// is skipped. If none is bound, ___17AIState_Purgatory_Orig runs with the same context and
    /// memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(394)]
    public static void ___17AIState_Purgatory(CpuContext c, IMemory m) {
        System.Action<CpuContext, IMemory>? bound = __HookSlots[394];
        if (bound != null) { bound(c, m); return; }
        ___17AIState_Purgatory_Orig(c, m);
    }
}
