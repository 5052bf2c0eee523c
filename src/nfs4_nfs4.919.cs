/*
 * Fills a command packet at the address in A0 from a parameter block at the address in A1, working
 * through the CpuContext registers and PSMemory. It packs the first words of the packet through a
 * fixed series of helper calls, one per field group, and appends a fixed word. When the block's
 * flag byte at offset 24 is set, it also adds three words built from a clamped copy of the block's
 * rectangle. It finishes by storing the number of words written after the header into the packet's
 * byte 3. When PGXP CPU tracking is on, each register or memory step is mirrored by a matching
 * PgxpCpu call with the same register numbers and values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
	public static partial class nfs4_nfs4
	{
		/// <summary>
		/// Entry: A0 is the destination packet, A1 the source block. S0 and S1 hold these across
		/// the helper calls, because the callees may overwrite the argument registers; S0, S1 and
		/// RA are saved in a 40-byte stack frame and restored on exit. T0 counts words: it starts
		/// at 7 and ends at 10 when the extra words are emitted, and T0 - 1 becomes the length
		/// byte. Bytes 16..23 of the frame hold a scratch copy of the rectangle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void _set_drawenv_Orig(CpuContext c, IMemory m)
		{
			// The memory interface is cast to PSMemory for the direct typed reads and writes; any
			// other IMemory implementation throws here.
			PSMemory L = (PSMemory)m;
			uint prev;
			uint lhs;
			uint rhs;
			bool fillAligned = false;
			// Opens the 40-byte frame; the saves at SP+24, +28 and +32 must match the reloads at
			// the end.
			prev = c.SP;
			c.SP = c.SP - 40;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-40), c.SP, prev); }
			L.WriteU32(c.SP + 24, c.S0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24, c.S0); }
			// S0 takes the source pointer (A1) and S1 the destination pointer (A0), so both
			// survive the calls that reuse A0 and A1.
			c.S0 = c.A1;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
			L.WriteU32(c.SP + 28, c.S1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28, c.S1); }
			c.S1 = c.A0;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
			L.WriteU32(c.SP + 32, c.RA);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
			// The first helper gets the sign-extended halfwords at source offsets 0 and 2; its V0
			// result becomes packet word 1 (offset 4).
			c.A0 = (uint)(short)L.ReadU16(c.S0 + 0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0 + 0, c.A0); }
			c.A1 = (uint)(short)L.ReadU16(c.S0 + 2);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0 + 2, c.A1); }
			// Each RA constant is the return address the callee sees; it is loaded before every
			// call so the callee behaves as it would in the original flow.
			c.RA = 2148462476;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			func_800EF1F4(c, m);
			L.WriteU32(c.S1 + 4, c.V0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 4, c.V0); }
			// These reads are not sign-extended. The sums are made 16-bit signed by the shift-left
			// / arithmetic-shift-right pair that follows.
			c.A0 = L.ReadU16(c.S0 + 4);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0 + 4, c.A0); }
			c.V0 = L.ReadU16(c.S0 + 0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 0, c.V0); }
			c.A1 = L.ReadU16(c.S0 + 2);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0 + 2, c.A1); }
			lhs = c.A0;
			rhs = c.V0;
			// Computes the inclusive far corner: offset 0 + offset 4 - 1, and likewise offset 2 +
			// offset 6 - 1. Example: x = 10, width 320 gives 329.
			c.A0 = (uint)(lhs + rhs);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs); }
			prev = c.A0;
			c.A0 = (uint)(c.A0 - 1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-1), c.A0, prev); }
			prev = c.A0;
			// Shifting left 16 and then arithmetically right 16 keeps the low 16 bits as a signed
			// value. A sum of 0x8000 thus becomes -32768.
			c.A0 = (c.A0 << 16);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, prev); }
			c.V0 = L.ReadU16(c.S0 + 6);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 6, c.V0); }
			prev = c.A0;
			c.A0 = (uint)((int)c.A0 >> 16);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, prev); }
			lhs = c.A1;
			rhs = c.V0;
			c.A1 = (uint)(lhs + rhs);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs); }
			prev = c.A1;
			c.A1 = (uint)(c.A1 - 1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-1), c.A1, prev); }
			prev = c.A1;
			c.A1 = (c.A1 << 16);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, prev); }
			prev = c.A1;
			c.A1 = (uint)((int)c.A1 >> 16);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, prev); }
			c.RA = 2148462532;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			// The second helper's result becomes packet word 2 (offset 8).
			func_800EF28C(c, m);
			L.WriteU32(c.S1 + 8, c.V0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 8, c.V0); }
			// The signed halfwords at offsets 8 and 10 go to _set_draw_offset; its result is
			// packet word 3 (offset 12). The same two fields are later subtracted from the
			// rectangle origin in the unaligned branch.
			c.A0 = (uint)(short)L.ReadU16(c.S0 + 8);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0 + 8, c.A0); }
			c.A1 = (uint)(short)L.ReadU16(c.S0 + 10);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0 + 10, c.A1); }
			c.RA = 2148462552;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			_set_draw_offset(c, m);
			L.WriteU32(c.S1 + 12, c.V0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 12, c.V0); }
			// Arguments for _set_draw_mode: the bytes at offsets 23 and 22, and the unsigned
			// halfword at offset 20. The result is stored into packet word 4 right after the call.
			c.A0 = L.ReadU8(c.S0 + 23);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
			c.A1 = L.ReadU8(c.S0 + 22);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
			c.A2 = L.ReadU16(c.S0 + 20);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + 20, c.A2); }
			c.RA = 2148462576;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			_set_draw_mode(c, m);
			prev = c.S0;
			// A0 is pointed at source offset 12 before the result of _set_draw_mode is stored. The
			// store that follows does not touch A0, so the order is harmless.
			c.A0 = (uint)(c.S0 + 12);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, (short)12, c.A0, prev); }
			L.WriteU32(c.S1 + 16, c.V0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 16, c.V0); }
			c.RA = 2148462588;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			// _get_tw receives a pointer, not values; its result is packet word 5 (offset 20).
			_get_tw(c, m);
			L.WriteU32(c.S1 + 20, c.V0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 20, c.V0); }
			// A fixed constant word is written as packet word 6 (offset 24). Words 1 to 6 are
			// always present, which is why T0 starts at 7.
			c.V0 = 3858759680;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			L.WriteU32(c.S1 + 24, c.V0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 24, c.V0); }
			// The byte at offset 24 picks the layout. Zero leaves T0 at 7, so the length byte
			// becomes 6. Nonzero appends three words at offsets 28, 32 and 36 and ends with T0 =
			// 10, so the length byte becomes 9.
			c.V0 = L.ReadU8(c.S0 + 24);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
			if (c.V0 == 0)
			{
				c.T0 = 7;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
			}
			else
			{
				c.T0 = 7;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
				// The rectangle halfwords at offsets 0, 2, 4 and 6 are copied to SP+16..22. That
				// lets them be clamped and adjusted without changing the source block, and read
				// back as two 32-bit words.
				c.V0 = L.ReadU16(c.S0 + 0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 0, c.V0); }
				L.WriteU16(c.SP + 16, (ushort)c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 16, c.V0); }
				c.V0 = L.ReadU16(c.S0 + 2);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 2, c.V0); }
				L.WriteU16(c.SP + 18, (ushort)c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 18, c.V0); }
				c.A0 = L.ReadU16(c.S0 + 4);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0 + 4, c.A0); }
				L.WriteU16(c.SP + 20, (ushort)c.A0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 20, c.A0); }
				c.V0 = L.ReadU16(c.S0 + 6);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 6, c.V0); }
				L.WriteU16(c.SP + 22, (ushort)c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
				// Width is sign-extended for the comparisons, while A0 keeps the unsigned value
				// that is stored when no clamping applies.
				prev = c.A0;
				c.V0 = (c.A0 << 16);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, prev); }
				prev = c.V0;
				c.V1 = (uint)((int)c.V0 >> 16);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, prev); }
				// Clamps width to the range 0 .. (halfword at 2148663296+18832) - 1. A negative
				// width becomes 0. Example: with a limit of 1024, a width of 2000 becomes 1023,
				// and a width of 1023 stays as is.
				if ((int)c.V1 < 0)
				{
					c.V0 = 0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
				}
				else
				{
					c.V0 = 0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
					c.V0 = 2148663296;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
					c.V0 = (uint)(short)L.ReadU16(c.V0 + 18832);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 18832, c.V0); }
					prev = c.V0;
					c.V0 = (uint)(c.V0 - 1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
					lhs = c.V0;
					rhs = c.V1;
					// The set-on-less-than is 1 when limit - 1 < width, which selects the clamped
					// value. Otherwise the else branch restores the original width from A0.
					c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
					c.V1 = 2148663296;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
					c.V1 = L.ReadU16(c.V1 + 18832);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 + 18832, c.V1); }
					if (c.V0 != 0)
					{
						prev = c.V1;
						c.V0 = (uint)(c.V1 - 1);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-1), c.V0, prev); }
					}
					else
					{
						prev = c.V1;
						c.V0 = (uint)(c.V1 - 1);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-1), c.V0, prev); }
						c.V0 = c.A0;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
					}
				}
				// Height is read twice: signed into V1 for the tests, unsigned into A0 as the
				// unclamped result. The clamped width from V0 is stored to SP+20 in both branches
				// below before V0 is reused.
				c.V1 = (uint)(short)L.ReadU16(c.SP + 22);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 22, c.V1); }
				c.A0 = L.ReadU16(c.SP + 22);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.SP + 22, c.A0); }
				if ((int)c.V1 < 0)
				{
					L.WriteU16(c.SP + 20, (ushort)c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
					c.V0 = 0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
				}
				else
				{
					L.WriteU16(c.SP + 20, (ushort)c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
					// Height is clamped in the same way as width, against the halfword at
					// 2148663296+18834.
					c.V0 = 2148663296;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
					c.V0 = (uint)(short)L.ReadU16(c.V0 + 18834);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 18834, c.V0); }
					prev = c.V0;
					c.V0 = (uint)(c.V0 - 1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev); }
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
					c.V1 = 2148663296;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
					c.V1 = L.ReadU16(c.V1 + 18834);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 + 18834, c.V1); }
					if (c.V0 != 0)
					{
						prev = c.V1;
						c.V0 = (uint)(c.V1 - 1);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-1), c.V0, prev); }
					}
					else
					{
						prev = c.V1;
						c.V0 = (uint)(c.V1 - 1);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-1), c.V0, prev); }
						c.V0 = c.A0;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
					}
				}
				// V1 keeps the original x from SP+16 for the later subtraction. The clamped height
				// goes to SP+22, so SP+20..23 now hold the clamped width and height.
				c.V1 = L.ReadU16(c.SP + 16);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 16, c.V1); }
				L.WriteU16(c.SP + 22, (ushort)c.V0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
				prev = c.V1;
				// fillAligned is set only when x & 63 and the clamped width & 63 are both zero.
				// Example: x = 64 with width 320 is aligned; x = 10 is not, and then the width is
				// never tested.
				c.V0 = (uint)(c.V1 & 63);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)63, c.V0, prev); }
				if (c.V0 != 0)
				{
					prev = c.T0;
					c.A2 = (uint)(c.T0 << 2);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(6, 8, 2, c.A2, prev); }
				}
				else
				{
					prev = c.T0;
					c.A2 = (uint)(c.T0 << 2);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(6, 8, 2, c.A2, prev); }
					c.V0 = L.ReadU16(c.SP + 20);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 20, c.V0); }
					prev = c.V0;
					c.V0 = (uint)(c.V0 & 63);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)63, c.V0, prev); }
					if (c.V0 == 0)
					{
						prev = c.T0;
						c.A1 = (uint)(c.T0 << 2);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(5, 8, 2, c.A1, prev); }
						// In the aligned case A1 (offset 28) is already fixed here; only A2 and A3
						// are assigned in that branch.
						fillAligned = true;
					}
					else
					{
						prev = c.T0;
						c.A1 = (uint)(c.T0 << 2);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(5, 8, 2, c.A1, prev); }
					}
				}
				// In the unaligned layout the offsets are A2 = 28, A3 = 32 and A1 = 36, and T0
				// steps from 7 to 10. These offsets are relative to S1 until it is added below.
				if (!fillAligned)
				{
					prev = c.T0;
					c.T0 = (uint)(c.T0 + 1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)1, c.T0, prev); }
					prev = c.T0;
					c.A3 = (uint)(c.T0 << 2);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(7, 8, 2, c.A3, prev); }
					prev = c.T0;
					c.T0 = (uint)(c.T0 + 1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)1, c.T0, prev); }
					prev = c.T0;
					c.A1 = (uint)(c.T0 << 2);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(5, 8, 2, c.A1, prev); }
					prev = c.T0;
					c.T0 = (uint)(c.T0 + 1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)1, c.T0, prev); }
					// The origin is rebased: x - (offset 8) is stored to SP+16 and y - (offset 10)
					// to SP+18. Example: x = 100 with an offset of 40 gives 60. The aligned branch
					// skips this and stores the raw origin.
					c.V0 = L.ReadU16(c.S0 + 8);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 8, c.V0); }
					lhs = c.A2;
					rhs = c.S1;
					c.A2 = (uint)(lhs + rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 17, c.A2, lhs, rhs); }
					lhs = c.V1;
					rhs = c.V0;
					c.V0 = (uint)(lhs - rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs); }
					L.WriteU16(c.SP + 16, (ushort)c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 16, c.V0); }
					c.V0 = L.ReadU16(c.SP + 18);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 18, c.V0); }
					c.V1 = L.ReadU16(c.S0 + 10);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 10, c.V1); }
					// The word at offset 28 is the OR of this constant, byte 27 << 16, byte 26 <<
					// 8 and byte 25. The aligned branch uses a different constant with the same
					// byte packing.
					c.A0 = 1610612736;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = (uint)(lhs - rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); }
					L.WriteU16(c.SP + 18, (ushort)c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 18, c.V0); }
					c.V0 = L.ReadU8(c.S0 + 27);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
					c.V1 = L.ReadU8(c.S0 + 26);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
					prev = c.V0;
					c.V0 = (c.V0 << 16);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, prev); }
					prev = c.V1;
					c.V1 = (c.V1 << 8);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, prev); }
					lhs = c.V1;
					rhs = c.A0;
					c.V1 = (uint)(lhs | rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs); }
					c.A0 = L.ReadU8(c.S0 + 25);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = (uint)(lhs | rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
					lhs = c.V0;
					rhs = c.A0;
					c.V0 = (uint)(lhs | rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs); }
					L.WriteU32(c.A2, c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
					// The adjusted x,y pair is read back as one word from SP+16 and stored at
					// offset 32. The clamped width,height word from SP+20 then goes to offset 36.
					c.V0 = L.ReadU32(c.SP + 16);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 16, c.V0); }
					lhs = c.A3;
					rhs = c.S1;
					c.A3 = (uint)(lhs + rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 17, c.A3, lhs, rhs); }
					L.WriteU32(c.A3, c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3, c.V0); }
					c.V0 = L.ReadU32(c.SP + 20);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 20, c.V0); }
					lhs = c.A1;
					rhs = c.S1;
					c.A1 = (uint)(lhs + rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 17, c.A1, lhs, rhs); }
					L.WriteU32(c.A1, c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
				}
				else
				{
					// In the aligned layout the offsets are A1 = 28, A2 = 32 and A3 = 36. T0 again
					// ends at 10, so both branches report the same length.
					prev = c.T0;
					c.T0 = (uint)(c.T0 + 1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)1, c.T0, prev); }
					prev = c.T0;
					c.A2 = (uint)(c.T0 << 2);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(6, 8, 2, c.A2, prev); }
					prev = c.T0;
					c.T0 = (uint)(c.T0 + 1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)1, c.T0, prev); }
					prev = c.T0;
					c.A3 = (uint)(c.T0 << 2);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(7, 8, 2, c.A3, prev); }
					prev = c.T0;
					c.T0 = (uint)(c.T0 + 1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)1, c.T0, prev); }
					lhs = c.A1;
					rhs = c.S1;
					c.A1 = (uint)(lhs + rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 17, c.A1, lhs, rhs); }
					c.A0 = 33554432;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
					c.V0 = L.ReadU8(c.S0 + 27);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
					c.V1 = L.ReadU8(c.S0 + 26);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
					prev = c.V0;
					c.V0 = (c.V0 << 16);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, prev); }
					prev = c.V1;
					c.V1 = (c.V1 << 8);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, prev); }
					lhs = c.V1;
					rhs = c.A0;
					c.V1 = (uint)(lhs | rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs); }
					c.A0 = L.ReadU8(c.S0 + 25);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = (uint)(lhs | rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
					lhs = c.V0;
					rhs = c.A0;
					c.V0 = (uint)(lhs | rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs); }
					L.WriteU32(c.A1, c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
					// The origin word here is the unrebased copy of source offsets 0 and 2, taken
					// from SP+16.
					c.V0 = L.ReadU32(c.SP + 16);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 16, c.V0); }
					lhs = c.A2;
					rhs = c.S1;
					c.A2 = (uint)(lhs + rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 17, c.A2, lhs, rhs); }
					L.WriteU32(c.A2, c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
					c.V0 = L.ReadU32(c.SP + 20);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 20, c.V0); }
					lhs = c.A3;
					rhs = c.S1;
					c.A3 = (uint)(lhs + rhs);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 17, c.A3, lhs, rhs); }
					L.WriteU32(c.A3, c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3, c.V0); }
				}
			}
			// The length byte is T0 - 1, the number of words written from offset 4 onward: 6
			// without the extra words, 9 with them. Bytes 0..2 of the packet are not written here.
			prev = c.T0;
			c.V0 = (uint)(c.T0 - 1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 8, (short)(-1), c.V0, prev); }
			L.WriteU8(c.S1 + 3, (byte)c.V0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3, c.V0); }
			// S0, S1 and RA are restored from the frame and SP is raised by 40, so the caller sees
			// its registers and stack as they were.
			c.RA = L.ReadU32(c.SP + 32);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
			c.S1 = L.ReadU32(c.SP + 28);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28, c.S1); }
			c.S0 = L.ReadU32(c.SP + 24);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
			prev = c.SP;
			c.SP = c.SP + 40;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, prev); }
		}
	}
}
