/*
 * Stream teardown, purge and queueing routines that act on an emulated CPU context and memory,
 * keeping registers and stack in the MIPS calling layout. Callers pass a stream index in c.A0 and
 * read a status in c.V0: 0 on success, -8 as signed when iSNDstreamgetstreamptr returns null, and
 * -10 when the byte gate that both destroy and purge test is zero. Destroy calls SNDSTRM_purge
 * before its own teardown. Each public entry first runs a delegate from its __HookSlots entry if
 * one is set, and otherwise falls through to the _Orig body. When Pgxp.CpuTracking is on, each
 * register write is mirrored to PgxpCpu using MIPS register numbers: 29 SP, 31 RA, 16 to 18 S0 to
 * S2, 2 and 3 V0 and V1, 4 to 6 A0 to A2.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using CpuContext = RecompOne.Runtime.Context.CpuContext;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4 {

    /// <summary>
    /// Tears down the stream whose index is in c.A0. It purges the stream, drops the server client
    /// if this is the only created stream, destroys the packet player and, unless the stream's byte
    /// at +24 is set, the underlying stream. Then it zeroes the index's entry in a word table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDSTRM_destroy_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory) m;
        uint spBefore = c.SP;
        // Reserves a 32-byte frame; RA, S2, S1 and S0 go to offsets 28, 24, 20 and 16 and are
        // reloaded at exit, so callers see them unchanged.
        c.SP = c.SP - 32;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, spBefore); }
        c.V0 = 2148859904;  if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        b.WriteU32(c.SP + 24, c.S2);  if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        uint stateBase = c.V0;
        // S2 holds this base for the whole body because the calls below may overwrite V0. S2+60
        // works out to V0-29736, the same byte that purge tests.
        c.S2 = c.V0 - 29796;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, -29796, c.S2, stateBase); }
        b.WriteU32(c.SP + 28, c.RA);  if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
        b.WriteU32(c.SP + 20, c.S1);  if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        b.WriteU32(c.SP + 16, c.S0);  if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        // The byte is sign-extended, so any nonzero value, including 0x80 to 0xFF, passes the gate
        // below.
        c.V0 = (uint)(sbyte)(b.ReadU8(c.S2 + 60));  if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 != 0) {
            // The index is kept in callee-saved S1 so it survives the calls. It is passed again to
            // purge and is used at the end to locate the table slot.
            c.S1 = c.A0;  if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            c.A0 = c.S1;  if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.RA = 2148443400;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            iSNDstreamgetstreamptr(c, m);
            c.S0 = c.V0;  if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            // No stream for this index: return -8 as signed without touching any state.
            if (c.S0 == 0) {
                c.V0 = 4294967288;  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                c.V0 = 4294967288;  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.A0 = c.S1;  if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.RA = 2148443420;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Purge runs first, so playback is stopped and the per-stream fields are cleared
                // before the objects are destroyed.
                SNDSTRM_purge(c, m);
                c.RA = 2148443428;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                iSNDstreamnumcreated(c, m);
                c.V1 = 1;  if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                // Only when iSNDstreamnumcreated reports exactly one stream is the client removed
                // from the server. With two or more streams the server link stays, and the word at
                // S2+136 is left as is.
                if (c.V0 != c.V1) {
                    c.A0 = 2148466688;  if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                } else {
                    c.A0 = 2148466688;  if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    uint serverBase = c.A0;  c.A0 = c.A0 - 24852;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -24852, c.A0, serverBase); }
                    c.RA = 2148443448;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    iSNDserverremoveclient(c, m);
                    // Clears the shared word at S2+136 after the client is removed.
                    b.WriteU32(c.S2 + 136, 0);  if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 136, 0); }
                }
                // The stream's word at +12 is the handle passed to SNDPKTPLAY_destroy, the same
                // one purge hands to SNDPKTPLAY_stop.
                c.A0 = b.ReadU32(c.S0 + 12);  if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 12, c.A0); }
                c.RA = 2148443464;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                SNDPKTPLAY_destroy(c, m);
                c.V0 = b.ReadU8(c.S0 + 24);  if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // A nonzero byte at +24 skips STREAM_destroy. Purge likewise skips STREAM_kill on
                // this flag.
                if (c.V0 != 0) {
                    c.V1 = 2148794368;  if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                } else {
                    c.V1 = 2148794368;  if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.A0 = b.ReadU32(c.S0 + 4);  if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 4, c.A0); }
                    c.RA = 2148443492;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    STREAM_destroy(c, m);
                    c.V1 = 2148794368;  if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                }
                // Entry address is table base plus index times 4. For example, index 3 gives
                // offset 12, so the word at base+12 is cleared.
                uint tableHigh = c.V1;  c.V1 = c.V1 - 580;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -580, c.V1, tableHigh); }
                uint slotIndex = c.S1;  c.V0 = c.S1 << 2;  if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 2, c.V0, slotIndex); }
                uint slotOffset = c.V0;  uint tableBase = c.V1;  c.V0 = slotOffset + tableBase;  if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, slotOffset, tableBase); }
                b.WriteU32(c.V0, 0);  if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0, 0); }
                // Success: return 0.
                c.V0 = 0;  if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
        } else {
            c.S1 = c.A0;  if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            // Gate byte is zero: return -10 as signed. A0 is still copied into S1 so S1 is set the
            // same way on both paths.
            c.V0 = 4294967286;  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        // Epilogue reloads RA and the saved registers from the frame before SP is raised by the
        // same 32 bytes it was lowered.
        c.RA = b.ReadU32(c.SP + 28);  if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
        c.S2 = b.ReadU32(c.SP + 24);  if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = b.ReadU32(c.SP + 20);  if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = b.ReadU32(c.SP + 16);  if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        uint spAtExit = c.SP;
        c.SP = c.SP + 32;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, spAtExit); }
    }

    /// <summary>
    /// Hook entry for queueing a file on a stream. An installed slot delegate runs instead of the
    /// body, which is then skipped entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1829)]
    public static void SNDSTRM_queuefile(CpuContext c, IMemory m) {
        var slot = __HookSlots[1829];
        if (slot != null) {
            slot(c, m);
            return;
        }

        SNDSTRM_queuefile_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDSTRM_queuefile_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory) m;
        uint spBefore = c.SP;
        c.SP = c.SP - 32;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, spBefore); }
        b.WriteU32(c.SP + 24, c.RA);  if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
        // Zero is stored at SP+16, the first stack-argument word after the four register home
        // slots. iSNDstreamqueue therefore sees a zero fifth argument, while A0 to A3 pass through
        // unchanged.
        b.WriteU32(c.SP + 16, 0);  if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0); }
        c.RA = 2148443556;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // c.V0 is left as iSNDstreamqueue set it, so this routine returns that call's status.
        iSNDstreamqueue(c, m);
        c.RA = b.ReadU32(c.SP + 24);  if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
        uint spAtExit = c.SP;
        c.SP = c.SP + 32;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, spAtExit); }
    }

    /// <summary>
    /// Hook entry for purge; destroy calls this entry, so a hook here also changes destroy's
    /// behaviour.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1830)]
    public static void SNDSTRM_purge(CpuContext c, IMemory m) {
        var slot = __HookSlots[1830];
        if (slot != null) {
            slot(c, m);
            return;
        }

        SNDSTRM_purge_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDSTRM_purge_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory) m;
        c.V0 = 2148859904;  if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // Tests the same sign-extended byte as destroy's S2+60 gate, at V0-29736 read directly.
        c.V0 = (uint)(sbyte)(b.ReadU8(c.V0 - 29736));  if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint spBefore = c.SP;
        c.SP = c.SP - 24;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, spBefore); }
        b.WriteU32(c.SP + 20, c.RA);  if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
        if (c.V0 != 0) {
            // S0 is saved only on the path that uses it. The else path stores it too so the shared
            // epilogue reloads a valid value.
            b.WriteU32(c.SP + 16, c.S0);  if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.RA = 2148443612;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            iSNDstreamgetstreamptr(c, m);
            // iSNDstreamgetstreamptr gets the caller's A0 unchanged, so the index flows straight
            // through.
            c.S0 = c.V0;  if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            if (c.S0 == 0) {
                c.V0 = 4294967288;  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                c.V0 = 4294967288;  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = b.ReadU32(c.S0 + 8);  if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 8, c.V0); }
                // A negative word at +8 skips SNDPKTPLAY_stop. Either way the word is then set to
                // -1, so a second purge does not stop playback again.
                if ((int)c.V0 < 0) {
                    c.V0 = 4294967295;  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                } else {
                    c.V0 = 4294967295;  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.A0 = b.ReadU32(c.S0 + 12);  if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 12, c.A0); }
                    c.RA = 2148443652;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    SNDPKTPLAY_stop(c, m);
                    c.V0 = 4294967295;  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                // Writes -1 into +8 on both paths.
                b.WriteU32(c.S0 + 8, c.V0);  if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 8, c.V0); }
                c.V0 = b.ReadU8(c.S0 + 24);  if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // A zero byte at +24 means the stream at +4 is killed; a nonzero byte leaves it
                // running.
                if (c.V0 != 0) {
                    uint streamBase = c.S0;
                    c.A0 = c.S0 + 28;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 28, c.A0, streamBase); }
                } else {
                    uint streamBase = c.S0;
                    c.A0 = c.S0 + 28;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 28, c.A0, streamBase); }
                    c.A0 = b.ReadU32(c.S0 + 4);  if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 4, c.A0); }
                    c.RA = 2148443688;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    STREAM_kill(c, m);
                    // A0 is recomputed after STREAM_kill because the call may overwrite it, and
                    // memset needs the +28 address.
                    c.A0 = c.S0 + 28;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 28, c.A0, c.S0); }
                }
                c.A1 = 0;  if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.A2 = 4;  if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                // Clears single-byte fields at +22, +23 and +20 between the memset setup and the
                // call, so the argument registers are untouched.
                b.WriteU8(c.S0 + 22, 0);  if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 22, 0); }
                b.WriteU8(c.S0 + 23, 0);  if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 23, 0); }
                b.WriteU8(c.S0 + 20, 0);  if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 20, 0); }
                c.RA = 2148443720;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Together, the four memset calls zero bytes +28 to +75: 4 at +28, 4 at +32, 20 at
                // +36 and 20 at +56.
                memset(c, m);
                c.A0 = c.S0 + 32;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 32, c.A0, c.S0); }
                c.A1 = 0;  if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.A2 = 4;  if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 2148443736;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                memset(c, m);
                c.A0 = c.S0 + 36;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 36, c.A0, c.S0); }
                c.A1 = 0;  if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.A2 = 20;  if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 2148443752;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                memset(c, m);
                c.A0 = c.S0 + 56;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 56, c.A0, c.S0); }
                c.A1 = 0;  if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.A2 = 20;  if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 2148443768;  if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                memset(c, m);
                // Success: return 0.
                c.V0 = 0;  if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
        } else {
            b.WriteU32(c.SP + 16, c.S0);  if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            // Gate byte is zero: return -10 as signed, with no stream lookup.
            c.V0 = 4294967286;  if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        c.RA = b.ReadU32(c.SP + 20);  if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
        c.S0 = b.ReadU32(c.SP + 16);  if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        // Releases the 24-byte frame after RA and S0 are reloaded.
        c.SP = c.SP + 24;  if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24); }
    }

    /// <summary>
    /// Hook entry for slot 1831, following the same rule: an installed delegate runs instead of
    /// func_800EA68C_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1831)]
    public static void func_800EA68C(CpuContext c, IMemory m) {
        var slot = __HookSlots[1831];
        if (slot != null) {
            slot(c, m);
            return;
        }

        func_800EA68C_Orig(c, m);
    }
}
