/*
 * Builds a row of HUD sprites from a zero-terminated text, one sprite per character, and lets a
 * registered hook replace the whole routine. The public entry checks hook slot 1508 and otherwise
 * runs the _Orig body, which works on the CpuContext registers and PSMemory. That body copies two
 * six-byte tables to the stack and picks one byte from each by a global index. It substitutes
 * those bytes for character codes 77 and 83, then for each character calls Font_Getcharacter for
 * glyph data and Hud_BuildSpriteFromFont to fill a 20-byte sprite record, advancing the position
 * by the glyph width plus one.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1508)]
        public static void Hud_BuildTimeSprites__FP4SPRTPcii(CpuContext c, IMemory m)
        {
            // A registered hook fully replaces the original body and _Orig is skipped, so the hook
            // must do its own register and memory work.
            var __hook = __HookSlots[1508];
            if (__hook != null) { __hook(c, m); return; }
            Hud_BuildTimeSprites__FP4SPRTPcii_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_BuildTimeSprites__FP4SPRTPcii_Orig(CpuContext c, IMemory m)
        {
            // The cast gives access to the unaligned and byte accessors; pgxp is read once so
            // every tracking call in this run agrees.
            var ps = (PSMemory)m;
            bool pgxp = Pgxp.CpuTracking;
            uint _w0;
            uint _w1;
            uint _w2;
            // Reserves a 72-byte frame; S0–S7, FP and RA are saved at SP+32..68 and reloaded from
            // the same slots before SP is released at the end.
            c.SP = c.SP - 72u; if (pgxp) PgxpCpu.Addi(29, 29, -72, c.SP, c.SP + 72u);
            ps.WriteU32(c.SP + 40u, c.S2); if (pgxp) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            // S2 keeps the text pointer from A1 and S4 the running position from A2, because the
            // argument registers are overwritten for each call in the loop.
            c.S2 = c.A1; if (pgxp) PgxpCpu.Move(18, 5, c.S2);
            ps.WriteU32(c.SP + 48u, c.S4); if (pgxp) PgxpCpu.Sw(20, c.SP + 48u, c.S4);
            c.S4 = c.A2; if (pgxp) PgxpCpu.Move(20, 6, c.S4);
            ps.WriteU32(c.SP + 64u, c.FP); if (pgxp) PgxpCpu.Sw(30, c.SP + 64u, c.FP);
            c.V0 = 2148794368u; if (pgxp) PgxpCpu.Lui(2, c.V0);
            ps.WriteU32(c.SP + 68u, c.RA); if (pgxp) PgxpCpu.Sw(31, c.SP + 68u, c.RA);
            ps.WriteU32(c.SP + 60u, c.S7); if (pgxp) PgxpCpu.Sw(23, c.SP + 60u, c.S7);
            ps.WriteU32(c.SP + 56u, c.S6); if (pgxp) PgxpCpu.Sw(22, c.SP + 56u, c.S6);
            ps.WriteU32(c.SP + 52u, c.S5); if (pgxp) PgxpCpu.Sw(21, c.SP + 52u, c.S5);
            ps.WriteU32(c.SP + 44u, c.S3); if (pgxp) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
            ps.WriteU32(c.SP + 36u, c.S1); if (pgxp) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            ps.WriteU32(c.SP + 32u, c.S0); if (pgxp) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            _w0 = c.V0;
            // ReadWordLeft at +3 followed by ReadWordRight at +0 form an unaligned 32-bit load;
            // with two more sign-extended bytes, six bytes are copied to SP+16..21, and the table
            // 8 bytes further on goes to SP+24..29 the same way.
            c.T3 = c.V0 - 5188u; if (pgxp) PgxpCpu.Addi(11, 2, -5188, c.T3, _w0);
            c.T0 = ps.ReadWordLeft(c.T0, c.T3 + 3u); if (pgxp) PgxpCpu.Invalidate(8);
            c.T0 = ps.ReadWordRight(c.T0, c.T3); if (pgxp) PgxpCpu.Invalidate(8);
            c.T1 = (uint)(sbyte)ps.ReadU8(c.T3 + 4u); if (pgxp) PgxpCpu.Invalidate(9);
            c.T2 = (uint)(sbyte)ps.ReadU8(c.T3 + 5u); if (pgxp) PgxpCpu.Invalidate(10);
            ps.WriteWordLeft(c.SP + 19u, c.T0); if (pgxp) PgxpCpu.InvalidateMem(c.SP + 19u, c.T0);
            ps.WriteWordRight(c.SP + 16u, c.T0); if (pgxp) PgxpCpu.InvalidateMem(c.SP + 16u, c.T0);
            ps.WriteU8(c.SP + 20u, (byte)c.T1); if (pgxp) PgxpCpu.InvalidateMem(c.SP + 20u, c.T1);
            ps.WriteU8(c.SP + 21u, (byte)c.T2); if (pgxp) PgxpCpu.InvalidateMem(c.SP + 21u, c.T2);
            c.V0 = 2148794368u; if (pgxp) PgxpCpu.Lui(2, c.V0);
            _w1 = c.V0;
            c.T3 = c.V0 - 5180u; if (pgxp) PgxpCpu.Addi(11, 2, -5180, c.T3, _w1);
            c.T0 = ps.ReadWordLeft(c.T0, c.T3 + 3u); if (pgxp) PgxpCpu.Invalidate(8);
            c.T0 = ps.ReadWordRight(c.T0, c.T3); if (pgxp) PgxpCpu.Invalidate(8);
            c.T1 = (uint)(sbyte)ps.ReadU8(c.T3 + 4u); if (pgxp) PgxpCpu.Invalidate(9);
            c.T2 = (uint)(sbyte)ps.ReadU8(c.T3 + 5u); if (pgxp) PgxpCpu.Invalidate(10);
            ps.WriteWordLeft(c.SP + 27u, c.T0); if (pgxp) PgxpCpu.InvalidateMem(c.SP + 27u, c.T0);
            ps.WriteWordRight(c.SP + 24u, c.T0); if (pgxp) PgxpCpu.InvalidateMem(c.SP + 24u, c.T0);
            ps.WriteU8(c.SP + 28u, (byte)c.T1); if (pgxp) PgxpCpu.InvalidateMem(c.SP + 28u, c.T1);
            ps.WriteU8(c.SP + 29u, (byte)c.T2); if (pgxp) PgxpCpu.InvalidateMem(c.SP + 29u, c.T2);
            c.V0 = 2148597760u; if (pgxp) PgxpCpu.Lui(2, c.V0);
            // The loaded word is added to SP as a byte index into both stack copies, with no range
            // check; for index 2, S6 is the byte at SP+18 and S5 the byte at SP+26.
            c.V0 = ps.ReadU32(c.V0 + 17796u); if (pgxp) PgxpCpu.Lw(2, c.V0 + 17796u, c.V0);
            c.S1 = ps.ReadU8(c.S2); if (pgxp) PgxpCpu.Invalidate(17);
            _w0 = c.SP;
            _w1 = c.V0;
            c.V1 = _w0 + _w1; if (pgxp) PgxpCpu.Add(3, 29, 2, c.V1, _w0, _w1);
            c.V0 = c.V1; if (pgxp) PgxpCpu.Move(2, 3, c.V0);
            c.S6 = ps.ReadU8(c.V1 + 16u); if (pgxp) PgxpCpu.Invalidate(22);
            c.S5 = ps.ReadU8(c.V0 + 24u); if (pgxp) PgxpCpu.Invalidate(21);
            // An empty text, whose first byte is zero, builds no sprites; FP is set on both paths.
            if (c.S1 == 0u)
            {
                c.FP = c.A3; if (pgxp) PgxpCpu.Move(30, 7, c.FP);
            }
            else
            {
                c.FP = c.A3; if (pgxp) PgxpCpu.Move(30, 7, c.FP);
                // S7 holds 77 for the first comparison, and S3 walks the output sprite array
                // starting at A0.
                c.S7 = 77u; if (pgxp) PgxpCpu.Const(23, 77u);
                c.S3 = c.A0; if (pgxp) PgxpCpu.Move(19, 4, c.S3);
                // Interrupts are polled on each pass, so pending interrupt work runs between
                // characters.
                while (true)
                {
                    // ==== Interrupt dispatch ====
                    Interrupts.Poll(c, m);
                    if (c.S1 != c.S7)
                    {
                        c.V0 = 83u; if (pgxp) PgxpCpu.Const(2, 83u);
                    }
                    else
                    {
                        c.V0 = 83u; if (pgxp) PgxpCpu.Const(2, 83u);
                        _w0 = c.S6;
                        c.S1 = c.S6 & 255u; if (pgxp) PgxpCpu.Andi(17, 22, 255, c.S1, _w0);
                    }
                    // This test runs after the first substitution, so a code 77 whose replacement
                    // byte S6 equals 83 is replaced again by S5.
                    if (c.S1 == c.V0)
                    {
                        _w1 = c.S5;
                        c.S1 = c.S5 & 255u; if (pgxp) PgxpCpu.Andi(17, 21, 255, c.S1, _w1);
                    }
                    c.A0 = c.S1; if (pgxp) PgxpCpu.Move(4, 17, c.S1);
                    // RA is loaded before each call so the callee sees the return address the
                    // original call would have left there.
                    c.RA = 2148350876u; if (pgxp) PgxpCpu.Const(31, 2148350876u);
                    // Takes the character in A0 and returns a pointer in V0; the signed byte at
                    // offset 8 of that data is used below as the glyph width.
                    Font_Getcharacter__Fi(c, m);
                    c.A0 = c.S3; if (pgxp) PgxpCpu.Move(4, 19, c.S3);
                    _w2 = c.S3;
                    // Each sprite record is 20 bytes; A0 keeps the address from before the step.
                    c.S3 = c.S3 + 20u; if (pgxp) PgxpCpu.Addi(19, 19, 20, c.S3, _w2);
                    c.A1 = c.S1; if (pgxp) PgxpCpu.Move(5, 17, c.S1);
                    c.A2 = c.S4; if (pgxp) PgxpCpu.Move(6, 20, c.S4);
                    c.S0 = (uint)(sbyte)ps.ReadU8(c.V0 + 8u); if (pgxp) PgxpCpu.Invalidate(16);
                    c.A3 = c.FP; if (pgxp) PgxpCpu.Move(7, 30, c.FP);
                    _w0 = c.S0;
                    // The step is the width plus one: a width byte of 5 gives 6, and a width of -1
                    // gives 0.
                    c.S0 = c.S0 + 1u; if (pgxp) PgxpCpu.Addi(16, 16, 1, c.S0, _w0);
                    c.RA = 2148350908u; if (pgxp) PgxpCpu.Const(31, 2148350908u);
                    // Receives the sprite address, the character, the position S4 and the caller's
                    // fourth argument, which is kept in FP.
                    Hud_BuildSpriteFromFont__FP4SPRTcii(c, m);
                    _w0 = c.S2;
                    c.S2 = c.S2 + 1u; if (pgxp) PgxpCpu.Addi(18, 18, 1, c.S2, _w0);
                    c.S1 = ps.ReadU8(c.S2); if (pgxp) PgxpCpu.Invalidate(17);
                    // The loop stops at the zero terminator, so inside the loop the position
                    // advances only when another character follows.
                    if (c.S1 == 0u) break;
                    _w1 = c.S4;
                    _w2 = c.S0;
                    c.S4 = _w1 + _w2; if (pgxp) PgxpCpu.Add(20, 20, 16, c.S4, _w1, _w2);
                }
                _w0 = c.S4;
                _w1 = c.S0;
                c.S4 = _w0 + _w1; if (pgxp) PgxpCpu.Add(20, 20, 16, c.S4, _w0, _w1);
            }
            // Restores every saved register from its frame slot, undoing the prologue in the same
            // layout.
            c.RA = ps.ReadU32(c.SP + 68u); if (pgxp) PgxpCpu.Lw(31, c.SP + 68u, c.RA);
            c.FP = ps.ReadU32(c.SP + 64u); if (pgxp) PgxpCpu.Lw(30, c.SP + 64u, c.FP);
            c.S7 = ps.ReadU32(c.SP + 60u); if (pgxp) PgxpCpu.Lw(23, c.SP + 60u, c.S7);
            c.S6 = ps.ReadU32(c.SP + 56u); if (pgxp) PgxpCpu.Lw(22, c.SP + 56u, c.S6);
            c.S5 = ps.ReadU32(c.SP + 52u); if (pgxp) PgxpCpu.Lw(21, c.SP + 52u, c.S5);
            c.S4 = ps.ReadU32(c.SP + 48u); if (pgxp) PgxpCpu.Lw(20, c.SP + 48u, c.S4);
            c.S3 = ps.ReadU32(c.SP + 44u); if (pgxp) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
            c.S2 = ps.ReadU32(c.SP + 40u); if (pgxp) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 36u); if (pgxp) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            c.S0 = ps.ReadU32(c.SP + 32u); if (pgxp) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            c.SP = c.SP + 72u; if (pgxp) PgxpCpu.Addi(29, 29, 72, c.SP, c.SP - 72u);
        }

        /// <summary>
        /// Hud_Init__Fv dispatches through hook slot 1509 in the same way and falls back to its
        /// _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1509)]
        public static void Hud_Init__Fv(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[1509];
            if (__hook != null) { __hook(c, m); return; }
            Hud_Init__Fv_Orig(c, m);
        }
    }
}
