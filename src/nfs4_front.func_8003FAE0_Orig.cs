/*
 * Guest MIPS routines for screen objects run over a CpuContext register file and the PSMemory that
 * each body casts its IMemory argument to. Every hook-slotted entry point checks its slot in
 * __HookSlots: a registered delegate replaces the body entirely, and otherwise the matching _Orig
 * body runs. The bodies move SP down to open a frame, spill RA and any callee-saved registers they
 * use, and set RA before each nested call. They then restore in reverse order and raise SP. While
 * Pgxp.CpuTracking is set, each register or memory step is mirrored to PgxpCpu using MIPS register
 * numbers (29 is SP, 31 is RA, 4 to 7 are A0 to A3).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        #region Functions
        /// <summary>
        /// Keeps the incoming A0 and A1 in S0 and S1, because the first call may clobber argument
        /// registers. ___7tScreen runs on the object at A0+928 with A1 = 2. ___16tScreenCarSelect
        /// then runs on the original A0 with the caller's A1. For example, A0 = 0x80100000 sends
        /// 0x801003A0 to the first call. S0, S1 and RA occupy frame offsets 16, 20 and 24.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003FAE0_Orig(CpuContext c, IMemory m)
    {
        var pm = (RecompOne.Runtime.Memory.PSMemory)m;
        // t0 keeps the old SP only as the source operand for the Pgxp trace of the addi.
        uint t0 = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, t0);
        pm.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        pm.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        uint pgxpTemp0_32 = c.S0;
        c.A0 = c.S0 + 928;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)(928)), c.A0, pgxpTemp0_32);
        pm.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        c.A1 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // RA gets the guest address following the call site, as a jal would leave it, so a callee
        // or hook that saves or inspects RA sees a consistent value.
        c.RA = 2147744516u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    ___7tScreen(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.RA = 2147744528u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    ___16tScreenCarSelect(c, m);
        // Restores happen before SP is raised, because the loads address the frame through the
        // current SP.
        c.RA = pm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = pm.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = pm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint pgxpTemp3_32 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, pgxpTemp3_32);
    }

    /// <summary>
    /// Dispatches through slot 693: a non-null delegate runs instead of the body and the call
    /// returns, otherwise ___20tScreenCarSelectDuel_Orig runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(693)]
    public static void ___20tScreenCarSelectDuel(CpuContext c, IMemory m)
    {
        var s = __HookSlots[693];
        if (s != null) { s(c, m); return; }
        ___20tScreenCarSelectDuel_Orig(c, m);
    }

    /// <summary>
    /// Forwards A0 and A1 unchanged to ___16tScreenCarSelect; only RA needs saving in this 24-byte
    /// frame, since no callee-saved register is touched.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ___20tScreenCarSelectDuel_Orig(CpuContext c, IMemory m)
    {
        var pm = (RecompOne.Runtime.Memory.PSMemory)m;
        uint t0 = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, t0);
        pm.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.RA = 2147744564u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    ___16tScreenCarSelect(c, m);
        c.RA = pm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint pgxpTemp1_32 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, pgxpTemp1_32);
    }
    /// <summary>
    /// Same dispatch pattern through slot 694.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(694)]
    public static void __18tScreenTournSelect(CpuContext c, IMemory m)
    {
        var s = __HookSlots[694];
        if (s != null) { s(c, m); return; }
        __18tScreenTournSelect_Orig(c, m);
    }

    /// <summary>
    /// Runs __7tScreen on A0, then writes a fixed address into the word at offset 96 of that object
    /// and returns the object pointer in V0. S0 holds the pointer because A0 is not guaranteed to
    /// survive the call. Since the store follows the call, this value is what remains at offset 96.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void __18tScreenTournSelect_Orig(CpuContext c, IMemory m)
    {
        var pm = (RecompOne.Runtime.Memory.PSMemory)m;
        uint t0 = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, t0);
        pm.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        pm.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.RA = 2147744604u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    __7tScreen(c, m);
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint pgxpTemp3_32 = c.V0;
        c.V0 = c.V0 + 7520;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(7520)), c.V0, pgxpTemp3_32);
        pm.WriteU32(c.S0 + 96, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
        // The caller receives the object pointer in V0.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        c.RA = pm.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = pm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint pgxpTemp7_32 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, pgxpTemp7_32);
    }
    /// <summary>
    /// Same dispatch pattern through slot 695.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(695)]
    public static void ___18tScreenTournSelect(CpuContext c, IMemory m)
    {
        var s = __HookSlots[695];
        if (s != null) { s(c, m); return; }
        ___18tScreenTournSelect_Orig(c, m);
    }

    /// <summary>
    /// Writes the same fixed address at A0+96 as __18tScreenTournSelect_Orig, but before the call,
    /// then hands A0 and A1 unchanged to ___7tScreen. Any write that call makes at offset 96 is
    /// therefore left in place.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ___18tScreenTournSelect_Orig(CpuContext c, IMemory m)
    {
        var pm = (RecompOne.Runtime.Memory.PSMemory)m;
        uint t0 = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, t0);
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint pgxpTemp1_32 = c.V0;
        c.V0 = c.V0 + 7520;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(7520)), c.V0, pgxpTemp1_32);
        pm.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        pm.WriteU32(c.A0 + 96, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 96, c.V0);
        c.RA = 2147744660u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    ___7tScreen(c, m);
        c.RA = pm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint pgxpTemp6_32 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, pgxpTemp6_32);
    }
    /// <summary>
    /// Same dispatch pattern through slot 696.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(696)]
    public static void GetShapeInfo__18tScreenTournSelectRsT1PPcT3(CpuContext c, IMemory m)
    {
        var s = __HookSlots[696];
        if (s != null) { s(c, m); return; }
        GetShapeInfo__18tScreenTournSelectRsT1PPcT3_Orig(c, m);
    }

    /// <summary>
    /// Fills the caller's outputs: halfword 64 at A1, halfword 32 at A2, and a fixed address at A3.
    /// The address of a fixed buffer is stored through a pointer passed as the fifth argument.
    /// Before returning, it asks GetTrophyName__18tTournamentManagerP12tTourneyInfo11tTrophySizePci
    /// to fill that buffer for an entry chosen from global tables.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GetShapeInfo__18tScreenTournSelectRsT1PPcT3_Orig(CpuContext c, IMemory m)
    {
        var pm = (RecompOne.Runtime.Memory.PSMemory)m;
        uint t0 = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, t0);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint pgxpTemp5_32 = c.V0;
        c.V1 = c.V0 + 22712;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(22712)), c.V1, pgxpTemp5_32);
        pm.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        pm.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // Byte 290 of the global block decides which byte becomes the base index in T0: byte 289
        // when it is nonzero, byte 288 when it is zero. Apart from that, both branches set T1 and
        // A0 identically.
        c.V0 = pm.ReadU8(c.V1 + 290);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
        // A2 is copied to T1 because A2 is reused below, first for the table pointer and then for
        // the call's third argument.
        c.T1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 6, c.T1);
        c.T0 = pm.ReadU8(c.V1 + 289);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.A0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        else
        {
        c.T1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(9, 6, c.T1);
        c.T0 = pm.ReadU8(c.V1 + 288);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.A0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        uint pgxpTemp13_32 = c.A0;
        c.A0 = c.A0 + 23952;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(23952)), c.A0, pgxpTemp13_32);
        // S0 holds the buffer address across the call so it can be handed back through the
        // fifth-argument pointer afterwards.
        c.S0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint pgxpTemp15_32 = c.S0;
        c.S0 = c.S0 + 12576;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(12576)), c.S0, pgxpTemp15_32);
        // The same flag byte is reread as a row index into 12-byte entries, where V0 = A2 + 12 *
        // flag. For example, flag 1 reads byte 2 of the second entry, at A2 + 14.
        c.V1 = pm.ReadU8(c.V1 + 290);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A2 = pm.ReadU32(c.A0 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 24, c.A2);
        uint pgxpTemp17_32 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, pgxpTemp17_32);
        uint pgxpTemp18_32 = c.V0;
        uint pgxpTemp19_32 = c.V1;
        c.V0 = pgxpTemp18_32 + pgxpTemp19_32;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxpTemp18_32, pgxpTemp19_32);
        uint pgxpTemp20_32 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, pgxpTemp20_32);
        uint pgxpTemp21_32 = c.A2;
        uint pgxpTemp22_32 = c.V0;
        c.V0 = pgxpTemp21_32 + pgxpTemp22_32;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, pgxpTemp21_32, pgxpTemp22_32);
        c.V1 = pm.ReadU8(c.V0 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The fixed outputs are written before the call, while A1, T1 and A3 still hold the
        // caller's pointers.
        pm.WriteU16(c.A1, unchecked((ushort)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0);
        c.V0 = 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        pm.WriteU16(c.T1, unchecked((ushort)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T1, c.V0);
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint pgxpTemp36_32 = c.V0;
        c.V0 = c.V0 + 7492;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(7492)), c.V0, pgxpTemp36_32);
        pm.WriteU32(c.A3, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
        // -1 goes to SP+16, the stack slot the callee reads as its fifth argument.
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
        pm.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        // The index is T0 plus the entry byte. A1 = A2 + 84 * index + 36, built by shifts and adds
        // (x4 +1, x4 +1, x4). For example, T0 = 3 and entry byte 2 give index 5, so A1 = A2 + 456.
        uint pgxpTemp41_32 = c.T0;
        uint pgxpTemp42_32 = c.V1;
        c.V1 = pgxpTemp41_32 + pgxpTemp42_32;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 3, c.V1, pgxpTemp41_32, pgxpTemp42_32);
        uint pgxpTemp43_32 = c.V1;
        c.A1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 2, c.A1, pgxpTemp43_32);
        uint pgxpTemp44_32 = c.A1;
        uint pgxpTemp45_32 = c.V1;
        c.A1 = pgxpTemp44_32 + pgxpTemp45_32;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, pgxpTemp44_32, pgxpTemp45_32);
        uint pgxpTemp46_32 = c.A1;
        c.A1 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, pgxpTemp46_32);
        uint pgxpTemp47_32 = c.A1;
        uint pgxpTemp48_32 = c.V1;
        c.A1 = pgxpTemp47_32 + pgxpTemp48_32;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, pgxpTemp47_32, pgxpTemp48_32);
        uint pgxpTemp49_32 = c.A1;
        c.A1 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, pgxpTemp49_32);
        uint pgxpTemp50_32 = c.A1;
        c.A1 = c.A1 + 36;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(36)), c.A1, pgxpTemp50_32);
        uint pgxpTemp51_32 = c.A2;
        uint pgxpTemp52_32 = c.A1;
        c.A1 = pgxpTemp51_32 + pgxpTemp52_32;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, pgxpTemp51_32, pgxpTemp52_32);
        // The call receives A0 as the global block at +23952, A1 as the computed entry pointer, A2
        // = 1, A3 as the buffer in S0, and -1 on the stack.
        c.A2 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2147744852u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    GetTrophyName__18tTournamentManagerP12tTourneyInfo11tTrophySizePci(c, m);
        // SP+48 is SP+16 of the caller's frame, which is this function's own fifth argument: a
        // pointer that receives the buffer address.
        c.V0 = pm.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48, c.V0);
        pm.WriteU32(c.V0, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0, c.S0);
        c.RA = pm.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S0 = pm.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        uint pgxpTemp82_32 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, pgxpTemp82_32);
    }
    /// <summary>
    /// Same dispatch pattern through slot 697, falling back to
    /// Initialize__18tScreenTournSelect_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(697)]
    public static void Initialize__18tScreenTournSelect(CpuContext c, IMemory m)
    {
        var s = __HookSlots[697];
        if (s != null) { s(c, m); return; }
        Initialize__18tScreenTournSelect_Orig(c, m);
    }
        #endregion
    }
}
