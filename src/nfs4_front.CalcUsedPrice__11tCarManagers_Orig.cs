/*
 * Computes a used-car price and records a car purchase for a manager structure whose address
 * arrives in A0, working on emulated registers in CpuContext and memory in PSMemory. Both methods
 * get a record pointer from func_80016374 and read a base price from offset 32 of that record.
 * CalcUsedPrice adds option costs selected by flag bits in the manager's 4-byte slot, then scales
 * the total to one half or three quarters. PurchaseCar fills the first free slot among 32 in a
 * 128-byte group, free meaning a negative byte at slot offset 8, and returns the base price, or 0
 * when no slot is free. Each step also mirrors its effect into the PGXP tracker whenever
 * CpuTracking is set.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;

using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
public static partial class nfs4_front {
    /// <summary>
    /// Returns in V0 the price for the 16-bit index in A1 within the manager at A0, or 0 when the
    /// index is below the word at the manager's start, the slot's car byte is -1, or func_80016374
    /// returns null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CalcUsedPrice__11tCarManagers_Orig(CpuContext c, IMemory m) { var b = (PSMemory)m;
	{ uint __p = c.SP; c.SP = unchecked(c.SP + 4294967264u); if (CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, __p); } }
	// S0, S1, S2 and RA are saved in the 32-byte frame because they are reused as working
	// registers and the call below overwrites RA; they are restored at the end.
	b.WriteU32(c.SP + 24u, c.S2); if (CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
	c.S2 = c.A0; if (CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
	b.WriteU32(c.SP + 16u, c.S0); if (CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
	{ uint __p = c.A1; c.A1 = unchecked(c.A1 << 16); if (CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, __p); } }
	b.WriteU32(c.SP + 28u, c.RA); if (CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
	b.WriteU32(c.SP + 20u, c.S1); if (CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
	// The word at the manager's start is the lowest valid index, and slots are addressed relative
	// to it.
	c.V1 = b.ReadU32(c.S2); if (CpuTracking) { PgxpCpu.Lw(3, c.S2, c.V1); }
	{ uint __p = c.A1; c.S1 = unchecked((uint)((int)c.A1 >> 16)); if (CpuTracking) { PgxpCpu.Sra(17, 5, 16, c.S1, __p); } }
	// This is an unsigned compare of the index, which was sign-extended by the shift pair, against
	// the base. An index below the base gives 0. A negative index becomes a huge unsigned value
	// and passes this test.
	c.V0 = c.S1 < c.V1 ? 1u : 0u; if (CpuTracking) { PgxpCpu.Sltu(2, 17, 3, c.V0, c.S1, c.V1); }
	if (c.V0 != 0u) {
		c.S0 = 0u; if (CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
		c.V0 = c.S0; if (CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
	} else {
		c.S0 = 0u; if (CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
		// The slot address is manager + (index - base) * 4, with the slot's fields at +8 onward.
		// For base 5 and index 7, the car byte is read from manager + 16.
		c.V0 = unchecked(c.S1 - c.V1); if (CpuTracking) { PgxpCpu.Sub(2, 17, 3, c.V0, c.S1, c.V1); }
		{ uint __p = c.V0; c.V0 = unchecked(c.V0 << 2); if (CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __p); } }
		{ uint __p = c.V0; c.V0 = unchecked(c.S2 + __p); if (CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, c.S2, __p); } }
		// The byte is sign-extended, so 0xFF compares equal to -1 on the next line and leads to a
		// 0 result.
		c.A1 = (uint)(sbyte)b.ReadU8(c.V0 + 8u); if (CpuTracking) { PgxpCpu.Invalidate(5); }
		c.V0 = 4294967295u; if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
		if (c.A1 == c.V0) {
			c.V0 = c.S0; if (CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
		} else {
			c.V0 = c.S0; if (CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
			c.A0 = c.S2; if (CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
			// RA gets the fixed return address. func_80016374 receives the manager in A0 and the
			// car byte in A1, and its V0 result is used as a record pointer.
			c.RA = 2147575008u; if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
			func_80016374(c, m);
			c.A0 = c.V0; if (CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
			// A null record pointer gives a result of 0.
			if (c.A0 == 0u) {
				c.V0 = c.S0; if (CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
			} else {
				c.V0 = c.S0; if (CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
				// The slot address is recomputed because the call overwrote V0, while S1 and S2
				// keep their values across it.
				c.V0 = b.ReadU32(c.S2); if (CpuTracking) { PgxpCpu.Lw(2, c.S2, c.V0); }
				{ uint __p = c.V0; c.V0 = unchecked(c.S1 - __p); if (CpuTracking) { PgxpCpu.Sub(2, 17, 2, c.V0, c.S1, __p); } }
				{ uint __p = c.V0; c.V0 = unchecked(c.V0 << 2); if (CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __p); } }
				{ uint __p = c.V0; c.V0 = unchecked(c.S2 + __p); if (CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, c.S2, __p); } }
				// The slot byte at +9 holds flags. Bits 0, 1 and 2 add the words at record offsets
				// 36, 40 and 44 to the base price at offset 32.
				c.V1 = b.ReadU8(c.V0 + 9u); if (CpuTracking) { PgxpCpu.Invalidate(3); }
				c.S0 = b.ReadU32(c.A0 + 32u); if (CpuTracking) { PgxpCpu.Lw(16, c.A0 + 32u, c.S0); }
				c.V0 = c.V1 & 1u; if (CpuTracking) { PgxpCpu.Andi(2, 3, 1, c.V0, c.V1); }
				if (c.V0 == 0u) {
					c.V0 = c.V1 & 2u; if (CpuTracking) { PgxpCpu.Andi(2, 3, 2, c.V0, c.V1); }
				} else {
					c.V0 = c.V1 & 2u; if (CpuTracking) { PgxpCpu.Andi(2, 3, 2, c.V0, c.V1); }
					c.V0 = b.ReadU32(c.A0 + 36u); if (CpuTracking) { PgxpCpu.Lw(2, c.A0 + 36u, c.V0); }
					{ uint __p = c.S0; c.S0 = unchecked(__p + c.V0); if (CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, __p, c.V0); } }
					c.V0 = c.V1 & 2u; if (CpuTracking) { PgxpCpu.Andi(2, 3, 2, c.V0, c.V1); }
				}
				if (c.V0 == 0u) {
					c.V0 = c.V1 & 4u; if (CpuTracking) { PgxpCpu.Andi(2, 3, 4, c.V0, c.V1); }
				} else {
					c.V0 = c.V1 & 4u; if (CpuTracking) { PgxpCpu.Andi(2, 3, 4, c.V0, c.V1); }
					c.V0 = b.ReadU32(c.A0 + 40u); if (CpuTracking) { PgxpCpu.Lw(2, c.A0 + 40u, c.V0); }
					{ uint __p = c.S0; c.S0 = unchecked(__p + c.V0); if (CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, __p, c.V0); } }
					c.V0 = c.V1 & 4u; if (CpuTracking) { PgxpCpu.Andi(2, 3, 4, c.V0, c.V1); }
				}
				if (c.V0 != 0u) {
					c.V0 = b.ReadU32(c.A0 + 44u); if (CpuTracking) { PgxpCpu.Lw(2, c.A0 + 44u, c.V0); }
					{ uint __p = c.S0; c.S0 = unchecked(__p + c.V0); if (CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, __p, c.V0); } }
				}
				// A zero byte at record offset 195 halves the total with an arithmetic shift;
				// otherwise the total becomes three quarters. The shift into V0 on the next line
				// is overwritten before it is used.
				c.V0 = b.ReadU8(c.A0 + 195u); if (CpuTracking) { PgxpCpu.Invalidate(2); }
				if (c.V0 == 0u) {
					c.V0 = unchecked(c.S0 << 1); if (CpuTracking) { PgxpCpu.Sll(2, 16, 1, c.V0, c.S0); }
					{ uint __p = c.S0; c.S0 = unchecked((uint)((int)c.S0 >> 1)); if (CpuTracking) { PgxpCpu.Sra(16, 16, 1, c.S0, __p); } }
				} else {
					// The three-quarters path computes 3 * total and then divides by 4. For a
					// total of 1200, 3600 >> 2 gives 900.
					c.V0 = unchecked(c.S0 << 1); if (CpuTracking) { PgxpCpu.Sll(2, 16, 1, c.V0, c.S0); }
					{ uint __p = c.V0; c.V0 = unchecked(__p + c.S0); if (CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, __p, c.S0); } }
					if (unchecked((int)c.V0) >= 0) {
						c.S0 = unchecked((uint)((int)c.V0 >> 2)); if (CpuTracking) { PgxpCpu.Sra(16, 2, 2, c.S0, c.V0); }
					} else {
						// A negative product gets 3 added before the shift so the division
						// truncates toward zero. For example, -15 becomes -12, and -12 >> 2 gives
						// -3, where a plain shift would give -4.
						c.S0 = unchecked((uint)((int)c.V0 >> 2)); if (CpuTracking) { PgxpCpu.Sra(16, 2, 2, c.S0, c.V0); }
						{ uint __p = c.V0; c.V0 = unchecked(c.V0 + 3u); if (CpuTracking) { PgxpCpu.Addi(2, 2, 3, c.V0, __p); } }
						c.S0 = unchecked((uint)((int)c.V0 >> 2)); if (CpuTracking) { PgxpCpu.Sra(16, 2, 2, c.S0, c.V0); }
					}
				}
				c.V0 = c.S0; if (CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
			}
		}
	}
	// Every path, including the early zero results, ends here to restore the saved registers and
	// pop the frame.
	c.RA = b.ReadU32(c.SP + 28u); if (CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
	c.S2 = b.ReadU32(c.SP + 24u); if (CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
	c.S1 = b.ReadU32(c.SP + 20u); if (CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
	c.S0 = b.ReadU32(c.SP + 16u); if (CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
	{ uint __p = c.SP; c.SP = unchecked(c.SP + 32u); if (CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, __p); } }
    }

    // PurchaseCar__11tCarManagersss — hookable
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(36)]
    public static void PurchaseCar__11tCarManagersss(CpuContext c, IMemory m) {
        // If a delegate is installed in hook slot 36, it runs instead of
        // PurchaseCar__11tCarManagersss_Orig with the same context and memory, and it alone sets
        // V0.
        var fn = __HookSlots[36];
        if (fn != null) fn(c, m);
        else PurchaseCar__11tCarManagersss_Orig(c, m);
    }

    /// <summary>
    /// Takes the manager in A0, a 16-bit value in A1 stored as the slot's car byte, a value in A2
    /// stored at slot +10, and a 16-bit group number in A3. Returns in V0 the word at offset 32 of
    /// the record that func_80016374 gives for A1, or 0 when all 32 slots in the group are taken.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PurchaseCar__11tCarManagersss_Orig(CpuContext c, IMemory m) { var b = (PSMemory)m;
	{ uint __p = c.SP; c.SP = unchecked(c.SP + 4294967256u); if (CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, __p); } }
	// S0 to S3 and RA are saved in the 40-byte frame, and the four arguments move into S registers
	// so they survive the call.
	b.WriteU32(c.SP + 20u, c.S1); if (CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
	c.S1 = c.A0; if (CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
	b.WriteU32(c.SP + 16u, c.S0); if (CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
	c.S0 = c.A3; if (CpuTracking) { PgxpCpu.Move(16, 7, c.S0); }
	b.WriteU32(c.SP + 24u, c.S2); if (CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
	c.S2 = c.A1; if (CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
	b.WriteU32(c.SP + 28u, c.S3); if (CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
	c.S3 = c.A2; if (CpuTracking) { PgxpCpu.Move(19, 6, c.S3); }
	// This lookup passes a fixed address in A0 rather than the manager, with A1 sign-extended from
	// 16 bits.
	c.A0 = 2148597760u; if (CpuTracking) { PgxpCpu.Lui(4, c.A0); }
	{ uint __p = c.A1; c.A1 = unchecked(c.A1 << 16); if (CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, __p); } }
	{ uint __p = c.A0; c.A0 = unchecked(c.A0 + 21804u); if (CpuTracking) { PgxpCpu.Addi(4, 4, 21804, c.A0, __p); } }
	b.WriteU32(c.SP + 32u, c.RA); if (CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
	{ uint __p = c.A1; c.A1 = unchecked((uint)((int)c.A1 >> 16)); if (CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, __p); } }
	c.RA = 2147575252u; if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
	func_80016374(c, m);
	// A2 keeps the record pointer for the price read after a slot is claimed, and A0 becomes the
	// slot counter starting at 0.
	c.A2 = c.V0; if (CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
	c.A0 = 0u; if (CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
	{ uint __p = c.S0; c.S0 = unchecked(c.S0 << 16); if (CpuTracking) { PgxpCpu.Sll(16, 16, 16, c.S0, __p); } }
	{ uint __p = c.S0; c.S0 = unchecked((uint)((int)c.S0 >> 16)); if (CpuTracking) { PgxpCpu.Sra(16, 16, 16, c.S0, __p); } }
	// A1 = group * 128, the byte offset of a group of 32 four-byte slots. S0 becomes group plus a
	// fixed address and is the base for the byte written at +291.
	c.A1 = unchecked(c.S0 << 7); if (CpuTracking) { PgxpCpu.Sll(5, 16, 7, c.A1, c.S0); }
	c.V0 = 2148597760u; if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	{ uint __p = c.V0; c.V0 = unchecked(c.V0 + 22712u); if (CpuTracking) { PgxpCpu.Addi(2, 2, 22712, c.V0, __p); } }
	{ uint __p = c.S0; c.S0 = unchecked(__p + c.V0); if (CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, __p, c.V0); } }
	c.V0 = unchecked(c.A0 << 16); if (CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, c.A0); }
	bool stored = false;
	while (true) {
		// Interrupt polling runs once per pass of the slot search.
		Poll(c, m);
		{ uint __p = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 14)); if (CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, __p); } }
		{ uint __p = c.V0; c.V0 = unchecked(__p + c.A1); if (CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, __p, c.A1); } }
		// The slot address is manager + group * 128 + counter * 4, where the shift pair
		// sign-extends the counter from 16 bits. For group 2 and counter 3, this gives manager +
		// 268.
		c.V1 = unchecked(c.S1 + c.V0); if (CpuTracking) { PgxpCpu.Add(3, 17, 2, c.V1, c.S1, c.V0); }
		c.V0 = (uint)(sbyte)b.ReadU8(c.V1 + 8u); if (CpuTracking) { PgxpCpu.Invalidate(2); }
		// A non-negative car byte means the slot is taken, so the counter only advances.
		if (unchecked((int)c.V0) >= 0) {
			c.V0 = unchecked(c.A0 + 1u); if (CpuTracking) { PgxpCpu.Addi(2, 4, 1, c.V0, c.A0); }
		} else {
			c.V0 = unchecked(c.A0 + 1u); if (CpuTracking) { PgxpCpu.Addi(2, 4, 1, c.V0, c.A0); }
			// Claims the slot by writing the car byte at +8 and A2's low byte at +10, and clearing
			// the flag byte at +9 that CalcUsedPrice tests.
			b.WriteU8(c.V1 + 8u, (byte)c.S2); if (CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 8u, c.S2); }
			b.WriteU8(c.V1 + 10u, (byte)c.S3); if (CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 10u, c.S3); }
			b.WriteU8(c.V1 + 9u, 0); if (CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 9u, 0u); }
			// The byte at S0 + 291 receives the manager's first byte plus the slot counter,
			// truncated to 8 bits.
			c.V0 = b.ReadU8(c.S1); if (CpuTracking) { PgxpCpu.Invalidate(2); }
			{ uint __p = c.V0; c.V0 = unchecked(c.A0 + __p); if (CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, c.A0, __p); } }
			b.WriteU8(c.S0 + 291u, (byte)c.V0); if (CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 291u, c.V0); }
			c.V0 = b.ReadU32(c.A2 + 32u); if (CpuTracking) { PgxpCpu.Lw(2, c.A2 + 32u, c.V0); }
			stored = true;
			break;
		}
		c.A0 = c.V0; if (CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
		{ uint __p = c.V0; c.V0 = unchecked(c.V0 << 16); if (CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __p); } }
		{ uint __p = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 16)); if (CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __p); } }
		{ uint __p = c.V0; c.V0 = unchecked((int)c.V0) < 32 ? 1u : 0u; if (CpuTracking) { PgxpCpu.Slti(2, 2, 32, c.V0, __p); } }
		// The search stops after counter 31, and the counter is compared as a signed 16-bit value.
		if (c.V0 == 0u) break;
		c.V0 = unchecked(c.A0 << 16); if (CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, c.A0); }
	}
	// When no slot is free, the result is 0, and the shift just before it is overwritten.
	if (!stored) {
		c.V0 = unchecked(c.A0 << 16); if (CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, c.A0); }
		c.V0 = 0u; if (CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
	}
	// Both the claimed and the full paths restore the saved registers and pop the frame here.
	c.RA = b.ReadU32(c.SP + 32u); if (CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
	c.S3 = b.ReadU32(c.SP + 28u); if (CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
	c.S2 = b.ReadU32(c.SP + 24u); if (CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
	c.S1 = b.ReadU32(c.SP + 20u); if (CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
	c.S0 = b.ReadU32(c.SP + 16u); if (CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
	{ uint __p = c.SP; c.SP = unchecked(c.SP + 40u); if (CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, __p); } }
    }
}
