/*
 * Writes four compressed controller records into a replay area and advances a shared write offset,
 * which is kept in the guest word at GP+3744. The guest CPU registers live in CpuContext and all
 * guest memory is reached through PSMemory. First the routine checks that offset+128 is below
 * 24576; if it is not, it sets GP+3740 to 1, copies one global word into GP+3732 and returns
 * without writing. Otherwise it calls Replay_Compress__FPc four times, each on a slice of the
 * caller's argument area. It copies each 33-byte result into a stack buffer and passes that buffer
 * to func_800EB420, together with a destination built from the offset and the buffer's first byte
 * as a count. After each call the offset grows by that first byte, so each record's destination
 * starts where the previous count ended.
 */
#pragma warning disable CS0219, CS8981

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Replay_StoringControllerData__FG15tControllerData_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory. All guest reads and writes
        // below go through b, while nested calls receive m unchanged.
        PSMemory b = (PSMemory) m;
        // V0 takes the current write offset for the room check only. Later uses re-read GP+3744,
        // because each call's result overwrites V0.
        c.V0 = b.ReadU32(c.GP + 3744u);
        // Each "if (Pgxp.CpuTracking)" line passes the preceding guest operation to the PGXP
        // shadow state using guest register numbers (2 = V0, 3 = V1, 4 = A0, 16 = S0, 29 = SP, 31
        // = RA). These lines never assign guest registers here.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3744u, c.V0);
        uint tmp0 = c.SP;
        // Reserves a 64-byte frame. SP+16..SP+48 holds the 33-byte record buffer, SP+56 holds the
        // saved S0 and SP+60 holds the saved RA.
        c.SP = c.SP - 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-64), c.SP, tmp0);
        // RA and S0 are saved because the calls below overwrite RA, and S0 is used as the buffer
        // pointer across those calls.
        b.WriteU32(c.SP + 60u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60u, c.RA);
        b.WriteU32(c.SP + 56u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
        // A0..A3 are spilled into the caller's home slots at SP+64..SP+76. This makes them
        // contiguous with the caller's further argument words from SP+80 on. The four compress
        // calls point into this block at SP+64, +96, +128 and +160.
        b.WriteU32(c.SP + 64u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 64u, c.A0);
        b.WriteU32(c.SP + 68u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 68u, c.A1);
        b.WriteU32(c.SP + 72u, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 72u, c.A2);
        // Room check: records are written only if offset+128 is below 24576, compared as signed.
        // Offset 24447 gives 24575, so the records are written. Offset 24448 gives exactly 24576
        // and takes the bail-out branch. A negative offset also passes, because slti compares
        // signed values.
        uint tmp1 = c.V0;
        c.V0 = c.V0 + 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, tmp1);
        uint tmp2 = c.V0;
        c.V0 = ((int)c.V0 < 24576) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)24576), c.V0, tmp2);
        if (c.V0 != 0)
        {
            // The A3 spill is done on both paths, so the home slot at SP+76 is filled whatever the
            // room check decides.
            b.WriteU32(c.SP + 76u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 76u, c.A3);
        }
        else
        {
            b.WriteU32(c.SP + 76u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 76u, c.A3);
            // Bail-out path. It loads the word at 2148663296-3224 (0x80120000 minus 3224), sets
            // GP+3740 to 1 and stores the loaded word at GP+3732. It then restores RA and S0 and
            // pops the frame, leaving GP+3744 unchanged.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = b.ReadU32(c.V0 - 3224u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 3224u, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.GP + 3740u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3740u, c.V0);
            b.WriteU32(c.GP + 3732u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 3732u, c.V1);
            c.RA = b.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60u, c.RA);
            c.S0 = b.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
            uint tmp55 = c.SP;
            c.SP = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, tmp55);
            return;
        }
        {
            // First record: A0 points at the spilled A0 slot, so Replay_Compress__FPc receives the
            // start of the caller's argument block.
            uint tmp3 = c.SP;
            c.A0 = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)64), c.A0, tmp3);
        }
        // RA is loaded with the guest address that follows this call site, so the callee sees the
        // same return address it would see on the guest. The C# call itself then returns here as
        // normal.
        c.RA = 2148224480u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Replay_Compress__FPc(c, m);
        // V1 keeps the returned pointer. Its low two bits choose the path: a result of 0 takes the
        // plain word-load copy, and anything else takes the lwl/lwr copy that accepts any
        // alignment.
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        {
            uint tmp4 = c.V1;
            c.V0 = c.V1 & 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, tmp4);
        }
        if (c.V0 == 0)
        {
            // The destination is the stack buffer at SP+16, and V0 becomes the stop address
            // src+32. The loop therefore runs exactly twice, moving 16 bytes per pass.
            uint tmp5 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, tmp5);
            uint tmp56 = c.V1;
            c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, tmp56);
            do
            {
                // Interrupts.Poll runs once per pass, so pending guest interrupts are serviced
                // during the copy.
                Interrupts.Poll(c, m);
                // Aligned path: four word loads into T0..T3, then four word stores, move 16 bytes
                // per pass.
                c.T0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1, c.T0);
                c.T1 = b.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 4u, c.T1);
                c.T2 = b.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 8u, c.T2);
                c.T3 = b.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 12u, c.T3);
                b.WriteU32(c.A0, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0, c.T0);
                b.WriteU32(c.A0 + 4u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 4u, c.T1);
                b.WriteU32(c.A0 + 8u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 8u, c.T2);
                b.WriteU32(c.A0 + 12u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 12u, c.T3);
                uint tmp57 = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, tmp57);
                // The exit test comes before the destination step. After the second pass V1 equals
                // src+32 while A0 is still dst+16, so A0 is advanced once more after the loop to
                // dst+32.
                if (c.V1 == c.V0) break;
                uint tmp58 = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, tmp58);
            } while (true);
            uint tmp59 = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, tmp59);
            uint tmp60 = c.SP;
            // S0 keeps the buffer address SP+16 across the following calls, since S0 is
            // callee-saved under the guest convention. The later records copy into the buffer
            // through S0.
            c.S0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)16), c.S0, tmp60);
        }
        else
        {
            // Unaligned source: the same two-pass, 32-byte copy. Each word is assembled from an
            // lwl/lwr pair, so a pointer ending in 1, 2 or 3 still reads a correct word.
            uint tmp6 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, tmp6);
            uint tmp7 = c.V1;
            c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, tmp7);
            do
            {
                Interrupts.Poll(c, m);
                // ReadWordLeft and ReadWordRight take the old register value because each merges
                // only the bytes it covers; the pair at +3 and +0 together yields the full word.
                // PGXP is told the register's value is unknown, because partial loads carry no
                // tracked value.
                c.T0 = b.ReadWordLeft(c.T0, c.V1 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T0 = b.ReadWordRight(c.T0, c.V1 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T1 = b.ReadWordLeft(c.T1, c.V1 + 7u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T1 = b.ReadWordRight(c.T1, c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T2 = b.ReadWordLeft(c.T2, c.V1 + 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T2 = b.ReadWordRight(c.T2, c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T3 = b.ReadWordLeft(c.T3, c.V1 + 15u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T3 = b.ReadWordRight(c.T3, c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                // Stores mirror the loads with WriteWordLeft/WriteWordRight pairs, and PGXP
                // invalidates each touched memory location.
                b.WriteWordLeft(c.A0 + 3u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T0);
                b.WriteWordRight(c.A0 + 0u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0u, c.T0);
                b.WriteWordLeft(c.A0 + 7u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T1);
                b.WriteWordRight(c.A0 + 4u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T1);
                b.WriteWordLeft(c.A0 + 11u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T2);
                b.WriteWordRight(c.A0 + 8u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T2);
                b.WriteWordLeft(c.A0 + 15u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.T3);
                b.WriteWordRight(c.A0 + 12u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T3);
                uint tmp8 = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, tmp8);
                if (c.V1 == c.V0) break;
                uint tmp9 = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, tmp9);
            } while (true);
            uint tmp10 = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, tmp10);
            uint tmp11 = c.SP;
            c.S0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)16), c.S0, tmp11);
        }
        // A1 becomes the buffer address, which is the source argument for func_800EB420.
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // Copies the 33rd byte: after the loop V1 is src+32 and A0 is dst+32, so the buffer ends
        // up holding bytes 0..32 of the compressed record. The sign extension has no effect on the
        // result, since only the low byte is stored.
        c.T0 = (uint)(sbyte)(b.ReadU8(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        b.WriteU8(c.A0, (byte)c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T0);
        // The destination is 2148663296-29104 (0x80118E50) plus the current offset. For example,
        // offset 100 gives 0x80118EB4.
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint tmp12 = c.A0;
        c.A0 = c.A0 - 29104u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-29104), c.A0, tmp12);
        c.V0 = b.ReadU32(c.GP + 3744u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3744u, c.V0);
        // A2 is the record's first byte, zero-extended, so the count passed ranges from 0 to 255.
        c.A2 = (uint)b.ReadU8(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        uint tmp13 = c.V0;
        uint tmp14 = c.A0;
        c.A0 = tmp13 + tmp14;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, tmp13, tmp14);
        c.RA = 2148224676u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800EB420(c, m);
        // The offset and the count are re-read from memory after the call, because V0, A0 and A2
        // are not preserved across calls under the guest convention. New offset = old offset +
        // first byte: offset 100 with a first byte of 9 stores 109 at GP+3744 for the next record.
        c.V0 = b.ReadU32(c.GP + 3744u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3744u, c.V0);
        c.V1 = (uint)b.ReadU8(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint tmp15 = c.V0;
        uint tmp16 = c.V1;
        c.V0 = tmp15 + tmp16;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp15, tmp16);
        b.WriteU32(c.GP + 3744u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3744u, c.V0);
        {
            uint tmp17 = c.SP;
            // Second record: compresses the slice that starts 32 bytes past the first one.
            c.A0 = c.SP + 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)96), c.A0, tmp17);
        }
        c.RA = 2148224704u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Replay_Compress__FPc(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        {
            uint tmp18 = c.V1;
            c.V0 = c.V1 & 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, tmp18);
        }
        // Same aligned/unaligned split as the first record. Only the destination source differs,
        // because A0 is now taken from S0.
        if (c.V0 == 0)
        {
            // S0 still holds SP+16 from the first record, so the buffer is overwritten in place.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint tmp61 = c.V1;
            c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, tmp61);
            do
            {
                Interrupts.Poll(c, m);
                c.T0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1, c.T0);
                c.T1 = b.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 4u, c.T1);
                c.T2 = b.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 8u, c.T2);
                c.T3 = b.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 12u, c.T3);
                b.WriteU32(c.A0, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0, c.T0);
                b.WriteU32(c.A0 + 4u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 4u, c.T1);
                b.WriteU32(c.A0 + 8u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 8u, c.T2);
                b.WriteU32(c.A0 + 12u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 12u, c.T3);
                uint tmp62 = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, tmp62);
                if (c.V1 == c.V0) break;
                uint tmp63 = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, tmp63);
            } while (true);
            uint tmp64 = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, tmp64);
            uint tmp65 = c.SP;
            c.S0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)16), c.S0, tmp65);
        }
        else
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint tmp19 = c.V1;
            c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, tmp19);
            do
            {
                Interrupts.Poll(c, m);
                c.T0 = b.ReadWordLeft(c.T0, c.V1 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T0 = b.ReadWordRight(c.T0, c.V1 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T1 = b.ReadWordLeft(c.T1, c.V1 + 7u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T1 = b.ReadWordRight(c.T1, c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T2 = b.ReadWordLeft(c.T2, c.V1 + 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T2 = b.ReadWordRight(c.T2, c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T3 = b.ReadWordLeft(c.T3, c.V1 + 15u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T3 = b.ReadWordRight(c.T3, c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                b.WriteWordLeft(c.A0 + 3u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T0);
                b.WriteWordRight(c.A0 + 0u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0u, c.T0);
                b.WriteWordLeft(c.A0 + 7u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T1);
                b.WriteWordRight(c.A0 + 4u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T1);
                b.WriteWordLeft(c.A0 + 11u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T2);
                b.WriteWordRight(c.A0 + 8u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T2);
                b.WriteWordLeft(c.A0 + 15u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.T3);
                b.WriteWordRight(c.A0 + 12u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T3);
                uint tmp20 = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, tmp20);
                if (c.V1 == c.V0) break;
                uint tmp21 = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, tmp21);
            } while (true);
            uint tmp22 = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, tmp22);
            uint tmp23 = c.SP;
            c.S0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)16), c.S0, tmp23);
        }
        // The same 33rd-byte copy as the first record, into SP+48.
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.T0 = (uint)(sbyte)(b.ReadU8(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        b.WriteU8(c.A0, (byte)c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T0);
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint tmp24 = c.A0;
        c.A0 = c.A0 - 29104u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-29104), c.A0, tmp24);
        // The destination is again the fixed base plus the offset just advanced by the second
        // record's count.
        c.V0 = b.ReadU32(c.GP + 3744u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3744u, c.V0);
        c.A2 = (uint)b.ReadU8(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        uint tmp25 = c.V0;
        uint tmp26 = c.A0;
        c.A0 = tmp25 + tmp26;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, tmp25, tmp26);
        c.RA = 2148224900u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800EB420(c, m);
        c.V0 = b.ReadU32(c.GP + 3744u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3744u, c.V0);
        c.V1 = (uint)b.ReadU8(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint tmp27 = c.V0;
        uint tmp28 = c.V1;
        c.V0 = tmp27 + tmp28;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp27, tmp28);
        b.WriteU32(c.GP + 3744u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3744u, c.V0);
        {
            uint tmp29 = c.SP;
            // Third record, slice at SP+128.
            c.A0 = c.SP + 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)128), c.A0, tmp29);
        }
        c.RA = 2148224928u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Replay_Compress__FPc(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        {
            uint tmp30 = c.V1;
            c.V0 = c.V1 & 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, tmp30);
        }
        if (c.V0 == 0)
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint tmp66 = c.V1;
            c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, tmp66);
            do
            {
                Interrupts.Poll(c, m);
                c.T0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1, c.T0);
                c.T1 = b.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 4u, c.T1);
                c.T2 = b.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 8u, c.T2);
                c.T3 = b.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 12u, c.T3);
                b.WriteU32(c.A0, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0, c.T0);
                b.WriteU32(c.A0 + 4u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 4u, c.T1);
                b.WriteU32(c.A0 + 8u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 8u, c.T2);
                b.WriteU32(c.A0 + 12u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 12u, c.T3);
                uint tmp67 = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, tmp67);
                if (c.V1 == c.V0) break;
                uint tmp68 = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, tmp68);
            } while (true);
            uint tmp69 = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, tmp69);
            uint tmp70 = c.SP;
            c.S0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)16), c.S0, tmp70);
        }
        else
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint tmp31 = c.V1;
            c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, tmp31);
            do
            {
                Interrupts.Poll(c, m);
                c.T0 = b.ReadWordLeft(c.T0, c.V1 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T0 = b.ReadWordRight(c.T0, c.V1 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T1 = b.ReadWordLeft(c.T1, c.V1 + 7u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T1 = b.ReadWordRight(c.T1, c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T2 = b.ReadWordLeft(c.T2, c.V1 + 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T2 = b.ReadWordRight(c.T2, c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T3 = b.ReadWordLeft(c.T3, c.V1 + 15u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T3 = b.ReadWordRight(c.T3, c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                b.WriteWordLeft(c.A0 + 3u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T0);
                b.WriteWordRight(c.A0 + 0u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0u, c.T0);
                b.WriteWordLeft(c.A0 + 7u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T1);
                b.WriteWordRight(c.A0 + 4u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T1);
                b.WriteWordLeft(c.A0 + 11u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T2);
                b.WriteWordRight(c.A0 + 8u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T2);
                b.WriteWordLeft(c.A0 + 15u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.T3);
                b.WriteWordRight(c.A0 + 12u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T3);
                uint tmp32 = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, tmp32);
                if (c.V1 == c.V0) break;
                uint tmp33 = c.A0;
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, tmp33);
            } while (true);
            uint tmp34 = c.A0;
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, tmp34);
            uint tmp35 = c.SP;
            c.S0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)16), c.S0, tmp35);
        }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // The trailing byte lands at dst+32 = SP+48, as before.
        c.T0 = (uint)(sbyte)(b.ReadU8(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        b.WriteU8(c.A0, (byte)c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T0);
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint tmp36 = c.A0;
        c.A0 = c.A0 - 29104u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-29104), c.A0, tmp36);
        // The offset is read after the third record, so this destination follows directly after
        // the three previous counts.
        c.V0 = b.ReadU32(c.GP + 3744u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3744u, c.V0);
        c.A2 = (uint)b.ReadU8(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        uint tmp37 = c.V0;
        uint tmp38 = c.A0;
        c.A0 = tmp37 + tmp38;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, tmp37, tmp38);
        c.RA = 2148225124u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800EB420(c, m);
        c.V0 = b.ReadU32(c.GP + 3744u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3744u, c.V0);
        c.V1 = (uint)b.ReadU8(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint tmp39 = c.V0;
        uint tmp40 = c.V1;
        c.V0 = tmp39 + tmp40;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp39, tmp40);
        b.WriteU32(c.GP + 3744u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3744u, c.V0);
        {
            uint tmp41 = c.SP;
            // Fourth record, slice at SP+160. This copy advances S0 itself instead of A0, so S0
            // ends at SP+48, and A1 is rebuilt as SP+16 for the call.
            c.A0 = c.SP + 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)160), c.A0, tmp41);
        }
        c.RA = 2148225152u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Replay_Compress__FPc(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        {
            uint tmp42 = c.V1;
            c.V0 = c.V1 & 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, tmp42);
        }
        if (c.V0 == 0)
        {
            uint tmp43 = c.V1;
            c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, tmp43);
            do
            {
                Interrupts.Poll(c, m);
                c.T0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1, c.T0);
                c.T1 = b.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 4u, c.T1);
                c.T2 = b.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 8u, c.T2);
                c.T3 = b.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 12u, c.T3);
                // The destination is written through S0, which starts at SP+16 and steps by 16
                // only between the two passes.
                b.WriteU32(c.S0, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0, c.T0);
                b.WriteU32(c.S0 + 4u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S0 + 4u, c.T1);
                b.WriteU32(c.S0 + 8u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S0 + 8u, c.T2);
                b.WriteU32(c.S0 + 12u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.S0 + 12u, c.T3);
                uint tmp71 = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, tmp71);
                if (c.V1 == c.V0) break;
                uint tmp72 = c.S0;
                c.S0 = c.S0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, tmp72);
            } while (true);
            uint tmp73 = c.S0;
            c.S0 = c.S0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, tmp73);
            uint tmp74 = c.SP;
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, tmp74);
        }
        else
        {
            uint tmp44 = c.V1;
            c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, tmp44);
            do
            {
                Interrupts.Poll(c, m);
                c.T0 = b.ReadWordLeft(c.T0, c.V1 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T0 = b.ReadWordRight(c.T0, c.V1 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T1 = b.ReadWordLeft(c.T1, c.V1 + 7u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T1 = b.ReadWordRight(c.T1, c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T2 = b.ReadWordLeft(c.T2, c.V1 + 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T2 = b.ReadWordRight(c.T2, c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T3 = b.ReadWordLeft(c.T3, c.V1 + 15u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T3 = b.ReadWordRight(c.T3, c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                // The unaligned variant likewise writes through S0, with the same +3/+0 store
                // pairs.
                b.WriteWordLeft(c.S0 + 3u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.T0);
                b.WriteWordRight(c.S0 + 0u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0u, c.T0);
                b.WriteWordLeft(c.S0 + 7u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7u, c.T1);
                b.WriteWordRight(c.S0 + 4u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, c.T1);
                b.WriteWordLeft(c.S0 + 11u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11u, c.T2);
                b.WriteWordRight(c.S0 + 8u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, c.T2);
                b.WriteWordLeft(c.S0 + 15u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 15u, c.T3);
                b.WriteWordRight(c.S0 + 12u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 12u, c.T3);
                uint tmp45 = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, tmp45);
                if (c.V1 == c.V0) break;
                uint tmp46 = c.S0;
                c.S0 = c.S0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, tmp46);
            } while (true);
            uint tmp47 = c.S0;
            c.S0 = c.S0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, tmp47);
            uint tmp48 = c.SP;
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, tmp48);
        }
        // Here the destination base is built before the trailing byte copy, which is the reverse
        // of the earlier records, but the address formula is the same.
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint tmp49 = c.A0;
        c.A0 = c.A0 - 29104u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-29104), c.A0, tmp49);
        // The 33rd byte goes to S0 = SP+48, completing the buffer for the last call.
        c.T0 = (uint)(sbyte)(b.ReadU8(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        b.WriteU8(c.S0, (byte)c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.T0);
        c.V0 = b.ReadU32(c.GP + 3744u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3744u, c.V0);
        c.A2 = (uint)b.ReadU8(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        uint tmp50 = c.V0;
        uint tmp51 = c.A0;
        c.A0 = tmp50 + tmp51;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, tmp50, tmp51);
        c.RA = 2148225336u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800EB420(c, m);
        c.V0 = b.ReadU32(c.GP + 3744u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3744u, c.V0);
        c.V1 = (uint)b.ReadU8(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint tmp52 = c.V0;
        uint tmp53 = c.V1;
        c.V0 = tmp52 + tmp53;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp52, tmp53);
        // The final offset is the start offset plus all four first bytes. Starting at 100 with
        // counts 9, 12, 10 and 9, it ends at 140.
        b.WriteU32(c.GP + 3744u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3744u, c.V0);
        // Restores the caller's RA and S0 and pops the 64-byte frame. S0 must be restored here,
        // because this routine repointed it at the buffer.
        c.RA = b.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60u, c.RA);
        c.S0 = b.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        uint tmp54 = c.SP;
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, tmp54);
    }
}
