/*
 * Processes one 32-byte request record per call from a 64-slot ring in emulated memory. The index
 * word at GP+2916 picks the record, which sits at index×32 past a fixed base. The record goes to
 * audio only when its signed +30 byte is non-negative, its +29 byte is zero, two global words pass
 * their checks and GP+2920 holds -1. It is then copied to a staging buffer, a sound result is
 * fetched with AudioCmn_GetAsyncSfx__Fiib, and CopSpeak_Play's result is stored in GP+2920. Unless
 * the GP+2920 check returns early, func_8009A0D0 then runs on the record and the index advances,
 * wrapping to 0 after 63.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
	public static partial class nfs4_nfs4 {
		/* Functions */
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_8009B438_Orig(CpuContext c, IMemory m) {
			PSMemory b = (PSMemory)m;
			uint s = c.SP;
			// Reserves a 24-byte frame; RA is saved at SP+20 and S0 at SP+16 so both survive the
			// calls below and are restored at exit.
			c.SP = c.SP - 24u;
			// When CpuTracking is on, each step is mirrored into PgxpCpu by MIPS register number
			// (29 is SP, 31 is RA, 16 is S0).
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(ushort)-24), c.SP, s);
			c.V1 = 2148597760u;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V0 = b.ReadU32(c.GP + 2916u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2916u, c.V0);
			uint @as = c.V1;
			// V1 becomes the ring's base address; the staging buffer used below sits 32 bytes
			// earlier, at offset 12744.
			c.V1 = c.V1 + 12776u;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(ushort)12776), c.V1, @as);
			b.WriteU32(c.SP + 20u, c.RA);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
			b.WriteU32(c.SP + 16u, c.S0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
			uint by = c.V0;
			// Index times 32 gives the record's byte offset; for example index 5 puts S0 at
			// base+160.
			c.V0 = c.V0 << 5;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, by);
			uint @do = c.V0;
			uint @if = c.V1;
			c.S0 = @do + @if;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, @do, @if);
			// The +30 byte is sign-extended, so raw values 128 to 255 read as negative and skip
			// straight to the func_8009A0D0 step.
			c.V0 = unchecked((uint)(sbyte)(b.ReadU8(c.S0 + 30u)));
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			uint @in, @is, on;
			if ((int)c.V0 >= 0) {
				// A nonzero +29 byte also bypasses the audio request but still runs func_8009A0D0
				// and advances the index.
				c.V0 = b.ReadU8(c.S0 + 29u);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				if (c.V0 == 0u) {
					c.V0 = 2148794368u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V0 = b.ReadU32(c.V0 - 6440u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6440u, c.V0);
					@in = c.V0;
					// Signed compare: a global word below 2, negatives included, skips the second
					// global check.
					c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(ushort)2), c.V0, @in);
					if (c.V0 != 0u) {
						c.V0 = 2148663296u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					} else {
						c.V0 = 2148663296u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						c.V1 = b.ReadU32(c.V0 - 32024u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 32024u, c.V1);
						c.V0 = 3u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						// When the first word is 2 or more and this word is exactly 3, nothing is
						// played, but func_8009A0D0 still runs and the ring advances.
						if (c.V1 == c.V0) goto l_8009B534;
					}
					c.V1 = b.ReadU32(c.GP + 2920u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2920u, c.V1);
					c.V0 = 4294967295u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					// GP+2920 must hold -1 to start a request. Any other value returns at once
					// without calling func_8009A0D0 or advancing the index, so the same record is
					// examined again on the next call.
					if (c.V1 != c.V0) {
						c.V0 = 2148597760u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						goto l_8009B4F8;
					}
					c.V0 = 2148597760u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					@is = c.V0;
					// Copies all eight words of the record into the staging buffer, in three
					// load-then-store groups.
					c.T2 = c.V0 + 12744u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, unchecked((short)(ushort)12744), c.T2, @is);
					c.A3 = b.ReadU32(c.S0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0, c.A3);
					c.T0 = b.ReadU32(c.S0 + 4u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 4u, c.T0);
					c.T1 = b.ReadU32(c.S0 + 8u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 8u, c.T1);
					b.WriteU32(c.T2, c.A3);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T2, c.A3);
					b.WriteU32(c.T2 + 4u, c.T0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T2 + 4u, c.T0);
					b.WriteU32(c.T2 + 8u, c.T1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T2 + 8u, c.T1);
					c.A3 = b.ReadU32(c.S0 + 12u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 12u, c.A3);
					c.T0 = b.ReadU32(c.S0 + 16u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 16u, c.T0);
					c.T1 = b.ReadU32(c.S0 + 20u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 20u, c.T1);
					b.WriteU32(c.T2 + 12u, c.A3);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T2 + 12u, c.A3);
					b.WriteU32(c.T2 + 16u, c.T0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T2 + 16u, c.T0);
					b.WriteU32(c.T2 + 20u, c.T1);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(9, c.T2 + 20u, c.T1);
					c.A3 = b.ReadU32(c.S0 + 24u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 24u, c.A3);
					c.T0 = b.ReadU32(c.S0 + 28u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 28u, c.T0);
					b.WriteU32(c.T2 + 24u, c.A3);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(7, c.T2 + 24u, c.A3);
					b.WriteU32(c.T2 + 28u, c.T0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T2 + 28u, c.T0);
					// V1 still holds -1 here, so this tests whether the record's +24 word is -1;
					// if not, that word itself becomes the second argument.
					c.A1 = b.ReadU32(c.S0 + 24u);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 24u, c.A1);
					if (c.A1 != c.V1) {
						c.A2 = 1u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
					} else {
						c.A2 = 1u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
						// With +24 equal to -1, the second argument is the +8 word plus 16384,
						// wrapping modulo 2^32; for example 100 becomes 16484.
						c.A1 = b.ReadU32(c.S0 + 8u);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 8u, c.A1);
						c.A0 = unchecked((uint)(sbyte)(b.ReadU8(c.S0 + 30u)));
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
						on = c.A1;
						c.A1 = c.A1 + 16384u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(ushort)16384), c.A1, on);
						goto l_8009B4CC;
					}
					// On both paths A0 is the sign-extended +30 byte and A2 is 1.
					c.A0 = unchecked((uint)(sbyte)(b.ReadU8(c.S0 + 30u)));
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
					l_8009B4CC:
					c.RA = 2148119840u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					Recompiled.nfs4_nfs4.AudioCmn_GetAsyncSfx__Fiib(c, m);
					c.A1 = c.V0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
					// The call's result goes on in A1. A negative result still reaches
					// CopSpeak_Play only when the +30 byte equals 3; otherwise play is skipped and
					// GP+2920 keeps -1.
					if ((int)c.A1 >= 0) {
						c.V0 = 3u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					} else {
						c.V0 = 3u;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						c.V1 = unchecked((uint)(sbyte)(b.ReadU8(c.S0 + 30u)));
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
						if (c.V1 != c.V0) goto l_8009B534;
					}
					c.A0 = c.S0;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
					c.RA = 2148119876u;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					Recompiled.nfs4_nfs4.CopSpeak_Play__FP17CopSpeak_tRequesti(c, m);
					// While this stored value differs from -1, later calls return at the GP+2920
					// check without advancing.
					b.WriteU32(c.GP + 2920u, c.V0);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 2920u, c.V0);
				}
			}
			l_8009B534:
			c.A0 = c.S0;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			c.RA = 2148119888u;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			// Every path that reaches here hands the current record to func_8009A0D0 in A0.
			func_8009A0D0(c, m);
			// The index is reloaded, not reused, so any change func_8009A0D0 makes to GP+2916 is
			// what gets advanced.
			c.A0 = b.ReadU32(c.GP + 2916u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 2916u, c.A0);
			uint @or = c.A0;
			// Signed compare: indices below 63, negatives included, step by one, and 63 or above
			// reset to 0; 62 becomes 63 and 63 becomes 0.
			c.V0 = (uint)((int)c.A0 < 63 ? 1 : 0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)(ushort)63), c.V0, @or);
			uint acc;
			if (c.V0 == 0u) {
				c.V1 = 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
			} else {
				c.V1 = 0u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
				acc = c.A0;
				c.V1 = c.A0 + 1u;
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)(ushort)1), c.V1, acc);
			}
			b.WriteU32(c.GP + 2916u, c.V1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 2916u, c.V1);
			l_8009B4F8:
			c.RA = b.ReadU32(c.SP + 20u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
			c.S0 = b.ReadU32(c.SP + 16u);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
			uint @add = c.SP;
			c.SP = c.SP + 24u;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(ushort)24), c.SP, @add);
			return;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), HookSlot(908)] public static void func_8009B57C(CpuContext c, IMemory m) {
			// A non-null handler in slot 908 runs in place of func_8009B57C_Orig, which is then
			// not called.
			var s = __HookSlots[908];
			if (s != null) { s(c, m); return; }
			func_8009B57C_Orig(c, m);
			return;
		}

	}

}
