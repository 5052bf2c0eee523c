using System;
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
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void FindClosestLocationTo__6SpeechPQ26Speech12LocationBanki_Orig(CpuContext c, IMemory m)
		{
			PSMemory mem = (PSMemory)m;
			uint spBefore = c.SP;
			c.SP = c.SP - 56u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, -56, c.SP, spBefore);
			mem.WriteU32(c.SP + 32u, c.S4);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(20, c.SP + 32u, c.S4);
			c.S4 = c.A0;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(20, 4, c.S4);
			mem.WriteU32(c.SP + 40u, c.S6);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(22, c.SP + 40u, c.S6);
			c.S6 = c.A1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(22, 5, c.S6);
			mem.WriteU32(c.SP + 48u, c.RA);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(31, c.SP + 48u, c.RA);
			mem.WriteU32(c.SP + 44u, c.S7);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(23, c.SP + 44u, c.S7);
			mem.WriteU32(c.SP + 36u, c.S5);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(21, c.SP + 36u, c.S5);
			mem.WriteU32(c.SP + 28u, c.S3);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(19, c.SP + 28u, c.S3);
			mem.WriteU32(c.SP + 24u, c.S2);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(18, c.SP + 24u, c.S2);
			mem.WriteU32(c.SP + 20u, c.S1);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(17, c.SP + 20u, c.S1);
			mem.WriteU32(c.SP + 16u, c.S0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(16, c.SP + 16u, c.S0);
			c.V0 = mem.ReadU32(c.S4 + 864u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(2, c.S4 + 864u, c.V0);
			if (c.V0 == 0u)
			{
				c.S7 = c.A2;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move(23, 6, c.S7);
				c.V0 = 0u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move(2, 0, c.V0);
			}
			else
			{
				c.S7 = c.A2;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move(23, 6, c.S7);
				c.S3 = 0u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move(19, 0, c.S3);
				c.S2 = 10000u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(18, c.S2);
				c.S1 = c.S3;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move(17, 19, c.S1);
				c.S5 = uint.MaxValue;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(21, c.S5);
				while (true)
				{
					Interrupts.Poll(c, m);
					c.V0 = mem.ReadU32(c.S4 + 864u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(2, c.S4 + 864u, c.V0);
					uint slotIndex = c.S1;
					uint slotCount = c.V0;
					c.V0 = ((int)slotIndex < (int)slotCount) ? 1u : 0u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Slt(2, 17, 2, c.V0, slotIndex, slotCount);
					if (c.V0 == 0u)
					{
						uint shiftIndex = c.S1;
						c.V0 = c.S1 << 4;
						if (Pgxp.CpuTracking)
							PgxpCpu.Sll(2, 17, 4, c.V0, shiftIndex);
						break;
					}
					uint entryIndex = c.S1;
					c.V0 = c.S1 << 4;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sll(2, 17, 4, c.V0, entryIndex);
					uint bankBase = c.S6;
					uint entryOffset = c.V0;
					c.S0 = bankBase + entryOffset;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(16, 22, 2, c.S0, bankBase, entryOffset);
					c.V0 = mem.ReadU32(c.S0 + 8u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
					if (c.V0 == c.S5)
					{
						c.A0 = c.S0;
						if (Pgxp.CpuTracking)
							PgxpCpu.Move(4, 16, c.A0);
					}
					else
					{
						c.A0 = c.S0;
						if (Pgxp.CpuTracking)
							PgxpCpu.Move(4, 16, c.A0);
						c.A1 = c.S7;
						if (Pgxp.CpuTracking)
							PgxpCpu.Move(5, 23, c.A1);
						c.RA = 2148095088u;
						if (Pgxp.CpuTracking)
							PgxpCpu.Const(31, c.RA);
						Distance__Q26Speech12LocationBanki(c, m);
						c.V1 = c.V0;
						if (Pgxp.CpuTracking)
							PgxpCpu.Move(3, 2, c.V1);
						uint distance = c.V1;
						uint bestDistance = c.S2;
						c.V0 = ((int)distance < (int)bestDistance) ? 1u : 0u;
						if (Pgxp.CpuTracking)
							PgxpCpu.Slt(2, 3, 18, c.V0, distance, bestDistance);
						if (c.V0 != 0u)
						{
							c.S2 = c.V1;
							if (Pgxp.CpuTracking)
								PgxpCpu.Move(18, 3, c.S2);
							c.S3 = c.S0;
							if (Pgxp.CpuTracking)
								PgxpCpu.Move(19, 16, c.S3);
						}
					}
					uint previousIndex = c.S1;
					c.S1 = c.S1 + 1u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(17, 17, 1, c.S1, previousIndex);
				}
				c.V0 = c.S3;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move(2, 19, c.V0);
			}
			c.RA = mem.ReadU32(c.SP + 48u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(31, c.SP + 48u, c.RA);
			c.S7 = mem.ReadU32(c.SP + 44u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(23, c.SP + 44u, c.S7);
			c.S6 = mem.ReadU32(c.SP + 40u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(22, c.SP + 40u, c.S6);
			c.S5 = mem.ReadU32(c.SP + 36u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(21, c.SP + 36u, c.S5);
			c.S4 = mem.ReadU32(c.SP + 32u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(20, c.SP + 32u, c.S4);
			c.S3 = mem.ReadU32(c.SP + 28u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(19, c.SP + 28u, c.S3);
			c.S2 = mem.ReadU32(c.SP + 24u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(18, c.SP + 24u, c.S2);
			c.S1 = mem.ReadU32(c.SP + 20u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(17, c.SP + 20u, c.S1);
			c.S0 = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(16, c.SP + 16u, c.S0);
			uint spBeforeRestore = c.SP;
			c.SP = c.SP + 56u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, 56, c.SP, spBeforeRestore);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(794)]
		public static void FindLocation__Q26Speech7SpeakerP8Car_tObj(CpuContext c, IMemory m)
		{
			Action<CpuContext, IMemory> hook = nfs4_nfs4.__HookSlots[794];
			if (hook != null)
				hook(c, m);
			else
				nfs4_nfs4.FindLocation__Q26Speech7SpeakerP8Car_tObj_Orig(c, m);
		}
	}
}
