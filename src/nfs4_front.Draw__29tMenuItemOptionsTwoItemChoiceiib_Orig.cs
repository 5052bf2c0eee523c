/*
 * Draws one two-choice options menu row using the emulated MIPS registers and memory. It calls a
 * handler through the item's object to learn which way to move, steps the item's fade value at
 * offset 32 by 64 toward 128 or 0 and clamps it, then turns the item's fields into colours with
 * the fade helpers. With those colours it renders the label and both choice words, two extended
 * shapes and a rounded rectangle. A1 and A2 act as x and y, and A3 is a flag that selects a
 * trailing argument. Stack arguments go at SP+16 and up, and all callee-saved registers are
 * restored before SP is released.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
	public static partial class nfs4_front {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Draw__29tMenuItemOptionsTwoItemChoiceiib_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
			PSMemory ram = (PSMemory)m;
			// Keeps the caller's SP so the Pgxp record of the frame allocation can see the value
			// before the subtraction.
			uint frame = c.SP;

			// The 104-byte frame holds outgoing stack arguments at 16..27, a RECT at 32..39, a
			// shape block from 40, two fade outputs at 64 and 68, and the saved registers at
			// 72..100.
			c.SP = c.SP - 104u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-104)), c.SP, frame); }
			ram.WriteU32(c.SP + 80u, c.S2);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 80u, c.S2); }
			// The argument registers are copied into callee-saved registers because every call
			// below overwrites A0..A3. S2 is the item, S4 is x, S5 is y and S6 is the flag.
			c.S2 = c.A0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
			ram.WriteU32(c.SP + 88u, c.S4);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 88u, c.S4); }
			c.S4 = c.A1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 5, c.S4); }
			ram.WriteU32(c.SP + 100u, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 100u, c.RA); }
			ram.WriteU32(c.SP + 96u, c.S6);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 96u, c.S6); }
			ram.WriteU32(c.SP + 92u, c.S5);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 92u, c.S5); }
			ram.WriteU32(c.SP + 84u, c.S3);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 84u, c.S3); }
			ram.WriteU32(c.SP + 76u, c.S1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 76u, c.S1); }
			ram.WriteU32(c.SP + 72u, c.S0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 72u, c.S0); }
			// The item's word at +28 is an object pointer, and its word at +12 is a table that
			// supplies both a this-adjustment and the handler address.
			c.V0 = ram.ReadU32(c.S2 + 28u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 28u, c.V0); }
			c.S5 = c.A2;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 6, c.S5); }
			c.A2 = ram.ReadU32(c.V0 + 12u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 12u, c.A2); }
			c.S6 = c.A3;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 7, c.S6); }
			// Adds the signed halfword at table+16 to the object pointer to form the handler's
			// first argument. For example, an object at 0x80100010 with an entry of -8 gives
			// 0x80100008.
			c.A0 = (uint)(short)ram.ReadU16(c.A2 + 16u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A2 + 16u, c.A0); }
			c.A1 = 0xFFFFFFFFu;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
			uint a = c.V0;
			uint b = c.A0;
			c.A0 = a + b;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, a, b); }
			c.V0 = 0x80050000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			// Loads a global pointer. S3 = pointer+1312 is kept across all calls, and its
			// halfwords at +16 and +18 later give a horizontal offset and the rectangle height.
			c.V1 = ram.ReadU32(c.V0 + 12020u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 12020u, c.V1); }
			c.V0 = ram.ReadU32(c.A2 + 20u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 20u, c.V0); }
			uint doff = c.V1;
			c.S3 = c.V1 + 1312u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 3, unchecked((short)1312), c.S3, doff); }
			// RA is set to the guest return address. Dispatcher.Call then runs whatever routine
			// sits at the address read from table+20.
			c.RA = 0x8001afd4u;
			Dispatcher.Call(c, m, c.V0);
			uint ifv = c.V0;
			// Only the low byte of the handler's result decides the branch, so 0x100 counts as
			// zero and takes the -64 path.
			c.V0 = c.V0 & 0xFFu;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, ifv); }
			if (c.V0 != 0u) {
				c.V0 = ram.ReadU16(c.S2 + 32u);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 32u, c.V0); }
				uint inv = c.V0;
				c.V0 = c.V0 + 64u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)64), c.V0, inv); }
			} else {
				c.V0 = ram.ReadU16(c.S2 + 32u);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 32u, c.V0); }
				uint isv = c.V0;
				c.V0 = c.V0 - 64u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-64)), c.V0, isv); }
			}
			// The stepped value is stored as 16 bits and then re-read signed, so the clamp sees
			// the wrapped halfword rather than the 32-bit sum.
			ram.WriteU16(c.S2 + 32u, unchecked((ushort)c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 32u, c.V0); }
			c.V1 = unchecked((uint)((short)ram.ReadU16(c.S2 + 32u)));
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 32u, c.V1); }
			c.A0 = ram.ReadU16(c.S2 + 32u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S2 + 32u, c.A0); }
			// Clamps the fade to 0..128. Tracing the branches: 100+64=164 yields 128, 30-64=-34
			// yields 0, and 96 keeps its value. Clamped marks the only path that skips the copy
			// below.
			bool clamped = false;
			if ((int)c.V1 <= 0) {
				uint onv = c.V1;
				// For values at or below zero the comparison result is discarded. Exactly 0 copies
				// A0, which is also 0, and any negative value is replaced by 0 at the else branch.
				c.V0 = ((int)c.V1 < 128) ? 1u : 0u;
				if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)128), c.V0, onv); }
			} else {
				uint orv = c.V1;
				c.V0 = ((int)c.V1 < 128) ? 1u : 0u;
				if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)128), c.V0, orv); }
				if (c.V0 == 0u) {
					c.V0 = 128u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
					clamped = true;
				} else {
					// This 128 is overwritten by the copy of A0 below, because a value between 1
					// and 127 reaches the non-clamped path.
					c.V0 = 128u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
				}
			}
			if (!clamped) {
				if ((int)c.V1 >= 0) {
					c.V0 = c.A0;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
				} else {
					c.V0 = c.A0;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
					c.V0 = 0u;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
				}
			}
			// Calls CalcTextFadeSelToHi(6, signed halfword at item+8, 0). Its V0 is moved into S1
			// and becomes the label's colour.
			c.A0 = 6u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
			c.A1 = unchecked((uint)((short)ram.ReadU16(c.S2 + 8u)));
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S2 + 8u, c.A1); }
			c.A2 = 0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
			// The clamped fade is written back before the calls, and CalcOnOffFade re-reads it
			// from item+32.
			ram.WriteU16(c.S2 + 32u, unchecked((ushort)c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 32u, c.V0); }
			c.RA = 0x8001b034u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			CalcTextFadeSelToHi__F13tMenuTextTypess(c, m);
			c.A0 = 6u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
			c.A3 = 0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
			c.A1 = unchecked((uint)((short)ram.ReadU16(c.S2 + 32u)));
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S2 + 32u, c.A1); }
			c.A2 = unchecked((uint)((short)ram.ReadU16(c.S2 + 8u)));
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S2 + 8u, c.A2); }
			// CalcOnOffFade receives (6, fade, item+8, 0) and two out-pointers in the stack slots:
			// SP+16 points at SP+64 and SP+20 points at SP+68. The later choice texts read their
			// colours from these two slots.
			uint vadd = c.SP;
			c.V1 = c.SP + 64u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, unchecked((short)64), c.V1, vadd); }
			ram.WriteU32(c.SP + 16u, c.V1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
			uint vadd2 = c.SP;
			c.V1 = c.SP + 68u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, unchecked((short)68), c.V1, vadd2); }
			c.S1 = c.V0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
			ram.WriteU32(c.SP + 20u, c.V1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 20u, c.V1); }
			c.RA = 0x8001b05cu;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			CalcOnOffFade__F13tMenuTextTypesssRiT4(c, m);
			// The label's word id comes from item+4. S0 = y+3 is sign-truncated once and reused as
			// the y for all three texts.
			c.A0 = ram.ReadU32(c.S2 + 4u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 4u, c.A0); }
			uint sadd = c.S5;
			c.S0 = c.S5 + 3u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 21, unchecked((short)3), c.S0, sadd); }
			c.RA = 0x8001b068u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			nfs4_nfs4.TextSys_Word__Fi(c, m);
			c.A0 = c.V0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
			uint sadd2 = c.S4;
			c.A1 = c.S4 + 148u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 20, unchecked((short)148), c.A1, sadd2); }
			uint sll = c.A1;
			// Each shift-left/shift-right-arithmetic pair by 16 keeps only the low 16 bits as a
			// signed value. For example, 40000 becomes -25536, so x coordinates are passed as
			// shorts.
			c.A1 = c.A1 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, sll); }
			uint sra = c.A1;
			c.A1 = (uint)((int)c.A1 >> 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, sra); }
			uint sll2 = c.S0;
			c.S0 = c.S0 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 16, c.S0, sll2); }
			uint sra2 = c.S0;
			c.S0 = (uint)((int)c.S0 >> 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 16, c.S0, sra2); }
			c.A2 = c.S0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
			c.A3 = c.S1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 17, c.A3); }
			// S1 = 1 serves from here as the constant for the sixth text argument and the shape
			// arguments.
			c.S1 = 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
			// FullTextRGB takes (string, x, y, colour) in registers, plus a fifth argument at
			// SP+16 and a sixth at SP+20. The label passes 0 and 1.
			ram.WriteU32(c.SP + 16u, 0u);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
			ram.WriteU32(c.SP + 20u, c.S1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
			c.RA = 0x8001b098u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			FETextRender_FullTextRGB__FPcssics(c, m);
			c.V0 = ram.ReadU32(c.S2 + 28u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 28u, c.V0); }
			// The double read [[item+28]] reaches a pair of halfword word ids: offset 0 is the
			// first choice and offset 2 is the second.
			c.V0 = ram.ReadU32(c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
			c.A0 = (uint)(short)ram.ReadU16(c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0, c.A0); }
			c.RA = 0x8001b0b4u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			nfs4_nfs4.TextSys_Word__Fi(c, m);
			c.A0 = c.V0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
			uint sadd3 = c.S4;
			c.A1 = c.S4 + 176u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 20, unchecked((short)176), c.A1, sadd3); }
			uint sll3 = c.A1;
			c.A1 = c.A1 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, sll3); }
			uint sra3 = c.A1;
			c.A1 = (uint)((int)c.A1 >> 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, sra3); }
			// The first choice is drawn at x+176 using the colour CalcOnOffFade wrote to SP+68,
			// with 0 as its sixth argument.
			c.A3 = ram.ReadU32(c.SP + 68u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 68u, c.A3); }
			c.A2 = c.S0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
			ram.WriteU32(c.SP + 16u, 0u);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
			ram.WriteU32(c.SP + 20u, 0u);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
			c.RA = 0x8001b0d8u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			FETextRender_FullTextRGB__FPcssics(c, m);
			c.V0 = ram.ReadU32(c.S2 + 28u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 28u, c.V0); }
			c.V0 = ram.ReadU32(c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
			c.A0 = unchecked((uint)((short)ram.ReadU16(c.V0 + 2u)));
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 2u, c.A0); }
			c.RA = 0x8001b0f4u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			nfs4_nfs4.TextSys_Word__Fi(c, m);
			c.A0 = c.V0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
			// The second choice's x is x minus the halfword at S3+16 plus 294, truncated to 16
			// bits. For example, x=20 and 50 give 264. It uses the colour at SP+64 and a sixth
			// argument of 1.
			c.A1 = ram.ReadU16(c.S3 + 16u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S3 + 16u, c.A1); }
			c.A3 = ram.ReadU32(c.SP + 64u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 64u, c.A3); }
			c.A2 = c.S0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
			ram.WriteU32(c.SP + 16u, 0u);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
			ram.WriteU32(c.SP + 20u, c.S1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
			uint ssub = c.S4;
			uint ssub2 = c.A1;
			c.A1 = ssub - ssub2;
			if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 20, 5, c.A1, ssub, ssub2); }
			uint sadd4 = c.A1;
			c.A1 = c.A1 + 294u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)294), c.A1, sadd4); }
			uint sll4 = c.A1;
			c.A1 = c.A1 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, sll4); }
			uint sra4 = c.A1;
			c.A1 = (uint)((int)c.A1 >> 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, sra4); }
			c.RA = 0x8001b120u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			FETextRender_FullTextRGB__FPcssics(c, m);
			// Calls CalcFadeVal with these two constants and the signed halfword at item+8. The
			// result is stored at SP+44 inside the block whose address is passed to both shapes.
			c.A0 = 0xB50000u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
			uint ori = c.A0;
			c.A0 = c.A0 | 0x4200u;
			if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, unchecked((ushort)16896), c.A0, ori); }
			c.A2 = unchecked((uint)((short)ram.ReadU16(c.S2 + 8u)));
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S2 + 8u, c.A2); }
			uint ori2 = 0u;
			c.A1 = 0xBEBEu;
			if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, unchecked((ushort)48830), c.A1, ori2); }
			c.RA = 0x8001b134u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			CalcFadeVal__Fiii(c, m);
			uint sadd5 = c.S4;
			c.A2 = c.S4 + 166u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 20, unchecked((short)166), c.A2, sadd5); }
			uint sadd6 = c.S5;
			c.A3 = c.S5 + 6u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 21, unchecked((short)6), c.A3, sadd6); }
			ram.WriteU32(c.SP + 44u, c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 44u, c.V0); }
			// The fifth shape argument is always 0. The sixth is 1 when the flag in S6 is zero and
			// 0 otherwise.
			if (c.S6 == 0u) {
				ram.WriteU32(c.SP + 16u, 0u);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
				ram.WriteU32(c.SP + 20u, c.S1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
			} else {
				ram.WriteU32(c.SP + 16u, 0u);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
				ram.WriteU32(c.SP + 20u, 0u);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
			}
			// Draws shape 10 as DrawShapeExtended(10, 280, x+166, y+6, stack fifth, stack sixth,
			// seventh = SP+40 at SP+24).
			c.A0 = 10u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
			c.A1 = 280u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
			uint vadd3 = c.SP;
			c.V0 = c.SP + 40u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)40), c.V0, vadd3); }
			ram.WriteU32(c.SP + 24u, c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
			c.RA = 0x8001b168u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
			// Shape 11 sits at x minus the halfword at S3+16 plus 303, at the same y+6. This x is
			// not truncated to 16 bits, unlike the text positions.
			c.V0 = unchecked((uint)((short)ram.ReadU16(c.S3 + 16u)));
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 16u, c.V0); }
			uint sadd7 = c.S5;
			c.A3 = c.S5 + 6u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 21, unchecked((short)6), c.A3, sadd7); }
			ram.WriteU32(c.SP + 16u, 0u);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
			uint ssub3 = c.S4;
			uint ssub4 = c.V0;
			c.V0 = ssub3 - ssub4;
			if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 2, c.V0, ssub3, ssub4); }
			// This repeats the flag test because the previous call may have overwritten SP+20.
			if (c.S6 == 0u) {
				uint vaddu = c.V0;
				c.A2 = c.V0 + 303u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, unchecked((short)303), c.A2, vaddu); }
				c.V0 = 1u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
				ram.WriteU32(c.SP + 20u, c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
			} else {
				uint vaddu2 = c.V0;
				c.A2 = c.V0 + 303u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, unchecked((short)303), c.A2, vaddu2); }
				ram.WriteU32(c.SP + 20u, 0u);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
			}
			c.A0 = 11u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
			c.A1 = 280u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
			uint vadd4 = c.SP;
			c.V0 = c.SP + 40u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)40), c.V0, vadd4); }
			ram.WriteU32(c.SP + 24u, c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
			c.RA = 0x8001b1a4u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
			// Fills a RECT at SP+32 with x, y, width 297 and a height taken from S3+18, each
			// stored as 16 bits. It then calls DrawShape_NFS4RoundRectangle(-1, &rect, low 16 bits
			// of the flag, sign-extended).
			c.A0 = 0xFFFFFFFFu;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
			uint vadd5 = c.SP;
			c.A1 = c.SP + 32u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, vadd5); }
			c.V0 = 297u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
			uint sll5 = c.S6;
			c.A2 = c.S6 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 22, 16, c.A2, sll5); }
			ram.WriteU16(c.SP + 32u, unchecked((ushort)c.S4));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, c.SP + 32u, c.S4); }
			ram.WriteU16(c.SP + 34u, unchecked((ushort)c.S5));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(21, c.SP + 34u, c.S5); }
			ram.WriteU16(c.SP + 36u, unchecked((ushort)c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 36u, c.V0); }
			c.V0 = ram.ReadU16(c.S3 + 18u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 18u, c.V0); }
			uint sra5 = c.A2;
			c.A2 = (uint)((int)c.A2 >> 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, sra5); }
			ram.WriteU16(c.SP + 38u, unchecked((ushort)c.V0));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 38u, c.V0); }
			c.RA = 0x8001b1d0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			DrawShape_NFS4RoundRectangle__FiR4RECTs(c, m);
			// Reloads every callee-saved register and RA from the frame while SP still points at
			// it, then releases the 104 bytes so the caller sees SP and S0..S6 unchanged.
			c.RA = ram.ReadU32(c.SP + 100u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 100u, c.RA); }
			c.S6 = ram.ReadU32(c.SP + 96u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 96u, c.S6); }
			c.S5 = ram.ReadU32(c.SP + 92u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 92u, c.S5); }
			c.S4 = ram.ReadU32(c.SP + 88u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 88u, c.S4); }
			c.S3 = ram.ReadU32(c.SP + 84u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 84u, c.S3); }
			c.S2 = ram.ReadU32(c.SP + 80u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 80u, c.S2); }
			c.S1 = ram.ReadU32(c.SP + 76u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 76u, c.S1); }
			c.S0 = ram.ReadU32(c.SP + 72u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 72u, c.S0); }
			uint sadd8 = c.SP;
			c.SP = c.SP + 104u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)104), c.SP, sadd8); }
		}
	}
}
