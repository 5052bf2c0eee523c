/*
 * Plays a sound, works out a level value for the current audio menu item, moves a fade counter up
 * or down, prints the level as text while that counter is below its ceiling, and draws 32 shapes.
 * All state flows through the CPU context c (registers and stack pointer) and the memory m.
 * Arguments go in A0–A3, further arguments are written at SP+16 and up, and results come back in
 * V0. Two words at offsets 11632 and 11636 from one global base persist between calls: the last
 * non-negative level and the fade counter. When Pgxp.CpuTracking is on, every register or memory
 * step is reported to PgxpCpu with the same operands, so its tracked state follows the real
 * values.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawBackground__12tScreenAudio_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast throws InvalidCastException unless m is a PSMemory, so callers must pass that
        // concrete type.
        var ps = (PSMemory)m;
        uint prev;
        uint prev2;
        prev = c.SP;
        // The 312-byte frame holds outgoing stack arguments at SP+16 to SP+24, a text buffer from
        // SP+32, and the saved registers from SP+288 to SP+304.
        c.SP = c.SP - 312;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-312), c.SP, prev);
        }
        // RA is saved because every call below overwrites it. S0–S3 are saved because this method
        // reuses them as locals. All five are reloaded from the same slots before SP is released.
        ps.WriteU32((uint)(c.SP + 304), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, (uint)(c.SP + 304), c.RA);
        }
        ps.WriteU32((uint)(c.SP + 300), c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, (uint)(c.SP + 300), c.S3);
        }
        ps.WriteU32((uint)(c.SP + 296), c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, (uint)(c.SP + 296), c.S2);
        }
        ps.WriteU32((uint)(c.SP + 292), c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, (uint)(c.SP + 292), c.S1);
        }
        ps.WriteU32((uint)(c.SP + 288), c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, (uint)(c.SP + 288), c.S0);
        }
        // RA is loaded with a fixed value before each call, as the called code expects one there.
        c.RA = 2147771100;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // PlaySound receives A0–A3 exactly as this method received them, since nothing sets them
        // first.
        PlaySound__12tScreenAudio(c, m);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // The word at base+7904 is a pointer. Adding 10208 gives the object whose fields are read
        // next, and the same sum is passed to TransitionIsFinished further down.
        c.V0 = ps.ReadU32((uint)(c.V0 + 7904));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, (uint)(c.V0 + 7904), c.V0);
        }
        c.V1 = c.V0 + 10208;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 2, (short)(10208), c.V1, c.V0);
        }
        // The word at object+116 is halved with an arithmetic shift, so negative values stay
        // negative: 200 becomes 100 and -7 becomes -4.
        c.V0 = ps.ReadU32((uint)(c.V1 + 116));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, (uint)(c.V1 + 116), c.V0);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 1, c.V0, prev);
        }
        c.S3 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 2, c.S3);
        }
        // Only the low 16 bits, sign-extended, are tested. If they are 129 or more, S3 is set to
        // 128, so 300 halves to 150 and then clamps to 128. Otherwise S3 keeps the halved value,
        // and only its low 16 bits are used later.
        prev = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 16, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 16, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 2, (short)(129), c.V0, prev);
        }
        if (c.V0 == 0)
        {
            c.S3 = 128;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(19, c.S3);
            }
        }
        // The signed halfword at object+8 is used as an index. The unsigned compare accepts only 0
        // to 4: a negative index such as -1 becomes a huge unsigned value and fails. Outside that
        // range S0 stays -1, meaning no level from a slider.
        c.V1 = (uint)(short)ps.ReadU16((uint)(c.V1 + 8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, (uint)(c.V1 + 8), c.V1);
        }
        c.V0 = (uint)(c.V1 < 5 ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 3, (ushort)(5), c.V0, c.V1);
        }
        if (c.V0 == 0)
        {
            c.S0 = uint.MaxValue;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(16, c.S0);
            }
        }
        else
        {
            c.S0 = uint.MaxValue;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(16, c.S0);
            }
            // The table entry is read from the word at base+8424 plus index*4.
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = c.V0 + 8424;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)(8424), c.V0, c.V0 - 8424);
            }
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            }
            prev = c.V1;
            prev2 = c.V0;
            c.V1 = prev + prev2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, prev, prev2);
            }
            c.V0 = ps.ReadU32((uint)(c.V1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (uint)(c.V1), c.V0);
            }
            // Each of the five known entries picks an offset from the pointer, starting at 9676
            // and rising by 56 per entry up to 9900. Any other entry is handed to Dispatcher.Call
            // with that value, and the method returns at once, so nothing below runs.
            uint sliderOffset;
            switch (c.V0)
            {
                case 2147771208:
                    sliderOffset = 9676;
                    break;
                case 2147771224:
                    sliderOffset = 9732;
                    break;
                case 2147771240:
                    sliderOffset = 9788;
                    break;
                case 2147771256:
                    sliderOffset = 9844;
                    break;
                case 2147771272:
                    sliderOffset = 9900;
                    break;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // A0 becomes pointer+offset for Percentage. Its V0 result becomes S0 and may be
            // negative.
            c.A0 = ps.ReadU32((uint)(c.V0 + 7904));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, (uint)(c.V0 + 7904), c.A0);
            }
            prev = c.A0;
            c.A0 = c.A0 + sliderOffset;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, (short)sliderOffset, c.A0, prev);
            }
            c.RA = 2147771296;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Percentage__29tMenuItemLeftRightAudioSlider(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }
        }
        // A non-negative S0 is stored at base+11632 and shown. A negative S0 falls back to the
        // stored word, which is shown only if it is non-negative. Example: S0 = -1 with 70 stored
        // shows 70.
        bool showLevel;
        if ((int)c.S0 < 0)
        {
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = ps.ReadU32((uint)(c.V0 + 11632));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (uint)(c.V0 + 11632), c.V0);
            }
            showLevel = (int)c.V0 >= 0;
        }
        else
        {
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            ps.WriteU32((uint)(c.V0 + 11632), c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, (uint)(c.V0 + 11632), c.S0);
            }
            showLevel = true;
        }
        if (showLevel)
        {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            bool fadeDown;
            // When S0 is exactly -1, the counter rises. Otherwise TransitionIsFinished is called
            // on the object. V0 ^ 1 is zero only when it returned 1, and then the counter falls by
            // 4; any other return makes it rise by 4.
            if (c.S0 == c.V0)
            {
                c.V1 = 2147811328;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                fadeDown = false;
            }
            else
            {
                c.V1 = 2147811328;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.A0 = ps.ReadU32((uint)(c.V0 + 7904));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, (uint)(c.V0 + 7904), c.A0);
                }
                c.A0 = c.A0 + 10208;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)(10208), c.A0, c.A0 - 10208);
                }
                c.RA = 2147771360;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                TransitionIsFinished__12tOptionsMenu(c, m);
                prev = c.V0;
                c.V0 = c.V0 ^ 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 2, (ushort)(1), c.V0, prev);
                }
                c.V1 = 2147811328;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                fadeDown = c.V0 == 0;
            }
            // The counter at base+11636 moves by 4 and is written back. It is then reread and
            // clamped, first to at most 128 and then to at least 0. The clamped value is written
            // again below, so the stored counter stays in 0–128. Examples: 126 rising gives 130,
            // stored as 128; 2 falling gives -2, stored as 0.
            c.V0 = ps.ReadU32((uint)(c.V1 + 11636));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (uint)(c.V1 + 11636), c.V0);
            }
            if (fadeDown)
            {
                prev = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-4), c.V0, prev);
                }
            }
            else
            {
                prev = c.V0;
                c.V0 = c.V0 + 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(4), c.V0, prev);
                }
            }
            ps.WriteU32((uint)(c.V1 + 11636), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, (uint)(c.V1 + 11636), c.V0);
            }
            c.S1 = 2147811328;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(17, c.S1);
            }
            c.A3 = ps.ReadU32((uint)(c.S1 + 11636));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(7, (uint)(c.S1 + 11636), c.A3);
            }
            c.V0 = (uint)((int)c.A3 < 129 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 7, (short)(129), c.V0, c.A3);
            }
            if (c.V0 == 0)
            {
                c.A3 = 128;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, c.A3);
                }
            }
            if ((int)c.A3 < 0)
            {
                c.A3 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }
            }
            // CalcFadeVal receives A0 = a word from the table at base+6992, A1 = 0, A2 = S3's low
            // 16 bits sign-extended, and A3 = the clamped counter. The table is indexed by the
            // byte at base+6857 times 4.
            c.A1 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.A2 = c.S3 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(6, 19, 16, c.A2, c.S3);
            }
            c.V1 = 2147811328;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // The byte is read unsigned, so the index is 0–255. Its PGXP tracking is invalidated
            // rather than copied.
            c.V0 = ps.ReadU8((uint)(c.V0 + 6857));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = c.V1 + 6992;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)(6992), c.V1, c.V1 - 6992);
            }
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            }
            prev = c.V0;
            prev2 = c.V1;
            c.V0 = prev + prev2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, prev, prev2);
            }
            c.A0 = ps.ReadU32((uint)(c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, (uint)(c.V0), c.A0);
            }
            prev = c.A2;
            c.A2 = (uint)((int)c.A2 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(6, 6, 16, c.A2, prev);
            }
            // The clamped counter is stored after the earlier unclamped store, so the in-range
            // value is the one that persists.
            ps.WriteU32((uint)(c.S1 + 11636), c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(7, (uint)(c.S1 + 11636), c.A3);
            }
            c.RA = 2147771488;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CalcFadeVal__Fiiii(c, m);
            // The CalcFadeVal result is kept in S2 for the text call. sprintf then writes into the
            // buffer at SP+32, using the format at base+8412 and the level in A2. The buffer can
            // reach SP+288, which gives 256 bytes.
            c.A2 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 16, c.A2);
            }
            c.S2 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 2, c.S2);
            }
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.A1 = c.V0 + 8412;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 2, (short)(8412), c.A1, c.V0);
            }
            // When S0 is negative, the stored level at base+11632 is printed instead, matching the
            // value that made the text visible.
            if ((int)c.A2 < 0)
            {
                c.V0 = 2147811328;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.A2 = ps.ReadU32((uint)(c.V0 + 11632));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, (uint)(c.V0 + 11632), c.A2);
                }
            }
            c.A0 = c.SP + 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, (short)(32), c.A0, c.SP);
            }
            c.RA = 2147771524;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.sprintf(c, m);
            c.V1 = ps.ReadU32((uint)(c.S1 + 11636));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, (uint)(c.S1 + 11636), c.V1);
            }
            c.V0 = 128;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Text is drawn only while the counter is not exactly 128, so it stops once the
            // counter sits at its ceiling.
            if (c.V1 != c.V0)
            {
                // Both helpers take 477 in A0. A0 is set again after the first call because that
                // call may change it. Each result is cut to a signed 16-bit value and becomes the
                // second or third text argument.
                c.A0 = 477;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.RA = 2147771548;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.func_800B9F58(c, m);
                c.A0 = 477;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.S0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(16, 2, 16, c.S0, c.V0);
                }
                prev = c.S0;
                c.S0 = (uint)((int)c.S0 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(16, 16, 16, c.S0, prev);
                }
                c.RA = 2147771564;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.func_800B9F78(c, m);
                c.A0 = c.SP + 32;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, (short)(32), c.A0, c.SP);
                }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 16, c.A1);
                }
                prev = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                }
                c.A2 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(6, 2, 16, c.A2, c.V0);
                }
                c.A3 = c.S2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 18, c.A3);
                }
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // The fifth and sixth arguments go on the stack: 0 at SP+16 and 1 at SP+20. The A3
                // argument is the CalcFadeVal result.
                ps.WriteU32((uint)(c.SP + 16), 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, (uint)(c.SP + 16), 0);
                }
                ps.WriteU32((uint)(c.SP + 20), c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, (uint)(c.SP + 20), c.V0);
                }
                c.RA = 2147771600;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                FETextRender_FullTextRGB__FPcssics(c, m);
            }
        }
        // The loop makes 32 calls with i from 0 to 31. A0 is i+6, covering 6 to 37. A1 is 1 and A2
        // and A3 are 0. The stack arguments are S1, 0 and 0.
        c.S0 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 0, c.S0);
        }
        c.V0 = c.S3 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 19, 16, c.V0, c.S3);
        }
        // S1 is S3's low 16 bits sign-extended, computed once and passed unchanged on every
        // iteration.
        c.S1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(17, 2, 16, c.S1, c.V0);
        }
        c.A0 = c.S0 + 6;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 16, (short)(6), c.A0, c.S0);
        }
        while (true)
        {
            // Polling at the top of each iteration lets pending interrupts be serviced during the
            // 32 draw calls.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A1 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.A2 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, c.A2);
            }
            c.A3 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 6, c.A3);
            }
            ps.WriteU32((uint)(c.SP + 16), c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, (uint)(c.SP + 16), c.S1);
            }
            ps.WriteU32((uint)(c.SP + 20), 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, (uint)(c.SP + 20), 0);
            }
            ps.WriteU32((uint)(c.SP + 24), 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, (uint)(c.SP + 24), 0);
            }
            c.RA = 2147771644;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            prev = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, (short)(1), c.S0, prev);
            }
            // The loop ends once the incremented i reaches 32; otherwise A0 is set for the next
            // call.
            c.V0 = (uint)((int)c.S0 < 32 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 16, (short)(32), c.V0, c.S0);
            }
            if (c.V0 == 0)
            {
                break;
            }
            c.A0 = c.S0 + 6;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 16, (short)(6), c.A0, c.S0);
            }
        }
        // After the loop, A0 ends as 38, and nothing below reads it.
        c.A0 = c.S0 + 6;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 16, (short)(6), c.A0, c.S0);
        }
        // The saved registers come back from the slots filled at entry, and the 312-byte frame is
        // released last.
        c.RA = ps.ReadU32((uint)(c.SP + 304));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)(c.SP + 304), c.RA);
        }
        c.S3 = ps.ReadU32((uint)(c.SP + 300));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, (uint)(c.SP + 300), c.S3);
        }
        c.S2 = ps.ReadU32((uint)(c.SP + 296));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, (uint)(c.SP + 296), c.S2);
        }
        c.S1 = ps.ReadU32((uint)(c.SP + 292));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, (uint)(c.SP + 292), c.S1);
        }
        c.S0 = ps.ReadU32((uint)(c.SP + 288));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, (uint)(c.SP + 288), c.S0);
        }
        prev = c.SP;
        c.SP = c.SP + 312;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(312), c.SP, prev);
        }
    }
}
