/*
 * Runs one routine on an emulated CPU register set and memory. It only acts when the object passed
 * in A0 holds, at offset 4, a pointer equal to a global word plus 176. In that case it stops a
 * song and transitions a screen off. It then polls two indirect calls until both return nonzero,
 * and tears down audio, draw memory and tools. It clears a 1024 by 512 rectangle before and after
 * playing a movie, then reinitializes everything and transitions back on. Finally it alternates
 * the stored movie index and sets the music volume. The 96-byte stack frame saves RA and S0–S5 on
 * entry and restores them on both paths, and each step is mirrored to PGXP tracking when that is
 * enabled.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800140E8_Orig(CpuContext c, IMemory m) {
        // The cast assumes m is always a PSMemory, so any other IMemory throws here.
        PSMemory b = (PSMemory)m;
        // V0 is loaded with the base of a global data block; the word at base+7904 read next is
        // compared after adding 176.
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU32(c.V0 + 7904u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7904u, c.V0); }
        // Opens a 96-byte frame. Offsets 64–88 hold the saved registers and offsets 56–63 later
        // hold a four-halfword rectangle.
        uint oldSp = c.SP;
        c.SP = c.SP - 96u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -96, c.SP, oldSp); }
        b.WriteU32(c.SP + 84u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 84u, c.S5); }
        // S5 keeps the incoming object pointer. Later calls reuse A0, but under the convention S5
        // survives them, so every later field access goes through S5.
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 4, c.S5); }
        b.WriteU32(c.SP + 88u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 88u, c.RA); }
        b.WriteU32(c.SP + 80u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 80u, c.S4); }
        b.WriteU32(c.SP + 76u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 76u, c.S3); }
        b.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 72u, c.S2); }
        b.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 68u, c.S1); }
        b.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 64u, c.S0); }
        c.V1 = b.ReadU32(c.S5 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S5 + 4u, c.V1); }
        uint oldV0 = c.V0;
        // The expected pointer is the global word plus 176. If the object's field at offset 4
        // differs, the whole sequence is skipped and only the register restore runs.
        c.V0 = c.V0 + 176u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 176, c.V0, oldV0); }
        if (c.V1 == c.V0) {
            c.A0 = 120u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2147565868u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The RA value set before each call is the address that call returns to. It is kept so
            // the callee and PGXP see the same link register as a native call would.
            nfs4_nfs4.AudioMus_StopSong__Fi(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.RA = 2147565876u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            FeAudio_systemtask__Fi(c, m);
            c.V1 = b.ReadU32(c.S5 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S5 + 4u, c.V1); }
            // Indirect call pattern used throughout: the object's word at +104 points to a table
            // whose entry holds a signed halfword (+40) and a target address (+44). The halfword
            // is added to the object pointer to form the A0 passed to the target.
            c.V0 = b.ReadU32(c.V1 + 104u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 104u, c.V0); }
            // The halfword is sign-extended through short, so a stored 0xFFF8 becomes -8 and A0
            // ends up 8 bytes below the object. The uint addition wraps instead of overflowing.
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 40u, c.A0); }
            c.V0 = b.ReadU32(c.V0 + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 44u, c.V0); }
            uint objBase1 = c.V1;
            uint offset1 = c.A0;
            c.A0 = objBase1 + offset1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, objBase1, offset1); }
            c.RA = 2147565912u;
            // Dispatcher.Call jumps to the address held in V0, which was read from the table, not
            // to a fixed method.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            // The A1=2 and A2=0 arguments, with the object at S5+12 as A0, are the same ones
            // TransitionOn receives later.
            c.A1 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A0 = b.ReadU32(c.S5 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S5 + 12u, c.A0); }
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.RA = 2147565928u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            TransitionOff__7tScreen22tScreen_TransitionTypeP5tMenu(c, m);
            // Waits until the transition settles. Interrupts are polled on every pass so emulated
            // hardware state can advance while the loop spins.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V1 = b.ReadU32(c.S5 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S5 + 4u, c.V1); }
                c.V0 = b.ReadU32(c.V1 + 104u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 104u, c.V0); }
                // S0 starts at 0 and is set to 1 only when not finished, so S0 == 0 means done.
                c.S0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                // Entry +56/+60 of the S5+4 object's table is called. When it returns zero, the
                // second call on the S5+12 object (entry +64/+68) is skipped and the loop runs
                // again.
                c.A0 = (uint)(short)b.ReadU16(c.V0 + 56u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 56u, c.A0); }
                c.V0 = b.ReadU32(c.V0 + 60u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 60u, c.V0); }
                uint objBase2 = c.V1;
                uint offset2 = c.A0;
                c.A0 = objBase2 + offset2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, objBase2, offset2); }
                c.RA = 2147565964u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                bool finished = false;
                // Finishing requires both calls to return nonzero. For example, 1 then 0 keeps
                // looping, and 1 then 1 exits.
                if (c.V0 != 0u) {
                    c.V1 = b.ReadU32(c.S5 + 12u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S5 + 12u, c.V1); }
                    c.V0 = b.ReadU32(c.V1 + 96u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 96u, c.V0); }
                    c.A0 = (uint)(short)b.ReadU16(c.V0 + 64u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 64u, c.A0); }
                    c.V0 = b.ReadU32(c.V0 + 68u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 68u, c.V0); }
                    uint objBase3 = c.V1;
                    uint offset3 = c.A0;
                    c.A0 = objBase3 + offset3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, objBase3, offset3); }
                    c.RA = 2147566008u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    finished = c.V0 != 0u;
                }
                if (!finished) {
                    c.S0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                }
                if (c.S0 == 0u) {
                    break;
                }
                // While waiting, each pass runs func_80013894 on the object and an audio system
                // task with argument 0.
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                c.RA = 2147566036u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80013894(c, m);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.RA = 2147566044u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                FeAudio_systemtask__Fi(c, m);
            }
            // After the loop, entry +56/+60 of the S5+12 object's table is called once, the same
            // slot the loop used on the other object.
            c.V1 = b.ReadU32(c.S5 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S5 + 12u, c.V1); }
            c.V0 = b.ReadU32(c.V1 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 96u, c.V0); }
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 56u, c.A0); }
            c.V0 = b.ReadU32(c.V0 + 60u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 60u, c.V0); }
            uint objBase4 = c.V1;
            uint offset4 = c.A0;
            c.A0 = objBase4 + offset4;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, objBase4, offset4); }
            c.RA = 2147566088u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            // S0, S1, S2 and S4 are set in the gaps between teardown calls. They hold the global
            // base, 512 and 1024 for the rectangle and stores below, and being saved registers
            // they survive those calls.
            c.S0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            c.RA = 2147566096u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.Audio_FECleanUp__Fv(c, m);
            c.S2 = 1024u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            c.RA = 2147566104u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.Audio_DeInitDriver__Fv(c, m);
            c.S1 = 512u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            c.RA = 2147566112u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            PSXFront_FreeDrawMemory__Fv(c, m);
            c.S4 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(20, c.S4); }
            c.RA = 2147566120u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            FeTools_deinit__Fv(c, m);
            c.RA = 2147566128u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            FreeHelpShapeCluts__Fv(c, m);
            c.RA = 2147566136u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // largestunused is called three times in this sequence. Each time, its V0 result is
            // stored to the word at base+6560, refreshing that value after memory is freed or
            // allocated.
            nfs4_nfs4.largestunused(c, m);
            uint spForRect = c.SP;
            // S3 points at the scratch rectangle at SP+56, reused by both clears.
            c.S3 = c.SP + 56u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 29, 56, c.S3, spForRect); }
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 5, c.A3); }
            // V0 here is still largestunused's result, because nothing between the call and this
            // store writes V0.
            b.WriteU32(c.S0 + 6560u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 6560u, c.V0); }
            // Builds the rectangle as four halfwords: x=0, y=0, width=1024 from S2, height=512
            // from S1. A0 points to it, and A1–A3 are all zero.
            b.WriteU16(c.SP + 56u, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 56u, 0u); }
            b.WriteU16(c.SP + 58u, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 58u, 0u); }
            b.WriteU16(c.SP + 60u, (ushort)c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.SP + 60u, c.S2); }
            b.WriteU16(c.SP + 62u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 62u, c.S1); }
            c.RA = 2147566180u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.ClearImage_nfs4(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.RA = 2147566188u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // DrawSync with 0 follows each clear, so the movie and later allocation only start
            // after the clear has been processed.
            nfs4_nfs4.DrawSync_nfs4(c, m);
            // Only the low byte of the word at base+6564 is passed to play_movie. Byte loads
            // invalidate PGXP tracking for the register instead of recording a value.
            c.A0 = b.ReadU8(c.S4 + 6564u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.RA = 2147566200u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            play_movie__Fc(c, m);
            // The rectangle is rewritten in full before the second clear, because play_movie may
            // have used the same stack area.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 5, c.A3); }
            b.WriteU16(c.SP + 56u, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 56u, 0u); }
            b.WriteU16(c.SP + 58u, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 58u, 0u); }
            b.WriteU16(c.SP + 60u, (ushort)c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.SP + 60u, c.S2); }
            b.WriteU16(c.SP + 62u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 62u, c.S1); }
            c.RA = 2147566236u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.ClearImage_nfs4(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.RA = 2147566244u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.DrawSync_nfs4(c, m);
            c.RA = 2147566252u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.largestunused(c, m);
            b.WriteU32(c.S0 + 6560u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 6560u, c.V0); }
            c.RA = 2147566260u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Re-setup mirrors the teardown: draw memory and tools are restored, after which
            // loading text is shown and the front-end samples and help shapes are loaded.
            PSXFront_AllocateDrawMemory__Fv(c, m);
            c.RA = 2147566268u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            FeTools_init__Fv(c, m);
            c.RA = 2147566276u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            DisplayLoadingText__7tScreen(c, m);
            uint zeroReg = 0u;
            // func_800BC958 receives A0=55296 and A1=98304, the second built as 65536 with bit 15
            // ORed in.
            c.A0 = 55296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 0, 55296, c.A0, zeroReg); }
            c.A1 = 65536u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint a1Upper = c.A1;
            c.A1 = c.A1 | 32768u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 32768, c.A1, a1Upper); }
            c.RA = 2147566292u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.func_800BC958(c, m);
            c.RA = 2147566300u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.AudioCmn_LoadFESamples__Fv(c, m);
            c.RA = 2147566308u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            LoadAllHelpShapes__Fv(c, m);
            c.RA = 2147566316u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.largestunused(c, m);
            // A1 holds the S5+4 object pointer here, and V0 still carries largestunused's result
            // for the store just below.
            c.A1 = b.ReadU32(c.S5 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S5 + 4u, c.A1); }
            c.V1 = b.ReadU32(c.A1 + 104u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 + 104u, c.V1); }
            b.WriteU32(c.S0 + 6560u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 6560u, c.V0); }
            // This calls entry +16/+20 of the S5+4 object's table, adjusted by that entry's signed
            // halfword.
            c.A0 = (uint)(short)b.ReadU16(c.V1 + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1 + 16u, c.A0); }
            c.V0 = b.ReadU32(c.V1 + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 20u, c.V0); }
            uint objBase5 = c.A1;
            uint offset5 = c.A0;
            c.A0 = objBase5 + offset5;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 5, 4, c.A0, objBase5, offset5); }
            c.RA = 2147566352u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            // Entry +48/+52 is then called on the S5+12 object and afterwards on the S5+4 object,
            // in that order.
            c.V1 = b.ReadU32(c.S5 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S5 + 12u, c.V1); }
            c.V0 = b.ReadU32(c.V1 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 96u, c.V0); }
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 48u, c.A0); }
            c.V0 = b.ReadU32(c.V0 + 52u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 52u, c.V0); }
            uint objBase6 = c.V1;
            uint offset6 = c.A0;
            c.A0 = objBase6 + offset6;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, objBase6, offset6); }
            c.RA = 2147566388u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.V1 = b.ReadU32(c.S5 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S5 + 4u, c.V1); }
            c.V0 = b.ReadU32(c.V1 + 104u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 104u, c.V0); }
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 48u, c.A0); }
            c.V0 = b.ReadU32(c.V0 + 52u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 52u, c.V0); }
            uint objBase7 = c.V1;
            uint offset7 = c.A0;
            c.A0 = objBase7 + offset7;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, objBase7, offset7); }
            c.RA = 2147566424u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            // TransitionOn is given the same arguments that TransitionOff received at the start.
            c.A1 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A0 = b.ReadU32(c.S5 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S5 + 12u, c.A0); }
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.RA = 2147566440u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            TransitionOn__7tScreen22tScreen_TransitionTypeP5tMenu(c, m);
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
            // The stored index is replaced by 5 minus itself, so 2 becomes 3 and 3 becomes 2. The
            // next call's play_movie therefore gets the other value, while other values map to
            // their complement against 5, for example 0 to 5.
            c.V1 = b.ReadU32(c.S4 + 6564u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S4 + 6564u, c.V1); }
            c.V0 = 5u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint toggleBase = c.V0;
            uint movieIndex = c.V1;
            c.V0 = toggleBase - movieIndex;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, toggleBase, movieIndex); }
            b.WriteU32(c.S4 + 6564u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S4 + 6564u, c.V0); }
            c.RA = 2147566464u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            UpdateMusic__14tFEApplication(c, m);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The byte read here, 0 to 255, is scaled as volume*35/64 by shifts and adds: v*8+v
            // gives 9v, shifting left by 2 gives 36v, and subtracting v gives 35v.
            c.V0 = b.ReadU8(c.V0 + 23545u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint volume = c.V0;
            c.A0 = c.V0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 3, c.A0, volume); }
            uint volumeTimes8 = c.A0;
            uint volumeAddend = c.V0;
            c.A0 = volumeTimes8 + volumeAddend;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, volumeTimes8, volumeAddend); }
            uint volumeTimes9 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, volumeTimes9); }
            uint volumeTimes36 = c.A0;
            uint volumeSubtrahend = c.V0;
            c.A0 = volumeTimes36 - volumeSubtrahend;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, volumeTimes36, volumeSubtrahend); }
            uint volumeTimes35 = c.A0;
            // The arithmetic shift by 6 divides by 64, rounding down. For example 127 gives 4445
            // and then 69, and 255 gives 8925 and then 139, so the result passed to
            // AudioMus_Volume stays at or below 139.
            c.A0 = (uint)((int)c.A0 >> 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 6, c.A0, volumeTimes35); }
            c.RA = 2147566500u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.AudioMus_Volume__Fi(c, m);
        }
        // Both paths reach this restore, so RA and S0–S5 are reloaded from the same slots they
        // were saved to before the frame is released.
        c.RA = b.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 88u, c.RA); }
        c.S5 = b.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 84u, c.S5); }
        c.S4 = b.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 80u, c.S4); }
        c.S3 = b.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 76u, c.S3); }
        c.S2 = b.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 72u, c.S2); }
        c.S1 = b.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68u, c.S1); }
        c.S0 = b.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64u, c.S0); }
        // Adding 96 back removes the frame, so SP returns to its value on entry.
        uint spBeforeRestore = c.SP;
        c.SP = c.SP + 96u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 96, c.SP, spBeforeRestore); }
    }
}
