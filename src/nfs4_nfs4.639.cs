/*
 * Draws quads by repeatedly calling DrawW_DrawQuad__FP25Draw_tGiveShelbyMoreCacheP8Trk_Quad,
 * passing the object from A0 and, in A1, a pointer to a 6-byte quad entry. func_800C7BC8 walks an
 * array of such entries stored in memory. func_800C7C30 instead builds each entry in its own stack
 * frame from variable-length records, so both give the callee the same layout. Each public entry
 * point first checks its slot in __HookSlots and, if a hook is registered, runs it in place of the
 * _Orig body. The _Orig bodies emulate MIPS code on CpuContext registers and PSMemory, saving
 * callee-saved registers and RA in a stack frame and restoring them before returning; when
 * Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1388)]
        public static void func_800C7BC8(CpuContext c, IMemory m)
        {
            // A non-null hook fully replaces the body, so a hook that still wants the default
            // drawing has to call func_800C7BC8_Orig itself.
            var hook = __HookSlots[1388];
            if (hook != null) { hook(c, m); return; }
            func_800C7BC8_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C7BC8_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory object to be a PSMemory; any other IMemory throws
            // InvalidCastException here.
            var ram = (PSMemory)m;
            uint temp_s2;
            uint temp_v0;
            uint temp_v0_2;
            uint temp_v1;
            // Reserves a 0x28-byte frame whose slots 0x10 to 0x20 hold S0, S1, S2, S3 and RA, so
            // the loop can use these registers and the caller gets them back unchanged.
            c.SP -= 0x28u;
            // PGXP calls take MIPS register numbers (29 is SP, 31 is RA, 16 to 19 are S0 to S3)
            // together with the new and old values, which keeps the tracker in step with each
            // emulated instruction.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x28), c.SP, c.SP + 0x28u);
            ram.WriteU32(c.SP + 0x18u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18u, c.S2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.SP + 0x20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20u, c.RA);
            ram.WriteU32(c.SP + 0x1Cu, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1Cu, c.S3);
            ram.WriteU32(c.SP + 0x14u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
            ram.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
            // S0 is the entry count, a byte at offset 0xE7 of the object, and S1 is the first
            // entry's address, read from offset 0xE8. Byte loads are not tracked, so PGXP only
            // invalidates S0.
            c.S0 = ram.ReadU8(c.S2 + 0xE7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
            c.S1 = ram.ReadU32(c.S2 + 0xE8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S2 + 0xE8u, c.S1);
            temp_v0 = c.S0;
            c.S0 = c.S0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-1), c.S0, temp_v0);
            // A count of zero wraps S0 to 0xFFFFFFFF, which equals V0, so no quad is drawn.
            if (c.S0 == c.V0)
            {
                c.S3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            }
            else
            {
                c.S3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                // Draws one quad per entry, stepping S1 by 6 bytes. With a count of 3 the calls
                // receive S1, S1+6 and S1+12, and the loop stops when S0 wraps past zero to the -1
                // kept in S3.
                while (true)
                {
                    // Polls emulated interrupts once on every pass.
                    Interrupts.Poll(c, ram);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    // RA is set to the return address the emulated jal would leave before the
                    // callee runs.
                    c.RA = 0x800C7C08;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawW_DrawQuad__FP25Draw_tGiveShelbyMoreCacheP8Trk_Quad(c, ram);
                    temp_v1 = c.S0;
                    c.S0 = c.S0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-1), c.S0, temp_v1);
                    if (c.S0 == c.S3)
                    {
                        break;
                    }
                    temp_v0_2 = c.S1;
                    c.S1 = c.S1 + 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)6, c.S1, temp_v0_2);
                }
                // S1 is reloaded from the stack right after this, so this last advance has no
                // lasting effect.
                temp_s2 = c.S1;
                c.S1 = c.S1 + 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)6, c.S1, temp_s2);
            }
            // Restores the saved registers and releases the frame, undoing the prologue.
            c.RA = ram.ReadU32(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20u, c.RA);
            c.S3 = ram.ReadU32(c.SP + 0x1Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1Cu, c.S3);
            c.S2 = ram.ReadU32(c.SP + 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18u, c.S2);
            c.S1 = ram.ReadU32(c.SP + 0x14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
            c.S0 = ram.ReadU32(c.SP + 0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
            temp_v0_2 = c.SP;
            c.SP = c.SP + 0x28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x28, c.SP, temp_v0_2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1389)]
        public static void func_800C7C30(CpuContext c, IMemory m)
        {
            // Same hook dispatch as above, using slot 1389.
            var hook = __HookSlots[1389];
            if (hook != null) { hook(c, m); return; }
            func_800C7C30_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C7C30_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            uint temp_a1;
            uint temp_a0;
            uint temp_v0;
            uint temp_v0_2;
            uint temp_v0_3;
            uint temp_v0_4;
            uint temp_v0_8;
            uint temp_v0_9;
            uint temp_v1;
            uint temp_v1_2;
            uint temp_v1_3;
            // Reserves a 0x30-byte frame. Offsets 0x18 to 0x2C save S0 to S4 and RA, and offsets
            // 0x10 to 0x15 hold the 6-byte quad entry built for each call.
            c.SP -= 0x30u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x30), c.SP, c.SP + 0x30u);
            ram.WriteU32(c.SP + 0x28u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x28u, c.S4);
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
            ram.WriteU32(c.SP + 0x2Cu, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x2Cu, c.RA);
            ram.WriteU32(c.SP + 0x24u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x24u, c.S3);
            ram.WriteU32(c.SP + 0x20u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x20u, c.S2);
            ram.WriteU32(c.SP + 0x1Cu, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1Cu, c.S1);
            ram.WriteU32(c.SP + 0x18u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18u, c.S0);
            // S4 keeps the object from A0, and S1 points at the first record, read from offset
            // 0x100.
            c.S1 = ram.ReadU32(c.S4 + 0x100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S4 + 0x100u, c.S1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Sets the halfword at offset 0xDA of the object to 1 before any record is drawn.
            ram.WriteU16(c.S4 + 0xDAu, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S4 + 0xDAu, c.V0);
            // The halfword at 0x104 counts the records still to draw and is decremented and
            // written back on every pass, including the pass that ends the loop. Starting at 3, it
            // stores 2, 1 and 0 while drawing three records, then stores 0xFFFF and stops.
            while (true)
            {
                Interrupts.Poll(c, ram);
                c.V0 = ram.ReadU16(c.S4 + 0x104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 0x104u, c.V0);
                c.V1 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                temp_v0 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0);
                ram.WriteU16(c.S4 + 0x104u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S4 + 0x104u, c.V0);
                temp_v0_8 = c.V0;
                // Shifting left and then arithmetic-right by 16 sign-extends the stored halfword,
                // so only 0xFFFF matches the -1 in V1.
                c.V0 = c.V0 << 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0_8);
                temp_v0_9 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, temp_v0_9);
                if (c.V0 == c.V1)
                {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    break;
                }
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                // In each record, bytes 0 and 1 are base values, byte 2 is the number n of
                // halfwords starting at offset 4, and byte 3 is the byte distance to the next
                // record.
                c.S3 = ram.ReadU8(c.S1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);
                temp_v0_2 = c.S1;
                c.S2 = c.S1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 17, (short)4, c.S2, temp_v0_2);
                // The inner loop runs i = S0 from 0 to n - 1 using a signed compare. Because n
                // comes from a byte it lies between 0 and 255, and n = 0 draws nothing for that
                // record.
                while (true)
                {
                    Interrupts.Poll(c, ram);
                    temp_v1 = c.S0;
                    temp_v1_2 = c.S3;
                    c.V0 = (uint)((int)temp_v1 < (int)temp_v1_2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 19, c.V0, temp_v1, temp_v1_2);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        break;
                    }
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    // Entry bytes 0 and 1 take the i-th halfword of the record, and S2 then moves
                    // on to the next halfword.
                    c.V0 = ram.ReadU16(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2, c.V0);
                    temp_v0_4 = c.S2;
                    c.S2 = c.S2 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)2, c.S2, temp_v0_4);
                    temp_v1_3 = c.SP;
                    c.A1 = c.SP + 0x10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x10, c.A1, temp_v1_3);
                    ram.WriteU16(c.SP + 0x10u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x10u, c.V0);
                    c.V0 = ram.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = ram.ReadU8(c.S1 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    temp_v0_3 = c.V0;
                    temp_v1_3 = c.S0;
                    // Entry bytes 2 to 5 become byte0+i+1, byte0+i, byte1+i and byte1+i+1, each
                    // cut to 8 bits. With byte0 = 10, byte1 = 20 and i = 2 they are 13, 12, 22 and
                    // 23; sums above 255 wrap.
                    c.V0 = temp_v0_3 + temp_v1_3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, temp_v0_3, temp_v1_3);
                    // Byte stores are not value-tracked, so PGXP only invalidates the memory they
                    // write.
                    ram.WriteU8(c.SP + 0x13u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x13u, c.V0);
                    temp_v0_3 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_3);
                    temp_v0_3 = c.V1;
                    temp_v1_3 = c.S0;
                    c.V1 = temp_v0_3 + temp_v1_3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, temp_v0_3, temp_v1_3);
                    ram.WriteU8(c.SP + 0x14u, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x14u, c.V1);
                    temp_v0_3 = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, temp_v0_3);
                    ram.WriteU8(c.SP + 0x12u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x12u, c.V0);
                    ram.WriteU8(c.SP + 0x15u, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x15u, c.V1);
                    c.RA = 0x800C7CCC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The callee receives the object in A0 and the stack entry at SP+0x10 in A1,
                    // and that entry is overwritten on the next pass.
                    DrawW_DrawQuad__FP25Draw_tGiveShelbyMoreCacheP8Trk_Quad(c, ram);
                    temp_a0 = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, temp_a0);
                }
                // Advances S1 by the record's own size byte. A size of 0 leaves S1 on the same
                // record, so that record is drawn again for each remaining count.
                c.V0 = ram.ReadU8(c.S1 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                temp_a0 = c.S1;
                temp_a1 = c.V0;
                c.S1 = temp_a0 + temp_a1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, temp_a0, temp_a1);
            }
            // Restores S0 to S4 and RA and releases the 0x30-byte frame.
            c.RA = ram.ReadU32(c.SP + 0x2Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x2Cu, c.RA);
            c.S4 = ram.ReadU32(c.SP + 0x28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x28u, c.S4);
            c.S3 = ram.ReadU32(c.SP + 0x24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x24u, c.S3);
            c.S2 = ram.ReadU32(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x20u, c.S2);
            c.S1 = ram.ReadU32(c.SP + 0x1Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1Cu, c.S1);
            c.S0 = ram.ReadU32(c.SP + 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18u, c.S0);
            temp_v0_4 = c.SP;
            c.SP = c.SP + 0x30u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x30, c.SP, temp_v0_4);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1390)]
        public static void DrawW_DoTrough__FP13DRender_tViewP11tBuildEntry(CpuContext c, IMemory m)
        {
            // A registered hook in slot 1390 runs instead of
            // DrawW_DoTrough__FP13DRender_tViewP11tBuildEntry_Orig and receives the same context
            // and memory.
            var hook = __HookSlots[1390];
            if (hook != null) { hook(c, m); return; }
            DrawW_DoTrough__FP13DRender_tViewP11tBuildEntry_Orig(c, m);
        }

    }
}
