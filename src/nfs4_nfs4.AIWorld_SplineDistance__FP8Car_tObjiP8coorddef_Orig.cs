/*
 * Recompiled MIPS routines operate on a shared CpuContext register file and PSMemory: arguments
 * arrive in A0–A3, results leave in V0, and a routine that calls another first saves callee-saved
 * registers in a stack frame taken from SP. Each public wrapper carrying a HookSlot attribute
 * hands control to an installed hook from __HookSlots, or else runs its _Orig body. Three routines
 * turn an integer argument into a one-bit mask clamped to bits 0–15, and two of them test that
 * mask against halfword 22 of 32-byte records reached through a global pointer. Every register
 * operation is also reported to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Returns in V0 the value from AIWorld_ApxSplineDistance when it lies outside
    /// -0xC0000..0xC0000. Otherwise it calls AIWorld_ZSplineDistance with S0+160, the caller's
    /// third argument and S0+324, and returns whatever that call leaves in V0. A1 reaches the first
    /// call unchanged from the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_SplineDistance__FP8Car_tObjiP8coorddef_Orig(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        unchecked
        {
            // Opens a 32-byte frame; S0, S1 and RA go to offsets 16, 20 and 24 and are restored
            // before SP is given back, so callers see them unchanged.
            c.SP -= 32;
            // PGXP mirroring receives MIPS register numbers (29 is SP, 16 S0, 17 S1, 31 RA) plus
            // the values already computed, so tracked values follow the same data flow as the
            // registers.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, c.SP + 32);
            pm.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The first and third arguments are kept in callee-saved S0 and S1 because the nested
            // call may overwrite A0–A3.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            pm.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            pm.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            // RA is loaded with the guest return address so the callee sees the same link value it
            // would on hardware; the C# call itself returns here regardless.
            c.RA = 0x80073B78u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIWorld_ApxSplineDistance__FP8Car_tObji(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            // Range test by unsigned wrap: adding 0xC0000 maps -0xC0000..0xC0000 onto 0..0x180000,
            // and anything outside lands above 0x180000 unsigned. Example: 0x100000 becomes
            // 0x1C0000, so the approximation is kept; -0x10000 becomes 0xB0000, so the refined
            // call runs; exactly ±0xC0000 gives 0x180000 or 0 and also takes the refined call.
            c.V1 = 0x000C0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                uint __ov = c.A0;
                uint __ob = c.V1;
                c.V1 = __ov + __ob;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, __ov, __ob);
            }
            c.V0 = 0x00180000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint __ov = c.V0;
                uint __ob = c.V1;
                c.V0 = __ov < __ob ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, __ov, __ob);
            }
            // Out of range: the approximate distance itself is the result.
            if (c.V0 != 0)
            {
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            }
            else
            {
                // V0 receives the approximate value here too, but the refined call that follows
                // decides what V0 holds on return.
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                {
                    uint __vb = c.S0;
                    c.A0 = c.S0 + 160;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)160, c.A0, __vb);
                }
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                {
                    uint __vb = c.S0;
                    c.A2 = c.S0 + 324;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, (short)324, c.A2, __vb);
                }
                c.RA = 0x80073BA4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AIWorld_ZSplineDistance__FP8coorddefT0P10matrixtdef(c, m);
            }
            // Epilogue reloads RA, S1 and S0 from the frame and pops the 32 bytes.
            c.RA = pm.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = pm.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = pm.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            {
                uint __ob = c.SP;
                c.SP = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __ob);
            }
        }
    }
    /// <summary>
    /// Dispatch: a non-null entry in slot 443 replaces the body entirely and the _Orig routine does
    /// not run; otherwise the recompiled body runs with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(443)]
    public static void AIWorld_GameOdometer__FP8Car_tObj(CpuContext c, IMemory m)
    {
        {
            var hook = __HookSlots[443];
            if (hook != null) { hook(c, m); return; }
        }
        AIWorld_GameOdometer__FP8Car_tObj_Orig(c, m);
    }

    /// <summary>
    /// Multiplies the 16-bit field at offset 6 of the record in A0 by 3 and then by 2^17 (0x60000
    /// in all), returning the product in V0. Example: 5 gives 15, then 15 &lt;&lt; 17 = 0x1E0000.
    /// Field values of 10923 and up exceed 32 bits and wrap under unchecked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_GameOdometer__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        unchecked
        {
            // ReadU16 gives a zero-extended value, so the field is handled as 0..65535.
            c.V1 = pm.ReadU16(c.A0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 6, c.V1);
            {
                uint __vb = c.V1;
                // V1*2 + V1 forms V1*3 without a multiply.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __vb);
            }
            {
                uint __ov = c.V0;
                uint __ob = c.V1;
                c.V0 = __ov + __ob;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __ov, __ob);
            }
            {
                uint __vb = c.V0;
                c.V0 = c.V0 << 17;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 17, c.V0, __vb);
            }
        }
    }

    /// <summary>
    /// Dispatch through slot 444, same pattern as slot 443: an installed hook runs instead of the
    /// body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(444)]
    public static void AIWorld_IsDriveableLaneInSliceRange__Fiiii(CpuContext c, IMemory m)
    {
        {
            var hook = __HookSlots[444];
            if (hook != null) { hook(c, m); return; }
        }
        AIWorld_IsDriveableLaneInSliceRange__Fiiii_Orig(c, m);
    }

    /// <summary>
    /// Returns 1 in V0 when each of A1 records, starting at index A0 and stepping by A2, has the
    /// bit chosen by A3 set in halfword 22; returns 0 at the first record where that bit is clear.
    /// A1 of zero or less returns 1 without reading any record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_IsDriveableLaneInSliceRange__Fiiii_Orig(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        unchecked
        {
            // Bit selection: 8 - (7 - A3) is A3 + 1, clamped to 0..15, and the mask is 1 << (15 -
            // that). Example: A3 = 2 gives 3 and mask 0x1000; A3 = -5 clamps to 0 and gives
            // 0x8000; A3 = 20 clamps to 15 and gives 0x1.
            c.V0 = 0x00000007u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            {
                uint __ov = c.V0;
                uint __ob = c.A3;
                c.V0 = __ov - __ob;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, __ov, __ob);
            }
            c.V1 = 0x00000008u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            {
                uint __ov = c.V1;
                uint __ob = c.V0;
                c.V1 = __ov - __ob;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __ov, __ob);
            }
            // Negative values are forced to 0; the flag first computed in the else branch is
            // recomputed from the cleared V1, so it ends as 1.
            if ((int)c.V1 >= 0)
            {
                c.V0 = (uint)((int)c.V1 < 16u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(16), c.V0, c.V1);
            }
            else
            {
                {
                    uint __vb = c.V1;
                    c.V0 = (uint)((int)c.V1 < 16u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(16), c.V0, __vb);
                }
                c.V1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                c.V0 = (uint)((int)c.V1 < 16u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(16), c.V0, c.V1);
            }
            // Both paths load 15; only when V1 was 16 or more is V1 also replaced by 15, capping
            // it.
            if (c.V0 != 0)
            {
                c.V0 = 0x0000000Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x0000000Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 0x0000000Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            {
                uint __ov = c.V0;
                uint __ob = c.V1;
                c.V0 = __ov - __ob;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __ov, __ob);
            }
            c.V1 = 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            {
                uint __ov = c.V0;
                uint __ob = c.V1;
                c.V1 = __ob << (int)(__ov & 31u);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)(__ov & 31u), c.V1, __ob);
            }
            // T2 counts iterations and T0 accumulates A2 once per iteration, so the record index
            // before wrapping is A0 + T2*A2.
            c.T2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
            c.T0 = c.T2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 10, c.T0);
            // Two globals are read once before the loop: T1 is the count used to wrap the index,
            // T3 the base of the 32-byte records.
            c.T1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            c.T1 = pm.ReadU32((c.T1 - 9540u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (c.T1 - 9540u), c.T1);
            c.T3 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            c.T3 = pm.ReadU32((c.T3 - 9548u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (c.T3 - 9548u), c.T3);
            // Interrupts are polled at the top of every iteration, before the bound test, so the
            // poll also runs on the pass that exits.
            while (true)
            {
                Interrupts.Poll(c, m);
                {
                    uint __ov = c.T2;
                    uint __ob = c.A1;
                    c.V0 = (uint)((int)__ov < (int)__ob ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 10, 5, c.V0, __ov, __ob);
                }
                if (c.V0 == 0) break;
                // Wrapping follows the sign of the offset, not of the index: a negative offset
                // only corrects an index below zero by adding T1, and a non-negative offset only
                // corrects an index at or above T1 by subtracting it. Each correction is applied
                // at most once. Example with A0 = 10, A2 = 3, T1 = 12: indices 10, 13 → 1, 16 → 4.
                if ((int)c.T0 < 0)
                {
                    {
                        uint __ob = c.A0;
                        uint __ox = c.T0;
                        c.A3 = __ob + __ox;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 4, 8, c.A3, __ob, __ox);
                    }
                    if ((int)c.A3 >= 0)
                    {
                        {
                            uint __vb = c.A3;
                            // Index already non-negative, so V0 is A3*32, the byte offset of the
                            // record.
                            c.V0 = c.A3 << 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, __vb);
                        }
                    }
                    else
                    {
                        {
                            uint __vb = c.A3;
                            c.V0 = c.A3 << 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, __vb);
                        }
                        {
                            uint __ov = c.A3;
                            uint __ob = c.T1;
                            c.A3 = __ov + __ob;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 9, c.A3, __ov, __ob);
                        }
                        {
                            uint __vb = c.A3;
                            c.V0 = c.A3 << 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, __vb);
                        }
                    }
                }
                else
                {
                    {
                        uint __ob = c.A0;
                        uint __ox = c.T0;
                        c.A3 = __ob + __ox;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 4, 8, c.A3, __ob, __ox);
                    }
                    {
                        uint __ov = c.A3;
                        uint __ob = c.T1;
                        c.V0 = (uint)((int)__ov < (int)__ob ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 9, c.V0, __ov, __ob);
                    }
                    if (c.V0 != 0)
                    {
                        {
                            uint __vb = c.A3;
                            c.V0 = c.A3 << 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, __vb);
                        }
                    }
                    else
                    {
                        {
                            uint __vb = c.A3;
                            c.V0 = c.A3 << 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, __vb);
                        }
                        {
                            uint __ov = c.A3;
                            uint __ob = c.T1;
                            c.A3 = __ov - __ob;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 9, c.A3, __ov, __ob);
                        }
                        {
                            uint __vb = c.A3;
                            c.V0 = c.A3 << 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, __vb);
                        }
                    }
                }
                {
                    // The record address is base + index*32; its halfword at offset 22 is
                    // sign-extended and ANDed with the mask in V1.
                    uint __ov = c.V0;
                    uint __ob = c.T3;
                    c.V0 = __ov + __ob;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, __ov, __ob);
                }
                c.V0 = (uint)(short)(pm.ReadU16((c.V0 + 22u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.V0 + 22u), c.V0);
                {
                    uint __ov = c.V0;
                    uint __ob = c.V1;
                    c.V0 = __ov & __ob;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __ov, __ob);
                }
                // A set bit moves on to the next record; a clear bit ends the search with 0. T0 is
                // still advanced first but is not used after returning.
                if (c.V0 != 0)
                {
                    {
                        uint __ov = c.T0;
                        uint __ob = c.A2;
                        c.T0 = __ov + __ob;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 6, c.T0, __ov, __ob);
                    }
                }
                else
                {
                    {
                        uint __ov = c.T0;
                        uint __ob = c.A2;
                        c.T0 = __ov + __ob;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 6, c.T0, __ov, __ob);
                    }
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    return;
                }
                {
                    uint __ob = c.T2;
                    c.T2 = c.T2 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, __ob);
                }
            }
            // Reached only when the loop ran A1 times without finding a clear bit, or never ran.
            c.V0 = 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
    }

    /// <summary>
    /// Dispatch through slot 445: an installed hook runs instead of the body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(445)]
    public static void AIWorld_IsDriveableLane__Fii(CpuContext c, IMemory m)
    {
        {
            var hook = __HookSlots[445];
            if (hook != null) { hook(c, m); return; }
        }
        AIWorld_IsDriveableLane__Fii_Orig(c, m);
    }

    /// <summary>
    /// Returns in V0 the bit of halfword 22 of record A0 selected by A1, using the same clamp and
    /// mask as the range routine and the record base read from the same global as its T3. The
    /// result is the masked bit itself, not 0 or 1: A1 = 2 yields 0x1000 or 0. A0 is used as given,
    /// with no wrapping.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_IsDriveableLane__Fii_Orig(CpuContext c, IMemory m)
    {
        PSMemory pm = (PSMemory)m;
        unchecked
        {
            c.V0 = 0x00000007u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            {
                uint __ov = c.V0;
                uint __ob = c.A1;
                c.V0 = __ov - __ob;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, __ov, __ob);
            }
            c.V1 = 0x00000008u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            {
                uint __ov = c.V1;
                uint __ob = c.V0;
                c.V1 = __ov - __ob;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __ov, __ob);
            }
            // A0 is copied to A2 on both paths because A0 is reused for the shift amount below;
            // only the negative path also clears V1.
            if ((int)c.V1 >= 0)
            {
                c.A2 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            }
            else
            {
                c.A2 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
                c.V1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            }
            // The flag is taken after the clamp to zero, so only values of 16 or more take the
            // path that caps V1 at 15.
            c.V0 = (uint)((int)c.V1 < 16u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(16), c.V0, c.V1);
            if (c.V0 != 0)
            {
                c.A0 = 0x0000000Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else
            {
                c.A0 = 0x0000000Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V1 = 0x0000000Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            {
                uint __ov = c.A0;
                uint __ob = c.V1;
                c.A0 = __ov - __ob;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, __ov, __ob);
            }
            c.V0 = 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = pm.ReadU32((c.A1 - 9548u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.A1 - 9548u), c.A1);
            {
                uint __vb = c.A2;
                c.V1 = c.A2 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 5, c.V1, __vb);
            }
            {
                uint __ov = c.V1;
                uint __ob = c.A1;
                c.V1 = __ov + __ob;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, __ov, __ob);
            }
            // The halfword is sign-extended; with mask 0x8000 the AND still yields exactly 0x8000
            // or 0.
            c.V1 = (uint)(short)(pm.ReadU16((c.V1 + 22u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V1 + 22u), c.V1);
            {
                uint __ov = c.A0;
                uint __ob = c.V0;
                c.V0 = __ob << (int)(__ov & 31u);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)(__ov & 31u), c.V0, __ob);
            }
            {
                uint __ov = c.V1;
                uint __ob = c.V0;
                c.V0 = __ov & __ob;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, __ov, __ob);
            }
        }
    }

    /// <summary>
    /// Dispatch through slot 446: an installed hook runs instead of the body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(446)]
    public static void AIWorld_GetProfileMask__Fi(CpuContext c, IMemory m)
    {
        {
            var hook = __HookSlots[446];
            if (hook != null) { hook(c, m); return; }
        }
        AIWorld_GetProfileMask__Fi_Orig(c, m);
    }

    /// <summary>
    /// Returns in V0 only the mask 1 &lt;&lt; (15 - clamp(A0 + 1, 0, 15)), the same bit the two
    /// record tests use, without touching memory. Example: A0 = 0 gives 1 &lt;&lt; 14 = 0x4000; A0
    /// = 14 or above gives 0x1; A0 = -1 or below gives 0x8000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIWorld_GetProfileMask__Fi_Orig(CpuContext c, IMemory m)
    {
        unchecked
        {
            c.V0 = 0x00000007u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            {
                uint __ov = c.V0;
                uint __ob = c.A0;
                c.V0 = __ov - __ob;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, __ov, __ob);
            }
            c.V1 = 0x00000008u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            {
                uint __ov = c.V1;
                uint __ob = c.V0;
                c.V1 = __ov - __ob;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __ov, __ob);
            }
            if ((int)c.V1 >= 0)
            {
                c.V0 = (uint)((int)c.V1 < 16u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(16), c.V0, c.V1);
            }
            else
            {
                {
                    uint __vb = c.V1;
                    c.V0 = (uint)((int)c.V1 < 16u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(16), c.V0, __vb);
                }
                c.V1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                c.V0 = (uint)((int)c.V1 < 16u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(16), c.V0, c.V1);
            }
            // Only values of 16 or more are capped at 15; values already in 0..15, including a
            // negative input cleared to 0, pass through.
            if (c.V0 == 0)
            {
                c.V1 = 0x0000000Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            c.V0 = 0x0000000Fu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            {
                uint __ov = c.V0;
                uint __ob = c.V1;
                c.V0 = __ov - __ob;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __ov, __ob);
            }
            c.V1 = 0x00000001u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            {
                uint __ov = c.V0;
                uint __ob = c.V1;
                c.V0 = __ob << (int)(__ov & 31u);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, (int)(__ov & 31u), c.V0, __ob);
            }
        }
    }
}
