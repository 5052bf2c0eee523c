/*
 * Prepares one movie for streaming from the CD. Movie_Load__Fc_Orig takes a movie index in A0,
 * resets some globals near 0x80050000, reads per-movie values from several parallel tables indexed
 * by the low byte of A0, and formats a file name into a stack buffer with sprintf. CdSearchFile
 * then looks up that name. Only when the lookup succeeds does the code copy the file position into
 * a CdlLOC global, set up the stream with strSetDefDecEnv, strInit and strNextVlc, and set the
 * word at +12708 to 1. Each guest MIPS step runs on CpuContext registers and, when
 * Pgxp.CpuTracking is on, is mirrored to PgxpCpu using MIPS register numbers (29 = SP, 16–18 =
 * S0–S2, 31 = RA).
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

#pragma warning disable IDE1006

namespace Recompiled
    {
    public static partial class nfs4_front
    {
    /// <summary>
    /// The 136-byte frame holds saved S0, S1, S2 and RA at +120, +124, +128 and +132. The CdlFILE
    /// filled by CdSearchFile sits at +16, and the name buffer starts at +40, which leaves it 80
    /// bytes before the saved S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Movie_Load__Fc_Orig( CpuContext c, IMemory m)
    {
    var ps = (PSMemory)m;
        var sp = c.SP;
        c.SP = c.SP - 136;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-136), c.SP, sp);
        ps.WriteU32(c.SP + 120, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 120, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // These globals are cleared on every call, before anything can fail. If the file is not
        // found they keep these zeroed values, and +12708 stays 0.
        ps.WriteU32(c.V0 + 12708, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 12708, 0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU32(c.V0 + 12716, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 12716, 0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU32(c.V0 + 12712, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 12712, 0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU16(c.V0 + 11968, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 11968, 0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S1, S2 and RA are saved to the frame before the first call so they can be restored in
        // the epilogue. S2 = 1 serves both as the value stored at +12720 and as the shift amount
        // used later.
        ps.WriteU32(c.SP + 128, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 128, c.S2);
        c.S2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        ps.WriteU32(c.SP + 132, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 132, c.RA);
        ps.WriteU32(c.SP + 124, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 124, c.S1);
        ps.WriteU32(c.V0 + 12720, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0 + 12720, c.S2);
        c.RA = 2147798700;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // RA is set only to mirror the guest call. The C# call returns normally, so execution
        // always continues with the next line.
        nfs4_nfs4.ResetCallback_nfs4(c, m);
    {
        var t0 = c.SP;
        c.A0 = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)40), c.A0, t0);
    }
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    {
        var t0 = c.V0;
        c.V0 = c.V0 + 11880;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)11880), c.V0, t0);
    }
    {
        var t0 = c.S0;
        // Only the low byte of the index is used. Word tables are indexed with S1 = index*4 and
        // halfword tables with S0 = index*2. For example, A0 = 3 reads the word at base+11892 and
        // the halfword at base+11906.
        c.S0 = c.S0 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 255, c.S0, t0);
    }
    {
        var t0 = c.S0;
        c.S1 = c.S0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 16, 2, c.S1, t0);
    }
    {
        var a = c.S1;
        var b = c.V0;
        c.V0 = a + b;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, a, b);
    }
        c.A1 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A2 = ps.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
    {
        var t0 = c.A1;
        c.A1 = c.A1 + 10084;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)10084), c.A1, t0);
    }
        c.RA = 2147798740;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The arguments are the destination buffer SP+40, a format string at 0x80010000+10084, and
        // the word taken from the 11880 table. The resulting string is the name passed to
        // CdSearchFile.
        nfs4_nfs4.sprintf(c, m);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU32(c.V0 + 12700, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 12700, 0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    {
        var t0 = c.V0;
        c.V0 = c.V0 + 11900;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)11900), c.V0, t0);
    }
    {
        var a = c.S2;
        var b = c.S0;
        // S2 is still 1 here, so S0 becomes index*2 and is used as the byte offset into the
        // halfword tables at 11900, 11944 and 11932.
        c.S0 = b << (int)(a & 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, (int)a & 31, c.S0, b);
    }
    {
        var a = c.S0;
        var b = c.V0;
        c.V0 = a + b;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, a, b);
    }
        // The halfword is sign-extended before 1 is subtracted. A table value of 0 therefore
        // stores 0xFFFFFFFF at +12704, and a value of 5 stores 4.
        c.V0 = (uint)(short)ps.ReadU16(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    {
        var t0 = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, t0);
    }
        ps.WriteU32(c.V1 + 12704, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12704, c.V0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    {
        var t0 = c.V0;
        c.V0 = c.V0 + 11912;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)11912), c.V0, t0);
    }
    {
        var a = c.S1;
        var b = c.V0;
        c.S1 = a + b;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, a, b);
    }
        // A0 keeps this word from the 11912 table after it is stored at +12692. The branch further
        // down tests that same value.
        c.A0 = ps.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU32(c.V0 + 12692, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 12692, c.A0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    {
        var t0 = c.V0;
        c.V0 = c.V0 + 11944;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)11944), c.V0, t0);
    }
    {
        var a = c.S0;
        var b = c.V0;
        c.V0 = a + b;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, a, b);
    }
        // ReadU16 is not sign-extended here, but only the low 16 bits are written to +12698, so
        // the result is the same either way.
        c.V1 = ps.ReadU16(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU16(c.V0 + 12698, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 12698, c.V1);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    {
        var t0 = c.V0;
        c.V0 = c.V0 + 11932;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)11932), c.V0, t0);
    }
    {
        var a = c.S0;
        var b = c.V0;
        c.S0 = a + b;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, a, b);
    }
        c.V1 = ps.ReadU16(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU16(c.V0 + 12696, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 12696, c.V1);
        // A non-zero 11912 entry writes 3, 2, 3 to the halfwords at +12684, +12686 and +12688. A
        // zero entry writes 1, 1, 2 instead, with the 1s taken from S2.
        if (c.A0 != 0)
        {
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        ps.WriteU16(c.V0 + 12684, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 12684, c.A0);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU16(c.V1 + 12686, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 12686, c.V0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU16(c.V0 + 12688, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 12688, c.A0);
        }
        else
        {
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU16(c.V0 + 12684, (ushort)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.V0 + 12684, c.S2);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        ps.WriteU16(c.V0 + 12686, (ushort)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.V0 + 12686, c.S2);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU16(c.V1 + 12688, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 12688, c.V0);
        }
    {
        var t0 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t0);
    }
    {
        var t0 = c.SP;
        c.A1 = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)40), c.A1, t0);
    }
        c.RA = 2147798932;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The arguments are the CdlFILE at SP+16 and the name at SP+40. A zero return means the
        // file was not found; the code then skips all stream setup and goes straight to the
        // epilogue.
        nfs4_nfs4.CdSearchFile(c, m);
        if (c.V0 == 0)
        {
        c.S1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        }
        else
        {
        // S1 points to the decoder environment at base+12728. It is passed to strSetDefDecEnv and
        // later to strNextVlc.
        c.S1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
    {
        var t0 = c.S1;
        c.S1 = c.S1 + 12728;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)12728), c.S1, t0);
    }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // The first three bytes of the CdlFILE, its position as minute, second and sector, are
        // copied byte for byte into the CdlLOC at base+12680. The reads are interleaved with the
        // writes, but the destination ends up holding bytes 0, 1 and 2 in the same order.
        c.V0 = ps.ReadU8(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = ps.ReadU8(c.SP + 18);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.S0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        ps.WriteU8(c.S0 + 12680, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 12680, c.V0);
        c.V0 = ps.ReadU8(c.SP + 17);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    {
        var t0 = c.S0;
        c.S0 = c.S0 + 12680;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)12680), c.S0, t0);
    }
        ps.WriteU8(c.S0 + 2, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.V1);
        ps.WriteU8(c.S0 + 1, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, c.V0);
        c.RA = 2147798984;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        strSetDefDecEnv__FP6DECENV(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // Builds 0x0FFFFFFF: (short)4095 << 16 gives 0x0FFF0000, and OR-ing in 65535 fills the low
        // half.
        c.A1 = unchecked((uint)((short)4095 << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
    {
        var t0 = c.A1;
        c.A1 = c.A1 | 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 65535, c.A1, t0);
    }
        c.A2 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
    {
        // The third argument is 0x80050000 − 10976 = 0x8004D520, a guest address. The fourth
        // argument, A3, is zero.
        var t0 = c.A2;
        c.A2 = c.A2 - 10976;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)-10976), c.A2, t0);
    }
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.RA = 2147799012;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        strInit__FP6CdlLOCiPFe_vT2(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2147799020;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        strNextVlc__FP6DECENV(c, m);
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // This is the only place +12708 is set to 1. Since it was cleared at entry, it reads 1
        // after the call only if the file was found and the stream calls ran.
        ps.WriteU32(c.V1 + 12708, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12708, c.V0);
        }
        // Both branches join here. The registers saved at entry are reloaded and the 136-byte
        // frame is released, so the caller gets back S0–S2, RA and SP unchanged.
        c.RA = ps.ReadU32(c.SP + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 132, c.RA);
        c.S2 = ps.ReadU32(c.SP + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 128, c.S2);
        c.S1 = ps.ReadU32(c.SP + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 124, c.S1);
        c.S0 = ps.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 120, c.S0);
    {
        var t0 = c.SP;
        c.SP = c.SP + 136;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)136), c.SP, t0);
    }
    }
    
    /// <summary>
    /// If a hook is registered in slot 851, it runs instead of the next-frame routine and the
    /// routine is skipped. Otherwise Movie_NextFrame__Fv_Orig runs with the same context and
    /// memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(851)]
    public static void Movie_NextFrame__Fv(CpuContext c, IMemory m)
    {
        var __s = __HookSlots[851];
        if (__s != null) { __s(c, m); return; }
        Movie_NextFrame__Fv_Orig(c, m);
    }
    
    }
    }
#pragma warning restore IDE1006
