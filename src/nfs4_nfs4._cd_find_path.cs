/*
 * Scans a table in emulated memory starting at 0x801461BC, holding up to 128 entries of 44 bytes
 * each. It looks for an entry whose first word equals the key in A0 and whose data 8 bytes in
 * passes func_800E6968 against A1. The public entry points first check a hook slot and run the
 * translated routine only when no hook is registered. The routine keeps MIPS conventions:
 * arguments in A0/A1 and the result in V0. Callee-saved registers are spilled to a stack frame in
 * emulated memory and reloaded before return, and each register change is mirrored to PGXP when
 * tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>CD_find_path. Looks up a cached file entry; a registered hook replaces it.</summary>
        /// <param name="c">Ref to the cpu context.</param>
        /// <param name="m">Ref to the memory context.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2172)]
        public static void _cd_find_path(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 2172 fully replaces the translated body, and the
            // original does not run afterwards.
            var __slot_imp = __HookSlots[2172];
            if (__slot_imp != null) { __slot_imp(c, m); return; }
            _cd_find_path_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _cd_find_path_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint oldSp = c.SP;
            // Reserves a 40-byte frame. S0–S4 and RA are saved at offsets 0x10–0x24 and reloaded
            // in the epilogue, so any extra saved register needs its own slot here.
            c.SP = c.SP - 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, oldSp);
            mem.WriteU32(c.SP + 0x1c, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1c, c.S3);
            // S3 keeps the key and S4 the second argument for the whole loop, because the call
            // below may overwrite A0 and A1.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            mem.WriteU32(c.SP + 0x20, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x20, c.S4);
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            mem.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
            // S2 becomes 0x801461C4, 8 bytes past the first entry. It moves by 44 per entry
            // alongside the byte offset in S1.
            c.S2 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            uint oldS2 = c.S2;
            c.S2 = c.S2 + 0x61c4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 25028, c.S2, oldS2);
            mem.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            mem.WriteU32(c.SP + 0x24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x24, c.RA);
            bool found = false;
            while (true)
            {
                // Polls interrupts on every iteration, so emulated interrupts can still fire
                // during a long scan.
                Interrupts.Poll(c, m);
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint tableBase = c.V0;
                uint entryOffset = c.S1;
                c.V0 = tableBase + entryOffset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, tableBase, entryOffset);
                // Example: at index 2, S1 is 88, so the first word is read from 0x80146214 and S2
                // points at 0x8014621C.
                uint entryAddress = c.V0 + 0x61bc;
                c.V0 = mem.ReadU32(entryAddress);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, entryAddress, c.V0);
                // A zero first word marks the end of the table; the scan stops and the result
                // becomes -1.
                if (c.V0 == 0u)
                {
                    break;
                }
                bool matched = false;
                // Only entries whose first word equals the key reach the call. Other entries just
                // reload A0 and move on.
                if (c.V0 != c.S3)
                {
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                }
                else
                {
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    // Sets the return address the emulated jump-and-link would have produced.
                    c.RA = 0x800f9ffc;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800E6968(c, m);
                    // The entry counts as a match only when func_800E6968 leaves 0 in V0.
                    matched = c.V0 == 0u;
                }
                uint prevS2 = c.S2;
                // S2 advances before the match test. After a match nothing reads it, and the
                // epilogue restores it anyway.
                c.S2 = c.S2 + 44;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 44, c.S2, prevS2);
                if (matched)
                {
                    uint index = c.S0;
                    // Returns a 1-based index, so a match at index 2 yields V0 = 3 and 0 is never
                    // a success value.
                    c.V0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, index);
                    found = true;
                    break;
                }
                uint prevS0 = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prevS0);
                uint count = c.S0;
                // Signed compare: once S0 reaches 128, all entries have been checked and the loop
                // exits.
                c.V0 = (int)c.S0 < 128 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 128, c.V0, count);
                bool more = c.V0 != 0u;
                uint prevS1 = c.S1;
                c.S1 = c.S1 + 44;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 44, c.S1, prevS1);
                if (!more)
                {
                    break;
                }
            }
            if (!found)
            {
                // 0xFFFFFFFF means no match. This covers both a table ending in a zero word and a
                // full scan of 128 entries.
                c.V0 = 0xffffffffu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Reloads the saved registers from the same offsets used in the prologue, then pops
            // the frame.
            c.RA = mem.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
            c.S4 = mem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x20, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x1c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1c, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint frameSp = c.SP;
            c.SP = c.SP + 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, frameSp);
        }

        /// <summary>CD_cachefile. A registered hook replaces it.</summary>
        /// <param name="c">Ref to the cpu context.</param>
        /// <param name="m">Ref to the memory context.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2173)]
        public static void CD_cachefile(CpuContext c, IMemory m)
        {
            // Slot 2173 works the same way: a registered hook runs instead of CD_cachefile_Orig.
            var __slot_imp = __HookSlots[2173];
            if (__slot_imp != null) { __slot_imp(c, m); return; }
            CD_cachefile_Orig(c, m);
        }
    }
}
