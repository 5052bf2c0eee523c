/*
 * Sends one request through bytes written at addresses held in global words, then usually waits
 * for it to finish. The low byte of A0 selects entries in several word tables. If that byte's
 * parameter count is nonzero, A1 must point to parameter bytes. CD_sync is called, then the
 * parameters and the request byte are written, and the method returns at once when A3 is nonzero.
 * Otherwise a wait loop checks a VSync_nfs4-based deadline and a pass counter, calls
 * CheckCallback_nfs4, drains CD_get_intr into stored handler words, and then copies eight status
 * bytes to the A2 buffer. V0 returns -2, -1 or 0, and each PgxpCpu call runs only while
 * Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Works on the emulated register file and memory. A0 to A3 are the inputs and the result
        /// is left in V0. The frame is 56 bytes and holds RA and S0 to S6, which are restored at
        /// L_800F2C80 before the single return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void CD_cw_Orig(CpuContext c, IMemory m) {
                // The cast means the memory passed in must be a PSMemory; any other IMemory
                // implementation throws InvalidCastException here.
                PSMemory mem = (PSMemory)m;
                // 2148794368 (0x80140000) is the base for most globals below. Offsets such as
                // 4294955584 wrap in 32-bit unsigned addition, so base + 4294955584 is base -
                // 11712.
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // The word at base - 11712 gates the func_801053A8 call in the next branch. It is
                // read again on the missing-parameter path.
                c.V0 = mem.ReadU32((c.V0 + 4294955584));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 4294955584), c.V0); }
                uint t_base = c.SP;
                // 4294967240 wraps to -56, opening the frame. Saved registers go to SP+24 through
                // SP+52, and SP+16 is left free for the fifth argument of the timeout report call.
                c.SP = c.SP + 4294967240;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -56, c.SP, t_base); }
                mem.WriteU32((c.SP + 24), c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 24), c.S0); }
                // Arguments are copied into callee-saved registers so they survive the calls
                // below. S1 takes A0, whose low byte selects table entries; S0 takes A1, the
                // parameter byte pointer; S6 takes A2, the status output buffer; S2 takes A3,
                // where nonzero means do not wait.
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
                mem.WriteU32((c.SP + 48), c.S6);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, (c.SP + 48), c.S6); }
                c.S6 = c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 6, c.S6); }
                mem.WriteU32((c.SP + 32), c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (c.SP + 32), c.S2); }
                c.S2 = c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 7, c.S2); }
                mem.WriteU32((c.SP + 28), c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP + 28), c.S1); }
                c.S1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
                mem.WriteU32((c.SP + 52), c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 52), c.RA); }
                mem.WriteU32((c.SP + 44), c.S5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, (c.SP + 44), c.S5); }
                mem.WriteU32((c.SP + 40), c.S4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (c.SP + 40), c.S4); }
                uint t_base_0 = c.V0;
                // This is a signed compare. The call in the else branch runs only when the gate
                // word is 2 or more, so zero and negative values skip it.
                c.V0 = ((int)(c.V0) < (2) ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)(2), c.V0, t_base_0); }
                if (c.V0 != 0) {
                    // S3 is saved on both sides of the branch so the restore from SP+36 at the
                    // exit is valid on every path.
                    mem.WriteU32((c.SP + 36), c.S3);
                    if (Pgxp.CpuTracking) {  PgxpCpu.Sw(19, (c.SP + 36), c.S3);  }
                }
                else {
                    mem.WriteU32((c.SP + 36), c.S3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (c.SP + 36), c.S3); }
                    uint t_base_1 = c.S1;
                    // The table index is (S1 & 255) * 4. For example, low byte 2 gives offset 8,
                    // so A1 becomes the word at base - 11612 + 8.
                    c.V0 = c.S1 & 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, (ushort)255, c.V0, t_base_1); }
                    uint t_base_2 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t_base_2); }
                    c.A1 = 2148794368;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                    uint acc_t = c.A1;
                    uint add_t = c.V0;
                    c.A1 = acc_t + add_t;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, acc_t, add_t); }
                    c.A1 = mem.ReadU32((c.A1 + 4294955612));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.A1 + 4294955612), c.A1); }
                    // 2147811328 is 0x80050000, and adding 32736 gives the first argument. RA is
                    // loaded with a fixed return address before each direct call, matching what a
                    // jal would leave in that register.
                    c.A0 = 2147811328;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    uint t_base_3 = c.A0;
                    c.A0 = c.A0 + 32736;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(32736), c.A0, t_base_3); }
                    c.RA = 2148566324;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_801053A8(c, m);
                }
                uint t_base_4 = c.S1;
                // V1 keeps (S1 & 255) * 4 after this step. It is reused as the index on the
                // missing-parameter path and again in the compare that chooses which bytes to
                // copy.
                c.V0 = c.S1 & 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, (ushort)255, c.V0, t_base_4); }
                uint t_base_5 = c.V0;
                c.V1 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 2, c.V1, t_base_5); }
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint acc_t_0 = c.V0;
                uint add_t_0 = c.V1;
                c.V0 = acc_t_0 + add_t_0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, acc_t_0, add_t_0); }
                // This word comes from the table at base - 11140. The same table is read later as
                // base - 11396 + 256 and used as the count of parameter bytes to write, so a
                // nonzero entry here means the request needs a parameter pointer.
                c.V0 = mem.ReadU32((c.V0 + 4294956156));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 4294956156), c.V0); }
                // When the count entry is zero, S0 is never checked, and a null A1 is accepted.
                if (c.V0 == 0) {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                }
                else {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    // A request with parameters but a null S0 returns -2 (4294967294). This
                    // happens before CD_sync and before any byte is written. func_801053A8 is
                    // called first, with the base - 11612 table entry, only when the gate word is
                    // positive.
                    if (c.S0 == 0) {
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = mem.ReadU32((c.V0 + 4294955584));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 4294955584), c.V0); }
                        // This gate test is > 0, while the test at entry is >= 2. A gate value of
                        // 1 therefore reaches this call but not the earlier one.
                        if ((int)(c.V0) <= 0) {
                            c.V0 = 4294967294;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            goto L_800F2C80;
                        }
                        c.V0 = 4294967294;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.A1 = 2148794368;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                        uint acc_t_1 = c.A1;
                        uint add_t_1 = c.V1;
                        c.A1 = acc_t_1 + add_t_1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 3, c.A1, acc_t_1, add_t_1); }
                        c.A1 = mem.ReadU32((c.A1 + 4294955612));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.A1 + 4294955612), c.A1); }
                        c.A0 = 2147811328;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        uint t_base_6 = c.A0;
                        c.A0 = c.A0 + 32744;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(32744), c.A0, t_base_6); }
                        c.RA = 2148566408;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_801053A8(c, m);
                        c.V0 = 4294967294;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        goto L_800F2C80;
                    }
                }
                // CD_sync is called with A0 and A1 both zero. A0 was cleared on both sides of the
                // branch above, so the call sees the same arguments on every path.
                c.A1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.RA = 2148566424;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CD_sync(c, m);
                uint t_base_7 = c.S1;
                c.V1 = c.S1 & 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 17, (ushort)255, c.V1, t_base_7); }
                c.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Low byte 2 copies exactly four bytes from S0 into the byte area at base - 11696.
                // Low byte 14 copies one byte to base - 11692. Any other value copies nothing
                // here.
                if (c.V1 != c.V0) {
                    c.V0 = 14;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else {
                    c.V0 = 14;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    uint acc_t_2 = c.S0;
                    uint add_t_2 = c.A0;
                    c.V0 = acc_t_2 + add_t_2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 4, c.V0, acc_t_2, add_t_2); }
                    // The loop runs with A0 = 0, 1, 2 and 3 and exits once A0 reaches 4. On entry
                    // to each pass, V0 holds S0 + A0, the source byte address.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        c.At = 2148794368;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        uint acc_t_3 = c.At;
                        uint add_t_3 = c.A0;
                        c.At = acc_t_3 + add_t_3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 4, c.At, acc_t_3, add_t_3); }
                        // 4294955600 wraps to -11696, so byte A0 of the parameters lands at base -
                        // 11696 + A0.
                        mem.WriteU8((c.At + 4294955600), (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.At + 4294955600), c.V0); }
                        uint t_base_8 = c.A0;
                        c.A0 = c.A0 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(1), c.A0, t_base_8); }
                        uint t_base_9 = c.A0;
                        c.V0 = ((int)(c.A0) < (4) ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, (short)(4), c.V0, t_base_9); }
                        if (c.V0 == 0) {
                            break;
                        }
                        uint acc_t_4 = c.S0;
                        uint add_t_4 = c.A0;
                        c.V0 = acc_t_4 + add_t_4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 4, c.V0, acc_t_4, add_t_4); }
                    }
                    // The S0 + 4 sum in V0 is overwritten two steps later. V1 is recomputed from
                    // S1 so that the compare after this block again tests the low byte.
                    uint acc_t_5 = c.S0;
                    uint add_t_5 = c.A0;
                    c.V0 = acc_t_5 + add_t_5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 4, c.V0, acc_t_5, add_t_5); }
                    uint t_base_10 = c.S1;
                    c.V1 = c.S1 & 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 17, (ushort)255, c.V1, t_base_10); }
                    // V0 is 14 on both sides of the earlier branch, so the compare below tests the
                    // low byte against 14 whichever branch ran.
                    c.V0 = 14;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                if (c.V1 == c.V0) {
                    // Only the first parameter byte is kept for low byte 14. It goes to base -
                    // 11692, next to the four-byte area used for low byte 2.
                    c.V0 = mem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.At = 2148794368;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    mem.WriteU8((c.At + 4294955604), (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.At + 4294955604), c.V0); }
                }
                // Base - 10988 is a two-byte status area. Its first byte is cleared for every
                // request that gets this far. The second byte is cleared only when the base -
                // 11396 table has a nonzero entry for this low byte. The wait loop watches the
                // first byte, and the timeout report reads both.
                c.A1 = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                uint t_base_11 = c.A1;
                c.A1 = c.A1 + 4294956308;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-10988), c.A1, t_base_11); }
                uint t_base_12 = c.V1;
                // A0 = low byte * 4 indexes both the base - 11396 table and, through the +256
                // below, the parameter-count table.
                c.A0 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 3, 2, c.A0, t_base_12); }
                mem.WriteU8(c.A1, (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1, 0); }
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint acc_t_6 = c.V0;
                uint add_t_6 = c.A0;
                c.V0 = acc_t_6 + add_t_6;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, acc_t_6, add_t_6); }
                c.V0 = mem.ReadU32((c.V0 + 4294955900));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 4294955900), c.V0); }
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                if (c.V0 == 0) {
                    uint t_base_13 = c.V1;
                    c.V1 = c.V1 + 4294955900;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-11396), c.V1, t_base_13); }
                }
                else {
                    uint t_base_14 = c.V1;
                    c.V1 = c.V1 + 4294955900;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-11396), c.V1, t_base_14); }
                    // A1 still points at the first status byte, so A1 + 1 is the second one.
                    mem.WriteU8((c.A1 + 1), (byte)0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A1 + 1), 0); }
                }
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // The word at base - 11012 holds an address. A zero byte is written there before
                // the parameters, and the wait loop later reads that same byte and writes back its
                // low two bits.
                c.V0 = mem.ReadU32((c.V0 + 4294956284));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 4294956284), c.V0); }
                mem.WriteU8(c.V0, (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, 0); }
                uint t_base_15 = c.V1;
                // base - 11396 + 256 equals base - 11140, the parameter-count table checked before
                // CD_sync. For low byte 2, the count is read from base - 11132.
                c.V0 = c.V1 + 256;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(256), c.V0, t_base_15); }
                uint acc_t_7 = c.A0;
                uint add_t_7 = c.V0;
                c.V1 = acc_t_7 + add_t_7;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 4, 2, c.V1, acc_t_7, add_t_7); }
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                // The count is compared as signed, so a zero or negative count writes no parameter
                // bytes.
                if ((int)(c.V0) <= 0) {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                }
                else {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    c.A1 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
                    uint acc_t_8 = c.S0;
                    uint add_t_8 = c.A0;
                    c.V0 = acc_t_8 + add_t_8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 4, c.V0, acc_t_8, add_t_8); }
                    // Each pass writes S0[A0] to the address held in the word at base - 11004.
                    // Every byte goes to that same address, not to consecutive ones. The pointer
                    // word and the count (read through A1) are re-read on each pass. The loop ends
                    // once A0 + 1 is no longer below the count, so a count of 3 writes bytes 0, 1
                    // and 2.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V1 = 2148794368;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.V1 = mem.ReadU32((c.V1 + 4294956292));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V1 + 4294956292), c.V1); }
                        c.V0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        mem.WriteU8(c.V1, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, c.V0); }
                        c.V0 = mem.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
                        uint t_base_16 = c.A0;
                        c.A0 = c.A0 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(1), c.A0, t_base_16); }
                        uint slt_l = c.A0;
                        uint slt_r = c.V0;
                        c.V0 = ((int)(slt_l) < (int)(slt_r) ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, slt_l, slt_r); }
                        if (c.V0 == 0) {
                            break;
                        }
                        uint acc_t_9 = c.S0;
                        uint add_t_9 = c.A0;
                        c.V0 = acc_t_9 + add_t_9;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 4, c.V0, acc_t_9, add_t_9); }
                    }
                    uint acc_t_10 = c.S0;
                    uint add_t_10 = c.A0;
                    c.V0 = acc_t_10 + add_t_10;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 4, c.V0, acc_t_10, add_t_10); }
                }
                // The request byte is written after all parameter bytes. It goes to the address
                // held in the word at base - 11008. A copy is also kept at base - 11691, where the
                // timeout report reads it.
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = mem.ReadU32((c.V0 + 4294956288));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 4294956288), c.V0); }
                c.At = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                mem.WriteU8((c.At + 4294955605), (byte)c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.At + 4294955605), c.S1); }
                mem.WriteU8(c.V0, (byte)c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.S1); }
                // A nonzero A3 returns 0 right after the request byte is written. There is no wait
                // and the A2 buffer is not filled.
                if (c.S2 != 0) {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                }
                else {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    c.A0 = 4294967295;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.RA = 2148566676;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // The deadline is the value VSync_nfs4 leaves in V0 for argument -1, plus 960.
                    // It is stored in the word at 0x80150000 - 25360; 2148859904 is 0x80150000,
                    // and 4294941936 wraps to -25360.
                    VSync_nfs4(c, m);
                    uint t_base_17 = c.V0;
                    c.V0 = c.V0 + 960;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(960), c.V0, t_base_17); }
                    c.A0 = 2148794368;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    uint t_base_18 = c.A0;
                    c.A0 = c.A0 + 4294956308;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-10988), c.A0, t_base_18); }
                    c.At = 2148859904;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    // Three words are set up before the loop. The deadline goes to -25360, the
                    // pass counter at -25356 starts at zero, and -25352 holds 0x80050000 + 32760,
                    // which the timeout report later passes as A1.
                    mem.WriteU32((c.At + 4294941936), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.At + 4294941936), c.V0); }
                    c.At = 2148859904;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    mem.WriteU32((c.At + 4294941940), 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.At + 4294941940), 0); }
                    c.V1 = mem.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    c.V0 = 2147811328;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint t_base_19 = c.V0;
                    c.V0 = c.V0 + 32760;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(32760), c.V0, t_base_19); }
                    c.At = 2148859904;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    mem.WriteU32((c.At + 4294941944), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.At + 4294941944), c.V0); }
                    // If the first status byte is already nonzero, the wait loop is skipped
                    // entirely and execution goes straight to copying status bytes.
                    if (c.V1 != 0) {
                        c.A2 = c.S6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 22, c.A2); }
                    }
                    else {
                        c.A2 = c.S6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 22, c.A2); }
                        // S5 and S3 point at two word tables, base - 11684 and base - 11556. The
                        // timeout report indexes S5 by the request byte and S3 by each status
                        // byte. S2 and S4 point at the first and second status bytes.
                        c.S5 = 2148794368;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(21, c.S5); }
                        uint t_base_20 = c.S5;
                        c.S5 = c.S5 + 4294955612;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, (short)(-11684), c.S5, t_base_20); }
                        c.S3 = 2148794368;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
                        uint t_base_21 = c.S3;
                        c.S3 = c.S3 + 4294955740;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)(-11556), c.S3, t_base_21); }
                        c.S2 = c.A0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
                        uint t_base_22 = c.S2;
                        c.S4 = c.S2 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 18, (short)(1), c.S4, t_base_22); }
                        // Each pass first checks for a timeout. If there is none, it calls
                        // CheckCallback_nfs4 and may drain CD_get_intr. The loop ends once the
                        // first status byte reads nonzero. A timeout leaves the method with -1.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.A0 = 4294967295;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            c.RA = 2148566764;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            VSync_nfs4(c, m);
                            c.V1 = 2148859904;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            // A timeout fires when the stored deadline is below the latest
                            // VSync_nfs4 value. It also fires when the pass counter was above
                            // 3932160 before this pass's increment. The counter is only
                            // incremented on passes where the deadline has not yet passed.
                            c.V1 = mem.ReadU32((c.V1 + 4294941936));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V1 + 4294941936), c.V1); }
                            uint slt_l_0 = c.V1;
                            uint slt_r_0 = c.V0;
                            c.V1 = ((int)(slt_l_0) < (int)(slt_r_0) ? 1u : 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, slt_l_0, slt_r_0); }
                            if (c.V1 == 0) {
                                c.V0 = 2148859904;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                c.V0 = mem.ReadU32((c.V0 + 4294941940));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 4294941940), c.V0); }
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                                uint t_base_23 = c.V0;
                                c.V0 = c.V0 + 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(1), c.V0, t_base_23); }
                                c.At = 2148859904;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                                mem.WriteU32((c.At + 4294941940), c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.At + 4294941940), c.V0); }
                                c.V0 = 3932160;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                uint slt_l_1 = c.V0;
                                uint slt_r_1 = c.V1;
                                c.V0 = ((int)(slt_l_1) < (int)(slt_r_1) ? 1u : 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, slt_l_1, slt_r_1); }
                                if (c.V0 == 0) {
                                    goto L_800F2E88;
                                }
                            }
                            // On timeout, puts runs first. func_801053A8 then gets A1 = the word
                            // at -25352, A2 = the S5 entry for the request byte, A3 = the S3 entry
                            // for the first status byte, and SP+16 = the S3 entry for the second
                            // status byte. CD_flush follows and -1 is returned.
                            c.A0 = 2147811328;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            uint t_base_24 = c.A0;
                            c.A0 = c.A0 + 32580;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(32580), c.A0, t_base_24); }
                            c.RA = 2148566844;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            puts(c, m);
                            // For example, status bytes 3 and 1 select S3 + 12 for A3 and S3 + 4
                            // for the stacked argument.
                            c.A0 = mem.ReadU8(c.S2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                            c.V0 = mem.ReadU8((c.S2 + 1));
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            c.A1 = 2148859904;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                            c.A1 = mem.ReadU32((c.A1 + 4294941944));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.A1 + 4294941944), c.A1); }
                            uint t_base_25 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t_base_25); }
                            uint acc_t_11 = c.V0;
                            uint add_t_11 = c.S3;
                            c.V0 = acc_t_11 + add_t_11;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 19, c.V0, acc_t_11, add_t_11); }
                            uint t_base_26 = c.A0;
                            c.A0 = c.A0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, t_base_26); }
                            c.V1 = mem.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
                            c.V0 = 2148794368;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V0 = mem.ReadU8((c.V0 + 4294955605));
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            uint acc_t_12 = c.A0;
                            uint add_t_12 = c.S3;
                            c.A0 = acc_t_12 + add_t_12;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 19, c.A0, acc_t_12, add_t_12); }
                            uint t_base_27 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t_base_27); }
                            uint acc_t_13 = c.V0;
                            uint add_t_13 = c.S5;
                            c.V0 = acc_t_13 + add_t_13;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 21, c.V0, acc_t_13, add_t_13); }
                            // The fifth argument goes at SP+16, the slot left free below the saved
                            // registers.
                            mem.WriteU32((c.SP + 16), c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, (c.SP + 16), c.V1); }
                            c.A2 = mem.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0, c.A2); }
                            c.A3 = mem.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A0, c.A3); }
                            c.A0 = 2147811328;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            uint t_base_28 = c.A0;
                            c.A0 = c.A0 + 32596;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(32596), c.A0, t_base_28); }
                            c.RA = 2148566920;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_801053A8(c, m);
                            c.RA = 2148566928;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CD_flush(c, m);
                            c.V0 = 4294967295;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            goto L_800F3000;
                        // When there is no timeout, V0 = 0 lets execution pass the test below into
                        // the callback step.
                        L_800F2E88:
                            c.V0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                        L_800F3000:
                            if (c.V0 != 0) {
                                c.V0 = 4294967295;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                goto L_800F2C80;
                            }
                            // V0 holds -1 just before the call. The test after the call reads
                            // whatever V0 holds when it returns.
                            c.V0 = 4294967295;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            c.RA = 2148566956;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CheckCallback_nfs4(c, m);
                            if (c.V0 != 0) {
                                c.V0 = 2148794368;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                c.V0 = mem.ReadU32((c.V0 + 4294956284));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 4294956284), c.V0); }
                                c.V0 = mem.ReadU8(c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                uint t_base_29 = c.V0;
                                // Only the low two bits of the byte behind the word at base -
                                // 11012 are kept in S1. After the drain loop they are written back
                                // to that byte, which clears its upper six bits.
                                c.S1 = c.V0 & 3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(17, 2, (ushort)3, c.S1, t_base_29); }
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    c.RA = 2148566996;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    // CD_get_intr is called until it returns 0. Result bit 4 calls
                                    // the handler word at base - 11716, if nonzero, with A0 = the
                                    // second status byte and A1 = 0x80150000 - 25376. Bit 2 calls
                                    // the handler at base - 11720 with A0 = the first status byte
                                    // and A1 = 0x80150000 - 25384. A result of 6 runs both, bit 4
                                    // first.
                                    CD_get_intr(c, m);
                                    c.S0 = c.V0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                                    if (c.S0 == 0) {
                                        uint t_base_30 = c.S0;
                                        c.V0 = c.S0 & 4;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, (ushort)(4), c.V0, t_base_30); }
                                        break;
                                    }
                                    uint t_base_31 = c.S0;
                                    c.V0 = c.S0 & 4;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, (ushort)4, c.V0, t_base_31); }
                                    if (c.V0 == 0) {
                                        uint t_base_32 = c.S0;
                                        c.V0 = c.S0 & 2;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, (ushort)(2), c.V0, t_base_32); }
                                    }
                                    else {
                                        uint t_base_33 = c.S0;
                                        c.V0 = c.S0 & 2;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, (ushort)2, c.V0, t_base_33); }
                                        c.V0 = 2148794368;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                        c.V0 = mem.ReadU32((c.V0 + 4294955580));
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 4294955580), c.V0); }
                                        if (c.V0 != 0) {
                                            c.A0 = mem.ReadU8(c.S4);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                                            c.A1 = 2148859904;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                                            uint t_base_34 = c.A1;
                                            c.A1 = c.A1 + 4294941920;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-25376), c.A1, t_base_34); }
                                            c.RA = 2148567052;
                                            // The handler address is read from memory, so the call
                                            // goes through Dispatcher.Call with RA preset.
                                            Dispatcher.Call(c, m, c.V0);
                                        }
                                        uint t_base_35 = c.S0;
                                        c.V0 = c.S0 & 2;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, (ushort)2, c.V0, t_base_35); }
                                    }
                                    if (c.V0 != 0) {
                                        c.V0 = 2148794368;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                        c.V0 = mem.ReadU32((c.V0 + 4294955576));
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 4294955576), c.V0); }
                                        if (c.V0 != 0) {
                                            // The bit-2 handler gets the first status byte and the
                                            // eight-byte area that is later copied to the caller's
                                            // buffer.
                                            c.A0 = mem.ReadU8(c.S2);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                                            c.A1 = 2148859904;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                                            uint t_base_36 = c.A1;
                                            c.A1 = c.A1 + 4294941912;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-25384), c.A1, t_base_36); }
                                            c.RA = 2148567100;
                                            Dispatcher.Call(c, m, c.V0);
                                        }
                                    }
                                }
                                c.V0 = 2148794368;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                c.V0 = mem.ReadU32((c.V0 + 4294956284));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 4294956284), c.V0); }
                                // The saved low two bits are written back through the same pointer
                                // word, which is read again after the handler calls.
                                mem.WriteU8(c.V0, (byte)c.S1);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.S1); }
                            }
                            // This is the wait loop's normal exit: the first status byte at base -
                            // 10988 reads nonzero.
                            c.V0 = mem.ReadU8(c.S2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            if (c.V0 != 0) {
                                break;
                            }
                            c.A2 = c.S6;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 22, c.A2); }
                        }
                        c.A2 = c.S6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 22, c.A2); }
                    }
                    // If the A2 buffer is non-null, the eight bytes at 0x80150000 - 25384 are
                    // copied into it. This is the same area passed as A1 to the bit-2 handler.
                    c.A0 = 2148859904;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    uint t_base_37 = c.A0;
                    c.A0 = c.A0 + 4294941912;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-25384), c.A0, t_base_37); }
                    if (c.A2 == 0) {
                        c.V1 = 7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    }
                    else {
                        c.V1 = 7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                        c.A1 = 4294967295;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        // V1 counts 7 down to -1, and each store happens before the test. Eight
                        // bytes are written, so A2 = 0x100 receives bytes 0x100 through 0x107.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU8(c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            uint t_base_38 = c.A0;
                            c.A0 = c.A0 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(1), c.A0, t_base_38); }
                            uint t_base_39 = c.V1;
                            c.V1 = c.V1 + 4294967295;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-1), c.V1, t_base_39); }
                            mem.WriteU8(c.A2, (byte)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2, c.V0); }
                            if (c.V1 == c.A1) {
                                break;
                            }
                            uint t_base_40 = c.A2;
                            c.A2 = c.A2 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)(1), c.A2, t_base_40); }
                        }
                        uint t_base_41 = c.A2;
                        c.A2 = c.A2 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)(1), c.A2, t_base_41); }
                    }
                    // The final result is -1 when the first status byte equals 5, and 0 otherwise.
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint t_base_42 = c.V0;
                    c.V0 = c.V0 + 4294956308;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-10988), c.V0, t_base_42); }
                    c.V1 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    c.V0 = 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 != c.V0) {
                        c.V0 = c.A0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
                    }
                    else {
                        c.V0 = c.A0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
                        c.A0 = 4294967295;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        c.V0 = c.A0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
                    }
                }
                // Every path ends here, including the -2 and -1 results. RA and S0 to S6 are
                // restored from the frame, 56 bytes are popped, and V0 carries the result.
                L_800F2C80:
                c.RA = mem.ReadU32((c.SP + 52));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 52), c.RA); }
                c.S6 = mem.ReadU32((c.SP + 48));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, (c.SP + 48), c.S6); }
                c.S5 = mem.ReadU32((c.SP + 44));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, (c.SP + 44), c.S5); }
                c.S4 = mem.ReadU32((c.SP + 40));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (c.SP + 40), c.S4); }
                c.S3 = mem.ReadU32((c.SP + 36));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (c.SP + 36), c.S3); }
                c.S2 = mem.ReadU32((c.SP + 32));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (c.SP + 32), c.S2); }
                c.S1 = mem.ReadU32((c.SP + 28));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP + 28), c.S1); }
                c.S0 = mem.ReadU32((c.SP + 24));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 24), c.S0); }
                uint t_base_43 = c.SP;
                c.SP = c.SP + 56;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, t_base_43); }
                return;
            }
    }
}
