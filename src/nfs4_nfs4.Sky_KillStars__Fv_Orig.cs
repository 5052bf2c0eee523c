/*
 * Releases and clears two global pointers, builds a table of byte-triple ramps from a block that a
 * GP-relative word points to, and sends two routines through replaceable hook slots. Each method
 * works on the shared CpuContext registers and PSMemory and keeps a stack frame through SP. When
 * Pgxp.CpuTracking is on, each register or memory update is mirrored into PgxpCpu, identified by
 * MIPS register number (4 is A0, 29 is SP, 31 is RA); byte and unaligned accesses are marked
 * invalid rather than tracked. The hook wrappers run a registered delegate in place of the _Orig
 * body, so a mod replaces a routine entirely rather than wrapping it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class nfs4_nfs4 {

    /// <summary>
    /// If the word at GP+0x1324 is nonzero, it is passed in A0 to purgememadr, and the same is then
    /// done for GP+0x1328. Both words are zeroed afterward whether or not they were set, so a
    /// second call finds zeros and skips both purges. RA is stored at SP+0x10 on both branches and
    /// reloaded at the end, because each call site loads RA with its own return address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Sky_KillStars__Fv_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A0 = mem.ReadU32(c.GP + 0x1324); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x1324, c.A0);
        uint _addi_old = c.SP;
        c.SP = c.SP - 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x18)), c.SP, _addi_old);
        // Zero means there is nothing to release, so the call is skipped, but RA is still saved so
        // the common exit path can restore it.
        if (c.A0 == 0) {
            mem.WriteU32(c.SP + 0x10, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
        }
        else {
            mem.WriteU32(c.SP + 0x10, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            // This constant is the return address the callee sees for this call site.
            c.RA = 0x800D0614; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
        }

        // The second pointer is read only after the first purge has returned.
        c.A0 = mem.ReadU32(c.GP + 0x1328); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x1328, c.A0);
        if (c.A0 != 0) {
            c.RA = 0x800D062C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
        }

        c.RA = mem.ReadU32(c.SP + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
        // Both globals are cleared only after both purges, so neither purge sees its own slot
        // already zeroed.
        mem.WriteU32(c.GP + 0x1324, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0x1324, 0);
        mem.WriteU32(c.GP + 0x1328, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0x1328, 0);
        _addi_old = c.SP;
        c.SP = c.SP + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, _addi_old);
    }

    /// <summary>
    /// A non-null delegate in slot 1466 runs instead of the body, and Hrz_InitSkyColor__Fv_Orig
    /// does not run unless that delegate calls it itself.
    /// </summary>
    [HookSlot(1466)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hrz_InitSkyColor__Fv(CpuContext c, IMemory m) {
        var hook = __HookSlots[1466];
        if (hook != null) { hook(c, m); return; }
        Hrz_InitSkyColor__Fv_Orig(c, m);
    }

    /// <summary>
    /// Fills 85 four-byte entries starting at 0x80121910. For each of 5 colour pairs read through
    /// the pointer at GP+0x1338, it writes 17 entries that ramp from the second colour toward the
    /// first and back again. Only bytes 0 to 2 of each entry are written, and byte 3 keeps its old
    /// value. A2 counts entries across all pairs, so pair i starts at entry 17*i.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hrz_InitSkyColor__Fv_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint _addi_old = c.SP;
        c.SP = c.SP - 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x18)), c.SP, _addi_old);
        // A3 counts pairs from 0 to 4, and A2 is the running output entry index. T0 holds 16 and
        // mirrors the weight on the descending half, and T1 holds the table base.
        c.A3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.A2 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 7, c.A2);
        c.T0 = 0x10; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        c.V0 = 0x80120000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint _addi_old_2 = c.V0;
        c.T1 = c.V0 + 0x1910; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, unchecked((short)0x1910), c.T1, _addi_old_2);

        // The outer loop exits once A3 reaches 5, and both loops call Interrupts.Poll on every
        // pass.
        while (true) {
            Interrupts.Poll(c, m);
            uint _slti_old = c.A3;
            c.V0 = ((int)c.A3 < 5) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, unchecked((short)5), c.V0, _slti_old);
            if (c.V0 == 0) {
                uint _sll_exit_old = c.A3;
                c.A0 = c.A3 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 7, 2, c.A0, _sll_exit_old);
                break;
            }
            uint _sll_old = c.A3;
            c.A0 = c.A3 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 7, 2, c.A0, _sll_old);

            // The base pointer is reread for every pair. V0 and V1 both become base+4*i, so the
            // first colour comes from base+0x1C+4*i and the second from base+0x8+4*i.
            c.V0 = mem.ReadU32(c.GP + 0x1338); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1338, c.V0);
            c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            uint _addu_a = c.V0, _addu_b = c.A0;
            c.V0 = _addu_a + _addu_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _addu_a, _addu_b);
            _addu_a = c.V1; _addu_b = c.A0;
            c.V1 = _addu_a + _addu_b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _addu_a, _addu_b);
            // Each left/right pair reads one four-byte word that need not be aligned. This word is
            // copied unchanged to SP+8..SP+0xB as the first colour, and the next pair of reads
            // copies the second colour to SP+0x10..SP+0x13.
            c.T2 = mem.ReadWordLeft(c.T2, c.V0 + 0x1F); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = mem.ReadWordRight(c.T2, c.V0 + 0x1C); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            mem.WriteWordLeft(c.SP + 0xB, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0xB, c.T2);
            mem.WriteWordRight(c.SP + 0x8, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x8, c.T2);
            c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 0xB); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = mem.ReadWordRight(c.T2, c.V1 + 0x8); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            mem.WriteWordLeft(c.SP + 0x13, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x13, c.T2);
            mem.WriteWordRight(c.SP + 0x10, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x10, c.T2);

            // For each channel, step = (first - second)/8, rounded toward zero: a negative
            // difference gets +7 before the arithmetic shift by 3. For example, 20-100 = -80
            // becomes -73, and -73>>3 = -10, while -3 becomes 4, and 4>>3 = 0 rather than -1.
            c.V1 = mem.ReadU8(c.SP + 0x8); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = mem.ReadU8(c.SP + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _subu_a = c.V1, _subu_b = c.V0;
            c.V0 = _subu_a - _subu_b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, _subu_a, _subu_b);
            if ((int)c.V0 < 0) {
                uint _addiu_old = c.V0;
                c.V0 = c.V0 + 7; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)7), c.V0, _addiu_old);
            }

            c.A0 = mem.ReadU8(c.SP + 0x9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = mem.ReadU8(c.SP + 0x11); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint _sra_old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, _sra_old);
            // Steps are stored as single bytes at SP+0..SP+2, so a step of -10 is kept as 246.
            mem.WriteU8(c.SP, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP, c.V0);
            _subu_a = c.A0; _subu_b = c.V1;
            c.V0 = _subu_a - _subu_b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, _subu_a, _subu_b);
            if ((int)c.V0 < 0) {
                uint _addiu_old = c.V0;
                c.V0 = c.V0 + 7; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)7), c.V0, _addiu_old);
            }

            c.A0 = mem.ReadU8(c.SP + 0xA); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = mem.ReadU8(c.SP + 0x12); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            _sra_old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, _sra_old);
            mem.WriteU8(c.SP + 0x1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1, c.V0);
            _subu_a = c.A0; _subu_b = c.V1;
            c.V0 = _subu_a - _subu_b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, _subu_a, _subu_b);
            if ((int)c.V0 < 0) {
                uint _addiu_old = c.V0;
                c.V0 = c.V0 + 7; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)7), c.V0, _addiu_old);
            }

            _sra_old = c.V0;
            c.V0 = (uint)((int)c.V0 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, _sra_old);
            mem.WriteU8(c.SP + 0x2, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2, c.V0);

            // V1 runs from 0 to 16 within a pair. A1 points at the current entry and is recomputed
            // from A2 at the start of each pair.
            c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            uint _sll_a2_old = c.A2;
            c.V0 = c.A2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, _sll_a2_old);
            _addu_a = c.V0; _addu_b = c.T1;
            c.A1 = _addu_a + _addu_b; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 9, c.A1, _addu_a, _addu_b);

            while (true) {
                Interrupts.Poll(c, m);
                uint _slti_v1 = c.V1;
                c.V0 = ((int)c.V1 < 0x11) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)0x11), c.V0, _slti_v1);
                if (c.V0 == 0) {
                    uint _slti_exit = c.V1;
                    c.V0 = ((int)c.V1 < 9) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)9), c.V0, _slti_exit);
                    break;
                }
                _slti_v1 = c.V1;
                c.V0 = ((int)c.V1 < 9) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)9), c.V0, _slti_v1);
                // The weight A0 is V1 for 0 to 8 and 16-V1 for 9 to 16, giving 0,1,...,8,7,...,0.
                if (c.V0 != 0) {
                    c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                }
                else {
                    c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                    uint _subu_t0 = c.T0, _subu_v1 = c.V1;
                    c.A0 = _subu_t0 - _subu_v1; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 8, 3, c.A0, _subu_t0, _subu_v1);
                }

                // Each channel byte = second + step*weight, keeping only the low byte. The step is
                // reloaded unsigned, but since only 8 bits are stored, 246*w gives the same low
                // byte as -10*w. With second = 100 and w = 8, the sum is 100+1968 = 2068, whose
                // low byte is 20, the first colour. At weight 0 the entry equals the second
                // colour.
                c.V0 = mem.ReadU8(c.SP); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint _mult_a = c.V0, _mult_b = c.A0;
                long _prod = (long)(int)_mult_a * (long)(int)_mult_b;
                c.LO = (uint)_prod; c.HI = (uint)(_prod >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, _mult_a, _mult_b, true);
                c.V0 = mem.ReadU8(c.SP + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.T2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
                uint _add_a = c.V0, _add_b = c.T2;
                c.V0 = _add_a + _add_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, _add_a, _add_b);
                mem.WriteU8(c.A1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);

                c.V0 = mem.ReadU8(c.SP + 0x1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                _mult_a = c.V0; _mult_b = c.A0;
                _prod = (long)(int)_mult_a * (long)(int)_mult_b;
                c.LO = (uint)_prod; c.HI = (uint)(_prod >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, _mult_a, _mult_b, true);
                c.V0 = mem.ReadU8(c.SP + 0x11); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.T2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
                _add_a = c.V0; _add_b = c.T2;
                c.V0 = _add_a + _add_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, _add_a, _add_b);
                mem.WriteU8(c.A1 + 0x1, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x1, c.V0);

                c.V0 = mem.ReadU8(c.SP + 0x2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                _mult_a = c.V0; _mult_b = c.A0;
                _prod = (long)(int)_mult_a * (long)(int)_mult_b;
                c.LO = (uint)_prod; c.HI = (uint)(_prod >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, _mult_a, _mult_b, true);
                uint _addiu_v1 = c.V1;
                // V1 and A2 advance together, and A1 then moves to the next 4-byte entry.
                c.V1 = c.V1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x1), c.V1, _addiu_v1);
                uint _addiu_a2 = c.A2;
                c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)0x1), c.A2, _addiu_a2);
                c.V0 = mem.ReadU8(c.SP + 0x12); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.T2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
                _add_a = c.V0; _add_b = c.T2;
                c.V0 = _add_a + _add_b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, _add_a, _add_b);
                mem.WriteU8(c.A1 + 0x2, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x2, c.V0);
                uint _addiu_a1 = c.A1;
                c.A1 = c.A1 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, _addiu_a1);
            }

            uint _addiu_a3 = c.A3;
            c.A3 = c.A3 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)0x1), c.A3, _addiu_a3);
        }

        // The frame held only the scratch colours and steps, because this routine makes no calls
        // and never saves RA.
        _addi_old = c.SP;
        c.SP = c.SP + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, _addi_old);
    }

    /// <summary>
    /// Same dispatch as slot 1466: a non-null delegate in slot 1467 replaces Hrz_InitSky__Fv_Orig.
    /// </summary>
    [HookSlot(1467)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hrz_InitSky__Fv(CpuContext c, IMemory m) {
        var hook = __HookSlots[1467];
        if (hook != null) { hook(c, m); return; }
        Hrz_InitSky__Fv_Orig(c, m);
    }
}
}
