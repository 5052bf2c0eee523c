/*
 * Draws one screen's background layer for the object whose address arrives in A0, using register
 * fields of a CpuContext and a PSMemory. Arguments go to callees in A0–A3 and in stack words from
 * SP+16, and RA is set before each call. Control runs straight through a shape draw, a background
 * image, a line draw, LoadTrophy, an optional swap-shape upload, a menu text render and a chosen
 * word render with a fade. It then loops over a count held in the object and draws scaled shapes
 * in rows of 3 or 4, one of which may be animated. S2 holds the object address across every call,
 * and RA and S0–S5 are saved in a 112-byte frame and reloaded at the end. While Pgxp.CpuTracking
 * is on, each register or memory step is also reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawBackground__17tScreenTrophyRoom_Orig(CpuContext _ctx, IMemory _mem)
    {
        // The cast assumes the memory passed in is a PSMemory; any other IMemory implementation
        // throws InvalidCastException here.
        PSMemory ps = (PSMemory)_mem;
        uint c = _ctx.SP;
        // Reserves 112 bytes. SP+16..SP+28 hold stack arguments for callees, SP+32 and SP+56 are
        // scratch blocks passed by address, and SP+80..SP+104 save S0–S5 and RA.
        _ctx.SP -= 112;
        // Each PgxpCpu call repeats the step just done using register numbers (29 is SP, 31 is RA,
        // 16–21 are S0–S5, 4–7 are A0–A3) together with the new value and the source values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -112, _ctx.SP, c);
        ps.WriteU32(_ctx.SP + 88, _ctx.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, _ctx.SP + 88, _ctx.S2);
        // S2 keeps the object address for the whole method. A0 is reloaded from it before each
        // call that needs the object, because A0 is reused for other arguments in between.
        _ctx.S2 = _ctx.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, _ctx.S2);
        // V0 is built from a high and a low half into a signed multiplier. With the multiply-high
        // step below, it divides by 10 without a divide instruction.
        _ctx.V0 = 1717960704;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, _ctx.V0);
        ps.WriteU32(_ctx.SP + 84, _ctx.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, _ctx.SP + 84, _ctx.S1);
        _ctx.S1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, _ctx.S1);
        uint d = _ctx.V0;
        _ctx.V0 = _ctx.V0 | 26215;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 26215, _ctx.V0, d);
        _ctx.A1 = 1040;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, _ctx.A1);
        _ctx.A2 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, _ctx.A2);
        // T0 is the global word at S1-4212. The same word is read again after UploadSwapShapes and
        // inside the loop, where it is compared with a copy stored in the object.
        _ctx.T0 = ps.ReadU32(_ctx.S1 - 4212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, _ctx.S1 - 4212, _ctx.T0);
        _ctx.A3 = _ctx.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, _ctx.A3);
        ps.WriteU32(_ctx.SP + 104, _ctx.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, _ctx.SP + 104, _ctx.RA);
        ps.WriteU32(_ctx.SP + 100, _ctx.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, _ctx.SP + 100, _ctx.S5);
        uint f = _ctx.T0;
        // The arithmetic shift keeps the sign, so A0 = T0 >> 4 is the signed dividend for the
        // divide by 10 that follows.
        _ctx.A0 = (uint)((int)_ctx.T0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 4, _ctx.A0, f);
        uint g = _ctx.A0;
        uint h = _ctx.V0;
        // The signed 64-bit product is split into LO and HI as the hardware multiply does. Only HI
        // is read later, at the Mfhi step.
        long i = (long)(int)g * (long)(int)h;
        _ctx.LO = (uint)i;
        _ctx.HI = (uint)(i >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, _ctx.HI, _ctx.LO, g, h, true);
        ps.WriteU32(_ctx.SP + 96, _ctx.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, _ctx.SP + 96, _ctx.S4);
        ps.WriteU32(_ctx.SP + 92, _ctx.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, _ctx.SP + 92, _ctx.S3);
        ps.WriteU32(_ctx.SP + 80, _ctx.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, _ctx.SP + 80, _ctx.S0);
        _ctx.V0 = 13500416;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, _ctx.V0);
        uint j = _ctx.V0;
        _ctx.V0 = _ctx.V0 | 51268;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 51268, _ctx.V0, j);
        // Only the second word of the SP+32 scratch block (SP+36) is filled before the call. The
        // block's address goes to DrawShapeExtended as the stack argument at SP+24.
        ps.WriteU32(_ctx.SP + 36, _ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _ctx.SP + 36, _ctx.V0);
        uint k = _ctx.SP;
        _ctx.V0 = _ctx.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 32, _ctx.V0, k);
        uint l = _ctx.T0;
        // T0 >> 31 is -1 for a negative word and 0 otherwise. It is subtracted from the shifted HI
        // so the quotient truncates toward zero.
        _ctx.T0 = (uint)((int)_ctx.T0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 31, _ctx.T0, l);
        ps.WriteU32(_ctx.SP + 16, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, _ctx.SP + 16, 0);
        ps.WriteU32(_ctx.SP + 20, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, _ctx.SP + 20, 0);
        ps.WriteU32(_ctx.SP + 24, _ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _ctx.SP + 24, _ctx.V0);
        // HI >> 2 minus that sign gives q = A0 / 10. Then (q*4 + q)*2 rebuilds 10q, and A0 - 10q
        // is the remainder, plus 28. Example: a global word of 1600 gives A0 = 100, q = 10,
        // remainder 0, index 28. A word of 1616 gives 101 and index 29. For non-negative words the
        // index runs from 28 to 37.
        _ctx.T2 = _ctx.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, _ctx.T2, _ctx.HI);
        uint m = _ctx.T2;
        _ctx.V1 = (uint)((int)_ctx.T2 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 2, _ctx.V1, m);
        uint n = _ctx.V1;
        uint o = _ctx.T0;
        _ctx.V1 = n - o;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 8, _ctx.V1, n, o);
        uint p = _ctx.V1;
        _ctx.V0 = _ctx.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, _ctx.V0, p);
        uint q = _ctx.V0;
        uint r = _ctx.V1;
        _ctx.V0 = q + r;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, _ctx.V0, q, r);
        uint s = _ctx.V0;
        _ctx.V0 = _ctx.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, _ctx.V0, s);
        uint t = _ctx.A0;
        uint u = _ctx.V0;
        _ctx.A0 = t - u;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, _ctx.A0, t, u);
        uint v = _ctx.A0;
        _ctx.A0 = _ctx.A0 + 28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 28, _ctx.A0, v);
        _ctx.RA = 2147749764;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
        // DrawShapeExtended gets the index in A0, A1 = 1040, A2 = A3 = 16, zeros at SP+16 and
        // SP+20, and the SP+32 block.
        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(_ctx, _mem);
        _ctx.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, _ctx.V0);
        uint w = _ctx.V0;
        // S0 points into a global block. Its byte at +290 sets the row width in S3: 0 gives 3
        // shapes per row, any other value gives 4. The same byte is read again below to pick a
        // text record.
        _ctx.S0 = _ctx.V0 + 22712;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 22712, _ctx.S0, w);
        _ctx.V0 = ps.ReadU8(_ctx.S0 + 290);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (_ctx.V0 == 0)
        {
            _ctx.S3 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, _ctx.S3);
        }
        else
        {
            _ctx.S3 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, _ctx.S3);
            _ctx.S3 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, _ctx.S3);
        }
        // DrawBackgroundImage receives the object, 0, 24, the global word loaded from V0+7252 and
        // a zero stack word at SP+16.
        _ctx.A0 = _ctx.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, _ctx.A0);
        _ctx.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, _ctx.A1);
        _ctx.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, _ctx.V0);
        _ctx.A2 = 24;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, _ctx.A2);
        _ctx.A3 = ps.ReadU32(_ctx.V0 + 7252);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, _ctx.V0 + 7252, _ctx.A3);
        uint x = _ctx.S3;
        // Computes S5 = 276 - (95*S3)/2. Here ((S3*3) << 5) - S3 is 95*S3, halved by the
        // arithmetic shift. The loop adds 95 per column to this base. With 3 columns S5 = 276 -
        // 142 = 134; with 4 columns S5 = 276 - 190 = 86.
        _ctx.V0 = _ctx.S3 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 1, _ctx.V0, x);
        uint y = _ctx.V0;
        uint z = _ctx.S3;
        _ctx.V0 = y + z;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, _ctx.V0, y, z);
        uint aa = _ctx.V0;
        _ctx.V0 = _ctx.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, _ctx.V0, aa);
        uint ba = _ctx.V0;
        uint ca = _ctx.S3;
        _ctx.V0 = ba - ca;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, _ctx.V0, ba, ca);
        uint da = _ctx.V0;
        _ctx.V0 = (uint)((int)_ctx.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, _ctx.V0, da);
        _ctx.V1 = 276;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, _ctx.V1);
        uint ea = _ctx.V1;
        uint fa = _ctx.V0;
        _ctx.S5 = ea - fa;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(21, 3, 2, _ctx.S5, ea, fa);
        ps.WriteU32(_ctx.SP + 16, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, _ctx.SP + 16, 0);
        _ctx.RA = 2147749848;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
        DrawBackgroundImage__7tScreeniiP18tTexture_ShapeInfoi(_ctx, _mem);
        // PSXDrawBrightEndLine is passed four register values and four stack words. The registers
        // are a Lui/Ori constant, 106, 57 and 300. The stack words are 1, 3, the object's halfword
        // at +92 and 30.
        _ctx.A0 = 2293760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, _ctx.A0);
        uint ga = _ctx.A0;
        _ctx.A0 = _ctx.A0 | 8995;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 8995, _ctx.A0, ga);
        _ctx.A1 = 106;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, _ctx.A1);
        _ctx.A2 = 57;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, _ctx.A2);
        _ctx.A3 = 300;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, _ctx.A3);
        _ctx.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, _ctx.V0);
        ps.WriteU32(_ctx.SP + 16, _ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _ctx.SP + 16, _ctx.V0);
        _ctx.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, _ctx.V0);
        ps.WriteU32(_ctx.SP + 20, _ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _ctx.SP + 20, _ctx.V0);
        // The signed halfword at object+92 is passed on to the line draw, the menu text render,
        // CalcFadeVal and every ScaleShapeExtended call.
        _ctx.V1 = (uint)(short)ps.ReadU16(_ctx.S2 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, _ctx.S2 + 92, _ctx.V1);
        _ctx.V0 = 30;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, _ctx.V0);
        ps.WriteU32(_ctx.SP + 28, _ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _ctx.SP + 28, _ctx.V0);
        ps.WriteU32(_ctx.SP + 24, _ctx.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, _ctx.SP + 24, _ctx.V1);
        _ctx.RA = 2147749904;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
        PSXDrawBrightEndLine__Fiiiiiiii(_ctx, _mem);
        _ctx.A0 = _ctx.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, _ctx.A0);
        _ctx.RA = 2147749912;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
        // LoadTrophy runs on the object before IsShapeFileLoaded checks the shape information at
        // object+40. The branch after them tests the word at object+44, not V0.
        LoadTrophy__17tScreenTrophyRoom(_ctx, _mem);
        _ctx.A0 = _ctx.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, _ctx.A0);
        uint ha = _ctx.S2;
        _ctx.A1 = _ctx.S2 + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 40, _ctx.A1, ha);
        _ctx.RA = 2147749924;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
        IsShapeFileLoaded__7tScreenR17tShapeInformation(_ctx, _mem);
        _ctx.V0 = ps.ReadU32(_ctx.S2 + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _ctx.S2 + 44, _ctx.V0);
        if (_ctx.V0 == 0)
        {
            _ctx.A2 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, _ctx.A2);
        }
        else
        {
            _ctx.A2 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, _ctx.A2);
            _ctx.A0 = _ctx.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, _ctx.A0);
            _ctx.A1 = 32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, _ctx.A1);
            _ctx.RA = 2147749952;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
            // On the non-zero path, UploadSwapShapes gets the object and 32. The current global
            // word is then stored at object+144, so the frame index computed in the loop counts
            // from 0 after each upload.
            UploadSwapShapes__7tScreeni(_ctx, _mem);
            _ctx.V0 = ps.ReadU32(_ctx.S1 - 4212);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _ctx.S1 - 4212, _ctx.V0);
            ps.WriteU32(_ctx.S2 + 144, _ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _ctx.S2 + 144, _ctx.V0);
            _ctx.A2 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, _ctx.A2);
        }
        _ctx.A3 = 47;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, _ctx.A3);
        _ctx.A0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, _ctx.A0);
        // The word at object+208 is an index into halfwords at object+212. Its low byte is added
        // to a byte from a global 12-byte record picked by the row-width flag.
        _ctx.A1 = ps.ReadU32(_ctx.S2 + 208);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, _ctx.S2 + 208, _ctx.A1);
        _ctx.V1 = ps.ReadU8(_ctx.S0 + 290);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // T0 is a table base loaded through the pointer at A0+23976. V1*12, built as (V1*2 + V1)
        // << 2, selects the 12-byte record whose byte at +2 is read.
        _ctx.T0 = ps.ReadU32(_ctx.A0 + 23976);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, _ctx.A0 + 23976, _ctx.T0);
        uint ia = _ctx.A1;
        _ctx.A1 = _ctx.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, _ctx.A1, ia);
        uint ja = _ctx.S2;
        uint ka = _ctx.A1;
        _ctx.A1 = ja + ka;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 18, 5, _ctx.A1, ja, ka);
        uint la = _ctx.V1;
        _ctx.V0 = _ctx.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, _ctx.V0, la);
        uint ma = _ctx.V0;
        uint na = _ctx.V1;
        _ctx.V0 = ma + na;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, _ctx.V0, ma, na);
        uint oa = _ctx.V0;
        _ctx.V0 = _ctx.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, _ctx.V0, oa);
        uint pa = _ctx.T0;
        uint qa = _ctx.V0;
        _ctx.V0 = pa + qa;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, _ctx.V0, pa, qa);
        _ctx.V1 = ps.ReadU8(_ctx.V0 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        _ctx.V0 = ps.ReadU8(_ctx.A1 + 212);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        _ctx.A0 = (uint)(short)ps.ReadU16(_ctx.S2 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, _ctx.S2 + 92, _ctx.A0);
        uint ra = _ctx.V1;
        uint sa = _ctx.V0;
        _ctx.V1 = ra + sa;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, _ctx.V1, ra, sa);
        uint ta = _ctx.V1;
        // The sum s is scaled to 84s through ((s*4 + s)*4 + s)*4 and indexes 84-byte records from
        // the same base T0. The byte at +36 of that record yields the text id. Example: s = 2
        // reads T0+168+36.
        _ctx.V0 = _ctx.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, _ctx.V0, ta);
        uint ua = _ctx.V0;
        uint va = _ctx.V1;
        _ctx.V0 = ua + va;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, _ctx.V0, ua, va);
        uint wa = _ctx.V0;
        _ctx.V0 = _ctx.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, _ctx.V0, wa);
        uint xa = _ctx.V0;
        uint ya = _ctx.V1;
        _ctx.V0 = xa + ya;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, _ctx.V0, xa, ya);
        uint za = _ctx.V0;
        _ctx.V0 = _ctx.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, _ctx.V0, za);
        uint ab = _ctx.V0;
        uint bb = _ctx.T0;
        _ctx.V0 = ab + bb;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, _ctx.V0, ab, bb);
        _ctx.A1 = ps.ReadU8(_ctx.V0 + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        _ctx.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, _ctx.V0);
        ps.WriteU32(_ctx.SP + 16, _ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _ctx.SP + 16, _ctx.V0);
        ps.WriteU32(_ctx.SP + 20, _ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _ctx.SP + 20, _ctx.V0);
        _ctx.V0 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, _ctx.V0);
        ps.WriteU32(_ctx.SP + 24, _ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _ctx.SP + 24, _ctx.V0);
        uint cb = _ctx.A1;
        // The << 24 / >> 24 pair sign-extends the byte. After 853 is added, the << 16 / >> 16 pair
        // narrows the result to a signed 16-bit value. A byte of 0xFF therefore becomes -1, giving
        // 852.
        _ctx.A1 = _ctx.A1 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 24, _ctx.A1, cb);
        uint db = _ctx.A1;
        _ctx.A1 = (uint)((int)_ctx.A1 >> 24);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 24, _ctx.A1, db);
        uint eb = _ctx.A1;
        _ctx.A1 = _ctx.A1 + 853;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 853, _ctx.A1, eb);
        uint fb = _ctx.A1;
        _ctx.A1 = _ctx.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, _ctx.A1, fb);
        uint gb = _ctx.A1;
        _ctx.A1 = (uint)((int)_ctx.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, _ctx.A1, gb);
        _ctx.RA = 2147750100;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
        // Renders the menu text with A0 = the object+92 halfword, A1 = text id, A2 = 256, A3 = 47
        // and stack words 2, 2 and 4.
        FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType(_ctx, _mem);
        _ctx.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, _ctx.V0);
        uint hb = _ctx.V0;
        // A1 points at a global block whose bytes at +4, +5, +36 and +37 choose A0 for
        // TextSys_Word. If +5 and +37 are both 35, A0 = 992. If only +5 is 35, A0 = 992 when +36
        // is non-zero, else 993. If only +37 is 35, A0 = 992 when +4 is non-zero, else 993. If
        // neither is 35, A0 stays 991.
        _ctx.A1 = _ctx.V0 - 1116;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -1116, _ctx.A1, hb);
        _ctx.V1 = ps.ReadU8(_ctx.A1 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        _ctx.A2 = 35;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, _ctx.A2);
        // Both arms set A0 = 991 as the default. Only the arm where +5 is 35 goes on to test +37
        // and +36 first.
        if (_ctx.V1 != _ctx.A2)
        {
            _ctx.A0 = 991;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, _ctx.A0);
        }
        else
        {
            _ctx.A0 = 991;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, _ctx.A0);
            _ctx.V0 = ps.ReadU8(_ctx.A1 + 37);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (_ctx.V0 == _ctx.V1) goto L0;
            _ctx.V0 = ps.ReadU8(_ctx.A1 + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (_ctx.V0 != 0) goto L0;
        }
        // Reached when +5 is not 35, or when +5 is 35 with +37 different and +36 zero. In that
        // state a +37 other than 35 goes to L1.
        _ctx.V0 = ps.ReadU8(_ctx.A1 + 37);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (_ctx.V0 != _ctx.A2) goto L1;
        // Here +37 is 35, so this test is true only when +5 is not 35. In that case byte +4
        // decides between 992 at L0 and the 993 path at L2.
        if (_ctx.V1 != _ctx.V0)
        {
            _ctx.V0 = ps.ReadU8(_ctx.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (_ctx.V0 == 0)
            {
                _ctx.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, _ctx.V0);
                goto L2;
            }
            _ctx.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, _ctx.V0);
        }
        // L0 sets the 992 case and skips the L1/L2 checks.
        L0:
        _ctx.A0 = 992;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, _ctx.A0);
        goto L3;
        L1:
        _ctx.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, _ctx.V0);
        // L2 reloads the block address and rereads +5 and +37. If either one is 35, A0 becomes
        // 993; otherwise A0 keeps 991.
        L2:
        uint hc = _ctx.V0;
        _ctx.A1 = _ctx.V0 - 1116;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -1116, _ctx.A1, hc);
        _ctx.V0 = ps.ReadU8(_ctx.A1 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        _ctx.V1 = 35;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, _ctx.V1);
        if (_ctx.V0 != _ctx.V1)
        {
            _ctx.V0 = ps.ReadU8(_ctx.A1 + 37);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (_ctx.V0 != _ctx.V1) goto L3;
        }
        _ctx.A0 = 993;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, _ctx.A0);
        L3:
        _ctx.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, _ctx.S1);
        _ctx.RA = 2147750256;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
        global::Recompiled.nfs4_nfs4.TextSys_Word__Fi(_ctx, _mem);
        _ctx.A0 = 5242880;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, _ctx.A0);
        uint ib = _ctx.A0;
        _ctx.A0 = _ctx.A0 | 20560;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 20560, _ctx.A0, ib);
        uint jb = _ctx.SP;
        // S4 = SP+56 is the scratch block handed to every ScaleShapeExtended call. Its word at
        // offset 20 (SP+76) is rewritten on each pass.
        _ctx.S4 = _ctx.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, 56, _ctx.S4, jb);
        _ctx.A1 = (uint)(short)ps.ReadU16(_ctx.S2 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, _ctx.S2 + 92, _ctx.A1);
        // The V0 returned by TextSys_Word is kept in S0 across CalcFadeVal and becomes A0 of
        // FETextRender_FullTextRGB.
        _ctx.S0 = _ctx.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, _ctx.S0);
        _ctx.RA = 2147750280;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
        // CalcFadeVal gets a Lui/Ori constant and the object+92 halfword. Its V0 result becomes A3
        // of the full-text render.
        CalcFadeVal__Fii(_ctx, _mem);
        _ctx.A0 = _ctx.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, _ctx.A0);
        _ctx.A1 = 256;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, _ctx.A1);
        _ctx.A2 = 200;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, _ctx.A2);
        _ctx.A3 = _ctx.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, _ctx.A3);
        _ctx.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, _ctx.V0);
        ps.WriteU32(_ctx.SP + 16, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, _ctx.SP + 16, 0);
        ps.WriteU32(_ctx.SP + 20, _ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _ctx.SP + 20, _ctx.V0);
        _ctx.RA = 2147750312;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
        // Renders the word held in S0 with A1 = 256, A2 = 200, A3 = the fade value and stack words
        // 0 and 2.
        FETextRender_FullTextRGB__FPcssics(_ctx, _mem);
        // Looped block start 1.
        L4:
        Interrupts.Poll(_ctx, _mem);
        // The loop index i is S1 taken as a signed 16-bit value. It runs from 0 while i is less
        // than the signed halfword at object+140. A count of zero or less draws nothing and goes
        // straight to the epilogue. Interrupts.Poll runs before every bound check.
        uint kb = _ctx.S1;
        _ctx.V1 = _ctx.S1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, _ctx.V1, kb);
        _ctx.V0 = (uint)(short)ps.ReadU16(_ctx.S2 + 140);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, _ctx.S2 + 140, _ctx.V0);
        uint lb = _ctx.V1;
        _ctx.A1 = (uint)((int)_ctx.V1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 16, _ctx.A1, lb);
        uint mb = _ctx.A1;
        uint nb = _ctx.V0;
        _ctx.V0 = (uint)((int)mb < (int)nb ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, _ctx.V0, mb, nb);
        if (_ctx.V0 == 0) goto L5;
        // Divides i by the row width S3: the row goes to LO and the column to HI. C# division
        // truncates toward zero, as the hardware does. A zero divisor leaves LO and HI unchanged,
        // int.MinValue / -1 is special-cased, and both cases call Bios.Break after the result is
        // set. With S3 = 4, i = 6 gives row 1, column 2.
        uint ob = _ctx.A1;
        uint pb = _ctx.S3;
        if (pb != 0)
        {
            if (ob == 0x80000000 && pb == 0xFFFFFFFF)
            {
                _ctx.LO = 0x80000000;
                _ctx.HI = 0;
            }
            else
            {
                _ctx.LO = (uint)((int)ob / (int)pb);
                _ctx.HI = (uint)((int)ob % (int)pb);
            }
        }
        if (Pgxp.CpuTracking) PgxpCpu.Div(5, 19, _ctx.HI, _ctx.LO, ob, pb, true);
        if (_ctx.S3 == 0)
        {
            Bios.Break(_ctx, _mem);
        }
        _ctx.At = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, _ctx.At);
        if (_ctx.S3 != _ctx.At)
        {
            _ctx.At = 2147483648;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, _ctx.At);
        }
        else
        {
            _ctx.At = 2147483648;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, _ctx.At);
            if (_ctx.A1 == _ctx.At)
            {
                Bios.Break(_ctx, _mem);
            }
        }
        _ctx.A0 = _ctx.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, _ctx.A0, _ctx.LO);
        _ctx.V1 = _ctx.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, _ctx.V1, _ctx.HI);
        // The column c gives T1 = S5 + 95c through ((c*3) << 5) - c, and T1 is copied to A2. With
        // 3 columns, column 2 gives 134 + 190 = 324.
        uint qb = _ctx.V1;
        _ctx.V0 = _ctx.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, _ctx.V0, qb);
        uint rb = _ctx.V0;
        uint sb = _ctx.V1;
        _ctx.V0 = rb + sb;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, _ctx.V0, rb, sb);
        uint tb = _ctx.V0;
        _ctx.V0 = _ctx.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, _ctx.V0, tb);
        uint ub = _ctx.V0;
        uint vb = _ctx.V1;
        _ctx.V0 = ub - vb;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, _ctx.V0, ub, vb);
        uint wb = _ctx.S5;
        uint xb = _ctx.V0;
        _ctx.T1 = wb + xb;
        if (Pgxp.CpuTracking) PgxpCpu.Add(9, 21, 2, _ctx.T1, wb, xb);
        _ctx.A2 = _ctx.T1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 9, _ctx.A2);
        // The row r gives T0 = 45r + 70 through ((r*3) << 4) - 3r. Row 1 gives 115 and row 2 gives
        // 160.
        uint yb = _ctx.A0;
        _ctx.V0 = _ctx.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, _ctx.V0, yb);
        uint zb = _ctx.V0;
        uint ac = _ctx.A0;
        _ctx.V0 = zb + ac;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, _ctx.V0, zb, ac);
        uint bc = _ctx.V0;
        _ctx.V1 = _ctx.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, _ctx.V1, bc);
        uint cc = _ctx.V1;
        uint dc = _ctx.V0;
        _ctx.V1 = cc - dc;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, _ctx.V1, cc, dc);
        // Reads the signed halfword at object+212 + 2*(word at object+208) and compares it with i.
        // Only the slot equal to that value can take the animated path.
        _ctx.V0 = ps.ReadU32(_ctx.S2 + 208);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _ctx.S2 + 208, _ctx.V0);
        uint ec = _ctx.V1;
        _ctx.T0 = _ctx.V1 + 70;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 3, 70, _ctx.T0, ec);
        uint fc = _ctx.V0;
        _ctx.V0 = _ctx.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, _ctx.V0, fc);
        uint gc = _ctx.S2;
        uint hc2 = _ctx.V0;
        _ctx.V0 = gc + hc2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, _ctx.V0, gc, hc2);
        _ctx.V0 = (uint)(short)ps.ReadU16(_ctx.V0 + 212);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, _ctx.V0 + 212, _ctx.V0);
        if (_ctx.A1 != _ctx.V0)
        {
            _ctx.A3 = _ctx.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 8, _ctx.A3);
        }
        else
        {
            _ctx.A3 = _ctx.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 8, _ctx.A3);
            // Bit 0 of the halfword at object+58 turns the animated path on. When it is clear, the
            // matching slot is drawn like every other slot.
            _ctx.V0 = ps.ReadU16(_ctx.S2 + 58);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, _ctx.S2 + 58, _ctx.V0);
            uint ic = _ctx.V0;
            _ctx.V0 = _ctx.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, _ctx.V0, ic);
            if (_ctx.V0 == 0)
            {
                _ctx.A0 = 715784192;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, _ctx.A0);
            }
            else
            {
                _ctx.A0 = 715784192;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, _ctx.A0);
                // The animated slot stores the word at object+40 at SP+76, in the place where
                // ordinary slots store the word at object+100.
                _ctx.V0 = ps.ReadU32(_ctx.S2 + 40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _ctx.S2 + 40, _ctx.V0);
                ps.WriteU32(_ctx.SP + 76, _ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _ctx.SP + 76, _ctx.V0);
                _ctx.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, _ctx.V0);
                _ctx.V0 = ps.ReadU32(_ctx.V0 - 4212);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _ctx.V0 - 4212, _ctx.V0);
                // Elapsed = global word - value saved at object+144. Multiplying by the Lui/Ori
                // constant, taking HI >> 1 and subtracting the sign gives q = elapsed / 12,
                // truncated toward zero.
                _ctx.V1 = ps.ReadU32(_ctx.S2 + 144);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _ctx.S2 + 144, _ctx.V1);
                uint jc = _ctx.A0;
                _ctx.A0 = _ctx.A0 | 43691;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 43691, _ctx.A0, jc);
                uint kc = _ctx.V0;
                uint lc = _ctx.V1;
                _ctx.V0 = kc - lc;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, _ctx.V0, kc, lc);
                uint mc = _ctx.V0;
                uint nc = _ctx.A0;
                long oc = (long)(int)mc * (long)(int)nc;
                _ctx.LO = (uint)oc;
                _ctx.HI = (uint)(oc >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, _ctx.HI, _ctx.LO, mc, nc, true);
                uint pc = _ctx.V0;
                _ctx.V0 = (uint)((int)_ctx.V0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, _ctx.V0, pc);
                _ctx.T2 = _ctx.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, _ctx.T2, _ctx.HI);
                uint qc = _ctx.T2;
                _ctx.V1 = (uint)((int)_ctx.T2 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 10, 1, _ctx.V1, qc);
                uint rc = _ctx.V1;
                uint sc = _ctx.V0;
                _ctx.V1 = rc - sc;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, _ctx.V1, rc, sc);
                // Adding 31 before the >> 5 for negative q makes the shift truncate toward zero,
                // so A0 = q - (q/32)*32 is the signed remainder q % 32. Example: elapsed 400 gives
                // q = 33 and frame 1. Elapsed -40 gives q = -3 and frame -3.
                if ((int)_ctx.V1 >= 0)
                {
                    _ctx.A0 = _ctx.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, _ctx.A0);
                }
                else
                {
                    _ctx.A0 = _ctx.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, _ctx.A0);
                    uint tc = _ctx.V1;
                    _ctx.A0 = _ctx.V1 + 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 31, _ctx.A0, tc);
                }
                uint uc = _ctx.A0;
                _ctx.A0 = (uint)((int)_ctx.A0 >> 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 5, _ctx.A0, uc);
                uint vc = _ctx.A0;
                _ctx.A0 = _ctx.A0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, _ctx.A0, vc);
                uint wc = _ctx.V1;
                uint xc = _ctx.A0;
                _ctx.A0 = wc - xc;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, _ctx.A0, wc, xc);
                // The animated path passes the frame in A0, A1 = 1536, A2 = T1, and A3 = T0 << 16.
                // The >> 16 after L6 restores A3 as a signed 16-bit value.
                _ctx.A1 = 1536;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, _ctx.A1);
                _ctx.A2 = _ctx.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 9, _ctx.A2);
                uint yc = _ctx.T0;
                _ctx.A3 = _ctx.T0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 8, 16, _ctx.A3, yc);
                goto L6;
            }
        }
        // Ordinary slots pass A0 = i, A1 = 1536, A2 = T1 and A3 = T0, each narrowed to signed 16
        // bits. A3's right shift happens after L6, in the tail shared with the animated path.
        uint zc = _ctx.S1;
        _ctx.A0 = _ctx.S1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 16, _ctx.A0, zc);
        uint ad = _ctx.A0;
        _ctx.A0 = (uint)((int)_ctx.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, _ctx.A0, ad);
        _ctx.A1 = 1536;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, _ctx.A1);
        uint bd = _ctx.A2;
        _ctx.A2 = _ctx.A2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, _ctx.A2, bd);
        uint cd = _ctx.A2;
        _ctx.A2 = (uint)((int)_ctx.A2 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, _ctx.A2, cd);
        _ctx.V0 = ps.ReadU32(_ctx.S2 + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _ctx.S2 + 100, _ctx.V0);
        uint dd = _ctx.A3;
        _ctx.A3 = _ctx.A3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, _ctx.A3, dd);
        ps.WriteU32(_ctx.SP + 76, _ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _ctx.SP + 76, _ctx.V0);
        // The shared tail writes the stack words: the object+92 halfword at SP+16, 0 at SP+20, and
        // the SP+56 block address at SP+24. ScaleShapeExtended then draws the slot.
        L6:
        _ctx.V0 = (uint)(short)ps.ReadU16(_ctx.S2 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, _ctx.S2 + 92, _ctx.V0);
        uint ed = _ctx.A3;
        _ctx.A3 = (uint)((int)_ctx.A3 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, _ctx.A3, ed);
        ps.WriteU32(_ctx.SP + 20, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, _ctx.SP + 20, 0);
        ps.WriteU32(_ctx.SP + 24, _ctx.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, _ctx.SP + 24, _ctx.S4);
        ps.WriteU32(_ctx.SP + 16, _ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _ctx.SP + 16, _ctx.V0);
        _ctx.RA = 2147750624;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, _ctx.RA);
        ScaleShapeExtended__FiiiiiiP18tDrawShapeExtended(_ctx, _mem);
        uint fd = _ctx.S1;
        // Advances i. The goto returns to the poll and bound check at L4, which rereads the count
        // from object+140 on every pass.
        _ctx.S1 = _ctx.S1 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, _ctx.S1, fd);
        goto L4;
        L5:
        // Looped block end 1.
        _ctx.RA = ps.ReadU32(_ctx.SP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, _ctx.SP + 104, _ctx.RA);
        _ctx.S5 = ps.ReadU32(_ctx.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, _ctx.SP + 100, _ctx.S5);
        _ctx.S4 = ps.ReadU32(_ctx.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, _ctx.SP + 96, _ctx.S4);
        _ctx.S3 = ps.ReadU32(_ctx.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, _ctx.SP + 92, _ctx.S3);
        _ctx.S2 = ps.ReadU32(_ctx.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, _ctx.SP + 88, _ctx.S2);
        _ctx.S1 = ps.ReadU32(_ctx.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, _ctx.SP + 84, _ctx.S1);
        _ctx.S0 = ps.ReadU32(_ctx.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, _ctx.SP + 80, _ctx.S0);
        uint gd = _ctx.SP;
        _ctx.SP = _ctx.SP + 112;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, _ctx.SP, gd);
    }
}
}
