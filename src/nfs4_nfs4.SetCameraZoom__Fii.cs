/*
 * Computes a camera projection distance from a record index and a zoom value, stores it in the
 * global word at gp+660 and passes it to SetGeomScreen. It also provides public hook-dispatch
 * wrappers for that routine and for the TV camera update. The routine mirrors MIPS code on a
 * CpuContext. A0 picks a 272-byte record in a table at 0x80110570, and A1 carries the zoom. Flag
 * bits in the record's word at offset 116 choose between a fixed distance, a scaled distance, a
 * scaled distance remapped toward 6000, or leaving the stored value as it was.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>
/// Recompiled camera routines. Each public entry point first checks its
/// hook slot and runs a registered replacement instead of the original.
///
/// The camera zoom routine stores the projection distance at gp+660 and
/// passes it to SetGeomScreen. It uses the widescreen value when the
/// widescreen enhancement is on.
/// </summary>
public static partial class nfs4_nfs4
{
    const int kVanillaGeneralFOV   = 190; // projection distance without widescreen
    const int kVanillaNotWidescreen = 170; // projection distance with widescreen


    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(641)]
    public static void SetCameraZoom__Fii(CpuContext ctx, IMemory mem)
    {
        // A non-null delegate in slot 641 fully replaces the routine and the _Orig body is not
        // called, so a hook that wants the stock behaviour has to call SetCameraZoom__Fii_Orig
        // itself.
        Action<CpuContext, IMemory> hook = __HookSlots[641];
        if (hook != null)
        {
            hook(ctx, mem);
            return;
        }
        SetCameraZoom__Fii_Orig(ctx, mem);
    }

    /// <summary>
    /// Reads the index in A0 and the zoom in A1, updates gp+660 (or leaves it unchanged on two
    /// paths) and returns with SP and RA restored; V0, V1, A0, A2, HI and LO are clobbered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetCameraZoom__Fii_Orig(CpuContext ctx, IMemory mem)
    {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
        // InvalidCastException here.
        PSMemory psmem = (PSMemory)mem;

        // Reserves a 24-byte frame; only the word at SP+16 is used, to hold RA across the
        // SetGeomScreen call.
        ctx.SP = ctx.SP - 24u;
        // Each guarded PgxpCpu call repeats the operation just done on ctx, with MIPS register
        // numbers (29 SP, 2 V0, 3 V1, 4 A0, 5 A1, 6 A2, 31 RA) and the new and old values, so the
        // tracker's per-register state follows ctx; all are skipped when CPU tracking is off.
        if (Pgxp.CpuTracking) PgxpCpu.Addi( 29, 29, unchecked((short)0xffe8), (uint)(ctx.SP), (uint)(ctx.SP + 24u));

        // V0 becomes 0x80110000, and adding 0x570 gives the table base 0x80110570.
        ctx.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        uint _tmp_269 = ctx.V0;
        ctx.V0 = ctx.V0 + 1392u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x570, (uint)(ctx.V0), (uint)(_tmp_269));
        // A0*16 + A0 is 17*A0, and shifting by 4 gives 272*A0, so V1 ends as the address of record
        // A0; for A0 = 2 that is 0x80110570 + 544 = 0x80110790.
        uint _tmp_271 = ctx.A0;
        ctx.V1 = ctx.A0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 4, (uint)(ctx.V1), (uint)(_tmp_271));
        uint _tmp_275 = ctx.V1;
        uint _tmp_277 = ctx.A0;
        ctx.V1 = _tmp_275 + _tmp_277;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, (uint)(ctx.V1), (uint)(_tmp_275), (uint)(_tmp_277));
        uint _tmp_281 = ctx.V1;
        ctx.V1 = ctx.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, (uint)(ctx.V1), (uint)(_tmp_281));
        uint _tmp_285 = ctx.V1;
        uint _tmp_287 = ctx.V0;
        ctx.V1 = _tmp_285 + _tmp_287;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, (uint)(ctx.V1), (uint)(_tmp_285), (uint)(_tmp_287));
        // RA is saved here because it is overwritten with a fixed return address before the
        // SetGeomScreen call.
        psmem.WriteU32((uint)(ctx.SP + 16u), (uint)(ctx.RA));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP + 16u, (uint)(ctx.RA));
        // V1 keeps this flag word for every later bit-field test, so it must not be overwritten
        // before them.
        ctx.V1 = psmem.ReadU32(ctx.V1 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.V1 + 116u, ctx.V1);
        uint _tmp_293 = ctx.V1;
        // Bit 7 of the flag word: when set, control goes to the final else and a fixed distance is
        // stored; when clear, the zoom-dependent paths run.
        ctx.V0 = ctx.V1 >> 7;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 7, (uint)(ctx.V0), (uint)(_tmp_293));
        uint _tmp_297 = ctx.V0;
        ctx.V0 = ctx.V0 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x1, (uint)(ctx.V0), (uint)(_tmp_297));
        if (ctx.V0 == 0u)	{
            ctx.V0 = (uint)(Nfs4Port.Enhancements.Widescreen ? kVanillaNotWidescreen : kVanillaGeneralFOV);
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)ctx.V0);
            uint _tmp_305 = ctx.A1;
            // Signed compare: zoom values up to 12288, negatives included, skip every store, so
            // gp+660 keeps whatever an earlier call left there and that value goes to
            // SetGeomScreen.
            ctx.V0 = (uint)((int)ctx.A1 < 12289 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 0x3001, (uint)(ctx.V0), (uint)(_tmp_305));
            if (ctx.V0 != 0u)	{
                uint _tmp_307 = ctx.V1;
                // Only extracts the mode field into V0; nothing is written in this branch.
                ctx.V0 = ctx.V1 >> 25;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 25, (uint)(ctx.V0), (uint)(_tmp_307));	} else {
                uint _tmp_309 = ctx.V1;
                ctx.V0 = ctx.V1 >> 25;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 25, (uint)(ctx.V0), (uint)(_tmp_309));
                uint _tmp_311 = ctx.V0;
                // Bits 25 and 26 of the flag word form a two-bit mode: mode 1 takes the else
                // branch below, mode 2 the remapped path, and modes 0 and 3 store nothing.
                ctx.V1 = ctx.V0 & 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 0x3, (uint)(ctx.V1), (uint)(_tmp_311));
                ctx.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)ctx.V0);
                if (ctx.V1 != ctx.V0) {
                    uint _tmp_313 = ctx.V0;
                    uint _tmp_315 = ctx.A1;
                    // V0 still holds 1 from the mode compare, so this is A1 << 1, the first step
                    // of the 190*A1 sequence that only mode 2 goes on to use.
                    ctx.V0 = _tmp_315 << ((int)_tmp_313 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, (int)_tmp_313 & 31, (uint)(ctx.V0), (uint)(_tmp_315));
                    ctx.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)ctx.V0);
                    if (ctx.V1 != ctx.V0) {
                        // Modes 0 and 3 only load this constant, leaving gp+660 unchanged.
                        ctx.V1 = 715784192u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);			} else {
                        ctx.V1 = 715784192u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                        uint _tmp_350 = ctx.V1;
                        ctx.V1 = ctx.V1 | 43691u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0xaaab, (uint)(ctx.V1), (uint)(_tmp_350));
                        uint _tmp_351 = ctx.A1;
                        // 2*A1 + A1 = 3*A1, shifted by 5 gives 96*A1, minus A1 gives 95*A1,
                        // shifted by 1 gives 190*A1; the arithmetic wraps in 32 bits, so an A1
                        // above about 11.3 million yields a wrapped, possibly negative product.
                        ctx.V0 = ctx.A1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, (uint)(ctx.V0), (uint)(_tmp_351));
                        uint _tmp_352 = ctx.V0;
                        uint _tmp_353 = ctx.A1;
                        ctx.V0 = _tmp_352 + _tmp_353;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, (uint)(ctx.V0), (uint)(_tmp_352), (uint)(_tmp_353));
                        uint _tmp_354 = ctx.V0;
                        ctx.V0 = ctx.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, (uint)(ctx.V0), (uint)(_tmp_354));
                        uint _tmp_355 = ctx.V0;
                        uint _tmp_356 = ctx.A1;
                        ctx.V0 = _tmp_355 - _tmp_356;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, (uint)(ctx.V0), (uint)(_tmp_355), (uint)(_tmp_356));
                        uint _tmp_357 = ctx.V0;
                        ctx.V0 = ctx.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, (uint)(ctx.V0), (uint)(_tmp_357));
                        uint _tmp_358 = ctx.V0;
                        uint _tmp_359 = ctx.V1;
                        // Signed 64-bit product with 0x2AAAAAAB; keeping only HI and shifting it
                        // right by 11 divides by 12288, and subtracting the sign word (-1 for a
                        // negative product) rounds negatives toward zero. For A1 = 24576 this
                        // gives 4669440 / 12288 = 380.
                        long _dmult_360 = (long)(int)_tmp_358 * (long)(int)_tmp_359;
                        ctx.LO = (uint)_dmult_360;
                        ctx.HI = (uint)(_dmult_360 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, ctx.HI, ctx.LO, _tmp_358, _tmp_359, true);
                        uint _tmp_361 = ctx.V0;
                        ctx.V0 = (uint)((int)ctx.V0 >> 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, (uint)(ctx.V0), (uint)(_tmp_361));
                        ctx.A2 = ctx.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, ctx.A2, ctx.HI);
                        uint _tmp_362 = ctx.A2;
                        ctx.V1 = (uint)((int)ctx.A2 >> 11);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 6, 11, (uint)(ctx.V1), (uint)(_tmp_362));
                        uint _tmp_363 = ctx.V1;
                        uint _tmp_364 = ctx.V0;
                        ctx.V1 = _tmp_363 - _tmp_364;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, (uint)(ctx.V1), (uint)(_tmp_363), (uint)(_tmp_364));
                        // The scaled value is stored before the threshold test, so a result of
                        // 1200 or less is what SetGeomScreen receives.
                        psmem.WriteU32((uint)(ctx.GP + 660u), (uint)(ctx.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.GP + 660u, (uint)ctx.V1);
                        uint _tmp_342 = ctx.V1;
                        // Results of 1201 and above fall into the else branch and are remapped.
                        ctx.V0 = (uint)((int)ctx.V1 < 1201 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 0x4b1, (uint)(ctx.V0), (uint)(_tmp_342));
                        if (ctx.V0 != 0u)	{
                            ctx.V0 = 6000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)ctx.V0);		} else {
                            ctx.V0 = 6000u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)ctx.V0);
                            uint _tmp_344 = ctx.V0;
                            uint _tmp_345 = ctx.V1;
                            // The remap is (6000 - result) >> 2, raised to at least 750: 1900
                            // gives 4100 >> 2 = 1025, 1201 gives 1199, and 3200 gives 700, which
                            // becomes 750.
                            ctx.V0 = _tmp_344 - _tmp_345;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, (uint)(ctx.V0), (uint)(_tmp_344), (uint)(_tmp_345));
                            uint _tmp_347 = ctx.V0;
                            ctx.V1 = (uint)((int)ctx.V0 >> 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 2, (uint)(ctx.V1), (uint)(_tmp_347));
                            uint _tmp_348 = ctx.V1;
                            ctx.V0 = (uint)((int)ctx.V1 < 750 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 0x2ee, (uint)(ctx.V0), (uint)(_tmp_348));
                            if (ctx.V0 != 0u)	{
                                ctx.V1 = 750u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, (uint)ctx.V1);	}
                            // Overwrites the earlier store with the remapped value.
                            psmem.WriteU32((uint)(ctx.GP + 660u), (uint)(ctx.V1));
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.GP + 660u, (uint)ctx.V1);
                        }
                    }
                } else {
                    // Mode 1 path: V0 is 1, so this also starts from A1 << 1 and repeats the same
                    // 190*A1 / 12288 computation, but stores the result without the 1200 threshold
                    // or remap; A1 = 24576 stores 380.
                    uint _tmp_317 = ctx.V0;
                    uint _tmp_319 = ctx.A1;
                    ctx.V0 = _tmp_319 << ((int)_tmp_317 & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, (int)_tmp_317 & 31, (uint)(ctx.V0), (uint)(_tmp_319));
                    ctx.V1 = 715784192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                    uint _tmp_321 = ctx.V1;
                    ctx.V1 = ctx.V1 | 43691u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0xaaab, (uint)(ctx.V1), (uint)(_tmp_321));
                    uint _tmp_322 = ctx.V0;
                    uint _tmp_323 = ctx.A1;
                    ctx.V0 = _tmp_322 + _tmp_323;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, (uint)(ctx.V0), (uint)(_tmp_322), (uint)(_tmp_323));
                    uint _tmp_325 = ctx.V0;
                    ctx.V0 = ctx.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, (uint)(ctx.V0), (uint)(_tmp_325));
                    uint _tmp_327 = ctx.V0;
                    uint _tmp_329 = ctx.A1;
                    ctx.V0 = _tmp_327 - _tmp_329;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, (uint)(ctx.V0), (uint)(_tmp_327), (uint)(_tmp_329));
                    uint _tmp_331 = ctx.V0;
                    ctx.V0 = ctx.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, (uint)(ctx.V0), (uint)(_tmp_331));
                    uint _tmp_333 = ctx.V0;
                    uint _tmp_334 = ctx.V1;
                    long _dmult_335 = (long)(int)_tmp_333 * (long)(int)_tmp_334;
                    ctx.LO = (uint)_dmult_335;
                    ctx.HI = (uint)(_dmult_335 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, ctx.HI, ctx.LO, _tmp_333, _tmp_334, true);
                    uint _tmp_336 = ctx.V0;
                    ctx.V0 = (uint)((int)ctx.V0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, (uint)(ctx.V0), (uint)(_tmp_336));
                    ctx.A2 = ctx.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, ctx.A2, ctx.HI);
                    uint _tmp_338 = ctx.A2;
                    ctx.V1 = (uint)((int)ctx.A2 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 6, 11, (uint)(ctx.V1), (uint)(_tmp_338));
                    uint _tmp_339 = ctx.V1;
                    uint _tmp_340 = ctx.V0;
                    ctx.V1 = _tmp_339 - _tmp_340;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, (uint)(ctx.V1), (uint)(_tmp_339), (uint)(_tmp_340));
                    psmem.WriteU32((uint)(ctx.GP + 660u), (uint)(ctx.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.GP + 660u, (uint)ctx.V1);
                }
            }	} else {
            // Bit 7 set: the distance is 170 when the widescreen enhancement is on and 190
            // otherwise, regardless of A1.
            ctx.V0 = (uint)(Nfs4Port.Enhancements.Widescreen ? kVanillaNotWidescreen : kVanillaGeneralFOV); if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)ctx.V0);
            psmem.WriteU32((uint)(ctx.GP + 660u), (uint)(ctx.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.GP + 660u, (uint)ctx.V0);	}
        // The argument is reloaded from memory because the paths that leave gp+660 unchanged have
        // no value in a register.
        ctx.A0 = psmem.ReadU32(ctx.GP + 660u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.GP + 660u, ctx.A0);
        // RA gets a fixed guest return address for this call site, so anything in SetGeomScreen
        // that saves or inspects RA sees a guest address; the caller's RA is restored from the
        // frame afterwards.
        ctx.RA = 2148018268u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
        SetGeomScreen(ctx, mem);
        ctx.RA = psmem.ReadU32((uint)(ctx.SP + 16u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 16u, (uint)(ctx.RA));
        uint _tmp_366 = ctx.SP;
        // The frame is released only after RA has been reloaded from SP+16, which keeps SP
        // balanced for the caller.
        ctx.SP = ctx.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, (uint)(ctx.SP), (uint)(_tmp_366));
        return;}

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(642)]
    public static void Camera_UpdateTVCam__Fi(CpuContext ctx, IMemory mem)
    {
        // Slot 642 works like slot 641: a registered delegate replaces Camera_UpdateTVCam__Fi_Orig
        // entirely.
        Action<CpuContext, IMemory> hook = __HookSlots[642];
        if (hook != null)
        {
            hook(ctx, mem);
            return;
        }
        Camera_UpdateTVCam__Fi_Orig(ctx, mem);
    }

}
