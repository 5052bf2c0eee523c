/*
 * Front-end entry points that each run either a registered hook or their built-in body, where the
 * body acts on emulated CPU registers in CpuContext and on PSMemory. Each body builds a stack
 * frame by lowering SP, saves RA (and S0 where it is reused), sets RA to a fixed return address
 * before each call, and then restores the saved registers and SP on the way out. When
 * Pgxp.CpuTracking is set, every register or memory step is mirrored to PgxpCpu with its register
 * numbers, so that tracking stays in step with the values. Arguments and results pass through
 * A0–A3 and V0 rather than through C# parameters.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {

public static partial class nfs4_front {
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(19)]
public static void RunFrontEnd__14tFEApplication(CpuContext c, IMemory m) {
    // A non-null entry in __HookSlots replaces the whole call, so
    // RunFrontEnd__14tFEApplication_Orig never runs from here while a hook is registered.
    var slot = __HookSlots[19];
    if (slot != null) { slot(c, m); return; }
    RunFrontEnd__14tFEApplication_Orig(c, m);
}
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void RunFrontEnd__14tFEApplication_Orig(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
	// The upper half of an absolute address is built in V0 first, and the load below adds the low
	// half 0x1EE0 to read the word at 0x80051EE0.
	c.V0 = 0x80050000u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.A1 = mem.ReadU32(c.V0 + 0x1EE0u);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 0x1EE0u, c.A1);
	var t0 = c.SP;
	// Adding 0xFFFFFFE8 with wraparound lowers SP by 24 bytes; for example, SP 0x801FFF00 becomes
	// 0x801FFEE8.
	c.SP = unchecked(c.SP + 0xFFFFFFE8u);
	if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8u), c.SP, t0);
	// RA must be saved because it is overwritten before the call to MainLoop and is needed again
	// to return.
	mem.WriteU32(c.SP + 0x00000010u, c.RA);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000010u, c.RA);
	var t1 = c.A1;
	// The second argument is the loaded word offset by 176; for example, a word of 0x80100000
	// gives A1 = 0x801000B0, while A0 passes through unchanged.
	c.A1 = c.A1 + 0x000000B0u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)176, c.A1, t1);
	c.RA = 0x80015874u;
	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    MainLoop__14tFEApplicationP5tMenu(c, m);
	c.RA = mem.ReadU32(c.SP + 0x00000010u);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000010u, c.RA);
	var t2 = c.SP;
	c.SP = unchecked(c.SP + 0x00000018u);
	if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t2);
	return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(20)]
public static void ___31tDialogMessageStringWithTimeout(CpuContext c, IMemory m) {
    var slot = __HookSlots[20];
    if (slot != null) { slot(c, m); return; }
    ___31tDialogMessageStringWithTimeout_Orig(c, m);
}
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void ___31tDialogMessageStringWithTimeout_Orig(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
	var t0 = c.SP;
	c.SP = unchecked(c.SP + 0xFFFFFFE8u);
	if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8u), c.SP, t0);
	mem.WriteU32(c.SP + 0x00000010u, c.RA);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000010u, c.RA);
	c.RA = 0x80015894u;
	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // All argument registers reach ___7tScreen unchanged, since the body only frames the call.
    ___7tScreen(c, m);
	c.RA = mem.ReadU32(c.SP + 0x00000010u);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000010u, c.RA);
	var t1 = c.SP;
	c.SP = unchecked(c.SP + 0x00000018u);
	if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t1);
	return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(21)]
public static void FEAudio_StartLoadPatch__FP10SPEECHINFO(CpuContext c, IMemory m) {
    var slot = __HookSlots[21];
    if (slot != null) { slot(c, m); return; }
    FEAudio_StartLoadPatch__FP10SPEECHINFO_Orig(c, m);
}
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void FEAudio_StartLoadPatch__FP10SPEECHINFO_Orig(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
	var t0 = c.SP;
	c.SP = unchecked(c.SP + 0xFFFFFFE0u);
	if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0u), c.SP, t0);
	// S0 is saved because it is used below to hold the incoming pointer across three calls.
	mem.WriteU32(c.SP + 0x00000018u, c.S0);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000018u, c.S0);
	mem.WriteU32(c.SP + 0x0000001Cu, c.RA);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0000001Cu, c.RA);
	// A0 is overwritten by later argument setup, so the pointer is kept in S0 for the field
	// accesses at +0x10, +0x12, +0x18 and +0x20.
	c.S0 = c.A0;
	if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
	c.RA = 0x800158BCu;
	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    nfs4_nfs4.func_800F6A70(c, m);
	c.A1 = c.S0;
	if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
	var t1 = c.SP;
	// The addresses of stack slots SP+0x10 and SP+0x14 are passed in A2 and A3, and both slots are
	// read back after FeAudio_LocateBigfile returns.
	c.A2 = c.SP + 0x00000010u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, t1);
	c.V0 = 0x80050000u;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.A0 = mem.ReadU32(c.V0 + 0x19F4u);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x19F4u, c.A0);
	var t2 = c.SP;
	c.A3 = c.SP + 0x00000014u;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)20, c.A3, t2);
	c.RA = 0x800158D4u;
	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    FeAudio_LocateBigfile__FP9LUMPYHEADPcPiT2(c, m);
	c.V0 = mem.ReadU32(c.SP + 0x00000010u);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x00000010u, c.V0);
	// V0 is cleared before the branch is taken, so if either slot reads zero, the method returns 0
	// without touching the struct.
	bool skip = c.V0 == 0u;
	c.V0 = 0u;
	if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
	if (!skip) {
		c.V0 = mem.ReadU32(c.SP + 0x00000014u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x00000014u, c.V0);
		skip = c.V0 == 0u;
		c.V0 = 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
		if (!skip) {
			// A nonzero word at +0x18 is passed to purgememadr and then set to zero before a new
			// read starts, so the field never keeps a value that has already been purged.
			c.A0 = mem.ReadU32(c.S0 + 0x00000018u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x00000018u, c.A0);
			if (c.A0 != 0u) {
				c.RA = 0x8001590Cu;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				nfs4_nfs4.purgememadr(c, m);
				mem.WriteU32(c.S0 + 0x00000018u, 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x00000018u, 0u);
			}
			c.A0 = 0x80050000u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			var t3 = c.A0;
			c.A0 = c.A0 + 0x19F8u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x19F8u), c.A0, t3);
			c.A1 = mem.ReadU32(c.SP + 0x00000010u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x00000010u, c.A1);
			c.A2 = mem.ReadU32(c.SP + 0x00000014u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0x00000014u, c.A2);
			var t4 = c.S0;
			c.A3 = c.S0 + 0x00000020u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, (short)32, c.A3, t4);
			c.RA = 0x80015928u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			// The read uses the fixed address 0x800519F8, the two located values, and the address
			// of field +0x20.
			FeAudio_StartBigfileRead__FPciiPi(c, m);
			// The result of FeAudio_StartBigfileRead is stored at +0x18, where a later call to
			// this method will find it and purge it.
			mem.WriteU32(c.S0 + 0x00000018u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x00000018u, c.V0);
			// On this path V0 ends as 1, and bytes +0x10 and +0x12 are set to 1 and 0.
			c.V0 = 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			c.V1 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
			mem.WriteU8(c.S0 + 0x00000010u, (byte)c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x00000010u, c.V1);
			mem.WriteU8(c.S0 + 0x00000012u, (byte)0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x00000012u, 0u);
		}
	}
	c.RA = mem.ReadU32(c.SP + 0x0000001Cu);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0000001Cu, c.RA);
	c.S0 = mem.ReadU32(c.SP + 0x00000018u);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000018u, c.S0);
	var t5 = c.SP;
	c.SP = unchecked(c.SP + 0x00000020u);
	if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, t5);
	return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(22)]
public static void Feaudio_StartPatch__FP10SPEECHINFO(CpuContext c, IMemory m) {
    // Dispatch here follows the same rule: a registered hook in slot 22 runs instead of
    // Feaudio_StartPatch__FP10SPEECHINFO_Orig.
    var slot = __HookSlots[22];
    if (slot != null) { slot(c, m); return; }
    Feaudio_StartPatch__FP10SPEECHINFO_Orig(c, m);
}
}
}
