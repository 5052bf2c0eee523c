/*
 * Copies nine 32-bit words from offset 324 of the block at A0 to offset 452 of the same block. A1
 * decides whether the words are copied unchanged or whether six of them are negated on the way.
 * Both paths read and write through PSMemory. When Pgxp.CpuTracking is on, each load, store, add
 * and subtract is also reported to PgxpCpu using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5
 * = A1, 6 to 9 = A2, A3, T0, T1). A second method routes calls through hook slot 970, so a
 * registered handler replaces the default body.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using DispatchSlot = System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory>;
namespace Recompiled
{
	public static partial class nfs4_nfs4
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800A21D4_Orig(CpuContext c, IMemory m)
		{
			// The cast assumes the memory passed in is a PSMemory; any other IMemory makes it
			// throw InvalidCastException.
			PSMemory b = (PSMemory)m;
			// A nonzero A1 only sets V1 to the source address and then falls through to the
			// negating copy after the if/else; A1 == 0 runs the plain copy and returns early.
			if (c.A1 != 0u)
			{
				uint sourceBase = c.A0;
				c.V1 = c.A0 + 324u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(3, 4, (short)324, c.V1, sourceBase);
				}
			}
			else
			{
				uint sourceBase = c.A0;
				c.V1 = c.A0 + 324u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(3, 4, (short)324, c.V1, sourceBase);
				}
				// The destination pointer starts at A0+452, V0 walks the source, and V1 = A0+356
				// marks where the 16-byte loop stops.
				uint targetBase = c.A0;
				c.A1 = c.A0 + 452u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(5, 4, (short)452, c.A1, targetBase);
				}
				uint readBase = c.A0;
				c.V0 = c.A0 + 324u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(2, 4, (short)324, c.V0, readBase);
				}
				uint endBase = c.A0;
				c.V1 = c.A0 + 356u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(3, 4, (short)356, c.V1, endBase);
				}
				// Each pass moves four words. Trace: pass one copies 324..339 to 452..467 and
				// steps A1 to 468; pass two copies 340..355 to 468..483, V0 reaches 356, and the
				// loop breaks before A1 steps again.
				while (true)
				{
					// Polls once per pass, so pending interrupts can be serviced between the block
					// moves.
					Interrupts.Poll(c, m);
					c.A2 = b.ReadU32(c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(6, c.V0, c.A2);
					}
					c.A3 = b.ReadU32(c.V0 + 4u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(7, c.V0 + 4u, c.A3);
					}
					c.T0 = b.ReadU32(c.V0 + 8u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(8, c.V0 + 8u, c.T0);
					}
					c.T1 = b.ReadU32(c.V0 + 12u);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(9, c.V0 + 12u, c.T1);
					}
					b.WriteU32(c.A1, c.A2);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(6, c.A1, c.A2);
					}
					b.WriteU32(c.A1 + 4u, c.A3);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(7, c.A1 + 4u, c.A3);
					}
					b.WriteU32(c.A1 + 8u, c.T0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(8, c.A1 + 8u, c.T0);
					}
					b.WriteU32(c.A1 + 12u, c.T1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(9, c.A1 + 12u, c.T1);
					}
					uint readBefore = c.V0;
					c.V0 = c.V0 + 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(2, 2, (short)16, c.V0, readBefore);
					}
					if (c.V0 == c.V1)
					{
						break;
					}
					uint writeBefore = c.A1;
					c.A1 = c.A1 + 16u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(5, 5, (short)16, c.A1, writeBefore);
					}
				}
				// Performs the A1 step that the break skipped, giving A1 = A0+484 for the ninth
				// word read from source offset 356; in total, bytes 324..359 land at 452..487.
				uint lastWriteBefore = c.A1;
				c.A1 = c.A1 + 16u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(5, 5, (short)16, c.A1, lastWriteBefore);
				}
				c.A2 = b.ReadU32(c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(6, c.V0, c.A2);
				}
				b.WriteU32(c.A1, c.A2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(6, c.A1, c.A2);
				}
				return;
			}
			// V1 still holds A0+324 here, so this read and the later V1+n reads all come from the
			// same source block.
			c.V0 = b.ReadU32(c.A0 + 324u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(2, c.A0 + 324u, c.V0);
			}
			uint zero1 = 0u;
			uint value1 = c.V0;
			// Subtracting from zero negates in two's complement; because the result wraps,
			// 0x80000000 stays 0x80000000.
			c.V0 = zero1 - value1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sub(2, 0, 2, c.V0, zero1, value1);
			}
			b.WriteU32(c.A0 + 452u, c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(2, c.A0 + 452u, c.V0);
			}
			c.V0 = b.ReadU32(c.V1 + 4u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
			}
			uint objectBase = c.A0;
			// From here on A0 points at the destination, so on this path the caller sees A0
			// advanced by 452 and V0 holding the last negated word.
			c.A0 = c.A0 + 452u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(4, 4, (short)452, c.A0, objectBase);
			}
			uint zero2 = 0u;
			uint value2 = c.V0;
			c.V0 = zero2 - value2;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sub(2, 0, 2, c.V0, zero2, value2);
			}
			b.WriteU32(c.A0 + 4u, c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(2, c.A0 + 4u, c.V0);
			}
			c.V0 = b.ReadU32(c.V1 + 8u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
			}
			uint zero3 = 0u;
			uint value3 = c.V0;
			c.V0 = zero3 - value3;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sub(2, 0, 2, c.V0, zero3, value3);
			}
			b.WriteU32(c.A0 + 8u, c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
			}
			// Words at offsets 12, 16 and 20 are copied unchanged, while words at offsets 0 to 8
			// and 24 to 32 are negated.
			c.V0 = b.ReadU32(c.V1 + 12u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
			}
			b.WriteU32(c.A0 + 12u, c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(2, c.A0 + 12u, c.V0);
			}
			c.V0 = b.ReadU32(c.V1 + 16u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(2, c.V1 + 16u, c.V0);
			}
			b.WriteU32(c.A0 + 16u, c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(2, c.A0 + 16u, c.V0);
			}
			c.V0 = b.ReadU32(c.V1 + 20u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(2, c.V1 + 20u, c.V0);
			}
			b.WriteU32(c.A0 + 20u, c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(2, c.A0 + 20u, c.V0);
			}
			c.V0 = b.ReadU32(c.V1 + 24u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(2, c.V1 + 24u, c.V0);
			}
			uint zero4 = 0u;
			uint value4 = c.V0;
			c.V0 = zero4 - value4;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sub(2, 0, 2, c.V0, zero4, value4);
			}
			b.WriteU32(c.A0 + 24u, c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(2, c.A0 + 24u, c.V0);
			}
			c.V0 = b.ReadU32(c.V1 + 28u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(2, c.V1 + 28u, c.V0);
			}
			uint zero5 = 0u;
			uint value5 = c.V0;
			c.V0 = zero5 - value5;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sub(2, 0, 2, c.V0, zero5, value5);
			}
			b.WriteU32(c.A0 + 28u, c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(2, c.A0 + 28u, c.V0);
			}
			c.V0 = b.ReadU32(c.V1 + 32u);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(2, c.V1 + 32u, c.V0);
			}
			uint zero6 = 0u;
			uint value6 = c.V0;
			c.V0 = zero6 - value6;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sub(2, 0, 2, c.V0, zero6, value6);
			}
			b.WriteU32(c.A0 + 32u, c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(2, c.A0 + 32u, c.V0);
			}
		}
		/// <summary>
		/// A non-null delegate in slot 970 fully replaces the default body; when the slot is empty,
		/// the call goes to the same-named method with the _Orig suffix.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(970)]
		public static void Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi(CpuContext c, IMemory m)
		{
			DispatchSlot dispatchSlot = __HookSlots[970];
			if (dispatchSlot != null)
			{
				dispatchSlot(c, m);
				return;
			}
			Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi_Orig(c, m);
		}
	}
}
