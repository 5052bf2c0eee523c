/*
 * Recompiled MIPS routines that work on a shared CpuContext register file and PSMemory. The first
 * reads a header from a file into a reserved buffer. If the header size it reports is larger than
 * the first 0xA90 bytes, it grows the buffer and reads the remainder. The second packs its
 * arguments and a global word into a stack block and passes that block to FILE_atomic. The third
 * fills a nine-word block from an intsincos result. Arguments travel in A0–A3, results in V0, and
 * each register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {

        /// <summary>
        /// Returns in V0 a reserved buffer holding the header, or 0 on every failure path. A0 is a
        /// count: that count minus one is passed to func_800EB2AC and as FILE_readsync's stack
        /// argument. A1 points to a structure whose word at offset 0 goes to func_800EB204 and to
        /// reservememadr. Its word at offset 8 is reservememadr's third argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void loadbigfileheaderatomic_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            // The 56-byte frame holds S0–S4 at SP+32..48 and RA at SP+52. SP+24 is the slot whose
            // address is handed to func_800EB204 and which is read back for every later file call.
            // SP+16 carries FILE_readsync's fifth argument.
            c.SP = c.SP - 56;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, c.SP + 56); }
            p.WriteU32(c.SP + 48, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 48, c.S4); }
            // S4 and S0 keep the incoming A0 and A1 across the calls, because each call overwrites
            // the A registers.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 4, c.S4); }
            p.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32, c.S0); }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            c.A1 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 20, c.A2); }
            p.WriteU32(c.SP + 52, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 52, c.RA); }
            p.WriteU32(c.SP + 44, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 44, c.S3); }
            p.WriteU32(c.SP + 40, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 40, c.S2); }
            p.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36, c.S1); }
            // func_800EB204 gets the structure's first word, the constant 1, the count from S4 and
            // the address of the SP+24 slot.
            c.A0 = p.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
            c.A3 = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)24), c.A3, c.SP + 24); }
            c.RA = 0x800E655C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800EB204(c, m);
            // A zero result ends the routine with V0 = 0 before anything is reserved, so nothing
            // has to be released on this path.
            if (c.V0 == 0)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            else
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                c.A0 = p.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
                c.A2 = p.ReadU32(c.S0 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 8, c.A2); }
                // The first buffer always has the fixed size 0xA90 (2704 bytes), whatever the
                // header size turns out to be.
                c.A1 = 0x0A90;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.RA = 0x800E6574;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                reservememadr(c, m);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                // If the reservation fails, func_800EB2AC is still called with the SP+24 word and
                // S4-1, the same arguments the success path uses, and 0 is returned.
                if (c.S1 == 0)
                {
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                    c.A0 = p.ReadU32(c.SP + 24);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 24, c.A0); }
                    uint t0_12 = c.S4;
                    c.A1 = c.S4 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 20, unchecked((short)-1), c.A1, t0_12); }
                    c.RA = 0x800E6644;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800EB2AC(c, m);
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                }
                else
                {
                    // FILE_readsync gets the SP+24 word, 0, the new buffer and 0xA90, plus S4-1 in
                    // the stack slot at SP+16. S3 keeps S4-1 for the calls that come later.
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                    c.A3 = 0x0A90;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                    c.A0 = p.ReadU32(c.SP + 24);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 24, c.A0); }
                    uint t0_3 = c.S4;
                    c.S3 = c.S4 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 20, unchecked((short)-1), c.S3, t0_3); }
                    p.WriteU32(c.SP + 16, c.S3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 16, c.S3); }
                    c.RA = 0x800E6598;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    FILE_readsync(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    c.RA = 0x800E65A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // typeofbigfile inspects the freshly read buffer. A zero result sends control
                    // to the cleanup branch further down.
                    typeofbigfile(c, m);
                    // headerLoaded merges two failure cases into the one cleanup path:
                    // typeofbigfile rejecting the buffer, and the second reservation failing.
                    bool headerLoaded = c.V0 != 0;
                    if (headerLoaded)
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.RA = 0x800E65C4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        sizeofbigfileheader(c, m);
                        c.S2 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
                        uint t2_4 = c.S2;
                        // SLTIU against 0xA91 means a size up to 0xA90 is already wholly in the
                        // first buffer, which is returned unchanged. For example, a size of 0xA90
                        // gives V0 = 1 and skips the regrow, while 0xA91 gives 0 and regrows.
                        c.V0 = (c.S2 < 0x0A91) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 18, unchecked((ushort)0x0A91), c.V0, t2_4); }
                        if (c.V0 == 0)
                        {
                            // Reserves a buffer of the full header size, using the same structure
                            // words as the first reservation.
                            c.A0 = p.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
                            c.A2 = p.ReadU32(c.S0 + 8);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 8, c.A2); }
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                            c.RA = 0x800E65E4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            reservememadr(c, m);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                            // When this reservation fails, S1 still names the first buffer.
                            // Clearing headerLoaded makes the cleanup branch purge that buffer and
                            // return 0.
                            if (c.S0 == 0)
                            {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                                headerLoaded = false;
                            }
                            else
                            {
                                // blockmove gets the first buffer, the new buffer and 0xA90,
                                // carrying over the bytes already read. The first buffer is then
                                // purged, and S1 switches to the new buffer so that it is the one
                                // returned.
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                                c.A2 = 0x0A90;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                c.RA = 0x800E65FC;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                blockmove(c, m);
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                                c.RA = 0x800E6604;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                purgememadr(c, m);
                                c.S1 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 16, c.S1); }
                                // This second read passes 0xA90 where the first passed 0, targets
                                // new buffer + 0xA90 and asks for size - 0xA90 bytes. For example,
                                // a size of 0x1000 (4096) reads 0x570 (1392) bytes starting at
                                // buffer offset 2704.
                                c.A1 = 0x0A90;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                uint t4_5 = c.S1;
                                uint t1_4 = c.A1;
                                c.A2 = t4_5 + t1_4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 17, 5, c.A2, t4_5, t1_4); }
                                c.A0 = p.ReadU32(c.SP + 24);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 24, c.A0); }
                                uint t5_3 = c.S2;
                                c.A3 = c.S2 - 0x0A90;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 18, unchecked((short)(-2704)), c.A3, t5_3); }
                                // The SP+16 stack argument is written again before this call
                                // instead of relying on the earlier store into the
                                // outgoing-argument area.
                                p.WriteU32(c.SP + 16, c.S3);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 16, c.S3); }
                                c.RA = 0x800E6620;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                FILE_readsync(c, m);
                            }
                        }
                    }
                    // On success, func_800EB2AC gets the SP+24 word and S4-1. V0 then returns S1,
                    // which is either the first buffer or the regrown one.
                    if (headerLoaded)
                    {
                        c.A0 = p.ReadU32(c.SP + 24);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 24, c.A0); }
                        uint t6_2 = c.S4;
                        c.A1 = c.S4 - 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 20, unchecked((short)-1), c.A1, t6_2); }
                        c.RA = 0x800E662C;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_800EB2AC(c, m);
                        c.V0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
                    }
                    else
                    {
                        // On failure, pending interrupts are polled, the first buffer is purged,
                        // func_800EB2AC is called with S3 (equal to S4-1) and 0 is returned.
                        Interrupts.Poll(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.RA = 0x800E65B0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        purgememadr(c, m);
                        c.A0 = p.ReadU32(c.SP + 24);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 24, c.A0); }
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                        c.RA = 0x800E6644;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_800EB2AC(c, m);
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    }
                }
            }
            // The epilogue restores RA and S0–S4 from the frame and puts SP back to its entry
            // value, so the caller sees its saved registers unchanged.
            c.RA = p.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52, c.RA); }
            c.S4 = p.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 48, c.S4); }
            c.S3 = p.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44, c.S3); }
            c.S2 = p.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40, c.S2); }
            c.S1 = p.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36, c.S1); }
            c.S0 = p.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
            c.SP = c.SP + 56;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, c.SP - 56); }
        }

        /// <summary>
        /// A delegate installed in slot 1736 replaces the body completely, and then
        /// func_800E6668_Orig does not run at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1736)]
        public static void func_800E6668(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1736];
            if (hook != null) { hook(c, m); return; }
            func_800E6668_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800E6668_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            // LUI followed by a load with offset -4172 reads the word at 0x8013EFB4, that is
            // 0x80140000 - 0x104C.
            c.V0 = (0x8014u << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = p.ReadU32(c.V0 - 4172);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4172, c.V0); }
            // The 40-byte frame builds a block at SP+16: A0 at +16, A1 at +24 and the global word
            // at +28, while +20 is left untouched. RA is kept at +32.
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, c.SP + 40); }
            p.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
            p.WriteU32(c.SP + 16, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 16, c.A0); }
            p.WriteU32(c.SP + 24, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 24, c.A1); }
            p.WriteU32(c.SP + 28, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28, c.V0); }
            c.RA = 0x800E6688;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The V0 that func_800F6A70 returns becomes FILE_atomic's second argument.
            func_800F6A70(c, m);
            // A0 becomes 0x800E6524, built from LUI plus ADDI, and A2 becomes 100. A3 points at
            // the stack block, which stays valid only while this frame is live during the call.
            c.A0 = (0x800Eu << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint t2 = c.A0;
            c.A0 = c.A0 + 0x6524;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)25892), c.A0, t2); }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
            c.A2 = 0x64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            uint t6_2 = c.SP;
            c.A3 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)16), c.A3, t6_2); }
            c.RA = 0x800E66A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            FILE_atomic(c, m);
            // Only RA needs restoring because no S registers are used. V0 is left as FILE_atomic
            // set it, so that value is this routine's result.
            c.RA = p.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
            uint t4 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, t4); }
        }

        /// <summary>
        /// A delegate installed in slot 1737 replaces xformy_Orig completely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1737)]
        public static void xformy(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1737];
            if (hook != null) { hook(c, m); return; }
            xformy_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void xformy_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            // The 32-byte frame keeps S0 at SP+24 and RA at SP+28. SP+16 and SP+20 are the two
            // output words whose addresses are passed to intsincos.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, c.SP + 32); }
            p.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            // The caller's A1 becomes intsincos's first argument, while S0 keeps the caller's
            // destination pointer from A0.
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, c.A0); }
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, c.SP + 16); }
            p.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
            c.A2 = c.SP + 20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)20), c.A2, c.SP + 20); }
            c.RA = 0x800E66D0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            intsincos(c, m);
            // Treating the nine words at S0 as three rows of three, the result is [c, 0, -s], [0,
            // 0x10000, 0], [s, 0, c], where c is the SP+20 word and s is the SP+16 word. For
            // example, if intsincos leaves 0 at SP+16 and 0x10000 at SP+20, offsets 0, 16 and 32
            // hold 0x10000 and every other word is 0.
            p.WriteU32(c.S0 + 4, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 4, 0); }
            p.WriteU32(c.S0 + 12, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 12, 0); }
            c.A0 = p.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 20, c.A0); }
            c.V1 = p.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 16, c.V1); }
            c.V0 = (0x0001u << 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU32(c.S0 + 16, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 16, c.V0); }
            p.WriteU32(c.S0 + 20, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 20, 0); }
            p.WriteU32(c.S0 + 28, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 28, 0); }
            uint t8 = 0;
            uint v1_6 = c.V1;
            // Subtracting from zero in 32-bit unsigned arithmetic gives the two's-complement
            // negative. For example, 0x4000 becomes 0xFFFFC000.
            c.V0 = t8 - v1_6;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 3, c.V0, t8, v1_6); }
            p.WriteU32(c.S0, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0, c.A0); }
            p.WriteU32(c.S0 + 8, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 8, c.V0); }
            p.WriteU32(c.S0 + 24, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 24, c.V1); }
            p.WriteU32(c.S0 + 32, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 32, c.A0); }
            // Restores RA and S0 and releases the 32-byte frame. The output words at SP+16 and
            // SP+20 are dead after this point.
            c.RA = p.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
            c.S0 = p.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
            uint a0_7 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, a0_7); }
        }
    }
}
