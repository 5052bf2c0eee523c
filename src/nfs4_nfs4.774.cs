/*
 * Runs routines over an emulated CPU context and memory to set up and fill two paired word slots.
 * Night_InitWeatherTables__Fv_Orig makes sure the words at 0x80140000 − 4912 and − 4908 each hold
 * a result from reservememadr. It then stores two constants in the GP-relative words at +5420 and
 * +5424. Night_SetWeatherColors__Fi_Orig later reads those same two words, together with two words
 * at 0x80140000 − 4760, and calls Night_CreateNightTableElement__FiliPUc once per pair, so the
 * init routine has to run first. The public entry points check a hook slot and run a registered
 * replacement instead of the _Orig body when one is present.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static Recompiled.nfs4_nfs4;

namespace Recompiled;
public static unsafe partial class nfs4_nfs4 {
    /// <summary>
    /// Saves S0–S2 and RA in a 32-byte frame, walks the two slots with S1 as a pass counter, and
    /// reloads the saved registers before popping the frame; each Pgxp call repeats the preceding
    /// register operation for tracking when CpuTracking is on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Night_InitWeatherTables__Fv_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint PC = c.SP;
        c.SP -= 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, PC);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // S2 holds the shared high half 0x80140000; S0 becomes 0x80140000 − 4912 = 0x8013ECD0, the
        // first slot.
        c.S2 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint lo_PC = c.S0;
        c.S0 -= 4912u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(-4912)), c.S0, lo_PC);
        mem.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        while (true) {
            Poll(c, m);
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            // A slot that already holds a nonzero word is left untouched, so a repeated call does
            // not run reservememadr for it again.
            if (c.V0 != 0u) {
                uint tableBase = c.S2;
                c.A0 = c.S2 - 4872u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)(-4872)), c.A0, tableBase);
            } else {
                uint PC_0 = c.S2;
                c.A0 = c.S2 - 4872u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)(-4872)), c.A0, PC_0);
                // For an empty slot, reservememadr gets A0 = 0x80140000 − 4872, A1 = 256 and A2 =
                // 0, and its V0 result is written back into the slot.
                c.A1 = 256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                // RA is loaded with the fixed return address the callee expects, because the call
                // itself is a plain C# call.
                c.RA = 2148386428u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                reservememadr(c, m);
                mem.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            }
            uint PC_1 = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, PC_1);
            uint count = c.S1;
            // The compare is signed. S1 goes 1 then 2, so the body runs exactly twice, for the
            // slots at −4912 and −4908, and S0 only advances when another pass follows.
            c.V0 = (int)count < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)2, c.V0, count);
            if (c.V0 == 0u) break;
            uint PC_2 = c.S0;
            c.S0 = c.S0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, PC_2);
        }
        uint PC_3 = c.S0;
        c.S0 = c.S0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, PC_3);
        // Both constants are built from a high half and an OR'd low half, then stored to the
        // GP-relative words at +5420 and +5424 after the saved registers are reloaded.
        c.V1 = 5701632u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint lo_PC_0 = c.V1;
        c.V1 |= 16468u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)16468, c.V1, lo_PC_0);
        c.V0 = 7077888u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint lo_PC_1 = c.V0;
        c.V0 |= 16448u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)16448, c.V0, lo_PC_1);
        mem.WriteU32(c.GP + 5420u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5420u, c.V1);
        mem.WriteU32(c.GP + 5424u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5424u, c.V0);
        uint PC_4 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, PC_4);
    }

    /// <summary>
    /// When slot 1567 holds a registered hook, that hook runs in place of the _Orig body, which is
    /// then skipped entirely. Otherwise the call falls through with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1567)]
    public static void Night_SetWeatherColors__Fi(CpuContext c, IMemory m) {
        var hook = __HookSlots[1567];
        if (hook != null) {
            hook(c, m);
            return;
        }
        
        Night_SetWeatherColors__Fi_Orig(c, m);
    }
    
    /// <summary>
    /// Takes its argument in A0 and keeps it in S3 across both calls. S2 counts passes, while S1
    /// and S0 step through two parallel word arrays in a 40-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Night_SetWeatherColors__Fi_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint PC = c.SP;
        c.SP -= 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, PC);
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // S1 starts at 0x80140000 − 4760 and S0 at 0x80140000 − 4912, the slots filled by
        // Night_InitWeatherTables__Fv_Orig. If those slots are still zero, the fourth argument
        // below is just the A0 value.
        c.S1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        uint lo_PC = c.S1;
        c.S1 -= 4760u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-4760)), c.S1, lo_PC);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint lo_PC_0 = c.S0;
        c.S0 -= 4912u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(-4912)), c.S0, lo_PC_0);
        mem.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        do {
            Poll(c, m);
            c.A1 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
            uint PC_2 = c.S1;
            c.S1 = c.S1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, PC_2);
            c.A3 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0, c.A3);
            uint PC_1 = c.S0;
            c.S0 = c.S0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, PC_1);
            uint PC_3 = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, PC_3);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            // On pass i the callee gets A0 = argument, A1 = word i of the −4760 array, A2 = 15 and
            // A3 = slot i plus the argument. For example, argument 3 and a slot holding P gives A3
            // = P + 3.
            c.A2 = 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint tableAddr = c.A3;
            uint weather = c.S3;
            c.A3 = tableAddr + weather;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 19, c.A3, tableAddr, weather);
            c.RA = 2148386580u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Night_CreateNightTableElement__FiliPUc(c, m);
            uint count = c.S2;
            // S2 was incremented before the call, so this test fails after the second call and the
            // loop ends after exactly two calls.
            c.V0 = (int)count < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)2, c.V0, count);
        } while (c.V0 != 0u);
        c.RA = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint PC_4 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, PC_4);
    }

    /// <summary>
    /// Dispatches through hook slot 1568 the same way, running
    /// Night_GenerateAllLightTables__Fv_Orig only when no hook is registered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1568)]
    public static void Night_GenerateAllLightTables__Fv(CpuContext c, IMemory m) {
        var hook = __HookSlots[1568];
        if (hook != null) {
            hook(c, m);
            return;
        }
        
        Night_GenerateAllLightTables__Fv_Orig(c, m);
    }
}
