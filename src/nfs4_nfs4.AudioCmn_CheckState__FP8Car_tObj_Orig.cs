/*
 * Tests the object whose address arrives in A0 against several global words and its own fields,
 * and when they pass, makes a chain of calls to AudioCmn_GetAsyncSfx and func_8009B09C with
 * computed codes, then updates per-slot tables from 0x8013d9b0 onward and two GP-relative words.
 * The work runs on the register file in cpu and on memory through bus. RA and S0 to S4 are saved
 * in a 72-byte frame and reloaded at L13, which every path reaches. S2 is set to the object
 * address, S4 to the slot index byte at object offset 0x254, and S3 records whether a slot-coded
 * func_8009B09C post was already made in the second section. Most steps are followed by a matching
 * PGXP call when Pgxp.CpuTracking is set, and before each call RA is loaded with a fixed value and
 * arguments are placed in A0 to A2.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;
public static partial class nfs4_nfs4 {

    /// <summary>
    /// The object address comes in cpu.A0, and m has to be a PSMemory because of the cast below. No
    /// defined result is left in V0 for the caller; the effects are the memory stores and the calls
    /// made along the way.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AudioCmn_CheckState__FP8Car_tObj_Orig(CpuContext cpu, IMemory m) {
        // The cast throws InvalidCastException for any IMemory that is not a PSMemory. Every read
        // and write in this method goes through bus, while m itself is only forwarded to the
        // callees.
        PSMemory bus = (PSMemory)m;
        // Register declarations...
        uint prev;
        // Together with prev above, these keep operand values from before an update so that each
        // PGXP call gets both the inputs and the result; product holds the full 64-bit signed
        // multiply before it is split into HI and LO.
        uint lhs;
        uint rhs;
        long product;
        
        // Function body...
        prev = cpu.SP;
        // Reserves 72 bytes: RA and S0 to S4 go at SP+48 through SP+68, and the area from SP+0x10
        // is a scratch buffer handed to func_8009A0D0 and func_8009B09C. On every path into a
        // func_8009B09C call the word at SP+0x28 is written first. The matching +72 is at L13.
        cpu.SP = cpu.SP - 72;
        // Each PGXP call passes the register numbers plus the new and old values so the tracker
        // can follow the same step; with CpuTracking off only the plain register update takes
        // place.
        if (Pgxp.CpuTracking) { Addi(29, 29, -72, cpu.SP, prev); }
        // S2 is saved before it is loaded with the object address, since the caller's S2 has to
        // come back at L13 and the object address has to survive the calls below.
        bus.WriteU32(cpu.SP + 56, cpu.S2);
        if (Pgxp.CpuTracking) { Sw(18, cpu.SP + 56, cpu.S2); }
        // From here on S2 is the object base; the object fields 0x254, 0x264, 0x350, 0x360, 0x364,
        // 0x368 (indexed), 0x394, 0x39c and 0x564 are all read relative to it.
        cpu.S2 = cpu.A0;
        if (Pgxp.CpuTracking) { Move(18, 4, cpu.S2); }
        // The word at 0x801144a4 decides whether the bit-0x200 checks run: only the values 1 and 5
        // lead there, and any other value goes straight to L0.
        cpu.V0 = 0x80110000;
        if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
        cpu.A0 = bus.ReadU32(cpu.V0 + 0x44a4);
        if (Pgxp.CpuTracking) { Lw(4, cpu.V0 + 0x44a4, cpu.A0); }
        cpu.V1 = 1;
        if (Pgxp.CpuTracking) { Const(3, cpu.V1); }
        // RA must be stored because every call below loads RA with a new value before it is made;
        // S0, S1, S3 and S4 are stored because the body keeps values in them across those calls.
        bus.WriteU32(cpu.SP + 68, cpu.RA);
        if (Pgxp.CpuTracking) { Sw(31, cpu.SP + 68, cpu.RA); }
        bus.WriteU32(cpu.SP + 64, cpu.S4);
        if (Pgxp.CpuTracking) { Sw(20, cpu.SP + 64, cpu.S4); }
        bus.WriteU32(cpu.SP + 60, cpu.S3);
        if (Pgxp.CpuTracking) { Sw(19, cpu.SP + 60, cpu.S3); }
        bus.WriteU32(cpu.SP + 52, cpu.S1);
        if (Pgxp.CpuTracking) { Sw(17, cpu.SP + 52, cpu.S1); }
        bus.WriteU32(cpu.SP + 48, cpu.S0);
        if (Pgxp.CpuTracking) { Sw(16, cpu.SP + 48, cpu.S0); }
        // S4 takes the zero-extended byte at object offset 0x254 and is used, masked with 0xff, as
        // the slot index into the byte table at 0x8013d9b0 and the word tables at 0x8013d9b4,
        // 0x8013d9bc and 0x8013d9c4 (index times 4). A byte load has no PGXP value, so register
        // 20's tracked value is invalidated instead of recorded.
        cpu.S4 = bus.ReadU8(cpu.S2 + 0x254);
        if (Pgxp.CpuTracking) { Invalidate(20); }
        // Both arms put 5 in V0, so the test only picks the path: 1 goes directly to the flag
        // checks, 5 reaches them through the inner test, and every other value jumps to L0 with V0
        // already holding the 0x80110000 base that L0 needs.
        if (cpu.A0 == cpu.V1) {
            cpu.V0 = 5;
            if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
        } else {
            cpu.V0 = 5;
            if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
            if (cpu.A0 != cpu.V0) {
                cpu.V0 = 0x80110000;
                // The jump to L0 happens with or without tracking; when tracking is on, the Lui
                // call records V0's new value before the jump.
                if (!Pgxp.CpuTracking) { goto L0; }
                Lui(2, cpu.V0);
                goto L0;
            }
            cpu.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
        }
        // The word at 0x80110d0c is a pointer; if the word at offset 0x260 of the data it points
        // to has bit 0x200 set, the method returns through L13 without making any call. Example: a
        // flag word of 0x201 stops here, 0x001 goes on.
        cpu.V1 = 0x80110000;
        if (Pgxp.CpuTracking) { Lui(3, cpu.V1); }
        cpu.V0 = bus.ReadU32(cpu.V1 + 0xd0c);
        if (Pgxp.CpuTracking) { Lw(2, cpu.V1 + 0xd0c, cpu.V0); }
        cpu.V0 = bus.ReadU32(cpu.V0 + 0x260);
        if (Pgxp.CpuTracking) { Lw(2, cpu.V0 + 0x260, cpu.V0); }
        prev = cpu.V0;
        cpu.V0 = cpu.V0 & 0x200;
        if (Pgxp.CpuTracking) { Andi(2, 2, 0x200, cpu.V0, prev); }
        if (cpu.V0 != 0) {
            prev = cpu.V1;
            cpu.A0 = cpu.V1 + 0xd0c;
            if (!Pgxp.CpuTracking) { goto L13; }
            Addi(4, 3, 0xd0c, cpu.A0, prev);
            goto L13;
        }
        prev = cpu.V1;
        cpu.A0 = cpu.V1 + 0xd0c;
        if (Pgxp.CpuTracking) { Addi(4, 3, 0xd0c, cpu.A0, prev); }
        // A second object, the pointer at 0x80110d10 (A0 + 4), is checked in the same way, but
        // only when the word at 0x8013daf4 equals 2; any other value skips that check.
        cpu.V1 = 0x80140000;
        if (Pgxp.CpuTracking) { Lui(3, cpu.V1); }
        cpu.V1 = bus.ReadU32(cpu.V1 - 0x250c);
        if (Pgxp.CpuTracking) { Lw(3, cpu.V1 - 0x250c, cpu.V1); }
        cpu.V0 = 2;
        if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
        if (cpu.V1 != cpu.V0) {
            cpu.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
        } else {
            cpu.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
            cpu.V0 = bus.ReadU32(cpu.A0 + 4);
            if (Pgxp.CpuTracking) { Lw(2, cpu.A0 + 4, cpu.V0); }
            cpu.V0 = bus.ReadU32(cpu.V0 + 0x260);
            if (Pgxp.CpuTracking) { Lw(2, cpu.V0 + 0x260, cpu.V0); }
            prev = cpu.V0;
            cpu.V0 = cpu.V0 & 0x200;
            if (Pgxp.CpuTracking) { Andi(2, 2, 0x200, cpu.V0, prev); }
            // Bit 0x200 set in the second object's word at 0x260 also ends the method through L13
            // before any call.
            if (cpu.V0 != 0) {
                cpu.V0 = 0x80110000;
                if (!Pgxp.CpuTracking) { goto L13; }
                Lui(2, cpu.V0);
                goto L13;
            }
            cpu.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
        }
        // Every path into L0 has V0 = 0x80110000, so A0 becomes 0x801144a4 and the words at
        // 0x801144a8 (A0 + 4) and 0x801144d4 (A0 + 0x30) are read relative to it.
        L0:
        prev = cpu.V0;
        cpu.A0 = cpu.V0 + 0x44a4;
        if (Pgxp.CpuTracking) { Addi(4, 2, 0x44a4, cpu.A0, prev); }
        cpu.V1 = bus.ReadU32(cpu.A0 + 4);
        if (Pgxp.CpuTracking) { Lw(3, cpu.A0 + 4, cpu.V1); }
        cpu.V0 = 1;
        if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
        // When the word at 0x801144a8 equals 1 the whole body is skipped and only the registers
        // are restored; any other value, zero and negatives included, continues.
        if (cpu.V1 != cpu.V0) {
            // A0 takes the object word at 0x564, negated when the word at 0x801144d4 is non-zero;
            // A0 is not touched again before it is passed to fixedmult.
            cpu.V0 = bus.ReadU32(cpu.A0 + 0x30);
            if (Pgxp.CpuTracking) { Lw(2, cpu.A0 + 0x30, cpu.V0); }
            cpu.A0 = bus.ReadU32(cpu.S2 + 0x564);
            if (Pgxp.CpuTracking) { Lw(4, cpu.S2 + 0x564, cpu.A0); }
            if (cpu.V0 != 0) {
                // Subtracting from zero in uint wraps, which gives the two's-complement negation:
                // 5 becomes 0xfffffffb and 0 stays 0.
                lhs = 0;
                rhs = cpu.A0;
                cpu.A0 = lhs - rhs;
                if (Pgxp.CpuTracking) { Sub(4, 0, 4, cpu.A0, lhs, rhs); }
            }
            // The object word at 0x360 (call it n) is compared, signed, with the word at
            // 0x801144a8 (t), still in V1. Only n < t leads to the threshold test; otherwise S0
            // just becomes the slot index and control goes to the table check further down.
            // Example: t = 3 with n = 3 skips, n = 2 continues.
            cpu.V0 = bus.ReadU32(cpu.S2 + 0x360);
            if (Pgxp.CpuTracking) { Lw(2, cpu.S2 + 0x360, cpu.V0); }
            lhs = cpu.V0;
            rhs = cpu.V1;
            // The int casts make this a signed compare: 0xffffffff counts as −1 and is below every
            // non-negative value.
            cpu.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) { Slt(2, 2, 3, cpu.V0, lhs, rhs); }
            if (cpu.V0 == 0) {
                prev = cpu.S4;
                cpu.S0 = cpu.S4 & 0xff;
                if (Pgxp.CpuTracking) { Andi(16, 20, 0xff, cpu.S0, prev); }
            } else {
                prev = cpu.S4;
                cpu.S0 = cpu.S4 & 0xff;
                if (Pgxp.CpuTracking) { Andi(16, 20, 0xff, cpu.S0, prev); }
                // fixedmult is called with A0 from above and A1 = 0x50000, and its result is read
                // from V0 right after.
                cpu.A1 = 0x00050000;
                if (Pgxp.CpuTracking) { Lui(5, cpu.A1); }
                cpu.RA = 0x80077b48;
                if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                fixedmult(cpu, m);
                // The fixedmult result r is multiplied, signed, by 0x2aaaaaab and only the high
                // word is kept. Shifting that word right by 16 and subtracting r >> 31 gives r
                // divided by 393216 (6 × 65536), truncated toward zero. Example: r = 786432 gives
                // a high word of 131072, 2 after the shift, minus 0, so the quotient is 2; r =
                // −786432 gives −131073, −3 after the shift, and subtracting −1 yields −2.
                cpu.V1 = 0x2aaa0000;
                if (Pgxp.CpuTracking) { Lui(3, cpu.V1); }
                prev = cpu.V1;
                cpu.V1 = cpu.V1 | 0xaaab;
                if (Pgxp.CpuTracking) { Ori(3, 3, 0xaaab, cpu.V1, prev); }
                lhs = cpu.V0;
                rhs = cpu.V1;
                // Both operands are sign-extended to long, so the 64-bit product is exact; HI
                // takes the upper 32 bits and LO the lower.
                product = (long)(int)lhs * (long)(int)rhs;
                cpu.LO = (uint)product;
                cpu.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) { Mult(2, 3, cpu.HI, cpu.LO, lhs, rhs, true); }
                // HI:LO is reused for (n + 1) times the word at 0x8013dabc; only the low 32 bits
                // in LO are used afterwards, so a product that does not fit in 32 bits wraps.
                cpu.V1 = bus.ReadU32(cpu.S2 + 0x360);
                if (Pgxp.CpuTracking) { Lw(3, cpu.S2 + 0x360, cpu.V1); }
                // HI is copied to T0 before the second multiply, which replaces both HI and LO;
                // moving this copy below that multiply would give the wrong quotient.
                cpu.T0 = cpu.HI;
                if (Pgxp.CpuTracking) { Mfhi(8, cpu.T0, cpu.HI); }
                cpu.A0 = 0x80140000;
                if (Pgxp.CpuTracking) { Lui(4, cpu.A0); }
                cpu.A0 = bus.ReadU32(cpu.A0 - 0x2544);
                if (Pgxp.CpuTracking) { Lw(4, cpu.A0 - 0x2544, cpu.A0); }
                prev = cpu.V1;
                cpu.V1 = cpu.V1 + 1;
                if (Pgxp.CpuTracking) { Addi(3, 3, 1, cpu.V1, prev); }
                lhs = cpu.V1;
                rhs = cpu.A0;
                product = (long)(int)lhs * (long)(int)rhs;
                cpu.LO = (uint)product;
                cpu.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) { Mult(3, 4, cpu.HI, cpu.LO, lhs, rhs, true); }
                prev = cpu.V0;
                // As an int shift, V0 >> 31 is 0 for a non-negative r and 0xffffffff (−1) for a
                // negative one, which is the correction needed for truncation toward zero.
                cpu.V0 = (uint)((int)cpu.V0 >> 31);
                if (Pgxp.CpuTracking) { Sra(2, 2, 31, cpu.V0, prev); }
                prev = cpu.T0;
                cpu.A0 = (uint)((int)cpu.T0 >> 16);
                if (Pgxp.CpuTracking) { Sra(4, 8, 16, cpu.A0, prev); }
                cpu.V1 = bus.ReadU32(cpu.S2 + 0x350);
                if (Pgxp.CpuTracking) { Lw(3, cpu.S2 + 0x350, cpu.V1); }
                lhs = cpu.A0;
                rhs = cpu.V0;
                cpu.A0 = lhs - rhs;
                if (Pgxp.CpuTracking) { Sub(4, 4, 2, cpu.A0, lhs, rhs); }
                // V1 becomes the object word at 0x350 plus the quotient, the right side of the
                // threshold test.
                lhs = cpu.V1;
                rhs = cpu.A0;
                cpu.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) { Add(3, 3, 4, cpu.V1, lhs, rhs); }
                // The test passes when the low 32 bits of (n + 1) × word at 0x8013dabc are below
                // word 0x350 plus the quotient, all signed. Example: n = 1, multiplier 100, word
                // 0x350 = 150, quotient 2: 200 < 152 fails and only S0 is set; with word 0x350 =
                // 199 it becomes 200 < 201 and the block below runs.
                cpu.T1 = cpu.LO;
                if (Pgxp.CpuTracking) { Mflo(9, cpu.T1, cpu.LO); }
                lhs = cpu.T1;
                rhs = cpu.V1;
                cpu.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) { Slt(3, 9, 3, cpu.V1, lhs, rhs); }
                if (cpu.V1 == 0) {
                    prev = cpu.S4;
                    cpu.S0 = cpu.S4 & 0xff;
                    if (Pgxp.CpuTracking) { Andi(16, 20, 0xff, cpu.S0, prev); }
                } else {
                    // This block runs only when the threshold test passed, and makes up to five
                    // AudioCmn_GetAsyncSfx calls depending on the checks inside it, always with A0
                    // = 2.
                    prev = cpu.S4;
                    cpu.S0 = cpu.S4 & 0xff;
                    if (Pgxp.CpuTracking) { Andi(16, 20, 0xff, cpu.S0, prev); }
                    // The word at GP+0xf8 gates the first call: when it is zero the call is made;
                    // otherwise the word at 0x8011f368 minus this slot's 0x8013d9bc word must be
                    // below it, signed. Example: GP+0xf8 = 500, 0x8011f368 = 9000, slot word 8700:
                    // 300 < 500, so the call is made; with a slot word of 8000, 1000 is not below
                    // 500 and the call is skipped.
                    cpu.A1 = bus.ReadU32(cpu.GP + 0xf8);
                    if (Pgxp.CpuTracking) { Lw(5, cpu.GP + 0xf8, cpu.A1); }
                    if (cpu.A1 == 0) {
                        cpu.A0 = 0x80120000;
                        if (Pgxp.CpuTracking) { Lui(4, cpu.A0); }
                    } else {
                        cpu.A0 = 0x80120000;
                        if (Pgxp.CpuTracking) { Lui(4, cpu.A0); }
                        prev = cpu.S4;
                        cpu.V1 = cpu.S4 & 0xff;
                        if (Pgxp.CpuTracking) { Andi(3, 20, 0xff, cpu.V1, prev); }
                        prev = cpu.V1;
                        // Slot index × 4 is the byte offset of the slot's word in the table; slot
                        // 3 reads 0x8013d9c8.
                        cpu.V1 = cpu.V1 << 2;
                        if (Pgxp.CpuTracking) { Sll(3, 3, 2, cpu.V1, prev); }
                        cpu.V0 = 0x80140000;
                        if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
                        prev = cpu.V0;
                        cpu.V0 = cpu.V0 - 0x2644;
                        if (Pgxp.CpuTracking) { Addi(2, 2, -0x2644, cpu.V0, prev); }
                        lhs = cpu.V1;
                        rhs = cpu.V0;
                        cpu.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) { Add(3, 3, 2, cpu.V1, lhs, rhs); }
                        cpu.V0 = bus.ReadU32(cpu.A0 - 0xc98);
                        if (Pgxp.CpuTracking) { Lw(2, cpu.A0 - 0xc98, cpu.V0); }
                        cpu.V1 = bus.ReadU32(cpu.V1);
                        if (Pgxp.CpuTracking) { Lw(3, cpu.V1, cpu.V1); }
                        lhs = cpu.V0;
                        rhs = cpu.V1;
                        cpu.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) { Sub(2, 2, 3, cpu.V0, lhs, rhs); }
                        lhs = cpu.V0;
                        rhs = cpu.A1;
                        cpu.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { Slt(2, 2, 5, cpu.V0, lhs, rhs); }
                        // A false comparison jumps to L1, past the call.
                        if (cpu.V0 == 0) { goto L1; }
                    }
                    // AudioCmn_GetAsyncSfx is called with A0 = 2, A1 = 1, A2 = 0.
                    cpu.A0 = 2;
                    if (Pgxp.CpuTracking) { Const(4, cpu.A0); }
                    cpu.A1 = 1;
                    if (Pgxp.CpuTracking) { Const(5, cpu.A1); }
                    cpu.A2 = 0;
                    if (Pgxp.CpuTracking) { Move(6, 0, cpu.A2); }
                    cpu.RA = 0x80077be0;
                    if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                    AudioCmn_GetAsyncSfx__Fiib(cpu, m);
                    // The second call needs a non-zero n, and the word at 0x8011f368 minus the
                    // slot's 0x8013d9bc word must be below the slot's 0x8013d9b4 word, signed; it
                    // then passes A1 = 0 instead of 1. With n = 0 the comparison is not made and
                    // no call happens.
                    L1:
                    cpu.V0 = bus.ReadU32(cpu.S2 + 0x360);
                    if (Pgxp.CpuTracking) { Lw(2, cpu.S2 + 0x360, cpu.V0); }
                    if (cpu.V0 == 0) {
                        cpu.A1 = 0x80120000;
                        if (Pgxp.CpuTracking) { Lui(5, cpu.A1); }
                    } else {
                        cpu.A1 = 0x80120000;
                        if (Pgxp.CpuTracking) { Lui(5, cpu.A1); }
                        prev = cpu.S4;
                        cpu.V1 = cpu.S4 & 0xff;
                        if (Pgxp.CpuTracking) { Andi(3, 20, 0xff, cpu.V1, prev); }
                        prev = cpu.V1;
                        cpu.V1 = cpu.V1 << 2;
                        if (Pgxp.CpuTracking) { Sll(3, 3, 2, cpu.V1, prev); }
                        cpu.A0 = 0x80140000;
                        if (Pgxp.CpuTracking) { Lui(4, cpu.A0); }
                        prev = cpu.A0;
                        cpu.A0 = cpu.A0 - 0x2644;
                        if (Pgxp.CpuTracking) { Addi(4, 4, -0x2644, cpu.A0, prev); }
                        lhs = cpu.V1;
                        rhs = cpu.A0;
                        cpu.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { Add(4, 3, 4, cpu.A0, lhs, rhs); }
                        cpu.V0 = 0x80140000;
                        if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
                        prev = cpu.V0;
                        cpu.V0 = cpu.V0 - 0x264c;
                        if (Pgxp.CpuTracking) { Addi(2, 2, -0x264c, cpu.V0, prev); }
                        lhs = cpu.V1;
                        rhs = cpu.V0;
                        cpu.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) { Add(3, 3, 2, cpu.V1, lhs, rhs); }
                        cpu.V0 = bus.ReadU32(cpu.A1 - 0xc98);
                        if (Pgxp.CpuTracking) { Lw(2, cpu.A1 - 0xc98, cpu.V0); }
                        cpu.A0 = bus.ReadU32(cpu.A0);
                        if (Pgxp.CpuTracking) { Lw(4, cpu.A0, cpu.A0); }
                        cpu.V1 = bus.ReadU32(cpu.V1);
                        if (Pgxp.CpuTracking) { Lw(3, cpu.V1, cpu.V1); }
                        lhs = cpu.V0;
                        rhs = cpu.A0;
                        cpu.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) { Sub(2, 2, 4, cpu.V0, lhs, rhs); }
                        lhs = cpu.V0;
                        rhs = cpu.V1;
                        cpu.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { Slt(2, 2, 3, cpu.V0, lhs, rhs); }
                        if (cpu.V0 == 0) {
                            cpu.A0 = 2;
                            if (Pgxp.CpuTracking) { Const(4, cpu.A0); }
                        } else {
                            cpu.A0 = 2;
                            if (Pgxp.CpuTracking) { Const(4, cpu.A0); }
                            cpu.A1 = 0;
                            if (Pgxp.CpuTracking) { Move(5, 0, cpu.A1); }
                            // A2 is copied from A1, so both are 0 for this call.
                            cpu.A2 = cpu.A1;
                            if (Pgxp.CpuTracking) { Move(6, 5, cpu.A2); }
                            cpu.RA = 0x80077c38;
                            if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                            AudioCmn_GetAsyncSfx__Fiib(cpu, m);
                        }
                    }
                    // The value Stats_GetNumOpponents returns goes in S0. Below 2, both calls that
                    // depend on it are skipped and V0 is just set to the 0x80110000 base for the
                    // read at offset 0x44a8 below.
                    cpu.RA = 0x80077c40;
                    if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                    Stats_GetNumOpponents__Fv(cpu, m);
                    cpu.S0 = cpu.V0;
                    if (Pgxp.CpuTracking) { Move(16, 2, cpu.S0); }
                    prev = cpu.S0;
                    cpu.V0 = ((int)cpu.S0 < 2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { Slti(2, 16, 2, cpu.V0, prev); }
                    if (cpu.V0 != 0) {
                        cpu.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
                    } else {
                        cpu.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
                        // For an S0 of exactly 2 (not below 2, below 3) with a non-zero object
                        // word at 0x39c, control takes L2 and uses AudioCmn_GetTimePhrase; every
                        // other case uses Stats_GetPosition.
                        prev = cpu.S0;
                        cpu.V0 = ((int)cpu.S0 < 3) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { Slti(2, 16, 3, cpu.V0, prev); }
                        if (cpu.V0 != 0) {
                            cpu.V0 = bus.ReadU32(cpu.S2 + 0x39c);
                            if (Pgxp.CpuTracking) { Lw(2, cpu.S2 + 0x39c, cpu.V0); }
                            if (cpu.V0 != 0) { goto L2; }
                        }
                        // S1 becomes the Stats_GetPosition result plus 79, except that a result
                        // equal to S0 is replaced by 8 first, giving 87. Example: with S0 = 4, a
                        // result of 2 gives 81 and a result of 4 gives 87.
                        cpu.A0 = cpu.S2;
                        if (Pgxp.CpuTracking) { Move(4, 18, cpu.A0); }
                        cpu.RA = 0x80077c74;
                        if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                        Stats_GetPosition__FP8Car_tObj(cpu, m);
                        cpu.S1 = cpu.V0;
                        if (Pgxp.CpuTracking) { Move(17, 2, cpu.S1); }
                        if (cpu.S1 == cpu.S0) {
                            cpu.S1 = 8;
                            if (Pgxp.CpuTracking) { Const(17, cpu.S1); }
                        }
                        prev = cpu.S1;
                        cpu.S1 = cpu.S1 + 79;
                        if (!Pgxp.CpuTracking) { goto L3; }
                        Addi(17, 17, 79, cpu.S1, prev);
                        goto L3;
                        // AudioCmn_GetTimePhrase receives the negated object word at 0x394 in A0,
                        // and its V0 result becomes S1 with no offset added.
                        L2:
                        cpu.A0 = bus.ReadU32(cpu.S2 + 0x394);
                        if (Pgxp.CpuTracking) { Lw(4, cpu.S2 + 0x394, cpu.A0); }
                        lhs = 0;
                        rhs = cpu.A0;
                        cpu.A0 = lhs - rhs;
                        if (Pgxp.CpuTracking) { Sub(4, 0, 4, cpu.A0, lhs, rhs); }
                        cpu.RA = 0x80077c98;
                        if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                        AudioCmn_GetTimePhrase__Fi(cpu, m);
                        cpu.S1 = cpu.V0;
                        if (Pgxp.CpuTracking) { Move(17, 2, cpu.S1); }
                        // When the word at 0x801144b0 is 1, an extra call with A1 = slot index +
                        // 51 is made and S1 is raised by 35 × (slot index + 1). Example: slot 2
                        // adds 105, so an S1 of 81 becomes 186. S0 is overwritten with the slot
                        // index on this arm.
                        L3:
                        cpu.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
                        cpu.V1 = bus.ReadU32(cpu.V0 + 0x44b0);
                        if (Pgxp.CpuTracking) { Lw(3, cpu.V0 + 0x44b0, cpu.V1); }
                        cpu.V0 = 1;
                        if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
                        if (cpu.V1 != cpu.V0) {
                            cpu.A0 = 2;
                            if (Pgxp.CpuTracking) { Const(4, cpu.A0); }
                        } else {
                            cpu.A0 = 2;
                            if (Pgxp.CpuTracking) { Const(4, cpu.A0); }
                            prev = cpu.S4;
                            cpu.S0 = cpu.S4 & 0xff;
                            if (Pgxp.CpuTracking) { Andi(16, 20, 0xff, cpu.S0, prev); }
                            prev = cpu.S0;
                            cpu.A1 = cpu.S0 + 51;
                            if (Pgxp.CpuTracking) { Addi(5, 16, 51, cpu.A1, prev); }
                            cpu.A2 = 0;
                            if (Pgxp.CpuTracking) { Move(6, 0, cpu.A2); }
                            cpu.RA = 0x80077cc0;
                            if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                            AudioCmn_GetAsyncSfx__Fiib(cpu, m);
                            // S0 is raised to m = slot + 1; (m << 3) + m is 9m, shifting by 2
                            // makes 36m, and subtracting m leaves 35m.
                            prev = cpu.S0;
                            cpu.S0 = cpu.S0 + 1;
                            if (Pgxp.CpuTracking) { Addi(16, 16, 1, cpu.S0, prev); }
                            prev = cpu.S0;
                            cpu.V0 = cpu.S0 << 3;
                            if (Pgxp.CpuTracking) { Sll(2, 16, 3, cpu.V0, prev); }
                            lhs = cpu.V0;
                            rhs = cpu.S0;
                            cpu.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) { Add(2, 2, 16, cpu.V0, lhs, rhs); }
                            prev = cpu.V0;
                            cpu.V0 = cpu.V0 << 2;
                            if (Pgxp.CpuTracking) { Sll(2, 2, 2, cpu.V0, prev); }
                            lhs = cpu.V0;
                            rhs = cpu.S0;
                            cpu.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) { Sub(2, 2, 16, cpu.V0, lhs, rhs); }
                            lhs = cpu.S1;
                            rhs = cpu.V0;
                            cpu.S1 = lhs + rhs;
                            if (Pgxp.CpuTracking) { Add(17, 17, 2, cpu.S1, lhs, rhs); }
                            cpu.A0 = 2;
                            if (Pgxp.CpuTracking) { Const(4, cpu.A0); }
                        }
                        // Whichever path set S1, it is passed as A1 with A2 = 0, and both arms
                        // above leave A0 = 2.
                        cpu.A1 = cpu.S1;
                        if (Pgxp.CpuTracking) { Move(5, 17, cpu.A1); }
                        cpu.A2 = 0;
                        if (Pgxp.CpuTracking) { Move(6, 0, cpu.A2); }
                        cpu.RA = 0x80077ce8;
                        if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                        AudioCmn_GetAsyncSfx__Fiib(cpu, m);
                        // V0 gets the 0x80110000 base again, matching the other arm, because the
                        // next read is taken at offset 0x44a8 from it.
                        cpu.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
                    }
                    // One more call depends on how far n lies below t (the word at 0x801144a8): n
                    // < t − 2 passes A1 = n + 5, n == t − 2 passes A1 = 2, and n ≥ t − 1 makes no
                    // call. Example: t = 5: n = 1 gives 6, n = 3 gives 2, n = 4 makes no call.
                    cpu.V1 = bus.ReadU32(cpu.V0 + 0x44a8);
                    if (Pgxp.CpuTracking) { Lw(3, cpu.V0 + 0x44a8, cpu.V1); }
                    cpu.A1 = bus.ReadU32(cpu.S2 + 0x360);
                    if (Pgxp.CpuTracking) { Lw(5, cpu.S2 + 0x360, cpu.A1); }
                    prev = cpu.V1;
                    cpu.V0 = cpu.V1 - 1;
                    if (Pgxp.CpuTracking) { Addi(2, 3, -1, cpu.V0, prev); }
                    lhs = cpu.A1;
                    rhs = cpu.V0;
                    cpu.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { Slt(2, 5, 2, cpu.V0, lhs, rhs); }
                    if (cpu.V0 == 0) {
                        prev = cpu.V1;
                        cpu.V0 = cpu.V1 - 2;
                        if (Pgxp.CpuTracking) { Addi(2, 3, -2, cpu.V0, prev); }
                    } else {
                        prev = cpu.V1;
                        cpu.V0 = cpu.V1 - 2;
                        if (Pgxp.CpuTracking) { Addi(2, 3, -2, cpu.V0, prev); }
                        lhs = cpu.A1;
                        rhs = cpu.V0;
                        cpu.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { Slt(2, 5, 2, cpu.V0, lhs, rhs); }
                        if (cpu.V0 == 0) {
                            cpu.A0 = 2;
                            if (Pgxp.CpuTracking) { Const(4, cpu.A0); }
                        } else {
                            cpu.A0 = 2;
                            if (Pgxp.CpuTracking) { Const(4, cpu.A0); }
                            prev = cpu.A1;
                            cpu.A1 = cpu.A1 + 5;
                            if (!Pgxp.CpuTracking) { goto L4; }
                            Addi(5, 5, 5, cpu.A1, prev);
                            goto L4;
                        }
                        // A1 takes the 2 held in A0; the n + 5 arm jumps past this to L4.
                        cpu.A1 = cpu.A0;
                        if (Pgxp.CpuTracking) { Move(5, 4, cpu.A1); }
                        L4:
                        cpu.A2 = 0;
                        if (Pgxp.CpuTracking) { Move(6, 0, cpu.A2); }
                        cpu.RA = 0x80077d24;
                        if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                        AudioCmn_GetAsyncSfx__Fiib(cpu, m);
                    }
                    // S0 is reset to the slot index because the byte-table check below indexes
                    // with it, and earlier steps left other values in S0.
                    prev = cpu.S4;
                    cpu.S0 = cpu.S4 & 0xff;
                    if (Pgxp.CpuTracking) { Andi(16, 20, 0xff, cpu.S0, prev); }
                }
            }
            // Every path into this check has S0 equal to the slot index. The byte at 0x8013d9b0 +
            // slot is compared with the object word at 0x264, and a match ends the method. The
            // update at the end stores the byte at offset 0x264 into this slot, so after it runs
            // the same value passes no longer, as long as the word at 0x264 is below 256.
            cpu.V0 = 0x80140000;
            if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
            prev = cpu.V0;
            cpu.V0 = cpu.V0 - 0x2650;
            if (Pgxp.CpuTracking) { Addi(2, 2, -0x2650, cpu.V0, prev); }
            lhs = cpu.S0;
            rhs = cpu.V0;
            cpu.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) { Add(2, 16, 2, cpu.V0, lhs, rhs); }
            cpu.V1 = bus.ReadU8(cpu.V0);
            if (Pgxp.CpuTracking) { Invalidate(3); }
            cpu.V0 = bus.ReadU32(cpu.S2 + 0x264);
            if (Pgxp.CpuTracking) { Lw(2, cpu.S2 + 0x264, cpu.V0); }
            if (cpu.V0 == cpu.V1) {
                prev = cpu.S0;
                cpu.V0 = cpu.S0 << 2;
                if (Pgxp.CpuTracking) { Sll(2, 16, 2, cpu.V0, prev); }
            } else {
                // The slot's word at 0x8013d9c4 must also be zero for the rest to run; a non-zero
                // value leads straight to L13.
                prev = cpu.S0;
                cpu.V0 = cpu.S0 << 2;
                if (Pgxp.CpuTracking) { Sll(2, 16, 2, cpu.V0, prev); }
                cpu.V1 = 0x80140000;
                if (Pgxp.CpuTracking) { Lui(3, cpu.V1); }
                prev = cpu.V1;
                cpu.V1 = cpu.V1 - 0x263c;
                if (Pgxp.CpuTracking) { Addi(3, 3, -0x263c, cpu.V1, prev); }
                lhs = cpu.V0;
                rhs = cpu.V1;
                cpu.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) { Add(2, 2, 3, cpu.V0, lhs, rhs); }
                cpu.V0 = bus.ReadU32(cpu.V0);
                if (Pgxp.CpuTracking) { Lw(2, cpu.V0, cpu.V0); }
                if (cpu.V0 == 0) {
                    // func_8009A0D0 is given the scratch area at SP+0x10. S3 starts at 0 and is
                    // set to 1 after a func_8009B09C post coded slot + 51; later steps skip their
                    // 35 × (slot + 1) adjustment and the extra post once it is set.
                    prev = cpu.SP;
                    cpu.A0 = cpu.SP + 0x10;
                    if (Pgxp.CpuTracking) { Addi(4, 29, 0x10, cpu.A0, prev); }
                    cpu.RA = 0x80077d6c;
                    if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                    func_8009A0D0(cpu, m);
                    cpu.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
                    // With the word at 0x801144b0 equal to 1, the object's entry e = word at
                    // object + 0x368 + (n − 1) × 4 is compared with the slot's 0x8013d9b4 word.
                    // Example: n = 3 reads object + 0x370.
                    cpu.V1 = bus.ReadU32(cpu.V0 + 0x44b0);
                    if (Pgxp.CpuTracking) { Lw(3, cpu.V0 + 0x44b0, cpu.V1); }
                    cpu.V0 = 1;
                    if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
                    if (cpu.V1 != cpu.V0) {
                        cpu.S3 = 0;
                        if (Pgxp.CpuTracking) { Move(19, 0, cpu.S3); }
                    } else {
                        cpu.S3 = 0;
                        if (Pgxp.CpuTracking) { Move(19, 0, cpu.S3); }
                        cpu.A0 = 0x80140000;
                        if (Pgxp.CpuTracking) { Lui(4, cpu.A0); }
                        prev = cpu.A0;
                        cpu.A0 = cpu.A0 - 0x264c;
                        if (Pgxp.CpuTracking) { Addi(4, 4, -0x264c, cpu.A0, prev); }
                        cpu.V0 = bus.ReadU32(cpu.S2 + 0x360);
                        if (Pgxp.CpuTracking) { Lw(2, cpu.S2 + 0x360, cpu.V0); }
                        // This index is the whole word at 0x254, not the byte held in S4; the two
                        // agree only while that word is below 256.
                        cpu.V1 = bus.ReadU32(cpu.S2 + 0x254);
                        if (Pgxp.CpuTracking) { Lw(3, cpu.S2 + 0x254, cpu.V1); }
                        prev = cpu.V0;
                        cpu.V0 = cpu.V0 - 1;
                        if (Pgxp.CpuTracking) { Addi(2, 2, -1, cpu.V0, prev); }
                        prev = cpu.V0;
                        cpu.V0 = cpu.V0 << 2;
                        if (Pgxp.CpuTracking) { Sll(2, 2, 2, cpu.V0, prev); }
                        lhs = cpu.S2;
                        rhs = cpu.V0;
                        cpu.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { Add(2, 18, 2, cpu.V0, lhs, rhs); }
                        prev = cpu.V1;
                        cpu.V1 = cpu.V1 << 2;
                        if (Pgxp.CpuTracking) { Sll(3, 3, 2, cpu.V1, prev); }
                        lhs = cpu.V1;
                        rhs = cpu.A0;
                        cpu.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking) { Add(3, 3, 4, cpu.V1, lhs, rhs); }
                        cpu.V0 = bus.ReadU32(cpu.V0 + 0x368);
                        if (Pgxp.CpuTracking) { Lw(2, cpu.V0 + 0x368, cpu.V0); }
                        cpu.V1 = bus.ReadU32(cpu.V1);
                        if (Pgxp.CpuTracking) { Lw(3, cpu.V1, cpu.V1); }
                        lhs = cpu.V0;
                        rhs = cpu.V1;
                        cpu.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { Slt(2, 2, 3, cpu.V0, lhs, rhs); }
                        if (cpu.V0 == 0) {
                            prev = cpu.S0;
                            cpu.V0 = cpu.S0 + 51;
                            if (Pgxp.CpuTracking) { Addi(2, 16, 51, cpu.V0, prev); }
                        } else {
                            // When e is below the slot word, signed, SP+0x28 gets the slot index +
                            // 51, func_8009B09C is called with SP+0x10, and S3 becomes 1.
                            prev = cpu.S0;
                            cpu.V0 = cpu.S0 + 51;
                            if (Pgxp.CpuTracking) { Addi(2, 16, 51, cpu.V0, prev); }
                            bus.WriteU32(cpu.SP + 0x28, cpu.V0);
                            if (Pgxp.CpuTracking) { Sw(2, cpu.SP + 0x28, cpu.V0); }
                            prev = cpu.SP;
                            cpu.A0 = cpu.SP + 0x10;
                            if (Pgxp.CpuTracking) { Addi(4, 29, 0x10, cpu.A0, prev); }
                            cpu.RA = 0x80077dc8;
                            if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                            func_8009B09C(cpu, m);
                            cpu.S3 = 1;
                            if (Pgxp.CpuTracking) { Const(19, cpu.S3); }
                        }
                    }
                    // GP+0xf8 and the slot's 0x8013d9b4 word are two thresholds for the same e. If
                    // GP+0xf8 is 0 or e is below it, both take e and SP+0x28 gets 1; otherwise if
                    // e is below the slot word, only the slot word takes e and SP+0x28 gets 0;
                    // otherwise neither changes and no call is made. Example: GP+0xf8 = 500, slot
                    // word 700: e = 450 updates both, e = 600 only the slot word, e = 800 nothing.
                    cpu.V1 = bus.ReadU32(cpu.GP + 0xf8);
                    if (Pgxp.CpuTracking) { Lw(3, cpu.GP + 0xf8, cpu.V1); }
                    if (cpu.V1 == 0) {
                        cpu.V0 = 1;
                        if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
                    } else {
                        cpu.V0 = 1;
                        if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
                        cpu.V0 = bus.ReadU32(cpu.S2 + 0x360);
                        if (Pgxp.CpuTracking) { Lw(2, cpu.S2 + 0x360, cpu.V0); }
                        prev = cpu.V0;
                        cpu.V0 = cpu.V0 - 1;
                        if (Pgxp.CpuTracking) { Addi(2, 2, -1, cpu.V0, prev); }
                        prev = cpu.V0;
                        cpu.V0 = cpu.V0 << 2;
                        if (Pgxp.CpuTracking) { Sll(2, 2, 2, cpu.V0, prev); }
                        lhs = cpu.S2;
                        rhs = cpu.V0;
                        cpu.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { Add(2, 18, 2, cpu.V0, lhs, rhs); }
                        cpu.A0 = bus.ReadU32(cpu.V0 + 0x368);
                        if (Pgxp.CpuTracking) { Lw(4, cpu.V0 + 0x368, cpu.A0); }
                        lhs = cpu.A0;
                        rhs = cpu.V1;
                        cpu.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { Slt(2, 4, 3, cpu.V0, lhs, rhs); }
                        if (cpu.V0 == 0) {
                            cpu.V0 = 1;
                            if (!Pgxp.CpuTracking) { goto L5; }
                            Const(2, cpu.V0);
                            goto L5;
                        }
                        cpu.V0 = 1;
                        if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
                    }
                    // Code 1 is stored before the two writes; e is written to the slot's
                    // 0x8013d9b4 word and to GP+0xf8, then the jump to L6 makes the func_8009B09C
                    // call.
                    cpu.A1 = 0x80140000;
                    if (Pgxp.CpuTracking) { Lui(5, cpu.A1); }
                    prev = cpu.A1;
                    cpu.A1 = cpu.A1 - 0x264c;
                    if (Pgxp.CpuTracking) { Addi(5, 5, -0x264c, cpu.A1, prev); }
                    bus.WriteU32(cpu.SP + 0x28, cpu.V0);
                    if (Pgxp.CpuTracking) { Sw(2, cpu.SP + 0x28, cpu.V0); }
                    cpu.V1 = bus.ReadU32(cpu.S2 + 0x254);
                    if (Pgxp.CpuTracking) { Lw(3, cpu.S2 + 0x254, cpu.V1); }
                    cpu.V0 = bus.ReadU32(cpu.S2 + 0x360);
                    if (Pgxp.CpuTracking) { Lw(2, cpu.S2 + 0x360, cpu.V0); }
                    prev = cpu.V1;
                    cpu.V1 = cpu.V1 << 2;
                    if (Pgxp.CpuTracking) { Sll(3, 3, 2, cpu.V1, prev); }
                    prev = cpu.V0;
                    cpu.V0 = cpu.V0 - 1;
                    if (Pgxp.CpuTracking) { Addi(2, 2, -1, cpu.V0, prev); }
                    prev = cpu.V0;
                    cpu.V0 = cpu.V0 << 2;
                    if (Pgxp.CpuTracking) { Sll(2, 2, 2, cpu.V0, prev); }
                    lhs = cpu.S2;
                    rhs = cpu.V0;
                    cpu.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) { Add(2, 18, 2, cpu.V0, lhs, rhs); }
                    cpu.V0 = bus.ReadU32(cpu.V0 + 0x368);
                    if (Pgxp.CpuTracking) { Lw(2, cpu.V0 + 0x368, cpu.V0); }
                    lhs = cpu.V1;
                    rhs = cpu.A1;
                    cpu.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) { Add(3, 3, 5, cpu.V1, lhs, rhs); }
                    bus.WriteU32(cpu.V1, cpu.V0);
                    if (Pgxp.CpuTracking) { Sw(2, cpu.V1, cpu.V0); }
                    bus.WriteU32(cpu.GP + 0xf8, cpu.V0);
                    if (Pgxp.CpuTracking) { Sw(2, cpu.GP + 0xf8, cpu.V0); }
                    prev = cpu.SP;
                    cpu.A0 = cpu.SP + 0x10;
                    if (!Pgxp.CpuTracking) { goto L6; }
                    Addi(4, 29, 0x10, cpu.A0, prev);
                    goto L6;
                    // L5 is reached with A0 still holding e from the GP+0xf8 comparison, and now
                    // compares it with the slot's 0x8013d9b4 word, indexed by the full word at
                    // 0x254.
                    L5:
                    cpu.V0 = bus.ReadU32(cpu.S2 + 0x254);
                    if (Pgxp.CpuTracking) { Lw(2, cpu.S2 + 0x254, cpu.V0); }
                    cpu.A1 = 0x80140000;
                    if (Pgxp.CpuTracking) { Lui(5, cpu.A1); }
                    prev = cpu.A1;
                    cpu.A1 = cpu.A1 - 0x264c;
                    if (Pgxp.CpuTracking) { Addi(5, 5, -0x264c, cpu.A1, prev); }
                    prev = cpu.V0;
                    cpu.V0 = cpu.V0 << 2;
                    if (Pgxp.CpuTracking) { Sll(2, 2, 2, cpu.V0, prev); }
                    lhs = cpu.V0;
                    rhs = cpu.A1;
                    cpu.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) { Add(2, 2, 5, cpu.V0, lhs, rhs); }
                    cpu.V0 = bus.ReadU32(cpu.V0);
                    if (Pgxp.CpuTracking) { Lw(2, cpu.V0, cpu.V0); }
                    lhs = cpu.A0;
                    rhs = cpu.V0;
                    cpu.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { Slt(2, 4, 2, cpu.V0, lhs, rhs); }
                    if (cpu.V0 == 0) {
                        prev = cpu.SP;
                        cpu.A0 = cpu.SP + 0x10;
                        if (!Pgxp.CpuTracking) { goto L7; }
                        Addi(4, 29, 0x10, cpu.A0, prev);
                        goto L7;
                    }
                    prev = cpu.SP;
                    cpu.A0 = cpu.SP + 0x10;
                    if (Pgxp.CpuTracking) { Addi(4, 29, 0x10, cpu.A0, prev); }
                    // Code 0 goes to SP+0x28, and e is read again from the object to overwrite the
                    // slot word before the shared call at L6.
                    bus.WriteU32(cpu.SP + 0x28, 0);
                    if (Pgxp.CpuTracking) { Sw(0, cpu.SP + 0x28, 0u); }
                    cpu.V0 = bus.ReadU32(cpu.S2 + 0x254);
                    if (Pgxp.CpuTracking) { Lw(2, cpu.S2 + 0x254, cpu.V0); }
                    cpu.V1 = bus.ReadU32(cpu.S2 + 0x360);
                    if (Pgxp.CpuTracking) { Lw(3, cpu.S2 + 0x360, cpu.V1); }
                    prev = cpu.V0;
                    cpu.V0 = cpu.V0 << 2;
                    if (Pgxp.CpuTracking) { Sll(2, 2, 2, cpu.V0, prev); }
                    prev = cpu.V1;
                    cpu.V1 = cpu.V1 - 1;
                    if (Pgxp.CpuTracking) { Addi(3, 3, -1, cpu.V1, prev); }
                    prev = cpu.V1;
                    cpu.V1 = cpu.V1 << 2;
                    if (Pgxp.CpuTracking) { Sll(3, 3, 2, cpu.V1, prev); }
                    lhs = cpu.S2;
                    rhs = cpu.V1;
                    cpu.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) { Add(3, 18, 3, cpu.V1, lhs, rhs); }
                    cpu.V1 = bus.ReadU32(cpu.V1 + 0x368);
                    if (Pgxp.CpuTracking) { Lw(3, cpu.V1 + 0x368, cpu.V1); }
                    lhs = cpu.V0;
                    rhs = cpu.A1;
                    cpu.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) { Add(2, 2, 5, cpu.V0, lhs, rhs); }
                    bus.WriteU32(cpu.V0, cpu.V1);
                    if (Pgxp.CpuTracking) { Sw(3, cpu.V0, cpu.V1); }
                    // Both update paths end in this one func_8009B09C call with A0 = SP+0x10; L7
                    // bypasses it when nothing was updated.
                    L6:
                    cpu.RA = 0x80077e98;
                    if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                    func_8009B09C(cpu, m);
                    // Stats_GetNumOpponents is called again into S0. Below 2, the
                    // Stats_GetPosition-based post is skipped and V0 is only set to the 0x80110000
                    // base for the offset-0x44a8 read further down.
                    L7:
                    cpu.RA = 0x80077ea0;
                    if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                    Stats_GetNumOpponents__Fv(cpu, m);
                    cpu.S0 = cpu.V0;
                    if (Pgxp.CpuTracking) { Move(16, 2, cpu.S0); }
                    prev = cpu.S0;
                    cpu.V0 = ((int)cpu.S0 < 2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { Slti(2, 16, 2, cpu.V0, prev); }
                    if (cpu.V0 != 0) {
                        cpu.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
                    } else {
                        cpu.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
                        // S1 is pointed at 0x801144a4 so the word at 0x801144b0 can be read as S1
                        // + 0xc. The object word at 0x264 is compared, signed, with the word at
                        // 0x801144a8: below it, the first set of codes is used; otherwise the
                        // fallback codes at the end of this block.
                        cpu.A0 = cpu.S2;
                        if (Pgxp.CpuTracking) { Move(4, 18, cpu.A0); }
                        cpu.RA = 0x80077eb8;
                        if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                        Stats_GetPosition__FP8Car_tObj(cpu, m);
                        cpu.V1 = 0x80110000;
                        if (Pgxp.CpuTracking) { Lui(3, cpu.V1); }
                        prev = cpu.V1;
                        cpu.S1 = cpu.V1 + 0x44a4;
                        if (Pgxp.CpuTracking) { Addi(17, 3, 0x44a4, cpu.S1, prev); }
                        cpu.V1 = bus.ReadU32(cpu.S2 + 0x264);
                        if (Pgxp.CpuTracking) { Lw(3, cpu.S2 + 0x264, cpu.V1); }
                        cpu.A0 = bus.ReadU32(cpu.S1 + 4);
                        if (Pgxp.CpuTracking) { Lw(4, cpu.S1 + 4, cpu.A0); }
                        lhs = cpu.V1;
                        rhs = cpu.A0;
                        cpu.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { Slt(3, 3, 4, cpu.V1, lhs, rhs); }
                        if (cpu.V1 == 0) {
                            cpu.A1 = cpu.V0;
                            if (Pgxp.CpuTracking) { Move(5, 2, cpu.A1); }
                        } else {
                            // A1 holds the Stats_GetPosition result p. For S0 of exactly 2 with a
                            // non-zero object word at 0x39c the time path at L8 is taken;
                            // otherwise SP+0x28 gets p + 78, or 87 when p equals S0. Example: S0 =
                            // 5, p = 3 gives 81; p = 5 gives 87.
                            cpu.A1 = cpu.V0;
                            if (Pgxp.CpuTracking) { Move(5, 2, cpu.A1); }
                            prev = cpu.S0;
                            cpu.V0 = ((int)cpu.S0 < 3) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { Slti(2, 16, 3, cpu.V0, prev); }
                            if (cpu.V0 != 0) {
                                cpu.V0 = bus.ReadU32(cpu.S2 + 0x39c);
                                if (Pgxp.CpuTracking) { Lw(2, cpu.S2 + 0x39c, cpu.V0); }
                                if (cpu.V0 != 0) { goto L8; }
                            }
                            if (cpu.A1 != cpu.S0) {
                                prev = cpu.A1;
                                cpu.V0 = cpu.A1 + 78;
                                if (Pgxp.CpuTracking) { Addi(2, 5, 78, cpu.V0, prev); }
                            } else {
                                prev = cpu.A1;
                                cpu.V0 = cpu.A1 + 78;
                                if (Pgxp.CpuTracking) { Addi(2, 5, 78, cpu.V0, prev); }
                                cpu.V0 = 87;
                                if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
                                bus.WriteU32(cpu.SP + 0x28, cpu.V0);
                                if (!Pgxp.CpuTracking) { goto L10; }
                                Sw(2, cpu.SP + 0x28, cpu.V0);
                                goto L10;
                            }
                            bus.WriteU32(cpu.SP + 0x28, cpu.V0);
                            if (!Pgxp.CpuTracking) { goto L10; }
                            Sw(2, cpu.SP + 0x28, cpu.V0);
                            goto L10;
                            // The AudioCmn_GetTimePhrase result for the negated object word at
                            // 0x394 goes in S0 and is what SP+0x28 holds at L10. Before that, if
                            // the word at 0x801144b0 is 1 and S3 is 0, a result of 59 to 61 or 63
                            // to 77 causes a func_8009B09C post coded slot + 51 and sets S3; 62 or
                            // 78 cause none.
                            L8:
                            cpu.A0 = bus.ReadU32(cpu.S2 + 0x394);
                            if (Pgxp.CpuTracking) { Lw(4, cpu.S2 + 0x394, cpu.A0); }
                            lhs = 0;
                            rhs = cpu.A0;
                            cpu.A0 = lhs - rhs;
                            if (Pgxp.CpuTracking) { Sub(4, 0, 4, cpu.A0, lhs, rhs); }
                            cpu.RA = 0x80077f1c;
                            if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                            AudioCmn_GetTimePhrase__Fi(cpu, m);
                            cpu.S0 = cpu.V0;
                            if (Pgxp.CpuTracking) { Move(16, 2, cpu.S0); }
                            cpu.V1 = bus.ReadU32(cpu.S1 + 0xc);
                            if (Pgxp.CpuTracking) { Lw(3, cpu.S1 + 0xc, cpu.V1); }
                            cpu.V0 = 1;
                            if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
                            if (cpu.V1 == cpu.V0) {
                                if (cpu.S3 != 0) {
                                    prev = cpu.S0;
                                    cpu.V0 = cpu.S0 - 59;
                                    if (Pgxp.CpuTracking) { Addi(2, 16, -59, cpu.V0, prev); }
                                } else {
                                    prev = cpu.S0;
                                    cpu.V0 = cpu.S0 - 59;
                                    if (Pgxp.CpuTracking) { Addi(2, 16, -59, cpu.V0, prev); }
                                    // The unsigned compare of S0 − 59 with 3 is a range test:
                                    // results below 59 wrap to large values and fail, so only 59,
                                    // 60 and 61 pass; the compare of S0 − 63 with 15 likewise
                                    // accepts 63 to 77.
                                    prev = cpu.V0;
                                    cpu.V0 = (cpu.V0 < 3u) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) { Sltiu(2, 2, 3, cpu.V0, prev); }
                                    if (cpu.V0 != 0) {
                                        prev = cpu.S4;
                                        cpu.V0 = cpu.S4 & 0xff;
                                        if (Pgxp.CpuTracking) { Andi(2, 20, 0xff, cpu.V0, prev); }
                                    } else {
                                        prev = cpu.S4;
                                        cpu.V0 = cpu.S4 & 0xff;
                                        if (Pgxp.CpuTracking) { Andi(2, 20, 0xff, cpu.V0, prev); }
                                        prev = cpu.S0;
                                        cpu.V0 = cpu.S0 - 63;
                                        if (Pgxp.CpuTracking) { Addi(2, 16, -63, cpu.V0, prev); }
                                        prev = cpu.V0;
                                        cpu.V0 = (cpu.V0 < 15u) ? 1u : 0u;
                                        if (Pgxp.CpuTracking) { Sltiu(2, 2, 15, cpu.V0, prev); }
                                        if (cpu.V0 == 0) {
                                            prev = cpu.S4;
                                            cpu.V0 = cpu.S4 & 0xff;
                                            if (!Pgxp.CpuTracking) { goto L9; }
                                            Andi(2, 20, 0xff, cpu.V0, prev);
                                            goto L9;
                                        }
                                        prev = cpu.S4;
                                        cpu.V0 = cpu.S4 & 0xff;
                                        if (Pgxp.CpuTracking) { Andi(2, 20, 0xff, cpu.V0, prev); }
                                    }
                                    // The slot + 51 code is written and posted right away; SP+0x28
                                    // is then overwritten with the time result at L9.
                                    prev = cpu.V0;
                                    cpu.V0 = cpu.V0 + 51;
                                    if (Pgxp.CpuTracking) { Addi(2, 2, 51, cpu.V0, prev); }
                                    bus.WriteU32(cpu.SP + 0x28, cpu.V0);
                                    if (Pgxp.CpuTracking) { Sw(2, cpu.SP + 0x28, cpu.V0); }
                                    prev = cpu.SP;
                                    cpu.A0 = cpu.SP + 0x10;
                                    if (Pgxp.CpuTracking) { Addi(4, 29, 0x10, cpu.A0, prev); }
                                    cpu.RA = 0x80077f64;
                                    if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                                    func_8009B09C(cpu, m);
                                    cpu.S3 = 1;
                                    if (Pgxp.CpuTracking) { Const(19, cpu.S3); }
                                }
                            }
                            // SP+0x28 takes the AudioCmn_GetTimePhrase result whether or not the
                            // extra post above was made.
                            L9:
                            bus.WriteU32(cpu.SP + 0x28, cpu.S0);
                            if (Pgxp.CpuTracking) { Sw(16, cpu.SP + 0x28, cpu.S0); }
                            // If the word at 0x801144b0 is 1 and S3 is still 0, 35 × (slot + 1) is
                            // added to the code at SP+0x28, the same scaling used for S1 earlier;
                            // slot 1 adds 70. Otherwise the code goes unchanged to L12.
                            L10:
                            cpu.V0 = 0x80110000;
                            if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
                            cpu.V1 = bus.ReadU32(cpu.V0 + 0x44b0);
                            if (Pgxp.CpuTracking) { Lw(3, cpu.V0 + 0x44b0, cpu.V1); }
                            cpu.V0 = 1;
                            if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
                            if (cpu.V1 != cpu.V0) { goto L12; }
                            if (cpu.S3 != 0) {
                                prev = cpu.S4;
                                cpu.V0 = cpu.S4 & 0xff;
                                if (!Pgxp.CpuTracking) { goto L12; }
                                Andi(2, 20, 0xff, cpu.V0, prev);
                                goto L12;
                            }
                            prev = cpu.S4;
                            cpu.V0 = cpu.S4 & 0xff;
                            if (Pgxp.CpuTracking) { Andi(2, 20, 0xff, cpu.V0, prev); }
                            prev = cpu.V0;
                            cpu.V0 = cpu.V0 + 1;
                            if (Pgxp.CpuTracking) { Addi(2, 2, 1, cpu.V0, prev); }
                            prev = cpu.V0;
                            cpu.V1 = cpu.V0 << 3;
                            if (Pgxp.CpuTracking) { Sll(3, 2, 3, cpu.V1, prev); }
                            lhs = cpu.V1;
                            rhs = cpu.V0;
                            cpu.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking) { Add(3, 3, 2, cpu.V1, lhs, rhs); }
                            prev = cpu.V1;
                            cpu.V1 = cpu.V1 << 2;
                            if (Pgxp.CpuTracking) { Sll(3, 3, 2, cpu.V1, prev); }
                            // The code is read back from SP+0x28 because both paths into L10 left
                            // it only in memory.
                            cpu.A0 = bus.ReadU32(cpu.SP + 0x28);
                            if (Pgxp.CpuTracking) { Lw(4, cpu.SP + 0x28, cpu.A0); }
                            lhs = cpu.V1;
                            rhs = cpu.V0;
                            cpu.V1 = lhs - rhs;
                            if (Pgxp.CpuTracking) { Sub(3, 3, 2, cpu.V1, lhs, rhs); }
                            lhs = cpu.A0;
                            rhs = cpu.V1;
                            cpu.A0 = lhs + rhs;
                            if (Pgxp.CpuTracking) { Add(4, 4, 3, cpu.A0, lhs, rhs); }
                            bus.WriteU32(cpu.SP + 0x28, cpu.A0);
                            if (!Pgxp.CpuTracking) { goto L12; }
                            Sw(4, cpu.SP + 0x28, cpu.A0);
                            goto L12;
                        }
                        // Fallback codes from p: with the word at 0x801144b0 equal to 1 and S3 =
                        // 0, the code is p + 26 for a non-zero slot or p + 18 for slot 0;
                        // otherwise it is p + 10. A p equal to S0 with S0 of 3 or more is treated
                        // as 8, so the constants 34, 26 and 18 are 8 + 26, 8 + 18 and 8 + 10.
                        cpu.V1 = bus.ReadU32(cpu.S1 + 0xc);
                        if (Pgxp.CpuTracking) { Lw(3, cpu.S1 + 0xc, cpu.V1); }
                        cpu.V0 = 1;
                        if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
                        if (cpu.V1 == cpu.V0 && cpu.S3 == 0) {
                            if (cpu.A1 != cpu.S0) {
                                prev = cpu.S4;
                                cpu.V0 = cpu.S4 & 0xff;
                                if (Pgxp.CpuTracking) { Andi(2, 20, 0xff, cpu.V0, prev); }
                            } else {
                                prev = cpu.S4;
                                cpu.V0 = cpu.S4 & 0xff;
                                if (Pgxp.CpuTracking) { Andi(2, 20, 0xff, cpu.V0, prev); }
                                prev = cpu.A1;
                                cpu.V0 = ((int)cpu.A1 < 3) ? 1u : 0u;
                                if (Pgxp.CpuTracking) { Slti(2, 5, 3, cpu.V0, prev); }
                                if (cpu.V0 != 0) {
                                    prev = cpu.S4;
                                    cpu.V0 = cpu.S4 & 0xff;
                                    if (Pgxp.CpuTracking) { Andi(2, 20, 0xff, cpu.V0, prev); }
                                } else {
                                    // Example: S0 = 4 and p = 4 give 34 for slot 2 and 26 for slot
                                    // 0, while p = 3 with slot 2 goes on to give 29.
                                    prev = cpu.S4;
                                    cpu.V0 = cpu.S4 & 0xff;
                                    if (Pgxp.CpuTracking) { Andi(2, 20, 0xff, cpu.V0, prev); }
                                    if (cpu.V0 != 0) {
                                        cpu.V0 = 34;
                                        if (!Pgxp.CpuTracking) { goto L11; }
                                        Const(2, cpu.V0);
                                        goto L11;
                                    }
                                    cpu.V0 = 34;
                                    if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
                                    cpu.V0 = 26;
                                    if (!Pgxp.CpuTracking) { goto L11; }
                                    Const(2, cpu.V0);
                                    goto L11;
                                }
                            }
                            // Reached with V0 holding the slot index: a non-zero slot adds 26 to p
                            // and slot 0 adds 18. Example: p = 2 with slot 1 gives 28.
                            if (cpu.V0 != 0) {
                                prev = cpu.A1;
                                cpu.V0 = cpu.A1 + 26;
                                if (Pgxp.CpuTracking) { Addi(2, 5, 26, cpu.V0, prev); }
                            } else {
                                prev = cpu.A1;
                                cpu.V0 = cpu.A1 + 26;
                                if (Pgxp.CpuTracking) { Addi(2, 5, 26, cpu.V0, prev); }
                                prev = cpu.A1;
                                cpu.V0 = cpu.A1 + 18;
                                if (Pgxp.CpuTracking) { Addi(2, 5, 18, cpu.V0, prev); }
                            }
                        } else if (cpu.A1 != cpu.S0) {
                            prev = cpu.A1;
                            cpu.V0 = cpu.A1 + 10;
                            if (Pgxp.CpuTracking) { Addi(2, 5, 10, cpu.V0, prev); }
                        } else {
                            prev = cpu.A1;
                            cpu.V0 = cpu.A1 + 10;
                            if (Pgxp.CpuTracking) { Addi(2, 5, 10, cpu.V0, prev); }
                            prev = cpu.A1;
                            // A p equal to S0 stays p + 10 when p is below 3 and is replaced by 18
                            // otherwise. Example: S0 = p = 6 gives 18; p = 5 with S0 = 6 gives 15.
                            cpu.V0 = ((int)cpu.A1 < 3) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { Slti(2, 5, 3, cpu.V0, prev); }
                            if (cpu.V0 != 0) {
                                prev = cpu.A1;
                                cpu.V0 = cpu.A1 + 10;
                                if (Pgxp.CpuTracking) { Addi(2, 5, 10, cpu.V0, prev); }
                            } else {
                                prev = cpu.A1;
                                cpu.V0 = cpu.A1 + 10;
                                if (Pgxp.CpuTracking) { Addi(2, 5, 10, cpu.V0, prev); }
                                cpu.V0 = 18;
                                if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
                            }
                        }
                        // Every fallback code reaches SP+0x28 through this store.
                        L11:
                        bus.WriteU32(cpu.SP + 0x28, cpu.V0);
                        if (Pgxp.CpuTracking) { Sw(2, cpu.SP + 0x28, cpu.V0); }
                        // One func_8009B09C call covers the whole block, with SP+0x28 written on
                        // every path into here; V0 is then reset to the 0x80110000 base.
                        L12:
                        prev = cpu.SP;
                        cpu.A0 = cpu.SP + 0x10;
                        if (Pgxp.CpuTracking) { Addi(4, 29, 0x10, cpu.A0, prev); }
                        cpu.RA = 0x8007801c;
                        if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                        func_8009B09C(cpu, m);
                        cpu.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
                    }
                    // With n from object offset 0x360 and t from 0x801144a8, a post is made only
                    // for n < t, coded n + 4 when n < t − 1 and 2 when n == t − 1. Example: t = 5:
                    // n = 2 gives 6, n = 4 gives 2, n = 5 makes no call.
                    cpu.V1 = bus.ReadU32(cpu.S2 + 0x360);
                    if (Pgxp.CpuTracking) { Lw(3, cpu.S2 + 0x360, cpu.V1); }
                    cpu.A0 = bus.ReadU32(cpu.V0 + 0x44a8);
                    if (Pgxp.CpuTracking) { Lw(4, cpu.V0 + 0x44a8, cpu.A0); }
                    lhs = cpu.V1;
                    rhs = cpu.A0;
                    cpu.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { Slt(2, 3, 4, cpu.V0, lhs, rhs); }
                    if (cpu.V0 == 0) {
                        prev = cpu.A0;
                        cpu.V0 = cpu.A0 - 1;
                        if (Pgxp.CpuTracking) { Addi(2, 4, -1, cpu.V0, prev); }
                    } else {
                        prev = cpu.A0;
                        cpu.V0 = cpu.A0 - 1;
                        if (Pgxp.CpuTracking) { Addi(2, 4, -1, cpu.V0, prev); }
                        lhs = cpu.V1;
                        rhs = cpu.V0;
                        cpu.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { Slt(2, 3, 2, cpu.V0, lhs, rhs); }
                        if (cpu.V0 != 0) {
                            prev = cpu.V1;
                            cpu.V0 = cpu.V1 + 4;
                            if (Pgxp.CpuTracking) { Addi(2, 3, 4, cpu.V0, prev); }
                        } else {
                            prev = cpu.V1;
                            cpu.V0 = cpu.V1 + 4;
                            if (Pgxp.CpuTracking) { Addi(2, 3, 4, cpu.V0, prev); }
                            cpu.V0 = 2;
                            if (Pgxp.CpuTracking) { Const(2, cpu.V0); }
                        }
                        bus.WriteU32(cpu.SP + 0x28, cpu.V0);
                        if (Pgxp.CpuTracking) { Sw(2, cpu.SP + 0x28, cpu.V0); }
                        prev = cpu.SP;
                        cpu.A0 = cpu.SP + 0x10;
                        if (Pgxp.CpuTracking) { Addi(4, 29, 0x10, cpu.A0, prev); }
                        cpu.RA = 0x80078054;
                        if (Pgxp.CpuTracking) { Const(31, cpu.RA); }
                        func_8009B09C(cpu, m);
                    }
                    // The slot's tables are brought up to date. If the slot's byte at 0x8013d9b0
                    // is zero, the slot's 0x8013d9b4 word is first set to the word at 0x8011f368
                    // minus the slot's 0x8013d9bc word, for example 9000 − 8700 = 300; a non-zero
                    // byte leaves it alone. A2 keeps the byte's address for the store below.
                    prev = cpu.S4;
                    cpu.S0 = cpu.S4 & 0xff;
                    if (Pgxp.CpuTracking) { Andi(16, 20, 0xff, cpu.S0, prev); }
                    cpu.V0 = 0x80140000;
                    if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
                    prev = cpu.V0;
                    cpu.V0 = cpu.V0 - 0x2650;
                    if (Pgxp.CpuTracking) { Addi(2, 2, -0x2650, cpu.V0, prev); }
                    lhs = cpu.S0;
                    rhs = cpu.V0;
                    cpu.A2 = lhs + rhs;
                    if (Pgxp.CpuTracking) { Add(6, 16, 2, cpu.A2, lhs, rhs); }
                    cpu.V0 = bus.ReadU8(cpu.A2);
                    if (Pgxp.CpuTracking) { Invalidate(2); }
                    if (cpu.V0 != 0) {
                        prev = cpu.S0;
                        cpu.A0 = cpu.S0 << 2;
                        if (Pgxp.CpuTracking) { Sll(4, 16, 2, cpu.A0, prev); }
                    } else {
                        prev = cpu.S0;
                        cpu.A0 = cpu.S0 << 2;
                        if (Pgxp.CpuTracking) { Sll(4, 16, 2, cpu.A0, prev); }
                        cpu.A1 = 0x80140000;
                        if (Pgxp.CpuTracking) { Lui(5, cpu.A1); }
                        prev = cpu.A1;
                        cpu.A1 = cpu.A1 - 0x264c;
                        if (Pgxp.CpuTracking) { Addi(5, 5, -0x264c, cpu.A1, prev); }
                        cpu.V1 = 0x80120000;
                        if (Pgxp.CpuTracking) { Lui(3, cpu.V1); }
                        cpu.V0 = 0x80140000;
                        if (Pgxp.CpuTracking) { Lui(2, cpu.V0); }
                        prev = cpu.V0;
                        cpu.V0 = cpu.V0 - 0x2644;
                        if (Pgxp.CpuTracking) { Addi(2, 2, -0x2644, cpu.V0, prev); }
                        lhs = cpu.A0;
                        rhs = cpu.V0;
                        cpu.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { Add(2, 4, 2, cpu.V0, lhs, rhs); }
                        cpu.V1 = bus.ReadU32(cpu.V1 - 0xc98);
                        if (Pgxp.CpuTracking) { Lw(3, cpu.V1 - 0xc98, cpu.V1); }
                        cpu.V0 = bus.ReadU32(cpu.V0);
                        if (Pgxp.CpuTracking) { Lw(2, cpu.V0, cpu.V0); }
                        lhs = cpu.A0;
                        rhs = cpu.A1;
                        cpu.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { Add(4, 4, 5, cpu.A0, lhs, rhs); }
                        lhs = cpu.V1;
                        rhs = cpu.V0;
                        cpu.V1 = lhs - rhs;
                        if (Pgxp.CpuTracking) { Sub(3, 3, 2, cpu.V1, lhs, rhs); }
                        bus.WriteU32(cpu.A0, cpu.V1);
                        if (Pgxp.CpuTracking) { Sw(3, cpu.A0, cpu.V1); }
                    }
                    // The byte at object offset 0x264 is written into the slot's byte, the value
                    // the check at the top of this section tests, so later passes match until that
                    // value changes. Only a byte is stored, so its PGXP tracking is invalidated.
                    cpu.V0 = bus.ReadU8(cpu.S2 + 0x264);
                    if (Pgxp.CpuTracking) { Invalidate(2); }
                    cpu.V1 = 0x80140000;
                    if (Pgxp.CpuTracking) { Lui(3, cpu.V1); }
                    prev = cpu.V1;
                    cpu.V1 = cpu.V1 - 0x2644;
                    if (Pgxp.CpuTracking) { Addi(3, 3, -0x2644, cpu.V1, prev); }
                    bus.WriteU8(cpu.A2, (byte)cpu.V0);
                    if (Pgxp.CpuTracking) { InvalidateMem(cpu.A2, cpu.V0); }
                    prev = cpu.S0;
                    cpu.V0 = cpu.S0 << 2;
                    if (Pgxp.CpuTracking) { Sll(2, 16, 2, cpu.V0, prev); }
                    // The slot's 0x8013d9bc word takes the object word at 0x364, the value that
                    // the 0x8011f368 subtractions above read back on later passes.
                    cpu.A0 = bus.ReadU32(cpu.S2 + 0x364);
                    if (Pgxp.CpuTracking) { Lw(4, cpu.S2 + 0x364, cpu.A0); }
                    lhs = cpu.V0;
                    rhs = cpu.V1;
                    cpu.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) { Add(2, 2, 3, cpu.V0, lhs, rhs); }
                    bus.WriteU32(cpu.V0, cpu.A0);
                    if (Pgxp.CpuTracking) { Sw(4, cpu.V0, cpu.A0); }
                    // The full object word at 0x264 is copied to both GP+0xec and GP+0xe8.
                    cpu.V0 = bus.ReadU32(cpu.S2 + 0x264);
                    if (Pgxp.CpuTracking) { Lw(2, cpu.S2 + 0x264, cpu.V0); }
                    bus.WriteU32(cpu.GP + 0xec, cpu.V0);
                    if (Pgxp.CpuTracking) { Sw(2, cpu.GP + 0xec, cpu.V0); }
                    bus.WriteU32(cpu.GP + 0xe8, cpu.V0);
                    if (Pgxp.CpuTracking) { Sw(2, cpu.GP + 0xe8, cpu.V0); }
                }
            }
        }
        // Every path ends here, both the early returns and the end of the body: RA and S0 to S4
        // are reloaded from the offsets they were saved at and SP is raised by the same 72 bytes.
        L13:
        cpu.RA = bus.ReadU32(cpu.SP + 68);
        if (Pgxp.CpuTracking) { Lw(31, cpu.SP + 68, cpu.RA); }
        cpu.S4 = bus.ReadU32(cpu.SP + 64);
        if (Pgxp.CpuTracking) { Lw(20, cpu.SP + 64, cpu.S4); }
        cpu.S3 = bus.ReadU32(cpu.SP + 60);
        if (Pgxp.CpuTracking) { Lw(19, cpu.SP + 60, cpu.S3); }
        cpu.S2 = bus.ReadU32(cpu.SP + 56);
        if (Pgxp.CpuTracking) { Lw(18, cpu.SP + 56, cpu.S2); }
        cpu.S1 = bus.ReadU32(cpu.SP + 52);
        if (Pgxp.CpuTracking) { Lw(17, cpu.SP + 52, cpu.S1); }
        cpu.S0 = bus.ReadU32(cpu.SP + 48);
        if (Pgxp.CpuTracking) { Lw(16, cpu.SP + 48, cpu.S0); }
        prev = cpu.SP;
        cpu.SP = cpu.SP + 72;
        if (Pgxp.CpuTracking) { Addi(29, 29, 72, cpu.SP, prev); }
    }
}
