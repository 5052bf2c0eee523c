/*
 * Runs searches over a table kept in emulated memory: a header whose word at +0 is a record count
 * and whose word at +4 points to an array of 204-byte records. Each routine takes the header
 * address in A0, walks the records in order and leaves its result in V0. One routine matches a
 * 16-bit key in A1 against a signed byte at record offset 0. A second matches the key against the
 * byte at record offset 1. A third finds the smallest positive word at offset 32. The public
 * wrappers run a handler from __HookSlots when one is set and the _Orig body otherwise. Every
 * register change is mirrored to PgxpCpu when Pgxp.CpuTracking is on, with MIPS register numbers
 * (2=V0 through 7=A3).
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_front
    {
        #pragma warning disable CS0219, CS0414

        /// <summary>
        /// Returns in V0 the address of the first record whose signed byte at offset 0 equals the
        /// key. On a match it also copies a byte from the header into record byte 7. It returns 0
        /// if the count is zero or nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016374_Orig(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.V0 = p.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, (uint)(c.V0));
            // With an empty table the routine returns before any record pointer is read.
            if (c.V0 == 0u) {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, (uint)(c.A2));
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, (uint)(c.V0));
                return;
            }
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, (uint)(c.A2));
            // The shift left then the arithmetic shift right keep only the low 16 bits of A1,
            // sign-extended. For example, A1=0x0001FFFE gives V0=0xFFFE0000 and then
            // A3=0xFFFFFFFE, which is -2.
            c.V0 = (uint)(c.A1 << 16 & 0xFFFFFFFFu);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, (uint)(c.A1));
            c.A3 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, (uint)(c.V0));
            // A1 now holds the byte offset of the current record from the array base, starting at
            // 0, and A2 counts the records examined.
            c.A1 = (uint)(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, (uint)(c.A1));
            while (true) {
                Interrupts.Poll(c, m);
                // The array base is read from the header again on every pass, not cached in a
                // register.
                c.V0 = p.ReadU32(c.A0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, (uint)(c.V0));
                c.V1 = (uint)(c.A1 + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 2, c.V1, (uint)(c.A1), (uint)(c.V0));
                // The byte is sign-extended, so 0x80 to 0xFF compare as negative. A stored 0xFE
                // therefore matches the key -2 from the example above.
                c.V0 = (uint)((sbyte)p.ReadU8(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != c.A3) {
                    c.A2 = (uint)(c.A2 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(1), c.A2, c.A2 - (uint)(1));
                    c.V0 = p.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, (uint)(c.V0));
                    // Unsigned comparison against the count, which is read again from the header.
                    // The loop ends once A2 reaches the count.
                    c.V0 = (uint)(c.A2 < c.V0 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 6, 2, c.V0, (uint)(c.A2), p.ReadU32(c.A0));
                    if (c.V0 == 0u) {
                        break;
                    }
                    // Moves to the next record by adding the fixed 204-byte stride.
                    c.A1 = (uint)(c.A1 + 204u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(204), c.A1, c.A1 - (uint)(204));
                    continue;
                }
                c.A2 = (uint)(c.A2 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(1), c.A2, c.A2 - (uint)(1));
                // V0 still holds the matched byte, which equals the key, so this indexes a byte
                // table at header+520. For example, key 3 reads header+523.
                c.V0 = (uint)(c.A0 + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, (uint)(c.A0), (uint)(c.V0 - c.A0));
                c.V0 = p.ReadU8(c.V0 + 520u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The looked-up byte is written to offset 7 of the matched record, which V1 still
                // addresses.
                p.WriteU8(c.V1 + 7u, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 7u, c.V0);
                c.V0 = p.ReadU32(c.A0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, (uint)(c.V0));
                // The result is the matched record's address, base plus offset.
                c.V0 = (uint)(c.V0 + c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, (uint)(c.V0 - c.A1), (uint)(c.A1));
                return;
            }
            // When nothing matches, the final offset step does not affect the result; V0 is 0.
            c.A1 = (uint)(c.A1 + 204u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(204), c.A1, c.A1 - (uint)(204));
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, (uint)(c.V0));
            return;
        }

        /// <summary>
        /// Dispatches to hook slot 33 if a handler is installed, otherwise to the _Orig body.
        /// </summary>
        [HookSlot(33)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetCarFromSimID__11tCarManagers(CpuContext c, IMemory m) {
            // A handler replaces the whole body and gets the same context, so it must leave its
            // own result in V0.
            Action<CpuContext, IMemory> __hook = __HookSlots[33];
            if (__hook != null) {
                __hook(c, m);
            } else {
                GetCarFromSimID__11tCarManagers_Orig(c, m);
            }
        }
        /// <summary>
        /// Returns in V0 the address of the first record whose byte at offset 1 equals the
        /// sign-extended low 16 bits of A1. It returns 0 if the count is zero or nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetCarFromSimID__11tCarManagers_Orig(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.A2 = p.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0, (uint)(c.A2));
            if (c.A2 == 0u) {
                c.V1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, (uint)(c.V1));
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, (uint)(c.V0));
                return;
            }
            c.V1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, (uint)(c.V1));
            c.V0 = (uint)(c.A1 << 16 & 0xFFFFFFFFu);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, (uint)(c.A1));
            c.A3 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, (uint)(c.V0));
            c.A1 = (uint)(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, (uint)(c.A1));
            // A0 is overwritten with the array base, since the header is not read again. From here
            // A1 holds the count.
            c.A0 = p.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 4u, (uint)(c.A0));
            while (true) {
                Interrupts.Poll(c, m);
                // This byte is zero-extended, so only keys 0 to 255 can equal it. A key such as
                // 0x8005 sign-extends to 0xFFFF8005 and never matches.
                c.V0 = p.ReadU8(c.A0 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != c.A3) {
                    c.V1 = (uint)(c.V1 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(1), c.V1, c.V1 - (uint)(1));
                } else {
                    c.V1 = (uint)(c.V1 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(1), c.V1, c.V1 - (uint)(1));
                    // On a match V0 is set to the current record's address; V1's count plays no
                    // part in the result.
                    c.V0 = (uint)(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, (uint)(c.V0));
                    return;
                }
                // Stops after V1 reaches the count. For example, with count 2 it examines records
                // at base and at base+204.
                c.V0 = (uint)(c.V1 < c.A1 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 5, c.V0, (uint)(c.V1), (uint)(c.A1));
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = (uint)(c.A0 + 204u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(204), c.A0, c.A0 - (uint)(204));
                continue;
            }
            c.A0 = (uint)(c.A0 + 204u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(204), c.A0, c.A0 - (uint)(204));
            // The search found nothing, so V0 is 0.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, (uint)(c.V0));
            return;
        }

        /// <summary>
        /// Dispatches to hook slot 34 if a handler is installed, otherwise to the _Orig body.
        /// </summary>
        [HookSlot(34)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheapestCarStockPrice__11tCarManager(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook = __HookSlots[34];
            if (__hook != null) {
                __hook(c, m);
            } else {
                CheapestCarStockPrice__11tCarManager_Orig(c, m);
            }
        }
        /// <summary>
        /// Returns in V0 the smallest positive signed word at offset 32 across all records. It
        /// returns 10,000,000 if the table is empty or no positive value is below that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheapestCarStockPrice__11tCarManager_Orig(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            // The upper half and the OR combine into 0x989680, which is 10,000,000. This is the
            // starting minimum.
            c.A2 = 9961472u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, 9961472u);
            c.A2 = (uint)(c.A2 | 38528u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)(38528), c.A2, 9961472u);
            c.V0 = p.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, (uint)(c.V0));
            // An empty table returns the starting minimum unchanged.
            if (c.V0 == 0u) {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, (uint)(c.A1));
                c.V0 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, (uint)(c.V0));
                return;
            }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, (uint)(c.A1));
            c.A3 = (uint)(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, (uint)(c.A3));
            c.A0 = p.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 4u, (uint)(c.A0));
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = p.ReadU32(c.A0 + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 32u, (uint)(c.V1));
                // Values of zero or below leave A2 unchanged even though the comparison is
                // computed. For example, the values 0, 5000, -3, 7000 yield 5000.
                if ((int)c.V1 <= 0) {
                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, (uint)(c.V1), (uint)(c.A2));
                } else {
                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, (uint)(c.V1), (uint)(c.A2));
                    if (c.V0 != 0u) {
                        c.A2 = (uint)(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, (uint)(c.A2));
                    }
                }
                c.A1 = (uint)(c.A1 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(1), c.A1, c.A1 - (uint)(1));
                // A3 holds the count read before the loop. The comparison is unsigned, so every
                // one of the count records is visited.
                c.V0 = (uint)(c.A1 < c.A3 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 5, 7, c.V0, (uint)(c.A1), (uint)(c.A3));
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = (uint)(c.A0 + 204u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(204), c.A0, c.A0 - (uint)(204));
                continue;
            }
            // Once the loop ends, the running minimum in A2 becomes the result.
            c.A0 = (uint)(c.A0 + 204u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(204), c.A0, c.A0 - (uint)(204));
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, (uint)(c.V0));
            return;
        }

        /// <summary>
        /// Dispatches to hook slot 35 if a handler is installed, otherwise to
        /// CalcUsedPrice__11tCarManagers_Orig.
        /// </summary>
        [HookSlot(35)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalcUsedPrice__11tCarManagers(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook = __HookSlots[35];
            if (__hook != null) {
                __hook(c, m);
            } else {
                CalcUsedPrice__11tCarManagers_Orig(c, m);
            }
        }
    }
}
