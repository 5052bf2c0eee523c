/*
 * Routines in this partial class run MIPS-style code against a CpuContext register set and
 * emulated PSMemory. Each one follows the same calling discipline: it carves a stack frame from
 * SP, saves callee-saved registers, loads RA with a constant before each call and reads results
 * from V0. When Pgxp.CpuTracking is on, the register and memory steps are mirrored into PgxpCpu.
 * Hooked entry points look up __HookSlots by slot number and run a registered callback in place of
 * the _Orig body. The loading routines build text with sprintf, pass it to loaders, and either
 * wait on an asynchronous read or draw an icon.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Runs LoadFrontendOverlay and formats text into a stack buffer. It hands that buffer to
    /// func_800F2170, then spins until getasyncreadstatus reports a nonzero status for the value
    /// that call returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadOverlay__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint prev = c.SP;
        // The frame is 88 bytes, with RA at +84 and S0 at +80. The buffer at +16 therefore has 64
        // bytes before it reaches the saved S0, and the epilogue must undo exactly these offsets.
        c.SP -= 88u;
        // Each `if (Pgxp.CpuTracking)` line mirrors the step just before it into the precision
        // tracker. It changes no register or memory state.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-88), c.SP, prev);
        ps.WriteU32(c.SP + 84u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84u, c.RA);
        ps.WriteU32(c.SP + 80u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
        // RA is set to a fixed constant before every call, matching what a call instruction would
        // leave there. Callees and hooks that read RA therefore see that value.
        c.RA = 2148159696u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        LoadFrontendOverlay__Fv(c, m);
        // sprintf arguments are A0 = the stack buffer, A1 = a format address built as an upper
        // half plus 26588, and A2 = a word loaded from a fixed global.
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
        c.A1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A2 = ps.ReadU32(c.V0 + 30624u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30624u, c.A2);
        prev = c.A1;
        c.A1 += 26588u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)26588), c.A1, prev);
        c.RA = 2148159720u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        sprintf(c, m);
        // func_800F2170 receives the formatted buffer in A0 and another fixed address in A1.
        c.A1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        prev = c.A1;
        c.A1 += 21292u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)21292), c.A1, prev);
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, c.SP);
        c.RA = 2148159736u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800F2170(c, m);
        // V0 is copied to S0 because V0 is overwritten by every call in the loop, while S0 is
        // callee-saved and stays intact across them.
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        // Interrupts are polled on every pass so emulated interrupts advance while spinning. A
        // nonzero getasyncreadstatus ends the wait; zero leads to systemtask(0) and another pass.
        // If the status stays zero, the loop does not end.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148159748u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            getasyncreadstatus(c, m);
            if (c.V0 != 0u) break;
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2148159764u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            systemtask(c, m);
        }
        // Restores RA and S0 from the same offsets they were saved to before SP is released.
        c.RA = ps.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84u, c.RA);
        c.S0 = ps.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
        prev = c.SP;
        c.SP += 88u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)88), c.SP, prev);
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(999)]
    public static void NFS4_LoadingIcon__Fv(CpuContext c, IMemory m)
    {
        // If a callback is registered in slot 999, it fully replaces the original body.
        var cb = __HookSlots[999];
        if (cb != null) { cb(c, m); return; }
        NFS4_LoadingIcon__Fv_Orig(c, m);
    }

    /// <summary>
    /// Formats text into a buffer at SP+40 and passes it to func_800E63D4. It uses the result and a
    /// clamped index byte to obtain a shape, clears with a 1024x512 rectangle, and sets up drawing.
    /// It then places the shape with movfxya, waits on DrawSync, hands the first result to
    /// purgememadr and calls initlinkmode again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void NFS4_LoadingIcon__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint prev = c.SP;
        c.SP -= 144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-144), c.SP, prev);
        // The buffer at SP+40 runs 80 bytes, up to the rectangle at SP+120.
        c.A0 = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)40), c.A0, c.SP);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A2 = ps.ReadU32(c.V0 + 30644u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30644u, c.A2);
        prev = c.A1;
        c.A1 += 26600u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)26600), c.A1, prev);
        // The callee-saved registers are stored after the sprintf arguments are built. No call has
        // happened yet, so RA, S1 and S0 still hold the caller's values.
        ps.WriteU32(c.SP + 136u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 136u, c.RA);
        ps.WriteU32(c.SP + 132u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 132u, c.S1);
        ps.WriteU32(c.SP + 128u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 128u, c.S0);
        c.RA = 2148159828u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        sprintf(c, m);
        c.A0 = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)40), c.A0, c.SP);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2148159840u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_800E63D4(buffer, 0) returns a value that is kept in S1. That value is passed to
        // shapepointer now and to purgememadr later.
        func_800E63D4(c, m);
        c.V1 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // ReadU8 yields 0..255, so the signed compare at 127 only rejects values 6..255. For
        // example, 4 stays 4 and 9 becomes 0, leaving the index passed to shapepointer in 0..5.
        c.A1 = ps.ReadU8(c.V1 + 23544u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        c.V0 = ((int)c.A1 < 6) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)6), c.V0, c.A1);
        if (c.V0 == 0u)
        {
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148159876u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // shapepointer(S1, index) returns V0, which is moved into S0 at 153 for the later movfxya
        // call.
        shapepointer(c, m);
        c.A0 = c.SP + 120u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)120), c.A0, c.SP);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        c.A3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
        // Four halfwords are written at SP+120..126 with the values 0, 0, 1024 and 512. Their
        // address goes to ClearImage_nfs4 together with three zero arguments.
        c.V1 = 1024u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        ps.WriteU16(c.SP + 124u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 124u, c.V1);
        c.V1 = 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        ps.WriteU16(c.SP + 120u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 120u, 0u);
        ps.WriteU16(c.SP + 122u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 122u, 0u);
        ps.WriteU16(c.SP + 126u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 126u, c.V1);
        c.RA = 2148159924u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ClearImage_nfs4(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2148159932u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // DrawSync(0) runs after the clear and before initlinkmode(0, 100, 0).
        DrawSync_nfs4(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 100u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        c.RA = 2148159948u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        initlinkmode(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        // Draw_DirectSetEnvironment takes ten arguments. Four travel in A0..A3 as 0, 0, 512, 240,
        // and six go on the stack at SP+16..36 as 1, 1, 1, 0, 0, 0, above the 16-byte area
        // reserved for the register arguments.
        c.A2 = 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 240u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        ps.WriteU32(c.SP + 20u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        ps.WriteU32(c.SP + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
        ps.WriteU32(c.SP + 28u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28u, 0u);
        ps.WriteU32(c.SP + 32u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32u, 0u);
        ps.WriteU32(c.SP + 36u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 36u, 0u);
        c.RA = 2148159996u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw_DirectSetEnvironment__Fiiiiiiiiii(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2148160004u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        settrans(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A2 = 210u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // movfxya gets the shape in A0, A2 = 210, and A1 = 482 minus the sign-extended halfword at
        // shape+4. For example, 100 gives 382 and -2 gives 484.
        c.V0 = (uint)(short)ps.ReadU16(c.A0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 4u, c.V0);
        c.A1 = 482u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        prev = c.A1;
        c.A1 -= c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, prev, c.V0);
        c.RA = 2148160028u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        movfxya(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2148160036u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawSync_nfs4(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148160044u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        purgememadr(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        c.RA = 2148160060u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The second initlinkmode call uses (0, 1, 1), unlike the earlier (0, 100, 0).
        initlinkmode(c, m);
        // Restores RA, S1 and S0 from their frame offsets, then releases the 144-byte frame.
        c.RA = ps.ReadU32(c.SP + 136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 136u, c.RA);
        c.S1 = ps.ReadU32(c.SP + 132u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 132u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 128u, c.S0);
        prev = c.SP;
        c.SP += 144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)144), c.SP, prev);
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1000)]
    public static void NFS3_CheckForFileOperations__Fv(CpuContext c, IMemory m)
    {
        // Slot 1000 dispatch works the same way: a registered callback replaces the body entirely.
        var cb = __HookSlots[1000];
        if (cb != null) { cb(c, m); return; }
        NFS3_CheckForFileOperations__Fv_Orig(c, m);
    }

    /// <summary>
    /// Reads a start and an end address from words 24 and 28 bytes past a fixed base. If start &lt;
    /// end (unsigned), it walks each word from start in 4-byte steps and calls Bios.Break with A0 =
    /// 0 for every nonzero word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void NFS3_CheckForFileOperations__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint prev = c.V0;
        c.V0 -= 572u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-572), c.V0, prev);
        c.V1 = ps.ReadU32(c.V0 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 24u, c.V1);
        c.A0 = ps.ReadU32(c.V0 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 28u, c.A0);
        c.V0 = (c.V1 < c.A0) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 4, c.V0, c.V1, c.A0);
        // When start >= end, nothing is scanned. A1 is still set to the end address, so both exits
        // leave A1 equal to it.
        if (c.V0 == 0)
        {
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            return;
        }
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        // The loop condition is V1 < end, tested after advancing. With start 0x1000 and end
        // 0x100C, the words at 0x1000, 0x1004 and 0x1008 are checked.
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // A2 is cleared on both branches. Only nonzero words reach Bios.Break.
            if (c.V0 == 0)
            {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            }
            else
            {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A0 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                Bios.Break(c, m);
            }
            prev = c.V1;
            c.V1 += 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, prev);
            c.V0 = (c.V1 < c.A1) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 5, c.V0, c.V1, c.A1);
        } while (c.V0 != 0);
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1001)]
    public static void main(CpuContext c, IMemory m)
    {
        // Slot 1001 lets a registered callback stand in for main_Orig.
        var cb = __HookSlots[1001];
        if (cb != null) { cb(c, m); return; }
        main_Orig(c, m);
    }
}
