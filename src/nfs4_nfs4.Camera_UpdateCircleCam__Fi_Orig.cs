/*
 * Moves the entry picked by the index in A0 one step around a circle, storing a new position in
 * three of its words. Three global words must allow it: one at offset 16 of a global block, a
 * second global read only when that one is non-zero, and a flag at offset 8 of the same block.
 * When allowed, it advances a 16-bit angle in the entry and passes it to intsincos. It scales the
 * two results with fixedmult and picks a height from a three-word table, blending between
 * neighbours near a turn. It transforms that vector with transform, lets Camera_TunnelLimit adjust
 * it, then adds it to a base read through the entry's first word. S0, S1 and S2 hold the entry
 * address, table base and index across these calls, so they are saved in an 88-byte frame and
 * restored on every exit.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Every exit path falls through to the same epilogue, so SP, RA and S0 to S2 are always
        /// restored. Each Pgxp.CpuTracking line repeats the step before it into the PGXP tracker
        /// when tracking is on, and has no effect on results.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Camera_UpdateCircleCam__Fi_Orig(CpuContext c, IMemory m)
        {
            // The typed view is needed for the U16 and U32 reads and writes used throughout.
            var mem = (PSMemory)m;
            uint _sp = c.SP;
            // Frame layout: 16..24 the input vector, 32..40 the transformed vector, 48..56 the
            // table copy, 64 and 68 the intsincos outputs, 72..84 saved S0, S1, S2 and RA.
            c.SP -= 88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, _sp);
            mem.WriteU32(c.SP + 80, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 80, c.S2);
            // The index is moved into callee-saved S2 because A0 is reused for call arguments, and
            // the entry address is rebuilt from S2 after transform.
            c.S2 = (uint)(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 84, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84, c.RA);
            mem.WriteU32(c.SP + 76, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76, c.S1);
            mem.WriteU32(c.SP + 72, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72, c.S0);
            uint _v0 = c.V0;
            // T3 points at three consecutive words. They are copied to SP+48..56 so the table
            // lookups below index a local copy through S1.
            c.T3 = (uint)(c.V0 + 24672);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 24672, c.T3, _v0);
            c.T0 = mem.ReadU32(c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3, c.T0);
            c.T1 = mem.ReadU32(c.T3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T3 + 4, c.T1);
            c.T2 = mem.ReadU32(c.T3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T3 + 8, c.T2);
            mem.WriteU32(c.SP + 48, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 48, c.T0);
            mem.WriteU32(c.SP + 52, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 52, c.T1);
            mem.WriteU32(c.SP + 56, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 56, c.T2);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _v0_1 = c.V0;
            // V1 keeps this global block's base. Offset 16 is tested here, and offset 8 is tested
            // later through the same register.
            c.V1 = (uint)(c.V0 - 3204);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -3204, c.V1, _v0_1);
            c.V0 = mem.ReadU32(c.V1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 16, c.V0);
            // If offset 16 reads zero, the work goes ahead with no further test. Otherwise a
            // second global word must also be non-zero.
            bool proceed = true;
            if (c.V0 == 0)
            {
                uint _sp_1 = c.SP;
                // S1 is the base of the local table copy. Both branches set it, because the later
                // lookups add a word offset to it.
                c.S1 = (uint)(c.SP + 48);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 48, c.S1, _sp_1);
            }
            else
            {
                uint _sp_1 = c.SP;
                c.S1 = (uint)(c.SP + 48);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 48, c.S1, _sp_1);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 32004);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 32004, c.V0);
                // A zero here skips straight to the epilogue, with no change to the entry.
                proceed = c.V0 != 0;
            }
            if (proceed)
            {
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A third global flag: the update goes ahead only when it reads zero.
                c.V0 = mem.ReadU32(c.V0 - 6416);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6416, c.V0);
                if (c.V0 == 0)
                {
                    c.V0 = mem.ReadU32(c.V1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
                    // A non-zero flag at offset 8 of the block leaves only the V1 load in this
                    // branch, so the entry is left unchanged.
                    if (c.V0 != 0)
                    {
                        c.V1 = 2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        c.V1 = 2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint _sp_2 = c.SP;
                        // A1 and A2 point at the stack slots at 64 and 68, which intsincos fills.
                        // Both are read back after the call.
                        c.A1 = (uint)(c.SP + 64);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 64, c.A1, _sp_2);
                        uint _v1 = c.V1;
                        c.V1 = (uint)(c.V1 + 1392);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1392, c.V1, _v1);
                        uint _s2 = c.S2;
                        // Entry address = table base + index * 272, built as ((index << 4) +
                        // index) << 4. For example, index 2 gives (32 + 2) * 16 = 544 bytes.
                        c.V0 = (uint)(c.S2 << 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 4, c.V0, _s2);
                        uint _lhs_1 = c.V0;
                        uint _rhs_1 = c.S2;
                        c.V0 = _lhs_1 + _rhs_1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, _lhs_1, _rhs_1);
                        uint _src_1 = c.V0;
                        c.V0 = (uint)(c.V0 << 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _src_1);
                        uint _lhs_2 = c.V0;
                        uint _rhs_2 = c.V1;
                        c.S0 = _lhs_2 + _rhs_2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, _lhs_2, _rhs_2);
                        // The angle halfword at entry+122 is read zero-extended. The shift pair
                        // below sign-extends it as it is passed on, so the read width does not
                        // matter.
                        c.V0 = mem.ReadU16(c.S0 + 122);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 122, c.V0);
                        uint _sp_3 = c.SP;
                        c.A2 = (uint)(c.SP + 68);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 68, c.A2, _sp_3);
                        uint _src_2 = c.V0;
                        // The angle advances by one each time the update runs. The low 16 bits are
                        // stored back, so 32767 becomes -32768 at the signed reads below.
                        c.V0 = (uint)(c.V0 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _src_2);
                        uint _src_3 = c.V0;
                        // The shift left by 16 and arithmetic shift right by 16 give intsincos the
                        // new angle as a signed 16-bit value in A0.
                        c.A0 = (uint)(c.V0 << 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 16, c.A0, _src_3);
                        uint _src_4 = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _src_4);
                        mem.WriteU16(c.S0 + 122, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 122, c.V0);
                        // The RA value set before each call is the return address that the called
                        // routine sees.
                        c.RA = 2148017560;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        intsincos(c, m);
                        // A0 is built from the lui value here and the ori below, giving 294912.
                        // That constant is the first fixedmult operand, with the slot at 68 as the
                        // second.
                        c.A0 = 262144;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A1 = mem.ReadU32(c.SP + 68);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 68, c.A1);
                        uint _src_5 = c.A0;
                        c.A0 = (uint)(c.A0 | 32768);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 32768, c.A0, _src_5);
                        c.RA = 2148017576;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        c.A1 = mem.ReadU32(c.SP + 64);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 64, c.A1);
                        c.A0 = 393216;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        // The first product becomes word 0 of the vector at SP+16. The second
                        // fixedmult call would overwrite V0, so it is stored first.
                        mem.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.RA = 2148017592;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        fixedmult(c, m);
                        // The second product, from the slot at 64 and 393216, becomes word 2 of
                        // the vector.
                        mem.WriteU32(c.SP + 24, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 122);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 122, c.V0);
                        uint _src_6 = c.V0;
                        // The angle is re-read signed. Adding 256 and masking with 511 gives zero
                        // only when angle ≡ 256 (mod 512), so the step counter at entry+120 rises
                        // once per 512 angle steps. For example, angle 256 gives 512 & 511 = 0.
                        c.V0 = (uint)(c.V0 + 256);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 256, c.V0, _src_6);
                        uint _src_7 = c.V0;
                        c.V0 = (uint)(c.V0 & 511);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 511, c.V0, _src_7);
                        if (c.V0 == 0)
                        {
                            // The counter chooses the table word. It is incremented, with 16-bit
                            // wraparound, only on the step matching the mask above.
                            c.V0 = mem.ReadU16(c.S0 + 120);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 120, c.V0);
                            uint _src_8 = c.V0;
                            c.V0 = (uint)(c.V0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _src_8);
                            mem.WriteU16(c.S0 + 120, (ushort)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 120, c.V0);
                        }
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 122);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 122, c.V0);
                        uint _src_9 = c.V0;
                        // A3 = angle - 128 is kept, because its low 7 bits are the blend fraction
                        // in the else branch.
                        c.A3 = (uint)(c.V0 - 128);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -128, c.A3, _src_9);
                        uint _src_10 = c.A3;
                        c.V0 = (uint)(c.A3 & 511);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 7, 511, c.V0, _src_10);
                        uint _src_11 = c.V0;
                        // If (angle - 128) & 511 is below 128, the blend branch runs. Otherwise a
                        // single table word is used. For example, angle 200 gives 72, which
                        // blends, and angle 400 gives 272, which does not.
                        c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 128, c.V0, _src_11);
                        if (c.V0 == 0)
                        {
                            // The magic-multiply steps take the signed high word of counter *
                            // 1431655766, minus the sign bit, as q. They subtract 3q from the
                            // counter, leaving counter mod 3 for a non-negative counter. For
                            // example, counter 5 gives q = 1 and a remainder of 2.
                            c.V0 = 1431633920;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V1 = mem.ReadU16(c.S0 + 120);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 120, c.V1);
                            uint _src_12 = c.V0;
                            c.V0 = (uint)(c.V0 | 21846);
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 21846, c.V0, _src_12);
                            uint _src_13 = c.V1;
                            c.V1 = (uint)(c.V1 << 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, _src_13);
                            uint _src_14 = c.V1;
                            c.A0 = (uint)((int)c.V1 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 16, c.A0, _src_14);
                            uint _lhs_3 = c.A0;
                            uint _rhs_3 = c.V0;
                            long _prod_1 = (long)(int)_lhs_3 * (long)(int)_rhs_3;
                            c.LO = (uint)(_prod_1 >> 0);
                            c.HI = (uint)(_prod_1 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, _lhs_3, _rhs_3, true);
                            uint _src_15 = c.V1;
                            // Subtracting the sign bit (-1 for a negative counter) rounds the
                            // quotient toward zero.
                            c.V1 = (uint)((int)c.V1 >> 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, _src_15);
                            c.T0 = (uint)(c.HI);
                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                            uint _lhs_4 = c.T0;
                            uint _rhs_4 = c.V1;
                            c.V1 = _lhs_4 - _rhs_4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 3, c.V1, _lhs_4, _rhs_4);
                            uint _src_16 = c.V1;
                            c.V0 = (uint)(c.V1 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _src_16);
                            uint _lhs_5 = c.V0;
                            uint _rhs_5 = c.V1;
                            c.V0 = _lhs_5 + _rhs_5;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lhs_5, _rhs_5);
                            uint _lhs_6 = c.A0;
                            uint _rhs_6 = c.V0;
                            c.A0 = _lhs_6 - _rhs_6;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _lhs_6, _rhs_6);
                            uint _src_17 = c.A0;
                            // Shifting left 16 and arithmetic right 14 sign-extends the remainder
                            // and multiplies it by 4, which turns it into a byte offset. For
                            // example, remainder 2 gives offset 8, which is SP+56.
                            c.A0 = (uint)(c.A0 << 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _src_17);
                            uint _src_18 = c.A0;
                            c.A0 = (uint)((int)c.A0 >> 14);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 14, c.A0, _src_18);
                            uint _lhs_7 = c.S1;
                            uint _rhs_7 = c.A0;
                            c.A0 = _lhs_7 + _rhs_7;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, _lhs_7, _rhs_7);
                            // The chosen table word is the vector's middle component, stored at
                            // SP+20 after the branches.
                            c.V0 = mem.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                        }
                        else
                        {
                            // The blend branch repeats the mod-3 lookup for the counter. It also
                            // computes (counter + 1) mod 3, so it reads both the current word and
                            // the next one, wrapping from the third back to the first.
                            c.V0 = 1431633920;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V1 = mem.ReadU16(c.S0 + 120);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 120, c.V1);
                            uint _src_12 = c.V0;
                            c.V0 = (uint)(c.V0 | 21846);
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 21846, c.V0, _src_12);
                            uint _src_13 = c.V1;
                            c.V1 = (uint)(c.V1 << 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, _src_13);
                            uint _src_14 = c.V1;
                            c.A0 = (uint)((int)c.V1 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 16, c.A0, _src_14);
                            uint _lhs_3 = c.A0;
                            uint _rhs_3 = c.V0;
                            long _prod_1 = (long)(int)_lhs_3 * (long)(int)_rhs_3;
                            c.LO = (uint)(_prod_1 >> 0);
                            c.HI = (uint)(_prod_1 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, _lhs_3, _rhs_3, true);
                            c.T4 = (uint)(c.HI);
                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                            uint _src_15 = c.A0;
                            // A1 is the counter plus one. Its remainder picks the word that the
                            // blend moves toward.
                            c.A1 = (uint)(c.A0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, 1, c.A1, _src_15);
                            uint _lhs_4 = c.A1;
                            uint _rhs_4 = c.V0;
                            long _prod_2 = (long)(int)_lhs_4 * (long)(int)_rhs_4;
                            c.LO = (uint)(_prod_2 >> 0);
                            c.HI = (uint)(_prod_2 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, _lhs_4, _rhs_4, true);
                            uint _src_16 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, _src_16);
                            uint _lhs_5 = c.T4;
                            uint _rhs_5 = c.V1;
                            c.V1 = _lhs_5 - _rhs_5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 12, 3, c.V1, _lhs_5, _rhs_5);
                            uint _src_17 = c.V1;
                            c.V0 = (uint)(c.V1 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _src_17);
                            uint _lhs_6 = c.V0;
                            uint _rhs_6 = c.V1;
                            c.V0 = _lhs_6 + _rhs_6;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lhs_6, _rhs_6);
                            uint _lhs_7 = c.A0;
                            uint _rhs_7 = c.V0;
                            c.A0 = _lhs_7 - _rhs_7;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _lhs_7, _rhs_7);
                            uint _src_18 = c.A0;
                            c.A0 = (uint)(c.A0 << 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _src_18);
                            uint _src_19 = c.A0;
                            c.A0 = (uint)((int)c.A0 >> 14);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 14, c.A0, _src_19);
                            uint _lhs_8 = c.S1;
                            uint _rhs_8 = c.A0;
                            c.A0 = _lhs_8 + _rhs_8;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, _lhs_8, _rhs_8);
                            uint _src_20 = c.A1;
                            c.V1 = (uint)((int)c.A1 >> 31);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 31, c.V1, _src_20);
                            // A0 now holds the current table word, and V0 below holds the next
                            // one.
                            c.A0 = mem.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                            c.A2 = (uint)(c.HI);
                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
                            uint _lhs_9 = c.A2;
                            uint _rhs_9 = c.V1;
                            c.V1 = _lhs_9 - _rhs_9;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 6, 3, c.V1, _lhs_9, _rhs_9);
                            uint _src_21 = c.V1;
                            c.V0 = (uint)(c.V1 << 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _src_21);
                            uint _lhs_10 = c.V0;
                            uint _rhs_10 = c.V1;
                            c.V0 = _lhs_10 + _rhs_10;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lhs_10, _rhs_10);
                            uint _lhs_11 = c.A1;
                            uint _rhs_11 = c.V0;
                            c.A1 = _lhs_11 - _rhs_11;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, _lhs_11, _rhs_11);
                            uint _src_22 = c.A1;
                            // Here the remainder is scaled by a plain shift of 2, not by the
                            // sign-extending pair used for A0.
                            c.A1 = (uint)(c.A1 << 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, _src_22);
                            uint _lhs_12 = c.S1;
                            uint _rhs_12 = c.A1;
                            c.A1 = _lhs_12 + _rhs_12;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 5, c.A1, _lhs_12, _rhs_12);
                            c.V0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                            uint _src_23 = c.A3;
                            // The blend fraction is (angle - 128) & 127, so it runs from 0 to 127
                            // across the 128 steps after each turn.
                            c.V1 = (uint)(c.A3 & 127);
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 7, 127, c.V1, _src_23);
                            uint _lhs_13 = c.V0;
                            uint _rhs_13 = c.A0;
                            c.V0 = _lhs_13 - _rhs_13;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _lhs_13, _rhs_13);
                            uint _lhs_14 = c.V0;
                            uint _rhs_14 = c.V1;
                            // Result = current + ((next - current) * fraction >> 7), a linear step
                            // toward the next word. For example, 1000 to 2000 at fraction 64 gives
                            // 1000 + 64000 / 128 = 1500.
                            long _prod_3 = (long)(int)_lhs_14 * (long)(int)_rhs_14;
                            c.LO = (uint)(_prod_3 >> 0);
                            c.HI = (uint)(_prod_3 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, _lhs_14, _rhs_14, true);
                            c.V1 = (uint)(c.LO);
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                            uint _src_24 = c.V1;
                            c.V0 = (uint)((int)c.V1 >> 7);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 7, c.V0, _src_24);
                            uint _lhs_15 = c.V0;
                            uint _rhs_15 = c.A0;
                            c.V0 = _lhs_15 + _rhs_15;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _lhs_15, _rhs_15);
                        }
                        // Both branches leave the middle component in V0. It completes the vector
                        // at SP+16..24 passed to transform.
                        mem.WriteU32(c.SP + 20, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        uint _sp_4 = c.SP;
                        c.A0 = (uint)(c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _sp_4);
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint _src_25 = c.V0;
                        c.V0 = (uint)(c.V0 + 1392);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1392, c.V0, _src_25);
                        uint _src_26 = c.S2;
                        // S0 is set to the entry address again, using the same index * 272 form as
                        // before. It stays in callee-saved S0 through both calls below.
                        c.S0 = (uint)(c.S2 << 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 4, c.S0, _src_26);
                        uint _lhs_16 = c.S0;
                        uint _rhs_16 = c.S2;
                        c.S0 = _lhs_16 + _rhs_16;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 18, c.S0, _lhs_16, _rhs_16);
                        uint _src_27 = c.S0;
                        c.S0 = (uint)(c.S0 << 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, _src_27);
                        uint _lhs_17 = c.S0;
                        uint _rhs_17 = c.V0;
                        c.S0 = _lhs_17 + _rhs_17;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _lhs_17, _rhs_17);
                        c.A1 = mem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                        uint _sp_5 = c.SP;
                        c.A2 = (uint)(c.SP + 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 32, c.A2, _sp_5);
                        uint _src_28 = c.A1;
                        // A1 is the pointer held in the entry's first word plus 240. A0 is the
                        // input vector, and A2 receives the three output words at SP+32..40.
                        c.A1 = (uint)(c.A1 + 240);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 240, c.A1, _src_28);
                        c.RA = 2148017912;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        transform(c, m);
                        // Camera_TunnelLimit receives the index and a pointer to the middle output
                        // word at SP+36. Any change it makes there is used in the sum below.
                        c.A0 = (uint)(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        uint _sp_6 = c.SP;
                        c.A1 = (uint)(c.SP + 36);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 36, c.A1, _sp_6);
                        c.RA = 2148017924;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Camera_TunnelLimit__FiPi(c, m);
                        // The entry's first word is re-read after the calls. Its words at 160, 164
                        // and 168 are the base that each transformed component is added to.
                        c.V0 = mem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                        c.V1 = mem.ReadU32(c.SP + 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32, c.V1);
                        c.V0 = mem.ReadU32(c.V0 + 160);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 160, c.V0);
                        c.A0 = mem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                        uint _lhs_18 = c.V0;
                        uint _rhs_18 = c.V1;
                        c.V0 = _lhs_18 + _rhs_18;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lhs_18, _rhs_18);
                        // Position word at entry+8 = base word at 160 + transformed word at SP+32.
                        mem.WriteU32(c.S0 + 8, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8, c.V0);
                        c.V0 = mem.ReadU32(c.A0 + 164);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 164, c.V0);
                        c.V1 = mem.ReadU32(c.SP + 36);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 36, c.V1);
                        uint _lhs_19 = c.V0;
                        uint _rhs_19 = c.V1;
                        c.V0 = _lhs_19 + _rhs_19;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lhs_19, _rhs_19);
                        // Entry+12 takes the base word at 164 plus the middle word at SP+36, which
                        // may have been changed by Camera_TunnelLimit.
                        mem.WriteU32(c.S0 + 12, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12, c.V0);
                        c.V0 = mem.ReadU32(c.A0 + 168);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 168, c.V0);
                        c.V1 = mem.ReadU32(c.SP + 40);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40, c.V1);
                        uint _lhs_20 = c.V0;
                        uint _rhs_20 = c.V1;
                        c.V0 = _lhs_20 + _rhs_20;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lhs_20, _rhs_20);
                        // Entry+16 takes the base word at 168 plus the last transformed word at
                        // SP+40.
                        mem.WriteU32(c.S0 + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16, c.V0);
                    }
                }
            }
            // The epilogue is shared by every path, including the early exits, so RA and S0 to S2
            // are reloaded from the slots filled in the prologue.
            c.RA = mem.ReadU32(c.SP + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84, c.RA);
            c.S2 = mem.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80, c.S2);
            c.S1 = mem.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76, c.S1);
            c.S0 = mem.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72, c.S0);
            uint _sp_7 = c.SP;
            // Releasing the 88-byte frame last keeps the reloads above reading from the right
            // stack slots.
            c.SP += 88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, _sp_7);
        }
    }
}
