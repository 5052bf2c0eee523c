/*
 * Queues an entry on a sound stream and creates streams, working only on MIPS-style registers in
 * CpuContext and on memory in IMemory. Each public method first checks its numbered hook slot and
 * runs the matching _Orig body only when no hook is installed. iSNDstreamqueue_Orig checks a
 * global byte gate and looks up the stream record for the caller's A0. It then works between
 * iSNDenteraudio and iSNDleaveaudio: it fills the record's next 44-byte table slot through
 * STREAM_queuefile, STREAM_queuemem or a caller value, and returns a handle or a negative code in
 * V0. SNDSTRM_create_Orig only moves stack arguments into a new frame for iSNDstreamcreate. When
 * Pgxp.CpuTracking is set, each register or memory step is replayed into PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1826)]
        public static void iSNDstreamqueue(CpuContext c, IMemory m)
        {
            // __HookSlots is indexed by the number given in HookSlot. A non-null hook runs in
            // place of the body, and the return means iSNDstreamqueue_Orig is not called after it.
            var __h = __HookSlots[1826];
            if (__h is not null) { __h(c, m); return; }
            iSNDstreamqueue_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDstreamqueue_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is an IMemory that is not a PSMemory.
            PSMemory mem = (PSMemory)m;
            // A LUI-style load of an upper address half. The signed byte at that address minus
            // 29736 gates the routine: zero takes the else branch at the end, which returns -10.
            c.V0 = 2148859904u;
            // Each tracking line repeats the step above it for PgxpCpu, using MIPS register
            // numbers: 2 is V0, 3 V1, 4–7 A0–A3, 16–22 S0–S6, 29 SP, 31 RA. Byte loads only
            // invalidate the target register.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = (uint)(sbyte)mem.ReadU8((uint)(0+c.V0 - 29736));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Opens a 48-byte frame. S1–S6 and RA are saved at SP+20..44, and S0 at SP+16 inside
            // each branch. The shared epilogue reads back the same offsets, so the two must change
            // together.
            uint t0 = c.SP;
            c.SP = (uint)(c.SP - 48);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, t0);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(0+c.SP + 24), c.S2);
            // SP+64 is the caller's SP+16, the fifth-argument slot, read after the frame moved SP
            // down by 48. S2 holds this mode value for the queuing choice below.
            c.S2 = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(0+c.SP + 64), c.S2);
            mem.WriteU32(c.SP + 36, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(0+c.SP + 36), c.S5);
            // The register arguments move to S5, S6, S3 and S4 because the calls below overwrite
            // A0–A3 and V0. S5 (A0) is both the stream lookup key and part of the returned handle,
            // S6 (A1) ends up as a halfword in the slot, and S3/S4 (A2/A3) feed the queue step.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            mem.WriteU32(c.SP + 40, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(0+c.SP + 40), c.S6);
            c.S6 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, c.S6);
            mem.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(0+c.SP + 28), c.S3);
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            mem.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(0+c.SP + 32), c.S4);
            c.S4 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
            mem.WriteU32(c.SP + 44, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(0+c.SP + 44), c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(0+c.SP + 20), c.S1);
            if (c.V0 != 0)
            {
                mem.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(0+c.SP + 16), c.S0);
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                c.RA = 2148442912u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // iSNDstreamgetstreamptr gets the caller's A0 and returns a record pointer in V0.
                // A zero result ends with -8 and never enters the audio section.
                iSNDstreamgetstreamptr(c, m);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                if (c.S1 == 0)
                {
                    c.V0 = 4294967288u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    // This -8 is replaced on every later path of this branch, by -13, -1 or the
                    // handle.
                    c.V0 = 4294967288u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.RA = 2148442932u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // iSNDenteraudio is matched by one iSNDleaveaudio on each of the three exits
                    // below (table full, queue failure, success). Any new exit added inside this
                    // block must also call iSNDleaveaudio.
                    iSNDenteraudio(c, m);
                    // Record byte +22 is the used-slot count and byte +21 the limit. Shifting both
                    // left 24 before the signed compare compares them as signed 8-bit values.
                    // Example: count 3, limit 4 gives 1 (room left); count 4, limit 4 gives 0.
                    c.V1 = mem.ReadU8((uint)(0+c.S1 + 22));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = mem.ReadU8((uint)(0+c.S1 + 21));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint v1 = c.V1;
                    c.V1 = (uint)(c.V1 << 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, v1);
                    uint v0 = c.V0;
                    c.V0 = (uint)(c.V0 << 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, v0);
                    uint at = c.V1;
                    uint at_1 = c.V0;
                    c.V1 = (uint)(((int)(at) < (int)(at_1)) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, at, at_1);
                    // No free slot: leave the audio section and return -13 without touching the
                    // table.
                    if (c.V1 == 0)
                    {
                        c.RA = 2148442968u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        iSNDleaveaudio(c, m);
                        c.V0 = 4294967283u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        // Slot offset: n is the sign-extended byte +22, then (n<<1)+n, <<2, -n
                        // gives 11n, and the final <<2 gives 44n. For n = 3: 6+3 = 9, 36, 33, 132.
                        // The table base is the word at record offset 0, so S0 becomes base + 44n.
                        c.V0 = mem.ReadU8((uint)(0+c.S1 + 22));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint v1_1 = c.V0;
                        c.V0 = (uint)(c.V0 << 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, v1_1);
                        uint v0_1 = c.V0;
                        c.V0 = (uint)((int)(c.V0) >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, v0_1);
                        uint v0_2 = c.V0;
                        c.V1 = (uint)(c.V0 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, v0_2);
                        uint v1_2 = c.V1;
                        uint v0_3 = c.V0;
                        c.V1 = (uint)(c.V1 + c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_2, v0_3);
                        uint v1_3 = c.V1;
                        c.V1 = (uint)(c.V1 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, v1_3);
                        uint v1_4 = c.V1;
                        uint v0_4 = c.V0;
                        c.V1 = (uint)(c.V1 - c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_4, v0_4);
                        c.V0 = mem.ReadU32((uint)(0+c.S1));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(0+c.S1), c.V0);
                        uint v0_5 = c.V1;
                        c.V1 = (uint)(c.V1 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, v0_5);
                        // The fifth argument chooses how the slot's first word is filled. 0 calls
                        // STREAM_queuefile with A2 = caller's A3; 1 calls STREAM_queuemem with A2
                        // = 0; any other value stores the caller's A3 as is.
                        if (c.S2 != 0)
                        {
                            uint v0_6 = c.V0;
                            uint v1_5 = c.V1;
                            c.S0 = (uint)(c.V0 + c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, v0_6, v1_5);
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.S2 != c.V0)
                            {
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                                // With a mode of 2 or more, the first word is the caller's A3
                                // unchanged, so passing zero here leads to the -1 result below.
                                mem.WriteU32(c.S0, c.S4);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0, c.S4);
                            }
                            else
                            {
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                                c.A2 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                // A3 is built by LUI then ORI into one 32-bit constant, the same
                                // one the file path passes. A0 is the word at record +4 and A1 the
                                // caller's A2.
                                c.A3 = 1816461312u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                c.A0 = mem.ReadU32((uint)(0+c.S1 + 4));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(0+c.S1 + 4), c.A0);
                                uint a3_1 = c.A3;
                                c.A3 = (uint)(c.A3 | 17235u);
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 17235, c.A3, a3_1);
                                c.RA = 2148443092u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // The value STREAM_queuemem returns in V0 becomes the slot's first
                                // word.
                                STREAM_queuemem(c, m);
                                mem.WriteU32(c.S0, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                            }
                        }
                        else
                        {
                            uint v0_7 = c.V0;
                            uint v1_6 = c.V1;
                            c.S0 = (uint)(c.V0 + c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, v0_7, v1_6);
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                            c.A2 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                            // Same constant and record word +4 as the memory path, but A2 carries
                            // the caller's A3.
                            c.A3 = 1816461312u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                            c.A0 = mem.ReadU32((uint)(0+c.S1 + 4));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(0+c.S1 + 4), c.A0);
                            uint a3 = c.A3;
                            c.A3 = (uint)(c.A3 | 17235u);
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 17235, c.A3, a3);
                            c.RA = 2148443048u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // The value STREAM_queuefile returns in V0 becomes the slot's first
                            // word.
                            STREAM_queuefile(c, m);
                            mem.WriteU32(c.S0, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                        }
                        // The first word is read back whichever path wrote it. Zero means nothing
                        // was queued: the count byte stays unchanged and the result is -1.
                        c.V0 = mem.ReadU32((uint)(0+c.S0));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(0+c.S0), c.V0);
                        if (c.V0 == 0)
                        {
                            c.RA = 2148443132u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            iSNDleaveaudio(c, m);
                            c.V0 = 4294967295u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            // Record word +16 is a counter advanced by 256 per queued entry, so
                            // its low byte never changes here. Once the sum is negative as an int
                            // it restarts at 0. Example: 0x7FFFFF00 + 256 = 0x80000000, which is
                            // reset to 0.
                            c.V0 = mem.ReadU32((uint)(0+c.S1 + 16));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(0+c.S1 + 16), c.V0);
                            uint v0_8 = c.V0;
                            c.V0 = (uint)(c.V0 + 256);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 256, c.V0, v0_8);
                            mem.WriteU32((uint)(0+c.S1 + 16), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(0+c.S1 + 16), c.V0);
                            c.V0 = mem.ReadU32((uint)(0+c.S1 + 16));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(0+c.S1 + 16), c.V0);
                            if ((int)c.V0 < 0)
                            {
                                mem.WriteU32((uint)(0+c.S1 + 16), 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(0+c.S1 + 16), 0u);
                            }
                            // The handle is the counter OR'd with the caller's A0. It is stored at
                            // slot +4 and becomes the return value.
                            c.V0 = mem.ReadU32((uint)(0+c.S1 + 16));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(0+c.S1 + 16), c.V0);
                            uint v0_9 = c.V0;
                            uint v1_7 = c.S5;
                            c.V0 = (uint)(c.V0 | c.S5);
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 21, c.V0, v0_9, v1_7);
                            mem.WriteU32((uint)(0+c.S0 + 4), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(0+c.S0 + 4), c.V0);
                            // Only the low 16 bits of the caller's A1 are stored.
                            mem.WriteU16((uint)(0+c.S0 + 40), (ushort)c.S6);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(22, (uint)(0+c.S0 + 40), c.S6);
                            // Count byte +22 is bumped with an 8-bit store, which claims the slot
                            // just filled; a count of 255 would wrap to 0.
                            c.V0 = mem.ReadU8((uint)(0+c.S1 + 22));
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint v0_10 = c.V0;
                            c.V0 = (uint)(c.V0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, v0_10);
                            mem.WriteU8((uint)(0+c.S1 + 22), (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(0+c.S1 + 22), c.V0);
                            // The rest of the slot is reset: words +8 and +12 get -1, and +16,
                            // +20, +28, +32 and +36 get zero. Word +24 is not written here.
                            c.V0 = 4294967295u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32((uint)(0+c.S0 + 16), 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(0+c.S0 + 16), 0u);
                            mem.WriteU32((uint)(0+c.S0 + 8), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(0+c.S0 + 8), c.V0);
                            mem.WriteU32((uint)(0+c.S0 + 12), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(0+c.S0 + 12), c.V0);
                            mem.WriteU32((uint)(0+c.S0 + 20), 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(0+c.S0 + 20), 0u);
                            mem.WriteU32((uint)(0+c.S0 + 28), 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(0+c.S0 + 28), 0u);
                            mem.WriteU32((uint)(0+c.S0 + 32), 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(0+c.S0 + 32), 0u);
                            mem.WriteU32((uint)(0+c.S0 + 36), 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(0+c.S0 + 36), 0u);
                            c.RA = 2148443252u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            iSNDleaveaudio(c, m);
                            // V0 is reloaded from slot +4 after iSNDleaveaudio, so the handle is
                            // returned whatever that call leaves in V0.
                            c.V0 = mem.ReadU32((uint)(0+c.S0 + 4));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(0+c.S0 + 4), c.V0);
                        }
                    }
                }
            }
            else
            {
                // Gate byte zero: S0 is still saved so the shared epilogue can restore it, and the
                // result is -10.
                mem.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(0+c.SP + 16), c.S0);
                c.V0 = 4294967286u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Shared epilogue for every path. It restores RA and S0–S6 from their entry offsets
            // and releases the 48-byte frame, leaving the result in V0.
            c.RA = mem.ReadU32((uint)(0+c.SP + 44));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(0+c.SP + 44), c.RA);
            c.S6 = mem.ReadU32((uint)(0+c.SP + 40));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(0+c.SP + 40), c.S6);
            c.S5 = mem.ReadU32((uint)(0+c.SP + 36));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(0+c.SP + 36), c.S5);
            c.S4 = mem.ReadU32((uint)(0+c.SP + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(0+c.SP + 32), c.S4);
            c.S3 = mem.ReadU32((uint)(0+c.SP + 28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(0+c.SP + 28), c.S3);
            c.S2 = mem.ReadU32((uint)(0+c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(0+c.SP + 24), c.S2);
            c.S1 = mem.ReadU32((uint)(0+c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(0+c.SP + 20), c.S1);
            c.S0 = mem.ReadU32((uint)(0+c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(0+c.SP + 16), c.S0);
            uint t0_1 = c.SP;
            c.SP = (uint)(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, t0_1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1827)]
        public static void SNDSTRM_create(CpuContext c, IMemory m)
        {
            // Same dispatch as slot 1826: an installed hook replaces SNDSTRM_create_Orig for this
            // call.
            var __h = __HookSlots[1827];
            if (__h is not null) { __h(c, m); return; }
            SNDSTRM_create_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SNDSTRM_create_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Opens a 40-byte frame so iSNDstreamcreate gets its own outgoing argument area. The
            // caller's fifth argument (SP+56 after the move, the old SP+16) is copied to the new
            // SP+16, and SP+20 and SP+24 are set to zero as the sixth and seventh arguments. A0–A3
            // pass through unchanged.
            uint t0 = c.SP;
            c.SP = (uint)(c.SP - 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, t0);
            c.V0 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(0+c.SP + 56), c.V0);
            mem.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(0+c.SP + 32), c.RA);
            mem.WriteU32(c.SP + 20, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(0+c.SP + 20), 0u);
            mem.WriteU32(c.SP + 24, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(0+c.SP + 24), 0u);
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(0+c.SP + 16), c.V0);
            c.RA = 2148443324u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The result is whatever iSNDstreamcreate leaves in V0; nothing after the call writes
            // V0.
            iSNDstreamcreate(c, m);
            c.RA = mem.ReadU32((uint)(0+c.SP + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(0+c.SP + 32), c.RA);
            uint t0_1 = c.SP;
            c.SP = (uint)(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, t0_1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1828)]
        public static void SNDSTRM_destroy(CpuContext c, IMemory m)
        {
            // Slot 1828 dispatch: a non-null hook runs instead of SNDSTRM_destroy_Orig, and
            // SNDSTRM_destroy_Orig runs only when the slot is empty.
            var __h = __HookSlots[1828];
            if (__h is not null) { __h(c, m); return; }
            SNDSTRM_destroy_Orig(c, m);
        }
    }
}
