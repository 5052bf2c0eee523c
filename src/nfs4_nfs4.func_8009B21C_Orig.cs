/*
 * Runs a polling loop over a ring of 64 records of 32 bytes each, starting at 0x801131E8 and
 * indexed by the word at GP+0xb70, but only when AudioMus_Buffered__Fv returns a value not below
 * AudioMus_Threshold__Fv. On each pass, the signed byte at +0x1e and the byte at +0x1d of the
 * current record decide what happens: the record is retired, handed to AudioCmn_GetAsyncSfx__Fiib,
 * read with FILE_read into the buffer at GP+0xb80, or passed over through CopSpeak_Skip__Fv. The
 * index wraps from 63 to 0. The loop ends when the index equals the word at GP+0xb60, when it runs
 * 8 or more ahead of the word at GP+0xb74 modulo 64, or when a load leaves a negative word at
 * record+4. func_8009B438 calls either a hook registered in slot 907 or func_8009B438_Orig.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Follows the MIPS convention: arguments go in A0–A3 plus stack slots, results come back
        /// in V0, and RA, S1 and S0 are spilled to a 40-byte frame and restored before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009B21C_Orig(CpuContext c, IMemory m)
        {
            // These are the outcomes of one pass over the current record, set by the branches
            // below and acted on in order. Skip calls CopSpeak_Skip__Fv and restarts the pass
            // without storing the index. Load reads the record's data. Advance steps from the
            // index reloaded into A0. Store writes V1 exactly as the retire branch computed it.
            const int StepSkip = 0;
            const int StepLoad = 1;
            const int StepAdvance = 2;
            const int StepStore = 3;

            // The memory object must be a PSMemory, or this cast throws InvalidCastException.
            var b = (PSMemory)m;
            uint s = c.SP;
            // Frame layout: RA is at +32, S1 at +28 and S0 at +24, while +0x10 and +0x14 carry the
            // fifth and sixth arguments for FILE_read.
            c.SP = c.SP - 40u;
            // Each Pgxp call mirrors the operation just before it into the precision tracker, and
            // only when CpuTracking is on. It uses MIPS register numbers: 29 is SP, 31 is RA, 16
            // is S0, 17 is S1 and 2 is V0.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, s);
            b.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            b.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // Before each call, RA is loaded with the address that follows the original call
            // instruction.
            c.RA = 0x8009B230u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioMus_Buffered__Fv(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8009B238u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioMus_Threshold__Fv(c, m);
            uint buffered = c.S0;
            uint threshold = c.V0;
            // The comparison is signed. A result of 1 skips the loop entirely. For example,
            // buffered 3 with threshold 5 returns at once, while 5 with 5 enters the loop.
            c.S0 = ((int)buffered < (int)threshold) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(16, 16, 2, c.S0, buffered, threshold);
            // S1 holds 0xffffffff for the whole loop, and it is the value written to record+4
            // whenever a record is retired or accepted.
            c.S1 = 0xffffffffu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            if (c.S0 == 0u)
            {
                while (true)
                {
                    // Interrupts are polled at the top of each pass, before the index words are
                    // reread.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A1 = b.ReadU32(c.GP + 0xb70u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 0xb70u, c.A1);
                    c.V0 = b.ReadU32(c.GP + 0xb60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0xb60u, c.V0);
                    // Equal words at GP+0xb70 and GP+0xb60 end the loop.
                    if (c.A1 == c.V0) break;
                    c.V0 = b.ReadU32(c.GP + 0xb74u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0xb74u, c.V0);
                    uint tail = c.V0;
                    // (A1 - (tail - 64)) & 63 equals (A1 - tail) & 63. For example, A1 = 10 and
                    // tail = 5 give 69 & 63 = 5, which is under 8, so the pass continues. A1 = 20
                    // and tail = 5 give 15, and the loop ends.
                    c.V0 = c.V0 - 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-64), c.V0, tail);
                    uint head = c.A1;
                    uint tailBack = c.V0;
                    c.V0 = head - tailBack;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, head, tailBack);
                    uint distance = c.V0;
                    c.V0 = c.V0 & 63u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, distance);
                    uint wrapped = c.V0;
                    c.V0 = ((int)c.V0 < 8) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)8, c.V0, wrapped);
                    if (c.V0 == 0u)
                    {
                        uint shiftSource = c.A1;
                        c.V1 = c.A1 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 5, c.V1, shiftSource);
                        break;
                    }
                    uint indexSource = c.A1;
                    c.V1 = c.A1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 5, c.V1, indexSource);
                    // The record address is 0x801131E8 + index * 32, built from lui 0x8011 plus
                    // 0x31e8; index 2 gives 0x80113228.
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint baseHigh = c.V0;
                    c.V0 = c.V0 + 0x31e8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x31e8, c.V0, baseHigh);
                    uint entryIndex = c.V1;
                    uint tableBase = c.V0;
                    c.S0 = entryIndex + tableBase;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, entryIndex, tableBase);
                    // The byte at +0x1e is sign-extended, so stored values 0x80–0xFF are negative;
                    // they bypass every branch below and end at Skip.
                    c.A0 = (uint)((sbyte)b.ReadU8(c.S0 + 0x1eu));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    int step = StepSkip;
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if ((int)c.A0 >= 0)
                    {
                        // Any nonnegative value other than 3 goes through the checks below, while
                        // exactly 3 takes the else branch, which retires the record.
                        if (c.A0 != c.V0)
                        {
                            uint indexForCheck = c.A1;
                            c.V0 = ((int)c.A1 < 63) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)63, c.V0, indexForCheck);
                            // A zero byte at +0x1d allows the AudioCmn_GetAsyncSfx__Fiib attempts;
                            // a nonzero byte goes straight to the buffer check at GP+0xb80.
                            c.V0 = b.ReadU8(c.S0 + 0x1du);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == 0u)
                            {
                                c.A1 = b.ReadU32(c.S0 + 0x18u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x18u, c.A1);
                                // A nonnegative word at +0x18 becomes the second argument of the
                                // first attempt, with A0 set to the signed byte at +0x1e and A2
                                // set to 1.
                                if ((int)c.A1 >= 0)
                                {
                                    c.A2 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    c.RA = 0x8009B2D8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    AudioCmn_GetAsyncSfx__Fiib(c, m);
                                    c.V1 = 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                    // A nonnegative result accepts the record: record+4 is set to
                                    // 0xffffffff, the index is reloaded into A0 for Advance, and
                                    // V1 is preset to 0 for the wrap.
                                    if ((int)c.V0 >= 0)
                                    {
                                        c.A0 = b.ReadU32(c.GP + 0xb70u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0xb70u, c.A0);
                                        b.WriteU32(c.S0 + 4u, c.S1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 4u, c.S1);
                                        step = StepAdvance;
                                    }
                                    else
                                    {
                                        // When the first attempt fails, the byte at +0x1d is
                                        // reread after the call, and that fresh value decides
                                        // whether the second attempt runs.
                                        c.V0 = b.ReadU8(c.S0 + 0x1du);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    }
                                }
                                // This is reached when the word at +0x18 was negative or the first
                                // call failed. If V0 is zero, a second attempt passes the word at
                                // +8 plus 0x4000 as the second argument, so 0x1200 becomes 0x5200.
                                if (step == StepSkip)
                                {
                                    if (c.V0 != 0u)
                                    {
                                        c.A2 = 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    }
                                    else
                                    {
                                        c.A2 = 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                        c.A1 = b.ReadU32(c.S0 + 0x8u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x8u, c.A1);
                                        c.A0 = (uint)((sbyte)b.ReadU8(c.S0 + 0x1eu));
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                        uint sfxOffset = c.A1;
                                        c.A1 = c.A1 + 0x4000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x4000, c.A1, sfxOffset);
                                        c.RA = 0x8009B30Cu;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        AudioCmn_GetAsyncSfx__Fiib(c, m);
                                        c.V1 = 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                        if ((int)c.V0 >= 0)
                                        {
                                            c.A0 = b.ReadU32(c.GP + 0xb70u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0xb70u, c.A0);
                                            b.WriteU32(c.S0 + 4u, c.S1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 4u, c.S1);
                                            step = StepAdvance;
                                        }
                                    }
                                }
                            }
                            // When no attempt accepted the record, a load is considered only if
                            // the word at GP+0xb80 is nonzero and
                            // CopSpeak_BankVolume__FP17CopSpeak_tRequest returns nonzero when
                            // given the record address.
                            if (step == StepSkip)
                            {
                                c.V0 = b.ReadU32(c.GP + 0xb80u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0xb80u, c.V0);
                                if (c.V0 != 0u)
                                {
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    c.RA = 0x8009B338u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CopSpeak_BankVolume__FP17CopSpeak_tRequest(c, m);
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = b.ReadU32(c.S0 + 0xcu);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0xcu, c.V0);
                                        uint size = c.V0;
                                        c.V0 = ((int)c.V0 < 0x7ffd) ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)0x7ffd, c.V0, size);
                                        // The size word at +0xc must be nonzero and, as a signed
                                        // value, below 0x7ffd. So 0x7ffc passes, while 0 and
                                        // 0x7ffd do not, and a negative word passes the
                                        // comparison.
                                        if (size != 0u && c.V0 != 0u)
                                        {
                                            c.V0 = 0x80140000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            // Load is chosen when the word at 0x8013E6D8 is
                                            // signed-below 2; otherwise it is chosen only when the
                                            // word at 0x801182E8 is not 3. Any other combination
                                            // stays at Skip.
                                            c.V0 = b.ReadU32(c.V0 - 0x1928u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1928u, c.V0);
                                            uint mode = c.V0;
                                            c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, mode);
                                            if (c.V0 != 0u)
                                            {
                                                c.V0 = 0x80120000u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                step = StepLoad;
                                            }
                                            else
                                            {
                                                c.V0 = 0x80120000u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                                c.V1 = b.ReadU32(c.V0 - 0x7d18u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x7d18u, c.V1);
                                                c.V0 = 3u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                                if (c.V1 != c.V0) step = StepLoad;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Retiring sets record+4 to 0xffffffff and sets V1 to index+1, or to 0
                            // when the index is 63 or more. V1 is stored to GP+0xb70 at the end of
                            // the pass.
                            uint indexForWrap = c.A1;
                            c.V0 = ((int)c.A1 < 63) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)63, c.V0, indexForWrap);
                            b.WriteU32(c.S0 + 4u, c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 4u, c.S1);
                            c.V1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                            if (c.V0 != 0u)
                            {
                                uint indexForIncrement = c.A1;
                                c.V1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, (short)1, c.V1, indexForIncrement);
                            }
                            step = StepStore;
                        }
                    }
                    if (step == StepSkip)
                    {
                        c.RA = 0x8009B388u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Skip does not write GP+0xb70 before restarting the pass.
                        CopSpeak_Skip__Fv(c, m);
                        continue;
                    }
                    if (step == StepLoad)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x8009B398u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // func_8009A168 is called with the record address. The word at record+4 is
                        // then read as a byte offset into the buffer at GP+0xb80, and a negative
                        // offset ends the loop without storing an index.
                        func_8009A168(c, m);
                        c.V0 = b.ReadU32(c.S0 + 0x4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x4u, c.V0);
                        c.V1 = 0x4c490000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        if ((int)c.V0 < 0) break;
                        c.T0 = b.ReadU32(c.GP + 0xb80u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.GP + 0xb80u, c.T0);
                        uint tagHigh = c.V1;
                        // The constant 0x4C494146 is written at buffer base plus offset before the
                        // read.
                        c.V1 = c.V1 | 0x4146u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x4146, c.V1, tagHigh);
                        uint bufferBase = c.T0;
                        uint entryOffset = c.V0;
                        c.V0 = bufferBase + entryOffset;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, bufferBase, entryOffset);
                        b.WriteU32(c.V0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                        c.A2 = b.ReadU32(c.S0 + 0x4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 0x4u, c.A2);
                        c.V0 = 0x64u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The stack arguments are 100 at SP+0x10 and 0 at SP+0x14. The register
                        // arguments are A0 = word at +0x10, A1 = word at +8, A2 = buffer base +
                        // offset and A3 = the size word at +0xc.
                        b.WriteU32(c.SP + 0x10u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
                        b.WriteU32(c.SP + 0x14u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0u);
                        c.A0 = b.ReadU32(c.S0 + 0x10u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x10u, c.A0);
                        c.A1 = b.ReadU32(c.S0 + 0x8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x8u, c.A1);
                        c.A3 = b.ReadU32(c.S0 + 0xcu);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 0xcu, c.A3);
                        uint readBase = c.T0;
                        uint readOffset = c.A2;
                        c.A2 = readBase + readOffset;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 8, 6, c.A2, readBase, readOffset);
                        c.RA = 0x8009B3DCu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        FILE_read(c, m);
                        // The FILE_read result is kept at record+0x14 and reloaded into A0 as the
                        // argument to FILE_operror.
                        b.WriteU32(c.S0 + 0x14u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x14u, c.V0);
                        c.V0 = b.ReadU8(c.GP + 0xb38u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A0 = b.ReadU32(c.S0 + 0x14u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x14u, c.A0);
                        uint counter = c.V0;
                        // The counter at GP+0xb38 is written back as a single byte, so 255 wraps
                        // to 0.
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, counter);
                        b.WriteU8(c.GP + 0xb38u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 0xb38u, c.V0);
                        c.RA = 0x8009B3F8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        FILE_operror(c, m);
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        // A positive FILE_operror result restarts the pass without writing the
                        // index, so the same record is processed again; zero or a negative result
                        // moves on to Advance.
                        if ((int)c.V0 > 0) continue;
                        c.A0 = b.ReadU32(c.GP + 0xb70u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0xb70u, c.A0);
                        step = StepAdvance;
                    }
                    if (step == StepAdvance)
                    {
                        uint nextIndex = c.A0;
                        // V1 is already 0, so index 63 or above stores 0 and any smaller index
                        // stores index+1; for example, 62 gives 63 and 63 gives 0.
                        c.V0 = ((int)c.A0 < 0x3f) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)63, c.V0, nextIndex);
                        if (c.V0 != 0u)
                        {
                            uint incrementSource = c.A0;
                            c.V1 = c.A0 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, (short)1, c.V1, incrementSource);
                        }
                    }
                    // Advance and Store both end here, writing the next index before the next
                    // pass.
                    b.WriteU32(c.GP + 0xb70u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 0xb70u, c.V1);
                }
            }
            // Reached from the early return or from any break: RA, S1 and S0 are restored from the
            // frame and the 40 bytes are released.
            c.RA = b.ReadU32(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20u, c.RA);
            c.S1 = b.ReadU32(c.SP + 0x1cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1cu, c.S1);
            c.S0 = b.ReadU32(c.SP + 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18u, c.S0);
            uint frameTop = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, frameTop);
        }
        /// <summary>
        /// A non-null delegate in __HookSlots[907] replaces func_8009B438_Orig completely, and the
        /// original is not called. Otherwise the original runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(907)]
        public static void func_8009B438(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[907];
            if (slot != null) { slot(c, m); return; }
            func_8009B438_Orig(c, m);
        }
    }
}
