/*
 * Parses a sound stream header for a state block passed in A0, using emulated MIPS registers in
 * CpuContext and guest memory in PSMemory. The _Orig routine builds a 48-byte stack frame and uses
 * the signed byte at offset 23 of the block to pick a 44-byte record. The array of records starts
 * at the address held in the block's first word. It fills that record through iSNDpatchtohdr,
 * calls STREAM_release, rounds and stores a size, and stores the result of
 * iSNDplatformcalcdatarate. It then compares the newly filled areas at offsets 32 and 56 with the
 * active ones at 28 and 36, adopts or refuses them, and calls SNDPKTPLAY_start unless the state
 * byte at offset 20 is already 1. iSNDstreamparsenumchunks only routes to a registered hook or to
 * its _Orig routine, and register and memory effects are mirrored into PgxpCpu while
 * Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes the state block in A0 and a second pointer in A1 and returns 0 in V0 on every path.
    /// The callee-saved S0 to S4 and RA are stored at SP+24 to SP+44 and restored at the end, so
    /// the caller's values survive the nested calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDstreamparseheader_Orig(CpuContext c, IMemory m)
    {
        // The IMemory is cast to PSMemory to reach the byte, halfword and unaligned accessors. Any
        // other implementation makes this cast throw InvalidCastException.
        PSMemory bm = (PSMemory)m;
        
            uint __prev_sp = c.SP;
            // Reserves 48 bytes. SP+16 receives an output word from iSNDpatchtohdr, and SP+24 to
            // SP+47 hold the saved registers.
            c.SP -= 48u;
            // With PGXP tracking on, each register or memory effect is replayed to PgxpCpu using
            // MIPS register numbers (29 is SP, 31 is RA, 16 to 20 are S0 to S4). Every later
            // tracking line follows the same pattern.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, __prev_sp); }
            bm.WriteU32((uint)(c.SP + 36u), c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (uint)(c.SP + 36u), c.S3); }
            // S3 keeps the state block pointer and S2 keeps the second argument for the whole
            // routine, because each call overwrites the argument registers.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
            bm.WriteU32((uint)(c.SP + 32u), c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 32u), c.S2); }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
            uint __prev_s2 = c.S2;
            // The arguments for iSNDpatchtohdr are built between the register saves. A0 is S2+12,
            // A1 is S3+32 (also kept in S1), A2 is S3+56 (also kept in S4), and A3 is SP+16 as an
            // output slot.
            c.A0 = unchecked(c.S2 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 18, 12, c.A0, __prev_s2); }
            bm.WriteU32((uint)(c.SP + 28u), c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 28u), c.S1); }
            uint __prev_s3_p47 = c.S3;
            c.S1 = unchecked(c.S3 + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 19, 32, c.S1, __prev_s3_p47); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            bm.WriteU32((uint)(c.SP + 40u), c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (uint)(c.SP + 40u), c.S4); }
            uint __prev_s3_p48 = c.S3;
            c.S4 = unchecked(c.S3 + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 19, 56, c.S4, __prev_s3_p48); }
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 20, c.A2); }
            uint __prev_sp_p50 = c.SP;
            c.A3 = unchecked(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 16, c.A3, __prev_sp_p50); }
            bm.WriteU32((uint)(c.SP + 44u), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 44u), c.RA); }
            bm.WriteU32((uint)(c.SP + 24u), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 24u), c.S0); }
            // The shift-left-24 and arithmetic-shift-right-24 pair sign-extends the byte at S3+23,
            // so 0xFF becomes -1, not 255.
            c.V1 = bm.ReadU8((uint)(c.S3 + 23u));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.S0 = bm.ReadU32(c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S3, c.S0); }
            uint __prev_v1 = c.V1;
            c.V1 <<= 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 24, c.V1, __prev_v1); }
            uint __prev_v1_p57 = c.V1;
            c.V1 = unchecked((uint)((int)c.V1 >> 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 24, c.V1, __prev_v1_p57); }
            uint __prev_v1_p61 = c.V1;
            // The shifts, add and subtract compute index times 44: v0 becomes 3i, then 12i, then
            // 11i, then 44i. For i = 2 this gives 88, so S0 points at the third 44-byte record
            // after the base address read from S3. A negative index points before the base.
            c.V0 = unchecked(c.V1 << 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, __prev_v1_p61); }
            uint __v0_l_2652 = c.V0;
            uint __v1_r_2652 = c.V1;
            c.V0 = unchecked(__v0_l_2652 + __v1_r_2652);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __v0_l_2652, __v1_r_2652); }
            uint __prev_v0 = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __prev_v0); }
            uint __v0_l_2655 = c.V0;
            uint __v1_r_2655 = c.V1;
            c.V0 = unchecked(__v0_l_2655 - __v1_r_2655);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __v0_l_2655, __v1_r_2655); }
            uint __prev_v0_p68 = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __prev_v0_p68); }
            uint __v0_l_2657 = c.S0;
            uint __v0_r_2657 = c.V0;
            c.S0 = unchecked(__v0_l_2657 + __v0_r_2657);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, __v0_l_2657, __v0_r_2657); }
            // RA is loaded with a fixed guest return address before each call, as a MIPS jal
            // would, so callees see the same RA.
            c.RA = 2148440160u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            iSNDpatchtohdr(c, m);
            // The word iSNDpatchtohdr left at SP+16 becomes field +24 of the selected record. It
            // is read back after STREAM_release and rounded.
            c.V0 = bm.ReadU32((uint)(c.SP + 16u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.SP + 16u), c.V0); }
            bm.WriteU32((uint)(c.S0 + 24u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S0 + 24u), c.V0); }
            // STREAM_release receives the word at S3+4 and the second argument, and runs only
            // after iSNDpatchtohdr has finished.
            c.A0 = bm.ReadU32((uint)(c.S3 + 4u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S3 + 4u), c.A0); }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            c.RA = 2148440184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            STREAM_release(c, m);
            // V1 becomes 0x92492493 for a signed multiply-high division. The steps up to the store
            // at S0+24 compute ((y + 27) / 28) * 28 with truncation toward zero, which rounds a
            // non-negative y up to a multiple of 28. For y = 100: 127 / 28 = 4, stored as 112. For
            // y = 112: 139 / 28 = 4, so it stays 112.
            c.V1 = 2454257664u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = bm.ReadU32((uint)(c.S0 + 24u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S0 + 24u), c.V0); }
            uint __v0_l_2683 = c.V1;
            uint __v0_r_2683 = 9363u;
            c.V1 = __v0_l_2683 | __v0_r_2683;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 9363, c.V1, __v0_l_2683); }
            uint __v0_l_2686 = c.V0;
            long __v0_r_2686 = 27L;
            c.V0 = unchecked(__v0_l_2686 + (uint)(__v0_r_2686));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 27, c.V0, __v0_l_2686); }
            uint __s_1 = c.V0;
            uint __s_2 = c.V1;
            // The 64-bit signed product is split into LO and HI, as MIPS mult does. Only HI is
            // used afterwards.
            long __s_R = (long)((int)__s_1) * (long)((int)__s_2);
            c.LO = (uint)__s_R;
            c.HI = (uint)(__s_R >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, __s_1, __s_2, true); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
            uint __v0_l_2699 = c.T0;
            uint __v1_r_2699 = c.V0;
            c.V1 = unchecked(__v0_l_2699 + __v1_r_2699);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 8, 2, c.V1, __v0_l_2699, __v1_r_2699); }
            uint __prev_v1_p78 = c.V1;
            // Adding the dividend to HI and shifting right arithmetically by 4 gives the quotient
            // by 28 rounded down. Subtracting the dividend's sign (-1 when negative) adds one
            // back, so negative values truncate toward zero.
            c.V1 = unchecked((uint)((int)c.V1 >> 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 4, c.V1, __prev_v1_p78); }
            uint __prev_v0_p79 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, __prev_v0_p79); }
            uint __v0_l_2703 = c.V1;
            uint __v1_r_2703 = c.V0;
            c.V1 = unchecked(__v0_l_2703 - __v1_r_2703);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, __v0_l_2703, __v1_r_2703); }
            uint __prev_v1_p81 = c.V1;
            // q*8 - q gives 7q, and the shift by 2 then gives 28q.
            c.V0 = unchecked(c.V1 << 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, __prev_v1_p81); }
            uint __v0_l_2706 = c.V0;
            uint __v1_r_2706 = c.V1;
            c.V0 = unchecked(__v0_l_2706 - __v1_r_2706);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __v0_l_2706, __v1_r_2706); }
            uint __prev_v0_p85 = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __prev_v0_p85); }
            // The rounded value replaces the raw word stored at record field +24 before
            // STREAM_release.
            bm.WriteU32((uint)(c.S0 + 24u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S0 + 24u), c.V0); }
            c.RA = 2148440252u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0 was already set to S1 (S3+32) before the multiply. The V0 this call returns is
            // written to record field +16 just after.
            iSNDplatformcalcdatarate(c, m);
            uint __prev_s3_p89 = c.S3;
            c.A0 = unchecked(c.S3 + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 19, 28, c.A0, __prev_s3_p89); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            c.A2 = 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            bm.WriteU32((uint)(c.S0 + 16u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S0 + 16u), c.V0); }
            c.RA = 2148440276u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // First memcmp(S3+28, S3+32, 4), then, only if those 4 bytes match, memcmp(S3+36,
            // S3+56, 20). __check_length ends false only when both areas equal the newly filled
            // ones. In that case the active copy is kept and the adopt-or-refuse step is skipped.
            memcmp(c, m);
            bool __check_length;
            if (c.V0 != 0u)
            {
                uint __prev_s3_p90 = c.S3;
                c.A0 = unchecked(c.S3 + 36u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 19, 36, c.A0, __prev_s3_p90); }
                __check_length = true;
            }
            else
            {
                uint __prev_s3_p91 = c.S3;
                c.A0 = unchecked(c.S3 + 36u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 19, 36, c.A0, __prev_s3_p91); }
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                c.A2 = 20u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 2148440296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                memcmp(c, m);
                __check_length = c.V0 != 0u;
            }
            bool __rejected = false;
            if (__check_length)
            {
                // If the halfword at S3+28 is zero, the new data is copied over the active areas.
                // Otherwise the state byte at S3+20 becomes 2 and the routine returns 0 without
                // calling SNDPKTPLAY_start. Only a zero test is made, so reading it unsigned gives
                // the same outcome as a signed read.
                c.V0 = bm.ReadU16((uint)(c.S3 + 28u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.S3 + 28u), c.V0); }
                if (c.V0 == 0u)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // The left/right word pairs move the 4 bytes at S3+32 to S3+35 into S3+28 to
                    // S3+31 without needing word alignment, like lwl/lwr and swl/swr. The
                    // following loads and stores copy the 20 bytes at S3+56 to S3+75 into S3+36 to
                    // S3+55.
                    c.T1 = bm.ReadWordLeft(c.T1, unchecked(c.S3 + 35u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                    c.T1 = bm.ReadWordRight(c.T1, unchecked(c.S3 + 32u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                    bm.WriteWordLeft(unchecked(c.S3 + 31u), c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked((uint)(c.S3 + 31u)), c.T1); }
                    bm.WriteWordRight(unchecked(c.S3 + 28u), c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked((uint)(c.S3 + 28u)), c.T1); }
                    c.T1 = bm.ReadU32((uint)(c.S3 + 56u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, (uint)(c.S3 + 56u), c.T1); }
                    c.T2 = bm.ReadU32((uint)(c.S3 + 60u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, (uint)(c.S3 + 60u), c.T2); }
                    c.T3 = bm.ReadU32((uint)(c.S3 + 64u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, (uint)(c.S3 + 64u), c.T3); }
                    c.T0 = bm.ReadU32((uint)(c.S3 + 68u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, (uint)(c.S3 + 68u), c.T0); }
                    bm.WriteU32((uint)(c.S3 + 36u), c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, (uint)(c.S3 + 36u), c.T1); }
                    bm.WriteU32((uint)(c.S3 + 40u), c.T2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, (uint)(c.S3 + 40u), c.T2); }
                    bm.WriteU32((uint)(c.S3 + 44u), c.T3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, (uint)(c.S3 + 44u), c.T3); }
                    bm.WriteU32((uint)(c.S3 + 48u), c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (uint)(c.S3 + 48u), c.T0); }
                    c.T1 = bm.ReadU32((uint)(c.S3 + 72u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, (uint)(c.S3 + 72u), c.T1); }
                    bm.WriteU32((uint)(c.S3 + 52u), c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, (uint)(c.S3 + 52u), c.T1); }
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // State 2 records the refusal. V0 = 0 is the return value, and __rejected
                    // skips the playback step below.
                    bm.WriteU8((uint)(c.S3 + 20u), (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S3 + 20u), c.V0); }
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    __rejected = true;
                }
            }
            if (!__rejected)
            {
                // The state byte is sign-extended and compared with 1, the value this routine
                // writes after calling SNDPKTPLAY_start. When the byte is 1, only A1 is set and
                // the call is skipped.
                c.V0 = bm.ReadU8((uint)(c.S3 + 20u));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.S0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                uint __prev_v0_p132 = c.V0;
                c.V0 <<= 24;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, __prev_v0_p132); }
                uint __prev_v0_p136 = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 24));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, c.V0, __prev_v0_p136); }
                if (c.V0 == c.S0)
                {
                    uint __prev_s3_p137 = c.S3;
                    c.A1 = unchecked(c.S3 + 28u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 19, 28, c.A1, __prev_s3_p137); }
                }
                else
                {
                    uint __prev_s3_p138 = c.S3;
                    c.A1 = unchecked(c.S3 + 28u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 19, 28, c.A1, __prev_s3_p138); }
                    uint __prev_s3_p139 = c.S3;
                    c.A2 = unchecked(c.S3 + 36u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 19, 36, c.A2, __prev_s3_p139); }
                    // SNDPKTPLAY_start receives the word at S3+12, the active areas at S3+28 and
                    // S3+36, and S3+76. Its result goes to S3+8, and the state byte is set to 1
                    // from S0, so later passes skip the call while the byte stays 1.
                    c.A0 = bm.ReadU32((uint)(c.S3 + 12u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S3 + 12u), c.A0); }
                    uint __prev_s3_p140 = c.S3;
                    c.A3 = unchecked(c.S3 + 76u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 19, 76, c.A3, __prev_s3_p140); }
                    c.RA = 2148440436u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    SNDPKTPLAY_start(c, m);
                    bm.WriteU32((uint)(c.S3 + 8u), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S3 + 8u), c.V0); }
                    bm.WriteU8((uint)(c.S3 + 20u), (byte)c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S3 + 20u), c.S0); }
                }
                // Every path returns 0, so V0 does not tell callers what happened. The state byte
                // at S3+20 carries the outcome instead.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            // Restores RA and S0 to S4 from the frame and releases the 48 bytes, undoing the
            // prologue.
            c.RA = bm.ReadU32((uint)(c.SP + 44u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 44u), c.RA); }
            c.S4 = bm.ReadU32((uint)(c.SP + 40u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (uint)(c.SP + 40u), c.S4); }
            c.S3 = bm.ReadU32((uint)(c.SP + 36u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (uint)(c.SP + 36u), c.S3); }
            c.S2 = bm.ReadU32((uint)(c.SP + 32u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 32u), c.S2); }
            c.S1 = bm.ReadU32((uint)(c.SP + 28u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 28u), c.S1); }
            c.S0 = bm.ReadU32((uint)(c.SP + 24u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 24u), c.S0); }
            uint __prev_sp_p141 = c.SP;
            c.SP += 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, __prev_sp_p141); }
    }

    /// <summary>
    /// Dispatcher for hook slot 1817. A delegate registered there runs in place of
    /// iSNDstreamparsenumchunks_Orig with the same CpuContext and memory, and the early return
    /// means it must do all of the work itself. With no hook set, the default routine runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1817)]
    public static void iSNDstreamparsenumchunks(CpuContext c, IMemory m)
    {
        var __slot = __HookSlots[1817];
        if (__slot != null) { __slot(c, m); return; }
        iSNDstreamparsenumchunks_Orig(c, m);
    }
}
