/*
 * Runs three game routines through hook slots. Each public entry reads its numbered slot in
 * __HookSlots; if a replacement delegate is there, it runs that and returns, and otherwise it
 * calls the matching _Orig body. The bodies work on a CpuContext register file and PSMemory. When
 * Pgxp.CpuTracking is on, every register or memory step is mirrored to PgxpCpu, so the tracker
 * sees the same values in the same order. The lightning body writes two fields of a fixed global
 * record and then calls Hrz_LightningAddFork with arguments 1, 0, 0. The quad body fills one
 * 40-byte packet of four corner points and links it into a list chosen by an index.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Slot 1473: a replacement gets the same context and memory and takes over completely, so
        /// the _Orig body does not run at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1473)]
        public static void Hrz_CalculateLightning__Fv(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1473];
            if (slot != null) { slot(c, m); return; }
            Hrz_CalculateLightning__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hrz_CalculateLightning__Fv_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            uint t;
            // Moves SP down to reserve a 24-byte frame. RA is saved at SP+16 because the call
            // below overwrites it, and SP and RA are both restored at the end.
            t = c.SP;
            c.SP = (uint)(c.SP + -24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, ((short)(-24)), c.SP, t);
            // V0 becomes a fixed base (upper constant plus 7084). The byte at +100 is cleared and
            // the word at +96 is set to 200 before the call, so Hrz_LightningAddFork runs with
            // these already in memory.
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = (uint)c.V0;
            c.V0 = (uint)(c.V0 + 7084);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, ((short)7084), c.V0, t);
            // Call arguments are A0=1, A1=0 and A2=0; A2 is copied from A1 rather than set on its
            // own.
            c.V1 = 200U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.A0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            p.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            p.WriteU8(c.V0 + 100U, ((byte)0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 100U, 0U);
            p.WriteU32(c.V0 + 96U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 96U, c.V1);
            // RA is loaded with a constant as the call's return address. Right after the call, the
            // caller's RA is read back from SP+16.
            c.RA = 2148340052U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hrz_LightningAddFork__FScScSc(c, m);
            c.RA = p.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            t = (uint)c.SP;
            c.SP = (uint)(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, ((short)24), c.SP, t);
        }

        /// <summary>
        /// Slot 1474 works the same way as the other wrappers: a non-null delegate replaces the
        /// _Orig body entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1474)]
        public static void Hrz_TextureQuad__FP7DVECTORccP11Draw_DCache(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1474];
            if (slot != null) { slot(c, m); return; }
            Hrz_TextureQuad__FP7DVECTORccP11Draw_DCache_Orig(c, m);
        }

        /// <summary>
        /// Inputs: A0 points to two halfwords x,y, the low byte of A1 selects a table entry, the
        /// low byte of A2 fills three bytes, and the word at A3+148 is a list index. A0, A1, A3,
        /// T0-T4, V0 and V1 are overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hrz_TextureQuad__FP7DVECTORccP11Draw_DCache_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            uint t;
            // T4 = 0x1F800004, and the word at 0x1F800000 is read into T2 as the base of a table
            // of 4-byte list slots. The word at T4 is read into T0 as the address where this
            // packet is built.
            c.T4 = 528482304U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
            t = c.T4;
            c.T4 = c.T4 | 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(12, 12, 4, c.T4, t);
            // T1 = 0x00FFFFFF and T3 = 0xFF000000 split a word into its low 24 bits (a link) and
            // its top byte.
            c.T1 = 16711680U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            t = c.T1;
            c.T1 = c.T1 | 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 65535, c.T1, t);
            c.T3 = 4278190080U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            c.V0 = p.ReadU32(c.A3 + 148U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 148U, c.V0);
            c.T2 = 528482304U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            c.T2 = p.ReadU32(c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T2, c.T2);
            c.T0 = p.ReadU32(c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T4, c.T0);
            // The slot address is T2 + index*4; for example, index 5 gives T2+20.
            t = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
            uint t2 = (uint)c.V0;
            uint t3 = (uint)c.T2;
            c.V0 = (uint)(c.V0 + c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, t2, t3);
            c.V1 = p.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
            c.V0 = p.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            // The packet's first word keeps its own top byte and takes the slot's low 24 bits, so
            // the packet now links to whatever the slot pointed to.
            t = c.V1;
            t2 = c.T3;
            c.V1 = (uint)(c.V1 & c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 11, c.V1, t, t2);
            t = c.V0;
            t2 = c.T1;
            c.V0 = (uint)(c.V0 & c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, t, t2);
            t = c.V1;
            t2 = c.V0;
            c.V1 = (uint)(c.V1 | c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t, t2);
            p.WriteU32(c.T0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0, c.V1);
            // The index is read again, with A3 reused as the slot address. The slot then keeps its
            // top byte and takes T0's low 24 bits, which makes this packet the head of that list.
            // The packet's link is written first; otherwise the old link would be lost.
            c.A3 = p.ReadU32(c.A3 + 148U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 148U, c.A3);
            t = c.T0;
            c.V1 = (uint)(c.T0 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 8, ((short)40), c.V1, t);
            t = c.A3;
            c.A3 = (uint)(c.A3 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, t);
            t2 = (uint)c.A3;
            t3 = (uint)c.T2;
            c.A3 = (uint)(c.A3 + c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 10, c.A3, t2, t3);
            c.V0 = p.ReadU32(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
            t = c.T0;
            t2 = c.T1;
            c.T1 = (uint)(c.T0 & c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 8, 9, c.T1, t, t2);
            // The pointer at 0x1F800004 advances by 40, the exact span of bytes written at
            // T0+0..39, so the next call builds after this packet.
            p.WriteU32(c.T4, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T4, c.V1);
            t = c.V0;
            t2 = c.T3;
            c.V0 = (uint)(c.V0 & c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 11, c.V0, t, t2);
            t = c.V0;
            t2 = c.T1;
            c.V0 = (uint)(c.V0 | c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, t, t2);
            p.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            // Fixed bytes go in at +3 (9) and +7 (46). The low byte of A2 is then copied to +4, +5
            // and +6.
            c.V0 = 9U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.T0 + 3U, ((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 3U, c.V0);
            c.V0 = 46U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.T0 + 7U, ((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 7U, c.V0);
            p.WriteU8(c.T0 + 6U, ((byte)c.A2));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 6U, c.A2);
            p.WriteU8(c.T0 + 5U, ((byte)c.A2));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 5U, c.A2);
            p.WriteU8(c.T0 + 4U, ((byte)c.A2));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 4U, c.A2);
            // Corner pairs are written at +8/+10, +16/+18, +24/+26 and +32/+34 as (x,y), (x+16,y),
            // (x,y+16) and (x+16,y+16). For example, x=100, y=50 gives 100,50 / 116,50 / 100,66 /
            // 116,66. The sums wrap to 16 bits on store.
            c.V0 = p.ReadU16(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
            p.WriteU16(c.T0 + 8U, ((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 8U, c.V0);
            c.V0 = p.ReadU16((uint)(c.A0 + 2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2U, c.V0);
            p.WriteU16((uint)(c.T0 + 10), ((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 10U, c.V0);
            c.V0 = p.ReadU16(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
            p.WriteU16((uint)(c.T0 + 24), ((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 24U, c.V0);
            c.V0 = p.ReadU16((uint)(c.A0 + 2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2U, c.V0);
            t = (uint)c.V0;
            c.V0 = (uint)(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, ((short)16), c.V0, t);
            p.WriteU16((uint)(c.T0 + 26), ((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 26U, c.V0);
            c.V0 = p.ReadU16(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
            t = (uint)c.V0;
            c.V0 = (uint)(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, ((short)16), c.V0, t);
            p.WriteU16((uint)(c.T0 + 16), ((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 16U, c.V0);
            c.V0 = p.ReadU16((uint)(c.A0 + 2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2U, c.V0);
            p.WriteU16((uint)(c.T0 + 18), ((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 18U, c.V0);
            c.V0 = p.ReadU16(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
            // The low byte of A1 indexes a table of 4-byte pointers at a fixed address (upper
            // constant plus 15948); for example, A1=0x103 masks to 3 and reads offset 12.
            t = c.A1;
            c.A1 = (uint)(c.A1 & 255);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, ((ushort)255), c.A1, t);
            t2 = (uint)c.V0;
            c.V0 = (uint)(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, ((short)16), c.V0, t2);
            p.WriteU16((uint)(c.T0 + 32), ((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 32U, c.V0);
            c.V0 = p.ReadU16((uint)(c.A0 + 2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2U, c.V0);
            t = c.A1;
            c.A1 = (uint)(c.A1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, t);
            t2 = (uint)c.V0;
            c.V0 = (uint)(c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, ((short)16), c.V0, t2);
            p.WriteU16((uint)(c.T0 + 34), ((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 34U, c.V0);
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.V0;
            c.V0 = (uint)(c.V0 + 15948);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, ((short)15948), c.V0, t);
            t = (uint)c.A1;
            t2 = (uint)c.V0;
            c.A1 = (uint)(c.A1 + c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, t, t2);
            // The selected pointer leads to four words, which are copied to +12, +20, +28 and +36,
            // one after each corner pair. All four are loaded before any store.
            c.V0 = p.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            c.V1 = p.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            c.A0 = p.ReadU32(c.V0 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4U, c.A0);
            c.A1 = p.ReadU32(c.V0 + 8U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 8U, c.A1);
            c.V0 = p.ReadU32(c.V0 + 12U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12U, c.V0);
            p.WriteU32(c.T0 + 12U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 12U, c.V1);
            p.WriteU32(c.T0 + 20U, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T0 + 20U, c.A0);
            p.WriteU32(c.T0 + 28U, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.T0 + 28U, c.A1);
            p.WriteU32(c.T0 + 36U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 36U, c.V0);
        }

        /// <summary>
        /// Slot 1475: with no delegate set, the call goes to
        /// Hrz_SetLightingPosInSky__FP13DRender_tView_Orig with the unchanged context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1475)]
        public static void Hrz_SetLightingPosInSky__FP13DRender_tView(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1475];
            if (slot != null) { slot(c, m); return; }
            Hrz_SetLightingPosInSky__FP13DRender_tView_Orig(c, m);
        }
    }
}
