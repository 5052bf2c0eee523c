/*
 * Three screen routines run against an emulated CPU context and memory. Each one carves a stack
 * frame from c.SP, saves the callee-saved registers and RA it uses, takes arguments in A0–A3 and
 * stack slots, and leaves its result in V0, mirroring every register operation to PgxpCpu when CPU
 * tracking is on. AsyncLoadSwapShapeFile can format a name first, then starts an asynchronous load
 * into the shape-information record at screen+40. IsShapeFileLoaded polls such a record: it either
 * stores the loaded address at +4 and clears the handle at +12, or restarts the load from the name
 * at +20. UploadPermanentShapes calls UploadShapes for the screen, then copies the screen's first
 * word to a fixed global word.
 */
#pragma warning disable 0414

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front {
#region Hooks

/// <summary>Override: replaces AsyncLoadSwapShapeFile</summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(386)]
public static void AsyncLoadSwapShapeFile__7tScreenPc(CpuContext c, IMemory m) { var h = __HookSlots[386]; if (h != null) { h(c, m); return; } AsyncLoadSwapShapeFile__7tScreenPc_Orig(c, m); }

/// <summary>Original: AsyncLoadSwapShapeFile</summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void AsyncLoadSwapShapeFile__7tScreenPc_Orig(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    uint tmpR;
    // The 56-byte frame holds a scratch text buffer from SP+16 up to SP+47, the saved S0 at +48
    // and RA at +52. SP must be raised by the same 56 at exit.
    c.SP = c.SP - 56u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, tmpR = c.SP + 56u);
    memory.WriteU32(c.SP + 48u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
    // S0 keeps the screen pointer so it is still available after the sprintf call below.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    // The name moves into A2 so it becomes sprintf's third argument. A null name skips formatting,
    // and a null name is passed on to AsyncLoadShapeFile.
    c.A2 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
    if (c.A2 == 0u) {
        memory.WriteU32(c.SP + 52u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    } else {
        memory.WriteU32(c.SP + 52u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
        uint bufferBase = c.SP;
        // sprintf writes into the frame buffer at SP+16, using the format string at the fixed
        // address built in A1, with the caller's name in A2 as its argument.
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, bufferBase);
        c.A1 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint formatBase = c.A1;
        c.A1 = c.A1 + 5024u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 5024, c.A1, formatBase);
        // RA is set before each call in this file. Callees save and reload it in their own frames,
        // as these routines do.
        c.RA = 0x80025E00u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.sprintf(c, m);
        // After formatting, the screen and the buffer become the first two arguments. The buffer
        // is only valid until this frame is released at the end of the routine.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        uint nameBase = c.SP;
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, nameBase);
    }
    // Both branches arrive here with the screen in A0, so the third argument is always the record
    // embedded at screen+40.
    uint screenBase = c.A0;
    c.A2 = c.A0 + 40u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 4, 40, c.A2, screenBase);
    c.RA = 0x80025E1Cu;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    AsyncLoadShapeFile__7tScreenPcR17tShapeInformation(c, m);
    // RA and S0 are reloaded before SP is raised, because their slots lie in the frame being
    // released.
    c.RA = memory.ReadU32(c.SP + 52u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA);
    c.S0 = memory.ReadU32(c.SP + 48u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
    uint frameSp = c.SP;
    c.SP = c.SP + 56u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, frameSp);
}
/// <summary>Override: replaces IsShapeFileLoaded</summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(387)]
public static void IsShapeFileLoaded__7tScreenR17tShapeInformation(CpuContext c, IMemory m) { var h = __HookSlots[387]; if (h != null) { h(c, m); return; } IsShapeFileLoaded__7tScreenR17tShapeInformation_Orig(c, m); }

