/*
 * Starts a sound voice and returns a bit mask of the voices it programmed. It takes a voice index
 * in A0 and finds that voice's 44-byte record in a table whose base is built from two constants.
 * It resets some of the record's byte fields and programs the slot through iSNDsetslot, using the
 * record's word +0 and a value scaled from its word +8. When byte +31 equals 2, a second voice
 * named by signed byte +32 is also programmed, with its start offset taken either from a
 * computation on word +4 or from a pointer-table entry. iSNDplatformoutputcaps routes its call
 * through hook slot 2289 before falling back to its _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Follows the MIPS convention held in CpuContext: the argument comes in A0 and the result goes
    /// out in V0. S0–S5 and RA are saved in a 48-byte stack frame at SP+16..SP+40 and restored at
    /// the end, so callers see them unchanged. Each step is followed by a PgxpCpu call, made only
    /// when Pgxp.CpuTracking is on, that mirrors the operation using MIPS register numbers (29 SP,
    /// 31 RA, 2 V0, 4 A0, 18 S2).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDstartvoice_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint tSP;
        uint tV0;
        uint tV1;
        ulong tLONG1;
        ulong tLONG2;
        ulong tLONG3;

        // tSP keeps the old SP so the tracker can record the subtraction from its source value.
        tSP = c.SP;
        c.SP -= 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, tSP);
        mem.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // The voice index is kept in S2 because A0 is reused for constants and as the first
        // argument of every call below.
        c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        c.A0 = 1246560256u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        tV0 = c.S2;
        // These steps make V0 equal 44 times the index: (2i + i) * 4 = 12i, minus i = 11i, then
        // shifted left 2 = 44i. For index 3 that is 132, the byte offset of the voice's record.
        c.V0 = c.S2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, tV0);
        tV0 = c.V0;
        tV1 = c.S2;
        c.V0 = tV0 + tV1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, tV0, tV1);
        tV0 = c.V0;
        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tV0);
        tV0 = c.V0;
        tV1 = c.S2;
        c.V0 = tV0 - tV1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, tV0, tV1);
        tV0 = c.V0;
        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tV0);
        c.V1 = 2148859904u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        mem.WriteU32(c.SP + 32, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        // S4 is the table base and stays in S4 across the calls so it can be reused to locate the
        // paired voice's record.
        c.S4 = unchecked(c.V1 - 29396u); if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 3, unchecked((short)(-29396)), c.S4, c.V1);
        mem.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        tV0 = c.V0;
        tV1 = c.S4;
        // S0 now points at this voice's record and, being a saved register, survives the
        // iSNDsetslot, iSNDvol and iSNDplatformfxlevel calls.
        c.S0 = tV0 + tV1; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 20, c.S0, tV0, tV1);
        mem.WriteU32(c.SP + 40, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
        mem.WriteU32(c.SP + 36, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
        mem.WriteU32(c.SP + 28, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        mem.WriteU8(c.S0 + 36, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 36, 0);
        mem.WriteU8(c.S0 + 37, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 37, 0);
        c.V0 = mem.ReadU32(c.S0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
        // OR-ing the low half into the value set by the earlier lui completes a 32-bit constant in
        // A0.
        var _tmp1 = c.A0; c.A0 |= (ushort)51567; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)51567), c.A0, _tmp1);
        tV0 = c.V0;
        tV1 = c.A0;
        // This is an unsigned 64-bit product of word +8 and the constant, but only HI is used. S5
        // becomes HI shifted right 7 and is kept for the second iSNDsetslot call as well.
        tLONG1 = (ulong)tV0 * (ulong)tV1;
        c.LO = (uint)tLONG1;
        c.HI = (uint)(tLONG1 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, tV0, tV1, false);
        c.A1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        tV0 = c.T0;
        c.S5 = c.T0 >> 7; if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 8, 7, c.S5, tV0);
        c.A2 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
        // RA gets the return address the original call instruction would have set, so the callee
        // sees the same link value. The actual return happens through the C# call.
        c.RA = 2148531692u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Arguments passed: A0 = voice index, A1 = record word +0, A2 = the scaled value in S5.
        iSNDsetslot(c, m);
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        tV0 = c.S2;
        tV1 = c.V0;
        // S3 = 1 << (index & 31) starts the returned mask, so index 5 gives 0x20. Only the low 5
        // bits of the index count, so index 37 also gives 0x20.
        c.S3 = tV1 << ((int)tV0 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 2, (int)tV0 & 31, c.S3, tV1);
        c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Bytes +28 and +29 are set to 2 and +38 is cleared; the paired record gets the same three
        // writes below.
        mem.WriteU8(c.S0 + 28, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 28, c.V0);
        mem.WriteU8(c.S0 + 29, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 29, c.V0);
        mem.WriteU8(c.S0 + 38, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 38, 0);
        c.V1 = mem.ReadU8(c.S0 + 31); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A second voice is programmed only when byte +31 equals 2; any other value goes straight
        // to the volume step.
        if (c.V1 == c.V0)
        {
            // Shifting left 24 then arithmetic right 24 sign-extends byte +32, so 0xFF becomes -1.
            // The same 44-times steps used for the first voice then turn it into a record offset.
            c.V0 = mem.ReadU8(c.S0 + 32); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            tV0 = c.V0;
            c.V0 = c.V0 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, tV0);
            tV0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, tV0);
            tV0 = c.V0;
            c.V1 = tV0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, tV0);
            tV0 = c.V1;
            tV1 = c.V0;
            c.V1 = tV0 + tV1; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tV0, tV1);
            tV0 = c.V1;
            c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tV0);
            tV0 = c.V1;
            tV1 = c.V0;
            c.V1 = tV0 - tV1; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tV0, tV1);
            tV0 = c.V1;
            c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tV0);
            c.V0 = mem.ReadU8(c.S0 + 39); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            tV0 = c.V0;
            c.V0 = c.V0 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, tV0);
            // Shifting byte +39 left 24 puts its bit 7 in the sign bit, so this branch runs when
            // that bit is set.
            if ((int)c.V0 < 0)
            {
                tV0 = c.V1;
                tV1 = c.S4;
                c.S1 = tV0 + tV1; if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 20, c.S1, tV0, tV1);
                c.A0 = 613548032u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // Word +4 is loaded into both V0 and A1, and A1 keeps the unshifted value for the
                // comparison below.
                c.V0 = mem.ReadU32(c.S0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                c.A1 = mem.ReadU32(c.S0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 4, c.A1);
                var _tmp2 = c.A0; c.A0 |= (ushort)18725; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)18725), c.A0, _tmp2);
                tV0 = c.A1;
                c.V1 = c.A1 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 5, 2, c.V1, tV0);
                tV0 = c.V1;
                tV1 = c.A0;
                tLONG2 = (ulong)tV0 * (ulong)tV1;
                c.LO = (uint)tLONG2;
                c.HI = (uint)(tLONG2 >> 32);
                // Both multiplies use word +4 shifted right 2 times the same constant, so V1 and
                // the later HI read into A3 hold the same quotient q.
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, tV0, tV1, false);
                c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                tV0 = c.V0;
                c.V0 = c.V0 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, tV0);
                tV0 = c.V0;
                tV1 = c.A0;
                tLONG3 = (ulong)tV0 * (ulong)tV1;
                c.LO = (uint)tLONG3;
                c.HI = (uint)(tLONG3 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, tV0, tV1, false);
                tV0 = c.V1;
                c.V0 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, tV0);
                tV0 = c.V0;
                tV1 = c.V1;
                c.V0 = tV0 - tV1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tV0, tV1);
                tV0 = c.V0;
                // V0 = (8q - q) * 4 = 28q.
                c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tV0);
                c.A3 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                // When word +4 is not exactly 28q, the quotient is raised by one, so any remainder
                // rounds A3 up.
                if (c.A1 != c.V0)
                {
                    tV0 = c.A3;
                    c.A3 += 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)1), c.A3, tV0);
                }
                tV0 = c.A3;
                // The rounded quotient times 16 becomes offset A3, which is added to the first
                // record's word +0 below.
                c.A3 = c.A3 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 4, c.A3, tV0);
                c.A2 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            }
            else
            {
                tV0 = c.V1;
                tV1 = c.S4;
                c.S1 = tV0 + tV1; if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 20, c.S1, tV0, tV1);
                c.V0 = mem.ReadU8(c.S0 + 39); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                tV0 = c.V0;
                c.V0 = c.V0 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, tV0);
                tV0 = c.V0;
                // Shifting left 24 then arithmetic right 22 sign-extends byte +39 and multiplies
                // it by 4 in one go. Because bit 7 is clear here, values 0..127 give offsets
                // 0..508, and 3 gives 12.
                c.V0 = (uint)((int)c.V0 >> 22); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 22, c.V0, tV0);
                tV0 = c.S4;
                tV1 = c.V0;
                c.V0 = tV0 + tV1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, tV0, tV1);
                // The word at S4 + 1056 + 4*byte is a pointer, and the word at that pointer + 8
                // becomes offset A3.
                c.V0 = mem.ReadU32(c.V0 + 1056); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1056, c.V0);
                c.A3 = mem.ReadU32(c.V0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 8, c.A3);
                c.A2 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            }
            // The second iSNDsetslot gets A0 = signed byte +32, A1 = the first record's word +0
            // plus A3, and A2 = S5. The paired voice therefore reuses the scaled value taken from
            // the first record.
            c.A0 = mem.ReadU8(c.S0 + 32); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            tV0 = c.A0;
            c.A0 = c.A0 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 24, c.A0, tV0);
            tV0 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 24); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 24, c.A0, tV0);
            tV0 = c.A1;
            tV1 = c.A3;
            c.A1 = tV0 + tV1; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 7, c.A1, tV0, tV1);
            c.RA = 2148531928u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDsetslot(c, m);
            c.V1 = mem.ReadU8(c.S0 + 32); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // S1 is the paired record set in either branch, and it receives the same +28/+29/+38
            // writes as the first record.
            mem.WriteU8(c.S1 + 28, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 28, c.V0);
            mem.WriteU8(c.S1 + 29, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 29, c.V0);
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S1 + 38, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 38, 0);
            tV0 = c.V1;
            c.V1 = c.V1 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, tV0);
            tV0 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, tV0);
            tV0 = c.V1;
            tV1 = c.V0;
            // The paired voice's bit, 1 << (paired index & 31), is OR-ed into the mask; if both
            // indexes match, the mask still holds one bit.
            c.V0 = tV1 << ((int)tV0 & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)tV0 & 31, c.V0, tV1);
            tV0 = c.S3;
            tV1 = c.V0;
            c.S3 = tV0 | tV1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 2, c.S3, tV0, tV1);
        }
        // iSNDvol gets the first voice index and the record's signed byte +34. The paired voice
        // gets no volume or effect-level call here.
        c.A1 = mem.ReadU8(c.S0 + 34); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        tV0 = c.A1;
        c.A1 = c.A1 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 24, c.A1, tV0);
        tV0 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 24); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 24, c.A1, tV0);
        c.RA = 2148531988u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iSNDvol(c, m);
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // iSNDplatformfxlevel gets A0 = voice index, A1 = 0 and A2 = the record's signed byte +35.
        c.A2 = mem.ReadU8(c.S0 + 35); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        tV0 = c.A2;
        c.A2 = c.A2 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 24, c.A2, tV0);
        tV0 = c.A2;
        c.A2 = (uint)((int)c.A2 >> 24); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 24, c.A2, tV0);
        c.RA = 2148532012u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iSNDplatformfxlevel(c, m);
        // The mask in S3 is copied to V0 as the result before S3 is restored from the stack.
        c.V0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
        // Each saved register is reloaded from the offset it was stored at, and SP is raised by 48
        // to release the frame.
        c.RA = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
        c.S5 = mem.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
        c.S4 = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        tSP = c.SP;
        c.SP += 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, tSP);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2289)]
    public static void iSNDplatformoutputcaps(CpuContext c, IMemory m)
    {
        // A non-null delegate in __HookSlots[2289] takes the whole call with the same CpuContext
        // and memory. The return after it means iSNDplatformoutputcaps_Orig does not also run.
        var hook = __HookSlots[2289];
        if (hook != null) { hook(c, m); return; }
        iSNDplatformoutputcaps_Orig(c, m);
    }
}
