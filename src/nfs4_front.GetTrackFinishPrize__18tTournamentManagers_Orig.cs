/*
 * Computes a 32-bit sum and returns it in V0. The inputs are the object whose address arrives in
 * A0 and a small index in A1, kept in S2 and S1 for the whole call. A 168-byte table of 42 words
 * is first copied from a fixed address into the stack frame. The result is 0 unless the low 16
 * bits of A1 are below 6. Otherwise the code locates an 84-byte record through words at offsets 4,
 * 8 and 24 of the object, may add a fixedmult term that depends on GetGarageCar and the copied
 * table, and then adds one word from a second table whose rows are 40 bytes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// NoInlining keeps this body as a separate call target, which matches the single
        /// CpuContext/IMemory calling convention used by the calls below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetTrackFinishPrize__18tTournamentManagers_Orig(CpuContext c, IMemory m) {
            // ps holds the old SP so the PGXP tracker can follow the frame adjustment; the
            // 416-byte frame covers a call buffer at SP+16, the copied table at SP+224..SP+391 and
            // the saved registers at SP+392..SP+408.
            uint ps = c.SP;
            c.SP = c.SP - 416;
            if (CpuTracking) PgxpCpu.Addi(29, 29, -416, c.SP, ps);
            // Callee-saved S2 is stored before being reused; the epilogue reloads it from the same
            // slot, so these offsets must stay in step.
            PSMemory ram = (PSMemory)(m); if (true) { ram.WriteU32(c.SP + 400, c.S2); }
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + 400, c.S2);
            // S2 keeps the incoming object pointer across the GetGarageCar and fixedmult calls,
            // which may overwrite argument registers.
            c.S2 = c.A0;
            if (CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            if (true) { ram.WriteU32(c.SP + 396, c.S1); }
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 396, c.S1);
            // S1 keeps the index argument; only its low 16 bits matter, because every later use
            // either masks with 65535 or shifts left by 16.
            c.S1 = c.A1;
            if (CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            if (true) { ram.WriteU32(c.SP + 392, c.S0); }
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 392, c.S0);
            // S0 is the running total and is also the result returned on the out-of-range path.
            c.S0 = 0;
            if (CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            uint _0;
            _0 = c.SP;
            // V1 is the copy destination, the start of the stack table at SP+224.
            c.V1 = c.SP + 224;
            if (CpuTracking) PgxpCpu.Addi(3, 29, 224, c.V1, _0);
            c.V0 = 2147549184;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _1;
            _1 = c.V0;
            c.V0 = c.V0 + 5464;
            if (CpuTracking) PgxpCpu.Addi(2, 2, 5464, c.V0, _1);
            uint _2;
            _2 = c.V0;
            // A0 marks the end of the 160-byte block the loop copies, so the loop runs exactly 10
            // times.
            c.A0 = c.V0 + 160;
            if (CpuTracking) PgxpCpu.Addi(4, 2, 160, c.A0, _2);
            if (true) { ram.WriteU32(c.SP + 408, c.RA); }
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 408, c.RA);
            if (true) { ram.WriteU32(c.SP + 404, c.S3); }
            if (CpuTracking) PgxpCpu.Sw(19, c.SP + 404, c.S3);
            // Each pass copies 16 bytes as four words, loading all four before storing any.
            while (true) {
                // Interrupts are polled once per loop pass so pending events are serviced during
                // the copy.
                Interrupts.Poll(c, m);
                c.T0 = ram.ReadU32(c.V0);
                if (CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
                c.T1 = ram.ReadU32(c.V0 + 4);
                if (CpuTracking) PgxpCpu.Lw(9, c.V0 + 4, c.T1);
                c.T2 = ram.ReadU32(c.V0 + 8);
                if (CpuTracking) PgxpCpu.Lw(10, c.V0 + 8, c.T2);
                c.T3 = ram.ReadU32(c.V0 + 12);
                if (CpuTracking) PgxpCpu.Lw(11, c.V0 + 12, c.T3);
                if (true) { ram.WriteU32(c.V1, c.T0); }
                if (CpuTracking) PgxpCpu.Sw(8, c.V1, c.T0);
                if (true) { ram.WriteU32(c.V1 + 4, c.T1); }
                if (CpuTracking) PgxpCpu.Sw(9, c.V1 + 4, c.T1);
                if (true) { ram.WriteU32(c.V1 + 8, c.T2); }
                if (CpuTracking) PgxpCpu.Sw(10, c.V1 + 8, c.T2);
                if (true) { ram.WriteU32(c.V1 + 12, c.T3); }
                if (CpuTracking) PgxpCpu.Sw(11, c.V1 + 12, c.T3);
                uint _3;
                _3 = c.V0;
                c.V0 = c.V0 + 16;
                if (CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, _3);
                // The exit test comes before V1 advances, so after the last pass V1 still points
                // at the final 16-byte block written.
                if (c.V0 == c.A0) { break; }
                uint _4;
                _4 = c.V1;
                c.V1 = c.V1 + 16;
                if (CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, _4);
            }
            uint _5;
            _5 = c.V1;
            // This catch-up increment moves V1 past that last block so the 8-byte tail lands at
            // SP+384, ending the table at SP+391, just below the saved S0 slot.
            c.V1 = c.V1 + 16;
            if (CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, _5);
            c.T0 = ram.ReadU32(c.V0);
            if (CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
            c.T1 = ram.ReadU32(c.V0 + 4);
            if (CpuTracking) PgxpCpu.Lw(9, c.V0 + 4, c.T1);
            if (true) { ram.WriteU32(c.V1, c.T0); }
            if (CpuTracking) PgxpCpu.Sw(8, c.V1, c.T0);
            if (true) { ram.WriteU32(c.V1 + 4, c.T1); }
            if (CpuTracking) PgxpCpu.Sw(9, c.V1 + 4, c.T1);
            uint _6;
            _6 = c.S1;
            // Masking to 16 bits means only the low half of A1 counts for the bounds test, e.g. A1
            // = 0x00010003 is treated as 3.
            c.V0 = c.S1 & 65535;
            if (CpuTracking) PgxpCpu.Andi(2, 17, 65535, c.V0, _6);
            uint _7;
            _7 = c.V0;
            // An unsigned compare, so any value from 6 to 65535 fails and the result stays 0.
            c.V0 = (uint)(c.V0 < 6 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Sltiu(2, 2, 6, c.V0, _7);
            uint _8, _9, _10, _11, _12, _13, _14, _15, _16, _17, _18, _19, _20, _21, _22, _23, _24, _25, _26, _27, _28, _29, _30, _31, _32, _33, _34, _35, _36, _37, _38, _39, _40, _41, _42, _43, _44, _45, _46, _47, _48, _49, _50, _51, _52, _53, _54, _55, _56, _57, _58, _59, _60, _61, _62, _63, _64, _65, _66, _67, _68, _69, _70, _71, _72;
            // On failure V0 gets S0, which is still 0; the epilogue then returns it unchanged.
            if (c.V0 == 0) {
                c.V0 = c.S0;
                if (CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            } else {
                c.V0 = c.S0;
                if (CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                // The words at offsets 4 and 24 of the object act as an index i and a base address
                // for a table with 12-byte entries.
                c.V1 = ram.ReadU32(c.S2 + 4);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 4, c.V1);
                c.A0 = ram.ReadU32(c.S2 + 24);
                if (CpuTracking) PgxpCpu.Lw(4, c.S2 + 24, c.A0);
                _8 = c.V1;
                // i*2 + i, then shifted left by 2, gives 12*i; the byte at offset 2 of that entry
                // is read next.
                c.V0 = c.V1 << 1;
                if (CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _8);
                _9 = c.V0;
                _10 = c.V1;
                c.V0 = _9 + _10;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _9, _10);
                _11 = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _11);
                _12 = c.A0;
                _13 = c.V0;
                c.V0 = _12 + _13;
                if (CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _12, _13);
                c.V1 = (byte)(ram.ReadU8(c.V0 + 2));
                if (CpuTracking) PgxpCpu.Invalidate(3);
                // The byte read above plus the word at offset 8 gives a record index k.
                c.V0 = ram.ReadU32(c.S2 + 8);
                if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 8, c.V0);
                _14 = c.V1;
                _15 = c.V0;
                c.V1 = _14 + _15;
                if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _14, _15);
                _16 = c.V1;
                // The shifts and adds build 84*k: 5k, then 20k, then 21k, then 84k.
                c.V0 = c.V1 << 2;
                if (CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _16);
                _17 = c.V0;
                _18 = c.V1;
                c.V0 = _17 + _18;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _17, _18);
                _19 = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _19);
                _20 = c.V0;
                _21 = c.V1;
                c.V0 = _20 + _21;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _20, _21);
                _22 = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _22);
                _23 = c.V0;
                // The extra 36 skips a header, so S3 = base + 36 + 84*k; for example k = 2 gives
                // base + 204. S3 keeps this record across the calls.
                c.V0 = c.V0 + 36;
                if (CpuTracking) PgxpCpu.Addi(2, 2, 36, c.V0, _23);
                _24 = c.A0;
                _25 = c.V0;
                c.S3 = _24 + _25;
                if (CpuTracking) PgxpCpu.Add(19, 4, 2, c.S3, _24, _25);
                // Byte 3 of the record picks the branch. Only a value of exactly 10 reaches the
                // GetGarageCar path; any other value goes straight to the final lookup.
                c.V1 = (byte)(ram.ReadU8(c.S3 + 3));
                if (CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 10;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                // Both arms leave A0 = S1 << 16, the form that the sign-extending shift at the
                // final lookup expects.
                if (c.V1 != c.V0) {
                    _26 = c.S1;
                    c.A0 = c.S1 << 16;
                    if (CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, _26);
                } else {
                    _27 = c.S1;
                    c.A0 = c.S1 << 16;
                    if (CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, _27);
                    // These fixed addresses supply the first argument and a byte for the second
                    // argument of GetGarageCar.
                    c.A0 = 2148597760;
                    if (CpuTracking) PgxpCpu.Lui(4, c.A0);
                    _28 = c.A0;
                    c.A0 = c.A0 + 21804;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, _28);
                    c.V0 = 2148597760;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    _29 = c.SP;
                    // A2 points the callee at the buffer starting at SP+16; the reads at SP+18,
                    // SP+48..SP+60 and SP+212 below use this stack area after the call.
                    c.A2 = c.SP + 16;
                    if (CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, _29);
                    c.A1 = (byte)(ram.ReadU8(c.V0 + 23003));
                    if (CpuTracking) PgxpCpu.Invalidate(5);
                    c.A3 = 0;
                    if (CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    // RA is given an explicit value before each call because the callee and PGXP
                    // tracking see it as the return address register.
                    c.RA = 2147694772;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    GetGarageCar__11tCarManagersR8tCarInfos(c, m);
                    // The byte at SP+18 must be below 7 to reach the fixedmult term. This bound
                    // matches the 7 rows of 6 words in the copied table.
                    c.V0 = (byte)(ram.ReadU8(c.SP + 18));
                    if (CpuTracking) PgxpCpu.Invalidate(2);
                    _30 = c.V0;
                    c.V0 = (uint)(c.V0 < 7 ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Sltiu(2, 2, 7, c.V0, _30);
                    if (c.V0 == 0) {
                        _31 = c.S1;
                        c.A0 = c.S1 << 16;
                        if (CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, _31);
                    } else {
                        _32 = c.S1;
                        c.A0 = c.S1 << 16;
                        if (CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, _32);
                        // Bits 0 to 2 of the byte at SP+212 choose which of the words at SP+52,
                        // SP+56 and SP+60 are added to the word at SP+48, giving the total in A1.
                        c.V1 = (byte)(ram.ReadU8(c.SP + 212));
                        if (CpuTracking) PgxpCpu.Invalidate(3);
                        c.A1 = ram.ReadU32(c.SP + 48);
                        if (CpuTracking) PgxpCpu.Lw(5, c.SP + 48, c.A1);
                        _33 = c.V1;
                        c.V0 = c.V1 & 1;
                        if (CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, _33);
                        // Both arms compute the next mask (bit 1), so V0 is ready for the
                        // following test whether or not a word was added.
                        if (c.V0 == 0) {
                            _34 = c.V1;
                            c.V0 = c.V1 & 2;
                            if (CpuTracking) PgxpCpu.Andi(2, 3, 2, c.V0, _34);
                        } else {
                            _35 = c.V1;
                            c.V0 = c.V1 & 2;
                            if (CpuTracking) PgxpCpu.Andi(2, 3, 2, c.V0, _35);
                            c.V0 = ram.ReadU32(c.SP + 52);
                            if (CpuTracking) PgxpCpu.Lw(2, c.SP + 52, c.V0);
                            _36 = c.A1;
                            _37 = c.V0;
                            c.A1 = _36 + _37;
                            if (CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _36, _37);
                            _38 = c.V1;
                            c.V0 = c.V1 & 2;
                            if (CpuTracking) PgxpCpu.Andi(2, 3, 2, c.V0, _38);
                        }
                        // The same pattern as the bit-0 test, adding SP+56 when bit 1 is set.
                        if (c.V0 == 0) {
                            _39 = c.V1;
                            c.V0 = c.V1 & 4;
                            if (CpuTracking) PgxpCpu.Andi(2, 3, 4, c.V0, _39);
                        } else {
                            _40 = c.V1;
                            c.V0 = c.V1 & 4;
                            if (CpuTracking) PgxpCpu.Andi(2, 3, 4, c.V0, _40);
                            c.V0 = ram.ReadU32(c.SP + 56);
                            if (CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
                            _41 = c.A1;
                            _42 = c.V0;
                            c.A1 = _41 + _42;
                            if (CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _41, _42);
                            _43 = c.V1;
                            c.V0 = c.V1 & 4;
                            if (CpuTracking) PgxpCpu.Andi(2, 3, 4, c.V0, _43);
                        }
                        // The last test adds SP+60 for bit 2; both arms also prepare V1 = S1 << 16
                        // for the index computation.
                        if (c.V0 == 0) {
                            _44 = c.S1;
                            c.V1 = c.S1 << 16;
                            if (CpuTracking) PgxpCpu.Sll(3, 17, 16, c.V1, _44);
                        } else {
                            _45 = c.S1;
                            c.V1 = c.S1 << 16;
                            if (CpuTracking) PgxpCpu.Sll(3, 17, 16, c.V1, _45);
                            c.V0 = ram.ReadU32(c.SP + 60);
                            if (CpuTracking) PgxpCpu.Lw(2, c.SP + 60, c.V0);
                            _46 = c.A1;
                            _47 = c.V0;
                            c.A1 = _46 + _47;
                            if (CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _46, _47);
                        }
                        c.A0 = (byte)(ram.ReadU8(c.SP + 18));
                        if (CpuTracking) PgxpCpu.Invalidate(4);
                        _48 = c.V1;
                        // An arithmetic shift right by 14 of S1 << 16 gives 4 * S1 sign-extended
                        // from 16 bits. Because S1 is already below 6, this is just S1*4.
                        c.V1 = (uint)((int)c.V1 >> 14);
                        if (CpuTracking) PgxpCpu.Sra(3, 3, 14, c.V1, _48);
                        _49 = c.A0;
                        // The row byte r is turned into 24*r through (2r + r) << 3, because each
                        // row of the copied table holds 6 words.
                        c.V0 = c.A0 << 1;
                        if (CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, _49);
                        _50 = c.V0;
                        _51 = c.A0;
                        c.V0 = _50 + _51;
                        if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _50, _51);
                        _52 = c.V0;
                        c.V0 = c.V0 << 3;
                        if (CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _52);
                        _53 = c.V1;
                        _54 = c.V0;
                        c.V1 = _53 + _54;
                        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _53, _54);
                        _55 = c.SP;
                        _56 = c.V1;
                        c.V0 = _55 + _56;
                        if (CpuTracking) PgxpCpu.Add(2, 29, 3, c.V0, _55, _56);
                        // This reads the table word at row r and column S1. For example, r = 3 and
                        // S1 = 2 give offset 8 + 72 = 80, so SP+304, which is word 20 = 3*6 + 2.
                        c.A0 = ram.ReadU32(c.V0 + 224);
                        if (CpuTracking) PgxpCpu.Lw(4, c.V0 + 224, c.A0);
                        c.RA = 2147694912;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        // fixedmult receives the table word in A0 and the flag sum in A1; its V0
                        // result is added to the total.
                        nfs4_nfs4.fixedmult(c, m);
                        _57 = c.S0;
                        _58 = c.V0;
                        // After the call S0 holds only this product, because it started at 0.
                        c.S0 = _57 + _58;
                        if (CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _57, _58);
                        _59 = c.S1;
                        c.A0 = c.S1 << 16;
                        if (CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, _59);
                    }
                }
                // The final lookup uses byte 2 of the record plus the word at offset 12 of the
                // object as a row number for a table with 40-byte rows.
                c.V1 = (byte)(ram.ReadU8(c.S3 + 2));
                if (CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = ram.ReadU32(c.S2 + 12);
                if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 12, c.V0);
                _60 = c.A0;
                // A0 becomes S1*4 again, the column offset inside a 10-word row.
                c.A0 = (uint)((int)c.A0 >> 14);
                if (CpuTracking) PgxpCpu.Sra(4, 4, 14, c.A0, _60);
                _61 = c.V1;
                _62 = c.V0;
                c.V1 = _61 + _62;
                if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _61, _62);
                _63 = c.V1;
                // The row number is scaled to 40*row through 5*row and then << 3.
                c.V0 = c.V1 << 2;
                if (CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _63);
                _64 = c.V0;
                _65 = c.V1;
                c.V0 = _64 + _65;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _64, _65);
                _66 = c.V0;
                c.V0 = c.V0 << 3;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _66);
                c.V1 = ram.ReadU32(c.S2 + 24);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 24, c.V1);
                _67 = c.A0;
                _68 = c.V0;
                c.A0 = _67 + _68;
                if (CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _67, _68);
                _69 = c.V1;
                _70 = c.A0;
                c.V1 = _69 + _70;
                if (CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _69, _70);
                // The word sits at base + 5420 + 40*row + 4*S1. For example, row = 1 and S1 = 2
                // read base + 5468; this uses the same base word from offset 24 of the object as
                // the record lookup.
                c.V0 = ram.ReadU32(c.V1 + 5420);
                if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 5420, c.V0);
                _71 = c.S0;
                _72 = c.V0;
                c.S0 = _71 + _72;
                if (CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _71, _72);
                // The sum moves to V0 as the return value; the epilogue below does not touch V0.
                c.V0 = c.S0;
                if (CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            // The epilogue reloads RA and S3 to S0 from the slots used in the prologue, so the
            // caller sees its callee-saved registers intact.
            c.RA = ram.ReadU32(c.SP + 408);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 408, c.RA);
            c.S3 = ram.ReadU32(c.SP + 404);
            if (CpuTracking) PgxpCpu.Lw(19, c.SP + 404, c.S3);
            c.S2 = ram.ReadU32(c.SP + 400);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 400, c.S2);
            c.S1 = ram.ReadU32(c.SP + 396);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 396, c.S1);
            c.S0 = ram.ReadU32(c.SP + 392);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 392, c.S0);
            uint _73;
            _73 = c.SP;
            // Releasing the 416 bytes matches the prologue adjustment. SP must balance on both
            // paths because each one falls through to this single epilogue.
            c.SP = c.SP + 416;
            if (CpuTracking) PgxpCpu.Addi(29, 29, 416, c.SP, _73);
        }
    }
}
