/*
 * Steps a card command state machine and routes two card entry points through replaceable hook
 * slots. MemCardCmd_cb_Orig works on an emulated CPU context. It reads the state word that A0
 * points to and picks a handler through a table of code addresses in emulated memory. Each handler
 * calls card event helpers, updates shared globals and usually writes the next state back. The
 * globals between At - 30652 and At - 30624 carry data from one state to the next: a retry
 * counter, an event code, a flag, a bit mask and a result word. The hook wrappers run an installed
 * slot function in place of the default when one is present.
 */
namespace Recompiled;

using global::System;
using global::System.Runtime.CompilerServices;
using global::RecompOne.Runtime.Context;
using global::RecompOne.Runtime.Dispatch;
using global::RecompOne.Runtime.Memory;
using global::RecompOne.Runtime.Modding;
using global::RecompOne.Runtime.Sdk;
using global::RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
	/// <summary>
	/// V0 is returned as 0 while the command is still in progress and as 1 once a final result word
	/// has been stored. The prologue builds a 32-byte frame and saves S0, S1 and RA there, because
	/// the handlers call out and S0 must keep the state pointer across those calls.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void MemCardCmd_cb_Orig(CpuContext c, IMemory m) {
		var b = (PSMemory)m;
		uint s = c.SP;
		c.SP = c.SP - 32;
		// Each Pgxp line repeats the operation just before it for precision tracking, and only
		// when tracking is on; it changes no registers or memory.
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, s);
		b.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
		c.S0 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
		b.WriteU32(c.SP + 24, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
		b.WriteU32(c.SP + 20, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
		c.V1 = b.ReadU32(c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
		uint __temp_10 = c.V1;
		// States of 32 and above (unsigned) skip the table and return 0 with the state unchanged.
		// States 0 to 31 read the table word at At + state*4 + 31592; for example, state 5 adds 20
		// to the base.
		c.V0 = (c.V1 < unchecked((ushort)32)) ? 1u : 0;
		if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)32), c.V0, __temp_10);
		if (c.V0 == 0) {
			uint __temp_11 = c.V1;
			c.V0 = c.V1 << 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __temp_11);
			goto L189;
		}
		else {
			uint __temp_12 = c.V1;
			c.V0 = c.V1 << 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __temp_12);
			c.At = 2147811328;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
			uint __temp_13 = c.At;
			uint __temp_14 = c.V0;
			c.At = __temp_13 + __temp_14;
			if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, __temp_13, __temp_14);
			c.V0 = b.ReadU32(c.At + 31592);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.At + 31592, c.V0);
			// The loaded word is a code address. The six known addresses map to the handlers
			// below, and any other address goes to the dispatcher, after which this method returns
			// at once.
			switch (c.V0) {
				case 0x800FB818: goto L8;
				case 0x800FB848: goto L11;
				case 0x800FB8AC: goto L38;
				case 0x800FB8CC: goto L41;
				case 0x800FB8F8: goto L58;
				case 0x800FB9F4: goto L189;
			}
			Dispatcher.Call(c, m, c.V0);
			return;
		}
		// Zeroes the flag at At-30644, the event code at At-30648 and the retry counter at
		// At-30652 before UserFuncOpen, then sets state 10.
		L8:;
		c.A0 = 2148532224;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		uint __temp_16 = c.A0;
		c.A0 = c.A0 - 19044;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-19044), c.A0, __temp_16);
		c.At = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		b.WriteU32(c.At - 30644, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 30644, 0);
		c.At = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		b.WriteU32(c.At - 30648, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 30648, 0);
		c.At = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		b.WriteU32(c.At - 30652, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 30652, 0);
		// Each RA store before a call sets the return-address register the way a call instruction
		// would; the call itself is a direct C# invocation.
		c.RA = 2148513852;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		UserFuncOpen(c, m);
		c.V0 = 10;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		b.WriteU32(c.S0, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
		goto L189;
		// Reads the result word at At-30632, which later states fill in. A value of 0 moves to
		// state 30, a value of 3 starts a clear, and any other value returns 1 with the state
		// unchanged.
		L11:;
		c.S1 = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
		uint __temp_18 = c.S1;
		c.S1 = c.S1 - 30632;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)-30632), c.S1, __temp_18);
		c.V1 = b.ReadU32(c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
		if (c.V1 == 0) {
			c.V0 = 3;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			goto L78;
		}
		else {
			c.V0 = 3;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 != c.V0) {
				c.V0 = 1;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				goto L122;
			}
		}
		// For result 3, sets the flag and ORs bit (word at S1+8, masked to 31) into the mask at
		// At-30640. For example, a word of 2 sets mask value 4.
		c.V0 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		c.A0 = b.ReadU32(c.S1 + 8);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8, c.A0);
		c.V0 = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.V0 = b.ReadU32(c.V0 - 30640);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 30640, c.V0);
		c.V1 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
		c.At = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		b.WriteU32(c.At - 30644, c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 30644, c.V1);
		uint __temp_19 = c.A0;
		uint __temp_20 = c.V1;
		c.V1 = __temp_20 << ((int)__temp_19 & 31);
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)__temp_19 & 31, c.V1, __temp_20);
		uint __temp_21 = c.V0;
		uint __temp_22 = c.V1;
		c.V0 = __temp_21 | __temp_22;
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __temp_21, __temp_22);
		c.At = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		b.WriteU32(c.At - 30640, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 30640, c.V0);
		c.RA = 2148513940;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		_clr_card_event(c, m);
		// A0 is reloaded because _clr_card_event may overwrite that register. _card_clear takes
		// the same word, and then the state becomes 21.
		c.A0 = b.ReadU32(c.S1 + 8);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8, c.A0);
		c.RA = 2148513952;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		_card_clear(c, m);
		c.V0 = 21;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		b.WriteU32(c.S0, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
		goto L189;
		// If _chk_card_event_x reports nothing, returns 0 with the state unchanged. Otherwise it
		// consumes the event, writes state 30 and falls into the next handler.
		L38:;
		c.RA = 2148513972;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		_chk_card_event_x(c, m);
		if (c.V0 == 0) {
			c.V0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
			goto L122;
		}
		c.V0 = 0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
		c.RA = 2148513988;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		_get_card_event_x(c, m);
		c.V0 = 30;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		b.WriteU32(c.S0, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
		// Reached directly or by fall-through. It adds 1 to the state after func_8010A99C, so the
		// fall-through path ends at state 31, not 30.
		L41:;
		c.RA = 2148514004;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		_clr_card_event(c, m);
		c.A0 = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		c.A0 = b.ReadU32(c.A0 - 30624);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 30624, c.A0);
		c.RA = 2148514020;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_8010A99C(c, m);
		c.V0 = b.ReadU32(c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
		uint __temp_23 = c.V0;
		c.V0 = c.V0 + 1;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __temp_23);
		b.WriteU32(c.S0, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
		goto L189;
		// Polls _chk_card_event. When there is an event, its code is stored at At-30648 and then
		// classified.
		L58:;
		c.RA = 2148514048;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		_chk_card_event(c, m);
		if (c.V0 == 0) {
			c.V0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
			goto L122;
		}
		c.V0 = 0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
		c.RA = 2148514064;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		_get_card_event(c, m);
		c.V1 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
		c.At = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		b.WriteU32(c.At - 30648, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 30648, c.V0);
		uint __temp_24 = c.V1;
		c.V0 = ((int)__temp_24 < unchecked((short)3)) ? 1u : 0;
		if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)3), c.V0, __temp_24);
		// The compare is signed. Codes 1 and 2 retry, negative codes finalize, and 0 stores a
		// result. Among codes of 3 and up, only 4 retries and the rest finalize.
		if (c.V0 != 0) {
			if ((int)c.V1 > (int)0) {
				goto L62;
			}
			if (c.V1 != 0) {
				goto L64;
			}
		}
		else {
			c.V0 = 4;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 != c.V0) {
				goto L64;
			}
			goto L62;
		}
		// For code 0, stores 3 in the result word if the flag was set and 0 otherwise. At-30636 +
		// 4 is the same word that the handler at L11 reads as At-30632. Returns 1.
		c.V0 = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.V0 = b.ReadU32(c.V0 - 30644);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 30644, c.V0);
		if (c.V0 == 0) {
			c.V1 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
		}
		else {
			c.V1 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
			c.V1 = 3;
			if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
		}
		c.V0 = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		uint __temp_25 = c.V0;
		c.V0 = c.V0 - 30636;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-30636), c.V0, __temp_25);
		b.WriteU32(c.V0 + 4, c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4, c.V1);
		c.V0 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		goto L122;
		// Increments the retry counter. While it stays under 5, the state is set to 30 and 0 is
		// returned. For example, a counter of 4 becomes 5, fails the test and finalizes through
		// L64.
		L62:
		c.V0 = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.V0 = b.ReadU32(c.V0 - 30652);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 30652, c.V0);
		uint __temp_26 = c.V0;
		c.V0 = c.V0 + 1;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __temp_26);
		c.At = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
		b.WriteU32(c.At - 30652, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 30652, c.V0);
		uint __temp_27 = c.V0;
		c.V0 = ((int)c.V0 < unchecked((short)5)) ? 1u : 0;
		if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)5), c.V0, __temp_27);
		if (c.V0 == 0) {
			goto L64;
		}
		L78:;
		c.V0 = 30;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		b.WriteU32(c.S0, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
		goto L189;
		// Finalizes from the stored event code. Code 4 is written to the result word as is, and
		// other codes are converted by MemCardEventToRslt first; both paths return 1.
		L64:
		c.A0 = 2148859904;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		c.A0 = b.ReadU32(c.A0 - 30648);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 30648, c.A0);
		c.V0 = 4;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		if (c.A0 == c.V0) {
			c.V0 = 2148859904;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			uint __temp_28 = c.V0;
			c.V0 = c.V0 - 30636;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-30636), c.V0, __temp_28);
			b.WriteU32(c.V0 + 4, c.A0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 4, c.A0);
			c.V0 = 1;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		}
		else {
			c.RA = 2148514272;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			MemCardEventToRslt(c, m);
			c.V1 = 2148859904;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			uint __temp_29 = c.V1;
			c.V1 = c.V1 - 30636;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)-30636), c.V1, __temp_29);
			b.WriteU32(c.V1 + 4, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0);
			c.V0 = 1;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		}
		goto L122;
		// L189 sets the in-progress return value 0. L122 keeps whatever V0 its path set, then
		// restores S0, S1 and RA and releases the frame.
		L189:;
		c.V0 = 0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
		L122:;
		c.RA = b.ReadU32(c.SP + 24);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
		c.S1 = b.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
		c.S0 = b.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
		uint __temp_34 = c.SP;
		c.SP = c.SP + 32;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, __temp_34);
		return;
	}
	
	/// <summary>
	/// Runs the function in hook slot 2201 instead of the default when one is installed; otherwise
	/// runs MemCardReadData_Orig.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(2201)]
	public static void MemCardReadData(CpuContext c, IMemory m) {
		var hookFn = __HookSlots[2201];
		if (hookFn != null) { hookFn(c, m); return; }
		MemCardReadData_Orig(c, m);
	}
	
	/// <summary>
	/// Forwards the same context and memory to LibMcrd.MemCardReadData.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void MemCardReadData_Orig(CpuContext c, IMemory m) {
		LibMcrd.MemCardReadData(c, m);
	}
	
	/// <summary>
	/// Follows the same hook pattern as MemCardReadData, using slot 2202 and falling back to
	/// MemCardReadData_cb_Orig.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(2202)]
	public static void MemCardReadData_cb(CpuContext c, IMemory m) {
		var hookFn = __HookSlots[2202];
		if (hookFn != null) { hookFn(c, m); return; }
		MemCardReadData_cb_Orig(c, m);
	}
}
