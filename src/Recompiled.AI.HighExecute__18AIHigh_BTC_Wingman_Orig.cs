/*
 * Runs one update tick of the object whose address arrives in A0, on an emulated CPU context and
 * memory. Each register change has an optional Pgxp tracking call that names the same register by
 * number: 2 V0, 3 V1, 4 A0, 5 A1, 6 A2, 7 A3, 16 S0, 17 S1, 18 S2, 29 SP, 31 RA. The entry method
 * saves registers in a 104-byte frame and runs two checks. It then uses the state index at S1+8 to
 * pick a handler from a word table in emulated memory. Each handler reads fields of the object and
 * its car (the word at S1+0) and may swap the state object at S1+4 through shared helpers; these
 * release the old object by an indirect call and store a new index at S1+8. Helpers depend on
 * values that earlier steps leave in registers and frame slots, so the order of loads, stores and
 * calls matters.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Entry point. It saves S0, S1, S2 and RA at frame offsets 88, 92, 96 and 100, so the
        /// handlers below may overwrite S0 and S2; the saved values are put back before SP moves up
        /// by 104. Each RA constant loaded before a direct call is the return address that callee
        /// receives. After the handler, the state object at S1+4 is executed unless the chase
        /// handler reports that it dropped its target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void HighExecute__18AIHigh_BTC_Wingman_Orig(CpuContext c, IMemory m)
        {
            // The PSMemory view supplies the typed reads and writes used throughout; handlers
            // receive both the IMemory and the PSMemory view.
            var b = (PSMemory)m;
            // The old SP is kept only so the tracking call can report the value from before the
            // 104-byte decrement.
            uint _next_delay_addr = c.SP;
            c.SP = c.SP - 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-104, c.SP, _next_delay_addr);
            b.WriteU32(c.SP + 92u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92u, c.S1);
            // S1 holds the object pointer until the restore at the end. Every helper reads object
            // fields through S1, and none of them writes S1.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 100u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100u, c.RA);
            b.WriteU32(c.SP + 96u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96u, c.S2);
            b.WriteU32(c.SP + 88u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88u, c.S0);
            // RA is set before each direct call, so the callee sees the value a real call would
            // have left in that register.
            c.RA = 2147871560u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CheckSpikeBelt__15AIHigh_BasicCop(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147871568u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CheckForActivation__18AIHigh_BTC_Wingman(c, m);
            // The state index at S1+8 selects the table entry, and through it the handler.
            c.V1 = b.ReadU32(c.S1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 8u, c.V1);
            uint _tmp;
            _tmp = c.V1;
            // The unsigned compare accepts only indices 0 to 10. Index 11 and up, or a negative
            // index read as unsigned, skips the table: executeState stays true and the state's own
            // execute runs directly.
            c.V0 = c.V1 < 11u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)11, c.V0, _tmp);
            bool executeState = true;
            if (c.V0 == 0u)
            {
                // On this path only V0 is loaded; no handler runs.
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                _tmp = c.V0;
                // Table base address. Entries are 32-bit words starting here.
                c.V0 = c.V0 + 22324u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)22324, c.V0, _tmp);
                _tmp = c.V1;
                // Multiplying the index by 4 gives the byte offset. For index 4 the entry is read
                // at base + 16.
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _tmp);
                uint _lhs = c.V1;
                uint _rhs = c.V0;
                c.V1 = _lhs + _rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _lhs, _rhs);
                c.V0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                // The loaded entry is a code address. Known addresses run a local handler; any
                // other is forwarded through Dispatcher.Call.
                switch (c.V0)
                {
                    case 2147871616u:
                        WingmanExecutePlacement(c, m, b);
                        break;
                    case 2147871800u:
                        WingmanExecuteStandby(c, m, b);
                        break;
                    case 2147872320u:
                        WingmanExecuteBlockade(c, m, b);
                        break;
                    case 2147873036u:
                        executeState = WingmanExecuteChase(c, m, b);
                        break;
                    case 2147873880u:
                        WingmanExecuteEscort(c, m, b);
                        break;
                    case 2147874084u:
                        WingmanExecuteGotoSlice(c, m, b);
                        break;
                    // This entry needs no handler work; the state still executes below.
                    case 2147874196u:
                        break;
                    // An unknown entry is passed to the dispatcher with the loaded address, and
                    // this method returns as soon as that call comes back.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // False only when the chase handler found no target and installed a normal state.
            if (executeState)
            {
                // The state pointer is read again after the handler, so a state installed during
                // this tick is the one executed.
                c.A0 = b.ReadU32(c.S1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);
                c.RA = 2147874208u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                StateExecute__12AIState_Base(c, m);
            }
            // Reloads RA, S2, S1 and S0 from the slots written at entry, then pops the 104-byte
            // frame.
            c.RA = b.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100u, c.RA);
            c.S2 = b.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96u, c.S2);
            c.S1 = b.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92u, c.S1);
            c.S0 = b.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88u, c.S0);
            _tmp = c.SP;
            c.SP = c.SP + 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, c.SP, _tmp);
        }

        /// <summary>
        /// Clears the value-2 flag in the car's word at +1392, builds a new state object and places
        /// the car on a slice, ending at state index 7. The A0 = 8 set here is the argument
        /// func_800702E4 receives inside the slice-state helper.
        /// </summary>
        private static void WingmanExecutePlacement(CpuContext c, IMemory m, PSMemory b)
        {
            c.A1 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
            c.A0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // 4294967293 has every bit set except the value-2 bit, so the AND clears only that
            // flag. The standby and escort handlers clear it the same way; blockade and chase set
            // it.
            c.V0 = b.ReadU32(c.A1 + 1392u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 1392u, c.V0);
            c.V1 = 4294967293u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint _lhs = c.V0;
            uint _rhs = c.V1;
            c.V0 = _lhs & _rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _lhs, _rhs);
            b.WriteU32(c.A1 + 1392u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 1392u, c.V0);
            // 40 is the frame offset of the 12-byte block the helper clears and fills; SP+40 is
            // then passed as A2 to the placement call.
            WingmanCreateSliceState(c, m, b, 2147871644u, 40u);
            WingmanPlaceOnSlice(c, m, b, 2147871732u, 2147871788u);
        }

        /// <summary>
        /// If the words at S1+104 and S1+100 differ and S1+104 is 2 or 3, this may switch to a
        /// state with index 3 and skips the target search. Otherwise it looks for a target and,
        /// when one exists, installs a chase state. The freeze check runs last on every path.
        /// </summary>
        private static void WingmanExecuteStandby(CpuContext c, IMemory m, PSMemory b)
        {
            uint _tmp, _lhs, _rhs;
            c.A0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.V0 = b.ReadU32(c.A0 + 1392u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1392u, c.V0);
            c.V1 = 4294967293u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            _lhs = c.V0;
            _rhs = c.V1;
            c.V0 = _lhs & _rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _lhs, _rhs);
            b.WriteU32(c.A0 + 1392u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 1392u, c.V0);
            c.V1 = b.ReadU32(c.S1 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 104u, c.V1);
            c.V0 = b.ReadU32(c.S1 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100u, c.V0);
            // Equal words mean there is nothing to act on, so the target search runs.
            bool unchanged = c.V1 == c.V0;
            _tmp = c.V1;
            // V1 - 2 is computed here, and the unsigned test below then accepts only 2 and 3. For
            // 3, 1 < 2 passes; for 1 the subtraction wraps to 4294967295 and fails; for 0 it wraps
            // to 4294967294 and fails.
            c.V0 = c.V1 - 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-2, c.V0, _tmp);
            bool lookForTarget = true;
            if (!unchanged)
            {
                _tmp = c.V0;
                c.V0 = c.V0 < 2u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, _tmp);
                if (c.V0 != 0u)
                {
                    // Once S1+104 is 2 or 3, the target search is skipped even if the car turns
                    // out to be visible and nothing else happens this tick.
                    lookForTarget = false;
                    c.A0 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                    c.RA = 2147871868u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // A zero result lets the switch go ahead. A nonzero result leaves S1+100
                    // unchanged, so the same check repeats on the next tick.
                    AILife_IsCarInAnyVisibleArea__FP8Car_tObj(c, m);
                    if (c.V0 == 0u)
                    {
                        c.A0 = b.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                        // Plays speech entry 128 from the table reached through the Mobile call's
                        // result; A0 holds the car.
                        WingmanSpeak(c, m, b, 2147871888u, 128u);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        // A1 gets the word at S1+108, which SetupBlockader receives with A0 = S1.
                        c.A2 = b.ReadU32(c.S1 + 104u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 104u, c.A2);
                        c.A1 = b.ReadU32(c.S1 + 108u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 108u, c.A1);
                        c.V0 = b.ReadU32(c.S1 + 104u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 104u, c.V0);
                        _tmp = c.A2;
                        // XOR with 3 followed by the unsigned less-than-1 test sets A2 to 1 only
                        // when S1+104 is 3. For 3 the XOR gives 0, so A2 = 1; for 2 it gives 1, so
                        // A2 = 0.
                        c.A2 = c.A2 ^ 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)3, c.A2, _tmp);
                        _tmp = c.A2;
                        c.A2 = c.A2 < 1u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(6, 6, (ushort)1, c.A2, _tmp);
                        // Copying S1+104 into S1+100 makes the two equal, so this branch does not
                        // fire again until S1+104 changes.
                        b.WriteU32(c.S1 + 100u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                        c.RA = 2147871948u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SetupBlockader__18AIHigh_BTC_WingmanP19AIHigh_BTC_HumanCopi(c, m);
                        // func_800702E4 is called with A0 = 16, and its V0 result is kept in S0 as
                        // the new state object.
                        c.A0 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 2147871956u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800702E4(c, m);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        c.A1 = b.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 2147871972u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        __12AIState_BaseP8Car_tObj(c, m);
                        // After the base initializer, the object gets this fixed address at +4 and
                        // 1 at +12. The escort handler builds the same object.
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        _tmp = c.V0;
                        c.V0 = c.V0 + 24016u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)24016, c.V0, _tmp);
                        b.WriteU32(c.S0 + 4u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S0 + 12u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                        c.V1 = b.ReadU32(c.S1 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                        c.A1 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        // A nonzero old state is released through its own table before its pointer
                        // is overwritten; A1 = 3 is passed with the call.
                        if (c.V1 != 0u) WingmanReleaseState(c, m, b, 2147872036u);
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The new object and index 3 are stored together, keeping S1+4 and S1+8 in
                        // step.
                        b.WriteU32(c.S1 + 4u, c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 4u, c.S0);
                        b.WriteU32(c.S1 + 8u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
                    }
                }
            }
            if (lookForTarget)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2147872052u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The code reads S1+88 after this call, not the call's V0 result.
                CheckForNewTarget__14AIHigh_BTC_Cop(c, m);
                c.V0 = b.ReadU32(c.S1 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                // With a target, the chase position is written to the buffer at SP+40. The chase
                // state created next passes that buffer as A3.
                if (c.V0 != 0u)
                {
                    _tmp = c.SP;
                    c.A1 = c.SP + 40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)40, c.A1, _tmp);
                    c.RA = 2147872076u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    GetCheckChasePosition__14AIHigh_BTC_CopP8coorddef(c, m);
                    // A0 = 148 is the argument func_800702E4 receives inside the chase helper.
                    c.A0 = 148u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    WingmanCreateChaseState(c, m, b, 2147872084u);
                }
            }
            // Runs on every standby path, including right after a state switch above.
            WingmanResetIfFrozen(c, m, b, 2147872216u, 40u);
        }

        /// <summary>
        /// Sets the car's value-2 flag, keeps the current state object in S2, and refreshes that
        /// object's target and position. Depending on its fields it may switch to index 9, call
        /// SetMurderMode, or fall back to a normal state when the target is gone or S1+104 is 2 or
        /// 3. The freeze check runs last with frame offset 72.
        /// </summary>
        private static void WingmanExecuteBlockade(CpuContext c, IMemory m, PSMemory b)
        {
            uint _tmp, _lhs, _rhs;
            c.V1 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.V0 = b.ReadU32(c.V1 + 1392u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 1392u, c.V0);
            // S2 keeps the object read here for every later call in this handler: SetTarget,
            // FindBarrierEndSlice and SetMurderMode, plus the field reads at +144, +120, +108 and
            // +104.
            c.S2 = b.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S1 + 4u, c.S2);
            _tmp = c.V0;
            c.V0 = c.V0 | 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)2, c.V0, _tmp);
            b.WriteU32(c.V1 + 1392u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 1392u, c.V0);
            c.RA = 2147872348u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            HandleBlockadeSpeech__15AIHigh_BasicCop(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            _tmp = c.SP;
            c.A1 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)40, c.A1, _tmp);
            c.RA = 2147872360u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Writes a position into SP+40; a nonzero V0 means a position was produced.
            GetCheckChasePosition__14AIHigh_BTC_CopP8coorddef(c, m);
            bool hasPosition = c.V0 != 0u;
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            // SetTarget receives A0 = S2, A1 = the car word of the record at S1+88, and A2 = the
            // position at SP+40.
            if (hasPosition)
            {
                c.V0 = b.ReadU32(c.S1 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                c.A1 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                _tmp = c.SP;
                c.A2 = c.SP + 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)40, c.A2, _tmp);
                c.RA = 2147872388u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SetTarget__13AIState_ChaseP8Car_tObjP8coorddef(c, m);
            }
            c.V0 = b.ReadU32(c.S2 + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 144u, c.V0);
            _tmp = c.V0;
            // Signed compare with 161. A value of 160 keeps the current state; 161 or more builds
            // an index-9 state from FindBarrierEndSlice's result.
            c.V0 = (int)c.V0 < 161 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)161, c.V0, _tmp);
            if (c.V0 == 0u)
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.RA = 2147872416u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FindBarrierEndSlice__13AIState_Chase(c, m);
                c.A0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2147872428u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800702E4(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.A1 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
                // The initializer gets A2 = the slice found above and A3 = 0.
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.RA = 2147872448u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                __17AIState_GotoSliceP8Car_tObjii(c, m);
                c.V1 = b.ReadU32(c.S1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                if (c.V1 != 0u)
                {
                    c.A1 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    WingmanReleaseState(c, m, b, 2147872492u);
                }
                // Index 9 is stored together with the new object.
                c.V0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S1 + 4u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 4u, c.S0);
                b.WriteU32(c.S1 + 8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147872512u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A second target refresh. A nonzero result writes a fresh position into SP+56,
            // leaving SP+40 as it was, and passes it to SetTarget.
            CheckForNewTarget__14AIHigh_BTC_Cop(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            if (c.V0 != 0u)
            {
                _tmp = c.SP;
                c.S0 = c.SP + 56u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)56, c.S0, _tmp);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2147872532u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetCheckChasePosition__14AIHigh_BTC_CopP8coorddef(c, m);
                c.V0 = b.ReadU32(c.S1 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.RA = 2147872552u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SetTarget__13AIState_ChaseP8Car_tObjP8coorddef(c, m);
            }
            // Three checks decide ram: S2+120 must be greater than 8, then |S2+108| must be below
            // 917504, then |S2+104| must be below 983040.
            c.V1 = b.ReadU32(c.S2 + 120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 120u, c.V1);
            c.V0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            _lhs = c.V0;
            _rhs = c.V1;
            c.V0 = (int)_lhs < (int)_rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _lhs, _rhs);
            bool aggressive = c.V0 != 0u;
            // A0 starts at 0 and only the last test writes it, so failing any of the three tests
            // leaves ram false.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            if (aggressive)
            {
                c.V0 = b.ReadU32(c.S2 + 108u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 108u, c.V0);
                c.V1 = 917504u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // A negative value is negated to get its magnitude. For -500000 the compare uses
                // 500000, which is below 917504.
                if ((int)c.V0 < 0)
                {
                    _lhs = 0u;
                    _rhs = c.V0;
                    c.V0 = _lhs - _rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _lhs, _rhs);
                }
                _lhs = c.V0;
                _rhs = c.V1;
                c.V0 = (int)_lhs < (int)_rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _lhs, _rhs);
                bool closeSideways = c.V0 != 0u;
                c.V1 = 983040u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                if (closeSideways)
                {
                    c.V0 = b.ReadU32(c.S2 + 104u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 104u, c.V0);
                    if ((int)c.V0 < 0)
                    {
                        _lhs = 0u;
                        _rhs = c.V0;
                        c.V0 = _lhs - _rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _lhs, _rhs);
                    }
                    _lhs = c.V0;
                    _rhs = c.V1;
                    c.A0 = (int)_lhs < (int)_rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 2, 3, c.A0, _lhs, _rhs);
                }
            }
            bool ram = c.A0 != 0u;
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            if (ram)
            {
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // SetMurderMode is called with A0 = S2, A1 = 1 and A2 = 768.
                c.A2 = 768u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 2147872648u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SetMurderMode__13AIState_Chaseii(c, m);
            }
            // A zero target pointer reassigns the object with AssignToPlayer (A1 = 0) and installs
            // a normal state with index 2.
            c.V0 = b.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
            if (c.V0 == 0u)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 2147872676u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AssignToPlayer__14AIHigh_BTC_CopP15AIHigh_BTC_Perp(c, m);
                c.A0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                WingmanCreateNormalState(c, m, b, 2147872684u);
            }
            // The same 2-or-3 test on S1+104 as in standby. When it passes, this negates the car
            // word at +1360, reassigns to the player, installs a normal state and plays speech
            // entry 56.
            c.V1 = b.ReadU32(c.S1 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 104u, c.V1);
            c.V0 = b.ReadU32(c.S1 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100u, c.V0);
            bool unchanged = c.V1 == c.V0;
            _tmp = c.V1;
            c.V0 = c.V1 - 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-2, c.V0, _tmp);
            if (!unchanged)
            {
                _tmp = c.V0;
                c.V0 = c.V0 < 2u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, _tmp);
                bool pending = c.V0 != 0u;
                // A0 = S1 is set before the branch so AssignToPlayer receives the object.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                if (pending)
                {
                    c.V1 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                    c.V0 = b.ReadU32(c.V1 + 1360u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 1360u, c.V0);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    _lhs = 0u;
                    _rhs = c.V0;
                    c.V0 = _lhs - _rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _lhs, _rhs);
                    // 0 minus the value flips its sign; 5 becomes -5.
                    b.WriteU32(c.V1 + 1360u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 1360u, c.V0);
                    c.RA = 2147872812u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AssignToPlayer__14AIHigh_BTC_CopP15AIHigh_BTC_Perp(c, m);
                    c.A0 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    WingmanCreateNormalState(c, m, b, 2147872820u);
                    c.A0 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                    WingmanSpeak(c, m, b, 2147872896u, 56u);
                }
            }
            // Frame offset 72 puts the slice block at SP+72, clear of the positions stored at
            // SP+40 and SP+56.
            WingmanResetIfFrozen(c, m, b, 2147872932u, 72u);
        }

        /// <summary>
        /// Sets the car's value-2 flag and refreshes the target. With no target it sets S1+104 and
        /// S1+100 to 1, installs a normal state and returns false. Otherwise it tests the spline
        /// distance to the target and may rebuild a chase state. It also switches to normal when
        /// S1+104 alone is 1, and ends with the freeze check at offset 56.
        /// </summary>
        private static bool WingmanExecuteChase(CpuContext c, IMemory m, PSMemory b)
        {
            uint _tmp, _lhs, _rhs;
            c.V0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            c.V1 = b.ReadU32(c.V0 + 1392u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 1392u, c.V1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            _tmp = c.V1;
            c.V1 = c.V1 | 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)2, c.V1, _tmp);
            b.WriteU32(c.V0 + 1392u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 1392u, c.V1);
            c.RA = 2147873064u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CheckForNewTarget__14AIHigh_BTC_Cop(c, m);
            c.V0 = b.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
            bool hasTarget = c.V0 != 0u;
            // S0 starts at 0 and becomes 1 when the target is near or WingmanTargetInReach passes;
            // S0 then decides whether the chase state is rebuilt.
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            if (!hasTarget)
            {
                c.A0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Both words are set to 1, so a later comparison finds them equal.
                b.WriteU32(c.S1 + 104u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 104u, c.V0);
                b.WriteU32(c.S1 + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                WingmanCreateNormalState(c, m, b, 2147873100u);
                return false;
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            _tmp = c.SP;
            c.A1 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)40, c.A1, _tmp);
            c.RA = 2147873184u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The position written to SP+40 here is the one the chase helper later passes as A3.
            GetCheckChasePosition__14AIHigh_BTC_CopP8coorddef(c, m);
            c.V0 = b.ReadU32(c.S1 + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 112u, c.V0);
            // With S1+112 nonzero, the word at +4 of a fixed record is compared with S1+116. If
            // they match, a word from another fixed address is copied into +16 of that record.
            bool pendingCheck = c.V0 != 0u;
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if (pendingCheck)
            {
                _tmp = c.V0;
                c.A0 = c.V0 - 7768u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)-7768, c.A0, _tmp);
                c.V1 = b.ReadU32(c.A0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                c.V0 = b.ReadU32(c.S1 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
                bool sameCheck = c.V1 == c.V0;
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (sameCheck)
                {
                    c.V0 = b.ReadU32(c.V0 - 3224u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224u, c.V0);
                    b.WriteU32(c.A0 + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 16u, c.V0);
                }
            }
            c.V0 = b.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
            c.A0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.A1 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
            c.RA = 2147873256u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Computes the distance between the object's car and the target's car. The signed
            // result stays in A0 and its magnitude goes to A1; WingmanTargetInReach reads both.
            AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
            c.V1 = 3211264u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            _tmp = c.V1;
            // 3211264 | 65535 = 3276799. nearTarget holds when the magnitude is at most that:
            // 3276799 passes, 3276800 fails.
            c.V1 = c.V1 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, _tmp);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            if ((int)c.A0 < 0)
            {
                _lhs = 0u;
                _rhs = c.A1;
                c.A1 = _lhs - _rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, _lhs, _rhs);
            }
            _lhs = c.V1;
            _rhs = c.A1;
            c.V1 = (int)_lhs < (int)_rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 5, c.V1, _lhs, _rhs);
            bool nearTarget = c.V1 == 0u;
            // V0 is loaded here for WingmanTargetInReach, which ORs 65535 into it.
            c.V0 = 19595264u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The reach test runs only when nearTarget is false.
            if (nearTarget || WingmanTargetInReach(c, m, b))
            {
                c.S0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            }
            bool startChase = c.S0 != 0u;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A rebuild clears S1+112 and sets both words to 1 before creating the index-4 state.
            if (startChase)
            {
                c.A0 = 148u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                b.WriteU32(c.S1 + 112u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 112u, 0u);
                b.WriteU32(c.S1 + 104u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 104u, c.V0);
                b.WriteU32(c.S1 + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                WingmanCreateChaseState(c, m, b, 2147873452u);
            }
            // Both words are read again. After a rebuild they are equal, and this block is
            // skipped.
            c.V1 = b.ReadU32(c.S1 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 104u, c.V1);
            c.V0 = b.ReadU32(c.S1 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100u, c.V0);
            bool unchanged = c.V1 == c.V0;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (!unchanged)
            {
                c.A0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // Only a value of 1 at S1+104 switches to normal here, after being copied to
                // S1+100; other values are left as they are.
                if (c.V1 == c.V0)
                {
                    b.WriteU32(c.S1 + 100u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 100u, c.V1);
                    WingmanCreateNormalState(c, m, b, 2147873612u);
                }
            }
            // Returns true, so the caller executes whatever state is now at S1+4.
            WingmanResetIfFrozen(c, m, b, 2147873688u, 56u);
            return true;
        }

        /// <summary>
        /// Second reach test. It takes the preloaded V0, the distance magnitude in A1 and the
        /// signed distance in A0. It fails if the magnitude exceeds 19660799, if |target car word
        /// +1380| is not above 291271, if rdiv's result is not positive, or if that result is not
        /// below S1+120; otherwise it passes.
        /// </summary>
        private static bool WingmanTargetInReach(CpuContext c, IMemory m, PSMemory b)
        {
            uint _tmp, _lhs, _rhs;
            _tmp = c.V0;
            // 19595264 | 65535 = 19660799 is the outer bound; a magnitude of 19660800 returns
            // false.
            c.V0 = c.V0 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, _tmp);
            _lhs = c.V0;
            _rhs = c.A1;
            c.V0 = (int)_lhs < (int)_rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, _lhs, _rhs);
            if (c.V0 != 0u) return false;
            c.V0 = b.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.V1 = b.ReadU32(c.V0 + 1380u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 1380u, c.V1);
            // Values that are not positive are negated, so 0 stays 0 and fails the next test.
            bool positive = (int)c.V1 > 0;
            c.V0 = 262144u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if (!positive)
            {
                _lhs = 0u;
                _rhs = c.V1;
                c.V1 = _lhs - _rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, _lhs, _rhs);
            }
            _tmp = c.V0;
            // 262144 | 29127 = 291271; the magnitude must be strictly greater than this.
            c.V0 = c.V0 | 29127u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)29127, c.V0, _tmp);
            _lhs = c.V0;
            _rhs = c.V1;
            c.V1 = (int)_lhs < (int)_rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 2, 3, c.V1, _lhs, _rhs);
            if (c.V1 == 0u) return false;
            c.V0 = b.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            // A1 gets the raw signed word at +1380 for rdiv, while A0 still holds the signed
            // spline distance.
            c.A1 = b.ReadU32(c.V0 + 1380u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 1380u, c.A1);
            c.RA = 2147873388u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            rdiv(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            // A zero or negative rdiv result fails the test.
            if ((int)c.V1 <= 0) return false;
            c.V0 = b.ReadU32(c.S1 + 120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 120u, c.V0);
            _lhs = c.V1;
            _rhs = c.V0;
            c.V0 = (int)_lhs < (int)_rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, _lhs, _rhs);
            // Passes only when rdiv's result is below S1+120, compared as signed values.
            return c.V0 != 0u;
        }

        /// <summary>
        /// Clears the car's value-2 flag and acts only when S1+100 and S1+104 differ. A value of 1
        /// at S1+104 runs SetupWingman and installs a normal state. A value of 2 or 3 runs
        /// SetupBlockader and installs the same index-3 state that standby builds. Any other value
        /// does nothing. In both acting branches S1+100 is set to match S1+104.
        /// </summary>
        private static void WingmanExecuteEscort(CpuContext c, IMemory m, PSMemory b)
        {
            uint _tmp, _lhs, _rhs;
            c.A0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.V0 = b.ReadU32(c.A0 + 1392u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1392u, c.V0);
            c.V1 = 4294967293u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            _lhs = c.V0;
            _rhs = c.V1;
            c.V0 = _lhs & _rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _lhs, _rhs);
            b.WriteU32(c.A0 + 1392u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 1392u, c.V0);
            c.V0 = b.ReadU32(c.S1 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100u, c.V0);
            c.V1 = b.ReadU32(c.S1 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 104u, c.V1);
            bool unchanged = c.V0 == c.V1;
            // S2 = 1 is the comparison value, the value stored to S1+100 in the first branch, and
            // the value stored at +12 of the index-3 object.
            c.S2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            if (unchanged) return;
            bool rejoin = c.V1 == c.S2;
            _tmp = c.V1;
            c.V0 = c.V1 - 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-2, c.V0, _tmp);
            if (rejoin)
            {
                c.A1 = b.ReadU32(c.S1 + 108u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 108u, c.A1);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                b.WriteU32(c.S1 + 100u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 100u, c.S2);
                c.RA = 2147873948u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SetupWingman__18AIHigh_BTC_WingmanP19AIHigh_BTC_HumanCop(c, m);
                c.A0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                WingmanCreateNormalState(c, m, b, 2147874128u);
                return;
            }
            _tmp = c.V0;
            c.V0 = c.V0 < 2u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, _tmp);
            // The same wrap-around test as standby: V1 - 2 < 2, compared unsigned, accepts only 2
            // and 3.
            bool blockade = c.V0 != 0u;
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            if (!blockade) return;
            c.A1 = b.ReadU32(c.S1 + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 108u, c.A1);
            c.A2 = b.ReadU32(c.S1 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 104u, c.A2);
            b.WriteU32(c.S1 + 100u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 100u, c.V1);
            _tmp = c.A2;
            // A2 becomes 1 for 3 and 0 for 2, as in standby.
            c.A2 = c.A2 ^ 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)3, c.A2, _tmp);
            _tmp = c.A2;
            c.A2 = c.A2 < 1u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(6, 6, (ushort)1, c.A2, _tmp);
            c.RA = 2147873992u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetupBlockader__18AIHigh_BTC_WingmanP19AIHigh_BTC_HumanCopi(c, m);
            c.A0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147874000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800702E4(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.A1 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147874016u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __12AIState_BaseP8Car_tObj(c, m);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _tmp = c.V0;
            c.V0 = c.V0 + 24016u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)24016, c.V0, _tmp);
            b.WriteU32(c.S0 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
            b.WriteU32(c.S0 + 12u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 12u, c.S2);
            c.V1 = b.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
            c.A1 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // Releases any old state before S1+4 is overwritten with the new object and S1+8 with
            // 3.
            if (c.V1 != 0u) WingmanReleaseState(c, m, b, 2147874076u);
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.S1 + 4u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 4u, c.S0);
            b.WriteU32(c.S1 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
        }

        /// <summary>
        /// Reassigns the object to the player with A1 = 0, then calls InTargetSliceRange with the
        /// state kept in S0 and 655360. A nonzero answer installs a normal state; otherwise the
        /// current state stays.
        /// </summary>
        private static void WingmanExecuteGotoSlice(CpuContext c, IMemory m, PSMemory b)
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // The state is read before AssignToPlayer, so the range check uses the object that was
            // current on entry.
            c.S0 = b.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 + 4u, c.S0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2147874100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AssignToPlayer__14AIHigh_BTC_CopP15AIHigh_BTC_Perp(c, m);
            c.A1 = 655360u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147874112u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            InTargetSliceRange__17AIState_GotoSlicei(c, m);
            if (c.V0 == 0u) return;
            c.A0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            WingmanCreateNormalState(c, m, b, 2147874128u);
        }

        /// <summary>
        /// Releases the state object held in V1 through an indirect call. V1+4 points to a table
        /// whose halfword at +16 is a signed pointer adjustment and whose word at +20 is the code
        /// address. The caller sets A1 (3 at every call site here) and calls only when V1 is
        /// nonzero.
        /// </summary>
        private static void WingmanReleaseState(CpuContext c, IMemory m, PSMemory b, uint returnAddress)
        {
            c.V0 = b.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
            // Sign extension keeps negative adjustments: a halfword of -8 gives A0 = V1 - 8.
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
            c.V0 = b.ReadU32(c.V0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
            uint _lhs = c.V1;
            uint _rhs = c.A0;
            c.A0 = _lhs + _rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, _lhs, _rhs);
            // RA is set to the caller's resume address before the jump.
            c.RA = returnAddress;
            Dispatcher.Call(c, m, c.V0);
        }

        /// <summary>
        /// Plays a speech entry. Mobile__6SpeechP8Car_tObj is called with the car already in A0,
        /// and the word at +76 of its result locates a table. The entry at entryOffset holds a
        /// signed halfword adjustment added to that result, and 4 bytes further on the code address
        /// for Dispatcher.Call.
        /// </summary>
        private static void WingmanSpeak(CpuContext c, IMemory m, PSMemory b, uint mobileReturn, uint entryOffset)
        {
            c.RA = mobileReturn;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Mobile__6SpeechP8Car_tObj(c, m);
            c.V1 = b.ReadU32(c.V0 + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 76u, c.V1);
            c.A0 = (uint)(short)b.ReadU16(c.V1 + entryOffset);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + entryOffset, c.A0);
            c.V1 = b.ReadU32(c.V1 + entryOffset + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + entryOffset + 4u, c.V1);
            uint _lhs = c.V0;
            uint _rhs = c.A0;
            c.A0 = _lhs + _rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, _lhs, _rhs);
            // The second return address is the first plus 28; for 2147871888 that gives
            // 2147871916.
            c.RA = mobileReturn + 28u;
            Dispatcher.Call(c, m, c.V1);
        }

        /// <summary>
        /// Installs a normal state. func_800702E4 is called with the A0 the caller set (8 at every
        /// call site), and its result and the car go to __14AIState_NormalP8Car_tObj. Any old state
        /// is released, and the new object is stored with index 2. Return addresses are
        /// allocReturn, +12 and +56; for 2147873100 these are 2147873112 and 2147873156.
        /// </summary>
        private static void WingmanCreateNormalState(CpuContext c, IMemory m, PSMemory b, uint allocReturn)
        {
            c.RA = allocReturn;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800702E4(c, m);
            c.A1 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = allocReturn + 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __14AIState_NormalP8Car_tObj(c, m);
            c.V1 = b.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
            // S0 keeps the new object across the release call.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            if (c.V1 != 0u)
            {
                c.A1 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                WingmanReleaseState(c, m, b, allocReturn + 56u);
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.S1 + 4u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 4u, c.S0);
            b.WriteU32(c.S1 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
        }

        /// <summary>
        /// Installs a chase state with index 4. A0 (148 at each call site) goes to func_800702E4.
        /// The initializer then receives the new object, the object's car in A1, the target
        /// record's car in A2, the position at SP+40 in A3, and five stack arguments. SP+40 must
        /// already hold a position from GetCheckChasePosition.
        /// </summary>
        private static void WingmanCreateChaseState(CpuContext c, IMemory m, PSMemory b, uint allocReturn)
        {
            c.RA = allocReturn;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800702E4(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.V0 = b.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
            c.A2 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
            // The slots at SP+16 to SP+32 hold the arguments beyond A3, in order: 512, 3932160,
            // 1638400, 2, 65536.
            c.V0 = 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 3932160u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = 1638400u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.SP + 28u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
            c.V0 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.SP + 32u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
            c.A1 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
            uint _tmp = c.SP;
            c.A3 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)40, c.A3, _tmp);
            // Return addresses are derived from allocReturn: +68 here and +112 for the release.
            c.RA = allocReturn + 68u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __13AIState_ChaseP8Car_tObjT1P8coorddefiiiii(c, m);
            c.V1 = b.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            if (c.V1 != 0u)
            {
                c.A1 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                WingmanReleaseState(c, m, b, allocReturn + 112u);
            }
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.S1 + 4u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 4u, c.S0);
            b.WriteU32(c.S1 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
        }

        /// <summary>
        /// Builds the state used for slice placement. func_800702E4 is called with the caller's A0
        /// (8 at each call site) and its result is kept in S2. The base initializer gets S2 and the
        /// car (kept in S0), and +4 of S2 is set to a fixed address. memset zeroes the 12 bytes at
        /// SP+frameOffset, and the word at +4 of that block is set from the car's word at +596. It
        /// leaves A1 = 0 and A2 = the block address for WingmanPlaceOnSlice, which must be called
        /// immediately after.
        /// </summary>
        private static void WingmanCreateSliceState(CpuContext c, IMemory m, PSMemory b, uint allocReturn, uint frameOffset)
        {
            c.RA = allocReturn;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800702E4(c, m);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            c.S0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1, c.S0);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = allocReturn + 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __12AIState_BaseP8Car_tObj(c, m);
            uint _tmp = c.SP;
            // memset receives A0 = the block, A1 = 0 and A2 = 12.
            c.A0 = c.SP + frameOffset;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)frameOffset, c.A0, _tmp);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _tmp = c.V0;
            c.V0 = c.V0 + 22260u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)22260, c.V0, _tmp);
            b.WriteU32(c.S2 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 4u, c.V0);
            c.RA = allocReturn + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            memset(c, m);
            // A1 is set to 0 again after memset because the placement call needs 0 there.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V1 = b.ReadU32(c.S0 + 596u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 596u, c.V1);
            _tmp = c.SP;
            c.A2 = c.SP + frameOffset;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)frameOffset, c.A2, _tmp);
            _tmp = c.V1;
            // (v << 2) + v, then << 17, is v times 5 shifted left by 17: for v = 3, 15 << 17 =
            // 1966080.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _tmp);
            uint _lhs = c.V0;
            uint _rhs = c.V1;
            c.V0 = _lhs + _rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lhs, _rhs);
            _tmp = c.V0;
            c.V0 = c.V0 << 17;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 17, c.V0, _tmp);
            b.WriteU32(c.SP + frameOffset + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + frameOffset + 4u, c.V0);
        }

        /// <summary>
        /// Calls Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi with
        /// A0 = the first word of the new state object, A1 and A2 as WingmanCreateSliceState left
        /// them, and A3 = 1. It then zeroes byte +145 of that same object, releases any old state,
        /// and stores S2 with index 7.
        /// </summary>
        private static void WingmanPlaceOnSlice(CpuContext c, IMemory m, PSMemory b, uint newtonReturn, uint releaseReturn)
        {
            c.A0 = b.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
            c.A3 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = newtonReturn;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi(c, m);
            c.V0 = b.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
            // InvalidateMem reports the written byte to the tracking layer.
            b.WriteU8(c.V0 + 145u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 145u, 0u);
            c.V1 = b.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
            c.A1 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            if (c.V1 != 0u) WingmanReleaseState(c, m, b, releaseReturn);
            c.V0 = 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.S1 + 4u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 4u, c.S2);
            b.WriteU32(c.S1 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
        }

        /// <summary>
        /// Runs UpdateFreezeModeAndPullOverMode on the object; a zero result returns at once.
        /// Otherwise it reassigns the object to the player with A1 = 0, builds and places a slice
        /// state at SP+frameOffset (index 7), and clears both S1+104 and S1+100. Return addresses
        /// are checkReturn, +16 and +24, plus two fixed values for the placement.
        /// </summary>
        private static void WingmanResetIfFrozen(CpuContext c, IMemory m, PSMemory b, uint checkReturn, uint frameOffset)
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = checkReturn;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            UpdateFreezeModeAndPullOverMode__18AIHigh_BTC_Wingman(c, m);
            // A0 = S1 is set before the test so AssignToPlayer receives the object when the check
            // passes.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            if (c.V0 == 0u) return;
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = checkReturn + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AssignToPlayer__14AIHigh_BTC_CopP15AIHigh_BTC_Perp(c, m);
            // A0 = 8 is the argument func_800702E4 receives inside the slice-state helper.
            c.A0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            WingmanCreateSliceState(c, m, b, checkReturn + 24u, frameOffset);
            WingmanPlaceOnSlice(c, m, b, 2147873800u, 2147873856u);
            // Zeroing both words makes them equal, so no handler acts on them again until S1+104
            // is written.
            b.WriteU32(c.S1 + 104u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 104u, 0u);
            b.WriteU32(c.S1 + 100u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 100u, 0u);
        }
    }
}
