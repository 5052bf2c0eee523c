using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class nfs4_nfs4
{
/// <summary>
/// Calls func_800EBB2C with a0 and a1 passed through untouched and a2 fixed at 12; whatever the
/// callee leaves in v0 is this routine's result.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void dircompare_Orig(CpuContext c, IMemory m)
{
	PSMemory am = (PSMemory) m;

	var sp_old = c.SP; // tracking
	c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp_old); // Function Entry Stackframe Setup
	am.WriteU32((c.SP + 16), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 16), c.RA); // S-type store
	c.A2 = 12u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); // Immediate load to register a2.
	// ra is set to the caller-visible return address before each call so that callees which save
	// and restore ra see the same value as on the console.
	c.RA = 2148510980u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // Immediate load to register ra.
	func_800EBB2C(c, m); // Function call
	{
		var _targetReg = 31; // tracking
		var _addr = c.SP+16; // tracking
		c.RA = am.ReadU32((c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(_targetReg,_addr,c.RA); // Load instruction
	}
	var sp_old2 = c.SP; // tracking
	c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp_old2); // Function Exit Stackframe Tear Down
	return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(0x887)] // Hook point
public static void CD_Restore(CpuContext c, IMemory m) {
	var hook = __HookSlots[0x887];
	// An installed hook replaces the whole routine; the original never runs alongside it.
	if (hook is not null) { hook(c, m); return; }
	CD_Restore_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void CD_Restore_Orig(CpuContext c, IMemory m)
{
	PSMemory am = (PSMemory) m;

	var sp_old = c.SP; // tracking
	c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp_old); // Function Entry Stackframe Setup
	am.WriteU32((c.SP + 16), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 16), c.RA); // S-type store
	// Resets the drive with a0 = 0, then passes 0x80148000 (0x80150000 - 0x8000) and 2108 to
	// func_800F24D4. This is the same base that CD_Init keeps in s0.
	c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0); // Register move from zero to a0. Emitted for a0 = 0;
	c.RA = 2148511012u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // Immediate load to register ra.
	CdReset(c, m); // Function call
	c.A0 = 2148859904u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // Load upper immediate to register a0.
	var at_0 = c.A0; // tracking
	c.A0 = c.A0 - 32768u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -32768, c.A0, at_0); // Immediate subtraction to register a0.
	c.A1 = 2108u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); // Immediate load to register a1.
	c.RA = 2148511028u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // Immediate load to register ra.
	func_800F24D4(c, m); // Function call
	{
		var _targetReg = 31; // tracking
		var _addr = c.SP+16; // tracking
		c.RA = am.ReadU32((c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(_targetReg,_addr,c.RA); // Load instruction
	}
	var sp_old2 = c.SP; // tracking
	c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp_old2); // Function Exit Stackframe Tear Down
	return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(0x888)] // Hook point