/// <summary>Original: IsShapeFileLoaded</summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void IsShapeFileLoaded__7tScreenR17tShapeInformation_Orig(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    // resultReady marks the two paths that have already put 1 in V0. Every other path returns S1
    // at the end.
    bool resultReady = false;
    uint entrySp = c.SP;
    // The 32-byte frame holds S0 at +16, S1 at +20, S2 at +24 and RA at +28.
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, entrySp);
    memory.WriteU32(c.SP + 24u, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
    // For the whole routine S2 holds the screen and S0 the record, so both survive the calls
    // below.
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
    memory.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    c.S0 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
    memory.WriteU32(c.SP + 28u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
    memory.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
    // A nonzero word at record+12 is passed as the handle to getasyncreadstatus and
    // getasyncreadadr. Zero takes the branch that makes no status query.
    c.A0 = memory.ReadU32(c.S0 + 12u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12u, c.A0);
    // With no handle, record+36 decides the result. Zero returns 1 at once. Nonzero clears +4
    // (purging that address first only when +8 is zero), clears +36, restarts the load and returns
    // 0.
    if (c.A0 == 0u) {
        c.S1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.V0 = memory.ReadU32(c.S0 + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 36u, c.V0);
        if (c.V0 == 0u) {
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            resultReady = true;
        } else {
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            c.A0 = memory.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
            if (c.A0 != 0u) {
                c.V0 = memory.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
                if (c.V0 == 0u) {
                    c.RA = 0x80025F60u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.purgememadr(c, m);
                }
                // Clearing +4 means a later poll finds no address to purge again.
                memory.WriteU32(c.S0 + 4u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4u, 0u);
            }
            memory.WriteU32(c.S0 + 36u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 36u, 0u);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            uint infoBase = c.S0;
            c.A1 = c.S0 + 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 20, c.A1, infoBase);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 0x80025F78u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The load is restarted from the name stored at record+20, into the same record.
            AsyncLoadShapeFile__7tScreenPcR17tShapeInformation(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 0x80025F84u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The nested poll's V0 is discarded, because S1 is set to 0 right after it, so this
            // path always returns 0.
            IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
    } else {
        c.S1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.RA = 0x80025E60u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Status trace: -1 fetches the read address, purges it if nonzero and restarts the load.
        // -2 restarts without a purge. Zero or any other negative value returns 0 and keeps the
        // handle. A positive value completes the read.
        nfs4_nfs4.getasyncreadstatus(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        if ((int)c.V1 <= 0) {
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V0 = 4294967294u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = memory.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12u, c.A0);
                c.RA = 0x80025EE0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 still holds the handle from record+12. A0 is set back to the screen before
                // the test, so the zero-address path needs no further move.
                nfs4_nfs4.getasyncreadadr(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                if (c.V0 != 0u) {
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.RA = 0x80025EF0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.purgememadr(c, m);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                }
                uint infoBase = c.S0;
                c.A1 = c.S0 + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 20, c.A1, infoBase);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.RA = 0x80025F00u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AsyncLoadShapeFile__7tScreenPcR17tShapeInformation(c, m);
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            } else {
                // From here on S1 is 0, so both a -2 restart and a plain pending status return 0.
                c.V0 = 4294967294u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                if (c.V1 == c.V0) {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    uint infoBase = c.S0;
                    c.A1 = c.S0 + 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 20, c.A1, infoBase);
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    c.RA = 0x80025F20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AsyncLoadShapeFile__7tScreenPcR17tShapeInformation(c, m);
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                }
            }
        } else {
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The loaded address is taken from record+8 when that word is nonzero, otherwise from
            // getasyncreadadr on the handle. It is stored at +4, and +12 is cleared so later polls
            // take the no-handle branch.
            c.V0 = memory.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
            if (c.V0 == 0u) {
                c.A0 = memory.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12u, c.A0);
                c.RA = 0x80025E88u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.getasyncreadadr(c, m);
            }
            memory.WriteU32(c.S0 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
            c.A0 = memory.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
            memory.WriteU32(c.S0 + 12u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 12u, 0u);
            // If an address is present and record+36 is nonzero, the address is released again
            // (purged only when +8 is zero) and +4 is cleared, yet the result stays 1 because S1
            // is still 1. Example: status 5, +8 = 0, +36 = 0 stores the address from
            // getasyncreadadr and returns 1.
            if (c.A0 != 0u) {
                c.V0 = memory.ReadU32(c.S0 + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 36u, c.V0);
                if (c.V0 == 0u) {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    resultReady = true;
                } else {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    c.V0 = memory.ReadU32(c.S0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
                    if (c.V0 == 0u) {
                        c.RA = 0x80025EC4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.purgememadr(c, m);
                    }
                    memory.WriteU32(c.S0 + 4u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4u, 0u);
                }
            }
        }
    }
    // Paths that did not set V0 return S1: 1 when the read has finished with no address, 0 when it
    // is pending or was restarted.
    if (!resultReady) {
        c.V0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
    }
    // The saved registers are reloaded from the slots written at entry before the frame is
    // released.
    c.RA = memory.ReadU32(c.SP + 28u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
    c.S2 = memory.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
    c.S1 = memory.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
    c.S0 = memory.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    uint frameSp = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, frameSp);
}
/// <summary>Override: replaces UploadPermanentShapes</summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(388)]
public static void UploadPermanentShapes__7tScreeni(CpuContext c, IMemory m) { var h = __HookSlots[388]; if (h != null) { h(c, m); return; } UploadPermanentShapes__7tScreeni_Orig(c, m); }

/// <summary>Original: UploadPermanentShapes</summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void UploadPermanentShapes__7tScreeni_Orig(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    uint entrySp, shiftedValue, unshiftedValue;
    // The 32-byte frame holds two outgoing argument slots at +16 and +20, the saved S0 at +24 and
    // RA at +28.
    c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, entrySp = c.SP + 32u);
    memory.WriteU32(c.SP + 24u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    unshiftedValue = c.A1;
    // Shifting left and then arithmetically right by 16 sign-extends the low half of A1. For
    // 0x0001FFFF, 0xFFFF0000 becomes 0xFFFFFFFF (-1); for 5 the value stays 5.
    c.A1 = c.A1 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, unshiftedValue);
    shiftedValue = c.A1;
    c.A1 = (uint)((int)c.A1 >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, shiftedValue);
    // The extended value and the zero stored at +20 fill the stack slots that follow the four
    // register arguments of UploadShapes.
    memory.WriteU32(c.SP + 16u, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16u, c.A1);
    // The screen pointer is passed both as the screen and as the shape-information reference, with
    // the third and fourth arguments zero.
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    c.A2 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
    c.A3 = c.A2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
    memory.WriteU32(c.SP + 28u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
    memory.WriteU32(c.SP + 20u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
    c.RA = 0x80025FD4u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    UploadShapes__7tScreenR17tShapeInformationssss(c, m);
    // The screen's first word is read while S0 still holds the screen, before S0 is restored. It
    // is then stored to the global word at 2147811328 + 7252.
    c.V1 = memory.ReadU32(c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
    c.RA = memory.ReadU32(c.SP + 28u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
    c.S0 = memory.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
    c.V0 = 2147811328u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    memory.WriteU32(c.V0 + 7252u, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 7252u, c.V1);
    // The frame is released by the same 32 bytes taken at entry.
    uint frameSp = c.SP;
    c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, frameSp);
}
#endregion

}
