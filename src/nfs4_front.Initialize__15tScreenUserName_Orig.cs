/*
 * Reimplements three screen routines for a user-name screen on an emulated MIPS CPU context. Each
 * _Orig method works through CpuContext registers and PSMemory: it saves callee-saved registers
 * and RA in a stack frame, mirrors every register operation into PgxpCpu when Pgxp.CpuTracking is
 * set, and restores the registers before returning. Initialize fills text slots in the object
 * passed in A0 from TextSys_Word, stores an offset derived from a shared count, and then hands the
 * object to Initialize__7tScreen. GetShapeInfo returns fixed values and a sprintf-formatted shared
 * buffer through its pointer arguments. Each public wrapper runs the hook registered in
 * __HookSlots, or the _Orig method when none is set.
 */
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using static Recompiled.nfs4_nfs4;
namespace Recompiled {
    public static unsafe partial class nfs4_front {
        /// <summary>
        /// The object pointer arrives in A0 and stays in S2 for the whole call. The entry count is
        /// the signed halfword at 0x80050000+11840.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Initialize__15tScreenUserName_Orig(CpuContext c, IMemory m) {
	PSMemory memory = (PSMemory)m;
	unsafe {
	// The 40-byte frame holds S0 at +16, S1 at +20, S2 at +24, S3 at +28 and RA at +32. The
	// epilogue reads them back from the same offsets.
	uint save_sp = c.SP; c.SP -= 40; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-40), c.SP, save_sp); }
	memory.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP+24, c.S2); }
	c.S2 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
	memory.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP+20, c.S1); }
	c.S1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
	c.V0 = 128; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
	c.A2 = unchecked((uint)0x80050000); if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
	// This signed halfword count drives both the offset formula and the loop bound.
	c.A0 = unchecked((uint)((short)memory.ReadU16(c.A2 + 11840))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A2 + 11840, c.A0); }
	c.A1 = unchecked((uint)0x80050000); if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
	memory.WriteU32(c.SP + 32, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP+32, c.RA); }
	memory.WriteU32(c.SP + 28, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP+28, c.S3); }
	memory.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP+16, c.S0); }
	// Writes 128 into the halfword at offset 104 of the object before any slot is filled.
	memory.WriteU16(c.S2 + 104, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2+104, c.V0); }
	c.V0 = 130; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
	// This line and the next three compute 130 - ((15*count) >> 1). Shifting left by 4 and
	// subtracting count gives 15*count, and the arithmetic shift halves it. Example: count 4 gives
	// 60, then 30, so the result is 100.
	uint mult_a = c.A0; c.V1 = unchecked(mult_a << 4); if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 4, c.V1, mult_a); }
	uint mult_b = c.V1; uint mult_c = c.A0; c.V1 = unchecked(mult_b - mult_c); if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, c.V1, mult_b, mult_c); }
	uint div_a = c.V1; c.V1 = unchecked((uint)(((int)c.V1) >> 1)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, div_a); }
	uint sub_a = c.V0; uint sub_b = c.V1; c.V0 = unchecked(sub_a - sub_b); if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, sub_a, sub_b); }
	// Both branches store the result to 0x80050000+11842. Only a positive count enters the fill
	// loop, so a zero or negative count leaves the slots untouched.
	if (((int)c.A0) <= 0) {
		memory.WriteU16(c.A1 + 11842, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1+11842, c.V0); }
	} else {
		memory.WriteU16(c.A1 + 11842, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1+11842, c.V0); }
		// S3 keeps the 0x80050000 base so the count can be re-read on every pass after calls have
		// clobbered A2.
		c.S3 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 6, c.S3); }
		// S0 holds the index shifted left by 16. The shift back at the top of the loop
		// sign-extends it as a 16-bit short.
		uint sll_in_a = c.S1; c.S0 = unchecked(sll_in_a << 16); if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 17, 16, c.S0, sll_in_a); }
		while (true) {
			// Polling once per iteration lets emulated interrupts run while the loop is working.
			Interrupts.Poll(c, m);
			uint sra_in_a = c.S0; c.S0 = unchecked((uint)(((int)c.S0) >> 16)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 16, c.S0, sra_in_a); }
			// The word id is index+508, so index 2 requests word 510. TextSys_Word's result in V0
			// becomes sprintf's format argument.
			uint addi_in_b = c.S0; c.A0 = unchecked(c.S0 + 508); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, (short)508, c.A0, addi_in_b); }
			c.RA = unchecked((uint)0x8004b4cc); if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			TextSys_Word__Fi(c, m);
			// The destination is object + 112 + 9*index, built from (index<<3)+index. Slot 0 is at
			// +112 and slot 1 at +121, so consecutive slots start 9 bytes apart.
			uint sll_in_b = c.S0; c.A0 = unchecked(sll_in_b << 3); if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 16, 3, c.A0, sll_in_b); }
			uint add_b2 = c.A0; uint add_b2b = c.S0; c.A0 = unchecked(add_b2 + add_b2b); if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 16, c.A0, add_b2, add_b2b); }
			uint addi_in_c = c.A0; c.A0 = unchecked(c.A0 + 112); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)112, c.A0, addi_in_c); }
			uint add_b3 = c.S2; uint add_b3b = c.A0; c.A0 = unchecked(add_b3 + add_b3b); if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 18, 4, c.A0, add_b3, add_b3b); }
			c.A1 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
			c.RA = unchecked((uint)0x8004b4e4); if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			sprintf(c, m);
			// The index is incremented, truncated to 16 bits with sign extension and compared as
			// signed against a freshly read count. The loop ends once index >= count, so a callee
			// that changes the halfword at 11840 changes the bound.
			uint addi_in_d = c.S1; c.V0 = unchecked(c.S1 + 1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, (short)1, c.V0, addi_in_d); }
			c.S1 = c.V0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
			uint sll_in_c = c.V0; c.V0 = unchecked(c.V0 << 16); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, sll_in_c); }
			c.V1 = unchecked((uint)((short)memory.ReadU16(c.S3 + 11840))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3+11840, c.V1); }
			uint sra_in_b = c.V0; c.V0 = unchecked((uint)(((int)c.V0) >> 16)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, sra_in_b); }
			uint slt_in_a = c.V0; uint slt_in_b = c.V1; c.V0 = unchecked((uint)(((int)slt_in_a < (int)slt_in_b) ? 1u : 0u)); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, slt_in_a, slt_in_b); }
			if (c.V0 == 0) { break; }
			uint sll_in_d = c.S1; c.S0 = unchecked(sll_in_d << 16); if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 17, 16, c.S0, sll_in_d); }
		}
		uint sll_in_e = c.S1; c.S0 = unchecked(sll_in_e << 16); if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 17, 16, c.S0, sll_in_e); }
	}
	// After the slots are filled, the same object pointer goes to Initialize__7tScreen. RA is set
	// to the emulated address following the call.
	c.A0 = c.S2;
	if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
	c.RA = unchecked((uint)0x8004b50c);
	if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	Initialize__7tScreen(c, m);
	c.RA = memory.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP+32, c.RA); }
	c.S3 = memory.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP+28, c.S3); }
	c.S2 = memory.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP+24, c.S2); }
	c.S1 = memory.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP+20, c.S1); }
	c.S0 = memory.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP+16, c.S0); }
	uint add_c = c.SP; c.SP += 40; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, add_c); }
	}
	return;
	}
	/// <summary>
	/// Runs the handler in hook slot 0x33E when one is registered, otherwise the _Orig body.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[HookSlot(0x33E)] public static void GetShapeInfo__15tScreenUserNameRsT1PPcT3(CpuContext c, IMemory m) { var h = __HookSlots[0x33E]; if (h != null) { h(c, m); return; } GetShapeInfo__15tScreenUserNameRsT1PPcT3_Orig(c, m); }
	/// <summary>
	/// A1, A2 and A3 are output pointers. A fifth output pointer sits in the caller's argument area
	/// at SP+16, which this method reads at +48 because its own frame is 32 bytes.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void GetShapeInfo__15tScreenUserNameRsT1PPcT3_Orig(CpuContext c, IMemory m) {
	PSMemory memory = (PSMemory)m;
	unsafe {
	uint save_sp = c.SP; c.SP -= 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, save_sp); }
	memory.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP+20, c.S1); }
	c.S1 = c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
	memory.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP+16, c.S0); }
	c.S0 = unchecked((uint)0x80050000); if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
	// S0 holds the buffer address 0x80050000+11848. It is sprintf's destination and is also kept
	// across the call so it can be returned afterwards.
	uint addi_in_a = c.S0; c.S0 = unchecked(c.S0 + 11848); if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)11848, c.S0, addi_in_a); }
	c.V0 = memory.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP+48, c.V0); }
	c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
	memory.WriteU32(c.SP + 24, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP+24, c.RA); }
	// The fifth argument receives a zero word, *A2 a zero halfword and *A1 the halfword 92.
	memory.WriteU32(c.V0, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0, 0); }
	c.V0 = 92; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
	memory.WriteU16(c.A2, (ushort)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A2, (uint)(0)); }
	memory.WriteU16(c.A1, (ushort)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1, c.V0); }
	c.A1 = unchecked((uint)0x80010000); if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
	c.V0 = unchecked((uint)0x80110000); if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	// sprintf's only variable argument is the unsigned byte at 0x80110000+23544, formatted with
	// the string at 0x80010000+9616. PGXP invalidates A2 because a byte load carries no tracked
	// value.
	c.A2 = unchecked(memory.ReadU8(c.V0 + 23544)); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
	uint addi_in_b = c.A1; c.A1 = unchecked(c.A1 + 9616); if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)9616, c.A1, addi_in_b); }
	c.RA = unchecked((uint)0x8004b570); if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	sprintf(c, m);
	// After formatting, *A3 (saved in S1) receives the buffer address, so the caller gets a
	// pointer to the text.
	memory.WriteU32(c.S1, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S1, c.S0); }
	c.RA = memory.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP+24, c.RA); }
	c.S1 = memory.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP+20, c.S1); }
	c.S0 = memory.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP+16, c.S0); }
	uint add_b = c.SP; c.SP += 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, add_b); }
	}
	return;
	}
	/// <summary>
	/// Runs the handler in hook slot 0x33F when one is registered, otherwise the _Orig body.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[HookSlot(0x33F)] public static void DrawVerticalLine__15tScreenUserNamesss(CpuContext c, IMemory m) { var h = __HookSlots[0x33F]; if (h != null) { h(c, m); return; } DrawVerticalLine__15tScreenUserNamesss_Orig(c, m); }
	/// <summary>
	/// Clamps the sign-extended low 16 bits of A3 to 0..64. It then calls
	/// PSXDrawBrightEndLine__Fiiiiiiii with four register arguments and four stack arguments.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void DrawVerticalLine__15tScreenUserNamesss_Orig(CpuContext c, IMemory m) {
	PSMemory memory = (PSMemory)m;
	unsafe {
	uint save_sp = c.SP; c.SP -= 40; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-40), c.SP, save_sp); }
	uint sll_in_a = c.A3; c.V0 = unchecked(sll_in_a << 16); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, 16, c.V0, sll_in_a); }
	uint sra_in_a = c.V0; c.V1 = unchecked((uint)(((int)c.V0) >> 16)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, sra_in_a); }
	bool clampHigh = false;
	// RA is saved on both paths. Only positive values are compared against 64.
	if (((int)c.V1) <= 0) {
		memory.WriteU32(c.SP + 32, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP+32, c.RA); }
	} else {
		memory.WriteU32(c.SP + 32, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP+32, c.RA); }
		uint slti_in_a = c.V1; c.V0 = unchecked((uint)((((int)slti_in_a < (int)64)) ? 1u : 0u)); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)64, c.V0, slti_in_a); }
		c.A0 = unchecked((uint)0x780000);
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
		clampHigh = c.V0 == 0;
	}
	// Examples: 100 becomes 64, -5 becomes 0, and 30 or 0 pass through unchanged.
	if (clampHigh) {
		c.A3 = unchecked((uint)0x40);
		if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
	} else {
		c.A0 = unchecked((uint)0x780000);
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
		if (((int)c.V1) < 0) {
			c.A3 = 0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
		}
	}
	// A0 becomes 0x785A5A as the first argument, whatever A0 held on entry.
	uint ori_in_a = c.A0; c.A0 = unchecked(c.A0 | 23130); if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)23130, c.A0, ori_in_a); }
	// The words at SP+16, +20, +24 and +28 are the fifth to eighth arguments: 162, 1, twice the
	// clamped value, and 0.
	c.V0 = 162; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
	memory.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP+16, c.V0); }
	c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
	memory.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP+20, c.V0); }
	// Shifting left 16 and then arithmetically right 15 sign-extends the value and doubles it, so
	// 64 becomes 128 and 30 becomes 60.
	uint sll_in_b = c.A3; c.V0 = unchecked(c.A3 << 16); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, 16, c.V0, sll_in_b); }
	uint sra_in_d = c.V0; c.V0 = unchecked((uint)(((int)c.V0) >> 15)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 15, c.V0, sra_in_d); }
	// A1 and A2 are sign-extended from 16 bits and passed on as the second and third arguments. A3
	// is then replaced by the constant 2.
	uint sll_in_d = c.A1; c.A1 = unchecked(c.A1 << 16); if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, sll_in_d); }
	uint sll_in_e = c.A2; c.A2 = unchecked(c.A2 << 16); if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 16, c.A2, sll_in_e); }
	uint sra_in_b = c.A1; c.A1 = unchecked((uint)(((int)c.A1) >> 16)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, sra_in_b); }
	uint sra_in_c = c.A2; c.A2 = unchecked((uint)(((int)c.A2) >> 16)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, sra_in_c); }
	c.A3 = 2; if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
	memory.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP+24, c.V0); }
	memory.WriteU32(c.SP + 28, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP+28, (uint)(0)); }
	c.RA = unchecked((uint)0x8004b5f8); if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	PSXDrawBrightEndLine__Fiiiiiiii(c, m);
	c.RA = memory.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP+32, c.RA); }
	uint add_d = c.SP; c.SP += 40; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, add_d); }
	}
	return;
	}
	/// <summary>
	/// Runs the handler in hook slot 0x340 when one is registered, otherwise
	/// DrawHorizontalLine__15tScreenUserNamesss_Orig.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[HookSlot(0x340)] public static void DrawHorizontalLine__15tScreenUserNamesss(CpuContext c, IMemory m) { var h = __HookSlots[0x340]; if (h != null) { h(c, m); return; } DrawHorizontalLine__15tScreenUserNamesss_Orig(c, m); }
    }
}
