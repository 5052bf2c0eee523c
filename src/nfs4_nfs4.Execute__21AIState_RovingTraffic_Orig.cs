/*
 * Runs one update of a car's waypoint following, given a state block whose address arrives in A0.
 * It copies the current waypoint entry's position into the car's target words and writes a scaled
 * entry word to car+1372. It then stores a scaled dot product at car+1812 and tests whether the
 * car is in range of the target on two axes. In range, a deadline in the state block is armed from
 * a global counter, and once the counter reaches it the waypoint index advances. Last, it walks
 * the global table of car pointers above and then below the car's own slot, calling the nearby-car
 * check with a frame flag that the callee can change to end a scan.
 */
namespace Recompiled
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    
    
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the state block in A0: state+0 is the car pointer, state+8 the waypoint table
        /// base, state+16 the current index and state+20 the deadline. Callers get no result, and
        /// S0 to S3, RA and SP are back at their entry values on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
#nullable disable
        public static void Execute__21AIState_RovingTraffic_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException.
            var b = (RecompOne.Runtime.Memory.PSMemory) m;
            // old_sp holds the entry SP only so the tracker can record the frame allocation below;
            // the method never reads it again.
            var old_sp = c.SP;
            // This reserves a 96-byte frame. Offsets 16..24 hold the record position, 32..40 the
            // difference, 48..56 scratch, 64 the flag passed by reference, and 72..88 the saved S0
            // to S3 and RA. The epilogue reads the same slots back and must stay in step with this
            // layout.
            c.SP = c.SP - 96;
            // Each CpuTracking line mirrors the operation just before it into the PGXP tracker.
            // The old_* locals capture the inputs before a register is overwritten, so they must
            // stay ahead of the assignment.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short) -96, c.SP, old_sp); }
            // S2 is saved before it is overwritten with the state pointer. The other saves go to
            // distinct slots, so their order among themselves does not change the result, but each
            // slot must match its restore in the epilogue.
            b.WriteU32((c.SP + 80), c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(18, (c.SP + 80), c.S2); }
            // Every later access to the state goes through S2, including each re-read of the car
            // pointer at state+0. Because S0 to S3 survive calls, S2 is still valid after each
            // call in the scans.
            c.S2 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            b.WriteU32((c.SP + 88), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 88), c.RA); }
            b.WriteU32((c.SP + 84), c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(19, (c.SP + 84), c.S3); }
            b.WriteU32((c.SP + 76), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP + 76), c.S1); }
            b.WriteU32((c.SP + 72), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 72), c.S0); }
            // The entry address is base + index*20, built as ((index<<2)+index)<<2. For example,
            // index 3 gives an offset of 60.
            c.V1 = b.ReadU32((c.S2 + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 16), c.V1); }
            // A0 receives the car pointer from state+0, and the three target stores below are made
            // relative to it.
            c.A0 = b.ReadU32(c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S2 + 0), c.A0); }
            var old_v1 = c.V1;
            c.V0 = c.V1 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, (int) 2, c.V0, old_v1); }
            var old_v0 = c.V0;
            var old_v1_1 = c.V1;
            c.V0 = old_v0 + old_v1_1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v0, old_v1_1); }
            // V1 now holds the waypoint table base from state+8, which is added only after the
            // index has been scaled by 20.
            c.V1 = b.ReadU32((c.S2 + 8));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 8), c.V1); }
            var old_v0_1 = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int) 2, c.V0, old_v0_1); }
            var old_v0_2 = c.V0;
            var old_v1_2 = c.V1;
            c.V0 = old_v0_2 + old_v1_2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v0_2, old_v1_2); }
            // Entry words 0, 4 and 8 are all loaded into T0 to T2 before any of them is stored
            // into the car.
            c.T0 = b.ReadU32((c.V0 + 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(8, (c.V0 + 0), c.T0); }
            c.T1 = b.ReadU32((c.V0 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(9, (c.V0 + 4), c.T1); }
            c.T2 = b.ReadU32((c.V0 + 8));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(10, (c.V0 + 8), c.T2); }
            // The waypoint position is copied into the car's target at +1800..+1808. Every later
            // step reads the target back from these words, so this write must come first.
            b.WriteU32((c.A0 + 1800), c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(8, (c.A0 + 1800), c.T0); }
            b.WriteU32((c.A0 + 1804), c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(9, (c.A0 + 1804), c.T1); }
            b.WriteU32((c.A0 + 1808), c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(10, (c.A0 + 1808), c.T2); }
            // The index and base are read again from the state, and the same base + index*20
            // address is rebuilt. For index 3 and base B, both computations give B+60, so this
            // still addresses the entry just copied.
            c.V1 = b.ReadU32((c.S2 + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 16), c.V1); }
            var old_v1_3 = c.V1;
            c.V0 = c.V1 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, (int) 2, c.V0, old_v1_3); }
            var old_v0_3 = c.V0;
            var old_v1_4 = c.V1;
            c.V0 = old_v0_3 + old_v1_4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v0_3, old_v1_4); }
            c.V1 = b.ReadU32((c.S2 + 8));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 8), c.V1); }
            var old_v0_4 = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int) 2, c.V0, old_v0_4); }
            var old_v0_5 = c.V0;
            var old_v1_5 = c.V1;
            c.V0 = old_v0_5 + old_v1_5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v0_5, old_v1_5); }
            // car+1372 is set to entry[+12] * 455, built from shifts as 7v, 56v, 57v, 456v and
            // then 455v. For example, 2 gives 910. While the car waits at a waypoint, this value
            // is forced to 0 further down.
            c.V1 = b.ReadU32((c.V0 + 12));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 + 12), c.V1); }
            // The car pointer is reloaded into A0 as the base for the store at car+1372.
            c.A0 = b.ReadU32(c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S2 + 0), c.A0); }
            var old_v1_6 = c.V1;
            c.V0 = c.V1 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, (int) 3, c.V0, old_v1_6); }
            var old_v0_6 = c.V0;
            var old_v1_7 = c.V1;
            c.V0 = old_v0_6 - old_v1_7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, old_v0_6, old_v1_7); }
            var old_v0_7 = c.V0;
            c.V0 = c.V0 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int) 3, c.V0, old_v0_7); }
            var old_v0_8 = c.V0;
            var old_v1_8 = c.V1;
            c.V0 = old_v0_8 + old_v1_8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v0_8, old_v1_8); }
            var old_v0_9 = c.V0;
            c.V0 = c.V0 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int) 3, c.V0, old_v0_9); }
            var old_v0_10 = c.V0;
            var old_v1_9 = c.V1;
            c.V0 = old_v0_10 + old_v1_9;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v0_10, old_v1_9); }
            var old_v0_11 = c.V0;
            c.V0 = c.V0 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int) 3, c.V0, old_v0_11); }
            var old_v0_12 = c.V0;
            var old_v1_10 = c.V1;
            c.V0 = old_v0_12 - old_v1_10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, old_v0_12, old_v1_10); }
            // The multiply-by-455 chain uses unsigned wraparound, so a large entry word gives its
            // product modulo 2^32 and a negative word gives a negative product. For example, -1
            // goes through -7, -56, -57 and -456 to -455.
            b.WriteU32((c.A0 + 1372), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.A0 + 1372), c.V0); }
            c.V0 = b.ReadU32(c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 0), c.V0); }
            // The sign-extended halfword at car+8 selects a 32-byte record in the table whose base
            // is held in a global word. The record's first three words are copied to the frame at
            // 16..24.
            c.V0 = (uint) (short) b.ReadU16((c.V0 + 8));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(2, (c.V0 + 8), c.V0); }
            c.V1 = 2148794368;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(3, 2148794368); }
            c.V1 = b.ReadU32((c.V1 - 9548));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V1 - 9548), c.V1); }
            var old_v0_13 = c.V0;
            // Shifting by 5 scales the signed halfword by 32, so a negative halfword addresses
            // below the base. For example, -1 gives base - 32 and 2 gives base + 64.
            c.V0 = c.V0 << 5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int) 5, c.V0, old_v0_13); }
            var old_v0_14 = c.V0;
            var old_v1_11 = c.V1;
            c.V0 = old_v0_14 + old_v1_11;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v0_14, old_v1_11); }
            c.T0 = b.ReadU32((c.V0 + 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(8, (c.V0 + 0), c.T0); }
            c.T1 = b.ReadU32((c.V0 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(9, (c.V0 + 4), c.T1); }
            c.T2 = b.ReadU32((c.V0 + 8));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(10, (c.V0 + 8), c.T2); }
            // The record's three words are copied to the frame, and the subtractions below read
            // them back from SP+16, SP+20 and SP+24.
            b.WriteU32((c.SP + 16), c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(8, (c.SP + 16), c.T0); }
            b.WriteU32((c.SP + 20), c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(9, (c.SP + 20), c.T1); }
            b.WriteU32((c.SP + 24), c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(10, (c.SP + 24), c.T2); }
            c.V0 = b.ReadU32(c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 0), c.V0); }
            // Each component reads the car pointer from state+0 again before loading the target
            // word. The subtractions therefore use the values just written at +1800..+1808.
            c.V1 = b.ReadU32((c.V0 + 1800));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 + 1800), c.V1); }
            c.V0 = b.ReadU32((c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.SP + 16), c.V0); }
            var old_v1_12 = c.V1;
            var old_v0_15 = c.V0;
            // This forms the target-minus-record difference. It is kept both in A1, A3 and V1 and
            // in the frame at 32..40.
            c.A1 = old_v1_12 - old_v0_15;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(5, 3, 2, c.A1, old_v1_12, old_v0_15); }
            b.WriteU32((c.SP + 32), c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(5, (c.SP + 32), c.A1); }
            c.V0 = b.ReadU32(c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 0), c.V0); }
            c.V1 = b.ReadU32((c.V0 + 1804));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 + 1804), c.V1); }
            c.V0 = b.ReadU32((c.SP + 20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.SP + 20), c.V0); }
            var old_v1_13 = c.V1;
            var old_v0_16 = c.V0;
            c.A3 = old_v1_13 - old_v0_16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(7, 3, 2, c.A3, old_v1_13, old_v0_16); }
            b.WriteU32((c.SP + 36), c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(7, (c.SP + 36), c.A3); }
            c.V0 = b.ReadU32(c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 0), c.V0); }
            c.V1 = b.ReadU32((c.V0 + 1808));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 + 1808), c.V1); }
            c.V0 = b.ReadU32((c.SP + 24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.SP + 24), c.V0); }
            var old_v1_14 = c.V1;
            var old_v0_17 = c.V0;
            c.V1 = old_v1_14 - old_v0_17;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, old_v1_14, old_v0_17); }
            b.WriteU32((c.SP + 40), c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(3, (c.SP + 40), c.V1); }
            // A2 keeps the car pointer through the whole dot product and is the base for the store
            // at car+1812, while A0 takes each car word in turn.
            c.A2 = b.ReadU32(c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(6, (c.S2 + 0), c.A2); }
            c.A0 = b.ReadU32((c.A2 + 324));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.A2 + 324), c.A0); }
            // Each product divides both factors by 256, rounding toward zero. A negative value
            // gets 255 added before the arithmetic shift. For example, -300 becomes -45 and then
            // -1, where a plain shift would give -2. This block handles the car word at +324 and
            // the first difference component; the two blocks after it do the same for +328 and
            // +332.
            if (((int) c.A0) >= 0) {
                // Both branches copy the first difference component into V0; only the negative
                // branch also adds 255 to the car word before it is shifted.
                c.V0 = c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
            } else {
                c.V0 = c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
                var old_a0 = c.A0;
                c.A0 = c.A0 + 255;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short) 255, c.A0, old_a0); }
            }
            // This branch tests the sign of the difference component. The adjusted car word is
            // shifted into A1 on both paths, and only a negative component gets 255. For example,
            // car word 512 and component -300 give 2 and -1, so the product is -2.
            if (((int) c.V0) >= 0) {
                var old_a0_1 = c.A0;
                c.A1 = (uint) ((int) c.A0 >> 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(5, 4, (int) 8, c.A1, old_a0_1); }
            } else {
                var old_a0_2 = c.A0;
                c.A1 = (uint) ((int) c.A0 >> 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(5, 4, (int) 8, c.A1, old_a0_2); }
                var old_v0_18 = c.V0;
                c.V0 = c.V0 + 255;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short) 255, c.V0, old_v0_18); }
            }
            var old_v0_19 = c.V0;
            c.V0 = (uint) ((int) c.V0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, (int) 8, c.V0, old_v0_19); }
            var old_a1 = c.A1;
            var old_v0_20 = c.V0;
            // This is a signed 32x32 product into HI:LO. Only LO is read afterwards, so each term
            // and the stored sum wrap modulo 2^32.
            ulong n = (ulong) ((long) ((int) old_a1) * (long) ((int) old_v0_20));
            c.LO = (uint) (n >> 0);
            c.HI = (uint) (n >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mult(5, 2, c.HI, c.LO, old_a1, old_v0_20, true); }
            c.A0 = b.ReadU32((c.A2 + 328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.A2 + 328), c.A0); }
            // A1 now takes the first product from LO, before the next multiply overwrites LO. The
            // first difference component is not needed in a register after this.
            c.A1 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
            if (((int) c.A0) >= 0) {
                c.V0 = c.A3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
            } else {
                c.V0 = c.A3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
                var old_a0_3 = c.A0;
                c.A0 = c.A0 + 255;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short) 255, c.A0, old_a0_3); }
            }
            // The second axis follows the same rounding: the car word at +328 is scaled in A0 and
            // the second difference component from A3 is scaled in V0.
            if (((int) c.V0) >= 0) {
                var old_a0_4 = c.A0;
                c.A0 = (uint) ((int) c.A0 >> 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, (int) 8, c.A0, old_a0_4); }
            } else {
                var old_a0_5 = c.A0;
                c.A0 = (uint) ((int) c.A0 >> 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, (int) 8, c.A0, old_a0_5); }
                var old_v0_21 = c.V0;
                c.V0 = c.V0 + 255;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short) 255, c.V0, old_v0_21); }
            }
            var old_v0_22 = c.V0;
            c.V0 = (uint) ((int) c.V0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, (int) 8, c.V0, old_v0_22); }
            var old_a0_6 = c.A0;
            var old_v0_23 = c.V0;
            ulong n1 = (ulong) ((long) ((int) old_a0_6) * (long) ((int) old_v0_23));
            c.LO = (uint) (n1 >> 0);
            c.HI = (uint) (n1 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, c.HI, c.LO, old_a0_6, old_v0_23, true); }
            c.A0 = b.ReadU32((c.A2 + 332));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.A2 + 332), c.A0); }
            // T0 takes the second product before the third multiply replaces LO.
            c.T0 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
            // Both branches add the second product to the first. Only the else branch also adds
            // 255 to the third car word, for the same toward-zero rounding.
            if (((int) c.A0) >= 0) {
                var old_a1_2 = c.A1;
                var old_t0_1 = c.T0;
                c.A1 = old_a1_2 + old_t0_1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 8, c.A1, old_a1_2, old_t0_1); }
            } else {
                var old_a1_1 = c.A1;
                var old_t0 = c.T0;
                c.A1 = old_a1_1 + old_t0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 8, c.A1, old_a1_1, old_t0); }
                var old_a0_7 = c.A0;
                c.A0 = c.A0 + 255;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short) 255, c.A0, old_a0_7); }
            }
            // V1 still holds the third difference component from the subtraction above. It is
            // moved to V0 so that V1 can receive the scaled car word from +332.
            c.V0 = c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
            if (((int) c.V0) >= 0) {
                var old_a0_9 = c.A0;
                c.V1 = (uint) ((int) c.A0 >> 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(3, 4, (int) 8, c.V1, old_a0_9); }
            } else {
                var old_a0_10 = c.A0;
                c.V1 = (uint) ((int) c.A0 >> 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(3, 4, (int) 8, c.V1, old_a0_10); }
                var old_v0_24 = c.V0;
                c.V0 = c.V0 + 255;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short) 255, c.V0, old_v0_24); }
            }
            var old_v0_25 = c.V0;
            c.V0 = (uint) ((int) c.V0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, (int) 8, c.V0, old_v0_25); }
            var old_v1_15 = c.V1;
            var old_v0_26 = c.V0;
            ulong n2 = (ulong) ((long) ((int) old_v1_15) * (long) ((int) old_v0_26));
            c.LO = (uint) (n2 >> 0);
            c.HI = (uint) (n2 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, old_v1_15, old_v0_26, true); }
            // V0 takes the third product, and the next line adds it to the sum of the first two
            // products in A1, with 32-bit wraparound.
            c.V0 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
            var old_a1_3 = c.A1;
            var old_v0_27 = c.V0;
            c.V0 = old_a1_3 + old_v0_27;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, old_a1_3, old_v0_27); }
            // car+1812 is the sum over the three axes of (car word at +324/+328/+332 / 256) times
            // (target-minus-record component / 256). It is a scaled dot product of that car vector
            // with the direction from the record position to the target.
            b.WriteU32((c.A2 + 1812), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.A2 + 1812), c.V0); }
            c.V0 = b.ReadU32(c.S2);
            // V0 is the car pointer again, and the load below replaces it with the car word it
            // addresses.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 0), c.V0); }
            // The range check uses only the first and third axes. Each target-minus-car-position
            // difference (car+160 and car+168) is shifted right by 12 and squared. The second-axis
            // difference is computed and stored but never enters the sum.
            c.A0 = b.ReadU32((c.V0 + 1800));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.V0 + 1800), c.A0); }
            c.V0 = b.ReadU32((c.V0 + 160));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 160), c.V0); }
            var old_a0_11 = c.A0;
            var old_v0_28 = c.V0;
            c.A0 = old_a0_11 - old_v0_28;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, old_a0_11, old_v0_28); }
            // The unshifted first-axis difference is stored at SP+48; further down it is replaced
            // by its shifted value.
            b.WriteU32((c.SP + 48), c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(4, (c.SP + 48), c.A0); }
            var old_a0_12 = c.A0;
            // The shift is arithmetic and rounds toward minus infinity, so -4097 becomes -2 while
            // 4097 becomes 1.
            c.A0 = (uint) ((int) c.A0 >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, (int) 12, c.A0, old_a0_12); }
            var old_a0_13 = c.A0;
            var old_a0_14 = c.A0;
            ulong n3 = (ulong) ((long) ((int) old_a0_13) * (long) ((int) old_a0_14));
            c.LO = (uint) (n3 >> 0);
            c.HI = (uint) (n3 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mult(4, 4, c.HI, c.LO, old_a0_13, old_a0_14, true); }
            c.V1 = b.ReadU32(c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 0), c.V1); }
            c.V0 = b.ReadU32((c.V1 + 1804));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V1 + 1804), c.V0); }
            c.V1 = b.ReadU32((c.V1 + 164));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V1 + 164), c.V1); }
            var old_v0_29 = c.V0;
            var old_v1_16 = c.V1;
            c.V0 = old_v0_29 - old_v1_16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, old_v0_29, old_v1_16); }
            b.WriteU32((c.SP + 52), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 52), c.V0); }
            c.V0 = b.ReadU32(c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 0), c.V0); }
            c.V1 = b.ReadU32((c.V0 + 1808));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 + 1808), c.V1); }
            c.V0 = b.ReadU32((c.V0 + 168));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 168), c.V0); }
            // The first-axis square is taken from LO after the loads but before the next multiply
            // writes LO, so it is kept in A1.
            c.A1 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
            var old_v1_17 = c.V1;
            var old_v0_30 = c.V0;
            c.V1 = old_v1_17 - old_v0_30;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, old_v1_17, old_v0_30); }
            var old_v1_18 = c.V1;
            c.V0 = (uint) ((int) c.V1 >> 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, (int) 12, c.V0, old_v1_18); }
            var old_v0_31 = c.V0;
            var old_v0_32 = c.V0;
            ulong n4 = (ulong) ((long) ((int) old_v0_31) * (long) ((int) old_v0_32));
            c.LO = (uint) (n4 >> 0);
            c.HI = (uint) (n4 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, old_v0_31, old_v0_32, true); }
            // These stores leave the shifted first-axis difference at SP+48 and the shifted
            // third-axis difference at SP+56. The unshifted third difference written to SP+56
            // first is replaced at once.
            b.WriteU32((c.SP + 48), c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(4, (c.SP + 48), c.A0); }
            b.WriteU32((c.SP + 56), c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(3, (c.SP + 56), c.V1); }
            b.WriteU32((c.SP + 56), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 56), c.V0); }
            c.A3 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
            var old_a1_4 = c.A1;
            var old_a3 = c.A3;
            c.V0 = old_a1_4 + old_a3;
            // The two squares are added with 32-bit wraparound and the compare below is signed, so
            // a sum that wraps to a negative value also passes the range test.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 7, c.V0, old_a1_4, old_a3); }
            var old_v0_33 = c.V0;
            // The car counts as arrived when dx'^2 + dz'^2 < 10000. For example, offsets of 300000
            // and 200000 give 73 and 48, and 5329 + 2304 = 7633, so that is in range. The squares
            // keep only their low 32 bits.
            c.V0 = (uint) (((int) old_v0_33) < 10000 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short) 10000, c.V0, old_v0_33); }
            // When the car is out of range, everything up to the scan setup is skipped, and
            // car+1372 keeps the value written from the entry.
            if (c.V0 != 0) {
                // The wait is armed once. When the deadline word at state+20 is 0, it is set to
                // the global counter plus the entry's word at +16. Out of range, the waypoint
                // index and deadline are left untouched.
                c.V0 = b.ReadU32((c.S2 + 20));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 20), c.V0); }
                // Both branches leave V0 holding the same upper address half, so the load after
                // them reads the global counter either way.
                if (c.V0 != 0) {
                    c.V0 = 2148663296;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, 2148663296); }
                } else {
                    c.V0 = 2148663296;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, 2148663296); }
                    // The entry address is rebuilt here in the same way as at the start, from
                    // state+16 and state+8.
                    c.V1 = b.ReadU32((c.S2 + 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 16), c.V1); }
                    c.A0 = 2148663296;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(4, 2148663296); }
                    var old_v1_19 = c.V1;
                    c.V0 = c.V1 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, (int) 2, c.V0, old_v1_19); }
                    var old_v0_34 = c.V0;
                    var old_v1_20 = c.V1;
                    c.V0 = old_v0_34 + old_v1_20;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v0_34, old_v1_20); }
                    c.V1 = b.ReadU32((c.S2 + 8));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 8), c.V1); }
                    var old_v0_35 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int) 2, c.V0, old_v0_35); }
                    var old_v0_36 = c.V0;
                    var old_v1_21 = c.V1;
                    c.V0 = old_v0_36 + old_v1_21;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v0_36, old_v1_21); }
                    c.V1 = b.ReadU32((c.A0 - 3224));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.A0 - 3224), c.V1); }
                    c.V0 = b.ReadU32((c.V0 + 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 16), c.V0); }
                    var old_v1_22 = c.V1;
                    var old_v0_37 = c.V0;
                    // For example, a counter of 1000 and an entry word of 60 set the deadline to
                    // 1060. The compare below then finds 1000 < 1060 and holds car+1372 at 0 for
                    // this call.
                    c.V1 = old_v1_22 + old_v0_37;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, old_v1_22, old_v0_37); }
                    // An entry word of 0 makes the deadline equal to the counter, so the compare
                    // fails and the index advances in the same call.
                    b.WriteU32((c.S2 + 20), c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(3, (c.S2 + 20), c.V1); }
                    c.V0 = 2148663296;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, 2148663296); }
                }
                // V0 becomes the counter itself, read from the global word at the upper address
                // half minus 3224.
                c.V0 = b.ReadU32((c.V0 - 3224));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 - 3224), c.V0); }
                c.V1 = b.ReadU32((c.S2 + 20));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.S2 + 20), c.V1); }
                var old_v0_38 = c.V0;
                var old_v1_23 = c.V1;
                c.V0 = (uint) (((int) old_v0_38) < ((int) old_v1_23) ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, old_v0_38, old_v1_23); }
                // This is a signed compare. While the counter is below the deadline, car+1372 is
                // held at 0. Once the counter reaches the deadline, the deadline is cleared and
                // the index moves on, so the next step targets the next entry.
                if (c.V0 != 0) {
                    c.V0 = b.ReadU32(c.S2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 0), c.V0); }
                    b.WriteU32((c.V0 + 1372), 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.V0 + 1372), 0); }
                } else {
                    // The index advances by exactly one. All entry reads in this call are already
                    // done, so the new entry is read only when this method next runs.
                    c.V0 = b.ReadU32((c.S2 + 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 16), c.V0); }
                    b.WriteU32((c.S2 + 20), 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.S2 + 20), 0); }
                    var old_v0_39 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short) 1, c.V0, old_v0_39); }
                    b.WriteU32((c.S2 + 16), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S2 + 16), c.V0); }
                }
            }
            // V0 is the car pointer once more, used here only to read the car's own slot index at
            // car+604.
            c.V0 = b.ReadU32(c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 0), c.V0); }
            // S3 holds 2, the flag value at SP+64 that keeps a scan going. The callee gets the
            // flag's address in A2, and each scan stops as soon as the flag differs from 2.
            c.S3 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
            c.V1 = b.ReadU32((c.V0 + 604));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 + 604), c.V1); }
            c.V0 = c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
            b.WriteU32((c.SP + 64), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 64), c.V0); }
            // V0 becomes the base of the car pointer table, a fixed address; both scans start from
            // this same base.
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, 2148597760); }
            var old_v0_40 = c.V0;
            c.V0 = c.V0 + 3520;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short) 3520, c.V0, old_v0_40); }
            var old_v1_24 = c.V1;
            // The upward scan starts one slot past the car's own index at car+604. S1 is the
            // slot's address in the table of 4-byte car pointers, that is base + slot*4.
            c.S0 = c.V1 + 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(16, 3, (short) 1, c.S0, old_v1_24); }
            var old_s3 = c.S3;
            var old_s0 = c.S0;
            // The shift amount comes from S3, which holds 2, so the start slot is multiplied by 4.
            // For slot 5 this gives a byte offset of 20 past the base.
            c.V1 = old_s0 << ((int) old_s3 & (31));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, (int) (int) old_s3 & (31), c.V1, old_s0); }
            var old_v1_25 = c.V1;
            var old_v0_41 = c.V0;
            c.S1 = old_v1_25 + old_v0_41;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(17, 3, 2, c.S1, old_v1_25, old_v0_41); }
            while (true) {
                // Polling on each pass lets pending interrupts run during the scan.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = 2148794368;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, 2148794368); }
                // The slot count is read again from its global word on every pass, so any change
                // made during the calls is seen.
                c.V0 = b.ReadU32((c.V0 - 9496));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 - 9496), c.V0); }
                var old_s0_1 = c.S0;
                var old_v0_42 = c.V0;
                // The compare is signed. For a car in slot 3 with a count of 6, the scan visits
                // slots 4 and 5 and stops when S0 reaches 6. A car in the last slot makes no
                // calls.
                c.V0 = (uint) (((int) old_s0_1) < ((int) old_v0_42) ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, old_s0_1, old_v0_42); }
                if (c.V0 == 0) break;
                c.V0 = b.ReadU32((c.SP + 64));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.SP + 64), c.V0); }
                // The flag is checked after the bound, so a callee that changes it stops the scan
                // before the next slot is visited.
                if (c.V0 != c.S3) {
                    c.A0 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    break;
                }
                c.A0 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                // A1 is loaded with the car pointer in the current slot, and A2 gets the flag's
                // frame address so the callee can write through it.
                c.A1 = b.ReadU32(c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.S1 + 0), c.A1); }
                var old_sp_1 = c.SP;
                c.A2 = c.SP + 64;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short) 64, c.A2, old_sp_1); }
                var old_s1 = c.S1;
                // S1 and S0 are stepped before the call, but A1 was already loaded from the
                // current slot. S0 to S3 are callee-saved and survive the call.
                c.S1 = c.S1 + 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short) 4, c.S1, old_s1); }
                var old_s0_2 = c.S0;
                c.S0 = c.S0 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short) 1, c.S0, old_s0_2); }
                // RA is loaded with the guest return address before the call, as the calling
                // convention expects.
                c.RA = 2147952220;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // The callee gets the state pointer in A0, the other car's pointer in A1 and the
                // flag address in A2. After it returns, the loop polls again and rechecks the
                // count and the flag.
                CheckIfCarIsNearbyAndStop__21AIState_RovingTrafficP8Car_tObjRi(c, m);
            }
            // The flag is read after the upward scan, however that scan ended. A value still equal
            // to 2 means no callee changed it, and that case also runs the downward scan.
            c.V1 = b.ReadU32((c.SP + 64));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.SP + 64), c.V1); }
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // A flag value of exactly 1 after the upward scan skips the downward scan. Any other
            // value resets the flag to 2 and scans the lower slots.
            if (c.V1 == c.V0) {
                c.S3 = 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
            } else {
                // The downward setup mirrors the upward one: the flag is reset to 2, the car's
                // slot is read again from car+604, and the pointer table base is rebuilt.
                c.S3 = 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                c.V0 = b.ReadU32(c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S2 + 0), c.V0); }
                c.V1 = b.ReadU32((c.V0 + 604));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 + 604), c.V1); }
                c.V0 = c.S3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
                b.WriteU32((c.SP + 64), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 64), c.V0); }
                c.V0 = 2148597760;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, 2148597760); }
                var old_v0_43 = c.V0;
                c.V0 = c.V0 + 3520;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short) 3520, c.V0, old_v0_43); }
                var old_v1_26 = c.V1;
                // The downward scan starts one slot below the car's own and runs down to slot 0
                // inclusive. A car in slot 0 gives -1 here and makes no calls.
                c.S0 = c.V1 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(16, 3, (short) -1, c.S0, old_v1_26); }
                var old_s3_1 = c.S3;
                var old_s0_3 = c.S0;
                // As above, the shift by S3 scales the start slot by 4. For slot 0 the start is -1
                // and S1 points one word below the base, but the signed test ends the loop before
                // that word is read.
                c.V1 = old_s0_3 << ((int) old_s3_1 & (31));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, (int) (int) old_s3_1 & (31), c.V1, old_s0_3); }
                var old_v1_27 = c.V1;
                var old_v0_44 = c.V0;
                c.S1 = old_v1_27 + old_v0_44;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(17, 3, 2, c.S1, old_v1_27, old_v0_44); }
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The signed test is what ends the scan at -1.
                    if (((int) c.S0) < 0) break;
                    c.V0 = b.ReadU32(c.SP + 64);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.SP + 64), c.V0); }
                    if (c.V0 != c.S3) {
                        c.A0 = c.S2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        break;
                    }
                    c.A0 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    // A1 takes the current slot's car pointer, and then S1 and S0 step down by one
                    // slot before the call.
                    c.A1 = b.ReadU32(c.S1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.S1 + 0), c.A1); }
                    var old_sp_2 = c.SP;
                    c.A2 = c.SP + 64;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short) 64, c.A2, old_sp_2); }
                    var old_s1_1 = c.S1;
                    c.S1 = c.S1 - 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short) -4, c.S1, old_s1_1); }
                    var old_s0_4 = c.S0;
                    c.S0 = c.S0 - 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short) -1, c.S0, old_s0_4); }
                    // This return address differs from the upward scan's and matches this second
                    // call site.
                    c.RA = 2147952328;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CheckIfCarIsNearbyAndStop__21AIState_RovingTrafficP8Car_tObjRi(c, m);
                }
            }
            // This restores the registers saved on entry and releases the 96-byte frame.
            c.RA = b.ReadU32((c.SP + 88));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 88), c.RA); }
            c.S3 = b.ReadU32((c.SP + 84));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(19, (c.SP + 84), c.S3); }
            c.S2 = b.ReadU32((c.SP + 80));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(18, (c.SP + 80), c.S2); }
            c.S1 = b.ReadU32((c.SP + 76));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP + 76), c.S1); }
            c.S0 = b.ReadU32((c.SP + 72));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 72), c.S0); }
            var old_sp_3 = c.SP;
            // The 96 added here matches the 96 taken at entry, so SP returns to its entry value.
            c.SP = c.SP + 96;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short) 96, c.SP, old_sp_3); }
        }
    }
}
