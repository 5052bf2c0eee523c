/*
 * Submits a GPU command for an emulated MIPS routine, either straight to a handler or through a
 * 64-slot ring; A0 is the handler address, A1 a data pointer, A2 a byte count and A3 an extra
 * argument, and all four stay in S3, S0, S1 and S2 across calls. It first waits until the ring
 * (head at 0x80124ab4, tail at 0x80124ab8) has room. The wait uses a timeout armed by
 * _gpu_arm_timeout and calls _gpu_que_drain on each full pass. With the mask from SetIntrMask_nfs4
 * held, it runs the handler at once when a flag byte is zero, or when the ring is empty and two
 * status checks pass. Otherwise it fills the slot at the head, advances the head and drains. V0
 * returns -1 on timeout, 0 after a direct call, or the number of entries left queued.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Each register write below is followed by a PgxpCpu call, guarded by Pgxp.CpuTracking, that
    /// uses MIPS register numbers (1 = At, 2 = V0, 3 = V1, 4 = A0, 16–19 = S0–S3, 29 = SP, 31 =
    /// RA), so changing a register assignment means changing its tracking call as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _gpu_que_push_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // --- entry prologue ---
        uint spBefore = c.SP;
        // Opens a 0x28-byte frame with S0–S3 at +0x10..+0x1c and RA at +0x20; the epilogue reloads
        // them from the same offsets and moves SP back up by the same amount.
        c.SP = (uint)(c.SP - 0x28 & 0xffffffff);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x28, c.SP, spBefore);
        mem.WriteU32(c.SP + 0x1c, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1c, c.S3);
        // The arguments move into callee-saved S registers because the helper calls below may
        // overwrite A0–A3 and V0–V1.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        mem.WriteU32(c.SP + 0x14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        mem.WriteU32(c.SP + 0x18, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
        mem.WriteU32(c.SP + 0x20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
        c.S2 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
        // Before each helper call, RA is set to the address just past the emulated call site, as a
        // jal would set it.
        c.RA = 0x800EFCE4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Arms the timeout that the wait loop tests through _gpu_check_timeout.
        _gpu_arm_timeout(c, m);
        // check+drain loop: wait while the queue is full
        bool timedOut = false;
        while (true)
        {
            // The ring is full when advancing the head by one, wrapped to 0..63 by & 0x3f, would
            // land on the tail; e.g. head 63 and tail 0 give 64 & 0x3f = 0, which is full, so at
            // most 63 entries are held at once.
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x4ab4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4ab4, c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 0x4ab8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4ab8, c.V1);
            uint queueHead = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, queueHead);
            uint nextHead = c.V0;
            c.V0 = (uint)(c.V0 & 0x3f);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x3f, c.V0, nextHead);
            // There is room, so leave with timedOut false and go on to submit.
            if (c.V0 != c.V1)
            {
                break;
            }
            // Interrupts are polled on each pass because this loop can only end when the tail
            // moves or the timeout fires.
            Interrupts.Poll(c, m);
            c.RA = 0x800EFCF4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _gpu_check_timeout(c, m);
            // A nonzero V0 from _gpu_check_timeout ends the wait with V0 = -1 as the result, and
            // timedOut skips all submission so only the epilogue runs.
            if (c.V0 != 0)
            {
                c.V0 = unchecked((uint)-1);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                timedOut = true;
                break;
            }
            // Sets V0 as the timeout branch does; it does not steer the loop, because the next
            // pass reloads V0 from the head index.
            c.V0 = unchecked((uint)-1);
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.RA = 0x800EFD04u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Drains queued entries to free a slot, then the loop checks again for room.
            _gpu_que_drain(c, m);
        }
        if (!timedOut)
        {
            // SetIntrMask_nfs4 is called with 0, and the V0 it returns is stored at 0x80124abc.
            // Both submit paths later pass that stored value back to it, so every check and slot
            // write below runs between these two calls.
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x800EFD2Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetIntrMask_nfs4(c, m);
            // A0 points at a state block at 0x8012498c. Its byte at +1 decides whether the ring
            // and status checks apply, and its word at +8 is set to 1 on either branch.
            c.A0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint pre_a0 = c.A0;
            c.A0 = c.A0 + 0x498c;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x498c, c.A0, pre_a0);
            c.At = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At + 0x4abc, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4abc, c.V0);
            // A byte load carries no tracked value, so V1's tracking is invalidated.
            c.V1 = mem.ReadU8(c.A0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool runDirect = true;
            // With the byte at +1 zero, the handler runs directly without looking at the ring.
            if (c.V1 == 0)
            {
                mem.WriteU32(c.A0 + 0x08, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x08, c.V0);
            }
            else
            {
                mem.WriteU32(c.A0 + 0x08, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x08, c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 0x4ab4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4ab4, c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x4ab8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4ab8, c.V0);
                // A nonempty ring (head not equal to tail) sends the command to the queue, so in
                // this branch it is not run ahead of entries already waiting.
                if (c.V1 != c.V0)
                {
                    runDirect = false;
                }
                else
                {
                    // Loads the word through the address stored at 0x80124aa0 and queues if its
                    // bit 0x01000000 is set, then queues if the word at state block +0x0c is
                    // nonzero; runDirect stays true only when both are clear.
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 0x4aa0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4aa0, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0, c.V0);
                    c.V1 = 0x01000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint tmp1317 = c.V0, tmp1318 = c.V1;
                    c.V0 = (uint)(tmp1317 & tmp1318);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp1317, tmp1318);
                    if (c.V0 != 0)
                    {
                        runDirect = false;
                    }
                    else
                    {
                        c.V0 = mem.ReadU32(c.A0 + 0x0c);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x0c, c.V0);
                        if (c.V0 != 0)
                        {
                            runDirect = false;
                        }
                    }
                }
            }
            if (runDirect)
            {
                // The status word is read through the address stored at 0x80124a94, and the loop
                // spins until its bit 0x04000000 is set. Interrupts are polled on each pass, and
                // no timeout applies here.
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 0x4a94);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4a94, c.V1);
                c.A0 = 0x04000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // spin reading the status until the ready bit is set
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    uint gpuStatus = c.V0, readyBit = c.A0;
                    c.V0 = gpuStatus & readyBit;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, gpuStatus, readyBit);
                } while (c.V0 == 0);
                // Calls the handler at S3 with A0 = data pointer and A1 = extra argument; the byte
                // count in S1 is not passed on this path.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.RA = 0x800EFDC4u;
                Dispatcher.Call(c, m, c.S3);   // jalr s3 direct
                c.A0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // Passes the mask saved at 0x80124abc back to SetIntrMask_nfs4, then returns 0 to
                // report a direct run.
                c.A0 = mem.ReadU32(c.A0 + 0x4abc);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x4abc, c.A0);
                c.RA = 0x800EFDD4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SetIntrMask_nfs4(c, m);
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                // Passes 2 and the address 0x800EFF68 (0x800F0000 - 0x98) to DMACallback_nfs4
                // before the slot is filled.
                c.A1 = 0x800F0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint pre_a1 = c.A1;
                c.A1 = c.A1 - 0x98;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -0x98, c.A1, pre_a1);
                c.A0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x800EFDECu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DMACallback_nfs4(c, m);
                // copy the packet words into the queue slot (s1 = byte count)
                if (c.S1 == 0)
                {
                    // With a zero byte count, the data pointer itself goes into the slot. Each
                    // slot is 96 bytes (head * 3 << 5), and its fields lie at 0x80140000 + head*96
                    // minus 0xc4 (handler), 0xc0 (data pointer), 0xbc (extra argument) and 0xb8
                    // (copied words). For example, head 2 puts the handler at 0x8013FFFC, the
                    // pointer at 0x80140000 and the data from 0x80140008.
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 0x4ab4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4ab4, c.V1);
                    uint headC = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, headC);
                    uint twiceC = c.V0, onceC = c.V1;
                    c.V0 = twiceC + onceC;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, twiceC, onceC);
                    uint tripleC = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, tripleC);
                    c.At = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    uint slotHiC = c.At, slotOffC = c.V0;
                    c.At = slotHiC + slotOffC;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, slotHiC, slotOffC);
                    mem.WriteU32(c.At - 0xc0, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At - 0xc0, c.S0);
                }
                else
                {
                    // T0 is the base of the data areas (0x8013FF48 = 0x80140000 - 0xb8), A3 walks
                    // the source from S0, and A2 counts the words copied.
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.T0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                    uint pre_t0 = c.T0;
                    c.T0 = c.T0 - 0xb8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, -0xb8, c.T0, pre_t0);
                    c.A3 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // The word count is the byte count divided by 4, rounded toward zero: a
                        // negative count gets +3 before the arithmetic shift. So 10 bytes give 2
                        // words and the 2 trailing bytes are not copied, while -5 gives -1 and
                        // nothing is copied. The count is recomputed from S1 on every pass.
                        if ((int)c.V0 < 0)
                        {
                            uint byteCount = c.V0;
                            c.V0 = c.V0 + 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, byteCount);
                        }
                        uint byteTotal = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, byteTotal);
                        uint cur = c.A2, rem = c.V0;
                        c.V0 = (int)cur < (int)rem ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, cur, rem);
                        // Stops once the index is no longer below the word count, using a signed
                        // compare.
                        if (c.V0 == 0)
                        {
                            uint loop_base = c.A2;
                            c.A0 = c.A2 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 2, c.A0, loop_base);
                            break;
                        }
                        uint base_idx = c.A2;
                        c.A0 = c.A2 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 2, c.A0, base_idx);
                        // Loads one source word and writes it to data base + head*96 + index*4,
                        // using the index from before the increment; the head is re-read from
                        // memory on every pass.
                        c.A1 = mem.ReadU32(c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3, c.A1);
                        uint tA3 = c.A3;
                        c.A3 = c.A3 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, tA3);
                        c.V1 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = mem.ReadU32(c.V1 + 0x4ab4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4ab4, c.V1);
                        uint t6 = c.A2;
                        c.A2 = c.A2 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, t6);
                        uint headIdx = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, headIdx);
                        uint twice = c.V0, once = c.V1;
                        c.V0 = twice + once;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, twice, once);
                        uint triple = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, triple);
                        uint slotOff = c.V0, dataBase = c.T0;
                        c.V0 = slotOff + dataBase;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, slotOff, dataBase);
                        uint wordOff = c.A0, slotData = c.V0;
                        c.A0 = wordOff + slotData;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, wordOff, slotData);
                        mem.WriteU32(c.A0, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
                        c.V0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    }
                    // store the address of the slot's data area in the slot
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Stores the address of this slot's data area (data base + head*96) in the
                    // slot's pointer field, so that field names the copy rather than the caller's
                    // buffer.
                    c.V0 = mem.ReadU32(c.V0 + 0x4ab4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4ab4, c.V0);
                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 + 0x4ab4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4ab4, c.V1);
                    uint headA = c.V0;
                    c.A0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, headA);
                    uint twiceA = c.A0, onceA = c.V0;
                    c.A0 = twiceA + onceA;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, twiceA, onceA);
                    uint tripleA = c.A0;
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, tripleA);
                    uint headB = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, headB);
                    uint twiceB = c.V0, onceB = c.V1;
                    c.V0 = twiceB + onceB;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, twiceB, onceB);
                    uint tripleB = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, tripleB);
                    c.V1 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint dataHi = c.V1;
                    c.V1 = c.V1 - 0xb8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -0xb8, c.V1, dataHi);
                    uint slotOffB = c.V0, dataBaseB = c.V1;
                    c.V0 = slotOffB + dataBaseB;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, slotOffB, dataBaseB);
                    c.At = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    uint slotHiA = c.At, slotOffA = c.A0;
                    c.At = slotHiA + slotOffA;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 4, c.At, slotHiA, slotOffA);
                    mem.WriteU32(c.At - 0xc0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0xc0, c.V0);
                }
                // store the second argument in the slot
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Stores the extra argument S2 in the slot at 0x80140000 + head*96 - 0xbc.
                c.V1 = mem.ReadU32(c.V1 + 0x4ab4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4ab4, c.V1);
                uint headD = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, headD);
                uint twiceD = c.V0, onceD = c.V1;
                c.V0 = twiceD + onceD;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, twiceD, onceD);
                uint tripleD = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, tripleD);
                c.At = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint slotHiD = c.At, slotOffD = c.V0;
                c.At = slotHiD + slotOffD;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, slotHiD, slotOffD);
                mem.WriteU32(c.At - 0xbc, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At - 0xbc, c.S2);
                // store the handler in the slot
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Stores the handler address S3 in the slot's first word, at 0x80140000 + head*96
                // - 0xc4.
                c.V1 = mem.ReadU32(c.V1 + 0x4ab4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4ab4, c.V1);
                uint headE = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, headE);
                uint twiceE = c.V0, onceE = c.V1;
                c.V0 = twiceE + onceE;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, twiceE, onceE);
                uint tripleE = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, tripleE);
                c.At = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                uint slotHiE = c.At, slotOffE = c.V0;
                c.At = slotHiE + slotOffE;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, slotHiE, slotOffE);
                mem.WriteU32(c.At - 0xc4, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.At - 0xc4, c.S3);
                // advance the queue head
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The head advances only after every slot field is written, and it wraps at 64, so
                // head 63 becomes 0. The saved mask is then passed back to SetIntrMask_nfs4 and
                // the ring is drained.
                c.V0 = mem.ReadU32(c.V0 + 0x4ab4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4ab4, c.V0);
                c.A0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 + 0x4abc);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x4abc, c.A0);
                uint oldHead = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, oldHead);
                uint wrnext = c.V0;
                c.V0 = (uint)(c.V0 & 0x3f);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x3f, c.V0, wrnext);
                c.At = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 0x4ab4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0x4ab4, c.V0);
                c.RA = 0x800EFF28u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SetIntrMask_nfs4(c, m);
                c.RA = 0x800EFF30u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _gpu_que_drain(c, m);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Returns the number of entries still queued after the drain as (head - tail) &
                // 0x3f; e.g. head 5 and tail 62 give -57 & 0x3f = 7.
                c.V0 = mem.ReadU32(c.V0 + 0x4ab4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4ab4, c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 0x4ab8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4ab8, c.V1);
                uint tA = c.V0, tB = c.V1;
                c.V0 = tA - tB;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tA, tB);
                uint ff = c.V0;
                c.V0 = (uint)(c.V0 & 0x3f);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x3f, c.V0, ff);   // subu v0,v0,v1; andi v0,0x3f
            }
        }

        // The epilogue is reached on all three outcomes. It reloads RA and S0–S3 from the frame
        // and releases the 0x28 bytes, leaving V0 as the result.
        c.RA = mem.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
        c.S3 = mem.ReadU32(c.SP + 0x1c);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1c, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        uint spOnExit = c.SP;
        c.SP = (uint)(c.SP + 0x28 & 0xffffffff);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x28, c.SP, spOnExit);
    }
}
