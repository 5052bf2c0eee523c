using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1562)]
    public static void Night_InitPlayerHeadLightColor__Fi(CpuContext c, IMemory m) {
        // The slot is read on every call, so a replacement registered at runtime takes effect on
        // the next call. When one is set, it runs instead of the original logic and must do
        // everything that logic does.
        var slot = __HookSlots[1562];
        if (slot != null) { slot(c, m); return; }
        Night_InitPlayerHeadLightColor__Fi_Orig(c, m);
    }

    // Night_InitPlayerHeadLightColor(int) - decomp-driven.
    //
    // Things this does in one sweep:
    //   1. Allocate the pool via reservememadr when the pool base at
    //      $GP+5256 is still zero, and store the returned base there.
    //   2. s0 = a0                                (player index)
    //   3. v1 = s0 << 2                           (s0 * sizeof(entry))
    //   4. slot = v1 + 0x80090000 - 0x12a0
    //   5. v0 = *(0x80120000 + 18008)
    //   6. *slot = v0                             (store current color)
    //   7. reload ra and s0, tear down the 24-byte frame.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Night_InitPlayerHeadLightColor__Fi_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless the memory is a PSMemory.
        var pm = (PSMemory)m;

        // v0 = pool base
        c.V0 = pm.ReadU32(c.GP + 5256);
        if (CpuTracking) PgxpCpu.Lw(2, c.GP + 5256, c.V0);

        // sp allocation: match gcc's prologue.
        var oldSp = c.SP;
        // This is a 24-byte frame with s0 at 16 and ra at 20. The lowest 16 bytes are the MIPS O32
        // argument save area, so the saved registers sit above it.
        c.SP = unchecked(c.SP - 24);
        // When CpuTracking is on, every register write is mirrored to PgxpCpu using MIPS register
        // numbers (2 = v0, 4 = a0, 16 = s0, 29 = sp, 31 = ra). Any value change made here needs
        // the matching tracking call.
        if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, oldSp);

        // sw s0, 16(sp); s0 = a0 (player index)
        pm.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);

        // Both branches save ra to the same slot, so the tail restore always reads a value written
        // in this call.
        if (c.V0 != 0) {
            // Pool already allocated: only save ra.
            pm.WriteU32(c.SP + 20, c.RA);                        // sw ra, 20(sp)
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        } else {
            // Pool not allocated yet:
            //   lui    a0, 0x8009
            //   addiu  a0, a0, -0x1320
            //   li     a1, 4096
            //   move   a2, zero
            //   jal    reservememadr
            //   sw     v0, 5256(gp)
            pm.WriteU32(c.SP + 20, c.RA);                        // sw ra, 20(sp)
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);

            c.A0 = 0x80090000;                                   // lui a0, 0x8009
            if (CpuTracking) PgxpCpu.Lui(4, c.A0);
            var _tmp = c.A0;
            // 0x80090000 - 0x1320 = 0x8008ECE0, passed as the first argument to reservememadr.
            c.A0 = unchecked(c.A0 - 4896);                       //   addiu a0, a0, -0x1320
            if (CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-4896)), c.A0, _tmp);

            c.A1 = 4096;                                         // li a1, 4096
            if (CpuTracking) PgxpCpu.Const(5, c.A1);

            c.A2 = 0;                                            // move a2, zero
            if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);

            // This is the address following the jal, so reservememadr and any hook on it see the
            // return address that the game itself would set up.
            c.RA = 0x800DC4F4;                                   // return address
            if (CpuTracking) PgxpCpu.Const(31, c.RA);

            reservememadr(c, m);                                 // jal

            // A nonzero base here makes later calls skip allocation. A zero result leaves the slot
            // zero, so the next call tries to allocate again.
            pm.WriteU32(c.GP + 5256, c.V0);                      // sw v0, $GP+5256
            if (CpuTracking) PgxpCpu.Sw(2, c.GP + 5256, c.V0);
        }

        // --- Common tail: fill the player's table entry ---

        // v1 = s0 * 4
        var sS0 = c.S0;
        // Shifting as int and casting back gives the same bits as a MIPS sll. For example, player
        // 3 gives 12.
        c.V1 = (uint)((int)c.S0 << 2);
        if (CpuTracking) PgxpCpu.Sll(3, 16, 2, c.V1, sS0);

        // lui  a0, 0x8009
        // addiu a0, a0, -0x12a0
        c.A0 = 0x80090000;
        if (CpuTracking) PgxpCpu.Lui(4, c.A0);
        var sA0 = c.A0;
        // 0x80090000 - 0x12A0 = 0x8008ED60, the base of the per-player colour table, which has
        // 4-byte entries.
        c.A0 = unchecked(c.A0 - 4768);                                   // addiu a0, a0, -0x12a0
        if (CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-4768)),
                                      c.A0, sA0);

        // v0 = current color
        c.V0 = 0x80120000;                                               // lui v0, 0x8012
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80120000 + 18008 = 0x80124658, the word copied into the player's entry.
        c.V0 = pm.ReadU32(c.V0 + 18008);                                 // lw v0, 18008(v0)
        if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 18008, c.V0);

        // final = v1 + a0; store current color
        var sV1_2 = c.V1;
        var sA0_2 = c.A0;
        c.V1 = sV1_2 + sA0_2;
        if (CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, sV1_2, sA0_2);
        // Player 3 writes to 0x8008ED60 + 12 = 0x8008ED6C. The index is used without a range
        // check, so it must be a valid player index.
        pm.WriteU32(c.V1, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);

        // Restore and exit via jr ra
        c.RA = pm.ReadU32(c.SP + 20);                                    // lw ra, 20(sp)
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = pm.ReadU32(c.SP + 16);                        // lw s0, 16(sp)
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var sSp = c.SP;
        c.SP = unchecked(c.SP + 24);
        if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, sSp);
    }

    // Night_SetPlayerHeadLightColor(int, int, int, int) - decomp-driven.
    // Looks up the player's entry in the table at 0x80090000 - 0x12a0,
    // then delegates the table fill to Night_CreateNightTable with the
    // pool base stored at $GP+5256.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1563)]
    public static void Night_SetPlayerHeadLightColor__Fiii(CpuContext c, IMemory m) {
        var slot = __HookSlots[1563];
        if (slot != null) { slot(c, m); return; }
        Night_SetPlayerHeadLightColor__Fiii_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Night_SetPlayerHeadLightColor__Fiii_Orig(CpuContext c, IMemory m) {
        var pm = (PSMemory)m;

        // sp setup: 24 bytes, one word saved at 16
        var sSp = c.SP;
        c.SP = unchecked(c.SP - 24);
        if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sSp);

        // v0 = a0 << 2
        var sA0 = c.A0;
        c.V0 = (uint)((int)c.A0 << 2);
        if (CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, sA0);

        // dstPtr = 0x80090000 - 0x12a0 + idx*4
        c.V1 = 0x80090000;                       // lui v1, 0x8009
        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        var sV1 = c.V1;
        c.V1 = c.V1 - 4768;                      // addiu v1, v1, -0x12a0
        if (CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-4768)),
                                      c.V1, sV1);

        var sV0 = c.V0;
        var sV1_2 = c.V1;
        c.V0 = sV0 + sV1_2;                      // v0 = idx*4 + base
        if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, sV0, sV1_2);

        // a0 = a1
        c.A0 = c.A1;
        // This shifts the arguments for Night_CreateNightTable: a0 = caller's a1, a1 = table
        // entry, a2 = caller's a2 (untouched), a3 = pool base.
        if (CpuTracking) PgxpCpu.Move(4, 5, c.A0);

        // sw ra, 16(sp)
        pm.WriteU32(c.SP + 16, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);

        // This reads the same 0x8008ED60 + idx*4 entry that Night_InitPlayerHeadLightColor fills.
        // If that has not run, the pool base read next is zero.
        c.A1 = pm.ReadU32(c.V0);                 // a1 = lw 0(v0)
        if (CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
        c.A3 = pm.ReadU32(c.GP + 5256);          // a3 = lw 5256(gp)
        if (CpuTracking) PgxpCpu.Lw(7, c.GP + 5256, c.A3);
        c.RA = 0x800DC550;                       // return address
        if (CpuTracking) PgxpCpu.Const(31, c.RA);

        Night_CreateNightTable__FiliPA256_A16_Uc(c, m);   // jal

        // lw ra, 16(sp)
        c.RA = pm.ReadU32(c.SP + 16);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);

        // addiu sp, sp, +24
        var _sp = c.SP; c.SP = unchecked(c.SP + 24);
        if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _sp);

        // jr ra
        // (implicit return)
    }
    // Night_InitCopLightColors(void) - decomp-driven.
    // Checks $GP+5260 and $GP+5264 in turn; each one that is still zero
    // gets a 2048-byte pool from reservememadr, whose base is stored
    // back into that slot.
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1564)]
    public static void Night_InitCopLightColors__Fv(CpuContext c, IMemory m) {
        var slot = __HookSlots[1564];
        if (slot != null) { slot(c, m); return; }
        Night_InitCopLightColors__Fv_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Night_InitCopLightColors__Fv_Orig(CpuContext c, IMemory m) {
        var pm = (PSMemory)m;

        // v0 = first pool base
        c.V0 = pm.ReadU32(c.GP + 5260);                              // lw v0, 5260(gp)
        if (CpuTracking) PgxpCpu.Lw(2, c.GP + 5260, c.V0);

        // sp allocation + ra save
        var sSp1 = c.SP;
        c.SP = unchecked(c.SP - 24);
        if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sSp1);

        if (c.V0 != 0) {
            // -------- first pool already allocated ---------
            // sw ra, 16(sp)  ; fall to second check
            pm.WriteU32(c.SP + 16, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        } else {
            // -------- first pool not yet allocated ----------
            //   lui  a0, 0x8009
            //   addiu a0, a0, -0x1318
            //   li    a1, 2048
            //   move  a2, zero
            //   jal   reservememadr
            //   sw    v0, 5260(gp)
            pm.WriteU32(c.SP + 16, c.RA);                        // sw ra
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);

            c.A0 = 0x80090000;                                   // lui a0, 0x8009
            if (CpuTracking) PgxpCpu.Lui(4, c.A0);
            var sA0 = c.A0;
            // 0x80090000 - 0x1318 = 0x8008ECE8. The second pool uses 0x8008ECF0, eight bytes
            // further on.
            c.A0 = unchecked(c.A0 - 4888);                       // addiu a0, a0, -0x1318
            if (CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-4888)),
                                          c.A0, sA0);
            c.A1 = 2048;                                         // li a1, 2048 (size)
            if (CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0;
            if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 0x800DC584;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            pm.WriteU32(c.GP + 5260, c.V0);                      // sw v0, 5260(gp)
            if (CpuTracking) PgxpCpu.Sw(2, c.GP + 5260, c.V0);
        }

        // -------- same for the second pool at $GP+5264 --------
        c.V0 = pm.ReadU32(c.GP + 5264);                          // lw v0, 5264(gp)
        if (CpuTracking) PgxpCpu.Lw(2, c.GP + 5264, c.V0);

        // Whichever branch runs, a0 leaves this method as 0x80090000 or 0x8008ECF0, not the
        // caller's value.
        if (c.V0 != 0) {
            // already allocated: only the lui of a0 runs.
            c.A0 = 0x80090000;
            if (CpuTracking) PgxpCpu.Lui(4, c.A0);
        } else {
            c.A0 = 0x80090000;                                   // lui a0, 0x8009
            if (CpuTracking) PgxpCpu.Lui(4, c.A0);
            var sA0 = c.A0;
            c.A0 = unchecked(c.A0 - 4880);                       // addiu a0, a0, -0x1310
            if (CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-4880)),
                                          c.A0, sA0);
            c.A1 = 2048;                                         // li a1, 2048
            if (CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0;
            if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 0x800DC5A8;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            pm.WriteU32(c.GP + 5264, c.V0);                      // sw v0, 5264(gp)
            if (CpuTracking) PgxpCpu.Sw(2, c.GP + 5264, c.V0);
        }

        // common exit: lw ra, 16(sp); addiu sp, sp, +24; jr ra
        c.RA = pm.ReadU32(c.SP + 16);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var sSp = c.SP; c.SP = unchecked(c.SP + 24);
        if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, sSp);
    }
    // Night_SetCopLightColors(int, int) - decomp-driven.
    // Calls Night_CreateNightTableElement twice: first with the pool
    // base at $GP+5264, then with the pool base at $GP+5260, each
    // offset by a0*8 + (a1 >> 1).
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1565)]
    public static void Night_SetCopLightColors__Fii(CpuContext c, IMemory m) {
        var slot = __HookSlots[1565];
        if (slot != null) { slot(c, m); return; }
        Night_SetCopLightColors__Fii_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Night_SetCopLightColors__Fii_Orig(CpuContext c, IMemory m) {
        var pm = (PSMemory)m;

        // sp setup: 40 bytes, s0..s3 saved at 16..28, ra at 32
        var sSp = c.SP;
        // This is a 40-byte frame with s0..s3 at 16..28 and ra at 32. The four s registers carry
        // arguments and offsets across both calls, because a0..a3 are not preserved across a jal.
        c.SP = unchecked(c.SP - 40);
        if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, sSp);

        pm.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);

        pm.WriteU32(c.SP + 20, c.S1);
        if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A1;
        if (CpuTracking) PgxpCpu.Move(17, 5, c.S1);

        // a1 = 0x00602020
        c.A1 = 0x00600000;                       // lui a1, 0x60
        if (CpuTracking) PgxpCpu.Lui(5, c.A1);
        var sA1 = c.A1;
        c.A1 = c.A1 | 0x2020;                    // ori a1, a1, 0x2020
        if (CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)0x2020), c.A1, sA1);

        // a3 = *(GP + 5264)  ; second pool base
        c.A3 = pm.ReadU32(c.GP + 5264);
        if (CpuTracking) PgxpCpu.Lw(7, c.GP + 5264, c.A3);

        c.A2 = c.S1;                             // move a2, s1
        if (CpuTracking) PgxpCpu.Move(6, 17, c.A2);

        // s3 = s0 * 8
        pm.WriteU32(c.SP + 28, c.S3);
        if (CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        var sS0 = c.S0;
        c.S3 = unchecked(c.S0 << 3);              // sll s3, s0, 3
        if (CpuTracking) PgxpCpu.Sll(19, 16, 3, c.S3, sS0);

        // s2 = s1 >> 1
        pm.WriteU32(c.SP + 24, c.S2);
        if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        var sS1 = c.S1;
        // The int cast makes this an arithmetic shift, matching sra. For example, 5 gives 2 and -3
        // gives -2, rounding toward negative infinity.
        c.S2 = unchecked((uint)((int)c.S1 >> 1));   // sra s2, s1, 1
        if (CpuTracking) PgxpCpu.Sra(18, 17, 1, c.S2, sS1);

        // first call: CreateNightTableElement with the $GP+5264 pool
        pm.WriteU32(c.SP + 32, c.RA);            // sw ra, 32(sp)
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        var sA3 = c.A3;
        var sS3 = c.S3;
        // The element address is the pool base + a0*8 + (a1 >> 1). For example, a0 = 3 and a1 = 5
        // give base + 24 + 2 = base + 26.
        c.A3 = unchecked(sA3 + sS3);              // pool = a3pool + s3
        if (CpuTracking) PgxpCpu.Add(7, 7, 19, c.A3, sA3, sS3);
        var sA3b = c.A3;
        var sS2 = c.S2;
        c.A3 = unchecked(sA3b + sS2);             // pool += s2
        if (CpuTracking) PgxpCpu.Add(7, 7, 18, c.A3, sA3b, sS2);
        c.RA = 0x800DC600;                        // next RA after first call
        if (CpuTracking) PgxpCpu.Const(31, c.RA);

        // Arguments are a0 = caller's a0 (never changed before this call), a1 = 0x00602020, a2 =
        // caller's a1, and a3 = element address in the $GP+5264 pool.
        Night_CreateNightTableElement__FiliPUc(c, m);      // jal

        // second call: CreateNightTableElement with the $GP+5260 pool
        c.A0 = c.S0;
        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // The second call uses a1 = 0x00101054 with the same offset into the $GP+5260 pool.
        c.A1 = 0x00100000;
        if (CpuTracking) PgxpCpu.Lui(5, c.A1);
        var sA1_2 = c.A1;
        c.A1 = c.A1 | 0x1054;
        if (CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)0x1054), c.A1, sA1_2);

        // The pool base is read again rather than reused from the first call, because a3 was
        // overwritten by the offset.
        c.A3 = pm.ReadU32(c.GP + 5260);           // first pool base
        if (CpuTracking) PgxpCpu.Lw(7, c.GP + 5260, c.A3);
        c.A2 = c.S1;
        if (CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        var sA3c = c.A3;
        var sS3b = c.S3;
        c.A3 = unchecked(sA3c + sS3b);
        if (CpuTracking) PgxpCpu.Add(7, 7, 19, c.A3, sA3c, sS3b);
        var sA3d = c.A3;
        var sS2b = c.S2;
        c.A3 = unchecked(sA3d + sS2b);
        if (CpuTracking) PgxpCpu.Add(7, 7, 18, c.A3, sA3d, sS2b);
        c.RA = 0x800DC620;                        // after-second-call RA
        if (CpuTracking) PgxpCpu.Const(31, c.RA);

        Night_CreateNightTableElement__FiliPUc(c, m);      // jal

        // restore saved registers and exit
        c.RA = pm.ReadU32(c.SP + 32);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = pm.ReadU32(c.SP + 28);              // lw s3, 28(sp)
        if (CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = pm.ReadU32(c.SP + 24);
        if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = pm.ReadU32(c.SP + 20);
        if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = pm.ReadU32(c.SP + 16);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var _sp = c.SP; c.SP = unchecked(c.SP + 40);
        if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, _sp);
        // jr ra
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1566)]
    public static void Night_InitWeatherTables__Fv(CpuContext c, IMemory m) {
        var slot = __HookSlots[1566];
        // This is the same dispatch pattern as the other entry points: a registered replacement
        // runs alone; otherwise the original logic runs.
        if (slot != null) { slot(c, m); return; }
        Night_InitWeatherTables__Fv_Orig(c, m);
    }
}
