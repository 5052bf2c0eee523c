using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static unsafe partial class nfs4_nfs4 {
		[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(594)]
    		public static void BWAllocMem__Fl(CpuContext c, IMemory m)
	{
		// A non-null slot fully replaces the routine, and the _Orig body is then never run.
		var slot = __HookSlots[594];
		if (slot != null) { slot(c, m); return; }
		BWAllocMem__Fl_Orig(c, m);
	}

		[MethodImpl(MethodImplOptions.NoInlining)]
    		public static void BWAllocMem__Fl_Orig(CpuContext c, IMemory m) {
		PSMemory acc = (PSMemory) m;

	uint oldSp = c.SP;
	c.SP = c.SP - 24;
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, oldSp); }	 // addiu $sp, $sp, -0x18
	c.A1 = 2148794368;
	if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }	 // lui $a1, 0x800a
	// The word at GP+536 is the pool's running position. It is advanced by the size in A0 and
	// never reduced here.
	c.V0 = acc.ReadU32((uint) (c.GP + 536));
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 536, c.V0); }	 // lw $v0, 536($gp)
	// RA is kept in the 24-byte frame at SP+16 because the call below overwrites it.
	acc.WriteU32((uint) (c.SP + 16), c.RA);
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }	 // sw $ra, 0x10($sp)
	uint temp_v0 = c.V0;
	uint temp_a0 = c.A0;
	// No bound is applied: a size of 0 leaves the position unchanged, and a sum past 2^32 wraps.
	c.V0 = (uint) (c.V0 + c.A0);
	if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, temp_v0, temp_a0); }	 // addu $v0, $v0, $a0
	acc.WriteU32((uint) (c.GP + 536), c.V0);
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 536, c.V0); }	 // sw $v0, 536($gp)
	uint temp_a1 = c.A1;
	// lui 0x800A followed by -0x25A8 gives A1 = 0x8009DA58, passed as the buffer argument.
	c.A1 = (uint) (c.A1 - 9640);
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(-9640)), c.A1, temp_a1); }	 // addiu $a1, $a1, -0x25A8
	// RA is set to the jal link value so the callee sees this call site's return address.
	c.RA = 2148003348;
	if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }	 // jal Platform_GetDCTBuffer__FiPc
	Platform_GetDCTBuffer__FiPc(c, m);

	c.RA = acc.ReadU32((uint) (c.SP + 16));
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }	 // lw $ra, 0x10($sp)
	uint oldSp2 = c.SP;
	c.SP = c.SP + 24;
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, oldSp2); }	 // addiu $sp, $sp, 0x18
	}

		[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(595)]
    		public static void BWorld_InitContexts__Fv(CpuContext c, IMemory m)
	{
		var slot = __HookSlots[595];
		if (slot != null) { slot(c, m); return; }
		BWorld_InitContexts__Fv_Orig(c, m);
	}

		[MethodImpl(MethodImplOptions.NoInlining)]
    		public static void BWorld_InitContexts__Fv_Orig(CpuContext c, IMemory m) {
		PSMemory acc = (PSMemory) m;

	// Resets the two-record table: the header word becomes 1, the count becomes 0, and each
	// record's first word becomes -1.
	c.A3 = 4294967295;
	if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }	 // addiu $a3, $zero, -0x1
	c.A2 = 1;
	if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }	 // addiu $a2, $zero, 0x1
	c.V0 = 2148597760;
	if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }	 // lui $v0, 0x800f
	uint temp_v0 = c.V0;
	c.A0 = c.V0 + 368;
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)368), c.A0, temp_v0); }	 // addiu $a0, $v0, 0x170
	uint temp_a0 = c.A0;
	c.A1 = c.A0 + 156;
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 4, unchecked((short)156), c.A1, temp_a0); }	 // addiu $a1, $a0, 0x9C
	c.V1 = c.A2;
	if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 6, c.V1); }	 // addu $v1, $a2, $zero
	// The header word is set to 1 and the count at +4 to 0, so the next fill starts at record 0.
	acc.WriteU32(c.V0 + 368, c.V1);
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 368, c.V1); }	 // sw $v1, 0x170($v0)
	acc.WriteU32(c.A0 + 4, 0);
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 4, 0); }	 // sw $zero, 0x4($a0)
	// Runs twice, with A2 = 1 then A2 = 0. It writes record 1 first (A1 + 8 = 0x800F0178 + 156),
	// then record 0. Polling lets pending interrupts run during the loop.
	while (true) {
		Interrupts.Poll(c, m);
		acc.WriteU32((uint) (c.A1 + 8), c.A3);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.A1 + 8, c.A3); }	 // sw $a3, 0x8($a1)
		uint temp_a2 = c.A2;
		c.A2 = c.A2 - 1;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)-1), c.A2, temp_a2); }	 // addiu $a2, $a2, -0x1
		if ((int) c.A2 < 0) break;	 // bltz $a2

		uint temp_a1 = c.A1;
		c.A1 = c.A1 - 156;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)-156), c.A1, temp_a1); }	 // addiu $a1, $a1, -0x9C
	}

	// Leaves A1 at header - 156 on return, matching the register state the loop's exit path
	// produces.
	uint temp_a12 = c.A1;
	c.A1 = c.A1 - 156;
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)-156), c.A1, temp_a12); }	 // addiu $a1, $a1, -0x9C
	}

		[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(596)]
    		public static void BWorld_DeInitContexts__Fv(CpuContext c, IMemory m)
	{
		var slot = __HookSlots[596];
		if (slot != null) { slot(c, m); return; }
		BWorld_DeInitContexts__Fv_Orig(c, m);
	}

		[MethodImpl(MethodImplOptions.NoInlining)]
    		public static void BWorld_DeInitContexts__Fv_Orig(CpuContext c, IMemory m) {
		PSMemory acc = (PSMemory) m;

	uint oldSp = c.SP;
	c.SP = c.SP - 24;
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, oldSp); }	 // addiu $sp, $sp, -0x18
	acc.WriteU32((uint) (c.SP + 16), c.RA);
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }	 // sw $ra, 0x10($sp)
	c.RA = 2148003436;
	if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }	 // jal 0x8007EDA8
	// Calls through the hook wrapper, so a replaced InitContexts routine also serves as the
	// de-init.
	BWorld_InitContexts__Fv(c, m);

	c.RA = acc.ReadU32((uint) (c.SP + 16));
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }	 // lw $ra, 0x10($sp)
	uint oldSp2 = c.SP;
	c.SP = c.SP + 24;
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, oldSp2); }	 // addiu $sp, $sp, 0x18
	}

		[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(597)]
    		public static void SetContext__Fi(CpuContext c, IMemory m)
	{
		var slot = __HookSlots[597];
		if (slot != null) { slot(c, m); return; }
		SetContext__Fi_Orig(c, m);
	}

		[MethodImpl(MethodImplOptions.NoInlining)]
    		public static void SetContext__Fi_Orig(CpuContext c, IMemory m) {
		PSMemory acc = (PSMemory) m;

	uint temp_a0 = c.A0;
	// Shift-and-add form of A0 * 156, the size of one context record. ((A0*4 + A0)*8 - A0)*4 =
	// 39*4*A0, so index 1 gives 156.
	c.V0 = c.A0 << 2;
	if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, temp_a0); }	 // sll $v0, $a0, 2
	uint temp_v0 = c.V0;
	uint temp_a02 = c.A0;
	c.V0 = (uint) (c.V0 + c.A0);
	if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, temp_v0, temp_a02); }	 // addu $v0, $v0, $a0
	uint temp_v02 = c.V0;
	c.V0 = c.V0 << 3;
	if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, temp_v02); }	 // sll $v0, $v0, 3
	uint temp_v03 = c.V0;
	uint temp_a03 = c.A0;
	c.V0 = (uint) (c.V0 - c.A0);
	if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, temp_v03, temp_a03); }	 // subu $v0, $v0, $a0
	uint temp_v04 = c.V0;
	c.V0 = c.V0 << 2;
	if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v04); }	 // sll $v0, $v0, 2
	// 0x800F0000 + 0x178 is the first record, 8 bytes past the header at 0x800F0170. Index 1 gives
	// 0x800F0178 + 156 = 0x800F0214.
	c.V1 = 2148597760;
	if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }	 // lui $v1, 0x800f
	uint temp_v1 = c.V1;
	c.V1 = c.V1 + 376;
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)376), c.V1, temp_v1); }	 // addiu $v1, $v1, 0x178
	uint temp_v05 = c.V0;
	uint temp_v12 = c.V1;
	c.V0 = (uint) (c.V0 + c.V1);
	if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v05, temp_v12); }	 // addu $v0, $v0, $v1
	// The word at GP+584 holds the selected record's address. Nothing is checked, so any index is
	// turned into an address.
	acc.WriteU32((uint) (c.GP + 584), c.V0);
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 584, c.V0); }	 // sw $v0, 584($gp)
	}

		[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(598)]
    		public static void func_8007EEA8(CpuContext c, IMemory m)
	{
		var slot = __HookSlots[598];
		if (slot != null) { slot(c, m); return; }
		func_8007EEA8_Orig(c, m);
	}

		[MethodImpl(MethodImplOptions.NoInlining)]
    		public static void func_8007EEA8_Orig(CpuContext c, IMemory m) {
		PSMemory acc = (PSMemory) m;

	c.A2 = c.A0;
	if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }	 // addu $a2, $a0, $zero
	c.A0 = 2148597760;
	if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }	 // lui $a0, 0x800f
	uint temp_a0 = c.A0;
	c.A0 = c.A0 + 368;
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)368), c.A0, temp_a0); }	 // addiu $a0, $a0, 0x170
	// The header's second word is the count of records filled so far. The next free record is
	// header + 8 + count * 156.
	c.V1 = acc.ReadU32((uint) (c.A0 + 4));
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 4, c.V1); }	 // lw $v1, 0x4($a0)
	uint temp_a02 = c.A0;
	c.A0 = c.A0 + 8;
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)8), c.A0, temp_a02); }	 // addiu $a0, $a0, 0x8
	uint temp_v1 = c.V1;
	// Same times-156 sequence as SetContext__Fi, applied to the count.
	c.V0 = c.V1 << 2;
	if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, temp_v1); }	 // sll $v0, $v1, 2
	uint temp_v0 = c.V0;
	uint temp_v12 = c.V1;
	c.V0 = (uint) (c.V0 + c.V1);
	if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v12); }	 // addu $v0, $v0, $v1
	uint temp_v02 = c.V0;
	c.V0 = c.V0 << 3;
	if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, temp_v02); }	 // sll $v0, $v0, 3
	uint temp_v03 = c.V0;
	uint temp_v13 = c.V1;
	c.V0 = (uint) (c.V0 - c.V1);
	if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v03, temp_v13); }	 // subu $v0, $v0, $v1
	uint temp_v04 = c.V0;
	c.V0 = c.V0 << 2;
	if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v04); }	 // sll $v0, $v0, 2
	uint temp_v06 = c.V0;
	uint temp_a03 = c.A0;
	c.A0 = (uint) (c.V0 + c.A0);
	if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, temp_v06, temp_a03); }	 // addu $a0, $v0, $a0
	// The halfword at +4 of the record is cleared in every mode.
	acc.WriteU16((uint) (c.A0 + 4), (ushort) 0);
	if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 4, 0); }	 // sh $zero, 0x4($a0)

	bool writeTimings = true;
	// A2 is the caller's A0, a mode selector. Mode 0 stores A1 plus its own fixed set of four
	// timing words at +140, +144, +148 and +152.
	if (c.A2 == 0) {	 // beqz $a2
		acc.WriteU32(c.A0, c.A1);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0, c.A1); }	 // sw $a1, 0x0($a0)
		c.V1 = 786432;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }	 // lui $v1, 0xc
		uint temp_v14 = c.V1;
		c.V1 = c.V1 | 59968;
		if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 59968, c.V1, temp_v14); }	 // ori $v1, $v1, 0xEA40
		c.V0 = 589824;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }	 // lui $v0, 0x9
		uint temp_v010 = c.V0;
		c.V0 = c.V0 | 50176;
		if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 50176, c.V0, temp_v010); }	 // ori $v0, $v0, 0xC400
		acc.WriteU32((uint) (c.A0 + 144), c.V0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 144, c.V0); }	 // sw $v0, 0x90($a0)
		c.V0 = 19600;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }	 // addiu $v0, $zero, 0x4C90
		acc.WriteU32((uint) (c.A0 + 152), c.V0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 152, c.V0); }	 // sw $v0, 0x98($a0)
		c.V0 = 57600;
		if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 57600, c.V0, 0u); }	 // ori $v0, $zero, 0xE100
		acc.WriteU32((uint) (c.A0 + 140), c.V1);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 140, c.V1); }	 // sw $v1, 0x8C($a0)
	} else {
		acc.WriteU32(c.A0, c.A1);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0, c.A1); }	 // sw $a1, 0x0($a0)
		c.V0 = 1;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }	 // addiu $v0, $zero, 0x1
		// Mode 1 picks the +140 value from the word at 0x800F44E0. Values 8, 9 and 10 give
		// 0x33A90; any other value gives 0x42040.
		if (c.A2 == c.V0) {	 // bne $a2, $v0
			c.V1 = 2148597760;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }	 // lui $v1, 0x800f

			c.V0 = 2148597760;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }	 // lui $v0, 0x800f
			c.V0 = acc.ReadU32((uint) (c.V0 + 17632));
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 17632, c.V0); }	 // lw $v0, 0x44E0($v0)
			uint temp_v07 = c.V0;
			c.V0 = c.V0 - 8;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, temp_v07); }	 // addiu $v0, $v0, -0x8
			uint temp_v08 = c.V0;
			// Subtracting 8 and then comparing unsigned below 3 tests 8..10 in one step. A value
			// under 8 wraps to a large number and fails the test.
			c.V0 = (uint) (c.V0 < 3u ? 1 : 0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 3, c.V0, temp_v08); }	 // sltiu $v0, $v0, 0x3
			if (c.V0 == 0) {	 // beqz $v0
				c.V0 = 196608;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }	 // lui $v0, 0x3

				c.V0 = 262144;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }	 // lui $v0, 0x4
				uint temp_v09 = c.V0;
				c.V0 = c.V0 | 8256;
				if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 8256, c.V0, temp_v09); }	 // ori $v0, $v0, 0x2040
			} else {
				c.V0 = 196608;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }	 // lui $v0, 0x3
				uint temp_v011 = c.V0;
				c.V0 = c.V0 | 14992;
				if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 14992, c.V0, temp_v011); }	 // ori $v0, $v0, 0x3A90
			}

			acc.WriteU32((uint) (c.A0 + 140), c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 140, c.V0); }	 // sw $v0, 0x8C($a0)
			c.V0 = 196608;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }	 // lui $v0, 0x3
			uint temp_v012 = c.V0;
			c.V0 = c.V0 | 53392;
			if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 53392, c.V0, temp_v012); }	 // ori $v0, $v0, 0xD090
			acc.WriteU32((uint) (c.A0 + 144), c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 144, c.V0); }	 // sw $v0, 0x90($a0)
			c.V0 = 10000;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }	 // addiu $v0, $zero, 0x2710
			acc.WriteU32((uint) (c.A0 + 152), c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 152, c.V0); }	 // sw $v0, 0x98($a0)
			c.V0 = 36100;
			if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 36100, c.V0, 0u); }	 // ori $v0, $zero, 0x8D04
		} else {
			c.V1 = 2148597760;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }	 // lui $v1, 0x800f
			uint temp_v15 = c.V1;
			c.V1 = c.V1 + 368;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)368), c.V1, temp_v15); }	 // addiu $v1, $v1, 0x170
			// Any mode other than 0 or 1 stores only A1. The timing words are left as they were,
			// and V1 is already at the header.
			writeTimings = false;
		}
	}

	// V0 here is the +148 value chosen by the mode branch. V1 must point back at the header before
	// the count update below.
	if (writeTimings) {
		acc.WriteU32((uint) (c.A0 + 148), c.V0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 148, c.V0); }	 // sw $v0, 0x94($a0)
		c.V1 = 2148597760;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }	 // lui $v1, 0x800f
		uint temp_v16 = c.V1;
		c.V1 = c.V1 + 368;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)368), c.V1, temp_v16); }	 // addiu $v1, $v1, 0x170
	}

	// V0 returns the old count, which is the index of the record just filled. The count is then
	// raised by one.
	c.A0 = acc.ReadU32((uint) (c.V1 + 4));
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 4, c.A0); }	 // lw $a0, 0x4($v1)
	c.V0 = c.A0;
	if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }	 // addu $v0, $a0, $zero
	uint temp_a04 = c.A0;
	c.A0 = c.A0 + 1;
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, temp_a04); }	 // addiu $a0, $a0, 0x1
	acc.WriteU32((uint) (c.V1 + 4), c.A0);
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 4, c.A0); }	 // sw $a0, 0x4($v1)
	}

		[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(599)]
    		public static void BWorld_Restart__Fv(CpuContext c, IMemory m)
	{
		var slot = __HookSlots[599];
		if (slot != null) { slot(c, m); return; }
		BWorld_Restart__Fv_Orig(c, m);
	}

}
