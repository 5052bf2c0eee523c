/*
 * Draws one frame of a screen for the object whose address arrives in A0, running as MIPS-style
 * code over an emulated CPU context c and memory m. The object pointer stays in S3 throughout, and
 * nearly every decision reads a field at a fixed offset from it, mostly by comparing the global
 * word at 0x80140000-4212 (called G below) with values the object stores. After an indirect call
 * reached through S3+96, the routine either stores G into S3+136 or runs the full body: a money
 * count-down with a sound, two DrawMoney calls, a one-shot speech call and several shape draws.
 * Both paths then draw runs of shapes and may end with func_8003AC64 when the state word at S3+104
 * is 3. Arguments beyond the fourth go in stack words from SP+16 up, and local blocks at SP+40,
 * SP+64 and SP+88 are passed by address to the shape routines.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

using static RecompOne.Runtime.Pgxp.Pgxp;

public static partial class nfs4_front
{
    /// <summary>
    /// Takes the object address in A0 and returns nothing useful in V0; S0 to S4, RA and SP are
    /// saved on entry and restored at the end, so callers see them unchanged. NoInlining keeps the
    /// method a separate frame. Each if (CpuTracking) block repeats the operation just above it
    /// into PgxpCpu with MIPS register numbers (2 and 3 are V0 and V1, 4 to 7 are A0 to A3, 16 to
    /// 20 are S0 to S4, 29 is SP, 31 is RA), passing the result and the earlier values already
    /// computed in C#.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DrawBackground__15tScreenCongrats_Orig(CpuContext c, IMemory m)
    {
        // The cast is done once so every read and write below goes through PSMemory; if m is some
        // other IMemory the cast throws InvalidCastException before any register or memory is
        // touched.
        PSMemory b = (PSMemory)m;
        var currentSp = c.SP;
        // Reserves a 136-byte frame: saved registers sit at SP+112 to SP+132, outgoing arguments
        // five to nine use SP+16 to SP+32, and local blocks start at SP+40, SP+64 and SP+88, 24
        // bytes apart. Every exit path reaches the matching add of 136 at the end.
        c.SP = c.SP - 136;
        if (CpuTracking)
            PgxpCpu.Addi(29, 29, (short)-136, c.SP, currentSp);
        // S3 must be saved before the copy of A0 below overwrites it, because the caller's S3 is
        // restored from SP+124 on the way out.
        b.WriteU32(c.SP + 124, c.S3);
        if (CpuTracking)
            PgxpCpu.Sw(19, c.SP + 124, c.S3);
        // S3 holds the object pointer for the whole routine; as a saved register it keeps its
        // value across the many calls below, while A0 is reused for arguments almost at once.
        c.S3 = c.A0;
        if (CpuTracking)
            PgxpCpu.Move(19, 4, c.S3);
        b.WriteU32(c.SP + 132, c.RA);
        if (CpuTracking)
            PgxpCpu.Sw(31, c.SP + 132, c.RA);
        b.WriteU32(c.SP + 128, c.S4);
        if (CpuTracking)
            PgxpCpu.Sw(20, c.SP + 128, c.S4);
        b.WriteU32(c.SP + 120, c.S2);
        if (CpuTracking)
            PgxpCpu.Sw(18, c.SP + 120, c.S2);
        b.WriteU32(c.SP + 116, c.S1);
        if (CpuTracking)
            PgxpCpu.Sw(17, c.SP + 116, c.S1);
        b.WriteU32(c.SP + 112, c.S0);
        if (CpuTracking)
            PgxpCpu.Sw(16, c.SP + 112, c.S0);
        // S4 becomes the signed halfword at S3+92 when the word at S3+84 is nonzero, and 0 when it
        // is zero. S4 is later the second argument to three CalcFadeVal calls, so a zero at +84
        // makes those fades use 0 while other calls still read +92 directly.
        c.V0 = b.ReadU32(c.S3 + 84);
        if (CpuTracking)
            PgxpCpu.Lw(2, c.S3 + 84, c.V0);
        if (c.V0 == 0u)
        {
            c.S4 = 0;
            if (CpuTracking)
                PgxpCpu.Move(20, 0, c.S4);
        }
        else
        {
            c.S4 = 0;
            if (CpuTracking)
                PgxpCpu.Move(20, 0, c.S4);
            // The halfword is sign-extended, so a stored 0xFFF0 gives S4 = -16 (0xFFFFFFF0), not
            // 65520.
            c.S4 = (uint)(short)b.ReadU16(c.S3 + 92);
            if (CpuTracking)
                PgxpCpu.Lh(20, c.S3 + 92, c.S4);
        }
        // The word at S3+40 is copied to SP+60 and SP+84, which are offset 20 inside the local
        // blocks at SP+40 and SP+64 that are later passed by address as the seventh argument of
        // the shape calls.
        c.V0 = b.ReadU32(c.S3 + 40);
        if (CpuTracking)
            PgxpCpu.Lw(2, c.S3 + 40, c.V0);
        b.WriteU32(c.SP + 60, c.V0);
        if (CpuTracking)
            PgxpCpu.Sw(2, c.SP + 60, c.V0);
        c.V0 = b.ReadU32(c.S3 + 40);
        if (CpuTracking)
            PgxpCpu.Lw(2, c.S3 + 40, c.V0);
        // V1 = 0x80050000 is the base for three globals used in this routine: the word at +11728,
        // the byte at +6887 and the word table at +6992.
        c.V1 = 0x80050000;
        if (CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        b.WriteU32(c.SP + 84, c.V0);
        if (CpuTracking)
            PgxpCpu.Sw(2, c.SP + 84, c.V0);
        // A1 gets the pointer stored at S3+96. The indirect call below takes a signed offset from
        // offset 88 of the pointed-to data and a routine address from offset 92.
        c.A1 = b.ReadU32(c.S3 + 96);
        if (CpuTracking)
            PgxpCpu.Lw(5, c.S3 + 96, c.A1);
        // The global word at 0x80050000+11728 is read, raised by 3 and written back before the
        // indirect call; if it held 10 it now holds 13. The same word is read again near the end
        // and passed to func_8003AC64 as its eighth argument.
        c.V0 = b.ReadU32(c.V1 + 11728);
        if (CpuTracking)
            PgxpCpu.Lw(2, c.V1 + 11728, c.V0);
        // The signed halfword at offset 88 is added to S3 below to form the first argument, so the
        // called routine receives S3 shifted by that amount; with an offset of 0 it receives S3
        // itself.
        c.A0 = (uint)(short)b.ReadU16(c.A1 + 88);
        if (CpuTracking)
            PgxpCpu.Lh(4, c.A1 + 88, c.A0);
        var oldValueV0 = c.V0;
        c.V0 = c.V0 + (uint)3;
        if (CpuTracking)
            PgxpCpu.Addi(2, 2, (short)3, c.V0, oldValueV0);
        b.WriteU32(c.V1 + 11728, c.V0);
        if (CpuTracking)
            PgxpCpu.Sw(2, c.V1 + 11728, c.V0);
        // V0 takes the routine address at offset 92, which Dispatcher.Call is given as the target.
        c.V0 = b.ReadU32(c.A1 + 92);
        if (CpuTracking)
            PgxpCpu.Lw(2, c.A1 + 92, c.V0);
        var oldValueA0 = c.S3;
        var oldValueA1 = c.A0;
        c.A0 = oldValueA0 + oldValueA1;
        if (CpuTracking)
            PgxpCpu.Add(4, 19, 4, c.A0, oldValueA0, oldValueA1);
        // RA is set to the address after this call site before handing control to the dispatched
        // routine, so the called code sees the same return register value; unlike the other calls,
        // this RA write is not repeated into PgxpCpu.
        c.RA = 0x80048624;
        Dispatcher.Call(c, m, c.V0);
        // A0 takes the state word at S3+104 and A1 the constant 3. Both are kept unchanged through
        // the three test blocks below, which compare them again instead of reloading.
        c.A0 = b.ReadU32(c.S3 + 104);
        if (CpuTracking)
            PgxpCpu.Lw(4, c.S3 + 104, c.A0);
        c.A1 = 3;
        if (CpuTracking)
            PgxpCpu.Const(5, c.A1);
        // reloadStartTime becomes true only when the state at S3+104 is 3 and at least one of
        // these holds, checked in order: the word at S3+136 is -1, the word at S3+352 is 0, the
        // signed global at 0x80140000-6552 is zero or positive, or G minus the word at S3+356 is
        // below 60. For any other state none of the three blocks sets it.
        var reloadStartTime = false;
        if (c.A0 != c.A1)
        {
            c.V0 = 0xffffffff;
            if (CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 0xffffffff;
            if (CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // A value of -1 at S3+136 marks it as not yet set; with state 3 this alone is enough
            // to store G there.
            c.V1 = b.ReadU32(c.S3 + 136);
            if (CpuTracking)
                PgxpCpu.Lw(3, c.S3 + 136, c.V1);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x80140000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                reloadStartTime = true;
            }
            else {
                c.V0 = 0x80140000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
        }
        // Second test, reached only while no reload is chosen: a zero word at S3+352 chooses the
        // reload, but only when the state is 3.
        if (!reloadStartTime)
        {
            c.V0 = b.ReadU32(c.S3 + 352);
            if (CpuTracking)
                PgxpCpu.Lw(2, c.S3 + 352, c.V0);
            if (c.V0 == 0u)
            {
                if (c.A0 == c.A1)
                {
                    c.V0 = 0x80140000;
                    if (CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    reloadStartTime = true;
                }
                else {
                    c.V0 = 0x80140000;
                    if (CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                }
            }
        }
        // Third test, again only for state 3: a zero or positive global at 0x80140000-6552 chooses
        // the reload; otherwise the elapsed count since S3+356 decides.
        if (!reloadStartTime)
        {
            if (c.A0 != c.A1)
            {
                c.V0 = 0x80140000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80140000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 6552);
                if (CpuTracking)
                    PgxpCpu.Lw(2, c.V0 - 6552, c.V0);
                if ((int)c.V0 >= 0)
                {
                    c.V0 = 0x80140000;
                    if (CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    reloadStartTime = true;
                }
                else
                {
                    c.V0 = 0x80140000;
                    if (CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    // Example: G = 1000 and S3+356 = 950 give 50, which is below 60, so the reload
                    // is chosen; with S3+356 = 900 the difference is 100 and the full body runs
                    // instead.
                    c.V0 = b.ReadU32(c.V0 - 4212);
                    if (CpuTracking)
                        PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                    c.V1 = b.ReadU32(c.S3 + 356);
                    if (CpuTracking)
                        PgxpCpu.Lw(3, c.S3 + 356, c.V1);
                    var oldValue5 = c.V0;
                    var oldValue6 = c.V1;
                    c.V0 = oldValue5 - oldValue6;
                    if (CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, c.V0, oldValue5, oldValue6);
                    var oldValue7 = c.V0;
                    c.V0 = ((int)c.V0 < 60) ? 1u : 0u;
                    if (CpuTracking)
                        PgxpCpu.Slti(2, 2, (short)60, c.V0, oldValue7);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0x80140000;
                        if (CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                    }
                    else {
                        c.V0 = 0x80140000;
                        if (CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        reloadStartTime = true;
                    }
                }
            }
        }
        // On reload, G is stored into S3+136 and the whole else block below is skipped, so that
        // frame draws no money, plays no sound and draws none of the shapes keyed on S3+132;
        // control goes straight to the row drawing after it.
        if (reloadStartTime)
        {
            c.V0 = b.ReadU32(c.V0 - 4212);
            if (CpuTracking)
                PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
            b.WriteU32(c.S3 + 136, c.V0);
            if (CpuTracking)
                PgxpCpu.Sw(2, c.S3 + 136, c.V0);
        }
        else
        {
            // In the full body, S3+136 is first set to G if it still holds -1, so every elapsed
            // count below is taken against a set value.
            c.V0 = b.ReadU32(c.S3 + 136);
            if (CpuTracking)
                PgxpCpu.Lw(2, c.S3 + 136, c.V0);
            // V1 keeps -1 on both branches that follow, because the test of S3+128 after them
            // compares against V1.
            c.V1 = 0xffffffff;
            if (CpuTracking)
                PgxpCpu.Const(3, c.V1);
            if (c.V0 != c.V1)
            {
                c.V0 = 0x80140000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80140000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 4212);
                if (CpuTracking)
                    PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                b.WriteU32(c.S3 + 136, c.V0);
                if (CpuTracking)
                    PgxpCpu.Sw(2, c.S3 + 136, c.V0);
            }
            // A0 takes the amount at S3+128; if it is -1 the count-down, both text fades and both
            // DrawMoney calls are skipped, and only the speech check and shape draws run.
            c.A0 = b.ReadU32(c.S3 + 128);
            if (CpuTracking)
                PgxpCpu.Lw(4, c.S3 + 128, c.A0);
            if (c.A0 == c.V1)
            {
                c.V0 = 0x80140000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80140000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // V0 = G minus S3+136. When this is 1000 or less and S3+364 is 0, the count-down
                // step is skipped but the text and money are still drawn.
                c.V0 = b.ReadU32(c.V0 - 4212);
                if (CpuTracking)
                    PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                c.V1 = b.ReadU32(c.S3 + 136);
                if (CpuTracking)
                    PgxpCpu.Lw(3, c.S3 + 136, c.V1);
                var oldValue10 = c.V0;
                var oldValue11 = c.V1;
                c.V0 = oldValue10 - oldValue11;
                if (CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, c.V0, oldValue10, oldValue11);
                var oldValue12 = c.V0;
                c.V0 = ((int)c.V0 < 1001) ? 1u : 0u;
                if (CpuTracking)
                    PgxpCpu.Slti(2, 2, (short)1001, c.V0, oldValue12);
                // Example: G - S3+136 = 500 with S3+364 = 0 sets skipCount; the same 500 with
                // S3+364 nonzero, or any difference of 1001 or more, runs the count-down step.
                var skipCount = false;
                if (c.V0 != 0u)
                {
                    c.V0 = b.ReadU32(c.S3 + 364);
                    if (CpuTracking)
                        PgxpCpu.Lw(2, c.S3 + 364, c.V0);
                    skipCount = c.V0 == 0u;
                    // V1 is set to 0x80050000 on every route into the table lookup below, whether
                    // or not the count-down runs, since the lookup adds 6992 to V1.
                    c.V1 = 0x80050000;
                    if (CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                }
                if (!skipCount)
                {
                    // The front-end sound 0x15 is played on each count-down step where S3+128 is
                    // still nonzero before the subtraction, so once it reaches 0 no further sound
                    // is played.
                    if (c.A0 != 0u)
                    {
                        c.A0 = 0x15;
                        if (CpuTracking)
                            PgxpCpu.Const(4, c.A0);
                        c.RA = 0x80048704;
                        if (CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                    }
                    // S3+128 is reduced by the step size at S3+368. Example: 500 with a step of 40
                    // becomes 460.
                    c.V0 = b.ReadU32(c.S3 + 128);
                    if (CpuTracking)
                        PgxpCpu.Lw(2, c.S3 + 128, c.V0);
                    c.V1 = b.ReadU32(c.S3 + 368);
                    if (CpuTracking)
                        PgxpCpu.Lw(3, c.S3 + 368, c.V1);
                    var oldValue16 = c.V0;
                    var oldValue17 = c.V1;
                    c.V0 = oldValue16 - oldValue17;
                    if (CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, c.V0, oldValue16, oldValue17);
                    // A zero or positive result is stored as is; a result of exactly 0 does not
                    // set the flag at S3+360.
                    if ((int)c.V0 >= 0)
                    {
                        b.WriteU32(c.S3 + 128, c.V0);
                        if (CpuTracking)
                            PgxpCpu.Sw(2, c.S3 + 128, c.V0);
                    }
                    else
                    {
                        // A negative result is first stored, then overwritten with 0, and S3+360
                        // is set to 1. Example: 30 minus 50 gives -20, so S3+128 ends as 0 and
                        // S3+360 as 1.
                        b.WriteU32(c.S3 + 128, c.V0);
                        if (CpuTracking)
                            PgxpCpu.Sw(2, c.S3 + 128, c.V0);
                        c.V0 = 0x1;
                        if (CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S3 + 128, 0u);
                        if (CpuTracking)
                            PgxpCpu.Sw(0, c.S3 + 128, 0u);
                        b.WriteU32(c.S3 + 360, c.V0);
                        if (CpuTracking)
                            PgxpCpu.Sw(2, c.S3 + 360, c.V0);
                    }
                    c.V1 = 0x80050000;
                    if (CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                }
                // The byte at 0x80050000+6887, times 4, selects a word from the table at
                // 0x80050000+6992. Example: a byte of 2 reads the word at 0x80050000+7000. That
                // word is the first argument to CalcFadeVal.
                c.V0 = 0x80050000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                var oldValue18 = c.V1;
                c.V1 = c.V1 + (uint)6992;
                if (CpuTracking)
                    PgxpCpu.Addi(3, 3, (short)6992, c.V1, oldValue18);
                c.V0 = b.ReadU8(c.V0 + 6887);
                if (CpuTracking)
                    PgxpCpu.Invalidate(2);
                c.A1 = (uint)(short)b.ReadU16(c.S3 + 92);
                if (CpuTracking)
                    PgxpCpu.Lh(5, c.S3 + 92, c.A1);
                var oldValue19 = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, c.V0, oldValue19);
                var oldValue20 = c.V0;
                var oldValue21 = c.V1;
                c.V0 = oldValue20 + oldValue21;
                if (CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, oldValue20, oldValue21);
                c.A0 = b.ReadU32(c.V0);
                if (CpuTracking)
                    PgxpCpu.Lw(4, c.V0, c.A0);
                c.RA = 0x80048750;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // CalcFadeVal gets the table word and the signed halfword at S3+92; its result is
                // moved to S2, a saved register, so it survives the calls that follow and feeds
                // both DrawMoney calls.
                CalcFadeVal__Fii(c, m);
                c.A0 = 0x230000;
                if (CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
                var prevRegisterNum1 = c.A0;
                c.A0 = c.A0 | 8995u;
                if (CpuTracking)
                    PgxpCpu.Ori(4, 4, (ushort)8995, c.A0, prevRegisterNum1);
                c.A1 = (uint)(short)b.ReadU16(c.S3 + 92);
                if (CpuTracking)
                    PgxpCpu.Lh(5, c.S3 + 92, c.A1);
                c.S2 = c.V0;
                if (CpuTracking)
                    PgxpCpu.Move(18, 2, c.S2);
                c.RA = 0x80048764;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // The second fade uses the constant 0x232323 with the same S3+92 value; the result
                // goes to S1 for the same reason as S2.
                CalcFadeVal__Fii(c, m);
                c.A1 = 0x318;
                if (CpuTracking)
                    PgxpCpu.Const(5, c.A1);
                c.A2 = 2;
                if (CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                c.A3 = 11;
                if (CpuTracking)
                    PgxpCpu.Const(7, c.A3);
                c.A0 = (uint)(short)b.ReadU16(c.S3 + 92);
                if (CpuTracking)
                    PgxpCpu.Lh(4, c.S3 + 92, c.A0);
                c.S1 = c.V0;
                if (CpuTracking)
                    PgxpCpu.Move(17, 2, c.S1);
                c.RA = 0x8004877c;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // MenuTextFade is called with the signed S3+92 value, text 0x318, and 2 and 11 as
                // the third and fourth arguments.
                FETextRender_MenuTextFade__Fis14tMenuTextState13tMenuTextType(c, m);
                c.A0 = 0x319;
                if (CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                c.RA = 0x80048784;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // func_800B9F58 and func_800B9F78 are both called with 0x319; the first result is
                // kept in S0 because the second call returns in V0, and the two results become the
                // first two DrawMoney arguments.
                nfs4_nfs4.func_800B9F58(c, m);
                c.A0 = 0x319;
                if (CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                c.S0 = c.V0;
                if (CpuTracking)
                    PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x80048790;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F78(c, m);
                c.A0 = c.S0;
                if (CpuTracking)
                    PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.V0;
                if (CpuTracking)
                    PgxpCpu.Move(5, 2, c.A1);
                // Arguments five and six go on the stack at SP+16 and SP+20: the fade results from
                // S2 and S1. They are written after the two calls above so those calls cannot
                // overwrite them.
                b.WriteU32(c.SP + 16, c.S2);
                if (CpuTracking)
                    PgxpCpu.Sw(18, c.SP + 16, c.S2);
                b.WriteU32(c.SP + 20, c.S1);
                if (CpuTracking)
                    PgxpCpu.Sw(17, c.SP + 20, c.S1);
                c.A3 = b.ReadU32(c.S3 + 128);
                if (CpuTracking)
                    PgxpCpu.Lw(7, c.S3 + 128, c.A3);
                c.A2 = 6;
                if (CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                c.RA = 0x800487ac;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // The first DrawMoney shows the current S3+128 amount, with 6 as the third
                // argument.
                DrawMoney__Fiiilii(c, m);
                c.A1 = 0x317;
                if (CpuTracking)
                    PgxpCpu.Const(5, c.A1);
                c.A2 = 2;
                if (CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                c.A0 = (uint)(short)b.ReadU16(c.S3 + 92);
                if (CpuTracking)
                    PgxpCpu.Lh(4, c.S3 + 92, c.A0);
                c.A3 = 11;
                if (CpuTracking)
                    PgxpCpu.Const(7, c.A3);
                c.RA = 0x800487c0;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // A second MenuTextFade, for text 0x317, uses the same fade arguments as the
                // first.
                FETextRender_MenuTextFade__Fis14tMenuTextState13tMenuTextType(c, m);
                c.A0 = 0x31a;
                if (CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                c.RA = 0x800487c8;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F58(c, m);
                c.A0 = 0x31a;
                if (CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                c.S0 = c.V0;
                if (CpuTracking)
                    PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x800487d4;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F78(c, m);
                c.A0 = c.S0;
                if (CpuTracking)
                    PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.V0;
                if (CpuTracking)
                    PgxpCpu.Move(5, 2, c.A1);
                // The second DrawMoney shows S3+124 minus S3+128, so as the count-down lowers
                // S3+128 this value rises. Example: S3+124 = 5000 and S3+128 = 2000 draw 2000 with
                // the first call and 3000 with this one.
                c.V0 = b.ReadU32(c.S3 + 124);
                if (CpuTracking)
                    PgxpCpu.Lw(2, c.S3 + 124, c.V0);
                c.A3 = b.ReadU32(c.S3 + 128);
                if (CpuTracking)
                    PgxpCpu.Lw(7, c.S3 + 128, c.A3);
                c.A2 = 9;
                if (CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                // Stack arguments five and six are written again, because the calls since the
                // first DrawMoney may have changed the stack words at SP+16 and SP+20.
                b.WriteU32(c.SP + 16, c.S2);
                if (CpuTracking)
                    PgxpCpu.Sw(18, c.SP + 16, c.S2);
                b.WriteU32(c.SP + 20, c.S1);
                if (CpuTracking)
                    PgxpCpu.Sw(17, c.SP + 20, c.S1);
                var oldValue23 = c.V0;
                var oldValue24 = c.A3;
                c.A3 = oldValue23 - oldValue24;
                if (CpuTracking)
                    PgxpCpu.Sub(7, 2, 7, c.A3, oldValue23, oldValue24);
                c.RA = 0x800487f8;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                DrawMoney__Fiiilii(c, m);
            }
            // A nonzero word at S3+372 triggers speech once G - S3+136 reaches 129. The call gets
            // 2 and that word, and S3+372 is then cleared so later frames skip it. Example: a
            // difference of 128 waits; 129 plays.
            c.A1 = b.ReadU32(c.S3 + 372);
            if (CpuTracking)
                PgxpCpu.Lw(5, c.S3 + 372, c.A1);
            if (c.A1 == 0u)
            {
                c.V0 = 0x80140000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80140000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 4212);
                if (CpuTracking)
                    PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                c.V1 = b.ReadU32(c.S3 + 136);
                if (CpuTracking)
                    PgxpCpu.Lw(3, c.S3 + 136, c.V1);
                var oldValue28 = c.V0;
                var oldValue29 = c.V1;
                c.V0 = oldValue28 - oldValue29;
                if (CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, c.V0, oldValue28, oldValue29);
                var oldValue30 = c.V0;
                c.V0 = ((int)c.V0 < 129) ? 1u : 0u;
                if (CpuTracking)
                    PgxpCpu.Slti(2, 2, (short)129, c.V0, oldValue30);
                if (c.V0 == 0u)
                {
                    c.A0 = 2;
                    if (CpuTracking)
                        PgxpCpu.Const(4, c.A0);
                    c.RA = 0x8004882c;
                    if (CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    FeAudio_AsyncPlaySpeech__Fii(c, m);
                    b.WriteU32(c.S3 + 372, 0u);
                    if (CpuTracking)
                        PgxpCpu.Sw(0, c.S3 + 372, 0u);
                }
            }
            // The word at S3+100 chooses the fade constants and how S3+132 is computed. S0 starts
            // at 0 on both branches and is 1 only when the other branch chooses ScaleShapeExtended
            // below.
            c.V0 = b.ReadU32(c.S3 + 100);
            if (CpuTracking)
                PgxpCpu.Lw(2, c.S3 + 100, c.V0);
            if (c.V0 != 0u)
            {
                c.S0 = 0;
                if (CpuTracking)
                    PgxpCpu.Move(16, 0, c.S0);
                c.A0 = 0x640000;
                if (CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
                var prevRegisterNum31 = c.A0;
                c.A0 = c.A0 | 25700u;
                if (CpuTracking)
                    PgxpCpu.Ori(4, 4, (ushort)25700, c.A0, prevRegisterNum31);
                c.A1 = c.S4;
                if (CpuTracking)
                    PgxpCpu.Move(5, 20, c.A1);
                c.RA = 0x80048978;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CalcFadeVal__Fii(c, m);
                c.A0 = 0x800000;
                if (CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
                var prevRegisterNum33 = c.A0;
                c.A0 = c.A0 | 32896u;
                if (CpuTracking)
                    PgxpCpu.Ori(4, 4, (ushort)32896, c.A0, prevRegisterNum33);
                c.A1 = c.S4;
                if (CpuTracking)
                    PgxpCpu.Move(5, 20, c.A1);
                // The two fade results are stored at offset 4 of the local blocks at SP+40 and
                // SP+64, which the shape calls receive by address later.
                b.WriteU32(c.SP + 44, c.V0);
                if (CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 44, c.V0);
                c.RA = 0x8004898c;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CalcFadeVal__Fii(c, m);
                b.WriteU32(c.SP + 68, c.V0);
                if (CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 68, c.V0);
                c.V0 = 0x80140000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V1 = b.ReadU32(c.V0 - 4212);
                if (CpuTracking)
                    PgxpCpu.Lw(3, c.V0 - 4212, c.V1);
                // For a nonzero S3+100, S3+132 becomes the elapsed count G - S3+136 divided by 4,
                // truncated toward zero: 3 is added to a negative value before the arithmetic
                // shift. Example: 50 gives 12 and -5 gives -1.
                c.V0 = b.ReadU32(c.S3 + 136);
                if (CpuTracking)
                    PgxpCpu.Lw(2, c.S3 + 136, c.V0);
                var oldValue37 = c.V1;
                var oldValue38 = c.V0;
                c.V0 = oldValue37 - oldValue38;
                if (CpuTracking)
                    PgxpCpu.Sub(2, 3, 2, c.V0, oldValue37, oldValue38);
                if ((int)c.V0 < 0)
                {
                    var oldValue40 = c.V0;
                    c.V0 = c.V0 + (uint)3;
                    if (CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)3, c.V0, oldValue40);
                }
                var oldValue41 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 2);
                if (CpuTracking)
                    PgxpCpu.Sra(2, 2, 2, c.V0, oldValue41);
                b.WriteU32(c.S3 + 132, c.V0);
                if (CpuTracking)
                    PgxpCpu.Sw(2, c.S3 + 132, c.V0);
                // Values of 21 or more are capped to 20. Example: 100 / 4 = 25 is stored as 20,
                // while 12 stays 12 and negative values are kept.
                var oldValue42 = c.V0;
                c.V0 = (int)c.V0 < 21 ? 1u : 0u;
                if (CpuTracking)
                    PgxpCpu.Slti(2, 2, (short)21, c.V0, oldValue42);
                if (c.V0 != 0u)
                {
                    c.V0 = 0x14;
                    if (CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 0x14;
                    if (CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.S3 + 132, c.V0);
                    if (CpuTracking)
                        PgxpCpu.Sw(2, c.S3 + 132, c.V0);
                }
            }
            else
            {
                c.S0 = 0;
                if (CpuTracking)
                    PgxpCpu.Move(16, 0, c.S0);
                // With S3+100 zero, the first fade uses 0xbebe and the raw S3+92 value, while the
                // second still uses S4 and so is gated by S3+84.
                c.A1 = (uint)(short)b.ReadU16(c.S3 + 92);
                if (CpuTracking)
                    PgxpCpu.Lh(5, c.S3 + 92, c.A1);
                var prevRegisterNum8 = 0u;
                c.A0 = 0xbebe;
                if (CpuTracking)
                    PgxpCpu.Ori(4, 0, (ushort)0xbebe, c.A0, prevRegisterNum8);
                c.RA = 0x8004884c;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CalcFadeVal__Fii(c, m);
                c.A0 = 0x800000;
                if (CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
                var prevRegisterNum9 = c.A0;
                c.A0 = c.A0 | 32896u;
                if (CpuTracking)
                    PgxpCpu.Ori(4, 4, (ushort)32896, c.A0, prevRegisterNum9);
                c.A1 = c.S4;
                if (CpuTracking)
                    PgxpCpu.Move(5, 20, c.A1);
                b.WriteU32(c.SP + 44, c.V0);
                if (CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 44, c.V0);
                c.RA = 0x80048860;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CalcFadeVal__Fii(c, m);
                b.WriteU32(c.SP + 68, c.V0);
                if (CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 68, c.V0);
                // S3+140 selects the phase: when zero, S3+132 follows the elapsed count since
                // S3+136; when nonzero, it follows the elapsed count since S3+144.
                c.V0 = b.ReadU32(c.S3 + 140);
                if (CpuTracking)
                    PgxpCpu.Lw(2, c.S3 + 140, c.V0);
                if (c.V0 == 0u)
                {
                    c.A0 = 0x2aaa0000;
                    if (CpuTracking)
                        PgxpCpu.Lui(4, c.A0);
                    c.A1 = 0x80140000;
                    if (CpuTracking)
                        PgxpCpu.Lui(5, c.A1);
                    c.V0 = b.ReadU32(c.A1 - 4212);
                    if (CpuTracking)
                        PgxpCpu.Lw(2, c.A1 - 4212, c.V0);
                    c.V1 = b.ReadU32(c.S3 + 136);
                    if (CpuTracking)
                        PgxpCpu.Lw(3, c.S3 + 136, c.V1);
                    // The elapsed count is halved toward zero by adding its sign bit before the
                    // arithmetic shift. Example: 41 gives 20 and -41 gives -20; this value is
                    // stored in S3+132.
                    var oldValue46 = c.V0;
                    var oldValue47 = c.V1;
                    c.V0 = oldValue46 - oldValue47;
                    if (CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, c.V0, oldValue46, oldValue47);
                    var oldValue48 = c.V0;
                    c.V1 = c.V0 >> 31;
                    if (CpuTracking)
                        PgxpCpu.Srl(3, 2, 31, c.V1, oldValue48);
                    var oldValue49 = c.V0;
                    var oldValue50 = c.V1;
                    c.V0 = oldValue49 + oldValue50;
                    if (CpuTracking)
                        PgxpCpu.Add(2, 2, 3, c.V0, oldValue49, oldValue50);
                    var oldValue51 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    if (CpuTracking)
                        PgxpCpu.Sra(2, 2, 1, c.V0, oldValue51);
                    b.WriteU32(c.S3 + 132, c.V0);
                    if (CpuTracking)
                        PgxpCpu.Sw(2, c.S3 + 132, c.V0);
                    var oldValue52 = c.V0;
                    c.V0 = ((int)c.V0 < 20) ? 1u : 0u;
                    if (CpuTracking)
                        PgxpCpu.Slti(2, 2, (short)20, c.V0, oldValue52);
                    // When the halved value reaches 20, S3+132 is fixed at 20, S0 becomes 1 so
                    // ScaleShapeExtended is used, and a remainder test may move to the other
                    // phase.
                    if (c.V0 == 0u)
                    {
                        c.S0 = 1;
                        if (CpuTracking)
                            PgxpCpu.Const(16, c.S0);
                        c.V1 = b.ReadU32(c.S3 + 136);
                        if (CpuTracking)
                            PgxpCpu.Lw(3, c.S3 + 136, c.V1);
                        c.A0 = b.ReadU32(c.A1 - 4212);
                        if (CpuTracking)
                            PgxpCpu.Lw(4, c.A1 - 4212, c.A0);
                        c.V0 = 0x14;
                        if (CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // S3+136 is divided by 4 toward zero, adding 3 first when it is negative,
                        // and V1 becomes G minus that quarter.
                        if ((int)c.V1 >= 0)
                        {
                            b.WriteU32(c.S3 + 132, c.V0);
                            if (CpuTracking)
                                PgxpCpu.Sw(2, c.S3 + 132, c.V0);
                        }
                        else
                        {
                            b.WriteU32(c.S3 + 132, c.V0);
                            if (CpuTracking)
                                PgxpCpu.Sw(2, c.S3 + 132, c.V0);
                            var oldValue53 = c.V1;
                            c.V1 = c.V1 + (uint)3;
                            if (CpuTracking)
                                PgxpCpu.Addi(3, 3, (short)3, c.V1, oldValue53);
                        }
                        // The following steps compute V1 modulo 1500: the high word of V1 times
                        // 0x057619F1, shifted right 5 and corrected by the sign, gives q = V1 /
                        // 1500, and the shifts and adds build 2q+q, then 48q-q, then 376q-q, then
                        // 1500q. Example: V1 = 3100 gives q = 2 and a remainder of 100.
                        c.V0 = 0x5760000;
                        if (CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        var prevRegisterNum23 = c.V0;
                        c.V0 = c.V0 | 6641u;
                        if (CpuTracking)
                            PgxpCpu.Ori(2, 2, (ushort)6641, c.V0, prevRegisterNum23);
                        var oldValue54 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 2);
                        if (CpuTracking)
                            PgxpCpu.Sra(3, 3, 2, c.V1, oldValue54);
                        var oldValue55 = c.A0;
                        var oldValue56 = c.V1;
                        c.V1 = oldValue55 - oldValue56;
                        if (CpuTracking)
                            PgxpCpu.Sub(3, 4, 3, c.V1, oldValue55, oldValue56);
                        var oldValue57 = c.V1;
                        var oldValue58 = c.V0;
                        c.LO = (uint)((int)oldValue57 * (int)oldValue58);
                        c.HI = (uint)(((ulong)((long)(int)oldValue57 * (long)(int)oldValue58)) >> 32);
                        if (CpuTracking)
                            PgxpCpu.Mult(3, 2,
                                c.HI, c.LO, oldValue57, oldValue58, true);
                        var prevRegisterNum26 = c.V1;
                        c.V0 = (uint)((int)c.V1 >> 31);
                        if (CpuTracking)
                            PgxpCpu.Sra(2, 3, 31, c.V0, prevRegisterNum26);
                        c.T0 = c.HI;
                        if (CpuTracking)
                            PgxpCpu.Mfhi(8, c.T0, c.HI);
                        var oldValue59 = c.T0;
                        c.A0 = (uint)((int)c.T0 >> 5);
                        if (CpuTracking)
                            PgxpCpu.Sra(4, 8, 5, c.A0, oldValue59);
                        var oldValue60 = c.A0;
                        var oldValue61 = c.V0;
                        c.A0 = oldValue60 - oldValue61;
                        if (CpuTracking)
                            PgxpCpu.Sub(4, 4, 2, c.A0, oldValue60, oldValue61);
                        var oldValue62 = c.A0;
                        c.V0 = c.A0 << 1;
                        if (CpuTracking)
                            PgxpCpu.Sll(2, 4, 1, c.V0, oldValue62);
                        var oldValue63 = c.V0;
                        var oldValue64 = c.A0;
                        c.V0 = oldValue63 + oldValue64;
                        if (CpuTracking)
                            PgxpCpu.Add(2, 2, 4, c.V0, oldValue63, oldValue64);
                        var oldValue65 = c.V0;
                        c.V0 = c.V0 << 4;
                        if (CpuTracking)
                            PgxpCpu.Sll(2, 2, 4, c.V0, oldValue65);
                        var oldValue66 = c.V0;
                        var oldValue67 = c.A0;
                        c.V0 = oldValue66 - oldValue67;
                        if (CpuTracking)
                            PgxpCpu.Sub(2, 2, 4, c.V0, oldValue66, oldValue67);
                        var oldValue68 = c.V0;
                        c.V0 = c.V0 << 3;
                        if (CpuTracking)
                            PgxpCpu.Sll(2, 2, 3, c.V0, oldValue68);
                        var oldValue69 = c.V0;
                        var oldValue70 = c.A0;
                        c.V0 = oldValue69 - oldValue70;
                        if (CpuTracking)
                            PgxpCpu.Sub(2, 2, 4, c.V0, oldValue69, oldValue70);
                        var oldValue71 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (CpuTracking)
                            PgxpCpu.Sll(2, 2, 2, c.V0, oldValue71);
                        var oldValue72 = c.V1;
                        var oldValue73 = c.V0;
                        c.V1 = oldValue72 - oldValue73;
                        if (CpuTracking)
                            PgxpCpu.Sub(3, 3, 2, c.V1, oldValue72, oldValue73);
                        var oldValue74 = c.V1;
                        c.V1 = ((int)c.V1 < 45) ? 1u : 0u;
                        if (CpuTracking)
                            PgxpCpu.Slti(3, 3, (short)45, c.V1, oldValue74);
                        // A remainder below 45 starts the second phase: S3+140 is set to S0 (which
                        // is 1 here) and S3+144 to G.
                        if (c.V1 != 0u)
                        {
                            c.V0 = b.ReadU32(c.A1 - 4212);
                            if (CpuTracking)
                                PgxpCpu.Lw(2, c.A1 - 4212, c.V0);
                            b.WriteU32(c.S3 + 140, c.S0);
                            if (CpuTracking)
                                PgxpCpu.Sw(16, c.S3 + 140, c.S0);
                            b.WriteU32(c.S3 + 144, c.V0);
                            if (CpuTracking)
                                PgxpCpu.Sw(2, c.S3 + 144, c.V0);
                        }
                    }
                }
                else
                {
                    // In the second phase, S3+132 is the elapsed count since S3+144 divided by 6,
                    // plus 21. The high word of the product with 0x2AAAAAAB minus the sign bit
                    // gives the quotient. Example: 60 gives 10 + 21 = 31.
                    c.A0 = 0x2aaa0000;
                    if (CpuTracking)
                        PgxpCpu.Lui(4, c.A0);
                    c.V0 = 0x80140000;
                    if (CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 4212);
                    if (CpuTracking)
                        PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                    c.V1 = b.ReadU32(c.S3 + 144);
                    if (CpuTracking)
                        PgxpCpu.Lw(3, c.S3 + 144, c.V1);
                    var prevRegisterNum14 = c.A0;
                    c.A0 = c.A0 | 43691u;
                    if (CpuTracking)
                        PgxpCpu.Ori(4, 4, (ushort)43691, c.A0, prevRegisterNum14);
                    var oldValue34 = c.V0;
                    var oldValue35 = c.V1;
                    c.V0 = oldValue34 - oldValue35;
                    if (CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, c.V0, oldValue34, oldValue35);
                    var oldValue36 = c.V0;
                    var oldValue37 = c.A0;
                    c.LO = (uint)((int)oldValue36 * (int)oldValue37);
                    c.HI = (uint)(((ulong)((long)(int)oldValue36 * (long)(int)oldValue37)) >> 32);
                    if (CpuTracking)
                        PgxpCpu.Mult(2, 4,
                            c.HI, c.LO, oldValue36, oldValue37, true);
                    var prevRegisterNum17 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 31);
                    if (CpuTracking)
                        PgxpCpu.Sra(2, 2, 31, c.V0, prevRegisterNum17);
                    c.T0 = c.HI;
                    if (CpuTracking)
                        PgxpCpu.Mfhi(8, c.T0, c.HI);
                    var oldValue38 = c.T0;
                    var oldValue39 = c.V0;
                    c.V0 = oldValue38 - oldValue39;
                    if (CpuTracking)
                        PgxpCpu.Sub(2, 8, 2, c.V0, oldValue38, oldValue39);
                    var oldValue40 = c.V0;
                    c.V0 = c.V0 + (uint)21;
                    if (CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)21, c.V0, oldValue40);
                    b.WriteU32(c.S3 + 132, c.V0);
                    if (CpuTracking)
                        PgxpCpu.Sw(2, c.S3 + 132, c.V0);
                    var oldValue41 = c.V0;
                    c.V0 = ((int)c.V0 < 42) ? 1u : 0u;
                    if (CpuTracking)
                        PgxpCpu.Slti(2, 2, (short)42, c.V0, oldValue41);
                    // S0 is 1 on both branches of this phase, so ScaleShapeExtended is always used
                    // here.
                    if (c.V0 != 0u)
                    {
                        c.S0 = 1;
                        if (CpuTracking)
                            PgxpCpu.Const(16, c.S0);
                    }
                    else
                    {
                        // Once S3+132 reaches 42 the phase ends: S3+140 is cleared and S3+132 is
                        // set back to 20. Example: an elapsed count of 126 gives 21 + 21 = 42 and
                        // triggers this.
                        c.S0 = 1;
                        if (CpuTracking)
                            PgxpCpu.Const(16, c.S0);
                        c.V0 = 0x14;
                        if (CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S3 + 140, 0u);
                        if (CpuTracking)
                            PgxpCpu.Sw(0, c.S3 + 140, 0u);
                        b.WriteU32(c.S3 + 132, c.V0);
                        if (CpuTracking)
                            PgxpCpu.Sw(2, c.S3 + 132, c.V0);
                    }
                }
            }
            // S0 = 0 draws with DrawShapeExtended, and S0 = 1 with ScaleShapeExtended; both
            // branches pass the same arguments, so only the called routine differs.
            if (c.S0 == 0u)
            {
                c.V0 = 1;
                if (CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                c.V1 = b.ReadU32(c.S3 + 100);
                if (CpuTracking)
                    PgxpCpu.Lw(3, c.S3 + 100, c.V1);
                // The fourth argument is 10 only when S3+100 is exactly 1, and 0 for any other
                // value, including other nonzero values.
                if (c.V1 != c.V0)
                {
                    c.A3 = 0x0;
                    if (CpuTracking)
                        PgxpCpu.Move(7, 0, c.A3);
                }
                else
                {
                    c.A3 = 0x0;
                    if (CpuTracking)
                        PgxpCpu.Move(7, 0, c.A3);
                    c.A3 = 0xa;
                    if (CpuTracking)
                        PgxpCpu.Const(7, c.A3);
                }
                c.A1 = 0x410;
                if (CpuTracking)
                    PgxpCpu.Const(5, c.A1);

                // Arguments five and six are zero and the seventh is the address of the local
                // block at SP+40, whose offsets 4 and 20 were filled above.
                var currentSp7 = c.SP;
                c.V0 = c.SP + 40;
                if (CpuTracking)
                    PgxpCpu.Addi(2, 29, (short)40, c.V0, currentSp7);
                b.WriteU32(c.SP + 16, 0u);
                if (CpuTracking)
                    PgxpCpu.Sw(0, c.SP + 16, 0u);
                b.WriteU32(c.SP + 20, 0u);
                if (CpuTracking)
                    PgxpCpu.Sw(0, c.SP + 20, 0u);
                b.WriteU32(c.SP + 24, c.V0);
                if (CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 24, c.V0);
                // The first argument is the S3+132 value just computed, so the shape follows the
                // count-based value, capped at 20 or reset to 20 as shown above.
                c.A0 = b.ReadU32(c.S3 + 132);
                if (CpuTracking)
                    PgxpCpu.Lw(4, c.S3 + 132, c.A0);
                c.A2 = 0x0;
                if (CpuTracking)
                    PgxpCpu.Move(6, 0, c.A2);
                c.RA = 0x80048a40;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            }
            else
            {
                c.V0 = 1;
                if (CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                c.V1 = b.ReadU32(c.S3 + 100);
                if (CpuTracking)
                    PgxpCpu.Lw(3, c.S3 + 100, c.V1);
                if (c.V1 != c.V0)
                {
                    c.A3 = 0x0;
                    if (CpuTracking)
                        PgxpCpu.Move(7, 0, c.A3);
                }
                else
                {
                    c.A3 = 0x0;
                    if (CpuTracking)
                        PgxpCpu.Move(7, 0, c.A3);
                    c.A3 = 0xa;
                    if (CpuTracking)
                        PgxpCpu.Const(7, c.A3);
                }
                c.A1 = 0x410;
                if (CpuTracking)
                    PgxpCpu.Const(5, c.A1);

                var currentSp6 = c.SP;
                c.V0 = c.SP + 40;
                if (CpuTracking)
                    PgxpCpu.Addi(2, 29, (short)40, c.V0, currentSp6);
                b.WriteU32(c.SP + 16, 0u);
                if (CpuTracking)
                    PgxpCpu.Sw(0, c.SP + 16, 0u);
                b.WriteU32(c.SP + 20, 0u);
                if (CpuTracking)
                    PgxpCpu.Sw(0, c.SP + 20, 0u);
                b.WriteU32(c.SP + 24, c.V0);
                if (CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 24, c.V0);
                c.A0 = b.ReadU32(c.S3 + 132);
                if (CpuTracking)
                    PgxpCpu.Lw(4, c.S3 + 132, c.A0);
                c.A2 = 0x0;
                if (CpuTracking)
                    PgxpCpu.Move(6, 0, c.A2);
                c.RA = 0x80048a04;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                ScaleShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            }
            // This shape is skipped when the state at S3+104 is 3 or 4: subtracting 3 and
            // comparing unsigned below 2 covers both. Example: state 5 gives 2 and is drawn; state
            // 2 wraps to 0xFFFFFFFF and is also drawn.
            c.V0 = b.ReadU32(c.S3 + 104);
            if (CpuTracking)
                PgxpCpu.Lw(2, c.S3 + 104, c.V0);
            var oldValue44 = c.V0;
            c.V0 = c.V0 - (uint)3;
            if (CpuTracking)
                PgxpCpu.Addi(2, 2, (short)-3, c.V0, oldValue44);
            var oldValue45 = c.V0;
            c.V0 = c.V0 < 2u ? 1u : 0u;
            if (CpuTracking)
                PgxpCpu.Sltiu(2, 2, (ushort)0x2, c.V0, oldValue45);
            if (c.V0 != 0u)
            {
                c.V1 = 0x2aaa0000;
                if (CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 0x2aaa0000;
                if (CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                c.V0 = 0x80140000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // V1 becomes G divided by 12 toward zero: the high word of G times 0x2AAAAAAB,
                // shifted right 1, minus the sign bit. Example: G = 1200 gives a high word of 200,
                // then 100.
                c.V0 = b.ReadU32(c.V0 - 4212);
                if (CpuTracking)
                    PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                var prevRegisterNum44 = c.V1;
                c.V1 = c.V1 | 43691u;
                if (CpuTracking)
                    PgxpCpu.Ori(3, 3, (ushort)43691, c.V1, prevRegisterNum44);
                var oldValue47 = c.V0;
                var oldValue48 = c.V1;
                c.LO = (uint)((int)oldValue47 * (int)oldValue48);
                c.HI = (uint)(((ulong)((long)(int)oldValue47 * (long)(int)oldValue48)) >> 32);
                if (CpuTracking)
                    PgxpCpu.Mult(2, 3,
                        c.HI, c.LO, oldValue47, oldValue48, true);
                var prevRegister50 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                if (CpuTracking)
                    PgxpCpu.Sra(2, 2, 31, c.V0, prevRegister50);
                c.T0 = c.HI;
                if (CpuTracking)
                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                var oldValue51 = c.T0;
                c.V1 = (uint)((int)c.T0 >> 1);
                if (CpuTracking)
                    PgxpCpu.Sra(3, 8, 1, c.V1, oldValue51);
                var oldValue52 = c.V1;
                var oldValue53 = c.V0;
                c.V1 = oldValue52 - oldValue53;
                if (CpuTracking)
                    PgxpCpu.Sub(3, 3, 2, c.V1, oldValue52, oldValue53);
                // A0 becomes V1 modulo 32 with the sign of V1: 31 is added to a negative value so
                // the shift truncates toward zero, and the rounded multiple is subtracted.
                // Example: 100 gives 4 and -33 gives -1.
                if ((int)c.V1 >= 0)
                {
                    c.A0 = c.V1;
                    if (CpuTracking)
                        PgxpCpu.Move(4, 3, c.A0);
                }
                else
                {
                    c.A0 = c.V1;
                    if (CpuTracking)
                        PgxpCpu.Move(4, 3, c.A0);
                    var oldValue55 = c.V1;
                    c.A0 = c.V1 + (uint)31;
                    if (CpuTracking)
                        PgxpCpu.Addi(4, 3, (short)31, c.A0, oldValue55);
                }
                var oldValue56 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 5);
                if (CpuTracking)
                    PgxpCpu.Sra(4, 4, 5, c.A0, oldValue56);
                var prevRegister58 = c.A0;
                c.A0 = c.A0 << 5;
                if (CpuTracking)
                    PgxpCpu.Sll(4, 4, 5, c.A0, prevRegister58);
                var oldValue59 = c.V1;
                var oldValue60 = c.A0;
                c.A0 = oldValue59 - oldValue60;
                if (CpuTracking)
                    PgxpCpu.Sub(4, 3, 4, c.A0, oldValue59, oldValue60);
                // ScaleShapeExtended gets the remainder with 0x610, 0x46 and 0xF, zero fifth and
                // sixth arguments, and the block at SP+64.
                c.A1 = 0x610;
                if (CpuTracking)
                    PgxpCpu.Const(5, c.A1);
                c.A2 = 0x46;
                if (CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                c.A3 = 0xf;
                if (CpuTracking)
                    PgxpCpu.Const(7, c.A3);

                var currentSp12 = c.SP;
                c.V0 = c.SP + 64;
                if (CpuTracking)
                    PgxpCpu.Addi(2, 29, (short)64, c.V0, currentSp12);
                b.WriteU32(c.SP + 16, 0u);
                if (CpuTracking)
                    PgxpCpu.Sw(0, c.SP + 16, 0u);
                b.WriteU32(c.SP + 20, 0u);
                if (CpuTracking)
                    PgxpCpu.Sw(0, c.SP + 20, 0u);
                b.WriteU32(c.SP + 24, c.V0);
                if (CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 24, c.V0);
                c.RA = 0x80048ab0;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                ScaleShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            }
            // For states 3 and above compared unsigned, including values that are negative as
            // signed numbers, S3+108 selects one of two shape calls; 1 or 2 draws and any other
            // value draws nothing more here.
            c.V0 = b.ReadU32(c.S3 + 104);
            if (CpuTracking)
                PgxpCpu.Lw(2, c.S3 + 104, c.V0);
            var oldValue80 = c.V0;
            c.V0 = c.V0 < 3u ? 1u : 0u;
            if (CpuTracking)
                PgxpCpu.Sltiu(2, 2, (ushort)0x3, c.V0, oldValue80);
            if (c.V0 != 0u)
            {
                c.V0 = 1;
                if (CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1;
                if (CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                c.V1 = b.ReadU32(c.S3 + 108);
                if (CpuTracking)
                    PgxpCpu.Lw(3, c.S3 + 108, c.V1);
                if (c.V1 == c.V0)
                {
                    c.V0 = 2;
                    if (CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    c.V0 = 0x80140000;
                    if (CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 4212);
                    if (CpuTracking)
                        PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                    // For S3+108 = 1, G shifted right 3 (arithmetic, so it rounds down) is divided
                    // by the word at S3+116, and the remainder in HI is the first argument.
                    // Example: G = 800 gives 100, and a divisor of 30 leaves 10.
                    c.V1 = b.ReadU32(c.S3 + 116);
                    if (CpuTracking)
                        PgxpCpu.Lw(3, c.S3 + 116, c.V1);
                    var oldValue65 = c.V0;
                    c.V0 = (uint)(((int)c.V0) >> 3);
                    if (CpuTracking)
                        PgxpCpu.Sra(2, 2, 3, c.V0, oldValue65);
                    var oldValue66 = c.V0;
                    var oldValue67 = c.V1;
                    // The emulated divide leaves LO and HI unchanged for a zero divisor, and gives
                    // LO = 0x80000000, HI = 0 for 0x80000000 divided by -1, instead of letting C#
                    // throw.
                    if (oldValue67 != 0)
                    {
                        if ((oldValue66 == 0x80000000) && (oldValue67 == 0xffffffff))
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)oldValue66 / (int)oldValue67);
                            c.HI = (uint)((int)oldValue66 % (int)oldValue67);
                        }
                    }
                    if (CpuTracking)
                        PgxpCpu.Div(2, 3,
                            c.HI, c.LO, oldValue66, oldValue67, true);
                    // A zero divisor, or the 0x80000000 by -1 case, calls Bios.Break after the
                    // divide; execution then continues into the shape call with whatever HI holds.
                    if (c.V1 == 0u)
                    {
                        Bios.Break(c, m);
                    }
                    c.At = 0xffffffff;
                    if (CpuTracking)
                        PgxpCpu.Const(1, c.At);
                    if (c.V1 != c.At)
                    {
                        c.At = 0x80000000;
                        if (CpuTracking)
                            PgxpCpu.Lui(1, c.At);
                    }
                    else
                    {
                        c.At = 0x80000000;
                        if (CpuTracking)
                            PgxpCpu.Lui(1, c.At);
                        if (c.V0 == c.At)
                        {
                            Bios.Break(c, m);
                        }
                    }
                    c.A0 = c.HI;
                    if (CpuTracking)
                        PgxpCpu.Mfhi(4, c.A0, c.HI);
                    c.A1 = 0x610;
                    if (CpuTracking)
                        PgxpCpu.Const(5, c.A1);
                    c.A2 = 0x29;
                    if (CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    c.A3 = 0xbe;
                    if (CpuTracking)
                        PgxpCpu.Const(7, c.A3);
                    b.WriteU32(c.SP + 16, 0u);
                    if (CpuTracking)
                        PgxpCpu.Sw(0, c.SP + 16, 0u);
                    b.WriteU32(c.SP + 20, 0u);
                    if (CpuTracking)
                        PgxpCpu.Sw(0, c.SP + 20, 0u);
                    var currentSp25 = c.SP;
                    c.V0 = c.SP + 64;
                    if (CpuTracking)
                        PgxpCpu.Addi(2, 29, (short)64, c.V0, currentSp25);
                    b.WriteU32(c.SP + 24, c.V0);
                    if (CpuTracking)
                        PgxpCpu.Sw(2, c.SP + 24, c.V0);
                    c.RA = 0x80048b40;
                    if (CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    ScaleShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                }
                else
                {
                    c.V0 = 2;
                    if (CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        // For S3+108 = 2, G is divided by 20 toward zero: the high word of G times
                        // 0x66666667, shifted right 3, minus the sign bit. Example: G = 400 gives
                        // a high word of 160, then 20. The quotient is then divided by S3+116 and
                        // the remainder kept.
                        c.V1 = 0x66660000;
                        if (CpuTracking)
                            PgxpCpu.Lui(3, c.V1);
                        c.V0 = 0x80140000;
                        if (CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        c.A0 = b.ReadU32(c.V0 - 4212);
                        if (CpuTracking)
                            PgxpCpu.Lw(4, c.V0 - 4212, c.A0);
                        var prevRegisterNum65 = c.V1;
                        c.V1 = c.V1 | 26215u;
                        if (CpuTracking)
                            PgxpCpu.Ori(3, 3, (ushort)26215, c.V1, prevRegisterNum65);
                        var oldValue71 = c.A0;
                        var oldValue72 = c.V1;
                        c.LO = (uint)((int)oldValue71 * (int)oldValue72);
                        c.HI = (uint)(((ulong)((long)(int)oldValue71 * (long)(int)oldValue72)) >> 32);
                        if (CpuTracking)
                            PgxpCpu.Mult(4, 3,
                                c.HI, c.LO, oldValue71, oldValue72, true);
                        // 0x551E00 is written to SP+44, replacing the fade result stored there
                        // earlier, so the block at SP+40 passed to DrawShapeExtended below carries
                        // this constant at offset 4.
                        c.V0 = 0x550000;
                        if (CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        var prevRegisterNum69 = c.V0;
                        c.V0 = c.V0 | 7680u;
                        if (CpuTracking)
                            PgxpCpu.Ori(2, 2, (ushort)7680, c.V0, prevRegisterNum69);
                        b.WriteU32(c.SP + 44, c.V0);
                        if (CpuTracking)
                            PgxpCpu.Sw(2, c.SP + 44, c.V0);
                        var oldValue74 = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 31);
                        if (CpuTracking)
                            PgxpCpu.Sra(4, 4, 31, c.A0, oldValue74);
                        c.V1 = c.HI;
                        if (CpuTracking)
                            PgxpCpu.Mfhi(3, c.V1, c.HI);
                        var oldValue75 = c.V1;
                        c.V0 = (uint)((int)c.V1 >> 3);
                        if (CpuTracking)
                            PgxpCpu.Sra(2, 3, 3, c.V0, oldValue75);
                        c.V1 = b.ReadU32(c.S3 + 116);
                        if (CpuTracking)
                            PgxpCpu.Lw(3, c.S3 + 116, c.V1);
                        var oldValue76 = c.V0;
                        var oldValue77 = c.A0;
                        c.V0 = oldValue76 - oldValue77;
                        if (CpuTracking)
                            PgxpCpu.Sub(2, 2, 4, c.V0, oldValue76, oldValue77);
                        var oldValue78 = c.V0;
                        var oldValue79 = c.V1;
                        if (oldValue79 != 0)
                        {
                            if ((oldValue78 == 0x80000000) && (oldValue79 == 0xffffffff))
                            {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            }
                            else
                            {
                                c.LO = (uint)((int)oldValue78 / (int)oldValue79);
                                c.HI = (uint)((int)oldValue78 % (int)oldValue79);
                            }
                        }
                        if (CpuTracking)
                            PgxpCpu.Div(2, 3,
                                c.HI, c.LO, oldValue78, oldValue79, true);
                        if (c.V1 == 0u)
                        {
                            Bios.Break(c, m);
                        }
                        c.At = 0xffffffff;
                        if (CpuTracking)
                            PgxpCpu.Const(1, c.At);
                        if (c.V1 != c.At)
                        {
                            c.At = 0x80000000;
                            if (CpuTracking)
                                PgxpCpu.Lui(1, c.At);
                        }
                        else
                        {
                            c.At = 0x80000000;
                            if (CpuTracking)
                                PgxpCpu.Lui(1, c.At);
                            if (c.V0 == c.At)
                            {
                                Bios.Break(c, m);
                            }
                        }
                        c.A0 = c.HI;
                        if (CpuTracking)
                            PgxpCpu.Mfhi(4, c.A0, c.HI);
                        c.A1 = 0x610;
                        if (CpuTracking)
                            PgxpCpu.Const(5, c.A1);
                        // 0xFFFFFF3F is -193 as a signed value, so the third argument is negative.
                        c.A2 = 0xffffff3f;
                        if (CpuTracking)
                            PgxpCpu.Const(6, c.A2);
                        c.A3 = 0x56;
                        if (CpuTracking)
                            PgxpCpu.Const(7, c.A3);
                        b.WriteU32(c.SP + 16, 0u);
                        if (CpuTracking)
                            PgxpCpu.Sw(0, c.SP + 16, 0u);
                        b.WriteU32(c.SP + 20, 0u);
                        if (CpuTracking)
                            PgxpCpu.Sw(0, c.SP + 20, 0u);
                        var currentSp46 = c.SP;
                        c.V0 = c.SP + 40;
                        if (CpuTracking)
                            PgxpCpu.Addi(2, 29, (short)40, c.V0, currentSp46);
                        b.WriteU32(c.SP + 24, c.V0);
                        if (CpuTracking)
                            PgxpCpu.Sw(2, c.SP + 24, c.V0);
                        c.RA = 0x80048bc4;
                        if (CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                    }
                    else
                    {
                        c.V1 = 0x66660000;
                        if (CpuTracking)
                            PgxpCpu.Lui(3, c.V1);
                    }
                }
            }
        }
        // A0 is chosen for the CalcFadeVal call below: 0x30022 when S3+100 is nonzero; otherwise
        // by state, 0x212121 for 1, 0x3044 for 2, 0x3E44 for 0 or 3, and 0x30022 for any other
        // state, negative ones included.
        c.V0 = b.ReadU32(c.S3 + 100);
        if (CpuTracking)
            PgxpCpu.Lw(2, c.S3 + 100, c.V0);
        if (c.V0 != 0u)
        {
            c.A0 = 0x30000;
            if (CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            var prevRegisterNum94 = c.A0;
            c.A0 = c.A0 | 34u;
            if (CpuTracking)
                PgxpCpu.Ori(4, 4, (ushort)34, c.A0, prevRegisterNum94);
        }
        else
        {
            c.A0 = 0x30000;
            if (CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            c.V1 = b.ReadU32(c.S3 + 104);
            if (CpuTracking)
                PgxpCpu.Lw(3, c.S3 + 104, c.V1);
            c.V0 = 1;
            if (CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                var oldValue83 = c.V1;
                // The comparison here is made although V1 is known to be 1; V0 is not read again
                // before the next assignment.
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (CpuTracking)
                    PgxpCpu.Slti(2, 3, (short)2, c.V0, oldValue83);
                c.A0 = 0x210000;
                if (CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
                var prevRegisterNum93 = c.A0;
                c.A0 = c.A0 | 8481u;
                if (CpuTracking)
                    PgxpCpu.Ori(4, 4, (ushort)8481, c.A0, prevRegisterNum93);
            }
            else
            {
                var oldValue84 = c.V1;
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (CpuTracking)
                    PgxpCpu.Slti(2, 3, (short)2, c.V0, oldValue84);
                if (c.V0 == 0u)
                {
                    c.V0 = 2;
                    if (CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 3;
                        if (CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        c.A0 = 0x3044;
                        if (CpuTracking)
                            PgxpCpu.Const(4, c.A0);
                    }
                    else
                    {
                        c.V0 = 3;
                        if (CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            c.A0 = 0x30000;
                            if (CpuTracking)
                                PgxpCpu.Lui(4, c.A0);
                            var prevRegisterNum95 = c.A0;
                            c.A0 = c.A0 | 34u;
                            if (CpuTracking)
                                PgxpCpu.Ori(4, 4, (ushort)34, c.A0, prevRegisterNum95);
                        }
                        else
                        {
                            c.A0 = 0x30000;
                            if (CpuTracking)
                                PgxpCpu.Lui(4, c.A0);
                            c.A0 = 0x3e44;
                            if (CpuTracking)
                                PgxpCpu.Const(4, c.A0);
                        }
                    }
                }
                else
                {
                    c.V0 = 2;
                    if (CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // This branch is reached only for states below 2 other than 1, so 0 selects
                    // 0x3E44 and negative states keep 0x30022.
                    if (c.V1 == 0u)
                    {
                        var prevRegisterNum89 = c.A0;
                        c.A0 = c.A0 | 34u;
                        if (CpuTracking)
                            PgxpCpu.Ori(4, 4, (ushort)34, c.A0, prevRegisterNum89);
                        c.A0 = 0x3e44;
                        if (CpuTracking)
                            PgxpCpu.Const(4, c.A0);
                    }
                    else
                    {
                        var prevRegisterNum90 = c.A0;
                        c.A0 = c.A0 | 34u;
                        if (CpuTracking)
                            PgxpCpu.Ori(4, 4, (ushort)34, c.A0, prevRegisterNum90);
                    }
                }
            }
        }
        c.V0 = b.ReadU32(c.S3 + 100);
        if (CpuTracking)
            PgxpCpu.Lw(2, c.S3 + 100, c.V0);
        // S1 is the first argument of every row shape drawn below: 0x15 when S3+100 is nonzero,
        // 0x2A otherwise.
        if (c.V0 != 0u)
        {
            c.S1 = 0x15;
            if (CpuTracking)
                PgxpCpu.Const(17, c.S1);
        }
        else
        {
            c.S1 = 0x15;
            if (CpuTracking)
                PgxpCpu.Const(17, c.S1);
            c.S1 = 0x2a;
            if (CpuTracking)
                PgxpCpu.Const(17, c.S1);
        }
        // The fade of A0 with the signed S3+92 value is stored at SP+92, offset 4 of the block at
        // SP+88 that each row shape receives.
        c.A1 = (uint)(short)b.ReadU16(c.S3 + 92);
        if (CpuTracking)
            PgxpCpu.Lh(5, c.S3 + 92, c.A1);
        c.RA = 0x80048c4c;
        if (CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CalcFadeVal__Fii(c, m);
        b.WriteU32(c.SP + 92, c.V0);
        if (CpuTracking)
            PgxpCpu.Sw(2, c.SP + 92, c.V0);
        c.V0 = b.ReadU32(c.S3 + 100);
        if (CpuTracking)
            PgxpCpu.Lw(2, c.S3 + 100, c.V0);
        // A nonzero S3+100 or state 3 draws a single run with S0 from 7 to 39; any other case
        // draws two runs, S0 from 1 to 29 and then 34 to 62, and twoRowsDrawn keeps the single run
        // from also being drawn.
        var twoRowsDrawn = false;
        if (c.V0 != 0u)
        {
            c.S0 = 7;
            if (CpuTracking)
                PgxpCpu.Const(16, c.S0);
        }
        else
        {
            c.S0 = 7;
            if (CpuTracking)
                PgxpCpu.Const(16, c.S0);
            c.V1 = b.ReadU32(c.S3 + 104);
            if (CpuTracking)
                PgxpCpu.Lw(3, c.S3 + 104, c.V1);
            c.V0 = 3;
            if (CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.S0 = 1;
                if (CpuTracking)
                    PgxpCpu.Const(16, c.S0);
                c.S0 = 7;
                if (CpuTracking)
                    PgxpCpu.Const(16, c.S0);
            }
            else
            {
                c.S0 = 1;
                if (CpuTracking)
                    PgxpCpu.Const(16, c.S0);

                // Multiplying by 0x55555556 and subtracting the sign bit from the high word gives
                // S0 / 3. Example: S0 = 7 gives 2 and S0 = 9 gives 3. The product for the first S0
                // is taken before the loop, and each later one at the bottom of the loop after S0
                // is raised.
                c.S2 = 0x55550000;
                if (CpuTracking)
                    PgxpCpu.Lui(18, c.S2);
                var prevRegisterNum107 = c.S2;
                c.S2 = c.S2 | 21846u;
                if (CpuTracking)
                    PgxpCpu.Ori(18, 18, (ushort)21846, c.S2, prevRegisterNum107);
                // S4 is set to 1 here, copied from S0, and is written as the sixth argument of
                // every row shape.
                c.S4 = c.S0;
                if (CpuTracking)
                    PgxpCpu.Move(20, 16, c.S4);
                var oldValue101 = c.S0;
                var oldValue102 = c.S2;
                c.LO = (uint)((int)oldValue101 * (int)oldValue102);
                c.HI = (uint)(((ulong)((long)(int)oldValue101 * (long)(int)oldValue102)) >> 32);
                if (CpuTracking)
                    PgxpCpu.Mult(16, 18,
                        c.HI, c.LO, oldValue101, oldValue102, true);

                while (true)
                {
                    // Interrupts.Poll is called once on each pass, before the divisibility test,
                    // so it also runs on passes that draw nothing.
                    Interrupts.Poll(c, m);
                    var prevRegister104 = c.S0;
                    c.V1 = (uint)((int)c.S0 >> 31);
                    if (CpuTracking)
                        PgxpCpu.Sra(3, 16, 31, c.V1, prevRegister104);
                    c.T0 = c.HI;
                    if (CpuTracking)
                        PgxpCpu.Mfhi(8, c.T0, c.HI);
                    var oldValue105 = c.T0;
                    var oldValue106 = c.V1;
                    c.V1 = oldValue105 - oldValue106;
                    if (CpuTracking)
                        PgxpCpu.Sub(3, 8, 3, c.V1, oldValue105, oldValue106);
                    var oldValue107 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (CpuTracking)
                        PgxpCpu.Sll(2, 3, 1, c.V0, oldValue107);
                    var oldValue108 = c.V0;
                    var oldValue109 = c.V1;
                    c.V0 = oldValue108 + oldValue109;
                    if (CpuTracking)
                        PgxpCpu.Add(2, 2, 3, c.V0, oldValue108, oldValue109);
                    // V0 is three times S0 / 3, so it equals S0 only when S0 is a multiple of 3,
                    // and those positions are skipped. Example: 9 is skipped and 7 and 8 are
                    // drawn.
                    if (c.S0 == c.V0)
                    {
                        c.A0 = c.S1;
                        if (CpuTracking)
                            PgxpCpu.Move(4, 17, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S1;
                        if (CpuTracking)
                            PgxpCpu.Move(4, 17, c.A0);
                        c.A1 = 0x410;
                        if (CpuTracking)
                            PgxpCpu.Const(5, c.A1);
                        var oldValue110 = c.S0;
                        // The third argument is twice S0, so S0 = 34 draws at 68; arguments five
                        // to seven are the signed S3+92 value, S4 and the block at SP+88.
                        c.A2 = c.S0 << 1;
                        if (CpuTracking)
                            PgxpCpu.Sll(6, 16, 1, c.A2, oldValue110);
                        c.A3 = 0x0;
                        if (CpuTracking)
                            PgxpCpu.Move(7, 0, c.A3);
                        c.V1 = (uint)(short)b.ReadU16(c.S3 + 92);
                        if (CpuTracking)
                            PgxpCpu.Lh(3, c.S3 + 92, c.V1);
                        var currentSp111 = c.SP;
                        c.V0 = c.SP + 88;
                        if (CpuTracking)
                            PgxpCpu.Addi(2, 29, (short)88, c.V0, currentSp111);
                        b.WriteU32(c.SP + 20, c.S4);
                        if (CpuTracking)
                            PgxpCpu.Sw(20, c.SP + 20, c.S4);
                        b.WriteU32(c.SP + 24, c.V0);
                        if (CpuTracking)
                            PgxpCpu.Sw(2, c.SP + 24, c.V0);
                        b.WriteU32(c.SP + 16, c.V1);
                        if (CpuTracking)
                            PgxpCpu.Sw(3, c.SP + 16, c.V1);
                        c.RA = 0x80048cc0;
                        if (CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                    }
                    var oldValue112 = c.S0;
                    c.S0 = c.S0 + (uint)1;
                    if (CpuTracking)
                        PgxpCpu.Addi(16, 16, (short)1, c.S0, oldValue112);
                    var oldValue113 = c.S0;
                    c.V0 = ((int)c.S0 < 30) ? 1u : 0u;
                    if (CpuTracking)
                        PgxpCpu.Slti(2, 16, (short)30, c.V0, oldValue113);
                    // The run ends when S0 reaches 30: the 29 values 1 to 29 hold 9 multiples of
                    // 3, so 20 shapes are drawn.
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    var oldValue114 = c.S0;
                    var oldValue115 = c.S2;
                    c.LO = (uint)((int)oldValue114 * (int)oldValue115);
                    c.HI = (uint)(((ulong)((long)(int)oldValue114 * (long)(int)oldValue115)) >> 32);
                    if (CpuTracking)
                        PgxpCpu.Mult(16, 18,
                            c.HI, c.LO, oldValue114, oldValue115, true);
                }
                var oldValue116 = c.S0;
                var oldValue117 = c.S2;
                c.LO = (uint)((int)oldValue116 * (int)oldValue117);
                c.HI = (uint)(((ulong)((long)(int)oldValue116 * (long)(int)oldValue117)) >> 32);
                if (CpuTracking)
                    PgxpCpu.Mult(16, 18,
                        c.HI, c.LO, oldValue116, oldValue117, true);

                // The second run restarts at 34 with a fresh product for that S0 and S4 = 1; it
                // stops at 63, so 34 to 62 also draws 20 shapes.
                c.S0 = 0x22;
                if (CpuTracking)
                    PgxpCpu.Const(16, c.S0);
                c.S2 = 0x55550000;
                if (CpuTracking)
                    PgxpCpu.Lui(18, c.S2);
                var prevRegisterNum118 = c.S2;
                c.S2 = c.S2 | 21846u;
                if (CpuTracking)
                    PgxpCpu.Ori(18, 18, (ushort)21846, c.S2, prevRegisterNum118);
                c.S4 = 0x1;
                if (CpuTracking)
                    PgxpCpu.Const(20, c.S4);
                var oldValue119 = c.S0;
                var oldValue120 = c.S2;
                c.LO = (uint)((int)oldValue119 * (int)oldValue120);
                c.HI = (uint)(((ulong)((long)(int)oldValue119 * (long)(int)oldValue120)) >> 32);
                if (CpuTracking)
                    PgxpCpu.Mult(16, 18,
                        c.HI, c.LO, oldValue119, oldValue120, true);

                while (true)
                {
                    Interrupts.Poll(c, m);
                    var prevRegister122 = c.S0;
                    c.V1 = (uint)((int)c.S0 >> 31);
                    if (CpuTracking)
                        PgxpCpu.Sra(3, 16, 31, c.V1, prevRegister122);
                    c.T0 = c.HI;
                    if (CpuTracking)
                        PgxpCpu.Mfhi(8, c.T0, c.HI);
                    var oldValue123 = c.T0;
                    var oldValue124 = c.V1;
                    c.V1 = oldValue123 - oldValue124;
                    if (CpuTracking)
                        PgxpCpu.Sub(3, 8, 3, c.V1, oldValue123, oldValue124);
                    var oldValue125 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (CpuTracking)
                        PgxpCpu.Sll(2, 3, 1, c.V0, oldValue125);
                    var oldValue126 = c.V0;
                    var oldValue127 = c.V1;
                    c.V0 = oldValue126 + oldValue127;
                    if (CpuTracking)
                        PgxpCpu.Add(2, 2, 3, c.V0, oldValue126, oldValue127);
                    if (c.S0 == c.V0)
                    {
                        c.A0 = c.S1;
                        if (CpuTracking)
                            PgxpCpu.Move(4, 17, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S1;
                        if (CpuTracking)
                            PgxpCpu.Move(4, 17, c.A0);
                        c.A1 = 0x410;
                        if (CpuTracking)
                            PgxpCpu.Const(5, c.A1);
                        var oldValue128 = c.S0;
                        c.A2 = c.S0 << 1;
                        if (CpuTracking)
                            PgxpCpu.Sll(6, 16, 1, c.A2, oldValue128);
                        c.A3 = 0x0;
                        if (CpuTracking)
                            PgxpCpu.Move(7, 0, c.A3);
                        c.V1 = (uint)(short)b.ReadU16(c.S3 + 92);
                        if (CpuTracking)
                            PgxpCpu.Lh(3, c.S3 + 92, c.V1);
                        var currentSp129 = c.SP;
                        c.V0 = c.SP + 88;
                        if (CpuTracking)
                            PgxpCpu.Addi(2, 29, (short)88, c.V0, currentSp129);
                        b.WriteU32(c.SP + 20, c.S4);
                        if (CpuTracking)
                            PgxpCpu.Sw(20, c.SP + 20, c.S4);
                        b.WriteU32(c.SP + 24, c.V0);
                        if (CpuTracking)
                            PgxpCpu.Sw(2, c.SP + 24, c.V0);
                        b.WriteU32(c.SP + 16, c.V1);
                        if (CpuTracking)
                            PgxpCpu.Sw(3, c.SP + 16, c.V1);
                        c.RA = 0x80048d24;
                        if (CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                    }
                    var oldValue130 = c.S0;
                    c.S0 = c.S0 + (uint)1;
                    if (CpuTracking)
                        PgxpCpu.Addi(16, 16, (short)1, c.S0, oldValue130);
                    var oldValue131 = c.S0;
                    c.V0 = ((int)c.S0 < 63) ? 1u : 0u;
                    if (CpuTracking)
                        PgxpCpu.Slti(2, 16, (short)63, c.V0, oldValue131);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    var oldValue132 = c.S0;
                    var oldValue133 = c.S2;
                    c.LO = (uint)((int)oldValue132 * (int)oldValue133);
                    c.HI = (uint)(((ulong)((long)(int)oldValue132 * (long)(int)oldValue133)) >> 32);
                    if (CpuTracking)
                        PgxpCpu.Mult(16, 18,
                            c.HI, c.LO, oldValue132, oldValue133, true);
                }
                var oldValue134 = c.S0;
                var oldValue135 = c.S2;
                c.LO = (uint)((int)oldValue134 * (int)oldValue135);
                c.HI = (uint)(((ulong)((long)(int)oldValue134 * (long)(int)oldValue135)) >> 32);
                if (CpuTracking)
                    PgxpCpu.Mult(16, 18,
                        c.HI, c.LO, oldValue134, oldValue135, true);

                twoRowsDrawn = true;
            }
        }
        // The single run starts from S0 = 7, set above, and stops at 40: of the 33 values 7 to 39,
        // 11 are multiples of 3, so 22 shapes are drawn.
        if (!twoRowsDrawn)
        {
            c.S2 = 0x55550000;
            if (CpuTracking)
                PgxpCpu.Lui(18, c.S2);
            var prevRegisterNum136 = c.S2;
            c.S2 = c.S2 | 21846u;
            if (CpuTracking)
                PgxpCpu.Ori(18, 18, (ushort)21846, c.S2, prevRegisterNum136);
            c.S4 = 0x1;
            if (CpuTracking)
                PgxpCpu.Const(20, c.S4);
            var oldValue136 = c.S0;
            var oldValue137 = c.S2;
            c.LO = (uint)((int)oldValue136 * (int)oldValue137);
            c.HI = (uint)(((ulong)((long)(int)oldValue136 * (long)(int)oldValue137)) >> 32);
            if (CpuTracking)
                PgxpCpu.Mult(16, 18,
                    c.HI, c.LO, oldValue136, oldValue137, true);
            while (true)
            {
                Interrupts.Poll(c, m);
                var prevRegister139 = c.S0;
                c.V1 = (uint)((int)c.S0 >> 31);
                if (CpuTracking)
                    PgxpCpu.Sra(3, 16, 31, c.V1, prevRegister139);
                c.T0 = c.HI;
                if (CpuTracking)
                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                var oldValue140 = c.T0;
                var oldValue141 = c.V1;
                c.V1 = oldValue140 - oldValue141;
                if (CpuTracking)
                    PgxpCpu.Sub(3, 8, 3, c.V1, oldValue140, oldValue141);
                var oldValue142 = c.V1;
                c.V0 = c.V1 << 1;
                if (CpuTracking)
                    PgxpCpu.Sll(2, 3, 1, c.V0, oldValue142);
                var oldValue143 = c.V0;
                var oldValue144 = c.V1;
                c.V0 = oldValue143 + oldValue144;
                if (CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, oldValue143, oldValue144);
                if (c.S0 == c.V0)
                {
                    c.A0 = c.S1;
                    if (CpuTracking)
                        PgxpCpu.Move(4, 17, c.A0);
                }
                else
                {
                    c.A0 = c.S1;
                    if (CpuTracking)
                        PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = 0x410;
                    if (CpuTracking)
                        PgxpCpu.Const(5, c.A1);
                    var oldValue145 = c.S0;
                    c.A2 = c.S0 << 1;
                    if (CpuTracking)
                        PgxpCpu.Sll(6, 16, 1, c.A2, oldValue145);
                    c.A3 = 0x0;
                    if (CpuTracking)
                        PgxpCpu.Move(7, 0, c.A3);
                    c.V1 = (uint)(short)b.ReadU16(c.S3 + 92);
                    if (CpuTracking)
                        PgxpCpu.Lh(3, c.S3 + 92, c.V1);

                    var currentSp146 = c.SP;
                    c.V0 = c.SP + 88;
                    if (CpuTracking)
                        PgxpCpu.Addi(2, 29, (short)88, c.V0, currentSp146);
                    b.WriteU32(c.SP + 20, c.S4);
                    if (CpuTracking)
                        PgxpCpu.Sw(20, c.SP + 20, c.S4);
                    b.WriteU32(c.SP + 24, c.V0);
                    if (CpuTracking)
                        PgxpCpu.Sw(2, c.SP + 24, c.V0);
                    b.WriteU32(c.SP + 16, c.V1);
                    if (CpuTracking)
                        PgxpCpu.Sw(3, c.SP + 16, c.V1);
                    c.RA = 0x80048d90;
                    if (CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                }
                var oldValue147 = c.S0;
                c.S0 = c.S0 + (uint)1;
                if (CpuTracking)
                    PgxpCpu.Addi(16, 16, (short)1, c.S0, oldValue147);
                var oldValue148 = c.S0;
                c.V0 = ((int)c.S0 < 40) ? 1u : 0u;
                if (CpuTracking)
                    PgxpCpu.Slti(2, 16, (short)40, c.V0, oldValue148);
                if (c.V0 == 0u)
                {
                    break;
                }
                var oldValue149 = c.S0;
                var oldValue150 = c.S2;
                c.LO = (uint)((int)oldValue149 * (int)oldValue150);
                c.HI = (uint)(((ulong)((long)(int)oldValue149 * (long)(int)oldValue150)) >> 32);
                if (CpuTracking)
                    PgxpCpu.Mult(16, 18,
                        c.HI, c.LO, oldValue149, oldValue150, true);
            }
            var oldValue151 = c.S0;
            var oldValue152 = c.S2;
            c.LO = (uint)((int)oldValue151 * (int)oldValue152);
            c.HI = (uint)(((ulong)((long)(int)oldValue151 * (long)(int)oldValue152)) >> 32);
            if (CpuTracking)
                PgxpCpu.Mult(16, 18,
                    c.HI, c.LO, oldValue151, oldValue152, true);
        }
        // The closing call runs only when the state at S3+104 is 3 and the word at S3+352 is
        // nonzero; otherwise the routine goes straight to restoring registers.
        c.V1 = b.ReadU32(c.S3 + 104);
        if (CpuTracking)
            PgxpCpu.Lw(3, c.S3 + 104, c.V1);
        c.V0 = 3;
        if (CpuTracking)
            PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.V0 = b.ReadU32(c.S3 + 352);
            if (CpuTracking)
                PgxpCpu.Lw(2, c.S3 + 352, c.V0);
            if (c.V0 == 0u)
            {
                c.V0 = 0x80050000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80050000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // The second and third arguments are the signed halfwords at S3+376 and S3+378,
                // and the fourth is the word at S3+380, loaded last because A3 first carries
                // S3+384 to the stack.
                c.A1 = (uint)(short)b.ReadU16(c.S3 + 376);
                if (CpuTracking)
                    PgxpCpu.Lh(5, c.S3 + 376, c.A1);
                c.A2 = (uint)(short)b.ReadU16(c.S3 + 378);
                if (CpuTracking)
                    PgxpCpu.Lh(6, c.S3 + 378, c.A2);
                c.A3 = b.ReadU32(c.S3 + 384);
                if (CpuTracking)
                    PgxpCpu.Lw(7, c.S3 + 384, c.A3);
                // The global word at 0x80050000+5960 is set to 0 before the call.
                b.WriteU32(c.V0 + 5960, 0u);
                if (CpuTracking)
                    PgxpCpu.Sw(0, c.V0 + 5960, 0u);
                c.V0 = 0x80u;
                if (CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // Arguments five to nine go to SP+16 to SP+32: S3+384, the constant 0x80, 1, the
                // global at 0x80050000+11728 that was raised by 3 at the start, and the word at
                // S3+120.
                b.WriteU32(c.SP + 20, c.V0);
                if (CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 20, c.V0);
                c.V0 = 0x80050000;
                if (CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V1 = b.ReadU32(c.V0 + 11728);
                if (CpuTracking)
                    PgxpCpu.Lw(3, c.V0 + 11728, c.V1);
                c.V0 = 0x1u;
                if (CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.SP + 24, c.V0);
                if (CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 24, c.V0);
                b.WriteU32(c.SP + 16, c.A3);
                if (CpuTracking)
                    PgxpCpu.Sw(7, c.SP + 16, c.A3);
                b.WriteU32(c.SP + 28, c.V1);
                if (CpuTracking)
                    PgxpCpu.Sw(3, c.SP + 28, c.V1);
                c.V0 = b.ReadU32(c.S3 + 120);
                if (CpuTracking)
                    PgxpCpu.Lw(2, c.S3 + 120, c.V0);
                b.WriteU32(c.SP + 32, c.V0);
                if (CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 32, c.V0);
                c.A3 = b.ReadU32(c.S3 + 380);
                if (CpuTracking)
                    PgxpCpu.Lw(7, c.S3 + 380, c.A3);

                var currentS3 = c.S3;
                // The first argument is the address S3+148 inside the object, not a value read
                // from it.
                c.A0 = c.S3 + 148;
                if (CpuTracking)
                    PgxpCpu.Addi(4, 19, (short)148, c.A0, currentS3);
                c.RA = 0x80048e08;
                if (CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_8003AC64(c, m);
            }
        }
        // The saved registers are reloaded from the same slots used at entry, and SP is raised by
        // 136 last so those reads still use this frame's addresses.
        c.RA = b.ReadU32(c.SP + 132);
        if (CpuTracking)
            PgxpCpu.Lw(31, c.SP + 132, c.RA);
        c.S4 = b.ReadU32(c.SP + 128);
        if (CpuTracking)
            PgxpCpu.Lw(20, c.SP + 128, c.S4);
        c.S3 = b.ReadU32(c.SP + 124);
        if (CpuTracking)
            PgxpCpu.Lw(19, c.SP + 124, c.S3);
        c.S2 = b.ReadU32(c.SP + 120);
        if (CpuTracking)
            PgxpCpu.Lw(18, c.SP + 120, c.S2);
        c.S1 = b.ReadU32(c.SP + 116);
        if (CpuTracking)
            PgxpCpu.Lw(17, c.SP + 116, c.S1);
        c.S0 = b.ReadU32(c.SP + 112);
        if (CpuTracking)
            PgxpCpu.Lw(16, c.SP + 112, c.S0);
        var currentSp164 = c.SP;
        c.SP = c.SP + 136;
        if (CpuTracking)
            PgxpCpu.Addi(29, 29, (short)136, c.SP, currentSp164);
    }
}
