using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void HighExecute__19AIHigh_BTC_HumanCop_Orig(CpuContext c, IMemory m) {
		var b = (PSMemory)m;
		uint initial_sp = c.SP;
		c.SP -= 48u;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Addi(29, 29, -48, c.SP, initial_sp);
		}
		b.WriteU32(c.SP + 32u, c.S0);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Sw(16, c.SP+32u, c.S0);
		}
		c.S0 = c.A0;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Move(16, 4, c.S0);
		}
		b.WriteU32(c.SP + 40u, c.RA);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Sw(31, c.SP+40u, c.RA);
		}
		b.WriteU32(c.SP + 36u, c.S1);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Sw(17, c.SP+36u, c.S1);
		}
		c.V0 = b.ReadU32(c.S0 + 28u);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(2, c.S0+28u, c.V0);
		}
		// V0 is set to 1 on both paths because 1 is the value compared against the word at S0+96.
		// ClearTrafficToPurgatory runs only when the word at S0+28 is zero and the word at S0+96
		// equals 1.
		if (c.V0 != 0u) {
			c.V0 = 0x00000001u;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Const(2, c.V0);
			}
		} else {
			c.V0 = 0x00000001u;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Const(2, c.V0);
			}
			c.V1 = b.ReadU32(c.S0 + 96u);
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lw(3, c.S0+96u, c.V1);
			}
			if (c.V1 == c.V0) {
				// RA is loaded with the return address before each call, as a jump-and-link would,
				// so the callee sees the same RA value.
				c.RA = 0x8005e8d8u;
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Const(31, c.RA);
				}
				ClearTrafficToPurgatory__19AIHigh_BTC_HumanCop(c, m);
			}
		}
		// The word at S0+88 is used as a pointer. When it is non-zero and S0+96 is not 1, the word
		// at (*ptr)+1364 is copied into (*S0)+1360. When it is zero, nothing is copied.
		c.A0 = b.ReadU32(c.S0 + 88u);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(4, c.S0+88u, c.A0);
		}
		if (c.A0 == 0u) {
			c.V0 = 0x00000001u;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Const(2, c.V0);
			}
		} else {
			c.V0 = 0x00000001u;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Const(2, c.V0);
			}
			c.V1 = b.ReadU32(c.S0 + 96u);
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lw(3, c.S0+96u, c.V1);
			}
			if (c.V1 != c.V0) {
				c.V0 = b.ReadU32(c.A0);
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
				}
				c.V1 = b.ReadU32(c.S0);
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Lw(3, c.S0, c.V1);
				}
				c.V0 = b.ReadU32(c.V0 + 1364u);
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Lw(2, c.V0+1364u, c.V0);
				}
				b.WriteU32(c.V1 + 1360u, c.V0);
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Sw(2, c.V1+1360u, c.V0);
				}
			}
		}
		// The five calls below run on every pass in this fixed order, each with A0 = S0.
		c.A0 = c.S0;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Move(4, 16, c.A0);
		}
		c.RA = 0x8005e914u;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Const(31, c.RA);
		}
		SetDesiredSpeed__19AIHigh_BTC_HumanCop(c, m);
		c.A0 = c.S0;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Move(4, 16, c.A0);
		}
		c.RA = 0x8005e91cu;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Const(31, c.RA);
		}
		CheckConditionWithCop0__19AIHigh_BTC_HumanCop(c, m);
		c.A0 = c.S0;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Move(4, 16, c.A0);
		}
		c.RA = 0x8005e924u;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Const(31, c.RA);
		}
		UpdateFreezeModeAndPullOverMode__19AIHigh_BTC_HumanCop(c, m);
		c.A0 = c.S0;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Move(4, 16, c.A0);
		}
		c.RA = 0x8005e92cu;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Const(31, c.RA);
		}
		UpdateAndCheckTimeLeft__19AIHigh_BTC_HumanCop(c, m);
		c.A0 = c.S0;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Move(4, 16, c.A0);
		}
		c.RA = 0x8005e934u;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Const(31, c.RA);
		}
		CheckForNewTarget__14AIHigh_BTC_Cop(c, m);
		// S0+88 is read again here instead of reusing the earlier A0, so any value written by the
		// calls above is picked up. GetCheckChasePosition gets A1 = SP+16, which is a scratch area
		// inside this frame just below the saved S0 at SP+32.
		c.V0 = b.ReadU32(c.S0 + 88u);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(2, c.S0+88u, c.V0);
		}
		if (c.V0 == 0u) {
			c.A0 = c.S0;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Move(4, 16, c.A0);
			}
		} else {
			c.A0 = c.S0;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Move(4, 16, c.A0);
			}
			uint chase_sp = c.SP;
			c.A1 = c.SP + 16u;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, chase_sp);
			}
			c.RA = 0x8005e94cu;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Const(31, c.RA);
			}
			GetCheckChasePosition__14AIHigh_BTC_CopP8coorddef(c, m);
		}
		c.V1 = 0x80140000u;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lui(3, c.V1);
		}
		// The request handling below runs only when the word at 0x80140000-10164 equals 2.
		c.V1 = b.ReadU32(c.V1 - 10164u);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(3, c.V1-10164u, c.V1);
		}
		c.V0 = 0x00000002u;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Const(2, c.V0);
		}
		if (c.V1 != c.V0) {
			c.V0 = 0x80120000u;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lui(2, c.V0);
			}
		} else {
			c.V0 = 0x80120000u;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lui(2, c.V0);
			}
			uint frame_base = c.V0;
			// S1 stays pointed at 0x80120000-3228 for the rest of the block. The word at S1+4 is
			// the current count, and the word at GP+20 holds the count stored at the last handled
			// request.
			c.S1 = c.V0 - 3228u;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Addi(17, 2, -3228, c.S1, frame_base);
			}
			c.V0 = b.ReadU32(c.S1 + 4u);
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lw(2, c.S1+4u, c.V0);
			}
			c.V1 = b.ReadU32(c.GP + 20u);
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lw(3, c.GP+20u, c.V1);
			}
			uint now = c.V0;
			uint last_request = c.V1;
			c.V0 = now - last_request;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, now, last_request);
			}
			uint elapsed = c.V0;
			// This is a signed compare, so the block waits until at least 641 counts have passed.
			// For example, now=1000 and last=300 gives 700, which is not below 641, so pending
			// requests are handled.
			c.V0 = (uint)((int)c.V0 < 641 ? 1 : 0);
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Slti(2, 2, 641, c.V0, elapsed);
			}
			if (c.V0 == 0u) {
				c.V0 = b.ReadU32(c.S0);
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Lw(2, c.S0, c.V0);
				}
				// The request code is the byte at (*S0)+1099. Code 4 calls RequestWingman. Code 5
				// calls RequestBlockader with A1=0, and code 6 calls it with A1=1. Each handled
				// request clears the byte and copies S1+4 into GP+20, which restarts the 641-count
				// wait.
				c.V1 = b.ReadU8(c.V0 + 1099u);
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Invalidate(3);
				}
				c.V0 = 0x00000004u;
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Const(2, c.V0);
				}
				if (c.V1 == c.V0) {
					c.A0 = c.S0;
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Move(4, 16, c.A0);
					}
					c.RA = 0x8005e9a0u;
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Const(31, c.RA);
					}
					RequestWingman__19AIHigh_BTC_HumanCop(c, m);
					c.V0 = b.ReadU32(c.S0);
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Lw(2, c.S0, c.V0);
					}
					b.WriteU8(c.V0 + 1099u, 0);
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.InvalidateMem(c.V0 + 1099u, 0u);
					}
					c.V0 = b.ReadU32(c.S1 + 4u);
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Lw(2, c.S1+4u, c.V0);
					}
					b.WriteU32(c.GP + 20u, c.V0);
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Sw(2, c.GP+20u, c.V0);
					}
				}
				// The byte is read again after each check. Once a code has been handled it is 0,
				// so the later checks for 5 and 6 fail and at most one request is served per pass.
				c.V0 = b.ReadU32(c.S0);
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Lw(2, c.S0, c.V0);
				}
				c.V1 = b.ReadU8(c.V0 + 1099u);
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Invalidate(3);
				}
				c.V0 = 0x00000005u;
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Const(2, c.V0);
				}
				if (c.V1 != c.V0) {
					c.A0 = c.S0;
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Move(4, 16, c.A0);
					}
				} else {
					c.A0 = c.S0;
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Move(4, 16, c.A0);
					}
					c.A1 = 0u;
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Move(5, 0, c.A1);
					}
					c.RA = 0x8005e9d8u;
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Const(31, c.RA);
					}
					RequestBlockader__19AIHigh_BTC_HumanCopi(c, m);
					c.V0 = b.ReadU32(c.S0);
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Lw(2, c.S0, c.V0);
					}
					b.WriteU8(c.V0 + 1099u, 0);
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.InvalidateMem(c.V0 + 1099u, 0u);
					}
					c.V0 = b.ReadU32(c.S1 + 4u);
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Lw(2, c.S1+4u, c.V0);
					}
					b.WriteU32(c.GP + 20u, c.V0);
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Sw(2, c.GP+20u, c.V0);
					}
				}
				c.V0 = b.ReadU32(c.S0);
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Lw(2, c.S0, c.V0);
				}
				c.V1 = b.ReadU8(c.V0 + 1099u);
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Invalidate(3);
				}
				c.V0 = 0x00000006u;
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Const(2, c.V0);
				}
				if (c.V1 != c.V0) {
					c.A0 = c.S0;
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Move(4, 16, c.A0);
					}
				} else {
					c.A0 = c.S0;
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Move(4, 16, c.A0);
					}
					c.A1 = 0x00000001u;
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Const(5, c.A1);
					}
					c.RA = 0x8005ea10u;
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Const(31, c.RA);
					}
					RequestBlockader__19AIHigh_BTC_HumanCopi(c, m);
					c.V0 = b.ReadU32(c.S0);
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Lw(2, c.S0, c.V0);
					}
					b.WriteU8(c.V0 + 1099u, 0);
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.InvalidateMem(c.V0 + 1099u, 0u);
					}
					c.V0 = b.ReadU32(c.S1 + 4u);
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Lw(2, c.S1+4u, c.V0);
					}
					b.WriteU32(c.GP + 20u, c.V0);
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.Sw(2, c.GP+20u, c.V0);
					}
				}
			} else {
				// Inside the wait window, a pending 4, 5 or 6 is dropped instead of queued. The
				// unsigned subtract maps these codes to 0..2. For example, 6-4=2 is below 3 and
				// gets cleared, while 3-4 wraps to 0xFFFFFFFF and is kept.
				c.V1 = b.ReadU32(c.S0);
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Lw(3, c.S0, c.V1);
				}
				c.V0 = b.ReadU8(c.V1 + 1099u);
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Invalidate(2);
				}
				uint request = c.V0;
				c.V0 = c.V0 - 4u;
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Addi(2, 2, -4, c.V0, request);
				}
				uint request_offset = c.V0;
				c.V0 = (uint)(c.V0 < 3u ? 1 : 0);
				if (Pgxp.Pgxp.CpuTracking) {
					Pgxp.PgxpCpu.Sltiu(2, 2, 3, c.V0, request_offset);
				}
				if (c.V0 != 0u) {
					b.WriteU8(c.V1 + 1099u, 0);
					if (Pgxp.Pgxp.CpuTracking) {
						Pgxp.PgxpCpu.InvalidateMem(c.V1 + 1099u, 0u);
					}
				}
			}
		}
		// The state step runs last on every pass, with A0 set to the word at S0+4 rather than to
		// S0 itself.
		c.A0 = b.ReadU32(c.S0 + 4u);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(4, c.S0+4u, c.A0);
		}
		c.RA = 0x8005ea60u;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Const(31, c.RA);
		}
		StateExecute__12AIState_Base(c, m);
		// Restores RA, S1 and S0 from the slots written at entry and releases the 48 bytes.
		c.RA = b.ReadU32(c.SP + 40u);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(31, c.SP+40u, c.RA);
		}
		c.S1 = b.ReadU32(c.SP + 36u);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(17, c.SP+36u, c.S1);
		}
		c.S0 = b.ReadU32(c.SP + 32u);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(16, c.SP+32u, c.S0);
		}
		uint restore_sp = c.SP;
		c.SP += 48u;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Addi(29, 29, 48, c.SP, restore_sp);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[RecompOne.Runtime.Modding.HookSlot(135)]
	public static void HudOn__19AIHigh_BTC_HumanCopP15AIHigh_BTC_PerpiP8Car_tObj(CpuContext c, IMemory m) {
		// A delegate in slot 135 replaces the whole body: it gets the same context and memory, and
		// HudOn__19AIHigh_BTC_HumanCopP15AIHigh_BTC_PerpiP8Car_tObj_Orig is then skipped. With an
		// empty slot, that method runs.
		var hook = __HookSlots[135];
		if (hook != null) {
			hook(c, m);
			return;
		}
		HudOn__19AIHigh_BTC_HumanCopP15AIHigh_BTC_PerpiP8Car_tObj_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void HudOn__19AIHigh_BTC_HumanCopP15AIHigh_BTC_PerpiP8Car_tObj_Orig(CpuContext c, IMemory m) {
		// On entry A0 is the object, A1 and A3 are pointers, and A2 is a flag. Only RA is saved,
		// in a 24-byte frame.
		var b = (PSMemory)m;
		uint initial_sp = c.SP;
		c.SP -= 24u;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, initial_sp);
		}
		b.WriteU32(c.SP + 16u, c.RA);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Sw(31, c.SP+16u, c.RA);
		}
		// If bit value 2 of the word at A3+608 is set, A3 is replaced by the word at
		// 0x80110000+3340 before the halfword at +596 is read from it.
		c.V0 = b.ReadU32(c.A3 + 608u);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(2, c.A3+608u, c.V0);
		}
		uint flags = c.V0;
		c.V0 = c.V0 & 0x00000002u;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Andi(2, 2, 2, c.V0, flags);
		}
		if (c.V0 == 0u) {
			c.V0 = 0x80110000u;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lui(2, c.V0);
			}
		} else {
			c.V0 = 0x80110000u;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lui(2, c.V0);
			}
			c.A3 = b.ReadU32(c.V0 + 3340u);
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lw(7, c.V0+3340u, c.A3);
			}
		}
		// The overlay is skipped only when the word at A0+28 is non-zero and A2 is zero. In every
		// other case Hud_BustedOverlayOn is called.
		c.V0 = b.ReadU32(c.A0 + 28u);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(2, c.A0+28u, c.V0);
		}
		bool showOverlay = true;
		if (c.V0 == 0u) {
			c.V0 = 0x80120000u;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lui(2, c.V0);
			}
		} else {
			c.V0 = 0x80120000u;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lui(2, c.V0);
			}
			if (c.A2 == 0u) {
				showOverlay = false;
			}
		}
		if (showOverlay) {
			uint busted = c.A2;
			// A2 becomes its logical inverse: 0 turns into 1, and any non-zero value turns into 0.
			c.A2 = (uint)(c.A2 < 1u ? 1 : 0);
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sltiu(6, 6, 1, c.A2, busted);
			}
			c.V1 = b.ReadU32(c.A1);
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lw(3, c.A1, c.V1);
			}
			// 0x80120000-3224 is the same word as S1+4 in HighExecute, so A0 becomes that count
			// minus the word at A0+116. For example, 900-500 gives 400.
			c.V0 = b.ReadU32(c.V0 - 3224u);
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lw(2, c.V0-3224u, c.V0);
			}
			c.A0 = b.ReadU32(c.A0 + 116u);
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lw(4, c.A0+116u, c.A0);
			}
			// The halfword is sign-extended, so 0xFFFF arrives as 0xFFFFFFFF (-1).
			c.A3 = (uint)(short)b.ReadU16(c.A3 + 596u);
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lh(7, c.A3+596u, c.A3);
			}
			// A1 becomes the word at (*A1)+648 plus 92, which is passed on as a pointer.
			c.A1 = b.ReadU32(c.V1 + 648u);
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Lw(5, c.V1+648u, c.A1);
			}
			uint now = c.V0;
			uint start = c.A0;
			c.A0 = now - start;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Sub(4, 2, 4, c.A0, now, start);
			}
			uint name_base = c.A1;
			c.A1 = c.A1 + 0x0000005cu;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Addi(5, 5, 92, c.A1, name_base);
			}
			c.RA = 0x8005ead0u;
			if (Pgxp.Pgxp.CpuTracking) {
				Pgxp.PgxpCpu.Const(31, c.RA);
			}
			Hud_BustedOverlayOn__FiPcbs(c, m);
		}
		// Reloads RA and releases the 24-byte frame on both the overlay path and the skipped path.
		c.RA = b.ReadU32(c.SP + 16u);
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Lw(31, c.SP+16u, c.RA);
		}
		uint restore_sp = c.SP;
		c.SP += 24u;
		if (Pgxp.Pgxp.CpuTracking) {
			Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, restore_sp);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[RecompOne.Runtime.Modding.HookSlot(136)]
	public static void __18AIHigh_BTC_WingmanP8Car_tObji(CpuContext c, IMemory m) {
		// Slot 136 works the same way: a non-null delegate runs instead of
		// __18AIHigh_BTC_WingmanP8Car_tObji_Orig, and an empty slot falls through to it.
		var hook = __HookSlots[136];
		if (hook != null) {
			hook(c, m);
			return;
		}
		__18AIHigh_BTC_WingmanP8Car_tObji_Orig(c, m);
	}
}
