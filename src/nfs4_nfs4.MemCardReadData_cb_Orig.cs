/*
 * Drives one step of a memory-card read as a state machine over a word whose address the caller
 * passes in A0, and routes two write entry points through replaceable hook slots. State 0 resets a
 * retry counter and moves to 10. State 10 spins on two helper calls, clears card events and moves
 * to 30. State 30 polls for a card event and either falls back to 10 for a retry or stores a
 * converted result and returns 1; every other state returns 0 without change. When CpuTracking is
 * set, each register step is mirrored into the PGXP tracker.
 */
#pragma warning disable CS1701, CS1702, CS0108, CS1998
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;
using static RecompOne.Runtime.Pgxp.Pgxp;
namespace Recompiled;

public static partial class nfs4_nfs4
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void MemCardReadData_cb_Orig(CpuContext c, IMemory m)
	{
		var mc = ((PSMemory)m);
		// S0, S1 and RA are saved in a 32-byte frame at SP+16, +20 and +24 and restored from the
		// same slots at the end, which every path reaches.
		var sp = c.SP;
		c.SP = c.SP - 32;
		if (CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp);
		mc.WriteU32(c.SP + 20, c.S1);
		if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
		c.S1 = c.A0;
		if (CpuTracking) PgxpCpu.Move(17, 4, c.S1);
		mc.WriteU32(c.SP + 24, c.RA);
		if (CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
		mc.WriteU32(c.SP + 16, c.S0);
		if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
		c.V1 = mc.ReadU32(c.S1 + 0);
		if (CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
		c.S0 = 10;
		if (CpuTracking) PgxpCpu.Const(16, c.S0);
		var waitForCard = false;
		var checkEvent = false;
		// The state compares as a signed int, so negative values take the below-11 branch; exactly
		// 10 goes straight to the wait.
		if (c.V1 == c.S0)
		{
			{
				var src = c.V1;
				c.V0 = (uint)((int)c.V1 < 11 ? 1 : 0);
				if (CpuTracking) PgxpCpu.Slti(2, 3, 11, c.V0, src);
			}
			waitForCard = true;
		}
		else
		{
			{
				var src = c.V1;
				c.V0 = (uint)((int)c.V1 < 11 ? 1 : 0);
				if (CpuTracking) PgxpCpu.Slti(2, 3, 11, c.V0, src);
			}
			if (c.V0 == 0)
			{
				c.V0 = 30;
				if (CpuTracking) PgxpCpu.Const(2, c.V0);
				// Among states of 11 or more, only 30 polls for an event; the rest return 0.
				if (c.V1 == c.V0)
				{
					c.V0 = 0;
					if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
					checkEvent = true;
				}
				else
				{
					c.V0 = 0;
					if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
				}
			}
			else
			{
				c.V0 = 30;
				if (CpuTracking) PgxpCpu.Const(2, c.V0);
				// State 0 starts a read: the counter word at 0x80130000 + 0x7FA8 is zeroed and the
				// state is set to 10 (held in S0), then the wait runs in this same call.
				if (c.V1 == 0)
				{
					c.V0 = 0;
					if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
					c.At = (uint)(0x80130000 << 0);
					if (CpuTracking) PgxpCpu.Lui(1, c.At);
					mc.WriteU32((c.At + 0x7FA8) + 0, 0);
					if (CpuTracking) PgxpCpu.Sw(0, ((c.At + 0x7FA8) + 0), 0);
					mc.WriteU32(c.S1 + 0, c.S0);
					if (CpuTracking) PgxpCpu.Sw(16, c.S1 + 0, c.S0);
					waitForCard = true;
				}
				else
				{
					c.V0 = 0;
					if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
				}
			}
		}
		if (waitForCard)
		{
			// S0 = 0x80150000 - 0x779C = 0x80148864, the base of a block whose words at +0, +4, +8
			// and +12 feed the helper calls below.
			c.S0 = 0x80150000;
			if (CpuTracking) PgxpCpu.Lui(16, c.S0);
			var bc_2 = c.S0;
			c.S0 = c.S0 - 0x779C;
			if (CpuTracking) PgxpCpu.Addi(16, 16, -0x779C, c.S0, bc_2);
			do
			{
				// Pending interrupts are polled on each pass; the loop repeats until func_8010A9CC
				// returns the word at S0+4, which is reread after every call.
				Interrupts.Poll(c, m);
				c.A0 = mc.ReadU32(c.S0 + 0);
				if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 0, c.A0);
				c.A1 = mc.ReadU32(c.S0 + 4);
				if (CpuTracking) PgxpCpu.Lw(5, c.S0 + 4, c.A1);
				c.A2 = 0;
				if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
				c.RA = 0x800FBB34;
				if (CpuTracking) PgxpCpu.Const(31, c.RA);
				func_8010A9CC(c, m);
				c.V1 = mc.ReadU32(c.S0 + 4);
				if (CpuTracking) PgxpCpu.Lw(3, c.S0 + 4, c.V1);
			} while (c.V0 != c.V1);
			c.RA = 0x800FBB4C;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			// _clr_card_event runs only after that match and before the second loop.
			_clr_card_event(c, m);
			c.S0 = 0x80150000;
			if (CpuTracking) PgxpCpu.Lui(16, c.S0);
			var bc_3 = c.S0;
			c.S0 = c.S0 - 0x779C;
			if (CpuTracking) PgxpCpu.Addi(16, 16, -0x779C, c.S0, bc_3);
			while (true)
			{
				Interrupts.Poll(c, m);
				c.A0 = mc.ReadU32(c.S0 + 0);
				if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 0, c.A0);
				c.A1 = mc.ReadU32(c.S0 + 12);
				if (CpuTracking) PgxpCpu.Lw(5, c.S0 + 12, c.A1);
				c.A2 = mc.ReadU32(c.S0 + 8);
				if (CpuTracking) PgxpCpu.Lw(6, c.S0 + 8, c.A2);
				c.RA = 0x800FBB68;
				if (CpuTracking) PgxpCpu.Const(31, c.RA);
				// This loop repeats until func_8010A9DC returns 0; the V0 = 30 inside it is
				// overwritten on each pass.
				func_8010A9DC(c, m);
				if (c.V0 == 0)
				{
					break;
				}
				c.V0 = 30;
				if (CpuTracking) PgxpCpu.Const(2, c.V0);
			}
			c.V0 = 30;
			if (CpuTracking) PgxpCpu.Const(2, c.V0);
			// The state advances to 30, so the next call polls for the card event; this call
			// returns 0.
			mc.WriteU32(c.S1 + 0, c.V0);
			if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 0, c.V0);
			c.V0 = 0;
			if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
		}
		else if (checkEvent)
		{
			c.RA = 0x800FBB80;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			// With no event pending, the state stays at 30 and 0 is returned.
			_chk_card_event(c, m);
			if (c.V0 == 0)
			{
				c.V0 = 0;
				if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
			}
			else
			{
				c.V0 = 0;
				if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
				c.RA = 0x800FBB90;
				if (CpuTracking) PgxpCpu.Const(31, c.RA);
				_get_card_event(c, m);
				c.A0 = c.V0;
				if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
				var toResult = true;
				// A nonzero event bumps the counter: values 1, 2 and 3 set the state back to 10
				// (S0 still holds 10) and return 0. After a reset at state 0, the fourth nonzero
				// event (counter 4) is passed on as the result.
				if (c.A0 != 0)
				{
					c.V0 = (uint)(0x80130000 << 0);
					if (CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V0 = mc.ReadU32((c.V0 + 0x7FA8) + 0);
					if (CpuTracking) PgxpCpu.Lw(2, ((c.V0 + 0x7FA8) + 0), c.V0);
					var bc_9 = c.V0;
					c.V0 = c.V0 + 1;
					if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, bc_9);
					c.At = (uint)(0x80130000 << 0);
					if (CpuTracking) PgxpCpu.Lui(1, c.At);
					mc.WriteU32((c.At + 0x7FA8) + 0, c.V0);
					if (CpuTracking) PgxpCpu.Sw(2, ((c.At + 0x7FA8) + 0), c.V0);
					{
						var src = c.V0;
						c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
						if (CpuTracking) PgxpCpu.Slti(2, 2, 4, c.V0, src);
					}
					if (c.V0 != 0)
					{
						mc.WriteU32(c.S1 + 0, c.S0);
						if (CpuTracking) PgxpCpu.Sw(16, c.S1 + 0, c.S0);
						c.V0 = 0;
						if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
						toResult = false;
					}
				}
				else
				{
					c.A0 = 0;
					if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
				}
				if (toResult)
				{
					c.RA = 0x800FBBD4;
					if (CpuTracking) PgxpCpu.Const(31, c.RA);
					// MemCardEventToRslt converts the event in A0. Its result is stored at
					// 0x80150000 - 0x77AC + 4 = 0x80148858 and the method returns 1, with the
					// state left at 30.
					MemCardEventToRslt(c, m);
					c.V1 = 0x80150000;
					if (CpuTracking) PgxpCpu.Lui(3, c.V1);
					var bc_10 = c.V1;
					c.V1 = c.V1 - 0x77AC;
					if (CpuTracking) PgxpCpu.Addi(3, 3, -0x77AC, c.V1, bc_10);
					mc.WriteU32(c.V1 + 4, c.V0);
					if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0);
					c.V0 = 1;
					if (CpuTracking) PgxpCpu.Const(2, c.V0);
				}
			}
		}
		c.RA = mc.ReadU32(c.SP + 24);
		if (CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
		c.S1 = mc.ReadU32(c.SP + 20);
		if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
		c.S0 = mc.ReadU32(c.SP + 16);
		if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
		var bc_12 = c.SP;
		c.SP = c.SP + 32;
		if (CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, bc_12);
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(2203)]
	public static void MemCardWriteData(CpuContext c, IMemory m)
	{
		// An installed hook in slot 2203 replaces the whole call; MemCardWriteData_Orig runs only
		// when the slot is null.
		var hook = __HookSlots[2203];
		if (hook != null)
		{
			hook(c, m);
		}
		else
		{
			MemCardWriteData_Orig(c, m);
		}
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void MemCardWriteData_Orig(CpuContext c, IMemory m)
	{
		// Hands the write entirely to LibMcrd with the same context and memory.
		LibMcrd.MemCardWriteData(c, m);
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(2204)]
	public static void MemCardWriteData_cb(CpuContext c, IMemory m)
	{
		// Same dispatch as MemCardWriteData, using slot 2204 and falling back to
		// MemCardWriteData_cb_Orig.
		var hook = __HookSlots[2204];
		if (hook != null)
		{
			hook(c, m);
		}
		else
		{
			MemCardWriteData_cb_Orig(c, m);
		}
		return;
	}

}
