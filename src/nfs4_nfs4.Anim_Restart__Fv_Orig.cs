/*
 * Clears and rebuilds an animation system's tables in fixed guest RAM. These are translated MIPS
 * routines that run on a CpuContext register file and a PSMemory view. Anim_Restart__Fv_Orig walks
 * a 32-word pointer table at 0x8010F410, hands each non-null entry to two helper calls and zeroes
 * the slot, then resets a draw timer. Anim_InitSystem__FPc_Orig runs the restart, loads a file
 * whose name is formatted from its argument, fills a ten-word table at 0x8010F510 with lookups
 * into a copy of that file, then indexes list records into the table at 0x8010F490. Public entries
 * check a hook slot first, every register step is mirrored into the Pgxp tracker when tracking is
 * on, and each loop pass calls Interrupts.Poll.
 */
using System.Buffers.Binary;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Threading;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Empties the 32-slot table from 0x80110000 - 3056 = 0x8010F410 up to, but not including,
        /// 0x8010F490. For each non-null entry E it calls func_800A4930 with the word at E+16 if
        /// that word is non-zero, then calls func_800A4910 with E. Only after those calls is the
        /// slot zeroed, so both callees still see the entry in place. S0-S2 and RA are spilled to a
        /// 32-byte frame and restored before return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Anim_Restart__Fv_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory view to be a PSMemory; any other IMemory makes this
            // throw InvalidCastException.
            var ps = (PSMemory)m;
            // Frame layout: S0 at SP+16, S1 at SP+20, S2 at SP+24, RA at SP+28. The epilogue
            // reloads the same offsets, so the two must stay in sync.
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, c.SP + 32);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            ps.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // Each __t temporary keeps the source register value from before the write, so the
            // Pgxp tracker gets both the input and the result.
            var __t0 = c.V0;
            c.S1 = c.V0 - 3056;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, unchecked((short)(-3056)), c.S1, __t0);
            ps.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            var __t2 = c.S1;
            // S2 is the exclusive end of the table: 128 bytes / 4 = 32 slots.
            c.S2 = c.S1 + 128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 17, unchecked((short)(128)), c.S2, __t2);
            ps.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            while (true)
            {
                Interrupts.Poll(c, m);
                // The compare is signed. Both addresses are negative as int, so they still order
                // correctly and the loop runs exactly 32 times.
                c.V0 = ((int)c.S1 < (int)c.S2) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 18, c.V0, c.S1, c.S2);
                if (c.V0 == 0) break;
                // S0 holds the entry pointer E, which is read before the slot is cleared.
                c.S0 = ps.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1, c.S0);
                if (c.S0 != 0)
                {
                    // The word at E+16 is an optional argument; zero skips the first call.
                    c.A0 = ps.ReadU32(c.S0 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16, c.A0);
                    if (c.A0 != 0)
                    {
                        // RA is set to the guest return address before each call, as a jal would
                        // set it, because callees may save or read it.
                        c.RA = 0x800743C8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800A4930(c, m);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x800743D0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800A4910(c, m);
                }
                // The slot is zeroed whether or not it held a pointer, so after the loop all 32
                // slots read zero.
                ps.WriteU32(c.S1, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0);
                var __t4 = c.S1;
                c.S1 = c.S1 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(4)), c.S1, __t4);
            }
            // The timer reset runs once, after the whole table has been cleared.
            c.RA = 0x800743E4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawW_ResetAnimationTimer__Fv(c, m);
            // Registers are restored from their spill offsets before SP is released, so the reads
            // still hit this frame.
            c.RA = ps.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = ps.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var __t5 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, __t5);
        }

        /// <summary>Mod entry for Anim_InitSystem__FPc. Dispatches through the slot table.</summary>
        /// <param name="c">Thread CPU context.</param>
        /// <param name="m">PSX memory view.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(458)]
        public static void Anim_InitSystem__FPc(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 458 replaces the routine entirely and the original is
            // skipped. A mod that wants the default behaviour has to call
            // Anim_InitSystem__FPc_Orig itself.
            var __slot = __HookSlots[458];
            if (__slot != null) { __slot(c, m); return; }
            Anim_InitSystem__FPc_Orig(c, m);
        }

        /// <summary>
        /// Takes an input pointer in A0 and returns 0 in V0. The 120-byte frame holds an 80-byte
        /// scratch buffer at SP+16..SP+95 for formatted names, with S0, S1, S2, S3 and RA spilled
        /// at SP+96 through SP+112.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Anim_InitSystem__FPc_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.SP -= 120;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-120)), c.SP, c.SP + 120);
            ps.WriteU32(c.SP + 108, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 108, c.S3);
            // S3 keeps the caller's A0 because every call below overwrites A0. It feeds the first
            // sprintf and is later passed to strstr.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            ps.WriteU32(c.SP + 112, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 112, c.RA);
            ps.WriteU32(c.SP + 104, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 104, c.S2);
            ps.WriteU32(c.SP + 100, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 100, c.S1);
            ps.WriteU32(c.SP + 96, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96, c.S0);
            c.RA = 0x8007441Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The restart runs before any new data is indexed into the tables.
            Anim_Restart__Fv(c, m);
            var __t2 = c.SP;
            // sprintf writes a name into the frame buffer from the format at 0x80140000 - 10004
            // and the caller's pointer.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, __t2);
            c.A1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            var __t4 = c.A1;
            c.A1 = c.A1 - 10004;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-10004)), c.A1, __t4);
            c.A2 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
            c.RA = 0x80074430u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            var __t7 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, __t7);
            // loadfileadrz gets the name buffer and 0. Its V0 result, kept in S1, picks the
            // branch: zero takes the clearing path and non-zero takes the loading path.
            c.A1 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 0x8007443Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            loadfileadrz(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            if (c.S1 == 0)
            {
                // Fallback path. Starting at 0x8010F510 + 36 and stepping down by 4, it stores
                // zero while S0 counts 9 to 0. That clears ten words, from base+36 down to base+0,
                // and the loop exits when S0 drops to -1 after the tenth store.
                c.S0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var __t52 = c.V0;
                c.V0 = c.V0 - 2800;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-2800)), c.V0, __t52);
                var __t53 = c.V0;
                c.V0 = c.V0 + 36;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(36)), c.V0, __t53);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    ps.WriteU32(c.V0, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
                    var __t28 = c.S0;
                    c.S0 = c.S0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(-1)), c.S0, __t28);
                    if ((int)c.S0 < 0) break;
                    var __t29 = c.V0;
                    c.V0 = c.V0 - 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, __t29);
                }
                var __t30 = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, __t30);
            }
            else
            {
                c.S0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                var __t9 = c.SP;
                // filesize gets the same name buffer; its result, kept in S0, sizes both the
                // buffer request and the copy.
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, __t9);
                c.RA = 0x80074450u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                filesize(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // Platform_GetDCTBuffer__FiPc receives the size and the address 0x80050000 +
                // 24172. Its result becomes S2, the buffer used by blockmove and by every
                // locatebig lookup.
                c.A1 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                var __t11 = c.A1;
                c.A1 = c.A1 + 24172;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(24172)), c.A1, __t11);
                c.RA = 0x80074464u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Platform_GetDCTBuffer__FiPc(c, m);
                // blockmove is called with A0 = loaded address, A1 = buffer from S2, A2 = size.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.RA = 0x80074478u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                blockmove(c, m);
                // purgememadr gets the loaded address after the copy, so later steps read only
                // from the buffer in S2.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x80074480u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                var __t13 = c.A1;
                c.A1 = c.A1 - 9996;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-9996)), c.A1, __t13);
                c.RA = 0x80074490u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                strstr(c, m);
                // Lookup loop: for i = 0..9 it formats a name from the template at 0x80050000 +
                // 24184 with i, asks locatebig to find it in the S2 buffer, and stores the result
                // at 0x8010F510 + 4*i. For example, i = 3 writes to 0x8010F51C.
                c.S0 = 0x0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                // S3 is reused for the template's upper half, since the caller's pointer is not
                // needed after strstr.
                c.S3 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var __t15 = c.V0;
                c.S1 = c.V0 - 2800;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, unchecked((short)(-2800)), c.S1, __t15);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    var __t17 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, __t17);
                    var __t19 = c.S3;
                    c.A1 = c.S3 + 24184;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, unchecked((short)(24184)), c.A1, __t19);
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    c.RA = 0x800744B0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    sprintf(c, m);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    var __t22 = c.SP;
                    c.A1 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(16)), c.A1, __t22);
                    c.RA = 0x800744BCu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    locatebig(c, m);
                    ps.WriteU32(c.S1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                    var __t24 = c.S0;
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(1)), c.S0, __t24);
                    // The loop exits once S0 reaches 10, so exactly ten results are stored, the
                    // same ten words the fallback path clears.
                    c.V0 = ((int)c.S0 < 10) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)(10)), c.V0, c.S0);
                    if (c.V0 == 0) break;
                    var __t26 = c.S1;
                    c.S1 = c.S1 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(4)), c.S1, __t26);
                }
                var __t27 = c.S1;
                c.S1 = c.S1 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(4)), c.S1, __t27);
            }
            // Reads a list pointer from 0x80140000 - 6236 = 0x8013E7A4. If it is zero, record
            // indexing is skipped.
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 - 6236);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6236, c.V0);
            if (c.V0 != 0)
            {
                // The list starts with a 32-bit record count, and records begin at list+4, tracked
                // in V1.
                c.A0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                var __t33 = c.V0;
                c.V1 = c.V0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(4)), c.V1, __t33);
                // The count is decremented and compared with -1. A count of 0 gives -1 and skips
                // the loop; otherwise the loop runs once per record.
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                var __t35 = c.A0;
                c.A0 = c.A0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, __t35);
                if (c.A0 == c.V0)
                {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // T0 and A3 hold the two record kinds that get indexed (3 and 7), A2 =
                    // 0x80110000 - 2928 = 0x8010F490 is the slot table base, and A1 = -1 is the
                    // stop value for the counter.
                    c.T0 = 0x3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                    c.A3 = 0x7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    var __t38 = c.V0;
                    c.A2 = c.V0 - 2928;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)(-2928)), c.A2, __t38);
                    c.A1 = 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // The byte at record+2 is compared against kinds 3 and 7. Byte loads
                        // invalidate V0 in the tracker instead of recording a value.
                        c.V0 = ps.ReadU8(c.V1 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == c.T0 || c.V0 == c.A3)
                        {
                            // The byte at record+3 selects a slot. A value of 0 leaves the table
                            // alone; any other value n stores the record address at 0x8010F490 +
                            // 4*n, so n = 5 writes to 0x8010F4A4.
                            c.V0 = ps.ReadU8(c.V1 + 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == 0)
                            {
                                var __t40 = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __t40);
                            }
                            else
                            {
                                var __t41 = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __t41);
                                var __t42 = c.V0;
                                var __t43 = c.A2;
                                c.V0 = __t42 + __t43;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, __t42, __t43);
                                ps.WriteU32(c.V0, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                            }
                        }
                        // The sign-extended 16-bit value at the record start is its byte length
                        // and is added to V1 to reach the next record. For example, a length of 12
                        // moves V1 from list+4 to list+16.
                        c.V0 = (uint)(short)ps.ReadU16(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                        var __t45 = c.A0;
                        c.A0 = c.A0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-1)), c.A0, __t45);
                        // The loop stops after handling the last record, before the pointer is
                        // advanced.
                        if (c.A0 == c.A1) break;
                        var __t46 = c.V1;
                        var __t47 = c.V0;
                        c.V1 = __t46 + __t47;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __t46, __t47);
                    }
                    var __t48 = c.V1;
                    var __t49 = c.V0;
                    c.V1 = __t48 + __t49;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __t48, __t49);
                }
            }
            c.RA = ps.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 112, c.RA);
            c.S3 = ps.ReadU32(c.SP + 108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 108, c.S3);
            c.S2 = ps.ReadU32(c.SP + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 104, c.S2);
            c.S1 = ps.ReadU32(c.SP + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100, c.S1);
            c.S0 = ps.ReadU32(c.SP + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96, c.S0);
            // V0 is forced to 0, so the routine returns 0 on every path, including when
            // loadfileadrz failed.
            c.V0 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            var __t51 = c.SP;
            c.SP = c.SP + 120;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(120)), c.SP, __t51);
        }

        /// <summary>Mod entry for Anim_DeInitSystem__Fv. Dispatches through the slot table.</summary>
        /// <param name="c">Thread CPU context.</param>
        /// <param name="m">PSX memory view.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(459)]
        public static void Anim_DeInitSystem__Fv(CpuContext c, IMemory m)
        {
            // Slot 459 works the same way: a registered delegate runs instead of
            // Anim_DeInitSystem__Fv_Orig.
            var __slot = __HookSlots[459];
            if (__slot != null) { __slot(c, m); return; }
            Anim_DeInitSystem__Fv_Orig(c, m);
        }
    }
}
