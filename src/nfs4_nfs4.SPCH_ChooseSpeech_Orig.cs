/*
 * These methods model MIPS routines as register operations on a CpuContext over PSMemory.
 * SPCH_ChooseSpeech_Orig tests a word in memory and asks iSPCH_ChooseEvent for an event index. It
 * then clears older events and tries iSPCH_ChooseSentence on that event's entry, which sits at a
 * 60-byte stride. If that fails, it can retry through a function pointer read from memory, and it
 * returns the sentence result in V0. random and seedrandom run an installed hook-slot handler or
 * fall back to their _Orig body; random_Orig advances a six-word state and returns its first word.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
	public static partial class nfs4_nfs4
	{
		/// <summary>
		/// Returns 0 in V0 when the word at 0x80150000-27748 is zero or iSPCH_ChooseEvent gives a
		/// negative index; otherwise it returns iSPCH_ChooseSentence's result, with negative
		/// results turned into 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SPCH_ChooseSpeech_Orig(CpuContext c, IMemory m)
		{
			// _m is the concrete PSMemory used for direct reads and writes, while m itself is
			// still passed on to callees.
			PSMemory _m = (PSMemory)m;
			uint ea;

			// V0 holds the upper address half; subtracting 27748 gives the base that S0 keeps
			// below, whose first word is tested here and decremented later.
			c.V0 = 0x80150000u;
			// When PGXP tracking is on, each register operation is replayed to PgxpCpu with MIPS
			// register numbers (2 is V0, 29 SP, 31 RA, 16 to 21 S0 to S5) so its shadow follows
			// the same values; the same pattern repeats after every step below.
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }

			c.V1 = _m.ReadU32(c.V0 - 27748u);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 - 27748u, c.V1); }

			// Opens a 48-byte stack frame; S0 to S5 and RA are saved at SP+16 through SP+40 and
			// restored from the same slots before the frame is popped at the end.
			uint ADDIU_2_arg0 = c.SP;
			c.SP = c.SP - 48u;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-48), c.SP, ADDIU_2_arg0); }

			_m.WriteU32(c.SP + 24u, c.S2);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2); }

			// S2 carries the result and stays 0 on every path that skips the work.
			c.S2 = 0u;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2); }

			_m.WriteU32(c.SP + 16u, c.S0);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0); }

			ea = c.V0;
			c.S0 = c.V0 - 27748u;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 2, (short)(-27748), c.S0, ea); }

			_m.WriteU32(c.SP + 40u, c.RA);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 40u, c.RA); }

			_m.WriteU32(c.SP + 36u, c.S5);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 36u, c.S5); }

			_m.WriteU32(c.SP + 32u, c.S4);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 32u, c.S4); }

			_m.WriteU32(c.SP + 28u, c.S3);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28u, c.S3); }

			bool pending = c.V1 != 0u;

			_m.WriteU32(c.SP + 20u, c.S1);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1); }

			if (pending)
			{
				// RA is set to the return address a MIPS jal would leave before each call.
				c.RA = 0x800E82ACu;
				if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
				iSPCH_ChooseEvent(c, m);

				// S4 is the event index; a negative value skips the whole body, leaving 0 in V0.
				c.S4 = c.V0;
				if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 2, c.S4); }

				if ((int)c.S4 >= 0)
				{
					// V0 gets S2 (still 0) and A0 gets the index before iSPCH_ClearOldEvents runs.
					c.V0 = c.S2;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 18, c.V0); }

					c.A0 = c.S4;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 20, c.A0); }

					c.RA = 0x800E82C0u;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
					iSPCH_ClearOldEvents(c, m);

					ea = c.S4;
					// These three steps form S4*60 without a multiply: (S4<<4)-S4 is S4*15, then
					// <<2 gives S4*60. For S4 = 2: 32, then 30, then 120.
					c.V0 = c.S4 << 4;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 20, 4, c.V0, ea); }

					uint SUBU_15_arg0 = c.V0;
					uint SUBU_15_arg1 = c.S4;
					c.V0 = SUBU_15_arg0 - SUBU_15_arg1;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 20, c.V0, SUBU_15_arg0, SUBU_15_arg1); }

					uint SLL_16_arg0 = c.V0;
					c.V0 = c.V0 << 2;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, SLL_16_arg0); }

					ea = c.S0;
					// S3 = base + 20 + S4*60, the chosen event's entry; with S4 = 2 it is base +
					// 140. It lives in S3 because the retry loop passes it again.
					c.V1 = c.S0 + 20u;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 16, (short)20, c.V1, ea); }

					uint ADDU_18_arg0 = c.V0;
					uint ADDU_18_arg1 = c.V1;
					c.S3 = ADDU_18_arg0 + ADDU_18_arg1;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(19, 2, 3, c.S3, ADDU_18_arg0, ADDU_18_arg1); }

					c.A0 = c.S3;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0); }

					c.RA = 0x800E82DCu;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
					iSPCH_ChooseSentence(c, m);

					// A nonzero result from iSPCH_ChooseSentence is kept as is; only a zero result
					// leads to the fallback below.
					c.S2 = c.V0;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 2, c.S2); }

					c.V1 = 0x80140000u;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }

					if (c.S2 == 0u)
					{
						// Reads a function pointer at 0x80140000-31856; when it is zero no
						// fallback is tried and S2 stays 0.
						c.V0 = _m.ReadU32(c.V1 - 31856u);
						if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 - 31856u, c.V0); }

						bool hasHandler = c.V0 != 0u;

						c.S1 = 0u;
						if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1); }

						if (hasHandler)
						{
							// S5 keeps the upper address half so the pointer is read afresh on
							// every pass rather than once.
							c.S5 = c.V1;
							if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 3, c.S5); }

							do
							{
								// Gives the runtime a chance to service interrupts on each pass of
								// this loop.
								RecompOne.Runtime.Interrupts.Poll(c, m);

								// The callee gets the pass counter S1, starting at 0, in A0 and
								// the entry address S3 in A1, and is invoked by address through
								// the dispatcher.
								c.A0 = c.S1;
								if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }

								c.V0 = _m.ReadU32(c.S5 - 31856u);
								if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S5 - 31856u, c.V0); }

								c.A1 = c.S3;
								if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, c.A1); }

								c.RA = 0x800E8310u;
								RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);

								// S0 steers the loop: a negative result skips the sentence attempt
								// and ends the loop, zero allows one more attempt and then ends
								// it, and a positive result keeps it going.
								c.S0 = c.V0;
								if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0); }

								if ((int)c.S0 >= 0)
								{
									c.A0 = c.S3;
									if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0); }

									c.RA = 0x800E8324u;
									if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
									iSPCH_ChooseSentence(c, m);

									c.S2 = c.V0;
									if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 2, c.S2); }
								}

								uint ADDIU_38_arg0 = c.S1;
								c.S1 = c.S1 + 1u;
								if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)1, c.S1, ADDIU_38_arg0); }

								// Leaves as soon as iSPCH_ChooseSentence yields a nonzero value,
								// before the S0 test is reached.
								if (c.S2 != 0u)
								{
									break;
								}
							} while ((int)c.S0 > 0);
						}
					}

					c.V1 = 0x80150000u;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }

					// A negative sentence result is turned into 0, so V0 ends up 0 or a positive
					// value.
					if ((int)c.S2 < 0)
					{
						c.S2 = 0u;
						if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2); }
					}

					// Once an event is handled the word at base is decremented by one; it is
					// re-read from memory since the calls above ran in between.
					c.V0 = _m.ReadU32(c.V1 - 27748u);
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 - 27748u, c.V0); }

					uint ADDIU_43_arg0 = c.V0;
					c.V0 = c.V0 - 1u;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.V0, ADDIU_43_arg0); }

					_m.WriteU32(c.V1 - 27748u, c.V0);
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 - 27748u, c.V0); }

					ea = c.V1;
					c.V1 = c.V1 - 27748u;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(-27748), c.V1, ea); }

					ea = c.S4;
					// Recomputes S4*60 the same way and adds it to the base rather than base+20,
					// so the halfword cleared is at base + S4*60 + 8; with S4 = 2 that is base +
					// 128.
					c.V0 = c.S4 << 4;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 20, 4, c.V0, ea); }

					uint SUBU_47_arg0 = c.V0;
					uint SUBU_47_arg1 = c.S4;
					c.V0 = SUBU_47_arg0 - SUBU_47_arg1;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 20, c.V0, SUBU_47_arg0, SUBU_47_arg1); }

					uint SLL_48_arg0 = c.V0;
					c.V0 = c.V0 << 2;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, SLL_48_arg0); }

					uint ADDU_49_arg0 = c.V0;
					uint ADDU_49_arg1 = c.V1;
					c.V0 = ADDU_49_arg0 + ADDU_49_arg1;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, ADDU_49_arg0, ADDU_49_arg1); }

					_m.WriteU16(c.V0 + 8u, (ushort)0);
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.V0 + 8u, 0u); }
				}
			}

			// V0 takes the result before the saved S2 is restored over it.
			c.V0 = c.S2;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 18, c.V0); }

			c.RA = _m.ReadU32(c.SP + 40u);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 40u, c.RA); }

			c.S5 = _m.ReadU32(c.SP + 36u);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 36u, c.S5); }

			c.S4 = _m.ReadU32(c.SP + 32u);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32u, c.S4); }

			c.S3 = _m.ReadU32(c.SP + 28u);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28u, c.S3); }

			c.S2 = _m.ReadU32(c.SP + 24u);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2); }

			c.S1 = _m.ReadU32(c.SP + 20u);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1); }

			c.S0 = _m.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0); }

			uint ADDIU_59_arg0 = c.SP;
			c.SP = c.SP + 48u;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)48, c.SP, ADDIU_59_arg0); }
		}

		/// <summary>
		/// Runs a handler installed in hook slot 1783 instead of random_Orig when one is present;
		/// that handler fully replaces the body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1783)]
		public static void random(CpuContext c, IMemory m)
		{
			var h = __HookSlots[1783];
			if (h != null) { h(c, m); return; }
			random_Orig(c, m);
		}

		/// <summary>
		/// Advances six words at 0x8012478C, T0 at offset 0 through T5 at offset 20, and returns
		/// the new T0 in V0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void random_Orig(CpuContext c, IMemory m)
		{
			PSMemory _m = (PSMemory)m;
			uint ea;

			c.A0 = 0x80120000u;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }

			ea = c.A0;
			c.A0 = c.A0 + 0x478Cu;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)0x478C, c.A0, ea); }

			// All six words are loaded before any update and stored back together afterwards.
			c.T5 = _m.ReadU32(c.A0 + 20u);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(13, c.A0 + 20u, c.T5); }

			c.T4 = _m.ReadU32(c.A0 + 16u);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(12, c.A0 + 16u, c.T4); }

			c.T3 = _m.ReadU32(c.A0 + 12u);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(11, c.A0 + 12u, c.T3); }

			c.T2 = _m.ReadU32(c.A0 + 8u);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.A0 + 8u, c.T2); }

			c.T1 = _m.ReadU32(c.A0 + 4u);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.A0 + 4u, c.T1); }

			c.T0 = _m.ReadU32(c.A0);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.A0, c.T0); }

			// Each word from T4 up to T0 has the already updated word after it added in, plus the
			// carry left from the previous step; T5 is only an addend here.
			uint ADDU_8_arg0 = c.T4;
			uint ADDU_8_arg1 = c.T5;
			c.T4 = ADDU_8_arg0 + ADDU_8_arg1;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(12, 12, 13, c.T4, ADDU_8_arg0, ADDU_8_arg1); }

			uint SLTU_9_arg0 = c.T4;
			uint SLTU_9_arg1 = c.T5;
			// SLTU detects unsigned wrap: a sum smaller than one addend overflowed. For 0xFFFFFFFF
			// + 2 the sum is 1, and 1 < 2 gives a carry of 1.
			c.A1 = (uint)(SLTU_9_arg0 < SLTU_9_arg1 ? 1 : 0);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(5, 12, 13, c.A1, SLTU_9_arg0, SLTU_9_arg1); }

			uint ADDU_10_arg0 = c.T3;
			uint ADDU_10_arg1 = c.T4;
			c.T3 = ADDU_10_arg0 + ADDU_10_arg1;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(11, 11, 12, c.T3, ADDU_10_arg0, ADDU_10_arg1); }

			uint SLTU_11_arg0 = c.T3;
			uint SLTU_11_arg1 = c.T4;
			c.A2 = (uint)(SLTU_11_arg0 < SLTU_11_arg1 ? 1 : 0);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(6, 11, 12, c.A2, SLTU_11_arg0, SLTU_11_arg1); }

			uint ADDU_12_arg0 = c.T3;
			uint ADDU_12_arg1 = c.A1;
			c.T3 = ADDU_12_arg0 + ADDU_12_arg1;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(11, 11, 5, c.T3, ADDU_12_arg0, ADDU_12_arg1); }

			uint SLTU_13_arg0 = c.T3;
			uint SLTU_13_arg1 = c.A1;
			c.A1 = (uint)(SLTU_13_arg0 < SLTU_13_arg1 ? 1 : 0);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(5, 11, 5, c.A1, SLTU_13_arg0, SLTU_13_arg1); }

			// A1 merges this step's two carries for the next word; both cannot be 1, because a
			// wrapped sum is at most 0xFFFFFFFE and adding 1 cannot wrap again, so A1 stays 0 or
			// 1.
			uint ADDU_14_arg0 = c.A1;
			uint ADDU_14_arg1 = c.A2;
			c.A1 = ADDU_14_arg0 + ADDU_14_arg1;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 6, c.A1, ADDU_14_arg0, ADDU_14_arg1); }

			uint ADDU_15_arg0 = c.T2;
			uint ADDU_15_arg1 = c.T3;
			c.T2 = ADDU_15_arg0 + ADDU_15_arg1;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(10, 10, 11, c.T2, ADDU_15_arg0, ADDU_15_arg1); }

			uint SLTU_16_arg0 = c.T2;
			uint SLTU_16_arg1 = c.T3;
			c.A2 = (uint)(SLTU_16_arg0 < SLTU_16_arg1 ? 1 : 0);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(6, 10, 11, c.A2, SLTU_16_arg0, SLTU_16_arg1); }

			uint ADDU_17_arg0 = c.T2;
			uint ADDU_17_arg1 = c.A1;
			c.T2 = ADDU_17_arg0 + ADDU_17_arg1;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(10, 10, 5, c.T2, ADDU_17_arg0, ADDU_17_arg1); }

			uint SLTU_18_arg0 = c.T2;
			uint SLTU_18_arg1 = c.A1;
			c.A1 = (uint)(SLTU_18_arg0 < SLTU_18_arg1 ? 1 : 0);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(5, 10, 5, c.A1, SLTU_18_arg0, SLTU_18_arg1); }

			uint ADDU_19_arg0 = c.A1;
			uint ADDU_19_arg1 = c.A2;
			c.A1 = ADDU_19_arg0 + ADDU_19_arg1;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 6, c.A1, ADDU_19_arg0, ADDU_19_arg1); }

			uint ADDU_20_arg0 = c.T1;
			uint ADDU_20_arg1 = c.T2;
			c.T1 = ADDU_20_arg0 + ADDU_20_arg1;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(9, 9, 10, c.T1, ADDU_20_arg0, ADDU_20_arg1); }

			uint SLTU_21_arg0 = c.T1;
			uint SLTU_21_arg1 = c.T2;
			c.A2 = (uint)(SLTU_21_arg0 < SLTU_21_arg1 ? 1 : 0);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(6, 9, 10, c.A2, SLTU_21_arg0, SLTU_21_arg1); }

			uint ADDU_22_arg0 = c.T1;
			uint ADDU_22_arg1 = c.A1;
			c.T1 = ADDU_22_arg0 + ADDU_22_arg1;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(9, 9, 5, c.T1, ADDU_22_arg0, ADDU_22_arg1); }

			uint SLTU_23_arg0 = c.T1;
			uint SLTU_23_arg1 = c.A1;
			c.A1 = (uint)(SLTU_23_arg0 < SLTU_23_arg1 ? 1 : 0);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(5, 9, 5, c.A1, SLTU_23_arg0, SLTU_23_arg1); }

			uint ADDU_24_arg0 = c.A1;
			uint ADDU_24_arg1 = c.A2;
			c.A1 = ADDU_24_arg0 + ADDU_24_arg1;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 6, c.A1, ADDU_24_arg0, ADDU_24_arg1); }

			uint ADDU_25_arg0 = c.T0;
			uint ADDU_25_arg1 = c.T1;
			c.T0 = ADDU_25_arg0 + ADDU_25_arg1;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(8, 8, 9, c.T0, ADDU_25_arg0, ADDU_25_arg1); }

			uint SLTU_26_arg0 = c.T0;
			uint SLTU_26_arg1 = c.T1;
			c.A2 = (uint)(SLTU_26_arg0 < SLTU_26_arg1 ? 1 : 0);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(6, 8, 9, c.A2, SLTU_26_arg0, SLTU_26_arg1); }

			uint ADDU_27_arg0 = c.T0;
			uint ADDU_27_arg1 = c.A1;
			// The carry out of T0 is not kept.
			c.T0 = ADDU_27_arg0 + ADDU_27_arg1;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(8, 8, 5, c.T0, ADDU_27_arg0, ADDU_27_arg1); }

			uint ADDIU_28_arg0 = c.T5;
			// The six words are then incremented as one 192-bit number with T0 most significant:
			// T5 gets 1, and each wrap to 0 carries into the next word toward T0. For T5 =
			// 0xFFFFFFFF and T4 = 5, T5 becomes 0 and T4 becomes 6.
			c.T5 = c.T5 + 1u;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(13, 13, (short)1, c.T5, ADDIU_28_arg0); }

			if (c.T5 == 0u)
			{
				uint ADDIU_30_arg0 = c.T4;
				c.T4 = c.T4 + 1u;
				if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 12, (short)1, c.T4, ADDIU_30_arg0); }

				if (c.T4 == 0u)
				{
					uint ADDIU_32_arg0 = c.T3;
					c.T3 = c.T3 + 1u;
					if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 11, (short)1, c.T3, ADDIU_32_arg0); }

					if (c.T3 == 0u)
					{
						uint ADDIU_34_arg0 = c.T2;
						c.T2 = c.T2 + 1u;
						if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(10, 10, (short)1, c.T2, ADDIU_34_arg0); }

						if (c.T2 == 0u)
						{
							uint ADDIU_35_arg0 = c.T1;
							c.T1 = c.T1 + 1u;
							if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(9, 9, (short)1, c.T1, ADDIU_35_arg0); }

							if (c.T1 == 0u)
							{
								uint ADDIU_36_arg0 = c.T0;
								c.T0 = c.T0 + 1u;
								if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 8, (short)1, c.T0, ADDIU_36_arg0); }
							}
						}
					}
				}
			}

			_m.WriteU32(c.A0 + 20u, c.T5);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(13, c.A0 + 20u, c.T5); }

			_m.WriteU32(c.A0 + 16u, c.T4);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(12, c.A0 + 16u, c.T4); }

			_m.WriteU32(c.A0 + 12u, c.T3);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(11, c.A0 + 12u, c.T3); }

			_m.WriteU32(c.A0 + 8u, c.T2);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, c.A0 + 8u, c.T2); }

			_m.WriteU32(c.A0 + 4u, c.T1);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.A0 + 4u, c.T1); }

			_m.WriteU32(c.A0, c.T0);
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, c.A0, c.T0); }

			// The value returned is T0 after both the chained sum and the increment.
			c.V0 = c.T0;
			if (Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 8, c.V0); }
		}

		/// <summary>
		/// Runs the handler in hook slot 1784 if one is installed, otherwise seedrandom_Orig.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1784)]
		public static void seedrandom(CpuContext c, IMemory m)
		{
			var h = __HookSlots[1784];
			if (h != null) { h(c, m); return; }
			seedrandom_Orig(c, m);
		}
	}
}
