/*
 * Routines that work on a CPU context and memory. Each public entry point reads its numbered slot
 * in __HookSlots and runs that delegate if one is set, or its _Orig body otherwise. Seven func_
 * bodies and ___11tDialogBase share one shape: they reserve 24 bytes of stack, save RA at SP+16,
 * load RA with a fixed address, call ___7tScreen, then restore RA and release the frame.
 * MenuNFS4_SetHelpPos copies four halfwords from the address in A0 to 0x80052FE8. When
 * Pgxp.CpuTracking is on, every step is also reported to PgxpCpu, using register numbers 29 for
 * SP, 31 for RA, 2 for V0 and 3 for V1.
 */
namespace Recompiled {
	using RecompOne.Runtime.Context;
	using RecompOne.Runtime.Memory;
	using System.Runtime.CompilerServices;
	using RecompOne.Runtime.Modding;
	using RecompOne.Runtime.Pgxp;

	public static partial class nfs4_front {
		/// <summary>Func at 8001a024</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(101)]
		public static void func_8001A024(CpuContext c, IMemory m) { var __sub = __HookSlots[101]; if (__sub != null) { __sub(c, m); } else { func_8001A024_Orig(c, m); }}
		/// <summary>
		/// func_8001A024 runs this body only when slot 101 is null. A hook in that slot replaces it
		/// unless the hook calls this method itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001A024_Orig(CpuContext c, IMemory m) {
			// The cast throws InvalidCastException if m is any other IMemory implementation, so
			// callers must pass a PSMemory.
			var mem = (PSMemory)m;
			// __var keeps SP from before each adjustment, so the PGXP report gets both the old and
			// the new value.
			uint __var;
			__var = c.SP;
			c.SP = c.SP - 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __var); }
			// RA is stored at SP+16 before it is overwritten below, and it is reloaded after the
			// call so the caller's return address survives.
			mem.WriteU32(c.SP + 16U, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16U, c.RA); }
			// 0x8001A034 is 0x10 past this routine's start at 0x8001A024.
			c.RA = 0x8001A034U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			// A0 to A3 are never touched here, so the caller's arguments reach ___7tScreen
			// unchanged, and its V0 and V1 results come back untouched.
			___7tScreen(c, m);
			c.RA = mem.ReadU32(c.SP + 16U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16U, c.RA); }
			__var = c.SP;
			// The 24 added here must equal the 24 subtracted on entry, or the caller sees a
			// shifted SP.
			c.SP = c.SP + 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __var); }
		}

		/// <summary>Func at 8001a044</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(102)]
		public static void func_8001A044(CpuContext c, IMemory m) { var __sub = __HookSlots[102]; if (__sub != null) { __sub(c, m); } else { func_8001A044_Orig(c, m); }}
		/// <summary>
		/// This uses the same frame and ___7tScreen call as func_8001A024_Orig and is reached when
		/// slot 102 is empty. Only RA differs, at 0x8001A054.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001A044_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			uint __var;
			__var = c.SP;
			c.SP = c.SP - 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __var); }
			mem.WriteU32(c.SP + 16U, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16U, c.RA); }
			c.RA = 0x8001A054U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			___7tScreen(c, m);
			c.RA = mem.ReadU32(c.SP + 16U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16U, c.RA); }
			__var = c.SP;
			c.SP = c.SP + 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __var); }
		}

		/// <summary>Func at 8001a064</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(103)]
		public static void func_8001A064(CpuContext c, IMemory m) { var __sub = __HookSlots[103]; if (__sub != null) { __sub(c, m); } else { func_8001A064_Orig(c, m); }}
		/// <summary>
		/// Same shape, reached when slot 103 is empty. RA is 0x8001A074.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001A064_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			uint __var;
			__var = c.SP;
			c.SP = c.SP - 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __var); }
			mem.WriteU32(c.SP + 16U, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16U, c.RA); }
			c.RA = 0x8001A074U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			___7tScreen(c, m);
			c.RA = mem.ReadU32(c.SP + 16U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16U, c.RA); }
			__var = c.SP;
			c.SP = c.SP + 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __var); }
		}

		/// <summary>Func at 8001a084</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(104)]
		public static void func_8001A084(CpuContext c, IMemory m) { var __sub = __HookSlots[104]; if (__sub != null) { __sub(c, m); } else { func_8001A084_Orig(c, m); }}
		/// <summary>
		/// Same shape, reached when slot 104 is empty. RA is 0x8001A094.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001A084_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			uint __var;
			__var = c.SP;
			c.SP = c.SP - 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __var); }
			mem.WriteU32(c.SP + 16U, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16U, c.RA); }
			c.RA = 0x8001A094U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			___7tScreen(c, m);
			c.RA = mem.ReadU32(c.SP + 16U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16U, c.RA); }
			__var = c.SP;
			c.SP = c.SP + 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __var); }
		}

		/// <summary>Func at 8001a0a4</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(105)]
		public static void func_8001A0A4(CpuContext c, IMemory m) { var __sub = __HookSlots[105]; if (__sub != null) { __sub(c, m); } else { func_8001A0A4_Orig(c, m); }}
		/// <summary>
		/// Same shape, reached when slot 105 is empty. RA is 0x8001A0B4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001A0A4_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			uint __var;
			__var = c.SP;
			c.SP = c.SP - 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __var); }
			mem.WriteU32(c.SP + 16U, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16U, c.RA); }
			c.RA = 0x8001A0B4U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			___7tScreen(c, m);
			c.RA = mem.ReadU32(c.SP + 16U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16U, c.RA); }
			__var = c.SP;
			c.SP = c.SP + 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __var); }
		}

		/// <summary>Func at 8001a0c4</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(106)]
		public static void func_8001A0C4(CpuContext c, IMemory m) { var __sub = __HookSlots[106]; if (__sub != null) { __sub(c, m); } else { func_8001A0C4_Orig(c, m); }}
		/// <summary>
		/// Same shape, reached when slot 106 is empty. RA is 0x8001A0D4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001A0C4_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			uint __var;
			__var = c.SP;
			c.SP = c.SP - 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __var); }
			mem.WriteU32(c.SP + 16U, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16U, c.RA); }
			c.RA = 0x8001A0D4U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			___7tScreen(c, m);
			c.RA = mem.ReadU32(c.SP + 16U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16U, c.RA); }
			__var = c.SP;
			c.SP = c.SP + 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __var); }
		}

		/// <summary>Func at 8001a0e4</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(107)]
		public static void func_8001A0E4(CpuContext c, IMemory m) { var __sub = __HookSlots[107]; if (__sub != null) { __sub(c, m); } else { func_8001A0E4_Orig(c, m); }}
		/// <summary>
		/// Same shape, reached when slot 107 is empty. RA is 0x8001A0F4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001A0E4_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			uint __var;
			__var = c.SP;
			c.SP = c.SP - 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __var); }
			mem.WriteU32(c.SP + 16U, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16U, c.RA); }
			c.RA = 0x8001A0F4U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			___7tScreen(c, m);
			c.RA = mem.ReadU32(c.SP + 16U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16U, c.RA); }
			__var = c.SP;
			c.SP = c.SP + 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __var); }
		}

		/// <summary>Func at 8001a104</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(108)]
		public static void ___11tDialogBase(CpuContext c, IMemory m) { var __sub = __HookSlots[108]; if (__sub != null) { __sub(c, m); } else { ___11tDialogBase_Orig(c, m); }}
		/// <summary>
		/// This is the body of ___11tDialogBase for slot 108, with the same frame and ___7tScreen
		/// call. RA 0x8001A114 is 0x10 past its start at 0x8001A104.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ___11tDialogBase_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			uint __var;
			__var = c.SP;
			c.SP = c.SP - 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __var); }
			mem.WriteU32(c.SP + 16U, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16U, c.RA); }
			c.RA = 0x8001A114U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			___7tScreen(c, m);
			c.RA = mem.ReadU32(c.SP + 16U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16U, c.RA); }
			__var = c.SP;
			c.SP = c.SP + 24;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __var); }
		}

		/// <summary>Func at 8001a124</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(109)]
		public static void MenuNFS4_SetHelpPos__FR4RECT(CpuContext c, IMemory m) { var __sub = __HookSlots[109]; if (__sub != null) { __sub(c, m); } else { MenuNFS4_SetHelpPos__FR4RECT_Orig(c, m); }}
		/// <summary>
		/// Copies the halfwords at A0, A0+2, A0+4 and A0+6 to 0x80052FE8 through 0x80052FEE, and A0
		/// is used exactly as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void MenuNFS4_SetHelpPos__FR4RECT_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			// The ushort cast zero-extends into V0, but only the low 16 bits are stored back, so
			// memory gets the halfword exactly.
			c.V0 = (ushort)mem.ReadU16(c.A0);
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0, c.V0); }
			// V1 gets the upper half 0x80050000, and the first store adds 0x2FE8 to reach
			// 0x80052FE8.
			c.V1 = 0x80050000U;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
			mem.WriteU16(c.V1 + 0x2FE8U, (ushort)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 0x2FE8U, c.V0); }
			c.V0 = (ushort)mem.ReadU16(c.A0 + 2U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 2U, c.V0); }
			{
				// V1 advances only after the first store. Moving this above that store would send
				// the first halfword to 0x80055FD0.
				var __var = c.V1;
				c.V1 = c.V1 + 0x2FE8U;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 0x2FE8, c.V1, __var); }
			}
			// From here V1 is the destination base, so offsets 2, 4 and 6 mirror the source
			// offsets from A0. For example, A0+4 goes to 0x80052FEC.
			mem.WriteU16(c.V1 + 2U, (ushort)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 2U, c.V0); }
			c.V0 = (ushort)mem.ReadU16(c.A0 + 4U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 4U, c.V0); }
			mem.WriteU16(c.V1 + 4U, (ushort)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 4U, c.V0); }
			// This is the last field. Afterwards V0 holds it zero-extended and V1 holds
			// 0x80052FE8, and both are left as they are for the caller.
			c.V0 = (ushort)mem.ReadU16(c.A0 + 6U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 6U, c.V0); }
			mem.WriteU16(c.V1 + 6U, (ushort)(c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 6U, c.V0); }
		}

		/// <summary>Func at 8001a158</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(110)]
		public static void func_8001A158(CpuContext c, IMemory m) { var __sub = __HookSlots[110]; if (__sub != null) { __sub(c, m); } else { func_8001A158_Orig(c, m); }}
	}
}
