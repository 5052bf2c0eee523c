/*
 * Plays a sound through AudioCmn_PlaySound__Fiiiii with fixed settings and keeps the returned
 * value in a global word at GP+400. The caller's A0 becomes the second argument. The first
 * argument is a word loaded from a fixed address, A2 is 0, A3 is 127, and 64 goes in the outgoing
 * stack slot at SP+16.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioCmn_PlayPauseSound__Fi_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // Prologue
        {
            uint old_sp = c.SP;
            // The 32-byte frame holds the saved RA at SP+24 and the outgoing argument at SP+16,
            // and the epilogue adds the same 32 back.
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, old_sp);
        }
        c.V0 = 64u;
        // When Pgxp.CpuTracking is set, each step is echoed to PgxpCpu with register numbers and
        // values; those calls receive neither c nor mem.
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32((uint)(c.SP + 16), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        // The high base loaded just above, minus 1136, is the address of the word passed as the
        // first argument; the siren routines in this class read the same address.
        c.A0 = mem.ReadU32(c.V0 - 1136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 1136u, c.A0);
        // RA is saved before it is overwritten with the return value for the call and reloaded
        // afterwards, so the caller's return address survives the call.
        mem.WriteU32((uint)(c.SP + 24), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 24), c.RA);
        c.A3 = 127u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.RA = 2147983764u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioCmn_PlaySound__Fiiiii(c, m);
        c.RA = mem.ReadU32((uint)(c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 24), c.RA);
        // V0 still holds the callee's result here; it is stored at GP+400 and also left in V0 on
        // return.
        mem.WriteU32((uint)(c.GP + 400), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.GP + 400), c.V0);
        // Epilogue
        {
            uint old_sp = c.SP;
            c.SP += 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32u, c.SP, old_sp);
        }
    }
}
