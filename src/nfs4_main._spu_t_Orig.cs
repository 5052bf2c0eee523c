/*
 * Runs a four-mode command routine on a shared CPU context and memory. The first argument picks
 * the mode, and the result is left in V0: 0 on success, or 4294967294 when a status wait gives up.
 * Modes 0 and 1 wait until the 16-bit value at offset 422 of a pointed-to block equals a value
 * kept at base+27520, store a flag at base+27576, and set bits at offset 426. Mode 2 computes that
 * awaited value from the second argument. Mode 3 reads the flag back, waits for matching bits,
 * calls one of two helpers, then writes a block count and control words through stored pointers.
 */
namespace Recompiled;

public static partial class nfs4_main
{
	/// <summary>
	/// Arguments arrive in c.A0 to c.A3 and the result leaves in c.V0. c.SP, c.S0 and c.RA are
	/// restored on every exit path, including timeouts, because each timeout leaves its switch case
	/// and falls into the shared epilogue. NoInlining keeps this a distinct call frame at runtime.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void _spu_t_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
	{
		// The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
		// here, before any state changes.
		RecompOne.Runtime.Memory.PSMemory memory = (RecompOne.Runtime.Memory.PSMemory)m;
		// Spilling A0..A3 to the words at SP..SP+12 lays the arguments out contiguously, so modes
		// 2 and 3 can later load the second and third arguments through SP+28 and S0. Each Pgxp
		// call beside a step passes the same register index (4 for A0, 5 for A1, and so on),
		// address and value, and runs only while CpuTracking is set.
		memory.WriteU32(c.SP, c.A0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
		{
			RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.SP, c.A0);
		}
		memory.WriteU32(c.SP + 4u, c.A1);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
		{
			RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.SP + 4u, c.A1);
		}
		memory.WriteU32(c.SP + 8u, c.A2);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
		{
			RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.SP + 8u, c.A2);
		}
		memory.WriteU32(c.SP + 12u, c.A3);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
		{
			RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.SP + 12u, c.A3);
		}
		uint oldSp = c.SP;
		// A 24-byte frame holds S0 at SP+16 and RA at SP+20. SP+24 and SP+28 then address the
		// caller's spilled A0 and A1, at the old SP and old SP+4.
		c.SP -= 24u;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
		{
			RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
		}
		memory.WriteU32(c.SP + 16u, c.S0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
		{
			RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
		}
		uint frameSp = c.SP;
		// S0 becomes old SP+4, the spilled second argument, and mode 3 later advances it by 4.
		// Example: an old SP of 1000 gives a new SP of 976 and an S0 of 1004. After +4, S0-4 is
		// 1004 (the A1 slot) and S0 is 1008 (the A2 slot).
		c.S0 = c.SP + 28u;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
		{
			RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, 28, c.S0, frameSp);
		}
		// A2 holds the constant 1 for three uses: the dispatch compare, the flag value stored in
		// mode 0, and the flag compare in mode 3.
		c.A2 = 1u;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
		{
			RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
		}
		memory.WriteU32(c.SP + 20u, c.RA);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
		{
			RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20u, c.RA);
		}
		// SP+24 equals the old SP, so this rewrites the same word as the first spill.
		memory.WriteU32(c.SP + 24u, c.A0);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
		{
			RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.SP + 24u, c.A0);
		}
		// action picks the switch case; -1 runs no case, and V0 is then left at 0 by the branches
		// below. Under the signed compares, 1 gives 1, 0 gives 0, 2 gives 2 and 3 gives 3, while
		// negative values and values of 4 and above stay -1.
		int action = -1;
		if (c.A0 == c.A2)
		{
			action = 1;
		}
		else
		{
			uint mode = c.A0;
			// The test is signed, so a first argument such as 4294967295 reads as -1 and takes
			// this branch rather than the branch for 2 and 3.
			c.V0 = (uint)(((int)c.A0 < 2) ? 1 : 0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
			{
				RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, 2, c.V0, mode);
			}
			if (c.V0 != 0)
			{
				c.V0 = 2u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
				}
				// The 2 just written is overwritten, so 0 and negative arguments both leave V0 at
				// 0.
				c.V0 = 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
				}
				if (c.A0 == 0)
				{
					action = 0;
				}
			}
			else
			{
				c.V0 = 2u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
				}
				// The comparison is captured before V0 is reused for the constant 3, because the
				// next test needs V0 = 3 while this one needed V0 = 2.
				bool isAddress = c.A0 == c.V0;
				c.V0 = 3u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
				}
				if (isAddress)
				{
					action = 2;
				}
				else
				{
					bool isTransfer = c.A0 == c.V0;
					// Zeroing V0 here gives the default return of 0 for arguments of 4 and above.
					c.V0 = 0u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
					}
					if (isTransfer)
					{
						action = 3;
					}
				}
			}
		}
		switch (action)
		{
			case 1:
			{
				// Offsets from this fixed base address shared words. Words 27496, 27500, 27504 and
				// 27508 are dereferenced as pointers, 27520 holds the awaited 16-bit value and
				// 27536 a shift count. 27576 is the flag, and 27580 and 27584 hold mode 3's stored
				// second argument and block count.
				c.A1 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
				}
				c.A1 = memory.ReadU32(c.A1 + 27496u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1 + 27496u, c.A1);
				}
				c.A0 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
				}
				// A0 is the target value that mode 2 stored at base+27520. V0 is the current value
				// at offset 422 of the block A1 points to.
				c.A0 = memory.ReadU16(c.A0 + 27520u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.A0 + 27520u, c.A0);
				}
				c.V0 = memory.ReadU16(c.A1 + 422u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A1 + 422u, c.V0);
				}
				c.At = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
				}
				// The flag ends at 0 after this mode and at 1 after mode 0. Mode 3 reads it to
				// choose the expected status bits, the helper and the final control word.
				memory.WriteU32(c.At + 27576u, 0u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.At + 27576u, 0u);
				}
				// V1 is the poll counter, and the whole wait is skipped when the value already
				// matches.
				c.V1 = 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1);
				}
				if (c.V0 != c.A0)
				{
					uint startCount = c.V1;
					// The counter starts at 1 and the limit test fails once it reaches 3841. At
					// most 3840 reads of offset 422 happen before the routine gives up.
					c.V1++;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, startCount);
					}
					bool timedOut = false;
					while (true)
					{
						// Interrupts are polled once per pass, before the limit check and the
						// read.
						RecompOne.Runtime.Interrupts.Poll(c, m);
						uint count = c.V1;
						c.V0 = (uint)(((c.V1) < 3841u) ? 1 : 0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						{
							RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, 3841, c.V0, count);
						}
						if (c.V0 == 0)
						{
							// On timeout, 4294967294 (-2 as a signed 32-bit value) stays in V0.
							// The case is left before the bits at offset 426 are changed.
							c.V0 = 4294967294u;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							{
								RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
							}
							timedOut = true;
							break;
						}
						// On this path the value is overwritten at once by the read below.
						c.V0 = 4294967294u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						{
							RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
						}
						c.V0 = memory.ReadU16(c.A1 + 422u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						{
							RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A1 + 422u, c.V0);
						}
						if (c.V0 == c.A0)
						{
							break;
						}
						uint loopCount = c.V1;
						c.V1++;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						{
							RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, loopCount);
						}
					}
					if (timedOut)
					{
						break;
					}
					// V1 is reloaded below, so this final increment has no further effect.
					uint endCount = c.V1;
					c.V1++;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, endCount);
					}
				}
				c.V1 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				}
				// The block pointer is reloaded from base+27496 rather than reusing A1.
				c.V1 = memory.ReadU32(c.V1 + 27496u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 27496u, c.V1);
				}
				c.V0 = memory.ReadU16(c.V1 + 426u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 426u, c.V0);
				}
				uint acc = c.V0;
				// Masking with 65487 clears bits 16 and 32, and the OR then sets 32, so this mode
				// leaves the pair at exactly 32. Example: 49 becomes 1, then 33. Mode 3 waits for
				// this pattern when the flag is 0.
				c.V0 &= 65487;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 65487, c.V0, acc);
				}
				uint add = c.V0;
				c.V0 |= 32u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 32, c.V0, add);
				}
				// Only the low 16 bits are written back.
				memory.WriteU16(c.V1 + 426u, (ushort)c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 426u, c.V0);
				}
				// Success result.
				c.V0 = 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
				}
				break;
			}
			// Same wait as mode 1, but it stores flag 1 and sets both bits 16 and 32 at offset
			// 426, instead of forcing the pair to 32.
			case 0:
			{
				c.A1 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
				}
				c.A1 = memory.ReadU32(c.A1 + 27496u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1 + 27496u, c.A1);
				}
				c.A0 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
				}
				c.A0 = memory.ReadU16(c.A0 + 27520u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.A0 + 27520u, c.A0);
				}
				c.V0 = memory.ReadU16(c.A1 + 422u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A1 + 422u, c.V0);
				}
				c.At = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
				}
				// A2 still holds the 1 set at entry, so the flag becomes 1.
				memory.WriteU32(c.At + 27576u, c.A2);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.At + 27576u, c.A2);
				}
				c.V1 = 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1);
				}
				if (c.V0 != c.A0)
				{
					uint startCount = c.V1;
					c.V1++;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, startCount);
					}
					bool timedOut = false;
					while (true)
					{
						RecompOne.Runtime.Interrupts.Poll(c, m);
						uint count = c.V1;
						c.V0 = (uint)(((c.V1) < 3841u) ? 1 : 0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						{
							RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, 3841, c.V0, count);
						}
						if (c.V0 == 0)
						{
							c.V0 = 4294967294u;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							{
								RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
							}
							timedOut = true;
							break;
						}
						c.V0 = 4294967294u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						{
							RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
						}
						c.V0 = memory.ReadU16(c.A1 + 422u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						{
							RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A1 + 422u, c.V0);
						}
						if (c.V0 == c.A0)
						{
							break;
						}
						uint loopCount = c.V1;
						c.V1++;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						{
							RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, loopCount);
						}
					}
					if (timedOut)
					{
						break;
					}
					uint endCount = c.V1;
					c.V1++;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, endCount);
					}
				}
				c.V1 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				}
				c.V1 = memory.ReadU32(c.V1 + 27496u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 27496u, c.V1);
				}
				c.V0 = memory.ReadU16(c.V1 + 426u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 426u, c.V0);
				}
				uint control = c.V0;
				// OR with 48 sets bits 16 and 32 and keeps all others, so 1 becomes 49. Mode 3
				// expects 48 in those bits when the flag is 1.
				c.V0 |= 48u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 48, c.V0, control);
				}
				memory.WriteU16(c.V1 + 426u, (ushort)c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 426u, c.V0);
				}
				c.V0 = 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
				}
				break;
			}
			case 2:
			{
				// SP+28 is the spilled second argument.
				c.A0 = memory.ReadU32(c.SP + 28u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.SP + 28u, c.A0);
				}
				c.V0 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
				}
				c.V0 = memory.ReadU32(c.V0 + 27536u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 27536u, c.V0);
				}
				c.V1 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				}
				c.V1 = memory.ReadU32(c.V1 + 27496u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 27496u, c.V1);
				}
				uint thingB = c.V0;
				uint thingA = c.A0;
				// The shift count is masked to 0..31, so a stored 34 shifts by 2. Example: an
				// argument of 4096 with 2 stored at base+27536 gives 1024.
				c.V0 = thingA >> (int)((thingB) & 0x1F);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 4, (int)((thingB) & 0x1F), c.V0, thingA);
				}
				c.At = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
				}
				// The low 16 bits go both to base+27520 and to offset 422 of the block. A later
				// wait in mode 0 or 1 therefore finds the two equal at once, unless offset 422
				// changes in between.
				memory.WriteU16(c.At + 27520u, (ushort)c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.At + 27520u, c.V0);
				}
				memory.WriteU16(c.V1 + 422u, (ushort)c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 422u, c.V0);
				}
				c.V0 = 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
				}
				break;
			}
			case 3:
			{
				c.V0 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
				}
				c.V0 = memory.ReadU32(c.V0 + 27576u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 27576u, c.V0);
				}
				// Flag 1 (mode 0 ran last) expects both bits, 48; any other flag value expects 32.
				// On the flag-1 path, the 32 written first is replaced by 48.
				if (c.V0 != c.A2)
				{
					c.A0 = 32u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
					}
				}
				else
				{
					c.A0 = 32u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
					}
					c.A0 = 48u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
					}
				}
				c.A1 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
				}
				c.A1 = memory.ReadU32(c.A1 + 27496u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1 + 27496u, c.A1);
				}
				c.V1 = 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1);
				}
				c.V0 = memory.ReadU16(c.A1 + 426u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A1 + 426u, c.V0);
				}
				uint expected = c.A0;
				// Masking to 16 bits leaves 32 and 48 unchanged, matching the 16-bit width of the
				// status read.
				c.A0 &= 65535;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, 65535, c.A0, expected);
				}
				uint status = c.V0;
				c.V0 &= 48;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 48, c.V0, status);
				}
				// The counter is incremented before the match test, but the limit is still 3840
				// reads of offset 426 when the loop runs.
				uint startCount = c.V1;
				c.V1++;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, startCount);
				}
				if (c.V0 != c.A0)
				{
					bool timedOut = false;
					while (true)
					{
						RecompOne.Runtime.Interrupts.Poll(c, m);
						uint count = c.V1;
						c.V0 = (uint)(((c.V1) < 3841u) ? 1 : 0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						{
							RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, 3841, c.V0, count);
						}
						if (c.V0 == 0)
						{
							c.V0 = 4294967294u;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							{
								RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
							}
							timedOut = true;
							break;
						}
						c.V0 = 4294967294u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						{
							RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
						}
						c.V0 = memory.ReadU16(c.A1 + 426u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						{
							RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A1 + 426u, c.V0);
						}
						uint acc2 = c.V0;
						// Only bits 16 and 32 are compared; the other bits of the status word are
						// ignored.
						c.V0 &= 48u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						{
							RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 48, c.V0, acc2);
						}
						if (c.V0 == c.A0)
						{
							break;
						}
						uint loopCount = c.V1;
						c.V1++;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						{
							RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, loopCount);
						}
					}
					if (timedOut)
					{
						break;
					}
					uint endCount = c.V1;
					c.V1++;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, endCount);
					}
				}
				c.V1 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				}
				// The flag is read again after the wait. Here it picks the helper, and further
				// down the control word.
				c.V1 = memory.ReadU32(c.V1 + 27576u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 27576u, c.V1);
				}
				c.V0 = 1u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
				}
				if (c.V1 == c.V0)
				{
					// S0 moves from the second-argument slot to the third before either helper
					// runs. The code below reads through S0 after the call, so the helper must
					// leave S0 as set here.
					uint readArgs = c.S0;
					c.S0 += 4u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 4, c.S0, readArgs);
					}
					c.RA = 2149404376u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
					}
					func_801D5210(c, m);
					// A2 is set after the helper returns, so whatever the helper leaves in A2 has
					// no effect. 16777216 is the base of the final control word, and bits are ORed
					// onto it below.
					c.A2 = 16777216u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
					}
				}
				else
				{
					uint writeArgs = c.S0;
					c.S0 += 4u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 4, c.S0, writeArgs);
					}
					c.RA = 2149404392u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
					}
					func_801D51E8(c, m);
					c.A2 = 16777216u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
					}
				}
				// S0-4 is the second argument. It is saved at base+27580 and later written through
				// the pointer held at base+27500.
				c.A0 = memory.ReadU32(c.S0 - 4);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 - 4u, c.A0);
				}
				c.At = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
				}
				memory.WriteU32(c.At + 27580u, c.A0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.At + 27580u, c.A0);
				}
				// S0 is the third argument, which is divided by 64 and rounded up into a block
				// count. Examples: 200 gives 3 with remainder 8, so 4; 128 gives 2; 0 gives 0.
				c.A0 = memory.ReadU32(c.S0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0, c.A0);
				}
				c.A1 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
				}
				c.A1 = memory.ReadU32(c.A1 + 27500u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1 + 27500u, c.A1);
				}
				uint size = c.A0;
				c.V1 = c.A0 >> 6;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 4, 6, c.V1, size);
				}
				uint sizeForRemainder = c.A0;
				c.V0 = c.A0 & 0x3F;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, 63, c.V0, sizeForRemainder);
				}
				uint zero = 0u;
				uint remainder = c.V0;
				// The unsigned test 0 < remainder gives 1 exactly when the third argument is not a
				// multiple of 64.
				c.V0 = (uint)(((zero) < (remainder)) ? 1 : 0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 0, 2, c.V0, zero, remainder);
				}
				c.A0 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
				}
				// The second argument is re-read from base+27580 rather than kept in a register.
				c.A0 = memory.ReadU32(c.A0 + 27580u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 + 27580u, c.A0);
				}
				uint blocks = c.V1;
				uint extraBlock = c.V0;
				c.V1 = blocks + extraBlock;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, blocks, extraBlock);
				}
				c.At = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
				}
				memory.WriteU32(c.At + 27584u, c.V1);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.At + 27584u, c.V1);
				}
				// The second argument is written to the address stored at base+27500.
				memory.WriteU32(c.A1, c.A0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.A1, c.A0);
				}
				c.V0 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
				}
				c.V0 = memory.ReadU32(c.V0 + 27584u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 27584u, c.V0);
				}
				c.V1 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				}
				c.V1 = memory.ReadU32(c.V1 + 27504u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 27504u, c.V1);
				}
				uint blockCount = c.V0;
				// The control word is count << 16 | 16, so a count of 4 gives 262160. Counts of
				// 65536 and above lose their high bits in the shift.
				c.V0 = c.V0 << 16;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, blockCount);
				}
				uint blockControl = c.V0;
				c.V0 |= 16u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 16, c.V0, blockControl);
				}
				memory.WriteU32(c.V1, c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1, c.V0);
				}
				c.V1 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
				}
				c.V1 = memory.ReadU32(c.V1 + 27576u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 27576u, c.V1);
				}
				c.V0 = 1u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
				}
				// A flag other than 1 gives 16777216 | 513 = 16777729. For flag 1, that OR result
				// is discarded and A2 is rebuilt as 16777216 | 512 = 16777728. The two words
				// differ only in the value-1 bit.
				if (c.V1 != c.V0)
				{
					uint writeControl = c.A2;
					c.A2 |= 513u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Ori(6, 6, 513, c.A2, writeControl);
					}
				}
				else
				{
					uint baseControl = c.A2;
					c.A2 |= 513u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Ori(6, 6, 513, c.A2, baseControl);
					}
					c.A2 = 16777216u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
					}
					uint readControl = c.A2;
					c.A2 |= 512u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					{
						RecompOne.Runtime.Pgxp.PgxpCpu.Ori(6, 6, 512, c.A2, readControl);
					}
				}
				c.V0 = 2149384192u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
				}
				c.V0 = memory.ReadU32(c.V0 + 27508u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 27508u, c.V0);
				}
				// The final control word goes to the address held at base+27508, written after the
				// block-count word so that the count is already in place.
				memory.WriteU32(c.V0, c.A2);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.V0, c.A2);
				}
				c.V0 = 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				{
					RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
				}
				break;
			}
		}
		// Shared epilogue for every case, the default path and each timeout. It restores RA and S0
		// from the frame and pops the 24 bytes, leaving V0 as set above.
		c.RA = memory.ReadU32(c.SP + 20u);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
		{
			RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20u, c.RA);
		}
		c.S0 = memory.ReadU32(c.SP + 16u);
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
		{
			RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
		}
		uint frameEndSp = c.SP;
		c.SP += 24u;
		if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
		{
			RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, frameEndSp);
		}
	}
}
