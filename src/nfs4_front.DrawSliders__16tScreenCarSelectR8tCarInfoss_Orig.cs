/*
 * Draws five labelled slider rows. Each row is a text label plus a slider for one stat from the
 * record passed in A1, and the work runs on the emulated MIPS CPU context and PlayStation memory.
 * DrawSliders saves the callee-saved registers it uses in an 88-byte stack frame. It then loops
 * over rows 0 to 4, drawing each label with FETextRender_MenuTextPositioned and each value with
 * DrawSlider. Rows share the x in A2 and start at the y in A3, which grows by 15 per row. When
 * PGXP CPU tracking is on, each register operation is mirrored to the tracker. func_8003CAE4 lets
 * a registered hook replace func_8003CAE4_Orig.
 */
using System;
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static partial class nfs4_front
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawSliders__16tScreenCarSelectR8tCarInfoss_Orig(CpuContext c, IMemory m)
        {
			// The typed reads and writes below go through PSMemory, so the cast throws if m is any
			// other IMemory implementation.
			PSMemory b = (PSMemory)m;
			uint __sp_old;
			__sp_old = c.SP;
            // Reserves an 88-byte frame. Bytes 16 to 48 hold the stack-passed call arguments, and
            // bytes 56 to 84 hold the saved S0 to S6 and RA, which are reloaded at the end.
            c.SP = c.SP - 88u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -88, c.SP, __sp_old); }
            b.WriteU32(c.SP + 72u, c.S4);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 72u, c.S4); }
            // S4 keeps the record pointer from A1 across both calls, because argument registers
            // are not preserved by callees.
            c.S4 = c.A1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 5, c.S4); }
            b.WriteU32(c.SP + 60u, c.S1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 60u, c.S1); }
            // S1 holds the current row y, starting from A3.
            c.S1 = c.A3;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
            b.WriteU32(c.SP + 64u, c.S2);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 64u, c.S2); }
            // S2 is the row counter.
            c.S2 = 0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            c.V0 = 2147811328u /* 0x80050000 */;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            b.WriteU32(c.SP + 80u, c.S6);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 80u, c.S6); }
            uint index_0_old;
			index_0_old = c.V0;
            // S6 points at a table of signed halfwords, one label value per row, indexed by row
            // times 2.
            c.S6 = c.V0 + 9212u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 2, 9212, c.S6, index_0_old); }
            uint index_1_old;
			index_1_old = c.A2;
            c.A2 = c.A2 << 16 /* 0x10 */;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 16, c.A2, index_1_old); }
            b.WriteU32(c.SP + 68u, c.S3);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 68u, c.S3); }
            uint index_2_old;
			index_2_old = c.A2;
            // Sign-extends the low 16 bits of A2 into S3, the x used by every row. For example, A2
            // = 0x0001FFFE becomes 0xFFFFFFFE, that is -2.
            c.S3 = (uint)((int)c.A2 >> 16 /* 0x10 */);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(19, 6, 16, c.S3, index_2_old); }
            c.V0 = 2147811328u /* 0x80050000 */;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            b.WriteU32(c.SP + 76u, c.S5);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 76u, c.S5); }
            uint nfs4_Orig_index_0_old;
			nfs4_Orig_index_0_old = c.V0;
            // S5 points at a table of 32-bit byte offsets into the record, indexed by row times 4,
            // which picks the stat group each slider reads.
            c.S5 = c.V0 + 9192u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 2, 9192, c.S5, nfs4_Orig_index_0_old); }
            b.WriteU32(c.SP + 84u, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 84u, c.RA); }
            b.WriteU32(c.SP + 56u, c.S0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 56u, c.S0); }

            for (; ; )
            {
				// Lets pending interrupts be serviced once per row, before that row is drawn.
				Interrupts.Poll(c, m);
                uint nfs4_Orig_index_1_old;
				nfs4_Orig_index_1_old = c.S2;
                c.V0 = c.S2 << 16 /* 0x10 */;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 16, c.V0, nfs4_Orig_index_1_old); }
                uint nfs4_Orig_index_2_old;
				nfs4_Orig_index_2_old = c.V0;
                // The counter is truncated to a signed 16-bit value before the bound check, so
                // exactly rows 0 to 4 are drawn.
                c.S0 = (uint)((int)c.V0 >> 16 /* 0x10 */);
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 2, 16, c.S0, nfs4_Orig_index_2_old); }
                uint nfs4_Orig_index_3_old;
				nfs4_Orig_index_3_old = c.S0;
                c.V0 = (uint)(((int)c.S0 < 5) ? 1 : 0);
				if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 5, c.V0, nfs4_Orig_index_3_old); }
                if (c.V0 == 0u)
                {
                    c.A1 = c.S3;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                    break;
                }

                c.A1 = c.S3;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }

                // The label is placed 4 units below the row y, truncated to 16 bits.
                c.A2 = c.S1 + 4u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 17, 4, c.A2, c.S1); }
                uint nfs4_Orig_index_4_old;
				nfs4_Orig_index_4_old = c.A2;
                c.A2 = c.A2 << 16 /* 0x10 */;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 16, c.A2, nfs4_Orig_index_4_old); }
                uint nfs4_Orig_index_5_old;
				nfs4_Orig_index_5_old = c.A2;
                c.A2 = (uint)((int)c.A2 >> 16 /* 0x10 */);
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, nfs4_Orig_index_5_old); }
                c.A3 = 0u;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                uint nfs4_Orig_index_6_old;
				nfs4_Orig_index_6_old = c.S0;
                c.V0 = c.S0 << 1 /* 0x1 */;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 1, c.V0, nfs4_Orig_index_6_old); }
                uint labelOffsetOld;
				labelOffsetOld = c.V0;
                c.V0 = c.V0 + c.S6;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 22, c.V0, labelOffsetOld, c.S6); }
                // The signed halfword for this row becomes the first argument of the label call.
                c.A0 = (uint)(short)b.ReadU16(c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0, c.A0); }
                c.V0 = 14u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // The fifth argument, passed on the stack, is 14 for every label.
                b.WriteU32(c.SP + 16u, c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                c.RA = 2147731964u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                FETextRender_MenuTextPositioned__Fsss14tMenuTextState13tMenuTextType(c, m);
                uint nfs4_Orig_index_7_old;
				nfs4_Orig_index_7_old = c.S0;
                c.V0 = c.S0 << 2 /* 0x2 */;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, nfs4_Orig_index_7_old); }
                uint fieldOffsetOld;
				fieldOffsetOld = c.V0;
                c.V0 = c.V0 + c.S5;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 21, c.V0, fieldOffsetOld, c.S5); }
                // The row's offset is added to the record pointer below, so A1 addresses this
                // row's stat group.
                c.V0 = b.ReadU32(c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                // Byte 196 of the record is a flag set. Bits 0, 1 and 2 each add one bonus byte to
                // the value.
                c.V1 = b.ReadU8(c.S4 + 196u);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.A1 = c.S4 + c.V0;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 20, 2, c.A1, c.S4, c.V0); }
                c.V0 = c.V1 & 1u;
				if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 1, c.V0, c.V1); }
                // The base value is the unsigned byte at offset 48 of the stat group.
                c.A0 = b.ReadU8(c.A1 + 48u);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                if (c.V0 == 0u)
                {
                    c.V0 = c.V1 & 2u;
					if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 2, c.V0, c.V1); }
                }
                else
                {
                    c.V0 = c.V1 & 2u;
					if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 2, c.V0, c.V1); }
                    // Flag bit 0 adds the byte 5 past the base.
                    c.V0 = b.ReadU8(c.A1 + 53u);
					if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint firstBonusOld;
					firstBonusOld = c.A0;
                    c.A0 = c.A0 + c.V0;
					if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, firstBonusOld, c.V0); }
                    c.V0 = c.V1 & 2u;
					if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 2, c.V0, c.V1); }
                }
                if (c.V0 == 0u)
                {
                    c.V0 = c.V1 & 4u;
					if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 4, c.V0, c.V1); }
                }
                else
                {
                    c.V0 = c.V1 & 4u;
					if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 4, c.V0, c.V1); }
                    // Flag bit 1 adds the byte 10 past the base.
                    c.V0 = b.ReadU8(c.A1 + 58u);
					if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint secondBonusOld;
					secondBonusOld = c.A0;
                    c.A0 = c.A0 + c.V0;
					if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, secondBonusOld, c.V0); }
                    c.V0 = c.V1 & 4u;
					if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 4, c.V0, c.V1); }
                }
                // Flag bit 2 adds the byte 15 past the base. Example: flags 5 (bits 0 and 2), base
                // 20 and bonuses 3 and 6 give 29, while flags 0 leave the base of 20 alone.
                if (c.V0 != 0u)
                {
                    c.V0 = b.ReadU8(c.A1 + 63u);
					if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint thirdBonusOld;
					thirdBonusOld = c.A0;
                    c.A0 = c.A0 + c.V0;
					if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, thirdBonusOld, c.V0); }
                }

                uint nfs4_Orig_index_8_old;
				nfs4_Orig_index_8_old = c.A0;
                // The sum of at most four unsigned bytes is at most 1020, so the 16-bit sign
                // extension leaves it unchanged.
                c.A0 = c.A0 << 16 /* 0x10 */;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, nfs4_Orig_index_8_old); }
                uint nfs4_Orig_index_9_old;
				nfs4_Orig_index_9_old = c.A0;
                c.A0 = (uint)((int)c.A0 >> 16 /* 0x10 */);
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, nfs4_Orig_index_9_old); }
                // DrawSlider takes the value in A0, 0 in A1, 11 in A2 and the shared x in A3. The
                // remaining arguments are the stack slots at SP+16 to SP+48.
                c.A1 = 0u;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.A2 = 11u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.A3 = c.S3;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 19, c.A3); }
                uint nfs4_Orig_index_10_old;
				nfs4_Orig_index_10_old = c.S1;
                c.V0 = c.S1 << 16 /* 0x10 */;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, nfs4_Orig_index_10_old); }
                uint nfs4_Orig_index_11_old;
				nfs4_Orig_index_11_old = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16 /* 0x10 */);
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, nfs4_Orig_index_11_old); }
                // The row y, truncated to signed 16 bits, is the fifth argument.
                b.WriteU32(c.SP + 16u, c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                c.V0 = 104u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V1 = 3u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                // The constants 104, 3, 7, 3, 0, 0, 128 and 0 fill the slots SP+20 to SP+48, in
                // that order by offset.
                b.WriteU32(c.SP + 20u, c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
                c.V0 = 7u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                b.WriteU32(c.SP + 28u, c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28u, c.V0); }
                c.V0 = 128u /* 0x80 */;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                b.WriteU32(c.SP + 24u, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 24u, c.V1); }
                b.WriteU32(c.SP + 32u, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 32u, c.V1); }
                b.WriteU32(c.SP + 36u, 0u);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 36u, 0u); }
                b.WriteU32(c.SP + 40u, 0u);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 40u, 0u); }
                b.WriteU32(c.SP + 44u, c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 44u, c.V0); }
                b.WriteU32(c.SP + 48u, 0u);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 48u, 0u); }
                c.RA = 2147732144u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                DrawSlider__FsssssssssbT9ss(c, m);
                uint nfs4_Orig_index_12_old;
				nfs4_Orig_index_12_old = c.S1;
                // Moves to the next row, so the rows sit at y, y+15, y+30, y+45 and y+60.
                c.S1 = c.S1 + 15u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 15, c.S1, nfs4_Orig_index_12_old); }
                uint nfs4_Orig_index_13_old;
				nfs4_Orig_index_13_old = c.S2;
                c.S2 = c.S2 + 1u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, nfs4_Orig_index_13_old); }
            }
            // Reloads every saved register from the slot it was written to and pops the frame, so
            // the caller sees its S registers, RA and SP as they were.
            c.RA = b.ReadU32(c.SP + 84u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 84u, c.RA); }
            c.S6 = b.ReadU32(c.SP + 80u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 80u, c.S6); }
            c.S5 = b.ReadU32(c.SP + 76u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 76u, c.S5); }
            c.S4 = b.ReadU32(c.SP + 72u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 72u, c.S4); }
            c.S3 = b.ReadU32(c.SP + 68u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 68u, c.S3); }
            c.S2 = b.ReadU32(c.SP + 64u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 64u, c.S2); }
            c.S1 = b.ReadU32(c.SP + 60u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 60u, c.S1); }
            c.S0 = b.ReadU32(c.SP + 56u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56u, c.S0); }
			uint __sp_index_0_old;
			__sp_index_0_old = c.SP;
            c.SP = c.SP + 88u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 88, c.SP, __sp_index_0_old); }
        }
        
        
        /// <summary>
        /// Dispatches through hook slot 656. A handler stored at that index in __HookSlots runs in
        /// place of func_8003CAE4_Orig, and the call then returns without running it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(656)]
        public static void func_8003CAE4(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __slot_handler = __HookSlots[656];
            if (__slot_handler != null)
            {
                __slot_handler(c, m);
                return;
            }
            // With no handler registered, the _Orig routine runs on the same context and memory.
            func_8003CAE4_Orig(c, m);
        }
    }
}
