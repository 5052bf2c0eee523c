/*
 * Loads 3x3 matrices into the GTE's rotation registers and fills a weather parameter block, with
 * each public entry point first checking a hook slot. The matrix routines build a 32-byte scratch
 * frame on the emulated stack: nine signed 16-bit elements at offsets 0 to 0x10 and three zero
 * words at 0x14 to 0x1C. They then read that frame back as eight words into GTE control registers
 * 0 to 7, so the translation part is always cleared. Weather_InitSnow writes fixed constants into
 * a block in main memory. Every register or memory step is mirrored to PGXP only while
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

using u64 = ulong;
using s64 = long;

using u32 = uint;
using s32 = int;

using u16 = ushort;
using s16 = short;

using u8 = byte;
using s8 = sbyte;


namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes a matrix pointer in A0 whose nine 32-bit elements lie at offsets 0 to 0x20,
        /// divides each by 16 with an arithmetic shift and packs the results as halfwords for the
        /// GTE. Each group of three loads takes offsets k, k+12 and k+24 and writes them to
        /// consecutive halfwords, so the source's 12-byte rows land as columns in the packed
        /// layout. It clobbers V0, V1, A0, A1 and T4 to T6, and restores SP on exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_SetMatrix__FP10matrixtdef_Orig(CpuContext c, IMemory m)
        {
            // The cast is needed because loads and stores go through PSMemory; if m is any other
            // IMemory this throws InvalidCastException.
            PSMemory p = (PSMemory)m;
            u32 sp = c.SP;
            // Reserves the 32-byte scratch frame. The matching release at the end must stay in
            // step, or the caller's SP is left off by 0x20.
            c.SP -= 0x20U;
            if (Pgxp.CpuTracking) { Addi(29U, 29U, unchecked((s16)/*0xFFE0*/(-0x20)), c.SP, sp); }
            c.V0 = p.ReadU32(c.A0 + 0x0U);
            if (Pgxp.CpuTracking) { Lw(2U, c.A0 + 0x0U, c.V0); }
            c.V1 = p.ReadU32(c.A0 + 0xCU);
            if (Pgxp.CpuTracking) { Lw(3U, c.A0 + 0xCU, c.V1); }
            c.A1 = p.ReadU32(c.A0 + 0x18U);
            if (Pgxp.CpuTracking) { Lw(5U, c.A0 + 0x18U, c.A1); }
            u32 sra1 = c.V0;
            // The signed shift keeps the sign: 0x10000 becomes 0x1000 (4096) and -0x10000 becomes
            // -0x1000, whereas a logical shift would turn negatives into large positives.
            c.V0 = unchecked((u32)((int)c.V0 >> 4));
            if (Pgxp.CpuTracking) { Sra(2U, 2U, 4, c.V0, sra1); }
            u32 sra2 = c.V1;
            c.V1 = unchecked((u32)((int)c.V1 >> 4));
            if (Pgxp.CpuTracking) { Sra(3U, 3U, 4, c.V1, sra2); }
            u32 sra3 = c.A1;
            c.A1 = unchecked((u32)((int)c.A1 >> 4));
            if (Pgxp.CpuTracking) { Sra(5U, 5U, 4, c.A1, sra3); }
            // Only the low 16 bits survive, so shifted values must fit in -32768..32767. Inputs
            // outside -524288..524287 lose their top bits: 0x90000 >> 4 = 0x9000 is stored and
            // later read as -28672.
            p.WriteU16(c.SP + 0x0U, unchecked((u16)c.V0));
            if (Pgxp.CpuTracking) { Sh(2U, c.SP + 0x0U, c.V0); }
            p.WriteU16(c.SP + 0x2U, unchecked((u16)c.V1));
            if (Pgxp.CpuTracking) { Sh(3U, c.SP + 0x2U, c.V1); }
            p.WriteU16(c.SP + 0x4U, unchecked((u16)c.A1));
            if (Pgxp.CpuTracking) { Sh(5U, c.SP + 0x4U, c.A1); }
            c.V0 = p.ReadU32(c.A0 + 0x4U);
            if (Pgxp.CpuTracking) { Lw(2U, c.A0 + 0x4U, c.V0); }
            c.V1 = p.ReadU32(c.A0 + 0x10U);
            if (Pgxp.CpuTracking) { Lw(3U, c.A0 + 0x10U, c.V1); }
            c.A1 = p.ReadU32(c.A0 + 0x1CU);
            if (Pgxp.CpuTracking) { Lw(5U, c.A0 + 0x1CU, c.A1); }
            u32 sra4 = c.V0;
            c.V0 = unchecked((u32)((int)c.V0 >> 4));
            if (Pgxp.CpuTracking) { Sra(2U, 2U, 4, c.V0, sra4); }
            u32 sra5 = c.V1;
            c.V1 = unchecked((u32)((int)c.V1 >> 4));
            if (Pgxp.CpuTracking) { Sra(3U, 3U, 4, c.V1, sra5); }
            u32 sra6 = c.A1;
            c.A1 = unchecked((u32)((int)c.A1 >> 4));
            if (Pgxp.CpuTracking) { Sra(5U, 5U, 4, c.A1, sra6); }
            p.WriteU16(c.SP + 0x6U, unchecked((u16)c.V0));
            if (Pgxp.CpuTracking) { Sh(2U, c.SP + 0x6U, c.V0); }
            p.WriteU16(c.SP + 0x8U, unchecked((u16)c.V1));
            if (Pgxp.CpuTracking) { Sh(3U, c.SP + 0x8U, c.V1); }
            p.WriteU16(c.SP + 0xAU, unchecked((u16)c.A1));
            if (Pgxp.CpuTracking) { Sh(5U, c.SP + 0xAU, c.A1); }
            c.V0 = p.ReadU32(c.A0 + 0x8U);
            if (Pgxp.CpuTracking) { Lw(2U, c.A0 + 0x8U, c.V0); }
            c.V1 = p.ReadU32(c.A0 + 0x14U);
            if (Pgxp.CpuTracking) { Lw(3U, c.A0 + 0x14U, c.V1); }
            // A0 serves as the base for the last time here, so it can be overwritten with the
            // element at 0x20. Every later read goes through SP.
            c.A0 = p.ReadU32(c.A0 + 0x20U);
            if (Pgxp.CpuTracking) { Lw(4U, c.A0 + 0x20U, c.A0); }
            // These three zero words become GTE control registers 5 to 7, the translation vector,
            // so this call leaves translation at zero whatever the source matrix holds.
            p.WriteU32(c.SP + 0x14U, 0U);
            if (Pgxp.CpuTracking) { Sw(0U, c.SP + 0x14U, 0U); }
            p.WriteU32(c.SP + 0x18U, 0U);
            if (Pgxp.CpuTracking) { Sw(0U, c.SP + 0x18U, 0U); }
            p.WriteU32(c.SP + 0x1CU, 0U);
            if (Pgxp.CpuTracking) { Sw(0U, c.SP + 0x1CU, 0U); }
            u32 sra7 = c.V0;
            c.V0 = unchecked((u32)((int)c.V0 >> 4));
            if (Pgxp.CpuTracking) { Sra(2U, 2U, 4, c.V0, sra7); }
            u32 sra8 = c.V1;
            c.V1 = unchecked((u32)((int)c.V1 >> 4));
            if (Pgxp.CpuTracking) { Sra(3U, 3U, 4, c.V1, sra8); }
            u32 sra9 = c.A0;
            c.A0 = unchecked((u32)((int)c.A0 >> 4));
            if (Pgxp.CpuTracking) { Sra(4U, 4U, 4, c.A0, sra9); }
            p.WriteU16(c.SP + 0xCU, unchecked((u16)c.V0));
            if (Pgxp.CpuTracking) { Sh(2U, c.SP + 0xCU, c.V0); }
            p.WriteU16(c.SP + 0xEU, unchecked((u16)c.V1));
            if (Pgxp.CpuTracking) { Sh(3U, c.SP + 0xEU, c.V1); }
            p.WriteU16(c.SP + 0x10U, unchecked((u16)c.A0));
            if (Pgxp.CpuTracking) { Sh(4U, c.SP + 0x10U, c.A0); }
            // Each word read joins two adjacent halfwords, which is why the elements were stored
            // in GTE order. The word at +0 carries elements 0 and 1, +4 carries 2 and 3, and so on
            // up to element 8 at +0x10.
            c.T4 = p.ReadU32(c.SP + 0x0U);
            if (Pgxp.CpuTracking) { Lw(12U, c.SP + 0x0U, c.T4); }
            c.T5 = p.ReadU32(c.SP + 0x4U);
            if (Pgxp.CpuTracking) { Lw(13U, c.SP + 0x4U, c.T5); }
            // Control registers 0 to 4 hold the GTE's packed rotation matrix. These writes are not
            // mirrored to PGXP.
            Gte.WriteControl(0, c.T4);
            Gte.WriteControl(1, c.T5);
            c.T4 = p.ReadU32(c.SP + 0x8U);
            if (Pgxp.CpuTracking) { Lw(12U, c.SP + 0x8U, c.T4); }
            c.T5 = p.ReadU32(c.SP + 0xCU);
            if (Pgxp.CpuTracking) { Lw(13U, c.SP + 0xCU, c.T5); }
            c.T6 = p.ReadU32(c.SP + 0x10U);
            if (Pgxp.CpuTracking) { Lw(14U, c.SP + 0x10U, c.T6); }
            Gte.WriteControl(2, c.T4);
            Gte.WriteControl(3, c.T5);
            Gte.WriteControl(4, c.T6);
            c.T4 = p.ReadU32(c.SP + 0x14U);
            if (Pgxp.CpuTracking) { Lw(12U, c.SP + 0x14U, c.T4); }
            c.T5 = p.ReadU32(c.SP + 0x18U);
            if (Pgxp.CpuTracking) { Lw(13U, c.SP + 0x18U, c.T5); }
            // Register 5 is written before T6 is loaded, so loads and writes are interleaved. The
            // final register values are the same as writing 5, 6 and 7 in sequence.
            Gte.WriteControl(5, c.T4);
            c.T6 = p.ReadU32(c.SP + 0x1CU);
            if (Pgxp.CpuTracking) { Lw(14U, c.SP + 0x1CU, c.T6); }
            Gte.WriteControl(6, c.T5);
            Gte.WriteControl(7, c.T6);
            u32 add = c.SP;
            c.SP += 0x20U;
            if (Pgxp.CpuTracking) { Addi(29U, 29U, unchecked((s16)0x20), c.SP, add); }
            return;
        }

        /// <summary>
        /// Runs the hook registered in slot 1667 when one is present, and the built-in body
        /// otherwise. When a hook is present, it replaces that body, which is then not called from
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1667)]
        public static void Weather_SetIdentMatrix__Fv(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1667];
            if (slot is not null)
            {
                slot.Invoke(c, m);
            }
            else
            {
                Weather_SetIdentMatrix__Fv_Orig(c, m);
            }
        }
        /// <summary>
        /// Sets the GTE rotation to a fixed diagonal and zero translation, using the same stack
        /// frame and register sequence as Weather_SetMatrix. The diagonal elements are 4096, -4096
        /// and 4096 at halfword offsets 0, 8 and 0x10, and every off-diagonal halfword is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_SetIdentMatrix__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            u32 sp = c.SP;
            c.SP -= 0x20U;
            if (Pgxp.CpuTracking) { Addi(29U, 29U, unchecked((s16)/*0xFFE0*/(-0x20)), c.SP, sp); }
            // 4096 is 1.0 in the GTE's fixed-point matrix format with 12 fractional bits.
            c.V1 = 4096U;
            if (Pgxp.CpuTracking) { Const(3U, c.V1); }
            // 4294963200 is -4096 as a 32-bit value. The halfword store at +8 keeps its low 16
            // bits, 0xF000, which reads back as -4096.
            c.V0 = 4294963200U;
            if (Pgxp.CpuTracking) { Const(2U, c.V0); }
            p.WriteU16(c.SP + 0x0U, unchecked((u16)c.V1));
            if (Pgxp.CpuTracking) { Sh(3U, c.SP + 0x0U, c.V1); }
            p.WriteU16(c.SP + 0x2U, unchecked((u16)0));
            if (Pgxp.CpuTracking) { Sh(0U, c.SP + 0x2U, 0U); }
            p.WriteU16(c.SP + 0x4U, unchecked((u16)0));
            if (Pgxp.CpuTracking) { Sh(0U, c.SP + 0x4U, 0U); }
            p.WriteU16(c.SP + 0x6U, unchecked((u16)0));
            if (Pgxp.CpuTracking) { Sh(0U, c.SP + 0x6U, 0U); }
            p.WriteU16(c.SP + 0x8U, unchecked((u16)c.V0));
            if (Pgxp.CpuTracking) { Sh(2U, c.SP + 0x8U, c.V0); }
            p.WriteU16(c.SP + 0xAU, unchecked((u16)0));
            if (Pgxp.CpuTracking) { Sh(0U, c.SP + 0xAU, 0U); }
            p.WriteU16(c.SP + 0xCU, unchecked((u16)0));
            if (Pgxp.CpuTracking) { Sh(0U, c.SP + 0xCU, 0U); }
            p.WriteU16(c.SP + 0xEU, unchecked((u16)0));
            if (Pgxp.CpuTracking) { Sh(0U, c.SP + 0xEU, 0U); }
            p.WriteU16(c.SP + 0x10U, unchecked((u16)c.V1));
            if (Pgxp.CpuTracking) { Sh(3U, c.SP + 0x10U, c.V1); }
            // The zero words at 0x14..0x1C clear translation registers 5 to 7, as in
            // Weather_SetMatrix.
            p.WriteU32(c.SP + 0x14U, 0U);
            if (Pgxp.CpuTracking) { Sw(0U, c.SP + 0x14U, 0U); }
            p.WriteU32(c.SP + 0x18U, 0U);
            if (Pgxp.CpuTracking) { Sw(0U, c.SP + 0x18U, 0U); }
            p.WriteU32(c.SP + 0x1CU, 0U);
            if (Pgxp.CpuTracking) { Sw(0U, c.SP + 0x1CU, 0U); }
            c.T4 = p.ReadU32(c.SP + 0x0U);
            if (Pgxp.CpuTracking) { Lw(12U, c.SP + 0x0U, c.T4); }
            c.T5 = p.ReadU32(c.SP + 0x4U);
            if (Pgxp.CpuTracking) { Lw(13U, c.SP + 0x4U, c.T5); }
            // The register writes follow the same order and pairing as in Weather_SetMatrix.
            Gte.WriteControl(0, c.T4);
            Gte.WriteControl(1, c.T5);
            c.T4 = p.ReadU32(c.SP + 0x8U);
            if (Pgxp.CpuTracking) { Lw(12U, c.SP + 0x8U, c.T4); }
            c.T5 = p.ReadU32(c.SP + 0xCU);
            if (Pgxp.CpuTracking) { Lw(13U, c.SP + 0xCU, c.T5); }
            c.T6 = p.ReadU32(c.SP + 0x10U);
            if (Pgxp.CpuTracking) { Lw(14U, c.SP + 0x10U, c.T6); }
            Gte.WriteControl(2, c.T4);
            Gte.WriteControl(3, c.T5);
            Gte.WriteControl(4, c.T6);
            c.T4 = p.ReadU32(c.SP + 0x14U);
            if (Pgxp.CpuTracking) { Lw(12U, c.SP + 0x14U, c.T4); }
            c.T5 = p.ReadU32(c.SP + 0x18U);
            if (Pgxp.CpuTracking) { Lw(13U, c.SP + 0x18U, c.T5); }
            Gte.WriteControl(5, c.T4);
            c.T6 = p.ReadU32(c.SP + 0x1CU);
            if (Pgxp.CpuTracking) { Lw(14U, c.SP + 0x1CU, c.T6); }
            Gte.WriteControl(6, c.T5);
            Gte.WriteControl(7, c.T6);
            u32 add = c.SP;
            c.SP += 0x20U;
            if (Pgxp.CpuTracking) { Addi(29U, 29U, unchecked((s16)0x20), c.SP, add); }
            return;
        }

        /// <summary>
        /// Dispatch for slot 1668, following the same pattern as the other hooked entry points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1668)]
        public static void Weather_InitSnow__Fv(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1668];
            if (slot is not null)
            {
                slot.Invoke(c, m);
            }
            else
            {
                Weather_InitSnow__Fv_Orig(c, m);
            }
        }
        /// <summary>
        /// Writes constants into a block at 0x80120000 + 0x46F8. It sets up no stack frame and
        /// reads nothing, so it does not depend on argument registers. It leaves V0 pointing at the
        /// block, V1 holding 160 and A0 holding 1280.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_InitSnow__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking) { Lui(2U, c.V0); }
            c.V1 = 150U;
            if (Pgxp.CpuTracking) { Const(3U, c.V1); }
            // This word store at offset 0 uses the unadjusted upper half plus the offset. V0 is
            // advanced to the block base only afterwards, and every later store is relative to
            // that base.
            p.WriteU32(c.V0 + 0x46F8U, c.V1);
            if (Pgxp.CpuTracking) { Sw(3U, c.V0 + 0x46F8U, c.V1); }
            u32 addiu = c.V0;
            c.V0 = c.V0 + 0x46F8U;
            if (Pgxp.CpuTracking) { Addi(2U, 2U, unchecked((s16)0x46F8), c.V0, addiu); }
            c.V1 = 640U;
            if (Pgxp.CpuTracking) { Const(3U, c.V1); }
            p.WriteU16(c.V0 + 0x20U, unchecked((u16)c.V1));
            if (Pgxp.CpuTracking) { Sh(3U, c.V0 + 0x20U, c.V1); }
            c.V1 = 320U;
            if (Pgxp.CpuTracking) { Const(3U, c.V1); }
            p.WriteU16(c.V0 + 0x14U, unchecked((u16)c.V1));
            if (Pgxp.CpuTracking) { Sh(3U, c.V0 + 0x14U, c.V1); }
            c.V1 = 1600U;
            if (Pgxp.CpuTracking) { Const(3U, c.V1); }
            c.A0 = 1280U;
            if (Pgxp.CpuTracking) { Const(4U, c.A0); }
            p.WriteU16(c.V0 + 0x16U, unchecked((u16)c.V1));
            if (Pgxp.CpuTracking) { Sh(3U, c.V0 + 0x16U, c.V1); }
            // 4294966976 is -320 in 32 bits, so the halfword at +0x1A receives 0xFEC0.
            c.V1 = 4294966976U;
            if (Pgxp.CpuTracking) { Const(3U, c.V1); }
            p.WriteU16(c.V0 + 0x1AU, unchecked((u16)c.V1));
            if (Pgxp.CpuTracking) { Sh(3U, c.V0 + 0x1AU, c.V1); }
            c.V1 = 960U;
            if (Pgxp.CpuTracking) { Const(3U, c.V1); }
            p.WriteU16(c.V0 + 0x1CU, unchecked((u16)c.V1));
            if (Pgxp.CpuTracking) { Sh(3U, c.V0 + 0x1CU, c.V1); }
            // 4294967278 is -18 in 32 bits, so the halfword at +0xA receives 0xFFEE.
            c.V1 = 4294967278U;
            if (Pgxp.CpuTracking) { Const(3U, c.V1); }
            p.WriteU16(c.V0 + 0xAU, unchecked((u16)c.V1));
            if (Pgxp.CpuTracking) { Sh(3U, c.V0 + 0xAU, c.V1); }
            // 160 is loaded here but stored only at the end, as a full word at +0x10. Meanwhile
            // A0's 1280 goes to both +0x18 and +0x1E.
            c.V1 = 160U;
            if (Pgxp.CpuTracking) { Const(3U, c.V1); }
            p.WriteU16(c.V0 + 0x18U, unchecked((u16)c.A0));
            if (Pgxp.CpuTracking) { Sh(4U, c.V0 + 0x18U, c.A0); }
            p.WriteU16(c.V0 + 0x1EU, unchecked((u16)c.A0));
            if (Pgxp.CpuTracking) { Sh(4U, c.V0 + 0x1EU, c.A0); }
            p.WriteU16(c.V0 + 0x8U, unchecked((u16)0));
            if (Pgxp.CpuTracking) { Sh(0U, c.V0 + 0x8U, 0U); }
            p.WriteU16(c.V0 + 0xCU, unchecked((u16)0));
            if (Pgxp.CpuTracking) { Sh(0U, c.V0 + 0xCU, 0U); }
            p.WriteU32(c.V0 + 0x10U, c.V1);
            if (Pgxp.CpuTracking) { Sw(3U, c.V0 + 0x10U, c.V1); }
        }

        /// <summary>
        /// Dispatch for slot 1669. With no hook registered, it runs Weather_InitRain__Fv_Orig with
        /// the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1669)]
        public static void Weather_InitRain__Fv(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1669];
            if (slot is not null)
            {
                slot.Invoke(c, m);
            }
            else
            {
                Weather_InitRain__Fv_Orig(c, m);
            }
        }
    }
}
