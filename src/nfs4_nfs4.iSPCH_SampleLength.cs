/*
 * Three public routines, iSPCH_SampleLength, iSPCH_ConvertTime and iSPCH_SentenceLength, each look
 * up their __HookSlots entry and run that delegate in place of their _Orig body when one is
 * installed. iSPCH_SampleLength_Orig reads a chosen entry index from the byte array that
 * iSPCH_ChooseSamples_Orig fills, unpacks that entry and returns the first word of the unpacked
 * buffer, or 0 on failure. iSPCH_ConvertTime_Orig multiplies A0 by 100 and signed-divides it by a
 * word read from memory, returning 0 when that word is 0.
 */
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2320)]
    public static void iSPCH_SampleLength (CpuContext c, IMemory m) {
        // A non-null hook replaces the body entirely, gets the same context and memory, and the
        // _Orig body is not run.
        var hook = __HookSlots[2320];
        if (hook != null) {
            hook(c, m);
            return;
        }
        iSPCH_SampleLength_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_SampleLength_Orig (CpuContext c, IMemory m) { unsafe {
        var mem = (PSMemory)m;
        uint _SP = c.SP;
        uint _V0, _V1, _A1;
        // The 0x28-byte frame saves S0 at SP+32 and RA at SP+36, and leaves SP+16 as the buffer
        // for iSPCH_UnPackSample.
        c.SP = c.SP - 0x28u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(uint)(-0x28)), c.SP, (uint)(_SP));
        mem.WriteU32(c.SP + 32u, (uint)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, 32u + c.SP, c.S0);
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        c.V0 = 2148859904u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        _V0 = c.V0;
        c.V0 = c.V0 - 0x6848u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(uint)(-0x6848)), c.V0, (uint)(_V0));
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        mem.WriteU32(c.SP + 36u, (uint)c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, 36u + c.SP, c.RA);
        // The signed halfword at record+8 indexes the byte array written by
        // iSPCH_ChooseSamples_Orig. A value of 2 reads the third stored byte, which becomes the
        // entry index passed in A1.
        c.A1 = (uint)(short)mem.ReadU16(c.A0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, 8u + c.A0, c.A1);
        c.V1 = mem.ReadU32(c.V1 - 0x7c5cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x7c5cu, c.V1);
        _A1 = c.A1;
        _V0 = c.V0;
        c.A1 = _A1 + _V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, (uint)(_A1), (uint)(_V0));
        // The halfword at record offset 0 selects the slot pointer through the same
        // base-plus-index*4 word table lookup used by iSPCH_ChooseSamples_Orig.
        c.V0 = (uint)(short)mem.ReadU16(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
        c.A1 = mem.ReadU8(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        _V0 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, (uint)(_V0));
        _V0 = c.V0;
        _V1 = c.V1;
        c.V0 = _V0 + _V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, (uint)(_V0), (uint)(_V1));
        c.A0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
        _SP = c.SP;
        c.A2 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, (uint)(_SP));
        c.RA = 2148537932u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iSPCH_UnPackSample(c, m);
        // S0 was zeroed at entry, so a zero from iSPCH_UnPackSample returns 0. Otherwise the first
        // word that iSPCH_UnPackSample wrote at SP+16 is returned.
        if (c.V0 == 0) {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        } else {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        }
        // RA and S0 are restored from the frame before SP is put back.
        c.RA = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        _SP = c.SP;
        c.SP = c.SP + 0x28u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(uint)(0x28u)), c.SP, (uint)(_SP));
    } }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2321)]
    public static void iSPCH_ConvertTime (CpuContext c, IMemory m) {
        // A non-null slot 2321 delegate runs instead of iSPCH_ConvertTime_Orig.
        var hook = __HookSlots[2321];
        if (hook != null) {
            hook(c, m);
            return;
        }
        iSPCH_ConvertTime_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSPCH_ConvertTime_Orig (CpuContext c, IMemory m) { unsafe {
        var mem = (PSMemory)m;
        uint _V0, _V1, _A0;
        c.V0 = 2148859904u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V1 is the divisor word. When it is 0, A1 stays 0 and the call returns 0 without
        // dividing.
        c.V1 = mem.ReadU32(c.V0 - 0x6890u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x6890u, c.V1);
        if (c.V1 == 0) {
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        } else {
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            _A0 = c.A0;
            // The shift-and-add chain computes A0*100: A0*2+A0 gives 3*A0, times 8 gives 24*A0,
            // plus A0 gives 25*A0, and times 4 gives 100*A0. For A0=7 this is 700, and the product
            // wraps in 32 bits.
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, (uint)(_A0));
            _V0 = c.V0;
            _A0 = c.A0;
            c.V0 = _V0 + _A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, (uint)(_V0), (uint)(_A0));
            _V0 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, (uint)(_V0));
            _V0 = c.V0;
            _A0 = c.A0;
            c.V0 = _V0 + _A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, (uint)(_V0), (uint)(_A0));
            _V0 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, (uint)(_V0));
            _V0 = c.V0;
            _V1 = (uint)(c.V1);
            // C# int division throws on a zero divisor and on int.MinValue divided by -1, so both
            // cases are kept out of the operator. The second is given LO=0x80000000 and HI=0
            // instead of being computed.
            if (_V1 != 0) {
                if (_V0 == 0x80000000u && _V1 == 0xffffffff) { c.LO = 0x80000000u; c.HI = 0u; }
                else { c.LO = (uint)((int)_V0 / (int)_V1); c.HI = (uint)((int)_V0 % (int)_V1); }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, (uint)(_V0), (uint)(_V1), true);
            // Bios.Break is raised for a zero divisor or for 0x80000000 divided by -1.
            if (c.V1 == 0) { Bios.Break(c, m); }
            c.At = 0xffffffffu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V1 != c.At) {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            } else {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V0 == c.At) { Bios.Break(c, m); }
            }
            // The quotient truncates toward zero and the remainder in HI is dropped. With a
            // divisor of 30, 700 gives 23 and -700 gives -23.
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
        }
        c.V0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
    } }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2322)]
    public static void iSPCH_SentenceLength (CpuContext c, IMemory m) {
        // A non-null slot 2322 delegate runs instead of iSPCH_SentenceLength_Orig.
        var hook = __HookSlots[2322];
        if (hook != null) {
            hook(c, m);
            return;
        }
        iSPCH_SentenceLength_Orig(c, m);
    }
}
