/*
 * Runs a chase-state check on the structure passed in A0 by executing emulated CPU code against a
 * CpuContext and PSMemory. The public entry points first check a replaceable hook in __HookSlots
 * and otherwise run the _Orig body. The body reads the slice index and lane value of two linked
 * objects. Only when the signed word at offset 104 is small and both lanes fall inside per-slice
 * ranges does it ask AIWorld_CheckForBarrierBetweenLanes__Fiii about each slice, and those results
 * decide what happens to the word at offset 144 and whether AI_TargetLane__FP8Car_tObji runs.
 * Every register or memory step is mirrored into PgxpCpu while Pgxp.CpuTracking is on.
 */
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
		/// A non-null hook fully replaces the body and gets the same context and memory, so it must
		/// keep SP and the saved registers balanced itself.
		/// </summary>
		[HookSlot(387)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CheckForBarriersAndTargetAroundThem__13AIState_Chase(CpuContext c, IMemory m)
		{
			var slot = __HookSlots[387];
			if (slot != null) { slot(c, m); return; }
			CheckForBarriersAndTargetAroundThem__13AIState_Chase_Orig(c, m);
		}
		/// <summary>
		/// Its effects are the write at offset 144 of the A0 object and the calls it makes, not any
		/// value left in V0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CheckForBarriersAndTargetAroundThem__13AIState_Chase_Orig(CpuContext c, IMemory m)
		{
			var rdram = (PSMemory)m;
			uint prev;
			var frame_sp = c.SP;
			// Frame layout is S0 at +16, S1 at +20, S2 at +24, S3 at +28 and RA at +32. The
			// epilogue reads back the same slots, so these offsets must change together.
			c.SP = c.SP - 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, frame_sp);
			rdram.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
			// S2 keeps the A0 pointer because the A registers are reloaded before every call and
			// cannot be relied on afterwards.
			c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
			rdram.WriteU32(c.SP + 32, (uint)(c.RA)); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
			rdram.WriteU32(c.SP + 28, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
			rdram.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
			rdram.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
			c.V1 = rdram.ReadU32(c.S2 + 104); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 104, c.V1);
			c.V0 = 0x01F4u << 16; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// Takes the absolute value, so -0x100 and 0x100 are treated alike.
			if ((int)c.V1 < 0)
			{
				prev = c.V1;
				c.V1 = (uint)0 - prev; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0, prev);
			}
			prev = c.V0;
			c.V0 = (uint)(((int)prev < (int)((uint)(c.V1))) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, prev, (uint)(c.V1));
			// When the absolute value exceeds 0x01F40000, control goes straight to the epilogue
			// and offset 144 is left untouched.
			if (c.V0 != 0)
			{
				c.A3 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
			}
			else
			{
				c.A3 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
				c.V1 = rdram.ReadU32(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
				c.A2 = 0x8014u << 16; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
				// Base of a table of 32-byte entries, indexed by a slice index shifted left by 5.
				c.A2 = rdram.ReadU32(c.A2 - 9548u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 9548u, c.A2);
				c.S3 = (uint)(short)rdram.ReadU16(c.V1 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lh(19, c.V1 + 8, c.S3);
				c.S0 = rdram.ReadU32(c.V1 + 1732); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V1 + 1732, c.S0);
				c.V1 = rdram.ReadU32(c.S2 + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 72, c.V1);
				c.V0 = (uint)((int)c.S3 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 5, c.V0, (uint)(c.S3));
				prev = c.V0;
				c.V0 = (uint)(int)(prev + c.A2); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, prev, (uint)(c.A2));
				// Byte 29 of the entry packs two nibbles. A byte load is not tracked, so the
				// register is invalidated for PGXP.
				c.A1 = rdram.ReadU8(c.V0 + 29); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
				c.A0 = (uint)(short)rdram.ReadU16(c.V1 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 8, c.A0);
				c.S1 = rdram.ReadU32(c.V1 + 1732); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V1 + 1732, c.S1);
				c.V0 = c.A1 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 4, c.V0, (uint)(c.A1));
				prev = c.V0;
				c.V0 = (uint)(int)(c.A3 - prev); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, (uint)(c.A3), prev);
				prev = c.V0;
				// A lane is accepted only if it lies in [6 - high nibble, low nibble + 7]. For
				// example, byte 0x35 gives 3..12, so lane 2 or 13 exits here.
				c.V0 = (uint)(((int)((uint)(c.S0)) < (int)prev) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, (uint)(c.S0), prev);
				if (c.V0 != 0)
				{
					c.V0 = c.A1 & 15; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 15, c.V0, (uint)(c.A1));
				}
				else
				{
					c.V0 = c.A1 & 15; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 15, c.V0, (uint)(c.A1));
					prev = c.V0;
					c.V0 = (uint)(int)(prev + 7); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)7, c.V0, prev);
					prev = c.V0;
					// Second half of the range test: exit when low nibble + 7 is below the lane.
					c.V0 = (uint)(((int)prev < (int)((uint)(c.S0))) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, prev, (uint)(c.S0));
					if (c.V0 != 0)
					{
						c.V0 = (uint)((int)c.A0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 5, c.V0, (uint)(c.A0));
					}
					else
					{
						c.V0 = (uint)((int)c.A0 << 5); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 5, c.V0, (uint)(c.A0));
						prev = c.V0;
						c.V0 = (uint)(int)(prev + c.A2); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, prev, (uint)(c.A2));
						c.V1 = rdram.ReadU8(c.V0 + 29); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
						c.V0 = c.V1 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 4, c.V0, (uint)(c.V1));
						prev = c.V0;
						c.V0 = (uint)(int)(c.A3 - prev); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, (uint)(c.A3), prev);
						prev = c.V0;
						// Repeats the same range test on the second object's slice entry and its
						// lane in S1.
						c.V0 = (uint)(((int)((uint)(c.S1)) < (int)prev) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, (uint)(c.S1), prev);
						if (c.V0 != 0)
						{
							c.V0 = c.V1 & 15; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 15, c.V0, (uint)(c.V1));
						}
						else
						{
							c.V0 = c.V1 & 15; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 15, c.V0, (uint)(c.V1));
							prev = c.V0;
							c.V0 = (uint)(int)(prev + 7); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)7, c.V0, prev);
							prev = c.V0;
							c.V0 = (uint)(((int)prev < (int)((uint)(c.S1))) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 17, c.V0, prev, (uint)(c.S1));
							if (c.V0 != 0)
							{
								c.A1 = (uint)(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
							}
							else
							{
								c.A1 = (uint)(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
								c.A2 = (uint)(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
								c.RA = 0x80071568u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
								// First barrier query uses the second object's slice index in A0,
								// with A1 = S1 and A2 = S0.
								AIWorld_CheckForBarrierBetweenLanes__Fiii(c, m);
								c.A0 = (uint)(c.S3); if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
								c.A1 = (uint)(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
								// A2 must be copied from S0 before the next line overwrites S0
								// with the first result. Reversing them would pass that result as
								// a lane.
								c.A2 = (uint)(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
								c.S0 = (uint)(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
								c.RA = 0x8007157Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
								// Second query is for the first object's slice index (S3) with the
								// same two lanes, and its result is left in V0.
								AIWorld_CheckForBarrierBetweenLanes__Fiii(c, m);
								if (c.S0 != 0)
								{
									if (c.V0 != 0)
									{
										c.A1 = (uint)(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
										c.V0 = rdram.ReadU32(c.S2 + 144); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 144, c.V0);
										c.V1 = 0x8014u << 16; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
										c.V1 = rdram.ReadU32(c.V1 - 10172u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 10172u, c.V1);
										prev = c.V0;
										// When both queries return nonzero, the global word is
										// added to offset 144.
										c.V0 = (uint)(int)(prev + c.V1); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, (uint)(c.V1));
										rdram.WriteU32(c.S2 + 144, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 144, c.V0);
									}
									else
									{
										c.A1 = (uint)(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
										c.A0 = rdram.ReadU32(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
										// Offset 144 is cleared before the three targeting calls.
										rdram.WriteU32(c.S2 + 144, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 144, 0);
										c.RA = 0x80071598u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
										AI_TargetLane__FP8Car_tObji(c, m);
										// A0 and A1 are reloaded before each repeat call because
										// the callee may change them.
										c.A0 = rdram.ReadU32(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
										c.A1 = (uint)(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
										c.RA = 0x800715A4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
										AI_TargetLane__FP8Car_tObji(c, m);
										c.A0 = rdram.ReadU32(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2, c.A0);
										c.A1 = (uint)(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
										c.RA = 0x800715B0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
										AI_TargetLane__FP8Car_tObji(c, m);
									}
								}
								else
								{
									// When the first query returns zero, offset 144 is cleared and
									// no targeting call is made.
									rdram.WriteU32(c.S2 + 144, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 144, 0);
								}
							}
						}
					}
				}
			}
			// Every path, including the early exits, ends here to restore RA and S0–S3 and release
			// the 40-byte frame.
			c.RA = rdram.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
			c.S3 = rdram.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
			c.S2 = rdram.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
			c.S1 = rdram.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
			c.S0 = rdram.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
			var old_sp = c.SP;
			c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, old_sp);
		}
		/// <summary>
		/// Uses the same dispatch pattern with slot 388, falling back to its _Orig body when no
		/// hook is set.
		/// </summary>
		[HookSlot(388)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void FindBarrierEndSlice__13AIState_Chase(CpuContext c, IMemory m)
		{
			var slot = __HookSlots[388];
			if (slot != null) { slot(c, m); return; }
			FindBarrierEndSlice__13AIState_Chase_Orig(c, m);
		}
	}
}
