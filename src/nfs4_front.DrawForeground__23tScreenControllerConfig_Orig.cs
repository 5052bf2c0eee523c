/*
 * Advances a signed 16-bit level at obj+168 (obj is the pointer passed in A0 and kept in S3) by a
 * step of +8 or -8, then acts on the result. A level of 128 or more pins it at 128, latches two
 * selector bytes into obj+110 and obj+109, and returns without any drawing calls. A level below
 * 128 walks the row table picked by those two bytes, passing each row's text, limited to the
 * character count at obj+172, to FETextRender_FullTextRGB and PSXDrawSquare. It then walks the
 * same rows for DrawArrow and ends with two ScaleShapeExtended calls. All values travel through
 * the register context c and memory b, and callee-saved registers are spilled to a 184-byte stack
 * frame and restored on both paths.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_front {

        /// <summary>
        /// Entry contract: A0 holds the object pointer and SP points at writable memory with at
        /// least 184 bytes below it. Every PgxpCpu call that follows reports the operation just
        /// done, using its register numbers (29 is SP, 31 is RA, 19 is S3, 16 to 23 are S0 to S7).
        /// It runs only when Pgxp.CpuTracking is set and is not what produces the values in c or b.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawForeground__23tScreenControllerConfig_Orig(CpuContext c, IMemory m) {
            // Every read and write goes through PSMemory. If the IMemory passed in is not a
            // PSMemory, the cast throws InvalidCastException before anything is touched.
            PSMemory b = (PSMemory)m;
            // Frame layout: stack-passed call arguments at SP+16 to SP+24; a copied 10-byte row
            // record at SP+32 to SP+41; text buffers at SP+48 and SP+88; a one-character string at
            // SP+128/129; a saved value at SP+136; callee-saved registers at SP+144 to SP+180.
            uint r29 = c.SP;
            c.SP -= 184;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-184), c.SP, r29);
            // S3 is saved first because it is taken over at once to hold the object pointer. From
            // here on, every obj+N access in this method is S3+N.
            b.WriteU32(c.SP + 156, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 156, c.S3);
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            // A1 = 0 is the second argument of the SetCurrentController call below. A0 is still
            // the caller's object pointer.
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // The remaining callee-saved registers and RA are spilled. Their slots must match the
            // loads in the epilogue, since both exit paths restore from these exact offsets.
            b.WriteU32(c.SP + 180, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 180, c.RA);
            b.WriteU32(c.SP + 176, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 176, c.FP);
            b.WriteU32(c.SP + 172, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 172, c.S7);
            b.WriteU32(c.SP + 168, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 168, c.S6);
            b.WriteU32(c.SP + 164, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 164, c.S5);
            b.WriteU32(c.SP + 160, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 160, c.S4);
            b.WriteU32(c.SP + 152, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 152, c.S2);
            b.WriteU32(c.SP + 148, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 148, c.S1);
            b.WriteU32(c.SP + 144, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 144, c.S0);
            // RA is loaded with the return address this call site has, so a callee that saves or
            // inspects RA sees the expected value. The same pattern comes before every call in
            // this method.
            c.RA = 0x80045484;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetCurrentController__23tScreenControllerConfigb(c, m);
            // A0 is reloaded from S3 after the call because the callee may have changed the
            // argument registers.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.RA = 0x8004548C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CheckConfigs__23tScreenControllerConfig(c, m);
            // Writes the terminator of a one-character string whose only byte is filled in at
            // SP+128 later. This lets that byte be passed as an ordinary zero-terminated text to
            // FETextRender_FullTextRGB.
            b.WriteU8(c.SP + 129, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 129, 0);
            // Picks the level step. It stays +8 unless all of the following hold: word obj+176,
            // half obj+126, half obj+140 and word obj+112 are zero; TransitionIsFinished returns
            // nonzero; and word obj+164 is zero. Only then is it -8 (0xFFFFFFF8). Each arm
            // rewrites V0 = 8 so that V0 holds the step on every fall-through.
            c.V0 = b.ReadU32(c.S3 + 176);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 176, c.V0);
            if (c.V0 != 0) {
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The halfwords at obj+126 and obj+140 are read sign-extended, but only zero
                // versus nonzero matters here.
                c.V0 = (uint)(short)b.ReadU16(c.S3 + 126);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 126, c.V0);
                if (c.V0 != 0) {
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = (uint)(short)b.ReadU16(c.S3 + 140);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 140, c.V0);
                    if (c.V0 != 0) {
                        c.V0 = 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = b.ReadU32(c.S3 + 112);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 112, c.V0);
                        if (c.V0 != 0) {
                            c.V0 = 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Global addresses are formed in two steps: the upper half 0x80050000,
                            // then a 16-bit offset. A0 becomes the pointer stored at
                            // 0x80050000+7904, plus 11116.
                            c.V0 = 0x80050000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A0 = b.ReadU32(c.V0 + 7904);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 7904, c.A0);
                            uint r4 = c.A0;
                            c.A0 = c.A0 + 11116;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)11116, c.A0, r4);
                            c.RA = 0x800454E0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            TransitionIsFinished__12tOptionsMenu(c, m);
                            // A zero result from TransitionIsFinished keeps the +8 step, however
                            // the remaining fields are set.
                            if (c.V0 == 0) {
                                c.V0 = 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = b.ReadU32(c.S3 + 164);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 164, c.V0);
                                if (c.V0 != 0) {
                                    c.V0 = 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                } else {
                                    c.V0 = 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // The previous step, left at obj+170 by the last call, is read
                                    // as a signed halfword. 0xFFF8 reads as -8.
                                    c.V0 = (uint)(short)b.ReadU16(c.S3 + 170);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 170, c.V0);
                                    // On the -8 path, obj+172 is cleared only when the previous
                                    // step was positive, i.e. on the first call after the
                                    // direction turns from rising to falling. While it is already
                                    // -8, the counter is left alone.
                                    if ((int)c.V0 <= 0) {
                                        c.V0 = 0xFFFFFFF8;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    } else {
                                        c.V0 = 0xFFFFFFF8;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        b.WriteU16(c.S3 + 172, (ushort)(0));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S3 + 172, 0);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The step is stored at obj+170 so that the next lines can add it to the level and the
            // next call can compare against it.
            b.WriteU16(c.S3 + 170, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 170, c.V0);
            // Adds the step to the level. Both halfwords are read zero-extended, and only the low
            // 16 bits are stored, so the stored value matches a signed 16-bit add. Example: level
            // 4 plus step 0xFFF8 gives 0x0FFFC, stored as 0xFFFC.
            c.V0 = b.ReadU16(c.S3 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 168, c.V0);
            c.V1 = b.ReadU16(c.S3 + 170);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 170, c.V1);
            uint r2_1 = c.V0;
            uint r3 = c.V1;
            c.V0 = r2_1 + r3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, r2_1, r3);
            b.WriteU16(c.S3 + 168, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 168, c.V0);
            uint r2_2 = c.V0;
            // Shifting left 16 moves bit 15 into the sign bit, so this test catches a negative
            // 16-bit level. In the 0xFFFC example the level is reset to 0, which clamps the bottom
            // of the range at zero.
            c.V0 = (uint)((uint)c.V0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, r2_2);
            if ((int)c.V0 < 0) {
                b.WriteU16(c.S3 + 168, (ushort)(0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S3 + 168, 0);
            }
            // V1 now holds the clamped level, sign-extended. It is still live in the else branch,
            // where V1 == 0 means the level is at the bottom.
            c.V1 = (uint)(short)b.ReadU16(c.S3 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 168, c.V1);
            uint r3_1 = c.V1;
            // A level of 128 or more takes the latch branch. Example: level 120 plus step 8 gives
            // 128, which is not below 128. Level 112 plus 8 gives 120 and goes on to draw.
            c.V0 = (uint)((int)c.V1 < 128 ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)128, c.V0, r3_1);
            if (c.V0 == 0) {
                // Latch path: the level is pinned at 128, byte obj+372 is copied into obj+110
                // (with 6 replaced by 5), and obj+109 is loaded from a byte table. Control then
                // goes straight to the epilogue without any rendering call.
                c.V0 = b.ReadU8(c.S3 + 372);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = 128;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                b.WriteU16(c.S3 + 168, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 168, c.V1);
                c.V1 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // A byte store, so obj+110 receives exactly the byte read from obj+372. The
                // comparison below masks to 255 to test that same byte.
                b.WriteU8(c.S3 + 110, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 110, c.V0);
                uint r2_3 = c.V0;
                c.V0 = c.V0 & 255;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, r2_3);
                // Only the value 6 is rewritten, to 5. Every other byte stays as copied. Both arms
                // leave V0 = 0x80110000 for the table address that follows.
                if (c.V0 != c.V1) {
                    c.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU8(c.S3 + 110, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 110, c.V0);
                    c.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                // obj+109 = the byte at 0x80110000 + 22712 + word obj+376 + 866. The word at
                // obj+376 is used as an unscaled byte offset into that table, and the
                // zero-extended byte load gives 0 to 255.
                c.V1 = b.ReadU32(c.S3 + 376);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 376, c.V1);
                uint r2_4 = c.V0;
                c.V0 = c.V0 + 22712;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)22712, c.V0, r2_4);
                uint r3_2 = c.V1;
                uint r2_5 = c.V0;
                c.V1 = r3_2 + r2_5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r3_2, r2_5);
                c.V0 = b.ReadU8(c.V1 + 866);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Clearing word obj+176 removes one of the conditions that force the +8 step, so a
                // later call can take the -8 path once the other conditions hold.
                b.WriteU32(c.S3 + 176, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 176, 0);
                b.WriteU8(c.S3 + 109, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 109, c.V0);
            } else {
                // Level exactly 0: the counter at obj+172 advances by one per call. It grows only
                // while the level stays at the bottom, and the -8 switch above may have just reset
                // it.
                if (c.V1 == 0) {
                    c.V0 = b.ReadU16(c.S3 + 172);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 172, c.V0);
                    uint r2_6 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, r2_6);
                    // A 16-bit store. Example: 100 becomes 101 here and is then written back as
                    // 100 by the cap just below.
                    b.WriteU16(c.S3 + 172, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 172, c.V0);
                }
                // Caps obj+172 at 100. Any value of 101 or more, read as signed 16-bit, is
                // rewritten to 100. Negative values are left as they are.
                c.V0 = (uint)(short)b.ReadU16(c.S3 + 172);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 172, c.V0);
                uint r2_7 = c.V0;
                c.V0 = (uint)((int)c.V0 < 101 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)101, c.V0, r2_7);
                if (c.V0 != 0) {
                    c.V0 = 100;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 100;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU16(c.S3 + 172, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 172, c.V0);
                }
                // FETextRender_SetABR(1, 1) is called only when the level is nonzero. At level 0
                // the setting is left untouched. SetABR(0, 0) follows the arrow loop on every pass
                // through this branch.
                c.V0 = (uint)(short)b.ReadU16(c.S3 + 168);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 168, c.V0);
                if (c.V0 == 0) {
                    c.A0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                } else {
                    c.A0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                    c.RA = 0x800455D8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    FETextRender_SetABR__Fib(c, m);
                }
                // Row text is drawn only when obj+110 is nonzero. With obj+110 = 0, control goes
                // straight to the arrow loop, whose own test on obj+110 - 1 then skips every
                // arrow.
                c.V0 = b.ReadU8(c.S3 + 110);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0) {
                    c.A1 = 0xFF0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                } else {
                    // A1 = 0xFFFFFF and A2 = 100 are the second and third arguments of
                    // CalcFadeVal__Fiiii. S5 becomes the row index, and S7 and S4 point at the
                    // text buffers at SP+88 and SP+48.
                    c.A1 = 0xFF0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint r5 = c.A1;
                    c.A1 = c.A1 | 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, r5);
                    c.A2 = 100;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.S5 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                    uint r29_1 = c.SP;
                    c.S7 = c.SP + 88;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 29, (short)88, c.S7, r29_1);
                    uint r29_2 = c.SP;
                    c.S4 = c.SP + 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, (short)48, c.S4, r29_2);
                    c.V1 = 0x80050000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // FP = the word at 0x80050000+6992 + 4 * (byte at 0x80050000+6885): one word
                    // per table entry, with the byte as index. Example: index 3 reads offset 7004.
                    // FP is the first argument to both CalcFadeVal calls.
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU8(c.V0 + 6885);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint r3_3 = c.V1;
                    c.V1 = c.V1 + 6992;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)6992, c.V1, r3_3);
                    uint r2_8 = c.V0;
                    c.V0 = (uint)((uint)c.V0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, r2_8);
                    uint r2_9 = c.V0;
                    uint r3_4 = c.V1;
                    c.V0 = r2_9 + r3_4;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, r2_9, r3_4);
                    // FP is callee-saved and was spilled on entry, so reusing it as a long-lived
                    // value here is undone by the epilogue.
                    c.FP = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.V0, c.FP);
                    // The CalcFadeVal__Fiiii(FP, 0xFFFFFF, 100, level) result is kept at SP+136.
                    // It is later the fourth argument when the single character at SP+128 is
                    // drawn.
                    c.A3 = (uint)(short)b.ReadU16(c.S3 + 168);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S3 + 168, c.A3);
                    c.A0 = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                    c.RA = 0x80045624;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CalcFadeVal__Fiiii(c, m);
                    // The CalcFadeVal__Fii(FP, level) result replaces FP. It is the fourth
                    // argument of each row's main text call.
                    c.A1 = (uint)(short)b.ReadU16(c.S3 + 168);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S3 + 168, c.A1);
                    c.A0 = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                    b.WriteU32(c.SP + 136, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 136, c.V0);
                    c.RA = 0x80045634;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CalcFadeVal__Fii(c, m);
                    c.FP = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(30, 2, c.FP);
                    // Row loop. The count is the signed halfword at 0x80050000+11080 indexed by
                    // 3*(obj+110 - 1) + obj+109. Example: obj+110 = 2 and obj+109 = 1 give index
                    // 4, read at 11088. Rows run from 0 while S5 is below the count, and a count
                    // of 0 or less gives no rows.
                    while (true) {
                        // Interrupts.Poll runs at the top of each pass of every loop in this
                        // method.
                        Interrupts.Poll(c, m);
                        c.T1 = 0x80050000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                        uint r9 = c.T1;
                        c.T1 = c.T1 + 11080;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)11080, c.T1, r9);
                        c.V0 = b.ReadU8(c.S3 + 110);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A0 = b.ReadU8(c.S3 + 109);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        uint r2_10 = c.V0;
                        c.V0 = c.V0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, r2_10);
                        uint r2_11 = c.V0;
                        c.V1 = (uint)(c.V0 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, r2_11);
                        uint r3_5 = c.V1;
                        uint r2_12 = c.V0;
                        c.A1 = r3_5 + r2_12;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 2, c.A1, r3_5, r2_12);
                        uint r5_1 = c.A1;
                        uint r4_1 = c.A0;
                        c.V0 = r5_1 + r4_1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 4, c.V0, r5_1, r4_1);
                        uint r2_13 = c.V0;
                        c.V0 = (uint)(c.V0 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, r2_13);
                        uint r2_14 = c.V0;
                        uint r9_1 = c.T1;
                        c.V0 = r2_14 + r9_1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, r2_14, r9_1);
                        // S5 is shifted up and back down so it is compared as a signed 16-bit
                        // value against the count.
                        uint r21 = c.S5;
                        c.V1 = (uint)(c.S5 << 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 21, 16, c.V1, r21);
                        c.V0 = (uint)(short)b.ReadU16(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                        uint r3_6 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, r3_6);
                        uint r3_7 = c.V1;
                        uint r2_15 = c.V0;
                        c.V0 = (uint)((int)r3_7 < (int)r2_15 ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, r3_7, r2_15);
                        if (c.V0 == 0) {
                            uint r3_8 = c.V1;
                            c.V0 = (uint)(c.V1 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, r3_8);
                            break;
                        }
                        // Row entry address = 0x80050000+11124 + 32*(3*(obj+110 - 1) + obj+109) +
                        // 2*row. Each selector pair owns 32 bytes of two-byte entries, and this
                        // loop reads the first, signed byte. With the example above and row 3, the
                        // byte is at 11124+134.
                        uint r3_9 = c.V1;
                        c.V0 = (uint)(c.V1 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, r3_9);
                        uint r4_2 = c.A0;
                        c.V1 = (uint)(c.A0 << 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 5, c.V1, r4_2);
                        uint r2_16 = c.V0;
                        uint r3_10 = c.V1;
                        c.V0 = r2_16 + r3_10;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, r2_16, r3_10);
                        uint r5_2 = c.A1;
                        c.V1 = (uint)(c.A1 << 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 5, c.V1, r5_2);
                        uint r2_17 = c.V0;
                        uint r3_11 = c.V1;
                        c.V0 = r2_17 + r3_11;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, r2_17, r3_11);
                        c.T1 = 0x80050000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                        uint r9_2 = c.T1;
                        c.T1 = c.T1 + 11124;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)11124, c.T1, r9_2);
                        uint r2_18 = c.V0;
                        uint r9_3 = c.T1;
                        c.V0 = r2_18 + r9_3;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, r2_18, r9_3);
                        c.V0 = (uint)(sbyte)b.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.T1 = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                        // An entry of -1 means the row has no text. All drawing is skipped, but S5
                        // still advances at the bottom of the loop.
                        if (c.V0 == c.T1) {
                            uint r29_3 = c.SP;
                            c.A1 = c.SP + 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, r29_3);
                        } else {
                            uint r29_4 = c.SP;
                            c.A1 = c.SP + 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, r29_4);
                            // Copies the 10-byte record at 0x80050000+10280 + 10*entry into SP+32
                            // to SP+41 as five halfwords. A0 counts from 4 down to -1, so the body
                            // stores exactly five times. Example: entry 3 copies from offset
                            // 10310.
                            c.A0 = 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            uint r2_19 = c.V0;
                            c.V1 = (uint)(c.V0 << 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, r2_19);
                            uint r3_12 = c.V1;
                            uint r2_20 = c.V0;
                            c.V1 = r3_12 + r2_20;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r3_12, r2_20);
                            uint r3_13 = c.V1;
                            c.V1 = (uint)(c.V1 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, r3_13);
                            c.V0 = 0x80050000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint r2_21 = c.V0;
                            c.V0 = c.V0 + 10280;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10280, c.V0, r2_21);
                            uint r3_14 = c.V1;
                            uint r2_22 = c.V0;
                            c.V1 = r3_14 + r2_22;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, r3_14, r2_22);
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = b.ReadU16(c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                                uint r3_15 = c.V1;
                                c.V1 = c.V1 + 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2, c.V1, r3_15);
                                uint r4_3 = c.A0;
                                c.A0 = c.A0 - 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), c.A0, r4_3);
                                c.T1 = 0xFFFFFFFF;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                                b.WriteU16(c.A1, (ushort)(c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0);
                                if (c.A0 == c.T1) break;
                                uint r5_3 = c.A1;
                                c.A1 = c.A1 + 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2, c.A1, r5_3);
                            }
                            uint r5_4 = c.A1;
                            c.A1 = c.A1 + 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2, c.A1, r5_4);
                            // The record's SP+36 value is passed to TextSys_Word. The returned V0
                            // is measured by strlen as a zero-terminated string, and the length is
                            // kept in S0 and S6, with its signed 16-bit form in S1.
                            c.A0 = (uint)(short)b.ReadU16(c.SP + 36);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 36, c.A0);
                            c.RA = 0x800456E8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.TextSys_Word__Fi(c, m);
                            c.A0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                            c.RA = 0x800456F0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.strlen(c, m);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            uint r16 = c.S0;
                            c.V0 = (uint)(c.S0 << 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, r16);
                            // A0 = min(length, limit), where limit is the signed halfword at
                            // obj+172. S2 later receives this minimum.
                            c.V1 = (uint)(short)b.ReadU16(c.S3 + 172);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 172, c.V1);
                            uint r2_23 = c.V0;
                            c.S1 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 16, c.S1, r2_23);
                            c.A0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                            uint r17 = c.S1;
                            uint r3_16 = c.V1;
                            c.V1 = (uint)((int)r17 < (int)r3_16 ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 17, 3, c.V1, r17, r3_16);
                            // S6 keeps the full length on both arms because S0 is overwritten
                            // below, and the tail path needs length minus minimum again at the
                            // terminator.
                            if (c.V1 == 0) {
                                c.S6 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 16, c.S6);
                            } else {
                                c.S6 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 16, c.S6);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            }
                            uint r4_4 = c.A0;
                            c.V1 = (uint)(c.A0 << 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 16, c.V1, r4_4);
                            // If limit >= length the whole text fits. TextSys_Word is called again
                            // and its pointer goes into S0 for the common draw. Otherwise the text
                            // is truncated and gets an extra one-character draw first.
                            c.V0 = (uint)(short)b.ReadU16(c.S3 + 172);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 172, c.V0);
                            uint r2_24 = c.V0;
                            uint r17_1 = c.S1;
                            c.V0 = (uint)((int)r2_24 < (int)r17_1 ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 17, c.V0, r2_24, r17_1);
                            if (c.V0 == 0) {
                                uint r3_17 = c.V1;
                                c.S2 = (uint)((int)c.V1 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 3, 16, c.S2, r3_17);
                                c.A0 = (uint)(short)b.ReadU16(c.SP + 36);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 36, c.A0);
                                c.RA = 0x800458D0;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // On the fitting path, S0 changes from the length to the text
                                // pointer that the common drawing code at the end of the row
                                // expects.
                                nfs4_nfs4.TextSys_Word__Fi(c, m);
                                c.S0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            } else {
                                uint r3_18 = c.V1;
                                c.S2 = (uint)((int)c.V1 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 3, 16, c.S2, r3_18);
                                c.A0 = (uint)(short)b.ReadU16(c.SP + 36);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 36, c.A0);
                                // The text looked up again is passed to sprintf as the format,
                                // with destination SP+88. The copy loops below read from that
                                // formatted copy, not from the looked-up pointer.
                                c.RA = 0x80045738;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                nfs4_nfs4.TextSys_Word__Fi(c, m);
                                uint r29_5 = c.SP;
                                c.A0 = c.SP + 88;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)88, c.A0, r29_5);
                                c.A1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                                c.RA = 0x80045744;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                nfs4_nfs4.sprintf(c, m);
                                // The record's SP+38 value (the mode) chooses the kept part. A
                                // nonzero mode keeps the last limit characters; zero keeps the
                                // first limit characters.
                                c.V1 = (uint)(short)b.ReadU16(c.SP + 38);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 38, c.V1);
                                if (c.V1 != 0) {
                                    // Tail copy, used only when limit > 0: the source index i runs
                                    // from length - limit to length - 1 and the destination index
                                    // from 0. Example: length 10 with limit 4 copies SP+88[6..9]
                                    // into SP+48[0..3].
                                    uint r16_1 = c.S0;
                                    uint r18 = c.S2;
                                    c.V0 = r16_1 - r18;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 18, c.V0, r16_1, r18);
                                    c.S0 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                                    uint r2_25 = c.V0;
                                    c.V0 = (uint)(c.V0 << 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, r2_25);
                                    uint r2_26 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, r2_26);
                                    uint r2_27 = c.V0;
                                    uint r17_2 = c.S1;
                                    c.V0 = (uint)((int)r2_27 < (int)r17_2 ? 1u : 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 17, c.V0, r2_27, r17_2);
                                    if (c.V0 == 0) {
                                        c.A1 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                    } else {
                                        c.A1 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                        uint r5_5 = c.A1;
                                        uint r18_1 = c.S2;
                                        c.A2 = r5_5 - r18_1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 5, 18, c.A2, r5_5, r18_1);
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            uint r16_2 = c.S0;
                                            c.V0 = (uint)(c.S0 << 16);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, r16_2);
                                            uint r16_3 = c.S0;
                                            c.V1 = c.S0 + 1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)1, c.V1, r16_3);
                                            c.S0 = c.V1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                                            uint r2_28 = c.V0;
                                            c.V0 = (uint)((int)c.V0 >> 16);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, r2_28);
                                            uint r2_29 = c.V0;
                                            uint r6 = c.A2;
                                            c.A0 = r2_29 - r6;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 6, c.A0, r2_29, r6);
                                            uint r23 = c.S7;
                                            uint r2_30 = c.V0;
                                            c.V0 = r23 + r2_30;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 23, 2, c.V0, r23, r2_30);
                                            uint r20 = c.S4;
                                            uint r4_5 = c.A0;
                                            c.A0 = r20 + r4_5;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 20, 4, c.A0, r20, r4_5);
                                            uint r3_19 = c.V1;
                                            c.V1 = (uint)(c.V1 << 16);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, r3_19);
                                            uint r3_20 = c.V1;
                                            c.V1 = (uint)((int)c.V1 >> 16);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, r3_20);
                                            // Each byte is read before the exit test. On exit V0
                                            // and A0 still hold the last source byte and its
                                            // destination, and the store after the loop writes
                                            // them.
                                            c.V0 = b.ReadU8(c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                            uint r3_21 = c.V1;
                                            uint r5_6 = c.A1;
                                            c.V1 = (uint)((int)r3_21 < (int)r5_6 ? 1u : 0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 5, c.V1, r3_21, r5_6);
                                            if (c.V1 == 0) break;
                                            b.WriteU8(c.A0, (byte)(c.V0));
                                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);
                                        }
                                        b.WriteU8(c.A0, (byte)(c.V0));
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);
                                    }
                                    // Terminates the kept tail at SP+48[S0 - (length - limit)],
                                    // which is position limit after a copy (4 in the example). The
                                    // first kept character is stored into SP+128. With the text
                                    // ABCDEFGHIJ and limit 4, the kept text is GHIJ and SP+128
                                    // holds G.
                                    uint r16_4 = c.S0;
                                    c.V0 = (uint)(c.S0 << 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, r16_4);
                                    uint r2_31 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, r2_31);
                                    uint r22 = c.S6;
                                    c.V1 = (uint)(c.S6 << 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 22, 16, c.V1, r22);
                                    uint r3_22 = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, r3_22);
                                    uint r3_23 = c.V1;
                                    uint r18_2 = c.S2;
                                    c.V1 = r3_23 - r18_2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 18, c.V1, r3_23, r18_2);
                                    uint r2_32 = c.V0;
                                    uint r3_24 = c.V1;
                                    c.V0 = r2_32 - r3_24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, r2_32, r3_24);
                                    uint r20_1 = c.S4;
                                    uint r2_33 = c.V0;
                                    c.V0 = r20_1 + r2_33;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, r20_1, r2_33);
                                    b.WriteU8(c.V0, (byte)(0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0);
                                    c.V0 = b.ReadU8(c.SP + 48);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    b.WriteU8(c.SP + 128, (byte)(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 128, c.V0);
                                } else {
                                    uint r16_5 = c.S0;
                                    uint r18_3 = c.S2;
                                    c.V0 = r16_5 - r18_3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 18, c.V0, r16_5, r18_3);
                                    c.V0 = (uint)(short)b.ReadU16(c.S3 + 172);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 172, c.V0);
                                    // Head path: V1 is the mode, which is zero here, so this test
                                    // is limit > 0. When it fails, S0 stays 0 and nothing is
                                    // copied.
                                    uint r3_25 = c.V1;
                                    uint r2_34 = c.V0;
                                    c.V0 = (uint)((int)r3_25 < (int)r2_34 ? 1u : 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, r3_25, r2_34);
                                    if (c.V0 == 0) {
                                        c.S0 = 0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                    } else {
                                        c.S0 = 0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                        // Copies SP+88[i] to SP+48[i] from i = 0 while i is below
                                        // strlen(SP+88), recomputed every pass, and below limit. A
                                        // formatted copy shorter than limit ends the copy early.
                                        do {
                                            Interrupts.Poll(c, m);
                                            c.A0 = c.S7;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                                            c.RA = 0x80045770;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            nfs4_nfs4.strlen(c, m);
                                            uint r16_6 = c.S0;
                                            c.V1 = (uint)(c.S0 << 16);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 16, c.V1, r16_6);
                                            uint r2_35 = c.V0;
                                            c.V0 = (uint)(c.V0 << 16);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, r2_35);
                                            uint r3_26 = c.V1;
                                            c.A1 = (uint)((int)r3_26 >> 16);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 16, c.A1, r3_26);
                                            uint r3_27 = c.V1;
                                            uint r2_36 = c.V0;
                                            c.V1 = (uint)((int)r3_27 < (int)r2_36 ? 1u : 0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, r3_27, r2_36);
                                            if (c.V1 == 0) {
                                                uint r16_7 = c.S0;
                                                c.V1 = (uint)(c.S0 + 1);
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)1, c.V1, r16_7);
                                                break;
                                            }
                                            uint r16_8 = c.S0;
                                            c.V1 = (uint)(c.S0 + 1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)1, c.V1, r16_8);
                                            c.S0 = c.V1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                                            uint r23_1 = c.S7;
                                            uint r5_7 = c.A1;
                                            c.V0 = r23_1 + r5_7;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 23, 5, c.V0, r23_1, r5_7);
                                            c.A0 = b.ReadU8(c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                            uint r20_2 = c.S4;
                                            uint r5_8 = c.A1;
                                            c.V0 = r20_2 + r5_8;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 5, c.V0, r20_2, r5_8);
                                            uint r3_28 = c.V1;
                                            c.V1 = (uint)((uint)c.V1 << 16);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, r3_28);
                                            b.WriteU8(c.V0, (byte)(c.A0));
                                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A0);
                                            c.V0 = (uint)(short)b.ReadU16(c.S3 + 172);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 172, c.V0);
                                            uint r3_29 = c.V1;
                                            c.V1 = (uint)((int)c.V1 >> 16);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, r3_29);
                                            uint r3_30 = c.V1;
                                            uint r2_37 = c.V0;
                                            c.V1 = (uint)((int)r3_30 < (int)r2_37 ? 1u : 0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, r3_30, r2_37);
                                        } while (c.V1 != 0);
                                    }
                                    // Terminates the head at SP+48[S0] and stores the last kept
                                    // character, SP+48[S0 - 1], into SP+128. Example: ABCDEFG with
                                    // limit 3 keeps ABC and puts C in SP+128.
                                    uint r16_9 = c.S0;
                                    c.V0 = (uint)(c.S0 << 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, r16_9);
                                    uint r2_38 = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, r2_38);
                                    uint r20_3 = c.S4;
                                    uint r2_39 = c.V0;
                                    c.V1 = r20_3 + r2_39;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 20, 2, c.V1, r20_3, r2_39);
                                    uint r2_40 = c.V0;
                                    uint r20_4 = c.S4;
                                    c.V0 = r2_40 + r20_4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, r2_40, r20_4);
                                    b.WriteU8(c.V1, (byte)(0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, 0);
                                    // Adding 0xFFFFFFFF wraps to subtracting one in 32-bit
                                    // arithmetic, so this reads the byte just before the
                                    // terminator.
                                    c.V0 = b.ReadU8(c.V0 + 4294967295u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    b.WriteU8(c.SP + 128, (byte)(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 128, c.V0);
                                }
                                // FETextRender_SetFont(0) is called before textpixels measures the
                                // kept text. S1 is loaded with the record's SP+32 value, the base
                                // x argument.
                                c.A0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                c.RA = 0x80045858;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                FETextRender_SetFont__Fi(c, m);
                                c.S1 = (uint)(short)b.ReadU16(c.SP + 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.SP + 32, c.S1);
                                c.A0 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                                c.RA = 0x80045864;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // textpixels' result is moved into S0 before strlen runs, because
                                // strlen also returns in V0. S0 then becomes textpixels minus
                                // strlen for the kept text.
                                nfs4_nfs4.textpixels(c, m);
                                c.A0 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                                c.S0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                                c.RA = 0x80045870;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                nfs4_nfs4.strlen(c, m);
                                uint r16_10 = c.S0;
                                uint r2_41 = c.V0;
                                c.S0 = r16_10 - r2_41;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, r16_10, r2_41);
                                c.V1 = (uint)(short)b.ReadU16(c.SP + 38);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 38, c.V1);
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Mode 1 places the single character at x - S0, and any other mode
                                // at x + S0. Example: x 40 with S0 30 gives 10 in mode 1 and 70
                                // otherwise.
                                if (c.V1 == c.V0) {
                                    uint r17_3 = c.S1;
                                    uint r16_11 = c.S0;
                                    c.S1 = r17_3 - r16_11;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 17, 16, c.S1, r17_3, r16_11);
                                } else {
                                    uint r17_4 = c.S1;
                                    uint r16_12 = c.S0;
                                    c.S1 = r17_4 + r16_12;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 16, c.S1, r17_4, r16_12);
                                }
                                // Draws the one-character string at SP+128. A1 is the shifted x
                                // (signed 16-bit), A2 the record's SP+34, and A3 the
                                // CalcFadeVal__Fiiii result from SP+136. The stack arguments are 0
                                // and 1 if the mode is zero, otherwise 0.
                                uint r29_6 = c.SP;
                                c.A0 = c.SP + 128;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)128, c.A0, r29_6);
                                uint r17_5 = c.S1;
                                c.A1 = (uint)(c.S1 << 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 16, c.A1, r17_5);
                                uint r5_9 = c.A1;
                                c.A1 = (uint)((int)c.A1 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, r5_9);
                                c.A2 = (uint)(short)b.ReadU16(c.SP + 34);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 34, c.A2);
                                uint r29_7 = c.SP;
                                // S0 is pointed at the kept text in SP+48, so the common draw
                                // below renders the truncated text rather than the looked-up
                                // string.
                                c.S0 = c.SP + 48;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)48, c.S0, r29_7);
                                b.WriteU32(c.SP + 16, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                                c.V0 = (uint)(short)b.ReadU16(c.SP + 38);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 38, c.V0);
                                c.A3 = b.ReadU32(c.SP + 136);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 136, c.A3);
                                uint r2_42 = c.V0;
                                c.V0 = (uint)(c.V0 < 1 ? 1u : 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, r2_42);
                                b.WriteU32(c.SP + 20, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                                c.RA = 0x800458BC;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                FETextRender_FullTextRGB__FPcssics(c, m);
                            }
                            // Common row draw. The text in S0 (the looked-up string, or the kept
                            // part at SP+48) is passed with the record's SP+32 and SP+34, FP as
                            // the fourth argument, and stack arguments 0 and the mode value
                            // itself.
                            c.A1 = (uint)(short)b.ReadU16(c.SP + 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 32, c.A1);
                            c.A2 = (uint)(short)b.ReadU16(c.SP + 34);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 34, c.A2);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            b.WriteU32(c.SP + 16, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                            c.V0 = (uint)(short)b.ReadU16(c.SP + 38);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 38, c.V0);
                            c.A3 = c.FP;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 30, c.A3);
                            b.WriteU32(c.SP + 20, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                            c.RA = 0x800458F4;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            FETextRender_FullTextRGB__FPcssics(c, m);
                            // Width for PSXDrawSquare: A3 = textpixels(S0) - strlen(S0), negated
                            // when the mode is nonzero. The call gets A0 = 0, the record's SP+32
                            // and SP+34, and 7 in the stack slot. Example: 60 and 8 give 52, or
                            // -52 in a nonzero mode.
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x800458FC;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.textpixels(c, m);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            c.RA = 0x80045908;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.strlen(c, m);
                            uint r16_13 = c.S0;
                            uint r2_43 = c.V0;
                            c.A3 = r16_13 - r2_43;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 16, 2, c.A3, r16_13, r2_43);
                            c.A1 = (uint)(short)b.ReadU16(c.SP + 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 32, c.A1);
                            c.V0 = (uint)(short)b.ReadU16(c.SP + 38);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 38, c.V0);
                            c.A2 = (uint)(short)b.ReadU16(c.SP + 34);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 34, c.A2);
                            if (c.V0 == 0) {
                                c.V0 = 7;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 7;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                uint r0 = 0;
                                uint r7 = c.A3;
                                c.A3 = r0 - r7;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, r0, r7);
                            }
                            b.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            c.RA = 0x80045930;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            PSXDrawSquare__Fiiiii(c, m);
                        }
                        // S5 advances after every row, whether or not the row had text.
                        uint r21_1 = c.S5;
                        c.S5 = c.S5 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, r21_1);
                    }
                }
                // Arrow loop. It uses the same count lookup, with S2 = the count table and S1 =
                // the row-entry table, and S0 = the base of 12-byte records at 0x80050000+9620. It
                // runs whenever the level is below 128, including when obj+110 is zero.
                c.S5 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint r2_44 = c.V0;
                c.S2 = c.V0 + 11080;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, (short)11080, c.S2, r2_44);
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint r2_45 = c.V0;
                c.S1 = c.V0 + 11124;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)11124, c.S1, r2_45);
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint r2_46 = c.V0;
                c.S0 = c.V0 + 9620;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)9620, c.S0, r2_46);
                while (true) {
                    Interrupts.Poll(c, m);
                    uint r21_2 = c.S5;
                    c.V1 = (uint)(c.S5 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 21, 16, c.V1, r21_2);
                    c.V0 = b.ReadU8(c.S3 + 110);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A3 = b.ReadU8(c.S3 + 109);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    uint r2_47 = c.V0;
                    c.A2 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-1), c.A2, r2_47);
                    uint r6_1 = c.A2;
                    c.V0 = (uint)(c.A2 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, r6_1);
                    uint r2_48 = c.V0;
                    uint r6_2 = c.A2;
                    c.T0 = r2_48 + r6_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 2, 6, c.T0, r2_48, r6_2);
                    uint r8 = c.T0;
                    uint r7_1 = c.A3;
                    c.V0 = r8 + r7_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 7, c.V0, r8, r7_1);
                    uint r2_49 = c.V0;
                    c.V0 = (uint)(c.V0 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, r2_49);
                    uint r2_50 = c.V0;
                    uint r18_4 = c.S2;
                    c.V0 = r2_50 + r18_4;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, r2_50, r18_4);
                    // The count is re-read each pass through S2, with the same index 3*(obj+110 -
                    // 1) + obj+109 as the text loop. T0 keeps 3*(obj+110 - 1) for the entry
                    // address below.
                    c.V0 = (uint)(short)b.ReadU16(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                    uint r3_31 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, r3_31);
                    uint r3_32 = c.V1;
                    uint r2_51 = c.V0;
                    c.V0 = (uint)((int)r3_32 < (int)r2_51 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, r3_32, r2_51);
                    // A1 = obj+184 is set on both exits. The test below reads obj+296 and obj+340
                    // through it.
                    if (c.V0 == 0) {
                        uint r19 = c.S3;
                        c.A1 = c.S3 + 184;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, (short)184, c.A1, r19);
                        break;
                    }
                    uint r19_1 = c.S3;
                    c.A1 = c.S3 + 184;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, (short)184, c.A1, r19_1);
                    // A0 becomes 1 only when word obj+296 and word obj+340 are both zero. A
                    // nonzero word in either suppresses every arrow for this call.
                    c.V0 = b.ReadU32(c.A1 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 112, c.V0);
                    if (c.V0 != 0) {
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    } else {
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.V0 = b.ReadU32(c.A1 + 156);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 156, c.V0);
                        uint r2_52 = c.V0;
                        c.A0 = (uint)(c.V0 < 1 ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(4, 2, (ushort)1, c.A0, r2_52);
                    }
                    if (c.A0 != 0) {
                        // A2 = obj+110 - 1 is negative only when obj+110 is 0, and that case skips
                        // the arrow.
                        if ((int)c.A2 < 0) {
                            uint r3_33 = c.V1;
                            c.V0 = (uint)(c.V1 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, r3_33);
                        } else {
                            // Reads the second byte (offset +1) of the same two-byte row entry
                            // whose first byte the text loop used. A value of -1 means no arrow
                            // for this row.
                            uint r3_34 = c.V1;
                            c.V0 = (uint)(c.V1 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, r3_34);
                            uint r7_2 = c.A3;
                            c.V1 = (uint)(c.A3 << 5);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 7, 5, c.V1, r7_2);
                            uint r2_53 = c.V0;
                            uint r3_35 = c.V1;
                            c.V0 = r2_53 + r3_35;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, r2_53, r3_35);
                            uint r8_1 = c.T0;
                            c.V1 = (uint)(c.T0 << 5);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 5, c.V1, r8_1);
                            uint r2_54 = c.V0;
                            uint r3_36 = c.V1;
                            c.V0 = r2_54 + r3_36;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, r2_54, r3_36);
                            uint r2_55 = c.V0;
                            uint r17_6 = c.S1;
                            c.V0 = r2_55 + r17_6;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, r2_55, r17_6);
                            c.V1 = (uint)(sbyte)b.ReadU8(c.V0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) {
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                            } else {
                                // Calls DrawArrow with A0 = obj and A1 = 0x80050000+9620 +
                                // 12*value. Example: value 2 points 24 bytes into the records.
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                uint r3_37 = c.V1;
                                c.A1 = (uint)(c.V1 << 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 1, c.A1, r3_37);
                                uint r5_10 = c.A1;
                                uint r3_38 = c.V1;
                                c.A1 = r5_10 + r3_38;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, r5_10, r3_38);
                                uint r5_11 = c.A1;
                                c.A1 = (uint)(c.A1 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, r5_11);
                                uint r5_12 = c.A1;
                                uint r16_14 = c.S0;
                                c.A1 = r5_12 + r16_14;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, r5_12, r16_14);
                                c.RA = 0x800459F0;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                DrawArrow__23tScreenControllerConfigPs(c, m);
                            }
                        }
                    }
                    // The row counter advances whether or not an arrow was drawn.
                    uint r21_3 = c.S5;
                    c.S5 = c.S5 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, r21_3);
                }
                // SetABR(0, 0) is called once after the arrow loop, including on calls where the
                // earlier SetABR(1, 1) was skipped because the level was 0.
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                c.RA = 0x80045A04;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_SetABR__Fib(c, m);
                // Shape scale: the word at (pointer at 0x80050000+7904)+11232, shifted right
                // arithmetically by one, taken as signed 16-bit and capped at 128. Example: 300
                // gives 150, capped to 128; 100 gives 50; -3 gives -2.
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 + 7904);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
                c.V0 = b.ReadU32(c.V0 + 11232);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 11232, c.V0);
                uint r2_56 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, r2_56);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                uint r2_57 = c.V0;
                c.V0 = (uint)(c.V0 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, r2_57);
                uint r2_58 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, r2_58);
                uint r2_59 = c.V0;
                // The comparison keeps any value up to 128. V1, not V0, carries the chosen value
                // into S0, and S5 restarts at 0 as the call counter.
                c.V0 = (uint)((int)r2_59 < 129 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)129, c.V0, r2_59);
                if (c.V0 != 0) {
                    c.S5 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                } else {
                    c.S5 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                    c.V1 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                }
                uint r3_39 = c.V1;
                c.V0 = (uint)(c.V1 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, r3_39);
                uint r2_60 = c.V0;
                c.S0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 16, c.S0, r2_60);
                uint r21_4 = c.S5;
                c.A0 = (uint)(c.S5 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 21, 16, c.A0, r21_4);
                // Calls ScaleShapeExtended twice: A0 = 22 and then 23, A1 to A3 = 0, and stack
                // arguments (scale, 0, 0). The loop ends once S5, compared as signed 16-bit,
                // reaches 2.
                while (true) {
                    Interrupts.Poll(c, m);
                    uint r4_6 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, r4_6);
                    uint r4_7 = c.A0;
                    c.A0 = c.A0 + 22;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)22, c.A0, r4_7);
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.A2 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                    c.A3 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
                    // The three stack argument slots are rewritten before each of the two calls.
                    b.WriteU32(c.SP + 16, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
                    b.WriteU32(c.SP + 20, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
                    b.WriteU32(c.SP + 24, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
                    c.RA = 0x80045A68;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    ScaleShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                    uint r21_5 = c.S5;
                    c.V0 = c.S5 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, (short)1, c.V0, r21_5);
                    c.S5 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
                    uint r2_61 = c.V0;
                    c.V0 = (uint)(c.V0 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, r2_61);
                    uint r2_62 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, r2_62);
                    uint r2_63 = c.V0;
                    c.V0 = (uint)((int)r2_63 < 2 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, r2_63);
                    if (c.V0 == 0) break;
                    uint r21_6 = c.S5;
                    c.A0 = (uint)(c.S5 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 21, 16, c.A0, r21_6);
                }
                uint r21_7 = c.S5;
                c.A0 = (uint)(c.S5 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 21, 16, c.A0, r21_7);
            }
            // Epilogue for both the latch path and the drawing path. RA and the callee-saved
            // registers are reloaded from the slots written on entry, and the 184-byte frame is
            // released.
            c.RA = b.ReadU32(c.SP + 180);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 180, c.RA);
            c.FP = b.ReadU32(c.SP + 176);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 176, c.FP);
            c.S7 = b.ReadU32(c.SP + 172);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 172, c.S7);
            c.S6 = b.ReadU32(c.SP + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 168, c.S6);
            c.S5 = b.ReadU32(c.SP + 164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 164, c.S5);
            c.S4 = b.ReadU32(c.SP + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 160, c.S4);
            c.S3 = b.ReadU32(c.SP + 156);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 156, c.S3);
            c.S2 = b.ReadU32(c.SP + 152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 152, c.S2);
            c.S1 = b.ReadU32(c.SP + 148);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 148, c.S1);
            c.S0 = b.ReadU32(c.SP + 144);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 144, c.S0);
            uint r29_8 = c.SP;
            c.SP = c.SP + 184;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)184, c.SP, r29_8);
        }
    }
}
