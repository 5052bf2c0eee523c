/*
 * Translated MIPS routines that share one CpuContext register file and PSMemory: arguments arrive
 * in A0 to A3, the result is left in V0, and stack frames live in emulated memory. Each public
 * entry checks a numbered hook slot and runs the installed delegate in place of its _Orig body.
 * Force_StartUp__Fv_Orig zeroes most bytes of two 8-byte records at 0x80120000+4176, passes an
 * address to VSyncCallback_nfs4 and calls Sched_AddFunction once or twice. Force_Disable__Fv_Orig
 * clears only bytes 6 and 7 of those records, calls PadSetActAlign twice and passes zero to
 * VSyncCallback_nfs4. Force_IsForceOn__FP8Car_tObj_Orig reads byte 0 of the record chosen by a
 * field of its argument.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime.Modding;
namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Dispatcher for hook slot 1414. A non-null delegate runs with the same context and memory,
    /// and Force_StartUp__Fv_Orig is then skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1414)]
    public static void Force_StartUp__Fv(CpuContext c, IMemory m) {
        var __hook = __HookSlots[1414];
        if (__hook != null) { __hook(c, m); return; }
        Force_StartUp__Fv_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Force_StartUp__Fv_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        // Reserves a 32-byte frame. RA and S0 to S2 are stored at SP+28 down to SP+16 and reloaded
        // before SP is restored, so the caller keeps its S registers.
        uint temp_sp_1 = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(-32)), c.SP, temp_sp_1);
        // A0 becomes the start of a 16-byte table at 0x80120000+4176 and V1 its end. The unsigned
        // A0 < V1 test is the loop-entry check, and it holds because the end lies 16 bytes above
        // the start.
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) Lui(2, c.V0);
        uint temp_v0_2 = c.V0;
        c.A0 = c.V0 + 4176;
        if (Pgxp.CpuTracking) Addi(4, 2, unchecked((short)4176), c.A0, temp_v0_2);
        uint temp_a0 = c.A0;
        c.V1 = c.A0 + 16;
        if (Pgxp.CpuTracking) Addi(3, 4, unchecked((short)16), c.V1, temp_a0);
        uint temp_a0_2 = c.A0;
        uint temp_v1_1 = c.V1;
        c.V0 = (temp_a0_2 < temp_v1_1) ? 1u : 0u;
        if (Pgxp.CpuTracking) Sltu(2, 4, 3, c.V0, temp_a0_2, temp_v1_1);
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) Sw(18, c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) Sw(17, c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) Sw(16, c.SP + 16, c.S0);
        if (c.V0 != 0u) {
            // A1 keeps the end address for the exit test. V1 points at byte 7 of the current
            // record, so V1-6, V1-5, V1-3 and V1-1 address bytes 1, 2, 4 and 6.
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) Move(5, 3, c.A1);
            uint temp_a0_1 = c.A0;
            c.V1 = c.A0 + 7;
            if (Pgxp.CpuTracking) Addi(3, 4, unchecked((short)7), c.V1, temp_a0_1);
            while (true) {
                // Lets pending interrupts run once per pass.
                Interrupts.Poll(c, m);
                // Zeroes bytes 0, 1, 2, 4, 6 and 7 of the record; bytes 3 and 5 keep their values.
                mem.WriteU8(c.A0, (byte)0u);
                if (Pgxp.CpuTracking) InvalidateMem(c.A0, 0u);
                mem.WriteU8(c.V1 - 6, (byte)0u);
                if (Pgxp.CpuTracking) InvalidateMem(c.V1 - 6, 0u);
                mem.WriteU8(c.V1 - 5, (byte)0u);
                if (Pgxp.CpuTracking) InvalidateMem(c.V1 - 5, 0u);
                mem.WriteU8(c.V1 - 3, (byte)0u);
                if (Pgxp.CpuTracking) InvalidateMem(c.V1 - 3, 0u);
                mem.WriteU8(c.V1 - 1, (byte)0u);
                if (Pgxp.CpuTracking) InvalidateMem(c.V1 - 1, 0u);
                mem.WriteU8(c.V1, (byte)0u);
                if (Pgxp.CpuTracking) InvalidateMem(c.V1, 0u);
                // Steps A0 to the next record and stops once it reaches the end. With the 16-byte
                // span this makes two passes: A0 is B, then B+8, and the loop exits when A0 equals
                // B+16.
                uint temp_a0_3 = c.A0;
                c.A0 = c.A0 + 8;
                if (Pgxp.CpuTracking) Addi(4, 4, unchecked((short)8), c.A0, temp_a0_3);
                uint temp_a0_4 = c.A0;
                uint temp_a1 = c.A1;
                c.V0 = (temp_a0_4 < temp_a1) ? 1u : 0u;
                if (Pgxp.CpuTracking) Sltu(2, 4, 5, c.V0, temp_a0_4, temp_a1);
                if (c.V0 == 0u) break;
                uint temp_v1_2 = c.V1;
                c.V1 = c.V1 + 8;
                if (Pgxp.CpuTracking) Addi(3, 3, unchecked((short)8), c.V1, temp_v1_2);
            }
            // V1 moves one more step after the exit, but that value is not read before V1 is
            // reloaded further down.
            uint temp_v1_3 = c.V1;
            c.V1 = c.V1 + 8;
            if (Pgxp.CpuTracking) Addi(3, 3, unchecked((short)8), c.V1, temp_v1_3);
        }
        // A0 = 0x800D0000-18696 is the only argument to VSyncCallback_nfs4. RA is set to a fixed
        // address before each call, so a callee that saves or reads RA sees a constant value.
        c.A0 = 2148335616;
        if (Pgxp.CpuTracking) Lui(4, c.A0);
        uint temp_a0_5 = c.A0;
        c.A0 = c.A0 - 18696;
        if (Pgxp.CpuTracking) Addi(4, 4, unchecked((short)(-18696)), c.A0, temp_a0_5);
        c.RA = 2148318684;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        VSyncCallback_nfs4(c, m);
        c.V0 = 2148335616;
        if (Pgxp.CpuTracking) Lui(2, c.V0);
        uint temp_v0_3 = c.V0;
        // S2, S0 and S1 are callee-saved under the MIPS convention. Their values (the address in
        // S2, the base 0x80120000-3228 in S0 and the address 0x80110000+3340 in S1) therefore
        // survive the first Sched_AddFunction call and are reused by the second.
        c.S2 = c.V0 - 18144;
        if (Pgxp.CpuTracking) Addi(18, 2, unchecked((short)(-18144)), c.S2, temp_v0_3);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) Move(5, 18, c.A1);
        c.A3 = 50u;
        if (Pgxp.CpuTracking) Const(7, c.A3);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) Lui(2, c.V0);
        uint temp_v0_4 = c.V0;
        c.S0 = c.V0 - 3228;
        if (Pgxp.CpuTracking) Addi(16, 2, unchecked((short)(-3228)), c.S0, temp_v0_4);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) Lui(2, c.V0);
        // Arguments for Sched_AddFunction: A0 is the word at S0+16, A1 the address in S2, A2 the
        // word at S1, and A3 the constant 50.
        c.A0 = mem.ReadU32(c.S0 + 16u);
        if (Pgxp.CpuTracking) Lw(4, c.S0 + 16u, c.A0);
        c.A2 = mem.ReadU32(c.V0 + 3340u);
        if (Pgxp.CpuTracking) Lw(6, c.V0 + 3340u, c.A2);
        uint temp_v0_5 = c.V0;
        c.S1 = c.V0 + 3340;
        if (Pgxp.CpuTracking) Addi(17, 2, unchecked((short)3340), c.S1, temp_v0_5);
        c.RA = 2148318728;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi(c, m);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) Lui(2, c.V0);
        // Only a word equal to exactly 1 at 0x80110000+17584 adds the second function; any other
        // value skips it.
        c.V1 = mem.ReadU32(c.V0 + 17584u);
        if (Pgxp.CpuTracking) Lw(3, c.V0 + 17584u, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) Const(2, c.V0);
        // A1 is rebuilt from S2 because the call may have changed the argument registers.
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) Move(5, 18, c.A1);
        if (c.V1 == c.V0) {
            // A0 is reloaded from S0+16 for the same reason. A2 now comes from the next word,
            // S1+4, while A1 and A3 match the first call.
            c.A0 = mem.ReadU32(c.S0 + 16u);
            if (Pgxp.CpuTracking) Lw(4, c.S0 + 16u, c.A0);
            c.A2 = mem.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) Lw(6, c.S1 + 4u, c.A2);
            c.A3 = 50u;
            if (Pgxp.CpuTracking) Const(7, c.A3);
            c.RA = 2148318764;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi(c, m);
        }
        // Restores RA and S0 to S2 from the frame and releases the 32 bytes.
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 28u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) Lw(16, c.SP + 16u, c.S0);
        uint temp_sp_2 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)32), c.SP, temp_sp_2);
    }

    /// <summary>
    /// Dispatcher for hook slot 1415. An installed delegate replaces Force_Disable__Fv_Orig
    /// entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1415)]
    public static void Force_Disable__Fv(CpuContext c, IMemory m) {
        var __hook = __HookSlots[1415];
        if (__hook != null) { __hook(c, m); return; }
        Force_Disable__Fv_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Force_Disable__Fv_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        // Only RA needs saving, at SP+16 of a 24-byte frame, because this routine uses no S
        // registers.
        uint temp_sp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(-24)), c.SP, temp_sp);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) Lui(2, c.V0);
        uint temp_v0_2 = c.V0;
        c.A0 = c.V0 + 4176;
        if (Pgxp.CpuTracking) Addi(4, 2, unchecked((short)4176), c.A0, temp_v0_2);
        uint temp_a0 = c.A0;
        c.V1 = c.A0 + 16;
        if (Pgxp.CpuTracking) Addi(3, 4, unchecked((short)16), c.V1, temp_a0);
        uint temp_a0_2 = c.A0;
        uint temp_v1_1 = c.V1;
        c.V0 = (temp_a0_2 < temp_v1_1) ? 1u : 0u;
        if (Pgxp.CpuTracking) Sltu(2, 4, 3, c.V0, temp_a0_2, temp_v1_1);
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 16, c.RA);
        // Same two-record walk as in Force_StartUp__Fv_Orig, but it zeroes only bytes 6 and 7 of
        // each record (V1-1 and V1). Byte 0, which Force_IsForceOn__FP8Car_tObj_Orig reads, is
        // left unchanged.
        if (c.V0 != 0u) {
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) Move(5, 3, c.A1);
            uint temp_a0_1 = c.A0;
            c.V1 = c.A0 + 7;
            if (Pgxp.CpuTracking) Addi(3, 4, unchecked((short)7), c.V1, temp_a0_1);
            while (true) {
                Interrupts.Poll(c, m);
                mem.WriteU8(c.V1 - 1, (byte)0u);
                if (Pgxp.CpuTracking) InvalidateMem(c.V1 - 1, 0u);
                mem.WriteU8(c.V1, (byte)0u);
                if (Pgxp.CpuTracking) InvalidateMem(c.V1, 0u);
                uint temp_a0_3 = c.A0;
                c.A0 = c.A0 + 8;
                if (Pgxp.CpuTracking) Addi(4, 4, unchecked((short)8), c.A0, temp_a0_3);
                uint temp_a0_4 = c.A0;
                uint temp_a1 = c.A1;
                c.V0 = (temp_a0_4 < temp_a1) ? 1u : 0u;
                if (Pgxp.CpuTracking) Sltu(2, 4, 5, c.V0, temp_a0_4, temp_a1);
                if (c.V0 == 0u) break;
                uint temp_v1_2 = c.V1;
                c.V1 = c.V1 + 8;
                if (Pgxp.CpuTracking) Addi(3, 3, unchecked((short)8), c.V1, temp_v1_2);
            }
            uint temp_v1_3 = c.V1;
            c.V1 = c.V1 + 8;
            if (Pgxp.CpuTracking) Addi(3, 3, unchecked((short)8), c.V1, temp_v1_3);
        }
        // PadSetActAlign is called twice with the same A1 address, 0x80140000-5328: first with A0
        // = 0, then with A0 = 4. A1 is rebuilt before the second call because the first may change
        // it.
        c.A1 = 2148794368;
        if (Pgxp.CpuTracking) Lui(5, c.A1);
        uint temp_a1_1 = c.A1;
        c.A1 = c.A1 - 5328;
        if (Pgxp.CpuTracking) Addi(5, 5, unchecked((short)(-5328)), c.A1, temp_a1_1);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) Move(4, 0, c.A0);
        c.RA = 2148318864;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        PadSetActAlign(c, m);
        c.A1 = 2148794368;
        if (Pgxp.CpuTracking) Lui(5, c.A1);
        uint temp_a1_2 = c.A1;
        c.A1 = c.A1 - 5328;
        if (Pgxp.CpuTracking) Addi(5, 5, unchecked((short)(-5328)), c.A1, temp_a1_2);
        c.A0 = 4u;
        if (Pgxp.CpuTracking) Const(4, c.A0);
        c.RA = 2148318880;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        PadSetActAlign(c, m);
        // Passes 0 in A0 to VSyncCallback_nfs4, replacing the address that Force_StartUp__Fv_Orig
        // passed.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) Move(4, 0, c.A0);
        c.RA = 2148318888;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        VSyncCallback_nfs4(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 16u, c.RA);
        uint temp_sp_2 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)24), c.SP, temp_sp_2);
    }

    /// <summary>
    /// Dispatcher for hook slot 1416. A delegate must leave its own result in V0, since this
    /// routine's result is read from there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1416)]
    public static void Force_IsForceOn__FP8Car_tObj(CpuContext c, IMemory m) {
        var __hook = __HookSlots[1416];
        if (__hook != null) { __hook(c, m); return; }
        Force_IsForceOn__FP8Car_tObj_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Force_IsForceOn__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Leaf routine with no stack frame. The signed word at 0x80140000-6440 gates the test: a
        // value of 2 or more returns V0 = 0 at once.
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 6440u);
        if (Pgxp.CpuTracking) Lw(2, c.V0 - 6440u, c.V0);
        uint temp_v0 = c.V0;
        c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
        if (Pgxp.CpuTracking) Slti(2, 2, unchecked((short)2), c.V0, temp_v0);
        if (c.V0 == 0u) {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) Move(2, 0, c.V0);
            return;
        }
        c.V0 = 0u;
        if (Pgxp.CpuTracking) Move(2, 0, c.V0);
        // The word at offset 596 of the incoming A0 selects a record. Only 0 or 1 passes the
        // unsigned test, so negative values also fail, and any other value returns 0.
        c.A0 = mem.ReadU32(c.A0 + 596u);
        if (Pgxp.CpuTracking) Lw(4, c.A0 + 596u, c.A0);
        uint temp_a0 = c.A0;
        c.V0 = (c.A0 < 2u) ? 1u : 0u;
        if (Pgxp.CpuTracking) Sltiu(2, 4, (ushort)2, c.V0, temp_a0);
        if (c.V0 == 0u) {
            uint temp_a0_2 = c.A0;
            // This shift is computed, but V0 is overwritten with 0 before the return.
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking) Sll(2, 4, 3, c.V0, temp_a0_2);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) Move(2, 0, c.V0);
            return;
        }
        // Index times 8 plus 0x80120000+4176 addresses the same records that the other two
        // routines clear; for example, index 1 gives base+8.
        uint temp_a0_1 = c.A0;
        c.V0 = c.A0 << 3;
        if (Pgxp.CpuTracking) Sll(2, 4, 3, c.V0, temp_a0_1);
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking) Lui(3, c.V1);
        uint temp_v1 = c.V1;
        c.V1 = c.V1 + 4176;
        if (Pgxp.CpuTracking) Addi(3, 3, unchecked((short)4176), c.V1, temp_v1);
        uint temp_v0_1 = c.V0;
        uint temp_v1_1 = c.V1;
        c.V0 = temp_v0_1 + temp_v1_1;
        if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, temp_v0_1, temp_v1_1);
        c.V0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) Invalidate(2);
        uint temp_v0_2 = c.V0;
        // XOR with 1 followed by unsigned < 1 gives 1 only when the byte is exactly 1. Byte 1
        // becomes 0, so V0 = 1; byte 0 becomes 1, so V0 = 0; byte 3 becomes 2, so V0 = 0.
        c.V0 = c.V0 ^ 1u;
        if (Pgxp.CpuTracking) Ori(2, 2, (ushort)1, c.V0, temp_v0_2);
        uint temp_v0_3 = c.V0;
        c.V0 = (temp_v0_3 < 1u) ? 1u : 0u;
        if (Pgxp.CpuTracking) Sltiu(2, 2, (ushort)1, c.V0, temp_v0_3);
    }

    /// <summary>
    /// Dispatcher for hook slot 1417. With no delegate installed it calls Force_Pause__Fv_Orig with
    /// the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1417)]
    public static void Force_Pause__Fv(CpuContext c, IMemory m) {
        var __hook = __HookSlots[1417];
        if (__hook != null) { __hook(c, m); return; }
        Force_Pause__Fv_Orig(c, m);
    }
}
