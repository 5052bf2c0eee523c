/*
 * Runs one update step for a controller whose address arrives in A0 and stays in S1 throughout.
 * The word at S1+0 points to a linked object, the word at S1+4 is the current state object, and
 * the word at S1+8 is a state index. An index below 11 selects a word from the table at
 * 0x80055998, and that word picks one of six switch cases. A case may build a replacement state,
 * pass the old state to a routine taken from the old state's own table, and write the new pointer
 * and index back to S1+4 and S1+8. Most paths then run StateExecute__12AIState_Base on whatever
 * state now sits at S1+4; every step is also reported to PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Entry contract: A0 must hold the controller address, and the method uses 216 bytes below the
    /// caller's SP. Results leave only through memory, at S1+4, S1+8, S1+24, S1+32 and the linked
    /// object's words. RA and S0 through S3 are saved on entry and reloaded before SP is restored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void HighExecute__14AIHigh_Traffic_Orig(CpuContext c, IMemory m)
    {
        // The IMemory passed in must really be a PSMemory, because a plain C# cast throws
        // InvalidCastException on any other type. Both b and m refer to the same memory: b is used
        // for direct reads and writes, and m is passed on to the callees.
        var b = (PSMemory)m;
        // prev, lhs and rhs keep the operand values from before each step, so the PgxpCpu call can
        // receive both the old and the new value. product holds the full signed 64-bit multiply
        // result, which is split into HI and LO.
        uint prev, lhs, rhs;
        long product;
        // Starts true, so that the current or newly installed state runs at the end. Only case
        // 0x800666D0 clears it.
        bool executeState = true;
        // Set by cases 0x80066D14 and 0x80066DA4. It routes them into the shared tail that
        // installs a state built by __14AIState_NormalP8Car_tObj with index 2.
        bool becomeNormal = false;
        // When true, the shared tail writes S0 as the new state pointer and V0 as the new index.
        // Every branch that sets it has loaded S0 and V0 just before.
        bool replaceState = false;
        // Set only by the two branches of case 0x800669E0 that build a 16-byte state and read the
        // linked object's word at +1364. It triggers the func_800704D0 call near the end of that
        // case.
        bool copSpawned = false;
        prev = c.SP;
        // Frame layout: SP+16 is the outgoing fifth-argument slot, SP+24..32 holds three copied
        // words, and SP+40 is a halfword result. SP+176 and SP+180 are result words from CopCheck,
        // SP+184 is a product scratch word, and SP+192..208 are register saves.
        c.SP = c.SP - 216u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-216), c.SP, prev);
        // S1 is saved before it is overwritten with A0. The convention followed here keeps S
        // registers intact across calls, so S1 can hold the controller through every nested call
        // below.
        b.WriteU32(c.SP + 196u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 196u, c.S1);
        c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        // RA is saved because nearly every call below loads RA with its own return address first.
        b.WriteU32(c.SP + 208u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 208u, c.RA);
        b.WriteU32(c.SP + 204u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 204u, c.S3);
        b.WriteU32(c.SP + 200u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 200u, c.S2);
        b.WriteU32(c.SP + 192u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 192u, c.S0);
        // Both words at the linked object's +616 and +612 are zeroed on every entry. This happens
        // before the index is examined, so it also happens when the index is out of range or the
        // default path is taken.
        c.V0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        b.WriteU32(c.V0 + 616u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 616u, 0u);
        c.V0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        b.WriteU32(c.V0 + 612u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 612u, 0u);
        // The state index at S1+8 decides which table entry, and so which case, handles this
        // update.
        c.V1 = b.ReadU32(c.S1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 8u, c.V1);
        prev = c.V1;
        // The compare is unsigned, so any word of 11 or more skips the table. That includes words
        // that would be negative as signed values.
        c.V0 = (c.V1 < 11u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)11, c.V0, prev);
        if (c.V0 == 0u)
        {
            // Out-of-range index: no case runs, none of the three flags other than executeState is
            // set, and control reaches StateExecute with the state unchanged.
            c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            // The table entry address is 0x80055998 plus four times the index. For example, index
            // 3 gives 0x80055998 + 12 = 0x800559A4, and the word there selects the case.
            c.V0 = c.V0 + 0x5998u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x5998, c.V0, prev);
            prev = c.V1;
            c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            c.V0 = b.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // The loaded word is compared against six known values. Any other word goes to the
            // default branch.
            switch (c.V0)
            {
                // This case re-places the linked object through
                // Newton_SetInitialSlicePositionOrientationEtc. It installs either a 16-byte state
                // with index 3 or the Purgatory state with index 1, then returns without running a
                // state this frame.
                case 0x800666D0u:
                    c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    c.T3 = c.V0 + 0x5974u; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)0x5974, c.T3, prev);
                    // The three words at 0x80055974, 0x80055978 and 0x8005597C are copied to
                    // SP+24..32. Their stack address is later passed as A2 to the Newton call.
                    c.T0 = b.ReadU32(c.T3); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3, c.T0);
                    c.T1 = b.ReadU32(c.T3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T3 + 4u, c.T1);
                    c.T2 = b.ReadU32(c.T3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T3 + 8u, c.T2);
                    b.WriteU32(c.SP + 24u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 24u, c.T0);
                    b.WriteU32(c.SP + 28u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 28u, c.T1);
                    b.WriteU32(c.SP + 32u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 32u, c.T2);
                    c.V0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 608u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608u, c.V0);
                    prev = c.V0;
                    // Bit 0x400 of the linked object's word at +608 chooses the branch. Case
                    // 0x800667D4 sets this same bit, and case 0x80066D14 also tests it.
                    c.V0 = c.V0 & 0x400u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x400, c.V0, prev);
                    if (c.V0 != 0u)
                    {
                        // func_800702E4 is called with 16 in A0. Its V0 result is copied to S0 so
                        // that it survives the next call and is the value later stored at S1+4.
                        c.A0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 0x80066714u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800702E4(c, m);
                        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80066724u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The state routine receives the new object in A0 and the linked object
                        // pointer in A1.
                        __12AIState_BaseP8Car_tObj(c, m);
                        c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        prev = c.V0;
                        // After the routine returns, the new object's word at +4 is overwritten
                        // with 0x80055DD0 and its word at +12 is set to 1. These same two stores
                        // follow every other 16-byte build in this method.
                        c.V0 = c.V0 + 0x5DD0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x5DD0, c.V0, prev);
                        b.WriteU32(c.S0 + 4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
                        c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S0 + 12u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                        // Old-state step: this runs only when S1+4 is nonzero, so the first state
                        // ever installed skips it. The word at the old state's +4 points to a
                        // table. The signed halfword at table+16 is added to the old state's
                        // address to form A0, and the word at table+20 is the address called. A1
                        // is 3.
                        c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                        c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        if (c.V1 != 0u)
                        {
                            c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                            // The halfword is sign-extended, so the adjustment can be negative.
                            // For example, a state at 0x80100000 with a halfword of -8 passes
                            // 0x800FFFF8 in A0.
                            c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                            c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                            lhs = c.V1;
                            rhs = c.A0;
                            c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                            // Indirect calls set RA without a PgxpCpu report and reach their
                            // target through Dispatcher.Call, which receives the target address in
                            // V0.
                            c.RA = 0x80066764u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        // Index 3 is paired with the 16-byte state built above. It is written to
                        // S1+8 at the shared store below.
                        c.V0 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        // Bit 0x400 clear: func_800702E4 is called with 8, and the result goes
                        // straight to __17AIState_PurgatoryP8Car_tObj as A0.
                        c.A0 = 0x00000008u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 0x80066774u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800702E4(c, m);
                        c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.RA = 0x80066780u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        __17AIState_PurgatoryP8Car_tObj(c, m);
                        c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                        // Unlike the 16-byte path, S0 here takes the V0 that
                        // __17AIState_PurgatoryP8Car_tObj returns, not func_800702E4's result.
                        // That returned value is what gets stored at S1+4.
                        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        if (c.V1 != 0u)
                        {
                            c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                            c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                            c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                            lhs = c.V1;
                            rhs = c.A0;
                            c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                            c.RA = 0x800667ACu;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        // Index 1 goes with the Purgatory state.
                        c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    // The new state and index are stored before the Newton call, so that call
                    // already sees the replacement in place.
                    b.WriteU32(c.S1 + 4u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 4u, c.S0);
                    b.WriteU32(c.S1 + 8u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
                    // Newton arguments: A0 is the linked object, A1 is 0, A2 points to the three
                    // words copied to SP+24, and A3 is 1.
                    c.A0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                    c.A1 = 0x00000000u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    prev = c.SP;
                    c.A2 = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)24, c.A2, prev);
                    c.A3 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 0x800667CCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi(c, m);
                    // Clearing executeState means the state installed in this case is not executed
                    // until the next update.
                    executeState = false;
                    break;
                // This case either re-places the object at a position referenced by S1+32, or asks
                // the current state whether it is done and then picks a trigger, Roving or Normal
                // follow-up.
                case 0x800667D4u:
                    c.V0 = b.ReadU32(c.S1 + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 32u, c.V0);
                    // S0 is cleared up front. If S1+32 is zero and the state query returns zero,
                    // S0 stays 0 and the case leaves at the check further down without replacing
                    // the state.
                    c.S0 = 0x00000000u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    // A nonzero S1+32 is treated as a base address. Offsets +16 and +32 from it
                    // are passed on below.
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0x00000010u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 0x800667ECu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800702E4(c, m);
                        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x800667FCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        __12AIState_BaseP8Car_tObj(c, m);
                        c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 + 0x5DD0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x5DD0, c.V0, prev);
                        b.WriteU32(c.S0 + 4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
                        c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S0 + 12u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                        c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                        c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        if (c.V1 != 0u)
                        {
                            c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                            c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                            c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                            lhs = c.V1;
                            rhs = c.A0;
                            c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                            c.RA = 0x8006683Cu;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        // The 16-byte state and index 3 are stored here directly, not through the
                        // shared tail, because this branch breaks straight out afterward.
                        c.V0 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S1 + 4u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 4u, c.S0);
                        b.WriteU32(c.S1 + 8u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
                        // The halfword at SP+40 is zeroed before its address is passed as A1. It
                        // is read back at SP+40 as a signed halfword after the call.
                        b.WriteU16(c.SP + 40u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
                        c.A0 = b.ReadU32(c.S1 + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 32u, c.A0);
                        prev = c.SP;
                        c.A1 = c.SP + 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)40, c.A1, prev);
                        prev = c.A0;
                        // A0 for BWorldSm_FindClosestSlice is the S1+32 address plus 16. For
                        // example, 0x80120000 becomes 0x80120010.
                        c.A0 = c.A0 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, prev);
                        c.RA = 0x8006685Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        BWorldSm_FindClosestSlice__FP8coorddefP12BWorldSm_Pos(c, m);
                        // Reencarnate arguments: A0 is the linked object (read at 184), A1 is the
                        // sign-extended halfword left at SP+40, A2 is 1, and A3 is S1+32 plus 16.
                        // The fifth-argument slot at SP+16 gets S1+32 plus 32, so 0x80120000
                        // yields 0x80120010 and 0x80120020.
                        c.A2 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.A3 = b.ReadU32(c.S1 + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 32u, c.A3);
                        c.A1 = (uint)(short)b.ReadU16(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 40u, c.A1);
                        prev = c.A3;
                        c.V0 = c.A3 + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)32, c.V0, prev);
                        b.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        c.A0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                        prev = c.A3;
                        c.A3 = c.A3 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)16, c.A3, prev);
                        c.RA = 0x8006687Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        AILife_ReencarnateTrafficByPosition__FP8Car_tObjiiP8coorddefP10matrixtdef(c, m);
                        // Bit 0x400 is ORed into the linked object's +608 word after
                        // reincarnation, keeping the other bits. On a later pass, case 0x800666D0
                        // therefore takes its 16-byte branch.
                        c.V1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                        c.V0 = b.ReadU32(c.V1 + 608u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 608u, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 | 0x400u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x400, c.V0, prev);
                        b.WriteU32(c.V1 + 608u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 608u, c.V0);
                        // S1+32 is cleared so this re-placement happens once for each address
                        // stored there. The break then runs StateExecute on the new state.
                        b.WriteU32(c.S1 + 32u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 32u, 0u);
                        break;
                    }
                    // With S1+32 zero, the current state is queried through its table's second
                    // entry. The adjustment halfword is at table+24 and the routine address at
                    // table+28. A1 is not set for this call.
                    c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                    c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                    c.A0 = (uint)(short)b.ReadU16(c.V0 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 24u, c.A0);
                    c.V0 = b.ReadU32(c.V0 + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 28u, c.V0);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                    c.RA = 0x800668C0u;
                    Dispatcher.Call(c, m, c.V0);
                    // A zero result leaves S0 at 0. A nonzero result sets S0 to 1 only if S1+28 is
                    // zero; for example, if S1+28 holds 2, the compare gives 0 and the state is
                    // kept.
                    if (c.V0 != 0u)
                    {
                        c.V0 = b.ReadU32(c.S1 + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 28u, c.V0);
                        prev = c.V0;
                        c.S0 = (c.V0 < 1u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(16, 2, (ushort)1, c.S0, prev);
                    }
                    // When S0 is 0, the break keeps the current state and runs it at the end.
                    if (c.S0 == 0u) break;
                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x800668E4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // CheckForNewTriggers__14AIHigh_Traffic receives the controller in A0. Its V0
                    // result, kept in S0, is used below as a record address, or as 0 when nothing
                    // is returned.
                    CheckForNewTriggers__14AIHigh_Traffic(c, m);
                    c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    if (c.S0 != 0u)
                    {
                        // func_800736F0 receives the word stored at 0x8013D8DC as A0 and the
                        // returned record as A1, before the record's first word is tested.
                        c.A0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A0 = b.ReadU32(c.A0 - 10020u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10020u, c.A0);
                        c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.RA = 0x80066900u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800736F0(c, m);
                        // Only a record whose first word equals 5 leads to a Roving state. Any
                        // other value breaks out with the current state kept, even though
                        // func_800736F0 has already been called.
                        c.V1 = b.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                        c.V0 = 0x00000005u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) break;
                        // func_800702E4 is called with 24 here, and
                        // __21AIState_RovingTrafficP8Car_tObjP9trigger_t gets the new object, the
                        // linked object and the record. Its V0 result, not the func_800702E4
                        // result, is kept in S2.
                        c.A0 = 0x00000018u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 0x80066918u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800702E4(c, m);
                        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                        c.A2 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                        c.RA = 0x80066928u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        __21AIState_RovingTrafficP8Car_tObjP9trigger_t(c, m);
                        c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                        c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                        if (c.V1 != 0u)
                        {
                            c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                            c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                            c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                            lhs = c.V1;
                            rhs = c.A0;
                            c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                            c.RA = 0x80066954u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        // Index 6 and the Roving state are stored directly, after the old-state
                        // step has run.
                        c.V0 = 0x00000006u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S1 + 8u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
                        prev = c.S0;
                        // The fifth-argument slot gets the record address plus 12. A1 is the
                        // record's word at +4 and A3 its word at +60, with A2 = 1. For example, a
                        // record at 0x80130000 passes 0x8013000C at SP+16.
                        c.V0 = c.S0 + 12u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)12, c.V0, prev);
                        b.WriteU32(c.S1 + 4u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 4u, c.S2);
                        b.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        c.A0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                        c.A1 = b.ReadU32(c.S0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 4u, c.A1);
                        c.A3 = b.ReadU32(c.S0 + 60u); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 60u, c.A3);
                        c.A2 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.RA = 0x8006697Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        AILife_ReencarnateTrafficByPosition__FP8Car_tObjiiP8coorddefP10matrixtdef(c, m);
                        break;
                    }
                    // No record was returned: an 8-byte object is built through
                    // __14AIState_NormalP8Car_tObj, and its returned V0 becomes the new state.
                    c.A0 = 0x00000008u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x8006698Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800702E4(c, m);
                    c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                    c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.RA = 0x80066998u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    __14AIState_NormalP8Car_tObj(c, m);
                    c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                    c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    if (c.V1 != 0u)
                    {
                        c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                        c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                        c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                        lhs = c.V1;
                        rhs = c.A0;
                        c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                        c.RA = 0x800669C4u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    // The linked object is loaded into A0 before the stores.
                    // AILife_ReencarnateTraffic__FP8Car_tObj then runs with the Normal state and
                    // index 2 already written.
                    c.A0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                    c.V0 = 0x00000002u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.S1 + 4u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 4u, c.S0);
                    b.WriteU32(c.S1 + 8u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
                    c.RA = 0x800669D8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AILife_ReencarnateTraffic__FP8Car_tObj(c, m);
                    break;
                // This case checks three conditions in order: the life evaluation, the S1+28 word,
                // then CopCheck. The first two lead to Purgatory. CopCheck can lead to a 16-byte
                // state plus a func_800704D0 call.
                case 0x800669E0u:
                    c.A0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                    c.RA = 0x800669ECu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // A nonzero result from AILife_EvaluateLife__FP8Car_tObj installs the
                    // Purgatory state with index 1 through the shared tail.
                    AILife_EvaluateLife__FP8Car_tObj(c, m);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0x00000008u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 0x800669FCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800702E4(c, m);
                        c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.RA = 0x80066A08u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        __17AIState_PurgatoryP8Car_tObj(c, m);
                        c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        if (c.V1 != 0u)
                        {
                            c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                            c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                            c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                            lhs = c.V1;
                            rhs = c.A0;
                            c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                            c.RA = 0x80066A34u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        replaceState = true;
                        break;
                    }
                    // A0 is set to the controller here because CopCheck below takes it as its
                    // first argument. The nonzero branch replaces A0 before its own calls.
                    c.V0 = b.ReadU32(c.S1 + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 28u, c.V0);
                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    // A nonzero S1+28 also leads to Purgatory. This is the same flag that, in case
                    // 0x800667D4, stops a finished state from being replaced by a trigger or
                    // Normal state.
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0x00000008u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 0x80066A54u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800702E4(c, m);
                        c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.RA = 0x80066A60u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        __17AIState_PurgatoryP8Car_tObj(c, m);
                        c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        if (c.V1 != 0u)
                        {
                            c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                            c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                            c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                            lhs = c.V1;
                            rhs = c.A0;
                            c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                            c.RA = 0x80066A8Cu;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        replaceState = true;
                        break;
                    }
                    prev = c.SP;
                    // CopCheck receives the controller in A0 and SP+176 in A1. The word at SP+176
                    // is read after the derived value below has been computed.
                    c.A1 = c.SP + 176u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)176, c.A1, prev);
                    c.RA = 0x80066A9Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CopCheck__14AIHigh_TrafficPi(c, m);
                    // A zero result clears the latch word at S1+24 and keeps the current state.
                    if (c.V0 == 0u)
                    {
                        b.WriteU32(c.S1 + 24u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 24u, 0u);
                        break;
                    }
                    c.V0 = b.ReadU32(c.S1 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 24u, c.V0);
                    // While S1+24 is nonzero, a nonzero CopCheck result does nothing more. The
                    // latch is set below when the derived value is 8 or 9, and cleared only by a
                    // zero CopCheck result.
                    if (c.V0 != 0u) break;
                    c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The words at 0x8013E3D4 and 0x8013E3DC are multiplied as signed 32-bit
                    // values. Only the low 32 bits in LO are used.
                    c.V0 = b.ReadU32(c.V0 - 7212u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7212u, c.V0);
                    c.V1 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = b.ReadU32(c.V1 - 7204u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7204u, c.V1);
                    lhs = c.V0;
                    rhs = c.V1;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                    c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    prev = c.V0;
                    // The low 32 bits of the product are stored at 0x8013E3D8. The low 16 bits are
                    // written back to 0x8013E3D4 as the next multiplicand, so each pass through
                    // here changes the next result.
                    c.V1 = c.V0 & 0xFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)0xFFFF, c.V1, prev);
                    c.At = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    b.WriteU32(c.At - 7208u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7208u, c.V0);
                    prev = c.V0;
                    // x = (product >> 8) & 0xFFFF, which lies between 0 and 65535.
                    c.V0 = c.V0 >> 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 & 0xFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, prev);
                    c.At = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    b.WriteU32(c.At - 7212u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7212u, c.V1);
                    prev = c.V0;
                    // The derived value is (x * 5) >> 15, computed as (x << 2) + x, and lies in
                    // 0..9. For example, x = 16384 gives 81920 >> 15 = 2; x = 52429 gives 262145
                    // >> 15 = 8; x up to 6553 gives 0.
                    c.V1 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    c.V0 = b.ReadU32(c.SP + 176u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 176u, c.V0);
                    prev = c.V1;
                    c.V1 = c.V1 >> 15; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 15, c.V1, prev);
                    // A nonzero word at SP+176 from CopCheck takes the 16-byte path with the
                    // func_800704D0 call, whatever the derived value is.
                    if (c.V0 != 0u)
                    {
                        c.V0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                        // S2 is the sign-extended halfword at the linked object's +8. It later
                        // selects a 32-byte record.
                        c.S2 = (uint)(short)b.ReadU16(c.V0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.V0 + 8u, c.S2);
                        c.A0 = 0x00000010u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 0x80066B18u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800702E4(c, m);
                        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80066B28u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        __12AIState_BaseP8Car_tObj(c, m);
                        c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 + 0x5DD0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x5DD0, c.V0, prev);
                        // S3 = 1 is both the value stored at the new state's +12 and the value
                        // compared against the word at +1364 of the linked object.
                        c.S3 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                        b.WriteU32(c.S0 + 4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
                        b.WriteU32(c.S0 + 12u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 12u, c.S3);
                        c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                        c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        if (c.V1 != 0u)
                        {
                            c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                            c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                            c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                            lhs = c.V1;
                            rhs = c.A0;
                            c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                            c.RA = 0x80066B68u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        // The linked object pointer is read into V0 before the stores. After them,
                        // V0 becomes the word at its +1364, which decides the nibble choice below.
                        c.V0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                        c.V1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        b.WriteU32(c.S1 + 4u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 4u, c.S0);
                        b.WriteU32(c.S1 + 8u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 8u, c.V1);
                        c.V0 = b.ReadU32(c.V0 + 1364u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1364u, c.V0);
                        copSpawned = true;
                    }
                    else
                    {
                        prev = c.V1;
                        // The shift is logical, so the derived value is never negative and the <=
                        // 0 test matches 0 only. Value 0 builds a 16-byte state with index 3
                        // through the shared tail, without the func_800704D0 step.
                        c.V0 = ((int)c.V1 < 8) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)8, c.V0, prev);
                        if ((int)c.V1 <= 0)
                        {
                            c.A0 = 0x00000010u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.RA = 0x80066BBCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800702E4(c, m);
                            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80066BCCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            __12AIState_BaseP8Car_tObj(c, m);
                            c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 + 0x5DD0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x5DD0, c.V0, prev);
                            b.WriteU32(c.S0 + 4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
                            c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            b.WriteU32(c.S0 + 12u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                            c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                            c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            if (c.V1 != 0u)
                            {
                                c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                                c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                                c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                                lhs = c.V1;
                                rhs = c.A0;
                                c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                                c.RA = 0x80066C0Cu;
                                Dispatcher.Call(c, m, c.V0);
                            }
                            c.V0 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            replaceState = true;
                        }
                        else if (c.V0 == 0u)
                        {
                            c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            b.WriteU32(c.S1 + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 24u, c.V0);
                        }
                        else
                        {
                            c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                            c.S2 = (uint)(short)b.ReadU16(c.V0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.V0 + 8u, c.S2);
                            c.A0 = 0x00000010u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.RA = 0x80066C30u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800702E4(c, m);
                            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80066C40u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            __12AIState_BaseP8Car_tObj(c, m);
                            c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 + 0x5DD0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x5DD0, c.V0, prev);
                            c.S3 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                            b.WriteU32(c.S0 + 4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
                            b.WriteU32(c.S0 + 12u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 12u, c.S3);
                            c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                            c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            if (c.V1 != 0u)
                            {
                                c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                                c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                                c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                                lhs = c.V1;
                                rhs = c.A0;
                                c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                                c.RA = 0x80066C80u;
                                Dispatcher.Call(c, m, c.V0);
                            }
                            c.V0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                            c.V1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            b.WriteU32(c.S1 + 4u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 4u, c.S0);
                            b.WriteU32(c.S1 + 8u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 8u, c.V1);
                            c.V0 = b.ReadU32(c.V0 + 1364u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1364u, c.V0);
                            copSpawned = true;
                        }
                    }
                    // The new state and index 3 are already stored at this point. func_800704D0
                    // then receives the new state as A0 and a product built from a 32-byte record
                    // as A1.
                    if (copSpawned)
                    {
                        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        // When the linked object's +1364 word differs from 1, bytes +30 and +29 of
                        // the record are used. When it equals 1, bytes +31 and +29 are used.
                        if (c.V0 != c.S3)
                        {
                            c.V1 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            // The record address is the word at 0x8013DAB4 plus S2 times 32. For
                            // example, S2 = 3 adds 96.
                            c.V1 = b.ReadU32(c.V1 - 9548u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548u, c.V1);
                            prev = c.S2;
                            c.V0 = c.S2 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 5, c.V0, prev);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            c.V1 = b.ReadU8(c.V0 + 30u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = b.ReadU8(c.V0 + 29u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            prev = c.V1;
                            // The multiplier is the byte at +30 shifted left by 15, times the high
                            // nibble of byte +29. For example, a byte of 2 and 0x35 give 65536 * 3
                            // = 196608.
                            c.V1 = c.V1 << 15; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 15, c.V1, prev);
                            prev = c.V0;
                            c.V0 = c.V0 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, prev);
                        }
                        else
                        {
                            c.V1 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = b.ReadU32(c.V1 - 9548u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548u, c.V1);
                            prev = c.S2;
                            c.V0 = c.S2 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 5, c.V0, prev);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            c.V1 = b.ReadU8(c.V0 + 31u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = b.ReadU8(c.V0 + 29u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            prev = c.V1;
                            // Here the multiplier is the byte at +31 shifted left by 15, times the
                            // low nibble of byte +29. For example, a byte of 2 and 0x35 give 65536
                            // * 5 = 327680.
                            c.V1 = c.V1 << 15; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 15, c.V1, prev);
                            prev = c.V0;
                            c.V0 = c.V0 & 15u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, prev);
                        }
                        lhs = c.V1;
                        rhs = c.V0;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                        c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                        // The product is stored at SP+184 and read back as A1, so func_800704D0
                        // gets only the low 32 bits of the signed multiply.
                        b.WriteU32(c.SP + 184u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 184u, c.T0);
                        c.A1 = b.ReadU32(c.SP + 184u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 184u, c.A1);
                        c.RA = 0x80066CFCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800704D0(c, m);
                    }
                    // After the break, StateExecute runs whatever state is at S1+4, including a
                    // state installed just above.
                    break;
                // The life evaluation leads to Purgatory. Otherwise a zero CopCheck result
                // combined with a clear bit 0x400 leads to the Normal state.
                case 0x80066D14u:
                    c.A0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                    c.RA = 0x80066D20u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AILife_EvaluateLife__FP8Car_tObj(c, m);
                    // A0 is set to the controller for CopCheck at 591. The nonzero branch
                    // overwrites it.
                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0x00000008u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 0x80066D30u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800702E4(c, m);
                        c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.RA = 0x80066D3Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        __17AIState_PurgatoryP8Car_tObj(c, m);
                        c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        if (c.V1 != 0u)
                        {
                            c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                            c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                            c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                            lhs = c.V1;
                            rhs = c.A0;
                            c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                            c.RA = 0x80066D68u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        replaceState = true;
                        break;
                    }
                    prev = c.SP;
                    // CopCheck writes to SP+180 this time, and that word is not read in this case.
                    // A nonzero result keeps the current state.
                    c.A1 = c.SP + 180u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)180, c.A1, prev);
                    c.RA = 0x80066D78u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CopCheck__14AIHigh_TrafficPi(c, m);
                    if (c.V0 != 0u) break;
                    c.V0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 608u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608u, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 & 0x400u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x400, c.V0, prev);
                    // If bit 0x400 at +608 is set, the state is kept. This is the bit set by case
                    // 0x800667D4's re-placement.
                    if (c.V0 == 0u) becomeNormal = true;
                    break;
                // This case checks the life evaluation and the S1+28 word, as case 0x800669E0
                // does. Otherwise it queries the state's second table entry.
                case 0x80066DA4u:
                    c.A0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                    c.RA = 0x80066DB0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AILife_EvaluateLife__FP8Car_tObj(c, m);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0x00000008u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 0x80066DC0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800702E4(c, m);
                        c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.RA = 0x80066DCCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        __17AIState_PurgatoryP8Car_tObj(c, m);
                        c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        if (c.V1 != 0u)
                        {
                            c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                            c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                            c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                            lhs = c.V1;
                            rhs = c.A0;
                            c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                            c.RA = 0x80066DF8u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        replaceState = true;
                        break;
                    }
                    c.V0 = b.ReadU32(c.S1 + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 28u, c.V0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0x00000008u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 0x80066E18u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800702E4(c, m);
                        c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.RA = 0x80066E24u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        __17AIState_PurgatoryP8Car_tObj(c, m);
                        c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        if (c.V1 != 0u)
                        {
                            c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                            c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                            c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                            lhs = c.V1;
                            rhs = c.A0;
                            c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                            c.RA = 0x80066E50u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        c.V0 = 0x00000001u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        replaceState = true;
                        break;
                    }
                    // The same +24/+28 query as in case 0x800667D4. A nonzero answer installs the
                    // Normal state through becomeNormal.
                    c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                    c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                    c.A0 = (uint)(short)b.ReadU16(c.V0 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 24u, c.A0);
                    c.V0 = b.ReadU32(c.V0 + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 28u, c.V0);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                    c.RA = 0x80066E7Cu;
                    Dispatcher.Call(c, m, c.V0);
                    if (c.V0 != 0u) becomeNormal = true;
                    break;
                // No change: the current state just runs.
                case 0x80066ED0u:
                    break;
                default:
                    // Any other table word is called through Dispatcher.Call, and the method
                    // returns immediately after it, without reaching StateExecute.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
            // Shared Normal install for cases 0x80066D14 and 0x80066DA4: an 8-byte object,
            // __14AIState_NormalP8Car_tObj, the old-state step, then index 2.
            if (becomeNormal)
            {
                c.A0 = 0x00000008u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x80066E8Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800702E4(c, m);
                c.A1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.RA = 0x80066E98u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                __14AIState_NormalP8Car_tObj(c, m);
                c.V1 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                if (c.V1 != 0u)
                {
                    c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                    c.A1 = 0x00000003u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                    c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
                    c.RA = 0x80066EC4u;
                    Dispatcher.Call(c, m, c.V0);
                }
                c.V0 = 0x00000002u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                replaceState = true;
            }
            // The shared store writes S0 and V0 into S1+4 and S1+8. Each setter loads them just
            // before, with index 1 for Purgatory, 2 for Normal and 3 for the 16-byte state.
            if (replaceState)
            {
                b.WriteU32(c.S1 + 4u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 4u, c.S0);
                b.WriteU32(c.S1 + 8u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
            }
        }
        if (executeState)
        {
            // S1+4 is read here rather than reused from S0, so the state executed is the newest
            // one stored by any path, or the unchanged one.
            c.A0 = b.ReadU32(c.S1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);
            c.RA = 0x80066EDCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            StateExecute__12AIState_Base(c, m);
        }
        // The saved registers are reloaded from the same offsets used on entry, and the frame is
        // released by adding 216 back to SP.
        c.RA = b.ReadU32(c.SP + 208u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 208u, c.RA);
        c.S3 = b.ReadU32(c.SP + 204u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 204u, c.S3);
        c.S2 = b.ReadU32(c.SP + 200u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 200u, c.S2);
        c.S1 = b.ReadU32(c.SP + 196u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 196u, c.S1);
        c.S0 = b.ReadU32(c.SP + 192u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 192u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 216u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)216, c.SP, prev);
    }
}
