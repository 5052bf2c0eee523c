/*
 * Draws one frame of a tournament-select screen's video wall as a MIPS-style routine. It works on
 * CpuContext registers and an 80-byte stack frame in PSMemory, with S2 holding the screen object
 * pointer from A0 for the whole call. It draws the background and a set of translucent squares.
 * Then, from the ticks elapsed since a start value stored in the screen, it switches up to four TV
 * entries on or off, one more every four ticks, in the order given by a fixed byte table. After
 * that it draws two more squares, every TV, and a scaled shape whose first argument is derived
 * from a global counter modulo 32. When Pgxp.CpuTracking is set, each register or memory step is
 * mirrored to PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)] // 80byte stack frame
    public static void DrawVideoWall__18tScreenTournSelect_Orig(CpuContext c, IMemory m) {
        // The cast assumes the caller passes a PSMemory; any other IMemory makes it throw
        // InvalidCastException.
        PSMemory mem = (PSMemory)m;

        // Prologue: the frame holds saved registers at SP+56..76, outgoing stack arguments at
        // SP+16..24 and a local area starting at SP+32.
        uint oldSp = c.SP;
        c.SP = c.SP - 80u;
        // The PGXP mirror calls use MIPS register numbers, for example 29 for SP, 31 for RA, 4 to
        // 7 for A0 to A3, 16 to 20 for S0 to S4, and 2 and 3 for V0 and V1.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, oldSp);
        mem.WriteU32(c.SP + 64u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
        // S2 is callee-saved, so the screen pointer survives every call below and serves as the
        // base for all screen+offset accesses. A0 itself is left unchanged as the first argument
        // to DrawBackgroundImage.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 34u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        mem.WriteU32(c.SP + 60u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
        c.S1 = 244u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        mem.WriteU32(c.SP + 76u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76u, c.RA);
        mem.WriteU32(c.SP + 72u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72u, c.S4);
        mem.WriteU32(c.SP + 68u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
        mem.WriteU32(c.SP + 56u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
        // The word at screen+40 goes to SP+52, which lies 20 bytes into the area at SP+32 whose
        // address is later passed to ScaleShapeExtended.
        c.V0 = mem.ReadU32(c.S2 + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 40u, c.V0);
        c.S3 = 97u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        mem.WriteU32(c.SP + 52u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52u, c.V0);
        // SP+16 is the fifth argument slot, so DrawBackgroundImage receives 0 there. A3 carries
        // the word at screen+0.
        mem.WriteU32(c.SP + 16u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
        c.A3 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2, c.A3);
        c.S0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        // RA is loaded with the address just after this call site, so the callee sees the same
        // link value a real jal would give. The caller's RA saved at SP+76 is restored in the
        // epilogue.
        c.RA = 2147745764u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        DrawBackgroundImage__7tScreeniiP18tTexture_ShapeInfoi(c, m);

        // Only the upper half is loaded here. The OR at the top of the loop completes 0x202020,
        // and the upper half is reloaded before each repeat because A0 is not preserved across the
        // call.
        c.A0 = 2097152u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // S1 takes the values 244, 324, 404 and 484, so there are four draws. At 564 the signed
        // test against 485 fails.
        while (true) {
            // Each loop iteration polls interrupts so pending ones are serviced while the routine
            // keeps looping.
            Interrupts.Poll(c, m);
            uint colorA0 = c.A0;
            c.A0 = c.A0 | 8224u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 8224, c.A0, colorA0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 41u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // The fifth and sixth arguments go on the stack: 97 from S3 and 1 from S0. Both are
            // callee-saved, so they keep these values across the calls.
            mem.WriteU32(c.SP + 16u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16u, c.S3);
            mem.WriteU32(c.SP + 20u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20u, c.S0);
            c.RA = 2147745796u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            PSXDrawTransSquare__Fiiiiis(c, m);

            uint oldX = c.S1;
            c.S1 = c.S1 + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 80, c.S1, oldX);
            uint nextX = c.S1;
            c.V0 = ((int)c.S1 < 485) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 485, c.V0, nextX);
            if (c.V0 == 0u) break;
            c.A0 = 2097152u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        c.A0 = 2097152u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.S1 = 89u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.S0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        c.A0 = 1310720u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // S1 starts at 89 and steps by 48 against the limit 137. The second value, 137, fails the
        // test, so this loop makes exactly one draw, at 89.
        while (true) {
            Interrupts.Poll(c, m);
            uint colorA0 = c.A0;
            // Completes the packed first argument 0x141414 from the upper half loaded above.
            c.A0 = c.A0 | 5140u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 5140, c.A0, colorA0);
            c.A1 = 165u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.A3 = 321u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            mem.WriteU32(c.SP + 20u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20u, c.S0);
            c.RA = 2147745852u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            PSXDrawTransSquare__Fiiiiis(c, m);

            uint oldY = c.S1;
            c.S1 = c.S1 + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 48, c.S1, oldY);
            uint nextY = c.S1;
            c.V0 = ((int)c.S1 < 137) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 137, c.V0, nextY);
            if (c.V0 == 0u) break;
            c.A0 = 1310720u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        c.A0 = 1310720u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147745876u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        // Sets blend mode 2 before the TV state pass. It is set to 2 again just before the TVs are
        // drawn.
        FeDraw_SetABRMode__Fi(c, m);

        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The word at a fixed global address minus the start value at screen+692 gives the elapsed
        // ticks, using unsigned wraparound.
        c.V0 = mem.ReadU32(c.V0 - 4212u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
        c.V1 = mem.ReadU32(c.S2 + 692u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 692u, c.V1);
        uint frameNow = c.V0;
        uint frameStart = c.V1;
        c.V0 = frameNow - frameStart;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, frameNow, frameStart);
        // The signed halfword at screen+696 picks the direction: a positive value takes the
        // turn-on branch, while zero or negative takes the turn-off branch below.
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 696u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 696u, c.V1);
        if ((int)c.V1 <= 0) {
            uint elapsed = c.V0;
            // The logical shift leaves S1 non-negative, so the <=0 test holds only when S1 is 0.
            // For example, 10 elapsed ticks give S1 = 2, so two table entries are processed.
            c.S1 = c.V0 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(17, 2, 2, c.S1, elapsed);
            if ((int)c.S1 <= 0) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            } else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint tableHigh = c.V0;
                // S4 is the base of a fixed byte table whose bytes are slot numbers for the
                // screen's TV entries.
                c.S4 = c.V0 + 9448u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 9448, c.S4, tableHigh);
                c.S3 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                uint firstIndex = c.S0;
                c.V0 = ((int)c.S0 < 4) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, firstIndex);
                // Processes index S0 from 0 while S0 < S1 and S0 < 4. With S1 = 25, indices 0 to 3
                // run, and the loop leaves at the top once S0 < 4 yields 0.
                while (true) {
                    Interrupts.Poll(c, m);
                    if (c.V0 == 0u) {
                        uint lastIndex = c.S0;
                        uint lastTable = c.S4;
                        c.V0 = lastIndex + lastTable;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 20, c.V0, lastIndex, lastTable);
                        break;
                    }
                    uint index = c.S0;
                    uint table = c.S4;
                    c.V0 = index + table;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 20, c.V0, index, table);
                    c.V1 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint slot = c.V1;
                    // The slot is multiplied by 3 and then shifted left by 4, giving slot*48, the
                    // stride of the TV entries. For example, slot 2 gives offset 96, so its entry
                    // is at screen+588.
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, slot);
                    uint slotTwice = c.V0;
                    uint slotOnce = c.V1;
                    c.V0 = slotTwice + slotOnce;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, slotTwice, slotOnce);
                    uint slotTriple = c.V0;
                    c.A0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, slotTriple);
                    uint screen = c.S2;
                    uint offset = c.A0;
                    c.V0 = screen + offset;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 4, c.V0, screen, offset);
                    c.V0 = mem.ReadU32(c.V0 + 492u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 492u, c.V0);
                    // Only entries whose first word equals 1 (held in S3) are turned off. Any
                    // other value is left alone.
                    if (c.V0 == c.S3) {
                        uint tvOffset = c.A0;
                        c.A0 = c.A0 + 492u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 492, c.A0, tvOffset);
                        uint tvScreen = c.S2;
                        uint tvField = c.A0;
                        c.A0 = tvScreen + tvField;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, tvScreen, tvField);
                        c.RA = 2147746100u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                        TurnOffTV__FR9tTVConfig(c, m);
                    }
                    uint oldIndex = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, oldIndex);
                    uint count = c.S0;
                    uint limit = c.S1;
                    c.V0 = ((int)count < (int)limit) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 17, c.V0, count, limit);
                    if (c.V0 == 0u) {
                        uint doneIndex = c.S0;
                        c.V0 = ((int)c.S0 < 4) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, doneIndex);
                        break;
                    }
                    uint nextIndex = c.S0;
                    c.V0 = ((int)c.S0 < 4) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, nextIndex);
                }
            }
            uint steps = c.S1;
            // Once S1 reaches 4, meaning at least 16 elapsed ticks, the halfword at screen+696 is
            // set to 0. This happens only in the turn-off branch.
            c.V0 = ((int)c.S1 < 4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, steps);
            if (c.V0 == 0u) {
                mem.WriteU16(c.S2 + 696u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 696u, 0u);
            }
        } else {
            uint elapsed = c.V0;
            c.S1 = c.V0 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(17, 2, 2, c.S1, elapsed);
            // This branch mirrors the one above, except the table base lives in S3. S1 can only be
            // 0 or positive here because of the logical shift.
            if (c.S1 == 0u) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            } else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint tableHigh = c.V0;
                c.S3 = c.V0 + 9448u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 9448, c.S3, tableHigh);
                uint firstIndex = c.S0;
                c.V0 = ((int)c.S0 < 4) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, firstIndex);
                while (true) {
                    Interrupts.Poll(c, m);
                    if (c.V0 == 0u) {
                        uint lastIndex = c.S0;
                        uint lastTable = c.S3;
                        c.V0 = lastIndex + lastTable;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 19, c.V0, lastIndex, lastTable);
                        break;
                    }
                    uint index = c.S0;
                    uint table = c.S3;
                    c.V0 = index + table;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 19, c.V0, index, table);
                    c.V1 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint slot = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, slot);
                    uint slotTwice = c.V0;
                    uint slotOnce = c.V1;
                    c.V0 = slotTwice + slotOnce;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, slotTwice, slotOnce);
                    uint slotTriple = c.V0;
                    c.A0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, slotTriple);
                    uint screen = c.S2;
                    uint offset = c.A0;
                    c.V0 = screen + offset;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 4, c.V0, screen, offset);
                    c.V0 = mem.ReadU32(c.V0 + 492u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 492u, c.V0);
                    // Entries whose first word is 0 are turned on. In this branch the halfword at
                    // screen+696 is never cleared.
                    if (c.V0 == 0u) {
                        uint tvOffset = c.A0;
                        c.A0 = c.A0 + 492u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 492, c.A0, tvOffset);
                        uint tvScreen = c.S2;
                        uint tvField = c.A0;
                        c.A0 = tvScreen + tvField;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, tvScreen, tvField);
                        c.RA = 2147745992u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                        TurnOnTV__FR9tTVConfig(c, m);
                    }
                    uint oldIndex = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, oldIndex);
                    uint count = c.S0;
                    uint limit = c.S1;
                    c.V0 = ((int)count < (int)limit) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 17, c.V0, count, limit);
                    if (c.V0 == 0u) {
                        uint doneIndex = c.S0;
                        c.V0 = ((int)c.S0 < 4) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, doneIndex);
                        break;
                    }
                    uint nextIndex = c.S0;
                    c.V0 = ((int)c.S0 < 4) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, nextIndex);
                }
            }
        }

        // Builds the packed value 0x303030 for a square drawn with arguments 241, 142, 2, 74 and
        // 1.
        c.A0 = 3145728u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint frameColor = c.A0;
        c.A0 = c.A0 | 12336u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 12336, c.A0, frameColor);
        c.A1 = 241u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 142u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.V0 = 74u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.S0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        mem.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        mem.WriteU32(c.SP + 20u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20u, c.S0);
        c.RA = 2147746172u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        PSXDrawTransSquare__Fiiiiis(c, m);

        // A second square uses 0x202020 with arguments 165, 179, 152, 1 and 1. S0 still holds 1
        // from the previous setup.
        c.A0 = 2097152u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint panelColor = c.A0;
        c.A0 = c.A0 | 8224u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 8224, c.A0, panelColor);
        c.A1 = 165u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 179u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 152u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        mem.WriteU32(c.SP + 20u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20u, c.S0);
        c.RA = 2147746204u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        PSXDrawTransSquare__Fiiiiis(c, m);

        c.A0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147746212u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        FeDraw_SetABRMode__Fi(c, m);

        // S0 walks the offsets 492, 540, 588 and 636, the same entries that slot*48 addressed
        // above, while S1 counts four DrawTV calls.
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.S0 = 492u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        while (true) {
            Interrupts.Poll(c, m);
            uint tvScreen = c.S2;
            uint tvField = c.S0;
            c.A0 = tvScreen + tvField;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 16, c.A0, tvScreen, tvField);
            c.RA = 2147746228u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            DrawTV__FR9tTVConfig(c, m);

            uint oldTv = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, oldTv);
            uint nextTv = c.S1;
            c.V0 = ((int)c.S1 < 4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, nextTv);
            if (c.V0 == 0u) break;
            uint oldField = c.S0;
            c.S0 = c.S0 + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 48, c.S0, oldField);
        }
        uint lastField = c.S0;
        c.S0 = c.S0 + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 48, c.S0, lastField);
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4212u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
        uint frameValue = c.V0;
        // An arithmetic shift keeps the sign. For example, a counter of 1000 gives 62.
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, frameValue);
        // Adding 31 to a negative value before the shift by 5 makes the division round toward
        // zero. Together with the steps below, this yields the signed remainder modulo 32.
        if ((int)c.V0 >= 0) {
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        } else {
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            uint negativeFrame = c.V0;
            c.A0 = c.V0 + 31u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 31, c.A0, negativeFrame);
        }
        uint roundedFrame = c.A0;
        c.A0 = (uint)((int)c.A0 >> 5);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 5, c.A0, roundedFrame);
        uint frameQuotient = c.A0;
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, frameQuotient);
        uint frameTotal = c.V0;
        uint frameMultiple = c.A0;
        // Example: 62 >> 5 is 1, 1 << 5 is 32, and 62 - 32 leaves 30. For -5, adding 31 gives 26,
        // which shifts to 0, so the result stays -5.
        c.A0 = frameTotal - frameMultiple;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, frameTotal, frameMultiple);
        c.A1 = 1536u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 182u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 147u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // The address of the local area at SP+32 becomes the seventh argument, in slot SP+24. The
        // fifth and sixth arguments are both 0.
        uint shapeSp = c.SP;
        c.V0 = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 32, c.V0, shapeSp);
        mem.WriteU32(c.SP + 16u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
        mem.WriteU32(c.SP + 20u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
        mem.WriteU32(c.SP + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
        c.RA = 2147746316u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

        ScaleShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);

        // Epilogue: restores RA and S0 to S4 from the offsets used in the prologue, then releases
        // the 80-byte frame. The caller therefore sees its callee-saved registers unchanged.
        c.RA = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        uint restoreSp = c.SP;
        c.SP = c.SP + 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, restoreSp);
    }
}
