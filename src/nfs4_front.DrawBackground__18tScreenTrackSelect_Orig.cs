/*
 * Draws one frame of a screen background for the object whose address arrives in A0, with every
 * step working on the emulated registers in c and the memory in m. It first draws a rounded
 * rectangle whose first argument comes from a lookup call. It then fetches track information into
 * a stack buffer and runs the brightness, video-wall and shape-file helpers on it. Next, the
 * result of VIDEO_state picks one of three paths: clear a region and reset counters, advance a
 * video frame, or format a name and start playback. When the halfword at object+112 is positive,
 * two textured 40-byte packets are linked into a list, and DrawVideoWall finishes the frame.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front
{
/// <summary>
/// Follows the register calling convention: the object pointer comes in A0, arguments go out in A0
/// to A3 and results come back in V0. m must really be a PSMemory, otherwise the cast below throws
/// InvalidCastException.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void DrawBackground__18tScreenTrackSelect_Orig(CpuContext c, IMemory m)
{
PSMemory b = (PSMemory)m;
    // prev, lhs and rhs hold operand values from before each operation so the tracker calls can be
    // given both the inputs and the result.
    uint prev, lhs, rhs;
    uint savedSp = c.SP;
    // Reserves a 208-byte frame. Offset 16 holds a rectangle, 24 the track-information buffer, 72
    // a clear rectangle, 80 a text buffer, 160 a spill slot and 168 to 204 the saved registers.
    c.SP = c.SP - 208u;
    // Each tracking call repeats the operation just done, using register numbers (29 is SP, 23 is
    // S7, 31 is RA). This keeps the precision tracker in step whenever Pgxp.CpuTracking is on.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-208), c.SP, savedSp);
    b.WriteU32(c.SP + 196u, c.S7);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 196u, c.S7);
    // S7 is callee-saved, so the object pointer stays in it across every call below. The caller's
    // S7 was stored first and is restored in the epilogue.
    c.S7 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
    // A1 = -1 survives untouched until the TextValue call, where it is the second argument.
    c.A1 = 4294967295u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    // Builds the rectangle at SP+16 as halfwords: 320, 200, 170, and then 12. The last one is
    // stored only after the register saves, using the V0 = 12 set just below.
    c.V0 = 320u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    b.WriteU16(c.SP + 16u, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16u, c.V0);
    c.V0 = 200u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    b.WriteU16(c.SP + 18u, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18u, c.V0);
    c.V0 = 170u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    b.WriteU16(c.SP + 20u, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
    // The constant plus 7904 is read as a pointer. That pointer plus 3208 becomes A0 for
    // TextValue.
    c.V0 = 2147811328u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.A0 = b.ReadU32(c.V0 + 7904u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 7904u, c.A0);
    c.V0 = 12u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // The return address, FP and S6 to S0 are saved here in between the rectangle setup. The
    // epilogue reloads each one from the same slot.
    b.WriteU32(c.SP + 204u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 204u, c.RA);
    b.WriteU32(c.SP + 200u, c.FP);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 200u, c.FP);
    b.WriteU32(c.SP + 192u, c.S6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 192u, c.S6);
    b.WriteU32(c.SP + 188u, c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 188u, c.S5);
    b.WriteU32(c.SP + 184u, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 184u, c.S4);
    b.WriteU32(c.SP + 180u, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 180u, c.S3);
    b.WriteU32(c.SP + 176u, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 176u, c.S2);
    b.WriteU32(c.SP + 172u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 172u, c.S1);
    b.WriteU32(c.SP + 168u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 168u, c.S0);
    b.WriteU16(c.SP + 22u, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
    prev = c.A0;
    c.A0 = c.A0 + 3208u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)3208, c.A0, prev);
    // RA is loaded with the return point before each call so that callees which save and restore
    // RA see a consistent value.
    c.RA = 2147752516u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    TextValue__18tListIteratorTrack7tPlayer(c, m);
    prev = c.V0;
    // Sign-extends the low 16 bits of the result. For example, V0 = 131071 shifts to 4294901760
    // and then arithmetic-shifts to 4294967295, which is -1.
    c.V0 = c.V0 << 16;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
    prev = c.V0;
    c.A0 = (uint)(((int)c.V0) >> 16);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, prev);
    prev = c.SP;
    // DrawShape gets A0 = the signed value, A1 = the rectangle at SP+16 and A2 = 0.
    c.A1 = c.SP + 16u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, prev);
    c.A2 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
    c.RA = 2147752536u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    DrawShape_NFS4RoundRectangle__FiR4RECTs(c, m);
    // GetTrack gets A0 = constant+23816, A1 = the zero-extended byte at constant+22747, and A2 =
    // SP+24 as the output buffer. The byte load only invalidates tracker register 5.
    c.A0 = 2148597760u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    prev = c.A0;
    c.A0 = c.A0 + 23816u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)23816, c.A0, prev);
    c.V0 = 2148597760u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    prev = c.SP;
    // S0 is callee-saved, so SP+24 stays in it after GetTrack. That lets the same filled buffer be
    // passed to UpdateBrightness and UpdateVideoWall.
    c.S0 = c.SP + 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)24, c.S0, prev);
    c.A1 = b.ReadU8(c.V0 + 22747u);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
    c.A2 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
    c.RA = 2147752564u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    GetTrack__13tTrackManagersR17tTrackInformation(c, m);
    c.A0 = c.S7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    c.RA = 2147752576u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    UpdateBrightness__18tScreenTrackSelectR17tTrackInformation(c, m);
    c.A0 = c.S7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
    c.A1 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
    c.RA = 2147752588u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    UpdateVideoWall__18tScreenTrackSelectR17tTrackInformation(c, m);
    c.A0 = c.S7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
    prev = c.S7;
    // The shape-file check is given object+40 as its second argument.
    c.A1 = c.S7 + 40u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 23, (short)40, c.A1, prev);
    c.RA = 2147752600u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
    // The branch depends on the word at object+44. Both arms put object+608 in S0, which is what
    // TurnOn receives.
    c.V0 = b.ReadU32(c.S7 + 44u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 44u, c.V0);
    if (c.V0 == 0) {
        prev = c.S7;
        c.S0 = c.S7 + 608u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 23, (short)608, c.S0, prev);
    } else {
        prev = c.S7;
        c.S0 = c.S7 + 608u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 23, (short)608, c.S0, prev);
        // The halfword at object+628 (608+20) is sign-extended and compared with -1. A stored
        // 65535 therefore reads as -1 and skips the upload.
        c.V1 = (uint)(short)b.ReadU16(c.S0 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 20u, c.V1);
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            // Shapes are uploaded (A1 = 10) and the wall is turned on only when the sign-extended
            // halfword at object+112 is zero.
            c.V0 = (uint)(short)b.ReadU16(c.S7 + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 112u, c.V0);
            if (c.V0 != 0u) {
                c.A0 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
            } else {
                c.A0 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                c.A1 = 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2147752656u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                UploadSwapShapes__7tScreeni(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147752664u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                TurnOn__10tVideoWall(c, m);
            }
        }
    }
    // A0 = the word at object+100 is the argument to VIDEO_state. The word at object+104 supplies
    // a parity.
    c.V0 = b.ReadU32(c.S7 + 104u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 104u, c.V0);
    c.A0 = b.ReadU32(c.S7 + 100u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 100u, c.A0);
    prev = c.V0;
    c.V0 = c.V0 & 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, prev);
    prev = c.V0;
    // S0 and S6 become 128 when the word at object+104 is even and 0 when it is odd. For example,
    // 6 gives 6&1=0, then 0<1 gives 1, and 1<<7 gives 128, while 7 gives 0.
    c.V0 = (c.V0 < 1u)?1u:0u;
    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, prev);
    prev = c.V0;
    c.S0 = c.V0 << 7;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 7, c.S0, prev);
    c.S6 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 16, c.S6);
    c.RA = 2147752692u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // The returned state picks the path: 1 clears and resets (the final else), 3 advances frames
    // (the inner else), and any other value may start playback.
    VIDEO_state__Fi(c, m);
    c.V1 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
    c.V0 = 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 != c.V0) {
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.A1 = 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // A nonzero word at object+124 goes straight to the timing check. Otherwise the check
            // runs only when the signed halfword at object+114 is less than the one at object+112.
            c.V0 = b.ReadU32(c.S7 + 124u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 124u, c.V0);
            bool checkPlayback = true;
            if (c.V0 != 0u) {
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)(short)b.ReadU16(c.S7 + 114u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 114u, c.V0);
                c.V1 = (uint)(short)b.ReadU16(c.S7 + 112u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 112u, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (uint)(((int)lhs < (int)rhs)?1:0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                if (c.V0 == 0) {
                    checkPlayback = false;
                }
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            if (checkPlayback) {
                // Subtracts the word at object+668 from the counter at constant-4212. The
                // subtraction is unsigned, so a counter below the stored value wraps to a huge
                // number.
                c.V0 = b.ReadU32(c.V0 - 4212u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
                c.V1 = b.ReadU32(c.S7 + 668u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7 + 668u, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                // Playback setup continues only when the difference is 257 or more. For example,
                // 1200-900=300 continues, while 1000-900=100 stops here.
                c.V0 = (c.V0 < 257u)?1u:0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)257, c.V0, prev);
                if (c.V0 == 0) {
                    c.V0 = (uint)(short)b.ReadU16(c.S7 + 114u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 114u, c.V0);
                    // If object+114 < object+112 (signed), formatting happens directly. Otherwise
                    // brightness is set first.
                    c.V1 = (uint)(short)b.ReadU16(c.S7 + 112u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 112u, c.V1);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = (uint)(((int)lhs < (int)rhs)?1:0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                    if (c.V0 != 0) {
                        prev = c.SP;
                        c.S0 = c.SP + 80u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)80, c.S0, prev);
                    } else {
                        prev = c.SP;
                        c.S0 = c.SP + 80u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)80, c.S0, prev);
                        // Tests byte SP+27, byte 3 of the buffer GetTrack filled. SetBrightness
                        // gets A1 = 128 when it is nonzero and 32 when it is zero.
                        c.V0 = b.ReadU8(c.SP + 27u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0) {
                            c.A1 = 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        } else {
                            c.A1 = 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.A1 = 128u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        c.A0 = c.S7;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                        c.RA = 2147752972u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SetBrightness__18tScreenTrackSelects(c, m);
                        prev = c.SP;
                        c.S0 = c.SP + 80u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)80, c.S0, prev);
                    }
                    // sprintf writes into SP+80 using the format string at constant+7836. Its
                    // arguments are the word at constant+30660 and the signed halfword at
                    // object+110. Output longer than 88 bytes including the terminator would reach
                    // the saved S0 at SP+168.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A1 = 2147549184u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A2 = b.ReadU32(c.V0 + 30660u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30660u, c.A2);
                    prev = c.A1;
                    c.A1 = c.A1 + 7836u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)7836, c.A1, prev);
                    c.A3 = (uint)(short)b.ReadU16(c.S7 + 110u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S7 + 110u, c.A3);
                    c.RA = 2147753004u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.sprintf(c, m);
                    // The word at object+100 is re-read for each call because A0 is not preserved
                    // across calls. It is passed with the formatted text to VIDEO_spoolfile and
                    // then alone to VIDEO_startplayback.
                    c.A0 = b.ReadU32(c.S7 + 100u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 100u, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 2147753016u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    VIDEO_spoolfile__FiPc(c, m);
                    c.A0 = b.ReadU32(c.S7 + 100u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 100u, c.A0);
                    c.RA = 2147753028u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    VIDEO_startplayback__Fi(c, m);
                }
            }
        } else {
            c.A1 = 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // VIDEO_updateframexy gets the word at object+100, 512, and S0's low 16 bits. S0 is
            // only 0 or 128, so the mask leaves it unchanged.
            c.A0 = b.ReadU32(c.S7 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 100u, c.A0);
            prev = c.S0;
            c.A2 = c.S0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 16, c.A2, prev);
            prev = c.A2;
            c.A2 = c.A2 >> 16;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 16, c.A2, prev);
            c.RA = 2147752812u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VIDEO_updateframexy__Fiii(c, m);
            // When the call returns nonzero, object+104 is incremented and S6 is recomputed from
            // the new parity. For example, 6 becomes 7, so S6 drops from 128 to 0 for the packets
            // below.
            if (c.V0 != 0u) {
                c.V1 = b.ReadU32(c.S7 + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7 + 104u, c.V1);
                prev = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
                prev = c.V1;
                c.V0 = c.V1 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)1, c.V0, prev);
                prev = c.V0;
                c.V0 = (c.V0 < 1u)?1u:0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, prev);
                prev = c.V0;
                c.S6 = c.V0 << 7;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 2, 7, c.S6, prev);
                b.WriteU32(c.S7 + 104u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S7 + 104u, c.V1);
            }
        }
    } else {
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        prev = c.SP;
        // ClearImage gets the rectangle at SP+72 (x 512, y 0, w 170, h 256) with A1 to A3 all
        // zero.
        c.A0 = c.SP + 72u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)72, c.A0, prev);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        c.A3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
        c.T2 = 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.V0 = 170u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU16(c.SP + 76u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 76u, c.V0);
        c.V0 = 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU16(c.SP + 72u, (ushort)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.SP + 72u, c.T2);
        b.WriteU16(c.SP + 74u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 74u, 0u);
        b.WriteU16(c.SP + 78u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 78u, c.V0);
        c.RA = 2147752756u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.ClearImage_nfs4(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2147752764u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // DrawSync(0) is called after the clear and before the counter is read.
        nfs4_nfs4.DrawSync_nfs4(c, m);
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Sets object+112 to 0 and object+120 to the counter minus 20. For example, 500 stores
        // 480. Because object+112 is now 0, the packet block below is skipped on this call.
        c.V0 = b.ReadU32(c.V0 - 4212u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
        b.WriteU16(c.S7 + 112u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S7 + 112u, 0u);
        prev = c.V0;
        c.V0 = c.V0 - 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-20), c.V0, prev);
        b.WriteU32(c.S7 + 120u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S7 + 120u, c.V0);
    }
    c.V0 = (uint)(short)b.ReadU16(c.S7 + 112u);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 112u, c.V0);
    // The packet block runs only for a positive signed halfword at object+112. A stored 65535
    // reads as -1 and skips it.
    if ((int)c.V0 <= 0) {
        c.T2 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
    } else {
        c.T2 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        prev = c.T2;
        // The constant ORed with 4 is the address of the word holding the next free packet
        // address. It is spilled to SP+160 because T2 is reused and is not preserved across
        // GetTPage.
        c.T2 = c.T2 | 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, (ushort)4, c.T2, prev);
        c.S0 = 16711680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        prev = c.S0;
        // S0 = 16711680|65535 = 16777215, a mask for the low 24 bits used in the link updates.
        c.S0 = c.S0 | 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, (ushort)65535, c.S0, prev);
        c.A0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.S1 = 4294967232u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        prev = c.S1;
        // Arguments for the first GetTPage call: A0 = 2, A1 = 1, A2 = 4294967232 & 512 = 512 (the
        // sign extension keeps 512), and A3 = 0.
        c.A2 = c.S1 & 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 17, (ushort)512, c.A2, prev);
        prev = c.A2;
        c.A2 = c.A2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, prev);
        prev = c.A2;
        c.A2 = (uint)(((int)c.A2) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, prev);
        c.S5 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        c.A3 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
        b.WriteU32(c.SP + 160u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 160u, c.T2);
        // FP takes the next free packet address. Being callee-saved, it still points at this
        // packet when the GetTPage result is stored after the call.
        c.FP = b.ReadU32(c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.T2, c.FP);
        c.T2 = 4278190080u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        c.S4 = 313u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        c.S3 = 232u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        prev = c.S6;
        c.S2 = c.S6 | 127u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 22, (ushort)127, c.S2, prev);
        c.T0 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        // T0 is the list head address read from the constant. The packet's first word keeps its
        // top byte and takes the low 24 bits of the head's word.
        c.T0 = b.ReadU32(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
        c.V1 = b.ReadU32(c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP, c.V1);
        c.V0 = b.ReadU32(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
        lhs = c.V1;
        rhs = c.T2;
        c.V1 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, lhs, rhs);
        lhs = c.V0;
        rhs = c.S0;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, lhs, rhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
        b.WriteU32(c.FP, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP, c.V1);
        c.V0 = b.ReadU32(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
        c.T2 = b.ReadU32(c.SP + 160u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 160u, c.T2);
        prev = c.FP;
        // Moves the free pointer on by 40 bytes, the size of one packet.
        c.V1 = c.FP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 30, (short)40, c.V1, prev);
        b.WriteU32(c.T2, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2, c.V1);
        c.T2 = 4278190080u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        // The head word keeps its top byte and takes the packet address's low 24 bits. As a
        // result, each new packet is placed ahead of whatever the head pointed to before.
        lhs = c.V0;
        rhs = c.T2;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, lhs, rhs);
        lhs = c.FP;
        rhs = c.S0;
        c.V1 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 30, 16, c.V1, lhs, rhs);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        b.WriteU32(c.T0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        c.T0 = (uint)(short)b.ReadU16(c.S7 + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S7 + 112u, c.T0);
        c.T2 = 9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.V0 = 153u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Byte 3 of the packet gets 9. Byte 7 gets 46 further down.
        b.WriteU8(c.FP + 3u, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 3u, c.T2);
        c.T2 = 105u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        // Stores the corner coordinates at offsets 8/10, 16/18, 24/26 and 32/34: (153,105),
        // (313,105), (153,232) and (313,232).
        b.WriteU16(c.FP + 10u, (ushort)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.FP + 10u, c.T2);
        b.WriteU16(c.FP + 18u, (ushort)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.FP + 18u, c.T2);
        c.T2 = 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        b.WriteU16(c.FP + 8u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.FP + 8u, c.V0);
        b.WriteU16(c.FP + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.FP + 24u, c.V0);
        prev = c.T2;
        // V0 = 512 & 63 = 0 and V1 = 0+80 = 80 are the first packet's byte values at offsets 12/28
        // and 20/36.
        c.V0 = c.T2 & 63u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 10, (ushort)63, c.V0, prev);
        prev = c.V0;
        c.V1 = c.V0 + 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)80, c.V1, prev);
        b.WriteU16(c.FP + 16u, (ushort)c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.FP + 16u, c.S4);
        b.WriteU16(c.FP + 26u, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.FP + 26u, c.S3);
        b.WriteU16(c.FP + 32u, (ushort)c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.FP + 32u, c.S4);
        b.WriteU16(c.FP + 34u, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.FP + 34u, c.S3);
        // Pairs at 12/13, 20/21, 28/29 and 36/37 are (0,S6), (80,S6), (0,S6|127) and (80,S6|127).
        // S6 is only 0 or 128, so S6|127 is either 127 or 255.
        b.WriteU8(c.FP + 12u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 12u, c.V0);
        b.WriteU8(c.FP + 13u, (byte)c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 13u, c.S6);
        b.WriteU8(c.FP + 20u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 20u, c.V1);
        b.WriteU8(c.FP + 21u, (byte)c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 21u, c.S6);
        b.WriteU8(c.FP + 28u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 28u, c.V0);
        b.WriteU8(c.FP + 29u, (byte)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 29u, c.S2);
        b.WriteU8(c.FP + 36u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 36u, c.V1);
        b.WriteU8(c.FP + 37u, (byte)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 37u, c.S2);
        prev = c.T0;
        // Copies the value from object+112 into three bytes. For example, 100 gives
        // 6553600|25600|100 = 6579300, and values above 255 spill into higher bytes.
        c.V0 = c.T0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 16, c.V0, prev);
        prev = c.T0;
        c.V1 = c.T0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 8, c.V1, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        lhs = c.V0;
        rhs = c.T0;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, lhs, rhs);
        b.WriteU32(c.FP + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 4u, c.V0);
        c.T2 = 46u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        // Byte 7 is written after the word at offset 4, so 46 is not overwritten by that word
        // store.
        b.WriteU8(c.FP + 7u, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 7u, c.T2);
        c.RA = 2147753308u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The GetTPage result goes to offset 22 of the first packet, and offset 14 is zeroed.
        nfs4_nfs4.GetTPage_nfs4(c, m);
        c.A0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.T2 = 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        prev = c.T2;
        // For the second packet, T1 = 512+80 = 592. A2 = 592 & 4294967232 = 576 and T1 = 592 & 63
        // = 16, while A0, A1 and A3 stay 2, 1 and 0.
        c.T1 = c.T2 + 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 10, (short)80, c.T1, prev);
        lhs = c.T1;
        rhs = c.S1;
        c.S1 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 9, 17, c.S1, lhs, rhs);
        prev = c.S1;
        c.S1 = c.S1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, prev);
        prev = c.S1;
        c.A2 = (uint)(((int)c.S1) >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 17, 16, c.A2, prev);
        c.A3 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
        prev = c.T1;
        c.T1 = c.T1 & 63u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(9, 9, (ushort)63, c.T1, prev);
        b.WriteU16(c.FP + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.FP + 22u, c.V0);
        b.WriteU16(c.FP + 14u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.FP + 14u, 0u);
        // T2 and T0 are reloaded because the call may change them. FP now gets the free pointer
        // that was already advanced 40 bytes past the first packet.
        c.T2 = b.ReadU32(c.SP + 160u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 160u, c.T2);
        c.T0 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        c.T0 = b.ReadU32(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
        c.FP = b.ReadU32(c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.T2, c.FP);
        c.T2 = 4278190080u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        c.V0 = b.ReadU32(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
        c.V1 = b.ReadU32(c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP, c.V1);
        lhs = c.V0;
        rhs = c.S0;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, lhs, rhs);
        lhs = c.V1;
        rhs = c.T2;
        c.V1 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, lhs, rhs);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
        b.WriteU32(c.FP, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.FP, c.V1);
        c.V0 = b.ReadU32(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
        lhs = c.FP;
        rhs = c.S0;
        // S0's mask is used for the last time here, so S0 can take the masked packet address.
        c.S0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 30, 16, c.S0, lhs, rhs);
        lhs = c.V0;
        rhs = c.T2;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, lhs, rhs);
        lhs = c.V0;
        rhs = c.S0;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, lhs, rhs);
        b.WriteU32(c.T0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        // The value at object+112 is re-read after the call to build the same three-byte value for
        // this packet.
        c.T0 = (uint)(short)b.ReadU16(c.S7 + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S7 + 112u, c.T0);
        c.T2 = b.ReadU32(c.SP + 160u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 160u, c.T2);
        prev = c.FP;
        c.V0 = c.FP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, (short)40, c.V0, prev);
        b.WriteU32(c.T2, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T2, c.V0);
        c.T2 = 9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        b.WriteU8(c.FP + 3u, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 3u, c.T2);
        c.T2 = 105u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.V0 = 473u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The second packet spans x from 313 to 473 on the same rows 105 and 232. Its bytes at
        // 12/28 are 16 and at 20/36 are 16+80 = 96.
        b.WriteU16(c.FP + 16u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.FP + 16u, c.V0);
        b.WriteU16(c.FP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.FP + 32u, c.V0);
        prev = c.T1;
        c.V0 = c.T1 + 80u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 9, (short)80, c.V0, prev);
        b.WriteU8(c.FP + 20u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 20u, c.V0);
        b.WriteU8(c.FP + 36u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 36u, c.V0);
        prev = c.T0;
        c.V0 = c.T0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 16, c.V0, prev);
        prev = c.T0;
        c.V1 = c.T0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 8, c.V1, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        lhs = c.V0;
        rhs = c.T0;
        c.V0 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, lhs, rhs);
        b.WriteU16(c.FP + 10u, (ushort)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.FP + 10u, c.T2);
        b.WriteU16(c.FP + 18u, (ushort)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.FP + 18u, c.T2);
        b.WriteU32(c.FP + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.FP + 4u, c.V0);
        c.T2 = 46u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        b.WriteU16(c.FP + 8u, (ushort)c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.FP + 8u, c.S4);
        b.WriteU16(c.FP + 24u, (ushort)c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.FP + 24u, c.S4);
        b.WriteU16(c.FP + 26u, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.FP + 26u, c.S3);
        b.WriteU16(c.FP + 34u, (ushort)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.FP + 34u, c.S3);
        b.WriteU8(c.FP + 12u, (byte)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 12u, c.T1);
        b.WriteU8(c.FP + 13u, (byte)c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 13u, c.S6);
        b.WriteU8(c.FP + 21u, (byte)c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 21u, c.S6);
        b.WriteU8(c.FP + 28u, (byte)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 28u, c.T1);
        b.WriteU8(c.FP + 29u, (byte)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 29u, c.S2);
        b.WriteU8(c.FP + 37u, (byte)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 37u, c.S2);
        b.WriteU8(c.FP + 7u, (byte)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.FP + 7u, c.T2);
        c.RA = 2147753548u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // GetTPage(2, 1, 576, 0) produces the value stored at offset 22 of the second packet.
        nfs4_nfs4.GetTPage_nfs4(c, m);
        b.WriteU16(c.FP + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.FP + 22u, c.V0);
        b.WriteU16(c.FP + 14u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.FP + 14u, 0u);
    }
    // DrawVideoWall runs on every path, after any packets are linked.
    c.A0 = c.S7;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
    c.RA = 2147753564u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    DrawVideoWall__18tScreenTrackSelect(c, m);
    // Reloads every saved register from its slot and releases the 208-byte frame, so the caller
    // gets back its own values.
    c.RA = b.ReadU32(c.SP + 204u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 204u, c.RA);
    c.FP = b.ReadU32(c.SP + 200u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 200u, c.FP);
    c.S7 = b.ReadU32(c.SP + 196u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 196u, c.S7);
    c.S6 = b.ReadU32(c.SP + 192u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 192u, c.S6);
    c.S5 = b.ReadU32(c.SP + 188u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 188u, c.S5);
    c.S4 = b.ReadU32(c.SP + 184u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 184u, c.S4);
    c.S3 = b.ReadU32(c.SP + 180u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 180u, c.S3);
    c.S2 = b.ReadU32(c.SP + 176u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 176u, c.S2);
    c.S1 = b.ReadU32(c.SP + 172u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 172u, c.S1);
    c.S0 = b.ReadU32(c.SP + 168u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 168u, c.S0);
    prev = c.SP;
    c.SP = c.SP + 208u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)208, c.SP, prev);
}
}
