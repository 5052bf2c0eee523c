/*
 * Runs translated MIPS routines for the nfs4_nfs4 class against a CpuContext register file and
 * PSMemory, keeping a fixed 24-byte stack frame per routine. The cleanup routine calls a fixed
 * chain of subsystem shutdowns. Partway through, it copies per-entry data out of a pointer table
 * into a packed array of 160-byte records. The overlay routines go through numbered hook slots, so
 * an installed delegate can replace the _Orig body. LoadFrontendOverlay__Fv_Orig starts a read and
 * polls its status until it becomes non-zero. Each Pgxp.CpuTracking block repeats the step just
 * done in the PGXP tracker, using MIPS register numbers such as 29 for SP and 31 for RA.
 */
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
        /// Tears down the running game module: it calls shutdown routines in a set order and,
        /// between two of them, copies data out of each table entry into a packed array. It has no
        /// inputs beyond the shared memory at fixed addresses, and it returns with SP and RA as
        /// they were on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Nfs2_CleanUpGameModule__Fv_Orig(CpuContext c, IMemory m)
        {
            // The cast needs the memory object to be a PSMemory; any other IMemory makes this
            // throw InvalidCastException before the frame is touched.
            var ps = (PSMemory)m;
            uint vAddr;
            uint vAddr2;

            // vAddr keeps the old SP only for the PGXP record. The frame is 24 bytes and RA is
            // stored at SP+16, where the epilogue reads it back.
            vAddr = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-24, c.SP, vAddr);
            }

            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }

            // Before each call, RA is loaded with a fixed return address, so a callee that saves
            // or reads register 31 sees the value it expects.
            c.RA = 2148159192u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Render_KillTrackRender__Fv(c, m);

            c.RA = 2148159200u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_800B4150(c, m);

            // 2148597760 is a shared base address. V1, T2 and T1 are all built from it by adding a
            // different offset.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            vAddr = c.V0;
            c.V1 = c.V0 + 17572u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, (short)17572, c.V1, vAddr);
            }

            // The entry count is read from V1+964, which is base+17572+964. The test below is
            // signed, so zero, or a word such as 0xFFFFFFFF that reads as -1, skips the copy loop
            // entirely.
            c.V0 = ps.ReadU32(c.V1 + 964u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 964u, c.V0);
            }

            if ((int)c.V0 <= 0)
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }
            }
            else
            {
                // A3 is the loop index and starts at zero on both paths, so A3 is 0 after the
                // function whether or not the loop ran.
                c.A3 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }

                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                vAddr = c.V0;
                // T2 points at a table of 4-byte pointers, one per entry, indexed by A3.
                c.T2 = c.V0 + 3232u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(10, 2, (short)3232, c.T2, vAddr);
                }

                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                vAddr2 = c.V0;
                // T1 points at the destination array, where entry i owns 160 bytes at T1 + i*160.
                c.T1 = c.V0 + 3592u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(9, 2, (short)3592, c.T1, vAddr2);
                }

                // T0 keeps base+17572 so the count can be read again at the end of every pass
                // instead of being cached.
                c.T0 = c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(8, 3, c.T0);
                }

                var temp_a3 = c.A3;
                // Shifting the index left 16 here and arithmetic-shifting it right 16 at the top
                // of the loop keeps only its low 16 bits as a signed value. For example, 0x8000
                // becomes -32768.
                c.A2 = c.A3 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(6, 7, 16, c.A2, temp_a3);
                }

                while (true)
                {
                    // Interrupt poll
                    Interrupts.Poll(c, m);

                    var temp_a2 = c.A2;
                    c.A2 = (uint)((int)c.A2 >> 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(6, 6, 16, c.A2, temp_a2);
                    }

                    var temp_a2_1 = c.A2;
                    // A0 = i*4 and A1 = T2 + i*4, the address of entry i's pointer slot. For
                    // example, i = 3 gives offset 12.
                    c.A0 = c.A2 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 6, 2, c.A0, temp_a2_1);
                    }

                    var temp_a0 = c.A0;
                    var temp_t2 = c.T2;
                    c.A1 = temp_a0 + temp_t2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(5, 4, 10, c.A1, temp_a0, temp_t2);
                    }

                    // V1 is the entry pointer. The word at entry+648 is itself a pointer, and its
                    // words at offsets 0, 4 and 88 are copied into the entry at 940, 944 and 948.
                    c.V1 = ps.ReadU32(c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A1, c.V1);
                    }

                    c.V0 = ps.ReadU32(c.V1 + 648u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 648u, c.V0);
                    }

                    c.V0 = ps.ReadU32(c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0, c.V0);
                    }

                    ps.WriteU32(c.V1 + 940u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 940u, c.V0);
                    }

                    // Each copy step reloads the entry pointer from the slot at A1 before using
                    // it, rather than reusing the earlier load.
                    c.V1 = ps.ReadU32(c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A1, c.V1);
                    }

                    c.V0 = ps.ReadU32(c.V1 + 648u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 648u, c.V0);
                    }

                    c.V0 = ps.ReadU32(c.V0 + 4u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
                    }

                    ps.WriteU32(c.V1 + 944u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 944u, c.V0);
                    }

                    c.V1 = ps.ReadU32(c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A1, c.V1);
                    }

                    c.V0 = ps.ReadU32(c.V1 + 648u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 648u, c.V0);
                    }

                    c.V0 = ps.ReadU32(c.V0 + 88u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + 88u, c.V0);
                    }

                    ps.WriteU32(c.V1 + 948u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 948u, c.V0);
                    }

                    c.V1 = ps.ReadU32(c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A1, c.V1);
                    }

                    var temp_a0_1 = c.A0;
                    var temp_a2_2 = c.A2;
                    // A0 goes from i*4 to i*5 here, and the shift left by 5 below makes it i*160.
                    // For example, i = 3 gives 12+3 = 15, then 15*32 = 480, which is 3*160.
                    c.A0 = temp_a0_1 + temp_a2_2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 6, c.A0, temp_a0_1, temp_a2_2);
                    }

                    // The entry's word at offset 608 is copied into offset 952, interleaved with
                    // the offset arithmetic for A0.
                    c.V0 = ps.ReadU32(c.V1 + 608u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 608u, c.V0);
                    }

                    var temp_a0_2 = c.A0;
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 4, 5, c.A0, temp_a0_2);
                    }

                    ps.WriteU32(c.V1 + 952u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 952u, c.V0);
                    }

                    c.V0 = ps.ReadU32(c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A1, c.V0);
                    }

                    var temp_a0_3 = c.A0;
                    var temp_t1 = c.T1;
                    // A0 now points at this entry's 160-byte record in the T1 array.
                    c.A0 = temp_a0_3 + temp_t1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 9, c.A0, temp_a0_3, temp_t1);
                    }

                    vAddr = c.V0;
                    // The source range runs from entry+844 up to, but not including, entry+1004.
                    // That is 160 bytes, the same size as one destination record.
                    c.V1 = c.V0 + 844u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, (short)844, c.V1, vAddr);
                    }

                    vAddr2 = c.V0;
                    c.V0 = c.V0 + 1004u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)1004, c.V0, vAddr2);
                    }

                    // Each pass copies four words, 16 bytes, from V1 to A0. The interrupt poll at
                    // the top keeps pending interrupts serviced during the copy.
                    while (true)
                    {
                        // Interrupt poll
                        Interrupts.Poll(c, m);

                        c.T3 = ps.ReadU32(c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(11, c.V1, c.T3);
                        }

                        c.T4 = ps.ReadU32(c.V1 + 4u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(12, c.V1 + 4u, c.T4);
                        }

                        c.T5 = ps.ReadU32(c.V1 + 8u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(13, c.V1 + 8u, c.T5);
                        }

                        c.T6 = ps.ReadU32(c.V1 + 12u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(14, c.V1 + 12u, c.T6);
                        }

                        ps.WriteU32(c.A0, c.T3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(11, c.A0, c.T3);
                        }

                        ps.WriteU32(c.A0 + 4u, c.T4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(12, c.A0 + 4u, c.T4);
                        }

                        ps.WriteU32(c.A0 + 8u, c.T5);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(13, c.A0 + 8u, c.T5);
                        }

                        ps.WriteU32(c.A0 + 12u, c.T6);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(14, c.A0 + 12u, c.T6);
                        }

                        vAddr = c.V1;
                        c.V1 = c.V1 + 16u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, (short)16, c.V1, vAddr);
                        }

                        // V1 starts 160 bytes below the end and moves 16 bytes per pass, so it
                        // equals V0 after exactly 10 passes. The exit is tested before A0
                        // advances, which leaves A0 on the last chunk.
                        if (c.V1 == c.V0)
                        {
                            break;
                        }

                        vAddr2 = c.A0;
                        c.A0 = c.A0 + 16u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, (short)16, c.A0, vAddr2);
                        }
                    }

                    vAddr = c.A0;
                    // This final step of A0 matches the skipped advance. A0 is rebuilt from the
                    // index at the top of the next pass and overwritten after the loop, so the
                    // value is not used again.
                    c.A0 = c.A0 + 16u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, (short)16, c.A0, vAddr);
                    }

                    var temp_a3_1 = c.A3;
                    // The index is incremented, truncated to signed 16 bits, and compared against
                    // the freshly read count. The loop repeats while (short)(i+1) < count; for
                    // example, a count of 4 runs i = 0 through 3.
                    c.V0 = c.A3 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 7, (short)1, c.V0, temp_a3_1);
                    }

                    c.A3 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(7, 2, c.A3);
                    }

                    var temp_v0 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0);
                    }

                    c.V1 = ps.ReadU32(c.T0 + 964u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.T0 + 964u, c.V1);
                    }

                    var temp_v0_1 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 16, c.V0, temp_v0_1);
                    }

                    var temp_v0_2 = c.V0;
                    var temp_v1 = c.V1;
                    c.V0 = (uint)((int)temp_v0_2 < (int)temp_v1 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 2, 3, c.V0, temp_v0_2, temp_v1);
                    }

                    // Slt produces 0 once the next index is no longer below the count, and that
                    // ends the outer loop.
                    if (c.V0 == 0u)
                    {
                        break;
                    }

                    var temp_a3_2 = c.A3;
                    c.A2 = c.A3 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(6, 7, 16, c.A2, temp_a3_2);
                    }
                }

                var temp_a3_3 = c.A3;
                // A2 is left as the final index shifted left 16, in the same form it had on loop
                // entry.
                c.A2 = c.A3 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(6, 7, 16, c.A2, temp_a3_3);
                }
            }

            // The shutdown calls resume after the copy. Replay storing runs first, then common
            // audio deinit, while the copied records are already in place.
            c.RA = 2148159464u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Replay_StoringReplay__Fv(c, m);

            c.RA = 2148159472u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            AudioCmn_DeInit__Fv(c, m);

            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            // A word is loaded from the address built as 2148794368 minus 8072. When it is
            // non-zero, it is passed as A0 to ___6Speech with A1 = 3.
            c.A0 = ps.ReadU32(c.A0 - 8072u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.A0 - 8072u, c.A0);
            }

            if (c.A0 != 0u)
            {
                c.A1 = 3u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }

                c.RA = 2148159500u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                ___6Speech(c, m);

                c.At = 2148794368u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(1, c.At);
                }

                // Zeroing the word after the call means a second run of this cleanup finds it zero
                // and skips the ___6Speech call.
                ps.WriteU32(c.At - 8072u, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.At - 8072u, 0u);
                }
            }

            // From here on, every call runs unconditionally in this fixed order, finishing with
            // the audio driver deinit.
            c.RA = 2148159516u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CopSpeak_CleanUp__Fv(c, m);

            c.RA = 2148159524u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Clock_SystemCleanUp__Fv(c, m);

            c.RA = 2148159532u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_8009CBE4(c, m);

            c.RA = 2148159540u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Sim_CleanUp__Fv(c, m);

            c.RA = 2148159548u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Hrz_KillHorizon__Fv(c, m);

            c.RA = 2148159556u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            BWorld_DeInit__Fv(c, m);

            c.RA = 2148159564u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Camera_Kill__Fv(c, m);

            c.RA = 2148159572u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Weather_DeInit__Fv(c, m);

            c.RA = 2148159580u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Audio_DeInitDriver__Fv(c, m);

            // RA is restored from SP+16 and the 24-byte frame is popped, so SP leaves exactly as
            // it entered.
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }

            uint vAddr3 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, vAddr3);
            }
        }

        /// <summary>
        /// When hook slot 997 holds a delegate, the delegate runs instead of
        /// LoadFrontendOverlay__Fv_Orig. An empty slot falls through to the _Orig body, so
        /// installing a hook replaces the default code entirely rather than wrapping it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(997)]
        public static void LoadFrontendOverlay__Fv(CpuContext c, IMemory m)
        {
            var action = __HookSlots[997];
            if (action != null)
            {
                action(c, m);
            }
            else
            {
                LoadFrontendOverlay__Fv_Orig(c, m);
            }
        }

        /// <summary>
        /// Calls func_800F2170 with two fixed addresses, keeps its V0 result in S0, and loops until
        /// getasyncreadstatus on that value returns non-zero. It calls systemtask(0) between checks
        /// and has no timeout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadFrontendOverlay__Fv_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint vAddr;

            vAddr = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-24, c.SP, vAddr);
            }

            // A0 is 2147811328 + 26576. A1 is 2147549184, and the add of zero that follows leaves
            // it unchanged.
            c.A0 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }

            vAddr = c.A0;
            c.A0 = c.A0 + 26576u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, (short)26576, c.A0, vAddr);
            }

            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }

            vAddr = c.A1;
            c.A1 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, (short)0, c.A1, vAddr);
            }

            // RA goes to SP+20 and S0 to SP+16. S0 is saved because this routine keeps the
            // func_800F2170 result in it across the calls below.
            ps.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }

            ps.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }

            c.RA = 2148159628u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_800F2170(c, m);

            // S0 holds V0 from func_800F2170 for the whole loop, because V0 and A0 are overwritten
            // by every later call.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }

            // The loop exits only when getasyncreadstatus returns non-zero for S0. If it keeps
            // returning zero, the loop never ends.
            while (true)
            {
                // Interrupt poll
                Interrupts.Poll(c, m);

                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }

                c.RA = 2148159640u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                getasyncreadstatus(c, m);

                if (c.V0 != 0u)
                {
                    break;
                }

                // A0 is set to zero before each systemtask call between status checks.
                c.A0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 0, c.A0);
                }

                c.RA = 2148159656u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                systemtask(c, m);
            }

            // RA and S0 are reloaded from the same slots they were saved to, then SP is raised by
            // 24 to match the entry value.
            c.RA = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }

            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }

            uint vAddr2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, vAddr2);
            }
        }

        /// <summary>
        /// Hook slot 998 works the same way for LoadOverlay__Fv: an installed delegate runs in
        /// place of LoadOverlay__Fv_Orig, and an empty slot runs the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(998)]
        public static void LoadOverlay__Fv(CpuContext c, IMemory m)
        {
            var action = __HookSlots[998];
            if (action != null)
            {
                action(c, m);
            }
            else
            {
                LoadOverlay__Fv_Orig(c, m);
            }
        }
    }
}
