namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class nfs4_nfs4 
{
	/// <summary>
	/// Draws text a0 at x a1, aligned by mode a2, in colour a3. x, mode and colour are each used as
	/// signed 16-bit values.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void PauseMenu_FullText__FPcsss_Orig(CpuContext c, IMemory m)
	{
		// Throws InvalidCastException if m is any IMemory other than a PSMemory.
		var ram = (PSMemory)m;
		uint _sp = c.SP;
		// unchecked((int)4294967264) is -32. This opens a 32-byte frame whose words at 16, 20, 24
		// and 28 hold s0, s1, s2 and ra until the matching restore.
		c.SP = (uint)(c.SP + unchecked((int)4294967264));
		// Each Pgxp call repeats the step before it with MIPS register numbers (29 sp, 31 ra, 16
		// to 18 s0 to s2). It must follow the write it mirrors and use the value from before that
		// write where one is passed.
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, _sp);
		//16(sp) = s0
		ram.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
		//s0 = a1
		c.S0 = c.A1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
		//24(sp) = s2
		ram.WriteU32(c.SP + 24, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
		//s2 = a3
		c.S2 = c.A3;
		if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
		//20(sp) = s1
		ram.WriteU32(c.SP + 20, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
		//s1 = a0
		c.S1 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
		//v1 = *(u32 *)($gp + 6288)
		c.V1 = ram.ReadU32(c.GP + 6288);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 6288, c.V1);
		//v0 = 98
		c.V0 = 98;
		// When the word at gp+6288 equals 98, the caller's x, mode and colour are replaced with
		// 160, 2 and 6, so the line is centred on 160 in colour 6. The same word is read again
		// later and passed to Font_TextXY as its third argument.
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		//if (v1 != v0)
		if (c.V1 != c.V0)
		{
			//28(sp) = ra
			ram.WriteU32(c.SP + 28, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
		}
		else
		{
			//28(sp) = ra
			ram.WriteU32(c.SP + 28, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
			//s0 = 160
			c.S0 = 160;
			if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
			//a2 = 2
			c.A2 = 2;
			if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
			//s2 = 6
			c.S2 = 6;
			if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
		}
		//v0 = a2 << 16
		uint _a2 = c.A2;
		// The mode is the low 16 bits of a2, sign-extended. 1 right-aligns, 2 centres, and any
		// other value leaves x as given.
		c.V0 = (uint)(c.A2 << 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, _a2);
		uint _v0 = c.V0;
		//v1 = (s32) v0 >> 16
		c.V1 = (uint)((int)c.V0 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, _v0);
		//v0 = 1
		c.V0 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		//if (v1 != v0)
		if (c.V1 != c.V0)
		{
			//v0 = 2
			c.V0 = 2;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			//if (v1 == v0)
			if (c.V1 == c.V0)
			{
				//a0 = s1
				c.A0 = c.S1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
				//ra = 0x800A7B60
				c.RA = 0x800A7B60;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				textpixels(c, m);
				//v1 = v0 >> 31
				uint _v0_1 = c.V0;
				// Adding the sign bit before the arithmetic shift halves toward zero, so the text
				// is centred on x. A result of 37 takes 18 off x, and -37 takes -18.
				c.V1 = (uint)(c.V0 >> 31);
				if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, _v0_1);
				//v1 = v1 + v0
				uint _v1 = c.V1;
				uint _v0_2 = c.V0;
				c.V1 = (uint)(c.V1 + c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _v1, _v0_2);
				//v1 = (s32) v1 >> 1
				uint _v1_1 = c.V1;
				c.V1 = (uint)((int)c.V1 >> 1);
				if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, _v1_1);
				//s0 = s0 - v1
				uint _s0_2 = c.S0;
				uint _v1_2 = c.V1;
				c.S0 = (uint)(c.S0 - c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 3, c.S0, _s0_2, _v1_2);
			}
		}
		else
		{
			//v0 = 2
			c.V0 = 2;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			//a0 = s1
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
			//ra = 0x800A7B48
			c.RA = 0x800A7B48;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			textpixels(c, m);
			//s0 = s0 - v0
			uint _s0_3 = c.S0;
			uint _v0_3 = c.V0;
			// Here v0 holds textpixels' result, not the 2 set before the call, so x drops by the
			// whole amount and the text ends at x.
			c.S0 = (uint)(c.S0 - c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, _s0_3, _v0_3);
		}
		//a0 = s2 << 16
		uint _s2 = c.S2;
		c.A0 = (uint)(c.S2 << 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 18, 16, c.A0, _s2);
		//a0 = (s32) a0 >> 16
		uint _a0_1 = c.A0;
		c.A0 = (uint)((int)c.A0 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _a0_1);
		//ra = 0x800A7B7C
		c.RA = 0x800A7B7C;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Font_TextColor__Fi(c, m);
		//a0 = s1
		c.A0 = c.S1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
		//a1 = s0 << 16
		uint _s0_1 = c.S0;
		c.A1 = (uint)(c.S0 << 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 16, c.A1, _s0_1);
		//a2 = *(u32 *)($gp + 6288)
		c.A2 = ram.ReadU32(c.GP + 6288);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.GP + 6288, c.A2);
		//a1 = (s32) a1 >> 16
		uint _a1_1 = c.A1;
		c.A1 = (uint)((int)c.A1 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, _a1_1);
		//ra = 0x800A7B90
		c.RA = 0x800A7B90;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Font_TextXY__FPcii(c, m);
		//ra = 28(sp)
		c.RA = ram.ReadU32(c.SP + 28);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
		//s2 = 24(sp)
		c.S2 = ram.ReadU32(c.SP + 24);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
		//s1 = 20(sp)
		c.S1 = ram.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
		//s0 = 16(sp)
		c.S0 = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
		uint _sp_1 = c.SP;
		// Releases exactly the 32 bytes taken at entry, and only after the saved registers are
		// read back.
		c.SP = (uint)(c.SP + 32);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, _sp_1);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1049)]
	public static void PauseMenu_MenuTextPositioned__Fssss(CpuContext c, IMemory m)
	{
		// It is also possible to replace this entire function with a hook if you would not like to call the original
		var slot = __HookSlots[1049];
		// A non-null slot replaces the routine entirely, and the original runs only while the slot
		// is empty.
		if (slot != null) { slot(c, m); return; }
		PauseMenu_MenuTextPositioned__Fssss_Orig(c, m);
	}

	/// <summary>
	/// Looks up word a0's flags and text and draws it through FullText at x a3.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void PauseMenu_MenuTextPositioned__Fssss_Orig(CpuContext c, IMemory m)
	{
		var ram = (PSMemory)m;
		uint _sp = c.SP;
		c.SP = (uint)(c.SP + unchecked((int)4294967264));
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, _sp);
		//20(sp) = s1
		ram.WriteU32(c.SP + 20, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
		//s1 = a1
		c.S1 = c.A1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
		//24(sp) = s2
		ram.WriteU32(c.SP + 24, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
		//s2 = a3
		c.S2 = c.A3;
		if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
		//16(sp) = s0
		ram.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
		//s0 = a0 << 16
		uint _a0 = c.A0;
		c.S0 = (uint)(c.A0 << 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 4, 16, c.S0, _a0);
		uint _v0 = c.S0;
		//s0 = (s32) s0 >> 16
		c.S0 = (uint)((int)c.S0 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, _v0);
		//28(sp) = ra
		ram.WriteU32(c.SP + 28, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
		//a0 = s0
		c.A0 = c.S0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
		//ra = 0x800A7BD4
		c.RA = 0x800A7BD4;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// The index stays in s0 so it can be reloaded into a0 for TextSys_Word before s0 is
		// overwritten with the flags. Swapping those two moves would pass the flags as the index.
		TextSys_WordFlags__Fi(c, m);
		//a0 = s0
		c.A0 = c.S0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
		//s0 = v0
		c.S0 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
		//ra = 0x800A7BE0
		c.RA = 0x800A7BE0;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		TextSys_Word__Fi(c, m);
		//s1 = s1 << 16
		uint _s1 = c.S1;
		// Only the low 16 bits of a1 count. A nonzero half ends with colour 3 for FullText, and
		// zero gives 4.
		c.S1 = (uint)(c.S1 << 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, _s1);
		//if (s1 == 0)
		if (c.S1 == 0)
		{
			//a3 = 4
			c.A3 = 4;
			if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
		}
		else
		{
			//a3 = 4
			c.A3 = 4;
			if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
			//a3 = 3
			c.A3 = 3;
			if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
		}
		//a0 = v0
		c.A0 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
		//a1 = s2 << 16
		uint _s4_1 = c.S2;
		// The original fourth argument becomes FullText's x, and the word's flags, cut to a signed
		// 16-bit value, become its alignment mode.
		c.A1 = (uint)(c.S2 << 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 18, 16, c.A1, _s4_1);
		//a2 = s0 << 16
		uint _s0 = c.S0;
		c.A2 = (uint)(c.S0 << 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 16, c.A2, _s0);
		//a1 = (s32) a1 >> 16
		uint _a1 = c.A1;
		c.A1 = (uint)((int)c.A1 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, _a1);
		//a2 = (s32) a2 >> 16
		uint _a2 = c.A2;
		c.A2 = (uint)((int)c.A2 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, _a2);
		//ra = 0x800A7C08
		c.RA = 0x800A7C08;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		PauseMenu_FullText__FPcsss(c, m);
		//ra = 28(sp)
		c.RA = ram.ReadU32(c.SP + 28);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
		//s2 = 24(sp)
		c.S2 = ram.ReadU32(c.SP + 24);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
		//s1 = 20(sp)
		c.S1 = ram.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
		//s0 = 16(sp)
		c.S0 = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
		uint _sp_1 = c.SP;
		c.SP = (uint)(c.SP + 32);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, _sp_1);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1050)]
	public static void PauseMenu_MenuText__FsbT1(CpuContext c, IMemory m)
	{
		// It is also possible to replace this entire function with a hook if you would not like to call the original
		var slot = __HookSlots[1050];
		if (slot != null) { slot(c, m); return; }
		PauseMenu_MenuText__FsbT1_Orig(c, m);
	}

	/// <summary>
	/// Draws word a0 through MenuTextPositioned, passing a1 and a2 on as signed 16-bit values.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void PauseMenu_MenuText__FsbT1_Orig(CpuContext c, IMemory m)
	{
		var ram = (PSMemory)m;
		uint _sp = c.SP;
		c.SP = (uint)(c.SP + unchecked((int)4294967264));
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, _sp);
		//20(sp) = s1
		ram.WriteU32(c.SP + 20, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
		//s1 = a1
		c.S1 = c.A1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
		//24(sp) = s2
		ram.WriteU32(c.SP + 24, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
		//s2 = a2
		c.S2 = c.A2;
		if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
		//16(sp) = s0
		ram.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
		//s0 = a0 << 16
		uint _a0 = c.A0;
		c.S0 = (uint)(c.A0 << 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 4, 16, c.S0, _a0);
		uint _v0 = c.S0;
		//s0 = (s32) s0 >> 16
		c.S0 = (uint)((int)c.S0 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, _v0);
		//28(sp) = ra
		ram.WriteU32(c.SP + 28, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
		//a0 = s0
		c.A0 = c.S0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
		//ra = 0x800A7C4C
		c.RA = 0x800A7C4C;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// The result for the index is cut to 16 bits and passed as the fourth argument, which
		// MenuTextPositioned hands on as x.
		func_800B9F58(c, m);
		//a0 = s0
		c.A0 = c.S0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
		//s1 = s1 << 16
		uint _s1 = c.S1;
		c.S1 = (uint)(c.S1 << 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, _s1);
		//s2 = s2 << 16
		uint _s2_1 = c.S2;
		c.S2 = (uint)(c.S2 << 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 16, c.S2, _s2_1);
		//v0 = v0 << 16
		uint _v0_1 = c.V0;
		c.V0 = (uint)(c.V0 << 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _v0_1);
		//a1 = (s32) s1 >> 16
		uint _s1_1 = c.S1;
		c.A1 = (uint)((int)c.S1 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 17, 16, c.A1, _s1_1);
		//a2 = (s32) s2 >> 16
		uint _s2_2 = c.S2;
		c.A2 = (uint)((int)c.S2 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 18, 16, c.A2, _s2_2);
		//a3 = (s32) v0 >> 16
		uint _v0_2 = c.V0;
		c.A3 = (uint)((int)c.V0 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, _v0_2);
		//ra = 0x800A7C6C
		c.RA = 0x800A7C6C;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		PauseMenu_MenuTextPositioned__Fssss(c, m);
		//ra = 28(sp)
		c.RA = ram.ReadU32(c.SP + 28);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
		//s2 = 24(sp)
		c.S2 = ram.ReadU32(c.SP + 24);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
		//s1 = 20(sp)
		c.S1 = ram.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
		//s0 = 16(sp)
		c.S0 = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
		uint _sp_1 = c.SP;
		c.SP = (uint)(c.SP + 32);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, _sp_1);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1051)]
	public static void __14tPListIteratorPsPi(CpuContext c, IMemory m)
	{
		// It is also possible to replace this entire function with a hook if you would not like to call the original
		var slot = __HookSlots[1051];
		if (slot != null) { slot(c, m); return; }
		__14tPListIteratorPsPi_Orig(c, m);
	}

	/// <summary>
	/// Leaf routine with no stack frame. It stores a fixed address at offset 8, a1 at 0 and a2 at 4
	/// of the object in a0, and returns that object in v0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void __14tPListIteratorPsPi_Orig(CpuContext c, IMemory m)
	{
		var ram = (PSMemory)m;
		//v0 = a0
		c.V0 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
		//v1 = 0x80050000
		c.V1 = 2147811328;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		// 0x80050000 + 27368 is 0x80056AE8. The offset is below 0x8000, so it adds without
		// disturbing the upper half.
		uint _at = c.V1;
		//v1 = v1 + 27368
		c.V1 = (uint)(_at + 27368);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)27368), c.V1, _at);
		//8(v0) = v1
		ram.WriteU32(c.V0 + 8, c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8, c.V1);
		//0(v0) = a1
		ram.WriteU32(c.V0, c.A1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0, c.A1);
		//4(v0) = a2
		ram.WriteU32(c.V0 + 4, c.A2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 4, c.A2);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1052)]
	public static void func_800A7CA0(CpuContext c, IMemory m)
	{
		// It is also possible to replace this entire function with a hook if you would not like to call the original
		var slot = __HookSlots[1052];
		if (slot != null) { slot(c, m); return; }
		func_800A7CA0_Orig(c, m);
	}
}
