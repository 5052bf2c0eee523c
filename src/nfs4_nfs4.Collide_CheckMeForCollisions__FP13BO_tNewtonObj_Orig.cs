/*
 * Runs collision handling for the object whose address arrives in A0, working only through the
 * register state in c and the memory in m, and keeping that address in S2 throughout. When the
 * byte at +145 is set, it either runs only the barrier test (byte +144 set), or counts down the
 * word at +412. Once that count is zero and flag 0x40 at +444 is set, it walks the entries
 * prepared by Object_InitCollisionCheckLoop, picks the nearest point inside the combined radius,
 * confirms it with an accurate test and applies a response chosen by the result code. It then
 * makes the calls gated by flag 0x80 and halfword +380. If +412 is zero, it appends the object to
 * a global array counted at GP+748 and tests it against every earlier entry with a per-axis
 * overlap check. S0–S7 and RA are saved in a 176-byte stack frame on entry and restored on every
 * path before returning.
 */
namespace Recompiled {
	public static partial class nfs4_nfs4 {
		/// <summary>
		/// Takes its one argument, the object address, in A0, and returns no value the caller can
		/// rely on, since V0 holds whatever the last step left. The caller's S0–S7, RA and SP are
		/// put back before exit. Every other register, including A0–A3, T0–T2, V0, V1, HI and LO,
		/// may be changed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Collide_CheckMeForCollisions__FP13BO_tNewtonObj_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
			// All loads and stores go through b, so m must be a PSMemory instance; any other
			// IMemory makes this cast throw InvalidCastException before any state is touched.
			RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)m;
			uint addr;
			uint prev;
			uint lhs;
			uint rhs;
			long product;
			bool applyBump;
			// The old SP is kept in addr only so the tracker call below can see both values. The
			// frame is 176 bytes. Offsets 136–168 hold the saved registers, and 16–128 are scratch
			// areas whose addresses are handed to the callees.
			addr = c.SP;
			c.SP = c.SP - 176;
			// Each statement guarded by Pgxp.CpuTracking reports the operation just done (register
			// numbers, result and inputs) to PgxpCpu. These statements are not passed c, so the
			// register values computed here do not depend on them, and with tracking off they are
			// skipped.
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-176), c.SP, addr); }
			// S2 is stored first because the next step overwrites it with the argument. The
			// remaining saved registers follow, and the epilogue reloads them from the same
			// offsets.
			b.WriteU32(c.SP + 144, c.S2);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 144, c.S2); }
			// The object address is moved into S2 because A0 is reused to pass arguments to every
			// callee. Every +offset in this method is relative to this address unless it says SP
			// or GP.
			c.S2 = c.A0;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 4, c.S2); }
			b.WriteU32(c.SP + 168, c.RA);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 168, c.RA); }
			b.WriteU32(c.SP + 164, c.S7);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + 164, c.S7); }
			b.WriteU32(c.SP + 160, c.S6);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 160, c.S6); }
			b.WriteU32(c.SP + 156, c.S5);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 156, c.S5); }
			b.WriteU32(c.SP + 152, c.S4);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 152, c.S4); }
			b.WriteU32(c.SP + 148, c.S3);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 148, c.S3); }
			b.WriteU32(c.SP + 140, c.S1);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 140, c.S1); }
			b.WriteU32(c.SP + 136, c.S0);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 136, c.S0); }
			// A zero byte at +145 skips all work and goes straight to the register restore, so the
			// object is left untouched.
			c.V0 = b.ReadU8(c.S2 + 145);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
			if (c.V0 != 0) {
				// With the byte at +144 set, only Physics_TestForBarrierCollision runs. A0 still
				// holds the unchanged argument, so the callee gets the same object address.
				c.V0 = b.ReadU8(c.S2 + 144);
				if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
				if (c.V0 != 0) {
					c.RA = 0x80092410;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
					Physics_TestForBarrierCollision__FP8Car_tObj(c, m);
				} else {
					// The word at +412 is a signed countdown. A positive value is decremented and
					// written back, so it reaches zero and then stays there. A value of zero or
					// less is decremented only in V0 and never stored, so memory keeps it
					// unchanged. For example, 3 becomes 2, while 0 stays 0.
					c.V0 = b.ReadU32(c.S2 + 412);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 412, c.V0); }
					if ((int)c.V0 <= 0) {
						prev = c.V0;
						c.V0 = c.V0 - 1;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, prev); }
					} else {
						prev = c.V0;
						c.V0 = c.V0 - 1;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, prev); }
						b.WriteU32(c.S2 + 412, c.V0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 412, c.V0); }
					}
					// The count is read again after the possible write. Only an exact zero enables
					// the point-collision pass, so a negative value left by other code keeps the
					// pass off as well.
					c.V0 = b.ReadU32(c.S2 + 412);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 412, c.V0); }
					if (c.V0 == 0) {
						// Bit 0x40 of the flags word at +444 gates the point-collision loop. With
						// the bit clear, the A0 value set below is not used, and control falls
						// through to the flag 0x80 check.
						c.V0 = b.ReadU32(c.S2 + 444);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 444, c.V0); }
						prev = c.V0;
						c.V0 = c.V0 & 0x40U;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)64), c.V0, prev); }
						if (c.V0 == 0) {
							c.A0 = c.S2 + 8;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 18, unchecked((short)8), c.A0, c.S2); }
						} else {
							c.A0 = c.S2 + 8;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 18, unchecked((short)8), c.A0, c.S2); }
							// Object_InitCollisionCheckLoop gets S2+8, the loop state area at
							// SP+16, and SP+120, which receives the number of entries. The loop
							// below rereads that count from SP+120 on each pass.
							c.A1 = c.SP + 16;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, c.SP); }
							c.A2 = c.SP + 120;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)120), c.A2, c.SP); }
							c.RA = 0x8009245C;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
							Object_InitCollisionCheckLoop__FP12BWorldSm_PosP18Object_tSimObjListPi(c, m);
							// S5 is the entry index starting at 0. S7 holds the constant 1, which
							// is used both as the seed stored at SP+128 and as the result code
							// that selects the plane response. S6 points to the point array at
							// SP+48.
							c.S5 = 0;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 0, c.S5); }
							c.S7 = 1;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(23, c.S7); }
							c.S6 = c.SP + 48;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22, 29, unchecked((short)48), c.S6, c.SP); }
							while (true) {
								// Each pass of this loop, and of the two inner loops, first lets
								// the runtime service pending interrupts, so a long list does not
								// hold them back.
								RecompOne.Runtime.Interrupts.Poll(c, m);
								c.V0 = b.ReadU32(c.SP + 120);
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 120, c.V0); }
								lhs = c.S5;
								rhs = c.V0;
								// The test is signed, so a count of zero or a negative count at
								// SP+120 ends the loop before the first entry. The S4 load in the
								// exit branch only matches the register state of the normal path.
								c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 21, 2, c.V0, lhs, rhs); }
								if (c.V0 == 0) {
									c.S4 = 0xA0000U;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(20, c.S4); }
									break;
								}
								// For each entry, S4 starts as the largest accepted distance
								// (0xA0000) and S3 as the sentinel -1. S3 stays negative unless
								// some point is both closer than S4 and inside the combined
								// radius.
								c.S4 = 0xA0000U;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(20, c.S4); }
								c.S3 = 0xFFFFFFFFU;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3); }
								c.A0 = c.SP + 16;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP); }
								c.A1 = c.S5;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1); }
								c.A2 = c.SP + 32;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, c.SP); }
								c.A3 = c.SP + 124;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, unchecked((short)124), c.A3, c.SP); }
								// The value 1 is written to SP+128 before
								// Object_GetRadiusCollisionData runs. That call receives SP+32 and
								// SP+124, and Object_GetPointsCollisionData then receives SP+128
								// as its count pointer.
								b.WriteU32(c.SP + 128, c.S7);
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + 128, c.S7); }
								c.RA = 0x80092498;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
								// Gets the data for entry S5: the coorddef written at SP+32 (words
								// at +32, +36, +40) and the radius at SP+124. Both are used by the
								// distance test and by the plane response.
								Object_GetRadiusCollisionData__FP18Object_tSimObjListiP8coorddefPi(c, m);
								c.A0 = c.SP + 16;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP); }
								c.A1 = c.S5;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1); }
								c.A2 = c.SP + 128;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)128), c.A2, c.SP); }
								c.A3 = c.SP + 48;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, unchecked((short)48), c.A3, c.SP); }
								c.RA = 0x800924AC;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
								// Gets the points for entry S5. The count is returned at SP+128,
								// and the points form an array of 12-byte coorddefs starting at
								// SP+48, which the inner loop walks in 12-byte steps.
								Object_GetPointsCollisionData__FP18Object_tSimObjListiPiP8coorddef(c, m);
								c.V0 = b.ReadU32(c.SP + 128);
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 128, c.V0); }
								// A point count of zero or less skips the scan, so S3 stays -1 and
								// the accurate test is not made for this entry.
								if ((int)c.V0 <= 0) {
									c.S0 = 0;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0); }
								} else {
									c.S0 = 0;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0); }
									// S1 walks the point array while S0 counts the points. This
									// loop runs at least once, which the count check above makes
									// valid.
									c.S1 = c.S6;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 22, c.S1); }
									while (true) {
										RecompOne.Runtime.Interrupts.Poll(c, m);
										c.A0 = c.S1;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
										c.A1 = c.S2 + 160;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 18, unchecked((short)160), c.A1, c.S2); }
										c.RA = 0x800924CC;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
										// Math_DistXZ gets the current point and the coorddef at
										// +160 of the object, and returns the distance in V0.
										Math_DistXZ__FP8coorddefT0(c, m);
										c.V1 = b.ReadU32(c.SP + 124);
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 124, c.V1); }
										c.A0 = b.ReadU32(c.S2 + 320);
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S2 + 320, c.A0); }
										c.A1 = c.V0;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1); }
										// The limit is the entry's radius from SP+124 plus the
										// object's own radius word at +320. Both are signed words,
										// added with wraparound.
										lhs = c.V1;
										rhs = c.A0;
										c.V1 = lhs + rhs;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs); }
										lhs = c.A1;
										rhs = c.V1;
										c.V1 = ((int)lhs < (int)rhs) ? 1U : 0U;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(3, 5, 3, c.V1, lhs, rhs); }
										// A point is chosen only if its distance is below the
										// combined radius and also below the best distance so far.
										// For example, with a limit of 0x50000 and points at
										// distances 0x60000, 0x30000 and 0x20000, S3 ends at index
										// 2 and S4 at 0x20000. On equal distances the earlier
										// point stays chosen.
										if (c.V1 == 0) {
											lhs = c.A1;
											rhs = c.S4;
											c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 20, c.V0, lhs, rhs); }
										} else {
											lhs = c.A1;
											rhs = c.S4;
											c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 20, c.V0, lhs, rhs); }
											if (c.V0 != 0) {
												c.S4 = c.A1;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 5, c.S4); }
												c.S3 = c.S0;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 16, c.S3); }
											}
										}
										// The point count is read again from SP+128 on every pass
										// rather than being kept in a register, because V0 is
										// needed for the comparisons.
										c.V0 = b.ReadU32(c.SP + 128);
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 128, c.V0); }
										prev = c.S0;
										c.S0 = c.S0 + 1;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prev); }
										lhs = c.S0;
										rhs = c.V0;
										c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs); }
										if (c.V0 == 0) {
											break;
										}
										prev = c.S1;
										c.S1 = c.S1 + 12;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)12), c.S1, prev); }
									}
									prev = c.S1;
									c.S1 = c.S1 + 12;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)12), c.S1, prev); }
								}
								// With a negative S3, no point qualified. The A0 load here only
								// keeps both branches alike, and the code moves on to the next
								// entry.
								if ((int)c.S3 < 0) {
									c.A0 = c.S2;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0); }
								} else {
									c.A0 = c.S2;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0); }
									c.A2 = b.ReadU32(c.SP + 124);
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.SP + 124, c.A2); }
									prev = c.S3;
									// S3*12 is built as ((S3<<1)+S3)<<2, the offset of the chosen
									// coorddef. For example, index 2 gives (4+2)<<2 = 24, so A1 =
									// SP+48+24.
									c.A1 = c.S3 << 1;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 19, 1, c.A1, prev); }
									lhs = c.A1;
									rhs = c.S3;
									c.A1 = lhs + rhs;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 19, c.A1, lhs, rhs); }
									prev = c.A1;
									c.A1 = c.A1 << 2;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 2, c.A1, prev); }
									lhs = c.S6;
									rhs = c.A1;
									c.A1 = lhs + rhs;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 22, 5, c.A1, lhs, rhs); }
									c.RA = 0x8009252C;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
									// Collide_CheckAccuratePointRadiusCollision gets the object,
									// the chosen point and the entry radius. A zero result in V0
									// drops the entry without further calls.
									Collide_CheckAccuratePointRadiusCollision__FP13BO_tNewtonObjP8coorddefi(c, m);
									if (c.V0 == 0) {
										c.A0 = c.SP + 16;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP); }
									} else {
										c.A0 = c.SP + 16;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP); }
										c.A1 = c.S5;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1); }
										c.A2 = c.S2;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 18, c.A2); }
										c.RA = 0x80092540;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
										// Object_CheckCollisionResults gets the loop state, the
										// entry index and the object, and returns a result code
										// that is kept in S1. Zero means no response. The branches
										// below handle 1, 2 and -1, and any other value does
										// nothing.
										Object_CheckCollisionResults__FP18Object_tSimObjListiP13BO_tNewtonObj(c, m);
										c.S1 = c.V0;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 2, c.S1); }
										if (c.S1 == 0) {
											c.A0 = c.SP + 16;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP); }
										} else {
											c.A0 = c.SP + 16;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP); }
											c.A1 = c.S5;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1); }
											c.A2 = c.SP + 32;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, c.SP); }
											c.A3 = c.SP + 124;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, unchecked((short)124), c.A3, c.SP); }
											c.RA = 0x8009255C;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											// Fetches the entry's data again into SP+32 and
											// SP+124, overwriting what was read at the top of the
											// pass, before either response path reads them.
											Object_GetRadiusCollisionData__FP18Object_tSimObjListiP8coorddefPi(c, m);
											// Result 1 (equal to S7) takes the plane response in
											// the else branch below. Results 2 and -1 may take the
											// bump response, chosen through applyBump.
											if (c.S1 != c.S7) {
												c.V0 = 2;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
												applyBump = false;
												// Result -1 always applies the bump with code
												// 0x60005 in V1. Other results besides 2 only load
												// V1, leave applyBump false and change nothing.
												if (c.S1 != c.V0) {
													c.V0 = 0xFFFFFFFFU;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
													if (c.S1 != c.V0) {
														c.V1 = 0x60000U;
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
													} else {
														c.V1 = 0x60000U;
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
														prev = c.V1;
														c.V1 = c.V1 | 5;
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, unchecked((ushort)5), c.V1, prev); }
														applyBump = true;
													}
												} else {
													c.V0 = 0xFFFFFFFFU;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
													// For result 2, the bump applies only when the
													// signed word at +192 exceeds 0x20000, with code
													// 0x60006. At or below that value, nothing is
													// written.
													c.V1 = b.ReadU32(c.S2 + 192);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 192, c.V1); }
													c.V0 = 0x20000U;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
													lhs = c.V0;
													rhs = c.V1;
													c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
													if (c.V0 == 0) {
														c.V1 = 0x60000U;
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
													} else {
														c.V1 = 0x60000U;
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
														prev = c.V1;
														c.V1 = c.V1 | 6;
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, unchecked((ushort)6), c.V1, prev); }
														applyBump = true;
													}
												}
												// The bump writes 0xF0000 to +400, the chosen code
												// to +408 and zero to +404. It then copies the three
												// words of the coorddef at +160 into +416..+424.
												if (applyBump) {
													c.V0 = 0xF0000U;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
													b.WriteU32(c.S2 + 400, c.V0);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 400, c.V0); }
													b.WriteU32(c.S2 + 408, c.V1);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S2 + 408, c.V1); }
													b.WriteU32(c.S2 + 404, 0U);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S2 + 404, 0U); }
													c.T0 = b.ReadU32(c.S2 + 160);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.S2 + 160, c.T0); }
													c.T1 = b.ReadU32(c.S2 + 164);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.S2 + 164, c.T1); }
													c.T2 = b.ReadU32(c.S2 + 168);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.S2 + 168, c.T2); }
													b.WriteU32(c.S2 + 416, c.T0);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, c.S2 + 416, c.T0); }
													b.WriteU32(c.S2 + 420, c.T1);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.S2 + 420, c.T1); }
													b.WriteU32(c.S2 + 424, c.T2);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, c.S2 + 424, c.T2); }
													c.A0 = c.S2;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0); }
													c.RA = 0x8009275C;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
													// Force_IsForceOn is asked about the object. Only a
													// nonzero V0 leads to calling func_800CBF5C with the
													// same object.
													Force_IsForceOn__FP8Car_tObj(c, m);
													if (c.V0 != 0) {
														c.A0 = c.S2;
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0); }
														c.RA = 0x8009276C;
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
														func_800CBF5C(c, m);
													}
												}
											} else {
												// Plane response for result 1. The vector at SP+88
												// is built from the object's +160 and +168 words
												// minus the entry centre's first and third words,
												// with the middle component at SP+92 set to zero.
												c.V0 = 2;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
												b.WriteU32(c.SP + 92, 0U);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 92, 0U); }
												c.V0 = b.ReadU32(c.S2 + 160);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 160, c.V0); }
												c.V1 = b.ReadU32(c.SP + 32);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 32, c.V1); }
												lhs = c.V0;
												rhs = c.V1;
												c.V0 = lhs - rhs;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); }
												b.WriteU32(c.SP + 88, c.V0);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 88, c.V0); }
												c.V0 = b.ReadU32(c.S2 + 168);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 168, c.V0); }
												c.V1 = b.ReadU32(c.SP + 40);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 40, c.V1); }
												c.A0 = c.SP + 88;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)88), c.A0, c.SP); }
												lhs = c.V0;
												rhs = c.V1;
												c.V0 = lhs - rhs;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); }
												b.WriteU32(c.SP + 96, c.V0);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 96, c.V0); }
												c.RA = 0x80092594;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
												// Math_NormalizeShortVector rescales the vector at
												// SP+88 in place. The three products below read its
												// components from +88, +92 and +96.
												Math_NormalizeShortVector__FP8coorddef(c, m);
												c.V1 = b.ReadU32(c.SP + 124);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 124, c.V1); }
												c.S0 = 0;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0); }
												// Dividing by 256 with an arithmetic shift rounds
												// toward minus infinity, so negative values get 0xFF
												// added first to round toward zero. For example,
												// -300 becomes (-300+255)>>8 = -1, not -2, and
												// 300>>8 gives 1.
												if ((int)0 <= (int)c.V1) {
													c.A0 = c.V1;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 3, c.A0); }
												} else {
													c.A0 = c.V1;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 3, c.A0); }
													prev = c.V1;
													c.V1 = c.V1 + 0xFF;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, prev); }
												}
												c.V0 = b.ReadU32(c.SP + 88);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 88, c.V0); }
												prev = c.V1;
												c.V1 = (uint)((int)c.V1 >> 8);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, prev); }
												lhs = c.V1;
												rhs = c.V0;
												// Each normalised component is multiplied by the
												// scaled radius. Only the low 32 bits (LO) are kept,
												// and they are scaled by 1/256 with the same
												// toward-zero rounding. The results go to SP+104,
												// SP+108 and SP+112 in component order.
												product = (long)(int)lhs * (long)(int)rhs;
												c.LO = (uint)product;
												c.HI = (uint)(product >> 32);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true); }
												c.V0 = c.LO;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO); }
												if ((int)c.V0 >= 0) {
													prev = c.V0;
													c.A2 = (uint)((int)c.V0 >> 8);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 8, c.A2, prev); }
												} else {
													prev = c.V0;
													c.A2 = (uint)((int)c.V0 >> 8);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 8, c.A2, prev); }
													prev = c.V0;
													c.V0 = c.V0 + 0xFF;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, prev); }
													prev = c.V0;
													c.A2 = (uint)((int)c.V0 >> 8);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 8, c.A2, prev); }
												}
												b.WriteU32(c.SP + 104, c.A2);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.SP + 104, c.A2); }
												c.V0 = b.ReadU32(c.SP + 92);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 92, c.V0); }
												lhs = c.V1;
												rhs = c.V0;
												product = (long)(int)lhs * (long)(int)rhs;
												c.LO = (uint)product;
												c.HI = (uint)(product >> 32);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true); }
												c.V0 = c.LO;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO); }
												if ((int)c.V0 >= 0) {
													prev = c.V0;
													c.A1 = (uint)((int)c.V0 >> 8);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 2, 8, c.A1, prev); }
												} else {
													prev = c.V0;
													c.A1 = (uint)((int)c.V0 >> 8);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 2, 8, c.A1, prev); }
													prev = c.V0;
													c.V0 = c.V0 + 0xFF;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, prev); }
													prev = c.V0;
													c.A1 = (uint)((int)c.V0 >> 8);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 2, 8, c.A1, prev); }
												}
												b.WriteU32(c.SP + 108, c.A1);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.SP + 108, c.A1); }
												c.V0 = b.ReadU32(c.SP + 96);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 96, c.V0); }
												lhs = c.V1;
												rhs = c.V0;
												product = (long)(int)lhs * (long)(int)rhs;
												c.LO = (uint)product;
												c.HI = (uint)(product >> 32);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true); }
												c.V1 = c.LO;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO); }
												if ((int)c.V1 < 0) {
													prev = c.V1;
													c.V1 = c.V1 + 0xFF;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, prev); }
												}
												// The entry centre at SP+32, SP+36 and SP+40 is
												// added to the three scaled components. This makes
												// SP+104..+112 the centre pushed out along the
												// normal by the radius, the point later passed to
												// Collide_TestWithPlane.
												c.V0 = b.ReadU32(c.SP + 32);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 32, c.V0); }
												c.A0 = b.ReadU32(c.SP + 40);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.SP + 40, c.A0); }
												prev = c.V1;
												c.V1 = (uint)((int)c.V1 >> 8);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, prev); }
												b.WriteU32(c.SP + 112, c.V1);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 112, c.V1); }
												lhs = c.A2;
												rhs = c.V0;
												c.V0 = lhs + rhs;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 6, 2, c.V0, lhs, rhs); }
												b.WriteU32(c.SP + 104, c.V0);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 104, c.V0); }
												c.V0 = b.ReadU32(c.SP + 36);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 36, c.V0); }
												lhs = c.V1;
												rhs = c.A0;
												c.V1 = lhs + rhs;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs); }
												b.WriteU32(c.SP + 112, c.V1);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 112, c.V1); }
												lhs = c.A1;
												rhs = c.V0;
												c.V0 = lhs + rhs;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs); }
												b.WriteU32(c.SP + 108, c.V0);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 108, c.V0); }
												// The signed word at +192 picks the value S0 that is
												// later stored at +400. S0 was set to zero above,
												// and that zero is kept for values at or below
												// 0x190000.
												c.V1 = b.ReadU32(c.S2 + 192);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 192, c.V1); }
												c.V0 = 0x280000U;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
												lhs = c.V0;
												rhs = c.V1;
												c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
												// Above 0x280000 the value is doubled and capped at
												// 0x960000. Between 0x190000 (exclusive) and
												// 0x280000 it is used as is, but raised to at least
												// 0x1E0000. For example, 0x300000 gives 0x600000,
												// 0x500000 gives 0x960000 and 0x1A0000 gives
												// 0x1E0000.
												if (c.V0 == 0) {
													prev = c.V1;
													c.V0 = c.V1 << 1;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, prev); }
													c.V0 = 0x190000U;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
													lhs = c.V0;
													rhs = c.V1;
													c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
													if (c.V0 == 0) {
														c.V0 = 0x1E0000U;
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
														// Only in the lowest band is S1, which holds 1 here,
														// written to the word at GP+744 before
														// Collide_TestWithPlane. That word is cleared again
														// right after the call, so the flag covers only that
														// call.
														b.WriteU32(c.GP + 744, c.S1);
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.GP + 744, c.S1); }
													} else {
														c.V0 = 0x1E0000U;
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
														c.S0 = c.V1;
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 3, c.S0); }
														lhs = c.S0;
														rhs = c.V0;
														c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs); }
														if (c.V0 != 0) {
															c.S0 = 0x1E0000U;
															if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0); }
														}
													}
												} else {
													prev = c.V1;
													c.V0 = c.V1 << 1;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, prev); }
													c.S0 = c.V0;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0); }
													c.V0 = 0x960000U;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
													lhs = c.V0;
													rhs = c.S0;
													c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 16, c.V0, lhs, rhs); }
													if (c.V0 != 0) {
														c.S0 = 0x960000U;
														if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0); }
													}
												}
												c.A0 = c.S2;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0); }
												c.A1 = c.SP + 88;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)88), c.A1, c.SP); }
												c.A2 = c.SP + 104;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)104), c.A2, c.SP); }
												c.RA = 0x800926A4;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
												// Collide_TestWithPlane gets the object, the normal
												// at SP+88 and the contact point at SP+104.
												Collide_TestWithPlane__FP13BO_tNewtonObjP8coorddefT1(c, m);
												c.A1 = b.ReadU32(c.SP + 88);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 88, c.A1); }
												c.A2 = b.ReadU32(c.SP + 92);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.SP + 92, c.A2); }
												c.A3 = b.ReadU32(c.SP + 96);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.SP + 96, c.A3); }
												// GP+744 is cleared before the post-collision call,
												// whichever band set S0. The normal's three words
												// are then passed by value in A1..A3, not as a
												// pointer.
												b.WriteU32(c.GP + 744, 0U);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.GP + 744, 0U); }
												c.A0 = c.S2;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0); }
												c.RA = 0x800926BC;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
												Newton_DoPostBarrierCollisionHandling__FP13BO_tNewtonObjG8coorddef(c, m);
												// The chosen S0 goes to +400 and the constant 1 from
												// S7 to +396. +404 is zeroed on both branches below.
												b.WriteU32(c.S2 + 400, c.S0);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.S2 + 400, c.S0); }
												c.V0 = c.S0;
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0); }
												b.WriteU32(c.S2 + 396, c.S7);
												if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.S2 + 396, c.S7); }
												// A nonzero S0 also writes 0x50001 to +408 and
												// copies the coorddef at +160 into +416..+424, as
												// the bump response does. A zero S0 leaves those
												// words as they were.
												if (c.V0 == 0) {
													b.WriteU32(c.S2 + 404, 0U);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S2 + 404, 0U); }
												} else {
													b.WriteU32(c.S2 + 404, 0U);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S2 + 404, 0U); }
													c.V0 = 0x50000U;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
													prev = c.V0;
													c.V0 = c.V0 | 1;
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, unchecked((ushort)1), c.V0, prev); }
													b.WriteU32(c.S2 + 408, c.V0);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 408, c.V0); }
													c.T0 = b.ReadU32(c.S2 + 160);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.S2 + 160, c.T0); }
													c.T1 = b.ReadU32(c.S2 + 164);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.S2 + 164, c.T1); }
													c.T2 = b.ReadU32(c.S2 + 168);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.S2 + 168, c.T2); }
													b.WriteU32(c.S2 + 416, c.T0);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, c.S2 + 416, c.T0); }
													b.WriteU32(c.S2 + 420, c.T1);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.S2 + 420, c.T1); }
													b.WriteU32(c.S2 + 424, c.T2);
													if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, c.S2 + 424, c.T2); }
												}
											}
										}
									}
								}
								// The entry index advances after every pass, including passes with
								// no qualifying point or a zero result.
								prev = c.S5;
								c.S5 = c.S5 + 1;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(21, 21, unchecked((short)1), c.S5, prev); }
							}
						}
					}
					// Bit 0x80 of the flags at +444 is checked on this path whether or not the
					// point loop ran. When set, it calls func_800A3990 with the object.
					c.V0 = b.ReadU32(c.S2 + 444);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 444, c.V0); }
					prev = c.V0;
					c.V0 = c.V0 & 0x80U;
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)128), c.V0, prev); }
					if (c.V0 != 0) {
						c.A0 = c.S2;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0); }
						c.RA = 0x80092790;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
						func_800A3990(c, m);
					}
					// A nonzero halfword at +380 runs Physics_TestForBarrierCollision here as
					// well, after the point and flag steps.
					c.V0 = b.ReadU16(c.S2 + 380);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + 380, c.V0); }
					if (c.V0 != 0) {
						c.A0 = c.S2;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0); }
						c.RA = 0x800927A8;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
						Physics_TestForBarrierCollision__FP8Car_tObj(c, m);
					}
					// The pairwise pass runs only when the countdown at +412 is exactly zero.
					// Otherwise S1 is cleared and the method goes on to restore registers.
					c.V0 = b.ReadU32(c.S2 + 412);
					if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 412, c.V0); }
					if (c.V0 != 0) {
						c.S1 = 0;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1); }
					} else {
						c.S1 = 0;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1); }
						// A0 becomes the base of a global array of object addresses, and GP+748
						// holds the number of entries already stored. The object is written at
						// base + 4*count, so it is appended as the newest entry.
						c.V0 = 0x80110000U;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
						c.V1 = b.ReadU32(c.GP + 748);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GP + 748, c.V1); }
						prev = c.V0;
						c.A0 = c.V0 + 0x1EF4;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, unchecked((short)7924), c.A0, prev); }
						prev = c.V1;
						c.V0 = c.V1 << 2;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, prev); }
						lhs = c.V0;
						rhs = c.A0;
						c.V0 = lhs + rhs;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs); }
						// With a count of zero or less, the object is only stored and the count is
						// incremented below. With a positive count, each earlier entry is visited
						// once.
						if ((int)c.V1 <= 0) {
							b.WriteU32(c.V0, c.S2);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.V0, c.S2); }
						} else {
							b.WriteU32(c.V0, c.S2);
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.V0, c.S2); }
							c.S3 = c.A0;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 4, c.S3); }
							// S3 walks the array in 4-byte steps while S1 counts. The loop stops
							// once S1 reaches the count reread from GP+748 on each pass, so with
							// the count unchanged the object is paired only with entries stored
							// before it, never with itself.
							while (true) {
								RecompOne.Runtime.Interrupts.Poll(c, m);
								c.S0 = b.ReadU32(c.S3);
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.S3, c.S0); }
								c.V1 = b.ReadU32(c.S2 + 320);
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 320, c.V1); }
								c.A1 = b.ReadU32(c.S2 + 168);
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 168, c.A1); }
								// The limit is the sum of both objects' +320 radius words. The
								// first axis compared is the +168 word of each object.
								c.V0 = b.ReadU32(c.S0 + 320);
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 320, c.V0); }
								c.A0 = b.ReadU32(c.S0 + 168);
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 168, c.A0); }
								lhs = c.V1;
								rhs = c.V0;
								c.V1 = lhs + rhs;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
								lhs = c.A1;
								rhs = c.A0;
								c.V0 = lhs - rhs;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 5, 4, c.V0, lhs, rhs); }
								// Both branches compute whether the absolute difference is below
								// the limit. A positive difference is compared directly, otherwise
								// its negation is. For example, positions 10 and 40 with radii 5
								// and 20 give 30 < 25 false, so the pair is rejected on this axis.
								if ((int)0 < (int)c.V0) {
									lhs = c.V0;
									rhs = c.V1;
									c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
								} else {
									lhs = c.V0;
									rhs = c.V1;
									c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
									lhs = c.A0;
									rhs = c.A1;
									c.V0 = lhs - rhs;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 4, 5, c.V0, lhs, rhs); }
									lhs = c.V0;
									rhs = c.V1;
									c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
								}
								// Only if the +168 axis overlaps is the +160 axis tested the same
								// way, and then the +164 axis.
								if (c.V0 != 0) {
									c.V1 = b.ReadU32(c.S2 + 320);
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 320, c.V1); }
									c.V0 = b.ReadU32(c.S0 + 320);
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 320, c.V0); }
									c.A1 = b.ReadU32(c.S2 + 160);
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 160, c.A1); }
									c.A0 = b.ReadU32(c.S0 + 160);
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 160, c.A0); }
									lhs = c.V1;
									rhs = c.V0;
									c.V1 = lhs + rhs;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
									lhs = c.A1;
									rhs = c.A0;
									c.V0 = lhs - rhs;
									if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 5, 4, c.V0, lhs, rhs); }
									if ((int)0 < (int)c.V0) {
										lhs = c.V0;
										rhs = c.V1;
										c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
									} else {
										lhs = c.V0;
										rhs = c.V1;
										c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
										lhs = c.A0;
										rhs = c.A1;
										c.V0 = lhs - rhs;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 4, 5, c.V0, lhs, rhs); }
										lhs = c.V0;
										rhs = c.V1;
										c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
									}
									if (c.V0 != 0) {
										c.V1 = b.ReadU32(c.S2 + 320);
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 320, c.V1); }
										c.V0 = b.ReadU32(c.S0 + 320);
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 320, c.V0); }
										c.A1 = b.ReadU32(c.S2 + 164);
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 164, c.A1); }
										c.A0 = b.ReadU32(c.S0 + 164);
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 164, c.A0); }
										lhs = c.V1;
										rhs = c.V0;
										c.V1 = lhs + rhs;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
										lhs = c.A1;
										rhs = c.A0;
										c.V0 = lhs - rhs;
										if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 5, 4, c.V0, lhs, rhs); }
										if ((int)0 < (int)c.V0) {
											lhs = c.V0;
											rhs = c.V1;
											c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
										} else {
											lhs = c.V0;
											rhs = c.V1;
											c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
											lhs = c.A0;
											rhs = c.A1;
											c.V0 = lhs - rhs;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 4, 5, c.V0, lhs, rhs); }
											lhs = c.V0;
											rhs = c.V1;
											c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
										}
										// With all three axes inside the combined radius, both
										// objects' words at +276, +280 and +284 are scaled by
										// fixedmult with 0x60000|0x487E.
										// Collide_CheckForCollisionBetween then runs on the pair,
										// and afterwards the same six words are scaled by
										// fixedmult with 0x28BE.
										if (c.V0 != 0) {
											c.A0 = 0x60000U;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
											c.A1 = b.ReadU32(c.S2 + 276);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 276, c.A1); }
											prev = c.A0;
											c.A0 = c.A0 | 0x487E;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, unchecked((ushort)18558), c.A0, prev); }
											c.RA = 0x8009287C;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											// fixedmult takes the constant in A0 and the field in
											// A1 and returns V0. Each result is stored after the
											// next field's arguments are loaded, which is
											// order-safe because every result goes to a different
											// word.
											fixedmult(c, m);
											c.A0 = 0x60000U;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
											c.A1 = b.ReadU32(c.S2 + 280);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 280, c.A1); }
											prev = c.A0;
											c.A0 = c.A0 | 0x487E;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, unchecked((ushort)18558), c.A0, prev); }
											b.WriteU32(c.S2 + 276, c.V0);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 276, c.V0); }
											c.RA = 0x80092890;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											fixedmult(c, m);
											c.A0 = 0x60000U;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
											c.A1 = b.ReadU32(c.S2 + 284);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 284, c.A1); }
											prev = c.A0;
											c.A0 = c.A0 | 0x487E;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, unchecked((ushort)18558), c.A0, prev); }
											b.WriteU32(c.S2 + 280, c.V0);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 280, c.V0); }
											c.RA = 0x800928A4;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											fixedmult(c, m);
											c.A0 = 0x60000U;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
											b.WriteU32(c.S2 + 284, c.V0);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 284, c.V0); }
											c.A1 = b.ReadU32(c.S0 + 276);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 276, c.A1); }
											prev = c.A0;
											c.A0 = c.A0 | 0x487E;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, unchecked((ushort)18558), c.A0, prev); }
											c.RA = 0x800928B8;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											fixedmult(c, m);
											c.A0 = 0x60000U;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
											c.A1 = b.ReadU32(c.S0 + 280);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 280, c.A1); }
											prev = c.A0;
											c.A0 = c.A0 | 0x487E;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, unchecked((ushort)18558), c.A0, prev); }
											b.WriteU32(c.S0 + 276, c.V0);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 276, c.V0); }
											c.RA = 0x800928CC;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											fixedmult(c, m);
											c.A0 = 0x60000U;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
											c.A1 = b.ReadU32(c.S0 + 284);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 284, c.A1); }
											prev = c.A0;
											c.A0 = c.A0 | 0x487E;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, unchecked((ushort)18558), c.A0, prev); }
											b.WriteU32(c.S0 + 280, c.V0);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 280, c.V0); }
											c.RA = 0x800928E0;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											fixedmult(c, m);
											c.A0 = c.S2;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0); }
											c.A1 = c.S0;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1); }
											b.WriteU32(c.S0 + 284, c.V0);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 284, c.V0); }
											c.RA = 0x800928F0;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											// Collide_CheckForCollisionBetween gets this object in
											// A0 and the earlier entry in A1, with the words at
											// +276..+284 of both already scaled.
											Collide_CheckForCollisionBetween__FP13BO_tNewtonObjT0(c, m);
											c.A1 = b.ReadU32(c.S2 + 276);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 276, c.A1); }
											c.A0 = 0x28BE;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
											c.RA = 0x800928FC;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											fixedmult(c, m);
											c.A1 = b.ReadU32(c.S2 + 280);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 280, c.A1); }
											c.A0 = 0x28BE;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
											b.WriteU32(c.S2 + 276, c.V0);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 276, c.V0); }
											c.RA = 0x8009290C;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											fixedmult(c, m);
											c.A1 = b.ReadU32(c.S2 + 284);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 284, c.A1); }
											c.A0 = 0x28BE;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
											b.WriteU32(c.S2 + 280, c.V0);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 280, c.V0); }
											c.RA = 0x8009291C;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											fixedmult(c, m);
											b.WriteU32(c.S2 + 284, c.V0);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 284, c.V0); }
											c.A1 = b.ReadU32(c.S0 + 276);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 276, c.A1); }
											c.A0 = 0x28BE;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
											c.RA = 0x8009292C;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											fixedmult(c, m);
											c.A1 = b.ReadU32(c.S0 + 280);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 280, c.A1); }
											c.A0 = 0x28BE;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
											b.WriteU32(c.S0 + 276, c.V0);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 276, c.V0); }
											c.RA = 0x8009293C;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											fixedmult(c, m);
											c.A1 = b.ReadU32(c.S0 + 284);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 284, c.A1); }
											c.A0 = 0x28BE;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
											b.WriteU32(c.S0 + 280, c.V0);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 280, c.V0); }
											c.RA = 0x8009294C;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											fixedmult(c, m);
											c.A0 = c.S2;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0); }
											b.WriteU32(c.S0 + 284, c.V0);
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 284, c.V0); }
											c.RA = 0x80092958;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											// Collide_LimitAngularVel runs on each object of the
											// pair after the second scaling.
											Collide_LimitAngularVel__FP13BO_tNewtonObj(c, m);
											c.A0 = c.S0;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
											c.RA = 0x80092960;
											if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
											Collide_LimitAngularVel__FP13BO_tNewtonObj(c, m);
										}
									}
								}
								// The count is reread from GP+748 every pass, so changes made to
								// it by the callees above change how many entries are visited.
								c.V0 = b.ReadU32(c.GP + 748);
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GP + 748, c.V0); }
								prev = c.S1;
								c.S1 = c.S1 + 1;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, prev); }
								lhs = c.S1;
								rhs = c.V0;
								c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs); }
								if (c.V0 == 0) {
									break;
								}
								prev = c.S3;
								c.S3 = c.S3 + 4;
								if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, unchecked((short)4), c.S3, prev); }
							}
							prev = c.S3;
							c.S3 = c.S3 + 4;
							if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, unchecked((short)4), c.S3, prev); }
						}
						// The count at GP+748 is incremented whether or not any entries were
						// visited, so the object just stored is included for the next caller.
						c.V0 = b.ReadU32(c.GP + 748);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GP + 748, c.V0); }
						prev = c.V0;
						c.V0 = c.V0 + 1;
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev); }
						b.WriteU32(c.GP + 748, c.V0);
						if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GP + 748, c.V0); }
					}
				}
			}
			// Restores RA and S7..S0 from the offsets used in the prologue. Every path reaches
			// this point, as the method has no early return.
			c.RA = b.ReadU32(c.SP + 168);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 168, c.RA); }
			c.S7 = b.ReadU32(c.SP + 164);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 164, c.S7); }
			c.S6 = b.ReadU32(c.SP + 160);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 160, c.S6); }
			c.S5 = b.ReadU32(c.SP + 156);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 156, c.S5); }
			c.S4 = b.ReadU32(c.SP + 152);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 152, c.S4); }
			c.S3 = b.ReadU32(c.SP + 148);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 148, c.S3); }
			c.S2 = b.ReadU32(c.SP + 144);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 144, c.S2); }
			c.S1 = b.ReadU32(c.SP + 140);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 140, c.S1); }
			c.S0 = b.ReadU32(c.SP + 136);
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 136, c.S0); }
			// Releases the 176-byte frame so SP matches its value on entry.
			addr = c.SP;
			c.SP = c.SP + 176;
			if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)176), c.SP, addr); }
		}
	}
}
