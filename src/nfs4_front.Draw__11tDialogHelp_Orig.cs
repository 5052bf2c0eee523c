/*
 * Draws a column of text lines held by the object passed in A0, then calls Draw__11tDialogBase on
 * the same object. The code works on the CpuContext register set and PSMemory, and keeps S0–S6 and
 * RA in a 136-byte stack frame that it restores at the end. First it makes an indirect call
 * through a table reached from the object. It then compares a global word with the object's word
 * at +116, and draws lines only when the global is at least 50 past it; a third of that surplus
 * becomes a character limit applied to every line. For each line index below the halfword count at
 * +204, it works out a vertical position and, after the first line, makes one or two func_800269D0
 * calls chosen by the mode halfword at +206. It then renders that line's string from +148+4i
 * through FETextRender_FullText, either whole or cut to the limit in a stack buffer.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Each `if (Pgxp.Pgxp.CpuTracking)` line repeats the step just above it for the Pgxp tracker,
    /// passing the register numbers and the computed values, and runs only when tracking is on. RA
    /// is loaded with a fixed guest return address before each call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw__11tDialogHelp_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        var _sp = c.SP;
        // Frame layout: saved registers sit at SP+104..SP+132, the words at SP+16 and SP+20 are
        // written before each text render call, and SP+24 is the start of the buffer used for
        // cut-down strings.
        c.SP = c.SP - 136u;
        if (Pgxp.Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(-136)), c.SP, _sp);
        b.WriteU32(c.SP + 112u, c.S2);
        if (Pgxp.Pgxp.CpuTracking) Sw(18, c.SP + 112u, c.S2);
        // S2 holds the object pointer for the whole method, because A0 is reused as an argument
        // register for every call.
        c.S2 = c.A0;
        if (Pgxp.Pgxp.CpuTracking) Move(18, 4, c.S2);
        b.WriteU32(c.SP + 132u, c.RA);
        if (Pgxp.Pgxp.CpuTracking) Sw(31, c.SP + 132u, c.RA);
        b.WriteU32(c.SP + 128u, c.S6);
        if (Pgxp.Pgxp.CpuTracking) Sw(22, c.SP + 128u, c.S6);
        b.WriteU32(c.SP + 124u, c.S5);
        if (Pgxp.Pgxp.CpuTracking) Sw(21, c.SP + 124u, c.S5);
        b.WriteU32(c.SP + 120u, c.S4);
        if (Pgxp.Pgxp.CpuTracking) Sw(20, c.SP + 120u, c.S4);
        b.WriteU32(c.SP + 116u, c.S3);
        if (Pgxp.Pgxp.CpuTracking) Sw(19, c.SP + 116u, c.S3);
        b.WriteU32(c.SP + 108u, c.S1);
        if (Pgxp.Pgxp.CpuTracking) Sw(17, c.SP + 108u, c.S1);
        b.WriteU32(c.SP + 104u, c.S0);
        if (Pgxp.Pgxp.CpuTracking) Sw(16, c.SP + 104u, c.S0);
        // The object's word at +96 points to a table. The signed halfword at +80 of that table is
        // added to the object pointer to form A0, and the word at +84 is the call target; for
        // example, a halfword of -8 passes object-8.
        c.V0 = b.ReadU32(c.S2 + 96u);
        if (Pgxp.Pgxp.CpuTracking) Lw(2, c.S2 + 96u, c.V0);
        c.A0 = (uint)((short)b.ReadU16(c.V0 + 80u));
        if (Pgxp.Pgxp.CpuTracking) Lh(4, c.V0 + 80u, c.A0);
        c.V0 = b.ReadU32(c.V0 + 84u);
        if (Pgxp.Pgxp.CpuTracking) Lw(2, c.V0 + 84u, c.V0);
        uint _add0_lhs = c.S2;
        uint _add0_rhs = c.A0;
        c.A0 = _add0_lhs + _add0_rhs;
        if (Pgxp.Pgxp.CpuTracking) Add(4, 18, 4, c.A0, _add0_lhs, _add0_rhs);
        // Dispatcher.Call runs the guest code at the address in V0. Everything after this point
        // reads the object through S2.
        c.RA = 0x800192B0;
        Dispatcher.Call(c, m, c.V0);
        // Lui plus a negative offset reads the word at the fixed address 0x80140000 - 0x1074 =
        // 0x8013EF8C.
        c.V0 = 0x80140000u;
        if (Pgxp.Pgxp.CpuTracking) Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 0x1074u);
        if (Pgxp.Pgxp.CpuTracking) Lw(2, c.V0 - 0x1074u, c.V0);
        c.A1 = b.ReadU32(c.S2 + 116u);
        if (Pgxp.Pgxp.CpuTracking) Lw(5, c.S2 + 116u, c.A1);
        c.A0 = c.V0;
        if (Pgxp.Pgxp.CpuTracking) Move(4, 2, c.A0);
        // The check is signed and compares the global against the object's word at +116 plus 50.
        // With +116 at 1000, a global of 1040 skips all drawing and goes straight to
        // Draw__11tDialogBase, while 1080 enters the drawing branch.
        uint _addi2_rhs = c.A1;
        c.V0 = c.A1 + 50u;
        if (Pgxp.Pgxp.CpuTracking) Addi(2, 5, unchecked((short)50), c.V0, _addi2_rhs);
        uint _slt1_lhs = c.A0;
        uint _slt1_rhs = c.V0;
        c.V0 = (int)_slt1_lhs < (int)_slt1_rhs ? 1u : 0u;
        if (Pgxp.Pgxp.CpuTracking) Slt(2, 4, 2, c.V0, _slt1_lhs, _slt1_rhs);
        if (c.V0 != 0u)
        {
            c.V1 = 0x55550000u;
            if (Pgxp.Pgxp.CpuTracking) Lui(3, c.V1);
        }
        else
        {
            // V1 becomes 0x55555556 and V0 becomes the surplus (global - word at +116 - 50). The
            // signed 64-bit product is split into LO and HI, and only HI is used afterwards.
            c.V1 = 0x55550000u;
            if (Pgxp.Pgxp.CpuTracking) Lui(3, c.V1);
            uint _ori_lhs3 = c.V1;
            c.V1 = c.V1 | 0x5556;
            if (Pgxp.Pgxp.CpuTracking) Ori(3, 3, 0x5556, c.V1, _ori_lhs3);
            uint _sub3_lhs = c.A0;
            uint _sub3_rhs = c.A1;
            c.V0 = _sub3_lhs - _sub3_rhs;
            if (Pgxp.Pgxp.CpuTracking) Sub(2, 4, 5, c.V0, _sub3_lhs, _sub3_rhs);
            uint _addi3_lhs = c.V0;
            c.V0 = c.V0 - 50u;
            if (Pgxp.Pgxp.CpuTracking) Addi(2, 2, unchecked((short)(-50)), c.V0, _addi3_lhs);
            uint _mult0_lhs = c.V0;
            uint _mult0_rhs = c.V1;
            long _mult0_result = (long)(int)_mult0_lhs * (long)(int)_mult0_rhs;
            c.LO = (uint)_mult0_result;
            c.HI = (uint)(_mult0_result >> 32);
            if (Pgxp.Pgxp.CpuTracking) Mult(2, 3, c.HI, c.LO, _mult0_lhs, _mult0_rhs, true);
            // S3 is the line index and starts at 0. Every use takes only its low 16 bits, shifting
            // left 16 and then arithmetically right 16.
            c.S3 = 0u;
            if (Pgxp.Pgxp.CpuTracking) Move(19, 0, c.S3);
            // S6 is the base of the stack buffer that receives a truncated copy of a line when
            // that line is longer than the limit.
            var _addi4_rhs = c.SP;
            c.S6 = c.SP + 24u;
            if (Pgxp.Pgxp.CpuTracking) Addi(22, 29, unchecked((short)(24)), c.S6, _addi4_rhs);
            // S5 = HI minus the sign word of the surplus. For a surplus of 30, the product is
            // 42949672980, HI is 10 and the sign word is 0, so S5 = 10 characters. This one limit
            // applies to every line.
            uint _sra0_rhs = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.Pgxp.CpuTracking) Sra(2, 2, 31, c.V0, _sra0_rhs);
            c.T0 = c.HI;
            if (Pgxp.Pgxp.CpuTracking) Mfhi(8, c.T0, c.HI);
            uint _sub4_lhs = c.T0;
            uint _sub4_rhs = c.V0;
            c.S5 = _sub4_lhs - _sub4_rhs;
            if (Pgxp.Pgxp.CpuTracking) Sub(21, 8, 2, c.S5, _sub4_lhs, _sub4_rhs);
            // V1 is primed with the index shifted left 16, so that the shift at the top of the
            // loop yields the sign-extended index. The end of each pass primes it again.
            uint _sll1_rhs = c.S3;
            c.V1 = c.S3 << 16;
            if (Pgxp.Pgxp.CpuTracking) Sll(3, 19, 16, c.V1, _sll1_rhs);
            // One pass per line. The loop ends when the index is no longer below the signed
            // halfword at +204, so a count of zero or less draws no lines.
            while (true)
            {
                // Interrupts are polled once at the top of every pass.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = (uint)((short)b.ReadU16(c.S2 + 204u));
                if (Pgxp.Pgxp.CpuTracking) Lh(2, c.S2 + 204u, c.V0);
                uint _sra2_rhs = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.Pgxp.CpuTracking) Sra(3, 3, 16, c.V1, _sra2_rhs);
                uint _slt2_lhs = c.V1;
                uint _slt2_rhs = c.V0;
                c.V0 = (int)_slt2_lhs < (int)_slt2_rhs ? 1u : 0u;
                if (Pgxp.Pgxp.CpuTracking) Slt(2, 3, 2, c.V0, _slt2_lhs, _slt2_rhs);
                // Exit once index >= count; the comparison is signed on both sides.
                if (c.V0 == 0u) break;
                // For index i > 0 the line's y is the halfword at +104 plus 15*(i-1) + 19, built
                // as (i-1)<<4 minus (i-1). With y=100 and i=3 this gives 100 + 30 + 19 = 149.
                if (c.V1 != 0u)
                {
                    uint _addi5_lhs = c.V1;
                    c.V0 = c.V1 - 1u;
                    if (Pgxp.Pgxp.CpuTracking) Addi(2, 3, unchecked((short)(-1)), c.V0, _addi5_lhs);
                    uint _sll2_rhs = c.V0;
                    c.V1 = c.V0 << 4;
                    if (Pgxp.Pgxp.CpuTracking) Sll(3, 2, 4, c.V1, _sll2_rhs);
                    // ReadU16 zero-extends here. Only the low 16 bits of S4 are used later,
                    // because it is shifted and sign-extended before use.
                    c.A0 = b.ReadU16(c.S2 + 104u);
                    if (Pgxp.Pgxp.CpuTracking) Lh(4, c.S2 + 104u, c.A0);
                    uint _sub5_lhs = c.V1;
                    uint _sub5_rhs = c.V0;
                    c.V1 = _sub5_lhs - _sub5_rhs;
                    if (Pgxp.Pgxp.CpuTracking) Sub(3, 3, 2, c.V1, _sub5_lhs, _sub5_rhs);
                    uint _add1_lhs = c.A0;
                    uint _add1_rhs = c.V1;
                    c.A0 = _add1_lhs + _add1_rhs;
                    if (Pgxp.Pgxp.CpuTracking) Add(4, 4, 3, c.A0, _add1_lhs, _add1_rhs);
                    var _addi8_rhs = c.A0;
                    c.S4 = c.A0 + 19u;
                    if (Pgxp.Pgxp.CpuTracking) Addi(20, 4, unchecked((short)(19)), c.S4, _addi8_rhs);
                }
                else
                {
                    uint _addi6_lhs = c.V1;
                    c.V0 = c.V1 - 1u;
                    if (Pgxp.Pgxp.CpuTracking) Addi(2, 3, unchecked((short)(-1)), c.V0, _addi6_lhs);
                    c.V0 = b.ReadU16(c.S2 + 104u);
                    if (Pgxp.Pgxp.CpuTracking) Lh(2, c.S2 + 104u, c.V0);
                    var _addi7_rhs = c.V0;
                    c.S4 = c.V0 + 4u;
                    if (Pgxp.Pgxp.CpuTracking) Addi(20, 2, unchecked((short)(4)), c.S4, _addi7_rhs);
                }
                // A3 becomes the sign-extended index. For index 0 (or below) the whole
                // func_800269D0 part is skipped, so the first line never gets that call.
                uint _sll3_rhs = c.S3;
                c.V0 = c.S3 << 16;
                if (Pgxp.Pgxp.CpuTracking) Sll(2, 19, 16, c.V0, _sll3_rhs);
                uint _sra3_rhs = c.V0;
                c.A3 = (uint)((int)c.V0 >> 16);
                if (Pgxp.Pgxp.CpuTracking) Sra(7, 2, 16, c.A3, _sra3_rhs);
                if ((int)c.A3 <= 0)
                {
                    uint _sll4_rhs = c.A3;
                    c.V0 = c.A3 << 2;
                    if (Pgxp.Pgxp.CpuTracking) Sll(2, 7, 2, c.V0, _sll4_rhs);
                }
                else
                {
                    uint _sll5_rhs = c.A3;
                    c.V0 = c.A3 << 2;
                    if (Pgxp.Pgxp.CpuTracking) Sll(2, 7, 2, c.V0, _sll5_rhs);
                    // V0 = object + 4*i, so A1 reads the per-line word at +176+4*i. A0 reads the
                    // signed mode halfword at +206.
                    uint _add2_lhs = c.S2;
                    uint _add2_rhs = c.V0;
                    c.V0 = _add2_lhs + _add2_rhs;
                    if (Pgxp.Pgxp.CpuTracking) Add(2, 18, 2, c.V0, _add2_lhs, _add2_rhs);
                    c.V1 = 2u;
                    if (Pgxp.Pgxp.CpuTracking) Const(3, c.V1);
                    c.A0 = (uint)((short)b.ReadU16(c.S2 + 206u));
                    if (Pgxp.Pgxp.CpuTracking) Lh(4, c.S2 + 206u, c.A0);
                    c.A1 = b.ReadU32(c.V0 + 176u);
                    if (Pgxp.Pgxp.CpuTracking) Lw(5, c.V0 + 176u, c.A1);
                    bool _doubleDraw = false;
                    // Mode 2 takes the single-call path with code 35 in A0. A1 is cut to its low
                    // 16 bits, and V0 = i-1 feeds the shared position step after the branches.
                    if (c.A0 == c.V1)
                    {
                        uint _slti9_lhs = c.A0;
                        c.V0 = (int)c.A0 < 3 ? 1u : 0u;
                        if (Pgxp.Pgxp.CpuTracking) Slti(2, 4, unchecked((short)(3)), c.V0, _slti9_lhs);
                        c.A0 = 35u;
                        if (Pgxp.Pgxp.CpuTracking) Const(4, c.A0);
                        uint _andi0_lhs = c.A1;
                        c.A1 = c.A1 & 0xFFFFu;
                        if (Pgxp.Pgxp.CpuTracking) Andi(5, 5, 0xFFFF, c.A1, _andi0_lhs);
                        uint _addi9_lhs = c.A3;
                        c.V0 = c.A3 - 1u;
                        if (Pgxp.Pgxp.CpuTracking) Addi(2, 7, unchecked((short)(-1)), c.V0, _addi9_lhs);
                    }
                    else
                    {
                        // This path is reached by any mode other than 2. Modes below 3 never set
                        // _wideEntry, so they end in the single call with code 65.
                        uint _slti10_lhs = c.A0;
                        c.V0 = (int)c.A0 < 3 ? 1u : 0u;
                        if (Pgxp.Pgxp.CpuTracking) Slti(2, 4, unchecked((short)(3)), c.V0, _slti10_lhs);
                        bool _wideEntry = false;
                        if (c.V0 != 0u)
                        {
                            c.V0 = 3u;
                            if (Pgxp.Pgxp.CpuTracking) Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 3u;
                            if (Pgxp.Pgxp.CpuTracking) Const(2, c.V0);
                            // _wideEntry is true only for mode exactly 3; modes above 3 fall back
                            // to the single code-65 call.
                            _wideEntry = c.A0 == c.V0;
                            c.V0 = 160u;
                            if (Pgxp.Pgxp.CpuTracking) Const(2, c.V0);
                        }
                        // Single-call setup for code 65, again with A1 cut to 16 bits and V0 = i-1
                        // for the shared position step.
                        if (!_wideEntry)
                        {
                            c.A0 = 65u;
                            if (Pgxp.Pgxp.CpuTracking) Const(4, c.A0);
                            uint _andi3_lhs = c.A1;
                            c.A1 = c.A1 & 0xFFFFu;
                            if (Pgxp.Pgxp.CpuTracking) Andi(5, 5, 0xFFFF, c.A1, _andi3_lhs);
                            uint _addi10_lhs = c.A3;
                            c.V0 = c.A3 - 1u;
                            if (Pgxp.Pgxp.CpuTracking) Addi(2, 7, unchecked((short)(-1)), c.V0, _addi10_lhs);
                        }
                        else
                        {
                            // In mode 3, the full, unmasked per-line word is compared against 160,
                            // then 80, then 64. Any match leads to one code-65 call through the
                            // block guarded by !_doubleDraw.
                            if (c.A1 == c.V0)
                            {
                                c.V0 = 80u;
                                if (Pgxp.Pgxp.CpuTracking) Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 80u;
                                if (Pgxp.Pgxp.CpuTracking) Const(2, c.V0);
                                if (c.A1 == c.V0)
                                {
                                    c.V0 = 64u;
                                    if (Pgxp.Pgxp.CpuTracking) Const(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 64u;
                                    if (Pgxp.Pgxp.CpuTracking) Const(2, c.V0);
                                    if (c.A1 == c.V0)
                                    {
                                        c.A0 = 65u;
                                        if (Pgxp.Pgxp.CpuTracking) Const(4, c.A0);
                                    }
                                    else
                                    {
                                        // Any other value in mode 3 draws twice. The masked word
                                        // is kept in S1 so it can be passed again as A1 for the
                                        // second call.
                                        c.A0 = 65u;
                                        if (Pgxp.Pgxp.CpuTracking) Const(4, c.A0);
                                        uint _andi1_lhs = c.A1;
                                        c.S1 = c.A1 & 0xFFFFu;
                                        if (Pgxp.Pgxp.CpuTracking) Andi(17, 5, 0xFFFF, c.S1, _andi1_lhs);
                                        c.A1 = c.S1;
                                        if (Pgxp.Pgxp.CpuTracking) Move(5, 17, c.A1);
                                        uint _addi11_lhs = c.A3;
                                        c.V0 = c.A3 - 1u;
                                        if (Pgxp.Pgxp.CpuTracking) Addi(2, 7, unchecked((short)(-1)), c.V0, _addi11_lhs);
                                        // S0 = 15*(i-1) + 15, so A3 = y + S0 + 4 gives the same y
                                        // as S4 for lines after the first: 15*(i-1) + 19 below the
                                        // halfword at +104.
                                        uint _sll6_rhs = c.V0;
                                        c.S0 = c.V0 << 4;
                                        if (Pgxp.Pgxp.CpuTracking) Sll(16, 2, 4, c.S0, _sll6_rhs);
                                        uint _sub6_lhs = c.S0;
                                        uint _sub6_rhs = c.V0;
                                        c.S0 = _sub6_lhs - _sub6_rhs;
                                        if (Pgxp.Pgxp.CpuTracking) Sub(16, 16, 2, c.S0, _sub6_lhs, _sub6_rhs);
                                        uint _addi12_rhs = c.S0;
                                        c.S0 = c.S0 + 15u;
                                        if (Pgxp.Pgxp.CpuTracking) Addi(16, 16, unchecked((short)(15)), c.S0, _addi12_rhs);
                                        c.A2 = (uint)((short)b.ReadU16(c.S2 + 102u));
                                        if (Pgxp.Pgxp.CpuTracking) Lh(6, c.S2 + 102u, c.A2);
                                        c.A3 = (uint)((short)b.ReadU16(c.S2 + 104u));
                                        if (Pgxp.Pgxp.CpuTracking) Lh(7, c.S2 + 104u, c.A3);
                                        uint _addi13_lhs = c.A2;
                                        c.A2 = c.A2 + 20u;
                                        if (Pgxp.Pgxp.CpuTracking) Addi(6, 6, unchecked((short)(20)), c.A2, _addi13_lhs);
                                        uint _add3_lhs = c.A3;
                                        uint _add3_rhs = c.S0;
                                        c.A3 = _add3_lhs + _add3_rhs;
                                        if (Pgxp.Pgxp.CpuTracking) Add(7, 7, 16, c.A3, _add3_lhs, _add3_rhs);
                                        uint _addi14_lhs = c.A3;
                                        c.A3 = c.A3 + 4u;
                                        if (Pgxp.Pgxp.CpuTracking) Addi(7, 7, unchecked((short)(4)), c.A3, _addi14_lhs);
                                        // First of the two calls: code 65 at x+20, with x taken
                                        // from the signed halfword at +102.
                                        c.RA = 0x800193D4;
                                        if (Pgxp.Pgxp.CpuTracking) Const(31, c.RA);
                                        func_800269D0(c, m);
                                        // Second call setup: code 35, same word and same y, but
                                        // x+40. The call itself happens at the shared call below.
                                        c.A0 = 35u;
                                        if (Pgxp.Pgxp.CpuTracking) Const(4, c.A0);
                                        c.A1 = c.S1;
                                        if (Pgxp.Pgxp.CpuTracking) Move(5, 17, c.A1);
                                        c.A2 = (uint)((short)b.ReadU16(c.S2 + 102u));
                                        if (Pgxp.Pgxp.CpuTracking) Lh(6, c.S2 + 102u, c.A2);
                                        c.A3 = (uint)((short)b.ReadU16(c.S2 + 104u));
                                        if (Pgxp.Pgxp.CpuTracking) Lh(7, c.S2 + 104u, c.A3);
                                        uint _addi15_lhs = c.A2;
                                        c.A2 = c.A2 + 40u;
                                        if (Pgxp.Pgxp.CpuTracking) Addi(6, 6, unchecked((short)(40)), c.A2, _addi15_lhs);
                                        uint _add4_lhs = c.A3;
                                        uint _add4_rhs = c.S0;
                                        c.A3 = _add4_lhs + _add4_rhs;
                                        if (Pgxp.Pgxp.CpuTracking) Add(7, 7, 16, c.A3, _add4_lhs, _add4_rhs);
                                        uint _addi16_lhs = c.A3;
                                        c.A3 = c.A3 + 4u;
                                        if (Pgxp.Pgxp.CpuTracking) Addi(7, 7, unchecked((short)(4)), c.A3, _addi16_lhs);
                                        // Setting _doubleDraw skips both blocks that would
                                        // recompute A0–A3, so the second call's arguments reach
                                        // the shared func_800269D0 call unchanged.
                                        _doubleDraw = true;
                                    }
                                }
                            }
                            // Single code-65 call in mode 3, when the word was 160, 80 or 64. V0
                            // is recomputed from S3 as i-1.
                            if (!_doubleDraw)
                            {
                                c.A0 = 65u;
                                if (Pgxp.Pgxp.CpuTracking) Const(4, c.A0);
                                uint _andi2_lhs = c.A1;
                                c.A1 = c.A1 & 0xFFFFu;
                                if (Pgxp.Pgxp.CpuTracking) Andi(5, 5, 0xFFFF, c.A1, _andi2_lhs);
                                uint _sll7_rhs = c.S3;
                                c.V0 = c.S3 << 16;
                                if (Pgxp.Pgxp.CpuTracking) Sll(2, 19, 16, c.V0, _sll7_rhs);
                                uint _sra4_rhs = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                if (Pgxp.Pgxp.CpuTracking) Sra(2, 2, 16, c.V0, _sra4_rhs);
                                uint _addi17_lhs = c.V0;
                                c.V0 = c.V0 - 1u;
                                if (Pgxp.Pgxp.CpuTracking) Addi(2, 2, unchecked((short)(-1)), c.V0, _addi17_lhs);
                            }
                        }
                    }
                    // Shared position for single calls: A3 = 15*(i-1) + y + 19 and A2 = x + 20.
                    // With x=40, y=100 and i=2, the call gets A2=60 and A3=134.
                    if (!_doubleDraw)
                    {
                        uint _sll8_rhs = c.V0;
                        c.A3 = c.V0 << 4;
                        if (Pgxp.Pgxp.CpuTracking) Sll(7, 2, 4, c.A3, _sll8_rhs);
                        uint _sub7_lhs = c.A3;
                        uint _sub7_rhs = c.V0;
                        c.A3 = _sub7_lhs - _sub7_rhs;
                        if (Pgxp.Pgxp.CpuTracking) Sub(7, 7, 2, c.A3, _sub7_lhs, _sub7_rhs);
                        c.A2 = (uint)((short)b.ReadU16(c.S2 + 102u));
                        if (Pgxp.Pgxp.CpuTracking) Lh(6, c.S2 + 102u, c.A2);
                        c.V1 = (uint)((short)b.ReadU16(c.S2 + 104u));
                        if (Pgxp.Pgxp.CpuTracking) Lh(3, c.S2 + 104u, c.V1);
                        uint _addi18_lhs = c.A2;
                        c.A2 = c.A2 + 20u;
                        if (Pgxp.Pgxp.CpuTracking) Addi(6, 6, unchecked((short)(20)), c.A2, _addi18_lhs);
                        uint _add5_lhs = c.A3;
                        uint _add5_rhs = c.V1;
                        c.A3 = _add5_lhs + _add5_rhs;
                        if (Pgxp.Pgxp.CpuTracking) Add(7, 7, 3, c.A3, _add5_lhs, _add5_rhs);
                        uint _addi19_lhs = c.A3;
                        c.A3 = c.A3 + 19u;
                        if (Pgxp.Pgxp.CpuTracking) Addi(7, 7, unchecked((short)(19)), c.A3, _addi19_lhs);
                    }
                    // func_800269D0 receives the code in A0, the per-line word in A1, and x, y in
                    // A2, A3.
                    c.RA = 0x8001942C;
                    if (Pgxp.Pgxp.CpuTracking) Const(31, c.RA);
                    func_800269D0(c, m);
                }
                // S1 becomes the sign-extended index and S0 = object + 4*i. The word at S0+148 is
                // this line's string pointer, and its length comes back in V0.
                uint _sll9_rhs = c.S3;
                c.V0 = c.S3 << 16;
                if (Pgxp.Pgxp.CpuTracking) Sll(2, 19, 16, c.V0, _sll9_rhs);
                uint _sra5_rhs = c.V0;
                c.S1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.Pgxp.CpuTracking) Sra(17, 2, 16, c.S1, _sra5_rhs);
                uint _sll10_rhs = c.S1;
                c.V0 = c.S1 << 2;
                if (Pgxp.Pgxp.CpuTracking) Sll(2, 17, 2, c.V0, _sll10_rhs);
                uint _add6_lhs = c.S2;
                uint _add6_rhs = c.V0;
                c.S0 = _add6_lhs + _add6_rhs;
                if (Pgxp.Pgxp.CpuTracking) Add(16, 18, 2, c.S0, _add6_lhs, _add6_rhs);
                c.A0 = b.ReadU32(c.S0 + 148u);
                if (Pgxp.Pgxp.CpuTracking) Lw(4, c.S0 + 148u, c.A0);
                c.RA = 0x80019448;
                if (Pgxp.Pgxp.CpuTracking) Const(31, c.RA);
                nfs4_nfs4.strlen(c, m);
                // The signed comparison is limit < length. With a limit of 10, a 7-byte string is
                // drawn whole, while a 25-byte string is cut to its first 10 bytes.
                uint _slt4_lhs = c.S5;
                uint _slt4_rhs = c.V0;
                c.V0 = (int)_slt4_lhs < (int)_slt4_rhs ? 1u : 0u;
                if (Pgxp.Pgxp.CpuTracking) Slt(2, 21, 2, c.V0, _slt4_lhs, _slt4_rhs);
                if (c.V0 == 0u)
                {
                    // Whole-string path. A1 = x (+102) plus the halfword at +208, truncated to 16
                    // bits and sign-extended. A2 is the line's y from S4.
                    c.A3 = 8u;
                    if (Pgxp.Pgxp.CpuTracking) Const(7, c.A3);
                    c.V0 = b.ReadU16(c.S2 + 102u);
                    if (Pgxp.Pgxp.CpuTracking) Lh(2, c.S2 + 102u, c.V0);
                    c.V1 = b.ReadU16(c.S2 + 208u);
                    if (Pgxp.Pgxp.CpuTracking) Lh(3, c.S2 + 208u, c.V1);
                    uint _add11_lhs = c.V0;
                    uint _add11_rhs = c.V1;
                    c.V0 = _add11_lhs + _add11_rhs;
                    if (Pgxp.Pgxp.CpuTracking) Add(2, 2, 3, c.V0, _add11_lhs, _add11_rhs);
                    uint _sll16_rhs = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.Pgxp.CpuTracking) Sll(2, 2, 16, c.V0, _sll16_rhs);
                    uint _sra10_rhs = c.V0;
                    c.A1 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.Pgxp.CpuTracking) Sra(5, 2, 16, c.A1, _sra10_rhs);
                    uint _sll17_rhs = c.S4;
                    c.V0 = c.S4 << 16;
                    if (Pgxp.Pgxp.CpuTracking) Sll(2, 20, 16, c.V0, _sll17_rhs);
                    // The first line (index 0) gets 9 in A3; every later line keeps 8.
                    if (c.S1 != 0u)
                    {
                        uint _sra11_rhs = c.V0;
                        c.A2 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.Pgxp.CpuTracking) Sra(6, 2, 16, c.A2, _sra11_rhs);
                    }
                    else
                    {
                        uint _sra12_rhs = c.V0;
                        c.A2 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.Pgxp.CpuTracking) Sra(6, 2, 16, c.A2, _sra12_rhs);
                        c.A3 = 9u;
                        if (Pgxp.Pgxp.CpuTracking) Const(7, c.A3);
                    }
                    // The stack words at SP+16 and SP+20 are set to 1 and 0 before the render
                    // call, in both branches.
                    c.V0 = 1u;
                    if (Pgxp.Pgxp.CpuTracking) Const(2, c.V0);
                    b.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.Pgxp.CpuTracking) Sw(2, c.SP + 16u, c.V0);
                    b.WriteU32(c.SP + 20u, 0u);
                    if (Pgxp.Pgxp.CpuTracking) Sw(0, c.SP + 20u, 0u);
                    // The string pointer is read again after strlen, so A0 holds it whatever that
                    // call left in A0.
                    c.A0 = b.ReadU32(c.S0 + 148u);
                    if (Pgxp.Pgxp.CpuTracking) Lw(4, c.S0 + 148u, c.A0);
                }
                else
                {
                    c.A3 = 8u;
                    if (Pgxp.Pgxp.CpuTracking) Const(7, c.A3);
                    // A limit of zero or less copies no bytes, and only the terminator is written
                    // at S6+S5. A limit of 0 therefore renders an empty string.
                    if ((int)c.S5 <= 0)
                    {
                        c.A1 = 0u;
                        if (Pgxp.Pgxp.CpuTracking) Move(5, 0, c.A1);
                    }
                    else
                    {
                        c.A1 = 0u;
                        if (Pgxp.Pgxp.CpuTracking) Move(5, 0, c.A1);
                        // A2 = object + 4*i, so each byte read fetches the string pointer again
                        // from A2+148.
                        c.A2 = c.S0;
                        if (Pgxp.Pgxp.CpuTracking) Move(6, 16, c.A2);
                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            // For byte index j: V1 = j, A1 = j+1, and the loop continues while j+1
                            // < limit. The byte str[j] is read and its destination S6+j computed
                            // before the exit test.
                            uint _sll11_rhs = c.A1;
                            c.V1 = c.A1 << 16;
                            if (Pgxp.Pgxp.CpuTracking) Sll(3, 5, 16, c.V1, _sll11_rhs);
                            uint _addi20_lhs = c.A1;
                            c.A0 = c.A1 + 1u;
                            if (Pgxp.Pgxp.CpuTracking) Addi(4, 5, unchecked((short)(1)), c.A0, _addi20_lhs);
                            c.A1 = c.A0;
                            if (Pgxp.Pgxp.CpuTracking) Move(5, 4, c.A1);
                            uint _sra6_rhs = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 16);
                            if (Pgxp.Pgxp.CpuTracking) Sra(3, 3, 16, c.V1, _sra6_rhs);
                            uint _sll12_rhs = c.A0;
                            c.A0 = c.A0 << 16;
                            if (Pgxp.Pgxp.CpuTracking) Sll(4, 4, 16, c.A0, _sll12_rhs);
                            uint _sra7_rhs = c.A0;
                            c.A0 = (uint)((int)c.A0 >> 16);
                            if (Pgxp.Pgxp.CpuTracking) Sra(4, 4, 16, c.A0, _sra7_rhs);
                            c.V0 = b.ReadU32(c.A2 + 148u);
                            if (Pgxp.Pgxp.CpuTracking) Lw(2, c.A2 + 148u, c.V0);
                            uint _slt5_lhs = c.A0;
                            uint _slt5_rhs = c.S5;
                            c.A0 = (int)_slt5_lhs < (int)_slt5_rhs ? 1u : 0u;
                            if (Pgxp.Pgxp.CpuTracking) Slt(4, 4, 21, c.A0, _slt5_lhs, _slt5_rhs);
                            uint _add7_lhs = c.V0;
                            uint _add7_rhs = c.V1;
                            c.V0 = _add7_lhs + _add7_rhs;
                            if (Pgxp.Pgxp.CpuTracking) Add(2, 2, 3, c.V0, _add7_lhs, _add7_rhs);
                            c.V0 = b.ReadU8(c.V0);
                            if (Pgxp.Pgxp.CpuTracking) Invalidate(2);
                            uint _add8_lhs = c.S6;
                            uint _add8_rhs = c.V1;
                            c.V1 = _add8_lhs + _add8_rhs;
                            if (Pgxp.Pgxp.CpuTracking) Add(3, 22, 3, c.V1, _add8_lhs, _add8_rhs);
                            // The loop leaves before writing the byte for the final index.
                            if (c.A0 == 0u) break;
                            b.WriteU8(c.V1, (byte)c.V0);
                            if (Pgxp.Pgxp.CpuTracking) InvalidateMem(c.V1, c.V0);
                        }
                        // The byte read on the exiting pass is written here, so exactly `limit`
                        // bytes are copied. With a limit of 3, bytes 0 and 1 are written inside
                        // the loop and byte 2 here.
                        b.WriteU8(c.V1, (byte)c.V0);
                        if (Pgxp.Pgxp.CpuTracking) InvalidateMem(c.V1, c.V0);
                    }
                    // A zero byte goes at S6+limit. For example, a limit of 4 over "ABCDEFG"
                    // leaves "ABCD" in the buffer.
                    uint _add9_lhs = c.S6;
                    uint _add9_rhs = c.S5;
                    c.V0 = _add9_lhs + _add9_rhs;
                    if (Pgxp.Pgxp.CpuTracking) Add(2, 22, 21, c.V0, _add9_lhs, _add9_rhs);
                    b.WriteU8(c.V0, (byte)0);
                    if (Pgxp.Pgxp.CpuTracking) InvalidateMem(c.V0, 0u);
                    // Same x and y as the whole-string path.
                    c.V0 = b.ReadU16(c.S2 + 102u);
                    if (Pgxp.Pgxp.CpuTracking) Lh(2, c.S2 + 102u, c.V0);
                    c.V1 = b.ReadU16(c.S2 + 208u);
                    if (Pgxp.Pgxp.CpuTracking) Lh(3, c.S2 + 208u, c.V1);
                    uint _add10_lhs = c.V0;
                    uint _add10_rhs = c.V1;
                    c.V0 = _add10_lhs + _add10_rhs;
                    if (Pgxp.Pgxp.CpuTracking) Add(2, 2, 3, c.V0, _add10_lhs, _add10_rhs);
                    uint _sll13_rhs = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.Pgxp.CpuTracking) Sll(2, 2, 16, c.V0, _sll13_rhs);
                    uint _sra8_rhs = c.V0;
                    c.A1 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.Pgxp.CpuTracking) Sra(5, 2, 16, c.A1, _sra8_rhs);
                    uint _sll14_rhs = c.S4;
                    c.V0 = c.S4 << 16;
                    if (Pgxp.Pgxp.CpuTracking) Sll(2, 20, 16, c.V0, _sll14_rhs);
                    uint _sra9_rhs = c.V0;
                    c.A2 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.Pgxp.CpuTracking) Sra(6, 2, 16, c.A2, _sra9_rhs);
                    uint _sll15_rhs = c.S3;
                    c.V0 = c.S3 << 16;
                    if (Pgxp.Pgxp.CpuTracking) Sll(2, 19, 16, c.V0, _sll15_rhs);
                    if (c.V0 != 0u)
                    {
                        c.A3 = 8u;
                        if (Pgxp.Pgxp.CpuTracking) Const(7, c.A3);
                    }
                    else
                    {
                        c.A3 = 8u;
                        if (Pgxp.Pgxp.CpuTracking) Const(7, c.A3);
                        c.A3 = 9u;
                        if (Pgxp.Pgxp.CpuTracking) Const(7, c.A3);
                    }
                    // The renderer is given the truncated buffer instead of the object's string.
                    c.A0 = c.S6;
                    if (Pgxp.Pgxp.CpuTracking) Move(4, 22, c.A0);
                    c.V0 = 1u;
                    if (Pgxp.Pgxp.CpuTracking) Const(2, c.V0);
                    b.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.Pgxp.CpuTracking) Sw(2, c.SP + 16u, c.V0);
                    b.WriteU32(c.SP + 20u, 0u);
                    if (Pgxp.Pgxp.CpuTracking) Sw(0, c.SP + 20u, 0u);
                }
                // The index is advanced before the render call, but this does not touch the A0–A3
                // values already set for it.
                uint _addi21_rhs = c.S3;
                c.S3 = c.S3 + 1u;
                if (Pgxp.Pgxp.CpuTracking) Addi(19, 19, unchecked((short)(1)), c.S3, _addi21_rhs);
                c.RA = 0x80019520;
                if (Pgxp.Pgxp.CpuTracking) Const(31, c.RA);
                FETextRender_FullText__FPcss13tMenuTextType14tMenuTextStates(c, m);
                // V1 is primed with the new index for the shift at the top of the loop.
                uint _sll18_rhs = c.S3;
                c.V1 = c.S3 << 16;
                if (Pgxp.Pgxp.CpuTracking) Sll(3, 19, 16, c.V1, _sll18_rhs);
            }
        }
        // Both the skip path and the end of the loop arrive here and pass the object pointer to
        // the base draw.
        c.A0 = c.S2;
        if (Pgxp.Pgxp.CpuTracking) Move(4, 18, c.A0);
        c.RA = 0x80019530;
        if (Pgxp.Pgxp.CpuTracking) Const(31, c.RA);
        Draw__11tDialogBase(c, m);
        // Restores RA and S0–S6 from the same slots used in the prologue, then releases the
        // 136-byte frame.
        c.RA = b.ReadU32(c.SP + 132u);
        if (Pgxp.Pgxp.CpuTracking) Lw(31, c.SP + 132u, c.RA);
        c.S6 = b.ReadU32(c.SP + 128u);
        if (Pgxp.Pgxp.CpuTracking) Lw(22, c.SP + 128u, c.S6);
        c.S5 = b.ReadU32(c.SP + 124u);
        if (Pgxp.Pgxp.CpuTracking) Lw(21, c.SP + 124u, c.S5);
        c.S4 = b.ReadU32(c.SP + 120u);
        if (Pgxp.Pgxp.CpuTracking) Lw(20, c.SP + 120u, c.S4);
        c.S3 = b.ReadU32(c.SP + 116u);
        if (Pgxp.Pgxp.CpuTracking) Lw(19, c.SP + 116u, c.S3);
        c.S2 = b.ReadU32(c.SP + 112u);
        if (Pgxp.Pgxp.CpuTracking) Lw(18, c.SP + 112u, c.S2);
        c.S1 = b.ReadU32(c.SP + 108u);
        if (Pgxp.Pgxp.CpuTracking) Lw(17, c.SP + 108u, c.S1);
        c.S0 = b.ReadU32(c.SP + 104u);
        if (Pgxp.Pgxp.CpuTracking) Lw(16, c.SP + 104u, c.S0);
        var _addi22_rhs = c.SP;
        c.SP = c.SP + 136u;
        if (Pgxp.Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(136)), c.SP, _addi22_rhs);
    }

}
