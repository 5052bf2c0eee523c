/*
 * Steps car simulation state and interpolates three-word vectors by running register-level
 * routines against a CpuContext and emulated memory. Each public entry first dispatches through a
 * numbered hook slot and falls back to its _Orig body. Physics_SimCar__FP8Car_tObj reads the word
 * at A0+300 and takes one of two paths: it either zeroes and decrements fields in the same
 * structure, possibly ending in a call to Physics_StopCar__FP8Car_tObj, or it hands off to
 * func_800ACDF8. Quatern_VecInterpolate__FP8coorddefT0iT0 walks three word components and calls
 * fixedmult once per component. Both _Orig bodies mirror their register and memory steps into
 * PgxpCpu when Pgxp.CpuTracking is on, and restore SP and saved registers before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1129)]
    public static void Physics_SimCar__FP8Car_tObj(CpuContext c, IMemory m)
    {
        // A non-null entry in slot 1129 fully replaces the body. The hook gets the same context
        // and memory, and _Orig does not run.
        var hook = __HookSlots[1129];
        if (hook is not null) { hook(c, m); return; }
        Physics_SimCar__FP8Car_tObj_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Physics_SimCar__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        PSMemory mCast = (PSMemory)m;
        // Read once per call. When true, each register or memory step below is also reported to
        // PgxpCpu with its register numbers: 29 for SP, 31 for RA, 2 for V0, 3 for V1, and 0 for a
        // stored zero.
        bool trackVFPU = Pgxp.CpuTracking;

        c.SP = c.SP - 24;
        if (trackVFPU) { PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24); }

        // RA is saved at SP+16 because the calls below overwrite it. It is reloaded at the end so
        // the caller's return address survives.
        mCast.WriteU32(c.SP + 16, c.RA);
        if (trackVFPU) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }

        c.V0 = mCast.ReadU32(c.A0 + 300);
        if (trackVFPU) { PgxpCpu.Lw(2, c.A0 + 300, c.V0); }

        uint prevSlt_V0 = c.V0;
        // Signed compare. A word at A0+300 below 6553, including any negative value, takes the
        // field-clearing branch; 6553 and above go to func_800ACDF8.
        c.V0 = ((int)c.V0 < 6553) ? 1u : 0u;
        if (trackVFPU) { PgxpCpu.Slti(2, 2, 6553, c.V0, prevSlt_V0); }

        if (c.V0 != 0)
        {
            c.V1 = mCast.ReadU32(c.A0 + 1128);
            if (trackVFPU) { PgxpCpu.Lw(3, c.A0 + 1128, c.V1); }

            // The words at 1132, 1144 and 1156 are zeroed on every pass through this branch,
            // before the value read from 1128 is checked.
            mCast.WriteU32(c.A0 + 1132, 0);
            if (trackVFPU) { PgxpCpu.Sw(0, c.A0 + 1132, 0); }

            mCast.WriteU32(c.A0 + 1144, 0);
            if (trackVFPU) { PgxpCpu.Sw(0, c.A0 + 1144, 0); }

            mCast.WriteU32(c.A0 + 1156, 0);
            if (trackVFPU) { PgxpCpu.Sw(0, c.A0 + 1156, 0); }

            uint prevSlt2_V1 = c.V1;
            // Values up to 500, or negative ones, set the field at 1128 to zero. Larger values are
            // reduced by 500, e.g. 1200 becomes 700, so each pass through here lowers it by 500
            // until it reaches zero.
            c.V0 = ((int)c.V1 < 501) ? 1u : 0u;
            if (trackVFPU) { PgxpCpu.Slti(2, 3, 501, c.V0, prevSlt2_V1); }

            if (c.V0 != 0)
            {
                mCast.WriteU32(c.A0 + 1160, 0);
                if (trackVFPU) { PgxpCpu.Sw(0, c.A0 + 1160, 0); }

                mCast.WriteU32(c.A0 + 1128, 0);
                if (trackVFPU) { PgxpCpu.Sw(0, c.A0 + 1128, 0); }
            }
            else
            {
                mCast.WriteU32(c.A0 + 1160, 0);
                if (trackVFPU) { PgxpCpu.Sw(0, c.A0 + 1160, 0); }

                uint prevAddiu_V1 = c.V1;
                // V1 is at least 501 here, so the unsigned subtraction cannot wrap and the stored
                // result is at least 1.
                c.V0 = c.V1 - 500;
                if (trackVFPU) { PgxpCpu.Addi(2, 3, -500, c.V0, prevAddiu_V1); }

                mCast.WriteU32(c.A0 + 1128, c.V0);
                if (trackVFPU) { PgxpCpu.Sw(2, c.A0 + 1128, c.V0); }
            }

            c.V1 = mCast.ReadU32(c.A0 + 392);
            if (trackVFPU) { PgxpCpu.Lw(3, c.A0 + 392, c.V1); }

            c.V0 = 32767;
            if (trackVFPU) { PgxpCpu.Const(2, c.V0); }

            uint prevSlt3_V0 = c.V0, prevSlt3_V1 = c.V1;
            // Computes 32767 < word at A0+392 as a signed compare. StopCar runs only when that
            // word is at most 32767, e.g. 32767 or -5 calls it and 40000 does not.
            c.V0 = ((int)prevSlt3_V0 < (int)prevSlt3_V1) ? 1u : 0u;
            if (trackVFPU) { PgxpCpu.Slt(2, 2, 3, c.V0, prevSlt3_V0, prevSlt3_V1); }

            if (c.V0 == 0)
            {
                // A0 is never changed in this function, so the called routine sees the same
                // structure pointer that this one received.
                c.RA = 0x800ae240; // resume after JAL
                if (trackVFPU) { PgxpCpu.Const(31, c.RA); }

                Physics_StopCar__FP8Car_tObj(c, m);
            }
        }
        else
        {
            c.RA = 0x800ae250; // resume after JAL
            if (trackVFPU) { PgxpCpu.Const(31, c.RA); }

            // A0 still holds the incoming pointer for this call.
            func_800ACDF8(c, m);
        }

        // Reload the saved RA and release the 24-byte frame, leaving SP as it was on entry.
        c.RA = mCast.ReadU32(c.SP + 16);
        if (trackVFPU) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }

        c.SP = c.SP + 24;
        if (trackVFPU) { PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1130)]
    public static void Quatern_VecInterpolate__FP8coorddefT0iT0(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1130];
        if (hook is not null) { hook(c, m); return; }
        Quatern_VecInterpolate__FP8coorddefT0iT0_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Quatern_VecInterpolate__FP8coorddefT0iT0_Orig(CpuContext c, IMemory m)
    {
        PSMemory mCast = (PSMemory)m;
        bool trackVFPU = Pgxp.CpuTracking;

        // The 40-byte frame holds S0-S3 at SP+16 through SP+28 and RA at SP+32. They are restored
        // in reverse order before SP is released.
        c.SP = c.SP - 40;
        if (trackVFPU) { PgxpCpu.Addi(29, 29, -40, c.SP, c.SP + 40); }

        mCast.WriteU32(c.SP + 16, c.S0);
        if (trackVFPU) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }

        // Arguments are copied into S0-S3 so the two source pointers (A0, A1), the A2 value and
        // the destination pointer (A3) survive the three fixedmult calls, which reuse A0 and A1.
        c.S0 = c.A0;
        if (trackVFPU) { PgxpCpu.Move(16, 4, c.S0); }

        mCast.WriteU32(c.SP + 20, c.S1);
        if (trackVFPU) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }

        c.S1 = c.A1;
        if (trackVFPU) { PgxpCpu.Move(17, 5, c.S1); }

        mCast.WriteU32(c.SP + 24, c.S2);
        if (trackVFPU) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }

        c.S2 = c.A2;
        if (trackVFPU) { PgxpCpu.Move(18, 6, c.S2); }

        mCast.WriteU32(c.SP + 28, c.S3);
        if (trackVFPU) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }

        c.S3 = c.A3;
        if (trackVFPU) { PgxpCpu.Move(19, 7, c.S3); }

        mCast.WriteU32(c.SP + 32, c.RA);
        if (trackVFPU) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }

        c.V0 = mCast.ReadU32(c.S1);
        if (trackVFPU) { PgxpCpu.Lw(2, c.S1, c.V0); }

        c.A0 = mCast.ReadU32(c.S0);
        if (trackVFPU) { PgxpCpu.Lw(4, c.S0, c.A0); }

        c.A1 = c.S2;
        if (trackVFPU) { PgxpCpu.Move(5, 18, c.A1); }

        uint prevSubu_V0 = c.V0, prevSubu_A0 = c.A0;
        // The difference S1[0]-S0[0] wraps as unsigned and goes in A0, with S2 in A1. fixedmult's
        // V0 is then added back onto S0[0]. Example: S0[0]=100 and S1[0]=300 give A0=200; if V0
        // comes back as 50, S3[0] becomes 150.
        c.A0 = prevSubu_V0 - prevSubu_A0;
        if (trackVFPU) { PgxpCpu.Sub(4, 2, 4, c.A0, prevSubu_V0, prevSubu_A0); }

        c.RA = 0x800ae29c; // resume after JAL
        if (trackVFPU) { PgxpCpu.Const(31, c.RA); }

        fixedmult(c, m);

        // S0[0] is reloaded after the call rather than kept in a register, so the sum uses memory
        // as it stands after fixedmult.
        c.V1 = mCast.ReadU32(c.S0);
        if (trackVFPU) { PgxpCpu.Lw(3, c.S0, c.V1); }

        uint prevAddu_V1 = c.V1, prevAddu_V0 = c.V0;
        c.V1 = prevAddu_V1 + prevAddu_V0;
        if (trackVFPU) { PgxpCpu.Add(3, 3, 2, c.V1, prevAddu_V1, prevAddu_V0); }

        mCast.WriteU32(c.S3, c.V1);
        if (trackVFPU) { PgxpCpu.Sw(3, c.S3, c.V1); }

        // The same subtract, multiply and add steps repeat for the word at offset 4 and then
        // offset 8, writing to S3+4 and S3+8.
        c.V0 = mCast.ReadU32(c.S1 + 4);
        if (trackVFPU) { PgxpCpu.Lw(2, c.S1 + 4, c.V0); }

        c.A0 = mCast.ReadU32(c.S0 + 4);
        if (trackVFPU) { PgxpCpu.Lw(4, c.S0 + 4, c.A0); }

        c.A1 = c.S2;
        if (trackVFPU) { PgxpCpu.Move(5, 18, c.A1); }

        uint prevSubu2_V0 = c.V0, prevSubu2_A0 = c.A0;
        c.A0 = prevSubu2_V0 - prevSubu2_A0;
        if (trackVFPU) { PgxpCpu.Sub(4, 2, 4, c.A0, prevSubu2_V0, prevSubu2_A0); }

        c.RA = 0x800ae2c0; // resume after JAL
        if (trackVFPU) { PgxpCpu.Const(31, c.RA); }

        fixedmult(c, m);

        c.V1 = mCast.ReadU32(c.S0 + 4);
        if (trackVFPU) { PgxpCpu.Lw(3, c.S0 + 4, c.V1); }

        uint prevAddu2_V1 = c.V1, prevAddu2_V0 = c.V0;
        c.V1 = prevAddu2_V1 + prevAddu2_V0;
        if (trackVFPU) { PgxpCpu.Add(3, 3, 2, c.V1, prevAddu2_V1, prevAddu2_V0); }

        mCast.WriteU32(c.S3 + 4, c.V1);
        if (trackVFPU) { PgxpCpu.Sw(3, c.S3 + 4, c.V1); }

        c.V0 = mCast.ReadU32(c.S1 + 8);
        if (trackVFPU) { PgxpCpu.Lw(2, c.S1 + 8, c.V0); }

        c.A0 = mCast.ReadU32(c.S0 + 8);
        if (trackVFPU) { PgxpCpu.Lw(4, c.S0 + 8, c.A0); }

        c.A1 = c.S2;
        if (trackVFPU) { PgxpCpu.Move(5, 18, c.A1); }

        uint prevSubu3_V0 = c.V0, prevSubu3_A0 = c.A0;
        c.A0 = prevSubu3_V0 - prevSubu3_A0;
        if (trackVFPU) { PgxpCpu.Sub(4, 2, 4, c.A0, prevSubu3_V0, prevSubu3_A0); }

        c.RA = 0x800ae2e4; // resume after JAL
        if (trackVFPU) { PgxpCpu.Const(31, c.RA); }

        fixedmult(c, m);

        c.V1 = mCast.ReadU32(c.S0 + 8);
        if (trackVFPU) { PgxpCpu.Lw(3, c.S0 + 8, c.V1); }

        uint prevAddu3_V1 = c.V1, prevAddu3_V0 = c.V0;
        c.V1 = prevAddu3_V1 + prevAddu3_V0;
        if (trackVFPU) { PgxpCpu.Add(3, 3, 2, c.V1, prevAddu3_V1, prevAddu3_V0); }

        mCast.WriteU32(c.S3 + 8, c.V1);
        if (trackVFPU) { PgxpCpu.Sw(3, c.S3 + 8, c.V1); }

        // Restore RA and S3 down to S0 from the frame so the caller's saved registers are intact
        // on return.
        c.RA = mCast.ReadU32(c.SP + 32);
        if (trackVFPU) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }

        c.S3 = mCast.ReadU32(c.SP + 28);
        if (trackVFPU) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }

        c.S2 = mCast.ReadU32(c.SP + 24);
        if (trackVFPU) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }

        c.S1 = mCast.ReadU32(c.SP + 20);
        if (trackVFPU) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }

        c.S0 = mCast.ReadU32(c.SP + 16);
        if (trackVFPU) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }

        c.SP = c.SP + 40;
        if (trackVFPU) { PgxpCpu.Addi(29, 29, 40, c.SP, c.SP - 40); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1131)]
    public static void Quatern_Interpolate__FP5tQuatT0P8coorddefT2iT0T2(CpuContext c, IMemory m)
    {
        // Slot 1131 dispatches the same way: a registered hook replaces the _Orig body for this
        // call.
        var hook = __HookSlots[1131];
        if (hook is not null) { hook(c, m); return; }
        Quatern_Interpolate__FP5tQuatT0P8coorddefT2iT0T2_Orig(c, m);
    }
}
