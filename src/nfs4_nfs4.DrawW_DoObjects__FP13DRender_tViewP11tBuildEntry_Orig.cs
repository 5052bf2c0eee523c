/*
 * Walks the 4-byte entries passed in A1. For each entry whose flag bit is set, it finds a 112-byte
 * record, fills one shared parameter block at S7+2616 and calls DrawW_BuildChunkObjectFacets
 * and/or DrawW_BuildObjectFacets with that block. After the loop, global words decide whether the
 * same block is refilled for up to two more DrawW_BuildObjectFacets calls. A last global pointer
 * decides whether DrawW_BuildCustomObjectFacets runs. The view pointer from A0 is kept at GP+4840
 * and reloaded into A0 before every builder call, and some calls are bracketed by a pair of SetSp
 * calls whose first result is kept at GP+4828 while GP+4808 holds 1.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes the view pointer in A0 and the entry array in A1, and reads the entry count from a
    /// global word. It is void and leaves its results only in memory. S0–S7, FP and RA are all
    /// saved in a 72-byte frame and restored before SP is put back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawW_DoObjects__FP13DRender_tViewP11tBuildEntry_Orig(CpuContext c, IMemory m)
    {
        // The IMemory is cast to PSMemory for the typed reads and writes below. Most register and
        // memory steps are mirrored by a PgxpCpu call carrying the register numbers involved, made
        // only while Pgxp.CpuTracking is on.
        var memory = (PSMemory)m;
        uint original_sp = c.SP;
        // Frame layout: SP+16 is an outgoing argument slot, SP+24 holds the loop limit, and SP+32
        // through SP+68 hold saved registers. SP+72 lies just above the frame.
        c.SP = c.SP - 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, original_sp);
        // S4 is stored before it is zeroed because it becomes the loop index. Each other saved
        // register is likewise stored before its first reuse.
        memory.WriteU32(c.SP + 48, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
        c.S4 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        memory.WriteU32(c.SP + 60, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60, c.S7);
        // S7 keeps this base for the whole method so that S7+2616 can be written directly.
        c.S7 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        memory.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        // S1 and S7+2616 name the same address, so later writes through S7+2616 fill field +0 of
        // the block that S1 passes to the builders.
        uint lhs = c.S7;
        c.S1 = c.S7 + 2616;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 23, 2616, c.S1, lhs);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        memory.WriteU32(c.SP + 64, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 64, c.FP);
        lhs = c.V0;
        // FP points into a global area whose words at +72 and +84 gate the per-entry
        // DrawW_BuildObjectFacets call.
        c.FP = c.V0 + 17572;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, 17572, c.FP, lhs);
        memory.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        // The entry pointer has to live in S2 because A1 is reused as an argument register for
        // every call in the loop.
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        memory.WriteU32(c.SP + 56, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
        // S6 is the base for the halfwords at +218 and +328 and the word at +252. It is also
        // passed as A1 to DrawW_BuildCustomObjectFacets at the end.
        c.S6 = 528482304;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(22, c.S6);
        c.T0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        // T0 receives the number of entries to walk and is parked at SP+24 below.
        c.T0 = memory.ReadU32(c.T0 - 9572);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 9572, c.T0);
        c.V1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // V1 receives a record pointer from a global word. Its word at +136 becomes S5, and the
        // same global is read again later for the word at +144.
        c.V1 = memory.ReadU32(c.V1 - 9596);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9596, c.V1);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        memory.WriteU32(c.SP + 68, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68, c.RA);
        memory.WriteU32(c.SP + 52, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
        memory.WriteU32(c.SP + 44, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
        memory.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        // The first argument is stored above the frame, and it is reloaded from there only for the
        // custom-object call at the end.
        memory.WriteU32(c.SP + 72, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 72, c.A0);
        // The limit lives in the frame because T0 may be changed by the calls inside the loop. The
        // loop reloads it from SP+24 on every pass.
        memory.WriteU32(c.SP + 24, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 24, c.T0);
        // S5 is read once here and not reread, so the range tests and the offset after the loop
        // use this value even after the builder calls.
        c.S5 = memory.ReadU32(c.V1 + 136);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.V1 + 136, c.S5);
        lhs = c.V0;
        c.V0 = c.V0 - 3000;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -3000, c.V0, lhs);
        // The view pointer is kept at GP+4840 so that A0 can be refilled with it after SetSp,
        // which takes a different value in A0.
        memory.WriteU32(c.GP + 4840, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 4840, c.A0);
        // S6+252 receives the address 2148663296 - 3000 once, before any entry is visited.
        memory.WriteU32(c.S6 + 252, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6 + 252, c.V0);
        uint rhs;
        while (true)
        {
            // Interrupts.Poll runs on every pass, including the last one, which only compares and
            // exits.
            Interrupts.Poll(c, m);
            c.T0 = memory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 24, c.T0);
            lhs = c.S4;
            rhs = c.T0;
            // This is a signed comparison of index S4 with the limit. A limit of 0 or less ends
            // the loop at once, and a limit of 3 visits entries 0, 1 and 2.
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 8, c.V0, lhs, rhs);
            if (c.V0 == 0)
            {
                // The 1024 left in V0 at exit is the value written to S6+328 after the loop. Both
                // paths set it so that it is there whichever way the compare goes.
                c.V0 = 2 * 512;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                break;
            }
            c.V0 = 2 * 512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Byte 3 of an entry holds flags, and only bit value 2 selects the entry. A flag byte
            // of 6 is processed, while 4 only advances the pointer.
            c.V0 = (uint)memory.ReadU8(c.S2 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            lhs = c.V0;
            c.V0 = c.V0 & 2;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, lhs);
            if (c.V0 != 0)
            {
                // The signed halfword at entry offset 0 is a record index. The steps below compute
                // idx*8 - idx = idx*7 and then shift left by 4, giving idx*112. For idx 3 this is
                // 24 - 3 = 21, and 21 << 4 = 336, so S0 = table base + 336.
                c.V1 = (uint)(short)memory.ReadU16(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2, c.V1);
                lhs = c.V1;
                c.V0 = lhs << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, lhs);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = memory.ReadU32(c.V1 - 6244);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6244, c.V1);
                lhs = c.V0;
                c.V0 = lhs << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, lhs);
                lhs = c.V1;
                rhs = c.V0;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, lhs, rhs);
                // S3 becomes the word at record+80 plus 4, and it is written to field +0 of the
                // block before either builder call for this record.
                c.V0 = memory.ReadU32(c.S0 + 80);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 80, c.V0);
                lhs = c.V0;
                c.S3 = lhs + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 4, c.S3, lhs);
                // A nonzero word at record+64 selects the chunk builder call, while zero skips it.
                c.V0 = memory.ReadU32(c.S0 + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 64, c.V0);
                // A1 becomes the sign-extended byte 2 of the entry, and it is used only in the
                // equality test with 4 below.
                c.A1 = (uint)(sbyte)memory.ReadU8(c.S2 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                if (c.V0 == 0)
                {
                    c.A0 = 528482304;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                else
                {
                    // A0 receives 528482304 | 1020, the value handed to SetSp around this builder
                    // call.
                    c.A0 = 528482304;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    lhs = c.A0;
                    c.A0 = c.A0 | 1020;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 1020, c.A0, lhs);
                    // The halfword at S6+218 is set to 1 here. It stays 1 until the object branch
                    // in this pass or the code after the loop writes 0.
                    memory.WriteU16(c.S6 + 218, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S6 + 218, c.V0);
                    lhs = c.A1;
                    // The XOR followed by an unsigned compare below 1 yields 1 exactly when byte 2
                    // equals 4, and 0 otherwise. A byte of 4 gives 4 ^ 4 = 0, and 0 < 1 gives 1; a
                    // byte of -4 sign-extends, so the XOR is nonzero and the result is 0.
                    c.V0 = c.A1 ^ 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 5, 4, c.V0, lhs);
                    c.V1 = memory.ReadU32(c.S0 + 64);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 64, c.V1);
                    lhs = c.V0;
                    c.V0 = lhs < 1 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, lhs);
                    // Block fields set on this path are +0 = S3, +4 = the record+64 word and +8 =
                    // the equality flag. Fields +12, +16 and +20 are not written here, so they
                    // keep whatever earlier writes left in them.
                    memory.WriteU32(c.S7 + 2616, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S7 + 2616, c.S3);
                    memory.WriteU32(c.S1 + 8, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8, c.V0);
                    memory.WriteU32(c.S1 + 4, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 4, c.V1);
                    // RA is loaded with a constant before each call. The caller's RA is the one
                    // saved at SP+68 and restored on exit.
                    c.RA = 2148309796;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // After this first SetSp, the V0 it leaves is stored at GP+4828 so it can be
                    // handed back to SetSp once the builder returns.
                    SetSp(c, m);
                    c.A0 = memory.ReadU32(c.GP + 4840);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4840, c.A0);
                    // While the builder runs, GP+4808 holds 1 and GP+4828 holds the kept value.
                    c.T0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                    memory.WriteU32(c.GP + 4828, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4828, c.V0);
                    memory.WriteU32(c.GP + 4808, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.GP + 4808, c.T0);
                    // The builder gets the block in A1 and the view reloaded from GP+4840 in A0.
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 2148309820;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawW_BuildChunkObjectFacets__FP13DRender_tViewP15ChunkObjectInfo(c, m);
                    // The kept value must be read back before the following store overwrites
                    // GP+4828 with what the second SetSp leaves in V0. GP+4808 is then cleared.
                    c.A0 = memory.ReadU32(c.GP + 4828);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4828, c.A0);
                    c.RA = 2148309832;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SetSp(c, m);
                    memory.WriteU32(c.GP + 4828, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4828, c.V0);
                    memory.WriteU32(c.GP + 4808, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4808, 0);
                }
                // The object branch needs the words at FP+84 and FP+72 to both be zero and
                // record+68 to be nonzero. It is independent of the chunk branch, so one record
                // can trigger both builder calls in the same pass.
                c.V0 = memory.ReadU32(c.FP + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 84, c.V0);
                if (c.V0 == 0)
                {
                    c.V0 = memory.ReadU32(c.FP + 72);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP + 72, c.V0);
                    if (c.V0 == 0)
                    {
                        c.V0 = memory.ReadU32(c.S0 + 68);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 68, c.V0);
                        if (c.V0 == 0)
                        {
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        }
                        else
                        {
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            c.V0 = 2 * 512;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Before the object builder runs, S6+328 is set to 1024 and S6+218 to
                            // 0. No SetSp bracket is used on this path, and GP+4808 is left
                            // unchanged.
                            memory.WriteU16(c.S6 + 328, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S6 + 328, c.V0);
                            memory.WriteU16(c.S6 + 218, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S6 + 218, 0);
                            // The block is refilled as +0 = S3, +4 = the record+68 word, +8 = 1,
                            // +12 = 4294967295 (all bits set), +16 = 50 and +20 = 0.
                            memory.WriteU32(c.S1 + 20, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 20, 0);
                            memory.WriteU32(c.S7 + 2616, c.S3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S7 + 2616, c.S3);
                            c.V1 = memory.ReadU32(c.S0 + 68);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 68, c.V1);
                            c.V0 = 4294967295;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            memory.WriteU32(c.S1 + 12, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 12, c.V0);
                            c.V0 = 16 * 3 + 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A0 = memory.ReadU32(c.GP + 4840);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4840, c.A0);
                            c.T0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                            memory.WriteU32(c.S1 + 16, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 16, c.V0);
                            memory.WriteU32(c.S1 + 8, c.T0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S1 + 8, c.T0);
                            memory.WriteU32(c.S1 + 4, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 4, c.V1);
                            c.RA = 2148309948;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            DrawW_BuildObjectFacets__FP13DRender_tViewP15ChunkObjectInfo(c, m);
                        }
                    }
                }
            }
            // The advance runs for every entry, whether or not it was selected, keeping S2 at
            // entry S4.
            lhs = c.S2;
            c.S2 = lhs + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 4, c.S2, lhs);
            lhs = c.S4;
            c.S4 = lhs + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, lhs);
        }
        // A zero word from this global skips the range-tested call below. S6+218 and S6+328 are
        // written either way.
        c.A1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = memory.ReadU32(c.A1 - 6236);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 6236, c.A1);
        memory.WriteU16(c.S6 + 218, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S6 + 218, 0);
        if (c.A1 == 0)
        {
            memory.WriteU16(c.S6 + 328, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S6 + 328, c.V0);
        }
        else
        {
            memory.WriteU16(c.S6 + 328, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S6 + 328, c.V0);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V1 is read from the same base as FP, 60 bytes further on, and compared with 4 to
            // choose which index ranges apply.
            c.V1 = memory.ReadU32(c.V0 + 17632);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17632, c.V1);
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool inRange;
            // Each range test subtracts the lower bound and then compares unsigned, so values
            // below the bound wrap to large numbers and fail. For S5 = 0, the result 0 - 1 becomes
            // 4294967295, which is not below 40.
            if (c.V1 != c.V0)
            {
                lhs = c.S5;
                c.V0 = lhs - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -1, c.V0, lhs);
                inRange = false;
            }
            else
            {
                // When V1 is 4, S5 counts as in range if it lies in 1..40, 61..90 or 108..116, and
                // an in-range S5 skips the builder call.
                lhs = c.S5;
                c.V0 = lhs - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -1, c.V0, lhs);
                lhs = c.V0;
                c.V0 = lhs < 40 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 40, c.V0, lhs);
                if (c.V0 != 0)
                {
                    lhs = c.S5;
                    c.V0 = lhs - 61;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -61, c.V0, lhs);
                    inRange = true;
                }
                else
                {
                    lhs = c.S5;
                    c.V0 = lhs - 61;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -61, c.V0, lhs);
                    lhs = c.V0;
                    c.V0 = lhs < 30 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 30, c.V0, lhs);
                    if (c.V0 != 0)
                    {
                        lhs = c.S5;
                        c.V0 = lhs - 108;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -108, c.V0, lhs);
                        inRange = true;
                    }
                    else
                    {
                        lhs = c.S5;
                        c.V0 = lhs - 108;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -108, c.V0, lhs);
                        lhs = c.V0;
                        c.V0 = lhs < 9 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 9, c.V0, lhs);
                        inRange = c.V0 != 0;
                    }
                }
            }
            if (!inRange)
            {
                // A nonzero V1, including 4 after a failed first test, skips the second set of
                // ranges, so inRange stays false and the call is made.
                if (c.V1 != 0)
                {
                    c.A0 = 528482304;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                else
                {
                    // When V1 is 0, the ranges are 1..53, 68..95 and 108..127. For S5 = 70, 69
                    // fails against 53, but 70 - 68 = 2 is below 28, so the call is skipped. For
                    // V1 = 4 and S5 = 50, all three tests fail and the call runs.
                    c.A0 = 528482304;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    lhs = c.S5;
                    c.V0 = lhs - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -1, c.V0, lhs);
                    lhs = c.V0;
                    c.V0 = lhs < 53 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 53, c.V0, lhs);
                    if (c.V0 != 0)
                    {
                        lhs = c.S5;
                        c.V0 = lhs - 68;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -68, c.V0, lhs);
                        inRange = true;
                    }
                    else
                    {
                        lhs = c.S5;
                        c.V0 = lhs - 68;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -68, c.V0, lhs);
                        lhs = c.V0;
                        c.V0 = lhs < 28 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 28, c.V0, lhs);
                        if (c.V0 != 0)
                        {
                            lhs = c.S5;
                            c.V0 = lhs - 108;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -108, c.V0, lhs);
                            inRange = true;
                        }
                        else
                        {
                            lhs = c.S5;
                            c.V0 = lhs - 108;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -108, c.V0, lhs);
                            lhs = c.V0;
                            c.V0 = lhs < 20 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 20, c.V0, lhs);
                            inRange = c.V0 != 0;
                        }
                    }
                }
                if (!inRange)
                {
                    // S0 addresses the same block that S1 used in the loop, and the write through
                    // V0+2616 below is its field +0.
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    lhs = c.V0;
                    c.S0 = lhs + 2616;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 2616, c.S0, lhs);
                    // The block is set to +4 = the global word from A1, +0 = 0, +16 = 125, +8 = 1,
                    // +12 = the word at +144 of the record named by the global pointer, and +20 =
                    // 0.
                    memory.WriteU32(c.S0 + 4, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 4, c.A1);
                    memory.WriteU32(c.V0 + 2616, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 2616, 0);
                    c.V0 = 50 + 3 + 72;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU32(c.S0 + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16, c.V0);
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = memory.ReadU32(c.V0 - 9596);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9596, c.V0);
                    c.S1 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    memory.WriteU32(c.S0 + 8, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 8, c.S1);
                    c.V0 = memory.ReadU32(c.V0 + 144);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 144, c.V0);
                    lhs = c.A0;
                    c.A0 = c.A0 | 1020;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 1020, c.A0, lhs);
                    memory.WriteU32(c.S0 + 20, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 20, 0);
                    memory.WriteU32(c.S0 + 12, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12, c.V0);
                    // The same SetSp bracket as in the loop surrounds this DrawW_BuildObjectFacets
                    // call, using GP+4828 and GP+4808 in the same order.
                    c.RA = 2148310144;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SetSp(c, m);
                    c.A0 = memory.ReadU32(c.GP + 4840);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4840, c.A0);
                    memory.WriteU32(c.GP + 4828, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4828, c.V0);
                    memory.WriteU32(c.GP + 4808, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.GP + 4808, c.S1);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 2148310164;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawW_BuildObjectFacets__FP13DRender_tViewP15ChunkObjectInfo(c, m);
                    c.A0 = memory.ReadU32(c.GP + 4828);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4828, c.A0);
                    c.RA = 2148310176;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SetSp(c, m);
                    memory.WriteU32(c.GP + 4828, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4828, c.V0);
                    memory.WriteU32(c.GP + 4808, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4808, 0);
                }
            }
        }
        // A nonzero word from this global triggers one more DrawW_BuildObjectFacets call, made
        // whatever the range tests above decided.
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = memory.ReadU32(c.V0 - 6232);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6232, c.V0);
        if (c.V0 == 0)
        {
            c.A0 = 528482304;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            c.A0 = 528482304;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            lhs = c.A0;
            c.A0 = c.A0 | 1020;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 1020, c.A0, lhs);
            // The block becomes +0 = 0, +4 = that global word, +12 = +16 = 4294967295, +8 = 1 and
            // +20 as computed below.
            c.S0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            memory.WriteU32(c.S0 + 2616, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 2616, 0);
            lhs = c.S0;
            c.S0 = c.S0 + 2616;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2616, c.S0, lhs);
            memory.WriteU32(c.S0 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4, c.V0);
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.S1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            memory.WriteU32(c.S0 + 12, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12, c.V0);
            memory.WriteU32(c.S0 + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16, c.V0);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 6256);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6256, c.V0);
            // Field +20 is a base read from a global plus S5*64. For S5 = 3, the offset is 3 << 6
            // = 192.
            lhs = c.S5;
            c.V1 = lhs << 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 21, 6, c.V1, lhs);
            memory.WriteU32(c.S0 + 8, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 8, c.S1);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            memory.WriteU32(c.S0 + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
            c.RA = 2148310268;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This call uses the same SetSp bracket, with the kept value at GP+4828 and 1 at
            // GP+4808 for its duration.
            SetSp(c, m);
            c.A0 = memory.ReadU32(c.GP + 4840);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4840, c.A0);
            memory.WriteU32(c.GP + 4828, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4828, c.V0);
            memory.WriteU32(c.GP + 4808, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.GP + 4808, c.S1);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148310288;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawW_BuildObjectFacets__FP13DRender_tViewP15ChunkObjectInfo(c, m);
            c.A0 = memory.ReadU32(c.GP + 4828);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4828, c.A0);
            c.RA = 2148310300;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            memory.WriteU32(c.GP + 4828, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4828, c.V0);
            memory.WriteU32(c.GP + 4808, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4808, 0);
        }
        // A null pointer here skips the custom-object call, and so does a word at that pointer
        // that is 0 or negative when read as signed.
        c.A3 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A3 = memory.ReadU32(c.A3 - 6748);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 - 6748, c.A3);
        if (c.A3 != 0)
        {
            c.V0 = memory.ReadU32(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
            if ((int)c.V0 <= 0)
            {
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            }
            else
            {
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                // The arguments are A0 = the first argument saved at SP+72, A1 = S6, A2 = another
                // global word plus 4, and A3 = the pointer tested above. The value at SP+16 is the
                // word at +144 of the globally named record, in the stack slot just past the 16
                // bytes for register arguments. No SetSp bracket is used here.
                c.A0 = memory.ReadU32(c.SP + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 72, c.A0);
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = memory.ReadU32(c.V0 - 9596);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9596, c.V0);
                c.A2 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A2 = memory.ReadU32(c.A2 - 6744);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 6744, c.A2);
                c.V0 = memory.ReadU32(c.V0 + 144);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 144, c.V0);
                lhs = c.A2;
                c.A2 = c.A2 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, lhs);
                memory.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.RA = 2148310380;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawW_BuildCustomObjectFacets__FP13DRender_tViewP11Draw_DCacheP13Trk_SimObjectP5Groupi(c, m);
            }
        }
        // The saved registers are reloaded from their frame slots, and SP is raised last because
        // every reload is relative to it.
        c.RA = memory.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68, c.RA);
        c.FP = memory.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 64, c.FP);
        c.S7 = memory.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60, c.S7);
        c.S6 = memory.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
        c.S5 = memory.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
        c.S4 = memory.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
        c.S3 = memory.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
        c.S2 = memory.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = memory.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = memory.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        lhs = c.SP;
        c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, lhs);
    }
}
