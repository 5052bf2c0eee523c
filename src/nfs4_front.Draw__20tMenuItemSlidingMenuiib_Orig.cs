/*
 * Draws one menu entry whose record address arrives in A0, using a CPU register context `c` and an
 * emulated memory `m`, and follows MIPS register conventions throughout. The flow runs in this
 * order. An indirect call goes through a table hanging off the record. A text colour and the
 * entry's base position are worked out and kept in stack slots 56 to 76 of the frame, so they
 * survive the calls in between. Up to two shapes and an optional flare are drawn. When the record
 * word at +28 is nonzero, a framed panel is drawn between two draw-area packets, then optional
 * extra text, the entry's own text and a trailing shape. The global word at base+6808 is reset to
 * -1 early and tested late, so the extra text depends on some intervening call storing a different
 * value there.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;

namespace Recompiled;

public static unsafe partial class nfs4_front
{
    /// <summary>
    /// Arguments arrive in A0 to A3. A0 is the record pointer. A1 and A2 are offsets added to the
    /// two coordinates returned for the record's text. A3 is passed on only as the second argument
    /// of the first indirect call. Every helper reads its inputs from the same context, so the
    /// register and stack writes before each call are the whole interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__20tMenuItemSlidingMenuiib_Orig(CpuContext c, IMemory m) {
        // The cast to PSMemory fails with an InvalidCastException if `m` is any other IMemory
        // implementation. All reads and writes below go through `b`, while the called helpers
        // receive the untyped `m`.
        PSMemory b = (PSMemory)m;
        uint SP = c.SP;
        // The 120-byte frame is laid out as follows: 16 to 28 hold the fifth to eighth arguments
        // of calls, 32 to 47 hold two small blocks built for callees, 56 to 76 hold values reused
        // after calls, and 80 to 116 hold the saved registers. The frame must be released by
        // exactly 120 at the end.
        c.SP = c.SP - 120u;
        // When CpuTracking is on, each register or memory step is mirrored to PgxpCpu with MIPS
        // register numbers (29 is the stack pointer, 31 the return address) and the values
        // involved. These mirror lines never change `c` or memory, so they can be ignored when
        // following the logic.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-120), c.SP, SP);
        // Every callee-saved register this method overwrites (S0 to S7, FP, RA) is stored here and
        // reloaded from the same slot before returning. Each restore offset must match its save
        // offset.
        b.WriteU32(c.SP + 104u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 104u, c.S6);
        // The record pointer is kept in S6 for the whole method, because A0 is rewritten before
        // nearly every call. Every later field read is relative to S6.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
        b.WriteU32(c.SP + 80u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
        // A1 and A2 are parked in S0 and S1 until they are added to the two returned coordinates.
        // The first call would otherwise be free to overwrite them.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        b.WriteU32(c.SP + 84u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84u, c.S1);
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        b.WriteU32(c.SP + 116u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 116u, c.RA);
        b.WriteU32(c.SP + 112u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 112u, c.FP);
        b.WriteU32(c.SP + 108u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 108u, c.S7);
        b.WriteU32(c.SP + 100u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 100u, c.S5);
        b.WriteU32(c.SP + 96u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 96u, c.S4);
        b.WriteU32(c.SP + 92u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 92u, c.S3);
        b.WriteU32(c.SP + 88u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 88u, c.S2);
        // The word at record+24 points to a table. The signed halfword at table+88 is an
        // adjustment, and the word at table+92 is the address to call. The adjustment is added to
        // the record pointer to form A0. For example, an adjustment of 0 passes the record itself,
        // and 16 passes record+16.
        c.V0 = b.ReadU32(c.S6 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 24u, c.V0);
        // The caller's fourth argument becomes the second argument of the indirect call.
        c.A1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
        c.A0 = (uint)(short)b.ReadU16(c.V0 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 88u, c.A0);
        c.V0 = b.ReadU32(c.V0 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 92u, c.V0);
        uint t0;
        uint t1;
        t0 = c.S6;
        t1 = c.A0;
        c.A0 = unchecked(t0 + t1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, t0, t1);
        // RA is loaded with the return address the callee expects before every call in this
        // method. The same pattern precedes each direct call below.
        c.RA = 2147604464u;
        // Dispatcher.Call picks the target from the address in V0 at run time. The order of V0 and
        // A0 above matters because V0 is overwritten with the target only after its table pointer
        // has been used.
        Dispatcher.Call(c, m, c.V0);
        c.A1 = (uint)(short)b.ReadU16(c.S6 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S6 + 8u, c.A1);
        c.A2 = (uint)(short)b.ReadU16(c.S6 + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S6 + 44u, c.A2);
        // The fade helper receives 6 plus the signed halfwords at record+8 and record+44. Its V0
        // result is kept at SP+56 and later becomes the fourth argument (A3) of the entry's own
        // text render.
        c.A0 = 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147604480u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CalcTextFadeSelToHi__F13tMenuTextTypess(c, m);
        // The word at record+4 is loaded again before each of the two helper calls, because a call
        // may change A0.
        c.A0 = b.ReadU32(c.S6 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 4u, c.A0);
        b.WriteU32(c.SP + 56u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
        c.RA = 2147604492u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800B9F58(c, m);
        c.A0 = b.ReadU32(c.S6 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 4u, c.A0);
        t0 = c.V0;
        t1 = c.S0;
        // The first coordinate is the helper result plus the caller's A1 offset, kept at SP+60.
        // For example, a result of 40 with A1 = 16 stores 56.
        c.V0 = unchecked(t0 + t1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, t0, t1);
        b.WriteU32(c.SP + 60u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60u, c.V0);
        c.RA = 2147604508u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800B9F78(c, m);
        c.A0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V1 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // The global word at base+6808 is forced to -1 on every call, even when the panel is
        // skipped. It is read again only near the end, so the extra text there runs only if some
        // call in between stores another value.
        b.WriteU32(c.A0 + 6808u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 6808u, c.V1);
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        t0 = c.V0;
        t1 = c.S1;
        // The second coordinate is the second helper result plus the caller's A2, kept at SP+64.
        c.V0 = unchecked(t0 + t1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t0, t1);
        b.WriteU32(c.SP + 64u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64u, c.V0);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The word at global base+12020 is a base pointer. Offsets 960, 992 and 1024 from it are
        // used here and later, and the signed halfwords at +16 and +18 of those entries are
        // subtracted from positions and widths as extents.
        c.V1 = b.ReadU32(c.V1 + 12020u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 12020u, c.V1);
        c.V0 = b.ReadU32(c.V0 + 7904u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904u, c.V0);
        uint v1_2;
        v1_2 = c.V1;
        c.V1 = unchecked(c.V1 + 960u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)960), c.V1, v1_2);
        b.WriteU32(c.SP + 68u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 68u, c.V1);
        c.V1 = b.ReadU32(c.S6 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 28u, c.V1);
        // The record word at +28 is compared with the value at global base+7904 plus 10072.
        t0 = c.V0;
        c.V0 = unchecked(c.V0 + 10072u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)10072), c.V0, t0);
        t0 = c.V1;
        t1 = c.V0;
        // XOR followed by "below 1" turns equality into a 0/1 flag stored at SP+72. If both words
        // equal 0x1000, the XOR gives 0 and the flag is 1. Any difference makes the XOR nonzero
        // and the flag 0. The flag later picks widths, offsets and a text argument.
        c.V1 = unchecked(t0 ^ t1);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t0, t1);
        t0 = c.V1;
        c.V1 = (uint)(t0 < 1u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 3, unchecked((ushort)1), c.V1, t0);
        b.WriteU32(c.SP + 72u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 72u, c.V1);
        c.A2 = (uint)(short)b.ReadU16(c.S6 + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S6 + 44u, c.A2);
        c.V0 = 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The flare is drawn only when the halfword at record+44 is not 128 and the flag is set.
        // It receives the second coordinate, the halfword at record+8, that same +44 value, and
        // the address global base+6800 as its fourth argument.
        if (!((c.A2 == c.V0) || (c.V1 == 0))) {
            c.A3 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            c.A0 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64u, c.A0);
            c.A1 = (uint)(short)b.ReadU16(c.S6 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S6 + 8u, c.A1);
            uint _at = c.A3;
            c.A3 = unchecked(c.A3 + 6800u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)6800), c.A3, _at);
            c.RA = 2147604616u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawLeftFlare__FiiiRi(c, m);
        }
        c.V0 = b.ReadU32(c.S6 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 28u, c.V0);
        // The two-shape block is skipped only when the record word at +28 is zero and the flag is
        // clear. In that case V0 stays 0, so the panel branch below is skipped as well.
        bool skipShapes = false;
        if (c.V0 == 0u) {
            c.T2 = b.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 72u, c.T2);
            skipShapes = c.T2 == 0u;
        }
        if (!skipShapes) {
            c.T2 = b.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 72u, c.T2);
            // S0 becomes the width used to place the shapes. It is 220 when the flag is set.
            // Otherwise the 220 is immediately replaced by the signed halfword at record+36.
            if (c.T2 != 0u) {
                c.S0 = 220u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            } else {
                c.S0 = 220u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                c.S0 = (uint)(short)b.ReadU16(c.S6 + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S6 + 36u, c.S0);
            }
            // The fade helper gets 0, 48830 and the halfwords at record+8 and record+44. Its
            // result is stored at SP+36, which is the second word of the block at SP+32 whose
            // address is passed to both shape calls.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A2 = (uint)(short)b.ReadU16(c.S6 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S6 + 8u, c.A2);
            c.A3 = (uint)(short)b.ReadU16(c.S6 + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S6 + 44u, c.A3);
            uint T1 = 0u;
            c.A1 = 48830u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, unchecked((ushort)48830), c.A1, T1);
            c.RA = 2147604688u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fiiii(c, m);
            c.T2 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 64u, c.T2);
            uint t0_1;
            t0_1 = c.T2;
            c.A3 = unchecked(c.T2 - 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 10, unchecked((short)-2), c.A3, t0_1);
            c.T2 = b.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 68u, c.T2);
            b.WriteU32(c.SP + 36u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36u, c.V0);
            c.V0 = (uint)(short)b.ReadU16(c.T2 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T2 + 16u, c.V0);
            c.T2 = b.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 60u, c.T2);
            t0_1 = c.T2;
            t1 = c.S0;
            // S1 is the first coordinate plus the width. The shape x is S1 minus the halfword at
            // entry+16 of the SP+68 pointer, minus 10. Example: coordinate 100, width 220 and
            // extent 30 give S1 = 320, then 290, then x = 280.
            c.S1 = unchecked(t0_1 + t1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 10, 16, c.S1, t0_1, t1);
            t0_1 = c.S1;
            t1 = c.V0;
            c.V0 = unchecked(t0_1 - t1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 2, c.V0, t0_1, t1);
            c.T2 = b.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 72u, c.T2);
            // The first shape sits 2 above the second coordinate, or 3 above when the flag is set.
            // Only the vertical offset depends on the flag; the x is the same in both branches.
            if (c.T2 == 0u) {
                t0_1 = c.V0;
                c.A2 = unchecked(c.V0 - 10u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)-10), c.A2, t0_1);
            } else {
                t0_1 = c.V0;
                c.A2 = unchecked(c.V0 - 10u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)-10), c.A2, t0_1);
                c.T2 = b.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 64u, c.T2);
                t0_1 = c.T2;
                c.A3 = unchecked(c.T2 - 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 10, unchecked((short)-3), c.A3, t0_1);
            }
            // The arguments are 57, 24, x, y, and then on the stack 0, 1 and the SP+32 block
            // address. S2 = 1 and S0 = SP+32 are set here and reused unchanged for the second
            // shape.
            c.A0 = 57u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.S2 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            uint _at_2 = c.SP;
            c.S0 = unchecked(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)32), c.S0, _at_2);
            b.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            b.WriteU32(c.SP + 20u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20u, c.S2);
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            c.RA = 2147604788u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            c.T2 = b.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 68u, c.T2);
            // The second shape uses the same x, computed again from S1 and the same extent,
            // because the call may change V0.
            c.V0 = (uint)(short)b.ReadU16(c.T2 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T2 + 16u, c.V0);
            c.T2 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 64u, c.T2);
            t0_1 = c.T2;
            c.A3 = unchecked(c.T2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 10, unchecked((short)4), c.A3, t0_1);
            t0_1 = c.S1;
            t1 = c.V0;
            c.V0 = unchecked(t0_1 - t1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 2, c.V0, t0_1, t1);
            c.T2 = b.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 72u, c.T2);
            // The second shape sits 4 below the second coordinate, or 3 below when the flag is
            // set. Together with the first shape's offset, the flag shifts both shapes up by one.
            if (c.T2 == 0u) {
                t0_1 = c.V0;
                c.A2 = unchecked(c.V0 - 10u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)-10), c.A2, t0_1);
            } else {
                t0_1 = c.V0;
                c.A2 = unchecked(c.V0 - 10u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)-10), c.A2, t0_1);
                c.T2 = b.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 64u, c.T2);
                t0_1 = c.T2;
                c.A3 = unchecked(c.T2 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 10, unchecked((short)3), c.A3, t0_1);
            }
            // The second shape differs from the first only in its first argument (58) and its
            // vertical offset. The stack arguments are rewritten because the previous call may
            // have used that area.
            c.A0 = 58u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            b.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            b.WriteU32(c.SP + 20u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20u, c.S2);
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            c.RA = 2147604868u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            // The record word at +28 is reloaded so the branch below sees its current value after
            // the calls.
            c.V0 = b.ReadU32(c.S6 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 28u, c.V0);
        }
        // Everything from the panel to the trailing shape runs only when the record word at +28 is
        // nonzero. When it is zero, only the S1 constant is loaded here and the method goes
        // straight to the register restore.
        if (c.V0 == 0u) {
            c.S1 = 5242880u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        } else {
            c.S1 = 5242880u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            t1 = c.S1;
            // S1 becomes the combined constant that the two boxes receive in their extra
            // arguments.
            c.S1 = c.S1 | 20560u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, unchecked((ushort)20560), c.S1, t1);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Two global words serve as the arguments of the environment lookup. The record's
            // signed halfwords at +60 and +62 are added to the coordinates to give the panel
            // origin S4 and S5, and the halfword at +36 becomes the panel width in FP.
            c.A0 = b.ReadU32(c.V0 - 6480u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 6480u, c.A0);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = (uint)(short)b.ReadU16(c.S6 + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S6 + 60u, c.V1);
            c.A1 = b.ReadU32(c.V0 - 5476u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 5476u, c.A1);
            c.T2 = b.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 60u, c.T2);
            c.V0 = (uint)(short)b.ReadU16(c.S6 + 62u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 62u, c.V0);
            // The halfword at record+40 is read without sign extension and moved into the top 16
            // bits. The arithmetic right shifts used later restore its sign, so reading it as
            // signed or unsigned gives the same results.
            c.S2 = b.ReadU16(c.S6 + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.S6 + 40u, c.S2);
            c.FP = (uint)(short)b.ReadU16(c.S6 + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(30, c.S6 + 36u, c.FP);
            t0 = c.T2;
            t1 = c.V1;
            c.S4 = unchecked(t0 + t1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(20, 10, 3, c.S4, t0, t1);
            c.T2 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 64u, c.T2);
            t1 = c.S2;
            c.S2 = c.S2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 16, c.S2, t1);
            t0 = c.T2;
            t1 = c.V0;
            c.S5 = unchecked(t0 + t1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(21, 10, 2, c.S5, t0, t1);
            c.RA = 2147604944u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The V0 result of the environment lookup is used twice: here for the first draw-area
            // rectangle, and saved at SP+76 for the second one.
            Draw_GetDRAWENV__Fii(c, m);
            // T1 points to a word that holds the next free packet address, and A2 later holds the
            // list-head address read from the word 4 bytes below. A3 and T0 are complementary
            // masks for the low 24 bits and the top byte.
            c.T1 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            t0 = c.T1;
            c.T1 = c.T1 | 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, unchecked((ushort)4), c.T1, t0);
            c.A3 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            t0 = c.A3;
            c.A3 = c.A3 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, unchecked((ushort)65535), c.A3, t0);
            c.A0 = b.ReadU32(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T1, c.A0);
            t0 = c.SP;
            c.A1 = unchecked(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, t0);
            // This builds a four-halfword rectangle at SP+32: 0, the halfword at lookup result+2,
            // 512, and a global halfword. Its address goes to SetDrawArea in A1.
            b.WriteU16(c.SP + 32u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 32u, 0u);
            b.WriteU32(c.SP + 76u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 76u, c.V0);
            c.V1 = b.ReadU16(c.V0 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 2u, c.V1);
            c.V0 = 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU16(c.SP + 36u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU16(c.V0 - 4244u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 4244u, c.V0);
            c.A2 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A2 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2, c.A2);
            c.T0 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            b.WriteU16(c.SP + 34u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34u, c.V1);
            b.WriteU16(c.SP + 38u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38u, c.V0);
            // These steps splice the packet at A0 in front of the list head. The packet keeps its
            // top byte and takes the head's low 24-bit link. The head keeps its top byte and takes
            // A0's low 24 bits. Example: head 0x05123456 and packet word 0x04000000 give packet
            // 0x04123456.
            c.V1 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            t0 = c.V1;
            t1 = c.T0;
            c.V1 = unchecked(t0 & t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, t0, t1);
            t0 = c.V0;
            t1 = c.A3;
            c.V0 = unchecked(t0 & t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, t0, t1);
            t0 = c.V1;
            t1 = c.V0;
            c.V1 = unchecked(t0 | t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t0, t1);
            b.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
            c.V0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            t0 = c.A0;
            c.V1 = unchecked(c.A0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)12), c.V1, t0);
            // The free-packet pointer is advanced by 12 before SetDrawArea runs, so the next
            // packet starts past this one's 12 bytes.
            b.WriteU32(c.T1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
            t0 = c.A0;
            t1 = c.A3;
            c.V1 = unchecked(t0 & t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 7, c.V1, t0, t1);
            t0 = c.V0;
            t1 = c.T0;
            c.V0 = unchecked(t0 & t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, t0, t1);
            t0 = c.V0;
            t1 = c.V1;
            c.V0 = unchecked(t0 | t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0, t1);
            b.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
            c.RA = 2147605072u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // SetDrawArea receives the packet in A0, the rectangle at SP+32 in A1, the head in A2
            // and the mask in A3.
            SetDrawArea_nfs4(c, m);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
            c.A2 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 30, c.A2);
            t1 = c.S2;
            // S2 holds the +40 halfword shifted left by 16, so an arithmetic shift by 17 gives
            // half of it, rounded down. A height of 40 gives 20, and -10 gives -5.
            c.S0 = (uint)((int)c.S2 >> 17);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 18, 17, c.S0, t1);
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            // The first box covers the top half of the panel and gets S1 in its fifth and sixth
            // arguments and zero in its seventh and eighth.
            b.WriteU32(c.SP + 16u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16u, c.S1);
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            b.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
            b.WriteU32(c.SP + 28u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28u, 0u);
            c.RA = 2147605112u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SubtractiveBox__Fiiiiiiii(c, m);
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            t0 = c.S5;
            t1 = c.S0;
            c.A1 = unchecked(t0 + t1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 21, 16, c.A1, t0, t1);
            c.A2 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 30, c.A2);
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            // The second box starts half a height lower, at S5 + S0, with the same size. The zero
            // and S1 arguments are swapped between its first and last pair.
            b.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            b.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            b.WriteU32(c.SP + 24u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 24u, c.S1);
            b.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            c.RA = 2147605148u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SubtractiveBox__Fiiiiiiii(c, m);
            // Shifting left 16 and then arithmetic right 16 keeps only the low 16 bits,
            // sign-extended. For example, 0x0001FFFF becomes -1.
            t0 = c.S4;
            c.A1 = c.S4 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 20, 16, c.A1, t0);
            t0 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, t0);
            t0 = c.S5;
            c.A2 = c.S5 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 21, 16, c.A2, t0);
            t0 = c.A2;
            c.A2 = (uint)((int)c.A2 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, t0);
            c.A3 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 30, c.A3);
            c.T0 = b.ReadU32(c.S6 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S6 + 28u, c.T0);
            // The +42 halfword is shifted left 17 and then right 16, which doubles it as a signed
            // value; 30 becomes 60. The result goes out as the fifth argument, and the halfword at
            // record+38 goes out as the sixth.
            c.V0 = b.ReadU16(c.S6 + 42u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 42u, c.V0);
            // The object whose address is the record word at +28 makes the same table-driven call
            // as at the start. The table pointer is at object+104, the adjustment halfword at
            // table+88 and the target at table+92.
            c.T1 = b.ReadU32(c.T0 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T0 + 104u, c.T1);
            t0 = c.V0;
            c.V0 = c.V0 << 17;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 17, c.V0, t0);
            c.A0 = (uint)(short)b.ReadU16(c.T1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T1 + 88u, c.A0);
            t0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t0);
            b.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = b.ReadU32(c.V0 + 12020u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 12020u, c.V1);
            c.V0 = (uint)(short)b.ReadU16(c.S6 + 38u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 38u, c.V0);
            t0 = c.T0;
            t1 = c.A0;
            c.A0 = unchecked(t0 + t1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 8, 4, c.A0, t0, t1);
            t1 = c.V1;
            // S7 and S3 point at the base+992 and base+1024 entries. Their halfwords at +16 and
            // +18 give the extents used for the corners and the squares.
            c.S7 = unchecked(c.V1 + 992u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 3, unchecked((short)992), c.S7, t1);
            b.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = b.ReadU32(c.T1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 92u, c.V0);
            t0 = c.V1;
            c.S3 = unchecked(c.V1 + 1024u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 3, unchecked((short)1024), c.S3, t0);
            c.RA = 2147605236u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = b.ReadU32(c.S6 + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 64u, c.V0);
            // The panel height is fully sign-extended into S2 in both branches. The four corner
            // shapes are drawn only if the record word at +64 is nonzero and the halfword at S7+18
            // is less than that height.
            if (c.V0 == 0u) {
                t0 = c.S2;
                c.S2 = (uint)((int)c.S2 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 16, c.S2, t0);
            } else {
                t0 = c.S2;
                c.S2 = (uint)((int)c.S2 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 16, c.S2, t0);
                c.V0 = (uint)(short)b.ReadU16(c.S7 + 18u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 18u, c.V0);
                t0 = c.V0;
                t1 = c.S2;
                c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, c.V0, t0, t1);
                if (c.V0 == 0u) {
                    c.A0 = 31u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                } else {
                    c.A0 = 31u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                    c.A3 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
                    b.WriteU32(c.SP + 16u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    b.WriteU32(c.SP + 20u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                    b.WriteU32(c.SP + 24u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
                    c.RA = 2147605300u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The corners are drawn in this order: (31,12) at the origin; (31,8) at the
                    // right edge minus the S7+16 extent; (32,12) at the bottom edge minus the
                    // S3+18 extent; and (32,8) at the far corner minus both S3 extents. S1 and S0
                    // hold the right and bottom edges.
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                    c.A0 = 31u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A3 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
                    c.A2 = (uint)(short)b.ReadU16(c.S7 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S7 + 16u, c.A2);
                    t0 = c.S4;
                    t1 = c.FP;
                    c.S1 = unchecked(t0 + t1);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 20, 30, c.S1, t0, t1);
                    b.WriteU32(c.SP + 16u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    b.WriteU32(c.SP + 20u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                    b.WriteU32(c.SP + 24u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
                    t0 = c.S1;
                    t1 = c.A2;
                    c.A2 = unchecked(t0 - t1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 17, 6, c.A2, t0, t1);
                    c.RA = 2147605340u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                    c.A0 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                    c.A3 = (uint)(short)b.ReadU16(c.S3 + 18u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S3 + 18u, c.A3);
                    t0 = c.S5;
                    t1 = c.S2;
                    c.S0 = unchecked(t0 + t1);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 21, 18, c.S0, t0, t1);
                    b.WriteU32(c.SP + 16u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    b.WriteU32(c.SP + 20u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                    b.WriteU32(c.SP + 24u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
                    t0 = c.S0;
                    t1 = c.A3;
                    c.A3 = unchecked(t0 - t1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 16, 7, c.A3, t0, t1);
                    c.RA = 2147605380u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                    c.A0 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A2 = (uint)(short)b.ReadU16(c.S3 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S3 + 16u, c.A2);
                    c.A3 = (uint)(short)b.ReadU16(c.S3 + 18u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S3 + 18u, c.A3);
                    c.A1 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    b.WriteU32(c.SP + 16u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    b.WriteU32(c.SP + 20u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
                    b.WriteU32(c.SP + 24u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
                    t0 = c.S1;
                    t1 = c.A2;
                    c.A2 = unchecked(t0 - t1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 17, 6, c.A2, t0, t1);
                    t0 = c.S0;
                    t1 = c.A3;
                    c.A3 = unchecked(t0 - t1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 16, 7, c.A3, t0, t1);
                    c.RA = 2147605420u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                }
            }
            // A square spans the panel width inset by both horizontal extents plus 5 on each side.
            // Example: origin 50, width 200, both extents 8 gives start 63 and size 200 - 8 - 8 -
            // 10 = 174, ending at 237, which is 13 short of the edge at 250.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A3 = (uint)(short)b.ReadU16(c.S7 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S7 + 16u, c.A3);
            c.V0 = (uint)(short)b.ReadU16(c.S3 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 16u, c.V0);
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            b.WriteU32(c.SP + 16u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16u, c.S2);
            t0 = c.S4;
            t1 = c.A3;
            c.A1 = unchecked(t0 + t1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 20, 7, c.A1, t0, t1);
            t1 = c.A1;
            c.A1 = unchecked(c.A1 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)5), c.A1, t1);
            t0 = c.FP;
            t1 = c.A3;
            c.A3 = unchecked(t0 - t1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 30, 7, c.A3, t0, t1);
            t0 = c.A3;
            t1 = c.V0;
            c.A3 = unchecked(t0 - t1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, t0, t1);
            t0 = c.A3;
            c.A3 = unchecked(c.A3 - 10u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)-10), c.A3, t0);
            c.RA = 2147605464u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawSquare__Fiiiii(c, m);
            // The second square is drawn only when the two vertical extents sum to less than the
            // height. It starts below the top extent and spans the height minus both extents.
            // Example: height 60 with extents 12 and 12 gives start S5 + 12 and size 36.
            c.V1 = (uint)(short)b.ReadU16(c.S7 + 18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 18u, c.V1);
            c.A0 = (uint)(short)b.ReadU16(c.S3 + 18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3 + 18u, c.A0);
            t0 = c.V1;
            t1 = c.A0;
            c.V0 = unchecked(t0 + t1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 4, c.V0, t0, t1);
            t0 = c.V0;
            t1 = c.S2;
            c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, c.V0, t0, t1);
            if (c.V0 == 0u) {
                t0 = c.S2;
                t1 = c.V1;
                c.V0 = unchecked(t0 - t1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 3, c.V0, t0, t1);
            } else {
                t0 = c.S2;
                t1 = c.V1;
                c.V0 = unchecked(t0 - t1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 3, c.V0, t0, t1);
                t0 = c.V0;
                t1 = c.A0;
                c.V0 = unchecked(t0 - t1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, t0, t1);
                b.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                t0 = c.S5;
                t1 = c.V1;
                c.A2 = unchecked(t0 + t1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 21, 3, c.A2, t0, t1);
                c.A3 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 30, c.A3);
                c.RA = 2147605520u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PSXDrawSquare__Fiiiii(c, m);
            }
            // A second draw-area packet is spliced in exactly as before. Its rectangle at SP+40 is
            // the panel origin and size, with the vertical start offset by the halfword at lookup
            // result+2 saved at SP+76.
            c.T1 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            t0 = c.T1;
            c.T1 = c.T1 | 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, unchecked((ushort)4), c.T1, t0);
            c.A3 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            t0 = c.A3;
            c.A3 = c.A3 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, unchecked((ushort)65535), c.A3, t0);
            c.A0 = b.ReadU32(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T1, c.A0);
            c.T2 = b.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 76u, c.T2);
            c.A2 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A2 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2, c.A2);
            t0 = c.SP;
            c.A1 = unchecked(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)40), c.A1, t0);
            b.WriteU16(c.SP + 40u, (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 40u, c.S4);
            c.V0 = b.ReadU16(c.T2 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T2 + 2u, c.V0);
            c.T0 = 4278190080u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            b.WriteU16(c.SP + 44u, (ushort)c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(30, c.SP + 44u, c.FP);
            b.WriteU16(c.SP + 46u, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 46u, c.S2);
            t0 = c.V0;
            t1 = c.S5;
            c.V0 = unchecked(t0 + t1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, t0, t1);
            b.WriteU16(c.SP + 42u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
            c.V1 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            t0 = c.V1;
            t1 = c.T0;
            c.V1 = unchecked(t0 & t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, t0, t1);
            t0 = c.V0;
            t1 = c.A3;
            c.V0 = unchecked(t0 & t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, t0, t1);
            t0 = c.V1;
            t1 = c.V0;
            c.V1 = unchecked(t0 | t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t0, t1);
            b.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
            c.V0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            t0 = c.A0;
            c.V1 = unchecked(c.A0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)12), c.V1, t0);
            b.WriteU32(c.T1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
            t0 = c.A0;
            t1 = c.A3;
            c.V1 = unchecked(t0 & t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 7, c.V1, t0, t1);
            t0 = c.V0;
            t1 = c.T0;
            c.V0 = unchecked(t0 & t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, t0, t1);
            t0 = c.V0;
            t1 = c.V1;
            c.V0 = unchecked(t0 | t1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0, t1);
            b.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
            c.RA = 2147605640u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetDrawArea_nfs4(c, m);
            // The extra text is drawn only when the global at base+6808 is no longer -1. That word
            // is reloaded before each helper call, since A0 does not survive a call.
            c.S0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.A0 = b.ReadU32(c.S0 + 6808u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 6808u, c.A0);
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A0 != c.V0) {
                c.RA = 2147605668u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                TextSys_Word__Fi(c, m);
                c.A0 = b.ReadU32(c.S0 + 6808u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 6808u, c.A0);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                c.RA = 2147605680u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800B9F58(c, m);
                c.A0 = b.ReadU32(c.S0 + 6808u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 6808u, c.A0);
                t0 = c.V0;
                // Both helper results are cut to sign-extended 16-bit values before they become
                // the text coordinates. The word from TextSys_Word, held in S1, becomes the first
                // argument.
                c.S0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 16, c.S0, t0);
                t0 = c.S0;
                c.S0 = (uint)((int)c.S0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, t0);
                c.RA = 2147605696u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800B9F78(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.V1 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                t0 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t0);
                t0 = c.V0;
                c.A2 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, t0);
                c.A3 = b.ReadU32(c.V1 + 6804u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 6804u, c.A3);
                // The extra text uses the word at global base+6804 as its fourth argument, and 0
                // and 2 as its stack arguments.
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                b.WriteU32(c.SP + 20u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                c.RA = 2147605736u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_FullTextRGB__FPcssics(c, m);
            }
            // The entry's own text comes from TextSys_Word applied to the record word at +4. It is
            // placed at the two saved coordinates, each sign-extended from 16 bits.
            c.A0 = b.ReadU32(c.S6 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S6 + 4u, c.A0);
            c.RA = 2147605748u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            TextSys_Word__Fi(c, m);
            c.T2 = b.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 60u, c.T2);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            b.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            t0 = c.T2;
            c.V0 = c.T2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 10, 16, c.V0, t0);
            c.T2 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 64u, c.T2);
            t0 = c.V0;
            c.A1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 16, c.A1, t0);
            t1 = c.T2;
            c.V0 = c.T2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 10, 16, c.V0, t1);
            c.T2 = b.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 72u, c.T2);
            // The last stack argument of the text render mirrors the flag: 1 when the flag is set,
            // 0 when it is clear.
            if (c.T2 == 0u) {
                t1 = c.V0;
                c.A2 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, t1);
                b.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            } else {
                t1 = c.V0;
                c.A2 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 16, c.A2, t1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.SP + 20u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            }
            // The fade colour saved at SP+56 from the first helper becomes the text's fourth
            // argument.
            c.A3 = b.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 56u, c.A3);
            c.RA = 2147605820u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_FullTextRGB__FPcssics(c, m);
            // The trailing shape (30,8) sits 2 above the second coordinate, at the first
            // coordinate plus the record width minus the extent at entry+16. The halfword at
            // record+44 is passed as its fifth argument. For example, 100 + 200 - 30 gives x =
            // 270.
            c.A0 = 30u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.T2 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 64u, c.T2);
            c.A2 = (uint)(short)b.ReadU16(c.S6 + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S6 + 36u, c.A2);
            t0 = c.T2;
            c.S0 = unchecked(c.T2 - 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 10, unchecked((short)-2), c.S0, t0);
            c.T2 = b.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 68u, c.T2);
            c.V1 = (uint)(short)b.ReadU16(c.S6 + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S6 + 44u, c.V1);
            c.V0 = (uint)(short)b.ReadU16(c.T2 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T2 + 16u, c.V0);
            c.T2 = b.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 60u, c.T2);
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            b.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            b.WriteU32(c.SP + 24u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
            b.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            t0 = c.T2;
            t1 = c.A2;
            c.A2 = unchecked(t0 + t1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 10, 6, c.A2, t0, t1);
            t0 = c.A2;
            t1 = c.V0;
            c.A2 = unchecked(t0 - t1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, t0, t1);
            c.RA = 2147605884u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            // When the record word at +64 is nonzero, a square is drawn at the first coordinate
            // and the same raised position. Its width is the record width minus the +16 extent,
            // and its height is the +18 extent.
            c.V0 = b.ReadU32(c.S6 + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S6 + 64u, c.V0);
            if (c.V0 == 0u) {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            } else {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.A1 = b.ReadU32(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 60u, c.A1);
                c.T2 = b.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 68u, c.T2);
                c.V0 = (uint)(short)b.ReadU16(c.S6 + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S6 + 36u, c.V0);
                c.A3 = (uint)(short)b.ReadU16(c.T2 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.T2 + 16u, c.A3);
                c.V1 = (uint)(short)b.ReadU16(c.T2 + 18u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T2 + 18u, c.V1);
                t0 = c.V0;
                t1 = c.A3;
                c.A3 = unchecked(t0 - t1);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 2, 7, c.A3, t0, t1);
                b.WriteU32(c.SP + 16u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                c.RA = 2147605936u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PSXDrawSquare__Fiiiii(c, m);
            }
        }
        // The saved registers are restored from the same slots used at entry, so the caller sees
        // its S0 to S7, FP and RA unchanged.
        c.RA = b.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 116u, c.RA);
        c.FP = b.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 112u, c.FP);
        c.S7 = b.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 108u, c.S7);
        c.S6 = b.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 104u, c.S6);
        c.S5 = b.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 100u, c.S5);
        c.S4 = b.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 96u, c.S4);
        c.S3 = b.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92u, c.S3);
        c.S2 = b.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
        c.S1 = b.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
        c.S0 = b.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
        uint _at_3 = c.SP;
        // Releasing exactly the 120 bytes reserved at entry puts SP back to its value at entry.
        c.SP = c.SP + 120u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)120), c.SP, _at_3);
    }
}
