/*
 * Draws one row from a record whose address arrives in A0, using the emulated CPU context and
 * memory, with caller offsets in A1 and A2 added to two coordinates that helper calls derive from
 * the record's word at offset 4. It sets up an 88-byte stack frame and saves S0–S5 and RA there.
 * It then computes fade values, draws two text strings unless the halfword at record+32 equals
 * 128, and draws shapes and a square before restoring registers and popping the frame. Arguments
 * travel in A0–A3 plus stack slots from SP+16, and S registers carry values across calls, so the
 * call order matters. Most register and memory writes are mirrored to PgxpCpu when CPU tracking is
 * on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw__34tMenuItemControllerLeftRightChoiceiib_Orig(CpuContext c, IMemory m)
    {
        // The cast assumes the memory passed in is always a PSMemory; any other IMemory
        // implementation throws here.
        var mem = (PSMemory)m;

        // The old SP is kept only so the tracking call can record the source value of the
        // subtraction.
        var old_sp = c.SP;
        c.SP = c.SP - 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-88, c.SP, old_sp);
        // Callee-saved registers are spilled into the top of the frame (SP+56..SP+80) before they
        // are reused. The block at SP+16..SP+36 stays free for outgoing stack arguments and a
        // small local struct.
        mem.WriteU32(c.SP + 72, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72, c.S4);
        // The record pointer moves into S4 so that it survives every helper call below.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        mem.WriteU32(c.SP + 56, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        mem.WriteU32(c.SP + 80, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 80, c.RA);
        mem.WriteU32(c.SP + 76, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 76, c.S5);
        mem.WriteU32(c.SP + 68, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68, c.S3);
        mem.WriteU32(c.SP + 64, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64, c.S2);
        mem.WriteU32(c.SP + 60, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60, c.S1);
        // The same word at record+4 is passed to both lookups, which return the base coordinates.
        c.A0 = mem.ReadU32(c.S4 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 4, c.A0);
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        // RA is set to the address that follows the call site, as a MIPS jal would, before control
        // passes to the helper.
        c.RA = 0x8001F218;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F58(c, m);
        c.A0 = mem.ReadU32(c.S4 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 4, c.A0);
        // S2 becomes the row's base x, the first lookup's result plus the A1 offset. It must be
        // computed before the next call overwrites V0.
        c.S2 = c.V0 + c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 2, 16, c.S2, c.V0, c.S0);
        c.RA = 0x8001F224;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F78(c, m);
        // The two constants form the first two arguments of the fade call, and the record
        // halfwords at +8 and +32 form the last two. This result is kept in S0.
        c.A0 = 0xc80000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var a0_hi = c.A0;
        c.A0 = c.A0 | 0x3c1e;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x3c1e, c.A0, a0_hi);
        c.A1 = 0xbebe;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)0xbebe, c.A1, 0u);
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // S3 becomes the base y, the second lookup's result plus the A2 offset held in S1.
        c.S3 = c.V0 + c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(19, 2, 17, c.S3, c.V0, c.S1);
        c.A2 = (uint)(short)mem.ReadU16(c.S4 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S4 + 8, c.A2);
        // S5 is a pointer read from a global word plus 0x3C0. The halfwords at S5+16 and S5+18
        // later size the trailing shape and square.
        c.V1 = mem.ReadU32(c.V1 + 0x2EF4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x2EF4, c.V1);
        c.A3 = (uint)(short)mem.ReadU16(c.S4 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S4 + 32, c.A3);
        c.S5 = c.V1 + 0x3c0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 3, (short)0x3c0, c.S5, c.V1);
        c.RA = 0x8001F24C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CalcFadeVal__Fiiii(c, m);
        c.A0 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = (uint)(short)mem.ReadU16(c.S4 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S4 + 8, c.A1);
        c.A2 = (uint)(short)mem.ReadU16(c.S4 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S4 + 32, c.A2);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.RA = 0x8001F260;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with 6 and the same two record halfwords. Its result in S1 is passed as A3 to
        // both text renders.
        CalcTextFadeSelToHi__F13tMenuTextTypess(c, m);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        // Halfwords are sign-extended on load, so a stored 0xFFFF compares as -1, not 65535.
        c.V1 = (uint)(short)mem.ReadU16(c.S4 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + 32, c.V1);
        c.V0 = 128;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Both text renders run only when the record's halfword at +32 is not 128.
        if (c.V1 != c.V0) {
            // This fade value is written to SP+36 before the branch's calls. The code after the
            // branch overwrites that slot.
            mem.WriteU32(c.SP + 36, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 36, c.S0);
            {
                // The record's word at +4 is passed to TextSys_Word__Fi, and the returned V0
                // becomes the string for the first render.
                c.A0 = mem.ReadU32(c.S4 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 4, c.A0);
                c.S0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 19, 16, c.S0, c.S3);
                c.RA = 0x8001F284;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m); // TextSys_Word__Fi
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                // Shifting left then arithmetically right by 16 keeps only the low 16 bits as a
                // signed value. For example, 0x0001FFF0 becomes -16, so x and y are always in the
                // short range.
                c.A1 = c.S2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 18, 16, c.A1, c.S2);
                var a1_shl = c.A1;
                c.A1 = (uint)((int)c.A1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, a1_shl);
                var s0_shl = c.S0;
                c.S0 = (uint)((int)c.S0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, s0_shl);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.A3 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                // The fifth and sixth arguments go on the stack at SP+16 and SP+20, here both 0.
                // The second render passes 0 and 2.
                mem.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
                mem.WriteU32(c.SP + 20, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
                c.RA = 0x8001F2A8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_front.FETextRender_FullTextRGB__FPcssics(c, m); // FETextRender_FullTextRGB__FPcssics
                // Virtual-style call: the object pointer comes from record+28, and its table
                // pointer sits at object+12. The signed halfword at table+24 adjusts the object
                // pointer, and the word at table+28 is the target address.
                c.A2 = mem.ReadU32(c.S4 + 28);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S4 + 28, c.A2);
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = mem.ReadU32(c.A2 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 12, c.V1);
                // A1 is loaded from a global word and becomes the call's second argument.
                c.A1 = mem.ReadU32(c.V0 + 0x1C48);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 0x1C48, c.A1);
                c.A0 = (uint)(short)mem.ReadU16(c.V1 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 24, c.A0);
                c.V0 = mem.ReadU32(c.V1 + 28);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 28, c.V0);
                // For example, an object at 0x1000 with a table halfword of 8 is called with A0 =
                // 0x1008.
                var a0_off = c.A0;
                c.A0 = c.A2 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 4, c.A0, c.A2, a0_off);
                c.RA = 0x8001F2CC;
                // Dispatcher.Call resolves the target from the address in V0, because the target
                // is only known at run time.
                Dispatcher.Call(c, m, c.V0);
                var v0_ret = c.V0;
                // The returned value is narrowed to a signed 16-bit index before it is looked up
                // as a word, the same way the coordinates are narrowed.
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v0_ret);
                c.A0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, c.V0);
                c.RA = 0x8001F2D8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m); // TextSys_Word__Fi
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                // The second string sits 151 to the right of the base x, on the same y. For
                // example, a base x of 40 draws it at 191.
                c.A1 = c.S2 + 151;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, (short)151, c.A1, c.S2);
                var a1_sum = c.A1;
                c.A1 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, a1_sum);
                var a1_shl2 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, a1_shl2);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.A3 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.SP + 16, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
                mem.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                c.RA = 0x8001F300;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_front.FETextRender_FullTextRGB__FPcssics(c, m); // FETextRender_FullTextRGB__FPcssics
            }
        }
        // The fade is recomputed with 0 in place of the first constant and 0xBEBE (48830) as the
        // second, from the same record halfwords. Its result goes to SP+36.
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A2 = (uint)(short)mem.ReadU16(c.S4 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S4 + 8, c.A2);
        c.A3 = (uint)(short)mem.ReadU16(c.S4 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S4 + 32, c.A3);
        c.A1 = 48830;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)48830, c.A1, 0u);
        c.RA = 0x8001F314;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CalcFadeVal__Fiiii(c, m);
        c.A0 = 10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 24;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // From here S1 holds the signed base x and S0 the signed base y. Every remaining call uses
        // these two.
        c.S1 = c.S2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 18, 16, c.S1, c.S2);
        var s1_shl = c.S1;
        c.S1 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 16, c.S1, s1_shl);
        c.A2 = c.S1 + 131;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, (short)131, c.A2, c.S1);
        c.S0 = c.S3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 19, 16, c.S0, c.S3);
        var s0_shl2 = c.S0;
        c.S0 = (uint)((int)c.S0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, s0_shl2);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
        // S2 points to a local struct at SP+32, whose field at +4 (SP+36) holds the fade value
        // just computed. Its address is the seventh argument of both shape calls.
        c.S3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        c.S2 = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, (short)32, c.S2, c.SP);
        // The fade result in V0 must be stored before S2's address is passed, because the shape
        // calls read it through that pointer.
        mem.WriteU32(c.SP + 36, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
        mem.WriteU32(c.SP + 16, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
        mem.WriteU32(c.SP + 20, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 20, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        c.RA = 0x8001F350;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_front.DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m); // DrawShapeExtended__FiiiiiiP18tDrawShapeExtended
        // The second shape is identical apart from the id 11 and an x offset of 161, 30 units
        // right of the first shape at +131.
        c.A0 = 11;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 24;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.S1 + 161;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, (short)161, c.A2, c.S1);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
        mem.WriteU32(c.SP + 16, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
        mem.WriteU32(c.SP + 20, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 20, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        c.RA = 0x8001F370;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_front.DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m); // DrawShapeExtended__FiiiiiiP18tDrawShapeExtended
        // The third shape, id 30 with 8, is drawn 3 above the base y. Its fifth argument is the
        // record's halfword at +32, and the sixth and seventh arguments are 0.
        c.A0 = 30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        var s0_y = c.S0;
        c.S0 = c.S0 - 3;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-3, c.S0, s0_y);
        c.A2 = (uint)(short)mem.ReadU16(c.S5 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S5 + 16, c.A2);
        c.V0 = (uint)(short)mem.ReadU16(c.S4 + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 32, c.V0);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
        mem.WriteU32(c.SP + 20, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
        mem.WriteU32(c.SP + 24, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0u);
        // x = base x − (w − 176) = base x + 176 − w, where w is the signed halfword at S5+16. For
        // example, a base x of 40 with w = 100 gives 116.
        var a2_w = c.A2;
        c.A2 = c.A2 - 176;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)-176, c.A2, a2_w);
        var a2_off = c.A2;
        c.A2 = c.S1 - c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 17, 6, c.A2, c.S1, a2_off);
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.RA = 0x8001F3A0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_front.DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m); // DrawShapeExtended__FiiiiiiP18tDrawShapeExtended
        // The square starts at base x and y − 3, with a width of 176 − w. With w = 100 that width
        // is 76, and the halfword at S5+18 is the fifth argument on the stack.
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        c.V1 = 176;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.A3 = (uint)(short)mem.ReadU16(c.S5 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S5 + 16, c.A3);
        c.V0 = (uint)(short)mem.ReadU16(c.S5 + 18);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S5 + 18, c.V0);
        var a3_w = c.A3;
        c.A3 = c.V1 - c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 3, 7, c.A3, c.V1, a3_w);
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.RA = 0x8001F3C4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_front.PSXDrawSquare__Fiiiii(c, m); // PSXDrawSquare__Fiiiii
        // Registers are reloaded from the same slots they were saved to, and SP is restored last,
        // so the caller sees S0–S5 and RA unchanged.
        c.RA = mem.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80, c.RA);
        c.S5 = mem.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76, c.S5);
        c.S4 = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72, c.S4);
        c.S3 = mem.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3);
        c.S2 = mem.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2);
        c.S1 = mem.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
        c.S0 = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
        var frame_sp = c.SP;
        c.SP = c.SP + 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)88, c.SP, frame_sp);
    }
}
