/*
 * Sets up and starts the music driver state kept in a block whose address is read from the word at
 * GP+472. AudioMus_InitGlobals__Fv_Orig clears general fields and sets the stream handle at +112
 * to -1. AudioMus_InitDriverGlobals__Fv_Orig clears the driver fields and sets the +124 flag to 1.
 * AudioMus_DriverStartUp__Fii_Orig runs that driver init while +124 is 0, creates a sound stream
 * while +112 is negative and +108 is nonzero, copies the handle to a fixed global word, and
 * registers a system task once, guarded by +120. Each public wrapper runs an installed hook from
 * __HookSlots instead of its _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
	public static unsafe partial class nfs4_nfs4
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AudioMus_InitGlobals__Fv_Orig(CpuContext c, IMemory m)
		{
			PSMemory rdram = (PSMemory)m;
			c.V0 = rdram.ReadU32(c.GP + 472U);
			// Every load and store below is followed by a matching Pgxp record when CpuTracking is
			// on, so the tracker's view of registers and memory keeps pace with the real values.
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 472U, c.V0); }
			// 0xFFFFFFFF is -1 as a signed word. DriverStartUp only tries to create a stream while
			// +112 is negative, so storing it here re-arms stream creation.
			c.V1 = 4294967295U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
			rdram.WriteU32(c.V0 + 136U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 136U, 0U); }
			// With +108 at zero, DriverStartUp skips stream creation even while the handle at +112
			// is -1.
			rdram.WriteU32(c.V0 + 108U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 108U, 0U); }
			rdram.WriteU32(c.V0 + 112U, c.V1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 112U, c.V1); }
			// Clearing +120 lets the next DriverStartUp call addsystemtask again.
			rdram.WriteU32(c.V0 + 120U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 120U, 0U); }
			// Clearing +124 makes the next DriverStartUp rerun AudioMus_InitDriverGlobals__Fv
			// before it uses the block.
			rdram.WriteU32(c.V0 + 124U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 124U, 0U); }
			rdram.WriteU32(c.V0 + 4U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 4U, 0U); }
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(554)]
		public static void AudioMus_InitDriverGlobals__Fv(CpuContext c, IMemory m)
		{
			// A non-null hook fully replaces the _Orig body, and it returns without calling that
			// body.
			var __hook = __HookSlots[554];
			if (__hook != null)
			{
				__hook(c, m);
				return;
			}
			AudioMus_InitDriverGlobals__Fv_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AudioMus_InitDriverGlobals__Fv_Orig(CpuContext c, IMemory m)
		{
			PSMemory rdram = (PSMemory)m;
			c.V0 = rdram.ReadU32(c.GP + 472U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 472U, c.V0); }
			c.V1 = 4294967295U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
			rdram.WriteU32(c.V0 + 12U, c.V1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 12U, c.V1); }
			// V1 points at the sub-block at +276. So V1+24 below is +300, and V1+4, +8, +12 and
			// +20 are +280, +284, +288 and +296.
			c.V1 = c.V0 + 276U;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)((ushort)(276))), c.V1, c.V0); }
			rdram.WriteU32(c.V0 + 0U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 0U, 0U); }
			rdram.WriteU32(c.V0 + 32U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 32U, 0U); }
			rdram.WriteU32(c.V0 + 8U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 8U, 0U); }
			rdram.WriteU32(c.V0 + 16U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 16U, 0U); }
			rdram.WriteU32(c.V0 + 24U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 24U, 0U); }
			rdram.WriteU32(c.V0 + 40U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 40U, 0U); }
			rdram.WriteU32(c.V0 + 20U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 20U, 0U); }
			rdram.WriteU32(c.V0 + 28U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 28U, 0U); }
			rdram.WriteU32(c.V0 + 128U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 128U, 0U); }
			rdram.WriteU32(c.V0 + 272U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 272U, 0U); }
			rdram.WriteU32(c.V1 + 24U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 24U, 0U); }
			rdram.WriteU32(c.V0 + 276U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 276U, 0U); }
			rdram.WriteU32(c.V1 + 4U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 4U, 0U); }
			rdram.WriteU32(c.V1 + 8U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 8U, 0U); }
			rdram.WriteU32(c.V1 + 12U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 12U, 0U); }
			rdram.WriteU32(c.V1 + 20U, 0U);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 20U, 0U); }
			c.V1 = 1U;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
			// Writing 1 to +124 marks the driver fields as set up. DriverStartUp tests this word
			// before calling this method.
			rdram.WriteU32(c.V0 + 124U, c.V1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 124U, c.V1); }
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(555)]
		public static void AudioMus_DriverStartUp__Fii(CpuContext c, IMemory m)
		{
			var __hook = __HookSlots[555];
			if (__hook != null)
			{
				__hook(c, m);
				return;
			}
			AudioMus_DriverStartUp__Fii_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AudioMus_DriverStartUp__Fii_Orig(CpuContext c, IMemory m)
		{
			PSMemory rdram = (PSMemory)m;
			c.V0 = rdram.ReadU32(c.GP + 472U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 472U, c.V0); }
			uint cse_addr_1 = (uint)(c.SP);
			// Opens an 88-byte frame. RA goes to +84, S2 to +80, S1 to +76 and S0 to +72, and the
			// shared epilogue restores them. S2 and S0 then hold the first and second arguments
			// across the calls.
			c.SP = c.SP - 88U;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)((ushort)(-88))), c.SP, cse_addr_1); }
			rdram.WriteU32(c.SP + 80U, c.S2);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 80U, c.S2); }
			c.S2 = c.A0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
			rdram.WriteU32(c.SP + 72U, c.S0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 72U, c.S0); }
			c.S0 = c.A1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
			rdram.WriteU32(c.SP + 84U, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 84U, c.RA); }
			uint addLhs;
			uint addRhs;
			uint sraSrc;
			uint biasSrc;
			uint shiftSrc;
			uint argBase;
			uint sumLhs;
			uint sumRhs;
			uint limitsBase;
			uint playBase;
			uint taskBase;
			// When the block pointer is null, all work is skipped. S1 is still saved so the common
			// epilogue restores the same value.
			if (c.V0 == 0x0U) {
				rdram.WriteU32(c.SP + 76U, c.S1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 76U, c.S1); }
			} else {
				rdram.WriteU32(c.SP + 76U, c.S1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 76U, c.S1); }
				c.V0 = rdram.ReadU32(c.V0 + 124U);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 124U, c.V0); }
				if (c.V0 == 0x0U) {
					c.RA = 2147988644U;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
					AudioMus_InitDriverGlobals__Fv(c, m);
				}
				c.A0 = rdram.ReadU32(c.GP + 472U);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 472U, c.A0); }
				addLhs = c.S2;
				addRhs = c.S0;
				// The sum of both arguments is shifted right by 5 (arithmetic) and stored at +132
				// in both branches. For example, 4096 + 2048 = 6144 gives 192.
				c.V0 = addLhs + addRhs;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 16, c.V0, addLhs, addRhs); }
				c.V1 = rdram.ReadU32(c.A0 + 112U);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 112U, c.V1); }
				sraSrc = c.V0;
				c.V0 = (uint)((int)c.V0 >> 5);
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 5, c.V0, sraSrc); }
				if ((int)c.V1 >= 0) {
					rdram.WriteU32(c.A0 + 132U, c.V0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 132U, c.V0); }
				} else {
					rdram.WriteU32(c.A0 + 132U, c.V0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 132U, c.V0); }
					c.V0 = rdram.ReadU32(c.A0 + 108U);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 108U, c.V0); }
					// Stream creation needs the handle at +112 to be negative and the +108 word to
					// be nonzero.
					if (c.V0 != 0x0U) {
						if ((int)c.S2 >= 0) {
							c.S1 = c.S2;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 18, c.S1); }
						} else {
							c.S1 = c.S2;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 18, c.S1); }
							biasSrc = c.S2;
							// Adding 1023 to a negative value before the >>10 makes this a
							// division by 1024 that rounds toward zero. For example, -5000 becomes
							// -3977, and -3977>>10 is -4; without the bias the result would be -5.
							// For 5000 the result is 4.
							c.S1 = c.S2 + 1023U;
							if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 18, unchecked((short)((ushort)(1023))), c.S1, biasSrc); }
						}
						c.A0 = 1U;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
						shiftSrc = c.S1;
						c.S1 = (uint)((int)c.S1 >> 10);
						if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, 10, c.S1, shiftSrc); }
						c.A1 = c.S1;
						if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
						c.RA = 2147988712U;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
						// SNDSTRM_overhead(1, S1) returns a value in V0. It is added to the first
						// argument, and S2 keeps the total for the stream call.
						SNDSTRM_overhead(c, m);
						argBase = c.SP;
						c.A0 = c.SP + 24U;
						if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)((ushort)(24))), c.A0, argBase); }
						sumLhs = c.S2;
						sumRhs = c.V0;
						c.S2 = sumLhs + sumRhs;
						if (Pgxp.CpuTracking) { PgxpCpu.Add(18, 18, 2, c.S2, sumLhs, sumRhs); }
						c.RA = 2147988724U;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
						// SNDgetlimits fills a structure at SP+24. The second argument is then
						// stored into its word at SP+40 (offset 16), and SNDsetlimits is handed
						// that same structure.
						SNDgetlimits(c, m);
						limitsBase = c.SP;
						c.A0 = c.SP + 24U;
						if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)((ushort)(24))), c.A0, limitsBase); }
						rdram.WriteU32(c.SP + 40U, c.S0);
						if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40U, c.S0); }
						c.RA = 2147988736U;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
						SNDsetlimits(c, m);
						playBase = c.SP;
						c.S0 = c.SP + 48U;
						if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, unchecked((short)((ushort)(48))), c.S0, playBase); }
						c.A0 = c.S0;
						if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
						c.RA = 2147988748U;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
						// SNDplaysetdef fills a structure at SP+48. Its byte at offset 8 (SP+56)
						// is cleared before the structure is passed on.
						SNDplaysetdef(c, m);
						c.A0 = c.S0;
						if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
						c.V0 = rdram.ReadU32(c.GP + 472U);
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 472U, c.V0); }
						c.A1 = 1U;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
						rdram.WriteU8(c.SP + 56U, (byte)0);
						if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 56U, 0U); }
						// SP+16 is the fifth-argument slot. SNDSTRM_create therefore receives the
						// SP+48 structure, 1, S1 (the first argument divided by 1024), the +108
						// word and the adjusted total from S2.
						rdram.WriteU32(c.SP + 16U, c.S2);
						if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 16U, c.S2); }
						c.A3 = rdram.ReadU32(c.V0 + 108U);
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0 + 108U, c.A3); }
						c.A2 = c.S1;
						if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
						c.RA = 2147988780U;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
						SNDSTRM_create(c, m);
						c.V1 = rdram.ReadU32(c.GP + 472U);
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 472U, c.V1); }
						// The result is stored at +112 in both branches. A negative result leaves
						// the handle negative, so the next DriverStartUp tries to create the
						// stream again.
						if ((int)c.V0 < 0) {
							rdram.WriteU32(c.V1 + 112U, c.V0);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 112U, c.V0); }
						} else {
							rdram.WriteU32(c.V1 + 112U, c.V0);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 112U, c.V0); }
							c.A0 = c.V0;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
							c.A1 = 0U;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
							c.RA = 2147988804U;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
							// Only when the handle is non-negative: func_800EA68C(handle, 0) runs
							// first, and then SNDSTRM_setpriority(handle, 255, 5) runs with the
							// handle reloaded from +112.
							func_800EA68C(c, m);
							c.V0 = rdram.ReadU32(c.GP + 472U);
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 472U, c.V0); }
							c.A1 = 255U;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
							c.A0 = rdram.ReadU32(c.V0 + 112U);
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 112U, c.A0); }
							c.A2 = 5U;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
							c.RA = 2147988824U;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
							SNDSTRM_setpriority(c, m);
						}
					}
				}
				// The block pointer is read from GP+472 again because the calls above may have
				// used V0.
				c.V0 = rdram.ReadU32(c.GP + 472U);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 472U, c.V0); }
				c.V1 = rdram.ReadU32(c.V0 + 112U);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 112U, c.V1); }
				c.V0 = rdram.ReadU32(c.V0 + 120U);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 120U, c.V0); }
				c.At = 2148794368U;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
				// The current handle at +112, valid or negative, is copied to a fixed global word
				// on every call that reaches this point.
				rdram.WriteU32(c.At - 6140U, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At - 6140U, c.V1); }
				// +120 works as a once flag. The task is added only while +120 is 0, and
				// AudioMus_InitGlobals__Fv_Orig clears it again.
				if (c.V0 != 0x0U) {
					c.A0 = 2148007936U;
					if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
				} else {
					c.A0 = 2148007936U;
					if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
					taskBase = c.A0;
					c.A0 = c.A0 - 20916U;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)((ushort)(-20916))), c.A0, taskBase); }
					c.A1 = 25U;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
					c.A2 = 0U;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
					c.RA = 2147988872U;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
					// addsystemtask is called with the computed address, 25 and 0. Afterwards +120
					// is set to 1 so later startups skip this call.
					addsystemtask(c, m);
					c.V1 = rdram.ReadU32(c.GP + 472U);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 472U, c.V1); }
					c.V0 = 1U;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
					rdram.WriteU32(c.V1 + 120U, c.V0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 120U, c.V0); }
				}
			}
			// The epilogue reloads the saved RA, S2, S1 and S0 and releases the 88-byte frame on
			// both the null-pointer path and the normal path.
			c.RA = rdram.ReadU32(c.SP + 84U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 84U, c.RA); }
			c.S2 = rdram.ReadU32(c.SP + 80U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 80U, c.S2); }
			c.S1 = rdram.ReadU32(c.SP + 76U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 76U, c.S1); }
			c.S0 = rdram.ReadU32(c.SP + 72U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 72U, c.S0); }
			cse_addr_1 = (uint)(c.SP);
			c.SP = c.SP + 88U;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)((ushort)(88))), c.SP, cse_addr_1); }
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(556)]
		public static void AudioMus_SysStartUp__FiiPc(CpuContext c, IMemory m)
		{
			var __hook = __HookSlots[556];
			if (__hook != null)
			{
				__hook(c, m);
				return;
			}
			AudioMus_SysStartUp__FiiPc_Orig(c, m);
		}

	}
}
