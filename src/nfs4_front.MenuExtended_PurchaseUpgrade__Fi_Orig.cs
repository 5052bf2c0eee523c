using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
	public static partial class nfs4_front {
		/// <summary>
		/// Buys upgrade A0 for the garage car. If the car already has it, nothing happens. If money
		/// is below the price, a message is shown; otherwise the player is asked yes/no and charged
		/// only on yes. The 416-byte frame holds a car-info buffer at SP+16 and a yes/no dialog at
		/// SP+224. S0–S4 and RA are saved at SP+392..412.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void MenuExtended_PurchaseUpgrade__Fi_Orig(CpuContext c, IMemory m) {
			var b = (PSMemory)m;
			uint t0;
			uint t1;
			uint t2;
			uint t3 = c.SP;
			c.SP = c.SP - 416;
			if (CpuTracking) Addi(29, 29, -416, c.SP, t3); // invalidHandling: resolved
			b.WriteU32(c.SP + 392 , c.S0);
			if (CpuTracking) Sw(16, c.SP + 392, c.S0);
			// or $s0, $a0, $zero
			c.S0 = c.A0;
			if (CpuTracking) Move(16, 4, c.S0); // invalidHandling: resolved
			
			// lui $v0, 0x8011
			c.V0 = 2148597760;
			if (CpuTracking) Lui(2, c.V0);
			b.WriteU32(c.SP + 408 , c.S4);
			if (CpuTracking) Sw(20, c.SP + 408, c.S4);
			// addiu $s4, $v0, 0x552c
			t3 = c.V0;
			c.S4 = c.V0 + 21804;
			if (CpuTracking) Addi(20, 2, 21804, c.S4, t3); // invalidHandling: resolved
			// addu $a0, $s4, $zero
			c.A0 = c.S4;
			if (CpuTracking) Move(4, 20, c.A0); // invalidHandling: resolved
			
			// addiu $a2, $sp, 0x10
			t3 = c.SP;
			c.A2 = c.SP + 16;
			if (CpuTracking) Addi(6, 29, 16, c.A2, t3); // invalidHandling: resolved
			// addu $a3, $zero, $zero
			c.A3 = 0;
			if (CpuTracking) Move(7, 0, c.A3); // invalidHandling: resolved
			
			// lui $v0, 0x8011
			c.V0 = 2148597760;
			if (CpuTracking) Lui(2, c.V0);
			b.WriteU32(c.SP + 404 , c.S3);
			if (CpuTracking) Sw(19, c.SP + 404, c.S3);
			// addiu $s3, $v0, 0x58b8
			t3 = c.V0;
			c.S3 = c.V0 + 22712;
			if (CpuTracking) Addi(19, 2, 22712, c.S3, t3); // invalidHandling: resolved
			// addiu $v0, $zero, 0x1
			c.V0 = 1;
			if (CpuTracking) Const(2, c.V0);
			b.WriteU32(c.SP + 412 , c.RA);
			if (CpuTracking) Sw(31, c.SP + 412, c.RA);
			b.WriteU32(c.SP + 400 , c.S2);
			if (CpuTracking) Sw(18, c.SP + 400, c.S2);
			b.WriteU32(c.SP + 396 , c.S1);
			if (CpuTracking) Sw(17, c.SP + 396, c.S1);
			// lb $a1, 0x123($s3)
			c.A1 = b.ReadU8(c.S3 + 291);
			if (CpuTracking) Invalidate(5);
			// sllv $s2, $v0, $s0
			t3 = c.S0;
			t2 = c.V0;
			// The shift uses only the low 5 bits of the index: index 3 gives mask 8, index 33
			// gives mask 2.
			c.S2 = t2 << (int)(t3 & 31);
			if (CpuTracking) Sll(18, 2, (int)(t3 & 31), c.S2, t2); // invalidHandling: resolved
			c.RA = 0x8002D718;
			if (CpuTracking) Const(31, c.RA);
			GetGarageCar__11tCarManagersR8tCarInfos(c, m);
			// SP+212 is byte 196 of the car-info buffer. A set mask bit means the upgrade is
			// fitted, and the routine returns with no dialog.
			c.V0 = b.ReadU8(c.SP + 212);
			if (CpuTracking) Invalidate(2);
			t2 = c.V0;
			t1 = c.S2;
			c.V0 = t2 & t1;
			if (CpuTracking) Bitwise(2, 2, 18, c.V0, t2, t1); // invalidHandling: resolved
			
			if (c.V0 != 0) {
				// addiu $v0, $s0, 0x1
				t1 = c.S0;
				c.V0 = c.S0 + 1;
				if (CpuTracking) Addi(2, 16, 1, c.V0, t1); // invalidHandling: resolved
			} else {
				// addiu $v0, $s0, 0x1
				t2 = c.S0;
				c.V0 = c.S0 + 1;
				if (CpuTracking) Addi(2, 16, 1, c.V0, t2); // invalidHandling: resolved
				// sll $v0, $v0, 2
				t0 = c.V0;
				// The price is read from SP+48+4*(index+1): index 0 reads SP+52, index 2 reads
				// SP+60.
				c.V0 = c.V0 << 2;
				if (CpuTracking) Sll(2, 2, 2, c.V0, t0); // invalidHandling: resolved
				// addu $v1, $sp, $v0
				t1 = c.SP;
				t0 = c.V0;
				c.V1 = t1 + t0;
				if (CpuTracking) Add(3, 29, 2, c.V1, t1, t0); // invalidHandling: resolved
				// lui $v0, 0x8011
				c.V0 = 2148597760;
				if (CpuTracking) Lui(2, c.V0);
				// addiu $s1, $v0, 0x5d90
				t0 = c.V0;
				c.S1 = c.V0 + 23952;
				if (CpuTracking) Addi(17, 2, 23952, c.S1, t0); // invalidHandling: resolved
				// lw $v0, 0x14($s1)
				c.V0 = b.ReadU32(c.S1 + 20);
				if (CpuTracking) Lw(2, c.S1 + 20, c.V0);
				// lw $v1, 0x30($v1)
				c.V1 = b.ReadU32(c.V1 + 48);
				if (CpuTracking) Lw(3, c.V1 + 48, c.V1);
				t0 = c.V0;
				t1 = c.V1;
				// The comparison is signed. Money strictly below the price takes the message path,
				// so equal money is enough to buy.
				c.V0 = (int)t0 < (int)t1 ? 1U : 0U;
				if (CpuTracking) Slt(2, 2, 3, c.V0, t0, t1); // invalidHandling: resolved
				
				if (c.V0 != 0) {
					// lui $v0, 0x8005
					c.V0 = 2147811328;
					if (CpuTracking) Lui(2, c.V0);
					// This dialog comes from a global pointer plus 44, not from the stack, so
					// nothing here tears it down.
					c.S0 = b.ReadU32(c.V0 + 6568);
					if (CpuTracking) Lw(16, c.V0 + 6568, c.S0);
					// addiu $a0, $zero, 0xa9
					c.A0 = 169;
					if (CpuTracking) Const(4, c.A0);
					t1 = c.S0;
					c.S0 = c.S0 + 44;
					if (CpuTracking) Addi(16, 16, 44, c.S0, t1); // invalidHandling: resolved
					c.RA = 0x8002D7E0;
					if (CpuTracking) Const(31, c.RA);
					nfs4_nfs4.TextSys_Word__Fi(c, m);
					// addu $a0, $s0, $zero
					c.A0 = c.S0;
					if (CpuTracking) Move(4, 16, c.A0); // invalidHandling: resolved
					// Text 169 goes to field +144, the same offset the yes/no path fills at SP+368
					// (224+144).
					b.WriteU32(c.A0 + 144 , c.V0);
					if (CpuTracking) Sw(2, c.A0 + 144, c.V0);
					c.RA = 0x8002D7EC;
					if (CpuTracking) Const(31, c.RA);
					Display__11tDialogBase(c, m);
				} else {
					// lui $v0, 0x8005
					c.V0 = 2147811328;
					if (CpuTracking) Lui(2, c.V0);
					// addiu $s0, $sp, 0xe0
					t1 = c.SP;
					c.S0 = c.SP + 224;
					if (CpuTracking) Addi(16, 29, 224, c.S0, t1); // invalidHandling: resolved
					// addu $a0, $s0, $zero
					c.A0 = c.S0;
					if (CpuTracking) Move(4, 16, c.A0); // invalidHandling: resolved
					c.RA = 0x8002D760;
					if (CpuTracking) Const(31, c.RA);
					__12tDialogYesNo(c, m);
					// addiu $a0, $zero, 0xa7
					c.A0 = 167;
					if (CpuTracking) Const(4, c.A0);
					c.RA = 0x8002D768;
					if (CpuTracking) Const(31, c.RA);
					nfs4_nfs4.TextSys_Word__Fi(c, m);
					// addu $a0, $s0, $zero
					c.A0 = c.S0;
					if (CpuTracking) Move(4, 16, c.A0); // invalidHandling: resolved
					b.WriteU32(c.SP + 368 , c.V0);
					if (CpuTracking) Sw(2, c.SP + 368, c.V0);
					// addiu $v0, $zero, 0x322
					c.V0 = 802;
					if (CpuTracking) Const(2, c.V0);
					b.WriteU32(c.S0 + 160 , c.V0);
					if (CpuTracking) Sw(2, c.S0 + 160, c.V0);
					// addiu $v0, $zero, 0x323
					c.V0 = 803;
					if (CpuTracking) Const(2, c.V0);
					b.WriteU32(c.S0 + 164 , c.V0);
					if (CpuTracking) Sw(2, c.S0 + 164, c.V0);
					// The halfword at dialog offset +136 (SP+360) is cleared before the dialog
					// runs.
					b.WriteU16(c.SP + 360 , (ushort)0);
					if (CpuTracking) Sh(0, c.SP + 360, 0);
					c.RA = 0x8002D788;
					if (CpuTracking) Const(31, c.RA);
					Run__18tDialogInteractive(c, m);
					t0 = c.V0;
					// Only the low 16 bits of the result count; zero is treated as no and skips
					// the charge.
					c.V0 = c.V0 << 16;
					if (CpuTracking) Sll(2, 2, 16, c.V0, t0); // invalidHandling: resolved
					
					if (c.V0 == 0) {
						// addu $a0, $s4, $zero
						c.A0 = c.S4;
						if (CpuTracking) Move(4, 20, c.A0); // invalidHandling: resolved
					} else {
						// addu $a0, $s4, $zero
						c.A0 = c.S4;
						if (CpuTracking) Move(4, 20, c.A0); // invalidHandling: resolved
						t0 = c.S2;
						// sll $a2, $s2, 16
						c.A2 = c.S2 << 16;
						if (CpuTracking) Sll(6, 18, 16, c.A2, t0); // invalidHandling: resolved
						t0 = c.A2;
						c.A2 = (uint)((int)c.A2 >> 16);
						if (CpuTracking) Sra(6, 6, 16, c.A2, t0); // invalidHandling: resolved
						// lb $a1, 0x123($s3)
						c.A1 = b.ReadU8(c.S3 + 291);
						if (CpuTracking) Invalidate(5);
						// addu $a3, $zero, $zero
						c.A3 = 0;
						if (CpuTracking) Move(7, 0, c.A3); // invalidHandling: resolved
						c.RA = 0x8002D7A8;
						if (CpuTracking) Const(31, c.RA);
						PurchaseUpgrade__11tCarManagersss(c, m);
						// lw $v1, 0x14($s1)
						c.V1 = b.ReadU32(c.S1 + 20);
						if (CpuTracking) Lw(3, c.S1 + 20, c.V1);
						// addiu $a0, $zero, 0x1a
						c.A0 = 26;
						if (CpuTracking) Const(4, c.A0);
						t0 = c.V1;
						t1 = c.V0;
						// Money is reloaded after the call, then the V0 it returns is subtracted:
						// 5000 money with 1200 returned leaves 3800.
						c.V1 = t0 - t1;
						if (CpuTracking) Sub(3, 3, 2, c.V1, t0, t1); // invalidHandling: resolved
						b.WriteU32(c.S1 + 20 , c.V1);
						if (CpuTracking) Sw(3, c.S1 + 20, c.V1);
						c.RA = 0x8002D7BC;
						if (CpuTracking) Const(31, c.RA);
						nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
					}
					// addu $a0, $s0, $zero
					c.A0 = c.S0;
					if (CpuTracking) Move(4, 16, c.A0); // invalidHandling: resolved
					// addiu $a1, $zero, 0x2
					c.A1 = 2;
					if (CpuTracking) Const(5, c.A1);
					c.RA = 0x8002D7C8;
					if (CpuTracking) Const(31, c.RA);
					// This runs on both yes and no with A1 = 2, so the stack dialog is torn down
					// before its frame is released.
					___7tScreen(c, m);
				}
			}
			// S0 was overwritten with the dialog address, so every saved register must be restored
			// from the frame before SP moves back.
			c.RA = b.ReadU32(c.SP + 412);
			if (CpuTracking) Lw(31, c.SP + 412, c.RA);
			c.S4 = b.ReadU32(c.SP + 408);
			if (CpuTracking) Lw(20, c.SP + 408, c.S4);
			c.S3 = b.ReadU32(c.SP + 404);
			if (CpuTracking) Lw(19, c.SP + 404, c.S3);
			c.S2 = b.ReadU32(c.SP + 400);
			if (CpuTracking) Lw(18, c.SP + 400, c.S2);
			c.S1 = b.ReadU32(c.SP + 396);
			if (CpuTracking) Lw(17, c.SP + 396, c.S1);
			c.S0 = b.ReadU32(c.SP + 392);
			if (CpuTracking) Lw(16, c.SP + 392, c.S0);
			t3 = c.SP;
			c.SP = c.SP + 416;
			if (CpuTracking) Addi(29, 29, 416, c.SP, t3); // invalidHandling: resolved
			return;
		}
	}
}
