/*
 * Prepares a loaded data block and several lookup tables by running a fixed sequence of routines
 * through the CPU register context. Arguments go in A0–A3, results come back in V0, and values
 * that must outlive a call are kept in S0–S7. The method formats the caller's A0 into a stack
 * buffer, reserves a block of filesize plus 36992 bytes described by a three-word record, and
 * loads data into it 36992 bytes past the FeignAlloc result. From the loaded groups it copies 1024
 * bytes of the type 35 group into a separate 1028-byte reservation. It then walks the type 29
 * groups to fill three tables sized from a count N: 72-byte rows of 16-bit entries, one count byte
 * per section, and 112-byte slots. Pointers shared between steps and callees live in GP-relative
 * words, so each step must run after the one that stores what it reads.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// The only input is the caller's A0. Results are left in memory and GP-relative words rather
    /// than returned in V0, which holds whatever the last callee left.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BB5B4_Orig(CpuContext c, IMemory m)
    {
        // PSMemory is needed for the unaligned word reads and writes below. This cast is only valid when
        // the memory passed in is a PSMemory.
        var ps = (PSMemory)m;
        // The frame is 184 bytes. Saved registers occupy SP+144 through SP+176, and SP+16 is the
        // text buffer filled by sprintf, which leaves 128 bytes before the saved S0.
        uint tSP = c.SP;
        c.SP = c.SP - 184;
        // Every register or memory change is followed by a matching PgxpCpu call, made only when
        // Pgxp.CpuTracking is on, so tracking follows the same values. The first arguments are
        // MIPS register numbers (29 is SP, 16 is S0, 31 is RA). Here 65352 cast to short is -184,
        // the same amount subtracted from SP.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)((ushort)65352)), c.SP, tSP); }
        ps.WriteU32(c.SP + 144, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 144, c.S0); }
        // A0 is reused for every call, so the caller's A0 is kept in S0. It becomes sprintf's
        // third argument and filesize's only argument.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        uint tSP0 = c.SP;
        // sprintf gets the buffer at SP+16 in A0, a fixed address in A1, and the caller's argument
        // in A2. The Addi immediate 59252 cast to short is -6284, the same value the line below
        // subtracts after the upper-half load.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)((ushort)16)), c.A0, tSP0); }
        c.A1 = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        uint tA1 = c.A1;
        c.A1 = c.A1 - 6284;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)((ushort)59252)), c.A1, tA1); }
        // RA and S1–S7 are saved before any call so the epilogue can restore them. S0 was saved
        // first because it is overwritten right after.
        ps.WriteU32(c.SP + 176, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 176, c.RA); }
        ps.WriteU32(c.SP + 172, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 172, c.S7); }
        ps.WriteU32(c.SP + 168, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 168, c.S6); }
        ps.WriteU32(c.SP + 164, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 164, c.S5); }
        ps.WriteU32(c.SP + 160, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 160, c.S4); }
        ps.WriteU32(c.SP + 156, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 156, c.S3); }
        ps.WriteU32(c.SP + 152, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 152, c.S2); }
        ps.WriteU32(c.SP + 148, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 148, c.S1); }
        // Three GP words are zeroed before any callee runs. GP+3956 is set later from the
        // __11SaveSurfacei result, and GP+3964 is read near the end to form the argument for
        // func_800A7788.
        ps.WriteU32(c.GP + 3956, unchecked((uint)(0)));
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 3956, unchecked((uint)(0))); }
        ps.WriteU32(c.GP + 3968, unchecked((uint)(0)));
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 3968, unchecked((uint)(0))); }
        ps.WriteU32(c.GP + 3964, unchecked((uint)(0)));
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 3964, unchecked((uint)(0))); }
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
        // Before each call, RA is loaded with a fixed constant, as a call instruction would leave
        // it. The caller's RA, saved at SP+176, is reloaded only in the epilogue.
        c.RA = unchecked((uint)(2148251136));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        sprintf(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.RA = unchecked((uint)(2148251144));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // filesize is passed the caller's argument, not the formatted buffer. Its V0 is kept in S2
        // and feeds both the block size and FeignAlloc below.
        filesize(c, m);
        c.A0 = 2147811328;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint tA0 = c.A0;
        c.A0 = c.A0 + 28188;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)((ushort)28188)), c.A0, tA0); }
        // This reserves 1028 bytes from a fixed address with A2 = 0. The returned address is
        // stored at the fixed global At-9460 and later read back as the destination of the
        // 1024-byte copy.
        c.A1 = unchecked((uint)(1028));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = unchecked((uint)(0));
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
        c.RA = unchecked((uint)(2148251168));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        reservememadr(c, m);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        ps.WriteU32(c.At - 9460, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 9460, c.V0); }
        uint off = unchecked((uint)(0));
        // S3 holds 36992. It is first added to the file size to size the block and later added to
        // the FeignAlloc result to give the load address. ORI with register 0 yields the constant
        // unchanged.
        c.S3 = unchecked((uint)(36992));
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(19, 0, unchecked((ushort)36992), c.S3, off); }
        c.RA = unchecked((uint)(2148251184));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        TextureProcess_Init__Fv(c, m);
        uint tS2 = c.S2;
        uint o = c.S3;
        // S1 = file size + 36992, the byte count reserved next. For example, a filesize result of
        // 100000 gives S1 = 136992.
        c.S1 = tS2 + o;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 18, 19, c.S1, tS2, o); }
        c.RA = unchecked((uint)(2148251192));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        InitArtResources__Fv(c, m);
        c.RA = unchecked((uint)(2148251200));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        TexturesLoadInitial__Fv(c, m);
        // func_800A48C0 is called with 12, and its V0 is used as the address of three words: word
        // 0 and word 4 receive the reserved block address, and word 8 receives its size.
        c.A0 = unchecked((uint)(12));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = unchecked((uint)(2148251208));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800A48C0(c, m);
        c.A0 = 2147811328;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint tA00 = c.A0;
        c.A0 = c.A0 + 28200;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)((ushort)28200)), c.A0, tA00); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        c.A2 = unchecked((uint)(0));
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
        c.RA = unchecked((uint)(2148251232));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // This reserves S1 bytes from a second fixed address. The result is written to word 0 of
        // the record, and to word 4 in both branches below.
        reservememadr(c, m);
        ps.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
        // When the reservation returns 0, S1 is forced to 0 before being stored in word 8, so a
        // failed reservation leaves the record with address 0 and size 0 rather than a size with
        // no memory.
        if (c.V1 != 0)
        {
            ps.WriteU32(c.S0 + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
        }
        else
        {
            ps.WriteU32(c.S0 + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
            c.S1 = unchecked((uint)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        ps.WriteU32(c.A0 + 8, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.A0 + 8, c.S1); }
        // The record's address is published at GP+3972. The SimpleMem-named calls and group
        // lookups below read it back from there instead of from a register, since A0 is reused.
        ps.WriteU32(c.GP + 3972, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.GP + 3972, c.A0); }
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        c.RA = unchecked((uint)(2148251272));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // FeignAlloc gets the record and the file size from S2. Its V0 plus 36992 becomes the load
        // address, so the loaded data starts 36992 bytes past that result, inside the S1-byte
        // block.
        FeignAlloc__9SimpleMemi(c, m);
        uint tSP00 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)((ushort)16)), c.A0, tSP00); }
        uint tV0 = c.V0;
        uint o0 = c.S3;
        c.A1 = tV0 + o0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 2, 19, c.A1, tV0, o0); }
        c.RA = unchecked((uint)(2148251284));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // loadfileatadr gets the formatted text in the SP+16 buffer. Its V0 is kept in S0 and
        // passed as A0 to every group lookup that follows, until the section loop replaces S0.
        loadfileatadr(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        // Type 31 and then type 32 are located or created against the record read from GP+3972,
        // with A3 = 0. Each V0 plus 4 is stored: type 31 at GP+3932 and type 32 at the fixed
        // global At-9456. Every later read of N is the word at offset 28 past the GP+3932 pointer.
        c.A1 = unchecked((uint)(31));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = ps.ReadU32(c.GP + 3972);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.GP + 3972, c.A2); }
        c.A3 = unchecked((uint)(0));
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
        c.RA = unchecked((uint)(2148251308));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = unchecked((uint)(32));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = ps.ReadU32(c.GP + 3972);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.GP + 3972, c.A2); }
        uint and = c.V0;
        c.V0 = c.V0 + 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)((ushort)4)), c.V0, and); }
        ps.WriteU32(c.GP + 3932, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 3932, c.V0); }
        c.A3 = unchecked((uint)(0));
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
        c.RA = unchecked((uint)(2148251336));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = unchecked((uint)(35));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        uint tV00 = c.V0;
        c.V0 = c.V0 + 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)((ushort)4)), c.V0, tV00); }
        c.At = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        ps.WriteU32(c.At - 9456, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 9456, c.V0); }
        c.A2 = unchecked((uint)(0));
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.RA = unchecked((uint)(2148251364));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The type 35 group is only looked up, not created. The copy reads from 16 bytes past its
        // start into the 1028-byte reservation whose address was stored at At-9460.
        LocateGroupType__15SerializedGroupii(c, m);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
        c.A0 = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.A0 = ps.ReadU32(c.A0 - 9460);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 9460, c.A0); }
        uint tA10 = c.A1;
        c.V1 = c.A1 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 5, unchecked((short)((ushort)16)), c.V1, tA10); }
        uint tV10 = c.V1;
        uint tA01 = c.A0;
        c.V0 = tV10 | tA01;
        // OR-ing source and destination and masking with 3 tests both for 4-byte alignment at
        // once; the result is 0 only when both low-two-bit fields are 0. For example, a source on
        // a multiple of 4 and a destination 2 past one give 2, so the split-access path runs.
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 4, c.V0, tV10, tA01); }
        uint tV01 = c.V0;
        c.V0 = c.V0 & 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)((ushort)3)), c.V0, tV01); }
        if (c.V0 == 0)
        {
            uint tA11 = c.A1;
            // The end pointer is A1 + 1040 and the source starts at A1 + 16, so exactly 1024 bytes
            // move in 64 chunks of 16, which fits the 1028 bytes reserved. The exit test follows
            // the reads, so at least one chunk is copied.
            c.V0 = c.A1 + 1040;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)((ushort)1040)), c.V0, tA11); }
            do
            {
                Interrupts.Poll(c, m);
                // With both addresses aligned, each 16-byte chunk is moved by four plain word
                // reads followed by four word writes.
                c.T3 = ps.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V1, c.T3); }
                c.T4 = ps.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V1 + 4, c.T4); }
                c.T5 = ps.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.V1 + 8, c.T5); }
                c.T6 = ps.ReadU32(c.V1 + 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.V1 + 12, c.T6); }
                ps.WriteU32(c.A0, c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.A0, c.T3); }
                ps.WriteU32(c.A0 + 4, c.T4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.A0 + 4, c.T4); }
                ps.WriteU32(c.A0 + 8, c.T5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.A0 + 8, c.T5); }
                ps.WriteU32(c.A0 + 12, c.T6);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.A0 + 12, c.T6); }
                uint tV1a = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)((ushort)16)), c.V1, tV1a); }
                // The exit is tested before the destination advances, so A0 is left on the last
                // chunk written when the loop ends.
                if (c.V1 == c.V0) break;
                uint tA0a = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)((ushort)16)), c.A0, tA0a); }
            } while (true);
            uint tA0b = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)((ushort)16)), c.A0, tA0b); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        }
        else
        {
            uint tA12 = c.A1;
            c.V0 = c.A1 + 1040;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)((ushort)1040)), c.V0, tA12); }
            do
            {
                Interrupts.Poll(c, m);
                // Each ReadWordLeft/ReadWordRight pair assembles one 32-bit word from offsets +0
                // to +3 at any alignment, merging into the register's previous contents; this is
                // why the old T3–T6 values are passed in.
                c.T3 = ps.ReadWordLeft(c.T3, c.V1 + 3);
                // Registers filled by split reads have their tracking invalidated rather than
                // mirrored, and InvalidateMem does the same for memory written by the split
                // stores.
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                c.T3 = ps.ReadWordRight(c.T3, c.V1 + 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                c.T4 = ps.ReadWordLeft(c.T4, c.V1 + 7);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                c.T4 = ps.ReadWordRight(c.T4, c.V1 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                c.T5 = ps.ReadWordLeft(c.T5, c.V1 + 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
                c.T5 = ps.ReadWordRight(c.T5, c.V1 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(13); }
                c.T6 = ps.ReadWordLeft(c.T6, c.V1 + 15);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(14); }
                c.T6 = ps.ReadWordRight(c.T6, c.V1 + 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(14); }
                // WriteWordLeft at +3 and WriteWordRight at +0 together store all four bytes of T3
                // at an address that need not be aligned. The same pattern repeats for T4–T6.
                ps.WriteWordLeft(c.A0 + 3, c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3, c.T3); }
                ps.WriteWordRight(c.A0 + 0, c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0, c.T3); }
                ps.WriteWordLeft(c.A0 + 7, c.T4);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 7, c.T4); }
                ps.WriteWordRight(c.A0 + 4, c.T4);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4, c.T4); }
                ps.WriteWordLeft(c.A0 + 11, c.T5);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 11, c.T5); }
                ps.WriteWordRight(c.A0 + 8, c.T5);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 8, c.T5); }
                ps.WriteWordLeft(c.A0 + 15, c.T6);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 15, c.T6); }
                ps.WriteWordRight(c.A0 + 12, c.T6);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 12, c.T6); }
                uint tV11 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)((ushort)16)), c.V1, tV11); }
                if (c.V1 == c.V0) break;
                uint tA02 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)((ushort)16)), c.A0, tA02); }
            } while (true);
            uint tA03 = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)((ushort)16)), c.A0, tA03); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        }
        c.A1 = unchecked((uint)(35));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = unchecked((uint)(0));
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.RA = unchecked((uint)(2148251540));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The type 35 group is looked up again. Its word 4, minus 16 and divided by 4, is stored
        // at GP+3992; for example, 1040 gives 256. The shift is logical, so a word below 16 wraps
        // to a very large count.
        LocateGroupType__15SerializedGroupii(c, m);
        c.A2 = unchecked((uint)(0));
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        // S2 (section index), S3 (row offset) and S5 (slot offset) start at 0. S6 holds 1023, the
        // filler for unused row entries. A2 is already 0 for the Alloc calls.
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
        c.S6 = unchecked((uint)(1023));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 6, c.S3); }
        c.S5 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 6, c.S5); }
        c.A0 = ps.ReadU32(c.GP + 3972);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3972, c.A0); }
        c.V0 = ps.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 4, c.V0); }
        c.V1 = ps.ReadU32(c.GP + 3932);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 3932, c.V1); }
        uint tV02 = c.V0;
        c.V0 = c.V0 - 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)((ushort)65520)), c.V0, tV02); }
        c.V1 = ps.ReadU32(c.V1 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 28, c.V1); }
        uint tV03 = c.V0;
        c.V0 = c.V0 >>> (int)(2 & 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, tV03); }
        ps.WriteU32(c.GP + 3992, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 3992, c.V0); }
        uint tV12 = c.V1;
        // A1 = ((N << 3) + N) << 3 = 72N, giving one 72-byte row per section for the table stored
        // at GP+3924. For example, N = 10 gives 720 bytes.
        c.A1 = c.V1 << (int)(3 & 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 3, 3, c.A1, tV12); }
        uint tA13 = c.A1;
        uint tV13 = c.V1;
        c.A1 = tA13 + tV13;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 3, c.A1, tA13, tV13); }
        uint tA14 = c.A1;
        c.A1 = c.A1 << (int)(3 & 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 3, c.A1, tA14); }
        c.RA = unchecked((uint)(2148251604));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Alloc takes the record from GP+3972, a size in A1 and 0 in A2. Each result is stored to
        // its GP word before the next call, because V0 is overwritten.
        Alloc__9SimpleMemii(c, m);
        c.V1 = ps.ReadU32(c.GP + 3932);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 3932, c.V1); }
        c.A0 = ps.ReadU32(c.GP + 3972);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3972, c.A0); }
        // The second table is N bytes, one count byte per section, and is stored at GP+3928.
        c.A1 = ps.ReadU32(c.V1 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 28, c.A1); }
        ps.WriteU32(c.GP + 3924, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 3924, c.V0); }
        c.A2 = unchecked((uint)(0));
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.RA = unchecked((uint)(2148251628));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Alloc__9SimpleMemii(c, m);
        c.V1 = ps.ReadU32(c.GP + 3932);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 3932, c.V1); }
        c.A0 = ps.ReadU32(c.GP + 3972);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3972, c.A0); }
        c.V1 = ps.ReadU32(c.V1 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 28, c.V1); }
        c.A2 = unchecked((uint)(0));
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        ps.WriteU32(c.GP + 3928, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 3928, c.V0); }
        uint tV04 = c.V1;
        // A1 = ((N << 3) - N) << 4 = 112N for the slot table stored at GP+3936. For example, N =
        // 10 gives 1120 bytes.
        c.A1 = c.V1 << (int)(3 & 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 3, 3, c.A1, tV04); }
        uint tA15 = c.A1;
        uint tV14 = c.V1;
        c.A1 = tA15 - tV14;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 3, c.A1, tA15, tV14); }
        uint tA16 = c.A1;
        c.A1 = c.A1 << (int)(4 & 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 4, c.A1, tA16); }
        c.RA = unchecked((uint)(2148251664));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Alloc__9SimpleMemii(c, m);
        ps.WriteU32(c.GP + 3936, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 3936, c.V0); }
        c.RA = unchecked((uint)(2148251676));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // func_8008C418 runs after all three tables exist and before the section loop, with no
        // registers set up for it here.
        func_8008C418(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = unchecked((uint)(33));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = unchecked((uint)(0));
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.RA = unchecked((uint)(2148251692));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The type 33 group is kept in S7 for Track_InitPersistentData after the loop. The first
        // type 29 group becomes S0, the current section.
        LocateGroupType__15SerializedGroupii(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = unchecked((uint)(29));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = unchecked((uint)(0));
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.S7 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 2, c.S7); }
        c.RA = unchecked((uint)(2148251712));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        LocateGroupType__15SerializedGroupii(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
        // One pass runs per section while S2 < N, compared as signed. N is re-read from memory on
        // each pass, so a callee that changes it also changes the bound.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU32(c.GP + 3932);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 3932, c.V0); }
            c.V1 = ps.ReadU32(c.V0 + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 28, c.V1); }
            uint tS2a = c.S2;
            uint tV15 = c.V1;
            c.V0 = ((int)tS2a < (int)tV15) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 3, c.V0, tS2a, tV15); }
            if (c.V0 == 0) break;
            c.V0 = ps.ReadU32(c.GP + 3936);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 3936, c.V0); }
            uint tV05 = c.V0;
            uint tS5 = c.S5;
            // S1 points at this section's 112-byte slot in the GP+3936 table. For example, S2 = 3
            // gives S5 = 336.
            c.S1 = tV05 + tS5;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 2, 21, c.S1, tV05, tS5); }
            uint tV16 = c.V1;
            // The next type 29 group is searched only while S2 < N - 1, so the last pass sets S4 =
            // 0 and never searches past the final section. For example, with N = 5 the search runs
            // on passes 0 to 3 but not on pass 4.
            c.V0 = c.V1 - 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)((ushort)65535)), c.V0, tV16); }
            uint tS26 = c.S2;
            uint tV06 = c.V0;
            c.V0 = ((int)tS26 < (int)tV06) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 2, c.V0, tS26, tV06); }
            if (c.V0 == 0)
            {
                c.S4 = unchecked((uint)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); }
            }
            else
            {
                c.S4 = unchecked((uint)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1 = unchecked((uint)(29));
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.RA = unchecked((uint)(2148251784));
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                LocateNextGroupType__15SerializedGroupi(c, m);
                c.S4 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.A2 = ps.ReadU32(c.GP + 3972);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.GP + 3972, c.A2); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = unchecked((uint)(2148251804));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // func_8008BE88 receives the slot in A0, the current group in A1 and the record in A2.
            // This happens after the next group was already found, because S4 holds it across the
            // call.
            func_8008BE88(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = unchecked((uint)(4));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = unchecked((uint)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.RA = unchecked((uint)(2148251820));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The type 4 group found from the current section supplies a count at offset 12 and
            // 16-bit entries starting at offset 16.
            LocateGroupType__15SerializedGroupii(c, m);
            c.T1 = ps.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V0 + 12, c.T1); }
            uint tV07 = c.V0;
            c.V1 = c.V0 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)((ushort)16)), c.V1, tV07); }
            uint tT1 = c.T1;
            // The count is clamped to 36, the number of halfwords in a 72-byte row. A count of 37
            // or more becomes 36, and smaller counts are kept.
            c.V0 = ((int)tT1 < 37) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 9, unchecked((short)((ushort)37)), c.V0, tT1); }
            if (c.V0 != 0)
            {
                c.T0 = unchecked((uint)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); }
            }
            else
            {
                c.T0 = unchecked((uint)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); }
                c.T1 = unchecked((uint)(36));
                if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
            }
            // A count of 0 or below skips the copy and leaves A1 = 0, so the whole row is later
            // filled with 1023.
            if ((int)c.T1 <= 0)
            {
                c.A1 = c.T0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 8, c.A1); }
            }
            else
            {
                c.A1 = c.T0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 8, c.A1); }
                c.A3 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 3, c.A3); }
                c.V0 = ps.ReadU32(c.GP + 3924);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 3924, c.V0); }
                c.T2 = ps.ReadU32(c.GP + 3932);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.GP + 3932, c.T2); }
                uint tS3 = c.S3;
                uint tV08 = c.V0;
                // A2 writes into this section's row at GP+3924 + S3, and A1 counts the entries
                // kept.
                c.A2 = tS3 + tV08;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 19, 2, c.A2, tS3, tV08); }
                do
                {
                    Interrupts.Poll(c, m);
                    // An entry is kept only when its low 10 bits are below N (signed, with N
                    // re-read each time). Kept entries are stored whole, not masked, and packed to
                    // the front of the row, so rejected ones leave no gap. For example, with N =
                    // 8, entries whose low bits are 3, 9 and 5 store two halfwords and A1 ends at
                    // 2.
                    c.A0 = ps.ReadU16(c.A3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A3, c.A0); }
                    c.V1 = ps.ReadU32(c.T2 + 28);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T2 + 28, c.V1); }
                    uint tA04 = c.A0;
                    c.V0 = c.A0 & 1023;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, unchecked((ushort)((ushort)1023)), c.V0, tA04); }
                    uint tV09 = c.V0;
                    uint tV17 = c.V1;
                    c.V0 = ((int)tV09 < (int)tV17) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, tV09, tV17); }
                    if (c.V0 != 0)
                    {
                        ps.WriteU16(c.A2, (ushort)c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.A2, c.A0); }
                        uint tA21 = c.A2;
                        c.A2 = c.A2 + 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)((ushort)2)), c.A2, tA21); }
                        uint tA11 = c.A1;
                        c.A1 = c.A1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)((ushort)1)), c.A1, tA11); }
                    }
                    uint t00 = c.T0;
                    c.T0 = c.T0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, unchecked((short)((ushort)1)), c.T0, t00); }
                    uint tT0 = c.T0;
                    uint tT10 = c.T1;
                    c.V0 = ((int)tT0 < (int)tT10) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 9, c.V0, tT0, tT10); }
                    // Exactly T1 entries are read. A3 advances only when another entry follows.
                    if (c.V0 == 0) break;
                    uint tA22 = c.A3;
                    c.A3 = c.A3 + 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, unchecked((short)((ushort)2)), c.A3, tA22); }
                } while (true);
                uint tA23 = c.A3;
                c.A3 = c.A3 + 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, unchecked((short)((ushort)2)), c.A3, tA23); }
            }
            c.V0 = ps.ReadU32(c.GP + 3928);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 3928, c.V0); }
            uint tV010 = c.V0;
            uint tS23 = c.S2;
            c.V0 = tV010 + tS23;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, tV010, tS23); }
            // The kept count, 0 to 36, is stored as one byte at GP+3928 + S2.
            ps.WriteU8(c.V0, unchecked((byte)((byte)c.A1)));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.A1); }
            uint tA17 = c.A1;
            c.V0 = ((int)tA17 < 36) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, unchecked((short)((ushort)36)), c.V0, tA17); }
            // A row with fewer than 36 kept entries is padded with 1023 from halfword A1 up to
            // halfword 35. For example, A1 = 30 writes 6 fillers at byte offsets 60 to 70 of the
            // row. A full row gets no padding.
            if (c.V0 == 0)
            {
                uint tA18 = c.A1;
                c.V1 = c.A1 << (int)(1 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 1, c.V1, tA18); }
            }
            else
            {
                uint tA19 = c.A1;
                c.V1 = c.A1 << (int)(1 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 1, c.V1, tA19); }
                c.V0 = ps.ReadU32(c.GP + 3924);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 3924, c.V0); }
                uint tS31 = c.S3;
                uint tV011 = c.V0;
                c.V0 = tS31 + tV011;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 2, c.V0, tS31, tV011); }
                uint tV18 = c.V1;
                uint tV012 = c.V0;
                c.V1 = tV18 + tV012;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, tV18, tV012); }
                do
                {
                    Interrupts.Poll(c, m);
                    ps.WriteU16(c.V1, (ushort)c.S6);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(22, c.V1, c.S6); }
                    uint tA110 = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)((ushort)1)), c.A1, tA110); }
                    uint tA111 = c.A1;
                    c.V0 = ((int)tA111 < 36) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, unchecked((short)((ushort)36)), c.V0, tA111); }
                    if (c.V0 == 0) break;
                    uint tV19 = c.V1;
                    c.V1 = c.V1 + 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)((ushort)2)), c.V1, tV19); }
                } while (true);
                uint tV110 = c.V1;
                c.V1 = c.V1 + 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)((ushort)2)), c.V1, tV110); }
            }
            // S4 is 0 only after the pass with S2 = N - 1. The S2 < N test that follows then ends
            // the loop before a 0 group is used, provided N is unchanged.
            c.S0 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 20, c.S0); }
            uint tS32 = c.S3;
            // The 72N table offset moves 72 per section, and the 112N slot offset moves 112.
            c.S3 = c.S3 + 72;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, unchecked((short)((ushort)72)), c.S3, tS32); }
            uint tS51 = c.S5;
            c.S5 = c.S5 + 112;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, unchecked((short)((ushort)112)), c.S5, tS51); }
            uint tS21 = c.S2;
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)((ushort)1)), c.S2, tS21); }
        }
        // Once every section is built, Track_InitPersistentData gets the type 33 group saved in
        // S7.
        c.A0 = c.S7;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 23, c.A0); }
        c.RA = unchecked((uint)(2148252012));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Track_InitPersistentData__FP15SerializedGroup(c, m);
        c.A0 = ps.ReadU32(c.GP + 3972);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3972, c.A0); }
        c.RA = unchecked((uint)(2148252024));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // ResizeToFit gets the record from GP+3972 after the last Alloc on it, so all three tables
        // and the loaded data are already placed in the block.
        ResizeToFit__9SimpleMem(c, m);
        c.A0 = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint tA05 = c.A0;
        c.A0 = c.A0 - 6280;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)((ushort)59256)), c.A0, tA05); }
        c.RA = unchecked((uint)(2148252036));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // func_800B9FD0 gets another fixed address. Its offset, 59256 cast to short, is -6280,
        // four past the address given to sprintf in A1.
        func_800B9FD0(c, m);
        c.A0 = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.V0 = ps.ReadU32(c.GP + 3940);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 3940, c.V0); }
        uint tA06 = c.A0;
        c.A0 = c.A0 - 6272;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)((ushort)59264)), c.A0, tA06); }
        // The reservation size is (the word at the GP+3940 pointer) * 8 + 4; OR works as an add
        // because the shift clears the low three bits. For example, 100 gives 804. A0 is 12 past
        // the sprintf address.
        c.A1 = ps.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0, c.A1); }
        c.A2 = unchecked((uint)(0));
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        uint tA1c = c.A1;
        c.A1 = c.A1 << (int)(3 & 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 3, c.A1, tA1c); }
        uint tA1d = c.A1;
        c.A1 = c.A1 | unchecked((uint)(4));
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, unchecked((ushort)4), c.A1, tA1d); }
        c.RA = unchecked((uint)(2148252068));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The reserved address is stored at GP+3952 and passed in A1 to CalcObjectBoundingSphere,
        // with the GP+3940 pointer in A0.
        reservememadr(c, m);
        c.A0 = ps.ReadU32(c.GP + 3940);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3940, c.A0); }
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
        ps.WriteU32(c.GP + 3952, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.GP + 3952, c.A1); }
        c.RA = unchecked((uint)(2148252088));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CalcObjectBoundingSphere__FP5GroupT0(c, m);
        // ReduceObjectPrecision and then InvalidatePersistentCollideBoomObjects each take a GP
        // word (GP+3948, then GP+3944) plus the GP+3940 pointer. ReduceObjectPrecision also gets 2
        // in A2.
        c.A0 = ps.ReadU32(c.GP + 3948);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3948, c.A0); }
        c.A1 = ps.ReadU32(c.GP + 3940);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 3940, c.A1); }
        c.A2 = unchecked((uint)(2));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.RA = unchecked((uint)(2148252104));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        ReduceObjectPrecision__FP5GroupT0i(c, m);
        c.A0 = ps.ReadU32(c.GP + 3944);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3944, c.A0); }
        c.A1 = ps.ReadU32(c.GP + 3940);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 3940, c.A1); }
        c.RA = unchecked((uint)(2148252120));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        InvalidatePersistentCollideBoomObjects__FP5GroupT0(c, m);
        // func_800A48C0 is called again, now with 8. Its V0 goes with 48 to __11SaveSurfacei,
        // whose result replaces the zero stored at GP+3956 on entry.
        c.A0 = unchecked((uint)(8));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = unchecked((uint)(2148252128));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800A48C0(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
        c.A1 = unchecked((uint)(48));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.RA = unchecked((uint)(2148252140));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        __11SaveSurfacei(c, m);
        ps.WriteU32(c.GP + 3956, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 3956, c.V0); }
        c.RA = unchecked((uint)(2148252152));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Track_LoadObjectKillData__Fv(c, m);
        // func_800A7788 gets the word at GP+3964 plus 42. That word was zeroed on entry, so the
        // argument is 42 unless a callee in between stored to GP+3964.
        c.A0 = ps.ReadU32(c.GP + 3964);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3964, c.A0); }
        uint tA07 = c.A0;
        c.A0 = c.A0 + 42;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)((ushort)42)), c.A0, tA07); }
        c.RA = unchecked((uint)(2148252164));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800A7788(c, m);
        // func_800BB2F4 gets the word read from a fixed address in A0.
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.A0 = ps.ReadU32(c.V0 + 17632);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 17632, c.A0); }
        c.RA = unchecked((uint)(2148252180));
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800BB2F4(c, m);
        // The epilogue restores RA and S0–S7 from the frame and releases the 184 bytes, so the
        // caller gets its saved registers back unchanged.
        c.RA = ps.ReadU32(c.SP + 176);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 176, c.RA); }
        c.S7 = ps.ReadU32(c.SP + 172);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 172, c.S7); }
        c.S6 = ps.ReadU32(c.SP + 168);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 168, c.S6); }
        c.S5 = ps.ReadU32(c.SP + 164);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 164, c.S5); }
        c.S4 = ps.ReadU32(c.SP + 160);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 160, c.S4); }
        c.S3 = ps.ReadU32(c.SP + 156);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 156, c.S3); }
        c.S2 = ps.ReadU32(c.SP + 152);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 152, c.S2); }
        c.S1 = ps.ReadU32(c.SP + 148);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 148, c.S1); }
        c.S0 = ps.ReadU32(c.SP + 144);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 144, c.S0); }
        uint tSP1 = c.SP;
        c.SP = c.SP + 184;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)((ushort)184)), c.SP, tSP1); }
        return;
    }
}
