/*
 * Builds six 28-byte entries and links each into a word-sized slot chosen by the caller. It first
 * runs Gte.Rtps on six vectors read from a table at 2148663296 + 4616, one every 8 bytes, and
 * keeps the six 32-bit results from GTE register 14 in a stack scratch area. A loop then takes
 * entries from a cursor held at address 528482308 and fills them from those results, picked
 * through two halfword index tables. Each entry is spliced in ahead of whatever the slot already
 * referenced. Every register step is also mirrored into PgxpCpu when Pgxp.CpuTracking is set, and
 * interrupts are polled once per loop pass.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
      
#pragma warning disable CS0219, CS0260, CS0649
namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800CD5C8_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        uint s = c.SP;
        // Reserves 32 bytes of stack, of which only the first 24 are written below: six words at
        // SP through SP+20. The same 32 bytes are released before return.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, s); }
        // The caller's A0 and A1 are parked in T5 and T6 because A0, A1 and V0 are reused as
        // scratch in the loop. T5 is a pointer whose word fills offset 16 of every entry, and T6
        // is an index into the slot table.
        c.T5 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(13, 4, c.T5); }
        c.T6 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(14, 5, c.T6); }
        c.T7 = 2148663296;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        uint @as = c.T7;
        c.T7 = c.T7 + 4616u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, 4616, c.T7, @as); }
        // Each of the six blocks loads an 8-byte vector into GTE registers 0 and 1, runs Rtps with
        // shift 12 and stores register 14. The source moves 8 bytes per block (base+4616, 4624 …
        // 4656) and the destination 4 bytes (SP+0, SP+4 … SP+20), so result k lands at SP + 4k.
        uint by = b.ReadU32(c.T7);
        Gte.Write(0, by); PgxpCpu.Lwc2(rd: 0, address: c.T7, value: by);
        uint @do = b.ReadU32(c.T7 + 4u);
        Gte.Write(1, @do); PgxpCpu.Lwc2(rd: 1, address: c.T7 + 4u, value: @do);
        Gte.Rtps(sf: 12);
        uint @if = Gte.Read(14);
        b.WriteU32(c.SP, @if); PgxpCpu.Swc2(rd: 14, address: c.SP, value: @if);
        c.T7 = 2148663296;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        uint @in = c.T7;
        c.T7 = c.T7 + 4624u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, 4624, c.T7, @in); }
        uint @is = b.ReadU32(c.T7);
        Gte.Write(0, @is); PgxpCpu.Lwc2(rd: 0, address: c.T7, value: @is);
        uint on = b.ReadU32(c.T7 + 4u);
        Gte.Write(1, on); PgxpCpu.Lwc2(rd: 1, address: c.T7 + 4u, value: on);
        Gte.Rtps(sf: 12);
        uint @or = c.SP;
        c.V0 = c.SP + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 4, c.V0, @or); }
        uint acc = Gte.Read(14);
        b.WriteU32(c.V0, acc); PgxpCpu.Swc2(rd: 14, address: c.V0, value: acc);
        c.T7 = 2148663296;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        uint @add = c.T7;
        c.T7 = c.T7 + 4632u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, 4632, c.T7, @add); }
        uint @and = b.ReadU32(c.T7);
        Gte.Write(0, @and); PgxpCpu.Lwc2(rd: 0, address: c.T7, value: @and);
        uint cue = b.ReadU32(c.T7 + 4u);
        Gte.Write(1, cue); PgxpCpu.Lwc2(rd: 1, address: c.T7 + 4u, value: cue);
        Gte.Rtps(sf: 12);
        uint dir = c.SP;
        c.V0 = c.SP + 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 8, c.V0, dir); }
        uint emm = Gte.Read(14);
        b.WriteU32(c.V0, emm); PgxpCpu.Swc2(rd: 14, address: c.V0, value: emm);
        c.T7 = 2148663296;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        uint emn = c.T7;
        c.T7 = c.T7 + 4640u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, 4640, c.T7, emn); }
        uint emo = b.ReadU32(c.T7);
        Gte.Write(0, emo); PgxpCpu.Lwc2(rd: 0, address: c.T7, value: emo);
        uint emp = b.ReadU32(c.T7 + 4u);
        Gte.Write(1, emp); PgxpCpu.Lwc2(rd: 1, address: c.T7 + 4u, value: emp);
        Gte.Rtps(sf: 12);
        uint emq = c.SP;
        c.V0 = c.SP + 12u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 12, c.V0, emq); }
        uint emr = Gte.Read(14);
        b.WriteU32(c.V0, emr); PgxpCpu.Swc2(rd: 14, address: c.V0, value: emr);
        c.T7 = 2148663296;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        uint ems = c.T7;
        c.T7 = c.T7 + 4648u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, 4648, c.T7, ems); }
        uint emt = b.ReadU32(c.T7);
        Gte.Write(0, emt); PgxpCpu.Lwc2(rd: 0, address: c.T7, value: emt);
        uint emu = b.ReadU32(c.T7 + 4u);
        Gte.Write(1, emu); PgxpCpu.Lwc2(rd: 1, address: c.T7 + 4u, value: emu);
        Gte.Rtps(sf: 12);
        uint emv = c.SP;
        c.V0 = c.SP + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 16, c.V0, emv); }
        uint emw = Gte.Read(14);
        b.WriteU32(c.V0, emw); PgxpCpu.Swc2(rd: 14, address: c.V0, value: emw);
        c.T7 = 2148663296;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(15, c.T7); }
        uint emx = c.T7;
        c.T7 = c.T7 + 4656u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, 4656, c.T7, emx); }
        uint emy = b.ReadU32(c.T7);
        Gte.Write(0, emy); PgxpCpu.Lwc2(rd: 0, address: c.T7, value: emy);
        uint emz = b.ReadU32(c.T7 + 4u);
        Gte.Write(1, emz); PgxpCpu.Lwc2(rd: 1, address: c.T7 + 4u, value: emz);
        Gte.Rtps(sf: 12);
        uint ena = c.SP;
        c.V0 = c.SP + 20u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 20, c.V0, ena); }
        uint enb = Gte.Read(14);
        b.WriteU32(c.V0, enb); PgxpCpu.Swc2(rd: 14, address: c.V0, value: enb);
        // T1 counts passes and is decremented before the test. The loop ends when T1 wraps to T4 =
        // 0xFFFFFFFF, so starting at 6 it takes the values 5, 4, 3, 2, 1, 0 for six body passes,
        // and the seventh decrement exits.
        c.T1 = 6u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        c.T4 = 4294967295u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(12, c.T4); }
        c.T2 = 528482304;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
        uint enc = c.T2;
        // T2 = 528482304 | 4, the address of the cursor word that holds the next entry to fill.
        c.T2 = c.T2 | 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(10, 10, 4, c.T2, enc); }
        c.T0 = 16711680;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
        uint end = c.T0;
        // T0 = 0x00FFFFFF and T3 = 0xFF000000 split a word into its low 24 bits and its top byte
        // for the two splices in the loop.
        c.T0 = c.T0 | 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(8, 8, 65535, c.T0, end); }
        c.T3 = 4278190080u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(11, c.T3); }
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint ene = c.V0;
        c.V0 = c.V0 + 4384u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 4384, c.V0, ene); }
        uint enf = c.V0;
        // A3 starts at base+4396 and A2 at base+4408, each 12 bytes past its table start. Both
        // drop by 2 before use, so the six passes read halfwords backwards: base+4394 down to
        // base+4384, and base+4406 down to base+4396.
        c.A3 = c.V0 + 12u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, 12, c.A3, enf); }
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint eng = c.V0;
        c.V0 = c.V0 + 4396u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 4396, c.V0, eng); }
        uint enh = c.V0;
        c.A2 = c.V0 + 12u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, 12, c.A2, enh); }
        uint enm, enn, eno, enp, enq, enr, ens, ent, enu, env, enw, enx, eny, enz, eoa, eob, eoc, eod, eoe, eof, eog, eoh, eqq;
        while (true) {
            // Interrupts are polled at the top of every pass, before the counters move.
            Interrupts.Poll(c, m);
            enm = c.A3;
            c.A3 = c.A3 - 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, -2, c.A3, enm); }
            enn = c.T1;
            c.T1 = c.T1 - 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, -1, c.T1, enn); }
            if (c.T1 == c.T4) {
                eno = c.A2;
                c.A2 = c.A2 - 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -2, c.A2, eno); }
                break;
            }
            enp = c.A2;
            c.A2 = c.A2 - 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -2, c.A2, enp); }
            enq = c.T6;
            // The slot address is the word at 528482304 plus T6*4; for example, T6 = 3 gives table
            // base + 12. T6 never changes, so every pass links into the same slot.
            c.A1 = c.T6 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 14, 2, c.A1, enq); }
            c.V0 = 528482304;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            // A0 is the current entry, read from the cursor; the cursor is advanced by 28 a few
            // steps later.
            c.A0 = b.ReadU32(c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T2, c.A0); }
            enr = c.A1;
            ens = c.V0;
            c.A1 = enr + ens;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, enr, ens); }
            c.V1 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
            c.V0 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
            ent = c.V1;
            enu = c.T3;
            c.V1 = ent & enu;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 11, c.V1, ent, enu); }
            env = c.V0;
            enw = c.T0;
            c.V0 = env & enw;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 8, c.V0, env, enw); }
            enx = c.V1;
            eny = c.V0;
            c.V1 = enx | eny;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, enx, eny); }
            // Entry word 0 keeps its own top byte and takes the slot's low 24 bits, so the new
            // entry inherits whatever the slot referenced. This must happen before the slot itself
            // is overwritten.
            b.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
            c.V1 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
            enz = c.A0;
            c.V0 = c.A0 + 28u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, 28, c.V0, enz); }
            // Moves the cursor on by 28 bytes, the span of the fields written at offsets 0 through
            // 24.
            b.WriteU32(c.T2, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T2, c.V0); }
            eoa = c.A0;
            eob = c.T0;
            c.V0 = eoa & eob;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 4, 8, c.V0, eoa, eob); }
            eoc = c.V1;
            eod = c.T3;
            c.V1 = eoc & eod;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 11, c.V1, eoc, eod); }
            eoe = c.V1;
            eof = c.V0;
            c.V1 = eoe | eof;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, eoe, eof); }
            c.V0 = 838860800;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The slot keeps its top byte and now holds the entry's low 24 bits. After six passes
            // the slot references the last entry built, and each entry points on to the one built
            // before it.
            b.WriteU32(c.A1, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
            b.WriteU32(c.A0 + 4u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4u, c.V0); }
            // Offset 12 gets the word at GP+4888, offset 4 the constant 838860800 and offset 20
            // zero; these are the same on every pass.
            c.V1 = b.ReadU32(c.GP + 4888u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 4888u, c.V1); }
            c.V0 = 6u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            b.WriteU32(c.A0 + 20u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 20u, 0u); }
            // Byte 3 is set to 6 only after word 0 was written. Reversing the order would let the
            // word store overwrite it with the entry's previous top byte.
            b.WriteU8(c.A0 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0); }
            b.WriteU32(c.A0 + 12u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 12u, c.V1); }
            // For offset 8, a signed halfword from the A2 table is multiplied by 4 to index the
            // six-word stack array. For example, a value of 2 reads SP+8, the third Rtps result.
            // Results exist only for indices 0 to 5.
            c.V0 = (uint)(short)b.ReadU16(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2, c.V0); }
            eoe = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, eoe); }
            eof = c.SP;
            eog = c.V0;
            c.V0 = eof + eog;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, eof, eog); }
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            b.WriteU32(c.A0 + 8u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 8u, c.V0); }
            // Offset 16 copies the word the caller's A0 points at, read again on every pass.
            c.V0 = b.ReadU32(c.T5);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T5, c.V0); }
            b.WriteU32(c.A0 + 16u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 16u, c.V0); }
            // Offset 24 is chosen the same way as offset 8, but from the A3 table.
            c.V0 = (uint)(short)b.ReadU16(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3, c.V0); }
            eog = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, eog); }
            eoh = c.SP;
            eqq = c.V0;
            c.V0 = eoh + eqq;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, eoh, eqq); }
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            b.WriteU32(c.A0 + 24u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 24u, c.V0); }
        }
        // Releases the 32 bytes reserved at entry, discarding the six stored results.
        uint eri = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, eri); }
    }
    /// <summary>
    /// Calls the delegate in hook slot 1444 instead of the default body when one is registered. In
    /// that case the hook fully replaces Flare_QuadFlare__FPli_Orig, which then does not run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1444)]
    public static void Flare_QuadFlare__FPli(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>/*hook*/ func = __HookSlots[1444];
        if (func != null) { func(c, m); return; }
        Flare_QuadFlare__FPli_Orig(c, m);
    }
}
