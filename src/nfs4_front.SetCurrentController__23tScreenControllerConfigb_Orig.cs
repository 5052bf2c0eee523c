/*
 * Runs one update step for the object passed in A0 (kept in S1), using CpuContext registers and
 * PSMemory. It first sets a few fields of the sub-object at S1+184. It then chooses a 32-byte
 * record by whether the word at S1+376 is nonzero, and branches on bytes 4 and 5 of that record.
 * Those branches poll PadGetState and set a state byte at S1+372 to a value from 0 to 6, keep or
 * clear a saved global word at S1+352, and may choose a menu pointer in S2. When S2 or S4 ends up
 * nonzero it calls SetMenu__20tMenuItemSlidingMenubP14tInsideBoxMenu, then writes 1 or 0 to a
 * global halfword chosen from the state byte and the byte at S1+109. S0–S5 and RA are saved in a
 * 48-byte frame and restored on the single exit path.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetCurrentController__23tScreenControllerConfigb_Orig(CpuContext c, IMemory m)
    {
        // The explicit cast means m must be a PSMemory; any other IMemory throws
        // InvalidCastException here, before any register or memory is changed.
        var psm = (PSMemory)m;

        // __t and __u hold operand values from before a register is overwritten, so each PgxpCpu
        // call gets the old inputs together with the new result.
        uint __t;
        uint __u;

        __t = c.SP;
        // Opens a 48-byte frame; RA and S0–S5 go to SP+16..SP+40 and are reloaded from the same
        // slots at L9, so every branch has to end at L9.
        c.SP = c.SP - 48u;
        // Each PgxpCpu call is guarded by Pgxp.CpuTracking and repeats the step just above it with
        // register numbers (29 is SP, 31 RA, 16–21 S0–S5, 2–6 V0–A2).
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, __t); }
        psm.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // S1 keeps the incoming object pointer for the whole call; offsets such as +372, +352,
        // +376 and +168 below are relative to it.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        psm.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36u, c.S5); }
        // S5 keeps the second argument. It picks the branch at L0 and is passed as A1 to SetMenu,
        // except on the fallback path that forces it to 1.
        c.S5 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 5, c.S5); }
        psm.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        // S2 is the menu pointer later passed to SetMenu as A2; it stays 0 unless a branch sets it
        // to the global pointer plus an offset.
        c.S2 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        // 524 is the argument to TextSys_Word__Fi; the V0 it returns is stored at S0+144 (that is,
        // S1+328).
        c.A0 = 524u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        psm.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        __t = c.S1;
        // S0 points at the sub-object at S1+184 until L2, which reuses S0 as a 0/1 flag.
        c.S0 = c.S1 + 184u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 17, unchecked((short)184), c.S0, __t); }
        psm.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40u, c.RA); }
        psm.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
        psm.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        // RA gets a fixed return-address value before each call; the saved RA is reloaded from the
        // frame at the end.
        c.RA = 2147761048u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        psm.WriteU32(c.S0 + 144u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144u, c.V0); }
        // 525 and 526 go into S0+160 and S0+164, and halfword 1 into S0+136, on every call
        // regardless of the branches below.
        c.V0 = 525u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        psm.WriteU32(c.S0 + 160u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 160u, c.V0); }
        c.V0 = 526u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        psm.WriteU32(c.S0 + 164u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 164u, c.V0); }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // V1 becomes a table base (this constant minus 1116), to which 0 or 32 is added next.
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        psm.WriteU16(c.S0 + 136u, (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 136u, c.V0); }
        // Offset choice: V0 = (0 < word at S1+376), A0 = 0 - V0 is 0 or 0xFFFFFFFF, and & 32 gives
        // the offset. For example, word 3 gives V0 1, A0 all ones, offset 32, while word 0 gives
        // offset 0. A0 keeps this mask for the & 16 at L2.
        c.V0 = psm.ReadU32(c.S1 + 376u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 376u, c.V0); }
        __t = c.V1;
        c.V1 = c.V1 - 1116u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-1116)), c.V1, __t); }
        __t = c.S2;
        __u = c.V0;
        c.V0 = (uint)(__t < __u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 18, 2, c.V0, __t, __u); }
        __t = 0u;
        __u = c.V0;
        c.A0 = __t - __u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 2, c.A0, __t, __u); }
        __t = c.A0;
        c.V0 = c.A0 & 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 32, c.V0, __t); }
        __t = c.V0;
        __u = c.V1;
        c.V1 = __t + __u;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 3, c.V1, __t, __u); }
        // Byte 4 of the chosen record: nonzero takes a short path that only clears state and sets
        // S4; zero goes on to dispatch on byte 5.
        c.V0 = psm.ReadU8(c.V1 + 4u);
        // After byte loads, the target register is marked with PgxpCpu.Invalidate instead of a
        // load record.
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 == 0u)
        {
            c.S4 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 18, c.S4); }
        }
        else
        {
            c.S4 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 18, c.S4); }
            // The halfword at S1+168 is read sign-extended. Values below 128, negatives included,
            // only clear the state byte; 128 or more also clears the halfword at S1+150.
            c.V0 = (uint)((short)psm.ReadU16(c.S1 + 168u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 168u, c.V0); }
            __t = c.V0;
            c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)128), c.V0, __t); }
            if (c.V0 != 0u)
            {
                psm.WriteU8(c.S1 + 372u, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 372u, 0u); }
            }
            else
            {
                psm.WriteU8(c.S1 + 372u, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 372u, 0u); }
                psm.WriteU16(c.S1 + 150u, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S1 + 150u, 0); }
            }
            // S4 = 1 with S2 still 0 makes L7 call SetMenu with A2 = 0.
            c.S4 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
            goto L7;
        }
        // Dispatch on byte 5: 83 or 115 go to L4, 35 to L0, 65 to L2, and any other value sets S4
        // and goes to L6 (state 3). The test against 84 only splits the compares into two ranges.
        c.V1 = psm.ReadU8(c.V1 + 5u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 83u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        __t = c.V1;
        if (c.V1 == c.V0)
        {
            __t = c.V1;
            c.V0 = (uint)((int)c.V1 < 84 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)84), c.V0, __t); }
            goto L4;
        }
        else
        {
            __t = c.V1;
            c.V0 = (uint)((int)c.V1 < 84 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)84), c.V0, __t); }
            if (c.V0 == 0u)
            {
                c.V0 = 35u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = 35u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 == c.V0)
                {
                    c.V0 = 65u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    goto L0;
                }
                c.V0 = 65u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 == c.V0) { goto L2; }
                c.S4 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
                goto L6;
            }
            c.V0 = 115u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) { goto L4; }
            c.S4 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
            goto L6;
        }
        // Reached for byte 35. S1+352 is cleared on both sides. With S5 nonzero, control drops to
        // L1, which sets S2 to the global pointer plus 12256.
        L0:
        if (c.S5 != 0u)
        {
            psm.WriteU32(c.S1 + 352u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 352u, 0u); }
        }
        else
        {
            psm.WriteU32(c.S1 + 352u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 352u, 0u); }
            // State 2 or 1 also leads to the +12256 menu through L1; any other state tests the
            // words at S0+112 and S0+156.
            c.V1 = psm.ReadU8(c.S1 + 372u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 == c.V0)
                {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    goto L1;
                }
                else
                {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // V1 ends as 1 only when the word at S0+112 is 0 and the word at S0+156 is 0,
                    // since sltiu x,1 is the test x == 0.
                    c.V0 = psm.ReadU32(c.S0 + 112u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 112u, c.V0); }
                    if (c.V0 != 0u)
                    {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                    }
                    else
                    {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                        c.V0 = psm.ReadU32(c.S0 + 156u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 156u, c.V0); }
                        __t = c.V0;
                        c.V1 = (uint)(__t < 1u ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(3, 2, 1, c.V1, __t); }
                    }
                    if (c.V1 == 0u)
                    {
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // S3 holds the sign-extended halfword at S1+152. Only -1 (0xFFFF) runs the
                        // dialog; any other value falls to the fallback path.
                        c.S3 = (uint)((short)psm.ReadU16(c.S1 + 152u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(19, c.S1 + 152u, c.S3); }
                        if (c.S3 != c.V0)
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        }
                        else
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                            c.V0 = 128u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            psm.WriteU8(c.S1 + 372u, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 372u, 0u); }
                            // Before Run__18tDialogInteractive is called with A0 = S0, the state
                            // byte is set to 0 and S1+168 to 128.
                            psm.WriteU16(c.S1 + 168u, (ushort)(c.V0));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 168u, c.V0); }
                            c.RA = 2147761320u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Run__18tDialogInteractive(c, m);
                            // The low 16 bits of the dialog result choose the new state: zero
                            // gives 1, nonzero gives 2. The result is written to S1+152, but that
                            // halfword is then rewritten from S3, so it ends as -1 again.
                            psm.WriteU16(c.S1 + 152u, (ushort)(c.V0));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 152u, c.V0); }
                            __t = c.V0;
                            c.V0 = c.V0 << 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __t); }
                            if (c.V0 == 0u)
                            {
                                c.V1 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                            }
                            else
                            {
                                c.V1 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                                c.V1 = 2u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                            }
                            c.V0 = 2147811328u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            psm.WriteU8(c.S1 + 372u, (byte)(c.V1));
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 372u, (c.V1)); }
                            c.V0 = psm.ReadU32(c.V0 + 7904u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7904u, c.V0); }
                            psm.WriteU16(c.S1 + 152u, (ushort)(c.S3));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.S1 + 152u, c.S3); }
                            __t = c.V0;
                            // The menu pointer is the global pointer plus 12256, the same value L1
                            // builds.
                            c.S2 = c.V0 + 12256u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, unchecked((short)12256), c.S2, __t); }
                            goto L7;
                        }
                    }
                    // Fallback path, taken when the word at S0+112 or S0+156 is nonzero or S1+152
                    // is not -1. S4 and S5 become 1, S1+168 gets 128 and the state byte 0, and S2
                    // stays 0.
                    c.S4 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
                    c.S5 = c.S4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 20, c.S5); }
                    c.V0 = 128u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    psm.WriteU16(c.S1 + 168u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 168u, c.V0); }
                    psm.WriteU8(c.S1 + 372u, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 372u, 0u); }
                    goto L7;
                }
            }
        }
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        L1:
        c.V0 = psm.ReadU32(c.V0 + 7904u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7904u, c.V0); }
        __t = c.V0;
        c.S2 = c.V0 + 12256u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, unchecked((short)12256), c.S2, __t); }
        goto L7;
        // Reached for byte 65. A0 is 0 or all ones, so A0 & 16 passes 0 or 16 to PadGetState,
        // matching the 0/32 record choice.
        L2:
        __t = c.A0;
        c.A0 = c.A0 & 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 16, c.A0, __t); }
        c.RA = 2147761412u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.PadGetState(c, m);
        c.V1 = 6u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        // A return of 6 sets state 4, clears S1+352 and chooses the +11908 menu. Any other return
        // clears S0 so it can act as a flag.
        if (c.V0 != c.V1)
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
        }
        else
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            c.V0 = 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            psm.WriteU8(c.S1 + 372u, (byte)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 372u, (c.V0)); }
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = psm.ReadU32(c.V0 + 7904u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7904u, c.V0); }
            psm.WriteU32(c.S1 + 352u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 352u, 0u); }
            __t = c.V0;
            c.S2 = c.V0 + 11908u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, unchecked((short)11908), c.S2, __t); }
            goto L7;
        }
        // A0 is rebuilt from S1+376 as (0 < word) << 4, giving 0 or 16 again, before each further
        // PadGetState call.
        c.A0 = psm.ReadU32(c.S1 + 376u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 376u, c.A0); }
        __t = c.S0;
        __u = c.A0;
        c.A0 = (uint)(__t < __u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(4, 16, 4, c.A0, __t, __u); }
        __t = c.A0;
        c.A0 = c.A0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 4, c.A0, __t); }
        c.RA = 2147761472u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.PadGetState(c, m);
        c.V1 = 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        // A return of 2 sets the flag at once. Otherwise the flag is set only if S1+352 is
        // nonzero, a third PadGetState returns 1, and the global word at the second base minus
        // 4212 exceeds S1+352 by at least 97 (signed compare).
        if (c.V0 != c.V1)
        {
            c.V0 = psm.ReadU32(c.S1 + 352u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 352u, c.V0); }
            if (c.V0 == 0u) { goto L3; }
            c.A0 = psm.ReadU32(c.S1 + 376u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 376u, c.A0); }
            __t = c.S0;
            __u = c.A0;
            c.A0 = (uint)(__t < __u ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(4, 16, 4, c.A0, __t, __u); }
            __t = c.A0;
            c.A0 = c.A0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 4, c.A0, __t); }
            c.RA = 2147761520u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.PadGetState(c, m);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            if (c.V0 != c.V1)
            {
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                goto L3;
            }
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Example: S1+352 = 1000 and a global word of 1100 give 100, which is not below 97, so
            // S0 becomes 1. A global word of 1050 gives 50 and leaves S0 at 0.
            c.V0 = psm.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4212u, c.V0); }
            c.V1 = psm.ReadU32(c.S1 + 352u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 352u, c.V1); }
            __t = c.V0;
            __u = c.V1;
            c.V0 = __t - __u;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __t, __u); }
            __t = c.V0;
            c.V0 = (uint)((int)c.V0 < 97 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)97), c.V0, __t); }
            if (c.V0 != 0u) { goto L3; }
        }
        c.S0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
        // A set flag, or a state byte already at 3, leads to L5 and L6. Otherwise S1+352 is filled
        // with the current global word only while it is still 0, so the first value seen stays for
        // the later difference test.
        L3:
        if (c.S0 != 0u)
        {
            c.V0 = 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L5;
        }
        else
        {
            c.V0 = 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V1 = psm.ReadU8(c.S1 + 372u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            if (c.V1 == c.V0) { goto L5; }
            c.V0 = psm.ReadU32(c.S1 + 352u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 352u, c.V0); }
            if (c.V0 != 0u)
            {
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                goto L7;
            }
            else
            {
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = psm.ReadU32(c.V0 - 4212u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4212u, c.V0); }
            }
            psm.WriteU32(c.S1 + 352u, (c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 352u, c.V0); }
        }
        goto L7;
        // Reached for bytes 83 and 115, with S1+352 cleared first. PadGetState returning 6 stores
        // that 6 as the state and chooses the +12140 menu. Otherwise a second call returning 2
        // sets state 5 and the +12024 menu; any other result leaves the state byte and S2
        // unchanged.
        L4:
        c.A0 = psm.ReadU32(c.S1 + 376u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 376u, c.A0); }
        psm.WriteU32(c.S1 + 352u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 352u, 0u); }
        __t = 0u;
        __u = c.A0;
        c.A0 = (uint)(__t < __u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(4, 0, 4, c.A0, __t, __u); }
        __t = c.A0;
        c.A0 = c.A0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 4, c.A0, __t); }
        c.RA = 2147761636u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.PadGetState(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
        c.V0 = 6u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0)
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            psm.WriteU8(c.S1 + 372u, (byte)(c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 372u, (c.V1)); }
            c.V0 = psm.ReadU32(c.V0 + 7904u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7904u, c.V0); }
            __t = c.V0;
            c.S2 = c.V0 + 12140u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, unchecked((short)12140), c.S2, __t); }
            goto L7;
        }
        c.A0 = psm.ReadU32(c.S1 + 376u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 376u, c.A0); }
        __t = 0u;
        __u = c.A0;
        c.A0 = (uint)(__t < __u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(4, 0, 4, c.A0, __t, __u); }
        __t = c.A0;
        c.A0 = c.A0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 4, c.A0, __t); }
        c.RA = 2147761688u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.PadGetState(c, m);
        c.V1 = 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        if (c.V0 != c.V1)
        {
            c.V0 = 5u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        else
        {
            c.V0 = 5u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            psm.WriteU8(c.S1 + 372u, (byte)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 372u, (c.V0)); }
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = psm.ReadU32(c.V0 + 7904u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7904u, c.V0); }
            __t = c.V0;
            c.S2 = c.V0 + 12024u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, unchecked((short)12024), c.S2, __t); }
        }
        goto L7;
        // L5 sets S4 and falls into L6, which paths that have already set S4 enter directly; both
        // end with state 3 and S1+352 = 0.
        L5:
        c.S4 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
        L6:
        c.V0 = 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        psm.WriteU32(c.S1 + 352u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 352u, 0u); }
        psm.WriteU8(c.S1 + 372u, (byte)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 372u, (c.V0)); }
        // SetMenu runs when a menu pointer was chosen (S2 nonzero) or S4 was set, and is skipped
        // when both are 0. It is passed the object at the global pointer plus 11048, S5 as A1 and
        // S2 as A2.
        L7:
        if (c.S2 != 0u)
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            if (c.S4 == 0u) { goto L8; }
        }
        c.A0 = psm.ReadU32(c.V0 + 7904u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 7904u, c.A0); }
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
        __t = c.A0;
        c.A0 = c.A0 + 11048u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)11048), c.A0, __t); }
        c.RA = 2147761772u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SetMenu__20tMenuItemSlidingMenubP14tInsideBoxMenu(c, m);
        L8:
        c.V0 = psm.ReadU8(c.S1 + 372u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        __t = c.V0;
        c.V0 = c.V0 - 5u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-5)), c.V0, __t); }
        __t = c.V0;
        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 2, c.V0, __t); }
        if (c.V0 == 0u)
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = psm.ReadU8(c.S1 + 109u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            __t = c.V0;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 2, c.V0, __t); }
            if (c.V0 == 0u)
            {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V1 = psm.ReadU32(c.V0 + 7904u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 7904u, c.V1); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                psm.WriteU16(c.V1 + 11216u, (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 11216u, c.V0); }
                goto L9;
            }
        }
        c.V0 = psm.ReadU32(c.V0 + 7904u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7904u, c.V0); }
        psm.WriteU16(c.V0 + 11216u, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 + 11216u, 0u); }
        L9:
        c.RA = psm.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40u, c.RA); }
        c.S5 = psm.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36u, c.S5); }
        c.S4 = psm.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
        c.S3 = psm.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        c.S2 = psm.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = psm.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = psm.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        __t = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, __t); }
    }

}
