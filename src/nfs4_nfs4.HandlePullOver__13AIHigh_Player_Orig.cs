/*
 * Updates one object through a pull-over sequence, working on an emulated CPU register set
 * (CpuContext) and PSMemory words. The object pointer arrives in A0 and stays in S1 for the whole
 * routine; S0, S1 and RA are saved in a 32-byte stack frame and restored at the end. The word at
 * S1+24 picks the path. When it is nonzero, a countdown at S1+100 is lowered on each call, and
 * once it reaches zero or below the routine runs a block of resets and helper calls, stores
 * derived values in the sub-record at S1+140 and clears S1+24. When it is zero,
 * CheckIfCaught__16AIHigh_BasicPerp decides whether to start a new sequence; if so, the routine
 * reloads the countdown, compares a derived value against thresholds, writes 1, 2 or 3 into S1+24
 * and calls HandleSpeech__13AIHigh_Player.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using Recompiled;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// All inputs come through c and m: A0 must hold the object pointer, and SP must leave 32
    /// writable bytes below it for the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void HandlePullOver__13AIHigh_Player_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory, so callers
        // must pass that type.
        PSMemory b = (PSMemory)m;
        // t keeps the old SP so the tracking call can record the source value of the 32-byte frame
        // allocation.
        uint t = c.SP;
        c.SP = c.SP - 32u;
        // Each Pgxp line repeats the step just before it for precision tracking, using MIPS
        // register numbers (1 AT, 2 V0, 3 V1, 4-7 A0-A3, 16 S0, 17 S1, 29 SP, 31 RA), and is
        // skipped entirely when CpuTracking is off.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)((uint)(0) - 32u)), c.SP, t);
        // S1 goes to SP+20, RA to SP+24 and S0 to SP+16; the epilogue reads the same three slots
        // back.
        b.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // From here S1 is the base for every field offset below, and it keeps its value across the
        // helper calls.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        b.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // The word at S1+24 is the sequence state tested throughout: 0 takes the caught check, 3
        // enables extra steps, and 1 or 2 are also written later.
        c.V0 = b.ReadU32(c.S1 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 24u, c.V0);
        // These locals hold the operand values from before each step so the tracking calls receive
        // them; ll holds the full 64-bit signed product.
        uint v0 = default, v1 = default, a0 = default, a1 = default, _at = default, a0_1 = default, v0_1 = default;
        long ll;
        if (c.V0 != 0u) {
            // Countdown step: S1+100 minus the word 10172 below 2148794368. Example: 96 - 32 = 64
            // is stored and the routine ends; 20 - 32 = -12 is stored and the reset block runs.
            c.V0 = b.ReadU32(c.S1 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100u, c.V0);
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU32(c.V1 - 10172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 10172u, c.V1);
            v0 = c.V0;
            v1 = c.V1;
            c.V0 = v0 - v1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0, v1);
            // The comparison is signed, and both arms store the new value, so the countdown can be
            // left negative.
            if ((int)c.V0 > 0) {
                b.WriteU32(c.S1 + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
            } else {
                b.WriteU32(c.S1 + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                // The word at S1 points to a second record; its field at +596 is compared signed,
                // and only values below 2 lead to the HUD call.
                c.V0 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                c.A0 = b.ReadU32(c.V0 + 596u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 596u, c.A0);
                a0 = c.A0;
                c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 2, c.V0, a0);
                // Both arms load the same upper constant into V0; the call arm loads it again
                // afterwards because the callee may change V0.
                if (c.V0 == 0u) {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // RA is set to a fixed value before each call, and the callee sees it as its
                    // return address.
                    c.RA = 2147890640u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_Perp_OverlayOff__Fi(c, m);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                // S1+104 is copied from the word 3224 below 2148663296, and the state is re-read
                // after the possible call.
                c.V0 = b.ReadU32(c.V0 - 3224u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224u, c.V0);
                c.V1 = b.ReadU32(c.S1 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 24u, c.V1);
                b.WriteU32(c.S1 + 104u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 104u, c.V0);
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only state 3 runs this step. When mask 4 is set in [S1]+608, it increments the
                // shared counter 10136 below 2148794368, then writes the state value 3 (still in
                // V1) into [S1]+912.
                if (c.V1 == c.V0) {
                    c.V0 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 608u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608u, c.V0);
                    a0_1 = c.V0;
                    c.V0 = c.V0 & 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, a0_1);
                    if (c.V0 != 0u) {
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = b.ReadU32(c.V0 - 10136u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10136u, c.V0);
                        uint a0_2 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, a0_2);
                        c.At = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        b.WriteU32(c.At - 10136u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10136u, c.V0);
                    }
                    c.V0 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    b.WriteU32(c.V0 + 912u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 912u, c.V1);
                }
                // The shared counter is compared with the word 9484 below 2148794368. When they
                // are equal, the routine sets the word 3200 below 2148663296 to 1 and calls
                // func_800B92D8 with A0 = 2.
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 - 10136u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 10136u, c.V1);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 9484u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9484u, c.V0);
                if (c.V1 != c.V0) {
                    a0_1 = c.S1;
                    // S0 is set to S1+140 on both arms; the call arm sets it again after the call
                    // so the code below always starts from that sub-record.
                    c.S0 = c.S1 + 140u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 140, c.S0, a0_1);
                } else {
                    _at = c.S1;
                    c.S0 = c.S1 + 140u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 140, c.S0, _at);
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.V1 - 3200u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 3200u, c.V0);
                    c.A0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147890780u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800B92D8(c, m);
                    _at = c.S1;
                    c.S0 = c.S1 + 140u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 140, c.S0, _at);
                }
                // S0+8 (S1+148) is always cleared, and S0+12 (S1+152) is cleared as well when it
                // holds a negative value.
                c.V0 = b.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                if ((int)c.V0 >= 0) {
                    b.WriteU32(c.S0 + 8u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 8u, 0u);
                } else {
                    b.WriteU32(c.S0 + 8u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 8u, 0u);
                    b.WriteU32(c.S0 + 12u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 12u, 0u);
                }
                // Index times 52 is built from shifts and adds: v*2+v = 3v, *4 = 12v, +v = 13v, *4
                // = 52v. Because S0+8 was just cleared, the index is 0 here, so the first 52-byte
                // entry of the table at [[S0+4]+4] is selected.
                c.V1 = b.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
                c.A0 = b.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
                _at = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _at);
                uint a0_3 = c.V0;
                uint a2 = c.V1;
                c.V0 = a0_3 + a2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a0_3, a2);
                uint a2_1 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, a2_1);
                uint a2_2 = c.V0;
                uint v1_1 = c.V1;
                c.V0 = a2_2 + v1_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a2_2, v1_1);
                c.V1 = b.ReadU32(c.A0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                v1_1 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v1_1);
                v1_1 = c.V1;
                _at = c.V0;
                c.V1 = v1_1 + _at;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_1, _at);
                // The chosen entry pointer is kept in S0+16 (S1+156), where the zero-state branch
                // reads it on a later call.
                b.WriteU32(c.S0 + 16u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 16u, c.V1);
                // The entry's word at +36 is multiplied, signed, by the word 10008 below
                // 2148794368, and only the low 32 bits are used.
                c.V1 = b.ReadU32(c.V1 + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 36u, c.V1);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 10008u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10008u, c.V0);
                _at = c.V1;
                uint v1_2 = c.V0;
                ll = (long)(int)_at * (long)(int)v1_2;
                c.LO = (uint)ll;
                c.HI = (uint)(ll >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _at, v1_2, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                // Adding 65535 to negative values before the arithmetic shift right by 16 rounds
                // toward zero. Example: -98304 becomes -32769 and shifts to -1, where a plain
                // shift would give -2; +98304 gives 1.
                if ((int)c.V1 >= 0) {
                    v1_2 = 0u;
                    c.V0 = 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, v1_2);
                } else {
                    v1_2 = 0u;
                    c.V0 = 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, v1_2);
                    _at = c.V1;
                    v0_1 = c.V0;
                    c.V1 = _at + v0_1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _at, v0_1);
                }
                _at = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, _at);
                _at = c.V1;
                // The divisor is n<<5. Example: n = 4 gives 128, and 65536 / 128 leaves 512 in LO.
                c.A0 = c.V1 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 5, c.A0, _at);
                c.V0 = 65536u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                v0_1 = c.V0;
                _at = c.A0;
                // LO and HI are updated only for a nonzero divisor; with a zero divisor they keep
                // older values and Bios.Break is invoked before LO is used.
                if (_at != 0u) {
                    if (v0_1 == 2147483648u && _at == 4294967295u) { c.LO = 2147483648u; c.HI = 0u; }
                    else { c.LO = (uint)((int)v0_1 / (int)_at); c.HI = (uint)((int)v0_1 % (int)_at); }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 4, c.HI, c.LO, v0_1, _at, true);
                if (c.A0 == 0u) {
                    Bios.Break(c, m);
                }
                c.At = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                // A second Bios.Break covers a divisor of -1 combined with a dividend equal to
                // 2147483648, the one signed quotient that overflows.
                if (c.A0 != c.At) {
                    c.At = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                } else {
                    c.At = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.A0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                uint v1_3 = c.V1;
                // S1+140 receives n<<21, which is the divisor n<<5 scaled by 65536; the zero-state
                // branch later shifts it right by 16 to return to the n<<5 scale.
                c.V1 = c.V1 << 21;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 21, c.V1, v1_3);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                b.WriteU32(c.S1 + 140u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 140u, c.V1);
                // The quotient is stored at S0+28 (S1+168) before the optional fixedmult call can
                // replace it.
                b.WriteU32(c.S0 + 28u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 28u, c.A0);
                // The word 17576 above 2148597760 selects a factor: 2 gives 78643 (65536|13107), 4
                // gives 43253, and any other value skips fixedmult so S0+28 keeps the plain
                // quotient.
                c.V1 = b.ReadU32(c.V0 + 17576u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17576u, c.V1);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A1 = 65536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    v1_3 = c.A1;
                    c.A1 = c.A1 | 13107u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 13107, c.A1, v1_3);
                    goto fixedmult_call;
                }
                if (c.V1 != c.V0) {
                    v1_3 = 0u;
                    c.A1 = 43253u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 43253, c.A1, v1_3);
                    goto after_fixedmult;
                }
                v1_3 = 0u;
                c.A1 = 43253u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 43253, c.A1, v1_3);
                fixedmult_call:
                c.RA = 2147890996u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // fixedmult receives the quotient in A0 (set from LO above) and the factor in A1;
                // its V0 result overwrites S0+28.
                fixedmult(c, m);
                b.WriteU32(c.S0 + 28u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28u, c.V0);
                after_fixedmult:
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                b.WriteU32(c.S0 + 24u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 24u, 0u);
                b.WriteU32(c.S1 + 120u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 120u, 0u);
                c.RA = 2147891016u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                RemoveCloseCops__16AIHigh_BasicPerp(c, m);
                // Cars_ResetCollidedCars__FP8Car_tObjii is skipped only when the state is 3, the
                // word 9484 below 2148794368 is 1 and mask 8 of [S1]+608 is clear; otherwise it is
                // called with A0 = [S1], A1 = 1 and A2 = 1.
                c.V1 = b.ReadU32(c.S1 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 24u, c.V1);
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = b.ReadU32(c.V1 - 9484u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9484u, c.V1);
                    if (c.V1 == c.V0) {
                        c.V0 = b.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                        c.V0 = b.ReadU32(c.V0 + 608u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608u, c.V0);
                        uint a0_4 = c.V0;
                        c.V0 = c.V0 & 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8, c.V0, a0_4);
                        if (c.V0 == 0u) {
                            goto L2;
                        }
                    }
                }
                c.A0 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                c.RA = 2147891096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Cars_ResetCollidedCars__FP8Car_tObjii(c, m);
                L2:
                c.V1 = b.ReadU32(c.S1 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 24u, c.V1);
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    b.WriteU32(c.V0 + 632u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 632u, 0u);
                    goto L3;
                }
                // For state 3, when the word 9484 below 2148794368 equals 2 and the shared counter
                // does not, the routine clears +28 of a 4-byte-stride table 14824 above
                // 2148597760. Example: an index of 5 in [S1]+596 clears base+14824+20+28.
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 - 9484u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9484u, c.V1);
                if (c.V1 == c.V0) {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 10136u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10136u, c.V0);
                    if (c.V0 == c.V1) {
                        c.V1 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    } else {
                        c.V1 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = b.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                        c.V0 = b.ReadU32(c.V0 + 596u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 596u, c.V0);
                        uint v1_4 = c.V1;
                        c.V1 = c.V1 + 14824u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 14824, c.V1, v1_4);
                        v1_4 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v1_4);
                        v1_4 = c.V0;
                        _at = c.V1;
                        c.V0 = v1_4 + _at;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v1_4, _at);
                        b.WriteU32(c.V0 + 28u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 28u, 0u);
                    }
                }
                L3:
                b.WriteU32(c.S1 + 24u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 24u, 0u);
            }
        } else {
            // Zero-state branch: when CheckIfCaught__16AIHigh_BasicPerp returns 0 in V0, nothing
            // else is done and the routine goes straight to the epilogue.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147891208u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CheckIfCaught__16AIHigh_BasicPerp(c, m);
            if (c.V0 == 0u) {
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            } else {
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // [S1]+632 is set to 1, the same word the reset block clears for states other than
                // 3. Then CleanupBlockaders__13AIHigh_Playeri runs with A0 = S1 and A1 = 1.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.V1 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                b.WriteU32(c.V1 + 632u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 632u, c.V0);
                c.RA = 2147891236u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CleanupBlockaders__13AIHigh_Playeri(c, m);
                uint a0_5 = c.S1;
                // A1 = S1+140 and A2 = [S1+156], the entry pointer stored by the reset block. The
                // same product and rounding as before give V0 = n and V1 = n<<5.
                c.A1 = c.S1 + 140u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 140, c.A1, a0_5);
                c.A2 = b.ReadU32(c.A1 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1 + 16u, c.A2);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 10008u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10008u, c.V0);
                c.V1 = b.ReadU32(c.A2 + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 36u, c.V1);
                uint v1_5 = c.V1;
                uint v0_2 = c.V0;
                ll = (long)(int)v1_5 * (long)(int)v0_2;
                c.LO = (uint)ll;
                c.HI = (uint)(ll >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, v1_5, v0_2, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                if ((int)c.V1 >= 0) {
                    v1_5 = 0u;
                    c.V0 = 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, v1_5);
                } else {
                    v1_5 = 0u;
                    c.V0 = 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, v1_5);
                    v1_5 = c.V1;
                    v0_2 = c.V0;
                    c.V1 = v1_5 + v0_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_5, v0_2);
                }
                // S1+140 is rounded toward zero and shifted right by 16. While it still holds
                // n'<<21 from the reset block, A3 = (n - n')*32; for example, n = 6 and n' = 4
                // give 192 - 128 = 64.
                c.A0 = b.ReadU32(c.S1 + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 140u, c.A0);
                v0_2 = c.V1;
                c.V0 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, v0_2);
                if ((int)c.A0 >= 0) {
                    v1_5 = c.V0;
                    c.V1 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 5, c.V1, v1_5);
                } else {
                    v1_5 = c.V0;
                    c.V1 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 5, c.V1, v1_5);
                    v1_5 = 0u;
                    c.V0 = 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, v1_5);
                    v0_2 = c.A0;
                    _at = c.V0;
                    c.A0 = v0_2 + _at;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, v0_2, _at);
                }
                // The countdown at S1+100 is reloaded from the entry's +44, and S1+104 is
                // refreshed from the same global word used in the reset block.
                c.V0 = b.ReadU32(c.A2 + 44u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 44u, c.V0);
                b.WriteU32(c.S1 + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 3224u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224u, c.V0);
                b.WriteU32(c.S1 + 104u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 104u, c.V0);
                _at = c.A0;
                c.V0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 16, c.V0, _at);
                uint v1_6 = c.V1;
                v0_2 = c.V0;
                c.A3 = v1_6 - v0_2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 3, 2, c.A3, v1_6, v0_2);
                // The A2 flag stays 0 when S1+120 equals 4, when [S1]+932 is nonzero, or when the
                // entry picked by S1+152 has 0 at +48. Otherwise A2 is 1 exactly when A3 is below
                // the signed word at +40 of the S1+156 entry.
                c.V1 = b.ReadU32(c.S1 + 120u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 120u, c.V1);
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                } else {
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.V0 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 932u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 932u, c.V0);
                    if (c.V0 == 0u) {
                        // Picks the entry S1+152 from the table at [[S1+144]+4] with the same
                        // 52-byte stride built by shifts and adds.
                        c.V1 = b.ReadU32(c.A1 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 12u, c.V1);
                        c.A0 = b.ReadU32(c.A1 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 4u, c.A0);
                        uint v1_7 = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, v1_7);
                        uint v0_3 = c.V0;
                        uint v1_8 = c.V1;
                        c.V0 = v0_3 + v1_8;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_3, v1_8);
                        v0_3 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0_3);
                        uint v0_4 = c.V0;
                        uint v1_9 = c.V1;
                        c.V0 = v0_4 + v1_9;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_4, v1_9);
                        c.V1 = b.ReadU32(c.A0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
                        v1_9 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v1_9);
                        v0_4 = c.V0;
                        v1_9 = c.V1;
                        c.V0 = v0_4 + v1_9;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_4, v1_9);
                        c.V0 = b.ReadU32(c.V0 + 48u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 48u, c.V0);
                        if (c.V0 != 0u) {
                            c.V0 = b.ReadU32(c.A1 + 16u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 16u, c.V0);
                            c.V0 = b.ReadU32(c.V0 + 40u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 40u, c.V0);
                            uint a3_1 = c.A3;
                            _at = c.V0;
                            c.A2 = (uint)((int)a3_1 < (int)_at ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(6, 7, 2, c.A2, a3_1, _at);
                        }
                    }
                }
                // When A2 is set and S1+124 is below 2, the routine adds [[S1+156]+48] to S1+124,
                // increments [S1]+928 and writes state 1.
                if (c.A2 != 0u) {
                    c.A0 = b.ReadU32(c.S1 + 124u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 124u, c.A0);
                    uint a0_6 = c.A0;
                    c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 2, c.V0, a0_6);
                    if (c.V0 != 0u) {
                        c.V0 = b.ReadU32(c.S1 + 156u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156u, c.V0);
                        c.V0 = b.ReadU32(c.V0 + 48u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 48u, c.V0);
                        c.V1 = b.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                        uint a0_7 = c.A0;
                        uint a1_1 = c.V0;
                        c.V0 = a0_7 + a1_1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, a0_7, a1_1);
                        b.WriteU32(c.S1 + 124u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
                        c.V0 = b.ReadU32(c.V1 + 928u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 928u, c.V0);
                        uint a0_8 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, a0_8);
                        b.WriteU32(c.V1 + 928u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 928u, c.V0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L5;
                    }
                }
                // On the other path, S1+128 and [S1]+932 are incremented. While [S1]+932 stays
                // nonzero, later calls see A2 = 0.
                c.V0 = b.ReadU32(c.S1 + 128u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128u, c.V0);
                c.V1 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                uint a0_9 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, a0_9);
                b.WriteU32(c.S1 + 128u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128u, c.V0);
                c.V0 = b.ReadU32(c.V1 + 932u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 932u, c.V0);
                a0_9 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, a0_9);
                b.WriteU32(c.V1 + 932u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 932u, c.V0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The mode word 17576 above 2148597760 picks the threshold index: 2 gives 0, 4
                // gives 1, and any other value gives 2.
                c.A0 = b.ReadU32(c.V0 + 17576u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 17576u, c.A0);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A0 == c.V0) {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                } else {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A0 != c.V0) {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L4;
                    }
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    goto L4;
                }
                c.V1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                L4:
                uint v0_5 = c.V0;
                // The threshold is the word at (2148597760 - 9484) + index*4. Example: index 1
                // reads the word 9480 below 2148597760.
                c.V0 = c.V0 - 9484u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((uint)(0) - 9484u)), c.V0, v0_5);
                v0_5 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, v0_5);
                v0_5 = c.V1;
                _at = c.V0;
                c.V1 = v0_5 + _at;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v0_5, _at);
                // The test is signed. When S1+128 is not below the threshold, the state becomes 3.
                // When it is below, the state becomes 3 only if S1+152 equals [[S1+144]] - 1 and
                // the word 9484 below 2148794368 is 1; otherwise it becomes 2.
                c.V0 = b.ReadU32(c.S1 + 128u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128u, c.V0);
                c.V1 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
                _at = c.V0;
                uint a1_2 = c.V1;
                c.V0 = (uint)((int)_at < (int)a1_2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _at, a1_2);
                if (c.V0 == 0u) {
                    _at = c.S1;
                    c.V1 = c.S1 + 140u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, 140, c.V1, _at);
                } else {
                    _at = c.S1;
                    c.V1 = c.S1 + 140u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, 140, c.V1, _at);
                    c.V0 = b.ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.V1 = b.ReadU32(c.V1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12u, c.V1);
                    _at = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((uint)(0) - 1u)), c.V0, _at);
                    if (c.V1 != c.V0) {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L5;
                    }
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = b.ReadU32(c.V1 - 9484u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9484u, c.V1);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0) {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L5;
                    }
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // State 3 also adds 192 to the countdown at S1+100 and increments [S1]+936, then
                // jumps past the L5 store.
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S1 + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 24u, c.V0);
                c.V0 = b.ReadU32(c.S1 + 100u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100u, c.V0);
                c.V1 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                uint v0_6 = c.V0;
                c.V0 = c.V0 + 192u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 192, c.V0, v0_6);
                b.WriteU32(c.S1 + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                c.V0 = b.ReadU32(c.V1 + 936u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 936u, c.V0);
                v0_6 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, v0_6);
                b.WriteU32(c.V1 + 936u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 936u, c.V0);
                goto L6;
                L5:
                b.WriteU32(c.S1 + 24u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 24u, c.V0);
                L6:
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2147891748u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                HandleSpeech__13AIHigh_Player(c, m);
            }
        }
        // The epilogue restores RA, S1 and S0 from the frame slots written at entry, then releases
        // the 32 bytes by adding them back to SP.
        c.RA = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint t2 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t2);
    }
}
