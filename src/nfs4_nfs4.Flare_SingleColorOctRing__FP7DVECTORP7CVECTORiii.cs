/*
 * Builds two concentric eight-sided rings of 16-bit points around a base point and passes them,
 * one segment at a time, to Flare_QuadRing__FPlP7CVECTORi. The public entry checks hook slot 1458
 * and otherwise runs the _Orig body. That body emulates a MIPS routine on CpuContext registers and
 * guest memory, and mirrors each step to PgxpCpu when tracking is on. It reads the base point from
 * A0 and scales halfword pairs from a fixed eight-entry table by A2/A3 for the outer ring and by
 * A2-5/A3-5 for the inner ring. It keeps nine outer/inner pairs in its stack frame, then makes
 * eight calls over overlapping slices of that buffer, each with A1 and the fifth argument.
 */
#nullable disable
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1458)]
    public static void Flare_SingleColorOctRing__FP7DVECTORP7CVECTORiii(CpuContext c, IMemory m) {
        // A hook installed in slot 1458 fully replaces the routine; the _Orig body is not run
        // after it.
        var __h = __HookSlots[1458];
        if (__h != null) { __h(c, m); return; }
        Flare_SingleColorOctRing__FP7DVECTORP7CVECTORiii_Orig(c, m);
    }

    /// <summary>
    /// Arguments follow the MIPS convention: A0 points at the base point (x at +0, y at +2), A1 and
    /// A2/A3 are inputs, and a fifth word sits on the caller's stack. Nothing is returned in
    /// registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Flare_SingleColorOctRing__FP7DVECTORP7CVECTORiii_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint addr;
        // Reserves a 0x68-byte frame. The 72-byte point buffer occupies SP+0x10..SP+0x57, and the
        // saved S0, S1 and RA sit at 0x58, 0x5c and 0x60.
        addr = c.SP; c.SP -= 0x68;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(uint)unchecked((int)0xffffff98)), c.SP, addr); }
        mem.WriteU32(c.SP + 0x58u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x58u, c.S0); }
        // S0 keeps the caller's A1 across the loop and the eight calls, because A1 is reused as
        // the loop counter.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        // T5 and T4 are the inner-ring scales. For example, A2 = 40 gives an inner x scale of 35.
        addr = c.A2; c.T5 = c.A2 - 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(13, 6, unchecked((short)(uint)unchecked((int)0xfffffffb)), c.T5, addr); }
        addr = c.A3; c.T4 = c.A3 - 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 7, unchecked((short)(uint)unchecked((int)0xfffffffb)), c.T4, addr); }
        // A1 now counts ring entries from 0 up to 8 inclusive.
        c.A1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        // T3 is the base of the point buffer, where each entry is 8 bytes: outer x, outer y, inner
        // x, inner y.
        addr = c.SP; c.T3 = c.SP + 0x10;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 29, (short)0x10, c.T3, addr); }
        c.V0 = 0x80120000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.SP + 0x5cu, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x5cu, c.S1); }
        // Frame size 0x68 plus 0x10 reaches the caller's fifth-argument slot, because o32 reserves
        // the first 16 bytes for the four register arguments.
        c.S1 = mem.ReadU32(c.SP + 0x78u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x78u, c.S1); }
        // T6 is the address of the offset table, whose entries are 8 bytes apart; only the two
        // halfwords at +0 and +2 of each entry are read.
        addr = c.V0; c.T6 = c.V0 + 0x1158;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(14, 2, 0x1158, c.T6, addr); }
        mem.WriteU32(c.SP + 0x60u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x60u, c.RA); }
        // T1 = 2*i. After masking and shifting by 2 it becomes the 8*i byte offset of entry i in
        // the buffer.
        addr = c.A1; c.T1 = c.A1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 5, 1, c.T1, addr); }
        // Runs nine times, for i = 0..8. Interrupts are polled at the top of each pass.
        for (; ; ) {
            Interrupts.Poll(c, m);
            // Computes i mod 8 with truncating division: a negative i is biased by 7 before the
            // shift, so -1 gives (6>>3)<<3 = 0 and a remainder of -1.
            if ((int)c.A1 >= 0) {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
            } else {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
                addr = c.A1; c.V0 = c.A1 + 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, 7, c.V0, addr); }
            }
            // For i = 8: 8>>3 = 1, 1<<3 = 8, 8-8 = 0. The ninth entry therefore reuses table entry
            // 0, so the ring closes on its first point.
            addr = c.V0; c.V0 = (uint)((int)c.V0 >> 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 3, c.V0, addr); }
            addr = c.V0; c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, addr); }
            addr = c.A1; var acc = addr;
            var add = c.V0; c.V0 = acc - add;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 5, 2, c.V0, acc, add); }
            addr = c.V0; var and = addr;
            c.V0 = c.V0 & 0xff;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 255, c.V0, and); }
            addr = c.V0; var cue = addr;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, cue); }
            // T0 addresses table entry (i mod 8). The same entry feeds both the outer and the
            // inner point.
            addr = c.V0; var dir = addr;
            var emm = c.T6;
            c.T0 = dir + emm;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 2, 14, c.T0, dir, emm); }
            addr = c.T0; c.V0 = unchecked((uint)(short)mem.ReadU16(addr));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, addr, c.V0); }
            addr = c.A2; var emn = addr;
            // Signed 32x32 product of the outer x scale and the table x value. Only LO is used
            // afterwards.
            var emo = c.V0; var emp = (long)(int)emn * (long)(int)emo;
            c.LO = (uint)emp;
            c.HI = (uint)(emp >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 2, c.HI, c.LO, emn, emo, true); }
            // T2 = (2*i) & 0xff, which is shared by the outer (T2<<2) and inner ((T2+1)<<2)
            // destinations.
            addr = c.T1; var emq = addr;
            c.T2 = c.T1 & 0xff;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(10, 9, 255, c.T2, emq); }
            addr = c.T2; var emr = addr;
            c.V0 = c.T2 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 2, c.V0, emr); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            // Dividing by 256 must truncate toward zero. A negative product gets 255 added first,
            // so -300 becomes -45, and >>8 gives -1 instead of the -2 that a plain shift would
            // give.
            if ((int)c.V1 >= 0) {
                addr = c.T3; var ems = addr;
                var emt = c.V0; c.T1 = ems + emt;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 11, 2, c.T1, ems, emt); }
            } else {
                addr = c.T3; var emu = addr;
                var emv = c.V0; c.T1 = emu + emv;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 11, 2, c.T1, emu, emv); }
                addr = c.V1; var emw = addr;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 255, c.V1, emw); }
            }
            // The base x is read without sign extension. Only the low 16 bits of the sum are
            // stored, so the result wraps modulo 65536.
            addr = c.A0; c.V0 = mem.ReadU16(addr);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, addr, c.V0); }
            addr = c.V1; var emx = addr;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, emx); }
            addr = c.V0; var emy = addr;
            var emz = c.V1; c.V0 = emy + emz;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, emy, emz); }
            // Outer x goes to buffer+8*i.
            mem.WriteU16(c.T1, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T1, c.V0); }
            // Same steps for y: table y times A3, truncated by 256, added to the base y at A0+2,
            // stored at buffer+8*i+2.
            addr = c.T0 + 2u; c.V0 = unchecked((uint)(short)mem.ReadU16(addr));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, addr, c.V0); }
            addr = c.A3; var ena = addr;
            var enb = c.V0; var enc = (long)(int)ena * (long)(int)enb;
            c.LO = (uint)enc;
            c.HI = (uint)(enc >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 2, c.HI, c.LO, ena, enb, true); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            if ((int)c.V1 < 0) {
                addr = c.V1; var end = addr;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 255, c.V1, end); }
            }
            addr = c.A0; c.V0 = mem.ReadU16(addr + 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, addr + 2u, c.V0); }
            addr = c.V1; var ene = addr;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, ene); }
            addr = c.V0; var enf = addr;
            var eng = c.V1; c.V0 = enf + eng;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, enf, eng); }
            mem.WriteU16(c.T1 + 2, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T1 + 2u, c.V0); }
            // Inner point: the same table entry is scaled by A2-5 and A3-5 instead, so it sits
            // slightly inside the outer point on both axes.
            addr = c.T0; c.V0 = unchecked((uint)(short)mem.ReadU16(addr));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, addr, c.V0); }
            addr = c.T5; var enh = addr;
            var eni = c.V0; var enj = (long)(int)enh * (long)(int)eni;
            c.LO = (uint)enj;
            c.HI = (uint)(enj >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(13, 2, c.HI, c.LO, enh, eni, true); }
            // (T2+1)<<2 = 8*i+4, which is the inner x slot of entry i.
            addr = c.T2; var enk = addr;
            c.V0 = c.T2 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 10, 1, c.V0, enk); }
            addr = c.V0; var enl = addr;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, enl); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            if ((int)c.V1 >= 0) {
                addr = c.T3; var enm = addr;
                var enn = c.V0; c.T1 = enm + enn;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 11, 2, c.T1, enm, enn); }
            } else {
                addr = c.T3; var eno = addr;
                var enp = c.V0; c.T1 = eno + enp;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(9, 11, 2, c.T1, eno, enp); }
                addr = c.V1; var enq = addr;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 255, c.V1, enq); }
            }
            addr = c.A0; c.V0 = mem.ReadU16(addr);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, addr, c.V0); }
            addr = c.V1; var enr = addr;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, enr); }
            addr = c.V0; var ens = addr;
            var ent = c.V1; c.V0 = ens + ent;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, ens, ent); }
            mem.WriteU16(c.T1, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T1, c.V0); }
            // Inner y is stored at buffer+8*i+6, completing entry i.
            addr = c.T0 + 2u; c.V0 = unchecked((uint)(short)mem.ReadU16(addr));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, addr, c.V0); }
            addr = c.T4; var enu = addr;
            var env = c.V0; var enw = (long)(int)enu * (long)(int)env;
            c.LO = (uint)enw;
            c.HI = (uint)(enw >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(12, 2, c.HI, c.LO, enu, env, true); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            if ((int)c.V1 < 0) {
                addr = c.V1; var enx = addr;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 255, c.V1, enx); }
            }
            // The counter is advanced before the bound test. Nine entries are written, so the
            // buffer is filled exactly up to the saved S0 slot at 0x58.
            addr = c.A1; var eny = addr;
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, eny); }
            addr = c.A0; c.V0 = mem.ReadU16(addr + 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, addr + 2u, c.V0); }
            addr = c.V1; var enz = addr;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, enz); }
            addr = c.V0; var eoa = addr;
            var eob = c.V1; c.V0 = eoa + eob;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, eoa, eob); }
            mem.WriteU16(c.T1 + 2, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T1 + 2u, c.V0); }
            addr = c.A1; var eoc = addr;
            c.V0 = (uint)((int)c.A1 < 9 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 9, c.V0, eoc); }
            // Leaves once A1 reaches 9. Otherwise T1 is recomputed for the next entry.
            if (c.V0 == 0) { break; }
            addr = c.A1; var eod = addr;
            c.T1 = c.A1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 5, 1, c.T1, eod); }
        }
        // The value left in T1 here is not read again before the calls overwrite the argument
        // registers.
        addr = c.A1; var eoe = addr;
        c.T1 = c.A1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 5, 1, c.T1, eoe); }
        addr = c.SP; var eof = addr;
        // Each call gets A0 = SP+0x10+8*k for k = 0..7, so the 16 bytes from A0 span entries k and
        // k+1: outer and inner points of two neighbouring ring positions. Entry 8 duplicates entry
        // 0 and closes the last segment.
        c.A0 = c.SP + 0x10;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)0x10, c.A0, eof); }
        // A1 and A2 are reloaded from S0 and S1 before every call rather than reused, since the
        // callee may change argument registers.
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
        // RA holds the emulated return address for the callee; control actually returns through
        // the C# call.
        c.RA = 0x800cf820;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Flare_QuadRing__FPlP7CVECTORi(c, m);
        addr = c.SP; var eog = addr;
        c.A0 = c.SP + 0x18;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)0x18, c.A0, eog); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
        c.RA = 0x800cf830;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Flare_QuadRing__FPlP7CVECTORi(c, m);
        addr = c.SP; var eoh = addr;
        c.A0 = c.SP + 0x20;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)0x20, c.A0, eoh); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
        c.RA = 0x800cf840;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Flare_QuadRing__FPlP7CVECTORi(c, m);
        addr = c.SP; var eoi = addr;
        c.A0 = c.SP + 0x28;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)0x28, c.A0, eoi); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
        c.RA = 0x800cf850;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Flare_QuadRing__FPlP7CVECTORi(c, m);
        addr = c.SP; var eoj = addr;
        c.A0 = c.SP + 0x30;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)0x30, c.A0, eoj); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
        c.RA = 0x800cf860;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Flare_QuadRing__FPlP7CVECTORi(c, m);
        addr = c.SP; var eok = addr;
        c.A0 = c.SP + 0x38;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)0x38, c.A0, eok); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
        c.RA = 0x800cf870;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Flare_QuadRing__FPlP7CVECTORi(c, m);
        addr = c.SP; var eol = addr;
        c.A0 = c.SP + 0x40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)0x40, c.A0, eol); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
        c.RA = 0x800cf880;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Flare_QuadRing__FPlP7CVECTORi(c, m);
        addr = c.SP; var eom = addr;
        c.A0 = c.SP + 0x48;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)0x48, c.A0, eom); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
        c.RA = 0x800cf890;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Flare_QuadRing__FPlP7CVECTORi(c, m);
        // Restores RA, S1 and S0 from the frame in reverse of the save order before releasing it.
        c.RA = mem.ReadU32(c.SP + 0x60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x60u, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 0x5cu);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x5cu, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 0x58u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x58u, c.S0); }
        addr = c.SP; var eon = addr;
        // Pops the 0x68-byte frame, leaving SP as the caller had it.
        c.SP = c.SP + 0x68;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x68, c.SP, eon); }
        return;
    }
}
