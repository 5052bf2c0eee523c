/*
 * Sets up and tears down an AI state object by working directly on CPU registers in CpuContext and
 * on memory through PSMemory, with each public entry point first offering its call to a hook slot.
 * The constructor-like entry runs __12AIState_BaseP8Car_tObj, fills the state's fields from
 * register and stack arguments and a global table, and sets the 2048 bit at offset 608 of the
 * object referenced by the state's first word. ___15AIState_Offroad clears that same bit, zeroes
 * four words of that object, and may call func_80070330. Every body lowers c.SP, saves RA and any
 * saved registers it uses, and restores them before raising c.SP again, so frames must stay
 * balanced.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Entry point for hook slot 389. A delegate registered there replaces the whole call and
    /// ___15AIState_Offroad_Orig is skipped; with no hook the body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(389)]
    public static void ___15AIState_Offroad(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[389];
        if (__hook != null) { __hook(c, m); return; }
        ___15AIState_Offroad_Orig(c, m);
    }

    /// <summary>
    /// Expects A0 to point at the state object and uses only bit 0 of A1 as a flag choosing whether
    /// func_80070330 is called at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___15AIState_Offroad_Orig(CpuContext c, IMemory m)
    {
// The cast throws InvalidCastException if m is any other IMemory implementation.
var p = (PSMemory)m;
        uint prev;
        // Function prologue

        c.SP = (uint)(c.SP - 24);
        // When Pgxp.CpuTracking is on, each step is reported to PgxpCpu with the same operands and
        // result, so its tracked copy of the registers and memory stays in step; every such block
        // below follows this pattern.
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -24, c.SP, c.SP+(uint)(24));

        // A2 keeps the state pointer for the whole method because A0 is overwritten later, both by
        // a load and when setting up the call.
        c.A2 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(/*$a2*/6, /*$a0*/4, c.A2);

        c.V0 = 2147811328U;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(/*$v0*/2, c.V0);

        // RA is saved because the call branch overwrites it with a fixed return address; it is
        // reloaded from this slot before returning.
        p.WriteU32(c.SP + 16U, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$ra*/31, c.SP + 16U, c.RA);

        // The word at offset 0 of the state is used as a pointer to a second object whose fields
        // are cleared below.
        c.V1 = p.ReadU32(c.A2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$v1*/3, c.A2, c.V1);

        prev = c.V0;
        c.V0 = (uint)(c.V0 + 23952U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(/*$v0*/2, /*$v0*/2, 23952, c.V0, prev);

        // The same constant that the constructor stores at offset 4; both branches below replace
        // it with a second constant.
        p.WriteU32(c.A2 + 4U, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$v0*/2, c.A2 + 4U, c.V0);

        // Zeroes the words at 1808, 1804 and 1800 of the second object, with 1812 following after
        // a reload of the pointer.
        p.WriteU32(c.V1 + 1808U, 0U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$zero*/0, c.V1 + 1808U, 0U);

        p.WriteU32(c.V1 + 1804U, 0U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$zero*/0, c.V1 + 1804U, 0U);

        p.WriteU32(c.V1 + 1800U, 0U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$zero*/0, c.V1 + 1800U, 0U);

        c.V0 = p.ReadU32(c.A2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$v0*/2, c.A2, c.V0);

        p.WriteU32(c.V0 + 1812U, 0U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$zero*/0, c.V0 + 1812U, 0U);

        c.A0 = p.ReadU32(c.A2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$a0*/4, c.A2, c.A0);

        prev = c.A1;
        // Only bit 0 of A1 matters: 3 gives 1 and takes the call branch, 2 gives 0 and does not.
        c.A1 = c.A1 & 1U;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(/*$a1*/5, /*$a1*/5, 1, c.A1, prev);

        c.V0 = p.ReadU32(c.A0 + 608U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$v0*/2, c.A0 + 608U, c.V0);

        // 4294965247 is 4294967295 minus 2048, so the AND clears only the 2048 bit: a field of
        // 2049 becomes 1, while 7 stays 7. This undoes the OR the constructor applies to the same
        // field.
        c.V1 = 4294965247U;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(/*$v1*/3, c.V1);

        prev = c.V0;
        c.V0 = c.V0 & (uint)(c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(/*$v0*/2, /*$v0*/2, /*$v1*/3, c.V0, prev, (uint)(c.V1));

        p.WriteU32(c.A0 + 608U, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$v0*/2, c.A0 + 608U, c.V0);

        c.V0 = 2147811328U;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(/*$v0*/2, c.V0);

        prev = c.V0;
        // This constant is 128 above the one stored at offset 4 earlier.
        c.V0 = (uint)(c.V0 + 24080U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(/*$v0*/2, /*$v0*/2, 24080, c.V0, prev);

        // Both branches store the same value at offset 4; only an odd A1 then calls func_80070330
        // with A0 set to the state pointer.
        if (c.A1 == 0U)
        {
            p.WriteU32(c.A2 + 4U, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(/*$v0*/2, c.A2 + 4U, c.V0);
        }
        else
        {
            p.WriteU32(c.A2 + 4U, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(/*$v0*/2, c.A2 + 4U, c.V0);

            c.A0 = c.A2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(/*$a0*/4, /*$a2*/6, c.A0);

            // RA is set to a fixed return address before the call so the callee sees the return
            // address it expects.
            c.RA = 2147949040U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(/*$ra*/31, c.RA);

            func_80070330(c, m);
        }

        c.RA = p.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$ra*/31, c.SP + 16U, c.RA);

        // Function epilogue
        c.SP = (uint)(c.SP + 24);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 24, c.SP, c.SP-(uint)(24));
    }

    /// <summary>
    /// Entry point for hook slot 390; a registered delegate replaces the whole call, otherwise the
    /// _Orig body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(390)]
    public static void __15AIState_OffroadP8Car_tObjiP8coorddefP10matrixtdefiii(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[390];
        if (__hook != null) { __hook(c, m); return; }
        __15AIState_OffroadP8Car_tObjiP8coorddefP10matrixtdefiii_Orig(c, m);
    }

    /// <summary>
    /// Takes the state pointer in A0, passes A1 through unchanged to the base call, stores A2 at
    /// offset 8, and reads three words from the pointer in A3. Four more arguments come from the
    /// caller's stack, and the state pointer is returned in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __15AIState_OffroadP8Car_tObjiP8coorddefP10matrixtdefiii_Orig(CpuContext c, IMemory m)
    {
var p = (PSMemory)m;
        uint prev;
        // Function prologue

        c.SP = (uint)(c.SP - 48);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -48, c.SP, c.SP+(uint)(48));

        // S0 to S5 and RA are saved at offsets 16 to 40 of the new frame and restored at the end,
        // so the caller's saved registers survive.
        p.WriteU32(c.SP + 16U, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$s0*/16, c.SP + 16U, c.S0);

        // After lowering SP by 48, SP+64 is 16 bytes above the caller's SP, the first stack
        // argument. It is a pointer to the 36-byte block copied below.
        c.S0 = p.ReadU32(c.SP + 64U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$s0*/16, c.SP + 64U, c.S0);

        p.WriteU32(c.SP + 32U, c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$s4*/20, c.SP + 32U, c.S4);

        // Stack argument at SP+68, used as the multiplier for the value stored at offset 96.
        c.S4 = p.ReadU32(c.SP + 68U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$s4*/20, c.SP + 68U, c.S4);

        p.WriteU32(c.SP + 28U, c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$s3*/19, c.SP + 28U, c.S3);

        c.S3 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(/*$s3*/19, /*$a0*/4, c.S3);

        p.WriteU32(c.SP + 20U, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$s1*/17, c.SP + 20U, c.S1);

        c.S1 = c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(/*$s1*/17, /*$a2*/6, c.S1);

        p.WriteU32(c.SP + 24U, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$s2*/18, c.SP + 24U, c.S2);

        p.WriteU32(c.SP + 36U, c.S5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$s5*/21, c.SP + 36U, c.S5);

        // Stack argument at SP+76: stored at offset 72 and used as the table index.
        c.S5 = p.ReadU32(c.SP + 76U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$s5*/21, c.SP + 76U, c.S5);

        p.WriteU32(c.SP + 40U, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$ra*/31, c.SP + 40U, c.RA);

        c.S2 = c.A3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(/*$s2*/18, /*$a3*/7, c.S2);

        c.RA = 2147949116U;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(/*$ra*/31, c.RA);

        // The arguments are parked in S-registers before this call so they stay available
        // afterwards. A0 still holds the state pointer and A1 is untouched.
        __12AIState_BaseP8Car_tObj(c, m);
        // V1 is the copy cursor, starting at state+24.
        c.V1 = (uint)(c.S3 + 24U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(/*$v1*/3, /*$s3*/19, 24, c.V1, c.S3);

        c.V0 = 2147811328U;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(/*$v0*/2, c.V0);

        prev = c.V0;
        c.V0 = (uint)(c.V0 + 23952U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(/*$v0*/2, /*$v0*/2, 23952, c.V0, prev);

        // Written after the base call, so this value replaces anything the base call may have
        // stored at offset 4.
        p.WriteU32(c.S3 + 4U, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$v0*/2, c.S3 + 4U, c.V0);

        p.WriteU32(c.S3 + 92U, 0U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$zero*/0, c.S3 + 92U, 0U);

        p.WriteU32(c.S3 + 8U, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$s1*/17, c.S3 + 8U, c.S1);

        // Copies the three words at A3 into state offsets 12, 16 and 20.
        c.T0 = p.ReadU32(c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$t0*/8, c.S2, c.T0);

        c.T1 = p.ReadU32(c.S2 + 4U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$t1*/9, c.S2 + 4U, c.T1);

        c.T2 = p.ReadU32(c.S2 + 8U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$t2*/10, c.S2 + 8U, c.T2);

        p.WriteU32(c.S3 + 12U, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$t0*/8, c.S3 + 12U, c.T0);

        p.WriteU32(c.S3 + 16U, c.T1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$t1*/9, c.S3 + 16U, c.T1);

        p.WriteU32(c.S3 + 20U, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$t2*/10, c.S3 + 20U, c.T2);

        // V0 marks the end of the loop, 32 bytes past the source start.
        c.V0 = (uint)(c.S0 + 32U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(/*$v0*/2, /*$s0*/16, 32, c.V0, c.S0);

        // Copies 16 bytes per pass. Pass one copies src+0..15 to state+24..39, and pass two copies
        // src+16..31 to state+40..55. S0 then equals V0 and the loop exits before V1 advances.
        // Interrupts.Poll runs once per pass.
        do
        {
            Interrupts.Poll(c, m);
            c.T0 = p.ReadU32(c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(/*$t0*/8, c.S0, c.T0);

            c.T1 = p.ReadU32(c.S0 + 4U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(/*$t1*/9, c.S0 + 4U, c.T1);

            c.T2 = p.ReadU32(c.S0 + 8U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(/*$t2*/10, c.S0 + 8U, c.T2);

            c.T3 = p.ReadU32(c.S0 + 12U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(/*$t3*/11, c.S0 + 12U, c.T3);

            p.WriteU32(c.V1, c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(/*$t0*/8, c.V1, c.T0);

            p.WriteU32(c.V1 + 4U, c.T1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(/*$t1*/9, c.V1 + 4U, c.T1);

            p.WriteU32(c.V1 + 8U, c.T2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(/*$t2*/10, c.V1 + 8U, c.T2);

            p.WriteU32(c.V1 + 12U, c.T3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(/*$t3*/11, c.V1 + 12U, c.T3);

            prev = c.S0;
            c.S0 = (uint)(c.S0 + 16U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(/*$s0*/16, /*$s0*/16, 16, c.S0, prev);

            if (c.S0 == c.V0) break;
            prev = c.V1;
            c.V1 = (uint)(c.V1 + 16U);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(/*$v1*/3, /*$v1*/3, 16, c.V1, prev);

        }
        while (true);
        // The break skipped the last increment, so V1 is advanced here to state+56 for the ninth
        // word, taken from src+32.
        prev = c.V1;
        c.V1 = (uint)(c.V1 + 16U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(/*$v1*/3, /*$v1*/3, 16, c.V1, prev);

        // Computes S4*18176 through shifts: S4=2 gives 16, then 18, 144, 142, and 142<<8 = 36352.
        c.V0 = c.S4 << 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(/*$v0*/2, /*$s4*/20, 3, c.V0, (uint)(c.S4));

        prev = c.V0;
        c.V0 = c.V0 + (uint)(c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(/*$v0*/2, /*$v0*/2, /*$s4*/20, c.V0, prev, (uint)(c.S4));

        prev = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(/*$v0*/2, /*$v0*/2, 3, c.V0, prev);

        prev = c.V0;
        c.V0 = c.V0 - (uint)(c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(/*$v0*/2, /*$v0*/2, /*$s4*/20, c.V0, prev, (uint)(c.S4));

        prev = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(/*$v0*/2, /*$v0*/2, 8, c.V0, prev);

        c.T0 = p.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$t0*/8, c.S0, c.T0);

        p.WriteU32(c.V1, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$t0*/8, c.V1, c.T0);

        // Copies state+48, 52 and 56, which are words just filled from src+24, 28 and 32, into
        // state+60, 64 and 68. It must therefore follow the block copy.
        c.T0 = p.ReadU32(c.S3 + 48U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$t0*/8, c.S3 + 48U, c.T0);

        c.T1 = p.ReadU32(c.S3 + 52U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$t1*/9, c.S3 + 52U, c.T1);

        c.T2 = p.ReadU32(c.S3 + 56U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$t2*/10, c.S3 + 56U, c.T2);

        p.WriteU32(c.S3 + 60U, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$t0*/8, c.S3 + 60U, c.T0);

        p.WriteU32(c.S3 + 64U, c.T1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$t1*/9, c.S3 + 64U, c.T1);

        p.WriteU32(c.S3 + 68U, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$t2*/10, c.S3 + 68U, c.T2);

        p.WriteU32(c.S3 + 96U, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$v0*/2, c.S3 + 96U, c.V0);

        // Stack argument at SP+72, stored at state offset 100.
        c.V0 = p.ReadU32(c.SP + 72U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$v0*/2, c.SP + 72U, c.V0);

        c.V1 = 2148794368U;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(/*$v1*/3, c.V1);

        // Loads a pointer from a fixed global address; it is the base of the table indexed below.
        c.V1 = p.ReadU32(c.V1 - 9548U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$v1*/3, c.V1 - 9548U, c.V1);

        p.WriteU32(c.S3 + 72U, c.S5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$s5*/21, c.S3 + 72U, c.S5);

        p.WriteU32(c.S3 + 100U, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$v0*/2, c.S3 + 100U, c.V0);

        // Entries are 32 bytes apart, so S5=3 selects the entry at base+96. Its first three words
        // go to state offsets 76, 80 and 84. S5 is used as given.
        c.V0 = c.S5 << 5;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(/*$v0*/2, /*$s5*/21, 5, c.V0, (uint)(c.S5));

        prev = c.V0;
        c.V0 = c.V0 + (uint)(c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(/*$v0*/2, /*$v0*/2, /*$v1*/3, c.V0, prev, (uint)(c.V1));

        c.T0 = p.ReadU32(c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$t0*/8, c.V0, c.T0);

        c.T1 = p.ReadU32(c.V0 + 4U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$t1*/9, c.V0 + 4U, c.T1);

        c.T2 = p.ReadU32(c.V0 + 8U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$t2*/10, c.V0 + 8U, c.T2);

        p.WriteU32(c.S3 + 76U, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$t0*/8, c.S3 + 76U, c.T0);

        p.WriteU32(c.S3 + 80U, c.T1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$t1*/9, c.S3 + 80U, c.T1);

        p.WriteU32(c.S3 + 84U, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$t2*/10, c.S3 + 84U, c.T2);

        // Reads the pointer at state offset 0 after the base call, then sets the 2048 bit in its
        // word at 608, the bit that ___15AIState_Offroad later clears.
        c.A0 = p.ReadU32(c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$a0*/4, c.S3, c.A0);

        c.V1 = p.ReadU32(c.A0 + 608U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$v1*/3, c.A0 + 608U, c.V1);

        // V0 returns the state pointer to the caller.
        c.V0 = c.S3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(/*$v0*/2, /*$s3*/19, c.V0);

        prev = c.V1;
        c.V1 = c.V1 | 2048U;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(/*$v1*/3, /*$v1*/3, 2048, c.V1, prev);

        p.WriteU32(c.A0 + 608U, c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(/*$v1*/3, c.A0 + 608U, c.V1);

        c.RA = p.ReadU32(c.SP + 40U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$ra*/31, c.SP + 40U, c.RA);

        c.S5 = p.ReadU32(c.SP + 36U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$s5*/21, c.SP + 36U, c.S5);

        c.S4 = p.ReadU32(c.SP + 32U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$s4*/20, c.SP + 32U, c.S4);

        c.S3 = p.ReadU32(c.SP + 28U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$s3*/19, c.SP + 28U, c.S3);

        c.S2 = p.ReadU32(c.SP + 24U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$s2*/18, c.SP + 24U, c.S2);

        c.S1 = p.ReadU32(c.SP + 20U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$s1*/17, c.SP + 20U, c.S1);

        c.S0 = p.ReadU32(c.SP + 16U);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(/*$s0*/16, c.SP + 16U, c.S0);

        // Function epilogue
        c.SP = (uint)(c.SP + 48);
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 48, c.SP, c.SP-(uint)(48));
    }

    /// <summary>
    /// Entry point for hook slot 391; a registered delegate replaces the call, otherwise
    /// UnleashIfInRange__15AIState_OffroadP8Car_tObj_Orig runs with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(391)]
    public static void UnleashIfInRange__15AIState_OffroadP8Car_tObj(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[391];
        if (__hook != null) { __hook(c, m); return; }
        UnleashIfInRange__15AIState_OffroadP8Car_tObj_Orig(c, m);
    }
}
