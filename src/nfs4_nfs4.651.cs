/*
 * Walks a count-prefixed list of variable-length object records and passes each drawable one to a
 * draw routine, returning the sum of those routines' results in V0. The inputs are A0, a view
 * pointer saved at SP+128 for later reloads, and A1, a block whose words at +0, +4 and +8 give an
 * animation array base, the record list and a clip-test switch. For each record, bit 7 of the type
 * byte skips it, and an optional ObjectClipped call can cull it. If bit 0 of the flag byte at +5
 * is set, any type is drawn through DrawObjectTransform with a matrix built from fixedatan of the
 * offset to the view. Otherwise type 1 goes through DrawObjectSimple, types 2 and 9 and type 5
 * without an animation go through DrawObjectTransform, type 5 with an animation goes through
 * Dispatcher.Call, and all other types are skipped.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // Function: DrawW_BuildChunkObjectFacets__FP13DRender_tViewP15ChunkObjectInfo_Orig
        // Symbol: DrawW_BuildChunkObjectFacets__FP13DRender_tViewP15ChunkObjectInfo_Orig
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawW_BuildChunkObjectFacets__FP13DRender_tViewP15ChunkObjectInfo_Orig(CpuContext c, IMemory m)
        {
            // The IMemory is cast to PSMemory once, and every load and store below goes through
            // this typed reference. The three uint locals are scratch space: t holds a register's
            // old value for the Pgxp tracking calls, and lhs and rhs hold the two operands of each
            // add, subtract and compare.
            var mem = (PSMemory)m;
            uint t;
            uint lhs;
            uint rhs;
            // Prologue. The frame is 128 bytes. SP+88..SP+124 hold the saved registers,
            // SP+72..SP+84 hold locals that must survive the calls, SP+32..SP+64 hold a nine-word
            // matrix, and SP+16..SP+24 hold the fifth to seventh call arguments.
            t = c.SP;
            c.SP = c.SP - 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-128), c.SP, t);
            // RA, FP and S0–S7 are saved here because the loop uses all of them to carry state
            // across calls. The epilogue restores each one from the same slot.
            mem.WriteU32(c.SP + 124u, (uint)(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 124u, (uint)(c.RA));
            mem.WriteU32(c.SP + 120u, (uint)(c.FP));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 120u, (uint)(c.FP));
            mem.WriteU32(c.SP + 116u, (uint)(c.S7));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 116u, (uint)(c.S7));
            mem.WriteU32(c.SP + 112u, (uint)(c.S6));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 112u, (uint)(c.S6));
            mem.WriteU32(c.SP + 108u, (uint)(c.S5));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 108u, (uint)(c.S5));
            mem.WriteU32(c.SP + 104u, (uint)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 104u, (uint)(c.S4));
            mem.WriteU32(c.SP + 100u, (uint)(c.S3));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 100u, (uint)(c.S3));
            mem.WriteU32(c.SP + 96u, (uint)(c.S2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96u, (uint)(c.S2));
            mem.WriteU32(c.SP + 92u, (uint)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92u, (uint)(c.S1));
            mem.WriteU32(c.SP + 88u, (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88u, (uint)(c.S0));
            // A0 is stored in the caller's argument slot at SP+128. The calls below overwrite A0,
            // so every call that needs the view pointer reloads it from here.
            mem.WriteU32(c.SP + 128u, (uint)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 128u, (uint)(c.A0));
            // V0 gets the list pointer at A1+4 and T0 gets the word at A1+0. Both loads use A1
            // before it is replaced by the word at A1+8 further down.
            c.V0 = mem.ReadU32(c.A1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, (uint)(c.V0));
            c.T0 = mem.ReadU32(c.A1 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1 + 0u, (uint)(c.T0));
            t = c.V0;
            // The list starts with a count word, so the first record is 4 bytes past the list
            // pointer. S4 is then the cursor over records for the whole loop.
            c.S4 = c.V0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, unchecked((short)4), c.S4, t);
            // The word from A1+0 is kept at SP+72. Only the type-5 path reads it back, as the base
            // of an array of 20-byte entries that it passes to Object_GetAnim.
            mem.WriteU32(c.SP + 72u, (uint)(c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 72u, (uint)(c.T0));
            c.V0 = mem.ReadU32(c.V0 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0u, (uint)(c.V0));
            // The record count read from the start of the list is kept at SP+80. The loop reads it
            // back on every iteration and compares it against the index at SP+84.
            mem.WriteU32(c.SP + 80u, (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80u, (uint)(c.V0));
            // The word at A1+8 becomes the clip switch, stored at SP+76 on both branches below.
            // When it is zero, the ObjectClipped call is skipped for every record.
            c.A1 = mem.ReadU32(c.A1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 8u, (uint)(c.A1));
            // S7 collects the sum of the results of DrawObjectSimple and DrawObjectTransform. When
            // the count is zero the loop never runs, so S7 stays 0 and the function returns 0.
            c.S7 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, (uint)(c.S7));
            if (c.V0 == 0u)
            {
                mem.WriteU32(c.SP + 76u, (uint)(c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 76u, (uint)(c.A1));
            }
            else
            {
                mem.WriteU32(c.SP + 76u, (uint)(c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 76u, (uint)(c.A1));
                // V0 and T1 both get 0x1F800014, an address inside the 0x1F800000 scratch region.
                // The three words at 0x1F800028, 0x1F80002C and 0x1F800030 are written relative to
                // it.
                c.V0 = 0x1F800000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                t = c.V0;
                c.V0 = c.V0 | 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)20), c.V0, t);
                c.T1 = 0x1F800000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                t = c.T1;
                c.T1 = c.T1 | 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, unchecked((ushort)20), c.T1, t);
                // These three words are cleared first and then read back into T4, T5 and T6. As a
                // result, GTE control registers 5, 6 and 7 are always loaded with zero before the
                // loop, and the scratch copies stay zero as well.
                mem.WriteU32(c.V0 + 28u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 28u, 0u);
                mem.WriteU32(c.V0 + 24u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 24u, 0u);
                c.At = 0x1F800000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                mem.WriteU32(c.At + 40u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 40u, 0u);
                c.T4 = mem.ReadU32(c.T1 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T1 + 20u, (uint)(c.T4));
                c.T5 = mem.ReadU32(c.T1 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T1 + 24u, (uint)(c.T5));
                // Control registers 5–7 of the GTE make up its translation vector. Zeroing them
                // once here means every draw call in the loop starts from a zero translation,
                // unless the callees change it.
                Gte.WriteControl(5, c.T4);
                c.T6 = mem.ReadU32(c.T1 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T1 + 28u, (uint)(c.T6));
                Gte.WriteControl(6, c.T5);
                Gte.WriteControl(7, c.T6);
                // SP+84 holds the loop index. It lives in memory rather than in a register because
                // T0 is overwritten by every call, so the index is reloaded and stored back on
                // each pass.
                mem.WriteU32(c.SP + 84u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 84u, 0u);
                while (true)
                {
                    // Interrupts.Poll runs once at the top of every iteration, before the bounds
                    // check. It therefore also runs one final time on the pass that exits.
                    Interrupts.Poll(c, m);
                    c.T0 = mem.ReadU32(c.SP + 84u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 84u, c.T0);
                    c.T1 = mem.ReadU32(c.SP + 80u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 80u, c.T1);
                    lhs = c.T0;
                    rhs = c.T1;
                    // The index and count are compared as signed 32-bit values. A count whose high
                    // bit is set reads as negative, so the loop exits at once, just as it does
                    // when the count is zero.
                    c.V0 = ((int)(lhs) < (int)(rhs)) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 9, c.V0, lhs, rhs);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V0 = c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 23, c.V0);
                    // V0 becomes a table address formed from 0x80140000 minus 5368. A signed byte
                    // is read from it further down, using the record's byte at +4 as the index.
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    t = c.V0;
                    c.V0 = c.V0 - 5368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-5368), c.V0, t);
                    // V1 holds the index byte at +4 and S0 holds the type byte at +2. Both are
                    // zero-extended loads, so later type comparisons treat the type as a value
                    // from 0 to 255.
                    c.V1 = mem.ReadU8(c.S4 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.S0 = mem.ReadU8(c.S4 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    t = c.S0;
                    c.V0 = c.S0 & 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)128), c.V0, t);
                    // FP holds the table byte, sign-extended. For example, a stored 0xFE becomes
                    // 0xFFFFFFFE, that is -2. FP keeps this value through all the calls and is
                    // passed as the sixth argument at SP+20, or as the fifth for DrawObjectSimple.
                    c.FP = unchecked((uint)((sbyte)(mem.ReadU8(c.V1 + 0u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(30);
                    // If bit 7 of the type byte is set, the record is skipped without drawing.
                    // Control falls through to the advance step, where T0 still holds the index
                    // loaded at the top of the loop, so no reload is needed.
                    if (c.V0 != 0u)
                    {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The do { } while (false) block runs exactly once. Each break inside it
                        // jumps to the index reload below, which is how a record is skipped or
                        // finished without reaching DrawObjectTransform.
                        do
                        {
                            // Type 5 skips the clip test entirely. It goes straight to the shared
                            // code with V0 = 1024.
                            if (c.S0 == c.V0)
                            {
                                c.V0 = 1024u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 1024u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.T0 = mem.ReadU32(c.SP + 76u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 76u, c.T0);
                                // A zero clip switch, read back from SP+76, means no record is
                                // ever culled by ObjectClipped. Only A2 is set up in this case.
                                if (c.T0 == 0u)
                                {
                                    t = c.S4;
                                    c.A2 = c.S4 + 8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 20, unchecked((short)8), c.A2, t);
                                }
                                else
                                {
                                    t = c.S4;
                                    c.A2 = c.S4 + 8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 20, unchecked((short)8), c.A2, t);
                                    c.A0 = mem.ReadU32(c.SP + 128u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 128u, c.A0);
                                    // Arguments for ObjectClipped: A0 is the view, A1 is the
                                    // sign-extended object index at +6, A2 points to the record's
                                    // data at +8, and A3 is the scratch base 0x1F800000. RA is
                                    // given the return address that the callee would return to.
                                    c.A1 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 6u))));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S4 + 6u, c.A1);
                                    c.A3 = 0x1F800000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                    c.RA = 0x800C9364u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    ObjectClipped__FP13DRender_tViewiP8coorddefP25Draw_tGiveShelbyMoreCache(c, m);
                                    // A zero result keeps the record. A nonzero result means it is
                                    // culled, unless it is a type-2 record.
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = 2u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    }
                                    else
                                    {
                                        c.V0 = 2u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        // The type byte is reloaded from memory because
                                        // ObjectClipped may have changed V1. A culled record of
                                        // any type other than 2 is skipped, while a culled type-2
                                        // record is still drawn.
                                        c.V1 = mem.ReadU8(c.S4 + 2u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                        if (c.V1 != c.V0)
                                        {
                                            break;
                                        }
                                    }
                                    c.V0 = 1024u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                            }
                            // Every record that reaches this point writes the halfword 1024 at
                            // scratch address 0x1F800148. The type-9 paths below overwrite it with
                            // 0, and the other paths leave 1024 in place for the draw call.
                            c.At = 0x1F800000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            mem.WriteU16(c.At + 328u, (ushort)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.At + 328u, c.V0);
                            // Bit 0 of the flag byte at +5 chooses how the matrix is built. When
                            // the bit is clear, the type byte decides. When it is set, the code
                            // jumps to the view-facing path further down, which builds the matrix
                            // from the angle toward the view.
                            c.V0 = mem.ReadU8(c.S4 + 5u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            t = c.V0;
                            c.V0 = c.V0 & 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, t);
                            if (c.V0 == 0u)
                            {
                                // S1 = -1 is set here, but on this branch each matrix path that
                                // needs S1 reloads it before use.
                                c.S1 = uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                                t = c.S0;
                                c.V1 = c.S0 & 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 16, unchecked((ushort)255), c.V1, t);
                                c.V0 = 2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Type 2 builds the matrix from the quaternion at +20. The
                                // less-than-3 flag computed next is not used on this path.
                                if (c.V1 == c.V0)
                                {
                                    t = c.V1;
                                    c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)3), c.V0, t);
                                    t = c.S4;
                                    c.A0 = c.S4 + 20u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, unchecked((short)20), c.A0, t);
                                    t = c.SP;
                                    c.A1 = c.SP + 32u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, t);
                                    c.RA = 0x800C9564u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // Quatern_QuatToMat gets the quaternion address in A0 and the
                                    // matrix destination SP+32 in A1. It fills the nine words at
                                    // SP+32..SP+64.
                                    Quatern_QuatToMat__FP5tQuatP10matrixtdef(c, m);
                                    // The three scale halfwords at +28, +30 and +32 are
                                    // sign-extended and then shifted left by 8. For example, a
                                    // stored 16 becomes 4096, and -1 becomes 0xFFFFFF00.
                                    c.S0 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 28u))));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S4 + 28u, c.S0);
                                    c.A0 = mem.ReadU32(c.SP + 32u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 32u, c.A0);
                                    c.S1 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 30u))));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.S4 + 30u, c.S1);
                                    c.S2 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 32u))));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.S4 + 32u, c.S2);
                                    t = c.S0;
                                    c.S0 = c.S0 << 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 8, c.S0, t);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    t = c.S1;
                                    c.S1 = c.S1 << 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 8, c.S1, t);
                                    t = c.S2;
                                    c.S2 = c.S2 << 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 8, c.S2, t);
                                    c.RA = 0x800C9588u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // Each fixedmult call takes a matrix word in A0 and a scale in
                                    // A1, and returns the product in V0. The words at SP+32, SP+44
                                    // and SP+56 are scaled by S0. The words at SP+36, SP+48 and
                                    // SP+60 are scaled by S1, and those at SP+40, SP+52 and SP+64
                                    // by S2.
                                    fixedmult(c, m);
                                    c.S5 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
                                    c.A0 = mem.ReadU32(c.SP + 44u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 44u, c.A0);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    c.RA = 0x800C9598u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.S3 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                                    c.A0 = mem.ReadU32(c.SP + 56u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 56u, c.A0);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    c.RA = 0x800C95A8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.A0 = mem.ReadU32(c.SP + 36u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 36u, c.A0);
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                    // Results are stored back in groups of three, only after the
                                    // next call's A0 has been read. Each group is written to words
                                    // that no later call reads, so the order of the loads and
                                    // stores can change only if that property is kept.
                                    mem.WriteU32(c.SP + 32u, c.S5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 32u, c.S5);
                                    mem.WriteU32(c.SP + 44u, c.S3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
                                    mem.WriteU32(c.SP + 56u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                                    c.RA = 0x800C95C0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.S5 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
                                    c.A0 = mem.ReadU32(c.SP + 48u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 48u, c.A0);
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                    c.RA = 0x800C95D0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.S3 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                                    c.A0 = mem.ReadU32(c.SP + 60u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 60u, c.A0);
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                    c.RA = 0x800C95E0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.A0 = mem.ReadU32(c.SP + 40u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 40u, c.A0);
                                    c.A1 = c.S2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                                    mem.WriteU32(c.SP + 36u, c.S5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
                                    mem.WriteU32(c.SP + 48u, c.S3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 48u, c.S3);
                                    mem.WriteU32(c.SP + 60u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60u, c.V0);
                                    c.RA = 0x800C95F8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.S5 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
                                    c.A0 = mem.ReadU32(c.SP + 52u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 52u, c.A0);
                                    c.A1 = c.S2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                                    c.RA = 0x800C9608u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.S3 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                                    c.A0 = mem.ReadU32(c.SP + 64u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64u, c.A0);
                                    c.A1 = c.S2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                                    c.RA = 0x800C9618u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    // Arguments for DrawObjectTransform: A0 is the view, A1 is the
                                    // scratch base, A2 is the matrix at SP+32, and A3 is the
                                    // object definition. The remaining arguments go on the stack.
                                    c.A1 = 0x1F800000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                    c.A0 = mem.ReadU32(c.SP + 128u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 128u, c.A0);
                                    t = c.SP;
                                    c.A2 = c.SP + 32u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, t);
                                    mem.WriteU32(c.SP + 40u, c.S5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 40u, c.S5);
                                    mem.WriteU32(c.SP + 52u, c.S3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52u, c.S3);
                                    mem.WriteU32(c.SP + 64u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64u, c.V0);
                                    c.V0 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 6u))));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 6u, c.V0);
                                    c.V1 = 0x80140000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    // The word at 0x80140000 minus 6212 points to an array of
                                    // 4-byte pointers. The record's halfword at +6, multiplied by
                                    // 4, selects the object definition. For example, index 3 reads
                                    // the pointer at offset 12.
                                    c.V1 = mem.ReadU32(c.V1 - 6212u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6212u, c.V1);
                                    t = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = lhs + rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                    c.S6 = mem.ReadU32(c.V0 + 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V0 + 0u, c.S6);
                                    t = c.S4;
                                    c.V0 = c.S4 + 8u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, unchecked((short)8), c.V0, t);
                                    // SP+16 gets the address of the record's data at +8, and SP+20
                                    // gets the signed table byte in FP. These are the fifth and
                                    // sixth arguments.
                                    mem.WriteU32(c.SP + 16u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                    mem.WriteU32(c.SP + 20u, c.FP);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 20u, c.FP);
                                    // For type 2, the seventh argument is the sign-extended
                                    // halfword at +34. It stays in V0 until the shared store to
                                    // SP+24 after the type checks.
                                    c.V0 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 34u))));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 34u, c.V0);
                                    c.A3 = c.S6;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
                                }
                                else
                                {
                                    // Types 0 and 1 take the branch for types below 3. Types of 3
                                    // and above are checked for 5 and 9, and any other value is
                                    // skipped.
                                    t = c.V1;
                                    c.V0 = ((int)c.V1 < 3) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)3), c.V0, t);
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        c.V0 = 5u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        if (c.V1 == c.V0)
                                        {
                                            c.V0 = 9u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            // For type 5, the byte at +34 selects a 20-byte entry
                                            // in the array whose base was saved at SP+72. The
                                            // index is multiplied by 5 with a shift and an add,
                                            // and then by 4. For example, byte 3 gives 3*4+3 = 15,
                                            // then 60.
                                            c.V0 = mem.ReadU8(c.S4 + 34u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                            c.T0 = mem.ReadU32(c.SP + 72u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 72u, c.T0);
                                            c.V1 = 0x80140000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                            c.V1 = mem.ReadU32(c.V1 - 6212u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6212u, c.V1);
                                            t = c.V0;
                                            c.A0 = c.V0 << 2;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, t);
                                            lhs = c.A0;
                                            rhs = c.V0;
                                            c.A0 = lhs + rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                                            t = c.A0;
                                            c.A0 = c.A0 << 2;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t);
                                            c.V0 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 6u))));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 6u, c.V0);
                                            t = c.V0;
                                            c.V0 = c.V0 << 2;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                                            lhs = c.V0;
                                            rhs = c.V1;
                                            c.V0 = lhs + rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                            // The object definition is looked up before
                                            // Object_GetAnim is called. S6 keeps it across the
                                            // call, for use on the path taken when there is no
                                            // animation.
                                            c.S6 = mem.ReadU32(c.V0 + 0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V0 + 0u, c.S6);
                                            lhs = c.T0;
                                            rhs = c.A0;
                                            c.A0 = lhs + rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 8, 4, c.A0, lhs, rhs);
                                            c.RA = 0x800C97A0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            // Object_GetAnim receives the address of the 20-byte
                                            // entry. A nonzero result sends the record to the
                                            // dispatch path. A zero result builds the matrix from
                                            // the quaternion instead.
                                            Object_GetAnim__FP13Trk_SimObject(c, m);
                                            if (c.V0 != 0u)
                                            {
                                                t = c.S4;
                                                c.A0 = c.S4 + 20u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, unchecked((short)20), c.A0, t);
                                                c.V0 = mem.ReadU8(c.S4 + 34u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                                // The entry address is computed again, because the
                                                // first call overwrote A0. Object_GetAnim is then
                                                // called a second time, and this second result is
                                                // what the dispatch code reads.
                                                c.T1 = mem.ReadU32(c.SP + 72u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 72u, c.T1);
                                                t = c.V0;
                                                c.A0 = c.V0 << 2;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, t);
                                                lhs = c.A0;
                                                rhs = c.V0;
                                                c.A0 = lhs + rhs;
                                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                                                t = c.A0;
                                                c.A0 = c.A0 << 2;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t);
                                                lhs = c.T1;
                                                rhs = c.A0;
                                                c.A0 = lhs + rhs;
                                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 9, 4, c.A0, lhs, rhs);
                                                c.RA = 0x800C98C0u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                Object_GetAnim__FP13Trk_SimObject(c, m);
                                                c.A2 = 0x1F800000u;
                                                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                                c.A3 = c.FP;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 30, c.A3);
                                                // The first word of the returned block points to a
                                                // descriptor. Its sign-extended halfword at +16 is
                                                // added to the block address to form A0, and its
                                                // word at +20 is the address to call. A1 is the
                                                // view, A2 is the scratch base, and A3 is FP.
                                                c.V1 = mem.ReadU32(c.V0 + 0u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0u, c.V1);
                                                c.A1 = mem.ReadU32(c.SP + 128u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 128u, c.A1);
                                                c.A0 = unchecked((uint)((short)(mem.ReadU16(c.V1 + 16u))));
                                                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 16u, c.A0);
                                                c.V1 = mem.ReadU32(c.V1 + 20u);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20u, c.V1);
                                                lhs = c.V0;
                                                rhs = c.A0;
                                                c.A0 = lhs + rhs;
                                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, lhs, rhs);
                                                c.RA = 0x800C98E4u;
                                                // Dispatcher.Call runs the code at the address held
                                                // in V1. The break then leaves the record without
                                                // calling DrawObjectTransform, and without adding
                                                // anything to S7.
                                                Dispatcher.Call(c, m, c.V1);
                                                break;
                                            }
                                            // The path for type 5 without an animation repeats the
                                            // type-2 quaternion and scaling steps. It differs in
                                            // two ways: the object definition was already loaded
                                            // before Object_GetAnim, and the seventh argument is
                                            // -1.
                                            t = c.S4;
                                            c.A0 = c.S4 + 20u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 20, unchecked((short)20), c.A0, t);
                                            t = c.SP;
                                            c.A1 = c.SP + 32u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, t);
                                            c.RA = 0x800C97B0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Quatern_QuatToMat__FP5tQuatP10matrixtdef(c, m);
                                            c.S0 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 28u))));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S4 + 28u, c.S0);
                                            c.A0 = mem.ReadU32(c.SP + 32u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 32u, c.A0);
                                            c.S1 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 30u))));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.S4 + 30u, c.S1);
                                            c.S2 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 32u))));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.S4 + 32u, c.S2);
                                            t = c.S0;
                                            c.S0 = c.S0 << 8;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 8, c.S0, t);
                                            c.A1 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                            t = c.S1;
                                            c.S1 = c.S1 << 8;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 8, c.S1, t);
                                            t = c.S2;
                                            c.S2 = c.S2 << 8;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 8, c.S2, t);
                                            c.RA = 0x800C97D4u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.S5 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
                                            c.A0 = mem.ReadU32(c.SP + 44u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 44u, c.A0);
                                            c.A1 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                            c.RA = 0x800C97E4u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.S3 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                                            c.A0 = mem.ReadU32(c.SP + 56u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 56u, c.A0);
                                            c.A1 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                            c.RA = 0x800C97F4u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.A0 = mem.ReadU32(c.SP + 36u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 36u, c.A0);
                                            c.A1 = c.S1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                            mem.WriteU32(c.SP + 32u, c.S5);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 32u, c.S5);
                                            mem.WriteU32(c.SP + 44u, c.S3);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
                                            mem.WriteU32(c.SP + 56u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                                            c.RA = 0x800C980Cu;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.S5 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
                                            c.A0 = mem.ReadU32(c.SP + 48u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 48u, c.A0);
                                            c.A1 = c.S1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                            c.RA = 0x800C981Cu;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.S3 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                                            c.A0 = mem.ReadU32(c.SP + 60u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 60u, c.A0);
                                            c.A1 = c.S1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                            c.RA = 0x800C982Cu;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.A0 = mem.ReadU32(c.SP + 40u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 40u, c.A0);
                                            c.A1 = c.S2;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                                            mem.WriteU32(c.SP + 36u, c.S5);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
                                            mem.WriteU32(c.SP + 48u, c.S3);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 48u, c.S3);
                                            mem.WriteU32(c.SP + 60u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60u, c.V0);
                                            c.RA = 0x800C9844u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.S5 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
                                            c.A0 = mem.ReadU32(c.SP + 52u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 52u, c.A0);
                                            c.A1 = c.S2;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                                            c.RA = 0x800C9854u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.S3 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                                            c.A0 = mem.ReadU32(c.SP + 64u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64u, c.A0);
                                            c.A1 = c.S2;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                                            c.RA = 0x800C9864u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.A1 = 0x1F800000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                            t = c.SP;
                                            c.A2 = c.SP + 32u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, t);
                                            c.A0 = mem.ReadU32(c.SP + 128u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 128u, c.A0);
                                            c.A3 = c.S6;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
                                            mem.WriteU32(c.SP + 64u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64u, c.V0);
                                            t = c.S4;
                                            c.V0 = c.S4 + 8u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, unchecked((short)8), c.V0, t);
                                            mem.WriteU32(c.SP + 40u, c.S5);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 40u, c.S5);
                                            mem.WriteU32(c.SP + 52u, c.S3);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52u, c.S3);
                                            mem.WriteU32(c.SP + 16u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                            // V0 = -1 becomes the seventh argument through the
                                            // shared store to SP+24.
                                            c.V0 = uint.MaxValue;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            mem.WriteU32(c.SP + 20u, c.FP);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 20u, c.FP);
                                        }
                                        else
                                        {
                                            c.V0 = 9u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            // Among types 3 and above, only 5 and 9 are drawn. Any
                                            // other value reaches this break and is skipped.
                                            if (c.V1 != c.V0)
                                            {
                                                break;
                                            }
                                            // Type 9 passes the sign-extended halfword at +20 to
                                            // xformy in A1, with the matrix destination SP+32 in
                                            // A0. xformy fills the nine matrix words before they
                                            // are scaled.
                                            c.A1 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 20u))));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S4 + 20u, c.A1);
                                            t = c.SP;
                                            c.A0 = c.SP + 32u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, t);
                                            c.RA = 0x800C966Cu;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            xformy(c, m);
                                            // Type 9 has only two scales. The halfword at +24,
                                            // shifted left by 8, scales both outer groups of
                                            // words: SP+32, +44, +56 and SP+40, +52, +64. The
                                            // halfword at +22 scales the middle group: SP+36, +48,
                                            // +60.
                                            c.S0 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 24u))));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S4 + 24u, c.S0);
                                            c.A0 = mem.ReadU32(c.SP + 32u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 32u, c.A0);
                                            c.S1 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 22u))));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.S4 + 22u, c.S1);
                                            t = c.S0;
                                            c.S0 = c.S0 << 8;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 8, c.S0, t);
                                            c.A1 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                            t = c.S1;
                                            c.S1 = c.S1 << 8;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 8, c.S1, t);
                                            c.RA = 0x800C9688u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.S3 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                                            c.A0 = mem.ReadU32(c.SP + 44u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 44u, c.A0);
                                            c.A1 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                            c.RA = 0x800C9698u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.S2 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                                            c.A0 = mem.ReadU32(c.SP + 56u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 56u, c.A0);
                                            c.A1 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                            c.RA = 0x800C96A8u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.A0 = mem.ReadU32(c.SP + 36u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 36u, c.A0);
                                            c.A1 = c.S1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                            mem.WriteU32(c.SP + 32u, c.S3);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 32u, c.S3);
                                            mem.WriteU32(c.SP + 44u, c.S2);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 44u, c.S2);
                                            mem.WriteU32(c.SP + 56u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                                            c.RA = 0x800C96C0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.S3 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                                            c.A0 = mem.ReadU32(c.SP + 48u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 48u, c.A0);
                                            c.A1 = c.S1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                            c.RA = 0x800C96D0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.S2 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                                            c.A0 = mem.ReadU32(c.SP + 60u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 60u, c.A0);
                                            c.A1 = c.S1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                            c.RA = 0x800C96E0u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.A0 = mem.ReadU32(c.SP + 40u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 40u, c.A0);
                                            c.A1 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                            mem.WriteU32(c.SP + 36u, c.S3);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
                                            mem.WriteU32(c.SP + 48u, c.S2);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
                                            mem.WriteU32(c.SP + 60u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60u, c.V0);
                                            c.RA = 0x800C96F8u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.S3 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                                            c.A0 = mem.ReadU32(c.SP + 52u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 52u, c.A0);
                                            c.A1 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                            c.RA = 0x800C9708u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.S2 = c.V0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                                            c.A0 = mem.ReadU32(c.SP + 64u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64u, c.A0);
                                            c.A1 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                            c.RA = 0x800C9718u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            fixedmult(c, m);
                                            c.A1 = 0x1F800000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                            c.A0 = mem.ReadU32(c.SP + 128u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 128u, c.A0);
                                            t = c.SP;
                                            c.A2 = c.SP + 32u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, t);
                                            mem.WriteU32(c.SP + 40u, c.S3);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 40u, c.S3);
                                            mem.WriteU32(c.SP + 52u, c.S2);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 52u, c.S2);
                                            mem.WriteU32(c.SP + 64u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64u, c.V0);
                                            c.At = 0x1F800000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                            // Type 9 overwrites the 1024 stored earlier at
                                            // 0x1F800148 with 0 before calling
                                            // DrawObjectTransform.
                                            mem.WriteU16(c.At + 328u, (ushort)0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At + 328u, 0u);
                                            c.V0 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 6u))));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 6u, c.V0);
                                            c.V1 = 0x80140000u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                            c.V1 = mem.ReadU32(c.V1 - 6212u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6212u, c.V1);
                                            t = c.V0;
                                            c.V0 = c.V0 << 2;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                                            lhs = c.V0;
                                            rhs = c.V1;
                                            c.V0 = lhs + rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                            c.S6 = mem.ReadU32(c.V0 + 0u);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V0 + 0u, c.S6);
                                            t = c.S4;
                                            c.V0 = c.S4 + 8u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, unchecked((short)8), c.V0, t);
                                            mem.WriteU32(c.SP + 16u, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                            mem.WriteU32(c.SP + 20u, c.FP);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 20u, c.FP);
                                            // For type 9, the seventh argument is the
                                            // sign-extended halfword at +26.
                                            c.V0 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 26u))));
                                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 26u, c.V0);
                                            c.A3 = c.S6;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
                                        }
                                    }
                                    else
                                    {
                                        // Below 3, only type 1 is drawn. Type 0 reaches this break
                                        // and is skipped. A1 is set to the scratch base before the
                                        // check, so it is already in place for DrawObjectSimple.
                                        c.V0 = 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        c.A1 = 0x1F800000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                        if (c.V1 != c.V0)
                                        {
                                            break;
                                        }
                                        c.A0 = mem.ReadU32(c.SP + 128u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 128u, c.A0);
                                        c.V0 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 6u))));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 6u, c.V0);
                                        c.V1 = 0x80140000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                        c.V1 = mem.ReadU32(c.V1 - 6212u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6212u, c.V1);
                                        t = c.V0;
                                        c.V0 = c.V0 << 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                                        lhs = c.V0;
                                        rhs = c.V1;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                        c.S6 = mem.ReadU32(c.V0 + 0u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V0 + 0u, c.S6);
                                        t = c.S4;
                                        // Arguments for DrawObjectSimple: A0 is the view, A1 is
                                        // the scratch base, A2 is the object definition, and A3 is
                                        // the record's data at +8. The signed table byte in FP is
                                        // the fifth argument, at SP+16. No matrix is built.
                                        c.A3 = c.S4 + 8u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 20, unchecked((short)8), c.A3, t);
                                        mem.WriteU32(c.SP + 16u, c.FP);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 16u, c.FP);
                                        c.A2 = c.S6;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                                        c.RA = 0x800C9550u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        DrawObjectSimple__FP13DRender_tViewP11Draw_DCacheP13Trk_ObjectDefP8coorddefi(c, m);
                                        lhs = c.S7;
                                        rhs = c.V0;
                                        // The result of DrawObjectSimple is added to S7. The break
                                        // then skips the DrawObjectTransform call at the end of
                                        // the block.
                                        c.S7 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(23, 23, 2, c.S7, lhs, rhs);
                                        break;
                                    }
                                }
                                // The seventh argument held in V0 is stored to SP+24 here, shared
                                // by the type-2, type-5 and type-9 paths.
                                mem.WriteU32(c.SP + 24u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                            }
                            else
                            {
                                // The view-facing path. S1 = -1 is what makes the seventh argument
                                // -1 below, unless type 9 replaces S1.
                                c.S1 = uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                                c.V1 = mem.ReadU32(c.S4 + 8u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 8u, c.V1);
                                c.T1 = mem.ReadU32(c.SP + 128u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 128u, c.T1);
                                // The words at +8 and +16 of the record, minus the view's words at
                                // +8 and +16, become A0 and A1 for fixedatan. For example, record
                                // values 300 and 100 against view values 100 and 100 give 200 and
                                // 0.
                                c.V0 = mem.ReadU32(c.S4 + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4 + 16u, c.V0);
                                c.A0 = mem.ReadU32(c.T1 + 8u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T1 + 8u, c.A0);
                                c.A1 = mem.ReadU32(c.T1 + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T1 + 16u, c.A1);
                                lhs = c.V1;
                                rhs = c.A0;
                                c.A0 = lhs - rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 4, c.A0, lhs, rhs);
                                lhs = c.V0;
                                rhs = c.A1;
                                c.A1 = lhs - rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, lhs, rhs);
                                c.RA = 0x800C93BCu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                fixedatan(c, m);
                                t = c.SP;
                                c.A0 = c.SP + 32u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, t);
                                c.A1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                                c.RA = 0x800C93C8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // The angle returned by fixedatan is passed to fixedxformy
                                // together with the matrix address SP+32, which builds the matrix
                                // from that angle.
                                fixedxformy(c, m);
                                t = c.S0;
                                c.V1 = c.S0 & 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 16, unchecked((ushort)255), c.V1, t);
                                c.V0 = 9u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Only type 9 scales this matrix, using the same two-scale pattern
                                // as the other type-9 path. Every other type is drawn with the
                                // matrix unscaled.
                                if (c.V1 == c.V0)
                                {
                                    c.S0 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 24u))));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S4 + 24u, c.S0);
                                    c.A0 = mem.ReadU32(c.SP + 32u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 32u, c.A0);
                                    c.S1 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 22u))));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.S4 + 22u, c.S1);
                                    t = c.S0;
                                    c.S0 = c.S0 << 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 8, c.S0, t);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    t = c.S1;
                                    c.S1 = c.S1 << 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 8, c.S1, t);
                                    c.RA = 0x800C93F4u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.S3 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                                    c.A0 = mem.ReadU32(c.SP + 44u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 44u, c.A0);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    c.RA = 0x800C9404u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.S2 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                                    c.A0 = mem.ReadU32(c.SP + 56u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 56u, c.A0);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    c.RA = 0x800C9414u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.A0 = mem.ReadU32(c.SP + 36u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 36u, c.A0);
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                    mem.WriteU32(c.SP + 32u, c.S3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 32u, c.S3);
                                    mem.WriteU32(c.SP + 44u, c.S2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 44u, c.S2);
                                    mem.WriteU32(c.SP + 56u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                                    c.RA = 0x800C942Cu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.S3 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                                    c.A0 = mem.ReadU32(c.SP + 48u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 48u, c.A0);
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                    c.RA = 0x800C943Cu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.S2 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                                    c.A0 = mem.ReadU32(c.SP + 60u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 60u, c.A0);
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                    c.RA = 0x800C944Cu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.A0 = mem.ReadU32(c.SP + 40u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 40u, c.A0);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    mem.WriteU32(c.SP + 36u, c.S3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
                                    mem.WriteU32(c.SP + 48u, c.S2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
                                    mem.WriteU32(c.SP + 60u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60u, c.V0);
                                    c.RA = 0x800C9464u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.S3 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                                    c.A0 = mem.ReadU32(c.SP + 52u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 52u, c.A0);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    c.RA = 0x800C9474u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    c.S2 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                                    c.A0 = mem.ReadU32(c.SP + 64u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 64u, c.A0);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    c.RA = 0x800C9484u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    fixedmult(c, m);
                                    mem.WriteU32(c.SP + 40u, c.S3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 40u, c.S3);
                                    mem.WriteU32(c.SP + 52u, c.S2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 52u, c.S2);
                                    mem.WriteU32(c.SP + 64u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64u, c.V0);
                                    // S1 is loaded with a zero-extended read here, and the shift
                                    // pair below sign-extends it. For example, 0xFFFE becomes -2.
                                    c.S1 = mem.ReadU16(c.S4 + 26u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.S4 + 26u, c.S1);
                                    c.At = 0x1F800000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                    // As on the other type-9 path, the halfword at 0x1F800148 is
                                    // cleared to 0 for this record.
                                    mem.WriteU16(c.At + 328u, (ushort)0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At + 328u, 0u);
                                }
                                c.A1 = 0x1F800000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                t = c.SP;
                                c.A2 = c.SP + 32u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, t);
                                c.A0 = mem.ReadU32(c.SP + 128u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 128u, c.A0);
                                c.V0 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 6u))));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 6u, c.V0);
                                c.V1 = 0x80140000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V1 = mem.ReadU32(c.V1 - 6212u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6212u, c.V1);
                                t = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                // The object definition is looked up from the halfword at +6 in
                                // the same way as on the other paths.
                                c.S6 = mem.ReadU32(c.V0 + 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.V0 + 0u, c.S6);
                                t = c.S4;
                                c.V0 = c.S4 + 8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, unchecked((short)8), c.V0, t);
                                mem.WriteU32(c.SP + 16u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                                t = c.S1;
                                // Shifting left by 16 and then arithmetically right by 16
                                // sign-extends the low halfword of S1. When S1 is still -1, that
                                // is 0xFFFFFFFF, the result is -1. For a type-9 value of 0x8000,
                                // the result is -32768.
                                c.V0 = c.S1 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, t);
                                t = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t);
                                mem.WriteU32(c.SP + 20u, c.FP);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 20u, c.FP);
                                mem.WriteU32(c.SP + 24u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                                c.A3 = c.S6;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
                            }
                            // DrawObjectTransform is called with the view, the scratch base, the
                            // matrix at SP+32 and the object definition, plus the three stack
                            // arguments at SP+16..SP+24 set up by whichever path ran.
                            c.RA = 0x800C989Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            DrawObjectTransform__FP13DRender_tViewP11Draw_DCacheP10matrixtdefP13Trk_ObjectDefP8coorddefis(c, m);
                            // Only the results of DrawObjectTransform and DrawObjectSimple are
                            // added to S7, so skipped, culled and dispatched records add nothing
                            // to the total.
                            lhs = c.S7;
                            rhs = c.V0;
                            c.S7 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(23, 23, 2, c.S7, lhs, rhs);
                        } while (false);
                        // T0 is reloaded from SP+84 after the block, because the calls inside may
                        // have overwritten it. The path for records with bit 7 set jumps past this
                        // reload, since it made no calls.
                        c.T0 = mem.ReadU32(c.SP + 84u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 84u, c.T0);
                    }
                    // The first halfword of each record is its size in bytes, sign-extended and
                    // added to S4. For example, 36 moves the cursor 36 bytes on. A size of 0 would
                    // leave S4 on the same record for the next pass.
                    c.V0 = unchecked((uint)((short)(mem.ReadU16(c.S4 + 0u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 0u, c.V0);
                    t = c.T0;
                    c.T0 = c.T0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)1), c.T0, t);
                    lhs = c.S4;
                    rhs = c.V0;
                    c.S4 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(20, 20, 2, c.S4, lhs, rhs);
                    // The incremented index is written back to SP+84. The next pass reloads it
                    // from there after Interrupts.Poll.
                    mem.WriteU32(c.SP + 84u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 84u, c.T0);
                }
            }
            // The total in S7 is returned in V0. It is 0 when the count was zero or when nothing
            // added to S7.
            c.V0 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 23, (uint)(c.V0));
            // The epilogue reloads RA, FP and S7–S0 from the slots where the prologue saved them,
            // in reverse order.
            c.RA = mem.ReadU32(c.SP + 124u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 124u, (uint)(c.RA));
            c.FP = mem.ReadU32(c.SP + 120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 120u, (uint)(c.FP));
            c.S7 = mem.ReadU32(c.SP + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 116u, (uint)(c.S7));
            c.S6 = mem.ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 112u, (uint)(c.S6));
            c.S5 = mem.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 108u, (uint)(c.S5));
            c.S4 = mem.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 104u, (uint)(c.S4));
            c.S3 = mem.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 100u, (uint)(c.S3));
            c.S2 = mem.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96u, (uint)(c.S2));
            c.S1 = mem.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92u, (uint)(c.S1));
            c.S0 = mem.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88u, (uint)(c.S0));
            t = c.SP;
            // Releasing the 128-byte frame returns SP to its value on entry. The caller's argument
            // slot at SP+128 still holds the saved view pointer.
            c.SP = c.SP + 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)128), c.SP, t);
        }
    }
}
