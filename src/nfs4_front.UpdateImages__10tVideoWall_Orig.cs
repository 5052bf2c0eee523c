/*
 * Translated MIPS routines that work on a video wall object whose address arrives in A0. They pass
 * values through the shared CpuContext registers and the emulated PSMemory, not through C#
 * parameters. The setters store register or stack arguments into halfword and word fields of that
 * object, and UpdateImages reads several of those fields back: +24/+26 as position deltas, +30 and
 * +34 as a gate on flag bits, and +22 as a value copied into each element. UpdateImages walks an
 * array of 48-byte elements, calls InitTV on each, then stores 1 at +52. Each HookSlot wrapper
 * checks its slot first, so an installed delegate replaces the _Orig body entirely.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Runs a do-while loop over indices 0 up to the signed count at object +6 minus one. When that
    /// count is zero or negative no element is touched, but +52 is still set to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateImages__10tVideoWall_Orig(CpuContext c, IMemory m)
    {
        // The explicit cast needs the concrete PSMemory for its typed reads and writes; any other
        // IMemory implementation throws InvalidCastException here.
        var mem = (PSMemory)m;
        // Opens a 32-byte frame. S0, S1, S2 and RA are saved at offsets 16, 20, 24 and 28 because
        // this routine overwrites them and makes a call; they are restored in the epilogue.
        uint tmpSp = c.SP;
        c.SP -= 32;
        // The Pgxp lines run only when CpuTracking is on and report the operation just done, using
        // MIPS register numbers (29 is SP, 16 to 18 are S0 to S2, 31 is RA).
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, tmpSp);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the object pointer across the InitTV call, since A0 is reused as the call's
        // first argument.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // The element count is a signed halfword at +6, so values of 0x8000 and above read as
        // negative and skip the loop.
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
        if ((int)c.V0 <= 0)
        {
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        }
        else
        {
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            uint val1413 = c.S2;
            // The index lives in S2. Shifting it left and then arithmetic-right by 16 at the loop
            // top keeps only its low 16 bits, sign-extended as a short.
            c.V0 = c.S2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, val1413);
            while (true)
            {
                // Interrupts are polled once per element, before its body runs.
                Interrupts.Poll(c, m);
                uint val1414 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, val1414);
                uint val1415 = c.V0;
                // S1 becomes the byte offset of the element: index*2 plus index gives 3*index,
                // then the shift by 4 multiplies by 16. For index 2 that is 4+2=6, and 6<<4=96
                // bytes.
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, val1415);
                uint val1196 = c.V1;
                uint val1197 = c.V0;
                c.V1 = val1196 + val1197;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, val1196, val1197);
                uint val1416 = c.V1;
                c.S1 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 3, 4, c.S1, val1416);
                // These lines build the InitTV arguments: A0 is the element address (word at +0
                // plus S1), A1 is the word at +8, and A2 is the halfword at +4 plus the index,
                // sign-extended from 16 bits. For example, +4 holding 10 with index 2 gives A2=12.
                c.A2 = mem.ReadU16(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 4, c.A2);
                c.A0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                c.A1 = mem.ReadU32(c.S0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 8, c.A1);
                uint val1417 = c.A2;
                uint val1418 = c.S2;
                c.A2 = val1417 + val1418;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 18, c.A2, val1417, val1418);
                uint val1419 = c.A2;
                c.A2 = c.A2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, val1419);
                uint val1200 = c.A0;
                uint val1201 = c.S1;
                c.A0 = val1200 + val1201;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 17, c.A0, val1200, val1201);
                uint val1420 = c.A2;
                c.A2 = (uint)((int)c.A2 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, val1420);
                // RA is loaded with the return address the translated call site uses before the
                // callee runs.
                c.RA = 2147707540;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                InitTV__FR9tTVConfigP18tTexture_ShapeInfos(c, m);
                // A0 is rebuilt from +0 and S1 after the call. Only the saved registers S0, S1 and
                // S2 are relied on to survive InitTV.
                c.A0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                // Adds the object's halfword at +24 to the element's halfword at +20. The sum is
                // stored as 16 bits, so 65530 plus 10 stores 4.
                c.V1 = mem.ReadU16(c.S0 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 24, c.V1);
                uint val1424 = c.S1;
                uint val1425 = c.A0;
                c.A0 = val1424 + val1425;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, val1424, val1425);
                c.V0 = mem.ReadU16(c.A0 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 20, c.V0);
                uint val1426 = c.V0;
                uint val1427 = c.V1;
                c.V0 = val1426 + val1427;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, val1426, val1427);
                mem.WriteU16(c.A0 + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 20, c.V0);
                c.A0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                // Does the same for the second coordinate: the element's +22 is advanced by the
                // object's +26.
                c.V1 = mem.ReadU16(c.S0 + 26);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 26, c.V1);
                uint val1428 = c.S1;
                uint val1429 = c.A0;
                c.A0 = val1428 + val1429;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, val1428, val1429);
                c.V0 = mem.ReadU16(c.A0 + 22);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 22, c.V0);
                uint val1430 = c.V0;
                uint val1431 = c.V1;
                c.V0 = val1430 + val1431;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, val1430, val1431);
                mem.WriteU16(c.A0 + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 22, c.V0);
                // If the object's signed halfword at +22 is positive, bit 4 is set in the
                // element's flags at +8 and that value is copied into the element's +44.
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 22);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 22, c.V0);
                if ((int)c.V0 > 0)
                {
                    c.V1 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                    uint val1432 = c.S1;
                    uint val1433 = c.V1;
                    c.V1 = val1432 + val1433;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, val1432, val1433);
                    c.V0 = mem.ReadU16(c.V1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 8, c.V0);
                    uint val1434 = c.V0;
                    c.V0 = c.V0 | 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 4, c.V0, val1434);
                    mem.WriteU16(c.V1 + 8, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 8, c.V0);
                    c.V0 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                    c.V1 = mem.ReadU16(c.S0 + 22);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 22, c.V1);
                    uint val1437 = c.S1;
                    uint val1438 = c.V0;
                    c.V0 = val1437 + val1438;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, val1437, val1438);
                    mem.WriteU16(c.V0 + 44, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 44, c.V1);
                }
                // Bits 8 and 32 (the 40 mask) are ORed into the element's +8 unless both +34 and
                // +30 are nonzero. With +34 zero the inner block is skipped and skipFlags stays
                // false. With +34 nonzero and +30 zero, skipFlags is false too. Both paths leave
                // the next index S2+1 in V0.
                bool skipFlags = false;
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 34);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 34, c.V0);
                if (c.V0 != 0)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 30);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 30, c.V0);
                    skipFlags = c.V0 != 0;
                    uint val1439 = c.S2;
                    c.V0 = c.S2 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 1, c.V0, val1439);
                }
                if (!skipFlags)
                {
                    c.V1 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                    uint val1441 = c.S1;
                    uint val1442 = c.V1;
                    c.V1 = val1441 + val1442;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, val1441, val1442);
                    c.V0 = mem.ReadU16(c.V1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 8, c.V0);
                    uint val1443 = c.V0;
                    c.V0 = c.V0 | 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 40, c.V0, val1443);
                    mem.WriteU16(c.V1 + 8, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 8, c.V0);
                    uint val1444 = c.S2;
                    c.V0 = c.S2 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 1, c.V0, val1444);
                }
                // The next index is compared as a signed short against the count, which is re-read
                // from +6 on every pass. A count changed in memory during InitTV therefore changes
                // when the loop stops.
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                uint val1445 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, val1445);
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 6, c.V1);
                uint val1446 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, val1446);
                uint val1447 = c.V0;
                uint val1448 = c.V1;
                c.V0 = (uint)(((int)val1447 < (int)val1448) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, val1447, val1448);
                if (c.V0 == 0) break;
                // Pre-shifts the index so the loop top can sign-extend it again.
                uint val1449 = c.S2;
                c.V0 = c.S2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, val1449);
            }
            uint val1450 = c.S2;
            c.V0 = c.S2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, val1450);
        }
        // Reached after the loop and on the empty path alike. The word 1 is written at +52, and V0
        // is left holding 1.
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.S0 + 52, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 52, c.V0);
        // Restores RA, S2, S1 and S0 from the frame and then releases its 32 bytes, leaving SP as
        // it was on entry.
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint val1455 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, val1455);
    }

    // ── tVideoWall::SetAvailableText(short, short, short) ──

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(591)]
    public static void SetAvailableText__10tVideoWallsss(CpuContext c, IMemory m)
    {
        // The slot is read once per call. A non-null delegate runs instead of the _Orig body,
        // which is then not called at all; otherwise the body runs with the same context.
        Action<CpuContext, IMemory>? __h = __HookSlots[591];
        if (__h is not null) { __h(c, m); return; }
        SetAvailableText__10tVideoWallsss_Orig(c, m);
    }

    /// <summary>
    /// A leaf routine with no stack frame. It stores A1, A2 and A3 as halfwords at +28, +36 and
    /// +38, keeping only their low 16 bits. It zeroes +32 and sets +30 to 1, and +30 is one of the
    /// two fields UpdateImages tests before setting flag bits 40. V0 is left at 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetAvailableText__10tVideoWallsss_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.A0 + 28, (ushort)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 28, c.A1);
        mem.WriteU16(c.A0 + 36, (ushort)c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 36, c.A2);
        mem.WriteU16(c.A0 + 38, (ushort)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A0 + 38, c.A3);
        mem.WriteU16(c.A0 + 32, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 32, 0);
        mem.WriteU16(c.A0 + 30, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 30, c.V0);
    }

    // ── tVideoWall::SetAvailableIcon(short, short, short, short, tTexture_ShapeInfo*) ──

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(592)]
    public static void SetAvailableIcon__10tVideoWallssssP18tTexture_ShapeInfo(CpuContext c, IMemory m)
    {
        // Same dispatch as the other wrappers, using hook slot 592.
        Action<CpuContext, IMemory>? __h = __HookSlots[592];
        if (__h is not null) { __h(c, m); return; }
        SetAvailableIcon__10tVideoWallssssP18tTexture_ShapeInfo_Orig(c, m);
    }

    /// <summary>
    /// Only four arguments fit in A0 to A3, so the last two are read from the caller's frame at
    /// SP+16 and SP+20. The 32-bit value from SP+20 goes to +40, and the value from SP+16 is
    /// truncated to a halfword at +50, after A1 to A3 land at +44, +46 and +48.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetAvailableIcon__10tVideoWallssssP18tTexture_ShapeInfo_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16, c.V1);
        c.V0 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0);
        mem.WriteU16(c.A0 + 44, (ushort)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 44, c.A1);
        mem.WriteU16(c.A0 + 46, (ushort)c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 46, c.A2);
        mem.WriteU16(c.A0 + 48, (ushort)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A0 + 48, c.A3);
        mem.WriteU32(c.A0 + 40, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 40, c.V0);
        mem.WriteU16(c.A0 + 50, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 50, c.V1);
    }

    // ── tVideoWall::func_80036BC0(short, short) ──
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(593)]
    public static void func_80036BC0(CpuContext c, IMemory m)
    {
        // Dispatches through hook slot 593, falling back to the _Orig body when no delegate is
        // installed.
        Action<CpuContext, IMemory>? __h = __HookSlots[593];
        if (__h is not null) { __h(c, m); return; }
        func_80036BC0_Orig(c, m);
    }

    /// <summary>
    /// Stores A1 and A2 at +24 and +26, the deltas UpdateImages adds to every element's +20 and +22
    /// on each pass. For example, A1=3 turns an element's 100 into 103.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036BC0_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU16(c.A0 + 24, (ushort)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 24, c.A1);
        mem.WriteU16(c.A0 + 26, (ushort)c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 26, c.A2);
    }

    // ── tVideoWall::func_80036BCC(short) ──
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(594)]
    public static void func_80036BCC(CpuContext c, IMemory m)
    {
        // Dispatches through hook slot 594, falling back to the _Orig body when no delegate is
        // installed.
        Action<CpuContext, IMemory>? __h = __HookSlots[594];
        if (__h is not null) { __h(c, m); return; }
        func_80036BCC_Orig(c, m);
    }

    /// <summary>
    /// Sets the halfword at +30, which together with +34 decides whether UpdateImages ORs 40 into
    /// each element's flags.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036BCC_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU16(c.A0 + 30, (ushort)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 30, c.A1);
    }

    // ── tVideoWall::func_80036BD4(short) ──
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(595)]
    public static void func_80036BD4(CpuContext c, IMemory m)
    {
        // Dispatches through hook slot 595, falling back to the _Orig body when no delegate is
        // installed.
        Action<CpuContext, IMemory>? __h = __HookSlots[595];
        if (__h is not null) { __h(c, m); return; }
        func_80036BD4_Orig(c, m);
    }

    /// <summary>
    /// Sets the halfword at +34; when this is zero, UpdateImages sets the 40 flag bits regardless
    /// of +30.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036BD4_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU16(c.A0 + 34, (ushort)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 34, c.A1);
    }

    // ── tVideoWall::UpdateTransition() ──
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(596)]
    public static void UpdateTransition__10tVideoWall(CpuContext c, IMemory m)
    {
        // Dispatches through hook slot 596, falling back to UpdateTransition__10tVideoWall_Orig
        // when no delegate is installed.
        Action<CpuContext, IMemory>? __h = __HookSlots[596];
        if (__h is not null) { __h(c, m); return; }
        UpdateTransition__10tVideoWall_Orig(c, m);
    }
}
