/*
 * Runs three car-IO routines against emulated PlayStation memory and a MIPS register context, and
 * mirrors every register and memory step into the PGXP tracker when `Pgxp.CpuTracking` is on. Each
 * public entry point first looks up its slot in `__HookSlots`: a registered delegate replaces the
 * routine entirely, otherwise the `_Orig` body runs. The cleanup routine takes an index in A0,
 * frees the nonzero word at that index in each of two word tables through `purgememadr`, and
 * zeroes both slots. The check routine, gated by bit 2 of A0 and a global counter below 12, turns
 * one entry of a halfword-pair table into two byte deltas inside an object, stores the pair back
 * through two pointers and bumps the counter; otherwise it zeroes those two bytes.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

public static partial class nfs4_nfs4 {
	/// <summary>
	/// Slot 1317 lets a mod swap in a replacement; when the slot is null, the recompiled body runs
	/// unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1317)]
	public static void CarIO_CleanUpLicense__Fi(CpuContext c, IMemory m) {
		var impl = __HookSlots[1317];
		if (impl != null) {
			impl(c, m);
		} else {
			CarIO_CleanUpLicense__Fi_Orig(c, m);
		}
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void CarIO_CleanUpLicense__Fi_Orig(CpuContext c, IMemory m) {
		var mem = (PSMemory)m;
		uint prev, lhs, rhs;
		// Opens a 32-byte stack frame and saves S1, S0 and RA at 0x14, 0x10 and 0x18, so the index
		// and slot address survive the `purgememadr` calls; they are restored in reverse before
		// the frame is released.
		prev = c.SP;
		c.SP = c.SP - 32u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(29, 29, (short)(-32), c.SP, prev);
		}
		mem.WriteU32(c.SP + 0x14u, c.S1);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
		}
		prev = c.A0;
		// Scales the index to a word offset. With A0 = 1, S1 = 4, so S0 becomes 0x8013EA30 + 4 =
		// 0x8013EA34.
		c.S1 = c.A0 << 2;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sll(17, 4, 2, c.S1, prev);
		}
		c.V0 = unchecked((uint)(0x80140000));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		prev = c.V0;
		c.V0 = c.V0 - 5584u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(2, 2, (short)(-5584), c.V0, prev);
		}
		mem.WriteU32(c.SP + 0x10u, c.S0);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
		}
		lhs = c.S1;
		rhs = c.V0;
		c.S0 = lhs + rhs;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Add(16, 17, 2, c.S0, lhs, rhs);
		}
		mem.WriteU32(c.SP + 0x18u, c.RA);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(31, c.SP + 0x18u, c.RA);
		}
		c.A0 = mem.ReadU32(c.S0);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(4, c.S0, c.A0);
		}
		// A zero slot is treated as empty and skips the purge call.
		if (c.A0 != 0) {
			// Sets the return address that `purgememadr` sees, as a jump-and-link would, before
			// calling it with the slot's word in A0.
			c.RA = unchecked((uint)(0x800BD410));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			purgememadr(c, m);
		}
		// V0 is loaded again after the call so the second base address does not depend on what
		// `purgememadr` left in V0.
		c.V0 = unchecked((uint)(0x80140000));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		prev = c.V0;
		c.V0 = c.V0 - 5576u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(2, 2, (short)(-5576), c.V0, prev);
		}
		// The slot is cleared whether or not it was purged, so a second cleanup for the same index
		// finds zero and makes no call.
		mem.WriteU32(c.S0, 0u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(0, c.S0, 0u);
		}
		lhs = c.S1;
		rhs = c.V0;
		// Second table base is 0x8013EA38, eight bytes past the first, indexed by the same S1.
		c.S0 = lhs + rhs;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Add(16, 17, 2, c.S0, lhs, rhs);
		}
		c.A0 = mem.ReadU32(c.S0);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(4, c.S0, c.A0);
		}
		if (c.A0 != 0) {
			c.RA = unchecked((uint)(0x800BD438));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			purgememadr(c, m);
		}
		mem.WriteU32(c.S0, 0u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(0, c.S0, 0u);
		}
		c.RA = mem.ReadU32(c.SP + 0x18u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(31, c.SP + 0x18u, c.RA);
		}
		c.S1 = mem.ReadU32(c.SP + 0x14u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
		}
		c.S0 = mem.ReadU32(c.SP + 0x10u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
		}
		prev = c.SP;
		c.SP = c.SP + 32u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1318)]
	public static void CarIO_LicenseCheck__FiPiT1P8Car_tObji(CpuContext c, IMemory m) {
		var impl = __HookSlots[1318];
		if (impl != null) {
			impl(c, m);
		} else {
			CarIO_LicenseCheck__FiPiT1P8Car_tObji_Orig(c, m);
		}
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void CarIO_LicenseCheck__FiPiT1P8Car_tObji_Orig(CpuContext c, IMemory m) {
		var mem = (PSMemory)m;
		uint prev, lhs, rhs;
		// A1 and A2 are pointers to word values that are read and then overwritten, and A3 plus
		// the stack argument at SP+0x10 gives the object base whose bytes at 0x8CC and 0x8CE are
		// written.
		c.T0 = c.A1;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(8, 5, c.T0);
		}
		c.V1 = mem.ReadU32(c.SP + 0x10u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(3, c.SP + 0x10u, c.V1);
		}
		prev = c.A0;
		c.A0 = c.A0 & 2u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Andi(4, 4, (ushort)2, c.A0, prev);
		}
		if (c.A0 == 0) {
			c.T1 = c.A2;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(9, 6, c.T1);
			}
		} else {
			c.T1 = c.A2;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(9, 6, c.T1);
			}
			// Word at GP+0x11F0 counts how many table entries have been used, and the signed
			// compare admits only values 0 to 11.
			c.A0 = mem.ReadU32(c.GP + 0x11F0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(4, c.GP + 0x11F0u, c.A0);
			}
			prev = c.A0;
			c.V0 = unchecked(((int)c.A0) < unchecked(((int)(((uint)(0x0000000C)))))) ? 1u : 0u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slti(2, 4, (short)12, c.V0, prev);
			}
			if (c.V0 != 0) {
				lhs = c.A3;
				rhs = c.V1;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(2, 7, 3, c.V0, lhs, rhs);
				}
				c.V0 = unchecked((uint)(0x80120000));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				prev = c.V0;
				c.V0 = c.V0 - 296u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(2, 2, (short)(-296), c.V0, prev);
				}
				// Entries are 4 bytes each at 0x8011FED8: a signed halfword at +0 and another at
				// +2.
				prev = c.A0;
				c.A0 = c.A0 << 2;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sll(4, 4, 2, c.A0, prev);
				}
				lhs = c.A0;
				rhs = c.V0;
				c.A0 = lhs + rhs;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
				}
				lhs = c.A3;
				rhs = c.V1;
				c.A1 = lhs + rhs;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(5, 7, 3, c.A1, lhs, rhs);
				}
				c.A2 = unchecked((uint)((short)mem.ReadU16(c.A0)));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lh(6, c.A0, c.A2);
				}
				c.V0 = mem.ReadU32(c.T0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.T0, c.V0);
				}
				c.A0 = unchecked((uint)((short)mem.ReadU16(c.A0 + 2u)));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lh(4, c.A0 + 2u, c.A0);
				}
				prev = c.A2;
				// Only the low 6 bits are compared. Example: entry 69 gives 5, and a stored 3
				// gives (5 - 3) << 2 = 8 at 0x8CC, while 2 against 5 gives -12, stored as the byte
				// 0xF4.
				c.V1 = c.A2 & 63u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Andi(3, 6, (ushort)63, c.V1, prev);
				}
				prev = c.V0;
				c.V0 = c.V0 & 63u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Andi(2, 2, (ushort)63, c.V0, prev);
				}
				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs - rhs;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
				}
				prev = c.V1;
				c.V1 = c.V1 << 2;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sll(3, 3, 2, c.V1, prev);
				}
				mem.WriteU8(c.A1 + 0x8CCu, unchecked((byte)(c.V1)));
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A1 + 0x8CCu, c.V1);
				}
				// Only the byte at T1 is read, though a full word is written there below.
				c.V0 = mem.ReadU8(c.T1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(2);
				}
				lhs = c.A0;
				rhs = c.V0;
				c.V0 = lhs - rhs;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
				}
				mem.WriteU8(c.A1 + 0x8CEu, unchecked((byte)(c.V0)));
				if (Pgxp.CpuTracking) {
					PgxpCpu.InvalidateMem(c.A1 + 0x8CEu, c.V0);
				}
				// The new halfwords are stored as full words, so the next call's deltas are taken
				// from these values.
				mem.WriteU32(c.T0, c.A2);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(6, c.T0, c.A2);
				}
				mem.WriteU32(c.T1, c.A0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(4, c.T1, c.A0);
				}
				// The counter grows only on this path, so after 12 successful calls every later
				// call takes the zeroing path.
				c.V0 = mem.ReadU32(c.GP + 0x11F0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.GP + 0x11F0u, c.V0);
				}
				prev = c.V0;
				c.V0 = c.V0 + 1u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
				}
				mem.WriteU32(c.GP + 0x11F0u, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.GP + 0x11F0u, c.V0);
				}
				return;
			}
		}
		// With bit 2 clear or the counter at 12 or more, both delta bytes are zeroed and neither
		// pointer nor the counter changes.
		lhs = c.A3;
		rhs = c.V1;
		c.V0 = lhs + rhs;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Add(2, 7, 3, c.V0, lhs, rhs);
		}
		mem.WriteU8(c.V0 + 0x8CEu, unchecked((byte)(0)));
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.V0 + 0x8CEu, 0u);
		}
		mem.WriteU8(c.V0 + 0x8CCu, unchecked((byte)(0)));
		if (Pgxp.CpuTracking) {
			PgxpCpu.InvalidateMem(c.V0 + 0x8CCu, 0u);
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1319)]
	public static void CarIO_ReadInCarTextureData__FPcP8Car_tObjii(CpuContext c, IMemory m) {
		// Same dispatch as the other entry points, through slot 1319.
		var impl = __HookSlots[1319];
		if (impl != null) {
			impl(c, m);
		} else {
			CarIO_ReadInCarTextureData__FPcP8Car_tObjii_Orig(c, m);
		}
	}
}
