/*
 * Prepares the object whose pointer sits at offset 0 of the first argument for a new stage,
 * working directly on the emulated CPU registers in c and on PSMemory, and repeating each step to
 * PgxpCpu when Pgxp.CpuTracking is on. The first argument stays in S3 for the whole routine. The
 * second argument stays in S0 until its fields are read; it supplies an index, a pointer at its
 * offset 0 and several words. The code clears fields of *S3, derives a 0..999 roll from a stored
 * multiplicative state, and uses it with a flag to pick one of four placement cases. It then wraps
 * a position, places the object and updates the camera, scales values through a 52-byte record and
 * a 28-byte table, swaps the AI state object and runs speech dispatches. Saved registers and the
 * 64-byte frame are restored at the end.
 */
namespace Recompiled;

using System;
using RecompOne.Runtime.Dispatch;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// All inputs and outputs pass through c and m rather than through C# parameters or a return
    /// value. A0 carries the first argument and A1 the second. V0 is the result register of every
    /// callee used below.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void NewStage__17AIHigh_BTC_AIPerpP19AIHigh_BTC_HumanCop_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The memory passed in must actually be a PSMemory; any other IMemory makes this cast
        // throw InvalidCastException before any state changes.
        RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)m;
        uint temp = c.SP;
        // Adding 4294967232 to the unsigned SP wraps around to SP - 64, which opens the frame.
        // Slots 32..56 keep the saved registers, and slots 16..28 hold outgoing stack arguments
        // and out-parameters.
        c.SP = (c.SP + 4294967232);
        // Each PgxpCpu call takes register numbers and the values before and after the step, which
        // is why temp keeps the old SP. 29 is SP, 31 is RA, and 16..21 are S0..S5.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,-64,c.SP, temp); }
        // S3 and S0 must be saved before they are overwritten with the arguments, because the
        // epilogue reloads every one of these slots. The callees below keep these registers across
        // calls.
        b.WriteU32((c.SP + 44), c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19,(c.SP + 44),c.S3); }
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19,4,c.S3); }
        b.WriteU32((c.SP + 32), c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,(c.SP + 32),c.S0); }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16,5,c.S0); }
        b.WriteU32((c.SP + 56), c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,(c.SP + 56),c.RA); }
        b.WriteU32((c.SP + 52), c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21,(c.SP + 52),c.S5); }
        b.WriteU32((c.SP + 48), c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20,(c.SP + 48),c.S4); }
        b.WriteU32((c.SP + 40), c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18,(c.SP + 40),c.S2); }
        b.WriteU32((c.SP + 36), c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17,(c.SP + 36),c.S1); }
        // The second argument is read before any call. The word at +100 becomes the record index
        // S1, and the word at +0 becomes the pointer S5 used for speech and for the position
        // source.
        c.S1 = b.ReadU32(c.S0 + 100);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17,(c.S0 + 100),c.S1); }
        c.S5 = b.ReadU32(c.S0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21,(c.S0 + 0),c.S5); }
        // The second argument pointer is written into the first argument at +132 before
        // ClearForNewStage runs.
        b.WriteU32((c.S3 + 132), c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,(c.S3 + 132),c.S0); }
        // RA gets a fixed return-address value before each direct call, so called code sees the
        // same link register. The C# call itself returns normally.
        c.RA = 2147882396;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        // A0 and A1 still hold the two original arguments when this call is made.
        ClearForNewStage__15AIHigh_BTC_PerpP19AIHigh_BTC_HumanCop(c, m);
        // The loop clears ten consecutive words starting at offset 536 of the object at *S3. The
        // pointer is reloaded every pass.
        c.A0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4,0,c.A0); }
        uint temp_3;
        while (true)
        {
            // Interrupts are polled on each pass, so pending interrupt work can run between
            // stores.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            temp = c.A0;
            // Trace: with A0 = 0, V1 = *S3 + 0 and A0 becomes 1, so the word at +536 is zeroed.
            // With A0 = 9, V1 = *S3 + 36 and A0 becomes 10, so the loop breaks before storing.
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,4,2,c.V0,temp); }
            c.V1 = b.ReadU32(c.S3 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.S3 + 0),c.V1); }
            temp = c.A0;
            c.A0 = c.A0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4,4,1,c.A0,temp); }
            temp = c.V1;
            temp_3 = c.V0;
            c.V1 = temp + temp_3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3,3,2,c.V1,temp,temp_3); }
            temp = c.A0;
            // The comparison is signed, taken after the increment, so the store inside the loop
            // covers only indices 0..8.
            c.V0 = (int)c.A0 < 10 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2,4,10,c.V0,temp); }
            if (c.V0 == 0) break;
            b.WriteU32((c.V1 + 536), 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,(c.V1 + 536),0); }
        }
        // This store after the break zeroes the tenth word, at +572, which the loop skipped.
        b.WriteU32((c.V1 + 536), 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,(c.V1 + 536),0); }
        // The halfwords at +2228 and +2230 are zeroed first, so they keep 0 whenever the flag
        // below is zero.
        c.V0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
        b.WriteU16((c.V0 + 2228), ((ushort)0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,(c.V0 + 2228),0); }
        c.V0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
        b.WriteU16((c.V0 + 2230), ((ushort)0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,(c.V0 + 2230),0); }
        // 2148597760 is the base for fixed addresses in this region. The word at +17656 is a flag
        // that decides whether the two halfwords get 51 and 2.
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
        c.V0 = b.ReadU32(c.V0 + 17656);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.V0 + 17656),c.V0); }
        if (c.V0 == 0)
        {
            c.V0 = 51;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
        }
        else
        {
            // V0 = 51 is set on both paths, but only this path stores it. +2228 becomes 51 and
            // +2230 becomes 2.
            c.V0 = 51;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
            c.V1 = b.ReadU32(c.S3 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.S3 + 0),c.V1); }
            b.WriteU16((c.V1 + 2228), ((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,(c.V1 + 2228),c.V0); }
            c.V1 = b.ReadU32(c.S3 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.S3 + 0),c.V1); }
            c.V0 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
            b.WriteU16((c.V1 + 2230), ((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,(c.V1 + 2230),c.V0); }
        }
        // More fields of *S3 are reset: halfwords +2232, +2234 and +2174 become 0, and the word
        // +1884 becomes 1.
        c.V0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
        b.WriteU16((c.V0 + 2232), ((ushort)0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,(c.V0 + 2232),0); }
        c.V0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
        c.A0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4,c.A0); }
        b.WriteU16((c.V0 + 2234), ((ushort)0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,(c.V0 + 2234),0); }
        c.V0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
        // V1 becomes the fixed block at base + 1392. Its words +128 and +400 are set to 1, and the
        // bytes at +132 and +404 receive the byte at offset 596 of *S3.
        c.V1 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
        b.WriteU16((c.V0 + 2174), ((ushort)0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,(c.V0 + 2174),0); }
        c.V0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
        temp = c.V1;
        c.V1 = c.V1 + 1392;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3,3,1392,c.V1,temp); }
        b.WriteU32((c.V0 + 1884), c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4,(c.V0 + 1884),c.A0); }
        b.WriteU32((c.V1 + 128), c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4,(c.V1 + 128),c.A0); }
        c.V0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
        // Byte loads and stores have no exact PgxpCpu counterpart here, so the destination
        // register or memory word is invalidated instead of tracked.
        c.V0 = b.ReadU8(c.V0 + 596);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        b.WriteU32((c.V1 + 400), c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4,(c.V1 + 400),c.A0); }
        b.WriteU8((c.V1 + 132), ((byte)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 132, c.V0); }
        c.V0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
        c.V0 = b.ReadU8(c.V0 + 596);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        b.WriteU8((c.V1 + 404), ((byte)c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 404, c.V0); }
        c.RA = 2147882588;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        // The call comes after the field resets and before the roll, so it does not see the values
        // computed below.
        Object_ClearCustomObjects__Fv(c, m);
        // The words at 2148794368 - 7212 and - 7204 are multiplied. The product updates the state,
        // and its bits form the roll for this stage.
        c.V1 = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
        c.V1 = b.ReadU32(c.V1 - 7212);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.V1 - 7212),c.V1); }
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
        c.V0 = b.ReadU32(c.V0 - 7204);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.V0 - 7204),c.V0); }
        temp = c.V1;
        temp_3 = c.V0;
        // The MIPS mult is reproduced as a signed 64-bit product. Its low word goes to LO and its
        // high word to HI.
        long acc = (long)(int)temp * (long)(int)temp_3;
        c.LO = (uint)acc;
        c.HI = (uint)(acc >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3,2,c.HI,c.LO,temp,temp_3, true); }
        c.T2 = b.ReadU32(c.S0 + 128);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10,(c.S0 + 128),c.T2); }
        c.At = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
        // The word at base - 10140 is cleared, interleaved between the multiply and the reads of
        // its result.
        b.WriteU32((c.At - 10140), 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,(c.At - 10140),0); }
        // The full low word is stored at -7208, and only its low 16 bits replace the value at
        // -7212. The next product therefore starts from a 16-bit value.
        c.V1 = c.LO;
        temp = c.V1;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3,c.V1,c.LO); }
        c.V0 = c.V1 & 65535;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2,3,65535,c.V0,temp); }
        c.At = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
        b.WriteU32((c.At - 7208), c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,(c.At - 7208),c.V1); }
        temp_3 = c.V1;
        // The roll source is bits 8..23 of the product, giving a range of 0..65535.
        c.V1 = c.V1 >> 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3,3,8,c.V1,temp_3); }
        temp_3 = c.V1;
        c.V1 = c.V1 & 65535;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3,3,65535,c.V1,temp_3); }
        c.At = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1,c.At); }
        b.WriteU32((c.At - 7212), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.At - 7212),c.V0); }
        temp_3 = c.V1;
        // Shifts and adds multiply by 1000: x*32 - x = 31x, then 124x, then 125x, then 1000x. For
        // x = 21800 this gives 21800000.
        c.V0 = c.V1 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,3,5,c.V0,temp_3); }
        uint temp_1 = c.V0;
        uint temp_2 = c.V1;
        c.V0 = temp_1 - temp_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,2,3,c.V0,temp_1,temp_2); }
        temp_1 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,2,2,c.V0,temp_1); }
        temp_1 = c.V0;
        temp_2 = c.V1;
        c.V0 = temp_1 + temp_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,3,c.V0,temp_1,temp_2); }
        temp_1 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,2,3,c.V0,temp_1); }
        temp_1 = c.V0;
        // Shifting right by 16 scales the value into 0..999, for example 21800000 >> 16 = 332. The
        // signed compare with 333 then sets V0 = 1 for rolls 0..332, and x = 21845 gives 333,
        // which fails.
        c.V0 = c.V0 >> 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2,2,16,c.V0,temp_1); }
        temp_1 = c.V0;
        c.V0 = (int)c.V0 < 333 ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2,2,333,c.V0,temp_1); }
        // The flag at +132 of the second argument is loaded before the branch. Together with the
        // roll it selects one of four cases.
        c.V1 = b.ReadU32(c.S0 + 132);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.S0 + 132),c.V1); }
        // Rolls of 333 or more take this path. The flag decides between V1 = 40, T1 = 1, S4 = 0
        // and +152 = 480, or V1 = 400, T1 = 0, S4 = 1 and +152 = 384.
        if (c.V0 == 0)
        {
            // A3 starts at -1, but both inner branches set it to 1, so offsets from this path are
            // never negated by A3.
            c.A3 = 4294967295;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7,c.A3); }
            if (c.V1 != 0)
            {
                c.A3 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7,c.A3); }
                c.V1 = 40;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3,c.V1); }
                c.T1 = c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(9,7,c.T1); }
                c.S4 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(20,0,c.S4); }
                // 2883584 | 29127 is written to S5 + 1372 and to +136 of the second argument. The
                // other roll path writes 851968 | 21845 to the same two places.
                c.V0 = 2883584;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                temp_1 = c.V0;
                c.V0 = c.V0 | 29127;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,29127,c.V0,temp_1); }
                b.WriteU32((c.S5 + 1372), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.S5 + 1372),c.V0); }
                b.WriteU32((c.S0 + 136), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.S0 + 136),c.V0); }
                c.V0 = 480;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
            }
            else
            {
                c.A3 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7,c.A3); }
                c.T1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(9,0,c.T1); }
                c.S4 = c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(20,7,c.S4); }
                c.V0 = 2883584;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                temp_1 = c.V0;
                c.V0 = c.V0 | 29127;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,29127,c.V0,temp_1); }
                c.V1 = 400;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3,c.V1); }
                b.WriteU32((c.S5 + 1372), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.S5 + 1372),c.V0); }
                b.WriteU32((c.S0 + 136), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.S0 + 136),c.V0); }
                c.V0 = 384;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
            }
            // Both inner branches leave V0 at 480 or 384 for the word at +152 of the first
            // argument.
            b.WriteU32((c.S3 + 152), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.S3 + 152),c.V0); }
        }
        else
        {
            // Rolls below 333 keep A3 = -1 and T1 = 0, and set S4 = 1. The flag then picks +152 =
            // 384 with V1 = 400, or +152 = 640 with V1 = 225.
            c.A3 = 4294967295;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7,c.A3); }
            c.T1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(9,0,c.T1); }
            c.S4 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(20,c.S4); }
            c.V0 = 851968;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            temp_1 = c.V0;
            c.V0 = c.V0 | 21845;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,21845,c.V0,temp_1); }
            b.WriteU32((c.S5 + 1372), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.S5 + 1372),c.V0); }
            if (c.V1 == 0)
            {
                b.WriteU32((c.S0 + 136), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.S0 + 136),c.V0); }
                c.V0 = 384;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                b.WriteU32((c.S3 + 152), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.S3 + 152),c.V0); }
                c.V1 = 400;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3,c.V1); }
            }
            else
            {
                b.WriteU32((c.S0 + 136), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.S0 + 136),c.V0); }
                c.V0 = 640;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
                b.WriteU32((c.S3 + 152), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.S3 + 152),c.V0); }
                c.V1 = 225;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3,c.V1); }
            }
        }
        // The high word of V1 * 715827883 yields V1 / 6 rounded down. For example 400 * 715827883
        // / 2^32 is 66.67, so HI = 66; 40 gives 6 and 225 gives 37.
        c.V0 = 715784192;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
        temp_1 = c.V0;
        c.V0 = c.V0 | 43691;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,43691,c.V0,temp_1); }
        temp_1 = c.V1;
        temp_2 = c.V0;
        acc = (long)(int)temp_1 * (long)(int)temp_2;
        c.LO = (uint)acc;
        c.HI = (uint)(acc >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3,2,c.HI,c.LO,temp_1,temp_2, true); }
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3,c.V1,c.HI); }
        // Multiplying by A3 applies the sign, then multiplying by T2 (the word at +128 of the
        // second argument) scales it. For V1 = 400, A3 = -1 and T2 = 3, A0 = -198.
        temp_1 = c.V1;
        temp_2 = c.A3;
        acc = (long)(int)temp_1 * (long)(int)temp_2;
        c.LO = (uint)acc;
        c.HI = (uint)(acc >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3,7,c.HI,c.LO,temp_1,temp_2, true); }
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3,c.V1,c.LO); }
        temp_1 = c.V1;
        temp_2 = c.T2;
        acc = (long)(int)temp_1 * (long)(int)temp_2;
        c.LO = (uint)acc;
        c.HI = (uint)(acc >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3,10,c.HI,c.LO,temp_1,temp_2, true); }
        // T0 is the object at *S3, whose halfword at +8 receives the new position after wrapping.
        c.T0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8,(c.S3 + 0),c.T0); }
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4,c.A0,c.LO); }
        // A non-negative offset may push the position past the length at base - 9540, so one
        // length is subtracted. A negative offset may push it below zero, so one length is added.
        if ((int)c.A0 >= 0)
        {
            // The halfword is read zero-extended into A2's sum, while the shift pair sign-extends
            // it for the comparison.
            c.V0 = b.ReadU16(c.S5 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2,(c.S5 + 8),c.V0); }
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3,c.V1); }
            c.V1 = b.ReadU32(c.V1 - 9540);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.V1 - 9540),c.V1); }
            temp_1 = c.V0;
            temp_2 = c.A0;
            c.A2 = temp_1 + temp_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6,2,4,c.A2,temp_1,temp_2); }
            temp_1 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,2,16,c.V0,temp_1); }
            temp_1 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,2,16,c.V0,temp_1); }
            temp_1 = c.V0;
            temp_2 = c.A0;
            c.V0 = temp_1 + temp_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,4,c.V0,temp_1,temp_2); }
            temp_1 = c.V0;
            temp_2 = c.V1;
            // The signed compare uses the full word at -9540. When it fails, the halfword at the
            // same address is subtracted. Example: length 1000, position 990, offset 66 gives
            // 1056, which becomes 56.
            c.V0 = (int)temp_1 < (int)temp_2 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2,2,3,c.V0,temp_1,temp_2); }
            if (c.V0 != 0)
            {
                c.A1 = c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5,6,c.A1); }
            }
            else
            {
                c.A1 = c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5,6,c.A1); }
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                c.V0 = b.ReadU16(c.V0 - 9540);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2,(c.V0 - 9540),c.V0); }
                temp_1 = c.A2;
                temp_2 = c.V0;
                c.A1 = temp_1 - temp_2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(5,6,2,c.A1,temp_1,temp_2); }
            }
            // Only the low 16 bits of the result are stored.
            b.WriteU16((c.T0 + 8), ((ushort)c.A1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5,(c.T0 + 8),c.A1); }
        }
        else
        {
            // Here A0 is negative. Example: position 10 and offset -66 give -56, which falls below
            // zero, so with length 1000 the stored value is 944.
            c.V0 = b.ReadU16(c.S5 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2,(c.S5 + 8),c.V0); }
            temp_1 = c.V0;
            temp_2 = c.A0;
            c.A1 = temp_1 + temp_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5,2,4,c.A1,temp_1,temp_2); }
            temp_1 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,2,16,c.V0,temp_1); }
            temp_1 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2,2,16,c.V0,temp_1); }
            temp_1 = c.V0;
            temp_2 = c.A0;
            c.V0 = temp_1 + temp_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,4,c.V0,temp_1,temp_2); }
            // Only a signed sum below zero gets the length added; zero and positive sums are
            // stored unchanged.
            if ((int)c.V0 >= 0)
            {
                c.V1 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3,5,c.V1); }
            }
            else
            {
                c.V1 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3,5,c.V1); }
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
                c.V0 = b.ReadU16(c.V0 - 9540);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2,(c.V0 - 9540),c.V0); }
                temp_1 = c.V0;
                temp_2 = c.A1;
                c.V1 = temp_1 + temp_2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3,2,5,c.V1,temp_1,temp_2); }
            }
            b.WriteU16((c.T0 + 8), ((ushort)c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3,(c.T0 + 8),c.V1); }
        }
        // Only the case with T1 = 1 stores A3*T2 as it is; every other case stores its negation at
        // +1360 of the object. With T2 = 5 this gives 5 or -5.
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
        if (c.T1 != c.V0)
        {
            temp_1 = c.A3;
            temp_2 = c.T2;
            acc = (long)(int)temp_1 * (long)(int)temp_2;
            c.LO = (uint)acc;
            c.HI = (uint)(acc >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(7,10,c.HI,c.LO,temp_1,temp_2, true); }
            c.V1 = b.ReadU32(c.S3 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.S3 + 0),c.V1); }
            c.T3 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(11,c.T3,c.LO); }
            // The MIPS subtraction from the zero register forms the negation 0 - T3.
            temp_1 = 0;
            temp_2 = c.T3;
            c.V0 = temp_1 - temp_2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,0,11,c.V0,temp_1,temp_2); }
            b.WriteU32((c.V1 + 1360), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.V1 + 1360),c.V0); }
        }
        else
        {
            temp_1 = c.A3;
            temp_2 = c.T2;
            acc = (long)(int)temp_1 * (long)(int)temp_2;
            c.LO = (uint)acc;
            c.HI = (uint)(acc >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(7,10,c.HI,c.LO,temp_1,temp_2, true); }
            c.V0 = b.ReadU32(c.S3 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
            c.T3 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(11,c.T3,c.LO); }
            b.WriteU32((c.V0 + 1360), c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11,(c.V0 + 1360),c.T3); }
        }
        // The value at +1360 is copied to +1364, which is later read back as the fourth argument
        // for placement.
        c.V0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
        c.V1 = b.ReadU32(c.V0 + 1360);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.V0 + 1360),c.V1); }
        // A1 and A2 point at the stack slots SP+24 and SP+28, which are zeroed before the call so
        // they start from a known value.
        temp_1 = c.SP;
        c.A1 = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5,29,24,c.A1,temp_1); }
        b.WriteU32((c.V0 + 1364), c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3,(c.V0 + 1364),c.V1); }
        c.A0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,(c.S3 + 0),c.A0); }
        temp_1 = c.SP;
        c.A2 = c.SP + 28;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6,29,28,c.A2,temp_1); }
        b.WriteU32((c.SP + 28), 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,(c.SP + 28),0); }
        b.WriteU32((c.SP + 24), 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,(c.SP + 24),0); }
        c.RA = 2147883096;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        AIWorld_FindBarrierLessLaneAndPosition__FP8Car_tObjPiT1(c, m);
        c.V0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
        // After the call only the word at SP+28 is used, and it becomes A2. A1 is the
        // sign-extended position halfword at +8 that was written above.
        c.A2 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6,(c.SP + 28),c.A2); }
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3,2,c.V1); }
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
        c.A1 = (uint)(short)b.ReadU16(c.V1 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5,(c.V1 + 8),c.A1); }
        // S4 decides the value passed at SP+16: 1114112 | 50972 when S4 != 1, and 2031616 | 7281
        // when S4 == 1. SP+20 is always 0.
        if (c.S4 != c.V0)
        {
            c.V0 = 2031616;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            c.V0 = 1114112;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            temp_1 = c.V0;
            c.V0 = c.V0 | 50972;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,50972,c.V0,temp_1); }
        }
        else
        {
            c.V0 = 2031616;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
            temp_1 = c.V0;
            c.V0 = c.V0 | 7281;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2,2,7281,c.V0,temp_1); }
        }
        // Arguments beyond the four registers travel in the outgoing stack slots at SP+16 and
        // SP+20.
        b.WriteU32((c.SP + 16), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.SP + 16),c.V0); }
        b.WriteU32((c.SP + 20), 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,(c.SP + 20),0); }
        c.A0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,(c.S3 + 0),c.A0); }
        c.A3 = b.ReadU32(c.V1 + 1364);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7,(c.V1 + 1364),c.A3); }
        // S2 is loaded before the call and is kept across it as a saved register, so it can become
        // the base + 17572 pointer afterwards.
        c.S2 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(18,c.S2); }
        c.RA = 2147883164;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        AILife_PlaceCarAtLocation__FP8Car_tObjiiiii(c, m);
        temp_1 = c.S2;
        c.S2 = c.S2 + 17572;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18,18,17572,c.S2,temp_1); }
        c.RA = 2147883172;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        Camera_Update__Fv(c, m);
        temp_1 = c.S1;
        // Shifts and adds turn S0 into S1 * 52 plus S2, the address of a 52-byte record. For S1 =
        // 2, S0 = S2 + 104.
        c.S0 = c.S1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16,17,1,c.S0,temp_1); }
        temp_1 = c.S0;
        temp_2 = c.S1;
        c.S0 = temp_1 + temp_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(16,16,17,c.S0,temp_1,temp_2); }
        temp_1 = c.S0;
        c.S0 = c.S0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16,16,2,c.S0,temp_1); }
        temp_1 = c.S0;
        temp_2 = c.S1;
        c.S0 = temp_1 + temp_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(16,16,17,c.S0,temp_1,temp_2); }
        temp_1 = c.S0;
        c.S0 = c.S0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16,16,2,c.S0,temp_1); }
        temp_1 = c.S0;
        temp_2 = c.S2;
        c.S0 = temp_1 + temp_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(16,16,18,c.S0,temp_1,temp_2); }
        // S1 now points at a table of 28-byte entries at base - 3880. The word at S2 + 8 selects
        // the entry.
        c.S1 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(17,c.S1); }
        temp_1 = c.S1;
        c.S1 = c.S1 - 3880;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17,17,-3880,c.S1,temp_1); }
        c.V1 = b.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.S2 + 8),c.V1); }
        c.A0 = b.ReadU32(c.S0 + 492);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,(c.S0 + 492),c.A0); }
        temp_1 = c.V1;
        // Computes (x*8 - x)*4 = 28x. For an index of 3 the entry starts 84 bytes into the table.
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,3,3,c.V0,temp_1); }
        temp_1 = c.V0;
        temp_2 = c.V1;
        c.V0 = temp_1 - temp_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,2,3,c.V0,temp_1,temp_2); }
        temp_1 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,2,2,c.V0,temp_1); }
        temp_1 = c.V0;
        temp_2 = c.S1;
        c.V0 = temp_1 + temp_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,17,c.V0,temp_1,temp_2); }
        c.A1 = b.ReadU32(c.V0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,(c.V0 + 0),c.A1); }
        c.RA = 2147883240;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        // fixedmult takes A0 and A1 and returns its result in V0. Here the record word at +492 is
        // combined with entry word +0 and stored at +1868 of the object.
        fixedmult(c, m);
        c.V1 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.S3 + 0),c.V1); }
        b.WriteU32((c.V1 + 1868), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.V1 + 1868),c.V0); }
        c.V1 = b.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.S2 + 8),c.V1); }
        // The record word at +484 is combined with entry word +4, and the result goes to +1724.
        c.A0 = b.ReadU32(c.S0 + 484);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,(c.S0 + 484),c.A0); }
        temp_1 = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,3,3,c.V0,temp_1); }
        temp_1 = c.V0;
        temp_2 = c.V1;
        c.V0 = temp_1 - temp_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2,2,3,c.V0,temp_1,temp_2); }
        temp_1 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2,2,2,c.V0,temp_1); }
        temp_1 = c.V0;
        temp_2 = c.S1;
        c.V0 = temp_1 + temp_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2,2,17,c.V0,temp_1,temp_2); }
        c.A1 = b.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,(c.V0 + 4),c.A1); }
        c.RA = 2147883288;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        fixedmult(c, m);
        c.V1 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.S3 + 0),c.V1); }
        b.WriteU32((c.V1 + 1724), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.V1 + 1724),c.V0); }
        // These two calls run in sequence: +156 of the first argument times record +488, then that
        // result times entry +8. The final value is stored at +184.
        c.A0 = b.ReadU32(c.S3 + 156);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,(c.S3 + 156),c.A0); }
        c.A1 = b.ReadU32(c.S0 + 488);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,(c.S0 + 488),c.A1); }
        c.RA = 2147883316;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        fixedmult(c, m);
        c.A0 = b.ReadU32(c.S2 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,(c.S2 + 8),c.A0); }
        temp_1 = c.A0;
        c.V1 = c.A0 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,4,3,c.V1,temp_1); }
        temp_1 = c.V1;
        temp_2 = c.A0;
        c.V1 = temp_1 - temp_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3,3,4,c.V1,temp_1,temp_2); }
        temp_1 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3,3,2,c.V1,temp_1); }
        temp_1 = c.V1;
        temp_2 = c.S1;
        c.V1 = temp_1 + temp_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3,3,17,c.V1,temp_1,temp_2); }
        c.A1 = b.ReadU32(c.V1 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,(c.V1 + 8),c.A1); }
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4,2,c.A0); }
        c.RA = 2147883352;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        fixedmult(c, m);
        c.V1 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.S3 + 0),c.V1); }
        b.WriteU32((c.V1 + 184), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.V1 + 184),c.V0); }
        c.V0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
        c.A1 = b.ReadU32(c.V0 + 184);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,(c.V0 + 184),c.A1); }
        // rdiv is called with A0 = 65536 and A1 = the value just stored at +184, and its V0 result
        // goes to +188. The call therefore has to follow the +184 store.
        c.A0 = 65536;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4,c.A0); }
        c.RA = 2147883384;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        rdiv(c, m);
        c.V1 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.S3 + 0),c.V1); }
        b.WriteU32((c.V1 + 188), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.V1 + 188),c.V0); }
        c.A0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,(c.S3 + 0),c.A0); }
        c.A1 = b.ReadU32(c.S0 + 460);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,(c.S0 + 460),c.A1); }
        c.RA = 2147883412;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        // Three more record words feed the object: +460 goes to AIPerson_SetPersonality, and +448
        // goes to R3DCar_ChangeTrafficColor.
        AIPerson_SetPersonality__FP8Car_tObji(c, m);
        c.A0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4,(c.S3 + 0),c.A0); }
        c.A1 = b.ReadU32(c.S0 + 448);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,(c.S0 + 448),c.A1); }
        c.RA = 2147883428;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        R3DCar_ChangeTrafficColor__FP8Car_tObji(c, m);
        c.V0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
        // The pointer at +648 of the object receives record +452 at its +156 and record +456 at
        // its +148.
        c.V1 = b.ReadU32(c.V0 + 648);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.V0 + 648),c.V1); }
        c.V0 = b.ReadU32(c.S0 + 452);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S0 + 452),c.V0); }
        b.WriteU32((c.V1 + 156), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.V1 + 156),c.V0); }
        c.V0 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S3 + 0),c.V0); }
        c.V1 = b.ReadU32(c.V0 + 648);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.V0 + 648),c.V1); }
        c.V0 = b.ReadU32(c.S0 + 456);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.S0 + 456),c.V0); }
        b.WriteU32((c.V1 + 148), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.V1 + 148),c.V0); }
        c.RA = 2147883476;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        Hud_InitMap__Fv(c, m);
        // The word at the fixed address 2148663296 - 3224 is copied into +140 of the first
        // argument after Hud_InitMap.
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2,c.V0); }
        c.V0 = b.ReadU32(c.V0 - 3224);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.V0 - 3224),c.V0); }
        b.WriteU32((c.S3 + 140), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.S3 + 140),c.V0); }
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
        // S4, set by the case choice, decides which state object is built. S4 == 1 builds it
        // through __14AIState_NormalP8Car_tObj with size argument 8; otherwise the Cruise
        // constructor is used with 20.
        if (c.S4 == c.V0)
        {
            c.A0 = 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4,c.A0); }
            c.RA = 2147883512;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
            // The V0 returned by func_800702E4 is passed on as A0 to the constructor, and the
            // object at *S3 as A1.
            func_800702E4(c, m);
            c.A1 = b.ReadU32(c.S3 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,(c.S3 + 0),c.A1); }
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4,2,c.A0); }
            c.RA = 2147883524;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
            __14AIState_NormalP8Car_tObj(c, m);
            // An existing object at +4 is called through its table before being replaced. The
            // table pointer is at its +4, the halfword at +16 is added to the object address, and
            // the word at +20 is the target, called with A1 = 3.
            c.V1 = b.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.S3 + 4),c.V1); }
            if (c.V1 == 0)
            {
                // The new object is held in S0 because V0 is overwritten by the lookup and the
                // call.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16,2,c.S0); }
            }
            else
            {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16,2,c.S0); }
                c.V0 = b.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.V1 + 4),c.V0); }
                c.A1 = 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }
                c.A0 = (uint)(short)b.ReadU16(c.V0 + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4,(c.V0 + 16),c.A0); }
                c.V0 = b.ReadU32(c.V0 + 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.V0 + 20),c.V0); }
                temp_1 = c.V1;
                temp_2 = c.A0;
                c.A0 = temp_1 + temp_2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4,3,4,c.A0,temp_1,temp_2); }
                c.RA = 2147883568;
                Dispatcher.Call(c, m, c.V0);
            }
            // The new object is installed at +4, the code 2 at +8, and S4 (1 on this path) at
            // +136.
            c.V0 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
            b.WriteU32((c.S3 + 4), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,(c.S3 + 4),c.S0); }
            b.WriteU32((c.S3 + 8), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.S3 + 8),c.V0); }
            b.WriteU32((c.S3 + 136), c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20,(c.S3 + 136),c.S4); }
        }
        else
        {
            c.A0 = 20;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4,c.A0); }
            c.RA = 2147883596;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
            func_800702E4(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4,2,c.A0); }
            c.A2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6,c.A2); }
            c.A1 = b.ReadU32(c.S3 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,(c.S3 + 0),c.A1); }
            temp_1 = 0;
            // The Cruise constructor gets A2 = 1 and A3 = 32768 in addition to the buffer and the
            // object at *S3.
            c.A3 = 32768;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(7,0,32768,c.A3,temp_1); }
            c.RA = 2147883616;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
            __14AIState_CruiseP8Car_tObj12cruiseMode_ti(c, m);
            c.V1 = b.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.S3 + 4),c.V1); }
            if (c.V1 == 0)
            {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16,2,c.S0); }
            }
            else
            {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16,2,c.S0); }
                c.V0 = b.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.V1 + 4),c.V0); }
                c.A1 = 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5,c.A1); }
                c.A0 = (uint)(short)b.ReadU16(c.V0 + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4,(c.V0 + 16),c.A0); }
                c.V0 = b.ReadU32(c.V0 + 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,(c.V0 + 20),c.V0); }
                temp_1 = c.V1;
                temp_2 = c.A0;
                c.A0 = temp_1 + temp_2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4,3,4,c.A0,temp_1,temp_2); }
                c.RA = 2147883660;
                Dispatcher.Call(c, m, c.V0);
            }
            // This path installs code 10 at +8 and 0 at +136.
            c.V0 = 10;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2,c.V0); }
            b.WriteU32((c.S3 + 4), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,(c.S3 + 4),c.S0); }
            b.WriteU32((c.S3 + 8), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,(c.S3 + 8),c.V0); }
            b.WriteU32((c.S3 + 136), 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,(c.S3 + 136),0); }
        }
        // Mobile__6SpeechP8Car_tObj receives the pointer S5 taken from the second argument. Its
        // returned V0 is then called through the table at V0 + 76, using offset +128 and target
        // +132.
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4,21,c.A0); }
        c.RA = 2147883684;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        Mobile__6SpeechP8Car_tObj(c, m);
        c.V1 = b.ReadU32(c.V0 + 76);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.V0 + 76),c.V1); }
        c.A0 = (uint)(short)b.ReadU16(c.V1 + 128);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4,(c.V1 + 128),c.A0); }
        c.V1 = b.ReadU32(c.V1 + 132);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.V1 + 132),c.V1); }
        temp_1 = c.V0;
        temp_2 = c.A0;
        c.A0 = temp_1 + temp_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4,2,4,c.A0,temp_1,temp_2); }
        c.RA = 2147883712;
        Dispatcher.Call(c, m, c.V1);
        c.RA = 2147883720;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        // The V0 from Dispatch__6Speech is called through its table at +76, using offset +8 and
        // target +12, with A1 = the object at *S3.
        Dispatch__6Speech(c, m);
        c.V1 = b.ReadU32(c.V0 + 76);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.V0 + 76),c.V1); }
        c.A1 = b.ReadU32(c.S3 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5,(c.S3 + 0),c.A1); }
        c.A0 = (uint)(short)b.ReadU16(c.V1 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4,(c.V1 + 8),c.A0); }
        c.V1 = b.ReadU32(c.V1 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3,(c.V1 + 12),c.V1); }
        temp_1 = c.V0;
        temp_2 = c.A0;
        c.A0 = temp_1 + temp_2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4,2,4,c.A0,temp_1,temp_2); }
        c.RA = 2147883748;
        Dispatcher.Call(c, m, c.V1);
        c.RA = 2147883756;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31,c.RA); }
        TrgSfx_RestartTrgSfx__Fv(c, m);
        // The epilogue reloads RA and S0..S5 from the slots written at entry and releases the
        // 64-byte frame. Any early exit added here would have to do the same.
        c.RA = b.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,(c.SP + 56),c.RA); }
        c.S5 = b.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21,(c.SP + 52),c.S5); }
        c.S4 = b.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20,(c.SP + 48),c.S4); }
        c.S3 = b.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19,(c.SP + 44),c.S3); }
        c.S2 = b.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18,(c.SP + 40),c.S2); }
        c.S1 = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17,(c.SP + 36),c.S1); }
        c.S0 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16,(c.SP + 32),c.S0); }
        temp_1 = c.SP;
        c.SP = c.SP + 64;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29,29,64,c.SP,temp_1); }
        return;
    }
}
