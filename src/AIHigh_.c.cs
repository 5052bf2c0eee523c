/*
 * Runs one routine on a MIPS-style register context `c` and memory `m`. It first calls
 * `__16AIHigh_BasicPerpP8Car_tObj` on the object passed in `A0`. It then writes a pointer into the
 * object and fills the block at object+0x8C, choosing a table entry from words read at 0x801144A4.
 * Only when the word at 0x801144B8 is nonzero does it derive further values: two signed products,
 * a halfword, a divided quotient and an optional `fixedmult` result. Each register or memory step
 * is followed by a matching `PgxpCpu` call, which runs only while `Pgxp.Pgxp.CpuTracking` is set
 * and is given the MIPS register numbers involved.
 */
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// On entry `A0` holds the object's address, and on return `V0` holds that same address. `S0`,
    /// `S1`, `RA` and `SP` are restored from a 0x20-byte stack frame, so callers see them
    /// unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void __13AIHigh_PlayerP8Car_tObj_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The memory accesses below use `PSMemory` directly, so `m` must be that type or this cast
        // throws.
        var b = (RecompOne.Runtime.Memory.PSMemory)m;
        uint prev;
        long product;

        // The frame keeps `S0` at +0x10, `S1` at +0x14 and `RA` at +0x18; `RA` must be saved
        // before the call below overwrites it.
        prev = c.SP;
        c.SP -= 0x20;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)-32, c.SP, prev);
        b.WriteU32(c.SP + 0x14u, c.S1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
        // `S1` keeps the object address for the whole routine, because `A0` is reused as scratch
        // after the call.
        c.S1 = c.A0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(17, 4, c.S1);
        b.WriteU32(c.SP + 0x18u, c.RA);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 0x18u, c.RA);
        b.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        // `RA` is loaded with the return address before the call, the way a jump-and-link would
        // set it; `A0` still holds the object, so the callee works on the same object.
        c.RA = 0x8006_30C8u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        __16AIHigh_BasicPerpP8Car_tObj(c, m);

        // Builds the constant 0x80055868 with `lui`/`addi` and stores it at object+0x14; `V1`
        // becomes the base 0x801144A4, whose words at +4 and +0xC pick the table entry.
        c.V0 = 0x8005_0000u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 += 0x5868u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, (short)22632, c.V0, prev);
        c.V1 = 0x8011_0000u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
        prev = c.V1;
        c.V1 += 0x44A4u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, (short)17572, c.V1, prev);
        b.WriteU32(c.S1 + 0x14u, c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S1 + 0x14u, c.V0);
        c.V0 = b.ReadU32(c.V1 + 0x4u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V1 + 0x4u, c.V0);
        c.V1 = b.ReadU32(c.V1 + 0xCu);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V1 + 0xCu, c.V1);
        prev = c.V0;
        // XOR with 2 followed by the unsigned compare makes `A0` equal to 1 unless the word at
        // base+4 is exactly 2, in which case it is 0.
        c.V0 ^= 0x2u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(2, 2, (ushort)2, c.V0, prev);
        c.A0 = (0x0u < c.V0) ? 1u : 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sltu(4, 0, 2, c.A0, 0x0u, c.V0);
        c.V0 = 0x1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        // The table index base is 2 when the word at base+0xC equals 1; otherwise it is 4 if the
        // signed word at 0x8013DAF8 is positive and 0 if not.
        if (c.V1 != c.V0)
        {
            c.A1 = c.S1 + 0x8Cu;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 17, (short)140, c.A1, c.S1);
            c.V0 = 0x8014_0000u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 0x2508u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 - 0x2508u, c.V0);
            prev = c.V0;
            // Signed test, so a negative word counts the same as zero, and the shift by 2 turns
            // the 0/1 result into 0 or 4.
            c.V0 = (0 < (int)c.V0) ? 1u : 0u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 0, 2, c.V0, 0x0u, prev);
            prev = c.V0;
            c.V0 <<= 2;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        }
        else
        {
            c.A1 = c.S1 + 0x8Cu;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 17, (short)140, c.A1, c.S1);
            c.V0 = 0x2u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // The index (0 to 5) is scaled by 8 to select an 8-byte entry of the table at 0x8010E178.
        // For example, base 2 with `A0` = 1 gives index 3 and entry 0x8010E190.
        c.V1 = c.V0 + c.A0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 2, 4, c.V1, c.V0, c.A0);
        prev = c.V1;
        c.V1 <<= 3;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 3, 3, c.V1, prev);
        c.V0 = 0x8011_0000u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 -= 0x1E88u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, (short)-7816, c.V0, prev);
        prev = c.V1;
        c.V1 = prev + c.V0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
        b.WriteU32(c.A1 + 0x4u, c.V1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.A1 + 0x4u, c.V1);
        c.V0 = c.V1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 3, c.V0);
        // The block at object+0x8C gets the entry pointer at +4, and its words at +0, +8, +0xC,
        // +0x14, +0x18, +0x1C and +0x20 are cleared.
        b.WriteU32(c.A1 + 0x8u, 0x0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A1 + 0x8u, 0x0u);
        // This reads back the word just cleared, so the multiply-by-52 built from it below adds
        // nothing here.
        c.V1 = b.ReadU32(c.A1 + 0x8u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A1 + 0x8u, c.V1);
        b.WriteU32(c.A1, 0x0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A1, 0x0u);
        b.WriteU32(c.A1 + 0xCu, 0x0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A1 + 0xCu, 0x0u);
        c.A0 = b.ReadU32(c.V0 + 0x4u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.V0 + 0x4u, c.A0);
        b.WriteU32(c.A1 + 0x18u, 0x0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A1 + 0x18u, 0x0u);
        b.WriteU32(c.A1 + 0x20u, 0x0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A1 + 0x20u, 0x0u);
        b.WriteU32(c.A1 + 0x14u, 0x0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A1 + 0x14u, 0x0u);
        b.WriteU32(c.A1 + 0x1Cu, 0x0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A1 + 0x1Cu, 0x0u);
        // Shifts and adds compute `V1` × 52: ((2v + v) × 4 + v) × 4 = 52v, a stride of 0x34 bytes
        // per record.
        c.V0 = c.V1 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
        prev = c.V0;
        c.V0 = prev + c.V1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        prev = c.V0;
        c.V0 <<= 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 = prev + c.V1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
        prev = c.V0;
        c.V0 <<= 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        // `A0` becomes the entry's second word plus 52 × the index at +8, which is stored as the
        // record pointer at block+0x10.
        prev = c.A0;
        c.A0 = prev + c.V0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, prev, c.V0);
        c.V0 = 0x8011_0000u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
        c.A2 = c.V0 + 0x44A4u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(6, 2, (short)17572, c.A2, c.V0);
        b.WriteU32(c.A1 + 0x10u, c.A0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(4, c.A1 + 0x10u, c.A0);
        // Object+0x7C and +0x80 are cleared on both paths below, before the global flag is tested.
        b.WriteU32(c.S1 + 0x7Cu, 0x0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S1 + 0x7Cu, 0x0u);
        b.WriteU32(c.S1 + 0x80u, 0x0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S1 + 0x80u, 0x0u);
        c.V0 = b.ReadU32(c.A2 + 0x14u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A2 + 0x14u, c.V0);
        // When the word at 0x801144B8 is zero, the routine returns with only the fields set above.
        if (c.V0 == 0x0u)
        {
            c.A1 = c.S1 + 0x8Cu;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 17, (short)140, c.A1, c.S1);
        }
        else
        {
            c.A1 = c.S1 + 0x8Cu;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 17, (short)140, c.A1, c.S1);
            c.V0 = 0x8014_0000u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 0x2728u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 - 0x2728u, c.V0);
            c.V1 = b.ReadU32(c.A1 + 0x10u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A1 + 0x10u, c.V1);
            c.A0 = b.ReadU32(c.V0 + 0x4u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.V0 + 0x4u, c.A0);
            c.V0 = b.ReadU32(c.V1 + 0x20u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V1 + 0x20u, c.V0);
            // Signed 32×32 product of the word at (pointer in 0x8013D8D8)+4 and the record's word
            // at +0x20. Only the low 32 bits (`LO`) are kept, at object+0x84.
            product = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true);
            c.V0 = b.ReadU32(c.S1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S1, c.V0);
            c.A3 = c.LO;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO);
            b.WriteU32(c.S1 + 0x84u, c.A3);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(7, c.S1 + 0x84u, c.A3);
            // The halfword at +8 of the structure that object+0 points to is sign-extended before
            // being stored at object+0x88.
            c.V0 = (uint)(short)b.ReadU16(c.V0 + 0x8u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2, c.V0 + 0x8u, c.V0);
            c.S0 = c.A1;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16, 5, c.S0);
            b.WriteU32(c.S1 + 0x88u, c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S1 + 0x88u, c.V0);
            c.V0 = b.ReadU32(c.S0 + 0xCu);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S0 + 0xCu, c.V0);
            // Both branches clear block+8; the negative branch also clears block+0xC, so after
            // this the index word at +8 is always zero.
            if ((int)c.V0 >= 0)
            {
                b.WriteU32(c.S0 + 0x8u, 0x0u);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 0x8u, 0x0u);
            }
            else
            {
                b.WriteU32(c.S0 + 0x8u, 0x0u);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 0x8u, 0x0u);
                b.WriteU32(c.S0 + 0xCu, 0x0u);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 0xCu, 0x0u);
            }
            c.V1 = b.ReadU32(c.S0 + 0x8u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.S0 + 0x8u, c.V1);
            c.A0 = b.ReadU32(c.S0 + 0x4u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.S0 + 0x4u, c.A0);
            // Recomputes the record pointer as the entry's second word plus 52 × index, as above,
            // and stores it again at block+0x10.
            c.V0 = c.V1 << 1;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            prev = c.V0;
            c.V0 = prev + c.V1;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            prev = c.V0;
            c.V0 <<= 2;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = prev + c.V1;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            c.V1 = b.ReadU32(c.A0 + 0x4u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A0 + 0x4u, c.V1);
            prev = c.V0;
            c.V0 <<= 2;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V1;
            c.V1 = prev + c.V0;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
            b.WriteU32(c.S0 + 0x10u, c.V1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.S0 + 0x10u, c.V1);
            // The record's word at +0x24 is multiplied by the word at 0x8013D8E8, again keeping
            // only the low 32 bits.
            c.V1 = b.ReadU32(c.V1 + 0x24u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V1 + 0x24u, c.V1);
            c.V0 = 0x8014_0000u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 0x2718u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V0 - 0x2718u, c.V0);
            product = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
            c.V1 = c.LO;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
            // Adding 0xFFFF to negative values before the arithmetic shift by 16 makes the
            // division by 65536 round toward zero. For example, −1 becomes 65534 >> 16 = 0 rather
            // than −1.
            if ((int)c.V1 >= 0)
            {
                c.V0 = 0xFFFFu;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, 0x0u);
            }
            else
            {
                c.V0 = 0xFFFFu;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, 0x0u);
                prev = c.V1;
                c.V1 = prev + c.V0;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
            }
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(3, 3, 16, c.V1, prev);
            // The divisor is that scaled value times 32, and the dividend is 0x10000. For example,
            // a scaled value of 4 gives 65536 / 128 = 512.
            c.A0 = c.V1 << 5;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 3, 5, c.A0, c.V1);
            c.V0 = 0x1_0000u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            // The division runs only for a nonzero divisor, and the 0x80000000 / −1 pair is given
            // a fixed result, so neither case raises a .NET exception.
            if (c.A0 != 0x0u)
            {
                if (c.V0 == 0x8000_0000u && c.A0 == 0xFFFF_FFFFu)
                {
                    c.LO = 0x8000_0000u;
                    c.HI = 0x0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Div(2, 4, c.HI, c.LO, c.V0, c.A0, true);
            // These checks follow the MIPS divide-trap sequence: a zero divisor, or a −1 divisor
            // with a 0x80000000 dividend, calls `Bios.Break`. In those cases `LO` and `HI` keep
            // their earlier contents.
            if (c.A0 == 0x0u) Bios.Break(c, m);
            c.At = 0xFFFF_FFFFu;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(1, c.At);
            bool divisorIsMinusOne = c.A0 == c.At;
            c.At = 0x8000_0000u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(1, c.At);
            if (divisorIsMinusOne && c.V0 == c.At) Bios.Break(c, m);
            // `A0` takes the quotient; the scaled value shifted left by 21 goes to object+0x8C,
            // the first word of the block, and the quotient to block+0x1C.
            c.A0 = c.LO;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
            prev = c.V1;
            c.V1 <<= 21;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 3, 21, c.V1, prev);
            b.WriteU32(c.S1 + 0x8Cu, c.V1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.S1 + 0x8Cu, c.V1);
            b.WriteU32(c.S0 + 0x1Cu, c.A0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(4, c.S0 + 0x1Cu, c.A0);
            c.V1 = b.ReadU32(c.A2 + 0x4u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A2 + 0x4u, c.V1);
            c.V0 = 0x2u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
            bool scaleSpeed;
            // The word at 0x801144A8 selects a `fixedmult` argument. For 2 it is 0x13333 and for 4
            // it is 0xA8F5; any other value skips the call and leaves the quotient in place.
            if (c.V1 != c.V0)
            {
                c.V0 = 0x4u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                scaleSpeed = c.V1 == c.V0;
                c.A1 = 0xA8F5u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(5, 0, (ushort)43253, c.A1, 0x0u);
            }
            else
            {
                c.V0 = 0x4u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                c.A1 = 0x1_0000u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1);
                prev = c.A1;
                c.A1 |= 0x3333u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(5, 5, (ushort)13107, c.A1, prev);
                scaleSpeed = true;
            }
            // `fixedmult` is given the quotient in `A0` and the constant in `A1`, and its `V0`
            // result replaces block+0x1C. `S0` and `S1` survive the call because the code relies
            // on them afterwards.
            if (scaleSpeed)
            {
                c.RA = 0x8006_3294u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                b.WriteU32(c.S0 + 0x1Cu, c.V0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S0 + 0x1Cu, c.V0);
            }
            // Block+0x18 is cleared last on this path, after the optional call.
            b.WriteU32(c.S0 + 0x18u, 0x0u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 0x18u, 0x0u);
        }

        // `V0` returns the object address, and the saved registers are reloaded before the frame
        // is released, undoing the prologue in reverse.
        c.V0 = c.S1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 17, c.V0);
        c.RA = b.ReadU32(c.SP + 0x18u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 0x18u, c.RA);
        c.S1 = b.ReadU32(c.SP + 0x14u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
        c.S0 = b.ReadU32(c.SP + 0x10u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        prev = c.SP;
        c.SP += 0x20;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);
    }
}
