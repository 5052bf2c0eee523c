/*
 * DistToPerp__Q26Speech13MobileSpeaker_Orig takes an object address in c.A0 and returns a
 * distance-like value in c.V0. It fetches two related objects through a table reached from the
 * word at object+0x4C, then measures how far apart their words at +0xA0 and +0xA8 are. Each fetch
 * is an indirect call through Dispatcher.Call, and both fetches are repeated for every comparison
 * instead of being cached. The two absolute differences are combined as the larger plus a quarter
 * of the smaller. Report__Q26Speech13MobileSpeakerP8Car_tObj is a thin entry point that lets a
 * hook registered in slot 845 replace Report__Q26Speech13MobileSpeakerP8Car_tObj_Orig.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Expects c.A0 to hold the object address and leaves the result in c.V0. c.S0, c.S1, c.S2
        /// and c.RA are saved in a 0x20-byte frame on entry and restored before returning, so
        /// callers see them unchanged. c.A0 and c.V1 are not restored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DistToPerp__Q26Speech13MobileSpeaker_Orig(CpuContext c, IMemory m)
        {
            // mem is the same object as m, cast to PSMemory; the cast throws InvalidCastException
            // if m is any other IMemory implementation.
            PSMemory mem = (PSMemory)m;
            // t0 and t1 hold the operands before each operation, so the Pgxp calls still get the
            // old values when the destination is also a source, as in c.V1 = c.V1 - c.V0.
            uint t0 = 0;
            uint t1 = 0;
            // The four saves use offsets 0x10 to 0x1C of this 0x20-byte frame, and the epilogue
            // must reload from exactly the same offsets.
            c.SP -= 0x20;
            // Each Pgxp line mirrors the preceding operation into PgxpCpu only when
            // Pgxp.CpuTracking is set. The numbers are register indices (29 for c.SP, 17 for c.S1
            // and so on), so they must change together with any edit to the register used.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, c.SP + 0x20);
            mem.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            // c.S1 keeps the incoming object address across every call, because c.A0 is
            // overwritten to pass arguments.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 0x1C, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x1C, c.RA);
            mem.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
            mem.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            // The word at object+0x4C points to a table. The signed halfword at +0xC8 is added to
            // the object address to form the call argument, and the word at +0xCC is the call
            // target. The entry at +0xD8/+0xDC works the same way for the second object.
            c.V0 = mem.ReadU32(c.S1 + 0x4C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x4C, c.V0);
            // Sign extension matters here: a halfword of 0xFFF0 becomes -16, so the argument lands
            // 16 bytes before the object address rather than 65520 bytes after it.
            c.A0 = unchecked((uint)unchecked((short)mem.ReadU16(c.V0 + 0xC8)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0xC8, c.A0);
            c.V0 = mem.ReadU32(c.V0 + 0xCC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xCC, c.V0);
            t0 = c.S1;
            t1 = c.A0;
            c.A0 = t0 + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t0, t1);
            // c.RA is set to a fixed constant before each Dispatcher.Call, and the target is
            // passed in c.V0 or c.V1. The code after each call reads the fetched object from c.V0.
            c.RA = 0x8009853C;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 0x4C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x4C, c.V1);
            // The first object is kept in c.S0 because the second call overwrites c.V0.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.A0 = unchecked((uint)unchecked((short)mem.ReadU16(c.V1 + 0xD8)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 0xD8, c.A0);
            c.V1 = mem.ReadU32(c.V1 + 0xDC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xDC, c.V1);
            t0 = c.S1;
            t1 = c.A0;
            c.A0 = t0 + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t0, t1);
            c.RA = 0x80098558;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
            // This first test on the +0xA0 words only decides the call order below. The
            // subtraction wraps as uint and is tested as a signed int, so a difference above
            // int.MaxValue counts as negative.
            c.V1 = mem.ReadU32(c.S0 + 0xA0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0xA0, c.V1);
            c.V0 = mem.ReadU32(c.V0 + 0xA0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xA0, c.V0);
            t0 = c.V1;
            t1 = c.V0;
            c.V1 = t0 - t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t0, t1);
            // If the first object's value is greater, the +0xC8 entry is called first so that c.S0
            // gets that object; otherwise the +0xD8 entry goes first. Values 300 and 120 give 180,
            // and so do 120 and 300 via the else path, provided each entry returns the same object
            // when called again. Equal values take the else path and give 0.
            if ((int)c.V1 > 0)
            {
                c.V0 = mem.ReadU32(c.S1 + 0x4C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x4C, c.V0);
                c.A0 = unchecked((uint)unchecked((short)mem.ReadU16(c.V0 + 0xC8)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0xC8, c.A0);
                c.V0 = mem.ReadU32(c.V0 + 0xCC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xCC, c.V0);
                t0 = c.S1;
                t1 = c.A0;
                c.A0 = t0 + t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t0, t1);
                c.RA = 0x8009858C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.V1 = mem.ReadU32(c.S1 + 0x4C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x4C, c.V1);
                c.A0 = unchecked((uint)unchecked((short)mem.ReadU16(c.V1 + 0xD8)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 0xD8, c.A0);
                c.V1 = mem.ReadU32(c.V1 + 0xDC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xDC, c.V1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            }
            else
            {
                c.V0 = mem.ReadU32(c.S1 + 0x4C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x4C, c.V0);
                c.A0 = unchecked((uint)unchecked((short)mem.ReadU16(c.V0 + 0xD8)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0xD8, c.A0);
                c.V0 = mem.ReadU32(c.V0 + 0xDC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xDC, c.V0);
                t0 = c.S1;
                t1 = c.A0;
                c.A0 = t0 + t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t0, t1);
                c.RA = 0x800985C0;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.V1 = mem.ReadU32(c.S1 + 0x4C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x4C, c.V1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.A0 = unchecked((uint)unchecked((short)mem.ReadU16(c.V1 + 0xC8)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 0xC8, c.A0);
                c.V1 = mem.ReadU32(c.V1 + 0xCC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xCC, c.V1);
            }
            // Both branches leave the entry not yet called with its adjustment in c.A0 and its
            // target in c.V1, so this shared tail makes the second call of the pair.
            t0 = c.S1;
            t1 = c.A0;
            c.A0 = t0 + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t0, t1);
            c.RA = 0x800985DC;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
            c.V1 = mem.ReadU32(c.S0 + 0xA0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0xA0, c.V1);
            c.V0 = mem.ReadU32(c.V0 + 0xA0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xA0, c.V0);
            t0 = c.V1;
            t1 = c.V0;
            // c.S2 holds the non-negative +0xA0 difference across the remaining calls, which
            // overwrite c.V0 and c.V1.
            c.S2 = t0 - t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 3, 2, c.S2, t0, t1);
            c.V0 = mem.ReadU32(c.S1 + 0x4C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x4C, c.V0);
            c.A0 = unchecked((uint)unchecked((short)mem.ReadU16(c.V0 + 0xC8)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0xC8, c.A0);
            c.V0 = mem.ReadU32(c.V0 + 0xCC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xCC, c.V0);
            t0 = c.S1;
            t1 = c.A0;
            c.A0 = t0 + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t0, t1);
            c.RA = 0x80098608;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 0x4C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x4C, c.V1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.A0 = unchecked((uint)unchecked((short)mem.ReadU16(c.V1 + 0xD8)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 0xD8, c.A0);
            c.V1 = mem.ReadU32(c.V1 + 0xDC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xDC, c.V1);
            t0 = c.S1;
            t1 = c.A0;
            c.A0 = t0 + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t0, t1);
            c.RA = 0x80098624;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
            // The same ordering scheme is now repeated on the words at +0xA8, fetching both
            // objects again through the table.
            c.V1 = mem.ReadU32(c.S0 + 0xA8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0xA8, c.V1);
            c.V0 = mem.ReadU32(c.V0 + 0xA8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xA8, c.V0);
            t0 = c.V1;
            t1 = c.V0;
            c.V1 = t0 - t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t0, t1);
            // The ordering rule is the same as before: a positive difference calls the +0xC8 entry
            // first, and zero or a negative difference calls the +0xD8 entry first.
            if ((int)c.V1 > 0)
            {
                c.V0 = mem.ReadU32(c.S1 + 0x4C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x4C, c.V0);
                c.A0 = unchecked((uint)unchecked((short)mem.ReadU16(c.V0 + 0xC8)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0xC8, c.A0);
                c.V0 = mem.ReadU32(c.V0 + 0xCC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xCC, c.V0);
                t0 = c.S1;
                t1 = c.A0;
                c.A0 = t0 + t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t0, t1);
                c.RA = 0x80098658;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.V1 = mem.ReadU32(c.S1 + 0x4C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x4C, c.V1);
                c.A0 = unchecked((uint)unchecked((short)mem.ReadU16(c.V1 + 0xD8)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 0xD8, c.A0);
                c.V1 = mem.ReadU32(c.V1 + 0xDC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xDC, c.V1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            }
            else
            {
                c.V0 = mem.ReadU32(c.S1 + 0x4C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x4C, c.V0);
                c.A0 = unchecked((uint)unchecked((short)mem.ReadU16(c.V0 + 0xD8)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0xD8, c.A0);
                c.V0 = mem.ReadU32(c.V0 + 0xDC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xDC, c.V0);
                t0 = c.S1;
                t1 = c.A0;
                c.A0 = t0 + t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t0, t1);
                c.RA = 0x8009868C;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.V1 = mem.ReadU32(c.S1 + 0x4C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x4C, c.V1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.A0 = unchecked((uint)unchecked((short)mem.ReadU16(c.V1 + 0xC8)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 0xC8, c.A0);
                c.V1 = mem.ReadU32(c.V1 + 0xCC);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xCC, c.V1);
            }
            t0 = c.S1;
            t1 = c.A0;
            c.A0 = t0 + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, t0, t1);
            c.RA = 0x800986A8;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
            c.V1 = mem.ReadU32(c.S0 + 0xA8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0xA8, c.V1);
            c.V0 = mem.ReadU32(c.V0 + 0xA8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xA8, c.V0);
            t0 = c.V1;
            t1 = c.V0;
            // c.V1 now holds the non-negative +0xA8 difference.
            c.V1 = t0 - t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t0, t1);
            t0 = c.V1;
            t1 = c.S2;
            // The slt result chooses which difference counts as the larger; zero means the +0xA8
            // difference is at least the +0xA0 one, ties included.
            c.V0 = (int)t0 < (int)t1 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 18, c.V0, t0, t1);
            // Result is larger + smaller/4, using an arithmetic shift that floors toward negative
            // infinity. With an +0xA0 difference of 40 and an +0xA8 difference of 100, this branch
            // returns 100 + (40 >> 2) = 110, close to the straight-line value of about 107.7.
            // Equal differences of 8 give 8 + 2 = 10.
            if (c.V0 == 0)
            {
                t0 = c.V1;
                c.V0 = (uint)((int)c.V1 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, t0);
                t0 = c.S2;
                c.V0 = (uint)((int)c.S2 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 18, 2, c.V0, t0);
                t0 = c.V1;
                t1 = c.V0;
                c.V0 = t0 + t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t0, t1);
            }
            else
            {
                t0 = c.V1;
                c.V0 = (uint)((int)c.V1 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, t0);
                t0 = c.S2;
                t1 = c.V0;
                c.V0 = t0 + t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, t0, t1);
            }
            // The epilogue reloads the saved words and releases the 0x20 bytes without touching
            // c.V0, which carries the result out.
            c.RA = mem.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x1C, c.RA);
            c.S2 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            t0 = c.SP;
            c.SP = c.SP + 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, t0);
        }

        /// <summary>
        /// A non-null entry in __HookSlots[845] runs instead of the default body, and the default
        /// is then skipped entirely. A hook that still wants the stock behaviour must call
        /// Report__Q26Speech13MobileSpeakerP8Car_tObj_Orig itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(845)]
        public static void Report__Q26Speech13MobileSpeakerP8Car_tObj(CpuContext c, IMemory m)
        {
            // The slot is read once into a local, so the null check and the call use the same
            // delegate even if the array entry is replaced in between.
            var hook = __HookSlots[845];
            if (hook != null) { hook(c, m); return; }
            Report__Q26Speech13MobileSpeakerP8Car_tObj_Orig(c, m);
        }
    }
}
