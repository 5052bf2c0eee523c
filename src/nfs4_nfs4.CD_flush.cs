/*
 * Drives a group of byte-wide memory targets whose addresses are not fixed but read from pointer
 * words stored just below one base constant, 2148794368, and also updates structure fields and
 * state words near that base. CD_flush writes a byte through one pointer, then repeatedly polls
 * interrupts and rewrites bytes until the low three bits of a status byte read zero. After that it
 * resets three state bytes and stores 4901 through another pointer. CD_initvol fills halfword
 * fields of a structure reached through a pointer, then sends four bytes staged in an 8-byte stack
 * scratch area. CD_initintr zeroes four state words and calls two routines in order. Each public
 * entry first checks its __HookSlots entry and runs a registered hook instead of its _Orig body;
 * values pass through CpuContext registers, with the result in V0, and every PgxpCpu call is
 * skipped unless Pgxp.CpuTracking is set.
 */
using System.Runtime;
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
		/// CD_flush — writes 1 to the index register, then polls the low three status bits
		/// until they read zero, resets the state bytes and stores 4901 in the config word.
		/// </summary>
		[HookSlot(2475)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CD_flush(CpuContext c, IMemory m)
		{
			// When the __HookSlots entry for slot 2475 is non-null, it replaces the whole body and
			// CD_flush_Orig is not run; otherwise the body runs with the same context and memory.
			var hookFn = __HookSlots[2475];
			if (hookFn != null) { hookFn(c, m); return; }
			CD_flush_Orig(c, m);
		}

		/// <summary>
		/// Calling this method directly bypasses the hook slot, so a hook can still delegate to the
		/// unhooked behaviour.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CD_flush_Orig(CpuContext c, IMemory m)
		{
			// This cast requires an IMemory that is a PSMemory; any other implementation throws
			// InvalidCastException here.
			PSMemory mem = (PSMemory)m;
			// Every address in this method is the base minus an offset; for example, 2148794368 −
			// 11012 = 2148783356 is the word read next.
			c.V1 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(3, c.V1);
			// V1 is now a pointer loaded from memory, so the byte write below lands wherever that
			// stored pointer currently points.
			c.V1 = mem.ReadU32(c.V1 - 11012u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(3, c.V1 - 11012u, c.V1);
			c.V0 = 1u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(2, c.V0);
			mem.WriteU8(c.V1, (byte)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V1, c.V0);
			c.V0 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(2, c.V0);
			// The byte read through the pointer at base−11000 matters only for its low three bits,
			// and these decide whether the wait loop runs at all.
			c.V0 = mem.ReadU32(c.V0 - 11000u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(2, c.V0 - 11000u, c.V0);
			c.V0 = mem.ReadU8(c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Invalidate(2);
			uint _pgxp_1 = c.V0;
			c.V0 = c.V0 & 7u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Andi(2, 2, 7, c.V0, _pgxp_1);
			// Both branches load A0 = 1; only on the nonzero path is it used, as the byte written
			// through the first pointer on each pass.
			if (c.V0 == 0u)
			{
				c.A0 = 1u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(4, c.A0);
			}
			else
			{
				c.A0 = 1u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(4, c.A0);
				c.V1 = 7u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(3, c.V1);
				// The loop ends only when the masked bits read 0, and it has no pass count. Each
				// pass writes 1 through pointer(base−11012), writes 7 through pointer(base−11000)
				// and pointer(base−11004), then re-reads the status byte.
				do
				{
					// Interrupts.Poll is called once per pass, before the byte writes, so the wait
					// is interleaved with interrupt polling.
					Interrupts.Poll(c, m);
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Lui(2, c.V0);
					c.V0 = mem.ReadU32(c.V0 - 11012u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(2, c.V0 - 11012u, c.V0);
					mem.WriteU8(c.V0, (byte)c.A0);
					if (Pgxp.CpuTracking)
						PgxpCpu.InvalidateMem(c.V0, c.A0);
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Lui(2, c.V0);
					c.V0 = mem.ReadU32(c.V0 - 11000u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(2, c.V0 - 11000u, c.V0);
					mem.WriteU8(c.V0, (byte)c.V1);
					if (Pgxp.CpuTracking)
						PgxpCpu.InvalidateMem(c.V0, c.V1);
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Lui(2, c.V0);
					c.V0 = mem.ReadU32(c.V0 - 11004u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(2, c.V0 - 11004u, c.V0);
					mem.WriteU8(c.V0, (byte)c.V1);
					if (Pgxp.CpuTracking)
						PgxpCpu.InvalidateMem(c.V0, c.V1);
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Lui(2, c.V0);
					c.V0 = mem.ReadU32(c.V0 - 11000u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(2, c.V0 - 11000u, c.V0);
					c.V0 = mem.ReadU8(c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Invalidate(2);
					uint _pgxp_2 = c.V0;
					// A status byte of 12 masks to 4 and the loop repeats; a status byte of 8
					// masks to 0 and ends it.
					c.V0 = c.V0 & 7u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Andi(2, 2, 7, c.V0, _pgxp_2);
				} while (c.V0 != 0u);
			}
			c.V1 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(3, c.V1);
			uint _pgxp_3 = c.V1;
			// V1 = 2148794368 − 10988 = 2148783380, the base of three consecutive state bytes at
			// +0, +1 and +2.
			c.V1 = c.V1 - 10988u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(3, 3, -10988, c.V1, _pgxp_3);
			mem.WriteU8(c.V1 + 2u, (byte)0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V1 + 2u, 0u);
			// Byte +2 is cleared and then read back, and the value read back is what gets copied
			// into byte +1.
			c.V0 = mem.ReadU8(c.V1 + 2u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Invalidate(2);
			mem.WriteU8(c.V1 + 1u, (byte)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V1 + 1u, c.V0);
			c.A0 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(4, c.A0);
			// A0 is loaded before byte +0 receives 2; the 0 is then stored through A0, so the two
			// stores happen in this order.
			c.A0 = mem.ReadU32(c.A0 - 11012u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(4, c.A0 - 11012u, c.A0);
			c.V0 = 2u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(2, c.V0);
			mem.WriteU8(c.V1, (byte)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V1, c.V0);
			mem.WriteU8(c.A0, (byte)0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.A0, 0u);
			c.V0 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(2, c.V0);
			c.V0 = mem.ReadU32(c.V0 - 11000u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(2, c.V0 - 11000u, c.V0);
			mem.WriteU8(c.V0, (byte)0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V0, 0u);
			c.V1 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(3, c.V1);
			c.V1 = mem.ReadU32(c.V1 - 10996u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(3, c.V1 - 10996u, c.V1);
			c.V0 = 4901u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(2, c.V0);
			// This is the only 32-bit store here: 4901 goes to the word the pointer at base−10996
			// points to.
			mem.WriteU32(c.V1, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(2, c.V1, c.V0);
		}

		/// <summary>
		/// CD_initvol — sets the volume fields to 16383 (the fields at +384/+386 only when
		/// both halfwords at +440 and +442 are zero), writes 0xC001 at +426, then sends the
		/// volume bytes to the drive registers. Returns 0 in V0.
		/// </summary>
		[HookSlot(2476)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CD_initvol(CpuContext c, IMemory m)
		{
			// Same hook dispatch as CD_flush, on slot 2476.
			var hookFn = __HookSlots[2476];
			if (hookFn != null) { hookFn(c, m); return; }
			CD_initvol_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CD_initvol_Orig(CpuContext c, IMemory m)
		{
			PSMemory mem = (PSMemory)m;
			// Load base pointer
			c.V1 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(3, c.V1);
			// The pointer at base−10992 (2148783376) is the structure base; all halfword offsets
			// below are relative to it.
			c.V1 = mem.ReadU32(c.V1 - 10992u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(3, c.V1 - 10992u, c.V1);
			c.V0 = mem.ReadU16(c.V1 + 440u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh(2, c.V1 + 440u, c.V0);
			// A nonzero halfword at +440 skips both the +442 test and the +384/+386 writes. Both
			// branches take 8 bytes of stack, used later as scratch for the bytes sent.
			if (c.V0 != 0u)
			{
				uint _pgxp_sn = c.SP;
				c.SP = c.SP - 8u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(29, 29, -8, c.SP, _pgxp_sn);
			}
			else
			{
				uint _pgxp_ss = c.SP;
				c.SP = c.SP - 8u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(29, 29, -8, c.SP, _pgxp_ss);
				c.V0 = mem.ReadU16(c.V1 + 442u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lh(2, c.V1 + 442u, c.V0);
				// The +384/+386 fields are set only when both +440 and +442 read zero.
				if (c.V0 == 0u)
				{
					// Both zero: also set the fields at +384/+386
					c.V0 = 16383u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Const(2, c.V0);
					mem.WriteU16(c.V1 + 384u, (ushort)c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(2, c.V1 + 384u, c.V0);
					mem.WriteU16(c.V1 + 386u, (ushort)c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(2, c.V1 + 386u, c.V0);
					// Reload base addr
					c.V1 = 2148794368u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Lui(3, c.V1);
					c.V1 = mem.ReadU32(c.V1 - 10992u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(3, c.V1 - 10992u, c.V1);
				}
			}
			c.V0 = 16383u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(2, c.V0);
			// Fields +432 and +434 receive 16383 on every path, whatever +440 and +442 held.
			mem.WriteU16(c.V1 + 432u, (ushort)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sh(2, c.V1 + 432u, c.V0);
			mem.WriteU16(c.V1 + 434u, (ushort)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sh(2, c.V1 + 434u, c.V0);
			uint _pgxp_0g = 0u;
			c.V0 = 49153u;  // 0xC001
			if (Pgxp.CpuTracking)
				PgxpCpu.Ori(2, 0, 49153, c.V0, _pgxp_0g);
			mem.WriteU16(c.V1 + 426u, (ushort)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sh(2, c.V1 + 426u, c.V0);
			c.V1 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(3, c.V1);
			c.V1 = mem.ReadU32(c.V1 - 11012u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(3, c.V1 - 11012u, c.V1);
			// The scratch bytes end up as SP+0 = 128, SP+1 = 0, SP+2 = 128 and SP+3 = 0, and are
			// later read back one at a time as the values sent.
			c.V0 = 128u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(2, c.V0);
			mem.WriteU8(c.SP + 2u, (byte)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.SP + 2u, c.V0);
			mem.WriteU8(c.SP, (byte)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.SP, c.V0);
			c.V0 = 2u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(2, c.V0);
			mem.WriteU8(c.SP + 3u, (byte)0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.SP + 3u, 0u);
			mem.WriteU8(c.SP + 1u, (byte)0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.SP + 1u, 0u);
			// Sends in this order: 2 to pointer(base−11012), SP+0 to pointer(base−11004), SP+1 to
			// pointer(base−11000), then 3 to pointer(base−11012), SP+2 to pointer(base−11008) and
			// SP+3 to pointer(base−11004). Moving any of these stores changes which value follows
			// which write of 2 or 3.
			mem.WriteU8(c.V1, (byte)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V1, c.V0);
			c.V1 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(3, c.V1);
			c.V1 = mem.ReadU32(c.V1 - 11004u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(3, c.V1 - 11004u, c.V1);
			c.V0 = mem.ReadU8(c.SP);
			if (Pgxp.CpuTracking)
				PgxpCpu.Invalidate(2);
			mem.WriteU8(c.V1, (byte)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V1, c.V0);
			c.V1 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(3, c.V1);
			c.V1 = mem.ReadU32(c.V1 - 11000u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(3, c.V1 - 11000u, c.V1);
			c.V0 = mem.ReadU8(c.SP + 1u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Invalidate(2);
			mem.WriteU8(c.V1, (byte)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V1, c.V0);
			c.V1 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(3, c.V1);
			c.V1 = mem.ReadU32(c.V1 - 11012u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(3, c.V1 - 11012u, c.V1);
			c.V0 = 3u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(2, c.V0);
			mem.WriteU8(c.V1, (byte)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V1, c.V0);
			c.V1 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(3, c.V1);
			c.V1 = mem.ReadU32(c.V1 - 11008u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(3, c.V1 - 11008u, c.V1);
			c.V0 = mem.ReadU8(c.SP + 2u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Invalidate(2);
			mem.WriteU8(c.V1, (byte)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V1, c.V0);
			c.V1 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(3, c.V1);
			c.V1 = mem.ReadU32(c.V1 - 11004u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(3, c.V1 - 11004u, c.V1);
			c.V0 = mem.ReadU8(c.SP + 3u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Invalidate(2);
			mem.WriteU8(c.V1, (byte)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V1, c.V0);
			c.V1 = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(3, c.V1);
			c.V1 = mem.ReadU32(c.V1 - 11000u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(3, c.V1 - 11000u, c.V1);
			c.V0 = 32u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(2, c.V0);
			// The final byte, 32, goes through pointer(base−11000) after all four scratch bytes
			// have been sent.
			mem.WriteU8(c.V1, (byte)c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.V1, c.V0);
			// Epilogue
			c.V0 = 0u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(2, 0, c.V0);
			uint _pgxp_240 = c.SP;
			// This gives back the same 8 bytes taken on either branch, so the caller sees SP
			// unchanged; V0 = 0 is the result.
			c.SP = c.SP + 8u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, 8, c.SP, _pgxp_240);
		}

		/// <summary>
		/// CD_initintr — clears four state words, then calls ResetCallback_nfs4 and
		/// InterruptCallback_nfs4 with A0 = 2.
		/// </summary>
		[HookSlot(2477)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CD_initintr(CpuContext c, IMemory m)
		{
			// Same hook dispatch, on slot 2477.
			var hookFn = __HookSlots[2477];
			if (hookFn != null) { hookFn(c, m); return; }
			CD_initintr_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CD_initintr_Orig(CpuContext c, IMemory m)
		{
			PSMemory mem = (PSMemory)m;
			// Prologue — save $ra
			uint _pgxp_3s = c.SP;
			// A 24-byte frame is opened, and RA is saved at SP+16 because both calls below
			// overwrite RA.
			c.SP = c.SP - 24u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, -24, c.SP, _pgxp_3s);
			mem.WriteU32(c.SP + 16u, c.RA);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(31, c.SP + 16u, c.RA);
			// Zero state words: 0x8013D23C (−11716), 0x8013D238 (−11720),
			//   0x8013D248 (−11704), 0x8013D244 (−11708)
			c.At = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(1, c.At);
			mem.WriteU32(c.At - 11716u, 0u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(0, c.At - 11716u, 0u);
			c.At = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(1, c.At);
			mem.WriteU32(c.At - 11720u, 0u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(0, c.At - 11720u, 0u);
			c.At = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(1, c.At);
			mem.WriteU32(c.At - 11704u, 0u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(0, c.At - 11704u, 0u);
			c.At = 2148794368u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(1, c.At);
			mem.WriteU32(c.At - 11708u, 0u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(0, c.At - 11708u, 0u);
			// Call ResetCallback_nfs4
			c.RA = 2148567756u;
			// RA is loaded with a fixed value before each call, but control returns here through
			// the C# call itself.
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(31, c.RA);
			ResetCallback_nfs4(c, m);
			// Call InterruptCallback_nfs4 with A0 = 2
			c.A1 = 2148597760u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(5, c.A1);
			uint _pgxp_3s2 = c.A1;
			// The second argument in A1 is 2148597760 − 28628 = 2148569132, and A0 = 2 is the
			// first argument.
			c.A1 = c.A1 - 28628u;  // 0x8010902C
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(5, 5, -28628, c.A1, _pgxp_3s2);
			c.A0 = 2u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(4, c.A0);
			c.RA = 2148567772u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(31, c.RA);
			InterruptCallback_nfs4(c, m);
			// Epilogue
			c.RA = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(31, c.SP + 16u, c.RA);
			uint _pgxp_3sh = c.SP;
			c.SP = c.SP + 24u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, 24, c.SP, _pgxp_3sh);
		}

		[HookSlot(2478)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CD_init_80108140(CpuContext c, IMemory m)
		{
			// Same hook dispatch, on slot 2478; with no hook registered it runs
			// CD_init_80108140_Orig.
			var hookFn = __HookSlots[2478];
			if (hookFn != null) { hookFn(c, m); return; }
			CD_init_80108140_Orig(c, m);
		}
	}
}
