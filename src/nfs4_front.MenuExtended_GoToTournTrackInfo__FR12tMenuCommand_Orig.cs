/*
 * Checks a table entry and, depending on the result, shows a notice, asks a yes/no question, or
 * goes straight on to start a new tournament and fill in the caller's tMenuCommand. The entry is
 * reached through a pointer in the structure at 0x80115D90 and chosen by two byte indexes. Guest
 * registers live in CpuContext and guest memory in PSMemory. The 0xD0-byte stack frame saves RA
 * and S0–S3 on entry, and the epilogue restores them. The second method sends a menu command
 * through hook slot 483 and falls back to its own implementation.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MenuExtended_GoToTournTrackInfo__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless the IMemory passed in is a PSMemory.
        PSMemory mem = (PSMemory)m;
        uint temp_v0;
        uint temp_v1;
        uint temp_a0;
        uint temp_a1;
        uint temp_s0;
        uint temp_sp;
        // Replaces the guest branches to the shared epilogue. Every path that must not start a
        // tournament clears it, so the tournament block below runs only on the direct and
        // confirmed paths.
        bool startTournament = true;

        // The entry SP is kept only so the PGXP tracker can record the frame adjustment.
        uint __function_start__ = c.SP;
        // Reserves 0xD0 bytes: saved registers at 0xB8–0xC8 and the yes/no dialog object from
        // SP+0x10 upward.
        c.SP -= 0xD0u;
        // Each PGXP line mirrors the step above it using MIPS register numbers (29 SP, 31 RA,
        // 16–19 S0–S3). They run only when CpuTracking is on and never change the computed values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -208, c.SP, __function_start__);
        mem.WriteU32(c.SP + 0xC4u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0xC4u, c.S3);
        // S3 holds the tMenuCommand pointer across the calls below, because A0 is reused for
        // arguments.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        c.A0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 0xBCu, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0xBCu, c.S1);
        temp_v0 = c.V0;
        c.S1 = temp_v0 + 0x5D90u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 23952, c.S1, temp_v0);
        temp_a0 = c.A0;
        c.A0 = temp_a0 + 0x58B8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 22712, c.A0, temp_a0);
        mem.WriteU32(c.SP + 0xC8u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0xC8u, c.RA);
        mem.WriteU32(c.SP + 0xC0u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0xC0u, c.S2);
        mem.WriteU32(c.SP + 0xB8u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0xB8u, c.S0);
        // A1 becomes the table base pointer stored at 0x80115D90+0x18.
        c.A1 = mem.ReadU32(c.S1 + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x18u, c.A1);
        c.V0 = mem.ReadU8(c.A0 + 288u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // The byte at 0x801159DA is cleared before any branch, so it is reset even when no
        // tournament starts.
        mem.WriteU8(c.A0 + 290u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 290u, 0u);
        c.V1 = mem.ReadU8(c.A1 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // The entry index is the byte at table+2 plus the byte at 0x801159D8.
        temp_v1 = c.V1;
        temp_v0 = c.V0;
        c.V1 = temp_v1 + temp_v0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1, temp_v0);
        // These shifts and adds give idx*84+36. For idx 2: 2*4+2=10, 10*4+2=42, 42*4=168,
        // 168+36=204.
        temp_v1 = c.V1;
        c.V0 = temp_v1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, temp_v1);
        temp_v0 = c.V0;
        temp_v1 = c.V1;
        c.V0 = temp_v0 + temp_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1);
        temp_v0 = c.V0;
        c.V0 = temp_v0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0);
        temp_v0 = c.V0;
        temp_v1 = c.V1;
        c.V0 = temp_v0 + temp_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1);
        temp_v0 = c.V0;
        c.V0 = temp_v0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0);
        temp_v0 = c.V0;
        c.V0 = temp_v0 + 0x24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 36, c.V0, temp_v0);
        temp_a1 = c.A1;
        temp_v0 = c.V0;
        c.A1 = temp_a1 + temp_v0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, temp_a1, temp_v0);
        // The word at offset 48 of the selected entry decides the path.
        c.V1 = mem.ReadU32(c.A1 + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 48u, c.V1);
        // A value of zero or below (signed) skips both dialogs and goes straight to the tournament
        // start, with S2 still set to the entry.
        if ((int)c.V1 <= 0)
        {
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        }
        else
        {
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            c.V0 = mem.ReadU32(c.S1 + 0x14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x14u, c.V0);
            temp_v0 = c.V0;
            temp_v1 = c.V1;
            // This is a signed compare, so V0 becomes 1 when the word at 0x80115D90+0x14 is less
            // than the entry's value.
            c.V0 = (int)temp_v0 < (int)temp_v1 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, temp_v0, temp_v1);
            if (c.V0 == 0u)
            {
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                temp_sp = c.SP;
                c.A0 = temp_sp + 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp);
                // RA is loaded with the address the guest code returns to, because callees may
                // read it.
                c.RA = 0x8002D070u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Builds the yes/no dialog in the stack frame at SP+0x10, which S0 then points to.
                __12tDialogYesNo(c, m);
                c.A0 = 0xF8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x8002D078u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The text handle for 0xF8, returned in V0, is stored at dialog+0x90. Values 0x323
                // and 0x322 go to +0xA0 and +0xA4, and the halfword at +0x88 is cleared before
                // Run.
                TextSys_Word__Fi(c, m);
                temp_sp = c.SP;
                c.S0 = temp_sp + 0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 16, c.S0, temp_sp);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                mem.WriteU32(c.S0 + 0x90u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x90u, c.V0);
                c.V0 = 0x323u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 0xA0u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xA0u, c.V0);
                c.V0 = 0x322u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 0xA4u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0xA4u, c.V0);
                mem.WriteU16(c.S0 + 0x88u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x88u, 0u);
                c.RA = 0x8002D09Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Run__18tDialogInteractive(c, m);
                temp_v0 = c.V0;
                // Only the low 16 bits of Run's result count. A result of 0x10000 shifts to 0 and
                // takes the declined path.
                c.V0 = temp_v0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0);
                if (c.V0 != 0u)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // This overwrites the dialog pointer just moved into A0, so the sound effect
                    // gets 0x1A as its argument.
                    c.A0 = 0x1Au;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x8002D0C0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AudioCmn_PlayFESFX__Fi(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.V1 = mem.ReadU32(c.S2 + 0x30u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x30u, c.V1);
                    // The word is reread after the dialog and reduced by the entry's value. For
                    // example, 500 with an entry value of 300 is written back as 200.
                    c.V0 = mem.ReadU32(c.S1 + 0x14u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x14u, c.V0);
                    c.A1 = 0x2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    temp_v0 = c.V0;
                    temp_v1 = c.V1;
                    c.V0 = temp_v0 - temp_v1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0, temp_v1);
                    mem.WriteU32(c.S1 + 0x14u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x14u, c.V0);
                    c.RA = 0x8002D0DCu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Both outcomes call ___7tScreen with A0 as the stack dialog and A1 as 2
                    // before the frame is released. On the confirmed path this happens after the
                    // subtraction.
                    ___7tScreen(c, m);
                }
                else
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 0x2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 0x8002D0B0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    ___7tScreen(c, m);
                    startTournament = false;
                }
            }
            else
            {
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The notice path takes the pointer at 0x800519A8, adds 0x2C, stores the 0xF7 text
                // handle at +0x90 and shows it. No tournament is started.
                c.S0 = mem.ReadU32(c.V0 + 0x19A8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0 + 0x19A8u, c.S0);
                c.A0 = 0xF7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                temp_s0 = c.S0;
                c.S0 = temp_s0 + 0x2Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 44, c.S0, temp_s0);
                c.RA = 0x8002D054u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                TextSys_Word__Fi(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                mem.WriteU32(c.A0 + 0x90u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x90u, c.V0);
                c.RA = 0x8002D060u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Display__11tDialogBase(c, m);
                startTournament = false;
            }
        }

        if (startTournament)
        {
            c.A0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            temp_a0 = c.A0;
            c.A0 = temp_a0 + 0x5D90u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23952, c.A0, temp_a0);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A2 is the same byte at 0x801159D8 used in the index, and A1 is 0. Both are passed
            // with the manager at 0x80115D90.
            c.A2 = mem.ReadU8(c.V0 + 0x59D8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A1 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 0x8002D0F4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            StartNewTournament__18tTournamentManagerUcUc(c, m);
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x1EE0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x1EE0u, c.V0);
            c.V1 = 0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // The command gets word 0 set to 1 and word 4 set to the pointer at 0x80051EE0 plus
            // 0x10F0, written only after StartNewTournament returns.
            mem.WriteU32(c.S3, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3, c.V1);
            temp_v0 = c.V0;
            c.V0 = temp_v0 + 0x10F0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4336, c.V0, temp_v0);
            mem.WriteU32(c.S3 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 4u, c.V0);
        }

        // Restores the registers saved in the prologue from the same offsets (200 = 0xC8 and so
        // on) before the frame is released.
        c.RA = mem.ReadU32(c.SP + 200u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 200u, c.RA);
        c.S3 = mem.ReadU32(c.SP + 196u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 196u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 192u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 192u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 188u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 188u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 184u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 184u, c.S0);
        temp_v0 = c.SP;
        c.SP += 0xD0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 208, c.SP, temp_v0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(483)]
    public static void MenuExtended_GoToSpecialEventTrackInfo__FR12tMenuCommand(CpuContext c, IMemory m)
    {
        // A handler registered in slot 483 replaces the implementation completely. The fallback
        // runs only when the slot is null.
        var hook = __HookSlots[483];
        if (hook != null) { hook(c, m); return; }
        MenuExtended_GoToSpecialEventTrackInfo__FR12tMenuCommand_Orig(c, m);
    }
}