public static void CD_Init(CpuContext c, IMemory m) {
	var hook = __HookSlots[0x888];
	if (hook is not null) { hook(c, m); return; }
	CD_Init_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void CD_Init_Orig(CpuContext c, IMemory m)
{
	PSMemory am = (PSMemory) m;

	var sp_old = c.SP; // tracking
	// The 48-byte frame holds s0–s4 and ra at sp+24..44; sp+16 is the buffer handed to CdGetToc.
	c.SP = c.SP - 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, sp_old); // Function Entry Stackframe Setup
	am.WriteU32((c.SP + 32), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 32), c.S2); // S-type store
	c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2); // Register move from a0 to s2. Emitted for s2 = a0;
	am.WriteU32((c.SP + 28), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 28), c.S1); // S-type store
	c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1); // Register move from a1 to s1. Emitted for s1 = a1;
	am.WriteU32((c.SP + 36), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 36), c.S3); // S-type store
	// The arguments a0..a3 are moved into s2, s1, s3 and s4 so they survive the calls below.
	c.S3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3); // Register move from  a2 to s3. Emitted for s3 =  a2;
	c.V0 = 2148859904u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // Load upper immediate to register v0.
	am.WriteU32((c.SP + 24), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 24), c.S0); // S-type store
	var at_0 = c.V0; // tracking
	c.S0 = c.V0 - 32768u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -32768, c.S0, at_0); // Immediate subtraction to register s0.
	am.WriteU32((c.SP + 44), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 44), c.RA); // S-type store
	am.WriteU32((c.SP + 40), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 40), c.S4); // S-type store
	// A nonzero word at s0+8 makes the routine return 0 without touching the drive. Later this
	// word is also the qsort count and the final return value.
	c.V0 = am.ReadU32((c.S0 + 8u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0 + 8u), c.V0); // Load instruction
	if(c.V0 != 0)
	{
		c.S4 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4); // Register move from a3 to s4. Emitted for s4 = a3;
		c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // Register move from zero to v0. Emitted for v0 = 0;
	}
	else
	{
		c.S4 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4); // Register move from a3 to s4. Emitted for s4 = a3;
		c.RA = 2148511116u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // Immediate load to register ra.
		CdInit(c, m); // Function call
		// CdInit returning 0 ends with result 0, and so does CdGetToc returning 0 further down.
		// The saved registers are still restored on these paths.
		if(c.V0 == 0)
		{
			c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // Register move from zero to v0. Emitted for v0 = 0;
		}
		else
		{
			c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // Register move from zero to v0. Emitted for v0 = 0;
			c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0); // Register move from zero to a0. Emitted for a0 = 0;
			c.RA = 2148511132u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // Immediate load to register ra.
			func_800F8194(c, m); // Function call
			var at_1 = c.SP; // tracking
			c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, at_1); // Immediate addition to register a0.
			c.RA = 2148511140u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // Immediate load to register ra.
			CdGetToc(c, m); // Function call
			if(c.V0 == 0)
			{
				c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0); // Register move from s3 to a0. Emitted for a0 = s3;
				c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // Register move from zero to v0. Emitted for v0 = 0;
			}
			else
			{
				c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0); // Register move from s3 to a0. Emitted for a0 = s3;
				var at_2 = c.S2; // tracking
				// Sizes the buffer at s3. v0 = s2*4, and a1 = s2*4 + s1*20, since (s1*4 + s1) << 2
				// = s1*20. For example, s2 = 8 and s1 = 10 give a1 = 32 + 200 = 232 and v0 = s3 +
				// 32.
				c.V0 = c.S2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, at_2); // Shift-left emitted for v0 = s2 << 2;
				var at_3 = c.S1; // tracking
				c.A1 = c.S1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 2, c.A1, at_3); // Shift-left emitted for a1 = s1 << 2;
				var at_4 = c.A1; // tracking
				var at_5 = c.S1; // tracking
				c.A1 = at_4 + at_5; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, at_4, at_5); // Addition emitted
				var at_6 = c.A1; // tracking
				c.A1 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, at_6); // Shift-left emitted for a1 = a1 << 2;
				var at_7 = c.V0; // tracking
				var at_8 = c.A1; // tracking
				c.A1 = at_7 + at_8; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, at_7, at_8); // Addition emitted
				var at_9 = c.A0; // tracking
				var at_10 = c.V0; // tracking
				c.V0 = at_9 + at_10; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, at_9, at_10); // Addition emitted
				// The state block gets s2 at +4, the buffer start at +52 and the 20-byte-entry
				// area just past the s2 words at +56. qsort reads +56 back, so these stores must
				// come before it.
				am.WriteU32((c.S0 + 4u), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.S0 + 4u), c.S2); // S-type store
				am.WriteU32((c.S0 + 52u), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (c.S0 + 52u), c.A0); // S-type store
				am.WriteU32((c.S0 + 56u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 + 56u), c.V0); // S-type store
				c.RA = 2148511188u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // Immediate load to register ra.
				func_800F24D4(c, m); // Function call
				c.A0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0); // Immediate load to register a0.
				c.RA = 2148511196u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // Immediate load to register ra.
				// Restarts the drive at 16, then reads a sector. Its v0 is the base for the
				// unaligned reads below.
				CD_Restart(c, m); // Function call
				c.RA = 2148511204u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // Immediate load to register ra.
				readsectorB(c, m); // Function call
				c.A2 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2); // Register move from  s1 to a2. Emitted for  a2 =  s1;
				// Each left/right pair merges into the old register contents and yields one
				// unaligned little-endian word. a1 comes from v0+166 and a0 from v0+158. Both
				// halves are needed; either one alone leaves stale bytes.
				c.A1 = am.ReadWordLeft(c.A1, (c.V0 + 169u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5); // Load word left
				c.A1 = am.ReadWordRight(c.A1, (c.V0 + 166u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5); // Load word right
				c.A0 = am.ReadWordLeft(c.A0, (c.V0 + 161u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4); // Load word left
				c.A0 = am.ReadWordRight(c.A0, (c.V0 + 158u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4); // Load word right
				{
					var foo = c.A1; // tracking
					// A logical shift by 11 divides by 2048, so 0x1000 becomes 2.
					c.A1 = c.A1 >> 11; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 11, c.A1, foo); // Do shift
				} // Shift right logical by 11 bits to register a1.
				c.RA = 2148511232u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // Immediate load to register ra.
				loaddirinfo(c, m); // Function call
				c.A2 = 20u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); // Immediate load to register a2.
				c.A3 = 2148532224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3); // Load upper immediate to register  a3.
				// qsort gets the base from +56 and the count from +8 as they stand after
				// loaddirinfo. It also gets 20-byte elements, matching the s1*20 sizing, and the
				// comparator at 0x8014ACF4.
				c.A0 = am.ReadU32((c.S0 + 56u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 + 56u), c.A0); // Load instruction
				c.A1 = am.ReadU32((c.S0 + 8u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S0 + 8u), c.A1); // Load instruction
				var at_15 = c.A3; // tracking
				c.A3 = c.A3 - 21260u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -21260, c.A3, at_15); // Immediate addition emitted for a3.
				c.RA = 2148511256u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // Immediate load to register ra.
				qsort(c, m); // Function call
				c.A0 = 2148532224u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // Load upper immediate to register a0.
				var at_16 = c.A0; // tracking
				c.A0 = c.A0 - 21228u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -21228, c.A0, at_16); // Immediate subtraction to register a0.
				// The fourth argument is stored at +48 only after sorting.
				am.WriteU32((c.S0 + 48u), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.S0 + 48u), c.S4); // S-type store
				c.RA = 2148511272u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // Immediate load to register ra.
				addexit(c, m); // Function call
				// On success the result is the word at +8, read again after loaddirinfo and qsort.
				c.V0 = am.ReadU32((c.S0 + 8u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S0 + 8u), c.V0); // Load instruction
			}
		}
	}
	{
		// Registers are restored from the same slots they were saved to; every path, including the
		// early zero returns, passes through here.
		var _targetReg = 31; // tracking
		var _addr = c.SP+44; // tracking
		c.RA = am.ReadU32((c.SP + 44)); if (Pgxp.CpuTracking) PgxpCpu.Lw(_targetReg,_addr,c.RA); // Load instruction
	}
	{
		var _targetReg = 20; // tracking
		var _addr = c.SP+40; // tracking
		c.S4 = am.ReadU32((c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(_targetReg,_addr,c.S4); // Load instruction
	}
	{
		var _targetReg = 19; // tracking
		var _addr = c.SP+36; // tracking
		c.S3 = am.ReadU32((c.SP + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(_targetReg,_addr,c.S3); // Load instruction
	}
	{
		var _targetReg = 18; // tracking
		var _addr = c.SP+32; // tracking
		c.S2 = am.ReadU32((c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(_targetReg,_addr,c.S2); // Load instruction
	}
	{
		var _targetReg = 17; // tracking
		var _addr = c.SP+28; // tracking
		c.S1 = am.ReadU32((c.SP + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(_targetReg,_addr,c.S1); // Load instruction
	}
	{
		var _targetReg = 16; // tracking
		var _addr = c.SP+24; // tracking
		c.S0 = am.ReadU32((c.SP + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(_targetReg,_addr,c.S0); // Load instruction
	}
	var sp_old2 = c.SP; // tracking
	c.SP = c.SP + 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, sp_old2); // Function Exit Stackframe Tear Down
	return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(0x889)] // Hook point
public static void CD_Restart(CpuContext c, IMemory m) {
	var hook = __HookSlots[0x889];
	if (hook is not null) { hook(c, m); return; }
	CD_Restart_Orig(c, m);
}
}
}
