/*
 * Builds two kinds of AI data record objects and reads bytes from their tables, working on
 * emulated MIPS registers and memory in CpuContext and PSMemory. Each constructor calls the shared
 * base routine, sets header words at offsets 0, 4 and 84, then uses sprintf to write a string at
 * offset 8. The branch picks between two format addresses and global words, based on the word at
 * offset 80 that the base call leaves. The Get routines index the byte table whose pointer is at
 * offset 72. Public entry points go through __HookSlots, so a registered hook replaces the _Orig
 * body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Constructor body: takes the record in A0 and an argument in A1, and returns the record
        /// pointer in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __25AIDataRecord_TrackCurve_t26AIDataRecord_WhichRecord_t_Orig(CpuContext c, IMemory m) {
            // Opens a 24-byte stack frame and saves S0 at SP+16 and RA at SP+20. S0 then holds the
            // record pointer across both calls, because the callees can overwrite A0.
            PSMemory b=(PSMemory)m; uint a=c.SP; c.SP = c.SP - 24; if(Pgxp.CpuTracking){ PgxpCpu.Addi(29,29,-24,c.SP,a); } b.WriteU32(c.SP+16, c.S0);
    if(Pgxp.CpuTracking){ PgxpCpu.Sw(16,c.SP + 16,c.S0); }
    c.S0 = c.A0; if(Pgxp.CpuTracking){ PgxpCpu.Move(16,4,c.S0); } b.WriteU32(c.SP+20, c.RA);
    if(Pgxp.CpuTracking){ PgxpCpu.Sw(31,c.SP + 20,c.RA); }
    // The base routine receives this, the caller's A1 unchanged, and A2 = 0. RA is given the
    // address a MIPS jal would leave.
    c.A2 = 0; if(Pgxp.CpuTracking){ PgxpCpu.Move(6,0,c.A2); } c.RA = 2147932964;
    if(Pgxp.CpuTracking){ PgxpCpu.Const(31,c.RA); } __14AIDataRecord_t26AIDataRecord_WhichRecord_tPc(c, m); c.V0 = 2147811328;
    if(Pgxp.CpuTracking){ PgxpCpu.Lui(2,c.V0); } c.V1 = 2148794368;
    // Field 0 gets the word at the fixed global, and field 4 gets that value plus one. For
    // example, a global of 7 stores 7 and 8.
    if(Pgxp.CpuTracking){ PgxpCpu.Lui(3,c.V1); } c.V1 = b.ReadU32(c.V1 - 9540);
    if(Pgxp.CpuTracking){ PgxpCpu.Lw(3,c.V1 - 9540, c.V1); } uint a1=c.V0; c.V0 = c.V0 + 23604;
    if(Pgxp.CpuTracking){ PgxpCpu.Addi(2,2,23604, c.V0, a1); } b.WriteU32(c.S0 + 84, c.V0);
    // The word at offset 80 is read only after the base call, so the branch depends on what that
    // call left there.
    if(Pgxp.CpuTracking){ PgxpCpu.Sw(2,c.S0 + 84, c.V0); } c.V0 = b.ReadU32(c.S0 + 80);
    if(Pgxp.CpuTracking){ PgxpCpu.Lw(2,c.S0 + 80,c.V0); } b.WriteU32(c.S0, c.V1);
    if(Pgxp.CpuTracking){ PgxpCpu.Sw(3,c.S0,c.V1); } uint a2=c.V1; c.V1 = c.V1 + 1;
    if(Pgxp.CpuTracking){ PgxpCpu.Addi(3,3,1, c.V1, a2); } if(c.V0 != 0){
    b.WriteU32(c.S0 + 4, c.V1);
    // sprintf receives the destination S0+8, a format address in A1, and global words in A2 and
    // A3. The two branches differ only in the A2 source (30540 or 30536) and the format offset.
    if(Pgxp.CpuTracking){ PgxpCpu.Sw(3,c.S0 + 4,c.V1); } uint a3=c.S0; c.A0 = c.S0 + 8;
    if(Pgxp.CpuTracking){ PgxpCpu.Addi(4,16,8, c.A0, a3); } c.V0 = 2148597760;
    if(Pgxp.CpuTracking){ PgxpCpu.Lui(2,c.V0); } c.A2 = b.ReadU32(c.V0 + 30540);
    if(Pgxp.CpuTracking){ PgxpCpu.Lw(6,c.V0 + 30540,c.A2); } c.V0 = 2148597760;
    if(Pgxp.CpuTracking){ PgxpCpu.Lui(2,c.V0); } c.A1 = 2147811328;
    if(Pgxp.CpuTracking){ PgxpCpu.Lui(5,c.A1); } c.A3 = b.ReadU32(c.V0 + 17632);
    if(Pgxp.CpuTracking){ PgxpCpu.Lw(7,c.V0 + 17632,c.A3); } uint a4=c.A1; c.A1 = c.A1 + 23492;
    if(Pgxp.CpuTracking){ PgxpCpu.Addi(5,5, 23492, c.A1, a4); }
}
else {
// A zero flag gives the same field-4 store but uses the other global word and the other format
// string.
b.WriteU32(c.S0 + 4, c.V1);
if(Pgxp.CpuTracking){ PgxpCpu.Sw(3,c.S0 + 4,c.V1); } uint a5=c.S0; c.A0 = c.S0 + 8;
if(Pgxp.CpuTracking){ PgxpCpu.Addi(4,16,8, c.A0, a5); } c.V0 = 2148597760;
if(Pgxp.CpuTracking){ PgxpCpu.Lui(2,c.V0); } c.A2 = b.ReadU32(c.V0 + 30536);
if(Pgxp.CpuTracking){ PgxpCpu.Lw(6,c.V0 + 30536,c.A2); } c.V0 = 2148597760;
if(Pgxp.CpuTracking){ PgxpCpu.Lui(2,c.V0); } c.A1 = 2147811328;
if(Pgxp.CpuTracking){ PgxpCpu.Lui(5,c.A1); } c.A3 = b.ReadU32(c.V0 + 17632);
if(Pgxp.CpuTracking){ PgxpCpu.Lw(7,c.V0 + 17632,c.A3); } uint a6=c.A1; c.A1 = c.A1 + 23476;
if(Pgxp.CpuTracking){ PgxpCpu.Addi(5,5, 23476, c.A1, a6); }
}
    // After sprintf, V0 is set to the record pointer and S0, RA and SP are restored in reverse
    // order of saving.
    c.RA = 2147933072;
    if(Pgxp.CpuTracking){ PgxpCpu.Const(31,c.RA); } sprintf(c, m); c.V0 = c.S0;
    if(Pgxp.CpuTracking){ PgxpCpu.Move(2,16,c.V0); } c.RA = b.ReadU32(c.SP + 20);
    if(Pgxp.CpuTracking){ PgxpCpu.Lw(31,c.SP + 20,c.RA); } c.S0 = b.ReadU32(c.SP + 16);
    if(Pgxp.CpuTracking){ PgxpCpu.Lw(16,c.SP + 16,c.S0); } uint a7=c.SP;
    c.SP = c.SP + 24; if(Pgxp.CpuTracking){ PgxpCpu.Addi(29,29,24, c.SP, a7); }
        }
        /// <summary>
        /// If slot 317 holds a delegate, only the delegate runs and the method returns, so the hook
        /// fully replaces the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::RecompOne.Runtime.Modding.HookSlot(317)]
        public static void Get__25AIDataRecord_TrackCurve_ti(CpuContext c, IMemory m)
        {
            var h = __HookSlots[317];
            if (h != null) { h(c, m); return; }
            Get__25AIDataRecord_TrackCurve_ti_Orig(c, m);
        }

        /// <summary>
        /// Adds A1 as an unsigned value to the table pointer stored at offset 72 and returns the
        /// zero-extended byte found there in V0. There is no range check; for example, table 0x1000
        /// with A1 = 5 reads byte 0x1005.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Get__25AIDataRecord_TrackCurve_ti_Orig(CpuContext c, IMemory m) {
            PSMemory b=(PSMemory)m; c.V0 = b.ReadU32(c.A0 + 72);
    if(Pgxp.CpuTracking){ PgxpCpu.Lw(2,c.A0 + 72,c.V0); } uint a=c.V0; uint n=c.A1;
    c.V0 = a + n; if(Pgxp.CpuTracking){ PgxpCpu.Add(2,2,5, c.V0, a, n); } c.V0 = b.ReadU8(c.V0);
    // A byte load has no tracked geometry value, so PGXP tracking for V0 is dropped.
    if(Pgxp.CpuTracking){ PgxpCpu.Invalidate(2); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::RecompOne.Runtime.Modding.HookSlot(318)]
        public static void __30AIDataRecord_CurveSpeedTable_tPc26AIDataRecord_WhichRecord_t(CpuContext c, IMemory m)
        {
            var h = __HookSlots[318];
            if (h != null) { h(c, m); return; }
            __30AIDataRecord_CurveSpeedTable_tPc26AIDataRecord_WhichRecord_t_Orig(c, m);
        }

        /// <summary>
        /// Second constructor body: record in A0, an extra value in A1, the record selector in A2.
        /// It returns the record pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __30AIDataRecord_CurveSpeedTable_tPc26AIDataRecord_WhichRecord_t_Orig(CpuContext c, IMemory m) {
            PSMemory b=(PSMemory)m; uint a=c.SP; c.SP = c.SP - 32;
    if(Pgxp.CpuTracking){ PgxpCpu.Addi(29,29,-32,c.SP,a); } b.WriteU32(c.SP+16, c.S0);
    if(Pgxp.CpuTracking){ PgxpCpu.Sw(16,c.SP + 16,c.S0); } c.S0 = c.A0;
    if(Pgxp.CpuTracking){ PgxpCpu.Move(16,4,c.S0); } b.WriteU32(c.SP+20, c.S1);
    // S1 keeps the caller's A1 across the base call. A2 moves into A1, so the base routine gets
    // (this, A2, 0).
    if(Pgxp.CpuTracking){ PgxpCpu.Sw(17,c.SP + 20,c.S1); } c.S1 = c.A1;
    if(Pgxp.CpuTracking){ PgxpCpu.Move(17,5,c.S1); } c.A1 = c.A2;
    if(Pgxp.CpuTracking){ PgxpCpu.Move(5,6,c.A1); } b.WriteU32(c.SP+24, c.RA);
    if(Pgxp.CpuTracking){ PgxpCpu.Sw(31,c.SP + 24,c.RA); } c.A2 = 0;
    if(Pgxp.CpuTracking){ PgxpCpu.Move(6,0,c.A2); } c.RA = 2147933152;
    if(Pgxp.CpuTracking){ PgxpCpu.Const(31,c.RA); } __14AIDataRecord_t26AIDataRecord_WhichRecord_tPc(c, m); c.V0 = 2147811328;
    if(Pgxp.CpuTracking){ PgxpCpu.Lui(2,c.V0); } c.V1 = b.ReadU32(c.S0 + 80);
    if(Pgxp.CpuTracking){ PgxpCpu.Lw(3,c.S0 + 80,c.V1); } uint a1=c.V0; c.V0 = c.V0 + 23580;
    if(Pgxp.CpuTracking){ PgxpCpu.Addi(2,2,23580, c.V0, a1); } b.WriteU32(c.S0 + 84, c.V0);
    // Both field 0 and field 4 are set to 256 whichever branch runs afterwards.
    if(Pgxp.CpuTracking){ PgxpCpu.Sw(2,c.S0 + 84, c.V0); } c.V0 = 256;
    if(Pgxp.CpuTracking){ PgxpCpu.Const(2,c.V0); } b.WriteU32(c.S0, c.V0);
    // A non-zero word at offset 80 selects format offset 23520 with global +30516; zero selects
    // 23508 with +30512.
    if(Pgxp.CpuTracking){ PgxpCpu.Sw(2,c.S0,c.V0); } if(c.V1 != 0){
    b.WriteU32(c.S0 + 4, c.V0);
    if(Pgxp.CpuTracking){ PgxpCpu.Sw(2,c.S0 + 4,c.V0); } uint a2=c.S0; c.A0 = c.S0 + 8;
    if(Pgxp.CpuTracking){ PgxpCpu.Addi(4,16,8, c.A0, a2); } c.A1 = 2147811328;
    if(Pgxp.CpuTracking){ PgxpCpu.Lui(5,c.A1); } uint a3=c.A1; c.A1 = c.A1 + 23520;
    if(Pgxp.CpuTracking){ PgxpCpu.Addi(5,5, 23520, c.A1, a3); } c.V0 = 2148597760;
    if(Pgxp.CpuTracking){ PgxpCpu.Lui(2,c.V0); } c.A2 = b.ReadU32(c.V0 + 30516);
    if(Pgxp.CpuTracking){ PgxpCpu.Lw(6,c.V0 + 30516,c.A2); }
}
else {
b.WriteU32(c.S0 + 4, c.V0);
if(Pgxp.CpuTracking){ PgxpCpu.Sw(2,c.S0 + 4,c.V0); } uint a4=c.S0; c.A0 = c.S0 + 8;
if(Pgxp.CpuTracking){ PgxpCpu.Addi(4,16,8, c.A0, a4); } c.A1 = 2147811328;
if(Pgxp.CpuTracking){ PgxpCpu.Lui(5,c.A1); } c.V0 = 2148597760;
if(Pgxp.CpuTracking){ PgxpCpu.Lui(2,c.V0); } c.A2 = b.ReadU32(c.V0 + 30512);
if(Pgxp.CpuTracking){ PgxpCpu.Lw(6,c.V0 + 30512,c.A2); } uint a5=c.A1; c.A1 = c.A1 + 23508;
if(Pgxp.CpuTracking){ PgxpCpu.Addi(5,5, 23508, c.A1, a5); }
}
    // The fourth sprintf argument is the A1 value the caller passed, which S1 kept.
    c.A3 = c.S1; if(Pgxp.CpuTracking){ PgxpCpu.Move(7,17,c.A3); } c.RA = 2147933236;
    if(Pgxp.CpuTracking){ PgxpCpu.Const(31,c.RA); } sprintf(c, m); c.V0 = c.S0;
    // Restores RA, S1 and S0 from the 32-byte frame before releasing it.
    if(Pgxp.CpuTracking){ PgxpCpu.Move(2,16,c.V0); } c.RA = b.ReadU32(c.SP + 24);
    if(Pgxp.CpuTracking){ PgxpCpu.Lw(31,c.SP + 24,c.RA); } c.S1 = b.ReadU32(c.SP + 20);
    if(Pgxp.CpuTracking){ PgxpCpu.Lw(17,c.SP + 20,c.S1); } c.S0 = b.ReadU32(c.SP + 16);
    if(Pgxp.CpuTracking){ PgxpCpu.Lw(16,c.SP + 16,c.S0); } uint a6=c.SP;
    c.SP = c.SP + 32; if(Pgxp.CpuTracking){ PgxpCpu.Addi(29,29,32, c.SP, a6); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::RecompOne.Runtime.Modding.HookSlot(319)]
        public static void Get__30AIDataRecord_CurveSpeedTable_ti(CpuContext c, IMemory m)
        {
            var h = __HookSlots[319];
            if (h != null) { h(c, m); return; }
            Get__30AIDataRecord_CurveSpeedTable_ti_Orig(c, m);
        }

        /// <summary>
        /// Turns A1 into an index equal to its magnitude and caps it at 255, then returns the table
        /// byte shifted into bits 16 to 23. For example, -10 becomes 10 and both 300 and -300
        /// become 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Get__30AIDataRecord_CurveSpeedTable_ti_Orig(CpuContext c, IMemory m) {
            PSMemory b=(PSMemory)m; if((int)c.A1 >= 0){ uint a=c.A1; c.V0 = ((int)c.A1 < 256 ? 1u : 0);
    if(Pgxp.CpuTracking){ PgxpCpu.Slti(2,5,256, c.V0, a); } }
else
{ uint a1=c.A1; c.V0 = ((int)c.A1 < 256 ? 1u : 0);
    // For a negative A1 the first comparison is recomputed after negating, so the cap tests the
    // magnitude.
    if(Pgxp.CpuTracking){ PgxpCpu.Slti(2,5,256, c.V0, a1); } uint a2=0; uint n=c.A1;
    c.A1 = a2 - n; if(Pgxp.CpuTracking){ PgxpCpu.Sub(5,0,5, c.A1, a2, n); } uint a3=c.A1;
    c.V0 = ((int)c.A1 < 256 ? 1u : 0); if(Pgxp.CpuTracking){ PgxpCpu.Slti(2,5,256, c.V0, a3); } }
// A V0 of zero means the index was 256 or more.
if(c.V0 == 0){ c.A1 = 255;
    if(Pgxp.CpuTracking){ PgxpCpu.Const(5,c.A1); } }
    c.V0 = b.ReadU32(c.A0 + 72);
    if(Pgxp.CpuTracking){ PgxpCpu.Lw(2,c.A0 + 72,c.V0); } uint a4=c.V0; uint n2=c.A1;
    c.V0 = a4 + n2; if(Pgxp.CpuTracking){ PgxpCpu.Add(2,2,5, c.V0, a4, n2); } c.V0 = b.ReadU8(c.V0);
    // Shifting left by 16 gives, for example, byte 3 the value 196608.
    if(Pgxp.CpuTracking){ PgxpCpu.Invalidate(2); } uint a5=c.V0; c.V0 = c.V0 << 16;
    if(Pgxp.CpuTracking){ PgxpCpu.Sll(2,2,16, c.V0, a5); }
        }
        /// <summary>
        /// Hook slot 320 replaces the Upgrade _Orig body whenever a delegate is registered there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::RecompOne.Runtime.Modding.HookSlot(320)]
        public static void Upgrade__30AIDataRecord_CurveSpeedTable_ti(CpuContext c, IMemory m)
        {
            var h = __HookSlots[320];
            if (h != null) { h(c, m); return; }
            Upgrade__30AIDataRecord_CurveSpeedTable_ti_Orig(c, m);
        }

    }
}
