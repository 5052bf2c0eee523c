/*
 * Checks a state byte and a running counter, turns the time elapsed since the byte last changed
 * into a falling value, and may draw three numbers with it. It first passes the word at GP+5132 to
 * func_800BEDAC and ends by passing the same word to Draw_StopRenderingView__Fi. In between, when
 * the state byte differs from the copy kept at GP+5057, the routine stores the new byte there and
 * stores the counter word at GP+6348, so elapsed time restarts from zero. When tracking is on,
 * each step is mirrored to PgxpCpu by register number. BigBTCTime__Fi calls an installed hook for
 * slot 1532 if there is one, and otherwise calls BigBTCTime__Fi_Orig.
 */
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Hud_Render321Go__Fv_Orig(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            // This cast throws InvalidCastException if m is not a PSMemory, so callers must pass
            // that type.
            global::RecompOne.Runtime.Memory.PSMemory psm = (global::RecompOne.Runtime.Memory.PSMemory)m;
            uint old_sp = c.SP;
            // Reserves a 48-byte frame. SP+16 and SP+20 hold the fifth and sixth call arguments,
            // and SP+24 to SP+44 hold the saved S0–S4 and RA.
            c.SP = unchecked(c.SP - 48u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-48), c.SP, old_sp);
            // A0 keeps this word for the store below and as the argument to func_800BEDAC, because
            // nothing in between changes A0.
            c.A0 = psm.ReadU32(unchecked(c.GP + 5132u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.GP + 5132u), c.A0);
            c.V0 = 2148663296u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // RA and S0–S4 are saved because this routine overwrites them and makes calls. They
            // are reloaded from the same slots before the frame is released.
            psm.WriteU32(unchecked(c.SP + 44u), c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + 44u), c.RA);
            psm.WriteU32(unchecked(c.SP + 40u), c.S4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, unchecked(c.SP + 40u), c.S4);
            psm.WriteU32(unchecked(c.SP + 36u), c.S3); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, unchecked(c.SP + 36u), c.S3);
            psm.WriteU32(unchecked(c.SP + 32u), c.S2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, unchecked(c.SP + 32u), c.S2);
            psm.WriteU32(unchecked(c.SP + 28u), c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, unchecked(c.SP + 28u), c.S1);
            psm.WriteU32(unchecked(c.SP + 24u), c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + 24u), c.S0);
            psm.WriteU32(unchecked(c.V0 - 32204u), c.A0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, unchecked(c.V0 - 32204u), c.A0);
            // RA gets a fixed value before each call, as the MIPS call convention does, so a
            // callee that saves and restores RA sees a consistent value.
            c.RA = 2148371044u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_800BEDAC(c, m);
            c.V0 = psm.ReadU32(unchecked(c.GP + 6352u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.GP + 6352u), c.V0);
            // V1 gets the stored copy of the state byte, sign-extended. A0 then gets the current
            // byte from a fixed address, zero-extended, and the two are compared.
            c.V1 = (uint)(sbyte)psm.ReadU8(unchecked(c.GP + 5057u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.A0 = 2148794368u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            c.A0 = psm.ReadU8(unchecked(c.A0 - 9936u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
            // S3 gets the signed halfword at offset 70 of the record that GP+6352 points to. S3 is
            // callee-saved, so the value survives the draw calls and is passed as the second
            // argument to each one.
            c.S3 = (uint)(short)psm.ReadU16(unchecked(c.V0 + 70u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(19, unchecked(c.V0 + 70u), c.S3);
            // When the byte is unchanged, the start time at GP+6348 stays as it is and elapsed
            // time keeps growing. Both branches set S4 to 160.
            if (c.V1 == c.A0)
            {
                c.S4 = 160u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(20, c.S4);
            }
            else
            {
                // When the byte has changed, the new byte goes to GP+5057 and the current counter
                // goes to GP+6348. The elapsed time computed below is then 0 on this call.
                c.S4 = 160u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(20, c.S4);
                c.V0 = 2148794368u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                c.V0 = psm.ReadU32(unchecked(c.V0 - 4212u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.V0 - 4212u), c.V0);
                psm.WriteU8(unchecked(c.GP + 5057u), (byte)c.A0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.GP + 5057u), c.A0);
                psm.WriteU32(unchecked(c.GP + 6348u), c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.GP + 6348u), c.V0);
            }
            c.V0 = 2148794368u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = psm.ReadU32(unchecked(c.V0 - 4212u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.V0 - 4212u), c.V0);
            c.V1 = psm.ReadU32(unchecked(c.GP + 6348u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.GP + 6348u), c.V1);
            {
                // Elapsed time is an unsigned difference. If the counter is below the stored
                // start, the result wraps to a large value and takes the at-least-100 path.
                uint a = c.V0, b = c.V1; c.V1 = unchecked(a - b); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 2, 3, c.V1, a, b);
            }
            c.V0 = 4u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // A0 still holds the current state byte. The value 4 selects the 8000/80 scale, and
            // any other value selects 6000/60.
            if (c.A0 != c.V0)
            {
                uint t = c.V1;
                // This is an unsigned compare, so elapsed values of 100 or more, and wrapped
                // values, all give a result of 0.
                c.V0 = (c.V1 < 100u) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, (ushort)100, c.V0, t);
                if (c.V0 == 0u)
                {
                    uint t0 = c.V1; c.V0 = unchecked(c.V1 << 4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, t0);
                    // Once elapsed time reaches 100, S1 is 0.
                    c.S1 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
                }
                else
                {
                    {
                        // These steps compute 16e − e = 15e, then 15e × 4 = 60e, so S1 = 6000 −
                        // 60e. For example, e = 10 gives 5400, and e = 99 gives 60.
                        uint t0 = c.V1; c.V0 = unchecked(c.V1 << 4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, t0);
                    }
                    {
                        uint a = c.V0, b = c.V1; c.V0 = unchecked(a - b); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, a, b);
                    }
                    {
                        uint t0 = c.V0; c.V0 = unchecked(c.V0 << 2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, t0);
                    }
                    c.V1 = 6000u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                    {
                        uint a = c.V1, b = c.V0; c.S1 = unchecked(a - b); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(17, 3, 2, c.S1, a, b);
                    }
                }
            }
            else
            {
                uint t = c.V1; c.V0 = (c.V1 < 100u) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, (ushort)100, c.V0, t);
                if (c.V0 == 0u)
                {
                    uint t0 = c.V1; c.V0 = unchecked(c.V1 << 2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, t0);
                    // Once elapsed time reaches 100, S1 is 0 on this path as well.
                    c.S1 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
                }
                else
                {
                    {
                        // These steps compute 4e + e = 5e, then 5e × 16 = 80e, so S1 = 8000 − 80e.
                        // For example, e = 50 gives 4000, and e = 99 gives 80.
                        uint t0 = c.V1; c.V0 = unchecked(c.V1 << 2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, t0);
                    }
                    {
                        uint a = c.V0, b = c.V1; c.V0 = unchecked(a + b); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, a, b);
                    }
                    {
                        uint t0 = c.V0; c.V0 = unchecked(c.V0 << 4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, t0);
                    }
                    c.V1 = 8000u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                    {
                        uint a = c.V1, b = c.V0; c.S1 = unchecked(a - b); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(17, 3, 2, c.S1, a, b);
                    }
                }
            }
            c.V1 = 2148794368u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            // The state byte is read again from the same address. No call has run since the last
            // read, so it matches A0.
            c.V1 = psm.ReadU8(unchecked(c.V1 - 9936u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = 4u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // When the byte equals 4, S2 = 4 − 4 = 0 and no numbers are drawn. Control goes
            // straight to the final stop call.
            if (c.V1 == c.V0)
            {
                uint a = c.V0, b = c.V1; c.S2 = unchecked(a - b); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(18, 2, 3, c.S2, a, b);
            }
            else
            {
                {
                    // S2 = 4 − byte, so byte 1 gives 3 and byte 3 gives 1. S2 is passed as the
                    // third argument to every draw.
                    uint a = c.V0, b = c.V1; c.S2 = unchecked(a - b); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(18, 2, 3, c.S2, a, b);
                }
                {
                    // The three draws use S4 = 160 as a base with offsets −88, −25 and +38, giving
                    // first arguments of 72, 135 and 198.
                    uint t = c.S4; c.A0 = unchecked(c.S4 - 88u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 20, (short)(-88), c.A0, t);
                }
                c.A1 = c.S3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, c.A1);
                c.A2 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 18, c.A2);
                c.A3 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 17, c.A3);
                // S0 = 1 is kept in a callee-saved register for the flag arguments. Under the MIPS
                // o32 convention, A0–A3 carry the first four arguments and SP+16 and SP+20 carry
                // the fifth and sixth. The first draw gets (1, 0).
                c.S0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                psm.WriteU32(unchecked(c.SP + 16u), c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + 16u), c.S0);
                psm.WriteU32(unchecked(c.SP + 20u), 0u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, unchecked(c.SP + 20u), 0u);
                c.RA = 2148371232u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Hud_Draw321Num__Fiiiiii(c, m);
                {
                    uint t = c.S4; c.A0 = unchecked(c.S4 - 25u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 20, (short)(-25), c.A0, t);
                }
                c.A1 = c.S3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, c.A1);
                c.A2 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 18, c.A2);
                c.A3 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 17, c.A3);
                // The second draw gets 0 for both stack arguments.
                psm.WriteU32(unchecked(c.SP + 16u), 0u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, unchecked(c.SP + 16u), 0u);
                psm.WriteU32(unchecked(c.SP + 20u), 0u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, unchecked(c.SP + 20u), 0u);
                c.RA = 2148371260u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Hud_Draw321Num__Fiiiiii(c, m);
                {
                    uint t = c.S4; c.A0 = unchecked(c.S4 + 38u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 20, (short)38, c.A0, t);
                }
                c.A1 = c.S3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, c.A1);
                c.A2 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 18, c.A2);
                c.A3 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 17, c.A3);
                psm.WriteU32(unchecked(c.SP + 16u), 0u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, unchecked(c.SP + 16u), 0u);
                // The third draw gets the reverse of the first: (0, 1).
                psm.WriteU32(unchecked(c.SP + 20u), c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + 20u), c.S0);
                c.RA = 2148371288u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Hud_Draw321Num__Fiiiiii(c, m);
            }
            // A0 is reloaded from GP+5132 because the calls may have overwritten argument
            // registers. This passes the same word that went to func_800BEDAC.
            c.A0 = psm.ReadU32(unchecked(c.GP + 5132u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.GP + 5132u), c.A0);
            c.RA = 2148371300u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            Draw_StopRenderingView__Fi(c, m);
            // RA and S4–S0 are restored from the frame so the caller gets its registers back
            // unchanged. The frame is then released.
            c.RA = psm.ReadU32(unchecked(c.SP + 44u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + 44u), c.RA);
            c.S4 = psm.ReadU32(unchecked(c.SP + 40u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, unchecked(c.SP + 40u), c.S4);
            c.S3 = psm.ReadU32(unchecked(c.SP + 36u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, unchecked(c.SP + 36u), c.S3);
            c.S2 = psm.ReadU32(unchecked(c.SP + 32u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, unchecked(c.SP + 32u), c.S2);
            c.S1 = psm.ReadU32(unchecked(c.SP + 28u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, unchecked(c.SP + 28u), c.S1);
            c.S0 = psm.ReadU32(unchecked(c.SP + 24u)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, unchecked(c.SP + 24u), c.S0);
            { uint old = c.SP; c.SP = unchecked(c.SP + 48u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)48, c.SP, old); }
            return;
        }

        /// <summary>
        /// Links this method to entry 1532 of __HookSlots, the entry read below.
        /// </summary>
        [global::RecompOne.Runtime.Modding.HookSlotAttribute(1532)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void BigBTCTime__Fi(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            // An installed delegate receives the same context and memory and runs in place of
            // BigBTCTime__Fi_Orig. The early return keeps both from running.
            var __s = __HookSlots[1532]; if (__s != null) { __s(c, m); return; }
            // Runs only when slot 1532 holds null.
            BigBTCTime__Fi_Orig(c, m);
        }
    }
}
