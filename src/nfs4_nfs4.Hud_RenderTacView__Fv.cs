/*
 * Runs a per-index drawing loop as a MIPS routine, working on a CpuContext register set and
 * PSMemory. Each public entry point first checks its hook slot and runs any installed hook in
 * place of its original body. The original body keeps the loop index and table pointers in saved S
 * registers so they are still there after the helper calls. For each index that passes two gate
 * words it calls func_800BEDAC, DashHUD_HUDCalc__Fi and Hud_BuildTach__Fi, splices a 48-byte
 * record into a linked list, then calls Draw_StopRenderingView__Fi.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled
{
	public static partial class nfs4_nfs4
	{
		/// <summary>
		/// Entry point for hook slot 1534: a non-null hook runs instead of the original body, and
		/// Hud_RenderTacView__Fv_Orig is then not run at all.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1534)]
		public static void Hud_RenderTacView__Fv(CpuContext c, IMemory m)
		{
			var hook = __HookSlots[1534];
			if (hook != null)
			{
				hook(c, m);
				return;
			}
			Hud_RenderTacView__Fv_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Hud_RenderTacView__Fv_Orig(CpuContext c, IMemory m)
		{
			PSMemory mem = (PSMemory)m;
			// V1 = 0x80110000. The word at +14824 is the count that bounds the loop, and from that
			// same address the words at +28 + 4*index are per-index flags.
			c.V1 = 2148597760u;
			// Each Pgxp call reports the operation just done, using MIPS register numbers (3 = V1,
			// 29 = SP and so on). It runs only while CpuTracking is set and does not change the
			// emulated result.
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
			c.V0 = mem.ReadU32(c.V1 + 14824U);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 14824U, c.V0);
			uint t2259 = c.SP;
			// 48-byte frame: S0 to S5 go at SP+16..36 and RA at SP+40, and the epilogue reads them
			// back from the same slots.
			c.SP = c.SP - 48U;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, t2259);
			mem.WriteU32(c.SP + 20U, c.S1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20U, c.S1);
			// S1 is the loop index and starts at 0.
			c.S1 = 0U;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
			mem.WriteU32(c.SP + 40U, c.RA);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 40U, c.RA);
			mem.WriteU32(c.SP + 36U, c.S5);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 36U, c.S5);
			mem.WriteU32(c.SP + 32U, c.S4);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 32U, c.S4);
			mem.WriteU32(c.SP + 28U, c.S3);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28U, c.S3);
			mem.WriteU32(c.SP + 24U, c.S2);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24U, c.S2);
			// Signed test: a negative count skips the loop. S0 is saved on both paths so the
			// shared epilogue can restore it.
			if ((int)c.V0 < (int)0U)
			{
				mem.WriteU32(c.SP + 16U, c.S0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16U, c.S0);
			}
			else
			{
				mem.WriteU32(c.SP + 16U, c.S0);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16U, c.S0);
				// S4 = 0x00FFFFFF and S5 = 0xFF000000 split a list word into its low 24-bit link
				// and its top byte.
				c.S4 = 16711680U;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(20, c.S4);
				uint temp_s4 = c.S4;
				c.S4 = c.S4 | 65535U;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(20, 20, unchecked((ushort)65535), c.S4, temp_s4);
				c.S5 = 4278190080U;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(21, c.S5);
				c.V0 = 2148794368U;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
				uint t3119 = c.V0;
				// S2 walks 48-byte records, one per index, starting at 0x80140000 - 2288.
				c.S2 = c.V0 - 2288U;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 2, unchecked((short)-2288), c.S2, t3119);
				c.V0 = 2148597760U;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
				uint t3134 = c.V0;
				// S3 walks 180-byte entries from 0x80110000 + 17572. The word at S3+1100 is the
				// first gate for the current index.
				c.S3 = c.V0 + 17572U;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 2, (short)17572, c.S3, t3134);
				// Covers index 0 through count inclusive. With count 1, indices 0 and 1 are
				// handled and the loop ends when S1 becomes 2. A count of 0 still runs once.
				while (true)
				{
					// Interrupts are polled at the top of every iteration, before any memory for
					// this index is read.
					Interrupts.Poll(c, m);
					c.V0 = mem.ReadU32(c.S3 + 1100U);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S3 + 1100U, c.V0);
					// When the first gate word is zero, only V0 is set and nothing is drawn for
					// this index.
					if (c.V0 == 0U)
					{
						uint t3164 = c.V1;
						c.V0 = c.V1 + 14824U;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, (short)14824, c.V0, t3164);
					}
					else
					{
						uint t3184 = c.V1;
						c.V0 = c.V1 + 14824U;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, (short)14824, c.V0, t3184);
						uint t3202 = c.S1;
						// V1 = index * 4 is also the offset into the word table at 0x80140000 -
						// 5056 further down.
						c.V1 = c.S1 << 2;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 17, 2, c.V1, t3202);
						uint t3210 = c.V1;
						uint t3211 = c.V0;
						c.V0 = t3210 + t3211;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, t3210, t3211);
						// Second gate: the flag word at count address + 28 + 4*index must also be
						// nonzero.
						c.V0 = mem.ReadU32(c.V0 + 28U);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 28U, c.V0);
						if (c.V0 != 0U)
						{
							c.S0 = 2148794368U;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
							uint temp_s0 = c.S0;
							// S0 points at this index's word in the table at 0x80140000 - 5056.
							// That word is the A0 argument to both func_800BEDAC and
							// Draw_StopRenderingView__Fi, so S0 is kept to reload it after the
							// calls.
							c.S0 = c.S0 - 5056U;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)-5056), c.S0, temp_s0);
							uint t3256 = c.V1;
							uint t3257 = c.S0;
							c.S0 = t3256 + t3257;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 3, 16, c.S0, t3256, t3257);
							c.A0 = mem.ReadU32(c.S0);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0, c.A0);
							// Before each call, RA is set to the return address the MIPS call
							// would have used.
							c.RA = 2148374696U;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
							func_800BEDAC(c, m);
							// DashHUD_HUDCalc__Fi and Hud_BuildTach__Fi both receive the index in
							// A0.
							c.A0 = c.S1;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
							c.RA = 2148374704U;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
							DashHUD_HUDCalc__Fi(c, m);
							c.A0 = c.S1;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
							c.RA = 2148374712U;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
							Hud_BuildTach__Fi(c, m);
							// A0 becomes the word stored at 0x1F800000, which is used below as the
							// address of the list head word.
							c.A0 = 528482304U;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
							c.A0 = mem.ReadU32(c.A0);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0, c.A0);
							c.V1 = mem.ReadU32(c.S2);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2, c.V1);
							c.V0 = mem.ReadU32(c.A0);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
							uint t3325 = c.V1;
							uint t3326 = c.S5;
							// The record's new word keeps its own top byte and takes the head's
							// 24-bit link, so the record now points where the head pointed.
							c.V1 = t3325 & t3326;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 21, c.V1, t3325, t3326);
							uint t3335 = c.V0;
							uint t3336 = c.S4;
							c.V0 = t3335 & t3336;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 20, c.V0, t3335, t3336);
							uint t3340 = c.V1;
							uint t3341 = c.V0;
							c.V1 = t3340 | t3341;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, t3340, t3341);
							mem.WriteU32(c.S2, c.V1);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S2, c.V1);
							c.V0 = mem.ReadU32(c.A0);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
							uint t3363 = c.S2;
							uint t3364 = c.S4;
							// The head keeps its top byte and takes the low 24 bits of S2, so it
							// now points at the record. This must come after the record write, or
							// the old link is lost. Example: head 0x05123456 and record address
							// 0x80141000 give the record link 0x123456 and the new head
							// 0x05141000.
							c.V1 = t3363 & t3364;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 18, 20, c.V1, t3363, t3364);
							uint t3374 = c.V0;
							uint t3375 = c.S5;
							c.V0 = t3374 & t3375;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 21, c.V0, t3374, t3375);
							uint t3378 = c.V0;
							uint t3379 = c.V1;
							c.V0 = t3378 | t3379;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, t3378, t3379);
							mem.WriteU32(c.A0, c.V0);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0, c.V0);
							// The table word is reloaded because A0 was reused for the list head.
							c.A0 = mem.ReadU32(c.S0);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0, c.A0);
							c.RA = 2148374776U;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
							Draw_StopRenderingView__Fi(c, m);
						}
					}
					uint t3427 = c.S2;
					// Steps to the next 48-byte record.
					c.S2 = c.S2 + 48U;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, unchecked((short)48), c.S2, t3427);
					// V1 is reset to 0x80110000 because the branch above may have overwritten it
					// with index*4. The count is reread every iteration, so a change to it during
					// the loop changes how many indices run.
					c.V1 = 2148597760U;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
					c.V0 = mem.ReadU32(c.V1 + 14824U);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 14824U, c.V0);
					uint temp_s1 = c.S1;
					c.S1 = c.S1 + 1U;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)1, c.S1, temp_s1);
					uint t3459 = c.V0;
					uint t3460 = c.S1;
					// The loop ends when the signed count is less than the new index.
					c.V0 = (uint)((int)t3459 < (int)t3460 ? 1 : 0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 17, c.V0, t3459, t3460);
					if (c.V0 != 0U)
					{
						break;
					}
					uint temp_s3 = c.S3;
					c.S3 = c.S3 + 180U;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, unchecked((short)180), c.S3, temp_s3);
				}
				uint temp_s32 = c.S3;
				// S3 takes one more 180-byte step on exit, but it is restored from the frame right
				// after, so the step has no lasting effect.
				c.S3 = c.S3 + 180U;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, unchecked((short)180), c.S3, temp_s32);
			}
			// Epilogue: restores RA and S0 to S5 from the frame and releases the 48 bytes.
			c.RA = mem.ReadU32(c.SP + 40U);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 40U, c.RA);
			c.S5 = mem.ReadU32(c.SP + 36U);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 36U, c.S5);
			c.S4 = mem.ReadU32(c.SP + 32U);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32U, c.S4);
			c.S3 = mem.ReadU32(c.SP + 28U);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28U, c.S3);
			c.S2 = mem.ReadU32(c.SP + 24U);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24U, c.S2);
			c.S1 = mem.ReadU32(c.SP + 20U);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20U, c.S1);
			c.S0 = mem.ReadU32(c.SP + 16U);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16U, c.S0);
			uint t3632 = c.SP;
			c.SP = c.SP + 48U;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)48, c.SP, t3632);
		}

		/// <summary>
		/// Entry point for hook slot 1535: a non-null hook runs instead of func_800D9938_Orig, in
		/// the same way as slot 1534.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1535)]
		public static void func_800D9938(CpuContext c, IMemory m)
		{
			var hook = __HookSlots[1535];
			if (hook != null)
			{
				hook(c, m);
				return;
			}
			func_800D9938_Orig(c, m);
		}
	}
}
