/*
 * Three entry points each call MenuExtended_PurchaseUpgrade__Fi with a fixed index in A0: 1, 2 and
 * 0. A fourth entry dispatches the save-game menu command. Every public entry first checks its own
 * numbered slot in __HookSlots, and a registered hook runs instead of the _Orig body. Each _Orig
 * body builds a 24-byte stack frame only to keep RA, because the nested call overwrites it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
	public static partial class nfs4_front {
		[HookSlotAttribute(493)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002D80C(CpuContext c, IMemory m) {
			// A non-null hook fully replaces the routine: it gets the same context and memory, and
			// the _Orig body never runs.
			var hook = __HookSlots[493];
			if (hook != null) { hook(c, m); return; }
			func_8002D80C_Orig(c, m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002D80C_Orig(CpuContext c, IMemory m) {
			var b = (PSMemory)m;
			uint t0;
			uint t3 = c.SP;
			// The 24-byte frame holds only the saved return address at SP+16, so SP must be raised
			// by the same 24 before returning to leave the caller's frame intact.
			c.SP = c.SP - 24;
			if (CpuTracking) Addi(29, 29, -24, c.SP, t3); // invalidHandling: resolved
			b.WriteU32(c.SP + 16 , c.RA);
			if (CpuTracking) Sw(31, c.SP + 16, c.RA);
			// addi $a0, $zero, 0x1
			c.A0 = 1;
			if (CpuTracking) Const(4, c.A0);
			c.RA = 0x8002D81C;
			if (CpuTracking) Const(31, c.RA);
			MenuExtended_PurchaseUpgrade__Fi(c, m);
			// RA was set to 0x8002D81C for the nested call, so it is reloaded from the frame
			// before returning.
			c.RA = b.ReadU32(c.SP + 16);
			if (CpuTracking) Lw(31, c.SP + 16, c.RA);
			t0 = c.SP;
			c.SP = c.SP + 24;
			if (CpuTracking) Addi(29, 29, 24, c.SP, t0); // invalidHandling: resolved
			return;
		}
		
		[HookSlotAttribute(494)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002D82C(CpuContext c, IMemory m) {
			var hook = __HookSlots[494];
			if (hook != null) { hook(c, m); return; }
			func_8002D82C_Orig(c, m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8002D82C_Orig(CpuContext c, IMemory m) {
			var b = (PSMemory)m;
			uint t0;
			uint t3 = c.SP;
			c.SP = c.SP - 24;
			if (CpuTracking) Addi(29, 29, -24, c.SP, t3); // invalidHandling: resolved
			b.WriteU32(c.SP + 16 , c.RA);
			if (CpuTracking) Sw(31, c.SP + 16, c.RA);
			// addi $a0, $zero, 0x2
			c.A0 = 2;
			if (CpuTracking) Const(4, c.A0);
			c.RA = 0x8002D83C;
			if (CpuTracking) Const(31, c.RA);
			MenuExtended_PurchaseUpgrade__Fi(c, m);
			c.RA = b.ReadU32(c.SP + 16);
			if (CpuTracking) Lw(31, c.SP + 16, c.RA);
			t0 = c.SP;
			c.SP = c.SP + 24;
			if (CpuTracking) Addi(29, 29, 24, c.SP, t0); // invalidHandling: resolved
			return;
		}
		
		[HookSlotAttribute(495)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void MenuExtended_PurchaseUpgrade3__FR12tMenuCommand(CpuContext c, IMemory m) {
			var hook = __HookSlots[495];
			if (hook != null) { hook(c, m); return; }
			MenuExtended_PurchaseUpgrade3__FR12tMenuCommand_Orig(c, m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void MenuExtended_PurchaseUpgrade3__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
			var b = (PSMemory)m;
			uint t0;
			uint t3 = c.SP;
			c.SP = c.SP - 24;
			if (CpuTracking) Addi(29, 29, -24, c.SP, t3); // invalidHandling: resolved
			b.WriteU32(c.SP + 16 , c.RA);
			if (CpuTracking) Sw(31, c.SP + 16, c.RA);
			// addu $a0, $zero, $zero
			c.A0 = 0;
			if (CpuTracking) Move(4, 0, c.A0); // invalidHandling: resolved
			c.RA = 0x8002D85C;
			if (CpuTracking) Const(31, c.RA);
			MenuExtended_PurchaseUpgrade__Fi(c, m);
			c.RA = b.ReadU32(c.SP + 16);
			if (CpuTracking) Lw(31, c.SP + 16, c.RA);
			t0 = c.SP;
			c.SP = c.SP + 24;
			if (CpuTracking) Addi(29, 29, 24, c.SP, t0); // invalidHandling: resolved
			return;
		}
		
		[HookSlotAttribute(496)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void MenuExtended_SaveGame__FR12tMenuCommand(CpuContext c, IMemory m) {
			var hook = __HookSlots[496];
			if (hook != null) { hook(c, m); return; }
			MenuExtended_SaveGame__FR12tMenuCommand_Orig(c, m);
		}
	}
}
