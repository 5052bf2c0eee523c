/*
 * Builds one output byte from a table of three-byte entries held at the pointer in GP+5432. The
 * entry picked by A0 has each of its bytes raised by a byte of A1 times a scale taken from A2, and
 * each sum is clamped to 255 and has its low three bits cleared. The packed result goes to
 * Night_FindClosestColor. The output byte at A3 gets either the index that call returns through
 * the stack, or the index of a new entry appended at the counter in GP+5380, which is then
 * incremented. Each public entry point runs a registered hook instead of the `_Orig` body when one
 * is set.
 */
using RecompOne.Runtime; using RecompOne.Runtime.Context; using RecompOne.Runtime.Memory; using RecompOne.Runtime.Pgxp; using System.Runtime.CompilerServices;
namespace Recompiled;
public static unsafe partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1556)]
    public static void Night_CreateNightTableElement__FiliPUc(CpuContext c, IMemory m) {
        // If a hook is registered in slot 1556, it runs in place of the original body, which is
        // then skipped. The hook gets the same context and memory, so it must leave registers and
        // the stack as the caller expects.
        var __h = __HookSlots[1556];
        if (__h != null) { __h(c, m); return; }
        Night_CreateNightTableElement__FiliPUc_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Night_CreateNightTableElement__FiliPUc_Orig(CpuContext c, IMemory m) {
        PSMemory __m = (PSMemory)m;
	// Opens a 48-byte frame. S1 is saved at SP+36, S0 at SP+32 and RA at SP+40, and all three are
	// restored in reverse order at L_80011C78 before SP is put back.
	uint __oldsp = c.SP;
	c.SP = c.SP - 48U;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, __oldsp);
	__m.WriteU32(c.SP + 36U, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36U, c.S1);
	// S1 keeps the output pointer from A3, because A3 is reused below for the scale factor.
	c.S1 = c.A3;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
	uint __oldA2 = c.A2;
	// The shift, add, shift and add compute A3 = 273 * A2. For example, A2 = 15 gives 15<<4 = 240,
	// then 255, then 255<<4 = 4080, then 4080 + 15 = 4095.
	c.V0 = c.A2 << 4;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 4, c.V0, __oldA2);
	uint __oldV0 = c.V0;
	uint __oldA2_1 = c.A2;
	c.V0 = __oldV0 + __oldA2_1;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, __oldV0, __oldA2_1);
	uint __oldV0_1 = c.V0;
	c.V0 = c.V0 << 4;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __oldV0_1);
	// A1 is spilled to the caller's argument slot at SP+52 so that its bytes can be read one by
	// one. Byte 0 is the first multiplier, and bytes 1 and 2 are loaded into T0 and T1 further
	// down.
	__m.WriteU32(c.SP + 52, c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 52, c.A1);
	c.V1 = __m.ReadU8(c.SP + 52);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
	uint __oldV0_2 = c.V0;
	uint __oldA2_2 = c.A2;
	c.A3 = __oldV0_2 + __oldA2_2;
if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 6, c.A3, __oldV0_2, __oldA2_2);
	uint __oldV1 = c.V1;
	uint __oldA3 = c.A3;
	long mulResult = (long)(int)__oldV1 * (int)__oldA3;
	c.LO = (uint)mulResult; c.HI = (uint)(mulResult >> 32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 7, c.HI, c.LO, __oldV1, __oldA3, true);
	__m.WriteU32(c.SP + 32, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
	c.S0 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
	uint __oldS0 = c.S0;
	// V0 = 3 * A0 plus the table base from GP+5432, so A0 is an index into entries three bytes
	// wide. For example, A0 = 5 addresses base+15.
	c.V0 = c.S0 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, __oldS0);
	c.V1 = __m.ReadU32(c.GP + 5432);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5432, c.V1);
	uint __oldV0_3 = c.V0;
	uint __oldS0_1 = c.S0;
	c.V0 = __oldV0_3 + __oldS0_1;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, __oldV0_3, __oldS0_1);
	__m.WriteU32(c.SP + 40, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
	uint __oldV0_4 = c.V0;
	uint __oldV1_1 = c.V1;
	c.V0 = __oldV0_4 + __oldV1_1;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __oldV0_4, __oldV1_1);
	c.A0 = __m.ReadU8(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
	c.A1 = __m.ReadU8(c.V0 + 1);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
	c.T2 = c.LO;
if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
	uint __oldT2 = c.T2;
	// An arithmetic shift right by 12 turns the product into a scaled value. For example, 200 *
	// 4095 = 819000, and 819000 >> 12 = 199. That value is added to the entry's byte 0 to give A2.
	c.V1 = (uint)((int)c.T2 >> 12);
if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 12, c.V1, __oldT2);
	uint __oldA0 = c.A0;
	uint __oldV1_2 = c.V1;
	c.A2 = __oldA0 + __oldV1_2;
