/*
 * Resets and sets up a table of sixteen 16-byte audio track slots, working on emulated CPU
 * registers and memory, with the table's base pointer stored at GP+524. StartUp allocates the
 * 256-byte table through reservememadr only when that pointer is zero, then sets every slot's
 * offset-4 word to -1, and then always calls AudioTrk_Reset__Fv. Reset releases the voice channel
 * of any slot whose offset-4 word is not -1, clears all sixteen slots, and then walks a second
 * record array reached through a fixed global pointer. The public entry points check hook slots
 * 577 and 578 first, and a registered hook runs in place of the default body.
 */
namespace Recompiled;
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
public static partial class nfs4_nfs4 {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void AudioTrk_Reset__Fv_Orig(CpuContext c, IMemory m) {
		PSMemory p = (PSMemory)m;
		// The table pointer is loaded before the frame is built. The zero test comes only after
		// the registers are saved.
		c.V0 = p.ReadU32(c.GP + 524u);
		// Each PgxpCpu call copies the operation just done into the tracking state, and it runs
		// only while CpuTracking is on.
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 524u, c.V0); }
		uint t0;
		uint t1;
		t0 = c.SP;
		// A 32-byte frame holds RA and S2..S0 at offsets 28..16. S0–S2 must survive the
		// freeVoiceChannel call, and they are restored from the same offsets at the end.
		c.SP = c.SP - 32u;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, t0); }
		p.WriteU32(c.SP + 28u, c.RA);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
		p.WriteU32(c.SP + 24u, c.S2);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
		p.WriteU32(c.SP + 20u, c.S1);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
		p.WriteU32(c.SP + 16u, c.S0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
		// When the pointer is zero, the slot loop is skipped entirely.
		if (c.V0 != 0u) {
			c.S1 = 0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
			// 0xFFFFFFFF marks a slot with no channel. It is the value compared against, the word
			// written back, and, cut to 16 bits, the 0xFFFF halfword.
			c.S2 = 4294967295u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
			do {
				// Polling on every pass lets pending interrupts be serviced inside the loop.
				RecompOne.Runtime.Interrupts.Poll(c, m);
				c.V0 = p.ReadU32(c.GP + 524u);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 524u, c.V0); }
				t0 = c.S1;
				// S0 is the slot's byte offset, so index 3 gives offset 48.
				c.S0 = c.S1 << 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 17, 4, c.S0, t0); }
				t1 = c.V0;
				t0 = c.S0;
				c.V0 = t1 + t0;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, t1, t0); }
				c.V0 = p.ReadU32(c.V0 + 4u);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 4u, c.V0); }
				if (c.V0 != c.S2) {
					t0 = c.S1;
					// The channel number is the slot index plus 55, so slot 0 gives 55 and slot 15
					// gives 70.
					c.A0 = c.S1 + 55u;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 55, c.A0, t0); }
					// RA is loaded with the guest return address before the call, so the callee
					// sees the expected link value.
					c.RA = 2147995652u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
					freeVoiceChannel__Fi(c, m);
					c.V0 = p.ReadU32(c.GP + 524u);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 524u, c.V0); }
					t1 = c.V0;
					t0 = c.S0;
					c.V0 = t1 + t0;
					if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, t1, t0); }
					// The slot is marked empty after its channel is freed, so a later Reset does
					// not free it a second time.
					p.WriteU32(c.V0 + 4u, c.S2);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.V0 + 4u, c.S2); }
				}
				c.V0 = p.ReadU32(c.GP + 524u);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 524u, c.V0); }
				t0 = c.S1;
				// The index is bumped before the writes, but S0 still holds the current slot's
				// offset, so the writes land on this slot.
				c.S1 = c.S1 + 1u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, t0); }
				t1 = c.V0;
				t0 = c.S0;
				c.V0 = t1 + t0;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, t1, t0); }
				// Every slot gets word 0 cleared and halfword 12 set to 0xFFFF, whether or not a
				// channel was freed.
				p.WriteU32(c.V0 + 0u, 0u);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 0u, 0u); }
				p.WriteU16(c.V0 + 12u, (ushort)c.S2);
				if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.V0 + 12u, c.S2); }
				t0 = c.S1;
				// The signed test ends the loop after index 15, which covers sixteen slots in all.
				c.V0 = (uint)((int)c.S1 < 16 ? 1 : 0);
				if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 16, c.V0, t0); }
			} while (c.V0 != 0u);
		}
		c.V1 = 2148794368u;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
		c.V1 = p.ReadU32(c.V1 - 9692u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 9692u, c.V1); }
		// A null pointer here skips the record walk.
		if (c.V1 != 0u) {
			c.V0 = p.ReadU32(c.V1 + 4u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4u, c.V0); }
			c.A0 = 0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
			// The record count at offset 4 is signed, so zero or a negative count skips the loop.
			if ((int)c.V0 > 0) {
				c.A1 = 4294967295u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
				t0 = c.V1;
				// V1 points at the first record's byte at offset 37, and V1-9 is its halfword at
				// offset 28. Each later record is 24 bytes further on.
				c.V1 = c.V1 + 37u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 37, c.V1, t0); }
				while (true) {
					RecompOne.Runtime.Interrupts.Poll(c, m);
					p.WriteU8(c.V1, (byte)c.A1);
					if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, c.A1); }
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
					// The global pointer and the count are reloaded on every pass, so the loop
					// bound follows the current count.
					c.V0 = p.ReadU32(c.V0 - 9692u);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9692u, c.V0); }
					p.WriteU16(c.V1 - 9u, (ushort)0u);
					if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V1 - 9u, 0u); }
					c.V0 = p.ReadU32(c.V0 + 4u);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 4u, c.V0); }
					t0 = c.A0;
					c.A0 = c.A0 + 1u;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, t0); }
					t0 = c.A0;
					t1 = c.V0;
					// With a count of 3, A0 becomes 1, 2 and then 3, and the loop exits after the
					// third record.
					c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, t0, t1); }
					if (c.V0 == 0u) { break; }
					t0 = c.V1;
					c.V1 = c.V1 + 24u;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 24, c.V1, t0); }
				}
				t0 = c.V1;
				c.V1 = c.V1 + 24u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 24, c.V1, t0); }
			}
		}
		// Restores the saved registers and releases the 32-byte frame.
		c.RA = p.ReadU32(c.SP + 28u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
		c.S2 = p.ReadU32(c.SP + 24u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
		c.S1 = p.ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
		c.S0 = p.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
		t0 = c.SP;
		c.SP = c.SP + 32u;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, t0); }
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(577)]
	public static void AudioTrk_StartUp__Fv(CpuContext c, IMemory m) {
		// A non-null hook in slot 577 fully replaces the default startup.
		Action<CpuContext, IMemory> hook577 = __HookSlots[577];
		if (hook577 != null) {
			hook577(c, m);
			return;
		}
		AudioTrk_StartUp__Fv_Orig(c, m);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void AudioTrk_StartUp__Fv_Orig(CpuContext c, IMemory m) {
		PSMemory p = (PSMemory)m;
		c.V0 = p.ReadU32(c.GP + 524u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 524u, c.V0); }
		uint t0;
		t0 = c.SP;
		c.SP = c.SP - 24u;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, t0); }
		p.WriteU32(c.SP + 16u, c.RA);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
		// The table is allocated only while the pointer is zero, so later StartUp calls reuse it.
		if (c.V0 == 0u) {
			c.A0 = 2147811328u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
			t0 = c.A0;
			c.A0 = c.A0 + 24596u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 24596, c.A0, t0); }
			// The size 256 equals 16 slots times 16 bytes.
			c.A1 = 256u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
			c.A2 = 0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
			c.RA = 2147995840u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			reservememadr(c, m);
			p.WriteU32(c.GP + 524u, c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 524u, c.V0); }
			c.A0 = 4294967295u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
			c.V1 = 15u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
			t0 = c.V0;
			// The loop starts at the last slot (offset 240) and steps down 16 bytes at a time.
			c.V0 = c.V0 + 240u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 240, c.V0, t0); }
			while (true) {
				RecompOne.Runtime.Interrupts.Poll(c, m);
				p.WriteU32(c.V0 + 4u, c.A0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 + 4u, c.A0); }
				t0 = c.V1;
				c.V1 = c.V1 - 1u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -1, c.V1, t0); }
				// V1 counts 15 down to 0 and breaks when it goes negative, giving sixteen writes
				// at offsets 240 through 0.
				if ((int)c.V1 < 0) { break; }
				t0 = c.V0;
				c.V0 = c.V0 - 16u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -16, c.V0, t0); }
			}
			t0 = c.V0;
			c.V0 = c.V0 - 16u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -16, c.V0, t0); }
		}
		c.RA = 2147995880u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		// Reset always runs. On a freshly filled table every marker is -1, so no channel is freed.
		AudioTrk_Reset__Fv(c, m);
		c.RA = p.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
		t0 = c.SP;
		c.SP = c.SP + 24u;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, t0); }
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(578)]
	public static void AudioTrk_AddCustomObject__FP9AudioElemiP8coorddefiP8Car_tObji(CpuContext c, IMemory m) {
		// A non-null hook in slot 578 replaces the default AddCustomObject body.
		Action<CpuContext, IMemory> hook578 = __HookSlots[578];
		if (hook578 != null) {
			hook578(c, m);
			return;
		}
		AudioTrk_AddCustomObject__FP9AudioElemiP8coorddefiP8Car_tObji_Orig(c, m);
	}
}
