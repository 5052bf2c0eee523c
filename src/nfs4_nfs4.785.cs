/*
 * Two guest routines that share one CpuContext and one memory. The first is a smoke-facet builder.
 * It reads a source record through A0, writes a 16-byte header and four vertices into an output
 * record at A1, and adds to a halfword taken from a third record at A2. The second is a dispatcher
 * for ThickenXZ that runs a registered override instead of the original body. Arguments and
 * results travel in guest registers, so callees such as fixedmult and intsin take A0/A1 and return
 * in V0. The builder keeps the values it needs across those calls in S0–S5, after saving the
 * caller's copies in its 48-byte frame. When Pgxp.CpuTracking is on, each register or memory step
 * is followed by a matching PGXP call, so precision tracking follows the same data flow.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Guest arguments: A0 is the source record, A1 is the output record and A2 is a third record.
    /// From the source it reads byte +3, the word at +8, the centre halfwords at +48/+50/+52 and
    /// the index word at +56.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Sfx_BuildSmokeFacet__FP17Souffle_tISouffleP10sfxsouffleP12Draw_tPixMap_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var sp = c.SP;
        // Opens a 48-byte frame. S0–S5 and RA are saved at SP+16..SP+40 and restored before SP is
        // put back, so the caller's values survive the calls below.
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(GuestReg.Sp, GuestReg.Sp, unchecked((short)(-48)), c.SP, sp);
        }
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(GuestReg.S3, c.SP + 28u, c.S3);
        }
        // The argument pointers are copied into S3, S4 and S5 because A0 and A1 are reused to pass
        // arguments to every call below.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(GuestReg.S3, GuestReg.A0, c.S3);
        }
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(GuestReg.S4, c.SP + 32u, c.S4);
        }
        c.S4 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(GuestReg.S4, GuestReg.A1, c.S4);
        }
        mem.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(GuestReg.S5, c.SP + 36u, c.S5);
        }
        c.S5 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(GuestReg.S5, GuestReg.A2, c.S5);
        }
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(GuestReg.S2, c.SP + 24u, c.S2);
        }
        // S2 starts at 31 and is used twice: first as the base of the scale factor, then as the
        // base of the value added to the A2 halfword.
        c.S2 = 31u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(GuestReg.S2, c.S2);
        }
        mem.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(GuestReg.Ra, c.SP + 40u, c.RA);
        }
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(GuestReg.S1, c.SP + 20u, c.S1);
        }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(GuestReg.S0, c.SP + 16u, c.S0);
        }
        // Byte +3 is loaded zero-extended. PGXP does not follow byte loads, so the register is
        // marked invalid.
        c.S0 = mem.ReadU8(c.S3 + 3u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(GuestReg.S0);
        }
        c.A0 = mem.ReadU32(c.S3 + 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(GuestReg.A0, c.S3 + 8u, c.A0);
        }
        var sp_52 = c.S2;
        var v1 = c.S0;
        // Computes scale = (31 − b) * 4 + 38. For example, b = 0 gives 162 and b = 31 gives 38,
        // and each step in b changes the scale by 4. The scale stays in S0 because it is the
        // second argument to both fixedmult calls.
        c.S0 = sp_52 - v1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(GuestReg.S0, GuestReg.S2, GuestReg.S0, c.S0, sp_52, v1);
        }
        var v1_57 = c.S0;
        c.S0 = c.S0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(GuestReg.S0, GuestReg.S0, (byte)(2), c.S0, v1_57);
        }
        var sp_59 = c.S0;
        c.S0 = c.S0 + 38u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(GuestReg.S0, GuestReg.S0, unchecked((short)(38)), c.S0, sp_59);
        }
        // RA is set to the return address the guest call would push, so a callee that saves or
        // reads RA sees the guest value. The C# call itself returns normally.
        c.RA = 2148392440u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(GuestReg.Ra, c.RA);
        }
        // func_800F2618 gets the word at +8 in A0 and returns in V0. That result is then
        // multiplied by the scale through fixedmult.
        func_800F2618(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(GuestReg.A0, GuestReg.V0, c.A0);
        }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(GuestReg.A1, GuestReg.S0, c.A1);
        }
        c.RA = 2148392452u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(GuestReg.Ra, c.RA);
        }
        fixedmult(c, m);
        // A0 is reloaded from the record because the calls just made may have overwritten it.
        c.A0 = mem.ReadU32(c.S3 + 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(GuestReg.A0, c.S3 + 8u, c.A0);
        }
        // The first scaled product, called c below, is moved to S1 before intsin overwrites V0.
        c.S1 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(GuestReg.S1, GuestReg.V0, c.S1);
        }
        c.RA = 2148392464u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(GuestReg.Ra, c.RA);
        }
        // intsin of the same word, scaled by the same factor, leaves s in V0. No code before the
        // last corner writes V0, so V0 keeps s as the second offset until then.
        intsin(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(GuestReg.A0, GuestReg.V0, c.A0);
        }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(GuestReg.A1, GuestReg.S0, c.A1);
        }
        c.RA = 2148392476u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(GuestReg.Ra, c.RA);
        }
        fixedmult(c, m);
        // Writes four corners as x, y, z halfwords at output +16, +24, +32 and +40 (stride 8),
        // around the centre taken from source +48/+50/+52. The corners are (x−s, y+c), (x+c, y+s),
        // (x+s, y−c) and (x−c, y−s). Each offset is the previous one turned a quarter-turn, so the
        // corners form a square rotated by the input word. Example: c = 10, s = 0 and centre (100,
        // 50) give (100,60), (110,50), (100,40), (90,50).
        c.V1 = mem.ReadU16(c.S3 + 48u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(GuestReg.V1, c.S3 + 48u, c.V1);
        }
        var v1_129 = c.V1;
        var v0 = c.V0;
        c.V1 = v1_129 - v0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(GuestReg.V1, GuestReg.V1, GuestReg.V0, c.V1, v1_129, v0);
        }
        // Only the low 16 bits of each sum are stored, so a coordinate that leaves the 16-bit
        // range wraps.
        mem.WriteU16(c.S4 + 16u, (ushort)(c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(GuestReg.V1, c.S4 + 16u, c.V1);
        }
        c.V1 = mem.ReadU16(c.S3 + 50u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(GuestReg.V1, c.S3 + 50u, c.V1);
        }
        var v1_143 = c.V1;
        var v1_144 = c.S1;
        c.V1 = v1_143 + v1_144;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(GuestReg.V1, GuestReg.V1, GuestReg.S1, c.V1, v1_143, v1_144);
        }
        mem.WriteU16(c.S4 + 18u, (ushort)(c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(GuestReg.V1, c.S4 + 18u, c.V1);
        }
        c.V1 = mem.ReadU16(c.S3 + 52u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(GuestReg.V1, c.S3 + 52u, c.V1);
        }
        // z is copied unchanged into every corner, so all four corners lie in one plane of
        // constant z.
        mem.WriteU16(c.S4 + 20u, (ushort)(c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(GuestReg.V1, c.S4 + 20u, c.V1);
        }
        c.V1 = mem.ReadU16(c.S3 + 48u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(GuestReg.V1, c.S3 + 48u, c.V1);
        }
        var v1_183 = c.V1;
        var v1_184 = c.S1;
        c.V1 = v1_183 + v1_184;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(GuestReg.V1, GuestReg.V1, GuestReg.S1, c.V1, v1_183, v1_184);
        }
        mem.WriteU16(c.S4 + 24u, (ushort)(c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(GuestReg.V1, c.S4 + 24u, c.V1);
        }
        c.V1 = mem.ReadU16(c.S3 + 50u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(GuestReg.V1, c.S3 + 50u, c.V1);
        }
        var v1_198 = c.V1;
        var v0_199 = c.V0;
        c.V1 = v1_198 + v0_199;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(GuestReg.V1, GuestReg.V1, GuestReg.V0, c.V1, v1_198, v0_199);
        }
        mem.WriteU16(c.S4 + 26u, (ushort)(c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(GuestReg.V1, c.S4 + 26u, c.V1);
        }
        c.V1 = mem.ReadU16(c.S3 + 52u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(GuestReg.V1, c.S3 + 52u, c.V1);
        }
        mem.WriteU16(c.S4 + 28u, (ushort)(c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(GuestReg.V1, c.S4 + 28u, c.V1);
        }
        c.V1 = mem.ReadU16(c.S3 + 48u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(GuestReg.V1, c.S3 + 48u, c.V1);
        }
        var v1_239 = c.V1;
        var v0_240 = c.V0;
        c.V1 = v1_239 + v0_240;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(GuestReg.V1, GuestReg.V1, GuestReg.V0, c.V1, v1_239, v0_240);
        }
        mem.WriteU16(c.S4 + 32u, (ushort)(c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(GuestReg.V1, c.S4 + 32u, c.V1);
        }
        c.V1 = mem.ReadU16(c.S3 + 50u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(GuestReg.V1, c.S3 + 50u, c.V1);
        }
        var v1_254 = c.V1;
        var v1_255 = c.S1;
        c.V1 = v1_254 - v1_255;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(GuestReg.V1, GuestReg.V1, GuestReg.S1, c.V1, v1_254, v1_255);
        }
        mem.WriteU16(c.S4 + 34u, (ushort)(c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(GuestReg.V1, c.S4 + 34u, c.V1);
        }
        c.V1 = mem.ReadU16(c.S3 + 52u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(GuestReg.V1, c.S3 + 52u, c.V1);
        }
        mem.WriteU16(c.S4 + 36u, (ushort)(c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(GuestReg.V1, c.S4 + 36u, c.V1);
        }
        c.V1 = mem.ReadU16(c.S3 + 48u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(GuestReg.V1, c.S3 + 48u, c.V1);
        }
        var v1_295 = c.V1;
        var v1_296 = c.S1;
        c.V1 = v1_295 - v1_296;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(GuestReg.V1, GuestReg.V1, GuestReg.S1, c.V1, v1_295, v1_296);
        }
        mem.WriteU16(c.S4 + 40u, (ushort)(c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(GuestReg.V1, c.S4 + 40u, c.V1);
        }
        c.V1 = mem.ReadU16(c.S3 + 50u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(GuestReg.V1, c.S3 + 50u, c.V1);
        }
        var v1_310 = c.V1;
        var v0_311 = c.V0;
        c.V1 = v1_310 - v0_311;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(GuestReg.V1, GuestReg.V1, GuestReg.V0, c.V1, v1_310, v0_311);
        }
        mem.WriteU16(c.S4 + 42u, (ushort)(c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(GuestReg.V1, c.S4 + 42u, c.V1);
        }
        // The last corner's z is loaded through V0. From here on s is no longer needed.
        c.V0 = mem.ReadU16(c.S3 + 52u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(GuestReg.V0, c.S3 + 52u, c.V0);
        }
        mem.WriteU16(c.S4 + 44u, (ushort)(c.V0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(GuestReg.V0, c.S4 + 44u, c.V0);
        }
        // Byte +3 is read again because S0 now holds the scale. S2 becomes (31 − b) >> 1 with an
        // arithmetic shift. For example, b = 0 gives 15, b = 30 gives 0, and b = 33 gives −1
        // because the shift keeps the sign.
        c.V0 = mem.ReadU8(c.S3 + 3u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(GuestReg.V0);
        }
        var s2 = c.S2;
        var v0_327 = c.V0;
        c.S2 = s2 - v0_327;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(GuestReg.S2, GuestReg.S2, GuestReg.V0, c.S2, s2, v0_327);
        }
        var s2_331 = c.S2;
        c.S2 = (uint)((int)c.S2 >> 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(GuestReg.S2, GuestReg.S2, (byte)(1), c.S2, s2_331);
        }
        var s2_333 = c.S2;
        // A signed compare against 16: any result of 16 or more is replaced by 15, and negative
        // results pass through unchanged.
        c.V0 = (uint)(((int)c.S2 < 16) ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(GuestReg.V0, GuestReg.S2, (short)(16), c.V0, s2_333);
        }
        if (c.V0 == 0u)
        {
            c.S2 = 15u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(GuestReg.S2, c.S2);
            }
        }
        // Word +56 indexes a table of 32-bit pointers. The lui/addi pair builds the table base,
        // and the index is shifted left by 2 to become a byte offset. For example, index 3 reads
        // the pointer at base + 12.
        c.V0 = mem.ReadU32(c.S3 + 56u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(GuestReg.V0, c.S3 + 56u, c.V0);
        }
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(GuestReg.V1, c.V1);
        }
        var v1_352 = c.V1;
        c.V1 = c.V1 - 6964u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(GuestReg.V1, GuestReg.V1, unchecked((short)(-6964)), c.V1, v1_352);
        }
        var v0_358 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(GuestReg.V0, GuestReg.V0, (byte)(2), c.V0, v0_358);
        }
        var v0_361 = c.V0;
        var v1_362 = c.V1;
        c.V0 = v0_361 + v1_362;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(GuestReg.V0, GuestReg.V0, GuestReg.V1, c.V0, v0_361, v1_362);
        }
        // The pointer read from the table addresses a 16-byte block that is copied into the output
        // header.
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(GuestReg.V0, c.V0, c.V0);
        }
        // Each left/right pair assembles one 32-bit word from an address that need not be word
        // aligned. The words at +0, +4, +8 and +12 land in A3, T0, T1 and T2. PGXP cannot follow
        // these partial loads, so each target is marked invalid.
        c.A3 = mem.ReadWordLeft(c.A3, c.V0 + 3u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(GuestReg.A3);
        }
        c.A3 = mem.ReadWordRight(c.A3, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(GuestReg.A3);
        }
        c.T0 = mem.ReadWordLeft(c.T0, c.V0 + 7u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(GuestReg.T0);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.V0 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(GuestReg.T0);
        }
        c.T1 = mem.ReadWordLeft(c.T1, c.V0 + 11u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(GuestReg.T1);
        }
        c.T1 = mem.ReadWordRight(c.T1, c.V0 + 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(GuestReg.T1);
        }
        c.T2 = mem.ReadWordLeft(c.T2, c.V0 + 15u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(GuestReg.T2);
        }
        c.T2 = mem.ReadWordRight(c.T2, c.V0 + 12u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(GuestReg.T2);
        }
        // Stores the four words at output +0..+15 with the matching unaligned pairs, so the copy
        // works for any alignment of the output. All four words are read before any is written, so
        // an overlapping source is copied as it was before the stores.
        mem.WriteWordLeft(c.S4 + 3u, c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S4 + 3u, c.A3);
        }
        mem.WriteWordRight(c.S4, c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S4, c.A3);
        }
        mem.WriteWordLeft(c.S4 + 7u, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S4 + 7u, c.T0);
        }
        mem.WriteWordRight(c.S4 + 4u, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S4 + 4u, c.T0);
        }
        mem.WriteWordLeft(c.S4 + 11u, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S4 + 11u, c.T1);
        }
        mem.WriteWordRight(c.S4 + 8u, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S4 + 8u, c.T1);
        }
        mem.WriteWordLeft(c.S4 + 15u, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S4 + 15u, c.T2);
        }
        mem.WriteWordRight(c.S4 + 12u, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S4 + 12u, c.T2);
        }
        // Output +2 receives the halfword at A2 +2 plus S2. This step must follow the block copy,
        // which writes bytes +2..+3 and would otherwise overwrite it. Example: 100 with S2 = 15
        // stores 115.
        c.V0 = mem.ReadU16(c.S5 + 2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(GuestReg.V0, c.S5 + 2u, c.V0);
        }
        var v0_470 = c.V0;
        var s2_471 = c.S2;
        c.V0 = v0_470 + s2_471;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(GuestReg.V0, GuestReg.V0, GuestReg.S2, c.V0, v0_470, s2_471);
        }
        mem.WriteU16(c.S4 + 2u, (ushort)(c.V0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(GuestReg.V0, c.S4 + 2u, c.V0);
        }
        // Restores RA and S0–S5 from the frame and releases the 48 bytes, so the caller gets its
        // saved registers back. A, T and V registers keep the values left above.
        c.RA = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(GuestReg.Ra, c.SP + 40u, c.RA);
        }
        c.S5 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(GuestReg.S5, c.SP + 36u, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(GuestReg.S4, c.SP + 32u, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(GuestReg.S3, c.SP + 28u, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(GuestReg.S2, c.SP + 24u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(GuestReg.S1, c.SP + 20u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(GuestReg.S0, c.SP + 16u, c.S0);
        }
        var sp_488 = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(GuestReg.Sp, GuestReg.Sp, (short)(48), c.SP, sp_488);
        }
        return;
    }
    /// <summary>
    /// Dispatcher for hook slot 1593. A non-null delegate in that slot replaces the routine
    /// completely and the original body is skipped. A null slot falls through to the _Orig body
    /// with the same context and memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1593)]
    public static void Sfx_ThickenXZ__FP7SVECTORP8coorddefN21(CpuContext c, IMemory m)
    {
        // The slot is read once into a local, so the null check and the call use the same delegate
        // even if the table entry changes in between.
        var slot = __HookSlots[1593];
        if (slot != null)
        {
            slot(c, m);
            return;
        }
        Sfx_ThickenXZ__FP7SVECTORP8coorddefN21_Orig(c, m);
    }
}

// MIPS register numbers for the PGXP calls in this file.
file static class GuestReg { public const int V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, T0 = 8, T1 = 9, T2 = 10, S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, S5 = 21, Sp = 29, Ra = 31; }
