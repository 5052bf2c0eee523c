/*
 * Translated MIPS routines act on an emulated CPU context and memory. Three of them check a signed
 * flag byte at a fixed address, look up a stream record through iSNDstreamgetstreamptr, and pass
 * fields of that record plus caller arguments to a stream or sound routine, returning 0, -8 or -10
 * in V0. SetRCnt checks a counter index below 3, fills a 16-byte entry in a table whose base
 * pointer is read from memory, and builds a mode word from flag bits in A2. Entry points marked
 * HookSlot consult __HookSlots first, so an installed hook fully replaces the _Orig body. PgxpCpu
 * calls shadow each register and memory step while Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class nfs4_nfs4
{
#pragma warning disable CS0169
#pragma warning disable CS0219
#pragma warning disable CS0649

    /// <summary>
    /// Forwards A1 to STREAM_setgreedylevel for the stream record found from the untouched A0. V0
    /// is -10 when the flag byte is zero, -8 when iSNDstreamgetstreamptr finds no record, and 0
    /// otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EA68C_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory _m)
    {
        RecompOne.Runtime.Memory.PSMemory m = (RecompOne.Runtime.Memory.PSMemory)_m;
        c.V0 = 2148859904;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The byte is sign-extended, so any nonzero value, including 0x80 to 0xFF, takes the
        // stream path at the branch below.
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 29736);
        // A loaded byte carries no tracked value, so PGXP marks V0 as unknown.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Reserves a 24-byte frame with S0 at +16 and RA at +20, both reloaded at the shared exit
        // label.
        uint _t0_sp=c.SP; c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _t0_sp);
        m.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // A1 is parked in callee-saved S0 because argument registers are not preserved across
        // iSNDstreamgetstreamptr. It comes back as A1 for STREAM_setgreedylevel.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        if (c.V0 != 0) goto L_800EA6F0;
        // RA is saved on both branches so the common exit can reload it without checking which
        // path ran.
        m.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // 4294967286 is -10 as a signed 32-bit value, returned when the flag byte is zero.
        c.V0 = 4294967286;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_800EA734;
    L_800EA6F0:
        m.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // RA gets the guest return address of this call site, as a MIPS jal would set it before
        // the callee runs.
        c.RA = 2148443832;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iSNDstreamgetstreamptr(c, m);
        // A zero result means no stream record exists for A0.
        if (c.V0 == 0) goto L_800EA728;
        // The word at offset 4 of the stream record becomes the first argument.
        c.A0 = m.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148443852;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        STREAM_setgreedylevel(c, m);
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        goto L_800EA734;
    L_800EA728:
        c.V0 = 4294967288;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    L_800EA734:
        c.RA = m.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = m.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint _t5_sp=c.SP; c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _t5_sp);
    }

    /// <summary>
    /// Dispatches through hook slot 1832. A non-null delegate receives the same context and memory
    /// and fully replaces func_800EA6E8_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1832)]
    public static void func_800EA6E8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory _m)
    {
        var __hook = __HookSlots[1832];
        if (__hook is not null) { __hook(c, _m); return; }
        func_800EA6E8_Orig(c, _m);
    }

    /// <summary>
    /// Same flow as func_800EA68C_Orig, but calls STREAM_setgreedystate: -10 when the flag byte is
    /// zero, -8 when no record exists, and 0 after the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EA6E8_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory _m)
    {
        RecompOne.Runtime.Memory.PSMemory m = (RecompOne.Runtime.Memory.PSMemory)_m;
        c.V0 = 2148859904;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 29736);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint _t0_sp=c.SP; c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _t0_sp);
        m.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the caller's A1 across the lookup so it can be passed on as A1.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        if (c.V0 != 0) goto L_800EA720;
        m.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.V0 = 4294967286;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_800EA764;
    L_800EA720:
        m.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.RA = 2148443924;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iSNDstreamgetstreamptr(c, m);
        if (c.V0 == 0) goto L_800EA758;
        // The record word at offset 4 is the first argument of STREAM_setgreedystate.
        c.A0 = m.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148443944;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        STREAM_setgreedystate(c, m);
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        goto L_800EA764;
    L_800EA758:
        c.V0 = 4294967288;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    L_800EA764:
        c.RA = m.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = m.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint _t4_sp=c.SP; c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _t4_sp);
    }

    /// <summary>
    /// Hook slot 1833. An installed delegate runs instead of SNDSTRM_autovol_Orig, never in
    /// addition to it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1833)]
    public static void SNDSTRM_autovol(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory _m)
    {
        var __hook = __HookSlots[1833];
        if (__hook is not null) { __hook(c, _m); return; }
        SNDSTRM_autovol_Orig(c, _m);
    }

    /// <summary>
    /// With the flag set and a record found, stores the low byte of A2 at record offset 84. It then
    /// calls SNDautovol with the record word at offset 8, A1 divided by 10, and A2, and returns 0.
    /// The failure codes are -10 and -8, as in the stream setters.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SNDSTRM_autovol_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory _m)
    {
        RecompOne.Runtime.Memory.PSMemory m = (RecompOne.Runtime.Memory.PSMemory)_m;
        c.V0 = 2148859904;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = (uint)(sbyte)m.ReadU8(c.V0 - 29736);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 32-byte frame: S0 at +16, S1 at +20, RA at +24. S0 and S1 carry A1 and A2 across the
        // lookup call.
        uint _t0_sp=c.SP; c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _t0_sp);
        m.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        m.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        if (c.V0 != 0) goto L_800EA884;
        m.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        c.V0 = 4294967286;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_800EA9A0;
    L_800EA884:
        m.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        c.RA = 2148444024;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iSNDstreamgetstreamptr(c, m);
        // V1 keeps the record pointer because V0 is reused for the multiplier below.
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        if (c.V1 == 0) goto L_800EA95C;
        // Together with the OR below, this forms 0x66666667. Multiplying by it, taking HI,
        // shifting right by 2 and subtracting the sign word divides S0 by 10, truncating toward
        // zero.
        c.V0 = 1717960704u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint _t384_v0=c.V0;
        c.V0 = c.V0 | 26215u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 26215, c.V0, _t384_v0);
        // For S0 = 100, the product is 171798691900, HI = 40, 40 >> 2 = 10, and the sign is 0, so
        // A1 = 10. For S0 = -25, HI = -11, -11 >> 2 = -3, and the sign is -1, so A1 = -2.
        ulong _t387 = (ulong)((long)(int)c.S0 * (int)c.V0);
        c.LO = (uint)_t387;
        c.HI = (uint)(_t387 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 2, c.HI, c.LO, c.S0, c.V0, true);
        // The result is 0 for non-negative S0 and -1 for negative S0. Subtracting it corrects the
        // floor quotient toward zero.
        c.A1 = (uint)((int)c.S0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 16, 31, c.A1, c.S0);
        c.A0 = m.ReadU32(c.V1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 8, c.A0);
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        // Only the low byte of A2 goes into the record, and it is written before SNDautovol runs.
        // A2 itself is passed in full.
        m.WriteU8(c.V1 + 84, (byte)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 84, c.S1);
        c.A3 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
        c.V0 = (uint)((int)c.A3 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 2, c.V0, c.A3);
        uint _t430_v0=c.V0, _t431_a1=c.A1;c.A1 = _t430_v0 - _t431_a1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, _t430_v0, _t431_a1);
        c.RA = 2148444076;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SNDautovol(c, m);
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        goto L_800EA9A0;
    L_800EA95C:
        c.V0 = 1717960704u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // -8 as a signed value for a missing stream record.
        c.V0 = 4294967288;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    L_800EA9A0:
        c.RA = m.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = m.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = m.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint _t5_sp=c.SP; c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _t5_sp);
    }

    /// <summary>
    /// Hook slot 1834. An installed delegate fully replaces SetRCnt_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1834)]
    public static void SetRCnt(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory _m)
    {
        var __hook = __HookSlots[1834];
        if (__hook is not null) { __hook(c, _m); return; }
        SetRCnt_Orig(c, _m);
    }

    /// <summary>
    /// Sets up counter entry A0 (low 16 bits) in a table of 16-byte entries. Indexes 3 and above
    /// return 0 and write nothing. Otherwise, offset 4 is cleared, offset 8 gets the low 16 bits of
    /// A1, offset 4 gets a mode word derived from A2, and V0 returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetRCnt_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory _m)
    {
        RecompOne.Runtime.Memory.PSMemory m = (RecompOne.Runtime.Memory.PSMemory)_m;
        // Masking leaves a non-negative value, so the signed test below rejects, for example,
        // 65535 as well as 3.
        c.T0 = c.A0 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 4, 65535, c.T0, c.A0);
        c.V0 = (uint)((int)c.T0 < 3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, 3, c.V0, c.T0);
        if (c.V0 == 0) goto L_800EAA38;
        // 72 is the starting mode word for every index. The branches below replace it or OR bits
        // into it.
        c.A3 = 72;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        goto L_800EAA44;
    L_800EAA38:
        c.A3 = 72;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        goto L_800EABB4;
    L_800EAA44:
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The table base pointer is read from memory, and the entry address is base + index * 16.
        c.V0 = m.ReadU32(c.V0 + 18344);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18344, c.V0);
        uint _t541_t0=c.T0;
        c.V1 = c.T0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 4, c.V1, _t541_t0);
        uint _t542_v1=c.V1, _t543_v0=c.V0;
        c.V1 = _t542_v1 + _t543_v0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t542_v1, _t543_v0);
        c.V0 = (uint)(c.T0 < 2u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 8, 2, c.V0, c.T0);
        // Offset 4 is zeroed before offset 8 is written. It receives the finished mode word only
        // at the end.
        m.WriteU16(c.V1 + 4, (ushort)0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 4, 0);
        m.WriteU16(c.V1 + 8, (ushort)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V1 + 8, c.A1);
        if (c.V0 == 0) goto L_800EAB38;
        // Indexes 0 and 1: flag value 16 in A2 replaces the base word with 73.
        c.V0 = c.A2 & 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 16, c.V0, c.A2);
        if (c.V0 == 0) goto L_800EAAF0;
        c.V0 = c.A2 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 1, c.V0, c.A2);
        c.A3 = 73;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        goto L_800EAB00;
    L_800EAAF0:
        c.V0 = c.A2 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 1, c.V0, c.A2);
    L_800EAB00:
        if (c.V0 == 0) goto L_800EAB08;
        c.V0 = c.A2 & 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 4096, c.V0, c.A2);
        goto L_800EAB88;
    L_800EAB08:
        c.V0 = c.A2 & 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 4096, c.V0, c.A2);
        uint _t550_a3=c.A3;
        // A clear flag value 1 ORs in 256. For example, index 0 with A2 = 16 gives 73 | 256 = 329.
        c.A3 |= 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 256, c.A3, _t550_a3);
        goto L_800EAB88;
    L_800EAB38:
        c.V0 = c.A2 & 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 16, c.V0, c.A2);
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.T0 == c.V0) goto L_800EAB48;
        c.V0 = c.A2 & 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 4096, c.V0, c.A2);
        goto L_800EAB88;
    L_800EAB48:
        c.V0 = c.A2 & 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 4096, c.V0, c.A2);
        c.V0 = c.A2 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 1, c.V0, c.A2);
        if (c.V0 == 0) goto L_800EAB7C;
        c.V0 = c.A2 & 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 4096, c.V0, c.A2);
        goto L_800EAB88;
    L_800EAB7C:
        c.V0 = c.A2 & 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 4096, c.V0, c.A2);
        // For example, index 2 with A2 = 0 ends with mode word 584.
        c.A3 = 584;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    L_800EAB88:
        if (c.V0 == 0) goto L_800EAB9C;
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint _t552_a3=c.A3;
        c.A3 |= 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 16, c.A3, _t552_a3);
        goto L_800EABA4;
    L_800EAB9C:
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    L_800EABA4:
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = m.ReadU32(c.A0 + 18344);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 18344, c.A0);
        uint _t555_t0=c.T0;
        c.V1 = c.T0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 4, c.V1, _t555_t0);
        uint _t556_v1=c.V1, _t557_a0=c.A0;
        c.V1 = _t556_v1 + _t557_a0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _t556_v1, _t557_a0);
        // Only the low 16 bits of the mode word are stored at entry offset 4.
        m.WriteU16(c.V1 + 4, (ushort)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.V1 + 4, c.A3);
    L_800EABB4:
        ;
    }

    /// <summary>
    /// Hook slot 1835. Without a hook, GetRCnt_Orig runs with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1835)]
    public static void GetRCnt(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hook = __HookSlots[1835];
        if (__hook is not null) { __hook(c, m); return; }
        GetRCnt_Orig(c, m);
    }
}
