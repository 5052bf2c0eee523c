/*
 * Builds one 40-byte drawing record from the 8 bytes at A0. Those bytes are copied into four stack
 * vertices, three of them shifted by 10 on the first and/or second 16-bit component, and all four
 * are projected through the Gte. The record comes from a cursor held in memory and is spliced into
 * a list whose head word is at a fixed address. Four words taken through one of two adjacent table
 * pointers are interleaved with the projected results. Each public entry first checks a shared
 * hook slot array, so a registered replacement runs instead of the translated body, while the
 * _Orig method always runs that body.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Modding;

    public static partial class nfs4_nfs4
    {
        /// <summary>Replaceable body of <c>Weather_CreateSnow</c>. Call <see cref="Weather_CreateSnow__FP7SVECTOR_Orig"/> to run the original.</summary>
        [HookSlot(1684)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Weather_CreateSnow__FP7SVECTOR(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // __HookSlots is shared with Weather_CreateRain, which uses slot 1685, and is indexed
            // by the same number as the HookSlot attribute; a null entry means no replacement is
            // registered.
            var hook = __HookSlots[1684];
            if (hook is not null)
            {
                // The replacement receives the same context and memory, and the translated body is
                // skipped entirely, so every register and memory effect is then up to the hook.
                hook(c, m);
                return;
            }
            Weather_CreateSnow__FP7SVECTOR_Orig(c, m);
        }

        /// <summary>The original (unmodded) body of <c>Weather_CreateSnow</c>, regardless of any replaced body.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Weather_CreateSnow__FP7SVECTOR_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation; every
            // access below goes through mem.
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint frame_2 = c.SP;
            // Reserves a 32-byte frame holding four 8-byte vertex copies at SP+0, +8, +16 and +24;
            // SP must be restored by the same 32 before returning.
            c.SP = c.SP - 32u;
            // Each Pgxp call mirrors the operation just performed into PgxpCpu, with MIPS register
            // numbers (29 is SP, as this line shows), and runs only when CpuTracking is on.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, frame_2);
            uint base_3 = c.SP;
            // T2 keeps the address of the fourth vertex slot, which is used only after the first
            // projection.
            c.T2 = c.SP + 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(10, 29, unchecked((short)(24u)), c.T2, base_3);
            // A left/right read pair loads a 32-bit word from an address that need not be 4-byte
            // aligned, merging into the register's previous value; this pair and the next fetch
            // the 8 bytes at A0 into T3 and T4.
            c.T3 = mem.ReadWordLeft(c.T3, c.A0 + 3u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            c.T3 = mem.ReadWordRight(c.T3, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            c.T4 = mem.ReadWordLeft(c.T4, c.A0 + 7u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            c.T4 = mem.ReadWordRight(c.T4, c.A0 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            // The 8 bytes are stored as vertex 0 at SP+0..7; the following blocks copy them to
            // SP+8 and then SP+16, each copy read back from the one before it.
            mem.WriteWordLeft(c.SP + 3u, c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 3u, c.T3);
            mem.WriteWordRight(c.SP + 0u, c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP, c.T3);
            mem.WriteWordLeft(c.SP + 7u, c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 7u, c.T4);
            mem.WriteWordRight(c.SP + 4u, c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 4u, c.T4);
            c.T3 = mem.ReadWordLeft(c.T3, c.SP + 3u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            c.T3 = mem.ReadWordRight(c.T3, c.SP + 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            c.T4 = mem.ReadWordLeft(c.T4, c.SP + 7u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            c.T4 = mem.ReadWordRight(c.T4, c.SP + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            mem.WriteWordLeft(c.SP + 11u, c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 11u, c.T3);
            mem.WriteWordRight(c.SP + 8u, c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 8u, c.T3);
            mem.WriteWordLeft(c.SP + 15u, c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 15u, c.T4);
            mem.WriteWordRight(c.SP + 12u, c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 12u, c.T4);
            c.T3 = mem.ReadWordLeft(c.T3, c.SP + 11u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            c.T3 = mem.ReadWordRight(c.T3, c.SP + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            c.T4 = mem.ReadWordLeft(c.T4, c.SP + 15u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            c.T4 = mem.ReadWordRight(c.T4, c.SP + 12u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            mem.WriteWordLeft(c.SP + 19u, c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 19u, c.T3);
            mem.WriteWordRight(c.SP + 16u, c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 16u, c.T3);
            mem.WriteWordLeft(c.SP + 23u, c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 23u, c.T4);
            mem.WriteWordRight(c.SP + 20u, c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 20u, c.T4);
            // Loads halfword 0 of vertex 1 and halfword 1 of vertex 2 (SP+18 is offset 2 inside
            // the SP+16 copy); ReadU16 zero-extends, so the arithmetic below is plain unsigned.
            c.V0 = mem.ReadU16(c.SP + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 8u, c.V0);
            c.V1 = mem.ReadU16(c.SP + 18u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 18u, c.V1);
            uint old_14 = c.V0;
            // Vertex 1 gets +10 on its first component and vertex 2 gets -10 on its second; only
            // the low 16 bits are stored back, so values wrap, e.g. 0xFFF8 + 10 is stored as
            // 0x0002 and 0x0004 - 10 as 0xFFFA.
            c.V0 = c.V0 + 10u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(10u)), c.V0, old_14);
            uint old_15 = c.V1;
            c.V1 = c.V1 - 10u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-10)), c.V1, old_15);
            mem.WriteU16(c.SP + 8u, (ushort)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 8u, c.V0);
            mem.WriteU16(c.SP + 18u, (ushort)(c.V1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 18u, c.V1);
            // Vertex 3 starts as a copy of vertex 1, whose first component is already +10, and
            // then takes vertex 2's shifted second component at SP+26, so it carries both offsets;
            // e.g. components (100, 200, z) become (110, 190, z).
            c.T3 = mem.ReadWordLeft(c.T3, c.SP + 11u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            c.T3 = mem.ReadWordRight(c.T3, c.SP + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            c.T4 = mem.ReadWordLeft(c.T4, c.SP + 15u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            c.T4 = mem.ReadWordRight(c.T4, c.SP + 12u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            mem.WriteWordLeft(c.SP + 27u, c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 27u, c.T3);
            mem.WriteWordRight(c.SP + 24u, c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 24u, c.T3);
            mem.WriteWordLeft(c.SP + 31u, c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.T4);
            mem.WriteWordRight(c.SP + 28u, c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 28u, c.T4);
            c.V0 = mem.ReadU16(c.SP + 18u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 18u, c.V0);
            uint base_17 = c.SP;
            c.V1 = c.SP + 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 29, unchecked((short)(8u)), c.V1, base_17);
            mem.WriteU16(c.SP + 26u, (ushort)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            uint base_18 = c.SP;
            c.V0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, unchecked((short)(16u)), c.V0, base_18);
            // Vertices 0, 1 and 2 fill Gte registers 0 to 5, two words each, and Rtpt transforms
            // all three; the results are read back from registers 12, 13 and 14 only after the
            // record is taken.
            uint gte_19 = mem.ReadU32(c.SP + 0u);
            RecompOne.Runtime.Gte.Write(0, gte_19);
            // The Lwc2 and Swc2 notifications go to PgxpCpu without the CpuTracking check used for
            // the other Pgxp calls.
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.SP + 0u, gte_19);
            uint gte_20 = mem.ReadU32(c.SP + 4u);
            RecompOne.Runtime.Gte.Write(1, gte_20);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.SP + 4u, gte_20);
            uint gte_21 = mem.ReadU32(c.V1 + 0u);
            RecompOne.Runtime.Gte.Write(2, gte_21);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(2, c.V1 + 0u, gte_21);
            uint gte_22 = mem.ReadU32(c.V1 + 4u);
            RecompOne.Runtime.Gte.Write(3, gte_22);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(3, c.V1 + 4u, gte_22);
            uint gte_23 = mem.ReadU32(c.V0 + 0u);
            RecompOne.Runtime.Gte.Write(4, gte_23);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(4, c.V0 + 0u, gte_23);
            uint gte_24 = mem.ReadU32(c.V0 + 4u);
            RecompOne.Runtime.Gte.Write(5, gte_24);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(5, c.V0 + 4u, gte_24);
            RecompOne.Runtime.Gte.Rtpt(12, false);
            // T1 is base+4 and A3 below is base itself. The word at base+4 is a cursor to the
            // record space (A1), and the word at base is a head whose low 24 bits link to a
            // record.
            c.T1 = 528482304u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(9, c.T1);
            uint old_25 = c.T1;
            c.T1 = c.T1 | 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(9, 9, (ushort)4, c.T1, old_25);
            // A2 becomes the low-24-bit mask 0x00FFFFFF and T0 the high-byte mask 0xFF000000;
            // together they split each header word into an 8-bit top byte and a 24-bit link.
            c.A2 = 16711680u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
            uint old_26 = c.A2;
            c.A2 = c.A2 | 65535u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(6, 6, (ushort)65535, c.A2, old_26);
            c.T0 = 4278190080u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
            c.A1 = mem.ReadU32(c.T1 + 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.T1, c.A1);
            c.A3 = 528482304u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
            c.A3 = mem.ReadU32(c.A3 + 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.A3, c.A3);
            // The record's header keeps its own top byte and takes the head's low 24 bits, so it
            // links to whatever the head linked to before. This must come before the head is
            // rewritten below, because that write overwrites the old link.
            c.V1 = mem.ReadU32(c.A1 + 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A1, c.V1);
            c.V0 = mem.ReadU32(c.A3 + 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A3, c.V0);
            uint old_33 = c.V1;
            uint old_36 = c.T0;
            c.V1 = c.V1 & c.T0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 8, c.V1, old_33, old_36);
            uint old_34 = c.V0;
            uint old_37 = c.A2;
            c.V0 = c.V0 & c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 6, c.V0, old_34, old_37);
            uint old_35 = c.V1;
            uint old_38 = c.V0;
            c.V1 = c.V1 | c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, old_35, old_38);
            mem.WriteU32(c.A1 + 0u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1 + 0u, c.V1);
            uint base_40 = c.A1;
            // The cursor at base+4 is advanced by 40 bytes, one record, so the next record is
            // placed after this one.
            c.V1 = c.A1 + 40u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 5, unchecked((short)(40u)), c.V1, base_40);
            // The head is re-read and its low 24 bits replaced by the record address's low 24 bits
            // while its top byte is kept; e.g. head 0x12345678 and record 0x80ABCDEF give
            // 0x12ABCDEF.
            c.V0 = mem.ReadU32(c.A3 + 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A3, c.V0);
            uint old_41 = c.A1;
            uint old_44 = c.A2;
            c.A2 = c.A1 & c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(6, 5, 6, c.A2, old_41, old_44);
            mem.WriteU32(c.T1 + 0u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.T1, c.V1);
            uint base_42 = c.A1;
            c.V1 = c.A1 + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 5, unchecked((short)(16u)), c.V1, base_42);
            uint old_39 = c.V0;
            uint old_45 = c.T0;
            c.V0 = c.V0 & c.T0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 8, c.V0, old_39, old_45);
            uint old_40 = c.V0;
            uint old_46 = c.A2;
            c.V0 = c.V0 | c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 6, c.V0, old_40, old_46);
            mem.WriteU32(c.A3 + 0u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A3, c.V0);
            // The header's top byte, at record offset 3, is then set to 9, so the top byte kept
            // earlier does not survive.
            c.V0 = 9u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            uint base_47 = c.A1;
            c.A2 = c.A1 + 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 5, unchecked((short)(8u)), c.A2, base_47);
            mem.WriteU8(c.A1 + 3u, (byte)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A1 + 3u, c.V0);
            uint base_48 = c.A1;
            c.V0 = c.A1 + 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, unchecked((short)(24u)), c.V0, base_48);
            // The screen results of vertices 0, 1 and 2 go to record offsets 8, 16 and 24. They
            // are read before the next Gte load because the single transform below writes register
            // 14 again.
            uint gte_49 = RecompOne.Runtime.Gte.Read(12);
            mem.WriteU32(c.A2 + 0u, gte_49);
            RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(12, c.A2 + 0u, gte_49);
            uint gte_50 = RecompOne.Runtime.Gte.Read(13);
            mem.WriteU32(c.V1 + 0u, gte_50);
            RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(13, c.V1 + 0u, gte_50);
            uint gte_51 = RecompOne.Runtime.Gte.Read(14);
            mem.WriteU32(c.V0 + 0u, gte_51);
            RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0 + 0u, gte_51);
            // Vertex 3 is loaded into registers 0 and 1 and projected alone with Rtps; its result
            // is again read from register 14 and goes to record offset 32.
            uint gte_52 = mem.ReadU32(c.T2 + 0u);
            RecompOne.Runtime.Gte.Write(0, gte_52);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.T2 + 0u, gte_52);
            uint gte_53 = mem.ReadU32(c.T2 + 4u);
            RecompOne.Runtime.Gte.Write(1, gte_53);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.T2 + 4u, gte_53);
            RecompOne.Runtime.Gte.Rtps(12, false);
            // Record offset 4 gets the fixed word 0x2E202020 (773849088 | 8224).
            c.V0 = 773849088u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint old_54 = c.V0;
            c.V0 = c.V0 | 8224u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)8224, c.V0, old_54);
            mem.WriteU32(c.A1 + 4u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 4u, c.V0);
            uint base_55 = c.A1;
            c.V0 = c.A1 + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, unchecked((short)(32u)), c.V0, base_55);
            uint gte_56 = RecompOne.Runtime.Gte.Read(14);
            mem.WriteU32(c.V0 + 0u, gte_56);
            RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0 + 0u, gte_56);
            // V0 becomes the table address 0x80113E34 (2148597760 + 15924). Because A0 & 4 is 0 or
            // 4, bit 2 of the input address, not the data there, picks one of two adjacent
            // pointers; e.g. A0 = 0x1008 picks the first and 0x100C the second.
            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint old_57 = c.V0;
            c.V0 = c.V0 + 15924u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(15924u)), c.V0, old_57);
            uint old_58 = c.A0;
            c.A0 = c.A0 & 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, (ushort)4, c.A0, old_58);
            uint old_59 = c.A0;
            uint old_60 = c.V0;
            c.A0 = c.A0 + c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, old_59, old_60);
            c.V0 = mem.ReadU32(c.A0 + 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
            // The chosen pointer leads to four words that fill record offsets 12, 20, 28 and 36,
            // interleaved with the screen results. The layout is a header, a fixed word, then four
            // pairs of screen result and table word.
            c.V1 = mem.ReadU32(c.V0 + 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0, c.V1);
            c.A0 = mem.ReadU32(c.V0 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 + 4u, c.A0);
            c.A2 = mem.ReadU32(c.V0 + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.V0 + 8u, c.A2);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 12u, c.V0);
            mem.WriteU32(c.A1 + 12u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1 + 12u, c.V1);
            mem.WriteU32(c.A1 + 20u, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.A1 + 20u, c.A0);
            mem.WriteU32(c.A1 + 28u, c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.A1 + 28u, c.A2);
            mem.WriteU32(c.A1 + 36u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1 + 36u, c.V0);
            uint old_66 = c.SP;
            // Releases the frame; A0-A3, T0-T4, V0 and V1 keep their intermediate values rather
            // than being restored.
            c.SP = c.SP + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(32u)), c.SP, old_66);
        }

        /// <summary>Replaceable body of <c>Weather_CreateRain</c>. Call <see cref="Weather_CreateRain__FP7SVECTORP7DVECTORPc_Orig"/> to run the original.</summary>
        [HookSlot(1685)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Weather_CreateRain__FP7SVECTORP7DVECTORPc(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // This is the same dispatch for Weather_CreateRain on slot 1685: a registered hook
            // fully replaces the call to Weather_CreateRain__FP7SVECTORP7DVECTORPc_Orig.
            var hook = __HookSlots[1685];
            if (hook is not null)
            {
                hook(c, m);
                return;
            }
            Weather_CreateRain__FP7SVECTORP7DVECTORPc_Orig(c, m);
        }
    }
}
