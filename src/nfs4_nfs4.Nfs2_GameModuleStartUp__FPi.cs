/*
 * Runs the game module startup against an emulated CPU context and memory. Each public entry first
 * checks its hook slot and runs an installed hook in place of the _Orig body. The startup body
 * keeps a 24-byte stack frame holding S0 and RA, and keeps the incoming A0 in S0 across a fixed
 * chain of init calls. Between those calls it steps the loading screen through stages 1, 2, 4, 6
 * and 7. Flags in memory gate a speech setup and the music system startup, and it ends by building
 * a play list, mirroring register and memory operations to PgxpCpu when CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled 
{
	public static unsafe partial class nfs4_nfs4
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(995)]
		public static void Nfs2_GameModuleStartUp__FPi(CpuContext c, IMemory m)
		{
			// When a delegate is installed in slot 995 it replaces the whole startup, so none of
			// the _Orig steps run unless the hook calls them itself.
			if (__HookSlots[995] is { } __h)
			{
				__h(c, m);
				return;
			}

			// With no hook installed, the default startup body runs.
			Nfs2_GameModuleStartUp__FPi_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Nfs2_GameModuleStartUp__FPi_Orig(CpuContext c, IMemory m)
		{
			var mem = (PSMemory)m;

			uint prevSP;

			// The frame is 0x18 bytes: S0 is saved at SP+0x10 and RA at SP+0x14, and both are
			// restored just before SP is moved back up by the same amount.
			prevSP = c.SP;
			c.SP = c.SP - 0x18;
			if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, prevSP);

			mem.WriteU32(c.SP + 0x10, c.S0);
			if (CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
			// S0 keeps the caller's A0 through the calls below, because they may overwrite A0; it
			// is handed on to func_8009C7C8 later.
			c.S0 = c.A0;
			if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);
			c.A0 = 0;
			if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);

			mem.WriteU32(c.SP + 0x14, c.RA);
			if (CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
			c.A1 = c.A0;
			if (CpuTracking) PgxpCpu.Move(5, 4, c.A1);
			// Each call is preceded by loading RA with a fixed return address, so callees see the
			// same RA value they would in the original code flow.
			c.RA = 0x800A4D38;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800BC958(c, m);

			c.RA = 0x800A4D40;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800E4A68(c, m);

			c.RA = 0x800A4D48;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Platform_InitMemory__Fv(c, m);

			c.RA = 0x800A4D50;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Platform_ResetDCTBuffer__Fv(c, m);

			// The caller's original A0, kept in S0 since entry, is passed here.
			c.A0 = c.S0;
			if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.RA = 0x800A4D58;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8009C7C8(c, m);

			c.RA = 0x800A4D60;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Replay_InitReplay__Fv(c, m);
			c.RA = 0x800A4D68;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Nfs2_BefuddleCode__Fv(c, m);
			c.RA = 0x800A4D70;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Loading_DrawLoadingScreen__Fv(c, m);

			// The loading screen is advanced with stage numbers 1, 2, 4, 6 and 7, in that order,
			// as startup proceeds.
			c.A0 = 1;
			if (CpuTracking) PgxpCpu.Const(4, c.A0);
			c.RA = 0x800A4D78;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Loading_UpdateLoadingScreen__Fi(c, m);

			c.RA = 0x800A4D80;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800A4A6C(c, m);

			c.A0 = 2;
			if (CpuTracking) PgxpCpu.Const(4, c.A0);
			c.RA = 0x800A4D88;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Loading_UpdateLoadingScreen__Fi(c, m);

			c.RA = 0x800A4D90;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800A9B08(c, m);

			c.RA = 0x800A4D98;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Clock_SystemStartUp__Fv(c, m);

			c.RA = 0x800A4DA0;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			AudioCmn_LoadGameSamples__Fv(c, m);
			c.RA = 0x800A4DA8;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			CopSpeak_StartUp__Fv(c, m);
			// Speech setup runs only when the word at 0x801144A4 equals 1 and the word at
			// 0x8013E078 (0x80140000 - 0x1F88) is still zero.
			c.V0 = 0x80110000;
			if (CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V1 = mem.ReadU32(c.V0 + 0x44A4);
			if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x44A4, c.V1);

			c.V0 = 1;
			if (CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 == c.V0)
			{
				c.V0 = 0x80140000;
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = mem.ReadU32(c.V0 - 0x1F88);
				if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1F88, c.V0);
				if (c.V0 == 0)
				{
					// func_800A48C0 is called with 0x3A4, and its V0 result becomes the A0
					// argument to __6Speech.
					c.A0 = 0x3A4;
					if (CpuTracking) PgxpCpu.Const(4, c.A0);
					c.RA = 0x800A4DD8;
					if (CpuTracking) PgxpCpu.Const(31, c.RA);
					func_800A48C0(c, m);

					c.A0 = c.V0;
					if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
					c.RA = 0x800A4DE0;
					if (CpuTracking) PgxpCpu.Const(31, c.RA);
					__6Speech(c, m);
					// The V0 from __6Speech is stored at 0x8013E078. If that value is nonzero, a
					// later startup skips this block.
					c.At = 0x80140000;
					if (CpuTracking) PgxpCpu.Lui(1, c.At);
					mem.WriteU32(c.At - 0x1F88, c.V0);
					if (CpuTracking) PgxpCpu.Sw(2, c.At - 0x1F88, c.V0);
				}
			}
			c.RA = 0x800A4DF0;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800B40D8(c, m);

			c.RA = 0x800A4DF8;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Render_InitTrackRender__Fv(c, m);

			c.A0 = 4;
			if (CpuTracking) PgxpCpu.Const(4, c.A0);
			c.RA = 0x800A4E00;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Loading_UpdateLoadingScreen__Fi(c, m);

			c.RA = 0x800A4E08;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8007EFEC(c, m);

			c.A0 = 6;
			if (CpuTracking) PgxpCpu.Const(4, c.A0);
			c.RA = 0x800A4E10;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Loading_UpdateLoadingScreen__Fi(c, m);

			c.RA = 0x800A4E18;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Hrz_InitHorizon__Fv(c, m);
			c.RA = 0x800A4E20;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Night_InitNightDriving__Fv(c, m);

			c.RA = 0x800A4E28;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Weather_Init__Fv(c, m);

			c.A0 = 7;
			if (CpuTracking) PgxpCpu.Const(4, c.A0);
			c.RA = 0x800A4E30;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Loading_UpdateLoadingScreen__Fi(c, m);

			c.RA = 0x800A4E38;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Sim_StartUp__Fv(c, m);

			c.RA = 0x800A4E40;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Render_InitTrackRenderPostSim__Fv(c, m);

			c.RA = 0x800A4E48;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			Hud_InitMap__Fv(c, m);

			c.RA = 0x800A4E50;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			SimQueue_StartUp__Fv(c, m);

			c.RA = 0x800A4E58;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			// The V0 result of largestunused moves into A0, where it is compared with a threshold
			// picked by the word at 0x801144B0.
			largestunused(c, m);
			c.A0 = c.V0;
			if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
			c.V0 = 0x80110000;
			if (CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V1 = mem.ReadU32(c.V0 + 0x44B0);
			if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x44B0, c.V1);

			c.V0 = 1;
			if (CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 != c.V0)
			{
				c.V0 = 0x10000;
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = 0xB000;
				if (CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)0xB000), c.V0, 0);
			}
			else
			{
				// When that word is 1, the threshold is 0x10000 | 0x3000 = 0x13000.
				c.V0 = 0x10000;
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
				var t = c.V0;
				c.V0 = c.V0 | 0x3000;
				if (CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x3000), c.V0, t);
			}

			// The comparison is signed. For example, with a 0x13000 threshold and a largestunused
			// result of 0x14000, 0x13000 < 0x14000 gives 1, and the music startup runs.
			var tLhs = c.V0;
			var tRhs = c.A0;
			c.V0 = (int)tLhs < (int)tRhs ? 1u : 0u;
			if (CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, tLhs, tRhs);

			// When the result is not larger than the threshold, only A0 is set, and the music
			// system startup is skipped.
			if (c.V0 == 0)
			{
				c.A0 = 0x6000;
				if (CpuTracking) PgxpCpu.Const(4, c.A0);
			}
			else
			{
				c.A0 = 0x6000;
				if (CpuTracking) PgxpCpu.Const(4, c.A0);
				// Arguments are A0 = 0x6000, A1 = 0x14000 and A2 = 0x8013E578, which is 0x80140000
				// - 6792.
				c.A1 = 0x10000;
				if (CpuTracking) PgxpCpu.Lui(5, c.A1);
				var t = c.A1;
				c.A1 = c.A1 | 0x4000;
				if (CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)0x4000), c.A1, t);
				c.A2 = 0x80140000;
				if (CpuTracking) PgxpCpu.Lui(6, c.A2);
				var t2 = c.A2;
				c.A2 = c.A2 - 6792;
				if (CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-6792)), c.A2, t2);
				c.RA = 0x800A4E9C;
				if (CpuTracking) PgxpCpu.Const(31, c.RA);
				AudioMus_SysStartUp__FiiPc(c, m);
			}

			// A1 starts at 0x801144A4, the same base whose first word gated speech. A0 is the word
			// at 0x801145AC, and A1 is advanced to 0x801145B0 before the play-list call.
			c.A1 = 0x80110000;
			if (CpuTracking) PgxpCpu.Lui(5, c.A1);
			var tLa = c.A1;
			c.A1 = c.A1 + 0x44A4;
			if (CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(17572)), c.A1, tLa);
			c.A0 = mem.ReadU32(c.A1 + 0x108);
			if (CpuTracking) PgxpCpu.Lw(4, c.A1 + 0x108, c.A0);
			var tLb = c.A1;
			c.A1 = c.A1 + 0x10C;
			if (CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(268)), c.A1, tLb);
			c.RA = 0x800A4EB0;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			AudioMus_BuildPlayList__FiPi(c, m);

			c.RA = 0x800A4EB8;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			largestunused(c, m);
			// The saved RA and S0 are restored before the frame is released, so the caller sees
			// them unchanged.
			c.RA = mem.ReadU32(c.SP + 0x14);
			if (CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
			c.S0 = mem.ReadU32(c.SP + 0x10);
			if (CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);

			prevSP = c.SP;
			c.SP = c.SP + 0x18;
			if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, prevSP);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(996)]
		public static void Nfs2_CleanUpGameModule__Fv(CpuContext c, IMemory m)
		{
			// Cleanup has its own hook slot, 996. An installed delegate runs instead of the
			// default body.
			if (__HookSlots[996] is { } __h)
			{
				__h(c, m);
				return;
			}

			Nfs2_CleanUpGameModule__Fv_Orig(c, m);
		}
	}
}
