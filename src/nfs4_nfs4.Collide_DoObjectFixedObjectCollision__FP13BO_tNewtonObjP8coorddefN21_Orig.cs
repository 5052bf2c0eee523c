/*
 * Given an object record in A0, a point in A1 and three-word vectors in A2 and A3, this emulated
 * MIPS routine builds a fixed-point scalar from dot and cross products. When that scalar is
 * positive, it adds scaled vectors to the object's words at offsets 172..180 and 276..284.
 * Registers live in CpuContext, and every load and store goes through PSMemory, including a
 * 192-byte stack frame that holds copies of the inputs and each intermediate vector.
 * Math_VectorLength2, fixedmult, rdiv and fixedsqrt take their inputs in A0 (and A1) and leave
 * their result in V0. Along the way the routine writes contact data to object offsets 400..424,
 * and it reads and then clears a flag word at GP+744.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Expects A0 = object record, A1 = pointer to a three-word point, and A2 and A3 = pointers to
    /// three-word vectors. S0..S5 and RA are saved in the frame and restored at the end, so callers
    /// get them back unchanged. V0, V1, A0..A3 and the T registers are left holding intermediate
    /// values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Collide_DoObjectFixedObjectCollision__FP13BO_tNewtonObjP8coorddefN21_Orig(CpuContext c, IMemory m) {
        // The cast requires the memory object to be a PSMemory, because the Op load and store
        // helpers take that type; any other IMemory implementation makes this cast throw.
        var b = (PSMemory)m;
        // Frame layout: SP+16..24 holds N (copy of the A3 vector) and SP+32..40 and SP+48..56 are
        // scratch vectors. SP+64..72 holds r and SP+80..88 holds r×N. SP+96..104 holds D (copy of
        // the A2 vector), SP+112..136 holds scratch sums, SP+144..152 holds G (a copied global
        // vector), and SP+160..184 holds the saved registers.
        c.SP = Op.Addi(29, 29, -192, c.SP);
        Op.Sw(b, 18, c.SP + 168u, c.S2);
        // S2 keeps the object pointer for the whole routine. S3 keeps the point pointer only until
        // the point has been copied into the object, and afterwards holds the computed scalar.
        c.S2 = Op.Move(18, 4, c.A0);
        Op.Sw(b, 19, c.SP + 172u, c.S3);
        c.S3 = Op.Move(19, 5, c.A1);
        Op.Sw(b, 31, c.SP + 184u, c.RA);
        Op.Sw(b, 21, c.SP + 180u, c.S5);
        Op.Sw(b, 20, c.SP + 176u, c.S4);
        Op.Sw(b, 17, c.SP + 164u, c.S1);
        Op.Sw(b, 16, c.SP + 160u, c.S0);
        // The A2 and A3 vectors are copied word by word into the frame, so the later in-place
        // rewrites of D at SP+96..104 act on the copy and not on the caller's words.
        c.T6 = Op.Lw(b, 14, c.A2);
        c.T7 = Op.Lw(b, 15, c.A2 + 4u);
        c.T8 = Op.Lw(b, 24, c.A2 + 8u);
        Op.Sw(b, 14, c.SP + 96u, c.T6);
        Op.Sw(b, 15, c.SP + 100u, c.T7);
        Op.Sw(b, 24, c.SP + 104u, c.T8);
        c.T6 = Op.Lw(b, 14, c.A3);
        c.T7 = Op.Lw(b, 15, c.A3 + 4u);
        c.T8 = Op.Lw(b, 24, c.A3 + 8u);
        Op.Sw(b, 14, c.SP + 16u, c.T6);
        Op.Sw(b, 15, c.SP + 20u, c.T7);
        Op.Sw(b, 24, c.SP + 24u, c.T8);
        // S4 = N · V, where V is the object's words 172..180. Every product in this routine uses
        // the same pattern: a negative word gets 255 added before the arithmetic shift by 8, so
        // the shift truncates toward zero (−300 gives −1, not −2). The two shifted factors are
        // then multiplied, keeping 16 fractional bits when both inputs have 16 (0x10000 × 0x20000
        // → 256 × 512 = 0x20000). Only LO is read, so the low 32 bits are kept.
        c.V1 = Op.Lw(b, 3, c.SP + 16u);
        // S5 starts at 0 so that the final limit test has a defined value when D is all zero and
        // its length is never computed.
        c.S5 = Op.Move(21, 0, 0u);
        if ((int)c.V1 < 0) c.V1 = Op.Addi(3, 3, 255, c.V1);
        c.V0 = Op.Lw(b, 2, c.S2 + 172u);
        c.A0 = Op.Sra(4, 3, 8, c.V1);
        if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
        c.V0 = Op.Sra(2, 2, 8, c.V0);
        Op.Mult(c, 4, 2, c.A0, c.V0);
        c.A1 = Op.Lw(b, 5, c.SP + 20u);
        c.A0 = Op.Mflo(c, 4);
        c.V1 = Op.Move(3, 5, c.A1);
        if ((int)c.A1 < 0) c.V1 = Op.Addi(3, 5, 255, c.A1);
        c.V0 = Op.Lw(b, 2, c.S2 + 176u);
        c.T2 = Op.Sra(10, 3, 8, c.V1);
        if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
        c.V0 = Op.Sra(2, 2, 8, c.V0);
        Op.Mult(c, 10, 2, c.T2, c.V0);
        c.T0 = Op.Lw(b, 8, c.SP + 24u);
        c.V0 = Op.Move(2, 8, c.T0);
        c.T6 = Op.Mflo(c, 14);
        c.A3 = Op.Add(7, 4, 14, c.A0, c.T6);
        if ((int)c.T0 < 0) c.V0 = Op.Addi(2, 8, 255, c.T0);
        c.V1 = Op.Lw(b, 3, c.S2 + 180u);
        c.T1 = Op.Sra(9, 2, 8, c.V0);
        if ((int)c.V1 < 0) c.V1 = Op.Addi(3, 3, 255, c.V1);
        c.V1 = Op.Sra(3, 3, 8, c.V1);
        // r = point − object words 160..168, stored at SP+64..72. It is computed between the
        // multiplies of the S4 dot product and reused by every cross product below.
        c.A0 = Op.Lw(b, 4, c.S3);
        c.V0 = Op.Lw(b, 2, c.S2 + 160u);
        Op.Mult(c, 9, 3, c.T1, c.V1);
        c.A2 = Op.Sub(6, 4, 2, c.A0, c.V0);
        Op.Sw(b, 6, c.SP + 64u, c.A2);
        c.V1 = Op.Lw(b, 3, c.S3 + 4u);
        c.V0 = Op.Lw(b, 2, c.S2 + 164u);
        c.V1 = Op.Sub(3, 3, 2, c.V1, c.V0);
        Op.Sw(b, 3, c.SP + 68u, c.V1);
        c.A0 = Op.Lw(b, 4, c.S3 + 8u);
        c.V0 = Op.Lw(b, 2, c.S2 + 168u);
        c.A0 = Op.Sub(4, 4, 2, c.A0, c.V0);
        Op.Sw(b, 4, c.SP + 72u, c.A0);
        c.T6 = Op.Mflo(c, 14);
        // S4 is complete here: the third N·V term is added once its product is read from LO.
        c.S4 = Op.Add(20, 7, 14, c.A3, c.T6);
        // SP+80..88 = r × N, where x = r.y·N.z − r.z·N.y, y = r.z·N.x − r.x·N.z and z = r.x·N.y −
        // r.y·N.x, each product truncated as above.
        if ((int)c.V1 < 0) c.V1 = Op.Addi(3, 3, 255, c.V1);
        c.V1 = Op.Sra(3, 3, 8, c.V1);
        Op.Mult(c, 3, 9, c.V1, c.T1);
        c.V1 = Op.Mflo(c, 3);
        c.V0 = Op.Move(2, 4, c.A0);
        if ((int)c.A0 < 0) c.V0 = Op.Addi(2, 4, 255, c.A0);
        c.A3 = Op.Sra(7, 2, 8, c.V0);
        Op.Mult(c, 7, 10, c.A3, c.T2);
        c.T6 = Op.Mflo(c, 14);
        c.V1 = Op.Sub(3, 3, 14, c.V1, c.T6);
        Op.Sw(b, 3, c.SP + 80u, c.V1);
        c.A1 = Op.Lw(b, 5, c.SP + 16u);
        c.V0 = Op.Move(2, 5, c.A1);
        if ((int)c.A1 < 0) c.V0 = Op.Addi(2, 5, 255, c.A1);
        c.T2 = Op.Sra(10, 2, 8, c.V0);
        Op.Mult(c, 7, 10, c.A3, c.T2);
        c.V0 = Op.Mflo(c, 2);
        c.A0 = Op.Move(4, 6, c.A2);
        if ((int)c.A2 < 0) c.A0 = Op.Addi(4, 6, 255, c.A2);
        c.A3 = Op.Sra(7, 4, 8, c.A0);
        Op.Mult(c, 7, 9, c.A3, c.T1);
        c.T6 = Op.Mflo(c, 14);
        c.T0 = Op.Sub(8, 2, 14, c.V0, c.T6);
        Op.Sw(b, 8, c.SP + 84u, c.T0);
        c.V0 = Op.Lw(b, 2, c.SP + 20u);
        if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
        c.V0 = Op.Sra(2, 2, 8, c.V0);
        Op.Mult(c, 7, 2, c.A3, c.V0);
        c.A0 = Op.Lw(b, 4, c.SP + 68u);
        c.A2 = Op.Mflo(c, 6);
        c.V0 = Op.Sra(2, 4, 8, c.A0);
        // This is the same truncating shift written in a different order: the shift is taken first
        // and then redone after adding 255 when the word is negative, so the final value matches
        // the usual form.
        if ((int)c.A0 < 0) {
            c.A0 = Op.Addi(4, 4, 255, c.A0);
            c.V0 = Op.Sra(2, 4, 8, c.A0);
        }
        Op.Mult(c, 2, 10, c.V0, c.T2);
        c.T6 = Op.Mflo(c, 14);
        c.A1 = Op.Sub(5, 6, 14, c.A2, c.T6);
        Op.Sw(b, 5, c.SP + 88u, c.A1);
        // S1 = (object words 276..284) · (r × N). It reuses the cross-product components still
        // held in V1, T0 and A1 instead of reloading them from the frame.
        c.A0 = Op.Lw(b, 4, c.S2 + 276u);
        c.V0 = Op.Move(2, 3, c.V1);
        if ((int)c.A0 < 0) c.A0 = Op.Addi(4, 4, 255, c.A0);
        c.A0 = Op.Sra(4, 4, 8, c.A0);
        if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
        c.V0 = Op.Sra(2, 2, 8, c.V0);
        Op.Mult(c, 4, 2, c.A0, c.V0);
        c.V1 = Op.Lw(b, 3, c.S2 + 280u);
        c.A0 = Op.Mflo(c, 4);
        c.V0 = Op.Move(2, 8, c.T0);
        if ((int)c.V1 < 0) c.V1 = Op.Addi(3, 3, 255, c.V1);
        c.V1 = Op.Sra(3, 3, 8, c.V1);
        if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
        c.V0 = Op.Sra(2, 2, 8, c.V0);
        Op.Mult(c, 3, 2, c.V1, c.V0);
        c.V1 = Op.Lw(b, 3, c.S2 + 284u);
        c.T6 = Op.Mflo(c, 14);
        c.A0 = Op.Add(4, 4, 14, c.A0, c.T6);
        if ((int)c.V1 < 0) c.V1 = Op.Addi(3, 3, 255, c.V1);
        c.V0 = Op.Move(2, 5, c.A1);
        c.V1 = Op.Sra(3, 3, 8, c.V1);
        if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
        c.V0 = Op.Sra(2, 2, 8, c.V0);
        Op.Mult(c, 3, 2, c.V1, c.V0);
        // S0 = word 188 / 4, truncated toward zero: a negative value gets 3 added before the shift
        // by 2, so −5 gives −1 rather than −2.
        c.S0 = Op.Lw(b, 16, c.S2 + 188u);
        c.T6 = Op.Mflo(c, 14);
        c.S1 = Op.Add(17, 4, 14, c.A0, c.T6);
        if ((int)c.S0 < 0) c.S0 = Op.Addi(16, 16, 3, c.S0);
        // Math_VectorLength2 gets the address of r × N in A0. Its V0 result is then passed to
        // fixedmult together with word 292 doubled by a left shift of 1.
        c.A0 = Op.Addi(4, 29, 80, c.SP);
        c.S0 = Op.Sra(16, 16, 2, c.S0);
        // RA is loaded with a fixed constant before every call. Control still comes back through
        // the ordinary C# return, not through RA.
        c.RA = Op.Const(31, 2148063360u);
        Math_VectorLength2__FP8coorddef(c, m);
        c.A1 = Op.Lw(b, 5, c.S2 + 292u);
        c.A0 = Op.Move(4, 2, c.V0);
        c.A1 = Op.Sll(5, 5, 1, c.A1);
        c.RA = Op.Const(31, 2148063376u);
        fixedmult(c, m);
        // rdiv receives A0 = −(S4 + S1) and A1 = S0 + half of the fixedmult result. The halving
        // adds the sign bit (Srl by 31) before the shift by 1, so it truncates toward zero: −5
        // becomes −2.
        c.A0 = Op.Add(4, 20, 17, c.S4, c.S1);
        c.A0 = Op.Sub(4, 0, 4, 0u, c.A0);
        c.A1 = Op.Srl(5, 2, 31, c.V0);
        c.A1 = Op.Add(5, 5, 2, c.A1, c.V0);
        c.A1 = Op.Sra(5, 5, 1, c.A1);
        c.A1 = Op.Add(5, 16, 5, c.S0, c.A1);
        c.RA = Op.Const(31, 2148063404u);
        rdiv(c, m);
        c.A0 = Op.Move(4, 2, c.V0);
        // The rdiv result is multiplied by the constant 26214 through fixedmult. That product
        // becomes the scalar kept in S3, which drives every later update.
        c.A1 = Op.Const(5, 26214u);
        c.RA = Op.Const(31, 2148063416u);
        fixedmult(c, m);
        // Word 400 = |S4| shifted left by 2, so S4 = −0x1000 stores 0x4000. Magnitudes of 2^29 or
        // more wrap in the shift. Word 404 is set to 0.
        c.V1 = Op.Move(3, 20, c.S4);
        if ((int)c.S4 < 0) c.V1 = Op.Sub(3, 0, 3, 0u, c.V1);
        c.V1 = Op.Sll(3, 3, 2, c.V1);
        Op.Sw(b, 3, c.S2 + 400u, c.V1);
        c.V1 = Op.Lw(b, 3, c.S2 + 448u);
        // Lui takes the already-shifted value, so A0 is 0x30000. Word 408 therefore becomes word
        // 448 with bits 16 and 17 set.
        c.A0 = Op.Lui(4, 196608u);
        Op.Sw(b, 0, c.S2 + 404u, 0u);
        c.V1 = Op.Or(3, 3, 4, c.V1, c.A0);
        Op.Sw(b, 3, c.S2 + 408u, c.V1);
        // The three words of the point are copied to object words 416..424. This must happen
        // before S3 is overwritten, because until then S3 is the only register still holding the
        // point's address.
        c.T7 = Op.Lw(b, 15, c.S3);
        c.T8 = Op.Lw(b, 24, c.S3 + 4u);
        c.T9 = Op.Lw(b, 25, c.S3 + 8u);
        Op.Sw(b, 15, c.S2 + 416u, c.T7);
        Op.Sw(b, 24, c.S2 + 420u, c.T8);
        Op.Sw(b, 25, c.S2 + 424u, c.T9);
        c.V1 = Op.Lw(b, 3, c.SP + 96u);
        c.S3 = Op.Move(19, 2, c.V0);
        // D counts as zero only when all three words are 0; any nonzero word sends control into
        // the projection block. Both paths leave V1 = 0x90000 for the threshold built below.
        bool zeroDirection = false;
        if (c.V1 == 0u) {
            c.V0 = Op.Lw(b, 2, c.SP + 100u);
            if (c.V0 == 0u) {
                c.V0 = Op.Lw(b, 2, c.SP + 104u);
                c.V1 = Op.Lui(3, 589824u);
                zeroDirection = c.V0 == 0u;
            }
        }
        if (!zeroDirection) {
            // Removes N's component from D. First t = D·N is computed, then D −= t·N per
            // component, written back to SP+96..104. For example, N = (0x10000,0,0) and D =
            // (0x20000,0x30000,0) give t = 0x20000, and D becomes (0,0x30000,0).
            c.T2 = Op.Lw(b, 10, c.SP + 96u);
            c.V0 = Op.Move(2, 10, c.T2);
            if ((int)c.T2 < 0) c.V0 = Op.Addi(2, 10, 255, c.T2);
            c.T0 = Op.Lw(b, 8, c.SP + 16u);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            c.V1 = Op.Move(3, 8, c.T0);
            if ((int)c.T0 < 0) c.V1 = Op.Addi(3, 8, 255, c.T0);
            c.T5 = Op.Sra(13, 3, 8, c.V1);
            Op.Mult(c, 2, 13, c.V0, c.T5);
            c.T1 = Op.Lw(b, 9, c.SP + 100u);
            c.A2 = Op.Mflo(c, 6);
            c.A0 = Op.Move(4, 9, c.T1);
            if ((int)c.T1 < 0) c.A0 = Op.Addi(4, 9, 255, c.T1);
            c.A1 = Op.Lw(b, 5, c.SP + 20u);
            c.V1 = Op.Sra(3, 4, 8, c.A0);
            c.V0 = Op.Move(2, 5, c.A1);
            if ((int)c.A1 < 0) c.V0 = Op.Addi(2, 5, 255, c.A1);
            c.T4 = Op.Sra(12, 2, 8, c.V0);
            Op.Mult(c, 3, 12, c.V1, c.T4);
            c.A3 = Op.Lw(b, 7, c.SP + 104u);
            c.V1 = Op.Move(3, 7, c.A3);
            c.T6 = Op.Mflo(c, 14);
            c.A0 = Op.Add(4, 6, 14, c.A2, c.T6);
            if ((int)c.A3 < 0) c.V1 = Op.Addi(3, 7, 255, c.A3);
            c.A2 = Op.Lw(b, 6, c.SP + 24u);
            c.V1 = Op.Sra(3, 3, 8, c.V1);
            c.V0 = Op.Move(2, 6, c.A2);
            if ((int)c.A2 < 0) c.V0 = Op.Addi(2, 6, 255, c.A2);
            c.T3 = Op.Sra(11, 2, 8, c.V0);
            Op.Mult(c, 3, 11, c.V1, c.T3);
            c.T6 = Op.Mflo(c, 14);
            c.V1 = Op.Add(3, 4, 14, c.A0, c.T6);
            c.V0 = Op.Move(2, 3, c.V1);
            if ((int)c.V1 < 0) c.V0 = Op.Addi(2, 3, 255, c.V1);
            c.A0 = Op.Sra(4, 2, 8, c.V0);
            Op.Mult(c, 4, 13, c.A0, c.T5);
            c.T6 = Op.Mflo(c, 14);
            c.V0 = Op.Sub(2, 10, 14, c.T2, c.T6);
            Op.Sw(b, 2, c.SP + 96u, c.V0);
            Op.Mult(c, 4, 12, c.A0, c.T4);
            c.T6 = Op.Mflo(c, 14);
            c.A1 = Op.Sub(5, 9, 14, c.T1, c.T6);
            Op.Sw(b, 5, c.SP + 100u, c.A1);
            Op.Mult(c, 4, 11, c.A0, c.T3);
            c.V1 = Op.Move(3, 2, c.V0);
            c.T6 = Op.Mflo(c, 14);
            c.A2 = Op.Sub(6, 7, 14, c.A3, c.T6);
            Op.Sw(b, 6, c.SP + 104u, c.A2);
            // The sum of squares of the projected D is passed to fixedsqrt. The root is kept in S5
            // for the limit test near the end.
            if ((int)c.V0 < 0) c.V1 = Op.Addi(3, 2, 255, c.V0);
            c.V1 = Op.Sra(3, 3, 8, c.V1);
            Op.Mult(c, 3, 3, c.V1, c.V1);
            c.V1 = Op.Mflo(c, 3);
            c.V0 = Op.Move(2, 5, c.A1);
            if ((int)c.A1 < 0) c.V0 = Op.Addi(2, 5, 255, c.A1);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            Op.Mult(c, 2, 2, c.V0, c.V0);
            c.V0 = Op.Move(2, 6, c.A2);
            c.T6 = Op.Mflo(c, 14);
            c.A0 = Op.Add(4, 3, 14, c.V1, c.T6);
            if ((int)c.A2 < 0) c.V0 = Op.Addi(2, 6, 255, c.A2);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            Op.Mult(c, 2, 2, c.V0, c.V0);
            c.T6 = Op.Mflo(c, 14);
            c.A0 = Op.Add(4, 4, 14, c.A0, c.T6);
            c.RA = Op.Const(31, 2148063836u);
            fixedsqrt(c, m);
            c.S5 = Op.Move(21, 2, c.V0);
            // A1 = S5/2, truncated toward zero. If it is nonzero, the rdiv result for (0x8000, A1)
            // is negated and multiplies each D word. If it is zero, each D word is multiplied by
            // 0xFFFF0000 (−65536 as a signed word) instead, so rdiv is not called with A1 = 0
            // here.
            c.V0 = Op.Srl(2, 21, 31, c.S5);
            c.V0 = Op.Add(2, 21, 2, c.S5, c.V0);
            c.A1 = Op.Sra(5, 2, 1, c.V0);
            if (c.A1 != 0u) {
                c.A0 = Op.Ori(4, 0, 32768, 0u);
                c.RA = Op.Const(31, 2148063868u);
                rdiv(c, m);
                // S0 no longer needs the quarter of word 188, since that value was consumed by the
                // earlier rdiv arguments.
                c.S0 = Op.Sub(16, 0, 2, 0u, c.V0);
                c.A1 = Op.Lw(b, 5, c.SP + 96u);
                c.A0 = Op.Move(4, 16, c.S0);
                c.RA = Op.Const(31, 2148063884u);
                fixedmult(c, m);
                c.A1 = Op.Lw(b, 5, c.SP + 100u);
                c.A0 = Op.Move(4, 16, c.S0);
                Op.Sw(b, 2, c.SP + 96u, c.V0);
                c.RA = Op.Const(31, 2148063900u);
                fixedmult(c, m);
                c.A1 = Op.Lw(b, 5, c.SP + 104u);
                c.A0 = Op.Move(4, 16, c.S0);
            }
            else {
                c.A1 = Op.Lw(b, 5, c.SP + 96u);
                c.A0 = Op.Lui(4, 4294901760u);
                c.RA = Op.Const(31, 2148063924u);
                fixedmult(c, m);
                c.A1 = Op.Lw(b, 5, c.SP + 100u);
                c.A0 = Op.Lui(4, 4294901760u);
                Op.Sw(b, 2, c.SP + 96u, c.V0);
                c.RA = Op.Const(31, 2148063940u);
                fixedmult(c, m);
                c.A1 = Op.Lw(b, 5, c.SP + 104u);
                c.A0 = Op.Lui(4, 4294901760u);
            }
            // Both branches share this tail: the y result is stored, and z is multiplied by the
            // factor still in A0.
            Op.Sw(b, 2, c.SP + 100u, c.V0);
            c.RA = Op.Const(31, 2148063956u);
            fixedmult(c, m);
            Op.Sw(b, 2, c.SP + 104u, c.V0);
            c.V1 = Op.Lui(3, 589824u);
        }
        // V1 becomes 0x9FFFF (655359), and the global-vector test runs only when |word 192| ≤
        // 655359. If word 192 is 0x80000000, negation leaves it negative, the signed compare
        // fails, and the test runs as well.
        c.V0 = Op.Lw(b, 2, c.S2 + 192u);
        c.V1 = Op.Ori(3, 3, 65535, c.V1);
        if ((int)c.V0 < 0) c.V0 = Op.Sub(2, 0, 2, 0u, c.V0);
        c.V1 = Op.Slt(3, 3, 2, c.V1, c.V0);
        // V0 = 0x80050000. Addi sign-extends 25008, which is positive, so the three words at V0 +
        // 25008 are copied to SP+144..152 as G.
        c.V0 = Op.Lui(2, 2147811328u);
        if (c.V1 == 0u) {
            c.T6 = Op.Addi(14, 2, 25008, c.V0);
            c.T7 = Op.Lw(b, 15, c.T6);
            c.T8 = Op.Lw(b, 24, c.T6 + 4u);
            c.T9 = Op.Lw(b, 25, c.T6 + 8u);
            Op.Sw(b, 15, c.SP + 144u, c.T7);
            Op.Sw(b, 24, c.SP + 148u, c.T8);
            Op.Sw(b, 25, c.SP + 152u, c.T9);
            // G is multiplied by the object's words 240..272 taken three at a time: A3 =
            // G·(240..248), A1 = G·(252..260) and V1 = G·(264..272).
            c.A2 = Op.Lw(b, 6, c.SP + 144u);
            c.V1 = Op.Move(3, 6, c.A2);
            if ((int)c.A2 < 0) c.V1 = Op.Addi(3, 6, 255, c.A2);
            c.V0 = Op.Lw(b, 2, c.S2 + 240u);
            c.T2 = Op.Sra(10, 3, 8, c.V1);
            if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            Op.Mult(c, 10, 2, c.T2, c.V0);
            c.A1 = Op.Lw(b, 5, c.SP + 148u);
            c.A3 = Op.Mflo(c, 7);
            c.V1 = Op.Move(3, 5, c.A1);
            if ((int)c.A1 < 0) c.V1 = Op.Addi(3, 5, 255, c.A1);
            c.V0 = Op.Lw(b, 2, c.S2 + 244u);
            c.T1 = Op.Sra(9, 3, 8, c.V1);
            if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            Op.Mult(c, 9, 2, c.T1, c.V0);
            c.A0 = Op.Lw(b, 4, c.SP + 152u);
            c.V1 = Op.Move(3, 4, c.A0);
            c.T6 = Op.Mflo(c, 14);
            c.A3 = Op.Add(7, 7, 14, c.A3, c.T6);
            if ((int)c.A0 < 0) c.V1 = Op.Addi(3, 4, 255, c.A0);
            c.V0 = Op.Lw(b, 2, c.S2 + 248u);
            c.T0 = Op.Sra(8, 3, 8, c.V1);
            if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            Op.Mult(c, 8, 2, c.T0, c.V0);
            c.T6 = Op.Mflo(c, 14);
            c.V0 = Op.Lw(b, 2, c.S2 + 252u);
            c.A3 = Op.Add(7, 7, 14, c.A3, c.T6);
            if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            Op.Mult(c, 10, 2, c.T2, c.V0);
            c.V1 = Op.Mflo(c, 3);
            c.V0 = Op.Lw(b, 2, c.S2 + 256u);
            if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            Op.Mult(c, 9, 2, c.T1, c.V0);
            c.T6 = Op.Mflo(c, 14);
            c.V0 = Op.Lw(b, 2, c.S2 + 260u);
            c.A1 = Op.Add(5, 3, 14, c.V1, c.T6);
            if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            Op.Mult(c, 8, 2, c.T0, c.V0);
            c.V1 = Op.Lw(b, 3, c.SP + 144u);
            c.T6 = Op.Mflo(c, 14);
            c.A1 = Op.Add(5, 5, 14, c.A1, c.T6);
            if ((int)c.V1 < 0) c.V1 = Op.Addi(3, 3, 255, c.V1);
            c.V0 = Op.Lw(b, 2, c.S2 + 264u);
            c.A0 = Op.Sra(4, 3, 8, c.V1);
            if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            Op.Mult(c, 4, 2, c.A0, c.V0);
            c.V1 = Op.Lw(b, 3, c.SP + 148u);
            c.A0 = Op.Mflo(c, 4);
            if ((int)c.V1 < 0) c.V1 = Op.Addi(3, 3, 255, c.V1);
            c.V0 = Op.Lw(b, 2, c.S2 + 268u);
            c.V1 = Op.Sra(3, 3, 8, c.V1);
            if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            Op.Mult(c, 3, 2, c.V1, c.V0);
            c.V1 = Op.Lw(b, 3, c.SP + 152u);
            c.T6 = Op.Mflo(c, 14);
            c.A0 = Op.Add(4, 4, 14, c.A0, c.T6);
            if ((int)c.V1 < 0) c.V1 = Op.Addi(3, 3, 255, c.V1);
            c.V0 = Op.Lw(b, 2, c.S2 + 272u);
            c.V1 = Op.Sra(3, 3, 8, c.V1);
            if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            Op.Mult(c, 3, 2, c.V1, c.V0);
            c.V0 = Op.Move(2, 7, c.A3);
            if ((int)c.A3 < 0) c.V0 = Op.Sub(2, 0, 2, 0u, c.V0);
            c.T6 = Op.Mflo(c, 14);
            c.V1 = Op.Add(3, 4, 14, c.A0, c.T6);
            // The word at GP+744 is set to 1 if |A3| > 62914, |V1| > 62914 or A1 < −62914; the
            // last bound is 0xFFFF0A3E, built from Lui and Ori. When all three stay within bounds,
            // nothing is written and the word keeps its earlier value.
            c.A0 = Op.Ori(4, 0, 62914, 0u);
            c.V0 = Op.Slt(2, 4, 2, c.A0, c.V0);
            bool storeFlag = true;
            if (c.V0 == 0u) {
                c.V0 = Op.Const(2, 1u);
                c.V0 = Op.Move(2, 3, c.V1);
                if ((int)c.V1 < 0) c.V0 = Op.Sub(2, 0, 2, 0u, c.V0);
                c.V0 = Op.Slt(2, 4, 2, c.A0, c.V0);
                if (c.V0 == 0u) {
                    c.V0 = Op.Const(2, 1u);
                    c.V0 = Op.Lui(2, 4294901760u);
                    c.V0 = Op.Ori(2, 2, 2622, c.V0);
                    c.V0 = Op.Slt(2, 5, 2, c.A1, c.V0);
                    storeFlag = c.V0 != 0u;
                }
            }
            c.V0 = Op.Const(2, 1u);
            // storeFlag only decides whether 1 is written; no other value is stored to this word
            // here.
            if (storeFlag) Op.Sw(b, 2, c.GP + 744u, c.V0);
        }
        // The factor is 655 only when the flag word equals exactly 1; any other value, including
        // 2, selects 0x8000. fixedmult then combines the factor with the scalar in S3 to give S0.
        c.V1 = Op.Lw(b, 3, c.GP + 744u);
        c.V0 = Op.Const(2, 1u);
        c.A0 = Op.Ori(4, 0, 32768, 0u);
        if (c.V1 == c.V0) c.A0 = Op.Const(4, 655u);
        c.A1 = Op.Move(5, 19, c.S3);
        c.RA = Op.Const(31, 2148064528u);
        fixedmult(c, m);
        c.S0 = Op.Move(16, 2, c.V0);
        // SP+112..120 = (S0 · word188/2) · D per component. The half of word 188 is recomputed,
        // with the same truncating halving, before each component.
        c.A1 = Op.Lw(b, 5, c.S2 + 188u);
        c.A0 = Op.Move(4, 16, c.S0);
        c.V0 = Op.Srl(2, 5, 31, c.A1);
        c.A1 = Op.Add(5, 5, 2, c.A1, c.V0);
        c.A1 = Op.Sra(5, 5, 1, c.A1);
        c.RA = Op.Const(31, 2148064556u);
        fixedmult(c, m);
        c.A1 = Op.Lw(b, 5, c.SP + 96u);
        c.A0 = Op.Move(4, 2, c.V0);
        c.RA = Op.Const(31, 2148064568u);
        fixedmult(c, m);
        Op.Sw(b, 2, c.SP + 112u, c.V0);
        c.A1 = Op.Lw(b, 5, c.S2 + 188u);
        c.A0 = Op.Move(4, 16, c.S0);
        c.V0 = Op.Srl(2, 5, 31, c.A1);
        c.A1 = Op.Add(5, 5, 2, c.A1, c.V0);
        c.A1 = Op.Sra(5, 5, 1, c.A1);
        c.RA = Op.Const(31, 2148064596u);
        fixedmult(c, m);
        c.A1 = Op.Lw(b, 5, c.SP + 100u);
        c.A0 = Op.Move(4, 2, c.V0);
        c.RA = Op.Const(31, 2148064608u);
        fixedmult(c, m);
        Op.Sw(b, 2, c.SP + 116u, c.V0);
        c.A1 = Op.Lw(b, 5, c.S2 + 188u);
        c.A0 = Op.Move(4, 16, c.S0);
        c.V0 = Op.Srl(2, 5, 31, c.A1);
        c.A1 = Op.Add(5, 5, 2, c.A1, c.V0);
        c.A1 = Op.Sra(5, 5, 1, c.A1);
        c.RA = Op.Const(31, 2148064636u);
        fixedmult(c, m);
        c.A1 = Op.Lw(b, 5, c.SP + 104u);
        c.A0 = Op.Move(4, 2, c.V0);
        c.RA = Op.Const(31, 2148064648u);
        fixedmult(c, m);
        Op.Sw(b, 2, c.SP + 120u, c.V0);
        // S1 = S0 × (word 292 doubled), the factor applied to the three words built next.
        c.A1 = Op.Lw(b, 5, c.S2 + 292u);
        c.A0 = Op.Move(4, 16, c.S0);
        // The flag word is reset to 0 once it has chosen the factor, so a value set in this call
        // is not seen by the next call of this routine unless other code writes it.
        Op.Sw(b, 0, c.GP + 744u, 0u);
        c.A1 = Op.Sll(5, 5, 1, c.A1);
        c.RA = Op.Const(31, 2148064672u);
        fixedmult(c, m);
        // SP+128..136 = D × r, where x = D.y·r.z − D.z·r.y, y = D.z·r.x − D.x·r.z and z = D.x·r.y
        // − D.y·r.x.
        c.V1 = Op.Lw(b, 3, c.SP + 100u);
        c.S1 = Op.Move(17, 2, c.V0);
        if ((int)c.V1 < 0) c.V1 = Op.Addi(3, 3, 255, c.V1);
        c.A3 = Op.Lw(b, 7, c.SP + 72u);
        c.V0 = Op.Sra(2, 3, 8, c.V1);
        c.A0 = Op.Move(4, 7, c.A3);
        if ((int)c.A3 < 0) c.A0 = Op.Addi(4, 7, 255, c.A3);
        c.T3 = Op.Sra(11, 4, 8, c.A0);
        Op.Mult(c, 2, 11, c.V0, c.T3);
        c.V1 = Op.Lw(b, 3, c.SP + 104u);
        c.A0 = Op.Mflo(c, 4);
        c.A1 = Op.Move(5, 3, c.V1);
        if ((int)c.V1 < 0) c.A1 = Op.Addi(5, 3, 255, c.V1);
        c.A2 = Op.Lw(b, 6, c.SP + 68u);
        c.T0 = Op.Sra(8, 5, 8, c.A1);
        c.V0 = Op.Move(2, 6, c.A2);
        if ((int)c.A2 < 0) c.V0 = Op.Addi(2, 6, 255, c.A2);
        c.T2 = Op.Sra(10, 2, 8, c.V0);
        Op.Mult(c, 8, 10, c.T0, c.T2);
        c.T6 = Op.Mflo(c, 14);
        c.V0 = Op.Sub(2, 4, 14, c.A0, c.T6);
        Op.Sw(b, 2, c.SP + 128u, c.V0);
        c.A1 = Op.Lw(b, 5, c.SP + 64u);
        c.V1 = Op.Move(3, 5, c.A1);
        if ((int)c.A1 < 0) c.V1 = Op.Addi(3, 5, 255, c.A1);
        c.T1 = Op.Sra(9, 3, 8, c.V1);
        Op.Mult(c, 8, 9, c.T0, c.T1);
        c.V0 = Op.Lw(b, 2, c.SP + 96u);
        c.T0 = Op.Mflo(c, 8);
        c.A0 = Op.Move(4, 2, c.V0);
        if ((int)c.V0 < 0) c.A0 = Op.Addi(4, 2, 255, c.V0);
        c.V1 = Op.Sra(3, 4, 8, c.A0);
        Op.Mult(c, 3, 11, c.V1, c.T3);
        c.T6 = Op.Mflo(c, 14);
        c.A0 = Op.Sub(4, 8, 14, c.T0, c.T6);
        Op.Sw(b, 4, c.SP + 132u, c.A0);
        Op.Mult(c, 3, 10, c.V1, c.T2);
        c.V0 = Op.Lw(b, 2, c.SP + 100u);
        c.V1 = Op.Mflo(c, 3);
        if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
        c.V0 = Op.Sra(2, 2, 8, c.V0);
        Op.Mult(c, 2, 9, c.V0, c.T1);
        c.V0 = Op.Move(2, 4, c.A0);
        c.T6 = Op.Mflo(c, 14);
        c.V1 = Op.Sub(3, 3, 14, c.V1, c.T6);
        Op.Sw(b, 3, c.SP + 136u, c.V1);
        // Second pass: the words at SP+128..136 are rewritten in place from products with r, in
        // the order x, y, z. Each step reads the slots as they stand at that moment.
        if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
        c.T0 = Op.Lw(b, 8, c.SP + 72u);
        c.V0 = Op.Sra(2, 2, 8, c.V0);
        c.A0 = Op.Move(4, 8, c.T0);
        if ((int)c.T0 < 0) c.A0 = Op.Addi(4, 8, 255, c.T0);
        c.T4 = Op.Sra(12, 4, 8, c.A0);
        Op.Mult(c, 2, 12, c.V0, c.T4);
        c.A0 = Op.Mflo(c, 4);
        c.A1 = Op.Move(5, 3, c.V1);
        if ((int)c.V1 < 0) c.A1 = Op.Addi(5, 3, 255, c.V1);
        c.A3 = Op.Lw(b, 7, c.SP + 68u);
        c.T1 = Op.Sra(9, 5, 8, c.A1);
        c.V0 = Op.Move(2, 7, c.A3);
        if ((int)c.A3 < 0) c.V0 = Op.Addi(2, 7, 255, c.A3);
        c.T3 = Op.Sra(11, 2, 8, c.V0);
        Op.Mult(c, 9, 11, c.T1, c.T3);
        c.T6 = Op.Mflo(c, 14);
        c.A1 = Op.Sub(5, 4, 14, c.A0, c.T6);
        Op.Sw(b, 5, c.SP + 128u, c.A1);
        c.A2 = Op.Lw(b, 6, c.SP + 64u);
        c.V1 = Op.Move(3, 6, c.A2);
        if ((int)c.A2 < 0) c.V1 = Op.Addi(3, 6, 255, c.A2);
        c.T2 = Op.Sra(10, 3, 8, c.V1);
        Op.Mult(c, 9, 10, c.T1, c.T2);
        c.V1 = Op.Mflo(c, 3);
        c.A0 = Op.Move(4, 5, c.A1);
        if ((int)c.A1 < 0) c.A0 = Op.Addi(4, 5, 255, c.A1);
        c.V0 = Op.Sra(2, 4, 8, c.A0);
        Op.Mult(c, 2, 12, c.V0, c.T4);
        c.T6 = Op.Mflo(c, 14);
        c.V1 = Op.Sub(3, 3, 14, c.V1, c.T6);
        Op.Mult(c, 2, 11, c.V0, c.T3);
        c.A3 = Op.Mflo(c, 7);
        Op.Sw(b, 3, c.SP + 132u, c.V1);
        if ((int)c.V1 < 0) c.V1 = Op.Addi(3, 3, 255, c.V1);
        c.V0 = Op.Sra(2, 3, 8, c.V1);
        Op.Mult(c, 2, 10, c.V0, c.T2);
        // A0 = S1 for the first of three fixedmult calls; A1 still holds the x word just stored.
        // Each result replaces its own slot before the next word is loaded.
        c.A0 = Op.Move(4, 17, c.S1);
        c.T6 = Op.Mflo(c, 14);
        c.V0 = Op.Sub(2, 7, 14, c.A3, c.T6);
        Op.Sw(b, 2, c.SP + 136u, c.V0);
        c.RA = Op.Const(31, 2148065100u);
        fixedmult(c, m);
        c.A1 = Op.Lw(b, 5, c.SP + 132u);
        c.A0 = Op.Move(4, 17, c.S1);
        Op.Sw(b, 2, c.SP + 128u, c.V0);
        c.RA = Op.Const(31, 2148065116u);
        fixedmult(c, m);
        c.A1 = Op.Lw(b, 5, c.SP + 136u);
        c.A0 = Op.Move(4, 17, c.S1);
        Op.Sw(b, 2, c.SP + 132u, c.V0);
        c.RA = Op.Const(31, 2148065132u);
        fixedmult(c, m);
        // SP+112..120 += SP+128..136 component-wise. Then A1 = (that sum) · D, using the
        // truncating shift-by-8 products.
        c.V1 = Op.Lw(b, 3, c.SP + 112u);
        c.A0 = Op.Lw(b, 4, c.SP + 128u);
        c.A1 = Op.Lw(b, 5, c.SP + 120u);
        Op.Sw(b, 2, c.SP + 136u, c.V0);
        c.V1 = Op.Add(3, 3, 4, c.V1, c.A0);
        c.A2 = Op.Move(6, 3, c.V1);
        c.A0 = Op.Lw(b, 4, c.SP + 116u);
        c.V1 = Op.Lw(b, 3, c.SP + 132u);
        c.A1 = Op.Add(5, 5, 2, c.A1, c.V0);
        Op.Sw(b, 6, c.SP + 112u, c.A2);
        Op.Sw(b, 5, c.SP + 120u, c.A1);
        c.A0 = Op.Add(4, 4, 3, c.A0, c.V1);
        Op.Sw(b, 4, c.SP + 116u, c.A0);
        if ((int)c.A2 < 0) c.A2 = Op.Addi(6, 6, 255, c.A2);
        c.V0 = Op.Lw(b, 2, c.SP + 96u);
        c.V1 = Op.Sra(3, 6, 8, c.A2);
        if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
        c.V0 = Op.Sra(2, 2, 8, c.V0);
        Op.Mult(c, 3, 2, c.V1, c.V0);
        c.V1 = Op.Mflo(c, 3);
        if ((int)c.A0 < 0) c.A0 = Op.Addi(4, 4, 255, c.A0);
        c.V0 = Op.Lw(b, 2, c.SP + 100u);
        c.A0 = Op.Sra(4, 4, 8, c.A0);
        if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
        c.V0 = Op.Sra(2, 2, 8, c.V0);
        Op.Mult(c, 4, 2, c.A0, c.V0);
        c.T6 = Op.Mflo(c, 14);
        c.V1 = Op.Add(3, 3, 14, c.V1, c.T6);
        if ((int)c.A1 < 0) c.A1 = Op.Addi(5, 5, 255, c.A1);
        c.V0 = Op.Lw(b, 2, c.SP + 104u);
        c.A1 = Op.Sra(5, 5, 8, c.A1);
        if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
        c.V0 = Op.Sra(2, 2, 8, c.V0);
        Op.Mult(c, 5, 2, c.A1, c.V0);
        c.T6 = Op.Mflo(c, 14);
        c.A1 = Op.Add(5, 3, 14, c.V1, c.T6);
        // If S5 < A1 (signed), S0 is rescaled to fixedmult(S0, rdiv(S5, A1)). When D was all zero,
        // S5 is still 0 and every term of A1 multiplies a zero word, so A1 is 0 and this branch is
        // skipped.
        c.V0 = Op.Slt(2, 21, 5, c.S5, c.A1);
        if (c.V0 != 0u) {
            c.A0 = Op.Move(4, 21, c.S5);
            c.RA = Op.Const(31, 2148065336u);
            rdiv(c, m);
            c.A0 = Op.Move(4, 16, c.S0);
            c.A1 = Op.Move(5, 2, c.V0);
            c.RA = Op.Const(31, 2148065348u);
            fixedmult(c, m);
            c.S0 = Op.Move(16, 2, c.V0);
        }
        // D is scaled by S0, which may have been reduced above, and stored back to SP+96..104 for
        // use below.
        c.A1 = Op.Lw(b, 5, c.SP + 96u);
        c.A0 = Op.Move(4, 16, c.S0);
        c.RA = Op.Const(31, 2148065364u);
        fixedmult(c, m);
        c.A1 = Op.Lw(b, 5, c.SP + 100u);
        c.A0 = Op.Move(4, 16, c.S0);
        Op.Sw(b, 2, c.SP + 96u, c.V0);
        c.RA = Op.Const(31, 2148065380u);
        fixedmult(c, m);
        c.A1 = Op.Lw(b, 5, c.SP + 104u);
        c.A0 = Op.Move(4, 16, c.S0);
        Op.Sw(b, 2, c.SP + 100u, c.V0);
        c.RA = Op.Const(31, 2148065396u);
        fixedmult(c, m);
        Op.Sw(b, 2, c.SP + 104u, c.V0);
        // The object vectors change only when the scalar in S3 is strictly positive as a signed
        // word. A zero or negative scalar leaves words 172..180 and 276..284 untouched, although
        // offsets 400..424 were already written.
        if ((int)c.S3 > 0) {
            // P = S3·N + D at SP+48..56, built from three fixedmult calls followed by
            // component-wise adds.
            c.A1 = Op.Lw(b, 5, c.SP + 16u);
            c.A0 = Op.Move(4, 19, c.S3);
            c.RA = Op.Const(31, 2148065416u);
            fixedmult(c, m);
            c.A1 = Op.Lw(b, 5, c.SP + 20u);
            c.A0 = Op.Move(4, 19, c.S3);
            Op.Sw(b, 2, c.SP + 48u, c.V0);
            c.RA = Op.Const(31, 2148065432u);
            fixedmult(c, m);
            c.A1 = Op.Lw(b, 5, c.SP + 24u);
            c.A0 = Op.Move(4, 19, c.S3);
            Op.Sw(b, 2, c.SP + 52u, c.V0);
            c.RA = Op.Const(31, 2148065448u);
            fixedmult(c, m);
            c.A1 = Op.Lw(b, 5, c.SP + 48u);
            c.V1 = Op.Lw(b, 3, c.SP + 96u);
            c.A0 = Op.Lw(b, 4, c.SP + 100u);
            c.A2 = Op.Lw(b, 6, c.SP + 104u);
            Op.Sw(b, 2, c.SP + 56u, c.V0);
            c.A1 = Op.Add(5, 5, 3, c.A1, c.V1);
            c.V1 = Op.Lw(b, 3, c.SP + 52u);
            c.V0 = Op.Add(2, 2, 6, c.V0, c.A2);
            Op.Sw(b, 5, c.SP + 48u, c.A1);
            Op.Sw(b, 2, c.SP + 56u, c.V0);
            c.V1 = Op.Add(3, 3, 4, c.V1, c.A0);
            Op.Sw(b, 3, c.SP + 52u, c.V1);
            // Each of words 172..180 gains fixedmult(word188/2, P component). The halving again
            // truncates toward zero, so an odd negative word 188 such as −5 gives −2.
            c.A0 = Op.Lw(b, 4, c.S2 + 188u);
            c.V0 = Op.Srl(2, 4, 31, c.A0);
            c.A0 = Op.Add(4, 4, 2, c.A0, c.V0);
            c.A0 = Op.Sra(4, 4, 1, c.A0);
            c.RA = Op.Const(31, 2148065520u);
            fixedmult(c, m);
            Op.Sw(b, 2, c.SP + 32u, c.V0);
            c.A0 = Op.Lw(b, 4, c.S2 + 188u);
            c.A1 = Op.Lw(b, 5, c.SP + 52u);
            c.V0 = Op.Srl(2, 4, 31, c.A0);
            c.A0 = Op.Add(4, 4, 2, c.A0, c.V0);
            c.A0 = Op.Sra(4, 4, 1, c.A0);
            c.RA = Op.Const(31, 2148065548u);
            fixedmult(c, m);
            Op.Sw(b, 2, c.SP + 36u, c.V0);
            c.A0 = Op.Lw(b, 4, c.S2 + 188u);
            c.A1 = Op.Lw(b, 5, c.SP + 56u);
            c.V0 = Op.Srl(2, 4, 31, c.A0);
            c.A0 = Op.Add(4, 4, 2, c.A0, c.V0);
            c.A0 = Op.Sra(4, 4, 1, c.A0);
            c.RA = Op.Const(31, 2148065576u);
            fixedmult(c, m);
            Op.Sw(b, 2, c.SP + 40u, c.V0);
            c.V0 = Op.Lw(b, 2, c.S2 + 172u);
            c.V1 = Op.Lw(b, 3, c.SP + 32u);
            c.V0 = Op.Add(2, 2, 3, c.V0, c.V1);
            Op.Sw(b, 2, c.S2 + 172u, c.V0);
            c.V0 = Op.Lw(b, 2, c.S2 + 176u);
            c.V1 = Op.Lw(b, 3, c.SP + 36u);
            c.V0 = Op.Add(2, 2, 3, c.V0, c.V1);
            Op.Sw(b, 2, c.S2 + 176u, c.V0);
            c.V0 = Op.Lw(b, 2, c.S2 + 180u);
            c.V1 = Op.Lw(b, 3, c.SP + 40u);
            c.V0 = Op.Add(2, 2, 3, c.V0, c.V1);
            Op.Sw(b, 2, c.S2 + 180u, c.V0);
            // SP+32..40 = r × P, where x = r.y·P.z − r.z·P.y, y = r.z·P.x − r.x·P.z and z =
            // r.x·P.y − r.y·P.x.
            c.V0 = Op.Lw(b, 2, c.SP + 68u);
            if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
            c.A3 = Op.Lw(b, 7, c.SP + 56u);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            c.A0 = Op.Move(4, 7, c.A3);
            if ((int)c.A3 < 0) c.A0 = Op.Addi(4, 7, 255, c.A3);
            c.T3 = Op.Sra(11, 4, 8, c.A0);
            Op.Mult(c, 2, 11, c.V0, c.T3);
            c.V1 = Op.Lw(b, 3, c.SP + 72u);
            c.A0 = Op.Mflo(c, 4);
            c.A1 = Op.Move(5, 3, c.V1);
            if ((int)c.V1 < 0) c.A1 = Op.Addi(5, 3, 255, c.V1);
            c.A2 = Op.Lw(b, 6, c.SP + 52u);
            c.T0 = Op.Sra(8, 5, 8, c.A1);
            c.V0 = Op.Move(2, 6, c.A2);
            if ((int)c.A2 < 0) c.V0 = Op.Addi(2, 6, 255, c.A2);
            c.T2 = Op.Sra(10, 2, 8, c.V0);
            Op.Mult(c, 8, 10, c.T0, c.T2);
            c.T6 = Op.Mflo(c, 14);
            c.V0 = Op.Sub(2, 4, 14, c.A0, c.T6);
            Op.Sw(b, 2, c.SP + 32u, c.V0);
            c.A1 = Op.Lw(b, 5, c.SP + 48u);
            c.V0 = Op.Move(2, 5, c.A1);
            if ((int)c.A1 < 0) c.V0 = Op.Addi(2, 5, 255, c.A1);
            c.T1 = Op.Sra(9, 2, 8, c.V0);
            Op.Mult(c, 8, 9, c.T0, c.T1);
            c.V1 = Op.Lw(b, 3, c.SP + 64u);
            c.V0 = Op.Mflo(c, 2);
            c.A0 = Op.Move(4, 3, c.V1);
            if ((int)c.V1 < 0) c.A0 = Op.Addi(4, 3, 255, c.V1);
            c.A0 = Op.Sra(4, 4, 8, c.A0);
            Op.Mult(c, 4, 11, c.A0, c.T3);
            c.T6 = Op.Mflo(c, 14);
            c.V0 = Op.Sub(2, 2, 14, c.V0, c.T6);
            Op.Sw(b, 2, c.SP + 36u, c.V0);
            Op.Mult(c, 4, 10, c.A0, c.T2);
            c.V1 = Op.Lw(b, 3, c.SP + 68u);
            c.A0 = Op.Mflo(c, 4);
            c.V0 = Op.Move(2, 3, c.V1);
            if ((int)c.V1 < 0) c.V0 = Op.Addi(2, 3, 255, c.V1);
            c.A2 = Op.Sra(6, 2, 8, c.V0);
            Op.Mult(c, 6, 9, c.A2, c.T1);
            c.T6 = Op.Mflo(c, 14);
            c.V0 = Op.Sub(2, 4, 14, c.A0, c.T6);
            Op.Sw(b, 2, c.SP + 40u, c.V0);
            c.T1 = Op.Lw(b, 9, c.SP + 56u);
            c.V0 = Op.Move(2, 9, c.T1);
            if ((int)c.T1 < 0) c.V0 = Op.Addi(2, 9, 255, c.T1);
            c.T4 = Op.Sra(12, 2, 8, c.V0);
            Op.Mult(c, 6, 12, c.A2, c.T4);
            c.V1 = Op.Lw(b, 3, c.SP + 72u);
            c.A2 = Op.Mflo(c, 6);
            c.A1 = Op.Move(5, 3, c.V1);
            if ((int)c.V1 < 0) c.A1 = Op.Addi(5, 3, 255, c.V1);
            c.T0 = Op.Lw(b, 8, c.SP + 52u);
            c.V0 = Op.Sra(2, 5, 8, c.A1);
            c.A0 = Op.Move(4, 8, c.T0);
            if ((int)c.T0 < 0) c.A0 = Op.Addi(4, 8, 255, c.T0);
            c.T3 = Op.Sra(11, 4, 8, c.A0);
            Op.Mult(c, 2, 11, c.V0, c.T3);
            c.T6 = Op.Mflo(c, 14);
            c.A1 = Op.Sub(5, 6, 14, c.A2, c.T6);
            Op.Sw(b, 5, c.SP + 32u, c.A1);
            c.A3 = Op.Lw(b, 7, c.SP + 48u);
            c.A0 = Op.Move(4, 7, c.A3);
            if ((int)c.A3 < 0) c.A0 = Op.Addi(4, 7, 255, c.A3);
            c.T2 = Op.Sra(10, 4, 8, c.A0);
            Op.Mult(c, 2, 10, c.V0, c.T2);
            c.V1 = Op.Lw(b, 3, c.SP + 64u);
            c.V0 = Op.Mflo(c, 2);
            c.A2 = Op.Move(6, 3, c.V1);
            if ((int)c.V1 < 0) c.A2 = Op.Addi(6, 3, 255, c.V1);
            c.A0 = Op.Sra(4, 6, 8, c.A2);
            Op.Mult(c, 4, 12, c.A0, c.T4);
            c.T6 = Op.Mflo(c, 14);
            c.V0 = Op.Sub(2, 2, 14, c.V0, c.T6);
            Op.Sw(b, 2, c.SP + 36u, c.V0);
            Op.Mult(c, 4, 11, c.A0, c.T3);
            c.V0 = Op.Lw(b, 2, c.SP + 68u);
            c.V1 = Op.Mflo(c, 3);
            if ((int)c.V0 < 0) c.V0 = Op.Addi(2, 2, 255, c.V0);
            c.V0 = Op.Sra(2, 2, 8, c.V0);
            Op.Mult(c, 2, 10, c.V0, c.T2);
            c.T6 = Op.Mflo(c, 14);
            c.V0 = Op.Sub(2, 3, 14, c.V1, c.T6);
            Op.Sw(b, 2, c.SP + 40u, c.V0);
            // Each component of r × P is multiplied by word 292 doubled and added to words
            // 276..284, the same vector that fed S1 at the start.
            c.A0 = Op.Lw(b, 4, c.S2 + 292u);
            c.A0 = Op.Sll(4, 4, 1, c.A0);
            c.RA = Op.Const(31, 2148066072u);
            fixedmult(c, m);
            Op.Sw(b, 2, c.SP + 32u, c.V0);
            c.A0 = Op.Lw(b, 4, c.S2 + 292u);
            c.A1 = Op.Lw(b, 5, c.SP + 36u);
            c.A0 = Op.Sll(4, 4, 1, c.A0);
            c.RA = Op.Const(31, 2148066092u);
            fixedmult(c, m);
            Op.Sw(b, 2, c.SP + 36u, c.V0);
            c.A0 = Op.Lw(b, 4, c.S2 + 292u);
            c.A1 = Op.Lw(b, 5, c.SP + 40u);
            c.A0 = Op.Sll(4, 4, 1, c.A0);
            c.RA = Op.Const(31, 2148066112u);
            fixedmult(c, m);
            Op.Sw(b, 2, c.SP + 40u, c.V0);
            c.V0 = Op.Lw(b, 2, c.S2 + 276u);
            c.V1 = Op.Lw(b, 3, c.SP + 32u);
            c.V0 = Op.Add(2, 2, 3, c.V0, c.V1);
            Op.Sw(b, 2, c.S2 + 276u, c.V0);
            c.V0 = Op.Lw(b, 2, c.S2 + 280u);
            c.V1 = Op.Lw(b, 3, c.SP + 36u);
            c.V0 = Op.Add(2, 2, 3, c.V0, c.V1);
            Op.Sw(b, 2, c.S2 + 280u, c.V0);
            c.V0 = Op.Lw(b, 2, c.S2 + 284u);
            c.V1 = Op.Lw(b, 3, c.SP + 40u);
            c.V0 = Op.Add(2, 2, 3, c.V0, c.V1);
            Op.Sw(b, 2, c.S2 + 284u, c.V0);
        }
        // The saved S registers and RA are restored and the 192-byte frame is released. Each load
        // reads its own slot, so the order of the loads does not matter.
        c.RA = Op.Lw(b, 31, c.SP + 184u);
        c.S5 = Op.Lw(b, 21, c.SP + 180u);
        c.S4 = Op.Lw(b, 20, c.SP + 176u);
        c.S3 = Op.Lw(b, 19, c.SP + 172u);
        c.S2 = Op.Lw(b, 18, c.SP + 168u);
        c.S1 = Op.Lw(b, 17, c.SP + 164u);
        c.S0 = Op.Lw(b, 16, c.SP + 160u);
        c.SP = Op.Addi(29, 29, 192, c.SP);
    }
}

/// <summary>
/// Each helper performs one MIPS-style operation on 32-bit values. When Pgxp.CpuTracking is true,
/// it also reports the register numbers and values to PgxpCpu. The register numbers go only into
/// that report; the result depends only on the uint arguments.
/// </summary>
file static class Op
{
    /// <summary>
    /// Reads the word first, then reports the load with its register, address and value.
    /// </summary>
    public static uint Lw(PSMemory b, int rt, uint address) {
        uint value = b.ReadU32(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(rt, address, value);
        return value;
    }

    /// <summary>
    /// Memory is written before the store is reported, so the report follows the write.
    /// </summary>
    public static void Sw(PSMemory b, int rt, uint address, uint value) {
        b.WriteU32(address, value);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(rt, address, value);
    }

    /// <summary>
    /// Move, Const and Lui all return their value unchanged; they differ only in which tracker call
    /// they make.
    /// </summary>
    public static uint Move(int rd, int rs, uint value) {
        if (Pgxp.CpuTracking) PgxpCpu.Move(rd, rs, value);
        return value;
    }

    public static uint Const(int rt, uint value) {
        if (Pgxp.CpuTracking) PgxpCpu.Const(rt, value);
        return value;
    }

    /// <summary>
    /// Does no shifting itself: callers pass the upper-half value already shifted, such as 0x30000
    /// rather than 3.
    /// </summary>
    public static uint Lui(int rt, uint value) {
        if (Pgxp.CpuTracking) PgxpCpu.Lui(rt, value);
        return value;
    }

    /// <summary>
    /// The short immediate is sign-extended by the cast, so 255 adds 255 and a negative immediate
    /// subtracts. The sum wraps on overflow without raising an exception.
    /// </summary>
    public static uint Addi(int rt, int rs, short immediate, uint source) {
        uint result = unchecked(source + (uint)immediate);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(rt, rs, immediate, result, source);
        return result;
    }

    /// <summary>
    /// The ushort immediate is zero-extended, so Ori(…, 62914, 0) yields 62914 and never a negative
    /// word.
    /// </summary>
    public static uint Ori(int rt, int rs, ushort immediate, uint source) {
        uint result = source | immediate;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(rt, rs, immediate, result, source);
        return result;
    }

    /// <summary>
    /// Arithmetic shift: the sign bit is copied in, so 0xFFFFFF00 shifted by 8 gives 0xFFFFFFFF. C#
    /// masks the shift count to five bits.
    /// </summary>
    public static uint Sra(int rd, int rt, int shift, uint source) {
        uint result = (uint)((int)source >> shift);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(rd, rt, shift, result, source);
        return result;
    }

    /// <summary>
    /// Logical shift: by 31 it returns 1 for a negative word and 0 otherwise, which the halving
    /// sequences rely on.
    /// </summary>
    public static uint Srl(int rd, int rt, int shift, uint source) {
        uint result = source >> shift;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(rd, rt, shift, result, source);
        return result;
    }

    public static uint Sll(int rd, int rt, int shift, uint source) {
        uint result = source << shift;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(rd, rt, shift, result, source);
        return result;
    }

    /// <summary>
    /// Add and Sub wrap modulo 2^32 in an unchecked context, so neither can throw.
    /// </summary>
    public static uint Add(int rd, int rs, int rt, uint left, uint right) {
        uint result = unchecked(left + right);
        if (Pgxp.CpuTracking) PgxpCpu.Add(rd, rs, rt, result, left, right);
        return result;
    }

    public static uint Sub(int rd, int rs, int rt, uint left, uint right) {
        uint result = unchecked(left - right);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(rd, rs, rt, result, left, right);
        return result;
    }

    public static uint Or(int rd, int rs, int rt, uint left, uint right) {
        uint result = left | right;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(rd, rs, rt, result, left, right);
        return result;
    }

    /// <summary>
    /// Signed comparison: 0x80000000 counts as the most negative value, so Slt(…, 655359,
    /// 0x80000000) returns 0.
    /// </summary>
    public static uint Slt(int rd, int rs, int rt, uint left, uint right) {
        uint result = (int)left < (int)right ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(rd, rs, rt, result, left, right);
        return result;
    }

    /// <summary>
    /// Forms the full 64-bit signed product, with LO taking the low 32 bits and HI the high 32.
    /// This routine reads only LO through Mflo, so larger products keep just their low word.
    /// </summary>
    public static void Mult(CpuContext c, int rs, int rt, uint left, uint right) {
        long product = (long)(int)left * (int)right;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(rs, rt, c.HI, c.LO, left, right, true);
    }

    /// <summary>
    /// Returns LO as it stands; it stays valid until the next Mult overwrites it.
    /// </summary>
    public static uint Mflo(CpuContext c, int rd) {
        uint value = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(rd, value, c.LO);
        return value;
    }
}
