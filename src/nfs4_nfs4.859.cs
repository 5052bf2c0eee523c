using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled {
	public static partial class nfs4_nfs4 {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SNDfxmasterlevel_Orig(CpuContext c, IMemory m) {
			var b = (PSMemory)m;
			// sndFxMasterLevel:   # 0x8001D8A8
			// 0x8001D8A8: addiu       $sp, $sp, -0x28
			uint tmp__0 = c.SP;
			// This is a 40-byte frame. S0–S3 and RA are saved at offsets 16–32 because they are
			// used across calls. The low 16 bytes are the argument area that the MIPS o32
			// convention reserves for callees.
			c.SP = c.SP - 40u;
			if (Pgxp.CpuTracking) Addi(29, 29, -40, c.SP, tmp__0);
			// 0x8001D8AC: sw          $s3, 0x1c($sp)
			uint rs = c.SP + 28u;
			b.WriteU32((uint)(rs + 0), c.S3);
			if (Pgxp.CpuTracking) Sw(19, (uint)(rs + 0), c.S3);
			// 0x8001D8B0: or          $s3, $a0, $zero
			c.S3 = c.A0;
			if (Pgxp.CpuTracking) Move(19, 4, c.S3);
			// 0x8001D8B4: lui         $v0, 0x8010
			c.V0 = 2148859904u;
			if (Pgxp.CpuTracking) Lui(2, c.V0);
			// 0x8001D8B8: sw          $s1, 0x14($sp)
			rs = c.SP + 20u;
			b.WriteU32((uint)(rs + 0), c.S1);
			if (Pgxp.CpuTracking) Sw(17, (uint)(rs + 0), c.S1);
			// 0x8001D8BC: addiu       $s1, $v0, -0x7464
			tmp__0 = c.V0;
			// 0x80100000 − 0x7464 = 0x800F8B9C, which is the base used for every field below.
			c.S1 = c.V0 - 29796u;
			if (Pgxp.CpuTracking) Addi(17, 2, -29796, c.S1, tmp__0);
			// 0x8001D8C0: sll         $v0, $s3, 4
			tmp__0 = c.S3;
			c.V0 = c.S3 << 4;
			if (Pgxp.CpuTracking) Sll(2, 19, 4, c.V0, tmp__0);
			// 0x8001D8C4: addu        $v0, $v0, $s1
			var tmp__1 = c.V0;
			var tmp__2 = c.S1;
			c.V0 = tmp__1 + tmp__2;
			if (Pgxp.CpuTracking) Add(2, 2, 17, c.V0, tmp__1, tmp__2);
			// 0x8001D8C8: sw          $ra, 0x20($sp)
			rs = c.SP + 32u;
			b.WriteU32((uint)(rs + 0), c.RA);
			if (Pgxp.CpuTracking) Sw(31, (uint)(rs + 0), c.RA);
			// 0x8001D8CC: sw          $s2, 0x18($sp)
			rs = c.SP + 24u;
			b.WriteU32((uint)(rs + 0), c.S2);
			if (Pgxp.CpuTracking) Sw(18, (uint)(rs + 0), c.S2);
			// 0x8001D8D0: sw          $s0, 0x10($sp)
			rs = c.SP + 16u;
			b.WriteU32((uint)(rs + 0), c.S0);
			if (Pgxp.CpuTracking) Sw(16, (uint)(rs + 0), c.S0);
			// 0x8001D8D4: sw          $a1, 0xa0($v0)
			rs = c.V0 + 160u;
			// The new level is stored before the platform call, so it stays recorded even when
			// that call fails. Entries are 16 bytes apart from offset 0xA0, so index 2 writes to
			// base + 32 + 160 = base + 0xC0.
			b.WriteU32((uint)(rs + 0), c.A1);
			if (Pgxp.CpuTracking) Sw(5, (uint)(rs + 0), c.A1);
			// 0x8001D8D8: jal         0x8001E170
			c.RA = 2148432368u;
			if (Pgxp.CpuTracking) Const(31, c.RA);
			iSNDplatformfxmasterlevel(c, m);
			// A negative result from the platform call skips the record pass and is returned
			// unchanged in V0. Every other path returns 0.
			if ((int)c.V0 >= 0) {
				c.V0 = (uint)(sbyte)b.ReadU8((uint)(c.S1 + 60));
				if (Pgxp.CpuTracking) Invalidate(2);
				// When the signed byte at base + 60 is zero, no records are updated.
				if (c.V0 == 0u) {
					c.V0 = 0u;
					if (Pgxp.CpuTracking) Move(2, 0, c.V0);
				} else {
					c.V0 = 0u;
					if (Pgxp.CpuTracking) Move(2, 0, c.V0);
					c.V0 = b.ReadU8((uint)(c.S1 + 17));
					if (Pgxp.CpuTracking) Invalidate(2);
					// The loop below always runs at least once, so a zero count byte at base + 17
					// has to be caught here.
					if (c.V0 == 0u) {
						c.S0 = 0u;
						if (Pgxp.CpuTracking) Move(16, 0, c.S0);
					} else {
						c.S0 = 0u;
						if (Pgxp.CpuTracking) Move(16, 0, c.S0);
						c.S2 = c.S1;
						if (Pgxp.CpuTracking) Move(18, 17, c.S2);
						c.S1 = c.S0;
						if (Pgxp.CpuTracking) Move(17, 16, c.S1);
						while (true) {
							Interrupts.Poll(c, m);
							// The record table pointer is reloaded on every pass, and records are
							// 100 bytes apart. Each record passes its first word as A0, and the
							// signed byte at offset 53 plus the index as A2. For example, with
							// index 2, the third record reads the byte at table + 200 + 2 + 53.
							c.V0 = b.ReadU32((uint)(c.S2 + 148));
							if (Pgxp.CpuTracking) Lw(2, (uint)(c.S2 + 148), c.V0);
							// A1 carries the index, not the level, into SNDfxlevel.
							c.A1 = c.S3;
							if (Pgxp.CpuTracking) Move(5, 19, c.A1);
							tmp__1 = c.S1;
							tmp__2 = c.V0;
							c.V0 = tmp__1 + tmp__2;
							if (Pgxp.CpuTracking) Add(2, 17, 2, c.V0, tmp__1, tmp__2);
							c.A0 = b.ReadU32(c.V0);
							if (Pgxp.CpuTracking) Lw(4, c.V0, c.A0);
							tmp__1 = c.V0;
							tmp__2 = c.S3;
							c.V0 = tmp__1 + tmp__2;
							if (Pgxp.CpuTracking) Add(2, 2, 19, c.V0, tmp__1, tmp__2);
							c.A2 = (uint)(sbyte)b.ReadU8((uint)(c.V0 + 53));
							if (Pgxp.CpuTracking) Invalidate(6);
							tmp__0 = c.S0;
							c.S0 = c.S0 + 1u;
							if (Pgxp.CpuTracking) Addi(16, 16, 1, c.S0, tmp__0);
							c.RA = 2148432448u;
							if (Pgxp.CpuTracking) Const(31, c.RA);
							SNDfxlevel(c, m);
							// The count byte is read again after every SNDfxlevel call, so a
							// change to it during the loop changes how many records are visited.
							// The comparison is signed.
							c.V0 = b.ReadU8((uint)(c.S2 + 17));
							if (Pgxp.CpuTracking) Invalidate(2);
							tmp__1 = c.S0;
							tmp__2 = c.V0;
							c.V0 = (uint)((int)tmp__1 < (int)tmp__2 ? 1 : 0);
							if (Pgxp.CpuTracking) Slt(2, 16, 2, c.V0, tmp__1, tmp__2);
							if (c.V0 == 0u) {
								break;
							}
							tmp__0 = c.S1;
							c.S1 = c.S1 + 100u;
							if (Pgxp.CpuTracking) Addi(17, 17, 100, c.S1, tmp__0);
						}
						tmp__0 = c.S1;
						c.S1 = c.S1 + 100u;
						if (Pgxp.CpuTracking) Addi(17, 17, 100, c.S1, tmp__0);
					}
					c.V0 = 0u;
					if (Pgxp.CpuTracking) Move(2, 0, c.V0);
				}
			}
			c.RA = b.ReadU32((uint)(c.SP + 32));
			if (Pgxp.CpuTracking) Lw(31, (uint)(c.SP + 32), c.RA);
			c.S3 = b.ReadU32((uint)(c.SP + 28));
			if (Pgxp.CpuTracking) Lw(19, (uint)(c.SP + 28), c.S3);
			c.S2 = b.ReadU32((uint)(c.SP + 24));
			if (Pgxp.CpuTracking) Lw(18, (uint)(c.SP + 24), c.S2);
			c.S1 = b.ReadU32((uint)(c.SP + 20));
			if (Pgxp.CpuTracking) Lw(17, (uint)(c.SP + 20), c.S1);
			c.S0 = b.ReadU32((uint)(c.SP + 16));
			if (Pgxp.CpuTracking) Lw(16, (uint)(c.SP + 16), c.S0);
			tmp__0 = c.SP;
			c.SP = c.SP + 40u;
			if (Pgxp.CpuTracking) Addi(29, 29, 40, c.SP, tmp__0);
		}

		/// <summary>
		/// OG address: 0x800E7A74
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1767)]
		public static void func_800E7A74(CpuContext c, IMemory m) {
			// A registered hook replaces the translated body entirely. The _Orig routine runs only
			// when the slot is empty, so a hook that wants the default behaviour must call it
			// itself.
			var hook = __HookSlots[1767];
			if (hook != null) {
				hook(c, m);
				return;
			}
			func_800E7A74_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800E7A74_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			// 0x800E7A74: lbu         $v0, 0xa($a0)
			c.V0 = mem.ReadU8((uint)(c.A0 + 10));
			if (Pgxp.CpuTracking) Invalidate(2);
			// 0x800E7A78: andi        $v0, $v0, 0x1
			var tmp__0 = c.V0;
			// Returns bit 0 of the byte at offset 10 as 0 or 1. For example, 0x05 gives 1 and 0x04
			// gives 0.
			c.V0 = c.V0 & 1u;
			if (Pgxp.CpuTracking) Andi(2, 2, 1, c.V0, tmp__0);
			// 0x800E7A7C: jr          $ra
		}

		/// <summary>
		/// OG address: 0x800E7A80
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1768)]
		public static void VoxEvent_GetKeepTillExpiresFlag(CpuContext c, IMemory m) {
			var hook = __HookSlots[1768];
			if (hook != null) {
				hook(c, m);
				return;
			}
			VoxEvent_GetKeepTillExpiresFlag_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void VoxEvent_GetKeepTillExpiresFlag_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			// 0x800E7A80: lbu         $v0, 0xa($a0)
			c.V0 = mem.ReadU8((uint)(c.A0 + 10));
			if (Pgxp.CpuTracking) Invalidate(2);
			// 0x800E7A84: srl         $v0, $v0, 2
			var tmp__0 = c.V0;
			// Takes bit 2 of the same byte at offset 10. For example, 0x04 gives 1 and 0x03 gives
			// 0.
			c.V0 = c.V0 >> 2;
			if (Pgxp.CpuTracking) Srl(2, 2, 2, c.V0, tmp__0);
			// 0x800E7A88: andi        $v0, $v0, 0x1
			var tmp__1 = c.V0;
			c.V0 = c.V0 & 1u;
			if (Pgxp.CpuTracking) Andi(2, 2, 1, c.V0, tmp__1);
			// 0x800E7A8C: jr          $ra
		}

		/// <summary>
		/// OG address: 0x8005A3FC
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1769)]
		public static void iSPCH_GetOffset16(CpuContext c, IMemory m) {
			var hook = __HookSlots[1769];
			if (hook != null) {
				hook(c, m);
				return;
			}
			iSPCH_GetOffset16_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void iSPCH_GetOffset16_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			// 0x8005A3FC: sll         $a2, $a2, 1
			var tmp__0 = c.A2;
			// The result is A0 + 4 × the unsigned halfword at A1 + 2 × A2. For example, A2 = 3
			// reads A1 + 6, and a stored value of 5 gives A0 + 20. A2 is not range-checked here.
			c.A2 = c.A2 << 1;
			if (Pgxp.CpuTracking) Sll(6, 6, 1, c.A2, tmp__0);
			// 0x8005A400: addu        $a2, $a2, $a1
			var tmp__1 = c.A2;
			var tmp__2 = c.A1;
			c.A2 = tmp__1 + tmp__2;
			if (Pgxp.CpuTracking) Add(6, 6, 5, c.A2, tmp__1, tmp__2);
			// 0x8005A404: lhu         $v0, 0x0($a2)
			c.V0 = mem.ReadU16((uint)(c.A2 + 0));
			if (Pgxp.CpuTracking) Lh(2, (uint)(c.A2 + 0), c.V0);
			// 0x8005A408: sll         $v0, $v0, 2
			var tmp__3 = c.V0;
			// Halfwords count 4-byte units, so an offset can reach at most 0xFFFF × 4 = 262140
			// bytes past A0.
			c.V0 = c.V0 << 2;
			if (Pgxp.CpuTracking) Sll(2, 2, 2, c.V0, tmp__3);
			// 0x8005A40C: addu        $v0, $a0, $v0
			var tmp__4 = c.A0;
			var tmp__5 = c.V0;
			c.V0 = tmp__4 + tmp__5;
			if (Pgxp.CpuTracking) Add(2, 4, 2, c.V0, tmp__4, tmp__5);
			// 0x8005A410: jr          $ra
		}

		/// <summary>
		/// OG address: 0x8005CD8C
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1770)]
		public static void iSPCH_SearchEventDat(CpuContext c, IMemory m) {
			var hook = __HookSlots[1770];
			if (hook != null) {
				hook(c, m);
				return;
			}
			iSPCH_SearchEventDat_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void iSPCH_SearchEventDat_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			// 0x8005CD8C: addiu       $sp, $sp, -0x28
			uint tmp__0 = c.SP;
			c.SP = c.SP - 40u;
			if (Pgxp.CpuTracking) Addi(29, 29, -40, c.SP, tmp__0);
			// 0x8005CD90: sw          $s2, 0x18($sp)
			uint rs = c.SP + 24u;
			mem.WriteU32((uint)(rs + 0), c.S2);
			if (Pgxp.CpuTracking) Sw(18, (uint)(rs + 0), c.S2);
			// 0x8005CD94: or          $s2, $a0, $zero
			c.S2 = c.A0;
			if (Pgxp.CpuTracking) Move(18, 4, c.S2);
			// 0x8005CD98: sw          $s3, 0x1c($sp)
			rs = c.SP + 28u;
			mem.WriteU32((uint)(rs + 0), c.S3);
			if (Pgxp.CpuTracking) Sw(19, (uint)(rs + 0), c.S3);
			// 0x8005CD9C: or          $s3, $a1, $zero
			c.S3 = c.A1;
			if (Pgxp.CpuTracking) Move(19, 5, c.S3);
			// 0x8005CDA4: sw          $ra, 0x20($sp)
			rs = c.SP + 32u;
			mem.WriteU32((uint)(rs + 0), c.RA);
			if (Pgxp.CpuTracking) Sw(31, (uint)(rs + 0), c.RA);
			// 0x8005CDA8: sw          $s1, 0x14($sp)
			rs = c.SP + 20u;
			mem.WriteU32((uint)(rs + 0), c.S1);
			if (Pgxp.CpuTracking) Sw(17, (uint)(rs + 0), c.S1);
			// 0x8005CDB0: sw          $s0, 0x10($sp)
			rs = c.SP + 16u;
			mem.WriteU32((uint)(rs + 0), c.S0);
			if (Pgxp.CpuTracking) Sw(16, (uint)(rs + 0), c.S0);
			// 0x8005CDA0: lhu         $s1, 0x2($s2)
			c.S1 = mem.ReadU16((uint)(c.S2 + 2));
			if (Pgxp.CpuTracking) Lh(17, (uint)(c.S2 + 2), c.S1);
			bool found = false;
			// 0x8005CDAC: beqz        $s1, loc_8005CE18
			if (c.S1 == 0u) {
				// 0x8005CDB4: or          $s0, $zero, $zero
				c.S0 = 0u;
				if (Pgxp.CpuTracking) Move(16, 0, c.S0);
			} else {
				// 0x8005CDB4: or          $s0, $zero, $zero
				c.S0 = 0u;
				if (Pgxp.CpuTracking) Move(16, 0, c.S0);
				// 0x8005CDB8: or          $a0, $s2, $zero
				c.A0 = c.S2;
				if (Pgxp.CpuTracking) Move(4, 18, c.A0);
				while (true) {
					Interrupts.Poll(c, m);
					// 0x8005CDBC: addiu       $a1, $s2, 0xc
					var tmp__2 = c.S2;
					// The index table starts 12 bytes into the block. Entry i is located by
					// iSPCH_GetOffset16(block, block + 12, i).
					c.A1 = c.S2 + 12u;
					if (Pgxp.CpuTracking) Addi(5, 18, 12, c.A1, tmp__2);
					// 0x8005CDC0: or          $a2, $s0, $zero
					c.A2 = c.S0;
					if (Pgxp.CpuTracking) Move(6, 16, c.A2);
					// 0x8005CDC4: jal         iSPCH_GetOffset16
					// 0x8005CDC8: nop
					c.RA = 2148432624u;
					if (Pgxp.CpuTracking) Const(31, c.RA);
					iSPCH_GetOffset16(c, m);
					// 0x8005CDCC: or          $v1, $v0, $zero
					c.V1 = c.V0;
					if (Pgxp.CpuTracking) Move(3, 2, c.V1);
					// 0x8005CDD0: lhu         $v0, 0x0($v1)
					c.V0 = mem.ReadU16((uint)(c.V1 + 0));
					if (Pgxp.CpuTracking) Lh(2, (uint)(c.V1 + 0), c.V0);
					// 0x8005CDD4: bne         $v0, $s3, loc_8005CE04
					if (c.V0 != c.S3) {
						// 0x8005CE04: addiu       $s0, $s0, 0x1
						var tmp__by = c.S0;
						c.S0 = c.S0 + 1u;
						if (Pgxp.CpuTracking) Addi(16, 16, 1, c.S0, tmp__by);
					} else {
						// 0x8005CDD8: addiu       $s0, $s0, 0x1
						var tmp__do = c.S0;
						c.S0 = c.S0 + 1u;
						if (Pgxp.CpuTracking) Addi(16, 16, 1, c.S0, tmp__do);
						// 0x8005CDDC: or          $v0, $v1, $zero
						c.V0 = c.V1;
						if (Pgxp.CpuTracking) Move(2, 3, c.V0);
						// 0x8005CDE0: j           loc_8005CE1C
						found = true;
						break;
					}
					// slt         $v0, $s0, $s1
					var tmp__if = c.S0;
					var tmp__in = c.S1;
					// The count is at most 65535, so this signed compare gives the same result as
					// an unsigned one.
					c.V0 = (uint)((int)tmp__if < (int)tmp__in ? 1 : 0);
					if (Pgxp.CpuTracking) Slt(2, 16, 17, c.V0, tmp__if, tmp__in);
					// bnez        $v0, loc_8005CDB8
					if (c.V0 == 0u) {
						break;
					}
					// 0x8005CDB8: or          $a0, $s2, $zero
					c.A0 = c.S2;
					if (Pgxp.CpuTracking) Move(4, 18, c.A0);
				}
				if (!found) {
					// 0x8005CE0C: or          $a0, $s2, $zero
					c.A0 = c.S2;
					if (Pgxp.CpuTracking) Move(4, 18, c.A0);
				}
			}
			// The result is 0 both for an empty table and when no entry matches.
			if (!found) {
				// 0x8005CE18: or          $v0, $zero, $zero
				c.V0 = 0u;
				if (Pgxp.CpuTracking) Move(2, 0, c.V0);
			}
			// 0x8005CE1C: lw          $ra, 0x20($sp)
			c.RA = mem.ReadU32((uint)(c.SP + 32));
			if (Pgxp.CpuTracking) Lw(31, (uint)(c.SP + 32), c.RA);
			// 0x8005CE20: lw          $s3, 0x1c($sp)
			c.S3 = mem.ReadU32((uint)(c.SP + 28));
			if (Pgxp.CpuTracking) Lw(19, (uint)(c.SP + 28), c.S3);
			// 0x8005CE24: lw          $s2, 0x18($sp)
			c.S2 = mem.ReadU32((uint)(c.SP + 24));
			if (Pgxp.CpuTracking) Lw(18, (uint)(c.SP + 24), c.S2);
			// 0x8005CE28: lw          $s1, 0x14($sp)
			c.S1 = mem.ReadU32((uint)(c.SP + 20));
			if (Pgxp.CpuTracking) Lw(17, (uint)(c.SP + 20), c.S1);
			// 0x8005CE2C: lw          $s0, 0x10($sp)
			c.S0 = mem.ReadU32((uint)(c.SP + 16));
			if (Pgxp.CpuTracking) Lw(16, (uint)(c.SP + 16), c.S0);
			// 0x8005CE30: jr          $ra
			// 0x8005CE34: addiu       $sp, $sp, 0x28
			var emm = c.SP;
			c.SP = c.SP + 40u;
			if (Pgxp.CpuTracking) Addi(29, 29, 40, c.SP, emm);
			return;
		}

		/// <summary>
		/// OG address: 0x8005BC9C
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1771)]
		public static void iSPCH_FindEvent(CpuContext c, IMemory m) {
			var hook = __HookSlots[1771];
			if (hook != null) {
				hook(c, m);
				return;
			}
			iSPCH_FindEvent_Orig(c, m);
		}
	}
}
