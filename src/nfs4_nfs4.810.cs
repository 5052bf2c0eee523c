/*
 * Computes a 32-bit value by linear interpolation between two keys, and formats a string into a
 * fixed buffer. Both run on an emulated MIPS CPU: registers live in CpuContext and every load or
 * store goes through PSMemory. Fog_Update__Fi_Orig takes an index in A0 and first calls
 * BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi on a 132-byte record. It then reads a
 * signed position from that record, asks Fog_FindKey__FiP6FogKey for a key, caches the returned
 * key pointer in a per-index table, and stores the interpolated result at a fixed word. The public
 * wrappers let a registered hook in __HookSlots take the place of the _Orig body. When
 * Pgxp.CpuTracking is on, each step is paired with a PgxpCpu call that mirrors the same register
 * or memory operation.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Uses a 32-byte stack frame with S0 at SP+16, S1 at SP+20, S2 at SP+24 and RA at SP+28.
        /// Both paths restore all four at the end and add 32 back to SP, and any new exit must do
        /// the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Fog_Update__Fi_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory.
            var mem = (PSMemory)m;
            uint temp_s2;
            uint temp_v0;
            uint temp_v1;
            uint temp_a0;
            uint temp_s0;
            uint temp_s1;
            uint temp_a1;
            uint temp_v1_2;
            uint temp_a3;
            uint temp_a3_2;
            uint temp_s1_2;
            uint temp_a0_2;
            uint temp_v1_3;
            uint temp_v0_2;
            uint temp_v0_3;

            // S2 is read before SP moves so the saved copy is the caller's value. S2 is then
            // reused for the index, which the code reads again after both calls without reloading
            // it.
            temp_s2 = c.S2;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -1 * (short)32, c.SP, unchecked(c.SP + 32));
            mem.WriteU32(c.SP + 24, temp_s2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, temp_s2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            // The word at GP+5664 acts as a switch. When it equals 1, the update is skipped and
            // only the saved registers are restored. Any other value, including 0, runs the
            // update.
            c.V1 = mem.ReadU32(c.GP + 5664);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5664, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S0 is stored on both paths because both later restore it from SP+16.
            if (c.V1 == c.V0)
            {
                mem.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            else
            {
                mem.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
                c.A0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                temp_a0 = c.A0;
                c.A0 = c.A0 - 32196;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1 * (short)32196, c.A0, unchecked(temp_a0 - 32196));
                temp_v0 = c.S2;
                // The shift-add computes S0 = index*132: (index<<5)+index gives index*33, and <<2
                // then multiplies by 4. For example, index 3 gives an offset of 396.
                c.S0 = c.S2 << (0x5 & 0x1F);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 5, c.S0, temp_v0);
                temp_a0 = c.S0;
                temp_a1 = c.S2;
                c.S0 = unchecked(temp_a0 + temp_a1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 18, c.S0, temp_a0, temp_a1);
                temp_a0 = c.S0;
                c.S0 = c.S0 << (0x2 & 0x1F);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, temp_a0);
                // A1 becomes the pointer at GP+5680 plus the offset, which is the address of this
                // index's record. A0 holds a fixed address and A2 = 1 is the third argument.
                c.A1 = mem.ReadU32(c.GP + 5680);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 5680, c.A1);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                temp_a1 = c.A1;
                temp_a0 = c.S0;
                c.A1 = unchecked(temp_a1 + temp_a0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, temp_a1, temp_a0);
                c.RA = 2148407764u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, mem);
                // The base at GP+5680 is reloaded after the call rather than reusing A1. S0 still
                // holds index*132, so S0 becomes the record address again.
                c.V0 = mem.ReadU32(c.GP + 5680);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5680, c.V0);
                temp_s0 = c.S0;
                temp_v1 = c.V0;
                c.S0 = unchecked(temp_s0 + temp_v1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, temp_s0, temp_v1);
                // S1 is the sign-extended 16-bit value at the record's start. It is both the
                // lookup position and the x in the interpolation below.
                c.S1 = unchecked((uint)(short)mem.ReadU16(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.S0, c.S1);
                temp_v1 = c.S2;
                // S0 becomes index*4 plus a second fixed address, which is this index's slot in a
                // table of 32-bit key pointers. The slot's current value goes to A1 and S1 goes to
                // A0 as the lookup arguments.
                c.S0 = c.S2 << (0x2 & 0x1F);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 2, c.S0, temp_v1);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                temp_a0 = c.V0;
                c.V0 = c.V0 - 4512;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1 * (short)4512, c.V0, unchecked(temp_a0 - 4512));
                temp_a0 = c.S0;
                temp_a1 = c.V0;
                c.S0 = unchecked(temp_a0 + temp_a1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, temp_a0, temp_a1);
                c.A1 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148407808u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Fog_FindKey__FiP6FogKey(c, mem);
                temp_a0 = c.V0;
                c.A2 = temp_a0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                // The returned pointer is written back into the same slot, so the next lookup for
                // this index is passed this key. A2 keeps the pointer for the reads below.
                mem.WriteU32(c.S0, temp_a0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0, c.A2);
                // Keys are read as a signed 16-bit value at +0, a signed 16-bit position at +2 and
                // a pointer to the following key at +4. Here A1 is this key's value, V1 the
                // following key's value and A3 the following key's position.
                c.V0 = mem.ReadU32(c.A2 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4, c.V0);
                c.A1 = unchecked((uint)(short)mem.ReadU16(c.A2));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A2, c.A1);
                c.V1 = unchecked((uint)(short)mem.ReadU16(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                c.A3 = unchecked((uint)(short)mem.ReadU16(c.V0 + 2));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 + 2, c.A3);
                // When both values are equal, the result is this key's value and no division
                // happens. V0 gets the output base on both paths because the store after the
                // branch uses it.
                if (c.A1 == c.V1)
                {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // A0 is this key's position. If the following key's position is smaller, the
                    // keys wrap around, so the word at a fixed address is added to A3 to unwrap
                    // it.
                    c.A0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 2));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A2 + 2, c.A0);
                    temp_a3 = c.A3;
                    temp_a0 = c.A0;
                    c.V0 = unchecked(((int)(temp_a3) < (int)(temp_a0)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 4, c.V0, temp_a3, temp_a0);
                    if (c.V0 != 0u)
                    {
                        c.V1 = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        temp_v1 = c.V1;
                        c.V1 = mem.ReadU32(unchecked(temp_v1 - 9540));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(temp_v1 - 9540), c.V1);
                        // S1 is shifted by the same amount only when it is non-negative and below
                        // this key's position, and a negative S1 keeps its value. Example: with
                        // this key at 900, the following at 50 and a word of 1000, A3 becomes
                        // 1050. S1 = 20 becomes 1020, while S1 = 950 stays.
                        if ((int)c.S1 < 0)
                        {
                            temp_a3 = c.A3;
                            temp_v1 = c.V1;
                            c.A3 = unchecked(temp_a3 + temp_v1);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 3, c.A3, temp_a3, temp_v1);
                        }
                        else
                        {
                            temp_a3 = c.A3;
                            temp_v1 = c.V1;
                            c.A3 = unchecked(temp_a3 + temp_v1);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 3, c.A3, temp_a3, temp_v1);
                            temp_s1 = c.S1;
                            temp_a0 = c.A0;
                            c.V0 = unchecked(((int)(temp_s1) < (int)(temp_a0)) ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 4, c.V0, temp_s1, temp_a0);
                            if (c.V0 != 0u)
                            {
                                temp_s1_2 = c.S1;
                                temp_v1_3 = c.V1;
                                c.S1 = unchecked(temp_s1_2 + temp_v1_3);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 3, c.S1, temp_s1_2, temp_v1_3);
                            }
                        }
                    }
                    // V0 was reused for comparisons above, so the key fields are reloaded before
                    // the arithmetic.
                    c.V0 = mem.ReadU32(c.A2 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4, c.V0);
                    c.A1 = unchecked((uint)(short)mem.ReadU16(c.A2));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A2, c.A1);
                    c.A0 = unchecked((uint)(short)mem.ReadU16(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 2));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 2, c.V0);
                    // Computes value0 + (S1 - pos0) * (value1 - value0) / (A3 - pos0). Only the
                    // low 32 bits (LO) of the signed 64-bit product reach the division. Example:
                    // value0 10 at pos0 100, value1 30 at 200, S1 150 gives 50*20/100 = 10, so the
                    // result is 20.
                    temp_a0_2 = c.A0;
                    temp_a1 = c.A1;
                    c.A0 = unchecked(temp_a0_2 - temp_a1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 5, c.A0, temp_a0_2, temp_a1);
                    temp_s1_2 = c.S1;
                    temp_v0_3 = c.V0;
                    c.V1 = unchecked(temp_s1_2 - temp_v0_3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 17, 2, c.V1, temp_s1_2, temp_v0_3);
                    temp_v1_3 = c.V1;
                    temp_a0_2 = c.A0;
                    ulong prod_mult = (ulong)((long)(int)temp_v1_3 * (long)(int)temp_a0_2);
                    c.LO = (uint)(prod_mult >> 0);
                    c.HI = (uint)(prod_mult >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, temp_v1_3, temp_a0_2, true);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    temp_a3_2 = c.A3;
                    temp_v0_3 = c.V0;
                    c.V0 = unchecked(temp_a3_2 - temp_v0_3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, temp_a3_2, temp_v0_3);
                    temp_v1_2 = c.V1;
                    temp_v0_2 = c.V0;
                    // The signed quotient goes to LO and the remainder to HI, truncating toward
                    // zero. A zero divisor leaves LO and HI unchanged. 0x80000000 divided by -1
                    // sets LO to 0x80000000 and HI to 0 without using C# division, which throws
                    // OverflowException for that pair.
                    if (temp_v0_2 != 0u)
                    {
                        if (temp_v1_2 == 0x80000000u && temp_v0_2 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = unchecked((uint)((int)temp_v1_2 / (int)temp_v0_2));
                            c.HI = unchecked((uint)((int)temp_v1_2 % (int)temp_v0_2));
                        }
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Div(3, 2, c.HI, c.LO, temp_v1_2, temp_v0_2, true);
                    // A zero divisor, and the 0x80000000 by -1 pair, each call Bios.Break.
                    // Execution then still continues and reads LO below.
                    if (c.V0 == 0)
                    {
                        Bios.Break(c, mem);
                    }
                    // At serves only as a scratch comparand here and ends as 0x80000000 on both
                    // branches.
                    c.At = unchecked((uint)-1);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    if (c.V0 != c.At)
                    {
                        c.At = 2147483648u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    }
                    else
                    {
                        c.At = 2147483648u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        if (c.V1 == c.At)
                        {
                            Bios.Break(c, mem);
                        }
                    }
                    // A1 becomes value0 plus the quotient. V0 gets the output base again because
                    // it held the divisor.
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    temp_a1 = c.A1;
                    temp_v0 = c.V0;
                    c.A1 = unchecked(temp_a1 + temp_v0);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, temp_a1, temp_v0);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                // Both paths store the final result in the same word, at the output base plus
                // 17796.
                mem.WriteU32(c.V0 + 17796, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 17796, c.A1);
            }
            // Restores the four saved registers and releases the frame, including on the skipped
            // path.
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            temp_a0 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, unchecked(temp_a0 + 32));
            return;
        }

        /// <summary>
        /// When slot 1641 holds a non-null hook, the hook runs instead of the body and the _Orig
        /// method is not called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1641)]
        public static void Fog_MakeTrackPathName__FPc(CpuContext c, IMemory m)
        {
            // The slot is read once into a local, so the hook checked for null is the same one
            // invoked.
            var hookFunc = __HookSlots[1641];
            if (hookFunc != null)
            {
                hookFunc(c, m);
                return;
            }
            Fog_MakeTrackPathName__FPc_Orig(c, m);
        }

        /// <summary>
        /// Calls sprintf with A0 as the buffer, A1 as the format string address and A2 and A3 as
        /// the next two arguments. In the MIPS o32 layout the fifth argument sits at SP+16, where
        /// the incoming A0 is stored. It returns the buffer address in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Fog_MakeTrackPathName__FPc_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint temp_v0;
            uint temp_v1;

            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -1 * (short)32, c.SP, unchecked(c.SP + 32));
            mem.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            // S0 holds the buffer address across the call so it can be returned afterwards. The
            // caller's S0 is saved at SP+24 first.
            c.S0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            temp_v0 = c.S0;
            c.S0 = c.S0 - 1180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1 * (short)1180, c.S0, unchecked(temp_v0 - 1180));
            c.A1 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 16, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16, c.A0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // A3 is a word from a fixed address masked with 15, so only its low four bits (0 to
            // 15) are formatted; for example, 0x23 gives 3. A2 is a word from another fixed
            // address and is passed unmasked.
            c.A3 = mem.ReadU32(c.V0 + 17632);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 17632, c.A3);
            c.A2 = mem.ReadU32(c.V1 + 30520);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 30520, c.A2);
            temp_v0 = c.A1;
            c.A1 = c.A1 + 29276;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 29276, c.A1, unchecked(temp_v0 + 29276));
            mem.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            temp_v1 = c.A3;
            c.A3 = c.A3 & 15;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 15, c.A3, temp_v1);
            c.RA = 2148408076u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            temp_v0 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, unchecked(temp_v0 + 32));
            return;
        }

        /// <summary>
        /// Follows the same hook pattern with slot 1642 and falls back to Fog_ReadFogKeys__Fv_Orig
        /// when the slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1642)]
        public static void Fog_ReadFogKeys__Fv(CpuContext c, IMemory m)
        {
            var hookFunc = __HookSlots[1642];
            if (hookFunc != null)
            {
                hookFunc(c, m);
                return;
            }
            Fog_ReadFogKeys__Fv_Orig(c, m);
        }
    }
}
