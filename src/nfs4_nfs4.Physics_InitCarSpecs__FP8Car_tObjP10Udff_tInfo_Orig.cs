/*
 * Fills a table of 87 consecutive 32-bit words from repeated calls to Udff_GetInt__FP10Udff_tInfo,
 * running on an emulated MIPS CPU context and memory. The caller's A0 is a structure whose word at
 * offset 0x464 points to the destination block, and A1 is the argument passed unchanged to every
 * Udff_GetInt call. Results are written in call order to offsets 0x0 through 0x158: three single
 * words, then loops of 8, 8 and 41 words, then 27 more single words. The method saves and restores
 * S0, S1, S2 and RA on a 0x20-byte stack frame, so callers see those registers unchanged. When
 * Pgxp.CpuTracking is on, every register move, load, store and arithmetic step is also reported to
 * PgxpCpu with the same register numbers and values.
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
    /// Kept out of line so this body stays a separate frame and its stack and register effects
    /// happen exactly where a caller expects them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Physics_InitCarSpecs__FP8Car_tObjP10Udff_tInfo_Orig(CpuContext c, IMemory m) {
        // The interface is cast to PSMemory, so the method requires that concrete memory type; any
        // other IMemory implementation makes this cast throw.
        PSMemory memory = (PSMemory) m;
        
            // The old SP is kept only so the Pgxp Addi record can report both the source and the
            // result of the frame allocation.
            uint SP = c.SP;
            // Allocates a 0x20-byte frame; the saves below use offsets 0x10 to 0x1c, and nothing
            // is written to the lower 0x10 bytes here.
            c.SP = c.SP - 0x20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-(ushort)(0x20)), c.SP, SP); }
            // S2 is callee-saved, so its caller value is stored before S2 is reused to hold the A0
            // argument across the calls below.
            memory.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x18, c.S2); }
            // A0 is overwritten before every call, so the destination structure pointer is kept in
            // S2, which survives calls.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            memory.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x14, c.S1); }
            // A1 is likewise copied to S1 so it is still available after each call clobbers the
            // argument registers.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            // Every Udff_GetInt call gets this same S1 value as its only argument; what separates
            // one result from the next is the order of calls, not the argument.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // RA is saved before the first call replaces it, and it is read back at the end.
            memory.WriteU32(c.SP + 0x1c, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x1c, c.RA); }
            memory.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x10, c.S0); }
            // Before each call RA holds the guest address just after that call site, so the
            // emulated register state matches what the MIPS code would have at that point.
            c.RA = 0x800A9380;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The result comes back in V0 and is stored into slot 0 of the destination block.
            Udff_GetInt__FP10Udff_tInfo(c, m);
            // The block pointer at S2+0x464 is reloaded after every call rather than kept in V1,
            // because V1 is a caller-saved register and the callee may change it.
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // The first three results go to offsets 0x0, 0x4 and 0x8, and the first loop continues
            // at 0xc, so the block stays contiguous.
            memory.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
            c.RA = 0x800A9390;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x4, c.V0); }
            c.RA = 0x800A93A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Third scalar call; its result fills offset 0x8, the last slot before the looped
            // ranges.
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            // S0 is zeroed as the index for the first loop; it is callee-saved, so it keeps its
            // value across the Udff_GetInt call inside each iteration.
            c.S0 = 0x0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            memory.WriteU32(c.V1 + 0x8, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x8, c.V0); }
            // Post-tested loop whose body always runs at least once; with S0 starting at 0 it runs
            // exactly 8 times.
            do
            {
                // Each loop iteration yields to the interrupt emulation so that pending interrupts
                // are serviced during long runs of work.
                Interrupts.Poll(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.RA = 0x800A93B4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Udff_GetInt__FP10Udff_tInfo(c, m);
                uint shiftSrc = c.S0;
                // The byte offset is taken from S0 before the increment below, so index 0 maps to
                // offset 0 and index 7 to offset 0x1c.
                c.V1 = (c.S0 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 2, c.V1, shiftSrc); }
                // The destination pointer is read again inside the loop for the same reason as in
                // the scalar steps: A0 was overwritten to pass the argument.
                c.A0 = memory.ReadU32(c.S2 + 0x464);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 0x464, c.A0); }
                uint oldS0 = c.S0;
                // Incrementing here, before the store, does not affect the store address, because
                // V1 already holds the old index times 4.
                c.S0 = c.S0 + 0x1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)(0x1), c.S0, oldS0); }
                uint baseAddr = c.A0;
                uint offset = c.V1;
                // Element address = block + index*4. Example: index 3 gives block+0xc, and the
                // store below then writes block+0x18.
                c.A0 = baseAddr + offset;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, baseAddr, offset); }
                // With the 0xc bias, this loop fills offsets 0xc through 0x28 (0xc + 7*4).
                memory.WriteU32(c.A0 + 0xc, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0xc, c.V0); }
                uint counter = c.S0;
                // Signed compare of the incremented index against 8. Example: after the iteration
                // for index 7, S0 is 8, 8 < 8 is false, and V0 becomes 0, which ends the loop.
                c.V0 = (int)counter < (int)0x8 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)(0x8), c.V0, counter); }
            } while (c.V0 != 0);
            // Second loop uses the same index scheme, again for 8 iterations.
            c.S0 = 0x0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            do
            {
                // Same per-iteration interrupt poll as in the first loop.
                Interrupts.Poll(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.RA = 0x800A93E0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Udff_GetInt__FP10Udff_tInfo(c, m);
                uint shiftSrc = c.S0;
                c.V1 = (c.S0 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 2, c.V1, shiftSrc); }
                c.A0 = memory.ReadU32(c.S2 + 0x464);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 0x464, c.A0); }
                uint oldS0 = c.S0;
                c.S0 = c.S0 + 0x1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)(0x1), c.S0, oldS0); }
                uint baseAddr = c.A0;
                uint offset = c.V1;
                c.A0 = baseAddr + offset;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, baseAddr, offset); }
                // The 0x2c bias continues directly after the first loop's last slot at 0x28; this
                // loop fills 0x2c through 0x48.
                memory.WriteU32(c.A0 + 0x2c, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x2c, c.V0); }
                uint counter = c.S0;
                // Same exit test as the first loop: the loop stops once the incremented index
                // reaches 8.
                c.V0 = (int)counter < (int)0x8 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)(0x8), c.V0, counter); }
            } while (c.V0 != 0);
            // Third loop; its bound 0x29 makes it run 41 times, for indexes 0 through 40.
            c.S0 = 0x0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            do
            {
                // Same per-iteration interrupt poll as in the other two loops.
                Interrupts.Poll(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.RA = 0x800A940C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Udff_GetInt__FP10Udff_tInfo(c, m);
                uint shiftSrc = c.S0;
                c.V1 = (c.S0 << 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 2, c.V1, shiftSrc); }
                c.A0 = memory.ReadU32(c.S2 + 0x464);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 0x464, c.A0); }
                uint oldS0 = c.S0;
                c.S0 = c.S0 + 0x1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)(0x1), c.S0, oldS0); }
                uint baseAddr = c.A0;
                uint offset = c.V1;
                c.A0 = baseAddr + offset;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, baseAddr, offset); }
                // The 0x4c bias follows on from 0x48. Example: the last index 40 gives offset
                // 0xa0, so this store writes block+0xec.
                memory.WriteU32(c.A0 + 0x4c, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x4c, c.V0); }
                uint counter = c.S0;
                // Exits when the incremented index reaches 0x29 (41), right after index 40 has
                // been stored.
                c.V0 = (int)counter < (int)0x29 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)(0x29), c.V0, counter); }
            } while (c.V0 != 0);
            // After the loops, the remaining 27 results are stored one by one at offsets 0xf0
            // through 0x158, each 4 bytes past the previous.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.RA = 0x800A9434;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            // Same pattern for every call that follows: reload the block pointer, set A0 for the
            // next call, then store the V0 that was just returned.
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            // A0 is set for the next call before this result is stored; the store uses V0 and V1
            // only, so this order does not change what is written.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // Offset 0xf0 follows the third loop's last slot at 0xec with no gap.
            memory.WriteU32(c.V1 + 0xf0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0xf0, c.V0); }
            c.RA = 0x800A9444;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0xf4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0xf4, c.V0); }
            c.RA = 0x800A9454;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0xf8, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0xf8, c.V0); }
            c.RA = 0x800A9464;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0xfc, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0xfc, c.V0); }
            c.RA = 0x800A9474;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // Inserting, removing or reordering any call in this run shifts every later value into
            // a different slot, because slot order is call order.
            memory.WriteU32(c.V1 + 0x100, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x100, c.V0); }
            c.RA = 0x800A9484;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x104, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x104, c.V0); }
            c.RA = 0x800A9494;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x108, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x108, c.V0); }
            c.RA = 0x800A94A4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x10c, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x10c, c.V0); }
            c.RA = 0x800A94B4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x110, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x110, c.V0); }
            c.RA = 0x800A94C4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x114, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x114, c.V0); }
            c.RA = 0x800A94D4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x118, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x118, c.V0); }
            c.RA = 0x800A94E4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x11c, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x11c, c.V0); }
            c.RA = 0x800A94F4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // Midway through the scalar run; every step keeps the same fixed pattern of call,
            // reload and store.
            memory.WriteU32(c.V1 + 0x120, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x120, c.V0); }
            c.RA = 0x800A9504;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x124, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x124, c.V0); }
            c.RA = 0x800A9514;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x128, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x128, c.V0); }
            c.RA = 0x800A9524;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x12c, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x12c, c.V0); }
            c.RA = 0x800A9534;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x130, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x130, c.V0); }
            c.RA = 0x800A9544;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x134, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x134, c.V0); }
            c.RA = 0x800A9554;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x138, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x138, c.V0); }
            c.RA = 0x800A9564;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x13c, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x13c, c.V0); }
            c.RA = 0x800A9574;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // These offsets are still contiguous; the whole block is 0x15c bytes, which is 87
            // words.
            memory.WriteU32(c.V1 + 0x140, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x140, c.V0); }
            c.RA = 0x800A9584;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x144, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x144, c.V0); }
            c.RA = 0x800A9594;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x148, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x148, c.V0); }
            c.RA = 0x800A95A4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x14c, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x14c, c.V0); }
            c.RA = 0x800A95B4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x150, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x150, c.V0); }
            c.RA = 0x800A95C4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            memory.WriteU32(c.V1 + 0x154, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x154, c.V0); }
            c.RA = 0x800A95D4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The last of the 87 calls; no later call needs A0, so no A0 setup follows.
            Udff_GetInt__FP10Udff_tInfo(c, m);
            c.V1 = memory.ReadU32(c.S2 + 0x464);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x464, c.V1); }
            // Writes the final slot at 0x158 (86*4), which completes the 87-word table.
            memory.WriteU32(c.V1 + 0x158, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x158, c.V0); }
            // The saved RA and S2, S1 and S0 are restored from the same frame offsets used in the
            // prologue, so the caller gets its register values back.
            c.RA = memory.ReadU32(c.SP + 0x1c);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x1c, c.RA); }
            c.S2 = memory.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x18, c.S2); }
            c.S1 = memory.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x14, c.S1); }
            // S0 is restored last of the saved registers; its loop-index value from this method is
            // discarded.
            c.S0 = memory.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x10, c.S0); }
            // The pre-release SP is kept only for the Pgxp Addi record.
            uint oldSP = c.SP;
            // Releases the 0x20-byte frame, which returns SP to its value on entry.
            c.SP = c.SP + 0x20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(0x20), c.SP, oldSP); }
            // No value is returned in V0 for the caller; V0 is left holding the last Udff_GetInt
            // result.
            return;
	}
}