if (Pgxp.CpuTracking) PgxpCpu.Add(6, 4, 3, c.A2, __oldA0, __oldV1_2);
	uint __oldSP = c.SP;
	c.V1 = unchecked((uint)((int)c.SP + 52));
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 52, c.V1, __oldSP);
	uint __oldA2_3 = c.A2;
	// The branch below clamps the first sum to 255 when it is not below 256. Both paths start the
	// next multiply, of byte 1 (T0) by the scale, so LO is ready at L_800118D8 either way.
	c.A0 = ((int)c.A2 < (int)256) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 6, 256, c.A0, __oldA2_3);
	c.T0 = __m.ReadU8(c.V1 + 1);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
	c.T1 = __m.ReadU8(c.V1 + 2);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
	c.V1 = __m.ReadU8(c.V0 + 2);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
	// V1 was reloaded with entry byte 2 just above. It is kept for the third sum, since the two
	// branches only touch A2 and LO.
	if (c.A0 == 0) { goto L_800118C8; }
	uint __oldT0 = c.T0;
	uint __oldA3_1 = c.A3;
	mulResult = (long)(int)__oldT0 * (int)__oldA3_1;
	c.LO = (uint)mulResult; c.HI = (uint)(mulResult >> 32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 7, c.HI, c.LO, __oldT0, __oldA3_1, true);
	goto L_800118D8;
L_800118C8:
	uint __oldT0_1 = c.T0;
	uint __oldA3_2 = c.A3;
	mulResult = (long)(int)__oldT0_1 * (int)__oldA3_2;
	c.LO = (uint)mulResult; c.HI = (uint)(mulResult >> 32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 7, c.HI, c.LO, __oldT0_1, __oldA3_2, true);
	c.A2 = 255;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
L_800118D8:
	c.T2 = c.LO;
if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
	uint __oldT2_1 = c.T2;
	c.V0 = (uint)((int)c.T2 >> 12);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 10, 12, c.V0, __oldT2_1);
	uint __oldA1 = c.A1;
	uint __oldV0_5 = c.V0;
	// The second sum is entry byte 1 plus (T0 * scale) >> 12, held in A1. It is clamped the same
	// way, and both paths again start the T1 multiply for the third byte.
	c.A1 = __oldA1 + __oldV0_5;
if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __oldA1, __oldV0_5);
	uint __oldA1_1 = c.A1;
	c.V0 = ((int)c.A1 < (int)256) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 256, c.V0, __oldA1_1);
	if (c.V0 == 0) { goto L_80011924; }
	uint __oldT1 = c.T1;
	uint __oldA3_3 = c.A3;
	mulResult = (long)(int)__oldT1 * (int)__oldA3_3;
	c.LO = (uint)mulResult; c.HI = (uint)(mulResult >> 32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(9, 7, c.HI, c.LO, __oldT1, __oldA3_3, true);
	goto L_80011934;
L_80011924:
	uint __oldT1_1 = c.T1;
	uint __oldA3_4 = c.A3;
	mulResult = (long)(int)__oldT1_1 * (int)__oldA3_4;
	c.LO = (uint)mulResult; c.HI = (uint)(mulResult >> 32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(9, 7, c.HI, c.LO, __oldT1_1, __oldA3_4, true);
	c.A1 = 255;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
L_80011934:
	c.T2 = c.LO;
if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
	uint __oldT2_2 = c.T2;
	c.V0 = (uint)((int)c.T2 >> 12);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 10, 12, c.V0, __oldT2_2);
	uint __oldV1_3 = c.V1;
	uint __oldV0_6 = c.V0;
	// The third sum is entry byte 2 plus (T1 * scale) >> 12, held in A0. It is set to 255 if it is
	// 256 or more.
	c.A0 = __oldV1_3 + __oldV0_6;
if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, __oldV1_3, __oldV0_6);
	uint __oldA0_5 = c.A0;
	c.V0 = ((int)c.A0 < (int)256) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 256, c.V0, __oldA0_5);
	if (c.V0 == 0) { goto L_8001197C; }
	// 4294967288 is the mask ~7, loaded on both paths. Each clamped sum has its low three bits
	// cleared, so 199 becomes 192 and 255 becomes 248.
	c.V1 = 4294967288;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
	goto L_80011988;
