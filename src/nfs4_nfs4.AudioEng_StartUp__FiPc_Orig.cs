/*
 * Starts audio slot 0 or 1 (A0) and leaves its result in V0, 0 on early exits. It reserves a
 * control block, records it in a two-entry slot table and fills defaults, then formats a name with
 * sprintf from a global word and the A1 string and opens it with func_800E6668, retrying once with
 * another format. Each entry bigcount reports is tested with wildcard: one kind is read and
 * registered through AudioCmn_AddBank, two others are loaded by AudioEng_LoadDef. With a bank and
 * both definitions loaded, each definition's eight byte runs are packed into one new buffer the
 * block points at.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Works on the shared CpuContext using MIPS register conventions: A0 is the slot index, A1 a
    /// pointer handed on to sprintf, and V0 carries the result back. RA, FP and S0 to S7 are saved
    /// in a 152-byte frame and restored by one epilogue that every path falls through to, because
    /// the method has no early return statement. Callees see their arguments in A0 to A3 and, from
    /// the fifth on, in the stack slots at SP+16 and SP+20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioEng_StartUp__FiPc_Orig(CpuContext c, IMemory m)
    {
        // The cast throws if m is any IMemory implementation other than PSMemory. The byte,
        // halfword and word accessors used throughout come from that concrete type.
        var b = (PSMemory)m;
        uint __save007501 = c.SP;
        // Frame layout: SP+16 and SP+20 are outgoing fifth and sixth argument slots, SP+24 starts
        // the name buffer filled by sprintf, SP+88, SP+92 and SP+96 receive values from callees,
        // SP+100 and SP+104 hold the two definition pointers, and SP+112 to SP+148 hold the saved
        // registers.
        c.SP = c.SP - 152;
        // Each PgxpCpu call repeats the operation just before it for the Pgxp tracker when CpuTracking
        // is on. Keep each one next to its line, with matching register numbers (29 is SP).
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -152, c.SP, __save007501);
        b.WriteU32(c.SP + 140, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 140, c.S7);
        // S7 keeps the slot index for the whole call. It is later passed to AudioCmn_AddBank and
        // scaled to pick a byte from a global table.
        c.S7 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
        b.WriteU32(c.SP + 124, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 124, c.S3);
        // S3 keeps the second argument only until it is handed to sprintf. After that S3 is reused
        // as the entry counter and later as the write cursor into the packed buffer.
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        uint __save007502 = c.S7;
        // Unsigned compare: an index of 2 or more fails here, and so does any index that would be
        // negative as a signed int. The method then returns 0 without reading or writing the slot
        // table.
        c.V0 = (c.S7 < (uint)2) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 23, (ushort)2, c.V0, __save007502);
        // Callee-saved registers go to their frame slots before any call can clobber them. The
        // save of S0 sits inside the branch below, but it runs on both paths.
        b.WriteU32(c.SP + 148, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 148, c.RA);
        b.WriteU32(c.SP + 144, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 144, c.FP);
        b.WriteU32(c.SP + 136, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 136, c.S6);
        b.WriteU32(c.SP + 132, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 132, c.S5);
        b.WriteU32(c.SP + 128, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 128, c.S4);
        b.WriteU32(c.SP + 120, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 120, c.S2);
        b.WriteU32(c.SP + 116, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 116, c.S1);
        // slotFree turns true only when the index is below 2 and its slot-table word is zero.
        // Every other case leaves V0 = 0 as the result.
        bool slotFree = false;
        if (c.V0 == 0u)
        {
            b.WriteU32(c.SP + 112, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 112, c.S0);
        }
        else
        {
            // S0 is saved here too because the very next steps overwrite it with the slot-table
            // address, which is kept for the later store of the block pointer.
            b.WriteU32(c.SP + 112, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 112, c.S0);
            uint __save007503 = c.S7;
            // Slot-table address = fixed base + index * 4, so index 1 reads the word 4 bytes past
            // index 0. A nonzero word there means the slot is already in use.
            c.V0 = c.S7 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 2, c.V0, __save007503);
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint __save007504 = c.V1;
            c.V1 = c.V1 - 9688;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -9688, c.V1, __save007504);
            uint __save007505 = c.V0;
            uint __save007506 = c.V1;
            c.S0 = __save007505 + __save007506;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, __save007505, __save007506);
            c.V0 = b.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            if (c.V0 == 0u)
            {
                // S5 starts at 0 and stays 0 until the run-measuring loop adds to it. Before that
                // it seeds FP, S1 and the third argument of the first reservememadr call.
                c.S5 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                slotFree = true;
            }
            else
            {
                c.S5 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            }
        }
        if (!slotFree)
        {
            // Busy or out-of-range slot: V0 = 0 is the result, and control goes straight to the
            // shared epilogue.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            // FP holds the value this method returns on the success path. It stays 0 unless
            // AudioCmn_AddBank runs, and then it takes that call's V0.
            c.FP = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 21, c.FP);
            // reservememadr is called with a fixed address, 880 and 0. The returned pointer
            // becomes S2, the control block, and the code below writes fields up to offset 876 of
            // it.
            c.A0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint __save007507 = c.A0;
            c.A0 = c.A0 + 24496;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)24496, c.A0, __save007507);
            c.A1 = 880u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            c.RA = 0x8007C878u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            c.S1 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 21, c.S1);
            c.A1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // S2 is the control block. V1 and A0 are cursors into it for the 16-entry loop, while
            // A1 = 0xFFFFFFFF and A2 = 512 are the fill values that loop stores.
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            c.V1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 18, c.V1);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.V0 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The slot-table word is written here, before the block is filled. No later path
            // clears it, so a second call for the same index returns 0 from here on, even if the
            // loads below find nothing.
            b.WriteU32(c.S0, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0, c.S2);
            // Block offset 876 later receives the packed-buffer pointer. Clearing it first leaves
            // 0 there on every path that never builds that buffer.
            b.WriteU32(c.S2 + 876u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 876u, 0u);
            b.WriteU32(c.S2 + 8u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 8u, 0u);
            b.WriteU32(c.S2 + 76u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 76u, 0u);
            b.WriteU32(c.S2 + 80u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 80u, 0u);
            // Block offset 84 gets 4096, and offsets 8, 76 and 80 are cleared.
            b.WriteU32(c.S2 + 84u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 84u, c.V0);
            // 16 passes with S1 running from 0 to 15. A0 steps 4 bytes, so block offsets 12 to 72
            // are cleared. V1 steps 12 bytes, so each of the 16 entries at 284 to 475 gets start
            // and end halfwords of 512, a zero word at +4 and 0xFF at +8. The words at 484 + 12k
            // and 676 + 12k get 0xFFFFFFFF.
            while (true)
            {
                // Interrupts.Poll at the head of this loop and of every other loop in the method
                // gives the runtime a chance to deliver pending interrupts while long loops run.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                b.WriteU32(c.A0 + 12u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 12u, 0u);
                b.WriteU32(c.V1 + 484u, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 484u, c.A1);
                b.WriteU32(c.V1 + 676u, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 676u, c.A1);
                // Only the low byte of A1, 0xFF, is stored. Byte stores are tracked with
                // InvalidateMem rather than with a store call.
                b.WriteU8(c.V1 + 292u, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 292u, c.A1);
                b.WriteU16(c.V1 + 284u, (ushort)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V1 + 284u, c.A2);
                b.WriteU16(c.V1 + 286u, (ushort)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V1 + 286u, c.A2);
                b.WriteU32(c.V1 + 288u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 288u, 0u);
                uint __save007508 = c.V1;
                c.V1 = c.V1 + 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 12, c.V1, __save007508);
                uint __save007509 = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, __save007509);
                uint __save007510 = c.S1;
                // Signed compare against 16. The break skips the A0 step, so that step is repeated
                // once after the loop to keep the count of A0 advances at 16.
                c.V0 = ((int)c.S1 < 16) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)16, c.V0, __save007510);
                if (c.V0 == 0u) break;
                uint __save007511 = c.A0;
                c.A0 = c.A0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, __save007511);
            }
            // A0 ends at block + 64. It is set to the name buffer before it is read again.
            uint __save007512 = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, __save007512);
            c.V0 = 50u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // SP+104 and SP+100 will hold the two definition pointers filled in by
            // AudioEng_LoadDef. A zero word means not loaded, and each definition is loaded at
            // most once because its load is skipped while its word is nonzero.
            b.WriteU32(c.SP + 104, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 104, 0u);
            b.WriteU32(c.SP + 100, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 100, 0u);
            // Eight constant bytes go to block offsets 0 to 7, stored in mixed order. Offsets 282
            // and 283 are cleared after them.
            b.WriteU8(c.S2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2, c.V0);
            c.V0 = 31u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU8(c.S2 + 1u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 1u, c.V0);
            c.V0 = 166u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU8(c.S2 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 5u, c.V0);
            c.V0 = 43u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU8(c.S2 + 2u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 2u, c.V0);
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU8(c.S2 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 3u, c.V0);
            c.V0 = 121u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU8(c.S2 + 4u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 4u, c.V0);
            c.V0 = 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU8(c.S2 + 6u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 6u, c.V0);
            c.V0 = 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU8(c.S2 + 7u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 7u, c.V0);
            // The global word read here picks the sprintf format for the name: exactly 1 picks one
            // format, any other value picks the other. The retry below reads the same word to
            // choose between two further formats.
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU8(c.S2 + 282u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 282u, (uint)0);
            b.WriteU8(c.S2 + 283u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 283u, (uint)0);
            c.V1 = b.ReadU32(c.V0 + 17584u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584u, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                // S6 is the bank-loaded flag. It turns 1 only once a bank buffer is obtained, and
                // it gates both any further bank load and the final packing step.
                c.S6 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
                uint __save007513 = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __save007513);
                c.A1 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint __save007514 = c.A1;
                c.A1 = c.A1 + 24524;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)24524, c.A1, __save007514);
            }
            else
            {
                c.S6 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
                uint __save007515 = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __save007515);
                c.A1 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint __save007516 = c.A1;
                c.A1 = c.A1 + 24512;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)24512, c.A1, __save007516);
            }
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // sprintf gets the buffer at SP+24, the chosen format, the global word read here and
            // the second argument. The next frame local starts at SP+88.
            c.A2 = b.ReadU32(c.V0 + 30608u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30608u, c.A2);
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            c.RA = 0x8007C96Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            uint __save007517 = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __save007517);
            // func_800E6668 is called with the name and 16. Its V0, kept in S4, is later passed to
            // bigcount, locatebigentry and purgememadr, and a zero V0 sends control to the retry.
            c.A1 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x8007C978u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800E6668(c, m);
            c.S4 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
            // Both branches set A0 to SP+24. That value survives to the func_800EB204 call below
            // as its first argument.
            if (c.S4 != 0u)
            {
                uint __save007518 = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __save007518);
            }
            else
            {
                uint __save007519 = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __save007519);
                // Retry: the name is rebuilt with one of two other formats, chosen by the same
                // global word, and opened again with 16. If this also gives 0, S6 stays 0 and the
                // method returns FP, which is still 0.
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = b.ReadU32(c.V0 + 17584u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584u, c.V1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A2 = b.ReadU32(c.V0 + 30608u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30608u, c.A2);
                    c.A1 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint __save007520 = c.A1;
                    c.A1 = c.A1 + 24552;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)24552, c.A1, __save007520);
                }
                else
                {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint __save007521 = c.SP;
                    c.A0 = c.SP + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __save007521);
                    c.A2 = b.ReadU32(c.V0 + 30608u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30608u, c.A2);
                    c.A1 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint __save007522 = c.A1;
                    c.A1 = c.A1 + 24536;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)24536, c.A1, __save007522);
                }
                c.RA = 0x8007C9C0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                sprintf(c, m);
                uint __save007523 = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __save007523);
                c.A1 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x8007C9CCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800E6668(c, m);
                c.S4 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                if (c.S4 != 0u)
                {
                    uint __save007524 = c.SP;
                    c.A0 = c.SP + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __save007524);
                }
            }
            // func_800EB204 gets the name buffer, 1, 100 and SP+88. The word it leaves at SP+88 is
            // read back for FILE_readsync, AudioEng_LoadDef and the closing func_800EB2AC call.
            if (c.S4 != 0u)
            {
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 100u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                uint __save007525 = c.SP;
                c.A3 = c.SP + 88u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 88, c.A3, __save007525);
                c.RA = 0x8007C9ECu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800EB204(c, m);
                // S3 now counts entries from 0. bigcount runs on every pass, and its result is
                // compared signed against S3, so a count of 0 or below runs no pass.
                c.S3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    c.RA = 0x8007C9F8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    bigcount(c, m);
                    uint __save007526 = c.S3;
                    uint __save007527 = c.V0;
                    c.V0 = ((int)__save007526 < (int)__save007527) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, __save007526, __save007527);
                    if (c.V0 == 0u)
                    {
                        uint __save007528 = c.SP;
                        c.V0 = c.SP + 96u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 96, c.V0, __save007528);
                        break;
                    }
                    uint __save007529 = c.SP;
                    c.V0 = c.SP + 96u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 96, c.V0, __save007529);
                    // SP+16 carries the fifth argument: locatebigentry gets the handle, 0, the
                    // entry index, SP+92 and SP+96. Its V0, kept in S1, is the entry value that
                    // wildcard tests and that AddBank and LoadDef receive.
                    b.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.A2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                    uint __save007530 = c.SP;
                    c.A3 = c.SP + 92u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 92, c.A3, __save007530);
                    c.RA = 0x8007CA1Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    locatebigentry(c, m);
                    c.S1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    // First test is wildcard(entry, first fixed operand). A zero result sends the
                    // entry to the definition tests, and a nonzero result makes it a bank
                    // candidate.
                    c.A1 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint __save007531 = c.A1;
                    c.A1 = c.A1 - 9680;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -9680, c.A1, __save007531);
                    c.RA = 0x8007CA30u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    wildcard(c, m);
                    bool checkDefs;
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.A1 = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        checkDefs = true;
                    }
                    else
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        // Once a bank is loaded (S6 != 0), any later bank candidate falls through
                        // to the definition tests instead of being loaded again.
                        if (c.S6 != 0u)
                        {
                            c.A1 = 0x80140000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            checkDefs = true;
                        }
                        else
                        {
                            c.A1 = 0x80140000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            // reservememadr(entry, word at SP+96, 16) reserves the bank buffer; A1
                            // takes the position where the first call passed 880. A zero result
                            // leaves S6 at 0, so a later bank candidate can try again.
                            c.A1 = b.ReadU32(c.SP + 96u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 96u, c.A1);
                            c.A2 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.RA = 0x8007CA50u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            reservememadr(c, m);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            // Both branches copy the buffer pointer to A2. Only a nonzero buffer
                            // goes on to the read and registration.
                            if (c.S0 == 0u)
                            {
                                c.A2 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                            }
                            else
                            {
                                c.A2 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                                // S6 is set as soon as a buffer exists. That stops any second bank
                                // load and, combined with both definitions, enables packing.
                                c.S6 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                                // FILE_readsync gets the words at SP+88, SP+92 and SP+96, with the
                                // buffer as the third argument and 100 in the fifth slot.
                                c.A0 = b.ReadU32(c.SP + 88u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 88u, c.A0);
                                c.A1 = b.ReadU32(c.SP + 92u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 92u, c.A1);
                                c.A3 = b.ReadU32(c.SP + 96u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 96u, c.A3);
                                c.V0 = 100u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                b.WriteU32(c.SP + 16, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                c.RA = 0x8007CA78u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                FILE_readsync(c, m);
                                // AudioCmn_AddBank gets the entry, the word at SP+96, the buffer
                                // and the slot index. Its V0 is copied to FP below and becomes
                                // this method's result.
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.A2 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                                c.A1 = b.ReadU32(c.SP + 96u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 96u, c.A1);
                                c.A3 = c.S7;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
                                c.RA = 0x8007CA8Cu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                AudioCmn_AddBank__FPciT0i(c, m);
                                // Byte table offset = ((S7 << S6) + S7) * 4. S6 is 1 here, so the
                                // offset is S7 * 12: slot 0 reads table byte 0 and slot 1 reads
                                // table byte 12. That byte is stored at block offset 88.
                                uint __save007532 = c.S6;
                                uint __save007533 = c.S7;
                                c.V1 = __save007533 << ((int)__save007532 & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 23, (int)__save007532 & 31, c.V1, __save007533);
                                uint __save007534 = c.V1;
                                uint __save007535 = c.S7;
                                c.V1 = __save007534 + __save007535;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 23, c.V1, __save007534, __save007535);
                                uint __save007536 = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __save007536);
                                c.T5 = 0x80110000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
                                uint __save007537 = c.T5;
                                c.T5 = c.T5 - 1172;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, -1172, c.T5, __save007537);
                                uint __save007538 = c.V1;
                                uint __save007539 = c.T5;
                                c.V1 = __save007538 + __save007539;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 13, c.V1, __save007538, __save007539);
                                c.V1 = b.ReadU8(c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.FP = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(30, 2, c.FP);
                                b.WriteU8(c.S2 + 88u, (byte)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 88u, c.V1);
                            }
                            // checkDefs is false after any bank attempt, whether or not the buffer
                            // was obtained. A bank candidate is therefore never also tested as a
                            // definition on the same pass.
                            checkDefs = false;
                        }
                    }
                    if (checkDefs)
                    {
                        // A1 already holds the upper half from whichever branch set checkDefs.
                        // Subtracting here forms the second wildcard operand.
                        uint __save007540 = c.A1;
                        c.A1 = c.A1 - 9672;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -9672, c.A1, __save007540);
                        c.RA = 0x8007CAC0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        wildcard(c, m);
                        // A match on the second operand loads into SP+100, and a match on the
                        // third loads into SP+104, each only while its word is still 0. An entry
                        // that matches the second operand while SP+100 is already set still gets
                        // the third test.
                        bool loadDef = false;
                        if (c.V0 != 0u)
                        {
                            c.V0 = b.ReadU32(c.SP + 100u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 100u, c.V0);
                            if (c.V0 != 0u)
                            {
                                uint __save007541 = c.SP;
                                c.A0 = c.SP + 24u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __save007541);
                            }
                            else
                            {
                                uint __save007542 = c.SP;
                                c.A0 = c.SP + 24u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __save007542);
                                // LoadDef arguments: the name buffer, the entry and the words at
                                // SP+88 and SP+92. Through the stack it gets the word at SP+96 and
                                // the address of the definition slot it fills.
                                c.A1 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                c.A2 = b.ReadU32(c.SP + 88u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 88u, c.A2);
                                c.A3 = b.ReadU32(c.SP + 92u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 92u, c.A3);
                                c.V1 = b.ReadU32(c.SP + 96u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 96u, c.V1);
                                uint __save007543 = c.SP;
                                c.V0 = c.SP + 100u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 100, c.V0, __save007543);
                                loadDef = true;
                            }
                        }
                        if (!loadDef)
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = 0x80140000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            uint __save007544 = c.A1;
                            c.A1 = c.A1 - 9664;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -9664, c.A1, __save007544);
                            c.RA = 0x8007CB00u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Third test against the third fixed operand; on a match with SP+104
                            // still 0, the load goes into SP+104.
                            wildcard(c, m);
                            if (c.V0 != 0u)
                            {
                                c.V0 = b.ReadU32(c.SP + 104u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 104u, c.V0);
                                if (c.V0 != 0u)
                                {
                                    uint __save007545 = c.SP;
                                    c.A0 = c.SP + 24u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __save007545);
                                }
                                else
                                {
                                    uint __save007546 = c.SP;
                                    c.A0 = c.SP + 24u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, __save007546);
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                    c.A2 = b.ReadU32(c.SP + 88u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 88u, c.A2);
                                    c.A3 = b.ReadU32(c.SP + 92u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 92u, c.A3);
                                    c.V1 = b.ReadU32(c.SP + 96u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 96u, c.V1);
                                    uint __save007547 = c.SP;
                                    c.V0 = c.SP + 104u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 104, c.V0, __save007547);
                                    loadDef = true;
                                }
                            }
                        }
                        // V0 and V1 were prepared by whichever test matched. Storing them in the
                        // sixth and fifth argument slots right before the call is what sends the
                        // result to SP+100 or SP+104.
                        if (loadDef)
                        {
                            b.WriteU32(c.SP + 20, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                            b.WriteU32(c.SP + 16, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                            c.RA = 0x8007CB38u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            AudioEng_LoadDef__FPcT0illPP13AudioEng_tDef(c, m);
                        }
                    }
                    uint __save007548 = c.S3;
                    c.S3 = c.S3 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, __save007548);
                }
                // After all entries, func_800EB2AC is called with the word at SP+88 and 100, then
                // purgememadr with the handle. Both calls run whether or not anything was loaded.
                c.A0 = b.ReadU32(c.SP + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 88u, c.A0);
                c.A1 = 100u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x8007CB4Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800EB2AC(c, m);
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                c.RA = 0x8007CB54u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
            // Packing needs all three pieces: S6 set and both definition words nonzero. Otherwise
            // V0 = FP is returned unchanged, which is AddBank's result or 0.
            if (c.S6 == 0u)
            {
                c.V0 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 30, c.V0);
            }
            else
            {
                c.V0 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 30, c.V0);
                c.V0 = b.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 104u, c.V0);
                // A missing definition at SP+104 returns FP without packing.
                if (c.V0 == 0u)
                {
                    c.V0 = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 30, c.V0);
                }
                else
                {
                    c.V0 = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 30, c.V0);
                    c.V0 = b.ReadU32(c.SP + 100u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 100u, c.V0);
                    // A missing definition at SP+100 also returns FP without packing or reserving
                    // the buffer.
                    if (c.V0 == 0u)
                    {
                        // T3 selects the definition. Pass 0 uses SP+104 and fills entries 0 to 7
                        // at block offset 284, and pass 1 uses SP+100 and, through the +96 below,
                        // fills entries 8 to 15.
                        c.T3 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
                    }
                    else
                    {
                        c.T3 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
                        uint __save007549 = c.S2;
                        c.T4 = c.S2 + 284u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 18, 284, c.T4, __save007549);
                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            uint __save007550 = c.T3;
                            c.V0 = ((int)c.T3 < 2) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 11, (short)2, c.V0, __save007550);
                            if (c.V0 == 0u)
                            {
                                // A1 = S5 is the total run length over both definitions. It
                                // becomes the second argument of the reservememadr call after this
                                // loop.
                                c.A1 = c.S5;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                                break;
                            }
                            c.A1 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                            if (c.T3 != 0u)
                            {
                                c.A3 = b.ReadU32(c.SP + 100u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 100u, c.A3);
                            }
                            else
                            {
                                c.A3 = b.ReadU32(c.SP + 104u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 104u, c.A3);
                            }
                            // Byte 5 of a definition marks it as already processed. A nonzero byte
                            // skips relocation entirely, and its eight entries keep start = end =
                            // 512 and add no length.
                            c.V0 = b.ReadU8(c.A3 + 5u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 != 0u)
                            {
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                            }
                            else
                            {
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                                // Per channel k = S1 from 0 to 7: A2 = def + 4k walks the word
                                // arrays at +296 and +328, T2 = 12k walks the block entries, and
                                // T0 and T1 track 296 + 4k and 328 + 4k.
                                c.A2 = c.A3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 7, c.A2);
                                c.T2 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(10, 17, c.T2);
                                c.T1 = 328u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                                c.T0 = 296u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                                while (true)
                                {
                                    RecompOne.Runtime.Interrupts.Poll(c, m);
                                    uint __save007551 = c.S1;
                                    c.V0 = ((int)c.S1 < 8) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)8, c.V0, __save007551);
                                    if (c.V0 == 0u)
                                    {
                                        uint __save007552 = c.A3;
                                        uint __save007553 = c.S1;
                                        c.A1 = __save007552 + __save007553;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 7, 17, c.A1, __save007552, __save007553);
                                        break;
                                    }
                                    uint __save007554 = c.A3;
                                    uint __save007555 = c.S1;
                                    c.A1 = __save007554 + __save007555;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 7, 17, c.A1, __save007554, __save007555);
                                    // A negative signed byte at def + 32 + k skips the channel.
                                    // Its entry keeps 512/512, and its two words are not
                                    // relocated.
                                    c.V0 = (uint)(sbyte)b.ReadU8(c.A1 + 32u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    if ((int)c.V0 < 0)
                                    {
                                        uint __save007556 = c.A3;
                                        uint __save007557 = c.T0;
                                        c.V0 = __save007556 + __save007557;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 8, c.V0, __save007556, __save007557);
                                    }
                                    else
                                    {
                                        // Relocation: each word at def + 296 + 4k and def + 328 +
                                        // 4k holds an offset from its own address and is made
                                        // absolute. Example: def at 0x1000, k = 0, word 0x40 at
                                        // 0x1128 becomes 0x1128 + 0x40 = 0x1168.
                                        uint __save007558 = c.A3;
                                        uint __save007559 = c.T0;
                                        c.V0 = __save007558 + __save007559;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 8, c.V0, __save007558, __save007559);
                                        c.V1 = b.ReadU32(c.A2 + 296u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 296u, c.V1);
                                        uint __save007560 = c.V0;
                                        uint __save007561 = c.V1;
                                        c.V0 = __save007560 + __save007561;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __save007560, __save007561);
                                        c.V1 = b.ReadU32(c.A2 + 328u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 328u, c.V1);
                                        uint __save007562 = c.T4;
                                        uint __save007563 = c.T2;
                                        c.A0 = __save007562 + __save007563;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 12, 10, c.A0, __save007562, __save007563);
                                        b.WriteU32(c.A2 + 296u, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 296u, c.V0);
                                        uint __save007564 = c.A3;
                                        uint __save007565 = c.T1;
                                        c.V0 = __save007564 + __save007565;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 9, c.V0, __save007564, __save007565);
                                        uint __save007566 = c.V0;
                                        uint __save007567 = c.V1;
                                        c.V0 = __save007566 + __save007567;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __save007566, __save007567);
                                        // Both branches store the relocated word. Pass 1 only adds
                                        // 96, which is 8 entries of 12 bytes, to reach the second
                                        // group.
                                        if (c.T3 == 0u)
                                        {
                                            b.WriteU32(c.A2 + 328u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 328u, c.V0);
                                        }
                                        else
                                        {
                                            b.WriteU32(c.A2 + 328u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 328u, c.V0);
                                            uint __save007568 = c.A0;
                                            c.A0 = c.A0 + 96u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)96, c.A0, __save007568);
                                        }
                                        // The channel byte from def + 32 + k is copied to entry
                                        // +8, replacing the 0xFF set during setup.
                                        c.V0 = b.ReadU8(c.A1 + 32u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        b.WriteU8(c.A0 + 8u, (byte)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.V0);
                                        // The run search works on the array now pointed to by def
                                        // + 296 + 4k. V1 becomes the index of its first nonzero
                                        // byte, or 512 if indexes 0 to 511 are all zero; a nonzero
                                        // byte 0 gives V1 = 0 at once.
                                        c.V0 = b.ReadU32(c.A2 + 296u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 296u, c.V0);
                                        c.V0 = (uint)(sbyte)b.ReadU8(c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        bool hitLimit = false;
                                        if (c.V0 != 0u)
                                        {
                                            c.V1 = 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                        }
                                        else
                                        {
                                            c.V1 = 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                            c.A1 = c.A2;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                                            uint __save007569 = c.V1;
                                            c.V1 = c.V1 + 1u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, __save007569);
                                            // Example with bytes 0, 0, 5, 7, 0: byte 0 is zero, so
                                            // the scan reads index 1, which is zero, then index 2,
                                            // which is nonzero, and stops with V1 = 2.
                                            while (true)
                                            {
                                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                                uint __save007570 = c.V1;
                                                c.V0 = ((int)c.V1 < 512) ? 1u : 0u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)512, c.V0, __save007570);
                                                if (c.V0 == 0u)
                                                {
                                                    hitLimit = true;
                                                    break;
                                                }
                                                c.V0 = b.ReadU32(c.A1 + 296u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 296u, c.V0);
                                                uint __save007571 = c.V0;
                                                uint __save007572 = c.V1;
                                                c.V0 = __save007571 + __save007572;
                                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __save007571, __save007572);
                                                c.V0 = (uint)(sbyte)b.ReadU8(c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                if (c.V0 != 0u) break;
                                                uint __save007573 = c.V1;
                                                c.V1 = c.V1 + 1u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, __save007573);
                                            }
                                            // The add and subtract of 1 cancel, leaving V1 as
                                            // found.
                                            if (!hitLimit)
                                            {
                                                uint __save007574 = c.V1;
                                                c.V1 = c.V1 + 1u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, __save007574);
                                                uint __save007575 = c.V1;
                                                c.V1 = c.V1 - 1u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, __save007575);
                                            }
                                        }
                                        // When the limit was hit, V0 is already 0 from the failed
                                        // compare, so the next test takes the no-run branch.
                                        if (!hitLimit)
                                        {
                                            uint __save007576 = c.V1;
                                            c.V0 = ((int)c.V1 < 512) ? 1u : 0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)512, c.V0, __save007576);
                                        }
                                        bool terminated = false;
                                        // No nonzero byte: start and end both become 512, and the
                                        // length is 0.
                                        if (c.V0 == 0u)
                                        {
                                            b.WriteU16(c.A0, (ushort)c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0, c.V1);
                                        }
                                        else
                                        {
                                            // The second scan runs forward from start to the first
                                            // zero byte, capped again at 512, and V1 ends as the
                                            // end index. Continuing the example, bytes 2 and 3 are
                                            // nonzero and byte 4 is zero, so end = 4 and the run
                                            // length is 2.
                                            b.WriteU16(c.A0, (ushort)c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0, c.V1);
                                            c.A1 = b.ReadU32(c.A2 + 296u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 296u, c.A1);
                                            uint __save007577 = c.A1;
                                            uint __save007578 = c.V1;
                                            c.V0 = __save007577 + __save007578;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 3, c.V0, __save007577, __save007578);
                                            while (true)
                                            {
                                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                                c.V0 = (uint)(sbyte)b.ReadU8(c.V0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                if (c.V0 == 0u)
                                                {
                                                    // V0 = V1 << 16 lets the arithmetic shift by 16
                                                    // below sign-extend the end in the same way the
                                                    // halfword load sign-extends the start.
                                                    uint __save007579 = c.V1;
                                                    c.V0 = c.V1 << 16;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, __save007579);
                                                    terminated = true;
                                                    break;
                                                }
                                                uint __save007580 = c.V1;
                                                c.V0 = c.V1 << 16;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, __save007580);
                                                uint __save007581 = c.V1;
                                                c.V1 = c.V1 + 1u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, __save007581);
                                                uint __save007582 = c.V1;
                                                c.V0 = ((int)c.V1 < 512) ? 1u : 0u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)512, c.V0, __save007582);
                                                if (c.V0 == 0u) break;
                                                uint __save007583 = c.A1;
                                                uint __save007584 = c.V1;
                                                c.V0 = __save007583 + __save007584;
                                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 3, c.V0, __save007583, __save007584);
                                            }
                                            if (!terminated)
                                            {
                                                uint __save007585 = c.A1;
                                                uint __save007586 = c.V1;
                                                c.V0 = __save007585 + __save007586;
                                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 3, c.V0, __save007585, __save007586);
                                            }
                                        }
                                        if (!terminated)
                                        {
                                            uint __save007587 = c.V1;
                                            c.V0 = c.V1 << 16;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, __save007587);
                                        }
                                        // End goes to entry +2, and start is read back from entry
                                        // +0 as a signed halfword. end - start is then added to
                                        // S5. End is never below start and both lie in 0 to 512,
                                        // so each addition is between 0 and 512.
                                        b.WriteU16(c.A0 + 2u, (ushort)c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 2u, c.V1);
                                        c.V1 = (uint)(short)b.ReadU16(c.A0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0, c.V1);
                                        uint __save007588 = c.V0;
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, __save007588);
                                        uint __save007589 = c.V0;
                                        uint __save007590 = c.V1;
                                        c.V0 = __save007589 - __save007590;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __save007589, __save007590);
                                        uint __save007591 = c.S5;
                                        uint __save007592 = c.V0;
                                        c.S5 = __save007591 + __save007592;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 2, c.S5, __save007591, __save007592);
                                    }
                                    // Byte 5 is set to 1 on each channel pass, so a later pass
                                    // over the same definition skips the relocation above.
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    b.WriteU8(c.A3 + 5u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 5u, c.V0);
                                    uint __save007593 = c.A2;
                                    c.A2 = c.A2 + 4u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, __save007593);
                                    uint __save007594 = c.T2;
                                    c.T2 = c.T2 + 12u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 12, c.T2, __save007594);
                                    uint __save007595 = c.T1;
                                    c.T1 = c.T1 + 4u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 4, c.T1, __save007595);
                                    uint __save007596 = c.T0;
                                    c.T0 = c.T0 + 4u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 4, c.T0, __save007596);
                                    uint __save007597 = c.S1;
                                    c.S1 = c.S1 + 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, __save007597);
                                }
                            }
                            uint __save007598 = c.T3;
                            c.T3 = c.T3 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 1, c.T3, __save007598);
                        }
                        // reservememadr(fixed address, total length, 0) reserves the packed
                        // buffer. Its pointer goes to block +876 and to S3 as the write cursor,
                        // and a total of 0 is still passed through.
                        c.A0 = 0x80050000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        uint __save007599 = c.A0;
                        c.A0 = c.A0 + 24568;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)24568, c.A0, __save007599);
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.RA = 0x8007CCF0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        reservememadr(c, m);
                        b.WriteU32(c.S2 + 876u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 876u, c.V0);
                        c.S3 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                        c.S4 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                        // S5 now points at the entry array at block +284. S2 is reused below as
                        // the definition cursor, so from here the block is reached only through
                        // S5.
                        uint __save007600 = c.S2;
                        c.S5 = c.S2 + 284u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 18, 284, c.S5, __save007600);
                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            uint __save007601 = c.S4;
                            c.V0 = ((int)c.S4 < 2) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)2, c.V0, __save007601);
                            if (c.V0 == 0u) break;
                            // Pass 0 copies from the definition at SP+104 into entries 0 to 7, and
                            // pass 1 copies from SP+100 into entries 8 to 15, matching the
                            // measuring loop above.
                            if (c.S4 == 0u)
                            {
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                                c.V0 = b.ReadU32(c.SP + 104u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 104u, c.V0);
                                c.S2 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                            }
                            else
                            {
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                                c.V0 = b.ReadU32(c.SP + 100u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 100u, c.V0);
                                c.S2 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                            }
                            c.S0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                            while (true)
                            {
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                uint __save007602 = c.S1;
                                c.V0 = ((int)c.S1 < 8) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)8, c.V0, __save007602);
                                if (c.V0 == 0u) break;
                                if (c.S4 == 0u)
                                {
                                    uint __save007603 = c.S5;
                                    uint __save007604 = c.S0;
                                    c.V0 = __save007603 + __save007604;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 16, c.V0, __save007603, __save007604);
                                }
                                else
                                {
                                    uint __save007605 = c.S5;
                                    uint __save007606 = c.S0;
                                    c.V0 = __save007605 + __save007606;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 16, c.V0, __save007605, __save007606);
                                    uint __save007607 = c.V0;
                                    c.V0 = c.V0 + 96u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 96, c.V0, __save007607);
                                }
                                c.A2 = (uint)(short)b.ReadU16(c.V0 + 2u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 + 2u, c.A2);
                                c.V1 = (uint)(short)b.ReadU16(c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                                // Entries with start == end, from a run-free array or a skipped
                                // channel, are left untouched and take no room in the buffer.
                                if (c.A2 == c.V1)
                                {
                                    c.A0 = c.S3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                }
                                else
                                {
                                    c.A0 = c.S3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                    uint __save007608 = c.A2;
                                    uint __save007609 = c.V1;
                                    c.A2 = __save007608 - __save007609;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 3, c.A2, __save007608, __save007609);
                                    // The entry's +4 word gets the current cursor, and the cursor
                                    // then advances by the run length. Example: cursor P, start 2,
                                    // end 4 stores P at +4, calls func_800EB420 with P, array + 2
                                    // and 2, and moves the cursor to P + 2.
                                    b.WriteU32(c.V0 + 4u, c.S3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.V0 + 4u, c.S3);
                                    c.V0 = c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                    // S2 here is def + 4k, so the word at S2 + 296 is channel k's
                                    // relocated array pointer.
                                    c.A1 = b.ReadU32(c.S2 + 296u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 296u, c.A1);
                                    uint __save007610 = c.S3;
                                    uint __save007611 = c.A2;
                                    c.S3 = __save007610 + __save007611;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 6, c.S3, __save007610, __save007611);
                                    uint __save007612 = c.A1;
                                    uint __save007613 = c.V0;
                                    c.A1 = __save007612 + __save007613;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __save007612, __save007613);
                                    c.RA = 0x8007CD78u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_800EB420(c, m);
                                }
                                // S2 steps 4 bytes to the next channel's array pointer in the
                                // definition, and S0 steps 12 bytes to the next entry.
                                uint __save007614 = c.S2;
                                c.S2 = c.S2 + 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 4, c.S2, __save007614);
                                uint __save007615 = c.S0;
                                c.S0 = c.S0 + 12u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 12, c.S0, __save007615);
                                uint __save007616 = c.S1;
                                c.S1 = c.S1 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, __save007616);
                            }
                            uint __save007617 = c.S4;
                            c.S4 = c.S4 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, __save007617);
                        }
                        // Both definitions are released with purgememadr after their runs have
                        // been handed to func_800EB420. The pointers at SP+100 and SP+104 are
                        // frame locals and are not kept past the return.
                        c.A0 = b.ReadU32(c.SP + 100u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 100u, c.A0);
                        c.RA = 0x8007CD9Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        purgememadr(c, m);
                        c.A0 = b.ReadU32(c.SP + 104u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 104u, c.A0);
                        c.RA = 0x8007CDA8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        purgememadr(c, m);
                    }
                    // The result on this path is FP, which holds AudioCmn_AddBank's V0.
                    c.V0 = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 30, c.V0);
                }
            }
        }
        // The epilogue restores RA, FP and S7 to S0 from the frame and pops the 152 bytes. V0 is
        // left as set above.
        c.RA = b.ReadU32(c.SP + 148u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 148u, c.RA);
        c.FP = b.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 144u, c.FP);
        c.S7 = b.ReadU32(c.SP + 140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 140u, c.S7);
        c.S6 = b.ReadU32(c.SP + 136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 136u, c.S6);
        c.S5 = b.ReadU32(c.SP + 132u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 132u, c.S5);
        c.S4 = b.ReadU32(c.SP + 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 128u, c.S4);
        c.S3 = b.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 124u, c.S3);
        c.S2 = b.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 120u, c.S2);
        c.S1 = b.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 116u, c.S1);
        c.S0 = b.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 112u, c.S0);
        uint __save007618 = c.SP;
        c.SP = c.SP + 152;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 152, c.SP, __save007618);
    }
}
