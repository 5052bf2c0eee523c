/*
 * Walks a list of 4-byte entries passed in A1 and handles each entry whose byte 3 has bit 0 set.
 * For a handled entry it builds a matrix and several position offsets in a fixed block addressed
 * by S0, then makes up to five combined calls to func_800C7C30 and func_800C7BC8 for the entry's
 * record. All work runs on the emulated MIPS register file in CpuContext and on memory through
 * PSMemory, and each register operation is repeated to PgxpCpu when Pgxp.CpuTracking is on. The
 * entry count is a global word read once at entry; FP counts passes and S4 walks the list. Byte 0
 * of each entry selects a 112-byte record (S1) and a 12-byte position (S2). When global object
 * pointers are nonzero, squared-distance tests decide whether transform and
 * DrawW_WorldSetUpTranslation run and which flag value ends up in S0+262.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// NoInlining stops the JIT from folding this large method into its callers, so it always runs
    /// as its own frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DrawW_DoTrough__FP13DRender_tViewP11tBuildEntry_Orig(CpuContext c, IMemory m)
    {
        // b is the same memory object viewed as PSMemory for typed reads and writes; the cast
        // throws if m is some other IMemory implementation.
        var b = (PSMemory)m;
        { uint __t = c.SP; c.SP = c.SP - 96u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-96), c.SP, __t); }
        // Each S register is stored before it is reused. The loop keeps every value it needs
        // across its calls in S registers and FP, and the epilogue restores them all.
        b.WriteU32(c.SP + 68u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
        // S3 keeps the first argument. Its word at +4 is used as a table index, and its words at
        // +8, +12 and +16 are the reference point subtracted from other positions.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        b.WriteU32(c.SP + 88u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 88u, c.FP);
        // FP is the pass counter, compared as signed against the bound at SP+48.
        c.FP = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
        b.WriteU32(c.SP + 80u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 80u, c.S6);
        // S6 is all ones; only its low 16 bits (65535) are ever stored, always into halfword
        // S0+216.
        c.S6 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        b.WriteU32(c.SP + 76u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 76u, c.S5);
        // S5 points into this frame at SP+32. It is passed as the third argument to transform and
        // then as the first argument to DrawW_WorldSetUpTranslation.
        c.S5 = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, unchecked((short)32), c.S5, c.SP);
        b.WriteU32(c.SP + 84u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 84u, c.S7);
        // S7 = 1 is the value stored into byte S0+263 before each func_800C7BC8 call.
        c.S7 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
        b.WriteU32(c.SP + 72u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72u, c.S4);
        // S4 walks the second argument as an array of 4-byte entries. It advances by 4 on every
        // pass, whether or not the entry is handled.
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
        b.WriteU32(c.SP + 56u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
        // S0 is a fixed base address for the block of fields this method fills; almost every store
        // below is relative to it.
        c.S0 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.A3 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        // The loop bound is read once from a global word and parked at SP+48, so changing that
        // global during the loop does not change the pass count. A bound of zero, or a value that
        // is negative when read as signed, means no entry is processed.
        c.A3 = b.ReadU32(c.A3 - 9572u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 - 9572u, c.A3);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // RA is saved because every call below overwrites it.
        b.WriteU32(c.SP + 92u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 92u, c.RA);
        b.WriteU32(c.SP + 64u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
        b.WriteU32(c.SP + 60u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
        b.WriteU32(c.SP + 48u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 48u, c.A3);
        // Halfword S0+218 is set to 1 once, before the loop starts.
        b.WriteU16(c.S0 + 218u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 218u, c.V0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A3 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        { uint __t = c.A3; c.A3 = c.A3 | 116u; if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, unchecked((ushort)116), c.A3, __t); }
        { uint __t = c.V0; c.T2 = c.V0 + 2144u; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, unchecked((short)2144), c.T2, __t); }
        c.T0 = b.ReadU32(c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T2, c.T0);
        c.T1 = b.ReadU32(c.T2 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T2 + 4u, c.T1);
        b.WriteU32(c.A3, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A3, c.T0);
        b.WriteU32(c.A3 + 4u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A3 + 4u, c.T1);
        c.T0 = b.ReadU32(c.T2 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T2 + 8u, c.T0);
        c.T1 = b.ReadU32(c.T2 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T2 + 12u, c.T1);
        b.WriteU32(c.A3 + 8u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A3 + 8u, c.T0);
        b.WriteU32(c.A3 + 12u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A3 + 12u, c.T1);
        c.T0 = b.ReadU32(c.T2 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T2 + 16u, c.T0);
        c.T1 = b.ReadU32(c.T2 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T2 + 20u, c.T1);
        b.WriteU32(c.A3 + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A3 + 16u, c.T0);
        b.WriteU32(c.A3 + 20u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A3 + 20u, c.T1);
        c.T0 = b.ReadU32(c.T2 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T2 + 24u, c.T0);
        c.T1 = b.ReadU32(c.T2 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T2 + 28u, c.T1);
        b.WriteU32(c.A3 + 24u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A3 + 24u, c.T0);
        b.WriteU32(c.A3 + 28u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A3 + 28u, c.T1);
        // Halfword S0+328 is cleared once before the loop.
        b.WriteU16(c.S0 + 328u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 328u, 0u);
        while (true)
        {
            // Interrupts.Poll runs at the top of every pass, including the final pass, which only
            // checks the bound and exits.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.T0 = b.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 48u, c.T0);
            { uint __a = c.FP, __b = c.T0; c.V0 = (uint)(((int)__a < (int)__b) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 8, c.V0, __a, __b); }
            if (c.V0 == 0u) break;
            // Bit 0 of byte 3 of the current entry gates all work for it; when the bit is clear,
            // only S4 and FP advance. After byte loads the tracker only invalidates the
            // destination register, and byte stores only invalidate the address.
            c.V0 = b.ReadU8(c.S4 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            { uint __t = c.V0; c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, __t); }
            if (c.V0 == 0u)
            {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { uint __t = c.V0; c.V0 = c.V0 - 3000u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-3000), c.V0, __t); }
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                b.WriteU32(c.S0 + 252u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 252u, c.V0);
                // Entry byte 0 is stored to S0+228 and used as the record index. Entry byte 2 goes
                // to S0+229 and later chooses between the two drawing paths.
                c.V0 = b.ReadU8(c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                { uint __t = c.A0; c.A0 = c.A0 + 260u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)260), c.A0, __t); }
                b.WriteU8(c.S0 + 228u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 228u, c.V0);
                c.V0 = b.ReadU8(c.S4 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The index is read back from S0+228, so it is the zero-extended byte, in the
                // range 0 to 255.
                c.V1 = b.ReadU8(c.S0 + 228u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // Arguments for DrawW_WorldSetUpMatrix: A0 is a fixed address (+260) and A1 =
                // S0+20. That matrix area has its words at +20..+28 cleared and loaded into the
                // GTE later in the pass.
                c.A1 = c.S0 + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)20), c.A1, c.S0);
                b.WriteU8(c.S0 + 229u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 229u, c.V0);
                { uint __t = c.V1; c.V0 = c.V1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, __t); }
                { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 - 6244u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6244u, c.V1);
                { uint __t = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __t); }
                { uint __a = c.V1, __b = c.V0; c.S1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, __a, __b); }
                // RA is set to a fixed return address before each call, as a call instruction on
                // the emulated CPU would set it.
                c.RA = 2148302364u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawW_WorldSetUpMatrix__FP10matrixtdefP6MATRIX(c, m);
                // The word at S1+108 plus 4 is stored to S0+224. Later in the pass it is replaced
                // by S1+92 plus 4, before the last two checks.
                c.V0 = b.ReadU32(c.S1 + 108u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 108u, c.V0);
                c.A0 = b.ReadU8(c.S0 + 228u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // Flag byte S0+262 starts each handled entry at 0. The tests below can leave it at
                // 0, 4, 5, 6 or 7.
                b.WriteU8(c.S0 + 262u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 262u, 0u);
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 - 6220u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6220u, c.V1);
                // S0+216 gets 65535 here, and again before each func_800C7BC8 call.
                b.WriteU16(c.S0 + 216u, (ushort)c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.S0 + 216u, c.S6);
                { uint __t = c.V0; c.V0 = c.V0 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, __t); }
                b.WriteU32(c.S0 + 224u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 224u, c.V0);
                { uint __t = c.A0; c.V0 = c.A0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, __t); }
                { uint __a = c.V0, __b = c.A0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __a, __b); }
                { uint __t = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __t); }
                // S0+240 gets the global word read at -6220 from the base in V1.
                b.WriteU32(c.S0 + 240u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 240u, c.V1);
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 - 9456u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9456u, c.V1);
                c.A0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = b.ReadU32(c.A0 - 4856u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 4856u, c.A0);
                { uint __a = c.V1, __b = c.V0; c.S2 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 2, c.S2, __a, __b); }
                // Everything up to the flag and translation setup depends on this global pointer
                // being nonzero. When it is zero, S0+262 stays 0 and neither transform nor
                // DrawW_WorldSetUpTranslation runs for this entry.
                if (c.A0 != 0u)
                {
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.T1 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                    b.WriteU8(c.S0 + 262u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 262u, c.V0);
                    // A1 is S3's word at +4, used as an index into a table of 272-byte slots at
                    // base +1392.
                    c.A1 = b.ReadU32(c.S3 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 4u, c.A1);
                    { uint __t = c.T1; c.T1 = c.T1 + 1392u; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)1392), c.T1, __t); }
                    { uint __val = c.A1, __sh = c.V0; c.V0 = __val << ((int)__sh & 31); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, (int)__sh & 31, c.V0, __val); }
                    { uint __a = c.V0, __b = c.A1; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, __a, __b); }
                    { uint __t = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __t); }
                    { uint __a = c.V0, __b = c.T1; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, __a, __b); }
                    c.A0 = b.ReadU32(c.V0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4u, c.A0);
                    c.V0 = b.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                    c.V1 = b.ReadU32(c.A0 + 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 160u, c.V1);
                    { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                    { uint __t = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, __t); }
                    { ulong __res = (ulong)((long)(int)(c.V0) * (long)(int)(c.V0)); c.LO = (uint)__res; c.HI = (uint)(__res >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); }
                    c.V1 = b.ReadU32(c.A0 + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 168u, c.V1);
                    c.V0 = b.ReadU32(c.S2 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 8u, c.V0);
                    // The first square is moved from LO into A2 before the second multiply
                    // overwrites LO; HI is never read.
                    c.A2 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                    { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                    { uint __t = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, __t); }
                    { ulong __res = (ulong)((long)(int)(c.V0) * (long)(int)(c.V0)); c.LO = (uint)__res; c.HI = (uint)(__res >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); }
                    // V1 becomes a fixed threshold. Only the first and third position words enter
                    // the sum; the middle word plays no part in the test.
                    c.V1 = 75300864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    { uint __t = c.V1; c.V1 = c.V1 | 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)65535), c.V1, __t); }
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    { uint __a = c.A2, __b = c.V0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, __a, __b); }
                    { uint __a = c.V1, __b = c.V0; c.V1 = (uint)(((int)__a < (int)__b) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, __a, __b); }
                    if (c.V1 != 0u)
                    {
                        c.V1 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        c.V1 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        { uint __t = c.V1; c.V1 = c.V1 + 3232u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)3232), c.V1, __t); }
                        { uint __t = c.A1; c.V0 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, __t); }
                        { uint __a = c.V0, __b = c.V1; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); }
                        c.V0 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        c.V0 = b.ReadU8(c.V0 + 1095u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        { uint __t = c.V0; c.V0 = c.V0 & 6u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)6), c.V0, __t); }
                        if (c.V0 == 0u)
                        {
                            c.V0 = 5u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            // Both branches load 5 into V0, but only this one stores it into the
                            // flag byte.
                            c.V0 = 5u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            b.WriteU8(c.S0 + 262u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 262u, c.V0);
                        }
                        // The three words at S3+8, +12 and +16, minus the slot object's +160, +164
                        // and +168 words, are written to SP+16, +20 and +24. The 272-byte slot
                        // address is recomputed from S3+4 before each axis, as (V1 << 4) + V1,
                        // then << 4.
                        c.A3 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                        c.V1 = b.ReadU32(c.S3 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4u, c.V1);
                        { uint __t = c.A3; c.A3 = c.A3 + 1392u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)1392), c.A3, __t); }
                        { uint __t = c.V1; c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, __t); }
                        { uint __a = c.V0, __b = c.V1; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); }
                        { uint __t = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __t); }
                        { uint __a = c.V0, __b = c.A3; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, __a, __b); }
                        c.V0 = b.ReadU32(c.V0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
                        c.T0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                        c.V1 = b.ReadU32(c.V0 + 160u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 160u, c.V1);
                        c.V0 = b.ReadU32(c.S3 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 8u, c.V0);
                        { uint __t = c.T0; c.T0 = c.T0 + 1392u; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)1392), c.T0, __t); }
                        { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                        b.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        c.V1 = b.ReadU32(c.S3 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4u, c.V1);
                        { uint __t = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __t); }
                        { uint __t = c.V1; c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, __t); }
                        { uint __a = c.V0, __b = c.V1; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); }
                        { uint __t = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __t); }
                        { uint __a = c.V0, __b = c.T0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, __a, __b); }
                        c.V0 = b.ReadU32(c.V0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
                        c.T1 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                        c.V1 = b.ReadU32(c.V0 + 164u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 164u, c.V1);
                        c.V0 = b.ReadU32(c.S3 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 12u, c.V0);
                        { uint __t = c.T1; c.T1 = c.T1 + 1392u; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)1392), c.T1, __t); }
                        { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                        b.WriteU32(c.SP + 20u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                        c.V1 = b.ReadU32(c.S3 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4u, c.V1);
                        c.A1 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        { uint __t = c.V1; c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, __t); }
                        { uint __a = c.V0, __b = c.V1; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); }
                        { uint __t = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __t); }
                        { uint __a = c.V0, __b = c.T1; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, __a, __b); }
                        c.V0 = b.ReadU32(c.V0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
                        { uint __t = c.A1; c.A1 = c.A1 + 296u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)296), c.A1, __t); }
                        c.V1 = b.ReadU32(c.V0 + 168u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 168u, c.V1);
                        c.V0 = b.ReadU32(c.S3 + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 16u, c.V0);
                        // transform gets A0 = SP+16 (the delta vector), A1 = a fixed address +296
                        // and A2 = S5 (SP+32).
                        c.A2 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                        { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                        b.WriteU32(c.SP + 24u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                        c.RA = 2148302764u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        transform(c, m);
                        // The buffer at S5 and the address S0+52 are passed to
                        // DrawW_WorldSetUpTranslation.
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                        { uint __t = c.S0; c.A1 = c.S0 + 52u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)52), c.A1, __t); }
                        c.RA = 2148302776u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX(c, m);
                    }
                    c.A0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // Second object: a global pointer at -9560. When it is nonzero, the same
                    // squared-distance test is run against S2. When the entry is near, bit 1
                    // (value 2) is OR-ed into S0+262, turning 4 into 6 and 5 into 7.
                    c.A0 = b.ReadU32(c.A0 - 9560u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9560u, c.A0);
                    if (c.A0 != 0u)
                    {
                        c.V1 = b.ReadU32(c.A0 + 160u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 160u, c.V1);
                        c.V0 = b.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                        { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                        { uint __t = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, __t); }
                        { ulong __res = (ulong)((long)(int)(c.V0) * (long)(int)(c.V0)); c.LO = (uint)__res; c.HI = (uint)(__res >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); }
                        c.V1 = b.ReadU32(c.A0 + 168u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 168u, c.V1);
                        c.V0 = b.ReadU32(c.S2 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 8u, c.V0);
                        c.A1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                        { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                        { uint __t = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, __t); }
                        { ulong __res = (ulong)((long)(int)(c.V0) * (long)(int)(c.V0)); c.LO = (uint)__res; c.HI = (uint)(__res >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); }
                        c.V1 = 75300864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        { uint __t = c.V1; c.V1 = c.V1 | 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)65535), c.V1, __t); }
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                        { uint __a = c.A1, __b = c.V0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, __a, __b); }
                        { uint __a = c.V1, __b = c.V0; c.V1 = (uint)(((int)__a < (int)__b) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, __a, __b); }
                        // A2 keeps the object pointer because A0 is reused for the SP+16 argument.
                        c.A2 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
                        if (c.V1 == 0u)
                        {
                            c.V0 = b.ReadU8(c.S0 + 262u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            { uint __t = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __t); }
                            { uint __t = c.V0; c.V0 = c.V0 | 2u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)2), c.V0, __t); }
                            b.WriteU8(c.S0 + 262u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 262u, c.V0);
                            // Builds the same delta vector as above, but relative to this object,
                            // and passes A1 = +332 to transform. The result goes to
                            // DrawW_WorldSetUpTranslation with S0+84 instead of S0+52.
                            c.V1 = b.ReadU32(c.A2 + 160u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 160u, c.V1);
                            c.V0 = b.ReadU32(c.S3 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 8u, c.V0);
                            c.A1 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                            b.WriteU32(c.SP + 16u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                            c.V1 = b.ReadU32(c.A2 + 164u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 164u, c.V1);
                            c.V0 = b.ReadU32(c.S3 + 12u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 12u, c.V0);
                            { uint __t = c.A1; c.A1 = c.A1 + 332u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)332), c.A1, __t); }
                            { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                            b.WriteU32(c.SP + 20u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                            c.V1 = b.ReadU32(c.A2 + 168u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 168u, c.V1);
                            c.V0 = b.ReadU32(c.S3 + 16u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 16u, c.V0);
                            c.A2 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
                            { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                            b.WriteU32(c.SP + 24u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                            c.RA = 2148302952u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            transform(c, m);
                            c.A0 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                            { uint __t = c.S0; c.A1 = c.S0 + 84u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)84), c.A1, __t); }
                            c.RA = 2148302964u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX(c, m);
                        }
                    }
                }
                // For every handled entry, S2's three words minus S3's words at +8, +12 and +16
                // are each shifted right by 10 and stored at S0+244, +246 and +248. The halfword
                // stores drop bits above 16.
                c.V1 = b.ReadU32(c.S3 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 8u, c.V1);
                c.V0 = b.ReadU32(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                { uint __t = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, __t); }
                b.WriteU16(c.S0 + 244u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 244u, c.V0);
                c.V1 = b.ReadU32(c.S3 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 12u, c.V1);
                c.V0 = b.ReadU32(c.S2 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                { uint __t = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, __t); }
                b.WriteU16(c.S0 + 246u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 246u, c.V0);
                c.V1 = b.ReadU32(c.S3 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 16u, c.V1);
                c.V0 = b.ReadU32(c.S2 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 8u, c.V0);
                { uint __a = c.V0, __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); }
                { uint __t = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, __t); }
                b.WriteU16(c.S0 + 248u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 248u, c.V0);
                { uint __t = c.S0; c.V0 = c.S0 + 20u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)20), c.V0, __t); }
                b.WriteU32(c.V0 + 28u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 28u, 0u);
                b.WriteU32(c.V0 + 24u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 24u, 0u);
                b.WriteU32(c.S0 + 40u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 40u, 0u);
                c.T4 = b.ReadU32(c.V0 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 20u, c.T4);
                c.T5 = b.ReadU32(c.V0 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 24u, c.T5);
                // GTE control registers 5, 6 and 7 are loaded from those three words, so all three
                // receive zero. The writes are interleaved with the reads, but each writes a value
                // already read.
                RecompOne.Runtime.Gte.WriteControl(5, c.T4);
                c.T6 = b.ReadU32(c.V0 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V0 + 28u, c.T6);
                RecompOne.Runtime.Gte.WriteControl(6, c.T5);
                RecompOne.Runtime.Gte.WriteControl(7, c.T6);
                // Byte S0+229 (entry byte 2) picks the path. Nonzero uses the record words at +56,
                // +37 and +52; zero uses +60, +32, +40, +33 and +44.
                c.V0 = b.ReadU8(c.S0 + 229u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // renderPending merges the two places that prepare a func_800C7BC8 call with V0 =
                // 30 and V1 = a record word, so the shared stores below run only once.
                bool renderPending = false;
                if (c.V0 != 0u)
                {
                    c.V1 = b.ReadU32(c.S1 + 56u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 56u, c.V1);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // If S1+56 is zero, this path makes no calls and also skips the S1+37 check.
                    if (c.V1 != 0u)
                    {
                        { uint __t = c.V1; c.V0 = c.V1 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)4), c.V0, __t); }
                        // S0+256 gets the pointer plus 4, and S0+260 gets the halfword at the
                        // pointer's start, read before the add.
                        b.WriteU32(c.S0 + 256u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 256u, c.V0);
                        c.V1 = b.ReadU16(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1, c.V1);
                        // S0+236 is set to 125 before func_800C7C30 runs; A0 = S0 was set just
                        // above.
                        c.V0 = 125u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S0 + 236u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 236u, c.V0);
                        b.WriteU16(c.S0 + 260u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 260u, c.V1);
                        c.RA = 2148303136u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800C7C30(c, m);
                        // S1+37 is copied to S0+231. When it is nonzero, it queues the pending
                        // call with the word at S1+52, used without adding 4.
                        c.V0 = b.ReadU8(c.S1 + 37u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        b.WriteU8(c.S0 + 231u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 231u, c.V0);
                        { uint __t = c.V0; c.V0 = c.V0 & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, __t); }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        if (c.V0 != 0u)
                        {
                            c.V1 = b.ReadU32(c.S1 + 52u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 52u, c.V1);
                            c.V0 = 30u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            renderPending = true;
                        }
                    }
                }
                else
                {
                    // Zero path: the word at S1+60, when nonzero, is handled as at +56. The
                    // pointer is advanced here, but the halfword is still read from the unadjusted
                    // address.
                    c.V0 = b.ReadU32(c.S1 + 60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 60u, c.V0);
                    if (c.V0 != 0u)
                    {
                        c.V1 = b.ReadU16(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                        { uint __t = c.V0; c.V0 = c.V0 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, __t); }
                        b.WriteU32(c.S0 + 256u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 256u, c.V0);
                        b.WriteU16(c.S0 + 260u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 260u, c.V1);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 125u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            b.WriteU32(c.S0 + 236u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 236u, c.V0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 2148303224u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800C7C30(c, m);
                        }
                    }
                    // When S1+32 is nonzero, func_800C7BC8 is called at once with S0+232 = word at
                    // S1+40, S0+236 = 125, S0+263 = 1 and S0+216 = 65535.
                    c.V0 = b.ReadU8(c.S1 + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    b.WriteU8(c.S0 + 231u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 231u, c.V0);
                    { uint __t = c.V0; c.V0 = c.V0 & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, __t); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    if (c.V0 != 0u)
                    {
                        c.V1 = b.ReadU32(c.S1 + 40u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 40u, c.V1);
                        c.V0 = 125u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S0 + 236u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 236u, c.V0);
                        b.WriteU8(c.S0 + 263u, (byte)c.S7);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 263u, c.S7);
                        b.WriteU16(c.S0 + 216u, (ushort)c.S6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.S0 + 216u, c.S6);
                        b.WriteU32(c.S0 + 232u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 232u, c.V1);
                        c.RA = 2148303276u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800C7BC8(c, m);
                    }
                    // When S1+33 is nonzero, the pending call is queued with the word at S1+44 and
                    // the value 30.
                    c.V0 = b.ReadU8(c.S1 + 33u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    b.WriteU8(c.S0 + 231u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 231u, c.V0);
                    { uint __t = c.V0; c.V0 = c.V0 & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, __t); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    if (c.V0 != 0u)
                    {
                        c.V1 = b.ReadU32(c.S1 + 44u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 44u, c.V1);
                        c.V0 = 30u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        renderPending = true;
                    }
                }
                // The pending call stores V0 (30) to S0+236 and V1 to S0+232. Both were set in the
                // branch that raised the flag, and nothing between that point and here changes
                // them.
                if (renderPending)
                {
                    b.WriteU32(c.S0 + 236u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 236u, c.V0);
                    b.WriteU8(c.S0 + 263u, (byte)c.S7);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 263u, c.S7);
                    b.WriteU16(c.S0 + 216u, (ushort)c.S6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.S0 + 216u, c.S6);
                    b.WriteU32(c.S0 + 232u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 232u, c.V1);
                    c.RA = 2148303328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800C7BC8(c, m);
                }
                // Both paths share the last two checks. S0+224 is overwritten with S1+92 plus 4.
                c.V0 = b.ReadU32(c.S1 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                { uint __t = c.V0; c.V0 = c.V0 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, __t); }
                b.WriteU32(c.S0 + 224u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 224u, c.V0);
                // When S1+34 is nonzero, func_800C7BC8 is called with S0+232 = S1+96 plus 4 and
                // S0+236 = 125. S0+231 holds that flag byte at call time.
                c.V0 = b.ReadU8(c.S1 + 34u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                b.WriteU8(c.S0 + 231u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 231u, c.V0);
                { uint __t = c.V0; c.V0 = c.V0 & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, __t); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                if (c.V0 != 0u)
                {
                    c.V1 = b.ReadU32(c.S1 + 96u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 96u, c.V1);
                    c.V0 = 125u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.S0 + 236u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 236u, c.V0);
                    b.WriteU8(c.S0 + 263u, (byte)c.S7);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 263u, c.S7);
                    b.WriteU16(c.S0 + 216u, (ushort)c.S6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.S0 + 216u, c.S6);
                    { uint __t = c.V1; c.V1 = c.V1 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, __t); }
                    b.WriteU32(c.S0 + 232u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 232u, c.V1);
                    c.RA = 2148303400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800C7BC8(c, m);
                }
                // When S1+35 is nonzero, the same pattern runs with S1+100 plus 4 and S0+236 = 50.
                c.V0 = b.ReadU8(c.S1 + 35u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                b.WriteU8(c.S0 + 231u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 231u, c.V0);
                { uint __t = c.V0; c.V0 = c.V0 & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, __t); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                if (c.V0 != 0u)
                {
                    c.V1 = b.ReadU32(c.S1 + 100u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 100u, c.V1);
                    c.V0 = 50u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.S0 + 236u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 236u, c.V0);
                    b.WriteU8(c.S0 + 263u, (byte)c.S7);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 263u, c.S7);
                    b.WriteU16(c.S0 + 216u, (ushort)c.S6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.S0 + 216u, c.S6);
                    { uint __t = c.V1; c.V1 = c.V1 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, __t); }
                    b.WriteU32(c.S0 + 232u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 232u, c.V1);
                    c.RA = 2148303456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800C7BC8(c, m);
                }
            }
            { uint __t = c.S4; c.S4 = c.S4 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)4), c.S4, __t); }
            { uint __t = c.FP; c.FP = c.FP + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, unchecked((short)1), c.FP, __t); }
        }
        // The epilogue restores RA, FP and S0–S7 from the frame in reverse order of the prologue,
        // then releases the 96 bytes. A, T and V registers keep whatever the last operations left;
        // V0 is not set to a result.
        c.RA = b.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 92u, c.RA);
        c.FP = b.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 88u, c.FP);
        c.S7 = b.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 84u, c.S7);
        c.S6 = b.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 80u, c.S6);
        c.S5 = b.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76u, c.S5);
        c.S4 = b.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72u, c.S4);
        c.S3 = b.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68u, c.S3);
        c.S2 = b.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64u, c.S2);
        c.S1 = b.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        c.S0 = b.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        { uint __t = c.SP; c.SP = c.SP + 96u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)96), c.SP, __t); }
    }
}
