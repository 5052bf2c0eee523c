/*
 * Scans a table of 16-byte records that starts at 0x8021F398, reading how many records to examine
 * as a signed word at 0x8022DAF4. Each method reads its arguments from the emulated MIPS registers
 * in the CpuContext and leaves its result there, reading game memory through IMemory. One routine
 * returns the 1-based index of the first record whose leading word equals a word read from the
 * object in A0, or 0 when no record matches. Another counts the records whose leading word is not
 * 0xFFFFFFFF. The HookSlot entry points run a registered hook in place of the built-in body when
 * one is set, and when CPU tracking is on every register write is also reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

#nullable disable
#pragma warning disable CS0219 // Variable is assigned but its value is never used

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Returns in V0 the 1-based position of the first record whose first word equals the word
        /// at offset 0x254 of the object in A0, checking no more records than the stored count. V0
        /// is 0 when the count is not positive or nothing matches. For example, with a count of 3,
        /// leading words 7, 2 and 9, and 9 at A0+0x254, the match comes on the third pass with A1 =
        /// 2, so V0 becomes 3. A0 through A3 and V1 are overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Stats_GetPosition__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // ReadU32 is called on PSMemory, so m must be that type or the cast throws.
            PSMemory mem = (PSMemory)m;
            c.A1 = 0x00000000;
            if (Pgxp.CpuTracking)
            {
                // Tracker register arguments are MIPS numbers ($zero 0, $v0 2, $v1 3, $a0 4, $a1
                // 5, $a2 6, $a3 7), matching the register just written.
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.V0 = 0x80230000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // Loads the record count: 0x80230000 minus 0x250C is 0x8022DAF4.
            c.V0 = mem.ReadU32(c.V0 - 0x250C);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 0x250C, c.V0);
            }
            // The search key is read now because A0 is reused below to hold the count.
            c.A3 = mem.ReadU32(c.A0 + 0x254);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(7, c.A0 + 0x254, c.A3);
            }
            // A signed test, so a count of zero, or one with its top bit set, skips the search and
            // yields 0.
            if ((int)c.V0 <= 0)
            {
                c.A2 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 5, c.A2);
                }
            }
            else
            {
                c.A2 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 5, c.A2);
                }
                c.A0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 2, c.A0);
                }
                c.V0 = 0x80220000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The old V0 is kept so the tracker gets the add's source value; -3176 is -0xC68,
                // giving the base 0x8021F398.
                var __local_a3 = c.V0;
                c.V1 = c.V0 - 0xC68;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, -3176, c.V1, __local_a3);
                }
                while (true)
                {
                    // Polling once per pass lets pending interrupts be serviced while the loop
                    // runs.
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1, c.V0);
                    }
                    // On a match A1 still holds the zero-based index, so adding 1 gives the
                    // 1-based result in A2.
                    if (c.V0 == c.A3)
                    {
                        uint __local_a2 = c.A1;
                        c.A2 = c.A1 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6, 5, 1, c.A2, __local_a2);
                        }
                        break;
                    }
                    uint __local_a10 = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, 1, c.A1, __local_a10);
                    }
                    uint __local_t3 = c.A1;
                    uint __local_a01 = c.A0;
                    // This is a signed less-than against the count; once A1 reaches the count the
                    // search ends with A2 still 0.
                    c.V0 = (int)__local_t3 < (int)__local_a01 ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 5, 4, c.V0, __local_t3, __local_a01);
                    }
                    if (c.V0 == 0)
                    {
                        uint __local_a31 = c.V1;
                        // V1 still steps past the last record read on this exit, just as it does
                        // on the path that keeps looping.
                        c.V1 = c.V1 + 0x10;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, 16, c.V1, __local_a31);
                        }
                        break;
                    }
                    uint __local_a32 = c.V1;
                    c.V1 = c.V1 + 0x10;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 16, c.V1, __local_a32);
                    }
                }
            }
            // The result is returned in V0, the MIPS return register.
            c.V0 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 6, c.V0);
            }
        }

        /// <summary>
        /// Runs the hook registered in slot 1248 instead of the built-in counter when one is set,
        /// and otherwise calls Stats_GetNumOpponents__Fv_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1248)]
        public static void Stats_GetNumOpponents__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1248];
            if (hook != null) { hook(c, m); return; }
            Stats_GetNumOpponents__Fv_Orig(c, m);
        }

        /// <summary>
        /// Counts how many of the first count records have a first word other than 0xFFFFFFFF and
        /// returns that number in V0. With a count of 3 and leading words 5, 0xFFFFFFFF and 9, it
        /// returns 2. A non-positive count returns 0 without reading the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Stats_GetNumOpponents__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A1 = 0x00000000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.V0 = 0x80230000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = mem.ReadU32(c.V0 - 0x250C);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 0x250C, c.V0);
            }
            if ((int)c.V0 <= 0)
            {
                c.A0 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 5, c.A0);
                }
            }
            else
            {
                c.A0 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 5, c.A0);
                }
                // A record whose leading word is 0xFFFFFFFF is not counted.
                c.A3 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, c.A3);
                }
                // The count moves to A2 so that V0 is free for each loaded word.
                c.A2 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 2, c.A2);
                }
                c.V0 = 0x80220000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                var __local_a3 = c.V0;
                c.V1 = c.V0 - 0xC68;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, -3176, c.V1, __local_a3);
                }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1, c.V0);
                    }
                    // An exact unsigned comparison, so only the all-ones pattern is skipped.
                    if (c.V0 != c.A3)
                    {
                        uint __local_a0 = c.A0;
                        c.A0 = c.A0 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, 1, c.A0, __local_a0);
                        }
                    }
                    uint __local_a1 = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, 1, c.A1, __local_a1);
                    }
                    uint __local_t3 = c.A1;
                    uint __local_a01 = c.A2;
                    c.V0 = (int)__local_t3 < (int)__local_a01 ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 5, 6, c.V0, __local_t3, __local_a01);
                    }
                    // Exits after the count-th record. The step on V1 after the loop leaves it one
                    // record past the last one read.
                    if (c.V0 == 0) break;
                    uint __local_a30 = c.V1;
                    c.V1 = c.V1 + 0x10;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 16, c.V1, __local_a30);
                    }
                }
                uint __local_a33 = c.V1;
                c.V1 = c.V1 + 0x10;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 16, c.V1, __local_a33);
                }
            }
            // A0 holds the tally, and in the empty case it is already 0.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 4, c.V0);
            }
        }

        /// <summary>
        /// The same dispatch for slot 1249: a registered hook replaces the call to
        /// Stats_TrackStats__FP8Car_tObj_Orig, and either one receives the registers unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1249)]
        public static void Stats_TrackStats__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1249];
            if (hook != null) { hook(c, m); return; }
            Stats_TrackStats__FP8Car_tObj_Orig(c, m);
        }
    }
}
