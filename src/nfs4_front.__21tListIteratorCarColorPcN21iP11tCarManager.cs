/*
 * Emulated MIPS routines for a CarColor list iterator: a constructor fills an object at A0, a
 * destructor tears it down, Value reads a byte through a chain of fields, and Increment adds one
 * to that same byte and wraps it to zero at a limit. Each public entry point checks a numbered
 * hook slot and otherwise runs its _Orig body. The _Orig bodies work directly on CpuContext
 * registers and PSMemory, and mirror each step into PgxpCpu when Pgxp.CpuTracking is on. The
 * constructor stores fields at offsets 12 through 28, which Value and Increment later read
 * together with a table pointer at offset 4. Value and Increment build the same byte address from
 * these fields, so any change to one must be made to the other.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(71)]
        public static void __21tListIteratorCarColorPcN21iP11tCarManager(CpuContext c, IMemory m) { var hook = __HookSlots[71]; if (hook != null) { hook(c, m); return; } __21tListIteratorCarColorPcN21iP11tCarManager_Orig(c, m); }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		public static void __21tListIteratorCarColorPcN21iP11tCarManager_Orig(CpuContext c, IMemory rawm) {
			// The cast throws InvalidCastException if the memory passed in is not a PSMemory, so
			// this body only runs against that implementation.
			PSMemory m = (PSMemory)rawm;
			var overflowCheck = c.SP;
			// Opens a 40-byte frame. The saved S0 to S4 and RA occupy SP+16 through SP+36, and
			// each is restored before the frame is released at the end.
			c.SP -= 40;
			// When Pgxp.CpuTracking is on, each emulated step is mirrored into PgxpCpu using
			// register numbers (29 is SP) and the value before the update, which here is the SP
			// kept in overflowCheck.
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, overflowCheck);
			m.WriteU32((uint)(c.SP + 16), c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
			// Incoming arguments are parked in saved registers (S0 = object, S3 = A2, S4 = A3)
			// because the call below may overwrite the argument registers.
			c.S0 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
			c.V0 = c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
			m.WriteU32((uint)(c.SP + 28), c.S3);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
			c.S3 = c.A2;
			if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
			m.WriteU32((uint)(c.SP + 32), c.S4);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
			c.S4 = c.A3;
			if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
			m.WriteU32((uint)(c.SP + 20), c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
			// With a 40-byte frame, the caller's SP+16 is SP+56 here and its SP+20 is SP+60, so S1
			// and S2 pick up the fifth and sixth arguments.
			c.S1 = m.ReadU32((uint)(c.SP + 56));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 56, c.S1);
			c.A1 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
			m.WriteU32((uint)(c.SP + 24), c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
			c.S2 = m.ReadU32((uint)(c.SP + 60));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 60, c.S2);
			m.WriteU32((uint)(c.SP + 36), c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
			// A2 receives the original A1, which was parked in V0 at entry, and A1 was zeroed
			// above, so the callee sees (object, 0, original A1).
			c.A2 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
			// RA is set to the guest return address the callee would see. The caller's RA was
			// saved at SP+36 first, so it can be restored after the call.
			c.RA = 0x80018620;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			__13tListIteratorPsPc(c, m);
			// V0 is reloaded from S0 because the call may have changed it. This also makes the
			// object pointer the return value.
			c.V0 = c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
			c.V1 = 0x80010000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			var addiOverflowCheck_420FB0 = c.V1;
			// 0x80010000 + 464 gives 0x800101D0, which is stored at offset 12. The destructor
			// writes the same value at the same offset.
			c.V1 = (uint)(int)c.V1 + 464;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)464, c.V1, addiOverflowCheck_420FB0);
			m.WriteU32((uint)(c.V0 + 12), c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 12, c.V1);
			// Fields 16, 20, 24 and 28 receive the third through sixth arguments. Value and
			// Increment read 16 as a byte pointer, 20 as a byte array base, 24 as a multiplier,
			// and 28 as a pointer whose word at +4 is a record array.
			m.WriteU32((uint)(c.V0 + 16), c.S3);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.V0 + 16, c.S3);
			m.WriteU32((uint)(c.V0 + 20), c.S4);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.V0 + 20, c.S4);
			m.WriteU32((uint)(c.V0 + 24), c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 24, c.S1);
			m.WriteU32((uint)(c.V0 + 28), c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0 + 28, c.S2);
			// Restores RA and S0 to S4 from the frame while leaving V0 untouched, so the object
			// pointer is still returned.
			c.RA = m.ReadU32((uint)(c.SP + 36));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
			c.S4 = m.ReadU32((uint)(c.SP + 32));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
			c.S3 = m.ReadU32((uint)(c.SP + 28));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
			c.S2 = m.ReadU32((uint)(c.SP + 24));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
			c.S1 = m.ReadU32((uint)(c.SP + 20));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
			c.S0 = m.ReadU32((uint)(c.SP + 16));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
			var addiOverflowCheck_420FE8 = c.SP;
			// Releases the frame. SP ends at its entry value because 40 was subtracted at the
			// start.
			c.SP = (uint)(int)c.SP + 40;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, addiOverflowCheck_420FE8);
			
		}

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(72)]
        public static void ___21tListIteratorCarColor(CpuContext c, IMemory m) { var hook = __HookSlots[72]; if (hook != null) { hook(c, m); return; } ___21tListIteratorCarColor_Orig(c, m); }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		public static void ___21tListIteratorCarColor_Orig(CpuContext c, IMemory rawm) {
			PSMemory m = (PSMemory)rawm;
			var overflowCheck = c.SP;
			c.SP -= 24;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, overflowCheck);
			c.V0 = 0x80010000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var addiOverflowCheck_420770 = c.V0;
			c.V0 = (uint)(int)c.V0 + 464;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)464, c.V0, addiOverflowCheck_420770);
			m.WriteU32((uint)(c.SP + 16), c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
			// The store to A0+12 comes before the call, so that field already holds the constant
			// while ___13tListIterator runs.
			m.WriteU32((uint)(c.A0 + 12), c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12, c.V0);
			c.RA = 0x80018678;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			___13tListIterator(c, m);
			c.RA = m.ReadU32((uint)(c.SP + 16));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
			var addiOverflowCheck_42079C = c.SP;
			c.SP = (uint)(int)c.SP + 24;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, addiOverflowCheck_42079C);
			
		}

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(73)]
        public static void Value__21tListIteratorCarColor7tPlayer(CpuContext c, IMemory m) { var hook = __HookSlots[73]; if (hook != null) { hook(c, m); return; } Value__21tListIteratorCarColor7tPlayer_Orig(c, m); }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		public static void Value__21tListIteratorCarColor7tPlayer_Orig(CpuContext c, IMemory rawm) {
			PSMemory m = (PSMemory)rawm;
			c.V0 = m.ReadU32((uint)(c.A0 + 16));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16, c.V0);
			c.A1 = m.ReadU8(c.V0);
			// Byte loads are reported to PgxpCpu as an invalidation of the destination register
			// rather than as a tracked load.
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
			c.V0 = m.ReadU32((uint)(c.A0 + 20));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20, c.V0);
			c.V1 = m.ReadU32((uint)(c.A0 + 24));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 24, c.V1);
			var addOverflowCheck_420A00 = (uint)(int)c.V0;
			c.V0 = c.V0 + c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, addOverflowCheck_420A00, c.A1);
			var multlLo_420A08 = c.A1;
			var multlRhs_420A08 = c.V1;
			// The product i * n is formed as a signed 64-bit value and split into HI and LO. Only
			// LO is read later, after the intervening loads.
			var mult__420A08 = (long)(int)multlLo_420A08 * (long)(int)multlRhs_420A08;
			c.LO = (uint)mult__420A08;
			c.HI = (uint)(mult__420A08 >> 32);
			if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 3, c.HI, c.LO, multlLo_420A08, multlRhs_420A08, true);
			c.V1 = m.ReadU8(c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.A1 = m.ReadU32((uint)(c.A0 + 28));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 28, c.A1);
			var shiftLeftLogicalResult_420A28 = c.V1;
			// These shifts and adds build 204 * j without a multiply: 2j + j = 3j, 3j << 4 = 48j,
			// 3j + 48j = 51j, and 51j << 2 = 204j.
			c.V0 = c.V1 << (1 & 0x1F);
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, shiftLeftLogicalResult_420A28);
			var addOverflowCheck_420A28_a = c.V0;
			var addOverflowCheck_420A28_b = c.V1;
			c.V0 = addOverflowCheck_420A28_a + addOverflowCheck_420A28_b;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addOverflowCheck_420A28_a, addOverflowCheck_420A28_b);
			var addOverflowCheck_420A28_b_1 = c.V0;
			c.V1 = c.V0 << (4 & 0x1F);
			if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, addOverflowCheck_420A28_b_1);
			var addOverflowCheck_420A30_a = c.V0;
			var addOverflowCheck_420A30_b = c.V1;
			c.V0 = addOverflowCheck_420A30_a + addOverflowCheck_420A30_b;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addOverflowCheck_420A30_a, addOverflowCheck_420A30_b);
			c.V1 = m.ReadU32((uint)(c.A1 + 4));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4, c.V1);
			var shiftLeftLogicalResult_420A40 = c.V0;
			c.V0 = c.V0 << (2 & 0x1F);
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, shiftLeftLogicalResult_420A40);
			var addOverflowCheck_420A40_b = c.V1;
			var addOverflowCheck_420A40_a = c.V0;
			c.V1 = addOverflowCheck_420A40_b + addOverflowCheck_420A40_a;
			if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addOverflowCheck_420A40_b, addOverflowCheck_420A40_a);
			// The first record byte is sign-extended, so a stored 0xFF adds -1 to the offset
			// rather than 255.
			c.V0 = (uint)(sbyte)m.ReadU8((uint)c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			c.V1 = m.ReadU32((uint)(c.A0 + 4));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
			c.A2 = c.LO;
			if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
			var addOverflowCheck_420A58 = c.A2;
			var addOverflowCheck_420A58_b = c.V0;
			c.V0 = addOverflowCheck_420A58 + addOverflowCheck_420A58_b;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, addOverflowCheck_420A58, addOverflowCheck_420A58_b);
			var addOverflowCheck_420A60 = c.V1;
			var addOverflowCheck_420A60_b = c.V0;
			c.V1 = addOverflowCheck_420A60 + addOverflowCheck_420A60_b;
			if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addOverflowCheck_420A60, addOverflowCheck_420A60_b);
			// The final load is unsigned, so V0 ends in the range 0 to 255.
			c.V0 = m.ReadU8(c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			
		}

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(74)]
        public static void func_800186E8(CpuContext c, IMemory m) { var hook = __HookSlots[74]; if (hook != null) { hook(c, m); return; } func_800186E8_Orig(c, m); }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		public static void func_800186E8_Orig(CpuContext c, IMemory m) {
			c.V0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
			
		}

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(75)]
        public static void Increment__21tListIteratorCarColor7tPlayer(CpuContext c, IMemory m) { var hook = __HookSlots[75]; if (hook != null) { hook(c, m); return; } Increment__21tListIteratorCarColor7tPlayer_Orig(c, m); }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		public static void Increment__21tListIteratorCarColor7tPlayer_Orig(CpuContext c, IMemory rawm) {
			PSMemory m = (PSMemory)rawm;
			c.V0 = m.ReadU32((uint)(c.A0 + 16));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16, c.V0);
			c.V1 = m.ReadU32((uint)(c.A0 + 24));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 24, c.V1);
			c.A2 = m.ReadU32((uint)(c.A0 + 28));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 28, c.A2);
			c.A1 = m.ReadU8(c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
			c.V0 = m.ReadU32((uint)(c.A0 + 20));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20, c.V0);
			var multlLo_4202E8 = c.A1;
			var multlRhs_4202E8 = c.V1;
			var mult__4202E8 = (long)(int)multlLo_4202E8 * (long)(int)multlRhs_4202E8;
			c.LO = (uint)mult__4202E8;
			c.HI = (uint)(mult__4202E8 >> 32);
			if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 3, c.HI, c.LO, multlLo_4202E8, multlRhs_4202E8, true);
			var addOverflowCheck_4202F0 = c.V0;
			c.V0 = c.V0 + c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, addOverflowCheck_4202F0, c.A1);
			c.V1 = m.ReadU8(c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			// A2 is reused. It first holds the pointer from offset 28, then the word at its +4,
			// and after the add below it holds the record address base + 204 * j, which the later
			// loads use.
			c.A2 = m.ReadU32((uint)(c.A2 + 4));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 4, c.A2);
			var shiftLeftLogicalResult_420300 = c.V1;
			c.V0 = c.V1 << (1 & 0x1F);
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, shiftLeftLogicalResult_420300);
			var addOverflowCheck_420308_a = c.V0;
			var addOverflowCheck_420308_b = c.V1;
			c.V0 = addOverflowCheck_420308_a + addOverflowCheck_420308_b;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addOverflowCheck_420308_a, addOverflowCheck_420308_b);
			var addOverflowCheck_420308_b_1 = c.V0;
			c.V1 = c.V0 << (4 & 0x1F);
			if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, addOverflowCheck_420308_b_1);
			var addOverflowCheck_420310_a = c.V0;
			var addOverflowCheck_420310_b = c.V1;
			c.V0 = addOverflowCheck_420310_a + addOverflowCheck_420310_b;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addOverflowCheck_420310_a, addOverflowCheck_420310_b);
			var shiftLeftLogicalResult_420318 = c.V0;
			c.V0 = c.V0 << (2 & 0x1F);
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, shiftLeftLogicalResult_420318);
			var addOverflowCheck_420318_b = c.A2;
			var addOverflowCheck_420318_a = c.V0;
			c.A2 = addOverflowCheck_420318_b + addOverflowCheck_420318_a;
			if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, addOverflowCheck_420318_b, addOverflowCheck_420318_a);
			c.V0 = (uint)(sbyte)m.ReadU8((uint)c.A2);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			c.V1 = m.ReadU32((uint)(c.A0 + 4));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
			c.A1 = c.LO;
			if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
			var addOverflowCheck_420330 = c.A1;
			var addOverflowCheck_420330_b = c.V0;
			c.V0 = addOverflowCheck_420330 + addOverflowCheck_420330_b;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, addOverflowCheck_420330, addOverflowCheck_420330_b);
			var addOverflowCheck_420338 = c.V1;
			var addOverflowCheck_420338_b = c.V0;
			c.V1 = addOverflowCheck_420338 + addOverflowCheck_420338_b;
			if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addOverflowCheck_420338, addOverflowCheck_420338_b);
			c.V0 = m.ReadU8(c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			var addiOverflowCheck_420344 = c.V0;
			c.V0 = (uint)(int)c.V0 + 1;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1), c.V0, addiOverflowCheck_420344);
			// Only the low byte is stored, so a count of 255 becomes 0 here before the limit test.
			m.WriteU8(c.V1, (byte)c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
			// k and the table pointer are read again rather than kept in registers. A0 is then
			// overwritten with record byte 173, so the object pointer is not available after this
			// point.
			c.V0 = (uint)(sbyte)m.ReadU8((uint)c.A2);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			c.V1 = m.ReadU32((uint)(c.A0 + 4));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
			c.A0 = m.ReadU8((uint)(c.A2 + 173));
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
			var addOverflowCheck_42036C = c.A1;
			c.A1 = c.A1 + c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, addOverflowCheck_42036C, c.V0);
			var addOverflowCheck_420370 = c.V1;
			var addOverflowCheck_420370_b = c.A1;
			// A1 ends as table + i * n + k, the same address just written, so the load below
			// returns the incremented count.
			c.A1 = addOverflowCheck_420370 + addOverflowCheck_420370_b;
			if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 5, c.A1, addOverflowCheck_420370, addOverflowCheck_420370_b);
			c.V1 = m.ReadU8((uint)(c.A2 + 172));
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
			c.V0 = m.ReadU8(c.A1);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			var addOverflowCheck_42038C = c.V1;
			c.V1 = c.V1 + c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, addOverflowCheck_42038C, c.A0);
			var setLessThanLhs_420390 = c.V0;
			var setLessThanRhs_420390 = c.V1;
			// The count is at most 255 and the limit at most 510, so the signed comparison behaves
			// like an unsigned one. V0 keeps the result on exit: 1 when the count was kept, 0 when
			// it was reset.
			c.V0 = (uint)((int)setLessThanLhs_420390 < (int)setLessThanRhs_420390 ? 1 : 0);
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, setLessThanLhs_420390, setLessThanRhs_420390);
			// When both limit bytes are 0, every count fails the test and is stored as 0.
			if (c.V0 == 0)
			{
				m.WriteU8(c.A1, (byte)0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, 0);
			}
			
		}

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(76)]
        public static void Decrement__21tListIteratorCarColor7tPlayer(CpuContext c, IMemory m) { var hook = __HookSlots[76]; if (hook != null) { hook(c, m); return; } Decrement__21tListIteratorCarColor7tPlayer_Orig(c, m); }
    }
}
