/*
 * Builds a short list of ids in the block passed in A0, but only when a global mode byte equals 2.
 * Both public methods are hook dispatchers: a delegate registered in __HookSlots replaces the
 * body, and otherwise the matching _Orig method runs. The body saves RA and S0–S5 in a 56-byte
 * stack frame. It then uses a global index to find one record in a table and loops through six
 * candidate bytes in the block. Each candidate is checked with IsCarAnAddedModel, may be passed to
 * AddCarToIngameList, and is then appended to an array at offset 582. Register and memory updates
 * are reported to PgxpCpu whenever Pgxp.CpuTracking is set.
 */
#pragma warning disable CS0219, CS0414, CS1591

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Dispatcher for hook slot 434; NoInlining keeps it a distinct call target.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(434)]
    public static void Front_InitTourneyTraffic__FR9tFEStream(CpuContext c, IMemory m) {
        // A non-null slot takes over completely and the _Orig body is skipped, so none of its
        // stores happen unless the hook does them itself.
        var slot = __HookSlots[434];
        if (slot != null) { slot(c, m); return; }
        Front_InitTourneyTraffic__FR9tFEStream_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Front_InitTourneyTraffic__FR9tFEStream_Orig(CpuContext c, IMemory m) {
        // The direct cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
        var _mem = (PSMemory) m;
        var s0 = c.SP;
        // Frame layout: RA and S5..S0 sit at SP+48 down to SP+24. SP+16 and SP+20 are scratch
        // slots whose addresses are passed to the callees.
        c.SP = unchecked(c.SP - 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -56, c.SP, s0); }
        _mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24, c.S0); }
        // S0 keeps the incoming block pointer for the whole body, because A0 is reused for call
        // arguments and S0 is restored on exit.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // A0 becomes a fixed global address (upper half plus 23952). The body reads +4 as an
        // index, +24 as a table pointer and +8 as an offset added to a table byte.
        c.A0 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        var t10 = c.A0;
        c.A0 = unchecked(c.A0 + 23952);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)23952, c.A0, t10); }
        _mem.WriteU32(c.SP + 48, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 48, c.RA); }
        _mem.WriteU32(c.SP + 44, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 44, c.S5); }
        _mem.WriteU32(c.SP + 40, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 40, c.S4); }
        _mem.WriteU32(c.SP + 36, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36, c.S3); }
        _mem.WriteU32(c.SP + 32, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32, c.S2); }
        _mem.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28, c.S1); }
        c.V1 = _mem.ReadU32(c.A0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 4, c.V1); }
        // The byte at SP+20 is cleared once, before any call; the loop passes its address in A2
        // each time.
        _mem.WriteU8(c.SP + 20, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 20, 0); }
        c.A1 = _mem.ReadU32(c.A0 + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A0 + 24, c.A1); }
        var t17 = c.V1;
        // Computes index*12 with a shift and adds: (V1<<1)+V1, then <<2. For example, index 3
        // gives 6+3=9 and then 36, so the code reads byte +2 of the 12-byte entry at table+36.
        c.V0 = unchecked(c.V1 << 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, t17); }
        var t18 = c.V0;
        var t19 = c.V1;
        c.V0 = unchecked(t18 + t19);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t18, t19); }
        var t20 = c.V0;
        c.V0 = unchecked(c.V0 << 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t20); }
        var t21 = c.A1;
        var t22 = c.V0;
        c.V0 = unchecked(t21 + t22);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, t21, t22); }
        c.V1 = _mem.ReadU8(c.V0 + 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = _mem.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 8, c.V0); }
        // The count halfword at S0+580 is reset to zero before the mode check, so it is cleared
        // even on the paths that skip the loop.
        _mem.WriteU16(c.S0 + 580, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 580, 0); }
        var t25 = c.V1;
        var t26 = c.V0;
        c.V1 = unchecked(t25 + t26);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t25, t26); }
        var t27 = c.V1;
        // Multiplies by 84 and adds 36: V1*4+V1=5V1, then <<2 gives 20V1, +V1 gives 21V1, and <<2
        // gives 84V1. For V1=2 the steps are 10, 42, 168, and A1 ends up at table+204.
        c.V0 = unchecked(c.V1 << 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, t27); }
        var t28 = c.V0;
        var t29 = c.V1;
        c.V0 = unchecked(t28 + t29);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t28, t29); }
        var t30 = c.V0;
        c.V0 = unchecked(c.V0 << 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t30); }
        var t31 = c.V0;
        var t32 = c.V1;
        c.V0 = unchecked(t31 + t32);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t31, t32); }
        var t33 = c.V0;
        c.V0 = unchecked(c.V0 << 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t33); }
        var t34 = c.V0;
        c.V0 = unchecked(c.V0 + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 36, c.V0, t34); }
        var t35 = c.A1;
        var t36 = c.V0;
        c.A1 = unchecked(t35 + t36);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, t35, t36); }
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // Gate: the body continues only when the byte at global+22716 equals 2; otherwise it goes
        // straight to the epilogue.
        c.V1 = _mem.ReadU8(c.V0 + 22716);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 == c.V0) {
            // If byte +4 of the selected record is zero, no ids are appended and the count stays
            // at 0.
            c.V0 = _mem.ReadU8(c.A1 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 == 0) {
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            } else {
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                var t39 = c.V0;
                // Loop-invariant call arguments live in callee-saved registers (S4 a global
                // address, S3=&SP[16], S2=&SP[20]) so they survive each call. S5=3 is the loop
                // bound.
                c.S4 = unchecked(c.V0 + 21804);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, 21804, c.S4, t39); }
                var t40 = c.SP;
                c.S3 = unchecked(c.SP + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 29, 16, c.S3, t40); }
                var t41 = c.SP;
                c.S2 = unchecked(c.SP + 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, 20, c.S2, t41); }
                c.S5 = 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
                do {
                    // Lets pending interrupts be serviced once per pass.
                    Interrupts.Poll(c, _mem);
                    // S1 is a rotating index into the six bytes at S0+684, sign-extended from 16
                    // bits. The next index is kept in S1 and wraps to 0 once it reaches 6. For
                    // example, with S1=5 the code reads S0+689, the new value 6 fails the <6 test,
                    // and S1 resets to 0.
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
                    var t43 = c.V0;
                    c.V1 = c.V0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 1, c.V1, t43); }
                    var t44 = c.V0;
                    c.V0 = unchecked(c.V0 << 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, t44); }
                    var t45 = c.V0;
                    c.V0 = (uint) ((int) c.V0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, t45); }
                    var t46 = c.S0;
                    var t47 = c.V0;
                    c.V0 = unchecked(t46 + t47);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, t46, t47); }
                    c.S1 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 3, c.S1); }
                    var t48 = c.V1;
                    c.V1 = unchecked(c.V1 << 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, t48); }
                    var t49 = c.V1;
                    c.V1 = (uint) ((int) c.V1 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, t49); }
                    c.V0 = _mem.ReadU8(c.V0 + 684);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    var t50 = c.V1;
                    c.V1 = (uint) ((int) c.V1 < (short) 6 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(3, 3, 6, c.V1, t50); }
                    if (c.V1 != 0) {
                        // The candidate byte is stored as a word at SP+16 in both arms; only the
                        // else arm also wraps the index.
                        _mem.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                    } else {
                        _mem.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    }
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                    c.A2 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
                    // RA is loaded with a fixed return-address constant before each call, because
                    // the callees run on the same CpuContext.
                    c.RA = 2147648912;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    IsCarAnAddedModel__11tCarManagerR10tCarModelsRc(c, _mem);
                    var t53 = c.V0;
                    // After the XOR, V0 is zero only when IsCarAnAddedModel returned exactly 1,
                    // and that case skips the add. Any other result increments the halfword at
                    // S0+2 and calls AddCarToIngameList with the same three arguments.
                    c.V0 = c.V0 ^ 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 1, c.V0, t53); }
                    if (c.V0 == 0) {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                    } else {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                        c.V0 = _mem.ReadU16(c.S0 + 2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 2, c.V0); }
                        c.A2 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
                        var t57 = c.V0;
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, t57); }
                        _mem.WriteU16(c.S0 + 2, (ushort) c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 2, c.V0); }
                        c.RA = 2147648948;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        AddCarToIngameList__11tCarManagerR10tCarModelsRc(c, _mem);
                    }
                    // Appends the low halfword of SP+16 to the halfword array at S0+582, indexed
                    // by count*2. For example, a count of 1 writes to S0+584.
                    c.V0 = (uint) (short) _mem.ReadU16(c.S0 + 580);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 580, c.V0); }
                    c.V1 = _mem.ReadU16(c.SP + 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 16, c.V1); }
                    var t59 = c.V0;
                    c.V0 = unchecked(c.V0 << 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, t59); }
                    var t60 = c.S0;
                    var t61 = c.V0;
                    c.V0 = unchecked(t60 + t61);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, t60, t61); }
                    _mem.WriteU16(c.V0 + 582, (ushort) c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 + 582, c.V1); }
                    // The halfword at S0 is read, incremented, and written back on both the
                    // continue and exit paths, so it advances by one per pass.
                    c.V1 = _mem.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0, c.V1); }
                    c.V0 = _mem.ReadU16(c.S0 + 580);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 580, c.V0); }
                    var t64 = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, t64); }
                    var t65 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, t65); }
                    // The count is stored incremented, then sign-extended and compared signed with
                    // S5. The loop ends once it reaches 3, which gives up to three appended
                    // entries starting from zero.
                    _mem.WriteU16(c.S0 + 580, (ushort) c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 580, c.V0); }
                    var t66 = c.V0;
                    c.V0 = unchecked(c.V0 << 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, t66); }
                    var t67 = c.V0;
                    c.V0 = (uint) ((int) c.V0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, t67); }
                    var t68 = c.V0;
                    var t70 = c.S5;
                    c.V0 = (uint) ((int) t68 < (int) t70 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 21, c.V0, t68, t70); }
                    if (c.V0 != 0) {
                        _mem.WriteU16(c.S0, (ushort) c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0, c.V1); }
                    }
                } while (c.V0 != 0);
                _mem.WriteU16(c.S0, (ushort) c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0, c.V1); }
            }
        }
        // Epilogue shared by all paths: it restores RA and S5..S0 from the frame and releases the
        // 56 bytes.
        c.RA = _mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 48, c.RA); }
        c.S5 = _mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 44, c.S5); }
        c.S4 = _mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 40, c.S4); }
        c.S3 = _mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36, c.S3); }
        c.S2 = _mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32, c.S2); }
        c.S1 = _mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28, c.S1); }
        c.S0 = _mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
        var t72 = c.SP;
        c.SP = unchecked(c.SP + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, t72); }
    }

    /// <summary>
    /// Same dispatch pattern for hook slot 435: a registered delegate replaces the call, and
    /// otherwise Front_InitOpponentCars__FR9tFEStream_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(435)]
    public static void Front_InitOpponentCars__FR9tFEStream(CpuContext c, IMemory m) {
        var slot = __HookSlots[435];
        if (slot != null) { slot(c, m); return; }
        Front_InitOpponentCars__FR9tFEStream_Orig(c, m);
    }
}
