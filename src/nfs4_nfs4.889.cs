/*
 * Runs one sound-service tick against a fixed control block in emulated memory. It first bumps a
 * tick counter at block offset 68, calls iSNDserve, and then calls each handler address listed
 * from offset 76, as many as the signed byte at offset 64 gives. It then walks the per-channel
 * records of 100 bytes each, whose base pointer is at offset 148 and whose count is the byte at
 * offset 17. For each record it advances wrap counters, ramps a value toward a target, steps
 * through a table of 8-byte entries and calls the pitch, volume and SNDstop routines. All work
 * goes through the CpuContext registers and PSMemory, and when Pgxp.CpuTracking is on each
 * register or memory change is also reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>
    ///  nfs4
    /// </summary>
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A 40-byte stack frame holds RA and S0–S3 for the whole call. S0 is reused as a moving
        /// pointer and S1 as a loop index, so both are restored from the frame at the end. Callees
        /// get their arguments in A0 and A1, and RA is set to a fixed return address before each
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSND100hzserver_Orig(CpuContext c, IMemory m)
        {
            // The cast needs m to be a PSMemory; any other IMemory implementation makes it throw
            // InvalidCastException.
            PSMemory mem = (PSMemory) m;
            // These hold operand values captured before a register is overwritten, so each
            // comparison and each PgxpCpu record sees the inputs as they were before the update.
            uint prev, lhs, rhs;
            
            // Frame layout: S0 at SP+16, S1 at +20, S2 at +24, S3 at +28 and RA at +32; offsets 0
            // to 15 of the frame are not written here.
            c.SP = c.SP - 40u;
            // PgxpCpu calls name registers by number, here 29 for SP, and pass the new value along
            // with the operands it came from.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) (-40), c.SP, c.SP + 40u);
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 becomes the control block address, V0 minus 29796. The same base is rebuilt into
            // V1 after the handler loop, because that loop moves S0.
            c.S0 = c.V0 - 29796u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short) (-29796), c.S0, c.V0);
            mem.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // The word at offset 68 is read, incremented and written back, with no check when it
            // wraps from 0xFFFFFFFF to 0.
            c.V0 = mem.ReadU32(c.S0 + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 68u, c.V0);
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 1, c.V0, c.V0 - 1u);
            mem.WriteU32(c.S0 + 68u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 68u, c.V0);
            // S1 starts at zero as the index for the handler loop that follows iSNDserve.
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.RA = 2148445160u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDserve(c, m);
            // The handler count is a signed byte, so stored values 128 to 255 read as negative
            // and, like zero, skip the handler loop.
            c.V0 = unchecked((uint) ((sbyte) mem.ReadU8(c.S0 + 64u)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // S2 keeps the unmoved block base on both paths, because S0 advances through the
            // handler table and can no longer reach offset 64.
            if ((int) (c.V0) <= (int) (0u))
            {
                c.S2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
            } else
            {
                c.S2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
                // Each pass calls the address stored at S0+76 and then moves S0 on by 4, so pass i
                // calls the word at base+76+4*i. The count is reread from base+64 after every
                // call, so a handler that changes it changes how many handlers run. With a count
                // of 3 the loop runs i = 0, 1, 2 and exits when S1 reaches 3.
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.S0 + 76u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 76u, c.V0);
                    c.S0 = c.S0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short) 4, c.S0, c.S0 - 4u);
                    c.RA = 2148445192u;
                    // The loaded word is used as an emulated code address and called indirectly
                    // through the dispatcher, with RA set to the fixed return point.
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = unchecked((uint) ((sbyte) mem.ReadU8(c.S2 + 64u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short) 1, c.S1, c.S1 - 1u);
                    lhs = c.S1;
                    rhs = c.V0;
                    // The compare is signed, so if a handler sets the count byte to a negative
                    // value, S1 is no longer below it and the loop ends.
                    c.V0 = (((int) (lhs) < (int) (rhs)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                } while (c.V0 != 0u);
            }

            // The block base is computed again into V1, since S0 no longer points at it after the
            // handler loop.
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = c.V0 - 29796u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short) (-29796), c.V1, c.V0);
            // The byte at offset 17 is read unsigned as the channel count; zero skips the whole
            // channel loop.
            c.V0 = mem.ReadU8(c.V1 + 17u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u)
            {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            } else
            {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                // In the channel loop, S3 holds the block base and S1 the channel index passed to
                // callees in A0. S2 is the byte offset of the current record and steps by 100.
                c.S3 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
                c.S2 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 17, c.S2);
                do
                {
                    Interrupts.Poll(c, m);
                    // stopped marks a channel that SNDstop handles on this pass, and nextStep
                    // marks that a new table entry must be loaded. Both start false for every
                    // channel.
                    bool stopped = false;
                    bool nextStep = false;
                    c.V0 = mem.ReadU32(c.S3 + 148u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 148u, c.V0);
                    // The record address is the pointer stored at base+148 plus S2. The pointer is
                    // reread on every pass, so channel 2 uses that pointer plus 200.
                    c.S0 = c.V0 + c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 18, c.S0, c.V0, c.S2);
                    // Only a record whose signed byte at offset 11 equals 1 is processed; any
                    // other value goes straight to the index advance.
                    c.V1 = unchecked((uint) ((sbyte) mem.ReadU8(c.S0 + 11u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = mem.ReadU32(c.S0 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0u, c.V0);
                        // A negative word at record offset 0 also skips all processing for this
                        // channel.
                        if (((int) (c.V0) >= (int) (0)))
                        {
                            c.V0 = mem.ReadU32(c.S0 + 84u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 84u, c.V0);
                            // When the word at offset 84 is nonzero, the byte at offset 59 acts as
                            // a counter that wraps at the limit held in byte 57. It is
                            // incremented, then reset to 0 once it is not below the limit. With a
                            // limit of 3 it runs 1, 2, 0, 1 and so on; with a limit of 0 it is
                            // reset on every pass.
                            if (c.V0 != 0u)
                            {
                                c.V0 = mem.ReadU8(c.S0 + 59u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V1 = mem.ReadU8(c.S0 + 57u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.V0 = c.V0 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 1, c.V0, c.V0 - 1u);
                                mem.WriteU8(c.S0 + 59u, (byte) c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 59u, c.V0);
                                prev = c.V0;
                                c.V0 = c.V0 & 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort) 255, c.V0, prev);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = (((lhs) < (rhs)) ? 1u : 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
                                if (c.V0 == 0u)
                                {
                                    mem.WriteU8(c.S0 + 59u, (byte) 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 59u, 0u);
                                }

                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                // The halfword at offset 94 is cleared before iSNDcalcpitch runs
                                // for this channel index. iSNDplatformpitch then gets the same
                                // index plus the sign-extended halfword at offset 98, which is
                                // read after iSNDcalcpitch returns.
                                mem.WriteU16(c.S0 + 94u, (ushort) 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 94u, 0u);
                                c.RA = 2148445352u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                iSNDcalcpitch(c, m);
                                c.A1 = unchecked((uint) ((short) mem.ReadU16(c.S0 + 98u)));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 98u, c.A1);
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.RA = 2148445364u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                iSNDplatformpitch(c, m);
                            }

                            c.V0 = mem.ReadU32(c.S0 + 80u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 80u, c.V0);
                            // A1 is set on both paths here and then works as a flag. It ends up 1
                            // when offset 80, 20 or 32 is nonzero, and the volume calls at the end
                            // of the channel step run only when it is nonzero.
                            if (c.V0 == 0u)
                            {
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            } else
                            {
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                c.A1 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                // The same wrap rule as for bytes 59 and 57 applies here, using
                                // the counter byte at 58 and the limit byte at 56.
                                c.V0 = mem.ReadU8(c.S0 + 58u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V1 = mem.ReadU8(c.S0 + 56u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                prev = c.V0;
                                c.V0 = c.V0 + c.A1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, prev, c.A1);
                                mem.WriteU8(c.S0 + 58u, (byte) c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 58u, c.V0);
                                prev = c.V0;
                                c.V0 = c.V0 & 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort) 255, c.V0, prev);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = (((lhs) < (rhs)) ? 1u : 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
                                if (c.V0 == 0u)
                                {
                                    mem.WriteU8(c.S0 + 58u, (byte) 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 58u, 0u);
                                }
                            }

                            // The word at offset 20 is a per-pass delta added to the value at
                            // offset 28, moving it toward the target at offset 24; a zero delta
                            // leaves both unchanged.
                            c.A0 = mem.ReadU32(c.S0 + 20u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 20u, c.A0);
                            if (c.A0 == 0u)
                            {
                                c.V1 = c.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                            } else
                            {
                                c.V1 = c.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                                c.A1 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.V0 = mem.ReadU32(c.S0 + 28u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28u, c.V0);
                                prev = c.V0;
                                c.V0 = c.V0 + c.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
                                // The sign of the delta picks the test: a positive delta keeps
                                // going while the new value is below the target, and a negative
                                // one while it is above. Once the value reaches or passes the
                                // target, it is clamped to the target and the delta is cleared.
                                // Example: value 10, delta 5 and target 12 give 15, which is not
                                // below 12, so offset 28 becomes 12 and offset 20 becomes 0.
                                if (((int) (c.V1) >= (int) (0)))
                                {
                                    mem.WriteU32(c.S0 + 28u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28u, c.V0);
                                    c.V1 = mem.ReadU32(c.S0 + 24u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24u, c.V1);
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = (((int) (lhs) < (int) (rhs)) ? 1u : 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                                } else
                                {
                                    mem.WriteU32(c.S0 + 28u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28u, c.V0);
                                    c.V1 = mem.ReadU32(c.S0 + 24u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24u, c.V1);
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.V0 = (((int) (lhs) < (int) (rhs)) ? 1u : 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
                                }

                                if (c.V0 == 0u)
                                {
                                    mem.WriteU32(c.S0 + 28u, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 28u, c.V1);
                                    mem.WriteU32(c.S0 + 20u, 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 20u, 0u);
                                }

                                // A negative value at offset 28 after the ramp marks the channel
                                // stopped and skips the remaining steps. This check is made only
                                // when the delta was nonzero.
                                c.V0 = mem.ReadU32(c.S0 + 28u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28u, c.V0);
                                if (((int) (c.V0) < (int) (0)))
                                {
                                    stopped = true;
                                }
                            }

                            if (!stopped)
                            {
                                c.V1 = mem.ReadU32(c.S0 + 32u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 32u, c.V1);
                                // A nonzero word at offset 32 is added to the word at offset 36 on
                                // every pass and sets the A1 flag; offset 32 is the step computed
                                // from the table entry below.
                                if (c.V1 != 0u)
                                {
                                    c.V0 = mem.ReadU32(c.S0 + 36u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 36u, c.V0);
                                    c.A1 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    prev = c.V0;
                                    c.V0 = c.V0 + c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                                    mem.WriteU32(c.S0 + 36u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36u, c.V0);
                                }

                                // The word at offset 40 counts down the passes left for the
                                // current entry. While it is nonzero it is decremented and stored
                                // further down. At zero, the byte at offset 49 advances to the
                                // next entry index.
                                c.V0 = mem.ReadU32(c.S0 + 40u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 40u, c.V0);
                                if (c.V0 != 0u)
                                {
                                    c.V0 = c.V0 - 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) (-1), c.V0, c.V0 + 1u);
                                } else
                                {
                                    c.V0 = c.V0 - 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) (-1), c.V0, c.V0 + 1u);
                                    c.V0 = mem.ReadU8(c.S0 + 49u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.V1 = unchecked((uint) ((sbyte) mem.ReadU8(c.S0 + 48u)));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.V0 = c.V0 + 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) 1, c.V0, c.V0 - 1u);
                                    mem.WriteU8(c.S0 + 49u, (byte) c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 49u, c.V0);
                                    prev = c.V0;
                                    // Shifting left and then arithmetically right by 24
                                    // sign-extends the new index byte, so an index that wraps past
                                    // 127 becomes negative. It is compared with the signed entry
                                    // count in byte 48. If it is below the count, the entry offset
                                    // is the index times 8 and the entry is loaded; otherwise the
                                    // channel is stopped. Example: with a count of 4, index 2
                                    // gives offset 16, and stepping to index 4 stops the channel.
                                    c.V0 = c.V0 << 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, prev);
                                    c.A0 = unchecked((uint) (((int) (c.V0)) >> ((int) (24))));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 24, c.A0, c.V0);
                                    lhs = c.A0;
                                    rhs = c.V1;
                                    c.V1 = (((int) (lhs) < (int) (rhs)) ? 1u : 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 4, 3, c.V1, lhs, rhs);
                                    if (c.V1 != 0u)
                                    {
                                        c.V1 = c.A0 << 3;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, c.A0);
                                        nextStep = true;
                                    } else
                                    {
                                        c.V1 = c.A0 << 3;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, c.A0);
                                        stopped = true;
                                    }
                                }
                            }

                            // For a stopped channel, S2 is advanced here before SNDstop is called
                            // with the word at record offset 0. The later advance is skipped for
                            // stopped channels, and S2 is what locates the next record.
                            if (stopped)
                            {
                                c.A0 = mem.ReadU32(c.S0 + 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0u, c.A0);
                                c.S2 = c.S2 + 100u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short) 100, c.S2, c.S2 - 100u);
                                c.RA = 2148445612u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                SNDstop(c, m);
                            } else
                            {
                                if (nextStep)
                                {
                                    // The entry address is the pointer at record offset 64 plus
                                    // index times 8. Its first word becomes the pass count at
                                    // offset 40; a negative first word is replaced by 2147483647
                                    // (0x7FFF0000 | 0xFFFF), the largest signed 32-bit value.
                                    c.V0 = mem.ReadU32(c.S0 + 64u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 64u, c.V0);
                                    prev = c.V1;
                                    c.V1 = c.V0 + c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, c.V0, prev);
                                    c.V0 = mem.ReadU32(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                    if (((int) (c.V0) >= (int) (0)))
                                    {
                                        mem.WriteU32(c.S0 + 40u, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
                                    } else
                                    {
                                        mem.WriteU32(c.S0 + 40u, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
                                        c.V0 = 2147418112u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        prev = c.V0;
                                        c.V0 = c.V0 | 65535u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort) 65535, c.V0, prev);
                                        mem.WriteU32(c.S0 + 40u, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
                                    }

                                    // The entry's second word is shifted left by 16 and the
                                    // current value at offset 36 is subtracted. The result is
                                    // divided by the pass count to give the per-pass step stored
                                    // at offset 32. Example: second word 3, current value 0 and
                                    // count 4 give 3<<16 = 196608, divided by 4 is 49152.
                                    c.V0 = mem.ReadU32(c.V1 + 4u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                                    c.A0 = mem.ReadU32(c.S0 + 36u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 36u, c.A0);
                                    c.V1 = mem.ReadU32(c.S0 + 40u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 40u, c.V1);
                                    prev = c.V0;
                                    c.V0 = c.V0 << 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                                    prev = c.V0;
                                    c.V0 = c.V0 - c.A0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, prev, c.A0);
                                    if (c.V1 != 0u)
                                    {
                                        // C# integer division throws on int.MinValue divided by
                                        // -1, so that case is set directly to quotient 0x80000000
                                        // and remainder 0. A zero divisor skips the division and
                                        // leaves LO and HI unchanged.
                                        if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                                        {
                                            c.LO = 2147483648u;
                                            c.HI = 0;
                                        } else
                                        {
                                            c.LO = unchecked((uint) (((int) (c.V0)) / ((int) (c.V1))));
                                            c.HI = unchecked((uint) (((int) (c.V0)) % ((int) (c.V1))));
                                        }
                                    }

                                    if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                                    // After the tracking record, a zero divisor, or int.MinValue
                                    // divided by -1, calls Bios.Break. Execution then goes on and
                                    // takes the quotient from LO either way.
                                    if (c.V1 == 0u) Bios.Break(c, m);
                                    c.At = 4294967295u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                                    if (c.V1 != c.At)
                                    {
                                        c.At = 2147483648u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    } else
                                    {
                                        c.At = 2147483648u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                        if (c.V0 == c.At) Bios.Break(c, m);
                                    }

                                    c.V0 = c.LO;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                                    mem.WriteU32(c.S0 + 32u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
                                    // The count just stored is read back and reduced by one. The
                                    // stored count is therefore one less than the entry's first
                                    // word, or 2147483646 when that word was negative.
                                    c.V0 = mem.ReadU32(c.S0 + 40u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 40u, c.V0);
                                    c.V0 = c.V0 - 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) (-1), c.V0, c.V0 + 1u);
                                }

                                // Both branches store the updated pass count at offset 40. Only
                                // when A1 is set does iSNDcalcvol run for this channel index.
                                // iSNDvol then follows, with the sign-extended byte at offset 45,
                                // but only if the word at offset 0 is still non-negative after
                                // iSNDcalcvol returns.
                                if (c.A1 == 0u)
                                {
                                    mem.WriteU32(c.S0 + 40u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
                                } else
                                {
                                    mem.WriteU32(c.S0 + 40u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    c.RA = 2148445760u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    iSNDcalcvol(c, m);
                                    c.V0 = mem.ReadU32(c.S0 + 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0u, c.V0);
                                    if (((int) (c.V0) >= (int) (0)))
                                    {
                                        c.A1 = unchecked((uint) ((sbyte) mem.ReadU8(c.S0 + 45u)));
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                        c.A0 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                        c.RA = 2148445788u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        iSNDvol(c, m);
                                    }
                                }
                            }
                        }
                    }

                    // Every channel that was not stopped, including those skipped by the offset 11
                    // or offset 0 checks, moves S2 on to the next 100-byte record here.
                    if (!stopped)
                    {
                        c.S2 = c.S2 + 100u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short) 100, c.S2, c.S2 - 100u);
                    }

                    // The channel count at base+17 is reread on every pass, so a callee that
                    // changes it changes how many records are walked. The signed compare ends the
                    // loop once S1 reaches the count.
                    c.V0 = mem.ReadU8(c.S3 + 17u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short) 1, c.S1, c.S1 - 1u);
                    lhs = c.S1;
                    rhs = c.V0;
                    c.V0 = (((int) (lhs) < (int) (rhs)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                } while (c.V0 != 0u);
            }

            // RA and S0–S3 are reloaded from the frame and the 40 bytes are released, so the
            // caller gets back its S registers and return address as they were on entry.
            c.RA = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 40, c.SP, c.SP - 40u);
            return;
        }
    }
}
