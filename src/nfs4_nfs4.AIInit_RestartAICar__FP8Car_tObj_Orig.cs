/*
 * Resets a car record whose address arrives in A0 by writing fixed values into dozens of its word
 * fields, with a few values chosen from a global word and from flag bits at offset 608. A second
 * entry point routes through hook slot 226. Every register load and memory write goes through
 * small local helpers. When Pgxp.CpuTracking is on, these helpers report the same register number
 * and value to PgxpCpu, keeping the tracker in step with the emulated CPU. The only field read
 * from the record is offset 608.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static /* FUNCTION */ void AIInit_RestartAICar__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // The memory is cast to PSMemory because the helpers below need its concrete WriteU32;
            // any other IMemory implementation makes this cast throw.
            var b = (PSMemory)m;
            c.V0 = 0x80300000u;
            Lui(2, c.V0);
            // The global word at 0x80300000 + 17620 picks the value stored at offsets 1360 and
            // 1364: nonzero gives 0xFFFFFFFF (-1 as signed), zero gives 1.
            c.V0 = b.ReadU32(c.V0 + 17620u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 + 17620u, c.V0);
            }
            if (c.V0 != 0u)
            {
                c.V1 = 0xffffffffu;
                Const(3, c.V1);
            }
            else
            {
                // V1 is set to -1 and then overwritten with 1, and both Const calls reach the
                // tracker, so register 3 ends at 1 there too.
                c.V1 = 0xffffffffu;
                Const(3, c.V1);
                c.V1 = 0x1u;
                Const(3, c.V1);
            }
            // A1 holds 1 for the store at 1776 and the conditional store at 1884; nothing
            // reassigns it in between.
            c.A1 = 0x1u;
            Const(5, c.A1);
            Sw(b, 3, c.A0 + 1364u, c.V1);
            Sw(b, 3, c.A0 + 1360u, c.V1);
            // From here V1 holds 0x10000 for the stores at 1852, 1856, 1868 and 1740, until it is
            // reloaded from offset 608.
            c.V1 = 0x10000u;
            Lui(3, c.V1);
            Sw(b, 0, c.A0 + 1812u, 0u);
            Sw(b, 0, c.A0 + 1808u, 0u);
            Sw(b, 0, c.A0 + 1804u, 0u);
            Sw(b, 0, c.A0 + 1800u, 0u);
            Sw(b, 0, c.A0 + 1820u, 0u);
            Sw(b, 0, c.A0 + 1824u, 0u);
            Sw(b, 0, c.A0 + 1356u, 0u);
            Sw(b, 5, c.A0 + 1776u, c.A1);
            Sw(b, 0, c.A0 + 1780u, 0u);
            Sw(b, 0, c.A0 + 1772u, 0u);
            Sw(b, 0, c.A0 + 1728u, 0u);
            Sw(b, 0, c.A0 + 1368u, 0u);
            Sw(b, 0, c.A0 + 1372u, 0u);
            Sw(b, 0, c.A0 + 1376u, 0u);
            Sw(b, 0, c.A0 + 1380u, 0u);
            Sw(b, 0, c.A0 + 1384u, 0u);
            Sw(b, 0, c.A0 + 1388u, 0u);
            Sw(b, 0, c.A0 + 1396u, 0u);
            Sw(b, 0, c.A0 + 1392u, 0u);
            Sw(b, 0, c.A0 + 620u, 0u);
            // Offset 1400 receives the record's own address, taken from register 4 (A0).
            Sw(b, 4, c.A0 + 1400u, c.A0);
            Sw(b, 0, c.A0 + 1408u, 0u);
            Sw(b, 0, c.A0 + 1416u, 0u);
            Sw(b, 0, c.A0 + 1420u, 0u);
            Sw(b, 0, c.A0 + 1424u, 0u);
            Sw(b, 0, c.A0 + 1428u, 0u);
            Sw(b, 0, c.A0 + 1828u, 0u);
            Sw(b, 0, c.A0 + 1816u, 0u);
            Sw(b, 3, c.A0 + 1852u, c.V1);
            Sw(b, 3, c.A0 + 1856u, c.V1);
            Sw(b, 0, c.A0 + 1332u, 0u);
            Sw(b, 0, c.A0 + 1864u, 0u);
            Sw(b, 3, c.A0 + 1868u, c.V1);
            Sw(b, 3, c.A0 + 1740u, c.V1);
            // Flag word at 608: if bit 0x2 is clear, offset 1884 gets 1, otherwise 0. Offset 1880
            // is zeroed on both paths.
            c.V1 = b.ReadU32(c.A0 + 608u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A0 + 608u, c.V1);
            }
            c.V0 = 0x640000u;
            Lui(2, c.V0);
            Sw(b, 2, c.A0 + 1736u, c.V0);
            c.V0 = 0x7u;
            Const(2, c.V0);
            Sw(b, 0, c.A0 + 1872u, 0u);
            Sw(b, 2, c.A0 + 1732u, c.V0);
            Sw(b, 0, c.A0 + 1876u, 0u);
            uint s = c.V1;
            c.V1 = c.V1 & 0x2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 3, (ushort)0x2, c.V1, s);
            }
            if (c.V1 == 0u)
            {
                Sw(b, 0, c.A0 + 1880u, 0u);
                Sw(b, 5, c.A0 + 1884u, c.A1);
            }
            else
            {
                Sw(b, 0, c.A0 + 1880u, 0u);
                Sw(b, 0, c.A0 + 1884u, 0u);
            }
            // The flag word is read again. Masked with 0xA, only the result 2 (bit 0x2 set, bit
            // 0x8 clear) also clears the byte at 145. For example, flags 0x6 mask to 0x2 and clear
            // it, while flags 0xA mask to 0xA and leave it.
            c.V0 = b.ReadU32(c.A0 + 608u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 608u, c.V0);
            }
            c.V1 = 0x2u;
            Const(3, c.V1);
            uint flags = c.V0;
            c.V0 = c.V0 & 0xau;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)0xa, c.V0, flags);
            }
            if (c.V0 != c.V1)
            {
                Sw(b, 0, c.A0 + 1860u, 0u);
            }
            else
            {
                Sw(b, 0, c.A0 + 1860u, 0u);
                // This byte write bypasses the Sw helper, so the tracker's entry for that address
                // is invalidated directly instead of updated.
                b.WriteU8(c.A0 + 145u, (byte)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 145u, 0u);
                }
            }
            c.V0 = 0xffffffffu;
            Const(2, c.V0);
            Sw(b, 2, c.A0 + 1904u, c.V0);
            c.V0 = 0x10000u;
            Lui(2, c.V0);
            Sw(b, 0, c.A0 + 1892u, 0u);
            Sw(b, 0, c.A0 + 1896u, 0u);
            Sw(b, 0, c.A0 + 1900u, 0u);
            Sw(b, 0, c.A0 + 1908u, 0u);
            Sw(b, 2, c.A0 + 1888u, c.V0);
            Sw(b, 2, c.A0 + 1912u, c.V0);
            Sw(b, 0, c.A0 + 1924u, 0u);

            // Lui and Const only inform the tracker; the caller has already set the register in c.
            static void Lui(int rt, uint value)
            {
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(rt, value);
                }
            }

            static void Const(int rt, uint value)
            {
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(rt, value);
                }
            }

            // The helper writes first and then reports, so with tracking off only the plain 32-bit
            // store happens.
            static void Sw(PSMemory mem, int rt, uint address, uint value)
            {
                mem.WriteU32(address, value);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(rt, address, value);
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(226)]
        public static /* FUNCTION */ void AIInit_InitAICar__FP8Car_tObjP10Udff_tInfo(CpuContext c, IMemory m)
        {
            // A delegate in slot 226 replaces the original routine entirely; the original runs
            // only when the slot is empty.
            var slot = __HookSlots[226];
            if (slot != null) { slot(c, m); return; }
            AIInit_InitAICar__FP8Car_tObjP10Udff_tInfo_Orig(c, m);
        }
    }
}
