/*
 * Writes sound-effect settings into a structure reached through a pointer stored at a fixed global
 * address, with each routine taking its arguments from CPU registers. Each body rebuilds that
 * global address, loads the pointer from it, and stores halfwords at fixed offsets: a pair at
 * 396/398, bit masks set or cleared at 408/410, and a pair at 388/390. Hooked entry points run a
 * registered replacement from __HookSlots in place of the _Orig body. When Pgxp.CpuTracking is on,
 * each register operation is reported to the tracker with the same register numbers and values.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Splits A0 into halves: the low 16 bits go to offset 396 and the high 16 bits to 398, so
        /// A0 = 0x00050002 stores 2 at 396 and 5 at 398.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800FFB14_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            // The global address is built in two steps, an upper-half load followed by a signed
            // add of -29612. V0 keeps this base so the pointer at base+1300 can be loaded again
            // below.
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) {
                Lui(2, c.V0);
            }
            uint s = c.V0;
            c.V0 = c.V0 - 29612u;
            if (Pgxp.CpuTracking) {
                Addi(2, 2, (short)(-29612), c.V0, s);
            }
            c.V1 = b.ReadU32(c.V0 + 1300u);
            if (Pgxp.CpuTracking) {
                Lw(3, c.V0 + 1300u, c.V1);
            }
            b.WriteU16(c.V1 + 396u, (ushort)c.A0);
            if (Pgxp.CpuTracking) {
                Sh(4, c.V1 + 396u, c.A0);
            }
            // The pointer is read again instead of reusing V1, so the second store goes through
            // the pointer held at that moment; V0 loses the base here.
            c.V0 = b.ReadU32(c.V0 + 1300u);
            if (Pgxp.CpuTracking) {
                Lw(2, c.V0 + 1300u, c.V0);
            }
            uint @as = c.A0;
            // The shift is arithmetic, but only the low 16 bits reach memory, so a set sign bit in
            // A0 does not change what is stored.
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) {
                Sra(4, 4, 16, c.A0, @as);
            }
            b.WriteU16(c.V0 + 398u, (ushort)c.A0);
            if (Pgxp.CpuTracking) {
                Sh(4, c.V0 + 398u, c.A0);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2283)]
        public static void iSNDpsxeffecton(CpuContext c, IMemory m) {
            // A registered hook replaces the body entirely; the _Orig routine runs only when the
            // slot is null.
            var hook = __HookSlots[2283];
            if (hook != null) {
                hook(c, m);
            }
            else {
                iSNDpsxeffecton_Orig(c, m);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpsxeffecton_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            c.V1 = 2148859904u;
            if (Pgxp.CpuTracking) {
                Lui(3, c.V1);
            }
            uint s = c.V1;
            c.V1 = c.V1 - 29612u;
            if (Pgxp.CpuTracking) {
                Addi(3, 3, (short)(-29612), c.V1, s);
            }
            c.A1 = b.ReadU32(c.V1 + 1300u);
            if (Pgxp.CpuTracking) {
                Lw(5, c.V1 + 1300u, c.A1);
            }
            c.V0 = b.ReadU16(c.A1 + 408u);
            if (Pgxp.CpuTracking) {
                Lh(2, c.A1 + 408u, c.V0);
            }
            uint @as = c.V0;
            uint by = c.A0;
            // With the field at 0x0010 and A0 = 0x00020001, this stores 0x0011 at 408; the high
            // half 2 is ORed into 410 below.
            c.V0 = @as | by;
            if (Pgxp.CpuTracking) {
                Bitwise(2, 2, 4, c.V0, @as, by);
            }
            b.WriteU16(c.A1 + 408u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                Sh(2, c.A1 + 408u, c.V0);
            }
            // V1 is reused for the reloaded pointer, so the write to 410 goes through a fresh read
            // of the global pointer.
            c.V1 = b.ReadU32(c.V1 + 1300u);
            if (Pgxp.CpuTracking) {
                Lw(3, c.V1 + 1300u, c.V1);
            }
            c.V0 = b.ReadU16(c.V1 + 410u);
            if (Pgxp.CpuTracking) {
                Lh(2, c.V1 + 410u, c.V0);
            }
            uint @do = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) {
                Sra(4, 4, 16, c.A0, @do);
            }
            uint @if = c.V0;
            uint @in = c.A0;
            c.V0 = @if | @in;
            if (Pgxp.CpuTracking) {
                Bitwise(2, 2, 4, c.V0, @if, @in);
            }
            b.WriteU16(c.V1 + 410u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                Sh(2, c.V1 + 410u, c.V0);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2284)]
        public static void iSNDpsxeffectoff(CpuContext c, IMemory m) {
            var hook = __HookSlots[2284];
            if (hook != null) {
                hook(c, m);
            }
            else {
                iSNDpsxeffectoff_Orig(c, m);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpsxeffectoff_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            c.A1 = 2148859904u;
            if (Pgxp.CpuTracking) {
                Lui(5, c.A1);
            }
            uint s = c.A1;
            c.A1 = c.A1 - 29612u;
            if (Pgxp.CpuTracking) {
                Addi(5, 5, (short)(-29612), c.A1, s);
            }
            c.A2 = b.ReadU32(c.A1 + 1300u);
            if (Pgxp.CpuTracking) {
                Lw(6, c.A1 + 1300u, c.A2);
            }
            c.V0 = b.ReadU16(c.A2 + 408u);
            if (Pgxp.CpuTracking) {
                Lh(2, c.A2 + 408u, c.V0);
            }
            uint @as = 0u;
            uint by = c.A0;
            // NOR with zero is a plain complement, so A0 = 0x00030001 gives a mask that clears
            // only bit 0 at 408.
            c.V1 = ~(@as | by);
            if (Pgxp.CpuTracking) {
                Bitwise(3, 0, 4, c.V1, @as, by);
            }
            uint @do = c.V0;
            uint @if = c.V1;
            c.V0 = @do & @if;
            if (Pgxp.CpuTracking) {
                Bitwise(2, 2, 3, c.V0, @do, @if);
            }
            b.WriteU16(c.A2 + 408u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                Sh(2, c.A2 + 408u, c.V0);
            }
            c.V1 = b.ReadU32(c.A1 + 1300u);
            if (Pgxp.CpuTracking) {
                Lw(3, c.A1 + 1300u, c.V1);
            }
            uint @in = c.A0;
            // Here the shift runs before the field read, unlike the on routine; the two steps are
            // independent, so their order does not change the result.
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) {
                Sra(4, 4, 16, c.A0, @in);
            }
            c.V0 = b.ReadU16(c.V1 + 410u);
            if (Pgxp.CpuTracking) {
                Lh(2, c.V1 + 410u, c.V0);
            }
            uint @is = 0u;
            uint on = c.A0;
            // For the high half 3 the complement clears bits 0 and 1 at 410; e.g. a field of
            // 0x0007 becomes 0x0004.
            c.A0 = ~(@is | on);
            if (Pgxp.CpuTracking) {
                Bitwise(4, 0, 4, c.A0, @is, on);
            }
            uint @or = c.V0;
            uint acc = c.A0;
            c.V0 = @or & acc;
            if (Pgxp.CpuTracking) {
                Bitwise(2, 2, 4, c.V0, @or, acc);
            }
            b.WriteU16(c.V1 + 410u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                Sh(2, c.V1 + 410u, c.V0);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2285)]
        public static void iSNDpsxeffectvol(CpuContext c, IMemory m) {
            var hook = __HookSlots[2285];
            if (hook != null) {
                hook(c, m);
            }
            else {
                iSNDpsxeffectvol_Orig(c, m);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpsxeffectvol_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) {
                Lui(2, c.V0);
            }
            uint s = c.V0;
            c.V0 = c.V0 - 29612u;
            if (Pgxp.CpuTracking) {
                Addi(2, 2, (short)(-29612), c.V0, s);
            }
            c.V1 = b.ReadU32(c.V0 + 1300u);
            if (Pgxp.CpuTracking) {
                Lw(3, c.V0 + 1300u, c.V1);
            }
            b.WriteU16(c.V1 + 388u, (ushort)c.A0);
            if (Pgxp.CpuTracking) {
                Sh(4, c.V1 + 388u, c.A0);
            }
            // V0 is overwritten by the reloaded pointer, which the store of A1 then uses as its
            // base.
            c.V0 = b.ReadU32(c.V0 + 1300u);
            if (Pgxp.CpuTracking) {
                Lw(2, c.V0 + 1300u, c.V0);
            }
            b.WriteU16(c.V0 + 390u, (ushort)c.A1);
            if (Pgxp.CpuTracking) {
                Sh(5, c.V0 + 390u, c.A1);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2286)]
        public static void iSNDsetvol(CpuContext c, IMemory m) {
            var hook = __HookSlots[2286];
            if (hook != null) {
                hook(c, m);
            }
            else {
                iSNDsetvol_Orig(c, m);
            }
        }

    }
}
