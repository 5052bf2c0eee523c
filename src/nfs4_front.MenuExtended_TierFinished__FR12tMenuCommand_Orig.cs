/*
 * Runs two menu routines against an emulated MIPS CPU context and memory, plus two hook entry
 * points that can replace them. Each routine lowers SP to reserve a stack frame and saves RA and
 * the S registers it uses there. It restores them and raises SP by the same amount before
 * returning, so callers see SP and those registers unchanged. Arguments and results pass through
 * the A and V registers, and RA is set to a fixed constant before every call. When
 * Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu by MIPS register number (29 SP, 31 RA,
 * 16–19 S0–S3), and byte loads invalidate the tracked register instead.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static unsafe partial class nfs4_front {
        /// <summary>
        /// Takes a pointer in A0 and writes 2 into its first word. It fills a stack buffer through
        /// GetAwardInformation__18tTournamentManagerR17tAwardInformation, then writes an address
        /// into the pointer's second word. That address is the word read from 2147811328 + 7904,
        /// plus an offset chosen from the buffer and from AskTheUserToSaveTheGame__Fv.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_TierFinished__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint oldSp = c.SP;
            // The 96-byte frame holds S0 at +88, RA at +92 and the buffer the callee fills,
            // starting at +16.
            c.SP = c.SP - 96u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-96), c.SP, oldSp); }
            mem.WriteU32(c.SP + 88u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 88u, c.S0); }
            // The incoming pointer moves to S0 because A0 is overwritten for the call and S0
            // survives it.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint a0Base = c.A0;
            c.A0 = c.A0 + 23952u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)23952, c.A0, a0Base); }
            uint spBase = c.SP;
            // A1 gets the stack buffer address SP+16, which the callee fills in.
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)16, c.A1, spBase); }
            mem.WriteU32(c.SP + 92u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 92u, c.RA); }
            // The 2 goes into the first word before the call and is not touched afterwards.
            mem.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
            c.RA = 2147670608u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GetAwardInformation__18tTournamentManagerR17tAwardInformation(c, m);
            // SP+64 is byte offset 48 into the buffer that starts at SP+16.
            c.V0 = mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 64u, c.V0); }
            // A nonzero word selects offset 14708. A zero word defers the choice to the save
            // prompt's return value in V0.
            if (c.V0 == 0u) {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.RA = 2147670644u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AskTheUserToSaveTheGame__Fv(c, m);
                // A zero return selects offset 176, and any other return selects 15000.
                if (c.V0 == 0u) {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // The base word is read after the call, in each branch, so the result reflects
                    // whatever that word holds at this point.
                    c.V0 = mem.ReadU32(c.V0 + 7904u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7904u, c.V0); }
                    uint menuBase = c.V0;
                    c.V0 = c.V0 + 176u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)176, c.V0, menuBase); }
                } else {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = mem.ReadU32(c.V0 + 7904u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7904u, c.V0); }
                    uint menuBase = c.V0;
                    c.V0 = c.V0 + 15000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)15000, c.V0, menuBase); }
                }
            } else {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32(c.V0 + 7904u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7904u, c.V0); }
                uint menuBase = c.V0;
                c.V0 = c.V0 + 14708u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)14708, c.V0, menuBase); }
            }
            // The selected address becomes the second word (offset 4) of the structure whose
            // pointer arrived in A0.
            mem.WriteU32(c.S0 + 4u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4u, c.V0); }
            // Restores RA and S0 from the frame slots written on entry, then releases the 96
            // bytes.
            c.RA = mem.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 92u, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 88u, c.S0); }
            uint frameSp = c.SP;
            c.SP = c.SP + 96u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)96, c.SP, frameSp); }
        }
        /// <summary>
        /// Dispatches through hook slot 500. A delegate registered there runs in place of
        /// MenuExtended_DidUserWinBeTheCop__Fv_Orig, and control returns without running that body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(500)]
        public static void MenuExtended_DidUserWinBeTheCop__Fv(CpuContext c, IMemory m) {
            if (__HookSlots[500] is {} __fn) { __fn(c, m); return; }
            MenuExtended_DidUserWinBeTheCop__Fv_Orig(c, m);
        }
        /// <summary>
        /// Returns 1 in V0 only when every check passes and a car is made available; every other
        /// path returns 0. It looks up a stock car into a stack buffer and requires its byte at
        /// offset 2 to equal 7 and state byte +4 to equal 1. It also requires state byte +3 not to
        /// equal 1 and the word at +428 to be below the word at +440. It then indexes a halfword
        /// table, and if the entry's car is not flagged, it marks that car available and records
        /// two bytes in the state block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_DidUserWinBeTheCop__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint oldSp = c.SP;
            // The 248-byte frame holds S0–S3 at +224 to +236, RA at +240, and the GetStockCar
            // buffer from +16.
            c.SP = c.SP - 248u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-248), c.SP, oldSp); }
            mem.WriteU32(c.SP + 236u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 236u, c.S3); }
            // S3 is the result flag. It starts at 0 and becomes 1 only on the unlock path, and V0
            // is copied from it on exit.
            c.S3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU32(c.SP + 232u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 232u, c.S2); }
            uint carManagerBase = c.V0;
            // S2 holds 2148597760 + 21804 for the whole routine. It is passed as A0 to
            // GetStockCar, func_80016374 and SetCarAvailable.
            c.S2 = c.V0 + 21804u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, (short)21804, c.S2, carManagerBase); }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU32(c.SP + 228u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 228u, c.S1); }
            uint gameStateBase = c.V0;
            // S1 holds the state block base. Bytes at +3, +4, +92 and +192+index are read from it,
            // and bytes at +301 and +302 are written.
            c.S1 = c.V0 + 22712u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, (short)22712, c.S1, gameStateBase); }
            mem.WriteU32(c.SP + 240u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 240u, c.RA); }
            mem.WriteU32(c.SP + 224u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 224u, c.S0); }
            // The byte at state +92 is passed as A1, selecting which stock car fills the buffer at
            // SP+16.
            c.A1 = mem.ReadU8(c.S1 + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            uint spBase = c.SP;
            c.A2 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)16, c.A2, spBase); }
            c.RA = 2147670756u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GetStockCar__11tCarManagersR8tCarInfo(c, m);
            // Offset 2 of the filled buffer must equal 7; any other value returns 0 immediately.
            c.V1 = mem.ReadU8(c.SP + 18u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 7u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0) {
                c.V0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
            } else {
                c.V0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
                // State byte +4 must equal 1. V1 then still holds that 1, which the next
                // comparison reuses.
                c.V1 = mem.ReadU8(c.S1 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 != c.V0) {
                    c.V0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
                } else {
                    c.V0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
                    c.V0 = mem.ReadU8(c.S1 + 3u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    // State byte +3 equal to 1 ends the checks, and the exit returns S3, still 0.
                    if (c.V0 == c.V1) {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    } else {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint resultsBase = c.V0;
                        c.V0 = c.V0 + 17572u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)17572, c.V0, resultsBase); }
                        // Continues only when the word at 2148597760 + 17572 + 428 is less than
                        // the word at +440, compared as signed.
                        c.V1 = mem.ReadU32(c.V0 + 440u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 440u, c.V1); }
                        c.V0 = mem.ReadU32(c.V0 + 428u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 428u, c.V0); }
                        uint lhs = c.V0;
                        uint rhs = c.V1;
                        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
                        if (c.V0 == 0u) {
                            c.A1 = 2147811328u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                        } else {
                            c.A1 = 2147811328u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                            // The car index is the signed byte at offset 0 of the stack buffer. It
                            // also locates a per-car byte at state +192+index.
                            c.V1 = (uint)(sbyte)mem.ReadU8(c.SP + 16u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            uint tableBase = c.A1;
                            c.A1 = c.A1 + 7784u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)7784, c.A1, tableBase); }
                            uint carIndex = c.V1;
                            uint stateAddr = c.S1;
                            c.A0 = carIndex + stateAddr;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 17, c.A0, carIndex, stateAddr); }
                            uint beforeSub = c.V1;
                            c.V1 = c.V1 - 22u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-22), c.V1, beforeSub); }
                            uint beforeShift = c.V1;
                            c.V0 = c.V1 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, beforeShift); }
                            c.A0 = (uint)(sbyte)mem.ReadU8(c.A0 + 192u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                            uint shifted = c.V0;
                            uint offsetIndex = c.V1;
                            // Computes (index-22)<<2 plus (index-22), which is 5*(index-22). For
                            // example, index 24 with a state byte of 3 gives 5*2+3 = 13.
                            c.V0 = shifted + offsetIndex;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, shifted, offsetIndex); }
                            uint rowIndex = c.V0;
                            uint colorIndex = c.A0;
                            c.V0 = rowIndex + colorIndex;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, rowIndex, colorIndex); }
                            uint entryIndex = c.V0;
                            // Each table entry is 4 bytes, so entry 13 sits 52 bytes past
                            // 2147811328 + 7784.
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, entryIndex); }
                            uint entryOffset = c.V0;
                            uint tableAddr = c.A1;
                            c.V0 = entryOffset + tableAddr;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, entryOffset, tableAddr); }
                            // The signed halfword at the start of that entry becomes A1 for
                            // func_80016374.
                            c.A1 = (uint)(short)mem.ReadU16(c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.V0, c.A1); }
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            c.RA = 2147670884u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80016374(c, m);
                            // The returned pointer is kept in S0, since V0 and the A registers are
                            // reused by the next call.
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                            c.V0 = mem.ReadU8(c.S0 + 7u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            // A zero byte at +7 of the returned record leads to the unlock. Any
                            // other value leaves S3 at 0.
                            if (c.V0 == 0u) {
                                c.V0 = c.S3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
                                c.A0 = c.S2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                                // Marks the car named by the record's first byte (sign-extended)
                                // as available, with A2 = 1 as the flag.
                                c.A1 = (uint)(sbyte)mem.ReadU8(c.S0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                                c.A2 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                c.RA = 2147670920u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                SetCarAvailable__11tCarManager10tCarModelsb(c, m);
                                // The index is reloaded from the stack buffer because V1 is not
                                // preserved across the call.
                                c.V1 = (uint)(sbyte)mem.ReadU8(c.SP + 16u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                                c.V0 = mem.ReadU8(c.S0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                uint wonIndex = c.V1;
                                uint wonStateAddr = c.S1;
                                c.V1 = wonIndex + wonStateAddr;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, c.V1, wonIndex, wonStateAddr); }
                                // Records the record's first byte at state +301, then the per-car
                                // byte from +192+index at state +302.
                                mem.WriteU8(c.S1 + 301u, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 301u, c.V0); }
                                c.V0 = mem.ReadU8(c.V1 + 192u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                c.S3 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                                mem.WriteU8(c.S1 + 302u, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 302u, c.V0); }
                            }
                        }
                    }
                    // Copies the flag into V0 as the return value for every path that reached the
                    // state +3 check.
                    c.V0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
                }
            }
            // Restores RA and S3 through S0 from the frame, then releases all 248 bytes.
            c.RA = mem.ReadU32(c.SP + 240u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 240u, c.RA); }
            c.S3 = mem.ReadU32(c.SP + 236u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 236u, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 232u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 232u, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 228u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 228u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 224u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 224u, c.S0); }
            uint frameSp = c.SP;
            c.SP = c.SP + 248u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)248, c.SP, frameSp); }
        }
        /// <summary>
        /// Dispatches through hook slot 501. A registered delegate replaces
        /// MenuExtended_PostGameMenu__FR12tMenuCommand_Orig entirely, and that body runs only when
        /// the slot is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(501)]
        public static void MenuExtended_PostGameMenu__FR12tMenuCommand(CpuContext c, IMemory m) {
            if (__HookSlots[501] is {} __fn) { __fn(c, m); return; }
            MenuExtended_PostGameMenu__FR12tMenuCommand_Orig(c, m);
        }
    }
}
