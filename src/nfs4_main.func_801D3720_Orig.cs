/*
 * Runs a caller-supplied routine either at once or later through a 64-slot ring, taking the
 * routine address in A0, a data pointer in A1, a byte count in A2 and an extra argument in A3. It
 * calls func_801D3EBC, then waits while the ring is full, giving up with -1 if func_801D3EF0
 * returns nonzero. With SetIntrMask_main(0) in force it either waits for bit 0x4000000 of a polled
 * word, calls the routine and returns 0, or fills a 96-byte slot, advances the write index at
 * 0x801D6AB8 and returns the pending count. Both paths restore the mask value saved at 0x801D6AC0.
 */
using System.Runtime;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_main
{
    // Own Functions
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D3720_Orig(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        uint temp_sp = c.SP;
        // Opens a 0x28-byte frame; offsets 0x10 to 0x20 hold the saved S0 to S3 and RA, which the
        // epilogue reloads from the same slots.
        c.SP = c.SP - 0x28;
        // Each Pgxp call beside a register operation repeats that operation on the PGXP shadow
        // state, and only while Pgxp.CpuTracking is set.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0xFFD8)), c.SP, temp_sp); }
        pm.WriteU32(c.SP + 0x1C, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x1C, c.S3); }
        // The arguments move into S registers because Body's calls reuse the A registers: S3 keeps
        // the routine address, S0 the data pointer, S1 the byte count and S2 the extra argument.
        c.S3 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
        pm.WriteU32(c.SP + 0x10, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x10, c.S0); }
        c.S0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        pm.WriteU32(c.SP + 0x14, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x14, c.S1); }
        c.S1 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
        pm.WriteU32(c.SP + 0x18, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x18, c.S2); }
        pm.WriteU32(c.SP + 0x20, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x20, c.RA); }
        c.S2 = c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 7, c.S2); }
        // Every return inside Body comes back here, so the saved registers and stack pointer are
        // restored on all paths, the -1 exit included.
        Body(c, m, pm);
        c.RA = pm.ReadU32(c.SP + 0x20); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x20, c.RA); }
        c.S3 = pm.ReadU32(c.SP + 0x1C); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x1C, c.S3); }
        c.S2 = pm.ReadU32(c.SP + 0x18); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x18, c.S2); }
        c.S1 = pm.ReadU32(c.SP + 0x14); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x14, c.S1); }
        c.S0 = pm.ReadU32(c.SP + 0x10); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x10, c.S0); }
        uint temp_sp_2 = c.SP;
        c.SP = c.SP + 0x28; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x28, c.SP, temp_sp_2); }

        // Leaves its result in V0: -1 when func_801D3EF0 stops the wait, 0 after an immediate
        // call, otherwise the number of queued slots.
        static void Body(CpuContext c, IMemory m, PSMemory pm)
        {
            // RA is set to the address just past the matching call before each call, as the MIPS
            // call would have left it.
            c.RA = 0x801D374C; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_801D3EBC(c, m);
            // Waits while the ring is full, meaning one more write would catch up with the read
            // index at 0x801D6ABC.
            while (true)
            {
                c.V0 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = pm.ReadU32(c.V0 + 0x6AB8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x6AB8, c.V0); }
                c.V1 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = pm.ReadU32(c.V1 + 0x6ABC); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0x6ABC, c.V1); }
                uint temp_v0 = c.V0;
                c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0); }
                uint temp_v0_2 = c.V0;
                // Wraps at 64; with write index 63 and read index 0, (63+1) & 0x3F is 0, which
                // equals the read index, so the ring counts as full and holds at most 63 entries.
                c.V0 = c.V0 & 0x3F; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x3F, c.V0, temp_v0_2); }
                if (c.V0 != c.V1)
                {
                    break;
                }
                Interrupts.Poll(c, m);
                c.RA = 0x801D375C; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Called on each full pass; a nonzero V0 ends the wait and the whole call with -1
                // in V0.
                func_801D3EF0(c, m);
                if (c.V0 != 0)
                {
                    c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    return;
                }
                // V0 is set to -1 before func_801D39D0; the loop's next pass reloads V0 from
                // memory before testing it.
                c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.RA = 0x801D376C; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_801D39D0(c, m);
            }
            // SetIntrMask_main(0) stays in force from here until the mask is restored on either
            // exit path.
            c.A0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.RA = 0x801D3794; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SetIntrMask_main(c, m);
            c.A0 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint temp_a0 = c.A0; c.A0 = c.A0 + 0x6990; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 0x6990, c.A0, temp_a0); }
            c.At = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // Stores the V0 that SetIntrMask_main(0) returned; both exit paths later pass this
            // word back to SetIntrMask_main.
            pm.WriteU32(c.At + 0x6AC0, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 0x6AC0, c.V0); }
            // Reads the byte at offset 1 of the block at 0x801D6990; zero sends the request
            // straight to the immediate path.
            c.V1 = pm.ReadU8(c.A0 + 0x1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            bool drawNow = false;
            if (c.V1 == 0)
            {
                // Both branches store 1 at offset 8 of the block before choosing a path.
                pm.WriteU32(c.A0 + 0x8, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x8, c.V0); }
                drawNow = true;
            }
            else
            {
                pm.WriteU32(c.A0 + 0x8, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x8, c.V0); }
                c.V1 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = pm.ReadU32(c.V1 + 0x6AB8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0x6AB8, c.V1); }
                c.V0 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = pm.ReadU32(c.V0 + 0x6ABC); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x6ABC, c.V0); }
                // Equal write and read indexes mean nothing is queued, the only case in which a
                // request with a nonzero byte may still run at once.
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // Follows the pointer kept at 0x801D6AA4 and loads the word it points to; a
                    // set bit 0x1000000 sends the request to the queue.
                    c.V0 = pm.ReadU32(c.V0 + 0x6AA4); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x6AA4, c.V0); }
                    c.V0 = pm.ReadU32(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                    c.V1 = 0x1000000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    uint temp_v0_3 = c.V0;
                    uint temp_v1 = c.V1;
                    c.V0 = temp_v0_3 & temp_v1; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_3, temp_v1); }
                    if (c.V0 == 0)
                    {
                        // The last test is the word at offset 0xC of the block; only zero there
                        // lets the request run at once.
                        c.V0 = pm.ReadU32(c.A0 + 0xC); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0xC, c.V0); }
                        drawNow = c.V0 == 0;
                    }
                }
            }
            if (drawNow)
            {
                // Busy-waits on the word at the address stored at 0x801D6A98 until bit 0x4000000
                // is set, polling interrupts before each read.
                c.V1 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = pm.ReadU32(c.V1 + 0x6A98); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0x6A98, c.V1); }
                c.A0 = 0x4000000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint temp_v0_4;
                uint temp_a0_2;
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = pm.ReadU32(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                    temp_v0_4 = c.V0;
                    temp_a0_2 = c.A0;
                    c.V0 = temp_v0_4 & temp_a0_2; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, temp_v0_4, temp_a0_2); }
                } while (c.V0 == 0);
                // The routine at the address held in S3 runs through Dispatcher.Call with the data
                // pointer in A0 and the extra argument in A1; the byte count is not passed on.
                c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                c.RA = 0x801D382C;
                Dispatcher.Call(c, m, c.S3);
                // Restores the mask saved at 0x801D6AC0 before returning 0.
                c.A0 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.A0 = pm.ReadU32(c.A0 + 0x6AC0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 0x6AC0, c.A0); }
                c.RA = 0x801D383C; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                SetIntrMask_main(c, m);
                c.V0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                return;
            }
            // Calls DMACallback_main with 2 in A0 and 0x801D39D0 in A1 before the slot is filled.
            c.A1 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint temp_a1 = c.A1; c.A1 = c.A1 + 0x39D0; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 0x39D0, c.A1, temp_a1); }
            c.A0 = 2; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 0x801D3854; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            DMACallback_main(c, m);
            // A byte count of zero stores the caller's data pointer in the slot; otherwise the
            // data is copied into the slot.
            if (c.S1 == 0)
            {
                c.A2 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                c.V1 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = pm.ReadU32(c.V1 + 0x6AB8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0x6AB8, c.V1); }
                uint temp_v1_8 = c.V1;
                // Slot offset is index*96, built as ((index<<1)+index)<<5; index 5 gives 15<<5 =
                // 480, so word +4 lands at 0x801D6D70+480+4.
                c.V0 = c.V1 << 0x1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_8); }
                uint temp_v0_17 = c.V0;
                uint temp_v1_9 = c.V1;
                c.V0 = temp_v0_17 + temp_v1_9; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_17, temp_v1_9); }
                uint temp_v0_18 = c.V0;
                c.V0 = c.V0 << 0x5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0_18); }
                c.At = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                uint temp_at_2 = c.At;
                uint temp_v0_19 = c.V0;
                c.At = temp_at_2 + temp_v0_19; if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, temp_at_2, temp_v0_19); }
                // Slot word +4 takes the caller's pointer itself, so the data must still be there
                // when the slot is used later.
                pm.WriteU32(c.At + 0x6D74, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.At + 0x6D74, c.S0); }
            }
            else
            {
                // A2 counts words copied, A3 walks the source data and T0 is 0x801D6D7C, the start
                // of slot 0's copy area at slot offset 0xC.
                c.A2 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                c.T0 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                uint temp_t0 = c.T0; c.T0 = c.T0 + 0x6D7C; if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 0x6D7C, c.T0, temp_t0); }
                c.A3 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
                c.V0 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Signed division by 4 that rounds toward zero: 10 gives 2, and -5 becomes -2
                    // after adding 3 and shifts to -1.
                    if ((int)c.V0 < 0)
                    {
                        uint temp_v0_5 = c.V0;
                        c.V0 = c.V0 + 0x3; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 3, c.V0, temp_v0_5); }
                    }
                    uint temp_v0_6 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 0x2); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, temp_v0_6); }
                    uint temp_a2 = c.A2;
                    uint temp_v0_7 = c.V0;
                    // Copying continues while A2 < count/4 as signed values, so a count below 4 or
                    // a negative count copies nothing.
                    c.V0 = (uint)((int)temp_a2 < (int)temp_v0_7 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 2, c.V0, temp_a2, temp_v0_7); }
                    if (c.V0 == 0)
                    {
                        uint temp_a2_2 = c.A2;
                        c.A0 = c.A2 << 0x2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 6, 2, c.A0, temp_a2_2); }
                        break;
                    }
                    else
                    {
                        uint temp_a2_3 = c.A2;
                        c.A0 = c.A2 << 0x2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 6, 2, c.A0, temp_a2_3); }
                        // Loads the next source word, then stores it at 0x801D6D7C + index*96 +
                        // A2*4, using A2 from before its increment.
                        c.A1 = pm.ReadU32(c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A3, c.A1); }
                        uint temp_a3 = c.A3;
                        c.A3 = c.A3 + 0x4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 4, c.A3, temp_a3); }
                        c.V1 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.V1 = pm.ReadU32(c.V1 + 0x6AB8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0x6AB8, c.V1); }
                        uint temp_a2_4 = c.A2;
                        c.A2 = c.A2 + 0x1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, temp_a2_4); }
                        uint temp_v1_2 = c.V1;
                        c.V0 = c.V1 << 0x1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_2); }
                        uint temp_v0_8 = c.V0;
                        uint temp_v1_3 = c.V1;
                        c.V0 = temp_v0_8 + temp_v1_3; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_8, temp_v1_3); }
                        uint temp_v0_9 = c.V0;
                        c.V0 = c.V0 << 0x5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0_9); }
                        uint temp_v0_10 = c.V0;
                        uint temp_t0_2 = c.T0;
                        c.V0 = temp_v0_10 + temp_t0_2; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, temp_v0_10, temp_t0_2); }
                        uint temp_a0_3 = c.A0;
                        uint temp_v0_11 = c.V0;
                        c.A0 = temp_a0_3 + temp_v0_11; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, temp_a0_3, temp_v0_11); }
                        pm.WriteU32(c.A0, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0, c.A1); }
                        // V0 was used for the address, so the byte count is reloaded before the
                        // next test.
                        c.V0 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
                    }
                }
                // After copying, slot word +4 points to the slot's own copy at 0x801D6D7C +
                // index*96; both loads read the same write index.
                c.V0 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = pm.ReadU32(c.V0 + 0x6AB8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x6AB8, c.V0); }
                c.V1 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = pm.ReadU32(c.V1 + 0x6AB8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0x6AB8, c.V1); }
                uint temp_v0_12 = c.V0;
                c.A0 = c.V0 << 0x1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 1, c.A0, temp_v0_12); }
                uint temp_a0_4 = c.A0;
                uint temp_v0_13 = c.V0;
                c.A0 = temp_a0_4 + temp_v0_13; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, temp_a0_4, temp_v0_13); }
                uint temp_a0_5 = c.A0;
                c.A0 = c.A0 << 0x5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, temp_a0_5); }
                uint temp_v1_4 = c.V1;
                c.V0 = c.V1 << 0x1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_4); }
                uint temp_v0_14 = c.V0;
                uint temp_v1_5 = c.V1;
                c.V0 = temp_v0_14 + temp_v1_5; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_14, temp_v1_5); }
                uint temp_v0_15 = c.V0;
                c.V0 = c.V0 << 0x5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0_15); }
                c.V1 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                uint temp_v1_6 = c.V1;
                c.V1 = c.V1 + 0x6D7C; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 0x6D7C, c.V1, temp_v1_6); }
                uint temp_v0_16 = c.V0;
                uint temp_v1_7 = c.V1;
                c.V0 = temp_v0_16 + temp_v1_7; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_16, temp_v1_7); }
                c.At = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                uint temp_at = c.At;
                uint temp_a0_6 = c.A0;
                c.At = temp_at + temp_a0_6; if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 4, c.At, temp_at, temp_a0_6); }
                pm.WriteU32(c.At + 0x6D74, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 0x6D74, c.V0); }
            }
            // Slot word +8 takes the extra argument from S2.
            c.V1 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = pm.ReadU32(c.V1 + 0x6AB8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0x6AB8, c.V1); }
            uint temp_v1_10 = c.V1;
            c.V0 = c.V1 << 0x1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_10); }
            uint temp_v0_20 = c.V0;
            uint temp_v1_11 = c.V1;
            c.V0 = temp_v0_20 + temp_v1_11; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_20, temp_v1_11); }
            uint temp_v0_21 = c.V0;
            c.V0 = c.V0 << 0x5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0_21); }
            c.At = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            uint temp_at_3 = c.At;
            uint temp_v0_22 = c.V0;
            c.At = temp_at_3 + temp_v0_22; if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, temp_at_3, temp_v0_22); }
            pm.WriteU32(c.At + 0x6D78, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.At + 0x6D78, c.S2); }
            // Slot word +0 takes the routine address from S3.
            c.V1 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = pm.ReadU32(c.V1 + 0x6AB8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0x6AB8, c.V1); }
            uint temp_v1_12 = c.V1;
            c.V0 = c.V1 << 0x1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_12); }
            uint temp_v0_23 = c.V0;
            uint temp_v1_13 = c.V1;
            c.V0 = temp_v0_23 + temp_v1_13; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_23, temp_v1_13); }
            uint temp_v0_24 = c.V0;
            c.V0 = c.V0 << 0x5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0_24); }
            c.At = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            uint temp_at_4 = c.At;
            uint temp_v0_25 = c.V0;
            c.At = temp_at_4 + temp_v0_25; if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, temp_at_4, temp_v0_25); }
            pm.WriteU32(c.At + 0x6D70, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.At + 0x6D70, c.S3); }
            // Loads the saved mask for the restore, then advances the write index with the same
            // wrap at 64 as the full test.
            c.V0 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = pm.ReadU32(c.V0 + 0x6AB8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x6AB8, c.V0); }
            c.A0 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A0 = pm.ReadU32(c.A0 + 0x6AC0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 0x6AC0, c.A0); }
            uint temp_v0_26 = c.V0;
            c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0_26); }
            uint temp_v0_27 = c.V0;
            c.V0 = c.V0 & 0x3F; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x3F, c.V0, temp_v0_27); }
            c.At = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            pm.WriteU32(c.At + 0x6AB8, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 0x6AB8, c.V0); }
            c.RA = 0x801D3990; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The mask is restored only after the slot is filled and the new index stored.
            SetIntrMask_main(c, m);
            c.RA = 0x801D3998; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Called after queuing; its result is not kept, since V0 is reloaded right after.
            func_801D39D0(c, m);
            c.V0 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = pm.ReadU32(c.V0 + 0x6AB8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x6AB8, c.V0); }
            c.V1 = 0x801D0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = pm.ReadU32(c.V1 + 0x6ABC); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0x6ABC, c.V1); }
            uint temp_v0_28 = c.V0;
            uint temp_v1_14 = c.V1;
            // Returns how many slots are pending, wrapped to 0..63: write 2 and read 60 give -58 &
            // 0x3F = 6.
            c.V0 = temp_v0_28 - temp_v1_14; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_28, temp_v1_14); }
            uint temp_v0_29 = c.V0;
            c.V0 = c.V0 & 0x3F; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x3F, c.V0, temp_v0_29); }
        }
    }
}
