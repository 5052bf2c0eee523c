/*
 * Reads a flag halfword at offset 80 of the object passed in A0. While that halfword is nonzero,
 * the code takes the difference between a linked object's word at +856 and the object's own word
 * at +52, and tests it against a threshold computed from a word table. A difference below the
 * threshold sets flag bit 2 and one above it sets bit 4. Once both bits are set, the code makes an
 * indirect call on the object returned by Mobile__6SpeechP8Car_tObj, clears the flags and stores 2
 * at a fixed address. A missing linked object, or a nonzero word at its +628, clears the flags
 * instead. Every operation is mirrored to PgxpCpu when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Slot 107 lets a registered hook replace the whole routine; otherwise the _Orig body runs
    /// with the same context and memory.
    /// </summary>
    [HookSlot(107)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void HandleBlockadeSpeech__15AIHigh_BasicCop(CpuContext c, IMemory m) { var __fn = __HookSlots[107]; if (__fn != null) { __fn(c, m); return; } HandleBlockadeSpeech__15AIHigh_BasicCop_Orig(c, m); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void HandleBlockadeSpeech__15AIHigh_BasicCop_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        // Reserves a 24-byte frame; S0 and RA are saved at SP+16 and SP+20 and reloaded at the
        // end, so the caller gets them back unchanged.
        uint tmp_sp_0 = c.SP;
        c.SP = c.SP + (unchecked((uint)(-24)));
        // Each Pgxp line records the operation just done, using MIPS register numbers (29 sp, 16
        // s0, 4 a0, 31 ra), so precision tracking follows the same data flow.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tmp_sp_0);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the object pointer across the later calls, which may overwrite A0.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ps.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // V0 gets the flags sign-extended for the zero test, while A2 keeps a zero-extended copy
        // that later has bit 2 or 4 ORed into it.
        c.V0 = unchecked((uint)((short)ps.ReadU16(c.S0 + 80)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 80, c.V0);
        c.A2 = ps.ReadU16(c.S0 + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 80, c.A2);
        // With zero flags, nothing else is read or written; control goes straight to the epilogue.
        if (c.V0 != 0u)
        {
            // Follows the pointer at +36 to a word holding a linked object pointer, copied to A3
            // for the later table lookup.
            c.V0 = ps.ReadU32(c.S0 + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 36, c.V0);
            c.A0 = ps.ReadU32(c.V0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0, c.A0);
            bool checkRange = false;
            // With no linked object, checkRange stays false and the flags are cleared.
            if (c.A0 == 0u)
            {
                c.A3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            }
            else
            {
                c.A3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                // A1 becomes the linked object's +856 word minus this object's +52 word, a
                // wrapping 32-bit difference.
                c.V0 = ps.ReadU32(c.A0 + 856);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 856, c.V0);
                c.V1 = ps.ReadU32(c.S0 + 52);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 52, c.V1);
                c.A0 = ps.ReadU32(c.A0 + 628);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 628, c.A0);
                // The difference goes on to the range test only when the linked object's +628 word
                // is zero; otherwise A1 is computed but unused and the flags are cleared.
                if (c.A0 == 0u)
                {
                    uint tmp_0002c448_0 = c.V0;
                    uint tmp_0002c448_1 = c.V1;
                    c.A1 = tmp_0002c448_0 - tmp_0002c448_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 3, c.A1, tmp_0002c448_0, tmp_0002c448_1);
                    checkRange = true;
                }
                else
                {
                    uint tmp_0002c454_0 = c.V0;
                    uint tmp_0002c454_1 = c.V1;
                    c.A1 = tmp_0002c454_0 - tmp_0002c454_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 3, c.A1, tmp_0002c454_0, tmp_0002c454_1);
                }
            }
            if (!checkRange)
            {
                ps.WriteU16(c.S0 + 80, (ushort)(0L));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 80, 0);
            }
            else
            {
                // Takes the absolute value of A1 by computing 0 - A1 for negatives, so -20 becomes
                // 20; 0x80000000 wraps to itself and still counts as negative.
                if ((int)c.A1 >= 0)
                {
                    c.V0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                }
                else
                {
                    c.V0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                    uint tmp_0002c4ac_0 = 0;
                    uint tmp_0002c4ac_1 = c.V0;
                    c.V0 = tmp_0002c4ac_0 - tmp_0002c4ac_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp_0002c4ac_0, tmp_0002c4ac_1);
                }
                uint tmp_0002c4bc_0 = c.V0;
                // Only |A1| <= 32 continues. At 33 or more this branch just loads V1, so the flags
                // keep their old value instead of being cleared.
                c.V0 = unchecked((uint)(((int)c.V0 < (int)(33)) ? 1 : 0));
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(33)), c.V0, tmp_0002c4bc_0);
                if (c.V0 == 0u)
                {
                    c.V1 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // The threshold index is the signed halfword at A3+2236, scaled by 4 into a
                    // word table at 0x80110AEC; 0x51EB0000 | 0x851F forms the multiplier
                    // 0x51EB851F.
                    c.A0 = 0x51EB0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = unchecked((uint)((short)ps.ReadU16(c.A3 + 2236)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3 + 2236, c.V0);
                    uint tmp_0002c4d4_0 = c.V1;
                    c.V1 = c.V1 + unchecked((uint)(0xAEC));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0xAEC)), c.V1, tmp_0002c4d4_0);
                    uint tmp_0002c4f0_0 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_0002c4f0_0);
                    uint tmp_0002c4f8_0 = c.V0;
                    uint tmp_0002c4f8_1 = c.V1;
                    c.V0 = tmp_0002c4f8_0 + tmp_0002c4f8_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_0002c4f8_0, tmp_0002c4f8_1);
                    c.V1 = ps.ReadU32(c.V0 + 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0, c.V1);
                    uint tmp_0002c4fc_0 = c.A0;
                    c.A0 = c.A0 | (uint)(unchecked((ushort)(34079)));
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)(34079)), c.A0, tmp_0002c4fc_0);
                    uint tmp_0002c514_0 = c.V1;
                    // Computes v<<3 minus v, then <<2, giving 28*v from the table word v, wrapping
                    // in 32 bits.
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, tmp_0002c514_0);
                    uint tmp_0002c518_0 = c.V0;
                    uint tmp_0002c518_1 = c.V1;
                    c.V0 = tmp_0002c518_0 - tmp_0002c518_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp_0002c518_0, tmp_0002c518_1);
                    uint tmp_0002c528_0 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp_0002c528_0);
                    uint tmp_0002c530_0 = c.V0;
                    uint tmp_0002c530_1 = c.A0;
                    // A signed 64-bit multiply by 0x51EB851F; taking HI and shifting it right by
                    // 21 (53 bits in all) floors 28*v divided by 6,553,600.
                    long tmp_0002c530_LL = (long)(int)tmp_0002c530_0 * (long)(int)tmp_0002c530_1;
                    c.LO = (uint)tmp_0002c530_LL;
                    c.HI = (uint)(tmp_0002c530_LL >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, tmp_0002c530_0, tmp_0002c530_1, true);
                    uint tmp_0002c538_0 = c.V0;
                    // V0 is -1 for a negative product and 0 otherwise, and subtracting it adds 1
                    // to negative quotients so the result truncates toward zero. For example, v =
                    // 1,638,400 gives 45,875,200 and a threshold of 7.
                    c.V0 = unchecked((uint)(((int)c.V0) >> 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, tmp_0002c538_0);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    uint tmp_0002c540_0 = c.T0;
                    c.V1 = unchecked((uint)(((int)c.T0) >> 21));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 21, c.V1, tmp_0002c540_0);
                    uint tmp_0002c54c_0 = c.V1;
                    uint tmp_0002c54c_1 = c.V0;
                    c.V1 = tmp_0002c54c_0 - tmp_0002c54c_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp_0002c54c_0, tmp_0002c54c_1);
                    uint tmp_0002c56c_0 = c.A1;
                    uint tmp_0002c56c_1 = c.V1;
                    // Signed comparison of the raw difference (not its absolute value) with the
                    // threshold: A1 < threshold ORs 2 into the flags, A1 > threshold ORs 4, and
                    // equality clears storeFlags so nothing is written even though V0 holds an
                    // ORed value.
                    c.V0 = unchecked((uint)(((int)tmp_0002c56c_0 < (int)tmp_0002c56c_1) ? 1 : 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, tmp_0002c56c_0, tmp_0002c56c_1);
                    bool storeFlags = true;
                    if (c.V0 != 0u)
                    {
                        uint tmp_0002c578_0 = c.A2;
                        c.V0 = c.A2 | (uint)(2L);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 6, 2, c.V0, tmp_0002c578_0);
                    }
                    else
                    {
                        uint tmp_0002c598_0 = c.A2;
                        c.V0 = c.A2 | (uint)(2L);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 6, 2, c.V0, tmp_0002c598_0);
                        uint tmp_0002c5b0_0 = c.V1;
                        uint tmp_0002c5b0_1 = c.A1;
                        c.V0 = unchecked((uint)(((int)tmp_0002c5b0_0 < (int)tmp_0002c5b0_1) ? 1 : 0));
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, tmp_0002c5b0_0, tmp_0002c5b0_1);
                        if (c.V0 == 0u)
                        {
                            storeFlags = false;
                            uint tmp_0002c5c0_0 = c.A2;
                            c.V0 = c.A2 | (uint)(4L);
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 6, 4, c.V0, tmp_0002c5c0_0);
                        }
                        else
                        {
                            uint tmp_0002c5dc_0 = c.A2;
                            c.V0 = c.A2 | (uint)(4L);
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 6, 4, c.V0, tmp_0002c5dc_0);
                        }
                    }
                    // The stored halfword keeps earlier bits, so bits 2 and 4 can accumulate over
                    // separate calls.
                    if (storeFlags)
                    {
                        ps.WriteU16(c.S0 + 80, (ushort)((c.V0) & 0xFFFF));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 80, c.V0);
                    }
                    // Rereads the stored flags; the speech step runs only when both 2 and 4 are
                    // set, that is, after the difference has been seen on both sides of the
                    // threshold.
                    c.V0 = ps.ReadU16(c.S0 + 80);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 80, c.V0);
                    c.V1 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    uint tmp_0002c60c_0 = c.V0;
                    c.V0 = c.V0 & (uint)(unchecked((ushort)(6)));
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(6)), c.V0, tmp_0002c60c_0);
                    if (c.V0 == c.V1)
                    {
                        // Passes the word at this object's +0 to Mobile__6SpeechP8Car_tObj and
                        // uses the pointer it returns in V0.
                        c.A0 = ps.ReadU32(c.S0 + 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0, c.A0);
                        c.RA = 2147865344;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Mobile__6SpeechP8Car_tObj(c, m);
                        // The word at returned+76 points to a table: its signed halfword at +56 is
                        // added to the returned pointer to form A0, and its word at +60 is the
                        // address given to Dispatcher.Call.
                        c.V1 = ps.ReadU32(c.V0 + 76);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 76, c.V1);
                        c.A0 = unchecked((uint)((short)ps.ReadU16(c.V1 + 56)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 56, c.A0);
                        c.V1 = ps.ReadU32(c.V1 + 60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 60, c.V1);
                        uint tmp_0002c644_0 = c.V0;
                        uint tmp_0002c644_1 = c.A0;
                        c.A0 = tmp_0002c644_0 + tmp_0002c644_1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, tmp_0002c644_0, tmp_0002c644_1);
                        c.RA = 2147865372;
                        Dispatcher.Call(c, m, c.V1);
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // After the call the flags reset to zero, so both bits must build up again
                        // before the next call; 2 is stored at 0x80140000 - 10140, which is
                        // 0x8013D864.
                        ps.WriteU16(c.S0 + 80, (ushort)(0L));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 80, 0);
                        c.At = 0x80140000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        ps.WriteU32(c.At - 10140, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10140, c.V0);
                    }
                }
            }
        }
        // Every path ends here, reloading RA and S0 and releasing the 24-byte frame.
        c.RA = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint tmp_sp_1 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp_sp_1);
    }
}
