/*
 * Runs six Texture_LoadPmx calls only while a guard word at 2148663296+8896 in emulated RAM is
 * zero. On a zero guard it first formats a name into a 256-byte stack buffer with sprintf and
 * passes that buffer to func_800E63D4. The value returned is kept in S3 and used as the first
 * argument of every Texture_LoadPmx call and of the closing purgememadr. Each load gets an output
 * pointer into a block at base+8928, and that pointer is then stored in a table at base+8896, so
 * the first store also makes the guard nonzero and later calls return at once. All work goes
 * through CpuContext registers and a stack frame under the MIPS calling convention, with each step
 * mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // Known direct callees: Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap, Texture_ResetPaletteSharing__Fv, func_800E63D4, purgememadr, sprintf
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Texture_LoadMenuTexture__Fv_Orig(CpuContext c, IMemory m)
    {
        // b is m cast to PSMemory for the direct word reads and writes below; the cast throws if m
        // is any other IMemory.
        var b = (PSMemory)m;
        var s = c.SP;
        // Reserves a 320-byte frame: SP+16..31 hold the outgoing stack arguments, SP+32..287 the
        // 256-byte name buffer, and SP+288..312 the saved S0 to S5 and RA.
        c.SP = c.SP - 320u;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, (short)(-320), c.SP, s);
        b.WriteU32(c.SP + 296u, c.S2);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(18, c.SP + 296u, c.S2);
        // S2 holds the base 2148663296; the word at base+8896 is the guard read here, and S5 keeps
        // base+8896 as the start of the pointer table that the loads fill.
        c.S2 = 2148663296u;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(18, c.S2);
        c.V0 = b.ReadU32(c.S2 + 8896u);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S2 + 8896u, c.V0);
        b.WriteU32(c.SP + 308u, c.S5);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(21, c.SP + 308u, c.S5);
        var @as = c.S2;
        c.S5 = c.S2 + 8896u;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(21, 18, (short)8896, c.S5, @as);
        b.WriteU32(c.SP + 312u, c.RA);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(31, c.SP + 312u, c.RA);
        b.WriteU32(c.SP + 304u, c.S4);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(20, c.SP + 304u, c.S4);
        b.WriteU32(c.SP + 300u, c.S3);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(19, c.SP + 300u, c.S3);
        b.WriteU32(c.SP + 292u, c.S1);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(17, c.SP + 292u, c.S1);
        // A nonzero guard skips every call and goes straight to the epilogue. Both branches save
        // S0 at SP+288, so the restore at the end reads a valid value either way.
        if(c.V0 != 0)
        {
            b.WriteU32(c.SP + 288u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 288u, c.S0);
        }
        else
        {
            b.WriteU32(c.SP + 288u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 288u, c.S0);
            // Calls sprintf(SP+32, format at 2147811328+29228, word at 2148597760+30596); the text
            // must fit in the 256 bytes, since the saved registers follow the buffer directly.
            var by = c.SP;
            c.A0 = c.SP + 32u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 29, (short)32, c.A0, by);
            c.V0 = 2148597760u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
            c.A1 = 2147811328u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(5, c.A1);
            c.A2 = b.ReadU32(c.V0 + 30596u);
            if(Pgxp.CpuTracking)PgxpCpu.Lw(6, c.V0 + 30596u, c.A2);
            var @do = c.A1;
            c.A1 = c.A1 + 29228u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, (short)29228, c.A1, @do);
            // RA is set to a fixed return address before each call, so the callee sees the value a
            // MIPS jal from this point would leave.
            c.RA = 2148405996u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            // func_800E63D4 gets the same buffer and 0. Its result is moved from V0 to S3 because
            // V0 and the A registers are not preserved across calls, while S3 is callee-saved and
            // survives all six loads.
            var @if = c.SP;
            c.A0 = c.SP + 32u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(4, 29, (short)32, c.A0, @if);
            c.A1 = 0u;
            if(Pgxp.CpuTracking)PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2148406008u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            func_800E63D4(c, m);
            c.S3 = c.V0;
            if(Pgxp.CpuTracking)PgxpCpu.Move(19, 2, c.S3);
            c.RA = 2148406016u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            // Runs once, after func_800E63D4 and before the first Texture_LoadPmx call.
            Texture_ResetPaletteSharing__Fv(c, m);
            // Arguments for each Texture_LoadPmx call: A0 = S3, A1 = 2148794368-4680 (rising by 8
            // per call up to -4640), A2 = 0, A3 = 896, then stack words SP+16 = 384, SP+20 = -1,
            // SP+24 = -1 and SP+28 = the output pointer.
            c.A0 = c.S3;
            if(Pgxp.CpuTracking)PgxpCpu.Move(4, 19, c.A0);
            c.A1 = 2148794368u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(5, c.A1);
            var @in = c.A1;
            c.A1 = c.A1 - 4680u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, (short)(-4680), c.A1, @in);
            c.A2 = 0u;
            if(Pgxp.CpuTracking)PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 896u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(7, c.A3);
            c.S4 = 384u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(20, c.S4);
            // 4294967295 is -1 as a 32-bit word. S0, S1 and S4 are callee-saved, so these
            // constants survive every call and are loaded only once.
            c.S0 = 4294967295u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(16, c.S0);
            // S1 = base+8928, which equals S5+32, is the first output pointer; the later ones are
            // S1+16, +32, +48, +64 and +80, so the six outputs span 96 bytes.
            c.S1 = 2148663296u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(17, c.S1);
            var @is = c.S1;
            c.S1 = c.S1 + 8928u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(17, 17, (short)8928, c.S1, @is);
            // Under the MIPS o32 convention, arguments past the fourth go on the caller's stack
            // from SP+16, and a callee may reuse that area, so all four words are stored again
            // before each call.
            b.WriteU32(c.SP + 16u, c.S4);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(20, c.SP + 16u, c.S4);
            b.WriteU32(c.SP + 20u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 20u, c.S0);
            b.WriteU32(c.SP + 24u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            b.WriteU32(c.SP + 28u, c.S1);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            c.RA = 2148406072u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
            c.A0 = c.S3;
            if(Pgxp.CpuTracking)PgxpCpu.Move(4, 19, c.A0);
            c.A1 = 2148794368u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(5, c.A1);
            var on = c.A1;
            c.A1 = c.A1 - 4672u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, (short)(-4672), c.A1, on);
            c.A2 = 0u;
            if(Pgxp.CpuTracking)PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 896u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(7, c.A3);
            // The first load's output pointer goes into table slot S5+0, the guard word itself,
            // which makes it nonzero. From here on S2 carries the next output pointer rather than
            // the base; the epilogue restores it.
            b.WriteU32(c.S2 + 8896u, c.S1);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(17, c.S2 + 8896u, c.S1);
            var @or = c.S1;
            c.S2 = c.S1 + 16u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(18, 17, (short)16, c.S2, @or);
            b.WriteU32(c.SP + 16u, c.S4);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(20, c.SP + 16u, c.S4);
            b.WriteU32(c.SP + 20u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 20u, c.S0);
            b.WriteU32(c.SP + 24u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            b.WriteU32(c.SP + 28u, c.S2);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(18, c.SP + 28u, c.S2);
            c.RA = 2148406120u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
            c.A0 = c.S3;
            if(Pgxp.CpuTracking)PgxpCpu.Move(4, 19, c.A0);
            c.A1 = 2148794368u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(5, c.A1);
            var acc = c.A1;
            c.A1 = c.A1 - 4664u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, (short)(-4664), c.A1, acc);
            c.A2 = 0u;
            if(Pgxp.CpuTracking)PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 896u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(7, c.A3);
            // Each load's output pointer is written to the table only after that load returns:
            // slots S5+4, +12, +16, +20 and +24 receive S1+16 through S1+80 in turn.
            b.WriteU32(c.S5 + 4u, c.S2);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(18, c.S5 + 4u, c.S2);
            var @add = c.S1;
            c.S2 = c.S1 + 32u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(18, 17, (short)32, c.S2, @add);
            b.WriteU32(c.SP + 16u, c.S4);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(20, c.SP + 16u, c.S4);
            b.WriteU32(c.SP + 20u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 20u, c.S0);
            b.WriteU32(c.SP + 24u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            b.WriteU32(c.SP + 28u, c.S2);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(18, c.SP + 28u, c.S2);
            c.RA = 2148406168u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
            c.A0 = c.S3;
            if(Pgxp.CpuTracking)PgxpCpu.Move(4, 19, c.A0);
            c.A1 = 2148794368u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(5, c.A1);
            var @and = c.A1;
            c.A1 = c.A1 - 4656u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, (short)(-4656), c.A1, @and);
            c.A2 = 0u;
            if(Pgxp.CpuTracking)PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 896u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(7, c.A3);
            b.WriteU32(c.S5 + 12u, c.S2);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(18, c.S5 + 12u, c.S2);
            var cue = c.S1;
            c.S2 = c.S1 + 48u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(18, 17, (short)48, c.S2, cue);
            b.WriteU32(c.SP + 16u, c.S4);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(20, c.SP + 16u, c.S4);
            b.WriteU32(c.SP + 20u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 20u, c.S0);
            b.WriteU32(c.SP + 24u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            b.WriteU32(c.SP + 28u, c.S2);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(18, c.SP + 28u, c.S2);
            c.RA = 2148406216u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
            c.A0 = c.S3;
            if(Pgxp.CpuTracking)PgxpCpu.Move(4, 19, c.A0);
            c.A1 = 2148794368u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(5, c.A1);
            var dir = c.A1;
            c.A1 = c.A1 - 4648u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, (short)(-4648), c.A1, dir);
            c.A2 = 0u;
            if(Pgxp.CpuTracking)PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 896u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(7, c.A3);
            b.WriteU32(c.S5 + 16u, c.S2);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(18, c.S5 + 16u, c.S2);
            var emm = c.S1;
            c.S2 = c.S1 + 64u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(18, 17, (short)64, c.S2, emm);
            b.WriteU32(c.SP + 16u, c.S4);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(20, c.SP + 16u, c.S4);
            b.WriteU32(c.SP + 20u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 20u, c.S0);
            b.WriteU32(c.SP + 24u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            b.WriteU32(c.SP + 28u, c.S2);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(18, c.SP + 28u, c.S2);
            c.RA = 2148406264u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
            c.A0 = c.S3;
            if(Pgxp.CpuTracking)PgxpCpu.Move(4, 19, c.A0);
            c.A1 = 2148794368u;
            if(Pgxp.CpuTracking)PgxpCpu.Lui(5, c.A1);
            var emn = c.A1;
            c.A1 = c.A1 - 4640u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, (short)(-4640), c.A1, emn);
            c.A2 = 0u;
            if(Pgxp.CpuTracking)PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 896u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(7, c.A3);
            var emo = c.S1;
            // For the last load, S1 itself is advanced by 80 because the block base is not needed
            // again, while S2 still holds S1+64 for the table slot written just below.
            c.S1 = c.S1 + 80u;
            if(Pgxp.CpuTracking)PgxpCpu.Addi(17, 17, (short)80, c.S1, emo);
            b.WriteU32(c.S5 + 20u, c.S2);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(18, c.S5 + 20u, c.S2);
            b.WriteU32(c.SP + 16u, c.S4);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(20, c.SP + 16u, c.S4);
            b.WriteU32(c.SP + 20u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 20u, c.S0);
            b.WriteU32(c.SP + 24u, c.S0);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            b.WriteU32(c.SP + 28u, c.S1);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            c.RA = 2148406312u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
            // purgememadr receives the same S3 value, after all six loads have returned.
            c.A0 = c.S3;
            if(Pgxp.CpuTracking)PgxpCpu.Move(4, 19, c.A0);
            b.WriteU32(c.S5 + 24u, c.S1);
            if(Pgxp.CpuTracking)PgxpCpu.Sw(17, c.S5 + 24u, c.S1);
            c.RA = 2148406324u;
            if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
        }
        // The epilogue runs on both branches: it restores RA and S0 to S5 from the frame and
        // releases the 320 bytes, so the caller gets its saved registers back unchanged.
        c.RA = b.ReadU32(c.SP + 312u);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(31, c.SP + 312u, c.RA);
        c.S5 = b.ReadU32(c.SP + 308u);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(21, c.SP + 308u, c.S5);
        c.S4 = b.ReadU32(c.SP + 304u);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(20, c.SP + 304u, c.S4);
        c.S3 = b.ReadU32(c.SP + 300u);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(19, c.SP + 300u, c.S3);
        c.S2 = b.ReadU32(c.SP + 296u);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(18, c.SP + 296u, c.S2);
        c.S1 = b.ReadU32(c.SP + 292u);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(17, c.SP + 292u, c.S1);
        c.S0 = b.ReadU32(c.SP + 288u);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(16, c.SP + 288u, c.S0);
        var emp = c.SP;
        c.SP = c.SP + 320u;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, (short)320, c.SP, emp);
        return;
    }

}
