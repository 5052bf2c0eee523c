/*
 * Serializes per-entry data from the structure passed in A1 into a buffer of 32-bit words starting
 * at A0, in MIPS calling convention on the emulated CPU state. For each entry index i from 0 up to
 * the signed halfword at +6, it writes a run of three-word records (tag, the running halfword at
 * +4, data word), reading data from a 20-byte slot at +420, a 204-byte block at +8 and bytes at a
 * fixed base address plus i. OutputDisplaySettings__FPiiiR17tTrackInformation then appends further
 * words and returns the new write position, after which the halfword at +4 is incremented. A short
 * trailer of tag/value pairs follows the loop, and V0 returns the address one word past the final
 * zero. Every register or memory step is mirrored into PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Inputs are A0 = first output word and A1 = source structure; output is V0 = address just
        /// past the last word written. S0, S1, S2 and RA are saved and restored around the body, so
        /// callers see them unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Front_AppendPlayerCarData__FPiR9tFEStream_Orig(CpuContext c, IMemory m) {
            // The cast assumes the memory object is a PSMemory; any other IMemory throws
            // InvalidCastException here before anything is written.
            PSMemory ps = (PSMemory)m;
            // A 32-byte stack frame is opened; offsets 16, 20, 24 and 28 hold S0, S1, S2 and RA
            // until the epilogue reloads them.
            uint _f0 = c.SP;
            c.SP -= 32;
            // Each PgxpCpu call repeats the preceding operation for the tracker using MIPS
            // register numbers (29 is SP, 31 is RA, 4–7 are A0–A3, 16–18 are S0–S2, 0 is the zero
            // register).
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, _f0);
            // A3 is the write cursor for the whole function; every record advances it by 4 per
            // word, and the callee in the loop hands back a new value for it.
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 keeps the source structure for the rest of the function, because A1 is reused
            // later as a pointer to the per-entry block.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            ps.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            ps.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            ps.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // The signed halfword at +6 is the entry count; a count of zero or below skips the
            // loop entirely and only the trailer is written at the original A0.
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
            bool _t0 = (int)c.V0 <= 0;
            if (_t0) {
                c.S1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                goto _L1;
            }
            // S1 is the loop index i, starting at 0; it is read back as a sign-extended 16-bit
            // value wherever it is used as an offset.
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            // S2 is a fixed base address built from a high half and an offset of 22712; bytes at
            // S2 + i + 94, 788, 791, 793 and 795 supply several records below.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _f1 = c.V0;
            c.S2 = c.V0 + 22712;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, 22712, c.S2, _f1);
            // 281 is the tag of the first record of each entry; it is also reloaded at the bottom
            // of the loop because the jump back lands on the store that uses it.
            c.V0 = 281;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        L_00309214:
            Interrupts.Poll(c, m);
            // Record layout from here on: tag word, then the current halfword at +4, then one data
            // word.
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f2 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f2);
            uint _f3 = c.S1;
            // Shift left 16 then arithmetic shift right 16 keeps only the low 16 bits of i,
            // sign-extended; for i = 3 the result is 3.
            c.A0 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, _f3);
            // The halfword at +4 is the running value placed in the middle word of every record;
            // it does not change until the increment after the callee returns.
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f4 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _f4);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f5 = c.A0;
            // A2 = S0 + 20*i + 420 by shifts and adds; for i = 2: 2<<2 = 8, 8+2 = 10, 10<<2 = 40,
            // 40+420 = 460.
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, _f5);
            uint _f6 = c.V0;
            uint _f7 = c.A0;
            c.V0 = _f6 + _f7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _f6, _f7);
            uint _f8 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _f8);
            uint _f9 = c.V0;
            c.V0 = c.V0 + 420;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 420, c.V0, _f9);
            uint _f10 = c.S0;
            uint _f11 = c.V0;
            c.A2 = _f10 + _f11;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 16, 2, c.A2, _f10, _f11);
            // The data word of record 281 is the byte at +8 of the 20-byte slot, sign-extended, so
            // values 128–255 are written as negative numbers.
            c.V0 = (uint)(sbyte)ps.ReadU8(c.A2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f12 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f12);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f13 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f13);
            // Record 260 takes its data from byte +1 of the 204-byte block computed just below.
            c.V0 = 260;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f14 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f14);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f15 = c.A0;
            // A1 = S0 + 204*i + 8; for i = 1: 1<<1 = 2, 2+1 = 3, 3<<4 = 48, 3+48 = 51, 51<<2 =
            // 204, 204+8 = 212.
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, _f15);
            uint _f16 = c.V0;
            uint _f17 = c.A0;
            c.V0 = _f16 + _f17;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _f16, _f17);
            uint _f18 = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, _f18);
            uint _f19 = c.V0;
            uint _f20 = c.V1;
            c.V0 = _f19 + _f20;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _f19, _f20);
            uint _f21 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _f21);
            uint _f22 = c.V0;
            c.V0 = c.V0 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, _f22);
            uint _f23 = c.S0;
            uint _f24 = c.V0;
            c.A1 = _f23 + _f24;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 2, c.A1, _f23, _f24);
            uint _f25 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f25);
            // Unsigned byte, so the data word is always in 0–255.
            c.V0 = ps.ReadU8(c.A1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f26 = c.A0;
            uint _f27 = c.S2;
            // A0 now holds S2 + i, used for the record 262 data at +94 and the 273 test at +788.
            c.A0 = _f26 + _f27;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 18, c.A0, _f26, _f27);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f28 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f28);
            c.V0 = 262;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f29 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f29);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            // Record 262 data: byte at S2 + i + 94.
            c.V0 = ps.ReadU8(c.A0 + 94);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f30 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f30);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f31 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f31);
            c.V0 = 266;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f32 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f32);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            // Record 266 data: byte at block +197; the same byte is used as an index for records
            // 290 and 292 further down.
            c.V0 = ps.ReadU8(c.A1 + 197);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f33 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f33);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f34 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f34);
            c.V0 = 267;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f35 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f35);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f36 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f36);
            // Record 267 always carries zero as its data word.
            ps.WriteU32(c.A3, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3, 0);
            uint _f37 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f37);
            c.V0 = 273;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f38 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f38);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            // Record 273 data is 1 if (byte at S2+i+788 is nonzero and byte at block+3 is nonzero)
            // or the signed byte at block+0 equals 28, otherwise 0. Example: flag 0 and block+0 =
            // 28 gives 1; flag 1, block+3 = 0, block+0 = 5 gives 0.
            c.V0 = ps.ReadU8(c.A0 + 788);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Both outcomes advance the cursor before the branch so the 0 or 1 lands in the
            // record's data slot.
            bool _t1 = c.V0 == 0;
            if (_t1) {
                uint _f39 = c.A3;
                c.A3 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f39);
                goto _L5;
            }
            uint _f40 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f40);
            c.V0 = ps.ReadU8(c.A1 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A nonzero byte at block+3 settles the value at 1 without checking the block+0 byte.
            bool _t2 = c.V0 != 0;
            if (_t2) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto _L7;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        _L5:
            c.V1 = (uint)(sbyte)ps.ReadU8(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 28;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool _t3 = c.V1 != c.V0;
            if (_t3) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto _L3;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        _L7:
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            goto _L9;
        _L3:
            ps.WriteU32(c.A3, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3, 0);
        _L9:
            uint _f41 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f41);
            c.V0 = 277;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f42 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f42);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f43 = c.S1;
            // S2 + sign-extended i is rebuilt here to read the same +788 flag for record 277.
            c.V0 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, _f43);
            uint _f44 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _f44);
            uint _f45 = c.V0;
            uint _f46 = c.S2;
            c.V0 = _f45 + _f46;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, _f45, _f46);
            // Record 277 follows the same rule as 273 but checks block+194 instead of block+3: 1
            // if (flag at S2+i+788 and block+194 nonzero) or block+0 equals 28, else 0.
            c.V0 = ps.ReadU8(c.V0 + 788);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            bool _t4 = c.V0 == 0;
            if (_t4) {
                uint _f47 = c.A3;
                c.A3 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f47);
                goto _L13;
            }
            uint _f48 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f48);
            c.V0 = ps.ReadU8(c.A1 + 194);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            bool _t5 = c.V0 != 0;
            if (_t5) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto _L15;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        _L13:
            c.V1 = (uint)(sbyte)ps.ReadU8(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 28;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool _t6 = c.V1 != c.V0;
            if (_t6) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto _L11;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        _L15:
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            goto _L17;
        _L11:
            ps.WriteU32(c.A3, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3, 0);
        _L17:
            uint _f49 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f49);
            c.V0 = 272;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f50 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f50);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            // Records 272, 274 and 269 each take one bit of the byte at slot+17: bit 2, bit 1 and
            // bit 0. For a byte of 5 (binary 101) they get 1, 0 and 1.
            c.V0 = ps.ReadU8(c.A2 + 17);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f51 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f51);
            uint _f52 = c.V0;
            c.V0 = c.V0 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, _f52);
            uint _f53 = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _f53);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f54 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f54);
            c.V0 = 274;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f55 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f55);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = ps.ReadU8(c.A2 + 17);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f56 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f56);
            uint _f57 = c.V0;
            c.V0 = c.V0 >> 1;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, _f57);
            uint _f58 = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _f58);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f59 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f59);
            c.V0 = 269;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f60 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f60);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = ps.ReadU8(c.A2 + 17);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f61 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f61);
            uint _f62 = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _f62);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f63 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f63);
            c.V0 = 268;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f64 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f64);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f65 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f65);
            // Record 268 always carries zero as its data word.
            ps.WriteU32(c.A3, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3, 0);
            uint _f66 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f66);
            c.V0 = 290;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f67 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f67);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            // Record 290 data: using the byte at block+197 as an index k, the word at block + 4k +
            // 68 is combined with the byte at block + 4k + 70.
            c.V1 = ps.ReadU8(c.A1 + 197);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint _f68 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f68);
            uint _f69 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _f69);
            uint _f70 = c.A1;
            uint _f71 = c.V1;
            c.V1 = _f70 + _f71;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 3, c.V1, _f70, _f71);
            c.V0 = ps.ReadU32(c.V1 + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 68, c.V0);
            c.A0 = ps.ReadU8(c.V1 + 70);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            uint _f72 = c.V0;
            // Result = byte at +70, OR bits 8–15 of the word kept in place, OR bits 0–7 moved to
            // bits 16–23. Example: word 0x00AABBCC with byte 0x11 gives 0x11 | 0xBB00 | 0xCC0000 =
            // 0xCCBB11.
            c.V1 = c.V0 & 65280;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 65280, c.V1, _f72);
            uint _f73 = c.A0;
            uint _f74 = c.V1;
            c.A0 = _f73 | _f74;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, _f73, _f74);
            uint _f75 = c.V0;
            c.V0 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, _f75);
            uint _f76 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _f76);
            uint _f77 = c.A0;
            uint _f78 = c.V0;
            c.A0 = _f77 | _f78;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, _f77, _f78);
            ps.WriteU32(c.A3, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A3, c.A0);
            uint _f79 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f79);
            c.V0 = 291;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f80 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f80);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            // Record 291 data: the byte at S0+707 indexes a word table at block+148, so the word
            // comes from block + 4*index + 148.
            c.V0 = ps.ReadU8(c.S0 + 707);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f81 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _f81);
            uint _f82 = c.A1;
            uint _f83 = c.V0;
            c.V0 = _f82 + _f83;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, _f82, _f83);
            c.V0 = ps.ReadU32(c.V0 + 148);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 148, c.V0);
            uint _f84 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f84);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f85 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f85);
            c.V0 = 292;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f86 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f86);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            // Record 292 data: the byte at block+197 indexes a byte table at block+132.
            c.V0 = ps.ReadU8(c.A1 + 197);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f87 = c.A1;
            uint _f88 = c.V0;
            c.V0 = _f87 + _f88;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, _f87, _f88);
            c.V0 = ps.ReadU8(c.V0 + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f89 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f89);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f90 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f90);
            c.V0 = 293;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f91 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f91);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            // Record 293 data: byte at block+199.
            c.V0 = ps.ReadU8(c.A1 + 199);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f92 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f92);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            // Record 261 carries 65 when the byte at block+2 equals 7, otherwise 1. Both branches
            // write the same tag and running value, and they meet at the shared store of the data
            // word.
            c.V1 = ps.ReadU8(c.A1 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 7;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool _t7 = c.V1 != c.V0;
            if (_t7) {
                uint _f93 = c.A3;
                c.A3 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f93);
                goto _L19;
            }
            uint _f94 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f94);
            c.V0 = 261;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f95 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f95);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f96 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f96);
            c.V0 = 65;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto _L21;
        _L19:
            c.V0 = 261;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f97 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f97);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f98 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f98);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        _L21:
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f99 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f99);
            c.V0 = 275;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f100 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f100);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            // Record 275 data: 2 if bit 1 of the byte at block+196 is set, otherwise the byte at
            // block+6. Example: 0x03 gives 2; 0x01 with block+6 = 9 gives 9.
            c.V0 = ps.ReadU8(c.A1 + 196);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f101 = c.V0;
            c.V0 = c.V0 & 2;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, _f101);
            bool _t8 = c.V0 == 0;
            if (_t8) {
                uint _f102 = c.A3;
                c.A3 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f102);
                goto _L23;
            }
            uint _f103 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f103);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto _L25;
        _L23:
            c.V0 = ps.ReadU8(c.A1 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        _L25:
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f104 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f104);
            c.V0 = 263;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f105 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f105);
            uint _f106 = c.S1;
            // A2 is set to the sign-extended i again; it stays untouched until the call and
            // becomes the callee's third argument.
            c.A2 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 16, c.A2, _f106);
            uint _f107 = c.A2;
            c.A2 = (uint)((int)c.A2 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, _f107);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f108 = c.A2;
            uint _f109 = c.S2;
            // V1 = S2 + i, the base for the data of records 263, 264 and 265 at offsets 791, 793
            // and 795.
            c.V1 = _f108 + _f109;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 18, c.V1, _f108, _f109);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = ps.ReadU8(c.V1 + 791);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f110 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f110);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f111 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f111);
            c.V0 = 264;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f112 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f112);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = ps.ReadU8(c.V1 + 793);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f113 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f113);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f114 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f114);
            c.V0 = 265;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            uint _f115 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f115);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f116 = c.A3;
            // The cursor moves to the data word of record 265, and A0 is set one word further, so
            // the callee starts writing right after this entry's records.
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f116);
            c.V0 = ps.ReadU8(c.V1 + 795);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _f117 = c.A3;
            c.A0 = c.A3 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 7, 4, c.A0, _f117);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            // Callee arguments: A0 = next free word, A1 = running value from +4, A2 = i, A3 = S0 +
            // 656.
            c.A1 = (uint)(short)ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 4, c.A1);
            uint _f118 = c.S0;
            c.A3 = c.S0 + 656;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, 656, c.A3, _f118);
            // RA is loaded with the return address a MIPS jal would leave, since the callee may
            // save or use it.
            c.RA = 2147654376;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The callee returns its own end-of-output pointer in V0, which becomes the write
            // cursor, so the next entry continues where the callee stopped.
            OutputDisplaySettings__FPiiiR17tTrackInformation(c, m);
            c.A3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
            uint _f119 = c.S1;
            // Advance the index: S1 = i + 1.
            c.V0 = c.S1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 1, c.V0, _f119);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            // The running value at +4 is bumped by one per entry and stored as 16 bits, so 0xFFFF
            // wraps to 0.
            c.V1 = ps.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 4, c.V1);
            uint _f120 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _f120);
            uint _f121 = c.V1;
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, _f121);
            ps.WriteU16(c.S0 + 4, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 4, c.V1);
            // Loop test: sign-extended (i + 1) is compared with the signed count at +6; for a
            // count of 3 the body runs for i = 0, 1 and 2.
            c.V1 = (uint)(short)ps.ReadU16(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 6, c.V1);
            uint _f122 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _f122);
            uint _f123 = c.V0;
            uint _f124 = c.V1;
            c.V0 = (uint)((int)_f123 < (int)_f124 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _f123, _f124);
            bool _t9 = c.V0 != 0;
            if (_t9) {
                // Reloads tag 281 before jumping back, because the loop top stores V0 directly.
                c.V0 = 281;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_00309214;
            }
            c.V0 = 281;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        _L1:
            c.V0 = 29;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
            uint _f125 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f125);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f126 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f126);
            c.V0 = 30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            c.V0 = (uint)(short)ps.ReadU16(c.S0 + 416);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 416, c.V0);
            uint _f127 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f127);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f128 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f128);
            c.V0 = 14;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            uint _f129 = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, _f129);
            // The final zero ends the sequence.
            ps.WriteU32(c.A3, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3, 0);
            // Saved registers are restored in any order, since their stack slots are disjoint.
            c.RA = ps.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = ps.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint _f130 = c.A3;
            // V0 = cursor + 4, the first word after the final zero, so a caller can keep appending
            // from the returned address.
            c.V0 = c.A3 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 4, c.V0, _f130);
            uint _f131 = c.SP;
            // Releases the 32-byte frame opened at entry.
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _f131);
        }
    }
}
