/*
 * Fills many fields of the structure whose address arrives in A0, using the record it points to at
 * +0x288, the second argument A1 and several global tables; on one path it also builds name
 * strings on the stack and loads data through the named helpers. It runs on an emulated CPU: every
 * value lives in a register of c or in psm memory, and each step is followed by a PgxpCpu call
 * that repeats it for precision tracking when Pgxp.CpuTracking is on. The first word of the record
 * (kept in S5) and the global word at GP+0xdcc choose the path. When that global word is nonzero,
 * only flags and default values are written. When it is zero, two names are built and the first is
 * passed to R3DCar_LoadFileAdr; then data is read or reused through per-S5 tables at 0x80117BC0,
 * R3DCar_CalcCarDimensions runs, and either a texture read (S5 >= 0x1c) or up to three
 * R3DCar_GetFileName calls finish the work. Registers S0-S7 and RA are saved in a 0x110-byte stack
 * frame on entry and restored on every path before return.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Original ROM name: R3DCar_Instantiate3DCar__FP8Car_tObji
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void R3DCar_Instantiate3DCar__FP8Car_tObji_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation. Every
            // guest read and write below goes through psm, addressed with guest addresses such as
            // 0x80110000-based table bases or offsets from c.SP and c.GP.
            var psm = (PSMemory)m;
            // prev, lhs and rhs keep an operand's value from before the destination register is
            // overwritten, because the PgxpCpu calls need both the old inputs and the new result.
            // Without them an operation such as SP = SP - 0x110 would hand the already-changed SP
            // to tracking as its source.
            uint prev;
            uint lhs;
            uint rhs;
            // Set on each name-building branch to say whether a trailing strcat runs; when it is
            // true, A0 and A1 have already been loaded with the buffer and the suffix string in
            // that branch.
            bool appendSuffix;
            // Chooses between writing 1 to the halfword at +0x8c0 (true) and writing 1 to the byte
            // at +0x8b2 (false). It starts true, so a set bit 2 in the object word at +0x260 skips
            // the counter comparison and goes straight to +0x8c0.
            bool storeFlag;

            // Opens a 0x110-byte frame. SP+0xe8 through SP+0x108 hold the saved S0-S7 and RA, and
            // the space from SP+0x10 holds name buffers at SP+0x10, SP+0x20, SP+0x30 and SP+0x98.
            // These are 0x10, 0x10, 0x68 and 0x50 bytes apart from the next region, the last
            // ending at the saved-register slots.
            prev = c.SP;
            c.SP = c.SP - 0x110U;
            if (Pgxp.CpuTracking)
            {
                // Every PgxpCpu call here follows one pattern: it runs only when Pgxp.CpuTracking
                // is on, it names destination and source registers by the Reg numbers at the end
                // of the file, and it gets the new value plus any old inputs, so the tracked data
                // follows the value through the same operation.
                PgxpCpu.Addi(Reg.SP, Reg.SP, (short)(-0x110), c.SP, prev);
            }
            // S4 is saved first because it takes the object pointer from A0 on the next step; the
            // remaining callee-saved registers and RA follow in descending slot order.
            psm.WriteU32(c.SP + 0xf8U, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(Reg.S4, c.SP + 0xf8U, c.S4);
            }
            // A0 is overwritten by every later call setup, so the object pointer is kept in S4,
            // which callees are expected to preserve. Every +0x2xx and +0x8xx field access below
            // is relative to S4.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(Reg.S4, Reg.A0, c.S4);
            }
            // RA must be saved because each call below loads c.RA with its own return address; the
            // value saved here is reloaded from SP+0x108 in the epilogue.
            psm.WriteU32(c.SP + 0x108U, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(Reg.RA, c.SP + 0x108U, c.RA);
            }
            psm.WriteU32(c.SP + 0x104U, c.S7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(Reg.S7, c.SP + 0x104U, c.S7);
            }
            psm.WriteU32(c.SP + 0x100U, c.S6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(Reg.S6, c.SP + 0x100U, c.S6);
            }
            psm.WriteU32(c.SP + 0xfcU, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(Reg.S5, c.SP + 0xfcU, c.S5);
            }
            psm.WriteU32(c.SP + 0xf4U, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(Reg.S3, c.SP + 0xf4U, c.S3);
            }
            psm.WriteU32(c.SP + 0xf0U, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(Reg.S2, c.SP + 0xf0U, c.S2);
            }
            psm.WriteU32(c.SP + 0xecU, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(Reg.S1, c.SP + 0xecU, c.S1);
            }
            psm.WriteU32(c.SP + 0xe8U, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(Reg.S0, c.SP + 0xe8U, c.S0);
            }
            // V1 becomes the record pointer stored at +0x288 of the object, and S5 the first word
            // of that record. S5 stays live to the end and drives most choices: the ranges
            // 0x10..0x12 and 0x16..0x1b, the signed test against 0x1c, and the per-S5 table
            // indexes.
            c.V1 = psm.ReadU32(c.S4 + 0x288U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.V1, c.S4 + 0x288U, c.V1);
            }
            c.S5 = psm.ReadU32(c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.S5, c.V1, c.S5);
            }
            prev = c.S5;
            // Subtracting 0x16 and then comparing unsigned against 6 is a single range test for
            // 0x16 <= S5 <= 0x1b. S5 = 0x1b gives 5 and passes, S5 = 0x15 wraps to 0xFFFFFFFF and
            // fails, and any S5 of 0x1c or more gives 6 or more and fails.
            c.V0 = c.S5 - 0x16U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(Reg.V0, Reg.S5, (short)(-0x16), c.V0, prev);
            }
            prev = c.V0;
            c.V0 = c.V0 < 6U ? 1U : 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(Reg.V0, Reg.V0, 6, c.V0, prev);
            }
            // Outside that range, the word at +0xa0 of the record is cleared. The byte at that
            // address is copied into +0x842 later, and the word is passed to R3DCar_GetCarName, so
            // for these S5 values both see 0.
            if (c.V0 == 0U)
            {
                psm.WriteU32(c.V1 + 0xa0U, 0U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(Reg.R0, c.V1 + 0xa0U, 0U);
                }
            }
            // The global word at GP+0xdcc is read four times in this method, with no call between
            // the reads. Nonzero leads to the short path that only sets defaults; zero reads the
            // 180-byte entry picked by A1 and later builds names and loads files.
            c.V0 = psm.ReadU32(c.GP + 0xdccU);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.V0, c.GP + 0xdccU, c.V0);
            }
            if (c.V0 != 0U)
            {
                prev = c.S5;
                // Both sides of this test leave V0 = 1 when S5 < 0x1c as a signed compare. The
                // test after +0x8c0 is cleared reads that flag; the zero side computes it first
                // and then recomputes it, because V0 is reused in between.
                c.V0 = (int)c.S5 < 0x1c ? 1U : 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(Reg.V0, Reg.S5, (short)0x1c, c.V0, prev);
                }
            }
            else
            {
                prev = c.S5;
                c.V0 = (int)c.S5 < 0x1c ? 1U : 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(Reg.V0, Reg.S5, (short)0x1c, c.V0, prev);
                }
                // Indexes a table at 0x801144A4 with 180-byte entries: V1 = A1*3, V0 = V1*16 - V1
                // = A1*45, and the shift by 2 gives A1*180. For A1 = 2 that is 360 (0x168), so the
                // halfword is read from 0x801144A4 + 0x168 + 0x3e0 = 0x801149EC.
                c.A0 = 0x80110000U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(Reg.A0, c.A0);
                }
                prev = c.A0;
                c.A0 = c.A0 + 0x44a4U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(Reg.A0, Reg.A0, (short)0x44a4, c.A0, prev);
                }
                prev = c.A1;
                c.V1 = c.A1 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(Reg.V1, Reg.A1, 1, c.V1, prev);
                }
                lhs = c.V1;
                rhs = c.A1;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(Reg.V1, Reg.V1, Reg.A1, c.V1, lhs, rhs);
                }
                prev = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(Reg.V0, Reg.V1, 4, c.V0, prev);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(Reg.V0, Reg.V0, Reg.V1, c.V0, lhs, rhs);
                }
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(Reg.V0, Reg.V0, 2, c.V0, prev);
                }
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(Reg.V0, Reg.V0, Reg.A0, c.V0, lhs, rhs);
                }
                // The halfword is read zero-extended though tracked as Lh. Only its low four bits
                // survive the mask, so the extension has no effect. The stored 0..15 at +0x840 is
                // used later for its bit 3 (value 8), for the bits 0-2 mask and for the row index
                // x = value >> 3.
                c.V0 = psm.ReadU16(c.V0 + 0x3e0U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(Reg.V0, c.V0 + 0x3e0U, c.V0);
                }
                // The record pointer is loaded again from +0x288 because V1 was reused for the
                // index arithmetic above.
                c.A1 = psm.ReadU32(c.S4 + 0x288U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(Reg.A1, c.S4 + 0x288U, c.A1);
                }
                prev = c.V0;
                c.V0 = c.V0 & 0xfU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(Reg.V0, Reg.V0, 0xf, c.V0, prev);
                }
                // +0x840 is written only on this zero-global path. The nonzero path never reads
                // it, so it has no need of a value there.
                psm.WriteU16(c.S4 + 0x840U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(Reg.V0, c.S4 + 0x840U, c.V0);
                }
                // Byte loads and stores have no precision data to carry, so for them tracking only
                // invalidates the register or the memory location instead of mirroring the value.
                c.A0 = psm.ReadU8(c.A1 + 0x40U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(Reg.A0);
                }
                c.V1 = psm.ReadU8(c.A1 + 0x3cU);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(Reg.V1);
                }
                c.V0 = psm.ReadU8(c.A1 + 0x44U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(Reg.V0);
                }
                // Packs three record bytes as V1 = [+0x3c] + 2*[+0x40] + 4*[+0x44]. With each byte
                // 0 or 1 this gives a 3-bit value; for example, 1, 0, 1 gives 1 + 0 + 4 = 5.
                // Larger bytes are added without masking, and the byte store at +0x8b3 keeps only
                // the low 8 bits of the sum.
                prev = c.A0;
                c.A0 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(Reg.A0, Reg.A0, 1, c.A0, prev);
                }
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(Reg.V1, Reg.V1, Reg.A0, c.V1, lhs, rhs);
                }
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(Reg.V0, Reg.V0, 2, c.V0, prev);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(Reg.V1, Reg.V1, Reg.V0, c.V1, lhs, rhs);
                }
                // Range test for 0x10 <= S5 <= 0x12, using the same subtract and unsigned-compare
                // form: S5 = 0x11 gives 1 < 3, and S5 = 0x0f wraps to 0xFFFFFFFF.
                prev = c.S5;
                c.V0 = c.S5 - 0x10U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(Reg.V0, Reg.S5, (short)(-0x10), c.V0, prev);
                }
                prev = c.V0;
                c.V0 = c.V0 < 3U ? 1U : 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(Reg.V0, Reg.V0, 3, c.V0, prev);
                }
                // Outside the range, +0x8b3 keeps the packed value. Inside it, the packed value is
                // written and then overwritten with 7, so the final byte is 7 whatever the three
                // record bytes were.
                if (c.V0 == 0U)
                {
                    psm.WriteU8(c.S4 + 0x8b3U, (byte)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S4 + 0x8b3U, c.V1);
                    }
                }
                else
                {
                    psm.WriteU8(c.S4 + 0x8b3U, (byte)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S4 + 0x8b3U, c.V1);
                    }
                    c.V0 = 7U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.V0, c.V0);
                    }
                    psm.WriteU8(c.S4 + 0x8b3U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S4 + 0x8b3U, c.V0);
                    }
                }
                // Recomputes the signed S5 < 0x1c flag, because V0 last held the range test and
                // the branch after the +0x8c0 clear reads V0.
                prev = c.S5;
                c.V0 = (int)c.S5 < 0x1c ? 1U : 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(Reg.V0, Reg.S5, (short)0x1c, c.V0, prev);
                }
            }
            // The halfword +0x8c0 and the byte +0x8b2 both start at 0. For S5 < 0x1c exactly one
            // of them is then set to 1; for larger S5 both stay 0. Bit 0 of +0x8c0 and the +0x8b2
            // byte later choose the suffix appended to the built names, and on the nonzero-global
            // path +0x8c0 is shifted to bit 4 instead.
            psm.WriteU16(c.S4 + 0x8c0U, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(Reg.R0, c.S4 + 0x8c0U, 0U);
            }
            if (c.V0 == 0U)
            {
                psm.WriteU8(c.S4 + 0x8b2U, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S4 + 0x8b2U, 0U);
                }
            }
            else
            {
                psm.WriteU8(c.S4 + 0x8b2U, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S4 + 0x8b2U, 0U);
                }
                // The global word is read again, because V0 held the S5 flag. With the word
                // nonzero, +0x8c0 is set to 1 without the further checks below.
                c.V0 = psm.ReadU32(c.GP + 0xdccU);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(Reg.V0, c.GP + 0xdccU, c.V0);
                }
                if (c.V0 != 0U)
                {
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.V0, c.V0);
                    }
                    psm.WriteU16(c.S4 + 0x8c0U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(Reg.V0, c.S4 + 0x8c0U, c.V0);
                    }
                }
                else
                {
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.V0, c.V0);
                    }
                    c.V0 = 0x80110000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.V0, c.V0);
                    }
                    // If the word at 0x801144B0 equals 1, V0 already holds 1 and becomes the
                    // +0x8b2 byte. Otherwise bit 2 of the object word at +0x260 and a counter
                    // comparison decide between +0x8c0 and +0x8b2.
                    c.V0 = psm.ReadU32(c.V0 + 0x44b0U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(Reg.V0, c.V0 + 0x44b0U, c.V0);
                    }
                    c.A0 = 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.A0, c.A0);
                    }
                    if (c.V0 != c.A0)
                    {
                        // Bit 2 of the object word at +0x260 set means storeFlag stays true, so
                        // +0x8c0 becomes 1 without reading the two global words.
                        c.V0 = psm.ReadU32(c.S4 + 0x260U);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(Reg.V0, c.S4 + 0x260U, c.V0);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 & 4U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(Reg.V0, Reg.V0, 4, c.V0, prev);
                        }
                        storeFlag = true;
                        if (c.V0 == 0U)
                        {
                            // With bit 2 clear, the difference of the words at 0x8013DAE8 and
                            // 0x8013DAFC decides, as a signed compare against 3. A difference
                            // below 3, including any negative one, still sets +0x8c0, and 3 or
                            // more sets +0x8b2. For example, 10 - 8 = 2 sets +0x8c0, and 10 - 7 =
                            // 3 sets +0x8b2.
                            c.V0 = 0x80140000U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(Reg.V0, c.V0);
                            }
                            c.V0 = psm.ReadU32(c.V0 - 0x2518U);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(Reg.V0, c.V0 - 0x2518U, c.V0);
                            }
                            c.V1 = 0x80140000U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(Reg.V1, c.V1);
                            }
                            c.V1 = psm.ReadU32(c.V1 - 0x2504U);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(Reg.V1, c.V1 - 0x2504U, c.V1);
                            }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(Reg.V0, Reg.V0, Reg.V1, c.V0, lhs, rhs);
                            }
                            prev = c.V0;
                            c.V0 = (int)c.V0 < 3 ? 1U : 0U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(Reg.V0, Reg.V0, (short)3, c.V0, prev);
                            }
                            storeFlag = c.V0 != 0U;
                        }
                        // A0 still holds 1 from the comparison with the word at 0x801144B0, so
                        // either store writes the value 1.
                        if (storeFlag)
                        {
                            psm.WriteU16(c.S4 + 0x8c0U, (ushort)c.A0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(Reg.A0, c.S4 + 0x8c0U, c.A0);
                            }
                        }
                        else
                        {
                            psm.WriteU8(c.S4 + 0x8b2U, (byte)c.A0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S4 + 0x8b2U, c.A0);
                            }
                        }
                    }
                    else
                    {
                        // This branch is reached only when V0 equals A0 = 1, so the byte written
                        // to +0x8b2 is 1.
                        psm.WriteU8(c.S4 + 0x8b2U, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S4 + 0x8b2U, c.V0);
                        }
                    }
                }
            }
            // Fields +0x8b4 and +0x8b6 end as one of three pairs. They are (0x33, 0) for a nonzero
            // GP+0xdcc word. Otherwise they are (0, 0) when the word at 0x801144F8 is zero and
            // (0x33, 2) when it is not. +0x8b4 is cleared before the test so the zero case needs
            // no further store.
            c.V0 = psm.ReadU32(c.GP + 0xdccU);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.V0, c.GP + 0xdccU, c.V0);
            }
            psm.WriteU16(c.S4 + 0x8b4U, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(Reg.R0, c.S4 + 0x8b4U, 0U);
            }
            if (c.V0 != 0U)
            {
                psm.WriteU16(c.S4 + 0x8b6U, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(Reg.R0, c.S4 + 0x8b6U, 0U);
                }
                c.V0 = 0x33U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(Reg.V0, c.V0);
                }
                psm.WriteU16(c.S4 + 0x8b4U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(Reg.V0, c.S4 + 0x8b4U, c.V0);
                }
            }
            else
            {
                psm.WriteU16(c.S4 + 0x8b6U, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(Reg.R0, c.S4 + 0x8b6U, 0U);
                }
                c.V0 = 0x80110000U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(Reg.V0, c.V0);
                }
                c.V0 = psm.ReadU32(c.V0 + 0x44f8U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(Reg.V0, c.V0 + 0x44f8U, c.V0);
                }
                if (c.V0 == 0U)
                {
                    c.V0 = 0x33U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.V0, c.V0);
                    }
                }
                else
                {
                    c.V0 = 0x33U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.V0, c.V0);
                    }
                    psm.WriteU16(c.S4 + 0x8b4U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(Reg.V0, c.S4 + 0x8b4U, c.V0);
                    }
                    c.V0 = 2U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.V0, c.V0);
                    }
                    psm.WriteU16(c.S4 + 0x8b6U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(Reg.V0, c.S4 + 0x8b6U, c.V0);
                    }
                }
            }
            // +0x8be and +0x8bc both take the low 16 bits of S5. +0x884 is cleared; it later
            // receives the reservememadr result, but only on the zero path when record word +0x14
            // is nonzero. The record byte at +0xa0 is copied to +0x842, which later is compared
            // with a per-S5 byte table and may get bit 7 set.
            c.V0 = psm.ReadU32(c.S4 + 0x288U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.V0, c.S4 + 0x288U, c.V0);
            }
            psm.WriteU16(c.S4 + 0x8beU, (ushort)c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(Reg.S5, c.S4 + 0x8beU, c.S5);
            }
            psm.WriteU16(c.S4 + 0x8bcU, (ushort)c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(Reg.S5, c.S4 + 0x8bcU, c.S5);
            }
            psm.WriteU32(c.S4 + 0x884U, 0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(Reg.R0, c.S4 + 0x884U, 0U);
            }
            c.V0 = psm.ReadU8(c.V0 + 0xa0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(Reg.V0);
            }
            psm.WriteU8(c.S4 + 0x842U, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S4 + 0x842U, c.V0);
            }
            c.V0 = psm.ReadU32(c.GP + 0xdccU);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.V0, c.GP + 0xdccU, c.V0);
            }
            // On the nonzero-global path no names are built and nothing is loaded. Instead: +0x8bc
            // becomes 0xFFFF, +0x8d8 becomes 0, +0x8c0 moves from bit 0 to bit 4 (1 becomes 0x10),
            // +0x8be becomes S5 | 0x80, and +0x843 copies +0x842. The globals GP+0xe58 and
            // GP+0xe2c become 0 and 0xFFFFFFFF, and the method then goes straight to the epilogue.
            if (c.V0 != 0U)
            {
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(Reg.V0, c.V0);
                }
                // +0x8c0 holds 0 or 1 here; the zero-extended read and the shift by 4 give 0 or
                // 0x10, and the halfword store keeps the low 16 bits.
                c.V1 = psm.ReadU16(c.S4 + 0x8c0U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(Reg.V1, c.S4 + 0x8c0U, c.V1);
                }
                psm.WriteU16(c.S4 + 0x8bcU, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(Reg.V0, c.S4 + 0x8bcU, c.V0);
                }
                c.V0 = psm.ReadU16(c.S4 + 0x8beU);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(Reg.V0, c.S4 + 0x8beU, c.V0);
                }
                psm.WriteU32(c.S4 + 0x8d8U, 0U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(Reg.R0, c.S4 + 0x8d8U, 0U);
                }
                prev = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(Reg.V1, Reg.V1, 4, c.V1, prev);
                }
                psm.WriteU16(c.S4 + 0x8c0U, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(Reg.V1, c.S4 + 0x8c0U, c.V1);
                }
                c.V1 = psm.ReadU8(c.S4 + 0x842U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(Reg.V1);
                }
                // +0x8be still holds the low half of S5 written just above, so this stores S5 |
                // 0x80 as 16 bits; S5 = 0x1d gives 0x9d.
                prev = c.V0;
                c.V0 = c.V0 | 0x80U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(Reg.V0, Reg.V0, 0x80, c.V0, prev);
                }
                psm.WriteU16(c.S4 + 0x8beU, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(Reg.V0, c.S4 + 0x8beU, c.V0);
                }
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(Reg.V0, c.V0);
                }
                psm.WriteU8(c.S4 + 0x843U, (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S4 + 0x843U, c.V1);
                }
                // GP+0xe58 is where the zero path stores the R3DCar_LoadFileAdr result, and
                // GP+0xe2c receives V0, which is reset to 0xFFFFFFFF just above.
                psm.WriteU32(c.GP + 0xe58U, 0U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(Reg.R0, c.GP + 0xe58U, 0U);
                }
                psm.WriteU32(c.GP + 0xe2cU, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(Reg.V0, c.GP + 0xe2cU, c.V0);
                }
            }
            else
            {
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(Reg.V0, c.V0);
                }
                // On the zero-global path, R3DCar_GetCarName gets A0 = SP+0x10, A1 = S5 and A2 =
                // the record word at +0xa0, which is 0 for S5 outside 0x16..0x1b. SP+0x10 is then
                // read as a string by strcat and later by func_800E6714, so both names built next
                // start from it.
                c.V0 = psm.ReadU32(c.S4 + 0x288U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(Reg.V0, c.S4 + 0x288U, c.V0);
                }
                prev = c.SP;
                c.A0 = c.SP + 0x10U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(Reg.A0, Reg.SP, (short)0x10, c.A0, prev);
                }
                c.A2 = psm.ReadU32(c.V0 + 0xa0U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(Reg.A2, c.V0 + 0xa0U, c.A2);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(Reg.A1, Reg.S5, c.A1);
                }
                // Control returns through the C# call itself. The fixed value only gives c.RA the
                // guest return address of this call site while the callee runs; each later call
                // loads its own value, and the epilogue restores the caller's RA from SP+0x108.
                c.RA = 0x800AFD8CU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(Reg.RA, c.RA);
                }
                R3DCar_GetCarName__FPcii(c, m);
                c.V0 = 0x80110000U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(Reg.V0, c.V0);
                }
                prev = c.SP;
                // The first name is built at SP+0x30. func_800E6714 gets SP+0x30 and the word at
                // 0x80117780, strcat appends the string at SP+0x10, then an optional suffix and
                // the string at 0x8013E644 are added. S0 keeps SP+0x30 across the calls so A0 can
                // be reset from it.
                c.S0 = c.SP + 0x30U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(Reg.S0, Reg.SP, (short)0x30, c.S0, prev);
                }
                c.A1 = psm.ReadU32(c.V0 + 0x7780U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(Reg.A1, c.V0 + 0x7780U, c.A1);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                }
                c.RA = 0x800AFDA0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(Reg.RA, c.RA);
                }
                func_800E6714(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                }
                prev = c.SP;
                c.A1 = c.SP + 0x10U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(Reg.A1, Reg.SP, (short)0x10, c.A1, prev);
                }
                c.RA = 0x800AFDACU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(Reg.RA, c.RA);
                }
                // strcat appends the string at A1 to the one at A0 in the usual C way. SP+0x30
                // must therefore already hold a terminated string after func_800E6714, and the
                // whole result must fit in the 0x68 bytes before SP+0x98.
                strcat(c, m);
                c.V0 = psm.ReadU16(c.S4 + 0x8c0U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(Reg.V0, c.S4 + 0x8c0U, c.V0);
                }
                prev = c.V0;
                c.V0 = c.V0 & 1U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(Reg.V0, Reg.V0, 1, c.V0, prev);
                }
                // The suffix choice here is repeated in the same form for the second name. If bit
                // 0 of +0x8c0 is set, the string at 0x8013E63C is appended. Otherwise, a nonzero
                // +0x8b2 byte with S5 < 0x1c appends the string at 0x8013E640, and if neither
                // holds nothing is appended. Since both fields are set only for S5 < 0x1c, a
                // larger S5 never gets a suffix.
                if (c.V0 == 0U)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                    }
                    c.V0 = psm.ReadU8(c.S4 + 0x8b2U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(Reg.V0);
                    }
                    if (c.V0 == 0U)
                    {
                        prev = c.S5;
                        c.V0 = (int)c.S5 < 0x1c ? 1U : 0U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(Reg.V0, Reg.S5, (short)0x1c, c.V0, prev);
                        }
                        appendSuffix = false;
                    }
                    else
                    {
                        prev = c.S5;
                        c.V0 = (int)c.S5 < 0x1c ? 1U : 0U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(Reg.V0, Reg.S5, (short)0x1c, c.V0, prev);
                        }
                        appendSuffix = c.V0 != 0U;
                        if (appendSuffix)
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                            }
                            c.A1 = 0x80140000U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(Reg.A1, c.A1);
                            }
                            prev = c.A1;
                            c.A1 = c.A1 - 0x19c0U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(Reg.A1, Reg.A1, (short)(-0x19c0), c.A1, prev);
                            }
                        }
                    }
                }
                else
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                    }
                    c.A1 = 0x80140000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.A1, c.A1);
                    }
                    prev = c.A1;
                    c.A1 = c.A1 - 0x19c4U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.A1, Reg.A1, (short)(-0x19c4), c.A1, prev);
                    }
                    appendSuffix = true;
                }
                // When appendSuffix is true, A0 = S0 and A1 = the chosen suffix address were
                // loaded in the branch that set it, so strcat gets complete arguments without
                // further setup.
                if (appendSuffix)
                {
                    c.RA = 0x800AFDF8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.RA, c.RA);
                    }
                    strcat(c, m);
                }
                prev = c.SP;
                c.S0 = c.SP + 0x30U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(Reg.S0, Reg.SP, (short)0x30, c.S0, prev);
                }
                // The string at 0x8013E644 is appended to the SP+0x30 name in every case, after
                // the suffix if there is one; the completed name is the only argument of
                // R3DCar_LoadFileAdr.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                }
                c.A1 = 0x80140000U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(Reg.A1, c.A1);
                }
                prev = c.A1;
                c.A1 = c.A1 - 0x19bcU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(Reg.A1, Reg.A1, (short)(-0x19bc), c.A1, prev);
                }
                c.RA = 0x800AFE0CU;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(Reg.RA, c.RA);
                }
                strcat(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                }
                c.RA = 0x800AFE14U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(Reg.RA, c.RA);
                }
                // R3DCar_LoadFileAdr returns in V0, which is stored at GP+0xe58. For S5 >= 0x1c
                // that word is later the first argument of locatebig. S0 is switched to SP+0x20
                // before the store, ready for the second name.
                R3DCar_LoadFileAdr__FPc(c, m);
                prev = c.SP;
                c.S0 = c.SP + 0x20U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(Reg.S0, Reg.SP, (short)0x20, c.S0, prev);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                }
                psm.WriteU32(c.GP + 0xe58U, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(Reg.V0, c.GP + 0xe58U, c.V0);
                }
                prev = c.SP;
                c.A1 = c.SP + 0x10U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(Reg.A1, Reg.SP, (short)0x10, c.A1, prev);
                }
                c.RA = 0x800AFE28U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(Reg.RA, c.RA);
                }
                // The second name is built at SP+0x20: func_800E6714 gets SP+0x20 and the name at
                // SP+0x10, then the same suffix rule applies, but the string at 0x8013E644 is not
                // added. This buffer is the one passed to R3DCar_ReadInCarData below and copied
                // into SP+0x98 for S5 >= 0x1c.
                func_800E6714(c, m);
                c.V0 = psm.ReadU16(c.S4 + 0x8c0U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(Reg.V0, c.S4 + 0x8c0U, c.V0);
                }
                prev = c.V0;
                c.V0 = c.V0 & 1U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(Reg.V0, Reg.V0, 1, c.V0, prev);
                }
                if (c.V0 == 0U)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                    }
                    c.V0 = psm.ReadU8(c.S4 + 0x8b2U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(Reg.V0);
                    }
                    if (c.V0 == 0U)
                    {
                        prev = c.S5;
                        c.V0 = (int)c.S5 < 0x1c ? 1U : 0U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(Reg.V0, Reg.S5, (short)0x1c, c.V0, prev);
                        }
                        appendSuffix = false;
                    }
                    else
                    {
                        prev = c.S5;
                        c.V0 = (int)c.S5 < 0x1c ? 1U : 0U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(Reg.V0, Reg.S5, (short)0x1c, c.V0, prev);
                        }
                        if (c.V0 == 0U)
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                            }
                            appendSuffix = false;
                        }
                        else
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                            }
                            c.A1 = 0x80140000U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(Reg.A1, c.A1);
                            }
                            prev = c.A1;
                            c.A1 = c.A1 - 0x19c0U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(Reg.A1, Reg.A1, (short)(-0x19c0), c.A1, prev);
                            }
                            appendSuffix = true;
                        }
                    }
                }
                else
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                    }
                    c.A1 = 0x80140000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.A1, c.A1);
                    }
                    prev = c.A1;
                    c.A1 = c.A1 - 0x19c4U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.A1, Reg.A1, (short)(-0x19c4), c.A1, prev);
                    }
                    appendSuffix = true;
                }
                if (appendSuffix)
                {
                    c.RA = 0x800AFE70U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.RA, c.RA);
                    }
                    strcat(c, m);
                }
                // S1 = 0x80117BC0 + S5*4 is the word slot for S5, and A3 keeps S5*4 for a later
                // index; for S5 = 3, S1 = 0x80117BCC. A zero word in the slot leads to the branch
                // that calls R3DCar_ReadInCarData and stores its result there. A nonzero word
                // leads to a comparison with the byte for S5 at 0x80117DB4.
                c.V0 = 0x80110000U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(Reg.V0, c.V0);
                }
                prev = c.V0;
                c.V0 = c.V0 + 0x7bc0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(Reg.V0, Reg.V0, (short)0x7bc0, c.V0, prev);
                }
                prev = c.S5;
                c.A3 = c.S5 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(Reg.A3, Reg.S5, 2, c.A3, prev);
                }
                lhs = c.A3;
                rhs = c.V0;
                c.S1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(Reg.S1, Reg.A3, Reg.V0, c.S1, lhs, rhs);
                }
                c.V0 = psm.ReadU32(c.S1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(Reg.V0, c.S1, c.V0);
                }
                if (c.V0 != 0U)
                {
                    c.V0 = 0x80110000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.V0, c.V0);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 + 0x7db4U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.V0, Reg.V0, (short)0x7db4, c.V0, prev);
                    }
                    lhs = c.S5;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(Reg.V0, Reg.S5, Reg.V0, c.V0, lhs, rhs);
                    }
                    // The table byte is sign-extended, but +0x842 is read zero-extended. A table
                    // byte of 0x80 or more becomes 0xFFFFFF80 or above and can never equal +0x842,
                    // so only values 0..0x7f can match.
                    c.V0 = (uint)(sbyte)psm.ReadU8(c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(Reg.V0);
                    }
                    c.V1 = psm.ReadU8(c.S4 + 0x842U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(Reg.V1);
                    }
                    // On a matching byte, R3DCar_ReadInCarData is not called and the word already
                    // in the slot is left as is. The counter byte at 0x80117D50 + S5 goes up by 1,
                    // wrapping from 255 to 0 because only a byte is stored.
                    if (c.V0 == c.V1)
                    {
                        prev = c.SP;
                        c.A0 = c.SP + 0x20U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A0, Reg.SP, (short)0x20, c.A0, prev);
                        }
                        c.V1 = 0x80110000U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(Reg.V1, c.V1);
                        }
                        prev = c.V1;
                        c.V1 = c.V1 + 0x7d50U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.V1, Reg.V1, (short)0x7d50, c.V1, prev);
                        }
                        lhs = c.S5;
                        rhs = c.V1;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(Reg.V1, Reg.S5, Reg.V1, c.V1, lhs, rhs);
                        }
                        c.A0 = 0x80110000U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(Reg.A0, c.A0);
                        }
                        prev = c.A0;
                        c.A0 = c.A0 + 0x7de8U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A0, Reg.A0, (short)0x7de8, c.A0, prev);
                        }
                        c.V0 = psm.ReadU8(c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(Reg.V0);
                        }
                        // x = (+0x840 << 16) >> 19 arithmetic: the field taken as a signed 16-bit
                        // value and shifted right by 3. With +0x840 in 0..15 from earlier, x is 0
                        // or 1. The row address is 0x80117DE8 + S5*2 + x*100, where A2 = x*3*8 + x
                        // = x*25, then shifted by 2.
                        c.A1 = psm.ReadU16(c.S4 + 0x840U);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(Reg.A1, c.S4 + 0x840U, c.A1);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 + 1U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.V0, Reg.V0, (short)1, c.V0, prev);
                        }
                        psm.WriteU8(c.V1, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V1, c.V0);
                        }
                        prev = c.A1;
                        c.V0 = c.A1 << 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(Reg.V0, Reg.A1, 16, c.V0, prev);
                        }
                        prev = c.V0;
                        c.A2 = (uint)((int)c.V0 >> 19);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(Reg.A2, Reg.V0, 19, c.A2, prev);
                        }
                        prev = c.S5;
                        c.V1 = c.S5 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(Reg.V1, Reg.S5, 1, c.V1, prev);
                        }
                        prev = c.A2;
                        c.V0 = c.A2 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(Reg.V0, Reg.A2, 1, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.A2;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(Reg.V0, Reg.V0, Reg.A2, c.V0, lhs, rhs);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(Reg.V0, Reg.V0, 3, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.A2;
                        c.A2 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(Reg.A2, Reg.V0, Reg.A2, c.A2, lhs, rhs);
                        }
                        prev = c.A2;
                        c.V0 = c.A2 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(Reg.V0, Reg.A2, 2, c.V0, prev);
                        }
                        // Worked case: +0x840 = 11 and S5 = 3 give x = 1, so the halfword is read
                        // at 0x80117DE8 + 6 + 100 = 0x80117E52.
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(Reg.V1, Reg.V1, Reg.V0, c.V1, lhs, rhs);
                        }
                        lhs = c.V1;
                        rhs = c.A0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(Reg.V1, Reg.V1, Reg.A0, c.V1, lhs, rhs);
                        }
                        // The halfword there is sign-extended and compared with +0x840 & 8, which
                        // is 0 or 8. If it differs, it is overwritten with that bit and S6 = 0. If
                        // it is equal, two halfwords from the table at 0x80117EB0 are copied to
                        // +0x8c4 and +0x8c6, and S6 = 1.
                        c.V0 = (uint)(short)psm.ReadU16(c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(Reg.V0, c.V1, c.V0);
                        }
                        prev = c.A1;
                        c.A1 = c.A1 & 8U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(Reg.A1, Reg.A1, 8, c.A1, prev);
                        }
                        if (c.V0 != c.A1)
                        {
                            c.S6 = 0U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(Reg.S6, Reg.R0, c.S6);
                            }
                            psm.WriteU16(c.V1, (ushort)c.A1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(Reg.A1, c.V1, c.A1);
                            }
                        }
                        else
                        {
                            c.S6 = 0U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(Reg.S6, Reg.R0, c.S6);
                            }
                            c.V1 = 0x80110000U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(Reg.V1, c.V1);
                            }
                            prev = c.V1;
                            c.V1 = c.V1 + 0x7eb0U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(Reg.V1, Reg.V1, (short)0x7eb0, c.V1, prev);
                            }
                            prev = c.A2;
                            // The row offset x*200 comes from A2 = x*25 shifted left by 3, added
                            // to A3 = S5*4. For S5 = 3 and x = 1 the pair is read from 0x80117EB0
                            // + 12 + 200 = 0x80117F84, and from 0x80117F86 for +0x8c6.
                            c.V0 = c.A2 << 3;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(Reg.V0, Reg.A2, 3, c.V0, prev);
                            }
                            lhs = c.A3;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(Reg.V0, Reg.A3, Reg.V0, c.V0, lhs, rhs);
                            }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(Reg.V0, Reg.V0, Reg.V1, c.V0, lhs, rhs);
                            }
                            c.V1 = psm.ReadU16(c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(Reg.V1, c.V0, c.V1);
                            }
                            psm.WriteU16(c.S4 + 0x8c4U, (ushort)c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(Reg.V1, c.S4 + 0x8c4U, c.V1);
                            }
                            c.V0 = psm.ReadU16(c.V0 + 2U);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(Reg.V0, c.V0 + 2U, c.V0);
                            }
                            // S6 is 1 only on this path. It later becomes bit 0 of the third
                            // argument, S6 | 0x88, of CarIO_ReadInCarTextureData when S5 >= 0x1c.
                            c.S6 = 1U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(Reg.S6, c.S6);
                            }
                            psm.WriteU16(c.S4 + 0x8c6U, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(Reg.V0, c.S4 + 0x8c6U, c.V0);
                            }
                        }
                    }
                    else
                    {
                        // On a mismatch, bit 7 of +0x842 is set before the read; that bit later
                        // moves the pointer lookup 0xc8 bytes on. The R3DCar_ReadInCarData result
                        // goes to S1 + 0xc8 (50 words past the slot), and the counter at
                        // 0x80117D50 + 0x32 + S5 (50 bytes past) goes up by 1. The first slot, the
                        // first counter and the 0x80117DB4 byte are left unchanged.
                        prev = c.SP;
                        c.A0 = c.SP + 0x20U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A0, Reg.SP, (short)0x20, c.A0, prev);
                        }
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(Reg.A1, Reg.S4, c.A1);
                        }
                        prev = c.V1;
                        c.V0 = c.V1 | 0x80U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(Reg.V0, Reg.V1, 0x80, c.V0, prev);
                        }
                        psm.WriteU8(c.S4 + 0x842U, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S4 + 0x842U, c.V0);
                        }
                        c.RA = 0x800AFF40U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(Reg.RA, c.RA);
                        }
                        R3DCar_ReadInCarData__FPcP8Car_tObj(c, m);
                        c.V1 = 0x80110000U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(Reg.V1, c.V1);
                        }
                        prev = c.V1;
                        c.V1 = c.V1 + 0x7d50U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.V1, Reg.V1, (short)0x7d50, c.V1, prev);
                        }
                        lhs = c.S5;
                        rhs = c.V1;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(Reg.V1, Reg.S5, Reg.V1, c.V1, lhs, rhs);
                        }
                        psm.WriteU32(c.S1 + 0xc8U, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(Reg.V0, c.S1 + 0xc8U, c.V0);
                        }
                        c.V0 = psm.ReadU8(c.V1 + 0x32U);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(Reg.V0);
                        }
                        c.S6 = 0U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(Reg.S6, Reg.R0, c.S6);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 + 1U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.V0, Reg.V0, (short)1, c.V0, prev);
                        }
                        psm.WriteU8(c.V1 + 0x32U, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V1 + 0x32U, c.V0);
                        }
                    }
                }
                else
                {
                    // For an empty slot, R3DCar_ReadInCarData(SP+0x20, S4) runs. Its result is
                    // stored into the slot at S1 and the counter byte at 0x80117D50 + S5 goes up
                    // by 1. The current +0x842 byte is recorded at 0x80117DB4 + S5 for later
                    // matches, and bit 3 of +0x840 is written to the row halfword at 0x80117DE8 +
                    // S5*2 + x*100.
                    c.V0 = 0x80110000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.V0, c.V0);
                    }
                    prev = c.SP;
                    c.A0 = c.SP + 0x20U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.A0, Reg.SP, (short)0x20, c.A0, prev);
                    }
                    c.S0 = psm.ReadU16(c.S4 + 0x840U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(Reg.S0, c.S4 + 0x840U, c.S0);
                    }
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.A1, Reg.S4, c.A1);
                    }
                    prev = c.S0;
                    // S0 carries +0x840 shifted left by 16 through the call, because S0 is
                    // preserved by callees; afterwards an arithmetic shift by 16 gives the
                    // sign-extended field, and a shift by 19 gives x.
                    c.S0 = c.S0 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(Reg.S0, Reg.S0, 16, c.S0, prev);
                    }
                    c.RA = 0x800AFEA4U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.RA, c.RA);
                    }
                    R3DCar_ReadInCarData__FPcP8Car_tObj(c, m);
                    c.V1 = 0x80110000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.V1, c.V1);
                    }
                    prev = c.V1;
                    c.V1 = c.V1 + 0x7d50U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.V1, Reg.V1, (short)0x7d50, c.V1, prev);
                    }
                    lhs = c.S5;
                    rhs = c.V1;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(Reg.V1, Reg.S5, Reg.V1, c.V1, lhs, rhs);
                    }
                    c.S6 = 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.S6, Reg.R0, c.S6);
                    }
                    prev = c.S0;
                    c.A1 = (uint)((int)c.S0 >> 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(Reg.A1, Reg.S0, 16, c.A1, prev);
                    }
                    c.A0 = 0x80110000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.A0, c.A0);
                    }
                    prev = c.A0;
                    c.A0 = c.A0 + 0x7de8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.A0, Reg.A0, (short)0x7de8, c.A0, prev);
                    }
                    prev = c.S0;
                    c.S0 = (uint)((int)c.S0 >> 19);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(Reg.S0, Reg.S0, 19, c.S0, prev);
                    }
                    // V0 is the R3DCar_ReadInCarData result, and it goes into the slot at S1, so a
                    // later call with the same S5 finds the slot nonzero.
                    psm.WriteU32(c.S1, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(Reg.V0, c.S1, c.V0);
                    }
                    c.V0 = psm.ReadU8(c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(Reg.V0);
                    }
                    prev = c.A1;
                    c.A1 = c.A1 & 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(Reg.A1, Reg.A1, 8, c.A1, prev);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 + 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.V0, Reg.V0, (short)1, c.V0, prev);
                    }
                    psm.WriteU8(c.V1, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1, c.V0);
                    }
                    c.V0 = 0x80110000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.V0, c.V0);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 + 0x7db4U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.V0, Reg.V0, (short)0x7db4, c.V0, prev);
                    }
                    c.V1 = psm.ReadU8(c.S4 + 0x842U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(Reg.V1);
                    }
                    lhs = c.S5;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(Reg.V0, Reg.S5, Reg.V0, c.V0, lhs, rhs);
                    }
                    // Only this path writes the +0x842 byte into the 0x80117DB4 table; the
                    // matching path later compares against it, and the mismatch path leaves it
                    // unchanged.
                    psm.WriteU8(c.V0, (byte)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V0, c.V1);
                    }
                    // This is the same 100-byte row stride as on the matching path, built as x*3*8
                    // + x = 25x and then shifted left by 2, plus S5*2 and 0x80117DE8.
                    prev = c.S5;
                    c.V1 = c.S5 << 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(Reg.V1, Reg.S5, 1, c.V1, prev);
                    }
                    prev = c.S0;
                    c.V0 = c.S0 << 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(Reg.V0, Reg.S0, 1, c.V0, prev);
                    }
                    lhs = c.V0;
                    rhs = c.S0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(Reg.V0, Reg.V0, Reg.S0, c.V0, lhs, rhs);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(Reg.V0, Reg.V0, 3, c.V0, prev);
                    }
                    lhs = c.V0;
                    rhs = c.S0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(Reg.V0, Reg.V0, Reg.S0, c.V0, lhs, rhs);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(Reg.V0, Reg.V0, 2, c.V0, prev);
                    }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(Reg.V1, Reg.V1, Reg.V0, c.V1, lhs, rhs);
                    }
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(Reg.V1, Reg.V1, Reg.A0, c.V1, lhs, rhs);
                    }
                    psm.WriteU16(c.V1, (ushort)c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(Reg.A1, c.V1, c.A1);
                    }
                }
                // This picks the pointer for R3DCar_CalcCarDimensions. With b = bit 7 of +0x842 (0
                // or 1), the word is read from 0x80117BC0 + S5*4 + b*200, which is the slot at S1
                // or the one 0xc8 bytes on that the mismatch path writes. For S5 = 3 and b = 1
                // this is 0x80117BC0 + 12 + 200 = 0x80117C94. The arguments are A0 = S4, A1 = that
                // word and A2 = S5.
                c.A0 = c.S4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(Reg.A0, Reg.S4, c.A0);
                }
                c.A2 = 0x80110000U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(Reg.A2, c.A2);
                }
                prev = c.A2;
                c.A2 = c.A2 + 0x7bc0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(Reg.A2, Reg.A2, (short)0x7bc0, c.A2, prev);
                }
                c.V1 = psm.ReadU8(c.S4 + 0x842U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(Reg.V1);
                }
                prev = c.S5;
                c.A1 = c.S5 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(Reg.A1, Reg.S5, 2, c.A1, prev);
                }
                prev = c.V1;
                // The factor 200 is built as b*2 + b = 3b, shifted by 3 to 24b, plus b to 25b, and
                // shifted by 3 again.
                c.V1 = c.V1 >> 7;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(Reg.V1, Reg.V1, 7, c.V1, prev);
                }
                prev = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(Reg.V0, Reg.V1, 1, c.V0, prev);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(Reg.V0, Reg.V0, Reg.V1, c.V0, lhs, rhs);
                }
                prev = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(Reg.V0, Reg.V0, 3, c.V0, prev);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(Reg.V0, Reg.V0, Reg.V1, c.V0, lhs, rhs);
                }
                prev = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(Reg.V0, Reg.V0, 3, c.V0, prev);
                }
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(Reg.A1, Reg.A1, Reg.V0, c.A1, lhs, rhs);
                }
                lhs = c.A1;
                rhs = c.A2;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(Reg.A1, Reg.A1, Reg.A2, c.A1, lhs, rhs);
                }
                c.A1 = psm.ReadU32(c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(Reg.A1, c.A1, c.A1);
                }
                c.A2 = c.S5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(Reg.A2, Reg.S5, c.A2);
                }
                c.RA = 0x800B0034U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(Reg.RA, c.RA);
                }
                R3DCar_CalcCarDimensions__FP8Car_tObjP18Transformer_zScenei(c, m);
                c.V0 = psm.ReadU32(c.S4 + 0x288U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(Reg.V0, c.S4 + 0x288U, c.V0);
                }
                c.V0 = psm.ReadU32(c.V0 + 0x14U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(Reg.V0, c.V0 + 0x14U, c.V0);
                }
                // If the record word at +0x14 is nonzero, reservememadr gets A0 = 0x8013E64C, A1 =
                // 0x28a0 (10400) and A2 = 0, and its V0 is stored at +0x884. Otherwise +0x884
                // keeps the 0 written earlier.
                if (c.V0 == 0U)
                {
                    c.A0 = 0x80140000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.A0, c.A0);
                    }
                }
                else
                {
                    c.A0 = 0x80140000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.A0, c.A0);
                    }
                    prev = c.A0;
                    c.A0 = c.A0 - 0x19b4U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.A0, Reg.A0, (short)(-0x19b4), c.A0, prev);
                    }
                    c.A1 = 0x28a0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.A1, c.A1);
                    }
                    c.A2 = 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.A2, Reg.R0, c.A2);
                    }
                    c.RA = 0x800B005CU;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.RA, c.RA);
                    }
                    reservememadr(c, m);
                    psm.WriteU32(c.S4 + 0x884U, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(Reg.V0, c.S4 + 0x884U, c.V0);
                    }
                }
                c.At = 0x80140000U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(Reg.AT, c.At);
                }
                // The word at 0x8013EDF0 is cleared before the branches. For S5 >= 0x1c its low
                // halfword is copied to +0x888 after CarIO_ReadInCarTextureData, so +0x888 gets
                // whatever that half holds after the call, or 0 if it is unchanged.
                psm.WriteU32(c.At - 0x1210U, 0U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(Reg.R0, c.At - 0x1210U, 0U);
                }
                prev = c.S5;
                c.V0 = (int)c.S5 < 0x1c ? 1U : 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(Reg.V0, Reg.S5, (short)0x1c, c.V0, prev);
                }
                // For S5 >= 0x1c, one name is built at SP+0x98 from the SP+0x20 string plus the
                // string at 0x8013E624. locatebig gets the word at GP+0xe58 and that name, and its
                // result goes to CarIO_ReadInCarTextureData with S4, S6 | 0x88 and 0. The SP+0x20
                // name never has a suffix here, since no suffix is added for these S5 values.
                if (c.V0 == 0U)
                {
                    c.S3 = 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.S3, Reg.R0, c.S3);
                    }
                    prev = c.SP;
                    c.S0 = c.SP + 0x98U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.S0, Reg.SP, (short)0x98, c.S0, prev);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                    }
                    prev = c.SP;
                    c.A1 = c.SP + 0x20U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.A1, Reg.SP, (short)0x20, c.A1, prev);
                    }
                    c.RA = 0x800B02B0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.RA, c.RA);
                    }
                    func_800E6714(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.A0, Reg.S0, c.A0);
                    }
                    c.A1 = 0x80140000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.A1, c.A1);
                    }
                    prev = c.A1;
                    c.A1 = c.A1 - 0x19dcU;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.A1, Reg.A1, (short)(-0x19dc), c.A1, prev);
                    }
                    c.RA = 0x800B02C0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.RA, c.RA);
                    }
                    strcat(c, m);
                    c.A0 = psm.ReadU32(c.GP + 0xe58U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(Reg.A0, c.GP + 0xe58U, c.A0);
                    }
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.A1, Reg.S0, c.A1);
                    }
                    c.RA = 0x800B02CCU;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.RA, c.RA);
                    }
                    // locatebig receives the R3DCar_LoadFileAdr result saved at GP+0xe58, built
                    // from the SP+0x30 name, and the SP+0x98 name; its V0 becomes the first
                    // argument of the texture call.
                    locatebig(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.A0, Reg.V0, c.A0);
                    }
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.A1, Reg.S4, c.A1);
                    }
                    prev = c.S6;
                    // S6 is 0 or 1 here, so the third argument is 0x88 or 0x89. It is 0x89 only
                    // when the matching path found the row halfword equal to bit 3 of +0x840.
                    c.A2 = c.S6 | 0x88U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(Reg.A2, Reg.S6, 0x88, c.A2, prev);
                    }
                    c.V0 = psm.ReadU16(c.S4 + 0x840U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(Reg.V0, c.S4 + 0x840U, c.V0);
                    }
                    prev = c.V0;
                    // Bits 0-2 of +0x840 go to the global word at 0x8013EDE8 just before the
                    // texture call; A3 = 0 is its fourth argument.
                    c.V0 = c.V0 & 7U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(Reg.V0, Reg.V0, 7, c.V0, prev);
                    }
                    c.At = 0x80140000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.AT, c.At);
                    }
                    psm.WriteU32(c.At - 0x1218U, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(Reg.V0, c.At - 0x1218U, c.V0);
                    }
                    c.A3 = 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.A3, Reg.R0, c.A3);
                    }
                    c.RA = 0x800B02F4U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.RA, c.RA);
                    }
                    CarIO_ReadInCarTextureData__FPcP8Car_tObjii(c, m);
                    c.V0 = 0x80140000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.V0, c.V0);
                    }
                    c.V0 = psm.ReadU16(c.V0 - 0x1210U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(Reg.V0, c.V0 - 0x1210U, c.V0);
                    }
                    psm.WriteU16(c.S4 + 0x888U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(Reg.V0, c.S4 + 0x888U, c.V0);
                    }
                }
                else
                {
                    // For S5 < 0x1c there is no texture read. Instead R3DCar_GetFileName fills
                    // 15-byte slots from SP+0x98, each from the name at SP+0x10 and a chosen
                    // string, with S3 counting the slots used. The first call uses the string at
                    // 0x8013E654, or the one at 0x8013E63C when bit 0 of +0x8c0 is set.
                    c.S3 = 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(Reg.S3, Reg.R0, c.S3);
                    }
                    c.V0 = psm.ReadU16(c.S4 + 0x8c0U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(Reg.V0, c.S4 + 0x8c0U, c.V0);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 & 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(Reg.V0, Reg.V0, 1, c.V0, prev);
                    }
                    if (c.V0 == 0U)
                    {
                        prev = c.S6;
                        c.S7 = c.S6 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(Reg.S7, Reg.S6, 1, c.S7, prev);
                        }
                        prev = c.SP;
                        c.A0 = c.SP + 0x98U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A0, Reg.SP, (short)0x98, c.A0, prev);
                        }
                        prev = c.SP;
                        c.A1 = c.SP + 0x10U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A1, Reg.SP, (short)0x10, c.A1, prev);
                        }
                        c.A2 = 0x80140000U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(Reg.A2, c.A2);
                        }
                        prev = c.A2;
                        c.A2 = c.A2 - 0x19acU;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A2, Reg.A2, (short)(-0x19ac), c.A2, prev);
                        }
                    }
                    else
                    {
                        prev = c.S6;
                        c.S7 = c.S6 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(Reg.S7, Reg.S6, 1, c.S7, prev);
                        }
                        prev = c.SP;
                        c.A0 = c.SP + 0x98U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A0, Reg.SP, (short)0x98, c.A0, prev);
                        }
                        prev = c.SP;
                        c.A1 = c.SP + 0x10U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A1, Reg.SP, (short)0x10, c.A1, prev);
                        }
                        c.A2 = 0x80140000U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(Reg.A2, c.A2);
                        }
                        prev = c.A2;
                        c.A2 = c.A2 - 0x19c4U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A2, Reg.A2, (short)(-0x19c4), c.A2, prev);
                        }
                    }
                    // S3 counts the names written. Each following slot is at SP+0x98 + S3*15,
                    // computed as S3*16 - S3, so three names end by SP+0xC5, below the saved
                    // registers at SP+0xe8.
                    prev = c.S3;
                    c.S3 = c.S3 + 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.S3, Reg.S3, (short)1, c.S3, prev);
                    }
                    c.RA = 0x800B00B4U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.RA, c.RA);
                    }
                    R3DCar_GetFileName__FPcN20(c, m);
                    c.V0 = psm.ReadU16(c.S4 + 0x8c0U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(Reg.V0, c.S4 + 0x8c0U, c.V0);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 & 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(Reg.V0, Reg.V0, 1, c.V0, prev);
                    }
                    // A second name is written only when bit 0 of +0x8c0 is set, at SP+0xA7 with
                    // the string at 0x8013E658. That moves the final name into the third slot (S3
                    // = 2) instead of the second.
                    if (c.V0 == 0U)
                    {
                        prev = c.SP;
                        c.A0 = c.SP + 0x98U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A0, Reg.SP, (short)0x98, c.A0, prev);
                        }
                    }
                    else
                    {
                        prev = c.SP;
                        c.A0 = c.SP + 0x98U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A0, Reg.SP, (short)0x98, c.A0, prev);
                        }
                        prev = c.S3;
                        c.V0 = c.S3 << 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(Reg.V0, Reg.S3, 4, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.S3;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(Reg.V0, Reg.V0, Reg.S3, c.V0, lhs, rhs);
                        }
                        lhs = c.A0;
                        rhs = c.V0;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(Reg.A0, Reg.A0, Reg.V0, c.A0, lhs, rhs);
                        }
                        prev = c.SP;
                        c.A1 = c.SP + 0x10U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A1, Reg.SP, (short)0x10, c.A1, prev);
                        }
                        c.A2 = 0x80140000U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(Reg.A2, c.A2);
                        }
                        prev = c.A2;
                        c.A2 = c.A2 - 0x19a8U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A2, Reg.A2, (short)(-0x19a8), c.A2, prev);
                        }
                        c.RA = 0x800B00E4U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(Reg.RA, c.RA);
                        }
                        R3DCar_GetFileName__FPcN20(c, m);
                        prev = c.S3;
                        c.S3 = c.S3 + 1U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.S3, Reg.S3, (short)1, c.S3, prev);
                        }
                    }
                    // The field is sign-extended and compared signed with 8. With +0x840 in 0..15
                    // from the zero path, the result is 1 exactly when bit 3 is clear, and it is
                    // kept in belowEight because V0 is reused for the slot offset.
                    c.V0 = (uint)(short)psm.ReadU16(c.S4 + 0x840U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(Reg.V0, c.S4 + 0x840U, c.V0);
                    }
                    prev = c.V0;
                    c.V0 = (int)c.V0 < 8 ? 1U : 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(Reg.V0, Reg.V0, (short)8, c.V0, prev);
                    }
                    uint belowEight = c.V0;
                    prev = c.SP;
                    c.A0 = c.SP + 0x98U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.A0, Reg.SP, (short)0x98, c.A0, prev);
                    }
                    // The last name goes to the next free slot: SP+0xA7 when S3 = 1, SP+0xB6 when
                    // S3 = 2. It uses the string at 0x8013E660 (0x80140000 - 0x19a0) when +0x840 is
                    // below 8, else the one at 0x8013E65C (0x80140000 - 0x19a4).
                    prev = c.S3;
                    c.V0 = c.S3 << 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(Reg.V0, Reg.S3, 4, c.V0, prev);
                    }
                    lhs = c.V0;
                    rhs = c.S3;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(Reg.V0, Reg.V0, Reg.S3, c.V0, lhs, rhs);
                    }
                    lhs = c.A0;
                    rhs = c.V0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(Reg.A0, Reg.A0, Reg.V0, c.A0, lhs, rhs);
                    }
                    prev = c.SP;
                    c.A1 = c.SP + 0x10U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.A1, Reg.SP, (short)0x10, c.A1, prev);
                    }
                    c.A2 = 0x80140000U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(Reg.A2, c.A2);
                    }
                    prev = c.A2;
                    if (belowEight != 0U)
                    {
                        c.A2 = c.A2 - 0x19a0U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A2, Reg.A2, (short)(-0x19a0), c.A2, prev);
                        }
                    }
                    else
                    {
                        c.A2 = c.A2 - 0x19a4U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(Reg.A2, Reg.A2, (short)(-0x19a4), c.A2, prev);
                        }
                    }
                    prev = c.S3;
                    c.S3 = c.S3 + 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(Reg.S3, Reg.S3, (short)1, c.S3, prev);
                    }
                    c.RA = 0x800B0138U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(Reg.RA, c.RA);
                    }
                    R3DCar_GetFileName__FPcN20(c, m);
                }
            }
            // The epilogue restores RA and S0-S7 from the slots written at entry and pops the
            // 0x110-byte frame. Callers rely on the S registers, SP and RA coming back unchanged,
            // and every path above falls through to these lines without an early return.
            c.RA = psm.ReadU32(c.SP + 0x108U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.RA, c.SP + 0x108U, c.RA);
            }
            c.S7 = psm.ReadU32(c.SP + 0x104U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.S7, c.SP + 0x104U, c.S7);
            }
            c.S6 = psm.ReadU32(c.SP + 0x100U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.S6, c.SP + 0x100U, c.S6);
            }
            c.S5 = psm.ReadU32(c.SP + 0xfcU);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.S5, c.SP + 0xfcU, c.S5);
            }
            c.S4 = psm.ReadU32(c.SP + 0xf8U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.S4, c.SP + 0xf8U, c.S4);
            }
            c.S3 = psm.ReadU32(c.SP + 0xf4U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.S3, c.SP + 0xf4U, c.S3);
            }
            c.S2 = psm.ReadU32(c.SP + 0xf0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.S2, c.SP + 0xf0U, c.S2);
            }
            c.S1 = psm.ReadU32(c.SP + 0xecU);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.S1, c.SP + 0xecU, c.S1);
            }
            c.S0 = psm.ReadU32(c.SP + 0xe8U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(Reg.S0, c.SP + 0xe8U, c.S0);
            }
            prev = c.SP;
            c.SP = c.SP + 0x110U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(Reg.SP, Reg.SP, (short)0x110, c.SP, prev);
            }
        }
    }
}
/// <summary>
/// Register numbers used by the PgxpCpu calls, in MIPS numbering (AT = 1, SP = 29, RA = 31). R0 is
/// the always-zero register, named as the source when zero is stored or moved, and the file
/// modifier keeps this class visible only inside this file.
/// </summary>
file static class Reg { public const int R0 = 0, AT = 1, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, S5 = 21, S6 = 22, S7 = 23, SP = 29, RA = 31; }
