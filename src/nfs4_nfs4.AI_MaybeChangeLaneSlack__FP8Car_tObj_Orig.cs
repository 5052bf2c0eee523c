/*
 * Updates a car's lane-slack state and sets up an AI delay-car record, reading and writing
 * emulated memory through a CPU register context. AI_MaybeChangeLaneSlack__FP8Car_tObj_Orig takes
 * the car pointer in A0. It folds two car fields into a wrapped position and checks that position
 * against flag bits. If the checks pass, it advances a pseudo-random state kept in words just
 * below 0x80020000 and, on one roll outcome, calls AI_ChooseNewLaneSlack__FP8Car_tObj, which
 * advances the same state and copies one of four words into the car. Each HookSlot entry runs a
 * registered hook from __HookSlots when one is present, otherwise its _Orig method. Each register
 * step is also mirrored into PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // Function: AI_MaybeChangeLaneSlack__FP8Car_tObj
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AI_MaybeChangeLaneSlack__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        // Opens a 24-byte frame. Only sp+16 is used, to keep RA, because the call to
        // AI_ChooseNewLaneSlack__FP8Car_tObj below overwrites c.RA before the epilogue restores
        // it.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, oldSp); }
        /* a1 = a0 */
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }

        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
        /* v0 = *(int*)(a1 + 0x254) */
        c.V0 = mem.ReadU32(c.A1 + 596u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 596, c.V0); }
        uint laneInfo = c.V0;
        /* v1 = v0 << 1 */
        c.V1 = c.V0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, laneInfo); }
        if ((int)c.V1 >= 0)
        {
            /* v0 = *(short*)(a1 + 8) */
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 8, c.V0); }
            /* a0 = 0x80020000 */
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            /* a0 = *(int*)(a0 - 0x2544) */
            c.A0 = mem.ReadU32(c.A0 - 9540u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 9540, c.A0); }
            uint addLhs = c.V0;
            uint addRhs = c.V1;
            /* v1 = v0 + v1 */
            c.V1 = addLhs + addRhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 3, c.V1, addLhs, addRhs); }
            uint sltLhs = c.V1;
            uint sltRhs = c.A0;
            /* v0 = (int)v1 < (int)a0 */
            c.V0 = ((int)sltLhs < (int)sltRhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, sltLhs, sltRhs); }
            // Only one subtraction is done, so the result falls below the limit only if the sum
            // was under twice the limit. For example, limit 100, halfword 90 and field word 20
            // give 90 + 40 = 130, which becomes 30.
            if (c.V0 == 0u)
            {
                /* v1 = v1 - a0 */
                uint subLhs = c.V1;
                uint subRhs = c.A0;
                c.V1 = subLhs - subRhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, c.V1, subLhs, subRhs); }
            }
        }
        else
        {
            /* v0 = *(short*)(a1 + 8) */
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 8, c.V0); }
            uint wrapLhs = c.V0;
            uint wrapRhs = c.V1;
            /* v1 = v0 + v1 */
            c.V1 = wrapLhs + wrapRhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 3, c.V1, wrapLhs, wrapRhs); }
            // With bit 30 set, the doubled value is negative. A negative sum gets the limit added
            // once; for example, -10 with limit 100 becomes 90.
            if ((int)c.V1 < 0)
            {
                /* v0 = 0x80020000 */
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                /* v0 = *(int*)(v0 - 0x2544) */
                c.V0 = mem.ReadU32(c.V0 - 9540u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9540, c.V0); }
                uint fixLhs = c.V1;
                uint fixRhs = c.V0;
                /* v1 = v1 + v0 */
                c.V1 = fixLhs + fixRhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, fixLhs, fixRhs); }
            }
        }
        /* a0 = *(int*)(a1 + 0x260) */
        c.A0 = mem.ReadU32(c.A1 + 608u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 608, c.A0); }
        uint sectionFlags = c.A0;
        /* v0 = a0 & 4 */
        c.V0 = sectionFlags & 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 4, c.V0, sectionFlags); }
        // When flag 4 is set, the routine only computes A0 & 8 and then goes to the epilogue. No
        // roll is made and no lane is chosen.
        if (c.V0 != 0u)
        {
            uint flagsA = c.A0;
            /* v0 = a0 & 8 */
            c.V0 = flagsA & 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 8, c.V0, flagsA); }
        }
        else
        {
            uint flagsB = c.A0;
            /* v0 = a0 & 8 */
            c.V0 = flagsB & 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 8, c.V0, flagsB); }
            // aligned starts true, so a clear flag 8 lets the position pass without a divisibility
            // test.
            bool aligned = true;
            if (c.V0 == 0u)
            {
                // Flag 8 is clear here. The shifted value is computed but never used, and aligned
                // stays true.
                uint shiftSrc = c.V1;
                /* v0 = v1 >> 4 */
                c.V0 = (uint)((int)shiftSrc >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 4, c.V0, shiftSrc); }
            }
            else
            {
                uint shiftSrc = c.V1;
                /* v0 = v1 >> 4 */
                c.V0 = (uint)((int)shiftSrc >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 4, c.V0, shiftSrc); }
                uint shifted = c.V0;
                /* v0 = v0 << 4 */
                c.V0 = shifted << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, shifted); }
                // Flag 8 is set. Shifting right and then left by 4 clears the low four bits, so
                // the test passes only for a multiple of 16. For example, 48 passes and 50 fails.
                aligned = c.V0 == c.V1;
            }
            if (aligned)
            {
                uint flagsC = c.A0;
                /* v0 = a0 & 0x10 */
                c.V0 = flagsC & 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 16, c.V0, flagsC); }
                // Flag 16 adds a second test: when clear, the position passes; when set, the same
                // shift trick below requires the position to be even.
                if (c.V0 == 0u)
                {
                    /* v0 = v1 >> 1 */
                    uint halfSrc = c.V1;
                    c.V0 = (uint)((int)halfSrc >> 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 1, c.V0, halfSrc); }
                }
                else
                {
                    uint halfSrc = c.V1;
                    /* v0 = v1 >> 1 */
                    c.V0 = (uint)((int)halfSrc >> 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 1, c.V0, halfSrc); }
                    uint halved = c.V0;
                    /* v0 = v0 << 1 */
                    c.V0 = halved << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, halved); }
                    aligned = c.V0 == c.V1;
                }
                if (aligned)
                {
                    /* v1 = 0x80020000 */
                    c.V1 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    /* v1 = *(int*)(v1 - 0x1c2c) */
                    c.V1 = mem.ReadU32(c.V1 - 7212u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 7212, c.V1); }
                    /* v0 = 0x80020000 */
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    /* v0 = *(int*)(v0 - 0x1c24) */
                    c.V0 = mem.ReadU32(c.V0 - 7204u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 7204, c.V0); }
                    uint multLhs = c.V1;
                    uint multRhs = c.V0;
                    /* lo/hi = v1 * v0 */
                    long product = (long)(int)multLhs * (int)multRhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, multLhs, multRhs, true); }
                    /* a0 = *(int*)(a1 + 0x4f0) */
                    c.A0 = mem.ReadU32(c.A1 + 1264u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 1264, c.A0); }
                    /* a0 = *(int*)(a0 + 0x1c) */
                    c.A0 = mem.ReadU32(c.A0 + 28u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 28, c.A0); }
                    /* v1 = lo */
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }

                    uint seed = c.V1;
                    /* v0 = v1 >> 8 */
                    c.V0 = seed >> 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 8, c.V0, seed); }
                    uint seedBits = c.V0;
                    /* v0 = v0 & 0xffff */
                    c.V0 = seedBits & 65535u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, seedBits); }
                    uint scaleLhs = c.A0;
                    uint scaleRhs = c.V0;
                    /* lo/hi = a0 * v0 */
                    long scaled = (long)(int)scaleLhs * (int)scaleRhs;
                    c.LO = (uint)scaled;
                    c.HI = (uint)(scaled >> 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, c.HI, c.LO, scaleLhs, scaleRhs, true); }
                    /* at = 0x80020000 */
                    c.At = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    /* *(int*)(at - 0x1c28) = v1 */
                    mem.WriteU32(c.At - 7208u, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At - 7208, c.V1); }
                    uint seedFull = c.V1;
                    /* v1 = v1 & 0xffff */
                    c.V1 = seedFull & 65535u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 65535, c.V1, seedFull); }
                    /* at = 0x80020000 */
                    c.At = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }

                    /* *(int*)(at - 0x1c2c) = v1 */
                    mem.WriteU32(c.At - 7212u, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.At - 7212, c.V1); }
                    /* v0 = lo */
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                    uint pick = c.V0;
                    /* v1 = v0 >> 16 */
                    c.V1 = pick >> 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 16, c.V1, pick); }
                    /* v0 = 1 */
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0)
                    {
                        /* a0 = a1 */
                        c.A0 = c.A1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, c.A0); }

                        /* ra = return address */
                        c.RA = 2147856828u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

                        // A0 is the car pointer here. The callee uses the state just stored, so it
                        // sees the advanced 16-bit seed.
                        AI_ChooseNewLaneSlack__FP8Car_tObj(c, m);
                    }
                }
            }
        }
        /* ra = *(int*)(sp + 0x10) */
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
        uint restoreSp = c.SP;
        /* sp = sp + 0x18 */
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, restoreSp); }
    }
    
    
    // Function: AI_ChooseNewLaneSlack__FP8Car_tObj
    //   Callers: AI_MaybeChangeLaneSlack__FP8Car_tObj
    [RecompOne.Runtime.Modding.HookSlot(73)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AI_ChooseNewLaneSlack__FP8Car_tObj(CpuContext c, IMemory m)
    {
        // A hook in slot 73 fully replaces the body: it gets the same context and memory, and
        // AI_ChooseNewLaneSlack__FP8Car_tObj_Orig is skipped.
        var hook = __HookSlots[73];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        // With no hook, the body runs directly. A0 must hold the car pointer.
        AI_ChooseNewLaneSlack__FP8Car_tObj_Orig(c, m);
    }

    /// <summary>
    /// Leaf routine with no stack frame. It leaves RA and SP untouched and changes A1, V0, V1, At,
    /// the shared state words and car+0x56c.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AI_ChooseNewLaneSlack__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        /* a1 = 0x80020000 */
        c.A1 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        /* a1 = *(int*)(a1 - 0x1c2c) */
        c.A1 = mem.ReadU32(c.A1 - 7212u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 - 7212, c.A1); }
        /* v0 = 0x80020000 */
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        /* v0 = *(int*)(v0 - 0x1c24) */
        c.V0 = mem.ReadU32(c.V0 - 7204u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 7204, c.V0); }
        uint multLhs = c.A1;
        uint multRhs = c.V0;
        /* lo/hi = a1 * v0 */
        long product = (long)(int)multLhs * (int)multRhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 2, c.HI, c.LO, multLhs, multRhs, true); }
        /* v1 = *(int*)(a0 + 0x4f0) */
        c.V1 = mem.ReadU32(c.A0 + 1264u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 1264, c.V1); }
        /* a1 = lo */
        c.A1 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
        uint seed = c.A1;
        /* v0 = a1 >> 6 */
        c.V0 = seed >> 6;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 5, 6, c.V0, seed); }
        uint seedBits = c.V0;
        /* v0 = v0 & 0xc */
        c.V0 = seedBits & 12u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 12, c.V0, seedBits); }
        uint tableBase = c.V1;
        uint tableOffset = c.V0;
        /* v1 = v1 + v0 */
        c.V1 = tableBase + tableOffset;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, tableBase, tableOffset); }
        /* v0 = *(int*)(v1 + 0xc) */
        c.V0 = mem.ReadU32(c.V1 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 12, c.V0); }
        /* at = 0x80020000 */
        c.At = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        /* *(int*)(at - 0x1c28) = a1 */
        mem.WriteU32(c.At - 7208u, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.At - 7208, c.A1); }
        uint seedFull = c.A1;
        /* a1 = a1 & 0xffff */
        c.A1 = seedFull & 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, 65535, c.A1, seedFull); }
        /* at = 0x80020000 */
        c.At = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        /* *(int*)(at - 0x1c2c) = a1 */
        mem.WriteU32(c.At - 7212u, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.At - 7212, c.A1); }
        /* *(int*)(a0 + 0x56c) = v0 */
        mem.WriteU32(c.A0 + 1388u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 1388, c.V0); }
        return;
    }
    
    
    // Function: AIDelayCar__10AIDelayCarP8Car_tObjT1i
    [RecompOne.Runtime.Modding.HookSlot(74)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void __10AIDelayCarP8Car_tObjT1i(CpuContext c, IMemory m)
    {
        // A hook in slot 74 replaces the whole constructor body, including the call to
        // SetNewTargetCar__10AIDelayCarP8Car_tObj and setting V0.
        var hook = __HookSlots[74];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        __10AIDelayCarP8Car_tObjT1i_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void __10AIDelayCarP8Car_tObjT1i_Orig(CpuContext c, IMemory m)
    {
        // A0 is the object being filled and A1 to A3 are arguments. A1 is written at +4, A3 at +0,
        // then SetNewTargetCar__10AIDelayCarP8Car_tObj is called with (object, A2), and V0 returns
        // the object.
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, oldSp); }
        /* *(int*)(sp + 0x10) = s0 */
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        /* s0 = a0 */
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        /* *(int*)(sp + 0x14) = ra */
        mem.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
        /* *(int*)(s0 + 4) = a1 */
        mem.WriteU32(c.S0 + 4u, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 4, c.A1); }
        /* a1 = a2 */
        c.A1 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 6, c.A1); }
        /* *(int*)s0 = a3 */
        mem.WriteU32(c.S0, c.A3);
        // The writes at +4 and +0 happen before the call, so
        // SetNewTargetCar__10AIDelayCarP8Car_tObj sees both fields already set.
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.S0, c.A3); }

        /* ra = return address */
        c.RA = 2147856952u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

        SetNewTargetCar__10AIDelayCarP8Car_tObj(c, m);
        /* v0 = s0 */
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
        /* ra = *(int*)(sp + 0x14) */
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
        /* s0 = *(int*)(sp + 0x10) */
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        uint restoreSp = c.SP;
        /* sp = sp + 0x18 */
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, restoreSp); }
        return;
    }
    
    
    // Function: SetNewTargetCar__10AIDelayCarP8Car_tObj
    //   Callers: AIDelayCar__10AIDelayCarP8Car_tObjT1i
    [RecompOne.Runtime.Modding.HookSlot(75)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetNewTargetCar__10AIDelayCarP8Car_tObj(CpuContext c, IMemory m)
    {
        // A hook in slot 75 runs instead of SetNewTargetCar__10AIDelayCarP8Car_tObj_Orig and
        // receives the registers exactly as the constructor set them.
        var hook = __HookSlots[75];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        // With no hook, control goes to the _Orig body with A0 as the object and A1 as the target
        // car argument.
        SetNewTargetCar__10AIDelayCarP8Car_tObj_Orig(c, m);
    }
}
