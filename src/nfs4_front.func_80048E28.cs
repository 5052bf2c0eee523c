/*
 * Runs translated MIPS routines for the congratulations screen, with registers held in CpuContext
 * and guest memory reached through PSMemory. Each public method first looks up its hook slot and
 * runs the hook in place of the _Orig body when one is set. The Initialize body fills fields of
 * the object passed in A0 and calls SetLicensePlate. It then makes two calls through a table at
 * object+96, stores a value derived from object+128 at +368, and finishes in the base tScreen
 * Initialize. Initialize stores the global word at 0x80140000-4212 into the object, and
 * ProcessInput reads that same word as the current count and compares it with object+136.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Every hooked entry point follows this pattern: a non-null delegate in __HookSlots at the
    /// slot number fully replaces the body, so _Orig runs only if the hook itself calls it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(789)]
    public static void func_80048E28(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[789];
        if (hook != null) {
            hook(c, m);
            return;
        }
        func_80048E28_Orig(c, m);
    }

    /// <summary>
    /// Empty body: returns with every register and all memory unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048E28_Orig(CpuContext c, IMemory m) {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(790)]
    public static void CalculatePrizes__15tScreenCongrats(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[790];
        if (hook != null) {
            hook(c, m);
            return;
        }
        CalculatePrizes__15tScreenCongrats_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CalculatePrizes__15tScreenCongrats_Orig(CpuContext c, IMemory m) {
        // A0 holds the object base and every store below is relative to it; the cast throws
        // InvalidCastException if m is any other IMemory implementation.
        PSMemory ram = (PSMemory)m;
        c.A1 = 0x40800000; // 40800000 is floating point value 4
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.V1 = 0xC0EC0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint s = c.V1;
        c.V1 = c.V1 | 0xCCCD; // C0ECCCCD is floating point value -7.4
        // Ori merges the low half 0xCCCD into the upper half 0xC0EC. Register numbers passed to
        // PgxpCpu are MIPS numbers: 2 = v0, 3 = v1, 5 = a1, 0 = the zero register.
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)52429), c.V1, s);
        c.V0 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU32(c.A0 + (uint)104, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + (uint)104, c.V0);
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU32(c.A0 + (uint)128, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + (uint)128, c.V0);
        c.V0 = 278;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU16(c.A0 + (uint)376, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + (uint)376, c.V0);
        c.V0 = 63;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Storing register 0 writes a zero word, so +100 is cleared here.
        ram.WriteU32(c.A0 + (uint)100, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + (uint)100, 0);
        ram.WriteU16(c.A0 + (uint)378, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + (uint)378, c.V0);
        ram.WriteU32(c.A0 + (uint)384, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + (uint)384, c.V1);
        // +100 is read back right after the zero store above, and the branch below compares it
        // with 1.
        c.V1 = ram.ReadU32(c.A0 + (uint)100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + (uint)100, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU32(c.A0 + (uint)108, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + (uint)108, 0);
        ram.WriteU32(c.A0 + (uint)120, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + (uint)120, 0);
        ram.WriteU32(c.A0 + (uint)124, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + (uint)124, 0);
        if (c.V1 == c.V0) {
            // Both branches store 4.0 at +380. This branch also replaces the halfwords 278/63 at
            // +376/+378 with 288/73 and the float at +384 with -8.2.
            ram.WriteU32(c.A0 + (uint)380, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + (uint)380, c.A1);
            c.V1 = 0xC1030000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint hi = c.V1;
            c.V1 = c.V1 | 0x3333; // C1033333 is floating point value -8.2
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)13107), c.V1, hi);
            c.V0 = 288;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU16(c.A0 + (uint)376, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + (uint)376, c.V0);
            c.V0 = 73;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU16(c.A0 + (uint)378, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + (uint)378, c.V0);
            ram.WriteU32(c.A0 + (uint)384, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + (uint)384, c.V1);
        } else {
            ram.WriteU32(c.A0 + (uint)380, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + (uint)380, c.A1);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(791)]
    public static void Initialize__15tScreenCongrats(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[791];
        if (hook != null) {
            hook(c, m);
            return;
        }
        Initialize__15tScreenCongrats_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Initialize__15tScreenCongrats_Orig(CpuContext c, IMemory m) {
        // Builds a 24-byte frame with S0 at SP+16 and RA at SP+20; the last lines reload both and
        // pop the frame, so the offsets must stay matched.
        PSMemory ram = (PSMemory) m;
        uint oldSp = c.SP;
        c.SP = unchecked(c.SP - 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, oldSp);
        ram.WriteU32(c.SP + (uint)16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)16, c.S0);
        // S0 keeps the object pointer across the calls below, because A0 is reused for call
        // arguments.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);

        c.V0 = 2148794368; // 0x80140000
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80140000 - 4212 is 0x8013EF8C. ProcessInput reads the same word as its current count.
        c.V1 = ram.ReadU32(c.V0 - 4212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212, c.V1);
        c.V0 = 4294967295; // loads -1
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ram.WriteU32(c.SP + (uint)20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)20, c.RA);
        ram.WriteU32(c.S0 + (uint)372, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + (uint)372, 0);
        // +132 and +136 both start at -1 (0xFFFFFFFF). ProcessInput subtracts +136 from the
        // current count.
        ram.WriteU32(c.S0 + (uint)136, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (uint)136, c.V0);
        ram.WriteU32(c.S0 + (uint)132, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (uint)132, c.V0);
        ram.WriteU32(c.S0 + (uint)140, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + (uint)140, 0);
        ram.WriteU32(c.S0 + (uint)356, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + (uint)356, c.V1);
        // RA is loaded with the guest return address before each call, as a jal would leave it,
        // for callees that save or read RA.
        c.RA = 2147782360; // 0x80048BD8
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetLicensePlate__Fv(c, m);

        // Table call: the pointer at +96 locates a table; the entry gives a signed 16-bit
        // this-adjustment at +80 and a target address at +84, and Dispatcher.Call jumps to that
        // address with A0 = object + adjustment.
        c.V0 = ram.ReadU32(c.S0 + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + (uint)96, c.V0);
        c.A0 = (uint)(short)ram.ReadU16(c.V0 + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + (uint)80, c.A0);
        c.V0 = ram.ReadU32(c.V0 + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)84, c.V0);
        uint self = c.S0;
        uint offset = c.A0;
        c.A0 = unchecked(self + offset);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, self, offset);
        c.RA = 2147782388;
        Dispatcher.Call(c, m, c.V0);
        c.V0 = ram.ReadU32(c.S0 + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + (uint)96, c.V0);
        uint selfForArg = c.S0;
        // A1 = object+148 is the second argument of the next table call, which uses the entry at
        // +96/+100.
        c.A1 = unchecked(c.S0 + 148u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)148), c.A1, selfForArg);
        c.A0 = (uint)(short)ram.ReadU16(c.V0 + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + (uint)96, c.A0);
        c.V0 = ram.ReadU32(c.V0 + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)100, c.V0);
        uint self2 = c.S0;
        uint offset2 = c.A0;
        c.A0 = unchecked(self2 + offset2);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, self2, offset2);
        c.RA = 2147782416;
        Dispatcher.Call(c, m, c.V0);
        // V0 still holds the second call's result; both branches store it at +352 before V0 is
        // reused.
        c.V1 = ram.ReadU32(c.S0 + 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + (uint)128, c.V1);
        // Signed compare, so a stored -1 (0xFFFFFFFF) takes the else branch.
        if ((int)c.V1 > 0)
        {
            ram.WriteU32(c.S0 + (uint)352, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (uint)352, c.V0);
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            ram.WriteU32(c.S0 + (uint)360, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + (uint)360, 0);
            ram.WriteU32(c.S0 + (uint)364, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + (uint)364, 0);
            // Adding 63 before the arithmetic shift makes the signed divide by 64 round toward
            // zero.
            if ((int)c.V0 < 0)
            {
                uint s = c.V0;
                c.V0 = unchecked(c.V0 + 63);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)63), c.V0, s);
            }

            uint og = c.V0;
            // Example: +128 = 1000 gives 1000 >> 6 = 15, which is written to +368.
            c.V0 = unchecked((uint)((int)c.V0 >> 6));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, og);
        }
        else
        {
            // Non-positive +128: +360 and +364 become 1 and +368 gets the fixed value 1000.
            ram.WriteU32(c.S0 + (uint)352, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (uint)352, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.S0 + (uint)360, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (uint)360, c.V0);
            ram.WriteU32(c.S0 + (uint)364, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (uint)364, c.V0);
            c.V0 = 1000;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        ram.WriteU32(c.S0 + (uint)368, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (uint)368, c.V0);
        // The base-class Initialize runs last, after all derived fields are filled, with A0 set
        // back to the object.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147782488;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Initialize__7tScreen(c, m);
        // Reloads the RA and S0 saved at entry so the caller sees them unchanged.
        c.RA = ram.ReadU32(c.SP + (uint)20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)20, c.RA);
        c.S0 = ram.ReadU32(c.SP + (uint)16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)16, c.S0);
        uint frameSp = c.SP;
        c.SP = unchecked(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, frameSp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(792)]
    public static void ProcessInput__15tScreenCongrats7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[792];
        if (hook != null) {
            hook(c, m);
            return;
        }
        ProcessInput__15tScreenCongrats7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ProcessInput__15tScreenCongrats7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        // A2 points to a word. When it holds 4, the routine returns at once and leaves the word
        // untouched.
        c.V1 = ram.ReadU32(c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
        c.V0 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            // On this early exit V0 is left holding only the upper-half constant.
            c.V0 = 2147811328; // 0x80050000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            return;
        }

        c.V0 = 2147811328; // 0x80050000
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Reads the halfword at 0x800519E0. ReadU16 zero-extends it, and only the test for zero
        // decides anything.
        c.V0 = ram.ReadU16(c.V0 + 6624u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + (uint)6624, c.V0);
        if (c.V0 != 0)
        {
            // A1 is a flag, and a nonzero halfword sets it without checking the timer.
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        else
        {
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V0 = 2148794368; // 0x80140000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Current count from 0x8013EF8C, the same word Initialize copied into +356.
            c.V0 = ram.ReadU32(c.V0 - 4212);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
            c.V1 = ram.ReadU32(c.A0 + (uint)136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + (uint)136, c.V1);
            uint now = c.V0;
            uint start = c.V1;
            // Elapsed = now - start with wraparound, then compared as signed. Example: now 1200
            // and start 1100 give 100, which is below 150, so the flag is set.
            c.V0 = unchecked(now - start);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, now, start);
            uint elapsed = c.V0;
            c.V0 = (uint)((int)c.V0 < 150 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)150), c.V0, elapsed);
            if (c.V0 != 0)
            {
                c.A1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
        }

        // Flag clear: the word at A2 stays as it was and V0 returns 1.
        if (c.A1 == 0)
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }

        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Flag set: the word at A2 is overwritten with 1, replacing whatever value other than 4
        // was there.
        ram.WriteU32(c.A2, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(793)]
    public static void DrawCongratsMessage__23tScreenPinkSlipCongrats(CpuContext c, IMemory m) {
        // Same hook dispatch as above, on slot 793.
        Action<CpuContext, IMemory> hook = __HookSlots[793];
        if (hook != null) {
            hook(c, m);
            return;
        }
        DrawCongratsMessage__23tScreenPinkSlipCongrats_Orig(c, m);
    }
}
