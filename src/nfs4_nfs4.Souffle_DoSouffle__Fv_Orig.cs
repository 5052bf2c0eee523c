/*
 * Updates an array of 68-byte records in guest memory, but only when a counter word at
 * 0x80120000-3224 has moved past the value last stored at GP+3832. On such a call it saves the new
 * counter value and, if any records exist, advances a phase word and builds a shared three-word
 * vector on the stack. It then walks the GP+3828 records starting at the address held in GP+3824:
 * it adds velocity to position, damps velocity toward zero, runs an extra step for records whose
 * first byte is 13, calls MoveAngleWind and counts down a per-record byte. A second pass removes
 * every record whose first byte is zero by copying the last record over it. Every register or
 * memory step is followed by a PgxpCpu call when Pgxp.CpuTracking is on, so the tracker sees the
 * same values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {

        /// <summary>
        /// All inputs come through c's registers and guest memory; only GP, SP, RA and S0–S3 are
        /// read on entry, and S0–S3, RA and SP hold their entry values again on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Souffle_DoSouffle__Fv_Orig(CpuContext c, IMemory m)
        {
            // The cast throws if m is not a PSMemory. The uncast m is still what gets passed to
            // every callee.
            PSMemory b = (PSMemory)m;

            // 2148663296 is 0x80120000, so the load below reads the word at 0x80120000-3224.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V1 gets the current counter and V0 the value recorded at GP+3832 on the last call
            // that ran the update.
            c.V1 = b.ReadU32((uint)(c.V0 - 3224)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 3224, c.V1);
            c.V0 = b.ReadU32((uint)(c.GP + 3832)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3832, c.V0);
            // The 88-byte frame holds the shared vector at SP+16..24, one scratch copy of a
            // record's +24..32 words at SP+32..40, one of its +36..44 words at SP+48..56, and the
            // saved S0–S3 and RA at SP+64..80.
            c.SP = (uint)(c.SP - 88); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, (uint)(c.SP + 88));
            b.WriteU32((uint)(c.SP + 80), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 80, c.RA);
            b.WriteU32((uint)(c.SP + 76), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76, c.S3);
            b.WriteU32((uint)(c.SP + 72), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2);
            b.WriteU32((uint)(c.SP + 68), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
            {
                // The subtraction wraps as unsigned and the test below reads it as signed. Counter
                // 105 with stored 103 gives 2 and the update runs. Equal values give 0 and the
                // method jumps straight to the register restore.
                uint _a = c.V1, _b = c.V0; c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, _a, _b);
            }
            b.WriteU32((uint)(c.SP + 64), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
            // Everything from here up to the restore is skipped when the counter has not advanced.
            if ((int)c.V0 > 0)
            {
                c.V0 = b.ReadU32((uint)(c.GP + 3828)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3828, c.V0);
                // The counter is recorded before any work, so a second call before it changes
                // again does nothing.
                b.WriteU32((uint)(c.GP + 3832), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 3832, c.V1);
                c.S1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                // The vector at SP+16..24 is written only when the record count is nonzero. With a
                // count of zero or below, the loop's first signed test 0 < count fails, so the
                // unwritten slots are never read.
                if (c.V0 != 0u)
                {
                    c.A0 = b.ReadU32((uint)(c.GP + 3836)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3836, c.A0);
                    {
                        // The phase at GP+3836 advances by 2 on every update. It is written back
                        // before the calls, and A0 carries the new value as the first argument.
                        uint _t = c.A0; c.A0 = (uint)(c.A0 + 2); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2, c.A0, _t);
                    }

                    b.WriteU32((uint)(c.GP + 3836), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 3836, c.A0);
                    c.RA = 0x800B8614u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_800F2618 receives the advanced phase. fixedmult then scales its V0
                    // result by 3276, and that becomes the first vector word at SP+16.
                    func_800F2618(c, m);
                    c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.A1 = 3276u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 0x800B8620u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    // A0 was overwritten by the calls, so the phase is reloaded from GP+3836 to
                    // feed intsin.
                    c.A0 = b.ReadU32((uint)(c.GP + 3836)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3836, c.A0);
                    b.WriteU32((uint)(c.SP + 16), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    c.RA = 0x800B862Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // intsin of the same phase, also scaled by 3276 with fixedmult, becomes the
                    // third vector word at SP+24.
                    intsin(c, m);
                    c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.A1 = 3276u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 0x800B8638u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    b.WriteU32((uint)(c.SP + 24), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                    // The middle word is zero, so adding the vector never changes the +28 velocity
                    // word.
                    b.WriteU32((uint)(c.SP + 20), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0u);
                }

                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // S3 is 0x80120000-32028. Only the word at S3+4 is used, as input to the shift
                // amount below.
                c.S3 = (uint)(c.V0 - 32028); if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, -32028, c.S3, c.V0);
                // S1 is the record index and S2 its byte offset, 68 times S1. Both start at 0 and
                // advance together at the bottom of the loop.
                c.S2 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 17, c.S2);

                while (true)
                {
                    // Poll from Interrupts runs at the top of every pass of each loop in this
                    // method.
                    Poll(c, m);
                    // The count is reread from GP+3828 on every pass and compared signed with the
                    // index.
                    c.V0 = b.ReadU32((uint)(c.GP + 3828)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3828, c.V0);
                    {
                        uint _a = c.S1, _b = c.V0; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, _a, _b);
                    }
                    if (c.V0 == 0u) break;

                    c.V0 = b.ReadU32((uint)(c.GP + 3824)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3824, c.V0);
                    // Record address = base at GP+3824 + 68 × index. With index 2 it is base+136.
                    c.S0 = (uint)(c.V0 + c.S2); if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 18, c.S0, c.V0, c.S2);
                    // The three velocity words at +24, +28 and +32 are copied to SP+32..40. The
                    // record's own velocity is not changed by the vector add or the shift below;
                    // only the copy is.
                    c.T0 = b.ReadU32((uint)(c.S0 + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 24, c.T0);
                    c.T1 = b.ReadU32((uint)(c.S0 + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 28, c.T1);
                    c.T2 = b.ReadU32((uint)(c.S0 + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S0 + 32, c.T2);
                    b.WriteU32((uint)(c.SP + 32), c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 32, c.T0);
                    b.WriteU32((uint)(c.SP + 36), c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 36, c.T1);
                    b.WriteU32((uint)(c.SP + 40), c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 40, c.T2);
                    // A nonzero byte at +2 opts the record into adding the shared vector to its
                    // velocity copy.
                    c.V0 = b.ReadU8((uint)(c.S0 + 2)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0u)
                    {
                        c.V0 = b.ReadU32((uint)(c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32, c.V0);
                        c.V1 = b.ReadU32((uint)(c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16, c.V1);
                        c.A0 = b.ReadU32((uint)(c.SP + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
                        c.A1 = b.ReadU32((uint)(c.SP + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24, c.A1);
                        {
                            // Componentwise add: copy 100, 0, -50 plus vector 10, 0, 20 gives 110,
                            // 0, -30.
                            uint _a = c.V0, _b = c.V1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _a, _b);
                        }

                        b.WriteU32((uint)(c.SP + 32), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
                        c.V0 = b.ReadU32((uint)(c.SP + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36, c.V0);
                        c.V1 = b.ReadU32((uint)(c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40, c.V1);
                        {
                            uint _a = c.V0, _b = c.A0; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _a, _b);
                        }
                        {
                            uint _a = c.V1, _b = c.A1; c.V1 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _a, _b);
                        }

                        b.WriteU32((uint)(c.SP + 36), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
                        b.WriteU32((uint)(c.SP + 40), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 40, c.V1);
                    }
                    // 2148794368 is 0x80140000. The velocity copy is rescaled only when the word
                    // at 0x80140000-6440 equals 2.
                    c.V1 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = b.ReadU32((uint)(c.V1 - 6440)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6440, c.V1);
                    c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = b.ReadU32((uint)(c.S3 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4, c.V0);
                        {
                            // Shift amount = 2 - word at S3+4, as signed. A word of 1 gives 1, a
                            // word of 3 gives -1, and a word of 2 gives 0, which leaves the copy
                            // unchanged.
                            uint _a = c.V1, _b = c.V0; c.A0 = (uint)((int)_a - (int)_b); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, _a, _b);
                        }
                        // A positive amount divides by a power of two with an arithmetic shift
                        // that rounds toward minus infinity. With amount 1, -7 becomes -4 and 9
                        // becomes 4. Only the low 5 bits of the amount are used.
                        if ((int)c.A0 > 0)
                        {
                            c.V0 = b.ReadU32((uint)(c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32, c.V0);
                            c.V1 = b.ReadU32((uint)(c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40, c.V1);
                            { uint _sa = (uint)c.A0 & 31; uint _rv = c.V0; c.V0 = (uint)((int)_rv >> (int)_sa); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)_sa, c.V0, _rv); }
                            b.WriteU32((uint)(c.SP + 32), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
                            c.V0 = b.ReadU32((uint)(c.SP + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36, c.V0);
                            { uint _sa = (uint)c.A0 & 31; uint _rv = c.V1; c.V1 = (uint)((int)_rv >> (int)_sa); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, (int)_sa, c.V1, _rv); }
                            b.WriteU32((uint)(c.SP + 40), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 40, c.V1);
                            { uint _sa = (uint)c.A0 & 31; uint _rv = c.V0; c.V0 = (uint)((int)_rv >> (int)_sa); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)_sa, c.V0, _rv); }
                            b.WriteU32((uint)(c.SP + 36), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
                        }
                        // Any negative amount only doubles the values once, whatever its size.
                        // Amounts -1 and -5 give the same result.
                        if ((int)c.A0 < 0)
                        {
                            c.V0 = b.ReadU32((uint)(c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 32, c.V0);
                            c.V1 = b.ReadU32((uint)(c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40, c.V1);
                            { uint _s = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _s); }
                            b.WriteU32((uint)(c.SP + 32), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
                            c.V0 = b.ReadU32((uint)(c.SP + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36, c.V0);
                            { uint _s = c.V1; c.V1 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, _s); }
                            b.WriteU32((uint)(c.SP + 40), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 40, c.V1);
                            { uint _s = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _s); }
                            b.WriteU32((uint)(c.SP + 36), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
                        }
                    }
                    // The possibly rescaled copy is added to the position words at +12, +16 and
                    // +20, with 32-bit wraparound.
                    c.V0 = b.ReadU32((uint)(c.S0 + 12)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12, c.V0);
                    c.V1 = b.ReadU32((uint)(c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32, c.V1);
                    {
                        uint _a = c.V0, _b = c.V1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _a, _b);
                    }
                    b.WriteU32((uint)(c.S0 + 12), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12, c.V0);
                    c.V0 = b.ReadU32((uint)(c.S0 + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16, c.V0);
                    c.V1 = b.ReadU32((uint)(c.SP + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 36, c.V1);
                    {
                        uint _a = c.V0, _b = c.V1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _a, _b);
                    }
                    b.WriteU32((uint)(c.S0 + 16), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16, c.V0);
                    c.V0 = b.ReadU32((uint)(c.S0 + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20, c.V0);
                    c.V1 = b.ReadU32((uint)(c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40, c.V1);
                    // The +24 velocity word is read before the +20 store. The store goes to a
                    // different word, so the value is still current.
                    c.A0 = b.ReadU32((uint)(c.S0 + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 24, c.A0);
                    {
                        uint _a = c.V0, _b = c.V1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _a, _b);
                    }
                    b.WriteU32((uint)(c.S0 + 20), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
                    // Damps +24 toward zero by 2621 per update without crossing zero. -5000
                    // becomes -2379, -1000 would become 1621 and is clamped to 0, 4000 becomes
                    // 1379, and 0 is left as it is.
                    if ((int)c.A0 < 0)
                    {
                        { uint _a = c.A0; c.V0 = (uint)(c.A0 + 2621); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 2621, c.V0, _a); }
                        b.WriteU32((uint)(c.S0 + 24), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24, c.V0);
                        if ((int)c.V0 > 0)
                        {
                            b.WriteU32((uint)(c.S0 + 24), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 24, 0u);
                        }
                    }
                    else if ((int)c.A0 <= 0)
                    {
                        { uint _a = c.A0; c.V0 = (uint)(c.A0 - 2621); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -2621, c.V0, _a); }
                    }
                    else
                    {
                        { uint _a = c.A0; c.V0 = (uint)(c.A0 - 2621); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -2621, c.V0, _a); }
                        b.WriteU32((uint)(c.S0 + 24), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24, c.V0);
                        if ((int)c.V0 < 0)
                        {
                            b.WriteU32((uint)(c.S0 + 24), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 24, 0u);
                        }
                    }
                    // Same damping for the +32 velocity word. The +28 word gets no damping here.
                    c.V0 = b.ReadU32((uint)(c.S0 + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 32, c.V0);
                    if ((int)c.V0 < 0)
                    {
                        { uint _a = c.V0; c.V0 = (uint)(c.V0 + 2621); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2621, c.V0, _a); }
                        b.WriteU32((uint)(c.S0 + 32), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32, c.V0);
                        if ((int)c.V0 > 0)
                        {
                            b.WriteU32((uint)(c.S0 + 32), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 32, 0u);
                        }
                    }
                    else if ((int)c.V0 <= 0)
                    {
                        { uint _a = c.V0; c.V0 = (uint)(c.V0 - 2621); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2621, c.V0, _a); }
                    }
                    else
                    {
                        { uint _a = c.V0; c.V0 = (uint)(c.V0 - 2621); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2621, c.V0, _a); }
                        b.WriteU32((uint)(c.S0 + 32), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32, c.V0);
                        if ((int)c.V0 < 0)
                        {
                            b.WriteU32((uint)(c.S0 + 32), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 32, 0u);
                        }
                    }
                    // A first byte of 13 selects the extra step below. Any other value skips
                    // straight to MoveAngleWind.
                    c.V1 = b.ReadU8((uint)(c.S0)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 13u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        // The +36..44 words are copied to SP+48..56 so the optional rescale works
                        // on a copy.
                        c.T0 = b.ReadU32((uint)(c.S0 + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 36, c.T0);
                        c.T1 = b.ReadU32((uint)(c.S0 + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 40, c.T1);
                        c.T2 = b.ReadU32((uint)(c.S0 + 44)); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S0 + 44, c.T2);
                        b.WriteU32((uint)(c.SP + 48), c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 48, c.T0);
                        b.WriteU32((uint)(c.SP + 52), c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 52, c.T1);
                        b.WriteU32((uint)(c.SP + 56), c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 56, c.T2);
                        // intsin of the +8 word ends up in A1. The rescale block only touches V0,
                        // V1 and A0, so A1 survives until both multiplies.
                        c.A0 = b.ReadU32((uint)(c.S0 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8, c.A0);
                        c.RA = 0x800B8810u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        intsin(c, m);
                        c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        c.V1 = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = b.ReadU32((uint)(c.V1 - 6440)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6440, c.V1);
                        c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // V1 was overwritten by the intsin call, so the mode word at
                        // 0x80140000-6440 is reloaded for the same "equals 2" test as before.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = b.ReadU32((uint)(c.S3 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4, c.V0);
                            {
                                uint _a = c.V1, _b = c.V0; c.A0 = (uint)((int)_a - (int)_b); if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, _a, _b);
                            }
                            // Same rescale rule as for SP+32..40: shift right by a positive
                            // amount, double once for a negative one.
                            if ((int)c.A0 > 0)
                            {
                                c.V0 = b.ReadU32((uint)(c.SP + 48)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48, c.V0);
                                c.V1 = b.ReadU32((uint)(c.SP + 56)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56, c.V1);
                                { uint _sa = (uint)c.A0 & 31; uint _rv = c.V0; c.V0 = (uint)((int)_rv >> (int)_sa); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)_sa, c.V0, _rv); }
                                b.WriteU32((uint)(c.SP + 48), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
                                c.V0 = b.ReadU32((uint)(c.SP + 52)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 52, c.V0);
                                { uint _sa = (uint)c.A0 & 31; uint _rv = c.V1; c.V1 = (uint)((int)_rv >> (int)_sa); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, (int)_sa, c.V1, _rv); }
                                b.WriteU32((uint)(c.SP + 56), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 56, c.V1);
                                { uint _sa = (uint)c.A0 & 31; uint _rv = c.V0; c.V0 = (uint)((int)_rv >> (int)_sa); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)_sa, c.V0, _rv); }
                                b.WriteU32((uint)(c.SP + 52), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
                            }
                            if ((int)c.A0 < 0)
                            {
                                c.V0 = b.ReadU32((uint)(c.SP + 48)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48, c.V0);
                                c.V1 = b.ReadU32((uint)(c.SP + 56)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56, c.V1);
                                { uint _s = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _s); }
                                b.WriteU32((uint)(c.SP + 48), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
                                c.V0 = b.ReadU32((uint)(c.SP + 52)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 52, c.V0);
                                { uint _s = c.V1; c.V1 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, _s); }
                                b.WriteU32((uint)(c.SP + 56), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 56, c.V1);
                                { uint _s = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _s); }
                                b.WriteU32((uint)(c.SP + 52), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
                            }
                        }
                        // The SP+48 copy is multiplied by the intsin result, and the low 32 bits
                        // of the product are shifted right by 17 and added to the +12 position.
                        // 65536 × 4096 = 268435456, which shifts to 2048. Any product past 32 bits
                        // is wrapped before the shift.
                        c.V0 = b.ReadU32((uint)(c.SP + 48)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48, c.V0);
                        {
                            long _r = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)_r; c.HI = (uint)(_r >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, c.V0, c.A1, true);
                        }
                        c.V0 = b.ReadU32((uint)(c.S0 + 12)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12, c.V0);
                        c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                        c.V1 = (uint)((int)c.T0 >> 17); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 17, c.V1, c.T0);
                        {
                            uint _a = c.V0, _b = c.V1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _a, _b);
                        }
                        b.WriteU32((uint)(c.S0 + 12), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12, c.V0);
                        // The same multiply-and-shift applies SP+56 to the +20 position. The SP+52
                        // middle word does not move the position here.
                        c.V0 = b.ReadU32((uint)(c.SP + 56)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
                        {
                            long _r = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)_r; c.HI = (uint)(_r >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, c.V0, c.A1, true);
                        }
                        // The +36 word is read before +20 is stored. That store goes to a
                        // different word, so the value is current.
                        c.A0 = b.ReadU32((uint)(c.S0 + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 36, c.A0);
                        c.V0 = b.ReadU32((uint)(c.S0 + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20, c.V0);
                        c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                        c.V1 = (uint)((int)c.T0 >> 17); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 17, c.V1, c.T0);
                        {
                            uint _a = c.V0, _b = c.V1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _a, _b);
                        }
                        b.WriteU32((uint)(c.S0 + 20), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
                        // Damps +36 toward zero by 327 per update without crossing zero. -500
                        // becomes -173, and -200 would become 127 and is clamped to 0.
                        if ((int)c.A0 < 0)
                        {
                            { uint _a = c.A0; c.V0 = (uint)(c.A0 + 327); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 327, c.V0, _a); }
                            b.WriteU32((uint)(c.S0 + 36), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36, c.V0);
                            if ((int)c.V0 > 0)
                            {
                                b.WriteU32((uint)(c.S0 + 36), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 36, 0u);
                            }
                        }
                        else if ((int)c.A0 <= 0)
                        {
                            { uint _a = c.A0; c.V0 = (uint)(c.A0 - 327); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -327, c.V0, _a); }
                        }
                        else
                        {
                            { uint _a = c.A0; c.V0 = (uint)(c.A0 - 327); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -327, c.V0, _a); }
                            b.WriteU32((uint)(c.S0 + 36), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36, c.V0);
                            if ((int)c.V0 < 0)
                            {
                                b.WriteU32((uint)(c.S0 + 36), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 36, 0u);
                            }
                        }
                        // Same 327-step damping for the +44 word. The +40 word is not damped.
                        c.V0 = b.ReadU32((uint)(c.S0 + 44)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 44, c.V0);
                        if ((int)c.V0 < 0)
                        {
                            { uint _a = c.V0; c.V0 = (uint)(c.V0 + 327); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 327, c.V0, _a); }
                            b.WriteU32((uint)(c.S0 + 44), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
                            if ((int)c.V0 > 0)
                            {
                                b.WriteU32((uint)(c.S0 + 44), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 44, 0u);
                            }
                        }
                        else if ((int)c.V0 <= 0)
                        {
                            { uint _a = c.V0; c.V0 = (uint)(c.V0 - 327); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -327, c.V0, _a); }
                        }
                        else
                        {
                            { uint _a = c.V0; c.V0 = (uint)(c.V0 - 327); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -327, c.V0, _a); }
                            b.WriteU32((uint)(c.S0 + 44), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
                            if ((int)c.V0 < 0)
                            {
                                b.WriteU32((uint)(c.S0 + 44), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 44, 0u);
                            }
                        }
                        // A signed compare of the +60 word with the +16 position decides the
                        // record's fate.
                        c.V1 = b.ReadU32((uint)(c.S0 + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16, c.V1);
                        c.V0 = b.ReadU32((uint)(c.S0 + 60)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60, c.V0);
                        {
                            uint _a = c.V0, _b = c.V1; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _a, _b);
                        }
                        // If +60 is not below +16, byte 0 is cleared, which marks the record for
                        // removal in the pass below. Otherwise the +28 velocity loses 327 per
                        // update with no clamp.
                        if (c.V0 == 0u)
                        {
                            b.WriteU8((uint)(c.S0), 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, 0u);
                        }
                        else
                        {
                            c.V0 = b.ReadU32((uint)(c.S0 + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28, c.V0);
                            { uint _a = c.V0; c.V0 = (uint)(c.V0 - 327); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -327, c.V0, _a); }
                            b.WriteU32((uint)(c.S0 + 28), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28, c.V0);
                        }
                    }
                    // MoveAngleWind is called with the record address in A0 for every record,
                    // including one whose byte 0 was just cleared.
                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x800B896Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    MoveAngleWind__FP17Souffle_tISouffle(c, m);
                    // The byte at +3 counts down with 8-bit wraparound. 1 becomes 0 and clears
                    // byte 0. A starting value of 0 becomes 255 instead, so the record is not
                    // cleared on that update.
                    c.V0 = b.ReadU8((uint)(c.S0 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    { uint _a = c.V0; c.V0 = (uint)(c.V0 - 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _a); }
                    b.WriteU8((uint)(c.S0 + 3), (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                    { uint _a = c.V0, _b = 255u; c.V0 = _a & _b; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(255u), c.V0, _a); }
                    if (c.V0 == 0u)
                    {
                        b.WriteU8((uint)(c.S0), 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, 0u);
                    }
                    { uint _a = c.S2; c.S2 = (uint)(c.S2 + 68); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 68, c.S2, _a); }
                    { uint _a = c.S1; c.S1 = (uint)(c.S1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, _a); }
                }

                // The second pass compacts the array. S1 is reused as the index and restarts at 0,
                // and the count is taken fresh.
                c.A0 = b.ReadU32((uint)(c.GP + 3828)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3828, c.A0);
                c.S1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                if ((int)c.A0 > 0)
                {
                    // A3 is the byte offset of the current record and moves in 68-byte steps.
                    c.A3 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);

                    while (true)
                    {
                        Poll(c, m);
                        c.A2 = b.ReadU32((uint)(c.GP + 3824)); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.GP + 3824, c.A2);
                        {
                            uint _a = c.A3, _b = c.A2; c.V1 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 6, c.V1, _a, _b);
                        }
                        // A zero first byte marks a free record. A1 is set to its address as the
                        // copy destination.
                        c.V0 = b.ReadU8((uint)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                        if (c.V0 == 0u)
                        {
                            { uint _a = c.A0, _n = 4u; c.V0 = _a << (int)_n; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, _a); }
                            {
                                // count × 17 × 4 = count × 68 gives the end of the array. With
                                // count 3 and base B: end = B+204, source V1 = B+136 (the last
                                // record) and stop mark V0 = B+200.
                                uint _a = c.V0, _b = c.A0; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _a, _b);
                            }
                            { uint _s = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _s); }
                            {
                                uint _a = c.V0, _b = c.A2; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, _a, _b);
                            }
                            {
                                uint _a = c.V0; c.V1 = (uint)(c.V0 - 68); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -68, c.V1, _a);
                            }
                            {
                                uint _a = c.V0; c.V0 = (uint)(c.V0 - 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _a);
                            }

                            while (true)
                            {
                                Poll(c, m);
                                // Each pass copies 16 bytes from the last record to the free one.
                                // After four passes V1 reaches end-4 and the loop stops, so 64
                                // bytes have been moved.
                                c.T1 = b.ReadU32((uint)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
                                c.T2 = b.ReadU32((uint)(c.V1 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 4, c.T2);
                                c.T3 = b.ReadU32((uint)(c.V1 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 8, c.T3);
                                c.T0 = b.ReadU32((uint)(c.V1 + 12)); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 12, c.T0);
                                b.WriteU32((uint)(c.A1), c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1, c.T1);
                                b.WriteU32((uint)(c.A1 + 4), c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 4, c.T2);
                                b.WriteU32((uint)(c.A1 + 8), c.T3); if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A1 + 8, c.T3);
                                b.WriteU32((uint)(c.A1 + 12), c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1 + 12, c.T0);
                                {
                                    uint _a = c.V1; c.V1 = (uint)(c.V1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, _a);
                                }
                                // The break comes before A1 advances, so A1 trails by 16 until the
                                // increment just after the loop.
                                if (c.V1 == c.V0) break;

                                {
                                    uint _a = c.A1; c.A1 = (uint)(c.A1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, c.A1, _a);
                                }
                            }
                            { uint _a = c.A1; c.A1 = (uint)(c.A1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, c.A1, _a); }
                            { uint _a = c.A3; c.A3 = (uint)(c.A3 - 68); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -68, c.A3, _a); }
                            // The count is reread so its decrement is based on the stored value.
                            c.V0 = b.ReadU32((uint)(c.GP + 3828)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3828, c.V0);
                            { uint _a = c.S1; c.S1 = (uint)(c.S1 - 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, _a); }
                            // This copies the 68th byte's word, so the whole last record now sits
                            // in the free slot. If the free slot is the last record, it is copied
                            // onto itself.
                            c.T1 = b.ReadU32((uint)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
                            b.WriteU32((uint)(c.A1), c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1, c.T1);
                            {
                                uint _a = c.V0; c.V0 = (uint)(c.V0 - 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _a);
                            }
                            // Lowering the count drops the duplicate at the end. S1 was
                            // decremented above and A3 reduced by 68, so the increments below land
                            // on the same slot again, and the moved record gets checked too.
                            b.WriteU32((uint)(c.GP + 3828), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3828, c.V0);
                        }
                        // The loop ends once the index reaches the updated count. When the last
                        // record was free, the index then equals the new count and the pass stops.
                        c.A0 = b.ReadU32((uint)(c.GP + 3828)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3828, c.A0);
                        { uint _a = c.S1; c.S1 = (uint)(c.S1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, _a); }
                        {
                            uint _a = c.S1, _b = c.A0; c.V0 = (uint)((int)_a < (int)_b ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 4, c.V0, _a, _b);
                        }
                        if (c.V0 == 0u) break;

                        { uint _a = c.A3; c.A3 = (uint)(c.A3 + 68); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 68, c.A3, _a); }
                    }

                    { uint _a = c.A3; c.A3 = (uint)(c.A3 + 68); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 68, c.A3, _a); }
                }
            }
            // The saved registers and RA are restored from the frame and SP is returned to its
            // entry value, on both the skip path and the update path.
            c.RA = b.ReadU32((uint)(c.SP + 80)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80, c.RA);
            c.S3 = b.ReadU32((uint)(c.SP + 76)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
            c.S2 = b.ReadU32((uint)(c.SP + 72)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
            c.S1 = b.ReadU32((uint)(c.SP + 68)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = b.ReadU32((uint)(c.SP + 64)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            { uint _a = c.SP; c.SP = (uint)(c.SP + 88); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, _a); }
        }
    }
}
