/*
 * Builds eight 20-byte records from the vertex table at 0x80201158 and links each one into the
 * list whose slot index arrives in A1. The public entry runs a hook installed in slot 1450, or
 * else the _Orig body. _Orig walks eight vertex pairs and projects each one through the GTE. It
 * takes a record from the pointer stored at 0x1F800004 and splices that record onto the head of
 * the list whose slot sits at (word at 0x1F800000) + A1*4. It then fills the record with the
 * projected coordinates, the word at GP+0x131C and the word A0 pointed to on entry; when CPU
 * tracking is on, each register step is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1450)]  // 800CF148
    public static void Flare_PreCalcHexLightBeam__FPli(CpuContext c, IMemory m)
    {
        // Try hooks first (injected patches), then fall back to the
        // original body.
        var h = __HookSlots[1450];
        // A non-null hook replaces the original body completely, so the original runs only when
        // slot 1450 is empty.
        if (h != null) { h(c, m); return; }
        Flare_PreCalcHexLightBeam__FPli_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Flare_PreCalcHexLightBeam__FPli_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Reserves an 8-byte frame. SP+0 keeps the word read through A0 before the loop, because
        // A0 is reused inside the loop as the record pointer. SP+4 receives each projected
        // coordinate.
        uint return_value = c.SP;
        c.SP = c.SP + 0xFFFFFFF8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -0x8, c.SP, return_value); }
        c.T0 = 0x0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); }
        c.T1 = 0x1F800000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        uint return_value_1 = c.T1;
        c.T1 = c.T1 | 0x4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(9, 9, 0x4, c.T1, return_value_1); }
        c.T4 = 0x1F800000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(12, c.T4); }
        uint return_value_2 = c.A1;
        // T3 is the byte offset of the list slot; for example, A1 = 3 gives 12.
        c.T3 = c.A1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(11, 5, 2, c.T3, return_value_2); }
        // A3 = 0x00FFFFFF keeps the 24-bit link part of a word, and T2 = 0xFF000000 keeps its top
        // byte.
        c.A3 = 0xFF0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        uint return_value_3 = c.A3;
        c.A3 = c.A3 | 0xFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(7, 7, 0xffff, c.A3, return_value_3); }
        c.T2 = 0xFF000000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
        c.V0 = 0x80200000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V1 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
        uint return_value_4 = c.V0;
        // A2 walks the vertex table from 0x80201158, 8 bytes per vertex.
        c.A2 = c.V0 + 0x1158u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, 0x1158, c.A2, return_value_4); }
        mem.WriteU32(c.SP, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP, c.V1); }
        while (true)
        {
            Interrupts.Poll(c, m);
            uint return_value_5 = c.T0;
            // The loop runs for T0 = 0..7, so exactly eight records are emitted and A2 advances 64
            // bytes in total.
            c.V0 = (int)(c.T0) < 8 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 8, 0x8, c.V0, return_value_5); }
            if (c.V0 == 0x0u) break;
            // These two words go into GTE data registers 0 and 1 as the vertex that Rtps projects
            // below.
            uint gteWord0 = mem.ReadU32(c.A2);
            Gte.Write(0, gteWord0);
            PgxpCpu.Lwc2(0, c.A2, gteWord0);
            uint gteWord1 = mem.ReadU32(c.A2 + 0x4u);
            Gte.Write(1, gteWord1);
            PgxpCpu.Lwc2(1, c.A2 + 0x4u, gteWord1);
            // A1 becomes the slot address and A0 the next free record. The free pointer is reread
            // on every pass because it is written back further down.
            c.A1 = mem.ReadU32(c.T4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.T4, c.A1); }
            c.A0 = mem.ReadU32(c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T1, c.A0); }
            uint return_value_6 = c.T3;
            uint return_value_7 = c.A1;
            c.A1 = return_value_6 + return_value_7;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 11, 5, c.A1, return_value_6, return_value_7); }
            c.V1 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
            c.V0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
            uint return_value_8 = c.V1;
            uint return_value_9 = c.T2;
            // The new record's first word keeps its own top byte and takes the slot's old 24-bit
            // link, so it points at the previous head.
            c.V1 = return_value_8 & return_value_9;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 10, c.V1, return_value_8, return_value_9); }
            uint return_value_10 = c.V0;
            uint return_value_11 = c.A3;
            c.V0 = return_value_10 & return_value_11;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 7, c.V0, return_value_10, return_value_11); }
            uint return_value_12 = c.V1;
            uint return_value_13 = c.V0;
            c.V1 = return_value_12 | return_value_13;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, return_value_12, return_value_13); }
            mem.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
            c.V1 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
            uint return_value_14 = c.A0;
            c.V0 = c.A0 + 0x14u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, 0x14, c.V0, return_value_14); }
            // Advances the free-record pointer by 0x14, which is one 20-byte record.
            mem.WriteU32(c.T1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T1, c.V0); }
            uint return_value_15 = c.A0;
            uint return_value_16 = c.A3;
            // The slot keeps its top byte and now links to the new record, which completes the
            // head insertion.
            c.V0 = return_value_15 & return_value_16;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 4, 7, c.V0, return_value_15, return_value_16); }
            uint return_value_17 = c.V1;
            uint return_value_18 = c.T2;
            c.V1 = return_value_17 & return_value_18;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 10, c.V1, return_value_17, return_value_18); }
            uint return_value_19 = c.V1;
            uint return_value_20 = c.V0;
            c.V1 = return_value_19 | return_value_20;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, return_value_19, return_value_20); }
            mem.WriteU32(c.A1, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
            // Projects the vertex loaded at the top of the pass; the result is read back from
            // register 14 below.
            RecompOne.Runtime.Gte.Rtps(12, false);
            c.V1 = mem.ReadU32(c.GP + 0x131Cu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 0x131Cu, c.V1); }
            c.V0 = 0x4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Byte 3 is written after the link word, so it overrides that word's top byte with 4,
            // the number of words that follow the first one.
            mem.WriteU8(c.A0 + 0x3u, (byte)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0x3u, c.V0); }
            c.V0 = 0x52u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU32(c.A0 + 0xCu, 0x0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 0xCu, 0x0u); }
            mem.WriteU32(c.A0 + 0x4u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 0x4u, c.V1); }
            // Byte 7 is written after word 1, so 0x52 replaces the top byte of the value copied
            // from GP+0x131C.
            mem.WriteU8(c.A0 + 0x7u, (byte)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0x7u, c.V0); }
            uint return_value_21 = c.SP;
            c.V0 = c.SP + 0x4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 0x4, c.V0, return_value_21); }
            // The projected X/Y passes through the stack slot at SP+4 and is then copied to record
            // offset 0x10.
            uint gteResult = RecompOne.Runtime.Gte.Read(14);
            mem.WriteU32(c.V0, gteResult);
            PgxpCpu.Swc2(14, c.V0, gteResult);
            // Record offset 8 gets the word A0 pointed to on entry, which was saved at SP+0 before
            // the loop.
            c.V0 = mem.ReadU32(c.SP);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP, c.V0); }
            uint return_value_22 = c.A2;
            c.A2 = c.A2 + 0x8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 0x8, c.A2, return_value_22); }
            mem.WriteU32(c.A0 + 0x8u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x8u, c.V0); }
            c.V0 = mem.ReadU32(c.SP + 0x4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x4u, c.V0); }
            uint return_value_23 = c.T0;
            c.T0 = c.T0 + 0x1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 0x1, c.T0, return_value_23); }
            mem.WriteU32(c.A0 + 0x10u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x10u, c.V0); }
        }
        uint return_value_24 = c.SP;
        // Releases the 8-byte frame reserved at entry.
        c.SP = c.SP + 0x8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x8, c.SP, return_value_24); }
    }
}
