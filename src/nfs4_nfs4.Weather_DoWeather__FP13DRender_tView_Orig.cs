/*
 * Runs one weather step for a render view, given its pointer in A0, by replaying the steps of a
 * MIPS routine on the CpuContext registers and PSMemory. It reads an index from the view and uses
 * it to pick entries in several parallel word tables. It advances timed intensity and density
 * changes, wipes a per-particle byte buffer when a flag or the camera mode changes, and runs
 * particle processing at most once per two ticks of a counter. It then draws optional splats and
 * builds each particle as rain or snow. At the end it links a 12-byte block into a 24-bit linked
 * chain and hands it to SetDrawMode_nfs4. Each emulated instruction is followed by a matching
 * PgxpCpu call, made only while Pgxp.CpuTracking is on, so the tracker sees the same register and
 * memory traffic.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the view pointer in A0 and writes its results only to memory. RA, S0–S7 and SP are
        /// saved on entry and put back on exit, so callers can rely on them across the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Weather_DoWeather__FP13DRender_tView_Orig(CpuContext c, IMemory m)
        {
            // Memory is used as PSMemory for every load and store below.
            var b = (PSMemory)m;
            // Opens a 64-byte stack frame. RA and S0–S7 are saved at SP+24..SP+56, and the same
            // offsets are read back in the epilogue, so any new save slot has to fit in this
            // frame.
            c.SP = c.SP - 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, c.SP + 64u);
            b.WriteU32(c.SP + 44u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
            // S5 keeps the view pointer across the calls below, because A0 gets overwritten. S5 is
            // later reused as the constant 1 in the particle loop, once the pointer is no longer
            // needed.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            // Builds three table bases from one high half minus small offsets. All three are
            // indexed below by the same view index.
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint a1Before = c.A1;
            c.A1 = c.A1 - 4432u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -4432, c.A1, a1Before);
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint v1Before = c.V1;
            c.V1 = c.V1 - 4424u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -4424, c.V1, v1Before);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint v0Before = c.V0;
            c.V0 = c.V0 - 4416u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4416, c.V0, v0Before);
            b.WriteU32(c.SP + 56u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56u, c.RA);
            b.WriteU32(c.SP + 52u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52u, c.S7);
            b.WriteU32(c.SP + 48u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48u, c.S6);
            b.WriteU32(c.SP + 40u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
            b.WriteU32(c.SP + 36u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            b.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            b.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // The word at view+4 is the index used for every per-view table in this routine.
            // Shifting it left by 2 turns it into a word offset, so index 3 becomes offset 12.
            c.S2 = b.ReadU32(c.S5 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S5 + 4u, c.S2);
            c.A2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint s2Before = c.S2;
            c.A0 = c.S2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 18, 2, c.A0, s2Before);
            uint offsetA1 = c.A0;
            uint baseA1 = c.A1;
            c.A1 = (uint)(offsetA1 + baseA1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 4, 5, c.A1, offsetA1, baseA1);
            uint offsetV1 = c.A0;
            uint baseV1 = c.V1;
            c.V1 = (uint)(offsetV1 + baseV1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, offsetV1, baseV1);
            uint offsetV0 = c.A0;
            uint baseV0 = c.V0;
            c.A0 = (uint)(offsetV0 + baseV0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, offsetV0, baseV0);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S6, S7 and S4 hold the selected entries of the three tables. All three are
            // callee-saved, so they survive every call that follows.
            c.S6 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.A1, c.S6);
            c.S7 = b.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.V1, c.S7);
            // A global word compared with 1 (held in A2). When it equals 1, the timed intensity
            // and density updates are skipped entirely.
            c.V0 = b.ReadU32(c.V0 + 17584u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17584u, c.V0);
            c.S4 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.A0, c.S4);
            if (c.V0 == c.A2)
            {
                // Every way out of this branch leaves V0 holding this high half, which the count
                // read after the branch uses as its base.
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Reads the current counter and the last-update stamp kept at GP+6424. Their
                // difference decides whether a timed update is due.
                c.V1 = b.ReadU32(c.V0 - 3224u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 3224u, c.V1);
                c.V0 = b.ReadU32(c.GP + 6424u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6424u, c.V0);
                uint timeNow = c.V1;
                uint timeLast = c.V0;
                c.V0 = (uint)(timeNow - timeLast);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, timeNow, timeLast);
                uint timeDelta = c.V0;
                // Signed test: an update happens only once the counter has moved 33 or more since
                // the stamp. For example, now 100 and last 60 gives 40, so it updates; a negative
                // difference counts as too soon.
                c.V0 = (uint)(((int)c.V0 < 33) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)33, c.V0, timeDelta);
                if (c.V0 != 0)
                {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The GP+5804 flag is read before the stamp is overwritten with the current
                    // counter. The next update then waits at least another 33 counts from this
                    // point.
                    c.V0 = b.ReadU32(c.GP + 5804u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5804u, c.V0);
                    b.WriteU32(c.GP + 6424u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 6424u, c.V1);
                    // Intensity changes only while the GP+5804 word is zero, but density is
                    // changed on every update that passes the 33-count test.
                    if (c.V0 == 0)
                    {
                        c.RA = 2148419284u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Weather_ChangeIntensityBasedOnTime__Fv(c, m);
                    }
                    c.RA = 2148419292u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Weather_ChangeDensityBasedOnTime__Fv(c, m);
                    // The calls may leave anything in V0, so the high half is loaded again for the
                    // count read below.
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            // This tests only the first word of the count array at base+18168, whose entries are
            // read by view index later on. When that word is zero, the routine goes straight to
            // the epilogue: no clearing, particles, splats or draw-mode call.
            c.V1 = b.ReadU32(c.V0 + 18168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 18168u, c.V1);
            if (c.V1 == 0)
            {
                uint listBase = c.V0;
                c.S3 = c.V0 + 18168u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 18168, c.S3, listBase);
            }
            else
            {
                uint listBase2 = c.V0;
                c.S3 = c.V0 + 18168u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 18168, c.S3, listBase2);
                uint s2Shift = c.S2;
                // S1 = index*4 serves as the word offset into the tables used in this block.
                c.S1 = c.S2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 18, 2, c.S1, s2Shift);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint v0Hi1 = c.V0;
                c.V0 = c.V0 - 6904u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6904, c.V0, v0Hi1);
                uint offset4 = c.S1;
                uint table4 = c.V0;
                c.V0 = (uint)(offset4 + table4);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, offset4, table4);
                // A1 takes this view's entry from one table, and V0 takes the value saved for this
                // view last time in another.
                c.A1 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint v0Hi2 = c.V0;
                c.V0 = c.V0 - 4460u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4460, c.V0, v0Hi2);
                uint offset5 = c.S1;
                uint table5 = c.V0;
                c.V1 = (uint)(offset5 + table5);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 2, c.V1, offset5, table5);
                c.V0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                // Decides whether a buffer wipe is needed. S0 ends up as 1 only when the value
                // changed and the new value is exactly 1. For example, 0 to 1 gives 1; 1 to 0
                // gives 0, because 0 XOR 1 is 1, which is not below 1; an unchanged value gives 0.
                if (c.A1 == c.V0)
                {
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                }
                else
                {
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    uint a1Value = c.A1;
                    c.V0 = (uint)(c.A1 ^ 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 5, 1, c.V0, a1Value);
                    uint a1Xor = c.V0;
                    c.S0 = (uint)((c.V0 < 1u) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(16, 2, 1, c.S0, a1Xor);
                }
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                // Saves the new value in the per-view slot, so the next call compares against it.
                b.WriteU32(c.V1, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1, c.A1);
                c.RA = 2148419380u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Camera_GetMode is passed the view index in A0 and returns the mode in V0, which
                // is compared with the mode saved for this view.
                Camera_GetMode__Fi(c, m);
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint v1Hi1 = c.V1;
                c.V1 = c.V1 - 4452u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -4452, c.V1, v1Hi1);
                uint offset6 = c.S1;
                uint table6 = c.V1;
                c.A0 = (uint)(offset6 + table6);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 3, c.A0, offset6, table6);
                c.V1 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                // A camera mode change also forces the wipe, even when the flag test left S0 at 0.
                if (c.A1 != c.V1)
                {
                    c.S0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                }
                if (c.S0 == 0)
                {
                    // Both branches save the current mode, so a change triggers the wipe only
                    // once.
                    b.WriteU32(c.A0, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
                }
                else
                {
                    b.WriteU32(c.A0, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
                    uint offset7 = c.S1;
                    uint table7 = c.S3;
                    // A0 points at this view's particle count. The loop rereads the count through
                    // it on each pass.
                    c.A0 = (uint)(offset7 + table7);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 19, c.A0, offset7, table7);
                    c.V0 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    // The byte buffer is wiped only for a positive count. A zero or negative count
                    // leaves it untouched.
                    if ((int)(c.V0) <= 0)
                    {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    }
                    else
                    {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        uint bufferBase = c.S4;
                        uint bufferIndex = c.V1;
                        c.V0 = (uint)(bufferBase + bufferIndex);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 3, c.V0, bufferBase, bufferIndex);
                        // Zeroes one byte per particle in the S4 buffer, from offset 0 up to
                        // count-1; a count of 3 clears bytes 0, 1 and 2. The runtime's interrupts
                        // are polled once on each pass.
                        do
                        {
                            Interrupts.Poll(c, m);
                            b.WriteU8(c.V0, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
                            c.V0 = b.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                            uint counter = c.V1;
                            c.V1 = (uint)(c.V1 + 1u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, counter);
                            uint counterNext = c.V1;
                            uint countLimit = c.V0;
                            c.V0 = (uint)(((int)counterNext < (int)countLimit) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, counterNext, countLimit);
                            if (c.V0 == 0) break;
                            uint bufferBase2 = c.S4;
                            uint bufferIndex2 = c.V1;
                            c.V0 = (uint)(bufferBase2 + bufferIndex2);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 3, c.V0, bufferBase2, bufferIndex2);
                        } while (true);
                        uint bufferBase3 = c.S4;
                        uint bufferIndex3 = c.V1;
                        c.V0 = (uint)(bufferBase3 + bufferIndex3);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 3, c.V0, bufferBase3, bufferIndex3);
                    }
                }
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint s2Shift2 = c.S2;
                // S0 = index*4 is reused as the word offset for the stamp, count and splat tables
                // below.
                c.S0 = c.S2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 2, c.S0, s2Shift2);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint v0Hi3 = c.V0;
                c.V0 = c.V0 - 3748u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -3748, c.V0, v0Hi3);
                uint offset8 = c.S0;
                uint table8 = c.V0;
                c.A1 = (uint)(offset8 + table8);
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 2, c.A1, offset8, table8);
                // Compares the shared counter with this view's last-processing stamp, held in A1's
                // slot.
                c.V1 = b.ReadU32(c.V1 - 3224u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 3224u, c.V1);
                c.V0 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                uint frameNow = c.V1;
                uint frameLast = c.V0;
                c.V0 = (uint)(frameNow - frameLast);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, frameNow, frameLast);
                uint frameDelta = c.V0;
                // Particles are processed only when at least 2 counts have passed. For example,
                // now 10 and last 9 gives 1, so processing is skipped; last 8 gives 2, so it runs
                // and the stamp becomes 10.
                c.V0 = (uint)(((int)c.V0 < 2) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, frameDelta);
                if (c.V0 != 0)
                {
                    // A0 is set to the view pointer on this path as well, but no call follows
                    // before it is overwritten.
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                }
                else
                {
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                    c.A2 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint v0Hi4 = c.V0;
                    c.V0 = c.V0 + 18168u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 18168, c.V0, v0Hi4);
                    uint offset9 = c.S0;
                    uint table9 = c.V0;
                    c.V0 = (uint)(offset9 + table9);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, offset9, table9);
                    // The new stamp must be stored before A1 is reused for the count. Reversing
                    // these two steps would write the count into the stamp slot.
                    b.WriteU32(c.A1, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                    c.A1 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                    c.A3 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
                    c.RA = 2148419548u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Called with the view in A0, this view's particle count in A1, the S6 entry
                    // in A2 and the S4 byte buffer in A3.
                    Weather_ProcessParticles__FP13DRender_tViewiP7SVECTORPc(c, m);
                }
                c.RA = 2148419556u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Runs whether or not particle processing happened this time.
                Weather_SetIdentMatrix__Fv(c, m);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint v0Hi5 = c.V0;
                c.V0 = c.V0 + 1392u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1392, c.V0, v0Hi5);
                uint s2Shift3 = c.S2;
                // Scales the index by 272 (index*16 + index, then *16) to reach a per-view record.
                // For index 1 that gives offset 272, and the flag word sits 116 bytes into the
                // record.
                c.V1 = c.S2 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 4, c.V1, s2Shift3);
                uint scaled1 = c.V1;
                uint index1 = c.S2;
                c.V1 = (uint)(scaled1 + index1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, scaled1, index1);
                uint scaled2 = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, scaled2);
                uint scaled3 = c.V1;
                uint table10 = c.V0;
                c.V1 = (uint)(scaled3 + table10);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, scaled3, table10);
                c.V0 = b.ReadU32(c.V1 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 116u, c.V0);
                uint flags = c.V0;
                // Only bit 27 of that word is tested. When it is clear, splats are skipped.
                c.V0 = c.V0 >> 27;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 27, c.V0, flags);
                uint flagsShifted = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, flagsShifted);
                if (c.V0 == 0)
                {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint v0Hi6 = c.V0;
                    c.V0 = c.V0 + 18168u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 18168, c.V0, v0Hi6);
                    uint offset11 = c.S0;
                    uint table11 = c.V0;
                    c.V0 = (uint)(offset11 + table11);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, offset11, table11);
                    c.V1 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint v1Hi2 = c.V1;
                    c.V1 = c.V1 - 4440u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -4440, c.V1, v1Hi2);
                    uint offset12 = c.S0;
                    uint table12 = c.V1;
                    c.V1 = (uint)(offset12 + table12);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, offset12, table12);
                    // Loads this view's particle count and its splat-table entry, which are passed
                    // as the two arguments.
                    c.A0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                    c.A1 = b.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1, c.A1);
                    uint splatCount = c.A0;
                    // Arithmetic shift, so the splat count is the particle count divided by 8 and
                    // rounded toward negative infinity. For example, 100 gives 12.
                    c.A0 = (uint)((int)c.A0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 3, c.A0, splatCount);
                    c.RA = 2148419640u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Weather_DoSplats__FiP18Weather_tSplatInfo(c, m);
                }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint v0Hi7 = c.V0;
                c.V0 = c.V0 + 18168u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 18168, c.V0, v0Hi7);
                uint offset13 = c.S0;
                uint table13 = c.V0;
                c.V1 = (uint)(offset13 + table13);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 2, c.V1, offset13, table13);
                // The count is read again after the calls above, and this value decides whether
                // the build loop runs at all.
                c.V0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                if ((int)(c.V0) <= 0)
                {
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                }
                else
                {
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    // S5 becomes the constant 1 compared against the rain/snow flag. S3 keeps the
                    // count's address, and S0/S2 walk the S6 and S7 arrays.
                    c.S5 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                    c.S3 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
                    c.S0 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 22, c.S0);
                    c.S2 = c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 23, c.S2);
                    do
                    {
                        Interrupts.Poll(c, m);
                        // The GP+5776 word is reread for every particle, so it is tested per
                        // particle. Exactly 1 builds rain; any other value builds snow.
                        c.V0 = b.ReadU32(c.GP + 5776u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5776u, c.V0);
                        if (c.V0 != c.S5)
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 2148419728u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Snow takes only the current 8-byte entry from the S6 array.
                            Weather_CreateSnow__FP7SVECTOR(c, m);
                            uint snowPointer = c.S0;
                            // The S6 array advances 8 bytes per particle in both branches.
                            c.S0 = c.S0 + 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8, c.S0, snowPointer);
                        }
                        else
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                            uint bufferBase4 = c.S4;
                            uint particleIndex = c.S1;
                            // Rain also gets the current 4-byte S7 entry and this particle's byte
                            // in the S4 buffer, which is the same buffer wiped earlier.
                            c.A2 = (uint)(bufferBase4 + particleIndex);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 20, 17, c.A2, bufferBase4, particleIndex);
                            c.RA = 2148419712u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Weather_CreateRain__FP7SVECTORP7DVECTORPc(c, m);
                            uint rainPointer = c.S0;
                            c.S0 = c.S0 + 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8, c.S0, rainPointer);
                        }
                        // The count is reread each pass and compared signed, so the loop runs
                        // count times as long as the count does not change during the loop.
                        c.V0 = b.ReadU32(c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                        uint particleBefore = c.S1;
                        c.S1 = c.S1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, particleBefore);
                        uint particleNext = c.S1;
                        uint particleCount = c.V0;
                        c.V0 = (uint)(((int)particleNext < (int)particleCount) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, particleNext, particleCount);
                        if (c.V0 == 0) break;
                        uint vectorBefore = c.S2;
                        // The S7 pointer advances 4 bytes per particle whichever kind was built.
                        c.S2 = c.S2 + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 4, c.S2, vectorBefore);
                    }
                    while (true);
                    uint vectorLast = c.S2;
                    c.S2 = c.S2 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 4, c.S2, vectorLast);
                }
                // Sets up the addresses of two pointer words and the masks 0x00FFFFFF and
                // 0xFF000000. These split a word into a top byte and a 24-bit link.
                c.T3 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                uint t3Hi = c.T3;
                c.T3 = c.T3 | 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, 4, c.T3, t3Hi);
                c.T1 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                uint t1Hi = c.T1;
                c.T1 = c.T1 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 65535, c.T1, t1Hi);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                c.A3 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.T2 = 4278190080u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                // A0 is the current write position, read from the pointer word. T0 is the entry it
                // will be chained behind.
                c.A0 = b.ReadU32(c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3, c.A0);
                c.T0 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                c.T0 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
                c.V1 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                c.V0 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                uint word1 = c.V1;
                uint mask1 = c.T2;
                // The new block keeps its own top byte and takes the 24-bit link that T0's target
                // held.
                c.V1 = word1 & mask1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, word1, mask1);
                uint word2 = c.V0;
                uint mask2 = c.T1;
                c.V0 = word2 & mask2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, word2, mask2);
                uint part1 = c.V1;
                uint part2 = c.V0;
                c.V1 = part1 | part2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, part1, part2);
                b.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                c.V0 = b.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                uint a0Before = c.A0;
                // Moves the write position 12 bytes on, reserving the block at A0 so later writers
                // do not reuse it.
                c.V1 = c.A0 + 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 12, c.V1, a0Before);
                b.WriteU32(c.T3, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
                uint address1 = c.A0;
                uint mask3 = c.T1;
                // T0's target keeps its top byte and now links to the low 24 bits of the block's
                // address, which completes the splice.
                c.V1 = address1 & mask3;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 9, c.V1, address1, mask3);
                uint word3 = c.V0;
                uint mask4 = c.T2;
                c.V0 = word3 & mask4;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, word3, mask4);
                uint part3 = c.V0;
                uint part4 = c.V1;
                c.V0 = part3 | part4;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, part3, part4);
                b.WriteU32(c.T0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
                // The fifth argument, zero, goes in the stack's argument slot at SP+16.
                b.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                c.RA = 2148419856u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Fills the reserved block, passing A0 = block, A1 = 0, A2 = 0, A3 = 32 and the
                // stacked 0.
                SetDrawMode_nfs4(c, m);
            }
            // Restores RA and S0–S7 from the same slots used on entry, then releases the 64-byte
            // frame.
            c.RA = b.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56u, c.RA);
            c.S7 = b.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52u, c.S7);
            c.S6 = b.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48u, c.S6);
            c.S5 = b.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
            c.S4 = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
            c.S3 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
            c.S2 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            uint spBefore = c.SP;
            c.SP = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, spBefore);
        }
    }
}
