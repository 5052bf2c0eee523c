/*
 * Implements part of the partial nfs4_front class as register-level routines over a CpuContext and
 * PSMemory: cleanup, a timed level fade, and a video-wall refresh for one screen object passed in
 * A0. Entries marked HookSlot look up __HookSlots at their index and, when a hook is registered,
 * run it instead of the _Orig body. SetBrightness records a target level at +0x72, the start level
 * at +0x74 and a start counter at +0x78, and UpdateBrightness moves the current level at +0x70
 * from start toward target over 128 counter ticks. UpdateVideoWall reacts to a changed first byte
 * of the track record by starting a swap load and calling SetBrightness with 0, which lets
 * UpdateBrightness later reach zero, abort playback and note the new byte once. Callee-saved S0,
 * S1 and RA are spilled to a stack frame and reloaded before each return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Tears the screen down in a fixed order: the word at +0x64 is handed first to
        /// VIDEO_destroy__Fi and then to purgememadr, and only after that does the base tScreen
        /// cleanup run on the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cleanup__18tScreenTrackSelect_Orig(CpuContext c, IMemory m)
        {
            // Every body needs the concrete PSMemory for its typed reads and writes, so an IMemory
            // of another type makes this cast throw InvalidCastException.
            var ps = (PSMemory)m;

            // A 0x18-byte frame holds S0 at +0x10 and RA at +0x14; both are reloaded from these
            // slots at the end.
            c.SP -= 0x18u;
            // With CpuTracking on, each step is mirrored into PgxpCpu using MIPS register numbers
            // (29 is SP, 16 is S0, 4 is A0, 31 is RA), passing the value already computed so the
            // tracker follows the same data.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, c.SP+24u);
            ps.WriteU32(c.SP+0x10u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP+16u, c.S0);
            // The object pointer moves to S0 because A0 is an argument register that the calls
            // below are free to overwrite.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);

            ps.WriteU32(c.SP+0x14u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP+20u, c.RA);
            c.A0 = ps.ReadU32(c.S0+0x64u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0+100u, c.A0);
            // RA is set to the address just past the call site before each call, as the callee
            // would see it on the console.
            c.RA = 0x80042124u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            VIDEO_destroy__Fi(c, m);
            // The +0x64 word is loaded again instead of reusing A0, since VIDEO_destroy__Fi may
            // have changed A0.
            c.A0 = ps.ReadU32(c.S0+0x64u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0+100u, c.A0);
            c.RA = 0x80042130u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.purgememadr(c, m);
            // The base cleanup gets the object only after both uses of its +0x64 field are done.
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80042138u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            Cleanup__7tScreen(c, m);

            // Restores RA and S0 and releases the frame, so the caller sees its own S0 unchanged.
            c.RA = ps.ReadU32(c.SP+0x14u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP+20u, c.RA);
            c.S0 = ps.ReadU32(c.SP+0x10u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP+16u, c.S0);
            c.SP += 0x18u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, c.SP-24u);
        }

        /// <summary>
        /// Runs the hook in slot 719 in place of the body when one is registered; otherwise the
        /// recorded body below runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(719)]
        public static void SetBrightness__18tScreenTrackSelects(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[719];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            SetBrightness__18tScreenTrackSelects_Orig(c, m);
        }

        /// <summary>
        /// Starts a fade toward the level in A1 for the object in A0 unless that level is already
        /// the target, in which case the fade in progress is left alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetBrightness__18tScreenTrackSelects_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;

            // Shifting left then arithmetically right by 16 sign-extends the low half of A1, e.g.
            // A1 = 0x0001FFFF gives -1, matching the signed halfword read from +0x72.
            c.V0 = c.A1 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 16, c.V0, c.A1);
            c.V1 = unchecked((uint)(short)ps.ReadU16(c.A0+0x72u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0+114u, c.V1);
            var shifted = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, shifted);

            // When the requested level equals the stored target nothing is written, so calling
            // this every frame with the same value does not reset the start counter.
            if (c.V0 == c.V1)
            {
                c.V0 = 0x80140000u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                return;
            }
            c.V0 = 0x80140000u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // The current level at +0x70 becomes the fade's start level.
            c.V1 = ps.ReadU16(c.A0+0x70u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0+112u, c.V1);
            // 0x80140000 - 0x1074 addresses the global word 0x8013EF8C; its value is stored as the
            // start counter that UpdateBrightness subtracts from.
            c.V0 = ps.ReadU32(c.V0-0x1074u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0-4212u, c.V0);
            // Only the low 16 bits of A1 are kept as the new target.
            ps.WriteU16(c.A0+0x72u, (ushort)(c.A1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(5, c.A0+114u, c.A1);
            ps.WriteU16(c.A0+0x74u, (ushort)(c.V1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A0+116u, c.V1);
            ps.WriteU32(c.A0+0x78u, (uint)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0+120u, c.V0);
        }

        /// <summary>
        /// Runs the hook in slot 720 in place of the body when one is registered; otherwise the
        /// recorded body below runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(720)]
        public static void UpdateBrightness__18tScreenTrackSelectR17tTrackInformation(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[720];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            UpdateBrightness__18tScreenTrackSelectR17tTrackInformation_Orig(c, m);
        }

        /// <summary>
        /// Advances the current level at +0x70 for the object in A0, using the track record in A1
        /// only when the level and target have both reached zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateBrightness__18tScreenTrackSelectR17tTrackInformation_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;

            // The global counter is read before the frame is set up; the difference to the start
            // counter is the elapsed count.
            c.V0 = 0x80140000u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V1 = ps.ReadU32(c.V0-0x1074u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0-4212u, c.V1);
            // A 0x20-byte frame holds S0 at +0x10, S1 at +0x14 and RA at +0x18.
            c.SP -= 0x20u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, c.SP+32u);
            ps.WriteU32(c.SP+0x10u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP+16u, c.S0);
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            ps.WriteU32(c.SP+0x14u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP+20u, c.S1);
            c.S1 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 5, c.S1);

            ps.WriteU32(c.SP+0x18u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP+24u, c.RA);
            c.V0 = ps.ReadU32(c.S0+0x78u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0+120u, c.V0);
            c.A1 = unchecked((uint)(short)ps.ReadU16(c.S0+0x72u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S0+114u, c.A1);
            // Unsigned subtraction wraps, and the result is then compared as signed, so a counter
            // below the start counter gives a negative elapsed value.
            var elapsedFrom = c.V1;
            c.V1 -= c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, elapsedFrom, c.V0);
            c.V0 = unchecked((uint)(short)ps.ReadU16(c.S0+0x70u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0+112u, c.V0);
            // An unsigned copy of the target is kept for the case where the level is snapped
            // straight to it.
            c.A0 = ps.ReadU16(c.S0+0x72u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S0+114u, c.A0);
            // If the level already equals the target only the comparison flag is computed and no
            // field changes.
            if (c.A1 == c.V0)
            {
                c.V0 = (uint)((int)c.V1 < 0x80 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)0x80), c.V0, c.V1);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 0x80 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)0x80), c.V0, c.V1);
                // At 128 or more elapsed ticks the fade is over and the level is set to the
                // target.
                if (c.V0 == 0)
                {
                    ps.WriteU16(c.S0+0x70u, (ushort)(c.A0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.S0+112u, c.A0);
                }
                else if ((int)c.V1 >= 0)
                {
                    c.V0 = unchecked((uint)(short)ps.ReadU16(c.S0+0x74u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0+116u, c.V0);
                    var startLevel = c.V0;
                    c.V0 = c.A1 - c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 5, 2, c.V0, c.A1, startLevel);
                    var product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.HI = (uint)(product>>32); c.LO = unchecked((uint)product);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                    c.V1 = ps.ReadU16(c.S0+0x74u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S0+116u, c.V1);
                    c.V0 = c.LO;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
                    // Adding 127 to a negative product makes the shift round toward zero: start
                    // 100, target 0, elapsed 1 gives -100 + 127 = 27 >> 7 = 0, so the level stays
                    // 100 instead of dropping to 99.
                    if ((int)c.V0 < 0)
                    {
                        var unrounded = c.V0;
                        c.V0 += 0x7fu;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x7f), c.V0, unrounded);
                    }
                    var scaled = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 7, c.V0, scaled);
                    var step = c.V0;
                    // The step is added to the start level and only the low 16 bits are stored
                    // back.
                    c.V0 = c.V1 + c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, c.V1, step);
                    ps.WriteU16(c.S0+0x70u, (ushort)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0+112u, c.V0);
                }
                else
                {
                    // A negative elapsed count sets the level to 0.
                    ps.WriteU16(c.S0+0x70u, (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0+112u, 0u);
                }
            }
            // This 32-bit read covers the level at +0x70 and the target at +0x72, so it is zero
            // only when both are zero.
            c.V0 = ps.ReadU32(c.S0+0x70u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0+112u, c.V0);
            if (c.V0 == 0)
            {
                // Once the level and target are zero, playback for the +0x64 word is aborted on
                // every such call, not just the first.
                c.A0 = ps.ReadU32(c.S0+0x64u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0+100u, c.A0);
                c.RA = 0x80042220u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                VIDEO_abortplayback__Fi(c, m);
                c.V0 = ps.ReadU32(c.S0+0x7cu);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0+124u, c.V0);
                // The word at +0x7c is a one-shot flag; while it is nonzero the recording below is
                // skipped, and UpdateVideoWall clears it.
                if (c.V0 != 0)
                {
                    c.V0 = 0x80140000u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80140000u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    // On the first call after the flag was cleared, the counter is saved at +0x29c
                    // and the flag is set to 1.
                    c.V1 = ps.ReadU32(c.V0-0x1074u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0-4212u, c.V1);
                    c.V0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    ps.WriteU32(c.S0+0x7cu, (uint)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0+124u, c.V0);
                    ps.WriteU32(c.S0+0x29cu, (uint)(c.V1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0+668u, c.V1);
                    // Shifting the first byte of the track record left and then arithmetically
                    // right by 24 sign-extends it, e.g. 0xFE becomes -2 and is stored at +0x6e as
                    // 0xFFFE.
                    c.V0 = ps.ReadU8(c.S1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    var trackByte = c.V0;
                    c.V0 = c.V0 << 24;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 24, c.V0, trackByte);
                    var trackShifted = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 24, c.V0, trackShifted);
                    ps.WriteU16(c.S0+0x6eu, (ushort)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0+110u, c.V0);
                }
            }
            // Restores RA, S1 and S0 and releases the 0x20-byte frame.
            c.RA = ps.ReadU32(c.SP+0x18u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP+24u, c.RA);
            c.S1 = ps.ReadU32(c.SP+0x14u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP+20u, c.S1);
            c.S0 = ps.ReadU32(c.SP+0x10u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP+16u, c.S0);
            c.SP += 0x20u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, c.SP-32u);
        }

        /// <summary>
        /// Runs the hook in slot 721 in place of the body when one is registered; otherwise the
        /// recorded body below runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(721)]
        public static void UpdateVideoWall__18tScreenTrackSelectR17tTrackInformation(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[721];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            UpdateVideoWall__18tScreenTrackSelectR17tTrackInformation_Orig(c, m);
        }

        /// <summary>
        /// Compares the first byte of the track record in A1 with the value last stored at +0x6c
        /// and, only when they differ, reloads and resets the wall for the object in A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateVideoWall__18tScreenTrackSelectR17tTrackInformation_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;

            c.SP -= 0x20u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, c.SP+32u);
            ps.WriteU32(c.SP+0x10u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP+16u, c.S0);
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            ps.WriteU32(c.SP+0x14u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP+20u, c.S1);
            c.S1 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 5, c.S1);

            ps.WriteU32(c.SP+0x18u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP+24u, c.RA);
            // Both sides are sign-extended, the byte from the record and the halfword at +0x6c, so
            // a stored 0xFFFE matches a byte 0xFE.
            c.V1 = unchecked((uint)(sbyte)ps.ReadU8(c.S1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = unchecked((uint)(short)ps.ReadU16(c.S0+0x6cu));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0+108u, c.V0);
            if (c.V1 != c.V0)
            {
                // A0 still holds the object pointer here, so the swap load receives the object and
                // the track record address plus 8.
                c.A1 = c.S1+8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 17, (short)8, c.A1, c.S1);
                c.RA = 0x8004229cu;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                AsyncLoadSwapShapeFile__7tScreenPc(c, m);
                // The word at +0x298 is cleared after the swap load has been started.
                ps.WriteU32(c.S0+0x298u, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0+664u, 0u);
                c.V0 = ps.ReadU8(c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                // A0 is set to the object address plus 608 (0x260) for func_80037050, interleaved
                // with the byte conversion.
                c.A0 = c.S0+608u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)608, c.A0, c.S0);
                var trackByte = c.V0;
                c.V0 = c.V0 << 24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 24, c.V0, trackByte);
                var trackShifted = c.V0;
                c.V0 = (uint)((int)c.V0 >> 24);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 24, c.V0, trackShifted);
                // Storing the new byte at +0x6c makes later calls with the same record skip this
                // block.
                ps.WriteU16(c.S0+0x6cu, (ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0+108u, c.V0);
                c.RA = 0x800422b8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80037050(c, m);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                // SetBrightness with level 0 starts a fade from the current level to zero, unless
                // the target is already zero.
                c.A1 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                c.RA = 0x800422c4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                SetBrightness__18tScreenTrackSelects(c, m);
                // Clearing +0x7c re-arms the one-shot block in UpdateBrightness, so the counter
                // and track byte are recorded again once the level reaches zero.
                ps.WriteU32(c.S0+0x7cu, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0+124u, 0u);
            }
            // Restores RA, S1 and S0 and releases the 0x20-byte frame on both paths.
            c.RA = ps.ReadU32(c.SP+0x18u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP+24u, c.RA);
            c.S1 = ps.ReadU32(c.SP+0x14u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP+20u, c.S1);
            c.S0 = ps.ReadU32(c.SP+0x10u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP+16u, c.S0);
            c.SP += 0x20u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, c.SP-32u);
        }

        /// <summary>
        /// Runs the hook in slot 722 when one is registered and returns; otherwise it calls
        /// DrawVideoWall__18tScreenTrackSelect_Orig with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(722)]
        public static void DrawVideoWall__18tScreenTrackSelect(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[722];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            DrawVideoWall__18tScreenTrackSelect_Orig(c, m);
        }
    }
}
