/*
 * Builds linked lists of 24-bit address words in emulated RAM and routes several GPU calls through
 * hook slots that can replace them. Both clear routines first read a byte at 0x801D6992. When that
 * byte is 2 or more, they call the function whose address is stored at 0x801D698C, passing a fixed
 * address in A0 and the caller's table base and count in A1 and A2. ClearOTag_Orig then links the
 * entries itself, while ClearOTagR_main_Orig passes the table to a function read from offset 0x2C
 * of the structure addressed by 0x801D6988. Both finish by writing a shared terminator word at
 * 0x801D6A50 and pointing one table entry at it. When Pgxp.CpuTracking is on, every register and
 * memory change is mirrored into PGXP shadow state using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled
{
    public static partial class nfs4_main
    {
        /// <summary>
        /// Takes the table base in A0 and the entry count in A1. On return, V0 holds the address of
        /// the entry that received the terminator link. Example with A1 = 3 and base 0x80100000:
        /// entries 0 and 1 get 0x00100004 and 0x00100008, and entry 2 at 0x80100008 gets
        /// 0x001D6A50.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearOTag_Orig(CpuContext c, IMemory m)
        {
            // The method requires m to be a PSMemory; any other IMemory implementation makes this
            // cast throw.
            PSMemory ram = (PSMemory)m;
            c.V0 = 0x801D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // PGXP marks V0 as untracked after this byte load rather than recording a value for
            // it.
            c.V0 = ram.ReadU8(c.V0 + 0x6992);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Opens a 32-byte frame holding S0 at +16, S1 at +20 and RA at +24, all of which are
            // restored at the end.
            uint tmp0_0 = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, tmp0_0);
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 and S1 are callee-saved registers, so the table base and count survive the
            // dispatched call below.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            ram.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            uint tmp0_1 = c.V0;
            // V0 becomes 1 when the gating byte is 0 or 1, which skips the callback; a value of 2
            // or more takes the else branch.
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, tmp0_1);
            if (c.V0 != 0)
            {
                // RA is stored in both branches because the else branch overwrites it before its
                // call, and the epilogue reloads it from +24 either way.
                ram.WriteU32(c.SP + 24u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            }
            else
            {
                ram.WriteU32(c.SP + 24u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
                c.V0 = 0x801D0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Fetches the callback address from the word at 0x801D698C; the call receives A0 =
                // 0x801D0200, plus the table base and count in A1 and A2.
                c.V0 = ram.ReadU32(c.V0 + 0x698c);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x698c, c.V0);
                c.A0 = 0x801D0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint tmp1_3 = c.A0;
                c.A0 = c.A0 + 0x200u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x200, c.A0, tmp1_3);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.A2 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                // RA is set to the guest return address before dispatching to the address held in
                // V0.
                c.RA = 0x801D1D14u;
                Dispatcher.Call(c, m, c.V0);
            }
            uint tmp1_5 = c.S1;
            // S1 now holds count - 1, the number of entries that get linked to their successor.
            // With a count of 1 it is zero, so the loop is skipped and the base entry itself
            // receives the terminator link.
            c.S1 = c.S1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, tmp1_5);
            if (c.S1 == 0)
            {
                c.A1 = 0x00FF0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            }
            else
            {
                c.A1 = 0x00FF0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                tmp0_1 = c.A1;
                // A1 = 0x00FFFFFF masks the next entry's address to 24 bits, and A2 = 0xFF000000
                // keeps the entry's top byte.
                c.A1 = c.A1 | 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)0xFFFF, c.A1, tmp0_1);
                c.A2 = 0xFF000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                while (true)
                {
                    // Lets the runtime service pending interrupts once per iteration of this loop.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    uint tmp0_35 = c.S1;
                    // The counter is decremented before the entry is written and tested after, so
                    // the body runs count - 1 times.
                    c.S1 = c.S1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, tmp0_35);
                    uint tmp1_20 = c.S0;
                    c.A0 = c.S0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)4, c.A0, tmp1_20);
                    // Clearing byte +3, the top byte of the little-endian word, before reading the
                    // word back means the top byte kept by the mask is zero. The stored word is
                    // then just the 24-bit next address: for example, the entry at 0x80100000 gets
                    // 0x00100004.
                    ram.WriteU8(c.S0 + 3u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
                    c.V0 = ram.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                    uint tmp1_24 = c.A0;
                    uint tmp2_25 = c.A1;
                    c.V1 = c.A0 & c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 5, c.V1, tmp1_24, tmp2_25);
                    uint tmp0_28 = c.V0;
                    uint tmp1_29 = c.A2;
                    c.V0 = c.V0 & c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, tmp0_28, tmp1_29);
                    tmp0_35 = c.V0;
                    uint tmp1_35 = c.V1;
                    c.V0 = c.V0 | c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp0_35, tmp1_35);
                    ram.WriteU32(c.S0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                    if (c.S1 == 0)
                        break;
                    c.S0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                }
                // Advances S0 to the entry after the last one linked; that final entry is the one
                // given the terminator link below.
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            }
            // Builds the terminator. 0x801D6A50 receives 0x041D6A3C, which is the low 24 bits of
            // 0x801D6A3C with 0x04 in the top byte. The entry in S0 receives 0x001D6A50, so it
            // links to that word.
            c.A2 = 0x00FF0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint tmp0_38 = c.A2;
            c.A2 = c.A2 | 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)0xFFFF, c.A2, tmp0_38);
            // V0 keeps the entry address, and this is also the value the caller sees in V0 on
            // return.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.A1 = 0x801D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint tmp1_41 = c.A1;
            c.A1 = c.A1 + 0x6a50u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x6a50, c.A1, tmp1_41);
            c.V1 = 0x801D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tmp1_44 = c.V1;
            c.V1 = c.V1 + 0x6a3cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x6a3c, c.V1, tmp1_44);
            uint tmp1_45 = c.V1;
            uint tmp2_45 = c.A2;
            c.V1 = c.V1 & c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, tmp1_45, tmp2_45);
            c.A0 = 0x04000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint tmp1_49 = c.V1;
            uint tmp2_49 = c.A0;
            c.V1 = c.V1 | c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, tmp1_49, tmp2_49);
            ram.WriteU32(c.A1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
            uint tmp1_53 = c.A1;
            uint tmp2_53 = c.A2;
            c.A1 = c.A1 & c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 6, c.A1, tmp1_53, tmp2_53);
            ram.WriteU32(c.V0, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0, c.A1);
            // Restores RA, S1 and S0 from the frame and releases the 32 bytes, leaving the
            // caller's saved registers as they were.
            c.RA = ram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint tmp1_60 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x20, c.SP, tmp1_60);
        }
        /// <summary>
        /// Hook slot 65 lets an installed handler replace ClearOTagR_main_Orig completely; the
        /// _Orig method runs only when the slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(65)]
        public static void ClearOTagR_main(CpuContext c, IMemory m)
        {
            var h = __HookSlots[65];
            if (h != null) { h(c, m); return; }
            ClearOTagR_main_Orig(c, m);
        }

        /// <summary>
        /// Uses the same frame, gating byte and callback pattern as ClearOTag_Orig, but the
        /// callback gets A0 = 0x801D0218. The entries are cleared by an indirect call instead of an
        /// inline loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearOTagR_main_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.V0 = 0x801D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ram.ReadU8(c.V0 + 0x6992);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint tmp0_0 = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, tmp0_0);
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            ram.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            uint tmp0_1 = c.V0;
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, tmp0_1);
            if (c.V0 != 0)
            {
                ram.WriteU32(c.SP + 24u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            }
            else
            {
                ram.WriteU32(c.SP + 24u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
                c.A0 = 0x801D0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint tmp1_2 = c.A0;
                c.A0 = c.A0 + 0x218u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x218, c.A0, tmp1_2);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.V0 = 0x801D0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ram.ReadU32(c.V0 + 0x698c);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x698c, c.V0);
                c.A2 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                c.RA = 0x801D1DE0u;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = 0x801D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads a structure pointer from 0x801D6988, then reads the function address at offset
            // 0x2C of that structure. The call receives the base in A0 and the count in A1; S0 and
            // S1 keep both values across it.
            c.V0 = ram.ReadU32(c.V0 + 0x6988);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x6988, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.V0 = ram.ReadU32(c.V0 + 0x2cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x2c, c.V0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 0x801D1DFCu;
            Dispatcher.Call(c, m, c.V0);
            // Unlike ClearOTag_Orig, S0 is never advanced here, so the terminator link goes into
            // the entry at the base address itself, and V0 returns that base.
            c.A2 = 0x00FF0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint tmp0_2 = c.A2;
            c.A2 = c.A2 | 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)0xFFFF, c.A2, tmp0_2);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.A1 = 0x801D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint tmp1_14 = c.A1;
            c.A1 = c.A1 + 0x6a50u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x6a50, c.A1, tmp1_14);
            c.V1 = 0x801D0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tmp1_17 = c.V1;
            c.V1 = c.V1 + 0x6a3cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x6a3c, c.V1, tmp1_17);
            uint tmp1_18 = c.V1;
            uint tmp2_18 = c.A2;
            c.V1 = c.V1 & c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, c.V1, tmp1_18, tmp2_18);
            c.A0 = 0x04000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint tmp1_22 = c.V1;
            uint tmp2_22 = c.A0;
            c.V1 = c.V1 | c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, tmp1_22, tmp2_22);
            ram.WriteU32(c.A1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
            uint tmp1_26 = c.A1;
            uint tmp2_26 = c.A2;
            c.A1 = c.A1 & c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 6, c.A1, tmp1_26, tmp2_26);
            ram.WriteU32(c.V0, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0, c.A1);
            // Reloads RA, S1 and S0 from the frame slots written in the prologue, then pops the 32
            // bytes.
            c.RA = ram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint tmp1_33 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x20, c.SP, tmp1_33);
        }
        /// <summary>
        /// Slot 66 lets a hook replace DrawPrim; otherwise DrawPrim_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(66)]
        public static void DrawPrim(CpuContext c, IMemory m)
        {
            var h = __HookSlots[66];
            if (h != null) { h(c, m); return; }
            DrawPrim_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawPrim_Orig(CpuContext c, IMemory m)
        {
            // Passes the context and memory unchanged to the runtime's LibGpu.DrawPrim instead of
            // running translated guest code.
            RecompOne.Runtime.Sdk.LibGpu.DrawPrim(c, m);
            return;
        }
        /// <summary>
        /// Slot 67 lets a hook replace DrawOTag_main; otherwise DrawOTag_main_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(67)]
        public static void DrawOTag_main(CpuContext c, IMemory m)
        {
            var h = __HookSlots[67];
            if (h != null) { h(c, m); return; }
            DrawOTag_main_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawOTag_main_Orig(CpuContext c, IMemory m)
        {
            // Passes the context and memory unchanged to the runtime's LibGpu.DrawOTag.
            RecompOne.Runtime.Sdk.LibGpu.DrawOTag(c, m);
            return;
        }
        /// <summary>
        /// Slot 68 lets a hook replace PutDrawEnv_main; otherwise PutDrawEnv_main_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(68)]
        public static void PutDrawEnv_main(CpuContext c, IMemory m)
        {
            var h = __HookSlots[68];
            if (h != null) { h(c, m); return; }
            PutDrawEnv_main_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PutDrawEnv_main_Orig(CpuContext c, IMemory m)
        {
            // Passes the context and memory unchanged to the runtime's LibGpu.PutDrawEnv.
            RecompOne.Runtime.Sdk.LibGpu.PutDrawEnv(c, m);
            return;
        }
        /// <summary>
        /// Slot 69 routes DrawOTagEnv to an installed hook and falls back to DrawOTagEnv_Orig when
        /// the slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(69)]
        public static void DrawOTagEnv(CpuContext c, IMemory m)
        {
            var h = __HookSlots[69];
            if (h != null) { h(c, m); return; }
            DrawOTagEnv_Orig(c, m);
        }
    }
}
