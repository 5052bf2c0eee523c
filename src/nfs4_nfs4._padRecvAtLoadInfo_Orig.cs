/*
 * Implements one step of a byte-driven state machine over a structure whose address arrives in A0,
 * using the MIPS register convention held in CpuContext and reading and writing it through
 * PSMemory. The state byte at offset 70 selects the work. State 2 copies fields from a source
 * block into the structure and clears its running totals. State 3 stores a 16-bit value. State 4
 * counts records and accumulates an offset; once the count reaches a limit it sizes the result
 * with _padGetActSize and either calls _padLoadActInfo or records a failure. When PGXP CPU
 * tracking is on, each register or memory operation is mirrored to PgxpCpu using the MIPS register
 * numbers (2=V0, 3=V1, 4=A0, 5=A1, 16=S0, 29=SP, 31=RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using Pgxp = RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padRecvAtLoadInfo_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Opens a 24-byte stack frame that saves S0 at SP+16 and RA at SP+20. Both are restored at
        // the end, so S0 can hold the structure address across the nested calls.
        var spBefore = c.SP;
        c.SP -= unchecked((uint)(24));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, spBefore);
        mem.WriteU32(c.SP + unchecked((uint)(16)), c.S0);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked((uint)(c.SP + unchecked((uint)(16)))), c.S0);
        c.S0 = c.A0;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + unchecked((uint)(20)), c.RA);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(c.SP + unchecked((uint)(20)))), c.RA);
        // The state byte at offset 70 chooses the branch. It is zero-extended, so it ranges from 0
        // to 255.
        c.V1 = mem.ReadU8(c.S0 + unchecked((uint)(70)));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = unchecked((uint)(3));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // State 3 reads bytes 4 and 5 of the source block whose address is stored at offset 60. It
        // resets the counter byte at offset 71 and returns 1 in V0.
        if (c.V1 == c.V0) {
            var reLeft8 = c.V1;
            c.V0 = (uint)((int)c.V1 < unchecked((int)(4)) ? 1 : 0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(4)), c.V0, reLeft8);

            c.V0 = mem.ReadU32(c.S0 + unchecked((uint)(60)));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.S0 + unchecked((uint)(60)))), c.V0);
            c.V1 = mem.ReadU8(c.V0 + unchecked((uint)(4)));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = mem.ReadU8(c.V0 + unchecked((uint)(5)));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            mem.WriteU8(c.S0 + unchecked((uint)(71)), unchecked((byte)(0)));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.S0 + unchecked((uint)(71)))), unchecked((uint)(0)));
            {
                var b = c.V1;
                // Combines the two bytes high byte first. For example, bytes 0x01 and 0x2C give
                // 256 + 44 = 300, which is stored as a halfword at offset 230.
                c.V1 = c.V1 << unchecked((int)(8));
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, unchecked((int)(8)), c.V1, b);
            }
            {
                var a0 = c.V0;
                var a1 = c.V1;
                c.V0 = a0 + a1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a0, a1);
            }
            mem.WriteU16(c.S0 + unchecked((uint)(230)), unchecked((ushort)(c.V0)));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, unchecked((uint)(c.S0 + unchecked((uint)(230)))), c.V0);

            c.V0 = unchecked((uint)(1));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            var reLeft10 = c.V1;
            // This is a signed test for less than 4. Because state 3 was already handled, states 0
            // to 2 take the lower branch and states 4 to 255 take this one.
            c.V0 = (uint)((int)c.V1 < unchecked((int)(4)) ? 1 : 0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(4)), c.V0, reLeft10);
            if (c.V0 == 0) {
                c.V0 = unchecked((uint)(2));
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = unchecked((uint)(4));
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only state 4 does the counting work. Any other state of 5 or higher skips
                // everything and returns 1.
                if (c.V1 == c.V0) {
                    c.V0 = unchecked((uint)(1));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // The word at offset 236 is a running total that state 2 sets to 0. Each
                    // state-4 call adds 8 plus the rounded byte taken from the source block.
                    c.A0 = mem.ReadU32(c.S0 + unchecked((uint)(236)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked((uint)(c.S0 + unchecked((uint)(236)))), c.A0);
                    c.V0 = mem.ReadU8(c.S0 + unchecked((uint)(71)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = mem.ReadU32(c.S0 + unchecked((uint)(60)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(c.S0 + unchecked((uint)(60)))), c.V1);
                    {
                        var reLeft7 = c.V0;
                        // Increments the counter from offset 71. It is written back with WriteU8,
                        // so a counter of 255 wraps to 0.
                        c.V0 = c.V0 + unchecked((uint)(1));
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, reLeft7);
                    }
                    c.V1 = mem.ReadU8(c.V1 + unchecked((uint)(4)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    {
                        var reLeft11 = c.A0;
                        c.A0 = c.A0 + unchecked((uint)(8));
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(8)), c.A0, reLeft11);
                    }
                    mem.WriteU8(c.S0 + unchecked((uint)(71)), unchecked((byte)(c.V0)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.S0 + unchecked((uint)(71)))), c.V0);
                    {
                        var reLeft7 = c.V1;
                        // Rounds the byte at source+4 up to a multiple of 4, and the 508 mask
                        // keeps it there. For example, 5 gives (5+3)&508 = 8, so the total grows
                        // by 8 + 8 = 16. The largest byte, 255, gives 256.
                        c.V1 = c.V1 + unchecked((uint)(3));
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(3)), c.V1, reLeft7);
                    }
                    {
                        var a0 = c.V1;
                        c.V1 = c.V1 & unchecked((uint)(508));
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)(508)), c.V1, a0);
                    }
                    {
                        var a0 = c.A0;
                        var a1 = c.V1;
                        c.A0 = a0 + a1;
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, a0, a1);
                    }
                    // The limit byte at offset 234 is the one copied from source+6 in state 2.
                    c.V1 = mem.ReadU8(c.S0 + unchecked((uint)(234)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    {
                        var a0 = c.V0;
                        // Masking to 8 bits makes the comparison use the same wrapped value that
                        // was just stored at offset 71.
                        c.V0 = c.V0 & unchecked((uint)(255));
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(255)), c.V0, a0);
                    }
                    {
                        var a0 = c.V0;
                        var a1 = c.V1;
                        // This is an unsigned counter < limit test. V0 becomes 0 once the counter
                        // has reached or passed the limit, which sends control into the completion
                        // path below.
                        c.V0 = (uint)(a0 < a1 ? 1 : 0);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, a0, a1);
                    }
                    if (c.V0 == 0) {
                        // The advanced total must be stored before the call, because
                        // _padGetActSize reads the word at offset 236.
                        mem.WriteU32(c.S0 + unchecked((uint)(236)), c.A0);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked((uint)(c.S0 + unchecked((uint)(236)))), c.A0);

                        c.A0 = c.S0;
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = unchecked((uint)(2148557096));
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Passes the structure address in A0, and the computed size comes back in
                        // V0.
                        _padGetActSize(c, mem);
                        {
                            var reLeft12 = c.V0;
                            // This is a signed test for less than 129, so only sizes up to 128
                            // lead to the load.
                            c.V0 = (uint)((int)c.V0 < unchecked((int)(129)) ? 1 : 0);
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(129)), c.V0, reLeft12);
                        }
                        if (c.V0 != 0) {
                            c.A0 = c.S0;
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

                            c.V0 = unchecked((uint)(255));
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            var reLeft8 = c.S0;
                            // _padLoadActInfo receives the structure address in A0 and the address
                            // of offset 99 inside the same structure in A1.
                            c.A1 = c.S0 + unchecked((uint)(99));
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)(99)), c.A1, reLeft8);
                            // Sets the state byte to 255 for the duration of the call, then to 2
                            // once the call returns.
                            mem.WriteU8(c.S0 + unchecked((uint)(70)), unchecked((byte)(c.V0)));
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.S0 + unchecked((uint)(70)))), unchecked((byte)(c.V0)));
                            c.RA = unchecked((uint)(2148557144));
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            _padLoadActInfo(c, mem);
                            c.V0 = unchecked((uint)(2));
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU8(c.S0 + unchecked((uint)(70)), unchecked((byte)(c.V0)));
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.S0 + unchecked((uint)(70)))), unchecked((byte)(c.V0)));
                        } else {
                            c.A0 = c.S0;
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.V0 = unchecked((uint)(254));
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // When the size is over 128, the state byte becomes 254 and the byte
                            // at offset 73 is set to 2, and _padLoadActInfo is not called.
                            mem.WriteU8(c.S0 + unchecked((uint)(70)), unchecked((byte)(c.V0)));
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.S0 + unchecked((uint)(70)))), unchecked((byte)(c.V0)));
                            c.V0 = unchecked((uint)(2));
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU8(c.S0 + unchecked((uint)(73)), unchecked((byte)(c.V0)));
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.S0 + unchecked((uint)(73)))), unchecked((byte)(c.V0)));
                        }
                    } else {
                        // While the counter is below the limit, only the new total is saved. The
                        // state stays 4, so the next call counts another record.
                        mem.WriteU32(c.S0 + unchecked((uint)(236)), c.A0);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked((uint)(c.S0 + unchecked((uint)(236)))), c.A0);
                    }

                    // Every state-4 path polls pending interrupts before returning 0. The other
                    // states return 1 without polling.
                    RecompOne.Runtime.Interrupts.Poll(c, mem);
                    c.V0 = unchecked((uint)(0));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                } else {
                    c.V0 = unchecked((uint)(1));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = unchecked((uint)(2));
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // State 2 snapshots bytes 3 to 6 of the source block into offsets 227, 228, 233
                // and 234. It also zeroes the halfword at 230 and the running total at 236. The
                // counter at 71 is not reset here, and the state byte is left unchanged.
                if (c.V1 == c.V0) {
                    c.V0 = unchecked((uint)(1));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // The source address at offset 60 is reloaded before each byte is read. The
                    // values stored are the same either way.
                    c.V0 = mem.ReadU32(c.S0 + unchecked((uint)(60)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.S0 + unchecked((uint)(60)))), c.V0);
                    c.V1 = mem.ReadU32(c.S0 + unchecked((uint)(60)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(c.S0 + unchecked((uint)(60)))), c.V1);
                    c.V0 = mem.ReadU8(c.V0 + unchecked((uint)(3)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU8(c.S0 + unchecked((uint)(227)), unchecked((byte)(c.V0)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.S0 + unchecked((uint)(227)))), unchecked((byte)(c.V0)));
                    c.V0 = mem.ReadU8(c.V1 + unchecked((uint)(4)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = mem.ReadU32(c.S0 + unchecked((uint)(60)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(c.S0 + unchecked((uint)(60)))), c.V1);
                    mem.WriteU16(c.S0 + unchecked((uint)(230)), unchecked((ushort)(0)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked((uint)(c.S0 + unchecked((uint)(230)))), unchecked((uint)(0)));
                    mem.WriteU8(c.S0 + unchecked((uint)(228)), unchecked((byte)(c.V0)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.S0 + unchecked((uint)(228)))), unchecked((byte)(c.V0)));
                    c.V0 = mem.ReadU8(c.V1 + unchecked((uint)(5)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = mem.ReadU32(c.S0 + unchecked((uint)(60)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(c.S0 + unchecked((uint)(60)))), c.V1);
                    mem.WriteU8(c.S0 + unchecked((uint)(233)), unchecked((byte)(c.V0)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.S0 + unchecked((uint)(233)))), unchecked((byte)(c.V0)));
                    c.V0 = mem.ReadU8(c.V1 + unchecked((uint)(6)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU32(c.S0 + unchecked((uint)(236)), unchecked((uint)(0)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(c.S0 + unchecked((uint)(236)))), unchecked((uint)(0)));
                    mem.WriteU8(c.S0 + unchecked((uint)(234)), unchecked((byte)(c.V0)));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.S0 + unchecked((uint)(234)))), unchecked((byte)(c.V0)));

                    c.V0 = unchecked((uint)(1));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    // States 0 and 1 change nothing and return 1.
                    c.V0 = unchecked((uint)(1));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
        }

        // Restores RA and S0 and pops the frame. V0 is left untouched, so it still carries the
        // return value chosen by the branch.
        c.RA = mem.ReadU32(c.SP + unchecked((uint)(20)));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked((uint)(c.SP + unchecked((uint)(20)))), c.RA);
        c.S0 = mem.ReadU32(c.SP + unchecked((uint)(16)));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked((uint)(c.SP + unchecked((uint)(16)))), c.S0);
        {
            var reLeft9 = c.SP;
            c.SP = c.SP + unchecked((uint)(24));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, reLeft9);
        }
    }

    // hook slot for padGetActSize (function)
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2407)]
    public static void _padGetActSize(CpuContext c, IMemory m) {
        // If a hook delegate is registered in slot 2407, it fully replaces the built-in routine
        // with the same CpuContext and memory. Otherwise control falls through to
        // _padGetActSize_Orig.
        var slot = __HookSlots[2407];
        if (slot != null) {
            slot(c, m);
            return;
        }
        _padGetActSize_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padGetActSize_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Computes 4*ceil(b227/2) + round4(b233*5) + 4 + word236 into V0, where each name stands
        // for the field at that offset. For example, b227=3 and b233=2 give 8 + 12 + 4 = 24 plus
        // the stored total. A0, A1 and V1 are overwritten, and no memory is written.
        c.V0 = mem.ReadU8(c.A0 + unchecked((uint)(227)));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A1 = mem.ReadU8(c.A0 + unchecked((uint)(233)));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // The structure pointer in A0 is replaced by the word at offset 236. Both byte fields
        // therefore have to be read before this line.
        c.A0 = mem.ReadU32(c.A0 + unchecked((uint)(236)));
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked((uint)(c.A0 + unchecked((uint)(236)))), c.A0);
        {
            var reLeft13 = c.V0;
            c.V0 = c.V0 + unchecked((uint)(1));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, reLeft13);
        }
        {
            var reLeft14 = c.V0;
            // Adding 1 and then shifting right rounds the halving up. The byte values are at most
            // 256 after the increment, so the arithmetic shift acts like an unsigned one.
            c.V0 = (uint)((int)c.V0 >> unchecked((int)(1)));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, unchecked((int)(1)), c.V0, reLeft14);
        }
        {
            var b = c.V0;
            c.V0 = c.V0 << unchecked((int)(2));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, unchecked((int)(2)), c.V0, b);
        }
        {
            var b = c.A1;
            // Computes b233*4 + b233 = b233*5. For a b233 of 255 this gives 1275.
            c.V1 = c.A1 << unchecked((int)(2));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, unchecked((int)(2)), c.V1, b);
        }
        {
            var a0 = c.V1;
            var a1 = c.A1;
            c.V1 = a0 + a1;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, a0, a1);
        }
        {
            var reLeft15 = c.V1;
            c.V1 = c.V1 + unchecked((uint)(3));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(3)), c.V1, reLeft15);
        }
        {
            var a0 = c.V1;
            // Together with the +3 before it, this rounds up to a multiple of 4, with 4092 as the
            // mask. For example, 13 becomes 12+4-4... more exactly, 10+3 = 13 and 13&4092 = 12,
            // while 1275+3 becomes 1276.
            c.V1 = c.V1 & unchecked((uint)(4092));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)(4092)), c.V1, a0);
        }
        {
            var reLeft16 = c.V1;
            c.V1 = c.V1 + unchecked((uint)(4));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(4)), c.V1, reLeft16);
        }
        {
            var a0 = c.V0;
            var a1 = c.V1;
            c.V0 = a0 + a1;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a0, a1);
        }
        {
            var a0 = c.V0;
            var a1 = c.A0;
            // Adds the running total last, so the size grows with every record that state 4
            // counted.
            c.V0 = a0 + a1;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, a0, a1);
        }
    }

    // hook slot for padLoadActInfo (function)
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2408)]
    public static void _padLoadActInfo(CpuContext c, IMemory m) {
        // Slot 2408 works the same way as slot 2407. A registered delegate replaces the routine,
        // and when no delegate is registered the call goes to _padLoadActInfo_Orig with the same
        // A0 and A1.
        var slot = __HookSlots[2408];
        if (slot != null) {
            slot(c, m);
            return;
        }
        _padLoadActInfo_Orig(c, m);
    }
}
