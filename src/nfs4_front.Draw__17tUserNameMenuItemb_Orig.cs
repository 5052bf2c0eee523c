/*
 * Draws one user-name menu item by running emulated CPU code: A0 brings the item pointer, which S2
 * keeps, helper results come back in V0, and each register or memory operation is mirrored to the
 * PGXP tracker when tracking is on. Two helper calls on the item's word at +4 return the position
 * values P and Q, and every later coordinate is an offset from them. Unless the halfword at
 * item+130 is 128, it draws a label, then the name string one 20-unit slot at a time, then filler
 * squares for the unused slots. When item+130 is 0 it also draws a glyph for the selected grid
 * character. Every path then draws two trailing shape-and-rectangle rows at Q-3 and Q+12 before
 * restoring the saved registers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class nfs4_front
{
    // Draw__17tUserNameMenuItemb_Orig

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw__17tUserNameMenuItemb_Orig(CpuContext c, IMemory m)
    {
        // The memory object is cast to PSMemory for direct word, halfword and byte access, so
        // callers must pass that concrete type or the cast throws.
        var b = (PSMemory)m;
        uint local = c.SP;
        // Reserves a 136-byte frame. SP+16..24 are outgoing argument slots 5 to 7, SP+32..33 hold
        // a one-character string buffer and SP+64 holds a small struct for DrawShapeExtended.
        // SP+88 and SP+92 hold locals, and SP+96..132 hold the ten callee-saved registers restored
        // at the end.
        c.SP -= 136;
        // Each guarded call replays the operation just done into the PGXP tracker and is skipped
        // when tracking is off; the emulated values are computed before it and do not depend on
        // it.
        if (Pgxp.CpuTracking) Addi(29, 29, (short)(-136), c.SP, local);
        b.WriteU32(c.SP + 104u, (uint)(int)(c.S2));
        if (Pgxp.CpuTracking) Sw(18, c.SP + 104u, c.S2);
        // S2 keeps the item pointer for the whole function, because A0 is overwritten with
        // arguments before every call.
        c.S2 = (uint)(int)(c.A0);
        if (Pgxp.CpuTracking) Move(18, 4, c.S2);
        // RA, FP and S0-S7 are saved here because the body reuses all of them; the epilogue reads
        // them back from the same offsets.
        b.WriteU32(c.SP + 132u, (uint)(int)(c.RA));
        if (Pgxp.CpuTracking) Sw(31, c.SP + 132u, c.RA);
        b.WriteU32(c.SP + 128u, (uint)(int)(c.FP));
        if (Pgxp.CpuTracking) Sw(30, c.SP + 128u, c.FP);
        b.WriteU32(c.SP + 124u, (uint)(int)(c.S7));
        if (Pgxp.CpuTracking) Sw(23, c.SP + 124u, c.S7);
        b.WriteU32(c.SP + 120u, (uint)(int)(c.S6));
        if (Pgxp.CpuTracking) Sw(22, c.SP + 120u, c.S6);
        b.WriteU32(c.SP + 116u, (uint)(int)(c.S5));
        if (Pgxp.CpuTracking) Sw(21, c.SP + 116u, c.S5);
        b.WriteU32(c.SP + 112u, (uint)(int)(c.S4));
        if (Pgxp.CpuTracking) Sw(20, c.SP + 112u, c.S4);
        b.WriteU32(c.SP + 108u, (uint)(int)(c.S3));
        if (Pgxp.CpuTracking) Sw(19, c.SP + 108u, c.S3);
        b.WriteU32(c.SP + 100u, (uint)(int)(c.S1));
        if (Pgxp.CpuTracking) Sw(17, c.SP + 100u, c.S1);
        b.WriteU32(c.SP + 96u, (uint)(int)(c.S0));
        if (Pgxp.CpuTracking) Sw(16, c.SP + 96u, c.S0);
        // Both helper calls take the item's word at +4. RA is loaded with a fixed return-address
        // constant before every call, as the emulated calling convention expects.
        c.A0 = b.ReadU32(c.S2 + 4u);
        if (Pgxp.CpuTracking) Lw(4, c.S2 + 4u, c.A0);
        c.RA = 2147615512u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        nfs4_nfs4.func_800B9F58(c, m); // func_800B9F58
        c.A0 = b.ReadU32(c.S2 + 4u);
        if (Pgxp.CpuTracking) Lw(4, c.S2 + 4u, c.A0);
        // The first helper's result, P, is spilled to SP+88 because the next call clobbers V0, and
        // it is reloaded from there each time it is needed.
        b.WriteU32(c.SP + 88u, (uint)(int)(c.V0));
        if (Pgxp.CpuTracking) Sw(2, c.SP + 88u, c.V0);
        c.RA = 2147615524u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        nfs4_nfs4.func_800B9F78(c, m); // func_800B9F78
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) Lui(3, c.V1);
        // Reads a pointer from a fixed global slot. S6 points 960 bytes into the block it
        // addresses, and its halfwords at +16 and +18 size the first trailing row.
        c.V1 = b.ReadU32(c.V1 + 12020u);
        if (Pgxp.CpuTracking) Lw(3, c.V1 + 12020u, c.V1);
        // The second helper's result, Q, stays in FP for the rest of the function and is also
        // restored by the epilogue.
        c.FP = (uint)(int)(c.V0);
        if (Pgxp.CpuTracking) Move(30, 2, c.FP);
        local = c.V1;
        c.S6 = c.V1 + 960u;
        if (Pgxp.CpuTracking) Addi(22, 3, (short)960, c.S6, local);
        // The halfword at item+130 is passed to CalcFadeVal and is also the fifth argument of the
        // trailing shapes. The value 128 skips all text and glyph drawing, with A0 already preset
        // to 30 for the first trailing row.
        c.V1 = (uint)(int)(short)b.ReadU16(c.S2 + 130u);
        if (Pgxp.CpuTracking) Lh(3, c.S2 + 130u, c.V1);
        c.V0 = 128u;
        if (Pgxp.CpuTracking) Const(2, c.V0);
        uint last;
        if (c.V1 == c.V0)
        {
            c.A0 = 30u;
            if (Pgxp.CpuTracking) Const(4, c.A0);
        }
        else
        {
            c.A0 = 30u;
            if (Pgxp.CpuTracking) Const(4, c.A0);
            // Zeroes SP+33, so each byte later stored at SP+32 forms a one-character,
            // NUL-terminated string for the per-character render calls.
            b.WriteU8(c.SP + 33u, (byte)0u);
            if (Pgxp.CpuTracking) InvalidateMem(c.SP + 33u, 0u);
            c.A1 = (uint)(int)(short)b.ReadU16(c.S2 + 130u);
            if (Pgxp.CpuTracking) Lh(5, c.S2 + 130u, c.A1);
            last = 0u;
            // CalcFadeVal is called twice with 48830 and the item+130 value. The first result, S3,
            // is passed to every text render, and the second, S7, also stored at SP+44, is passed
            // to the filler squares.
            c.A0 = 48830u;
            if (Pgxp.CpuTracking) Ori(4, 0, (ushort)48830, c.A0, last);
            c.RA = 2147615572u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            CalcFadeVal__Fii(c, m); // CalcFadeVal__Fii
            last = 0u;
            c.A0 = 48830u;
            if (Pgxp.CpuTracking) Ori(4, 0, (ushort)48830, c.A0, last);
            c.A1 = (uint)(int)(short)b.ReadU16(c.S2 + 130u);
            if (Pgxp.CpuTracking) Lh(5, c.S2 + 130u, c.A1);
            c.S3 = (uint)(int)(c.V0);
            if (Pgxp.CpuTracking) Move(19, 2, c.S3);
            c.RA = 2147615588u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            CalcFadeVal__Fii(c, m); // CalcFadeVal__Fii
            c.S7 = (uint)(int)(c.V0);
            if (Pgxp.CpuTracking) Move(23, 2, c.S7);
            b.WriteU32(c.SP + 44u, (uint)(int)(c.S7));
            if (Pgxp.CpuTracking) Sw(23, c.SP + 44u, c.S7);
            c.A0 = b.ReadU32(c.S2 + 4u);
            if (Pgxp.CpuTracking) Lw(4, c.S2 + 4u, c.A0);
            // S0 is cleared here so it starts at 0 as the slot index of the character loop.
            c.S0 = 0u;
            if (Pgxp.CpuTracking) Move(16, 0, c.S0);
            c.RA = 2147615608u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            // The V0 result is passed straight on as the string argument of the label render.
            nfs4_nfs4.TextSys_Word__Fi(c, m); // TextSys_Word__Fi
            c.A0 = (uint)(int)(c.V0);
            if (Pgxp.CpuTracking) Move(4, 2, c.A0);
            local = c.FP;
            // A1 and A2 take the low 16 bits of P and Q, sign-extended by a left shift of 16
            // followed by an arithmetic right shift of 16. Both stack slots 16 and 20 are 0 for
            // this label.
            c.A2 = c.FP << 16;
            if (Pgxp.CpuTracking) Sll(6, 30, 16, c.A2, local);
            last = c.A2;
            c.A2 = (uint)((int)c.A2 >> 16);
            if (Pgxp.CpuTracking) Sra(6, 6, 16, c.A2, last);
            c.T0 = b.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) Lw(8, c.SP + 88u, c.T0);
            c.A3 = (uint)(int)(c.S3);
            if (Pgxp.CpuTracking) Move(7, 19, c.A3);
            b.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) Sw(0, c.SP + 16u, 0u);
            b.WriteU32(c.SP + 20u, 0u);
            if (Pgxp.CpuTracking) Sw(0, c.SP + 20u, 0u);
            last = c.T0;
            c.A1 = c.T0 << 16;
            if (Pgxp.CpuTracking) Sll(5, 8, 16, c.A1, last);
            uint prev = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) Sra(5, 5, 16, c.A1, prev);
            c.RA = 2147615648u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            // Draws the label at (P, Q) with fade value S3.
            FETextRender_FullTextRGB__FPcssics(c, m); // FETextRender_FullTextRGB__FPcssics
            c.A0 = b.ReadU32(c.S2 + 28u);
            if (Pgxp.CpuTracking) Lw(4, c.S2 + 28u, c.A0);
            c.RA = 2147615660u;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            // strlen of the name string at item+28 gives the number of characters to draw. Its low
            // 16 bits are kept at SP+92 so the filler loop can start where the characters end.
            nfs4_nfs4.strlen(c, m); // strlen
            // The slot count n at item+32 centres the name. S1 = P + 78 - 10*n, computed as
            // ((n<<2)+n)<<1, so the n slots of 20 units span S1 to S1+20n around P+78. For
            // example, P=100 and n=8 give S1=98.
            c.A0 = (uint)(int)(short)b.ReadU16(c.S2 + 32u);
            if (Pgxp.CpuTracking) Lh(4, c.S2 + 32u, c.A0);
            c.T0 = b.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) Lw(8, c.SP + 88u, c.T0);
            b.WriteU16(c.SP + 92u, (ushort)c.V0);
            if (Pgxp.CpuTracking) Sh(2, c.SP + 92u, c.V0);
            last = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) Sll(2, 2, 16, c.V0, last);
            last = c.T0;
            c.A1 = c.T0 + 78u;
            if (Pgxp.CpuTracking) Addi(5, 8, (short)78, c.A1, last);
            prev = c.A0;
            c.V1 = c.A0 << 2;
            if (Pgxp.CpuTracking) Sll(3, 4, 2, c.V1, prev);
            last = c.V1;
            prev = c.A0;
            c.V1 = c.V1 + c.A0;
            if (Pgxp.CpuTracking) Add(3, 3, 4, c.V1, last, prev);
            last = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) Sll(3, 3, 1, c.V1, last);
            uint curr = c.A1;
            last = c.V1;
            c.S1 = c.A1 - c.V1;
            if (Pgxp.CpuTracking) Sub(17, 5, 3, c.S1, curr, last);
            uint prev2 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) Sra(3, 2, 16, c.V1, prev2);
            // A length that is zero or negative as a 16-bit value skips the character loop. V0
            // gets Q+17 on both sides, but only the loop path uses it.
            if ((int)c.V1 <= 0)
            {
                last = c.FP;
                c.V0 = c.FP + 17u;
                if (Pgxp.CpuTracking) Addi(2, 30, (short)17, c.V0, last);
            }
            else
            {
                last = c.FP;
                c.V0 = c.FP + 17u;
                if (Pgxp.CpuTracking) Addi(2, 30, (short)17, c.V0, last);
                uint next = c.V0;
                // S5 holds Q+17 in its upper half, so each pass recovers it sign-extended with one
                // arithmetic shift. S4 holds the length as the loop bound, and A0 points at the
                // one-character buffer.
                c.S5 = c.V0 << 16;
                if (Pgxp.CpuTracking) Sll(21, 2, 16, c.S5, next);
                c.S4 = (uint)(int)(c.V1);
                if (Pgxp.CpuTracking) Move(20, 3, c.S4);
                local = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) Addi(4, 29, (short)32, c.A0, local);
                while (true)
                {
                    // Polls pending interrupts once per pass so they are still serviced while the
                    // loop runs.
                    Interrupts.Poll(c, m);
                    uint next2 = c.S0;
                    // Slot i, taken as (short)S0, is placed at S1 + 20*i, computed as
                    // ((i<<2)+i)<<2 and then truncated to 16 bits. With S1=98 the first three
                    // characters land at 98, 118 and 138.
                    c.V1 = c.S0 << 16;
                    if (Pgxp.CpuTracking) Sll(3, 16, 16, c.V1, next2);
                    uint next3 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) Sra(3, 3, 16, c.V1, next3);
                    uint next4 = c.V1;
                    c.A1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) Sll(5, 3, 2, c.A1, next4);
                    uint next5 = c.A1;
                    uint next6 = c.V1;
                    c.A1 = c.A1 + c.V1;
                    if (Pgxp.CpuTracking) Add(5, 5, 3, c.A1, next5, next6);
                    uint next7 = c.A1;
                    c.A1 = c.A1 << 2;
                    if (Pgxp.CpuTracking) Sll(5, 5, 2, c.A1, next7);
                    uint next8 = c.S1;
                    uint next9 = c.A1;
                    c.A1 = c.S1 + c.A1;
                    if (Pgxp.CpuTracking) Add(5, 17, 5, c.A1, next8, next9);
                    uint next10 = c.A1;
                    c.A1 = c.A1 << 16;
                    if (Pgxp.CpuTracking) Sll(5, 5, 16, c.A1, next10);
                    uint next11 = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    if (Pgxp.CpuTracking) Sra(5, 5, 16, c.A1, next11);
                    // Reads byte i of the name string, re-fetching the string pointer from item+28
                    // on every pass, and stores the byte into the buffer at SP+32.
                    c.V0 = b.ReadU32(c.S2 + 28u);
                    if (Pgxp.CpuTracking) Lw(2, c.S2 + 28u, c.V0);
                    uint next12 = c.S5;
                    c.A2 = (uint)((int)c.S5 >> 16);
                    if (Pgxp.CpuTracking) Sra(6, 21, 16, c.A2, next12);
                    uint next13 = c.V0;
                    uint next14 = c.V1;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, next13, next14);
                    c.V0 = b.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) Invalidate(2);
                    c.A3 = (uint)(int)(c.S3);
                    if (Pgxp.CpuTracking) Move(7, 19, c.A3);
                    b.WriteU8(c.SP + 32u, (byte)c.V0);
                    if (Pgxp.CpuTracking) InvalidateMem(c.SP + 32u, c.V0);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    // The fifth argument is 1 here, unlike 0 for the label, and the sixth stays 0.
                    b.WriteU32(c.SP + 16u, (uint)(int)(c.V0));
                    if (Pgxp.CpuTracking) Sw(2, c.SP + 16u, c.V0);
                    b.WriteU32(c.SP + 20u, 0u);
                    if (Pgxp.CpuTracking) Sw(0, c.SP + 20u, 0u);
                    c.RA = 2147615792u;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    FETextRender_FullTextRGB__FPcssics(c, m); // FETextRender_FullTextRGB__FPcssics
                    uint next15 = c.S0;
                    // S0 is incremented and compared as a signed 16-bit value against S4, so the
                    // loop runs once for each character when the length is between 1 and 32767.
                    c.V0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) Addi(2, 16, (short)1, c.V0, next15);
                    c.S0 = (uint)(int)(c.V0);
                    if (Pgxp.CpuTracking) Move(16, 2, c.S0);
                    uint next16 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) Sll(2, 2, 16, c.V0, next16);
                    uint next17 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) Sra(2, 2, 16, c.V0, next17);
                    uint next18 = c.V0;
                    uint next19 = c.S4;
                    c.V0 = (uint)(((int)next18 < (int)next19) ? 1 : 0);
                    if (Pgxp.CpuTracking) Slt(2, 2, 20, c.V0, next18, next19);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    uint next20 = c.SP;
                    c.A0 = c.SP + 32u;
                    if (Pgxp.CpuTracking) Addi(4, 29, (short)32, c.A0, next20);
                }
                uint next21 = c.SP;
                c.A0 = c.SP + 32u;
                if (Pgxp.CpuTracking) Addi(4, 29, (short)32, c.A0, next21);
            }
            // Reloads the drawn length from SP+92. ReadU16 does not sign-extend, but the shift
            // pair that follows does, so the filler index starts at the first slot left unused.
            c.S0 = b.ReadU16(c.SP + 92u);
            if (Pgxp.CpuTracking) Lh(16, c.SP + 92u, c.S0);
            c.V1 = (uint)(int)(short)b.ReadU16(c.S2 + 32u);
            if (Pgxp.CpuTracking) Lh(3, c.S2 + 32u, c.V1);
            uint next22 = c.S0;
            c.V0 = c.S0 << 16;
            if (Pgxp.CpuTracking) Sll(2, 16, 16, c.V0, next22);
            uint next23 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) Sra(2, 2, 16, c.V0, next23);
            uint next24 = c.V0;
            uint next25 = c.V1;
            c.V0 = (uint)(((int)next24 < (int)next25) ? 1 : 0);
            if (Pgxp.CpuTracking) Slt(2, 2, 3, c.V0, next24, next25);
            // Filler squares are drawn only when the length is below the slot count. Otherwise
            // only V0 is set and no square is drawn.
            if (c.V0 == 0u)
            {
                uint next26 = c.S1;
                c.V0 = c.S1 << 16;
                if (Pgxp.CpuTracking) Sll(2, 17, 16, c.V0, next26);
            }
            else
            {
                uint next27 = c.S1;
                c.V0 = c.S1 << 16;
                if (Pgxp.CpuTracking) Sll(2, 17, 16, c.V0, next27);
                uint next28 = c.V0;
                // S1 is truncated to a signed 16-bit value before the loop, so the squares use the
                // same slot base as the characters.
                c.S1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) Sra(17, 2, 16, c.S1, next28);
                c.A0 = (uint)(int)(c.S7);
                if (Pgxp.CpuTracking) Move(4, 23, c.A0);
                while (true)
                {
                    // Interrupts are polled once per filler pass as well.
                    Interrupts.Poll(c, m);
                    uint next29 = c.S0;
                    c.V0 = c.S0 << 16;
                    if (Pgxp.CpuTracking) Sll(2, 16, 16, c.V0, next29);
                    uint next30 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) Sra(2, 2, 16, c.V0, next30);
                    uint next31 = c.V0;
                    c.A1 = c.V0 << 2;
                    if (Pgxp.CpuTracking) Sll(5, 2, 2, c.A1, next31);
                    uint next32 = c.A1;
                    uint next33 = c.V0;
                    c.A1 = c.A1 + c.V0;
                    if (Pgxp.CpuTracking) Add(5, 5, 2, c.A1, next32, next33);
                    uint next34 = c.A1;
                    c.A1 = c.A1 << 2;
                    if (Pgxp.CpuTracking) Sll(5, 5, 2, c.A1, next34);
                    uint next35 = c.S1;
                    uint next36 = c.A1;
                    c.A1 = c.S1 + c.A1;
                    if (Pgxp.CpuTracking) Add(5, 17, 5, c.A1, next35, next36);
                    uint next37 = c.FP;
                    // Each unused slot i gets a square with fade value S7 at (S1 + 20*i, Q+25),
                    // with A3 = 17 and a fifth argument of 1. For example, length 5 with n=8 draws
                    // squares for i = 5, 6 and 7.
                    c.A2 = c.FP + 25u;
                    if (Pgxp.CpuTracking) Addi(6, 30, (short)25, c.A2, next37);
                    c.A3 = 17u;
                    if (Pgxp.CpuTracking) Const(7, c.A3);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    b.WriteU32(c.SP + 16u, (uint)(int)(c.V0));
                    if (Pgxp.CpuTracking) Sw(2, c.SP + 16u, c.V0);
                    c.RA = 2147615900u;
                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    PSXDrawSquare__Fiiiii(c, m); // PSXDrawSquare__Fiiiii
                    uint next38 = c.S0;
                    c.V0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) Addi(2, 16, (short)1, c.V0, next38);
                    c.S0 = (uint)(int)(c.V0);
                    if (Pgxp.CpuTracking) Move(16, 2, c.S0);
                    uint next39 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) Sll(2, 2, 16, c.V0, next39);
                    // The slot count is re-read from item+32 on every pass, so the bound is
                    // whatever the item holds at that moment.
                    c.V1 = (uint)(int)(short)b.ReadU16(c.S2 + 32u);
                    if (Pgxp.CpuTracking) Lh(3, c.S2 + 32u, c.V1);
                    uint next40 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) Sra(2, 2, 16, c.V0, next40);
                    uint next41 = c.V0;
                    uint next42 = c.V1;
                    c.V0 = (uint)(((int)next41 < (int)next42) ? 1 : 0);
                    if (Pgxp.CpuTracking) Slt(2, 2, 3, c.V0, next41, next42);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A0 = (uint)(int)(c.S7);
                    if (Pgxp.CpuTracking) Move(4, 23, c.A0);
                }
                c.A0 = (uint)(int)(c.S7);
                if (Pgxp.CpuTracking) Move(4, 23, c.A0);
            }
            // The glyph position comes from r at item+34 and k at item+36. A2 = 28*r, computed as
            // ((r<<3)-r)<<2, and S1 = 28*r + 258.
            c.V1 = (uint)(int)(short)b.ReadU16(c.S2 + 34u);
            if (Pgxp.CpuTracking) Lh(3, c.S2 + 34u, c.V1);
            c.A0 = 2147811328u;
            if (Pgxp.CpuTracking) Lui(4, c.A0);
            uint next43 = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) Sll(2, 3, 3, c.V0, next43);
            uint next44 = c.V0;
            uint next45 = c.V1;
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, next44, next45);
            uint next46 = c.V0;
            c.A2 = c.V0 << 2;
            if (Pgxp.CpuTracking) Sll(6, 2, 2, c.A2, next46);
            c.V1 = (uint)(int)(short)b.ReadU16(c.S2 + 36u);
            if (Pgxp.CpuTracking) Lh(3, c.S2 + 36u, c.V1);
            uint next47 = c.A2;
            c.S1 = c.A2 + 258u;
            if (Pgxp.CpuTracking) Addi(17, 6, (short)258, c.S1, next47);
            uint next48 = c.V1;
            // S0 = a global halfword + 15*k, with 15*k computed as (k<<4)-k. It is set on both
            // sides of the next test but used only when the glyph is drawn.
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) Sll(2, 3, 4, c.V0, next48);
            uint next49 = c.V0;
            uint next50 = c.V1;
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, next49, next50);
            c.V1 = (uint)(int)(short)b.ReadU16(c.A0 + 11842u);
            if (Pgxp.CpuTracking) Lh(3, c.A0 + 11842u, c.V1);
            c.A0 = (uint)(int)(short)b.ReadU16(c.S2 + 130u);
            if (Pgxp.CpuTracking) Lh(4, c.S2 + 130u, c.A0);
            // The selected-character glyph is drawn only when item+130 is exactly 0; any other
            // value goes straight to the trailing rows.
            if (c.A0 != 0u)
            {
                uint next51 = c.V1;
                uint next52 = c.V0;
                c.S0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) Add(16, 3, 2, c.S0, next51, next52);
            }
            else
            {
                uint next53 = c.V1;
                uint next54 = c.V0;
                c.S0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) Add(16, 3, 2, c.S0, next53, next54);
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) Lui(2, c.V0);
                // Copies a global word into SP+68, the second word of the struct at SP+64, whose
                // address is passed as the seventh argument of DrawShapeExtended.
                c.V0 = b.ReadU32(c.V0 + 6804u);
                if (Pgxp.CpuTracking) Lw(2, c.V0 + 6804u, c.V0);
                b.WriteU32(c.SP + 68u, (uint)(int)(c.V0));
                if (Pgxp.CpuTracking) Sw(2, c.SP + 68u, c.V0);
                c.A0 = (uint)(int)(short)b.ReadU16(c.S2 + 36u);
                if (Pgxp.CpuTracking) Lh(4, c.S2 + 36u, c.A0);
                c.V1 = (uint)(int)(short)b.ReadU16(c.S2 + 34u);
                if (Pgxp.CpuTracking) Lh(3, c.S2 + 34u, c.V1);
                uint next55 = c.A0;
                // Reads the character c from the grid stored in the item from +38, at offset r +
                // 9*k. For example, r=2 and k=3 read item+38+29.
                c.V0 = c.A0 << 3;
                if (Pgxp.CpuTracking) Sll(2, 4, 3, c.V0, next55);
                uint next56 = c.V0;
                uint next57 = c.A0;
                c.V0 = c.V0 + c.A0;
                if (Pgxp.CpuTracking) Add(2, 2, 4, c.V0, next56, next57);
                uint next58 = c.V1;
                uint next59 = c.V0;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) Add(3, 3, 2, c.V1, next58, next59);
                uint next60 = c.S2;
                uint next61 = c.V1;
                c.A1 = c.S2 + c.V1;
                if (Pgxp.CpuTracking) Add(5, 18, 3, c.A1, next60, next61);
                c.V1 = b.ReadU8(c.A1 + 38u);
                if (Pgxp.CpuTracking) Invalidate(3);
                // The byte c picks the shape index put in A0, and A1 is always 16. Bytes 33 or 64
                // give shape 78, 35 or 36 give 79, 38 or 94 give 80, and all other bytes go
                // through the mapping below.
                c.V0 = 33u;
                if (Pgxp.CpuTracking) Const(2, c.V0);
                uint next62 = c.V1;
                c.A0 = c.V1 & 255u;
                if (Pgxp.CpuTracking) Andi(4, 3, (ushort)255, c.A0, next62);
                bool otherChar = false;
                if (c.A0 == c.V0)
                {
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                }
                else
                {
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    if (c.A0 != c.V0)
                    {
                        uint next63 = c.V1;
                        c.V0 = c.V1 - 35u;
                        if (Pgxp.CpuTracking) Addi(2, 3, (short)(-35), c.V0, next63);
                        otherChar = true;
                    }
                    else
                    {
                        uint next64 = c.V1;
                        c.V0 = c.V1 - 35u;
                        if (Pgxp.CpuTracking) Addi(2, 3, (short)(-35), c.V0, next64);
                    }
                }
                if (!otherChar)
                {
                    c.A0 = 78u;
                    if (Pgxp.CpuTracking) Const(4, c.A0);
                    c.A1 = 16u;
                    if (Pgxp.CpuTracking) Const(5, c.A1);
                    uint next65 = c.A2;
                    // For the fixed shapes the position is A2 + 253, that is 28*r + 253, the same
                    // value that S1 - 5 gives on the mapped path.
                    c.A2 = c.A2 + 253u;
                    if (Pgxp.CpuTracking) Addi(6, 6, (short)253, c.A2, next65);
                }
                else
                {
                    uint next66 = c.V0;
                    // Masking (c-35) to 8 bits and comparing it unsigned against 2 checks the
                    // range 35..36 in one step.
                    c.V0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking) Andi(2, 2, (ushort)255, c.V0, next66);
                    uint next67 = c.V0;
                    c.V0 = (uint)((c.V0 < 2u) ? 1 : 0);
                    if (Pgxp.CpuTracking) Sltiu(2, 2, (ushort)2, c.V0, next67);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 38u;
                        if (Pgxp.CpuTracking) Const(2, c.V0);
                        bool letterOrDigit = false;
                        if (c.A0 == c.V0)
                        {
                            c.V0 = 94u;
                            if (Pgxp.CpuTracking) Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 94u;
                            if (Pgxp.CpuTracking) Const(2, c.V0);
                            if (c.A0 != c.V0)
                            {
                                uint next69 = c.V1;
                                c.V0 = c.V1 - 97u;
                                if (Pgxp.CpuTracking) Addi(2, 3, (short)(-97), c.V0, next69);
                                letterOrDigit = true;
                            }
                            else
                            {
                                uint next70 = c.V1;
                                c.V0 = c.V1 - 97u;
                                if (Pgxp.CpuTracking) Addi(2, 3, (short)(-97), c.V0, next70);
                            }
                        }
                        if (!letterOrDigit)
                        {
                            c.A0 = 80u;
                            if (Pgxp.CpuTracking) Const(4, c.A0);
                            c.A1 = 16u;
                            if (Pgxp.CpuTracking) Const(5, c.A1);
                            uint next71 = c.A2;
                            c.A2 = c.A2 + 253u;
                            if (Pgxp.CpuTracking) Addi(6, 6, (short)253, c.A2, next71);
                        }
                        else
                        {
                            uint next72 = c.V0;
                            c.V0 = c.V0 & 255u;
                            if (Pgxp.CpuTracking) Andi(2, 2, (ushort)255, c.V0, next72);
                            uint next73 = c.V0;
                            // (c-97)&255 < 26 checks the range 97..122. Such bytes map to shape
                            // c-55, so 97 gives 42.
                            c.V0 = (uint)((c.V0 < 26u) ? 1 : 0);
                            if (Pgxp.CpuTracking) Sltiu(2, 2, (ushort)26, c.V0, next73);
                            if (c.V0 != 0u)
                            {
                                c.V0 = b.ReadU8(c.A1 + 38u);
                                if (Pgxp.CpuTracking) Invalidate(2);
                                uint next74 = c.V0;
                                c.V0 = c.V0 - 55u;
                                if (Pgxp.CpuTracking) Addi(2, 2, (short)(-55), c.V0, next74);
                            }
                            else
                            {
                                uint next75 = c.V1;
                                // Bytes 48..57 map to shape c+20, so 48 gives 68. Any other byte
                                // is passed in A0 to SpecialCharacter, whose V0 result becomes the
                                // shape.
                                c.V0 = c.V1 - 48u;
                                if (Pgxp.CpuTracking) Addi(2, 3, (short)(-48), c.V0, next75);
                                uint next76 = c.V0;
                                c.V0 = c.V0 & 255u;
                                if (Pgxp.CpuTracking) Andi(2, 2, (ushort)255, c.V0, next76);
                                uint next77 = c.V0;
                                c.V0 = (uint)((c.V0 < 10u) ? 1 : 0);
                                if (Pgxp.CpuTracking) Sltiu(2, 2, (ushort)10, c.V0, next77);
                                if (c.V0 != 0u)
                                {
                                    c.V0 = b.ReadU8(c.A1 + 38u);
                                    if (Pgxp.CpuTracking) Invalidate(2);
                                    uint next78 = c.V0;
                                    c.V0 = c.V0 + 20u;
                                    if (Pgxp.CpuTracking) Addi(2, 2, (short)20, c.V0, next78);
                                }
                                else
                                {
                                    c.RA = 2147616204u;
                                    if (Pgxp.CpuTracking) Const(31, c.RA);
                                    SpecialCharacter__Fc(c, m); // SpecialCharacter__Fc
                                }
                            }
                            c.A0 = c.V0;
                            if (Pgxp.CpuTracking) Move(4, 2, c.A0);
                            c.A1 = 16u;
                            if (Pgxp.CpuTracking) Const(5, c.A1);
                            uint next79 = c.S1;
                            c.A2 = c.S1 - 5u;
                            if (Pgxp.CpuTracking) Addi(6, 17, (short)(-5), c.A2, next79);
                        }
                    }
                    else
                    {
                        c.V0 = 38u;
                        if (Pgxp.CpuTracking) Const(2, c.V0);
                        c.A0 = 79u;
                        if (Pgxp.CpuTracking) Const(4, c.A0);
                        c.A1 = 16u;
                        if (Pgxp.CpuTracking) Const(5, c.A1);
                        uint next68 = c.A2;
                        c.A2 = c.A2 + 253u;
                        if (Pgxp.CpuTracking) Addi(6, 6, (short)253, c.A2, next68);
                    }
                }
                uint next80 = c.S0;
                // The second coordinate is S0 - 3. Slots 16 and 20 are 0, and slot 24 points at
                // the struct at SP+64.
                c.A3 = c.S0 - 3u;
                if (Pgxp.CpuTracking) Addi(7, 16, (short)(-3), c.A3, next80);
                uint next81 = c.SP;
                c.V0 = c.SP + 64u;
                if (Pgxp.CpuTracking) Addi(2, 29, (short)64, c.V0, next81);
                b.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) Sw(0, c.SP + 16u, 0u);
                b.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) Sw(0, c.SP + 20u, 0u);
                b.WriteU32(c.SP + 24u, (uint)(int)(c.V0));
                if (Pgxp.CpuTracking) Sw(2, c.SP + 24u, c.V0);
                c.RA = 2147616240u;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m); // DrawShapeExtended__FiiiiiiP18tDrawShapeExtended
            }
            // Every path reaches the trailing rows with A0 = 30, the shape index of the first row.
            c.A0 = 30u;
            if (Pgxp.CpuTracking) Const(4, c.A0);
        }
        c.A1 = 8u;
        if (Pgxp.CpuTracking) Const(5, c.A1);
        uint next82 = c.FP;
        // First trailing row at Q-3: shape 30 with A1 = 8, placed at P+156 minus the halfword at
        // S6+16, with item+130 as the fifth argument and 0 in the sixth and seventh. For example,
        // P=100 and width 20 place it at 236.
        c.S0 = c.FP - 3u;
        if (Pgxp.CpuTracking) Addi(16, 30, (short)(-3), c.S0, next82);
        c.A2 = (uint)(int)(short)b.ReadU16(c.S6 + 16u);
        if (Pgxp.CpuTracking) Lh(6, c.S6 + 16u, c.A2);
        c.V0 = (uint)(int)(short)b.ReadU16(c.S2 + 130u);
        if (Pgxp.CpuTracking) Lh(2, c.S2 + 130u, c.V0);
        c.T0 = b.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) Lw(8, c.SP + 88u, c.T0);
        c.A3 = (uint)(int)(c.S0);
        if (Pgxp.CpuTracking) Move(7, 16, c.A3);
        b.WriteU32(c.SP + 20u, 0u);
        if (Pgxp.CpuTracking) Sw(0, c.SP + 20u, 0u);
        b.WriteU32(c.SP + 24u, 0u);
        if (Pgxp.CpuTracking) Sw(0, c.SP + 24u, 0u);
        uint next83 = c.T0;
        // S1 keeps P+156 as the shared right edge of both trailing rows.
        c.S1 = c.T0 + 156u;
        if (Pgxp.CpuTracking) Addi(17, 8, (short)156, c.S1, next83);
        uint next84 = c.S1;
        uint next85 = c.A2;
        c.A2 = c.S1 - c.A2;
        if (Pgxp.CpuTracking) Sub(6, 17, 6, c.A2, next84, next85);
        b.WriteU32(c.SP + 16u, (uint)(int)(c.V0));
        if (Pgxp.CpuTracking) Sw(2, c.SP + 16u, c.V0);
        c.RA = 2147616292u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m); // DrawShapeExtended__FiiiiiiP18tDrawShapeExtended
        // A square with A0 = 0 fills the row from P to the shape. Its width is 156 minus the shape
        // width, and the halfword at S6+18 is the fifth argument. With width 20 it spans 136 units
        // from P and meets the shape at P+136.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) Move(4, 0, c.A0);
        c.A2 = (uint)(int)(c.S0);
        if (Pgxp.CpuTracking) Move(6, 16, c.A2);
        c.T0 = 156u;
        if (Pgxp.CpuTracking) Const(8, c.T0);
        c.A1 = b.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) Lw(5, c.SP + 88u, c.A1);
        c.A3 = (uint)(int)(short)b.ReadU16(c.S6 + 16u);
        if (Pgxp.CpuTracking) Lh(7, c.S6 + 16u, c.A3);
        c.V0 = (uint)(int)(short)b.ReadU16(c.S6 + 18u);
        if (Pgxp.CpuTracking) Lh(2, c.S6 + 18u, c.V0);
        uint next86 = c.T0;
        uint next87 = c.A3;
        c.A3 = c.T0 - c.A3;
        if (Pgxp.CpuTracking) Sub(7, 8, 7, c.A3, next86, next87);
        b.WriteU32(c.SP + 16u, (uint)(int)(c.V0));
        if (Pgxp.CpuTracking) Sw(2, c.SP + 16u, c.V0);
        c.RA = 2147616328u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        PSXDrawSquare__Fiiiii(c, m); // PSXDrawSquare__Fiiiii
        // The second trailing row repeats the pattern at Q+12 with shape 33. Its widths come from
        // 1056 bytes past the global pointer, which is reloaded here rather than reused.
        c.A0 = 33u;
        if (Pgxp.CpuTracking) Const(4, c.A0);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) Lui(2, c.V0);
        c.A1 = 8u;
        if (Pgxp.CpuTracking) Const(5, c.A1);
        c.V0 = b.ReadU32(c.V0 + 12020u);
        if (Pgxp.CpuTracking) Lw(2, c.V0 + 12020u, c.V0);
        uint next88 = c.FP;
        c.S0 = c.FP + 12u;
        if (Pgxp.CpuTracking) Addi(16, 30, (short)12, c.S0, next88);
        uint next89 = c.V0;
        c.S6 = c.V0 + 1056u;
        if (Pgxp.CpuTracking) Addi(22, 2, (short)1056, c.S6, next89);
        c.A2 = (uint)(int)(short)b.ReadU16(c.S6 + 16u);
        if (Pgxp.CpuTracking) Lh(6, c.S6 + 16u, c.A2);
        c.V0 = (uint)(int)(short)b.ReadU16(c.S2 + 130u);
        if (Pgxp.CpuTracking) Lh(2, c.S2 + 130u, c.V0);
        c.A3 = (uint)(int)(c.S0);
        if (Pgxp.CpuTracking) Move(7, 16, c.A3);
        b.WriteU32(c.SP + 20u, 0u);
        if (Pgxp.CpuTracking) Sw(0, c.SP + 20u, 0u);
        b.WriteU32(c.SP + 24u, 0u);
        if (Pgxp.CpuTracking) Sw(0, c.SP + 24u, 0u);
        uint next90 = c.S1;
        uint next91 = c.A2;
        c.A2 = c.S1 - c.A2;
        if (Pgxp.CpuTracking) Sub(6, 17, 6, c.A2, next90, next91);
        b.WriteU32(c.SP + 16u, (uint)(int)(c.V0));
        if (Pgxp.CpuTracking) Sw(2, c.SP + 16u, c.V0);
        c.RA = 2147616384u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m); // DrawShapeExtended__FiiiiiiP18tDrawShapeExtended
        c.A0 = 0u;
        if (Pgxp.CpuTracking) Move(4, 0, c.A0);
        c.A2 = (uint)(int)(c.S0);
        if (Pgxp.CpuTracking) Move(6, 16, c.A2);
        c.T0 = 156u;
        if (Pgxp.CpuTracking) Const(8, c.T0);
        c.A1 = b.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) Lw(5, c.SP + 88u, c.A1);
        c.A3 = (uint)(int)(short)b.ReadU16(c.S6 + 16u);
        if (Pgxp.CpuTracking) Lh(7, c.S6 + 16u, c.A3);
        c.V0 = (uint)(int)(short)b.ReadU16(c.S6 + 18u);
        if (Pgxp.CpuTracking) Lh(2, c.S6 + 18u, c.V0);
        uint next92 = c.T0;
        uint next93 = c.A3;
        c.A3 = c.T0 - c.A3;
        if (Pgxp.CpuTracking) Sub(7, 8, 7, c.A3, next92, next93);
        b.WriteU32(c.SP + 16u, (uint)(int)(c.V0));
        if (Pgxp.CpuTracking) Sw(2, c.SP + 16u, c.V0);
        c.RA = 2147616420u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        PSXDrawSquare__Fiiiii(c, m); // PSXDrawSquare__Fiiiii
        // Restores RA, FP and S0-S7 from the slots the prologue used and pops the 136-byte frame,
        // so the caller gets its callee-saved registers back unchanged.
        c.RA = b.ReadU32(c.SP + 132u);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 132u, c.RA);
        c.FP = b.ReadU32(c.SP + 128u);
        if (Pgxp.CpuTracking) Lw(30, c.SP + 128u, c.FP);
        c.S7 = b.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) Lw(23, c.SP + 124u, c.S7);
        c.S6 = b.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) Lw(22, c.SP + 120u, c.S6);
        c.S5 = b.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking) Lw(21, c.SP + 116u, c.S5);
        c.S4 = b.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) Lw(20, c.SP + 112u, c.S4);
        c.S3 = b.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking) Lw(19, c.SP + 108u, c.S3);
        c.S2 = b.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) Lw(18, c.SP + 104u, c.S2);
        c.S1 = b.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) Lw(17, c.SP + 100u, c.S1);
        c.S0 = b.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) Lw(16, c.SP + 96u, c.S0);
        uint next94 = c.SP;
        c.SP += 136u;
        if (Pgxp.CpuTracking) Addi(29, 29, (short)136, c.SP, next94);
    }
}
