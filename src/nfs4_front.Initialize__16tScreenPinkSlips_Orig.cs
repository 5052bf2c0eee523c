/*
 * Sets up and tears down video playback for a screen object. The init routine clears a framebuffer
 * rectangle, steps a shared list iterator back and then forward, and runs the base screen setup.
 * It then fetches a track record, formats a file name from it, and creates, spools and starts a
 * video whose handle it keeps in the object. The teardown routine destroys and frees that handle,
 * pumps audio until enough music is buffered, then runs the base cleanup, so it relies on init
 * having stored the handle first. Two public entry points let a registered hook replace their
 * body, and every register or memory step is mirrored to PgxpCpu while PGXP CPU tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Initializes the screen object passed in A0 (held in S0 for the whole call) and leaves
        /// its video running, with handle and state fields set for the teardown routine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Initialize__16tScreenPinkSlips_Orig(CpuContext c, IMemory m)
        {
            // The cast throws if the memory object is not a PSMemory, since byte-level reads and
            // writes go through it.
            PSMemory B = (PSMemory)m;
            uint oldSp = c.SP;
            // The 176-byte frame holds the fifth outgoing argument at +16, a RECT at +24..31, a
            // text buffer from +32, the track record from +112 and saved registers at +160..172.
            c.SP = c.SP - 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-176)), c.SP, oldSp);
            // S0 is callee-saved, so its old value is stored before it is reused to hold the
            // object pointer.
            B.WriteU32(c.SP + 160u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 160u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            uint spForA0 = c.SP;
            // ClearImage takes a RECT pointer in A0 and colour components in A1..A3; all three are
            // zero here.
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, spForA0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            c.V0 = 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // RECT fields are 16-bit: x=512 at +24, y=0 at +26, w=170 at +28, h=256 at +30. The
            // RA, S2 and S1 saves are interleaved with these stores.
            B.WriteU16(c.SP + 24u, unchecked((ushort)(c.V0 & 0xFFFFu)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            c.V0 = 170u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            B.WriteU16(c.SP + 28u, unchecked((ushort)(c.V0 & 0xFFFFu)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            c.V0 = 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            B.WriteU32(c.SP + 172u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 172u, c.RA);
            B.WriteU32(c.SP + 168u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 168u, c.S2);
            B.WriteU32(c.SP + 164u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 164u, c.S1);
            B.WriteU16(c.SP + 26u, unchecked((ushort)(0 & 0xFFFFu)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 26u, 0u);
            B.WriteU16(c.SP + 30u, unchecked((ushort)(c.V0 & 0xFFFFu)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 30u, c.V0);
            // Before each call RA gets a fixed return address, matching what a jump-and-link would
            // leave for the callee.
            c.RA = 2147718272u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.ClearImage_nfs4(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147718280u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // DrawSync(0) blocks until the clear has finished, so later drawing cannot overlap it.
            nfs4_nfs4.DrawSync_nfs4(c, m);
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // S1 and S2 are callee-saved, so these base addresses survive the calls below.
            c.S1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.S2 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            c.A0 = B.ReadU32(c.S2 + 7904u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 7904u, c.A0);
            uint s1Base = c.S1;
            c.S1 = c.S1 + 22712u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)22712, c.S1, s1Base);
            B.WriteU8(c.S1 + 70u, unchecked((byte)(0 & 0xFFu)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 70u, 0u);
            uint a0Base = c.A0;
            // The iterator lives 3208 bytes into the object whose pointer is stored at S2+7904,
            // and A1 = -1 is passed to both calls.
            c.A0 = c.A0 + 3208u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)3208, c.A0, a0Base);
            c.RA = 2147718312u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Decrement__18tListIteratorTrack7tPlayer(c, m);
            // A0 and A1 are reloaded because the previous call may have clobbered these argument
            // registers.
            c.A0 = B.ReadU32(c.S2 + 7904u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 7904u, c.A0);
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            uint a0Base2 = c.A0;
            c.A0 = c.A0 + 3208u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)3208, c.A0, a0Base2);
            c.RA = 2147718328u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Increment__18tListIteratorTrack7tPlayer(c, m);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The code follows two pointers: it loads a global pointer, reads the word at offset 4
            // of what it points to, and stores that word in the object at +100 before the base
            // setup runs.
            c.V0 = B.ReadU32(c.V0 + 6568u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 6568u, c.V0);
            c.V0 = B.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            B.WriteU32(c.S0 + 100u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
            c.RA = 2147718356u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The base screen setup receives the object pointer in A0.
            Initialize__7tScreen(c, m);
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint a0Hi = c.A0;
            c.A0 = c.A0 + 23816u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)23816, c.A0, a0Hi);
            B.WriteU32(c.S0 + 708u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 708u, 0u);
            // The byte at S1+35 becomes the second argument, and A2 points at the 48-byte stack
            // record that GetTrack fills.
            c.A1 = B.ReadU8(c.S1 + 35u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            uint spForA2 = c.SP;
            c.A2 = c.SP + 112u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)112, c.A2, spForA2);
            c.RA = 2147718380u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetTrack__13tTrackManagersR17tTrackInformation(c, m);
            uint spForS1 = c.SP;
            // S1 is reused for the text buffer address so it is still available as the spoolfile
            // argument after sprintf and VIDEO_create.
            c.S1 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, (short)32, c.S1, spForS1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A2 = B.ReadU32(c.V0 + 30660u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30660u, c.A2);
            // The first byte of the filled record is sign-extended, so a byte of 0xFF is passed as
            // -1. The stack offset is just 112.
            c.A3 = unchecked((uint)(sbyte)B.ReadU8(c.SP + (uint)(sbyte)112));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            uint a1Hi = c.A1;
            c.A1 = c.A1 + 6324u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)6324, c.A1, a1Hi);
            c.RA = 2147718412u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.sprintf(c, m);
            c.A0 = 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // VIDEO_create gets four register arguments and a fifth (16) from the stack slot at
            // SP+16.
            c.A2 = 983040u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A3 = 131072u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            B.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.RA = 2147718440u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VIDEO_create__Fiiiii(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // The handle returned in V0 is stored at object+104, where the teardown routine reads
            // it.
            B.WriteU32(c.S0 + 104u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 104u, c.A0);
            c.RA = 2147718456u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VIDEO_spoolfile__FiPc(c, m);
            // The handle is read back from the field because A0 may have changed inside
            // VIDEO_spoolfile.
            c.A0 = B.ReadU32(c.S0 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 104u, c.A0);
            c.RA = 2147718468u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VIDEO_startplayback__Fi(c, m);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = B.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212u, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // After playback starts, the state fields at +108, +114, +116 and +708 are zeroed, the
            // byte at +128 is set to 1, and +124 takes a global word.
            B.WriteU32(c.S0 + 108u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 108u, 0u);
            B.WriteU16(c.S0 + 114u, unchecked((ushort)(0 & 0xFFFFu)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 114u, 0u);
            B.WriteU16(c.S0 + 116u, unchecked((ushort)(0 & 0xFFFFu)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 116u, 0u);
            B.WriteU32(c.S0 + 708u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 708u, 0u);
            B.WriteU8(c.S0 + 128u, unchecked((byte)(c.V0 & 0xFFu)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 128u, c.V0);
            B.WriteU32(c.S0 + 124u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 124u, c.V1);
            // Saved registers are restored and the frame popped, so the caller sees S0..S2 and SP
            // unchanged.
            c.RA = B.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 172u, c.RA);
            c.S2 = B.ReadU32(c.SP + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 168u, c.S2);
            c.S1 = B.ReadU32(c.SP + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 164u, c.S1);
            c.S0 = B.ReadU32(c.SP + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 160u, c.S0);
            uint spBeforeRestore = c.SP;
            c.SP = c.SP + 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)176, c.SP, spBeforeRestore);
        }

        /// <summary>
        /// Dispatches through hook slot 617. A registered hook fully replaces the body, otherwise
        /// the default teardown runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(617)]
        public static void func_80039580(CpuContext c, IMemory m)
        {
            {
                var __hook = __HookSlots[617];
                if (__hook != null) { __hook(c, m); return; }
            }
            func_80039580_Orig(c, m);
        }

        /// <summary>
        /// Tears down the screen object in A0, which is kept in S1 because that register survives
        /// the calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80039580_Orig(CpuContext c, IMemory m)
        {
            PSMemory B = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, oldSp);
            B.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            B.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            B.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // The handle at object+104 is read twice, because the destroy call may clobber A0
            // before purgememadr gets the same value.
            c.A0 = B.ReadU32(c.S1 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 104u, c.A0);
            c.RA = 2147718560u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VIDEO_destroy__Fi(c, m);
            c.A0 = B.ReadU32(c.S1 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 104u, c.A0);
            c.RA = 2147718572u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.purgememadr(c, m);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A global status byte is cleared before the audio wait.
            B.WriteU8(c.V0 + 22782u, unchecked((byte)(0 & 0xFFu)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 22782u, 0u);
            // The loop repeats while buffered music is below the threshold, using a signed
            // comparison. For example, buffered 3 and threshold 5 gives 1 and the audio task runs
            // again, while buffered 5 gives 0 and the loop exits.
            while (true)
            {
                // Pending interrupts get a chance to run on every pass, since the loop does not
                // return until the buffer level changes.
                Interrupts.Poll(c, m);
                c.RA = 2147718588u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.AudioMus_Buffered__Fv(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2147718596u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.AudioMus_Threshold__Fv(c, m);
                uint buffered = c.S0;
                uint threshold = c.V0;
                c.S0 = (uint)(((int)buffered < (int)threshold) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(16, 16, 2, c.S0, buffered, threshold);
                if (c.S0 == 0u) break;
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2147718616u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The audio system task is called with argument 0 to keep filling the buffer.
                FeAudio_systemtask__Fi(c, m);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147718632u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The base screen cleanup runs only after the audio buffer has reached the threshold.
            Cleanup__7tScreen(c, m);
            c.RA = B.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = B.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = B.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint spBeforeRestore = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, spBeforeRestore);
        }

        /// <summary>
        /// Dispatches through hook slot 618. A registered hook replaces the body, otherwise the
        /// default UpdateVideoWall logic runs with the caller's registers untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(618)]
        public static void UpdateVideoWall__16tScreenPinkSlipsR17tTrackInformation(CpuContext c, IMemory m)
        {
            {
                var __hook = __HookSlots[618];
                if (__hook != null) { __hook(c, m); return; }
            }
            UpdateVideoWall__16tScreenPinkSlipsR17tTrackInformation_Orig(c, m);
        }
    }
}
