/*
 * Resets an object passed by address in A0 to a new place and state, using emulated MIPS registers
 * and memory. The object's fields sit at fixed byte offsets. The method saves callee-saved
 * registers, zeroes two 12-byte stack vectors, and chooses a value from two globals. It then calls
 * helpers that set the object's initial position, copies a 12-byte triple and a 36-byte block into
 * the object, and runs the clear, road-position, road-span and lane routines. The object is held
 * in S1 throughout. When PGXP tracking is on, each register or memory step is mirrored to PgxpCpu
 * using MIPS register numbers (29 = SP, 31 = RA, 16–20 = S0–S4). A second method sends hook slot
 * 242 to a registered hook, or to an original routine when none is set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the object pointer in A0, 16-bit values in A1 and A2, a pointer to three words in
        /// A3, and a fifth argument on the caller's stack that points to 36 bytes. Nothing is
        /// returned. The fields the code writes are +8, +160..+183, +240..+275, +452..+487, +620,
        /// +1360, +1364, +1372, +1380, +1368, +1396 and +1816, along with whatever the called
        /// helpers write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AILife_ReencarnateCopByPosition__FP8Car_tObjiiP8coorddefP10matrixtdef_Orig(CpuContext c, IMemory m) { 
            // The cast requires the PSMemory implementation of IMemory; any other implementation
            // throws InvalidCastException here.
            PSMemory ps1Mem = (PSMemory)m;
            uint __saved_sp = c.SP;
            // Reserves a 72-byte frame. Offsets 16–27 and 32–43 hold the scratch vectors, and
            // 48–71 hold the saved S0–S4 and RA. The epilogue adds the same 72 back.
            c.SP = c.SP - 72;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -72, c.SP, __saved_sp);
            }
            // Each S register is saved before it is overwritten with an argument, so the arguments
            // survive the helper calls below and the caller gets its S registers back unchanged.
            ps1Mem.WriteU32(c.SP + 52, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 52, c.S1);
            }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 4, c.S1);
            }
            ps1Mem.WriteU32(c.SP + 48, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 48, c.S0);
            }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 5, c.S0);
            }
            ps1Mem.WriteU32(c.SP + 56, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 56, c.S2);
            }
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 6, c.S2);
            }
            ps1Mem.WriteU32(c.SP + 64, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 64, c.S4);
            }
            c.S4 = c.A3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 7, c.S4);
            }
            uint __saved_sp1 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, __saved_sp1);
            }
            c.A1 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            ps1Mem.WriteU32(c.SP + 60, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 60, c.S3);
            }
            // Reads the fifth argument. The caller left it at its own SP+16, which is this frame's
            // SP+72+16 = SP+88.
            c.S3 = ps1Mem.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 88, c.S3);
            }
            ps1Mem.WriteU32(c.SP + 68, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 68, c.RA);
            }
            // The memset call takes its arguments in A0, A1 and A2, so it fills 12 bytes at SP+16
            // with 0.
            c.A2 = 12;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, (uint)(c.A2));
            }
            // RA is given the return address a MIPS jal would have set. The C# call itself returns
            // normally.
            c.RA = 2147912548;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, (uint)(c.RA));
            }
            memset(c, m);
            uint __saved_sp2 = c.SP;
            // The second 12-byte buffer at SP+32 is cleared the same way. It is later passed to
            // the Newton routine as A2.
            c.A0 = c.SP + 32;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 32, c.A0, __saved_sp2);
            }
            c.A1 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.A2 = 12;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, (uint)(c.A2));
            }
            c.RA = 2147912564;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, (uint)(c.RA));
            }
            memset(c, m);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // The offset 4294957280 is 2^32 − 10016, so the uint addition wraps around and reads
            // 10016 bytes below the base address loaded just above.
            c.V0 = ps1Mem.ReadU32(c.V0 + 4294957280);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 4294957280, c.V0);
            }
            // Both branches store the low 16 bits of the original A1 at +8. They differ only in
            // S2. If the first global is 0, S2 keeps the original A2. If it is nonzero, S2 depends
            // on the second global (see the next check).
            if (c.V0 == 0) {
                ps1Mem.WriteU16(c.S1 + 8, (ushort)(c.S0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(16, c.S1 + 8, c.S0);
                }
            } else {
                ps1Mem.WriteU16(c.S1 + 8, (ushort)(c.S0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(16, c.S1 + 8, c.S0);
                }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = ps1Mem.ReadU32(c.V0 + 17620);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 17620, c.V0);
                }
                // A nonzero second global gives S2 = 0xFFFFFFFF (−1), and a zero one gives S2 = 1.
                // For example, globals (5, 0) give S2 = 1 and globals (5, 7) give S2 = −1.
                if (c.V0 != 0) {
                    c.S2 = 4294967295;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(18, (uint)(c.S2));
                    }
                } else {
                    c.S2 = 4294967295;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(18, (uint)(c.S2));
                    }
                    c.S2 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(18, (uint)(c.S2));
                    }
                }
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            // The same S2 value goes into both +1364 and +1360. Fields +1372 and +1380 are cleared
            // before func_8006D454 runs on the object.
            ps1Mem.WriteU32(c.S1 + 1364, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.S1 + 1364, c.S2);
            }
            ps1Mem.WriteU32(c.S1 + 1360, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.S1 + 1360, c.S2);
            }
            ps1Mem.WriteU32(c.S1 + 1372, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S1 + 1372, 0);
            }
            ps1Mem.WriteU32(c.S1 + 1380, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S1 + 1380, 0);
            }
            c.RA = 2147912632;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, (uint)(c.RA));
            }
            func_8006D454(c, m);
            // A0 is reloaded from S1 after each call because argument registers are not preserved
            // across calls. The same reload is repeated before every later call.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            // Reads +8 back as a signed halfword, so the Newton call gets the truncated A1. For
            // example, A1 = 0x0001FFFF was stored as 0xFFFF and comes back as 0xFFFFFFFF (−1).
            c.A1 = (uint)(short)(ps1Mem.ReadU16(c.S1 + 8));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(5, c.S1 + 8, c.A1);
            }
            // A3 is read back from +1364, which holds the S2 chosen above. A2 points to the zeroed
            // vector at SP+32.
            c.A3 = ps1Mem.ReadU32(c.S1 + 1364);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(7, c.S1 + 1364, c.A3);
            }
            uint __saved_sp3 = c.SP;
            c.A2 = c.SP + 32;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, 32, c.A2, __saved_sp3);
            }
            c.RA = 2147912652;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, (uint)(c.RA));
            }
            Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi(c, m);
            uint __saved_v1 = c.S1;
            // Sets up the first block copy: V1 is the destination at object+240, V0 is the source
            // (the fifth argument), and A0 = source+32 marks where the loop stops.
            c.V1 = c.S1 + 240u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 17, 240, c.V1, __saved_v1);
            }
            c.V0 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 19, c.V0);
            }
            uint __saved_v0 = c.V0;
            c.A0 = c.S3 + 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 19, 32, c.A0, __saved_v0);
            }
            // Copies the three words behind the original A3 pointer into object fields +160, +164
            // and +168.
            c.T0 = ps1Mem.ReadU32(c.S4 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(8, c.S4 + 0, c.T0);
            }
            c.T1 = ps1Mem.ReadU32(c.S4 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(9, c.S4 + 4, c.T1);
            }
            c.T2 = ps1Mem.ReadU32(c.S4 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(10, c.S4 + 8, c.T2);
            }
            ps1Mem.WriteU32(c.S1 + 160, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(8, c.S1 + 160, c.T0);
            }
            ps1Mem.WriteU32(c.S1 + 164, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(9, c.S1 + 164, c.T1);
            }
            ps1Mem.WriteU32(c.S1 + 168, c.T2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(10, c.S1 + 168, c.T2);
            }
            uint __saved_v01;
            // Each pass copies 16 bytes and polls for interrupts. The exit test compares for
            // equality with source+32, so there are exactly two passes. On the second pass the
            // loop exits before V1 advances, which leaves V1 at object+256.
            while (true) {
                Interrupts.Poll(c, m);
                c.T0 = ps1Mem.ReadU32(c.V0 + 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(8, c.V0 + 0, c.T0);
                }
                c.T1 = ps1Mem.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(9, c.V0 + 4, c.T1);
                }
                c.T2 = ps1Mem.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(10, c.V0 + 8, c.T2);
                }
                c.T3 = ps1Mem.ReadU32(c.V0 + 12);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(11, c.V0 + 12, c.T3);
                }
                ps1Mem.WriteU32(c.V1 + 0, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(8, c.V1 + 0, c.T0);
                }
                ps1Mem.WriteU32(c.V1 + 4, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(9, c.V1 + 4, c.T1);
                }
                ps1Mem.WriteU32(c.V1 + 8, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(10, c.V1 + 8, c.T2);
                }
                ps1Mem.WriteU32(c.V1 + 12, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(11, c.V1 + 12, c.T3);
                }
                __saved_v01 = c.V0;
                c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 16, c.V0, __saved_v01);
                }
                if (c.V0 == c.A0) {
                    break;
                }
                uint __saved_v1_1 = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 16, c.V1, __saved_v1_1);
                }
            }
            uint __saved_v1_2 = c.V1;
            // Advances V1 to object+272 and copies the ninth word (source+32). The 36-byte block
            // therefore lands at object+240..+275.
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 16, c.V1, __saved_v1_2);
            }
            c.T0 = ps1Mem.ReadU32(c.V0 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(8, c.V0 + 0, c.T0);
            }
            ps1Mem.WriteU32(c.V1 + 0, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(8, c.V1 + 0, c.T0);
            }
            uint __saved_v11 = c.S1;
            // Copies the same 36-byte source a second time, now to object+452..+487, using the
            // same two-pass loop and trailing word. S3 is reread, so both copies start from the
            // fifth argument.
            c.V1 = c.S1 + 452u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 17, 452, c.V1, __saved_v11);
            }
            c.V0 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 19, c.V0);
            }
            uint __saved_v02 = c.V0;
            c.A0 = c.V0 + 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 2, 32, c.A0, __saved_v02);
            }
            uint __saved_v03;
            while (true) {
                Interrupts.Poll(c, m);
                c.T0 = ps1Mem.ReadU32(c.V0 + 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(8, c.V0 + 0, c.T0);
                }
                c.T1 = ps1Mem.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(9, c.V0 + 4, c.T1);
                }
                c.T2 = ps1Mem.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(10, c.V0 + 8, c.T2);
                }
                c.T3 = ps1Mem.ReadU32(c.V0 + 12);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(11, c.V0 + 12, c.T3);
                }
                ps1Mem.WriteU32(c.V1 + 0, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(8, c.V1 + 0, c.T0);
                }
                ps1Mem.WriteU32(c.V1 + 4, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(9, c.V1 + 4, c.T1);
                }
                ps1Mem.WriteU32(c.V1 + 8, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(10, c.V1 + 8, c.T2);
                }
                ps1Mem.WriteU32(c.V1 + 12, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(11, c.V1 + 12, c.T3);
                }
                __saved_v03 = c.V0;
                c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 16, c.V0, __saved_v03);
                }
                // This uses the same equality exit as the first loop. The trailing bump and
                // single-word copy below finish the ninth word at object+484.
                if (c.V0 == c.A0) {
                    break;
                }
                uint __saved_v1_3 = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 16, c.V1, __saved_v1_3);
                }
            }
            uint __saved_v1_4 = c.V1;
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 16, c.V1, __saved_v1_4);
            }
            c.T0 = ps1Mem.ReadU32(c.V0 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(8, c.V0 + 0, c.T0);
            }
            ps1Mem.WriteU32(c.V1 + 0, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(8, c.V1 + 0, c.T0);
            }
            // Moves the three words at SP+16, which the first memset cleared, into object fields
            // +172, +176 and +180.
            c.T0 = ps1Mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(8, c.SP + 16, c.T0);
            }
            c.T1 = ps1Mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(9, c.SP + 20, c.T1);
            }
            c.T2 = ps1Mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(10, c.SP + 24, c.T2);
            }
            ps1Mem.WriteU32(c.S1 + 172, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(8, c.S1 + 172, c.T0);
            }
            ps1Mem.WriteU32(c.S1 + 176, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(9, c.S1 + 176, c.T1);
            }
            ps1Mem.WriteU32(c.S1 + 180, c.T2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(10, c.S1 + 180, c.T2);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.RA = 2147912844;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, (uint)(c.RA));
            }
            // The clear, road-position, road-span and lane routines run in this order, each given
            // the object in A0. The road results are stored between calls, so they are in place
            // before AIWorld_CalculateLaneInfo runs.
            AIInit_ClearAICar__FP8Car_tObj(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.RA = 2147912852;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, (uint)(c.RA));
            }
            Cars_CalculateRoadPosition__FP8Car_tObj(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            // The road-position result in V0 is stored in three fields: +1816, +1368 and +1396.
            ps1Mem.WriteU32(c.S1 + 1816, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 1816, c.V0);
            }
            ps1Mem.WriteU32(c.S1 + 1368, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 1368, c.V0);
            }
            ps1Mem.WriteU32(c.S1 + 1396, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 1396, c.V0);
            }
            c.RA = 2147912872;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, (uint)(c.RA));
            }
            Cars_CalculateRoadSpan__FP8Car_tObj(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            // The road-span result is stored at +620. A0 was set to S1 just above, so it serves
            // both as the base for this store and as the argument to the lane routine.
            ps1Mem.WriteU32(c.A0 + 620, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A0 + 620, c.V0);
            }
            c.RA = 2147912884;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, (uint)(c.RA));
            }
            AIWorld_CalculateLaneInfo__FP8Car_tObj(c, m);
            // Restores RA and S4–S0 from the slots where they were saved, then releases the
            // 72-byte frame so the caller's SP and callee-saved registers are as they were on
            // entry.
            c.RA = ps1Mem.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 68, c.RA);
            }
            c.S4 = ps1Mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 64, c.S4);
            }
            c.S3 = ps1Mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 60, c.S3);
            }
            c.S2 = ps1Mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 56, c.S2);
            }
            c.S1 = ps1Mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 52, c.S1);
            }
            c.S0 = ps1Mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 48, c.S0);
            }
            uint __saved_sp4 = c.SP;
            c.SP = c.SP + 72;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 72, c.SP, __saved_sp4);
            }
        }

        /// <summary>
        /// If a hook is registered in slot 242, it fully replaces
        /// AILife_ReencarnateCopByLatPosAndRotation__FP8Car_tObjiiii_Orig, which is then not
        /// called. The hook gets the same CPU context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(242)]
        public static void AILife_ReencarnateCopByLatPosAndRotation__FP8Car_tObjiiii(CpuContext c, IMemory m) { 
            // The slot is read once into a local, so the null test and the call use the same
            // delegate.
            Action<CpuContext, IMemory> __hook = __HookSlots[242];
            if (__hook != null) {
                __hook(c, m);
                return;
            }
            AILife_ReencarnateCopByLatPosAndRotation__FP8Car_tObjiiii_Orig(c, m);
        }
    }
}