L_8001197C:
	c.V1 = 4294967288;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
	c.A0 = 255;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
L_80011988:
	uint __oldA2_4 = c.A2;
	uint __oldV1_4 = c.V1;
	c.V0 = __oldA2_4 & __oldV1_4;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 6, 3, c.V0, __oldA2_4, __oldV1_4);
	// The three quantized bytes are stored at SP+16..18 and also packed into one word in A0, with
	// byte 0 lowest. The fourth byte comes from SP+19, which this body never writes.
	__m.WriteU8(c.SP + 16, (byte)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.V0);
	uint __oldA1_2 = c.A1;
	uint __oldV1_5 = c.V1;
	c.V0 = __oldA1_2 & __oldV1_5;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 3, c.V0, __oldA1_2, __oldV1_5);
	__m.WriteU8(c.SP + 17, (byte)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 17, c.V0);
	uint __oldV0_7 = c.V0;
	c.V0 = c.V0 & 255U;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, __oldV0_7);
	uint __oldA0_1 = c.A0;
	uint __oldV1_6 = c.V1;
	c.V1 = __oldA0_1 & __oldV1_6;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 3, c.V1, __oldA0_1, __oldV1_6);
	uint __oldV0_8 = c.V0;
	c.V0 = c.V0 << 8;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, __oldV0_8);
	__m.WriteU8(c.SP + 18, (byte)(c.V1));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 18, c.V1);
	uint __oldV1_7 = c.V1;
	c.V1 = c.V1 & 255U;
if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 255, c.V1, __oldV1_7);
	uint __oldV1_8 = c.V1;
	c.V1 = c.V1 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, __oldV1_8);
	c.A0 = __m.ReadU8(c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
	uint __oldSP_1 = c.SP;
	// A1 = SP+24 is a stack slot that Night_FindClosestColor writes through. Its low byte is read
	// back at L_80011AF8.
	c.A1 = unchecked((uint)((int)c.SP + 24));
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, __oldSP_1);
	uint __oldA0_2 = c.A0;
	uint __oldV0_9 = c.V0;
	c.A0 = __oldA0_2 | __oldV0_9;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, __oldA0_2, __oldV0_9);
	c.V0 = __m.ReadU8(c.SP + 19);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
	uint __oldA0_3 = c.A0;
	uint __oldV1_9 = c.V1;
	c.A0 = __oldA0_3 | __oldV1_9;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, __oldA0_3, __oldV1_9);
	uint __oldV0_10 = c.V0;
	c.V0 = c.V0 << 24;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, __oldV0_10);
	uint __oldA0_4 = c.A0;
	uint __oldV0_11 = c.V0;
	c.A0 = __oldA0_4 | __oldV0_11;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, __oldA0_4, __oldV0_11);
	// RA is set to the return address before the call.
	c.RA = 2148384964U;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	Night_FindClosestColor__FG7CVECTORPi( c, m);
	uint __oldV0_12 = c.V0;
	// A return value below 513 goes straight to L_80011AF8, and the index from SP+24 is stored.
	c.V0 = ((int)c.V0 < (int)513) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 513, c.V0, __oldV0_12);
	if (c.V0 != 0) goto L_80011AF8;
	// V0 is formed from an upper-immediate 0x80140000 minus 6188, and the word at that address is
	// loaded. A new entry is only allowed when A0 is less than that word plus 4. Otherwise the
	// code falls back to the index from SP+24.
	c.V0 = 2148794368U;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	c.V0 = __m.ReadU32(c.V0 - 6188);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6188, c.V0);
	uint __oldV0_13 = c.V0;
	c.V0 = c.V0 + 4;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, __oldV0_13);
	uint __oldS0_2 = c.S0;
	uint __oldV0_14 = c.V0;
	c.V0 = ((int)__oldS0_2 < (int)__oldV0_14) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, __oldS0_2, __oldV0_14);
	if (c.V0 == 0) goto L_80011AF8;
	// GP+5380 is the running entry count. When it is 256 or more, the table is treated as full and
	// the closest-colour index is used. Both branches compute count*2 first, but only the path
	// below 256 goes on to append.
	c.V1 = __m.ReadU32(c.GP + 5380);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5380, c.V1);
	uint __oldV1_10 = c.V1;
	c.V0 = ((int)c.V1 < (int)256) ? 1U : 0U;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 256, c.V0, __oldV1_10);
	if (c.V0 != 0) goto L_80011AE4;
	uint __oldV1_11 = c.V1;
	c.V0 = c.V1 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __oldV1_11);
	goto L_80011AF8;
