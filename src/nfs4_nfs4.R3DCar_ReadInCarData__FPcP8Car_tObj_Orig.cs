/*
 * Fills a stack buffer at SP+24 from the first argument (func_800E6714, then strcat with a fixed
 * address) and uses it with locatebig and locatebigentry to find a source and a size. It then
 * obtains a block from reservememadr, passes source, block and size to blockmove, and returns the
 * block's address in V0. The block is patched in place: its first 57 words get the addresses of
 * 28-byte records laid out from offset 588, and each record's +16, +20 and +24 fields are pointed
 * at the variable-length arrays that follow it when their counts are nonzero. For records whose
 * flag byte has bit 0 set, and only while the second argument's halfword at 2236 is below 28, an
 * inner loop rewrites each 6-byte element of the +20 array from VectorNormalS results, two
 * divisors and a multiplier, with clamping. All data moves through the shared CpuContext registers
 * and fixed stack slots, so each step must read exactly the register or slot the previous step
 * wrote.
 */
#pragma warning disable

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes its two arguments in A0 and A1 and returns the patched block's address in V0;
        /// every other effect goes through CpuContext registers and the memory m.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void R3DCar_ReadInCarData__FPcP8Car_tObj_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless m is a PSMemory, because all the
            // halfword, byte and word accessors below are called on b.
            PSMemory b = (PSMemory)m;
            // prev, lhs and rhs keep a value from before an update so the tracking call after it
            // can be given both the old and new values; product holds each signed 64-bit multiply
            // result before it is split into HI and LO.
            uint prev, lhs, rhs;
            long product;
            // pback keeps SP from before the frame is opened, so the tracking call can be given
            // the value the subtraction started from.
            uint pback = c.SP;
            // Opens a 152-byte frame: saved registers live at SP+112..148, locals and scratch
            // below them, and SP+16 carries the fifth argument for locatebigentry.
            c.SP = c.SP - 152u;
            // Every register or memory step is followed by a matching PgxpCpu call, made only when
            // Pgxp.CpuTracking is set; the numbers passed are register indices (29 is SP, 4 is A0,
            // 2 is V0, and so on), so any change to a step needs the same change to its tracking
            // call.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-152), c.SP, pback);
            // The first argument is parked in V0 because A0 is about to be repointed at the stack
            // buffer; it then moves to A1 as func_800E6714's second argument.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            // S1 is stored before being overwritten, since the caller's value has to be restored
            // at exit; from here S1 holds the second argument for the header reads further down.
            b.WriteU32(c.SP + 116u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 116u, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            uint pfront = c.SP;
            // A0 = SP+24 is the stack buffer that the first two calls write to and the two locate
            // calls and reservememadr read from.
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(24u), c.A0, pfront);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            // RA and the callee-saved FP, S7..S2 and S0 are stored because the body reuses each of
            // them; the epilogue reloads each one from the same slot.
            b.WriteU32(c.SP + 148u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 148u, c.RA);
            b.WriteU32(c.SP + 144u, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 144u, c.FP);
            b.WriteU32(c.SP + 140u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 140u, c.S7);
            b.WriteU32(c.SP + 136u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 136u, c.S6);
            b.WriteU32(c.SP + 132u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 132u, c.S5);
            b.WriteU32(c.SP + 128u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 128u, c.S4);
            b.WriteU32(c.SP + 124u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 124u, c.S3);
            b.WriteU32(c.SP + 120u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 120u, c.S2);
            b.WriteU32(c.SP + 112u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 112u, c.S0);
            // Each call is preceded by loading RA with a fixed return address, so a callee that
            // saves and reloads RA sees the value this call site defines.
            c.RA = 0x800AED80u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800E6714(c, m);
            // A0 is rebuilt from SP because the call may have changed it; A1 becomes a fixed
            // address formed from a loaded high half minus 6628, and strcat receives the buffer
            // and that address.
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(24u), c.A0, c.SP);
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            prev = c.A1;
            c.A1 = c.A1 - 6628u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-6628), c.A1, prev);
            c.RA = 0x800AED90u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            strcat(c, m);
            c.A1 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)(24u), c.A1, c.SP);
            // S2 is the running byte offset into the reserved block where the next piece of record
            // data goes; it starts at 588 and only grows.
            c.S2 = 588u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            // S4 is zero here, serving both as the zero passed in A2 and A3 to the next calls and
            // as the record counter of the loop below.
            c.S4 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            uint phigh = c.SP;
            // SP+96 and SP+100 hold the addresses SP+40 and SP+56 so the inner loop can reload A0
            // and A1 for VectorNormalS after each call; the first is the input triple, the second
            // the output that is then read back at 56, 58 and 60.
            c.T1 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 29, (short)(40u), c.T1, phigh);
            b.WriteU32(c.SP + 96u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 96u, c.T1);
            uint prelow = c.SP;
            c.T1 = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 29, (short)(56u), c.T1, prelow);
            b.WriteU32(c.SP + 100u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 100u, c.T1);
            // The word stored at SP+104 is built from a high half ORed with a low half; it is the
            // multiplier applied to both scaled components in the inner loop.
            c.T1 = 2114387968u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            // Both locate calls take their first argument from the global word at GP+3672; it is
            // reread before the second call because A0 does not survive a call.
            c.A0 = b.ReadU32(c.GP + 3672u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3672u, c.A0);
            prev = c.T1;
            c.T1 = c.T1 | 57471u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, (ushort)(57471u), c.T1, prev);
            b.WriteU32(c.SP + 104u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 104u, c.T1);
            c.RA = 0x800AEDC0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // locatebig receives the word from GP+3672 and the buffer; its V0 result is kept in S0
            // and later becomes the first argument of blockmove.
            locatebig(c, m);
            c.A1 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)(24u), c.A1, c.SP);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            uint plow = c.SP;
            // The address SP+64 is passed through the stack slot SP+16 as locatebigentry's fifth
            // argument, with zeros in A2 and A3; afterwards the word at SP+64 is read as the size
            // for both reservememadr and blockmove.
            c.V1 = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)(64u), c.V1, plow);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.A0 = b.ReadU32(c.GP + 3672u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3672u, c.A0);
            c.A3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            b.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            c.RA = 0x800AEDE0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            locatebigentry(c, m);
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(24u), c.A0, c.SP);
            // reservememadr gets the buffer, the size from SP+64 and zero in A2; its V0 result is
            // the block the rest of the function fills, kept in S5 and in SP+68 and finally
            // returned.
            c.A1 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 64u, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.RA = 0x800AEDF0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            // blockmove is called with A0 = the locatebig result, A1 = the reserved block and A2 =
            // the size, so all patching below works on the block at S5.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.S5 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
            c.A2 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 64u, c.A2);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
            b.WriteU32(c.SP + 68u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 68u, c.S5);
            c.RA = 0x800AEE08u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            blockmove(c, m);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The signed halfword at offset 2236 of the second argument selects a 16-byte entry of
            // a fixed table: it is shifted left 4 and added to the base, so index 3 reads base+48,
            // and a negative index reads before the base. The index is also kept at SP+72 for the
            // per-record check against 28.
            c.T1 = (uint)((int)(short)(b.ReadU16(c.S1 + 2236u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.S1 + 2236u, c.T1);
            uint palo = c.V0;
            c.V0 = c.V0 - 32652u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-32652), c.V0, palo);
            c.V1 = c.T1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 9, 4, c.V1, c.T1);
            prev = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
            b.WriteU32(c.SP + 72u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 72u, c.T1);
            // Entry word 0 goes to SP+76 and word 1 to SP+80; they are the two divisors of the
            // inner loop, so a zero in either reaches Bios.Break there.
            c.T1 = b.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            b.WriteU32(c.SP + 76u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 76u, c.T1);
            // Entry words 2 and 3 are multiplied by 128 (shift left 7) and stored into the second
            // argument at 2256 and 2260; a value of 5 is stored as 640.
            c.V0 = b.ReadU32(c.V1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
            c.T1 = b.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 4u, c.T1);
            uint phpo = c.V0;
            c.V0 = c.V0 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, phpo);
            b.WriteU32(c.SP + 80u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 80u, c.T1);
            b.WriteU32(c.S1 + 2256u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 2256u, c.V0);
            c.V0 = b.ReadU32(c.V1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
            uint pbehind = c.A0;
            // S6 walks a fixed table of 6-byte entries, one per record, from a fixed start; only
            // the byte at S6+1 is read, bit 0 enabling the +20 array and bit 6 the second
            // VectorNormalS call.
            c.S6 = c.A0 + 30872u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 4, (short)(30872u), c.S6, pbehind);
            uint ppbehind = c.V0;
            c.V0 = c.V0 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, ppbehind);
            b.WriteU32(c.S1 + 2260u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 2260u, c.V0);
            // Outer loop over 57 records with S4 running 0..56; Interrupts.Poll is called at the
            // top of every pass, including the pass that exits.
            while (true) {
                Interrupts.Poll(c, m);
                // The exit test compares S4 with 57 as signed values; nothing in the body changes
                // S4 except the increment at the bottom.
                c.V0 = ((int)(c.S4) < 57 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)(57u), c.V0, c.S4);
                if (c.V0 == 0u) {
                    c.V0 = c.S4 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, c.S4);
                    break;
                }
                // Record S4 sits at block offset S2 and its address is stored into word S4 at the
                // block's start; if record 0 has no arrays, word 0 gets block+588 and word 1 gets
                // block+616.
                c.V0 = c.S4 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, c.S4);
                c.V1 = c.S5 + c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 21, 18, c.V1, c.S5, c.S2);
                prev = c.S2;
                // S2 moves past the fixed 28-byte record first, so any arrays of this record
                // follow it directly.
                c.S2 = c.S2 + 28u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)(28u), c.S2, prev);
                c.T1 = b.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 68u, c.T1);
                prev = c.V0;
                c.V0 = c.T1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 2, c.V0, c.T1, prev);
                b.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                c.V0 = 39u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Records 39 and 40 get opposite changes to their word at +4: 1966 is subtracted
                // for record 39 and added for record 40. S0 holds the record pointer on both
                // paths.
                if (c.S4 != c.V0) {
                    c.S0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                } else {
                    c.S0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                    c.V0 = b.ReadU32(c.S0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 - 1966u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1966), c.V0, prev);
                    b.WriteU32(c.S0 + 4u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
                }
                c.V0 = 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.S4 == c.V0) {
                    c.V0 = b.ReadU32(c.S0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 + 1966u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1966u), c.V0, prev);
                    b.WriteU32(c.S0 + 4u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
                }
                // The halfword at +0, read as unsigned, is the element count n for the +16 array
                // and, when that path runs, for the +20 array; a zero count leaves +16 and +20
                // untouched and S2 unmoved.
                c.V0 = b.ReadU16(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                if (c.V0 == 0u) {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                } else {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    // With n nonzero, +16 points at the data right after the record and S2 skips
                    // 6n bytes (n doubled plus n, then doubled).
                    c.V0 = c.S5 + c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 18, c.V0, c.S5, c.S2);
                    b.WriteU32(c.S0 + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                    prev = c.S2;
                    c.S2 = c.S2 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, prev, c.V0);
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    prev = c.V1;
                    c.V1 = c.V1 & 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)(1u), c.V1, prev);
                    // Two more bytes are skipped when n is odd, so S2 stays a multiple of 4: n=3
                    // moves it 18+2=20, n=4 moves it 24.
                    if (c.V1 != 0u) {
                        prev = c.S2;
                        c.S2 = c.S2 + 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)(2u), c.S2, prev);
                    }
                    if (c.V0 != 0u) {
                        // Bit 0 of the byte at S6+1 decides whether this record gets a +20 array;
                        // the byte load is reported to tracking only as an invalidation of
                        // register 2.
                        c.V0 = b.ReadU8(c.S6 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        prev = c.V0;
                        c.V0 = c.V0 & 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(1u), c.V0, prev);
                        if (c.V0 != 0u) {
                            // The table index saved at SP+72 must be below 28 (signed) for the +20
                            // array to be set up and rewritten; otherwise the record's +20 field
                            // stays as it was in the block and S2 does not move.
                            c.T1 = b.ReadU32(c.SP + 72u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 72u, c.T1);
                            c.V0 = ((int)(c.T1) < 28 ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, (short)(28u), c.V0, c.T1);
                            if (c.V0 == 0u) {
                                c.V0 = c.S5 + c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 18, c.V0, c.S5, c.S2);
                            } else {
                                // +20 points at a second n-element area placed right after the +16
                                // data; n is reread from +0 because V1 no longer holds it.
                                c.V0 = c.S5 + c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 18, c.V0, c.S5, c.S2);
                                c.V1 = b.ReadU16(c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
                                b.WriteU32(c.S0 + 20u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20u, c.V0);
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                                prev = c.V0;
                                c.V0 = c.V0 + c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                                prev = c.V0;
                                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                                prev = c.V1;
                                c.V1 = c.V1 & 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)(1u), c.V1, prev);
                                // S2 skips this second area with the same rule, 6n bytes plus 2
                                // when n is odd.
                                if (c.V1 == 0u) {
                                    prev = c.S2;
                                    c.S2 = c.S2 + c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, prev, c.V0);
                                } else {
                                    prev = c.S2;
                                    c.S2 = c.S2 + c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, prev, c.V0);
                                    prev = c.S2;
                                    c.S2 = c.S2 + 2u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)(2u), c.S2, prev);
                                }
                                // S3 counts elements 0..n-1, and S1, whose argument pointer is no
                                // longer needed after the header reads, is reused as the byte
                                // offset 6*S3 into the +16 and +20 arrays.
                                c.S3 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                                // The record's words at +4, +8 and +12 are shifted right 8
                                // (logical) and their low 16 bits are later used as signed
                                // offsets: +4's goes to SP+88, +8's to FP, +12's to S7; +4 =
                                // 0x00012345 gives 0x0123.
                                c.V0 = b.ReadU32(c.S0 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                                c.S1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 19, c.S1);
                                prev = c.V0;
                                c.V0 = c.V0 >> 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, prev);
                                b.WriteU16(c.SP + 88u, (ushort)(c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 88u, c.V0);
                                c.V0 = b.ReadU32(c.S0 + 8u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
                                c.V1 = b.ReadU32(c.S0 + 12u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12u, c.V1);
                                c.FP = c.V0 >> 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(30, 2, 8, c.FP, c.V0);
                                c.S7 = c.V1 >> 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(23, 3, 8, c.S7, c.V1);
                                // The inner loop continues while S3 is below the count at +0,
                                // reread on each pass and compared as signed values.
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    c.V0 = b.ReadU16(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                                    lhs = c.S3;
                                    rhs = c.V0;
                                    c.V0 = ((int)lhs < (int)rhs ? 1u : 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, lhs, rhs);
                                    if (c.V0 == 0u) {
                                        break;
                                    }
                                    // The input triple at SP+40/44/48 is built as words from +16
                                    // element S3: x = its first short plus the SP+88 offset, y =
                                    // its second short plus FP's low 16 bits, z = its third short
                                    // plus S7's low 16 bits, then shifted right 2 (arithmetic).
                                    // Shorts 100, 20, 40 with offsets 4, 0, 8 give 104, 20, 12.
                                    c.V0 = b.ReadU32(c.S0 + 16u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
                                    c.T1 = b.ReadU16(c.SP + 88u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.SP + 88u, c.T1);
                                    c.A0 = b.ReadU32(c.SP + 96u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 96u, c.A0);
                                    c.A1 = b.ReadU32(c.SP + 100u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 100u, c.A1);
                                    prev = c.V0;
                                    c.V0 = c.S1 + c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, prev);
                                    // Shifting left 16 and then arithmetic right 16 keeps only the
                                    // low halfword as a signed value, so 0x0001FFFF becomes -1.
                                    c.V1 = c.T1 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 9, 16, c.V1, c.T1);
                                    c.V0 = (uint)((int)(short)(b.ReadU16(c.V0)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                                    prev = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);
                                    prev = c.V0;
                                    c.V0 = c.V0 + c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                                    b.WriteU32(c.SP + 40u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
                                    c.V1 = b.ReadU32(c.S0 + 16u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
                                    c.V0 = c.FP << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 16, c.V0, c.FP);
                                    prev = c.V1;
                                    c.V1 = c.S1 + c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, c.S1, prev);
                                    c.V1 = (uint)((int)(short)(b.ReadU16(c.V1 + 2u)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 2u, c.V1);
                                    prev = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                                    prev = c.V1;
                                    c.V1 = c.V1 + c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
                                    b.WriteU32(c.SP + 44u, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 44u, c.V1);
                                    c.V0 = b.ReadU32(c.S0 + 16u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
                                    c.V1 = c.S7 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 23, 16, c.V1, c.S7);
                                    prev = c.V0;
                                    c.V0 = c.S1 + c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, prev);
                                    c.V0 = (uint)((int)(short)(b.ReadU16(c.V0 + 4u)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 4u, c.V0);
                                    prev = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);
                                    prev = c.V0;
                                    c.V0 = c.V0 + c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                                    prev = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev);
                                    b.WriteU32(c.SP + 48u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
                                    c.RA = 0x800AEFDCu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // VectorNormalS receives A0 = SP+40 and A1 = SP+56; all
                                    // following steps read its output as the signed halfwords at
                                    // SP+56, 58 and 60.
                                    VectorNormalS(c, m);
                                    // With bit 6 of the flag byte set, a second call is made on
                                    // the current +20 element plus the first output: x = element
                                    // short 0 + SP+56, y = short 1 + SP+58, z = short 2 + SP+60,
                                    // and its output replaces SP+56..60.
                                    c.V0 = b.ReadU8(c.S6 + 1u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    prev = c.V0;
                                    c.V0 = c.V0 & 64u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(64u), c.V0, prev);
                                    if (c.V0 != 0u) {
                                        c.V0 = b.ReadU32(c.S0 + 20u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
                                        c.A0 = b.ReadU32(c.SP + 96u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 96u, c.A0);
                                        c.A1 = b.ReadU32(c.SP + 100u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 100u, c.A1);
                                        prev = c.V0;
                                        c.V0 = c.S1 + c.V0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, prev);
                                        // At this point the +20 element still holds its contents
                                        // from the block, because its new values are written only
                                        // at the end of this pass; the raw shorts stored to
                                        // SP+40..48 are overwritten with the sums before the call.
                                        c.A3 = (uint)((int)(short)(b.ReadU16(c.V0)));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0, c.A3);
                                        b.WriteU32(c.SP + 40u, c.A3);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 40u, c.A3);
                                        c.V0 = b.ReadU32(c.S0 + 20u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
                                        c.V1 = (uint)((int)(short)(b.ReadU16(c.SP + 56u)));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                                        prev = c.V0;
                                        c.V0 = c.S1 + c.V0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, prev);
                                        c.T0 = (uint)((int)(short)(b.ReadU16(c.V0 + 2u)));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.V0 + 2u, c.T0);
                                        prev = c.A3;
                                        c.A3 = c.A3 + c.V1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 3, c.A3, prev, c.V1);
                                        b.WriteU32(c.SP + 44u, c.T0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 44u, c.T0);
                                        c.V0 = b.ReadU32(c.S0 + 20u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
                                        c.V1 = (uint)((int)(short)(b.ReadU16(c.SP + 60u)));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                                        prev = c.V0;
                                        c.V0 = c.S1 + c.V0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, prev);
                                        c.A2 = (uint)((int)(short)(b.ReadU16(c.V0 + 4u)));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 + 4u, c.A2);
                                        c.V0 = (uint)((int)(short)(b.ReadU16(c.SP + 58u)));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 58u, c.V0);
                                        b.WriteU32(c.SP + 40u, c.A3);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 40u, c.A3);
                                        prev = c.T0;
                                        c.T0 = c.T0 + c.V0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, prev, c.V0);
                                        b.WriteU32(c.SP + 48u, c.A2);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 48u, c.A2);
                                        prev = c.A2;
                                        c.A2 = c.A2 + c.V1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 3, c.A2, prev, c.V1);
                                        b.WriteU32(c.SP + 44u, c.T0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 44u, c.T0);
                                        b.WriteU32(c.SP + 48u, c.A2);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 48u, c.A2);
                                        c.RA = 0x800AF054u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        VectorNormalS(c, m);
                                    }
                                    // x (SP+56) is sign-extended into V0 for the divide, while A0
                                    // keeps x shifted left 16 so its sign can later be taken with
                                    // a shift right 31.
                                    c.A0 = b.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 56u, c.A0);
                                    c.T1 = b.ReadU32(c.SP + 76u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 76u, c.T1);
                                    prev = c.A0;
                                    c.A0 = c.A0 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, prev);
                                    c.V0 = (uint)((int)c.A0 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 16, c.V0, c.A0);
                                    // Signed divide of x by table word 0 into LO and HI; the guard
                                    // keeps the host division from throwing on a zero divisor or
                                    // on 0x80000000 / -1, and for the latter LO is set to
                                    // 0x80000000 and HI to 0 directly.
                                    lhs = c.V0;
                                    rhs = c.T1;
                                    if (rhs != 0u) {
                                        if (lhs == 0x80000000u && rhs == 0xFFFFFFFFu) {
                                            c.LO = 0x80000000u;
                                            c.HI = 0u;
                                        } else {
                                            c.LO = (uint)((int)lhs / (int)rhs);
                                            c.HI = (uint)((int)lhs % (int)rhs);
                                        }
                                    }
                                    if (Pgxp.CpuTracking) PgxpCpu.Div(2, 9, c.HI, c.LO, lhs, rhs, true);
                                    // Division by zero check
                                    if (c.T1 == 0u) {
                                        // On a zero divisor LO and HI keep whatever they held
                                        // before, and the trap is raised only after the tracking
                                        // call.
                                        Bios.Break(c, m);
                                    }
                                    // Signed overflow check
                                    c.At = 0xFFFFFFFF;
                                    // At ends up holding 0x80000000 on both paths; the trap fires
                                    // only for a divisor of -1 together with a dividend of
                                    // 0x80000000.
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                                    if (c.T1 != c.At) {
                                        c.At = 0x80000000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    } else {
                                        c.At = 0x80000000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                        if (c.V0 == c.At) {
                                            Bios.Break(c, m);
                                        }
                                    }
                                    // A2 = x divided by table word 0, truncated; it is clamped to
                                    // -63..63 further down.
                                    c.A2 = c.LO;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                                    // A1 = y (SP+58) divided by table word 1 with the same guards;
                                    // this quotient is multiplied by the scaled x below.
                                    c.A1 = (uint)((int)(short)(b.ReadU16(c.SP + 58u)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 58u, c.A1);
                                    c.T1 = b.ReadU32(c.SP + 80u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 80u, c.T1);
                                    lhs = c.A1;
                                    rhs = c.T1;
                                    if (rhs != 0u) {
                                        if (lhs == 0x80000000u && rhs == 0xFFFFFFFFu) {
                                            c.LO = 0x80000000u;
                                            c.HI = 0u;
                                        } else {
                                            c.LO = (uint)((int)lhs / (int)rhs);
                                            c.HI = (uint)((int)lhs % (int)rhs);
                                        }
                                    }
                                    if (Pgxp.CpuTracking) PgxpCpu.Div(5, 9, c.HI, c.LO, lhs, rhs, true);
                                    // Division by zero check
                                    if (c.T1 == 0u) {
                                        Bios.Break(c, m);
                                    }
                                    // Signed overflow check
                                    c.At = 0xFFFFFFFF;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                                    if (c.T1 != c.At) {
                                        c.At = 0x80000000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    } else {
                                        c.At = 0x80000000;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                        if (c.A1 == c.At) {
                                            Bios.Break(c, m);
                                        }
                                    }
                                    c.A1 = c.LO;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                                    // The multiplier from SP+104 is applied to x and to z (SP+60);
                                    // only the high 32 bits (HI) of each 64-bit product are used.
                                    c.T1 = b.ReadU32(c.SP + 104u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 104u, c.T1);
                                    product = (long)(int)c.V0 * (long)(int)c.T1;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 9, c.HI, c.LO, c.V0, c.T1, true);
                                    c.V1 = b.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                                    c.T0 = c.HI;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                                    prev = c.V1;
                                    c.V1 = c.V1 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, prev);
                                    c.V0 = (uint)((int)c.V1 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, c.V1);
                                    product = (long)(int)c.V0 * (long)(int)c.T1;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 9, c.HI, c.LO, c.V0, c.T1, true);
                                    prev = c.A0;
                                    // The shift right 31 turns A0 into the sign of x, 0 or -1, and
                                    // the same is done for z into V1.
                                    c.A0 = (uint)((int)c.A0 >> 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, prev);
                                    c.A3 = c.HI;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                                    // Scaled x = (its HI shifted right 5) minus the sign of x, so
                                    // a negative x gets 1 added; scaled z is formed the same way
                                    // from its own HI and sign.
                                    c.V0 = (uint)((int)c.T0 >> 5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 5, c.V0, c.T0);
                                    prev = c.V0;
                                    c.V0 = c.V0 - c.A0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, prev, c.A0);
                                    // Signed multiply of the y quotient by scaled x; only the low
                                    // word of this product is used next.
                                    product = (long)(int)c.A1 * (long)(int)c.V0;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, c.A1, c.V0, true);
                                    prev = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, prev);
                                    // Scaled x and scaled z replace SP+56 and SP+60; SP+58 briefly
                                    // holds the y quotient until the product overwrites it.
                                    b.WriteU16(c.SP + 56u, (ushort)(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 56u, c.V0);
                                    c.V0 = (uint)((int)c.A3 >> 5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 5, c.V0, c.A3);
                                    prev = c.V0;
                                    c.V0 = c.V0 - c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                                    b.WriteU16(c.SP + 60u, (ushort)(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 60u, c.V0);
                                    b.WriteU16(c.SP + 58u, (ushort)(c.A1));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 58u, c.A1);
                                    // The product's low word goes into SP+58 and is then divided
                                    // by 256 rounding toward zero: if its low halfword is negative
                                    // and any of the low 8 bits are set, 256 is added first.
                                    c.A0 = c.LO;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                                    c.V0 = c.A0 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, c.A0);
                                    if ((int)c.V0 >= 0) {
                                        b.WriteU16(c.SP + 58u, (ushort)(c.A0));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 58u, c.A0);
                                    } else {
                                        b.WriteU16(c.SP + 58u, (ushort)(c.A0));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 58u, c.A0);
                                        // For a product of -300 (0xFED4) the low byte is nonzero,
                                        // so -44 (0xFFD4) is stored and the high byte taken next
                                        // is -1, not -2.
                                        c.V0 = c.A0 & 255u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)(255u), c.V0, c.A0);
                                        if (c.V0 == 0u) {
                                            c.V0 = c.A0 + 256u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)(256u), c.V0, c.A0);
                                        } else {
                                            c.V0 = c.A0 + 256u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)(256u), c.V0, c.A0);
                                            b.WriteU16(c.SP + 58u, (ushort)(c.V0));
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 58u, c.V0);
                                        }
                                    }
                                    // V1 = bits 8..15 of the halfword at SP+58, sign-extended by
                                    // shifting left 16 and then arithmetic right 24.
                                    c.V0 = b.ReadU16(c.SP + 58u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 58u, c.V0);
                                    prev = c.V0;
                                    c.V0 = c.V0 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                                    c.V1 = (uint)((int)c.V0 >> 24);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 24, c.V1, c.V0);
                                    // A2, the x quotient, is clamped to -63..63: below -63 becomes
                                    // -63 (4294967233 is -63 as a 32-bit value) and 64 or more
                                    // becomes 63, so 100 becomes 63.
                                    c.V0 = c.A2 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, c.A2);
                                    prev = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                                    prev = c.V0;
                                    c.V0 = ((int)(c.V0) < -63 ? 1u : 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(-63), c.V0, prev);
                                    if (c.V0 == 0u) {
                                        // SP+58 receives the rounded product on both paths before
                                        // its own clamp below.
                                        b.WriteU16(c.SP + 58u, (ushort)(c.V1));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 58u, c.V1);
                                    } else {
                                        b.WriteU16(c.SP + 58u, (ushort)(c.V1));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 58u, c.V1);
                                        c.A2 = 4294967233u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    }
                                    c.V0 = c.A2 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, c.A2);
                                    prev = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                                    prev = c.V0;
                                    c.V0 = ((int)(c.V0) < 64 ? 1u : 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(64u), c.V0, prev);
                                    if (c.V0 != 0u) {
                                        // The rounded product at SP+58 gets the same clamp: below
                                        // -63 is stored as -63, and 64 or more as 63, so -70
                                        // becomes -63.
                                        c.V0 = ((int)(c.V1) < -63 ? 1u : 0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(-63), c.V0, c.V1);
                                    } else {
                                        c.V0 = ((int)(c.V1) < -63 ? 1u : 0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(-63), c.V0, c.V1);
                                        c.A2 = 63u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    }
                                    if (c.V0 == 0u) {
                                        c.V0 = 4294967233u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    } else {
                                        c.V0 = 4294967233u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        b.WriteU16(c.SP + 58u, (ushort)(c.V0));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 58u, c.V0);
                                    }
                                    c.V0 = (uint)((int)(short)(b.ReadU16(c.SP + 58u)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 58u, c.V0);
                                    prev = c.V0;
                                    c.V0 = ((int)(c.V0) < 64 ? 1u : 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(64u), c.V0, prev);
                                    if (c.V0 != 0u) {
                                        c.V0 = 63u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    } else {
                                        c.V0 = 63u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        b.WriteU16(c.SP + 58u, (ushort)(c.V0));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 58u, c.V0);
                                    }
                                    // SP+58 becomes the clamped x quotient minus the clamped
                                    // product, which lies in -126..126; 63 - (-63) gives 126.
                                    c.V0 = b.ReadU16(c.SP + 58u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 58u, c.V0);
                                    prev = c.S3;
                                    // S3 is incremented before the stores, which is harmless
                                    // because the stores address the element through S1, not S3.
                                    c.S3 = c.S3 + 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(1u), c.S3, prev);
                                    prev = c.V0;
                                    c.V0 = c.A2 - c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 2, c.V0, c.A2, prev);
                                    b.WriteU16(c.SP + 58u, (ushort)(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 58u, c.V0);
                                    // The three results overwrite +20 element S3 as halfwords:
                                    // scaled x at +0, the difference at +2, scaled z at +4; scaled
                                    // x and z keep only their low 16 bits.
                                    c.V0 = b.ReadU32(c.S0 + 20u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
                                    c.V1 = b.ReadU16(c.SP + 56u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                                    prev = c.V0;
                                    c.V0 = c.S1 + c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, prev);
                                    b.WriteU16(c.V0, (ushort)(c.V1));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0, c.V1);
                                    c.V0 = b.ReadU32(c.S0 + 20u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
                                    c.V1 = b.ReadU16(c.SP + 58u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 58u, c.V1);
                                    prev = c.V0;
                                    c.V0 = c.S1 + c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, prev);
                                    b.WriteU16(c.V0 + 2u, (ushort)(c.V1));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 2u, c.V1);
                                    c.V0 = b.ReadU32(c.S0 + 20u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
                                    c.V1 = b.ReadU16(c.SP + 60u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                                    prev = c.V0;
                                    c.V0 = c.S1 + c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, c.S1, prev);
                                    prev = c.S1;
                                    // S1 advances by 6 to the next element, keeping it equal to
                                    // 6*S3.
                                    c.S1 = c.S1 + 6u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(6u), c.S1, prev);
                                    b.WriteU16(c.V0 + 4u, (ushort)(c.V1));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 4u, c.V1);
                                }
                            }
                        }
                    }
                }
                // The halfword at +2 is the count m for the +24 array, placed at the current S2
                // whether or not the +20 path ran; S2 moves 12 bytes per element (3m, shifted left
                // 2), so m=5 moves it 60.
                c.V0 = b.ReadU16(c.S0 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 2u, c.V0);
                if (c.V0 == 0u) {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                } else {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    c.V0 = c.S5 + c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 18, c.V0, c.S5, c.S2);
                    b.WriteU32(c.S0 + 24u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24u, c.V0);
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    prev = c.S2;
                    c.S2 = c.S2 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, prev, c.V0);
                }
                // Both walkers step once per record: S6 by one 6-byte flag entry, S4 by one
                // record.
                prev = c.S6;
                c.S6 = c.S6 + 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, (short)(6u), c.S6, prev);
                prev = c.S4;
                c.S4 = c.S4 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)(1u), c.S4, prev);
            }
            // V0 returns the block address saved at SP+68.
            c.V0 = b.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 68u, c.V0);
            // Each saved register is reloaded from the slot the prologue used, so every register
            // the body changed except V0 and the scratch registers is back to the caller's value.
            c.RA = b.ReadU32(c.SP + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 148u, c.RA);
            c.FP = b.ReadU32(c.SP + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 144u, c.FP);
            c.S7 = b.ReadU32(c.SP + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 140u, c.S7);
            c.S6 = b.ReadU32(c.SP + 136u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 136u, c.S6);
            c.S5 = b.ReadU32(c.SP + 132u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 132u, c.S5);
            c.S4 = b.ReadU32(c.SP + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 128u, c.S4);
            c.S3 = b.ReadU32(c.SP + 124u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 124u, c.S3);
            c.S2 = b.ReadU32(c.SP + 120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 120u, c.S2);
            c.S1 = b.ReadU32(c.SP + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 116u, c.S1);
            c.S0 = b.ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 112u, c.S0);
            uint pout = c.SP;
            // SP rises by the same 152 bytes the prologue subtracted, releasing the frame.
            c.SP = c.SP + 152u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(152u), c.SP, pout);
            // Function stack size: 152 bytes
        }
    }
}
