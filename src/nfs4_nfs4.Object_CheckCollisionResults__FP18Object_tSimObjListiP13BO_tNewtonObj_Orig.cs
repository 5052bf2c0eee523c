/*
 * Computes a result code for one sim object and, in one case, makes an animation call for it.
 * GetSimObj gets the caller's first two arguments in swapped order, and the low four bits of the
 * returned object's byte at +19 then decide the result. A value of 3 returns 2 and a value of 1
 * returns 1; other values return 0, and so does 2 when the object's slot in the word table at
 * 0x80117018 is already nonzero. For 2 with an empty slot, a magnitude from the third argument's
 * words at +172 and +180 either gives 1 or, depending on a table entry, leads to an ObjectSignAnim
 * or ObjectMultiAnim call; that branch returns -1. Registers live in CpuContext, and steps are
 * echoed to PgxpCpu while tracking is on.
 */
using U32 = System.UInt32;
using S32 = System.Int32;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{

    public static partial class Functions
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Object_CheckCollisionResults__FP18Object_tSimObjListiP13BO_tNewtonObj_Orig(CpuContext c, IMemory m)
        {
            // The cast has no check, so an IMemory that is not a PSMemory throws
            // InvalidCastException here.
            PSMemory memory = (PSMemory)m;
            U32 sp = c.SP;
            // Reserves an 80-byte frame. SP+16 to SP+32 hold the stack arguments for the animation
            // calls, SP+40 receives the int written by GetSimObj, and SP+48 to SP+76 save S0 to S6
            // and RA so they can be restored at the end.
            c.SP = c.SP - 0x50;
            // With Pgxp.CpuTracking on, each step is passed to PgxpCpu with numeric register ids
            // (29 is SP, 2 is V0, 4 is A0, 16 is S0). The call also gets the new value and the
            // source values captured before the write.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFB0), c.SP, sp);
            // A0 is parked in V0 so the first two arguments can be swapped: GetSimObj receives the
            // caller's A1 first and the caller's A0 second.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            memory.WriteU32(c.SP + 48, c.S0.realU32());
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48, c.S0.ptrU32());
            // S0 holds the result code. It starts at 0, which is what every early exit returns.
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            memory.WriteU32(c.SP + 72, c.S6.realU32());
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 72, c.S6.ptrU32());
            // S6 keeps the third argument. Its words at +172 and +180 are read here and again
            // before the sign animation, and its addresses +172 and +336 are passed on as
            // arguments.
            c.S6 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
            U32 _11 = c.SP;
            // A2 points GetSimObj at the stack word SP+40. The value written there is read back
            // later as an index into a table of 112-byte records.
            c.A2 = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x28), c.A2, _11);
            memory.WriteU32(c.SP + 76, c.RA.realU32());
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76, c.RA.ptrU32());
            memory.WriteU32(c.SP + 68, c.S5.realU32());
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 68, c.S5.ptrU32());
            memory.WriteU32(c.SP + 64, c.S4.realU32());
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64, c.S4.ptrU32());
            memory.WriteU32(c.SP + 60, c.S3.realU32());
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60, c.S3.ptrU32());
            memory.WriteU32(c.SP + 56, c.S2.realU32());
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56, c.S2.ptrU32());
            memory.WriteU32(c.SP + 52, c.S1.realU32());
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52, c.S1.ptrU32());
            c.V1 = memory.ReadU32(c.S6 + 172);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 172, c.V1.gprU32());
            c.V0 = memory.ReadU32(c.S6 + 180);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 180, c.V0.gprU32());
            // Both words are made absolute before they are added. S1 can end up negative only when
            // the magnitudes total 0x80000000 or more and the 32-bit sum reaches the sign bit;
            // that is the one case where the later S1 >= 0 test fails.
            if ((S32)c.V1 < (S32)0) {
                        U32 _67 = 0;
                        U32 _68 = c.V1;
                        c.V1 = _67 - _68;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, _67, _68);
                    }
            if ((S32)c.V0 < (S32)0) {
                        U32 _71 = 0;
                        U32 _72 = c.V0;
                        c.V0 = _71 - _72;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _71, _72);
                    }
            U32 _75 = c.V1;
            U32 _76 = c.V0;
            c.V1 = _75 + _76;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _75, _76);
            U32 _79 = c.V1;
            // The arithmetic shift keeps the top half of the sum. For example, 0x30000 and
            // -0x20000 give 0x30000 + 0x20000 = 0x50000, so S1 = 5.
            c.S1 = (U32)((S32)c.V1.realU32() >> 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 16, c.S1, _79);
            // Before each call, RA gets a constant and the arguments go into A0 to A3 of the
            // shared CpuContext; results are read from V0 afterwards.
            c.RA = 0x800A5ED0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA.realU32());
            GetSimObj__FiP18Object_tSimObjListPi(c, m);
            // S3 keeps the object returned by GetSimObj. Its halfword at +14 indexes the word
            // table at 0x80117018, and its byte at +19 selects the branch below.
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.V1 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            U32 _87 = c.V1;
            c.V1 = c.V1 + 0x7018;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x7018), c.V1, _87);
            // The halfword is sign-extended, so the slot address is 0x80117018 + 4 × value. For
            // example, a value of 5 reads the word at 0x8011702C.
            c.V0 = (U32)(S32)(short)memory.ReadU16(c.S3 + 14);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 14, c.V0.gprU32());
            c.A0 = memory.ReadU8(c.S3 + 19);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            U32 _97 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _97);
            U32 _99 = c.V0;
            U32 _100 = c.V1;
            c.V0 = _99 + _100;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _99, _100);
            U32 _102 = c.A0.realU32();
            // Masking leaves 0 to 15. Only 1, 2 and 3 give a nonzero result or do further work.
            c.A0 = c.A0 & 0xF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)0xF), c.A0, _102);
            c.V1 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // The slot word now in V0 matters only for value 2: a nonzero slot returns 0 without
            // building anything.
            c.V0 = memory.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0.gprU32());
            bool skipResult = false;
            // Values other than 2 are split by A0 < 3. On the upper side only 3 counts, and on the
            // lower side only 1; 0 and 4 to 15 return 0.
            if ((S32)(c.A0.realU32()) != (S32)(c.V1.realU32())) {
                        U32 _106 = c.A0;
                        c.V0 = (S32)c.A0.realU32() < (S32)3 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)3), c.V0, _106);
                        if ((S32)c.V0 == 0) {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Value 3 sets the result to 2. V0 first receives the old S0 (0), but
                            // the final copy from S0 replaces it.
                            if ((S32)(c.A0.realU32()) == (S32)(c.V0.realU32())) {
                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                                c.S0 = 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            } else {
                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                                // skipResult leaves V0 untouched. V0 already equals S0, which is 0
                                // here, so the outcome matches the normal copy.
                                skipResult = true;
                            }
                        } else {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Value 1 sets the result to 1.
                            if ((S32)(c.A0.realU32()) == (S32)(c.V0.realU32())) {
                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                                c.S0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            } else {
                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                                skipResult = true;
                            }
                        }
            } else if (c.V0 != 0) {
                        c.V0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                        skipResult = true;
            } else {
                // Value 2 with an empty slot. If S1 >= 0, an animation call may be made and its V0
                // stored into the slot, giving -1; otherwise the result is 1.
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                if ((S32)c.S1 >= (S32)0) {
                        // The int that GetSimObj wrote at SP+40 is scaled by 112 (×8, minus
                        // itself, then ×16) and added to the base pointer stored at 0x8013E79C.
                        // For example, index 3 gives 3 × 7 × 16 = 336 bytes.
                        c.V1 = memory.ReadU32(c.SP + 40);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40, c.V1.gprU32());
                        c.A1 = memory.ReadU8(c.S3 + 18);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                        U32 _147 = c.V1;
                        c.V0 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, _147);
                        U32 _149 = c.V0;
                        U32 _150 = c.V1;
                        c.V0 = _149 - _150;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _149, _150);
                        c.V1 = 0x80140000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = memory.ReadU32(c.V1 - 0x1864);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1864, c.V1.gprU32());
                        U32 _155 = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _155);
                        U32 _157 = c.V1;
                        U32 _158 = c.V0;
                        c.V1 = _157 + _158;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _157, _158);
                        // The record's word at +0x40 and the sim object's byte at +18 are the two
                        // arguments of FindObjInstanceFromSerialNum. Its result, S4, supplies the
                        // byte that picks an entry in the 20-byte table at 0x80116F00.
                        c.A0 = memory.ReadU32(c.V1 + 0x40);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 0x40, c.A0.gprU32());
                        c.RA = 0x800A5F6C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA.realU32());
                        FindObjInstanceFromSerialNum__FP5Groupi(c, m);
                        c.S4 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                        c.V1 = memory.ReadU8(c.V0 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // If the found instance's byte at +2 equals 6, the index byte comes from
                        // +13; otherwise it comes from +35.
                        if ((S32)(c.V1.realU32()) == (S32)(c.V0.realU32())) {
                            c.V0 = memory.ReadU8(c.S4 + 13);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            U32 _185 = c.V0;
                            c.V1 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, _185);
                        } else {
                            c.V0 = memory.ReadU8(c.S4 + 35);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            U32 _188 = c.V0;
                            c.V1 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, _188);
                        }
                        // V1 holds byte × 4 and V0 holds the byte, so the sum is byte × 5 and the
                        // shift makes it byte × 20. For example, byte 3 gives S2 = 0x80116F00 + 60
                        // = 0x80116F3C.
                        U32 _189 = c.V1;
                        U32 _190 = c.V0;
                        c.V1 = _189 + _190;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _189, _190);
                        U32 _192 = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _192);
                        c.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        U32 _196 = c.V0;
                        c.V0 = c.V0 + 0x6F00;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x6F00), c.V0, _196);
                        U32 _198 = c.V1;
                        U32 _199 = c.V0;
                        c.S2 = _198 + _199;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 2, c.S2, _198, _199);
                        // A nonzero word at entry+0x10 sets S5 to the word at 0x8013E7A0 plus 4. A
                        // zero word instead indexes the word array pointed to by the word at
                        // 0x8013E7BC, using the instance's signed halfword at +6; for example,
                        // halfword 2 reads base + 8.
                        c.V0 = memory.ReadU32(c.S2 + 0x10);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x10, c.V0.gprU32());
                        if ((S32)(c.V0.realU32()) != (S32)0) {
                            c.V0 = 0x80140000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = memory.ReadU32(c.V0 - 0x1860);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1860, c.V0.gprU32());
                            U32 _206 = c.V0;
                            c.S5 = c.V0 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, 4, c.S5, _206);
                        } else {
                            c.V0 = (U32)(S32)(short)memory.ReadU16(c.S4 + 6);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 6, c.V0.gprU32());
                            c.V1 = 0x80140000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = memory.ReadU32(c.V1 - 0x1844);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1844, c.V1.gprU32());
                            U32 _214 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _214);
                            U32 _216 = c.V0;
                            U32 _217 = c.V1;
                            c.V0 = _216 + _217;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _216, _217);
                            c.S5 = memory.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.V0, c.S5.gprU32());
                        }
                        // The entry's first word chooses the path. 0 calls the sign animation, 1
                        // calls the multi animation, and any other value stores nothing and
                        // returns -1.
                        c.V1 = memory.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1.gprU32());
                        // animStarted is cleared only on the path that makes no call, so the slot
                        // write below is skipped there.
                        bool animStarted = true;
                        if ((S32)(c.V1.realU32()) == (S32)0) {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // func_800A7864 is called with 48 in A0, and its result is kept in S1.
                            // The constant 0x80056854 is written into the first word of that
                            // block, and the block later becomes the last stack argument.
                            c.A0 = 48;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.RA = 0x800A604C;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA.realU32());
                            func_800A7864(c, m);
                            c.A0 = 48;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.S1 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                            c.V0 = 0x80050000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            U32 _293 = c.V0;
                            c.V0 = c.V0 + 0x6854;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x6854), c.V0, _293);
                            memory.WriteU32(c.S1.realU32(), c.V0.realU32());
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0.ptrU32());
                            c.RA = 0x800A6064;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA.realU32());
                            // func_800A48C0 is called with A0 still 48. Its result, kept in S0,
                            // becomes the first argument of the sign animation call.
                            func_800A48C0(c, m);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            c.A0 = memory.ReadU32(c.S6 + 172);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 172, c.A0.gprU32());
                            c.A1 = memory.ReadU32(c.S6 + 180);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S6 + 180, c.A1.gprU32());
                            U32 _308 = c.A0;
                            // The same two words of the S6 object are shifted right by 8 before
                            // fixedatan. The shift rounds down, so 0x1200 gives 0x12 while -0x1234
                            // gives -0x13.
                            c.A0 = (U32)((S32)c.A0.realU32() >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, _308);
                            U32 _310 = c.A1;
                            c.A1 = (U32)((S32)c.A1.realU32() >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, _310);
                            c.RA = 0x800A607C;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA.realU32());
                            fixedatan(c, m);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            U32 _317 = c.S6;
                            c.A1 = c.S6 + 172;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 22, 172, c.A1, _317);
                            U32 _318 = c.V0;
                            // fixedatan's result, shifted right 8 more bits, is the third
                            // argument, and the 20-byte entry S2 is the fourth.
                            c.A2 = (U32)((S32)c.V0.realU32() >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 8, c.A2, _318);
                            c.A3 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                            U32 _321 = c.S6;
                            c.V0 = c.S6 + 336;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, 336, c.V0, _321);
                            // The fifth to ninth arguments go on the stack at SP+16 to SP+32: the
                            // found instance S4, S5, the sim object S3, the address S6+336 and the
                            // block S1.
                            memory.WriteU32(c.SP + 16, c.S4.realU32());
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16, c.S4.ptrU32());
                            memory.WriteU32(c.SP + 20, c.S5.realU32());
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 20, c.S5.ptrU32());
                            memory.WriteU32(c.SP + 24, c.S3.realU32());
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 24, c.S3.ptrU32());
                            memory.WriteU32(c.SP + 28, c.V0.realU32());
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0.ptrU32());
                            memory.WriteU32(c.SP + 32, c.S1.realU32());
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 32, c.S1.ptrU32());
                            c.RA = 0x800A60A8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA.realU32());
                            // This call's V0 is the value the slot write below stores. A0 is then
                            // loaded with the upper half of the slot table address for that write.
                            __14ObjectSignAnimP8coorddefiP7AnimDefP19Trk_CollideBoomInstP13Trk_ObjectDefP13Trk_SimObjectT1P22ObjectFinishedSignAnim(c, m);
                            c.A0 = 0x80110000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        } else {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Any first word other than 0 or 1 leaves S0 at -1 and skips the slot
                            // write.
                            if ((S32)(c.V1.realU32()) != (S32)(c.V0.realU32())) {
                                c.S0 = unchecked((U32)(-1));
                                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                                animStarted = false;
                            } else {
                                // S0 is set to -1 here but is replaced by the result of
                                // func_800A7824, which is called with 4. The constant 0x80056884
                                // is then written into the first word of that block.
                                c.S0 = unchecked((U32)(-1));
                                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                                c.A0 = 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                c.RA = 0x800A6004;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA.realU32());
                                func_800A7824(c, m);
                                c.A0 = 48;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                c.S0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                                c.V0 = 0x80050000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                U32 _234 = c.V0;
                                c.V0 = c.V0 + 0x6884;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x6884), c.V0, _234);
                                memory.WriteU32(c.S0.realU32(), c.V0.realU32());
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0.ptrU32());
                                c.RA = 0x800A601C;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA.realU32());
                                // func_800A48C0 again gets 48 in A0, and its result becomes the
                                // first argument of the multi animation call.
                                func_800A48C0(c, m);
                                c.A0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                                U32 _242 = c.S6;
                                c.A1 = c.S6 + 172;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 22, 172, c.A1, _242);
                                c.A2 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                                c.A3 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
                                // Unlike the sign animation, this call gets the entry before the
                                // instance, no angle, and only three stack words: S5, the sim
                                // object S3, and the block from func_800A7824.
                                memory.WriteU32(c.SP + 16, c.S5.realU32());
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 16, c.S5.ptrU32());
                                memory.WriteU32(c.SP + 20, c.S3.realU32());
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 20, c.S3.ptrU32());
                                memory.WriteU32(c.SP + 24, c.S0.realU32());
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0.ptrU32());
                                c.RA = 0x800A603C;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA.realU32());
                                __15ObjectMultiAnimP8coorddefP7AnimDefP19Trk_CollideBoomInstP13Trk_ObjectDefP13Trk_SimObjectP23ObjectFinishedMultiAnim(c, m);
                                c.A0 = 0x80110000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            }
                        }
                        // The slot address is recomputed from the sim object's halfword at +14 and
                        // 0x80117018; this is the same slot that read as zero. If the stored V0 is
                        // nonzero, a later pass that reaches this slot with value 2 takes the
                        // filled-slot exit and returns 0.
                        if (animStarted) {
                            c.V1 = (U32)(S32)(short)memory.ReadU16(c.S3 + 14);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 14, c.V1.gprU32());
                            U32 _343 = c.A0;
                            c.A0 = c.A0 + 0x7018;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x7018), c.A0, _343);
                            U32 _345 = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _345);
                            U32 _347 = c.V1;
                            U32 _348 = c.A0;
                            c.V1 = _347 + _348;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _347, _348);
                            memory.WriteU32(c.V1.realU32(), c.V0.realU32());
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0.ptrU32());
                            // Both animation paths return -1.
                            c.S0 = unchecked((U32)(-1));
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        }
                } else {
                    // When S1 is negative, no call is made and 1 is returned.
                    c.S0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                }
            }
            // Every path that sets skipResult already has V0 equal to S0 (0). The returned V0
            // therefore always equals S0: 0, 1, 2 or -1.
            if (!skipResult) {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            // Restores RA and S0 to S6 from the slots written in the prologue and releases the 80
            // bytes. The caller finds its saved registers unchanged, while A0 to A3 and V1 keep
            // whatever the last steps left in them.
            c.RA = memory.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA.gprU32());
            c.S6 = memory.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 72, c.S6.gprU32());
            c.S5 = memory.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 68, c.S5.gprU32());
            c.S4 = memory.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64, c.S4.gprU32());
            c.S3 = memory.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60, c.S3.gprU32());
            c.S2 = memory.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2.gprU32());
            c.S1 = memory.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52, c.S1.gprU32());
            c.S0 = memory.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48, c.S0.gprU32());
            U32 _372 = c.SP;
            c.SP = c.SP + 0x50;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x50), c.SP, _372);
        }
    }
}
// Views of a 32-bit register value as u32 (real value, GPR shadow value, stored pointer value): all the value itself.
file static class RegisterViews { public static uint realU32(this uint v) => v; public static uint gprU32(this uint v) => v; public static uint ptrU32(this uint v) => v; }
