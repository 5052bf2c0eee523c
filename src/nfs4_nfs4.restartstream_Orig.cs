/*
 * Restarts a buffered read stream whose state block arrives in A0. It first moves the cursor at
 * offset 64 past marker records until it meets offset 68 or real data. Then, with two SR bits
 * cleared, it hands queued requests from the object at offset 76 to freerequest until inbetween
 * reports one as still needed. Next it measures the room between offsets 64 and 72, moving the
 * span from 68 to 72 to the buffer start when the tail is short. With 8192 or more bytes of room
 * it refills through FILE_read or through func_800EB420 and readcallback; otherwise it stores 2 at
 * offset 40.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using Vec128 = System.Runtime.Intrinsics.Vector128<float>;
using System.Numerics;

namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void /* restartstream */ restartstream_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m) {
            PSMemory _m = (PSMemory)m;
            uint lhs;

            // lhs keeps the value an operation reads before it is overwritten, so the Pgxp hook
            // sees both the input and the result.
            lhs = c.SP;
            // Opens a 48-byte frame. The six saved registers go to SP+24 through SP+44, and SP+16
            // and SP+20 hold the stack-passed arguments of FILE_read.
            c.SP = c.SP - 48u;
            // When Pgxp.CpuTracking is set, each guest operation is echoed to PgxpCpu with its
            // register numbers (29 is SP) and values, so tracking follows the same data flow.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, lhs);
            _m.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            _m.WriteU32(c.SP + 44u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
            _m.WriteU32(c.SP + 40u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
            _m.WriteU32(c.SP + 36u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            _m.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            _m.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);

            // V0 is the cursor at offset 64 and V1 the position at offset 68. If they already
            // match, there are no records to skip.
            c.V0 = _m.ReadU32(c.S1 + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 64u, c.V0);
            c.V1 = _m.ReadU32(c.S1 + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 68u, c.V1);
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);

            if (c.V0 != c.V1) {
                // There are two marker words. 0xFFFFFFFF sends the cursor back to the buffer start
                // stored at offset 32. 0xFFFFFFFE advances it by the length held in the record's
                // second word. A0 pins the stop target to the value that offset 68 had before the
                // loop.
                c.A2 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A1 = 0xFFFFFFFEu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                do {
                    // Pending interrupts are polled on every pass, because this loop re-reads
                    // guest memory an unbounded number of times.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V1 = _m.ReadU32(c.S1 + 64u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 64u, c.V1);
                    c.V0 = _m.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    if (c.V0 == c.A2) {
                        c.V0 = _m.ReadU32(c.S1 + 32u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 32u, c.V0);
                        _m.WriteU32(c.S1 + 64u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 64u, c.V0);
                    } else {
                        // Any other word counts as real data. The walk stops with offset 64
                        // pointing at it, even if it has not reached offset 68.
                        if (c.V0 != c.A1) {
                            break;
                        }
                        // Example: a skip record at 0x80120000 with 16 in its second word moves
                        // the cursor to 0x80120010.
                        c.V0 = _m.ReadU32(c.V1 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                        lhs = c.V0;
                        c.V0 = c.V1 + lhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, c.V1, lhs);
                        _m.WriteU32(c.S1 + 64u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 64u, c.V0);
                    }
                    c.V0 = _m.ReadU32(c.S1 + 64u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 64u, c.V0);
                } while (c.V0 != c.A0);
            }

            // SR is saved in S2 and ANDed with 0xFFFFFBFE, which clears bits 0 and 10 while the
            // request list is walked. The saved value is put back right after the loop.
            c.S2 = c.SR;
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
            c.At = 0xFFFFFBFEu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            c.T0 = c.S2 & c.At;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 18, 1, c.T0, c.S2, c.At);
            c.SR = c.T0;

            // S0 is the object at offset 76. Its word at 12 is the head of a request list, and
            // zero there means nothing is queued, so the loop is skipped.
            c.S0 = _m.ReadU32(c.S1 + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 + 76u, c.S0);
            c.V0 = _m.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
            if (c.V0 != 0u) {
                c.S3 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V1 = _m.ReadU32(c.S0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12u, c.V1);
                    c.V0 = _m.ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                    // A head request whose word at 4 equals 1 ends the walk and stays queued.
                    if (c.V0 == c.S3) {
                        break;
                    }
                    // inbetween receives the cursor at 64, the position at 72, and the request's
                    // word at 96 minus one. A nonzero result leaves the request queued and ends
                    // the walk.
                    c.A0 = _m.ReadU32(c.S1 + 64u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 64u, c.A0);
                    c.A2 = _m.ReadU32(c.V1 + 96u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 96u, c.A2);
                    c.A1 = _m.ReadU32(c.S1 + 72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 72u, c.A1);
                    lhs = c.A2;
                    c.A2 = lhs - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-1), c.A2, lhs);
                    // Before each call, RA is loaded with the guest address of the instruction
                    // that follows it, so RA holds the value a guest call would leave.
                    c.RA = 0x800FD5E4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    inbetween(c, m);
                    // A0 is set to the stream before V0 is tested, so it is already the first
                    // freerequest argument. On the break path it goes unused.
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    if (c.V0 != 0u) {
                        break;
                    }
                    // freerequest gets the stream and the object at offset 76, not the request
                    // itself. The head is then re-read through offset 76, so the loop sees the
                    // list as freerequest left it.
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 0x800FD5F4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    freerequest(c, m);
                    c.S0 = _m.ReadU32(c.S1 + 76u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 + 76u, c.S0);
                    c.V0 = _m.ReadU32(c.S0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                } while (c.V0 != 0u);
            }
            // Restores SR to its entry value, including whatever bits 0 and 10 held then.
            c.SR = c.S2;

            // below compares unsigned positions. The difference A2 - V1 is only used when offset
            // 72 lies below the cursor at 64.
            c.A2 = _m.ReadU32(c.S1 + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 64u, c.A2);
            c.V1 = _m.ReadU32(c.S1 + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72u, c.V1);
            c.V0 = (uint)(c.V1 < c.A2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 6, c.V0, c.V1, c.A2);
            bool below = c.V0 != 0u;
            c.V0 = c.A2 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 3, c.V0, c.A2, c.V1);

            bool checkLength;
            bool setMode = false;
            // In this case the room is the gap up to the cursor minus one byte. Example: 64 at
            // 0x...1000 and 72 at 0x...0400 gives A1 = 3071, which is under 8192, so 2 is stored
            // at offset 40.
            if (below) {
                c.A1 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-1), c.A1, c.V0);
                checkLength = true;
            } else {
                checkLength = false;
                // Otherwise the room is the tail from 72 to the end address at offset 36, less 8
                // bytes. Those 8 bytes are the size of the wrap record written below.
                c.V0 = _m.ReadU32(c.S1 + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 36u, c.V0);
                lhs = c.V0;
                c.V0 = lhs - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, c.V1);
                c.A1 = c.V0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-8), c.A1, c.V0);
                c.V0 = (uint)((int)c.A1 < 8192 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)8192, c.V0, c.A1);
                // A tail of 8192 bytes or more skips relocation and goes straight to the refill,
                // with A1 as the room.
                if (c.V0 != 0u) {
                    c.A1 = _m.ReadU32(c.S1 + 68u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 68u, c.A1);
                    c.A0 = _m.ReadU32(c.S1 + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 32u, c.A0);
                    // S0 is the length of the span from 68 to 72. If the space from the buffer
                    // start (32) up to the cursor (64) cannot hold S0+1 bytes, nothing is moved
                    // and 2 is stored at 40.
                    c.S0 = c.V1 - c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 3, 5, c.S0, c.V1, c.A1);
                    c.V0 = c.A2 - c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 4, c.V0, c.A2, c.A0);
                    c.V1 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)1, c.V1, c.S0);
                    lhs = c.V0;
                    c.V0 = (uint)((int)lhs < (int)c.V1 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, c.V1);
                    if (c.V0 != 0u) {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        setMode = true;
                    } else {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // For relocation, func_800EB420 gets the buffer start, the old value of
                        // 68, and the span length. A record (0xFFFFFFFF, 8) is then written where
                        // 68 points, so the skip loop jumps back to offset 32 there. Finally 68
                        // and 72 are rebased to the start.
                        c.A2 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                        c.RA = 0x800FD674u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800EB420(c, m);
                        c.V1 = _m.ReadU32(c.S1 + 68u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 68u, c.V1);
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        _m.WriteU32(c.V1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                        c.V0 = 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        _m.WriteU32(c.V1 + 4u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
                        c.A0 = _m.ReadU32(c.S1 + 32u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 32u, c.A0);
                        c.V0 = _m.ReadU32(c.S1 + 64u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 64u, c.V0);
                        // Example: start B, end B+0x10000, cursor B+0x5000, 68 at B+0xE000, 72 at
                        // B+0xF000. The tail is 4088 and the 4096-byte span fits in 20480, so 68
                        // becomes B, 72 becomes B+0x1000, and A1 = 16383, which allows a refill.
                        c.V1 = c.A0 + c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 16, c.V1, c.A0, c.S0);
                        lhs = c.V0;
                        c.V0 = lhs - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, c.V1);
                        c.A1 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-1), c.A1, c.V0);
                        _m.WriteU32(c.S1 + 68u, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 68u, c.A0);
                        _m.WriteU32(c.S1 + 72u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 72u, c.V1);
                        checkLength = true;
                    }
                }
            }

            // The room is compared as a signed value. Anything below 8192, including a negative
            // value, is too small to refill, and the word at 40 becomes 2 instead.
            if (checkLength) {
                c.V0 = (uint)((int)c.A1 < 8192 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)8192, c.V0, c.A1);
                setMode = c.V0 != 0u;
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }

            if (setMode) {
                _m.WriteU32(c.S1 + 40u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 40u, c.V0);
            } else {
                // S0 is the object at offset 80. Its word at 16 equal to 1 selects the
                // func_800EB420 and readcallback path; any other value selects FILE_read.
                c.S0 = _m.ReadU32(c.S1 + 80u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 + 80u, c.S0);
                c.V1 = _m.ReadU32(c.S0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool direct = c.V1 == c.V0;
                c.V0 = 8192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (!direct) {
                    // The FILE_read path always requests 8192 bytes whatever the room is, storing
                    // that length at 168 and passing it in A3. Arguments five and six go on the
                    // stack: the entry A1 at SP+16 and the stream at SP+20.
                    _m.WriteU32(c.S1 + 168u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 168u, c.V0);
                    _m.WriteU32(c.SP + 16u, c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16u, c.S4);
                    _m.WriteU32(c.SP + 20u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
                    c.A0 = _m.ReadU32(c.S1 + 156u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 156u, c.A0);
                    c.A1 = _m.ReadU32(c.S1 + 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 160u, c.A1);
                    c.A2 = _m.ReadU32(c.S1 + 72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 72u, c.A2);
                    c.A3 = _m.ReadU32(c.S1 + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 168u, c.A3);
                    c.RA = 0x800FD754u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    FILE_read(c, m);
                    // The result is kept at offset 164. A nonzero value is passed to
                    // FILE_callbackop together with the constant 0x800FD254 (0x80100000 minus
                    // 11692).
                    _m.WriteU32(c.S1 + 164u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 164u, c.V0);
                    if (c.V0 != 0u) {
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.A1 = 0x80100000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        lhs = c.A1;
                        c.A1 = lhs - 11692u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-11692), c.A1, lhs);
                        c.RA = 0x800FD76Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        FILE_callbackop(c, m);
                    }
                } else {
                    // The length is the room A1, clipped with a signed compare so that offset 160
                    // plus the length does not pass the limit at S0+88. Example: 160 = 0x7000,
                    // room 0x4000, limit 0x9000 gives 0x2000.
                    c.A0 = _m.ReadU32(c.S1 + 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 160u, c.A0);
                    c.V1 = _m.ReadU32(c.S0 + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
                    c.V0 = c.A0 + c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 5, c.V0, c.A0, c.A1);
                    lhs = c.V0;
                    c.V0 = (uint)((int)c.V1 < (int)lhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, c.V1, lhs);
                    bool clipped = c.V0 != 0u;
                    c.V0 = c.V1 - c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, c.V1, c.A0);
                    if (clipped) {
                        _m.WriteU32(c.S1 + 168u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 168u, c.V0);
                    } else {
                        _m.WriteU32(c.S1 + 168u, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 168u, c.A1);
                    }
                    // func_800EB420 gets the position at 72, the pointer at S0+84 and the chosen
                    // length. Afterwards S0+84 advances by that same length.
                    c.A0 = _m.ReadU32(c.S1 + 72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 72u, c.A0);
                    c.A1 = _m.ReadU32(c.S0 + 84u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 84u, c.A1);
                    c.A2 = _m.ReadU32(c.S1 + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 168u, c.A2);
                    c.RA = 0x800FD708u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800EB420(c, m);
                    // readcallback is called with A0 and A1 both zero and A2 set to the stream.
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                    c.V0 = _m.ReadU32(c.S0 + 84u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 84u, c.V0);
                    c.V1 = _m.ReadU32(c.S1 + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 168u, c.V1);
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    lhs = c.V0;
                    c.V0 = lhs + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, c.V1);
                    _m.WriteU32(c.S0 + 84u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 84u, c.V0);
                    c.RA = 0x800FD728u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    readcallback(c, m);
                }
            }

            // Reloads the six saved registers from the frame and pops its 48 bytes, leaving SP as
            // it was on entry.
            c.RA = _m.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
            c.S4 = _m.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
            c.S3 = _m.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
            c.S2 = _m.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = _m.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = _m.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            lhs = c.SP;
            c.SP = lhs + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, lhs);
        }
    }

}
