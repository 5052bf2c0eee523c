/*
 * Runs a set of playback-control routines that each take a record pointer in A0 and act only when
 * the record's first word equals a fixed tag built by a LUI/ORI pair. The word at record offset 28
 * is a state field that these routines move between values: spoolfile sets it to 1 after calling
 * STREAM_queuefile, and state moves it from 1 to 3 or from 3 back to 0 based on func_800FE5B0.
 * startplayback writes 3 when func_800FE68C returns more than 20000, and abortplayback calls
 * STREAM_kill and writes 0. Each routine works on emulated CPU registers and memory, keeps S0 and
 * RA in a stack frame, and mirrors every step to PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
/// <summary>
/// MIPS general-register numbers for the registers these routines touch (zero=0, v0=2, v1=3, a0=4,
/// a2=6, a3=7, s0=16, sp=29, ra=31), passed to PgxpCpu so its shadow state tracks the same
/// registers.
/// </summary>
file static class PGXP_R { public const int ZERO = 0, V0 = 2, V1 = 3, A0 = 4, A2 = 6, A3 = 7, S0 = 16, SP = 29, RA = 31; }


public static partial class nfs4_front
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void VIDEO_spoolfile__FiPc_Orig(CpuContext c, IMemory m)
	{
		// The cast throws InvalidCastException if m is any IMemory other than PSMemory.
		PSMemory mem = (PSMemory)m;
		uint original_sp = c.SP;
		// Opens a 24-byte frame: S0 is saved at SP+16 and RA at SP+20, and both are reloaded
		// before SP is moved back, so callers see S0 and RA unchanged.
		c.SP -= 24;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PGXP_R.SP, PGXP_R.SP, -24, c.SP, original_sp);
		}
		mem.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PGXP_R.S0, c.SP + 16, c.S0);
		}
		// S0 holds the record pointer for the whole routine because A0 is overwritten before the
		// nested call.
		c.S0 = c.A0;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(PGXP_R.S0, PGXP_R.A0, c.S0);
		}
		c.V1 = 1464074240;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lui(PGXP_R.V1, c.V1);
		}
		mem.WriteU32(c.SP + 20, c.RA);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PGXP_R.RA, c.SP + 20, c.RA);
		}
		c.V0 = mem.ReadU32(c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PGXP_R.V0, c.S0, c.V0);
		}
		// Keeps V1's value from before the OR so the PGXP mirror receives both the input and the
		// result.
		uint _old_at = c.V1;
		c.V1 |= 18774;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Ori(PGXP_R.V1, PGXP_R.V1, 18774, c.V1, _old_at);
		}
		// Only a record whose first word matches the tag is touched; on a mismatch V0 still holds
		// the loaded first word when the routine returns.
		if (c.V0 == c.V1)
		{
			c.V0 = mem.ReadU32(c.S0 + 28);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(PGXP_R.V0, c.S0 + 28, c.V0);
			}
			// A nonzero state at offset 28 means the record was already spooled, so nothing is
			// queued again.
			if (c.V0 != 0)
			{
				c.A2 = 0;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Move(PGXP_R.A2, PGXP_R.ZERO, c.A2);
				}
			}
			else
			{
				c.A2 = 0;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Move(PGXP_R.A2, PGXP_R.ZERO, c.A2);
				}
				c.A0 = mem.ReadU32(c.S0 + 24);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PGXP_R.A0, c.S0 + 24, c.A0);
				}
				// A3 copies A2, so both are zero; A1 is never written here, so STREAM_queuefile
				// gets the caller's second argument unchanged.
				c.A3 = c.A2;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Move(PGXP_R.A3, PGXP_R.A2, c.A3);
				}
				// Sets RA as a call instruction would before entering the callee; the saved RA is
				// restored from the frame at exit.
				c.RA = 2147816384;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(PGXP_R.RA, c.RA);
				}
				nfs4_nfs4.STREAM_queuefile(c, m);
				// Stores STREAM_queuefile's result at offset 32, then sets state 1, so V0 is 1 on
				// return from this path.
				mem.WriteU32(c.S0 + 32, c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PGXP_R.V0, c.S0 + 32, c.V0);
				}
				c.V0 = 1;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(PGXP_R.V0, c.V0);
				}
				mem.WriteU32(c.S0 + 28, c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PGXP_R.V0, c.S0 + 28, c.V0);
				}
			}
		}
		// Restores must come before SP is raised, since the saved words sit inside the frame being
		// released.
		c.RA = mem.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PGXP_R.RA, c.SP + 20, c.RA);
		}
		c.S0 = mem.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PGXP_R.S0, c.SP + 16, c.S0);
		}
		uint _old_v0 = c.SP;
		c.SP += 24;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PGXP_R.SP, PGXP_R.SP, 24, c.SP, _old_v0);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(922)]
	public static void VIDEO_startplayback__Fi(CpuContext c, IMemory m)
	{
		var __fn = __HookSlots[922];
		// A registered hook in slot 922 replaces the body completely; VIDEO_startplayback__Fi_Orig
		// runs only when the slot is null.
		if (__fn != null) { __fn(c, m); return; }
		VIDEO_startplayback__Fi_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void VIDEO_startplayback__Fi_Orig(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		uint original_sp = c.SP;
		c.SP -= 24;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PGXP_R.SP, PGXP_R.SP, -24, c.SP, original_sp);
		}
		mem.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PGXP_R.S0, c.SP + 16, c.S0);
		}
		c.S0 = c.A0;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(PGXP_R.S0, PGXP_R.A0, c.S0);
		}
		c.V1 = 1464074240;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lui(PGXP_R.V1, c.V1);
		}
		mem.WriteU32(c.SP + 20, c.RA);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PGXP_R.RA, c.SP + 20, c.RA);
		}
		c.V0 = mem.ReadU32(c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PGXP_R.V0, c.S0, c.V0);
		}
		uint _old_at = c.V1;
		c.V1 |= 18774;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Ori(PGXP_R.V1, PGXP_R.V1, 18774, c.V1, _old_at);
		}
		if (c.V0 == c.V1)
		{
			c.V0 = mem.ReadU32(c.S0 + 28);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(PGXP_R.V0, c.S0 + 28, c.V0);
			}
			// Playback is only checked once the state field is nonzero.
			if (c.V0 != 0)
			{
				c.A0 = mem.ReadU32(c.S0 + 24);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PGXP_R.A0, c.S0 + 24, c.A0);
				}
				c.RA = 2147816476;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(PGXP_R.RA, c.RA);
				}
				nfs4_nfs4.func_800FE68C(c, m);
				uint _old_v0 = c.V0;
				// Signed compare: V0 becomes 1 when the result of func_800FE68C is at most 20000.
				// For example, 20000 gives 1 and nothing is stored, while 20001 gives 0 and state
				// 3 is written.
				c.V0 = (int)c.V0 < 20001 ? 1u : 0u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Slti(PGXP_R.V0, PGXP_R.V0, 20001, c.V0, _old_v0);
				}
				if (c.V0 != 0)
				{
					// V0 is 3 on both branches, but only the branch for results above 20000 stores
					// it at offset 28.
					c.V0 = 3;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(PGXP_R.V0, c.V0);
					}
				}
				else
				{
					c.V0 = 3;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(PGXP_R.V0, c.V0);
					}
					mem.WriteU32(c.S0 + 28, c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(PGXP_R.V0, c.S0 + 28, c.V0);
					}
				}
			}
		}
		c.RA = mem.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PGXP_R.RA, c.SP + 20, c.RA);
		}
		c.S0 = mem.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PGXP_R.S0, c.SP + 16, c.S0);
		}
		uint _old_a2 = c.SP;
		c.SP += 24;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PGXP_R.SP, PGXP_R.SP, 24, c.SP, _old_a2);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(923)]
	public static void VIDEO_abortplayback__Fi(CpuContext c, IMemory m)
	{
		var __fn = __HookSlots[923];
		// Slot 923 overrides the abort logic in the same way as the other hook slots.
		if (__fn != null) { __fn(c, m); return; }
		VIDEO_abortplayback__Fi_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void VIDEO_abortplayback__Fi_Orig(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		uint original_sp = c.SP;
		c.SP -= 24;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PGXP_R.SP, PGXP_R.SP, -24, c.SP, original_sp);
		}
		mem.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PGXP_R.S0, c.SP + 16, c.S0);
		}
		c.S0 = c.A0;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(PGXP_R.S0, PGXP_R.A0, c.S0);
		}
		c.V1 = 1464074240;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lui(PGXP_R.V1, c.V1);
		}
		mem.WriteU32(c.SP + 20, c.RA);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PGXP_R.RA, c.SP + 20, c.RA);
		}
		c.V0 = mem.ReadU32(c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PGXP_R.V0, c.S0, c.V0);
		}
		uint _old_at = c.V1;
		c.V1 |= 18774;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Ori(PGXP_R.V1, PGXP_R.V1, 18774, c.V1, _old_at);
		}
		// Unlike spool and start, abort does not check the state field, so STREAM_kill runs for
		// any record with the tag, even one in state 0.
		if (c.V0 == c.V1)
		{
			c.A0 = mem.ReadU32(c.S0 + 24);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(PGXP_R.A0, c.S0 + 24, c.A0);
			}
			c.RA = 2147816556;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(PGXP_R.RA, c.RA);
			}
			nfs4_nfs4.STREAM_kill(c, m);
			// Clearing state after STREAM_kill lets a later spoolfile call queue the record again.
			mem.WriteU32(c.S0 + 28, 0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(PGXP_R.ZERO, c.S0 + 28, 0);
			}
		}
		c.RA = mem.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PGXP_R.RA, c.SP + 20, c.RA);
		}
		c.S0 = mem.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PGXP_R.S0, c.SP + 16, c.S0);
		}
		uint _old_v0 = c.SP;
		c.SP += 24;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PGXP_R.SP, PGXP_R.SP, 24, c.SP, _old_v0);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(924)]
	public static void VIDEO_state__Fi(CpuContext c, IMemory m)
	{
		var __fn = __HookSlots[924];
		// Slot 924 can replace the state query; otherwise VIDEO_state__Fi_Orig runs.
		if (__fn != null) { __fn(c, m); return; }
		VIDEO_state__Fi_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void VIDEO_state__Fi_Orig(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		uint original_sp = c.SP;
		// This frame is 40 bytes, with S0 at SP+32 and RA at SP+36.
		c.SP -= 40;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PGXP_R.SP, PGXP_R.SP, -40, c.SP, original_sp);
		}
		mem.WriteU32(c.SP + 32, c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PGXP_R.S0, c.SP + 32, c.S0);
		}
		c.S0 = c.A0;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(PGXP_R.S0, PGXP_R.A0, c.S0);
		}
		c.V1 = 1464074240;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lui(PGXP_R.V1, c.V1);
		}
		mem.WriteU32(c.SP + 36, c.RA);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PGXP_R.RA, c.SP + 36, c.RA);
		}
		c.V0 = mem.ReadU32(c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PGXP_R.V0, c.S0, c.V0);
		}
		uint _old_at = c.V1;
		c.V1 |= 18774;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Ori(PGXP_R.V1, PGXP_R.V1, 18774, c.V1, _old_at);
		}
		// A record without the tag reports 0.
		if (c.V0 != c.V1)
		{
			c.V0 = 0;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(PGXP_R.V0, PGXP_R.ZERO, c.V0);
			}
		}
		else
		{
			c.V0 = 0;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(PGXP_R.V0, PGXP_R.ZERO, c.V0);
			}
			c.V1 = mem.ReadU32(c.S0 + 28);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(PGXP_R.V1, c.S0 + 28, c.V1);
			}
			c.V0 = 1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(PGXP_R.V0, c.V0);
			}
			// State 1 is checked first; any state other than 1 or 3 falls through and is returned
			// as it is.
			if (c.V1 != c.V0)
			{
				c.V0 = 3;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(PGXP_R.V0, c.V0);
				}
				if (c.V1 == c.V0)
				{
					c.A0 = mem.ReadU32(c.S0 + 24);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(PGXP_R.A0, c.S0 + 24, c.A0);
					}
					c.RA = 2147816712;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(PGXP_R.RA, c.RA);
					}
					nfs4_nfs4.func_800FE5B0(c, m);
					// A zero result from func_800FE5B0 while in state 3 resets the record to state
					// 0.
					if (c.V0 == 0)
					{
						mem.WriteU32(c.S0 + 28, 0);
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Sw(PGXP_R.ZERO, c.S0 + 28, 0);
						}
					}
				}
			}
			else
			{
				c.V0 = 3;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(PGXP_R.V0, c.V0);
				}
				c.A0 = mem.ReadU32(c.S0 + 24);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PGXP_R.A0, c.S0 + 24, c.A0);
				}
				c.RA = 2147816640;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(PGXP_R.RA, c.RA);
				}
				// In state 1 the record moves to state 3 only when func_800FE5B0 returns 2; any
				// other result leaves it at 1.
				nfs4_nfs4.func_800FE5B0(c, m);
				c.V1 = 2;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(PGXP_R.V1, c.V1);
				}
				if (c.V0 != c.V1)
				{
					c.V0 = 2148794368;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lui(PGXP_R.V0, c.V0);
					}
				}
				else
				{
					c.V0 = 2148794368;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lui(PGXP_R.V0, c.V0);
					}
					// Reads a word at a fixed address formed from the LUI constant minus 4212,
					// which feeds the value stored at offset 36.
					c.V1 = mem.ReadU32(c.V0 - 4212);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(PGXP_R.V1, c.V0 - 4212, c.V1);
					}
					c.V0 = 3;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(PGXP_R.V0, c.V0);
					}
					mem.WriteU32(c.S0 + 28, c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(PGXP_R.V0, c.S0 + 28, c.V0);
					}
					// Zeroes offsets 40 and 44 on the move to state 3, before the scaled value is
					// written.
					mem.WriteU32(c.S0 + 40, 0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(PGXP_R.ZERO, c.S0 + 40, 0);
					}
					mem.WriteU32(c.S0 + 44, 0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(PGXP_R.ZERO, c.S0 + 44, 0);
					}
					uint _old_v0 = c.V1;
					// Computes V1*10 as ((V1<<2)+V1)<<1. For V1=6: 6<<2=24, 24+6=30, 30<<1=60,
					// which is stored at offset 36.
					c.V0 = c.V1 << 2;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sll(PGXP_R.V0, PGXP_R.V1, 2, c.V0, _old_v0);
					}
					uint _old_a2 = c.V0;
					uint _old_v0_011 = c.V1;
					c.V0 = _old_a2 + _old_v0_011;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Add(PGXP_R.V0, PGXP_R.V0, PGXP_R.V1, c.V0, _old_a2, _old_v0_011);
					}
					uint _old_v0_012 = c.V0;
					c.V0 = c.V0 << 1;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sll(PGXP_R.V0, PGXP_R.V0, 1, c.V0, _old_v0_012);
					}
					mem.WriteU32(c.S0 + 36, c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(PGXP_R.V0, c.S0 + 36, c.V0);
					}
				}
			}
			// The return value is the state field as it stands after any change made above.
			c.V0 = mem.ReadU32(c.S0 + 28);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(PGXP_R.V0, c.S0 + 28, c.V0);
			}
		}
		c.RA = mem.ReadU32(c.SP + 36);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PGXP_R.RA, c.SP + 36, c.RA);
		}
		c.S0 = mem.ReadU32(c.SP + 32);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PGXP_R.S0, c.SP + 32, c.S0);
		}
		uint _old_a3 = c.SP;
		c.SP += 40;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PGXP_R.SP, PGXP_R.SP, 40, c.SP, _old_a3);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(925)]
	public static void VIDEO_updateframexy__Fiii(CpuContext c, IMemory m)
	{
		var __fn = __HookSlots[925];
		// Slot 925 dispatches to a hook if one is set, otherwise to
		// VIDEO_updateframexy__Fiii_Orig.
		if (__fn != null) { __fn(c, m); return; }
		VIDEO_updateframexy__Fiii_Orig(c, m);
	}
}
