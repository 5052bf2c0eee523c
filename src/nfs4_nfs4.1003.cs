
/*
 * Runs a wait-and-restart sequence for the CD drive, working on CpuContext register fields and on
 * words in emulated memory; when CPU tracking is on, every register step is also passed to
 * PgxpCpu. func_800FA444_Orig polls CdDiskReady and checks a countdown word at 0x80148018 (block
 * base 0x80148000 plus 24). When both allow it, it deletes the system task at 0x800FA444 (the
 * number in its own name), resets and reconfigures the drive, and installs 0x800FA654 as the ready
 * callback. If bit 0 of the word at 0x80148000 is set, it also starts a timer at 0x800FA5F4.
 * func_800FA5F4_Orig counts that same base+24 word down, and at zero it clears the ready callback,
 * adds 0x800FA444 back as a system task and deletes its own timer. The two hook wrappers run a
 * registered __HookSlots delegate, or else the matching _Orig body.
 */
namespace Recompiled {
    public static partial class nfs4_nfs4 {

        // Orig
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800FA444_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;

            uint spBase = c.SP;
            
            // Reserves a 56-byte frame. S0, S1, S2 and RA go at +40, +44, +48 and +52; the CD
            // calls use +16, +24 and +32 as scratch buffers. Every branch below ends at the shared
            // epilogue, which reloads these slots and frees the frame.
            c.SP -= 56;

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-56), c.SP, spBase);

            mem.WriteU32(c.SP + 40, c.S0);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 40, c.S0);

            // S0 is the restart flag. Only two paths set it to 1: a passed deadline under status
            // 5, and status 2 with disk type 1 or 2. The block after the branches tests it.
            c.S0 = 0;

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);

            // A0 = 1 is the argument passed to CdDiskReady.
            c.A0 = 1;

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);

            mem.WriteU32(c.SP + 52, c.RA);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 52, c.RA);

            mem.WriteU32(c.SP + 48, c.S2);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 48, c.S2);

            mem.WriteU32(c.SP + 44, c.S1);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 44, c.S1);

            // Before each call, c.RA is loaded with a constant, as a call's link register would
            // be. The caller's RA was saved at +52 and is reloaded in the epilogue, so these
            // writes lose nothing.
            c.RA = 0x800FA464;

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

            CdDiskReady(c, m);
            // The status comes back in V0. It is copied to V1 because V0 is reused next for the
            // comparison constant 5.
            c.V1 = c.V0;

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);

            c.V0 = 5;

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            uint t7;
            if (c.V1 == c.V0) {
                t7 = c.V1;
                c.V0 = (int)(c.V1) < 6 ? 1u : 0;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 0x0006, c.V0, t7);

                c.V0 = 0x8015_0000;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

                uint s7 = c.V0;

                // 0x80150000 - 32768 = 0x80148000, the base of the shared block. Word +24 holds
                // the deadline in this method and the countdown in func_800FA5F4_Orig.
                c.A1 = c.V0 - 32768;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, (short)(-0x8000), c.A1, s7);

                c.V1 = mem.ReadU32(c.A1 + 24);

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1 + 24, c.V1);
                // A nonzero word means a deadline was stored on an earlier status-5 poll.
                if (c.V1 != 0) {
                    c.V0 = 0x8014_0000;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

                    c.V0 = mem.ReadU32(c.V0 - 4208);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 4208, c.V0);
                    uint a3 = c.V0;
                    uint t4 = c.V1;

                    // This is a signed compare, so the restart fires only once the word at
                    // 0x8013EF90 is at least the stored deadline. Example: with a deadline of 400,
                    // a value of 399 does nothing, while 400 clears the word and sets S0 = 1.
                    c.V0 = (int)a3 < (int)t4 ? 1u : 0;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, a3, t4);
                    if (c.V0 == 0) {
                        mem.WriteU32(c.A1 + 24, 0);

                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A1 + 24, 0u);

                        c.S0 = 1;

                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                    }
                } else {
                    // A zero word means this is the first status-5 poll since the last clear. The
                    // deadline becomes the word at 0x8013EF90 plus five times the word at
                    // 0x8013EFA4.
                    c.V0 = 0x8014_0000;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

                    c.V0 = 0x8014_0000;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

                    c.V1 = 0x8014_0000;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);

                    c.A0 = mem.ReadU32(c.V0 - 4188);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 - 4188, c.A0);

                    c.V1 = mem.ReadU32(c.V1 - 4208);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 4208, c.V1);
                    uint a0Prev;

                    a0Prev = c.A0;

                    // (A0 << 2) + A0 = 5 * A0. Example: with 0x8013EF90 = 100 and 0x8013EFA4 = 60,
                    // the stored deadline is 100 + 300 = 400. The sum is uint and wraps on
                    // overflow.
                    c.V0 = c.A0 << 2;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 2, c.V0, a0Prev);
                    uint t1 = c.V0;
                    uint t8 = c.A0;

                    c.V0 = t1 + t8;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, t1, t8);
                    uint t9 = c.V1;
                    uint a2 = c.V0;

                    c.V1 = t9 + a2;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, t9, a2);

                    mem.WriteU32(c.A1 + 24, c.V1);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1 + 24, c.V1);
                }
            } else {
                t7 = c.V1;
                // The compare is signed, so negative statuses take the "< 6" branch below, not
                // this one.
                c.V0 = (int)(c.V1) < 6 ? 1u : 0;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 0x0006, c.V0, t7);
                if (c.V0 == 0) {
                    c.V0 = 2;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);

                    c.V0 = 16;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // Status 16 clears word 0x80148018 (0x80150000 - 32744, the same base+24
                    // field) without setting S0. The next status-5 poll therefore starts a fresh
                    // deadline.
                    if (c.V1 == c.V0) {
                        c.V0 = 0x8015_0000;

                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

                        mem.WriteU32(c.V0 - 32744, 0);

                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 - 32744, 0u);
                    } else {
                        c.V0 = 0x8015_0000;

                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                } else {
                    c.V0 = 2;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // Among statuses below 6, only 2 leads anywhere; 0, 1, 3, 4 and negative
                    // values fall through with S0 still 0.
                    if (c.V1 == c.V0) {
                        c.RA = 0x800FA4A8;

                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                        CdGetDiskType(c, m);
                        var t6 = c.V0;

                        c.V0 = c.V0 - 1;

                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.V0, t6);
                        var t0 = c.V0;
                        // Subtracting 1 and then doing an unsigned compare against 2 accepts only
                        // disk types 1 and 2. Type 0 wraps to 0xFFFFFFFF and fails, as does any
                        // type of 3 or more.
                        c.V0 = c.V0 < 2 ? 1u : 0;

                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 0x0002, c.V0, t0);
                        if (c.V0 == 0) {
                            c.V0 = 0x8015_0000;

                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        } else {
                            c.V0 = 0x8015_0000;

                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

                            mem.WriteU32(c.V0 - 32744, 0);

                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 - 32744, 0u);

                            c.S0 = 1;

                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                        }
                    }
                }
            }

            // With no restart flag, the method only loads A0 and returns through the epilogue.
            if (c.S0 == 0) {
                c.A0 = 0x8010_0000;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            } else {
                c.A0 = 0x8010_0000;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);

                uint a4 = c.A0;

                // 0x80100000 - 23484 = 0x800FA444. This address is given to delsystemtask before
                // the drive is reset, so the polling task is removed first.
                c.A0 = c.A0 - 23484;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)(-0x5BBC), c.A0, a4);

                c.RA = 0x800FA534;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                delsystemtask(c, m);

                c.A0 = 0;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);

                c.RA = 0x800FA53C;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                CdReset(c, m);

                c.A0 = 14;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);

                uint fp = c.SP;

                c.A1 = c.SP + 32;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short) 0x0020, c.A1, fp);
                uint s8 = c.SP;

                c.A2 = c.SP + 16;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short) 0x0010, c.A2, s8);

                c.V0 = 160;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);

                // The byte 160 at SP+32 is the parameter buffer for CdControlB command 14, and
                // SP+16 is passed as the result buffer. The byte must be written before the call
                // reads it.
                mem.WriteU8(c.SP + 32, (byte) c.V0);

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 32, c.V0);

                c.RA = 0x800FA554;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                CdControlB(c, m);

                c.A0 = 3;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);

                c.RA = 0x800FA55C;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                // VSync is called with 3 between the drive command and CdFlush/CdSync.
                VSync_nfs4(c, m);

                c.S1 = 0x8015_0000;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(17, c.S1);

                c.RA = 0x800FA564;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                CdFlush(c, m);

                c.A0 = 0;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);

                c.A1 = c.A0;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);

                c.RA = 0x800FA570;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                CdSync(c, m);
                var s1Prev = c.S1;

                // S2 keeps base 0x80148000 in a register that the calls below do not disturb,
                // because the block is read again after several calls.
                c.S2 = c.S1 - 32768;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 17, (short)(-0x8000), c.S2, s1Prev);
                uint spe4 = c.SP;

                c.S0 = c.SP + 24;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, (short) 0x0018, c.S0, spe4);

                // The word at base+12 is converted by CdIntToPos into SP+24. That buffer is then
                // the parameter for CdControl command 27, so the conversion must come first.
                c.A0 = mem.ReadU32(c.S2 + 12);

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S2 + 12, c.A0);

                c.A1 = c.S0;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);

                c.RA = 0x800FA584;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                CdIntToPos(c, m);

                c.A0 = 27;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);

                c.A1 = c.S0;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                uint sp10 = c.SP;

                c.A2 = c.SP + 16;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short) 0x0010, c.A2, sp10);

                c.RA = 0x800FA594;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                CdControl(c, m);

                c.A0 = 0x8010_0000;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);

                uint a5 = c.A0;

                // 0x80100000 - 22956 = 0x800FA654, the address installed with CdReadyCallback.
                c.A0 = c.A0 - 22956;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)(-0x59AC), c.A0, a5);

                c.RA = 0x800FA5A0;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                CdReadyCallback(c, m);

                // S1 still holds 0x80150000, so this reads word base+0 (0x80148000). Only bit 0 is
                // tested.
                c.V0 = mem.ReadU32(c.S1 - 32768);

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 - 32768, c.V0);
                uint flagsPrev;

                flagsPrev = c.V0;

                c.V0 = c.V0 & 1;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort) 0x0001, c.V0, flagsPrev);
                if (c.V0 == 0) {
                    c.V0 = 0x8014_0000;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 0x8014_0000;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

                    c.A0 = 0x8010_0000;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);

                    c.V1 = mem.ReadU32(c.V0 - 4188);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 - 4188, c.V1);
                    uint a6 = c.A0;

                    c.A0 = c.A0 - 23052;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)(-0x5A0C), c.A0, a6);

                    // Before the timer starts, word base+28 is cleared and base+24 is reloaded as
                    // the countdown.
                    mem.WriteU32(c.S2 + 28, 0);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S2 + 28, 0u);
                    uint v1Prev;

                    v1Prev = c.V1;

                    // (V1 << 1) + V1 = 3 * V1, then << 2 gives 12 * V1. Example: 0x8013EFA4 = 60
                    // gives a countdown of 720, which func_800FA5F4_Orig decrements one step per
                    // call.
                    c.V0 = c.V1 << 1;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, v1Prev);
                    uint doubled = c.V0;
                    uint a7 = c.V1;

                    c.V0 = doubled + a7;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, doubled, a7);
                    uint tripled = c.V0;

                    c.V0 = c.V0 << 2;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, tripled);

                    mem.WriteU32(c.S2 + 24, c.V0);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 24, c.V0);

                    c.RA = 0x800FA5D8;

                    // addtimer receives 0x800FA5F4 (0x80100000 - 23052) in A0, the method that
                    // counts base+24 down.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                    addtimer(c, m);
                }
            }

            // Reloads RA, S2, S1 and S0 from the slots they were saved to, whichever path was
            // taken.
            c.RA = mem.ReadU32(c.SP + 52);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 52, c.RA);

            c.S2 = mem.ReadU32(c.SP + 48);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 48, c.S2);

            c.S1 = mem.ReadU32(c.SP + 44);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 44, c.S1);

            c.S0 = mem.ReadU32(c.SP + 40);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 40, c.S0);

            // Every path returns with V0 = 0.
            c.V0 = 0;

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            uint a8 = c.SP;

            c.SP = c.SP + 56;

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short) 0x0038, c.SP, a8);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Autogenerated.")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2178)]
        public static void func_800FA5F4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // A delegate in slot 2178 replaces the whole body. When one is present,
            // func_800FA5F4_Orig does not run and its counter and calls are skipped.
            var __f = __HookSlots[2178];
            if (__f != null) {
                __f(c, m);
                return;
            }
            func_800FA5F4_Orig(c, m);
        }

        // Orig
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800FA5F4_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint spBase = c.SP;
            
            // Uses a 24-byte frame; only RA is saved (at +16), because no S register is touched.
            c.SP -= 24;

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, spBase);

            c.V0 = 0x8015_0000;

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

            uint a7 = c.V0;

            // V1 = 0x80150000 - 32768 = 0x80148000, the same block that func_800FA444_Orig writes.
            c.V1 = c.V0 - 32768;

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, (short)(-0x8000), c.V1, a7);

            mem.WriteU32(c.SP + 16, c.RA);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);

            c.V0 = mem.ReadU32(c.V1 + 24);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 24, c.V0);
            // When the countdown is already 0, V0 becomes 0xFFFFFFFF but nothing is stored or
            // called. The word stays 0 and V0 keeps that value on return.
            if (c.V0 == 0) {
                uint v02 = c.V0;

                c.V0 = c.V0 - 1;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.V0, v02);
            } else {
                uint v03 = c.V0;

                c.V0 = c.V0 - 1;

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.V0, v03);
                // A nonzero result is stored back and the method returns. Example: 720 becomes
                // 719, so a countdown of 720 ends on its 720th call.
                if (c.V0 != 0) {
                    mem.WriteU32(c.V1 + 24, c.V0);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 24, c.V0);
                } else {
                    // Reaching zero stores 0, clears the ready callback with A0 = 0, re-adds the
                    // polling task at 0x800FA444 with zero A1 and A2, and deletes this timer
                    // (0x800FA5F4). Because base+24 is now 0, the next status-5 poll computes a
                    // new deadline.
                    mem.WriteU32(c.V1 + 24, c.V0);

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 24, c.V0);

                    c.A0 = 0;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);

                    c.RA = 0x800FA624;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                    CdReadyCallback(c, m);

                    c.A0 = 0x8010_0000;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);

                    uint t4 = c.A0;

                    c.A0 = c.A0 - 23484;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)(-0x5BBC), c.A0, t4);

                    c.A1 = 0;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);

                    c.A2 = c.A1;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 5, c.A2);

                    c.RA = 0x800FA638;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                    addsystemtask(c, m);

                    c.A0 = 0x8010_0000;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);

                    uint t5 = c.A0;

                    c.A0 = c.A0 - 23052;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)(-0x5A0C), c.A0, t5);

                    c.RA = 0x800FA644;

                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);

                    deltimer(c, m);
                }
            }

            // Restores RA from +16 and frees the 24-byte frame.
            c.RA = mem.ReadU32(c.SP + 16);

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);

            uint t6 = c.SP;

            c.SP = c.SP + 24;

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short) 0x0018, c.SP, t6);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Autogenerated.")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2179)]
        public static void func_800FA654(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Slot 2179 works the same way: a registered delegate replaces func_800FA654_Orig
            // entirely.
            var __f = __HookSlots[2179];
            if (__f != null) {
                __f(c, m);
                return;
            }
            func_800FA654_Orig(c, m);
        }
    }
}
