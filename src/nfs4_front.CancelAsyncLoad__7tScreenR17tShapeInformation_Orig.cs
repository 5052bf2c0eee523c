/*
 * Sets up and tears down a shape-information record for the screen code. InitializeShapes purges
 * any table the record already holds and resets its fields. With a nonzero count it then reserves
 * a table of 32-byte entries and zeroes one word in each entry. CancelAsyncLoad checks the
 * asynchronous read whose handle is stored in the record; if the read reports a nonzero status, it
 * stores or purges the read's buffer and clears the handle. Each routine works on emulated
 * registers and memory: the record pointer arrives in A1, and a count arrives in A2. The public
 * InitializeShapes and FreeShapes entries run a registered hook in place of the built-in body when
 * one is present.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
/// <summary>Function: 7tScreen::CancelAsyncLoad(struct tShapeInformation*)</summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void CancelAsyncLoad__7tScreenR17tShapeInformation_Orig(CpuContext c, IMemory m) {
    // Opens a 24-byte stack frame and saves S0 at +16 and RA at +20; both are reloaded before the
    // frame is popped, so the caller sees them unchanged.
    PSMemory b = (PSMemory)(object)m;
    uint ui_tmp_0055264 = c.SP;
    c.SP = c.SP - 24u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, ui_tmp_0055264); }
    b.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
    // S0 holds the record pointer for the whole function because the A and V registers are
    // overwritten by each callee.
    c.S0 = c.A1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
    b.WriteU32(c.SP + 20u, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
    // The word at +12 is the read handle. When it is zero, the function skips everything and only
    // restores its frame.
    c.A0 = b.ReadU32(c.S0 + 12u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 12u, c.A0); }
    if (c.A0 != 0u) /* Branch */ {
        // RA is loaded with the return address a real call would leave, so a callee that saves or
        // inspects RA sees a consistent value.
        c.RA = 2147640220u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // getasyncreadstatus receives the handle in A0. A nonzero V0 takes the cleanup path; zero
        // takes the else branch.
        nfs4_nfs4.getasyncreadstatus(c, m);
        if (c.V0 != 0u) /* Branch */ {
            // This constant is replaced by the load that follows, so it has no effect on the
            // result.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = b.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 8u, c.V0); }
            // Only when the word at +8 is zero is the read's buffer address fetched through the
            // handle and stored at +4.
            if (c.V0 == 0u) /* Branch */ {
                c.A0 = b.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 12u, c.A0); }
                c.RA = 2147640264u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.getasyncreadadr(c, m);
                b.WriteU32(c.S0 + 4u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4u, c.V0); }
            }
            // A0 keeps the +4 address so that purgememadr receives it. The purge runs only when +8
            // is zero, but +4 is cleared in both cases.
            c.A0 = b.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 4u, c.A0); }
            if (c.A0 != 0u) /* Branch */ {
                c.V0 = b.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 8u, c.V0); }
                if (c.V0 == 0u) /* Branch */ {
                    c.RA = 2147640308u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    nfs4_nfs4.purgememadr(c, m);
                }
                b.WriteU32(c.S0 + 4u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 4u, 0u); }
            }
            // Zeroing the handle means a repeated call returns at once through the first check.
            b.WriteU32(c.S0 + 12u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 12u, 0u); }
        }
        else {
            // With a zero status, the handle is left in place and the word at +36 is set to 1.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            b.WriteU32(c.S0 + 36u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 36u, c.V0); }
        }
    }
    // Restores RA and S0 from the frame, then pops the 24 bytes.
    c.RA = b.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
    c.S0 = b.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
    uint ui_tmp_0055344 = c.SP;
    c.SP = c.SP + 24u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, ui_tmp_0055344); }
}
/// <summary>Function: 7tScreen::InitializeShapes(struct tShapeInformation*, unsigned int)</summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[HookSlot(398)]
public static void InitializeShapes__7tScreenR17tShapeInformationUi(CpuContext c, IMemory m) {
    // If hook slot 398 holds a delegate, it replaces the built-in body entirely.
    var s = __HookSlots[398];
    if (s != null) { s(c, m); return; }
    InitializeShapes__7tScreenR17tShapeInformationUi_Orig(c, m);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void InitializeShapes__7tScreenR17tShapeInformationUi_Orig(CpuContext c, IMemory m) {
    // Uses a 32-byte frame and saves S0 at +16, S1 at +20 and RA at +24.
    PSMemory b = (PSMemory)(object)m;
    uint ui_tmp_0054C28 = c.SP;
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, ui_tmp_0054C28); }
    b.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
    c.S0 = c.A1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
    b.WriteU32(c.SP + 24u, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
    b.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
    // A nonzero pointer at +0 is purged and then zeroed, so reinitialising a record releases its
    // previous table first.
    c.A0 = b.ReadU32(c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
    if (c.A0 == 0u) /* Branch */ {
        // S1 takes the count from A2 in both branches, so it survives the purgememadr call.
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
    }
    else {
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
        c.RA = 2147640376u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.purgememadr(c, m);
        b.WriteU32(c.S0, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0, 0u); }
    }
    // The count is stored as a 16-bit value at +16. The halfword at +18 and the words at +4, +8,
    // +12 and +36 are all reset to zero.
    b.WriteU16(c.S0 + 18u, (ushort)(0u));
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 18u, 0u); }
    b.WriteU16(c.S0 + 16u, (ushort)(c.S1));
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.S0 + 16u, c.S1); }
    b.WriteU32(c.S0 + 12u, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 12u, 0u); }
    b.WriteU32(c.S0 + 4u, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 4u, 0u); }
    b.WriteU32(c.S0 + 8u, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 8u, 0u); }
    // With a zero count, no table is reserved and +0 stays zero.
    if (c.S1 == 0u) /* Branch */ {
        b.WriteU32(c.S0 + 36u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 36u, 0u); }
    }
    else {
        b.WriteU32(c.S0 + 36u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 36u, 0u); }
        // A0 is built from an upper half plus 5044 and passed as the first argument to
        // reservememadr.
        c.A0 = 2147549184u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint ui_tmp_0054CD4 = c.A0;
        c.A0 = c.A0 + 5044u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 5044, c.A0, ui_tmp_0054CD4); }
        uint ui_tmp_0054D24 = c.S1;
        // The requested size is count times 32; for example, a count of 10 asks for 320 bytes. A2
        // is passed as zero.
        c.A1 = c.S1 << 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 17, 5, c.A1, ui_tmp_0054D24); }
        c.A2 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.RA = 2147640428u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.reservememadr(c, m);
        // The pointer returned in V0 becomes the record's table at +0.
        b.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
        if (c.S1 == 0u) /* Branch */ {
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        }
        else {
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            uint ui_tmp_0054D58 = c.A0;
            c.V0 = c.A0 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 65535, c.V0, ui_tmp_0054D58); }
            while (true) {
                // Interrupts are polled on each pass so that the emulated system keeps servicing
                // them during the loop.
                Interrupts.Poll(c, m);
                uint ui_tmp_0054D5C = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, ui_tmp_0054D5C); }
                // The table base is reloaded from +0 on every pass.
                c.V1 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, c.V1); }
                uint ui_tmp_0054D68 = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, ui_tmp_0054D68); }
                uint ui_tmp_0054D6C = c.V0;
                uint ui_tmp_0054D6C2 = c.V1;
                c.V0 = ui_tmp_0054D6C + ui_tmp_0054D6C2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, ui_tmp_0054D6C, ui_tmp_0054D6C2); }
                // Zeroes the word at offset 4 of the current 32-byte entry. With a count of 3, the
                // loop clears table+4, table+36 and table+68.
                b.WriteU32(c.V0 + 4u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 4u, 0u); }
                uint ui_tmp_0054D74 = c.A0;
                // The loop compares the low 16 bits of the incremented index with the full count
                // and stops once the index is no longer below it.
                c.V0 = c.A0 & 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 65535, c.V0, ui_tmp_0054D74); }
                uint ui_tmp_0054D7C = c.V0;
                uint ui_tmp_0054D7C2 = c.S1;
                c.V0 = ui_tmp_0054D7C < ui_tmp_0054D7C2 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 17, c.V0, ui_tmp_0054D7C, ui_tmp_0054D7C2); }
                if (c.V0 == 0u) /* Branch */ { break; }
                uint ui_tmp_0054D84 = c.A0;
                c.V0 = c.A0 & 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 65535, c.V0, ui_tmp_0054D84); }
            }
            uint ui_tmp_0054D88 = c.A0;
            c.V0 = c.A0 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 65535, c.V0, ui_tmp_0054D88); }
        }
    }
    // Restores RA, S1 and S0, then pops the 32-byte frame.
    c.RA = b.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
    c.S1 = b.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
    c.S0 = b.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
    uint ui_tmp_0054EE8 = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, ui_tmp_0054EE8); }
}
/// <summary>Function: 7tScreen::FreeShapes(struct tShapeInformation*)</summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[HookSlot(399)]
public static void FreeShapes__7tScreenR17tShapeInformation(CpuContext c, IMemory m) {
    // If hook slot 399 holds a delegate, it runs instead of the built-in FreeShapes body.
    var s = __HookSlots[399];
    if (s != null) { s(c, m); return; }
    FreeShapes__7tScreenR17tShapeInformation_Orig(c, m);
}
}
