/*
 * Reads four variable-length entries from a byte stream, unpacks each one through
 * Replay_Decompress__FPc, and copies the result to the caller's buffer as one 128-byte block. The
 * stream is addressed by a fixed base plus a cursor kept in the global word at GP+0xea4. Each
 * entry goes through the same steps: the byte at base+cursor, a pointer to it, and a stack scratch
 * buffer are passed to func_800EB420. That buffer is then decompressed, 32 bytes of the output are
 * staged on the stack, and the cursor is advanced by the scratch buffer's first byte. After the
 * fourth entry, the 128 staged bytes are copied to the address that came in A0, and that address
 * is returned in V0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace Recompiled
{
    [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Generated Code")]
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Follows the guest calling convention. A0 holds the destination address on entry, V0
        /// holds that same address on return, and S0–S3 and RA are restored before SP is popped.
        /// All guest memory goes through the PSMemory view of m. Each guest step is followed by an
        /// optional PgxpCpu call that mirrors it for the precision tracker while CpuTracking is on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void Replay_RetreivingControllerData__Fv_Orig(CpuContext c, IMemory m) { var b = (PSMemory)m;
            // Opens a 208-byte frame. SP+16..143 holds the four staged 32-byte blocks, SP+144
            // onward is the scratch buffer, and SP+184..203 holds the saved S0, S1, S2, S3 and RA.
            c.SP = unchecked(c.SP + (uint)(-208)); if (CpuTracking) PgxpCpu.Addi(29, 29, (short)((short)-208), c.SP, unchecked((uint)(c.SP + 208)));
            b.WriteU32(unchecked((uint)(c.SP + 196)), c.S3); if (CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 196), c.S3);
            // S3 keeps the destination pointer for the whole body, because A0 is reused as the
            // first argument of every call.
            c.S3 = c.A0; if (CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            b.WriteU32(unchecked((uint)(c.SP + 192)), c.S2); if (CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 192), c.S2);
            // S2 is the scratch buffer at SP+0x90. It is the first argument to both callees for
            // every entry, and the copy loops use it as their end address, since it lies right
            // after the 128 staged bytes.
            c.S2 = unchecked((uint)(c.SP + (uint)0x90)); if (CpuTracking) PgxpCpu.Addi(18, 29, (short)((short)144), c.S2, c.SP);
            c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            b.WriteU32(unchecked((uint)(c.SP + 184)), c.S0); if (CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 184), c.S0);
            c.S0 = unchecked((uint)(2147483648 + 1179648)); if (CpuTracking) PgxpCpu.Lui(16, c.S0);
            // The cursor is a byte offset from S0 into the stream. It is read from its global slot
            // here and written back after each entry, so it persists across calls to this method.
            c.A1 = b.ReadU32(unchecked((uint)(c.GP + (uint)0xea4))); if (CpuTracking) PgxpCpu.Lw(5, (uint)(c.GP + 3748), c.A1);
            c.S0 = unchecked((uint)(c.S0 - 29104)); if (CpuTracking) PgxpCpu.Addi(16, 16, (short)((short)-29104), c.S0, unchecked((uint)(c.S0 + (uint)29104)));
            b.WriteU32(unchecked((uint)(c.SP + 188)), c.S1); if (CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 188), c.S1);
            // S1 is biased 0xa2c below the base, so each later S1 + cursor + 0xa2c lands exactly
            // on S0 + cursor. For example, with cursor 10 that is 0x80118424 + 10 + 0xa2c =
            // 0x80118E5A.
            c.S1 = unchecked((uint)(c.S0 - (uint)0xa2c)); if (CpuTracking) PgxpCpu.Addi(17, 16, (short)((short)-2604), c.S1, c.S0);
            b.WriteU32(unchecked((uint)(c.SP + 200)), c.RA); if (CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 200), c.RA);
            c.V0 = unchecked((uint)(c.A1 + c.S1)); if (CpuTracking) PgxpCpu.Add(2, 5, 17, c.V0, c.A1, c.S1);
            // A2 takes the single byte at base+cursor, zero-extended. It is the third argument to
            // func_800EB420. The tracker is invalidated rather than fed, because byte loads carry
            // no tracked value.
            c.A2 = b.ReadU8(unchecked((uint)(c.V0 + (uint)0xa2c))); if (CpuTracking) PgxpCpu.Invalidate(6);
            // A1 becomes base+cursor, the address of that same byte, as the second argument.
            c.A1 = unchecked((uint)(c.A1 + c.S0)); if (CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, unchecked((uint)(c.A1 - c.S0)), c.S0);
            // RA is loaded with the guest return address a jump-and-link would leave, so callees
            // that save or inspect RA see the value they expect.
            c.RA = 2148225440; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with A0 = scratch buffer, A1 = base+cursor, and A2 = the byte found there.
            func_800EB420(c, m);
            c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2148225448; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // Decompresses the scratch buffer. Its V0 result is read below as the address of at
            // least 32 bytes of output.
            Replay_Decompress__FPc(c, m);
            // Each ReadWordLeft/ReadWordRight pair builds one 32-bit word from the four bytes at
            // addr..addr+3, whatever the alignment. This matters because the decompressor's output
            // pointer is not assumed to be word-aligned.
            c.A3 = b.ReadWordLeft(c.A3, unchecked((uint)(c.V0 + 3))); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = b.ReadWordRight(c.A3, c.V0); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = b.ReadWordLeft(c.T0, unchecked((uint)(c.V0 + 7))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = b.ReadWordRight(c.T0, unchecked((uint)(c.V0 + 4))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = b.ReadWordLeft(c.T1, unchecked((uint)(c.V0 + 11))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = b.ReadWordRight(c.T1, unchecked((uint)(c.V0 + 8))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = b.ReadWordLeft(c.T2, unchecked((uint)(c.V0 + 15))); if (CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = b.ReadWordRight(c.T2, unchecked((uint)(c.V0 + 12))); if (CpuTracking) PgxpCpu.Invalidate(10);
            // The paired WriteWordLeft/WriteWordRight calls store those words byte-exactly. The
            // first 16 bytes of output land at SP+16..31.
            b.WriteWordLeft(unchecked((uint)(c.SP + 19)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 19)), c.A3);
            b.WriteWordRight(unchecked((uint)(c.SP + 16)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 16)), c.A3);
            b.WriteWordLeft(unchecked((uint)(c.SP + 23)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 23)), c.T0);
            b.WriteWordRight(unchecked((uint)(c.SP + 20)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 20)), c.T0);
            b.WriteWordLeft(unchecked((uint)(c.SP + 27)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 27)), c.T1);
            b.WriteWordRight(unchecked((uint)(c.SP + 24)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 24)), c.T1);
            b.WriteWordLeft(unchecked((uint)(c.SP + 31)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 31)), c.T2);
            b.WriteWordRight(unchecked((uint)(c.SP + 28)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 28)), c.T2);
            // The second half of the 32 bytes is read at output offsets 16..31 and staged at
            // SP+32..47, which completes block one.
            c.A3 = b.ReadWordLeft(c.A3, unchecked((uint)(c.V0 + 19))); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = b.ReadWordRight(c.A3, unchecked((uint)(c.V0 + 16))); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = b.ReadWordLeft(c.T0, unchecked((uint)(c.V0 + 23))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = b.ReadWordRight(c.T0, unchecked((uint)(c.V0 + 20))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = b.ReadWordLeft(c.T1, unchecked((uint)(c.V0 + 27))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = b.ReadWordRight(c.T1, unchecked((uint)(c.V0 + 24))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = b.ReadWordLeft(c.T2, unchecked((uint)(c.V0 + 31))); if (CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = b.ReadWordRight(c.T2, unchecked((uint)(c.V0 + 28))); if (CpuTracking) PgxpCpu.Invalidate(10);
            b.WriteWordLeft(unchecked((uint)(c.SP + 35)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 35)), c.A3);
            b.WriteWordRight(unchecked((uint)(c.SP + 32)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 32)), c.A3);
            b.WriteWordLeft(unchecked((uint)(c.SP + 39)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 39)), c.T0);
            b.WriteWordRight(unchecked((uint)(c.SP + 36)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 36)), c.T0);
            b.WriteWordLeft(unchecked((uint)(c.SP + 43)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 43)), c.T1);
            b.WriteWordRight(unchecked((uint)(c.SP + 40)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 40)), c.T1);
            b.WriteWordLeft(unchecked((uint)(c.SP + 47)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 47)), c.T2);
            b.WriteWordRight(unchecked((uint)(c.SP + 44)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 44)), c.T2);
            // The cursor step is the first byte of the scratch buffer as it stands after both
            // calls. It is zero-extended, so one step ranges from 0 to 255. A zero would make the
            // next entry reread the same position.
            c.V0 = b.ReadU8(unchecked((uint)(c.SP + (uint)0x90))); if (CpuTracking) PgxpCpu.Invalidate(2);
            c.A1 = b.ReadU32(unchecked((uint)(c.GP + (uint)0xea4))); if (CpuTracking) PgxpCpu.Lw(5, (uint)(c.GP + 3748), c.A1);
            c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            // Adds the step to the cursor. For example, cursor 10 and a step of 7 give 17, and the
            // next entry is read at base+17. The addition wraps as uint, with no bounds check.
            c.A1 = unchecked((uint)(c.A1 + c.V0)); if (CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, unchecked((uint)(c.A1 - c.V0)), c.V0);
            c.V0 = unchecked((uint)(c.A1 + c.S1)); if (CpuTracking) PgxpCpu.Add(2, 5, 17, c.V0, c.A1, c.S1);
            // The advanced cursor is stored back before the next call, so the global always shows
            // the position of the entry now being read.
            b.WriteU32(unchecked((uint)(c.GP + (uint)0xea4)), c.A1); if (CpuTracking) PgxpCpu.Sw(5, (uint)(c.GP + 3748), c.A1);
            // As for the first entry, A2 is the byte at the new base+cursor, reached through S1's
            // 0xa2c bias.
            c.A2 = b.ReadU8(unchecked((uint)(c.V0 + (uint)0xa2c))); if (CpuTracking) PgxpCpu.Invalidate(6);
            c.A1 = unchecked((uint)(c.A1 + c.S0)); if (CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, unchecked((uint)(c.A1 - c.S0)), c.S0);
            c.RA = 2148225612; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // Second entry. It uses the same scratch buffer, which overwrites whatever the first
            // pair of calls left there.
            func_800EB420(c, m);
            c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2148225620; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            Replay_Decompress__FPc(c, m);
            // Block two of the decompressed output is copied into SP+48..79.
            c.A3 = b.ReadWordLeft(c.A3, unchecked((uint)(c.V0 + 3))); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = b.ReadWordRight(c.A3, c.V0); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = b.ReadWordLeft(c.T0, unchecked((uint)(c.V0 + 7))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = b.ReadWordRight(c.T0, unchecked((uint)(c.V0 + 4))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = b.ReadWordLeft(c.T1, unchecked((uint)(c.V0 + 11))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = b.ReadWordRight(c.T1, unchecked((uint)(c.V0 + 8))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = b.ReadWordLeft(c.T2, unchecked((uint)(c.V0 + 15))); if (CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = b.ReadWordRight(c.T2, unchecked((uint)(c.V0 + 12))); if (CpuTracking) PgxpCpu.Invalidate(10);
            b.WriteWordLeft(unchecked((uint)(c.SP + 51)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 51)), c.A3);
            b.WriteWordRight(unchecked((uint)(c.SP + 48)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 48)), c.A3);
            b.WriteWordLeft(unchecked((uint)(c.SP + 55)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 55)), c.T0);
            b.WriteWordRight(unchecked((uint)(c.SP + 52)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 52)), c.T0);
            b.WriteWordLeft(unchecked((uint)(c.SP + 59)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 59)), c.T1);
            b.WriteWordRight(unchecked((uint)(c.SP + 56)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 56)), c.T1);
            b.WriteWordLeft(unchecked((uint)(c.SP + 63)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 63)), c.T2);
            b.WriteWordRight(unchecked((uint)(c.SP + 60)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 60)), c.T2);
            c.A3 = b.ReadWordLeft(c.A3, unchecked((uint)(c.V0 + 19))); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = b.ReadWordRight(c.A3, unchecked((uint)(c.V0 + 16))); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = b.ReadWordLeft(c.T0, unchecked((uint)(c.V0 + 23))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = b.ReadWordRight(c.T0, unchecked((uint)(c.V0 + 20))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = b.ReadWordLeft(c.T1, unchecked((uint)(c.V0 + 27))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = b.ReadWordRight(c.T1, unchecked((uint)(c.V0 + 24))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = b.ReadWordLeft(c.T2, unchecked((uint)(c.V0 + 31))); if (CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = b.ReadWordRight(c.T2, unchecked((uint)(c.V0 + 28))); if (CpuTracking) PgxpCpu.Invalidate(10);
            b.WriteWordLeft(unchecked((uint)(c.SP + 67)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 67)), c.A3);
            b.WriteWordRight(unchecked((uint)(c.SP + 64)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 64)), c.A3);
            b.WriteWordLeft(unchecked((uint)(c.SP + 71)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 71)), c.T0);
            b.WriteWordRight(unchecked((uint)(c.SP + 68)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 68)), c.T0);
            b.WriteWordLeft(unchecked((uint)(c.SP + 75)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 75)), c.T1);
            b.WriteWordRight(unchecked((uint)(c.SP + 72)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 72)), c.T1);
            b.WriteWordLeft(unchecked((uint)(c.SP + 79)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 79)), c.T2);
            b.WriteWordRight(unchecked((uint)(c.SP + 76)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 76)), c.T2);
            // Same cursor advance, driven by the scratch buffer's first byte after the second
            // entry.
            c.V0 = b.ReadU8(unchecked((uint)(c.SP + (uint)0x90))); if (CpuTracking) PgxpCpu.Invalidate(2);
            c.A1 = b.ReadU32(unchecked((uint)(c.GP + (uint)0xea4))); if (CpuTracking) PgxpCpu.Lw(5, (uint)(c.GP + 3748), c.A1);
            c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = unchecked((uint)(c.A1 + c.V0)); if (CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, unchecked((uint)(c.A1 - c.V0)), c.V0);
            c.V0 = unchecked((uint)(c.A1 + c.S1)); if (CpuTracking) PgxpCpu.Add(2, 5, 17, c.V0, c.A1, c.S1);
            b.WriteU32(unchecked((uint)(c.GP + (uint)0xea4)), c.A1); if (CpuTracking) PgxpCpu.Sw(5, (uint)(c.GP + 3748), c.A1);
            c.A2 = b.ReadU8(unchecked((uint)(c.V0 + (uint)0xa2c))); if (CpuTracking) PgxpCpu.Invalidate(6);
            c.A1 = unchecked((uint)(c.A1 + c.S0)); if (CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, unchecked((uint)(c.A1 - c.S0)), c.S0);
            c.RA = 2148225784; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // Third entry, read from the freshly stored cursor.
            func_800EB420(c, m);
            c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2148225792; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            Replay_Decompress__FPc(c, m);
            // Block three is staged at SP+80..111.
            c.A3 = b.ReadWordLeft(c.A3, unchecked((uint)(c.V0 + 3))); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = b.ReadWordRight(c.A3, c.V0); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = b.ReadWordLeft(c.T0, unchecked((uint)(c.V0 + 7))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = b.ReadWordRight(c.T0, unchecked((uint)(c.V0 + 4))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = b.ReadWordLeft(c.T1, unchecked((uint)(c.V0 + 11))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = b.ReadWordRight(c.T1, unchecked((uint)(c.V0 + 8))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = b.ReadWordLeft(c.T2, unchecked((uint)(c.V0 + 15))); if (CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = b.ReadWordRight(c.T2, unchecked((uint)(c.V0 + 12))); if (CpuTracking) PgxpCpu.Invalidate(10);
            b.WriteWordLeft(unchecked((uint)(c.SP + 83)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 83)), c.A3);
            b.WriteWordRight(unchecked((uint)(c.SP + 80)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 80)), c.A3);
            b.WriteWordLeft(unchecked((uint)(c.SP + 87)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 87)), c.T0);
            b.WriteWordRight(unchecked((uint)(c.SP + 84)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 84)), c.T0);
            b.WriteWordLeft(unchecked((uint)(c.SP + 91)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 91)), c.T1);
            b.WriteWordRight(unchecked((uint)(c.SP + 88)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 88)), c.T1);
            b.WriteWordLeft(unchecked((uint)(c.SP + 95)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 95)), c.T2);
            b.WriteWordRight(unchecked((uint)(c.SP + 92)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 92)), c.T2);
            c.A3 = b.ReadWordLeft(c.A3, unchecked((uint)(c.V0 + 19))); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = b.ReadWordRight(c.A3, unchecked((uint)(c.V0 + 16))); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = b.ReadWordLeft(c.T0, unchecked((uint)(c.V0 + 23))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = b.ReadWordRight(c.T0, unchecked((uint)(c.V0 + 20))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = b.ReadWordLeft(c.T1, unchecked((uint)(c.V0 + 27))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = b.ReadWordRight(c.T1, unchecked((uint)(c.V0 + 24))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = b.ReadWordLeft(c.T2, unchecked((uint)(c.V0 + 31))); if (CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = b.ReadWordRight(c.T2, unchecked((uint)(c.V0 + 28))); if (CpuTracking) PgxpCpu.Invalidate(10);
            b.WriteWordLeft(unchecked((uint)(c.SP + 99)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 99)), c.A3);
            b.WriteWordRight(unchecked((uint)(c.SP + 96)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 96)), c.A3);
            b.WriteWordLeft(unchecked((uint)(c.SP + 103)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 103)), c.T0);
            b.WriteWordRight(unchecked((uint)(c.SP + 100)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 100)), c.T0);
            b.WriteWordLeft(unchecked((uint)(c.SP + 107)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 107)), c.T1);
            b.WriteWordRight(unchecked((uint)(c.SP + 104)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 104)), c.T1);
            b.WriteWordLeft(unchecked((uint)(c.SP + 111)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 111)), c.T2);
            b.WriteWordRight(unchecked((uint)(c.SP + 108)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 108)), c.T2);
            // Third cursor advance. The fourth entry follows, and after it one last advance
            // without a read.
            c.V0 = b.ReadU8(unchecked((uint)(c.SP + (uint)0x90))); if (CpuTracking) PgxpCpu.Invalidate(2);
            c.A1 = b.ReadU32(unchecked((uint)(c.GP + (uint)0xea4))); if (CpuTracking) PgxpCpu.Lw(5, (uint)(c.GP + 3748), c.A1);
            c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = unchecked((uint)(c.A1 + c.V0)); if (CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, unchecked((uint)(c.A1 - c.V0)), c.V0);
            // S1 itself is overwritten with cursor + bias this time, since its bias is not needed
            // after the fourth read. The result is still restored from the frame on exit.
            c.S1 = unchecked((uint)(c.A1 + c.S1)); if (CpuTracking) PgxpCpu.Add(17, 5, 17, c.S1, c.A1, unchecked((uint)(c.S1 - c.A1)));
            b.WriteU32(unchecked((uint)(c.GP + (uint)0xea4)), c.A1); if (CpuTracking) PgxpCpu.Sw(5, (uint)(c.GP + 3748), c.A1);
            // The byte at base+cursor for the fourth entry, read through the updated S1.
            c.A2 = b.ReadU8(unchecked((uint)(c.S1 + (uint)0xa2c))); if (CpuTracking) PgxpCpu.Invalidate(6);
            c.A1 = unchecked((uint)(c.A1 + c.S0)); if (CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, unchecked((uint)(c.A1 - c.S0)), c.S0);
            c.RA = 2148225956; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800EB420(c, m);
            c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2148225964; if (CpuTracking) PgxpCpu.Const(31, c.RA);
            Replay_Decompress__FPc(c, m);
            // A1 is set to the destination pointer here, before the last block is staged, so it is
            // ready as the write cursor for the final copy.
            c.A1 = c.S3; if (CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            // Block four is staged at SP+112..143. With it, the 128 bytes at SP+16 run right up to
            // the scratch buffer at S2.
            c.A3 = b.ReadWordLeft(c.A3, unchecked((uint)(c.V0 + 3))); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = b.ReadWordRight(c.A3, c.V0); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = b.ReadWordLeft(c.T0, unchecked((uint)(c.V0 + 7))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = b.ReadWordRight(c.T0, unchecked((uint)(c.V0 + 4))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = b.ReadWordLeft(c.T1, unchecked((uint)(c.V0 + 11))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = b.ReadWordRight(c.T1, unchecked((uint)(c.V0 + 8))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = b.ReadWordLeft(c.T2, unchecked((uint)(c.V0 + 15))); if (CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = b.ReadWordRight(c.T2, unchecked((uint)(c.V0 + 12))); if (CpuTracking) PgxpCpu.Invalidate(10);
            b.WriteWordLeft(unchecked((uint)(c.SP + 115)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 115)), c.A3);
            b.WriteWordRight(unchecked((uint)(c.SP + 112)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 112)), c.A3);
            b.WriteWordLeft(unchecked((uint)(c.SP + 119)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 119)), c.T0);
            b.WriteWordRight(unchecked((uint)(c.SP + 116)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 116)), c.T0);
            b.WriteWordLeft(unchecked((uint)(c.SP + 123)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 123)), c.T1);
            b.WriteWordRight(unchecked((uint)(c.SP + 120)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 120)), c.T1);
            b.WriteWordLeft(unchecked((uint)(c.SP + 127)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 127)), c.T2);
            b.WriteWordRight(unchecked((uint)(c.SP + 124)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 124)), c.T2);
            c.A3 = b.ReadWordLeft(c.A3, unchecked((uint)(c.V0 + 19))); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = b.ReadWordRight(c.A3, unchecked((uint)(c.V0 + 16))); if (CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = b.ReadWordLeft(c.T0, unchecked((uint)(c.V0 + 23))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = b.ReadWordRight(c.T0, unchecked((uint)(c.V0 + 20))); if (CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = b.ReadWordLeft(c.T1, unchecked((uint)(c.V0 + 27))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = b.ReadWordRight(c.T1, unchecked((uint)(c.V0 + 24))); if (CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = b.ReadWordLeft(c.T2, unchecked((uint)(c.V0 + 31))); if (CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = b.ReadWordRight(c.T2, unchecked((uint)(c.V0 + 28))); if (CpuTracking) PgxpCpu.Invalidate(10);
            b.WriteWordLeft(unchecked((uint)(c.SP + 131)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 131)), c.A3);
            b.WriteWordRight(unchecked((uint)(c.SP + 128)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 128)), c.A3);
            b.WriteWordLeft(unchecked((uint)(c.SP + 135)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 135)), c.T0);
            b.WriteWordRight(unchecked((uint)(c.SP + 132)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 132)), c.T0);
            b.WriteWordLeft(unchecked((uint)(c.SP + 139)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 139)), c.T1);
            b.WriteWordRight(unchecked((uint)(c.SP + 136)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 136)), c.T1);
            b.WriteWordLeft(unchecked((uint)(c.SP + 143)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 143)), c.T2);
            b.WriteWordRight(unchecked((uint)(c.SP + 140)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.SP + 140)), c.T2);
            // Final cursor advance by the scratch buffer's first byte, so the next call starts
            // after all four entries. For example, cursor 40 and a step of 9 leave 49 in the
            // global slot.
            c.A0 = b.ReadU8(unchecked((uint)(c.SP + (uint)0x90))); if (CpuTracking) PgxpCpu.Invalidate(4);
            c.V0 = b.ReadU32(unchecked((uint)(c.GP + (uint)0xea4))); if (CpuTracking) PgxpCpu.Lw(2, (uint)(c.GP + 3748), c.V0);
            c.V0 = unchecked((uint)(c.V0 + c.A0)); if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, unchecked((uint)(c.V0 - c.A0)), c.A0);
            b.WriteU32(unchecked((uint)(c.GP + (uint)0xea4)), c.V0); if (CpuTracking) PgxpCpu.Sw(2, (uint)(c.GP + 3748), c.V0);
            // Checks whether the destination address is a multiple of 4, which picks plain word
            // stores over byte-exact ones. For example, 0x80100004 & 3 = 0 takes the first branch,
            // and 0x80100006 & 3 = 2 takes the second.
            c.V0 = unchecked((uint)(c.S3 & 3)); if (CpuTracking) PgxpCpu.Andi(2, 19, (ushort)3, c.V0, c.S3);
            if ((c.V0 == 0)) {
// V1 walks the staged data from SP+16, and A0 = S2 marks where it stops.
c.V1 = unchecked((uint)(c.SP + (uint)0x10)); if (CpuTracking) PgxpCpu.Addi(3, 29, (short)16, c.V1, c.SP);
c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
// Copies 16 bytes per pass. From SP+16 to SP+144 that is 128 / 16 = 8 passes.
while (true) {
// Interrupt work is serviced once per pass, so pending events are handled during the copy.
Interrupts.Poll(c, m);
// Plain word loads of the staged bytes, read four words at a time.
c.A3 = b.ReadU32(c.V1); if (CpuTracking) PgxpCpu.Lw(7, c.V1, c.A3);
c.T0 = b.ReadU32(unchecked((uint)(c.V1 + 4))); if (CpuTracking) PgxpCpu.Lw(8, (uint)(c.V1 + 4), c.T0);
c.T1 = b.ReadU32(unchecked((uint)(c.V1 + 8))); if (CpuTracking) PgxpCpu.Lw(9, (uint)(c.V1 + 8), c.T1);
c.T2 = b.ReadU32(unchecked((uint)(c.V1 + 12))); if (CpuTracking) PgxpCpu.Lw(10, (uint)(c.V1 + 12), c.T2);
// Plain word stores to the destination, which is correct here because this branch only runs when
// A1 is a multiple of 4.
b.WriteU32(c.A1, c.A3); if (CpuTracking) PgxpCpu.Sw(7, c.A1, c.A3);
b.WriteU32(unchecked((uint)(c.A1 + 4)), c.T0); if (CpuTracking) PgxpCpu.Sw(8, (uint)(c.A1 + 4), c.T0);
b.WriteU32(unchecked((uint)(c.A1 + 8)), c.T1); if (CpuTracking) PgxpCpu.Sw(9, (uint)(c.A1 + 8), c.T1);
b.WriteU32(unchecked((uint)(c.A1 + 12)), c.T2); if (CpuTracking) PgxpCpu.Sw(10, (uint)(c.A1 + 12), c.T2);
// The source steps by 16 and is compared with the end address before the destination steps, so the
// loop ends exactly after the eighth pass.
c.V1 = unchecked((uint)(c.V1 + (uint)0x10)); if (CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, unchecked((uint)(c.V1 - (uint)0x10)));
if ((c.V1 == c.A0)) {
break;
}
// The destination advances only when another pass follows.
c.A1 = unchecked((uint)(c.A1 + (uint)0x10)); if (CpuTracking) PgxpCpu.Addi(5, 5, (short)16, c.A1, unchecked((uint)(c.A1 - (uint)0x10)));
}
// A1 ends 128 bytes past the start of the destination, the same place the guest loop left it.
c.A1 = unchecked((uint)(c.A1 + (uint)0x10)); if (CpuTracking) PgxpCpu.Addi(5, 5, (short)16, c.A1, unchecked((uint)(c.A1 - (uint)0x10)));
// The destination pointer is returned in V0.
c.V0 = c.S3; if (CpuTracking) PgxpCpu.Move(2, 19, c.V0);
} else {
// Misaligned destination: the same 8 passes over SP+16..143, but with byte-exact stores.
c.V1 = unchecked((uint)(c.SP + (uint)0x10)); if (CpuTracking) PgxpCpu.Addi(3, 29, (short)16, c.V1, c.SP);
c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
while (true) {
Interrupts.Poll(c, m);
// Source words are built with the left/right pairs as well, for the same 16 bytes per pass.
c.A3 = b.ReadWordLeft(c.A3, unchecked((uint)(c.V1 + 3))); if (CpuTracking) PgxpCpu.Invalidate(7);
c.A3 = b.ReadWordRight(c.A3, c.V1); if (CpuTracking) PgxpCpu.Invalidate(7);
c.T0 = b.ReadWordLeft(c.T0, unchecked((uint)(c.V1 + 7))); if (CpuTracking) PgxpCpu.Invalidate(8);
c.T0 = b.ReadWordRight(c.T0, unchecked((uint)(c.V1 + 4))); if (CpuTracking) PgxpCpu.Invalidate(8);
c.T1 = b.ReadWordLeft(c.T1, unchecked((uint)(c.V1 + 11))); if (CpuTracking) PgxpCpu.Invalidate(9);
c.T1 = b.ReadWordRight(c.T1, unchecked((uint)(c.V1 + 8))); if (CpuTracking) PgxpCpu.Invalidate(9);
c.T2 = b.ReadWordLeft(c.T2, unchecked((uint)(c.V1 + 15))); if (CpuTracking) PgxpCpu.Invalidate(10);
c.T2 = b.ReadWordRight(c.T2, unchecked((uint)(c.V1 + 12))); if (CpuTracking) PgxpCpu.Invalidate(10);
// WriteWordLeft/WriteWordRight pairs write each word to A1..A1+3 without assuming A1 is aligned.
b.WriteWordLeft(unchecked((uint)(c.A1 + 3)), c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.A1 + 3)), c.A3);
b.WriteWordRight(c.A1, c.A3); if (CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.A3);
b.WriteWordLeft(unchecked((uint)(c.A1 + 7)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.A1 + 7)), c.T0);
b.WriteWordRight(unchecked((uint)(c.A1 + 4)), c.T0); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.A1 + 4)), c.T0);
b.WriteWordLeft(unchecked((uint)(c.A1 + 11)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.A1 + 11)), c.T1);
b.WriteWordRight(unchecked((uint)(c.A1 + 8)), c.T1); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.A1 + 8)), c.T1);
b.WriteWordLeft(unchecked((uint)(c.A1 + 15)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.A1 + 15)), c.T2);
b.WriteWordRight(unchecked((uint)(c.A1 + 12)), c.T2); if (CpuTracking) PgxpCpu.InvalidateMem(unchecked((uint)(c.A1 + 12)), c.T2);
c.V1 = unchecked((uint)(c.V1 + (uint)0x10)); if (CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, unchecked((uint)(c.V1 - (uint)0x10)));
// Same end test as the aligned loop. The loop stops once V1 reaches the scratch buffer at S2.
if ((c.V1 == c.A0)) {
break;
}
c.A1 = unchecked((uint)(c.A1 + (uint)0x10)); if (CpuTracking) PgxpCpu.Addi(5, 5, (short)16, c.A1, unchecked((uint)(c.A1 - (uint)0x10)));
}
// As in the other branch, A1 is left at destination+128 and V0 is set to the destination.
c.A1 = unchecked((uint)(c.A1 + (uint)0x10)); if (CpuTracking) PgxpCpu.Addi(5, 5, (short)16, c.A1, unchecked((uint)(c.A1 - (uint)0x10)));
c.V0 = c.S3; if (CpuTracking) PgxpCpu.Move(2, 19, c.V0);
}
// Restores the callee-saved registers and RA from the slots written in the prologue. This must
// happen before SP is released, because they are read relative to SP.
c.RA = b.ReadU32(unchecked((uint)(c.SP + (uint)0xc8))); if (CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 200), c.RA);
c.S3 = b.ReadU32(unchecked((uint)(c.SP + (uint)0xc4))); if (CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 196), c.S3);
c.S2 = b.ReadU32(unchecked((uint)(c.SP + (uint)0xc0))); if (CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 192), c.S2);
c.S1 = b.ReadU32(unchecked((uint)(c.SP + (uint)0xbc))); if (CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 188), c.S1);
c.S0 = b.ReadU32(unchecked((uint)(c.SP + (uint)0xb8))); if (CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 184), c.S0);
// Pops the 208-byte frame, so SP matches its value on entry.
c.SP = unchecked((uint)(c.SP + (uint)0xd0)); if (CpuTracking) PgxpCpu.Addi(29, 29, (short)208, c.SP, unchecked((uint)(c.SP - (uint)0xd0)));
}
    }
}
