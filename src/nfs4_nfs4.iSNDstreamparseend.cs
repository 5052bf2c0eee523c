/*
 * Handles sound-stream chunks for guest code that runs on a CpuContext and PSMemory. Each public
 * entry point first checks its numbered hook slot, and runs the installed delegate instead of the
 * _Orig body when one is present. iSNDstreamparsechunk matches the first word of the chunk at A1
 * against four tags and passes the call, with A0 and A1 unchanged, to the data, header, end or
 * chunk-count parser. When no tag matches, it calls STREAM_release on the word at offset 4 of the
 * A0 object. iSNDstreamparseend also releases and then bumps the byte at offset 23, the same byte
 * iSNDstreamisheld sign-extends to choose a 44-byte entry before deciding whether that entry is
 * still held. Results return in V0, and every body saves and restores RA and the S registers it
 * uses in a stack frame taken from SP.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1819)]
        public static void iSNDstreamparseend(CpuContext c, IMemory m) {
            // A non-null delegate in slot 1819 replaces the whole body and returns at once, so
            // _Orig runs only when no hook is installed.
            var __hook = __HookSlots[1819];
            if (__hook != null) { __hook(c, m); return; }
            iSNDstreamparseend_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDstreamparseend_Orig(CpuContext c, IMemory m) {
            // Opens a 24-byte frame: S0 is saved at SP+16 and RA at SP+20, and both are reloaded
            // from there before SP is restored at the end.
            var mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 24u;
            // Each guest step is mirrored to PgxpCpu, with register numbers and before/after
            // values, only while Pgxp.CpuTracking is on; the emulated results do not depend on it.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp); }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            // The object pointer moves into S0 so it survives the STREAM_release call, which
            // receives the word at offset 4 in A0 instead.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            c.A0 = mem.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 4u, c.A0); }
            c.RA = 2148441000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            STREAM_release(c, m);
            // The byte at offset 23 is read after the release and written back as a byte, so it
            // wraps from 255 to 0; Invalidate marks V0 as untracked because byte loads are not
            // followed precisely.
            c.V0 = mem.ReadU8(c.S0 + 23u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint endCount = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, endCount); }
            mem.WriteU8(c.S0 + 23u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 23u, c.V0); }
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            // The caller always receives 1, whatever STREAM_release returned.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint frameSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1820)]
        public static void iSNDstreamparsechunk(CpuContext c, IMemory m) {
            // Slot 1820 lets a hook take over chunk dispatch completely; otherwise the _Orig body
            // runs.
            var __hook = __HookSlots[1820];
            if (__hook != null) { __hook(c, m); return; }
            iSNDstreamparsechunk_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDstreamparsechunk_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp); }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            // Each tag is built from an upper half plus the shared low half 17235 and compared
            // with the first word of the chunk; A1 must point at readable guest memory.
            c.V0 = 1816395776u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            // V1 keeps the chunk's first word through all four comparisons, because only V0 is
            // rebuilt for each tag.
            c.V1 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
            uint dataTag = c.V0;
            c.V0 = c.V0 | 17235u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)17235, c.V0, dataTag); }
            if (c.V1 == c.V0) {
                // S0 defaults to 1 before each branch and is replaced by the parser's V0 when a
                // tag matches, so the value the parser returns becomes the result of this method.
                c.S0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                c.RA = 2148441076u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                iSNDstreamparsedata(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            } else {
                c.S0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                c.V0 = 1816657920u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint headerTag = c.V0;
                c.V0 = c.V0 | 17235u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)17235, c.V0, headerTag); }
                if (c.V1 == c.V0) {
                    c.V0 = 1816461312u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.RA = 2148441108u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    iSNDstreamparseheader(c, m);
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                } else {
                    c.V0 = 1816461312u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint endTag = c.V0;
                    c.V0 = c.V0 | 17235u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)17235, c.V0, endTag); }
                    if (c.V1 == c.V0) {
                        c.V0 = 1816330240u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.RA = 2148441136u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        iSNDstreamparseend(c, m);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                    } else {
                        c.V0 = 1816330240u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint countTag = c.V0;
                        c.V0 = c.V0 | 17235u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)17235, c.V0, countTag); }
                        if (c.V1 == c.V0) {
                            c.RA = 2148441164u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            iSNDstreamparsenumchunks(c, m);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                        } else {
                            // No tag matched: A0 is replaced by the word at offset 4 of the
                            // object, STREAM_release is called, and S0 stays 1.
                            c.A0 = mem.ReadU32(c.A0 + 4u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 4u, c.A0); }
                            c.RA = 2148441184u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            STREAM_release(c, m);
                        }
                    }
                }
            }
            // The result is copied from S0 because V0 was overwritten while the tags were built.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            uint frameSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1821)]
        public static void iSNDstreamisheld(CpuContext c, IMemory m) {
            // Hook slot 1821 takes precedence over the held check in iSNDstreamisheld_Orig.
            var __hook = __HookSlots[1821];
            if (__hook != null) { __hook(c, m); return; }
            iSNDstreamisheld_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDstreamisheld_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp); }
            // Opens a 32-byte frame holding S0 at +16, S1 at +20 and RA at +24; S1 keeps the A0
            // object pointer across both calls made below.
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            // Shifting left and then arithmetically right by 24 sign-extends the byte at offset
            // 23, so 0xFF becomes -1 and produces a negative offset rather than 255 entries
            // forward.
            c.V1 = mem.ReadU8(c.S1 + 23u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            uint channelByte = c.V1;
            c.V1 = c.V1 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 24, c.V1, channelByte); }
            uint channelHigh = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 24, c.V1, channelHigh); }
            uint channel = c.V1;
            // The shifts, adds and subtracts compute channel*44: 2c+c=3c, 3c<<2=12c, 12c-c=11c,
            // 11c<<2=44c. Channel 2, for example, gives 88, so S0 = table word + 88.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, channel); }
            uint channelTwice = c.V0;
            uint channelOnce = c.V1;
            c.V0 = channelTwice + channelOnce;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, channelTwice, channelOnce); }
            uint channelTriple = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, channelTriple); }
            uint channelTwelve = c.V0;
            uint channelSingle = c.V1;
            c.V0 = channelTwelve - channelSingle;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, channelTwelve, channelSingle); }
            c.V1 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1, c.V1); }
            uint channelIndex = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, channelIndex); }
            uint tableBase = c.V1;
            uint channelOffset = c.V0;
            c.S0 = tableBase + channelOffset;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 3, 2, c.S0, tableBase, channelOffset); }
            // A zero word at entry+16 means the entry is not held, and 0 is returned; this same
            // word is used later as the divisor.
            c.V0 = mem.ReadU32(c.S0 + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 16u, c.V0); }
            if (c.V0 == 0u) {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            } else {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                // Shifting the halfword at entry+40 left by 16 moves bit 15 into the sign bit.
                // When that bit is set the result is 1 with no further checks.
                c.V0 = mem.ReadU16(c.S0 + 40u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 40u, c.V0); }
                uint holdRaw = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, holdRaw); }
                if ((int)c.V0 < 0) {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                } else {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V0 = mem.ReadU16(c.S0 + 40u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 40u, c.V0); }
                    // A hold value of zero returns 0 without calling STREAM_gettable.
                    if (c.V0 == 0u) {
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    } else {
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                        // The position compared below comes from STREAM_gettable, called with the
                        // stream word at offset 4 of the S1 object.
                        c.A0 = mem.ReadU32(c.S1 + 4u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 4u, c.A0); }
                        c.RA = 2148441332u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        STREAM_gettable(c, m);
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                        // The limit is 3997696|2304 = 4,000,000, compared unsigned. A larger
                        // position is clamped to it, so position*1000 stays at or below
                        // 4,000,000,000 and fits in 32 bits.
                        c.V0 = 3997696u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint limitHigh = c.V0;
                        c.V0 = c.V0 | 2304u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)2304, c.V0, limitHigh); }
                        uint limit = c.V0;
                        uint tablePos = c.V1;
                        c.V0 = (uint)(limit < tablePos ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, limit, tablePos); }
                        if (c.V0 == 0u) {
                            uint position = c.V1;
                            c.V0 = c.V1 << 5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 5, c.V0, position); }
                        } else {
                            // Clamp path: V1 is set to the limit as well, because the scaling
                            // below reads V1 as the unscaled value.
                            uint overPosition = c.V1;
                            c.V0 = c.V1 << 5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 5, c.V0, overPosition); }
                            c.V1 = 3997696u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            uint clampHigh = c.V1;
                            c.V1 = c.V1 | 2304u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)2304, c.V1, clampHigh); }
                            uint clamped = c.V1;
                            c.V0 = c.V1 << 5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 5, c.V0, clamped); }
                        }
                        // Scales by 1000 using shifts: 32x-x=31x, 31x<<2=124x, 124x+x=125x,
                        // 125x<<3=1000x. Position 500 becomes 500,000.
                        uint scaled = c.V0;
                        uint unscaled = c.V1;
                        c.V0 = scaled - unscaled;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, scaled, unscaled); }
                        uint times31 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, times31); }
                        uint times124 = c.V0;
                        uint times1 = c.V1;
                        c.V0 = times124 + times1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, times124, times1); }
                        c.V1 = mem.ReadU32(c.S0 + 16u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 16u, c.V1); }
                        uint times125 = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, times125); }
                        uint dividend = c.V0;
                        uint divisor = c.V1;
                        // Unsigned divide by the word at entry+16, which is re-read after the
                        // call. A zero divisor leaves LO and HI unchanged and calls Bios.Break.
                        // With 500,000/1000 the quotient is 500.
                        if (divisor != 0u) {
                            c.LO = dividend / divisor;
                            c.HI = dividend % divisor;
                        }
                        if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 3, c.HI, c.LO, dividend, divisor, false); }
                        if (c.V1 == 0u) { Bios.Break(c, m); }
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                        // The hold halfword is read again and sign-extended. Its bit 15 was clear
                        // at the earlier check, so there it held a value from 1 to 32767.
                        c.V1 = mem.ReadU16(c.S0 + 40u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 40u, c.V1); }
                        uint heldRaw = c.V1;
                        c.V1 = c.V1 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, heldRaw); }
                        uint heldHigh = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, heldHigh); }
                        uint played = c.V0;
                        uint held = c.V1;
                        // Unsigned compare: the entry counts as released once the quotient reaches
                        // the hold value (500 against 800 does not release it yet).
                        c.V0 = (uint)(played < held ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, played, held); }
                        bool release = c.V0 == 0u;
                        if (!release) {
                            // Before the hold is reached, func_800FE5B0 is called with the stream
                            // word. A result of 2 also releases the entry; any other result
                            // returns 1.
                            c.A0 = mem.ReadU32(c.S1 + 4u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 4u, c.A0); }
                            c.RA = 2148441460u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_800FE5B0(c, m);
                            c.V1 = 2u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                            release = c.V0 == c.V1;
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        if (release) {
                            // Release path: interrupts are polled, the hold halfword at entry+40
                            // is cleared, and 0 is returned. A later call then returns 0 at the
                            // zero-halfword check.
                            Interrupts.Poll(c, m);
                            mem.WriteU16(c.S0 + 40u, (ushort)0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 40u, 0u); }
                            c.V0 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                        }
                    }
                }
            }
            // Restores RA, S1 and S0 from the frame in the order they were saved, then releases
            // the 32 bytes.
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            uint frameSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1822)]
        public static void iSNDstreamhotroddatachunks(CpuContext c, IMemory m) {
            // Dispatches through hook slot 1822 and falls back to iSNDstreamhotroddatachunks_Orig
            // when the slot is empty.
            var __hook = __HookSlots[1822];
            if (__hook != null) { __hook(c, m); return; }
            iSNDstreamhotroddatachunks_Orig(c, m);
        }
    }
}
