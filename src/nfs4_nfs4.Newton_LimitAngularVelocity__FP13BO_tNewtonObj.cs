/*
 * Clamps three consecutive signed 32-bit words of the object addressed by A0, at offsets 0x114,
 * 0x118 and 0x11C, into the range -0x18000 to 0x18000 inclusive. Each public entry first checks
 * its hook slot, and if a hook is registered it runs that hook instead of the _Orig body. The
 * _Orig body works on CpuContext registers and PSMemory, and reports each register operation to
 * PgxpCpu when CpuTracking is set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {
	public static partial class nfs4_nfs4 {
		[MethodImpl(MethodImplOptions.NoInlining), HookSlot(983)]
		public static void Newton_LimitAngularVelocity__FP13BO_tNewtonObj(CpuContext c, IMemory m) {
			// A non-null hook fully replaces the original body, and this wrapper does not call
			// _Orig afterwards.
			var slot = __HookSlots[983]; if (slot is not null) { slot(c, m); return; }
			Newton_LimitAngularVelocity__FP13BO_tNewtonObj_Orig(c, m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Newton_LimitAngularVelocity__FP13BO_tNewtonObj_Orig(CpuContext c, IMemory m) {
			// The cast requires the IMemory argument to be a PSMemory, and any other
			// implementation throws InvalidCastException.
			var ps = (PSMemory)m;
			uint __b, __va, __vb;
			bool store;

			// The upper bound is built in two steps, 0x10000 | 0x8000 = 0x18000, the way a lui/ori
			// pair builds it.
			c.V1 = 0x10000;
			if (CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.A1 = ps.ReadU32(c.A0 + 0x114);
			if (CpuTracking) PgxpCpu.Lw(5, c.A0 + 0x114, c.A1);
			__b = c.V1; c.V1 = c.V1 | 0x8000;
			if (CpuTracking) PgxpCpu.Ori(3, 3, 0x8000, c.V1, __b);
			// The compare is signed and strict, so a value equal to 0x18000 is left as it is. For
			// example, 0x20000 sets V0 and is written back as 0x18000.
			__va = c.V1; __vb = c.A1; c.V0 = (int)__va < (int)__vb ? 1u : 0u;
			if (CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, __va, __vb);
			store = c.V0 != 0;
			if (!store) {
				// This branch runs only when the value is not above the upper bound. V1 becomes
				// 0xFFFE0000 | 0x8000 = 0xFFFE8000, which is -0x18000 as a signed word, so
				// -0x20000 is raised to -0x18000.
				c.V1 = 0xFFFE0000;
				if (CpuTracking) PgxpCpu.Lui(3, c.V1);
				__b = c.V1; c.V1 = c.V1 | 0x8000;
				if (CpuTracking) PgxpCpu.Ori(3, 3, 0x8000, c.V1, __b);
				__va = c.A1; __vb = c.V1; c.V0 = (int)__va < (int)__vb ? 1u : 0u;
				if (CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, __va, __vb);
				store = c.V0 != 0;
			}
			if (store) {
				// V1 still holds whichever bound was compared last, so this one write serves both
				// clamps.
				ps.WriteU32(c.A0 + 0x114, c.V1);
				if (CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x114, c.V1);
			}

			// The same clamp runs for the word at 0x118, with V1 and A1 reloaded first.
			c.V1 = 0x10000;
			if (CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.A1 = ps.ReadU32(c.A0 + 0x118);
			if (CpuTracking) PgxpCpu.Lw(5, c.A0 + 0x118, c.A1);
			__b = c.V1; c.V1 = c.V1 | 0x8000;
			if (CpuTracking) PgxpCpu.Ori(3, 3, 0x8000, c.V1, __b);
			__va = c.V1; __vb = c.A1; c.V0 = (int)__va < (int)__vb ? 1u : 0u;
			if (CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, __va, __vb);
			store = c.V0 != 0;
			if (!store) {
				c.V1 = 0xFFFE0000;
				if (CpuTracking) PgxpCpu.Lui(3, c.V1);
				__b = c.V1; c.V1 = c.V1 | 0x8000;
				if (CpuTracking) PgxpCpu.Ori(3, 3, 0x8000, c.V1, __b);
				__va = c.A1; __vb = c.V1; c.V0 = (int)__va < (int)__vb ? 1u : 0u;
				if (CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, __va, __vb);
				store = c.V0 != 0;
			}
			if (store) {
				ps.WriteU32(c.A0 + 0x118, c.V1);
				if (CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x118, c.V1);
			}

			// The third word is at 0x11C. On return, A1 holds its unclamped value and V0 holds the
			// last compare result.
			c.V1 = 0x10000;
			if (CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.A1 = ps.ReadU32(c.A0 + 0x11C);
			if (CpuTracking) PgxpCpu.Lw(5, c.A0 + 0x11C, c.A1);
			__b = c.V1; c.V1 = c.V1 | 0x8000;
			if (CpuTracking) PgxpCpu.Ori(3, 3, 0x8000, c.V1, __b);
			__va = c.V1; __vb = c.A1; c.V0 = (int)__va < (int)__vb ? 1u : 0u;
			if (CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, __va, __vb);
			store = c.V0 != 0;
			if (!store) {
				c.V1 = 0xFFFE0000;
				if (CpuTracking) PgxpCpu.Lui(3, c.V1);
				__b = c.V1; c.V1 = c.V1 | 0x8000;
				if (CpuTracking) PgxpCpu.Ori(3, 3, 0x8000, c.V1, __b);
				__va = c.A1; __vb = c.V1; c.V0 = (int)__va < (int)__vb ? 1u : 0u;
				if (CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, __va, __vb);
				store = c.V0 != 0;
			}
			if (store) {
				ps.WriteU32(c.A0 + 0x11C, c.V1);
				if (CpuTracking) PgxpCpu.Sw(3, c.A0 + 0x11C, c.V1);
			}
		}

		/// <summary>
		/// This wrapper uses the same hook dispatch with slot 984.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), HookSlot(984)]
		public static void Newton_ApplyTheLawOfGravity__FP13BO_tNewtonObj(CpuContext c, IMemory m) {
			var slot = __HookSlots[984]; if (slot is not null) { slot(c, m); return; }
			Newton_ApplyTheLawOfGravity__FP13BO_tNewtonObj_Orig(c, m);
		}
	}
}
