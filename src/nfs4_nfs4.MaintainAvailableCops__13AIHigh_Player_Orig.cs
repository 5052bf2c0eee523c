using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;

namespace Recompiled;
public static partial class nfs4_nfs4
{
	/// <summary>
	/// Tallies cars per type, rewrites each car's bit 0x8 in the word at +0x570, then sets bit 0x8
	/// on more cars until the quota in t1 is used up. The quota is 3, 2 or 4 depending on two mode
	/// words, and no type may go past its tally.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void MaintainAvailableCops__13AIHigh_Player_Orig(CpuContext c, IMemory m)
	{
	    var mem = (PSMemory)m;
	    uint prev;
	    // addiu sp, sp, -0x28
	    prev = c.SP;
	    // The 40-byte frame holds two 8-byte arrays of two words each: totals at sp+0x10 and
	    // sp+0x14, flagged counts at sp+0x18 and sp+0x1C. The saved return address sits at
	    // sp+0x20.
	    c.SP = (uint)(c.SP + -40);
	    // Every tracking call comes after its instruction and receives the new value plus the old
	    // one kept in prev. Keep it after the assignment, or it records the wrong pair.
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, prev);    // $sp = $sp + -0x28
	    // addiu a0, sp, 0x10
	    c.A0 = (uint)(c.SP + 16);
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16), c.A0, c.SP);    // $a0 = $sp + 0x10
	    // addu a1, zero, zero
	    c.A1 = (uint)0;
	    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);    // $a1 = $zero
	    // sw ra, 0x20(sp)
	    mem.WriteU32((uint)(c.SP + 32), c.RA);
	    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 32), c.RA);    // MEM_WU32($sp + 0x20, $ra)
	    // addiu a2, zero, 8
	    c.A2 = (uint)8;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);    // $a2 = $zero + 0x8
	    // jal memset
	    c.RA = (uint)2147888704;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);    // $ra = 2147888704
	    memset(c, m);
	    // addiu a0, sp, 0x18
	    c.A0 = (uint)(c.SP + 24);
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(24), c.A0, c.SP);    // $a0 = $sp + 0x18
	    // addu a1, zero, zero
	    c.A1 = (uint)0;
	    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);    // $a1 = $zero
	    // addiu a2, zero, 8
	    c.A2 = (uint)8;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);    // $a2 = $zero + 0x8
	    // jal memset
	    c.RA = (uint)2147888720;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);    // $ra = 2147888720
	    memset(c, m);
	    // lui v1, 0x800b
	    c.V1 = (uint)2148794368;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);    // $v1 = 2148794368
	    // lw v1, -0x2514(v1)
	    c.V1 = (uint)mem.ReadU32((uint)(c.V1 + -9492));
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + -9492), c.V1);    // $v1 = MEM_WS32($v1 + -0x2514)
	    // addiu v0, zero, 1
	    c.V0 = (uint)(1);
	    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // $v0 = $zero + 0x1
	    // beq v1, v0 (delay slot: addiu t1, zero, 3)
	    c.T1 = (uint)3;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);    // $t1 = $zero + 0x3
	    if (c.V1 != c.V0) {
	        // lui v1, 0x800b
	        c.V1 = (uint)2148794368;
	        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);    // $v1 = 2148794368
	        // lw v1, -0x250c(v1)
	        c.V1 = (uint)mem.ReadU32((uint)(c.V1 + -9484));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + -9484), c.V1);    // $v1 = MEM_WS32($v1 + -0x250c)
	        // addiu v0, zero, 2
	        c.V0 = (uint)(2);
	        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // $v0 = $zero + 0x2
	        // bne v1, v0 (delay slot: addiu t1, zero, 4)
	        c.T1 = (uint)4;
	        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);    // $t1 = $zero + 0x4
	        if (c.V1 == c.V0) {
	            // addu t1, zero, v0
	            c.T1 = (uint)(c.V0);
	            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 2, c.T1);    // $t1 = $zero + $v0
	        }
	    }
	    // addu a3, zero, zero
	    c.A3 = (uint)0;
	    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);    // $a3 = $zero
	    // lui t0, 0x800b
	    c.T0 = (uint)2148794368;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);    // $t0 = 2148794368
	    // lw t0, -0x2514(t0)
	    c.T0 = (uint)mem.ReadU32((uint)(c.T0 + -9492));
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.T0 + -9492), c.T0);    // $t0 = MEM_WS32($t0 + -0x2514)
	    // lui v0, 0x800a
	    c.V0 = (uint)2148597760;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);    // $v0 = 2148597760
	    // addiu t2, v0, -0x266c
	    c.T2 = (uint)(c.V0 + -9836);
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, (short)(-9836), c.T2, c.V0);    // $t2 = $v0 + -0x266c
	    // lui v0, 0x800a
	    c.V0 = (uint)2148597760;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);    // $v0 = 2148597760
	    // addiu a2, v0, 0xcc4
	    c.A2 = (uint)(c.V0 + 3268);
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(3268), c.A2, c.V0);    // $a2 = $v0 + 0xcc4
	    // First pass: for each entry in the pointer array at 0x800A0CC4, add two fields of a
	    // record into each total word.
	    while (true) {
	        // Polling runs at the top of each pass, before the exit test, so a loop with no
	        // iterations still polls once.
	        Interrupts.Poll(c, m);
	        // slt v0, a3, t0
	        c.V0 = (uint)(((int)c.A3 < (int)c.T0) ? 1 : 0);
	        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 8, c.V0, c.A3, c.T0);    // $v0 = SignedCompare($a3 < $t0)
	        // beq v0, zero (delay slot: addiu a3, a3, 0x1)
	        bool done = c.V0 == 0;
	        prev = c.A3;
	        // The delay-slot increment runs even on the exiting pass. a3 is reset before its next
	        // use, so the overshoot is harmless.
	        c.A3 = (uint)(c.A3 + 1);
	        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)(1), c.A3, prev);    // $a3 = $a3 + 0x1
	        if (done) break;
	        // lw v0, 0x0(a2)
	        c.V0 = (uint)mem.ReadU32((uint)(c.A2));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A2), c.V0);    // $v0 = MEM_WS32($a2 + 0x0)
	        // lw v0, 0x254(v0)
	        c.V0 = (uint)mem.ReadU32((uint)(c.V0 + 596));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 596), c.V0);    // $v0 = MEM_WS32($v0 + 0x254)
	        // sll v0, v0, 2
	        prev = c.V0;
	        // The +0x254 value indexes a table of 4-byte pointers at 0x8009D994. For example,
	        // index 3 reads 0x8009D9A0.
	        c.V0 = (uint)(c.V0 << 2);
	        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);    // $v0 = $v0 << 2
	        // addu v0, v0, t2
	        prev = c.V0;
	        c.V0 = (uint)(c.V0 + c.T2);
	        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, prev, c.T2);    // $v0 = $v0 + $t2
	        // lw a1, 0x0(v0)
	        c.A1 = (uint)mem.ReadU32((uint)(c.V0));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.V0), c.A1);    // $a1 = MEM_WS32($v0 + 0x0)
	        // addiu a1, a1, 0x8c
	        prev = c.A1;
	        c.A1 = (uint)(c.A1 + 140);
	        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(140), c.A1, prev);    // $a1 = $a1 + 0x8c
	        // lw v0, 0x10(a1)
	        c.V0 = (uint)mem.ReadU32((uint)(c.A1 + 16));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 16), c.V0);    // $v0 = MEM_WS32($a1 + 0x10)
	        // lw v1, 0x10(sp)
	        c.V1 = (uint)mem.ReadU32((uint)(c.SP + 16));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.SP + 16), c.V1);    // $v1 = MEM_WS32($sp + 0x10)
	        // lw v0, 0xc(v0)
	        c.V0 = (uint)mem.ReadU32((uint)(c.V0 + 12));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 12), c.V0);    // $v0 = MEM_WS32($v0 + 0xc)
	        // addu v1, v1, v0
	        prev = c.V1;
	        c.V1 = (uint)(c.V1 + c.V0);
	        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);    // $v1 = $v1 + $v0
	        // sw v1, 0x10(sp)
	        mem.WriteU32((uint)(c.SP + 16), c.V1);
	        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.SP + 16), c.V1);    // MEM_WU32($sp + 0x10, $v1)
	        // lw v0, 0x10(a1)
	        c.V0 = (uint)mem.ReadU32((uint)(c.A1 + 16));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 16), c.V0);    // $v0 = MEM_WS32($a1 + 0x10)
	        // lw a0, 0x14(sp)
	        c.A0 = (uint)mem.ReadU32((uint)(c.SP + 20));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.SP + 20), c.A0);    // $a0 = MEM_WS32($sp + 0x14)
	        // lw v0, 0x10(v0)
	        c.V0 = (uint)mem.ReadU32((uint)(c.V0 + 16));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 16), c.V0);    // $v0 = MEM_WS32($v0 + 0x10)
	        // addu a0, a0, v0
	        prev = c.A0;
	        c.A0 = (uint)(c.A0 + c.V0);
	        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, prev, c.V0);    // $a0 = $a0 + $v0
	        // sw a0, 0x14(sp)
	        mem.WriteU32((uint)(c.SP + 20), c.A0);
	        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.SP + 20), c.A0);    // MEM_WU32($sp + 0x14, $a0)
	        // lw v0, 0x10(a1)
	        c.V0 = (uint)mem.ReadU32((uint)(c.A1 + 16));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 16), c.V0);    // $v0 = MEM_WS32($a1 + 0x10)
	        // lw v0, 0x0(v0)
	        c.V0 = (uint)mem.ReadU32((uint)(c.V0));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0), c.V0);    // $v0 = MEM_WS32($v0 + 0x0)
	        // addu v1, v1, v0
	        prev = c.V1;
	        c.V1 = (uint)(c.V1 + c.V0);
	        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);    // $v1 = $v1 + $v0
	        // sw v1, 0x10(sp)
	        mem.WriteU32((uint)(c.SP + 16), c.V1);
	        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.SP + 16), c.V1);    // MEM_WU32($sp + 0x10, $v1)
	        // lw v0, 0x10(a1)
	        c.V0 = (uint)mem.ReadU32((uint)(c.A1 + 16));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 16), c.V0);    // $v0 = MEM_WS32($a1 + 0x10)
	        // addiu a2, a2, 0x4
	        prev = c.A2;
	        // a2 advances in step with a3 so each iteration reads the next array entry.
	        c.A2 = (uint)(c.A2 + 4);
	        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(4), c.A2, prev);    // $a2 = $a2 + 0x4
	        // lw v0, 0x4(v0)
	        c.V0 = (uint)mem.ReadU32((uint)(c.V0 + 4));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 4), c.V0);    // $v0 = MEM_WS32($v0 + 0x4)
	        // addu a0, a0, v0
	        prev = c.A0;
	        c.A0 = (uint)(c.A0 + c.V0);
	        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, prev, c.V0);    // $a0 = $a0 + $v0
	        // sw a0, 0x14(sp)
	        mem.WriteU32((uint)(c.SP + 20), c.A0);
	        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.SP + 20), c.A0);    // MEM_WU32($sp + 0x14, $a0)
	    }
	    // addu t0, zero, zero
	    c.T0 = (uint)0;
	    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);    // $t0 = $zero
	    // lui t2, 0x800b
	    c.T2 = (uint)2148794368;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);    // $t2 = 2148794368
	    // lw t2, -0x2500(t2)
	    c.T2 = (uint)mem.ReadU32((uint)(c.T2 + -9472));
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)(c.T2 + -9472), c.T2);    // $t2 = MEM_WS32($t2 + -0x2500)
	    // lui v0, 0x800a
	    c.V0 = (uint)2148597760;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);    // $v0 = 2148597760
	    // addiu t4, v0, -0x266c
	    c.T4 = (uint)(c.V0 + -9836);
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, (short)(-9836), c.T4, c.V0);    // $t4 = $v0 + -0x266c
	    // addiu t3, zero, 1
	    c.T3 = (uint)(1);
	    if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);    // $t3 = $zero + 0x1
	    // lui v0, 0x800a
	    c.V0 = (uint)2148597760;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);    // $v0 = 2148597760
	    // addiu a3, v0, 0xd78
	    c.A3 = (uint)(c.V0 + 3448);
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)(3448), c.A3, c.V0);    // $a3 = $v0 + 0xd78
	    // Second pass: decide for each car whether it already counts and rewrite its bit 0x8, so
	    // no flag from an earlier frame survives.
	    while (true) {
	        Interrupts.Poll(c, m);
	        // slt v0, t0, t2
	        c.V0 = (uint)(((int)c.T0 < (int)c.T2) ? 1 : 0);
	        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 10, c.V0, c.T0, c.T2);    // $v0 = SignedCompare($t0 < $t2)
	        // beq v0, zero (delay slot: lui v0, 0x800a)
	        bool done = c.V0 == 0;
	        // This delay-slot load also runs on the exiting pass. The code after the loop relies
	        // on v0 holding 0x800A0000 here.
	        c.V0 = (uint)2148597760;
	        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);    // $v0 = 2148597760
	        if (done) break;
	        // lw a0, 0x0(a3)
	        c.A0 = (uint)mem.ReadU32((uint)(c.A3));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A3), c.A0);    // $a0 = MEM_WS32($a3 + 0x0)
	        // lw v0, 0x254(a0)
	        c.V0 = (uint)mem.ReadU32((uint)(c.A0 + 596));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 596), c.V0);    // $v0 = MEM_WS32($a0 + 0x254)
	        // lw v1, 0x570(a0)
	        c.V1 = (uint)mem.ReadU32((uint)(c.A0 + 1392));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 1392), c.V1);    // $v1 = MEM_WS32($a0 + 0x570)
	        // sll v0, v0, 2
	        prev = c.V0;
	        c.V0 = (uint)(c.V0 << 2);
	        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);    // $v0 = $v0 << 2
	        // addu v0, v0, t4
	        prev = c.V0;
	        c.V0 = (uint)(c.V0 + c.T4);
	        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 12, c.V0, prev, c.T4);    // $v0 = $v0 + $t4
	        // andi v1, v1, 0x4
	        prev = c.V1;
	        // With bit 0x4 clear the car always counts. With it set, the car counts only when the
	        // table entry's word at +0x20 is 1 or 2.
	        c.V1 = (uint)(c.V1 & 4);
	        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)(4), c.V1, prev);    // $v1 = $v1 & 0x4
	        // lw a1, 0x0(v0)
	        c.A1 = (uint)mem.ReadU32((uint)(c.V0));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.V0), c.A1);    // $a1 = MEM_WS32($v0 + 0x0)
	        // beq v1, zero (delay slot: addu a2, zero, zero)
	        c.A2 = (uint)0;
	        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);    // $a2 = $zero
	        if (c.V1 == 0) {
	            // addiu a2, zero, 1
	            c.A2 = (uint)1;
	            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);    // $a2 = $zero + 0x1
	        } else {
	            // lw v1, 0x20(a1)
	            c.V1 = (uint)mem.ReadU32((uint)(c.A1 + 32));
	            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A1 + 32), c.V1);    // $v1 = MEM_WS32($a1 + 0x20)
	            // beq v1, t3 (delay slot: addiu v0, zero, 2)
	            c.V0 = (uint)(2);
	            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // $v0 = $zero + 0x2
	            // bne v1, v0
	            if (c.V1 == c.T3 || c.V1 == c.V0) {
	                // addiu a2, zero, 1
	                c.A2 = (uint)1;
	                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);    // $a2 = $zero + 0x1
	            }
	        }
	        // beq a2, zero (delay slot: addiu v1, sp, 0x18)
	        c.V1 = (uint)(c.SP + 24);
	        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)(24), c.V1, c.SP);    // $v1 = $sp + 0x18
	        if (c.A2 != 0) {
	            // lw v0, 0x18(a1)
	            c.V0 = (uint)mem.ReadU32((uint)(c.A1 + 24));
	            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 24), c.V0);    // $v0 = MEM_WS32($a1 + 0x18)
	            // sll v0, v0, 2
	            prev = c.V0;
	            c.V0 = (uint)(c.V0 << 2);
	            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);    // $v0 = $v0 << 2
	            // addu v1, v1, v0
	            prev = c.V1;
	            c.V1 = (uint)(c.V1 + c.V0);
	            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);    // $v1 = $v1 + $v0
	            // lw v0, 0x0(v1)
	            c.V0 = (uint)mem.ReadU32((uint)(c.V1));
	            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1), c.V0);    // $v0 = MEM_WS32($v1 + 0x0)
	            // addiu v0, v0, 0x1
	            prev = c.V0;
	            c.V0 = (uint)(c.V0 + 1);
	            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1), c.V0, prev);    // $v0 = $v0 + 0x1
	            // sw v0, 0x0(v1)
	            mem.WriteU32((uint)(c.V1), c.V0);
	            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.V1), c.V0);    // MEM_WU32($v1 + 0x0, $v0)
	            // lw v0, 0x570(a0)
	            c.V0 = (uint)mem.ReadU32((uint)(c.A0 + 1392));
	            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 1392), c.V0);    // $v0 = MEM_WS32($a0 + 0x570)
	            // addiu t1, t1, -0x1
	            prev = c.T1;
	            // t1 can go below zero when more cars already count than the quota allows. The
	            // blez test in the last loop then skips it entirely.
	            c.T1 = (uint)(c.T1 + -1);
	            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)(-1), c.T1, prev);    // $t1 = $t1 + -0x1
	            // ori v0, v0, 0x8
	            prev = c.V0;
	            // The flag word is stored after both branches, with bit 0x8 set when counted and
	            // cleared (mask -9) otherwise.
	            c.V0 = (uint)(c.V0 | 8);
	            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(8), c.V0, prev);    // $v0 = $v0 | 0x8
	        } else {
	            // lw v0, 0x570(a0)
	            c.V0 = (uint)mem.ReadU32((uint)(c.A0 + 1392));
	            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 1392), c.V0);    // $v0 = MEM_WS32($a0 + 0x570)
	            // addiu v1, zero, -0x9
	            c.V1 = unchecked((uint)(-9));
	            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);    // $v1 = $zero + 0xfffffff7
	            // and v0, v0, v1
	            prev = c.V0;
	            c.V0 = (uint)((uint)(c.V0 & c.V1));
	            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, prev, c.V1);    // $v0 = $v0 & $v1
	        }
	        // sw v0, 0x570(a0)
	        mem.WriteU32((uint)(c.A0 + 1392), c.V0);
	        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 1392), c.V0);    // MEM_WU32($a0 + 0x570, $v0)
	        // addiu a3, a3, 0x4
	        prev = c.A3;
	        c.A3 = (uint)(c.A3 + 4);
	        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)(4), c.A3, prev);    // $a3 = $a3 + 0x4
	        // addiu t0, t0, 0x1
	        prev = c.T0;
	        c.T0 = (uint)(c.T0 + 1);
	        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(1), c.T0, prev);    // $t0 = $t0 + 0x1
	    }
	    // addu a3, zero, zero
	    c.A3 = (uint)0;
	    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);    // $a3 = $zero
	    // lui t3, 0x800b
	    c.T3 = (uint)2148794368;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);    // $t3 = 2148794368
	    // lw t3, -0x2500(t3)
	    c.T3 = (uint)mem.ReadU32((uint)(c.T3 + -9472));
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (uint)(c.T3 + -9472), c.T3);    // $t3 = MEM_WS32($t3 + -0x2500)
	    // addiu t4, v0, -0x266c
	    c.T4 = (uint)(c.V0 + -9836);
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, (short)(-9836), c.T4, c.V0);    // $t4 = $v0 + -0x266c
	    // addiu t2, sp, 0x10
	    c.T2 = (uint)(c.SP + 16);
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 29, (short)(16), c.T2, c.SP);    // $t2 = $sp + 0x10
	    // addiu t0, sp, 0x18
	    c.T0 = (uint)(c.SP + 24);
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, (short)(24), c.T0, c.SP);    // $t0 = $sp + 0x18
	    // lui v0, 0x800a
	    c.V0 = (uint)2148597760;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);    // $v0 = 2148597760
	    // addiu a2, v0, 0xd78
	    c.A2 = (uint)(c.V0 + 3448);
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(3448), c.A2, c.V0);    // $a2 = $v0 + 0xd78
	    // Third pass over the same car array: flag uncounted cars while quota remains and the
	    // car's type is below its first-pass total.
	    while (true) {
	        Interrupts.Poll(c, m);
	        // slt v0, a3, t3
	        c.V0 = (uint)(((int)c.A3 < (int)c.T3) ? 1 : 0);
	        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 11, c.V0, c.A3, c.T3);    // $v0 = SignedCompare($a3 < $t3)
	        // blez t1 / beq v0, zero
	        if ((int)c.T1 <= 0 || c.V0 == 0) break;
	        // lw a1, 0x0(a2)
	        c.A1 = (uint)mem.ReadU32((uint)(c.A2));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A2), c.A1);    // $a1 = MEM_WS32($a2 + 0x0)
	        // lw v0, 0x570(a1)
	        c.V0 = (uint)mem.ReadU32((uint)(c.A1 + 1392));
	        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 1392), c.V0);    // $v0 = MEM_WS32($a1 + 0x570)
	        // andi v0, v0, 0x8
	        prev = c.V0;
	        c.V0 = (uint)(c.V0 & 8);
	        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(8), c.V0, prev);    // $v0 = $v0 & 0x8
	        // bne v0, zero
	        if (c.V0 == 0) {
	            // lw v0, 0x254(a1)
	            c.V0 = (uint)mem.ReadU32((uint)(c.A1 + 596));
	            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 596), c.V0);    // $v0 = MEM_WS32($a1 + 0x254)
	            // sll v0, v0, 2
	            prev = c.V0;
	            c.V0 = (uint)(c.V0 << 2);
	            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);    // $v0 = $v0 << 2
	            // addu v0, v0, t4
	            prev = c.V0;
	            c.V0 = (uint)(c.V0 + c.T4);
	            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 12, c.V0, prev, c.T4);    // $v0 = $v0 + $t4
	            // lw v0, 0x0(v0)
	            c.V0 = (uint)mem.ReadU32((uint)(c.V0));
	            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0), c.V0);    // $v0 = MEM_WS32($v0 + 0x0)
	            // lw v0, 0x18(v0)
	            c.V0 = (uint)mem.ReadU32((uint)(c.V0 + 24));
	            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 24), c.V0);    // $v0 = MEM_WS32($v0 + 0x18)
	            // sll v0, v0, 2
	            prev = c.V0;
	            c.V0 = (uint)(c.V0 << 2);
	            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);    // $v0 = $v0 << 2
	            // addu v1, t2, v0
	            c.V1 = (uint)(c.T2 + c.V0);
	            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 10, 2, c.V1, c.T2, c.V0);    // $v1 = $t2 + $v0
	            // addu a0, t0, v0
	            c.A0 = (uint)(c.T0 + c.V0);
	            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 8, 2, c.A0, c.T0, c.V0);    // $a0 = $t0 + $v0
	            // lw v0, 0x0(v1)
	            c.V0 = (uint)mem.ReadU32((uint)(c.V1));
	            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1), c.V0);    // $v0 = MEM_WS32($v1 + 0x0)
	            // lw v1, 0x0(a0)
	            c.V1 = (uint)mem.ReadU32((uint)(c.A0));
	            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0), c.V1);    // $v1 = MEM_WS32($a0 + 0x0)
	            // slt v0, v1, v0
	            prev = c.V0;
	            // Signed compare: the type's flagged count must be strictly below its total. With
	            // a total of 2 and 2 already flagged, the car stays unflagged.
	            c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
	            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, c.V1, prev);    // $v0 = SignedCompare($v1 < $v0)
	            // beq v0, zero (delay slot: addiu v0, v1, 0x1)
	            bool below = c.V0 != 0;
	            // The incremented count is formed in the delay slot but stored only when the
	            // compare passed.
	            c.V0 = (uint)(c.V1 + 1);
	            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(1), c.V0, c.V1);    // $v0 = $v1 + 0x1
	            if (below) {
	                // sw v0, 0x0(a0)
	                mem.WriteU32((uint)(c.A0), c.V0);
	                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0), c.V0);    // MEM_WU32($a0 + 0x0, $v0)
	                // lw v0, 0x570(a1)
	                c.V0 = (uint)mem.ReadU32((uint)(c.A1 + 1392));
	                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 1392), c.V0);    // $v0 = MEM_WS32($a1 + 0x570)
	                // addiu t1, t1, -0x1
	                prev = c.T1;
	                c.T1 = (uint)(c.T1 + -1);
	                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)(-1), c.T1, prev);    // $t1 = $t1 + -0x1
	                // ori v0, v0, 0x8
	                prev = c.V0;
	                c.V0 = (uint)(c.V0 | 8);
	                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(8), c.V0, prev);    // $v0 = $v0 | 0x8
	                // sw v0, 0x570(a1)
	                mem.WriteU32((uint)(c.A1 + 1392), c.V0);
	                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A1 + 1392), c.V0);    // MEM_WU32($a1 + 0x570, $v0)
	            }
	        }
	        // addiu a2, a2, 0x4
	        prev = c.A2;
	        c.A2 = (uint)(c.A2 + 4);
	        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(4), c.A2, prev);    // $a2 = $a2 + 0x4
	        // addiu a3, a3, 0x1
	        prev = c.A3;
	        c.A3 = (uint)(c.A3 + 1);
	        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)(1), c.A3, prev);    // $a3 = $a3 + 0x1
	    }
	    // lw ra, 0x20(sp)
	    c.RA = (uint)mem.ReadU32((uint)(c.SP + 32));
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 32), c.RA);    // $ra = MEM_WS32($sp + 0x20)
	    // addiu sp, sp, 0x28
	    prev = c.SP;
	    c.SP = (uint)(c.SP + 40);
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(40), c.SP, prev);    // $sp = $sp + 0x28
	}
}
