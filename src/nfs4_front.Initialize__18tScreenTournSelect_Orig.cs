/*
 * Runs a MIPS routine that sets up a screen object whose address arrives in A0, acting on the
 * emulated registers in CpuContext and on PSMemory. It clears an 80x160 block of VRAM at x=512 to
 * black and waits for drawing to finish, then runs the base tScreen initializer. Next it formats a
 * string into a stack buffer and uses it to create, spool and start a video, whose handle goes to
 * this+100. Two nested loops set up four 48-byte records from this+0x1EC through InitTV and place
 * them on a 2x2 grid. Finally it picks one byte through two global tables, stores it with a few
 * status fields, and restores the saved registers and the stack pointer.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Follows the MIPS o32 convention: arguments go in A0–A3, a fifth goes at SP+16, the
        /// result comes back in V0, and S0–S6 and RA are saved in a 144-byte frame and reloaded
        /// before return. When Pgxp.CpuTracking is set, the Pgxp call after each register or memory
        /// step repeats that step for the precision tracker, so the two must be kept in pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize__18tScreenTournSelect_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            var s = c.SP;
            // The frame is 144 bytes. Offsets 112–140 hold the saved registers, 24–31 a RECT, 32
            // onward a string buffer, and 16 the fifth call argument.
            c.SP -= 144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, ((-144)), c.SP, s);
            b.WriteU32((uint)(c.SP + 124), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 124), c.S3);
            // S3 keeps the object pointer for the rest of the routine, because A0 is overwritten
            // by every call.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            s = c.SP;
            // Sets up the ClearImage arguments: A0 points to the RECT at SP+24 and A1–A3 are
            // colour components, all 0.
            c.A0 = c.SP + 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, ((0x18)), c.A0, s);
            c.A1 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)(4294967295));
            b.WriteU32((uint)(c.SP + 140), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 140), c.RA);
            b.WriteU32((uint)(c.SP + 136), c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(c.SP + 136), c.S6);
            b.WriteU32((uint)(c.SP + 132), c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 132), c.S5);
            b.WriteU32((uint)(c.SP + 128), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 128), c.S4);
            b.WriteU32((uint)(c.SP + 120), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 120), c.S2);
            b.WriteU32((uint)(c.SP + 116), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 116), c.S1);
            b.WriteU32((uint)(c.SP + 112), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 112), c.S0);
            // Stores the all-ones word held in V0 into the fields at this+0x2C0 and this+0x2C4.
            b.WriteU32((uint)(c.S3 + 0x2C0), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S3 + 704), c.V0);
            b.WriteU32((uint)(c.S3 + 0x2C4), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S3 + 708), c.V0);
            c.V0 = 0x200;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)(512));
            // Fills the RECT as x=512, y=0, w=80, h=160. The halfword at SP+26 is written as zero
            // directly, and the 0xA0 loaded into V0 is stored at SP+30.
            b.WriteU16((uint)(c.SP + 24), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0);
            c.V0 = 0x50;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)(80));
            b.WriteU16((uint)(c.SP + 28), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 28), c.V0);
            c.V0 = 0xA0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)(160));
            b.WriteU16((uint)(c.SP + 26), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)(c.SP + 26), 0);
            b.WriteU16((uint)(c.SP + 30), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 30), c.V0);
            // RA is set to the address of the next instruction before each call, as a jal would
            // set it, so the callee sees the same return address.
            c.RA = 0x8003FCD4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(2147744980));
            nfs4_nfs4.ClearImage_nfs4(c, m);
            c.A0 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8003FCDC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(2147744988));
            // DrawSync(0) blocks until the clear has finished, so nothing that follows draws over
            // an area that is still being cleared.
            nfs4_nfs4.DrawSync_nfs4(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.RA = 0x8003FCE4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(2147744996));
            // The base initializer runs only after the clear and before any of this object's
            // fields are written below, so it cannot overwrite them.
            Initialize__7tScreen(c, m);
            s = c.SP;
            // S0 holds the address of the stack buffer at SP+32. It serves as the sprintf
            // destination and is passed again to VIDEO_spoolfile.
            c.S0 = c.SP + 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, ((0x20)), c.S0, s);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)(c.V0));
            c.A1 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, (uint)(c.A1));
            // Zeroes the halfwords at this+684 and this+686. These stores sit between loading the
            // sprintf arguments and the call itself.
            b.WriteU16((uint)(c.S3 + 686), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)(c.S3 + 686), 0);
            b.WriteU16((uint)(c.S3 + 684), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)(c.S3 + 684), 0);
            // The value sprintf formats is the word at 0x801177C4. The format address in A1 is
            // 0x80010000+7500, which is 0x80011D4C.
            c.A2 = b.ReadU32((uint)(c.V0 + 0x77C4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)(c.V0 + 30660), c.A2);
            s = c.A1;
            c.A1 = c.A1 + 7500;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, ((7500)), c.A1, s);
            c.RA = 0x8003FD08;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(2147745032));
            nfs4_nfs4.sprintf(c, m);
            // VIDEO_create receives A0=80, A1=80, A2=0xF0000, A3=0x20000|0x5800=0x25800, and a
            // fifth argument of 16 stored at SP+16.
            c.A0 = 0x50;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, (uint)(80));
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.A2 = 0xF0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, (uint)(983040));
            c.A3 = 0x20000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, (uint)(131072));
            s = c.A3;
            c.A3 = c.A3 | 0x5800;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, ((0x5800)), c.A3, s);
            c.V0 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)(16));
            b.WriteU32((uint)(c.SP + 16), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
            c.RA = 0x8003FD28;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(2147745064));
            VIDEO_create__Fiiiii(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // The handle returned in V0 is stored at this+100 and also passed to VIDEO_spoolfile
            // with the formatted buffer.
            b.WriteU32((uint)(c.S3 + 100), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S3 + 100), c.A0);
            c.RA = 0x8003FD38;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(2147745080));
            VIDEO_spoolfile__FiPc(c, m);
            // The handle is read back from this+100 because A0 does not survive the
            // VIDEO_spoolfile call.
            c.A0 = b.ReadU32((uint)(c.S3 + 100));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S3 + 100), c.A0);
            c.S5 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            c.RA = 0x8003FD44;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(2147745092));
            VIDEO_startplayback__Fi(c, m);
            // Zeroes the word at this+104. S5 and S2 start at 0 as the outer and inner loop
            // counters.
            b.WriteU32((uint)(c.S3 + 104), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S3 + 104), 0);
            c.S2 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            // The outer loop counter i in S5 runs 0 then 1, and the inner counter j in S2 runs 0
            // then 1, so the body runs exactly four times.
            while (true)
            {
                // Interrupts are polled at the top of each loop pass so emulated interrupts keep
                // being served while the loops run.
                Interrupts.Poll(c, m);
                var sll2 = c.S5;
                // Shifting left 16 then arithmetic right 16 sign-extends the counter's low
                // halfword, like a C short.
                c.V1 = (uint)(c.S5 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 21, 16, c.V1, sll2);
                var sll18 = c.V1;
                c.V1 = (uint)((int)(c.V1) >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, sll18);
                var sll31 = c.V1;
                // S6 = 2*i gives the row's first record index. The shift-and-add chain that
                // follows computes 76*i: 5i, then 20i, then 19i, then 76i.
                c.S6 = (uint)(c.V1 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 3, 1, c.S6, sll31);
                var sll44 = c.V1;
                c.V0 = (uint)(c.V1 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, sll44);
                var add57 = c.V0;
                var add59 = c.V1;
                c.V0 = (uint)(add57 + add59);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, add57, add59);
                var sll88 = c.V0;
                c.V0 = (uint)(c.V0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, sll88);
                var sub101 = c.V0;
                var sub103 = c.V1;
                c.V0 = (uint)(sub101 - sub103);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, sub101, sub103);
                var sll108 = c.V0;
                c.V0 = (uint)(c.V0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, sll108);
                var sll120 = c.V0;
                // The column coordinate is 165 + 76*i, which gives 165 for i=0 and 241 for i=1.
                c.S4 = (uint)(c.V0 + 0xA5);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, ((0xA5)), c.S4, sll120);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var sll131 = c.S2;
                    c.S1 = (uint)(c.S2 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 18, 16, c.S1, sll131);
                    var sll139 = c.S1;
                    c.S1 = (uint)((int)(c.S1) >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 16, c.S1, sll139);
                    var add149 = c.S6;
                    var add151 = c.S1;
                    // The record index is 2*i + j, from 0 to 3. The chain that follows scales it
                    // by 48: 3*idx, then shifted left 4.
                    c.V0 = (uint)(add149 + add151);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 17, c.V0, add149, add151);
                    var sll156 = c.V0;
                    c.S0 = (uint)(c.V0 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 1, c.S0, sll156);
                    var add159 = c.S0;
                    var add161 = c.V0;
                    c.S0 = (uint)(add159 + add161);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, add159, add161);
                    var sll168 = c.S0;
                    c.S0 = (uint)(c.S0 << 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, sll168);
                    var sll181 = c.S0;
                    // A0 = this + 0x1EC + 48*idx is the record passed to InitTV. Its second
                    // argument is the word at this+0 and its third is 0.
                    c.A0 = (uint)(c.S0 + 0x1EC);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, ((0x1EC)), c.A0, sll181);
                    var add187 = c.S3;
                    var add189 = c.A0;
                    c.A0 = (uint)(add187 + add189);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 4, c.A0, add187, add189);
                    c.A1 = b.ReadU32(c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3, c.A1);
                    c.A2 = 0x0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.RA = 0x8003FD9C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(2147745180));
                    InitTV__FR9tTVConfigP18tTexture_ShapeInfos(c, m);
                    var addiu_204 = c.S2;
                    c.A0 = (uint)(c.S2 + 0x1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, ((0x1)), c.A0, addiu_204);
                    // The incremented j is kept in A0 as well, where it is sign-extended below for
                    // the loop test.
                    c.S2 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
                    var add212 = c.S3;
                    var add214 = c.S0;
                    // S0 becomes this + 48*idx, so the field offsets 0x1F4–0x206 below fall inside
                    // the record at this+0x1EC, at 8 through 0x1A bytes into it.
                    c.S0 = (uint)(add212 + add214);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 19, 16, c.S0, add212, add214);
                    var sll219 = c.S1;
                    // Computes 142 + 37*j as 9j, then 36j, then 37j, then plus 0x8E. That gives
                    // 142 for j=0 and 179 for j=1.
                    c.V0 = (uint)(c.S1 << 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 3, c.V0, sll219);
                    var add222 = c.V0;
                    var add224 = c.S1;
                    c.V0 = (uint)(add222 + add224);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, add222, add224);
                    var sll231 = c.V0;
                    c.V0 = (uint)(c.V0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, sll231);
                    var add240 = c.V0;
                    var add242 = c.S1;
                    c.V0 = (uint)(add240 + add242);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, add240, add242);
                    var addiu_253 = c.V0;
                    c.V0 = (uint)(c.V0 + 0x8E);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, ((0x8E)), c.V0, addiu_253);
                    // Writes the four halfwords: x (S4) at record+0x14, y at +0x16, 76 at +0x18
                    // and 37 at +0x1A. The last two equal the column and row spacing. For i=1, j=1
                    // the record is at this+0x27C with x=241 and y=179.
                    b.WriteU16((uint)(c.S0 + 0x202), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S0 + 514), c.V0);
                    c.V0 = 0x4C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)(76));
                    b.WriteU16((uint)(c.S0 + 0x204), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S0 + 516), c.V0);
                    c.V0 = 0x25;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)(37));
                    var addiu_291 = c.A0;
                    c.A0 = (uint)(c.A0 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, addiu_291);
                    var sll298 = c.A0;
                    c.A0 = (uint)((int)(c.A0) >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, sll298);
                    // Reads the record's halfword at +8 before the exit test so that bits 0x30 can
                    // be ORed into it.
                    c.V1 = b.ReadU16((uint)(c.S0 + 0x1F4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S0 + 500), c.V1);
                    var slti297 = c.A0;
                    // A0 becomes 1 while the new j is below 2. The test is signed, as slti is.
                    c.A0 = (uint)((int)(c.A0) < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 4, ((0x2)), c.A0, slti297);
                    b.WriteU16((uint)(c.S0 + 0x200), (ushort)c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, (uint)(c.S0 + 512), c.S4);
                    b.WriteU16((uint)(c.S0 + 0x206), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S0 + 518), c.V0);
                    var ori309 = c.V1;
                    c.V1 = (uint)(c.V1 | 0x30);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, ((0x30)), c.V1, ori309);
                    // Whether the inner loop leaves or continues, the ORed flags are written back
                    // to record+8, once on each path.
                    if (c.A0 == 0)
                    {
                        break;
                    }
                    b.WriteU16((uint)(c.S0 + 0x1F4), (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.S0 + 500), c.V1);
                }
                b.WriteU16((uint)(c.S0 + 0x1F4), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.S0 + 500), c.V1);
                var addiu_325 = c.S5;
                // Advances i and leaves the outer loop when the sign-extended i reaches 2.
                // Otherwise j is reset to 0 for the next row.
                c.V0 = (uint)(c.S5 + 0x1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, ((0x1)), c.V0, addiu_325);
                c.S5 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
                var addiu_330 = c.V0;
                c.V0 = (uint)(c.V0 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, addiu_330);
                var sll337 = c.V0;
                c.V0 = (uint)((int)(c.V0) >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, sll337);
                var slti342 = c.V0;
                c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, ((0x2)), c.V0, slti342);
                if (c.V0 == 0)
                {
                    break;
                }
                c.S2 = 0x0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            }
            c.S2 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)(c.V0));
            // V1 = 0x801158B8 is the base of a global block. Its byte at +0x122 chooses whether
            // byte +0x120 (when zero) or byte +0x121 (otherwise) is loaded into A1.
            c.V1 = c.V0 + 0x58B8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, ((0x58B8)), c.V1, 2148597760);
            c.V0 = b.ReadU8((uint)(c.V1 + 0x122));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, (uint)(c.A0));
                c.A1 = b.ReadU8((uint)(c.V1 + 0x120));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            }
            else
            {
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, (uint)(c.A0));
                c.A1 = b.ReadU8((uint)(c.V1 + 0x121));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            }
            // The byte at +0x122 is read again, this time as the index into the table pointed to
            // by the word at 0x80115DA8.
            c.V1 = b.ReadU8((uint)(c.V1 + 0x122));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = b.ReadU32((uint)(c.A0 + 0x5DA8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 + 23976), c.A0);
            var addu141 = c.V1;
            // Scales that index by 12 (3x, then shifted left 2) and reads byte 2 of the 12-byte
            // entry it selects.
            c.V0 = (uint)(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, addu141);
            var addu149 = c.V0;
            var addu151 = c.V1;
            c.V0 = (uint)(addu149 + addu151);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addu149, addu151);
            var sll158 = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, sll158);
            var addu162 = c.A0;
            var addu164 = c.V0;
            c.V0 = (uint)(addu162 + addu164);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, addu162, addu164);
            c.V1 = b.ReadU8((uint)(c.V0 + 0x2));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            var addu170 = c.A1;
            var addu172 = c.V1;
            // The sum k = A1 + entry byte is scaled by 84 (5k, 20k, 21k, 84k) and added to the
            // same table base. For example, with k=5 the offset is 420.
            c.V1 = (uint)(addu170 + addu172);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 3, c.V1, addu170, addu172);
            var sll179 = c.V1;
            c.V0 = (uint)(c.V1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, sll179);
            var addu183 = c.V0;
            var addu185 = c.V1;
            c.V0 = (uint)(addu183 + addu185);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addu183, addu185);
            var sll192 = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, sll192);
            var addu196 = c.V0;
            var addu198 = c.V1;
            c.V0 = (uint)(addu196 + addu198);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addu196, addu198);
            var sll203 = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, sll203);
            var addu208 = c.V0;
            var addu210 = c.A0;
            c.V0 = (uint)(addu208 + addu210);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, addu208, addu210);
            // The byte at offset 0x3A of that 84-byte step is copied into this+0x2BA.
            c.V0 = b.ReadU8((uint)(c.V0 + 0x3A));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            b.WriteU8((uint)(c.S3 + 0x2BA), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 698, c.V0);
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)(c.V0));
            // The word at 0x80140000-4212 (0x8013EF8C) is copied to this+692, and the halfword at
            // this+0x2B8 is set to 1.
            c.V1 = b.ReadU32((uint)(c.V0 - 4212));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 - 4212), c.V1);
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)(1));
            b.WriteU16((uint)(c.S3 + 0x2B8), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S3 + 696), c.V0);
            b.WriteU32((uint)(c.S3 + 692), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S3 + 692), c.V1);
            // Reloads RA and S0–S6 from the offsets where they were saved, then releases the
            // 144-byte frame so SP matches its value on entry.
            c.RA = b.ReadU32((uint)(c.SP + 140));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 140), c.RA);
            c.S6 = b.ReadU32((uint)(c.SP + 136));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 136), c.S6);
            c.S5 = b.ReadU32((uint)(c.SP + 132));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 132), c.S5);
            c.S4 = b.ReadU32((uint)(c.SP + 128));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 128), c.S4);
            c.S3 = b.ReadU32((uint)(c.SP + 124));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 124), c.S3);
            c.S2 = b.ReadU32((uint)(c.SP + 120));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 120), c.S2);
            c.S1 = b.ReadU32((uint)(c.SP + 116));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 116), c.S1);
            c.S0 = b.ReadU32((uint)(c.SP + 112));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 112), c.S0);
            s = c.SP;
            c.SP = c.SP + 144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, ((144)), c.SP, s);
        }
    }
}
