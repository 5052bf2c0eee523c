/*
 * Draws one on-screen controller graphic by running a MIPS-style routine against an emulated CPU
 * context and memory. Arguments arrive in A0–A3 plus two words on the caller's stack. Callee-saved
 * registers are spilled to a 112-byte frame and reloaded at the end, and every call passes its
 * arguments the same way. A signed mode halfword at offset 150 of the structure in A0 picks the
 * path. Zero draws nothing; other modes look up a byte pair in a table indexed by the mode, then
 * scale and/or draw it, and mode 2 also draws a fade overlay of four shapes and six squares while
 * other modes draw one extra shape. When Pgxp.CpuTracking is on, each register and memory step is
 * mirrored to PgxpCpu by MIPS register number.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class nfs4_front 
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ActualDrawController__23tScreenControllerConfigiiiii_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the memory object to be a PSMemory; any other IMemory implementation
        // throws InvalidCastException here.
        PSMemory b = (PSMemory)m;
        // The old SP is kept only so the tracker can be told both the new and the old value of
        // register 29.
        uint spBefore = c.SP;
        c.SP = c.SP -(112);
        // Each tracking block reports the step just done: the register numbers involved (29 is SP,
        // 31 is RA, 16–22 are S0–S6, 4–7 are A0–A3, 2–3 are V0–V1), the address if any, and the
        // resulting value.
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -112, c.SP, spBefore);
        }
        // S1 is spilled before it is overwritten, as are S0–S6 and RA below. The epilogue reloads
        // each one from the same slot, so the caller gets its values back even though S1 is later
        // set to 1.
        b.WriteU32(c.SP + 84, c.S1);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 84, c.S1);
        }
        c.S1 = c.A0;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 4, c.S1);
        }
        b.WriteU32(c.SP + 96, c.S4);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 96, c.S4);
        }
        // With a 112-byte frame, SP+128 and SP+132 are the caller's SP+16 and SP+20, so S4 and S5
        // hold the fifth and sixth arguments. Both are added to the first drawn byte pair.
        c.S4 = b.ReadU32(c.SP + 128);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 128, c.S4);
        }
        // The second argument moves to A0. Its zero test picks the path, and when it is non-zero,
        // A0+1 is the first argument to ScaleShapeExtended.
        c.A0 = c.A1;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 5, c.A0);
        }
        b.WriteU32(c.SP + 92, c.S3);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 92, c.S3);
        }
        // The third and fourth arguments go to S3 and S6, which survive calls. S3 picks 1536 or
        // 1537 and is passed on the stack; S6 does the same for 512 or 513 in the non-fade draw.
        c.S3 = c.A2;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 6, c.S3);
        }
        b.WriteU32(c.SP + 104, c.S6);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, c.SP + 104, c.S6);
        }
        b.WriteU32(c.SP + 108, c.RA);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 108, c.RA);
        }
        b.WriteU32(c.SP + 100, c.S5);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 100, c.S5);
        }
        b.WriteU32(c.SP + 88, c.S2);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 88, c.S2);
        }
        b.WriteU32(c.SP + 80, c.S0);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 80, c.S0);
        }
        // The mode halfword is sign-extended. When it is zero, nothing is drawn and control goes
        // straight to the epilogue.
        c.V0 = (uint)(short)b.ReadU16(c.S1 + 150);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.S1 + 150, c.V0);
        }
        c.S5 = b.ReadU32(c.SP + 132);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 132, c.S5);
        }
        if(c.V0 == 0)
        {
            c.S6 = c.A3;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Move(22, 7, c.S6);
            }
        }
        else
        {
            c.S6 = c.A3;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Move(22, 7, c.S6);
            }
            // The word at offset 40 is written to SP+52 on both branches. That slot is 20 bytes
            // into the block at SP+32, which is what the shape calls receive a pointer to.
            c.V0 = b.ReadU32(c.S1 + 40);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 40, c.V0);
            }
            bool useBaseShape = true;
            // The base path is used when the second argument is non-zero or the mode is 1. For
            // example, a second argument of 0 with mode 2 falls to the other path.
            if(c.A0 != 0)
            {
                b.WriteU32(c.SP + 52, c.V0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 52, c.V0);
                }
            }
            else
            {
                b.WriteU32(c.SP + 52, c.V0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 52, c.V0);
                }
                c.A2 = (uint)(short)b.ReadU16(c.S1 + 150);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(6, c.S1 + 150, c.A2);
                }
                c.V0 = 1;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if(c.A2 != c.V0)
                {
                    useBaseShape = false;
                }
            }
            bool drawShape = true;
            if(useBaseShape)
            {
                // A1 starts as 1536 and becomes 1537 when the third argument is non-zero. Both
                // branches also increment A0.
                c.A1 = 1536;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                if(c.S3 == 0)
                {
                    uint a0BeforeInc = c.A0;
                    c.A0 = c.A0 +(1);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 1, c.A0, a0BeforeInc);
                    }
                }
                else
                {
                    uint a0BeforeIncSelected = c.A0;
                    c.A0 = c.A0 +(1);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 1, c.A0, a0BeforeIncSelected);
                    }
                    c.A1 = 1537;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                }
                // The entry address is table base + 9576 + mode*2. For example, mode 2 reads
                // base+9580, the same bytes read later through S2+4.
                c.V1 = 2147811328;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 150);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S1 + 150, c.V0);
                }
                uint tableHigh = c.V1;
                c.S2 = c.V1 +(9576);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 3, 9576, c.S2, tableHigh);
                }
                uint indexBeforeShift = c.V0;
                c.V0 = c.V0 << 1;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 1, c.V0, indexBeforeShift);
                }
                uint entryOffset = c.V0;
                uint entryBase = c.S2;
                c.V0 = entryOffset + (entryBase);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 18, c.V0, entryOffset, entryBase);
                }
                // The entry's two unsigned bytes become A2 and A3. The tracker is told to
                // invalidate those registers rather than given a value for a byte load.
                c.A2 = b.ReadU8(c.V0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(6);
                }
                c.A3 = b.ReadU8(c.V0 + 1);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(7);
                }
                uint spForShape = c.SP;
                // SP+32 is held in S0, which survives calls, so the same block pointer can be
                // passed again after ScaleShapeExtended returns.
                c.S0 = c.SP + 32;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 29, 32, c.S0, spForShape);
                }
                // Stack arguments five to seven are the third argument, zero, and the SP+32 block
                // pointer. The extra arguments for every call below are placed at SP+16 to SP+24
                // the same way.
                b.WriteU32(c.SP + 16, c.S3);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(19, c.SP + 16, c.S3);
                }
                b.WriteU32(c.SP + 20, 0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 20, 0);
                }
                b.WriteU32(c.SP + 24, c.S0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 24, c.S0);
                }
                // RA is loaded with a fixed value before each call, as a MIPS jump-and-link would
                // leave it.
                c.RA = 2147762180;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // Receives A0 = second argument + 1, A1 = 1536 or 1537, and A2/A3 = the table
                // bytes.
                ScaleShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                // The mode is read from memory again because V0 and V1 are not kept across the
                // call.
                c.V1 = (uint)(short)b.ReadU16(c.S1 + 150);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S1 + 150, c.V1);
                }
                c.V0 = 2;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // After scaling, only mode 2 goes on to draw. Any other mode skips
                // DrawShapeExtended here and draws the extra shape instead.
                if(c.V1 != c.V0)
                {
                    drawShape = false;
                }
                else
                {
                    if(c.S3 == 0)
                    {
                        c.A1 = 1536;
                        if(Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, c.A1);
                        }
                    }
                    else
                    {
                        // The second write decides A1, so A1 ends as 1537 when the third argument
                        // is non-zero.
                        c.A1 = 1536;
                        if(Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, c.A1);
                        }
                        c.A1 = 1537;
                        if(Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, c.A1);
                        }
                    }
                    // The outgoing stack arguments are written again rather than assumed
                    // unchanged, since a callee may write to its incoming argument slots.
                    b.WriteU32(c.SP + 16, c.S3);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(19, c.SP + 16, c.S3);
                    }
                    b.WriteU32(c.SP + 20, 0);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.SP + 20, 0);
                    }
                    b.WriteU32(c.SP + 24, c.S0);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(16, c.SP + 24, c.S0);
                    }
                    // S2 still holds the table base, because it is callee-saved. S2+4 and S2+5 are
                    // the entry for index 2, which is the current mode.
                    c.A2 = b.ReadU8(c.S2 + 4);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(6);
                    }
                    c.A3 = b.ReadU8(c.S2 + 5);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(7);
                    }
                    // On this path, DrawShapeExtended gets 0 as its first argument; the other path
                    // passes 1.
                    c.A0 = 0;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 0, c.A0);
                    }
                }
            }
            else
            {
                // This path is reached only when the second argument is zero and the mode is
                // neither 0 nor 1. In that case A2 still holds the mode loaded above.
                if(c.S3 == 0)
                {
                    c.A1 = 1536;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                }
                else
                {
                    c.A1 = 1536;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                    c.A1 = 1537;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                }
                // A0 = 1 is also the shift count, so the index becomes mode*2, addressed the same
                // way as the base path. For example, mode 3 reads base+9576+6.
                c.A0 = 1;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.V1 = 2147811328;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                uint v1BeforeAdd = c.V1;
                c.V1 = c.V1 +(9576);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 9576, c.V1, v1BeforeAdd);
                }
                uint shiftAmount = c.A0;
                uint indexValue = c.A2;
                // The shift count is masked to five bits, as a MIPS variable shift does.
                c.V0 = indexValue << ((int) shiftAmount & 31);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 6, (int) shiftAmount & 31, c.V0, indexValue);
                }
                uint entryOffsetAlt = c.V0;
                uint entryBaseAlt = c.V1;
                c.V0 = entryOffsetAlt + (entryBaseAlt);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, entryOffsetAlt, entryBaseAlt);
                }
                c.A2 = b.ReadU8(c.V0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(6);
                }
                c.A3 = b.ReadU8(c.V0 + 1);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(7);
                }
                uint spForShapeAlt = c.SP;
                // V0 rather than S0 carries SP+32 here, since no call comes between this step and
                // the draw.
                c.V0 = c.SP + 32;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 29, 32, c.V0, spForShapeAlt);
                }
                b.WriteU32(c.SP + 16, c.S3);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(19, c.SP + 16, c.S3);
                }
                b.WriteU32(c.SP + 20, 0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 20, 0);
                }
                b.WriteU32(c.SP + 24, c.V0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 24, c.V0);
                }
            }
            bool drawFade = false;
            if(drawShape)
            {
                // The fifth and sixth arguments offset the table bytes. For example, bytes 10 and
                // 20 with offsets 100 and 50 give 110 and 70.
                uint shapeX = c.A2;
                uint offsetX = c.S4;
                c.A2 = shapeX + (offsetX);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(6, 6, 20, c.A2, shapeX, offsetX);
                }
                uint shapeY = c.A3;
                uint offsetY = c.S5;
                c.A3 = shapeY + (offsetY);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(7, 7, 21, c.A3, shapeY, offsetY);
                }
                c.RA = 2147762304;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // Called with A0 = 0 or 1, A1 = 1536 or 1537, the offset coordinates, and stack
                // arguments (third argument, 0, SP+32).
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                c.V1 = (uint)(short)b.ReadU16(c.S1 + 150);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S1 + 150, c.V1);
                }
                c.V0 = 2;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if(c.V1 == c.V0)
                {
                    drawFade = true;
                }
                c.A0 = 13107200;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
            }
            if(!drawFade)
            {
                // The extra shape uses A1 = 512, or 513 when the fourth argument is non-zero. A0,
                // A2 and A3 are 0, and the fourth argument, 0 and SP+32 go on the stack.
                if(c.S6 == 0)
                {
                    c.A1 = 512;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                }
                else
                {
                    c.A1 = 512;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                    c.A1 = 513;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                }
                c.A0 = 0;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 0, c.A0);
                }
                c.A2 = c.A0;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 4, c.A2);
                }
                c.A3 = c.A0;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 4, c.A3);
                }
                uint spForControl = c.SP;
                c.V0 = c.SP + 32;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 29, 32, c.V0, spForControl);
                }
                b.WriteU32(c.SP + 16, c.S6);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(22, c.SP + 16, c.S6);
                }
                b.WriteU32(c.SP + 20, 0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 20, 0);
                }
                b.WriteU32(c.SP + 24, c.V0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 24, c.V0);
                }
                c.RA = 2147762364;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            }
            else
            {
                uint a0BeforeOr = c.A0;
                c.A0 = c.A0 | 51400;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(4, 4, 51400, c.A0, a0BeforeOr);
                }
                // CalcFadeVal's second argument is the sign-extended halfword at structure offset
                // 168. This is the last read through S1.
                c.A1 = (uint)(short)b.ReadU16(c.S1 + 168);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(5, c.S1 + 168, c.A1);
                }
                // S2 becomes the square counter's start value, 48. It is set before the call
                // because S2 survives it.
                c.S2 = 48;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(18, c.S2);
                }
                c.RA = 2147762388;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CalcFadeVal__Fii(c, m);
                c.A0 = 26;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.A1 = 24;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                c.A2 = 158;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                c.A3 = 146;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, c.A3);
                }
                // S1 is reused as the constant 1 for the sixth argument of the four fade draws.
                // The structure pointer is no longer needed, and the epilogue restores S1.
                c.S1 = 1;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(17, c.S1);
                }
                uint spForFade = c.SP;
                // The fade draws share a block at SP+56. The CalcFadeVal result in V0 is stored 4
                // bytes into it, so each draw sees that value through the pointer.
                c.S0 = c.SP + 56;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 29, 56, c.S0, spForFade);
                }
                b.WriteU32(c.SP + 60, c.V0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 60, c.V0);
                }
                b.WriteU32(c.SP + 16, 0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 16, 0);
                }
                b.WriteU32(c.SP + 20, c.S1);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(17, c.SP + 20, c.S1);
                }
                b.WriteU32(c.SP + 24, c.S0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 24, c.S0);
                }
                c.RA = 2147762432;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                // The four fade shapes differ only in A0 (26 to 29) and A3 (146, 161, 172, 187).
                // A1 = 24 and A2 = 158 are the same for each, and the stack arguments are
                // rewritten before each call.
                c.A0 = 27;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.A1 = 24;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                c.A2 = 158;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                c.A3 = 161;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, c.A3);
                }
                b.WriteU32(c.SP + 16, 0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 16, 0);
                }
                b.WriteU32(c.SP + 20, c.S1);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(17, c.SP + 20, c.S1);
                }
                b.WriteU32(c.SP + 24, c.S0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 24, c.S0);
                }
                c.RA = 2147762464;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                c.A0 = 28;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.A1 = 24;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                c.A2 = 158;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                c.A3 = 172;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, c.A3);
                }
                b.WriteU32(c.SP + 16, 0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 16, 0);
                }
                b.WriteU32(c.SP + 20, c.S1);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(17, c.SP + 20, c.S1);
                }
                b.WriteU32(c.SP + 24, c.S0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 24, c.S0);
                }
                c.RA = 2147762496;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                c.A0 = 29;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.A1 = 24;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                c.A2 = 158;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                c.A3 = 187;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, c.A3);
                }
                b.WriteU32(c.SP + 16, 0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 16, 0);
                }
                b.WriteU32(c.SP + 20, c.S1);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(17, c.SP + 20, c.S1);
                }
                b.WriteU32(c.SP + 24, c.S0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 24, c.S0);
                }
                c.RA = 2147762528;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                // The square records start at base+9620+576 and are 12 bytes apart. Each supplies
                // signed halfwords at record offsets 4 and 6.
                c.V0 = 2147811328;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint v0BeforeAdd = c.V0;
                c.V0 = c.V0 +(9620);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 9620, c.V0, v0BeforeAdd);
                }
                uint squareTable = c.V0;
                c.S0 = c.V0 +(576);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 2, 576, c.S0, squareTable);
                }
                c.A3 = 5;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, c.A3);
                }
                // S2 counts from 48 and the loop exits once the incremented value reaches 54. That
                // is six passes, reading records at offsets 576, 588, … 636 past base+9620.
                while(true)
                {
                    // Interrupts are polled at the top of each pass.
                    Interrupts.Poll(c, m);
                    c.A1 = (uint)(short)b.ReadU16(c.S0 + 4);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(5, c.S0 + 4, c.A1);
                    }
                    c.A2 = (uint)(short)b.ReadU16(c.S0 + 6);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(6, c.S0 + 6, c.A2);
                    }
                    uint squareEntry = c.S0;
                    c.S0 = c.S0 +(12);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 16, 12, c.S0, squareEntry);
                    }
                    uint squareCount = c.S2;
                    c.S2 = c.S2 +(1);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(18, 18, 1, c.S2, squareCount);
                    }
                    c.V0 = 3;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // The fifth argument, 3, is stored at SP+16 again on every pass, before each
                    // PSXDrawSquare call.
                    b.WriteU32(c.SP + 16, c.V0);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    }
                    // The fade value is reloaded from SP+60 on every pass because A0 is not kept
                    // across PSXDrawSquare.
                    c.A0 = b.ReadU32(c.SP + 60);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.SP + 60, c.A0);
                    }
                    uint squareX = c.A1;
                    // Each square is drawn 2 units up and left of its record's point. For example,
                    // halfwords 40 and 60 give 38 and 58, with A3 = 5.
                    c.A1 = c.A1 -(2);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, -2, c.A1, squareX);
                    }
                    uint squareY = c.A2;
                    c.A2 = c.A2 -(2);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 6, -2, c.A2, squareY);
                    }
                    c.RA = 2147762584;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    PSXDrawSquare__Fiiiii(c, m);
                    uint countBeforeCompare = c.S2;
                    // The comparison is signed. When the counter is 54 the result is 0 and the
                    // loop ends.
                    c.V0 = (uint)((int)c.S2 < 54 ? 1 : 0);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 18, 54, c.V0, countBeforeCompare);
                    }
                    if(c.V0 == 0)
                    {
                        break;
                    }
                    // A3 is set to 5 again before the next pass, since the call may have changed
                    // it.
                    c.A3 = 5;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(7, c.A3);
                    }
                }
                c.A3 = 5;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, c.A3);
                }
            }
        }
        // The epilogue reloads RA and S6 down to S0 from the slots filled in the prologue. SP is
        // released last, so every read still uses this frame's offsets.
        c.RA = b.ReadU32(c.SP + 108);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 108, c.RA);
        }
        c.S6 = b.ReadU32(c.SP + 104);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 104, c.S6);
        }
        c.S5 = b.ReadU32(c.SP + 100);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 100, c.S5);
        }
        c.S4 = b.ReadU32(c.SP + 96);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 96, c.S4);
        }
        c.S3 = b.ReadU32(c.SP + 92);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 92, c.S3);
        }
        c.S2 = b.ReadU32(c.SP + 88);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 88, c.S2);
        }
        c.S1 = b.ReadU32(c.SP + 84);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 84, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 80);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 80, c.S0);
        }
        uint spBeforeRestore = c.SP;
        c.SP = c.SP +(112);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 112, c.SP, spBeforeRestore);
        }
    }
}
