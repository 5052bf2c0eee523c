/*
 * Draws a configuration-screen arrow as two HorzVertLine passes. The object's address arrives in
 * A0, and a second pointer in A1 is passed to both passes. Each public entry first checks a hook
 * slot and otherwise runs its _Orig body. The body keeps the MIPS register and stack conventions
 * held in CpuContext, and it mirrors every register step to PgxpCpu when tracking is on. Before
 * each pass it writes a 16-bit value at offset 180 of the object, derived from the signed halfword
 * at offset 170 and the halfword at 168. It brackets the drawing with settrans and
 * FeDraw_SetABRMode calls, which it undoes at the end in reverse order.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// The HookSlot number matches the __HookSlots index read in the body below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(750)]
        public static void DrawArrow__23tScreenControllerConfigPs(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 750 replaces the whole body: the _Orig routine is not
            // run, so the hook must leave registers and memory as the caller expects.
            Action<CpuContext, IMemory>? hook = __HookSlots[750];
            if (hook != null) { hook(c, m); return; }
            DrawArrow__23tScreenControllerConfigPs_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawArrow__23tScreenControllerConfigPs_Orig(CpuContext c, IMemory m)
        {
            // Casts IMemory to PSMemory, so any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            uint _sp_entry = c.SP;
            // Opens a 32-byte frame. S0, S1 and RA are saved at offsets 16, 20 and 24 and reloaded
            // from there before the frame is released.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
            {
                // Each PgxpCpu call mirrors the step just before it, using MIPS register numbers
                // (29 is SP, 16 and 17 are S0 and S1, 31 is RA, 0 is the zero register). These
                // calls are skipped when tracking is off.
                PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, _sp_entry);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // S0 and S1 keep the two arguments across the calls below, because A0 and A1 are
            // reloaded as call arguments.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 5, c.S1);
            }
            c.A0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            }
            // Clears the halfword at offset 180 before anything is drawn. The branches below
            // overwrite it before each HorzVertLine pass that reads it.
            mem.WriteU16(c.S0 + 180u, (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.S0 + 180u, 0u);
            }
            // Before each call, RA is loaded with a constant return address, following the MIPS
            // jal convention.
            c.RA = 2147766604u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // settrans(1) followed by FeDraw_SetABRMode(0) sets up drawing for the arrow. The
            // routine ends with the same two calls with the arguments swapped, in reverse order.
            nfs4_nfs4.settrans(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            c.RA = 2147766612u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            FeDraw_SetABRMode__Fi(c, m);
            // The first pass runs only when the signed halfword that A1 points to is non-zero.
            c.V0 = (uint)(short)mem.ReadU16(c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S1, c.V0);
            }
            if (c.V0 != 0u)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 170u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0 + 170u, c.V0);
                }
                // A negative value at offset 170 selects a value computed from offset 168;
                // otherwise a flat 64 is stored.
                if ((int)c.V0 < 0)
                {
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.S0 + 168u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.S0 + 168u, c.V1);
                    }
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    uint _acc = c.V0;
                    ushort _rhs = (ushort)c.V1;
                    // The halfword from offset 168 is zero-extended, so this is 64 minus a value
                    // in 0..65535. For example, 20 gives 44, while 100 gives -36.
                    c.V0 = _acc - _rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 3, c.V0, _acc, c.V1);
                    }
                    mem.WriteU16(c.S0 + 180u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 180u, c.V0);
                    }
                    uint _sllR;
                    _sllR = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 16, c.V0, _sllR);
                    }
                    // Shifting left by 16 moves bit 15 of the stored value into the sign bit. A
                    // negative 16-bit result (such as -36 above) therefore takes the else branch,
                    // which resets offset 180 to 0.
                    if ((int)c.V0 >= 0)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                    }
                    else
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        mem.WriteU16(c.S0 + 180u, (ushort)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(0, c.S0 + 180u, 0u);
                        }
                    }
                }
                else
                {
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16(c.S0 + 180u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 180u, c.V0);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                }
                // First pass: HorzVertLine(object, A1 pointer, 1).
                c.A1 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 17, c.A1);
                }
                c.A2 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                c.RA = 2147766700u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                HorzVertLine__23tScreenControllerConfigPsb(c, m);
            }
            // The second pass recomputes offset 180 from the same fields, but with a base of 128
            // and a clamp to 0..64.
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 170u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0 + 170u, c.V0);
            }
            if ((int)c.V0 < 0)
            {
                c.V0 = 64u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V0 = mem.ReadU16(c.S0 + 168u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0 + 168u, c.V0);
                }
                c.V1 = 128u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                uint _acc;
                _acc = c.V1;
                ushort _rhs;
                _rhs = (ushort)c.V0;
                // For example, offset 168 holding 100 gives 28, holding 20 gives 108, and holding
                // 200 gives -72. A0 takes the low 16 bits, sign-extended, for the range tests
                // below.
                c.V1 = _acc - _rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 2, c.V1, _acc, c.V0);
                }
                uint _sllR;
                _sllR = c.V1;
                c.V0 = c.V1 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 16, c.V0, _sllR);
                }
                uint _sraV;
                _sraV = c.V0;
                c.A0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(4, 2, 16, c.A0, _sraV);
                }
                if ((int)c.A0 <= 0)
                {
                    // Both branches first store the unclamped low 16 bits. The store after the
                    // if/else overwrites that with the clamped value.
                    mem.WriteU16(c.S0 + 180u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.S0 + 180u, c.V1);
                    }
                }
                else
                {
                    mem.WriteU16(c.S0 + 180u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.S0 + 180u, c.V1);
                    }
                    uint _sltuS;
                    _sltuS = c.A0;
                    // V0 ends up as 64 whichever way this comparison goes. The clamp itself is
                    // decided by the tests that follow.
                    c.V0 = ((int)c.A0 < (int)64u) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 4, unchecked((short)64), c.V0, _sltuS);
                    }
                    if (c.V0 == 0u)
                    {
                        c.V0 = 64u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 64u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                }
                // When A0 is below 64, V0 keeps V1 if A0 is non-negative and becomes 0 if it is
                // negative; at 64 or above, V0 stays 64. With the examples above, 28 is kept, 108
                // becomes 64 and -72 becomes 0.
                if ((int)c.A0 < 64)
                {
                    if ((int)c.A0 >= 0)
                    {
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(2, 3, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(2, 3, c.V0);
                        }
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(2, 0, c.V0);
                        }
                    }
                }
            }
            else
            {
                // A non-negative offset 170 gives the full 64 for the second pass.
                c.V0 = 64u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // This clamped value is what the second pass sees at offset 180, and it remains there
            // after the routine returns.
            mem.WriteU16(c.S0 + 180u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 180u, c.V0);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 17, c.A1);
            }
            // Second pass: HorzVertLine(object, A1 pointer, 0).
            c.A2 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, c.A2);
            }
            c.RA = 2147766788u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            HorzVertLine__23tScreenControllerConfigPsb(c, m);
            c.A0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            c.RA = 2147766796u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // Restores the drawing state in the reverse order of the setup calls at the start.
            FeDraw_SetABRMode__Fi(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            c.RA = 2147766804u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.settrans(c, m);
            // Reloads RA, S1 and S0 from the frame before SP moves back by 32, which matches the
            // adjustment made at entry.
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            uint _incA = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, _incA);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(751)]
        public static void DrawBackground__23tScreenControllerConfig(CpuContext c, IMemory m)
        {
            // Slot 751 works like slot 750: a hook placed there runs instead of
            // DrawBackground__23tScreenControllerConfig_Orig.
            Action<CpuContext, IMemory>? hook = __HookSlots[751];
            if (hook != null) { hook(c, m); return; }
            DrawBackground__23tScreenControllerConfig_Orig(c, m);
        }
    }
}
