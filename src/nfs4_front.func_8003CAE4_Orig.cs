/*
 * Runs one frame of the car-select screen whose object arrives in A0 and stays in S3 for the whole
 * routine. A first virtual call fills a stack buffer at SP+48 and returns a status kept in S5.
 * That buffer and status then steer per-mode selection flags in shared globals, the highlight
 * word, the four overlay slots and a second virtual call. After the brightness step, modes 5 and 6
 * draw a timed caption and wipe, step a spline over keys kept at S3+920 and place the video wall
 * from its output, while other modes place the wall at a fixed pose. Timing is elapsed ticks
 * against stamps in the screen object at 912, 908 and 892, and the mode is the halfword at S3+284.
 * Guest MIPS o32 conventions hold throughout: callee-saved registers are spilled in a 336-byte
 * frame, arguments past the fourth go at SP+16 upward, and every callee is entered with RA set to
 * its guest return address.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>
/// Recompiled tScreenCarSelect frame routine at 8003CAE4: selection flags, overlay slots,
/// brightness, caption fade, video wall spline and the speech cue.
/// </summary>
public static partial class nfs4_front
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8003CAE4_Orig(CpuContext c, IMemory m)
	{
		// The cast throws InvalidCastException unless m is a PSMemory, so callers must pass that
		// concrete memory type even though the signature takes IMemory.
		var mem = (PSMemory)m;
		// Each register update first copies its inputs into src, lhs or rhs, so the PGXP mirror
		// call after it receives both the old operands and the new result.
		uint src, lhs, rhs;

		// Prologue: 336-byte frame, callee-saved registers.
		src = c.SP;
		c.SP = src - 336u;
		// Most register and memory updates are followed by a PgxpCpu call guarded by
		// Pgxp.CpuTracking, which passes MIPS register numbers (29 = SP, 31 = RA, 16 to 21 = S0 to
		// S5, 2 and 3 = V0 and V1, 4 to 7 = A0 to A3, 8 to 10 = T0 to T2). Byte loads call
		// Invalidate on the destination instead. Any edit to a register step must keep its mirror
		// call in step.
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-336), c.SP, src);
		mem.WriteU32(c.SP + 316u, c.S3);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 316u, c.S3);
		// S3 holds the screen object for the rest of the routine; it is callee-saved, so it
		// survives every call below and is restored from SP+316 at the end.
		c.S3 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
		// V0 gets the upper half 0x80050000, then the word at +6568 is loaded as a global pointer;
		// the brightness section reads the same global again.
		c.V0 = 2147811328u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.V0 = mem.ReadU32(c.V0 + 6568u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6568u, c.V0);
		src = c.SP;
		// SP+48 starts the buffer handed to the first virtual call. Its bytes at SP+50, SP+55 and
		// SP+241 are read later, and SP+48 is passed again to the second virtual call and to
		// func_8003AC64.
		c.A1 = src + 48u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)48, c.A1, src);
		mem.WriteU32(c.SP + 328u, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 328u, c.RA);
		mem.WriteU32(c.SP + 324u, c.S5);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 324u, c.S5);
		mem.WriteU32(c.SP + 320u, c.S4);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 320u, c.S4);
		mem.WriteU32(c.SP + 312u, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 312u, c.S2);
		mem.WriteU32(c.SP + 308u, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 308u, c.S1);
		mem.WriteU32(c.SP + 304u, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 304u, c.S0);

		// Virtual call through the screen's vtable entry.
		c.A2 = mem.ReadU32(c.S3 + 96u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S3 + 96u, c.A2);
		c.V1 = mem.ReadU32(c.V0 + 4u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 4u, c.V1);
		// The vtable record read here holds a signed halfword at +104, which is added to S3 to
		// adjust the this pointer, and a function address at +108. The second virtual call reads
		// the same layout at +96 and +100.
		c.A0 = (uint)(short)mem.ReadU16(c.A2 + 104u);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A2 + 104u, c.A0);
		// S0 becomes the word at table + 16 + 4 * index, where table is the word at global+4 and
		// index is the word at table+8. For example, index 3 reads table+28. It is loaded into
		// callee-saved S0 before the call so it survives the call.
		c.V0 = mem.ReadU32(c.V1 + 8u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
		src = c.V0;
		c.V0 = src << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
		lhs = c.V1;
		rhs = c.V0;
		c.V1 = lhs + rhs;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
		c.V0 = mem.ReadU32(c.A2 + 108u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 108u, c.V0);
		c.S0 = mem.ReadU32(c.V1 + 16u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V1 + 16u, c.S0);
		lhs = c.S3;
		rhs = c.A0;
		c.A0 = lhs + rhs;
		if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 4, c.A0, lhs, rhs);
		// RA is set to the guest return address before Dispatcher.Call enters the guest function
		// whose address is in V0, with A0 as the adjusted this pointer and A1 as the SP+48 buffer.
		// The result comes back in V0.
		c.RA = 2147732288u;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);

		c.S4 = 2147811328u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
		c.S1 = 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
		// A1 becomes a second global pointer, read from 0x80050000+7904, and every per-mode flag
		// word below is an offset from it. Bit 0 of +8376 is set on every frame before the mode
		// switch; only the mode-1 cheat path can clear it again.
		c.A1 = mem.ReadU32(c.S4 + 7904u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 7904u, c.A1);
		c.S2 = c.S0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
		c.V1 = mem.ReadU32(c.A1 + 8376u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8376u, c.V1);
		src = c.V1;
		c.V1 = src | 1u;
		if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)1, c.V1, src);
		mem.WriteU32(c.A1 + 8376u, c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 8376u, c.V1);
		// The mode is the sign-extended halfword at S3+284. A0 = 1 serves as the mode-1 comparand
		// and is still 1 when modes 3 and 4 store it below.
		c.V1 = (uint)(short)mem.ReadU16(c.S3 + 284u);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 284u, c.V1);
		c.A0 = 1u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
		// S5 keeps the first virtual call's result. A zero result forces the highlight off,
		// selects the -1 stores, sets the buffer's first byte to 0xFF and suppresses the speech
		// cue.
		c.S5 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);

		// Per-mode selection flags.
		if (c.V1 == c.A0)
		{
			// Mode 1: S0 XOR (A1+4840) is zero only when the two words are equal, and sltu against
			// 1 tests for that zero, so S1 becomes 1 exactly on a match.
			src = c.A1;
			c.V0 = src + 4840u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)4840, c.V0, src);
			lhs = c.S0;
			rhs = c.V0;
			c.V0 = lhs ^ rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 16, 2, c.V0, lhs, rhs);
			lhs = c.V0;
			rhs = c.A0;
			c.V0 = lhs < rhs ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 4, c.V0, lhs, rhs);
			c.S1 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
			c.V0 = mem.ReadU32(c.A1 + 4924u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4924u, c.V0);
			// S0 is reused as the mask ~1, since S2 already holds its pointer value. The mask
			// clears bit 0 of +4924 here and, in the cheat case, bit 0 of +8376.
			c.S0 = 4294967294u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
			lhs = c.V0;
			rhs = c.S0;
			c.V0 = lhs & rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, lhs, rhs);
			mem.WriteU32(c.A1 + 4924u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4924u, c.V0);
			// The record at 0x80160000+22712 is checked next: when its byte +4 equals 2 and its
			// byte +290 is zero, cheat code 13 is queried. If that cheat is enabled, bit 0 of
			// +8376 is cleared again after being set above.
			c.V0 = 2148597760u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			src = c.V0;
			c.A0 = src + 22712u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)22712, c.A0, src);
			c.V1 = mem.ReadU8(c.A0 + 4u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.V0 = 2u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 == c.V0)
			{
				c.V0 = mem.ReadU8(c.A0 + 290u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				if (c.V0 == 0u)
				{
					c.A0 = 13u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
					c.RA = 2147732416u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					FECheat_IsCheatEnabled__F10tCheatCode(c, m);
					if (c.V0 != 0u)
					{
						// The flag-block pointer is reloaded from S4+7904 because A1 is not
						// preserved across the cheat query.
						c.V1 = mem.ReadU32(c.S4 + 7904u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 7904u, c.V1);
						c.V0 = mem.ReadU32(c.V1 + 8376u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8376u, c.V0);
						lhs = c.V0;
						rhs = c.S0;
						c.V0 = lhs & rhs;
						if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, lhs, rhs);
						mem.WriteU32(c.V1 + 8376u, c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8376u, c.V0);
					}
				}
			}

			c.V0 = 2147811328u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// When S5 is nonzero and the buffer byte at SP+50 is below 5, 1 is stored into S3+216.
			// The unsigned compare means only byte values 0 to 4 qualify. Otherwise S3+216 gets
			// 0xFFFF and bit 0 of +4924 is set again; for example, SP+50 = 7 takes that path.
			bool selectionStored = false;
			if (c.S5 != 0u)
			{
				c.V0 = mem.ReadU8(c.SP + 50u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				src = c.V0;
				c.V0 = src < 5u ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)5, c.V0, src);
				bool belowFive = c.V0 != 0u;
				c.V0 = 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				if (belowFive)
				{
					mem.WriteU16(c.S3 + 216u, (ushort)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 216u, c.V0);
					selectionStored = true;
				}
				else
				{
					// V0 is reloaded with the base because the below-five test overwrote it. On
					// the S5 == 0 path, V0 still holds the base loaded just before the test.
					c.V0 = 2147811328u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				}
			}
			if (!selectionStored)
			{
				c.V1 = mem.ReadU32(c.V0 + 7904u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 7904u, c.V1);
				c.V0 = mem.ReadU32(c.V1 + 4924u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4924u, c.V0);
				src = c.V0;
				c.V0 = src | 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, src);
				mem.WriteU32(c.V1 + 4924u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4924u, c.V0);
				c.V0 = uint.MaxValue;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				mem.WriteU16(c.S3 + 216u, (ushort)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 216u, c.V0);
			}
		}
		else
		{
			// Mode 0: S1 becomes 1 when S0 equals A1+4564, and A0 becomes the ~1 mask used on the
			// two flag words below.
			c.V0 = 2u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 == 0u)
			{
				src = c.A1;
				c.V0 = src + 4564u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)4564, c.V0, src);
				bool matches = c.S0 == c.V0;
				c.A0 = 4294967294u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				if (matches)
				{
					c.S1 = 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
				}
				// Bit 0 of both +4604 and +4644 is cleared, then set again only when the buffer
				// byte SP+50 equals 7. Both words therefore reflect this frame's value of that
				// byte.
				c.V0 = mem.ReadU32(c.A1 + 4604u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4604u, c.V0);
				c.V1 = mem.ReadU32(c.A1 + 4644u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4644u, c.V1);
				lhs = c.V0;
				rhs = c.A0;
				c.V0 = lhs & rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
				lhs = c.V1;
				rhs = c.A0;
				c.V1 = lhs & rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs);
				mem.WriteU32(c.A1 + 4604u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4604u, c.V0);
				mem.WriteU32(c.A1 + 4644u, c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 4644u, c.V1);
				c.V1 = mem.ReadU8(c.SP + 50u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
				c.V0 = 7u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				if (c.V1 == c.V0)
				{
					c.V0 = mem.ReadU32(c.A1 + 4604u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4604u, c.V0);
					c.V1 = mem.ReadU32(c.A1 + 4644u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4644u, c.V1);
					src = c.V0;
					c.V0 = src | 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, src);
					src = c.V1;
					c.V1 = src | 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)1, c.V1, src);
					mem.WriteU32(c.A1 + 4604u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4604u, c.V0);
					mem.WriteU32(c.A1 + 4644u, c.V1);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 4644u, c.V1);
				}
			}
			else
			{
				// Mode 2 only sets S1 when S0 equals A1+7328; no flag words change in this mode.
				c.V0 = 3u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				if (c.V1 == 2u)
				{
					src = c.A1;
					c.V0 = src + 7328u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)7328, c.V0, src);
					if (c.S0 == c.V0)
					{
						c.S1 = 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
					}
				}
				else
				{
					c.V0 = 4u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					if (c.V1 == 3u)
					{
						// Mode 3 compares S2, the saved copy of S0, with A1+7648, then clears bit
						// 0 of +7688. The ~1 mask goes through V1 here, so A0 still holds 1.
						src = c.A1;
						c.V0 = src + 7648u;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)7648, c.V0, src);
						if (c.S2 == c.V0)
						{
							c.S1 = 1u;
							if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
						}
						c.V0 = mem.ReadU32(c.A1 + 7688u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 7688u, c.V0);
						c.V1 = 4294967294u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
						lhs = c.V0;
						rhs = c.V1;
						c.V0 = lhs & rhs;
						if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
						mem.WriteU32(c.A1 + 7688u, c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 7688u, c.V0);
						// With S5 nonzero, S3+216 receives 1 from A0. Otherwise it receives 0xFFFF
						// and bit 0 of +7688 is set again.
						if (c.S5 != 0u)
						{
							mem.WriteU16(c.S3 + 216u, (ushort)c.A0);
							if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S3 + 216u, c.A0);
						}
						else
						{
							c.V0 = uint.MaxValue;
							if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
							mem.WriteU16(c.S3 + 216u, (ushort)c.V0);
							if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 216u, c.V0);
							c.V0 = mem.ReadU32(c.A1 + 7688u);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 7688u, c.V0);
							src = c.V0;
							c.V0 = src | 1u;
							if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, src);
							mem.WriteU32(c.A1 + 7688u, c.V0);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 7688u, c.V0);
						}
					}
					else if (c.V1 == 4u)
					{
						// Mode 4 always counts as selected and writes 1 to the halfwords at S3+240
						// and S3+192. Any other mode value leaves S1 at 0 and touches no flags.
						c.S1 = 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
						mem.WriteU16(c.S3 + 240u, (ushort)c.A0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S3 + 240u, c.A0);
						mem.WriteU16(c.S3 + 192u, (ushort)c.A0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S3 + 192u, c.A0);
					}
				}
			}
		}

		// Highlight state: 1 when selected, -1 otherwise.
		c.V0 = c.S1;
		// S1 is forced to 0 when S5 is zero, so S3+264 receives 1 only for a nonzero S5 with a
		// mode match and 0xFFFF otherwise. For example, mode 4 with S5 == 0 stores -1.
		if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
		if (c.S5 == 0u)
		{
			c.S1 = 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
			c.V0 = c.S1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
		}
		bool highlighted = c.V0 != 0u;
		c.V0 = 1u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		if (!highlighted)
		{
			c.V0 = uint.MaxValue;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		}
		mem.WriteU16(c.S3 + 264u, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 264u, c.V0);

		// Four overlay slots, refreshed against the table for the current mode.
		c.S0 = 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
		c.V0 = 2147811328u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		src = c.V0;
		c.A3 = src + 9268u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)9268, c.A3, src);
		// T0 = 1 is the value written into +20 of any overlay newly placed into a slot.
		c.T0 = 1u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
		src = c.S0;
		c.V0 = src << 16;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, src);
		while (true)
		{
			// Interrupts are polled on every pass of this loop, as on the other loops below.
			RecompOne.Runtime.Interrupts.Poll(c, m);
			src = c.V0;
			// The index is carried as i<<16 and shifted back arithmetically, which sign-extends it
			// to 16 bits before it scales the slot and table offsets.
			c.A2 = (uint)((int)src >> 16);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, src);
			src = c.A2;
			c.V0 = src << 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, src);
			lhs = c.S3;
			rhs = c.V0;
			c.A1 = lhs + rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Add(5, 19, 2, c.A1, lhs, rhs);
			c.A0 = mem.ReadU32(c.A1 + 268u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 268u, c.A0);
			bool attach = true;
			bool counted = false;
			// An occupied slot is kept untouched when its overlay's halfword +22 already equals
			// the wanted table entry. If they differ, its +20 is set to -1. The overlay then stays
			// in the slot while its +16 is positive; otherwise the slot is cleared and refilled
			// below.
			if (c.A0 != 0u)
			{
				c.V0 = (uint)(short)mem.ReadU16(c.S3 + 284u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 284u, c.V0);
				c.V1 = (uint)(short)mem.ReadU16(c.A0 + 22u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 22u, c.V1);
				src = c.V0;
				c.V0 = src << 2;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
				lhs = c.A2;
				rhs = c.V0;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, lhs, rhs);
				lhs = c.V0;
				rhs = c.A3;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
				c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				bool unchanged = c.V1 == c.V0;
				c.V0 = uint.MaxValue;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				if (unchanged)
				{
					attach = false;
				}
				else
				{
					mem.WriteU16(c.A0 + 20u, (ushort)c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 20u, c.V0);
					c.V0 = mem.ReadU32(c.A1 + 268u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 268u, c.V0);
					c.V0 = (uint)(short)mem.ReadU16(c.V0 + 16u);
					if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 16u, c.V0);
					bool busy = (int)c.V0 > 0;
					src = c.S0;
					c.V0 = src + 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)1, c.V0, src);
					if (busy)
					{
						attach = false;
						// The counted flag only records that S0+1 is already in V0, so the index
						// still advances exactly once per pass.
						counted = true;
					}
					else
					{
						mem.WriteU32(c.A1 + 268u, 0u);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 268u, 0u);
					}
				}
			}
			// The attach step runs for a null or just-cleared slot. A negative table entry leaves
			// the slot null. An entry e >= 0 points the slot at S3 + 100 + 24*e, computed as ((2e
			// + e) << 3) + 100, so e = 2 gives S3+148. The new overlay's +16 is then zeroed and
			// its +20 set to 1.
			if (attach)
			{
				c.V0 = (uint)(short)mem.ReadU16(c.S3 + 284u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 284u, c.V0);
				src = c.V0;
				c.V0 = src << 2;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
				lhs = c.A2;
				rhs = c.V0;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, lhs, rhs);
				lhs = c.V0;
				rhs = c.A3;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
				c.V1 = (uint)(sbyte)mem.ReadU8(c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
				bool noEntry = (int)c.V1 < 0;
				src = c.V1;
				c.V0 = src << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, src);
				if (!noEntry)
				{
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
					src = c.V0;
					c.V0 = src << 3;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, src);
					src = c.V0;
					c.V0 = src + 100u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)100, c.V0, src);
					lhs = c.S3;
					rhs = c.V0;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs);
					mem.WriteU32(c.A1 + 268u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 268u, c.V0);
					mem.WriteU16(c.V0 + 16u, (ushort)0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 16u, 0u);
					c.V0 = mem.ReadU32(c.A1 + 268u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 268u, c.V0);
					mem.WriteU16(c.V0 + 20u, (ushort)c.T0);
					if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.V0 + 20u, c.T0);
				}
			}
			if (!counted)
			{
				src = c.S0;
				c.V0 = src + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)1, c.V0, src);
			}
			c.S0 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
			src = c.V0;
			c.V0 = src << 16;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, src);
			src = c.V0;
			c.V0 = (uint)((int)src >> 16);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, src);
			src = c.V0;
			// The loop leaves once the sign-extended index reaches 4, so it runs exactly for slots
			// 0, 1, 2 and 3.
			c.V0 = (int)src < 4 ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)4, c.V0, src);
			if (c.V0 == 0u)
			{
				break;
			}
			src = c.S0;
			c.V0 = src << 16;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, src);
		}
		src = c.S0;
		c.V0 = src << 16;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, src);

		// Draw overlay slots 1..3.
		c.S0 = 1u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
		src = c.S0;
		c.V0 = src << 16;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, src);
		while (true)
		{
			RecompOne.Runtime.Interrupts.Poll(c, m);
			src = c.V0;
			c.V0 = (uint)((int)src >> 14);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, src);
			lhs = c.S3;
			rhs = c.V0;
			c.V0 = lhs + rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs);
			c.A1 = mem.ReadU32(c.V0 + 268u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 268u, c.A1);
			c.A0 = c.S3;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
			c.RA = 2147733020u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			DrawOverlay__16tScreenCarSelectP8tOverlay(c, m);
			src = c.S0;
			c.V0 = src + 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)1, c.V0, src);
			c.S0 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
			src = c.V0;
			c.V0 = src << 16;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, src);
			src = c.V0;
			c.V0 = (uint)((int)src >> 16);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, src);
			src = c.V0;
			c.V0 = (int)src < 4 ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)4, c.V0, src);
			if (c.V0 == 0u)
			{
				break;
			}
			src = c.S0;
			c.V0 = src << 16;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, src);
		}
		src = c.S0;
		c.V0 = src << 16;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, src);
		c.V0 = uint.MaxValue;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		// When the first virtual call returned 0, the buffer's first byte at SP+48 is set to 0xFF
		// before the buffer is handed to the second call.
		if (c.S5 == 0u)
		{
			mem.WriteU8(c.SP + 48u, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 48u, c.V0);
		}

		// Second virtual call through the vtable.
		c.V0 = mem.ReadU32(c.S3 + 96u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 96u, c.V0);
		src = c.SP;
		c.A1 = src + 48u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)48, c.A1, src);
		c.A0 = (uint)(short)mem.ReadU16(c.V0 + 96u);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 96u, c.A0);
		c.V0 = mem.ReadU32(c.V0 + 100u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 100u, c.V0);
		lhs = c.S3;
		rhs = c.A0;
		c.A0 = lhs + rhs;
		if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 4, c.A0, lhs, rhs);
		c.RA = 2147733088u;
		RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);

		// Brightness.
		c.V0 = 2147811328u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.V0 = mem.ReadU32(c.V0 + 6568u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6568u, c.V0);
		c.V1 = 2147811328u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		c.V0 = mem.ReadU8(c.V0 + 556u);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		src = c.V1;
		c.V1 = src + 12024u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)12024, c.V1, src);
		src = c.V0;
		c.V0 = src << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
		lhs = c.V0;
		rhs = c.V1;
		c.V0 = lhs + rhs;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
		c.V0 = mem.ReadU32(c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
		c.V0 = mem.ReadU32(c.V0 + 2264u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2264u, c.V0);
		bool resetBrightness = c.V0 != 0u;
		c.A0 = c.S3;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
		if (resetBrightness)
		{
			c.A1 = 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
			c.A2 = c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
			c.RA = 2147733152u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			SetBrightness__16tScreenCarSelectss(c, m);
			src = c.S3;
			c.A0 = src + 772u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, (short)772, c.A0, src);
			c.RA = 2147733160u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80037050(c, m);
			// The word at 0x80140000-4212 is the tick count that every elapsed-time test in this
			// routine subtracts from. The stamp written to S3+892 here is what the final
			// brightness check measures against.
			c.V0 = 2148794368u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V0 = mem.ReadU32(c.V0 - 4212u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
			mem.WriteU32(c.S3 + 892u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 892u, c.V0);
		}
		// UpdateBrightness(this, 0) runs on every frame, whether or not the reset above happened.
		c.A0 = c.S3;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
		c.A1 = 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
		c.RA = 2147733188u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		UpdateBrightness__16tScreenCarSelects(c, m);

		// The mode is read unsigned and biased by -5, so the unsigned test passes only for modes 5
		// (0) and 6 (1). Mode 4 wraps to 0xFFFFFFFF and fails.
		c.V0 = mem.ReadU16(c.S3 + 284u);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 284u, c.V0);
		src = c.V0;
		c.V0 = src - 5u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-5), c.V0, src);
		src = c.V0;
		c.V0 = src < 2u ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, src);
		bool revealMode = c.V0 != 0u;
		c.V0 = 2148794368u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		if (!revealMode)
		{
			// Modes other than 5 and 6: video wall at a fixed pose.
			src = c.SP;
			// Fixed-pose call: A0 is the buffer, A1 = 314, A2 = 84, and A3 and SP+16 are constant
			// words. SP+20 is the byte at S3+884, SP+24 is 1, SP+28 is a counter and SP+32 is 0.
			// The global at 0x80050000+5960 is cleared here and set to 1 on the spline path.
			c.A0 = src + 48u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)48, c.A0, src);
			c.A1 = 314u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			c.A3 = 1082130432u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
			c.V0 = 2147811328u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			mem.WriteU32(c.V0 + 5960u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 5960u, 0u);
			// The word at S3+924 grows by 3 each frame in this branch and is passed as the eighth
			// argument at SP+28. The spline path passes its fifth output in that position.
			c.V0 = mem.ReadU32(c.S3 + 924u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 924u, c.V0);
			c.V1 = 3236954112u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			src = c.V0;
			c.V0 = src + 3u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3, c.V0, src);
			mem.WriteU32(c.S3 + 924u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 924u, c.V0);
			mem.WriteU32(c.SP + 16u, c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
			c.V1 = mem.ReadU8(c.S3 + 884u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.V0 = 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			mem.WriteU32(c.SP + 24u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
			mem.WriteU32(c.SP + 20u, c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20u, c.V1);
			c.V0 = mem.ReadU32(c.S3 + 924u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 924u, c.V0);
			c.A2 = 84u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
			mem.WriteU32(c.SP + 32u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32u, 0u);
			mem.WriteU32(c.SP + 28u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
			c.RA = 2147733288u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8003AC64(c, m);
			c.V0 = 2147811328u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		}
		else
		{
			// Modes 5 and 6: caption text fade, wipe, spline-driven video wall and speech cue.
			c.V0 = mem.ReadU32(c.V0 - 4212u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
			// Elapsed time is tick minus the stamp at S3+912. The five spline outputs at SP+280 to
			// SP+296 are zeroed first, and the caption starts only once T0 = elapsed - 256 is not
			// negative.
			c.V1 = mem.ReadU32(c.S3 + 912u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 912u, c.V1);
			mem.WriteU32(c.SP + 288u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 288u, 0u);
			mem.WriteU32(c.SP + 292u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 292u, 0u);
			mem.WriteU32(c.SP + 296u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 296u, 0u);
			mem.WriteU32(c.SP + 280u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 280u, 0u);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs - rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
			src = c.V0;
			c.T0 = src - 256u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)(-256), c.T0, src);
			mem.WriteU32(c.SP + 284u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 284u, 0u);
			if ((int)c.T0 >= 0)
			{
				// A negative signed byte at SP+241 skips the caption; the same byte later gates
				// and selects the speech cue.
				c.A0 = (uint)(sbyte)mem.ReadU8(c.SP + 241u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
				c.V0 = 1808400384u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				if ((int)c.A0 >= 0)
				{
					src = c.V0;
					c.V0 = src | 6899u;
					if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)6899, c.V0, src);
					// A1 = T0 >> 9 counts 512-tick steps. q is the high word of A1 times a
					// constant, shifted right by 3, minus T0's sign (always 0 here). V1 = A1 - 19q
					// + 997, with 19q built as ((q<<2)+q)<<2 - q. For elapsed 1500: T0 = 1244, A1
					// = 2, the high word is 0, q = 0, and V1 = 999.
					src = c.T0;
					c.A1 = (uint)((int)src >> 9);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 8, 9, c.A1, src);
					lhs = c.A1;
					rhs = c.V0;
					long product = (long)(int)lhs * (long)(int)rhs;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs, rhs, true);
					src = c.T0;
					c.V1 = (uint)((int)src >> 31);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 31, c.V1, src);
					c.S0 = 2147811328u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
					src = c.S0;
					c.S0 = src + 6992u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)6992, c.S0, src);
					c.T2 = c.HI;
					if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
					src = c.T2;
					c.V0 = (uint)((int)src >> 3);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 10, 3, c.V0, src);
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = lhs - rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
					src = c.V0;
					c.V1 = src << 2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, src);
					lhs = c.V1;
					rhs = c.V0;
					c.V1 = lhs + rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
					src = c.V1;
					c.V1 = src << 2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, src);
					lhs = c.V1;
					rhs = c.V0;
					c.V1 = lhs - rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
					lhs = c.A1;
					rhs = c.V1;
					c.V1 = lhs - rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 3, c.V1, lhs, rhs);
					src = c.V1;
					c.V1 = src + 997u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)997, c.V1, src);
					// Adds 19 times the byte at SP+241 to give the word id in S4, which is
					// sign-extended to 16 bits into A0. Continuing the example, byte 3 gives 999 +
					// 57 = 1056.
					src = c.A0;
					c.V0 = src << 2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, src);
					lhs = c.V0;
					rhs = c.A0;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
					src = c.V0;
					c.V0 = src << 2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
					lhs = c.V0;
					rhs = c.A0;
					c.V0 = lhs - rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
					lhs = c.V1;
					rhs = c.V0;
					c.S4 = lhs + rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Add(20, 3, 2, c.S4, lhs, rhs);
					src = c.S4;
					c.A0 = src << 16;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 20, 16, c.A0, src);
					src = c.A0;
					c.A0 = (uint)((int)src >> 16);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, src);
					src = c.A1;
					c.A1 = src << 9;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 9, c.A1, src);
					// S1 = T0 - (A1 << 9) is the position within the current 512-tick step, from 0
					// to 511; in the example, 1244 - 1024 = 220.
					lhs = c.T0;
					rhs = c.A1;
					c.S1 = lhs - rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 8, 5, c.S1, lhs, rhs);
					c.RA = 2147733452u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					// The flags result times 6 indexes 6-byte records at 0x80050000+6816. Each
					// record's byte +4 selects a colour word from the table at 0x80050000+6992
					// into S2.
					nfs4_nfs4.TextSys_WordFlags__Fi(c, m);
					c.A0 = 2147811328u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
					src = c.A0;
					c.A0 = src + 6816u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)6816, c.A0, src);
					src = c.V0;
					c.V1 = src << 1;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, src);
					lhs = c.V1;
					rhs = c.V0;
					c.V1 = lhs + rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
					src = c.V1;
					c.V1 = src << 1;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, src);
					lhs = c.V1;
					rhs = c.A0;
					c.V1 = lhs + rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
					c.V0 = mem.ReadU8(c.V1 + 4u);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
					src = c.V0;
					c.V0 = src << 2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
					lhs = c.V0;
					rhs = c.S0;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
					c.S2 = mem.ReadU32(c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V0, c.S2);
					src = c.S1;
					c.V0 = src < 128u ? 1u : 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 17, (ushort)128, c.V0, src);
					// For S1 below 128, the colour goes through CalcFadeVal(colour, 128 - S1). For
					// S1 above 384, it uses S1 - 384. Between those, the colour is used unchanged.
					// For example, S1 = 100 gives 28, S1 = 450 gives 66, and S1 = 220 skips the
					// fade. S1 = 384 gives 512 - 384 = 128, which is not below 128, so it does not
					// fade.
					bool fadingIn = c.V0 != 0u;
					c.A0 = c.S2;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
					bool fade;
					if (fadingIn)
					{
						c.A1 = 128u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
						lhs = c.A1;
						rhs = c.S1;
						c.A1 = lhs - rhs;
						if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 17, c.A1, lhs, rhs);
						fade = true;
					}
					else
					{
						c.V0 = 512u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						lhs = c.V0;
						rhs = c.S1;
						c.V0 = lhs - rhs;
						if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 17, c.V0, lhs, rhs);
						src = c.V0;
						c.V0 = src < 128u ? 1u : 0u;
						if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)128, c.V0, src);
						fade = c.V0 != 0u;
						src = c.S1;
						c.A1 = src - 384u;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, (short)(-384), c.A1, src);
					}
					if (fade)
					{
						c.RA = 2147733548u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						CalcFadeVal__Fii(c, m);
						c.S2 = c.V0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
					}
					// The same word id is passed to TextSys_Word for the text pointer (kept in S0)
					// and to func_800B9F58 and func_800B9F78. Those two results are sign-extended
					// to halfwords into A1 and A2. Then the render call gets A3 = colour and zeros
					// at SP+16 and SP+20.
					c.A0 = c.S4;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
					c.RA = 2147733560u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					nfs4_nfs4.TextSys_Word__Fi(c, m);
					c.A0 = c.S4;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
					c.S0 = c.V0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
					c.RA = 2147733572u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					nfs4_nfs4.func_800B9F58(c, m);
					c.A0 = c.S4;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
					src = c.V0;
					c.S1 = src << 16;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 2, 16, c.S1, src);
					src = c.S1;
					c.S1 = (uint)((int)src >> 16);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 16, c.S1, src);
					c.RA = 2147733588u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					nfs4_nfs4.func_800B9F78(c, m);
					c.A0 = c.S0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
					c.A1 = c.S1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
					src = c.V0;
					c.V0 = src << 16;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, src);
					src = c.V0;
					c.A2 = (uint)((int)src >> 16);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, src);
					c.A3 = c.S2;
					if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
					mem.WriteU32(c.SP + 16u, 0u);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
					mem.WriteU32(c.SP + 20u, 0u);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
					c.RA = 2147733620u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					FETextRender_FullTextRGB__FPcssics(c, m);
				}
			}

			// Wipe shape.
			c.V0 = 5570560u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			src = c.V0;
			c.V0 = src | 7680u;
			if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)7680, c.V0, src);
			mem.WriteU32(c.SP + 260u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 260u, c.V0);
			c.V0 = mem.ReadU32(c.S3 + 40u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 40u, c.V0);
			mem.WriteU32(c.SP + 276u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 276u, c.V0);
			c.V0 = 2148794368u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V0 = mem.ReadU32(c.V0 - 4212u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
			c.V1 = mem.ReadU32(c.S3 + 912u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 912u, c.V1);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs - rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
			// T1 ramps down with elapsed time: it is 128 up to 128 ticks, 256 - elapsed between
			// 128 and 256 ticks, and 0 from 256 ticks on. For example, elapsed 200 gives T0 = 72
			// and T1 = 56.
			src = c.V0;
			c.T0 = src - 128u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)(-128), c.T0, src);
			c.T1 = 128u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
			if ((int)c.T0 > 0)
			{
				lhs = c.T0;
				rhs = c.T1;
				c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 9, c.V0, lhs, rhs);
				bool partial = c.V0 != 0u;
				lhs = c.T1;
				rhs = c.T0;
				c.T1 = lhs - rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 8, c.T1, lhs, rhs);
				if (!partial)
				{
					c.T1 = 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
				}
			}
			// The wipe is drawn only when bit 0 of the halfword at S3+58 is set and T1 < 128, that
			// is after 128 ticks. The call is DrawShapeExtended(10, 512, 0, 0, T1, 0, &shape).
			c.V0 = mem.ReadU16(c.S3 + 58u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 58u, c.V0);
			src = c.V0;
			c.V0 = src & 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, src);
			bool wipeEnabled = c.V0 != 0u;
			src = c.T1;
			c.V0 = (int)src < 128 ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, (short)128, c.V0, src);
			if (wipeEnabled)
			{
				bool wipeVisible = c.V0 != 0u;
				c.A0 = 10u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				if (wipeVisible)
				{
					c.A1 = 512u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
					c.A2 = 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
					c.A3 = c.A2;
					if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
					src = c.SP;
					c.V0 = src + 256u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)256, c.V0, src);
					mem.WriteU32(c.SP + 16u, c.T1);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 16u, c.T1);
					mem.WriteU32(c.SP + 20u, 0u);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
					mem.WriteU32(c.SP + 24u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
					c.RA = 2147733752u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
				}
			}

			// Spline step: advance in 600-tick steps, wrapping the key index within 0..6.
			c.V0 = 2148794368u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V1 = mem.ReadU32(c.V0 - 4212u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212u, c.V1);
			c.V0 = mem.ReadU32(c.S3 + 908u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 908u, c.V0);
			lhs = c.V1;
			rhs = c.V0;
			c.T0 = lhs - rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 3, 2, c.T0, lhs, rhs);
			// Each pass moves the stamp at S3+908 600 ticks later and raises the key at S3+920 by
			// one. A key reaching 7 is stored as old - 4, which is 2. For example, T0 = 1300 with
			// key 5 gives key 6 and T0 = 700, then key 2 and T0 = 100, then the loop stops.
			while (true)
			{
				RecompOne.Runtime.Interrupts.Poll(c, m);
				src = c.T0;
				// The test is below 601, so T0 leaves the loop in the range up to 600 inclusive,
				// and exactly 600 does not step.
				c.V0 = (int)src < 601 ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, (short)601, c.V0, src);
				bool caughtUp = c.V0 != 0u;
				// V1 is loaded with the base 0x80050000 before the exit test, so it still holds it
				// after the loop for the key offsets below.
				c.V1 = 2147811328u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				if (caughtUp)
				{
					break;
				}
				c.V0 = mem.ReadU32(c.S3 + 908u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 908u, c.V0);
				c.V1 = mem.ReadU32(c.S3 + 920u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 920u, c.V1);
				src = c.V0;
				c.V0 = src + 600u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)600, c.V0, src);
				mem.WriteU32(c.S3 + 908u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 908u, c.V0);
				src = c.V1;
				c.V0 = src + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, src);
				mem.WriteU32(c.S3 + 920u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 920u, c.V0);
				src = c.V0;
				c.V0 = (int)src < 7 ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)7, c.V0, src);
				bool inRange = c.V0 != 0u;
				src = c.T0;
				c.T0 = src - 600u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(-600), c.T0, src);
				if (!inRange)
				{
					src = c.V1;
					c.V0 = src - 4u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-4), c.V0, src);
					mem.WriteU32(c.S3 + 920u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 920u, c.V0);
				}
			}

			// Four spline keys and their wrap offsets.
			c.A1 = mem.ReadU16(c.S3 + 920u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S3 + 920u, c.A1);
			src = c.V1;
			c.A0 = src + 12456u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)12456, c.A0, src);
			src = c.A1;
			c.V0 = src << 16;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, src);
			src = c.V0;
			c.V0 = (uint)((int)src >> 16);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, src);
			src = c.V0;
			c.V0 = (int)src < 7 ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)7, c.V0, src);
			bool firstInRange = c.V0 != 0u;
			mem.WriteU32(c.V1 + 12456u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 12456u, 0u);
			if (!firstInRange)
			{
				src = c.A1;
				c.A1 = src - 5u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-5), c.A1, src);
				c.V0 = 67108864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				mem.WriteU32(c.V1 + 12456u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12456u, c.V0);
			}

			// Each following key is the previous one plus 1. A key reaching 7 becomes previous -
			// 4, which is 2, and its offset word is the previous offset plus 1<<26; otherwise it
			// copies the previous offset. For key 6: k0 = 6 with offset 0, then k1 = 2, k2 = 3 and
			// k3 = 4, each with offset 1<<26.
			src = c.A1;
			c.V0 = src + 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)1, c.V0, src);
			c.A2 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
			src = c.V0;
			c.V0 = src << 16;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, src);
			src = c.V0;
			c.V0 = (uint)((int)src >> 16);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, src);
			c.V1 = mem.ReadU32(c.V1 + 12456u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12456u, c.V1);
			src = c.V0;
			c.V0 = (int)src < 7 ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)7, c.V0, src);
			bool secondInRange = c.V0 != 0u;
			mem.WriteU32(c.A0 + 4u, c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 4u, c.V1);
			if (!secondInRange)
			{
				src = c.A1;
				c.A2 = src - 4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, (short)(-4), c.A2, src);
				c.V0 = 67108864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				lhs = c.V1;
				rhs = c.V0;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
				mem.WriteU32(c.A0 + 4u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4u, c.V0);
			}

			src = c.A2;
			c.V0 = src + 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)1, c.V0, src);
			c.A3 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
			src = c.V0;
			c.V0 = src << 16;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, src);
			src = c.V0;
			c.V0 = (uint)((int)src >> 16);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, src);
			c.V1 = mem.ReadU32(c.A0 + 4u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
			src = c.V0;
			c.V0 = (int)src < 7 ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)7, c.V0, src);
			bool thirdInRange = c.V0 != 0u;
			mem.WriteU32(c.A0 + 8u, c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 8u, c.V1);
			if (!thirdInRange)
			{
				src = c.A2;
				c.A3 = src - 4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 6, (short)(-4), c.A3, src);
				c.V0 = 67108864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				lhs = c.V1;
				rhs = c.V0;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
				mem.WriteU32(c.A0 + 8u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
			}

			src = c.A3;
			c.V0 = src + 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)1, c.V0, src);
			c.T1 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(9, 2, c.T1);
			src = c.V0;
			c.V0 = src << 16;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, src);
			src = c.V0;
			c.V0 = (uint)((int)src >> 16);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, src);
			c.V1 = mem.ReadU32(c.A0 + 8u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8u, c.V1);
			src = c.V0;
			c.V0 = (int)src < 7 ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)7, c.V0, src);
			bool fourthInRange = c.V0 != 0u;
			mem.WriteU32(c.A0 + 12u, c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 12u, c.V1);
			if (!fourthInRange)
			{
				src = c.A3;
				c.T1 = src - 4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 7, (short)(-4), c.T1, src);
				c.V0 = 67108864u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				lhs = c.V1;
				rhs = c.V0;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
				mem.WriteU32(c.A0 + 12u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12u, c.V0);
			}

			// CalcSplinePosition(self, k0, k1, k2, k3, time, &x, &y, &z, &w, &v).
			c.A0 = c.S3;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
			src = c.A1;
			c.A1 = src << 16;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, src);
			src = c.A1;
			c.A1 = (uint)((int)src >> 16);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, src);
			src = c.A2;
			c.A2 = src << 16;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, src);
			src = c.A2;
			c.A2 = (uint)((int)src >> 16);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, src);
			src = c.A3;
			c.A3 = src << 16;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, src);
			src = c.A3;
			c.A3 = (uint)((int)src >> 16);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, src);
			src = c.T1;
			c.V0 = src << 16;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, src);
			src = c.V0;
			c.V0 = (uint)((int)src >> 16);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, src);
			mem.WriteU32(c.SP + 16u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
			src = c.SP;
			c.V0 = src + 280u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)280, c.V0, src);
			mem.WriteU32(c.SP + 24u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
			src = c.SP;
			c.V0 = src + 284u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)284, c.V0, src);
			mem.WriteU32(c.SP + 28u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
			src = c.SP;
			c.V0 = src + 288u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)288, c.V0, src);
			mem.WriteU32(c.SP + 32u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
			src = c.SP;
			c.V0 = src + 292u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)292, c.V0, src);
			mem.WriteU32(c.SP + 36u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36u, c.V0);
			src = c.SP;
			c.V0 = src + 296u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)296, c.V0, src);
			mem.WriteU32(c.SP + 20u, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20u, c.T0);
			mem.WriteU32(c.SP + 40u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
			c.RA = 2147734104u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CalcSplinePosition__16tScreenCarSelectiiiiUlRiN46(c, m);

			// Scale the spline result to floats and place the video wall.
			c.V0 = 2147811328u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// The global at 0x80050000+5960 becomes 1 on this path. The outputs at SP+280 and
			// SP+284 are each converted to float and multiplied by the constant kept in
			// callee-saved S0, through the soft-float helpers. The products become A3 and the
			// SP+16 argument.
			c.A0 = mem.ReadU32(c.SP + 280u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 280u, c.A0);
			c.S2 = 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
			mem.WriteU32(c.V0 + 5960u, c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0 + 5960u, c.S2);
			c.RA = 2147734124u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			nfs4_nfs4.__floatsisf(c, m);
			c.S0 = 931135488u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
			c.A0 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
			c.A1 = c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
			c.RA = 2147734140u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			nfs4_nfs4.__mulsf3(c, m);
			c.A0 = mem.ReadU32(c.SP + 284u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 284u, c.A0);
			c.S1 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
			c.RA = 2147734152u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			nfs4_nfs4.__floatsisf(c, m);
			c.A0 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
			c.A1 = c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
			c.RA = 2147734164u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			nfs4_nfs4.__mulsf3(c, m);
			// The low halfwords of the outputs at SP+288 and SP+292 take the places of the fixed
			// 314 and 84. The output at SP+296 goes where the fixed pose passes its per-frame
			// counter.
			c.A1 = (uint)(short)mem.ReadU16(c.SP + 288u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 288u, c.A1);
			c.A2 = (uint)(short)mem.ReadU16(c.SP + 292u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 292u, c.A2);
			mem.WriteU32(c.SP + 16u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
			c.V0 = mem.ReadU8(c.S3 + 884u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			src = c.SP;
			c.A0 = src + 48u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)48, c.A0, src);
			mem.WriteU32(c.SP + 24u, c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
			mem.WriteU32(c.SP + 20u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
			c.V0 = mem.ReadU32(c.SP + 296u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 296u, c.V0);
			c.A3 = c.S1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
			mem.WriteU32(c.SP + 32u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32u, 0u);
			mem.WriteU32(c.SP + 28u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
			c.RA = 2147734212u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8003AC64(c, m);

			// One-time speech cue once the reveal has run for more than 640 ticks.
			c.V0 = 2147811328u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// The speech cue needs a nonzero S5 and measures with gettick rather than the tick
			// global. The unsigned compare treats an elapsed 640 as too early and 641 as due.
			if (c.S5 != 0u)
			{
				c.RA = 2147734228u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				nfs4_nfs4.gettick(c, m);
				c.V1 = mem.ReadU32(c.S3 + 912u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 912u, c.V1);
				lhs = c.V0;
				rhs = c.V1;
				c.V0 = lhs - rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
				src = c.V0;
				c.V0 = src < 641u ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)641, c.V0, src);
				bool tooEarly = c.V0 != 0u;
				c.V0 = 2147811328u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				if (!tooEarly)
				{
					c.V0 = mem.ReadU32(c.S3 + 916u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 916u, c.V0);
					bool alreadySpoken = c.V0 != 0u;
					c.V0 = 2147811328u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					if (!alreadySpoken)
					{
						c.V0 = (uint)(sbyte)mem.ReadU8(c.SP + 241u);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						bool noSpeech = (int)c.V0 < 0;
						c.V0 = 2147811328u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						if (!noSpeech)
						{
							// S3+916 is set to 1 before the speech starts, so the cue plays at
							// most once while that word stays nonzero. The speech id is the signed
							// byte at SP+241, with A0 = 0.
							mem.WriteU32(c.S3 + 916u, c.S2);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S3 + 916u, c.S2);
							c.A1 = (uint)(sbyte)mem.ReadU8(c.SP + 241u);
							if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
							c.A0 = 0u;
							if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
							c.RA = 2147734300u;
							if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							FeAudio_AsyncPlaySpeech__Fii(c, m);
							c.V0 = 2147811328u;
							if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						}
					}
				}
			}
		}

		// Turn the video wall back on once the brightness settled for more than 128 ticks.
		c.V0 = mem.ReadU32(c.V0 + 12024u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12024u, c.V0);
		c.V0 = mem.ReadU32(c.V0 + 2264u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 2264u, c.V0);
		if (c.V0 == 0u)
		{
			// The wall is turned back on only when the word at +2264 is zero and the halfwords at
			// S3+884 and S3+888 are both zero. The tick minus the S3+892 stamp must also be at
			// least 129. A stamp of 1000 passes at tick 1129 but not at 1128.
			c.V1 = (uint)(short)mem.ReadU16(c.S3 + 884u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 884u, c.V1);
			c.V0 = (uint)(short)mem.ReadU16(c.S3 + 888u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 888u, c.V0);
			if (c.V1 == c.V0)
			{
				bool brightnessSet = c.V1 != 0u;
				c.V0 = 2148794368u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				if (!brightnessSet)
				{
					c.V0 = mem.ReadU32(c.V0 - 4212u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
					c.V1 = mem.ReadU32(c.S3 + 892u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 892u, c.V1);
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = lhs - rhs;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
					src = c.V0;
					c.V0 = (int)src < 129 ? 1u : 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)129, c.V0, src);
					if (c.V0 == 0u)
					{
						// The buffer byte at SP+55 picks the level: 32 when it is zero, 128
						// otherwise. SetBrightness(this, level, 0) then precedes TurnOn on S3+772,
						// the same object func_80037050 received when brightness was reset.
						c.V0 = mem.ReadU8(c.SP + 55u);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						bool dimmed = c.V0 == 0u;
						c.A1 = 32u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
						if (!dimmed)
						{
							c.A1 = 128u;
							if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
						}
						c.A0 = c.S3;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
						c.A2 = 0u;
						if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
						c.RA = 2147734416u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						SetBrightness__16tScreenCarSelectss(c, m);
						src = c.S3;
						c.A0 = src + 772u;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, (short)772, c.A0, src);
						c.RA = 2147734424u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						TurnOn__10tVideoWall(c, m);
					}
				}
			}
		}

		// Epilogue: restore callee-saved registers and release the frame.
		c.RA = mem.ReadU32(c.SP + 328u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 328u, c.RA);
		c.S5 = mem.ReadU32(c.SP + 324u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 324u, c.S5);
		c.S4 = mem.ReadU32(c.SP + 320u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 320u, c.S4);
		c.S3 = mem.ReadU32(c.SP + 316u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 316u, c.S3);
		c.S2 = mem.ReadU32(c.SP + 312u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 312u, c.S2);
		c.S1 = mem.ReadU32(c.SP + 308u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 308u, c.S1);
		c.S0 = mem.ReadU32(c.SP + 304u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 304u, c.S0);
		src = c.SP;
		c.SP = src + 336u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)336, c.SP, src);
	}
}
