/*
 * Draws the backdrop of a records screen for an object whose pointer arrives in c.A0, working
 * entirely on emulated CPU registers in CpuContext and a 264-byte stack frame in PSMemory. A
 * signed halfword at offset 92 of that object is scaled and clamped into three values: two fade
 * inputs and a value passed to DrawRecords. Two fade values come from CalcFadeVal. The method then
 * formats and centres a title string, draws three animated shapes, a loop of three labels with
 * optional squares, a closing label, two bright-end lines, an optional square and finally the
 * background image. Values that must outlive a call sit in saved registers or frame slots, so
 * every call's argument setup depends on the exact order of the steps.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Arguments go to each callee in A0–A3 and in the frame words at SP+16, SP+20, SP+24 and
        /// SP+28, and results are read back from V0. The stores to those slots must therefore come
        /// before the call that reads them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawBackground__19tScreenTrackRecords_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException for any IMemory that is not a PSMemory.
            PSMemory mem = (PSMemory)m;
            // The old SP is kept only so the tracking call below can be told the value the
            // subtraction started from.
            uint sp = c.SP;
c.SP = c.SP - 264u;
// Every Pgxp.CpuTracking block passes the register numbers and values of the operation just done
// to PgxpCpu (29 is SP, 31 RA, 2 V0). It runs only while tracking is on.
if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-264), c.SP, sp); }
// RA, FP and S7 down to S0 are saved in the top ten words of the frame. They are reloaded from the
// same offsets at the end, so these offsets and the 264-byte size must change together.
mem.WriteU32(c.SP + 260u, c.RA);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 260u, c.RA); }
mem.WriteU32(c.SP + 256u, c.FP);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 256u, c.FP); }
mem.WriteU32(c.SP + 252u, c.S7);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 252u, c.S7); }
mem.WriteU32(c.SP + 248u, c.S6);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 248u, c.S6); }
mem.WriteU32(c.SP + 244u, c.S5);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 244u, c.S5); }
mem.WriteU32(c.SP + 240u, c.S4);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 240u, c.S4); }
mem.WriteU32(c.SP + 236u, c.S3);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 236u, c.S3); }
mem.WriteU32(c.SP + 232u, c.S2);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 232u, c.S2); }
mem.WriteU32(c.SP + 228u, c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 228u, c.S1); }
mem.WriteU32(c.SP + 224u, c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 224u, c.S0); }
// The object pointer goes into the slot just above this frame, at SP+264. A0 is overwritten by
// nearly every call, so the pointer is reloaded from here before DrawRecords, before each
// DrawShapeExtended call and before DrawBackgroundImage.
mem.WriteU32(c.SP + 264u, c.A0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 264u, c.A0); }
// The object's signed halfword at offset 92 feeds all of the scaled values below. The three shape
// calls also read it again as a stack argument.
c.V1 = (uint)(short)mem.ReadU16(c.A0 + 92u);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 + 92u, c.V1); }
// This shift/add chain multiplies v by 308: 4v+v=5v, ×4=20v, −v=19v, ×4=76v, +v=77v, ×4=308v. For
// example, v=100 gives 30800. Any 16-bit v keeps the product within 32 bits.
uint t0 = c.V1;
c.V0 = c.V1 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, t0); }
uint t1 = c.V0;
uint t2 = c.V1;
c.V0 = t1 + t2;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
uint t3 = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t3); }
uint t4 = c.V0;
uint t5 = c.V1;
c.V0 = t4 - t5;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, t4, t5); }
uint t6 = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t6); }
uint t7 = c.V0;
uint t8 = c.V1;
c.V0 = t7 + t8;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t7, t8); }
uint t9 = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t9); }
uint t10;
uint t13;
uint t16;
// Divides by 128, rounding toward zero. A non-negative value is shifted directly. A negative one
// has 127 added before the shift, so −300 gives (−300+127)>>7 = −2 instead of −3. Example:
// 30800>>7 = 240.
if ((int)c.V0 >= 0) {
t10 = c.V0;
c.V1 = (uint)((int)c.V0 >> 7);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 7, c.V1, t10); }
} else {
t13 = c.V0;
c.V1 = (uint)((int)c.V0 >> 7);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 7, c.V1, t13); }
t16 = c.V0;
c.V0 = c.V0 + 127u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, t16); }
uint t17 = c.V0;
c.V1 = (uint)((int)c.V0 >> 7);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 7, c.V1, t17); }
}
uint t18 = c.V1;
// S2 = quotient − 180, clamped to 0..128 by the next two branches. A negative result is zeroed,
// then anything not below 129 becomes 128. For quotients of 240, 100 and 400 this gives 60, 0 and
// 128.
c.S2 = c.V1 - 180u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 3, unchecked((short)-180), c.S2, t18); }
uint t20;
uint t21;
uint t22;
if ((int)c.S2 >= 0) {
t20 = c.S2;
c.V0 = (uint)((int)c.S2 < 129 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, unchecked((short)129), c.V0, t20); }
} else {
t21 = c.S2;
c.V0 = (uint)((int)c.S2 < 129 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, unchecked((short)129), c.V0, t21); }
c.S2 = 0u;
if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
t22 = c.S2;
c.V0 = (uint)((int)c.S2 < 129 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, unchecked((short)129), c.V0, t22); }
}
// V0 is the "below 129" flag from whichever branch ran. In the negative case it was recomputed
// after S2 was zeroed, so it is 1 there.
if (c.V0 != 0) {
// A1 starts from the unclamped quotient in V1 and is clamped to 0..180 in the same way: negative
// becomes 0, and 181 or more becomes 180. A quotient of 240 becomes 180.
c.A1 = c.V1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
} else {
c.A1 = c.V1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
c.S2 = 128u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
}
uint t23;
uint t24;
uint t25;
if ((int)c.A1 >= 0) {
t23 = c.A1;
c.V0 = (uint)((int)c.A1 < 181 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, unchecked((short)181), c.V0, t23); }
} else {
t24 = c.A1;
c.V0 = (uint)((int)c.A1 < 181 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, unchecked((short)181), c.V0, t24); }
c.A1 = 0u;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
t25 = c.A1;
c.V0 = (uint)((int)c.A1 < 181 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, unchecked((short)181), c.V0, t25); }
}
if (c.V0 != 0) {
// Both arms load the same upper half. The branch only decides whether A1 is forced to 180.
c.V0 = 3054174208u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
} else {
c.V0 = 3054174208u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
c.A1 = 180u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
}
uint t26 = c.V0;
c.V0 = c.V0 | 24759u;
if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)24759, c.V0, t26); }
// V1 still holds the unclamped quotient. It is multiplied by 128, then by the constant as a signed
// 64-bit product. The high word plus V1 is shifted right 7, and the sign of V1 is subtracted,
// giving S5. S5 is then clamped to 0..128 below.
uint t27 = c.V1;
c.V1 = c.V1 << 7;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 7, c.V1, t27); }
uint t28 = c.V1;
uint t29 = c.V0;
long mult_result_t0 = (long)(int)t28 * (long)(int)t29;
c.LO = (uint)mult_result_t0;
c.HI = (uint)(mult_result_t0 >> 32);
if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, t28, t29, true); }
// Only the upper 32 bits of the 64-bit product are used. LO is discarded.
c.T0 = c.HI;
if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
uint t30 = c.T0;
uint t31 = c.V1;
c.V0 = t30 + t31;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 3, c.V0, t30, t31); }
uint t32 = c.V0;
c.V0 = (uint)((int)c.V0 >> 7);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 7, c.V0, t32); }
uint t33 = c.V1;
// V1>>31 is 0 for a non-negative value and −1 for a negative one. Subtracting it adds 1 to
// negative results, turning the floor of the arithmetic shift into truncation toward zero.
c.V1 = (uint)((int)c.V1 >> 31);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 31, c.V1, t33); }
uint t34 = c.V0;
uint t35 = c.V1;
c.S5 = t34 - t35;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(21, 2, 3, c.S5, t34, t35); }
uint t36;
uint t37;
uint t38;
if ((int)c.S5 >= 0) {
t36 = c.S5;
c.V0 = (uint)((int)c.S5 < 129 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 21, unchecked((short)129), c.V0, t36); }
} else {
t37 = c.S5;
c.V0 = (uint)((int)c.S5 < 129 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 21, unchecked((short)129), c.V0, t37); }
c.S5 = 0u;
if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
t38 = c.S5;
c.V0 = (uint)((int)c.S5 < 129 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 21, unchecked((short)129), c.V0, t38); }
}
// S5 not below 129 becomes 128. A negative S5 was already zeroed in the branch above.
if (c.V0 == 0) {
c.S5 = 128u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
}
// 180 − A1 is taken with A1 already in 0..180, so the difference is 0..180. The sign correction at
// 215 is therefore always 0 here. The high word of the product shifted right 3 becomes S3, which
// is 0 when A1 is 180.
c.A0 = 1717960704u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
uint t39 = c.A0;
c.A0 = c.A0 | 26215u;
if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)26215, c.A0, t39); }
uint t40 = c.A1;
// Shifting left 16 and then arithmetically right 16 sign-extends the low halfword. This pattern
// recurs wherever a value is treated as a short.
c.V0 = c.A1 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 16, c.V0, t40); }
uint t41 = c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, t41); }
c.V1 = 180u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
uint t42 = c.V1;
uint t43 = c.V0;
c.V1 = t42 - t43;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, t42, t43); }
uint t44 = c.V1;
uint t45 = c.A0;
long mult_result_t2 = (long)(int)t44 * (long)(int)t45;
c.LO = (uint)mult_result_t2;
c.HI = (uint)(mult_result_t2 >> 32);
if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 4, c.HI, c.LO, t44, t45, true); }
// A0 can be loaded before HI is read because the product stays in c.HI/c.LO until the next
// multiply or divide.
c.A0 = 585u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
uint t46 = c.V1;
c.V1 = (uint)((int)c.V1 >> 31);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 31, c.V1, t46); }
c.T1 = c.HI;
if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(9, c.T1, c.HI); }
uint t47 = c.T1;
c.S3 = (uint)((int)c.T1 >> 3);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(19, 9, 3, c.S3, t47); }
uint t48 = c.S3;
uint t49 = c.V1;
c.S3 = t48 - t49;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(19, 19, 3, c.S3, t48, t49); }
// RA is set to the return point each callee would see. The C# call itself returns normally, and RA
// is reloaded from the frame at the end.
c.RA = 2147758144u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.func_800B9F58(c, mem);
c.A0 = 599u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
c.S4 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
c.RA = 2147758156u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.func_800B9F78(c, mem);
c.A0 = 592u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
c.S7 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 2, c.S7); }
c.RA = 2147758168u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.func_800B9F58(c, mem);
uint t50 = c.V0;
uint t51 = c.S4;
c.V0 = t50 - t51;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 20, c.V0, t50, t51); }
c.A0 = 608u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
mem.WriteU16(c.SP + 200u, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 200u, c.V0); }
c.RA = 2147758184u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.func_800B9F78(c, mem);
// S2 (0..128) is narrowed to a short before it becomes the second CalcFadeVal argument.
uint t52 = c.S2;
c.S2 = c.S2 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(18, 18, 16, c.S2, t52); }
uint t53 = c.S2;
c.S2 = (uint)((int)c.S2 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 18, 16, c.S2, t53); }
// S0 and S1 share an upper half. S0+6816 is the base of a byte record read at offsets 70 and 71.
// S1+6992 is the base of a word table indexed by those bytes.
c.S1 = 2147811328u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
c.S0 = 2147811328u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
uint t54 = c.S0;
c.S0 = c.S0 + 6816u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)6816), c.S0, t54); }
// The byte at S0+70 is multiplied by 4 to index the word table, so any byte 0..255 reaches at most
// 1020 bytes past the table base. The loaded word and S2 are the two CalcFadeVal arguments, and
// its result is kept in FP.
c.V1 = (uint)mem.ReadU8(c.S0 + 70u);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
uint t55 = c.S1;
c.S1 = c.S1 + 6992u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)6992), c.S1, t55); }
uint t56 = c.V1;
c.V1 = c.V1 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, t56); }
uint t57 = c.V1;
uint t58 = c.S1;
c.V1 = t57 + t58;
if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, c.V1, t57, t58); }
c.A0 = mem.ReadU32(c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1, c.A0); }
c.A1 = c.S2;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
// Stores the func_800B9F78(608) result computed above. The closing label and the second bright-end
// line reload it from SP+208.
mem.WriteU16(c.SP + 208u, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 208u, c.V0); }
c.RA = 2147758236u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CalcFadeVal__Fii(c, mem);
// The same lookup is made with the byte at S0+71, again using S2 as the second argument. FP takes
// the first fade value before the call, and S2 is replaced by the second fade value only after it
// has been passed in A1.
c.V1 = (uint)mem.ReadU8(c.S0 + 71u);
if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
c.A1 = c.S2;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
uint t59 = c.V1;
c.V1 = c.V1 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, t59); }
uint t60 = c.V1;
uint t61 = c.S1;
c.V1 = t60 + t61;
if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, c.V1, t60, t61); }
c.A0 = mem.ReadU32(c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1, c.A0); }
c.FP = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 2, c.FP); }
c.RA = 2147758264u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CalcFadeVal__Fii(c, mem);
// DrawRecords receives the reloaded object pointer and S3 narrowed to a short. The same short is
// saved at SP+216 for the square test inside the label loop.
uint t62 = c.S3;
c.V1 = c.S3 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 16, c.V1, t62); }
uint t63 = c.V1;
c.V1 = (uint)((int)c.V1 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, t63); }
c.A1 = c.V1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
c.A0 = mem.ReadU32(c.SP + 264u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 264u, c.A0); }
c.S2 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
mem.WriteU32(c.SP + 216u, c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 216u, c.V1); }
c.RA = 2147758292u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
DrawRecords__19tScreenTrackRecordss(c, mem);
c.A0 = 594u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
c.RA = 2147758300u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
// TextSys_Word(594) supplies the format string, and Front_GetLapsForType supplies its argument.
// sprintf writes the result into the frame buffer at SP+88.
nfs4_nfs4.TextSys_Word__Fi(c, mem);
c.S0 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
c.RA = 2147758308u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
Front_GetLapsForType__Fv(c, mem);
uint t64 = c.SP;
c.S1 = c.SP + 88u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, unchecked((short)88), c.S1, t64); }
c.A0 = c.S1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
c.A2 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
c.RA = 2147758328u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.sprintf(c, mem);
// S0 = 260 is the centre column of the title. After the text width is measured, it becomes the
// square's left edge.
c.S0 = 260u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
c.RA = 2147758336u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
// The sign-extended result of Front_GetTrackRaced plus 214 chooses the TextSys_Word entry. For
// example, 3 selects word 217.
Front_GetTrackRaced__Fv(c, mem);
uint t65 = c.V0;
c.V0 = c.V0 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, t65); }
uint t66 = c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, t66); }
uint t67 = c.V0;
c.A0 = c.V0 + 214u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)214), c.A0, t67); }
c.RA = 2147758352u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.TextSys_Word__Fi(c, mem);
uint t68 = c.SP;
c.A0 = c.SP + 32u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, t68); }
// The second sprintf writes into SP+32 using a format string at a fixed address, with the track
// word and the SP+88 laps string as its two arguments.
c.A1 = 2147549184u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
uint t69 = c.A1;
c.A1 = c.A1 + 8088u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)8088), c.A1, t69); }
c.A2 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
c.A3 = c.S1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 17, c.A3); }
c.RA = 2147758376u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.sprintf(c, mem);
// The title is rendered from SP+32 at x=260 and y=(short)func_800B9F78(598), with the second fade
// value in A3. The stack words are 0 and 2.
c.A0 = 598u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
c.RA = 2147758384u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.func_800B9F78(c, mem);
uint t70 = c.SP;
c.A0 = c.SP + 32u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, t70); }
c.A1 = 260u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
uint t71 = c.V0;
c.V0 = c.V0 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, t71); }
uint t72 = c.V0;
c.A2 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 2, 16, c.A2, t72); }
c.A3 = c.S2;
if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 18, c.A3); }
c.V0 = 2u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
mem.WriteU32(c.SP + 16u, 0u);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
mem.WriteU32(c.SP + 20u, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
c.RA = 2147758420u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
FETextRender_FullTextRGB__FPcssics(c, mem);
uint t73 = c.SP;
c.A0 = c.SP + 32u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, t73); }
c.RA = 2147758428u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
// textpixels returns the pixel width of the SP+32 string. Halving it with an arithmetic shift and
// subtracting from 260 gives the left edge; for example, width 101 gives 260 − 50 = 210.
nfs4_nfs4.textpixels(c, mem);
c.A0 = 598u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
uint t74 = c.V0;
c.V0 = (uint)((int)c.V0 >> 1);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, t74); }
uint t75 = c.S0;
uint t76 = c.V0;
c.S0 = t75 - t76;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 2, c.S0, t75, t76); }
c.RA = 2147758444u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.func_800B9F78(c, mem);
uint t77 = c.SP;
c.A0 = c.SP + 32u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, t77); }
c.S1 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
c.RA = 2147758456u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.textpixels(c, mem);
// PSXDrawSquare receives 0, the left edge, the row from func_800B9F78(598), the width from the
// second textpixels call and 9 in the first stack word.
c.A0 = 0u;
if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
c.A2 = c.S1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
c.A3 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 2, c.A3); }
c.V0 = 9u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
mem.WriteU32(c.SP + 16u, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
c.RA = 2147758484u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
PSXDrawSquare__Fiiiii(c, mem);
c.V0 = 2147811328u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
// The word at this fixed location is a pointer. Adding 1216 gives a record whose signed halfwords
// at 16 and 20 drive the moving shapes. The same word is passed to DrawBackgroundImage at the end.
c.A0 = mem.ReadU32(c.V0 + 7252u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 7252u, c.A0); }
c.V0 = 2148794368u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
uint t78 = c.A0;
c.A0 = c.A0 + 1216u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)1216), c.A0, t78); }
c.V1 = mem.ReadU16(c.A0 + 16u);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 + 16u, c.V1); }
c.V0 = mem.ReadU32(c.V0 - 4212u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4212u, c.V0); }
uint t79 = c.V1;
c.V1 = c.V1 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, t79); }
uint t80 = c.V1;
c.A1 = (uint)((int)c.V1 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 3, 16, c.A1, t80); }
// This emulates a signed divide. A zero divisor leaves HI and LO unchanged. int.MinValue / −1 is
// given LO=0x80000000 and HI=0 directly, because C# throws OverflowException for that case.
uint t81 = c.V0;
uint t82 = c.A1;
if (t82 != 0) {
    if (t81 == 0x80000000u && t82 == 0xFFFFFFFFu) {
        c.LO = 0x80000000u;
        c.HI = 0;
    } else {
        c.LO = (uint)((int)t81 / (int)t82);
        c.HI = (uint)((int)t81 % (int)t82);
    }
}
if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 5, c.HI, c.LO, t81, t82, true); }
// Bios.Break is invoked for a zero divisor, and for int.MinValue / −1 at 487, after the quotient
// registers have been set or left as they were.
if (c.A1 == 0u) {
    Bios.Break(c, mem);
}
c.At = 0xFFFFFFFFu;
if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
if (c.A1 != c.At) {
    c.At = 0x80000000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
} else {
    c.At = 0x80000000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
    if (c.V0 == c.At) {
Bios.Break(c, mem);
    }
}
// S2 takes the remainder, whose sign follows the dividend as with C# %.
c.S2 = c.HI;
if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(18, c.S2, c.HI); }
// S6 holds a constant that is passed as the first argument of every later PSXDrawSquare and
// PSXDrawBrightEndLine call.
c.S6 = 2293760u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(22, c.S6); }
uint t83 = c.S6;
c.S6 = c.S6 | 8995u;
if (Pgxp.CpuTracking) { PgxpCpu.Ori(22, 22, (ushort)8995, c.S6, t83); }
// S5, S3, S4 and S7 are saved as halfwords because the loop and later calls reuse those registers.
// They are reloaded from SP+168, SP+176, SP+184 and SP+192 for the lines and the final square
// test.
mem.WriteU16(c.SP + 168u, (ushort)c.S5);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(21, c.SP + 168u, c.S5); }
mem.WriteU16(c.SP + 176u, (ushort)c.S3);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 176u, c.S3); }
mem.WriteU16(c.SP + 184u, (ushort)c.S4);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, c.SP + 184u, c.S4); }
mem.WriteU16(c.SP + 192u, (ushort)c.S7);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, c.SP + 192u, c.S7); }
c.A0 = (uint)(short)mem.ReadU16(c.A0 + 20u);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A0 + 20u, c.A0); }
uint t84 = c.V1;
// V1 holds the field shifted left 16, so shifting right 17 gives the field halved and floored.
// Subtracting 2 gives the base position.
c.V0 = (uint)((int)c.V1 >> 17);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 17, c.V0, t84); }
uint t85 = c.V0;
c.V0 = c.V0 - 2u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-2), c.V0, t85); }
uint t86 = c.V1;
// Adding the sign bit before shifting right 1 gives the field halved with truncation toward zero.
// This is then compared against the remainder.
c.V1 = c.V1 >> 31;
if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 31, c.V1, t86); }
uint t87 = c.A1;
uint t88 = c.V1;
c.V1 = t87 + t88;
if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 5, 3, c.V1, t87, t88); }
uint t89 = c.V1;
c.V1 = (uint)((int)c.V1 >> 1);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, t89); }
uint t90 = c.V1;
uint t91 = c.S2;
c.V1 = (uint)((int)t90 < (int)t91 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 18, c.V1, t90, t91); }
uint t92;
uint t93;
uint t95;
uint t96;
uint t97;
uint t98;
// If the remainder is larger than half the field, S2 becomes field − remainder; otherwise it stays
// the remainder. This makes S2 rise and fall between 0 and half the field as the counter grows.
// With field 20, counters 47 and 55 give remainders 7 and 15, so S2 is 7 and then 5.
if (c.V1 == 0u) {
t92 = c.V0;
t93 = c.A0;
// S3 = (field>>1) − 2 − halfword at 20 in both arms. For example, with field 20 and an offset of
// 4, S3 is 4.
c.S3 = t92 - t93;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(19, 2, 4, c.S3, t92, t93); }
} else {
t95 = c.V0;
t96 = c.A0;
c.S3 = t95 - t96;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(19, 2, 4, c.S3, t95, t96); }
t97 = c.A1;
t98 = c.S2;
c.S2 = t97 - t98;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(18, 5, 18, c.S2, t97, t98); }
}
c.A0 = 598u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
c.RA = 2147758632u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.func_800B9F78(c, mem);
// The first animated shape receives 39, 0, S3+S2 and the 598 row plus 1. Its stack words are the
// object's offset-92 halfword, 1 and 0.
c.A0 = 39u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
c.A1 = 0u;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
uint t99 = c.S3;
uint t100 = c.S2;
c.A2 = t99 + t100;
if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 19, 18, c.A2, t99, t100); }
c.T0 = mem.ReadU32(c.SP + 216u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 216u, c.T0); }
uint t101 = c.V0;
c.A3 = c.V0 + 1u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, unchecked((short)1), c.A3, t101); }
// The DrawRecords value moves from SP+216 to SP+220 because T0 is needed for the object pointer,
// and the label loop reads SP+220.
mem.WriteU32(c.SP + 220u, c.T0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 220u, c.T0); }
c.T0 = mem.ReadU32(c.SP + 264u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 264u, c.T0); }
// A1 is 0 here, so S1 starts the label loop counter at 0.
c.S1 = c.A1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
c.V0 = (uint)(short)mem.ReadU16(c.T0 + 92u);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T0 + 92u, c.V0); }
// S0 = 1 is the second stack argument of the first shape call. It is reused at 604 as the +1 row
// offset and stack value of the second call.
c.S0 = 1u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
mem.WriteU32(c.SP + 20u, c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 20u, c.S0); }
mem.WriteU32(c.SP + 24u, 0u);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
mem.WriteU32(c.SP + 16u, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
c.RA = 2147758688u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, mem);
c.A0 = 598u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
c.RA = 2147758696u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.func_800B9F78(c, mem);
c.A0 = 39u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
c.A1 = 0u;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
c.T0 = mem.ReadU32(c.SP + 264u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 264u, c.T0); }
// The second shape mirrors the first at S3−S2, so the two shapes move symmetrically about S3 as S2
// changes.
uint t102 = c.S3;
uint t103 = c.S2;
c.A2 = t102 - t103;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 19, 18, c.A2, t102, t103); }
c.V1 = (uint)(short)mem.ReadU16(c.T0 + 92u);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.T0 + 92u, c.V1); }
uint t104 = c.V0;
uint t105 = c.S0;
c.A3 = t104 + t105;
if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 2, 16, c.A3, t104, t105); }
mem.WriteU32(c.SP + 20u, c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 20u, c.S0); }
mem.WriteU32(c.SP + 24u, 0u);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }
mem.WriteU32(c.SP + 16u, c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
c.RA = 2147758736u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, mem);
// The third shape receives 38, 1040, −2 and 0. Its stack words are the offset-92 halfword, 0 and a
// pointer to SP+144. In that block only the word at SP+148 is set here, to this constant.
c.V0 = 5242880u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
uint t106 = c.V0;
c.V0 = c.V0 | 20560u;
if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)20560, c.V0, t106); }
c.A0 = 38u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
c.A1 = 1040u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
c.A2 = 4294967294u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
c.T0 = mem.ReadU32(c.SP + 264u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 264u, c.T0); }
c.A3 = 0u;
if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
mem.WriteU32(c.SP + 148u, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 148u, c.V0); }
c.V1 = (uint)(short)mem.ReadU16(c.T0 + 92u);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.T0 + 92u, c.V1); }
uint t107 = c.SP;
c.V0 = c.SP + 144u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)144), c.V0, t107); }
mem.WriteU32(c.SP + 20u, 0u);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
mem.WriteU32(c.SP + 24u, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
mem.WriteU32(c.SP + 16u, c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
c.RA = 2147758792u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, mem);
uint t108 = c.S7;
// S4 keeps S7+4 in its upper halfword, and the loop recovers it as a short with >>16. S3 =
// (short)S7+2 is the square row, and S2 is S5 narrowed to a short.
c.V0 = c.S7 + 4u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 23, unchecked((short)4), c.V0, t108); }
uint t109 = c.V0;
c.S4 = c.V0 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(20, 2, 16, c.S4, t109); }
uint t110 = c.S7;
c.V0 = c.S7 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, 16, c.V0, t110); }
uint t111 = c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, t111); }
uint t112 = c.V0;
c.S3 = c.V0 + 2u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 2, unchecked((short)2), c.S3, t112); }
uint t113 = c.S5;
c.V0 = c.S5 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 21, 16, c.V0, t113); }
uint t114 = c.V0;
c.S2 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 2, 16, c.S2, t114); }
// Runs with S1 = 0, 1 and 2, comparing S1 as a short. Interrupts.Poll is called before each test,
// including the final one that exits.
while (true) {
    Interrupts.Poll(c, mem);
    uint t118 = c.S1;
    c.V0 = c.S1 << 16;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, t118); }
    uint t119 = c.V0;
    c.S0 = (uint)((int)c.V0 >> 16);
    if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 2, 16, c.S0, t119); }
    uint t120 = c.S0;
    c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)3), c.V0, t120); }
    if (c.V0 == 0) {
        break;
    }
    uint t121 = c.S0;
    // For entry i, func_800B9F58(589+i) gives the column, kept in S0. TextSys_Word(595+i) gives
    // the label, which is rendered at (column, S7+4) with the first fade value in A3.
    c.A0 = c.S0 + 589u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)589), c.A0, t121); }
    c.RA = 2147758848u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    nfs4_nfs4.func_800B9F58(c, mem);
    uint t122 = c.S0;
    c.A0 = c.S0 + 595u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)595), c.A0, t122); }
    c.S0 = c.V0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
    c.RA = 2147758860u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    nfs4_nfs4.TextSys_Word__Fi(c, mem);
    c.A0 = c.V0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
    uint t123 = c.S0;
    c.A1 = c.S0 << 16;
    if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 16, 16, c.A1, t123); }
    uint t124 = c.A1;
    c.A1 = (uint)((int)c.A1 >> 16);
    if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, t124); }
    uint t127 = c.S4;
    c.A2 = (uint)((int)c.S4 >> 16);
    if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 20, 16, c.A2, t127); }
    c.A3 = c.FP;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 30, c.A3); }
    mem.WriteU32(c.SP + 16u, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
    mem.WriteU32(c.SP + 20u, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
    c.RA = 2147758892u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    FETextRender_FullTextRGB__FPcssics(c, mem);
    c.T0 = mem.ReadU32(c.SP + 220u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 220u, c.T0); }
    // A square is drawn beside a label only when the saved DrawRecords value is positive.
    if ((int)c.T0 <= 0) {
        c.V0 = 128u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    } else {
        c.V0 = 128u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        uint t128 = c.V0;
        uint t129 = c.S2;
        // Computes (128 − S2) / 16, rounding toward zero, where S2 holds S5 in 0..128, so the
        // result is 0..8. For example, S5=60 gives 68>>4 = 4.
        c.V0 = t128 - t129;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 18, c.V0, t128, t129); }
        if ((int)c.V0 >= 0) {
            uint t130 = c.S0;
            c.A1 = c.S0 - 6u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, unchecked((short)-6), c.A1, t130); }
        } else {
            uint t131 = c.S0;
            c.A1 = c.S0 - 6u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 16, unchecked((short)-6), c.A1, t131); }
            uint t132 = c.V0;
            c.V0 = c.V0 + 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)15), c.V0, t132); }
        }
        uint t133 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, t133); }
        mem.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
        // The square receives S6, the label column − 6, row S7+2, A3 = 2 and the computed value in
        // the first stack word.
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 22, c.A0); }
        c.A2 = c.S3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 19, c.A2); }
        c.A3 = 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        c.RA = 2147758948u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        PSXDrawSquare__Fiiiii(c, mem);
    }
    uint t136 = c.S1;
    // The counter is incremented as 32 bits but tested as a short at the top of the loop.
    c.S1 = c.S1 + 1u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, t136); }
}
// TextSys_Word(611) is rendered at x=(short)func_800B9F58(586). Its y is the saved SP+208 value
// plus 3, narrowed to a short, and A3 holds the first fade value.
c.A0 = 611u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
c.RA = 2147758964u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.TextSys_Word__Fi(c, mem);
c.A0 = 586u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
c.S0 = c.V0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
c.RA = 2147758976u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.func_800B9F58(c, mem);
c.A0 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
uint t137 = c.V0;
c.V0 = c.V0 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, t137); }
uint t138 = c.V0;
c.A1 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 2, 16, c.A1, t138); }
c.T0 = mem.ReadU16(c.SP + 208u);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 208u, c.T0); }
c.A3 = c.FP;
if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 30, c.A3); }
mem.WriteU32(c.SP + 16u, 0u);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
mem.WriteU32(c.SP + 20u, 0u);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
uint t139 = c.T0;
c.A2 = c.T0 + 3u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 8, unchecked((short)3), c.A2, t139); }
uint t140 = c.A2;
c.A2 = c.A2 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 16, c.A2, t140); }
uint t141 = c.A2;
c.A2 = (uint)((int)c.A2 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, t141); }
c.RA = 2147759020u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
FETextRender_FullTextRGB__FPcssics(c, mem);
// The first bright-end line receives S6, (short)SP+184, (short)SP+192 + 3 and (short)SP+200. Its
// stack words are −1, 2, the saved S5 and 35. S1 and S0 keep (short)S7 and (short)S5 for the next
// line.
c.A0 = c.S6;
if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 22, c.A0); }
c.T0 = mem.ReadU16(c.SP + 184u);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 184u, c.T0); }
c.V0 = 0xFFFFFFFFu;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
mem.WriteU32(c.SP + 16u, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
c.V0 = 2u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
mem.WriteU32(c.SP + 20u, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
c.V0 = 35u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
mem.WriteU32(c.SP + 28u, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28u, c.V0); }
uint t142 = c.T0;
c.A1 = c.T0 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 8, 16, c.A1, t142); }
c.T0 = mem.ReadU16(c.SP + 192u);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 192u, c.T0); }
uint t144 = c.A1;
c.A1 = (uint)((int)c.A1 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, t144); }
uint t145 = c.T0;
c.S1 = c.T0 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 8, 16, c.S1, t145); }
uint t146 = c.S1;
c.S1 = (uint)((int)c.S1 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, 16, c.S1, t146); }
c.T0 = mem.ReadU16(c.SP + 200u);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 200u, c.T0); }
uint t147 = c.S1;
c.A2 = c.S1 + 3u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 17, unchecked((short)3), c.A2, t147); }
uint t148 = c.T0;
c.A3 = c.T0 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 8, 16, c.A3, t148); }
c.T0 = mem.ReadU16(c.SP + 168u);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 168u, c.T0); }
uint t150 = c.A3;
c.A3 = (uint)((int)c.A3 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 16, c.A3, t150); }
uint t151 = c.T0;
c.S0 = c.T0 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 8, 16, c.S0, t151); }
uint t152 = c.S0;
c.S0 = (uint)((int)c.S0 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 16, c.S0, t152); }
mem.WriteU32(c.SP + 24u, c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
c.RA = 2147759108u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
PSXDrawBrightEndLine__Fiiiiiiii(c, mem);
// The second line starts at func_800B9F58(589) − 6 and at S7+4, with A3 = 2. Its first stack word
// is (SP+208 value − 12) − S7; for example, 150 and 40 give 98. The remaining words are 1, S5 and
// 0.
c.A0 = 589u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
c.RA = 2147759116u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.func_800B9F58(c, mem);
c.A0 = c.S6;
if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 22, c.A0); }
uint t153 = c.V0;
c.A1 = c.V0 - 6u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, unchecked((short)-6), c.A1, t153); }
uint t154 = c.S1;
c.A2 = c.S1 + 4u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 17, unchecked((short)4), c.A2, t154); }
c.T0 = mem.ReadU16(c.SP + 208u);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 208u, c.T0); }
c.A3 = 2u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
mem.WriteU32(c.SP + 24u, c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
mem.WriteU32(c.SP + 28u, 0u);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
uint t155 = c.T0;
c.V0 = c.T0 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 16, c.V0, t155); }
uint t156 = c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, t156); }
uint t157 = c.V0;
c.V0 = c.V0 - 12u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-12), c.V0, t157); }
uint t158 = c.V0;
uint t159 = c.S1;
c.V0 = t158 - t159;
if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 17, c.V0, t158, t159); }
mem.WriteU32(c.SP + 16u, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
c.V0 = 1u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
mem.WriteU32(c.SP + 20u, c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
c.RA = 2147759176u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
PSXDrawBrightEndLine__Fiiiiiiii(c, mem);
// An extra square is drawn only when the saved S3 (the 180 − A1 product) is 9 or more. It sits at
// func_800B9F58(589) − 6 and func_800B9F78(609) − 1, with A3 = 2 and 8 in the first stack word.
c.T0 = mem.ReadU16(c.SP + 176u);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 176u, c.T0); }
uint t160 = c.T0;
c.V0 = c.T0 << 16;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 16, c.V0, t160); }
uint t161 = c.V0;
c.V0 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, t161); }
uint t162 = c.V0;
c.V0 = (uint)((int)c.V0 < 9 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)9), c.V0, t162); }
uint t163;
uint t164;
if (c.V0 != 0) {
// A1 becomes 11 on both paths, because the square call in the else arm overwrites it and the
// background call needs 11.
c.A1 = 11u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
} else {
c.A1 = 11u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
c.A0 = 589u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
c.RA = 2147759212u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.func_800B9F58(c, mem);
c.A0 = 609u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
t163 = c.V0;
c.S0 = c.V0 - 6u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, unchecked((short)-6), c.S0, t163); }
c.RA = 2147759224u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
nfs4_nfs4.func_800B9F78(c, mem);
c.V1 = 8u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
mem.WriteU32(c.SP + 16u, c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
c.A0 = c.S6;
if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 22, c.A0); }
c.A1 = c.S0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
t164 = c.V0;
c.A2 = c.V0 - 1u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, unchecked((short)-1), c.A2, t164); }
c.A3 = 2u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
c.RA = 2147759252u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
PSXDrawSquare__Fiiiii(c, mem);
c.A1 = 11u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
}
// DrawBackgroundImage receives the object, 11, 27, the pointer from the same fixed word read at
// 447, and 0 in the first stack word.
c.V0 = 2147811328u;
if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
c.A0 = mem.ReadU32(c.SP + 264u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 264u, c.A0); }
c.A3 = mem.ReadU32(c.V0 + 7252u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0 + 7252u, c.A3); }
c.A2 = 27u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
mem.WriteU32(c.SP + 16u, 0u);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
c.RA = 2147759280u;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
DrawBackgroundImage__7tScreeniiP18tTexture_ShapeInfoi(c, mem);
// The saved registers are reloaded from the same offsets used at entry, and the frame is released.
// The caller then sees its RA, FP, S0–S7 and SP unchanged.
c.RA = mem.ReadU32(c.SP + 260u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 260u, c.RA); }
c.FP = mem.ReadU32(c.SP + 256u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 256u, c.FP); }
c.S7 = mem.ReadU32(c.SP + 252u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 252u, c.S7); }
c.S6 = mem.ReadU32(c.SP + 248u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 248u, c.S6); }
c.S5 = mem.ReadU32(c.SP + 244u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 244u, c.S5); }
c.S4 = mem.ReadU32(c.SP + 240u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 240u, c.S4); }
c.S3 = mem.ReadU32(c.SP + 236u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 236u, c.S3); }
c.S2 = mem.ReadU32(c.SP + 232u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 232u, c.S2); }
c.S1 = mem.ReadU32(c.SP + 228u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 228u, c.S1); }
c.S0 = mem.ReadU32(c.SP + 224u);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 224u, c.S0); }
uint t164_1 = c.SP;
c.SP = c.SP + 264u;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)264), c.SP, t164_1); }
        }
    }
}
