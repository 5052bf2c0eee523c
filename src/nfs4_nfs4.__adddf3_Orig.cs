/*
 * Adds two doubles stored as pairs of 32-bit words in IEEE 754 binary64 layout, working on an
 * emulated MIPS register context and stack memory. The first operand arrives in A0 (low word) and
 * A1 (high word), the second in A2/A3, and the sum leaves in V0 (low) and V1 (high). A zero
 * operand, or an exponent gap larger than 54, returns one input as it is. Otherwise both mantissas
 * are copied into 64-bit stack pairs, passed through _mainasu, _dbl_shift and _add_mant_d, then
 * normalized, adjusted and repacked. Register and memory steps are mirrored to PgxpCpu when
 * Pgxp.CpuTracking is set, using the MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// The 96-byte frame is laid out as follows: SP+16 is the fifth-argument slot for callees, and
    /// SP+24/28 and SP+32/36 hold the two mantissa pairs, low word first. SP+40/44 hold a small
    /// constant pair, SP+48/52 a pair of zero words, and SP+56..88 the saved S0..S7 and RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __adddf3_Orig(CpuContext c, IMemory m)
    {
	var mem = (PSMemory)m;
	var frame = c.SP;
	c.SP = frame - 96;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, frame);
	// SP+48 and SP+52 become a pair of zero words. They are returned later if the summed pair is
	// entirely zero, giving a result with both words zero.
	mem.WriteU32(c.SP + 48, 0);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48, 0);
	mem.WriteU32(c.SP + 84, c.S7);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 84, c.S7);
	// S7 holds the result's sign bit. It stays 0 unless the summed high word comes out with bit 31
	// set, and then it becomes 0x80000000.
	c.S7 = 0;
	if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
	mem.WriteU32(c.SP + 68, c.S3);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68, c.S3);
	mem.WriteU32(c.SP + 64, c.S2);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64, c.S2);
	// The first operand is kept in S2 (low) and S3 (high), and the second in S0 (low) and S1
	// (high). This is needed because the argument registers are overwritten by the later calls.
	c.S2 = c.A0;
	if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
	c.S3 = c.A1;
	if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
	mem.WriteU32(c.SP + 60, c.S1);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60, c.S1);
	mem.WriteU32(c.SP + 56, c.S0);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56, c.S0);
	c.S0 = c.A2;
	if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
	c.S1 = c.A3;
	if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
	// 0x7FFF0000 | 0xFFFF gives 0x7FFFFFFF, the high word without its sign bit. If that and the
	// low word are both zero, the first operand is a zero of either sign.
	c.V0 = 2147418112;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	var tmpV0 = c.V0;
	c.V0 = c.V0 | 65535;
	if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, tmpV0);
	var tmpV1 = c.S3;
	var tmpV0_1 = c.V0;
	c.V0 = tmpV1 & tmpV0_1;
	if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 19, 2, c.V0, tmpV1, tmpV0_1);
	mem.WriteU32(c.SP + 88, c.RA);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88, c.RA);
	mem.WriteU32(c.SP + 80, c.S6);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 80, c.S6);
	mem.WriteU32(c.SP + 76, c.S5);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 76, c.S5);
	mem.WriteU32(c.SP + 72, c.S4);
	if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72, c.S4);
	if (c.V0 != 0)
	{
	    mem.WriteU32(c.SP + 52, 0);
	    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 52, 0);
	}
	else
	{
	    mem.WriteU32(c.SP + 52, 0);
	    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 52, 0);
	    if (c.S2 != 0)
	    {
		c.V0 = 2147418112;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		goto L0;
	    }
	    // When the first operand is zero, the second is returned unchanged through L4. For
	    // example, -0.0 + 5.0 hands back exactly the bits of 5.0.
	    c.V0 = 2147418112;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	    c.V0 = c.A2;
	    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
	    c.V1 = c.A3;
	    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
	    goto L4;
	}
	c.V0 = 2147418112;
	if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    L0:
	var tmpV0_2 = c.V0;
	c.V0 = c.V0 | 65535;
	if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, tmpV0_2);
	var tmpV1_1 = c.S1;
	var tmpV0_3 = c.V0;
	c.V0 = tmpV1_1 & tmpV0_3;
	if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, tmpV1_1, tmpV0_3);
	// This is the same 0x7FFFFFFF test on the second operand. When it is zero, the code jumps to
	// L3 and returns the first operand's words S2/S3 unchanged.
	if (c.V0 != 0)
	{
	    var tmpV1_2 = c.S3;
	    c.V0 = (uint)(((int)c.S3) >> 20);
	    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 19, 20, c.V0, tmpV1_2);
	}
	else
	{
	    var tmpV1_3 = c.S3;
	    c.V0 = (uint)(((int)c.S3) >> 20);
	    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 19, 20, c.V0, tmpV1_3);
	    if (c.S0 == 0)
		goto L3;
	}
	var tmpV0_4 = c.V0;
	// Bits 20..30 of each high word form the 11-bit biased exponent: S4 for the first operand and
	// S6 for the second. The arithmetic shift copies the sign into the upper bits, and the 2047
	// mask removes them.
	c.S4 = c.V0 & 2047;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(20, 2, 2047, c.S4, tmpV0_4);
	var tmpV1_4 = c.S1;
	c.V0 = (uint)(((int)c.S1) >> 20);
	if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 17, 20, c.V0, tmpV1_4);
	var tmpV0_5 = c.V0;
	c.S6 = c.V0 & 2047;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(22, 2, 2047, c.S6, tmpV0_5);
	var tmpV0_6 = c.S6;
	// If the second exponent plus 54 is still below the first, the first branch does nothing
	// further and control falls to L3, returning the first operand. For example, S4 = 1100 and S6
	// = 1040 give 1094 < 1100, so the result is the first input as is.
	c.V0 = unchecked(c.S6 + 54);
	if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, 54, c.V0, tmpV0_6);
	var tmpV1_5 = c.V0;
	var tmpV0_7 = c.S4;
	c.V0 = ((int)tmpV1_5 < (int)tmpV0_7) ? 1u : 0u;
	if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 20, c.V0, tmpV1_5, tmpV0_7);
	if (c.V0 != 0)
	{
	    var tmpV0_8 = c.S4;
	    c.V0 = unchecked(c.S4 + 54);
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, 54, c.V0, tmpV0_8);
	}
	else
	{
	    var tmpV0_9 = c.S4;
	    c.V0 = unchecked(c.S4 + 54);
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, 54, c.V0, tmpV0_9);
	    var tmpV1_6 = c.V0;
	    var tmpV0_10 = c.S6;
	    // This is the mirror test. When the first exponent plus 54 is below the second, the second
	    // operand's words S0/S1 go straight out through L4; otherwise the full addition follows.
	    c.V0 = ((int)tmpV1_6 < (int)tmpV0_10) ? 1u : 0u;
	    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 22, c.V0, tmpV1_6, tmpV0_10);
	    if (c.V0 == 0)
	    {
		c.V0 = 983040;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
	    }
	    else
	    {
		c.V0 = 983040;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		c.V0 = c.S0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
		c.V1 = c.S1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
		goto L4;
	    }
	    var tmpV0_11 = c.V0;
	    // V0 becomes the 20-bit fraction mask 0x000FFFFF. Each high word is masked with it and
	    // OR'd with 0x00100000 (bit 20), restoring the leading one that the format leaves implicit
	    // for normal numbers.
	    c.V0 = c.V0 | 65535;
	    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, tmpV0_11);
	    var tmpV1_7 = c.S3;
	    var tmpV0_12 = c.V0;
	    c.V1 = tmpV1_7 & tmpV0_12;
	    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 19, 2, c.V1, tmpV1_7, tmpV0_12);
	    c.A0 = 1048576;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
	    var tmpV1_8 = c.V1;
	    var tmpV0_13 = c.A0;
	    c.A2 = tmpV1_8 | tmpV0_13;
	    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 3, 4, c.A2, tmpV1_8, tmpV0_13);
	    var tmpV1_9 = c.S1;
	    var tmpV0_14 = c.V0;
	    c.V0 = tmpV1_9 & tmpV0_14;
	    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, tmpV1_9, tmpV0_14);
	    var tmpV1_10 = c.V0;
	    var tmpV0_15 = c.A0;
	    c.V0 = tmpV1_10 | tmpV0_15;
	    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, tmpV1_10, tmpV0_15);
	    c.S5 = 2147483648;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
	    // The first pair is stored low word at SP+24 and high word at SP+28, and the second at
	    // SP+32 and SP+36. Later steps pass these addresses to the helpers and read the results
	    // back from the same slots.
	    mem.WriteU32(c.SP + 28, c.A2);
	    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28, c.A2);
	    mem.WriteU32(c.SP + 24, c.S2);
	    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
	    mem.WriteU32(c.SP + 36, c.V0);
	    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
	    // When the first operand's sign bit is set, _mainasu gets the pair's address in A0, its
	    // low word in A1, and its high word still in A2 from the masking step. A positive first
	    // operand skips the call.
	    if ((int)c.S3 >= 0)
	    {
		mem.WriteU32(c.SP + 32, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
	    }
	    else
	    {
		mem.WriteU32(c.SP + 32, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
		var tmpSP = c.SP;
		c.A0 = c.SP + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP);
		c.A1 = c.S2;
		if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
		// RA is loaded with a fixed address before each call so the callee sees that
		// return-register value. The C# call itself returns normally.
		c.RA = 2148492452;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		_mainasu(c, m);
	    }
	    // S5 is 0x80000000, so this tests the second operand's sign. A negative second operand
	    // gets the same _mainasu call on its pair at SP+32, with its words reloaded into A1/A2
	    // first.
	    var tmpV1_11 = c.S1;
	    var tmpV0_16 = c.S5;
	    c.V0 = tmpV1_11 & tmpV0_16;
	    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 21, c.V0, tmpV1_11, tmpV0_16);
	    if (c.V0 == 0)
	    {
		var tmpSP_1 = c.SP;
		c.A0 = c.SP + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP_1);
	    }
	    else
	    {
		var tmpSP_2 = c.SP;
		c.A0 = c.SP + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP_2);
		c.A1 = mem.ReadU32(c.SP + 32);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 32, c.A1);
		c.A2 = mem.ReadU32(c.SP + 36);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 36, c.A2);
		var tmpSP_3 = c.SP;
		c.A0 = c.SP + 32;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, tmpSP_3);
		c.RA = 2148492480;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		_mainasu(c, m);
		var tmpSP_4 = c.SP;
		c.A0 = c.SP + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP_4);
	    }
	    // _dbl_shift takes the pair address in A0, a flag in A1, the pair's low and high words in
	    // A2/A3, and a count in the SP+16 slot. Both pairs are first passed with flag 0 and count
	    // 9; the final repacking uses flag 1 and count 9.
	    c.S0 = 9;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
	    mem.WriteU32(c.SP + 16, c.S0);
	    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
	    c.A2 = mem.ReadU32(c.SP + 24);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 24, c.A2);
	    c.A3 = mem.ReadU32(c.SP + 28);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 28, c.A3);
	    c.A1 = 0;
	    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
	    c.RA = 2148492508;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	    _dbl_shift(c, m);
	    var tmpSP_5 = c.SP;
	    // S1 now holds the second pair's address, SP+32, reused below if that pair is the one to
	    // be aligned.
	    c.S1 = c.SP + 32;
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 32, c.S1, tmpSP_5);
	    c.A0 = c.S1;
	    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
	    mem.WriteU32(c.SP + 16, c.S0);
	    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
	    c.A2 = mem.ReadU32(c.SP + 32);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 32, c.A2);
	    c.A3 = mem.ReadU32(c.SP + 36);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 36, c.A3);
	    c.A1 = 0;
	    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
	    c.RA = 2148492536;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	    _dbl_shift(c, m);
	    var tmpS6 = c.S6;
	    var tmpS4 = c.S4;
	    // The pair with the smaller exponent goes to _dbl_shift with flag 1 and the exponent
	    // difference as its count. For example, S4 = 1030 and S6 = 1027 shift the second pair by
	    // 3. If S6 is not below S4, the first pair is shifted by S6 - S4 (0 when equal) and S4
	    // takes S6, so S4 ends as the larger exponent.
	    c.V0 = ((int)tmpS6 < (int)tmpS4) ? 1u : 0u;
	    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 20, c.V0, tmpS6, tmpS4);
	    if (c.V0 == 0)
	    {
		var tmpS4_1 = c.S4;
		var tmpS6_1 = c.S6;
		c.V0 = tmpS4_1 - tmpS6_1;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 20, 22, c.V0, tmpS4_1, tmpS6_1);
	    }
	    else
	    {
		var tmpS4_2 = c.S4;
		var tmpS6_2 = c.S6;
		c.V0 = tmpS4_2 - tmpS6_2;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 20, 22, c.V0, tmpS4_2, tmpS6_2);
		c.A0 = c.S1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
		mem.WriteU32(c.SP + 16, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
		c.A2 = mem.ReadU32(c.SP + 32);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 32, c.A2);
		c.A3 = mem.ReadU32(c.SP + 36);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 36, c.A3);
		c.A1 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		goto L1;
	    }
	    var tmpSP_6 = c.SP;
	    c.A0 = c.SP + 24;
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP_6);
	    c.A1 = 1;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
	    var tmpS6_3 = c.S6;
	    var tmpS4_3 = c.S4;
	    c.V0 = tmpS6_3 - tmpS4_3;
	    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 22, 20, c.V0, tmpS6_3, tmpS4_3);
	    mem.WriteU32(c.SP + 16, c.V0);
	    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
	    c.A2 = mem.ReadU32(c.SP + 24);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 24, c.A2);
	    c.A3 = mem.ReadU32(c.SP + 28);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 28, c.A3);
	    c.S4 = c.S6;
	    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 22, c.S4);
	L1:
	    c.RA = 2148492608;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	    _dbl_shift(c, m);
	    // _add_mant_d gets the destination SP+24 in A0, the first pair's words in A1/A2, and the
	    // second pair's low word in A3, with its high word passed through SP+16.
	    c.V0 = mem.ReadU32(c.SP + 36);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36, c.V0);
	    mem.WriteU32(c.SP + 16, c.V0);
	    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
	    c.A3 = mem.ReadU32(c.SP + 32);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 32, c.A3);
	    c.A1 = mem.ReadU32(c.SP + 24);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24, c.A1);
	    c.A2 = mem.ReadU32(c.SP + 28);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 28, c.A2);
	    var tmpSP_7 = c.SP;
	    c.A0 = c.SP + 24;
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP_7);
	    c.RA = 2148492640;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	    _add_mant_d(c, m);
	    c.A2 = mem.ReadU32(c.SP + 28);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 28, c.A2);
	    // A summed high word with bit 31 clear is handled here. If both words are zero, the zero
	    // pair from SP+48/52 is returned; otherwise normalization starts at L2.
	    if ((int)c.A2 >= 0)
	    {
		if (c.A2 != 0)
		    goto L2;
		c.V0 = mem.ReadU32(c.SP + 24);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
		if (c.V0 != 0)
		    goto L2;
		c.V0 = mem.ReadU32(c.SP + 48);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48, c.V0);
		c.V1 = mem.ReadU32(c.SP + 52);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 52, c.V1);
		goto L4;
	    }
	    // A summed high word with bit 31 set makes the result negative: S7 takes 0x80000000, and
	    // the pair at SP+24 is passed to _mainasu as the operands were.
	    var tmpSP_8 = c.SP;
	    c.A0 = c.SP + 24;
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP_8);
	    c.A1 = mem.ReadU32(c.SP + 24);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24, c.A1);
	    c.S7 = 2147483648;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
	    c.RA = 2148492712;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	    _mainasu(c, m);
	L2:
	    c.V0 = mem.ReadU32(c.SP + 28);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
	    // 0xE0000000 covers bits 29..31 of the high word. If none is set, the pair is shifted by
	    // one with flag 0 until one is. S4 drops by one per call, with the last decrement after
	    // the loop exits, so each shift made lowers the exponent once.
	    c.V1 = 3758096384;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
	    var tmpV0_17 = c.V0;
	    var tmpV1_12 = c.V1;
	    c.V0 = tmpV0_17 & tmpV1_12;
	    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmpV0_17, tmpV1_12);
	    if (c.V0 != 0)
	    {
		c.S0 = 3758096384;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
	    }
	    else
	    {
		c.S0 = 3758096384;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
		c.S1 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
		while (true)
		{
		    // Interrupts are polled on every pass, since the number of iterations depends on the
		    // data.
		    Interrupts.Poll(c, m);
		    var tmpSP_9 = c.SP;
		    c.A0 = c.SP + 24;
		    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP_9);
		    mem.WriteU32(c.SP + 16, c.S1);
		    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
		    c.A2 = mem.ReadU32(c.SP + 24);
		    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 24, c.A2);
		    c.A3 = mem.ReadU32(c.SP + 28);
		    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 28, c.A3);
		    c.A1 = 0;
		    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
		    c.RA = 2148492760;
		    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		    _dbl_shift(c, m);
		    c.V0 = mem.ReadU32(c.SP + 28);
		    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
		    var tmpV0_18 = c.V0;
		    var tmpS0 = c.S0;
		    c.V0 = tmpV0_18 & tmpS0;
		    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, tmpV0_18, tmpS0);
		    if (c.V0 != 0)
			break;
		    var tmpS4_4 = c.S4;
		    c.S4 = unchecked(c.S4 - 1);
		    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, -1, c.S4, tmpS4_4);
		}
		var tmpS4_5 = c.S4;
		c.S4 = unchecked(c.S4 - 1);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, -1, c.S4, tmpS4_5);
	    }
	    c.V0 = mem.ReadU32(c.SP + 28);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
	    // S0 now holds 0x40000000. When bit 30 of the high word is set, the pair is shifted by one
	    // with flag 1 and S4 goes up by one.
	    c.S0 = 1073741824;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
	    var tmpV0_19 = c.V0;
	    var tmpS0_1 = c.S0;
	    c.V0 = tmpV0_19 & tmpS0_1;
	    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, tmpV0_19, tmpS0_1);
	    if (c.V0 == 0)
	    {
		var tmpSP_10 = c.SP;
		c.A0 = c.SP + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP_10);
	    }
	    else
	    {
		var tmpSP_11 = c.SP;
		c.A0 = c.SP + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP_11);
		c.A1 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		c.V0 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		mem.WriteU32(c.SP + 16, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
		c.A2 = mem.ReadU32(c.SP + 24);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 24, c.A2);
		c.A3 = mem.ReadU32(c.SP + 28);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 28, c.A3);
		var tmpS4_6 = c.S4;
		c.S4 = unchecked(c.S4 + 1);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, tmpS4_6);
		c.RA = 2148492828;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		_dbl_shift(c, m);
	    }
	    // The constant added is 255, or 256 when bit 9 of the low word is set; a low word ending
	    // in 0x200, for example, gets 256. It is stored as a pair (SP+40 holds the constant, SP+44
	    // holds zero) and summed into SP+24 with _add_mant_d.
	    c.V0 = mem.ReadU32(c.SP + 24);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
	    c.V1 = 255;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
	    var tmpV0_20 = c.V0;
	    c.V0 = c.V0 & 512;
	    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, tmpV0_20);
	    if (c.V0 == 0)
	    {
		mem.WriteU32(c.SP + 44, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 44, 0);
	    }
	    else
	    {
		mem.WriteU32(c.SP + 44, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 44, 0);
		c.V1 = 256;
		if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
	    }
	    mem.WriteU32(c.SP + 40, c.V1);
	    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 40, c.V1);
	    mem.WriteU32(c.SP + 16, 0);
	    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
	    c.A3 = mem.ReadU32(c.SP + 40);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 40, c.A3);
	    c.A1 = mem.ReadU32(c.SP + 24);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24, c.A1);
	    c.A2 = mem.ReadU32(c.SP + 28);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 28, c.A2);
	    var tmpSP_12 = c.SP;
	    c.A0 = c.SP + 24;
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP_12);
	    c.RA = 2148492880;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	    _add_mant_d(c, m);
	    // The addition can set bit 30 again, so the one-place flag-1 shift and the exponent
	    // increment are repeated.
	    c.V0 = mem.ReadU32(c.SP + 28);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
	    var tmpV0_21 = c.V0;
	    var tmpS0_2 = c.S0;
	    c.V0 = tmpV0_21 & tmpS0_2;
	    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, tmpV0_21, tmpS0_2);
	    if (c.V0 == 0)
	    {
		var tmpSP_13 = c.SP;
		c.A0 = c.SP + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP_13);
	    }
	    else
	    {
		var tmpSP_14 = c.SP;
		c.A0 = c.SP + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP_14);
		c.A1 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		c.V0 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		mem.WriteU32(c.SP + 16, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
		c.A2 = mem.ReadU32(c.SP + 24);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 24, c.A2);
		c.A3 = mem.ReadU32(c.SP + 28);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 28, c.A3);
		var tmpS4_7 = c.S4;
		c.S4 = unchecked(c.S4 + 1);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, tmpS4_7);
		c.RA = 2148492928;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		_dbl_shift(c, m);
	    }
	    var tmpSP_15 = c.SP;
	    c.A0 = c.SP + 24;
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, tmpSP_15);
	    c.V0 = 9;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	    mem.WriteU32(c.SP + 16, c.V0);
	    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
	    c.A2 = mem.ReadU32(c.SP + 24);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 24, c.A2);
	    c.A3 = mem.ReadU32(c.SP + 28);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 28, c.A3);
	    c.A1 = 1;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
	    c.RA = 2148492956;
	    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	    _dbl_shift(c, m);
	    // 0xFFEF0000 | 0xFFFF is 0xFFEFFFFF, which clears only bit 20 of the high word, the
	    // leading one added before the sum.
	    c.V1 = 4293853184;
	    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
	    c.V0 = mem.ReadU32(c.SP + 28);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
	    var tmpV1_13 = c.V1;
	    c.V1 = c.V1 | 65535;
	    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, tmpV1_13);
	    var tmpV0_22 = c.V0;
	    var tmpV1_14 = c.V1;
	    c.V1 = tmpV0_22 & tmpV1_14;
	    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 2, 3, c.V1, tmpV0_22, tmpV1_14);
	    var tmpS4_8 = c.S4;
	    // An exponent of 2047 or more is reported through _err_math with arguments 34 and 11. It
	    // then returns low word 0 with high word 0x7FF00000, or 0xFFF00000 when S7 is set, the
	    // positive or negative infinity encoding.
	    c.V0 = (uint)(((int)c.S4 < 2047) ? 1 : 0);
	    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, 2047, c.V0, tmpS4_8);
	    if (c.V0 != 0)
	    {
		mem.WriteU32(c.SP + 28, c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 28, c.V1);
	    }
	    else
	    {
		mem.WriteU32(c.SP + 28, c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 28, c.V1);
		c.A0 = 34;
		if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
		c.A1 = 11;
		if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		c.RA = 2148492996;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		_err_math(c, m);
		if (c.S7 == 0)
		{
		    c.V0 = 2146435072;
		    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		}
		else
		{
		    c.V0 = 2146435072;
		    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		    c.V0 = 4293918720;
		    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		}
		c.S3 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
		c.S2 = 0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
		goto L3;
	    }
	    // Repacking ORs the exponent shifted into bits 20..30, the sign from S7 and the masked
	    // high word into S3, and takes the low word from SP+24 into S2. For example, S4 = 1023, S7
	    // = 0 and a zero fraction give 0x3FF00000, the high word of 1.0.
	    var tmpS4_9 = c.S4;
	    c.V0 = tmpS4_9 << 20;
	    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 20, c.V0, tmpS4_9);
	    var tmpS7 = c.S7;
	    var tmpV0_23 = c.V0;
	    c.V0 = tmpS7 | tmpV0_23;
	    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 23, 2, c.V0, tmpS7, tmpV0_23);
	    var tmpV0_24 = c.V0;
	    var tmpV1_15 = c.V1;
	    c.S3 = tmpV0_24 | tmpV1_15;
	    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 2, 3, c.S3, tmpV0_24, tmpV1_15);
	    c.S2 = mem.ReadU32(c.SP + 24);
	    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
	}
    // L3 returns S2/S3 as the low and high words in V0/V1. L4 is entered from elsewhere with V0/V1
    // already set.
    L3:
	c.V0 = c.S2;
	if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
	c.V1 = c.S3;
	if (Pgxp.CpuTracking) PgxpCpu.Move(3, 19, c.V1);
    L4:
	c.RA = mem.ReadU32(c.SP + 88);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
	c.S7 = mem.ReadU32(c.SP + 84);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 84, c.S7);
	c.S6 = mem.ReadU32(c.SP + 80);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 80, c.S6);
	c.S5 = mem.ReadU32(c.SP + 76);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76, c.S5);
	c.S4 = mem.ReadU32(c.SP + 72);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72, c.S4);
	c.S3 = mem.ReadU32(c.SP + 68);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3);
	c.S2 = mem.ReadU32(c.SP + 64);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2);
	c.S1 = mem.ReadU32(c.SP + 60);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
	c.S0 = mem.ReadU32(c.SP + 56);
	if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
	var tmpSP_16 = c.SP;
	c.SP = c.SP + 96;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, tmpSP_16);
    }
}
