// nfs4 hooks

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Rate-limited sound add. It picks a word in a table of eight 16-byte rows at 0x8011F4E0,
    /// using row A0 &amp; 7 and word A1. It compares the counter at 0x8011F368 with the value
    /// stored in that word. Only when the counter minus the stored value exceeds the sixth argument
    /// does it store the counter and call Souffle_Add__FP8coorddefiT0iii with a partly halved copy
    /// of the coordinates. Otherwise it returns without touching the table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TrgSfx_AddCarWheelSfx__FiiP8coorddefiT2i_Orig(CpuContext c, IMemory m)
    {
        // The direct cast throws InvalidCastException if m is any IMemory implementation other
        // than PSMemory.
        PSMemory psm = (PSMemory)m;

        // Function prologue
        {
            uint __tmp = c.SP;
            // Reserves a 0x30-byte frame. SP+0x10 and SP+0x14 hold the callee's stack arguments,
            // SP+0x18 to 0x20 hold a three-word local copy, and SP+0x28 holds the saved RA. The
            // caller's stack arguments therefore start at SP+0x40.
            c.SP = c.SP - 0x30U;
            // Each guest step is mirrored to PGXP only when tracking is on. It passes MIPS
            // register numbers (29 is SP, 31 is RA) and the new and old values.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x30), c.SP, __tmp);
        }
        { uint __tmp = c.A0;
        // Masking keeps the row index within the eight rows, so any value wraps: 10 selects row 2.
        c.A0 = c.A0 & 0x7U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)0x7, c.A0, __tmp); }
        c.V0 = 0x80120000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { uint __tmp = c.V0;
        // T0 = 0x8011F364; only T0+4, the counter word 0x8011F368, is read through it.
        c.T0 = c.V0 - 0xc9cU;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)(-0xc9c), c.T0, __tmp); }
        c.V0 = 0x80120000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { uint __tmp = c.V0;
        // V0 = 0x8011F4E0, the base of this table. The table used by the extra-check and extra-sfx
        // methods starts 0x80 bytes later, at 0x8011F560, right after these eight rows.
        c.V0 = c.V0 - 0xb20U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0xb20), c.V0, __tmp); }
        { uint __tmp = c.A1;
        c.A1 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, __tmp); }
        { uint __tmp = c.A0;
        c.A0 = c.A0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, __tmp); }
        { uint __tmp_0 = c.A1, __tmp_1 = c.A0;
        // The entry address is base + row*16 + A1*4. For example, row 3 and A1 = 2 give 0x30 + 0x8
        // = 0x38, so the entry is 0x8011F518. A1 is used unmasked.
        c.A1 = __tmp_0 + __tmp_1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 4, c.A1, __tmp_0, __tmp_1); }
        { uint __tmp_0 = c.A1, __tmp_1 = c.V0;
        c.A1 = __tmp_0 + __tmp_1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __tmp_0, __tmp_1); }
        { uint __addr = c.SP + 0x28U;
        // RA is saved because the call below overwrites it, and the epilogue restores it from
        // here.
        psm.WriteU32(__addr, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, __addr, c.RA); }
        c.V1 = psm.ReadU32(c.T0 + 0x4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 0x4U, c.V1);
        c.A0 = psm.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
        // The caller's sixth argument is the gap the counter must exceed.
        c.V0 = psm.ReadU32(c.SP + 0x44U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x44U, c.V0);
        {
            uint v0_ = c.V1, v1_ = c.A0;
            c.V1 = v0_ - v1_;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, v0_, v1_);
        }
        {
            uint v0_ = c.V0, v1_ = c.V1;
            // Signed test that proceeds only when the gap is less than counter minus stored value.
            // Counter 100, stored 90 and gap 5 give 10 > 5, so the sound is added; a gap of 10
            // skips it. The 32-bit subtraction wraps, so a counter that wrapped past zero still
            // yields the small positive difference.
            c.V0 = (int)v0_ < (int)v1_ ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0_, v1_);
        }
        if (c.V0 == 0)
        {
            // Both branches move the third argument into A0, Souffle_Add's first argument; on this
            // skip path the value goes unused.
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
        }
        else
        {
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
            c.V0 = psm.ReadU32(c.SP + 0x40U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x40U, c.V0);
            // The fifth argument points to three 32-bit words. They are copied to the frame, so
            // the halving below leaves the caller's data unchanged.
            c.T1 = psm.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0, c.T1);
            c.T2 = psm.ReadU32(c.V0 + 0x4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 0x4U, c.T2);
            c.T3 = psm.ReadU32(c.V0 + 0x8U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 0x8U, c.T3);
            {
                uint __addr = c.SP + 0x18U;
                psm.WriteU32(__addr, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, __addr, c.T1);
            }
            {
                uint __addr = c.SP + 0x1cU;
                psm.WriteU32(__addr, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, __addr, c.T2);
            }
            {
                uint __addr = c.SP + 0x20U;
                psm.WriteU32(__addr, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, __addr, c.T3);
            }
            c.V0 = psm.ReadU32(c.SP + 0x18U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x18U, c.V0);
            {
                uint __tmp = c.SP;
                c.A2 = c.SP + 0x18U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)0x18, c.A2, __tmp);
            }
            {
                uint __tmp = c.V0;
                // The arithmetic shift halves the first word, rounding toward negative infinity: 7
                // becomes 3 and -7 becomes -4.
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, __tmp);
            }
            {
                uint __addr = c.SP + 0x18U;
                psm.WriteU32(__addr, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, __addr, c.V0);
            }
            c.V0 = psm.ReadU32(c.SP + 0x20U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x20U, c.V0);
            // The counter is read again just before being stored into the entry, so the next call
            // measures its gap from this value.
            c.V1 = psm.ReadU32(c.T0 + 0x4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 0x4U, c.V1);
            {
                uint __tmp = c.V0;
                // The third word is halved the same way; the middle word at SP+0x1c stays as
                // copied.
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, __tmp);
            }
            {
                uint __addr = c.SP + 0x20U;
                psm.WriteU32(__addr, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, __addr, c.V0);
            }
            {
                uint __addr = c.A1;
                psm.WriteU32(__addr, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, __addr, c.V1);
            }
            // Arguments for Souffle_Add: A0 is the original third argument, A1 the original
            // fourth, A2 a pointer to the local copy, A3 is 0, and both stack arguments are 0.
            c.A1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            {
                uint __addr = c.SP + 0x10U;
                psm.WriteU32(__addr, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, __addr, 0);
            }
            {
                uint __addr = c.SP + 0x14U;
                psm.WriteU32(__addr, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, __addr, 0);
            }
            // RA gets the guest return address so the callee sees the link value it expects. The
            // reload from SP+0x28 below replaces it afterwards.
            c.RA = 0x800bbfb0U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Souffle_Add__FP8coorddefiT0iii(c, m);
        }
        // Function epilogue
        c.RA = psm.ReadU32(c.SP + 0x28U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x28U, c.RA);
        {
            uint __tmp = c.SP;
            // The frame is released only after RA has been restored, undoing the prologue's 0x30.
            c.SP = c.SP + 0x30U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x30, c.SP, __tmp);
        }
    }

    /// <summary>
    /// Dispatcher for hook slot 1293. A registered delegate fully replaces the original, which then
    /// does not run; with no delegate registered, the original runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1293)]
    public static void TrgSfx_AddCarExtraCheck__Fii(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hookTarget = __HookSlots[1293];
        if (hookTarget != null) { hookTarget(c, m); return; }
        TrgSfx_AddCarExtraCheck__Fii_Orig(c, m);
    }

    /// <summary>
    /// Returns 1 in V0 when the counter at 0x8011F368 has advanced by at least 8 past the value in
    /// entry (A0 &amp; 7, A1) of the table at 0x8011F560, and 0 otherwise. It only reads the table
    /// and sets up no frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TrgSfx_AddCarExtraCheck__Fii_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;

        { uint __tmp = c.A0;
        c.A0 = c.A0 & 0x7U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)0x7, c.A0, __tmp); }
        c.V1 = 0x80120000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 0x80120000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { uint __tmp = c.V0;
        c.V0 = c.V0 - 0xaa0U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0xaa0), c.V0, __tmp); }
        { uint __tmp = c.A1;
        c.A1 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, __tmp); }
        { uint __tmp = c.A0;
        c.A0 = c.A0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, __tmp); }
        { uint __tmp_0 = c.A1, __tmp_1 = c.A0;
        c.A1 = __tmp_0 + __tmp_1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 4, c.A1, __tmp_0, __tmp_1); }
        { uint __tmp_0 = c.A1, __tmp_1 = c.V0;
        c.A1 = __tmp_0 + __tmp_1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __tmp_0, __tmp_1); }
        // 0x80120000 - 0xc98 is the same counter word, 0x8011F368, that the wheel method reads.
        c.V0 = psm.ReadU32(c.V1 - 0xc98U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 0xc98U, c.V0);
        c.V1 = psm.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
        {
            uint v0_ = c.V0, v1_ = c.V1;
            c.V0 = v0_ - v1_;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_, v1_);
        }
        {
            uint __tmp = c.V0;
            // The threshold here is fixed at 8. XOR with 1 inverts the test: a difference of 5
            // gives 1 and then 0, while a difference of 8 gives 0 and then 1.
            c.V0 = (int)c.V0 < 8 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)0x8, c.V0, __tmp);
        }
        {
            uint __tmp = c.V0;
            c.V0 = c.V0 ^ 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x1, c.V0, __tmp);
        }
    }

    /// <summary>
    /// Dispatcher for hook slot 1294, with the same replace-or-run-original rule as slot 1293.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1294)]
    public static void TrgSfx_AddCarExtraSfx__FiiP8coorddefiT2iii(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hookTarget = __HookSlots[1294];
        if (hookTarget != null) { hookTarget(c, m); return; }
        TrgSfx_AddCarExtraSfx__FiiP8coorddefiT2iii_Orig(c, m);
    }

    /// <summary>
    /// Stores the counter into entry (A0 &amp; 7, A1) of the table at 0x8011F560 on every call. It
    /// then calls Souffle_Add__FP8coorddefiT0iii with a copy of the fifth argument's three words,
    /// whose middle word is raised by the sixth argument divided by 8. The seventh and eighth
    /// arguments pass through as Souffle_Add's stack arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TrgSfx_AddCarExtraSfx__FiiP8coorddefiT2iii_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;

        // Function prologue
        {
            uint __tmp = c.SP;
            c.SP = c.SP - 0x30U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x30), c.SP, __tmp);
        }
        { uint __tmp = c.A0;
        c.A0 = c.A0 & 0x7U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)0x7, c.A0, __tmp); }
        { uint __tmp = c.A1;
        c.A1 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, __tmp); }
        { uint __tmp = c.A0;
        c.A0 = c.A0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, __tmp); }
        { uint __tmp_0 = c.A1, __tmp_1 = c.A0;
        // Only the row and word offset is formed here; the table base 0x8011F560 is added further
        // down, once V1 holds it.
        c.A1 = __tmp_0 + __tmp_1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 4, c.A1, __tmp_0, __tmp_1); }
        c.A0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
        c.V0 = psm.ReadU32(c.SP + 0x40U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x40U, c.V0);
        c.V1 = psm.ReadU32(c.SP + 0x44U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x44U, c.V1);
        {
            uint __tmp = c.SP;
            c.A2 = c.SP + 0x18U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)0x18, c.A2, __tmp);
        }
        {
            uint __addr = c.SP + 0x28U;
            psm.WriteU32(__addr, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, __addr, c.RA);
        }
        {
            uint __tmp = c.V1;
            // The arithmetic shift divides the sixth argument by 8, rounding down: 20 gives 2 and
            // -20 gives -3.
            c.V1 = (uint)((int)c.V1 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 3, c.V1, __tmp);
        }
        c.T2 = psm.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0, c.T2);
        c.T3 = psm.ReadU32(c.V0 + 0x4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 0x4U, c.T3);
        c.T4 = psm.ReadU32(c.V0 + 0x8U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 0x8U, c.T4);
        {
            uint __addr = c.SP + 0x18U;
            psm.WriteU32(__addr, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, __addr, c.T2);
        }
        {
            uint __addr = c.SP + 0x1cU;
            psm.WriteU32(__addr, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, __addr, c.T3);
        }
        {
            uint __addr = c.SP + 0x20U;
            psm.WriteU32(__addr, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, __addr, c.T4);
        }
        // The seventh and eighth arguments are loaded into T1 and T0 so they can be written as
        // Souffle_Add's stack arguments at SP+0x10 and SP+0x14.
        c.T1 = psm.ReadU32(c.SP + 0x48U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x48U, c.T1);
        c.V0 = psm.ReadU32(c.SP + 0x1cU);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x1cU, c.V0);
        c.T0 = psm.ReadU32(c.SP + 0x4cU);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x4cU, c.T0);
        {
            uint v0_ = c.V0, v1_ = c.V1;
            // Middle copied word plus the scaled sixth argument, for example 100 + (40 >> 3) =
            // 105. Only the local copy is changed.
            c.V0 = v0_ + v1_;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_, v1_);
        }
        c.V1 = 0x80120000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        {
            uint __tmp = c.V1;
            c.V1 = c.V1 - 0xaa0U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0xaa0), c.V1, __tmp);
        }
        {
            uint __addr = c.SP + 0x1cU;
            psm.WriteU32(__addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, __addr, c.V0);
        }
        c.V0 = 0x80120000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psm.ReadU32(c.V0 - 0xc98U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0xc98U, c.V0);
        { uint __tmp_0 = c.A1, __tmp_1 = c.V1;
        c.A1 = __tmp_0 + __tmp_1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, __tmp_0, __tmp_1); }
        {
            uint __addr = c.A1;
            // There is no gap test here. The entry is overwritten with the current counter on
            // every call, and this is the value the slot-1293 check compares against.
            psm.WriteU32(__addr, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, __addr, c.V0);
        }
        // Souffle_Add gets the same register layout as in the wheel method: the original fourth
        // argument in A1 and 0 in A3.
        c.A1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        {
            uint __addr = c.SP + 0x10U;
            psm.WriteU32(__addr, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, __addr, c.T1);
        }
        {
            uint __addr = c.SP + 0x14U;
            psm.WriteU32(__addr, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, __addr, c.T0);
        }
        // RA gets the guest return address for the callee; the epilogue then restores the saved
        // value.
        c.RA = 0x800bc080U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Souffle_Add__FP8coorddefiT0iii(c, m);
        // Function epilogue
        c.RA = psm.ReadU32(c.SP + 0x28U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x28U, c.RA);
        {
            uint __tmp = c.SP;
            c.SP = c.SP + 0x30U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x30, c.SP, __tmp);
        }
    }

    /// <summary>
    /// Dispatcher for hook slot 1295. A registered delegate replaces the original call; otherwise
    /// the original runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1295)]
    public static void TrgSfx_AddCarSplash__FiiP8coorddefiT2ii(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hookTarget = __HookSlots[1295];
        if (hookTarget != null) { hookTarget(c, m); return; }
        TrgSfx_AddCarSplash__FiiP8coorddefiT2ii_Orig(c, m);
    }
}
