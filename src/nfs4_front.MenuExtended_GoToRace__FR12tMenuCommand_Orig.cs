using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
public static partial class nfs4_front
{
	/// <summary>
	/// Checks the race setup in a fixed order and shows one error dialog for the first check that
	/// fails. S3 keeps the tMenuCommand reference from A0 for the whole routine.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void MenuExtended_GoToRace__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		bool skipLui = false;
		bool showDialog = false;
		/* addiu $sp, $sp, -0xf8 */
		{
			// This is a 248-byte frame: S0–S3 and RA are saved at 224–240, and the car buffer
			// starts at 16.
			uint _tmp = c.SP;
			c.SP = c.SP - 248u; /* addiu */
			if (CpuTracking) PgxpCpu.Addi(29, 29, -248, c.SP, _tmp);
		}
		/* sw $s3, 0xec($sp) */
		mem.WriteU32(c.SP + (uint)236, c.S3); /* sw */
		if (CpuTracking) PgxpCpu.Sw(19, c.SP + (uint)236, c.S3);
		/* or $s3, $a0, $zero */
		c.S3 = c.A0; /* or */
		if (CpuTracking) PgxpCpu.Move(19, 4, c.S3);
		/* lui $v0, 0x8005 */
		c.V0 = (uint)0x8005 * 65536u; /* lui */
		if (CpuTracking) PgxpCpu.Lui(2, c.V0);
		/* lw $v1, 0x19a8($v0) */
		c.V1 = mem.ReadU32(c.V0 + 6568); /* lw */
		if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 6568, c.V1);
		/* ori $v0, $zero, 0x5 */
		c.V0 = 5u; /* ori */
		if (CpuTracking) PgxpCpu.Const(2, c.V0);
		/* sw $ra, 0xf0($sp) */
		mem.WriteU32(c.SP + (uint)240, c.RA); /* sw */
		if (CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)240, c.RA);
		/* sw $s2, 0xe8($sp) */
		mem.WriteU32(c.SP + (uint)232, c.S2); /* sw */
		if (CpuTracking) PgxpCpu.Sw(18, c.SP + (uint)232, c.S2);
		/* sw $s1, 0xe4($sp) */
		mem.WriteU32(c.SP + (uint)228, c.S1); /* sw */
		if (CpuTracking) PgxpCpu.Sw(17, c.SP + (uint)228, c.S1);
		/* sw $s0, 0xe0($sp) */
		mem.WriteU32(c.SP + (uint)224, c.S0); /* sw */
		if (CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)224, c.S0);
		/* sw $v0, 0x0($s3) */
		mem.WriteU32(c.S3 + (uint)0, c.V0); /* sw */
		if (CpuTracking) PgxpCpu.Sw(2, c.S3 + (uint)0, c.V0);
		/* lui $v0, 0x8011 */
		c.V0 = (uint)0x8011 * 65536u; /* lui */
		if (CpuTracking) PgxpCpu.Lui(2, c.V0);
		/* addiu $s2, $v0, 0x58b8 */
		{
			uint _tmp = c.V0;
			c.S2 = c.V0 + (uint)22712; /* addiu */
			if (CpuTracking) PgxpCpu.Addi(18, 2, 22712, c.S2, _tmp);
		}
		/* ori $v0, $zero, 0x1 */
		c.V0 = 1u; /* ori */
		if (CpuTracking) PgxpCpu.Const(2, c.V0);
		/* lbu $s0, 0x12a($s2) */
		c.S0 = mem.ReadU8(c.S2 + (uint)298); /* lbu */
		if (CpuTracking) PgxpCpu.Invalidate(16);
		/* bne $s0, $v0 */
		if (c.S0 != c.V0)
		{
			/* addiu $s1, $v1, 0x2c */
			{
				uint _tmp = c.V1;
				c.S1 = c.V1 + (uint)44; /* addiu */
				if (CpuTracking) PgxpCpu.Addi(17, 3, 44, c.S1, _tmp);
			}
		}
		else
		{
			/* addiu $s1, $v1, 0x2c */
			{
				// This is the delay slot, so it runs on both sides of the branch. S1 is therefore
				// always set before the dialog code uses it.
				uint _tmp = c.V1;
				c.S1 = c.V1 + (uint)44; /* addiu */
				if (CpuTracking) PgxpCpu.Addi(17, 3, 44, c.S1, _tmp);
			}
			/* lui $a0, 0x8011 */
			c.A0 = (uint)0x8011 * 65536u; /* lui */
			if (CpuTracking) PgxpCpu.Lui(4, c.A0);
			/* addiu $a0, $a0, 0x552c */
			{
				uint _tmp = c.A0;
				c.A0 = c.A0 + (uint)21804; /* addiu */
				if (CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, _tmp);
			}
			/* or $a1, $zero, $zero */
			c.A1 = 0u; /* or */
			if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
			/* jal func_8001747C */
			c.RA = 0x8002CD70u; /* jal */
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8001747C(c, m);
			/* sll $v0, $v0, 16 */
			{
				// Shifting left by 16 keeps only the low halfword, read as signed. A return of 3
				// becomes 0x30000 and passes. 0x8000 turns negative and 0x10000 becomes 0, and
				// both fail.
				uint _tmp = c.V0;
				c.V0 = c.V0 << 16; /* sll */
				if (CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _tmp);
			}
			/* bgtz $v0 */
			if ((int)c.V0 > 0)
			{
				/* lui $v0, 0x8011 */
				c.V0 = (uint)0x8011 * 65536u; /* lui */
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
				// The delay slot has already loaded V0, and the branch target lies past the lui at
				// the join. The flag keeps that lui from running and being traced a second time.
				skipLui = true;
			}
			else
			{
				/* lui $v0, 0x8011 */
				c.V0 = (uint)0x8011 * 65536u; /* lui */
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
				/* lbu $v1, 0x4($s2) */
				c.V1 = mem.ReadU8(c.S2 + (uint)4); /* lbu */
				if (CpuTracking) PgxpCpu.Invalidate(3);
				/* beq $v1, $s0 */
				if (c.V1 == c.S0)
				{
					/* ori $v0, $zero, 0x6 */
					c.V0 = 6u; /* ori */
					if (CpuTracking) PgxpCpu.Const(2, c.V0);
				}
				else
				{
					/* ori $v0, $zero, 0x6 */
					c.V0 = 6u; /* ori */
					if (CpuTracking) PgxpCpu.Const(2, c.V0);
					/* beq $v1, $v0 */
					bool mismatch = c.V1 != c.V0;
					/* ori $a0, $zero, 0xab */
					c.A0 = 171u; /* ori */
					if (CpuTracking) PgxpCpu.Const(4, c.A0);
					// The compare was taken before the delay-slot load of 171 into A0, so A0
					// changes on both paths. 171 is shown only when byte +4 is neither 1 nor 6.
					if (mismatch)
					{
						showDialog = true;
					}
				}
			}
		}
		// Each later check runs only while no earlier one has failed, so the first failure alone
		// picks the message: 171, 242, 243 or 244.
		if (!showDialog)
		{
			// 0x801158BC is S2+4, the same byte the first check read.
			if (!skipLui)
			{
				/* lui $v0, 0x8011 */
				c.V0 = (uint)0x8011 * 65536u; /* lui */
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
			}
			/* lbu $v1, 0x58bc($v0) */
			c.V1 = mem.ReadU8(c.V0 + (uint)22716); /* lbu */
			if (CpuTracking) PgxpCpu.Invalidate(3);
			/* ori $v0, $zero, 0x2 */
			c.V0 = 2u; /* ori */
			if (CpuTracking) PgxpCpu.Const(2, c.V0);
			/* bnel $v1, $v0 */
			if (c.V1 != c.V0)
			{
				/* lui $v0, 0x8011 */
				c.V0 = (uint)0x8011 * 65536u; /* lui */
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
			}
			else
			{
				/* lui $v0, 0x8011 */
				c.V0 = (uint)0x8011 * 65536u; /* lui */
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
				/* lui $a0, 0x8011 */
				c.A0 = (uint)0x8011 * 65536u; /* lui */
				if (CpuTracking) PgxpCpu.Lui(4, c.A0);
				/* addiu $a0, $a0, 0x552c */
				{
					uint _tmp = c.A0;
					c.A0 = c.A0 + (uint)21804; /* addiu */
					if (CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, _tmp);
				}
				/* or $a1, $zero, $zero */
				c.A1 = 0u; /* or */
				if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
				/* jal GetNumTourneyCars__11tCarManagers */
				c.RA = 0x8002CDB8u; /* jal */
				if (CpuTracking) PgxpCpu.Const(31, c.RA);
				GetNumTourneyCars__11tCarManagers(c, m);
				/* sll $v0, $v0, 16 */
				{
					// Same low-halfword signed test, so a tourney car count of 0 or a negative
					// count shows message 242.
					uint _tmp = c.V0;
					c.V0 = c.V0 << 16; /* sll */
					if (CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _tmp);
				}
				/* bgtz $v0 */
				if ((int)c.V0 > 0)
				{
					/* lui $v0, 0x8011 */
					c.V0 = (uint)0x8011 * 65536u; /* lui */
					if (CpuTracking) PgxpCpu.Lui(2, c.V0);
				}
				else
				{
					/* lui $v0, 0x8011 */
					c.V0 = (uint)0x8011 * 65536u; /* lui */
					if (CpuTracking) PgxpCpu.Lui(2, c.V0);
					/* ori $a0, $zero, 0xf2 */
					c.A0 = 242u; /* ori */
					if (CpuTracking) PgxpCpu.Const(4, c.A0);
					showDialog = true;
				}
			}
		}
		// Every path that reaches here leaves V0 at 0x80110000, so adding 0x58B8 rebuilds the same
		// base that S2 holds.
		if (!showDialog)
		{
			/* addiu $a1, $v0, 0x58b8 */
			{
				uint _tmp = c.V0;
				c.A1 = c.V0 + (uint)22712; /* addiu */
				if (CpuTracking) PgxpCpu.Addi(5, 2, 22712, c.A1, _tmp);
			}
			/* lbu $v1, 0x4($a1) */
			c.V1 = mem.ReadU8(c.A1 + (uint)4); /* lbu */
			if (CpuTracking) PgxpCpu.Invalidate(3);
			/* ori $v0, $zero, 0x1 */
			c.V0 = 1u; /* ori */
			if (CpuTracking) PgxpCpu.Const(2, c.V0);
			/* bnel $v1, $v0 */
			if (c.V1 != c.V0)
			{
				/* lui $v0, 0x8011 */
				c.V0 = (uint)0x8011 * 65536u; /* lui */
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
			}
			else
			{
				/* lui $v0, 0x8011 */
				c.V0 = (uint)0x8011 * 65536u; /* lui */
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
				/* lui $a0, 0x8011 */
				c.A0 = (uint)0x8011 * 65536u; /* lui */
				if (CpuTracking) PgxpCpu.Lui(4, c.A0);
				/* addiu $a0, $a0, 0x552c */
				{
					uint _tmp = c.A0;
					c.A0 = c.A0 + (uint)21804; /* addiu */
					if (CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, _tmp);
				}
				/* lbu $a1, 0x5c($a1) */
				c.A1 = mem.ReadU8(c.A1 + (uint)92); /* lbu */
				if (CpuTracking) PgxpCpu.Invalidate(5);
				/* addiu $a2, $sp, 0x10 */
				{
					// GetStockCar fills the tCarInfo buffer at SP+16. It may use up to SP+223,
					// just below the saved registers at SP+224.
					uint _tmp = c.SP;
					c.A2 = c.SP + (uint)16; /* addiu */
					if (CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, _tmp);
				}
				/* jal GetStockCar__11tCarManagersR8tCarInfo */
				c.RA = 0x8002CDF4u; /* jal */
				if (CpuTracking) PgxpCpu.Const(31, c.RA);
				// The outcome is read from the buffer, not from V0. The byte at SP+0xCF (buffer
				// offset 0xBF) must be nonzero, or message 243 is shown.
				GetStockCar__11tCarManagersR8tCarInfo(c, m);
				/* lbu $v0, 0xcf($sp) */
				c.V0 = mem.ReadU8(c.SP + (uint)207); /* lbu */
				if (CpuTracking) PgxpCpu.Invalidate(2);
				/* bne $v0, $zero */
				if (c.V0 != 0)
				{
					/* lui $v0, 0x8011 */
					c.V0 = (uint)0x8011 * 65536u; /* lui */
					if (CpuTracking) PgxpCpu.Lui(2, c.V0);
				}
				else
				{
					/* lui $v0, 0x8011 */
					c.V0 = (uint)0x8011 * 65536u; /* lui */
					if (CpuTracking) PgxpCpu.Lui(2, c.V0);
					/* ori $a0, $zero, 0xf3 */
					c.A0 = 243u; /* ori */
					if (CpuTracking) PgxpCpu.Const(4, c.A0);
					showDialog = true;
				}
			}
		}
		if (!showDialog)
		{
			/* addiu $v1, $v0, 0x58b8 */
			{
				uint _tmp = c.V0;
				c.V1 = c.V0 + (uint)22712; /* addiu */
				if (CpuTracking) PgxpCpu.Addi(3, 2, 22712, c.V1, _tmp);
			}
			/* lbu $v0, 0x12a($v1) */
			c.V0 = mem.ReadU8(c.V1 + (uint)298); /* lbu */
			if (CpuTracking) PgxpCpu.Invalidate(2);
			/* bne $v0, $zero */
			if (c.V0 != 0)
			{
				/* lui $a0, 0x8011 */
				c.A0 = (uint)0x8011 * 65536u; /* lui */
				if (CpuTracking) PgxpCpu.Lui(4, c.A0);
			}
			else
			{
				/* lui $a0, 0x8011 */
				c.A0 = (uint)0x8011 * 65536u; /* lui */
				if (CpuTracking) PgxpCpu.Lui(4, c.A0);
				/* addiu $a0, $a0, 0x552c */
				{
					uint _tmp = c.A0;
					c.A0 = c.A0 + (uint)21804; /* addiu */
					if (CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, _tmp);
				}
				/* lbu $a1, 0x5c($v1) */
				c.A1 = mem.ReadU8(c.V1 + (uint)92); /* lbu */
				if (CpuTracking) PgxpCpu.Invalidate(5);
				/* addiu $a2, $sp, 0x10 */
				{
					uint _tmp = c.SP;
					c.A2 = c.SP + (uint)16; /* addiu */
					if (CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, _tmp);
				}
				/* jal GetStockCar__11tCarManagersR8tCarInfo */
				c.RA = 0x8002CE30u; /* jal */
				if (CpuTracking) PgxpCpu.Const(31, c.RA);
				// This time the byte at SP+0x17 (buffer offset 7) decides, and zero means message
				// 244.
				GetStockCar__11tCarManagersR8tCarInfo(c, m);
				/* lbu $v0, 0x17($sp) */
				c.V0 = mem.ReadU8(c.SP + (uint)23); /* lbu */
				if (CpuTracking) PgxpCpu.Invalidate(2);
				/* bne $v0, $zero */
				bool missing = c.V0 == 0;
				/* ori $a0, $zero, 0xf4 */
				c.A0 = 244u; /* ori */
				if (CpuTracking) PgxpCpu.Const(4, c.A0);
				// As above, A0 becomes 244 whether or not the buffer byte was zero. The message is
				// used only when it was zero.
				if (missing)
				{
					showDialog = true;
				}
			}
		}
		if (showDialog)
		{
			/* jal TextSys_Word__Fi */
			c.RA = 0x8002CE48u; /* jal */
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			// A0 still holds the message id from the failing check. The returned word is stored at
			// S1+0x90 before Display receives S1 as A0.
			nfs4_nfs4.TextSys_Word__Fi(c, m);
			/* or $a0, $s1, $zero */
			c.A0 = c.S1; /* or */
			if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
			/* sw $v0, 0x90($a0) */
			mem.WriteU32(c.A0 + (uint)144, c.V0); /* sw */
			if (CpuTracking) PgxpCpu.Sw(2, c.A0 + (uint)144, c.V0);
			/* jal Display__11tDialogBase */
			c.RA = 0x8002CE54u; /* jal */
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			// After Display the command word, which was set to 5 on entry, is reset to 0. Every
			// path without a dialog leaves it at 5.
			Display__11tDialogBase(c, m);
			/* sw $zero, 0x0($s3) */
			mem.WriteU32(c.S3 + (uint)0, 0u); /* sw */
			if (CpuTracking) PgxpCpu.Sw(0, c.S3 + (uint)0, 0u);
		}
		/* lw $ra, 0xf0($sp) */
		c.RA = mem.ReadU32(c.SP + (uint)240); /* lw */
		if (CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)240, c.RA);
		/* lw $s3, 0xec($sp) */
		c.S3 = mem.ReadU32(c.SP + (uint)236); /* lw */
		if (CpuTracking) PgxpCpu.Lw(19, c.SP + (uint)236, c.S3);
		/* lw $s2, 0xe8($sp) */
		c.S2 = mem.ReadU32(c.SP + (uint)232); /* lw */
		if (CpuTracking) PgxpCpu.Lw(18, c.SP + (uint)232, c.S2);
		/* lw $s1, 0xe4($sp) */
		c.S1 = mem.ReadU32(c.SP + (uint)228); /* lw */
		if (CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)228, c.S1);
		/* lw $s0, 0xe0($sp) */
		c.S0 = mem.ReadU32(c.SP + (uint)224); /* lw */
		if (CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)224, c.S0);
		/* jr $ra */
		/* addiu $sp, $sp, 0xf8 */
		{
			uint _tmp = c.SP;
			c.SP = c.SP + 248u; /* addiu */
			if (CpuTracking) PgxpCpu.Addi(29, 29, 248, c.SP, _tmp);
		}
	}

	[HookSlot(481)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void MenuExtended_GoTo2PlayerRace__FR12tMenuCommand(CpuContext c, IMemory m)
	{
		// A registered mod routine replaces the stock one completely. The stock routine runs only
		// when slot 481 is empty.
		Action<CpuContext, IMemory>? slot = __HookSlots[481];
		if (slot != null) { slot(c, m); return; }
		MenuExtended_GoTo2PlayerRace__FR12tMenuCommand_Orig(c, m);
	}
}
}
