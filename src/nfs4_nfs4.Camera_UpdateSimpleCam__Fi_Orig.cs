/*
 * Runs a simple-camera update for the entry whose index arrives in A0, working directly on the
 * emulated registers in c and on memory m. It finds a 272-byte record for that index and copies a
 * 12-byte vector chosen by the record's halfword at +112. transform maps that vector through data
 * at the record's pointer +240 into a stack buffer, and Camera_TunnelLimit then gets the index and
 * the buffer's second word. The three buffer words are added to the pointer's words at +160..+168
 * and stored at record +8..+16, then Camera_LookBack runs. Camera_UpdateBumperCam__Fi lets a hook
 * in slot 637 replace its routine.
 */
#pragma warning disable 0162
using static RecompOne.Runtime.Pgxp.Pgxp;
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.Threading;
using global::RecompOne.Runtime.Context;
using global::RecompOne.Runtime.Memory;
using global::RecompOne.Runtime.Modding;
using global::RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static unsafe partial class nfs4_nfs4 {

	// [U] void Camera_UpdateSimpleCam__Fi(int arg0)
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Camera_UpdateSimpleCam__Fi_Orig(CpuContext c, IMemory m) {
		// An explicit cast, so it throws if m is an IMemory that is not a PSMemory.
		var mem = (PSMemory)m;
		// stack
		uint ___oldSP___ = c.SP;
		// Reserves 72 bytes: SP+16..24 hold the copied vector, SP+32..40 the transformed output,
		// and SP+48..64 the saved S0, S1, S2, S3 and RA, which are restored at the end.
		c.SP -= 72;
		// Every Pgxp.CpuTracking branch reports the same operation to the PGXP tracker with
		// register numbers (29 is SP, 31 is RA) and prior values; it never changes c or memory.
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-72 /* 0xFFB8 */, c.SP, ___oldSP___);
		mem.WriteU32(c.SP + 60, c.S3);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(19,c.SP + 60, c.S3);
		// move $s3, $a0
		c.S3 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(19,4, c.S3);
		mem.WriteU32(c.SP + 56, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18,c.SP + 56, c.S2);
		// lui $s2, 0x8011
		c.S2 = (uint)0x80110000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
		var ___oldR_0___ = c.S2;
		// addiu $s2, $s2, 1392
		c.S2 = (uint)(c.S2 + 1392);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(18,18,1392 /* 0x570 */, c.S2, ___oldR_0___);
		mem.WriteU32(c.SP + 52, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17,c.SP + 52, c.S1);
		var ___oldR_1___ = c.S3;
		// sll $s1, $s3, 4
		c.S1 = c.S3 << 4;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(17,19, 4 /* 0x4 */, c.S1, ___oldR_1___);
		var ___oldR_2___ = c.S1;
		var ___src1_2___ = c.S3;
		// addu $s1, $s1, $s3
		c.S1 = (uint)(c.S1 + c.S3);
		if (Pgxp.CpuTracking) PgxpCpu.Add(17,17,19, c.S1, ___oldR_2___, ___src1_2___);
		var ___oldR_3___ = c.S1;
		// sll $s1, $s1, 4
		c.S1 = c.S1 << 4;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(17,17, 4 /* 0x4 */, c.S1, ___oldR_3___);
		mem.WriteU32(c.SP + 48, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP + 48, c.S0);
		var ___oldR_4___ = c.S1;
		var ___src1_4___ = c.S2;
		// addu $s0, $s1, $s2
		c.S0 = (uint)(c.S1 + c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Add(16,17,18, c.S0, ___oldR_4___, ___src1_4___);
		// lui $v1, 0x8011
		c.V1 = (uint)0x80110000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		var ___oldR_5___ = c.V1;
		// addiu $v1, $v1, 2068
		c.V1 = (uint)(c.V1 + 2068);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,2068 /* 0x814 */, c.V1, ___oldR_5___);
		mem.WriteU32(c.SP + 64, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP + 64, c.RA);
		// The signed halfword at record+112 indexes 16-byte entries from 0x80110814. Index 3
		// selects 0x80110844, and a negative index sign-extends to an entry below the base.
		c.V0 = (uint)(short)mem.ReadU16((uint)(c.S0 + 112));
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2,c.S0 + 112, c.V0);
		var ___oldR_6___ = c.SP;
		// addiu $a0, $sp, 16
		c.A0 = (uint)(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,16 /* 0x10 */, c.A0, ___oldR_6___);
		var ___oldR_7___ = c.V0;
		// sll $v0, $v0, 4
		c.V0 = c.V0 << 4;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2, 4 /* 0x4 */, c.V0, ___oldR_7___);
		var ___oldR_8___ = c.V0;
		// addu $v0, $v0, $v1
		c.V0 = (uint)(c.V0 + c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,3, c.V0, ___oldR_8___, c.V1);
		// Copies the entry's first three words to SP+16, which is the buffer passed to transform
		// in A0.
		c.A3 = mem.ReadU32((uint)(c.V0));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(7,c.V0, c.A3);
		c.T0 = mem.ReadU32((uint)(c.V0 + 4));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(8,c.V0 + 4, c.T0);
		c.T1 = mem.ReadU32((uint)(c.V0 + 8));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(9,c.V0 + 8, c.T1);
		mem.WriteU32(c.SP + 16, c.A3);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(7,c.SP + 16, c.A3);
		mem.WriteU32(c.SP + 20, c.T0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(8,c.SP + 20, c.T0);
		mem.WriteU32(c.SP + 24, c.T1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(9,c.SP + 24, c.T1);
		// A1 becomes the pointer stored at record+0 plus 240, and A2 the output buffer at SP+32.
		c.A1 = mem.ReadU32((uint)(c.S0));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(5,c.S0, c.A1);
		var ___oldR_9___ = c.SP;
		// addiu $a2, $sp, 32
		c.A2 = (uint)(c.SP + 32);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(6,29,32 /* 0x20 */, c.A2, ___oldR_9___);
		var ___oldR_10___ = c.A1;
		// addiu $a1, $a1, 240
		c.A1 = (uint)(c.A1 + 240);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(5,5,240 /* 0xF0 */, c.A1, ___oldR_10___);
		// Loads a fixed return address into RA before the call. The caller's RA was saved at SP+64
		// and is reloaded before returning.
		c.RA = (uint)0x80081560;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		transform(c, m);
		c.A0 = c.S3;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4,19, c.A0);
		var ___oldR_11___ = c.SP;
		// addiu $a1, $sp, 36
		c.A1 = (uint)(c.SP + 36);
		// Passes arg0 and the address of the output's second word, so Camera_TunnelLimit can
		// change that word before it is read below.
		if (Pgxp.CpuTracking) PgxpCpu.Addi(5,29,36 /* 0x24 */, c.A1, ___oldR_11___);
		c.RA = (uint)0x8008156c;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Camera_TunnelLimit__FiPi(c, m);
		var ___oldR_12___ = c.S2;
		// addiu $s2, $s2, 48
		c.S2 = (uint)(c.S2 + 48);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(18,18,48 /* 0x30 */, c.S2, ___oldR_12___);
		c.V0 = mem.ReadU32((uint)(c.S0));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.S0, c.V0);
		c.V1 = mem.ReadU32((uint)(c.SP + 32));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.SP + 32, c.V1);
		// Each output word is added to the word at the matching offset from pointer+160 and stored
		// at record+8, +12 or +16. For example, 100 at pointer+160 plus 5 at SP+32 stores 105 at
		// record+8.
		c.V0 = mem.ReadU32((uint)(c.V0 + 160));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0 + 160, c.V0);
		c.A0 = mem.ReadU32((uint)(c.S0));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.S0, c.A0);
		var ___src0_13___ = c.V0;
		var ___src1_13___ = c.V1;
		// addu $v0, $v0, $v1
		c.V0 = (uint)(c.V0 + c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,3, c.V0, ___src0_13___, ___src1_13___);
		mem.WriteU32(c.S0 + 8, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0 + 8, c.V0);
		// A0 holds the pointer loaded from record+0, so the second and third sums reuse it.
		c.V0 = mem.ReadU32((uint)(c.A0 + 164));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.A0 + 164, c.V0);
		c.V1 = mem.ReadU32((uint)(c.SP + 36));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.SP + 36, c.V1);
		var ___src0_14___ = c.S1;
		var ___src1_14___ = c.S2;
		// addu $a1, $s1, $s2
		c.A1 = (uint)(c.S1 + c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Add(5,17,18, c.A1, ___src0_14___, ___src1_14___);
		var ___src0_15___ = c.V0;
		var ___src1_15___ = c.V1;
		// addu $v0, $v0, $v1
		c.V0 = (uint)(c.V0 + c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,3, c.V0, ___src0_15___, ___src1_15___);
		mem.WriteU32(c.S0 + 12, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0 + 12, c.V0);
		c.V0 = mem.ReadU32((uint)(c.A0 + 168));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.A0 + 168, c.V0);
		c.V1 = mem.ReadU32((uint)(c.SP + 40));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.SP + 40, c.V1);
		var ___oldR_16___ = c.A0;
		// addiu $a0, $a0, 240
		c.A0 = (uint)(c.A0 + 240);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,240 /* 0xF0 */, c.A0, ___oldR_16___);
		var ___src0_17___ = c.V0;
		var ___src1_17___ = c.V1;
		// addu $v0, $v0, $v1
		c.V0 = (uint)(c.V0 + c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,3, c.V0, ___src0_17___, ___src1_17___);
		mem.WriteU32(c.S0 + 16, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2,c.S0 + 16, c.V0);
		c.RA = (uint)0x800815b4;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Camera_LookBack__FP10matrixtdefT0(c, m);
		// Restores RA and S0 through S3 before releasing the frame, so the caller gets its saved
		// registers back.
		c.RA = mem.ReadU32((uint)(c.SP + 64));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP + 64, c.RA);
		c.S3 = mem.ReadU32((uint)(c.SP + 60));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(19,c.SP + 60, c.S3);
		c.S2 = mem.ReadU32((uint)(c.SP + 56));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18,c.SP + 56, c.S2);
		c.S1 = mem.ReadU32((uint)(c.SP + 52));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17,c.SP + 52, c.S1);
		c.S0 = mem.ReadU32((uint)(c.SP + 48));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP + 48, c.S0);
		// stack
		var ___oldSP___2 = c.SP;
		c.SP += 72;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,72 /* 0x48 */, c.SP, ___oldSP___2);
		// return
	}

	// [U] void Camera_UpdateBumperCam__Fi(int arg0)
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(637)]
	public static void Camera_UpdateBumperCam__Fi(CpuContext c, IMemory m) {
		// When slot 637 holds a delegate, it runs in place of Camera_UpdateBumperCam__Fi_Orig,
		// which is then skipped.
		var fn = __HookSlots[637];
		if (fn != null) { fn(c, m); return; }
		Camera_UpdateBumperCam__Fi_Orig(c, m);
	}
}