L_80011AE4:
	uint __oldV1_12 = c.V1;
	c.V0 = c.V1 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __oldV1_12);
	goto L_80011B30;
L_80011AF8:
	c.V0 = __m.ReadU8(c.SP + 24);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
	__m.WriteU8(c.S1 + 0, (byte)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0, c.V0);
	goto L_80011C78;
L_80011B30:
	uint __oldV0_15 = c.V0;
	uint __oldV1_13 = c.V1;
	c.V0 = __oldV0_15 + __oldV1_13;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __oldV0_15, __oldV1_13);
	c.V1 = __m.ReadU32(c.GP + 5432);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5432, c.V1);
	c.A0 = __m.ReadU8(c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
	uint __oldV0_16 = c.V0;
	uint __oldV1_14 = c.V1;
	c.V0 = __oldV0_16 + __oldV1_14;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __oldV0_16, __oldV1_14);
	__m.WriteU8(c.V0 + 0, (byte)(c.A0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0, c.A0);
	c.V1 = __m.ReadU32(c.GP + 5380);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5380, c.V1);
	uint __oldV1_15 = c.V1;
	c.V0 = c.V1 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __oldV1_15);
	uint __oldV0_17 = c.V0;
	uint __oldV1_16 = c.V1;
	c.V0 = __oldV0_17 + __oldV1_16;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __oldV0_17, __oldV1_16);
	c.V1 = __m.ReadU32(c.GP + 5432);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5432, c.V1);
	c.A0 = __m.ReadU8(c.SP + 17);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
	uint __oldV0_18 = c.V0;
	uint __oldV1_17 = c.V1;
	c.V0 = __oldV0_18 + __oldV1_17;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __oldV0_18, __oldV1_17);
	__m.WriteU8(c.V0 + 1, (byte)(c.A0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 1, c.A0);
	c.V1 = __m.ReadU32(c.GP + 5380);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5380, c.V1);
	uint __oldV1_18 = c.V1;
	c.V0 = c.V1 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __oldV1_18);
	uint __oldV0_19 = c.V0;
	uint __oldV1_19 = c.V1;
	c.V0 = __oldV0_19 + __oldV1_19;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __oldV0_19, __oldV1_19);
	c.V1 = __m.ReadU32(c.GP + 5432);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5432, c.V1);
	c.A0 = __m.ReadU8(c.SP + 18);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
	uint __oldV0_20 = c.V0;
	uint __oldV1_20 = c.V1;
	c.V0 = __oldV0_20 + __oldV1_20;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __oldV0_20, __oldV1_20);
	__m.WriteU8(c.V0 + 2, (byte)(c.A0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2, c.A0);
	// Only the low byte of the count is read and stored as the output index. This fits because
	// this path is only reached when the count is below 256.
	c.V0 = __m.ReadU8(c.GP + 5380);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
	__m.WriteU8(c.S1 + 0, (byte)(c.V0));
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0, c.V0);
	// The count is incremented after its old value has been used for the new entry's address and
	// the output index, so the next call appends after it.
	c.V0 = __m.ReadU32(c.GP + 5380);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5380, c.V0);
	uint __oldV0_21 = c.V0;
	c.V0 = c.V0 + 1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, __oldV0_21);
	__m.WriteU32(c.GP + 5380, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5380, c.V0);
L_80011C78:
	c.RA = __m.ReadU32(c.SP + 40);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
	c.S1 = __m.ReadU32(c.SP + 36);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
	c.S0 = __m.ReadU32(c.SP + 32);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
	uint __oldSP_2 = c.SP;
	c.SP = c.SP + 48;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, __oldSP_2);
}
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1557)]
    public static void Night_CreateNightTable__FiliPA256_A16_Uc(CpuContext c, IMemory m) {
        // Slot 1557 works the same way: a registered hook replaces the `_Orig` body for the whole
        // call.
        var __h = __HookSlots[1557];
        if (__h != null) { __h(c, m); return; }
        Night_CreateNightTable__FiliPA256_A16_Uc_Orig(c, m);
    }
}
