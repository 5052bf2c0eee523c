/*
 * Shuts down and resets a state block at 0x80148B9C in guest memory, running the MIPS routine
 * iSNDrestore_Orig on the CPU context and guest memory. It first calls iSNDleaveaudio until a byte
 * flag in the block clears. It then scans a table of 44-byte entries, calling SNDSYS_service on
 * each pass, and stops only after a pass that finds no entry flagged. An entry still flagged once
 * a word in the block has moved more than 100 past its starting value is forced off through
 * func_800FFB14 and iSNDfreechan. Last, it calls deltimer and iSNDpsxfxinit, then calls
 * DMACallback_nfs4 with interrupts masked. Each public entry point first checks its slot in
 * __HookSlots, so a registered hook can replace the routine.
 */
using Pgxp = global::RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = global::RecompOne.Runtime.Pgxp.PgxpCpu;
using Interrupts = global::RecompOne.Runtime.Interrupts;
using PSMemory = global::RecompOne.Runtime.Memory.PSMemory;
using CpuContext = global::RecompOne.Runtime.Context.CpuContext;
using global::RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Hook slot 2292 (0x8f4).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlotAttribute(slotIndex:2292)]
        public static void iSNDrestore(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            // A non-null delegate in slot 2292 runs instead of the body and iSNDrestore_Orig is
            // then skipped, so a hook that still wants the default behaviour must call
            // iSNDrestore_Orig itself.
            var hook = __HookSlots[2292];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            iSNDrestore_Orig(c, m);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDrestore_Orig(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            uint tmp0 = c.SP;
            // Opens a 48-byte guest stack frame. RA and S5 down to S0 are stored at offsets 40
            // down to 16 because the body overwrites them, and they are reloaded from the same
            // offsets before SP is moved back up by 48.
            c.SP = (uint)(c.SP + (int)-48);
            // Every register operation is mirrored to PgxpCpu only while tracking is on, so
            // precision data follows each value. After byte loads the destination register is just
            // invalidated.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -48, c.SP, tmp0);
            }
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint tmp1 = c.V0;
            // The lui/addi pair builds the block address: 0x80150000 plus the sign-extended
            // 0xFFFF8B9C wraps modulo 2^32 to 0x80150000 - 0x7464 = 0x80148B9C.
            c.V1 = (uint)(c.V0 + 0xFFFF8B9C);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, -29796, c.V1, tmp1);
            }
            psMem.WriteU32(c.SP + (uint)40, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + (uint)40, c.RA);
            }
            psMem.WriteU32(c.SP + (uint)36, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21, c.SP + (uint)36, c.S5);
            }
            psMem.WriteU32(c.SP + (uint)32, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + (uint)32, c.S4);
            }
            psMem.WriteU32(c.SP + (uint)28, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + (uint)28, c.S3);
            }
            psMem.WriteU32(c.SP + (uint)24, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + (uint)24, c.S2);
            }
            psMem.WriteU32(c.SP + (uint)20, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + (uint)20, c.S1);
            }
            psMem.WriteU32(c.SP + (uint)16, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + (uint)16, c.S0);
            }
            // When the byte at block+63 is already zero, iSNDleaveaudio is never called.
            c.V0 = psMem.ReadU8((c.V1) + (uint)63);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 == 0u)
            {
                c.S0 = c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 3, c.S0);
                }
            }
            else
            {
                // Both branches copy the block address into S0, because the wait loop re-reads the
                // flag through S0 after each call.
                c.S0 = c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 3, c.S0);
                }
                do
                {
                    // Polling inside each busy-wait gives pending interrupts a chance to run, so
                    // state written by their handlers can change between checks.
                    Interrupts.Poll(c, m);
                    // RA gets the return address a MIPS jal would leave, so the callee sees the
                    // same register state it would see on the guest.
                    c.RA = 2148533132u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    iSNDleaveaudio(c, m);
                    c.V0 = psMem.ReadU8((c.S0) + (uint)63);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                }
                while (c.V0 != 0u);
            }
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint tmp2 = c.V0;
            c.V0 = (uint)(c.V0 + 0xFFFF8B9C);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -29796, c.V0, tmp2);
            }
            c.S3 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 2, c.S3);
            }
            // The word at block+68 is read once here. S4 = that value + 100 is the fixed limit
            // that later checks compare against.
            c.V1 = psMem.ReadU32((c.S3) + (uint)68);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S3 + (uint)68, c.V1);
            }
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint tmp3 = c.V0;
            // S5 = 0x80150000 + 0xFFFF8C54 = 0x80148C54, which is 184 bytes past the block and is
            // the first 44-byte table entry. Each entry's flag byte is at offset 245.
            c.S5 = (uint)(c.V0 + 0xFFFF8C54);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(21, 2, -29612, c.S5, tmp3);
            }
            uint tmp4 = c.V1;
            c.S4 = (uint)(c.V1 + (uint)100);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(20, 3, 100, c.S4, tmp4);
            }
            // S2 is the pass flag. It is set to 1 before each pass and cleared by any entry found
            // flagged, and a pass that leaves it at 1 ends the loop.
            c.S2 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(18, c.S2);
            }
            while (true)
            {
                Interrupts.Poll(c, m);
                // The byte at block+17 is the number of entries to scan. When it is zero, no entry
                // is checked, S2 stays 1 and the loop ends after one service call.
                c.V0 = psMem.ReadU8((c.S3) + (uint)17);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                if (c.V0 == 0u)
                {
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(16, 0, c.S0);
                    }
                }
                else
                {
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(16, 0, c.S0);
                    }
                    c.S1 = c.S5;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(17, 21, c.S1);
                    }
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = psMem.ReadU8((c.S1) + (uint)245);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        if (c.V0 != 0u)
                        {
                            // The word at block+68 is re-read for every flagged entry. Example:
                            // with 1000 at entry, S4 = 1100, and an entry is forced off only once
                            // the word reads 1101 or more (unsigned S4 < current value).
                            c.V0 = psMem.ReadU32((c.S3) + (uint)68);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S3 + (uint)68, c.V0);
                            }
                            var a_cur9 = c.S4;
                            var a_last9 = c.V0;
                            c.V0 = (a_cur9 < a_last9) ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sltu(2, 20, 2, c.V0, a_cur9, a_last9);
                            }
                            // Before the limit, a flagged entry is left alone and only clears S2,
                            // so another pass will run.
                            if (c.V0 == 0u)
                            {
                                c.S2 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(18, 0, c.S2);
                                }
                            }
                            else
                            {
                                c.S2 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(18, 0, c.S2);
                                }
                                // A0 = 0x00FF0000 | 0xFFFF = 0x00FFFFFF is built with lui/ori as
                                // the argument to func_800FFB14.
                                c.A0 = 16711680u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(4, c.A0);
                                }
                                uint tmp12 = c.A0;
                                c.A0 = c.A0 | (uint)(ushort)65535;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Ori(4, 4, 65535, c.A0, tmp12);
                                }
                                c.RA = 2148533248u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_800FFB14(c, m);
                                // Clearing the entry's flag byte lets a later pass see it as idle,
                                // and not force it off again.
                                psMem.WriteU8((c.S1) + (uint)245, (byte)0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S1 + (uint)245, 0u);
                                }
                                // The entry index in S0, not its address, is passed to
                                // iSNDfreechan.
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 16, c.A0);
                                }
                                c.RA = 2148533260u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                iSNDfreechan(c, m);
                                c.S2 = 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(18, 0, c.S2);
                                }
                            }
                        }
                        // The count at block+17 is re-read after each entry and compared signed.
                        // Example: with a count of 3, indices 0, 1 and 2 are checked, with S1
                        // advancing 44 bytes between them.
                        c.V0 = psMem.ReadU8((c.S3) + (uint)17);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        var tmp13 = c.S0;
                        c.S0 = (uint)(c.S0 + 1u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(16, 16, 1, c.S0, tmp13);
                        }
                        var a_cur16 = c.S0;
                        var a_last16 = c.V0;
                        c.V0 = ((int)(a_cur16) < (int)(a_last16)) ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 16, 2, c.V0, a_cur16, a_last16);
                        }
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        var tmp17 = c.S1;
                        c.S1 = (uint)(c.S1 + (uint)44);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(17, 17, 44, c.S1, tmp17);
                        }
                    }
                    var tmp19 = c.S1;
                    c.S1 = (uint)(c.S1 + (uint)44);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(17, 17, 44, c.S1, tmp19);
                    }
                }
                c.RA = 2148533292u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // SNDSYS_service runs once per pass, even when there are no entries. The loop then
                // exits only if that pass found nothing flagged.
                SNDSYS_service(c, m);
                if (c.S2 != 0u)
                {
                    break;
                }
                c.S2 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(18, c.S2);
                }
            }
            c.S2 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(18, c.S2);
            }
            // The deltimer argument is 0x800F0000 plus the sign-extended 0xFFFFAA94, which wraps
            // to 0x800EAA94.
            c.A0 = 2148466688u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            uint tmp23 = c.A0;
            c.A0 = (uint)(c.A0 + 0xFFFFAA94);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, -21868, c.A0, tmp23);
            }
            c.RA = 2148533312u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            deltimer(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            c.RA = 2148533320u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            iSNDpsxfxinit(c, m);
            c.A0 = 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            // SR is saved in S0, which callees keep by the MIPS convention, and masked with
            // 0xFFFFFBFE. This clears bit 0 (the current interrupt enable) and bit 10 while
            // DMACallback_nfs4 runs with A0 = 4 and A1 = 0.
            c.S0 = c.SR;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(16);
            }
            c.At = 4294966270u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(1, c.At);
            }
            var l31 = c.S0;
            var r31 = c.At;
            c.T0 = l31 & r31;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(8, 16, 1, c.T0, l31, r31);
            }
            c.SR = c.T0;
            c.A1 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.RA = 2148533364u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            DMACallback_nfs4(c, m);
            // The saved status value is written back, so the interrupt state returns to what it
            // was before the call.
            c.SR = c.S0;
            // The saved registers are reloaded from the same frame offsets they were stored at, so
            // the caller gets its values back.
            c.RA = psMem.ReadU32((c.SP) + (uint)40);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + (uint)40, c.RA);
            }
            c.S5 = psMem.ReadU32((c.SP) + (uint)36);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + (uint)36, c.S5);
            }
            c.S4 = psMem.ReadU32((c.SP) + (uint)32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + (uint)32, c.S4);
            }
            c.S3 = psMem.ReadU32((c.SP) + (uint)28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + (uint)28, c.S3);
            }
            c.S2 = psMem.ReadU32((c.SP) + (uint)24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + (uint)24, c.S2);
            }
            c.S1 = psMem.ReadU32((c.SP) + (uint)20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + (uint)20, c.S1);
            }
            c.S0 = psMem.ReadU32((c.SP) + (uint)16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + (uint)16, c.S0);
            }
            // V0 = 0 is the routine's return value.
            c.V0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }
            var tmp44 = c.SP;
            c.SP = (uint)(c.SP + (uint)48);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 48, c.SP, tmp44);
            }
            return;
        }
        
        /// <summary>
        /// Hook slot 2293 (0x8f5).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlotAttribute(slotIndex:2293)]
        public static void iSNDserve(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            // A non-null delegate in slot 2293 runs instead of iSNDserve_Orig.
            var hook = __HookSlots[2293];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            iSNDserve_Orig(c, m);
        }
    }
}
