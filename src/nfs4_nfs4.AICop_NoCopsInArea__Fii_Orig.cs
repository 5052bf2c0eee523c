/*
 * Runs AI startup routines and a cop-proximity check over tables of car pointers in emulated
 * memory, keeping registers and the stack in a CpuContext as the emulated machine would. Each
 * public method with a HookSlot runs the installed hook instead of its _Orig body, or falls
 * through to that body when the slot is empty. The _Orig bodies reserve a stack frame and save the
 * callee-saved registers they reuse. They pass arguments in A0 and A1 and results in V0, and
 * restore everything before returning. Every register step is mirrored into the Pgxp CPU tracker
 * when tracking is on, and loops call Interrupts.Poll on each pass.
 */
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Returns 1 in V0 when no car in the table is closer than A1 to A0 by
    /// AIWorld_ApxSplineDistance, and 0 as soon as one is. Only cars whose word at offset 1392 has
    /// bit value 4 clear are measured.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AICop_NoCopsInArea__Fii_Orig(CpuContext c, IMemory m)
    {
        PSMemory ms = (PSMemory)m;
        uint pre_SP = c.SP;
        // Reserves a 40-byte frame and stores S0 to S3 and RA at offsets 16 to 32, so the caller
        // gets its values back unchanged at the end.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, pre_SP); }
        ms.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        // A0 and A1 are copied into S2 and S3 because the argument registers are reused for the
        // distance call on every pass.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        ms.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 5, c.S3); }
        ms.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // S1 is the loop index and S0 walks the car pointer table, 4 bytes per entry, so S0 always
        // points at entry S1.
        c.S1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        ms.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        uint pre_V0_149 = c.V0;
        c.S0 = c.V0 + 3448u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, unchecked((short)3448), c.S0, pre_V0_149); }
        ms.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }

        while (true)
        {
            // Poll lets pending interrupts run during a loop whose length depends on a count held
            // in memory.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The car count is read again on every pass rather than cached, so a change made
            // during the distance call is seen at the next check.
            c.V0 = ms.ReadU32(c.V0 - 9472u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9472u, c.V0); }
            uint pre_S1_124 = c.S1;
            uint pre_V0_125 = c.V0;
            // Signed compare: with a count of zero or below the loop ends at once and the result
            // is 1.
            c.V0 = ((int)(pre_S1_124) < (int)(pre_V0_125)) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 2, c.V0, pre_S1_124, pre_V0_125); }
            if (c.V0 == 0)
            {
                // Loading 1 before leaving makes "no car in range" the result once every entry has
                // been checked.
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                break;
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // A0 holds the current car pointer, which is also the first argument of the distance
            // call.
            c.A0 = ms.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            c.V0 = ms.ReadU32(c.A0 + 1392u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 1392u, c.V0); }
            uint pre_V0_139 = c.V0;
            // Only bit value 4 of the word at offset 1392 is tested. When it is set, the car is
            // skipped without a distance call and counts as out of range.
            c.V0 = c.V0 & 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)4, c.V0, pre_V0_139); }
            if (c.V0 == 0)
            {
                // The second argument to the distance call is the caller's A0, kept in S2.
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                // RA gets the emulated return address as a jump-and-link would set it, since the
                // callee may save and restore it.
                c.RA = 0x80067370u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AIWorld_ApxSplineDistance__FP8Car_tObji(c, m);
                // Takes the absolute value of the signed distance, so -300 becomes 300 and cars on
                // either side are treated alike.
                if ((int)(c.V0) < 0)
                {
                    uint pre_V0_134 = 0u;
                    uint pre_V0_135 = c.V0;
                    c.V0 = pre_V0_134 - pre_V0_135;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, pre_V0_134, pre_V0_135); }
                }
                uint pre_V0_130 = c.V0;
                uint pre_S3_131 = c.S3;
                // Strict signed compare with the caller's A1: with A1 = 500, a distance of 499
                // returns 0, while 500 moves on to the next car.
                c.V0 = ((int)(pre_V0_130) < (int)(pre_S3_131)) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 19, c.V0, pre_V0_130, pre_S3_131); }
                if (c.V0 != 0)
                {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    break;
                }
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            uint pre_S0_140 = c.S0;
            c.S0 = c.S0 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)4, c.S0, pre_S0_140); }
            uint pre_S1_142 = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, pre_S1_142); }
        }

        // Restores the saved registers and releases the frame; V0 still holds the 0 or 1 result.
        c.RA = ms.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
        c.S3 = ms.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        c.S2 = ms.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = ms.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = ms.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint pre_SP_181 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, pre_SP_181); }
        return;
    }

    /// <summary>
    /// A hook installed in slot 214 replaces the original body entirely; the original runs only
    /// when the slot is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(214)]
    public static void AIInit_StartUp1__Fv(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[214];
        if (hook != null) { hook(c, m); return; }
        AIInit_StartUp1__Fv_Orig(c, m);
    }

    /// <summary>
    /// Runs AI_TrafficStartUp, fills an 80-word table through rdiv, then runs AITune_StartUp1,
    /// AIDataRecord_t StartUp1 and func_8005816C in that order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIInit_StartUp1__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory ms = (PSMemory)m;
        uint pre_SP = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, pre_SP); }
        ms.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
        ms.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        ms.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        c.RA = 0x800673C4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        AI_TrafficStartUp__Fv(c, m);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // S0 is the table index starting at 1, kept in a callee-saved register so it survives each
        // rdiv call.
        c.S0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
        // Entry 0 of the table is set to 0 directly and S1 then points at entry 1, so the loop
        // fills entries 1 through 79.
        ms.WriteU32(c.V0 - 3376u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 3376u, 0u); }
        uint pre_V0_65 = c.V0;
        c.V0 = c.V0 - 3376u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-3376), c.V0, pre_V0_65); }
        uint pre_V0_66 = c.V0;
        c.S1 = c.V0 + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, unchecked((short)4), c.S1, pre_V0_66); }

        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = 65536u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint pre_S0_73 = c.S0;
            // rdiv gets A0 = 65536 and A1 = index shifted left by 14, e.g. index 3 gives 49152 and
            // index 79 gives 1294336.
            c.A1 = c.S0 << 14;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 16, 14, c.A1, pre_S0_73); }
            c.RA = 0x800673E4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            rdiv(c, m);
            ms.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
            uint pre_S0_81 = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, pre_S0_81); }
            uint pre_S0_82 = c.S0;
            // The loop stops once index 79 has been written, before S1 advances, so exactly 80
            // words are written in all.
            c.V0 = ((int)(pre_S0_82) < 80) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)80), c.V0, pre_S0_82); }
            if (c.V0 == 0) break;
            uint pre_S1_88 = c.S1;
            c.S1 = c.S1 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, pre_S1_88); }
        }

        uint pre_S1_92 = c.S1;
        c.S1 = c.S1 + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, pre_S1_92); }
        c.RA = 0x80067400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // These three calls run only after the whole table is filled.
        AITune_StartUp1__Fv(c, m);
        c.RA = 0x80067408u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        StartUp1__14AIDataRecord_t(c, m);
        c.RA = 0x80067410u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8005816C(c, m);
        c.RA = ms.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
        c.S1 = ms.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = ms.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint pre_SP_127 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, pre_SP_127); }
        return;
    }

    /// <summary>
    /// A hook installed in slot 215 replaces the original body entirely; the original runs only
    /// when the slot is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(215)]
    public static void AIInit_StartUp2__Fv(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[215];
        if (hook != null) { hook(c, m); return; }
        AIInit_StartUp2__Fv_Orig(c, m);
    }

    /// <summary>
    /// Runs AISpeeds_StartUp and AIInit_LoadConfigs, starts the script of each car, and runs four
    /// more startup routines. It then initializes physics and AI state for each car.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIInit_StartUp2__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory ms = (PSMemory)m;
        uint pre_SP = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, pre_SP); }
        ms.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
        ms.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        ms.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        ms.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        c.RA = 0x8006743Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        AISpeeds_StartUp__Fv(c, m);
        // S0 is set between the two calls; as a callee-saved register it survives
        // AIInit_LoadConfigs and serves as the script loop index.
        c.S0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
        c.RA = 0x80067444u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        AIInit_LoadConfigs__Fv(c, m);
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The car count is read after the configs load. It sits 24 bytes below the count that
        // AICop_NoCopsInArea__Fii_Orig reads.
        c.V0 = ms.ReadU32(c.V0 - 9496u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9496u, c.V0); }
        // With a count of zero or below, the script loop is skipped, because the do-while below
        // would otherwise run once.
        if ((int)(c.V0) <= 0)
        {
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint pre_V0_78 = c.V0;
            // S1 walks a car pointer table at offset 3232, 4 bytes per car.
            c.S1 = c.V0 + 3232u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, unchecked((short)3232), c.S1, pre_V0_78); }

            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = ms.ReadU32(c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
                uint pre_S1_84 = c.S1;
                c.S1 = c.S1 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, pre_S1_84); }
                uint pre_A0_87 = c.A0;
                // AIScript_Startup receives the address 1268 bytes into the car record, not the
                // car pointer itself.
                c.A0 = c.A0 + 1268u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)1268, c.A0, pre_A0_87); }
                c.RA = 0x8006746Cu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AIScript_Startup__FP10AIScript_t(c, m);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // The count is reloaded after each call, so the loop bound follows any change the
                // call makes.
                c.V0 = ms.ReadU32(c.V0 - 9496u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9496u, c.V0); }
                uint pre_S0_96 = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, pre_S0_96); }
                uint pre_S0_97 = c.S0;
                uint pre_V0_98 = c.V0;
                c.V0 = (((int)(pre_S0_97) < (int)(pre_V0_98))) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, pre_S0_97, pre_V0_98); }
            } while (c.V0 != 0);
        }
        // S2 is the index for the second car loop; zeroing it before the calls relies on it being
        // callee-saved.
        c.S2 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        c.RA = 0x8006748Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        AIPerson_Startup__Fv(c, m);
        c.RA = 0x80067494u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        StartUp2__14AIDataRecord_t(c, m);
        c.RA = 0x8006749Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_8006D43C(c, m);
        c.RA = 0x800674A4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80073858(c, m);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint pre_V0_145 = c.V0;
        // S1 is reset to the table start because the first loop left it past the last car it
        // visited.
        c.S1 = c.V0 + 3232u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, unchecked((short)3232), c.S1, pre_V0_145); }

        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = ms.ReadU32(c.V0 - 9496u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9496u, c.V0); }
            uint pre_S2_154 = c.S2;
            uint pre_V0_155 = c.V0;
            c.V0 = ((int)(pre_S2_154) < (int)(pre_V0_155)) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 2, c.V0, pre_S2_154, pre_V0_155); }
            // Leaves once S2 reaches the count, re-read each pass; S2 is incremented on both
            // paths.
            if (c.V0 == 0)
            {
                uint pre_S2_167 = c.S2;
                c.S2 = c.S2 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1, c.S2, pre_S2_167); }
                break;
            }
            uint pre_S2_157 = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1, c.S2, pre_S2_157); }
            // S0 keeps the car pointer across both calls, since A0 may be overwritten by the first
            // of them.
            c.S0 = ms.ReadU32(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S1, c.S0); }
            uint pre_S1_168 = c.S1;
            c.S1 = c.S1 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, pre_S1_168); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x800674D4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Physics init runs before AIInit_InitAICar2 for the same car.
            AIPhysic_InitCar__FP8Car_tObj(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x800674DCu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIInit_InitAICar2__FP8Car_tObj(c, m);
        }

        // Restores RA and S0 to S2 and releases the 32-byte frame.
        c.RA = ms.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
        c.S2 = ms.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = ms.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = ms.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint pre_SP_226 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, pre_SP_226); }
        return;
    }

    /// <summary>
    /// A hook installed in slot 216 replaces the original body entirely; the original runs only
    /// when the slot is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(216)]
    public static void func_800674FC(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[216];
        if (hook != null) { hook(c, m); return; }
        func_800674FC_Orig(c, m);
    }

    /// <summary>
    /// Clears the word 56 bytes past GP, with no stack frame and no calls, so no registers need
    /// saving.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800674FC_Orig(CpuContext c, IMemory m)
    {
        PSMemory ms = (PSMemory)m;
        ms.WriteU32(c.GP + 56u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 56u, 0u); }
        return;
    }
}
