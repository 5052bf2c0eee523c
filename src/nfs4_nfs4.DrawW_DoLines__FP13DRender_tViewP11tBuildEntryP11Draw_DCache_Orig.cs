/*
 * Walks an array of 4-byte entries and, for each entry whose signed type byte equals 4 and whose
 * looked-up 112-byte record has a nonzero word at offset 88, builds a three-halfword position and
 * passes it with that record and word to
 * DrawW_BuildChunkCenterLineFacets__FP5ChunkP5GroupP25Draw_tGiveDorrivoMoreCacheP7COORD16. All
 * inputs arrive in the CpuContext registers (A0 a record read at +4, +8, +12 and +16; A1 the entry
 * array; A2 a second record written at +40..+52, +84, +218 and +262), and all outputs go to
 * PSMemory, GTE control registers or the callees. The entry count comes from a global word read
 * once at entry. Before the loop, and again after any optional setup, three words of the A2 record
 * are zeroed and loaded into GTE control registers 5–7. An entry whose flag bit 4 is set can first
 * run transform and DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX once or twice, writing
 * results into the A2 record at +52 and +84.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawW_DoLines__FP13DRender_tViewP11tBuildEntryP11Draw_DCache_Orig(CpuContext c, IMemory m){
            // The direct cast means m must really be a PSMemory; any other IMemory implementation
            // throws InvalidCastException here before anything is written.
            var b = (PSMemory)m;
            uint t;
            // The frame is 104 bytes. SP+16..21 holds three halfwords for the draw call, SP+24..35
            // holds three words fed to transform, SP+40 receives transform's output, SP+56 keeps
            // the loop count, and SP+64..100 keeps the saved registers. t keeps the old SP only
            // for the tracking call.
            t = c.SP;
            c.SP = (uint)(c.SP - 104);
            // Each guarded PgxpCpu line mirrors the operation just done into PGXP tracking, using
            // register numbers that match the field just written (29 SP, 16 S0, 18 S2, 31 RA and
            // so on). The value itself is always computed on the line before, so it does not
            // depend on whether tracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -104, c.SP, t);
            // S0–S7 and FP are overwritten below, so they are saved before first use and reloaded
            // in the epilogue. S0 then keeps the A0 record and S2 the A2 record for the whole
            // call, because A0–A2 are reused as call arguments.
            b.WriteU32((uint)(c.SP + 64), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 64), c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            b.WriteU32((uint)(c.SP + 72), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 72), c.S2);
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            c.T0 = 2148794368U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            // The loop count is a global word read once. It is parked at SP+56 (below) because T0
            // is reused inside the loop and the callees may change it. Each pass reloads it from
            // the stack.
            c.T0 = b.ReadU32(c.T0 - 9572U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 9572U, c.T0);
            // V0 = S2+20, so the V0+24 and V0+28 addresses below are S2+44 and S2+48. Together
            // with S2+40 they form the three words loaded into the GTE.
            c.V0 = c.S2 + 20U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 20, c.V0, c.S2);
            b.WriteU32((uint)(c.SP + 100), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 100), c.RA);
            b.WriteU32((uint)(c.SP + 96), c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, (uint)(c.SP + 96), c.FP);
            b.WriteU32((uint)(c.SP + 92), c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (uint)(c.SP + 92), c.S7);
            b.WriteU32((uint)(c.SP + 88), c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(c.SP + 88), c.S6);
            b.WriteU32((uint)(c.SP + 84), c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 84), c.S5);
            b.WriteU32((uint)(c.SP + 80), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 80), c.S4);
            b.WriteU32((uint)(c.SP + 76), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 76), c.S3);
            b.WriteU32((uint)(c.SP + 68), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 68), c.S1);
            // Clears the halfword at S2+218 once per call, before any entry is looked at. Nothing
            // else in this method touches it.
            b.WriteU16((uint)(c.S2 + 218), 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)(c.S2 + 218), 0x0);
            // Zeroes S2+48, S2+44 and S2+40. The reads just after fetch these same three words
            // back, so T4–T6 are all zero when they reach the GTE.
            b.WriteU32((uint)(c.V0 + 28), 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V0 + 28), 0x0);
            b.WriteU32((uint)(c.V0 + 24), 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V0 + 24), 0x0);
            b.WriteU32((uint)(c.S2 + 40), 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S2 + 40), 0x0);
            b.WriteU32((uint)(c.SP + 56), c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)(c.SP + 56), c.T0);
            c.T4 = b.ReadU32((uint)(c.V0 + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, (uint)(c.V0 + 20), c.T4);
            c.T5 = b.ReadU32((uint)(c.V0 + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)(c.V0 + 24), c.T5);
            // GTE control registers 5, 6 and 7 form the translation vector. Loading the words just
            // written, rather than constants, keeps memory at S2+40..48 and the GTE in agreement.
            // The loads and writes are interleaved but end with 5←S2+40, 6←S2+44, 7←S2+48.
            Gte.WriteControl(5, c.T4);
            c.T6 = b.ReadU32((uint)(c.V0 + 28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)(c.V0 + 28), c.T6);
            Gte.WriteControl(6, c.T5);
            Gte.WriteControl(7, c.T6);
            // S6 is the entry counter, starting at 0. FP is the base of a table with 272-byte
            // elements, used below. S7 and S3 are fixed pointers to the stack vectors at SP+24 and
            // SP+40. S1 walks the entry array passed in A1.
            c.S6 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.FP = c.V0 + 1392U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, 1392, c.FP, c.V0);
            c.S7 = c.SP + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 29, 24, c.S7, c.SP);
            c.S3 = c.SP + 40U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 40, c.S3, c.SP);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            while (true) {
                // Interrupts are polled once per entry, before the bound check, so a long entry
                // array still lets pending interrupts be serviced between entries.
                Interrupts.Poll(c, m);
                c.T0 = b.ReadU32((uint)(c.SP + 56));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.SP + 56), c.T0);
                // This is a signed compare of counter against count. A count of 0 or any negative
                // count exits on the first pass without touching any entry. Example: a count of 3
                // processes entries 0, 1 and 2, then exits when S6 = 3.
                c.V0 = ((int)c.S6 < (int)c.T0) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 8, c.V0, c.S6, c.T0);
                if (c.V0 == 0U) {
                    // V0 is set to 4 on both paths. On exit the value is simply left in V0; on the
                    // continuing path it is the type constant compared against the entry's byte at
                    // +2.
                    c.V0 = 4U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    break;
                }
                c.V0 = 4U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The byte at entry+2 is sign-extended before the compare. Only the exact value 4
                // matches; a byte such as 0x84 becomes negative and is skipped like any other
                // type.
                c.V1 = (uint)(sbyte)b.ReadU8((uint)(c.S1 + 2));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                if (c.V1 == c.V0) {
                    // The signed halfword at entry+0 is scaled by 7 (x<<3 minus x) and then by 16,
                    // so by 112 in total, and added to the table pointer read from a global.
                    // Example: index 3 gives 24-3 = 21, then 21<<4 = 336 bytes into the table. A
                    // negative index points before the table start.
                    c.V0 = (uint)(short)b.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
                    c.V1 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, c.V0);
                    t = c.V1;
                    c.V1 = c.V1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t, c.V0);
                    c.V0 = 2148794368U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 6244U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6244U, c.V0);
                    t = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, t);
                    c.S4 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(20, 2, 3, c.S4, c.V0, c.V1);
                    // S5 is the word at record+88. It is passed to the draw call as its second
                    // argument. When it is zero the whole entry is skipped, but S1 and S6 still
                    // advance.
                    c.S5 = b.ReadU32((uint)(c.S4 + 88));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.S4 + 88), c.S5);
                    if (c.S5 != 0U) {
                        // Only bit value 4 of the unsigned byte at entry+3 enables the optional
                        // setup. With that bit clear, control goes straight to the position
                        // computation and the draw call.
                        c.V0 = b.ReadU8((uint)(c.S1 + 3));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        t = c.V0;
                        c.V0 = c.V0 & 4U;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, t);
                        if (c.V0 != 0U) {
                            c.V0 = 2148794368U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // A second global word gates the setup. When it is zero, only T0 is
                            // loaded and nothing from the block below runs, so no transform or
                            // translation setup happens for this entry.
                            c.V0 = b.ReadU32(c.V0 - 4856U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4856U, c.V0);
                            if (c.V0 == 0U) {
                                c.T0 = 2148597760U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                            } else {
                                c.T0 = 2148597760U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                                // This ORs 4 into the byte at S2+262. V1 keeps the byte as it was
                                // before that OR, so the later V1|5 result is based on the
                                // original byte with bits 1 and 4 added.
                                c.V1 = b.ReadU8((uint)(c.S2 + 262));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.V0 = c.V1 | 4U;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 4, c.V0, c.V1);
                                b.WriteU8((uint)(c.S2 + 262), (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S2 + 262), c.V0);
                                // The word at S0+4 indexes a table of 4-byte pointers, and the
                                // byte at offset 1095 of the chosen target is tested against mask
                                // 6. Example: index 2 reads the pointer at table+8.
                                c.V0 = b.ReadU32((uint)(c.S0 + 4));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 4), c.V0);
                                t = c.T0;
                                c.T0 = c.T0 + 3232U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 3232, c.T0, t);
                                t = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                                t = c.V0;
                                c.V0 = c.V0 + c.T0;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, t, c.T0);
                                c.V0 = b.ReadU32(c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                                c.V0 = b.ReadU8((uint)(c.V0 + 1095));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                t = c.V0;
                                c.V0 = c.V0 & 6U;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 6, c.V0, t);
                                // Only when (byte & 6) is nonzero is V1|5 stored, which adds bit
                                // value 1 on top of the 4 already written. When it is zero, the
                                // byte at S2+262 keeps just the added 4.
                                if (c.V0 == 0U) {
                                    c.V0 = c.V1 | 5U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 5, c.V0, c.V1);
                                } else {
                                    c.V0 = c.V1 | 5U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 5, c.V0, c.V1);
                                    b.WriteU8((uint)(c.S2 + 262), (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S2 + 262), c.V0);
                                }
                                c.V1 = b.ReadU32((uint)(c.S0 + 4));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 4), c.V1);
                                // The same S0+4 index now scales by 272: (x<<4)+x gives 17x, and
                                // <<4 gives 272x. Example: index 2 gives 34, then 544 bytes past
                                // FP. The word at +4 of that element is a pointer whose fields
                                // +160, +164 and +168 are read.
                                c.V0 = c.V1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
                                t = c.V0;
                                c.V0 = c.V0 + c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                                t = c.V0;
                                c.V0 = c.V0 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);
                                t = c.V0;
                                c.V0 = c.V0 + c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, t, c.FP);
                                c.V0 = b.ReadU32((uint)(c.V0 + 4));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 4), c.V0);
                                c.V1 = b.ReadU32((uint)(c.V0 + 160));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 + 160), c.V1);
                                c.V0 = b.ReadU32((uint)(c.S0 + 8));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 8), c.V0);
                                t = c.V0;
                                // Each of S0+8, +12 and +16 minus the matching field at +160, +164
                                // and +168 is stored as a full word at SP+24, +28 and +32. The
                                // subtraction is unsigned 32-bit arithmetic, so it wraps rather
                                // than failing on overflow.
                                c.V0 = c.V0 - c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, c.V1);
                                b.WriteU32((uint)(c.SP + 24), c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 24), c.V0);
                                c.V1 = b.ReadU32((uint)(c.S0 + 4));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 4), c.V1);
                                c.V0 = c.V1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
                                t = c.V0;
                                c.V0 = c.V0 + c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                                t = c.V0;
                                c.V0 = c.V0 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);
                                t = c.V0;
                                c.V0 = c.V0 + c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, t, c.FP);
                                c.V0 = b.ReadU32((uint)(c.V0 + 4));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 4), c.V0);
                                c.V1 = b.ReadU32((uint)(c.V0 + 164));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 + 164), c.V1);
                                c.V0 = b.ReadU32((uint)(c.S0 + 12));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 12), c.V0);
                                c.A0 = c.S7;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                                t = c.V0;
                                c.V0 = c.V0 - c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, c.V1);
                                b.WriteU32((uint)(c.SP + 28), c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 28), c.V0);
                                c.V1 = b.ReadU32((uint)(c.S0 + 4));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 4), c.V1);
                                c.A1 = 2148597760U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                c.V0 = c.V1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
                                t = c.V0;
                                c.V0 = c.V0 + c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                                t = c.V0;
                                c.V0 = c.V0 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);
                                t = c.V0;
                                c.V0 = c.V0 + c.FP;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, t, c.FP);
                                c.V0 = b.ReadU32((uint)(c.V0 + 4));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 4), c.V0);
                                t = c.A1;
                                c.A1 = c.A1 + 296U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 296, c.A1, t);
                                c.V1 = b.ReadU32((uint)(c.V0 + 168));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 + 168), c.V1);
                                c.V0 = b.ReadU32((uint)(c.S0 + 16));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 16), c.V0);
                                c.A2 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                                t = c.V0;
                                c.V0 = c.V0 - c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, c.V1);
                                b.WriteU32((uint)(c.SP + 32), c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 32), c.V0);
                                // Before each call RA is set to a constant that the callee
                                // receives as its return address. The C# call itself returns to
                                // the next line.
                                c.RA = 2148315460U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // transform gets A0 = SP+24 (the difference vector), A1 = a fixed
                                // global address and A2 = SP+40 (the output area).
                                transform(c, m);
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                c.A1 = c.S2 + 52U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 52, c.A1, c.S2);
                                c.RA = 2148315472U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // The SP+40 result from transform is handed to
                                // DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX, with A1 =
                                // S2+52 as the second argument.
                                DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX(c, m);
                                c.A2 = 2148794368U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                // A third global word, read only when the first setup ran, can
                                // hold another pointer. A0 is set to S7 on both paths. Only a
                                // nonzero pointer repeats the setup, which reads that pointer's
                                // +160..+168 fields directly.
                                c.A2 = b.ReadU32(c.A2 - 9560U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 9560U, c.A2);
                                if (c.A2 == 0U) {
                                    c.A0 = c.S7;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                                } else {
                                    c.A0 = c.S7;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                                    c.V1 = b.ReadU32((uint)(c.A2 + 160));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A2 + 160), c.V1);
                                    c.V0 = b.ReadU32((uint)(c.S0 + 8));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 8), c.V0);
                                    c.A1 = 2148597760U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                    t = c.V0;
                                    c.V0 = c.V0 - c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, c.V1);
                                    b.WriteU32((uint)(c.SP + 24), c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 24), c.V0);
                                    c.V1 = b.ReadU32((uint)(c.A2 + 164));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A2 + 164), c.V1);
                                    c.V0 = b.ReadU32((uint)(c.S0 + 12));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 12), c.V0);
                                    t = c.A1;
                                    c.A1 = c.A1 + 332U;
                                    // This second pass differs from the first in three ways: the
                                    // fields come from the global pointer itself, the fixed second
                                    // argument to transform is a different address, and the
                                    // translation setup writes to S2+84 instead of S2+52.
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 332, c.A1, t);
                                    t = c.V0;
                                    c.V0 = c.V0 - c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, c.V1);
                                    b.WriteU32((uint)(c.SP + 28), c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 28), c.V0);
                                    c.V1 = b.ReadU32((uint)(c.A2 + 168));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A2 + 168), c.V1);
                                    c.V0 = b.ReadU32((uint)(c.S0 + 16));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 16), c.V0);
                                    c.A2 = c.S3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                                    t = c.V0;
                                    c.V0 = c.V0 - c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, c.V1);
                                    b.WriteU32((uint)(c.SP + 32), c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 32), c.V0);
                                    c.RA = 2148315556U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    transform(c, m);
                                    c.A0 = c.S3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                    c.A1 = c.S2 + 84U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 84, c.A1, c.S2);
                                    c.RA = 2148315568U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX(c, m);
                                }
                                // V0 was reused above, so S2+20 is recomputed before the three
                                // words at S2+40..48 are zeroed again.
                                c.V0 = c.S2 + 20U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 20, c.V0, c.S2);
                                b.WriteU32((uint)(c.V0 + 28), 0x0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V0 + 28), 0x0);
                                b.WriteU32((uint)(c.V0 + 24), 0x0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.V0 + 24), 0x0);
                                b.WriteU32((uint)(c.S2 + 40), 0x0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S2 + 40), 0x0);
                                c.T4 = b.ReadU32((uint)(c.V0 + 20));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, (uint)(c.V0 + 20), c.T4);
                                c.T5 = b.ReadU32((uint)(c.V0 + 24));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)(c.V0 + 24), c.T5);
                                // The GTE translation is reloaded from the freshly zeroed words.
                                // This puts it back to the zero state set at entry before the draw
                                // call below, whatever the setup calls left in registers 5–7.
                                Gte.WriteControl(5, c.T4);
                                c.T6 = b.ReadU32((uint)(c.V0 + 28));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, (uint)(c.V0 + 28), c.T6);
                                Gte.WriteControl(6, c.T5);
                                Gte.WriteControl(7, c.T6);
                            }
                        }
                            // This point is reached for every matching entry with a nonzero S5,
                            // whether or not the setup ran. A0 is the 112-byte record and A1 is
                            // its word at +88.
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                            c.V1 = (uint)(short)b.ReadU16(c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                            c.A2 = 2148794368U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            // The signed halfword index at entry+0 is read again and scaled by 12
                            // (x<<1 plus x gives 3x, then <<2) into a table of three-word
                            // positions reached through a global pointer. Example: index 3 gives
                            // 36 bytes in.
                            c.A2 = b.ReadU32(c.A2 - 9456U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 9456U, c.A2);
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                            t = c.V0;
                            c.V0 = c.V0 + c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
                            t = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                            t = c.A2;
                            c.A2 = c.A2 + c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, t, c.V0);
                            c.V1 = b.ReadU32((uint)(c.S0 + 8));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 8), c.V1);
                            c.V0 = b.ReadU32(c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                            c.A1 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                            t = c.V0;
                            // Each position word minus the matching S0+8, +12 or +16 word is
                            // shifted right by 10 arithmetically, which divides by 1024 rounding
                            // toward negative infinity. Example: 5120 - 1024 = 4096, and 4096>>10
                            // = 4; -1 stays -1.
                            c.V0 = c.V0 - c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, c.V1);
                            t = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 10);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, t);
                            // Only the low 16 bits are stored, so a shifted difference outside the
                            // signed 16-bit range wraps. The three halfwords at SP+16, +18 and +20
                            // form the vector passed in A3.
                            b.WriteU16((uint)(c.SP + 16), (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 16), c.V0);
                            c.V1 = b.ReadU32((uint)(c.S0 + 12));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 12), c.V1);
                            c.V0 = b.ReadU32((uint)(c.A2 + 4));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A2 + 4), c.V0);
                            c.A3 = c.SP + 16U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 16, c.A3, c.SP);
                            t = c.V0;
                            c.V0 = c.V0 - c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, c.V1);
                            t = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 10);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, t);
                            b.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 18), c.V0);
                            c.V1 = b.ReadU32((uint)(c.S0 + 16));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 16), c.V1);
                            c.V0 = b.ReadU32((uint)(c.A2 + 8));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A2 + 8), c.V0);
                            // A2 is overwritten with S2 only after its last use as the position
                            // pointer, at +8. Moving this earlier would make the Z read come from
                            // the S2 record.
                            c.A2 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                            t = c.V0;
                            c.V0 = c.V0 - c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, c.V1);
                            t = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 10);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, t);
                            b.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0);
                            c.RA = 2148315716U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // The draw call takes A0 = record, A1 = word at record+88, A2 = S2 and
                            // A3 = SP+16. It runs once per qualifying entry, after any GTE
                            // translation has been reset to zero.
                            DrawW_BuildChunkCenterLineFacets__FP5ChunkP5GroupP25Draw_tGiveDorrivoMoreCacheP7COORD16(c, m);
                    }
                }
                // The cursor moves by 4 bytes and the counter by 1 for every entry, including
                // skipped ones. The 4-byte stride covers the halfword index at +0, the type byte
                // at +2 and the flag byte at +3.
                t = c.S1;
                c.S1 = c.S1 + 4U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, t);
                t = c.S6;
                c.S6 = c.S6 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 1, c.S6, t);
            }
            // The epilogue reloads every saved register from the same slots the prologue used,
            // then releases the 104-byte frame. This leaves SP exactly as it was on entry.
            c.RA = b.ReadU32((uint)(c.SP + 100));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 100), c.RA);
            c.FP = b.ReadU32((uint)(c.SP + 96));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, (uint)(c.SP + 96), c.FP);
            c.S7 = b.ReadU32((uint)(c.SP + 92));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.SP + 92), c.S7);
            c.S6 = b.ReadU32((uint)(c.SP + 88));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 88), c.S6);
            c.S5 = b.ReadU32((uint)(c.SP + 84));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 84), c.S5);
            c.S4 = b.ReadU32((uint)(c.SP + 80));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 80), c.S4);
            c.S3 = b.ReadU32((uint)(c.SP + 76));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 76), c.S3);
            c.S2 = b.ReadU32((uint)(c.SP + 72));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 72), c.S2);
            c.S1 = b.ReadU32((uint)(c.SP + 68));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 68), c.S1);
            c.S0 = b.ReadU32((uint)(c.SP + 64));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 64), c.S0);
            t = c.SP;
            c.SP = (uint)(c.SP + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, t);
            return;
        }

    }

}
