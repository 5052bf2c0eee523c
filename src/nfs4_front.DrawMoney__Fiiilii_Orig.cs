/*
 * Formats a money amount and an optional label into stack buffers and draws both, and also builds
 * a screen object, all as register-level translations of guest MIPS code over a shared CpuContext
 * and PSMemory. Each body moves arguments through A0–A3 and the callee-saved S registers, calls
 * other translated routines with RA loaded with a guest return address, and restores saved
 * registers before releasing its frame. When Pgxp.CpuTracking is on, each register and memory step
 * is mirrored to PgxpCpu using MIPS register numbers (29 = SP, 31 = RA, 4–7 = A0–A3, 16–19 =
 * S0–S3), so the tracker's state stays in step with the values. The public entry points first look
 * in the shared __HookSlots table and run a registered hook in place of the _Orig body.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Takes a selector in A2 and an amount in A3, plus two words from the caller's stack at entry
    /// SP+16 and SP+20. The low halves of A0 and A1 become the two short arguments of both text
    /// draws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawMoney__Fiiilii_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint sp = c.SP;
        // The frame is 160 bytes. SP+16 and SP+20 hold outgoing stack arguments, SP+24 holds the
        // label text and SP+80 holds the money text. SP+136 through SP+152 hold the saved S0, S1,
        // S2, S3 and RA.
        c.SP = c.SP - 160u;
        if (Pgxp.CpuTracking)
        {
            // 65376 read as a short is -160, which matches the subtraction above.
            PgxpCpu.Addi(29, 29, unchecked(unchecked((short)(65376))), c.SP, sp);
        }

        ps.WriteU32(c.SP + 140u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 140u, c.S1);
        }

        // A0, A1 and A3 are moved into S1, S3 and S2 because the calls below overwrite the
        // argument registers. The old S values were saved first so the epilogue can put them back.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 4, c.S1);
        }

        ps.WriteU32(c.SP + 148u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 148u, c.S3);
        }

        c.S3 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 5, c.S3);
        }

        ps.WriteU32(c.SP + 144u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 144u, c.S2);
        }

        c.S2 = c.A3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 7, c.S2);
        }

        // A2 selects the label. 6 picks text entry 136, 9 picks 137 (tested only when A2 >= 7), 3
        // picks 135 (tested only when A2 < 7), and any other value skips the label. For example,
        // A2 = 9 fails the test against 6, gives 0 from the signed compare with 7, and then
        // matches 9.
        c.V0 = 6u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }

        ps.WriteU32(c.SP + 152u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 152u, c.RA);
        }

        if (c.A2 == c.V0)
        {
            // Each branch saves S0 before reusing it, so the common epilogue can restore it from
            // SP+136 whichever path ran.
            ps.WriteU32(c.SP + 136u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 136u, c.S0);
            }

            c.A0 = 136u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }

            c.RA = 2147719940u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // The V0 returned here is passed to sprintf as A1, so the label is the text that
            // TextSys_Word__Fi yields for entry 136, formatted into the buffer at SP+24 with A2
            // and A3 both 0.
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            uint e6 = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 24, c.A0, e6);
            }

            c.A1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 2, c.A1);
            }

            c.A2 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, c.A2);
            }

            c.A3 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 6, c.A3);
            }

            c.RA = 2147719960u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.sprintf(c, m);
            uint e7 = c.SP;
            // S0 keeps the money buffer address across FeTools_FormatMoney__FPcl. This relies on
            // S0 being a callee-saved register.
            c.S0 = c.SP + 80u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 29, 80, c.S0, e7);
            }

            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
        }
        else
        {
            ps.WriteU32(c.SP + 136u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 136u, c.S0);
            }

            uint hi = c.A2;
            // The compare is signed, so a negative A2 counts as less than 7 and falls to the test
            // against 3.
            c.V0 = (uint)(((int)c.A2 < 7 ? 1 : 0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 6, 7, c.V0, hi);
            }

            if (c.V0 == 0u)
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                c.V0 = 9u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                if (c.A2 == c.V0)
                {
                    uint e2 = c.SP;
                    c.S0 = c.SP + 80u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 29, 80, c.S0, e2);
                    }

                    c.A0 = 137u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }

                    c.RA = 2147719976u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }

                    nfs4_nfs4.TextSys_Word__Fi(c, m);
                    // On this path a zero is also placed in the first outgoing stack-argument slot
                    // before sprintf runs.
                    ps.WriteU32(c.SP + 16u, 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    }

                    uint e8 = c.SP;
                    c.A0 = c.SP + 24u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 24, c.A0, e8);
                    }

                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 2, c.A1);
                    }

                    c.A2 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 0, c.A2);
                    }

                    c.A3 = c.A2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(7, 6, c.A3);
                    }

                    c.RA = 2147720000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }

                    nfs4_nfs4.sprintf(c, m);
                    uint e9 = c.SP;
                    c.S0 = c.SP + 80u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 29, 80, c.S0, e9);
                    }

                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                }
                else
                {
                    // No label text is produced for an unmatched selector, and only the money
                    // buffer address is set up.
                    uint e3 = c.SP;
                    c.S0 = c.SP + 80u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 29, 80, c.S0, e3);
                    }

                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                }
            }
            else
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                if (c.A2 == c.V0)
                {
                    uint e0 = c.SP;
                    c.S0 = c.SP + 80u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 29, 80, c.S0, e0);
                    }

                    // Entry 135 is used when A2 is 3. The string it yields becomes the sprintf
                    // format written into SP+24, as on the other label paths.
                    c.A0 = 135u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }

                    c.RA = 2147719908u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }

                    nfs4_nfs4.TextSys_Word__Fi(c, m);
                    uint e4 = c.SP;
                    c.A0 = c.SP + 24u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 24, c.A0, e4);
                    }

                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 2, c.A1);
                    }

                    c.A2 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 0, c.A2);
                    }

                    c.RA = 2147719924u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }

                    nfs4_nfs4.sprintf(c, m);
                    uint e5 = c.SP;
                    c.S0 = c.SP + 80u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 29, 80, c.S0, e5);
                    }

                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                }
                else
                {
                    uint e1 = c.SP;
                    c.S0 = c.SP + 80u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 29, 80, c.S0, e1);
                    }

                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                }
            }
        }

        // The amount saved from the entry A3 becomes the second argument.
        // FeTools_FormatMoney__FPcl gets the SP+80 buffer in A0.
        c.A1 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 18, c.A1);
        }

        c.RA = 2147720016u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        FeTools_FormatMoney__FPcl(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }

        uint cue = c.S1;
        // Shifting left and then arithmetic-right by 16 sign-extends the low halfword. For
        // example, an entry A0 of 0x0001FFF6 becomes 0xFFFFFFF6, which is -10. The saved A1 gets
        // the same treatment below, and both results stay in S1 and S0 so the second draw can
        // reuse them.
        c.S1 = unchecked(c.S1 << 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(17, 17, 16, c.S1, cue);
        }

        uint dir = c.S1;
        c.S1 = unchecked((uint)((short)((int)c.S1 >> 16)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(17, 17, 16, c.S1, dir);
        }

        c.A1 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 17, c.A1);
        }

        uint emm = c.S3;
        c.S0 = unchecked(c.S3 << 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(16, 19, 16, c.S0, emm);
        }

        uint emn = c.S0;
        c.S0 = unchecked((uint)((short)((int)c.S0 >> 16)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(16, 16, 16, c.S0, emn);
        }

        c.A2 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 16, c.A2);
        }

        // SP+176 is the entry SP+16, the caller's first stack argument, and it goes to the money
        // draw. SP+180 (entry SP+20) goes to the label draw instead.
        c.A3 = ps.ReadU32(c.SP + 176u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(7, c.SP + 176u, c.A3);
        }

        c.S2 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(18, c.S2);
        }

        // Both draws get 0 and 1 as their fifth and sixth arguments in SP+16 and SP+20. These
        // slots are written again before each call.
        ps.WriteU32(c.SP + 16u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 16u, 0u);
        }

        ps.WriteU32(c.SP + 20u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 20u, c.S2);
        }

        c.RA = 2147720064u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        // The money text is drawn first. The label at SP+24 is then drawn with the same two short
        // arguments.
        FETextRender_FullTextRGB__FPcssics(c, m);
        uint emo = c.SP;
        c.A0 = c.SP + 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 24, c.A0, emo);
        }

        c.A1 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 17, c.A1);
        }

        c.A3 = ps.ReadU32(c.SP + 180u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(7, c.SP + 180u, c.A3);
        }

        c.A2 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 16, c.A2);
        }

        ps.WriteU32(c.SP + 16u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 16u, 0u);
        }

        ps.WriteU32(c.SP + 20u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 20u, c.S2);
        }

        c.RA = 2147720092u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        FETextRender_FullTextRGB__FPcssics(c, m);
        // Registers are restored from the same offsets the prologue used before the 160-byte frame
        // is released, so the caller sees its S registers and RA unchanged.
        c.RA = ps.ReadU32(c.SP + 152u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 152u, c.RA);
        }

        c.S3 = ps.ReadU32(c.SP + 148u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 148u, c.S3);
        }

        c.S2 = ps.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 144u, c.S2);
        }

        c.S1 = ps.ReadU32(c.SP + 140u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 140u, c.S1);
        }

        c.S0 = ps.ReadU32(c.SP + 136u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 136u, c.S0);
        }

        uint emp = c.SP;
        c.SP = c.SP + 160u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 160, c.SP, emp);
        }
    }

    /// <summary>
    /// Runs the delegate in __HookSlots[623] instead of the body when one is registered. The hook
    /// then fully replaces the body, including the frame setup and the value left in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(623)]
    public static void __26tScreenTournamentStandings(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[623];
        if (hook != null)
        {
            hook(c, m);
            return;
        }

        __26tScreenTournamentStandings_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __26tScreenTournamentStandings_Orig(CpuContext c, IMemory m)
    {
        // Takes an object pointer in A0, runs __7tScreen on it, writes two fields, and leaves the
        // same pointer in V0.
        PSMemory ps = (PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked(unchecked((short)(65512))), c.SP, sp);
        }

        ps.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }

        ps.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        }

        // The pointer is kept in S0 because the __7tScreen call can change the argument and result
        // registers. A0 still holds the pointer for that call.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }

        c.RA = 2147720140u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        __7tScreen(c, m);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 16, c.V0);
        }

        // The lui and addi pair builds 0x80020000 + 6640 = 0x800219F0. It is stored at offset 96
        // after __7tScreen returns, so it takes precedence over any value that call left there.
        // Offset 132 is then cleared to zero.
        c.V1 = 2147549184u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }

        uint hi = c.V1;
        c.V1 = c.V1 + 6640u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, 6640, c.V1, hi);
        }

        ps.WriteU32(c.V0 + 96u, c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.V0 + 96u, c.V1);
        }

        ps.WriteU32(c.V0 + 132u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.V0 + 132u, 0u);
        }

        c.RA = ps.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        }

        c.S0 = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }

        // V0 still holds the object pointer when the frame is released.
        uint lo = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, lo);
        }
    }

    /// <summary>
    /// Uses the same dispatch with slot 624. With no hook registered, it runs
    /// Initialize__26tScreenTournamentStandings_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(624)]
    public static void Initialize__26tScreenTournamentStandings(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[624];
        if (hook != null)
        {
            hook(c, m);
            return;
        }

        Initialize__26tScreenTournamentStandings_Orig(c, m);
    }
}
