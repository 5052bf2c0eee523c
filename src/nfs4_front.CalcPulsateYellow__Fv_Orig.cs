/*
 * Computes pulsing fade and flare values on an emulated CPU context. Each routine reads its
 * arguments from CpuContext registers and writes results back to registers or memory. It uses
 * IMemory, cast to PSMemory, for its stack frame and globals, and mirrors each register step to
 * PgxpCpu when Pgxp.CpuTracking is set. CalcPulsateYellow__Fv_Orig folds a global counter into a
 * triangle value and stores the result of CalcFadeVal__Fii in another global.
 * DrawLeftFlare__FiiiRi_Orig advances a counter owned by the caller, derives an intensity from it
 * and, when that is positive, draws through Flare_2DHalo__Fiiiii and DrawShapeExtended. The hooked
 * wrappers run a delegate from __HookSlots in place of the body when one is set.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front {

[MethodImpl(MethodImplOptions.NoInlining)]
public static void CalcPulsateYellow__Fv_Orig(CpuContext c, IMemory m) {
    var b = (PSMemory)m;
    c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // Reads the signed global counter that drives the pulse; only its signed remainder by 128
    // matters below.
    c.V1 = b.ReadU32(c.V0 - 4212u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212u, c.V1);
    var swv2 = c.SP;
    // Opens a 24-byte frame so RA survives the nested call; SP+16 holds it until it is reloaded,
    // just before the frame is released.
    c.SP = unchecked(c.SP - 24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, swv2);
    b.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
    c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
    // Takes the remainder by 128 with truncation toward zero: a negative counter gets 127 added
    // before the arithmetic shift, so the remainder keeps the counter's sign. Example: 300>>7 = 2,
    // 2<<7 = 256, remainder 300-256 = 44.
    if ((int)c.V1 >= 0) {
        c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
    } else {
        c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        var swv3 = c.V1;
        c.V0 = unchecked(c.V1 + 127u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 127, c.V0, swv3);
    }
    var swv4 = c.V0;
    c.A1 = unchecked((uint)((int)c.V0 >> 7)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 7, c.A1, swv4);
    var swv5 = c.A1;
    c.V0 = unchecked(c.A1 << 7); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 7, c.V0, swv5);
    var swv6 = c.A0;
    var swv7 = c.V0;
    c.A1 = unchecked(swv6 - swv7); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 4, 2, c.A1, swv6, swv7);
    var swv8 = c.A1;
    // Folds the remainder into a triangle: values up to 64 pass through, and 65 to 127 become 128
    // minus the value. So 100 gives 28, and the output rises and falls once every 128 counts.
    c.V0 = (int)c.A1 < 65 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 65, c.V0, swv8);
    if (c.V0 != 0u) {
        c.V0 = 128u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
        c.V0 = 128u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint swz1 = c.V0, swz2 = c.A1;
        c.A1 = unchecked(swz1 - swz2); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, swz1, swz2);
    }
    uint acc7 = 0u;
    // The first argument to CalcFadeVal__Fii is this constant; the folded value in A1 is the
    // second.
    c.A0 = 48830u; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 48830, c.A0, acc7);
    // RA gets a fixed value for the call; the saved RA is reloaded straight after, so the caller's
    // return value is preserved.
    c.RA = 2147598572u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CalcFadeVal__Fii(c, m);
    c.RA = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
    c.V1 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // Stores V0 from CalcFadeVal__Fii into a global word; this write is the routine's only output.
    b.WriteU32(c.V1 + 6804u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 6804u, c.V0);
    var addv75 = c.SP;
    c.SP = unchecked(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, addv75);
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(167)]
public static void DrawLeftFlare__FiiiRi(CpuContext c, IMemory m) {
    // A delegate in slot 167 replaces the body for this call and receives the same context and
    // memory; otherwise the _Orig body runs.
    var h = __HookSlots[167]; if (h != null) { h(c, m); return; }
    DrawLeftFlare__FiiiRi_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void DrawLeftFlare__FiiiRi_Orig(CpuContext c, IMemory m) {
    var b = (PSMemory)m;
    var swv9 = c.SP;
    // Reserves 56 bytes: SP+16 to SP+24 carry extra call arguments, and SP+32 to SP+52 save S0 to
    // S4 and RA, all restored before return.
    c.SP = unchecked(c.SP - 56u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, swv9);
    b.WriteU32(c.SP + 48u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48u, c.S4);
    c.S4 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
    c.V0 = 128u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    b.WriteU32(c.SP + 52u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
    b.WriteU32(c.SP + 44u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
    b.WriteU32(c.SP + 40u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
    b.WriteU32(c.SP + 36u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
    // The counter advances by 1 when A1 equals 128 and by 5 otherwise. When A1 differs from 128, a
    // counter at 0 stays at 0 because the incremented value is not stored.
    if (c.A1 != c.V0) {
        b.WriteU32(c.SP + 32u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        c.V0 = b.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
        if (c.V0 == 0u) {
            var swv14 = c.V0;
            c.V0 = unchecked(c.V0 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5, c.V0, swv14);
        } else {
            var swv15 = c.V0;
            c.V0 = unchecked(c.V0 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5, c.V0, swv15);
            b.WriteU32(c.A3, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
        }
    } else {
        b.WriteU32(c.SP + 32u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        c.V0 = b.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
        var swv13 = c.V0;
        c.V0 = unchecked(c.V0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, swv13);
        b.WriteU32(c.A3, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
    }
    c.V0 = b.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
    var swv16 = c.V0;
    // Wraps the counter: a value of 61 or more is reset to 0, so from here it stays in 0 to 60 if
    // it started there.
    c.V0 = (int)c.V0 < 61 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 61, c.V0, swv16);
    if (c.V0 == 0u) {
        b.WriteU32(c.A3, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3, 0u);
    }
    c.A3 = b.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3, c.A3);
    var swv17 = c.A3;
    // Builds a triangle: below 31 it uses the counter, otherwise 60 minus it, and adds the sign
    // bit so the halving rounds toward zero. Example: counter 40 gives 60-40 = 20, 20>>1 = 10,
    // plus 20 = 30. For counters 0 to 60 the result spans 20 to 35.
    c.V0 = (int)c.A3 < 31 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 31, c.V0, swv17);
    if (c.V0 != 0u) {
        c.V0 = 60u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        var swv27 = c.A3;
        c.V0 = unchecked(c.A3 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 31, c.V0, swv27);
        var cue28 = c.A3;
        uint dir29 = c.V0;
        c.V0 = unchecked(cue28 + dir29); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, cue28, dir29);
    } else {
        c.V0 = 60u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint swz3 = c.V0, swz4 = c.A3;
        c.V0 = unchecked(swz3 - swz4); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, swz3, swz4);
        var swv24 = c.V0;
        c.V1 = unchecked(swv24 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, swv24);
        var acc25 = c.V0;
        var swv26 = c.V1;
        c.V0 = unchecked(acc25 + swv26); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, acc25, swv26);
    }
    var emm = c.V0;
    c.S1 = unchecked((uint)((int)c.V0 >> 1)); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 1, c.S1, emm);
    var emn = c.S1;
    c.S1 = unchecked(c.S1 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 20, c.S1, emn);
    var emo = c.S1;
    var emp = c.A1;
    // Scales the triangle by A1, keeping the low word of the signed product.
    var emq = (int)emo * (long)(int)emp; c.LO = (uint)emq; c.HI = (uint)(emq >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 5, c.HI, c.LO, emo, emp, true);
    c.S1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(17, c.S1, c.LO);
    c.V1 = 128u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    var emr = c.V1;
    var ems = c.A2;
    c.V0 = unchecked(emr - ems); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 6, c.V0, emr, ems);
    var emt = c.S1;
    var emu = c.V0;
    // Multiplies by 128 minus A2, so the intensity falls as A2 approaches 128.
    var emv = (int)emt * (long)(int)emu; c.LO = (uint)emv; c.HI = (uint)(emv >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, emt, emu, true);
    c.S2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(18, c.S2, c.LO);
    // S3 is 128 minus A1 on both paths; a negative product gets 127 added so the shift by 7
    // divides by 128 rounding toward zero.
    if ((int)c.S2 >= 0) {
        var emw30 = c.V1;
        var emx31 = c.A1;
        c.S3 = unchecked(emw30 - emx31); if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 3, 5, c.S3, emw30, emx31);
    } else {
        var emy32 = c.V1;
        var emz33 = c.A1;
        c.S3 = unchecked(emy32 - emz33); if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 3, 5, c.S3, emy32, emz33);
        var ena34 = c.S2;
        c.S2 = unchecked(c.S2 + 127u); if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 127, c.S2, ena34);
    }
    var enb35 = c.S3;
    var enc36 = c.A2;
    // S3 becomes the larger of 128-A1 and A2, compared signed, and S1 becomes the product divided
    // by 128. Example: triangle 30, A1 = 64 and A2 = 0 give 30*64*128 >> 7 = 1920.
    c.V0 = (int)enb35 < (int)enc36 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 6, c.V0, enb35, enc36);
    if (c.V0 == 0u) {
        var end = c.S2;
        c.S1 = unchecked((uint)((int)c.S2 >> 7)); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 18, 7, c.S1, end);
    } else {
        var ene = c.S2;
        c.S1 = unchecked((uint)((int)c.S2 >> 7)); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 18, 7, c.S1, ene);
        c.S3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
    }
    // Nothing is drawn when the intensity is zero or negative; the saved registers are still
    // restored.
    if ((int)c.S1 > 0) {
        // Calls func_800B9F58 with 479 and keeps its V0 result in S0, which both draw calls take
        // as their first-argument base.
        c.A0 = 479u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147598808u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800B9F58(c, m);
        c.V1 = 0x55550000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        var enf37 = c.V1;
        c.V1 = unchecked(c.V1 | 0x5556u); if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 21846, c.V1, enf37);
        var eng38 = c.S1;
        c.A3 = unchecked(c.S1 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 17, 1, c.A3, eng38);
        var enh39 = c.A3;
        var eni40 = c.V1;
        // Multiplies twice the intensity by a fixed constant; only the high word, corrected by the
        // sign of the doubled value, is passed on as A3.
        var enj41 = (int)enh39 * (long)(int)eni40; c.LO = (uint)enj41; c.HI = (uint)(enj41 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 3, c.HI, c.LO, enh39, eni40, true);
        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        var enk42 = c.S4;
        c.A1 = unchecked(c.S4 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 20, 5, c.A1, enk42);
        var enl43 = c.S2;
        // A2 is half the intensity, with the sign bit of S2 added first so a negative value would
        // round toward zero.
        c.A2 = unchecked(c.S2 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 18, 31, c.A2, enl43);
        var enm44 = c.S1;
        var enn45 = c.A2;
        c.A2 = unchecked(enm44 + enn45); if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 6, c.A2, enm44, enn45);
        var eno46 = c.A2;
        c.A2 = unchecked((uint)((int)c.A2 >> 1)); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 1, c.A2, eno46);
        c.V0 = 23u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        var enp47 = c.A3;
        c.A3 = unchecked((uint)((int)c.A3 >> 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 31, c.A3, enp47);
        // The fifth argument, 23, goes on the stack at SP+16, past the four register arguments.
        b.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        var enq48 = c.T0;
        var enr49 = c.A3;
        c.A3 = unchecked(enq48 - enr49); if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 8, 7, c.A3, enq48, enr49);
        c.RA = 2147598872u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Flare_2DHalo__Fiiiii receives S0, S4+5, half the intensity, the scaled high word and 23.
        nfs4_nfs4.Flare_2DHalo__Fiiiii(c, m);
        c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        var ens50 = c.S0;
        c.A2 = unchecked(c.S0 - 3u); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, -3, c.A2, ens50);
        var ent51 = c.S4;
        c.A3 = unchecked(c.S4 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 20, -1, c.A3, ent51);
        var enu52 = c.A0;
        var env53 = c.S3;
        // The stack arguments are S3 at SP+16, then 1 at SP+20 when S3 is nonzero (an unsigned
        // compare with 0) or 0 otherwise, then 0 at SP+24. The register arguments are 0, 0, S0-3
        // and S4-1.
        c.V0 = enu52 < env53 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 19, c.V0, enu52, env53);
        b.WriteU32(c.SP + 16u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16u, c.S3);
        b.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        b.WriteU32(c.SP + 24u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
        c.RA = 2147598908u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
    }
    // Restores RA and S0 to S4 from their frame slots, then releases the 56 bytes.
    c.RA = b.ReadU32(c.SP + 52u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA);
    c.S4 = b.ReadU32(c.SP + 48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48u, c.S4);
    c.S3 = b.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
    c.S2 = b.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
    c.S1 = b.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
    c.S0 = b.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
    var addv112 = c.SP;
    c.SP = unchecked(c.SP + 56u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, addv112);
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(168)]
public static void SubtractiveBox__Fiiiiiiii(CpuContext c, IMemory m) {
    // Slot 168 works the same way: a delegate set there replaces SubtractiveBox__Fiiiiiiii_Orig
    // for this call.
    var h = __HookSlots[168]; if (h != null) { h(c, m); return; }
    SubtractiveBox__Fiiiiiiii_Orig(c, m);
}

}
