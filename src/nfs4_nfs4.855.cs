/*
 * Removes sound banks, fills a settings record with defaults and routes two sound entry points
 * through hook slots. All values live in the CpuContext register file and PSMemory rather than in
 * C# locals. Each method follows a MIPS calling convention: arguments arrive in A0/A1, results
 * return in V0, and callee-saved S registers are spilled to a stack frame and reloaded before
 * returning. RA is set to a fixed return address before each call. When Pgxp.CpuTracking is on,
 * register and memory updates are mirrored to the Pgxp tracker using MIPS register numbers, so
 * each update and its tracking line must stay in step.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;
using funcptr = System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory>;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;
public static partial class nfs4_nfs4
{
	/// <summary>
	/// Removes one sound bank, or every bank when A0 is -1 (0xFFFFFFFF), and returns a status in
	/// V0. It returns 0 on success, -10 (4294967286) when the byte at base+60 is zero, and -8
	/// (4294967288) when iSNDvalidbank returns nonzero for the index. The base is the shared block
	/// computed into S1, and the bank table pointer at base+152 addresses 12-byte entries.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void cSNDbankremove_Orig(CpuContext c, IMemory m)
	{
     PSMemory psm = (PSMemory)m;
		// Sets up a 40-byte frame; RA and S0–S4 are spilled at offsets 16–36 and reloaded in the
		// epilogue, so callers see these registers unchanged.
		c.SP -= 40;
		if (Pgxp.CpuTracking) Addi(29, 29, (short)(-40), c.SP, c.SP + 40);
		c.V0 = 2148859904u;
		if (Pgxp.CpuTracking) Lui(2, c.V0);
		psm.WriteU32((uint)(c.SP + 20u), c.S1);
		if (Pgxp.CpuTracking) Sw(17, c.SP + 20u, c.S1);
		uint _2 = c.V0;
		// S1 holds the base of the shared sound state; the fields at +12, +17, +60, +148 and +152
		// are all read relative to it.
		c.S1 = (uint)(c.V0 + (-29796));
		if (Pgxp.CpuTracking) Addi(17, 2, (short)-29796u, c.S1, _2);
		psm.WriteU32((uint)(c.SP + 36u), c.RA);
		if (Pgxp.CpuTracking) Sw(31, c.SP + 36u, c.RA);
		psm.WriteU32((uint)(c.SP + 32u), c.S4);
		if (Pgxp.CpuTracking) Sw(20, c.SP + 32u, c.S4);
		psm.WriteU32((uint)(c.SP + 28u), c.S3);
		if (Pgxp.CpuTracking) Sw(19, c.SP + 28u, c.S3);
		psm.WriteU32((uint)(c.SP + 24u), c.S2);
		if (Pgxp.CpuTracking) Sw(18, c.SP + 24u, c.S2);
		psm.WriteU32((uint)(c.SP + 16u), c.S0);
		if (Pgxp.CpuTracking) Sw(16, c.SP + 16u, c.S0);
		// The signed byte at base+60 gates the whole operation; byte loads only invalidate Pgxp
		// register 2 instead of recording a tracked value.
		c.V0 = (uint)((sbyte)psm.ReadU8((uint)(c.S1 + 60u)));
		if (Pgxp.CpuTracking) Invalidate(2);
		if (c.V0 != 0)
		{
			c.S3 = c.A0;
			if (Pgxp.CpuTracking) Move(19, 4, c.S3);
			c.V0 = 4294967295u;
			if (Pgxp.CpuTracking) Const(2, c.V0);
			// An A0 of -1 selects the remove-all path.
			if (c.S3 == c.V0)
			{
				// The bank count is read as an unsigned 16-bit value at base+12; zero skips the
				// loop and the method still returns 0.
				c.V0 = psm.ReadU16((uint)(c.S1 + 12u));
				if (Pgxp.CpuTracking) Lh(2, c.S1 + 12u, c.V0);
				if (c.V0 == 0)
				{
					c.S0 = 0u;
					if (Pgxp.CpuTracking) Move(16, 0, c.S0);
				}
				else
				{
					c.S0 = 0u;
					if (Pgxp.CpuTracking) Move(16, 0, c.S0);
					c.A0 = c.S0;
					if (Pgxp.CpuTracking) Move(4, 16, c.A0);
					// Calls cSNDbankremove for indices 0, 1, … with A1 = 0. The count is reread
					// after each call, so the loop stops earlier if that call lowers it. With a
					// count of 3, the calls are for 0, 1 and 2, and then S0 = 3 fails the signed
					// compare.
					do
					{
						// Polls interrupts once per pass through the loop.
						Interrupts.Poll(c, m);
						c.A1 = 0u;
						if (Pgxp.CpuTracking) Move(5, 0, c.A1);
						c.RA = 2148430564u;
						if (Pgxp.CpuTracking) Const(31, c.RA);
						cSNDbankremove(c, m);
						c.V0 = psm.ReadU16((uint)(c.S1 + 12u));
						if (Pgxp.CpuTracking) Lh(2, c.S1 + 12u, c.V0);
						uint _3 = c.S0;
						c.S0 = (uint)(c.S0 + 1u);
						if (Pgxp.CpuTracking) Addi(16, 16, (short)1, c.S0, _3);
						uint _4 = c.S0;
						uint _5 = c.V0;
						c.V0 = (uint)((int)_4 < (int)_5 ? 1 : 0);
						if (Pgxp.CpuTracking) Slt(2, 16, 2, c.V0, _4, _5);
						if (c.V0 == 0)
							break;
						c.A0 = c.S0;
						if (Pgxp.CpuTracking) Move(4, 16, c.A0);
					}
					while (true);
					c.A0 = c.S0;
					if (Pgxp.CpuTracking) Move(4, 16, c.A0);
				}
				c.V0 = 0u;
				if (Pgxp.CpuTracking) Move(2, 0, c.V0);
			}
			else
			{
				c.A0 = c.S3;
				if (Pgxp.CpuTracking) Move(4, 19, c.A0);
				c.RA = 2148430600u;
				if (Pgxp.CpuTracking) Const(31, c.RA);
				// Passes the index to iSNDvalidbank; a nonzero result returns -8 without changing
				// any state.
				iSNDvalidbank(c, m);
				if (c.V0 != 0)
				{
					c.V0 = 4294967288u;
					if (Pgxp.CpuTracking) Const(2, c.V0);
				}
				else
				{
					c.V0 = 4294967288u;
					if (Pgxp.CpuTracking) Const(2, c.V0);
					uint _6 = c.S3;
					// The entry address is table + index*12, built as ((index<<1)+index)<<2. For
					// index 2 that is (4+2)*4 = 24 bytes past the pointer read from base+152.
					c.V0 = (uint)(c.S3 << 1);
					if (Pgxp.CpuTracking) Sll(2, 19, 1, c.V0, _6);
					uint _7 = c.V0;
					uint _8 = c.S3;
					c.V0 = (uint)(_7 + _8);
					if (Pgxp.CpuTracking) Add(2, 2, 19, c.V0, _7, _8);
					c.V1 = psm.ReadU32((uint)(c.S1 + 152u));
					if (Pgxp.CpuTracking) Lw(3, c.S1 + 152u, c.V1);
					uint _9 = c.V0;
					c.V0 = (uint)(c.V0 << 2);
					if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, _9);
					uint _10 = c.V0;
					uint _11 = c.V1;
					c.V0 = (uint)(_10 + _11);
					if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, _10, _11);
					c.V1 = psm.ReadU8((uint)(c.S1 + 17u));
					if (Pgxp.CpuTracking) Invalidate(3);
					// S4 keeps the entry's first word; it is used later as a pointer, and its
					// halfword at +6 goes to iSNDremovepatches.
					c.S4 = psm.ReadU32(c.V0);
					if (Pgxp.CpuTracking) Lw(20, c.V0, c.S4);
					// The byte at base+17 is the element count of the 100-byte-stride array whose
					// pointer is at base+148; zero skips the stop loop.
					if (c.V1 == 0)
					{
						c.S0 = 0u;
						if (Pgxp.CpuTracking) Move(16, 0, c.S0);
					}
					else
					{
						c.S0 = 0u;
						if (Pgxp.CpuTracking) Move(16, 0, c.S0);
						// S2 takes over the base so that S1 can serve as the byte offset i*100
						// into the array.
						c.S2 = c.S1;
						if (Pgxp.CpuTracking) Move(18, 17, c.S2);
						c.S1 = c.S0;
						if (Pgxp.CpuTracking) Move(17, 16, c.S1);
						do
						{
							Interrupts.Poll(c, m);
							c.V0 = psm.ReadU32((uint)(c.S2 + 148u));
							if (Pgxp.CpuTracking) Lw(2, c.S2 + 148u, c.V0);
							uint _12 = c.V0;
							uint _13 = c.S1;
							c.A0 = (uint)(_12 + _13);
							if (Pgxp.CpuTracking) Add(4, 2, 17, c.A0, _12, _13);
							c.V0 = (uint)((sbyte)psm.ReadU8((uint)(c.A0 + 10u)));
							if (Pgxp.CpuTracking) Invalidate(2);
							// An element whose signed byte at +10 equals the bank index is stopped
							// by passing its first word to SNDstop. The count at base+17 is reread
							// each pass, and element 2 sits at offset 200.
							if (c.V0 == c.S3)
							{
								c.A0 = psm.ReadU32(c.A0);
								if (Pgxp.CpuTracking) Lw(4, c.A0, c.A0);
								c.RA = 2148430692u;
								if (Pgxp.CpuTracking) Const(31, c.RA);
								SNDstop(c, m);
							}
							c.V0 = psm.ReadU8((uint)(c.S2 + 17u));
							if (Pgxp.CpuTracking) Invalidate(2);
							uint _14 = c.S0;
							c.S0 = (uint)(c.S0 + 1u);
							if (Pgxp.CpuTracking) Addi(16, 16, (short)1, c.S0, _14);
							uint _15 = c.S0;
							uint _16 = c.V0;
							c.V0 = (uint)((int)_15 < (int)_16 ? 1 : 0);
							if (Pgxp.CpuTracking) Slt(2, 16, 2, c.V0, _15, _16);
							if (c.V0 == 0)
								break;
							uint _17 = c.S1;
							c.S1 = (uint)(c.S1 + 100u);
							if (Pgxp.CpuTracking) Addi(17, 17, (short)100, c.S1, _17);
						}
						while (true);
						uint _18 = c.S1;
						c.S1 = (uint)(c.S1 + 100u);
						if (Pgxp.CpuTracking) Addi(17, 17, (short)100, c.S1, _18);
					}
					// The base and entry address are recomputed because the called routines may
					// have changed V0, V1 and A0; S0 keeps the entry offset (index*12) across the
					// next call.
					c.V0 = 2148859904u;
					if (Pgxp.CpuTracking) Lui(2, c.V0);
					uint _19 = c.V0;
					c.S1 = (uint)(c.V0 + (-29796));
					if (Pgxp.CpuTracking) Addi(17, 2, (short)-29796u, c.S1, _19);
					uint _20 = c.S3;
					c.V0 = (uint)(c.S3 << 1);
					if (Pgxp.CpuTracking) Sll(2, 19, 1, c.V0, _20);
					uint _21 = c.V0;
					uint _22 = c.S3;
					c.V0 = (uint)(_21 + _22);
					if (Pgxp.CpuTracking) Add(2, 2, 19, c.V0, _21, _22);
					c.V1 = psm.ReadU32((uint)(c.S1 + 152u));
					if (Pgxp.CpuTracking) Lw(3, c.S1 + 152u, c.V1);
					uint _23 = c.V0;
					c.S0 = (uint)(c.V0 << 2);
					if (Pgxp.CpuTracking) Sll(16, 2, 2, c.S0, _23);
					uint _24 = c.S0;
					uint _25 = c.V1;
					c.V1 = (uint)(_24 + _25);
					if (Pgxp.CpuTracking) Add(3, 16, 3, c.V1, _24, _25);
					c.V0 = (uint)((sbyte)psm.ReadU8((uint)(c.V1 + 9u)));
					if (Pgxp.CpuTracking) Invalidate(2);
					// A nonzero byte at entry+9 selects freeing the word at entry+4 through
					// iSNDplatformfree and then clearing that flag. The table pointer is reread
					// from base+152 after the call rather than reusing V1.
					if (c.V0 != 0)
					{
						c.A0 = psm.ReadU32((uint)(c.V1 + 4u));
						if (Pgxp.CpuTracking) Lw(4, c.V1 + 4u, c.A0);
						c.RA = 2148430768u;
						if (Pgxp.CpuTracking) Const(31, c.RA);
						iSNDplatformfree(c, m);
						c.V0 = psm.ReadU32((uint)(c.S1 + 152u));
						if (Pgxp.CpuTracking) Lw(2, c.S1 + 152u, c.V0);
						uint _26 = c.S0;
						uint _27 = c.V0;
						c.V0 = (uint)(_26 + _27);
						if (Pgxp.CpuTracking) Add(2, 16, 2, c.V0, _26, _27);
						psm.WriteU8((uint)(c.V0 + 9u), (byte)0);
						if (Pgxp.CpuTracking) InvalidateMem(c.V0 + 9u, 0u);
					}
					else
					{
						// Otherwise iSNDremovepatches receives the bank index in A0 and the
						// halfword at S4+6 in A1.
						c.A1 = psm.ReadU16((uint)(c.S4 + 6u));
						if (Pgxp.CpuTracking) Lh(5, c.S4 + 6u, c.A1);
						c.A0 = c.S3;
						if (Pgxp.CpuTracking) Move(4, 19, c.A0);
						c.RA = 2148430800u;
						if (Pgxp.CpuTracking) Const(31, c.RA);
						iSNDremovepatches(c, m);
					}
					c.A0 = 2148859904u;
					if (Pgxp.CpuTracking) Lui(4, c.A0);
					uint _28 = c.A0;
					c.A0 = (uint)(c.A0 + (-29796));
					if (Pgxp.CpuTracking) Addi(4, 4, (short)-29796u, c.A0, _28);
					uint _29 = c.S3;
					c.V1 = (uint)(c.S3 << 1);
					if (Pgxp.CpuTracking) Sll(3, 19, 1, c.V1, _29);
					uint _30 = c.V1;
					uint _31 = c.S3;
					c.V1 = (uint)(_30 + _31);
					if (Pgxp.CpuTracking) Add(3, 3, 19, c.V1, _30, _31);
					c.V0 = psm.ReadU32((uint)(c.A0 + 152u));
					if (Pgxp.CpuTracking) Lw(2, c.A0 + 152u, c.V0);
					uint _32 = c.V1;
					c.V1 = (uint)(c.V1 << 2);
					if (Pgxp.CpuTracking) Sll(3, 3, 2, c.V1, _32);
					uint _33 = c.V1;
					uint _34 = c.V0;
					c.V0 = (uint)(_33 + _34);
					if (Pgxp.CpuTracking) Add(2, 3, 2, c.V0, _33, _34);
					// Clears the entry's first word and its byte at +8, then returns 0 in V0.
					psm.WriteU32(c.V0, 0u);
					if (Pgxp.CpuTracking) Sw(0, c.V0, 0u);
					c.A0 = psm.ReadU32((uint)(c.A0 + 152u));
					if (Pgxp.CpuTracking) Lw(4, c.A0 + 152u, c.A0);
					c.V0 = 0u;
					if (Pgxp.CpuTracking) Move(2, 0, c.V0);
					uint _35 = c.V1;
					uint _36 = c.A0;
					c.V1 = (uint)(_35 + _36);
					if (Pgxp.CpuTracking) Add(3, 3, 4, c.V1, _35, _36);
					psm.WriteU8((uint)(c.V1 + 8u), (byte)0);
					if (Pgxp.CpuTracking) InvalidateMem(c.V1 + 8u, 0u);
				}
			}
		}
		else
		{
			c.S3 = c.A0;
			if (Pgxp.CpuTracking) Move(19, 4, c.S3);
			// Returns -10 when the gate byte is zero; S3 is loaded from A0, but nothing else is
			// touched.
			c.V0 = 4294967286u;
			if (Pgxp.CpuTracking) Const(2, c.V0);
		}
		// The epilogue restores RA and S0–S4 from the frame and releases the 40 bytes.
		c.RA = psm.ReadU32((uint)(c.SP + 36u));
		if (Pgxp.CpuTracking) Lw(31, c.SP + 36u, c.RA);
		c.S4 = psm.ReadU32((uint)(c.SP + 32u));
		if (Pgxp.CpuTracking) Lw(20, c.SP + 32u, c.S4);
		c.S3 = psm.ReadU32((uint)(c.SP + 28u));
		if (Pgxp.CpuTracking) Lw(19, c.SP + 28u, c.S3);
		c.S2 = psm.ReadU32((uint)(c.SP + 24u));
		if (Pgxp.CpuTracking) Lw(18, c.SP + 24u, c.S2);
		c.S1 = psm.ReadU32((uint)(c.SP + 20u));
		if (Pgxp.CpuTracking) Lw(17, c.SP + 20u, c.S1);
		c.S0 = psm.ReadU32((uint)(c.SP + 16u));
		if (Pgxp.CpuTracking) Lw(16, c.SP + 16u, c.S0);
		uint _37 = c.SP;
		c.SP = (uint)(c.SP + 40u);
		if (Pgxp.CpuTracking) Addi(29, 29, (short)40, c.SP, _37);
	}

	/// <summary>
	/// Dispatches through hook slot 1757: a registered hook replaces SNDplaysetdef_Orig entirely,
	/// and otherwise the original body runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining), HookSlot(1757)]
	public static void SNDplaysetdef(CpuContext c, IMemory m)
	{
		var hook = __HookSlots[1757];
		if (hook != null) { hook(c, m); return; }
		SNDplaysetdef_Orig(c, m);
	}

	/// <summary>
	/// Fills a settings record at A0 with defaults and returns 0 in V0; it uses no stack and calls
	/// nothing. It writes word +0 = -1, byte +4 = 0xFF, +5 = 60, +6/+8/+10 = 127, +7/+9 = 64, +11 =
	/// 0, halfwords +12/+14 = 4096 and +16/+18 = 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SNDplaysetdef_Orig(CpuContext c, IMemory m)
	{
     PSMemory psm = (PSMemory)m;
		c.V0 = 4294967295u;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		psm.WriteU32(c.A0, c.V0);
		if (Pgxp.CpuTracking) Sw(2, c.A0, c.V0);
		// The byte store truncates V0 (0xFFFFFFFF) to 0xFF.
		psm.WriteU8((uint)(c.A0 + 4u), (byte)c.V0);
		if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 4u, c.V0);
		c.V0 = 60u;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		psm.WriteU8((uint)(c.A0 + 5u), (byte)c.V0);
		if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 5u, c.V0);
		c.V0 = 4096u;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		psm.WriteU16((uint)(c.A0 + 12u), (ushort)c.V0);
		if (Pgxp.CpuTracking) Sh(2, c.A0 + 12u, c.V0);
		// The same 4096 in V0 is stored to both halfwords before V0 is reloaded.
		psm.WriteU16((uint)(c.A0 + 14u), (ushort)c.V0);
		if (Pgxp.CpuTracking) Sh(2, c.A0 + 14u, c.V0);
		c.V0 = 127u;
		if (Pgxp.CpuTracking) Const(2, c.V0);
		c.V1 = 64u;
		if (Pgxp.CpuTracking) Const(3, c.V1);
		psm.WriteU8((uint)(c.A0 + 6u), (byte)c.V0);
		if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 6u, c.V0);
		psm.WriteU8((uint)(c.A0 + 8u), (byte)c.V0);
		if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 8u, c.V0);
		psm.WriteU8((uint)(c.A0 + 10u), (byte)c.V0);
		if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 10u, c.V0);
		c.V0 = 0u;
		if (Pgxp.CpuTracking) Move(2, 0, c.V0);
		psm.WriteU8((uint)(c.A0 + 7u), (byte)c.V1);
		if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 7u, c.V1);
		psm.WriteU8((uint)(c.A0 + 9u), (byte)c.V1);
		if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 9u, c.V1);
		psm.WriteU8((uint)(c.A0 + 11u), (byte)0);
		if (Pgxp.CpuTracking) InvalidateMem(c.A0 + 11u, 0u);
		psm.WriteU16((uint)(c.A0 + 16u), (ushort)0);
		if (Pgxp.CpuTracking) Sh(0, c.A0 + 16u, 0u);
		psm.WriteU16((uint)(c.A0 + 18u), (ushort)0);
		if (Pgxp.CpuTracking) Sh(0, c.A0 + 18u, 0u);
	}

	/// <summary>
	/// Applies the same dispatch to SNDpan through slot 1758, falling back to SNDpan_Orig.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining), HookSlot(1758)]
	public static void SNDpan(CpuContext c, IMemory m)
	{
		var hook = __HookSlots[1758];
		if (hook != null) { hook(c, m); return; }
		SNDpan_Orig(c, m);
	}
}
