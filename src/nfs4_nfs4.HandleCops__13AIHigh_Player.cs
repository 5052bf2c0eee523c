/*
 * Runs an update of an AIHigh_Player object whose address arrives in A0, working on the MIPS
 * register set held in CpuContext and on emulated memory. When the global word at 0x8013DB00 is
 * zero, it only builds and tears down its stack frame. Otherwise it calls MaintainAvailableCops,
 * tries CheckIfABlockadeCanBeSetup and SetupBlockade, and calls CleanupBlockaders when a linked
 * record's field is zero. It then adjusts fields at object offsets 140, 160 and 172 and finishes
 * with CheckForNewLevel and HandlePullOver. Each public entry point first checks its numbered slot
 * in __HookSlots, so a registered hook replaces the whole body.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Slot 181 in __HookSlots decides what runs. A non-null hook gets the same context and memory,
    /// and HandleCops__13AIHigh_Player_Orig is skipped entirely, so a hook that still wants the
    /// default behaviour must call it itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(181)]
    public static void HandleCops__13AIHigh_Player(CpuContext ctx, IMemory memory)
    {
        var hook = __HookSlots[181];
        if (hook != null) { hook(ctx, memory); return; }
        HandleCops__13AIHigh_Player_Orig(ctx, memory);
    }

    /// <summary>
    /// Expects A0 to hold the object address and SP to point at usable emulated stack; results are
    /// left in memory and object fields, not returned. Every statement guarded by Pgxp.CpuTracking
    /// mirrors the step before it into the PGXP tracker using MIPS register numbers (2 = V0, 3 =
    /// V1, 4-7 = A0-A3, 16-18 = S0-S2, 29 = SP, 31 = RA), so keep each guard paired with its
    /// operation when editing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void HandleCops__13AIHigh_Player_Orig(CpuContext ctx, IMemory mem)
    {
        // The cast assumes the IMemory passed in is a PSMemory; callees still receive the uncast
        // mem.
        var memory = (PSMemory)mem;
        uint t0 = 0, t1 = 0;

        // 0x80140000 - 9472 addresses the global word at 0x8013DB00; a zero there skips every
        // update below.
        ctx.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
        ctx.V0 = memory.ReadU32(ctx.V0 - 9472u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.V0 - 9472u, ctx.V0); }
        // Reserves 32 bytes and stores S0, S1, S2 and RA at SP+16, +20, +24 and +28, because the
        // calls below may clobber them.
        ctx.SP -= 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, ctx.SP, ctx.SP + 32); }
        memory.WriteU32(ctx.SP + 20u, ctx.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, ctx.SP + 20u, ctx.S1); }
        ctx.S1 = ctx.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, ctx.S1); }
        memory.WriteU32(ctx.SP + 16u, ctx.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, ctx.SP + 16u, ctx.S0); }
        // S0 points at object offset 140. S2 holds the pointer stored at object offset 156 and
        // stays valid across the calls because S2 is callee-saved.
        ctx.S0 = ctx.S1 + 140u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 17, 140, ctx.S0, ctx.S1); }
        memory.WriteU32(ctx.SP + 28u, ctx.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, ctx.SP + 28u, ctx.RA); }
        memory.WriteU32(ctx.SP + 24u, ctx.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, ctx.SP + 24u, ctx.S2); }
        ctx.S2 = memory.ReadU32(ctx.S0 + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, ctx.S0 + 16u, ctx.S2); }
        if (ctx.V0 != 0u)
        {
            // RA is set to the return address the callee would see after a jal. A0 still holds the
            // object here, so MaintainAvailableCops receives it without a move.
            ctx.RA = 0x800632ECu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            MaintainAvailableCops__13AIHigh_Player(ctx, mem);
            ctx.A0 = ctx.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, ctx.A0); }
            ctx.RA = 0x800632F4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            CheckIfABlockadeCanBeSetup__13AIHigh_Player(ctx, mem);
            // V0 is the result of CheckIfABlockadeCanBeSetup; any nonzero value triggers
            // SetupBlockade.
            if (ctx.V0 != 0u)
            {
                ctx.A0 = ctx.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, ctx.A0); }
                ctx.RA = 0x80063304u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
                SetupBlockade__13AIHigh_Player(ctx, mem);
            }
            // A zero word at offset 8 of the record S2 points to triggers CleanupBlockaders with
            // A1 = 0.
            ctx.V0 = memory.ReadU32(ctx.S2 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.S2 + 8u, ctx.V0); }
            if (ctx.V0 == 0u)
            {
                ctx.A0 = ctx.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, ctx.A0); }
                ctx.A1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, ctx.A1); }
                ctx.RA = 0x80063320u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
                CleanupBlockaders__13AIHigh_Playeri(ctx, mem);
            }
            // Multiplies the words at offsets 1380 and 1364 of the structure the object's first
            // word points to. Only the low 32 bits (LO) are used later, as A3, and HI is ignored.
            ctx.V0 = memory.ReadU32(ctx.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.S1, ctx.V0); }
            ctx.V1 = memory.ReadU32(ctx.V0 + 1380u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ctx.V0 + 1380u, ctx.V1); }
            ctx.V0 = memory.ReadU32(ctx.V0 + 1364u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.V0 + 1364u, ctx.V0); }
            t0 = ctx.V1;
            t1 = ctx.V0;
            long prod1 = (long)(int)t0 * (long)(int)t1;
            ctx.LO = (uint)prod1;
            ctx.HI = (uint)(prod1 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, ctx.HI, ctx.LO, t0, t1, true); }
            ctx.A1 = ctx.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, ctx.A1); }
            // Sums the object's words at offsets 112 and 116, and the sign of that sum picks
            // between the two branches below. A2 comes from the global word at 0x8013D844 and
            // serves as the step amount in both branches.
            ctx.V0 = memory.ReadU32(ctx.S1 + 112u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.S1 + 112u, ctx.V0); }
            ctx.V1 = memory.ReadU32(ctx.S1 + 116u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ctx.S1 + 116u, ctx.V1); }
            ctx.A2 = 0x80140000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, ctx.A2); }
            ctx.A2 = memory.ReadU32(ctx.A2 - 10172u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, ctx.A2 - 10172u, ctx.A2); }
            t0 = ctx.V0;
            t1 = ctx.V1;
            ctx.V0 = t0 + t1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, ctx.V0, t0, t1); }
            ctx.A3 = ctx.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, ctx.A3, ctx.LO); }
            // A non-positive sum adds the step in A2 to the word at object offset 172 and leaves
            // offset 140 alone.
            if ((int)ctx.V0 <= 0)
            {
                uint tmp = ctx.A3;
                ctx.A0 = ctx.A3 >> 31;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 7, 31, ctx.A0, tmp); }
                ctx.V0 = memory.ReadU32(ctx.S0 + 32u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.S0 + 32u, ctx.V0); }
                uint impl1 = ctx.V0;
                uint impl2 = ctx.A2;
                ctx.V0 = impl1 + impl2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, ctx.V0, impl1, impl2); }
                memory.WriteU32(ctx.S0 + 32u, ctx.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.S0 + 32u, ctx.V0); }
            }
            else
            {
                uint tmp = ctx.A3;
                // A0 becomes 1 when the product is negative and 0 otherwise; it later selects the
                // subtraction size.
                ctx.A0 = ctx.A3 >> 31;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 7, 31, ctx.A0, tmp); }
                // A positive sum clears offset 172, then examines the word at offset 140.
                memory.WriteU32(ctx.S0 + 32u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, ctx.S0 + 32u, 0u); }
                ctx.V1 = memory.ReadU32(ctx.S1 + 140u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ctx.S1 + 140u, ctx.V1); }
                if ((int)ctx.V1 >= 0)
                {
                    ctx.V0 = ctx.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, ctx.V0); }
                }
                else
                {
                    // Adding 0xFFFF before the arithmetic shift by 16 makes negative values round
                    // toward zero. For example, 0xFFFE8000 becomes 0xFFFF7FFF, and shifting that
                    // by 16 gives -1 instead of the -2 a plain shift would give.
                    ctx.V0 = ctx.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, ctx.V0); }
                    uint imm_ori2 = 0u;
                    ctx.V0 = 0xFFFFu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)0xFFFFu, ctx.V0, imm_ori2); }
                    t0 = ctx.V1;
                    t1 = ctx.V0;
                    ctx.V0 = t0 + t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, ctx.V0, t0, t1); }
                }
                uint tmp_sra = ctx.V0;
                ctx.V0 = (uint)((int)ctx.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, ctx.V0, tmp_sra); }
                uint tmp_slti = ctx.V0;
                // The reduction below happens only when that integer part is -1 or greater; -2 or
                // less leaves offset 140 unchanged.
                ctx.V0 = ((int)ctx.V0 < (int)-1) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, -1, ctx.V0, tmp_slti); }
                if (ctx.V0 == 0u)
                {
                    // V0 ends as A2 << 15 when the product was negative and A2 << 16 otherwise.
                    // For example, with A2 = 1 and a non-negative product, offset 140 goes from
                    // 0x00030000 to 0x00020000.
                    if (ctx.A0 != 0u)
                    {
                        uint tmpA = ctx.A2;
                        ctx.V0 = ctx.A2 << 0xF;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 0xF, ctx.V0, tmpA); }
                    }
                    else
                    {
                        uint tmpB = ctx.A2;
                        ctx.V0 = ctx.A2 << 0xF;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 0xF, ctx.V0, tmpB); }
                        uint tmpC = ctx.A2;
                        ctx.V0 = ctx.A2 << 0x10;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 0x10, ctx.V0, tmpC); }
                    }
                    t0 = ctx.V1;
                    t1 = ctx.V0;
                    ctx.V0 = t0 - t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, ctx.V0, t0, t1); }
                    memory.WriteU32(ctx.S1 + 140u, ctx.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.S1 + 140u, ctx.V0); }
                    // A1 still equals S0, so this rereads the value just written at offset 140. It
                    // is then truncated toward zero the same way before its shift by 16.
                    ctx.A0 = memory.ReadU32(ctx.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, ctx.A1, ctx.A0); }
                    if ((int)ctx.A0 >= 0)
                    {
                        uint imm1 = 0u;
                        ctx.V0 = 0xFFFFu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)0xFFFFu, ctx.V0, imm1); }
                    }
                    else
                    {
                        uint imm2 = 0u;
                        ctx.V0 = 0xFFFFu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)0xFFFFu, ctx.V0, imm2); }
                        t0 = ctx.A0;
                        t1 = ctx.V0;
                        ctx.A0 = t0 + t1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, ctx.A0, t0, t1); }
                    }
                    // A1 + 16 is object offset 156, the same pointer loaded into S2, reread from
                    // memory. Its word at offset 36 is multiplied by the global word at
                    // 0x8013D8E8, and only LO is kept.
                    ctx.V0 = memory.ReadU32(ctx.A1 + 16u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.A1 + 16u, ctx.V0); }
                    ctx.V1 = memory.ReadU32(ctx.V0 + 36u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ctx.V0 + 36u, ctx.V1); }
                    ctx.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                    ctx.V0 = memory.ReadU32(ctx.V0 - 10008u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.V0 - 10008u, ctx.V0); }
                    t0 = ctx.V1;
                    t1 = ctx.V0;
                    long prod2 = (long)(int)t0 * (long)(int)t1;
                    ctx.LO = (uint)prod2;
                    ctx.HI = (uint)(prod2 >> 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, ctx.HI, ctx.LO, t0, t1, true); }
                    ctx.V1 = ctx.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, ctx.V1, ctx.LO); }
                    if ((int)ctx.V1 >= 0)
                    {
                        uint tmpD = ctx.A0;
                        ctx.A0 = (uint)((int)ctx.A0 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, ctx.A0, tmpD); }
                    }
                    else
                    {
                        uint tmpD = ctx.A0;
                        ctx.A0 = (uint)((int)ctx.A0 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, ctx.A0, tmpD); }
                        uint imm3 = 0u;
                        ctx.V0 = 0xFFFFu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)0xFFFFu, ctx.V0, imm3); }
                        t0 = ctx.V1;
                        t1 = ctx.V0;
                        ctx.V1 = t0 + t1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, ctx.V1, t0, t1); }
                    }
                    uint tmpE = ctx.V1;
                    // The product's truncated integer part becomes a threshold of part * 32 - 128,
                    // so a part of 5 gives 32. When offset 140's integer part is below that
                    // threshold, the word at offset 168 times A2 is added to offset 160.
                    ctx.V0 = (uint)((int)ctx.V1 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 16, ctx.V0, tmpE); }
                    uint tmp2 = ctx.V0;
                    ctx.V0 = ctx.V0 << 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, ctx.V0, tmp2); }
                    uint tmp3 = ctx.V0;
                    ctx.V0 = ctx.V0 - 0x80u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -0x80, ctx.V0, tmp3); }
                    uint impl1 = ctx.A0;
                    uint impl2 = ctx.V0;
                    ctx.V0 = ((int)impl1 < (int)impl2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, ctx.V0, impl1, impl2); }
                    if (ctx.V0 != 0u)
                    {
                        ctx.V0 = memory.ReadU32(ctx.A1 + 28u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.A1 + 28u, ctx.V0); }
                        t0 = ctx.V0;
                        t1 = ctx.A2;
                        long prod3 = (long)(int)t0 * (long)(int)t1;
                        ctx.LO = (uint)prod3;
                        ctx.HI = (uint)(prod3 >> 32);
                        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 6, ctx.HI, ctx.LO, t0, t1, true); }
                        ctx.V0 = memory.ReadU32(ctx.A1 + 20u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.A1 + 20u, ctx.V0); }
                        ctx.A3 = ctx.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, ctx.A3, ctx.LO); }
                        impl1 = ctx.V0;
                        impl2 = ctx.A3;
                        ctx.V0 = impl1 + impl2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, ctx.V0, impl1, impl2); }
                        memory.WriteU32(ctx.A1 + 20u, ctx.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.A1 + 20u, ctx.V0); }
                    }
                }
            }
            // Runs after either branch whenever the global word was nonzero: CheckForNewLevel with
            // A1 = 0, then HandlePullOver, both on the object in S1.
            ctx.A0 = ctx.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, ctx.A0); }
            ctx.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, ctx.A1); }
            ctx.RA = 0x80063434u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            CheckForNewLevel__13AIHigh_Playeri(ctx, mem);
            ctx.A0 = ctx.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, ctx.A0); }
            ctx.RA = 0x8006343Cu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            HandlePullOver__13AIHigh_Player(ctx, mem);
        }
        // Restores S0-S2 and RA from the frame and releases the 32 bytes, on both the skipped path
        // and the full path.
        ctx.RA = memory.ReadU32(ctx.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, ctx.SP + 28u, ctx.RA); }
        ctx.S2 = memory.ReadU32(ctx.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, ctx.SP + 24u, ctx.S2); }
        ctx.S1 = memory.ReadU32(ctx.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, ctx.SP + 20u, ctx.S1); }
        ctx.S0 = memory.ReadU32(ctx.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, ctx.SP + 16u, ctx.S0); }
        ctx.SP += 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, ctx.SP, ctx.SP - 32); }
    }

    /// <summary>
    /// Uses the same dispatch as slot 181, on slot 182. A registered hook fully replaces
    /// CleanupBlockaders__13AIHigh_Playeri_Orig, and HandleCops reaches this code through this
    /// entry point.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(182)]
    public static void CleanupBlockaders__13AIHigh_Playeri(CpuContext ctx, IMemory memory)
    {
        var hook = __HookSlots[182];
        if (hook != null) { hook(ctx, memory); return; }
        CleanupBlockaders__13AIHigh_Playeri_Orig(ctx, memory);
    }
}
