/*
 * Chooses when night lightning strikes and sets its thunder and sky effects, working on emulated
 * CPU registers and guest memory through GP-relative globals. Each call first plays any thunder
 * left pending by the previous strike, then runs the strike logic only while the time word at
 * 0x8011F368 lies inside the current event's window and past the next-flicker time. A strike
 * flickers the horizon, arms the thunder flag and rolls a thunder value and a next-flicker time.
 * Once the window's end time is passed, a new event is generated and a one-shot byte is set so the
 * next strike can place the lightning in the sky.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes the view pointer in A0 and keeps it in S0, so it survives the calls below that
    /// overwrite A0. Every memory and register change is also passed to the Pgxp tracker when
    /// CpuTracking is on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Night_DoLightningEffect__FP13DRender_tView_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory) m;
        // The word at GP+5384 is the pending-thunder flag. The strike path below stores 1 in it,
        // so thunder plays on the call after a strike.
        c.V0 = b.ReadU32(c.GP + 5384);
        if (CpuTracking) Lw(2, c.GP + 5384, c.V0);
        { uint __old = c.SP; c.SP = c.SP - 24; if (CpuTracking) Addi(29, 29, -24, c.SP, __old); }
        // Sets up a 24-byte frame that holds S0 at +16 and RA at +20. Both are restored just
        // before the frame is released at the end.
        b.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (CpuTracking) Move(16, 4, c.S0);
        // Both branches save RA. The nonzero branch does so before its calls replace RA with
        // return addresses.
        if (c.V0 == 0) {
            b.WriteU32(c.SP + 20, c.RA);
            if (CpuTracking) Sw(31, c.SP + 20, c.RA);
        } else {
            b.WriteU32(c.SP + 20, c.RA);
            if (CpuTracking) Sw(31, c.SP + 20, c.RA);
            // The thunder arguments come from GP+5408, which the strike path sets, and from
            // GP+5400, which this method never writes.
            c.A0 = b.ReadU32(c.GP + 5408);
            if (CpuTracking) Lw(4, c.GP + 5408, c.A0);
            c.A1 = b.ReadU32(c.GP + 5400);
            if (CpuTracking) Lw(5, c.GP + 5400, c.A1);
            { c.RA = 0x800DC2D8; if (CpuTracking) Const(31, c.RA); }
            AudioCmn_PlayThunder__Fii(c, m);
            // The flicker is called with 0 here, after the thunder, and with 1 on a strike.
            c.A0 = 0; if (CpuTracking) Move(4, 0, c.A0);
            { c.RA = 0x800DC2E0; if (CpuTracking) Const(31, c.RA); }
            Hrz_LightningFlicker__Fi(c, m);
            // Clearing the flag makes each strike's thunder play only once.
            b.WriteU32(c.GP + 5384, 0); if (CpuTracking) Sw(0, c.GP + 5384, 0);
        }
        c.V0 = 0x80120000; if (CpuTracking) Lui(2, c.V0);
        // This word is the current time used in all the window checks below.
        c.V1 = b.ReadU32(c.V0 - 3224); if (CpuTracking) Lw(3, c.V0 - 3224, c.V1);
        c.V0 = b.ReadU32(c.GP + 5388); if (CpuTracking) Lw(2, c.GP + 5388, c.V0);
        { uint __val = c.V0, __val2 = c.V1, __r = (uint)((int)__val < (int)__val2 ? 1 : 0); c.V0 = __r; if (CpuTracking) Slt(2, 2, 3, __r, __val, __val2); }
        // The three signed compares form the strike window. Each must hold, or the remaining
        // blocks are skipped: [GP+5388] < now, now < [GP+5392] and [GP+5396] < now.
        if (c.V0 == 0) {
            c.V0 = 0x80120000; if (CpuTracking) Lui(2, c.V0);
        } else {
            c.V0 = 0x80120000; if (CpuTracking) Lui(2, c.V0);
            c.V0 = b.ReadU32(c.GP + 5392); if (CpuTracking) Lw(2, c.GP + 5392, c.V0);
            { uint __val = c.V1, __val2 = c.V0, __r = (uint)((int)__val < (int)__val2 ? 1 : 0); c.V0 = __r; if (CpuTracking) Slt(2, 3, 2, __r, __val, __val2); }
            if (c.V0 == 0) {
                c.V0 = 0x80120000; if (CpuTracking) Lui(2, c.V0);
            } else {
                c.V0 = 0x80120000; if (CpuTracking) Lui(2, c.V0);
                c.V0 = b.ReadU32(c.GP + 5396); if (CpuTracking) Lw(2, c.GP + 5396, c.V0);
                { uint __val = c.V0, __val2 = c.V1, __r = (uint)((int)__val < (int)__val2 ? 1 : 0); c.V0 = __r; if (CpuTracking) Slt(2, 2, 3, __r, __val, __val2); }
                if (c.V0 == 0) {
                    c.V0 = 0x80120000; if (CpuTracking) Lui(2, c.V0);
                } else {
                    c.V0 = 0x80120000; if (CpuTracking) Lui(2, c.V0);
                    { c.RA = 0x800DC330; if (CpuTracking) Const(31, c.RA); }
                    random(c, m);
                    // The 1 in A0 is both the mask for random's low bit and the argument to the
                    // flicker call below.
                    c.A0 = 1; if (CpuTracking) Const(4, c.A0);
                    { uint __val = c.V0, __val2 = c.A0, __r = __val & __val2; c.V0 = __r; if (CpuTracking) Bitwise(2, 2, 4, __r, __val, __val2); }
                    // GP+5352 keeps that bit (0 or 1) for the thunder value computed further down.
                    b.WriteU32(c.GP + 5352, c.V0); if (CpuTracking) Sw(2, c.GP + 5352, c.V0);
                    { c.RA = 0x800DC344; if (CpuTracking) Const(31, c.RA); }
                    Hrz_LightningFlicker__Fi(c, m);
                    // The tunnel check gets 0x801105FC + [view+4] * 272, because ((v<<4)+v)<<4 is
                    // v*17*16. For example, v = 3 gives 0x801105FC + 816.
                    c.A0 = 0x80110000; if (CpuTracking) Lui(4, c.A0);
                    c.V1 = b.ReadU32(c.S0 + 4); if (CpuTracking) Lw(3, c.S0 + 4, c.V1);
                    { uint __hi = c.A0, __lo = c.A0 + 1532; c.A0 = __lo; if (CpuTracking) Addi(4, 4, 1532, __lo, __hi); }
                    { uint __val = c.V1, __r = c.V1 << 4; c.V0 = __r; if (CpuTracking) Sll(2, 3, 4, __r, __val); }
                    { uint __val = c.V0, __val2 = c.V1, __r = __val + __val2; c.V0 = __r; if (CpuTracking) Add(2, 2, 3, __r, __val, __val2); }
                    { uint __val = c.V0, __r = c.V0 << 4; c.V0 = __r; if (CpuTracking) Sll(2, 2, 4, __r, __val); }
                    { uint __val = c.V0, __val2 = c.A0, __r = __val + __val2; c.A0 = __r; if (CpuTracking) Add(4, 2, 4, __r, __val, __val2); }
                    { c.RA = 0x800DC364; if (CpuTracking) Const(31, c.RA); }
                    BWorldSm_TunnelFlagSm__FP12BWorldSm_Pos(c, m);
                    // A zero result stores byte 1 at GP+5252, and a nonzero result stores 0.
                    // Either way V0 ends as 1.
                    if (c.V0 == 0) {
                        c.V0 = 1; if (CpuTracking) Const(2, c.V0);
                        c.V0 = 1; if (CpuTracking) Const(2, c.V0);
                        b.WriteU8(c.GP + 5252, (byte)c.V0); if (CpuTracking) InvalidateMem(c.GP + 5252, c.V0);
                        c.V0 = 1; if (CpuTracking) Const(2, c.V0);
                    } else {
                        c.V0 = 1; if (CpuTracking) Const(2, c.V0);
                        b.WriteU8(c.GP + 5252, 0); if (CpuTracking) InvalidateMem(c.GP + 5252, 0);
                    }
                    // Arms the thunder for the next call.
                    b.WriteU32(c.GP + 5384, c.V0); if (CpuTracking) Sw(2, c.GP + 5384, c.V0);
                    { c.RA = 0x800DC390; if (CpuTracking) Const(31, c.RA); }
                    random(c, m);
                    c.V1 = 0x80120000; if (CpuTracking) Lui(3, c.V1);
                    c.V1 = b.ReadU32(c.V1 - 3224); if (CpuTracking) Lw(3, c.V1 - 3224, c.V1);
                    { uint __val = c.V0, __r = c.V0 & 3; c.V0 = __r; if (CpuTracking) Andi(2, 2, 3, __r, __val); }
                    { uint __val = c.V1, __val2 = c.V0, __r = __val + __val2; c.V1 = __r; if (CpuTracking) Add(3, 3, 2, __r, __val, __val2); }
                    // Schedules the next flicker 0 to 3 time units after now by adding random() &
                    // 3.
                    b.WriteU32(c.GP + 5396, c.V1); if (CpuTracking) Sw(3, c.GP + 5396, c.V1);
                    c.RA = 0x800DC3AC; if (CpuTracking) Const(31, c.RA);
                    random(c, m);
                    // The thunder value is (bit + 1) * (random() & 31) + 64, so it ranges from 64
                    // to 126. For example, bit 1 with a roll of 10 gives 2*10+64 = 84.
                    c.V1 = b.ReadU32(c.GP + 5352); if (CpuTracking) Lw(3, c.GP + 5352, c.V1);
                    { uint __val = c.V0, __r = c.V0 & 31; c.V0 = __r; if (CpuTracking) Andi(2, 2, 31, __r, __val); }
                    { uint __val = c.V1, __r = c.V1 + 1; c.V1 = __r; if (CpuTracking) Addi(3, 3, 1, __r, __val); }
                    { uint __val = c.V1, __val2 = c.V0; long __r = (long)(int)__val * (long)(int)__val2; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (CpuTracking) Mult(3, 2, c.HI, c.LO, __val, __val2, true); }
                    // The byte at GP+5282 is set only when a new event is generated at the end.
                    // The sky position is therefore updated just on the first strike after that.
                    c.V1 = b.ReadU8(c.GP + 5282); if (CpuTracking) Invalidate(3);
                    c.A2 = c.LO; if (CpuTracking) Mflo(6, c.A2, c.LO);
                    { uint __val = c.A2; uint __r = c.A2 + 64; c.V0 = __r; if (CpuTracking) Addi(2, 6, 64, __r, __val); }
                    b.WriteU32(c.GP + 5408, c.V0); if (CpuTracking) Sw(2, c.GP + 5408, c.V0);
                    if (c.V1 == 0) {
                        c.V0 = 0x80120000; if (CpuTracking) Lui(2, c.V0);
                    } else {
                        c.V0 = 0x80120000; if (CpuTracking) Lui(2, c.V0);
                        // The lightning is placed in the sky only if the byte at GP+5404 is also
                        // nonzero.
                        c.V0 = b.ReadU8(c.GP + 5404); if (CpuTracking) Invalidate(2);
                        if (c.V0 != 0) {
                            c.A0 = c.S0; if (CpuTracking) Move(4, 16, c.A0);
                            c.RA = 0x800DC3EC; if (CpuTracking) Const(31, c.RA);
                            Hrz_SetLightingPosInSky__FP13DRender_tView(c, m);
                        }
                        // Cleared whether or not the sky position was set.
                        b.WriteU8(c.GP + 5282, 0); if (CpuTracking) InvalidateMem(c.GP + 5282, 0);
                        c.V0 = 0x80120000; if (CpuTracking) Lui(2, c.V0);
                    }
                }
            }
        }
        // Every path above leaves V0 = 0x80120000, so this reads the time again.
        c.V1 = b.ReadU32(c.V0 - 3224); if (CpuTracking) Lw(3, c.V0 - 3224, c.V1);
        c.V0 = b.ReadU32(c.GP + 5392); if (CpuTracking) Lw(2, c.GP + 5392, c.V0);
        { uint __val = c.V0, __val2 = c.V1, __r = (uint)((int)__val < (int)__val2 ? 1 : 0); c.V0 = __r; if (CpuTracking) Slt(2, 2, 3, __r, __val, __val2); }
        // When the window's end time in GP+5392 is behind now, this generates the next event and
        // recalculates the lightning. It then sets the one-shot byte that the strike path
        // consumes.
        if (c.V0 != 0) {
            c.RA = 0x800DC414; if (CpuTracking) Const(31, c.RA);
            Night_GenerateNextLightningEvent__Fv(c, m);
            c.RA = 0x800DC41C; if (CpuTracking) Const(31, c.RA);
            Hrz_CalculateLightning__Fv(c, m);
            c.V0 = 1; if (CpuTracking) Const(2, c.V0);
            b.WriteU8(c.GP + 5282, (byte)c.V0); if (CpuTracking) InvalidateMem(c.GP + 5282, c.V0);
        }
        // Restores RA and S0 and releases the frame.
        c.RA = b.ReadU32(c.SP + 20); if (CpuTracking) Lw(31, c.SP + 20, c.RA);
        c.S0 = b.ReadU32(c.SP + 16); if (CpuTracking) Lw(16, c.SP + 16, c.S0);
        { uint __old = c.SP; c.SP = c.SP + 24; if (CpuTracking) Addi(29, 29, 24, c.SP, __old); }
    }
}
