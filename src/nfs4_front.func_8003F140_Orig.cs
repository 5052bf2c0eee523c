/*
 * Runs several front-end screen routines against a guest CPU context and guest memory: every
 * register lives in c and every load or store goes through PSMemory. Each _Orig body builds a
 * 24-byte stack frame that saves S0 and RA, keeps its working pointer in S0 across nested calls,
 * and reloads both before releasing the frame. The un-suffixed entry points first check
 * __HookSlots and run a registered hook in place of the body, otherwise they call the matching
 * _Orig method. When Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu
 * right after it happens.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;


public static partial class nfs4_front
{
    /// <summary>
    /// Recompiled function at <c>0x8003F140</c>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003F140_Orig(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory instance; any other IMemory throws
        // InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        // Frame layout: S0 is saved at SP+16 and RA at SP+20, and the epilogue must reload from
        // the same slots before adding 24 back.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, oldSp);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // S0 holds the screen object from A0 so it survives the nested call; A0 itself still
        // carries the object into Initialize__16tScreenCarSelect.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA is loaded with the fixed return value the guest call sequence expects, while the
        // caller's RA stays in the SP+20 slot for the epilogue.
        c.RA = 2147742036;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Initialize__16tScreenCarSelect(c, m);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Loads a pointer from a global word 6568 bytes past the constant base, and the byte at
        // offset 556 of what it points to selects the branch below.
        c.V0 = mem.ReadU32(c.V0 + 6568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6568, c.V0);
        c.V1 = mem.ReadU8(c.V0 + 556);
        // A byte load is recorded in the tracker only as an invalidation of the destination
        // register, not as a tracked value.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Any byte other than 1 takes this path: for example 0 or 2 calls SetAvailableText, while
        // exactly 1 takes the else path and writes the three halfwords.
        if (c.V1 != c.V0)
        {
            uint s0Base = c.S0;
            // Arguments are A0 = object+772 and the three constants 249, 270 and 45 in A1 to A3.
            c.A0 = c.S0 + 772;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)772), c.A0, s0Base);
            c.A1 = 249;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 270;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 45;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2147742100;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetAvailableText__10tVideoWallsss(c, m);
        }
        else
        {
            uint s0Base = c.S0;
            c.A0 = c.S0 + 772;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)772), c.A0, s0Base);
            // The (ushort) cast keeps the low 16 bits, so each of the three halfwords at 286, 288
            // and 290 becomes 0xFFFF.
            c.V0 = 4294967295U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 286, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 286, c.V0);
            mem.WriteU16(c.S0 + 288, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 288, c.V0);
            mem.WriteU16(c.S0 + 290, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 290, c.V0);
        }
        // Runs after either branch: the halfword at 284 and the four consecutive halfwords from
        // 884 to 890 are cleared.
        mem.WriteU16(c.S0 + 284, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 284, 0);
        mem.WriteU16(c.S0 + 890, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 890, 0);
        mem.WriteU16(c.S0 + 888, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 888, 0);
        mem.WriteU16(c.S0 + 886, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 886, 0);
        mem.WriteU16(c.S0 + 884, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 884, 0);
        // RA and S0 are reloaded before the last global store, which addresses memory only through
        // V0 and does not depend on S0.
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Clears the global word 6556 bytes past the same constant base used for the pointer at
        // 6568.
        mem.WriteU32(c.V0 + 6556, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 6556, 0);
        uint frameSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
    }

    /// <summary>
    /// Recompiled function for <c>Cleanup__25tScreenCarSelectTwoPlayer</c>.
    /// Hook slot: 681
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(681)]
    public static void Cleanup__25tScreenCarSelectTwoPlayer(CpuContext c, IMemory m)
    {
        // A registered hook fully replaces the body and receives the same context and memory; the
        // _Orig body is not run in that case.
        var hook = __HookSlots[681];
        if (hook != null) { hook(c, m); return; }
        Cleanup__25tScreenCarSelectTwoPlayer_Orig(c, m);
    }

    /// <summary>
    /// Recompiled function for <c>Cleanup__25tScreenCarSelectTwoPlayer</c>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Cleanup__25tScreenCarSelectTwoPlayer_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, oldSp);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the screen pointer because A0 is rewritten for the Hide call and may be changed
        // by it.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        uint s0Base = c.S0;
        // The dialog at object+928 is hidden before the shared car-select cleanup;
        // DrawBackground__25tScreenPinkSlipsCarSelect hides the same offset.
        c.A0 = c.S0 + 928;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)928), c.A0, s0Base);
        c.RA = 2147742168;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hide__11tDialogBase(c, m);
        // A0 is rebuilt from S0 rather than reused, since Hide__11tDialogBase may leave A0
        // changed.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147742176;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Cleanup__16tScreenCarSelect(c, m);
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
    }

    /// <summary>
    /// Recompiled function for <c>GetCar__25tScreenPinkSlipsCarSelectR8tCarInfo</c>.
    /// Hook slot: 682
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(682)]
    public static void GetCar__25tScreenPinkSlipsCarSelectR8tCarInfo(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[682];
        if (hook != null) { hook(c, m); return; }
        GetCar__25tScreenPinkSlipsCarSelectR8tCarInfo_Orig(c, m);
    }

    /// <summary>
    /// Recompiled function for <c>GetCar__25tScreenPinkSlipsCarSelectR8tCarInfo</c>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetCar__25tScreenPinkSlipsCarSelectR8tCarInfo_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, oldSp);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 takes the car-info pointer from A1; the screen pointer in A0 is not read by this
        // routine.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v0Base = c.V0;
        // A0 keeps the address base+9412 so the second check can read the following word at A0+4.
        c.A0 = c.V0 + 9412;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)9412), c.A0, v0Base);
        c.V1 = mem.ReadU32(c.V0 + 9412);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 9412, c.V1);
        c.V0 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // V0 is the result: 0 unless both the word at base+9412 and the word at base+9416 equal 6,
        // in which case the car is fetched and V0 ends as 1.
        if (c.V1 != c.V0)
        {
            // RA is stored in every branch because the shared epilogue always reloads it from
            // SP+20.
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.V0 = mem.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
            // V1 still holds 6 here, so this checks that the second word also equals 6.
            if (c.V0 != c.V1)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = mem.ReadU32(c.V0 + 6568);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 6568, c.V1);
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint tableBase = c.V0;
                c.V0 = c.V0 + 22712;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)22712), c.V0, tableBase);
                c.A0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // The index byte comes from offset 556 of the same global object that
                // func_8003F140_Orig tests.
                c.A3 = mem.ReadU8(c.V1 + 556);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                uint managerBase = c.A0;
                c.A0 = c.A0 + 21804;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)21804), c.A0, managerBase);
                uint indexValue = c.A3;
                uint tableAddr = c.V0;
                // Adds the index to the table address, then the byte 293 past that sum becomes A1;
                // for index 2 the read is at base+22712+2+293.
                c.V0 = indexValue + tableAddr;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, indexValue, tableAddr);
                c.A1 = mem.ReadU8(c.V0 + 293);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                // Call arguments: A0 = the structure at base+21804, A1 = the byte just read, A2 =
                // the caller's car-info buffer, which the call fills in.
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.RA = 2147742288;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetPinkSlipsCar__11tCarManagersR8tCarInfos(c, m);
                // S0 still points to the car info after the call; the byte at +197 indexes a byte
                // array at +175, so a value of 3 reads the byte at +178 and stores it back into
                // +197.
                c.V0 = mem.ReadU8(c.S0 + 197);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint carInfo = c.S0;
                uint offset = c.V0;
                c.V0 = carInfo + offset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, carInfo, offset);
                c.V1 = mem.ReadU8(c.V0 + 175);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // V0 = 1 is the success result returned to the caller.
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.S0 + 197, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 197, c.V1);
            }
        }
        // Shared epilogue for all three outcomes; S0 is restored to the caller's value before the
        // frame is released.
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
    }

    /// <summary>
    /// Recompiled function for <c>DrawBackground__25tScreenPinkSlipsCarSelect</c>.
    /// Hook slot: 683
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(683)]
    public static void DrawBackground__25tScreenPinkSlipsCarSelect(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[683];
        if (hook != null) { hook(c, m); return; }
        DrawBackground__25tScreenPinkSlipsCarSelect_Orig(c, m);
    }

    /// <summary>
    /// Recompiled function for <c>DrawBackground__25tScreenPinkSlipsCarSelect</c>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawBackground__25tScreenPinkSlipsCarSelect_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, oldSp);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // S0 keeps the screen object across both draw calls, and A0 still holds it for the first
        // call.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.RA = 2147742356;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8003F2C4(c, m);
        // A0 is reset from S0 because func_8003F2C4 may have changed it.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147742364;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawBackground__25tScreenCarSelectTwoPlayer(c, m);
        c.V0 = mem.ReadU32(c.S0 + 1096);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1096, c.V0);
        // A nonzero word at object+1096 hides the dialog at object+928 after the background has
        // been drawn; zero leaves the dialog as it is.
        if (c.V0 != 0)
        {
            uint s0Base = c.S0;
            c.A0 = c.S0 + 928;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)928), c.A0, s0Base);
            c.RA = 2147742388;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hide__11tDialogBase(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
    }

    /// <summary>
    /// Recompiled function for <c>func_8003F2C4</c>.
    /// Hook slot: 684
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(684)]
    public static void func_8003F2C4(CpuContext c, IMemory m)
    {
        // The same dispatch pattern as the other entry points: a hook in slot 684 runs instead of
        // func_8003F2C4_Orig.
        var hook = __HookSlots[684];
        if (hook != null) { hook(c, m); return; }
        func_8003F2C4_Orig(c, m);
    }
}
