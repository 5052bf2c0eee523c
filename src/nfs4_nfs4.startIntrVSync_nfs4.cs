/*
 * Sets up and services a small callback table in emulated PlayStation memory, and provides thin
 * wrappers that jump into BIOS call vectors or write GTE control registers. startIntrVSync_nfs4
 * clears an eight-word slot table at 0x80138FE0 through startIntrVSync_helper_3, resets the
 * counter at 0x80139000, stores 0x100 through the pointer kept at 0x80139004, and passes the code
 * address 0x80106F38 with A0 = 0 to InterruptCallback_nfs4. startIntrVSync_helper_1 increments
 * that counter and calls each non-zero slot, and startIntrVSync_helper_2 replaces one slot.
 * startIntrDMA_nfs4 follows the same setup pattern for 0x8013D014 with A0 = 3. Each hook-slotted
 * wrapper checks its __HookSlots entry before running its _Orig body, and data passes between
 * these routines through CpuContext registers and shared memory.
 */
namespace Recompiled;
#pragma warning disable CS0109, CS1591

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2431)]
    public static void startIntrVSync_nfs4(CpuContext c, IMemory m) {
        // Each hook-slotted wrapper in this class dispatches the same way. A non-null entry at
        // this method's slot number runs instead of the _Orig body, and the body is skipped
        // entirely. Callers then see only the registers and memory that the hook leaves behind,
        // including V0 and the slot table.
        Action<CpuContext, IMemory> hook = __HookSlots[2431];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        startIntrVSync_nfs4_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void startIntrVSync_nfs4_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        // Opens a 24-byte stack frame, of which only SP+0x10 is used, to keep the caller's RA
        // across the two calls below. Each PgxpCpu call mirrors the preceding register or memory
        // step into the PGXP tracker and runs only when Pgxp.CpuTracking is on.
        uint addiTmp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, addiTmp);
        c.A0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint addiTmp1 = c.A0;
        // 0x80140000 - 0x7020 = 0x80138FE0. This is the base of the eight-word slot table that
        // startIntrVSync_helper_1 walks and startIntrVSync_helper_2 indexes.
        c.A0 = c.A0 - 0x7020u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -28704, c.A0, addiTmp1);
        c.V1 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 0x80140000 - 0x6FFC = 0x80139004. The word read from there is used as an address, and
        // the later store of 0x100 goes to that address, not to 0x80139004 itself.
        c.V1 = b.ReadU32(c.V1 - 0x6FFCu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x6FFCu, c.V1);
        c.V0 = 0x100u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // RA must be saved before it is overwritten to make the first call. It is reloaded from
        // this same slot before the frame closes.
        b.WriteU32(c.SP + 0x10u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10u, c.RA);
        b.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        c.At = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Resets the counter at 0x80139000 (0x80140000 - 0x7000) that startIntrVSync_helper_1
        // increments on each run.
        b.WriteU32(c.At - 0x7000u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x7000u, 0u);
        // A0 still holds 0x80138FE0, so with A1 = 8 the helper clears slots 0 to 7, which is 32
        // bytes.
        c.A1 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80106F10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        startIntrVSync_helper_3(c, m);
        // A1 = 0x80100000 + 0x6F38 = 0x80106F38, a code address handed to InterruptCallback_nfs4
        // together with A0 = 0.
        c.A1 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint addiTmp2 = c.A1;
        c.A1 = c.A1 + 0x6F38u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 28472, c.A1, addiTmp2);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x80106F20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        InterruptCallback_nfs4(c, m);
        // V0 is set to the address 0x80106FA4 (0x80100000 + 0x6FA4) after both calls, so neither
        // call can overwrite the value the caller receives.
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint addiTmp3 = c.V0;
        c.V0 = c.V0 + 0x6FA4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 28580, c.V0, addiTmp3);
        c.RA = b.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10u, c.RA);
        uint addiTmp4 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, addiTmp4);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2432)]
    public static void startIntrVSync_helper_1(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2432];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        startIntrVSync_helper_1_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void startIntrVSync_helper_1_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Loads the counter at 0x80139000, which startIntrVSync_nfs4 resets, and stores it back
        // plus one before walking the table. The addition is unsigned, so 0xFFFFFFFF wraps to 0.
        c.V0 = b.ReadU32(c.V0 - 0x7000u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x7000u, c.V0);
        uint addiTmp = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, addiTmp);
        // S0 and S1 hold the slot pointer and loop index across Dispatcher.Call. Their incoming
        // values are spilled to SP+0x10 and SP+0x14 and reloaded at the end, along with RA from
        // SP+0x18.
        b.WriteU32(c.SP + 0x14u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        b.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        c.S0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint addiTmp1 = c.S0;
        c.S0 = c.S0 - 0x7020u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -28704, c.S0, addiTmp1);
        b.WriteU32(c.SP + 0x18u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18u, c.RA);
        uint addiTmp2 = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, addiTmp2);
        c.At = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 0x7000u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x7000u, c.V0);
        // Visits the slots at 0x80138FE0 + 4 * S1 for S1 = 0 to 7, polling interrupts on each
        // pass. A slot holding 0 is skipped, and any other value is called as a code address
        // through Dispatcher.Call. Each slot is read when its turn comes, so a callback that
        // changes a later slot affects this same run.
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = b.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            if (c.V0 != 0) {
                c.RA = 0x80106F80u;
                Dispatcher.Call(c, m, c.V0);
            }
            uint addiTmp3 = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, addiTmp3);
            uint sltiTmp = c.S1;
            // Signed compare of the incremented index against 8. After the eighth slot, S1 = 8
            // gives V0 = 0 and the loop exits without advancing S0.
            c.V0 = ((int)c.S1 < 8) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 8, c.V0, sltiTmp);
            if (c.V0 == 0) break;
            uint addiTmp4 = c.S0;
            c.S0 = c.S0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, addiTmp4);
        }
        uint addiTmp5 = c.S0;
        c.S0 = c.S0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, addiTmp5);
        c.RA = b.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18u, c.RA);
        c.S1 = b.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
        c.S0 = b.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        uint addiTmp6 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, addiTmp6);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2433)]
    public static void startIntrVSync_helper_2(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2433];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        startIntrVSync_helper_2_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void startIntrVSync_helper_2_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint addiTmp = c.V0;
        // Computes the slot address 0x80138FE0 + A0 * 4; for example, A0 = 3 gives 0x80138FEC. A0
        // is used as given, so only values 0 to 7 address the table that startIntrVSync_helper_1
        // walks.
        c.V0 = c.V0 - 0x7020u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -28704, c.V0, addiTmp);
        uint sllTmp = c.A0;
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, sllTmp);
        uint addTmp = c.A0;
        uint addTmp2 = c.V0;
        c.A0 = c.A0 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, addTmp, addTmp2);
        // V0 receives the slot's previous value and is left as the result. The store happens only
        // when A1 differs, and writing A1 = 0 empties the slot so that startIntrVSync_helper_1
        // skips it.
        c.V0 = b.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        if (c.A1 != c.V0) {
            b.WriteU32(c.A0, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2434)]
    public static void startIntrVSync_helper_3(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2434];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        startIntrVSync_helper_3_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void startIntrVSync_helper_3_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        // Writes A1 zero words starting at A0 and returns V0 = 0xFFFFFFFF on both paths. With A1 =
        // 0 nothing is written. A1 is an unsigned count and is never treated as negative.
        if (c.A1 == 0) {
            uint addiTmp = c.A1;
            c.V0 = c.A1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -1, c.V0, addiTmp);
        } else {
            uint addiTmp1 = c.A1;
            c.V0 = c.A1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -1, c.V0, addiTmp1);
            // V0 counts down from A1 - 1, and the loop ends when it wraps to 0xFFFFFFFF, which
            // gives exactly A1 stores. For A1 = 8, V0 goes 7, 6, ..., 0, and reaches 0xFFFFFFFF
            // after the eighth store.
            c.V1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            while (true) {
                Interrupts.Poll(c, m);
                b.WriteU32(c.A0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0u);
                uint addiTmp2 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, addiTmp2);
                if (c.V0 == c.V1) break;
                uint addiTmp3 = c.A0;
                c.A0 = c.A0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, addiTmp3);
            }
            // A0 finishes at the start address plus 4 * A1, one word past the last zero written.
            uint addiTmp4 = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, addiTmp4);
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2435)]
    public static void func_80107000(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2435];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        func_80107000_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107000_Orig(CpuContext c, IMemory m) {
        // Jumps to the BIOS call vector at 0xB0 with function number 0x5B in T1, which is how
        // PlayStation BIOS table functions are selected. RA is left as the caller's, so this acts
        // as a tail call, and A0 to A3 reach the BIOS routine untouched.
        c.T2 = 0xB0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x5B;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2436)]
    public static void func_80107010(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2436];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        func_80107010_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107010_Orig(CpuContext c, IMemory m) {
        // Same pattern through the 0xC0 vector, with function number 0xA in T1.
        c.T2 = 0xC0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0xA;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2437)]
    public static void SetDQA(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2437];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        SetDQA_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDQA_Orig(CpuContext c, IMemory m) {
        // Writes A0 unchanged into GTE control register 27, touching no memory and no other CPU
        // register.
        Gte.WriteControl(27, c.A0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2438)]
    public static void SetDQB(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2438];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        SetDQB_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDQB_Orig(CpuContext c, IMemory m) {
        // Like SetDQA, but writes to GTE control register 28.
        Gte.WriteControl(28, c.A0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2439)]
    public static void func_80107038(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2439];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        func_80107038_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107038_Orig(CpuContext c, IMemory m) {
        // Uses the 0xA0 vector with function number 0x13 in T1, passed through as a tail call like
        // func_80107000.
        c.T2 = 0xA0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x13;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2440)]
    public static void func_80107048(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2440];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        func_80107048_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107048_Orig(CpuContext c, IMemory m) {
        // Uses the 0xB0 vector again, this time with function number 0x19 in T1.
        c.T2 = 0xB0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x19;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2441)]
    public static void startIntrDMA_nfs4(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[2441];
        if (hook is not null) {
            hook(c, m);
            return;
        }
        startIntrDMA_nfs4_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void startIntrDMA_nfs4_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        uint addiTmp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, addiTmp);
        c.A0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint addiTmp1 = c.A0;
        // 0x80140000 - 0x2FEC = 0x8013D014. It is passed with A1 = 8 to func_801072D0, the same
        // argument shape the VSync setup gives startIntrVSync_helper_3.
        c.A0 = c.A0 - 0x2FECu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -12268, c.A0, addiTmp1);
        b.WriteU32(c.SP + 0x10u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10u, c.RA);
        c.A1 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x80107070u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801072D0(c, m);
        c.A0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80140000 - 0x2FF0 = 0x8013D010 holds a pointer. A zero is stored at the address it
        // contains, and this happens before InterruptCallback_nfs4 runs.
        c.V0 = b.ReadU32(c.V0 - 0x2FF0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2FF0u, c.V0);
        c.A1 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint addiTmp2 = c.A1;
        // A1 = 0x80100000 + 0x70A4 = 0x801070A4, the code address handed to InterruptCallback_nfs4
        // together with A0 = 3.
        c.A1 = c.A1 + 0x70A4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 28836, c.A1, addiTmp2);
        b.WriteU32(c.V0, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
        c.RA = 0x8010708Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        InterruptCallback_nfs4(c, m);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint addiTmp3 = c.V0;
        // As in startIntrVSync_nfs4, V0 returns a fixed address, here 0x80107224, and RA and SP
        // are then restored from the 24-byte frame.
        c.V0 = c.V0 + 0x7224u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 29220, c.V0, addiTmp3);
        c.RA = b.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10u, c.RA);
        uint addiTmp4 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, addiTmp4);
    }
}
