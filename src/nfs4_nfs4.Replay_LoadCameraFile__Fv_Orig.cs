/*
 * Fills a fixed table of 32 records, 32 bytes each, and keeps a count of used records in the word
 * at GP+3736. The routine runs only while that count is zero. It formats a string into a stack
 * buffer with sprintf and passes it to loadfileadrz. It then resets all 32 slots and, if
 * loadfileadrz returned an address, copies 1024 bytes from there into the table and frees that
 * buffer with purgememadr. The copied records are counted, sorted by the signed halfword at offset
 * 30, may have those keys rotated by one place, and have three words scaled by 64.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Reserves a 144-byte stack frame. It holds an 80-byte string buffer at SP+16, a 32-byte
        /// swap area at SP+96, an out-word at SP+128, and the saved S0 and RA at SP+136 and SP+140.
        /// Every path ends at the shared epilogue, which restores S0, RA and SP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Replay_LoadCameraFile__Fv_Orig(CpuContext c, IMemory m)
        {
            // The typed ReadU32/WriteU32/ReadU16/WriteU8 calls need the concrete PSMemory, so
            // passing any other IMemory makes this cast throw InvalidCastException.
            PSMemory psm = (PSMemory)m;
            // A nonzero count here skips every loading step and goes straight to the epilogue. The
            // count is reset to zero later only on the loading path.
            c.V0 = psm.ReadU32(c.GP + 3736u);
            // Each Pgxp.CpuTracking line mirrors the step just before it into PgxpCpu, using MIPS
            // register numbers (2 = V0, 29 = SP, 31 = RA). It has to stay paired with that step
            // and use the same operands.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3736u, c.V0);
            var _t_0 = c.SP;
            c.SP = c.SP - 144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-144, c.SP, _t_0);
            // RA is saved because the routine makes several calls that overwrite RA. The epilogue
            // reloads it from SP+140.
            psm.WriteU32(c.SP + 140u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 140u, c.RA);
            // Both branches store S0 because the epilogue reloads it whatever path was taken. In
            // the nonzero branch that store is the only work done.
            if (c.V0 != 0u)
            {
                psm.WriteU32(c.SP + 136u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 136u, c.S0);
            }
            else
            {
                psm.WriteU32(c.SP + 136u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 136u, c.S0);
                var _t_1 = c.SP;
                // Sets up the first sprintf call. A0 is the stack buffer, A1 is a format address
                // built from a high half plus 27904, and A2 is the one argument, read from a
                // global word.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _t_1);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A1 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A2 = psm.ReadU32(c.V0 + 30528u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30528u, c.A2);
                var _t_2 = c.A1;
                c.A1 = c.A1 + 27904u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)27904, c.A1, _t_2);
                // The out-word is zeroed before its address goes to func_800EB354, so it reads as
                // 0 unless that call stores into it. Its value is later handed to func_800EB3CC.
                psm.WriteU32(c.SP + 128u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 128u, 0u);
                // Before each call, RA is loaded with this call site's return address, so the
                // called routine sees the same register state as a real call.
                c.RA = 2148229636u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                sprintf(c, m);
                var _t_3 = c.SP;
                // func_800EB354 gets the formatted buffer in A0, the constants 16 and 100 in A1
                // and A2, and the address of the out-word at SP+128 in A3.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _t_3);
                c.A1 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 100u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                var _t_4 = c.SP;
                c.A3 = c.SP + 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)128, c.A3, _t_4);
                c.RA = 2148229656u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800EB354(c, m);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var _t_5 = c.V0;
                // V1 = 0x80110000 + 17572 is a base address. The word at V1+48 (absolute offset
                // 17620) selects the format string here. That same word is read again after the
                // sort to decide whether keys are rotated.
                c.V1 = c.V0 + 17572u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)17572, c.V1, _t_5);
                c.V0 = psm.ReadU32(c.V1 + 48u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 48u, c.V0);
                if (c.V0 == 0u)
                {
                    var _t_6 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _t_6);
                    // Both branches pass the word at V1+60 as the sprintf argument into the same
                    // buffer. They differ only in the format address offset: 27932 when the
                    // selector word is zero, 27920 otherwise.
                    c.A2 = psm.ReadU32(c.V1 + 60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 60u, c.A2);
                    c.A1 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    var _t_9 = c.A1;
                    c.A1 = c.A1 + 27932u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)27932, c.A1, _t_9);
                }
                else
                {
                    var _t_7 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _t_7);
                    c.A2 = psm.ReadU32(c.V1 + 60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 60u, c.A2);
                    c.A1 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    var _t_8 = c.A1;
                    c.A1 = c.A1 + 27920u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)27920, c.A1, _t_8);
                }
                c.RA = 2148229716u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // This second sprintf overwrites the buffer. The first string has already been
                // passed to func_800EB354, so nothing else reads it.
                sprintf(c, m);
                var _t_10 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _t_10);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 2148229728u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // loadfileadrz gets the new string and 0 in A1. Its V0 result becomes the source
                // address for the 1024-byte copy. A zero result stops the routine right after the
                // slot reset.
                loadfileadrz(c, m);
                c.A1 = 100u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A0 = psm.ReadU32(c.SP + 128u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 128u, c.A0);
                // The count is cleared before any counting. If loadfileadrz returned zero, the
                // count stays 0, so the next call takes the loading path again.
                psm.WriteU32(c.GP + 3736u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3736u, 0u);
                // S0 receives the loadfileadrz result before the next call because V0 is a return
                // register and func_800EB3CC would overwrite it. S0 keeps the value across that
                // call.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2148229748u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800EB3CC gets the value left in the out-word and the constant 100. It runs
                // only after loadfileadrz, and its own return value is not used.
                func_800EB3CC(c, m);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                // Constants for the reset loop. A3 is the byte value written, A2 = 0xFFFFF9FF is a
                // mask that clears bits 9 and 10 (0x600), A1 is the key value 0xFFFF, and V1 is
                // the table base at 0x80120000 - 4460.
                c.A3 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.A2 = 4294965759u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A1 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var _t_11 = c.V0;
                c.V1 = c.V0 - 4460u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-4460), c.V1, _t_11);
                // Resets all 32 slots even when loadfileadrz returned zero. The low byte of word 0
                // becomes 2, and the key halfword at +30 becomes 0xFFFF (-1 when read signed). A0
                // counts from 1 to 32, and the loop exits once it reaches 32.
                while (true)
                {
                    // Interrupts.Poll runs once per iteration of every loop in this routine, so
                    // pending interrupts are serviced during these long loops.
                    Interrupts.Poll(c, m);
                    psm.WriteU8(c.V1, (byte)c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.A3);
                    // Word 0 is read again after the byte store, so it includes the new low byte.
                    // For example, 0x12345678 becomes 0x12345602 after the byte write and
                    // 0x12345002 after the mask clears bits 9 and 10.
                    c.V0 = psm.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    var _t_12 = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, _t_12);
                    psm.WriteU16(c.V1 + 30u, (ushort)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V1 + 30u, c.A1);
                    var _t_13 = c.V0;
                    var _t_14 = c.A2;
                    c.V0 = _t_13 & _t_14;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, _t_13, _t_14);
                    psm.WriteU32(c.V1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    var _t_15 = c.A0;
                    c.V0 = (uint)((int)c.A0 < 32 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)32, c.V0, _t_15);
                    if (c.V0 == 0u) break;
                    var _t_16 = c.V1;
                    c.V1 = c.V1 + 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)32, c.V1, _t_16);
                }
                var _t_17 = c.V1;
                c.V1 = c.V1 + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)32, c.V1, _t_17);
                // When loadfileadrz returned zero, the routine only loads V0 and falls through to
                // the epilogue. The table keeps its 32 reset slots and the count stays 0.
                if (c.S0 == 0u)
                {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var _t_18 = c.V0;
                    c.V0 = c.V0 - 4460u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-4460), c.V0, _t_18);
                    c.V1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                    var _t_19 = c.S0;
                    // A0 = S0 + 1024 marks the end of the source. Each pass copies 16 bytes, so 64
                    // passes cover the 32 slots of 32 bytes. The exit test is equality, which is
                    // reached because 1024 is a multiple of 16.
                    c.A0 = c.S0 + 1024u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)1024, c.A0, _t_19);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.T3 = psm.ReadU32(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1, c.T3);
                        c.T4 = psm.ReadU32(c.V1 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 4u, c.T4);
                        c.T5 = psm.ReadU32(c.V1 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V1 + 8u, c.T5);
                        c.T6 = psm.ReadU32(c.V1 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V1 + 12u, c.T6);
                        psm.WriteU32(c.V0, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V0, c.T3);
                        psm.WriteU32(c.V0 + 4u, c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V0 + 4u, c.T4);
                        psm.WriteU32(c.V0 + 8u, c.T5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V0 + 8u, c.T5);
                        psm.WriteU32(c.V0 + 12u, c.T6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.V0 + 12u, c.T6);
                        var _t_20 = c.V1;
                        c.V1 = c.V1 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, _t_20);
                        if (c.V1 == c.A0) break;
                        var _t_21 = c.V0;
                        c.V0 = c.V0 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, _t_21);
                    }
                    var _t_22 = c.V0;
                    c.V0 = c.V0 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, _t_22);
                    // Counting pass over all 32 slots. A nonzero signed halfword at offset 2 adds
                    // one to the count. A zero one forces that slot's key at +30 to -1, so the
                    // sort moves it to the end. The count ends between 0 and 32.
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.A0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var _t_23 = c.V0;
                    c.V1 = c.V0 - 4460u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-4460), c.V1, _t_23);
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)(short)psm.ReadU16(c.V1 + 2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 2u, c.V0);
                        if (c.V0 != 0u)
                        {
                            // The count at GP+3736 is updated in memory on each hit rather than in
                            // a register. It was zeroed before func_800EB3CC, so it starts from 0
                            // here.
                            c.V0 = psm.ReadU32(c.GP + 3736u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3736u, c.V0);
                            var _t_24 = c.V0;
                            c.V0 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, _t_24);
                            psm.WriteU32(c.GP + 3736u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3736u, c.V0);
                            var _t_25 = c.V1;
                            c.V1 = c.V1 + 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)32, c.V1, _t_25);
                        }
                        else
                        {
                            // A0 still holds 0xFFFFFFFF from the setup above, so only its low 16
                            // bits, 0xFFFF, are stored as the key.
                            psm.WriteU16(c.V1 + 30u, (ushort)c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 30u, c.A0);
                            var _t_26 = c.V1;
                            c.V1 = c.V1 + 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)32, c.V1, _t_26);
                        }
                        var _t_27 = c.A3;
                        c.A3 = c.A3 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, _t_27);
                        var _t_28 = c.A3;
                        c.V0 = (uint)((int)c.A3 < 32 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, (short)32, c.V0, _t_28);
                    } while (c.V0 != 0u);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148229960u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // purgememadr receives the source address only after the copy and the count
                    // are done. The buffer at S0 is not read again after this call.
                    purgememadr(c, m);
                    // Bubble sort with a fixed 31 passes of 31 adjacent comparisons each, 961 in
                    // total, and no early exit. T2 is the table base, A1 is slot j, and A2 = T0 +
                    // T2 is slot j+1, since T0 starts at 32 and grows by 32 together with A1.
                    c.T1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    var _t_29 = c.V0;
                    c.T2 = c.V0 - 4460u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, (short)(-4460), c.T2, _t_29);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        var _t_30 = c.T1;
                        c.V0 = (uint)((int)c.T1 < 31 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, (short)31, c.V0, _t_30);
                        if (c.V0 == 0u)
                        {
                            c.A3 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                            break;
                        }
                        c.A3 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                        c.A1 = c.T2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 10, c.A1);
                        c.T0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            var _t_31 = c.A3;
                            c.V0 = (uint)((int)c.A3 < 31 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, (short)31, c.V0, _t_31);
                            if (c.V0 == 0u)
                            {
                                var _t_32 = c.T0;
                                var _t_33 = c.T2;
                                c.A2 = _t_32 + _t_33;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 8, 10, c.A2, _t_32, _t_33);
                                break;
                            }
                            var _t_34 = c.T0;
                            var _t_35 = c.T2;
                            c.A2 = _t_34 + _t_35;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 8, 10, c.A2, _t_34, _t_35);
                            // Both keys are read as signed halfwords, so 0xFFFF compares as -1. A1
                            // and A2 are always 32 bytes apart, and the largest j is 30, so the
                            // last slot compared is slot 31.
                            c.V1 = (uint)(short)psm.ReadU16(c.A1 + 30u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 30u, c.V1);
                            c.A0 = (uint)(short)psm.ReadU16(c.A2 + 30u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A2 + 30u, c.A0);
                            var _t_36 = c.A0;
                            var _t_37 = c.V1;
                            c.V0 = (uint)((int)_t_36 < (int)_t_37 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, _t_36, _t_37);
                            // A swap happens only if the next key is non-negative and either the
                            // current key is negative or the next key is smaller. Non-negative
                            // keys end up in ascending order after all negative ones? No: they end
                            // up in ascending order before all negative ones. Two negatives never
                            // swap, and equal keys never swap. Example: keys 5, -1, 3 become 5, 3,
                            // -1 after the first pass and 3, 5, -1 after the second.
                            if (c.V0 != 0u || (int)c.V1 < 0)
                            {
                                if ((int)c.A0 >= 0)
                                {
                                    // The whole 32-byte records are swapped through the swap area
                                    // at SP+96..127. Slot j goes to the area, slot j+1 is copied
                                    // into slot j, and the saved copy is written into slot j+1.
                                    c.T3 = psm.ReadU32(c.A1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A1, c.T3);
                                    c.T4 = psm.ReadU32(c.A1 + 4u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A1 + 4u, c.T4);
                                    c.T5 = psm.ReadU32(c.A1 + 8u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A1 + 8u, c.T5);
                                    c.T6 = psm.ReadU32(c.A1 + 12u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A1 + 12u, c.T6);
                                    psm.WriteU32(c.SP + 96u, c.T3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 96u, c.T3);
                                    psm.WriteU32(c.SP + 100u, c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 100u, c.T4);
                                    psm.WriteU32(c.SP + 104u, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 104u, c.T5);
                                    psm.WriteU32(c.SP + 108u, c.T6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.SP + 108u, c.T6);
                                    c.T3 = psm.ReadU32(c.A1 + 16u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A1 + 16u, c.T3);
                                    c.T4 = psm.ReadU32(c.A1 + 20u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A1 + 20u, c.T4);
                                    c.T5 = psm.ReadU32(c.A1 + 24u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A1 + 24u, c.T5);
                                    c.T6 = psm.ReadU32(c.A1 + 28u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A1 + 28u, c.T6);
                                    psm.WriteU32(c.SP + 112u, c.T3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 112u, c.T3);
                                    psm.WriteU32(c.SP + 116u, c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 116u, c.T4);
                                    psm.WriteU32(c.SP + 120u, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 120u, c.T5);
                                    psm.WriteU32(c.SP + 124u, c.T6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.SP + 124u, c.T6);
                                    c.T3 = psm.ReadU32(c.A2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A2, c.T3);
                                    c.T4 = psm.ReadU32(c.A2 + 4u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A2 + 4u, c.T4);
                                    c.T5 = psm.ReadU32(c.A2 + 8u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A2 + 8u, c.T5);
                                    c.T6 = psm.ReadU32(c.A2 + 12u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A2 + 12u, c.T6);
                                    psm.WriteU32(c.A1, c.T3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A1, c.T3);
                                    psm.WriteU32(c.A1 + 4u, c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A1 + 4u, c.T4);
                                    psm.WriteU32(c.A1 + 8u, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.A1 + 8u, c.T5);
                                    psm.WriteU32(c.A1 + 12u, c.T6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A1 + 12u, c.T6);
                                    c.T3 = psm.ReadU32(c.A2 + 16u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.A2 + 16u, c.T3);
                                    c.T4 = psm.ReadU32(c.A2 + 20u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A2 + 20u, c.T4);
                                    c.T5 = psm.ReadU32(c.A2 + 24u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A2 + 24u, c.T5);
                                    c.T6 = psm.ReadU32(c.A2 + 28u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A2 + 28u, c.T6);
                                    psm.WriteU32(c.A1 + 16u, c.T3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A1 + 16u, c.T3);
                                    psm.WriteU32(c.A1 + 20u, c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A1 + 20u, c.T4);
                                    psm.WriteU32(c.A1 + 24u, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.A1 + 24u, c.T5);
                                    psm.WriteU32(c.A1 + 28u, c.T6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A1 + 28u, c.T6);
                                    c.T3 = psm.ReadU32(c.SP + 96u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 96u, c.T3);
                                    c.T4 = psm.ReadU32(c.SP + 100u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 100u, c.T4);
                                    c.T5 = psm.ReadU32(c.SP + 104u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 104u, c.T5);
                                    c.T6 = psm.ReadU32(c.SP + 108u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 108u, c.T6);
                                    psm.WriteU32(c.A2, c.T3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A2, c.T3);
                                    psm.WriteU32(c.A2 + 4u, c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A2 + 4u, c.T4);
                                    psm.WriteU32(c.A2 + 8u, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.A2 + 8u, c.T5);
                                    psm.WriteU32(c.A2 + 12u, c.T6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A2 + 12u, c.T6);
                                    c.T3 = psm.ReadU32(c.SP + 112u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 112u, c.T3);
                                    c.T4 = psm.ReadU32(c.SP + 116u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 116u, c.T4);
                                    c.T5 = psm.ReadU32(c.SP + 120u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 120u, c.T5);
                                    c.T6 = psm.ReadU32(c.SP + 124u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.SP + 124u, c.T6);
                                    psm.WriteU32(c.A2 + 16u, c.T3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A2 + 16u, c.T3);
                                    psm.WriteU32(c.A2 + 20u, c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A2 + 20u, c.T4);
                                    psm.WriteU32(c.A2 + 24u, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.A2 + 24u, c.T5);
                                    psm.WriteU32(c.A2 + 28u, c.T6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A2 + 28u, c.T6);
                                }
                            }
                            var _t_38 = c.A1;
                            c.A1 = c.A1 + 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)32, c.A1, _t_38);
                            var _t_39 = c.T0;
                            c.T0 = c.T0 + 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)32, c.T0, _t_39);
                            var _t_40 = c.A3;
                            c.A3 = c.A3 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, _t_40);
                        }
                        var _t_41 = c.T1;
                        c.T1 = c.T1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)1, c.T1, _t_41);
                    }
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // This reads the same selector word as before (17572 + 48 = 17620). When it is
                    // nonzero, the keys of the counted slots are rotated.
                    c.V0 = psm.ReadU32(c.V0 + 17620u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17620u, c.V0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = psm.ReadU32(c.GP + 3736u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3736u, c.V0);
                        var _t_42 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, _t_42);
                        // A3 = count - 1 and V1 points at the last counted slot, whose key is
                        // saved in A2. With a count of 0, A3 is -1 and the rotation is skipped.
                        c.A3 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        var _t_43 = c.V0;
                        c.A0 = c.V0 - 4460u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-4460), c.A0, _t_43);
                        var _t_44 = c.A3;
                        c.V0 = c.A3 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, _t_44);
                        var _t_45 = c.V0;
                        var _t_46 = c.A0;
                        c.V1 = _t_45 + _t_46;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 4, c.V1, _t_45, _t_46);
                        c.A2 = (uint)(short)psm.ReadU16(c.V1 + 30u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V1 + 30u, c.A2);
                        if ((int)c.A3 < 0)
                        {
                            c.A1 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                        }
                        else
                        {
                            c.A1 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                            var _t_47 = c.V0;
                            c.A0 = c.V0 - 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)-32, c.A0, _t_47);
                            // Working downward, each counted slot's key is replaced by the key of
                            // the slot below it, and the saved last key goes into slot 0. Only the
                            // halfword at +30 moves; the other record bytes stay in place.
                            // Example: with count 3 and keys 10, 20, 30, slot 2 gets 20, slot 1
                            // gets 10 and slot 0 gets 30, giving 30, 10, 20.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                if (c.A3 != 0u)
                                {
                                    var _t_48 = c.A0;
                                    var _t_49 = c.A1;
                                    c.V0 = _t_48 + _t_49;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 5, c.V0, _t_48, _t_49);
                                    // This read is zero-extended rather than sign-extended. Only
                                    // the low 16 bits are stored back, so the key keeps its value
                                    // either way.
                                    c.V0 = psm.ReadU16(c.V0 + 30u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 30u, c.V0);
                                    psm.WriteU16(c.V1 + 30u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 30u, c.V0);
                                }
                                else
                                {
                                    var _t_50 = c.A0;
                                    var _t_51 = c.A1;
                                    c.V0 = _t_50 + _t_51;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 5, c.V0, _t_50, _t_51);
                                    // When A3 reaches 0, A1 is still the table base, so the saved
                                    // key from the last counted slot is written into slot 0's key
                                    // field.
                                    psm.WriteU16(c.A1 + 30u, (ushort)c.A2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A1 + 30u, c.A2);
                                }
                                var _t_52 = c.A0;
                                c.A0 = c.A0 - 32u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-32, c.A0, _t_52);
                                var _t_53 = c.A3;
                                c.A3 = c.A3 - 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)-1, c.A3, _t_53);
                                if ((int)c.A3 < 0)
                                {
                                    break;
                                }
                                var _t_54 = c.V1;
                                c.V1 = c.V1 - 32u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-32, c.V1, _t_54);
                            }
                            var _t_55 = c.V1;
                            c.V1 = c.V1 - 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-32, c.V1, _t_55);
                        }
                    }
                    // Scaling pass over the first count slots. The words at +4, +8 and +12 are
                    // each shifted left by 6, which multiplies them by 64 (for example 5 becomes
                    // 320); bits shifted past bit 31 are lost. A3 is incremented before the
                    // compare, so the loop runs exactly count times. A count of 0 or less skips
                    // it.
                    c.A1 = psm.ReadU32(c.GP + 3736u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 3736u, c.A1);
                    if ((int)c.A1 <= 0)
                    {
                        c.A3 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    }
                    else
                    {
                        c.A3 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        var _t_56 = c.V0;
                        c.A0 = c.V0 - 4460u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-4460), c.A0, _t_56);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            var _t_57 = c.A3;
                            c.A3 = c.A3 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, _t_57);
                            c.V0 = psm.ReadU32(c.A0 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
                            c.V1 = psm.ReadU32(c.A0 + 12u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 12u, c.V1);
                            var _t_58 = c.V0;
                            c.V0 = c.V0 << 6;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, _t_58);
                            psm.WriteU32(c.A0 + 4u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4u, c.V0);
                            c.V0 = psm.ReadU32(c.A0 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
                            var _t_59 = c.V1;
                            c.V1 = c.V1 << 6;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 6, c.V1, _t_59);
                            psm.WriteU32(c.A0 + 12u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 12u, c.V1);
                            var _t_60 = c.V0;
                            c.V0 = c.V0 << 6;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, _t_60);
                            psm.WriteU32(c.A0 + 8u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
                            var _t_61 = c.A3;
                            var _t_62 = c.A1;
                            c.V0 = (uint)((int)_t_61 < (int)_t_62 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 5, c.V0, _t_61, _t_62);
                            if (c.V0 == 0u) break;
                            var _t_63 = c.A0;
                            c.A0 = c.A0 + 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)32, c.A0, _t_63);
                        }
                        var _t_64 = c.A0;
                        c.A0 = c.A0 + 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)32, c.A0, _t_64);
                    }
                }
            }
            // Shared epilogue for every path. It reloads RA and S0 from the frame and releases the
            // 144 bytes reserved at entry.
            c.RA = psm.ReadU32(c.SP + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 140u, c.RA);
            c.S0 = psm.ReadU32(c.SP + 136u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 136u, c.S0);
            var _t_65 = c.SP;
            c.SP = c.SP + 144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)144, c.SP, _t_65);
        }
    }
}
