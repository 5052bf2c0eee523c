/*
 * Draws a cached set of sky star points. Sky_RenderStars__FP13Draw_SkyCachei hands control to hook
 * slot 1483 when that slot holds a hook, and otherwise runs its _Orig body, which works on the
 * guest registers in CpuContext and on guest memory through PSMemory. The body sets a translation
 * from a zeroed 12-byte stack block. It then walks an array of 8-byte vertices, projects each one
 * with the GTE and clips the screen point against limits in the record passed in A0. Each point
 * that passes becomes a 12-byte packet linked into the slot picked by A1, drawn from a packet
 * pointer held at scratchpad address 0x1F800004. Hrz_BuildHorizon__FP13DRender_tView has only the
 * same hook-or-_Orig dispatch, in slot 1484.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // --- Sky_RenderStars(Draw_SkyCache *a0, int a1) ---
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1483)]
        public static void Sky_RenderStars__FP13Draw_SkyCachei(CpuContext c, IMemory m)
        {
            // A hook placed in slot 1483 replaces the whole body. It gets the same context and
            // memory and must leave the registers and stack as the caller expects, because the
            // _Orig body is then skipped.
            var hook = __HookSlots[1483];
            if (hook != null) { hook(c, m); return; }
            Sky_RenderStars__FP13Draw_SkyCachei_Orig(c, m);
        }

        /// <summary>
        /// Arguments arrive as guest registers: A0 points to the cache record, whose shorts at
        /// +0x10 and +0x12 are the inclusive X and Y limits, and A1 is the slot index. S0 to S3 and
        /// RA are saved in an 88-byte frame and restored on exit, so callers see them unchanged.
        /// Each Pgxp call after a register or memory operation only mirrors that operation for
        /// precision tracking; it does not change the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sky_RenderStars__FP13Draw_SkyCachei_Orig(CpuContext c, IMemory m)
        {
            // The IMemory is cast to PSMemory, so this body only works when the concrete type is
            // PSMemory.
            var psmem = (PSMemory)m;
            uint ctx_SP_0 = c.SP;
            c.SP = c.SP + 0xFFFFFFA8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xFFA8), c.SP, ctx_SP_0); }
            psmem.WriteU32(c.SP + 0x48, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x48, c.S2); }
            c.S2 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            psmem.WriteU32(c.SP + 0x4C, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x4C, c.S3); }
            c.S3 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 5, c.S3); }
            psmem.WriteU32(c.SP + 0x44, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x44, c.S1); }
            // S1 is a Y offset added to every projected point. It is 0x78 by default and becomes
            // 0x3C only when the word at 0x801144B0 equals exactly 1.
            c.S1 = 0x00000078; if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = psmem.ReadU32(c.V0 + 0x44B0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0x44B0, c.V1); }
            c.V0 = 0x00000001; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            psmem.WriteU32(c.SP + 0x50, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x50, c.RA); }
            // Both branches save S0 at SP+0x40. Only the equal-to-1 branch replaces the Y offset.
            if (c.V1 != c.V0)
            {
                psmem.WriteU32(c.SP + 0x40, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x40, c.S0); }
            }
            else
            {
                psmem.WriteU32(c.SP + 0x40, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x40, c.S0); }
                c.S1 = 0x0000003C; if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            }
            uint ctx_SP_4 = c.SP;
            // memset(SP+0x10, 0, 12) clears a 12-byte block. HrzSetPsxTranslation then reads that
            // block, so the clear must come first.
            c.A0 = c.SP + 0x10; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)0x0010), c.A0, ctx_SP_4); }
            c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            // S0 is loaded here, before the calls. It is a callee-saved register, so it keeps its
            // value across memset and HrzSetPsxTranslation.
            c.S0 = psmem.ReadU32(c.GP + 0x1324); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.GP + 0x1324, c.S0); }
            c.A2 = 0x0000000C; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 0x800D1F0C; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            memset(c, m);
            uint ctx_SP_8 = c.SP;
            c.A0 = c.SP + 0x10; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)0x0010), c.A0, ctx_SP_8); }
            c.RA = 0x800D1F14; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            HrzSetPsxTranslation__FP8coorddef(c, m);
            // The star count is the word at offset 0x44 of the record that GP+0x1338 points to. A
            // count of zero or less skips the loop, so no packets are written.
            c.V0 = psmem.ReadU32(c.GP + 0x1338); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 0x1338, c.V0); }
            c.V0 = psmem.ReadU32(c.V0 + 0x44); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x44, c.V0); }
            if ((int)c.V0 <= 0)
            {
                c.A2 = 0x00000000; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            }
            else
            {
                c.A2 = 0x00000000; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                // These registers stay fixed for the whole loop. T0 holds the scratchpad address
                // of the current packet pointer. A3 keeps the low 24 bits, the link part. T1 keeps
                // the top byte of a tag word.
                c.T0 = 0x1F800000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                uint ctx_T0_0 = c.T0;
                c.T0 = c.T0 | 0x00000004;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(8, 8, 0x0004, c.T0, ctx_T0_0); }
                c.A3 = 0x00FF0000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
                uint ctx_A3_0 = c.A3;
                c.A3 = c.A3 | 0x0000FFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(7, 7, 0xFFFF, c.A3, ctx_A3_0); }
                c.T1 = 0xFF000000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
                do
                {
                    // Interrupts are polled once per star, so a long list still lets pending
                    // interrupts be serviced.
                    Interrupts.Poll(c, m);
                    // Each vertex is two words, loaded into GTE registers 0 and 1 before Rtps
                    // projects it. S0 then moves on by 8 whether or not the star is drawn, so the
                    // vertex index keeps pace with A2.
                    uint gte_vxy0 = psmem.ReadU32(c.S0);
                    Gte.Write(0, gte_vxy0);
                    PgxpCpu.Lwc2(0, c.S0, gte_vxy0);
                    uint gte_vz0 = psmem.ReadU32(c.S0 + 0x4);
                    Gte.Write(1, gte_vz0);
                    PgxpCpu.Lwc2(1, c.S0 + 0x4, gte_vz0);
                    Gte.Rtps(0x00000000C, false);
                    uint ctx_S0_0 = c.S0;
                    c.S0 = c.S0 + 0x8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 0x8, c.S0, ctx_S0_0); }
                    uint ctx_SP_12 = c.SP;
                    c.V0 = c.SP + 0x38; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)0x0038), c.V0, ctx_SP_12); }
                    // GTE register 19 is stored to SP+0x38 and read back as a signed word. A value
                    // of zero or less rejects the star, and no other GTE result is used for it.
                    uint gte_mac0 = Gte.Read(19);
                    psmem.WriteU32(c.V0, gte_mac0);
                    PgxpCpu.Swc2(19, c.V0, gte_mac0);
                    c.V0 = psmem.ReadU32(c.SP + 0x38); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x38, c.V0); }
                    if ((int)c.V0 <= 0)
                    {
                        uint ctx_SP_14 = c.SP;
                        c.V0 = c.SP + 0x20; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)0x0020), c.V0, ctx_SP_14); }
                    }
                    else
                    {
                        uint ctx_SP_16 = c.SP;
                        c.V0 = c.SP + 0x20; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)0x0020), c.V0, ctx_SP_16); }
                        // The projected screen word (register 14) is stored at SP+0x20, with X in
                        // its low half. Registers 25 to 27 go to SP+0x28 to SP+0x30. Only the
                        // register 26 copy at SP+0x2C is used afterwards.
                        uint gte_sxy2 = Gte.Read(14);
                        psmem.WriteU32(c.V0, gte_sxy2);
                        PgxpCpu.Swc2(14, c.V0, gte_sxy2);
                        uint ctx_SP_20 = c.SP;
                        c.V0 = c.SP + 0x28; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)0x0028), c.V0, ctx_SP_20); }
                        uint gte_mac1 = Gte.Read(25);
                        psmem.WriteU32(c.V0, gte_mac1);
                        PgxpCpu.Swc2(25, c.V0, gte_mac1);
                        uint gte_mac2 = Gte.Read(26);
                        psmem.WriteU32(c.V0 + 0x4, gte_mac2);
                        PgxpCpu.Swc2(26, c.V0 + 0x4, gte_mac2);
                        uint gte_mac3 = Gte.Read(27);
                        psmem.WriteU32(c.V0 + 0x8, gte_mac3);
                        PgxpCpu.Swc2(27, c.V0 + 0x8, gte_mac3);
                        c.V0 = psmem.ReadU32(c.SP + 0x2C); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x2C, c.V0); }
                        c.A0 = (uint)(short)psmem.ReadU16(c.SP + 0x20); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.SP + 0x20, c.A0); }
                        uint ctx_V0_0 = c.V0;
                        // Y is replaced by register 26 shifted right by 2 (arithmetic shift) plus
                        // the offset, and written over the high half of the screen word. Example:
                        // 400 gives 100, plus 0x78 (120) makes 220, or 160 when the offset is
                        // 0x3C. Only the low 16 bits are kept.
                        c.V0 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, ctx_V0_0); }
                        c.V1 = c.V0 + c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 17, c.V1, c.V0, c.S1); }
                        psmem.WriteU16(c.SP + 0x22, (ushort)c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x22, c.V1); }
                        c.V0 = (uint)(short)psmem.ReadU16(c.S2 + 0x10); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x10, c.V0); }
                        uint ctx_V0_1 = c.V0;
                        // Clipping keeps a star only if 0 <= X <= limit at +0x10 and 0 <= Y <=
                        // limit at +0x12, with both sides inclusive. Example: with an X limit of
                        // 320, X = 320 passes and X = 321 or -1 is dropped. Y is sign-extended
                        // from the stored half-word before it is compared.
                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, ctx_V0_1, c.A0); }
                        if (c.V0 == 0)
                        {
                            if ((int)c.A0 < 0)
                            {
                                uint ctx_V1_0 = c.V1;
                                c.V1 = c.V1 << 16;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, ctx_V1_0); }
                            }
                            else
                            {
                                uint ctx_V1_1 = c.V1;
                                c.V1 = c.V1 << 16;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, ctx_V1_1); }
                                c.V0 = (uint)(short)psmem.ReadU16(c.S2 + 0x12); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x12, c.V0); }
                                uint ctx_V1_2 = c.V1;
                                c.V1 = (uint)((int)c.V1 >> 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, ctx_V1_2); }
                                uint ctx_V0_2 = c.V0;
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, ctx_V0_2, c.V1); }
                                if (c.V0 == 0)
                                {
                                    if ((int)c.V1 < 0)
                                    {
                                        // The slot address is the table base (the word at
                                        // scratchpad 0x1F800000) plus A1 times 4. A1 is not
                                        // range-checked here.
                                        c.A1 = c.S3 << 2;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 19, 2, c.A1, c.S3); }
                                    }
                                    else
                                    {
                                        c.A1 = c.S3 << 2;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 19, 2, c.A1, c.S3); }
                                        c.V0 = 0x1F800000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                        c.V0 = psmem.ReadU32(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                                        // The new packet's tag takes the slot's low 24 bits and
                                        // keeps its own top byte. The slot's low 24 bits are then
                                        // set to the packet address, while the slot's top byte is
                                        // kept. This puts the packet at the head of that slot's
                                        // chain.
                                        c.A0 = psmem.ReadU32(c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T0, c.A0); }
                                        uint ctx_A1_0 = c.A1;
                                        c.A1 = c.A1 + c.V0;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, ctx_A1_0, c.V0); }
                                        c.V1 = psmem.ReadU32(c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                                        c.V0 = psmem.ReadU32(c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); }
                                        uint ctx_V1_3 = c.V1;
                                        c.V1 = c.V1 & c.T1;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 9, c.V1, ctx_V1_3, c.T1); }
                                        uint ctx_V0_3 = c.V0;
                                        c.V0 = c.V0 & c.A3;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 7, c.V0, ctx_V0_3, c.A3); }
                                        uint ctx_V1_4 = c.V1;
                                        c.V1 = c.V1 | c.V0;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, ctx_V1_4, c.V0); }
                                        psmem.WriteU32(c.A0, c.V1);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
                                        c.V1 = psmem.ReadU32(c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
                                        // The packet pointer at 0x1F800004 moves forward by 12
                                        // bytes, the size of the packet written here. Later stars
                                        // and later users of that pointer therefore get fresh
                                        // space.
                                        c.V0 = c.A0 + 0xC;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, unchecked((short)0x000C), c.V0, c.A0); }
                                        psmem.WriteU32(c.T0, c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T0, c.V0); }
                                        c.V0 = c.A0 & c.A3;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 4, 7, c.V0, c.A0, c.A3); }
                                        uint ctx_V1_5 = c.V1;
                                        c.V1 = c.V1 & c.T1;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 9, c.V1, ctx_V1_5, c.T1); }
                                        uint ctx_V1_6 = c.V1;
                                        c.V1 = c.V1 | c.V0;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, ctx_V1_6, c.V0); }
                                        psmem.WriteU32(c.A1, c.V1);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
                                        // The colour word comes from the table at GP+0x1328,
                                        // indexed by the loop counter A2 times 4. Every vertex,
                                        // drawn or not, therefore keeps its own colour entry.
                                        c.V1 = psmem.ReadU32(c.GP + 0x1328); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 0x1328, c.V1); }
                                        c.V0 = c.A2 << 2;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 2, c.V0, c.A2); }
                                        uint ctx_V0_4 = c.V0;
                                        c.V0 = c.V0 + c.V1;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, ctx_V0_4, c.V1); }
                                        c.V1 = psmem.ReadU32(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
                                        c.V0 = 0x00000002; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                        // Byte 3 of the tag is set to 2, matching the two words
                                        // that follow the tag. The colour word is written to +4
                                        // before 0x68 goes into byte +7, so that byte overwrites
                                        // the colour word's top byte. Swapping these two writes
                                        // would lose the 0x68.
                                        psmem.WriteU8(c.A0 + 0x3, (byte)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0x3, c.V0); }
                                        c.V0 = 0x00000068; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                        psmem.WriteU32(c.A0 + 0x4, c.V1);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 0x4, c.V1); }
                                        psmem.WriteU8(c.A0 + 0x7, (byte)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0x7, c.V0); }
                                        c.V0 = psmem.ReadU32(c.SP + 0x20); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x20, c.V0); }
                                        psmem.WriteU32(c.A0 + 0x8, c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0x8, c.V0); }
                                    }
                                }
                            }
                        }
                    }
                    // The count is read again from memory on every pass. If that word changes
                    // while the loop runs, the number of stars processed changes too. The loop
                    // keeps going while A2 < count, comparing signed values.
                    c.V0 = psmem.ReadU32(c.GP + 0x1338); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 0x1338, c.V0); }
                    c.V0 = psmem.ReadU32(c.V0 + 0x44); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x44, c.V0); }
                    uint ctx_A2_0 = c.A2;
                    c.A2 = c.A2 + 0x00000001;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 0x0001, c.A2, ctx_A2_0); }
                    uint ctx_V0_5 = c.V0;
                    c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 2, c.V0, c.A2, ctx_V0_5); }
                }
                while (c.V0 != 0);
            }
            // The saved registers and the frame are restored in the opposite order from the
            // prologue, leaving SP where the caller had it.
            c.RA = psmem.ReadU32(c.SP + 0x50); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x50, c.RA); }
            c.S3 = psmem.ReadU32(c.SP + 0x4C); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x4C, c.S3); }
            c.S2 = psmem.ReadU32(c.SP + 0x48); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x48, c.S2); }
            c.S1 = psmem.ReadU32(c.SP + 0x44); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x44, c.S1); }
            c.S0 = psmem.ReadU32(c.SP + 0x40); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x40, c.S0); }
            uint ctx_SP_24 = c.SP;
            c.SP = c.SP + 0x58;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x58, c.SP, ctx_SP_24); }
            return;
        }

        // --- Hrz_BuildHorizon(DRender_tView *rview) ---
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1484)]
        public static void Hrz_BuildHorizon__FP13DRender_tView(CpuContext c, IMemory m)
        {
            // With slot 1484 empty, Hrz_BuildHorizon__FP13DRender_tView_Orig runs with the same
            // CpuContext and IMemory. A non-null hook runs instead of it and returns at once.
            var hook = __HookSlots[1484];
            if (hook != null) { hook(c, m); return; }
            Hrz_BuildHorizon__FP13DRender_tView_Orig(c, m);
        }
    }
}
