/*
 * Sets up and tears down night-driving light data held in globals addressed from GP, working on a
 * CPU register context and a memory object rather than on C# locals. Each public entry point
 * checks a hook slot and, if a handler is registered, runs it instead of the matching _Orig body.
 * Night_InitNightDriving__Fv_Orig reads two words of a settings block to decide whether light data
 * is needed and stores that decision at GP+5324. If it is needed, the method loads a file into a
 * block recorded at GP+5436 and then runs the color, weather and light-table initialisers.
 * Night_KillNightDriving__Fv_Orig purges that block and five more pointers at GP+5256..5272,
 * zeroing every slot whether or not it was set. When CpuTracking is on, each register and memory
 * step is mirrored to PgxpCpu.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Hook dispatch: a non-null entry in __HookSlots[1569] fully replaces the body, so a hook
        /// that still wants the default behaviour must call Night_InitNightDriving__Fv_Orig itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(1569)]
        public static void Night_InitNightDriving__Fv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1569];
            if (hook != null) { hook(c, m); return; }
            Night_InitNightDriving__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Night_InitNightDriving__Fv_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory, so callers must pass
            // that concrete type.
            PSMemory _m = (PSMemory)m;
            unchecked
            {
                uint uVar1;
                uint uVar2;
                bool loadLightData;

                // The 288-byte frame holds a 256-byte text buffer at SP+16..SP+271, followed by
                // saved S0, S1 and RA at SP+272, 276 and 280.
                uVar1 = c.SP;
                c.SP = c.SP - 288u;
                if (CpuTracking) PgxpCpu.Addi(29, 29, -288, c.SP, uVar1);
                c.V0 = 0x80110000u;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                uVar1 = c.V0;
                // A0 becomes 0x800144A4-style base 0x80110000+17572, the settings block whose
                // words at +84, +12, +20 and +72 steer the rest of the method.
                c.A0 = c.V0 + 17572u;
                if (CpuTracking) PgxpCpu.Addi(4, 2, 17572, c.A0, uVar1);
                _m.WriteU32(c.SP + 280u, c.RA);
                if (CpuTracking) PgxpCpu.Sw(31, c.SP + 280u, c.RA);
                _m.WriteU32(c.SP + 276u, c.S1);
                if (CpuTracking) PgxpCpu.Sw(17, c.SP + 276u, c.S1);
                _m.WriteU32(c.SP + 272u, c.S0);
                if (CpuTracking) PgxpCpu.Sw(16, c.SP + 272u, c.S0);
                c.V1 = _m.ReadU32(c.A0 + 84u);
                if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 84u, c.V1);
                // If the word at +84 is zero, the flag is forced to 0 and no light data is loaded.
                if (c.V1 == 0)
                {
                    c.V0 = 0;
                    if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                else
                {
                    c.V0 = 0;
                    if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    c.V0 = _m.ReadU32(c.A0 + 12u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 12u, c.V0);
                    uVar1 = c.V0;
                    // Together with the sltu below, this sets V0 to 1 exactly when the word at +12
                    // is not 1: a value of 1 gives 1^1=0 and then 0, while a value of 3 gives
                    // 3^1=2 and then 1.
                    c.V0 = c.V0 ^ 1u;
                    if (CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, uVar1);
                    uVar1 = 0u;
                    uVar2 = c.V0;
                    c.V0 = (uint)(uVar1 < uVar2 ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, uVar1, uVar2);
                }
                // The flag is published at GP+5324 before branching, and the else path below reads
                // it back from there.
                _m.WriteU32(c.GP + 5324u, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.GP + 5324u, c.V0);
                // Both words permit loading, so control goes straight to the load sequence with A0
                // pointing at the stack buffer.
                if (c.V1 != 0 && c.V0 != 0)
                {
                    uVar1 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, uVar1);
                    loadLightData = true;
                }
                else
                {
                    // This branch runs when +84 is nonzero but +12 equals 1. It writes 255 at
                    // offset 244 and 0 at offset 240 of the block at 0x80120000+17772.
                    if (c.V1 != 0)
                    {
                        uVar1 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, uVar1);
                        c.V0 = 0x80120000u;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uVar1 = c.V0;
                        c.V0 = c.V0 + 17772u;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 17772, c.V0, uVar1);
                        c.V1 = 255;
                        if (CpuTracking) PgxpCpu.Const(3, c.V1);
                        _m.WriteU32(c.V0 + 244u, c.V1);
                        if (CpuTracking) PgxpCpu.Sw(3, c.V0 + 244u, c.V1);
                        _m.WriteU32(c.V0 + 240u, 0u);
                        if (CpuTracking) PgxpCpu.Sw(0, c.V0 + 240u, 0u);
                    }
                    // The decision is taken from the stored copy of the flag rather than from V0.
                    c.V0 = _m.ReadU32(c.GP + 5324u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.GP + 5324u, c.V0);
                    if (c.V0 == 0)
                    {
                        uVar1 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, uVar1);
                        loadLightData = false;
                    }
                    else
                    {
                        uVar1 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, uVar1);
                        loadLightData = true;
                    }
                }
                // Load sequence: name the file, size it, reserve a block, load, copy, release the
                // loaded copy, then build the dependent tables.
                if (loadLightData)
                {
                    c.V0 = 0x80110000u;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A1 = 0x80050000u;
                    if (CpuTracking) PgxpCpu.Lui(5, c.A1);
                    // sprintf receives the buffer at SP+16 as its destination, a format at
                    // 0x80050000+28944 and, as its one argument, the word read from
                    // 0x80110000+30596.
                    c.A2 = _m.ReadU32(c.V0 + 30596u);
                    if (CpuTracking) PgxpCpu.Lw(6, c.V0 + 30596u, c.A2);
                    uVar1 = c.A1;
                    c.A1 = c.A1 + 28944u;
                    if (CpuTracking) PgxpCpu.Addi(5, 5, 28944, c.A1, uVar1);
                    c.RA = 0x800DCA54u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    sprintf(c, m);
                    uVar1 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, uVar1);
                    c.RA = 0x800DCA5Cu;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // A0 is reset to the buffer because the call in between may change A0.
                    // filesize leaves its result in V0, and V0 becomes the size argument of
                    // reservememadr.
                    filesize(c, m);
                    c.A0 = 0x80050000u;
                    if (CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uVar1 = c.A0;
                    c.A0 = c.A0 + 28956u;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, 28956, c.A0, uVar1);
                    c.A1 = c.V0;
                    if (CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.A2 = 0u;
                    if (CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.RA = 0x800DCA70u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Reserves V0 bytes, tagged with the text at 0x80050000+28956 and A2=0. The
                    // returned address is kept at GP+5436 and is what Night_KillNightDriving
                    // purges.
                    reservememadr(c, m);
                    uVar1 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, uVar1);
                    _m.WriteU32(c.GP + 5436u, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.GP + 5436u, c.V0);
                    c.A1 = 0u;
                    if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 0x800DCA80u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // loadshapeadr loads the same named file with A1=0. Its result goes to S0, a
                    // register preserved across calls, so it stays valid through filesize and
                    // blockmove.
                    loadshapeadr(c, m);
                    uVar1 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, uVar1);
                    c.S0 = c.V0;
                    if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 0x800DCA8Cu;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The file is sized a second time because V0 from the first call has been
                    // overwritten since.
                    filesize(c, m);
                    c.A0 = c.S0;
                    if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = _m.ReadU32(c.GP + 5436u);
                    if (CpuTracking) PgxpCpu.Lw(5, c.GP + 5436u, c.A1);
                    c.A2 = c.V0;
                    if (CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                    c.RA = 0x800DCA9Cu;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // blockmove gets the loaded data (S0) in A0, the reserved block read back from
                    // GP+5436 in A1, and the byte count in A2.
                    blockmove(c, m);
                    c.A0 = c.S0;
                    if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x800DCAA4u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The loaded copy is released once its bytes sit in the reserved block, so S0
                    // must not be dereferenced after this point.
                    purgememadr(c, m);
                    c.A1 = 0x80140000u;
                    if (CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.A0 = _m.ReadU32(c.GP + 5436u);
                    if (CpuTracking) PgxpCpu.Lw(4, c.GP + 5436u, c.A0);
                    uVar1 = c.A1;
                    c.A1 = c.A1 - 4864u;
                    if (CpuTracking) PgxpCpu.Addi(5, 5, -4864, c.A1, uVar1);
                    c.RA = 0x800DCAB4u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Called with the reserved block in A0 and 0x80140000-4864 in A1. Whatever it
                    // returns plus 16 is stored at GP+5348, so a return of X leaves X+16.
                    func_800EBA6C(c, m);
                    uVar1 = c.V0;
                    c.V0 = c.V0 + 16u;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, uVar1);
                    _m.WriteU32(c.GP + 5348u, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.GP + 5348u, c.V0);
                    c.A0 = 0u;
                    if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 0x800DCAC4u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Player headlight colors are set up with argument 0 before the cop and
                    // weather setup.
                    Night_InitPlayerHeadLightColor__Fi(c, m);
                    c.V0 = 0x80110000u;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uVar1 = c.V0;
                    // S0 is reused for the settings-block base, and it survives the following
                    // calls because it is a preserved register.
                    c.S0 = c.V0 + 17572u;
                    if (CpuTracking) PgxpCpu.Addi(16, 2, 17572, c.S0, uVar1);
                    c.V0 = _m.ReadU32(c.S0 + 20u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
                    if (c.V0 != 0)
                    {
                        c.RA = 0x800DCAE4u;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Cop light colors are initialised only when the word at +20 is nonzero.
                        Night_InitCopLightColors__Fv(c, m);
                    }
                    c.V0 = _m.ReadU32(c.S0 + 72u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 72u, c.V0);
                    // S1 holds 1 and serves for both comparisons of the +72 word against 1, before
                    // and after the light tables are generated.
                    c.S1 = 1u;
                    if (CpuTracking) PgxpCpu.Const(17, c.S1);
                    if (c.V0 == c.S1)
                    {
                        c.RA = 0x800DCAFCu;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Weather tables are built before Night_GenerateAllLightTables__Fv runs,
                        // and only when +72 equals 1.
                        Night_InitWeatherTables__Fv(c, m);
                    }
                    c.RA = 0x800DCB04u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    Night_GenerateAllLightTables__Fv(c, m);
                    // The +72 word is read again after light-table generation instead of reusing
                    // the earlier value.
                    c.V0 = _m.ReadU32(c.S0 + 72u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 72u, c.V0);
                    if (c.V0 == c.S1)
                    {
                        // GP+5384 is cleared, and GP+5388..5396 are then filled with randomised
                        // values before Hrz_CalculateLightning__Fv runs.
                        _m.WriteU32(c.GP + 5384u, 0u);
                        if (CpuTracking) PgxpCpu.Sw(0, c.GP + 5384u, 0u);
                        c.RA = 0x800DCB20u;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        random(c, m);
                        c.V1 = 0x80120000u;
                        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = _m.ReadU32(c.V1 - 3224u);
                        if (CpuTracking) PgxpCpu.Lw(3, c.V1 - 3224u, c.V1);
                        uVar1 = c.V0;
                        // Masking with 511 keeps 0..511. If the word at 0x80120000-3224 is 100 and
                        // random returns 1000, then 1000&511=488 and GP+5388 gets 588.
                        c.V0 = c.V0 & 511u;
                        if (CpuTracking) PgxpCpu.Andi(2, 2, 511, c.V0, uVar1);
                        uVar1 = c.V1;
                        uVar2 = c.V0;
                        c.V1 = uVar1 + uVar2;
                        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, uVar1, uVar2);
                        _m.WriteU32(c.GP + 5388u, c.V1);
                        if (CpuTracking) PgxpCpu.Sw(3, c.GP + 5388u, c.V1);
                        c.RA = 0x800DCB3Cu;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        random(c, m);
                        c.V1 = _m.ReadU32(c.GP + 5388u);
                        if (CpuTracking) PgxpCpu.Lw(3, c.GP + 5388u, c.V1);
                        uVar1 = c.V0;
                        // The mask 49 (binary 110001) allows only 0, 1, 16, 17, 32, 33, 48 or 49.
                        // For example, 63&49=49, so with GP+5388 at 588, GP+5392 becomes 637.
                        c.V0 = c.V0 & 49u;
                        if (CpuTracking) PgxpCpu.Andi(2, 2, 49, c.V0, uVar1);
                        uVar1 = c.V1;
                        uVar2 = c.V0;
                        c.V0 = uVar1 + uVar2;
                        if (CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, uVar1, uVar2);
                        _m.WriteU32(c.GP + 5392u, c.V0);
                        if (CpuTracking) PgxpCpu.Sw(2, c.GP + 5392u, c.V0);
                        // GP+5396 receives the same value as GP+5388, the value before the second
                        // random offset.
                        _m.WriteU32(c.GP + 5396u, c.V1);
                        if (CpuTracking) PgxpCpu.Sw(3, c.GP + 5396u, c.V1);
                        c.RA = 0x800DCB58u;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        Hrz_CalculateLightning__Fv(c, m);
                    }
                }
                // RA, S1 and S0 are restored from the frame because each call above overwrote RA
                // and this method reused S0 and S1.
                c.RA = _m.ReadU32(c.SP + 280u);
                if (CpuTracking) PgxpCpu.Lw(31, c.SP + 280u, c.RA);
                c.S1 = _m.ReadU32(c.SP + 276u);
                if (CpuTracking) PgxpCpu.Lw(17, c.SP + 276u, c.S1);
                c.S0 = _m.ReadU32(c.SP + 272u);
                if (CpuTracking) PgxpCpu.Lw(16, c.SP + 272u, c.S0);
                uVar1 = c.SP;
                c.SP = c.SP + 288u;
                if (CpuTracking) PgxpCpu.Addi(29, 29, 288, c.SP, uVar1);
            } /* unchecked */
        }

        /// <summary>
        /// Same hook dispatch as for Init, using slot 1570.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(1570)]
        public static void Night_KillNightDriving__Fv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1570];
            if (hook != null) { hook(c, m); return; }
            Night_KillNightDriving__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Night_KillNightDriving__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            unchecked
            {
                uint uVar1;

                // The block pointer from GP+5436 is loaded before the frame is set up, and
                // purgememadr runs only when it is nonzero.
                c.A0 = _m.ReadU32(c.GP + 5436u);
                if (CpuTracking) PgxpCpu.Lw(4, c.GP + 5436u, c.A0);
                uVar1 = c.SP;
                c.SP = c.SP - 24u;
                if (CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, uVar1);
                if (c.A0 == 0)
                {
                    // RA is saved in both branches because the frame slot is restored at exit
                    // regardless of which branch ran.
                    _m.WriteU32(c.SP + 16u, c.RA);
                    if (CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
                }
                else
                {
                    _m.WriteU32(c.SP + 16u, c.RA);
                    if (CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
                    c.RA = 0x800DCB84u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    purgememadr(c, m);
                }
                // Each of the next five steps reads the next slot (GP+5256, 5260, 5264, 5268,
                // 5272) before zeroing the slot just handled, then purges the value only if it is
                // nonzero.
                c.A0 = _m.ReadU32(c.GP + 5256u);
                if (CpuTracking) PgxpCpu.Lw(4, c.GP + 5256u, c.A0);
                // GP+5436 is cleared after any purge, so a repeated call finds zero and skips
                // purgememadr.
                _m.WriteU32(c.GP + 5436u, 0u);
                if (CpuTracking) PgxpCpu.Sw(0, c.GP + 5436u, 0u);
                if (c.A0 != 0)
                {
                    c.RA = 0x800DCB9Cu;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    purgememadr(c, m);
                }
                c.A0 = _m.ReadU32(c.GP + 5260u);
                if (CpuTracking) PgxpCpu.Lw(4, c.GP + 5260u, c.A0);
                _m.WriteU32(c.GP + 5256u, 0u);
                if (CpuTracking) PgxpCpu.Sw(0, c.GP + 5256u, 0u);
                if (c.A0 != 0)
                {
                    c.RA = 0x800DCBB4u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    purgememadr(c, m);
                }
                c.A0 = _m.ReadU32(c.GP + 5264u);
                if (CpuTracking) PgxpCpu.Lw(4, c.GP + 5264u, c.A0);
                _m.WriteU32(c.GP + 5260u, 0u);
                if (CpuTracking) PgxpCpu.Sw(0, c.GP + 5260u, 0u);
                if (c.A0 != 0)
                {
                    c.RA = 0x800DCBCCu;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    purgememadr(c, m);
                }
                c.A0 = _m.ReadU32(c.GP + 5268u);
                if (CpuTracking) PgxpCpu.Lw(4, c.GP + 5268u, c.A0);
                _m.WriteU32(c.GP + 5264u, 0u);
                if (CpuTracking) PgxpCpu.Sw(0, c.GP + 5264u, 0u);
                if (c.A0 != 0)
                {
                    c.RA = 0x800DCBE4u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    purgememadr(c, m);
                }
                c.A0 = _m.ReadU32(c.GP + 5272u);
                if (CpuTracking) PgxpCpu.Lw(4, c.GP + 5272u, c.A0);
                _m.WriteU32(c.GP + 5268u, 0u);
                if (CpuTracking) PgxpCpu.Sw(0, c.GP + 5268u, 0u);
                if (c.A0 != 0)
                {
                    c.RA = 0x800DCBFCu;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    purgememadr(c, m);
                }
                c.RA = _m.ReadU32(c.SP + 16u);
                if (CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
                // The last slot, GP+5272, is zeroed here without a further read, which leaves all
                // six pointer slots at zero on return.
                _m.WriteU32(c.GP + 5272u, 0u);
                if (CpuTracking) PgxpCpu.Sw(0, c.GP + 5272u, 0u);
                uVar1 = c.SP;
                c.SP = c.SP + 24u;
                if (CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, uVar1);
            } /* unchecked */
        }

        /// <summary>
        /// Hook dispatch for restart through slot 1571. Without a registered hook,
        /// Night_RestartNightDriving__Fv_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(1571)]
        public static void Night_RestartNightDriving__Fv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1571];
            if (hook != null) { hook(c, m); return; }
            Night_RestartNightDriving__Fv_Orig(c, m);
        }
    }
}
