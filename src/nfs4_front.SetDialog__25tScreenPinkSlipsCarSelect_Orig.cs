/*
 * Updates a dialog object embedded 928 bytes into the object passed in A0. It picks a text for the
 * dialog, shows or hides it, and manages two words at offsets 1088 and 1092 of that object. The
 * code runs on an emulated MIPS CPU context: arguments and results pass through CpuContext
 * registers, memory goes through PSMemory, and each register or memory step is repeated into
 * PgxpCpu while Pgxp.CpuTracking is on. A global byte becomes index S0 into a word array at
 * 0x80050000 + 9412, and that array entry (0..8) selects a code address from a table at 0x80010000
 * + 6880, which is matched to one of the labelled cases. The cases fetch text through
 * TextSys_Word__Fi (one also formats a player name with sprintf), store it at dialog offset 144,
 * and call Display__11tDialogBase or Hide__11tDialogBase. Every path except the unmatched-table
 * fallback ends at L14, which restores the saved registers and the 32-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Takes the object address in A0. S0, S1, S2 and RA are saved in the frame and reloaded at
        /// L14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDialog__25tScreenPinkSlipsCarSelect_Orig(CpuContext c, IMemory m)
        {
            // The reads and writes below need PSMemory, so the cast throws if m is another IMemory
            // implementation.
            PSMemory b = (PSMemory)m;
            // 0x80050000 is the upper half of a global address. The word at +6568 is a pointer,
            // called G here; its byte at +556 becomes S0, and case L1 reads its words from +560
            // on.
            c.V0 = 2147811328u;
            // Each Pgxp.CpuTracking block repeats the step just taken into PgxpCpu, using MIPS
            // register numbers (2 = V0, 3 = V1, 4 = A0, 16-18 = S0-S2, 29 = SP, 31 = RA). These
            // blocks are given values but not the context, so they do not change the registers
            // shown here.
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = b.ReadU32(c.V0 + 6568u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.V0 + 6568u, c.V0);
            }
            // Opens a 32-byte frame with S0 at +16, S1 at +20, S2 at +24 and RA at +28. L14
            // reloads the registers from the same slots.
            uint s = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(29, 29, -32, c.SP, s);
            }
            b.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            // S2 holds the object address for the whole method, because A0 is reused as the
            // argument of every call.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(18, 4, c.S2);
            }
            b.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            }
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // S0 is a single byte (0..255). It is used as an array index, as an offset added to
            // text ids and, through 1 - S0, as the other index: S0 = 0 gives 1, and S0 = 1 gives
            // 0.
            c.S0 = b.ReadU8(c.V0 + 556u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Invalidate(16);
            }
            // Leaves V1 at 60 when S0 is nonzero and at -60 (4294967236 as uint) when S0 is 0.
            // Both branches load 60 first, and the zero branch overwrites it.
            if (c.S0 != 0u)
            {
            c.V1 = 60u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(3, c.V1);
            }
            }
            else
            {
            c.V1 = 60u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(3, c.V1);
            }
            c.V1 = 4294967236u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(3, c.V1);
            }
            }
            // The dialog sub-object starts 928 bytes into the object, and every Hide or Display
            // call below receives this address.
            uint @as = c.S2;
            c.V0 = c.S2 + 928u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(2, 18, 928, c.V0, @as);
            }
            // Writes three halfwords into the dialog before any case runs: 0 at +124, the ±60
            // value at +126 (-60 is stored as 0xFFC4), and the low 16 bits of S0 at +100.
            b.WriteU16(c.V0 + 124u, (ushort)0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sh(0, c.V0 + 124u, 0u);
            }
            b.WriteU16(c.V0 + 126u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sh(3, c.V0 + 126u, c.V1);
            }
            b.WriteU16(c.V0 + 100u, (ushort)c.S0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sh(16, c.V0 + 100u, c.S0);
            }
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(2, c.V0);
            }
            uint by = c.V0;
            // A0 keeps the base of the word array at 0x80050000 + 9412 for the indexed reads
            // below, while V1 reads its element 0.
            c.A0 = c.V0 + 9412u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 2, 9412, c.A0, by);
            }
            c.V1 = b.ReadU32(c.V0 + 9412u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(3, c.V0 + 9412u, c.V1);
            }
            c.V0 = 6u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(2, c.V0);
            }
            // When element 0 is 6, the S0 == 1 shortcut is skipped. Otherwise S0 == 1 jumps
            // straight to L0 and hides the dialog.
            if (c.V1 == c.V0)
            {
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(2, c.V0);
            }
            }
            else
            {
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(2, c.V0);
            }
            if (c.S0 == c.V0)
            {
            goto L0;
            }
            }
            // A nonzero word at object +1096 also ends in a hide. The then-branch only computes S0
            // << 2 and falls through past the whole else-branch into L0.
            c.V0 = b.ReadU32(c.S2 + 1096u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.S2 + 1096u, c.V0);
            }
            uint @do, @if, @in, @is, on, @or, acc, @add, @and, cue;
            if (c.V0 != 0u)
            {
            @do = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sll(2, 16, 2, c.V0, @do);
            }
            }
            else
            {
            @if = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sll(2, 16, 2, c.V0, @if);
            }
            @in = c.V0;
            @is = c.A0;
            // V1 = base + S0 * 4 addresses element S0; for example, S0 = 1 reads base + 4.
            c.V1 = @in + @is;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Add(3, 2, 4, c.V1, @in, @is);
            }
            c.V0 = b.ReadU32(c.V1);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.V1, c.V0);
            }
            // A nonzero element clears the start word at object +1088 before the dispatch, so a
            // timed L3 call reloads it.
            if (c.V0 != 0u)
            {
            b.WriteU32(c.S2 + 1088u, 0u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.S2 + 1088u, 0u);
            }
            }
            c.V1 = b.ReadU32(c.V1);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(3, c.V1, c.V1);
            }
            on = c.V1;
            // The compare is unsigned, so any element of 9 or more, including values that are
            // negative as signed, skips the table and returns through L14.
            c.V0 = (uint)(c.V1 < 9u ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sltiu(2, 3, 9, c.V0, on);
            }
            if (c.V0 == 0u)
            {
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(2, c.V0);
            }
            goto L14;
            }
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(2, c.V0);
            }
            @or = c.V0;
            c.V0 = c.V0 + 6880u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(2, 2, 6880, c.V0, @or);
            }
            // The table entry lives at 0x80010000 + 6880 + element * 4, so element 3 reads +6892.
            // The fetched word is a code address, not data.
            acc = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sll(3, 3, 2, c.V1, acc);
            }
            @add = c.V1;
            @and = c.V0;
            c.V1 = @add + @and;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Add(3, 3, 2, c.V1, @add, @and);
            }
            c.V0 = b.ReadU32(c.V1);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.V1, c.V0);
            }
            // The fetched address is compared against the nine known case addresses, using a
            // two-level split on its value, and a match jumps to that case's label.
            cue = c.V0;
            if (cue <= 2147743928u)
            {
            if (cue <= 2147743608u)
            {
            if (cue == 2147743592u)
            {
            goto L0;
            }
            if (cue == 2147743608u)
            {
            goto L1;
            }
            }
            else
            {
            if (cue == 2147743752u)
            {
            goto L3;
            }
            if (cue == 2147743928u)
            {
            goto L4;
            }
            }
            }
            else if (cue <= 2147743944u)
            {
            if (cue == 2147743936u)
            {
            goto L5;
            }
            if (cue == 2147743944u)
            {
            goto L6;
            }
            }
            else
            {
            if (cue == 2147743984u)
            {
            goto L8;
            }
            if (cue == 2147743992u)
            {
            goto L9;
            }
            if (cue == 2147744000u)
            {
            goto L10;
            }
            }
            // An address that matches no label is passed to Dispatcher.Call with the CPU context,
            // and the method returns right after that call without going through L14.
            Dispatcher.Call(c, m, c.V0);
            return;
            }
            // L0 hides the dialog and returns without touching the words at +1088 or +1092.
            L0:;
            uint dir = c.S2;
            c.A0 = c.S2 + 928u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 18, 928, c.A0, dir);
            }
            // RA is set to the resume address before each call, so a callee sees it as it would on
            // the emulated CPU.
            c.RA = 2147743600u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            Hide__11tDialogBase(c, m);
            goto L14;
            // L1 reads the word at G + 560 + S0 * 4. If that word is nonzero, the formatted
            // message at 397 is shown directly.
            L1:;
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = b.ReadU32(c.V0 + 6568u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.V0 + 6568u, c.V0);
            }
            uint emm = c.S0;
            c.V1 = c.S0 << 2;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sll(3, 16, 2, c.V1, emm);
            }
            uint emn = c.V0;
            uint emo = c.V1;
            c.V0 = emn + emo;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Add(2, 2, 3, c.V0, emn, emo);
            }
            c.V0 = b.ReadU32(c.V0 + 560u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.V0 + 560u, c.V0);
            }
            uint emp, emq, emr, ems, emt, emu;
            if (c.V0 != 0u)
            {
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(3, c.V1);
            }
            }
            else
            {
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(3, c.V1);
            }
            // When that word is 0, array element 1 - S0 is checked (S0 = 0 reads base + 4, S0 = 1
            // reads base + 0). A value of 6 sends control to L2 instead.
            emp = c.V1;
            c.V1 = c.V1 + 9412u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(3, 3, 9412, c.V1, emp);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(2, c.V0);
            }
            emq = c.V0;
            emr = c.S0;
            c.V0 = emq - emr;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sub(2, 2, 16, c.V0, emq, emr);
            }
            ems = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sll(2, 2, 2, c.V0, ems);
            }
            emt = c.V0;
            emu = c.V1;
            c.V0 = emt + emu;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Add(2, 2, 3, c.V0, emt, emu);
            }
            c.V1 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(3, c.V0, c.V1);
            }
            c.V0 = 6u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 == c.V0)
            {
            goto L2;
            }
            }
            // Fetches text id 681 into V0, then copies it to S1 as the sprintf format, since the
            // next call overwrites V0.
            c.A0 = 681u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(4, c.A0);
            }
            c.RA = 2147743684u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = 1u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(4, c.A0);
            }
            // PlayerName__Fi receives the other index, 1 - S0, and returns in V0 the value that
            // sprintf uses as its argument.
            uint emv = c.A0;
            uint emw = c.S0;
            c.A0 = emv - emw;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sub(4, 4, 16, c.A0, emv, emw);
            }
            c.S1 = c.V0;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(17, 2, c.S1);
            }
            c.RA = 2147743700u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            PlayerName__Fi(c, m);
            // S0 now holds a fixed buffer at 0x80050000 + 12520. sprintf writes into it with
            // format S1 and argument V0, and the buffer address is then stored at dialog +144, so
            // Display shows the formatted string.
            c.S0 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(16, c.S0);
            }
            uint emx = c.S0;
            c.S0 = c.S0 + 12520u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(16, 16, 12520, c.S0, emx);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(5, 17, c.A1);
            }
            c.A2 = c.V0;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(6, 2, c.A2);
            }
            c.RA = 2147743724u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.sprintf(c, m);
            uint emy = c.S2;
            c.A0 = c.S2 + 928u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 18, 928, c.A0, emy);
            }
            b.WriteU32(c.A0 + 144u, c.S0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(16, c.A0 + 144u, c.S0);
            }
            goto L12;
            // L2 hides the dialog and clears +1088; L13 then clears +1092, which resets both
            // words.
            L2:;
            uint emz = c.S2;
            c.A0 = c.S2 + 928u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 18, 928, c.A0, emz);
            }
            c.RA = 2147743744u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            Hide__11tDialogBase(c, m);
            b.WriteU32(c.S2 + 1088u, 0u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.S2 + 1088u, 0u);
            }
            goto L13;
            // L3 is a two-phase timed case keyed on the flag at +1092. While the flag is 0, the
            // message is displayed on every call; once the flag is set, the code only waits and
            // then clears both words.
            L3:;
            c.V0 = b.ReadU32(c.S2 + 1092u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.S2 + 1092u, c.V0);
            }
            uint ena, enb, enc, end, ene, enf, eng;
            if (c.V0 == 0u)
            {
            c.V0 = b.ReadU32(c.S2 + 1088u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.S2 + 1088u, c.V0);
            }
            // If +1088 is 0, it is first loaded with the global word at 0x80100000 - 4212, so the
            // elapsed value below is 0 on that call.
            if (c.V0 != 0u)
            {
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(2, c.V0);
            }
            }
            else
            {
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = b.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
            }
            b.WriteU32(c.S2 + 1088u, c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(2, c.S2 + 1088u, c.V0);
            }
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(2, c.V0);
            }
            }
            c.V0 = b.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
            }
            c.V1 = b.ReadU32(c.S2 + 1088u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(3, c.S2 + 1088u, c.V1);
            }
            ena = c.V0;
            enb = c.V1;
            // Elapsed is the current global word minus the start value at +1088, compared as
            // signed. For example, start 1000 and current 1500 give 500, which is below 800, so
            // text id S0 + 684 is chosen; from 800 on, the id is S0 + 682.
            c.V0 = ena - enb;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sub(2, 2, 3, c.V0, ena, enb);
            }
            enc = c.V0;
            c.V0 = (uint)((int)c.V0 < 800 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Slti(2, 2, 800, c.V0, enc);
            }
            if (c.V0 != 0u)
            {
            end = c.S0;
            c.A0 = c.S0 + 684u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 16, 684, c.A0, end);
            }
            }
            else
            {
            ene = c.S0;
            c.A0 = c.S0 + 684u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 16, 684, c.A0, ene);
            }
            enf = c.S0;
            c.A0 = c.S0 + 682u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 16, 682, c.A0, enf);
            }
            }
            // S0 is reused for the dialog address because it keeps its value across the
            // TextSys_Word__Fi call. The returned text goes to dialog +144 before Display, and the
            // words at +1088 and +1092 are left as they are.
            eng = c.S2;
            c.S0 = c.S2 + 928u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(16, 18, 928, c.S0, eng);
            }
            c.RA = 2147743840u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            b.WriteU32(c.S0 + 144u, c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2147743852u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            Display__11tDialogBase(c, m);
            goto L14;
            }
            // With the flag set, the same start-word load happens, and the method returns via L14
            // while elapsed is below 901. For example, start 1000 with current 1900 gives 900 and
            // keeps waiting, while current 1901 gives 901 and falls through.
            c.V0 = b.ReadU32(c.S2 + 1088u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.S2 + 1088u, c.V0);
            }
            if (c.V0 != 0u)
            {
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(2, c.V0);
            }
            }
            else
            {
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = b.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
            }
            b.WriteU32(c.S2 + 1088u, c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(2, c.S2 + 1088u, c.V0);
            }
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lui(2, c.V0);
            }
            }
            c.V0 = b.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
            }
            c.V1 = b.ReadU32(c.S2 + 1088u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(3, c.S2 + 1088u, c.V1);
            }
            uint enh = c.V0;
            uint eni = c.V1;
            c.V0 = enh - eni;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sub(2, 2, 3, c.V0, enh, eni);
            }
            uint enj = c.V0;
            c.V0 = (uint)((int)c.V0 < 901 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Slti(2, 2, 901, c.V0, enj);
            }
            if (c.V0 != 0u)
            {
            goto L14;
            }
            // After the wait, +1088 is cleared here and +1092 at L13, so the next L3 call is back
            // in the display phase.
            b.WriteU32(c.S2 + 1088u, 0u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.S2 + 1088u, 0u);
            }
            goto L13;
            // L4, L5 and L6 differ only in the offset added to S0 for the text id (688, 690 and
            // 686), and all three continue at L7.
            L4:;
            uint enk = c.S0;
            c.A0 = c.S0 + 688u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 16, 688, c.A0, enk);
            }
            goto L7;
            L5:;
            uint enl = c.S0;
            c.A0 = c.S0 + 690u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 16, 690, c.A0, enl);
            }
            goto L7;
            L6:;
            uint enm = c.S0;
            c.A0 = c.S0 + 686u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 16, 686, c.A0, enm);
            }
            // L7 displays the text, then sets +1092 to 1 and clears +1088, so the next L3 call
            // takes the waiting phase with a fresh start value.
            L7:;
            uint enn = c.S2;
            c.S0 = c.S2 + 928u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(16, 18, 928, c.S0, enn);
            }
            c.RA = 2147743956u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(4, 16, c.A0);
            }
            b.WriteU32(c.A0 + 144u, c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(2, c.A0 + 144u, c.V0);
            }
            c.RA = 2147743968u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            Display__11tDialogBase(c, m);
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S2 + 1092u, c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(2, c.S2 + 1092u, c.V0);
            }
            b.WriteU32(c.S2 + 1088u, 0u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.S2 + 1088u, 0u);
            }
            goto L14;
            // L8, L9 and L10 choose text ids S0 + 814, S0 + 816 and S0 + 641, and all three
            // continue at L11.
            L8:;
            uint eno = c.S0;
            c.A0 = c.S0 + 814u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 16, 814, c.A0, eno);
            }
            goto L11;
            L9:;
            uint enp = c.S0;
            c.A0 = c.S0 + 816u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 16, 816, c.A0, enp);
            }
            goto L11;
            L10:;
            uint enq = c.S0;
            c.A0 = c.S0 + 641u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(4, 16, 641, c.A0, enq);
            }
            // L11 stores the text at dialog +144, and A0 still holds the dialog address for
            // Display at L12.
            L11:;
            uint enr = c.S2;
            c.S0 = c.S2 + 928u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(16, 18, 928, c.S0, enr);
            }
            c.RA = 2147744012u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Move(4, 16, c.A0);
            }
            b.WriteU32(c.A0 + 144u, c.V0);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(2, c.A0 + 144u, c.V0);
            }
            // The sprintf path of L1 also reaches L12, with A0 already holding the dialog address.
            L12:;
            c.RA = 2147744028u;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Const(31, c.RA);
            }
            Display__11tDialogBase(c, m);
            // After L12's Display, both +1088 and +1092 are cleared, so no timed phase stays
            // pending.
            b.WriteU32(c.S2 + 1088u, 0u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.S2 + 1088u, 0u);
            }
            L13:;
            b.WriteU32(c.S2 + 1092u, 0u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Sw(0, c.S2 + 1092u, 0u);
            }
            // This epilogue reloads RA, S2, S1 and S0 from the slots the prologue used and
            // releases the 32-byte frame.
            L14:;
            c.RA = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            }
            c.S2 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint ens = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking)
            {
            PgxpCpu.Addi(29, 29, 32, c.SP, ens);
            }
        }
    }
}
