/*
 * Three routines run over a CpuContext of MIPS registers and a PSMemory, and each sits behind a
 * dispatcher that runs the delegate in its numbered __HookSlots entry when one is set, in place of
 * the _Orig body. Arguments arrive in A0/A1 and results leave in V0. Each _Orig body shown takes
 * an 80-byte frame from SP, saves the callee-saved registers it uses plus RA, and restores them
 * before returning. Both bodies work from the block at 2148597760+22712 and may fill a local
 * buffer at SP+16 through GetTrack__13tTrackManagersR17tTrackInformation, then branch on bytes
 * from that buffer and the block. When Pgxp.CpuTracking is on, every register write is mirrored to
 * PgxpCpu using standard MIPS register numbers, and byte loads invalidate the target register.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


public static partial class nfs4_front {

    /// <summary>
    /// Dispatcher for slot 446: a non-null hook fully replaces the body, so the _Orig method runs
    /// only when no hook is installed, and a hook that wants the default behaviour must call it
    /// itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(446)]
    public static void Front_AppendTrackData__FPiR9tFEStream(CpuContext c, IMemory m) {
        var hook = __HookSlots[446];
        if (hook != null) {
            hook.Invoke(c, m);
            return;
        }
        Front_AppendTrackData__FPiR9tFEStream_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Front_AppendTrackData__FPiR9tFEStream_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
        var mem = (PSMemory)m;
        var sp = c.SP;
        // Frame layout used below: the GetTrack buffer starts at SP+16, S0 is saved at +64, S1 at
        // +68, S2 at +72 and RA at +76, and all are read back in this order before SP is raised by
        // 80.
        c.SP = c.SP - 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, sp);
        mem.WriteU32(c.SP + 68, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
        // S1 takes the output pointer from A0 and advances by 4 per word written; S2 keeps the
        // source object from A1, read at offsets 657 and 705 to 736.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 72, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        mem.WriteU32(c.SP + 64, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
        c.S0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        var lui_2424 = c.S0;
        // S0 becomes the block base 2148597760+22712, which the EnableLocalSpeech body also uses
        // for its flags and index.
        c.S0 = c.S0 + 22712;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 22712, c.S0, lui_2424);
        c.A0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        mem.WriteU32(c.SP + 76, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76, c.RA);
        // The byte at S0+70 is an index into a byte array at S0+35; for example, an index of 3
        // reads S0+38, and that byte becomes GetTrack's second argument.
        c.V0 = mem.ReadU8(c.S0 + 70);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        var lui_2448 = c.A0;
        c.A0 = c.A0 + 23816;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23816, c.A0, lui_2448);
        var addu_2456_lhs = c.V0;
        var addu_2456_rhs = c.S0;
        c.V0 = addu_2456_lhs + addu_2456_rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, addu_2456_lhs, addu_2456_rhs);
        c.A1 = mem.ReadU8(c.V0 + 35);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        var addiu_2472 = c.SP;
        // A2 points GetTrack at the frame buffer at SP+16, so the bytes read later at SP+58 come
        // from what GetTrack stored at buffer offset 42.
        c.A2 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, addiu_2472);
        // RA is overwritten with a constant before the call; the caller's RA was already saved at
        // SP+76 and is restored in the epilogue.
        c.RA = 2147657252;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GetTrack__13tTrackManagersR17tTrackInformation(c, m);
        // The mode byte at S0+800 chooses the first stream value in A0: mode 1 gives 0, mode 2
        // gives 1, and mode 0 or any mode of 3 and up takes the table path at Orig_L.
        c.V1 = mem.ReadU8(c.S0 + 800);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        } else {
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            var slti_2508 = c.V1;
            // The byte is unsigned, so this test is true only for mode 0, which then falls through
            // to the table lookup just as modes above 2 do.
            c.V0 = (int)c.V1 < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, slti_2508);
            if (c.V0 != 0) {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.V1 = 2147811328;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    goto Orig_L;
                }
                c.V1 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                goto L_1100_1;
            }
            c.V1 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The table lookup reads the buffer byte at SP+58, doubles it and adds
            // 2147811328+6904, then sign-extends the halfword there; a byte of 5 reads the entry
            // at base+6904+10.
            Orig_L:
            c.V0 = mem.ReadU8(c.SP + 58);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var lui_2528 = c.V1;
            c.V1 = c.V1 + 6904;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 6904, c.V1, lui_2528);
            var sll_2536 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, sll_2536);
            var addu_2544_lhs = c.V0;
            var addu_2544_rhs = c.V1;
            c.V0 = addu_2544_lhs + addu_2544_rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addu_2544_lhs, addu_2544_rhs);
            c.A0 = (uint)(short)mem.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
        }
        L_1100_1:
        c.V0 = 26;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        var addiu_2568 = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, addiu_2568);
        mem.WriteU32(c.S1, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1, c.A0);
        var addiu_2580 = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, addiu_2580);
        c.V0 = 24;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        // Five values are single bytes from the source object, each widened to a full word, taken
        // in offset order 706, 705, 708, 707 and 657.
        c.V0 = mem.ReadU8(c.S2 + 706);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        var addiu_2596 = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, addiu_2596);
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        var addiu_2604 = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, addiu_2604);
        c.V0 = 25;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        c.V0 = mem.ReadU8(c.S2 + 705);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        var addiu_2620 = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, addiu_2620);
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        var addiu_2628 = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, addiu_2628);
        c.V0 = 20;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        c.V0 = mem.ReadU8(c.S2 + 708);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        var addiu_2644 = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, addiu_2644);
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        var addiu_2652 = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, addiu_2652);
        c.V0 = 23;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        c.V0 = mem.ReadU8(c.S2 + 707);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        var addiu_2668 = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, addiu_2668);
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        var addiu_2676 = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, addiu_2676);
        c.V0 = 18;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        c.V0 = mem.ReadU8(c.S2 + 657);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        var addiu_2692 = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, addiu_2692);
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        var addiu_2700 = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, addiu_2700);
        c.V0 = 11;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        // The last value is a full 32-bit word copied from the source object at offset 736 rather
        // than a byte.
        c.V0 = mem.ReadU32(c.S2 + 736);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 736, c.V0);
        var addiu_2716 = c.S1;
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, addiu_2716);
        mem.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        var addiu_2724 = c.S1;
        // V0 returns the address just past the stream; fourteen words take 56 bytes, so an output
        // pointer of 1000 yields 1056, ready for the next append.
        c.V0 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 4, c.V0, addiu_2724);
        c.RA = mem.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
        c.S2 = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = mem.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = mem.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        var addiu_2740 = c.SP;
        c.SP = c.SP + 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, addiu_2740);
    }

    /// <summary>
    /// Dispatcher for slot 447, with the same rule as the others: an installed hook replaces the
    /// body entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(447)]
    public static void Front_EnableLocalSpeech__Fv(CpuContext c, IMemory m) {
        var hook = __HookSlots[447];
        if (hook != null) {
            hook.Invoke(c, m);
            return;
        }
        Front_EnableLocalSpeech__Fv_Orig(c, m);
    }

    /// <summary>
    /// The _Orig body returns 0 or 1 in V0, and S1 holds the pending answer until the epilogue
    /// copies it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Front_EnableLocalSpeech__Fv_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var sp = c.SP;
        c.SP = c.SP - 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, sp);
        mem.WriteU32(c.SP + 68, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 64, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
        var lui_2860 = c.V0;
        c.S0 = c.V0 + 22712;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 22712, c.S0, lui_2860);
        mem.WriteU32(c.SP + 72, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72, c.RA);
        // If the flag at S0+4 is not 1, GetTrack is never called and the result stays 0.
        c.V1 = mem.ReadU8(c.S0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        } else {
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The track lookup uses the same arguments as in Front_AppendTrackData: the block at
            // 2148597760+23816, the byte at S0+35 plus the index at S0+70, and the buffer at
            // SP+16.
            c.V0 = mem.ReadU8(c.S0 + 70);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var lui_2924 = c.A0;
            c.A0 = c.A0 + 23816;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23816, c.A0, lui_2924);
            var addu_2932_lhs = c.V0;
            var addu_2932_rhs = c.S0;
            c.V0 = addu_2932_lhs + addu_2932_rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, addu_2932_lhs, addu_2932_rhs);
            c.A1 = mem.ReadU8(c.V0 + 35);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            var addiu_2948 = c.SP;
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, addiu_2948);
            c.RA = 2147657576;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetTrack__13tTrackManagersR17tTrackInformation(c, m);
            // The byte at SP+43 (buffer offset 27) is compared with the byte at S0+832; if they
            // are equal the result is 0, reached through Orig_L with V0 already 0.
            c.V1 = mem.ReadU8(c.SP + 43);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = mem.ReadU8(c.S0 + 832);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V1 == c.V0) {
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                goto Orig_L;
            } else {
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                // For a different byte, values 0, 1 and 2 set S1 to 1, as does exactly 6, while
                // values from 3 to 5 and above 6 return 0. For example, with S0+832 holding 2, a
                // byte of 6 gives 1, a byte of 4 gives 0 and a byte of 2 gives 0.
                if ((int)c.V1 >= 0) {
                    var slti_2984 = c.V1;
                    c.V0 = (int)c.V1 < 3 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 3, c.V0, slti_2984);
                    if (c.V0 != 0) {
                        c.V0 = 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) {
                            c.V0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                            goto Orig_L;
                        }
                        c.V0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    }
                    c.S1 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                } else {
                    var slti_2964 = c.V1;
                    c.V0 = (int)c.V1 < 3 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 3, c.V0, slti_2964);
                }
            }
        }
        // Paths that reach here copy S1 into V0; paths that jump to Orig_L set V0 to 0 beforehand.
        c.V0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        Orig_L:
        c.RA = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72, c.RA);
        c.S1 = mem.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = mem.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        var addiu_2992 = c.SP;
        c.SP = c.SP + 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, addiu_2992);
    }

    /// <summary>
    /// Dispatcher for slot 448; without a hook it calls Front_BuildStream__FPi_Orig with the same
    /// context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(448)]
    public static void Front_BuildStream__FPi(CpuContext c, IMemory m) {
        var hook = __HookSlots[448];
        if (hook != null) {
            hook.Invoke(c, m);
            return;
        }
        Front_BuildStream__FPi_Orig(c, m);
    }

}
