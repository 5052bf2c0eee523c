/*
 * Chooses a colour setting for a pair of colour routines from three integer arguments and a global
 * mode word, and passes the choice on. Each method works on an emulated CPU state: arguments
 * arrive in A0 to A2, results go in registers and memory, and the stack frame lives in emulated
 * memory at SP. When Pgxp.CpuTracking is on, each register or memory change is also reported to
 * PgxpCpu, using MIPS register numbers (29 is SP, 31 is RA, 4 to 6 are A0 to A2, 16 to 19 are S0
 * to S3). Each public entry checks its hook slot first and runs the matching _Orig body only when
 * no hook is installed. CV_InitColorVertices reads three words from a fixed global block and calls
 * CV_ColorTracks with them. CV_ColorTracks zeroes a 4-byte stack buffer, maybe fills it, and calls
 * CV_ProcessWorldColors_FINAL.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// The HookSlot number must match the __HookSlots index read below, here 1647. An installed
        /// hook fully replaces the body: the _Orig method is not run after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1647)]
        public static void CV_ColorTracks__Fiii(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1647];
            if (hook != null) { hook(c, m); return; }
            CV_ColorTracks__Fiii_Orig(c, m);
        }

        /// <summary>
        /// The three arguments come in A0, A1 and A2, and are kept as S2, S1 and S3. The method
        /// matches that triple, plus the global mode word, against fixed cases. Each case sets an
        /// S0 value (passed as A0), a count-like value in A2, and maybe some bytes of the stack
        /// buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CV_ColorTracks__Fiii_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint sp = c.SP;
            // The 48-byte frame holds a 4-byte buffer at SP+16, S0 to S3 at SP+24 to SP+36, and RA
            // at SP+40. All of them are restored before SP is raised again at the end.
            c.SP = c.SP - 48;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, sp); }
            mem.WriteU32((c.SP + 32), c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (c.SP + 32), c.S2); }
            // The arguments are moved into saved registers so they survive the memset call, which
            // is free to overwrite A0 to A2.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            mem.WriteU32((c.SP + 28), c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP + 28), c.S1); }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            mem.WriteU32((c.SP + 36), c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (c.SP + 36), c.S3); }
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 6, c.S3); }
            mem.WriteU32((c.SP + 24), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 24), c.S0); }
            // S0 starts at 0. That is the A0 value passed on when no case matches.
            c.S0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            uint t0 = c.SP;
            // This sets up memset(SP+16, 0, 4), which zeroes the whole 4-byte buffer so that later
            // single-byte writes leave the other bytes at 0.
            c.A0 = (c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, t0); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            // RA must be saved here because the next steps overwrite it with a fixed return
            // address before each call.
            mem.WriteU32((c.SP + 40), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 40), c.RA); }
            c.A2 = 4; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 2148409164;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            memset(c, m);
            // Loads a mode word from a fixed global address. A value of exactly 1 enables the full
            // case table; any other value allows only one case.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = (uint)(mem.ReadU32((c.V0 + 17584)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 17584, c.V0); }
            c.V1 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }

            // Flags stand in for shared tail blocks. writeByte puts V0 into buffer byte 1.
            // checkLater continues the case chain at S2 of 6 and above. useDefault picks S0 =
            // 26624 with A2 = 22. copyS0 passes S0 as A0.
            bool writeByte = false;
            bool checkLater = false;
            bool useDefault = false;
            bool copyS0 = false;

            bool br = c.V0 != c.V1;
            // A2 defaults to 0 (S0 is still 0 here). It stays 0 for every case that does not set
            // it.
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
            // Mode is not 1: only the triple (8, 0, 1) matches, and it leads to useDefault. Any
            // other triple calls on with A0 = 0, A2 = 0 and an all-zero buffer.
            if (br)
            {
                c.V0 = 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                br = c.S2 != c.V0;
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                if (!br && c.S1 == 0 && c.S3 == c.V1) useDefault = true;
            }
            else
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                br = c.S2 != c.V0;
                c.V0 = 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Case (2, 1, 1): S0 = 0xFFFF0000 | 25472 = 0xFFFF6380, and byte 16 goes into the
                // buffer.
                if (!br && c.S1 == c.V1 && c.S3 == c.V1)
                {
                    c.S0 = 4294901760;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                    uint t1 = c.S0;
                    c.S0 = c.S0 | 25472;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(16, 16, 25472, c.S0, t1); }
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    writeByte = true;
                }
                else
                {
                    // From here on, V0 holds the next S2 value to test. It is reloaded before each
                    // compare, so the chain tries S2 = 3, 4, 6, 7, 8 and 10 in order.
                    br = c.S2 != c.V0;
                    c.V0 = 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (!br)
                    {
                        br = c.S1 != 0;
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (!br)
                        {
                            c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            br = c.S3 != c.V0;
                            c.V0 = 3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (!br)
                            {
                                // Case (3, 0, 1): S0 = 0xFFFF0000 | 3072 = 0xFFFF0C00. A2 stays 0
                                // and the buffer stays zero.
                                c.S0 = 4294901760;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                                uint t2 = c.S0;
                                c.S0 = c.S0 | 3072;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(16, 16, 3072, c.S0, t2); }
                                copyS0 = true;
                            }
                        }
                        // Reached with S2 = 3 whenever (3, 0, 1) failed. V0 is 3 on both failing
                        // paths, so the compare below repeats the S2 test before checking for (3,
                        // 1, 1).
                        if (!copyS0)
                        {
                            br = c.S2 != c.V0;
                            c.V0 = 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (!br)
                            {
                                c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                br = c.S1 != c.V0;
                                c.V0 = 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if (!br && c.S3 == c.S1)
                                {
                                    // Case (3, 1, 1): stores 16 as a whole 32-bit word at SP+16
                                    // (not as a single byte at SP+17), and sets A2 = 16.
                                    c.S0 = 4294937600;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                                    c.V0 = 16;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    mem.WriteU32((c.SP + 16), c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 16), c.V0); }
                                    c.A2 = 16;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                    copyS0 = true;
                                }
                            }
                        }
                    }
                    // V0 is 4 on every path that reaches here, so this tests S2 == 4. Any other S2
                    // jumps to checkLater with V0 already 6.
                    if (!copyS0)
                    {
                        br = c.S2 != c.V0;
                        c.V0 = 6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (br)
                        {
                            checkLater = true;
                        }
                        else
                        {
                            br = c.S1 != 0;
                            c.V0 = 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (!br)
                            {
                                c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                br = c.S3 != c.V0;
                                c.V0 = 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if (!br)
                                {
                                    // Case (4, 0, 1): S0 is the fixed constant 4294936576. A2
                                    // stays 0.
                                    c.S0 = 4294936576;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                                    copyS0 = true;
                                }
                            }
                            if (!copyS0)
                            {
                                br = c.S2 != c.V0;
                                c.V0 = 6;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                if (br)
                                {
                                    checkLater = true;
                                }
                                else
                                {
                                    c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    br = c.S1 != c.V0;
                                    c.V0 = 6;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    // Only (4, 1, 1) is left for S2 = 4. Any other S1 or S3 goes
                                    // on to checkLater, which then finds no match for S2 = 4.
                                    if (br || c.S3 != c.S1)
                                    {
                                        checkLater = true;
                                    }
                                    else
                                    {
                                        // Case (4, 1, 1): S0 = 0xFFFF0000 with no low bits, and
                                        // byte 24 goes into the buffer.
                                        c.S0 = 4294901760;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                                        c.V0 = 24;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                        writeByte = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Shared by cases (2, 1, 1) and (4, 1, 1). Only buffer byte 1 is written, so the
            // buffer holds 0, V0, 0, 0. A2 becomes 16 for both.
            if (writeByte)
            {
                mem.WriteU8((c.SP + 17), (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 17, c.V0); }
                c.A2 = 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                copyS0 = true;
            }

            // Entered with V0 = 6 from the S2 = 4 tests. Each step below needs S1 == 0 and S3 ==
            // 1, except the last one.
            if (checkLater)
            {
                br = c.S2 != c.V0;
                c.V0 = 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (!br && c.S1 == 0)
                {
                    c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    br = c.S3 != c.V0;
                    c.V0 = 7;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (!br)
                    {
                        // Case (6, 0, 1): S0 = 0xFFFF0000 | 27120 = 0xFFFF69F0, and A2 = 49.
                        c.S0 = 4294901760;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                        uint t3 = c.S0;
                        c.S0 = c.S0 | 27120;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(16, 16, 27120, c.S0, t3); }
                        c.A2 = 49;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        copyS0 = true;
                    }
                }
                if (!copyS0)
                {
                    br = c.S2 != c.V0;
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (!br && c.S1 == 0)
                    {
                        c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        br = c.S3 != c.V0;
                        c.V0 = 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (!br)
                        {
                            // Case (7, 0, 1): S0 = 0xFFFF0000 | 19456 = 0xFFFF4C00, and A2 = 20.
                            c.S0 = 4294901760;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                            uint t4 = c.S0;
                            c.S0 = c.S0 | 19456;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(16, 16, 19456, c.S0, t4); }
                            c.A2 = 20;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            copyS0 = true;
                        }
                    }
                }
                if (!copyS0)
                {
                    br = c.S2 != c.V0;
                    c.V0 = 10;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (!br && c.S1 == 0)
                    {
                        c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        br = c.S3 != c.V0;
                        c.V0 = 10;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // Case (8, 0, 1) with mode 1 reaches the same useDefault result as the
                        // mode-not-1 path.
                        if (!br) useDefault = true;
                    }
                    // S0 is still 0 here, so A0 starts at 0. Only (10, 1, 1) replaces it with
                    // 4294945792. For example, (10, 1, 0) sets S0 but leaves A0 at 0, and S0 is
                    // restored on exit anyway. A2 stays 0 on this path.
                    if (!useDefault)
                    {
                        br = c.S2 != c.V0;
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        if (!br)
                        {
                            c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            if (c.S1 == c.V0)
                            {
                                br = c.S3 != c.S1;
                                c.S0 = 4294945792;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                                if (!br)
                                {
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                }
                            }
                        }
                    }
                }
            }

            if (useDefault)
            {
                // useDefault sets S0 = 26624 and A2 = 22, with the buffer left all zero.
                c.S0 = 26624;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                c.A2 = 22;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                copyS0 = true;
            }

            // Cases that set copyS0 pass their S0 as the first argument. The other paths have
            // already set A0 directly.
            if (copyS0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            }

            uint t5 = c.SP;
            // The call receives A0 = chosen value, A1 = address of the 4-byte buffer, and A2 = 0,
            // 16, 20, 22 or 49. The buffer is in this frame, so it is valid only during the call.
            c.A1 = (c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, t5); }
            c.RA = 2148409600;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CV_ProcessWorldColors_FINAL__FiP7CVECTORs(c, m);
            // Restores RA and S0 to S3 from the frame, so the caller sees its saved registers
            // unchanged. Then the 48 bytes are released.
            c.RA = (uint)(mem.ReadU32((c.SP + 40)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40, c.RA); }
            c.S3 = (uint)(mem.ReadU32((c.SP + 36)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36, c.S3); }
            c.S2 = (uint)(mem.ReadU32((c.SP + 32)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32, c.S2); }
            c.S1 = (uint)(mem.ReadU32((c.SP + 28)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28, c.S1); }
            c.S0 = (uint)(mem.ReadU32((c.SP + 24)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
            uint sq = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, sq); }
        }

        /// <summary>
        /// Hook slot 1648 selects a replacement for CV_InitColorVertices. With no hook, the _Orig
        /// body below runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1648)]
        public static void CV_InitColorVertices__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1648];
            if (hook != null) { hook(c, m); return; }
            CV_InitColorVertices__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CV_InitColorVertices__Fv_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint sp = c.SP;
            // A 24-byte frame is used, and only SP+16 holds data: the saved RA, which the call
            // below overwrites.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, sp); }
            // Base address = fixed upper half + 17572. The three arguments are read at offsets 60,
            // 72 and 84 from it.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint t0 = c.V0;
            c.V0 = c.V0 + 17572;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 17572, c.V0, t0); }
            mem.WriteU32((c.SP + 16), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 16), c.RA); }
            c.A0 = (uint)(mem.ReadU32((c.V0 + 60)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 60, c.A0); }
            c.A1 = (uint)(mem.ReadU32((c.V0 + 72)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 72, c.A1); }
            c.A2 = (uint)(mem.ReadU32((c.V0 + 84)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 84, c.A2); }
            uint t1 = c.A0;
            // Only the low four bits of the first word are kept, so it lands in 0 to 15. For
            // example, 0x2B becomes 11. The other two words pass unchanged.
            c.A0 = c.A0 & 15;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 15, c.A0, t1); }
            c.RA = 2148409664;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Calls the public hook-checking entry rather than _Orig, so an installed
            // CV_ColorTracks hook also applies here.
            CV_ColorTracks__Fiii(c, m);
            c.RA = (uint)(mem.ReadU32((c.SP + 16)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            uint t2 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, t2); }
        }

        /// <summary>
        /// Hook slot 1649 selects a replacement for TrackSpec_SetDefault. Otherwise the call falls
        /// through to its _Orig body with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1649)]
        public static void TrackSpec_SetDefault__FP10CTrackSpec(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1649];
            if (hook != null) { hook(c, m); return; }
            TrackSpec_SetDefault__FP10CTrackSpec_Orig(c, m);
        }
    }
}
