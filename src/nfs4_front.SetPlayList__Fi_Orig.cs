/*
 * Emulated MIPS routines for the front end run on a shared CpuContext and PSMemory: arguments
 * arrive in A0 to A3, results leave in V0, and each _Orig body opens and closes its own stack
 * frame through SP, saving RA and any callee-saved register it uses. SetPlayList restarts the
 * music system, fetches a song list and, when its argument is zero, rebuilds a 40-word table of
 * flags from that list, then restarts audio with different settings. Front_GetTrackRaced and
 * PlayerNameExist read global records near 0x80100000 and return a small value in V0. The public
 * entry points try a hook slot first and run the _Orig body only when the slot is empty. Guest
 * register changes are mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetPlayList__Fi_Orig(CpuContext c, IMemory m)
        {
            // The cast gives direct word and byte access; m itself is passed unchanged to every
            // callee.
            PSMemory ps = (PSMemory)m;
            uint reg_tmp = c.SP;
            // The 24-byte frame holds S0 at SP+16 and RA at SP+20, and both are reloaded before SP
            // is raised again at the end.
            c.SP -= 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, reg_tmp);
            ps.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            ps.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // S0 keeps the caller's argument across the calls below, because A0 is reused for
            // their arguments; it later decides whether the flag table is rebuilt.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA is set before each call so a callee that saves and restores RA sees the return
            // value this routine expects.
            c.RA = 2147662088u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.AudioMus_SysCleanUp__Fv(c, m);
            reg_tmp = 0;
            // AudioMus_SysStartUp gets A0 = 49152, A1 = 0x18000 (65536 | 32768) and A2 =
            // 0x80011458 (0x80010000 + 5208).
            c.A0 = 49152u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 49152, c.A0, reg_tmp);
            c.A1 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, 65536u);
            reg_tmp = c.A1;
            c.A1 = c.A1 | 32768u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 32768, c.A1, reg_tmp);
            c.A2 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, 2147549184u);
            reg_tmp = c.A2;
            c.A2 = c.A2 + 5208u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 5208, c.A2, reg_tmp);
            c.RA = 2147662112u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.AudioMus_SysStartUp__FiiPc(c, m);
            // AudioMus_SysStartUp here gets A0 = 0x80011460 and A1 = 0; the list pointer comes
            // back in V0 and is moved to A0 on both branches.
            c.A0 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2147549184u);
            reg_tmp = c.A0;
            c.A0 = c.A0 + 5216u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 5216, c.A0, reg_tmp);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2147662128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.AudioMus_GetSongList__FPci(c, m);
            // A nonzero argument leaves the flag table untouched; zero clears it and refills it
            // from the list.
            if (c.S0 != 0u)
            {
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }
            else
            {
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                // V1 counts down from 39 while V0 walks down from the top slot, so with base =
                // 0x801058B8 the loop clears 40 words from base+1080 down to base+924.
                c.V1 = 39;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148597760u);
                reg_tmp = c.V0;
                c.V0 = c.V0 + 22712u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22712, c.V0, reg_tmp);
                reg_tmp = c.V0;
                c.V0 = c.V0 + 156u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 156, c.V0, reg_tmp);
                while (true)
                {
                    // Interrupts are polled once per pass so they keep being serviced inside the
                    // loop.
                    Interrupts.Poll(c, m);
                    ps.WriteU32(c.V0 + 924u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 924u, 0u);
                    reg_tmp = c.V1;
                    c.V1 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, reg_tmp);
                    // The store comes before this signed test, so the pass with V1 = 0 still
                    // clears the lowest slot and the loop exits when V1 becomes -1, after exactly
                    // 40 stores.
                    if ((int)c.V1 < 0)
                    {
                        break;
                    }
                    reg_tmp = c.V0;
                    c.V0 = c.V0 - 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, reg_tmp);
                }
                // V0 is overwritten by the load just below, so this last step has no effect on the
                // result.
                reg_tmp = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, reg_tmp);
                // The first word of the song list is the entry count; a count of zero or below
                // leaves all 40 flags cleared.
                c.V0 = ps.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                if ((int)c.V0 <= 0)
                {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                }
                else
                {
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148597760u);
                    reg_tmp = c.V0;
                    // A3 holds the table base, A2 the value 1 to store, and A1 walks the list
                    // entries 64 bytes apart, starting at the list pointer itself.
                    c.A3 = c.V0 + 22712u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, 22712, c.A3, reg_tmp);
                    c.A2 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // The word at entry+36 is used as a slot index: the flag lands at base +
                        // index*4 + 924, so index 5 marks base+944.
                        c.V0 = ps.ReadU32(c.A1 + 36u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 36u , c.V0);
                        reg_tmp = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, reg_tmp);
                        reg_tmp = c.V0;
                        c.V0 = c.V0 + c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, reg_tmp, c.A3);
                        ps.WriteU32(c.V0 + 924u, c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 924u, c.A2);
                        // The count is reread from memory on every pass instead of being kept in a
                        // register.
                        c.V0 = ps.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                        reg_tmp = c.V1;
                        c.V1 = c.V1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, reg_tmp);
                        reg_tmp = c.V1;
                        uint reg_rt = c.V0;
                        // The signed compare keeps looping while V1 < count; with count 3, entries
                        // 0, 1 and 2 are marked and the loop exits when V1 reaches 3.
                        c.V0 = (uint)((int)reg_tmp < (int)reg_rt ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, reg_tmp, reg_rt);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        reg_tmp = c.A1;
                        c.A1 = c.A1 + 64u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 64, c.A1, reg_tmp);
                    }
                    reg_tmp = c.A1;
                    c.A1 = c.A1 + 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 64, c.A1, reg_tmp);
                }
            }
            // The word at 0x80100000 + 23804 is set to 1 on both branches.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148597760u);
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            ps.WriteU32(c.V0 + 23804u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 23804u, c.V1);
            c.RA = 2147662256u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A second cleanup and startup follow; this startup differs from the first only in A0
            // = 55296 and A2 = 0x80011468, while A1 stays 0x18000.
            nfs4_nfs4.purgememadr(c, m);
            c.RA = 2147662264u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.AudioMus_SysCleanUp__Fv(c, m);
            reg_tmp = 0;
            c.A0 = 55296u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 55296, c.A0, reg_tmp);
            c.A1 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, 65536u);
            reg_tmp = c.A1;
            c.A1 = c.A1 | 32768u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 32768, c.A1, reg_tmp);
            c.A2 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, 2147549184u);
            reg_tmp = c.A2;
            c.A2 = c.A2 + 5224u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 5224, c.A2, reg_tmp);
            c.RA = 2147662288u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.AudioMus_SysStartUp__FiiPc(c, m);
            // RA and S0 are reloaded from the slots written in the prologue before the 24-byte
            // frame is released.
            c.RA = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            reg_tmp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, reg_tmp);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(452)]
        public static void Front_GetTrackRaced__Fv(CpuContext c, IMemory m)
        {
            // A delegate in slot 452 replaces the whole body; otherwise the _Orig version runs.
            var hook = __HookSlots[452];
            if (hook != null) { hook(c, m); return; }
            Front_GetTrackRaced__Fv_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Front_GetTrackRaced__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            uint reg_tmp = c.SP;
            // The 72-byte frame keeps RA at SP+64 and uses SP+16 as a local buffer that GetTrack
            // fills.
            c.SP -= 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, reg_tmp);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148597760u);
            reg_tmp = c.V0;
            c.A1 = c.V0 + 22712u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 22712, c.A1, reg_tmp);
            ps.WriteU32(c.SP + 64u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            // The byte at base+4 (base 0x801058B8) picks the source: 2 asks the tournament
            // manager, any other value looks the track up through the track manager.
            c.V1 = ps.ReadU8(c.A1 + 4u);
            // After a byte load the register's precision tracking is dropped, not carried over.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148597760u);
                // The byte at base+70 is an offset into a byte table at base+35, so a value of 2
                // reads base+37, and that byte becomes A1.
                c.V0 = ps.ReadU8(c.A1 + 70u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                reg_tmp = c.A0;
                // The first argument is 0x80100000 + 23816; the second is the byte read just
                // below.
                c.A0 = c.A0 + 23816u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23816, c.A0, reg_tmp);
                reg_tmp = c.V0;
                c.V0 = reg_tmp + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, reg_tmp, c.A1);
                c.A1 = ps.ReadU8(c.V0 + 35u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                // A2 points at the stack buffer that GetTrack writes into.
                c.A2 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, c.SP);
                c.RA = 2147662380u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetTrack__13tTrackManagersR17tTrackInformation(c, m);
                // The first buffer byte is sign-extended, then shifted up 16 bits, so 0xFE becomes
                // -2, then 0xFFFE0000, which the shared shift at the end turns back into -2.
                c.V0 = ps.ReadU8(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                reg_tmp = c.V0;
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, reg_tmp);
                reg_tmp = c.V0;
                c.V0 = (uint)((int)(c.V0) >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, reg_tmp);
                reg_tmp = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, reg_tmp);
            }
            else
            {
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148597760u);
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148597760u);
                reg_tmp = c.A0;
                c.A0 = c.A0 + 23952u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23952, c.A0, reg_tmp);
                c.RA = 2147662348u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The manager result in V0 is shifted up 16 bits to feed the same sign extension
                // as the other branch.
                GetLastTrackRaced__18tTournamentManager(c, m);
                reg_tmp = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, reg_tmp);
            }
            c.RA = ps.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            reg_tmp = c.V0;
            // The arithmetic shift keeps only the low 16 bits of either branch's value,
            // sign-extended: 0x0001FFFE becomes 0xFFFE0000, then -2.
            c.V0 = (uint)((int)(c.V0) >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, reg_tmp);
            reg_tmp = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, reg_tmp);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(453)]
        public static void PlayerNameExist__Fi(CpuContext c, IMemory m)
        {
            // Slot 453 works the same way: a delegate there fully replaces the body.
            var hook = __HookSlots[453];
            if (hook != null) { hook(c, m); return; }
            PlayerNameExist__Fi_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PlayerNameExist__Fi_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            uint reg_tmp = c.SP;
            uint reg_rt = 0;
            c.SP -= 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, reg_tmp);
            reg_tmp = c.A0;
            // Names sit 8 bytes apart from 0x80100000 + 23580, so index 3 points at 0x80105C1C +
            // 24.
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, reg_tmp);
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148597760u);
            reg_tmp = c.A0;
            c.A0 = c.A0 + 23580u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23580, c.A0, reg_tmp);
            // Only RA is saved, since no callee-saved register is used here.
            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            reg_tmp = c.V0;
            reg_rt = c.A0;
            c.A0 = reg_tmp + reg_rt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, reg_tmp, reg_rt);
            c.RA = 2147662444u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.strlen(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            reg_tmp = 0;
            reg_rt = c.V0;
            // The unsigned test 0 < length gives 1 for any name with at least one character and 0
            // for an empty one.
            c.V0 = (uint)((reg_tmp < reg_rt) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, reg_tmp, reg_rt);
            // The Pgxp call is given SP - 24 as the previous SP value, which matches what SP held
            // before this add.
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24u);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(454)]
        public static void PlayerName__Fi(CpuContext c, IMemory m)
        {
            // A delegate in slot 454 replaces the body; otherwise PlayerName__Fi_Orig runs.
            var hook = __HookSlots[454];
            if (hook != null) { hook(c, m); return; }
            PlayerName__Fi_Orig(c, m);
        }
    }
}
