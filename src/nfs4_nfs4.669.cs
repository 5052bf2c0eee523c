/*
 * Recompiled MIPS routines that set the font drawing state and clear a small memory block, each
 * working on CpuContext registers and PSMemory. Public entries with a HookSlot attribute look up
 * __HookSlots first; a non-null delegate replaces the routine, otherwise the matching _Orig body
 * runs. The font routines share GP-relative state: TextColor reads GP+4864 and writes GP+4880,
 * TextTint writes GP+4872, and SetABR writes GP+4876 and GP+4884. TextColor also reads and writes
 * the block at 0x801210A0. Whenever Pgxp.CpuTracking is set, every register or memory step is
 * reported to PgxpCpu, using MIPS register numbers (2=V0, 3=V1, 4=A0, 5=A1).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_nfs4 {

        // ============================================================
        // Force_Pause: clears bytes of the input block at 0x801210A0
        // ============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Force_Pause__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;

            // The start pointer is 0x80120000 + 4176 = 0x80121050, and the end pointer in V1 is 16
            // bytes later, 0x80121060.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = c.V0 + 4176u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(4176)), c.A0, c.V0);
            c.V1 = c.A0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)(16)), c.V1, c.A0);
            c.V0 = (uint)((c.A0 < c.V1) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 3, c.V0, c.A0, c.V1);
            // With these fixed constants A0 < V1 always holds, so this early return is not taken;
            // if it were, it would still copy the end pointer into A1 first.
            if (c.V0 == 0u) {
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                return;
            }
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            // V1 runs 4 bytes ahead of A0, so V1-3, V1-2 and V1 reach offsets 1, 2 and 4 of each
            // 8-byte record starting at A0.
            c.V1 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)(4)), c.V1, c.A0);
            while (true) {
                // Interrupts are polled once per pass, before that pass's stores.
                Interrupts.Poll(c, m);
                memory.WriteU8(c.V1 - 3u, (byte)0);
                // Each cleared byte is also invalidated in the PGXP memory shadow so stale tracked
                // values are not read back.
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 3u, 0u);
                memory.WriteU8(c.V1 - 2u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 2u, 0u);
                memory.WriteU8(c.V1, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, 0u);
                // Trace: the first pass clears 0x80121051, 0x80121052 and 0x80121054, then A0
                // becomes 0x80121058. The second pass clears 0x80121059, 0x8012105A and
                // 0x8012105C, then A0 becomes 0x80121060 and the loop exits.
                c.A0 = c.A0 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(8)), c.A0, c.A0 - 8u);
                c.V0 = (uint)((c.A0 < c.A1) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 5, c.V0, c.A0, c.A1);
                if (c.V0 == 0u) {
                    break;
                }
                c.V1 = c.V1 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(8)), c.V1, c.V1 - 8u);
            }
            // The extra increment after the exit leaves V1 at 0x80121064, matching the register
            // state a caller would observe.
            c.V1 = c.V1 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(8)), c.V1, c.V1 - 8u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1418)]
        public static void func_800CBF54(CpuContext c, IMemory m) {
            // Slot 1418 is read on every call, so a hook installed at runtime takes effect on the
            // next call. A hook that still wants the default behaviour must call the _Orig method
            // itself.
            System.Action<CpuContext, IMemory>? hook = __HookSlots[1418];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_800CBF54_Orig(c, m);
        }

        /// <summary>
        /// With no hook installed this body does nothing, so registers and memory are unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800CBF54_Orig(CpuContext c, IMemory m) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1419)]
        public static void func_800CBF5C(CpuContext c, IMemory m) {
            System.Action<CpuContext, IMemory>? hook = __HookSlots[1419];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_800CBF5C_Orig(c, m);
        }

        /// <summary>
        /// Empty default body for slot 1419; only an installed hook can give this entry any effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800CBF5C_Orig(CpuContext c, IMemory m) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1420)]
        public static void func_800CBF64(CpuContext c, IMemory m) {
            System.Action<CpuContext, IMemory>? hook = __HookSlots[1420];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_800CBF64_Orig(c, m);
        }

        /// <summary>
        /// Empty default body for slot 1420; without a hook the call returns with nothing changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800CBF64_Orig(CpuContext c, IMemory m) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1421)]
        public static void Font_TextColor__Fi(CpuContext c, IMemory m) {
            System.Action<CpuContext, IMemory>? hook = __HookSlots[1421];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Font_TextColor__Fi_Orig(c, m);
        }

        // ============================================================
        // Font_TextColor__Fi: select the CLUT entry for a text colour index
        // ============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Font_TextColor__Fi_Orig(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            c.A1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // A1 points at the shared block 0x801210A0, whose halfwords at +12 and +14 hold the
            // CLUT x and y.
            c.A1 = c.A1 + 4256u;                       // 0x801210A0
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(4256)), c.A1, c.A1 - 4256u);
            uint index = c.A0;
            // Each colour index selects 16 CLUT entries, so index 2 adds 32 to the x base.
            c.A0 = c.A0 << 4;                          // entry offset
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, index);
            // V0 takes the x base from GP+4864 and V1 takes the CLUT y from block offset +14.
            c.V0 = memory.ReadU16(c.GP + 4864u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.GP + 4864u, c.V0);
            c.V1 = memory.ReadU16(c.A1 + 14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 14u, c.V1);
            uint xBase = c.V0;
            c.V0 = xBase + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, xBase, c.A0);
            uint yOrig = c.V1;
            c.V1 = c.V1 << 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 6, c.V1, yOrig);
            // The resulting x is written back to 0x801210AC, and only its low 16 bits are kept.
            memory.WriteU16(c.A1 + 12u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 12u, c.V0);
            uint x = c.V0;
            // The CLUT id packs y into bits 6 and up and x/16 into bits 0–5. For example, base 256
            // with index 2 gives x 288, and 288>>4 = 18. With y 480, 480<<6 = 30720, and 30720 |
            // 18 = 30738, which is stored at GP+4880.
            c.V0 = c.V0 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, x);
            uint xShifted = c.V0;
            c.V0 = c.V0 & 63u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(63)), c.V0, xShifted);
            uint yShifted = c.V1;
            c.V1 = yShifted | c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, yShifted, c.V0);
            memory.WriteU16(c.GP + 4880u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.GP + 4880u, c.V1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1422)]
        public static void Font_TextTint__Fi(CpuContext c, IMemory m) {
            System.Action<CpuContext, IMemory>? hook = __HookSlots[1422];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Font_TextTint__Fi_Orig(c, m);
        }

        // ============================================================
        // Font_TextTint__Fi: 24-bit colour with primitive code 0x66
        // ============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Font_TextTint__Fi_Orig(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // The mask 0x00FFFFFF keeps the low three bytes of the colour argument.
            c.V0 = 1u * 0xFFu * 0x10000u;           // lui v0, 0x00FF = 16711680
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint andPart1 = c.V0;
            c.V0 = c.V0 | 0xFFFFu;                  // or v0, v0, 0xFFFF (16777215)
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0xFFFFu), c.V0, andPart1);
            uint col = c.A0;
            uint mask = c.V0;
            c.A0 = col & mask;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, col, mask);
            c.V0 = 0x66000000u;                     // lui v0, 0x6600 = 1711276032 = 0x66000000
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint col2 = c.A0;
            uint oru = c.V0;
            // The top byte is replaced with 0x66, so 0x12808080 becomes 0x66808080. The full word
            // is stored at GP+4872.
            c.A0 = col2 | oru;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, col2, oru);
            memory.WriteU32(c.GP + 4872u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 4872u, c.A0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1423)]
        public static void Font_SetABR__Fi(CpuContext c, IMemory m) {
            System.Action<CpuContext, IMemory>? hook = __HookSlots[1423];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Font_SetABR__Fi_Orig(c, m);
        }

        // ============================================================
        // Font_SetABR__Fi: Set semi-transparent blend mode
        // ============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Font_SetABR__Fi_Orig(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            uint sp = c.SP;
            // A 24-byte stack frame holds RA at SP+16 across the GetTPage_nfs4 call.
            c.SP = c.SP - 24u;                               // addiu sp, sp, -24
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
            c.V0 = 2148728832u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V0 receives a pointer loaded from 0x80130000 + 28440 = 0x80136F18, and the fields
            // below are read through it.
            c.V0 = memory.ReadU32(c.V0 + 28440u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 28440u, c.V0);
            c.A1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            memory.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // The mode argument is saved at GP+4876 and also passed on to GetTPage_nfs4 in A1.
            memory.WriteU32(c.GP + 4876u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.GP + 4876u, c.A1);
            // A0 takes the low 2 bits of the pointed-to first byte. A2 becomes the low 12 bits of
            // the word at +12, sign-extended, and A3 becomes bits 16–27 of that word,
            // sign-extended. For example, 0x01000140 gives A2 = 320 and A3 = 256.
            c.A2 = memory.ReadU32(c.V0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 12u, c.A2);
            c.A0 = memory.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            uint a2 = c.A2;
            c.A3 = c.A2 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 6, 4, c.A3, a2);
            uint a2b = c.A2;
            c.A2 = c.A2 << 20;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 20, c.A2, a2b);
            uint a0f = c.A0;
            c.A0 = c.A0 & 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)(3)), c.A0, a0f);
            uint a2s = c.A2;
            c.A2 = unchecked((uint)(((int)c.A2) >> 20));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 20, c.A2, a2s);
            uint a3s = c.A3;
            c.A3 = unchecked((uint)(((int)c.A3) >> 20));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 20, c.A3, a3s);
            // RA is set to the fixed return address 0x800CBFFC, so the callee sees the same link
            // value as the native call.
            c.RA = 2148319228u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetTPage_nfs4(c, m);
            // RA is reloaded from the frame, since GetTPage_nfs4 may change it.
            c.RA = memory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            // The low 16 bits of the value returned in V0 are stored at GP+4884.
            memory.WriteU16(c.GP + 4884u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.GP + 4884u, c.V0);
            uint sp2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, sp2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1424)]
        public static void Font_Blit__FiiPviiP12charactertbli(CpuContext c, IMemory m) {
            // Slot 1424 works like the other dispatchers: a non-null hook replaces the blit
            // entirely.
            System.Action<CpuContext, IMemory>? hook = __HookSlots[1424];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Font_Blit__FiiPviiP12charactertbli_Orig(c, m);
        }
    }
}
