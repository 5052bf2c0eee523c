/*
 * Reads a per-channel value and sets up packet-play buffers for a sound layer. Each routine runs
 * on the CPU context `c` and `PSMemory`. Arguments come from A0–A3, the result goes back in V0,
 * and any callee-saved S registers or RA a routine uses are spilled to a stack frame taken from SP
 * and reloaded before it returns. SNDgetvol_Orig finds the channel for a handle between
 * iSNDenteraudio and iSNDleaveaudio, then reads a signed byte from that channel's 100-byte record.
 * The overhead pair sizes a packet as count*24+64 plus a platform overhead, and
 * SNDPKTPLAY_create_Orig works that sum backwards to get how many 24-byte units fit in a caller's
 * buffer. Hookable wrappers try a delegate in `__HookSlots` before running the _Orig body, and
 * every register change is mirrored to PgxpCpu while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Returns in V0 a signed byte from the channel record of the handle in A0. It returns -10
        /// when the byte at base+0x3c is zero and -8 when iSNDgetchan reports a negative channel.
        /// S1 holds that fixed base address for the whole body, which is why S1, S0 and RA are
        /// spilled first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDgetvol_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // 32-byte frame whose slots 0x10, 0x14 and 0x18 hold S0, S1 and RA; the shared exit
            // reloads them whichever branch ran.
            uint oldSp = c.SP; c.SP = c.SP - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);

            c.V0 = 0x80150000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            mem.WriteU32(c.SP + 0x00000014, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x00000014, c.S1);
            uint upperBase = c.V0; c.S1 = c.V0 - 29796u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, -29796, c.S1, upperBase);

            mem.WriteU32(c.SP + 0x00000018, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000018, c.RA);

            mem.WriteU32(c.SP + 0x00000010, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000010, c.S0);

            // Sign-extending byte load; only zero versus non-zero matters for the branch below.
            c.V0 = (uint)((sbyte)mem.ReadU8(c.S1 + 0x0000003c)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            if (c.V0 != 0)
            {
                // A0 is parked in callee-saved S0 so it survives iSNDenteraudio and can be passed
                // again to iSNDgetchan.
                c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);

                // RA is loaded with the return address before each call, so callees and hooks see
                // the same link register a jump-and-link would give.
                c.RA = 0x801031F4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSNDenteraudio(c, m);
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

                c.RA = 0x801031FC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // V0 comes back as the channel index; a negative value means no channel was found.
                iSNDgetchan(c, m);
                c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

                if ((int)c.S0 >= 0)
                {
                    c.RA = 0x80103210; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Leave is called on both channel outcomes, so the enter above is always
                    // paired with a leave before returning. The channel index survives the call
                    // because it sits in S0.
                    iSNDleaveaudio(c, m);

                    // These four steps compute ch*25 without a multiply: ch*2+ch is 3ch, shifting
                    // by 3 gives 24ch, and adding ch gives 25ch. The shift by 2 further down makes
                    // it a 100-byte stride. For channel 2 the steps give 4, 6, 48 and 50, then 200
                    // bytes.
                    uint channel = c.S0; c.V0 = c.S0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, channel);

                    uint doubled = c.V0; uint channelAdd = c.S0; c.V0 = doubled + channelAdd; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, doubled, channelAdd);

                    uint tripled = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, tripled);

                    uint scaled = c.V0; uint channelAdd2 = c.S0; c.V0 = scaled + channelAdd2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, scaled, channelAdd2);

                    // Pointer to the channel record table, read from base+0x94 only once the
                    // channel is known to be non-negative.
                    c.V1 = mem.ReadU32(c.S1 + 0x00000094); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x00000094, c.V1);

                    uint index = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, index);

                    uint offset = c.V0; uint table = c.V1; c.V0 = offset + table; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, offset, table);

                    // Byte at offset 0x2d of the record, sign-extended into V0 as the result; for
                    // channel 2 this reads table+245.
                    c.V0 = (uint)((sbyte)mem.ReadU8(c.V0 + 0x0000002d)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                }
                else
                {
                    c.RA = 0x80103240; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    iSNDleaveaudio(c, m);
                    // Result -8 when no channel exists for the handle.
                    c.V0 = 0xFFFFFFF8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                // Result -10 when the flag byte is zero; this path never enters or leaves audio.
                c.V0 = 0xFFFFFFF6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }

            // Shared epilogue: restores RA, S1 and S0 and releases the 32-byte frame, leaving V0
            // as set by the branch taken.
            c.RA = mem.ReadU32(c.SP + 0x00000018); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000018, c.RA);

            c.S1 = mem.ReadU32(c.SP + 0x00000014); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x00000014, c.S1);

            c.S0 = mem.ReadU32(c.SP + 0x00000010); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000010, c.S0);

            uint frameSp = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, frameSp);
        }

        /// <summary>
        /// A delegate registered in slot 2352 replaces the body entirely and its V0 becomes the
        /// result; otherwise the body below runs. Slots 2353 and 2354 follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2352)]
        public static void iSNDpacketplayoverhead(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2352];
            if (hook != null) { hook(c, m); return; }
            iSNDpacketplayoverhead_Orig(c, m);
        }

        /// <summary>
        /// Leaf routine with no frame that returns A0*24+64 in V0, built as ((A0*2+A0)&lt;&lt;3)+64
        /// and leaving A0 unchanged. A0=3 steps through 6, 9, 72 and then 136. The uint arithmetic
        /// wraps modulo 2^32 for very large counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpacketplayoverhead_Orig(CpuContext c, IMemory m)
        {
            uint count = c.A0; c.V0 = c.A0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, count);

            uint doubled = c.V0; uint countAdd = c.A0; c.V0 = doubled + countAdd; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, doubled, countAdd);

            uint tripled = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, tripled);

            uint scaled = c.V0; c.V0 = c.V0 + 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, scaled);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2353)]
        public static void SNDPKTPLAY_overhead(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2353];
            if (hook != null) { hook(c, m); return; }
            SNDPKTPLAY_overhead_Orig(c, m);
        }

        /// <summary>
        /// Returns the play overhead plus the platform overhead for the count in A0. The first
        /// result goes into callee-saved S0 because the second call overwrites V0, and RA is
        /// spilled because this routine makes calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDPKTPLAY_overhead_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            uint oldSp = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);

            mem.WriteU32(c.SP + 0x00000014, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000014, c.RA);

            mem.WriteU32(c.SP + 0x00000010, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000010, c.S0);

            c.RA = 0x8010327C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDpacketplayoverhead(c, m);

            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

            c.RA = 0x80103284; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDplatformpacketoverhead(c, m);

            // Total overhead: with A0=3 the play part is 136, so the result is 136 plus whatever
            // iSNDplatformpacketoverhead returned.
            uint playOverhead = c.S0; uint platformOverhead = c.V0; c.V0 = playOverhead + platformOverhead; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, playOverhead, platformOverhead);

            c.RA = mem.ReadU32(c.SP + 0x00000014); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000014, c.RA);

            c.S0 = mem.ReadU32(c.SP + 0x00000010); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000010, c.S0);

            uint frameSp = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2354)]
        public static void SNDPKTPLAY_create(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2354];
            if (hook != null) { hook(c, m); return; }
            SNDPKTPLAY_create_Orig(c, m);
        }

        /// <summary>
        /// Takes a buffer address in A0 and its size in A1; A2 and A3 are copied into the header
        /// unchanged. Returns slot index 0 on success, -10 if the flag byte is zero, -9 if the slot
        /// is taken, or -6 if iSNDplatformpacketplaycreate returns a negative value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDPKTPLAY_create_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            c.V0 = 0x80150000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            // The flag byte is read before the frame is built and tested at the branch below.
            c.V0 = (uint)((sbyte)mem.ReadU8(c.V0 - 29736u)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            uint oldSp = c.SP; c.SP = c.SP - 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, oldSp);

            mem.WriteU32(c.SP + 0x00000018, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x00000018, c.S2);
            // Arguments move into callee-saved S2, S3, S5 and S6, right after their old values are
            // spilled, so they survive the calls below.
            c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);

            mem.WriteU32(c.SP + 0x0000001c, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x0000001c, c.S3);
            c.S3 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);

            mem.WriteU32(c.SP + 0x00000024, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x00000024, c.S5);
            c.S5 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);

            mem.WriteU32(c.SP + 0x00000028, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x00000028, c.S6);
            c.S6 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 7, c.S6);

            mem.WriteU32(c.SP + 0x0000002c, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0000002c, c.RA);

            mem.WriteU32(c.SP + 0x00000020, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x00000020, c.S4);

            mem.WriteU32(c.SP + 0x00000014, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x00000014, c.S1);

            if (c.V0 != 0)
            {
                // S0 is spilled on both paths because the common epilogue always reloads it from
                // offset 0x10.
                mem.WriteU32(c.SP + 0x00000010, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000010, c.S0);

                c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.V0 = 0x80150000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // V1 walks a table of 32-bit header pointers in which a zero word marks a free
                // slot.
                uint slotBase = c.V0; c.V1 = c.V0 - 26448u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -26448, c.V1, slotBase);

                bool freeSlot = false;
                while (true)
                {
                    // Interrupts are polled once per loop pass before the slot word is read.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);

                    if (c.V0 == 0)
                    {
                        // S4 becomes the byte offset of the free slot, used later to store the
                        // header pointer into it.
                        uint freeIndex = c.S1; c.S4 = c.S1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 17, 2, c.S4, freeIndex);
                        freeSlot = true;
                        break;
                    }

                    uint slotIndex = c.S1; c.S4 = c.S1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 17, 2, c.S4, slotIndex);

                    uint prevIndex = c.S1; c.S1 = c.S1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prevIndex);

                    // S1 starts at 0 and is 1 after the first increment, so the loop exits after
                    // slot 0; no later slot is examined.
                    if ((int)c.S1 > 0) break;

                    uint slotPtr = c.V1; c.V1 = c.V1 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, slotPtr);
                }

                if (!freeSlot)
                {
                    uint lastPtr = c.V1; c.V1 = c.V1 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, lastPtr);

                    // Result -9 when slot 0 is already in use.
                    c.V0 = 0xFFFFFFF7; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    // The platform create receives the slot index and the raw buffer address.
                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);

                    c.RA = 0x8010331C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    iSNDplatformpacketplaycreate(c, m);

                    if ((int)c.V0 >= 0)
                    {
                        c.S0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);

                        c.RA = 0x8010332C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        iSNDplatformpacketoverhead(c, m);
                        // S2 now points just past the platform header; the slot and header fields
                        // use this address, while S0 keeps the raw buffer start.
                        uint buffer = c.S2; uint headerSize = c.V0; c.S2 = buffer + headerSize; if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, buffer, headerSize);

                        c.RA = 0x80103334; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        iSNDplatformpacketoverhead(c, m);
                        // S3 is the number of bytes left after the platform header.
                        uint bufferSize = c.S3; uint headerSize2 = c.V0; c.S3 = bufferSize - headerSize2; if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 19, 2, c.S3, bufferSize, headerSize2);

                        // Removes the fixed 64 bytes of iSNDpacketplayoverhead; the division by 24
                        // that follows inverts count*24+64.
                        uint remaining = c.S3; c.V1 = c.S3 - 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 19, -64, c.V1, remaining);

                        c.V0 = 0xAAAA0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // 0xAAAAAAAB is the reciprocal of 3 scaled by 2^33, so taking the high
                        // word of the product and shifting it right by 4 gives the unsigned
                        // quotient by 24. For 240, HI is 160 and 160>>4 is 10.
                        uint divisorHigh = c.V0; c.V0 = c.V0 | 0x0000AAAB; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xAAAB, c.V0, divisorHigh);

                        uint dividend = c.V1; uint reciprocal = c.V0;
                        ulong product = (ulong)dividend * (ulong)reciprocal;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, dividend, reciprocal, false);

                        c.V1 = 0x80150000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint tableUpper = c.V1; c.V1 = c.V1 - 26448u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -26448, c.V1, tableUpper);

                        uint slotOffset = c.S4; uint tableBase = c.V1; c.V1 = slotOffset + tableBase; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 20, 3, c.V1, slotOffset, tableBase);
                        // Storing the header pointer claims the slot and makes its word non-zero,
                        // so the next create returns -9.
                        mem.WriteU32(c.V1, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V1, c.S2);

                        // Header fields: +0x18 gets the raw buffer start, while +0x1c and +0x20
                        // get the third and fourth arguments.
                        mem.WriteU32(c.S2 + 0x00000018, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x00000018, c.S0);

                        mem.WriteU32(c.S2 + 0x0000001c, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S2 + 0x0000001c, c.S5);

                        mem.WriteU32(c.S2 + 0x00000020, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.S2 + 0x00000020, c.S6);

                        c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);

                        uint quotient = c.T0; c.V1 = c.T0 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 8, 4, c.V1, quotient);

                        // The unit count is stored as a 16-bit field at +8, so only its low 16
                        // bits are kept.
                        mem.WriteU16(c.S2 + 0x00000008, (ushort)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 0x00000008, c.V1);
                        c.V1 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

                        // The first header word is set to 0xFFFFFFFF.
                        mem.WriteU32(c.S2, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2, c.V1);
                        // On success the result is the slot index in S1, which is 0.
                        c.V0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    }
                    else
                    {
                        // Result -6 when iSNDplatformpacketplaycreate returned a negative value.
                        c.V0 = 0xFFFFFFFA; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
            }
            else
            {
                mem.WriteU32(c.SP + 0x00000010, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000010, c.S0);
                // Result -10 when the flag byte is zero, before any slot is touched.
                c.V0 = 0xFFFFFFF6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }

            // Shared epilogue: reloads RA and S6 down to S0 from the frame, then releases the 48
            // bytes.
            c.RA = mem.ReadU32(c.SP + 0x0000002c); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0000002c, c.RA);

            c.S6 = mem.ReadU32(c.SP + 0x00000028); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x00000028, c.S6);

            c.S5 = mem.ReadU32(c.SP + 0x00000024); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x00000024, c.S5);

            c.S4 = mem.ReadU32(c.SP + 0x00000020); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x00000020, c.S4);

            c.S3 = mem.ReadU32(c.SP + 0x0000001c); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x0000001c, c.S3);

            c.S2 = mem.ReadU32(c.SP + 0x00000018); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x00000018, c.S2);

            c.S1 = mem.ReadU32(c.SP + 0x00000014); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x00000014, c.S1);

            c.S0 = mem.ReadU32(c.SP + 0x00000010); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000010, c.S0);

            uint frameSp = c.SP; c.SP = c.SP + 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, frameSp);
        }
    }
}
