/*
 * Remaps an input value in A1 to an animation frame, returned in V0, according to a mode byte read
 * from the object whose address is in A0. The second entry point only routes calls for another
 * slot. Each public entry point checks its hook slot and calls the registered action if there is
 * one, otherwise it runs its _Orig body. When CpuTracking is on, every register write is followed
 * by a matching PgxpCpu call, so the tracker follows V0 (2), V1 (3) and A1 (5).
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_front
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(746)]
	public static void CalcAnimFrame__23tScreenControllerConfigi(CpuContext c, IMemory m)
	{
		// An action registered in slot 746 replaces the whole body; the _Orig version runs only
		// when the slot is empty.
		Action<CpuContext, IMemory>? action = __HookSlots[746];
		if (action != null)
		{
			action(c, m);
		}
		else
		{
			CalcAnimFrame__23tScreenControllerConfigi_Orig(c, m);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void CalcAnimFrame__23tScreenControllerConfigi_Orig(CpuContext c, IMemory m)
	{
		PSMemory pSMemory = (PSMemory)m;
		// The byte at A0+372 picks the mode, and V1 is invalidated in the tracker because its
		// value comes from memory.
		c.V1 = pSMemory.ReadU8(c.A0 + 372u);
		if (CpuTracking)
		{
			PgxpCpu.Invalidate(3);
		}
		c.V0 = 2u;
		if (CpuTracking)
		{
			PgxpCpu.Const(2, c.V0);
		}
		// A1 is remapped only when the mode byte equals 2; any other mode returns A1 unchanged
		// through V0.
		if (c.V1 == c.V0)
		{
			// restart marks inputs 0, 20 and 40, and all three map to frame 1.
			bool restart = true;
			if (c.A1 == 0)
			{
				c.V0 = 20u;
				if (CpuTracking)
				{
					PgxpCpu.Const(2, c.V0);
				}
			}
			else
			{
				c.V0 = 20u;
				if (CpuTracking)
				{
					PgxpCpu.Const(2, c.V0);
				}
				if (c.A1 == c.V0)
				{
					c.V0 = 40u;
					if (CpuTracking)
					{
						PgxpCpu.Const(2, c.V0);
					}
				}
				else
				{
					c.V0 = 40u;
					if (CpuTracking)
					{
						PgxpCpu.Const(2, c.V0);
					}
					restart = c.A1 == c.V0;
					uint a = c.A1;
					// Inputs below 11, including negatives because the compare is signed, take the
					// else branch: they are capped at 9 and then raised by 2, so 5 gives 7 and 10
					// gives 11.
					c.V0 = (((int)c.A1 < 11) ? 1u : 0u);
					if (CpuTracking)
					{
						PgxpCpu.Slti(2, 5, 11, c.V0, a);
					}
					if (!restart)
					{
						if (c.V0 == 0)
						{
							uint a3 = c.A1;
							c.V0 = (((int)c.A1 < 10) ? 1u : 0u);
							if (CpuTracking)
							{
								PgxpCpu.Slti(2, 5, 10, c.V0, a3);
							}
							uint @in = c.A1;
							c.V0 = (((int)c.A1 < 20) ? 1u : 0u);
							if (CpuTracking)
							{
								PgxpCpu.Slti(2, 5, 20, c.V0, @in);
							}
							// mirror selects the constant minus A1 path: 22 - A1 for 11..19 (15
							// gives 7) and 56 - A1 for 31 and above (35 gives 21).
							bool mirror = true;
							if (c.V0 != 0)
							{
								c.V0 = 22u;
								if (CpuTracking)
								{
									PgxpCpu.Const(2, c.V0);
								}
							}
							else
							{
								c.V0 = 22u;
								if (CpuTracking)
								{
									PgxpCpu.Const(2, c.V0);
								}
								uint @is = c.A1;
								c.V0 = (((int)c.A1 < 31) ? 1u : 0u);
								if (CpuTracking)
								{
									PgxpCpu.Slti(2, 5, 31, c.V0, @is);
								}
								mirror = c.V0 == 0;
								c.V0 = 56u;
								if (CpuTracking)
								{
									PgxpCpu.Const(2, c.V0);
								}
								// Inputs 21..30 drop by 20, are capped at 9 and are raised by 16,
								// so 25 gives 21 and 30 gives 25.
								if (!mirror)
								{
									uint on = c.A1;
									c.A1 = c.A1 - 20u;
									if (CpuTracking)
									{
										PgxpCpu.Addi(5, 5, -20, c.A1, on);
									}
									uint in2 = c.A1;
									c.V0 = (((int)c.A1 < 10) ? 1u : 0u);
									if (CpuTracking)
									{
										PgxpCpu.Slti(2, 5, 10, c.V0, in2);
									}
									if (c.V0 == 0)
									{
										c.A1 = 9u;
										if (CpuTracking)
										{
											PgxpCpu.Const(5, c.A1);
										}
									}
									uint a6 = c.A1;
									c.A1 = c.A1 + 16u;
									if (CpuTracking)
									{
										PgxpCpu.Addi(5, 5, 16, c.A1, a6);
									}
								}
							}
							if (mirror)
							{
								uint a7 = c.V0;
								uint b = c.A1;
								c.A1 = a7 - b;
								if (CpuTracking)
								{
									PgxpCpu.Sub(5, 2, 5, c.A1, a7, b);
								}
							}
						}
						else
						{
							uint a4 = c.A1;
							c.V0 = (((int)c.A1 < 10) ? 1u : 0u);
							if (CpuTracking)
							{
								PgxpCpu.Slti(2, 5, 10, c.V0, a4);
							}
							if (c.V0 == 0)
							{
								c.A1 = 9u;
								if (CpuTracking)
								{
									PgxpCpu.Const(5, c.A1);
								}
							}
							uint s = c.A1;
							c.A1 = c.A1 + 2u;
							if (CpuTracking)
							{
								PgxpCpu.Addi(5, 5, 2, c.A1, s);
							}
						}
					}
				}
			}
			if (restart)
			{
				c.A1 = 1u;
				if (CpuTracking)
				{
					PgxpCpu.Const(5, c.A1);
				}
			}
		}
		// V0 carries the result back, whether A1 was remapped or left untouched.
		c.V0 = c.A1;
		if (CpuTracking)
		{
			PgxpCpu.Move(2, 5, c.V0);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(747)]
	public static void ActualDrawController__23tScreenControllerConfigiiiii(CpuContext c, IMemory m)
	{
		// Slot 747 dispatches the same way as slot 746, and a registered action replaces the
		// drawing body.
		Action<CpuContext, IMemory>? action = __HookSlots[747];
		if (action != null)
		{
			action(c, m);
		}
		else
		{
			ActualDrawController__23tScreenControllerConfigiiiii_Orig(c, m);
		}
	}
}
