/*
 * Fills in road-geometry fields of the object record whose address arrives in A0, but only when
 * the byte at offset 145 is non-zero. The byte at offset 144 picks the mode. At 2 or above, a
 * position and three vectors are copied from a 32-byte entry of a global table, chosen by the
 * signed halfword index at offset 8. Below 2, the position is a four-sample average, and two
 * vectors come from helper calls with their cross product as the third. Last, intatan gets the
 * step from the current entry to the next (wrapping), and its result is stored at offset 376.
 */
namespace Recompiled
{
	public static partial class nfs4_nfs4
	{
		/// <summary>
		/// All inputs and outputs go through cpuContext registers and memory. The caller puts the
		/// object address in A0. Nothing is returned in V0 that callers can rely on, since V0 ends
		/// holding whatever the last step left there.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Newton_UpdateRoadGeometry__FP13BO_tNewtonObj_Orig(RecompOne.Runtime.Context.CpuContext cpuContext, RecompOne.Runtime.Memory.IMemory memory)
		{
			// The cast requires the memory passed in to be a PSMemory. If it is not, the cast
			// throws InvalidCastException before any register or memory is touched.
			var mem = (RecompOne.Runtime.Memory.PSMemory)memory;
			// at, LO and HI hold operand copies taken before each operation so the tracking calls
			// receive the pre-operation values. Here LO and HI carry addends and subtrahends, not
			// multiply results.
			uint at = default;
			uint LO = default;
			uint HI = default;
			// Opens a 72-byte stack frame. Offsets 16..24 are scratch for the averaging loop, and
			// 32..68 hold the saved registers. oldSp is kept only so the tracking call can see the
			// value before the change.
			uint oldSp = cpuContext.SP;
			cpuContext.SP = cpuContext.SP - 72u;
			// Each CpuTracking block reports the operation just performed to PgxpCpu, using MIPS
			// register numbers (29 stack pointer, 31 return address, 30 FP, 16..23 S0..S7). Keep
			// every such block paired with, and directly after, the operation it mirrors.
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-72), cpuContext.SP, oldSp);
			// S6 is saved before it is overwritten because the body keeps the object pointer in
			// it. S0..S7, FP and RA are all reused across helper calls, so each one is spilled
			// here and reloaded in the epilogue.
			mem.WriteU32(cpuContext.SP + 56u, cpuContext.S6);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, cpuContext.SP + 56u, cpuContext.S6);
			// S6 holds the object pointer for the whole body, because A0 is later reused as a loop
			// cursor, a call argument and an intatan argument.
			cpuContext.S6 = cpuContext.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 4, cpuContext.S6);
			// RA must be spilled because every helper call below overwrites it; the reload at the
			// end restores the caller's value.
			mem.WriteU32(cpuContext.SP + 68u, cpuContext.RA);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, cpuContext.SP + 68u, cpuContext.RA);
			mem.WriteU32(cpuContext.SP + 64u, cpuContext.FP);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, cpuContext.SP + 64u, cpuContext.FP);
			mem.WriteU32(cpuContext.SP + 60u, cpuContext.S7);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, cpuContext.SP + 60u, cpuContext.S7);
			mem.WriteU32(cpuContext.SP + 52u, cpuContext.S5);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, cpuContext.SP + 52u, cpuContext.S5);
			mem.WriteU32(cpuContext.SP + 48u, cpuContext.S4);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, cpuContext.SP + 48u, cpuContext.S4);
			mem.WriteU32(cpuContext.SP + 44u, cpuContext.S3);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, cpuContext.SP + 44u, cpuContext.S3);
			mem.WriteU32(cpuContext.SP + 40u, cpuContext.S2);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, cpuContext.SP + 40u, cpuContext.S2);
			mem.WriteU32(cpuContext.SP + 36u, cpuContext.S1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, cpuContext.SP + 36u, cpuContext.S1);
			mem.WriteU32(cpuContext.SP + 32u, cpuContext.S0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, cpuContext.SP + 32u, cpuContext.S0);
			// The byte at offset 145 gates all work. When it is zero, control falls straight to
			// the epilogue and the object is left unchanged.
			cpuContext.V0 = mem.ReadU8(cpuContext.S6 + 145u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
			if (cpuContext.V0 != 0U)
			{
				// The byte at offset 144 is the mode. It is only compared against 2, so any value
				// of 2 or more takes the table-copy path.
				cpuContext.V0 = mem.ReadU8(cpuContext.S6 + 144u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
				// FP receives the halfword at offset 8, sign-extended, and is used as the table
				// index everywhere below. It lives in FP because that register survives the helper
				// calls.
				cpuContext.FP = (uint)(short)mem.ReadU16(cpuContext.S6 + 8u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Lh(30, cpuContext.S6 + 8u, cpuContext.FP);
				at = cpuContext.V0;
				// A2 is 1 for mode 0 or 1 and 0 otherwise. Neither branch below writes A2, so the
				// second mode test at the vector step sees the same answer.
				cpuContext.A2 = (cpuContext.V0 < 2U) ? 1U : 0U;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(6, 2, (ushort)2, cpuContext.A2, at);
				// Mode 2 or above: the position triple at 360..368 is copied in one go instead of
				// averaged.
				if (cpuContext.A2 == 0U)
				{
					cpuContext.A1 = 0U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, cpuContext.A1);
					// The word at offset 128 chooses the source. Zero means the global table
					// entry; non-zero means the object's own words at 16..24.
					cpuContext.V0 = mem.ReadU32(cpuContext.S6 + 128u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, cpuContext.S6 + 128u, cpuContext.V0);
					if (cpuContext.V0 == 0U)
					{
						at = cpuContext.FP;
						// Index times 32 is the byte offset of a table entry. For example, index 3
						// gives offset 96, and a negative index gives a negative offset.
						cpuContext.V0 = cpuContext.FP << 5;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 30, 5, cpuContext.V0, at);
						// The table base is a pointer read from a fixed global word (this constant
						// minus 9548). It is re-read at each use, never kept across steps.
						cpuContext.V1 = 2148794368u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, cpuContext.V1);
						cpuContext.V1 = mem.ReadU32(cpuContext.V1 - 9548u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, cpuContext.V1 - 9548u, cpuContext.V1);
						// The entry address is the table base plus index*32. Its words at 0, 4 and
						// 8 are the triple that gets copied.
						LO = cpuContext.V0;
						HI = cpuContext.V1;
						cpuContext.V0 = LO + HI;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, cpuContext.V0, LO, HI);
						cpuContext.A3 = mem.ReadU32(cpuContext.V0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, cpuContext.V0, cpuContext.A3);
						cpuContext.T0 = mem.ReadU32(cpuContext.V0 + 4u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, cpuContext.V0 + 4u, cpuContext.T0);
						cpuContext.T1 = mem.ReadU32(cpuContext.V0 + 8u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, cpuContext.V0 + 8u, cpuContext.T1);
					}
					else
					{
						at = cpuContext.FP;
						cpuContext.V0 = cpuContext.FP << 5;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 30, 5, cpuContext.V0, at);
						// When the word at 128 is non-zero, the position comes from the object's
						// words at offsets 16, 20 and 24.
						cpuContext.A3 = mem.ReadU32(cpuContext.S6 + 16u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, cpuContext.S6 + 16u, cpuContext.A3);
						cpuContext.T0 = mem.ReadU32(cpuContext.S6 + 20u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, cpuContext.S6 + 20u, cpuContext.T0);
						cpuContext.T1 = mem.ReadU32(cpuContext.S6 + 24u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, cpuContext.S6 + 24u, cpuContext.T1);
					}
					// Whichever source was chosen, the triple lands at 360, 364 and 368.
					mem.WriteU32(cpuContext.S6 + 360u, cpuContext.A3);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, cpuContext.S6 + 360u, cpuContext.A3);
					mem.WriteU32(cpuContext.S6 + 364u, cpuContext.T0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, cpuContext.S6 + 364u, cpuContext.T0);
					mem.WriteU32(cpuContext.S6 + 368u, cpuContext.T1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, cpuContext.S6 + 368u, cpuContext.T1);
				}
				else
				{
					// Mode 0 or 1: A1 is the loop counter starting at 0, and 360..368 are cleared
					// here because the loop adds into them.
					cpuContext.A1 = 0U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, cpuContext.A1);
					mem.WriteU32(cpuContext.S6 + 368u, 0U);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, cpuContext.S6 + 368u, 0U);
					mem.WriteU32(cpuContext.S6 + 364u, 0U);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, cpuContext.S6 + 364u, 0U);
					mem.WriteU32(cpuContext.S6 + 360u, 0U);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, cpuContext.S6 + 360u, 0U);
					// Runs exactly four times, with A1 going 0, 1, 2, 3. Each pass adds one triple
					// into 360..368, and the sums are divided by 4 after the loop.
					while (true)
					{
						RecompOne.Runtime.Interrupts.Poll(cpuContext, memory); // Poll for interrupts
						// The test is a signed compare of A1 against 4. The loop leaves once A1
						// reaches 4.
						bool comp = (int)cpuContext.A1 < 4;
						cpuContext.V0 = comp ? 1u : 0u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, unchecked((short)4), cpuContext.V0, cpuContext.A1);
						if (cpuContext.V0 == 0U)
						{
							break;
						}
						// The word at 128 is re-read on every pass, so the source is chosen per
						// sample.
						cpuContext.V0 = mem.ReadU32(cpuContext.S6 + 128u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, cpuContext.S6 + 128u, cpuContext.V0);
						if (cpuContext.V0 != 0U)
						{
							// A0 starts as the object pointer and grows by 12 each pass. This
							// branch therefore reads four consecutive triples at object offsets
							// 16, 28, 40 and 52.
							cpuContext.A3 = mem.ReadU32(cpuContext.A0 + 16u);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
								RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, cpuContext.A0 + 16u, cpuContext.A3);
							cpuContext.T0 = mem.ReadU32(cpuContext.A0 + 20u);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
								RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, cpuContext.A0 + 20u, cpuContext.T0);
							cpuContext.T1 = mem.ReadU32(cpuContext.A0 + 24u);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
								RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, cpuContext.A0 + 24u, cpuContext.T1);
						}
						else
						{
							// With the word at 128 zero, every pass reads the same table entry,
							// because the index at offset 8 does not change. The four samples are
							// then identical.
							cpuContext.V0 = (uint)(short)mem.ReadU16(cpuContext.S6 + 8u);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
								RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, cpuContext.S6 + 8u, cpuContext.V0);
							cpuContext.V1 = 2148794368u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, cpuContext.V1);
							cpuContext.V1 = mem.ReadU32(cpuContext.V1 - 9548u);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
								RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, cpuContext.V1 - 9548u, cpuContext.V1);
							at = cpuContext.V0;
							cpuContext.V0 = cpuContext.V0 << 5;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
								RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 5, cpuContext.V0, at);
							LO = cpuContext.V0;
							HI = cpuContext.V1;
							cpuContext.V0 = LO + HI;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
								RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, cpuContext.V0, LO, HI);
							cpuContext.A3 = mem.ReadU32(cpuContext.V0);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
								RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, cpuContext.V0, cpuContext.A3);
							cpuContext.T0 = mem.ReadU32(cpuContext.V0 + 4u);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
								RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, cpuContext.V0 + 4u, cpuContext.T0);
							cpuContext.T1 = mem.ReadU32(cpuContext.V0 + 8u);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
								RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, cpuContext.V0 + 8u, cpuContext.T1);
						}
						// The sample is staged in stack slots 16..24 and read back. Each component
						// is then added into its running sum in the object.
						mem.WriteU32(cpuContext.SP + 16u, cpuContext.A3);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, cpuContext.SP + 16u, cpuContext.A3);
						mem.WriteU32(cpuContext.SP + 20u, cpuContext.T0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, cpuContext.SP + 20u, cpuContext.T0);
						mem.WriteU32(cpuContext.SP + 24u, cpuContext.T1);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, cpuContext.SP + 24u, cpuContext.T1);
						cpuContext.V0 = mem.ReadU32(cpuContext.S6 + 360u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, cpuContext.S6 + 360u, cpuContext.V0);
						cpuContext.V1 = mem.ReadU32(cpuContext.SP + 16u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, cpuContext.SP + 16u, cpuContext.V1);
						LO = cpuContext.V0;
						HI = cpuContext.V1;
						cpuContext.V0 = LO + HI;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, cpuContext.V0, LO, HI);
						mem.WriteU32(cpuContext.S6 + 360u, cpuContext.V0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, cpuContext.S6 + 360u, cpuContext.V0);
						cpuContext.V0 = mem.ReadU32(cpuContext.S6 + 364u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, cpuContext.S6 + 364u, cpuContext.V0);
						cpuContext.V1 = mem.ReadU32(cpuContext.SP + 20u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, cpuContext.SP + 20u, cpuContext.V1);
						at = cpuContext.A0;
						// A0 advances by 12 in both branches, even though only the non-zero-128
						// branch reads through it.
						cpuContext.A0 = cpuContext.A0 + 12u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)12), cpuContext.A0, at);
						LO = cpuContext.V0;
						HI = cpuContext.V1;
						cpuContext.V0 = LO + HI;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, cpuContext.V0, LO, HI);
						mem.WriteU32(cpuContext.S6 + 364u, cpuContext.V0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, cpuContext.S6 + 364u, cpuContext.V0);
						cpuContext.V0 = mem.ReadU32(cpuContext.S6 + 368u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, cpuContext.S6 + 368u, cpuContext.V0);
						cpuContext.V1 = mem.ReadU32(cpuContext.SP + 24u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, cpuContext.SP + 24u, cpuContext.V1);
						at = cpuContext.A1;
						// The counter increment sits between the loads and the last addition. The
						// loop test at the top sees the new value.
						cpuContext.A1 = cpuContext.A1 + 1u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)1), cpuContext.A1, at);
						LO = cpuContext.V0;
						HI = cpuContext.V1;
						cpuContext.V0 = LO + HI;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, cpuContext.V0, LO, HI);
						mem.WriteU32(cpuContext.S6 + 368u, cpuContext.V0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, cpuContext.S6 + 368u, cpuContext.V0);
					}
					// Each sum is divided by 4 with rounding toward zero: 3 is added to negative
					// values before the arithmetic shift right by 2. For example, -5 becomes -2
					// and then -1, where a plain shift would give -2; 7 shifts to 1.
					cpuContext.V0 = mem.ReadU32(cpuContext.S6 + 360u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, cpuContext.S6 + 360u, cpuContext.V0);
					if ((int)cpuContext.V0 < 0)
					{
						at = cpuContext.V0;
						cpuContext.V0 = cpuContext.V0 + 3u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)3), cpuContext.V0, at);
					}
					// The second sum is loaded here but rounded and stored only after the first is
					// written back; it gets the same bias-and-shift treatment.
					cpuContext.A0 = mem.ReadU32(cpuContext.S6 + 364u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, cpuContext.S6 + 364u, cpuContext.A0);
					at = cpuContext.V0;
					cpuContext.V0 = (uint)(((int)cpuContext.V0) >> 2);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 2, cpuContext.V0, at);
					mem.WriteU32(cpuContext.S6 + 360u, cpuContext.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, cpuContext.S6 + 360u, cpuContext.V0);
					if ((int)cpuContext.A0 < 0)
					{
						at = cpuContext.A0;
						cpuContext.A0 = cpuContext.A0 + 3u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)3), cpuContext.A0, at);
					}
					// The third sum gets the same divide-by-4 treatment, so all three averages
					// round toward zero.
					cpuContext.V1 = mem.ReadU32(cpuContext.S6 + 368u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, cpuContext.S6 + 368u, cpuContext.V1);
					at = cpuContext.A0;
					cpuContext.V0 = (uint)(((int)cpuContext.A0) >> 2);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 2, cpuContext.V0, at);
					mem.WriteU32(cpuContext.S6 + 364u, cpuContext.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, cpuContext.S6 + 364u, cpuContext.V0);
					if ((int)cpuContext.V1 < 0)
					{
						at = cpuContext.V1;
						cpuContext.V1 = cpuContext.V1 + 3u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)3), cpuContext.V1, at);
					}
					at = cpuContext.V1;
					cpuContext.V0 = (uint)(((int)cpuContext.V1) >> 2);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 2, cpuContext.V0, at);
					mem.WriteU32(cpuContext.S6 + 368u, cpuContext.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, cpuContext.S6 + 368u, cpuContext.V0);
				}
				// Second use of A2: mode 2 or above takes all three vectors from the table entry;
				// mode 0 or 1 builds them from helper calls.
				if (cpuContext.A2 == 0U)
				{
					// The same entry as before: the table base plus index*32, with the base read
					// again from the global word.
					at = cpuContext.FP;
					cpuContext.V1 = cpuContext.FP << 5;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 30, 5, cpuContext.V1, at);
					cpuContext.V0 = 2148794368u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, cpuContext.V0);
					cpuContext.V0 = mem.ReadU32(cpuContext.V0 - 9548u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, cpuContext.V0 - 9548u, cpuContext.V0);
					LO = cpuContext.V1;
					HI = cpuContext.V0;
					cpuContext.V1 = LO + HI;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, cpuContext.V1, LO, HI);
					// Entry bytes 12..20 are read as signed bytes and each is shifted left by 9,
					// which multiplies it by 512. For example, -3 becomes -1536 and 127 becomes
					// 65024.
					cpuContext.V0 = (uint)(sbyte)mem.ReadU8(cpuContext.V1 + 18u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
					cpuContext.A0 = (uint)(sbyte)mem.ReadU8(cpuContext.V1 + 20u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
					at = cpuContext.V0;
					cpuContext.A1 = cpuContext.V0 << 9;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 2, 9, cpuContext.A1, at);
					cpuContext.V0 = (uint)(sbyte)mem.ReadU8(cpuContext.V1 + 19u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
					at = cpuContext.A0;
					cpuContext.A0 = cpuContext.A0 << 9;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 9, cpuContext.A0, at);
					// Bytes 18, 19 and 20 fill 324, 328 and 332 in that order. The loads and
					// stores are interleaved, so check the offsets in pairs when editing.
					mem.WriteU32(cpuContext.S6 + 324u, cpuContext.A1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, cpuContext.S6 + 324u, cpuContext.A1);
					mem.WriteU32(cpuContext.S6 + 332u, cpuContext.A0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, cpuContext.S6 + 332u, cpuContext.A0);
					at = cpuContext.V0;
					cpuContext.V0 = cpuContext.V0 << 9;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 9, cpuContext.V0, at);
					mem.WriteU32(cpuContext.S6 + 328u, cpuContext.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, cpuContext.S6 + 328u, cpuContext.V0);
					// Bytes 12, 13 and 14 fill 336, 340 and 344.
					cpuContext.V0 = (uint)(sbyte)mem.ReadU8(cpuContext.V1 + 12u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
					cpuContext.A0 = (uint)(sbyte)mem.ReadU8(cpuContext.V1 + 14u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
					at = cpuContext.V0;
					cpuContext.A1 = cpuContext.V0 << 9;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 2, 9, cpuContext.A1, at);
					cpuContext.V0 = (uint)(sbyte)mem.ReadU8(cpuContext.V1 + 13u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
					at = cpuContext.A0;
					cpuContext.A0 = cpuContext.A0 << 9;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 9, cpuContext.A0, at);
					mem.WriteU32(cpuContext.S6 + 336u, cpuContext.A1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, cpuContext.S6 + 336u, cpuContext.A1);
					mem.WriteU32(cpuContext.S6 + 344u, cpuContext.A0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, cpuContext.S6 + 344u, cpuContext.A0);
					at = cpuContext.V0;
					cpuContext.V0 = cpuContext.V0 << 9;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 9, cpuContext.V0, at);
					mem.WriteU32(cpuContext.S6 + 340u, cpuContext.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, cpuContext.S6 + 340u, cpuContext.V0);
					// Bytes 15, 16 and 17 fill 348, 352 and 356. V1 is overwritten by the last
					// load, which ends its use as the entry pointer.
					cpuContext.V0 = (uint)(sbyte)mem.ReadU8(cpuContext.V1 + 15u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
					at = cpuContext.V0;
					cpuContext.A1 = cpuContext.V0 << 9;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 2, 9, cpuContext.A1, at);
					cpuContext.V0 = (uint)(sbyte)mem.ReadU8(cpuContext.V1 + 16u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
					cpuContext.V1 = (uint)(sbyte)mem.ReadU8(cpuContext.V1 + 17u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
					mem.WriteU32(cpuContext.S6 + 348u, cpuContext.A1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, cpuContext.S6 + 348u, cpuContext.A1);
					at = cpuContext.V0;
					cpuContext.V0 = cpuContext.V0 << 9;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 9, cpuContext.V0, at);
					at = cpuContext.V1;
					cpuContext.A0 = cpuContext.V1 << 9;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 3, 9, cpuContext.A0, at);
					mem.WriteU32(cpuContext.S6 + 352u, cpuContext.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, cpuContext.S6 + 352u, cpuContext.V0);
					mem.WriteU32(cpuContext.S6 + 356u, cpuContext.A0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, cpuContext.S6 + 356u, cpuContext.A0);
				}
				else
				{
					at = cpuContext.FP;
					cpuContext.V1 = cpuContext.FP << 5;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 30, 5, cpuContext.V1, at);
					// Mode 0 or 1 builds vectors only when the signed byte at offset 97 is
					// non-zero. Otherwise 324..356 are not written and keep their earlier
					// contents.
					cpuContext.V0 = (uint)(sbyte)mem.ReadU8(cpuContext.S6 + 97u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
					// S0 holds the object address plus 8, the argument for both helpers. It sits
					// in a saved register because the first call may overwrite A0.
					cpuContext.S0 = cpuContext.S6 + 8u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 22, unchecked((short)8), cpuContext.S0, cpuContext.S6);
					if (cpuContext.V0 != 0U)
					{
						cpuContext.A0 = cpuContext.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, cpuContext.A0);
						// RA is loaded with a fixed constant before each call, as a jal would.
						// Each of the two helpers returns in V0 an address whose words at 0, 4 and
						// 8 are copied.
						cpuContext.RA = 2148140148u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, cpuContext.RA);
						func_80080F44(cpuContext, memory);
						cpuContext.A3 = mem.ReadU32(cpuContext.V0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, cpuContext.V0, cpuContext.A3);
						cpuContext.T0 = mem.ReadU32(cpuContext.V0 + 4u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, cpuContext.V0 + 4u, cpuContext.T0);
						cpuContext.T1 = mem.ReadU32(cpuContext.V0 + 8u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, cpuContext.V0 + 8u, cpuContext.T1);
						// The first helper's triple goes to 336, 340 and 344.
						mem.WriteU32(cpuContext.S6 + 336u, cpuContext.A3);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, cpuContext.S6 + 336u, cpuContext.A3);
						mem.WriteU32(cpuContext.S6 + 340u, cpuContext.T0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, cpuContext.S6 + 340u, cpuContext.T0);
						mem.WriteU32(cpuContext.S6 + 344u, cpuContext.T1);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, cpuContext.S6 + 344u, cpuContext.T1);
						cpuContext.A0 = cpuContext.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, cpuContext.A0);
						cpuContext.RA = 2148140180u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, cpuContext.RA);
						// The second helper gets the same argument, and its triple goes to 348,
						// 352 and 356.
						func_80080F6C(cpuContext, memory);
						cpuContext.A3 = mem.ReadU32(cpuContext.V0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, cpuContext.V0, cpuContext.A3);
						cpuContext.T0 = mem.ReadU32(cpuContext.V0 + 4u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, cpuContext.V0 + 4u, cpuContext.T0);
						cpuContext.T1 = mem.ReadU32(cpuContext.V0 + 8u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, cpuContext.V0 + 8u, cpuContext.T1);
						mem.WriteU32(cpuContext.S6 + 348u, cpuContext.A3);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, cpuContext.S6 + 348u, cpuContext.A3);
						mem.WriteU32(cpuContext.S6 + 352u, cpuContext.T0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, cpuContext.S6 + 352u, cpuContext.T0);
						mem.WriteU32(cpuContext.S6 + 356u, cpuContext.T1);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, cpuContext.S6 + 356u, cpuContext.T1);
						// The six components are reloaded into saved registers so they survive the
						// six fixedmult calls. S2, S5 and S0 hold the first vector (336, 340,
						// 344); S4, S1 and S3 hold the second (348, 352, 356).
						cpuContext.S5 = mem.ReadU32(cpuContext.S6 + 340u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, cpuContext.S6 + 340u, cpuContext.S5);
						cpuContext.S3 = mem.ReadU32(cpuContext.S6 + 356u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, cpuContext.S6 + 356u, cpuContext.S3);
						cpuContext.S2 = mem.ReadU32(cpuContext.S6 + 336u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, cpuContext.S6 + 336u, cpuContext.S2);
						cpuContext.S0 = mem.ReadU32(cpuContext.S6 + 344u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, cpuContext.S6 + 344u, cpuContext.S0);
						cpuContext.S4 = mem.ReadU32(cpuContext.S6 + 348u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, cpuContext.S6 + 348u, cpuContext.S4);
						cpuContext.S1 = mem.ReadU32(cpuContext.S6 + 352u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, cpuContext.S6 + 352u, cpuContext.S1);
						cpuContext.A0 = cpuContext.S5; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, cpuContext.A0);
						cpuContext.A1 = cpuContext.S3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, cpuContext.A1);
						cpuContext.RA = 2148140240u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, cpuContext.RA);
						// The first product uses words 340 and 356. It is parked in S7 because the
						// next call overwrites V0.
						fixedmult(cpuContext, memory);
						cpuContext.S7 = cpuContext.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 2, cpuContext.S7);
						cpuContext.A0 = cpuContext.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, cpuContext.A0);
						cpuContext.A1 = cpuContext.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 17, cpuContext.A1);
						cpuContext.RA = 2148140256u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, cpuContext.RA);
						fixedmult(cpuContext, memory);
						// A0 and A1 for the next call are set before the subtraction. This is
						// harmless because V0 already holds the second product.
						cpuContext.A0 = cpuContext.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, cpuContext.A0);
						cpuContext.A1 = cpuContext.S4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 20, cpuContext.A1);
						LO = cpuContext.S7;
						HI = cpuContext.V0;
						cpuContext.V0 = LO - HI;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 23, 2, cpuContext.V0, LO, HI);
						// 324 gets fixedmult(340,356) minus fixedmult(344,352).
						mem.WriteU32(cpuContext.S6 + 324u, cpuContext.V0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, cpuContext.S6 + 324u, cpuContext.V0);
						cpuContext.RA = 2148140276u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, cpuContext.RA);
						fixedmult(cpuContext, memory);
						cpuContext.S7 = cpuContext.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 2, cpuContext.S7);
						cpuContext.A0 = cpuContext.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, cpuContext.A0);
						cpuContext.A1 = cpuContext.S3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, cpuContext.A1);
						cpuContext.RA = 2148140292u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, cpuContext.RA);
						fixedmult(cpuContext, memory);
						cpuContext.A0 = cpuContext.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, cpuContext.A0);
						cpuContext.A1 = cpuContext.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 17, cpuContext.A1);
						LO = cpuContext.S7;
						HI = cpuContext.V0;
						cpuContext.V0 = LO - HI;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 23, 2, cpuContext.V0, LO, HI);
						// 328 gets fixedmult(344,348) minus fixedmult(336,356).
						mem.WriteU32(cpuContext.S6 + 328u, cpuContext.V0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, cpuContext.S6 + 328u, cpuContext.V0);
						cpuContext.RA = 2148140312u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, cpuContext.RA);
						fixedmult(cpuContext, memory);
						cpuContext.S7 = cpuContext.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 2, cpuContext.S7);
						cpuContext.A0 = cpuContext.S5; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, cpuContext.A0);
						cpuContext.A1 = cpuContext.S4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 20, cpuContext.A1);
						cpuContext.RA = 2148140328u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, cpuContext.RA);
						fixedmult(cpuContext, memory);
						LO = cpuContext.S7;
						HI = cpuContext.V0;
						cpuContext.V0 = LO - HI;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 23, 2, cpuContext.V0, LO, HI);
						// 332 gets fixedmult(336,352) minus fixedmult(340,348), completing the
						// cross-product pattern of the first vector with the second. For example,
						// with (a,0,0) and (0,b,0), 324 and 328 get differences of fixedmult on
						// zeros, and 332 gets fixedmult(a,b) minus fixedmult(0,0).
						mem.WriteU32(cpuContext.S6 + 332u, cpuContext.V0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
							RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, cpuContext.S6 + 332u, cpuContext.V0);
					}
				}
				// The global word at this constant minus 9540 is the entry count used to wrap the
				// next index.
				cpuContext.A0 = 2148794368u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, cpuContext.A0);
				cpuContext.A0 = mem.ReadU32(cpuContext.A0 - 9540u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, cpuContext.A0 - 9540u, cpuContext.A0);
				at = cpuContext.FP;
				cpuContext.V1 = cpuContext.FP + 1u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 30, unchecked((short)1), cpuContext.V1, at);
				LO = cpuContext.V1;
				HI = cpuContext.A0;
				// Signed compare: the next index is FP+1 while that is still below the count.
				cpuContext.V0 = (uint)((int)LO < (int)HI ? 1 : 0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, cpuContext.V0, LO, HI);
				cpuContext.A2 = cpuContext.V1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 3, cpuContext.A2);
				// At or past the end, the next index becomes FP-(count-1). For example, with count
				// 100, FP 99 gives 99-99 = 0; with FP 50, the first test passes and 51 is used.
				if (cpuContext.V0 == 0U)
				{
					at = cpuContext.A0;
					cpuContext.V0 = cpuContext.A0 - 1u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, unchecked((short)-1), cpuContext.V0, at);
					at = cpuContext.FP;
					LO = cpuContext.V0;
					cpuContext.A2 = at - LO;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
						RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 30, 2, cpuContext.A2, at, LO);
				}
				// The table base is read again. The current entry's words at offsets 0 and 8 are
				// loaded from base plus FP*32.
				cpuContext.V1 = 2148794368u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, cpuContext.V1);
				cpuContext.V1 = mem.ReadU32(cpuContext.V1 - 9548u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, cpuContext.V1 - 9548u, cpuContext.V1);
				at = cpuContext.FP;
				cpuContext.V0 = cpuContext.FP << 5;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 30, 5, cpuContext.V0, at);
				LO = cpuContext.V0;
				HI = cpuContext.V1;
				cpuContext.V0 = LO + HI;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, cpuContext.V0, LO, HI);
				cpuContext.A0 = mem.ReadU32(cpuContext.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, cpuContext.V0, cpuContext.A0);
				cpuContext.A1 = mem.ReadU32(cpuContext.V0 + 8u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, cpuContext.V0 + 8u, cpuContext.A1);
				// The next entry sits at base plus A2*32, and its words at 0 and 8 are loaded the
				// same way.
				at = cpuContext.A2;
				cpuContext.V0 = cpuContext.A2 << 5;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 6, 5, cpuContext.V0, at);
				LO = cpuContext.V0;
				HI = cpuContext.V1;
				cpuContext.V0 = LO + HI;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, cpuContext.V0, LO, HI);
				cpuContext.V1 = mem.ReadU32(cpuContext.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, cpuContext.V0, cpuContext.V1);
				cpuContext.V0 = mem.ReadU32(cpuContext.V0 + 8u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, cpuContext.V0 + 8u, cpuContext.V0);
				// The intatan arguments are next minus current: word 0 in A0 and word 8 in A1.
				// Word 4 of each entry is not used here.
				at = cpuContext.V1;
				LO = cpuContext.A0;
				cpuContext.A0 = at - LO;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 3, 4, cpuContext.A0, at, LO);
				at = cpuContext.V0;
				LO = cpuContext.A1;
				cpuContext.A1 = at - LO;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 2, 5, cpuContext.A1, at, LO);
				cpuContext.RA = 2148140552u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, cpuContext.RA);
				// intatan's result in V0 is stored at offset 376. This runs in every mode once the
				// offset-145 gate has passed.
				intatan(cpuContext, memory);
				mem.WriteU32(cpuContext.S6 + 376u, cpuContext.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
					RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, cpuContext.S6 + 376u, cpuContext.V0);
			}
			// The epilogue reloads RA, FP and S7..S0 from the slots written at entry. It runs on
			// both the gated-off and the full path, so the caller's registers come back intact.
			cpuContext.RA = mem.ReadU32(cpuContext.SP + 68u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, cpuContext.SP + 68u, cpuContext.RA);
			cpuContext.FP = mem.ReadU32(cpuContext.SP + 64u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, cpuContext.SP + 64u, cpuContext.FP);
			cpuContext.S7 = mem.ReadU32(cpuContext.SP + 60u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, cpuContext.SP + 60u, cpuContext.S7);
			cpuContext.S6 = mem.ReadU32(cpuContext.SP + 56u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, cpuContext.SP + 56u, cpuContext.S6);
			cpuContext.S5 = mem.ReadU32(cpuContext.SP + 52u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, cpuContext.SP + 52u, cpuContext.S5);
			cpuContext.S4 = mem.ReadU32(cpuContext.SP + 48u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, cpuContext.SP + 48u, cpuContext.S4);
			cpuContext.S3 = mem.ReadU32(cpuContext.SP + 44u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, cpuContext.SP + 44u, cpuContext.S3);
			cpuContext.S2 = mem.ReadU32(cpuContext.SP + 40u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, cpuContext.SP + 40u, cpuContext.S2);
			cpuContext.S1 = mem.ReadU32(cpuContext.SP + 36u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, cpuContext.SP + 36u, cpuContext.S1);
			cpuContext.S0 = mem.ReadU32(cpuContext.SP + 32u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, cpuContext.SP + 32u, cpuContext.S0);
			// Pops the same 72 bytes the prologue reserved. The stack pointer is restored last,
			// after all reloads have used the frame.
			oldSp = cpuContext.SP;
			cpuContext.SP = cpuContext.SP + 72u;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
				RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)72), cpuContext.SP, oldSp);
		}
	}
}
