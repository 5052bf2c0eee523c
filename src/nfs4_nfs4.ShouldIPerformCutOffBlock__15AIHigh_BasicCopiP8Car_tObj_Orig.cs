/*
 * Runs game routines against a CpuContext register set and a PSMemory address space, and reports
 * each register or memory step to PgxpCpu whenever Pgxp.CpuTracking is set.
 * ShouldIPerformCutOffBlock builds a threshold from its A1 argument and a global word, and
 * advances a shared 16-bit value at 0x80140000-7212. It compares a 0..999 value taken from that
 * update against the threshold, then checks a distance window and an AIWorld_SplineDistance
 * product, and leaves 0 or 1 in V0. Blockade_AddRoadFlare and Blockade_AddObject first run any
 * delegate installed in __HookSlots and otherwise call their matching _Orig methods.
 * Blockade_AddRoadFlare's _Orig body appends a 16-byte record to a counted table reached through a
 * global pointer.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes three arguments: A0 points to a word read as an object pointer and is kept in S1,
        /// A1 is a signed amount, and A2 is an object pointer kept in S0. The answer is left in V0
        /// as 0 or 1. S0, S1 and RA are saved in a 32-byte stack frame and restored on every exit
        /// path. V0 is 1 only when three tests pass: the 0..999 value is below the scaled
        /// threshold, the difference of the two objects' words at offset 1396 lies in a window, and
        /// the spline product lies in a second window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShouldIPerformCutOffBlock__15AIHigh_BasicCopiP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // The memory interface is cast to PSMemory for its ReadU32 and WriteU32 calls, so any
            // other IMemory implementation throws InvalidCastException here.
            PSMemory _m = (PSMemory)m;
            // Prologue
            uint __old_sp__0 = c.SP;
            c.SP = c.SP - 32;
            // Each PgxpCpu call repeats the step just performed, giving register numbers (29 for
            // SP, 17 for S1 and so on) and the old and new values. These calls run only while
            // Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __old_sp__0); }
            {
                uint _addr_0 = c.SP + 20;
                _m.WriteU32(_addr_0, c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, _addr_0, c.S1); }
            }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            {
                uint _addr_0 = c.SP + 16;
                _m.WriteU32(_addr_0, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, _addr_0, c.S0); }
            }
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
            // Adding 31 to a negative A1 before the arithmetic shift right by 5 makes the shift a
            // division by 32 that rounds toward zero. For example, A1 = -40 gives -9 >> 5 = -1,
            // where a plain shift would give -2. RA is stored in both branches, so the frame slot
            // is filled either way.
            if ((int)c.A1 >= 0)
            {
                {
                    uint _addr_0 = c.SP + 24;
                    _m.WriteU32(_addr_0, c.RA);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, _addr_0, c.RA); }
                }
            }
            else
            {
                {
                    uint _addr_0 = c.SP + 24;
                    _m.WriteU32(_addr_0, c.RA);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, _addr_0, c.RA); }
                }
                {
                    uint _old = c.A1;
                    c.A1 = c.A1 + 31;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)31, c.A1, _old); }
                }
            }
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = _m.ReadU32(c.V0 - 10172);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 10172u, c.V0); }
            c.V1 = (uint)((int)c.A1 >> 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 5, 5, c.V1, c.A1); }
            {
                /* mult */
                long _prod = (long)(int)c.V1 * (long)(int)c.V0;
                // V1 takes only the low 32 bits of (A1/32) times the global word at
                // 0x80140000-10172. HI is not read again in this method.
                c.LO = (uint)_prod;
                c.HI = (uint)(_prod >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); }
            }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            // These shifts and adds multiply the product by 1000 without a multiply: x<<5 minus x
            // is 31x, <<2 gives 124x, adding x gives 125x, and the final <<3 into A0 gives 1000x.
            c.V0 = c.V1 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 5, c.V0, c.V1); }
            {
                uint _old = c.V0;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _old, c.V1); }
            }
            {
                uint _old = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _old); }
            }
            {
                uint _old = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _old, c.V1); }
            }
            c.A0 = c.V0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 3, c.A0, c.V0); }
            // This uses the same round-toward-zero step as for A1, now for the later signed shift
            // right by 16. Adding 65535 to a negative A0 makes that shift a division by 65536
            // truncated toward zero, so A0 ends as trunc(1000x/65536).
            if ((int)c.A0 >= 0)
            {
                c.V0 = 0;
                c.V0 = c.V0 | 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, 0u); }
            }
            else
            {
                c.V0 = 0;
                c.V0 = c.V0 | 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, 0u); }
                {
                    uint _old = c.A0;
                    c.A0 = c.A0 + c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, _old, c.V0); }
                }
            }
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // The word at 0x80140000-7212 is multiplied by the word at -7204. The whole low 32
            // bits of the product are stored at -7208, and only its low 16 bits go back to -7212.
            // Every call therefore advances this shared value, including calls that later return
            // 0.
            c.V1 = _m.ReadU32(c.V1 - 7212);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 7212u, c.V1); }
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = _m.ReadU32(c.V0 - 7204);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 7204u, c.V0); }
            {
                /* mult */
                long _prod = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)_prod;
                c.HI = (uint)(_prod >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); }
            }
            {
                uint _old = c.A0;
                c.A0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, _old); }
            }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            c.V0 = c.V1 & 65535;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, c.V1); }
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            _m.WriteU32(c.At - 7208, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At - 7208u, c.V1); }
            {
                uint _old = c.V1;
                // V1 takes bits 8 to 23 of that product, which gives a value in 0..65535.
                c.V1 = c.V1 >> 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 8, c.V1, _old); }
            }
            {
                uint _old = c.V1;
                c.V1 = c.V1 & 65535;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, _old); }
            }
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            _m.WriteU32(c.At - 7212, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 7212u, c.V0); }
            // The same 31, 124, 125, 1000 sequence scales this 16-bit value by 1000. The unsigned
            // shift right by 16 then maps it into 0..999: 65535 gives 65535000 >> 16 = 999, and
            // 32768 gives 500. The product stays below 2^32, so no bits are lost.
            c.V0 = c.V1 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 5, c.V0, c.V1); }
            {
                uint _old = c.V0;
                c.V0 = c.V0 - c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _old, c.V1); }
            }
            {
                uint _old = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _old); }
            }
            {
                uint _old = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _old, c.V1); }
            }
            {
                uint _old = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, _old); }
            }
            {
                uint _old = c.V0;
                c.V0 = c.V0 >> 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 16, c.V0, _old); }
            }
            {
                uint _old = c.V0;
                // V0 becomes 1 when the 0..999 value is below the threshold in A0. If A0 is 0 or
                // negative this never holds, and the method returns 0.
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, _old, c.A0); }
            }
            if (c.V0 == 0)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            else
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                // A0 is loaded with the pointer stored at the first argument and stays in A0 as
                // the first argument of AIWorld_SplineDistance. The signed difference between the
                // words at offset 1396 of that object and of the A2 object is made absolute in A1
                // by negating a negative result.
                c.A0 = _m.ReadU32(c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
                c.V1 = _m.ReadU32(c.S0 + 1396);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 1396u, c.V1); }
                c.V0 = _m.ReadU32(c.A0 + 1396);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 1396u, c.V0); }
                {
                    uint _old = c.V0;
                    c.V0 = c.V0 - c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, _old, c.V1); }
                }
                if ((int)c.V0 >= 0)
                {
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                }
                else
                {
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                    c.A1 = 0u - c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 0, 5, c.A1, 0u, c.V0); }
                }
                // The lower bound is the A2 object's word at offset 308 plus 0x10000. If the
                // absolute difference is not above this bound, V0 stays 0.
                c.V0 = _m.ReadU32(c.S0 + 308);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 308u, c.V0); }
                c.V1 = 0x10000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                {
                    uint _old = c.V0;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _old, c.V1); }
                }
                {
                    uint _old = c.V0;
                    c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, _old, c.A1); }
                }
                if (c.V0 == 0)
                {
                    c.V0 = 0x30000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                }
                else
                {
                    // The upper bound is 0x3FFFF (262143), and a difference above it also gives 0.
                    // Only lower bound < difference <= 262143 reaches the spline test. For
                    // example, with 0 at offset 308, 65536 fails, 65537 and 262143 pass, and
                    // 262144 fails.
                    c.V0 = 0x30000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    {
                        uint _old = c.V0;
                        c.V0 = c.V0 | 65535;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, _old); }
                    }
                    {
                        uint _old = c.V0;
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, _old, c.A1); }
                    }
                    // outOfRange keeps the compare result, because V0 is cleared to the default
                    // result 0 before the branch.
                    bool outOfRange = c.V0 != 0;
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    if (!outOfRange)
                    {
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                        // RA holds the return address passed to the callee. AIWorld_SplineDistance
                        // receives the object pointer in A0 and the A2 object in A1, and its
                        // result is read from V0.
                        c.RA = 0x8005cba8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
                        // The object pointer is read again through S1 to fetch its word at offset
                        // 1364, which multiplies the spline result. Only the low 32 bits of that
                        // product are compared.
                        c.V1 = _m.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1, c.V1); }
                        c.V1 = _m.ReadU32(c.V1 + 1364);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 1364u, c.V1); }
                        {
                            /* mult */
                            long _prod = (long)(int)c.V0 * (long)(int)c.V1;
                            c.LO = (uint)_prod;
                            c.HI = (uint)(_prod >> 32);
                            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true); }
                        }
                        // The lower bound for the product is twice the A2 object's word at offset
                        // 316, plus 0x20000 (131072). A product that is not above this bound
                        // returns 0.
                        c.V0 = _m.ReadU32(c.S0 + 316);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 316u, c.V0); }
                        c.V1 = 131072;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        {
                            /* sll */
                            uint _sll_tmp = c.V0;
                            c.V0 = _sll_tmp << (int)(1 & 31);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, _sll_tmp); }
                        }
                        {
                            uint _old = c.V0;
                            c.V0 = c.V0 + c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _old, c.V1); }
                        }
                        c.A0 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
                        {
                            uint _old = c.V0;
                            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, _old, c.A0); }
                        }
                        if (c.V0 == 0)
                        {
                            c.V1 = 720896;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            c.V0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                        }
                        else
                        {
                            // The upper bound is 0xBFFFF (786431). V0 is set to 1 and cleared
                            // again when the product exceeds this bound, so the method returns 1
                            // only for lower bound < product <= 786431. For example, with 0 at
                            // offset 316, a product of 131073 returns 1 and 786432 returns 0.
                            c.V1 = 720896;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            {
                                uint _old = c.V1;
                                c.V1 = c.V1 | 65535;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, _old); }
                            }
                            {
                                uint _old = c.V1;
                                c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 4, c.V1, _old, c.A0); }
                            }
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (c.V1 != 0)
                            {
                                c.V0 = 0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                            }
                        }
                    }
                }
            }
            // RA, S1 and S0 are restored from the frame and the 32 bytes are popped. V0 already
            // holds the result on every path.
            c.RA = _m.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
            c.S1 = _m.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = _m.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            uint __sp_restore_0 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, __sp_restore_0); }
            return;
        }
        /// <summary>
        /// Dispatches through hook slot 103. A delegate installed there runs instead of the _Orig
        /// method and receives the same context and memory. When the slot is empty,
        /// Blockade_AddRoadFlare__FP8coorddef_Orig runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(103)]
        public static void Blockade_AddRoadFlare__FP8coorddef(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? hook = __HookSlots[103];
            if (hook != null) { hook(c, m); return; }
            nfs4_nfs4.Blockade_AddRoadFlare__FP8coorddef_Orig(c, m);
        }
        /// <summary>
        /// A0 points to three words, which are copied into a new table record. The table pointer is
        /// read from 0x80140000-6740; its first word is a record count, and 16-byte records start 4
        /// bytes after it. The record at index count gets the three words at offsets 0, 4 and 8,
        /// the halfword 22 at offset 12 and 0 at offset 14, and then the count is incremented. For
        /// example, a count of 3 places the record at table+4+48 = table+52 and leaves the count at
        /// 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Blockade_AddRoadFlare__FP8coorddef_Orig(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.A2 = 0x80140000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            c.A2 = _m.ReadU32(c.A2 - 6740);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 - 6740u, c.A2); }
            c.A1 = _m.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A0, c.A1); }
            c.V1 = _m.ReadU32(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2, c.V1); }
            c.V0 = c.A2 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short)4, c.V0, c.A2); }
            {
                uint _old = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, _old); }
            }
            {
                uint _old = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _old, c.V1); }
            }
            {
                uint _addr_0 = c.V0;
                _m.WriteU32(_addr_0, c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, _addr_0, c.A1); }
            }
            c.V1 = _m.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 4u, c.V1); }
            {
                uint _addr_0 = c.V0 + 4;
                _m.WriteU32(_addr_0, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, _addr_0, c.V1); }
            }
            // A0 is overwritten here by the third word it points to, so both earlier reads through
            // A0 must happen first.
            c.A0 = _m.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 8u, c.A0); }
            c.V1 = 22;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            {
                uint _addr_0 = c.V0 + 12;
                _m.WriteU16(_addr_0, (ushort)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, _addr_0, c.V1); }
            }
            {
                uint _addr_0 = c.V0 + 14;
                _m.WriteU16(_addr_0, (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, _addr_0, 0u); }
            }
            {
                uint _addr_0 = c.V0 + 8;
                _m.WriteU32(_addr_0, c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, _addr_0, c.A0); }
            }
            // The count is read again from memory, because V1 was shifted and then overwritten.
            c.V0 = _m.ReadU32(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
            {
                uint _old = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, _old); }
            }
            {
                uint _addr_0 = c.A2;
                _m.WriteU32(_addr_0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, _addr_0, c.V0); }
            }
            return;
        }
        /// <summary>
        /// Uses the same dispatch as Blockade_AddRoadFlare, with hook slot 104 and a fall-back to
        /// Blockade_AddObject__FiP8coorddefi_Orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(104)]
        public static void Blockade_AddObject__FiP8coorddefi(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? hook = __HookSlots[104];
            if (hook != null) { hook(c, m); return; }
            nfs4_nfs4.Blockade_AddObject__FiP8coorddefi_Orig(c, m);
        }
    }
}
