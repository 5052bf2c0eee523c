/*
 * Sets up the audio module's global state by running AudioCmn_Init against emulated registers and
 * memory; a hook dispatcher for slot 506 is also defined here. The word at GP+0xFC chooses the
 * path. When it is nonzero, the channel array is initialized, two words are copied from a table
 * into GP+0x16C and GP+0x170, and two more globals are cleared; when it is zero, that block is
 * skipped. Both paths then clear two 32-byte records and their parallel arrays, call the thunder,
 * async-sfx and track start-up routines in that order, and reset flags and volumes. The caller's
 * RA is kept in a stack slot across these calls, so the frame must be reserved first and released
 * last.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Recompiled body of <c>AudioCmn_Init</c>, called when no modding hook replaces it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioCmn_Init__Fv_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the memory passed in to be a PSMemory. Each register or memory step is
        // mirrored into the PGXP tracker only while CpuTracking is on.
        var ps = (PSMemory)m;
        c.V0 = ps.ReadU32(c.GP + 0xFC);   // g_SoundInitialized
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0xFC, c.V0);
        // Reserves a 24-byte frame whose slot at SP+16 holds the caller's return address; this is
        // needed because every call below overwrites c.RA.
        var tA = c.SP; c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tA);
        // A zero flag only saves RA and goes straight to the clearing loop, leaving the table
        // lookup and GP+0xE4, GP+0xE8 and GP+0xEC untouched.
        if (c.V0 == 0)
        {
            ps.WriteU32(c.SP + 16, c.RA);  // sw $ra, 16($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        else
        {
            ps.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // RA is set to the address after the call site, so the callee sees the same return
            // address a jal would give it.
            c.RA = 0x8007748C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioCmn_InitChannelArray__Fv(c, m);

        c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V0 becomes 0x801144A4, the base of a block whose words at +0x3C and +0x30 are read next.
        var tB = c.V0; c.V0 = c.V0 + 0x44A4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x44A4), c.V0, tB);
        c.A0 = ps.ReadU32(c.V0 + 0x3C);   // g_PitchSmallOffFlag
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x3C, c.A0);
        c.V1 = ps.ReadU32(c.V0 + 0x30);   // g_VoiceVolStartOffset
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x30, c.V1);
        var tC = c.A0; c.V0 = c.A0 & 0x10; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0x10, c.V0, tC);
        ps.WriteU32(c.GP + 0xE4, c.V1);    // ucSPUPortAddrEad
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 0xE4, c.V1);
        // If bit 0x10 of the +0x3C word is clear, A0 keeps its full value as the table index. If
        // it is set, the index is the low four bits plus 5; for example, 0x13 gives 3+5 = 8.
        if (c.V0 == 0)
        {
            var tD = c.A0; c.V0 = c.A0 & 0xF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0xF, c.V0, tD);
        }
        else
        {
            var tE = c.A0; c.V0 = c.A0 & 0xF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0xF, c.V0, tE);
            var tF = c.V0; c.A0 = c.V0 + 5; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 5, c.A0, tF);
        }

        // The word just stored at GP+0xE4 selects the table: nonzero uses 0x80110000-0x700 =
        // 0x8010F900, and zero uses 0x80110000-0x750 = 0x8010F8B0.
        c.V0 = ps.ReadU32(c.GP + 0xE4);    // ucSPUPortAddrEad (readback)
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0xE4, c.V0);
        if (c.V0 != 0)
        {
            c.V1 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var tG0 = c.V1; c.V1 = c.V1 - 0x700; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-0x0700)), c.V1, tG0);
        }
        else
        {
            c.V1 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var tG = c.V1; c.V1 = c.V1 - 0x750; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-0x0750)), c.V1, tG);
        }

        // Each table entry is 8 bytes (index << 3). Its first word goes to GP+0x16C and its second
        // to GP+0x170. For index 8 in the 0x8010F900 table, this reads 0x8010F940 and 0x8010F944.
        var tH = c.A0; c.V0 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, tH);
        var tI = c.V0; var tJ = c.V1; c.V0 = tI+tJ; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tI, tJ);
        c.V1 = ps.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
        c.V0 = ps.ReadU32(c.V0 + 0x4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4, c.V0);
        ps.WriteU32(c.GP + 0x16C, c.V1);   // g_VoiceLoudnessMax
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 0x16C, c.V1);
        ps.WriteU32(c.GP + 0x170, c.V0);   // g_VoiceLoudnessBoost (copy)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x170, c.V0);
        ps.WriteU32(c.GP + 0xE8, 0);    // lCDMode
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0xE8, 0);
        ps.WriteU32(c.GP + 0xEC, 0);    // ucInitSound
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0xEC, 0);
        }

        // V1 counts entries. T4, T3 and T2 are bases of byte arrays indexed by V1; T0, A3, A2 and
        // A1 are word arrays stepped by 4; A0 walks 32-byte records starting at 0x80110000-0x4D4 =
        // 0x8010FB2C.
        c.V1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        c.T4 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
        { var tK = c.T4; c.T4 = c.T4 - 0x2618; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, unchecked((short)(-0x2618)), c.T4, tK); }
        c.T3 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
        { var tL = c.T3; c.T3 = c.T3 - 0x261C; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)(-0x261C)), c.T3, tL); }
        c.T2 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        { var tM = c.T2; c.T2 = c.T2 - 0x2650; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)(-0x2650)), c.T2, tM); }
        c.T1 = 0x200; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        c.T0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        { var tN = c.T0; c.T0 = c.T0 - 0x263C; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(-0x263C)), c.T0, tN); }
        c.A3 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        { var tO = c.A3; c.A3 = c.A3 - 0x2644; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(-0x2644)), c.A3, tO); }
        c.A2 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        { var tP = c.A2; c.A2 = c.A2 - 0xF78; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-0x0F78)), c.A2, tP); }
        c.A1 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        { var tQ = c.A1; c.A1 = c.A1 - 0x264C; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-0x264C)), c.A1, tQ); }
        c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { var tR = c.V0; c.A0 = c.V0 - 0x4D4; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(-0x04D4)), c.A0, tR); }
        // Runs exactly twice: V1 goes from 0 to 1 and then to 2, and the test after the increment
        // exits at 2, so A0 advances by 0x20 only between the two passes.
        while (true)
        {
            // Gives pending emulated interrupts a chance to run on each pass, as they would at a
            // loop back-edge.
            Interrupts.Poll(c, m);
            var tS = c.V1; var tT = c.T4; c.V0 = tS+tT; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 12, c.V0, tS, tT);
            ps.WriteU32(c.A0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
            ps.WriteU8(c.V0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0);
            var tU = c.V1; var tV = c.T3; c.V0 = tU+tV; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 11, c.V0, tU, tV);
            ps.WriteU8(c.V0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0);
            var tW = c.V1; var tX = c.T2; c.V0 = tW+tX; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 10, c.V0, tW, tX);
            ps.WriteU8(c.V0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0);
            ps.WriteU32(c.A1, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1, 0);
            ps.WriteU32(c.A2, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2, 0);
            // Unlike the other slots, the word array at A3 is filled with 0x200 rather than zero.
            ps.WriteU32(c.A3, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A3, c.T1);
            ps.WriteU32(c.T0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.T0, 0);
            var tY = c.T0; c.T0 = c.T0 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 4, c.T0, tY);
            var tZ = c.A3; c.A3 = c.A3 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, tZ);
            var m0 = c.A2; c.A2 = c.A2 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, m0);
            var m1 = c.A1; c.A1 = c.A1 + 0x4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, m1);
            var m2 = c.V1; c.V1 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, m2);
            var m3 = c.V1; c.V0 = (int)c.V1 < 0x2 ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, m3);
            if (c.V0 == 0) break;
            var m4 = c.A0; c.A0 = c.A0 + 0x20; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 32, c.A0, m4);
        }

        { var m5 = c.A0; c.A0 = c.A0 + 0x20; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 32, c.A0, m5); }
        // After the trailing add, A0 sits 0x40 past its start. The three start-up routines that
        // follow are called in this fixed order, each with RA set to its own return point.
        c.RA = 0x8007758C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioCmn_InitThunder__Fv(c, m);
        c.RA = 0x80077594; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioCmn_InitAsyncSfx__Fv(c, m);
        c.RA = 0x8007759C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioTrk_StartUp__Fv(c, m);
        // Clears four single-byte flags; byte stores are reported to PGXP as memory invalidations
        // rather than register stores.
        ps.WriteU8(c.GP + 0x130, 0);    // g_FightModeFlag
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 0x130, 0);
        ps.WriteU8(c.GP + 0x131, 0);    // g_SuspendFlag
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 0x131, 0);
        ps.WriteU8(c.GP + 0xF5, 0);     // g_VolumeFadeDone
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 0xF5, 0);
        ps.WriteU8(c.GP + 0xF6, 0);     // g_VolumeFadeActive
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 0xF6, 0);
        c.RA = 0x800775B4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The routine's result in V0 is stored at GP+0xF8 below, so V0 must not change between
        // this call and that store.
        AudioCmn_GetTrackRecordLapTime__Fv(c, m);
        // V1 holds the GP+0x10C word until it is written to 0x80114598 at the end.
        c.V1 = ps.ReadU32(c.GP + 0x10C);   // g_VoiceVolMax
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x10C, c.V1);
        // Restores the caller's return address from the frame slot, since the calls above left
        // c.RA pointing into this routine.
        c.RA = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        ps.WriteU32(c.GP + 0xF8, c.V0);   // ucNumAudibleVoice
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0xF8, c.V0);
        // Writes the byte 4 to GP+0xE0, then the word 0x7F to GP+0x194, before three words are
        // zeroed.
        c.V0 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU8(c.GP + 0xE0, (byte)c.V0);    // _Q0_sysVolMaster
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 0xE0, c.V0);
        c.V0 = 0x7F;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU32(c.GP + 0x194, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x194, c.V0);
        // V0 is loaded with 0x80110000 only to form the address 0x80114598 for the final store of
        // the GP+0x10C value.
        c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU32(c.GP + 0x1A0, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0x1A0, 0);
        ps.WriteU32(c.GP + 0x1A4, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0x1A4, 0);
        ps.WriteU32(c.GP + 0x1C8, 0);   // g_IsPlayingTitleSong
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0x1C8, 0);
        ps.WriteU32(c.V0 + 0x4598, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x4598, c.V1);
        // Releases the 24-byte frame, matching the reservation made on entry.
        var m6 = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, m6);
    }

    /// <summary>Runs the hook in slot 506 if one is set, otherwise the recompiled body.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(506)]
    public static void func_800775EC(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 506 replaces the body entirely; func_800775EC_Orig runs only
        // when the slot is empty.
        var h = __HookSlots[506];
        if (h != null) { h(c, m); return; }
        func_800775EC_Orig(c, m);
    }
}
