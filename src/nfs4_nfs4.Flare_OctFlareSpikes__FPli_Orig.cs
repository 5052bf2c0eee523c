/*
 * Projects twelve fixed 3D points through the geometry coprocessor and then builds sixteen
 * primitives, two on each of eight loop passes, all linked into one ordering-table slot. Each
 * point is two words read from consecutive 8-byte records, loaded into the coprocessor's vector
 * registers and transformed by RTPS, and the resulting screen XY word is stored in a twelve-word
 * array at the bottom of the 72-byte stack frame. The loop reads vertex indices from five halfword
 * tables and copies the chosen screen words from that array into a 36-byte and a 28-byte
 * primitive. Each primitive goes at the address held in a pointer word, which is then advanced
 * past it. The caller supplies A0, whose first word goes into every primitive, and A1, which
 * selects the slot; S0 to S3 and SP are restored on return, and the other registers used here are
 * left changed.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Arguments arrive in A0 (pointer whose first word is copied into each primitive) and A1 (slot
    /// index into the ordering table). The frame layout is: words SP+0 to SP+44 hold the twelve
    /// projected points, and SP+56 to SP+68 hold the saved S0 to S3. Besides those restored
    /// registers, V0, V1, A0 to A3 and T0 to T9 keep the values last written here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Flare_OctFlareSpikes__FPli_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast assumes the memory object is always a PSMemory; any other IMemory
        // implementation throws InvalidCastException here before any state changes.
        RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)(object)m;
        // oldSp is kept only so the Pgxp mirror below can see both the old and the new stack
        // pointer; the 72-byte frame is released by the matching add at the very end.
        uint oldSp = c.SP;
        c.SP = c.SP - 72u;
        // Every register operation is mirrored to PgxpCpu with its register numbers and the values
        // involved, but only while Pgxp.CpuTracking is set; skipping a mirror call does not change
        // any CPU or memory result.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-72), c.SP, oldSp);
        }
        // S3 is a callee-saved register that this routine uses as a pointer, so its caller's value
        // is stored first and reloaded from SP+68 in the epilogue.
        b.WriteU32(c.SP + 68u, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 68u, c.S3);
        }
        // S3 is built from a high half plus a small offset. The twelve point records start at
        // offset 4408 and are 8 bytes apart, so the last one is at 4408 + 11*8 = 4496.
        c.S3 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
        }
        uint s3Hi0 = c.S3;
        c.S3 = c.S3 + 4408u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)4408, c.S3, s3Hi0);
        }
        // S2, S1 and S0 are saved before being reloaded with new values further down, which keeps
        // the caller's copies intact across this call.
        b.WriteU32(c.SP + 64u, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 64u, c.S2);
        }
        b.WriteU32(c.SP + 60u, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 60u, c.S1);
        }
        b.WriteU32(c.SP + 56u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 56u, c.S0);
        }
        // The first word of a record goes into coprocessor register 0 and the second into register
        // 1, giving the vertex's X/Y pair and Z that RTPS consumes.
        uint vxy0 = b.ReadU32(c.S3);
        RecompOne.Runtime.Gte.Write(0, vxy0);
        // The Lwc2 and Swc2 mirror calls run whether or not Pgxp.CpuTracking is set, unlike the
        // guarded calls around them.
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.S3, vxy0);
        uint vz0 = b.ReadU32(c.S3 + 4u);
        RecompOne.Runtime.Gte.Write(1, vz0);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.S3 + 4u, vz0);
        // RTPS transforms the single vertex just loaded. Both input registers must be written
        // before this call, so the two Gte.Write calls cannot move below it.
        RecompOne.Runtime.Gte.Rtps(12, flag: false);
        // Register 14 holds the screen X/Y result of the transform just run, packed in one word;
        // it is read immediately because the next RTPS replaces it.
        uint sxy0 = RecompOne.Runtime.Gte.Read(14);
        // Point 0 lands at SP+0. Point n is stored at SP+4*n, so a later index i reads the word at
        // SP+i*4.
        b.WriteU32(c.SP, sxy0);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.SP, sxy0);
        // The same load, transform and store steps repeat for each record. S3 is rebuilt from the
        // high half each time rather than stepped, so every record address is base plus a literal
        // offset.
        c.S3 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
        }
        uint s3Hi1 = c.S3;
        c.S3 = c.S3 + 4416u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)4416, c.S3, s3Hi1);
        }
        uint vxy1 = b.ReadU32(c.S3);
        RecompOne.Runtime.Gte.Write(0, vxy1);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.S3, vxy1);
        uint vz1 = b.ReadU32(c.S3 + 4u);
        RecompOne.Runtime.Gte.Write(1, vz1);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.S3 + 4u, vz1);
        RecompOne.Runtime.Gte.Rtps(12, flag: false);
        // V0 is used only as the store address SP+4; it is overwritten again before the loop needs
        // it.
        uint spSlot1 = c.SP;
        c.V0 = c.SP + 4u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)4, c.V0, spSlot1);
        }
        uint sxy1 = RecompOne.Runtime.Gte.Read(14);
        b.WriteU32(c.V0, sxy1);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0, sxy1);
        c.S3 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
        }
        uint s3Hi2 = c.S3;
        c.S3 = c.S3 + 4424u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)4424, c.S3, s3Hi2);
        }
        uint vxy2 = b.ReadU32(c.S3);
        RecompOne.Runtime.Gte.Write(0, vxy2);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.S3, vxy2);
        uint vz2 = b.ReadU32(c.S3 + 4u);
        RecompOne.Runtime.Gte.Write(1, vz2);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.S3 + 4u, vz2);
        RecompOne.Runtime.Gte.Rtps(12, flag: false);
        uint spSlot2 = c.SP;
        c.V0 = c.SP + 8u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)8, c.V0, spSlot2);
        }
        uint sxy2 = RecompOne.Runtime.Gte.Read(14);
        b.WriteU32(c.V0, sxy2);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0, sxy2);
        c.S3 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
        }
        uint s3Hi3 = c.S3;
        c.S3 = c.S3 + 4432u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)4432, c.S3, s3Hi3);
        }
        uint vxy3 = b.ReadU32(c.S3);
        RecompOne.Runtime.Gte.Write(0, vxy3);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.S3, vxy3);
        uint vz3 = b.ReadU32(c.S3 + 4u);
        RecompOne.Runtime.Gte.Write(1, vz3);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.S3 + 4u, vz3);
        RecompOne.Runtime.Gte.Rtps(12, flag: false);
        uint spSlot3 = c.SP;
        c.V0 = c.SP + 12u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)12, c.V0, spSlot3);
        }
        uint sxy3 = RecompOne.Runtime.Gte.Read(14);
        b.WriteU32(c.V0, sxy3);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0, sxy3);
        c.S3 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
        }
        uint s3Hi4 = c.S3;
        c.S3 = c.S3 + 4440u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)4440, c.S3, s3Hi4);
        }
        uint vxy4 = b.ReadU32(c.S3);
        RecompOne.Runtime.Gte.Write(0, vxy4);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.S3, vxy4);
        uint vz4 = b.ReadU32(c.S3 + 4u);
        RecompOne.Runtime.Gte.Write(1, vz4);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.S3 + 4u, vz4);
        RecompOne.Runtime.Gte.Rtps(12, flag: false);
        uint spSlot4 = c.SP;
        c.V0 = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)16, c.V0, spSlot4);
        }
        uint sxy4 = RecompOne.Runtime.Gte.Read(14);
        b.WriteU32(c.V0, sxy4);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0, sxy4);
        c.S3 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
        }
        uint s3Hi5 = c.S3;
        c.S3 = c.S3 + 4448u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)4448, c.S3, s3Hi5);
        }
        uint vxy5 = b.ReadU32(c.S3);
        RecompOne.Runtime.Gte.Write(0, vxy5);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.S3, vxy5);
        uint vz5 = b.ReadU32(c.S3 + 4u);
        RecompOne.Runtime.Gte.Write(1, vz5);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.S3 + 4u, vz5);
        RecompOne.Runtime.Gte.Rtps(12, flag: false);
        uint spSlot5 = c.SP;
        c.V0 = c.SP + 20u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)20, c.V0, spSlot5);
        }
        uint sxy5 = RecompOne.Runtime.Gte.Read(14);
        b.WriteU32(c.V0, sxy5);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0, sxy5);
        c.S3 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
        }
        uint s3Hi6 = c.S3;
        c.S3 = c.S3 + 4456u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)4456, c.S3, s3Hi6);
        }
        uint vxy6 = b.ReadU32(c.S3);
        RecompOne.Runtime.Gte.Write(0, vxy6);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.S3, vxy6);
        uint vz6 = b.ReadU32(c.S3 + 4u);
        RecompOne.Runtime.Gte.Write(1, vz6);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.S3 + 4u, vz6);
        RecompOne.Runtime.Gte.Rtps(12, flag: false);
        uint spSlot6 = c.SP;
        c.V0 = c.SP + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)24, c.V0, spSlot6);
        }
        uint sxy6 = RecompOne.Runtime.Gte.Read(14);
        b.WriteU32(c.V0, sxy6);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0, sxy6);
        c.S3 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
        }
        uint s3Hi7 = c.S3;
        c.S3 = c.S3 + 4464u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)4464, c.S3, s3Hi7);
        }
        uint vxy7 = b.ReadU32(c.S3);
        RecompOne.Runtime.Gte.Write(0, vxy7);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.S3, vxy7);
        uint vz7 = b.ReadU32(c.S3 + 4u);
        RecompOne.Runtime.Gte.Write(1, vz7);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.S3 + 4u, vz7);
        RecompOne.Runtime.Gte.Rtps(12, flag: false);
        uint spSlot7 = c.SP;
        c.V0 = c.SP + 28u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)28, c.V0, spSlot7);
        }
        uint sxy7 = RecompOne.Runtime.Gte.Read(14);
        b.WriteU32(c.V0, sxy7);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0, sxy7);
        c.S3 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
        }
        uint s3Hi8 = c.S3;
        c.S3 = c.S3 + 4472u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)4472, c.S3, s3Hi8);
        }
        uint vxy8 = b.ReadU32(c.S3);
        RecompOne.Runtime.Gte.Write(0, vxy8);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.S3, vxy8);
        uint vz8 = b.ReadU32(c.S3 + 4u);
        RecompOne.Runtime.Gte.Write(1, vz8);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.S3 + 4u, vz8);
        RecompOne.Runtime.Gte.Rtps(12, flag: false);
        uint spSlot8 = c.SP;
        c.V0 = c.SP + 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)32, c.V0, spSlot8);
        }
        uint sxy8 = RecompOne.Runtime.Gte.Read(14);
        b.WriteU32(c.V0, sxy8);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0, sxy8);
        c.S3 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
        }
        uint s3Hi9 = c.S3;
        c.S3 = c.S3 + 4480u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)4480, c.S3, s3Hi9);
        }
        uint vxy9 = b.ReadU32(c.S3);
        RecompOne.Runtime.Gte.Write(0, vxy9);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.S3, vxy9);
        uint vz9 = b.ReadU32(c.S3 + 4u);
        RecompOne.Runtime.Gte.Write(1, vz9);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.S3 + 4u, vz9);
        RecompOne.Runtime.Gte.Rtps(12, flag: false);
        uint spSlot9 = c.SP;
        c.V0 = c.SP + 36u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)36, c.V0, spSlot9);
        }
        uint sxy9 = RecompOne.Runtime.Gte.Read(14);
        b.WriteU32(c.V0, sxy9);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0, sxy9);
        c.S3 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
        }
        uint s3Hi10 = c.S3;
        c.S3 = c.S3 + 4488u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)4488, c.S3, s3Hi10);
        }
        uint vxy10 = b.ReadU32(c.S3);
        RecompOne.Runtime.Gte.Write(0, vxy10);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.S3, vxy10);
        uint vz10 = b.ReadU32(c.S3 + 4u);
        RecompOne.Runtime.Gte.Write(1, vz10);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.S3 + 4u, vz10);
        RecompOne.Runtime.Gte.Rtps(12, flag: false);
        uint spSlot10 = c.SP;
        c.V0 = c.SP + 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)40, c.V0, spSlot10);
        }
        uint sxy10 = RecompOne.Runtime.Gte.Read(14);
        b.WriteU32(c.V0, sxy10);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0, sxy10);
        c.S3 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
        }
        uint s3Hi11 = c.S3;
        c.S3 = c.S3 + 4496u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)4496, c.S3, s3Hi11);
        }
        // Twelfth and last point, at offset 4496; its result goes to SP+44 and completes the array
        // that all later index lookups read from.
        uint vxy11 = b.ReadU32(c.S3);
        RecompOne.Runtime.Gte.Write(0, vxy11);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.S3, vxy11);
        uint vz11 = b.ReadU32(c.S3 + 4u);
        RecompOne.Runtime.Gte.Write(1, vz11);
        RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.S3 + 4u, vz11);
        RecompOne.Runtime.Gte.Rtps(12, flag: false);
        uint spSlot11 = c.SP;
        c.V0 = c.SP + 44u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)44, c.V0, spSlot11);
        }
        uint sxy11 = RecompOne.Runtime.Gte.Read(14);
        b.WriteU32(c.V0, sxy11);
        RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0, sxy11);
        // T3 counts loop passes. It starts at 8 and is decremented before the exit test, so the
        // body runs with T3 = 7, 6, ..., 0 and the ninth decrement, to 0xFFFFFFFF, leaves the
        // loop.
        c.T3 = 8u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(11, c.T3);
        }
        // T2 is the same constant as S0 with 4 ORed in. S0 therefore addresses the word holding
        // the ordering-table base, and T2 the word 4 bytes after it, which holds the next free
        // primitive address.
        c.T2 = 528482304u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2);
        }
        uint t2Hi = c.T2;
        c.T2 |= 4u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(10, 10, (ushort)4, c.T2, t2Hi);
        }
        c.S0 = 528482304u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
        }
        // T9 is the slot's byte offset, four bytes per slot; for example A1 = 10 gives T9 = 40, so
        // both primitives of every pass link into the word 40 bytes past the table base.
        uint depth = c.A1;
        c.T9 = c.A1 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(25, 5, 2, c.T9, depth);
        }
        // T0 becomes 0x00FF0000 | 0xFFFF = 0x00FFFFFF, the mask for the low 24 bits, which carry a
        // link address.
        c.T0 = 16711680u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
        }
        uint t0Hi = c.T0;
        c.T0 |= 65535u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(8, 8, (ushort)65535, c.T0, t0Hi);
        }
        // T7 is 0xFF000000, the mask for the top byte of a link word, which the code keeps
        // separate from the 24-bit link.
        c.T7 = 4278190080u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(15, c.T7);
        }
        // Three halfword tables of eight entries each sit 16 bytes apart, at offsets 4336, 4320
        // and 4304. T6, T5 and T4 start one past the end of each (start + 16) because each pass
        // decrements before it reads.
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint tableHiA = c.V0;
        c.V0 = c.V0 + 4336u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)4336, c.V0, tableHiA);
        }
        uint tableA = c.V0;
        c.T6 = c.V0 + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(14, 2, (short)16, c.T6, tableA);
        }
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint tableHiB = c.V0;
        c.V0 = c.V0 + 4320u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)4320, c.V0, tableHiB);
        }
        uint tableB = c.V0;
        c.T5 = c.V0 + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(13, 2, (short)16, c.T5, tableB);
        }
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint tableHiC = c.V0;
        c.V0 = c.V0 + 4304u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)4304, c.V0, tableHiC);
        }
        uint tableC = c.V0;
        c.T4 = c.V0 + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 2, (short)16, c.T4, tableC);
        }
        // S2 and S1 are read once from the two words at GP+4888 and GP+4892 and then written
        // unchanged into every primitive of their kind, S1 into the 36-byte ones and S2 into the
        // 28-byte ones.
        c.S2 = b.ReadU32(c.GP + 4888u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.GP + 4888u, c.S2);
        }
        c.S1 = b.ReadU32(c.GP + 4892u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.GP + 4892u, c.S1);
        }
        // T8 holds the first word of the caller's A0 buffer; A0 itself is reused below for
        // primitive addresses.
        c.T8 = b.ReadU32(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(24, c.A0, c.T8);
        }
        // Each pass reads entry T3 of every index table, going from entry 7 down to entry 0. It
        // builds one 36-byte and one 28-byte primitive.
        while (true)
        {
            // Polling here, at the top of every pass including the final exiting one, gives
            // pending interrupts a chance to run nine times during this loop.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // T6 and T5 step back one halfword before the exit test, so on the final pass they end
            // 2 bytes before their tables; the values are not read after the loop.
            uint prevT6 = c.T6;
            c.T6 = c.T6 - 2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(14, 14, (short)(-2), c.T6, prevT6);
            }
            uint prevT5 = c.T5;
            c.T5 = c.T5 - 2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(13, 13, (short)(-2), c.T5, prevT5);
            }
            uint prevT3 = c.T3;
            c.T3 = c.T3 - 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 11, (short)(-1), c.T3, prevT3);
            }
            c.V0 = uint.MaxValue;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            // T3 equals 0xFFFFFFFF only after the decrement from 0, which is the ninth time
            // through.
            if (c.T3 == c.V0)
            {
                // T4 is also decremented on the exit path, so it is stepped the same number of
                // times as T5 and T6 whichever way the test goes.
                uint lastT4 = c.T4;
                c.T4 = c.T4 - 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 12, (short)(-2), c.T4, lastT4);
                }
                break;
            }
            uint prevT4 = c.T4;
            c.T4 = c.T4 - 2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 12, (short)(-2), c.T4, prevT4);
            }
            // The three index tables are read as signed halfwords. Only values 0 to 11 select one
            // of the twelve projected words at SP+0 to SP+44, because each index is later scaled
            // by 4 and added to SP.
            c.A3 = (uint)(short)b.ReadU16(c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.T4, c.A3);
            }
            c.T1 = (uint)(short)b.ReadU16(c.T5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(9, c.T5, c.T1);
            }
            // The table base and the free pointer are reloaded from memory for each primitive, so
            // the pointer word at T2 must be updated before the second primitive is built.
            c.A1 = b.ReadU32(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0, c.A1);
            }
            c.A0 = b.ReadU32(c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T2, c.A0);
            }
            c.A2 = (uint)(short)b.ReadU16(c.T6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.T6, c.A2);
            }
            // A1 becomes the slot address, which is the table base plus T9.
            uint otIndex1 = c.T9;
            uint otBase1 = c.A1;
            c.A1 = otIndex1 + otBase1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 25, 5, c.A1, otIndex1, otBase1);
            }
            // The new primitive's first word keeps its own top byte and takes the low 24 bits from
            // the slot. For example, with a slot word of 0x12345678 it receives link 0x345678,
            // pointing at whatever the slot pointed to before.
            c.V0 = b.ReadU32(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
            }
            c.V1 = b.ReadU32(c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1, c.V1);
            }
            uint primTag1 = c.V0;
            uint highMask1 = c.T7;
            c.V0 = primTag1 & highMask1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 15, c.V0, primTag1, highMask1);
            }
            uint otEntry1 = c.V1;
            uint lowMask1 = c.T0;
            c.V1 = otEntry1 & lowMask1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 8, c.V1, otEntry1, lowMask1);
            }
            uint tagHigh1 = c.V0;
            uint entryLow1 = c.V1;
            c.V0 = tagHigh1 | entryLow1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, tagHigh1, entryLow1);
            }
            b.WriteU32(c.A0, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0, c.V0);
            }
            // The slot is read again after the store because A0 and A1 could address the same
            // word, and the next merge must see the current value.
            c.V1 = b.ReadU32(c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1, c.V1);
            }
            // The free pointer moves past this 36-byte primitive. For a pointer P, the first
            // primitive is at P, the second at P+36 and the next pass starts at P+64, so eight
            // passes use 512 bytes.
            uint prim1 = c.A0;
            c.V0 = c.A0 + 36u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)36, c.V0, prim1);
            }
            b.WriteU32(c.T2, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.T2, c.V0);
            }
            // The slot keeps its own top byte and its low 24 bits now hold the new primitive's
            // address, which makes the primitive the head of the slot's list.
            uint primAddr1 = c.A0;
            uint lowMask2 = c.T0;
            c.V0 = primAddr1 & lowMask2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 4, 8, c.V0, primAddr1, lowMask2);
            }
            uint otEntry2 = c.V1;
            uint highMask2 = c.T7;
            c.V1 = otEntry2 & highMask2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 15, c.V1, otEntry2, highMask2);
            }
            uint entryHigh1 = c.V1;
            uint primLow1 = c.V0;
            c.V1 = entryHigh1 | primLow1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, entryHigh1, primLow1);
            }
            // This upper-half constant, whose low 16 bits are zero, becomes the fixed word at +4
            // of every 36-byte primitive.
            c.V0 = 973078528u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            b.WriteU32(c.A1, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1, c.V1);
            }
            b.WriteU32(c.A0 + 4u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4u, c.V0);
            }
            // The byte at +3 is the top byte of the little-endian first word, so it replaces the
            // top byte copied in the merge above. The value 8 equals (36 - 4) / 4, the number of
            // words after the first one.
            c.V0 = 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            b.WriteU8(c.A0 + 3u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0);
            }
            // V0 becomes SP + index*4; for example an index of 5 gives SP+20, the projected point
            // from the record at offset 4448.
            uint idx0 = c.A3;
            c.V0 = c.A3 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 7, 2, c.V0, idx0);
            }
            uint spA = c.SP;
            uint off0 = c.V0;
            c.V0 = spA + off0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, spA, off0);
            }
            // The 36-byte layout built here is: +8 point from the T4 table, +12 S1, +16 T8, +20
            // zero, +24 point from the T6 table, +28 zero, +32 point from the T5 table.
            b.WriteU32(c.A0 + 12u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.A0 + 12u, c.S1);
            }
            b.WriteU32(c.A0 + 20u, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A0 + 20u, 0u);
            }
            b.WriteU32(c.A0 + 28u, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A0 + 28u, 0u);
            }
            // The address and the loaded value share V0, so the address is consumed by this read
            // before V0 holds the screen word.
            c.V0 = b.ReadU32(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
            }
            uint idx1 = c.A2;
            c.A2 = c.A2 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 2, c.A2, idx1);
            }
            // T8 is written at +16 of both primitive kinds on every pass.
            b.WriteU32(c.A0 + 16u, c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, c.A0 + 16u, c.T8);
            }
            b.WriteU32(c.A0 + 8u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
            }
            uint spB = c.SP;
            uint off1 = c.A2;
            c.V0 = spB + off1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 6, c.V0, spB, off1);
            }
            c.V0 = b.ReadU32(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
            }
            b.WriteU32(c.A0 + 24u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 24u, c.V0);
            }
            uint idx2 = c.T1;
            c.V0 = c.T1 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 9, 2, c.V0, idx2);
            }
            uint spC = c.SP;
            uint off2 = c.V0;
            c.V0 = spC + off2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, spC, off2);
            }
            c.V0 = b.ReadU32(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
            }
            // The counter doubled is a halfword offset for the next two tables; for example T3 = 5
            // gives offset 10, entry 5.
            uint counter = c.T3;
            c.V1 = c.T3 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 11, 1, c.V1, counter);
            }
            b.WriteU32(c.A0 + 32u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 32u, c.V0);
            }
            // The second primitive takes its two indices from halfword tables at offsets 4352 and
            // 4368, indexed directly by the counter rather than through a stepping pointer.
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            uint tableHiD = c.V0;
            c.V0 = c.V0 + 4352u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)4352, c.V0, tableHiD);
            }
            uint pairOff1 = c.V1;
            uint tableD = c.V0;
            c.V0 = pairOff1 + tableD;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, pairOff1, tableD);
            }
            c.A3 = (uint)(short)b.ReadU16(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.V0, c.A3);
            }
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            uint tableHiE = c.V0;
            c.V0 = c.V0 + 4368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)4368, c.V0, tableHiE);
            }
            uint pairOff2 = c.V1;
            uint tableE = c.V0;
            c.V1 = pairOff2 + tableE;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, pairOff2, tableE);
            }
            c.T1 = (uint)(short)b.ReadU16(c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(9, c.V1, c.T1);
            }
            // The base is read again and T2 now points just past the 36-byte primitive, so the
            // 28-byte one follows it directly in the buffer.
            c.A1 = b.ReadU32(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0, c.A1);
            }
            c.A0 = b.ReadU32(c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T2, c.A0);
            }
            uint otIndex2 = c.T9;
            uint otBase2 = c.A1;
            c.A1 = otIndex2 + otBase2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 25, 5, c.A1, otIndex2, otBase2);
            }
            // The same link merge is done as for the first primitive, with V0 and V1 in swapped
            // roles.
            c.V1 = b.ReadU32(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0, c.V1);
            }
            c.V0 = b.ReadU32(c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1, c.V0);
            }
            uint primTag2 = c.V1;
            uint highMask3 = c.T7;
            c.V1 = primTag2 & highMask3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 15, c.V1, primTag2, highMask3);
            }
            uint otEntry3 = c.V0;
            uint lowMask3 = c.T0;
            c.V0 = otEntry3 & lowMask3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 8, c.V0, otEntry3, lowMask3);
            }
            uint tagHigh2 = c.V1;
            uint entryLow2 = c.V0;
            c.V1 = tagHigh2 | entryLow2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, tagHigh2, entryLow2);
            }
            // After this store and the slot update below, the slot leads to this 28-byte
            // primitive, then to the 36-byte one from the same pass, then to whatever the slot
            // held before.
            b.WriteU32(c.A0, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A0, c.V1);
            }
            c.V1 = b.ReadU32(c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1, c.V1);
            }
            // The free pointer moves past the 28-byte primitive, giving 36 + 28 = 64 bytes
            // consumed per pass.
            uint prim2 = c.A0;
            c.V0 = c.A0 + 28u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)28, c.V0, prim2);
            }
            b.WriteU32(c.T2, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.T2, c.V0);
            }
            uint primAddr2 = c.A0;
            uint lowMask4 = c.T0;
            c.V0 = primAddr2 & lowMask4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 4, 8, c.V0, primAddr2, lowMask4);
            }
            uint otEntry4 = c.V1;
            uint highMask4 = c.T7;
            c.V1 = otEntry4 & highMask4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 15, c.V1, otEntry4, highMask4);
            }
            uint entryHigh2 = c.V1;
            uint primLow2 = c.V0;
            c.V1 = entryHigh2 | primLow2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, entryHigh2, primLow2);
            }
            // This upper-half constant becomes the fixed word at +4 of every 28-byte primitive.
            c.V0 = 838860800u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            b.WriteU32(c.A1, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1, c.V1);
            }
            b.WriteU32(c.A0 + 4u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4u, c.V0);
            }
            // The value 6 equals (28 - 4) / 4, the number of words after the first, and it
            // overwrites the top byte taken over in the merge.
            c.V0 = 6u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            b.WriteU8(c.A0 + 3u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0);
            }
            uint idx3 = c.A3;
            c.V0 = c.A3 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 7, 2, c.V0, idx3);
            }
            uint spD = c.SP;
            uint off3 = c.V0;
            c.V0 = spD + off3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, spD, off3);
            }
            // The 28-byte layout built here is: +8 point from the table at offset 4352, +12 S2,
            // +16 T8, +20 zero, +24 point from the table at offset 4368.
            b.WriteU32(c.A0 + 12u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.A0 + 12u, c.S2);
            }
            b.WriteU32(c.A0 + 20u, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A0 + 20u, 0u);
            }
            // This loads the screen word for the first index of this primitive, which goes to +8.
            c.V0 = b.ReadU32(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
            }
            b.WriteU32(c.A0 + 16u, c.T8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(24, c.A0 + 16u, c.T8);
            }
            b.WriteU32(c.A0 + 8u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
            }
            uint idx4 = c.T1;
            c.V0 = c.T1 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 9, 2, c.V0, idx4);
            }
            uint spE = c.SP;
            uint off4 = c.V0;
            c.V0 = spE + off4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, spE, off4);
            }
            // This loads the screen word for the second index, which goes to +24 and is the last
            // field of the 28-byte primitive.
            c.V0 = b.ReadU32(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
            }
            b.WriteU32(c.A0 + 24u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 24u, c.V0);
            }
        }
        // The four saved registers are reloaded from the same frame offsets they were stored to.
        // SP must still equal the value set at entry for these reads to find them.
        c.S3 = b.ReadU32(c.SP + 68u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 68u, c.S3);
        }
        c.S2 = b.ReadU32(c.SP + 64u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 64u, c.S2);
        }
        c.S1 = b.ReadU32(c.SP + 60u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 56u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        }
        // Releasing the 72-byte frame returns SP to its entry value, which matches the subtraction
        // at the start of the method.
        uint frameSp = c.SP;
        c.SP = c.SP + 72u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)72, c.SP, frameSp);
        }
    }
}
