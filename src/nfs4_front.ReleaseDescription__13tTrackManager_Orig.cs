/*
 * Handles a table of 48-byte records reached through a pointer at offset 4 of a manager object,
 * with the record count at offset 0 and a word table starting at offset 8. The code frees that
 * record block, sets words in the table either by index or by matching a byte in each record, and
 * finds a record by its first byte. It also builds, tears down and reads an iterator object; the
 * iterator's word at offset 20 points to such a manager, and TextValue chains two byte lookups
 * from the iterator into one of that manager's records. Each hook-slot entry point runs the
 * delegate in __HookSlots when one is installed, and otherwise runs the matching _Orig body.
 * Register values live in CpuContext and memory goes through PSMemory. When Pgxp.CpuTracking is
 * on, each register step is mirrored to PgxpCpu, and byte loads invalidate the tracked register.
 */
#pragma warning disable CS0164, CS0219, CS0414
#pragma warning disable CS1591

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // --- Functions ---
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReleaseDescription__13tTrackManager_Orig(CpuContext c, IMemory m) {
            // Frees the block whose address is in the word at offset 4 of the object in A0. It
            // then clears the words at offsets 4 and 0, which SetClassAvailable and GetTrackByID
            // read as the record pointer and the count.
            var ram = (PSMemory)m;
            var __sp_entry = c.SP;
            c.SP -= 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, __sp_entry); }
            // S0 and RA are saved in the 24-byte frame because the call below can change both, and
            // S0 carries the object pointer across that call.
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            ram.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            c.A0 = ram.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 4u, c.A0); }
            // A null pointer skips the purge call but the fields are still cleared, so a second
            // call only clears them again.
            if (c.A0 != 0u) {
                // RA is loaded with a fixed return address before the call, and A0 already holds
                // the block address read above, which becomes the argument.
                c.RA = 0x80021DD4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.purgememadr(c, m);
            }
            // Both fields are zeroed only after the purge returns, so the callee still sees the
            // object's fields unchanged.
            ram.WriteU32(c.S0 + 4u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 4u, 0u); }
            ram.WriteU32(c.S0 + 0u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 0u, 0u); }
            c.RA = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            var __sp_exit = c.SP;
            c.SP += 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, __sp_exit); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(281)]
        public static void SetTrackAvailable__13tTrackManagersb(CpuContext c, IMemory m) {
            // An installed delegate in slot 281 runs instead of the body, on the same register
            // state, and its results stand. The other hook-slot wrappers follow the same pattern.
            var __hook = __HookSlots[281];
            if (__hook != null) { __hook(c, m); return; }
            SetTrackAvailable__13tTrackManagersb_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTrackAvailable__13tTrackManagersb_Orig(CpuContext c, IMemory m) {
            // Stores A2 into the word table at offset 8 of the object in A0. The table index is
            // the low 16 bits of A1, taken as a signed value; this leaf routine uses no stack
            // frame.
            var ram = (PSMemory)m;
            // emu: sll $5, $5, 16
            {
                // Shifting left 16 and then arithmetic right 14 sign-extends the low halfword and
                // multiplies it by 4 in one step. A1 = 3 gives 12, and A1 = 0xFFFF gives -4, so
                // index -1 writes at A0 + 4.
                uint __acc = c.A1;
                c.A1 = c.A1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, __acc); }
            }
            // emu: sra $5, $5, 14
            {
                uint __acc = c.A1;
                c.A1 = (uint)((int)c.A1 >> 14);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 14, c.A1, __acc); }
            }
            // emu: addu $4, $4, $5
            {
                uint __acc_s = c.A0;
                uint __acc_t = c.A1;
                c.A0 = __acc_s + __acc_t;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 5, c.A0, __acc_s, __acc_t); }
            }
            // No range check is made on the index, so the caller must keep it within the table.
            ram.WriteU32(c.A0 + 8u, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A0 + 8u, c.A2); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(282)]
        public static void SetClassAvailable__13tTrackManager15tTrackClassTypeb(CpuContext c, IMemory m) {
            var __hook = __HookSlots[282];
            if (__hook != null) { __hook(c, m); return; }
            SetClassAvailable__13tTrackManager15tTrackClassTypeb_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetClassAvailable__13tTrackManager15tTrackClassTypeb_Orig(CpuContext c, IMemory m) {
            // Walks every record in the array at offset 4. For each record whose byte at +2 equals
            // A1, it writes A2 into the word table at offset 8, indexed by that record's signed
            // first byte; this is the same slot SetTrackAvailable writes for that index.
            var ram = (PSMemory)m;
            c.V0 = ram.ReadU32(c.A0 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0u, c.V0); }
            // An empty table (count 0 at offset 0) returns with nothing written, and A3 is still
            // zeroed.
            if (c.V0 == 0u) {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
                return;
            }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            // A3 counts records, and T0 holds the byte offset of the current record, which
            // advances by the 48-byte record size.
            c.T0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 7, c.T0); }
            while (true) {
                Interrupts.Poll(c, m);
                // The record base at offset 4, and below it the count at offset 0, are re-read on
                // every pass rather than cached; Interrupts.Poll also runs once per pass.
                c.V0 = ram.ReadU32(c.A0 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4u, c.V0); }
                // emu: addu $3, $8, $2
                {
                    uint __acc_s = c.T0;
                    uint __acc_t = c.V0;
                    c.V1 = __acc_s + __acc_t;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 8, 2, c.V1, __acc_s, __acc_t); }
                }
                c.V0 = ram.ReadU8(c.V1 + 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // The record byte is zero-extended while A1 is compared whole, so an A1 above 255
                // never matches.
                if (c.V0 == c.A1) {
                    // emu: lb $2, 0x0000($3)
                    c.V0 = (uint)(sbyte)ram.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    // emu: sll $2, $2, 2
                    {
                        uint __acc = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __acc); }
                    }
                    // emu: addu $2, $4, $2
                    {
                        uint __acc_s = c.A0;
                        uint __acc_t = c.V0;
                        c.V0 = __acc_s + __acc_t;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, __acc_s, __acc_t); }
                    }
                    ram.WriteU32(c.V0 + 8u, c.A2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.V0 + 8u, c.A2); }
                }
                c.V0 = ram.ReadU32(c.A0 + 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0u, c.V0); }
                // emu: addiu $7, $7, 0x0001
                {
                    uint __acc = c.A3;
                    c.A3 = c.A3 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1, c.A3, __acc); }
                }
                {
                    // The comparison is unsigned: with a count of 3, the body runs for A3 = 0, 1
                    // and 2 and stops once A3 reaches 3.
                    uint __acc_s = c.A3;
                    uint __acc_t = c.V0;
                    c.V0 = (__acc_s < __acc_t ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 7, 2, c.V0, __acc_s, __acc_t); }
                }
                if (c.V0 == 0u) break;
                // emu: addiu $8, $8, 0x0030
                {
                    uint __acc = c.T0;
                    c.T0 = c.T0 + 48u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 48, c.T0, __acc); }
                }
            }
            // emu: addiu $8, $8, 0x0030
            {
                uint __acc = c.T0;
                c.T0 = c.T0 + 48u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 48, c.T0, __acc); }
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(283)]
        public static void GetTrackByID__13tTrackManagers(CpuContext c, IMemory m) {
            var __hook = __HookSlots[283];
            if (__hook != null) { __hook(c, m); return; }
            GetTrackByID__13tTrackManagers_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetTrackByID__13tTrackManagers_Orig(CpuContext c, IMemory m) {
            // Returns in V0 a pointer to the first 48-byte record whose signed first byte equals
            // the signed low halfword of A1. A2 ends as the number of records examined.
            var ram = (PSMemory)m;
            c.V1 = ram.ReadU32(c.A0 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0u, c.V1); }
            // With a count of 0 the loop is skipped, and V0 becomes the record-array pointer
            // itself.
            if (c.V1 == 0u) {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            } else {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                // emu: sll $2, $5, 16
                {
                    // Sign-extending the halfword lets an ID of 0xFFFF match a stored byte of
                    // 0xFF, since both become -1. An ID above 127, such as 200, never matches,
                    // because a signed byte only reaches 127.
                    uint __acc = c.A1;
                    c.V0 = c.A1 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 16, c.V0, __acc); }
                }
                // emu: sra $7, $2, 16
                {
                    uint __acc = c.V0;
                    c.A3 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 2, 16, c.A3, __acc); }
                }
                // A1 is reused as the loop limit and holds the count.
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
                c.V1 = ram.ReadU32(c.A0 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 4u, c.V1); }
                while (true) {
                    Interrupts.Poll(c, m);
                    // emu: lb $2, 0x0000($3)
                    c.V0 = (uint)(sbyte)ram.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    // Both branches count the record, but only a match returns early, with the
                    // current record pointer.
                    if (c.V0 != c.A3) {
                        uint __acc = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, __acc); }
                    } else {
                        {
                            uint __acc = c.A2;
                            c.A2 = c.A2 + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, __acc); }
                        }
                        // With IDs 5, 7 and 9 and a search for 7, this returns base + 48 with A2 =
                        // 2.
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                        return;
                    }
                    c.V0 = (c.A2 < c.A1 ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 6, 5, c.V0, c.A2, c.A1); }
                    if (c.V0 == 0u) break;
                    // emu: addiu $3, $3, 0x0030
                    {
                        uint __acc = c.V1;
                        c.V1 = c.V1 + 48u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 48, c.V1, __acc); }
                    }
                }
                // emu: addiu $3, $3, 0x0030
                {
                    uint __acc = c.V1;
                    c.V1 = c.V1 + 48u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 48, c.V1, __acc); }
                }
            }
            // When no record matches, V0 is the start of the array, the same as for an empty
            // table, so callers get the first record rather than null.
            c.V0 = ram.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4u, c.V0); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(284)]
        public static void __18tListIteratorTrackPcT1P13tTrackManager(CpuContext c, IMemory m) {
            var __hook = __HookSlots[284];
            if (__hook != null) { __hook(c, m); return; }
            __18tListIteratorTrackPcT1P13tTrackManager_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __18tListIteratorTrackPcT1P13tTrackManager_Orig(CpuContext c, IMemory m) {
            // Forwards the object pointer, a zero, and the caller's A1 and A2 to
            // __20tListIteratorIndexedPsPcT2. It then stores a fixed address at offset 12 and the
            // caller's fourth argument at offset 20, and returns the object pointer in V0.
            var ram = (PSMemory)m;
            var __sp_entry = c.SP;
            c.SP -= 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-32, c.SP, __sp_entry); }
            ram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
            c.V1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 6, c.V1); }
            ram.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            // A3 is kept in the saved register S1 because it must survive the call before being
            // stored at offset 20. TextValue later reads that word as the object holding the
            // record array.
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
            // Arguments shift one place to the right: the old A1 and A2 become A2 and A3, and A1
            // is set to 0.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
            ram.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
            c.A3 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 3, c.A3); }
            c.RA = 0x80021EE4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            __20tListIteratorIndexedPsPcT2(c, m);
            // The word at offset 12 is written after the call, so this value is what remains there
            // whatever the call stored.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            // emu: lui $3, 0x8001
            c.V1 = 0x80010000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // emu: addiu $3, $3, 0x0fe0
            {
                uint __acc = c.V1;
                c.V1 = c.V1 + 4064u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 4064, c.V1, __acc); }
            }
            ram.WriteU32(c.V0 + 12u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 12u, c.V1); }
            ram.WriteU32(c.V0 + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.V0 + 20u, c.S1); }
            c.RA = ram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
            c.S1 = ram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            var __sp_exit = c.SP;
            c.SP += 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, __sp_exit); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(285)]
        public static void ___18tListIteratorTrack(CpuContext c, IMemory m) {
            var __hook = __HookSlots[285];
            if (__hook != null) { __hook(c, m); return; }
            ___18tListIteratorTrack_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___18tListIteratorTrack_Orig(CpuContext c, IMemory m) {
            // Rewrites offset 12 with the same address the constructor stores, then calls
            // func_80023FC4 with the object still in A0. Only RA needs saving because no saved
            // register is used.
            var ram = (PSMemory)m;
            var __sp_entry = c.SP;
            c.SP -= 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, __sp_entry); }
            // emu: lui $2, 0x8001
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // emu: addiu $2, $2, 0x0fe0
            {
                uint __acc = c.V0;
                c.V0 = c.V0 + 4064u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 4064, c.V0, __acc); }
            }
            ram.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
            ram.WriteU32(c.A0 + 12u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 12u, c.V0); }
            c.RA = 0x80021F24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80023FC4(c, m);
            c.RA = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
            var __sp_exit = c.SP;
            c.SP += 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, __sp_exit); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(286)]
        public static void TextValue__18tListIteratorTrack7tPlayer(CpuContext c, IMemory m) {
            var __hook = __HookSlots[286];
            if (__hook != null) { __hook(c, m); return; }
            TextValue__18tListIteratorTrack7tPlayer_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TextValue__18tListIteratorTrack7tPlayer_Orig(CpuContext c, IMemory m) {
            // Reads a byte through the pointer at offset 16 and uses it to index the byte table at
            // offset 4. That result selects a 48-byte record in the array of the object at offset
            // 20, and V0 returns the record's signed first byte plus 214.
            var ram = (PSMemory)m;
            c.V0 = ram.ReadU32(c.A0 + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 16u, c.V0); }
            // emu: lbu $3, 0x0000($2)
            c.V1 = ram.ReadU8(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = ram.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4u, c.V0); }
            // emu: addu $2, $2, $3
            {
                uint __acc_s = c.V0;
                uint __acc_t = c.V1;
                c.V0 = __acc_s + __acc_t;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __acc_s, __acc_t); }
            }
            // emu: lbu $2, 0x0000($2)
            c.V0 = ram.ReadU8(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // A0 is overwritten with the object the constructor stored at offset 20, since nothing
            // later needs the iterator pointer.
            c.A0 = ram.ReadU32(c.A0 + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 20u, c.A0); }
            // emu: sll $3, $2, 1
            {
                uint __acc = c.V0;
                // v*2 + v, then times 16, is v*48, the record size; an index of 2 gives offset 96.
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 1, c.V1, __acc); }
            }
            // emu: addu $3, $3, $2
            {
                uint __acc_s = c.V1;
                uint __acc_t = c.V0;
                c.V1 = __acc_s + __acc_t;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __acc_s, __acc_t); }
            }
            c.V0 = ram.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4u, c.V0); }
            // emu: sll $3, $3, 4
            {
                uint __acc = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, __acc); }
            }
            // emu: addu $2, $2, $3
            {
                uint __acc_s = c.V0;
                uint __acc_t = c.V1;
                c.V0 = __acc_s + __acc_t;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __acc_s, __acc_t); }
            }
            // emu: lb $2, 0x0000($2)
            c.V0 = (uint)(sbyte)ram.ReadU8(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // emu: addiu $2, $2, 0x00d6
            {
                uint __acc = c.V0;
                c.V0 = c.V0 + 214u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 214, c.V0, __acc); }
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(287)]
        public static void Increment__18tListIteratorTrack7tPlayer(CpuContext c, IMemory m) {
            // A delegate in slot 287 replaces the body entirely; otherwise
            // Increment__18tListIteratorTrack7tPlayer_Orig runs.
            var __hook = __HookSlots[287];
            if (__hook != null) { __hook(c, m); return; }
            Increment__18tListIteratorTrack7tPlayer_Orig(c, m);
        }
    }
}
