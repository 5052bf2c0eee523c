/*
 * Keeps a table of 200-byte view records in emulated memory, with a record count stored as a word
 * at GP+4696. Draw_SetView fills the record at the current count from its nine arguments and then
 * increments the count. It calls SetDefDrawEnv for two sub-structures at record offsets 8 and 100.
 * func_800BE9BC sets the count to zero. Draw_InitViewOT walks records 0 to count-1 and stores two
 * reservememadr results per record, each sized from the record's first word, so records must be
 * set before it runs. Each public method first checks its hook slot, and every emulated
 * instruction is reported to PgxpCpu while CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Hook entry for slot 1332: a delegate registered there replaces the whole body, and the
        /// _Orig method runs only when the slot is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot( 1332 )]
        public static void Draw_SetView__Fiiiiiiiii ( CpuContext c, IMemory m)
        {
            var orig = __HookSlots[1332];
            if (orig != null) { orig(c, m); return; }
            Draw_SetView__Fiiiiiiiii_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw_SetView__Fiiiiiiiii_Orig(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if the IMemory passed in is not a
            // PSMemory.
            PSMemory mem = (PSMemory)m;
            // The count is read before the frame is built; it is the index of the record this call
            // fills.
            c.V0 = mem.ReadU32(c.GP + 4696u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4696u, c.V0);
            uint _spold_0_1 = c.SP;
            // Opens a 64-byte frame, so the caller's stack arguments, normally at SP+16 upward,
            // are now at SP+80 upward.
            c.SP = c.SP - 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, _spold_0_1);
            mem.WriteU32(c.SP + 36u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            // Each callee-saved register is spilled before it is reused. Stack arguments five to
            // nine then go from SP+80, 84, 88, 92 and 96 into S3, S4, S6, S5 and S7.
            c.S3 = mem.ReadU32(c.SP + 80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 80u, c.S3);
            mem.WriteU32(c.SP + 40u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
            c.S4 = mem.ReadU32(c.SP + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 84u, c.S4);
            mem.WriteU32(c.SP + 48u, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48u, c.S6);
            c.S6 = mem.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88u, c.S6);
            // V1 holds the old A1 so that A1 can take A0 and A2 can take the old A1 for the first
            // call. FP keeps the old A2 for the second call.
            c.V1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
            mem.WriteU32(c.SP + 56u, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 56u, c.FP);
            c.FP = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 6, c.FP);
            mem.WriteU32(c.SP + 44u, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
            c.S5 = mem.ReadU32(c.SP + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 92u, c.S5);
            c.A1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            mem.WriteU32(c.SP + 52u, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52u, c.S7);
            c.S7 = mem.ReadU32(c.SP + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 96u, c.S7);
            c.A2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            mem.WriteU32(c.SP + 60u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60u, c.RA);
            mem.WriteU32(c.SP + 32u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            mem.WriteU32(c.SP + 28u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            mem.WriteU32(c.SP + 24u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // A3 is saved in its home slot because the first call's setup overwrites it, and the
            // second call reloads it from here.
            mem.WriteU32(c.SP + 76u, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 76u, c.A3);
            uint _mult0_src_0_a2 = c.V0;
            // Shifts and adds build count*200 without a multiply. For count 3: 3<<1=6, +3=9,
            // <<3=72, +3=75, <<3=600.
            c.S0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 1, c.S0, _mult0_src_0_a2);
            uint _addu0_src_0_a = c.S0;
            uint _addu0_src_0_b = c.V0;
            c.S0 = _addu0_src_0_a + _addu0_src_0_b; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _addu0_src_0_a, _addu0_src_0_b);
            uint _mult1_src_0_a3 = c.S0;
            c.S0 = c.S0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 3, c.S0, _mult1_src_0_a3);
            uint _addu1_src_0_a = c.S0;
            uint _addu1_src_0_b = c.V0;
            c.S0 = _addu1_src_0_a + _addu1_src_0_b; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _addu1_src_0_a, _addu1_src_0_b);
            uint _mult2_src_0_a4 = c.S0;
            c.S0 = c.S0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 3, c.S0, _mult2_src_0_a4);
            // The table base is 2148663296 minus 188, so record n starts at base + 200n.
            // Draw_InitViewOT uses the same base.
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _addiu0_src_0 = c.V0;
            c.V0 = c.V0 - 188u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -188, c.V0, _addiu0_src_0);
            uint _addu2_src_0_a = c.S0;
            uint _addu2_src_0_b = c.V0;
            c.S0 = _addu2_src_0_a + _addu2_src_0_b; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _addu2_src_0_a, _addu2_src_0_b);
            uint _addiu1_src_0 = c.S0;
            // First SetDefDrawEnv call: destination record+8, A1 = argument 1, A2 = argument 2, A3
            // = argument 5, and the stack slot at SP+16 = argument 6.
            c.S2 = c.S0 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 16, 8, c.S2, _addiu1_src_0);
            c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A3 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            mem.WriteU32(c.SP + 16u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16u, c.S4);
            // RA is given the return address the emulated code would hold. The C# call itself
            // returns straight to the next line.
            c.RA = 2148264244u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetDefDrawEnv_nfs4(c, mem);
            uint _addiu2_src_0 = c.S0;
            // Second SetDefDrawEnv call: destination record+100, A1 = argument 3 (kept in FP), A2
            // = argument 4 (from its home slot), with the same third and fifth arguments as the
            // first call.
            c.S1 = c.S0 + 100u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, 100, c.S1, _addiu2_src_0);
            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
            c.A2 = mem.ReadU32(c.SP + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 76u, c.A2);
            c.A3 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            // The fifth argument is stored again before the second call, so it is set no matter
            // what the first call left in that slot.
            mem.WriteU32(c.SP + 16u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16u, c.S4);
            c.RA = 2148264272u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetDefDrawEnv_nfs4(c, mem);
            // These stores overwrite what SetDefDrawEnv wrote, so they must follow both calls. In
            // both sub-structures, bytes 25 to 27 are cleared, byte 24 takes the low byte of
            // argument 8 and byte 22 takes the low byte of argument 7.
            mem.WriteU8(c.S2 + 25u, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 25u, 0u);
            mem.WriteU8(c.S2 + 26u, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 26u, 0u);
            mem.WriteU8(c.S2 + 27u, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 27u, 0u);
            mem.WriteU8(c.S1 + 25u, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 25u, 0u);
            mem.WriteU8(c.S1 + 26u, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 26u, 0u);
            mem.WriteU8(c.S1 + 27u, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 27u, 0u);
            mem.WriteU8(c.S1 + 24u, (byte)c.S5); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 24u, c.S5);
            mem.WriteU8(c.S2 + 24u, (byte)c.S5); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 24u, c.S5);
            mem.WriteU8(c.S1 + 22u, (byte)c.S6); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 22u, c.S6);
            mem.WriteU8(c.S2 + 22u, (byte)c.S6); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 22u, c.S6);
            // The count is reloaded because the calls used V0 for their return values.
            c.V0 = mem.ReadU32(c.GP + 4696u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4696u, c.V0);
            // Word 0 of the record takes argument 9, which Draw_InitViewOT later turns into a byte
            // size. Word 4 is cleared.
            mem.WriteU32(c.S0, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.S0, c.S7);
            mem.WriteU32(c.S0 + 4u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4u, 0u);
            // Restores every saved register from the frame before returning.
            c.RA = mem.ReadU32(c.SP + 60u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60u, c.RA);
            c.FP = mem.ReadU32(c.SP + 56u); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 56u, c.FP);
            c.S7 = mem.ReadU32(c.SP + 52u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52u, c.S7);
            c.S6 = mem.ReadU32(c.SP + 48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48u, c.S6);
            c.S5 = mem.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
            c.S4 = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            uint _addiu3_src_0 = c.V0;
            // The new count is written back. For example, 2 becomes 3, so the next Draw_SetView
            // fills record 3.
            c.V1 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, _addiu3_src_0);
            mem.WriteU32(c.GP + 4696u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 4696u, c.V1);
            uint _ss1_loadret_spold_0_1 = c.SP;
            // Pops the 64-byte frame opened at entry.
            c.SP = c.SP + 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, _ss1_loadret_spold_0_1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot( 1333 )]
        public static void func_800BE9BC ( CpuContext c, IMemory m)
        {
            // Hook entry for slot 1333, dispatched the same way as slot 1332.
            var orig = __HookSlots[1333];
            if (orig != null) { orig(c, m); return; }
            func_800BE9BC_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BE9BC_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Setting the count to zero makes the next Draw_SetView fill record 0. Until then,
            // Draw_InitViewOT processes no records.
            mem.WriteU32(c.GP + 4696u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4696u, 0u);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot( 1334 )]
        public static void Draw_InitViewOT__Fv ( CpuContext c, IMemory m)
        {
            // Hook entry for slot 1334, dispatched the same way as slot 1332.
            var orig = __HookSlots[1334];
            if (orig != null) { orig(c, m); return; }
            Draw_InitViewOT__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw_InitViewOT__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint _ss1_loadret_spold_0_2 = c.SP;
            // Opens a 32-byte frame to save S0, S1 and RA across the reservememadr calls.
            c.SP = c.SP - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _ss1_loadret_spold_0_2);
            mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // S1 is the loop index starting at 0. S0 points at record 0, using the same base
            // Draw_SetView uses.
            c.S1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            uint _addiu4_src_0 = c.V0;
            c.S0 = c.V0 - 188u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -188, c.S0, _addiu4_src_0);
            mem.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            while (true)
            {
                // Interrupts are polled on each pass, so pending interrupts are serviced while the
                // loop runs.
                Interrupts.Poll(c, m);
                // The count is reread on every pass and compared as signed. With a count of 0 the
                // loop exits at once without calling anything.
                c.V0 = mem.ReadU32(c.GP + 4696u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4696u, c.V0);
                uint _slt0_src_0_a = c.S1;
                uint _slt0_src_0_b = c.V0;
                c.V0 = ((int)_slt0_src_0_a < (int)_slt0_src_0_b) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, _slt0_src_0_a, _slt0_src_0_b);
                if (c.V0 == 0)
                {
                    // A0 is still loaded on the exit path, so the caller receives this value in
                    // A0.
                    c.A0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    break;
                }
                c.A0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint _addiu5_src_0 = c.A0;
                // First call: A0 = 2148794368 minus 5504, A2 = 16, and A1 = the record's word 0
                // times four. For example, word 0 = 256 gives A1 = 1024.
                c.A0 = c.A0 - 5504u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -5504, c.A0, _addiu5_src_0);
                c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                uint _addiu6_src_0 = c.S1;
                // The index is incremented before the call, so the next pass compares the updated
                // value with the count.
                c.S1 = c.S1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, _addiu6_src_0);
                uint _mult3_src_0_a5 = c.A1;
                c.A1 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, _mult3_src_0_a5);
                c.RA = 2148264464u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                reservememadr(c, mem);
                c.A0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint _addiu7_src_0 = c.A0;
                // Second call: A0 points 4 bytes past the first call's A0, with the same size and
                // 16.
                c.A0 = c.A0 - 5500u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -5500, c.A0, _addiu7_src_0);
                c.A1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                c.A2 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // The first result is stored at record+192 before the second call overwrites V0.
                mem.WriteU32(c.S0 + 192u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 192u, c.V0);
                uint _mult4_src_0_a6 = c.A1;
                c.A1 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, _mult4_src_0_a6);
                c.RA = 2148264492u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                reservememadr(c, mem);
                // The second result is stored at record+196.
                mem.WriteU32(c.S0 + 196u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 196u, c.V0);
                uint _addiu8_src_0 = c.S0;
                // Advances by 200 bytes, matching the record stride in Draw_SetView.
                c.S0 = c.S0 + 200u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 200, c.S0, _addiu8_src_0);
            }
            // Restores RA, S1 and S0, then pops the frame.
            c.RA = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint _ss1_loadret_spold_0_3 = c.SP;
            c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _ss1_loadret_spold_0_3);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot( 1335 )]
        public static void Draw_InitViewOTInGame__Fv ( CpuContext c, IMemory m)
        {
            // Hook entry for slot 1335: a registered delegate runs instead of the _Orig method.
            var orig = __HookSlots[1335];
            if (orig != null) { orig(c, m); return; }
            Draw_InitViewOTInGame__Fv_Orig(c, m);
        }
    }
}
