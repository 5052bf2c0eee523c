/*
 * Two routines run on an emulated CPU context and memory. Each takes its arguments from context
 * registers, carves a stack frame below SP to save registers and the return address, and restores
 * them before returning. Every register or memory change is mirrored to the Pgxp tracker whenever
 * CpuTracking is on. Hud_FBuildSprite__FiiiUli_Orig takes a 20-byte block from a pointer held in
 * memory, links it into a chain and passes it, with its own arguments, to
 * Hud_BuildSprite__FP4SPRTiiiUli. Hud_BuildSpriteFromFont__FP4SPRTcii_Orig gets five values from
 * Font_GetUVWH__FcPiN41 and packs them into the block given in A0. The two hook-slot methods let a
 * registered delegate take the place of the matching _Orig routine.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the next free 20-byte block and links it in front of the word that a fixed pointer
        /// targets. It advances the free pointer, then calls Hud_BuildSprite__FP4SPRTiiiUli with
        /// the block as its first argument and every incoming argument shifted one place right. The
        /// 32-byte frame holds RA at SP+24 and the callee's fifth and sixth arguments at SP+16 and
        /// SP+20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_FBuildSprite__FiiiUli_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint sp = c.SP;
            c.SP = c.SP - 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-32, c.SP, sp);
            }

            // A0, A1 and A2 are parked in T3, T4 and T5 because the linking steps below overwrite
            // those registers. They come back as A1, A2 and A3 just before the call.
            c.T3 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(11, 4, c.T3);
            }

            c.T4 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(12, 5, c.T4);
            }

            c.T5 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(13, 6, c.T5);
            }

            // T2 ends up four bytes above a fixed base. The word at T2 holds the next free block,
            // and the word at the base holds a pointer to the word the block is linked after.
            c.T2 = 528482304;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2);
            }

            {
                uint old = c.T2;
                c.T2 |= 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(10, 10, (ushort)4, c.T2, old);
                }
            }

            // After the OR, A1 is the mask 0x00FFFFFF. The next constant puts 0xFF000000 in T0, so
            // each AND/OR pair below keeps the top byte of one word and takes the low 24 bits of
            // another.
            c.A1 = 16711680;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
            }

            {
                uint old = c.A1;
                c.A1 |= 65535u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, old);
                }
            }

            c.T0 = 4278190080;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
            }

            mem.WriteU32(c.SP + 24, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA);
            }

            // A0 becomes the free block and A2 the pointer read from the base. The block's first
            // word and the target word are then read for merging.
            c.A0 = mem.ReadU32(c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T2, c.A0);
            }

            c.A2 = 528482304;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
            }

            c.A2 = mem.ReadU32(c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.A2, c.A2);
            }

            c.V1 = mem.ReadU32(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0, c.V1);
            }

            c.V0 = mem.ReadU32(c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A2, c.V0);
            }

            {
                // The block's first word keeps its own top byte and takes the target's low 24
                // bits. For example, block word 0x04000000 and target 0x80123456 give 0x04123456,
                // so the block now continues where the target used to point.
                uint old4 = c.V1;
                uint old3 = c.T0;
                c.V1 = old4 & old3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 8, c.V1, old4, old3);
                }
            }

            {
                uint old2 = c.V0;
                uint old1 = c.A1;
                c.V0 = old2 & old1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 5, c.V0, old2, old1);
                }
            }

            {
                uint old3 = c.V1;
                uint old2 = c.V0;
                c.V1 = old3 | old2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, old3, old2);
                }
            }

            mem.WriteU32(c.A0, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A0, c.V1);
            }

            {
                uint old = c.A0;
                // The free pointer moves forward by 20 and is stored back at T2 further down. The
                // next call therefore gets the following block, and whoever fills the free pointer
                // must leave room for each call.
                c.V1 = c.A0 + 20;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 4, (short)20, c.V1, old);
                }
            }

            // SP+48 is the caller's SP+16 from before this frame was carved, which is where the
            // caller put its fifth argument. It is copied to the callee's sixth-argument slot at
            // SP+20.
            c.T1 = mem.ReadU32(c.SP + 48);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.SP + 48, c.T1);
            }

            // The target word is read again after the block's word was written. If A0 and A2 are
            // the same address, this read sees the merged value.
            c.V0 = mem.ReadU32(c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A2, c.V0);
            }

            {
                // A1 holds the low 24 bits of the block's address. For example, a block at
                // 0x800A1000 gives 0x0A1000, which the target word takes in below its own top
                // byte, so the target now points at the block.
                uint old2 = c.A0;
                uint old1 = c.A1;
                c.A1 = old2 & old1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(5, 4, 5, c.A1, old2, old1);
                }
            }

            mem.WriteU32(c.T2, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.T2, c.V1);
            }

            {
                uint old2 = c.V0;
                uint old1 = c.T0;
                c.V0 = old2 & old1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 8, c.V0, old2, old1);
                }
            }

            {
                uint old2 = c.V0;
                uint old1 = c.A1;
                c.V0 = old2 | old1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 5, c.V0, old2, old1);
                }
            }

            // The arguments are rearranged for the callee. A0 stays the block, A1 to A3 take the
            // original A0 to A2, the original A3 goes to SP+16 and the caller's fifth argument is
            // already at SP+20.
            c.A1 = c.T3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 11, c.A1);
            }

            mem.WriteU32(c.A2, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2, c.V0);
            }

            c.A2 = c.T4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 12, c.A2);
            }

            mem.WriteU32(c.SP + 16, c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.SP + 16, c.A3);
            }

            c.A3 = c.T5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 13, c.A3);
            }

            mem.WriteU32(c.SP + 20, c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.SP + 20, c.T1);
            }

            // RA is given a fixed value before the direct call, because the callee may save and
            // restore it. Control comes back through the normal C# return.
            c.RA = 2148347080u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            Hud_BuildSprite__FP4SPRTiiiUli(c, m);

            // RA and SP are restored last, after the callee has finished using the argument slots
            // in this frame.
            c.RA = mem.ReadU32(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA);
            }

            {
                uint old = c.SP;
                c.SP = c.SP + 32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, old);
                }
            }
        }

        /// <summary>
        /// Runs the delegate in hook slot 1492 in place of the original routine when one is
        /// registered. Otherwise it falls through to Hud_BuildSpriteFromFont__FP4SPRTcii_Orig with
        /// the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1492)]
        public static void Hud_BuildSpriteFromFont__FP4SPRTcii(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1492];

            if (hook != null)
            {
                hook(c, m);
                return;
            }

            Hud_BuildSpriteFromFont__FP4SPRTcii_Orig(c, m);
        }

        /// <summary>
        /// Fills the block at A0 from a character code in A1 and two integers in A2 and A3.
        /// Font_GetUVWH__FcPiN41 writes five values into this frame, and they are copied into
        /// fields at offsets 3 through 19 of the block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_BuildSpriteFromFont__FP4SPRTcii_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint sp = c.SP;
            // The 64-byte frame saves S0, S1 and S2 at 48, 52 and 56 and RA at 60. It also
            // reserves five slots at 24, 28, 32, 36 and 40 for the font lookup's outputs.
            c.SP = c.SP - 64;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-64, c.SP, sp);
            }

            // Each saved register is spilled before it is overwritten. S1 keeps the block pointer,
            // S2 keeps A2 and S0 keeps A3 across the call, which frees A0 to A3 for the lookup's
            // arguments.
            mem.WriteU32((c.SP + 52), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 52, c.S1);
            }

            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
            }

            uint __sp;
            __sp = c.SP;
            // The addresses of the slots at SP+36 and SP+40 are stored at SP+16 and SP+20 as the
            // lookup's fifth and sixth arguments. Together with A1 to A3 they make five output
            // pointers.
            c.V0 = c.SP + 36;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)36, c.V0, __sp);
            }

            mem.WriteU32((c.SP + 16), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
            }

            __sp = c.SP;
            c.V0 = c.SP + 40;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)40, c.V0, __sp);
            }

            mem.WriteU32((c.SP + 56), c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 56, c.S2);
            }

            c.S2 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 6, c.S2);
            }

            mem.WriteU32((c.SP + 48), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 48, c.S0);
            }

            c.S0 = c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 7, c.S0);
            }

            uint __a1;
            __a1 = c.A1;
            // Only the low byte of the character argument is passed on, so 0x141 becomes 0x41.
            c.A0 = c.A1 & 255u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 5, (ushort)255, c.A0, __a1);
            }

            __sp = c.SP;
            c.A1 = c.SP + 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)24, c.A1, __sp);
            }

            __sp = c.SP;
            c.A2 = c.SP + 28;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)28, c.A2, __sp);
            }

            __sp = c.SP;
            c.A3 = c.SP + 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, (short)32, c.A3, __sp);
            }

            mem.WriteU32((c.SP + 60), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 60, c.RA);
            }

            mem.WriteU32((c.SP + 20), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20, c.V0);
            }

            c.RA = 2148347164u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            Font_GetUVWH__FcPiN41(c, m);

            // After the lookup, byte 3 of the block is set to 4.
            c.V0 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }

            mem.WriteU8((c.S1 + 3), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
            }

            // The word at offset 4 is a GP-relative word ORed with 0x66000000. Bits already set in
            // its top byte stay set.
            c.V0 = mem.ReadU32((c.GP + 6368));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GP + 6368, c.V0);
            }

            c.V1 = 1711276032u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }

            uint __or;
            __or = c.V0;
            c.V0 |= c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, __or, c.V1);
            }

            mem.WriteU32((c.S1 + 4), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 4, c.V0);
            }

            // Offset 8 gets (A3 + slot 40) << 16 | A2. For example, A3=10, slot 40=8 and A2=20
            // give (18<<16)|20 = 0x00120014. A2 is ORed in unmasked, so it must fit in 16
            // non-negative bits to leave the upper half untouched.
            c.V0 = mem.ReadU32((c.SP + 40));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 40, c.V0);
            }

            __or = c.S0;
            uint __lhs;
            __lhs = (c.S0 + c.V0);
            c.S0 = __lhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 2, c.S0, __or, c.V0);
            }

            __lhs = c.S0;
            c.S0 = c.S0 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 16, c.S0, __lhs);
            }

            __or = c.S0;
            c.S0 |= c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(16, 16, 18, c.S0, __or, c.S2);
            }

            mem.WriteU32((c.S1 + 8), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.S1 + 8, c.S0);
            }

            // Only the lowest byte of the slots at SP+24 and SP+28 is copied, to offsets 12 and
            // 13.
            c.V0 = mem.ReadU8((c.SP + 24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }

            mem.WriteU8((c.S1 + 12), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 12, c.V0);
            }

            c.V0 = mem.ReadU8((c.SP + 28));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }

            mem.WriteU8((c.S1 + 13), (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 13, c.V0);
            }

            // A 16-bit value read from a fixed address goes to offset 14. The halfwords from the
            // slots at SP+32 and SP+36 follow at offsets 16 and 18.
            c.V0 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }

            c.V0 = mem.ReadU16((c.V0 - 5300));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 - 5300, c.V0);
            }

            c.V1 = mem.ReadU16((c.SP + 32));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 32, c.V1);
            }

            c.A0 = mem.ReadU16((c.SP + 36));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.SP + 36, c.A0);
            }

            mem.WriteU16((c.S1 + 14), (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 14, c.V0);
            }

            mem.WriteU16((c.S1 + 16), (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.S1 + 16, c.V1);
            }

            mem.WriteU16((c.S1 + 18), (ushort)c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.S1 + 18, c.A0);
            }

            // RA and the saved registers are restored from the offsets they were spilled to, and
            // then the frame is released. The caller therefore gets S0 to S2 back unchanged.
            c.RA = mem.ReadU32((c.SP + 60));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 60, c.RA);
            }

            c.S2 = mem.ReadU32((c.SP + 56));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 56, c.S2);
            }

            c.S1 = mem.ReadU32((c.SP + 52));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 52, c.S1);
            }

            c.S0 = mem.ReadU32((c.SP + 48));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 48, c.S0);
            }

            uint __sub;
            __sub = c.SP;
            c.SP = c.SP + 64;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)64, c.SP, __sub);
            }
        }

        /// <summary>
        /// Runs the delegate in hook slot 1493 instead of the original routine when one is
        /// registered. Otherwise it calls Hud_BuildF3__FP7POLY_F3P13HudPmx_tShapeiiUl_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1493)]
        public static void Hud_BuildF3__FP7POLY_F3P13HudPmx_tShapeiiUl(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1493];

            if (hook != null)
            {
                hook(c, m);
                return;
            }

            Hud_BuildF3__FP7POLY_F3P13HudPmx_tShapeiiUl_Orig(c, m);
        }
    }
}
