/*
 * Sets up weather state on the emulated CPU. It does this only when the word at a fixed address is
 * nonzero. It picks a setup routine from a mode word and lazily reserves four blocks through
 * reservememadr, keeping their pointers in GP-relative slots. It then copies a 36-byte table into
 * two places and fills 152 eight-byte records with values built from random() and halfword limits.
 * Last, it clears a 152-byte array and calls Weather_InitSplats__Fv. Each step mirrors its
 * register or memory effect into PgxpCpu when Pgxp.CpuTracking is on, and polls interrupts at the
 * top of every loop.
 */
namespace Recompiled;

#pragma warning disable CS8981, CS1591

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Weather_Init__Fv_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory, because
        // the method needs its typed ReadU16/WriteU16/WriteU8 helpers.
        PSMemory b = (PSMemory)m;
        // The old SP is kept in i64 only so the tracking call can see the value before the 40-byte
        // frame is carved out.
        uint i64 = (uint)c.SP;
        c.SP -= 40;
        // Every guarded PgxpCpu call repeats the operation just done, using register numbers (29
        // is SP, 31 is RA, 2 is V0 and so on). This keeps precision tracking in step, and it has
        // no effect on the emulated state when tracking is off.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, i64);
        // A0 and V0 receive two base addresses. Most later addresses in this method are these
        // bases plus offsets, written here as X (the A0 base) and Y (the V0 base).
        c.A0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // This is the gate word at Y+17644. When it is zero, the method does no setup beyond
        // storing the pointer below.
        c.V1 = (uint)b.ReadU32(c.V0 + 17644);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17644, c.V1);
        uint i1 = c.A0;
        c.V0 = c.A0 + 17804;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 17804, c.V0, i1);
        // RA and S0 to S3 are saved at SP+16 to SP+32 because the body overwrites them and calls
        // other routines. They are reloaded in the epilogue on both paths.
        b.WriteU32(c.SP + 32, (uint)c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        b.WriteU32(c.SP + 28, (uint)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        b.WriteU32(c.SP + 24, (uint)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        b.WriteU32(c.SP + 20, (uint)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        b.WriteU32(c.SP + 16, (uint)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The pointer X+17804 is stored at GP+5736 before the gate test, so it is set even when
        // the gate word is zero.
        b.WriteU32(c.GP + 5736, (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5736, c.V0);
        // When the gate is zero, control falls through to the epilogue. The V0 = 1 here has no
        // later reader on that path.
        if (c.V1 == 0) {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Reads the mode word at X+17804, the same address whose pointer was stored at
            // GP+5736. It caches the word at GP+5776.
            c.V1 = (uint)b.ReadU32(c.A0 + 17804);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 17804, c.V1);
            b.WriteU32(c.GP + 5776, (uint)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5776, c.V1);
            // Mode 1 calls Weather_InitRain__Fv and mode 0 calls Weather_InitSnow__Fv. Any other
            // value calls neither and continues with the shared setup. RA is loaded with a fixed
            // return address before each call, as a jump-and-link would set it.
            if (c.V1 == c.V0) {
                c.RA = 2148413836;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Weather_InitRain__Fv(c, m);
            } else {
                if (c.V1 == 0) {
                    c.RA = 2148413860;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Weather_InitSnow__Fv(c, m);
                }
            }
            // Lazy reservation: a zero slot at GP+5712 triggers reservememadr, and the returned V0
            // is stored back. A nonzero slot is kept, so running this again reuses the earlier
            // pointer.
            c.V0 = (uint)b.ReadU32(c.GP + 5712);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5712, c.V0);
            if (c.V0 != 0) {
                c.A0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            } else {
                c.A0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint i7 = c.A0;
                c.A0 = c.A0 + 29344;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 29344, c.A0, i7);
                // A0 is X-independent base plus 29344, A1 is 168 and A2 is 0. The next three slots
                // use the same pattern, with 1216, 608 and 152 in A1.
                c.A1 = 168;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 2148413892;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                reservememadr(c, m);
                b.WriteU32(c.GP + 5712, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5712, c.V0);
            }
            // The slot at GP+5708 is reserved with A1 = 1216. The record loop below writes exactly
            // 152 records of 8 bytes into it, which is 1216 bytes.
            c.V0 = (uint)b.ReadU32(c.GP + 5708);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5708, c.V0);
            if (c.V0 != 0) {
                c.A0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            } else {
                c.A0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint i35 = c.A0;
                c.A0 = c.A0 + 29356;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 29356, c.A0, i35);
                c.A1 = 1216;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 2148413928;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                reservememadr(c, m);
                b.WriteU32(c.GP + 5708, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5708, c.V0);
            }
            // The slot at GP+5716 is reserved with A1 = 608.
            c.V0 = (uint)b.ReadU32(c.GP + 5716);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5716, c.V0);
            if (c.V0 != 0) {
                c.A0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            } else {
                c.A0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint i69 = c.A0;
                c.A0 = c.A0 + 29368;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 29368, c.A0, i69);
                c.A1 = 608;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 2148413964;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                reservememadr(c, m);
                b.WriteU32(c.GP + 5716, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5716, c.V0);
            }
            // The slot at GP+5704 is reserved with A1 = 152, matching the 152 bytes the clearing
            // loop zeroes. Both branches reload V0 with base X because the next read needs it.
            c.V0 = (uint)b.ReadU32(c.GP + 5704);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5704, c.V0);
            if (c.V0 != 0) {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 2147811328;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint i103 = c.A0;
                c.A0 = c.A0 + 29380;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 29380, c.A0, i103);
                c.A1 = 152;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.RA = 2148414004;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                reservememadr(c, m);
                b.WriteU32(c.GP + 5704, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5704, c.V0);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // The word at X-3224 is copied into both GP+6436 and GP+6432.
            c.V0 = (uint)b.ReadU32(c.V0 - 3224);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
            // All four pointers are reread from their slots, so they hold either fresh or earlier
            // reservations. They are mirrored into GP+5748, GP+5756, GP+5764 and GP+5740.
            c.A0 = (uint)b.ReadU32(c.GP + 5708);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 5708, c.A0);
            c.A1 = (uint)b.ReadU32(c.GP + 5716);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 5716, c.A1);
            c.A2 = (uint)b.ReadU32(c.GP + 5704);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.GP + 5704, c.A2);
            c.A3 = (uint)b.ReadU32(c.GP + 5712);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.GP + 5712, c.A3);
            b.WriteU32(c.GP + 6436, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6436, c.V0);
            b.WriteU32(c.GP + 6432, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6432, c.V0);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at Y+17584 decides whether the second set of pointers is filled. Only the
            // value 1 takes that branch.
            c.V1 = (uint)b.ReadU32(c.V0 + 17584);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.GP + 5748, (uint)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 5748, c.A0);
            b.WriteU32(c.GP + 5756, (uint)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.GP + 5756, c.A1);
            b.WriteU32(c.GP + 5764, (uint)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.GP + 5764, c.A2);
            b.WriteU32(c.GP + 5740, (uint)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.GP + 5740, c.A3);
            if (c.V1 != c.V0) {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint i314 = c.A0;
                // Second pointers are stored at GP+5752 (block 5708 plus 608, half of its 1216),
                // GP+5760 (block 5716 plus 304, half of 608) and GP+5768 (block 5704 plus 76, half
                // of 152).
                c.V0 = c.A0 + 608;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 608, c.V0, i314);
                b.WriteU32(c.GP + 5752, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5752, c.V0);
                uint i323 = c.A1;
                c.V0 = c.A1 + 304;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 304, c.V0, i323);
                b.WriteU32(c.GP + 5760, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5760, c.V0);
                uint i331 = c.A2;
                c.V0 = c.A2 + 76;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 76, c.V0, i331);
                b.WriteU32(c.GP + 5768, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5768, c.V0);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The value 76 is stored in the words at X+18168 and X+18172. X+18168 is also the
                // base S3 that the record loop reads its limits from.
                c.V1 = 76;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                b.WriteU32(c.V0 + 18168, (uint)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 18168, c.V1);
                uint i348 = c.V0;
                c.V0 = c.V0 + 18168;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 18168, c.V0, i348);
                b.WriteU32(c.V0 + 4, (uint)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4, c.V1);
                uint i357 = c.A3;
                // Block 5712 plus 72 goes to GP+5744.
                c.V0 = c.A3 + 72;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 72, c.V0, i357);
                b.WriteU32(c.GP + 5744, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5744, c.V0);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            uint i367 = c.V0;
            // A3, T1 and A2 all start at X+18228, the destination of the first copy. A1 starts at
            // Y+1440 and T0 at Y+1472, which ends that copy.
            c.A3 = c.V0 + 18228;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, 18228, c.A3, i367);
            c.T1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 7, c.T1);
            c.A2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 7, c.A2);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint i377 = c.V0;
            c.V0 = c.V0 + 1392;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1392, c.V0, i377);
            uint i380 = c.V0;
            c.A1 = c.V0 + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 48, c.A1, i380);
            uint i383 = c.V0;
            c.T0 = c.V0 + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, 80, c.T0, i383);
            c.A0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint i386 = c.A0;
            c.V1 = c.A0 + 18204;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 18204, c.V1, i386);
            // Three words from Y+1400, Y+1404 and Y+1408 go to X+18216 to X+18224. They are then
            // read back and written to X+18204 to X+18212, so the same three words sit at both
            // places.
            c.T2 = (uint)b.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8, c.T2);
            c.T3 = (uint)b.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 12, c.T3);
            c.T4 = (uint)b.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 16, c.T4);
            b.WriteU32(c.V1 + 12, (uint)c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 12, c.T2);
            b.WriteU32(c.V1 + 16, (uint)c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 16, c.T3);
            b.WriteU32(c.V1 + 20, (uint)c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V1 + 20, c.T4);
            uint i400 = c.A0;
            c.T5 = c.A0 + 18204;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 4, 18204, c.T5, i400);
            c.T2 = (uint)b.ReadU32(c.V1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 12, c.T2);
            c.T3 = (uint)b.ReadU32(c.V1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 16, c.T3);
            c.T4 = (uint)b.ReadU32(c.V1 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 20, c.T4);
            b.WriteU32(c.T5, (uint)c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.T5, c.T2);
            b.WriteU32(c.T5 + 4, (uint)c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.T5 + 4, c.T3);
            b.WriteU32(c.T5 + 8, (uint)c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.T5 + 8, c.T4);
            // Copies 16 bytes per pass from A1 to A2 until A1 reaches T0. The range Y+1440 to
            // Y+1472 gives 2 passes, or 32 bytes. A2 is not advanced on the last pass, so the
            // lines after the loop step it and copy a ninth word, making 36 bytes at X+18228 to
            // X+18263.
            while (true) {
                // Polling at the head of each loop lets pending interrupts be serviced during long
                // copies.
                Interrupts.Poll(c, m);
                c.T2 = (uint)b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A1, c.T2);
                c.T3 = (uint)b.ReadU32(c.A1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A1 + 4, c.T3);
                c.T4 = (uint)b.ReadU32(c.A1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A1 + 8, c.T4);
                c.T5 = (uint)b.ReadU32(c.A1 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A1 + 12, c.T5);
                b.WriteU32(c.A2, (uint)c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A2, c.T2);
                b.WriteU32(c.A2 + 4, (uint)c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A2 + 4, c.T3);
                b.WriteU32(c.A2 + 8, (uint)c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A2 + 8, c.T4);
                b.WriteU32(c.A2 + 12, (uint)c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.A2 + 12, c.T5);
                uint i438 = c.A1;
                c.A1 = c.A1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, c.A1, i438);
                if (c.A1 == c.T0) {
                    break;
                }
                uint i486 = c.A2;
                c.A2 = c.A2 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 16, c.A2, i486);
            }
            uint i442 = c.A2;
            c.A2 = c.A2 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 16, c.A2, i442);
            c.T2 = (uint)b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A1, c.T2);
            b.WriteU32(c.A2, (uint)c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A2, c.T2);
            uint i445 = c.T1;
            // The second copy duplicates the 36 bytes just written. V1 runs from X+18228 to
            // X+18260 in two 16-byte passes into A0 = X+18264. After the loop, A0 is stepped to
            // X+18296 and the word at X+18260 is copied there, so X+18264 to X+18299 matches
            // X+18228 to X+18263.
            c.A0 = c.T1 + 36;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 9, 36, c.A0, i445);
            c.V1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
            uint i448 = c.V1;
            c.V0 = c.V1 + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 32, c.V0, i448);
            while (true) {
                Interrupts.Poll(c, m);
                c.T2 = (uint)b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1, c.T2);
                c.T3 = (uint)b.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 4, c.T3);
                c.T4 = (uint)b.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 8, c.T4);
                c.T5 = (uint)b.ReadU32(c.V1 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V1 + 12, c.T5);
                b.WriteU32(c.A0, (uint)c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0, c.T2);
                b.WriteU32(c.A0 + 4, (uint)c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 4, c.T3);
                b.WriteU32(c.A0 + 8, (uint)c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A0 + 8, c.T4);
                b.WriteU32(c.A0 + 12, (uint)c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.A0 + 12, c.T5);
                uint i477 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, i477);
                if (c.V1 == c.V0) {
                    break;
                }
                uint i481 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, i481);
            }
            uint i488 = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, i488);
            // S0 counts down from 151, and the loop stops once it wraps to 0xFFFFFFFF. That is 152
            // passes.
            c.S0 = 151;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S2 points at the current 8-byte record in block 5708, and S1 points at its offset 4.
            // S3 = X+18168 is the base of the halfword limits read in each pass.
            c.S2 = (uint)b.ReadU32(c.GP + 5708);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.GP + 5708, c.S2);
            uint i491 = c.V0;
            c.S3 = c.V0 + 18168;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 18168, c.S3, i491);
            c.T2 = (uint)b.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1, c.T2);
            b.WriteU32(c.A0, (uint)c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0, c.T2);
            uint i498 = c.S2;
            c.S1 = c.S2 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, 4, c.S1, i498);
            while (true) {
                Interrupts.Poll(c, m);
                uint i500 = c.S0;
                c.S0 = c.S0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1, c.S0, i500);
                c.RA = 2148414372;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // random() returns its value in V0. That value is the dividend of an unsigned
                // division by the halfword at X+18200.
                random(c, m);
                c.V1 = (uint)(short)b.ReadU16(c.S3 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 32, c.V1);
                uint i503 = c.V0;
                uint i504 = c.V1;
                // A zero divisor leaves LO and HI unchanged and calls Bios.Break. Only the
                // remainder in HI is used afterwards.
                if (i504 != 0) {
                    c.LO = i503 / i504;
                    c.HI = i503 % i504;
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, i503, i504, false);
                if (c.V1 == 0) {
                    Bios.Break(c, m);
                }
                c.V1 = (uint)c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                // With h as the halfword and r as the remainder, the record's offset 0 receives 2r
                // - h. For example, h = 100 and r = 37 give 74 - 100 = -26, stored as 0xFFE6.
                // Results range from -h to h-2, and only the low 16 bits are kept, so zero- versus
                // sign-extension of h does not change them.
                c.V0 = (uint)b.ReadU16(c.S3 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 32, c.V0);
                uint i509 = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, i509);
                uint i511 = c.V1;
                uint i512 = c.V0;
                c.V1 = i511 - i512;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, i511, i512);
                b.WriteU16(c.S2, unchecked((ushort)(c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2, c.V1);
                c.RA = 2148414420;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                random(c, m);
                // Offset 2 (S1-2) receives random() modulo the halfword at X+18198, plus the
                // halfword at X+18194.
                c.V1 = (uint)(short)b.ReadU16(c.S3 + 30);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 30, c.V1);
                uint i519 = c.V0;
                uint i520 = c.V1;
                if (i520 != 0) {
                    c.LO = i519 / i520;
                    c.HI = i519 % i520;
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, i519, i520, false);
                if (c.V1 == 0) {
                    Bios.Break(c, m);
                }
                c.V1 = (uint)c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                c.V0 = (uint)b.ReadU16(c.S3 + 26);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 26, c.V0);
                uint i524 = c.V0;
                uint i525 = c.V1;
                c.V0 = i524 + i525;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, i524, i525);
                b.WriteU16(c.S1 - 2, unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 - 2, c.V0);
                c.RA = 2148414468;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                random(c, m);
                // Offset 4 (S1) receives random() modulo the halfword at X+18192, plus the
                // halfword at X+18188. S2 is advanced to the next record before this store, but
                // the store goes through S1, so it still lands in the current record.
                c.V1 = (uint)(short)b.ReadU16(c.S3 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 24, c.V1);
                uint i529 = c.V0;
                uint i530 = c.V1;
                if (i530 != 0) {
                    c.LO = i529 / i530;
                    c.HI = i529 % i530;
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, i529, i530, false);
                if (c.V1 == 0) {
                    Bios.Break(c, m);
                }
                c.V1 = (uint)c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                c.V0 = (uint)b.ReadU16(c.S3 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 20, c.V0);
                uint i534 = c.S2;
                c.S2 = c.S2 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, i534);
                uint i536 = c.V0;
                uint i537 = c.V1;
                c.V0 = i536 + i537;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, i536, i537);
                b.WriteU16(c.S1, unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1, c.V0);
                c.V0 = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The exit test runs after all three stores, so the record written while S0 goes
                // from 0 to -1 is complete. S1 is advanced only when the loop continues.
                if (c.S0 == c.V0) {
                    break;
                }
                uint i542 = c.S1;
                c.S1 = c.S1 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8, c.S1, i542);
            }
            uint i544 = c.S1;
            c.S1 = c.S1 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8, c.S1, i544);
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // Zeroes bytes 0 to 151 of block 5704, rereading its pointer from GP+5704 on every
            // pass. S0 is compared as a signed value below 152.
            do {
                Interrupts.Poll(c, m);
                c.V0 = (uint)b.ReadU32(c.GP + 5704);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5704, c.V0);
                uint i548 = c.V0;
                uint i549 = c.S0;
                c.V0 = i548 + i549;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, i548, i549);
                uint i551 = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, i551);
                b.WriteU8(c.V0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0);
                uint i555 = c.S0;
                c.V0 = (uint)(((int)c.S0 < 152) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 152, c.V0, i555);
            } while (c.V0 != 0);
            // Clears the word at GP+5700 before Weather_InitSplats__Fv runs, which happens only on
            // the gate-open path.
            b.WriteU32(c.GP + 5700, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 5700, 0);
            c.RA = 2148414572;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Weather_InitSplats__Fv(c, m);
        }
        // Both the gated-off and the full path reach this point. It restores RA and S0 to S3 from
        // the frame and releases the 40 bytes, so callers see those registers unchanged.
        c.RA = (uint)b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = (uint)b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = (uint)b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = (uint)b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = (uint)b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint i559 = (uint)c.SP;
        c.SP += 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, i559);
    }
}
