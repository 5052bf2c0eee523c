/*
 * Stream-record routines translated from MIPS, run against a shared CpuContext register file and
 * PSMemory. STREAM_get, STREAM_release and STREAM_gettable each open a 32-byte stack frame and
 * pass the slots at SP+16 and SP+20 to validatehandle as out-parameters. They bail out when it
 * returns nonzero. The SP+20 slot then points at a per-handle block whose word at +8 is a running
 * count and whose word at +12 is the current record. The SP+16 slot points at a descriptor whose
 * words at +32 and +36 bound the record area. Each wrapper shown here runs a mod hook from
 * __HookSlots when one is registered, and otherwise runs the _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public unsafe static partial class nfs4_nfs4
    {
        /// <summary>
        /// The caller's A0 reaches validatehandle untouched. V0 returns the current record pointer,
        /// or 0 when validation fails or the handle's count is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void STREAM_get_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var orig_sp = c.SP;
            c.SP = c.SP - 32u;
            // Each PgxpCpu call mirrors the preceding register or memory operation into the PGXP
            // tracker using MIPS register numbers (29 = SP, 31 = RA); it only runs when
            // CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, orig_sp);
            // RA must be saved because setting up the validatehandle call overwrites it; it is
            // reloaded at L_0.
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            {
                uint originalAddr = c.SP;
                // A1 and A2 point validatehandle at the two frame slots it fills; the code below
                // reads them back from SP+16 and SP+20.
                c.A1 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, originalAddr);
            }
            {
                uint originalAddr = c.SP;
                c.A2 = c.SP + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, originalAddr);
            }
            c.RA = 2148524908u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            validatehandle(c, m);
            {
                uint rhs = c.V0;
                // V0 is zeroed before the branch (the saved rhs is tested), so a failed validation
                // returns 0.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);

                if (rhs != 0u){
                    goto L_0;

                }
            }
            // This reloads the per-handle block pointer that validatehandle stored at SP+20.
            c.A1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
            c.V0 = mem.ReadU32(c.A1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8u, c.V0);
            {
                uint rhs = c.V0;
                c.V1 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

                // A zero count returns 0 without touching the record or +12.
                if (rhs == 0u){
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);

                    goto L_0;

                }
            }
            // A3 is the current record. Its word at +4 carries a top byte and a 24-bit length in
            // the low bits.
            c.A3 = mem.ReadU32(c.A1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A1 + 12u, c.A3);
            c.V0 = mem.ReadU32(c.A3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 4u, c.V0);
            {
                uint originalAddr = c.V1;
                // V1 becomes 0x00FFFFFF (the lui value 0x00FF0000 ORed with 0xFFFF).
                c.V1 = c.V1 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)65535), c.V1, originalAddr);
            }
            {
                uint lhs = c.V0;
                uint rhs = c.V1;
                c.A0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 2, 3, c.A0, lhs, rhs);
            }
            // Writing the masked value back clears the record's top byte. For example, 0x05000040
            // becomes 0x00000040 and the length is 0x40.
            mem.WriteU32(c.A3 + 4u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A3 + 4u, c.A0);
            // SR is saved in V1, ANDed with a constant mask, and restored after the count update.
            // The read-modify-write of +8 therefore happens under the masked SR.
            c.V1 = c.SR;
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.At = 4294966270u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            {
                uint lhs = c.V1;
                uint rhs = c.At;
                c.T0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 3, 1, c.T0, lhs, rhs);
            }
            c.SR = c.T0;
            c.V0 = mem.ReadU32(c.A1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8u, c.V0);
            {
                uint lhs = c.V0;
                uint rhs = c.A0;
                // The record length is subtracted from the count. For example, 0x100 - 0x40 leaves
                // 0xC0.
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
            }
            mem.WriteU32(c.A1 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 8u, c.V0);
            c.SR = c.V1;
            {
                uint rhs = c.V0;
                // The test is signed. A count of 0 or below returns the record but leaves +12
                // unchanged, so no next record is searched for.
                if (unchecked((int)(rhs) <= 0)){
                    c.V0 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);

                    goto L_0;

                }
            }
            // This repeats the move done on the early-exit path, so V0 holds the record on both
            // paths.
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            // The handle's word at +4 is read here, before A1 is overwritten with the next-record
            // address.
            c.V0 = mem.ReadU32(c.A1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, c.V0);
            {
                uint lhs = c.A3;
                uint rhs = c.A0;
                // The first candidate is the record address plus its length. For example,
                // 0x80100000 + 0x40 gives 0x80100040.
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 7, 4, c.A1, lhs, rhs);
            }
            {
                uint lhs = c.V0;
                uint lhs2 = lhs;
                // Only the low byte survives the shift. For example, 0x00000005 becomes
                // 0x05000000, the value each candidate's top byte is compared against.
                c.A2 = lhs << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 24, c.A2, lhs2);
            }
            c.V0 = mem.ReadU32(c.A1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, c.V0);
            c.V1 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                uint lhs = c.V0;
                uint rhs = c.V1;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            }
            {
                uint lhs = c.V0;
                uint rhs = c.A2;
                // If the first candidate's top byte already matches, the search loop is skipped
                // entirely.
                if (lhs != rhs){
                    // The loop constants are: T2 is the all-ones marker, T0 is the descriptor from
                    // SP+16, V1 is the 24-bit length mask, and T1 is the top-byte mask.
                    c.T2 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                    c.T0 = mem.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 16u, c.T0);
                    c.V1 = 16711680u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    {
                        uint originalAddr = c.V1;
                        c.V1 = c.V1 | 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)65535), c.V1, originalAddr);
                    }
                    c.T1 = 4278190080u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                    while (true) {
                        // Interrupts are polled on every pass because the loop only ends when a
                        // matching record is found.
                        Interrupts.Poll(c, m);

                        c.V0 = mem.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        // A first word of 0xFFFFFFFF means the walk continues from the
                        // descriptor's word at +32 instead of stepping forward.
                        if (c.V0 == c.T2){
                            c.A1 = mem.ReadU32(c.T0 + 32u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 32u, c.A1);
                        }
                        else {
                            c.V0 = mem.ReadU32(c.A1 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, c.V0);
                            {
                                uint lhs2 = c.V0;
                                uint rhs2 = c.V1;
                                c.A0 = lhs2 & rhs2;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 2, 3, c.A0, lhs2, rhs2);
                            }
                            {
                                uint lhs2 = c.A1;
                                uint rhs2 = c.A0;
                                // Otherwise the walk steps past the candidate by its 24-bit
                                // length.
                                c.A1 = lhs2 + rhs2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 4, c.A1, lhs2, rhs2);
                            }
                        }
                        c.V0 = mem.ReadU32(c.A1 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, c.V0);
                        {
                            uint lhs2 = c.V0;
                            uint rhs2 = c.T1;
                            c.V0 = lhs2 & rhs2;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, lhs2, rhs2);
                        }
                        {
                            uint rhs2 = c.A2;
                            if (c.V0 == rhs2){
                                break;

                            }
                        }
                    }
                }
                // The handle pointer is reread from SP+20 because V0 was reused. The found record
                // becomes the new current record at +12.
                c.V0 = mem.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20u, c.V0);
                mem.WriteU32(c.V0 + 12u, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 12u, c.A1);
                // The returned value is the record taken at the start, not the one just found.
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            }
            // Every exit path converges here, so RA is restored and the 32-byte frame is popped on
            // all of them.
            L_0:;
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            {
                uint originalAddr = c.SP;
                c.SP = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, originalAddr);
            }
        }

        /// <summary>
        /// When slot 2247 holds a hook, it replaces the whole body, including handle validation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2247)]
        public static void STREAM_release(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2247];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            STREAM_release_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void STREAM_release_Orig(CpuContext c, IMemory m)
        {
            // A1 carries the record pointer to release; the handle is passed through in A0 to
            // validatehandle.
            var mem = (PSMemory)m;
            var orig_sp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, orig_sp);
            // S0 is callee-saved and is used here to keep the record pointer across calls, so its
            // old value is stored and restored at exit.
            mem.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // The record pointer is copied out of A1 before A1 is reused as an out-pointer.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            {
                uint originalAddr = c.SP;
                c.A1 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, originalAddr);
            }
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            {
                uint originalAddr = c.SP;
                c.A2 = c.SP + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, originalAddr);
            }
            c.RA = 2148525208u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            validatehandle(c, m);
            {
                uint rhs = c.V0;
                // Only a zero result from validatehandle proceeds; otherwise the routine returns
                // with no effect.
                if (rhs == 0u){
                    // A0 holds the descriptor from SP+16 and stays there as the argument for
                    // decbufferusage.
                    c.A0 = mem.ReadU32(c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                    c.V0 = mem.ReadU32(c.A0 + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 32u, c.V0);
                    {
                        uint lhs = c.S0;
                        uint rhs2 = c.V0;
                        // A pointer below the descriptor's word at +32 is ignored.
                        c.V0 = (uint)(lhs < rhs2 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 2, c.V0, lhs, rhs2);
                    }
                    rhs = c.V0;
                    if (rhs == 0u){
                        c.V0 = mem.ReadU32(c.A0 + 36u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 36u, c.V0);
                        {
                            uint originalAddr = c.V0;
                            // The upper bound is the word at +36 minus 8, inclusive. For example,
                            // with bounds 0x1000 and 0x2000, pointers from 0x1000 to 0x1FF8 are
                            // accepted.
                            c.V0 = c.V0 - 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-8)), c.V0, originalAddr);
                        }
                        {
                            uint lhs = c.V0;
                            uint rhs2 = c.S0;
                            c.V0 = (uint)(lhs < rhs2 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 16, c.V0, lhs, rhs2);
                        }
                        rhs = c.V0;
                        if (rhs != 0u){
                            // An out-of-range pointer does nothing further; V1 is loaded on both
                            // branches only to keep them parallel.
                            c.V1 = 4294967294u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        }
                        else {
                            c.V1 = 4294967294u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            c.V0 = mem.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                            rhs = c.V1;
                            // A first word of 0xFFFFFFFE marks a released record, so releasing the
                            // same record again is a no-op.
                            if (c.V0 != rhs){
                                // The record's +4 word is read before the record is marked, then
                                // passed in A1 to decbufferusage along with the descriptor in A0.
                                c.A1 = mem.ReadU32(c.S0 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 4u, c.A1);
                                mem.WriteU32(c.S0, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                                c.RA = 2148525296u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                decbufferusage(c, m);
                                // SR is saved in A1, masked, and restored after the test-and-set
                                // of the descriptor's word at +40.
                                c.A1 = c.SR;
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                c.At = 4294966270u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                                {
                                    uint lhs = c.A1;
                                    uint rhs2 = c.At;
                                    c.T0 = lhs & rhs2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 5, 1, c.T0, lhs, rhs2);
                                }
                                c.SR = c.T0;
                                // The descriptor is reread from its stack slot rather than reused
                                // from a register after the decbufferusage call.
                                c.V1 = mem.ReadU32(c.SP + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1);
                                c.A0 = mem.ReadU32(c.V1 + 40u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 40u, c.A0);
                                c.A2 = 2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                rhs = c.A2;
                                // A value of 2 at +40 is replaced with 1. Any other value is left
                                // alone, and V0 is set to 1 on both branches.
                                if (c.A0 != rhs){
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                else {
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    mem.WriteU32(c.V1 + 40u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 40u, c.V0);
                                }
                                c.SR = c.A1;
                                rhs = c.A2;
                                // A0 still holds the old value of +40, so the stream is restarted
                                // only when the state was 2.
                                if (c.A0 == rhs){
                                    c.A0 = mem.ReadU32(c.SP + 16u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                                    c.V0 = mem.ReadU32(c.A0 + 56u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 56u, c.V0);
                                    rhs = c.V0;
                                    // A1 comes from +48 when the word at +56 is nonzero, and from
                                    // +44 otherwise.
                                    if (rhs != 0u){
                                        c.A1 = mem.ReadU32(c.A0 + 48u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 48u, c.A1);
                                    }
                                    else {
                                        c.A1 = mem.ReadU32(c.A0 + 44u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 44u, c.A1);
                                    }
                                    c.RA = 2148525416u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // restartstream receives the descriptor in A0 and the selected
                                    // word in A1.
                                    restartstream(c, m);
                                }
                            }
                        }
                    }
                }
            }
            // RA and S0 are restored from their frame slots on every path before the frame is
            // popped.
            c.RA = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            {
                uint originalAddr = c.SP;
                c.SP = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, originalAddr);
            }
        }

        /// <summary>
        /// When slot 2248 holds a hook, it replaces the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2248)]
        public static void STREAM_gettable(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2248];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            STREAM_gettable_Orig(c, m);
        }

        /// <summary>
        /// Returns the handle's word at +8 (the count that STREAM_get lowers), or 0 when validation
        /// fails. A zero count therefore looks the same as a failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void STREAM_gettable_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var orig_sp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, orig_sp);
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            {
                uint originalAddr = c.SP;
                c.A1 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, originalAddr);
            }
            {
                uint originalAddr = c.SP;
                c.A2 = c.SP + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, originalAddr);
            }
            c.RA = 2148525452u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            validatehandle(c, m);
            {
                uint rhs = c.V0;
                // V0 is cleared before testing the saved result, so a failure returns 0.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);

                if (rhs != 0u){
                    goto L_1;

                }
            }
            // The per-handle block pointer that validatehandle wrote at SP+20 is dereferenced to
            // fetch its count.
            c.V0 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20u, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
            // Both paths converge here to restore RA and pop the frame.
            L_1:;
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            {
                uint originalAddr = c.SP;
                c.SP = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, originalAddr);
            }
        }

        /// <summary>
        /// Slot 2249 dispatches to a registered hook when present, and otherwise to
        /// func_800FE5B0_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2249)]
        public static void func_800FE5B0(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2249];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_800FE5B0_Orig(c, m);
        }
    }
}
