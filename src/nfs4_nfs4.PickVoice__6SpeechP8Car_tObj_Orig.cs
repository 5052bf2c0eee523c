/*
 * Picks a rotating voice index for a car and sets up a mobile speaker from it. Each routine works
 * on MIPS-style registers in CpuContext and on emulated memory through PSMemory, taking arguments
 * in A0 and A1 and returning results in V0. Activate passes the car to GetVoice, which loads a
 * global speech object into A0, moves the car into A1 and calls PickVoice. PickVoice tests flag
 * bits of the car at offset 608, returns one of two per-object counters reduced modulo 6 or 9, and
 * stores that counter back one higher. Activate then fills speaker fields from the index, an
 * 8-byte-entry table and the result of an indirect call. The HookSlot entry points run a delegate
 * from __HookSlots instead of the _Orig body when one is installed.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
	public static partial class nfs4_nfs4
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PickVoice__6SpeechP8Car_tObj_Orig(CpuContext c, IMemory m)
		{
			var p = (PSMemory)m;
			// Each PgxpCpu call repeats the operation for PGXP tracking only while
			// Pgxp.CpuTracking is on; its small integers are MIPS register numbers, such as 2 for
			// V0, 3 for V1 and 4 for A0.
			c.V1 = p.ReadU32((uint)(c.A1+608)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.A1+608,c.V1); }
			var op0 = c.V1;
			// Bit 64 is tested before bit 128, so when both are set only the offset-900 counter
			// moves.
			c.V0 = (uint)(c.V1&64); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,3,64,c.V0,op0); }
			if (c.V0 == 0u)
			{
				c.A2 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
			}
			else
			{
				c.A2 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
				// 0x2AAAAAAB is built from this upper half and the lower half ORed in below; the
				// signed 64-bit product keeps its high word in HI.
				c.V0 = 715784192u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, 715784192); }
				c.V1 = p.ReadU32((uint)(c.A2+900)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.A2+900,c.V1); }
				var op1 = c.V0;
				c.V0 = (uint)(c.V0|43691); if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,43691,c.V0,op1); }
				var op2 = c.V1;
				var op3 = c.V0;
				long tmp0 = (long)(int)op2*(long)(int)op3;
				c.LO = (uint)((tmp0 >> 0) & 0xFFFFFFFF);
				c.HI = (uint)((tmp0 >> 32) & 0xFFFFFFFF); if (Pgxp.CpuTracking) { PgxpCpu.Mult(3,2,c.HI,c.LO,op2,op3,true); }
				var op4 = c.V1;
				// The sign of the counter is subtracted from HI so the quotient rounds toward
				// zero.
				c.V0 = (uint)((int)c.V1 >> 31); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,3,31,c.V0,op4); }
				c.A3 = c.HI; if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(7, c.A3, c.HI); }
				var op5 = c.A3;
				var op6 = c.V0;
				// A0 is now counter/6, e.g. counter 13: 13*0x2AAAAAAB >> 32 = 2.
				c.A0 = (uint)(c.A3-c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sub(4,7,2,c.A0,op5,op6); }
				var op7 = c.A0;
				// 6q is formed as (2q + q) * 2 by shifts and an add instead of a multiply.
				c.V0 = (uint)(c.A0 << 1); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,4,1,c.V0,op7); }
				var op8 = c.V0;
				var op9 = c.A0;
				c.V0 = (uint)(c.V0+c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,4,c.V0,op8,op9); }
				var op10 = c.V0;
				c.V0 = (uint)(c.V0 << 1); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,2,1,c.V0,op10); }
				var op11 = c.V1;
				var op12 = c.V0;
				// The remainder counter - 6q is the returned voice, e.g. 13 - 12 = 1; it lies in
				// 0..5 for a non-negative counter and in -5..0 for a negative one.
				c.A0 = (uint)(c.V1-c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sub(4,3,2,c.A0,op11,op12); }
				var op13 = c.V1;
				c.V1 = (uint)(c.V1+1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,1,c.V1,op13); }
				c.V0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2,4,c.V0); }
				// Storing the counter one higher makes successive calls cycle 0, 1, ..., 5, 0; V0
				// keeps the remainder from before the increment.
				p.WriteU32((uint)(c.A2+900),c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,c.A2+900,c.V1); }
				return;
			}
			var op14 = c.V1;
			c.V0 = (uint)(c.V1&128); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,3,128,c.V0,op14); }
			if (c.V0 == 0u)
			{
				// With neither bit set, the rotation is skipped, V0 ends as 0 and no counter
				// changes.
				c.V0 = 954400768u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, 954400768); }
			}
			else
			{
				// 0x38E38E39 times the counter at offset 896 leaves about 2*counter/9 in HI; the
				// shift right by one below halves that.
				c.V0 = 954400768u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, 954400768); }
				c.V1 = p.ReadU32((uint)(c.A2+896)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.A2+896,c.V1); }
				var op15 = c.V0;
				c.V0 = (uint)(c.V0|36409); if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,36409,c.V0,op15); }
				var op16 = c.V1;
				var op17 = c.V0;
				long tmp1 = (long)(int)op16*(long)(int)op17;
				c.LO = (uint)((tmp1 >> 0) & 0xFFFFFFFF);
				c.HI = (uint)((tmp1 >> 32) & 0xFFFFFFFF); if (Pgxp.CpuTracking) { PgxpCpu.Mult(3,2,c.HI,c.LO,op16,op17,true); }
				var op18 = c.V1;
				c.V0 = (uint)((int)c.V1 >> 31); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,3,31,c.V0,op18); }
				c.A3 = c.HI; if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(7, c.A3, c.HI); }
				var op19 = c.A3;
				c.A0 = (uint)((int)c.A3 >> 1); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4,7,1,c.A0,op19); }
				var op20 = c.A0;
				var op21 = c.V0;
				// Subtracting the sign gives q = counter/9, e.g. counter 20: 20*0x38E38E39 >> 32 =
				// 4, shifted to 2.
				c.A0 = (uint)(c.A0-c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sub(4,4,2,c.A0,op20,op21); }
				var op22 = c.A0;
				// 9q is formed as q*8 + q.
				c.V0 = (uint)(c.A0 << 3); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,4,3,c.V0,op22); }
				var op23 = c.V0;
				var op24 = c.A0;
				c.V0 = (uint)(c.V0+c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,4,c.V0,op23,op24); }
				var op25 = c.V1;
				var op26 = c.V0;
				// The returned remainder counter - 9q gives 20 - 18 = 2, in 0..8 for a
				// non-negative counter.
				c.A0 = (uint)(c.V1-c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sub(4,3,2,c.A0,op25,op26); }
				var op27 = c.V1;
				c.V1 = (uint)(c.V1+1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,1,c.V1,op27); }
				c.V0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2,4,c.V0); }
				// This counter at offset 896 advances independently of the one at offset 900.
				p.WriteU32((uint)(c.A2+896),c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,c.A2+896,c.V1); }
				return;
			}
			c.V0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
		}

		[HookSlot(837)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GetVoice__6SpeechP8Car_tObj(CpuContext c, IMemory m)
		{
			// A non-null delegate in slot 837 replaces the body entirely; the _Orig method is then
			// not called.
			var hs = __HookSlots[837];
			if (hs != null)
			{
				hs(c, m);
				return;
			}
			GetVoice__6SpeechP8Car_tObj_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GetVoice__6SpeechP8Car_tObj_Orig(CpuContext c, IMemory m)
		{
			var p = (PSMemory)m;
			// The car from A0 becomes PickVoice's second argument, and the speech object read from
			// GP+2108 becomes its first.
			c.A1 = (uint)(c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
			c.A0 = p.ReadU32((uint)(c.GP+2108)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,c.GP+2108,c.A0); }
			// The 24-byte frame keeps RA at SP+16, because RA is overwritten with a fixed return
			// address before the call.
			c.SP = (uint)(c.SP-24); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,-24,c.SP,c.SP+24); }
			p.WriteU32((uint)(c.SP+16),(uint)(c.RA)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,c.SP+16,c.RA); }
			c.RA = 2148106496; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,2148106496); }
			PickVoice__6SpeechP8Car_tObj(c, m);
			c.RA = (uint)(p.ReadU32((uint)(c.SP+16))); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,c.SP+16,c.RA); }
			// V0 from PickVoice is left untouched, so it is this method's result.
			c.SP = (uint)(c.SP+24); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,24,c.SP,c.SP-24); }
		}

		[HookSlot(838)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Activate__Q26Speech13MobileSpeakerP8Car_tObj(CpuContext c, IMemory m)
		{
			// A hook in slot 838 runs instead of the activation body.
			var hs = __HookSlots[838];
			if (hs != null)
			{
				hs(c, m);
				return;
			}
			Activate__Q26Speech13MobileSpeakerP8Car_tObj_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Activate__Q26Speech13MobileSpeakerP8Car_tObj_Orig(CpuContext c, IMemory m)
		{
			var p = (PSMemory)m;
			// S0, S1 and RA are saved at SP+16, +20 and +24 and reloaded before return.
			c.SP = (uint)(c.SP-32); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,-32,c.SP,c.SP+32); }
			p.WriteU32((uint)(c.SP+20),(uint)(c.S1)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17,c.SP+20,c.S1); }
			// S1 holds the speaker (A0) and S0 the car (A1) across both calls.
			c.S1 = (uint)(c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
			p.WriteU32((uint)(c.SP+16),(uint)(c.S0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,c.SP+16,c.S0); }
			c.S0 = (uint)(c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
			c.A0 = (uint)(c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
			p.WriteU32((uint)(c.SP+24),(uint)(c.RA)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,c.SP+24,c.RA); }
			// The car pointer is kept at speaker offset 96.
			p.WriteU32((uint)(c.S1+96),(uint)(c.S0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,c.S1+96,c.S0); }
			c.RA = 2148106548; if (Pgxp.CpuTracking) { PgxpCpu.Const(31,2148106548); }
			GetVoice__6SpeechP8Car_tObj(c, m);
			c.A1 = (uint)(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
			var op0 = c.A1;
			// Table entries are 8 bytes, so voice 3 sits 24 bytes past the table base at
			// 2148597760 + 12576.
			c.A0 = (uint)(c.A1 << 3); if (Pgxp.CpuTracking) { PgxpCpu.Sll(4,5,3,c.A0,op0); }
			c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, 2148597760); }
			var op1 = c.V0;
			c.V0 = (uint)(c.V0+12576); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,2,12576,c.V0,op1); }
			// The voice index is stored at offset 92 before the flag test; the bit-64 path
			// overwrites it.
			p.WriteU32((uint)(c.S1+92),(uint)(c.A1)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5,c.S1+92,c.A1); }
			c.V1 = p.ReadU32((uint)(c.S0+608)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.S0+608,c.V1); }
			var op2 = c.V1;
			c.V1 = (uint)(c.V1&64); if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,3,64,c.V1,op2); }
			// Without bit 64, offset 80 receives the first word of the voice's table entry.
			if (c.V1 == 0)
			{
				var op3 = c.A0;
				var op4 = c.V0;
				c.V0 = (uint)(c.A0+c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Add(2,4,2,c.V0,op3,op4); }
				c.V0 = p.ReadU32((uint)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0,c.V0); }
			}
			else
			{
				var op5 = c.A0;
				var op6 = c.V0;
				c.V0 = (uint)(c.A0+c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Add(2,4,2,c.V0,op5,op6); }
				var op7 = c.A1;
				// With bit 64 the stored index is raised by 9, e.g. voice 4 becomes 13, and offset
				// 80 gets the fixed 8; the table address computed above is not read.
				c.V0 = (uint)(c.A1+9); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2,5,9,c.V0,op7); }
				p.WriteU32((uint)(c.S1+92),(uint)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.S1+92,c.V0); }
				c.V0 = 8; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,8); }
			}
			p.WriteU32((uint)(c.S1+80),(uint)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.S1+80,c.V0); }
			// The pointer at speaker offset 76 supplies a signed 16-bit adjustment at +240, which
			// is added to the speaker to form A0, and a function address at +244 that
			// Dispatcher.Call runs.
			c.V0 = p.ReadU32((uint)(c.S1+76)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.S1+76,c.V0); }
			c.A0 = (uint)((short)p.ReadU16((uint)(c.V0+240))); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4,c.V0+240,c.A0); }
			c.V0 = p.ReadU32((uint)(c.V0+244)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0+244,c.V0); }
			var op8 = c.S1;
			var op9 = c.A0;
			c.A0 = (uint)(c.S1+c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Add(4,17,4,c.A0,op8,op9); }
			c.RA = 2148106644;
			Dispatcher.Call(c, m, c.V0);
			// Offset 92 is reread after the call and used as a word index into an array 8 bytes
			// past the returned V0, e.g. index 13 reads V0 + 60.
			c.V1 = p.ReadU32((uint)(c.S1+92)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.S1+92,c.V1); }
			var op10 = c.V1;
			c.V1 = (uint)(c.V1 << 2); if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,3,2,c.V1,op10); }
			var op11 = c.V0;
			var op12 = c.V1;
			c.V0 = (uint)(c.V0+c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,op11,op12); }
			c.V0 = p.ReadU32((uint)(c.V0+8)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,c.V0+8,c.V0); }
			p.WriteU32((uint)(c.S1+56),(uint)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.S1+56,c.V0); }
			c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, 2148597760); }
			// Only the low bit of this global word is kept, and it is stored at offset 24.
			c.V1 = p.ReadU32((uint)(c.V0+17632)); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,c.V0+17632,c.V1); }
			// Offset 28 gets 255, offset 32 gets 15, and six fields are zeroed.
			c.V0 = 255; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,255); }
			p.WriteU32((uint)(c.S1+28),(uint)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.S1+28,c.V0); }
			c.V0 = 15; if (Pgxp.CpuTracking) { PgxpCpu.Const(2,15); }
			p.WriteU32((uint)(c.S1+32),(uint)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,c.S1+32,c.V0); }
			p.WriteU32((uint)(c.S1+20),(uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.S1+20,0); }
			p.WriteU32((uint)(c.S1+44),(uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.S1+44,0); }
			p.WriteU32((uint)(c.S1+40),(uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.S1+40,0); }
			p.WriteU32((uint)(c.S1+100),(uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.S1+100,0); }
			p.WriteU32((uint)(c.S1+72),(uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.S1+72,0); }
			p.WriteU32((uint)(c.S1+68),(uint)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,c.S1+68,0); }
			var op13 = c.V1;
			c.V1 = (uint)(c.V1&1); if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,3,1,c.V1,op13); }
			p.WriteU32((uint)(c.S1+24),(uint)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,c.S1+24,c.V1); }
			// The saved registers are reloaded before the frame is released.
			c.RA = (uint)(p.ReadU32((uint)(c.SP+24))); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,c.SP+24,c.RA); }
			c.S1 = (uint)(p.ReadU32((uint)(c.SP+20))); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17,c.SP+20,c.S1); }
			c.S0 = (uint)(p.ReadU32((uint)(c.SP+16))); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16,c.SP+16,c.S0); }
			c.SP = (uint)(c.SP+32); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,32,c.SP,c.SP-32); }
		}

		[HookSlot(839)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ReActivate__Q26Speech13MobileSpeaker(CpuContext c, IMemory m)
		{
			// A hook in slot 839 runs instead of ReActivate__Q26Speech13MobileSpeaker_Orig.
			var hs = __HookSlots[839];
			if (hs != null)
			{
				hs(c, m);
				return;
			}
			ReActivate__Q26Speech13MobileSpeaker_Orig(c, m);
		}

	}
}
