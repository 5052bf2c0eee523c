/*
 * Draws a wall of 36 extended shapes and four TV screens for the object passed in A0, working
 * directly on emulated CPU registers and memory; the object pointer stays in S2 for the whole
 * call. It first draws shapes 0 to 35. Then, if bit 0 of the halfword at object offset 58 is set,
 * it initialises four 48-byte TV records at offset 516 and sets a flag at offset 708 so that this
 * setup runs only once. Next it derives a count from a global word minus the word at offset 124,
 * divided by four. The signed byte at offset 128 decides whether the first table entries (at most
 * four) turn their TV on or off. Finally all four TVs are drawn, and S0 to S4 and RA, which were
 * spilled to a 56-byte stack frame on entry, are reloaded before return.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// tScreenPinkSlips::DrawVideoWall(signed int)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawVideoWall__16tScreenPinkSlips_Orig(CpuContext c, IMemory m) {
            // Every memory access in this method goes through the PSMemory cast, while m itself is
            // what gets passed on to Interrupts.Poll and to the callees.
            PSMemory b = (PSMemory)m;
            // Opens a 56-byte frame: offsets 16 to 24 hold the stack arguments for
            // DrawShapeExtended, and offsets 32 to 52 hold the saved registers. t keeps the old SP
            // so the tracker can see both the old and new values.
            var t = c.SP;
            c.SP = c.SP - 56U;
            // Each statement guarded by Pgxp.CpuTracking replays the preceding register or memory
            // operation into the PGXP tracker, using MIPS register numbers: 29 is SP, 16 to 20 are
            // S0 to S4, 31 is RA, and 4 to 7 are A0 to A3.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, t);
            // S2 is saved before it is overwritten with the object pointer, because callers expect
            // callee-saved registers to survive. Later object fields are addressed from S2, since
            // A0 is reused for callee arguments.
            b.WriteU32(c.SP + 40U, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40U, c.S2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            b.WriteU32(c.SP + 32U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32U, c.S0);
            // S0 is the shape index for the first loop, starting at 0.
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // RA must be saved because each call below overwrites it; it is reloaded just before
            // the frame is released.
            b.WriteU32(c.SP + 52U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52U, c.RA);
            b.WriteU32(c.SP + 48U, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48U, c.S4);
            b.WriteU32(c.SP + 44U, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44U, c.S3);
            b.WriteU32(c.SP + 36U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36U, c.S1);
            // The counter is shifted left by 16 here and at the bottom of each pass. The
            // arithmetic right shift at the top of the loop completes a sign extension, so
            // DrawShapeExtended receives the index as a signed 16-bit value.
            var Entry2U = c.S0;
            c.A0 = c.S0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 16, c.A0, Entry2U);
            while (true) {
                // Polls interrupts on every pass so pending ones are serviced while the loop runs;
                // every loop below does the same.
                Interrupts.Poll(c, m);
                var Entry3U = c.A0;
                c.A0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, Entry3U);
                // The second to fourth arguments are zero. The three zero words at SP+16, +20 and
                // +24 are the fifth to seventh arguments under the MIPS O32 convention, where the
                // first 16 bytes of the frame are reserved for A0 to A3.
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                c.A3 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
                b.WriteU32(c.SP + 16U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16U, 0U);
                b.WriteU32(c.SP + 20U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20U, 0U);
                b.WriteU32(c.SP + 24U, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24U, 0U);
                // RA is set to a fixed return address before each call, the value a MIPS jal would
                // leave there.
                c.RA = 2147718896U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                var Entry1U = c.S0;
                // Increments the index and truncates it to a signed 16-bit value before the bound
                // test. At index 35 the next value is 36, and 36 < 36 fails, so the loop ends
                // after exactly 36 calls covering shapes 0 to 35.
                c.V0 = c.S0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, Entry1U);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                var Entry6U = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, Entry6U);
                var Entry7U = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, Entry7U);
                var Entry8U = c.V0;
                c.V0 = ((int)c.V0 < 36)?1U:0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 36, c.V0, Entry8U);
                if (c.V0 == 0) break;
                var Entry9U = c.S0;
                c.A0 = c.S0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 16, c.A0, Entry9U);
            }
            var Entry10U = c.S0;
            c.A0 = c.S0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 16, c.A0, Entry10U);
            // Only bit 0 of this halfword is tested, so whether the read is sign- or zero-extended
            // makes no difference. When the bit is clear, TV setup is skipped entirely.
            c.V0 = b.ReadU16(c.S2 + 58U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 58U, c.V0);
            var Entry2R = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, Entry2R);
            // Every path out of this block leaves V0 holding the same upper address half. The load
            // after the block adds -4212 to it to reach a fixed global word.
            if (c.V0 == 0) {
                c.V0 = 2148794368U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148794368U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The word at offset 708 is a done flag. Once it is nonzero the four TVs count as
                // initialised, so InitTV is not called again while it stays set.
                c.V0 = b.ReadU32(c.S2 + 708U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 708U, c.V0);
                if (c.V0 != 0) {
                    c.V0 = 2148794368U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 2148794368U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // S0 now counts TV records 0 to 3.
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    var Entry5U = c.S0;
                    c.A2 = c.S0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 16, c.A2, Entry5U);
                    while (true) {
                        Interrupts.Poll(c, m);
                        var Entry8R1U = c.A2;
                        c.A2 = (uint)((int)c.A2 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, Entry8R1U);
                        var Entry7R1U = c.A2;
                        // Index times 48 is formed as ((i << 1) + i) << 4, and then 516 is added.
                        // So TV i's record starts at object offset 516 + 48i: 516, 564, 612 and
                        // 660. The four records end at 708, exactly where the done flag sits.
                        c.A0 = c.A2 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 1, c.A0, Entry7R1U);
                        var Entry6R1U = c.A0;
                        var Entry7R1NextPatchRegU = c.A2;
                        c.A0 = Entry6R1U + Entry7R1NextPatchRegU;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, Entry6R1U, Entry7R1NextPatchRegU);
                        var Entry7R1NextPatchReg0U = c.A0;
                        c.A0 = c.A0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, Entry7R1NextPatchReg0U);
                        var Entry4R = c.A0;
                        c.A0 = Entry4R + 516U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 516, c.A0, Entry4R);
                        // InitTV gets the record address in A0 and the word at object offset 40 in
                        // A1. A1 is reloaded on each pass because argument registers are not
                        // preserved across calls.
                        c.A1 = b.ReadU32(c.S2 + 40U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 40U, c.A1);
                        var Entry6R1Base = c.S2;
                        var Entry6R1Offset = c.A0;
                        c.A0 = Entry6R1Base + Entry6R1Offset;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, Entry6R1Base, Entry6R1Offset);
                        c.RA = 2147719000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        InitTV__FR9tTVConfigP18tTexture_ShapeInfos(c, m);
                        var Entry1R = c.S0;
                        // The loop ends once the incremented index reaches 4, after four InitTV
                        // calls.
                        c.V0 = c.S0 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, Entry1R);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        var Entry5R = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, Entry5R);
                        var Entry6R = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, Entry6R);
                        var Entry7R = c.V0;
                        c.V0 = ((int)c.V0 < 4)?1U:0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 4, c.V0, Entry7R);
                        if (c.V0 == 0) break;
                        var Entry8R0 = c.S0;
                        c.A2 = c.S0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 16, c.A2, Entry8R0);
                    }
                    var Entry8R = c.S0;
                    c.A2 = c.S0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 16, c.A2, Entry8R);
                    // The flag is set only after all four InitTV calls. A later call with bit 0
                    // still set therefore skips setup.
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.S2 + 708U, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 708U, c.V0);
                    c.V0 = 2148794368U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            // Subtracts the word at object offset 124 from the global word, then divides by four
            // with a logical shift; for example, a difference of 20 gives a count of 5. Only the
            // low 16 bits, read as signed, are used afterwards. A difference of -4 becomes
            // 0x3FFFFFFF, whose low half is -1, so nothing is switched.
            c.V0 = b.ReadU32(c.V0 - 4212U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212U, c.V0);
            c.V1 = b.ReadU32(c.S2 + 124U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 124U, c.V1);
            var Entry3R = c.V0;
            var Entry3RNextPatchRegU = c.V1;
            c.V0 = Entry3R - Entry3RNextPatchRegU;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, Entry3R, Entry3RNextPatchRegU);
            var Entry3RNextPatchReg0U = c.V0;
            c.V1 = c.V0 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 2, c.V1, Entry3RNextPatchReg0U);
            // The byte at offset 128 is read sign-extended. Zero or a negative value (raw 128 to
            // 255) takes the turn-off path, and a positive value takes the turn-on path.
            c.V0 = (uint)(sbyte)b.ReadU8(c.S2 + 128U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if ((int)c.V0 <= 0) {
                // S0 keeps the count for the later test against 8, and V1 holds it as a signed
                // 16-bit value. A count of zero or less skips the table walk.
                c.S0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                var Entry1R4 = c.S0;
                c.V0 = c.S0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, Entry1R4);
                var Entry2R3 = c.V0;
                c.V1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, Entry2R3);
                if ((int)c.V1 <= 0) {
                    c.S1 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                } else {
                    c.S1 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    // S4 points to a byte table at a fixed address whose entries select TV
                    // records, and S3 holds the count as the loop bound.
                    c.V0 = 2147811328U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var Entry7R3 = c.V0;
                    c.S4 = c.V0 + 8944U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 8944, c.S4, Entry7R3);
                    c.S3 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
                    var Entry9R = c.S1;
                    // S1 walks the table entries. The loop stops after count entries or at entry
                    // 4, whichever comes first, so a count of 9 still visits only entries 0 to 3.
                    c.V0 = c.S1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, Entry9R);
                    while (true) {
                        Interrupts.Poll(c, m);
                        var Entry10R = c.V0;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, Entry10R);
                        var Entry13R = c.V1;
                        c.V0 = ((int)c.V1 < 4)?1U:0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, Entry13R);
                        if (c.V0 == 0) {
                            var Entry3R2R = c.V1;
                            var Entry6RPatchRegUNextPatchRegU = c.S4;
                            c.V0 = Entry3R2R + Entry6RPatchRegUNextPatchRegU;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 20, c.V0, Entry3R2R, Entry6RPatchRegUNextPatchRegU);
                            break;
                        }
                        var Entry8R2 = c.V1;
                        var Entry6RPatchRegUNextPatchReg = c.S4;
                        c.V0 = Entry8R2 + Entry6RPatchRegUNextPatchReg;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 20, c.V0, Entry8R2, Entry6RPatchRegUNextPatchReg);
                        // A table byte with value k selects the record at object offset 516 + 48k,
                        // and the first word of that record is read as its state.
                        c.V1 = b.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        var Entry8R1R = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, Entry8R1R);
                        var Entry8R1R1R = c.V0;
                        var Entry8R1R1RPatchRegU = c.V1;
                        c.V0 = Entry8R1R1R + Entry8R1R1RPatchRegU;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, Entry8R1R1R, Entry8R1R1RPatchRegU);
                        var Entry8R1R1RPatchReg0 = c.V0;
                        c.A0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, Entry8R1R1RPatchReg0);
                        var Entry3R1R = c.S2;
                        var Entry4R1 = c.A0;
                        c.V0 = Entry3R1R + Entry4R1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 4, c.V0, Entry3R1R, Entry4R1);
                        c.V1 = b.ReadU32(c.V0 + 516U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 516U, c.V1);
                        c.V0 = 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Only a record whose first word equals 1 is passed to TurnOffTV; any
                        // other value just advances the index. Both branches leave S1 + 1 in V0,
                        // and the branch that calls out recomputes it afterwards because V0 is not
                        // preserved across the call.
                        if (c.V1 != c.V0) {
                            var Entry1RPatchRegNextPatchRegU = c.S1;
                            c.V0 = c.S1 + 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 1, c.V0, Entry1RPatchRegNextPatchRegU);
                        } else {
                            var Entry1R2R0 = c.S1;
                            c.V0 = c.S1 + 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 1, c.V0, Entry1R2R0);
                            var Entry1R1R1RNextPatchRegU = c.A0;
                            c.A0 = Entry1R1R1RNextPatchRegU + 516U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 516, c.A0, Entry1R1R1RNextPatchRegU);
                            var Entry6RPatchRegUNextPatchRegU2 = c.S2;
                            var Entry1R1RPatchRegNextPatchReg = c.A0;
                            c.A0 = Entry6RPatchRegUNextPatchRegU2 + Entry1R1RPatchRegNextPatchReg;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, Entry6RPatchRegUNextPatchRegU2, Entry1R1RPatchRegNextPatchReg);
                            c.RA = 2147719312U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            TurnOffTV__FR9tTVConfig(c, m);
                            var Entry1R2R = c.S1;
                            c.V0 = c.S1 + 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 1, c.V0, Entry1R2R);
                        }
                        // The new index is compared as a signed 16-bit value against the count in
                        // S3.
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                        var Entry1R3R = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, Entry1R3R);
                        var Entry2R4R = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, Entry2R4R);
                        var Entry3RPatchRegU = c.V0;
                        var Entry9U2 = c.S3;
                        c.V0 = ((int)Entry3RPatchRegU < (int)Entry9U2)?1U:0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 19, c.V0, Entry3RPatchRegU, Entry9U2);
                        if (c.V0 == 0) {
                            var Entry1R1R2R = c.S1;
                            c.V0 = c.S1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, Entry1R1R2R);
                            break;
                        }
                        var Entry1R1R = c.S1;
                        c.V0 = c.S1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, Entry1R1R);
                    }
                    var Entry1R1R3 = c.S0;
                    c.V0 = c.S0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, Entry1R1R3);
                }
                // V0 holds count << 16 whether or not the table walk ran, so this recovers the
                // signed count for the test against 8.
                var Entry1R1R1R2 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, Entry1R1R1R2);
                var Entry2R2U = c.V0;
                // On this path, a count of 8 or more clears the byte at offset 128; for example, a
                // difference of 36 gives count 9 and resets it to 0, which keeps the turn-off path
                // selected on later calls. Below 8 the byte is left as it is. Either way S0
                // restarts at 0 for the drawing loop.
                c.V0 = ((int)Entry2R2U < 8)?1U:0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 8, c.V0, Entry2R2U);
                if (c.V0 != 0) {
                    c.S0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                } else {
                    c.S0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    b.WriteU8(c.S2 + 128U, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 128U, 0U);
                    c.S0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                }
            } else {
                // The turn-on path uses the same count and the same capped table walk as the
                // turn-off path, but here S3 is the table base and S0 is the bound.
                c.S0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                var Entry10R2 = c.V1;
                c.V0 = c.V1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, Entry10R2);
                var Entry11R = c.V0;
                c.V1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, Entry11R);
                if ((int)c.V1 <= 0) {
                    c.S1 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                } else {
                    c.S1 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    c.V0 = 2147811328U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var Entry6R1R = c.V0;
                    c.S3 = c.V0 + 8944U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 8944, c.S3, Entry6R1R);
                    c.S0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                    var Entry8R1U0 = c.S1;
                    c.V0 = c.S1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, Entry8R1U0);
                    var Entry9R1U = c.V0;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, Entry9R1U);
                    while (true) {
                        Interrupts.Poll(c, m);
                        var Entry9R0 = c.V1;
                        c.V0 = ((int)c.V1 < 4)?1U:0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, Entry9R0);
                        if (c.V0 == 0) {
                            var Entry5R2U = c.V1;
                            var Entry6R1UPatchRegU = c.S3;
                            c.V0 = Entry5R2U + Entry6R1UPatchRegU;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 19, c.V0, Entry5R2U, Entry6R1UPatchRegU);
                            break;
                        }
                        var Entry5R2 = c.V1;
                        var Entry6R1UPatchReg = c.S3;
                        c.V0 = Entry5R2 + Entry6R1UPatchReg;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 19, c.V0, Entry5R2, Entry6R1UPatchReg);
                        // Here a record whose first word is zero is passed to TurnOnTV, and a
                        // nonzero word is left untouched.
                        c.V1 = b.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        var Entry4R1U = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, Entry4R1U);
                        var Entry5R1U = c.V0;
                        var Entry6R1U2U = c.V1;
                        c.V0 = Entry5R1U + Entry6R1U2U;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, Entry5R1U, Entry6R1U2U);
                        var Entry6R1U3 = c.V0;
                        c.A0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, Entry6R1U3);
                        var Entry6R0 = c.S2;
                        var Entry6RPatchRegU = c.A0;
                        c.V0 = Entry6R0 + Entry6RPatchRegU;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 4, c.V0, Entry6R0, Entry6RPatchRegU);
                        c.V0 = b.ReadU32(c.V0 + 516U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 516U, c.V0);
                        if (c.V0 != 0) {
                            var Entry2R1U = c.S1;
                            c.V0 = c.S1 + 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 1, c.V0, Entry2R1U);
                        } else {
                            var Entry2R2 = c.S1;
                            c.V0 = c.S1 + 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 1, c.V0, Entry2R2);
                            var Entry6RNextPatchRegU = c.A0;
                            c.A0 = Entry6RNextPatchRegU + 516U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 516, c.A0, Entry6RNextPatchRegU);
                            var Entry1RPatchReg = c.S2;
                            var Entry6RNextPatchReg = c.A0;
                            c.A0 = Entry1RPatchReg + Entry6RNextPatchReg;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, Entry1RPatchReg, Entry6RNextPatchReg);
                            c.RA = 2147719176U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            TurnOnTV__FR9tTVConfig(c, m);
                            var Entry2RPatchRegU = c.S1;
                            c.V0 = Entry2RPatchRegU + 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 1, c.V0, Entry2RPatchRegU);
                        }
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                        var Entry1RNextPatchReg = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, Entry1RNextPatchReg);
                        var Entry2R1R = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, Entry2R1R);
                        var Entry3RNextPatchRegU2 = c.V0;
                        var Entry8U2 = c.S0;
                        // The walk continues while the index is below the count; the check at the
                        // top of the loop also caps it at 4.
                        c.V0 = ((int)Entry3RNextPatchRegU2 < (int)Entry8U2)?1U:0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, Entry3RNextPatchRegU2, Entry8U2);
                        if (c.V0 == 0) {
                            var Entry1R1R0 = c.S1;
                            c.V0 = c.S1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, Entry1R1R0);
                            break;
                        }
                        var Entry1R1R4 = c.S1;
                        c.V0 = c.S1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, Entry1R1R4);
                        var Entry1R1R1R = c.V0;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, Entry1R1R1R);
                    }
                }
                // S0 restarts at 0 for the drawing loop. The byte at offset 128 is never changed
                // on this path.
                c.S0 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            // Draws TVs 0 to 3 in order through DrawTV, using the same 516 + 48i record addresses
            // as setup. It runs on every call, after the on/off pass, so any record changed there
            // is already updated when drawn.
            do {
                Interrupts.Poll(c, m);
                var Entry1R4R = c.S0;
                c.V0 = c.S0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, Entry1R4R);
                var Entry2R3R = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, Entry2R3R);
                var Entry7R4 = c.V0;
                c.A0 = Entry7R4 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, Entry7R4);
                var Entry4R2U = c.A0;
                var Entry5R2U2 = c.V0;
                c.A0 = Entry4R2U + Entry5R2U2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, Entry4R2U, Entry5R2U2);
                var Entry5R2UNextPatchRegU = c.A0;
                c.A0 = c.A0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, Entry5R2UNextPatchRegU);
                var Entry7R4NextPatchReg = c.A0;
                c.A0 = Entry7R4NextPatchReg + 516U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 516, c.A0, Entry7R4NextPatchReg);
                var Entry7R4NextPatchReg0 = c.S2;
                var Entry7R4NextPatchReg1 = c.A0;
                c.A0 = Entry7R4NextPatchReg0 + Entry7R4NextPatchReg1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, Entry7R4NextPatchReg0, Entry7R4NextPatchReg1);
                c.RA = 2147719400U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawTV__FR9tTVConfig(c, m);
                var Entry1R5 = c.S0;
                c.V0 = c.S0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, Entry1R5);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                var Entry4R3 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, Entry4R3);
                var Entry5R3 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, Entry5R3);
                var Entry6R2 = c.V0;
                c.V0 = ((int)Entry6R2 < 4)?1U:0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 4, c.V0, Entry6R2);
            } while (c.V0 != 0);
            // Reloads RA and S0 to S4 from the frame, then releases the 56 bytes so SP is back to
            // its value on entry.
            c.RA = b.ReadU32(c.SP + 52U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52U, c.RA);
            c.S4 = b.ReadU32(c.SP + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48U, c.S4);
            c.S3 = b.ReadU32(c.SP + 44U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44U, c.S3);
            c.S2 = b.ReadU32(c.SP + 40U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40U, c.S2);
            c.S1 = b.ReadU32(c.SP + 36U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36U, c.S1);
            c.S0 = b.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32U, c.S0);
            var EntrySp = c.SP;
            c.SP = c.SP + 56U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, EntrySp);
        }
    }
}
