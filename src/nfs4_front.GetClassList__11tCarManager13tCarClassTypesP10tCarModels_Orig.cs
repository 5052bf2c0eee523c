/*
 * Scans a car table for records of one class, writes each match's first byte into an output word
 * array, and fills any slots left over by cycling through the matches; also zeroes a block of
 * per-car bytes and routes two entry points through replaceable hook slots. Each routine takes its
 * arguments from the registers of the shared CpuContext (A0 to A3) and leaves its result there,
 * with V0 holding the return value. Game memory is reached only through the PSMemory cast of m.
 * Register steps are paired with PgxpCpu calls that mirror them into precision tracking while
 * Pgxp.CpuTracking is on, so a change to one must be matched in the other.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    // Internal: 0x002b180c - Fills a list with the models of the given class, repeating entries to reach the requested count
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GetClassList__11tCarManager13tCarClassTypesP10tCarModels_Orig(CpuContext c, IMemory m)
    {
        // A0 points at the table header, which holds a 32-bit entry count at offset 0 and a 32-bit
        // records pointer at offset 4. A1 is the class to match, A2 is the requested list length,
        // and A3 is the output array of 32-bit words.
        var ps = (PSMemory)m;
        // T1 counts matching records, including any found after the output is full, and it becomes
        // the result.
        c.T1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
        // T0 is the record index used by the scan.
        c.T0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 9, c.T0);
        c.V0 = ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        // An empty table skips the scan and leaves T1 at 0 for the fill phase below.
        if (c.V0 == 0)
        {
            // The requested length is saved in T3 on both branches because A2 is reused as the
            // record pointer inside the scan.
            c.T3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(11, 6, c.T3);
        }
        else
        {
            c.T3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(11, 6, c.T3);
            var pgxp_uint_s = c.A2;
            c.V0 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 16, c.V0, pgxp_uint_s);
            var pgxp_int_as = c.V0;
            // T2 is the requested length sign-extended from its low 16 bits, and it bounds how
            // many matches are stored. For example, A2 = 0x00010007 gives 7.
            c.T2 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(10, 2, 16, c.T2, pgxp_int_as);
            var pgxp_uint_by = c.T0;
            c.V1 = c.T0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 8, 0xFFFF, c.V1, pgxp_uint_by);
            while (true)
            {
                // Lets pending interrupts be serviced on each pass of the scan.
                Interrupts.Poll(c, m);
                var pgxp_uint_do = c.V1;
                // The record offset is index * 204, built from shifts and adds: 2i + i = 3i, then
                // 3i + 48i = 51i, then 51i * 4. For index 2 the offset is 408 bytes.
                c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, pgxp_uint_do);
                var pgxp_int_if = c.V0;
                var pgxp_uint_in = c.V1;
                c.V0 = unchecked(pgxp_int_if + pgxp_uint_in); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxp_int_if, pgxp_uint_in);
                var pgxp_uint_on = c.V0;
                c.V1 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, pgxp_uint_on);
                var pgxp_int_or = c.V0;
                var pgxp_uint_sum = c.V1;
                c.V0 = unchecked(pgxp_int_or + pgxp_uint_sum); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxp_int_or, pgxp_uint_sum);
                // The records pointer is re-read from the header on every pass.
                c.V1 = ps.ReadU32(c.A0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
                {
                    var pgxp_uint_acc = c.V0;
                    c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, pgxp_uint_acc);
                    var pgxp_int_add = c.V0;
                    var pgxp_int_and = c.V1;
                    c.A2 = unchecked(pgxp_int_add + pgxp_int_and); if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 3, c.A2, pgxp_int_add, pgxp_int_and);
                }
                // The byte at offset 2 of a record is compared with A1. It is zero-extended, so
                // only an A1 from 0 to 255 can match.
                c.V0 = ps.ReadU8(c.A2 + 2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != c.A1)
                {
                    var pgxp_uint_cue = c.T1;
                    c.V0 = c.T1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, pgxp_uint_cue);
                }
                else
                {
                    var pgxp_uint_dir = c.T1;
                    c.V0 = c.T1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, pgxp_uint_dir);
                    var pgxp_int_emm = c.V0;
                    // V1 is the match count as a signed 16-bit value, and it doubles as the next
                    // output slot.
                    c.V1 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, pgxp_int_emm);
                    var pgxp_int_emn = c.V1;
                    var pgxp_int_emo = c.T2;
                    // A record is stored only while fewer than T2 matches have been stored. Later
                    // matches are counted but not stored, so the result can exceed the requested
                    // length.
                    c.V0 = ((int)pgxp_int_emn < (int)pgxp_int_emo) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 10, c.V0, pgxp_int_emn, pgxp_int_emo);
                    if (c.V0 == 0)
                    {
                        var pgxp_int_emp = c.V1;
                        c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, pgxp_int_emp);
                    }
                    else
                    {
                        var pgxp_int_emq = c.V1;
                        c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, pgxp_int_emq);
                        // The stored value is the record's first byte, sign-extended to 32 bits
                        // and written to A3 + 4 * slot.
                        c.V1 = (uint)((sbyte)ps.ReadU8(c.A2)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        var pgxp_int_emr = c.V0;
                        var pgxp_int_ems = c.A3;
                        c.V0 = unchecked(pgxp_int_emr + pgxp_int_ems); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, pgxp_int_emr, pgxp_int_ems);
                        ps.WriteU32(c.V0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                    }
                    var pgxp_uint_emt = c.T1;
                    // T1 advances for every match, whether it was stored or not.
                    c.T1 = c.T1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)1, c.T1, pgxp_uint_emt);
                }
                var pgxp_uint_emu = c.T0;
                c.T0 = c.T0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, pgxp_uint_emu);
                // The entry count is re-read each pass and compared unsigned against the low 16
                // bits of the index, so the scan stops once the index reaches the count.
                c.V1 = ps.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                var pgxp_uint_emv = c.T0;
                c.V0 = c.T0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, 0xFFFF, c.V0, pgxp_uint_emv);
                var pgxp_uint_emw = c.V0;
                var pgxp_uint_emx = c.V1;
                c.V0 = (uint)(pgxp_uint_emw < pgxp_uint_emx ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, pgxp_uint_emw, pgxp_uint_emx);
                if (c.V0 == 0)
                {
                    break;
                }
                var pgxp_uint_emy = c.T0;
                c.V1 = c.T0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 8, 0xFFFF, c.V1, pgxp_uint_emy);
            }
            var pgxp_uint_emz = c.T0;
            c.V1 = c.T0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 8, 0xFFFF, c.V1, pgxp_uint_emz);
        }
        {
            var pgxp_uint_ena = c.T1;
            // The fill phase runs only when the match count (low 16 bits, unsigned) is below the
            // requested length sign-extended from 16 bits. A zero or negative request skips it.
            c.V0 = c.T1 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 9, 0xFFFF, c.V0, pgxp_uint_ena);
            var pgxp_uint_enb = c.T3;
            c.V1 = c.T3 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 11, 16, c.V1, pgxp_uint_enb);
            var pgxp_uint_enc = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, pgxp_uint_enc);
            var pgxp_int_end = c.V0;
            var pgxp_int_ene = c.V1;
            c.V0 = ((int)pgxp_int_end < (int)pgxp_int_ene) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, pgxp_int_end, pgxp_int_ene);
        }
        if (c.V0 == 0)
        {
            // T0 starts at the match count, because the slots before it already hold matches.
            c.T0 = c.T1; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 9, c.T0);
        }
        else
        {
            c.T0 = c.T1; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 9, c.T0);
            var pgxp_uint_enh = c.T1;
            c.V0 = c.T1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, pgxp_uint_enh);
            var pgxp_int_eni = c.V0;
            // A1 becomes the divisor, which is the number of matches as a signed 16-bit value.
            c.A1 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, pgxp_int_eni);
            // A2 becomes the loop bound, which is the requested length.
            c.A2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            do
            {
                Interrupts.Poll(c, m);
                var pgxp_uint_enk = c.T0;
                // Each slot i is filled from slot i mod matches. With 3 matches and a length of 7,
                // slots 3 to 6 copy slots 0, 1, 2 and 0.
                c.V0 = c.T0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, 0xFFFF, c.V0, pgxp_uint_enk);
                var pgxp_int_enl = c.V0;
                var pgxp_int_enm = c.A1;
                if (pgxp_int_enm != 0L)
                {
                    // The divide sets LO to 0x80000000 and HI to 0 for the one overflowing case,
                    // and leaves LO and HI untouched when the divisor is zero. The dividend here
                    // is at most 0xFFFF, so the overflowing case cannot arise.
                    if (pgxp_int_enl == 0x80000000u && pgxp_int_enm == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)pgxp_int_enl / (int)pgxp_int_enm);
                        c.HI = (uint)((int)pgxp_int_enl % (int)pgxp_int_enm);
                    }
                }

                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 5, c.HI, c.LO, pgxp_int_enl, pgxp_int_enm, true);
                var pgxp_uint_enn = c.A1;
                // With zero matches the divisor is zero, and Bios.Break is raised before the copy.
                // This happens when the table is empty or has no record of the class and the
                // requested length is positive.
                if (pgxp_uint_enn == 0L)
                {
                    Bios.Break(c, m);
                }

                c.At = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                // The minus-one divisor check compares V0, which still holds the 16-bit dividend,
                // with 0x80000000, so it never reaches the break.
                if (c.A1 != c.At)
                {
                    c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }

                var pgxp_uint_eno = c.HI;
                // Only the remainder is used. V0 still holds the dividend, which is also the
                // destination index.
                c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, pgxp_uint_eno);
                var pgxp_uint_enp = c.T0;
                c.T0 = c.T0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)1, c.T0, pgxp_uint_enp);
                var pgxp_uint_enq = c.V0;
                c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, pgxp_uint_enq);
                var pgxp_uint_enr = c.V1;
                c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, pgxp_uint_enr);
                var pgxp_int_ens = c.V1;
                var pgxp_int_ent = c.A3;
                // The source is A3 + 4 * remainder. Because the remainder is below the match
                // count, that slot was already written by the scan.
                c.V1 = unchecked(pgxp_int_ens + pgxp_int_ent); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, pgxp_int_ens, pgxp_int_ent);
                c.V1 = ps.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
                {
                    var pgxp_int_enu = c.V0;
                    var pgxp_int_env = c.A3;
                    c.V0 = unchecked(pgxp_int_enu + pgxp_int_env); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, pgxp_int_enu, pgxp_int_env);
                }
                // Writes the copied word to A3 + 4 * i.
                ps.WriteU32(c.V0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                var pgxp_uint_enw = c.T0;
                c.V0 = c.T0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, 0xFFFF, c.V0, pgxp_uint_enw);
                var pgxp_int_enx = c.V0;
                var pgxp_uint_eny = c.A2;
                // The loop continues while the next index, in its low 16 bits, is below the
                // requested length.
                c.V0 = ((int)pgxp_int_enx < (int)pgxp_uint_eny) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 6, c.V0, pgxp_int_enx, pgxp_uint_eny);
            }
            while (c.V0 != 0);
        }
        {
            var pgxp_uint_enz = c.T1;
            c.V0 = c.T1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, pgxp_uint_enz);
            var pgxp_int_eoa = c.V0;
            // The result in V0 is the total match count sign-extended from 16 bits, not the number
            // of slots filled. In the 3-match example it is 3.
            c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, pgxp_int_eoa);
        }
    }

    // Internal: 0x002b1b78 - Initializes the actively used car list
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(59)]
    public static void InitializeIngameCarList__11tCarManager(CpuContext c, IMemory m)
    {
        // A non-null slot 59 runs instead of the whole routine, and the _Orig body is then not
        // called.
        var __slot = __HookSlots[59];
        if (__slot != null) { __slot(c, m); return; }
        InitializeIngameCarList__11tCarManager_Orig(c, m);
    }

    // Internal: 0x002b1b78 - Initializes the actively used car list
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void InitializeIngameCarList__11tCarManager_Orig(CpuContext c, IMemory m)
    {
        // Zeroes two rows of 50 bytes placed 50 bytes apart, which is 100 consecutive bytes from
        // 0x80051A2C through 0x80051A8F.
        var ps = (PSMemory)m;
        c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var pgxp_uint_s = c.V0;
        // The base address is 0x80050000 + 6700.
        c.A2 = c.V0 + 6700; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)6700, c.A2, pgxp_uint_s);
        c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        while (true)
        {
            Interrupts.Poll(c, m);
            var pgxp_uint_as = c.A1;
            // The row offset is row * 50, built as r + 2r = 3r, then 3r * 8 = 24r, then 24r + r =
            // 25r, then doubled. Row 1 starts 50 bytes past the base.
            c.V1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 16, c.V1, pgxp_uint_as);
            var pgxp_uint_by = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, pgxp_uint_by);
            var pgxp_uint_do = c.V1;
            c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, pgxp_uint_do);
            var pgxp_uint_if = c.V0;
            var pgxp_uint_in = c.V1;
            c.V0 = unchecked(pgxp_uint_if + pgxp_uint_in); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxp_uint_if, pgxp_uint_in);
            var pgxp_uint_is = c.V0;
            c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, pgxp_uint_is);
            var pgxp_uint_on = c.V0;
            var pgxp_uint_or = c.V1;
            c.V0 = unchecked(pgxp_uint_on + pgxp_uint_or); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxp_uint_on, pgxp_uint_or);
            var pgxp_uint_acc = c.V0;
            c.V1 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, pgxp_uint_acc);
            var pgxp_uint_add = c.A0;
            c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, pgxp_uint_add);
            while (true)
            {
                Interrupts.Poll(c, m);
                var pgxp_uint_and = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, pgxp_uint_and);
                var pgxp_uint_cue = c.V0;
                var pgxp_uint_dir = c.V1;
                // Each cleared byte is at base + row * 50 + column.
                c.V0 = unchecked(pgxp_uint_cue + pgxp_uint_dir); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxp_uint_cue, pgxp_uint_dir);
                var pgxp_uint_emm = c.V0;
                var pgxp_uint_emn = c.A2;
                c.V0 = unchecked(pgxp_uint_emm + pgxp_uint_emn); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, pgxp_uint_emm, pgxp_uint_emn);
                ps.WriteU8(c.V0, 0x00); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0);
                var pgxp_uint_emo = c.A0;
                c.V0 = c.A0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)1, c.V0, pgxp_uint_emo);
                c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                var pgxp_uint_emp = c.V0;
                c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, pgxp_uint_emp);
                var pgxp_uint_emq = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, pgxp_uint_emq);
                var pgxp_uint_emr = c.V0;
                // The inner loop ends after column 49.
                c.V0 = ((int)pgxp_uint_emr < 50) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)50, c.V0, pgxp_uint_emr);
                if (c.V0 == 0)
                {
                    break;
                }
                var pgxp_uint_ems = c.A0;
                c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, pgxp_uint_ems);
            }
            var pgxp_uint_emt = c.A0;
            c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, pgxp_uint_emt);
            var pgxp_uint_emu = c.A1;
            c.V0 = c.A1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)1, c.V0, pgxp_uint_emu);
            c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            var pgxp_uint_emv = c.V0;
            c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, pgxp_uint_emv);
            var pgxp_uint_emw = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, pgxp_uint_emw);
            var pgxp_uint_emx = c.V0;
            // The outer loop ends after row 1.
            c.V0 = ((int)pgxp_uint_emx < 2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, pgxp_uint_emx);
            if (c.V0 == 0)
            {
                break;
            }
            // The column is reset to 0 before each new row.
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        }
        // On return A0 is 0 and A1 is 2.
        c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
    }

    // Internal: 0x002b1c1c - Detects if a provided tCarModels is a player created model, otherwise returning 0.
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(60)]
    public static void IsCarAnAddedModel__11tCarManagerR10tCarModelsRc(CpuContext c, IMemory m)
    {
        // A non-null slot 60 runs instead of the _Orig routine.
        var __slot = __HookSlots[60];
        if (__slot != null) { __slot(c, m); return; }
        IsCarAnAddedModel__11tCarManagerR10tCarModelsRc_Orig(c, m);
    }

}
