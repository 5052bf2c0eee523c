using global::RecompOne.Runtime.Context;
using global::RecompOne.Runtime;
using global::RecompOne.Runtime.Memory;
using global::RecompOne.Runtime.Modding;
using global::RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /* DrawC_DividePrim__FP7COORD16N20PUsN23P12Draw_tPixMapP13Draw_CarCache */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1368)]
        public static void DrawC_DividePrim__FP7COORD16N20PUsN23P12Draw_tPixMapP13Draw_CarCache(CpuContext c, IMemory m)
        {
            // A hook in slot 1368 replaces the routine entirely; the original body does not run
            // while one is set.
            System.Action<CpuContext, IMemory> hook = __HookSlots[1368];
            if (hook is not null)
            {
                hook(c, m);
                return;
            }

            DrawC_DividePrim__FP7COORD16N20PUsN23P12Draw_tPixMapP13Draw_CarCache_Orig(c, m);
        }
    
        /* DrawC_DividePrim__FP7COORD16N20PUsN23P12Draw_tPixMapP13Draw_CarCache */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawC_DividePrim__FP7COORD16N20PUsN23P12Draw_tPixMapP13Draw_CarCache_Orig(CpuContext c, IMemory m)
        {
            // A0, A1 and A2 point to three 8-byte vertices (an xy word, then a z word). A3 and the
            // stack words at SP+16 and SP+20 point to the texture coordinates, and SP+24 and SP+28
            // hold the two records read below.
            PSMemory ram = (PSMemory)m;
            c.T0 = ram.ReadU32(c.SP + 28u);
            // TRACKING: LW $t0, 0x001c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 28u, c.T0);
            c.V0 = ram.ReadU32(c.T0 + 4u);
            // TRACKING: LW $v0, 0x0004($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4u, c.V0);
            c.V1 = ram.ReadU32(c.T0 + 8u);
            // TRACKING: LW $v1, 0x0008($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 8u, c.V1);
            c.T2 = ram.ReadU32(c.SP + 24u);
            // TRACKING: LW $t2, 0x0018($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 24u, c.T2);
            {
                uint __lhs = c.V0;
                uint __rhs = c.V1;
                c.V0 = (__lhs < __rhs) ? 1u : 0u;
                // TRACKING: SLTU $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, __lhs, __rhs);
            }
            // The word at +4 of the record at SP+28 is the write cursor and +8 is its limit,
            // compared unsigned. Once the cursor reaches the limit, the triangle is dropped before
            // any GTE work.
            if (c.V0 == 0u) return;
            uint gteWord = ram.ReadU32(c.A0);
            Gte.Write(0, gteWord);
            // TRACKING: LWC2 $vxy0, 0x0000($a0)
            PgxpCpu.Lwc2(0, c.A0, gteWord);
            gteWord = ram.ReadU32(c.A0 + 4u);
            Gte.Write(1, gteWord);
            // TRACKING: LWC2 $vz0, 0x0004($a0)
            PgxpCpu.Lwc2(1, c.A0 + 4u, gteWord);
            gteWord = ram.ReadU32(c.A1);
            Gte.Write(2, gteWord);
            // TRACKING: LWC2 $vxy1, 0x0000($a1)
            PgxpCpu.Lwc2(2, c.A1, gteWord);
            gteWord = ram.ReadU32(c.A1 + 4u);
            Gte.Write(3, gteWord);
            // TRACKING: LWC2 $vz1, 0x0004($a1)
            PgxpCpu.Lwc2(3, c.A1 + 4u, gteWord);
            gteWord = ram.ReadU32(c.A2);
            Gte.Write(4, gteWord);
            // TRACKING: LWC2 $vxy2, 0x0000($a2)
            PgxpCpu.Lwc2(4, c.A2, gteWord);
            gteWord = ram.ReadU32(c.A2 + 4u);
            Gte.Write(5, gteWord);
            // TRACKING: LWC2 $vz2, 0x0004($a2)
            PgxpCpu.Lwc2(5, c.A2 + 4u, gteWord);
            Gte.Rtpt(12, false);
            // NCLIP leaves twice the signed area of the projected triangle in data register 24,
            // and its sign gives the winding.
            Gte.Nclip();
            gteWord = Gte.Read(24);
            ram.WriteU32(c.T0 + 68u, gteWord);
            // TRACKING: SWC2 $ior, 0x0044($t0)
            PgxpCpu.Swc2(24, c.T0 + 68u, gteWord);
            c.V0 = ram.ReadU32(c.T0 + 12u);
            // TRACKING: LW $v0, 0x000c($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 12u, c.V0);
            c.V1 = ram.ReadU32(c.T0 + 68u);
            // TRACKING: LW $v1, 0x0044($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 68u, c.V1);
            // A non-zero word at +12 flips the accepted winding by negating the value. Afterwards
            // only a strictly positive value survives, so zero-area triangles are dropped either
            // way.
            if (c.V0 != 0u) {
                {
                    uint __lhs = 0u;
                    uint __rhs = c.V1;
                    c.V1 = __lhs - __rhs;
                    // TRACKING: SUB $v1, $zero, $v1
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, __lhs, __rhs);
                }
            }
            if ((int)c.V1 <= 0) return;
            // Data registers 12–14 hold the three projected screen positions, x in the low half
            // and y in the high half. They are saved at +196, +200 and +204 so each half can be
            // read back on its own (x at +196, y at +198, and so on).
            gteWord = Gte.Read(12);
            ram.WriteU32(c.T0 + 196u, gteWord);
            // TRACKING: SWC2 $ximm12, 0x00c4($t0)
            PgxpCpu.Swc2(12, c.T0 + 196u, gteWord);
            gteWord = Gte.Read(13);
            ram.WriteU32(c.T0 + 200u, gteWord);
            // TRACKING: SWC2 $ximm13, 0x00c8($t0)
            PgxpCpu.Swc2(13, c.T0 + 200u, gteWord);
            gteWord = Gte.Read(14);
            ram.WriteU32(c.T0 + 204u, gteWord);
            // TRACKING: SWC2 $ximm14, 0x00cc($t0)
            PgxpCpu.Swc2(14, c.T0 + 204u, gteWord);
            // A triangle is rejected only if all three vertices lie beyond the same edge: the
            // right edge is the half at +16 and the bottom edge the half at +18. The comparison is
            // strict, so a vertex exactly on an edge keeps the triangle, and triangles that
            // straddle an edge are kept.
            c.V1 = (uint)(short)ram.ReadU16(c.T0 + 16u);
            // TRACKING: LH $v1, 0x0010($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 16u, c.V1);
            c.V0 = (uint)(short)ram.ReadU16(c.T0 + 196u);
            // TRACKING: LH $v0, 0x00c4($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 196u, c.V0);
            c.T1 = (uint)(short)ram.ReadU16(c.T0 + 18u);
            // TRACKING: LH $t1, 0x0012($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.T0 + 18u, c.T1);
            {
                uint __lhs = c.V1;
                uint __rhs = c.V0;
                c.V0 = ((int)__lhs < (int)__rhs) ? 1u : 0u;
                // TRACKING: SLT $v0, $v1, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, __lhs, __rhs);
            }
            if (c.V0 != 0u)
            {
                c.V0 = (uint)(short)ram.ReadU16(c.T0 + 200u);
                // TRACKING: LH $v0, 0x00c8($t0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 200u, c.V0);
                {
                    uint __lhs = c.V1;
                    uint __rhs = c.V0;
                    c.V0 = ((int)__lhs < (int)__rhs) ? 1u : 0u;
                    // TRACKING: SLT $v0, $v1, $v0
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, __lhs, __rhs);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)(short)ram.ReadU16(c.T0 + 204u);
                    // TRACKING: LH $v0, 0x00cc($t0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 204u, c.V0);
                    {
                        uint __lhs = c.V1;
                        uint __rhs = c.V0;
                        c.V0 = ((int)__lhs < (int)__rhs) ? 1u : 0u;
                        // TRACKING: SLT $v0, $v1, $v0
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, __lhs, __rhs);
                    }
                    if (c.V0 != 0u) return;
                }
            }
            // Left edge at x = 0: the triangle is dropped only when all three x are negative.
            c.V0 = (uint)(short)ram.ReadU16(c.T0 + 196u);
            // TRACKING: LH $v0, 0x00c4($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 196u, c.V0);
            if ((int)c.V0 < 0)
            {
                c.V0 = (uint)(short)ram.ReadU16(c.T0 + 200u);
                // TRACKING: LH $v0, 0x00c8($t0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 200u, c.V0);
                if ((int)c.V0 < 0)
                {
                    c.V0 = (uint)(short)ram.ReadU16(c.T0 + 204u);
                    // TRACKING: LH $v0, 0x00cc($t0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 204u, c.V0);
                    if ((int)c.V0 < 0) return;
                }
            }
            c.V0 = (uint)(short)ram.ReadU16(c.T0 + 198u);
            // TRACKING: LH $v0, 0x00c6($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 198u, c.V0);
            {
                uint __lhs = c.T1;
                uint __rhs = c.V0;
                c.V0 = ((int)__lhs < (int)__rhs) ? 1u : 0u;
                // TRACKING: SLT $v0, $t1, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, __lhs, __rhs);
            }
            if (c.V0 != 0u)
            {
                c.V0 = (uint)(short)ram.ReadU16(c.T0 + 202u);
                // TRACKING: LH $v0, 0x00ca($t0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 202u, c.V0);
                {
                    uint __lhs = c.T1;
                    uint __rhs = c.V0;
                    c.V0 = ((int)__lhs < (int)__rhs) ? 1u : 0u;
                    // TRACKING: SLT $v0, $t1, $v0
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, __lhs, __rhs);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)(short)ram.ReadU16(c.T0 + 206u);
                    // TRACKING: LH $v0, 0x00ce($t0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 206u, c.V0);
                    {
                        uint __lhs = c.T1;
                        uint __rhs = c.V0;
                        c.V0 = ((int)__lhs < (int)__rhs) ? 1u : 0u;
                        // TRACKING: SLT $v0, $t1, $v0
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, __lhs, __rhs);
                    }
                    if (c.V0 != 0u) return;
                }
            }
            // Top edge at y = 0, using the same all-three rule.
            c.V0 = (uint)(short)ram.ReadU16(c.T0 + 198u);
            // TRACKING: LH $v0, 0x00c6($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 198u, c.V0);
            if ((int)c.V0 < 0)
            {
                c.V0 = (uint)(short)ram.ReadU16(c.T0 + 202u);
                // TRACKING: LH $v0, 0x00ca($t0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 202u, c.V0);
                if ((int)c.V0 < 0)
                {
                    c.V0 = (uint)(short)ram.ReadU16(c.T0 + 206u);
                    // TRACKING: LH $v0, 0x00ce($t0)
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 206u, c.V0);
                    if ((int)c.V0 < 0) return;
                }
            }
            // These z halves come from the input vertices (+4 of each), not from projected depths.
            // The triangle goes only if all three are negative.
            c.V0 = (uint)(short)ram.ReadU16(c.A0 + 4u);
            // TRACKING: LH $v0, 0x0004($a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 4u, c.V0);
            if ((int)c.V0 < 0)
            {
                c.V0 = (uint)(short)ram.ReadU16(c.A1 + 4u);
                // TRACKING: LH $v0, 0x0004($a1)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 4u, c.V0);
                if ((int)c.V0 < 0)
                {
                    c.V0 = (uint)(short)ram.ReadU16(c.A2 + 4u);
                    // TRACKING: LH $v0, 0x0004($a2)
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 4u, c.V0);
                    if ((int)c.V0 < 0) return;
                }
            }
            // AVSZ3 averages the three screen depths into data register 7. The bias at +64 is
            // added to it next.
            Gte.Avsz3();
            gteWord = Gte.Read(7);
            ram.WriteU32(c.T0 + 60u, gteWord);
            // TRACKING: SWC2 $otz, 0x003c($t0)
            PgxpCpu.Swc2(7, c.T0 + 60u, gteWord);
            c.V1 = ram.ReadU32(c.T0 + 60u);
            // TRACKING: LW $v1, 0x003c($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 60u, c.V1);
            c.V0 = ram.ReadU32(c.T0 + 64u);
            // TRACKING: LW $v0, 0x0040($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 64u, c.V0);
            {
                uint __lhs = c.V1;
                uint __rhs = c.V0;
                c.V1 = __lhs + __rhs;
                // TRACKING: ADD $v1, $v1, $v0
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __lhs, __rhs);
            }
            // The biased depth is written to +60 on both paths, so a rejected triangle still
            // leaves it there. Depth must lie from 0 up to the word at +136, inclusive: raw 90
            // plus bias 10 gives 100, which is linked when the maximum is 100 and dropped when it
            // is 99.
            if ((int)c.V1 < 0)
            {
                ram.WriteU32(c.T0 + 60u, c.V1);
                // TRACKING: SW $v1, 0x003c($t0)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 60u, c.V1);
                return;
            }
            ram.WriteU32(c.T0 + 60u, c.V1);
            // TRACKING: SW $v1, 0x003c($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 60u, c.V1);
            c.V0 = ram.ReadU32(c.T0 + 136u);
            // TRACKING: LW $v0, 0x0088($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 136u, c.V0);
            {
                uint __lhs = c.V0;
                uint __rhs = c.V1;
                c.V0 = ((int)__lhs < (int)__rhs) ? 1u : 0u;
                // TRACKING: SLT $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
            }
            if (c.V0 != 0u) return;
            c.V1 = ram.ReadU32(c.T0 + 4u);
            // TRACKING: LW $v1, 0x0004($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 4u, c.V1);
            c.T4 = ram.ReadU32(c.T0 + 60u);
            // TRACKING: LW $t4, 0x003c($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T0 + 60u, c.T4);
            c.T5 = ram.ReadU32(c.T0 + 56u);
            // TRACKING: LW $t5, 0x0038($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T0 + 56u, c.T5);
            {
                // The primitive goes at the current cursor, and the cursor moves on by its 32
                // bytes. This store happens only after every rejection has passed, so a dropped
                // triangle leaves the cursor and the table untouched.
                uint __lhs = c.V1;
                uint __rhs = 32u;
                c.T6 = __lhs + __rhs;
                // TRACKING: ADDI $t6, $v1, 0x0020
                if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 3, 32, c.T6, __lhs);
            }
            {
                // Ordering-table entries are 4 bytes each, so depth becomes a byte offset. Depth
                // 100 with the table base at +56 selects base + 400.
                uint __val = c.T4;
                uint __sa = 2;
                c.T4 = (__sa > 31) ? 0 : __val << (int)__sa;
                // TRACKING: SLL $t4, $t4, 0x02
                if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, (int)__sa, c.T4, __val);
            }
            {
                uint __lhs = c.T5;
                uint __rhs = c.T4;
                c.T5 = __lhs + __rhs;
                // TRACKING: ADD $t5, $t5, $t4
                if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 12, c.T5, __lhs, __rhs);
            }
            ram.WriteU32(c.T0 + 4u, c.T6);
            // TRACKING: SW $t6, 0x0004($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.T0 + 4u, c.T6);
            // LWL at entry+2 pulls the entry's low three bytes (its 24-bit link) into the top of
            // T6 and keeps T6's old low byte. The shift by 8 below drops that stale byte, leaving
            // only the link the new primitive will point to.
            c.T6 = ram.ReadWordLeft(c.T6, c.T5 + 2u);
            // TRACKING: LWL $t6, 0x0002($t5)
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
            // 0x07000000 puts 7 in the tag's top byte. That is the word count after the tag: a
            // 32-byte primitive is 8 words and the tag is one of them.
            c.T4 = 117440512u;
            // TRACKING: LUI $t4, 0x0700
            if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
            {
                uint __val = c.T6;
                uint __sa = 8;
                c.T6 = (__sa > 31) ? 0 : __val >> (int)__sa;
                // TRACKING: SRL $t6, $t6, 0x08
                if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 14, (int)__sa, c.T6, __val);
            }
            {
                uint __lhs = c.T6;
                uint __rhs = c.T4;
                c.T6 = __lhs | __rhs;
                // TRACKING: OR $t6, $t6, $t4
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(14, 14, 12, c.T6, __lhs, __rhs);
            }
            {
                uint __val = c.V1;
                uint __sa = 8;
                c.T4 = (__sa > 31) ? 0 : __val << (int)__sa;
                // TRACKING: SLL $t4, $v1, 0x08
                if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 3, (int)__sa, c.T4, __val);
            }
            ram.WriteU32(c.V1, c.T6);
            // TRACKING: SW $t6, 0x0000($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.V1, c.T6);
            // SWL at entry+2 writes the top three bytes of cursor<<8 (the primitive's low 24
            // address bits) into the entry's low three bytes and leaves its top byte as it was.
            // With the tag store above, this puts the primitive at the head of that slot's list,
            // so the old link must be read before this write.
            ram.WriteWordLeft(c.T5 + 2u, c.T4);
            // TRACKING: SWL $t4, 0x0002($t5)
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T5 + 2u, c.T4);
            c.V0 = ram.ReadU32(c.T0 + 196u);
            // TRACKING: LW $v0, 0x00c4($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 196u, c.V0);
            c.A0 = ram.ReadU32(c.T0 + 200u);
            // TRACKING: LW $a0, 0x00c8($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 200u, c.A0);
            c.A1 = ram.ReadU32(c.T0 + 204u);
            // TRACKING: LW $a1, 0x00cc($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 204u, c.A1);
            ram.WriteU32(c.V1 + 8u, c.V0);
            // TRACKING: SW $v0, 0x0008($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8u, c.V0);
            ram.WriteU32(c.V1 + 16u, c.A0);
            // TRACKING: SW $a0, 0x0010($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 16u, c.A0);
            ram.WriteU32(c.V1 + 24u, c.A1);
            // TRACKING: SW $a1, 0x0018($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 24u, c.A1);
            // The word at +140 fills primitive bytes +4..+7 (colour and code). The code byte at +7
            // is overwritten after it, so these two stores must keep this order.
            c.V0 = ram.ReadU32(c.T0 + 140u);
            // TRACKING: LW $v0, 0x008c($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 140u, c.V0);
            ram.WriteU32(c.V1 + 4u, c.V0);
            // TRACKING: SW $v0, 0x0004($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
            c.V0 = 36u;
            // TRACKING: ADDIU $v0, $zero, 0x0024
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // 0x24 is the GPU command for a flat-shaded textured triangle. It matches the 32-byte
            // layout: tag, colour/code, then xy words at +8, +16 and +24, each followed by a
            // texture halfword.
            ram.WriteU8(c.V1 + 7u, (byte)c.V0);
            // TRACKING: SB $v0, 0x0007($v1)
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 7u, c.V0);
            // Halfwords +2 and +6 of the record at SP+24 go to +14 and +22, the CLUT and
            // texture-page slots.
            c.V0 = ram.ReadU16(c.T2 + 2u);
            // TRACKING: LH $v0, 0x0002($t2)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T2 + 2u, c.V0);
            c.A0 = ram.ReadU16(c.T2 + 6u);
            // TRACKING: LH $a0, 0x0006($t2)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T2 + 6u, c.A0);
            ram.WriteU16(c.V1 + 14u, (ushort)c.V0);
            // TRACKING: SH $v0, 0x000e($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 14u, c.V0);
            ram.WriteU16(c.V1 + 22u, (ushort)c.A0);
            // TRACKING: SH $a0, 0x0016($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 22u, c.A0);
            // There is one texture coordinate per vertex: from A3 for vertex 0 (+12), from the
            // pointer at SP+16 for vertex 1 (+20), and from the pointer at SP+20 for vertex 2
            // (+28). Only the low 16 bits are stored.
            c.V0 = ram.ReadU32(c.SP + 16u);
            // TRACKING: LW $v0, 0x0010($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
            c.A0 = ram.ReadU16(c.V0);
            // TRACKING: LH $a0, 0x0000($v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
            c.V0 = ram.ReadU32(c.SP + 20u);
            // TRACKING: LW $v0, 0x0014($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20u, c.V0);
            c.A1 = ram.ReadU16(c.A3);
            // TRACKING: LH $a1, 0x0000($a3)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A3, c.A1);
            c.V0 = ram.ReadU16(c.V0);
            // TRACKING: LH $v0, 0x0000($v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
            ram.WriteU16(c.V1 + 12u, (ushort)c.A1);
            // TRACKING: SH $a1, 0x000c($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V1 + 12u, c.A1);
            ram.WriteU16(c.V1 + 20u, (ushort)c.A0);
            // TRACKING: SH $a0, 0x0014($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 20u, c.A0);
            ram.WriteU16(c.V1 + 28u, (ushort)c.V0);
            // TRACKING: SH $v0, 0x001c($v1)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 28u, c.V0);
        }

        /* func_800C22E0 */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1369)]
        public static void func_800C22E0(CpuContext c, IMemory m)
        {
            // A hook in slot 1369 likewise replaces the original body outright.
            System.Action<CpuContext, IMemory> hook = __HookSlots[1369];
            if (hook is not null)
            {
                hook(c, m);
                return;
            }

            func_800C22E0_Orig(c, m);
        }
    }
}
