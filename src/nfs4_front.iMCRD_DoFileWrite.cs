/*
 * Writes a save file to the memory card through a 56-byte stack frame that holds RA and S0–S3. A
 * control block at the base constant plus 13400 is read through S0. Bit 512 of its word at +40
 * selects a first pass, which creates the file, waits, writes a 512-byte block and syncs before
 * the main write. The main write then sends the size and data from the block, polls MemCardSync
 * until it reports completion, and passes the result to iMCRD_HandleError. Each register step is
 * mirrored to PgxpCpu when Pgxp.CpuTracking is on, and V0 holds the outcome code on return.
 */
namespace Recompiled
{
    using System;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;
    public static partial class nfs4_front
    {
        /// <summary>
        /// Dispatcher for slot 900: a registered hook fully replaces the body, and
        /// iMCRD_DoFileWrite_Orig runs only when the slot is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        
        [HookSlot(900)]
        public static void iMCRD_DoFileWrite(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? h = __HookSlots[900u];
            if (h is not null) { h(c, m); return; }
            iMCRD_DoFileWrite_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iMCRD_DoFileWrite_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory.
            PSMemory mem = (PSMemory)m;
            uint prev = c.SP;
            // Reserves 56 bytes. S0–S3 go to SP+32..44 and RA to SP+48, while SP+16, SP+24 and
            // SP+28 serve as an argument slot and result words for the calls below.
            c.SP = c.SP-56u;
            // The register numbers passed to PgxpCpu follow MIPS numbering, so 29 is SP, 31 is RA,
            // 16–19 are S0–S3, 2 is V0 and 4–7 are A0–A3.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, prev);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP+32u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+32u, c.S0);
            prev = c.V0;
            // S0 points at the control block that every later offset (+4, +32, +36, +40, +44, +47,
            // +556) is read from, and it stays fixed until the epilogue.
            c.S0 = c.V0+13400u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 13400, c.S0, prev);
            mem.WriteU32(c.SP+48u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+48u, c.RA);
            mem.WriteU32(c.SP+44u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP+44u, c.S3);
            mem.WriteU32(c.SP+40u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP+40u, c.S2);
            mem.WriteU32(c.SP+36u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP+36u, c.S1);
            // The flag word at +40 is masked with 512, and only a nonzero result runs the
            // create-and-prepare branch.
            c.V0 = mem.ReadU32(c.S0+40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+40u, c.V0);
            prev = c.V0;
            c.V0 = c.V0&512u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, prev);
            // writeMain decides whether the main data write runs, and committed decides whether
            // the success marker is stored. A failure reported by iMCRD_HandleError clears
            // writeMain, and a zero-result write sets committed.
            bool writeMain = true;
            bool committed = false;
            if (c.V0 == 0u)
            {
                // S3 keeps the caller's A0 so it can be passed as the third argument of every
                // iMCRD_HandleError call, because A0 itself is overwritten by the calls.
                c.S3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            }
            else
            {
                c.S3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
                prev = c.S0;
                // S0-608 is the base plus 12792, which is the same block the main write later
                // loads into S1. The committed step therefore writes to the same address whichever
                // branch led to it.
                c.S1 = c.S0-608u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, -608, c.S1, prev);
                prev = c.S0;
                c.S2 = c.S0+4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 16, 4, c.S2, prev);
                c.A0 = mem.ReadU32(c.S1+60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1+60u, c.A0);
                // A byte at +47 is passed to MemCardCreateFile as A2, with the name-like area at
                // S0+4 as A1 and the word at block+60 as A0.
                c.A2 = mem.ReadU8(c.S0+47u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                // RA is set to a fixed address before each call, as a jump-and-link would leave
                // it, so the callee sees a consistent link register.
                c.RA = 2147811772u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.MemCardCreateFile(c, m);
                c.A0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.A2 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                // The create result is saved at SP+28 and passed as A1 to iMCRD_HandleError with
                // A0 = 2.
                mem.WriteU32(c.SP+28u, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP+28u, c.A1);
                c.RA = 2147811792u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iMCRD_HandleError(c, m);
                // A nonzero iMCRD_HandleError return skips both the main write and the commit, and
                // its value stays in V0 as the result.
                if (c.V0 != 0u)
                {
                    writeMain = false;
                }
                else
                {
                    c.A0 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147811808u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Waits with an argument of 64 before the first write.
                    nfs4_nfs4.timedwait(c, m);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    prev = c.S0;
                    c.A2 = c.S0+44u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, 44, c.A2, prev);
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.A0 = mem.ReadU32(c.S1+60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1+60u, c.A0);
                    c.V0 = 512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The fifth argument goes on the stack at SP+16. Here it is 512, and A2 =
                    // S0+44 with A3 = 0 gives the data pointer and offset.
                    mem.WriteU32(c.SP+16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+16u, c.V0);
                    c.RA = 2147811836u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.MemCardWriteFile(c, m);
                    mem.WriteU32(c.SP+28u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+28u, c.V0);
                    // A zero result from MemCardWriteFile counts as finished, so the block is
                    // committed with no sync and the main write is skipped.
                    if (c.V0 == 0u)
                    {
                        writeMain = false;
                        committed = true;
                    }
                    else
                    {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        // A nonzero write result is followed by repeated MemCardSync calls until
                        // one returns nonzero. Interrupts are polled on each pass so the card
                        // operation can progress.
                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            prev = c.SP;
                            c.A1 = c.SP+24u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                            prev = c.SP;
                            c.A2 = c.SP+28u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 28, c.A2, prev);
                            c.RA = 2147811860u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.MemCardSync(c, m);
                            if (c.V0 != 0u) break;
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        }
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.A0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        // The word at SP+28, which MemCardSync was given a pointer to, is reloaded
                        // as the status passed to iMCRD_HandleError.
                        c.A1 = mem.ReadU32(c.SP+28u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP+28u, c.A1);
                        c.A2 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                        c.RA = 2147811884u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        iMCRD_HandleError(c, m);
                        // A zero return leaves writeMain set, so the main write follows the
                        // prepared block.
                        if (c.V0 != 0u) writeMain = false;
                    }
                }
            }
            if (writeMain)
            {
                prev = c.S0;
                c.A1 = c.S0+4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 4, c.A1, prev);
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                // S1 is set to base+12792 here because this path is also reached with bit 512
                // clear, where S1 was never set.
                c.S1 = c.V0+12792u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 12792, c.S1, prev);
                c.A0 = mem.ReadU32(c.S1+60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1+60u, c.A0);
                // Main write arguments are block+60 as A0, S0+4 as A1, the word at S0+556 as A2,
                // and the word at S0+36 plus 512 as A3. The stack argument is the word at S0+32.
                // For example, a value of 0 at +36 makes the offset 512, which places the data
                // after the first 512-byte block.
                c.A2 = mem.ReadU32(c.S0+556u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0+556u, c.A2);
                c.A3 = mem.ReadU32(c.S0+36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0+36u, c.A3);
                c.V0 = mem.ReadU32(c.S0+32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+32u, c.V0);
                prev = c.A3;
                c.A3 = c.A3+512u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 512, c.A3, prev);
                mem.WriteU32(c.SP+16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+16u, c.V0);
                c.RA = 2147811932u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.MemCardWriteFile(c, m);
                mem.WriteU32(c.SP+28u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+28u, c.V0);
                // As with the first write, a zero result is taken as done and goes straight to the
                // commit.
                if (c.V0 == 0u)
                {
                    committed = true;
                }
                else
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    // This sync loop repeats the one above and ends only when MemCardSync returns
                    // nonzero.
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        prev = c.SP;
                        c.A1 = c.SP+24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, prev);
                        prev = c.SP;
                        c.A2 = c.SP+28u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 28, c.A2, prev);
                        c.RA = 2147811972u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.MemCardSync(c, m);
                        if (c.V0 != 0u) break;
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    }
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.A0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = mem.ReadU32(c.SP+28u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP+28u, c.A1);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    c.RA = 2147811996u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    iMCRD_HandleError(c, m);
                    // A nonzero iMCRD_HandleError return leaves that value in V0. A zero return
                    // sets V0 to 12, writes 0 to block+52 and 1 to block+48, and does not commit.
                    if (c.V0 != 0u)
                    {
                        c.V1 = 2147811328u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        c.V1 = 2147811328u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = 12u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        prev = c.V1;
                        c.V1 = c.V1+12792u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 12792, c.V1, prev);
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        mem.WriteU32(c.V1+52u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1+52u, 0u);
                        mem.WriteU32(c.V1+48u, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1+48u, c.A0);
                    }
                }
            }
            if (committed)
            {
                // Marks the block at S1+52 with 1 and returns 13, so 13 signals a committed write.
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S1+52u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1+52u, c.V0);
                c.V0 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // The restores mirror the saves at the start and must use the same offsets, or the
            // caller's RA and S0–S3 would be corrupted.
            c.RA = mem.ReadU32(c.SP+48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+48u, c.RA);
            c.S3 = mem.ReadU32(c.SP+44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP+44u, c.S3);
            c.S2 = mem.ReadU32(c.SP+40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP+40u, c.S2);
            c.S1 = mem.ReadU32(c.SP+36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+36u, c.S1);
            c.S0 = mem.ReadU32(c.SP+32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+32u, c.S0);
            prev = c.SP;
            // Releases exactly the 56 bytes reserved at entry.
            c.SP = c.SP+56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, prev);
        }

        /// <summary>
        /// Dispatcher for slot 901, with the same rule as slot 900: a registered hook replaces the
        /// body and iMCRD_DoFileDelete_Orig is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        
        [HookSlot(901)]
        public static void iMCRD_DoFileDelete(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? h = __HookSlots[901u];
            if (h is not null) { h(c, m); return; }
            iMCRD_DoFileDelete_Orig(c, m);
        }

    }

}
