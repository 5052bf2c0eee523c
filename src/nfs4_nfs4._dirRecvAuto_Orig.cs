/*
 * Updates the byte-sized state held in a structure whose address arrives in A0, using a byte
 * buffer reached through the pointer at offset 60. The function first decides whether to copy that
 * buffer into the buffer at offset 48. It then calls _dirCheck, a function pointer read from a
 * fixed address, and either the callback at offset 24 or _padRecvAtLoadInfo, and finally advances
 * the step byte at offset 70. Register, stack and memory writes are mirrored to the PgxpCpu
 * tracker whenever Pgxp.CpuTracking is set. _dirFailAuto routes its call through hook slot 2546
 * and falls back to _dirFailAuto_Orig.
 */
namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Works on the emulated CPU state: A0 carries the structure address in, S0 and S1 are
    /// preserved for the caller through a 32-byte stack frame, and no result is left in V0 on
    /// purpose.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _dirRecvAuto_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The IMemory is cast to PSMemory for byte and word access, so this method only works with
        // that memory implementation.
        var b = (RecompOne.Runtime.Memory.PSMemory)m;
        var s = c.SP;
        // Opens a 32-byte frame; S0, S1 and RA go to SP+16, SP+20 and SP+24 and are read back from
        // the same slots just before SP is restored.
        c.SP = (uint)(c.SP - 32);
        // Each tracking call passes register numbers (29 is SP, 16 is S0, 17 is S1, 31 is RA, 2 to
        // 4 are V0, V1, A0) so the tracker can follow the value just written.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, s); }
        b.WriteU32(c.SP + 16, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        // S0 holds the structure address for the whole method and has to survive the calls below,
        // because every later field access goes through it.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0); }
        b.WriteU32(c.SP + 24, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA); }
        b.WriteU32(c.SP + 20, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        // The word at offset 60 is a pointer to the incoming byte buffer, and its first byte is
        // examined here.
        c.V0 = b.ReadU32(c.S0 + 60);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 60, c.V0); }
        c.V1 = 15u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); }
        c.V0 = b.ReadU8(c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
        // S1 keeps the byte at offset 232 as it was on entry, so it can be compared later to see
        // whether this call changed it.
        c.S1 = b.ReadU8(c.S0 + 232);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17); }
        {
            var n = c.V0;
            // Keeps only the high nibble of the first buffer byte; for example 0xF3 gives 15 and
            // 0x2A gives 2.
            c.V0 >>= 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 4, c.V0, n); }
        }
        // A high nibble other than 15 stores the nibble and copies the buffer; a nibble of 15
        // leaves offset 232 unchanged.
        if (c.V0 != c.V1)
        {
            b.WriteU8(c.S0 + 232, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 232, c.V0); }
            c.V0 = b.ReadU32(c.S0 + 48);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 48, c.V0); }
            // The destination buffer, whose address is the word at offset 48, gets 0 at index 0
            // and the source byte at index 1 copied into its index 1.
            b.WriteU8(c.V0, (byte)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0, 0); }
            c.V0 = b.ReadU32(c.S0 + 60);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 60, c.V0); }
            c.V1 = b.ReadU32(c.S0 + 48);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 48, c.V1); }
            c.V0 = b.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            b.WriteU8(c.V1 + 1, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 1, c.V0); }
            // The byte at offset 68 sets how many bytes count in total; the loop copies indices 2
            // up to that count minus one.
            c.V0 = b.ReadU8(c.S0 + 68);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            c.A0 = 2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
            {
                var lhs = c.A0;
                var rhs = c.V0;
                // The loop is entered only when the count is above 2; with a count of 5, indices
                // 2, 3 and 4 are copied, and with 2 or less only the first two bytes are handled.
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs); }
            }
            if (c.V0 != 0)
            {
                do
                {
                    // Interrupts are polled on each pass, and both buffer pointers and the count
                    // at offset 68 are read again, so a change made during the poll affects the
                    // next pass.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = b.ReadU32(c.S0 + 60);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 60, c.V0); }
                    c.V1 = b.ReadU32(c.S0 + 48);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 48, c.V1); }
                    {
                        var lhs = c.V0;
                        var rhs = c.A0;
                        c.V0 = lhs + rhs;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs); }
                    }
                    c.V0 = b.ReadU8(c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    {
                        var lhs = c.V1;
                        var rhs = c.A0;
                        c.V1 = lhs + rhs;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs); }
                    }
                    b.WriteU8(c.V1, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0); }
                    c.V0 = b.ReadU8(c.S0 + 68);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    {
                        var prev = c.A0;
                        // A0 is the shared index into both buffers and is compared against the
                        // count that was just re-read.
                        c.A0 += 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 1, c.A0, prev); }
                    }
                    {
                        var lhs = c.A0;
                        var rhs = c.V0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs); }
                    }
                }
                while (c.V0 != 0);
            }
        }
        else
        {
            // Writing 15 and then the entry value in S1 leaves offset 232 exactly as it was on
            // entry.
            b.WriteU8(c.S0 + 232, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 232, c.V0); }
            b.WriteU8(c.S0 + 232, (byte)c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 232, c.S1); }
        }
        c.V0 = b.ReadU32(c.S0 + 60);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 60, c.V0); }
        // The second source byte controls whether _dirCheck runs: if it is nonzero, the check
        // always runs.
        c.V0 = b.ReadU8(c.V0 + 1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
        var runCheck = true;
        if (c.V0 != 0)
        {
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        }
        else
        {
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            c.V1 = b.ReadU8(c.S0 + 70);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
            var readFlag = true;
            // When the second byte is zero and the step byte at offset 70 is 1, a zero word at
            // offset 20 skips the flag test and the check still runs.
            if (c.V1 == c.V0)
            {
                c.V0 = b.ReadU32(c.S0 + 20);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 20, c.V0); }
                readFlag = c.V0 != 0;
            }
            if (readFlag)
            {
                // Otherwise a zero byte at offset 80 skips _dirCheck and goes straight to the
                // notification call.
                c.V0 = b.ReadU8(c.S0 + 80);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                runCheck = c.V0 != 0;
            }
        }
        // notify starts as the opposite of runCheck, so skipping the check always leads to the
        // notification call.
        var notify = !runCheck;
        if (runCheck)
        {
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x8010AF08u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            // RA is set to a return address before the direct call, matching how calls made
            // through the dispatcher expect it.
            _dirCheck(c, m);
            // The notification follows a check only if _dirCheck returns 0, bytes 55 and 74 are
            // both zero, and offset 232 differs from its value on entry in S1.
            if (c.V0 == 0)
            {
                c.V0 = b.ReadU8(c.S0 + 55);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                if (c.V0 == 0)
                {
                    c.V0 = b.ReadU8(c.S0 + 74);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0)
                    {
                        c.V0 = b.ReadU8(c.S0 + 232);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                        notify = c.V0 != c.S1;
                    }
                }
            }
        }
        if (notify)
        {
            c.V0 = 0x80140000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            // 0x80140000 minus 28820 is 0x80138F6C; the word stored there is used as the address
            // of the function to call, with the structure in A0.
            c.V0 = b.ReadU32(c.V0 - 28820);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 28820, c.V0); }
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x8010AF54u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        }
        c.V1 = b.ReadU8(c.S0 + 70);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
        c.V0 = 255u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        // Byte 74 is cleared on both paths; the value 255 at offset 70 only skips the second
        // notification below.
        if (c.V1 == c.V0)
        {
            b.WriteU8(c.S0 + 74, (byte)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 74, 0); }
        }
        else
        {
            b.WriteU8(c.S0 + 74, (byte)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 74, 0); }
            {
                var prev = c.V1;
                // Subtracting 2 and masking to 8 bits maps 2..253 to 0..251, so the unsigned test
                // below passes only for those values; for example 1 becomes 255 and 254 becomes
                // 252, and both fail.
                c.V0 = c.V1 - 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)(-2)), c.V0, prev); }
            }
            {
                var prev = c.V0;
                c.V0 &= 255u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 255, c.V0, prev); }
            }
            {
                var prev = c.V0;
                c.V0 = (uint)(c.V0 < 252 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 252, c.V0, prev); }
            }
            if (c.V0 != 0)
            {
                c.V0 = b.ReadU32(c.S0 + 60);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 60, c.V0); }
                c.V1 = b.ReadU8(c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                c.V0 = 243u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                // For a step value in that range, the same function pointer is called again unless
                // the first buffer byte is exactly 243.
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x80140000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                    c.V0 = b.ReadU32(c.V0 - 28820);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 28820, c.V0); }
                    c.A0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 0x8010AFA4u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                }
            }
            c.V0 = b.ReadU8(c.S0 + 70);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            var proceed = true;
            // A step byte of 0 always goes on to the update; any other value goes on only when the
            // byte at offset 54 is nonzero.
            if (c.V0 != 0)
            {
                c.V0 = b.ReadU8(c.S0 + 54);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                proceed = c.V0 != 0;
            }
            if (proceed)
            {
                c.V1 = b.ReadU8(c.S0 + 70);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                c.A0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
                var loadInfo = false;
                // A step value of 1 clears byte 71 and moves the step to 2.
                if (c.V1 == c.A0)
                {
                    {
                        var prev = c.V1;
                        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 2, c.V0, prev); }
                    }
                    c.V0 = b.ReadU8(c.S0 + 70);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    b.WriteU8(c.S0 + 71, (byte)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 71, 0); }
                    {
                        var prev = c.V0;
                        c.V0 = c.V0 + 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, prev); }
                    }
                    b.WriteU8(c.S0 + 70, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 70, c.V0); }
                }
                else
                {
                    {
                        var prev = c.V1;
                        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 2, c.V0, prev); }
                    }
                    // Values of 2 or more reach this branch; 254 is moved to 255, and every other
                    // value loads information through the callback.
                    if (c.V0 == 0)
                    {
                        c.V0 = 254u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 255u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                            b.WriteU8(c.S0 + 70, (byte)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 70, c.V0); }
                        }
                        else
                        {
                            c.V0 = 255u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                            loadInfo = true;
                        }
                    }
                    else
                    {
                        c.V0 = 254u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        // The only value left here is 0, so this branch sets byte 73 to 1 and
                        // moves the step from 0 to 1.
                        if (c.V1 != 0)
                        {
                            loadInfo = true;
                        }
                        else
                        {
                            c.V0 = b.ReadU8(c.S0 + 70);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                            b.WriteU8(c.S0 + 73, (byte)c.A0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 73, c.A0); }
                            {
                                var prev = c.V0;
                                c.V0 = c.V0 + 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, prev); }
                            }
                            b.WriteU8(c.S0 + 70, (byte)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 70, c.V0); }
                        }
                    }
                }
                if (loadInfo)
                {
                    // A nonzero word at offset 24 is used as a callback with the structure in A0;
                    // when it is zero, _padRecvAtLoadInfo is called instead.
                    c.V0 = b.ReadU32(c.S0 + 24);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 24, c.V0); }
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
                        c.RA = 0x8010B03Cu;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    }
                    else
                    {
                        c.A0 = c.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
                        c.RA = 0x8010B04Cu;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                        _padRecvAtLoadInfo(c, m);
                    }
                    c.V1 = b.ReadU8(c.S0 + 70);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                    {
                        var lhs = c.V1;
                        var rhs = c.V0;
                        // Adds the value the call left in V0 to the step byte and stores only the
                        // low 8 bits; for example a step of 5 with a result of 1 gives 6, and a
                        // result of 0 keeps the step unchanged.
                        c.V1 = lhs + rhs;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
                    }
                    b.WriteU8(c.S0 + 70, (byte)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 70, c.V1); }
                }
            }
        }
        // Restores RA, S1 and S0 from the frame slots written on entry, then releases the 32
        // bytes.
        c.RA = b.ReadU32(c.SP + 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA); }
        c.S1 = b.ReadU32(c.SP + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = b.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        {
            var prev = c.SP;
            c.SP = c.SP + 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, prev); }
        }
    }

    /// <summary>
    /// Hook slot 2546 lets a registered delegate take over the call; its attribute number matches
    /// the index used below.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2546)]
    public static void _dirFailAuto(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var s = __HookSlots[2546];
        // When a hook is present, only the hook runs and _dirFailAuto_Orig is skipped, so the hook
        // is responsible for all of its effects.
        if (s is not null)
        {
            s(c, m);
            return;
        }

        // With no hook installed, the call goes to _dirFailAuto_Orig with the same context and
        // memory.
        _dirFailAuto_Orig(c, m);
    }
}
