/*
 * Runs one HUD drawing pass against CPU state held in a CpuContext and memory reached through
 * PSMemory. It saves RA and S0–S6 in a 48-byte stack frame, then takes one of three paths chosen
 * by global words. If the word at 0x80118300 is nonzero, a single view is drawn through the stats
 * view. Otherwise a timed counter pair is updated first; after that the method either loops over
 * the entries counted in the table at 0x801139E8, or runs a two-pass per-player map-frame check
 * followed by the countdown, HUD, map and tac views. Callees take arguments in A0/A1 and return
 * values in V0, and the saved registers are restored before exit on every path.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_Render__Fv_Orig(CpuContext c, IMemory m) {
            // Every memory access in the method goes through this cast, so m must be a PSMemory;
            // anything else makes the cast throw InvalidCastException before any state changes.
            PSMemory b = (PSMemory)m;
            // 0x80120000 - 32000 is 0x80118300, and the word there picks the path. A nonzero value
            // selects the single-view branch below. This read happens before the stack frame
            // exists, so it uses only V0.
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = b.ReadU32(c.V0 - 32000u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 32000u, c.V0); }
            // The frame is 48 bytes: slots 16 through 44 hold S0..S6 and RA at fixed offsets, and
            // the epilogue reads the same offsets back. The subtraction is unchecked, so SP wraps
            // instead of throwing.
            uint spOnEntry = c.SP;
            c.SP = unchecked(c.SP - 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, spOnEntry); }
            b.WriteU32(c.SP + 44u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44u, c.RA); }
            b.WriteU32(c.SP + 40u, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 40u, c.S6); }
            b.WriteU32(c.SP + 36u, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36u, c.S5); }
            b.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
            b.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
            b.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            // Set once a path has finished its drawing, so the later sections are skipped and
            // control falls straight to the epilogue.
            bool done = false;
            // S0 is saved on both branches, so the slot at SP+16 is filled whichever path runs and
            // the epilogue can restore it unconditionally.
            if (c.V0 == 0u) {
                b.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            } else {
                b.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // 0x80120000 - 3224 is 0x8011F368; the loop later reads the same word through
                // S5+4, and the code after the player loop reads it again.
                c.V0 = b.ReadU32(c.V0 - 3224u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3224u, c.V0); }
                uint statsValue = c.V0;
                // The compare is signed, so a word such as 0xFFFFFFFF counts as -1 and passes the
                // < 576 test.
                c.V0 = (uint)((int)c.V0 < 576 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)(576)), c.V0, statsValue); }
                if (c.V0 == 0u) {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                } else {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint tableHigh = c.V0;
                    // The table base is 0x80110000 + 14824 = 0x801139E8. Offsets 28 and 32 are the
                    // per-entry words for indices 0 and 1 that the entry loop reads at base +
                    // 4*index + 28, so clearing them keeps those entries from drawing numbers.
                    c.V0 = c.V0 + 14824u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(14824)), c.V0, tableHigh); }
                    b.WriteU32(c.V0 + 28u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 28u, 0u); }
                    b.WriteU32(c.V0 + 32u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 32u, 0u); }
                }
                // The word at GP+5132 is copied to 0x80120000 - 32204 = 0x80118234 and also stays
                // in A0 as the argument for func_800BEDAC.
                c.A0 = b.ReadU32(c.GP + 5132u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 5132u, c.A0); }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                b.WriteU32(c.V0 - 32204u, c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 - 32204u, c.A0); }
                // RA is set to a fixed constant before each call, so callees and tracking see a
                // return address that matches the call site. Every call below follows this
                // pattern.
                c.RA = 0x800D9CA8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800BEDAC(c, m);
                c.RA = 0x800D9CB0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800D2B64(c, m);
                c.RA = 0x800D9CB8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Hud_RenderStatsView__Fv(c, m);
                // A0 is reloaded because the three calls above may overwrite argument registers.
                // Draw_StopRenderingView__Fi receives the same GP+5132 word that was passed to
                // func_800BEDAC.
                c.A0 = b.ReadU32(c.GP + 5132u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 5132u, c.A0); }
                c.RA = 0x800D9CC4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Draw_StopRenderingView__Fi(c, m);
                // Marks the single-view path as complete; none of the counter, entry-loop or
                // player-loop code runs after it.
                done = true;
            }
            if (!done) {
                // The counter update runs only when the word at GP+5068 is zero and the remaining
                // amount at GP+6388 is nonzero. The later sections run whether or not it happens.
                c.V0 = b.ReadU32(c.GP + 5068u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5068u, c.V0); }
                if (c.V0 == 0u) {
                    c.V0 = b.ReadU32(c.GP + 6388u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 6388u, c.V0); }
                    if (c.V0 != 0u) {
                        c.V0 = 0x80140000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // 0x80140000 - 4212 is 0x8013EF8C, the value the code names currentTime.
                        // The player loop reads it again as "now".
                        c.V0 = b.ReadU32(c.V0 - 4212u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4212u, c.V0); }
                        c.V1 = b.ReadU32(c.GP + 6392u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 6392u, c.V1); }
                        uint currentTime = c.V0;
                        uint lastTime = c.V1;
                        // Elapsed is currentTime minus the word at GP+6392. For example, 1000 -
                        // 800 = 200 is below 251 and skips the update, while 1000 - 700 = 300 lets
                        // it run. The subtraction can wrap, and the signed compare treats a
                        // wrapped result as negative, so it skips as well.
                        c.V0 = currentTime - lastTime;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, currentTime, lastTime); }
                        uint elapsed = c.V0;
                        c.V0 = (uint)((int)c.V0 < 251 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)(251)), c.V0, elapsed); }
                        if (c.V0 != 0u) {
                            c.V0 = 0x80110000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        } else {
                            c.V0 = 0x80110000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            // Chooses the step in A0. A zero first table word at 0x801139E8 gives
                            // 50. Otherwise the pointer at 0x80110CC4 is followed and bit 0x200 of
                            // the word at pointer+608 is tested.
                            c.V0 = b.ReadU32(c.V0 + 14824u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 14824u, c.V0); }
                            if (c.V0 == 0u) {
                                c.V1 = 0x80110000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                c.A0 = 50u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            } else {
                                c.V1 = 0x80110000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                // 0x80110000 + 3268 is 0x80110CC4. The word there and the one
                                // after it (0x80110CC8, read below through V1+4) are pointers, and
                                // each has a flag word at offset 608.
                                c.V0 = b.ReadU32(c.V1 + 3268u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 3268u, c.V0); }
                                c.V0 = b.ReadU32(c.V0 + 608u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 608u, c.V0); }
                                uint firstFlags = c.V0;
                                c.V0 = c.V0 & 512u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)512, c.V0, firstFlags); }
                                if (c.V0 == 0u) {
                                    uint firstSlot = c.V1;
                                    c.V1 = c.V1 + 3268u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(3268)), c.V1, firstSlot); }
                                    c.A0 = 250u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                } else {
                                    uint secondSlot = c.V1;
                                    c.V1 = c.V1 + 3268u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(3268)), c.V1, secondSlot); }
                                    // Reached only when the first pointer's flag has bit 0x200
                                    // set. The second pointer's flag then decides: bit clear gives
                                    // 250, bit set gives 50.
                                    c.V0 = b.ReadU32(c.V1 + 4u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4u, c.V0); }
                                    c.V0 = b.ReadU32(c.V0 + 608u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 608u, c.V0); }
                                    uint secondFlags = c.V0;
                                    c.V0 = c.V0 & 512u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)512, c.V0, secondFlags); }
                                    if (c.V0 == 0u) {
                                        c.A0 = 250u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                    } else {
                                        // A0 ends as 50 here, so the step is 50 only when both
                                        // pointers' flags have bit 0x200 set, or when the table
                                        // word is zero. In every other case it is 250.
                                        c.A0 = 250u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                        c.A0 = 50u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                    }
                                }
                            }
                            c.V1 = b.ReadU32(c.GP + 6388u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 6388u, c.V1); }
                            uint remaining = c.V1;
                            uint step = c.A0;
                            // A1 becomes the smaller of remaining and step under a signed compare.
                            // For example, remaining 120 with step 250 gives amount 120, and
                            // remaining 600 gives 250.
                            c.V0 = (uint)((int)remaining < (int)step ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, remaining, step); }
                            if (c.V0 == 0u) {
                                c.A1 = c.A0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                            } else {
                                c.A1 = c.A0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                                c.A1 = c.V1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
                            }
                            c.V0 = b.ReadU32(c.GP + 5080u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5080u, c.V0); }
                            uint remainingBefore = c.V1;
                            uint stepBefore = c.A0;
                            // The new remaining value is remaining minus step, not minus the
                            // amount. Remaining 120 with step 250 gives -130, which is clamped to
                            // 0 below; remaining 600 gives 350.
                            c.V1 = remainingBefore - stepBefore;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, c.V1, remainingBefore, stepBefore); }
                            uint totalBefore = c.V0;
                            uint amount = c.A1;
                            c.V0 = totalBefore + amount;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, totalBefore, amount); }
                            // The running total at GP+5080 grows by the clamped amount, so across
                            // calls the total grows by exactly what remaining lost, ignoring
                            // overflow.
                            b.WriteU32(c.GP + 5080u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 5080u, c.V0); }
                            // The clamp keeps the stored remaining value from going negative, and
                            // a zero value stops further updates through the nonzero test above.
                            if ((int)c.V1 < 0) {
                                c.V1 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                            }
                            b.WriteU32(c.GP + 6388u, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.GP + 6388u, c.V1); }
                        }
                    }
                }
                // A nonzero word at GP+5088 selects the entry loop. It also marks the method done
                // even when GP+6396 is nonzero and nothing is drawn, so the player loop and the
                // final views run only when GP+5088 is zero.
                c.V0 = b.ReadU32(c.GP + 5088u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5088u, c.V0); }
                if (c.V0 != 0u) {
                    c.V0 = b.ReadU32(c.GP + 6396u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 6396u, c.V0); }
                    if (c.V0 != 0u) {
                        c.V1 = 0x80110000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    } else {
                        c.V1 = 0x80110000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.V0 = b.ReadU32(c.V1 + 14824u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 14824u, c.V0); }
                        // A negative count word at 0x801139E8 skips the loop entirely. A count of
                        // 0 still runs one pass, because the loop tests its condition at the end.
                        if ((int)c.V0 < 0) {
                            c.S0 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                        } else {
                            c.S0 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            uint replayHigh = c.V0;
                            // S6 = 0x80120000 - 32028 = 0x801182E4, so S6+28 is 0x80118300, the
                            // word that selected the path at entry.
                            c.S6 = c.V0 - 32028u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 2, unchecked((short)(-32028)), c.S6, replayHigh); }
                            c.S3 = c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 3, c.S3); }
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            uint cdHigh = c.V0;
                            // S5 = 0x8011F364, so S5+4 reaches 0x8011F368, the same word compared
                            // with 576 elsewhere.
                            c.S5 = c.V0 - 3228u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 2, unchecked((short)(-3228)), c.S5, cdHigh); }
                            c.S1 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 16, c.S1); }
                            c.S4 = 0x80140000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(20, c.S4); }
                            uint viewHigh = c.S4;
                            // S4 = 0x80140000 - 5072 = 0x8013EC30 is the fixed base of a word
                            // array. S2 starts at the same address and advances by 4 each pass,
                            // while S1 holds the matching byte offset 4*index.
                            c.S4 = c.S4 - 5072u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, unchecked((short)(-5072)), c.S4, viewHigh); }
                            c.S2 = c.S4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 20, c.S2); }
                            // The loop runs for indices 0 through the count word at 0x801139E8,
                            // which is re-read after each pass, so callees that change it change
                            // the number of passes. S0 is the index, and S1–S6 hold loop state
                            // because the calling convention has callees preserve them.
                            do {
                                // Gives pending interrupts a chance to run on each pass of a loop
                                // whose length is set by memory.
                                Interrupts.Poll(c, m);
                                // Each entry's word from the array at 0x8013EC30 is passed to
                                // func_800BEDAC. The same word is passed to
                                // Draw_StopRenderingView__Fi at the end of the pass.
                                c.A0 = b.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2, c.A0); }
                                c.RA = 0x800D9DF8u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                func_800BEDAC(c, m);
                                c.A0 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                c.RA = 0x800D9E00u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                // Hud_GoTpage__Fi is called with 1 before the entry is built and
                                // with 0 after, so the builders in between run with the first
                                // setting.
                                Hud_GoTpage__Fi(c, m);
                                // Only on index 0: when the word at 0x8013E6D8 (the value the code
                                // names playerCount) is at least 2 and 0x80118300 is zero,
                                // Hud_BuildReplay__Fv is called once before that entry's other
                                // builders.
                                if (c.S0 == 0u) {
                                    c.V0 = 0x80140000u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    c.V0 = b.ReadU32(c.V0 - 6440u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6440u, c.V0); }
                                    uint playerCount = c.V0;
                                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)(2)), c.V0, playerCount); }
                                    if (c.V0 == 0u) {
                                        c.V0 = b.ReadU32(c.S6 + 28u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S6 + 28u, c.V0); }
                                        if (c.V0 == 0u) {
                                            c.RA = 0x800D9E38u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                            Hud_BuildReplay__Fv(c, m);
                                        }
                                    }
                                }
                                // Hud_BuildCdPlayer__Fii is called only on the pass whose index
                                // equals the count word, which is the last pass. Both branches
                                // leave V0 at the table base 0x801139E8.
                                c.V0 = b.ReadU32(c.S3 + 14824u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 14824u, c.V0); }
                                if (c.S0 != c.V0) {
                                    uint tableBase = c.S3;
                                    c.V0 = c.S3 + 14824u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, unchecked((short)(14824)), c.V0, tableBase); }
                                } else {
                                    uint tableBase = c.S3;
                                    c.V0 = c.S3 + 14824u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, unchecked((short)(14824)), c.V0, tableBase); }
                                    // A0 defaults to 1. It becomes 0 only when 0x8011F368 is below
                                    // 576 (signed) and the byte at 0x8013D930 is zero. A1 carries
                                    // the index.
                                    c.V0 = b.ReadU32(c.S5 + 4u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S5 + 4u, c.V0); }
                                    uint cdValue = c.V0;
                                    c.V0 = (uint)((int)c.V0 < 576 ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)(576)), c.V0, cdValue); }
                                    if (c.V0 == 0u) {
                                        c.A0 = 1u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                    } else {
                                        c.A0 = 1u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                        c.V0 = 0x80140000u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                        // Byte loads are not tracked, so tracking for V0 is
                                        // invalidated instead of recorded.
                                        c.V0 = b.ReadU8(c.V0 - 9936u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                        if (c.V0 == 0u) {
                                            c.A0 = 0u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                                        }
                                    }
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                                    c.RA = 0x800D9E7Cu;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    Hud_BuildCdPlayer__Fii(c, m);
                                    uint tableBaseAfter = c.S3;
                                    c.V0 = c.S3 + 14824u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, unchecked((short)(14824)), c.V0, tableBaseAfter); }
                                }
                                uint slotOffset = c.S1;
                                uint slotTable = c.V0;
                                c.V0 = slotOffset + slotTable;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, slotOffset, slotTable); }
                                // Reads the per-entry word at 0x801139E8 + 28 + 4*index, the same
                                // words the single-view path may clear for indices 0 and 1. A
                                // nonzero value triggers func_800D2B5C and
                                // Hud_BuildNumbers0__Fi(index).
                                c.V0 = b.ReadU32(c.V0 + 28u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 28u, c.V0); }
                                if (c.V0 != 0u) {
                                    c.RA = 0x800D9E9Cu;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    func_800D2B5C(c, m);
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                    c.RA = 0x800D9EA4u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    Hud_BuildNumbers0__Fi(c, m);
                                }
                                c.A0 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                                c.RA = 0x800D9EACu;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Hud_GoTpage__Fi(c, m);
                                uint viewOffset = c.S1;
                                uint viewTable = c.S4;
                                // The address is computed from S1 before the increment, so it
                                // points at the same slot S2 read at the start of the pass. Both
                                // S1 and S2 then step by 4 for the next pass.
                                c.V0 = viewOffset + viewTable;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 20, c.V0, viewOffset, viewTable); }
                                uint offsetBefore = c.S1;
                                c.S1 = c.S1 + 4u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(4)), c.S1, offsetBefore); }
                                c.A0 = b.ReadU32(c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0, c.A0); }
                                uint viewPtrBefore = c.S2;
                                c.S2 = c.S2 + 4u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)(4)), c.S2, viewPtrBefore); }
                                c.RA = 0x800D9EC0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Draw_StopRenderingView__Fi(c, m);
                                c.V0 = b.ReadU32(c.S3 + 14824u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 14824u, c.V0); }
                                uint indexBefore = c.S0;
                                c.S0 = c.S0 + 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(1)), c.S0, indexBefore); }
                                uint lastIndex = c.V0;
                                uint nextIndex = c.S0;
                                // The loop continues while count >= index+1. For example, a count
                                // of 1 runs indices 0 and 1 and stops when S0 reaches 2.
                                c.V0 = (uint)((int)lastIndex < (int)nextIndex ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 16, c.V0, lastIndex, nextIndex); }
                            } while (c.V0 == 0u);
                        }
                        // Set whenever GP+5088 was nonzero, whether or not the loop ran.
                        done = true;
                    }
                }
                if (!done) {
                    // The stats update runs only when GP+5068 is nonzero and the word at
                    // 0x8013E6D8 is below 2. In all other cases S0 stays 0 for the player loop.
                    c.V0 = b.ReadU32(c.GP + 5068u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5068u, c.V0); }
                    if (c.V0 == 0u) {
                        c.S0 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                    } else {
                        c.S0 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                        c.V0 = 0x80140000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 - 6440u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6440u, c.V0); }
                        uint playerCount = c.V0;
                        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)(2)), c.V0, playerCount); }
                        if (c.V0 == 0u) {
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        } else {
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            // Like the single-view path, this copies the GP+5132 word to
                            // 0x80118234 and passes it to func_800BEDAC.
                            c.A0 = b.ReadU32(c.GP + 5132u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 5132u, c.A0); }
                            // The halfword at GP+5096 is loaded into S0 before the call, so it
                            // survives that call under the calling convention.
                            c.S0 = b.ReadU16(c.GP + 5096u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(16, c.GP + 5096u, c.S0); }
                            b.WriteU32(c.V0 - 32204u, c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 - 32204u, c.A0); }
                            c.RA = 0x800D9F14u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_800BEDAC(c, m);
                            uint halfBefore = c.S0;
                            // Shifting left 16 and then arithmetically right 16 sign-extends the
                            // unsigned halfword. For example, 0x0003 stays 3 and 0xFFFF becomes
                            // -1.
                            c.S0 = c.S0 << 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 16, c.S0, halfBefore); }
                            uint shifted = c.S0;
                            c.S0 = (uint)((int)c.S0 >> 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 16, c.S0, shifted); }
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                            uint statIndex = c.A0;
                            // The index times 4 selects a word in the array at 0x80140000 - 5000 =
                            // 0x8013EC78. Index 3 reaches 0x8013EC84, and -1 reaches 0x8013EC74.
                            c.V1 = c.A0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, statIndex); }
                            c.V0 = 0x80140000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            uint counterHigh = c.V0;
                            c.V0 = c.V0 - 5000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-5000)), c.V0, counterHigh); }
                            uint counterOffset = c.V1;
                            uint counterBase = c.V0;
                            c.V1 = counterOffset + counterBase;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, counterOffset, counterBase); }
                            c.V0 = b.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                            uint counterBefore = c.V0;
                            // The selected word is incremented in place before Hud_BTCStats__Fsb
                            // receives the same index in A0 and 0 in A1.
                            c.V0 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, counterBefore); }
                            b.WriteU32(c.V1, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
                            c.RA = 0x800D9F44u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Hud_BTCStats__Fsb(c, m);
                            c.A0 = b.ReadU32(c.GP + 5132u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 5132u, c.A0); }
                            // S0 is cleared so the player loop below starts at player 0 on this
                            // path as well.
                            c.S0 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                            c.RA = 0x800D9F50u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Draw_StopRenderingView__Fi(c, m);
                        }
                    }
                    // S2 = 0x80140000 - 5224 = 0x8013EB98 points at one stored byte per player and
                    // advances by 1 each pass, in step with S0.
                    c.S2 = 0x80140000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(18, c.S2); }
                    uint frameHigh = c.S2;
                    c.S2 = c.S2 - 5224u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)(-5224)), c.S2, frameHigh); }
                    // Runs exactly two passes, for players 0 and 1, since S0 starts at 0 on every
                    // path into it and the exit test is S0 < 2.
                    while (true) {
                        Interrupts.Poll(c, m);
                        uint player = c.S0;
                        c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)(2)), c.V0, player); }
                        if (c.V0 == 0u) {
                            // V0 is set to 0x80120000 just before the exit, because the read after
                            // the loop depends on it to reach 0x8011F368.
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            break;
                        }
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        c.RA = 0x800D9F6Cu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // The result in V0 is kept in S1 as the player's current mode. It is
                        // compared with the stored byte at S2 and may be written back there.
                        Input_WingCommandMode__Fi(c, m);
                        c.V1 = b.ReadU8(c.S2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                        bool resetFrame = false;
                        bool compare = true;
                        // When the stored byte equals the mode and GP+5068 is nonzero, the frame
                        // is reset at once. In every other case the timer comparison below
                        // decides.
                        if (c.V1 != c.S1) {
                            uint playerIndex = c.S0;
                            c.V1 = c.S0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 2, c.V1, playerIndex); }
                        } else {
                            uint playerIndex = c.S0;
                            c.V1 = c.S0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 2, c.V1, playerIndex); }
                            c.V0 = b.ReadU32(c.GP + 5068u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5068u, c.V0); }
                            if (c.V0 != 0u) {
                                resetFrame = true;
                                compare = false;
                            }
                        }
                        if (compare) {
                            // 0x80140000 - 5216 is 0x8013EBA0, and the word at 0x8013EBA0 +
                            // 4*player is the value the code names modeUntil. Nothing changes for
                            // this player unless modeUntil is below now (signed).
                            c.V0 = 0x80140000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            uint timeHigh = c.V0;
                            c.V0 = c.V0 - 5216u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-5216)), c.V0, timeHigh); }
                            uint timeOffset = c.V1;
                            uint timeBase = c.V0;
                            c.V1 = timeOffset + timeBase;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, timeOffset, timeBase); }
                            c.A0 = 0x80140000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            c.A0 = b.ReadU32(c.A0 - 4212u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 4212u, c.A0); }
                            c.V0 = b.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                            uint modeUntil = c.V0;
                            uint now = c.A0;
                            c.V0 = (uint)((int)modeUntil < (int)now ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, modeUntil, now); }
                            if (c.V0 != 0u) {
                                // The mode has changed since the stored byte was written. With two
                                // or more players the frame is reset. With fewer, and GP+5068
                                // zero, Hud_InitMapFrame__Fii(player, mode) is called and the mode
                                // is stored.
                                c.V0 = b.ReadU8(c.S2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                bool checkPlayers = true;
                                if (c.V0 != c.S1) {
                                    c.V0 = 0x80140000u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    c.V0 = b.ReadU32(c.V0 - 6440u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6440u, c.V0); }
                                    uint players = c.V0;
                                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)(2)), c.V0, players); }
                                    if (c.V0 == 0u) {
                                        resetFrame = true;
                                        checkPlayers = false;
                                    } else {
                                        c.V0 = b.ReadU32(c.GP + 5068u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5068u, c.V0); }
                                        if (c.V0 != 0u) {
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                        } else {
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                            c.A1 = c.S1;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                                            c.RA = 0x800D9FF4u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                            Hud_InitMapFrame__Fii(c, m);
                                            // Only the low 8 bits of the mode are stored, while
                                            // the comparison above uses the full S1 value.
                                            b.WriteU8(c.S2, (byte)c.S1);
                                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2, c.S1); }
                                        }
                                    }
                                }
                                // After the mode handling, or when the mode is unchanged, the
                                // frame is reset exactly when the word at 0x8013E6D8 is re-read as
                                // 2 or more.
                                if (checkPlayers) {
                                    c.V0 = 0x80140000u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    c.V0 = b.ReadU32(c.V0 - 6440u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6440u, c.V0); }
                                    uint playersNow = c.V0;
                                    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)(2)), c.V0, playersNow); }
                                    resetFrame = c.V0 == 0u;
                                }
                            }
                        }
                        // A reset clears the stored byte to 0 before calling
                        // Hud_InitMapFrame__Fii(player, 0), so a later nonzero mode counts as a
                        // change.
                        if (resetFrame) {
                            b.WriteU8(c.S2, (byte)0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2, 0u); }
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                            c.RA = 0x800DA020u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Hud_InitMapFrame__Fii(c, m);
                        }
                        uint framePtrBefore = c.S2;
                        c.S2 = c.S2 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)(1)), c.S2, framePtrBefore); }
                        uint playerBefore = c.S0;
                        c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(1)), c.S0, playerBefore); }
                    }
                    // Reads 0x8011F368 through the V0 value left at the loop exit. The GP+6420
                    // word is cleared whether or not the countdown is drawn.
                    c.V0 = b.ReadU32(c.V0 - 3224u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3224u, c.V0); }
                    b.WriteU32(c.GP + 6420u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 6420u, 0u); }
                    uint countdownValue = c.V0;
                    // Hud_Render321Go__Fv runs only when this word is below 576 (signed), the byte
                    // at 0x8013D930 is nonzero and GP+5088 reads zero, the same three values that
                    // gate A0 = 0 for Hud_BuildCdPlayer__Fii.
                    c.V0 = (uint)((int)c.V0 < 576 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)(576)), c.V0, countdownValue); }
                    if (c.V0 != 0u) {
                        c.V0 = 0x80140000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = b.ReadU8(c.V0 - 9936u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        if (c.V0 != 0u) {
                            c.V0 = b.ReadU32(c.GP + 5088u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5088u, c.V0); }
                            if (c.V0 == 0u) {
                                c.RA = 0x800DA06Cu;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Hud_Render321Go__Fv(c, m);
                            }
                        }
                    }
                    // The HUD, map and tac views are always drawn in this order on this path,
                    // after the per-player frames and the optional countdown.
                    c.RA = 0x800DA074u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Hud_RenderHudView__Fv(c, m);
                    c.RA = 0x800DA07Cu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Hud_RenderMapView__Fv(c, m);
                    c.RA = 0x800DA084u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Hud_RenderTacView__Fv(c, m);
                }
            }
            // The epilogue restores RA and S6..S0 from the offsets saved at entry. Callers
            // therefore see their own preserved registers, even though the loops used S0–S6 for
            // their state.
            c.RA = b.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44u, c.RA); }
            c.S6 = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 40u, c.S6); }
            c.S5 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36u, c.S5); }
            c.S4 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
            c.S3 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
            c.S2 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            uint spOnExit = c.SP;
            // Releases the 48-byte frame, returning SP to its value on entry with unchecked wrap.
            c.SP = unchecked(c.SP + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(48)), c.SP, spOnExit); }
        }
    }
}
