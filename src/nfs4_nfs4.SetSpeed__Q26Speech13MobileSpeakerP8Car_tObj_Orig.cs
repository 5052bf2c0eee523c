/*
 * Derives a value for a speaker object from one word of a car object, and routes a second speaker
 * method through a replaceable hook. The first method runs as MIPS code over CpuContext registers
 * and emulated memory: A0 holds the speaker and A1 the car. A global word decides which constant
 * is passed to fixedmult and which mode value goes to speaker+84. The scaled result is divided by
 * 655360, reduced by 3 and stored at speaker+88, or 0 is stored if the first pass comes out
 * negative. When CPU tracking is on, each step is also reported to PgxpCpu using MIPS register
 * numbers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Buffers.Binary;


namespace Recompiled;

public static partial class nfs4_nfs4
{
/// <summary>
/// Builds a 32-byte stack frame that saves S0 at +16, S1 at +20, S2 at +24 and RA at +28, and
/// restores all four before returning. Both branches save S0 before it is overwritten, so the
/// shared restore at the end reads a valid slot on either path.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void SetSpeed__Q26Speech13MobileSpeakerP8Car_tObj_Orig(CpuContext c, IMemory m) {
    // l1 keeps the old SP only so the PGXP Addi record can see both the input and the result.
    var vm = (PSMemory)m; uint l1 = c.SP;
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(0x1Du, 0x1Du, unchecked((short)-0x20), c.SP, l1);
    }
    vm.WriteU32(c.SP + 24, c.S2);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0x12u, c.SP + 24, c.S2);
    }
    // Speaker and car pointers are moved into S2 and S1 because A0 and A1 are reused as fixedmult
    // arguments.
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(0x12u, 0x4u, c.S2);
    }
    vm.WriteU32(c.SP + 20, c.S1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0x11u, c.SP + 20, c.S1);
    }
    c.S1 = c.A1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(0x11u, 0x5u, c.S1);
    }
    c.V0 = 2148597760u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(0x2u, c.V0);
    }
    // The loaded word is compared with 1 below: 1 selects the constant 0x39999 and mode 1, and any
    // other value selects 0x23CA5 and mode 2.
    c.V1 = vm.ReadU32(c.V0 + 17624);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(0x3u, c.V0 + 17624, c.V1);
    }
    c.V0 = 1u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(0x2u, c.V0);
    }
    vm.WriteU32(c.SP + 28, c.RA);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0x1Fu, c.SP + 28, c.RA);
    }
    // Set when the first quotient minus 3 is negative; the common tail then stores 0 instead of
    // calling fixedmult again.
    bool zeroDelta = false;
    if (c.V1 != c.V0) {
        vm.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0x10u, c.SP + 16, c.S0);
        }
        c.A0 = 131072u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(0x4u, c.A0);
        }
        uint l14 = c.A0;
        // A0 becomes 0x23CA5, the first fixedmult argument on this path.
        c.A0 = c.A0 | 15525u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(0x4u, 0x4u, (ushort)0x3CA5u, c.A0, l14);
        }
        // S0 is finished as 0x66666667 further down. It sits in a saved register, so it can still
        // be used as the division multiplier after each fixedmult call.
        c.S0 = 1717960704u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(0x10u, c.S0);
        }
        c.V0 = 2u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(0x2u, c.V0);
        }
        vm.WriteU32(c.S2 + 84, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0x2u, c.S2 + 84, c.V0);
        }
        c.A1 = vm.ReadU32(c.S1 + 1056);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(0x5u, c.S1 + 1056, c.A1);
        }
        // Absolute value by negation. 0x80000000 has no positive counterpart and stays negative.
        if ((int)c.A1 < 0) {
            uint l15 = 0u;
            uint l16 = c.A1;
            c.A1 = l15 - l16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(0x5u, 0x0u, 0x5u, c.A1, l15, l16);
            }
        }
        uint l17 = c.S0;
        c.S0 = c.S0 | 26215u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(0x10u, 0x10u, (ushort)0x6667u, c.S0, l17);
        }
        // RA is set to the value the call would have linked, so the callee sees the same return
        // address as the native code.
        c.RA = 2148107408u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(0x1Fu, c.RA);
        }
        fixedmult(c, m);
        uint l18 = c.V0;
        uint l19 = c.S0;
        // Signed 64-bit product. Only HI is used, which together with the shift by 18 forms a
        // division.
        long t1 = (long)(int)l18 * (long)(int)l19;
        c.LO = (uint)t1;
        c.HI = (uint)(t1 >> 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(0x2u, 0x10u, c.HI, c.LO, l18, l19, true);
        }
        uint l20 = c.V0;
        // V0 becomes -1 for a negative result and 0 otherwise.
        c.V0 = (uint)((int)c.V0 >> 31);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(0x2u, 0x2u, 31, c.V0, l20);
        }
        c.A2 = c.HI;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mfhi(0x6u, c.A2, c.HI);
        }
        uint l21 = c.A2;
        // HI >> 18 after multiplying by 0x66666667 is a signed division by 655360. For example,
        // 3276800 gives HI 1310720, and shifting gives 5.
        c.V1 = (uint)((int)c.A2 >> 18);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(0x3u, 0x6u, 18, c.V1, l21);
        }
        uint l22 = c.V1;
        uint l23 = c.V0;
        // Subtracting the sign mask adds 1 to negative quotients, so the division rounds toward
        // zero.
        c.V1 = l22 - l23;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(0x3u, 0x3u, 0x2u, c.V1, l22, l23);
        }
        uint l24 = c.V1;
        c.V1 = c.V1 - 3u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(0x3u, 0x3u, unchecked((short)-0x3), c.V1, l24);
        }
        // A negative value means the quotient was below 3. For example, 1966079 gives 2 and then
        // -1, which takes the zero path.
        if ((int)c.V1 < 0) {
            c.A0 = 131072u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(0x4u, c.A0);
            }
            zeroDelta = true;
        } else {
            c.A0 = 131072u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(0x4u, c.A0);
            }
            // The raw car word is reloaded and A0 is rebuilt, because the shared tail takes the
            // absolute value and calls fixedmult again.
            c.A1 = vm.ReadU32(c.S1 + 1056);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(0x5u, c.S1 + 1056, c.A1);
            }
            uint l25 = c.A0;
            c.A0 = c.A0 | 15525u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(0x4u, 0x4u, (ushort)0x3CA5u, c.A0, l25);
            }
        }
    } else {
        vm.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0x10u, c.SP + 16, c.S0);
        }
        // A0 becomes 0x39999 on this path.
        c.A0 = 196608u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(0x4u, c.A0);
        }
        uint l2 = c.A0;
        c.A0 = c.A0 | 39321u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(0x4u, 0x4u, (ushort)0x9999u, c.A0, l2);
        }
        c.S0 = 1717960704u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(0x10u, c.S0);
        }
        // V1 equals 1 here, because the branch was taken on that equality, so mode 1 is written to
        // speaker+84.
        vm.WriteU32(c.S2 + 84, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0x3u, c.S2 + 84, c.V1);
        }
        c.A1 = vm.ReadU32(c.S1 + 1056);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(0x5u, c.S1 + 1056, c.A1);
        }
        if ((int)c.A1 < 0) {
            uint l3 = 0u;
            uint l4 = c.A1;
            c.A1 = l3 - l4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(0x5u, 0x0u, 0x5u, c.A1, l3, l4);
            }
        }
        uint l5 = c.S0;
        c.S0 = c.S0 | 26215u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(0x10u, 0x10u, (ushort)0x6667u, c.S0, l5);
        }
        c.RA = 2148107316u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(0x1Fu, c.RA);
        }
        fixedmult(c, m);
        uint l6 = c.V0;
        uint l7 = c.S0;
        long t0 = (long)(int)l6 * (long)(int)l7;
        c.LO = (uint)t0;
        c.HI = (uint)(t0 >> 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(0x2u, 0x10u, c.HI, c.LO, l6, l7, true);
        }
        uint l8 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 31);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(0x2u, 0x2u, 31, c.V0, l8);
        }
        c.A2 = c.HI;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mfhi(0x6u, c.A2, c.HI);
        }
        uint l9 = c.A2;
        c.V1 = (uint)((int)c.A2 >> 18);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(0x3u, 0x6u, 18, c.V1, l9);
        }
        uint l10 = c.V1;
        uint l11 = c.V0;
        c.V1 = l10 - l11;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(0x3u, 0x3u, 0x2u, c.V1, l10, l11);
        }
        uint l12 = c.V1;
        c.V1 = c.V1 - 3u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(0x3u, 0x3u, unchecked((short)-0x3), c.V1, l12);
        }
        if ((int)c.V1 < 0) {
            c.A0 = 196608u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(0x4u, c.A0);
            }
            zeroDelta = true;
        } else {
            c.A0 = 196608u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(0x4u, c.A0);
            }
            c.A1 = vm.ReadU32(c.S1 + 1056);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(0x5u, c.S1 + 1056, c.A1);
            }
            uint l13 = c.A0;
            c.A0 = c.A0 | 39321u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(0x4u, 0x4u, (ushort)0x9999u, c.A0, l13);
            }
        }
    }
    // Both branches arrive here with A0 and A1 ready for fixedmult, unless zeroDelta was set.
    if (zeroDelta) {
        c.V1 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(0x3u, 0x0u, c.V1);
        }
    } else {
        // Same absolute value and divide-then-subtract-3 sequence as in the branches. Its result
        // is the one that is stored.
        if ((int)c.A1 < 0) {
            uint l26 = 0u;
            uint l27 = c.A1;
            c.A1 = l26 - l27;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(0x5u, 0x0u, 0x5u, c.A1, l26, l27);
            }
        }
        c.RA = 2148107468u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(0x1Fu, c.RA);
        }
        fixedmult(c, m);
        uint l28 = c.V0;
        uint l29 = c.S0;
        long t2 = (long)(int)l28 * (long)(int)l29;
        c.LO = (uint)t2;
        c.HI = (uint)(t2 >> 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(0x2u, 0x10u, c.HI, c.LO, l28, l29, true);
        }
        uint l30 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 31);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(0x2u, 0x2u, 31, c.V0, l30);
        }
        c.A2 = c.HI;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mfhi(0x6u, c.A2, c.HI);
        }
        uint l31 = c.A2;
        c.V1 = (uint)((int)c.A2 >> 18);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(0x3u, 0x6u, 18, c.V1, l31);
        }
        uint l32 = c.V1;
        uint l33 = c.V0;
        c.V1 = l32 - l33;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(0x3u, 0x3u, 0x2u, c.V1, l32, l33);
        }
        uint l34 = c.V1;
        c.V1 = c.V1 - 3u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(0x3u, 0x3u, unchecked((short)-0x3), c.V1, l34);
        }
    }
    // speaker+88 gets either 0 or the second quotient minus 3.
    vm.WriteU32(c.S2 + 88, c.V1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0x3u, c.S2 + 88, c.V1);
    }
    // Restores the saved registers in the order they were saved, then pops the frame.
    c.RA = vm.ReadU32(c.SP + 28);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(0x1Fu, c.SP + 28, c.RA);
    }
    c.S2 = vm.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(0x12u, c.SP + 24, c.S2);
    }
    c.S1 = vm.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(0x11u, c.SP + 20, c.S1);
    }
    c.S0 = vm.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(0x10u, c.SP + 16, c.S0);
    }
    uint l35 = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(0x1Du, 0x1Du, 32, c.SP, l35);
    }
}

/// <summary>
/// If a handler is registered in slot 844, it runs instead of the original and the original is not
/// called; otherwise DistToPerp__Q26Speech13MobileSpeaker_Orig runs with the same context and
/// memory.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(844)] public static void DistToPerp__Q26Speech13MobileSpeaker(CpuContext c, IMemory m) {
    var h = __HookSlots[844];
    if (h != null) { h(c, m); return; }
    DistToPerp__Q26Speech13MobileSpeaker_Orig(c, m);
}

}
