/*
 * Stops playback for a screen object and, when both of its two background slots are idle, picks a
 * number for the inactive slot, formats it into a file name and starts an asynchronous load of
 * that image. The object pointer arrives in A0 and is kept in S0. A1 is kept in S1 and is either a
 * number to use directly or -1, which asks for one to be derived from func_800EB430. The word at
 * +1448 is an index (0 or 1) that selects a 40-byte slot record and a word in the number array at
 * +1452, and the index is flipped once the load has started. DoneLoadingBackground__11tScreenMain
 * runs a hook from slot 602 if one is installed, and otherwise runs its _Orig body.
 */
namespace Recompiled
{
	using System;
	using System.Runtime.CompilerServices;
	using RecompOne.Runtime.Context;
	using RecompOne.Runtime.Memory;
	using RecompOne.Runtime.Pgxp;
	using RecompOne.Runtime.Modding;
	
	public static partial class nfs4_front
	{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SwapBackground__11tScreenMaini_Orig(CpuContext c, IMemory m)
		{
			// The cast gives access to PSMemory's word reads and writes. If m is some other
			// IMemory implementation, the cast throws InvalidCastException before any state is
			// touched.
			var s = (PSMemory)(Object)m;
			var x0 = c.SP;
			// The 40-byte frame holds S0 at +24, S1 at +28, S2 at +32 and RA at +36. From SP+16 up
			// it is the text buffer that sprintf fills and AsyncLoadShapeFile reads.
			c.SP = unchecked(c.SP - 40u);
			// Each CpuTracking line passes the preceding operation to PgxpCpu, using MIPS register
			// numbers (29 SP, 16 S0, 17 S1, 18 S2, 31 RA, 2 V0, 4 A0) together with the same
			// address and result values.
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -40, c.SP, x0); }
			s.WriteU32(c.SP + 24u, c.S0);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
			// S0 holds the object pointer for the whole call because A0 is reused for every
			// callee's arguments. S1 likewise keeps the caller's A1.
			c.S0 = c.A0;
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0); }
			s.WriteU32(c.SP + 36u, c.RA);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
			s.WriteU32(c.SP + 32u, c.S2);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 32u, c.S2); }
			s.WriteU32(c.SP + 28u, c.S1);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28u, c.S1); }
			c.A0 = s.ReadU32(c.S0 + 100u);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 100u, c.A0); }
			c.S1 = c.A1;
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 5, c.S1); }
			// RA is given the return address a jump-and-link would leave, so the callee sees the
			// usual link value.
			c.RA = 0x8003713cu;
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
			VIDEO_abortplayback__Fi(c, m);
			// A2 = 1 serves three purposes: it is the value stored as a flag at +1360, it is the
			// minuend in 1 - index, and it is later copied to S2 for the same subtraction.
			c.A0 = s.ReadU32(c.S0 + 1448u);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 1448u, c.A0); }
			c.A2 = 0x00000001u;
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
			s.WriteU32(c.S0 + 1360u, c.A2);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.S0 + 1360u, c.A2); }
			// The slot offset is index*40, formed as (index*4 + index) << 3, and A1 keeps index*4
			// for the number array at +1452. For example, index 1 gives A1 = 4, V0 = 40 and V1 =
			// S0+40, so the fields read are at S0+1420 and S0+1412.
			var x1 = c.A0;
			c.A1 = unchecked(c.A0 << 2);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 4, 2, c.A1, x1); }
			var x2 = c.A1;
			var x3 = c.A0;
			c.V0 = unchecked(x2 + x3);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 4, c.V0, x2, x3); }
			var x4 = c.V0;
			c.V0 = unchecked(c.V0 << 3);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, x4); }
			var x5 = c.S0;
			var x6 = c.V0;
			c.V1 = unchecked(x5 + x6);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 16, 2, c.V1, x5, x6); }
			c.V0 = s.ReadU32(c.V1 + 1380u);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 1380u, c.V0); }
			// If the current slot's word at +1380 is nonzero, the rest is skipped and only the
			// epilogue runs. The playback abort and the flag at +1360 still stay in effect.
			if (c.V0 == 0u)
			{
				c.V0 = s.ReadU32(c.V1 + 1372u);
				if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 1372u, c.V0); }
				// If the current slot's +1372 word is nonzero, V0 receives 1 - index, but nothing
				// uses it, and the call falls through to the epilogue.
				if (c.V0 != 0u)
				{
					var x7 = c.A2;
					var x8 = c.A0;
					c.V0 = unchecked(x7 - x8);
					if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 6, 4, c.V0, x7, x8); }
				}
				else
				{
					// The other slot index is 1 - index, so 0 gives 1 and 1 gives 0. It is scaled
					// by the same 40-byte stride into V1.
					var x9 = c.A2;
					var x10 = c.A0;
					c.V0 = unchecked(x9 - x10);
					if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 6, 4, c.V0, x9, x10); }
					var x11 = c.V0;
					c.V1 = unchecked(c.V0 << 2);
					if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 2, c.V1, x11); }
					var x12 = c.V1;
					var x13 = c.V0;
					c.V1 = unchecked(x12 + x13);
					if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, x12, x13); }
					var x14 = c.V1;
					c.V1 = unchecked(c.V1 << 3);
					if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 3, c.V1, x14); }
					var x15 = c.S0;
					var x16 = c.V1;
					c.V1 = unchecked(x15 + x16);
					if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 16, 3, c.V1, x15, x16); }
					c.V0 = s.ReadU32(c.V1 + 1380u);
					if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 1380u, c.V0); }
					// The same two zero tests are repeated on the other slot. The load starts only
					// if all four words are zero.
					if (c.V0 == 0u)
					{
						c.V0 = s.ReadU32(c.V1 + 1372u);
						if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 1372u, c.V0); }
						if (c.V0 != 0u)
						{
							c.V0 = 0xffffffffu;
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
						}
						else
						{
							c.V0 = 0xffffffffu;
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
							// Any A1 other than -1 is stored directly as this slot's number at
							// S0+1452+index*4. A1 = -1 instead enters the loop that derives a
							// number.
							if (c.S1 != c.V0)
							{
								var x17 = c.S0;
								var x18 = c.A1;
								c.V0 = unchecked(x17 + x18);
								if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 5, c.V0, x17, x18); }
								s.WriteU32(c.V0 + 1452u, c.S1);
								if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.V0 + 1452u, c.S1); }
								var x49 = c.SP;
								// A0 is set to the stack buffer on every path that reaches
								// sprintf, because sprintf takes its destination in A0.
								c.A0 = unchecked(c.SP + 16u);
								if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, x49); }
							}
							else
							{
								var x19 = c.S0;
								var x20 = c.A1;
								c.V0 = unchecked(x19 + x20);
								if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 5, c.V0, x19, x20); }
								// S1 is overwritten with the multiplier constant for the loop. The
								// caller's value is no longer needed here, since it was -1. S2 = 1
								// is kept so each pass can form the other index.
								c.S1 = 0x92490000u;
								if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(17, c.S1); }
								var x21 = c.S1;
								c.S1 = unchecked(c.S1 | 0x2493u);
								if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(17, 17, 0x2493, c.S1, x21); }
								c.S2 = c.A2;
								if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 6, c.S2); }
								while (true)
								{
									// Interrupts are polled at the top of each pass, so they are
									// still serviced while the loop retries.
									RecompOne.Runtime.Interrupts.Poll(c, m);
									c.RA = 0x800371c4u;
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
									nfs4_nfs4.func_800EB430(c, m);
									var x22 = c.V0;
									var x23 = c.S1;
									var l0 = unchecked((long)(int)x22 * (long)(int)x23);
									c.LO = unchecked((uint)l0);
									c.HI = unchecked((uint)(l0 >> 32));
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 17, c.HI, c.LO, x22, x23, true); }
									// The index is re-read from +1448 and turned into S0 +
									// index*4, the address of this slot's entry in the number
									// array.
									c.A1 = s.ReadU32(c.S0 + 1448u);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 1448u, c.A1); }
									var x24 = c.V0;
									c.V1 = (uint)((int)c.V0 >> 31);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 31, c.V1, x24); }
									var x25 = c.A1;
									c.A1 = unchecked(c.A1 << 2);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 2, c.A1, x25); }
									var x26 = c.S0;
									var x27 = c.A1;
									c.A1 = unchecked(x26 + x27);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 16, 5, c.A1, x26, x27); }
									c.A3 = c.HI;
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(7, c.A3, c.HI); }
									var x28 = c.A3;
									var x29 = c.V0;
									c.A0 = unchecked(x28 + x29);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 7, 2, c.A0, x28, x29); }
									var x30 = c.A0;
									c.A0 = (uint)((int)c.A0 >> 4);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 4, c.A0, x30); }
									var x31 = c.A0;
									var x32 = c.V1;
									c.A0 = unchecked(x31 - x32);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 4, 3, c.A0, x31, x32); }
									var x33 = c.A0;
									c.V1 = unchecked(c.A0 << 3);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 4, 3, c.V1, x33); }
									var x34 = c.V1;
									var x35 = c.A0;
									c.V1 = unchecked(x34 - x35);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 4, c.V1, x34, x35); }
									var x36 = c.V1;
									c.V1 = unchecked(c.V1 << 2);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, x36); }
									var x37 = c.V0;
									var x38 = c.V1;
									c.V0 = unchecked(x37 - x38);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, x37, x38); }
									// The derived value becomes this slot's number at +1452 +
									// index*4.
									s.WriteU32(c.A1 + 1452u, c.V0);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 1452u, c.V0); }
									// The current slot's number (V1, S0+1452+index*4) is loaded
									// for comparison with the other slot's number (V0,
									// S0+1452+(1-index)*4).
									c.V0 = s.ReadU32(c.S0 + 1448u);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 1448u, c.V0); }
									var x39 = c.V0;
									c.V1 = unchecked(c.V0 << 2);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 2, c.V1, x39); }
									var x40 = c.S0;
									var x41 = c.V1;
									c.V1 = unchecked(x40 + x41);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 16, 3, c.V1, x40, x41); }
									var x42 = c.S2;
									var x43 = c.V0;
									c.V0 = unchecked(x42 - x43);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 18, 2, c.V0, x42, x43); }
									var x44 = c.V0;
									c.V0 = unchecked(c.V0 << 2);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, x44); }
									var x45 = c.S0;
									var x46 = c.V0;
									c.V0 = unchecked(x45 + x46);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, x45, x46); }
									c.V1 = s.ReadU32(c.V1 + 1452u);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 1452u, c.V1); }
									c.V0 = s.ReadU32(c.V0 + 1452u);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 1452u, c.V0); }
									// The loop ends only when the two numbers differ, so on exit
									// this slot never holds the same number as the other slot.
									if (c.V1 != c.V0)
									{
										break;
									}
									var x47 = c.SP;
									c.A0 = unchecked(c.SP + 16u);
									if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, x47); }
								}
								var x48 = c.SP;
								c.A0 = unchecked(c.SP + 16u);
								if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, x48); }
							}
							// sprintf receives the buffer at SP+16 in A0, the address 0x80011828
							// as its format in A1 and this slot's number in A2.
							c.V0 = s.ReadU32(c.S0 + 1448u);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 1448u, c.V0); }
							c.A1 = 0x80010000u;
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
							var x50 = c.V0;
							c.V0 = unchecked(c.V0 << 2);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, x50); }
							var x51 = c.S0;
							var x52 = c.V0;
							c.V0 = unchecked(x51 + x52);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, x51, x52); }
							c.A2 = s.ReadU32(c.V0 + 1452u);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.V0 + 1452u, c.A2); }
							var x53 = c.A1;
							c.A1 = unchecked(c.A1 + 0x1828u);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 0x1828, c.A1, x53); }
							c.RA = 0x80037258u;
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
							nfs4_nfs4.sprintf(c, m);
							// AsyncLoadShapeFile receives the object in A0, the formatted text at
							// SP+16 in A1 and, in A2, S0 + 0x558 + index*40. That address is the
							// slot record whose +4 and +12 words (1372, 1380) were tested above.
							// For example, index 1 gives A2 = S0+1408.
							c.A0 = c.S0;
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
							c.V0 = s.ReadU32(c.S0 + 1448u);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 1448u, c.V0); }
							var x54 = c.SP;
							c.A1 = unchecked(c.SP + 16u);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, x54); }
							var x55 = c.V0;
							c.A2 = unchecked(c.V0 << 2);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 2, 2, c.A2, x55); }
							var x56 = c.A2;
							var x57 = c.V0;
							c.A2 = unchecked(x56 + x57);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 2, c.A2, x56, x57); }
							var x58 = c.A2;
							c.A2 = unchecked(c.A2 << 3);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 3, c.A2, x58); }
							var x59 = c.A2;
							c.A2 = unchecked(c.A2 + 0x558u);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 0x558, c.A2, x59); }
							var x60 = c.S0;
							var x61 = c.A2;
							c.A2 = unchecked(x60 + x61);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 16, 6, c.A2, x60, x61); }
							c.RA = 0x8003727cu;
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
							AsyncLoadShapeFile__7tScreenPcR17tShapeInformation(c, m);
							// The old word at +120 is captured in A0 before +120 is cleared,
							// because the state choice below depends on it.
							c.A0 = s.ReadU32(c.S0 + 120u);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 120u, c.A0); }
							c.V1 = s.ReadU32(c.S0 + 1448u);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 1448u, c.V1); }
							c.V0 = 0x00000001u;
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
							s.WriteU32(c.S0 + 120u, 0u);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 120u, 0u); }
							var x62 = c.V0;
							var x63 = c.V1;
							// The index at +1448 is flipped to 1 - index, so the next call works
							// on the slot just loaded.
							c.V0 = unchecked(x62 - x63);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, x62, x63); }
							s.WriteU32(c.S0 + 1448u, c.V0);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 1448u, c.V0); }
							c.V0 = 0x00000003u;
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
							// An old +120 value of exactly 3 passes state 3 to SetState. Every
							// other value, including 0, passes state 1. In both cases A0 is the
							// object.
							if (c.A0 == c.V0)
							{
								c.A0 = c.S0;
								if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
								c.A1 = 0x00000003u;
								if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
							}
							else
							{
								c.A0 = c.S0;
								if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
								c.A1 = 0x00000001u;
								if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
							}
							c.RA = 0x800372b4u;
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
							SetState__11tScreenMain16tScreenMainState(c, m);
							c.V0 = 0x00000010u;
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
							// 16 is written to +1460 after SetState returns, so any value SetState
							// left at +1460 is replaced.
							s.WriteU32(c.S0 + 1460u, c.V0);
							if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 1460u, c.V0); }
						}
					}
				}
			}
			// The epilogue runs on every path, including the early exits, and restores RA, S2, S1
			// and S0 from the frame before releasing the 40 bytes.
			c.RA = s.ReadU32(c.SP + 36u);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
			c.S2 = s.ReadU32(c.SP + 32u);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 32u, c.S2); }
			c.S1 = s.ReadU32(c.SP + 28u);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
			c.S0 = s.ReadU32(c.SP + 24u);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
			var x64 = c.SP;
			c.SP = unchecked(c.SP + 40u);
			if(RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, c.SP, x64); }
		}
		
		/// <summary>
		/// The entry point checks hook slot 602. An installed hook replaces the body completely,
		/// and the _Orig version is not called. With no hook, _Orig runs with the same context and
		/// memory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(602)]
		public static void DoneLoadingBackground__11tScreenMain(CpuContext c, IMemory m)
		{
			var hook = __HookSlots[602];
			if (hook != null) { hook(c, m); return; }
			DoneLoadingBackground__11tScreenMain_Orig(c, m);
		}
	}
}
