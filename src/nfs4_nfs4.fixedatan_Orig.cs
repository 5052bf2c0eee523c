/*
 * Runs a fixed-point routine on the emulated CPU context. fixedatan_Orig packs the signs and the
 * relative size of its arguments A0 and A1 into a 3-bit flag, divides one magnitude by the other
 * through make64 and divu64, and interpolates between two entries of a word table in memory. It
 * then adjusts that value in a branch picked by the flag and returns it in V0. When
 * Pgxp.CpuTracking is on, every register change is mirrored to PgxpCpu using MIPS register numbers
 * (29 is SP, 31 is RA). ResetGraph_nfs4 lets a hook registered in slot 1932 replace
 * ResetGraph_nfs4_Orig.
 */
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Uses a 40-byte frame: S0, S1 and RA are saved at SP+24, SP+28 and SP+32 and restored before
    /// the normal return, and SP+16..23 is scratch space that make64 writes and divu64 reads back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void fixedatan_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation, since
        // WriteU32 and ReadU32 are called on PSMemory.
        var mem = (PSMemory)m;
        uint prev, lhs, rhs;
        prev = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-40, c.SP, prev); }
        // From here V1 holds A0's magnitude and S0 holds A1's, while S1 collects flags: 2 for a
        // negative A1, 4 for a negative A0, 1 when the two values are swapped.
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
        mem.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        mem.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1); }
        c.S1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
        // Both arms save RA, but only the negative arm sets flag 2 and negates S0.
        if ((int)c.S0 >= 0)
        {
            mem.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
        }
        else
        {
            mem.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
            c.S1 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            rhs = c.S0;
            c.S0 = 0u - rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 0, 16, c.S0, 0u, rhs); }
        }
        // The flag values 1, 2 and 4 never overlap, so S1 ends up in the range 0..7.
        if ((int)c.V1 < 0)
        {
            prev = c.S1;
            c.S1 = c.S1 | 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)4, c.S1, prev); }
            rhs = c.V1;
            c.V1 = 0u - rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, 0u, rhs); }
        }
        // Equal magnitudes skip the division and take the fixed 0x2000 result in the else arm.
        if (c.V1 != c.S0)
        {
            c.V0 = (uint)(((int)c.S0 < (int)c.V1) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 3, c.V0, c.S0, c.V1); }
            // Swaps the values so that V1 holds the smaller magnitude and the divisor S0 holds the
            // larger. Example: A0=100, A1=-50 gives S0=50 and S1=2, no A0 flag is set, and 50<100
            // swaps them to V1=50, S0=100, S1=3.
            if (c.V0 == 0u)
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
            }
            else
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                c.V1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 16, c.V1); }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                prev = c.S1;
                c.S1 = c.S1 | 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 17, (ushort)1, c.S1, prev); }
            }
            // make64 receives the scratch address SP+16, the smaller magnitude and 32. RA is set
            // to the emulated return address before each call, and the two words make64 leaves are
            // reloaded as the dividend for divu64, with S0 as the divisor.
            prev = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, prev); }
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
            c.A2 = 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 2148458224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            make64(c, m);
            c.A0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 16u, c.A0); }
            c.A1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 20u, c.A1); }
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
            c.RA = 2148458240u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            divu64(c, m);
            // The quotient in V0 splits into a table index from bits 24..31 and a 16-bit fraction
            // from bits 8..23. Example: V0=0x01238000 gives index 1 and fraction 0x2380.
            prev = c.V0;
            c.A1 = c.V0 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 2, 8, c.A1, prev); }
            prev = c.V0;
            c.V0 = c.V0 >> 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 24, c.V0, prev); }
            // A0 becomes the base of a table of 4-byte words, and V1 and V0 then address the
            // entries at index and index+1.
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            prev = c.A0;
            c.A0 = c.A0 - 29864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-29864, c.A0, prev); }
            prev = c.V0;
            c.V1 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 2, c.V1, prev); }
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs); }
            prev = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, prev); }
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs); }
            c.A2 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1, c.A2); }
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            // Interpolates linearly: A2 = t[i] + (((t[i+1]-t[i]) * fraction) >> 16). The signed
            // product's low word is shifted logically, so only LO affects the result.
            prev = c.A1;
            c.A1 = c.A1 & 0xffffu;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, (ushort)0xffff, c.A1, prev); }
            lhs = c.V0;
            rhs = c.A2;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 6, c.V0, lhs, rhs); }
            lhs = c.V0;
            rhs = c.A1;
            long product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 5, c.HI, c.LO, lhs, rhs, true); }
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
            prev = c.A3;
            c.V0 = c.A3 >> 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 7, 16, c.V0, prev); }
            lhs = c.A2;
            rhs = c.V0;
            c.A2 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, lhs, rhs); }
        }
        else
        {
            // Also covers both inputs being zero. V0 receives the comparison, but the result comes
            // from A2 = 0x2000, which is half of the 0x4000 offsets applied below.
            c.V0 = (uint)(((int)c.S0 < (int)c.V1) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 3, c.V0, c.S0, c.V1); }
            c.A2 = 0x2000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        }
        // S1 is at most 7 here, so this test always takes the else arm. That arm loads a
        // jump-table entry from a fixed address at offset S1*4.
        prev = c.S1;
        c.V0 = (c.S1 < 8u) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 17, (ushort)8, c.V0, prev); }
        // Cases that compute into V0 clear this flag so that the A2 copy below does not overwrite
        // them.
        bool resultInA2 = true;
        if (c.V0 == 0u)
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            prev = c.V0;
            c.V0 = c.V0 + 29756u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)29756, c.V0, prev); }
            prev = c.S1;
            c.V1 = c.S1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 17, 2, c.V1, prev); }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            // Each case matches one jump-table target and yields 0x4000-a, 0x8000-a, a+0x4000, -a,
            // a-0x4000, a-0x8000, -a-0x4000, or a unchanged, where a is A2. Which flag value leads
            // to which case depends on the table contents in memory.
            switch (c.V0)
            {
                case 2148458348u:
                    rhs = c.A2;
                    c.V0 = 0u - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 6, c.V0, 0u, rhs); }
                    prev = c.V0;
                    c.A2 = c.V0 + 0x4000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, (short)0x4000, c.A2, prev); }
                    break;
                case 2148458360u:
                    c.V0 = 0x8000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)0x8000, c.V0, 0u); }
                    lhs = c.V0;
                    rhs = c.A2;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 6, c.V0, lhs, rhs); }
                    resultInA2 = false;
                    break;
                case 2148458372u:
                    prev = c.A2;
                    c.V0 = c.A2 + 0x4000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short)0x4000, c.V0, prev); }
                    resultInA2 = false;
                    break;
                case 2148458380u:
                    rhs = c.A2;
                    c.V0 = 0u - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 6, c.V0, 0u, rhs); }
                    resultInA2 = false;
                    break;
                case 2148458388u:
                    prev = c.A2;
                    c.V0 = c.A2 - 0x4000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short)-0x4000, c.V0, prev); }
                    resultInA2 = false;
                    break;
                case 2148458396u:
                    // 4294934528 is -0x8000 as a 32-bit value, so this case yields A2 - 0x8000.
                    c.V0 = 4294934528u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    lhs = c.A2;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 2, c.V0, lhs, rhs); }
                    resultInA2 = false;
                    break;
                case 2148458408u:
                    rhs = c.A2;
                    c.V0 = 0u - rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 6, c.V0, 0u, rhs); }
                    prev = c.V0;
                    c.V0 = c.V0 - 0x4000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-0x4000, c.V0, prev); }
                    resultInA2 = false;
                    break;
                case 2148458420u:
                    break;
                // Any other loaded address goes to Dispatcher.Call, and the method returns at once
                // without running the register restore or the stack release below.
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        if (resultInA2)
        {
            // Copies the A2 result into V0, the return register.
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
        }
        // Reloads the saved registers and releases the 40-byte frame, so the caller sees SP, S0,
        // S1 and RA unchanged.
        c.RA = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
        prev = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, prev); }
    }

    /// <summary>
    /// If __HookSlots[1932] holds a hook, it runs in place of ResetGraph_nfs4_Orig; otherwise
    /// ResetGraph_nfs4_Orig runs. Only one of the two is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1932)]
    public static void ResetGraph_nfs4(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1932];
        if (__hook != null) { __hook(c, m); return; }
            ResetGraph_nfs4_Orig(c, m);
    }
}
