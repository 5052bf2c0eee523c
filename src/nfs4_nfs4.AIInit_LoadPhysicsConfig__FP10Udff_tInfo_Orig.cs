/*
 * Fills guest memory by replaying guest MIPS routines against a CpuContext and PSMemory. Each body
 * builds its own frame below SP, saves the callee-saved registers it uses and restores them before
 * popping the frame. The loader keeps the caller's info pointer in S1 and passes it to
 * Udff_GetInt__FP10Udff_tInfo once per value, storing each returned V0 into consecutive words. The
 * clear routine writes zeros, plus one word set to 1, into the car record passed in A0. The hook
 * wrappers run a registered replacement from __HookSlots when one is present and otherwise fall
 * through to the matching _Orig body, and every register or memory step is echoed to PgxpCpu when
 * Pgxp.CpuTracking is on, using MIPS register numbers such as 29 for SP and 31 for RA.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIInit_LoadPhysicsConfig__FP10Udff_tInfo_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        // The frame is 32 bytes: S0, S1, S2 and RA are saved at SP+16, +20, +24 and +28 and
        // reloaded from the same slots on exit.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // S1 holds the info pointer for the whole method because it is callee-saved and survives
        // the calls, while A0 is not.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // RA gets the guest return address of this call site before the call, as a jal would set
        // it; each call below has its own constant.
        c.RA = 2147907696u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Udff_GetInt__FP10Udff_tInfo(c, m);
        // A0 is refreshed from S1 after every call, since the callee may leave a different value
        // in the argument register.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.S0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // The first value goes to base - 5936; S0 is then moved to that address so the next four
        // values use offsets 4 to 16 from it.
        mem.WriteU32(c.S0 - 5936u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 5936u, c.V0);
        uint oldS0 = c.S0;
        c.S0 = c.S0 - 5936u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-5936), c.S0, oldS0);
        c.RA = 2147907716u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Udff_GetInt__FP10Udff_tInfo(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        mem.WriteU32(c.S0 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
        c.RA = 2147907728u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Udff_GetInt__FP10Udff_tInfo(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        mem.WriteU32(c.S0 + 8u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
        c.RA = 2147907740u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Udff_GetInt__FP10Udff_tInfo(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        mem.WriteU32(c.S0 + 12u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
        c.RA = 2147907752u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Udff_GetInt__FP10Udff_tInfo(c, m);
        // S2 is the block counter for the loop below; clearing it between the call and the store
        // is harmless because neither of them touches S2.
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        mem.WriteU32(c.S0 + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
        // Runs once with S2 = 0 and once with S2 = 1, polling interrupts at the top of each pass.
        do {
            Interrupts.Poll(c, m);
            uint oldV0;
            // Pass 0 targets base - 5916 and pass 1 targets base - 5872. The two are 44 bytes
            // apart, exactly the eleven words each pass writes.
            if (c.S2 != 0u) {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                oldV0 = c.V0;
                c.S0 = c.V0 - 5872u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(-5872), c.S0, oldV0);
            } else {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                oldV0 = c.V0;
                c.S0 = c.V0 - 5916u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(-5916), c.S0, oldV0);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147907792u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            mem.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.RA = 2147907804u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            mem.WriteU32(c.S0 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
            c.RA = 2147907816u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            mem.WriteU32(c.S0 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
            c.RA = 2147907828u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            mem.WriteU32(c.S0 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
            c.RA = 2147907840u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            mem.WriteU32(c.S0 + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
            c.RA = 2147907852u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            mem.WriteU32(c.S0 + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20u, c.V0);
            c.RA = 2147907864u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            mem.WriteU32(c.S0 + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24u, c.V0);
            c.RA = 2147907876u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            mem.WriteU32(c.S0 + 28u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28u, c.V0);
            c.RA = 2147907888u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            mem.WriteU32(c.S0 + 32u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
            c.RA = 2147907900u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            mem.WriteU32(c.S0 + 36u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36u, c.V0);
            c.RA = 2147907912u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Udff_GetInt__FP10Udff_tInfo(c, m);
            // The counter is bumped before the last store, but the store still uses S0, so the
            // eleventh value lands at S0 + 40 in the current block.
            uint oldS2 = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, oldS2);
            mem.WriteU32(c.S0 + 40u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
            uint counter = c.S2;
            // Signed compare S2 < 2: after pass 0, S2 = 1 gives V0 = 1 and the loop repeats; after
            // pass 1, S2 = 2 gives V0 = 0 and the loop exits.
            c.V0 = (int)c.S2 < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)2, c.V0, counter);
        } while (c.V0 != 0u);
        // Restores the saved registers and pops the 32 bytes, leaving SP as it was on entry.
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(224)]
    public static void AIInit_ClearAICar__FP8Car_tObj(CpuContext c, IMemory m) {
        // A non-null entry in slot 224 replaces the whole routine, and the original body then does
        // not run.
        var hook = __HookSlots[224];
        if (hook != null) {
            hook(c, m);
            return;
        }
        AIInit_ClearAICar__FP8Car_tObj_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIInit_ClearAICar__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        // The frame is 40 bytes: the scratch buffer occupies SP+16 to SP+27, S0 is saved at SP+32
        // and RA at SP+36.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, oldSp);
        mem.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        // S0 keeps the car pointer across the memset call, since A0 is reused for the buffer
        // address.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        uint baseSp = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, baseSp);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        mem.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        c.A2 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2147907988u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        memset(c, m);
        // V0 is loaded with 1 only after memset returns, since the call may leave its own result
        // in V0.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The three words are read back from the stack buffer rather than written as constants, so
        // the record receives whatever memset left in those 12 bytes.
        c.V1 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1);
        c.A3 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 20u, c.A3);
        c.T0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 24u, c.T0);
        mem.WriteU32(c.S0 + 276u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 276u, c.V1);
        mem.WriteU32(c.S0 + 280u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 280u, c.A3);
        mem.WriteU32(c.S0 + 284u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 284u, c.T0);
        mem.WriteU16(c.S0 + 380u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 380u, 0u);
        mem.WriteU32(c.S0 + 1156u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1156u, 0u);
        mem.WriteU32(c.S0 + 1160u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1160u, 0u);
        mem.WriteU32(c.S0 + 1416u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1416u, 0u);
        mem.WriteU32(c.S0 + 1408u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1408u, 0u);
        mem.WriteU32(c.S0 + 1776u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1776u, c.V0);
        mem.WriteU32(c.S0 + 1780u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1780u, 0u);
        mem.WriteU32(c.S0 + 1772u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1772u, 0u);
        mem.WriteU32(c.S0 + 1864u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1864u, 0u);
        mem.WriteU32(c.S0 + 1860u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1860u, 0u);
        mem.WriteU32(c.S0 + 1876u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1876u, 0u);
        // Restores RA and S0 from the frame and pops the 40 bytes.
        c.RA = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, frameSp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(225)]
    public static void AIInit_RestartAICar__FP8Car_tObj(CpuContext c, IMemory m) {
        // Slot 225 works the same way: a registered hook runs instead of the original body and
        // returns straight after.
        var hook = __HookSlots[225];
        if (hook != null) {
            hook(c, m);
            return;
        }
        AIInit_RestartAICar__FP8Car_tObj_Orig(c, m);
    }
}
}
