/*
 * Post-race menu command handlers that work on a CPU register context and emulated memory. Each
 * handler takes a menu command pointer in A0, writes 2 into its first word, and stores an address
 * chosen from game state into the word at offset 4. Callees get their return address in RA before
 * the call. Registers they must keep are saved in a stack frame and restored before returning.
 * When CpuTracking is on, register and memory updates are mirrored to the Pgxp tracking helpers.
 * The hooked entry points run a delegate installed in __HookSlots if one is present; otherwise
 * they run the matching _Orig body.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static unsafe partial class nfs4_front {
    /// <summary>
    /// Picks the next menu target from the byte at 0x801158bc. For 2 it uses the
    /// tournament-finished result. For 6 it uses base+0x345c. For 1 it uses base+0x38f8 when
    /// MenuExtended_DidUserWinBeTheCop__Fv returns nonzero. Any other case uses base+0xb0, where
    /// base is the word at 0x80051ee0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MenuExtended_PostGameMenu__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
        // This cast throws if m is not a PSMemory.
        var mem = (PSMemory)m;
		// Reserves a 0x18-byte frame and saves S0 and RA at +0x10 and +0x14, because the calls
		// below overwrite RA and the code reuses S0.
		var sp = c.SP;
		c.SP -= 0x18;
		if (CpuTracking) Addi(29, 29, -0x18, c.SP, sp);
		mem.WriteU32(c.SP + 0x10, c.S0);
		if (CpuTracking) Sw(16, c.SP + 0x10, c.S0);
		mem.WriteU32(c.SP + 0x14, c.RA);
		if (CpuTracking) Sw(31, c.SP + 0x14, c.RA);
		// S0 keeps the command pointer across the calls, since A0 is reused as an argument
		// register.
		c.S0 = c.A0;
		if (CpuTracking) Move(16, 4, c.S0);
		c.RA = 0x8002dbd8;
		if (CpuTracking) Const(31, c.RA);
		func_8004AD14(c, m);
		c.V1 = 2;
		if (CpuTracking) Const(3, c.V1);
		c.V0 = 0x80110000;
		if (CpuTracking) Lui(2, c.V0);
		// The command's first word is set to 2 before any branch, so every path leaves it at 2.
		mem.WriteU32(c.S0, c.V1);
		if (CpuTracking) Sw(3, c.S0, c.V1);
		// ReadU8 zero-extends, so A0 ranges from 0 to 255 and the signed compares below behave
		// like unsigned ones.
		c.A0 = mem.ReadU8(c.V0 + 0x58bc);
		if (CpuTracking) Invalidate(4);
		if (c.A0 == c.V1) {
			var _a = c.A0;
			c.V0 = (int)c.A0 < 3 ? 1u : 0u;
			if (CpuTracking) Slti(2, 4, 3, c.V0, _a);
			// A0 becomes 0x80115d90 and is passed as the object to
			// IsTournamentFinished__18tTournamentManager.
			c.A0 = 0x80110000;
			if (CpuTracking) Lui(4, c.A0);
			var _do = c.A0;
			c.A0 += 0x5d90;
			if (CpuTracking) Addi(4, 4, 0x5d90, c.A0, _do);
			c.RA = 0x8002dc2c;
			if (CpuTracking) Const(31, c.RA);
			IsTournamentFinished__18tTournamentManager(c, m);
			var _if = c.V0;
			// Only the low 16 bits of the result count: a return of 0x10000 shifts to 0 and is
			// treated as not finished.
			c.V0 = c.V0 << 16;
			if (CpuTracking) Sll(2, 2, 16, c.V0, _if);
			var finished = c.V0 != 0;
			c.V0 = 0x80050000;
			if (CpuTracking) Lui(2, c.V0);
			c.V0 = mem.ReadU32(c.V0 + 0x1ee0);
			if (CpuTracking) Lw(2, c.V0 + 0x1ee0, c.V0);
			if (finished) {
				var _in = c.V0;
				c.V0 += 0x35d8;
				if (CpuTracking) Addi(2, 2, 0x35d8, c.V0, _in);
				mem.WriteU32(c.S0 + 4, c.V0);
				if (CpuTracking) Sw(2, c.S0 + 4, c.V0);
				c.V0 = 0x80050000;
				if (CpuTracking) Lui(2, c.V0);
				// The finished and unfinished paths choose different objects through the pointers
				// at 0x800522f8 and 0x800522fc. The shared store below then sets +0x84 of the
				// chosen object to 1.
				c.V1 = mem.ReadU32(c.V0 + 0x22f8);
				if (CpuTracking) Lw(3, c.V0 + 0x22f8, c.V1);
			}
			else {
				var _is = c.V0;
				c.V0 += 0x3530;
				if (CpuTracking) Addi(2, 2, 0x3530, c.V0, _is);
				mem.WriteU32(c.S0 + 4, c.V0);
				if (CpuTracking) Sw(2, c.S0 + 4, c.V0);
				c.V0 = 0x80050000;
				if (CpuTracking) Lui(2, c.V0);
				c.V1 = mem.ReadU32(c.V0 + 0x22fc);
				if (CpuTracking) Lw(3, c.V0 + 0x22fc, c.V1);
			}
			c.V0 = 1;
			if (CpuTracking) Const(2, c.V0);
			mem.WriteU32(c.V1 + 0x84, c.V0);
			if (CpuTracking) Sw(2, c.V1 + 0x84, c.V0);
		}
		else {
			var _b = c.A0;
			// V0 becomes 1 for values 0 to 2 and 0 for 3 and above, which selects one of the two
			// checks below.
			c.V0 = (int)c.A0 < 3 ? 1u : 0u;
			if (CpuTracking) Slti(2, 4, 3, c.V0, _b);
			var useDefault = true;
			if (c.V0 == 0) {
				c.V0 = 1;
				if (CpuTracking) Const(2, c.V0);
				c.V0 = 6;
				if (CpuTracking) Const(2, c.V0);
				// Values of 3 or more leave the default only when they equal 6.
				var isSix = c.A0 == c.V0;
				c.V0 = 0x80050000;
				if (CpuTracking) Lui(2, c.V0);
				if (isSix) {
					c.V0 = mem.ReadU32(c.V0 + 0x1ee0);
					if (CpuTracking) Lw(2, c.V0 + 0x1ee0, c.V0);
					var _on = c.V0;
					c.V0 += 0x345c;
					if (CpuTracking) Addi(2, 2, 0x345c, c.V0, _on);
					useDefault = false;
				}
			}
			else {
				c.V0 = 1;
				if (CpuTracking) Const(2, c.V0);
				// MenuExtended_DidUserWinBeTheCop__Fv is called only for value 1. Values 0 and 2
				// go straight to the default.
				var isOne = c.A0 == c.V0;
				c.V0 = 0x80050000;
				if (CpuTracking) Lui(2, c.V0);
				if (isOne) {
					c.RA = 0x8002dc90;
					if (CpuTracking) Const(31, c.RA);
					MenuExtended_DidUserWinBeTheCop__Fv(c, m);
					var won = c.V0 != 0;
					c.V0 = 0x80050000;
					if (CpuTracking) Lui(2, c.V0);
					if (won) {
						c.V0 = mem.ReadU32(c.V0 + 0x1ee0);
						if (CpuTracking) Lw(2, c.V0 + 0x1ee0, c.V0);
						var _or = c.V0;
						c.V0 += 0x38f8;
						if (CpuTracking) Addi(2, 2, 0x38f8, c.V0, _or);
						useDefault = false;
					}
				}
			}
			// V0 already holds 0x80050000 on every path that reaches here. For example, value 4,
			// or value 1 with no win, gives the word at 0x80051ee0 plus 0xb0.
			if (useDefault) {
				c.V0 = mem.ReadU32(c.V0 + 0x1ee0);
				if (CpuTracking) Lw(2, c.V0 + 0x1ee0, c.V0);
				var _acc = c.V0;
				c.V0 += 0xb0;
				if (CpuTracking) Addi(2, 2, 0xb0, c.V0, _acc);
			}
			mem.WriteU32(c.S0 + 4, c.V0);
			if (CpuTracking) Sw(2, c.S0 + 4, c.V0);
		}
		// Restores RA and S0 from the frame and pops 0x18 bytes, in the reverse of the prologue.
		c.RA = mem.ReadU32(c.SP + 0x14);
		if (CpuTracking) Lw(31, c.SP + 0x14, c.RA);
		c.S0 = mem.ReadU32(c.SP + 0x10);
		if (CpuTracking) Lw(16, c.SP + 0x10, c.S0);
		var _add = c.SP;
		c.SP += 0x18;
		if (CpuTracking) Addi(29, 29, 0x18, c.SP, _add);
    }

    /// <summary>
    /// Runs the delegate in slot 502 instead of the body when one is installed. The delegate
    /// receives the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(502)]
    public static void MenuExtended_FinishedPlayer1GetName__FR12tMenuCommand(CpuContext c, IMemory m) {
        var s = __HookSlots[502];
        if (s != null) {
            s(c, m);
            return;
        }
        MenuExtended_FinishedPlayer1GetName__FR12tMenuCommand_Orig(c, m);
    }

    /// <summary>
    /// Sets the command word to 2, then takes one of two paths. If field +0x374 of the object at
    /// 0x800519a8 is nonzero and its +0x36c is zero, it fills a block at base+0x3244 and targets
    /// base+0x3750. Otherwise it runs lap-record checks and targets base+0x37fc.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MenuExtended_FinishedPlayer1GetName__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
		var sp = c.SP;
		// The 0x28-byte frame holds S0, S1, S2 and RA at +0x18 to +0x24. Offset +0x10 is a scratch
		// halfword for func_80049CC8.
		c.SP -= 0x28;
		if (CpuTracking) Addi(29, 29, -0x28, c.SP, sp);
		mem.WriteU32(c.SP + 0x20, c.S2);
		if (CpuTracking) Sw(18, c.SP + 0x20, c.S2);
		c.S2 = c.A0;
		if (CpuTracking) Move(18, 4, c.S2);
		c.V0 = 0x80050000;
		if (CpuTracking) Lui(2, c.V0);
		c.V1 = mem.ReadU32(c.V0 + 0x19a8);
		if (CpuTracking) Lw(3, c.V0 + 0x19a8, c.V1);
		c.V0 = 2;
		if (CpuTracking) Const(2, c.V0);
		mem.WriteU32(c.SP + 0x24, c.RA);
		if (CpuTracking) Sw(31, c.SP + 0x24, c.RA);
		mem.WriteU32(c.SP + 0x1c, c.S1);
		if (CpuTracking) Sw(17, c.SP + 0x1c, c.S1);
		mem.WriteU32(c.SP + 0x18, c.S0);
		if (CpuTracking) Sw(16, c.SP + 0x18, c.S0);
		mem.WriteU32(c.S2, c.V0);
		if (CpuTracking) Sw(2, c.S2, c.V0);
		c.V0 = mem.ReadU32(c.V1 + 0x374);
		if (CpuTracking) Lw(2, c.V1 + 0x374, c.V0);
		var handled = false;
		// Both the zero case here and the nonzero +0x36c case below fall through to the lap-record
		// path with V0 set to 0x80110000.
		if (c.V0 == 0) {
			c.V0 = 0x80110000;
			if (CpuTracking) Lui(2, c.V0);
		}
		else {
			c.V0 = 0x80110000;
			if (CpuTracking) Lui(2, c.V0);
			c.V0 = mem.ReadU32(c.V1 + 0x36c);
			if (CpuTracking) Lw(2, c.V1 + 0x36c, c.V0);
			if (c.V0 != 0) {
				c.V0 = 0x80110000;
				if (CpuTracking) Lui(2, c.V0);
			}
			else {
				c.V0 = 0x80110000;
				if (CpuTracking) Lui(2, c.V0);
				c.V0 = 0x80050000;
				if (CpuTracking) Lui(2, c.V0);
				c.A0 = mem.ReadU32(c.V0 + 0x1ee0);
				if (CpuTracking) Lw(4, c.V0 + 0x1ee0, c.A0);
				c.V0 = 1;
				if (CpuTracking) Const(2, c.V0);
				var _as = c.A0;
				// Fills fields of the block at base+0x3244: +0x80 gets 1, +0x1c gets the address
				// 0x80115c24, +0x20 gets 7, and +0x22 and +0x24 get 0.
				c.V1 = c.A0 + 0x3244;
				if (CpuTracking) Addi(3, 4, 0x3244, c.V1, _as);
				mem.WriteU16(c.V1 + 0x80, (ushort)c.V0);
				if (CpuTracking) Sh(2, c.V1 + 0x80, c.V0);
				c.V0 = 0x80110000;
				if (CpuTracking) Lui(2, c.V0);
				var _by = c.V0;
				c.V0 += 0x5c24;
				if (CpuTracking) Addi(2, 2, 0x5c24, c.V0, _by);
				mem.WriteU32(c.V1 + 0x1c, c.V0);
				if (CpuTracking) Sw(2, c.V1 + 0x1c, c.V0);
				c.V0 = 7;
				if (CpuTracking) Const(2, c.V0);
				mem.WriteU16(c.V1 + 0x20, (ushort)c.V0);
				if (CpuTracking) Sh(2, c.V1 + 0x20, c.V0);
				c.V0 = 0x80050000;
				if (CpuTracking) Lui(2, c.V0);
				c.V0 = mem.ReadU32(c.V0 + 0x2e44);
				if (CpuTracking) Lw(2, c.V0 + 0x2e44, c.V0);
				// base+0x3750 is stored both at +0x64 of the object pointed to by 0x80052e44 and
				// as the command's target.
				var _do = c.A0;
				c.A0 += 0x3750;
				if (CpuTracking) Addi(4, 4, 0x3750, c.A0, _do);
				mem.WriteU16(c.V1 + 0x24, (ushort)0);
				if (CpuTracking) Sh(0, c.V1 + 0x24, 0);
				mem.WriteU16(c.V1 + 0x22, (ushort)0);
				if (CpuTracking) Sh(0, c.V1 + 0x22, 0);
				mem.WriteU32(c.V0 + 0x64, c.A0);
				if (CpuTracking) Sw(4, c.V0 + 0x64, c.A0);
				mem.WriteU32(c.S2 + 4, c.A0);
				if (CpuTracking) Sw(4, c.S2 + 4, c.A0);
				handled = true;
			}
		}
		if (!handled) {
			var _if = c.V0;
			// S1 holds 0x80110e08 across all of the following calls, and S0 holds 0x80140000 so
			// the halfword at 0x8013daec can be reloaded.
			c.S1 = c.V0 + 0xe08;
			if (CpuTracking) Addi(17, 2, 0xe08, c.S1, _if);
			c.A0 = c.S1;
			if (CpuTracking) Move(4, 17, c.A0);
			c.S0 = 0x80140000;
			if (CpuTracking) Lui(16, c.S0);
			// The halfword is sign-extended; for example, 0xFFFF becomes 0xFFFFFFFF in A1.
			c.A1 = (uint)(short)mem.ReadU16(c.S0 - 0x2514);
			if (CpuTracking) Lh(5, c.S0 - 0x2514, c.A1);
			// A2 points at the stack slot at SP+0x10. When func_80049CC8 returns nonzero, the slot
			// is read back as the third argument to StatChk_SaveRecordLapTime__FP10Car_tStatsss.
			c.A2 = c.SP + 0x10;
			if (CpuTracking) Addi(6, 29, 0x10, c.A2, c.SP);
			c.RA = 0x8002dd6c;
			if (CpuTracking) Const(31, c.RA);
			func_80049CC8(c, m);
			if (c.V0 != 0) {
				c.A1 = (uint)(short)mem.ReadU16(c.S0 - 0x2514);
				if (CpuTracking) Lh(5, c.S0 - 0x2514, c.A1);
				c.A2 = (uint)(short)mem.ReadU16(c.SP + 0x10);
				if (CpuTracking) Lh(6, c.SP + 0x10, c.A2);
				c.A0 = c.S1;
				if (CpuTracking) Move(4, 17, c.A0);
				c.RA = 0x8002dd84;
				if (CpuTracking) Const(31, c.RA);
				StatChk_SaveRecordLapTime__FP10Car_tStatsss(c, m);
			}
			// A1 and A0 are reloaded before each call because a callee may overwrite argument
			// registers. Only S0 and S1 survive calls.
			c.A1 = (uint)(short)mem.ReadU16(c.S0 - 0x2514);
			if (CpuTracking) Lh(5, c.S0 - 0x2514, c.A1);
			c.A0 = c.S1;
			if (CpuTracking) Move(4, 17, c.A0);
			c.RA = 0x8002dd90;
			if (CpuTracking) Const(31, c.RA);
			func_8004A194(c, m);
			var _is = c.V0;
			// As above, only the low 16 bits of func_8004A194's result decide whether
			// func_8004A640 runs.
			c.V0 = c.V0 << 16;
			if (CpuTracking) Sll(2, 2, 16, c.V0, _is);
			var isRecord = c.V0 != 0;
			c.V0 = 0x80050000;
			if (CpuTracking) Lui(2, c.V0);
			if (isRecord) {
				c.A1 = (uint)(short)mem.ReadU16(c.S0 - 0x2514);
				if (CpuTracking) Lh(5, c.S0 - 0x2514, c.A1);
				c.A0 = c.S1;
				if (CpuTracking) Move(4, 17, c.A0);
				c.RA = 0x8002dda8;
				if (CpuTracking) Const(31, c.RA);
				func_8004A640(c, m);
				// V0 is set to 0x80050000 again because the call may have changed it, and the base
				// load below depends on it.
				c.V0 = 0x80050000;
				if (CpuTracking) Lui(2, c.V0);
			}
			c.V0 = mem.ReadU32(c.V0 + 0x1ee0);
			if (CpuTracking) Lw(2, c.V0 + 0x1ee0, c.V0);
			var _on = c.V0;
			c.V0 += 0x37fc;
			if (CpuTracking) Addi(2, 2, 0x37fc, c.V0, _on);
			mem.WriteU32(c.S2 + 4, c.V0);
			if (CpuTracking) Sw(2, c.S2 + 4, c.V0);
		}
		// Restores RA, S2, S1 and S0 and pops the 0x28-byte frame.
		c.RA = mem.ReadU32(c.SP + 0x24);
		if (CpuTracking) Lw(31, c.SP + 0x24, c.RA);
		c.S2 = mem.ReadU32(c.SP + 0x20);
		if (CpuTracking) Lw(18, c.SP + 0x20, c.S2);
		c.S1 = mem.ReadU32(c.SP + 0x1c);
		if (CpuTracking) Lw(17, c.SP + 0x1c, c.S1);
		c.S0 = mem.ReadU32(c.SP + 0x18);
		if (CpuTracking) Lw(16, c.SP + 0x18, c.S0);
		var _or = c.SP;
		c.SP += 0x28;
		if (CpuTracking) Addi(29, 29, 0x28, c.SP, _or);
    }

    /// <summary>
    /// Runs the delegate in slot 503 when one is installed; otherwise it runs
    /// MenuExtended_FinishedPlayer2GetName__FR12tMenuCommand_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(503)]
    public static void MenuExtended_FinishedPlayer2GetName__FR12tMenuCommand(CpuContext c, IMemory m) {
        var s = __HookSlots[503];
        if (s != null) {
            s(c, m);
            return;
        }
        MenuExtended_FinishedPlayer2GetName__FR12tMenuCommand_Orig(c, m);
    }
}
