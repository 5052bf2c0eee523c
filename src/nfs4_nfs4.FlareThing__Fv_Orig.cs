/*
 * Runs MIPS-style routines against a CpuContext register file and PSMemory. FlareThing__Fv_Orig
 * loops over one or two slots. For each slot whose flag byte is set, it builds a 5 by 5 rectangle
 * centred on a point and passes it, with that slot's buffer, to StoreImage_nfs4, then clears the
 * flag. Each Render_* entry point checks __HookSlots and falls back to its _Orig body when no
 * override is installed. Each _Orig body lowers SP, saves RA (and any callee-saved registers it
 * uses), restores them before returning, and reports every step to PgxpCpu while Pgxp.CpuTracking
 * is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Register numbers passed to PgxpCpu are MIPS indices (2 = V0, 16 to 23 = S0 to S7, 29 = SP,
    /// 31 = RA), so the tracker follows the same values the context holds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FlareThing__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // The word at 0x801144B0 decides the slot count below.
        c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x44B0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x44B0u, c.V0);
        // Reserves a 0x40-byte frame: S0 to S7 and RA are saved at 0x18 to 0x38, and the rectangle
        // passed to StoreImage_nfs4 lives at 0x10 to 0x17.
        uint spVal = c.SP; c.SP = c.SP - 0x40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x40), c.SP, spVal);
        mem.WriteU32(c.SP + 0x28u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x28u, c.S4);
        c.S4 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        mem.WriteU32(c.SP + 0x38u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x38u, c.RA);
        mem.WriteU32(c.SP + 0x34u, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x34u, c.S7);
        mem.WriteU32(c.SP + 0x30u, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x30u, c.S6);
        mem.WriteU32(c.SP + 0x2Cu, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x2Cu, c.S5);
        mem.WriteU32(c.SP + 0x24u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x24u, c.S3);
        mem.WriteU32(c.SP + 0x20u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x20u, c.S2);
        mem.WriteU32(c.SP + 0x1Cu, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1Cu, c.S1);
        // S4 becomes the loop bound: 2 when the word read above equals 1, otherwise it stays 1.
        // Both branches save S0 identically, so only the S4 change differs.
        if (c.V0 != c.S4)
        {
            mem.WriteU32(c.SP + 0x18u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18u, c.S0);
        }
        else
        {
            mem.WriteU32(c.SP + 0x18u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18u, c.S0);
            c.S4 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        }
        c.S1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S7 is the base of a table of 24-byte entries; the first two halfwords of an entry give a
        // point's x and y.
        uint t8Val = c.V0; c.S7 = c.V0 + 0x714u; if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, (short)0x714, c.S7, t8Val);
        c.S6 = 5u; if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S5 is the per-slot base: S0 walks 4-byte records from it (halfwords at +8 and +10 are
        // offsets), S3 walks 0x32-byte buffers starting at S5+0x10, and S5+0x7C+index holds each
        // slot's flag byte.
        uint t3Val = c.V0; c.S5 = c.V0 + 0x1568u; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, (short)0x1568, c.S5, t3Val);
        uint t1Val = c.S5; c.S3 = c.S5 + 0x10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 21, (short)0x10, c.S3, t1Val);
        c.S0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 21, c.S0);
        while (true)
        {
            // Polling on every pass lets pending interrupts be serviced while the loop runs.
            Interrupts.Poll(c, m);
            // Signed compare of index S1 against the bound S4; the loop ends once S1 reaches S4,
            // so it runs one or two times.
            uint t6Val = c.S1; uint t7Val = c.S4; c.V0 = ((int)t6Val < (int)t7Val) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 20, c.V0, t6Val, t7Val);
            if (c.V0 == 0)
            {
                uint t9Val = c.S1; uint a1Val = c.S5; c.S2 = c.S1 + c.S5; if (Pgxp.CpuTracking) PgxpCpu.Add(18, 17, 21, c.S2, t9Val, a1Val);
                break;
            }
            uint t2Val = c.S1; uint t3Val2 = c.S5; c.S2 = c.S1 + c.S5; if (Pgxp.CpuTracking) PgxpCpu.Add(18, 17, 21, c.S2, t2Val, t3Val2);
            // A zero flag means this slot has nothing to copy, and only the pointers advance.
            c.V0 = mem.ReadU8(c.S2 + 0x7Cu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            }
            else
            {
                c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The word at 0x8013EA9C selects the table entry used for every slot this call.
                c.V0 = mem.ReadU32(c.V0 - 0x1564u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1564u, c.V0);
                c.A0 = mem.ReadU16(c.S0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 8u, c.A0);
                // Computes index * 24 as ((index * 2) + index) * 8. For an index of 2: 4, then 6,
                // then 48, so the entry is at S7 + 48.
                uint t1Val2 = c.V0; c.V1 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, t1Val2);
                uint t7Val2 = c.V1; uint t4Val = c.V0; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t7Val2, t4Val);
                uint t7Val3 = c.V1; c.V1 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, t7Val3);
                uint t7Val4 = c.V1; uint t6Val2 = c.S7; c.V1 = c.V1 + c.S7; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 23, c.V1, t7Val4, t6Val2);
                c.V0 = mem.ReadU16(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                // Rectangle x is entry x plus the slot's x offset minus 2, so the 5-wide rectangle
                // spans two pixels either side of that point. For example, 100 + 10 - 2 gives 108,
                // covering 108 to 112.
                uint t4Val2 = c.V0; uint t6Val3 = c.A0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t4Val2, t6Val3);
                uint t9Val2 = c.V0; c.V0 = c.V0 - 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-2), c.V0, t9Val2);
                // The rectangle at SP+0x10 is four halfwords, x, y, w, h, and A0 points at it for
                // the call.
                mem.WriteU16(c.SP + 0x10u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x10u, c.V0);
                c.V0 = mem.ReadU16(c.V1 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 2u, c.V0);
                c.V1 = mem.ReadU16(c.S0 + 10u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 10u, c.V1);
                uint a0Val = c.SP; c.A0 = c.SP + 0x10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x10, c.A0, a0Val);
                // Width and height are both 5 (S6). A 5 by 5 rectangle at two bytes per entry is
                // 50 bytes, which matches the 0x32 step between buffers.
                mem.WriteU16(c.SP + 0x14u, (ushort)c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.SP + 0x14u, c.S6);
                mem.WriteU16(c.SP + 0x16u, (ushort)c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.SP + 0x16u, c.S6);
                uint t9Val3 = c.V0; uint t7Val5 = c.V1; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t9Val3, t7Val5);
                // y follows the same rule as x, using the entry's second halfword and the slot's
                // offset at +10.
                uint t9Val4 = c.V0; c.V0 = c.V0 - 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-2), c.V0, t9Val4);
                mem.WriteU16(c.SP + 0x12u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x12u, c.V0);
                // RA is set to the return address that a MIPS jal would leave, so a callee that
                // saves and restores RA sees the expected value.
                c.RA = 0x800B4384u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                StoreImage_nfs4(c, m);
                // Clearing the flag after the copy means the slot is not copied again until
                // something sets the flag once more.
                mem.WriteU8(c.S2 + 0x7Cu, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x7Cu, 0u);
            }
            // Advances to the next slot: buffer by 0x32, record by 4, flag and index by 1.
            uint t2Val2 = c.S3; c.S3 = c.S3 + 0x32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)0x32, c.S3, t2Val2);
            uint t0Val = c.S0; c.S0 = c.S0 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, t0Val);
            uint t9Val5 = c.S1; c.S1 = c.S1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, t9Val5);
        }
        // Restores RA and S0 to S7 from the frame, then releases the 0x40 bytes so the caller's
        // registers and SP are as they were.
        c.RA = mem.ReadU32(c.SP + 0x38u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x38u, c.RA);
        c.S7 = mem.ReadU32(c.SP + 0x34u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x34u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 0x30u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x30u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 0x2Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x2Cu, c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x28u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x24u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x20u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x1Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1Cu, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x18u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18u, c.S0);
        uint t7Val6 = c.SP; c.SP = c.SP + 0x40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x40, c.SP, t7Val6);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1180)]
    public static void Render_InitTrackRender__Fv(CpuContext c, IMemory m)
    {
        // A non-null slot 1180 replaces the default body entirely. The override receives the same
        // context and memory and must leave registers the way the caller expects.
        var impl = __HookSlots[1180];
        if (impl != null)
        {
            impl(c, m);
        }
        else
        {
            Render_InitTrackRender__Fv_Orig(c, m);
        }
    }

    /// <summary>Render_InitTrackRender() - Main render init</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Render_InitTrackRender__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint t6Val = c.SP; c.SP = c.SP - 0x20u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x20), c.SP, t6Val);
        c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint t9Val = c.V0; c.V0 = c.V0 + 0x44A4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x44A4, c.V0, t9Val);
        mem.WriteU32(c.SP + 0x18u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18u, c.RA);
        // Loads the two words at 0x801144EC and 0x801144F8 as the arguments to
        // TrackSpec_Load__Fii.
        c.A0 = mem.ReadU32(c.V0 + 0x48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x48u, c.A0);
        c.A1 = mem.ReadU32(c.V0 + 0x54u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 0x54u, c.A1);
        c.RA = 0x800B43E4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        TrackSpec_Load__Fii(c, m);
        c.RA = 0x800B43ECu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Render_CreateViews__Fv(c, m);
        // Draw_InitRenderEngine__Fiiiiii takes six arguments. Under the MIPS o32 convention, A0 to
        // A3 carry 320, 256, 0 and 256, and the fifth and sixth go on the stack at SP+0x10 (320)
        // and SP+0x14 (240), which is why the frame is 0x20 bytes.
        c.A0 = 320u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 256u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        mem.WriteU32(c.SP + 0x10u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
        c.V0 = 240u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
        mem.WriteU32(c.SP + 0x14u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14u, c.V0);
        c.RA = 0x800B4410u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw_InitRenderEngine__Fiiiiii(c, m);
        c.RA = 0x800B4418u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawC_BuildRenderingData__Fv(c, m);
        c.RA = 0x800B4420u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Texture_InitTrackTexture__Fv(c, m);
        c.RA = 0x800B4428u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GenericPMX_LoadTexture__Fv(c, m);
        c.RA = 0x800B4430u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Souffle_InitTrackSouffle__Fv(c, m);
        c.RA = 0x800B4438u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Skidmark_InitSkidmark__Fv(c, m);
        c.RA = 0x800B4440u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        TrgSfx_InitTrgSfx__Fv(c, m);
        c.RA = 0x800B4448u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DashHUD_InitHUD__Fv(c, m);
        // Passes 3 to Loading_UpdateLoadingScreen__Fi partway through the sequence, between the
        // HUD and fog initialisation.
        c.A0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x800B4450u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Loading_UpdateLoadingScreen__Fi(c, m);
        c.RA = 0x800B4458u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Fog_InitFogTriggers__Fv(c, m);
        // Builds the constant address 0x800B42B8 in A0 as the argument to func_800BF0E4.
        c.A0 = 0x800B0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint a0Val = c.A0; c.A0 = c.A0 + 0x42B8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x42B8, c.A0, a0Val);
        c.RA = 0x800B4464u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800BF0E4(c, m);
        c.RA = 0x800B446Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800B46D4(c, m);
        // Restores the caller's RA from SP+0x18 and frees the frame.
        c.RA = mem.ReadU32(c.SP + 0x18u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18u, c.RA);
        uint t3Val = c.SP; c.SP = c.SP + 0x20u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x20, c.SP, t3Val);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1181)]
    public static void Render_RestartTrackRender__Fv(CpuContext c, IMemory m)
    {
        // A non-null slot 1181 replaces the restart sequence, and the default body is not run.
        var impl = __HookSlots[1181];
        if (impl != null)
        {
            impl(c, m);
        }
        else
        {
            Render_RestartTrackRender__Fv_Orig(c, m);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Render_RestartTrackRender__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Uses a 0x18-byte frame whose only use is saving RA at 0x10 across the six calls.
        uint t0Val = c.SP; c.SP = c.SP - 0x18u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, t0Val);
        mem.WriteU32(c.SP + 0x10u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10u, c.RA);
        // The restart calls run in a fixed order, starting with func_800BF400 and
        // DepthCue_Init__Fv before the night, skidmark, souffle and trigger-sound restarts.
        c.RA = 0x800B448Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800BF400(c, m);
        c.RA = 0x800B4494u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DepthCue_Init__Fv(c, m);
        c.RA = 0x800B449Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Night_RestartNightDriving__Fv(c, m);
        c.RA = 0x800B44A4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Skidmark_RestartSkidmark__Fv(c, m);
        c.RA = 0x800B44ACu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Souffle_RestartTrackSouffle__Fv(c, m);
        c.RA = 0x800B44B4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        TrgSfx_RestartTrgSfx__Fv(c, m);
        c.RA = mem.ReadU32(c.SP + 0x10u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10u, c.RA);
        uint t2Val = c.SP; c.SP = c.SP + 0x18u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, t2Val);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1182)]
    public static void Render_InitTrackRenderPostSim__Fv(CpuContext c, IMemory m)
    {
        // Slot 1182 is checked on every call; when it is empty, the default post-sim body runs
        // instead.
        var impl = __HookSlots[1182];
        if (impl != null)
        {
            impl(c, m);
        }
        else
        {
            Render_InitTrackRenderPostSim__Fv_Orig(c, m);
        }
    }
}
